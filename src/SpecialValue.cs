namespace RAD
{
    using System;
    using System.Data.SqlClient;
    using System.Data;

    /// <summary>
    /// None of these calls send a ShopID; rows are selected by SpecialID, ItemID or Value only.
    /// </summary>
    public class SpecialValue
    {
        BaseDAL dal = new BaseDAL();
        DataTable dt = new DataTable();
        Generals GeneralFunc = new Generals();
        #region "methods"
        public void Insert_Value(int SpecialID, string Value, int ItemID)
        {
            SqlParameter[] Param = new SqlParameter[4];
            Param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 1, null);
            Param[1] = dal.MakeParam("@SpecialID", SqlDbType.Int, SpecialID, null);
            Param[2] = dal.MakeParam("@Value", SqlDbType.NVarChar, Value, null);
            Param[3] = dal.MakeParam("@ItemID", SqlDbType.Int, ItemID, null);
            dal.ExecSp("SP_TSpecialValue", Param);
        }
        /// <summary>
        /// Returns an empty string when no row matches, and only the first row's Value when several
        /// do.
        /// </summary>
        public String Get_DropDownListSelectedValue(int SpecialID, int ItemID)
        {
            SqlParameter[] Param = new SqlParameter[3];
            Param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 3, null);
            Param[1] = dal.MakeParam("@SpecialID", SqlDbType.Int, SpecialID, null);
            Param[2] = dal.MakeParam("@ItemID", SqlDbType.Int, ItemID, null);
            DataTable values = dal.ExecSpDt("SP_TSpecialValue", Param);
            return values.Rows.Count == 0 ? "" : values.Rows[0]["Value"].ToString();

        }
        /// <summary>
        /// The argument order is SpecialID, ItemID, Value, which differs from Insert_Value's
        /// SpecialID, Value, ItemID.
        /// </summary>
        public void Update_Value(int SpecialID, int ItemID, string Value)
        {
            SqlParameter[] Param = new SqlParameter[4];
            Param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 6, null);
            Param[1] = dal.MakeParam("@SpecialID", SqlDbType.Int, SpecialID, null);
            Param[2] = dal.MakeParam("@ItemID", SqlDbType.Int, ItemID, null);
            Param[3] = dal.MakeParam("@Value", SqlDbType.NVarChar, Value, null);
            dal.ExecSp("SP_TSpecialValue", Param);
        }
        public DataTable Get_Serach(int SpecialID, String Value)
        {
            SqlParameter[] Param = new SqlParameter[3];
            Param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 7, null);
            Param[1] = dal.MakeParam("@SpecialID", SqlDbType.Int, SpecialID, null);
            Param[2] = dal.MakeParam("@Value", SqlDbType.NVarChar, Value, null);
            return dal.ExecSpDt("SP_TSpecialValue", Param);
        }
        public DataTable Get_SerachQuery(String Query)
        {
            SqlParameter[] Param = new SqlParameter[2];
            Param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 5, null);
            Param[1] = dal.MakeParam("@condition", SqlDbType.NVarChar, Query, null);
            return dal.ExecSpDt("SP_TSpecialValue", Param);
        }

        public DataTable Get_ProdCad_for_textbox(int SpecialID)
        {
            SqlParameter[] Param = new SqlParameter[2];
            Param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 8, null);
            Param[1] = dal.MakeParam("@SpecialID", SqlDbType.NVarChar, SpecialID, null);
            return dal.ExecSpDt("SP_TSpecialValue", Param); 
        }
        #endregion
    }
}

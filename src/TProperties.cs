using System;
using System.Data;
using System.Data.SqlClient;

namespace RAD
{
    /// <summary>properties (specialities) defined per product group or form page, their option values and the value of each product</summary>
    public class TProperties
    {
        private BaseDAL dal = new BaseDAL();
        private Generals GeneralFunc = new Generals();

        private DataTable Exec(int OperationType, int ID, int GroupID, int Lang, string Value, long ProductID, int ValueID)
        {
            SqlParameter[] Params = new SqlParameter[8];
            Params[0] = dal.MakeParam("@OperationType", SqlDbType.Int, OperationType, null);
            Params[1] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            Params[2] = dal.MakeParam("@ID", SqlDbType.Int, ID, null);
            Params[3] = dal.MakeParam("@GroupID", SqlDbType.Int, GroupID, null);
            Params[4] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            Params[5] = dal.MakeParam("@Value", SqlDbType.NVarChar, Value, null);
            Params[6] = dal.MakeParam("@ProductID", SqlDbType.BigInt, ProductID, null);
            Params[7] = dal.MakeParam("@ValueID", SqlDbType.Int, ValueID, null);
            return dal.ExecSpDt("SP_TProperties", Params);
        }

        public DataTable Insert_GroupTProperties(string Special, string GroupName, int GroupID, int Lang, int Type, string ShowInTable, string ShowInSearch, bool Validator = false)
        {
            SqlParameter[] Params = new SqlParameter[10];
            Params[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 1, null);
            Params[1] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            Params[2] = dal.MakeParam("@Special", SqlDbType.NVarChar, Special, null);
            Params[3] = dal.MakeParam("@GroupName", SqlDbType.NVarChar, GroupName, null);
            Params[4] = dal.MakeParam("@GroupID", SqlDbType.Int, GroupID, null);
            Params[5] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            Params[6] = dal.MakeParam("@Type", SqlDbType.Int, Type, null);
            // ShowInTable is sent as @SpecialTooltip and ShowInSearch as @SpecialDetailLink. These
            // are the same two slots Update_TProperties fills from its own arguments.
            Params[7] = dal.MakeParam("@SpecialTooltip", SqlDbType.NVarChar, ShowInTable, null);
            Params[8] = dal.MakeParam("@SpecialDetailLink", SqlDbType.NVarChar, ShowInSearch, null);
            Params[9] = dal.MakeParam("@Validator", SqlDbType.Bit, Validator, null);
            return dal.ExecSpDt("SP_TProperties", Params);
        }

        /// <summary>changes a field of a form page; returns its ID</summary>
        public DataTable Update_TProperties(int ID, string Special, int Type, bool Validator, string SpecialTooltip, string SpecialDetailLink)
        {
            // No @ShopID goes with operation 4, unlike the insert and every call through Exec.
            SqlParameter[] Params = new SqlParameter[7];
            Params[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 4, null);
            Params[1] = dal.MakeParam("@ID", SqlDbType.Int, ID, null);
            Params[2] = dal.MakeParam("@Special", SqlDbType.NVarChar, Special, null);
            Params[3] = dal.MakeParam("@Type", SqlDbType.Int, Type, null);
            Params[4] = dal.MakeParam("@Validator", SqlDbType.Bit, Validator, null);
            Params[5] = dal.MakeParam("@SpecialTooltip", SqlDbType.NVarChar, SpecialTooltip, null);
            Params[6] = dal.MakeParam("@SpecialDetailLink", SqlDbType.NVarChar, SpecialDetailLink, null);
            return dal.ExecSpDt("SP_TProperties", Params);
        }

        /// <summary>
        /// Operation codes: 2 delete, 3 by ID, 5 and 6 by group and language, 7 by group only, 8
        /// values by ID, 9 add value, 10 change value, 11 delete values by ID, 12 delete one value,
        /// 13 product value, 14 and 15 selected value and its ID.
        /// </summary>
        public void Delete_TProperties(int ID) { Exec(2, ID, 0, 0, null, 0, 0); }
        public DataTable Select_TPropertiesID(int ID) { return Exec(3, ID, 0, 0, null, 0, 0); }
        public DataTable Select_TProperties(int GroupID, int Lang) { return Exec(5, 0, GroupID, Lang, null, 0, 0); }
        public DataTable Select_AllbyGiveGroupID(int GroupID, int Lang) { return Exec(6, 0, GroupID, Lang, null, 0, 0); }
        public DataTable Select_BulletedList(int GroupID) { return Exec(7, 0, GroupID, 0, null, 0, 0); }
        public DataTable Get_ValueByGroupID(int ID) { return Exec(8, ID, 0, 0, null, 0, 0); }
        public void Insert_Value(int ID, string Value) { Exec(9, ID, 0, 0, Value, 0, 0); }
        public void Update_Value(string Value, int ValueID) { Exec(10, 0, 0, 0, Value, 0, ValueID); }
        public void Delete_ValueByGroupID(int ID) { Exec(11, ID, 0, 0, null, 0, 0); }
        public void Delete_ValueByID(int ValueID) { Exec(12, 0, 0, 0, null, 0, ValueID); }
        public void Update_Value_NewSp(int ID, string Value, long ProductID, int ValueID) { Exec(13, ID, 0, 0, Value, ProductID, ValueID); }
        /// <summary>
        /// Rows[0][0] throws IndexOutOfRangeException when the procedure returns no row. A database
        /// NULL comes back as "" because DBNull.ToString() is empty.
        /// </summary>
        public string Get_DropDownListSelectedValue(int ID, long ProductID) { return Exec(14, ID, 0, 0, null, ProductID, 0).Rows[0][0].ToString(); }
        public string Get_DropDownListSelectedPropertyValueID(int ID, long ProductID) { return Exec(15, ID, 0, 0, null, ProductID, 0).Rows[0][0].ToString(); }
    }
}

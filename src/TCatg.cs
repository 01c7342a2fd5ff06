namespace RAD
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    public class TCatg
    {
        BaseDAL dal = new BaseDAL();
        DataTable dt = new DataTable();
        Generals GeneralFunc = new Generals();
        public DataTable GetAllCategories(int Lang, int Type)
        {
            // The array length equals the number of parameters filled. Adding a parameter means
            // resizing the array, or a slot stays null.
            SqlParameter[] sparm = new SqlParameter[4];
            sparm[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 5, null);
            sparm[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            sparm[2] = dal.MakeParam("@Type", SqlDbType.Int, Type, null);
            // The shop is read from GetShopID on every call rather than passed in by the caller.
            sparm[3] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);

            return dal.ExecSpDt("SP_TCatg", sparm);
        }

        public DataTable GetCatgByStatus(int Lang, int Type, int Status)
        {
            SqlParameter[] sparm = new SqlParameter[5];
            sparm[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 8, null);
            sparm[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            sparm[2] = dal.MakeParam("@Type", SqlDbType.Int, Type, null);
            sparm[3] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            sparm[4] = dal.MakeParam("@Status", SqlDbType.Int, Status, null);
            return dal.ExecSpDt("SP_TCatg", sparm);
        }

        public void InsertNew(int Lang, int Type, string CategoryName, int Status, int Priority)
        {
            SqlParameter[] sparm = new SqlParameter[7];
            sparm[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 1, null);
            sparm[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            sparm[2] = dal.MakeParam("@Type", SqlDbType.Int, Type, null);
            sparm[3] = dal.MakeParam("@CategoryName", SqlDbType.NVarChar, CategoryName, null);
            sparm[4] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            sparm[5] = dal.MakeParam("@Status", SqlDbType.Int, Status, null);
            sparm[6] = dal.MakeParam("@Priority", SqlDbType.Int, Priority, null);
            dal.ExecSp("SP_TCatg", sparm);
        }
        public void DeleteCategories(int Id)
        {
            SqlParameter[] sparm = new SqlParameter[2];
            sparm[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 2, null);
            sparm[1] = dal.MakeParam("@Id", SqlDbType.Int, Id, null);
            dal.ExecSp("SP_TCatg", sparm);
        }
        public DataTable SelectById(int Id)
        {
            SqlParameter[] sparm = new SqlParameter[2];
            sparm[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 3, null);
            sparm[1] = dal.MakeParam("@Id", SqlDbType.Int, Id, null);
            return dal.ExecSpDt("SP_TCatg", sparm);
        }

        public void UpdateNameById(int Id, string CategoryName, int Status)
        {
            SqlParameter[] sparm = new SqlParameter[4];
            sparm[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 6, null);
            sparm[1] = dal.MakeParam("@Id", SqlDbType.Int, Id, null);
            sparm[2] = dal.MakeParam("@CategoryName", SqlDbType.NVarChar, CategoryName, null);
            sparm[3] = dal.MakeParam("@Status", SqlDbType.Int, Status, null);
            dal.ExecSp("SP_TCatg", sparm);
        }
        public void DeleteNewsCatg(int Id)
        {
            SqlParameter[] sparm = new SqlParameter[3];

            sparm[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 7, null);
            // The category Id is sent as NVarChar text under @CatId, not as an Int @Id like the
            // other calls.
            sparm[1] = dal.MakeParam("@CatId", SqlDbType.NVarChar, Id.ToString(), null);
            sparm[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            dal.ExecSp("SP_TCatg", sparm);
        }
        /// <summary>
        /// This call is keyed by the delivery name string plus the current shop, not by an Id.
        /// </summary>
        public void DeleteDelTByCatg(string DeliveryName)
        {
            SqlParameter[] sparm = new SqlParameter[3];
            sparm[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 11, null);
            sparm[1] = dal.MakeParam("@DeliveryName", SqlDbType.NVarChar, DeliveryName, null);
            sparm[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            dal.ExecSp("SP_TCatg", sparm);
        }
        /// <summary>
        /// Status is not sent here. UpdateNameByIdInlineStatus sends it together with Priority.
        /// </summary>
        public void UpdateNameByIdInlinePriority(int Id, string CategoryName, int Priority)
        {
            SqlParameter[] sparm = new SqlParameter[4];
            sparm[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 9, null);
            sparm[1] = dal.MakeParam("@Id", SqlDbType.Int, Id, null);
            sparm[2] = dal.MakeParam("@CategoryName", SqlDbType.NVarChar, CategoryName, null);
            sparm[3] = dal.MakeParam("@Priority", SqlDbType.Int, Priority, null);
            dal.ExecSp("SP_TCatg", sparm);
        }
        public void UpdateNameByIdInlineStatus(int Id, string CategoryName, int Status, int Priority)
        {
            SqlParameter[] sparm = new SqlParameter[5];
            sparm[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 10, null);
            sparm[1] = dal.MakeParam("@Id", SqlDbType.Int, Id, null);
            sparm[2] = dal.MakeParam("@CategoryName", SqlDbType.NVarChar, CategoryName, null);
            sparm[3] = dal.MakeParam("@Status", SqlDbType.Int, Status, null);
            sparm[4] = dal.MakeParam("@Priority", SqlDbType.Int, Priority, null);
            dal.ExecSp("SP_TCatg", sparm);
        }

    }
}

/*
 * Runs every link operation through one stored procedure, SP_TLinks, and picks the action with an
 * @OperationType code: 1 for Insert_Update, 2 for DelById, 3 for SelById, 6 for Get_AllLinks, 7
 * for UpdatePriority and 8 for Get_AllLinksForUser. Each method builds a parameter array with
 * BaseDAL.MakeParam and always adds @ShopID from Generals.GetShopID, so every call is scoped to
 * the current shop. Read methods return the DataTable from ExecSpDt; the others call ExecSp and
 * return nothing.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace RAD
{
    public class TLinks
    {
        /// <summary>
        /// Shared by every method; each call builds its own parameter array, so no parameter state
        /// carries over between calls.
        /// </summary>
        BaseDAL dal = new BaseDAL();
        DataTable dt = new DataTable();
        Generals GeneralFunc = new Generals();

        public void DelById(int Id)
        {
            SqlParameter[] sqlPS = new SqlParameter[3];

            // Each array is sized to exactly the number of parameters filled, here three.
            sqlPS[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 2, null);
            sqlPS[1] = dal.MakeParam("@Id", SqlDbType.Int, Id, null);
            sqlPS[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);

            dal.ExecSp("SP_TLinks", sqlPS);
        }

        /// <summary>
        /// Sends only the ID, the new priority and the shop; what the priority value means for
        /// ordering is up to the procedure.
        /// </summary>
        public void UpdatePriority(int Id, int Priority)
        {
            SqlParameter[] sqlPS = new SqlParameter[4];

            sqlPS[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 7, null);
            sqlPS[1] = dal.MakeParam("@Id", SqlDbType.Int, Id, null);
            sqlPS[2] = dal.MakeParam("@Priority", SqlDbType.Int, Priority, null);
            sqlPS[3] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);

            dal.ExecSp("SP_TLinks", sqlPS);
        }


        public DataTable SelById(int Id, int Lang)
        {
            SqlParameter[] sqlPS = new SqlParameter[4];

            sqlPS[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 3, null);
            sqlPS[1] = dal.MakeParam("@Id", SqlDbType.Int, Id, null);
            sqlPS[2] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            sqlPS[3] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);

            return dal.ExecSpDt("SP_TLinks", sqlPS);
        }
        // Get All Record
        public DataTable Get_AllLinks(int Lang)
        {
            SqlParameter[] sqlPS = new SqlParameter[3];

            sqlPS[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 6, null);
            sqlPS[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            sqlPS[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);

            return dal.ExecSpDt("SP_TLinks", sqlPS);
        }
        // Get All Record
        public DataTable Get_AllLinksForUser(int Lang)
        {
            // Takes the same parameters as Get_AllLinks and differs only in the operation code (8
            // instead of 6), so any difference in the rows returned comes from the procedure.
            SqlParameter[] sqlPS = new SqlParameter[3];

            sqlPS[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 8, null);
            sqlPS[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            sqlPS[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);

            return dal.ExecSpDt("SP_TLinks", sqlPS);
        }


        public void Insert_Update(string SmallPic, string CoName, string ToolTip, string URL, int VisitCount, DateTime AdDate, string PDate, 
            DateTime ExpDate, int ShowPlace, int Lang, int Status, string Target, int Priority, int Id)
        {
            SqlParameter[] sqlPS = new SqlParameter[16];

            sqlPS[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 1, null);
            sqlPS[1] = dal.MakeParam("@SmallPic", SqlDbType.NVarChar, SmallPic, null);
            sqlPS[2] = dal.MakeParam("@CoName", SqlDbType.NVarChar, CoName, null);
            sqlPS[3] = dal.MakeParam("@ToolTip", SqlDbType.NVarChar, ToolTip, null);
            sqlPS[4] = dal.MakeParam("@URL", SqlDbType.NVarChar, URL, null);
            sqlPS[5] = dal.MakeParam("@VisitCount", SqlDbType.Int, VisitCount, null);
            sqlPS[6] = dal.MakeParam("@AdDate", SqlDbType.DateTime, AdDate, null);
            // PDate goes as NVarChar text while AdDate and ExpDate go as DateTime, so PDate must
            // already be formatted by the caller.
            sqlPS[7] = dal.MakeParam("@PDate", SqlDbType.NVarChar, PDate, null);
            sqlPS[8] = dal.MakeParam("@ExpDate", SqlDbType.DateTime, ExpDate, null);
            sqlPS[9] = dal.MakeParam("@ShowPlace", SqlDbType.Int, ShowPlace, null);
            sqlPS[10] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            sqlPS[11] = dal.MakeParam("@Status", SqlDbType.Int, Status, null);
            sqlPS[12] = dal.MakeParam("@Target", SqlDbType.NVarChar, Target, null);
            sqlPS[13] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            sqlPS[14] = dal.MakeParam("@Priority", SqlDbType.Int, Priority, null);
            sqlPS[15] = dal.MakeParam("@Id", SqlDbType.Int, Id, null);
            dal.ExecSp("SP_TLinks", sqlPS);
        }
    }
}

using System;
using System.Data;
using System.Data.SqlClient;

namespace RAD
{
    /// <summary>support tickets: a ticket (job title) and its answers</summary>
    public class TJob
    {
        BaseDAL dal = new BaseDAL();
        Generals GeneralFunc = new Generals();

        public DataTable Get_JobsByID(int ID)
        {
            SqlParameter[] param = new SqlParameter[3];
            param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 3, null);
            param[1] = dal.MakeParam("@ID", SqlDbType.Int, ID, null);
            param[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            return dal.ExecSpDt("SP_TJob", param);
        }

        public DataTable Get_MyJobs(string UserName, int Status)
        {
            SqlParameter[] param = new SqlParameter[4];
            param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 6, null);
            param[1] = dal.MakeParam("@UserName", SqlDbType.NVarChar, UserName, null);
            param[2] = dal.MakeParam("@Status", SqlDbType.Int, Status, null);
            param[3] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            return dal.ExecSpDt("SP_TJob", param);
        }

        public DataTable Get_AdminJobs(int Status)
        {
            SqlParameter[] param = new SqlParameter[3];
            param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 7, null);
            param[1] = dal.MakeParam("@Status", SqlDbType.Int, Status, null);
            param[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            return dal.ExecSpDt("SP_TJob", param);
        }

        /// <summary>
        /// Both dates are sent: EDate as a DateTime and PDate as text, passed on in whatever format
        /// the caller built it. Comments goes as NText, so long text is not cut at an nvarchar
        /// length here.
        /// </summary>
        public void InsertJobTitle(string JobCreator, string JobTitle, int ProjID, int Status, string Comments, int Priority, DateTime EDate, string PDate, string UserName)
        {
            SqlParameter[] param = new SqlParameter[11];
            param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 1, null);
            param[1] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            param[2] = dal.MakeParam("@JobCreator", SqlDbType.NVarChar, JobCreator, null);
            param[3] = dal.MakeParam("@JobTitle", SqlDbType.NVarChar, JobTitle, null);
            param[4] = dal.MakeParam("@ProjID", SqlDbType.Int, ProjID, null);
            param[5] = dal.MakeParam("@Status", SqlDbType.Int, Status, null);
            param[6] = dal.MakeParam("@Comments", SqlDbType.NText, Comments, null);
            param[7] = dal.MakeParam("@Priority", SqlDbType.Int, Priority, null);
            param[8] = dal.MakeParam("@EDate", SqlDbType.DateTime, EDate, null);
            param[9] = dal.MakeParam("@PDate", SqlDbType.NVarChar, PDate, null);
            param[10] = dal.MakeParam("@UserName", SqlDbType.NVarChar, UserName, null);
            dal.ExecSp("SP_TJob", param);
        }

        public void InsertJobAnswer(int JobID, string JobTitle, int AnsType, int Status, string Comments, DateTime EDate, string PDate, string UserName, string AttachFile)
        {
            SqlParameter[] param = new SqlParameter[11];
            param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 2, null);
            param[1] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            param[2] = dal.MakeParam("@ID", SqlDbType.Int, JobID, null);
            param[3] = dal.MakeParam("@JobTitle", SqlDbType.NVarChar, JobTitle, null);
            param[4] = dal.MakeParam("@AnsType", SqlDbType.Int, AnsType, null);
            param[5] = dal.MakeParam("@Status", SqlDbType.Int, Status, null);
            param[6] = dal.MakeParam("@Comments", SqlDbType.NText, Comments, null);
            param[7] = dal.MakeParam("@EDate", SqlDbType.DateTime, EDate, null);
            param[8] = dal.MakeParam("@PDate", SqlDbType.NVarChar, PDate, null);
            param[9] = dal.MakeParam("@UserName", SqlDbType.NVarChar, UserName, null);
            param[10] = dal.MakeParam("@AttachFile", SqlDbType.NVarChar, AttachFile, null);
            dal.ExecSp("SP_TJob", param);
        }

        /// <summary>
        /// Only the ticket ID and shop go with operation 8. No status value is sent, so the
        /// resulting status is decided by SP_TJob alone.
        /// </summary>
        public void Update_Status(int ID)
        {
            SqlParameter[] param = new SqlParameter[3];
            param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 8, null);
            param[1] = dal.MakeParam("@ID", SqlDbType.Int, ID, null);
            param[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            dal.ExecSp("SP_TJob", param);
        }
    }
}

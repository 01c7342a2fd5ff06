/*
 * Wraps the stored procedure SP_TAdminLog for admin sign-in and password work. Every method builds
 * its own SqlParameter array and passes it through the shared BaseDAL, with @OperationType
 * choosing which branch of the procedure runs. The login check, old-password check and password
 * update also send the current shop id from Generals.GetShopID, so each call applies to one shop.
 * The two checks return the procedure's DataTable to the caller, while Delete_CradTempTable and
 * Update_Password return nothing.
 */
using System.Web;
using System.Data;
using System.Data.SqlClient;

namespace RAD
{
    public class AdminLog
    {
        /// <summary>
        /// One BaseDAL per instance, shared by all four methods; they keep no state between calls,
        /// so call order does not matter.
        /// </summary>
        BaseDAL dal = new BaseDAL();
        DataTable dt = new DataTable();
        Generals GeneralFunc = new Generals();

        //===============================
        public void Delete_CradTempTable()
        {
            SqlParameter[] Param = new SqlParameter[1];
            // Only @OperationType is sent here, value 6, with no user or shop parameter.
            Param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 6, null);

            dal.ExecSp("SP_TAdminLog", Param);
        }
        //===============================
        public DataTable AdminLoginCheck(string UserName, string Password)
        {
            DataTable DT;
            SqlParameter[] Param = new SqlParameter[4];
            Param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 7, null);
            Param[1] = dal.MakeParam("@UserName", SqlDbType.NVarChar, UserName, null);
            Param[2] = dal.MakeParam("@Password", SqlDbType.NVarChar, Password, null);
            // GetShopID is read on each call, so the shop id comes from the moment of the call,
            // not from when the object was built.
            Param[3] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            //======================
            DT = dal.ExecSpDt("SP_TAdminLog", Param);
            //======================
            return DT;
        }
        //===============================
        public DataTable CheckOldPassword(string Password, int PID)
        {
            DataTable DT;
            SqlParameter[] Param = new SqlParameter[4];
            Param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 8, null);
            Param[1] = dal.MakeParam("@PID", SqlDbType.Int, PID, null);
            Param[2] = dal.MakeParam("@Password", SqlDbType.NVarChar, Password, null);
            Param[3] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            //======================
            DT = dal.ExecSpDt("SP_TAdminLog", Param);
            //======================
            return DT;
        }
        //===============================
        public void Update_Password(string Password, int PID)
        {

            SqlParameter[] Param = new SqlParameter[4];
            Param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 9, null);
            Param[1] = dal.MakeParam("@PID", SqlDbType.Int, PID, null);
            Param[2] = dal.MakeParam("@Password", SqlDbType.NVarChar, Password, null);
            Param[3] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            //======================
            dal.ExecSp("SP_TAdminLog", Param);

        }
    }
}

/*
 * Looks up and updates merchant records through SP_TMerchants. Each method selects its action with
 * an @OperationType code and scopes the call to the shop from GeneralFunc.GetShopID().
 * Get_MidByCode returns the procedure's table for a code, and Update_Merchant writes a MID against
 * a code.
 */
using System.Web;
using System.Data;
using System.Data.SqlClient;

namespace RAD
{
    public class Merchants
    {
        BaseDAL dal = new BaseDAL();
        DataTable dt = new DataTable();
        //Generals
        Generals GeneralFunc = new Generals();

        public DataTable Get_MidByCode(string Code)
        {
            DataTable ret;
            SqlParameter[] param = new SqlParameter[3];
            param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 6, null);
            param[1] = dal.MakeParam("@Code", SqlDbType.NVarChar, Code, null);
            param[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            ret = dal.ExecSpDt("SP_TMerchants", param);
            return ret;
        }

        /// <summary>
        /// Takes MID first and Code second, both as strings. Swapped arguments at a call site would
        /// compile and silently store the values the wrong way round.
        /// </summary>
        public void Update_Merchant(string MID, string Code)
        {
            SqlParameter[] param = new SqlParameter[4];
            param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 7, null);
            param[1] = dal.MakeParam("@Code", SqlDbType.NVarChar, Code, null);
            param[2] = dal.MakeParam("@MID", SqlDbType.NVarChar, MID, null);
            param[3] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            dal.ExecSp("SP_TMerchants", param);
        }
    }
}

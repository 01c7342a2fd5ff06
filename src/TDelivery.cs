/*
 * Manages delivery options through the stored procedure SP_TDelivery: listing them, finding them
 * by name or id, adding, updating and deleting. Each method fills an SqlParameter array via
 * BaseDAL.MakeParam with a numeric @OperationType first. It then calls ExecSpDt when a DataTable
 * is returned, or ExecSp otherwise. The list, name search and insert also send the current shop id
 * from Generals.GetShopID. Delete, select and update address a row by @DeliveryId alone.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace RAD
{
    public class TDelivery
    {
        private BaseDAL dal = new BaseDAL();
        private DataTable dt = new DataTable();
        private Generals GeneralFunc = new Generals();

        /// <summary>
        /// Returns the procedure's DataTable straight to the caller, with language and shop id as
        /// its inputs.
        /// </summary>
        public DataTable GetAllDeliveryTypes(int Lang)
        {
            SqlParameter[] dp = new SqlParameter[3];
            dp[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 5);
            dp[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang);
            dp[2] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID());    // ShopID

            return dal.ExecSpDt("SP_TDelivery", dp);
        }

        /// <summary>
        /// Same inputs as GetAllDeliveryTypes plus the name, sent under a different operation
        /// number.
        /// </summary>
        public DataTable GetDeliveryTypes_ByName(int Lang, String DeliveryName)
        {
            SqlParameter[] dp = new SqlParameter[4];
            dp[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 7);
            dp[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang);
            dp[2] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID());    // ShopID
            dp[3] = dal.MakeParam("@DeliveryName", SqlDbType.NVarChar, DeliveryName);

            return dal.ExecSpDt("SP_TDelivery", dp);
        }

        public void InsertNew(int Lang, String DeliveryName, long DeliveryPrice, String DeliveryAddress, String Description)
        {
            SqlParameter[] dp = new SqlParameter[7];
            dp[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 1);
            dp[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang);
            dp[2] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID());    // ShopID
            // The price is a long sent as BigInt, so values beyond the Int range pass through
            // unchanged.
            dp[3] = dal.MakeParam("@DeliveryPrice", SqlDbType.BigInt, DeliveryPrice);
            dp[4] = dal.MakeParam("@DeliveryName", SqlDbType.NVarChar, DeliveryName);
            dp[5] = dal.MakeParam("@DeliveryAddress", SqlDbType.NVarChar, DeliveryAddress);
            dp[6] = dal.MakeParam("@Description", SqlDbType.NVarChar, Description);
            dal.ExecSp("SP_TDelivery", dp);
        }

        public void DeleteDeliveryType(int Id)
        {
            // Only two slots are used and no @ShopID is sent, so the row is chosen by DeliveryId
            // alone.
            SqlParameter[] dp = new SqlParameter[2];
            dp[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 2);
            dp[1] = dal.MakeParam("@DeliveryId", SqlDbType.Int, Id);
            dal.ExecSp("SP_TDelivery", dp);
        }

        public DataTable SelectById(int Id)
        {
            // As with DeleteDeliveryType, the row is picked by id only, with neither language nor
            // shop id.
            SqlParameter[] dp = new SqlParameter[2];
            dp[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 3);
            dp[1] = dal.MakeParam("@DeliveryId", SqlDbType.Int, Id);

            return dal.ExecSpDt("SP_TDelivery", dp);
        }

        public void UpdateById(int Id, String DeliveryName, long DeliveryPrice, String DeliveryAddress, String Description)
        {
            // Language and shop id are not sent; the row is picked by Id, and all four fields go
            // on every call.
            SqlParameter[] dp = new SqlParameter[6];
            dp[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 6);
            dp[1] = dal.MakeParam("@DeliveryId", SqlDbType.Int, Id);
            dp[2] = dal.MakeParam("@DeliveryName", SqlDbType.NVarChar, DeliveryName);
            dp[3] = dal.MakeParam("@DeliveryPrice", SqlDbType.BigInt, DeliveryPrice);
            dp[4] = dal.MakeParam("@DeliveryAddress", SqlDbType.NVarChar, DeliveryAddress);
            dp[5] = dal.MakeParam("@Description", SqlDbType.NVarChar, Description);
            dal.ExecSp("SP_TDelivery", dp);
        }
    }
}

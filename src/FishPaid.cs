/*
 * Reads and writes records of payments with bank details through the stored procedure
 * SP_TFishPaid, one action per method. Each method builds an SqlParameter array with
 * BaseDAL.MakeParam and sets @OperationType in the first slot to choose the procedure's action. It
 * also adds @ShopID from Generals.GetShopID, then runs the call with ExecSpDt for queries or
 * ExecSp for changes. Every method here sends the shop id, so each action reaches the procedure
 * together with the current shop. The class keeps no state between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace RAD
{
    public class FishPaid
    {
        private BaseDAL dal = new BaseDAL();
        private DataTable dt = new DataTable();
        private Generals GeneralFunc = new Generals();

        public void DeleteFishByID(int id)
        {
            SqlParameter[] dp = new SqlParameter[3];
            dp[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 2);
            dp[1] = dal.MakeParam("@id", SqlDbType.Int, id);
            dp[2] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID());    // ShopID
            dal.ExecSp("SP_TFishPaid", dp);
        }

        /// <summary>
        /// AccountID is sent as NVarChar here but as Int in GetFishItemsForUser, so the two queries
        /// take the account in different forms.
        /// </summary>
        public DataTable GetFishItemsForAdmin(string AccountID, string OrderGID, int Status)
        {
            DataTable Dt;
            // Five slots for five parameters; the length must match the slots filled by index, or
            // an extra assignment throws IndexOutOfRangeException.
            SqlParameter[] dp = new SqlParameter[5];
            dp[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 6);
            dp[1] = dal.MakeParam("@AccountID", SqlDbType.NVarChar, AccountID);
            dp[2] = dal.MakeParam("@OrderGID", SqlDbType.NVarChar, OrderGID);
            dp[3] = dal.MakeParam("@Status", SqlDbType.Int, Status);
            dp[4] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID());    // ShopID
            Dt = dal.ExecSpDt("SP_TFishPaid", dp);
            return Dt;
        }

        /// <summary>
        /// PPrice travels as BigInt from a long and EPrice as Float from a float, so the two prices
        /// keep separate numeric types. PaidDate is a DateTime while BankPaidDate and PDate stay
        /// text.
        /// </summary>
        public void InsertNewFishPaid(string AccountID, string OrderGID, string BankName, string BankCode, string BranchName, string FishNo, string PersonName, string BankPaidDate, DateTime PaidDate, string PDate, long PPrice, float EPrice, int Status, int Lang, string DescFish)
        {
            // Seventeen slots hold the operation number, the shop id and the fifteen arguments,
            // set in an order that does not follow the parameter list.
            SqlParameter[] dp = new SqlParameter[17];
            dp[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 1);
            dp[1] = dal.MakeParam("@EPrice", SqlDbType.Float, EPrice);
            dp[2] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID());    // ShopID
            dp[3] = dal.MakeParam("@PPrice", SqlDbType.BigInt, PPrice);
            dp[4] = dal.MakeParam("@AccountID", SqlDbType.NVarChar, AccountID);
            dp[5] = dal.MakeParam("@BranchName", SqlDbType.NVarChar, BranchName);
            dp[6] = dal.MakeParam("@BankCode", SqlDbType.NVarChar, BankCode);
            dp[7] = dal.MakeParam("@BankPaidDate", SqlDbType.NVarChar, BankPaidDate);
            dp[8] = dal.MakeParam("@Lang", SqlDbType.Int, Lang);
            dp[9] = dal.MakeParam("@PDate", SqlDbType.NVarChar, PDate);
            dp[10] = dal.MakeParam("@FishNo", SqlDbType.NVarChar, FishNo);
            dp[11] = dal.MakeParam("@BankName", SqlDbType.NVarChar, BankName);
            dp[12] = dal.MakeParam("@DescFish", SqlDbType.NVarChar, DescFish);
            dp[13] = dal.MakeParam("@PaidDate", SqlDbType.DateTime, PaidDate);
            dp[14] = dal.MakeParam("@OrderGID", SqlDbType.NVarChar, OrderGID);
            dp[15] = dal.MakeParam("@PersonName", SqlDbType.NVarChar, PersonName);
            dp[16] = dal.MakeParam("@Status", SqlDbType.Int, Status);
            dal.ExecSp("SP_TFishPaid", dp);
        }

        /// <summary>
        /// Only the bank name, branch, slip number, person name and description are sent; amounts,
        /// dates and status are not part of this update.
        /// </summary>
        public void UpdateFishItems(string BankName, string BranchName, string FishNo, string PersonName, string DescFish, int id)
        {
            SqlParameter[] dp = new SqlParameter[8];
            dp[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 7);
            dp[1] = dal.MakeParam("@id", SqlDbType.Int, id);
            dp[2] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID());    // ShopID
            dp[3] = dal.MakeParam("@BankName", SqlDbType.NVarChar, BankName);
            dp[4] = dal.MakeParam("@BranchName", SqlDbType.NVarChar, BranchName);
            dp[5] = dal.MakeParam("@FishNo", SqlDbType.NVarChar, FishNo);
            dp[6] = dal.MakeParam("@PersonName", SqlDbType.NVarChar, PersonName);
            dp[7] = dal.MakeParam("@DescFish", SqlDbType.NVarChar, DescFish);
            dal.ExecSp("SP_TFishPaid", dp);
        }

        /// <summary>
        /// Unlike UpdateFishItems, no field values are sent, only the id and the shop id, so the
        /// change made depends entirely on the procedure's branch for this operation number.
        /// </summary>
        public void UpdateAdminOk(int id)
        {
            SqlParameter[] dp = new SqlParameter[3];
            dp[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 8);
            dp[1] = dal.MakeParam("@id", SqlDbType.Int, id);
            dp[2] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID());    // ShopID
            dal.ExecSp("SP_TFishPaid", dp);
        }

        /// <summary>
        /// Uses the same filters as GetFishItemsForAdmin without Status, and types AccountID as
        /// Int.
        /// </summary>
        public DataTable GetFishItemsForUser(int AccountID, string OrderGID)
        {
            DataTable Dt;
            SqlParameter[] dp = new SqlParameter[4];
            dp[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 9);
            dp[1] = dal.MakeParam("@AccountID", SqlDbType.Int, AccountID);
            dp[2] = dal.MakeParam("@OrderGID", SqlDbType.NVarChar, OrderGID);
            dp[3] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID());    // ShopID
            Dt = dal.ExecSpDt("SP_TFishPaid", dp);
            return Dt;
        }
    }
}

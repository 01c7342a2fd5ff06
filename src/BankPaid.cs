/*
 * Reads and writes bank payment records through one stored procedure, SP_TBankPaid. Each method
 * picks its action with a different @OperationType code and adds the shop ID from
 * GeneralFunc.GetShopID(), so every call is scoped to the current shop. GetPaymentForAdmin and
 * CheckBankDuplication return the procedure's result set unchanged as a DataTable.
 * Insert_NewBankPaid runs the procedure without reading any result. No state carries between calls
 * beyond the helper instances created with the object.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace RAD
{
    public class BankPaid
    {
        BaseDAL dal = new BaseDAL();
        DataTable dt = new DataTable();
        //Generals
        Generals GeneralFunc = new Generals();

        /// <summary>
        /// Filters by both the account and the order identifier under operation code 6, and returns
        /// whatever table the procedure produces.
        /// </summary>
        public DataTable GetPaymentForAdmin(string AccountID, string OrderGID)
        {
            DataTable ret;
            SqlParameter[] param = new SqlParameter[4];
            param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 6, null);
            param[1] = dal.MakeParam("@AccountID", SqlDbType.NVarChar,AccountID, null);
            param[2] = dal.MakeParam("@OrderGID", SqlDbType.NVarChar, OrderGID, null);
            param[3] = dal.MakeParam("@ShopID", SqlDbType.Int,GeneralFunc.GetShopID(), null);
            ret = dal.ExecSpDt("SP_TBankPaid", param);
            return ret;
        }
        /// <summary>
        /// The paid date is sent twice: PaidDate as a real DateTime and Pdate as free text, and
        /// both are stored as given. Fee goes as BigInt to match its long type. Parameters are
        /// bound by name, so only the names, not the array order, must match the procedure.
        /// </summary>
        public void Insert_NewBankPaid(string AccountID, string UserName, string ResNum, string RefNum, DateTime PaidDate, string Pdate, string OrderGID, long Fee,int BuyID)
        {
            SqlParameter[] param = new SqlParameter[11];
            param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 1, null);
            param[1] = dal.MakeParam("@AccountID", SqlDbType.NVarChar, AccountID , null);
            param[2] = dal.MakeParam("@OrderGID", SqlDbType.NVarChar, OrderGID , null);
            param[3] = dal.MakeParam("@ShopID", SqlDbType.Int,GeneralFunc.GetShopID() , null);
            param[4] = dal.MakeParam("@UserName", SqlDbType.NVarChar, UserName, null);   
            param[5] = dal.MakeParam("@ResNum", SqlDbType.NVarChar, ResNum , null);
            param[6] = dal.MakeParam("@RefNum", SqlDbType.NVarChar, RefNum , null);
            param[7] = dal.MakeParam("@PaidDate", SqlDbType.DateTime, PaidDate , null);
            param[8] = dal.MakeParam("@Pdate", SqlDbType.NVarChar, Pdate , null);
            param[9] = dal.MakeParam("@Fee", SqlDbType.BigInt,Fee , null);
            param[10] = dal.MakeParam("@BuyID", SqlDbType.Int, BuyID, null); 
            dal.ExecSp("SP_TBankPaid", param);
        }

        /// <summary>
        /// Sends only the RefNum/ResNum pair and the shop under code 7. Unlike the other methods,
        /// no account or order is involved, so the same pair under another account is still found.
        /// </summary>
        public DataTable CheckBankDuplication(string RefNum, string ResNum)
        {
            DataTable ret;
            SqlParameter[] param = new SqlParameter[4];
            param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 7, null);
            param[1] = dal.MakeParam("@RefNum", SqlDbType.NVarChar,RefNum, null);
            param[2] = dal.MakeParam("@ResNum", SqlDbType.NVarChar, ResNum, null);
            param[3] = dal.MakeParam("@ShopID", SqlDbType.Int,GeneralFunc.GetShopID(), null);
            ret = dal.ExecSpDt("SP_TBankPaid", param);
            return ret;
        }
    }
}

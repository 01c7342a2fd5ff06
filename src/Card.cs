/*
 * Wraps the stored procedures SP_TCard and SP_SetProdCount behind one method per basket or order
 * action. Each method fills a fixed-size SqlParameter array through the shared BaseDAL instance.
 * It then passes the array to ExecSp for writes, ExecSpDt for a single table or ExecSpDs for a
 * data set. On SP_TCard calls, the integer put in @OperationType is what sets one method apart
 * from another with the same parameters. Most methods also add @ShopID from Generals.GetShopID(),
 * so their work is tied to the current shop. The address, report and total methods send no shop,
 * and the class keeps nothing between calls beyond its helper fields.
 */
using System;
using System.Data;
using System.Web;
using System.Data.SqlClient;
namespace RAD
{
    public class Card
    {
        /// <summary>
        /// Shared data-access helper: every method builds its parameters with MakeParam and runs
        /// them through one of this object's Exec methods.
        /// </summary>
        BaseDAL dal = new BaseDAL();
        DataTable dt = new DataTable();
        Generals GeneralFunc = new Generals();

        /// <summary>
        /// Sends operation 34 for one order in the current shop; it returns nothing, so a caller
        /// learns of success or failure only through whatever ExecSp does.
        /// </summary>
        public void Update_ReadCard(string OrderGID)
        {

            SqlParameter[] PKeyValues = new SqlParameter[3];
            PKeyValues[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 34, null);
            PKeyValues[1] = dal.MakeParam("@OrderGID", SqlDbType.NVarChar, OrderGID, null);
            PKeyValues[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            dal.ExecSp("SP_TCard", PKeyValues);
        }
        /// <summary>
        /// Same three parameters as Delete_ByGUID; only the operation value, 35 here against 6
        /// there, tells the two calls apart.
        /// </summary>
        public void Delete_AllCardDataByGUID(string OrderGID)
        {

            SqlParameter[] PKeyValues = new SqlParameter[3];
            PKeyValues[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 35, null);
            PKeyValues[1] = dal.MakeParam("@OrderGID", SqlDbType.NVarChar, OrderGID, null);
            PKeyValues[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            dal.ExecSp("SP_TCard", PKeyValues);
        }
        public void Delete_ByGUID(string OrderGID)
        {

            SqlParameter[] PKeyValues = new SqlParameter[3];
            PKeyValues[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 6, null);
            PKeyValues[1] = dal.MakeParam("@OrderGID", SqlDbType.NVarChar, OrderGID, null);
            PKeyValues[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            dal.ExecSp("SP_TCard", PKeyValues);
        }
        /// <summary>
        /// Operation 7 keyed by order, account and language; Get_BasketDetail_ByOrderGId sends the
        /// same operation value with fewer inputs.
        /// </summary>
        public DataTable Get_BasketDetail_ForUser(int AccountID, string OrderGID, int Lang)
        {
            DataTable dt;

            SqlParameter[] PKeyValues = new SqlParameter[5];
            PKeyValues[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 7, null);
            PKeyValues[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            PKeyValues[2] = dal.MakeParam("@OrderGID", SqlDbType.NVarChar, OrderGID, null);
            PKeyValues[3] = dal.MakeParam("@AccountID", SqlDbType.Int, AccountID, null);
            PKeyValues[4] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            dt = dal.ExecSpDt("SP_TCard", PKeyValues);
            return dt;
        }

        /// <summary>
        /// Shares operation 7 with Get_BasketDetail_ForUser but supplies only the order identifier
        /// and shop, with no language or account value set.
        /// </summary>
        public DataTable Get_BasketDetail_ByOrderGId(string OrderGID)
        {
            DataTable dt;

            SqlParameter[] PKeyValues = new SqlParameter[5];
            PKeyValues[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 7, null);
            // Index 2 is used to keep the same slot layout as Get_BasketDetail_ForUser, where the
            // order identifier also sits at position 2.
            PKeyValues[2] = dal.MakeParam("@OrderGID", SqlDbType.NVarChar, OrderGID, null);
            PKeyValues[4] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            dt = dal.ExecSpDt("SP_TCard", PKeyValues);
            return dt;
        }

        /// <summary>
        /// Operation 8 sends both the order and the account; the returned table is not inspected
        /// here, so judging whether the pair matched is left to the caller.
        /// </summary>
        public DataTable Get_OrderAccountCheck(string OrderGID,int AccountID)
        {
            DataTable dt;

            SqlParameter[] PKeyValues = new SqlParameter[4];
            PKeyValues[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 8, null);
            PKeyValues[1] = dal.MakeParam("@OrderGID", SqlDbType.NVarChar, OrderGID, null);
            PKeyValues[2] = dal.MakeParam("@AccountID", SqlDbType.Int, AccountID, null);
            PKeyValues[3] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            dt = dal.ExecSpDt("SP_TCard", PKeyValues);
            return dt;
        }

        /// <summary>
        /// Operation 9 combines the order identifier with a status code, letting one order be
        /// looked up under a chosen status.
        /// </summary>
        public DataTable Get_PaidByGUID(string OrderGID, int Status)
        {
            DataTable dt;

            SqlParameter[] PKeyValues = new SqlParameter[4];
            PKeyValues[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 9, null);
            PKeyValues[1] = dal.MakeParam("@OrderGID", SqlDbType.NVarChar, OrderGID, null);
            PKeyValues[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            PKeyValues[3] = dal.MakeParam("@Status", SqlDbType.Int, Status, null);
            dt = dal.ExecSpDt("SP_TCard", PKeyValues);
            return dt;
        }

        /// <summary>
        /// Takes no order identifier at all: operation 10 is driven only by account, status,
        /// language and shop.
        /// </summary>
        public DataTable Get_PaidByGUIDForUser(int AccountID, int Status, int Lang)
        {
            DataTable dt;

            SqlParameter[] PKeyValues = new SqlParameter[5];
            PKeyValues[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 10, null);
            PKeyValues[1] = dal.MakeParam("@AccountID", SqlDbType.Int, AccountID, null);
            PKeyValues[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            PKeyValues[3] = dal.MakeParam("@Status", SqlDbType.Int, Status, null);
            PKeyValues[4] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            dt = dal.ExecSpDt("SP_TCard", PKeyValues);
            return dt;
        }






        /// <summary>
        /// Removes by the row key rather than by order; CardID travels as BigInt to match the long
        /// argument.
        /// </summary>
        public void Delete_ByCardID(long CardID)
        {

            SqlParameter[] PKeyValues = new SqlParameter[3];
            PKeyValues[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 2, null);
            PKeyValues[1] = dal.MakeParam("@CardID", SqlDbType.BigInt, CardID, null);
            PKeyValues[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            dal.ExecSp("SP_TCard", PKeyValues);
        }

        public DataTable Get_ExistProductInCard(long ProductID, int AccountID, int Status, int Lang)
        {
            DataTable dt;

            SqlParameter[] PKeyValues = new SqlParameter[6];
            PKeyValues[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 11, null);
            PKeyValues[1] = dal.MakeParam("@AccountID", SqlDbType.Int, AccountID, null);
            PKeyValues[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            PKeyValues[3] = dal.MakeParam("@Status", SqlDbType.Int, Status, null);
            PKeyValues[4] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            PKeyValues[5] = dal.MakeParam("@ProductID", SqlDbType.BigInt, ProductID, null);
            dt = dal.ExecSpDt("SP_TCard", PKeyValues);
            return dt;
        }


        /// <summary>
        /// Same inputs as Get_PaidByGUIDForUser but with operation 12, so the two differ only in
        /// the operation value sent.
        /// </summary>
        public DataTable Get_SelPendCardProds(int AccountID, int Status, int Lang)
        {
            DataTable dt;

            SqlParameter[] PKeyValues = new SqlParameter[5];
            PKeyValues[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 12, null);
            PKeyValues[1] = dal.MakeParam("@AccountID", SqlDbType.Int, AccountID, null);
            PKeyValues[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            PKeyValues[3] = dal.MakeParam("@Status", SqlDbType.Int, Status, null);
            PKeyValues[4] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            dt = dal.ExecSpDt("SP_TCard", PKeyValues);
            return dt;
        }

        public void Update_UserAccountId(string oldAccountID, string AccountID, int Lang)
        {
            SqlParameter[] PKeyValues = new SqlParameter[5];
            PKeyValues[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 24, null);
            PKeyValues[1] = dal.MakeParam("@AccountID", SqlDbType.NVarChar, AccountID, null);
            PKeyValues[2] = dal.MakeParam("@condition", SqlDbType.NVarChar, oldAccountID, null);
            PKeyValues[3] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            PKeyValues[4] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            dal.ExecSp("SP_TCard", PKeyValues);
        }

        /// <summary>
        /// Operation 13 names a single card row and passes no amount, so any change in quantity is
        /// decided on the database side.
        /// </summary>
        public void Update_MinusQty(long CardID)
        {

            SqlParameter[] PKeyValues = new SqlParameter[3];
            PKeyValues[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 13, null);
            PKeyValues[1] = dal.MakeParam("@CardID", SqlDbType.BigInt, CardID, null);
            PKeyValues[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            dal.ExecSp("SP_TCard", PKeyValues);
        }

        /// <summary>
        /// Sends an explicit quantity with operation 14; Update_QtyInCheckOut sends the same three
        /// values under operation 25.
        /// </summary>
        public void Update_Qty(long CardID, int Qty)
        {

            SqlParameter[] PKeyValues = new SqlParameter[4];
            PKeyValues[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 14, null);
            PKeyValues[1] = dal.MakeParam("@CardID", SqlDbType.BigInt, CardID, null);
            PKeyValues[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            PKeyValues[3] = dal.MakeParam("@Qty", SqlDbType.Int, Qty, null);
            dal.ExecSp("SP_TCard", PKeyValues);
        }


        /// <summary>
        /// Identical parameter set to Update_Qty; choose between them only by the operation value
        /// wanted, 25 here.
        /// </summary>
        public void Update_QtyInCheckOut(long CardID, int Qty)
        {

            SqlParameter[] PKeyValues = new SqlParameter[4];
            PKeyValues[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 25, null);
            PKeyValues[1] = dal.MakeParam("@CardID", SqlDbType.BigInt, CardID, null);
            PKeyValues[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            PKeyValues[3] = dal.MakeParam("@Qty", SqlDbType.Int, Qty, null);
            dal.ExecSp("SP_TCard", PKeyValues);
        }

        /// <summary>
        /// Operation 15 works on one order for one account, with the account as a string;
        /// Update_PaidAfterBankPaid sends it as an int.
        /// </summary>
        public void Update_AdminOkPaid(string AccountID, string OrderGID)
        {

            SqlParameter[] PKeyValues = new SqlParameter[4];
            PKeyValues[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 15, null);
            PKeyValues[1] = dal.MakeParam("@AccountID", SqlDbType.NVarChar, AccountID, null);
            PKeyValues[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            PKeyValues[3] = dal.MakeParam("@OrderGID", SqlDbType.NVarChar, OrderGID, null);
            dal.ExecSp("SP_TCard", PKeyValues);
        }


        /// <summary>
        /// Operation 26 carries the payment type and language along with account, order and shop,
        /// six values in all.
        /// </summary>
        public void Update_AfterFishSubmit(string AccountID, string OrderGID, int Lang, int PaymentType)
        {

            SqlParameter[] PKeyValues = new SqlParameter[6];
            PKeyValues[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 26, null);
            PKeyValues[1] = dal.MakeParam("@AccountID", SqlDbType.NVarChar, AccountID, null);
            PKeyValues[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            PKeyValues[3] = dal.MakeParam("@OrderGID", SqlDbType.NVarChar, OrderGID, null);
            PKeyValues[4] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            PKeyValues[5] = dal.MakeParam("@PaymentType", SqlDbType.Int, PaymentType, null);
            dal.ExecSp("SP_TCard", PKeyValues);
        }

        /// <summary>
        /// Operation 17 takes the account as an int, so callers holding a string identifier must
        /// convert it before calling.
        /// </summary>
        public void Update_PaidAfterBankPaid(int AccountID, string OrderGID)
        {

            SqlParameter[] PKeyValues = new SqlParameter[4];
            PKeyValues[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 17, null);
            PKeyValues[1] = dal.MakeParam("@AccountID", SqlDbType.Int, AccountID, null);
            PKeyValues[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            PKeyValues[3] = dal.MakeParam("@OrderGID", SqlDbType.NVarChar, OrderGID, null);
            dal.ExecSp("SP_TCard", PKeyValues);
        }

        /// <summary>
        /// Operation 18 takes only the row key and shop, with no amount, as Update_MinusQty does
        /// with operation 13.
        /// </summary>
        public void Update_Qty_AddOne(long CardID)
        {

            SqlParameter[] PKeyValues = new SqlParameter[3];
            PKeyValues[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 18, null);
            PKeyValues[1] = dal.MakeParam("@CardID", SqlDbType.BigInt, CardID, null);
            PKeyValues[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            dal.ExecSp("SP_TCard", PKeyValues);
        }


        public void SetRecAddress(string OrderGID, string Address)
        {

            SqlParameter[] PKeyValues = new SqlParameter[3];
            PKeyValues[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 20, null);
            PKeyValues[1] = dal.MakeParam("@OrderGID", SqlDbType.NVarChar, OrderGID, null);
            PKeyValues[2] = dal.MakeParam("@Address", SqlDbType.NVarChar, Address, null);
            dal.ExecSp("SP_TCard", PKeyValues);
        }
        public void Update_ProdCountAfterOK(string AccountID, string OrderGID)
        {

            SqlParameter[] PKeyValues = new SqlParameter[3];
            PKeyValues[0] = dal.MakeParam("@AccountID", SqlDbType.NVarChar, AccountID, null);
            PKeyValues[1] = dal.MakeParam("@OrderGID", SqlDbType.NVarChar, OrderGID, null);
            PKeyValues[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            dal.ExecSp("SP_SetProdCount", PKeyValues);
        }

        /// <summary>
        /// Returns a whole DataSet from ExecSpDs, so the caller gets every table the procedure
        /// yields; neither shop nor order is sent.
        /// </summary>
        public DataSet Get_UserReports(int AccountID, string sendermail)
        {
            SqlParameter[] PKeyValues = new SqlParameter[3];
            PKeyValues[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 19, null);
            PKeyValues[1] = dal.MakeParam("@AccountID", SqlDbType.Int, AccountID, null);
            PKeyValues[2] = dal.MakeParam("@sendermail", SqlDbType.NVarChar, sendermail, null);
            return dal.ExecSpDs("SP_TCard", PKeyValues);
        }

        /// <summary>
        /// Operation 21 with the order identifier only; no shop is sent, matching SetRecAddress,
        /// which writes the value.
        /// </summary>
        public DataTable GetRecAddress(string OrderGID)
        {
            SqlParameter[] PKeyValues = new SqlParameter[2];
            PKeyValues[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 21, null);
            PKeyValues[1] = dal.MakeParam("@OrderGID", SqlDbType.NVarChar, OrderGID, null);
            return dal.ExecSpDt("SP_TCard", PKeyValues);
        }

        /// <summary>
        /// Lookup by account and language with operation 23; the one-argument overload below looks
        /// up by order with operation 33.
        /// </summary>
        public DataTable Get_CardUserItems(string AccountID, int Lang)
        {
            SqlParameter[] PKeyValues = new SqlParameter[4];
            PKeyValues[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 23, null);
            PKeyValues[1] = dal.MakeParam("@AccountID", SqlDbType.NVarChar, AccountID, null);
            PKeyValues[2] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            PKeyValues[3] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            return dal.ExecSpDt("SP_TCard", PKeyValues);
        }

        public void Insert_Update(long PPrice, int Status, long ProductID, int Lang, string PCardDate, string AccountID, string SmallPic,
                    int Qty, DateTime CardDate, string ProductName, int PaymentType, int IsRead, int CardID, int Tax)
        {

            SqlParameter[] PKeyValues = new SqlParameter[16];
            PKeyValues[0] = dal.MakeParam("@PPrice", SqlDbType.BigInt, PPrice, null);
            PKeyValues[1] = dal.MakeParam("@Status", SqlDbType.Int, Status, null);
            PKeyValues[2] = dal.MakeParam("@ProductID", SqlDbType.BigInt, ProductID, null);
            PKeyValues[3] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            PKeyValues[4] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            PKeyValues[5] = dal.MakeParam("@PCardDate", SqlDbType.NVarChar, PCardDate, null);
            PKeyValues[6] = dal.MakeParam("@AccountID", SqlDbType.NVarChar, AccountID, null);
            PKeyValues[7] = dal.MakeParam("@SmallPic", SqlDbType.NVarChar, SmallPic, null);
            PKeyValues[8] = dal.MakeParam("@Qty", SqlDbType.Int, Qty, null);
            PKeyValues[9] = dal.MakeParam("@CardDate", SqlDbType.DateTime, CardDate, null);
            PKeyValues[10] = dal.MakeParam("@ProductName", SqlDbType.NVarChar, ProductName, null);
            PKeyValues[11] = dal.MakeParam("@PaymentType", SqlDbType.Int, PaymentType, null);
            PKeyValues[12] = dal.MakeParam("@IsRead", SqlDbType.Int, IsRead, null);
            PKeyValues[13] = dal.MakeParam("@OperationType", SqlDbType.Int, 1, null);
            PKeyValues[14] = dal.MakeParam("@CardID", SqlDbType.Int, CardID, null);
            PKeyValues[15] = dal.MakeParam("@PTax", SqlDbType.Int, Tax, null);
            dal.ExecSp("SP_TCard", PKeyValues);
        }
        /// <summary>
        /// Operation 30 filtered by status and a caller-built condition string; the result comes
        /// back as a pair of the table and its row count.
        /// </summary>
        public object[] GetBuyArchiveByStatus(int status, string Condition)
        {
            SqlParameter[] PKeyValues = new SqlParameter[4];
            PKeyValues[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 30, null);
            PKeyValues[1] = dal.MakeParam("@Status", SqlDbType.Int, status, null);
            PKeyValues[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            // An empty Condition is replaced by "(CardID <>0)", so @condition is never sent empty.
            // A null Condition is not equal to string.Empty and is passed through unchanged.
            if (Condition != string.Empty)
                PKeyValues[3] = dal.MakeParam("@condition", SqlDbType.NVarChar, Condition, null);
            else
                PKeyValues[3] = dal.MakeParam("@condition", SqlDbType.NVarChar, "(CardID <>0)", null);

            DataTable dt = dal.ExecSpDt("SP_TCard", PKeyValues); ;
            // Element 0 is the DataTable and element 1 is the row count boxed as an int; a table
            // with 3 rows gives { dt, 3 }, and callers must cast each element back.
            return new object[] { dt, dt.Rows.Count };
        }

        /// <summary>
        /// Same filtering and default condition as GetBuyArchiveByStatus, but with operation 36,
        /// and only the table is returned, with no count.
        /// </summary>
        public DataTable GetBuyArchiveByPrice(int status, string Condition)
        {
            SqlParameter[] PKeyValues = new SqlParameter[4];
            PKeyValues[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 36, null);
            PKeyValues[1] = dal.MakeParam("@Status", SqlDbType.Int, status, null);
            PKeyValues[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            if (Condition != string.Empty)
                PKeyValues[3] = dal.MakeParam("@condition", SqlDbType.NVarChar, Condition, null);
            else
                PKeyValues[3] = dal.MakeParam("@condition", SqlDbType.NVarChar, "(CardID <>0)", null);

            DataTable dt = dal.ExecSpDt("SP_TCard", PKeyValues); ;
            return dt;
        }

        /// <summary>
        /// The int order identifier is sent as an NVarChar parameter. The first column of the first
        /// row is returned as text, so an empty result throws on Rows[0], and a database null gives
        /// an empty string.
        /// </summary>
        public string getTotalPriceByOrderGID(int OrderGID)
        {
            SqlParameter[] PKeyValues = new SqlParameter[2];
            PKeyValues[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 29, null);
            PKeyValues[1] = dal.MakeParam("@OrderGID", SqlDbType.NVarChar, OrderGID, null);
            return dal.ExecSpDt("SP_TCard", PKeyValues).Rows[0][0].ToString();
        }

		


        /// <summary>
        /// Same shape as getTotalPriceByOrderGID with operation 32; it also reads Rows[0][0] and so
        /// also throws when no row comes back.
        /// </summary>
        public string getTotalQTYByOrderGID(int OrderGID)
        {
            SqlParameter[] PKeyValues = new SqlParameter[2];
            PKeyValues[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 32, null);
            PKeyValues[1] = dal.MakeParam("@OrderGID", SqlDbType.NVarChar, OrderGID, null);
            return dal.ExecSpDt("SP_TCard", PKeyValues).Rows[0][0].ToString();
        }

		/// <summary>
		/// Overload chosen when only one string is given: that string is treated as an order
		/// identifier and sent with operation 33 and the shop.
		/// </summary>
		public DataTable Get_CardUserItems(string OrderGID)
        {
        	SqlParameter[] PKeyValues = new SqlParameter[3];
            PKeyValues[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 33, null);
            PKeyValues[1] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            PKeyValues[2] = dal.MakeParam("@OrderGID", SqlDbType.NVarChar, OrderGID, null);
            return dal.ExecSpDt("SP_TCard", PKeyValues);
        }
    }
}

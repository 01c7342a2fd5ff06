/*
 * Reads and writes the e-shop settings of the current shop through the stored procedure
 * SP_TSettingEshop, choosing the action by the @OperationType value each method sends. Both
 * readers pass operation 6 with the language and the shop ID and return the resulting DataTable.
 * InsertUpdate passes operation 1 with the row Id and every setting value. The shop ID is fetched
 * from GeneralFunc.GetShopID() on every call rather than kept in a field, so no call order is
 * required.
 */
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;

namespace RAD
{
    public class SettEshop
    {

        /// <summary>
        /// Data-access helper that builds each SqlParameter through MakeParam and runs the
        /// procedure for all three methods.
        /// </summary>
        private BaseDAL dal = new BaseDAL();
        private DataTable dt = new DataTable();
        private Generals GeneralFunc = new Generals();


        public DataTable Get_ItemsForMail(int Lang)
        {
            DataTable tbl;

            // Call stored procedure to fetch all items in table
            SqlParameter[] parameters = new SqlParameter[3];
            // Sends the same operation code and parameters as Get_Items, so both methods get the
            // result of the same procedure call.
            parameters[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 6, null);
            parameters[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            parameters[2] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID(), null);

            tbl = dal.ExecSpDt("SP_TSettingEshop", parameters);

            return tbl;
        }

        public DataTable Get_Items(int Lang)
        {
            DataTable tbl;

            // Call stored procedure to fetch all items in table
            SqlParameter[] parameters = new SqlParameter[3];
            parameters[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 6, null);
            parameters[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            parameters[2] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID(), null);

            tbl = dal.ExecSpDt("SP_TSettingEshop", parameters);

            return tbl;
        }

        public void InsertUpdate(int Lang, int ProdImgW, int ShowHomeSpecials, int SendMailBuy, string SendMailBuyText, int ActiceProdsForSale, int Id, int ProdColumnList, int ProdGallImgW, int ProdGallColCount, int FastBuy, int CashBuy, int FishBuy, int OnlineBuy)
        {

            //----Add Parameters To Command Object-----
            SqlParameter[] Params = new SqlParameter[16];
            // Operation 1 carries all sixteen parameters at once: the caller must supply the row
            // Id together with all fourteen arguments, since no setting can be written on its own.
            Params[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 1, null);
            Params[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            Params[2] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID(), null);
            Params[3] = dal.MakeParam("@Id", SqlDbType.Int, Id, null);

            Params[4] = dal.MakeParam("@ProdImgW", SqlDbType.Int, ProdImgW, null);
            Params[5] = dal.MakeParam("@ShowHomeSpecials", SqlDbType.Int, ShowHomeSpecials, null);
            Params[6] = dal.MakeParam("@SendMailBuy", SqlDbType.Int, SendMailBuy, null);
            // SendMailBuyText is the only text value and goes as NVarChar, which keeps Unicode
            // text; every other setting, including the buy-mode flags, is sent as Int.
            Params[7] = dal.MakeParam("@SendMailBuyText", SqlDbType.NVarChar, SendMailBuyText, null);
            Params[8] = dal.MakeParam("@ActiceProdsForSale", SqlDbType.Int, ActiceProdsForSale, null);
            Params[9] = dal.MakeParam("@ProdColumnList", SqlDbType.Int, ProdColumnList, null);
            Params[10] = dal.MakeParam("@ProdGallImgW", SqlDbType.Int, ProdGallImgW, null);
            Params[11] = dal.MakeParam("@ProdGallColCount", SqlDbType.Int, ProdGallColCount, null);
            Params[12] = dal.MakeParam("@FastBuy", SqlDbType.Int, FastBuy, null);
            Params[13] = dal.MakeParam("@CashBuy", SqlDbType.Int, CashBuy, null);
            Params[14] = dal.MakeParam("@FishBuy", SqlDbType.Int, FishBuy, null);
            Params[15] = dal.MakeParam("@OnlineBuy", SqlDbType.Int, OnlineBuy, null);

            // Nothing from ExecSp is read here, so the caller gets no row count or new Id back.
            dal.ExecSp("SP_TSettingEshop", Params);
        }

    }
}

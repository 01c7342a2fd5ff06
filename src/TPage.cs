using System;
using System.Data;
using System.Data.SqlClient;

namespace RAD
{
    /// <summary>CMS pages: the page of a menu item, or a fixed page by its name (PName)</summary>
    public class TPage
    {
        private BaseDAL dal = new BaseDAL();
        private Generals GeneralFunc = new Generals();

        /// <summary>
        /// Operation 4 looks a page up by its PName and language instead of by menu item.
        /// </summary>
        public DataTable SelByPName(int Lang, string PName)
        {
            SqlParameter[] Params = new SqlParameter[4];
            Params[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 4, null);
            Params[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            Params[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            Params[3] = dal.MakeParam("@PName", SqlDbType.NVarChar, PName, null);
            return dal.ExecSpDt("SP_TPage", Params);
        }

        public DataTable SelByMenuID(string MenuID, int Lang)
        {
            SqlParameter[] Params = new SqlParameter[4];
            Params[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 3, null);
            Params[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            Params[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            // Convert.ToInt32 returns 0 for a null MenuID and throws FormatException for "" or any
            // text that is not a whole number.
            Params[3] = dal.MakeParam("@MenuID", SqlDbType.Int, Convert.ToInt32(MenuID), null);
            return dal.ExecSpDt("SP_TPage", Params);
        }

        public void DelByMenuID(string MenuID, int Lang)
        {
            SqlParameter[] Params = new SqlParameter[4];
            Params[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 2, null);
            Params[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            Params[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            Params[3] = dal.MakeParam("@MenuID", SqlDbType.Int, Convert.ToInt32(MenuID), null);
            dal.ExecSp("SP_TPage", Params);
        }

        /// <summary>
        /// Insert and update share operation 1; Id is the only argument naming an existing row.
        /// </summary>
        public void InsertUpdate(string MenuID, int Lang, string Status, string Title, string PName, string Body, string Description, string Keyword, string Permission, int Priority, int Id)
        {
            SqlParameter[] Params = new SqlParameter[13];
            Params[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 1, null);
            Params[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            Params[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            // The empty check is needed because Convert.ToInt32("") throws; a null or empty MenuID
            // is sent as 0.
            Params[3] = dal.MakeParam("@MenuID", SqlDbType.Int, string.IsNullOrEmpty(MenuID) ? 0 : Convert.ToInt32(MenuID), null);
            // Status arrives as text and is converted here. "" or non-numeric text throws
            // FormatException before the procedure runs, and null becomes 0.
            Params[4] = dal.MakeParam("@Status", SqlDbType.Int, Convert.ToInt32(Status), null);
            Params[5] = dal.MakeParam("@Title", SqlDbType.NVarChar, Title, null);
            Params[6] = dal.MakeParam("@PName", SqlDbType.NVarChar, PName, null);
            Params[7] = dal.MakeParam("@Body", SqlDbType.NText, Body, null);
            Params[8] = dal.MakeParam("@Description", SqlDbType.NVarChar, Description, null);
            Params[9] = dal.MakeParam("@Keyword", SqlDbType.NVarChar, Keyword, null);
            Params[10] = dal.MakeParam("@Permission", SqlDbType.NVarChar, Permission, null);
            Params[11] = dal.MakeParam("@Priority", SqlDbType.Int, Priority, null);
            Params[12] = dal.MakeParam("@Id", SqlDbType.Int, Id, null);
            dal.ExecSp("SP_TPage", Params);
        }
    }
}

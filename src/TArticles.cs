/*
 * Wraps the SP_TArticles stored procedure for news items. Every method builds a SqlParameter array
 * through BaseDAL.MakeParam, led by a fixed @OperationType code; on the C# side, that code is
 * often the only thing that tells the calls apart. Reads return the DataTable from ExecSpDt, while
 * insert, update, delete and priority changes go through ExecSp and return nothing. Each call
 * appends @ShopID from Generals.GetShopID, fetched fresh at call time rather than stored.
 * TProjects repeats the same codes and shapes against SP_TProjects.
 */
using System;
using System.Data;

namespace RAD
{
    public class TArticles
    {
        /// <summary>
        /// Every method in this class sends its parameters through this single BaseDAL instance.
        /// </summary>
        BaseDAL dal = new BaseDAL();
        DataTable dt = new DataTable();
        /// <summary>
        /// Supplies the shop id attached to every call below.
        /// </summary>
        Generals GeneralFunc = new Generals();

        /// <summary>
        /// Code 14 with language and shop; GetAllNews sends the same two values under code 11, so
        /// any difference in which rows come back is decided inside SP_TArticles.
        /// </summary>
        public DataTable GetHomeNews(Int32 Lang)
        {
            DataTable dt;
            System.Data.SqlClient.SqlParameter[] SP = new System.Data.SqlClient.SqlParameter[3];
            SP[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 14, null);
            SP[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            SP[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            dt = dal.ExecSpDt("SP_TArticles", SP);
            return dt;
        }

        public DataTable GetNewsByCategory(Int32 Lang, string Category)
        {
            DataTable dt;
            System.Data.SqlClient.SqlParameter[] SP = new System.Data.SqlClient.SqlParameter[4];
            SP[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 16, null);
            SP[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            SP[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            SP[3] = dal.MakeParam("@Category", SqlDbType.NVarChar, Category, null);
            dt = dal.ExecSpDt("SP_TArticles", SP);
            return dt;
        }


        /// <summary>
        /// The count comes back as a DataTable rather than a number, so callers read it out of the
        /// table's rows.
        /// </summary>
        public DataTable GetNewsCountByCategory(Int32 Lang, string Category)
        {
            System.Data.SqlClient.SqlParameter[] SP = new System.Data.SqlClient.SqlParameter[4];
            SP[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 17, null);
            SP[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            SP[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            SP[3] = dal.MakeParam("@Category", SqlDbType.NVarChar, Category, null);
            return dal.ExecSpDt("SP_TArticles", SP);
        }


        /// <summary>
        /// Code 3 looks up one item by NewsID, also passing language and shop; the arguments are
        /// NewsID then lang, both Int32, so a swapped call still compiles.
        /// </summary>
        public DataTable GetByNewsID(Int32 NewsID, Int32 lang)
        {
            System.Data.SqlClient.SqlParameter[] SP = new System.Data.SqlClient.SqlParameter[4];
            SP[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 3, null);
            SP[1] = dal.MakeParam("@NewsID", SqlDbType.Int, NewsID, null);
            SP[2] = dal.MakeParam("@Lang", SqlDbType.Int, lang, null);
            SP[3] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            return dal.ExecSpDt("SP_TArticles", SP);
        }

        /// <summary>
        /// Code 1 inserts with sixteen parameters, sending both NewsDate as a DateTime and PDate as
        /// a string. The argument list is long and positional, and its order differs from the array
        /// order; many adjacent arguments are strings or ints, so a swapped argument compiles
        /// silently.
        /// </summary>
        public void Insert_NewsItems(int VisitCount, DateTime NewsDate, string SmallDesc, string AttachFile, int Status, string Category, int ShowPlace, int Lang, string Title, string PDate, string Source, string SmallPic, string Comment,Int32 Priority)
        {
            // Length 16 covers indices 0 to 15; adding a parameter means raising it, or the new
            // assignment throws IndexOutOfRangeException.
            System.Data.SqlClient.SqlParameter[] SP = new System.Data.SqlClient.SqlParameter[16];
            SP[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 1, null);
            SP[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            SP[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);

            SP[3] = dal.MakeParam("@VisitCount", SqlDbType.Int, VisitCount, null);
            SP[4] = dal.MakeParam("@NewsDate", SqlDbType.DateTime, NewsDate, null);
            SP[5] = dal.MakeParam("@SmallDesc", SqlDbType.NVarChar, SmallDesc, null);
            SP[6] = dal.MakeParam("@AttachFile", SqlDbType.NVarChar, AttachFile, null);
            SP[7] = dal.MakeParam("@Status", SqlDbType.Int, Status, null);
            SP[8] = dal.MakeParam("@Category", SqlDbType.NVarChar, Category, null);
            SP[9] = dal.MakeParam("@ShowPlace", SqlDbType.Int, ShowPlace, null);
            SP[10] = dal.MakeParam("@Title", SqlDbType.NVarChar, Title, null);
            SP[11] = dal.MakeParam("@PDate", SqlDbType.NVarChar, PDate, null);
            SP[12] = dal.MakeParam("@Source", SqlDbType.NVarChar, Source, null);
            SP[13] = dal.MakeParam("@SmallPic", SqlDbType.NVarChar, SmallPic, null);
            // Comment goes as NText, while the other text fields go as NVarChar.
            SP[14] = dal.MakeParam("@Comment", SqlDbType.NText, Comment, null);
            SP[15] = dal.MakeParam("@Priority", SqlDbType.Int, Priority, null);
            dal.ExecSp("SP_TArticles", SP);
        }

        /// <summary>
        /// Code 7 updates the item picked by NewsID. It sends AttachFile and SmallPic but not
        /// NewsDate, PDate or Source. VisitCount is sent as given, so a caller passing 0 sends 0.
        /// </summary>
        public void Update_NewsItems(string Title, string SmallDesc, string Category, string Comment, string AttachFile, int Status, int Lang, Int32 NewsID, Int32 ShowPlace,Int32 Priority,Int32 VisitCount, string SmallPic)
        {
            System.Data.SqlClient.SqlParameter[] SP = new System.Data.SqlClient.SqlParameter[14];
            SP[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 7, null);
            SP[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            SP[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);

            SP[3] = dal.MakeParam("@Title", SqlDbType.NVarChar, Title, null);
            SP[4] = dal.MakeParam("@SmallDesc", SqlDbType.NVarChar, SmallDesc, null);
            SP[5] = dal.MakeParam("@Category", SqlDbType.NVarChar, Category, null);
            SP[6] = dal.MakeParam("@Comment", SqlDbType.NText, Comment, null);
            SP[7] = dal.MakeParam("@AttachFile", SqlDbType.NVarChar, AttachFile, null);
            SP[8] = dal.MakeParam("@Status", SqlDbType.Int, Status, null);
            SP[9] = dal.MakeParam("@ShowPlace", SqlDbType.Int, ShowPlace, null);
            SP[10] = dal.MakeParam("@NewsID", SqlDbType.Int, NewsID, null);
            SP[11] = dal.MakeParam("@Priority", SqlDbType.Int, Priority, null);
            SP[12] = dal.MakeParam("@VisitCount", SqlDbType.Int, VisitCount, null);
            SP[13] = dal.MakeParam("@SmallPic", SqlDbType.NVarChar, SmallPic, null);

            dal.ExecSp("SP_TArticles", SP);
        }


        /// <summary>
        /// Code 11 covers every item for the language and shop; no category or date filter is sent.
        /// </summary>
        public DataTable GetAllNews(Int32 Lang)
        {
            DataTable dt;
            System.Data.SqlClient.SqlParameter[] SP = new System.Data.SqlClient.SqlParameter[3];
            SP[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 11, null);
            SP[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            SP[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            dt = dal.ExecSpDt("SP_TArticles", SP);
            return dt;
        }

        /// <summary>
        /// Code 2 deletes by NewsID within the shop; no language is sent.
        /// </summary>
        public void DelByNewsId(int NewsID)
        {
            System.Data.SqlClient.SqlParameter[] SP = new System.Data.SqlClient.SqlParameter[3];
            SP[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 2, null);
            SP[1] = dal.MakeParam("@NewsID", SqlDbType.Int, NewsID, null);
            SP[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            dal.ExecSp("SP_TArticles", SP);
        }

        /// <summary>
        /// Code 12 bounds the search by datefrom and dateto within one category; both go as
        /// DateTime, so their time-of-day parts are sent too.
        /// </summary>
        public DataTable GetNewsSearchDate(Int32 Lang, DateTime datefrom, DateTime dateto, String Category)
        {
            System.Data.SqlClient.SqlParameter[] SP = new System.Data.SqlClient.SqlParameter[6];
            SP[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 12, null);
            SP[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            SP[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            SP[3] = dal.MakeParam("@DateFrom", SqlDbType.DateTime, datefrom, null);
            SP[4] = dal.MakeParam("@Dateto", SqlDbType.DateTime, dateto, null);
            SP[5] = dal.MakeParam("@Category", SqlDbType.NVarChar, Category, null);
            return dal.ExecSpDt("SP_TArticles", SP);
        }

        /// <summary>
        /// Code 13 sends just NewsID, Priority and shop, so reordering an item needs none of its
        /// other field values.
        /// </summary>
        public void UpdatePriority(Int32 NewsID,Int32 Priority)
        {
            System.Data.SqlClient.SqlParameter[] SP = new System.Data.SqlClient.SqlParameter[4];
            SP[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 13, null);
            SP[1] = dal.MakeParam("@NewsID", SqlDbType.Int, NewsID, null);
            SP[2] = dal.MakeParam("@Priority", SqlDbType.Int, Priority, null);
            SP[3] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            dal.ExecSp("SP_TArticles", SP);
        }

    }
}

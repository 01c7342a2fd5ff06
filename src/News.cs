/*
 * Wraps every news operation in a call to SP_TNews, one stored procedure whose @OperationType code
 * selects the action. Every call also passes the shop ID from GeneralFunc.GetShopID(). Each read
 * filters by a language number and returns the procedure's DataTable directly. Writes (insert,
 * update, delete and priority) go through ExecSp and return nothing. No call order is required and
 * no state carries between calls.
 */
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;

namespace RAD
{
    public class News
    {
        //*************FUNCTIONS************

        BaseDAL dal = new BaseDAL();
        DataTable dt = new DataTable();

        //Generals
        Generals GeneralFunc = new Generals();

        /// <summary>
        /// Code 14 takes only the language and shop, with no paging or category.
        /// </summary>
        public DataTable GetHomeNews(int Lang)
        {
            DataTable ret;
            SqlParameter[] param = new SqlParameter[3];
            param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 14,null);
            param[1] = dal.MakeParam("@Lang", SqlDbType.Int,Lang,null);
            param[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            ret = dal.ExecSpDt("SP_TNews", param);
            return ret;
        }

        /// <summary>
        /// Shares its parameters with GetNewsCountByCategory; only the operation code differs (16
        /// here, 17 there).
        /// </summary>
        public DataTable GetNewsByCategory(int Lang,string Category)
        {
            DataTable ret;
            SqlParameter[] param = new SqlParameter[4];
            param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 16, null);
            param[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            param[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            param[3] = dal.MakeParam("@Category", SqlDbType.NVarChar, Category, null);
            ret = dal.ExecSpDt("SP_TNews", param);
            return ret;
        }

        /// <summary>
        /// The count still comes back as a DataTable rather than a scalar, so the caller reads it
        /// from the returned rows.
        /// </summary>
        public DataTable GetNewsCountByCategory(int Lang, string Category)
        {
            SqlParameter[] param = new SqlParameter[4];
            param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 17, null);
            param[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            param[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            param[3] = dal.MakeParam("@Category", SqlDbType.NVarChar, Category, null);
            return dal.ExecSpDt("SP_TNews", param);
        }

        /// <summary>
        /// Looks up a single item by NewsID, still within the given language and current shop.
        /// </summary>
        public DataTable GetByNewsID(int NewsID, int lang)
        {
            SqlParameter[] param = new SqlParameter[4];
            param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 3, null);
            param[1] = dal.MakeParam("@NewsID", SqlDbType.Int, NewsID, null);
            param[2] = dal.MakeParam("@Lang", SqlDbType.Int, lang, null);
            param[3] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            return dal.ExecSpDt("SP_TNews", param);
        }

        /// <summary>
        /// Looks up by title text instead of id, under code 18.
        /// </summary>
        public DataTable GetByNewsByTitle(string Title, int lang)
        {
            SqlParameter[] param = new SqlParameter[4];
            param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 18, null);
            param[1] = dal.MakeParam("@Title", SqlDbType.NVarChar, Title, null);
            param[2] = dal.MakeParam("@Lang", SqlDbType.Int, lang, null);
            param[3] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            return dal.ExecSpDt("SP_TNews", param);
        }

        /// <summary>
        /// The argument order differs from the parameter order, which is harmless because
        /// parameters are bound by name. Callers must still follow the signature, where several int
        /// and string arguments sit next to each other and swaps would compile. Comment is sent as
        /// NText for long text, and the other strings go as NVarChar.
        /// </summary>
        public void Insert_NewsItems(int VisitCount, DateTime NewsDate, string SmallDesc, string AttachFile, int Status, string Category, int ShowPlace, int Lang, string Title, string PDate, string Source, string SmallPic, string Comment, int Priority)
        {
            SqlParameter[] param = new SqlParameter[16];
            param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 1, null);
            param[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);                                      
            param[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            param[3] = dal.MakeParam("@VisitCount", SqlDbType.Int, VisitCount, null);
            param[4] = dal.MakeParam("@NewsDate", SqlDbType.DateTime, NewsDate, null);
            param[5] = dal.MakeParam("@SmallDesc", SqlDbType.NVarChar,SmallDesc, null);
            param[6] = dal.MakeParam("@AttachFile", SqlDbType.NVarChar, AttachFile, null);
            param[7] = dal.MakeParam("@Status", SqlDbType.Int, Status, null);
            param[8] = dal.MakeParam("@Category", SqlDbType.NVarChar, Category ,null);
            param[9] = dal.MakeParam("@ShowPlace", SqlDbType.Int, ShowPlace , null);
            param[10] = dal.MakeParam("@Title", SqlDbType.NVarChar, Title , null);
            param[11] = dal.MakeParam("@PDate", SqlDbType.NVarChar, PDate , null);
            param[12] = dal.MakeParam("@Source", SqlDbType.NVarChar, Source, null);
            param[13] = dal.MakeParam("@SmallPic", SqlDbType.NVarChar, SmallPic, null);
            param[14] = dal.MakeParam("@Comment", SqlDbType.NText, Comment, null);
            param[15] = dal.MakeParam("@Priority", SqlDbType.Int, Priority, null);
            dal.ExecSp("SP_TNews", param);
        }


        /// <summary>
        /// NewsDate, AttachFile, PDate and Source are not sent here, unlike in Insert_NewsItems.
        /// NewsID picks the row, and VisitCount is sent, so callers pass the count they want
        /// stored.
        /// </summary>
        public void Update_NewsItems(string Title, string SmallDesc, string Category, string Comment, string SmallPic, int Status, int Lang, int NewsID, int ShowPlace, int Priority, int VisitCount)
        {
            SqlParameter[] param = new SqlParameter[13];
            param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 7, null);
            param[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);      
            param[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            param[3] = dal.MakeParam("@Title", SqlDbType.NVarChar, Title, null);
            param[4] = dal.MakeParam("@SmallDesc", SqlDbType.NVarChar, SmallDesc, null);         
            param[5] = dal.MakeParam("@Category", SqlDbType.NVarChar, Category, null);
            param[6] = dal.MakeParam("@Comment", SqlDbType.NText, Comment, null);
            param[7] = dal.MakeParam("@SmallPic", SqlDbType.NVarChar, SmallPic, null);
            param[8] = dal.MakeParam("@Status", SqlDbType.Int, Status, null);
            param[9] = dal.MakeParam("@ShowPlace", SqlDbType.Int, ShowPlace, null);
            param[10] = dal.MakeParam("@NewsID", SqlDbType.Int, NewsID, null);
            param[11] = dal.MakeParam("@Priority", SqlDbType.Int, Priority, null);
            param[12] = dal.MakeParam("@VisitCount", SqlDbType.Int, VisitCount, null);
            dal.ExecSp("SP_TNews", param);
        }

        /// <summary>
        /// Code 11 returns the items for one language in the current shop.
        /// </summary>
        public DataTable GetAllNews(int Lang)
        {
            DataTable ret;
            SqlParameter[] param = new SqlParameter[3];
            param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 11,null);
            param[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            param[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            ret = dal.ExecSpDt("SP_TNews", param);
            return ret;
        }

        /// <summary>
        /// Deletes by NewsID and shop alone, with no language, so the id by itself picks what is
        /// removed within the shop.
        /// </summary>
        public void DelByNewsId(int NewsID)
        {
            SqlParameter[] param = new SqlParameter[3];
            param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 2, null);
            param[1] = dal.MakeParam("@NewsID", SqlDbType.Int, NewsID, null);    
            param[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            dal.ExecSp("SP_TNews", param);
        }

        /// <summary>
        /// Both DateTime bounds go through unchanged, including any time of day. A dateto at
        /// midnight therefore carries no time later than 00:00 on that day.
        /// </summary>
        public DataTable GetNewsSearchDate(int Lang, DateTime datefrom, DateTime dateto,string Category)
        {
            DataTable ret;
            SqlParameter[] param = new SqlParameter[6];
            param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 12, null);
            param[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);              
            param[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            param[3] = dal.MakeParam("@DateFrom", SqlDbType.DateTime, datefrom, null);
            param[4] = dal.MakeParam("@Dateto", SqlDbType.DateTime, dateto, null);
            param[5] = dal.MakeParam("@Category", SqlDbType.NVarChar, Category , null);            
            ret = dal.ExecSpDt("SP_TNews", param);
            return ret;
        }
        /// <summary>
        /// Code 13 changes only the priority of one item, leaving the other fields untouched by
        /// this call.
        /// </summary>
        public void UpdatePriority(int NewsID, int Priority)
        {
            SqlParameter[] param = new SqlParameter[4];
            param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 13, null);
            param[1] = dal.MakeParam("@NewsID", SqlDbType.Int, NewsID, null);
            param[2] = dal.MakeParam("@Priority", SqlDbType.Int, Priority, null);
            param[3] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            dal.ExecSp("SP_TNews", param);
        }
    }
}

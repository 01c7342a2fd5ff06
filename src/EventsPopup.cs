/*
 * Wraps the stored procedure SP_TEventsPopup so callers can read, add, change and delete event
 * items without writing SQL. Each method fills an SqlParameter array through BaseDAL.MakeParam and
 * puts a numeric @OperationType in the first slot to pick which action the procedure runs. It then
 * passes the array to ExecSpDt when rows are wanted, or to ExecSp when nothing comes back. Most
 * calls also send the shop id from Generals.GetShopID. No state is kept between calls, so the
 * methods can be called in any order.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace RAD
{
    public class EventsPopup
    {
        /// <summary>
        /// Shared by every method of the instance; each EventsPopup object builds its own BaseDAL.
        /// </summary>
        private BaseDAL dal = new BaseDAL();
        private DataTable dt = new DataTable();
        private Generals GeneralFunc = new Generals();

        public DataTable GetHomeNews(int Lang)
        {
            DataTable Dt;
            // Slots are filled by index, so the array length must match the number of parameters
            // set; adding a parameter without growing the array throws IndexOutOfRangeException.
            SqlParameter[] dp = new SqlParameter[3];
            dp[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 6);
            dp[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang);
            dp[2] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID());    // ShopID
            Dt = dal.ExecSpDt("SP_TEventsPopup", dp);
            return Dt;
        }

        public DataTable GetNews_ByNewsID(int NewsID, int Lang)
        {
            DataTable Dt;
            SqlParameter[] dp = new SqlParameter[3];
            // Only the news id and language are sent here; unlike the other methods of this class,
            // no @ShopID goes with this request.
            dp[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 11);
            dp[1] = dal.MakeParam("@NewsID", SqlDbType.Int, NewsID);
            dp[2] = dal.MakeParam("@Lang", SqlDbType.Int, Lang);
            Dt = dal.ExecSpDt("SP_TEventsPopup", dp);
            return Dt;
        }

        public void DelByNewsId(int NewsID)
        {
            SqlParameter[] dp = new SqlParameter[3];
            // Runs through ExecSp, so nothing returned tells the caller whether a row matched
            // NewsID and the shop id.
            dp[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 2);
            dp[1] = dal.MakeParam("@NewsID", SqlDbType.Int, NewsID);
            dp[2] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID());    // ShopID
            dal.ExecSp("SP_TEventsPopup", dp);
        }

        public DataTable GetHomePopUp(int Lang)
        {
            DataTable Dt;
            SqlParameter[] dp = new SqlParameter[3];
            // Same parameter set as GetHomeNews; only the @OperationType number differs, so the
            // procedure alone decides which rows come back.
            dp[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 12);
            dp[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang);
            dp[2] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID());    // ShopID
            Dt = dal.ExecSpDt("SP_TEventsPopup", dp);
            return Dt;
        }

        public void Insert_NewsItems(int VisitCount, int ITemp, DateTime NewsDate, string SmallDesc, string AttachFile, int Status, string Category, int ShowPlace, int Lang, string Title, string PDate, string Source, string SmallPic, string Comment, string NTemp)
        {
            // Seventeen slots hold the operation number, the shop id and the fifteen method
            // arguments; they are set in an order that does not follow the argument list.
            SqlParameter[] dp = new SqlParameter[17];
            dp[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 1);
            dp[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang);
            dp[2] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID());    // ShopID
            dp[3] = dal.MakeParam("@VisitCount", SqlDbType.Int, VisitCount);
            dp[4] = dal.MakeParam("@ITemp", SqlDbType.Int, ITemp);
            // NewsDate goes as a DateTime, while PDate below is a separate text value passed as
            // NVarChar.
            dp[5] = dal.MakeParam("@NewsDate", SqlDbType.DateTime, NewsDate);
            dp[6] = dal.MakeParam("@SmallDesc", SqlDbType.NVarChar, SmallDesc);
            dp[7] = dal.MakeParam("@AttachFile", SqlDbType.NVarChar, AttachFile);
            dp[8] = dal.MakeParam("@Status", SqlDbType.Int, Status);
            dp[9] = dal.MakeParam("@Category", SqlDbType.NVarChar, Category);
            dp[10] = dal.MakeParam("@ShowPlace", SqlDbType.Int, ShowPlace);
            dp[11] = dal.MakeParam("@Title", SqlDbType.NVarChar, Title);
            dp[12] = dal.MakeParam("@PDate", SqlDbType.NVarChar, PDate);
            dp[13] = dal.MakeParam("@Source", SqlDbType.NVarChar, Source);
            dp[14] = dal.MakeParam("@SmallPic", SqlDbType.NVarChar, SmallPic);
            // Comment is the only NText parameter; every other text argument goes as NVarChar.
            dp[15] = dal.MakeParam("@Comment", SqlDbType.NText, Comment);
            dp[16] = dal.MakeParam("@NTemp", SqlDbType.NVarChar, NTemp);
            dal.ExecSp("SP_TEventsPopup", dp);
        }

        public void Update_NewsItems(string Title, string SmallDesc, string Category, string Comment, string SmallPic, int Status, int Lang, int NewsID)
        {
            // Ten slots hold the operation number, the shop id and the eight method arguments,
            // with NewsID last.
            SqlParameter[] dp = new SqlParameter[10];
            dp[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 7);
            dp[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang);
            dp[2] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID());    // ShopID
            dp[3] = dal.MakeParam("@Title", SqlDbType.NVarChar, Title);
            dp[4] = dal.MakeParam("@SmallDesc", SqlDbType.NVarChar, SmallDesc);
            dp[5] = dal.MakeParam("@Category", SqlDbType.NVarChar, Category);
            dp[6] = dal.MakeParam("@Comment", SqlDbType.NText, Comment);
            dp[7] = dal.MakeParam("@SmallPic", SqlDbType.NVarChar, SmallPic);
            dp[8] = dal.MakeParam("@Status", SqlDbType.Int, Status);
            dp[9] = dal.MakeParam("@NewsID", SqlDbType.Int, NewsID);
            dal.ExecSp("SP_TEventsPopup", dp);
        }
    }
}

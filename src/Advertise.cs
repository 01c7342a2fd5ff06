using System;
using System.Data;
using System.Data.SqlClient;

namespace RAD
{
    public class Advertise
    {
        #region Enitity Items
        private BaseDAL dal = new BaseDAL();
        private DataTable dt = new DataTable();
        private Generals GeneralFunc = new Generals();
        #endregion Enitity Items

        /// <summary>
        /// حذف تبلیغ
        /// OperationType=2
        /// </summary>
        public void DelById(int Id)
        {
            // The array length must equal the number of slots filled. An unfilled slot would be a
            // null entry handed to ExecSp.
            SqlParameter[] sqlParame = new SqlParameter[3];
            sqlParame[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 2, null);
            sqlParame[1] = dal.MakeParam("@Id", SqlDbType.Int, Id, null);
            // The shop always comes from GetShopID() and is never a method argument, so callers of
            // this class cannot pass another shop's id.
            sqlParame[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            dal.ExecSp("SP_TAdvertise", sqlParame);
        }

        /// <summary>
        /// تغییر اهمیت بیلبوردها
        /// OperationType=7
        /// </summary>
        public void UpdatePriority(int Id,int Priority)
        {
            SqlParameter[] sqlParame = new SqlParameter[4];
            // The same Id is first sent with OperationType 7 here; the priority change is a
            // separate call from Insert_Update, which also carries @Priority.
            sqlParame[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 7, null);
            sqlParame[1] = dal.MakeParam("@Id", SqlDbType.Int, Id, null);
            sqlParame[2] = dal.MakeParam("@Priority", SqlDbType.Int, Priority, null);
            sqlParame[3] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            dal.ExecSp("SP_TAdvertise", sqlParame);
        }


        /// <summary>
        /// گرفتن اطلاعات یک تبلیغ
        /// OperationType=3
        /// </summary>
        public DataTable SelById(int Id,int Lang)
        {
            SqlParameter[] sqlParame = new SqlParameter[4];
            // @Lang is sent alongside @Id, so the same Id can return different rows per language.
            sqlParame[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 3, null);
            sqlParame[1] = dal.MakeParam("@Id", SqlDbType.Int, Id, null);
            sqlParame[2] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            sqlParame[3] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            return dal.ExecSpDt("SP_TAdvertise", sqlParame);
        }


        /// <summary>
        /// گرفتن همه تبلیغات
        /// OperationType=6
        /// </summary>
        public DataTable Get_AllAds(int Lang)
        {
            SqlParameter[] sqlParame = new SqlParameter[3];
            sqlParame[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 6, null);
            sqlParame[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            sqlParame[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            return dal.ExecSpDt("SP_TAdvertise", sqlParame);
        }

        /// <summary>
        /// گرفتن همه تبلیغات برای بخش کاربر
        /// OperationType=8
        /// </summary>
        public DataTable Get_AllAdsForUser(int Lang)
        {
            SqlParameter[] sqlParame = new SqlParameter[3];
            // OperationType 8 is the user-side listing, and 6 is the full listing; both take only
            // language and shop.
            sqlParame[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 8, null);
            sqlParame[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            sqlParame[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            return dal.ExecSpDt("SP_TAdvertise", sqlParame);
        }
        /// <summary>
        /// ثبت و ویرایش تبلیغات
        /// OperationType=1
        /// </summary>
        public void Insert_Update(string SmallPic, string CoName, string ToolTip, string URL,
            int VisitCount, DateTime AdDate, string PDate,
            DateTime ExpDate,int ShowPlace,int Lang, int Status,string Target,int Priority,int Id    )
        {
            // Sixteen slots for sixteen parameters. Adding one means raising this size and the
            // indices together.
            SqlParameter[] sqlParame = new SqlParameter[16];
            // OperationType 1 serves both insert and update. The parameters sent are the same
            // either way, and only the value of @Id differs.
            sqlParame[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 1, null);
            sqlParame[1] = dal.MakeParam("@SmallPic", SqlDbType.NVarChar, SmallPic, null);
            sqlParame[2] = dal.MakeParam("@CoName", SqlDbType.NVarChar, CoName, null);
            sqlParame[3] = dal.MakeParam("@ToolTip", SqlDbType.NVarChar, ToolTip, null);
            sqlParame[4] = dal.MakeParam("@URL", SqlDbType.NVarChar, URL, null);
            sqlParame[5] = dal.MakeParam("@VisitCount", SqlDbType.Int, VisitCount, null);
            sqlParame[6] = dal.MakeParam("@AdDate", SqlDbType.DateTime, AdDate, null);
            // PDate is sent as text next to the DateTime AdDate. It is passed as given and not
            // derived from AdDate here.
            sqlParame[7] = dal.MakeParam("@PDate", SqlDbType.NVarChar, PDate, null);
            sqlParame[8] = dal.MakeParam("@ExpDate", SqlDbType.DateTime,ExpDate, null);
            sqlParame[9] = dal.MakeParam("@ShowPlace", SqlDbType.Int, ShowPlace, null);
            sqlParame[10] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            sqlParame[11] = dal.MakeParam("@Status", SqlDbType.Int, Status, null);
            sqlParame[12] = dal.MakeParam("@Target", SqlDbType.NVarChar, Target, null);
            sqlParame[13] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            sqlParame[14] = dal.MakeParam("@Priority", SqlDbType.Int, Priority, null);
            sqlParame[15] = dal.MakeParam("@Id", SqlDbType.Int, Id, null);
            dal.ExecSp("SP_TAdvertise", sqlParame);
        }

    }
}

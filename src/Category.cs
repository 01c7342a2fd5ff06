using System;
using System.Data;
using System.Web.Configuration;
using System.Data.SqlClient;
namespace RAD
{

    public class Category
    {
        BaseDAL dal = new BaseDAL();
        DataTable dt = new DataTable();
       Generals GeneralFunc = new Generals();
       #region Insert

       public void InsertNewCategory(string CatgPic, string CatgUrl, string CatgFile, string CatgName, string CatgDesc, int Lang, long CatgId)
       {
           // The array length must equal the number of slots filled, since the whole array is
           // passed to the procedure.
           SqlParameter[] paramArray = new SqlParameter[9]; 
           // Operation code 1 of SP_TCategory; UpdateCategory sends the same code.
           paramArray[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 1, null);
           paramArray[1] = dal.MakeParam("@CatgPic", SqlDbType.NVarChar, CatgPic, null);
           paramArray[2] = dal.MakeParam("@CatgUrl", SqlDbType.NVarChar, CatgUrl, null);
           paramArray[3] = dal.MakeParam("@CatgFile", SqlDbType.NVarChar, CatgFile, null);
           paramArray[4] = dal.MakeParam("@CatgName", SqlDbType.NVarChar, CatgName, null);
           paramArray[5] = dal.MakeParam("@CatgDesc", SqlDbType.NVarChar, CatgDesc, null);
           paramArray[6] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
           paramArray[7] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID(), null);
           paramArray[8] = dal.MakeParam("@CatgId", SqlDbType.BigInt, CatgId, null);
           dal.ExecSp("SP_TCategory", paramArray);

       }
       #endregion

       #region Select and Update Category
       /// <summary>
       /// این متد یک دسته بندی مورد نظر را می دهیم
       /// </summary>
       /// <param name="Id"></param>
       /// <returns></returns>
       public DataTable GetCatgById(int Id)
       {
           DataTable _dt;
           SqlParameter[] paramArray = new SqlParameter[3];
           paramArray[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 6, null);
           paramArray[1] = dal.MakeParam("@Id", SqlDbType.Int, Id, null);
           paramArray[2] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID(), null);
           _dt = dal.ExecSpDt("SP_TCategory2", paramArray);
           return _dt;
       }
        /// <summary>
       /// این متد یک دسته بندی مورد نظر را بروزرسانی می کنیم
       /// </summary>
       /// <param name="CatgPic"></param>
       /// <param name="CatgUrl"></param>
       /// <param name="CatgFile"></param>
       /// <param name="CatgName"></param>
       /// <param name="CatgDesc"></param>
       /// <param name="Lang"></param>
       /// <param name="CatgId"></param>
       /// <param name="Id"></param>
        public void UpdateCategory(string CatgPic, string CatgUrl, string CatgFile, string CatgName, string CatgDesc, int Lang, long CatgId, int Id)
        {
            // Ten slots, one more than the insert, for the trailing @Id.
            SqlParameter[] paramArray = new SqlParameter[10];
            paramArray[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 1, null);
            paramArray[1] = dal.MakeParam("@CatgPic", SqlDbType.NVarChar, CatgPic, null);
            paramArray[2] = dal.MakeParam("@CatgUrl", SqlDbType.NVarChar, CatgUrl, null);
            paramArray[3] = dal.MakeParam("@CatgFile", SqlDbType.NVarChar, CatgFile, null);
            paramArray[4] = dal.MakeParam("@CatgName", SqlDbType.NVarChar, CatgName, null);
            paramArray[5] = dal.MakeParam("@CatgDesc", SqlDbType.NVarChar, CatgDesc, null);
            paramArray[6] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            paramArray[7] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID(), null);
            paramArray[8] = dal.MakeParam("@CatgId", SqlDbType.BigInt, CatgId, null);
            paramArray[9] = dal.MakeParam("@Id", SqlDbType.Int, Id, null);
            dal.ExecSp("SP_TCategory", paramArray);
        }
        /// <summary>
        /// این متد برای بالاترین گروه های فرعی آیتم ها استفاده می . ارزش هر دسته بندی برابر صفر می باشد
        /// </summary>
        /// <returns></returns>
        public DataTable GetHomeCategories()
        {
            DataTable _dt;
            SqlParameter[] paramArray = new SqlParameter[2];
            paramArray[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 8, null);
            paramArray[1] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID(), null);
            _dt = dal.ExecSpDt("SP_TCategory2", paramArray);
            return _dt;
       }
        /// <summary>
        /// این متد برای بالاترین گروه های فرعی آیتم ها استفاده می . ارزش هر دسته بندی برابر صفر می باشد
        /// بر اساس زبان
        /// </summary>
        /// <returns></returns>
        public DataTable GetHomeCategories(int Lang)
        {
            DataTable _dt;
            SqlParameter[] paramArray = new SqlParameter[3];
            paramArray[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 9, null);
            paramArray[1] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID(), null);
            paramArray[2] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);

            _dt = dal.ExecSpDt("SP_TCategory", paramArray);
            return _dt;
        }
        /// <summary>
        /// این متد آرایه از فرزندان یک دسته بندی را می دهیم
        /// </summary>
        /// <param name="PId"></param>
        /// <returns></returns>
        public DataSet GetindexCategories(int PId)
        {
            SqlParameter[] paramArray = new SqlParameter[2];
            paramArray[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 10, null);
            paramArray[1] = dal.MakeParam("@PId", SqlDbType.Int, PId, null);
         return  dal.ExecSpDs("SP_TCategory2", paramArray);
        }

        /// <summary>
        /// Looks the category up by the long CatgId code, sent as BigInt, not by the int Id used in
        /// GetCatgById.
        /// </summary>
        public DataTable GetCatgByCatgId(Int64 IdCode)
        {
            DataTable _dt;
            SqlParameter[] paramArray = new SqlParameter[3];
            paramArray[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 7, null);
            paramArray[1] = dal.MakeParam("@CatgId", SqlDbType.BigInt, IdCode, null);
            paramArray[2] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID(), null);
            _dt = dal.ExecSpDt("SP_TCategory2", paramArray);
            return _dt;
        }
        /// <summary>
        /// این متد گروه های هوم را می دهیم
        /// </summary>
        /// <returns></returns>
        public DataTable GetCatg_Home()
        {
            DataTable _dt;
            SqlParameter[] paramArray = new SqlParameter[1];
            paramArray[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 11, null);
            _dt = dal.ExecSpDt("SP_TCategory2", paramArray);
            return _dt;
        }
        #endregion

    }
}

using System.Data;
using System.Data.SqlClient;

namespace RAD
{
    /// <summary>
    /// Product search over SP_Finder_Product. It returns a DataSet rather than a DataTable, so
    /// callers read results through its Tables collection.
    /// </summary>
    public class Finder
    {


        /// <summary>
        /// جستجو بین همه محصولات
        /// OperationType=1 
        /// </summary>
        public DataSet SearchAll(int Lang, string Value)
        {
            SqlParameter[] sqlParam = new SqlParameter[4];
            sqlParam[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 1, null);
            sqlParam[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            sqlParam[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            sqlParam[3] = dal.MakeParam("@Value", SqlDbType.NVarChar, Value, null);
            return dal.ExecSpDs("SP_Finder_Product", sqlParam);
        }



        #region Enitity Items
        /// <summary>
        /// Although these are declared after the method, field initializers run before any
        /// constructor body, so dal and GeneralFunc are set before SearchAll runs.
        /// </summary>
        private BaseDAL dal = new BaseDAL();
        private DataTable dt = new DataTable();
        private Generals GeneralFunc = new Generals();
        #endregion Enitity Items
    }
}

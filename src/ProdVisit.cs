using System.Data;
using System.Data.SqlClient;

namespace RAD
{
    /// <summary>visit count of a product</summary>
    public class ProdVisit
    {
        private BaseDAL dal = new BaseDAL();

        /// <summary>counts this visit and returns the product's row with VisitCount</summary>
        public DataTable Get_VisitByProdID(long ProductID)
        {
            // Only @ProductID is sent, with no shop or language scope, unlike the other data
            // classes here.
            SqlParameter[] Params = new SqlParameter[2];
            Params[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 1, null);
            Params[1] = dal.MakeParam("@ProductID", SqlDbType.BigInt, ProductID, null);
            return dal.ExecSpDt("SP_TProdVisit", Params);
        }
    }
}

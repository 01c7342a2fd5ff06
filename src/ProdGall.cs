using RAD.BaseClass;
using System.Data;
using System.Data.SqlClient;

namespace RAD 
{
    public class ProdGall
    {
        BaseDAL dal = new BaseDAL();
        DataTable dt = new DataTable();
        Generals GeneralFunc = new Generals();

        public void Delete_PiscByID(int Id)
        {
            SqlParameter[] param = new SqlParameter[3];
            param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 2, null);
            param[1] = dal.MakeParam("@id", SqlDbType.Int, Id, null);
            // Every call also sends @ShopID, read from GeneralFunc.GetShopID() each time the
            // method runs.
            param[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            dal.ExecSp("SP_TProdGall", param);
        }

        public void Delete_PiscByProdID(long ProductID)
        {
            SqlParameter[] param = new SqlParameter[3];
            param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 6, null);
            // Product IDs are sent as BigInt (long), while gallery row ids are Int.
            param[1] = dal.MakeParam("@ProductID", SqlDbType.BigInt, ProductID, null);
            param[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            dal.ExecSp("SP_TProdGall", param);
        }

        public DataTable Get_GallByProdID(long ProductID)
        {
            SqlParameter[] param = new SqlParameter[3];
            param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 7, null);
            param[1] = dal.MakeParam("@ProductID", SqlDbType.BigInt, ProductID, null);
            param[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            return dal.ExecSpDt("SP_TProdGall", param);
        }

        public DataTable Get_PiscByID(int Id)
        {
            SqlParameter[] param = new SqlParameter[3];
            param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 3, null);
            param[1] = dal.MakeParam("@id", SqlDbType.Int, Id, null);
            param[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            return dal.ExecSpDt("SP_TProdGall", param);
        }

        public void Insert_NewProdGallery(string SmallPic, string PicDesc, string LargePic, long ProductID, int VisitCount)
        {
            // The array length must equal the number of parameters filled in; a slot left unfilled
            // stays null.
            SqlParameter[] param = new SqlParameter[7];
            param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 1, null);
            param[1] = dal.MakeParam("@SmallPic", SqlDbType.NVarChar, SmallPic, null);
            param[2] = dal.MakeParam("@PicDesc", SqlDbType.NVarChar, PicDesc, null);
            param[3] = dal.MakeParam("@LargePic", SqlDbType.NVarChar, LargePic, null);
            param[4] = dal.MakeParam("@ProductID", SqlDbType.BigInt, ProductID, null);
            param[5] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            param[6] = dal.MakeParam("@VisitCount", SqlDbType.Int, VisitCount, null);
            dal.ExecSp("SP_TProdGall", param);
        }
    }
}

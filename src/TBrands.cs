using System.Data;
using System.Data.SqlClient;

namespace RAD
{
    /// <summary>product brands</summary>
    public class TBrands
    {
        private BaseDAL dal = new BaseDAL();
        private Generals GeneralFunc = new Generals();

        private DataTable Exec(int OperationType, int Id, int Lang, string Name, string SmallPic, int Status)
        {
            SqlParameter[] Params = new SqlParameter[7];
            Params[0] = dal.MakeParam("@OperationType", SqlDbType.Int, OperationType, null);
            Params[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            Params[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            Params[3] = dal.MakeParam("@Id", SqlDbType.Int, Id, null);
            Params[4] = dal.MakeParam("@Name", SqlDbType.NVarChar, Name, null);
            Params[5] = dal.MakeParam("@SmallPic", SqlDbType.NVarChar, SmallPic, null);
            Params[6] = dal.MakeParam("@Status", SqlDbType.Int, Status, null);
            return dal.ExecSpDt("SP_TBrands", Params);
        }

        /// <summary>
        /// Operation codes here: 1 insert, 2 delete, 3 by ID, 6 all in one language, 7 update, 10
        /// status only. The by-ID, status and delete calls send Lang as 0.
        /// </summary>
        public DataTable SelectAll(int Lang) { return Exec(6, 0, Lang, null, null, 0); }
        public DataTable Get_Brands_ByID(int Id) { return Exec(3, Id, 0, null, null, 0); }
        public void Insert_NewBrands(string SmallPic, string Name, int Lang, int Status) { Exec(1, 0, Lang, Name, SmallPic, Status); }
        public void Update_Brand_Items(string SmallPic, string Name, int Id, int Lang, int Status) { Exec(7, Id, Lang, Name, SmallPic, Status); }
        public void Update_Status(int Status, int Id) { Exec(10, Id, 0, null, null, Status); }
        public void Delete_ByID(int Id) { Exec(2, Id, 0, null, null, 0); }
    }
}

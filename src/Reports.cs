/*
 * Fetches the home report as a DataSet by running SP_Reports with operation code 1, the requested
 * language and the shop id that Generals.GetShopID returns at call time.
 */
using System;
using System.Data;

namespace RAD
{
    public class Reports
    {

        BaseDAL dal = new BaseDAL();
        DataTable dt = new DataTable();

        Generals GeneralFunc = new Generals();


        public DataSet GetHomeReportCms(Int32 Lang)
        {
            System.Data.SqlClient.SqlParameter[] SP = new System.Data.SqlClient.SqlParameter[3];
            SP[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 1, null);
            SP[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            SP[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            return dal.ExecSpDs("SP_Reports", SP);
        }


    }
}

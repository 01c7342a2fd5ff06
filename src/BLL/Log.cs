using System;
using System.Data;
using System.Data.SqlClient;

namespace RAD.BLL
{
    /// <summary>site visit statistics (SP_TLog over the visits table)</summary>
    public static class Log
    {
        /// <summary>Tables: today {mVisitedUser, gVisitedUser}; yesterday, 2 days ago, all time {SmVisitedUser, SgVisitedUser}</summary>
        public static DataSet GetHomeStatistics()
        {
            BaseDAL dal = new BaseDAL();
            SqlParameter[] Params = new SqlParameter[1];
            // SP_TLog picks its query by OperationType: 1 here, 2 in SelectChart. MakeParam
            // ignores the fourth argument.
            Params[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 1, null);
            return dal.ExecSpDs("SP_TLog", Params);
        }

        /// <summary>Tables[0]: one row a day {date, g visits, m visits}</summary>
        public static DataSet SelectChart(DateTime FromDate, DateTime ToDate)
        {
            BaseDAL dal = new BaseDAL();
            SqlParameter[] Params = new SqlParameter[3];
            // BaseDAL matches parameters by name, so their order in the array does not matter.
            Params[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 2, null);
            Params[1] = dal.MakeParam("@FromDate", SqlDbType.DateTime, FromDate, null);
            Params[2] = dal.MakeParam("@ToDate", SqlDbType.DateTime, ToDate, null);
            return dal.ExecSpDs("SP_TLog", Params);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using MySqlConnector;

namespace RAD
{
    /// <summary>
    /// data access: runs the stored procedures SP_* on MariaDB.
    /// The callers build SqlParameter[]; they are matched by name (without @) to the procedure's
    /// declared parameters, and a parameter the caller leaves out is passed as NULL.
    /// </summary>
    public class BaseDAL
    {
        /// <summary>
        /// Maps a procedure name to its declared parameter names. It is shared by all instances,
        /// with names matched ignoring case.
        /// </summary>
        private static readonly Dictionary<string, string[]> ProcParams = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);

        private string ConnString
        {
            // Read from configuration on each connection.
            get { return ConfigurationManager.ConnectionStrings["RadeShopConnectionString"].ConnectionString; }
        }

        public SqlParameter MakeParam(string ParamName, SqlDbType DbType, object Value, object Size = null)
        {
            // The SqlParameter only carries a name and a value; DbType and Size never reach
            // MariaDB.
            SqlParameter param = new SqlParameter(ParamName, DbType);
            param.Value = Value ?? DBNull.Value;
            return param;
        }

        public void ExecSp(string SpName, SqlParameter[] Params)
        {
            using (MySqlConnection conn = new MySqlConnection(ConnString))
            {
                conn.Open();
                MakeCommand(conn, SpName, Params).ExecuteNonQuery();
            }
        }

        public DataTable ExecSpDt(string SpName, SqlParameter[] Params)
        {
            DataSet ds = ExecSpDs(SpName, Params);
            // A procedure with no result set yields an empty table, not null.
            return ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
        }

        public DataSet ExecSpDs(string SpName, SqlParameter[] Params)
        {
            DataSet ds = new DataSet();
            using (MySqlConnection conn = new MySqlConnection(ConnString))
            {
                conn.Open();
                // Every result set the procedure returns becomes a table, in order.
                new MySqlDataAdapter(MakeCommand(conn, SpName, Params)).Fill(ds);
            }
            return ds;
        }

        private MySqlCommand MakeCommand(MySqlConnection conn, string SpName, SqlParameter[] Params)
        {
            MySqlCommand cmd = new MySqlCommand("", conn);
            StringBuilder call = new StringBuilder("CALL " + SpName + "(");
            string[] declared = Declared(conn, SpName);
            // Arguments go in declared order as @p0, @p1, and so on. A caller parameter whose name
            // is not declared is ignored, and for a name given twice the last one wins.
            for (int i = 0; i < declared.Length; i++)
            {
                object value = DBNull.Value;
                foreach (SqlParameter p in Params)
                    if (p != null && string.Equals(p.ParameterName.TrimStart('@'), declared[i], StringComparison.OrdinalIgnoreCase))
                        value = p.Value is char ? p.Value.ToString() : p.Value;
                call.Append(i == 0 ? "@p0" : ",@p" + i);
                cmd.Parameters.AddWithValue("@p" + i, value);
            }
            cmd.CommandText = call.Append(")").ToString();
            return cmd;
        }

        private static string[] Declared(MySqlConnection conn, string SpName)
        {
            // Dictionary is not safe for concurrent writes, so the lookup and the fill happen
            // under one lock.
            lock (ProcParams)
            {
                string[] names;
                if (ProcParams.TryGetValue(SpName, out names))
                    return names;
                List<string> list = new List<string>();
                MySqlCommand cmd = new MySqlCommand("SELECT PARAMETER_NAME FROM information_schema.PARAMETERS WHERE SPECIFIC_SCHEMA = DATABASE() AND SPECIFIC_NAME = @name AND ROUTINE_TYPE = 'PROCEDURE' ORDER BY ORDINAL_POSITION", conn);
                cmd.Parameters.AddWithValue("@name", SpName);
                using (MySqlDataReader reader = cmd.ExecuteReader())
                    while (reader.Read())
                        list.Add(reader.GetString(0));
                names = list.ToArray();
                // An empty list is not cached, so a procedure without parameters, or one not
                // found, is queried again on every call.
                if (names.Length > 0)
                    ProcParams[SpName] = names;
                return names;
            }
        }
    }
}

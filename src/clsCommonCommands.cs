using System.Data;
using System.Data.SqlClient;

namespace JALVONOR
{
    public static class clsCommonCommands
    {
        /// <summary>
        /// Runs one statement on a new connection. Values, if any, are its parameters @p0, @p1, ...
        /// </summary>
        public static void sendSQLCommand(string strSQL, params string[] values)
        {
            using (SqlConnection SQLConn = new SqlConnection(frmSplash.ConnectString()))
            using (SqlCommand SQLComm = newCommand(strSQL, SQLConn, values))
            {
                SQLConn.Open();
                SQLComm.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns a new DataSet filled by the query. Values, if any, are its parameters @p0, @p1, ...
        /// </summary>
        public static DataSet getDataSet(string strSQL, params string[] values)
        {
            DataSet ds = new DataSet();
            using (SqlConnection SQLConn = new SqlConnection(frmSplash.ConnectString()))
            using (SqlDataAdapter da = new SqlDataAdapter(newCommand(strSQL, SQLConn, values)))
            {
                da.Fill(ds);
            }
            return ds;
        }

        private static SqlCommand newCommand(string strSQL, SqlConnection SQLConn, string[] values)
        {
            SqlCommand SQLComm = new SqlCommand(strSQL, SQLConn);
            for (int i = 0; i < values.Length; i++)
            {
                SQLComm.Parameters.AddWithValue("@p" + i, values[i] ?? string.Empty);
            }
            return SQLComm;
        }
    }
}

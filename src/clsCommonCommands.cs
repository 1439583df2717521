using System;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;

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

        /// <summary>
        /// A password as the Users table keeps it: a random salt and the password's PBKDF2
        /// (SHA-256) hash with that salt, both in Base64, joined by ':'.
        /// </summary>
        public static string hashPassword(string password)
        {
            byte[] salt = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(salt);
            }
            return Convert.ToBase64String(salt) + ":" + Convert.ToBase64String(derive(password, salt));
        }

        /// <summary>
        /// True when the stored value is hashPassword's for this password.
        /// </summary>
        public static bool checkPassword(string password, string stored)
        {
            string[] parts = stored.Split(':');
            return parts.Length == 2 && Convert.ToBase64String(derive(password, Convert.FromBase64String(parts[0]))) == parts[1];
        }

        private static byte[] derive(string password, byte[] salt)
        {
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(password, salt, 100000, HashAlgorithmName.SHA256))
            {
                return kdf.GetBytes(32);
            }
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

using System.Configuration;

namespace JALVONOR
{
    public static class frmSplash
    {
        /// <summary>
        /// The connection string named "JALVONOR" in App.config.
        /// </summary>
        public static string ConnectString()
        {
            return ConfigurationManager.ConnectionStrings["JALVONOR"].ConnectionString;
        }
    }
}

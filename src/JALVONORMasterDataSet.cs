/*
 * Gives the railroad lists a one-column Railroads table and fills it from the master database's
 * Railroads table through the adapter below.
 */
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

namespace JALVONOR
{
    /// <summary>
    /// The master database's Railroads table, for binding the railroad lists.
    /// </summary>
    public class JALVONORMasterDataSet : DataSet
    {
        public JALVONORMasterDataSet()
        {
            Railroads = new DataTable("Railroads");
            Railroads.Columns.Add("Railroad", typeof(string));
            Tables.Add(Railroads);
        }

        public DataTable Railroads { get; private set; }
    }
}

namespace JALVONOR.JALVONORMasterDataSetTableAdapters
{
    public class RailroadsTableAdapter : Component
    {
        public bool ClearBeforeFill { get; set; }

        public int Fill(DataTable dataTable)
        {
            // Without ClearBeforeFill, rows are added to what the table already holds. The table
            // has no primary key, so a second Fill lists each railroad twice. Returns the number
            // of rows added.
            if (ClearBeforeFill)
            {
                dataTable.Clear();
            }
            using (SqlDataAdapter da = new SqlDataAdapter("SELECT [Railroad] FROM [JALVONORMaster].[dbo].[Railroads]", frmSplash.ConnectString()))
            {
                return da.Fill(dataTable);
            }
        }
    }
}

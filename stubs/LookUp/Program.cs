// Stand-in for LookUp.exe, the separate Type-Search program that Auto-Inbound starts: it is not
// part of this project. It reads the railroad's database name from lu.txt in its own folder and
// prints that railroad's LookType rows (CarID, Type).
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;

static class Program
{
    static void Main()
    {
        string folder = AppDomain.CurrentDomain.BaseDirectory;
        string rail = File.ReadAllLines(Path.Combine(folder, "lu.txt"))[0].Trim();
        using (SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["JALVONOR"].ConnectionString))
        using (SqlCommand comm = new SqlCommand("SELECT [CarID], [Type] FROM [" + rail.Replace("]", "]]") + "].[dbo].[LookType]", conn))
        {
            conn.Open();
            Console.WriteLine("Type-Search: " + rail);
            using (SqlDataReader reader = comm.ExecuteReader())
            {
                while (reader.Read())
                {
                    Console.WriteLine(reader["CarID"] + "\t" + reader["Type"]);
                }
            }
        }
    }
}

// Stand-in for the report service, which can't be had on these machines. It serves ICDBPReport
// over WCF BasicHttpBinding on port 8002 (/JALVONORReport). CreateReport writes a plain PDF that
// lists the transfer's number and the master's ToSpot, InbCarCom and OtbCars rows into the FTP
// server's folder, and returns the file's name.
// Usage: mono ReportServer.exe <FTP folder>
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.ServiceModel;
using System.Text;
using JALVONOR;

class ReportService : ICDBPReport
{
    public static string Folder;

    public string CreateReport(string report, int id)
    {
        List<string> lines = new List<string> { report + " report: transfer " + id };
        using (SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["JALVONOR"].ConnectionString))
        {
            conn.Open();
            foreach (string table in new[] { "ToSpot", "InbCarCom", "OtbCars" })
            {
                lines.Add("");
                lines.Add(table);
                using (SqlCommand comm = new SqlCommand("SELECT * FROM [JALVONORMaster].[dbo].[" + table + "]", conn))
                using (SqlDataReader reader = comm.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        object[] values = new object[reader.FieldCount];
                        reader.GetValues(values);
                        lines.Add(string.Join("  ", values));
                    }
                }
            }
        }
        string name = report + id + "-" + DateTime.Now.Ticks + ".pdf";
        File.WriteAllBytes(Path.Combine(Folder, name), Pdf(lines));
        return name;
    }

    /// <summary>A one-page PDF of the lines in Helvetica.</summary>
    static byte[] Pdf(List<string> lines)
    {
        StringBuilder text = new StringBuilder("BT /F1 11 Tf 50 800 Td 14 TL\n");
        foreach (string line in lines)
        {
            text.Append("(" + line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj T*\n");
        }
        text.Append("ET");
        string[] objects =
        {
            "<< /Type /Catalog /Pages 2 0 R >>",
            "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
            "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
            "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
            "<< /Length " + Encoding.ASCII.GetByteCount(text.ToString()) + " >>\nstream\n" + text + "\nendstream"
        };
        StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
        List<int> offsets = new List<int>();
        for (int i = 0; i < objects.Length; i++)
        {
            offsets.Add(pdf.Length);
            pdf.Append((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
        }
        int xref = pdf.Length;
        pdf.Append("xref\n0 " + (objects.Length + 1) + "\n0000000000 65535 f \n");
        foreach (int offset in offsets) pdf.Append(offset.ToString("D10") + " 00000 n \n");
        pdf.Append("trailer\n<< /Size " + (objects.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
        return Encoding.ASCII.GetBytes(pdf.ToString());
    }
}

static class Program
{
    static void Main(string[] args)
    {
        ReportService.Folder = args[0];
        ServiceHost host = new ServiceHost(typeof(ReportService), new Uri("http://localhost:8002/JALVONORReport"));
        host.AddServiceEndpoint(typeof(ICDBPReport), new BasicHttpBinding(), "");
        host.Open();
        Console.WriteLine("ReportServer stand-in listening on port 8002");
        System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
    }
}

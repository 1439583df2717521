using System.ServiceModel;

namespace JALVONOR
{
    /// <summary>
    /// The report service: makes a report as a PDF on its FTP server and returns the file's name.
    /// </summary>
    [ServiceContract]
    public interface ICDBPReport
    {
        [OperationContract]
        string CreateReport(string report, int id);
    }
}

/*
 * Produces a one-shot transfer report. The designer timer fires about a second after the form
 * opens, and tmrStart_Tick asks a report web service to build a PDF for ID. It then downloads the
 * file over FTP, optionally saves and opens it, and deletes it from the server. The service call
 * runs on a background task while the UI thread pumps messages with Application.DoEvents, so
 * lblStat keeps updating. Success and failure both clear the ToSpot, InbCarCom and OtbCars tables
 * in the master database.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Net;
using System.Threading.Tasks;
using System.ServiceModel;

namespace JALVONOR
{
    public partial class frmTransView : Form
    {
        public frmBuild parentBuild;
        /// <summary>
        /// The report service receives this key, so it must be set before the timer's first tick.
        /// </summary>
        public int ID;

        public frmTransView()
        {
            InitializeComponent();
        }

        private void frmTransView_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Clears the same three master tables as the tick handler, then returns to parentBuild.
        /// </summary>
        private void cmdClose_Click(System.Object sender, EventArgs e)
        {
            clsCommonCommands.sendSQLCommand("DELETE FROM [JALVONORMaster].[dbo].[ToSpot]");
            clsCommonCommands.sendSQLCommand("DELETE FROM [JALVONORMaster].[dbo].[InbCarCom]");
            clsCommonCommands.sendSQLCommand("DELETE FROM [JALVONORMaster].[dbo].[OtbCars]");

            parentBuild.Show();
            Close();
        }

        private void tmrStart_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first stops it from firing again while this handler blocks in
            // dialogs and DoEvents loops.
            tmrStart.Enabled = false;

            Application.DoEvents();
            // The background task fills this with the server's file name, which forms the FTP path
            // below.
            string PdfName = "";

            lblStat.Text = "Requesting Report Generation...";
            Application.DoEvents();

            try
            {
                ChannelFactory<ICDBPReport> proxy = new ChannelFactory<ICDBPReport>(new BasicHttpBinding(), "http://reports.example:8002/JALVONORReport");
                ICDBPReport httpProxy =  proxy.CreateChannel();

                // The lambda assigns PdfName on a worker thread; the value is only read after the
                // task completes.
                var task = Task.Factory.StartNew(() => PdfName = httpProxy.CreateReport("Trans", ID));

                // The busy loop keeps the form responsive. task.Wait then rethrows any service
                // error as an AggregateException, which the catch handles.
                while(!task.IsCompleted)
                    Application.DoEvents();
                task.Wait();
                proxy.Close();
            }
            catch (Exception ex)
            {
                // On a failed request the tables are cleared and frmEx is shown modally. Returning
                // here skips the download and any new frmBuild.
                lblStat.Text = "Error Occurred...Deleting Server Data...";
                clsCommonCommands.sendSQLCommand("DELETE FROM [JALVONORMaster].[dbo].[ToSpot]");
                clsCommonCommands.sendSQLCommand("DELETE FROM [JALVONORMaster].[dbo].[InbCarCom]");
                clsCommonCommands.sendSQLCommand("DELETE FROM [JALVONORMaster].[dbo].[OtbCars]");

                frmEx frmEX = new frmEx();
                frmEX.setException(ex.ToString());
                frmEX.Response = frmEx.ContinueType.ShowBuildTrain;
                frmEX.Parent = this;
                frmEX.ShowDialog();
                return;
            }

            lblStat.Text = "Waiting on user...";
            Application.DoEvents();

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.DefaultExt = ".pdf";
            sfd.Title = "Save PDF As...";
            sfd.Filter = "PDF Files|*.pdf";
            // Cancelling this dialog still downloads and deletes the server file; only the write
            // to disk is skipped.
            bool saved = sfd.ShowDialog() == DialogResult.OK;

            lblStat.Text = "Downloading PDF...";
            Application.DoEvents();

            using (WebClient request = new WebClient())
            {
                request.Credentials = new NetworkCredential("reporting", "<ftp-password>");
                byte[] fileData = request.DownloadData("ftp://reports.example/" + PdfName);

                if (saved) File.WriteAllBytes(sfd.FileName, fileData);
            }

            lblStat.Text = "Deleting data on server...";
            Application.DoEvents();

            // The delete starts on a task that is never awaited, so it runs while the tables below
            // are cleared.
            FtpWebRequest req = (FtpWebRequest)WebRequest.Create("ftp://reports.example/" + PdfName);
            req.Method = WebRequestMethods.Ftp.DeleteFile;
            req.Credentials = new NetworkCredential("reporting", "<ftp-password>");
            FtpWebResponse res = null;

            var task2 = Task.Factory.StartNew(() => (res = (FtpWebResponse)req.GetResponse()).Close());
            
            clsCommonCommands.sendSQLCommand("DELETE FROM [JALVONORMaster].[dbo].[ToSpot]");
            clsCommonCommands.sendSQLCommand("DELETE FROM [JALVONORMaster].[dbo].[InbCarCom]");
            clsCommonCommands.sendSQLCommand("DELETE FROM [JALVONORMaster].[dbo].[OtbCars]");

            lblStat.Text = "Waiting on user...";

            // The viewer prompt appears only when a file was saved. Process.Start opens the file
            // with the program associated with PDF files.
            if(saved && MessageBox.Show("Would you like to view the file now?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                lblStat.Text = "Opening PDF...";
                System.Diagnostics.Process.Start(sfd.FileName);
            }

            lblStat.Text = "Closing...";
            // A new frmBuild instance is shown, not parentBuild.
            frmBuild frm = new frmBuild();
            frm.Show();
            Close();
        }

        
    }
}

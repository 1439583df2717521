/*
 * One test drives the Build window's transfer command three times, seeding the staging tables
 * ToSpot, InbCarCom and OtbCars in the master database before each round. The first round saves
 * the report as a PDF and checks its text. The second cancels the save dialog. The third moves the
 * FTP_DIR folder away so the report step fails. After every round it checks that all three staging
 * tables are empty. Each dialog's answer is queued with Ui.Answer before the click that opens it,
 * and answers are matched to modal dialogs in queue order.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace JALVONOR.Tests
{
    public class ReportTests
    {
        [Fact]
        public void TransferReport_SavesThePdfOfTheStagedRows_AndClearsTheServer()
        {
            Ui.Run(() =>
            {
                string rail = Yard.NewName("Rail");
                frmBuild build = Yard.Build(rail);
                clsCommonCommands.sendSQLCommand("INSERT INTO [JALVONORMaster].[dbo].[ToSpot] VALUES ('S1', 'Mill', 'East')");
                clsCommonCommands.sendSQLCommand("INSERT INTO [JALVONORMaster].[dbo].[InbCarCom] VALUES ('I1', 'Coal')");
                clsCommonCommands.sendSQLCommand("INSERT INTO [JALVONORMaster].[dbo].[OtbCars] VALUES ('O1', 'T1', 'West', '3')");
                string saved = Path.Combine(Path.GetTempPath(), rail + ".pdf");
                string ftp = Environment.GetEnvironmentVariable("FTP_DIR");

                // "abc" goes into the first prompt, and the dialog that follows must be titled
                // Error; the bare OK answers that Error dialog.
                Ui.Answer("OK", "abc");
                Ui.Answer("OK");
                Ui.Click(build, "cmdTrans");
                Assert.Equal("Error", Ui.Answered.Last());

                Ui.Answer("OK", "42");
                // This answer returns false while the topmost modal dialog has no Save button, so
                // it stays queued until the save dialog is on top; it then puts the path in the
                // first editable (DropDown) combo box and clicks Save.
                Ui.Answer(dialog =>
                {
                    Button save = Ui.All<Button>(dialog).FirstOrDefault(b => b.Text.Replace("&", "") == "Save");
                    if (save == null) return false;
                    Ui.All<ComboBox>(dialog).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = saved;
                    save.PerformClick();
                    return true;
                });
                Ui.Answer("No");
                Ui.Click(build, "cmdTrans");
                Ui.WaitForAnswers();
                // The staging tables are only checked once the FTP_DIR folder has emptied again.
                Ui.WaitFor(() => Directory.GetFiles(ftp).Length == 0);

                string pdf = File.ReadAllText(saved);
                Assert.StartsWith("%PDF", pdf);
                Assert.Contains("transfer 42", pdf);
                // The report is expected to separate a row's fields with two spaces each.
                Assert.Contains("S1  Mill  East", pdf);
                Assert.Contains("I1  Coal", pdf);
                Assert.Contains("O1  T1  West  3", pdf);
                AssertStagingCleared();

                // Cancel in the save dialog saves nothing; the server is cleared all the same.
                clsCommonCommands.sendSQLCommand("INSERT INTO [JALVONORMaster].[dbo].[ToSpot] VALUES ('S2', 'Mill', 'East')");
                Ui.Answer("OK", "43");
                Ui.Answer("Cancel");
                Ui.Click(Ui.Find<frmBuild>(), "cmdTrans");
                Ui.WaitForAnswers();
                // The test also waits for frmTransView to close, so the next round starts from the
                // Build window alone.
                Ui.WaitFor(() => Directory.GetFiles(ftp).Length == 0 && !Application.OpenForms.OfType<frmTransView>().Any());
                Assert.Equal("Save PDF As...", Ui.Answered.Last());
                AssertStagingCleared();

                // The report service fails: its error is shown, and Continue goes back to Build
                // without asking where to save.
                bool saveAsked = false;
                // This is a Windows Forms timer, so it ticks on the UI thread during WaitFor's
                // DoEvents. It watches for a save dialog that must not appear, records it if it
                // does, and cancels it so the test does not hang.
                Timer watch = new Timer { Interval = 100 };
                watch.Tick += (s, e) =>
                {
                    Form save = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == "Save PDF As...");
                    if (save == null) return;
                    saveAsked = true;
                    Ui.All<Button>(save).First(b => b.Text == "Cancel").PerformClick();
                };
                clsCommonCommands.sendSQLCommand("INSERT INTO [JALVONORMaster].[dbo].[ToSpot] VALUES ('S3', 'Mill', 'East')");
                // The folder is renamed rather than deleted, so finally can restore it even when a
                // wait times out.
                Directory.Move(ftp, ftp + ".off");
                try
                {
                    watch.Start();
                    Ui.Answer("OK", "44");
                    Ui.Answer("Continue");
                    Ui.Click(Ui.Find<frmBuild>(), "cmdTrans");
                    Ui.WaitForAnswers();
                    Ui.WaitFor(() => !Application.OpenForms.OfType<frmTransView>().Any());
                }
                finally
                {
                    watch.Dispose();
                    Directory.Move(ftp + ".off", ftp);
                }
                Assert.Equal("An Error Occurred", Ui.Answered.Last());
                Assert.False(saveAsked);
                Assert.True(Ui.Find<frmBuild>().Visible);
                AssertStagingCleared();
            });
        }

        /// <summary>
        /// Each of the three staging tables is queried in full and must return no rows.
        /// </summary>
        static void AssertStagingCleared()
        {
            foreach (string table in new[] { "ToSpot", "InbCarCom", "OtbCars" })
            {
                Assert.Empty(Ui.Query("SELECT * FROM [JALVONORMaster].[dbo].[" + table + "]").Rows);
            }
        }
    }
}

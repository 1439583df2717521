/*
 * The test opens the inbound window for a new railroad seeded with one Railroads row and two
 * LookType rows, then clicks LookUp. It checks both the lu.txt file and what is written to
 * standard output. To capture that output, it points file descriptor 1 at a temporary file using
 * libc dup and dup2, and restores it afterwards. The working folder and the copied files are put
 * back in finally.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace JALVONOR.Tests
{
    public class TypeSearchTests
    {
        /// <summary>
        /// These imports act on raw descriptors, below .NET's Console, so even output written
        /// straight to descriptor 1 is redirected.
        /// </summary>
        [DllImport("libc")] static extern int dup(int fd);
        [DllImport("libc")] static extern int dup2(int fd, int fd2);
        [DllImport("libc")] static extern int close(int fd);

        [Fact]
        public void TypeSearch_WritesTheRailroadToLuTxt_AndLookUpPrintsItsLookTypeRows()
        {
            Ui.Run(() =>
            {
                string rail = Yard.NewName("Rail");
                frmBuild build = Yard.Build(rail);
                // Yard.Sql turns "[R]" into the railroad's name, so these rows land in that
                // railroad's own database.
                Yard.Sql(rail, "INSERT INTO [R].[dbo].[Railroads] VALUES ('CSX')");
                Yard.Sql(rail, "INSERT INTO [R].[dbo].[LookType] VALUES ('L1', 'XM')");
                Yard.Sql(rail, "INSERT INTO [R].[dbo].[LookType] VALUES ('L2', 'T')");
                Ui.Click(build, "cmdInbound");
                // Loaded waits until dbcOpt has items, so OK is not clicked on an empty list.
                frmDynaSel select = Ui.Loaded<frmDynaSel>("dbcOpt");
                Ui.Click(select, "cmdOK");
                frmAI inbound = Ui.Find<frmAI>();

                // The program writes lu.txt beside itself and starts LookUp.exe from the current
                // folder, which are one folder when it runs; under the test host they are not, so
                // LookUp.exe is put beside the host for this test.
                string folder = Application.StartupPath;
                foreach (string file in new[] { "LookUp.exe", "LookUp.exe.config" }) File.Copy(file, Path.Combine(folder, file), true);
                string output = Path.GetTempFileName();
                string here = Directory.GetCurrentDirectory();
                string lu;
                // A spare copy of the original stdout is kept so finally can put it back.
                int stdout = dup(1);
                try
                {
                    using (FileStream capture = new FileStream(output, FileMode.Create))
                    {
                        dup2((int)capture.SafeFileHandle.DangerousGetHandle(), 1);
                        Directory.SetCurrentDirectory(folder);
                        Ui.Click(inbound, "cmdLookUp");
                        // The test waits for "L2", the last row seeded.
                        Ui.WaitFor(() => File.ReadAllText(output).Contains("L2"));
                        lu = File.ReadAllText(Path.Combine(folder, "lu.txt"));
                    }
                }
                finally
                {
                    // Descriptor 1 is restored first, then the spare copy is closed; closing it
                    // first would lose the original stdout.
                    dup2(stdout, 1);
                    close(stdout);
                    Directory.SetCurrentDirectory(here);
                    foreach (string file in new[] { "LookUp.exe", "LookUp.exe.config", "lu.txt" }) File.Delete(Path.Combine(folder, file));
                }

                // lu.txt holds only the railroad name; Trim drops any line ending.
                Assert.Equal(rail, lu.Trim());
                Assert.Equal("Type-Search: " + rail, File.ReadAllLines(output)[0]);
                Assert.Contains("L1\tXM", File.ReadAllText(output));
                Assert.Contains("L2\tT", File.ReadAllText(output));
            });
        }
    }
}

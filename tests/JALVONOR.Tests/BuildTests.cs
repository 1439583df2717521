/*
 * Drives the build window and the main window end to end through the Ui and Yard helpers. Each
 * test names a new railroad, seeds rows with SQL, fills controls and clicks buttons, then reads
 * the railroad's rows back to check what the program wrote. Replies to message boxes and prompts
 * are set up with Ui.Answer before the click that raises them, and Ui.Answered is read afterwards
 * to see which kind of dialog, such as Error or Alert, was answered last. The helpers Row, AddCar,
 * Cars and ClickRow are shared by the tests.
 */
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace JALVONOR.Tests
{
    public class BuildTests
    {
        /// <summary>
        /// Row uses Single, so every assertion on its result also requires that the car has exactly
        /// one row in that table.
        /// </summary>
        static DataRow Row(string rail, string table, string carID)
        {
            return Ui.Query("SELECT * FROM [" + rail + "].[dbo].[" + table + "] WHERE [CarID]=@p0", carID).Rows.Cast<DataRow>().Single();
        }

        static void AddCar(string rail, string carID, string location, string district, string contents, string spotDate)
        {
            // The seeded Basic row holds contents in the fourth column and the location and
            // district in the seventh and eighth, the columns later read as CurrentLocation and
            // LocationDistrict; its last two flags start as '0' and '1'.
            Yard.Sql(rail, "INSERT INTO [R].[dbo].[Basic] VALUES (@p0, '11/1/2026', '', @p3, '', '', @p1, @p2, '0', '', '0', '1')", carID, location, district, contents);
            // Position starts with the location and district, holds '1' in its fifth column and
            // '08:00' as the time, puts the spot date seventh and the car ID last; later asserts
            // show these values after the program has reset them.
            Yard.Sql(rail, "INSERT INTO [R].[dbo].[Position] VALUES (@p1, @p2, '0', '', '1', '08:00', @p3, @p0)", carID, location, district, spotDate);
        }

        /// <summary>The main window's list, once the user's return to the window shows the count of cars.</summary>
        static DataGridView Cars(frmMain main, int count)
        {
            DataGridView cars = Ui.Get<DataGridView>(main, "dtaCars");
            // Activating the form stands in for the user's return to it, and the wait then blocks
            // until the grid holds exactly count rows, so callers always receive a list that has
            // already reloaded.
            main.Activate();
            Ui.WaitFor(() => cars.Rows.Count == count);
            return cars;
        }

        /// <summary>A click on a grid's row, as the grid raises it.</summary>
        static void ClickRow(DataGridView grid, int row)
        {
            // The current cell is set first so that any CellClick handler reading the grid's
            // current row sees the clicked row.
            grid.CurrentCell = grid[0, row];
            // OnCellClick is protected, so reflection calls it to raise CellClick for column 0 of
            // the row, and the handlers attached to that event run just as they would for a user's
            // click.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, row) });
        }

        [Fact]
        public void AutoInbound_InboundsTheTypedCarsThatAnIndustryReceives_AndRefusesNoIntention()
        {
            Ui.Run(() =>
            {
                string rail = Yard.NewName("Rail");
                frmBuild build = Yard.Build(rail);
                Yard.Sql(rail, "INSERT INTO [R].[dbo].[Railroads] VALUES ('CSX')");
                Yard.Sql(rail, "INSERT INTO [R].[dbo].[Contents] VALUES ('Paper', 'XM')");
                Yard.Sql(rail, "INSERT INTO [R].[dbo].[Industries] VALUES ('Mill', 'East', 'Paper')");
                Yard.Sql(rail, "INSERT INTO [R].[dbo].[Contents] VALUES ('Ore', 'G')");
                AddCar(rail, "C1", "CSX", "Outbound", "Empty", "1/1/2001");
                AddCar(rail, "C2", "CSX", "Outbound", "Empty", "1/1/2001");
                AddCar(rail, "C9", "CSX", "Outbound", "Empty", "1/1/2001");
                // Only C1 is given an Outbound row; it starts with Current '1' and is checked as
                // '0' once C1 has been inbounded.
                Yard.Sql(rail, "INSERT INTO [R].[dbo].[Outbound] VALUES ('CSX', '11/1/2026', 'Empty', '1', 'C1')");

                Ui.Click(build, "cmdInbound");
                frmDynaSel select = Ui.Loaded<frmDynaSel>("dbcOpt");
                // The railroad is chosen by typing its name into dbcOpt before OK, rather than by
                // picking an item from the list.
                select.dbcOpt.Text = "CSX";
                Ui.Click(select, "cmdOK");
                frmAI inbound = Ui.Find<frmAI>();
                DataGridView available = Ui.Get<DataGridView>(inbound, "dtaAvail");
                // On the default tab the first available car is moved right, and C1 then has a
                // CarTypes row of type XM, the type seeded for Paper.
                ClickRow(available, 0);
                Ui.Click(inbound, "cmdRight");
                Assert.Equal("XM", Row(rail, "CarTypes", "C1")["Type"]);
                // With tab 3 selected, the car now first in the available list, C2, is moved and
                // gets type G, the type seeded for Ore.
                Ui.Get<TabControl>(inbound, "tabSel").SelectedIndex = 3;
                ClickRow(available, 0);
                Ui.Click(inbound, "cmdRight");
                Assert.Equal("G", Row(rail, "CarTypes", "C2")["Type"]);

                // No intention has been chosen yet, so OK ends in an Error dialog and C1 is left
                // in the Outbound district.
                Ui.Answer("OK");
                Ui.Click(inbound, "cmdOK");
                Assert.Equal("Error", Ui.Answered.Last());
                Assert.Equal("Outbound", Row(rail, "Basic", "C1")["LocationDistrict"]);

                // Once the first intention is chosen, OK asks three things in turn: a Yes
                // confirmation, a prompt answered with the inbound date, and a final OK.
                Ui.Get<ComboBox>(inbound, "cboIntention").SelectedIndex = 0;
                Ui.Answer("Yes");
                Ui.Answer("OK", "12/1/2026");
                Ui.Answer("OK");
                Ui.Click(inbound, "cmdOK");

                // In C1's Basic row the typed date replaces the seeded one; contents, industry and
                // district come from Paper and Mill; the location stays CSX with district Inbound;
                // intention LI/EO is set; and the last two flags turn from '0','1' to '1','0'.
                Assert.Equal(new object[] { "C1", "12/1/2026", "", "Paper", "Mill", "East", "CSX", "Inbound", "0", "LI/EO", "1", "0" }, Row(rail, "Basic", "C1").ItemArray);
                // Position moves to the Inbound district, its fifth column drops from '1' to '0'
                // and the time from '08:00' to '00:00', while the seeded spot date is kept.
                Assert.Equal(new object[] { "CSX", "Inbound", "0", "", "0", "00:00", "1/1/2001", "C1" }, Row(rail, "Position", "C1").ItemArray);
                Assert.Equal(new object[] { "CSX", "12/1/2026", "Mill", "East", "Paper", "LI/EO", "", "", "", "C1" }, Row(rail, "Inbound", "C1").ItemArray);
                Assert.Equal("0", Row(rail, "Outbound", "C1")["Current"]);
                Assert.Equal("Outbound", Row(rail, "Basic", "C2")["LocationDistrict"]);
                Assert.Equal("Outbound", Row(rail, "Basic", "C9")["LocationDistrict"]);
                // CarTypes is emptied completely, including the type row for C2, even though C2
                // was not inbounded.
                Assert.Empty(Ui.Query("SELECT * FROM [" + rail + "].[dbo].[CarTypes]").Rows);
                Assert.True(build.Visible);

                // A railroad with no cars here inbounds none.
                Yard.Sql(rail, "INSERT INTO [R].[dbo].[Railroads] VALUES ('NS')");
                Ui.Click(build, "cmdInbound");
                select = Ui.Loaded<frmDynaSel>("dbcOpt");
                select.dbcOpt.Text = "NS";
                Ui.Click(select, "cmdOK");
                inbound = Ui.Find<frmAI>();
                Ui.Get<ComboBox>(inbound, "cboIntention").SelectedIndex = 0;
                Ui.Answer("Yes");
                Ui.Answer("OK", "12/2/2026");
                Ui.Answer("OK");
                Ui.Click(inbound, "cmdOK");
                // With no car on NS the same steps end in an Alert dialog rather than an Error,
                // and the build window stays open.
                Assert.Equal("Alert", Ui.Answered.Last());
                Assert.True(build.Visible);
            });
        }

        [Fact]
        public void SetToEmpty_OneRailroadThenAll()
        {
            Ui.Run(() =>
            {
                string rail = Yard.NewName("Rail");
                frmBuild build = Yard.Build(rail);
                // Each railroad gets one car, named after it, carrying Coal, together with a
                // matching Inbound row.
                foreach (string from in new[] { "Csx", "Ns" })
                {
                    Yard.Sql(rail, "INSERT INTO [R].[dbo].[Railroads] VALUES (@p0)", from);
                    AddCar(rail, from + "1", from, "Inbound", "Coal", "1/1/2001");
                    // The fifth Inbound column holds the contents, which the asserts read as
                    // ArrivalContents.
                    Yard.Sql(rail, "INSERT INTO [R].[dbo].[Inbound] VALUES (@p0, '11/1/2026', '', '', 'Coal', '', '', '', '', @p1)", from, from + "1");
                }

                // The first pass empties Csx only and the second passes ALL, so Csx1 is checked
                // again after it has already been emptied.
                foreach (string option in new[] { "Csx", "ALL" })
                {
                    Ui.Click(build, "cmdEmpty");
                    frmDynaSel select = Ui.Loaded<frmDynaSel>("dbcOpt");
                    select.dbcOpt.Text = option;
                    // The user goes to another window and back before choosing Set.
                    typeof(Form).GetMethod("OnActivated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(select, new object[] { System.EventArgs.Empty });
                    // The Yes answers the confirmation raised by OK; without it nothing is set.
                    Ui.Answer("Yes");
                    Ui.Click(select, "cmdOK");
                    Assert.True(build.Visible);
                    Assert.Equal("Empty", Row(rail, "Basic", "Csx1")["Contents"]);
                    Assert.Equal("Empty", Row(rail, "Inbound", "Csx1")["ArrivalContents"]);
                    // For example, on the Csx pass Ns1 still carries Coal in both tables, and only
                    // on the ALL pass does it become Empty.
                    Assert.Equal(option == "ALL" ? "Empty" : "Coal", Row(rail, "Basic", "Ns1")["Contents"]);
                    Assert.Equal(option == "ALL" ? "Empty" : "Coal", Row(rail, "Inbound", "Ns1")["ArrivalContents"]);
                }
            });
        }

        [Fact]
        public void ChangeLog_ShowsTheChosenDatesEntries_AndLeavesTheWindowsUsable()
        {
            Ui.Run(() =>
            {
                string rail = Yard.NewName("Rail");
                frmBuild build = Yard.Build(rail);
                // The two log entries carry different dates, so the chosen date selects just one
                // of them.
                Yard.Sql(rail, "INSERT INTO [R].[dbo].[ChangeLog] VALUES ('C1', 'Inbound', '12/1/2026', 'bob')");
                Yard.Sql(rail, "INSERT INTO [R].[dbo].[ChangeLog] VALUES ('C2', 'Outbound', '12/2/2026', 'bob')");
                Yard.Sql(rail, "INSERT INTO [R].[dbo].[Railroads] VALUES ('CSX')");
                DataGridView grid = Ui.Get<DataGridView>(build, "dtaLog");

                // Cancel runs first, so the grid is shown to stay unbound before the OK pass binds
                // it.
                foreach (string button in new[] { "cmdCancel", "cmdOK" })
                {
                    // The callback returns false for any dialog that is not frmDynaSel or whose
                    // dbcOpt list is still empty; otherwise it picks the second entry's date,
                    // clicks this pass's button and returns true.
                    Ui.Answer(dialog =>
                    {
                        frmDynaSel select = dialog as frmDynaSel;
                        if (select == null || select.dbcOpt.Items.Count == 0) return false;
                        select.dbcOpt.Text = "12/2/2026";
                        Ui.Click(select, button);
                        return true;
                    });
                    Ui.Click(build, "cmdChLg");
                    if (button == "cmdCancel") Assert.Null(grid.DataSource);
                }

                // After OK the grid holds only C2's entry, the one that matches the chosen date.
                Assert.Equal("C2", ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Single()["IDAffected"]);
                Assert.True(build.Enabled);
                Assert.True(Ui.Find<frmMain>().Enabled);
                // Opening the select dialog again for inbound shows the caption Auto-Inbound, so
                // the change log's setup does not carry over to the next use.
                Ui.Click(build, "cmdInbound");
                Assert.Equal("Auto-Inbound", Ui.Loaded<frmDynaSel>("dbcOpt").Text);
            });
        }

        [Fact]
        public void MultiCarInput_PostsEachTabsCars()
        {
            Ui.Run(() =>
            {
                string rail = Yard.NewName("Rail");
                frmBuild build = Yard.Build(rail);
                Yard.Sql(rail, "INSERT INTO [R].[dbo].[Railroads] VALUES ('CSX')");
                Yard.Sql(rail, "INSERT INTO [R].[dbo].[Contents] VALUES ('Coal', 'LO')");
                Yard.Sql(rail, "INSERT INTO [R].[dbo].[Industries] VALUES ('Mill', 'East', 'Coal')");
                Yard.Sql(rail, "INSERT INTO [R].[dbo].[Industries] VALUES ('Alpha', 'North', 'Coal')");
                Yard.Sql(rail, "INSERT INTO [R].[dbo].[Tracks] VALUES ('T1', 'West')");
                Yard.Sql(rail, "INSERT INTO [R].[dbo].[Tracks] VALUES ('T0', 'North')");

                Ui.Click(build, "cmdMultiIn");
                frmMultiIn multi = Ui.Find<frmMultiIn>();
                // Two tabs are filled: the first with M1 and M2, the second with M3.
                string[][] tabs = { new[] { "M1", "M2" }, new[] { "M3" } };
                for (int tab = 0; tab < tabs.Length; tab++)
                {
                    if (tab > 0) Ui.Click(multi, "cmdNewTab");
                    // Car IDs go straight into the form's sTable DataTable, one row per car.
                    foreach (string car in tabs[tab]) Ui.Get<DataTable>(multi, "sTable").Rows.Add(car);
                    // The first tab sends its cars to an industry and the second holds them on a
                    // track.
                    Ui.Get<RadioButton>(multi, tab == 0 ? "optIndustry" : "optHold").Checked = true;
                    // Index 1 turns out to be Mill on the industry tab and T1 on the hold tab, as
                    // the later asserts show.
                    multi.cboDest.SelectedIndex = 1;
                    multi.cboContents.Text = "Coal";
                    multi.cboIntention.Text = "LI/LO";
                    multi.cboArrival.Text = "CSX";
                    // The first tab is created once without a date; that raises an Error and
                    // leaves MultiIn empty.
                    if (tab == 0)
                    {
                        Ui.Answer("OK");
                        Ui.Click(multi, "cmdCreate");
                        Assert.Equal("Error", Ui.Answered.Last());
                        Assert.Empty(Ui.Query("SELECT * FROM [" + rail + "].[dbo].[MultiIn]").Rows);
                    }
                    multi.txtDate.Text = "12/01/2026";
                    Ui.Click(multi, "cmdCreate");
                }
                // Each tab's cars share a group ID: 1 for the first tab, 2 for the second.
                Assert.Equal("1", Row(rail, "MultiIn", "M2")["GroupID"]);
                Assert.Equal("2", Row(rail, "MultiIn", "M3")["GroupID"]);

                // Add asks for a Yes confirmation and then shows an OK message, and the test waits
                // on those answers before reading any rows.
                Ui.Answer("Yes");
                Ui.Answer("OK");
                Ui.Click(multi, "cmdAdd");
                Ui.WaitForAnswers();

                // M2 gets the same kind of Basic row as an auto-inbounded car, with the date typed
                // into txtDate.
                Assert.Equal(new object[] { "M2", "12/01/2026", "", "Coal", "Mill", "East", "CSX", "Inbound", "0", "LI/LO", "1", "0" }, Row(rail, "Basic", "M2").ItemArray);
                // M3, from the hold tab, has an Inbound row naming track T1 and district West in
                // the industry and district columns, with Yes in its ninth column.
                Assert.Equal(new object[] { "CSX", "12/01/2026", "T1", "West", "Coal", "LI/LO", "", "", "Yes", "M3" }, Row(rail, "Inbound", "M3").ItemArray);
                // M1 had no seeded Position row, yet ends with one that has district Inbound, time
                // '00:00' and spot date '1/1/2001'.
                Assert.Equal(new object[] { "CSX", "Inbound", "0", "", "0", "00:00", "1/1/2001", "M1" }, Row(rail, "Position", "M1").ItemArray);
                // Posting clears MultiIn of every tab's rows.
                Assert.Empty(Ui.Query("SELECT * FROM [" + rail + "].[dbo].[MultiIn]").Rows);
                Assert.True(build.Visible);
            });
        }

        [Fact]
        public void SetOutbound_FromTheMainWindow_DeliversTheSelectedCar()
        {
            Ui.Run(() =>
            {
                string rail = Yard.NewName("Rail");
                frmMain main = Yard.Main(rail);
                Yard.Sql(rail, "INSERT INTO [R].[dbo].[Railroads] VALUES ('CSX')");
                AddCar(rail, "C1", "Mill", "East", "Coal", "12/1/2026");
                DataGridView cars = Cars(main, 1);

                // The car is clicked before frmMain_Load runs again, and Outbound still acts on
                // C1, the only car listed.
                ClickRow(cars, 0);
                main.frmMain_Load(null, null);
                Ui.Click(main, "cmdOutbound");
                frmSetOutbound outbound = Ui.Loaded<frmSetOutbound>("cboDelivered");
                outbound.cboDelivered.SelectedIndex = 0;
                // With no date entered, Command1 gives an Error and C1 stays at Mill.
                Ui.Answer("OK");
                Ui.Click(outbound, "Command1");
                Assert.Equal("Error", Ui.Answered.Last());
                Assert.Equal("Mill", Row(rail, "Basic", "C1")["CurrentLocation"]);

                outbound.txtDate.Text = "12/05/2026";
                Ui.Click(outbound, "Command1");

                // After delivery, C1's Basic row holds the typed date, empty industry and
                // district, location CSX, district Outbound and flags '0','1'.
                Assert.Equal(new object[] { "C1", "12/05/2026", "", "Coal", "", "", "CSX", "Outbound", "0", "", "0", "1" }, Row(rail, "Basic", "C1").ItemArray);
                // The seeded spot date is replaced by '1/1/2001'.
                Assert.Equal("1/1/2001", Row(rail, "Position", "C1")["SpotDate"]);
                // A new Outbound row records the railroad, the date, the car's Coal contents and
                // Current '1'.
                Assert.Equal(new object[] { "CSX", "12/05/2026", "Coal", "1", "C1" }, Row(rail, "Outbound", "C1").ItemArray);
                Assert.True(main.Visible);
                Assert.True(main.Closed);
            });
        }

        [Fact]
        public void MainWindow_ListsTheCurrentCars_AndForgetsACarClickedBeforeItReloads()
        {
            Ui.Run(() =>
            {
                string rail = Yard.NewName("Rail");
                frmMain main = Yard.Main(rail);
                AddCar(rail, "C1", "Mill", "East", "Coal", "12/1/2026");
                AddCar(rail, "C2", "Mill", "East", "Coal", "12/1/2026");
                // The second car, C2, is clicked while both cars are listed.
                ClickRow(Cars(main, 2), 1);

                Ui.Click(main, "cmdRemove");
                frmAdminData remove = Ui.Find<frmAdminData>();
                remove.Activate();
                DataGridView list = Ui.Get<DataGridView>(remove, "DataGrid1");
                Ui.WaitFor(() => list.Rows.Count == 2);
                // C2 is selected inside the remove window before its Remove is clicked, so C1 is
                // the only car left.
                list.CurrentCell = list[0, 1];
                Ui.Click(remove, "cmdRemove");
                Ui.Click(remove, "cmdBack");
                Assert.Equal("C1", Cars(main, 1).Rows[0].Cells["CarID"].Value);

                // The earlier click on C2 is not carried over to the reloaded list, so Outbound
                // now raises an Error instead of acting on C1.
                Ui.Answer("OK");
                Ui.Click(main, "cmdOutbound");
                Assert.Equal("Error", Ui.Answered.Last());
                Assert.True(main.Visible);
            });
        }

        [Fact]
        public void SetOutbound_InBuildMode_HandsTheRailroadAndDateToTheBuildWindow()
        {
            Ui.Run(() =>
            {
                string rail = Yard.NewName("Rail");
                frmBuild build = Yard.Build(rail);
                Yard.Sql(rail, "INSERT INTO [R].[dbo].[Railroads] VALUES ('CSX')");

                Ui.Click(build, "cmdOutbound");
                frmSetOutbound outbound = Ui.Loaded<frmSetOutbound>("cboDelivered");
                outbound.cboDelivered.SelectedIndex = 0;
                // Without a date, Command1 gives an Error and the outbound window stays open.
                Ui.Answer("OK");
                Ui.Click(outbound, "Command1");
                Assert.Equal("Error", Ui.Answered.Last());
                Assert.True(outbound.Visible);

                outbound.txtDate.Text = "12/05/2026";
                Ui.Click(outbound, "Command1");

                // Outbound is read on the frmBuild type itself, not on the build instance.
                Assert.True(frmBuild.Outbound);
                Assert.False(outbound.Visible);
                // The build window keeps the same outbound form, now hidden, and its label shows
                // the railroad and date.
                Assert.Same(outbound, build.frmSetOutbound);
                Assert.Equal("Outbound to CSX on 12/05/2026", Ui.Get<Label>(build, "lblOutbound").Text);
            });
        }

        [Fact]
        public void AutoOutbound_SendsTheSpottedCarsOut_WithTheirChosenContents()
        {
            Ui.Run(() =>
            {
                string rail = Yard.NewName("Rail");
                frmBuild build = Yard.Build(rail);
                Yard.Sql(rail, "INSERT INTO [R].[dbo].[Railroads] VALUES ('CSX')");
                Yard.Sql(rail, "INSERT INTO [R].[dbo].[Contents] VALUES ('Coal', 'LO')");
                Yard.Sql(rail, "INSERT INTO [R].[dbo].[Industries] VALUES ('Mill', 'East', 'Coal')");
                Yard.Sql(rail, "INSERT INTO [R].[dbo].[Industries] VALUES ('Plant', 'East', 'Coal')");
                // P1 and P2 both sit at Mill and differ only in spot date; P3 sits at Plant.
                AddCar(rail, "P1", "Mill", "East", "Empty", "12/1/2026");
                AddCar(rail, "P2", "Mill", "East", "Empty", "1/1/2001");
                AddCar(rail, "P3", "Plant", "East", "Empty", "12/1/2026");
                // Load runs again after the rows are seeded, and lstInd then holds Mill.
                build.frmBuild_Load(null, null);

                CheckedListBox industries = Ui.Get<CheckedListBox>(build, "lstInd");
                industries.SetItemChecked(industries.Items.IndexOf("Mill"), true);
                Ui.Click(build, "cmdAutoOut");
                frmAutoOutContent contents = Ui.Find<frmAutoOutContent>();
                DataGridView cars = Ui.Get<DataGridView>(contents, "dataGridView1");
                // Only P1 is offered: P3's industry is not checked, and P2, whose only seeded
                // difference from P1 is the spot date '1/1/2001', is left out.
                Assert.Equal("P1", cars.Rows.Cast<DataGridViewRow>().Single().Cells[0].Value);
                // The third cell holds the contents chosen for the car.
                cars.Rows[0].Cells[2].Value = "Coal";
                Ui.Answer("OK");
                Ui.Click(contents, "cmdSub");
                Ui.WaitForAnswers();

                // Columns four to six of P1's Basic row become Coal, CSX and Outbound.
                Assert.Equal(new object[] { "Coal", "CSX", "Outbound" }, Row(rail, "Basic", "P1").ItemArray.Skip(3).Take(3));
                // P1's Position columns four to seven are reset, with the time at '00:00' and the
                // spot date at '1/1/2001'.
                Assert.Equal(new object[] { "", "0", "00:00", "1/1/2001" }, Row(rail, "Position", "P1").ItemArray.Skip(3).Take(4));
                // P3 keeps its spot date and its Empty contents, because its industry was never
                // checked.
                Assert.Equal("12/1/2026", Row(rail, "Position", "P3")["SpotDate"]);
                Assert.Equal("Empty", Row(rail, "Basic", "P3")["Contents"]);
            });
        }
    }
}

/*
 * Tests the admin list window frmAdminData, opened from the build window's Edit box for each kind
 * of data. Edit picks the type, opens the window and waits until its grid is bound, Listed reads
 * the first column of that bound table, and Count returns the row count of a parameterised query.
 * One test removes one row of every type and checks what remains in the railroad's database and in
 * the master Users table; the other adds rows of each type through prompts and value forms.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace JALVONOR.Tests
{
    public class EditTests
    {
        /// <summary>frmBuild's Edit for the type, its list loaded.</summary>
        static frmAdminData Edit(string type)
        {
            // Edit expects a build window to be open already, so every test calls Yard.Build
            // first.
            frmBuild build = Ui.Find<frmBuild>();
            Ui.Get<ComboBox>(build, "cboEdit").SelectedItem = type;
            Ui.Click(build, "cmdEdit");
            frmAdminData edit = Ui.Find<frmAdminData>();
            edit.Activate();
            // The wait guarantees that Listed can cast DataSource to a DataTable right after Edit
            // returns.
            Ui.WaitFor(() => Ui.Get<DataGridView>(edit, "DataGrid1").DataSource != null);
            return edit;
        }

        static string[] Listed(frmAdminData edit)
        {
            DataTable list = (DataTable)Ui.Get<DataGridView>(edit, "DataGrid1").DataSource;
            return list.Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
        }

        static int Count(string sql, params string[] values)
        {
            return Ui.Query(sql, values).Rows.Count;
        }

        [Fact]
        public void ListsAndRemovesARowOfEachType()
        {
            Ui.Run(() =>
            {
                string rail = Yard.NewName("Rail");
                Yard.Build(rail);
                // Remove is clicked on the empty car list before anything is seeded, and the test
                // then carries on in a fresh Edit window.
                frmAdminData none = Edit("Car");
                Ui.Click(none, "cmdRemove");
                Ui.Click(none, "cmdBack");
                foreach (string car in new[] { "C1", "C2" })
                {
                    // Each car is inserted with only its CarID into all four car tables, so
                    // removal can be checked in each table.
                    Yard.Sql(rail, "INSERT INTO [R].[dbo].[Basic] ([CarID]) VALUES (@p0)", car);
                    Yard.Sql(rail, "INSERT INTO [R].[dbo].[Position] ([CarID]) VALUES (@p0)", car);
                    Yard.Sql(rail, "INSERT INTO [R].[dbo].[Inbound] ([CarID]) VALUES (@p0)", car);
                    Yard.Sql(rail, "INSERT INTO [R].[dbo].[Outbound] ([CarID]) VALUES (@p0)", car);
                }
                Yard.Sql(rail, "INSERT INTO [R].[dbo].[Contents] VALUES ('Coal', 'LO')");
                Yard.Sql(rail, "INSERT INTO [R].[dbo].[Industries] VALUES ('Mill', 'East', 'Coal')");
                Yard.Sql(rail, "INSERT INTO [R].[dbo].[Railroads] VALUES ('CSX')");
                Yard.Sql(rail, "INSERT INTO [R].[dbo].[Tracks] VALUES ('T1', 'West')");
                Yard.Sql(rail, "INSERT INTO [R].[dbo].[Keys] VALUES ('k1', '2')");
                // The user row goes straight into the master Users table and is tied to this
                // railroad through its fourth column.
                clsCommonCommands.sendSQLCommand("INSERT INTO [JALVONORMaster].[dbo].[Users] VALUES (@p0, 'pw', @p1, '1', '0')", rail + "x", rail);

                // Each case names the type to pick, the value to remove, and a query that must
                // return no rows afterwards; for Car it unions all four car tables.
                var cases = new[]
                {
                    new { Type = "Car", Value = "C1", Left = "SELECT CarID FROM [" + rail + "].[dbo].[Basic] WHERE [CarID]='C1' UNION ALL SELECT CarID FROM [" + rail + "].[dbo].[Position] WHERE [CarID]='C1' UNION ALL SELECT CarID FROM [" + rail + "].[dbo].[Inbound] WHERE [CarID]='C1' UNION ALL SELECT CarID FROM [" + rail + "].[dbo].[Outbound] WHERE [CarID]='C1'" },
                    new { Type = "Content", Value = "Coal", Left = "SELECT * FROM [" + rail + "].[dbo].[Contents] WHERE [Contents]='Coal'" },
                    new { Type = "Industry", Value = "Mill", Left = "SELECT * FROM [" + rail + "].[dbo].[Industries]" },
                    new { Type = "Railroad", Value = "CSX", Left = "SELECT * FROM [" + rail + "].[dbo].[Railroads]" },
                    new { Type = "Track", Value = "T1", Left = "SELECT * FROM [" + rail + "].[dbo].[Tracks]" },
                    new { Type = "User", Value = rail + "x", Left = "SELECT * FROM [JALVONORMaster].[dbo].[Users] WHERE [User]='" + rail + "x'" },
                    new { Type = "Key", Value = "k1", Left = "SELECT * FROM [" + rail + "].[dbo].[Keys]" },
                };
                foreach (var c in cases)
                {
                    frmAdminData edit = Edit(c.Type);
                    DataGridView grid = Ui.Get<DataGridView>(edit, "DataGrid1");
                    // IndexOf gives -1 when the value is not listed, and grid[0, -1] then throws,
                    // so a missing value stops the test at this line.
                    grid.CurrentCell = grid[0, System.Array.IndexOf(Listed(edit), c.Value)];
                    Ui.Click(edit, "cmdRemove");

                    Assert.DoesNotContain(c.Value, Listed(edit));
                    Assert.Equal(0, Count(c.Left));
                    Ui.Click(edit, "cmdBack");
                }
                // C2 is still present, showing that only the selected car was removed.
                Assert.Equal(1, Count("SELECT * FROM [" + rail + "].[dbo].[Position] WHERE [CarID]='C2'"));
                // One Users row for this railroad still remains after the seeded user is removed.
                Assert.Equal(1, Count("SELECT * FROM [JALVONORMaster].[dbo].[Users] WHERE [Database]=@p0", rail));
            });
        }

        [Fact]
        public void AddsContentsIndustryRailroadTrackAndUser_AndRefusesAnEmptyValue()
        {
            Ui.Run(() =>
            {
                string rail = Yard.NewName("Rail");
                Yard.Build(rail);

                // The prompt answer supplies the new content's name, and frmContentProp then picks
                // its type.
                Ui.Answer("OK", "Grain");
                Ui.Click(Edit("Content"), "cmdAdd");
                frmContentProp prop = Ui.Find<frmContentProp>();
                Ui.Get<ComboBox>(prop, "cboType").SelectedItem = "G";
                Ui.Click(prop, "cmdOK");
                Assert.Equal(1, Count("SELECT * FROM [" + rail + "].[dbo].[Contents] WHERE [Contents]='Grain' AND [Type]='G'"));

                // A railroad needs only the prompted name, with no value form.
                Ui.Answer("OK", "NS");
                frmAdminData railroads = Edit("Railroad");
                Ui.Click(railroads, "cmdAdd");
                Assert.Equal(1, Count("SELECT * FROM [" + rail + "].[dbo].[Railroads] WHERE [Railroad]='NS'"));
                Ui.Click(railroads, "cmdBack");

                // Industry, Track and User each use frmAdminDataValue, with txtVal1 as the name
                // and dbcVal2 as the second value.
                foreach (string type in new[] { "Industry", "Track", "User" })
                {
                    Ui.Click(Edit(type), "cmdAdd");
                    frmAdminDataValue value = Ui.Find<frmAdminDataValue>();
                    value.dbcVal2.Text = type + "2";
                    // For Industry, OK is first clicked with only the second value filled, which
                    // raises an Error and adds no row.
                    if (type == "Industry")
                    {
                        Ui.Answer("OK");
                        Ui.Click(value, "cmdOK");
                        Assert.Equal("Error", Ui.Answered.Last());
                        Assert.Equal(0, Count("SELECT * FROM [" + rail + "].[dbo].[Industries]"));
                    }
                    Ui.Type(value, "txtVal1", rail + type);
                    Ui.Click(value, "cmdOK");
                }
                // For example, the industry is stored with district 'Industry2' and an empty
                // Commodity, and the track with district 'Track2'.
                Assert.Equal(1, Count("SELECT * FROM [" + rail + "].[dbo].[Industries] WHERE [Industry]=@p0 AND [District]='Industry2' AND [Commodity]=''", rail + "Industry"));
                Assert.Equal(1, Count("SELECT * FROM [" + rail + "].[dbo].[Tracks] WHERE [Track]=@p0 AND [District]='Track2'", rail + "Track"));
                DataTable user = Ui.Query("SELECT [Password] FROM [JALVONORMaster].[dbo].[Users] WHERE [User]=@p0 AND [Database]=@p1 AND [Level]='1' AND [Flag]='0'", rail + "User", rail);
                // The user's second value, 'User2', becomes the password, and it is stored in a
                // form that checkPassword accepts for that text.
                Assert.True(clsCommonCommands.checkPassword("User2", user.Rows.Cast<DataRow>().Single()[0].ToString()));
                Assert.True(Ui.Find<frmBuild>().Visible);
            });
        }
    }
}

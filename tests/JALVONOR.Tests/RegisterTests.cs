using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace JALVONOR.Tests
{
    public class RegisterTests
    {
        static readonly string[] RailroadTables = { "Basic", "CarTypes", "ChangeLog", "Contents", "InbCarCom", "Inbound", "Industries", "Keys", "LookType", "MultiIn", "Null", "Ordered", "OtbCars", "Outbound", "Position", "Railroads", "ToSpot", "Tracks" };

        static frmRegister Open(frmLogin login, string option, string rail, string user, string password)
        {
            frmRegister register = Yard.Register(login);
            Ui.Get<RadioButton>(register, option).Checked = true;
            Ui.Get<ComboBox>(register, "dtaRail").SelectedValue = rail;
            Ui.Type(register, "txtUser", user);
            Ui.Type(register, "txtPass", password);
            return register;
        }

        static DataTable User(string user)
        {
            return Ui.Query("SELECT * FROM [JALVONORMaster].[dbo].[Users] WHERE [User]=@p0", user);
        }

        [Fact]
        public void NewRailroad_OnAMasterWithNoRailroad_MakesItsDatabase()
        {
            Ui.Run(() =>
            {
                clsCommonCommands.sendSQLCommand("DELETE FROM [JALVONORMaster].[dbo].[Railroads]");
                string rail = Yard.NewName("Rail");
                frmLogin login = Yard.NewRailroad(rail, rail + "a", "pw");

                Assert.Equal(new[] { "Key Required", "Alert" }, Ui.Answered);
                Assert.True(login.Visible);
                foreach (string table in RailroadTables)
                {
                    Ui.Query("SELECT * FROM [" + rail + "].[dbo].[" + table + "]");
                }
                Assert.Equal("Empty", Ui.Query("SELECT [Contents] FROM [" + rail + "].[dbo].[Contents]").Rows[0][0]);
                Assert.Single(Ui.Query("SELECT * FROM [JALVONORMaster].[dbo].[Railroads] WHERE [Railroad]=@p0", rail).Rows);
                Assert.Equal(new object[] { rail + "a", "pw", rail, "3", "0" }, User(rail + "a").Rows[0].ItemArray);
                Assert.Empty(Ui.Query("SELECT * FROM [JALVONORMaster].[dbo].[NewKey]").Rows);
            });
        }

        [Fact]
        public void PublicAccount_IsLevelOne()
        {
            Ui.Run(() =>
            {
                string rail = Yard.NewName("Rail");
                frmLogin login = Yard.NewRailroad(rail, rail + "a", "pw");
                frmRegister register = Open(login, "optPub", rail, rail + "p", "pub");
                Ui.Answer("OK");
                Ui.Click(register, "cmdNext");

                Assert.Equal(new object[] { rail + "p", "pub", rail, "1", "0" }, User(rail + "p").Rows[0].ItemArray);
            });
        }

        [Fact]
        public void YardOperatorAndAdministrator_UseUpTheRailroadsKey_AndAWrongKeyIsRefused()
        {
            Ui.Run(() =>
            {
                string rail = Yard.NewName("Rail");
                frmLogin login = Yard.NewRailroad(rail, rail + "a", "pw");
                Yard.Sql(rail, "INSERT INTO [R].[dbo].[Keys] VALUES ('op-key')");
                Yard.Sql(rail, "INSERT INTO [R].[dbo].[Keys] VALUES ('admin-key')");

                frmRegister register = Open(login, "optYardOp", rail, rail + "o", "op");
                Ui.Answer("OK", "not-a-key");
                Ui.Answer("OK");
                Ui.Click(register, "cmdNext");
                Assert.Equal("Error", Ui.Answered.Last());
                Assert.Empty(User(rail + "o").Rows);

                Ui.Answer("OK", "op-key");
                Ui.Answer("OK");
                Ui.Click(register, "cmdNext");
                Assert.Equal("2", User(rail + "o").Rows[0]["Level"]);

                register = Open(login, "optAdmin", rail, rail + "d", "ad");
                Ui.Answer("OK", "admin-key");
                Ui.Answer("OK");
                Ui.Click(register, "cmdNext");
                Assert.Equal("3", User(rail + "d").Rows[0]["Level"]);
                Assert.Empty(Ui.Query("SELECT * FROM [" + rail + "].[dbo].[Keys]").Rows);
            });
        }

        [Fact]
        public void TakenUserName_IsRefused()
        {
            Ui.Run(() =>
            {
                string rail = Yard.NewName("Rail");
                frmLogin login = Yard.NewRailroad(rail, rail + "a", "pw");
                frmRegister register = Open(login, "optPub", rail, rail + "a", "other");
                Ui.Answer("OK");
                Ui.Click(register, "cmdNext");

                Assert.Equal("Error", Ui.Answered.Last());
                Assert.Equal("pw", User(rail + "a").Rows.Cast<DataRow>().Single()["Password"]);
            });
        }
    }
}

/*
 * Tests registration of railroads and users through frmRegister. Open fills the form for one kind
 * of account, User reads back the master Users row, and HashedUser also checks that the stored
 * password differs from the typed one yet passes checkPassword. The tests cover creating a new
 * railroad's database, public accounts, key-based operator and administrator accounts, and a user
 * name that is already taken.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace JALVONOR.Tests
{
    public class RegisterTests
    {
        /// <summary>
        /// Tables the first test queries in the new railroad's database after creating it.
        /// </summary>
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

        /// <summary>The user's row, its password checked against the stored hash and left out.</summary>
        static object[] HashedUser(string user, string password)
        {
            object[] row = User(user).Rows[0].ItemArray;
            Assert.NotEqual(password, row[1]);
            Assert.True(clsCommonCommands.checkPassword(password, row[1].ToString()));
            // Returns the User, Database, Level and Flag columns, leaving out the password at
            // index 1.
            return new[] { row[0], row[2], row[3], row[4] };
        }

        [Fact]
        public void NewRailroad_OnAMasterWithNoRailroad_MakesItsDatabase()
        {
            Ui.Run(() =>
            {
                // Clearing the master Railroads table makes the new railroad the first one there.
                clsCommonCommands.sendSQLCommand("DELETE FROM [JALVONORMaster].[dbo].[Railroads]");
                string rail = Yard.NewName("Rail");
                frmLogin login = Yard.NewRailroad(rail, rail + "a", "pw");

                // Creating the railroad answers exactly two dialogs, Key Required and then Alert,
                // and leaves the login form open.
                Assert.Equal(new[] { "Key Required", "Alert" }, Ui.Answered);
                Assert.True(login.Visible);
                foreach (string table in RailroadTables)
                {
                    Ui.Query("SELECT * FROM [" + rail + "].[dbo].[" + table + "]");
                }
                // A new railroad's Contents table starts with Empty as its first row.
                Assert.Equal("Empty", Ui.Query("SELECT [Contents] FROM [" + rail + "].[dbo].[Contents]").Rows[0][0]);
                Assert.Single(Ui.Query("SELECT * FROM [JALVONORMaster].[dbo].[Railroads] WHERE [Railroad]=@p0", rail).Rows);
                // The creating user is stored at level 3 with flag 0.
                Assert.Equal(new object[] { rail + "a", rail, "3", "0" }, HashedUser(rail + "a", "pw"));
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

                // A public account needs no key and is stored at level 1.
                Assert.Equal(new object[] { rail + "p", rail, "1", "0" }, HashedUser(rail + "p", "pub"));
            });
        }

        [Fact]
        public void YardOperatorAndAdministrator_UseUpTheRailroadsKey_AndAWrongKeyIsRefused()
        {
            Ui.Run(() =>
            {
                string rail = Yard.NewName("Rail");
                frmLogin login = Yard.NewRailroad(rail, rail + "a", "pw");
                Yard.Sql(rail, "INSERT INTO [R].[dbo].[Keys] VALUES ('op-key', '2')");
                Yard.Sql(rail, "INSERT INTO [R].[dbo].[Keys] VALUES ('admin-key', '3')");
                Yard.Sql(rail, "INSERT INTO [R].[dbo].[Keys] VALUES ('op-key2', '2')");

                frmRegister register = Open(login, "optYardOp", rail, rail + "o", "op");
                // The first answer fills the key prompt and the second acknowledges the result; a
                // key the railroad does not hold is refused and no user is added.
                Ui.Answer("OK", "not-a-key");
                Ui.Answer("OK");
                Ui.Click(register, "cmdNext");
                Assert.Equal("Error", Ui.Answered.Last());
                Assert.Empty(User(rail + "o").Rows);

                Ui.Answer("OK", "op-key");
                Ui.Answer("OK");
                Ui.Click(register, "cmdNext");
                Assert.Equal("2", User(rail + "o").Rows[0]["Level"]);

                // An operator key ('2') offered for an administrator account is refused, so a key
                // only works for its own level.
                register = Open(login, "optAdmin", rail, rail + "d", "ad");
                Ui.Answer("OK", "op-key2");
                Ui.Answer("OK");
                Ui.Click(register, "cmdNext");
                Assert.Equal("Error", Ui.Answered.Last());
                Assert.Empty(User(rail + "d").Rows);

                Ui.Answer("OK", "admin-key");
                Ui.Answer("OK");
                Ui.Click(register, "cmdNext");
                Assert.Equal("3", User(rail + "d").Rows[0]["Level"]);
                // Each key that was used is removed, leaving only the unused operator key.
                Assert.Equal("op-key2", Ui.Query("SELECT * FROM [" + rail + "].[dbo].[Keys]").Rows.Cast<DataRow>().Single()["Keys"]);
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
                // The existing user's password still verifies as 'pw', so the second registration
                // did not overwrite it.
                Assert.True(clsCommonCommands.checkPassword("pw", User(rail + "a").Rows.Cast<DataRow>().Single()["Password"].ToString()));
            });
        }
    }
}

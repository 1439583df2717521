/*
 * Sets up railroads and users through the program's own Register and Log In forms, with names made
 * unique so tests can share one database. NewRailroad seeds a registration key in the master
 * NewKey table and fills frmRegister. It queues answers for the key prompt and the confirmation
 * that follows, then clicks Next. Main and Build chain login and the main window's Build button.
 */
using System;
using Xunit;

namespace JALVONOR.Tests
{
    /// <summary>Railroads and users made through the program's own Register and Log In.</summary>
    public static class Yard
    {
        /// <summary>
        /// The name takes eight hex digits of a new GUID, e.g. "Rail" + "3f2a9c1b" gives
        /// "Rail3f2a9c1b".
        /// </summary>
        public static string NewName(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>Makes a new railroad with its administrator, through frmLogin's Register.</summary>
        public static frmLogin NewRailroad(string rail, string user, string password)
        {
            // The key must already be in NewKey, because it is what the test types into the
            // registration prompt.
            string key = NewName("K");
            clsCommonCommands.sendSQLCommand("INSERT INTO [JALVONORMaster].[dbo].[NewKey] VALUES (@p0)", key);
            frmLogin login = new frmLogin();
            login.Show();
            frmRegister register = Register(login);
            Ui.Get<System.Windows.Forms.RadioButton>(register, "optNew").Checked = true;
            Ui.Type(register, "txtUser", user);
            Ui.Type(register, "txtPass", password);
            Ui.Type(register, "txtRail", rail);
            // Both answers are queued before the click, because the modal dialogs open inside it
            // and Ui's timer answers them in order.
            Ui.Answer("OK", key);
            Ui.Answer("OK");
            Ui.Click(register, "cmdNext");
            return login;
        }

        public static frmRegister Register(frmLogin login)
        {
            Ui.Click(login, "cmdRegister");
            return Ui.Find<frmRegister>();
        }

        public static frmMain LogIn(frmLogin login, string user, string password)
        {
            Ui.Type(login, "txtUser", user);
            Ui.Type(login, "txtPass", password);
            Ui.Click(login, "cmdLogin");
            return Ui.Find<frmMain>();
        }

        /// <summary>A new railroad, logged in, at its main window.</summary>
        public static frmMain Main(string rail)
        {
            // The user name is the railroad name plus "u", and the password is "pw".
            return LogIn(NewRailroad(rail, rail + "u", "pw"), rail + "u", "pw");
        }

        /// <summary>A new railroad, logged in, with its build window open.</summary>
        public static frmBuild Build(string rail)
        {
            frmMain main = Main(rail);
            Ui.Click(main, "cmdBuild");
            return Ui.Find<frmBuild>();
        }

        public static void Sql(string rail, string sql, params string[] values)
        {
            // Every "[R]" in the text is replaced, so one statement can name the railroad's
            // database more than once.
            clsCommonCommands.sendSQLCommand(sql.Replace("[R]", "[" + rail + "]"), values);
        }
    }
}

/*
 * Creates a railroad with one user, then tries the login form with the password left empty and
 * then with a wrong one; each attempt is answered by an Error and the form stays open. A correct
 * login then sets frmVar.strRail to the railroad and hides the login form.
 */
using Xunit;

namespace JALVONOR.Tests
{
    public class LoginTests
    {
        [Fact]
        public void LogsInToTheUsersRailroad_AndRefusesAnEmptyFieldOrAWrongPassword()
        {
            Ui.Run(() =>
            {
                string rail = Yard.NewName("Rail");
                frmLogin login = Yard.NewRailroad(rail, rail + "u", "secret");

                Ui.Type(login, "txtUser", rail + "u");
                Ui.Answer("OK");
                Ui.Click(login, "cmdLogin");
                Assert.Equal("Error", System.Linq.Enumerable.Last(Ui.Answered));

                Ui.Type(login, "txtPass", "wrong");
                Ui.Answer("OK");
                Ui.Click(login, "cmdLogin");
                Assert.Equal("Error", System.Linq.Enumerable.Last(Ui.Answered));
                Assert.True(login.Visible);

                frmMain main = Yard.LogIn(login, rail + "u", "secret");
                Assert.Equal(rail, frmVar.strRail);
                Assert.False(login.Visible);
            });
        }
    }
}

using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>Issue 7: sign-in, CurrentDate and the caption every form parses.</summary>
    public class LoginTests : PosTest
    {
        public LoginTests(PosFixture fx) : base(fx) { }

        Login SignIn(string user, string pass)
        {
            var login = Ui.Show(new Login());
            Ui.Get<TextBox>(login, "txtUserId").Text = user;
            Ui.Get<TextBox>(login, "txtPassword").Text = pass;
            Ui.Click(login, "btnSignIn_Click");
            return login;
        }

        [Fact]
        public void AdminSignsInAndTheCaptionParsesBackToFirmDateAndSession()
        {
            var login = SignIn(PosFixture.User, PosFixture.Pass);
            var cd = Ui.Open<CurrentDate>();
            Assert.True(cd != null, "CurrentDate did not open; messages: " + string.Join(" | ", Boxes.Texts));
            Ui.Pump(() => false, 1);
            Ui.Click(cd, "btnOK_Click");
            string text = login.Text;
            // the same expressions the forms use to read the caption (CurrentDate, ReportLauncher, ItemMaster)
            Assert.Equal(PosFixture.Firm, Regex.Match(text, "->(.*?)-@-").Groups[1].Value.Trim());
            Assert.Equal(Fx.Session, new Regex(@"(\d+)[-](\d+)").Match(text.Substring(text.IndexOf("--") + 1)).Value);
            Assert.Equal(DateTime.Now.ToString("dd/MM/yyyy"), new Regex(@"(\d+)[/](\d+)[/](\d+)").Match(text).Value);
            Assert.EndsWith("---Admin", text);
            Assert.True(login.MainMenuStrip.Enabled);
            Assert.Equal(PosFixture.User, login.uid);
        }

        [Fact]
        public void WrongPasswordAndUnknownUserAreRefused()
        {
            var login = SignIn(PosFixture.User, "wrong");
            Assert.Contains("Incorrect Password", Boxes.Texts);
            Assert.Equal("", Ui.Get<TextBox>(login, "txtPassword").Text);
            Ui.Get<TextBox>(login, "txtUserId").Text = "nobody";
            Ui.Get<TextBox>(login, "txtPassword").Text = PosFixture.Pass;
            Ui.Click(login, "btnSignIn_Click");
            Assert.Contains("Incorrect User Id", Boxes.Texts);
            Ui.Pump(() => false, 1);
            Assert.Empty(Application.OpenForms.OfType<CurrentDate>());
            Assert.False(login.MainMenuStrip.Enabled);
        }
    }
}

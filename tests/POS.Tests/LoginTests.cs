using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>Sign-in, CurrentDate and the caption every form parses.</summary>
    public class LoginTests : PosTest
    {
        public LoginTests(PosFixture fx) : base(fx) { }

        [Fact]
        public void AdminSignsInAndTheCaptionParsesBackToFirmDateAndSession()
        {
            var login = SignIn();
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
            var login = SignIn(PosFixture.User, "wrong", false);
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

        /// <summary>Add Value for a user who is not an admin, as the other permission menus: no permission row opens nothing,
        /// an inactive one asks for the supervisor with that menu.</summary>
        [Fact]
        public void AddValueWithAnInactivePermissionAsksTheSupervisor()
        {
            var login = SignIn();
            Ui.Set(login, "uid", "cashier9");
            Ui.Set(login, "userlevel", "User");
            Ui.Click(login, "addValueToolStripMenuItem_Click");
            Ui.Pump(() => false, 1);
            Assert.Empty(Application.OpenForms.OfType<AdminLogin>());
            Db.Query("insert into APOS_UserPermission(Active,Menu_Name,User_Id) values('N','AV-Add Value','cashier9')");
            Ui.Click(login, "addValueToolStripMenuItem_Click");
            Assert.Equal("AV-Add Value", Ui.Open<AdminLogin>()?.menuname);
            Assert.Empty(Application.OpenForms.OfType<ADDVALUE>());
        }

        /// <summary>Restructure again on a database a run left part way (one column and one table still to come):
        /// the steps already there are passed over, the pending ones applied, and order saves still reach ORDERRECORD.</summary>
        [Fact]
        public void RestructureAgainAppliesThePendingSteps()
        {
            Db.Query("alter table APOS_Customer drop column Cust_StateCode");
            Db.Query("drop table AUTO_Chef");
            Ui.Click(Ui.Show(new Login()), "btnReStructure_Click");
            Assert.Empty(Boxes.Texts);
            Assert.Equal("Cust_StateCode", Db.Query("select Cust_StateCode from APOS_Customer where 1=0").Columns[0].ColumnName);
            Assert.Equal(0, Db.Query("select Chef from AUTO_Chef").Rows.Count);
            Bills.Proc("ORDERRECORD", "@Action", "TBLORDERCHECK", "@Order_No", "1", "@Prefix", "O", "@POS_Code", PosFixture.Pos);
        }
    }
}

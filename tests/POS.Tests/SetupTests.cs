/*
 * Checks what first-run set-up left behind against the fixture's constants. These include the
 * company rows in PCS_INFO, the encrypted admin password, the open session, the bill series, tax
 * structures and forms. The tests also read back the terminal and licence files that DataLAccess
 * and Login use, and check the guard against creating a company database twice. Private methods of
 * CreateCompany and ItemMaster are invoked through Ui.Call on forms that are never shown. The
 * expiry test rewrites the licence files and restores a thirty-day expiry in finally, the expiry
 * the licence-reading test expects.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>First-run set-up, the company database, the terminal and demo licence files.</summary>
    public class SetupTests : PosTest
    {
        public SetupTests(PosFixture fx) : base(fx) { }

        [Fact]
        public void CreateCompanyWritesCompanyAdminSessionSeriesAndSeeds()
        {
            var info = Db.Query("select User_Level, Company_Code, Company_Name, Supervisor_Password from PCS_INFO order by User_Level");
            // Expects two company rows, one per user level, both with the fixture's code and name.
            Assert.Equal(2, info.Rows.Count);
            foreach (System.Data.DataRow r in info.Rows)
            {
                Assert.Equal(PosFixture.Code, r["Company_Code"].ToString());
                Assert.Equal(PosFixture.Firm, r["Company_Name"].ToString());
            }
            string pwd = Db.Scalar("select User_Password from AUTO_Login where User_Id=@u and User_Level='Admin'", "@u", PosFixture.User);
            // The stored password differs from the plain one but decrypts back to it with
            // EDPassword.
            Assert.NotEqual(PosFixture.Pass, pwd);
            Assert.Equal(PosFixture.Pass, POS.Class.EDPassword.Decrypt(pwd));
            Assert.Equal("True", Db.Scalar("select Status from AUTO_Session where Session=@s and Firm=@f", "@s", Fx.Session, "@f", PosFixture.Firm));
            Assert.Equal("B", Db.Scalar("select Prefix from APOS_Series_Master where OrderBill='B-Bill' and POS_Code=@p", "@p", PosFixture.Pos));
            // Expects an exact count of seeded tax structures, while forms need only be present.
            Assert.Equal("13", Db.Scalar("select count(*) from APOS_Tax_Structure"));
            Assert.NotEqual("0", Db.Scalar("select count(*) from APOS_Form"));
        }

        /// <summary>A second CREATE DATABASE of the same name is refused, so set-up cannot overwrite a company.</summary>
        [Fact]
        public void CreateCompanyRefusesAnExistingDatabase()
        {
            // The fixture's database already exists, so a second CREATEDATABASE must fail with a
            // SqlException.
            using (var cc = new CreateCompany())
                Assert.ThrowsAny<SqlException>(() => Ui.Call(cc, "CREATEDATABASE"));
        }

        /// <summary>A number series through ItemMaster: the current number is handed out and the series moves on.</summary>
        [Fact]
        public void ItemCodeSeriesHandsOutAndAdvances()
        {
            using (var im = new ItemMaster())
            {
                // Sets the form's firm directly, because the form is never shown and its Load
                // event never fires.
                Ui.Set(im, "firm", PosFixture.Firm);
                var code = Ui.Get<TextBox>(im, "txtICode");
                // GETITEMSERIES only shows the current number, while each GETITEMCURRSERIES shows
                // it and moves the series on. Two GETITEMCURRSERIES calls therefore leave
                // GETITEMSERIES two numbers past the first.
                Ui.Call(im, "GETITEMSERIES");
                string next = code.Text;
                Ui.Call(im, "GETITEMCURRSERIES");
                Assert.Equal(next, code.Text);
                Ui.Call(im, "GETITEMCURRSERIES");
                Assert.Equal(IncrementCode(next), code.Text);
                Ui.Call(im, "GETITEMSERIES");
                Assert.Equal(IncrementCode(IncrementCode(next)), code.Text);
            }
            Assert.Empty(Boxes.Texts);
        }

        /// <summary>
        /// Adds one to the trailing digits and keeps their width, so "IT0099" gives "IT0100". "999"
        /// gives "1000", since PadLeft never shortens. A code with no trailing digits fails in
        /// long.Parse.
        /// </summary>
        static string IncrementCode(string code)
        {
            int i = code.Length;
            while (i > 0 && char.IsDigit(code[i - 1])) i--;
            string digits = code.Substring(i);
            return code.Substring(0, i) + (long.Parse(digits) + 1).ToString().PadLeft(digits.Length, '0');
        }

        [Fact]
        public void TerminalInfoWrittenBySetUpIsReadBackByDataLAccess()
        {
            string file = File.ReadAllText("C:\\JALNOREX\\TerminalInfo.txt");
            // The terminal file must not hold the database name as plain text, yet DataLAccess
            // still resolves it.
            Assert.DoesNotContain(Fx.Database, file);
            var dlac = new DataLAccess();
            dlac.CreateConnection();
            var b = new SqlConnectionStringBuilder(dlac.SqlCon.ConnectionString);
            // The server is the fixture's local SQL port, written as host,port.
            Assert.Equal("127.0.0.1," + Fx.SqlPort, b.DataSource);
            Assert.Equal(Fx.Database, b.InitialCatalog);
            Assert.Equal("sa", b.UserID);
            // The terminal's company row, at level T, carries the firm name.
            Assert.Equal(PosFixture.Firm, Db.Scalar("select Company_Name from PCS_INFO where User_Level='T'"));
        }

        /// <summary>The demo licence as Login parses it, then the sign-in panel LOGINLOAD fills.</summary>
        [Fact]
        public void LoginReadsTheDemoLicenceAndOffersSessionAndCompany()
        {
            string demo = new DataDemoLicAccess().ConnectionString();
            // The licence string gives type, product, an install date of today and an expiry
            // thirty days on, both as dd/MM/yyyy.
            Assert.Equal("InstallationType=Demo;SoftwareName=Restaurant;InstallDate=" + DateTime.Now.ToString("dd/MM/yyyy") + ";ExpiryDate=" + DateTime.Now.AddDays(30).ToString("dd/MM/yyyy"), demo);
            var login = Ui.Show(new Login());
            Assert.Equal("Demo", login.installationType);
            Assert.Equal("Restaurant", login.softwareName);
            Assert.Equal(DateTime.Now.AddDays(30).ToString("dd/MM/yyyy"), login.lexpdate);
            // LOGINLOAD selects the fixture's session and company code, and the hidden reminder
            // panel means the licence is current.
            Assert.Equal(Fx.Session, Ui.Get<ComboBox>(login, "cmbSession").Text);
            Assert.Equal(PosFixture.Code, Ui.Get<ComboBox>(login, "cmbCCode").Text);
            Assert.False(Ui.Get<Panel>(login, "pnlReminder").Visible);
            Assert.Empty(Boxes.Texts);
        }

        /// <summary>A demo licence that ends today has expired: the reminder panel shows and no sign-in is offered.</summary>
        [Fact]
        public void ExpiredDemoLicenceShowsTheExpiryPanel()
        {
            // An expiry of today counts as expired.
            Fx.WriteTerminalFiles(DateTime.Now);
            try
            {
                var login = Ui.Show(new Login());
                Assert.True(Ui.Get<Panel>(login, "pnlReminder").Visible);
                Assert.Equal("Demo License Has Been Expired...", Ui.Get<Label>(login, "lbllicenseexp").Text);
                // No company is offered while the licence is expired.
                Assert.Equal("", Ui.Get<ComboBox>(login, "cmbCCode").Text);
            }
            finally { Fx.WriteTerminalFiles(DateTime.Now.AddDays(30)); }
        }
    }
}

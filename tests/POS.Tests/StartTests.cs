/*
 * Starts Login with an empty temporary working directory and pumps messages for up to sixty
 * seconds until a ConnectionString form opens, then checks that Login is still visible.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection never run in parallel with this one.
    /// </summary>
    [Collection("pos")]
    public class StartTests
    {
        [Fact]
        public void FirstWindowComesUpAndSendsANewInstallToSetUp()
        {
            string dir = Path.Combine(Path.GetTempPath(), "pos-start-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string old = Environment.CurrentDirectory;
            // Switches the working directory to the new empty folder; finally puts the old one
            // back whether or not the asserts pass.
            Environment.CurrentDirectory = dir;
            try
            {
                Application.EnableVisualStyles();
                var login = new Login();
                login.Show();
                var until = DateTime.Now.AddSeconds(60);
                // Loops until the form appears or the deadline passes; the asserts below report
                // which.
                while (DateTime.Now < until && !Application.OpenForms.OfType<ConnectionString>().Any())
                    Application.DoEvents();
                Assert.True(login.Visible);
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is ConnectionString);
                // Disposes every open form so no window outlives the test.
                foreach (var f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            }
            finally { Environment.CurrentDirectory = old; }
        }
    }
}

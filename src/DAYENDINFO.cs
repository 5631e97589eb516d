using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Opened by its callers as an owner or a target; its own screen is not in the first commit. It holds only what they use.
    /// </summary>
    public class DAYENDINFO : Form
    {
        private string userlevel, userid;

        public DAYENDINFO()
        {
            InitializeComponent();
        }

        public void LevelDATA(string level, string passuid)
        {
            userlevel = level;
            userid = passuid;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            ClientSize = new Size(400, 120);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "DAYENDINFO";
            ResumeLayout(false);
        }
    }
}

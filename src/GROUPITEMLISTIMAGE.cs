using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Opened by its callers as an owner or a target; its own screen is not in the first commit. It holds only what they use.
    /// </summary>
    public class GROUPITEMLISTIMAGE : Form
    {
        private string session, firm;

        public GROUPITEMLISTIMAGE()
        {
            InitializeComponent();
        }

        public void GRPDATA(string ssn, string fm)
        {
            session = ssn;
            firm = fm;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            ClientSize = new Size(400, 120);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "GROUPITEMLISTIMAGE";
            ResumeLayout(false);
        }
    }
}

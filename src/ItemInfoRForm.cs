using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Opened by its callers as an owner or a target; its own screen is not in the first commit. It holds only what they use.
    /// </summary>
    public class ItemInfoRForm : Form
    {
        private string firm, session;

        public ItemInfoRForm()
        {
            InitializeComponent();
        }

        public void DATAFM(string fm, string ssn)
        {
            firm = fm;
            session = ssn;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            ClientSize = new Size(400, 120);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ItemInfoRForm";
            ResumeLayout(false);
        }
    }
}

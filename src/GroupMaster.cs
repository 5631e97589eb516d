using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Opened by its callers as an owner or a target; its own screen is not in the first commit. It holds only what they use.
    /// </summary>
    public class GroupMaster : Form
    {
        private ItemMaster ownerForm;
        private string cg, firm;

        public GroupMaster(ItemMaster ownerForm)
        {
            this.ownerForm = ownerForm;
            InitializeComponent();
        }

        public void IGDATA(string str, string fm)
        {
            cg = str;
            firm = fm;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            ClientSize = new Size(400, 120);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "GROUP MASTER";
            ResumeLayout(false);
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Opened by its callers as an owner or a target; its own screen is not in the first commit. It holds only what they use.
    /// </summary>
    public class ItemCategoryMaster : Form
    {
        private ItemMaster ownerForm;
        private string cg, firm;
        public TextBox txtCode;
        private Label lblCode;

        public ItemCategoryMaster(ItemMaster ownerForm)
        {
            this.ownerForm = ownerForm;
            InitializeComponent();
        }

        public void ICDATA(string str, string fm)
        {
            cg = str;
            firm = fm;
        }

        public void PassValue(string code, string name)
        {
            txtCode.Text = code;
            lblCode.Text = name;
        }

        private void InitializeComponent()
        {
            txtCode = new TextBox();
            lblCode = new Label();
            SuspendLayout();
            txtCode.Location = new Point(12, 12);
            txtCode.Name = "txtCode";
            txtCode.Size = new Size(150, 22);
            txtCode.TabIndex = 0;
            lblCode.Location = new Point(170, 15);
            lblCode.AutoSize = true;
            Controls.Add(txtCode);
            Controls.Add(lblCode);
            ClientSize = new Size(400, 120);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ITEM CATEGORY MASTER";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

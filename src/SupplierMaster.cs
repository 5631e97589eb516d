/*
 * Gives other forms two targets to fill. PassValue puts a picked code in the item category text
 * box and its name in the label beside it, and PassValue1 does the same for the combo box below
 * it. Nothing is looked up or checked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Opened by its callers as an owner or a target; its own screen is not in the first commit. It holds only what they use.
    /// </summary>
    public class SupplierMaster : Form
    {
        public TextBox txtItemCategory;
        public ComboBox cmbSCode;
        private Label lblItemCategory;
        private Label lblSCode;

        public SupplierMaster()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string name)
        {
            txtItemCategory.Text = code;
            lblItemCategory.Text = name;
        }

        public void PassValue1(string code, string name)
        {
            cmbSCode.Text = code;
            lblSCode.Text = name;
        }

        private void InitializeComponent()
        {
            txtItemCategory = new TextBox();
            cmbSCode = new ComboBox();
            lblItemCategory = new Label();
            lblSCode = new Label();
            SuspendLayout();
            txtItemCategory.Location = new Point(12, 12);
            txtItemCategory.Name = "txtItemCategory";
            txtItemCategory.Size = new Size(150, 22);
            txtItemCategory.TabIndex = 0;
            lblItemCategory.Location = new Point(170, 15);
            lblItemCategory.AutoSize = true;
            Controls.Add(txtItemCategory);
            Controls.Add(lblItemCategory);
            cmbSCode.Location = new Point(12, 42);
            cmbSCode.Name = "cmbSCode";
            cmbSCode.Size = new Size(150, 22);
            cmbSCode.TabIndex = 1;
            lblSCode.Location = new Point(170, 45);
            lblSCode.AutoSize = true;
            Controls.Add(cmbSCode);
            Controls.Add(lblSCode);
            ClientSize = new Size(400, 120);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "SUPPLIER MASTER";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

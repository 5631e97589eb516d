using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Opened by its callers as an owner or a target; its own screen is not in the first commit. It holds only what they use.
    /// </summary>
    public class PurchaseOrder : Form
    {
        public TextBox txtSupplier;
        public TextBox txtEmpCode;
        public TextBox txtCode;
        public TextBox txtRate;
        public TextBox txtRefNo;
        private Label lblSupplier;
        private Label lblEmpCode;
        private Label lblCode;
        private Label lblRefNo;

        public PurchaseOrder()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string name)
        {
            txtSupplier.Text = code;
            lblSupplier.Text = name;
        }

        public void PassValue1(string code, string name)
        {
            txtEmpCode.Text = code;
            lblEmpCode.Text = name;
        }

        public void PassValue2(string code, string name)
        {
            txtCode.Text = code;
            lblCode.Text = name;
        }

        public void PassValue3(string code, string name)
        {
            txtRefNo.Text = code;
            lblRefNo.Text = name;
        }

        private void InitializeComponent()
        {
            txtSupplier = new TextBox();
            txtEmpCode = new TextBox();
            txtCode = new TextBox();
            txtRate = new TextBox();
            txtRefNo = new TextBox();
            lblSupplier = new Label();
            lblEmpCode = new Label();
            lblCode = new Label();
            lblRefNo = new Label();
            SuspendLayout();
            txtSupplier.Location = new Point(12, 12);
            txtSupplier.Name = "txtSupplier";
            txtSupplier.Size = new Size(150, 22);
            txtSupplier.TabIndex = 0;
            lblSupplier.Location = new Point(170, 15);
            lblSupplier.AutoSize = true;
            Controls.Add(txtSupplier);
            Controls.Add(lblSupplier);
            txtEmpCode.Location = new Point(12, 42);
            txtEmpCode.Name = "txtEmpCode";
            txtEmpCode.Size = new Size(150, 22);
            txtEmpCode.TabIndex = 1;
            lblEmpCode.Location = new Point(170, 45);
            lblEmpCode.AutoSize = true;
            Controls.Add(txtEmpCode);
            Controls.Add(lblEmpCode);
            txtCode.Location = new Point(12, 72);
            txtCode.Name = "txtCode";
            txtCode.Size = new Size(150, 22);
            txtCode.TabIndex = 2;
            lblCode.Location = new Point(170, 75);
            lblCode.AutoSize = true;
            Controls.Add(txtCode);
            Controls.Add(lblCode);
            txtRate.Location = new Point(12, 102);
            txtRate.Name = "txtRate";
            txtRate.Size = new Size(150, 22);
            txtRate.TabIndex = 3;
            Controls.Add(txtRate);
            txtRefNo.Location = new Point(12, 132);
            txtRefNo.Name = "txtRefNo";
            txtRefNo.Size = new Size(150, 22);
            txtRefNo.TabIndex = 4;
            lblRefNo.Location = new Point(170, 135);
            lblRefNo.AutoSize = true;
            Controls.Add(txtRefNo);
            Controls.Add(lblRefNo);
            ClientSize = new Size(400, 172);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "PURCHASE ORDER";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

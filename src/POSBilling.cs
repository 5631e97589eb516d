using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Opened by its callers as an owner or a target; its own screen is not in the first commit. It holds only what they use.
    /// </summary>
    public class POSBilling : Form
    {
        private string cashier, userlevel, custcode;
        public TextBox txtCode;
        public NumericUpDown numericUpDown1;
        public TextBox txtMRP;
        private Label lblCode;

        public POSBilling()
        {
            InitializeComponent();
        }

        public void SNMDATA(string snm)
        {
            cashier = string.IsNullOrEmpty(snm) ? "Admin" : snm;
        }

        public void SNMLEVEL(string lel)
        {
            userlevel = lel;
        }

        public void PassMRP(string mrp)
        {
            txtMRP.Text = mrp;
        }

        public void PassValue(string code)
        {
            custcode = code;
        }

        public void PassValue1(string code, string name)
        {
            txtCode.Text = code;
            lblCode.Text = name;
        }

        private void InitializeComponent()
        {
            txtCode = new TextBox();
            numericUpDown1 = new NumericUpDown();
            txtMRP = new TextBox();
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
            numericUpDown1.Location = new Point(12, 42);
            numericUpDown1.Name = "numericUpDown1";
            numericUpDown1.Size = new Size(150, 22);
            numericUpDown1.TabIndex = 1;
            Controls.Add(numericUpDown1);
            txtMRP.Location = new Point(12, 72);
            txtMRP.Name = "txtMRP";
            txtMRP.Size = new Size(150, 22);
            txtMRP.TabIndex = 2;
            Controls.Add(txtMRP);
            ClientSize = new Size(400, 120);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "POS BILLING";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

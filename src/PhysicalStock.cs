using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Opened by its callers as an owner or a target; its own screen is not in the first commit. It holds only what they use.
    /// </summary>
    public class PhysicalStock : Form
    {
        public TextBox txtCode;
        public TextBox txtMRP;
        private Label lblCode;

        public PhysicalStock()
        {
            InitializeComponent();
        }

        public void PassMRP(string mrp)
        {
            txtMRP.Text = mrp;
        }

        public void PassValue(string code, string name)
        {
            txtCode.Text = code;
            lblCode.Text = name;
        }

        private void InitializeComponent()
        {
            txtCode = new TextBox();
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
            txtMRP.Location = new Point(12, 42);
            txtMRP.Name = "txtMRP";
            txtMRP.Size = new Size(150, 22);
            txtMRP.TabIndex = 1;
            Controls.Add(txtMRP);
            ClientSize = new Size(400, 120);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "PHYSICAL STOCK";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

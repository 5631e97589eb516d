using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Opened by its callers as an owner or a target; its own screen is not in the first commit. It holds only what they use.
    /// </summary>
    public class SettlementCodeMaster : Form
    {
        public TextBox txtSCode;
        private Label lblSCode;

        public SettlementCodeMaster()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string name)
        {
            txtSCode.Text = code;
            lblSCode.Text = name;
        }

        private void InitializeComponent()
        {
            txtSCode = new TextBox();
            lblSCode = new Label();
            SuspendLayout();
            txtSCode.Location = new Point(12, 12);
            txtSCode.Name = "txtSCode";
            txtSCode.Size = new Size(150, 22);
            txtSCode.TabIndex = 0;
            lblSCode.Location = new Point(170, 15);
            lblSCode.AutoSize = true;
            Controls.Add(txtSCode);
            Controls.Add(lblSCode);
            ClientSize = new Size(400, 120);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "SETTLEMENT CODE MASTER";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

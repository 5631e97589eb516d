using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Opened by its callers as an owner or a target; its own screen is not in the first commit. It holds only what they use.
    /// </summary>
    public class PARTYLEDGER : Form
    {
        public TextBox txtPARTY;
        private Label lblPARTY;

        public PARTYLEDGER()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string name)
        {
            txtPARTY.Text = code;
            lblPARTY.Text = name;
        }

        private void InitializeComponent()
        {
            txtPARTY = new TextBox();
            lblPARTY = new Label();
            SuspendLayout();
            txtPARTY.Location = new Point(12, 12);
            txtPARTY.Name = "txtPARTY";
            txtPARTY.Size = new Size(150, 22);
            txtPARTY.TabIndex = 0;
            lblPARTY.Location = new Point(170, 15);
            lblPARTY.AutoSize = true;
            Controls.Add(txtPARTY);
            Controls.Add(lblPARTY);
            ClientSize = new Size(400, 120);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "PARTY LEDGER";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

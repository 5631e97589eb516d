/*
 * Holds two code-and-name pairs. PassValue writes the first code box and its label, and PassValue1
 * writes the second, so a picker fills a slot by which method it calls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Opened by its callers as an owner or a target; its own screen is not in the first commit. It holds only what they use.
    /// </summary>
    public class ARSettlement : Form
    {
        public TextBox txtSCode;
        public TextBox txtCCode;
        private Label lblSCode;
        private Label lblCCode;

        public ARSettlement()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string name)
        {
            txtSCode.Text = code;
            lblSCode.Text = name;
        }

        public void PassValue1(string code, string name)
        {
            txtCCode.Text = code;
            lblCCode.Text = name;
        }

        /// <summary>
        /// Each label sits to the right of its box and autosizes to fit the name passed in.
        /// </summary>
        private void InitializeComponent()
        {
            txtSCode = new TextBox();
            txtCCode = new TextBox();
            lblSCode = new Label();
            lblCCode = new Label();
            SuspendLayout();
            txtSCode.Location = new Point(12, 12);
            txtSCode.Name = "txtSCode";
            txtSCode.Size = new Size(150, 22);
            txtSCode.TabIndex = 0;
            lblSCode.Location = new Point(170, 15);
            lblSCode.AutoSize = true;
            Controls.Add(txtSCode);
            Controls.Add(lblSCode);
            txtCCode.Location = new Point(12, 42);
            txtCCode.Name = "txtCCode";
            txtCCode.Size = new Size(150, 22);
            txtCCode.TabIndex = 1;
            lblCCode.Location = new Point(170, 45);
            lblCCode.AutoSize = true;
            Controls.Add(txtCCode);
            Controls.Add(lblCCode);
            ClientSize = new Size(400, 120);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "AR SETTLEMENT";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

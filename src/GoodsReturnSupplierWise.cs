using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Opened by its callers as an owner or a target; its own screen is not in the first commit. It holds only what they use.
    /// </summary>
    public class GoodsReturnSupplierWise : Form
    {
        /// <summary>
        /// Public so callers can read the chosen codes straight from the boxes.
        /// </summary>
        public TextBox txtFSCode;
        public TextBox txtTSCode;
        private Label lblFSCode;
        private Label lblTSCode;

        public GoodsReturnSupplierWise()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the first code box and its name label, and the label sizes itself to the name.
        /// </summary>
        public void PassValue1(string code, string name)
        {
            txtFSCode.Text = code;
            lblFSCode.Text = name;
        }

        /// <summary>
        /// Same as PassValue1, but for the second code box and its label.
        /// </summary>
        public void PassValue2(string code, string name)
        {
            txtTSCode.Text = code;
            lblTSCode.Text = name;
        }

        private void InitializeComponent()
        {
            txtFSCode = new TextBox();
            txtTSCode = new TextBox();
            lblFSCode = new Label();
            lblTSCode = new Label();
            SuspendLayout();
            txtFSCode.Location = new Point(12, 12);
            txtFSCode.Name = "txtFSCode";
            txtFSCode.Size = new Size(150, 22);
            txtFSCode.TabIndex = 0;
            lblFSCode.Location = new Point(170, 15);
            lblFSCode.AutoSize = true;
            Controls.Add(txtFSCode);
            Controls.Add(lblFSCode);
            txtTSCode.Location = new Point(12, 42);
            txtTSCode.Name = "txtTSCode";
            txtTSCode.Size = new Size(150, 22);
            txtTSCode.TabIndex = 1;
            lblTSCode.Location = new Point(170, 45);
            lblTSCode.AutoSize = true;
            Controls.Add(txtTSCode);
            Controls.Add(lblTSCode);
            ClientSize = new Size(400, 120);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "GOODS RETURN SUPPLIER WISE";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Opened by its callers as an owner or a target; its own screen is not in the first commit. It holds only what they use.
    /// </summary>
    public class ReturnForm : Form
    {
        public TextBox txtCode;
        /// <summary>
        /// The NumericUpDown keeps its default 0 to 100 range in whole steps.
        /// </summary>
        public NumericUpDown numericUpDown1;
        public ComboBox cmbSCode;
        public TextBox txtRefNo;
        public TextBox txtMRP;
        private Label lblCode;
        private Label lblSCode;
        private Label lblRefNo;

        public ReturnForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the MRP text as given, with no parsing or checking.
        /// </summary>
        public void PassMRP(string mrp)
        {
            txtMRP.Text = mrp;
        }

        /// <summary>
        /// Lookup callbacks fill the code box and show the returned name in the label beside it.
        /// </summary>
        public void PassValue(string code, string name)
        {
            txtCode.Text = code;
            lblCode.Text = name;
        }

        public void PassValue1(string code, string name)
        {
            cmbSCode.Text = code;
            lblSCode.Text = name;
        }

        public void PassValue2(string code, string name)
        {
            txtRefNo.Text = code;
            lblRefNo.Text = name;
        }

        private void InitializeComponent()
        {
            txtCode = new TextBox();
            numericUpDown1 = new NumericUpDown();
            cmbSCode = new ComboBox();
            txtRefNo = new TextBox();
            txtMRP = new TextBox();
            lblCode = new Label();
            lblSCode = new Label();
            lblRefNo = new Label();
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
            cmbSCode.Location = new Point(12, 72);
            cmbSCode.Name = "cmbSCode";
            cmbSCode.Size = new Size(150, 22);
            cmbSCode.TabIndex = 2;
            lblSCode.Location = new Point(170, 75);
            lblSCode.AutoSize = true;
            Controls.Add(cmbSCode);
            Controls.Add(lblSCode);
            txtRefNo.Location = new Point(12, 102);
            txtRefNo.Name = "txtRefNo";
            txtRefNo.Size = new Size(150, 22);
            txtRefNo.TabIndex = 3;
            lblRefNo.Location = new Point(170, 105);
            lblRefNo.AutoSize = true;
            Controls.Add(txtRefNo);
            Controls.Add(lblRefNo);
            txtMRP.Location = new Point(12, 132);
            txtMRP.Name = "txtMRP";
            txtMRP.Size = new Size(150, 22);
            txtMRP.TabIndex = 4;
            Controls.Add(txtMRP);
            ClientSize = new Size(400, 172);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "GOODS RETURN";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

/*
 * A form that other screens fill with a code, an MRP and a quantity. PassValue, PassValue1 and
 * PassValue2 each put a code into one control and its name into the label beside it, and PassMRP
 * fills only the MRP box, which has no label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Opened by its callers as an owner or a target; its own screen is not in the first commit. It holds only what they use.
    /// </summary>
    public class Wastage : Form
    {
        public TextBox txtCode;
        /// <summary>
        /// Minimum and Maximum are left at the NumericUpDown defaults of 0 and 100, so a caller
        /// setting Value to 150 gets an ArgumentOutOfRangeException.
        /// </summary>
        public NumericUpDown numericUpDown1;
        public ComboBox cmbECode;
        public TextBox txtRefNo;
        public TextBox txtMRP;
        private Label lblCode;
        private Label lblECode;
        private Label lblRefNo;

        public Wastage()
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

        public void PassValue1(string code, string name)
        {
            cmbECode.Text = code;
            lblECode.Text = name;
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
            cmbECode = new ComboBox();
            txtRefNo = new TextBox();
            txtMRP = new TextBox();
            lblCode = new Label();
            lblECode = new Label();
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
            cmbECode.Location = new Point(12, 72);
            cmbECode.Name = "cmbECode";
            cmbECode.Size = new Size(150, 22);
            cmbECode.TabIndex = 2;
            lblECode.Location = new Point(170, 75);
            lblECode.AutoSize = true;
            Controls.Add(cmbECode);
            Controls.Add(lblECode);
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
            Text = "WASTAGE";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

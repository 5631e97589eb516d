/*
 * Collects values that other forms push in: a cashier name, an MRP, a weighed-item rate set and
 * two code-name pairs. Only the MRP and the second pair reach the screen, the rest stays in
 * private fields, and each call overwrites what an earlier one stored.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Opened by its callers as an owner or a target; its own screen is not in the first commit. It holds only what they use.
    /// </summary>
    public class BillModify : Form
    {
        private string cashier, weighttype, getweighrate, getweighptax, getweighpcost, getweighuom, custcode, custname;
        public TextBox txtCode;
        public NumericUpDown numericUpDown3;
        public TextBox txtMRP;
        private Label lblCode;

        public BillModify()
        {
            InitializeComponent();
        }

        public void SNMDATA(string snm)
        {
            // A null or empty name falls back to "Admin", so cashier is never blank after this
            // call.
            cashier = string.IsNullOrEmpty(snm) ? "Admin" : snm;
        }

        public void PassMRP(string mrp)
        {
            txtMRP.Text = mrp;
        }

        public void PassOTITEMRATE(string ottype, string otrt, string otgst, string otcost, string otuom)
        {
            weighttype = ottype;
            getweighrate = otrt;
            getweighptax = otgst;
            getweighpcost = otcost;
            getweighuom = otuom;
        }

        /// <summary>
        /// Unlike PassValue1, this keeps the pair in fields and touches no control.
        /// </summary>
        public void PassValue(string code, string name)
        {
            custcode = code;
            custname = name;
        }

        public void PassValue1(string code, string name)
        {
            txtCode.Text = code;
            lblCode.Text = name;
        }

        private void InitializeComponent()
        {
            txtCode = new TextBox();
            numericUpDown3 = new NumericUpDown();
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
            numericUpDown3.Location = new Point(12, 42);
            numericUpDown3.Name = "numericUpDown3";
            numericUpDown3.Size = new Size(150, 22);
            numericUpDown3.TabIndex = 1;
            Controls.Add(numericUpDown3);
            txtMRP.Location = new Point(12, 72);
            txtMRP.Name = "txtMRP";
            txtMRP.Size = new Size(150, 22);
            txtMRP.TabIndex = 2;
            Controls.Add(txtMRP);
            ClientSize = new Size(400, 120);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "BILL MODIFY";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

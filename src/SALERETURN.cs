using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Opened by its callers as an owner or a target; its own screen is not in the first commit. It holds only what they use.
    /// </summary>
    public class SALERETURN : Form
    {
        /// <summary>
        /// Cashier and the weighed-item values are held for the form and are set only through the
        /// methods below.
        /// </summary>
        private string cashier, weighttype, getweighrate, getweighptax, getweighpcost, getweighuom;
        public TextBox txtCustomer;
        public TextBox txtCode;
        public TextBox txtMRP;
        private Label lblCustomer;
        private Label lblCode;

        public SALERETURN()
        {
            InitializeComponent();
        }

        public void SNMDATA(string snm)
        {
            // A null or empty name falls back to "Admin".
            cashier = string.IsNullOrEmpty(snm) ? "Admin" : snm;
        }

        /// <summary>
        /// The rate, tax, cost and unit values are stored as strings, with no parsing here.
        /// </summary>
        public void PassOTITEMRATE(string ottype, string otrt, string otgst, string otcost, string otuom)
        {
            weighttype = ottype;
            getweighrate = otrt;
            getweighptax = otgst;
            getweighpcost = otcost;
            getweighuom = otuom;
        }

        /// <summary>
        /// The customer code goes in the box and the name in the label beside it.
        /// </summary>
        public void PassValue(string code, string name)
        {
            txtCustomer.Text = code;
            lblCustomer.Text = name;
        }

        /// <summary>
        /// The item code goes in the box and the name in the label beside it.
        /// </summary>
        public void PassValue1(string code, string name)
        {
            txtCode.Text = code;
            lblCode.Text = name;
        }

        private void InitializeComponent()
        {
            txtCustomer = new TextBox();
            txtCode = new TextBox();
            txtMRP = new TextBox();
            lblCustomer = new Label();
            lblCode = new Label();
            SuspendLayout();
            txtCustomer.Location = new Point(12, 12);
            txtCustomer.Name = "txtCustomer";
            txtCustomer.Size = new Size(150, 22);
            txtCustomer.TabIndex = 0;
            lblCustomer.Location = new Point(170, 15);
            lblCustomer.AutoSize = true;
            Controls.Add(txtCustomer);
            Controls.Add(lblCustomer);
            txtCode.Location = new Point(12, 42);
            txtCode.Name = "txtCode";
            txtCode.Size = new Size(150, 22);
            txtCode.TabIndex = 1;
            lblCode.Location = new Point(170, 45);
            lblCode.AutoSize = true;
            Controls.Add(txtCode);
            Controls.Add(lblCode);
            txtMRP.Location = new Point(12, 72);
            txtMRP.Name = "txtMRP";
            txtMRP.Size = new Size(150, 22);
            txtMRP.TabIndex = 2;
            Controls.Add(txtMRP);
            ClientSize = new Size(400, 120);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "SALE RETURN";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

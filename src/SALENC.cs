using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Opened by its callers as an owner or a target; its own screen is not in the first commit. It holds only what they use.
    /// </summary>
    public class SALENC : Form
    {
        private string cashier, userlevel, weighttype, getweighrate, getweighptax, getweighpcost, getweighuom, custcode;
        public TextBox txtDescription;

        public SALENC()
        {
            InitializeComponent();
        }

        public void SNMDATA(string snm)
        {
            // A null or empty name falls back to "Admin".
            cashier = string.IsNullOrEmpty(snm) ? "Admin" : snm;
        }

        public void SNMLEVEL(string lel)
        {
            userlevel = lel;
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
        /// Stores the customer code and changes nothing on screen.
        /// </summary>
        public void PassCustCode(string code)
        {
            custcode = code;
        }

        private void InitializeComponent()
        {
            txtDescription = new TextBox();
            SuspendLayout();
            txtDescription.Location = new Point(12, 12);
            txtDescription.Name = "txtDescription";
            txtDescription.Size = new Size(150, 22);
            txtDescription.TabIndex = 0;
            Controls.Add(txtDescription);
            ClientSize = new Size(400, 120);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "SALE NC";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

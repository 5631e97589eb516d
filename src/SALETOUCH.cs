using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Opened by its callers as an owner or a target; its own screen is not in the first commit. It holds only what they use.
    /// </summary>
    public class SALETOUCH : Form
    {
        private string gethdremark, oadisc, oadisctype, cardno, weighttype, getweighrate, getweighptax, getweighpcost, getweighuom;
        public TextBox txtDescription;
        public TextBox txtCCARD;

        public SALETOUCH()
        {
            InitializeComponent();
        }

        public void PassHoldRemark(string holdkotremark)
        {
            gethdremark = holdkotremark;
        }

        public void PassValueOADISC(string disc, string dtype)
        {
            oadisc = disc;
            oadisctype = dtype;
        }

        public void GETCARDSAVE(string ccard)
        {
            cardno = ccard;
        }

        public void PassOTITEMRATE(string ottype, string otrt, string otgst, string otcost, string otuom)
        {
            weighttype = ottype;
            getweighrate = otrt;
            getweighptax = otgst;
            getweighpcost = otcost;
            getweighuom = otuom;
        }

        public void GetPMODE(string invoiceType, string ordertype, string getdate, string gsettmode, string lcardno, string cardno, string chequeno, string gcash, string gcbcard, string gbtransfer, string gcheque, string glcard, string gpaytm, string gupi, string ggpay, string gphonepe, string gzomato, string gswiggy, string gcredit, string gccode, string gcname, string gcntno, string tenderamt, string balanceamt, string cTOKEN, double ccurrpoint, string ctotalpoint, double cgetpntdisc, string cpdiscount, double ccalpointamt, double ccalpoint, string deliverypersoncode, string deliveryperson, string dpmobileno, string dccardname, string actamt, string coucode, string couamt, double cgetcoudisc, string pnttype, string gpoint, string gpdiscount, string gupoint, string gdamt, string gcusttype, string gcustsms, string gvalidmember, string servicechargeper, string servicechargeamt, string servicechargeroundoff, string billremark)
        {
        }

        private void InitializeComponent()
        {
            txtDescription = new TextBox();
            txtCCARD = new TextBox();
            SuspendLayout();
            txtDescription.Location = new Point(12, 12);
            txtDescription.Name = "txtDescription";
            txtDescription.Size = new Size(150, 22);
            txtDescription.TabIndex = 0;
            Controls.Add(txtDescription);
            txtCCARD.Location = new Point(12, 42);
            txtCCARD.Name = "txtCCARD";
            txtCCARD.Size = new Size(150, 22);
            txtCCARD.TabIndex = 1;
            Controls.Add(txtCCARD);
            ClientSize = new Size(400, 120);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "SALE TOUCH";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

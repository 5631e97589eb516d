using CrystalDecisions.Shared;
using QRCoder;
using System;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;

namespace POS
{
    public partial class DiscountMaster : Form
    {
        public DiscountMaster()
        {
            InitializeComponent();
        }
        #region FUNCTIONS 
        private void rbtnFixed_CheckedChanged(object sender, EventArgs e)
        {
            // Nothing here makes the range fields visible again.
            grbRange.Visible = false;
        }
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Setting SelectedIndex to 0 throws ArgumentOutOfRangeException if cmbPCode has no
            // items.
            cmbPCode.SelectedIndex = 0;
            cmbDisc.Focus();
            cmbDisc.Text = "";
            txtDescription.Text = "";
            cmbGrp.Text = "";
            cmbCat.Text = "";
            txtDiscount.Text = "";
            cmbStatus.Text = "";
            txtFrom.Text = "";
            txtTo.Text = "";
            // Setting DataSource to null empties the grid rather than leaving the previous result
            // rows.
            dgvDISCOUNT.DataSource = null;
            chkAllItems.Checked = false;
            // This runs after chkAllItems is unticked, so every list item ends up ticked even
            // though the box shows unticked.
            for (int i = 0; i < checkedListBox2.Items.Count; i++)
            {
                checkedListBox2.SetItemCheckState(i, CheckState.Checked);
            }
        }
        #endregion FUNCTIONS
    }
}

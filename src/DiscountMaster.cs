/*
 * Windows Forms screen for discount entry: the constructor builds a connection from DataLAccess's
 * connection string, and on load the POS code combo is filled with the POS_Code values stored for
 * the firm named in the MDI parent's title. Reset clears the entry fields, the grid and the item
 * checks and goes back to the first POS code.
 */
using CrystalDecisions.Shared;
using QRCoder;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;

namespace POS
{
    public partial class DiscountMaster : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();

        public DiscountMaster()
        {
            dlac.CreateConnection();
            // The connection string is read from dlac only after CreateConnection has run on it.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // Load uses MdiParent.Text, so the form needs an MDI parent before it is shown;
            // without one the exception is caught and its message shown.
            this.Load += new EventHandler(this.DiscountMaster_Load);
        }

        private void DiscountMaster_Load(object sender, EventArgs e)
        {
            try
            {
                // Firm is the text between "->" and "-@-" of the shell's title.
                string firm = System.Text.RegularExpressions.Regex.Match(MdiParent.Text, @"->(.*?)-@-").Groups[1].Value.Trim();
                SqlDataAdapter da = new SqlDataAdapter("select POS_Code from APOS_SaleInfo where Firm=@Firm", con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                DataSet ds = new DataSet();
                // Fill opens the closed connection itself and closes it afterwards.
                da.Fill(ds, "APOS_SaleInfo");
                // With no matching rows the combo stays unbound and empty.
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    cmbPCode.DataSource = ds.Tables["APOS_SaleInfo"];
                    cmbPCode.DisplayMember = "POS_Code";
                    cmbPCode.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #region FUNCTIONS 
        private void rbtnFixed_CheckedChanged(object sender, EventArgs e)
        {
            grbRange.Visible = false;
        }
        private void btnReset_Click(object sender, EventArgs e)
        {
            // This needs at least one POS code in the combo, as loaded for the firm.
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
            // Unbinding the grid empties it.
            dgvDISCOUNT.DataSource = null;
            chkAllItems.Checked = false;
            // This runs after chkAllItems is unticked, so every list item ends up unticked to
            // match the box.
            for (int i = 0; i < checkedListBox2.Items.Count; i++)
            {
                checkedListBox2.SetItemCheckState(i, CheckState.Unchecked);
            }
        }
        #endregion FUNCTIONS
    }
}

using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    public partial class ItemMaster : Form
    {
        public ItemMaster()
        {
            InitializeComponent();
        }

        public void SNMDATA(string snm, string uid)
        {
            sname = snm;
            suid = uid;
        }

        /// <summary>Category picked in ListofUser ("Category").</summary>
        public void PassValue1(string get, string nm)
        {
            cmbICategory.Text = nm;
        }

        /// <summary>Item picked in ListofUser ("Item Code Help"); the code box loads the item.</summary>
        public void PassValue2(string get, string nm)
        {
            txtICode.Text = get;
        }

        /// <summary>Supplier picked in ListofUser ("Supplier Code on Item Master").</summary>
        public void PassValue3(string get, string nm)
        {
            txtSUPPCODE.Text = get;
        }

        /// <summary>PLATFORMITEMRATE hands back after its rates are saved; the item save goes on.</summary>
        public void PassPTRATE()
        {
            MandatoryAll();
        }

        public static Form IsFormAlreadyOpen(Type FormType)
        {
            foreach (Form OpenForm in Application.OpenForms)
            {
                // The type must match exactly, so a subclass does not count.
                if (OpenForm.GetType() == FormType)
                    return OpenForm;
            }
            return null;
        }

        private void ALIASBIND()
        {
            try
            {
                da = new SqlDataAdapter("select distinct Alias_Name from APOS_PurchaseMaster where Firm=@Firm", con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                dt = new DataTable();
                da.Fill(dt);
                txtAName.Items.Clear();
                foreach (DataRow r in dt.Rows)
                    if (r[0].ToString() != "") txtAName.Items.Add(r[0].ToString());
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        private bool ROWEXISTS(string sql, string pos)
        {
            cmd = new SqlCommand(sql, con);
            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
            // With pos null, the query must not reference @POS_Code.
            if (pos != null) cmd.Parameters.AddWithValue("@POS_Code", pos);
            cmd.Parameters.AddWithValue("@Firm", firm ?? "");
            try
            {
                con.Open();
                // ExecuteScalar returns null when the query finds no row, so any match counts as
                // existing.
                return cmd.ExecuteScalar() != null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Saves the item: the purchase master once, then one item-master row per POS of
        /// dgvPOSACTIVE (POS code, rate, tax, active), inserting or updating as the rows exist.
        /// </summary>
        private void MandatoryAll()
        {
            chk1 = chkQSItem.Checked ? "Y" : "N";
            chk2 = chkPOSBalance.Checked ? "Y" : "N";
            chk3 = chkORate.Checked ? "Y" : "N";
            chk4 = chkCItem.Checked ? "Y" : "N";
            chk5 = chkPItem.Checked ? "Y" : "N";
            // Only the first letter of the type is stored. An empty type gives "".
            cmb1 = cmbType.Text.Trim().Length > 0 ? cmbType.Text.Trim().Substring(0, 1) : "";
            expire = chkExpire.Checked ? "Y" : "N";
            active = chkActive.Checked ? "Y" : "N";
            secondrate = txtSecondRate.Text.Trim();
            // Blank numeric boxes are stored as "0", not as empty strings.
            mrp = string.IsNullOrEmpty(txtMRP.Text.Trim()) ? "0" : txtMRP.Text.Trim();
            pcost = string.IsNullOrEmpty(txtPCost.Text.Trim()) ? "0" : txtPCost.Text.Trim();
            cessper = string.IsNullOrEmpty(txtCESS.Text.Trim()) ? "0" : txtCESS.Text.Trim();
            barcode = txtBARCode.Text.Trim();
            opnbal = string.IsNullOrEmpty(txtOpnBal.Text.Trim()) ? "0" : txtOpnBal.Text.Trim();
            FQOH = "0";
            gtax = cmbSTCODE.Text.Trim();
            try
            {
                if (ROWEXISTS("select Item_Code from APOS_PurchaseMaster where Item_Code=@Item_Code and Firm=@Firm", null))
                    PURCHASEMASTERUPDATE();
                else
                {
                    // The current series is fetched only for a new item, before its
                    // purchase-master row is inserted.
                    GETITEMCURRSERIES();
                    PURCHASEMASTERINSERT();
                }
                // The purchase master is saved first. If the grid has no POS rows, only that row
                // is written.
                foreach (DataGridViewRow row in dgvPOSACTIVE.Rows)
                {
                    if (row.IsNewRow || row.Cells[0].Value == null) continue;
                    poscode = row.Cells[0].Value.ToString();
                    // Every POS gets the same rate from txtRate, and the grid cell is overwritten
                    // to match.
                    row.Cells[1].Value = grate = txtRate.Text.Trim();
                    // A blank tax cell falls back to the form's tax code, so each POS can override
                    // it.
                    gtax = row.Cells[2].FormattedValue.ToString() == "" ? cmbSTCODE.Text.Trim() : row.Cells[2].FormattedValue.ToString();
                    // The grid's active flag replaces the chkActive value for each POS row, and an
                    // empty cell counts as inactive.
                    active = Convert.ToBoolean(row.Cells[3].Value ?? false) ? "Y" : "N";
                    if (ROWEXISTS("select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm", poscode))
                        ITEMMASTERUPDATE();
                    else
                        ITEMMASTERINSERT();
                }
                MessageBox.Show("Item Saved Successfully");
                GETRESET();
                ITEMDGVBIND();
            }
            catch (Exception ex)
            {
                // On failure the form is not reset, so the entries stay for another try.
                MessageBox.Show(ex.Message);
            }
        }
    }
}

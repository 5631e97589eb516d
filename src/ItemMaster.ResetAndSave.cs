/*
 * Clears the item form back to its defaults, limits one grid column to decimal input, opens helper
 * forms from picture clicks and function keys, and checks the fields before saving. The toolbar
 * reset button and F5 both run GETRESET, while F4 and the other keys forward to button clicks
 * through PerformClick. btnSave_Click tests the fields in a fixed order and stops at the first one
 * that fails, showing the shared tooltip on that control. Once all checks pass, the otitem flag
 * decides whether the PLATFORMITEMRATE form opens or MandatoryAll runs.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    public partial class ItemMaster : Form
    {
		private void cmbUOM_MouseClick(object sender, MouseEventArgs e) {
			// The save checks can leave the shared tooltip on the UOM box, so a click on it hides
			// the message.
			this.tooltip.Hide(this.cmbUOM);
		}

		private void toolStripButton3_Click(object sender, EventArgs e) {
			this.GETRESET();
		}

		/// <summary>
		/// GETITEMSERIES runs first, and the caret is then put after the existing code text. The
		/// remaining fields are cleared in order, so if a step throws, every step after it is
		/// skipped. Such exceptions are swallowed, and the connection is closed either way.
		/// </summary>
		private void GETRESET() {
			try {
				this.GETITEMSERIES();
				this.txtICode.SelectionStart = this.txtICode.Text.Length;
				this.txtDescription.Text = "";
				this.txtSCode.Text = "";
				this.cmbIGroup.Text = "";
				this.cmbUOM.SelectedIndex = -1;
				this.txtAName.Text = "";
				this.cmbICategory.Text = "";
				this.cmbBrand.Text = "";
				this.cmbDisc.Text = "";
				this.txtDisc.Text = "";
				this.txtBARCode.Text = "";
				this.txtEANCode.Text = "";
				this.txtOpnBal.Text = "";
				this.txtMRP.Text = "";
				this.txtMRD.Text = "";
				this.cmbPurcTax.SelectedIndex = -1;
				this.txtPCost.Text = "";
				this.txtLPCost.Text = "";
				this.txtRQty.Text = "";
				this.txtRate.Text = "";
				this.txtMANUFACT.Text = "";
				// Active and track-inventory start ticked, and the other flags start unticked.
				this.chkActive.Checked = true;
				this.chkCItem.Checked = false;
				this.chkTRACKINVENTORY.Checked = true;
				this.chkSelfDepreciation.Checked = false;
				this.chkIRemark.Checked = false;
				this.txtHSN.Text = "";
				this.txtMinLevel.Text = "";
				this.txtRLevel.Text = "";
				this.txtMaxLevel.Text = "";
				this.txtCESS.Text = "";
				this.txtSUPPCODE.Text = "";
				this.txtSUPPNAME.Text = "";
				this.txtThirdRate.Text = "";
				this.txtSecondRate.Text = "";
				// The placeholder image is loaded from a fixed disk path, so a missing file throws
				// here and ends the reset at this step.
				this.PRODUCTPIC.Image = Image.FromFile("C:\\JALNOREX\\no-product-image.jpeg");
				this.cmbSize.Text = "";
				this.cmbColor.Text = "";
				this.listMRP.DataSource = null;
				this.DEFPOS();

				// Only the values are cleared and the rows stay. Columns 1 and 2 become empty
				// strings and column 3 becomes false, for each row.
				for (int i = 0; i < this.dgvPOSACTIVE.Rows.Count; i++) {
					this.dgvPOSACTIVE[1, i].Value = "";
					this.dgvPOSACTIVE[2, i].Value = "";
					this.dgvPOSACTIVE[3, i].Value = false;
				}
				this.txtICode.Focus();
			}
			catch (SqlException ex) {
				ex.ToString();
			}
			catch (Exception ex2) {
				ex2.ToString();
			}
			finally {
				this.con.Close();
			}
		}

		private void dataGridView2_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) {
			// The grid can hand back the same editing control for different cells. Removing the
			// handler first keeps it from stacking and stops it from staying on columns other than
			// 1.
			e.Control.KeyPress -= new KeyPressEventHandler(this.Column1_KeyPress);
			if (this.dgvPOSACTIVE.CurrentCell.ColumnIndex == 1) {
				this.tb = (e.Control as TextBox);
				if (this.tb != null) {
					this.tb.KeyPress += new KeyPressEventHandler(this.Column1_KeyPress);
				}
			}
		}

		/// <summary>
		/// Allows digits, control keys such as backspace, and a single dot. With "12.5" in the
		/// cell, another "." is blocked while "3" is accepted. The check uses tb, which is the last
		/// column-1 editor that was hooked.
		/// </summary>
		private void Column1_KeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == '.') {
				if (this.tb.Text.Contains(".")) {
					e.Handled = true;
					return;
				}
			}
			else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) {
				e.Handled = true;
			}
		}


		private void itemPrintToolStripMenuItem_Click(object sender, EventArgs e) {
			ItemInfoRForm itemInfoRForm = new ItemInfoRForm();
			itemInfoRForm.DATAFM(this.firm, this.session);
			itemInfoRForm.Show();
		}

		private void pictureBox2_Click(object sender, EventArgs e) {
			// The "ITEM" context is stored in cg and passed with the firm to the group form before
			// it is shown.
			this.cg = "ITEM";
			GroupMaster groupMaster = new GroupMaster(this);
			groupMaster.IGDATA(this.cg, this.firm);
			// A null result means no GroupMaster is open, so the new one is shown with this form's
			// owner as its owner.
			if (ItemMaster.IsFormAlreadyOpen(typeof(GroupMaster)) == null) {
				groupMaster.Owner = base.Owner;
				groupMaster.Show();
				return;
			}
			groupMaster.BringToFront();
			groupMaster.Focus();
		}

		private void pictureBox1_Click(object sender, EventArgs e) {
			this.cg = "ITEM";
			ItemCategoryMaster itemCategoryMaster = new ItemCategoryMaster(this);
			itemCategoryMaster.ICDATA(this.cg, this.firm);
			if (ItemMaster.IsFormAlreadyOpen(typeof(ItemCategoryMaster)) == null) {
				itemCategoryMaster.Owner = this;
				itemCategoryMaster.Show();
				return;
			}
			itemCategoryMaster.BringToFront();
			itemCategoryMaster.Focus();
		}

		private void Item_Master_KeyDown(object sender, KeyEventArgs e) {
			// SuppressKeyPress stops the Enter key from reaching the control, and focus then moves
			// to the next tab stop, wrapping around at the end.
			if (e.KeyCode == Keys.Return) {
				e.SuppressKeyPress = true;
				this.SelectNextControl(this.ActiveControl, true, true, true, true);
			}
			// Each key is tested in its own if, not an else chain. The help list gets the group
			// combo for F1 and the POS combo for F7.
			if (e.KeyCode == Keys.F1) {
				this.str = "Item Code Help";
				ListofUser listofUser = new ListofUser(this);
				listofUser.TXTData(this.str, this.cmbIGroup, this.firm);
				listofUser.Owner = this;
				listofUser.Show();
			}
			if (e.KeyCode == Keys.F2) {
				this.cg = "ITEM";
				GroupMaster groupMaster = new GroupMaster(this);
				groupMaster.IGDATA(this.cg, this.firm);
				if (ItemMaster.IsFormAlreadyOpen(typeof(GroupMaster)) == null) {
					groupMaster.Owner = base.Owner;
					groupMaster.Show();
				}
				else {
					groupMaster.BringToFront();
					groupMaster.Focus();
				}
			}
			if (e.KeyCode == Keys.F3) {
				this.cg = "ITEM";
				ItemCategoryMaster itemCategoryMaster = new ItemCategoryMaster(this);
				itemCategoryMaster.ICDATA(this.cg, this.firm);
				if (ItemMaster.IsFormAlreadyOpen(typeof(ItemCategoryMaster)) == null) {
					itemCategoryMaster.Owner = this;
					itemCategoryMaster.Show();
				}
				else {
					itemCategoryMaster.BringToFront();
					itemCategoryMaster.Focus();
				}
			}
			if (e.KeyCode == Keys.F4) {
				this.btnSave.PerformClick();
			}
			if (e.KeyCode == Keys.F5) {
				this.GETRESET();
			}
			if (e.KeyCode == Keys.F6) {
				this.txtICode.Text = "";
				this.txtICode.Focus();
			}
			if (e.KeyCode == Keys.F7) {
				this.str = "Supplier Code on Item Master";
				ListofUser listofUser2 = new ListofUser(this);
				listofUser2.TXTData(this.str, this.cmbPOS, this.firm);
				listofUser2.Owner = this;
				listofUser2.Show();
			}
			if (e.KeyCode == Keys.F8) {
				this.btnDel.PerformClick();
			}
			if (e.KeyCode == Keys.F9) {
				this.btnTEMPMRP.PerformClick();
			}
			if (e.KeyCode == Keys.F10) {
				this.btnCItem.PerformClick();
			}
			if (e.KeyCode == Keys.Escape && MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK) 
            {
				base.Close();
			}
		}

		private void btnSCMaster_Click(object sender, EventArgs e) {
			ColorSizeMaster colorSizeMaster = new ColorSizeMaster();
			if (ItemMaster.IsFormAlreadyOpen(typeof(ColorSizeMaster)) == null) {
				colorSizeMaster.Owner = this;
				colorSizeMaster.Show();
			}
			else {
				colorSizeMaster.BringToFront();
				colorSizeMaster.Focus();
			}
		}

		private void btnSave_Click(object sender, EventArgs e) 
		{
			// Checks run in this order: code, code range, description, group, category, UOM. Only
			// the first failure is reported.
			if (string.IsNullOrEmpty(this.txtICode.Text.Trim())) {
				this.tooltip.ToolTipTitle = "Empty";
				this.tooltip.Show("Please Enter Item Code", this.txtICode);
				this.txtICode.Focus();
				return;
			}

			// The code must parse as Int32 and not exceed itemcode; non-numeric or too-long text
			// is rejected here as wrong input.
			int enteredCode;
			// For example, with itemcode "105", the entries "106" and "abc" are both rejected and
			// "100" passes on to the next check.
			if (!int.TryParse(this.txtICode.Text.Trim(), out enteredCode) || enteredCode > Convert.ToInt32(this.itemcode)) {
				this.tooltip.ToolTipTitle = "Wrong Input";
				this.tooltip.Show("You can't enter Item Code bigger than Current Code", this.txtICode);
				this.txtICode.Focus();
				return;
			}

			if (string.IsNullOrEmpty(this.txtDescription.Text.Trim())) {
				this.tooltip.ToolTipTitle = "Empty";
				this.tooltip.Show("Please Enter Description", this.txtDescription);
				this.txtDescription.Focus();
				return;
			}

			if (string.IsNullOrEmpty(this.cmbIGroup.Text.Trim())) {
				this.tooltip.ToolTipTitle = "Empty";
				this.tooltip.Show("Please Select Item Group", this.cmbIGroup);
				this.cmbIGroup.Focus();
				return;
			}

			if (string.IsNullOrEmpty(this.cmbICategory.Text.Trim())) {
				this.tooltip.ToolTipTitle = "Empty";
				this.tooltip.Show("Please Select Item Category", this.cmbICategory);
				this.cmbICategory.Focus();
				return;
			}

			if (string.IsNullOrEmpty(this.cmbUOM.Text.Trim())) {
				this.tooltip.ToolTipTitle = "Empty";
				this.tooltip.Show("Please Select Unit of Measurement", this.cmbUOM);
				this.cmbUOM.Focus();
				return;
			}

			// otitem is compared as the exact text "True", so "true" or "TRUE" takes the
			// MandatoryAll path.
			if (otitem == "True") {
				string str = "IM";
				PLATFORMITEMRATE platformitemrate = new PLATFORMITEMRATE(this);
				// The rate form receives the code, description, UOM, self-depreciation and POS
				// controls along with the firm, under the "IM" context.
				platformitemrate.ODDATA(str, this.txtICode, this.txtDescription, this.cmbUOM, this.chkSelfDepreciation, this.cmbPOS, this.firm);
				platformitemrate.Owner = this;
				platformitemrate.Show();
			}
			else {
				this.MandatoryAll();
			}
		}
	}
}

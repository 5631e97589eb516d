/*
 * Runs the order-booking form's order operations: picking new, modify or cancel mode, loading a
 * pending order into the grid, editing or deleting grid lines, and filtering keys typed into
 * amount boxes. cmbOOperation_TextChanged sets the shared type field to "N", "M" or "C", and the
 * row-header handler branches on it: in new mode a deletion changes only the grid, in modify mode
 * the line is also deleted from APOS_OrderBooking. After any deletion every totals box is rebuilt
 * by summing grid columns, so the grid rows are the source of all totals. Grid cells are read by
 * index in the 38-column layout that cmbOBooking_SelectedIndexChanged binds, and all queries share
 * the form's connection, adapter, command and query fields, which each step overwrites before use.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using ClosedXML.Excel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Microsoft.SqlServer.Management.Smo;

namespace POS
{
	public partial class OrderBooking : Form
	{
		/// <summary>
		/// Runs on a click on a grid row header and acts according to type. A Yes answer copies the
		/// clicked row into the entry fields for re-entry, No deletes every selected row, Cancel
		/// leaves. Cells used: 26 Type (Billed or Free), 27 FreeWith, 14 discount %, 15 VAT %, 36
		/// CessPer, 37 CessAmt.
		/// </summary>
		private void dataGridView1_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			try
			{
				// New mode: a deletion changes only the grid; no order table is written in this
				// branch.
				if (this.type == "N")
				{
					int index = this.dgvORDER.CurrentCell.RowIndex;
					DialogResult dialogResult = MessageBox.Show("What you want to do ?", "Modify/Delete Record", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					if (dialogResult == DialogResult.Yes)
					{
						// Only Billed lines can be edited; a line whose Type is Free is refused.
						if (this.dgvORDER[26, e.RowIndex].Value.ToString().Equals("Billed"))
						{
							this.txtCode.Focus();
							this.txtSNo.Text = this.dgvORDER[0, e.RowIndex].Value.ToString();
							this.txtCode.Text = this.dgvORDER[1, e.RowIndex].Value.ToString();
							this.txtDescription.Text = this.dgvORDER[2, e.RowIndex].Value.ToString();
							this.txtRate.Text = this.dgvORDER[3, e.RowIndex].Value.ToString();
							// The quantity goes in as a decimal in both new and modify mode, so a
							// fractional grid quantity survives.
							this.numericUpDown3.Value = Convert.ToDecimal(this.dgvORDER[4, e.RowIndex].Value.ToString());
							this.txtDisc.Text = this.dgvORDER[14, e.RowIndex].Value.ToString();
							// Column 36 holds CessPer, which is kept in the cessper field instead
							// of a text box.
							this.cessper = Convert.ToDouble(this.dgvORDER[36, e.RowIndex].Value.ToString());
							this.numericUpDown3.Focus();
						}
						else
						{
							MessageBox.Show("You can't modify free item");
						}
					}
					if (dialogResult == DialogResult.No)
					{
						// serialNo numbers the remaining rows from 1 after a deletion.
						int serialNo = 1;
						foreach (DataGridViewRow selectedRow in this.dgvORDER.SelectedRows)
						{
							// The status, code and amounts are read from selectedRow itself.
							if (selectedRow.Cells[26].Value.ToString().Equals("Billed"))
							{
								string itemCode = selectedRow.Cells[1].Value.ToString();
								double rate = Convert.ToDouble(selectedRow.Cells[3].Value.ToString());
								double qty = Convert.ToDouble(selectedRow.Cells[4].Value.ToString());
								double discPer = Convert.ToDouble(selectedRow.Cells[14].Value.ToString());
								double taxPer = Convert.ToDouble(selectedRow.Cells[15].Value.ToString());
								double subTotal = Convert.ToDouble(this.txtSTotal.Text.Trim());
								double discount = Convert.ToDouble(this.txtDiscount.Text.Trim());
								double taxAmount = Convert.ToDouble(this.txtTaxAmt.Text.Trim());
								double vat = Convert.ToDouble(this.txtVAT.Text.Trim());
								double netAmount = Convert.ToDouble(this.txtNAmount.Text.Trim());
								// Looks for a free item tied to this line: every discount scheme
								// of the POS is scanned, and for an ItemFixed scheme whose item
								// list holds this code, its Billed, Free_Qty and Free_Item values
								// go into form fields, along with the free item's rate and its
								// stock.
								this.query = "select distinct Discount_Code from APOS_Discount_Master where POS_Code=@POS_Code";
								// SqlDataAdapter.Fill opens and closes a closed connection by
								// itself, so these fills need no Open; where Open comes first, the
								// matching Close is needed because Fill then leaves the connection
								// open.
								this.da = new SqlDataAdapter(this.query, this.con);
								this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
								this.ds = new DataSet();
								this.dt = new DataTable();
								this.da.Fill(this.dt);
								// The foreach keeps enumerating the table it started on, even
								// though this.dt is reassigned inside its body.
								foreach (DataRow discountRow in this.dt.AsEnumerable())
								{
									this.query = "select Distinct Discount_Code,Discount_Status,From_Date,To_Date,Days,From_Time,To_Time,Applicable_On from APOS_Discount_Master where Discount_Code=@Discount_Code";
									this.da = new SqlDataAdapter(this.query, this.con);
									this.da.SelectCommand.Parameters.AddWithValue("@Discount_Code", discountRow["Discount_Code"].ToString());
									this.ds = new DataSet();
									this.dt = new DataTable();
									this.da.Fill(this.dt);
									foreach (DataRow discountDetailRow in this.dt.AsEnumerable())
									{
										// Only schemes with Applicable_On equal to ItemFixed are
										// compared against this line's item code.
										if (discountDetailRow["Applicable_On"].ToString() == "ItemFixed")
										{
											this.query = "select Code from APOS_Discount_Master where Discount_Code=@Discount_Code";
											this.da = new SqlDataAdapter(this.query, this.con);
											this.da.SelectCommand.Parameters.AddWithValue("@Discount_Code", discountRow["Discount_Code"].ToString());
											this.ds = new DataSet();
											this.dt = new DataTable();
											this.da.Fill(this.dt);
											foreach (DataRow codeRow in this.dt.AsEnumerable())
											{
												string discountItemCode = codeRow["Code"].ToString();
												if (discountItemCode == itemCode)
												{
													this.query = "select Discount,Discount_Type,DiscRange_From,DiscRange_To,Billed,Free_Qty,Free_Item from APOS_Discount_Master where Code=@Code and Discount_Code=@Discount_Code";
													this.da = new SqlDataAdapter(this.query, this.con);
													this.da.SelectCommand.Parameters.AddWithValue("@Code", discountItemCode);
													this.da.SelectCommand.Parameters.AddWithValue("@Discount_Code", discountRow["Discount_Code"].ToString());
													this.ds = new DataSet();
													this.con.Open();
													this.da.Fill(this.ds, "APOS_Discount_Master");
													this.con.Close();
													// Rows[0] expects the scheme row to exist; an empty
													// result throws, and the outer catch ends the
													// handler.
													DataRow freeRow = this.ds.Tables["APOS_Discount_Master"].Rows[0];
													this.billed = freeRow["Billed"].ToString();
													this.fqty = freeRow["Free_Qty"].ToString();
													this.freeitem = freeRow["Free_Item"].ToString();
													this.query = "Select Rate from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code";
													this.da = new SqlDataAdapter(this.query, this.con);
													this.da.SelectCommand.Parameters.AddWithValue("@Item_Code", this.freeitem);
													this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
													this.ds = new DataSet();
													this.con.Open();
													this.da.Fill(this.ds, "APOS_Item_Master");
													this.con.Close();
													// The rate lookup is guarded, so a free item missing
													// from APOS_Item_Master leaves frate holding its
													// earlier value.
													if (this.ds.Tables[0].Rows.Count > 0)
													{
														DataRow rateRow = this.ds.Tables["APOS_Item_Master"].Rows[0];
														this.frate = rateRow["Rate"].ToString();
													}
													// Stock of the free item is read at the default
													// location; Rows[0] again expects a matching row.
													this.query = "select QOH,Free_Qty,Item_Description from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location";
													this.da = new SqlDataAdapter(this.query, this.con);
													this.da.SelectCommand.Parameters.AddWithValue("@Item_Code", this.freeitem);
													this.da.SelectCommand.Parameters.AddWithValue("@Location", Convert.ToString((object)this.defloc));
													this.ds = new DataSet();
													this.con.Open();
													this.da.Fill(this.ds, "APOS_Item_Master");
													this.con.Close();
													DataRow stockRow = this.ds.Tables["APOS_Item_Master"].Rows[0];
													this.iqoh = stockRow["QOH"].ToString();
													this.ifqty = stockRow["Free_Qty"].ToString();
													this.fdescription = stockRow["Item_Description"].ToString();
												}
											}
										}
									}
								}
								// A Billed value other than "0" or empty marks the scheme as
								// giving a free item, so its Free row is removed along with the
								// billed line.
								if (!(this.billed == "0") && !(this.billed == ""))
								{
									int freeRowIndex = -1;
									// The free row is one whose code is the free item, whose Type
									// is Free and whose FreeWith cell is this line's code; if
									// several match, the last one found is kept.
									foreach (object obj in this.dgvORDER.Rows)
									{
										DataGridViewRow row = (DataGridViewRow)obj;
										if (row.Cells[1].Value.ToString().Equals(this.freeitem) && row.Cells[26].Value.ToString().Equals("Free") && row.Cells[27].Value.ToString().Equals(itemCode))
										{
											freeRowIndex = row.Index;
											this.code = this.dgvORDER[1, freeRowIndex].Value.ToString();
											this.billtype = this.dgvORDER[26, freeRowIndex].Value.ToString();
										}
									}
									// freeRowIndex is checked because code and billtype can still
									// hold values from an earlier search when no row matched.
									if (this.code == this.freeitem && this.billtype == "Free" && freeRowIndex > -1)
									{
										this.dgvORDER.Rows.RemoveAt(freeRowIndex);
									}
								}
								// The billed row goes after its free row, and all totals below are
								// rebuilt from what stays in the grid.
								this.dgvORDER.Rows.RemoveAt(selectedRow.Index);
								// Subtotal is the sum of column 5 (SubTotal) over every remaining
								// row.
								double subTotalSum = 0.0;
								for (int i = 0; i < this.dgvORDER.Rows.Count; i++)
								{
									subTotalSum += Convert.ToDouble(this.dgvORDER.Rows[i].Cells[5].Value);
								}
								this.txtSTotal.Text = subTotalSum.ToString("0.00");
								double netTotal = 0.0;
								double roundedTotal = 0.0;
								for (int j = 0; j < this.dgvORDER.Rows.Count; j++)
								{
									netTotal += Convert.ToDouble(this.dgvORDER.Rows[j].Cells[6].Value);
								}
								// The net total is split at the point to get its paise as a whole
								// number, e.g. 123.45 gives values 45. With roundvalue 50, Low
								// floors it to 123 with getroundvalue -0.45 but leaves 123.60 as
								// is; Both floors 123.45 yet raises 123.60 to 124 with
								// getroundvalue 0.40; High raises only when values is at least
								// roundvalue. Any other valuetype leaves the total unrounded.
								string[] parts = netTotal.ToString("0.00").Split(new char[]
								{
									'.'
								});
								this.values = Convert.ToDouble(parts[1]);
								if (this.valuetype == "Low")
								{
									if (this.values < this.roundvalue)
									{
										roundedTotal = Math.Floor(netTotal);
										this.getroundvalue = -(this.values / 100.0);
									}
									else
									{
										roundedTotal = netTotal;
										this.getroundvalue = 0.0;
									}
								}
								else if (this.valuetype == "Both")
								{
									if (this.values < this.roundvalue)
									{
										roundedTotal = Math.Floor(netTotal);
										this.getroundvalue = -(this.values / 100.0);
									}
									else
									{
										roundedTotal = Math.Ceiling(netTotal);
										this.getroundvalue = (100.0 - this.values) / 100.0;
									}
								}
								else if (this.valuetype == "High")
								{
									if (this.values >= this.roundvalue)
									{
										roundedTotal = Math.Ceiling(netTotal);
										this.getroundvalue = (100.0 - this.values) / 100.0;
									}
									else
									{
										roundedTotal = netTotal;
										this.getroundvalue = 0.0;
									}
								}
								else
								{
									roundedTotal = netTotal;
									this.getroundvalue = 0.0;
								}
								// The net amount box gets the rounded total, while getroundvalue
								// keeps the adjustment applied to reach it.
								this.txtNAmount.Text = roundedTotal.ToString("0.00");
								// Column 16 holds discount amounts; the "-0.00" format puts a
								// literal minus in front, so a sum of 12.5 shows as -12.50.
								double discountSum = 0.0;
								for (int k = 0; k < this.dgvORDER.Rows.Count; k++)
								{
									discountSum += Convert.ToDouble(this.dgvORDER.Rows[k].Cells[16].Value);
								}
								this.txtDiscount.Text = discountSum.ToString("-0.00");
								double vatSum = 0.0;
								for (int l = 0; l < this.dgvORDER.Rows.Count; l++)
								{
									vatSum += Convert.ToDouble(this.dgvORDER.Rows[l].Cells[17].Value);
								}
								this.txtVAT.Text = vatSum.ToString("0.00");
								// Column 18 amounts are added only for rows whose tax code in
								// column 19 isn't "NT".
								double taxSum = 0.0;
								for (int m = 0; m < this.dgvORDER.Rows.Count; m++)
								{
									this.taxcode1 = this.dgvORDER.Rows[m].Cells[19].Value.ToString();
									if (this.taxcode1 == "NT")
									{
										taxSum += 0.0;
									}
									else
									{
										taxSum += Convert.ToDouble(this.dgvORDER.Rows[m].Cells[18].Value);
									}
								}
								this.txtTaxAmt.Text = taxSum.ToString("0.00");
								// Column 37 is CessAmt, shown as other tax.
								double otherTaxSum = 0.0;
								for (int n = 0; n < this.dgvORDER.Rows.Count; n++)
								{
									otherTaxSum += Convert.ToDouble(this.dgvORDER.Rows[n].Cells[37].Value);
								}
								this.txtOtherTax.Text = otherTaxSum.ToString("0.00");
								// Rows are renumbered 1, 2, 3 in grid order, leaving txtSNo one
								// past the last number; it is set again below from the highest
								// serial.
								for (int rowNo = 0; rowNo < this.dgvORDER.Rows.Count; rowNo++)
								{
									this.dgvORDER.Rows[rowNo].Cells[0].Value = serialNo.ToString();
									serialNo++;
									this.txtSNo.Text = serialNo.ToString();
								}
								this.txtCode.Focus();
							}
							else
							{
								// A Free line leaves the grid only together with its billed line,
								// through the search above.
								MessageBox.Show("You can't delete free Item");
							}
						}
						// After deleting, the last row is selected and made current, and the grid
						// scrolls one row further when more than one row remains.
						if (this.dgvORDER.Rows.Count > 0)
						{
							int lastRow = this.dgvORDER.Rows.Count - 1;
							this.dgvORDER.Rows[lastRow].Selected = true;
							this.dgvORDER.CurrentCell = this.dgvORDER.Rows[lastRow].Cells[0];
							if (this.dgvORDER.Rows.Count > 1)
							{
								this.dgvORDER.FirstDisplayedScrollingRowIndex = this.dgvORDER.FirstDisplayedScrollingRowIndex + 1;
							}
						}
						// The next serial is one past the highest in column 0, or 1 for an empty
						// grid; serials 1 to 4 give 5.
						if (Convert.ToInt32(this.dgvORDER.RowCount.ToString()) == 0)
						{
							this.txtSNo.Text = "1";
						}
						else
						{
							int nextSNo = this.dgvORDER.Rows.Cast<DataGridViewRow>().Max((DataGridViewRow r) => Convert.ToInt32(r.Cells[0].Value));
							nextSNo++;
							this.txtSNo.Text = nextSNo.ToString();
						}
					}
					if (dialogResult == DialogResult.Cancel)
					{
						return;
					}
				}
				if (this.type == "M")
				{
					// Modify mode works on a saved order. Each deleted line is first removed from
					// APOS_OrderBooking, matched by item code, description, item rate, order number
					// and POS.
					int currentRow = this.dgvORDER.CurrentCell.RowIndex;
					DialogResult dialogResult2 = MessageBox.Show("What you want to do ?", "Modify/Delete Record", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					// Unlike new mode, Yes here loads the row for editing without checking whether
					// it is Billed or Free.
					if (dialogResult2 == DialogResult.Yes)
					{
						this.txtCode.Focus();
						this.txtSNo.Text = this.dgvORDER[0, e.RowIndex].Value.ToString();
						this.txtCode.Text = this.dgvORDER[1, e.RowIndex].Value.ToString();
						this.txtDescription.Text = this.dgvORDER[2, e.RowIndex].Value.ToString();
						this.txtRate.Text = this.dgvORDER[3, e.RowIndex].Value.ToString();
						this.numericUpDown3.Value = Convert.ToDecimal(this.dgvORDER[4, e.RowIndex].Value.ToString());
						this.txtDisc.Text = this.dgvORDER[14, e.RowIndex].Value.ToString();
						this.cessper = Convert.ToDouble(this.dgvORDER[36, e.RowIndex].Value.ToString());
						this.numericUpDown3.Focus();
					}
					if (dialogResult2 == DialogResult.No)
					{
						int serialNo = 1;
						// Each selected Billed row is deleted from the table first and then from
						// the grid; Free rows are refused.
						foreach (DataGridViewRow selectedRow in this.dgvORDER.SelectedRows)
						{
							if (selectedRow.Cells[26].Value.ToString().Equals("Billed"))
							{
								string itemCode = selectedRow.Cells[1].Value.ToString();
								string itemDescription = selectedRow.Cells[2].Value.ToString();
								double rate = Convert.ToDouble(selectedRow.Cells[3].Value.ToString());
								double qty = Convert.ToDouble(selectedRow.Cells[4].Value.ToString());
								double discPer = Convert.ToDouble(selectedRow.Cells[14].Value.ToString());
								double taxPer = Convert.ToDouble(selectedRow.Cells[15].Value.ToString());
								double subTotal = Convert.ToDouble(this.txtSTotal.Text.Trim());
								double discount = Convert.ToDouble(this.txtDiscount.Text.Trim());
								double taxAmount = Convert.ToDouble(this.txtTaxAmt.Text.Trim());
								double vat = Convert.ToDouble(this.txtVAT.Text.Trim());
								double netAmount = Convert.ToDouble(this.txtNAmount.Text.Trim());
								double amount = rate * qty;
								try
								{
									this.query = "delete from APOS_OrderBooking where Item_Code=@Item_Code and Item_Description=@Item_Description and Item_Rate=@Item_Rate and Order_No=@Order_No and POS_Code=@POS_Code";
									this.cmd = new SqlCommand(this.query, this.con);
									this.cmd.Parameters.AddWithValue("@Item_Code", itemCode);
									this.cmd.Parameters.AddWithValue("@Item_Description", itemDescription);
									// The stored Item_Rate comes from grid column 29, not from the
									// shown Rate in column 3.
									this.cmd.Parameters.AddWithValue("@Item_Rate", selectedRow.Cells[29].Value.ToString());
									this.cmd.Parameters.AddWithValue("@Order_No", this.txtOrderNo.Text.Trim());
									this.cmd.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
									this.con.Open();
									this.cmd.ExecuteNonQuery();
									this.con.Close();
									// The grid row is removed only after the delete succeeds; a
									// failure jumps to the catches below, which show the error box
									// and leave the row in the grid.
									this.dgvORDER.Rows.RemoveAt(selectedRow.Index);
								}
								catch (SqlException ex)
								{
									ex.ToString();
									MessageBox.Show("RunTime Error 40050", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
								}
								catch (Exception ex2)
								{
									ex2.ToString();
									MessageBox.Show("RunTime Error 40050", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
								}
								this.txtSTotal.Text = (subTotal - amount).ToString("0.00");
								this.txtDiscount.Text = (discount + amount * discPer / 100.0).ToString("0.00");
								this.txtTaxAmt.Text = (taxAmount - (amount - amount * discPer / 100.0)).ToString("0.00");
								double taxableAmount = amount - amount * discPer / 100.0;
								this.txtVAT.Text = (vat - (amount - amount * discPer / 100.0) * taxPer / 100.0).ToString("0.00");
								double lineTotal = amount - amount * discPer / 100.0 + taxableAmount * taxPer / 100.0;
								this.txtNAmount.Text = (netAmount - lineTotal).ToString("0.00");
								// Totals are then recomputed from the rows left in the grid, with
								// the same rounding rules as in new mode.
								double subTotalSum = 0.0;
								for (int i = 0; i < this.dgvORDER.Rows.Count; i++)
								{
									subTotalSum += Convert.ToDouble(this.dgvORDER.Rows[i].Cells[5].Value);
								}
								this.txtSTotal.Text = subTotalSum.ToString("0.00");
								double netTotal = 0.0;
								double roundedTotal = 0.0;
								for (int j = 0; j < this.dgvORDER.Rows.Count; j++)
								{
									netTotal += Convert.ToDouble(this.dgvORDER.Rows[j].Cells[6].Value);
								}
								string[] parts = netTotal.ToString("0.00").Split(new char[]
								{
									'.'
								});
								this.values = Convert.ToDouble(parts[1]);
								if (this.valuetype == "Low")
								{
									if (this.values < this.roundvalue)
									{
										roundedTotal = Math.Floor(netTotal);
										this.getroundvalue = -(this.values / 100.0);
									}
									else
									{
										roundedTotal = netTotal;
										this.getroundvalue = 0.0;
									}
								}
								else if (this.valuetype == "Both")
								{
									if (this.values < this.roundvalue)
									{
										roundedTotal = Math.Floor(netTotal);
										this.getroundvalue = -(this.values / 100.0);
									}
									else
									{
										roundedTotal = Math.Ceiling(netTotal);
										this.getroundvalue = (100.0 - this.values) / 100.0;
									}
								}
								else if (this.valuetype == "High")
								{
									if (this.values >= this.roundvalue)
									{
										roundedTotal = Math.Ceiling(netTotal);
										this.getroundvalue = (100.0 - this.values) / 100.0;
									}
									else
									{
										roundedTotal = netTotal;
										this.getroundvalue = 0.0;
									}
								}
								else
								{
									roundedTotal = netTotal;
									this.getroundvalue = 0.0;
								}
								this.txtNAmount.Text = roundedTotal.ToString("0.00");
								double discountSum = 0.0;
								for (int k = 0; k < this.dgvORDER.Rows.Count; k++)
								{
									discountSum += Convert.ToDouble(this.dgvORDER.Rows[k].Cells[16].Value);
								}
								this.txtDiscount.Text = discountSum.ToString("-0.00");
								double vatSum = 0.0;
								for (int l = 0; l < this.dgvORDER.Rows.Count; l++)
								{
									vatSum += Convert.ToDouble(this.dgvORDER.Rows[l].Cells[17].Value);
								}
								this.txtVAT.Text = vatSum.ToString("0.00");
								double taxSum = 0.0;
								for (int m = 0; m < this.dgvORDER.Rows.Count; m++)
								{
									this.taxcode1 = this.dgvORDER.Rows[m].Cells[19].Value.ToString();
									if (this.taxcode1 == "NT")
									{
										taxSum += 0.0;
									}
									else
									{
										taxSum += Convert.ToDouble(this.dgvORDER.Rows[m].Cells[18].Value);
									}
								}
								this.txtTaxAmt.Text = taxSum.ToString("0.00");
								double otherTaxSum = 0.0;
								for (int n = 0; n < this.dgvORDER.Rows.Count; n++)
								{
									otherTaxSum += Convert.ToDouble(this.dgvORDER.Rows[n].Cells[37].Value);
								}
								this.txtOtherTax.Text = otherTaxSum.ToString("0.00");
								for (int rowNo = 0; rowNo < this.dgvORDER.Rows.Count; rowNo++)
								{
									this.dgvORDER.Rows[rowNo].Cells[0].Value = serialNo.ToString();
									serialNo++;
									this.txtSNo.Text = serialNo.ToString();
								}
								this.txtCode.Focus();
							}
							else
							{
								MessageBox.Show("You can't delete free Item");
							}
						}
						if (this.dgvORDER.Rows.Count > 0)
						{
							int lastRow = this.dgvORDER.Rows.Count - 1;
							this.dgvORDER.Rows[lastRow].Selected = true;
							this.dgvORDER.CurrentCell = this.dgvORDER.Rows[lastRow].Cells[0];
							if (this.dgvORDER.Rows.Count > 1)
							{
								this.dgvORDER.FirstDisplayedScrollingRowIndex = this.dgvORDER.FirstDisplayedScrollingRowIndex + 1;
							}
						}
						if (Convert.ToInt32(this.dgvORDER.RowCount.ToString()) == 0)
						{
							this.txtSNo.Text = "1";
						}
						else
						{
							int nextSNo = this.dgvORDER.Rows.Cast<DataGridViewRow>().Max((DataGridViewRow r) => Convert.ToInt32(r.Cells[0].Value));
							nextSNo++;
							this.txtSNo.Text = nextSNo.ToString();
						}
					}
					if (dialogResult2 == DialogResult.Cancel)
					{
						return;
					}
				}
				// Cancel mode allows no edit or delete on grid rows.
				if (this.type == "C")
				{
					MessageBox.Show("You can't perform action because of order type");
				}
			}
			catch (SqlException ex3)
			{
				// Exceptions anywhere in the handler end it without a message, and finally closes
				// the shared connection in case a failure fell between an Open and its Close.
				ex3.ToString();
			}
			catch (Exception ex4)
			{
				ex4.ToString();
			}
			finally
			{
				this.con.Close();
			}
		}

		/// <summary>
		/// Hides the row headers and serial column, so no row can be picked by its header, and
		/// moves focus to the enabled save-order button.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			this.dgvORDER.RowHeadersVisible = false;
			this.dgvORDER.Columns[0].Visible = false;
			this.btnSaveOrder.Enabled = true;
			this.btnSaveOrder.Focus();
		}

		/// <summary>
		/// Shows the row headers and serial column again so a row can be picked by its header; the
		/// row-header handler then asks whether to modify or delete.
		/// </summary>
		private void btnModify_Click(object sender, EventArgs e)
		{
			this.dgvORDER.RowHeadersVisible = true;
			this.dgvORDER.Columns[0].Visible = true;
			MessageBox.Show("Please Select Row which you want to Modify");
		}

		/// <summary>
		/// Same as btnModify_Click apart from the prompt text.
		/// </summary>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			this.dgvORDER.RowHeadersVisible = true;
			this.dgvORDER.Columns[0].Visible = true;
			MessageBox.Show("Please Select Row which you want to Delete");
		}

		/// <summary>
		/// Switches between new, modify and cancel modes by setting type and clearing the entry
		/// fields. New mode also proposes a customer code when auto-numbering is on: prefix
		/// followed by the highest reference number, e.g. prefix C and 105 give C105.
		/// </summary>
		private void cmbOOperation_TextChanged(object sender, EventArgs e)
		{
			if (this.cmbOOperation.Text == "N-New")
			{
				this.cmbOBooking.Enabled = false;
				this.type = "N";
				this.txtSNo.Text = "1";
				this.txtOrderNo.Text = "";
				this.txtSTotal.Text = "";
				this.txtDiscount.Text = "";
				this.txtNAmount.Text = "";
				this.txtVAT.Text = "";
				this.txtTaxAmt.Text = "";
				this.txtOtherTax.Text = "";
				this.txtCustCode.Text = "";
				this.txtCustName.Text = "";
				this.txtCustPhoneNo.Text = "";
				this.txtGSTIN.Text = "";
				this.txtCard.Text = "";
				this.txtAdvanceAmt.Text = "";
				this.txtDiscount1.Text = "";
				this.txtTotalAmount.Text = "";
				this.txtDMsg.Text = "";
				this.txtBInst.Text = "";
				this.cmbCity.Text = "";
				this.txtRemark.Text = "";
				this.dateTimePicker2.Text = DateTime.Today.ToShortDateString();
				this.dateTimePicker3.Text = DateTime.Today.ToShortDateString();
				this.dateTimePicker1.Text = DateTime.Today.ToString(dateTimePicker1.CustomFormat);
				this.dateTimePicker4.Text = DateTime.Today.ToString(dateTimePicker4.CustomFormat);
				this.dgvORDER.DataSource = null;
				this.cmbOBooking.Text = "";
				// Reads the Customer Code numbering settings for this POS: Ref_Auto decides
				// auto-numbering and Prefix is put in front of the number.
				this.query = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Customer Code' and Transaction_Location=@Transaction_Location";
				this.da = new SqlDataAdapter(this.query, this.con);
				this.da.SelectCommand.Parameters.AddWithValue("@Transaction_Location", this.cmbPOS.Text.Trim());
				this.ds = new DataSet();
				this.con.Open();
				this.da.Fill(this.ds, "APOS_Transaction_Type");
				this.con.Close();
				if (this.ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
				{
					DataRow dataRow = this.ds.Tables["APOS_Transaction_Type"].Rows[0];
					this.no = Convert.ToInt32(dataRow["Ref_Auto"].ToString());
					this.refno = dataRow["Prefix"].ToString();
				}
				// When no settings row was found, no and refno keep their earlier values, and this
				// test uses them as they stand.
				if (this.no == 1)
				{
					this.query = "select MAX(Reference_No) from APOS_Transaction_Type where Transaction_Description='Customer Code' and Transaction_Location=@Transaction_Location";
					this.cmd = new SqlCommand(this.query, this.con);
					this.cmd.Parameters.AddWithValue("@Transaction_Location", this.cmbPOS.Text.Trim());
					this.con.Open();
					SqlDataReader sqlDataReader = this.cmd.ExecuteReader();
					if (sqlDataReader.Read())
					{
						string referenceNo = sqlDataReader[0].ToString();
						// An empty MAX result means no reference number is defined, so the code
						// box stays blank and the user is prompted.
						if (referenceNo == "")
						{
							MessageBox.Show("Please Define Reference No.");
						}
						else
						{
							this.custcode = referenceNo;
							this.txtCustCode.Text = this.refno + referenceNo;
						}
					}
					this.con.Close();
					return;
				}
				// Without auto-numbering no code is proposed, and the box stays as cleared above.
				this.txtCustCode.Text = this.txtCustCode.Text.Trim();
				return;
			}
			else
			{
				if (this.cmbOOperation.Text == "M-Modify")
				{
					this.cmbOBooking.Enabled = true;
					this.type = "M";
					this.txtSNo.Text = "1";
					this.txtOrderNo.Text = "";
					this.txtSTotal.Text = "";
					this.txtDiscount.Text = "";
					this.txtNAmount.Text = "";
					this.txtVAT.Text = "";
					this.txtTaxAmt.Text = "";
					this.txtOtherTax.Text = "";
					this.txtAdvanceAmt.Text = "";
					this.txtDiscount1.Text = "";
					this.txtTotalAmount.Text = "";
					this.txtDMsg.Text = "";
					this.txtBInst.Text = "";
					this.dateTimePicker2.Text = DateTime.Today.ToShortDateString();
					this.dateTimePicker3.Text = DateTime.Today.ToShortDateString();
					this.dateTimePicker1.Text = DateTime.Today.ToString(dateTimePicker1.CustomFormat);
					this.dateTimePicker4.Text = DateTime.Today.ToString(dateTimePicker4.CustomFormat);
					// Only pending orders (Order_Status 'P') of the chosen order type and session
					// for this POS are offered.
					this.query = "select distinct Order_No  from APOS_OrderBooking where POS_Code=@POS_Code and Order_Status='P' and Order_Type=@Order_Type and Session=@Session";
					this.da = new SqlDataAdapter(this.query, this.con);
					this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
					this.da.SelectCommand.Parameters.AddWithValue("@Order_Type", this.cmbOType.Text.Trim());
					this.da.SelectCommand.Parameters.AddWithValue("@Session", Convert.ToString((object)this.session));
					this.ds = new DataSet();
					this.con.Open();
					this.da.Fill(this.ds, "APOS_OrderBooking");
					this.con.Close();
					// The combo lists the Order_No column of the returned table as both text and
					// value.
					this.cmbOBooking.DataSource = this.ds.Tables[0];
					this.cmbOBooking.DisplayMember = "Order_No";
					this.cmbOBooking.ValueMember = "Order_No";
					// SelectedIndex -1 leaves no order chosen; cmbOBooking_SelectedIndexChanged
					// returns at once for a negative index, so nothing loads until the user picks
					// one.
					this.cmbOBooking.SelectedIndex = -1;
					this.cmbOBooking.Text = "";
					this.txtOrderNo.Text = "";
					this.txtSTotal.Text = "";
					this.txtDiscount.Text = "";
					this.txtTaxAmt.Text = "";
					this.txtVAT.Text = "";
					this.txtOtherTax.Text = "";
					this.txtNAmount.Text = "";
					this.txtCustCode.Text = "";
					this.txtCustName.Text = "";
					this.txtCustPhoneNo.Text = "";
					this.txtGSTIN.Text = "";
					this.cmbCity.Text = "";
					this.txtRemark.Text = "";
					this.txtCard.Text = "";
					this.txtAdvanceAmt.Text = "";
					this.dgvORDER.DataSource = null;
					// The grid is unbound first because a data-bound DataGridView doesn't allow
					// Rows.Clear.
					this.dgvORDER.Rows.Clear();
					this.cmbOBooking.Text = "";
					this.txtDMsg.Text = "";
					this.txtBInst.Text = "";
					return;
				}
				// Cancel mode only sets type; the fields and grid keep their contents.
				if (this.cmbOOperation.Text == "C-Cancel")
				{
					this.type = "C";
				}
				return;
			}
		}

		/// <summary>
		/// Loads the chosen pending order: its customer code, its lines bound to the grid, the next
		/// serial, and the saved totals and messages from APOS_OrderPrint. Index -1, set when the
		/// list is filled, returns at once.
		/// </summary>
		private void cmbOBooking_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.cmbOBooking.SelectedIndex < 0)
				return;
			this.txtOrderNo.Text = this.cmbOBooking.Text;
			// Filtered by order, POS, session and firm; Cust_Code of the first row is taken.
			this.da = new SqlDataAdapter("select Cust_Code from APOS_OrderBooking where Order_No=@Order_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm", this.con);
			this.da.SelectCommand.Parameters.AddWithValue("@Order_No", this.txtOrderNo.Text.Trim());
			this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
			this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
			this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
			this.ds = new DataSet();
			this.da.Fill(this.ds);
			if (this.ds.Tables[0].Rows.Count > 0)
				this.txtCustCode.Text = this.ds.Tables[0].Rows[0]["Cust_Code"].ToString();
			// The order's lines are bound as a table, one column per grid column in the grid's order,
			// so addModifyItemGrid adds rows by name and the rest of the form reads cells by index.
			this.da = new SqlDataAdapter("select S_No,Item_Code,Item_Description,Rate,Quantity,SubTotal,NetAmount,'' as Remark,'' as Menu_Type,'' as Tax_Struc,'' as Menu_Rate,'' as Item_Type,'' as Item_Category,'' as Sub_Item,Discount_Percentage,VAT_Percentage,Discount,VAT,Taxable_Amt,Tax_Code,Combo,'' as Coupon_Id,'' as Ch_Rate,'' as Add_On,ComboCode,'' as Combo_Flag,Type,FreeWith,NonTax_Amt,Item_Rate,VT,VT_Value,ST,ST_Value,MRP,KOTQTY,CessPer,CessAmt from APOS_OrderBooking where Order_No=@Order_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm order by len(S_No),S_No", this.con);
			this.da.SelectCommand.Parameters.AddWithValue("@Order_No", this.txtOrderNo.Text.Trim());
			this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
			this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
			this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
			// The line query returns 38 columns whose blank placeholders keep positions, so 26 is
			// Type, 27 FreeWith, 29 Item_Rate, 36 CessPer and 37 CessAmt. Sorting by len(S_No) and
			// then S_No orders text serials numerically, so 2 comes before 10.
			DataTable lines = new DataTable();
			this.da.Fill(lines);
			// Grid column i binds to query column i, so the grid must have no more columns than
			// the query returns or lines.Columns[i] throws.
			for (int i = 0; i < this.dgvORDER.Columns.Count; i++)
				this.dgvORDER.Columns[i].DataPropertyName = lines.Columns[i].ColumnName;
			// With AutoGenerateColumns off, binding adds no columns beyond the designed ones.
			this.dgvORDER.AutoGenerateColumns = false;
			this.dgvORDER.DataSource = lines;
			// Next serial is the highest S_No plus one; DefaultIfEmpty(0) makes it 1 for an order
			// with no lines.
			this.txtSNo.Text = (lines.AsEnumerable().Select(r => Convert.ToInt32(r["S_No"])).DefaultIfEmpty(0).Max() + 1).ToString();
			// Totals and messages come from the order's saved header in APOS_OrderPrint, not from
			// the lines; without a header row the boxes keep what they had.
			this.da = new SqlDataAdapter("select SubTotal,Discount,VAT,Taxable_Amt,Amount,Advance_Amt,Delivery_Message,Billing_Instruction,TableNo from APOS_OrderPrint where Order_No=@Order_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm", this.con);
			this.da.SelectCommand.Parameters.AddWithValue("@Order_No", this.txtOrderNo.Text.Trim());
			this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
			this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
			this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
			this.ds = new DataSet();
			this.da.Fill(this.ds);
			if (this.ds.Tables[0].Rows.Count > 0)
			{
				DataRow head = this.ds.Tables[0].Rows[0];
				this.txtSTotal.Text = head["SubTotal"].ToString();
				this.txtDiscount.Text = head["Discount"].ToString();
				this.txtVAT.Text = head["VAT"].ToString();
				this.txtTaxAmt.Text = head["Taxable_Amt"].ToString();
				this.txtNAmount.Text = head["Amount"].ToString();
				this.txtAdvanceAmt.Text = head["Advance_Amt"].ToString();
				this.txtDMsg.Text = head["Delivery_Message"].ToString();
				this.txtBInst.Text = head["Billing_Instruction"].ToString();
				this.cmbTR.Text = head["TableNo"].ToString();
			}
			// Saving is enabled only when the order has at least one line.
			this.btnSaveOrder.Enabled = this.dgvORDER.Rows.Count > 0;
		}

		/// <summary>
		/// Checks whether the typed code exists in APOS_Item_Master for this firm and POS, reading
		/// only HasRows. If it doesn't, the entry fields reset to blank description, rate and
		/// discount 0, quantity 1 and no picture; a found code leaves them as they are here.
		/// </summary>
		private void txtCode_TextChanged(object sender, EventArgs e)
		{
			try
			{
				this.con.Open();
				this.query = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm and POS_Code=@POS_Code";
				this.cmd = new SqlCommand(this.query, this.con);
				this.cmd.Parameters.AddWithValue("@Item_Code", this.txtCode.Text.Trim());
				this.cmd.Parameters.AddWithValue("@Firm", this.firm);
				this.cmd.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
				SqlDataReader sqlDataReader = null;
				sqlDataReader = this.cmd.ExecuteReader();
				bool hasRows = sqlDataReader.HasRows;
				// Closing the connection also closes the open reader, which is why HasRows is read
				// before the Close.
				this.con.Close();
				if (!hasRows)
				{
					this.txtDescription.Text = "";
					this.txtRate.Text = "0";
					this.txtDisc.Text = "0";
					this.txtQOH.Text = "";
					this.numericUpDown3.Value = decimal.One;
					this.PRODUCTPIC.Image = null;
				}
			}
			catch (SqlException ex)
			{
				// Errors are caught without a message, and the entry fields stay as they were.
				ex.ToString();
			}
			catch (Exception ex2)
			{
				ex2.ToString();
			}
		}

		/// <summary>
		/// This and the six handlers after it mark every typed key as handled, so typing never
		/// changes the order number or totals boxes; their text is set by code.
		/// </summary>
		private void txtOrderNo_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = true;
		}

		private void txtSTotal_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = true;
		}

		private void txtDiscount_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = true;
		}

		private void txtTaxAmt_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = true;
		}

		private void txtVAT_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = true;
		}

		private void txtOtherTax_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = true;
		}

		private void txtNAmount_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = true;
		}

		/// <summary>
		/// Only digits and control keys such as Backspace pass, so the discount percentage can't
		/// take a decimal point.
		/// </summary>
		private void txtDiscount1_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// A '.' is refused only when the text already has one, so at most one point can be typed;
		/// other characters must be digits or control keys.
		/// </summary>
		private void txtCash_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '.')
			{
				if (this.txtCash.Text.Contains("."))
				{
					e.Handled = true;
					return;
				}
			}
			else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Digits and control keys only.
		/// </summary>
		private void txtTAmount_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
			{
				e.Handled = true;
			}
		}

		private void numericUpDown3_ValueChanged(object sender, EventArgs e)
		{
		}

		private void txtAdvanceAmt_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Computes the advance after discount as advance minus advance times percentage over 100,
		/// so 1000 with 10 gives 900.00. A discount typed before any advance amount is cleared with
		/// a prompt, and an empty discount clears the total.
		/// </summary>
		private void txtDiscount1_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.txtAdvanceAmt.Text.Trim() == "")
				{
					MessageBox.Show("Please Enter Advance Amount");
					this.txtDiscount1.Text = "";
				}
				else if (this.txtDiscount1.Text.Trim() == "")
				{
					this.txtTotalAmount.Text = "";
				}
				else
				{
					this.txtTotalAmount.Text = (Convert.ToDouble(this.txtAdvanceAmt.Text.Trim()) - Convert.ToDouble(this.txtAdvanceAmt.Text.Trim()) * Convert.ToDouble(this.txtDiscount1.Text.Trim()) / 100.0).ToString("0.00");
				}
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}

		/// <summary>
		/// An advance can't stay entered while the net amount is empty, so the box is cleared; that
		/// raises this handler once more, which finds the text already empty and changes nothing
		/// further. Otherwise the net amount text is only trimmed.
		/// </summary>
		private void txtAdvanceAmt_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.txtNAmount.Text.Trim() == "")
				{
					this.txtAdvanceAmt.Text = "";
				}
				else
				{
					this.txtNAmount.Text = this.txtNAmount.Text.Trim();
				}
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
	}
}

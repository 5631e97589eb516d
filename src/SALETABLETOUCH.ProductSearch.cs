/*
 * Searches products by typed description and turns a chosen match into a billing action on the
 * SALETABLETOUCH form. PopulateProductDataGridView queries SP_PRODUCTKEYUP with the description,
 * POS codes, location and firm to fill dgvProductList. Arrow keys move the grid selection. Enter
 * copies the chosen row into txtDescription and resolves it through ITEMCODEBILLINGSEARCH, then
 * OTITEMCODEBILLINGSEARCH, ending in an OTITEM window or a call to get(). All methods share the
 * form's con, cmd, da and dt fields, and each closes con when it finishes so the next command can
 * reopen it.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Linq.Expressions;
using Microsoft.VisualBasic;

namespace POS
{
    public partial class SALETABLETOUCH : Form
    {
        /// <summary>
        /// Returns matching rows for the trimmed description, or null when the box is blank or the
        /// query raises a SqlException, so callers must handle null. Fill opens the closed
        /// connection itself.
        /// </summary>
        private DataTable PopulateProductDataGridView()
        {
            try
            {

                // Text that is empty or only whitespace skips the query.
                if (string.IsNullOrEmpty(txtDescription.Text.Trim()) == false)
                {

                    cmd = new SqlCommand("SP_PRODUCTKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "PRODUCT");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtDescription.Text.Trim());
                    // Sends two POS values: the getposcode field and the current text of the
                    // cmbPOS combo.
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                    da.SelectCommand.Parameters.AddWithValue("@PPOS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);


                    // A new table on every call replaces the shared dt field, so rows from an
                    // earlier search are not carried over.
                    dt = new DataTable();

                    da.Fill(dt);

                    return dt;
                }
                else
                {
                    return null;
                }
            }
            catch (SqlException)
            {
                // Only SQL errors become null here; any other exception propagates to the caller.
                return null;
            }
            finally
            {
                // Runs on every path, including the early returns.
                con.Close();
            }
        }

        private void txtDescription_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // KeyData must equal this exact combination of keys and modifiers, and the
            // productkeyup flag must be "Y", before the grid is hidden.
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift) && productkeyup.Equals("Y"))
            {
                dgvProductList.Visible = false;
            }
        }

        private void dgvProductList_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Up)
                {
                    moveProductUp();
                }
                if (e.KeyCode == Keys.Down)
                {
                    moveProductDown();
                }
                if (e.KeyCode == Keys.Enter && dgvProductList.Rows.Count > 0)
                {
                    // Reads the first column's formatted text from the row of the current cell.
                    txtDescription.Text = dgvProductList.Rows[dgvProductList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    dgvProductList.Visible = false;
                    if (string.IsNullOrEmpty(txtDescription.Text.Trim()) == false)
                    {
                        // The same trimmed text goes in as item code, barcode, short code,
                        // description and EAN code, so the procedure can match it against any of
                        // them.
                        getiname = txtDescription.Text.Trim();
                        cmd = new SqlCommand("ITEMCODEBILLINGSEARCH", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Item_Code", getiname);
                        cmd.Parameters.AddWithValue("@BarCode", getiname);
                        cmd.Parameters.AddWithValue("@Short_Code", getiname);
                        cmd.Parameters.AddWithValue("@Description", getiname);
                        cmd.Parameters.AddWithValue("@EANCode", getiname);
                        cmd.Parameters.AddWithValue("@Active", "Y");
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        // Output buffers hold up to 20 characters for the code and 65 for the
                        // message.
                        cmd.Parameters.Add("@ICODE", SqlDbType.VarChar, 20);
                        cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 65);
                        cmd.Parameters["@ICODE"].Direction = ParameterDirection.Output;
                        cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                        // ExecuteNonQuery needs an open connection, and closing it right after
                        // lets the second command reopen it.
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // An empty TEXTRETURN means the item resolved and ICODE holds its code.
                        // Otherwise the text is shown as a message.
                        if (string.IsNullOrEmpty(cmd.Parameters["@TEXTRETURN"].Value.ToString()))
                        {
                            geticode = cmd.Parameters["@ICODE"].Value.ToString();
                            // Reassigns the shared cmd, so the first command's outputs must
                            // already be read into geticode.
                            cmd = new SqlCommand("OTITEMCODEBILLINGSEARCH", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@OT_ICode", geticode);
                            cmd.Parameters.AddWithValue("@OI_Type", "ITEM");
                            cmd.Parameters.AddWithValue("@OT_POSCode", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@OT_Firm", firm);
                            cmd.Parameters.Add("@OTICODE", SqlDbType.VarChar, 20);
                            cmd.Parameters.Add("@OTTEXTRETURN", SqlDbType.VarChar, 35);
                            cmd.Parameters["@OTICODE"].Direction = ParameterDirection.Output;
                            cmd.Parameters["@OTTEXTRETURN"].Direction = ParameterDirection.Output;
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            // An empty OTTEXTRETURN opens an OTITEM window for the code. Any
                            // returned text leads to get() instead.
                            if (string.IsNullOrEmpty(cmd.Parameters["@OTTEXTRETURN"].Value.ToString()))
                            {
                                OTITEM otitem = new OTITEM(this);
                                otitem.DATA(geticode, sordertype, cmbPOS, defloc, firm, str);
                                otitem.Owner = this;
                                // Show is modeless, so this handler returns while the OTITEM
                                // window stays open.
                                otitem.Show();
                            }
                            else
                            {
                                get();
                            }
                        }
                        else
                        {
                            MessageBox.Show(cmd.Parameters["@TEXTRETURN"].Value.ToString());
                            txtDescription.Focus();
                        }
                    }
                }

                // Selects the first trimmed-length characters of the box and returns focus to it.
                if (e.KeyCode == Keys.Escape)
                {
                    txtDescription.Select(0, txtDescription.Text.Trim().Length);
                    txtDescription.Focus();
                }
            }
            catch (SqlException ex)
            {
                // SqlException is caught before the general handler, so database errors show a
                // different caption.
                MessageBox.Show(ex.Message.ToString(), "ERROR 10206", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR 10210", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Closing an already closed SqlConnection raises no error, so this is safe after
                // the explicit closes above.
                con.Close();
            }
        }

        /// <summary>
        /// Moves the selection one row up, from the row of the first selected cell. For example,
        /// index 3 selects row 2, and index 0 leaves the selection unchanged.
        /// </summary>
        private void moveProductUp()
        {
            try
            {
                // Needs at least one selected row, so after a bind has cleared the selection the
                // arrows do nothing.
                if (dgvProductList.RowCount > 0 && dgvProductList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvProductList.Rows.Count;
                    int index = dgvProductList.SelectedCells[0].OwningRow.Index;

                    if (index == 0)
                    {
                        return;
                    }
                    dgvProductList.ClearSelection();
                    dgvProductList.Rows[index - 1].Selected = true;
                }
            }
            catch (Exception exc)
            {
                // Any exception ends the move with no message.
                exc.ToString();
            }
        }

        /// <summary>
        /// Moves the selection one row down. With 5 rows, index 4 equals rowCount - 1, so the last
        /// row stays selected.
        /// </summary>
        private void moveProductDown()
        {
            try
            {
                if (dgvProductList.RowCount > 0 && dgvProductList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvProductList.Rows.Count;
                    int index = dgvProductList.SelectedCells[0].OwningRow.Index;

                    if (index == rowCount - 1)
                    {
                        return;
                    }
                    dgvProductList.ClearSelection();
                    dgvProductList.Rows[index + 1].Selected = true;
                }
            }
            catch (Exception exc)
            {
                exc.ToString();
            }
        }

        /// <summary>
        /// Clears the default first-row highlight after each bind, so no product appears chosen
        /// until the user selects one.
        /// </summary>
        private void dgvProductList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvProductList.ClearSelection();
        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose. A finalizer call, where
            // disposing is false, skips them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

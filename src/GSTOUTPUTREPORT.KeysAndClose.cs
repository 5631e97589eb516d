/*
 * Handles keyboard input and closing for a report form, and looks up a default flag for the
 * selected POS. Enter moves focus along the tab order, while Escape, the close button and the
 * toolbar close item each ask for confirmation before closing. The cmbPOS and cmbRPTTYPE combo
 * boxes reject typed characters and mark Delete and Backspace as handled. When the cmbPOS text
 * changes, a parameterised query reads PDEFAULT for that POS name and the current firm into the
 * field def.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Text;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using System.Data;
using CrystalDecisions.CrystalReports;

namespace POS
{
    public partial class GSTOUTPUTREPORT : Form
    {
        /// <summary>
        /// Enter is suppressed so the key does not reach the focused control, then focus moves
        /// forward to the next tab stop, entering nested containers and wrapping from the last
        /// control to the first.
        /// </summary>
        private void GSTOUTPUTREPORT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Choosing Cancel leaves the form open.
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Close();
                }
                else
                {
                    return;
                }
            }
        }
        /// <summary>
        /// Marking every key press handled discards typed characters, so the box's text cannot be
        /// entered by typing.
        /// </summary>
        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbPOS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Typed characters are discarded here just as in cmbPOS_KeyPress.
        /// </summary>
        private void cmbRPTTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbRPTTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
        private void cmbPOS_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The lookup runs on every text change, using the trimmed POS name and the firm
                // value.
                string p = "select PDEFAULT from AUTO_CDPOS where POSNAME=@POSNAME and Firm=@Firm";
                da = new SqlDataAdapter(p, con);
                da.SelectCommand.Parameters.AddWithValue("@POSNAME", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "AUTO_CDPOS");
                // Only the first matching row is read; if nothing matches, def falls back to "N".
                if (ds.Tables["AUTO_CDPOS"].Rows.Count > 0)
                {
                    def = ds.Tables["AUTO_CDPOS"].Rows[0]["PDEFAULT"].ToString();
                }
                else
                {
                    def = "N";
                }


            }
            catch (SqlException sqlex)
            {
                sqlex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                // The connection is closed on success and on failure; a query error leaves def at
                // its previous value.
                con.Close();
            }
        }
          }
}

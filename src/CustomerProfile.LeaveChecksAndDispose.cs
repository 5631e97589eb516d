/*
 * Customer-profile form handlers: key handlers make several combo boxes accept only list choices,
 * and leave handlers look customers up by mobile number or default empty numeric fields to "0". A
 * state change fills the state code, and the two DOB check boxes act as an exclusive pair. The
 * database handlers reuse the shared fields con, cmd, da, dt and dsSTATECODE, and each closes con
 * in its finally block, so a failed call still leaves the connection shut. Dispose releases the
 * designer components.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;


namespace POS
{
    public partial class CustomerProfile : Form
    {
        /// <summary>
        /// Swallowing every typed character stops free text in cnbGRT; the paired KeyDown handler
        /// blocks Back and Delete, so only list selection can change the value.
        /// </summary>
        void cnbGRT_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Delete raises no KeyPress event, so it has to be caught here on KeyDown.
        /// </summary>
        void cnbGRT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same keyboard lock as cnbGRT, applied to cmbCT.
        /// </summary>
        private void cmbCT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbCT_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Same keyboard lock, applied to cmbPOS.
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

        private void txtSMob_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtSMob.Text.Trim()))
                {
                    cmd = new SqlCommand("CUSTMOBILECARDSEARCH", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Cust_CardMobileNo", txtSMob.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_Status", "InActive");
                    // SqlClient needs an explicit Size on variable-length output parameters, or
                    // ExecuteNonQuery throws; a procedure value longer than the size is cut short.
                    cmd.Parameters.Add("@GTitle", SqlDbType.VarChar, 20);
                    cmd.Parameters.Add("@GCust_Name", SqlDbType.VarChar, 120);
                    cmd.Parameters.Add("@GCust_Code", SqlDbType.VarChar, 20);
                    cmd.Parameters.Add("@GCust_MobileNo", SqlDbType.VarChar, 20);
                    cmd.Parameters.Add("@GCust_Identifier", SqlDbType.VarChar, 20);
                    cmd.Parameters.Add("@GCust_TINNO", SqlDbType.VarChar, 20);
                    cmd.Parameters.Add("@GCust_EmailId", SqlDbType.VarChar, 100);
                    cmd.Parameters.Add("@GCust_City", SqlDbType.VarChar, 80);
                    cmd.Parameters.Add("@GCust_LoyalityEffDate", SqlDbType.Date);
                    cmd.Parameters.Add("@GValue", SqlDbType.VarChar, 20);
                    cmd.Parameters.Add("@GPoint", SqlDbType.VarChar, 20);
                    cmd.Parameters.Add("@GMember_Type", SqlDbType.VarChar, 25);
                    cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
                    cmd.Parameters["@GTitle"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GCust_Name"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GCust_Code"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GCust_MobileNo"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GCust_Identifier"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GCust_TINNO"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GCust_EmailId"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GCust_City"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GCust_LoyalityEffDate"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GValue"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GPoint"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GMember_Type"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // A DBNull output turns into an empty string through ToString, so both "no
                    // text" and NULL count as a match: rbtnCUSTM is set and the returned code goes
                    // to PassValue. Any other text selects rbtnCUSTN and GETCUSTSERIES.
                    if (string.IsNullOrEmpty(cmd.Parameters["@TEXTRETURN"].Value.ToString()))
                    {
                        rbtnCUSTM.Checked = true;
                        PassValue(cmd.Parameters["@GCust_Code"].Value.ToString());
                    }
                    else
                    {
                        rbtnCUSTN.Checked = true;
                        GETCUSTSERIES();
                    }
                }
                // Focus moves to cmbTitle even when the mobile box is empty, but not when the
                // lookup throws.
                cmbTitle.Focus();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Card entry does no lookup here; it only moves focus on.
        /// </summary>
        private void txtSCard_Leave(object sender, EventArgs e)
        {
            cmbTitle.Focus();
        }

        /// <summary>
        /// An empty or blank value becomes "0", so later code never reads an empty string from this
        /// box.
        /// </summary>
        private void txtValue_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtValue.Text.Trim()))
            {
                txtValue.Text = "0";
            }
        }

        private void txtPoint_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPoint.Text.Trim()))
            {
                txtPoint.Text = "0";
            }
        }

        /// <summary>
        /// Same keyboard lock, applied to cmbStateType.
        /// </summary>
        private void cmbStateType_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbStateType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Any keystroke hides the TIN tooltip; no character is filtered.
        /// </summary>
        private void txtTIN_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtTIN);

        }

        /// <summary>
        /// Lists every customer whose Cust_MobileNo equals the trimmed text. Each row becomes one
        /// comma-joined string, for example "C1,Ann,X,Active".
        /// </summary>
        private void txtMobileNo_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtMobileNo.Text.Trim()))
                {
                    string Query;
                    // Under SQL Server's default null handling, a NULL in any of the four columns
                    // makes the whole FCUST value NULL.
                    Query = "select Cust_Code+','+Cust_Name+','+Cust_Identifier+','+Cust_Status as FCUST from APOS_Customer where Cust_MobileNo=@Cust_MobileNo";
                    da = new SqlDataAdapter(Query, con);
                    da.SelectCommand.Parameters.AddWithValue("Cust_MobileNo", txtMobileNo.Text.Trim()); ;
                    dt = new DataTable();
                    // Fill opens and closes con itself when it starts closed, so no explicit Open
                    // is needed here.
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        listCUSTOMER.DataSource = dt;
                        listCUSTOMER.DisplayMember = "FCUST";
                        // Clearing the selection after binding stops the first match from being
                        // preselected.
                        listCUSTOMER.ClearSelected();
                    }
                    else
                    {
                        listCUSTOMER.DataSource = null;
                        listCUSTOMER.ClearSelected();

                    }
                }
                else
                {
                    // A blank mobile number clears any earlier results instead of keeping a stale
                    // list.
                    listCUSTOMER.DataSource = null;
                    listCUSTOMER.ClearSelected();

                }

            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private void cmbCustSource_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Only Delete is blocked here; Back is not handled in this method.
        /// </summary>
        private void cmbCustSource_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }


        /// <summary>
        /// Digits and control characters such as Backspace pass; "a" or "-" is dropped. Text pasted
        /// in does not go through KeyPress.
        /// </summary>
        private void txtPincode_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtPincode);

            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Runs on every text change, including each typed character, and looks up StateCode for
        /// the trimmed state name.
        /// </summary>
        private void cmbState_TextChanged(object sender, EventArgs e)
        {
            try
            {

                // Clearing first means a name with no match, such as a partly typed one, leaves
                // txtSCode blank rather than showing the previous code.
                this.txtSCode.Text = "";
                string Query = "select StateCode from AUTO_State where State=@State";
                da = new SqlDataAdapter(Query, con);
                da.SelectCommand.Parameters.AddWithValue("@State", cmbState.Text.Trim());
                dsSTATECODE = new DataSet();
                da.Fill(dsSTATECODE, "AUTO_State");
                if (dsSTATECODE.Tables["AUTO_State"].Rows.Count > 0)
                {
                    // When several rows share the name, only the first row's code is used.
                    this.txtSCode.Text = dsSTATECODE.Tables["AUTO_State"].Rows[0]["StateCode"].ToString();

                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 4089", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 4093", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Ticking YES enables dateDOB and unticks NO. That fires checkNO_CheckedChanged, which
        /// does nothing for an unchecked box, so the two handlers don't loop.
        /// </summary>
        private void checkYES_CheckedChanged(object sender, EventArgs e)
        {
            if (checkYES.Checked)
            {
                dateDOB.Enabled = true;               
                checkNO.Checked = false;
            }
        }

        /// <summary>
        /// Ticking NO disables dateDOB and unticks YES. If both boxes end up unchecked, dateDOB
        /// keeps its last Enabled state.
        /// </summary>
        private void checkNO_CheckedChanged(object sender, EventArgs e)
        {
            if (checkNO.Checked)
            {
                dateDOB.Enabled = false;
                checkYES.Checked = false;

            }
        }

        /// <summary>
        /// The usual Form disposal: designer components are released only on an explicit dispose,
        /// then the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

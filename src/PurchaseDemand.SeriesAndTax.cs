/*
 * Fills the purchase demand form's number boxes and tax fields from the database, and wires up its
 * help lookups. Two routines call stored procedures that return the current series number for a
 * transaction type at the selected location, session and firm, and write it into a text box.
 * GetVAT reads the tax structure named by the shared tax field and leaves the rate in vat, along
 * with fields such as Structaxtype and stax for other form code to read afterwards. All database
 * work uses the form's shared con, cmd and da fields and opens and closes the connection within
 * each call. Errors are shown in a message box instead of being thrown. Window moves are blocked,
 * and three picture boxes open a modeless ListofUser form for supplier, employee or item help.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing.Printing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Linq;


namespace POS
{
    public partial class PurchaseDemand : Form
    {
        /// <summary>
        /// Gets the current series for the "DM Reference" transaction type and writes it to
        /// txtRefNo. If any exception occurs, the box keeps its old text and only the message is
        /// shown.
        /// </summary>
        void GETDMDRCURRSERIES()
        {
            try
            {
                cmd = new SqlCommand("GETDMDRCURRSERIES", this.con); 
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.AddWithValue("@Transaction_Description", "DM Reference");
                // The series is looked up for the trimmed location text in cmbPOS, so the result
                // depends on which location is selected when this runs.
                cmd.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                // A variable-length output parameter needs an explicit size; 30 characters is the
                // longest number that can come back.
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;

                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                // Output parameter values are filled in once execution completes, so reading after
                // Close works. A NULL from the procedure becomes DBNull here, which turns into an
                // empty string.
                this.txtRefNo.Text = cmd.Parameters["@CurrNo"].Value.ToString(); 

                return;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
                return;
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message.ToString());
                return;
            }
            finally
            {
                // Calling Close on an already closed SqlConnection does nothing. This makes the
                // earlier Close harmless and still releases the connection when an exception skips
                // it.
                con.Close();
            }
        }

        /// <summary>
        /// Follows the same steps as GETDMDRCURRSERIES, but asks for the "Demand Order" series and
        /// writes it to txtPONo.
        /// </summary>
        void GETDMCURRSERIES()
        {
            try
            {
                cmd = new SqlCommand("GETDMCURRSERIES", this.con); 
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.AddWithValue("@Transaction_Description", "Demand Order");
                cmd.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;

                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                this.txtPONo.Text = cmd.Parameters["@CurrNo"].Value.ToString(); 

                return;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
                return;
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message.ToString());
                return;
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Intercepts window messages so the form cannot be moved by dragging or from the system
        /// menu. Every other message still reaches the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // Listen for operating system messages
            switch (m.Msg)
            {
                // The WM_SYSCOMMAND message is sent when the user selects a command item 
                // from the Control-menu or when the user chooses the maximize, 
                // minimize, move or close commands. 
                case 0x112:
                    // Cancel the move operation so the form stays in place. 
                    if ((m.WParam.ToInt32() & 0xFFF0) == 0xF010)
                    {
                        // Reached only when wParam, with its four system-reserved low bits masked
                        // off, is the move command. Returning without calling the base handler
                        // discards the move.
                        return;
                    }
                    break;
            }
            base.WndProc(ref m);
        }

        private void Purchase_Order_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            tooltip.Hide(txtSupplier);
            str = "Supplier Help for Purchase Demand";
            // The help title in str, the location combo, firm and session are handed to the new
            // ListofUser form through its TXTSSNData delegate before it is shown.
            ListofUser frm2 = new ListofUser(this); delPassData S1 = frm2.TXTSSNData; S1(str, cmbPOS, firm, session);
            // With Owner set, the help form stays above this form and is minimized with it. Show
            // is modeless, so this handler returns at once.
            frm2.Owner = this;
            frm2.Show();
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            tooltip.Hide(txtEmpCode);
            str = "Employee Help for Purchase Demand";
            ListofUser frm2 = new ListofUser(this); delPassData S1 = frm2.TXTSSNData; S1(str, cmbPOS, firm, session);
            frm2.Owner = this;
            frm2.Show();
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            tooltip.Hide(txtCode);
            str = "Item Help for Purchase Demand";
            ListofUser frm2 = new ListofUser(this); delPassData S1 = frm2.TXTSSNData; S1(str, cmbPOS, firm, session);
            frm2.Owner = this;
            frm2.Show();
            // Because Show does not wait, focus goes back to the item code box while the help form
            // is still open.
            txtCode.Focus();
        }
        /// <summary>
        /// Computes the tax rate for the structure code in tax and stores it in vat. An "On Tax"
        /// structure adds the factor of the row its Tax_Serial_No points to. Any other TaxOn value
        /// uses only its own factor. When taxenbl is "True", each factor read counts as zero.
        /// </summary>
        void GetVAT()
        {
            try
            {
                // The TaxOn value of the structure's first matching row decides which of the two
                // branches below is taken.
                string sqlqry4 = "select TaxOn from APOS_Tax_Structure where Tax_Structure_Code=@tax";
                da = new SqlDataAdapter(sqlqry4, con);
                // A null tax code is sent as an empty string, so the parameter always carries a
                // value.
                da.SelectCommand.Parameters.AddWithValue("@tax", (object)tax ?? string.Empty);
                dsTXN = new DataSet();
                da.Fill(dsTXN, "APOS_Tax_Structure");

                if (dsTXN.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                {
                    taxon = dsTXN.Tables["APOS_Tax_Structure"].Rows[0]["TaxOn"].ToString();

                    if (taxon == "On Tax")
                    {
                        // For a compound tax, Tax_Serial_No holds the S_No of the base tax row
                        // that this structure builds on.
                        string sqlqry = "select Tax_Serial_No from APOS_Tax_Structure where Tax_Structure_Code=@tax";
                        da = new SqlDataAdapter(sqlqry, con);
                        da.SelectCommand.Parameters.AddWithValue("@tax", (object)tax ?? string.Empty);
                        dsTSN = new DataSet();
                        da.Fill(dsTSN, "APOS_Tax_Structure");

                        tsn = dsTSN.Tables["APOS_Tax_Structure"].Rows[0]["Tax_Serial_No"].ToString();

                        // A serial of "0" or an empty serial means there is no base row, so the
                        // compound rate is zero.
                        if ((tsn != "0") && (!string.IsNullOrEmpty(tsn)))
                        {
                            string sqlqry1 = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from APOS_Tax_Structure where S_No=@tsn";
                            da = new SqlDataAdapter(sqlqry1, con);
                            da.SelectCommand.Parameters.AddWithValue("@tsn", tsn);
                            dsETAX = new DataSet();
                            da.Fill(dsETAX, "APOS_Tax_Structure");

                            if (dsETAX.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                            {
                                // The base row's details go into taxon1, stax, cumtype and
                                // Structaxtype. The structure's own row fills the other set of
                                // fields below.
                                taxon1 = dsETAX.Tables["APOS_Tax_Structure"].Rows[0]["TaxOn"].ToString();
                                stax = dsETAX.Tables["APOS_Tax_Structure"].Rows[0]["STax"].ToString();
                                cumtype = dsETAX.Tables["APOS_Tax_Structure"].Rows[0]["Cummulative_Type"].ToString();
                                Structaxtype = dsETAX.Tables["APOS_Tax_Structure"].Rows[0]["Tax_Type"].ToString();
                                string Status1 = dsETAX.Tables["APOS_Tax_Structure"].Rows[0]["Factor"].ToString();
                                if (taxenbl == "True")
                                {
                                    vat1 = 0.0;
                                }
                                if (taxenbl == "False")
                                {
                                    if (String.IsNullOrEmpty(Status1))
                                    {
                                        vat1 = 0;
                                    }
                                    else
                                    {
                                        vat1 = Convert.ToDouble(Status1);
                                    }
                                }

                            }
                            else
                            {
                                // If the base S_No has no row, the base part of the rate is zero
                                // and the tax type is marked non-taxable.
                                vat1 = 0;
                                Structaxtype = "N-NonTaxable";
                            }

                            // The structure's own row is read again to get its own factor and its
                            // TaxOnDiscount flag. These go into stax1, cumtype1, Structaxtype1 and
                            // taxod, so they do not overwrite the base row's values.
                            string sqlqry2 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from APOS_Tax_Structure where Tax_Structure_Code=@tax";
                            da = new SqlDataAdapter(sqlqry2, con);
                            da.SelectCommand.Parameters.AddWithValue("@tax", (object)tax ?? string.Empty);
                            dsFACTOR1 = new DataSet();
                            da.Fill(dsFACTOR1, "APOS_Tax_Structure");

                            if (dsFACTOR1.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                            {
                                taxon = dsFACTOR1.Tables["APOS_Tax_Structure"].Rows[0]["TaxOn"].ToString();
                                stax1 = dsFACTOR1.Tables["APOS_Tax_Structure"].Rows[0]["STax"].ToString();
                                cumtype1 = dsFACTOR1.Tables["APOS_Tax_Structure"].Rows[0]["Cummulative_Type"].ToString();
                                Structaxtype1 = dsFACTOR1.Tables["APOS_Tax_Structure"].Rows[0]["Tax_Type"].ToString();
                                taxod = dsFACTOR1.Tables["APOS_Tax_Structure"].Rows[0]["TaxOnDiscount"].ToString();

                                string Status2 = dsFACTOR1.Tables["APOS_Tax_Structure"].Rows[0]["Factor"].ToString();
                                if (taxenbl == "True")
                                {
                                    vat2 = 0.0;
                                }
                                if (taxenbl == "False")
                                {
                                    if (String.IsNullOrEmpty(Status2))
                                    {
                                        vat2 = 0;
                                    }
                                    else
                                    {
                                        vat2 = Convert.ToDouble(Status2);
                                    }
                                }

                            }
                            // The compound rate is the sum of the two factors. For example, a base
                            // Factor of 5 and an own Factor of 2 give vat = 7. With taxenbl
                            // "True", both parts are 0 and vat is 0.
                            vat = vat1 + vat2;
                        }
                        else
                        {
                            vat = 0;
                        }
                    }
                    else
                    {
                        // A non-compound structure takes its rate and details from its own row
                        // alone, filling stax, cumtype and Structaxtype directly.
                        string sqlqry2 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@tax";
                        da = new SqlDataAdapter(sqlqry2, con);
                        da.SelectCommand.Parameters.AddWithValue("@tax", (object)tax ?? string.Empty);
                        dsFACTOR2 = new DataSet();
                        da.Fill(dsFACTOR2, "APOS_Tax_Structure");

                        if (dsFACTOR2.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                        {
                            taxon = dsFACTOR2.Tables["APOS_Tax_Structure"].Rows[0]["TaxOn"].ToString();
                            stax = dsFACTOR2.Tables["APOS_Tax_Structure"].Rows[0]["STax"].ToString();
                            cumtype = dsFACTOR2.Tables["APOS_Tax_Structure"].Rows[0]["Cummulative_Type"].ToString();
                            Structaxtype = dsFACTOR2.Tables["APOS_Tax_Structure"].Rows[0]["Tax_Type"].ToString();

                            string Status3 = dsFACTOR2.Tables["APOS_Tax_Structure"].Rows[0]["Factor"].ToString();
                            if (taxenbl == "True")
                            {
                                vat = 0.0;
                            }
                            if (taxenbl == "False")
                            {
                                if (String.IsNullOrEmpty(Status3))
                                {
                                    vat = 0;
                                }
                                else
                                {
                                    vat = Convert.ToDouble(Status3);
                                }
                            }

                        }
                        else
                        {
                            vat = 0;
                            Structaxtype = "N-NonTaxable";
                        }
                    }
                }
                else
                {
                    // An unknown or empty tax code gives a zero rate and is treated as
                    // non-taxable.
                    vat = 0;
                    Structaxtype = "N-NonTaxable";
                }
                return;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // The data adapter opens and closes the connection itself when it is closed
                // beforehand. This Close only matters if the connection was already open on entry.
                con.Close();
            }
        }
    }
}

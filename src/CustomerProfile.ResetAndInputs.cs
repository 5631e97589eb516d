/*
 * Resets the customer-profile form, maps its function-key shortcuts, filters keystrokes per field,
 * and fills two read-only views from the database: a selected bill's lines with payment totals,
 * and a credit-limit grid by group or category. GETRESET puts every input back to its default,
 * then calls GETCUSTSERIES and returns focus to the customer code. The query handlers reassign the
 * form-level fields da, dt, ds and cmd on each run, so whichever handler ran last owns their
 * contents. Each KeyPress filter rejects a character by setting e.Handled, which keeps it out of
 * the control.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using ClosedXML.Excel;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using ExcelDataReader;
using ExcelDataReader.Exceptions;
using System.Text.RegularExpressions;

namespace POS
{
    public partial class CustomerProfile : Form
    {
        /// <summary>
        /// Puts every input back to its blank or default state; callers rely on it ending with
        /// GETCUSTSERIES and focus on cmbCustCode.
        /// </summary>
        private void GETRESET()
        {
            txtCName.Text = "";
            txtAddress.Text = "";
            cmbLocality.Text = "";
            cmbCity.Text = "";
            cmbState.Text = "";
            cmbCountry.Text = "";
            txtPincode.Text = "";
            txtPhoneNo.Text = "";
            txtMobileNo.Text = "";
            txtROUTE.Text = "";
            txtEmailId.Text = "";
            txtIdentifier.Text = "";
            txtSpouseName.Text = "";
            cmbCCRating.Text = "";
            cmbCategory.Text = "";
            txtSCode.Text = "";
            txtCCredit.Text = "";
            cmbMemType.Text = "";
            cmbRCard.Text = "";
            txtTIN.Text = "";
            txtAADHARNO.Text = "";
            txtPANNO.Text = "";
            txtValue.Text = "";
            txtPoint.Text = "";
            rtxtCustLike.Text = "";
            rtxtCustDislike.Text = "";
            // Numeric fields get zero-valued text rather than empty text, so code that parses them
            // later still finds a number.
            txtOpnBal.Text = "0.00";
            txtDueDays.Text = "0";
            cmbDEFCUST.Text = "N";
            // These checkboxes have defaults of their own: checkYES, chkSMS and chkPRINTMOBNO come
            // back ticked, and the two discount and tax boxes come back clear.
            checkYES.Checked = true;
            chkACTIVEDISC.Checked = false;
            chkTAXACTIVE.Checked = false;
            chkSMS.Checked = true;
            chkPRINTMOBNO.Checked = true;

            // The marital-status combo gets its prompt text back instead of being emptied.
            cmbMS.Text = "--Select Status--";
            checkBox1.Checked = false;

            // Unticks each entry by index; the loop does nothing when the list is empty.
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
            {
                checkedListBox1.SetItemCheckState(i, CheckState.Unchecked);
            }

            // Both grids lose their rows here, not just their selection.
            dataGridView3.Rows.Clear();
            datagrid.Rows.Clear();

            // The placeholder image is read from a fixed path; if the file is missing,
            // Image.FromFile throws and none of the later resets run.
            picCUSTIMAGE.Image = Image.FromFile(@"C:\JALNOREX\no-customer-image.jpg");
            // Each date picker is set to today's date in the short date format of the current
            // culture.
            dateSDOB.Text = DateTime.Today.ToShortDateString();
            dateMARRIAGE.Text = DateTime.Today.ToShortDateString();
            dateDOB.Text = DateTime.Today.ToShortDateString();
            dateTimePicker4.Text = DateTime.Today.ToShortDateString();
            dateTimePicker5.Text = DateTime.Today.ToShortDateString();
            listCUSTOMER.DataSource = null;
            // This picker takes the form-level date string rather than today, so it shows whatever
            // date the form holds.
            dateTimePicker6.Text = date;
            // The series lookup runs only after every field is cleared, and focus goes to the
            // customer code afterwards, ready for the next entry.
            GETCUSTSERIES();
            cmbCustCode.Focus();
        }

        /// <summary>
        /// Opens a new, non-modal LocalityMaster on each click, so repeated clicks stack windows.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            LocalityMaster Lm = new LocalityMaster();
            Lm.Show();
        }
        /// <summary>
        /// Opens a new, non-modal GeographyMaster on each click.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            GeographyMaster Gm = new GeographyMaster();
            Gm.Show();
        }
        private void btnImage_KeyPress(object sender, KeyPressEventArgs e)
        {
            
        }

        /// <summary>
        /// Opens the customer summary window without blocking this form.
        /// </summary>
        private void summaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CustSummForm f2 = new CustSummForm();
            f2.Show();
        }

        /// <summary>
        /// Opens the customer detail window without blocking this form.
        /// </summary>
        private void detailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CustDetail f1 = new CustDetail();
            f1.Show();
        }

        /// <summary>
        /// Keyboard shortcuts for the form: Enter moves to the next control, F1 opens the user
        /// list, F2 and F6 go to the mobile search box, F4 deletes, F5 starts a new record, F10
        /// saves, and Escape asks before closing.
        /// </summary>
        private void Customer_Profile_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing the key press stops Enter from reaching the focused control, so the
                // only effect is the tab-order move on the next line.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
           
            if (e.KeyCode == Keys.F1)
            {
                // Any validation tooltips on the code and name boxes are hidden before the list
                // window opens over them.
                tooltip.Hide(cmbCustCode);
                tooltip.Hide(txtCName);
                str = "Customer Profile";
                ListofUser Lu = new ListofUser(this);
                // The caption, the customer-code combo and firm are handed to the new ListofUser
                // through the delegate before it is shown, so it has them on load.
                delPassData dlgt = new delPassData(Lu.TXTData);
                dlgt(str, cmbCustCode,firm);
                Lu.Owner = this;
                Lu.Show();
            }
            if (e.KeyCode == Keys.F2)
            {
                // F2 clears the mobile search box before focusing it, whereas F6 keeps the text
                // and selects it for overtyping.
                txtSMob.Text = "";
                txtSMob.Focus();
            }
            if (e.KeyCode == Keys.F4)
            {
                // These keys reuse the button Click handlers through PerformClick, so both routes
                // share one code path.
                btnDelete.PerformClick();
            }
            if (e.KeyCode == Keys.F5)
            {
                btnNew.PerformClick();
            }
            if (e.KeyCode == Keys.F6)
            {
                txtSMob.Focus();
                txtSMob.Select(0, txtSMob.Text.Trim().Length);
            }
            if (e.KeyCode == Keys.F10)
            {
                btnSave.PerformClick();
            }
            if (e.KeyCode == Keys.Escape)
            {
                // The form closes only on OK; Cancel leaves it open.
                DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (result == DialogResult.OK)
                {
                    this.Close();
                }
            }
            
        }

        /// <summary>
        /// Filters name keystrokes. When ochar is the string "True", the name also accepts digits,
        /// '&amp;' and '.'; otherwise it takes only letters, whitespace and control keys such as
        /// Backspace.
        /// </summary>
        private void txtCName_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtCName);
            if (ochar == "True")
            {
                if (!char.IsLetter(e.KeyChar) && !char.IsControl(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar) && e.KeyChar != '&' && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                {
                    // For example, with ochar "True", typing "A&B 2." is accepted in full.
                    e.Handled = true;
                }
            }
            else if (!char.IsLetter(e.KeyChar) && !char.IsControl(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
            {
                // In the stricter mode a digit such as '7' is dropped, but Backspace still passes
                // as a control character.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Opens the English help document for this screen from a fixed install path.
        /// </summary>
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, @"C:\Program Files\Example Software\Example Retail\English Help\Create Customer English.docx");
        }

        /// <summary>
        /// Opens the Hindi help document for this screen from a fixed install path.
        /// </summary>
        private void hindiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, @"C:\Program Files\Example Software\Example Retail\Hindi Help\Create Customer.docx");

        }

        /// <summary>
        /// Accepts only letters, whitespace and control keys. "New Delhi" types through, but the
        /// '1' in "Sector 1" is rejected.
        /// </summary>
        private void cmbCity_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !(char.IsWhiteSpace(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same letters, whitespace and control filter as the city combo.
        /// </summary>
        private void cmbState_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !(char.IsWhiteSpace(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The likes box uses the letters-only filter too, so punctuation such as ',' or '-' cannot
        /// be typed.
        /// </summary>
        private void rtxtCustLike_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !(char.IsWhiteSpace(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same letters-only filter as the likes box.
        /// </summary>
        private void rtxtCustDislike_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !(char.IsWhiteSpace(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same letters, whitespace and control filter as the city combo.
        /// </summary>
        private void cmbCountry_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !(char.IsWhiteSpace(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the letters-only filter, so a spouse name cannot contain digits or an apostrophe.
        /// </summary>
        private void txtSpouseName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !(char.IsWhiteSpace(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same letters, whitespace and control filter.
        /// </summary>
        private void txtDesignation_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !(char.IsWhiteSpace(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same letters, whitespace and control filter.
        /// </summary>
        private void txtProfession_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !(char.IsWhiteSpace(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same letters, whitespace and control filter.
        /// </summary>
        private void txtLifeStyle_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !(char.IsWhiteSpace(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same letters, whitespace and control filter.
        /// </summary>
        private void txtPersonality_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !(char.IsWhiteSpace(e.KeyChar)))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Lets the user choose a customer photo, shows it stretched in the picture box, and saves
        /// a copy under the Images folder beside the executable.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog fdlg = new OpenFileDialog();
                // Pipe-separated filter: the text before the bar is the label, and the semicolon
                // list after it holds the patterns offered in the dialog.
                fdlg.Filter = ("image files|*.jpg;*.png;*.gif;*.icon;.*;");

                DialogResult result = fdlg.ShowDialog();
                // Abort or Cancel returns before any field or image changes, so the previous photo
                // stays.
                if (result == DialogResult.Abort)
                {
                    return;
                }
                if (result == DialogResult.Cancel)
                {
                    return;
                }

                // bgImage keeps the full chosen path; imgname keeps only the file name, which
                // becomes the name of the saved copy.
                bgImage = fdlg.FileName;
                imgname = Path.GetFileName(bgImage);
                picCUSTIMAGE.Image = Image.FromFile(fdlg.FileName);
                picCUSTIMAGE.SizeMode = PictureBoxSizeMode.StretchImage;
              
                MemoryStream ms = new MemoryStream();
                // The copy goes to StartupPath\Images under the same file name, so choosing
                // "a.jpg" writes Images\a.jpg there.
                picCUSTIMAGE.Image.Save(Application.StartupPath + @"\Images\" + imgname);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Every character is marked handled, so the title combo cannot be typed into and takes its
        /// value only from its list.
        /// </summary>
        private void cmbTitle_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;

        }

        /// <summary>
        /// Shows the lines of the bill picked in listBill, then totals its payments from
        /// APOS_BillPrint: label45 gets the paid amount and label48 the amount on customer credit.
        /// </summary>
        private void listBill_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                con.Close();

                double cashAMt = 0, cashCrditccrdt = 0;
                string Bal = null, crditccrdt = null, cas = null, cheq = null, trnsf = null;

                // NULLIF turns an empty BWeightType into NULL. A value such as "Kg" gives a
                // description of "Rice-@-Kg", while an empty one leaves "Rice" as it is.
                string qrys = "select Item_Code,(CASE WHEN NULLIF(BWeightType ,'') IS NOT NULL THEN Item_Description+'-@-'+ BWeightType ELSE Item_Description END) as Item_Description,Rate,Quantity,NetAmount,Date from APOS_Billing where Bill_No=@Bill_No and Session=@Session and Firm=@Firm and POS_Code=@POS_Code";
               
                da = new SqlDataAdapter(qrys, con);
                da.SelectCommand.Parameters.AddWithValue("@Bill_No", listBill.Text.Trim());
                // A null session is sent as an empty string, so the filter matches rows whose
                // Session is empty.
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                dt = new DataTable();
                da.Fill(dt);

                // With auto-generation off, the first five grid columns are bound by name; Date is
                // fetched, but no column here is bound to it.
                dataGridView1.AutoGenerateColumns = false;
                dataGridView1.Columns[0].Name = "Item_Code";
                dataGridView1.Columns[0].DataPropertyName = "Item_Code";
                dataGridView1.Columns[1].Name = "Item_Description";
                dataGridView1.Columns[1].DataPropertyName = "Item_Description";
                dataGridView1.Columns[2].Name = "Rate";
                dataGridView1.Columns[2].DataPropertyName = "Rate";
                dataGridView1.Columns[3].Name = "Quantity";
                dataGridView1.Columns[3].DataPropertyName = "Quantity";
               
                dataGridView1.Columns[4].Name = "NetAmount";
                dataGridView1.Columns[4].DataPropertyName = "NetAmount";

                dataGridView1.DataSource = dt;

                dataGridView1.ClearSelection();
                
                cashAMt = 0;
                cashCrditccrdt = 0;

                // Only the first payment row for the same bill, session, firm and POS is read.
                string iss = "select Cash,Credit_Card,Cheque,Cust_Credit,Transfer_Amt from APOS_BillPrint where Bill_No=@Bill_No and Session=@Session and Firm=@Firm and POS_Code=@POS_Code";
                da = new SqlDataAdapter(iss, con);
                da.SelectCommand.Parameters.AddWithValue("@Bill_No", listBill.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_BillPrint");
                con.Close();
                // When no payment row exists, both total labels are blanked instead of showing
                // zero.
                if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                {
                    DataRow myrow1 = ds.Tables["APOS_BillPrint"].Rows[0];
                    cas = myrow1["Cash"].ToString();
                    crditccrdt = myrow1["Credit_Card"].ToString();
                    Bal = myrow1["Cust_Credit"].ToString();

                    cheq = myrow1["Cheque"].ToString();
                    trnsf = myrow1["Transfer_Amt"].ToString();

                    if (cas == "")
                    {
                        cas = "0";
                    }

                    if (crditccrdt == "")
                    {
                        crditccrdt = "0";
                    }

                    if (Bal == "")
                    {
                        Bal = "0";
                    }
                    if (cheq == "")
                    {
                        cheq = "0";
                    }
                    if (trnsf == "")
                    {
                        trnsf = "0";
                    }

                    // Cash, card, cheque and transfer add up to the paid amount; customer credit
                    // stays separate. For example, 100 cash, 50 card, an empty cheque and 25
                    // transfer give 175.
                    cashAMt += Convert.ToDouble(cas) + Convert.ToDouble(crditccrdt)+ Convert.ToDouble(cheq)+ Convert.ToDouble(trnsf);
                    cashCrditccrdt += Convert.ToDouble(Bal);

                    // Both totals show two decimals, so 175 appears as "175.00" and a credit of 30
                    // as "30.00".
                    label45.Text = Convert.ToString(cashAMt.ToString("0.00"));
                    label48.Text = Convert.ToString(cashCrditccrdt.ToString("0.00"));

                }
                else
                {
                    label45.Text = "";
                    label48.Text = "";
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }

            catch (Exception exx)
            {
                exx.ToString();
            }
            finally
            {
                con.Close();

            }
        }

        /// <summary>
        /// Marks Delete and Backspace as handled so the key event does not go on to edit the
        /// customer code.
        /// </summary>
        private void cmbCustCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
            if (e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Marks Delete as handled for the title combo, which also refuses typed characters.
        /// </summary>
        private void cmbTitle_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// When the Group option is chosen, lists every distinct group code and fills column 1 with
        /// this customer's credit limit per group at the current POS.
        /// </summary>
        private void rbtnGrp_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnGrp.Checked)
            {
                // The adapter fills the table while con is still closed; the explicit open below
                // is only for the existence check.
                string qq = "select distinct GroupCode from APOS_Group_Master";
                da = new SqlDataAdapter(qq, con);
                dt = new DataTable();
                da.Fill(dt);

                dataGridView5.AutoGenerateColumns = false;
                dataGridView5.Columns[0].HeaderText = "Group";
                dataGridView5.Columns[0].Name = "Code";
                dataGridView5.Columns[0].DataPropertyName = "GroupCode";
                dataGridView5.DataSource = dt;
                dataGridView5.ClearSelection();

                con.Open();
                string setData = "select Customer_Code from APOS_Customer_Credit where Customer_Code=@Customer_Code and POS_Code=@POS_Code";
                cmd = new SqlCommand(setData, con);
                cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                SqlDataReader sdrSetData = cmd.ExecuteReader();
                // The check only asks whether any credit row exists for this customer and POS,
                // whatever its type.
                bool s = sdrSetData != null && sdrSetData.HasRows;
                con.Close();
                // With no rows at all, the per-group queries are skipped and every limit cell is
                // blanked.
                if (s)
                {
                    for (int i = 0; i < dataGridView5.Rows.Count; i++)
                    {
                        // One query per grid row, filtered by Type='Group', and only the first
                        // matching Credit_Limit is shown. For example, 20 groups cost 20 round
                        // trips.
                        string qry = "select Credit_Limit from APOS_Customer_Credit where Description=@Description and Customer_Code=@Customer_Code and Type='Group' and POS_Code=@POS_Code";
                        da = new SqlDataAdapter(qry, con);
                        da.SelectCommand.Parameters.AddWithValue("@Description", dataGridView5.Rows[i].Cells[0].Value.ToString());
                        da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());

                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_Customer_Credit");
                        con.Close();
                        // A group with no stored limit gets an empty cell rather than zero.
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            DataRow myrow = ds.Tables["APOS_Customer_Credit"].Rows[0];
                            credit = myrow["Credit_Limit"].ToString();
                            dataGridView5.Rows[i].Cells[1].Value = credit;
                        }
                        else
                        {
                            dataGridView5.Rows[i].Cells[1].Value = "";
                        }
                    }
                }
                else
                {
                    // Blanks column 1 on each row so limits from an earlier customer or option do
                    // not stay visible.
                    for (int i = 0; i < dataGridView5.Rows.Count; i++)
                    {
                        dataGridView5.Rows[i].Cells[1].Value = "";
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as the group handler, but the rows come from item category descriptions and
        /// the limit lookups use Type='Category'.
        /// </summary>
        private void rbtnCat_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnCat.Checked)
            {
                string qq = "select distinct Item_Description from APOS_Item_Category_Master";
                da = new SqlDataAdapter(qq, con);
                dt = new DataTable();
                da.Fill(dt);

                dataGridView5.AutoGenerateColumns = false;
                // Column 0 is renamed and rebound for categories, because both options share
                // dataGridView5.
                dataGridView5.Columns[0].HeaderText = "Category";
                dataGridView5.Columns[0].Name = "Code";
                dataGridView5.Columns[0].DataPropertyName = "Item_Description";
                dataGridView5.DataSource = dt;
                dataGridView5.ClearSelection();

                con.Open();
                string setData = "select Customer_Code from APOS_Customer_Credit where Customer_Code=@Customer_Code and POS_Code=@POS_Code";
                cmd = new SqlCommand(setData, con);
                cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                SqlDataReader sdrSetData = cmd.ExecuteReader();
                bool s = sdrSetData != null && sdrSetData.HasRows;
                con.Close();
                if (s)
                {
                    for (int i = 0; i < dataGridView5.Rows.Count; i++)
                    {
                        // One query per category row; only the first matching limit is used.
                        string qry = "select Credit_Limit from APOS_Customer_Credit where Description=@Description and Customer_Code=@Customer_Code and Type='Category' and POS_Code=@POS_Code";
                        da = new SqlDataAdapter(qry, con);
                        da.SelectCommand.Parameters.AddWithValue("@Description", dataGridView5.Rows[i].Cells[0].Value.ToString());
                        da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());

                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_Customer_Credit");
                        con.Close();
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            DataRow myrow = ds.Tables["APOS_Customer_Credit"].Rows[0];
                            credit = myrow["Credit_Limit"].ToString();
                            dataGridView5.Rows[i].Cells[1].Value = credit;
                        }
                        else
                        {
                            dataGridView5.Rows[i].Cells[1].Value = "";
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < dataGridView5.Rows.Count; i++)
                    {
                        dataGridView5.Rows[i].Cells[1].Value = "";
                    }
                }
            }
        }

        /// <summary>
        /// Select-all box: ticking it checks every list entry, and clearing it unchecks every
        /// entry.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                for (int i = 0; i < checkedListBox1.Items.Count; i++)
                {
                    checkedListBox1.SetItemCheckState(i, CheckState.Checked);
                }
            }
            if (!checkBox1.Checked)
            {
                for (int i = 0; i < checkedListBox1.Items.Count; i++)
                {
                    checkedListBox1.SetItemCheckState(i, CheckState.Unchecked);
                }
            }
        }

        /// <summary>
        /// Its only effect on each text change is to close con.
        /// </summary>
        private void cmbPOS_TextChanged(object sender, EventArgs e)
        {
            try
            {
            }

            finally
            {
                con.Close();

            }
        }

        /// <summary>
        /// Allows digits, control keys and at most one decimal point. From "12", typing '.' gives
        /// "12.", but a second '.' is refused.
        /// </summary>
        private void txtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtValue.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }

            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
            {
                // Letters, signs and other symbols are rejected here, so a minus sign cannot be
                // typed.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same digits and single-decimal-point rule as txtValue, checked against
        /// txtPoint's own text.
        /// </summary>
        private void txtPoint_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtPoint.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }

            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
    }
}

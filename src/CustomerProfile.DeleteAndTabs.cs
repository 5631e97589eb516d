/*
 * Handles the customer profile form's delete, close, reset and photo actions, limits what can be
 * typed into its entry fields, and loads the discount, credit, visit and bill history tabs from
 * SQL Server when a tab is selected. Database work goes through the form's shared con connection
 * and cmd command fields. For ExecuteReader and ExecuteNonQuery calls, SQL text or a stored
 * procedure is set on cmd, parameters are added, and con is opened only long enough to execute,
 * with a finally block closing it again. Adapter fills are called with con closed, and the adapter
 * opens and closes it itself. conv_photo only adds @Cust_Image to whatever command cmd already
 * holds, so a caller must build cmd before calling it. The code in cmbCustCode keys every query,
 * while firm and session narrow the opening balance and bill queries.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;

namespace POS
{
    public partial class CustomerProfile : Form
    {
        private void conv_photo()
        {
            // With no picture chosen, the else branch substitutes a placeholder, so @Cust_Image
            // always receives bytes and is never left off the command.
            if (picCUSTIMAGE.Image != null)
            {
                ms = new MemoryStream();
                picCUSTIMAGE.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                byte[] img = new byte[ms.Length];
                // Save leaves the stream position at its end. Rewinding to 0 is what lets Read
                // copy the encoded bytes into img; without it, Read would return nothing and the
                // array would stay zero-filled.
                ms.Position = 0;
                ms.Read(img, 0, img.Length);
                cmd.Parameters.AddWithValue("@Cust_Image", img);
            }
            else
            {
                // Loads the fallback picture from a fixed path and leaves it shown in the picture
                // box, so the placeholder stays on screen afterwards. If that file is missing,
                // Image.FromFile throws to the caller.
                picCUSTIMAGE.Image = Image.FromFile(@"C:\JALNOREX\no-customer-image.jpg");
                ms = new MemoryStream();
                picCUSTIMAGE.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                byte[] img = new byte[ms.Length];
                ms.Position = 0;
                ms.Read(img, 0, img.Length);
                cmd.Parameters.AddWithValue("@Cust_Image", img);
            }
        }
        private void SETOPNBAL()
        {
            try
            {

                cmd = new SqlCommand("SP_OPNBAL_MASTER", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@OpnType", "Customer");
                cmd.Parameters.AddWithValue("@OpnSCCode", cmbCustCode.Text.Trim());
                cmd.Parameters.AddWithValue("@OpnBalType", cmbOpnBalType.Text.Trim());
                // Convert.ToDecimal runs before con.Open, so text that is not a number, such as a
                // lone '.', fails here without touching the database. txtOpnBal_Leave has already
                // turned an empty box into 0 by this point.
                cmd.Parameters.AddWithValue("@OpnBal", System.Convert.ToDecimal(txtOpnBal.Text.Trim()));
                cmd.Parameters.AddWithValue("@OpnSession", session);
                cmd.Parameters.AddWithValue("@OpnFirm", firm);
                // @result is declared as a 50-character output parameter so the procedure can fill
                // it; its value is not read afterwards.
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (SqlException msg)
            {
                MessageBox.Show(msg.Message);
            }
            catch (Exception msg)
            {
                System.Windows.Forms.MessageBox.Show(msg.Message);
            }
            finally
            {
                // Closing again in finally covers exceptions raised after con.Open; closing a
                // connection that is already closed does nothing.
                con.Close();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // An empty code stops here with a tooltip on the combo box; cmbCustCode_KeyPress hides
            // that tooltip on the next key.
            if (string.IsNullOrEmpty(cmbCustCode.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select or Enter Customer Code", cmbCustCode);
                cmbCustCode.Focus(); return;
            }
            try
            {
                // Cancel leaves everything unchanged; only OK runs the two database steps.
                if (MessageBox.Show("Do you want to Delete ?", "Delete", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    // The row is kept, and the visit and bill history existence checks below look
                    // up Cust_Code without testing Cust_Status, so an inactive customer still
                    // passes them.
                    string query = "update APOS_Customer set Cust_Status=@Cust_Status where Cust_Code=@Cust_Code";
                    cmd = new SqlCommand(query, con);
                    cmd.Parameters.AddWithValue("@Cust_Status", "InActive");
                    cmd.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    // The two statements run on separate opens of con with no transaction around
                    // them. If this call fails, the status change above is already written and
                    // GETRESET is skipped.
                    cmd = new SqlCommand("SP_OPNBAL_MASTER", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "2");
                    cmd.Parameters.AddWithValue("@OpnType", "Customer");
                    cmd.Parameters.AddWithValue("@OpnSCCode", cmbCustCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@OpnSession", session);
                    cmd.Parameters.AddWithValue("@OpnFirm", firm);
                    cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                    cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // GETRESET runs only after both calls succeed; on an error the form keeps the
                    // values that were entered.
                    GETRESET();
                }
            }
            catch (SqlException msg)
            {
                MessageBox.Show(msg.Message.ToString(), "RunTime Error 40043", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.Message.ToString(), "RunTime Error 40043", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
      

        /// <summary>
        /// Swallows every key so characters typed into the box never reach it, while still hiding
        /// the empty-code tooltip shown by btnDelete_Click on the first key.
        /// </summary>
        private void cmbCustCode_KeyPress(object sender, KeyPressEventArgs e)
        {
                tooltip.Hide(cmbCustCode); e.Handled = true;           
        }

        /// <summary>
        /// Opens a ListofUser window owned by this form. Before it is shown, the delPassData
        /// delegate bound to its TXTData method passes the text Customer Profile, the cmbCustCode
        /// control itself and the firm. The window therefore receives a reference to this form's
        /// combo box, not just its text.
        /// </summary>
        private void pictureBox5_Click(object sender, EventArgs e)
        {
            tooltip.Hide(cmbCustCode);
            tooltip.Hide(txtCName);
            str = "Customer Profile";
            ListofUser f4 = new ListofUser(this);
            delPassData getData = new delPassData(f4.TXTData);
            getData(str, cmbCustCode, firm);
            // Setting Owner keeps the window above this form and closes it along with the form.
            // Show does not wait, so this handler returns while the window stays open.
            f4.Owner = this;
            f4.Show();
        }

        /// <summary>
        /// Closes the form only after the user confirms with OK; toolStripButton1_Click asks the
        /// same question and behaves the same way.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Clears the form for a new entry through GETRESET. Unlike toolStripButton3_Click there is
        /// no catch, so an error from GETRESET is not handled here.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// Hides the email tooltip as soon as the user types again; the key itself is not filtered.
        /// </summary>
        private void txtEmailId_KeyPress(object sender, KeyPressEventArgs e)
        {
                tooltip.Hide(txtEmailId);           
        }

        /// <summary>
        /// Setting ThrowException to false makes the grid drop a cell value it cannot format or
        /// parse instead of raising it. Because a handler is attached, the grid also shows no
        /// default error dialog. The other DataError handlers below do the same for their grids.
        /// </summary>
        private void dataGridView2_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        private void dataGridView3_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        private void dataGridView4_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        /// <summary>
        /// Lets the user pick an image file and shows it at once. conv_photo later encodes whatever
        /// picture is shown at the time it runs.
        /// </summary>
        private void picCUSTIMAGE_Click(object sender, EventArgs e)
        {
            OpenFileDialog OPF = new OpenFileDialog();
            OPF.Filter = "Image Files (*.jpg;*.jpeg;*.png;*.bmp;.*.gif;)|*.jpg;*.jpeg;*.png;*.bmp;.*.gif";
            if (OPF.ShowDialog() == DialogResult.OK)
            {
                picCUSTIMAGE.Image = Image.FromFile(OPF.FileName);
            }
        }

        /// <summary>
        /// Rejects every typed character so cmbDEFCUST keeps a value taken from its list.
        /// </summary>
        private void cmbDEFCUST_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Delete and Backspace are handled in KeyDown because Delete raises no KeyPress event, so
        /// cmbDEFCUST_KeyPress alone would not stop it.
        /// </summary>
        private void cmbDEFCUST_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        private void dataGridView5_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        /// <summary>
        /// cmbOpnBalType is locked to its list in the same way, so SETOPNBAL never sends a typed-in
        /// balance type.
        /// </summary>
        private void cmbOpnBalType_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbOpnBalType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Allows digits, control keys such as Backspace, and a single decimal point. For example,
        /// with 12.5 already in the box a second '.' is rejected, while in 125 a first '.' is
        /// accepted wherever the caret is.
        /// </summary>
        private void txtOpnBal_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtOpnBal.Text.Contains("."))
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
        /// Writes 0 into an empty box when focus leaves, so SETOPNBAL's Convert.ToDecimal gets a
        /// number. Because of Trim, a box holding only spaces also counts as empty and becomes 0.
        /// </summary>
        private void txtOpnBal_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtOpnBal.Text.Trim()))
            {
                txtOpnBal.Text = 0.ToString();
            }
        }

        /// <summary>
        /// Only digits and control keys get through, so due days stay a whole non-negative number.
        /// </summary>
        private void txtDueDays_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            { e.Handled = true; }
        }

        /// <summary>
        /// Applies the same empty-to-0 rule as txtOpnBal_Leave.
        /// </summary>
        private void txtDueDays_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtDueDays.Text.Trim()))
            {
                txtDueDays.Text = 0.ToString();
            }
        }

        /// <summary>
        /// Only digits and control keys get through, so characters such as +, spaces or dashes
        /// cannot be typed into the phone number.
        /// </summary>
        private void txtPhoneNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            { e.Handled = true; }
        }

        /// <summary>
        /// Hides the mobile number tooltip first, then lets through only digits and control keys.
        /// </summary>
        private void txtMobileNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtMobileNo);
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            { e.Handled = true; }
        }

        /// <summary>
        /// Accepts only digits and control keys.
        /// </summary>
        private void txtSCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            { e.Handled = true; }
        }

        /// <summary>
        /// Loads the data for the tab that was just selected. Each if compares SelectedTab with one
        /// tab, so only one branch does work per change. Reader checks open con only around
        /// ExecuteReader and close it before any adapter Fill; a reader still open on con would
        /// stop the next command on that connection. Every error is caught and discarded, so a
        /// failing query leaves the tab partly filled with no message.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Discount tab: the header fields come from the first distinct row of
                // APOS_Customer_Disc. Then each row of dataGridView2 gets that customer's discount
                // and tax code for the group code held in its third cell.
                if (tabControl1.SelectedTab == tbCustomerDisc)
                {
                    con.Open();
                    string checkdisc = "select Customer_Code from APOS_Customer_Disc where Customer_Code=@Customer_Code";
                    cmd = new SqlCommand(checkdisc, con);
                    cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                    readerdisc = cmd.ExecuteReader();
                    // HasRows only answers whether any row exists; nothing is read from the reader
                    // before con is closed.
                    bool recorddisc = (readerdisc != null && readerdisc.HasRows) ? true : false;
                    con.Close();
                    if (recorddisc)
                    {
                        string query = "select distinct Discount_Valid,Valid_To,Active,TaxActive from APOS_Customer_Disc where  Customer_Code=@Customer_Code";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                        dsCUSTACT = new DataSet();
                        da.Fill(dsCUSTACT, "APOS_Customer_Disc");
                        if (dsCUSTACT.Tables["APOS_Customer_Disc"].Rows.Count > 0)
                        {
                            // Only the first row is used. If the customer has rows with different
                            // dates or flags, the query does not fix which of them comes first.
                            dateTimePicker6.Value = Convert.ToDateTime(dsCUSTACT.Tables["APOS_Customer_Disc"].Rows[0]["Discount_Valid"]);
                            dateTimePicker7.Value = Convert.ToDateTime(dsCUSTACT.Tables["APOS_Customer_Disc"].Rows[0]["Valid_To"]);
                            // Active and TaxActive are stored as text, and only an exact Y ticks
                            // the box; for example y, Yes or NULL leave it clear.
                            if (dsCUSTACT.Tables["APOS_Customer_Disc"].Rows[0]["Active"].ToString().Equals("Y"))
                            {
                                chkACTIVEDISC.Checked = true;
                            }
                            else
                            {
                                chkACTIVEDISC.Checked = false;
                            }
                            if (dsCUSTACT.Tables["APOS_Customer_Disc"].Rows[0]["TaxActive"].ToString().Equals("Y"))
                            {
                                chkTAXACTIVE.Checked = true;
                            }
                            else
                            {
                                chkTAXACTIVE.Checked = false;
                            }
                        }
                        // Runs one query per grid row, so a grid of 20 groups means 20 adapter
                        // fills, each opening and closing con.
                        for (int i = 0; i < dataGridView2.Rows.Count; i++)
                        {
                            string querydisc = "select Discount,TaxCode from APOS_Customer_Disc where Group_Code=@Group_Code and Customer_Code=@Customer_Code";
                            da = new SqlDataAdapter(querydisc, con);
                            // A row whose third cell is empty has a null Value, so ToString
                            // throws. The outer catch swallows it, and the rows after it keep
                            // their old contents.
                            da.SelectCommand.Parameters.AddWithValue("@Group_Code", dataGridView2.Rows[i].Cells[2].Value.ToString());
                            da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                            dsDISC = new DataSet();
                            da.Fill(dsDISC, "APOS_Customer_Disc");
                            if (dsDISC.Tables["APOS_Customer_Disc"].Rows.Count > 0)
                            {
                                discount = dsDISC.Tables["APOS_Customer_Disc"].Rows[0]["Discount"].ToString();
                                dataGridView2.Rows[i].Cells[0].Value = discount;
                                dataGridView2.Rows[i].Cells[1].Value = dsDISC.Tables["APOS_Customer_Disc"].Rows[0]["TaxCode"].ToString();
                            }
                            else
                            {
                                // A group with no discount row gets a blank discount and the tax
                                // code NT.
                                dataGridView2.Rows[i].Cells[0].Value = "";
                                dataGridView2.Rows[i].Cells[1].Value = "NT";
                            }
                        }
                    }
                    else
                    {
                        // When the customer has no discount rows at all, only the discount column
                        // is blanked; the tax code column keeps whatever it held before.
                        for (int i = 0; i < dataGridView2.Rows.Count; i++)
                        {
                            dataGridView2.Rows[i].Cells[0].Value = "";
                        }
                        chkTAXACTIVE.Checked = false;
                        chkACTIVEDISC.Checked = false;
                    }
                }

                // Credit tab: lists the POS codes from APOS_SaleInfo and uses the first
                // APOS_Customer_Credit row to decide whether limits are by group or by category.
                // It then binds dataGridView5 to that list and fills the second column with each
                // code's Credit_Limit.
                if (tabControl1.SelectedTab == tbGrpCatCredit)
                {

                    // The items are cleared first; otherwise each visit to the tab would append
                    // the POS codes again.
                    checkedListBox1.Items.Clear();
                    string sql = "select distinct POS_Code from APOS_SaleInfo";
                    da = new SqlDataAdapter(sql, con);
                    dt = new DataTable(); da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++) { checkedListBox1.Items.Add(dt.Rows[i]["POS_Code"].ToString()); }
                    }
                    // Binds the group list straight away when Group is already chosen; the credit
                    // lookup below may rebind the grid.
                    if (rbtnGrp.Checked)
                    {
                        string query = "select distinct GroupCode from APOS_Group_Master";
                        da = new SqlDataAdapter(query, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        // With AutoGenerateColumns off, only column 0 is bound. Column 1 is
                        // unbound and is filled cell by cell below.
                        dataGridView5.AutoGenerateColumns = false;
                        // The column is named GroupCode on this path and Code on the Group and
                        // Category paths below, so any code that finds the column by name must
                        // allow for both names.
                        dataGridView5.Columns[0].Name = "GroupCode";
                        dataGridView5.Columns[0].DataPropertyName = "GroupCode";
                        dataGridView5.DataSource = dt;
                        dataGridView5.ClearSelection();
                    }
                    con.Open();
                    bool recordCredit = false;
                    string checkCredit = "select Customer_Code from APOS_Customer_Credit where Customer_Code=@Customer_Code";
                    cmd = new SqlCommand(checkCredit, con);
                    cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                    readerType = cmd.ExecuteReader();
                    recordCredit = (readerType != null && readerType.HasRows) ? true : false;
                    con.Close();
                    if (recordCredit)
                    {
                        string query = "select Type from APOS_Customer_Credit where Customer_Code=@Customer_Code";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                        dsCUSTCR = new DataSet();
                        da.Fill(dsCUSTCR, "APOS_Customer_Credit");
                        if (dsCUSTCR.Tables["APOS_Customer_Credit"].Rows.Count > 0)
                        {
                            credittype = dsCUSTCR.Tables["APOS_Customer_Credit"].Rows[0]["Type"].ToString();
                            // A Type of Group or Category picks the matching radio button, and any
                            // other value, including an empty one, falls back to Group. For
                            // example, Category binds the category list and looks up limits with
                            // Type='Category'.
                            if (credittype == "Group")
                            {
                                rbtnGrp.Checked = true;
                            }
                            else if (credittype == "Category")
                            {
                                rbtnCat.Checked = true;
                            }
                            else
                            {
                                rbtnGrp.Checked = true;
                            }

                            // Each list is bound only when its own radio button is checked; the
                            // two ifs are separate, not if/else.
                            if (rbtnGrp.Checked)
                            {
                                string querydisc = "select distinct GroupCode from APOS_Group_Master";
                                da = new SqlDataAdapter(querydisc, con);
                                dt = new DataTable();
                                da.Fill(dt);
                                dataGridView5.AutoGenerateColumns = false;
                                dataGridView5.Columns[0].HeaderText = "Group";
                                dataGridView5.Columns[0].Name = "Code";
                                dataGridView5.Columns[0].DataPropertyName = "GroupCode";
                                dataGridView5.DataSource = dt;
                                dataGridView5.ClearSelection();
                                con.Open();
                                // Repeats the existence check already made for recordCredit. When
                                // it finds no rows, column 1 is blanked for every row.
                                string checkqc = "select Customer_Code from APOS_Customer_Credit where Customer_Code=@Customer_Code";
                                cmd = new SqlCommand(checkqc, con);
                                cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                readerCredit = cmd.ExecuteReader();
                                bool recordqc = (readerCredit != null && readerCredit.HasRows) ? true : false;
                                con.Close();
                                if (recordqc)
                                {
                                    for (int i = 0; i < dataGridView5.Rows.Count; i++)
                                    {
                                        string query1 = "select Credit_Limit from APOS_Customer_Credit where Description=@Description and Customer_Code=@Customer_Code and Type='Group'";
                                        da = new SqlDataAdapter(query1, con);
                                        // Each row's text in column 0 is matched against
                                        // Description together with Type, so a Group row and a
                                        // Category row with the same text are kept apart.
                                        da.SelectCommand.Parameters.AddWithValue("@Description", dataGridView5.Rows[i].Cells[0].Value.ToString());
                                        da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                        dsCUSTCR = new DataSet();
                                        da.Fill(dsCUSTCR, "APOS_Customer_Credit");
                                        if (dsCUSTCR.Tables["APOS_Customer_Credit"].Rows.Count > 0)
                                        {
                                            // Credit_Limit is shown as text; a code with no
                                            // matching row gets a blank cell, not 0.
                                            credit = dsCUSTCR.Tables["APOS_Customer_Credit"].Rows[0]["Credit_Limit"].ToString();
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

                            if (rbtnCat.Checked)
                            {
                                // Categories are listed by Item_Description, so Category limits
                                // are keyed by that description text.
                                string querydisc = "select distinct Item_Description from APOS_Item_Category_Master";
                                da = new SqlDataAdapter(querydisc, con);
                                dt = new DataTable();
                                da.Fill(dt);
                                dataGridView5.AutoGenerateColumns = false;
                                dataGridView5.Columns[0].HeaderText = "Category";
                                dataGridView5.Columns[0].Name = "Code";
                                dataGridView5.Columns[0].DataPropertyName = "Item_Description";
                                dataGridView5.DataSource = dt;
                                dataGridView5.ClearSelection();
                                con.Open();
                                string checkqc = "select Customer_Code from APOS_Customer_Credit where Customer_Code=@Customer_Code";
                                cmd = new SqlCommand(checkqc, con);
                                cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                readerCredit = cmd.ExecuteReader();
                                bool recordqc = (readerCredit != null && readerCredit.HasRows) ? true : false;
                                con.Close();
                                if (recordqc)
                                {
                                    for (int i = 0; i < dataGridView5.Rows.Count; i++)
                                    {
                                        string query1 = "select Credit_Limit from APOS_Customer_Credit where Description=@Description and Customer_Code=@Customer_Code and Type='Category'";
                                        da = new SqlDataAdapter(query1, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Description", dataGridView5.Rows[i].Cells[0].Value.ToString());
                                        da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                        dsCUSTCR = new DataSet();
                                        da.Fill(dsCUSTCR, "APOS_Customer_Credit");
                                        if (dsCUSTCR.Tables["APOS_Customer_Credit"].Rows.Count > 0)
                                        {
                                            credit = dsCUSTCR.Tables["APOS_Customer_Credit"].Rows[0]["Credit_Limit"].ToString();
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
                    }
                    // A customer with no credit rows falls back to the group list. Binding a new
                    // table recreates the grid rows, so the unbound column 1 starts empty.
                    if (!recordCredit)
                    {
                        rbtnGrp.Checked = true;
                        string querydisc = "select distinct GroupCode from APOS_Group_Master";
                        da = new SqlDataAdapter(querydisc, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        dataGridView5.AutoGenerateColumns = false;
                        dataGridView5.Columns[0].Name = "GroupCode";
                        dataGridView5.Columns[0].DataPropertyName = "GroupCode";
                        dataGridView5.DataSource = dt;
                        dataGridView5.ClearSelection();
                    }
                }
                // Visit tab: if the code exists in APOS_Customer, dataGridView4 is bound to that
                // customer's bills for the firm and the POS code in cmbPOS. Session is not part of
                // this filter.
                if (tabControl1.SelectedTab == tbVisitDetail)
                {
                    con.Open();
                    string check = "select Cust_Code from APOS_Customer where Cust_Code=@Cust_Code";
                    cmd = new SqlCommand(check, con);
                    cmd.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                    reader = null;
                    reader = cmd.ExecuteReader();
                    bool record = (reader != null && reader.HasRows) ? true : false;
                    con.Close();
                    if (record)
                    {

                        string query = "select Bill_No,Date,Amount,BPOrderType,Point,Point_Discount,Bill_Status from APOS_BillPrint where Cust_Code=@Cust_Code and Firm=@Firm and POS_Code=@POS_Code";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        // The columns come from the designer and are mapped here by
                        // DataPropertyName. The grid shows Date first even though the query
                        // selects Bill_No first.
                        dataGridView4.AutoGenerateColumns = false;
                        dataGridView4.Columns[0].Name = "Date";
                        dataGridView4.Columns[0].DataPropertyName = "Date";
                        dataGridView4.Columns[1].Name = "Bill_No";
                        dataGridView4.Columns[1].DataPropertyName = "Bill_No";
                        dataGridView4.Columns[2].Name = "Amount";
                        dataGridView4.Columns[2].DataPropertyName = "Amount";
                        dataGridView4.Columns[3].Name = "BPOrderType";
                        dataGridView4.Columns[3].DataPropertyName = "BPOrderType";
                        dataGridView4.Columns[4].Name = "Point";
                        dataGridView4.Columns[4].DataPropertyName = "Point";
                        dataGridView4.Columns[5].Name = "Point_Discount";
                        dataGridView4.Columns[5].DataPropertyName = "Point_Discount";
                        dataGridView4.Columns[6].Name = "Bill_Status";
                        dataGridView4.Columns[6].DataPropertyName = "Bill_Status";
                        dataGridView4.DataSource = dt;
                        dataGridView4.ClearSelection();

                    }
                    else
                    {
                        // Clearing DataSource empties the grid, so an unknown code does not keep
                        // showing the previous customer's bills.
                        dataGridView4.DataSource = null;
                    }
                }
                // Bill history tab: label40 gets the customer's credit for the selected POS, and
                // label6 and label44 get the session's paid and credit-sale totals. listBill gets
                // the customer's bill numbers.
                if (tabControl1.SelectedTab == tbBillHistory)
                {
                    // label45 and label48 are set to 0.00 here and not set again on the
                    // found-customer path, so they show 0.00 there.
                    label6.Text = "0.00";
                    label44.Text = "0.00";
                    label45.Text = "0.00";
                    label48.Text = "0.00";
                    con.Open();

                    bool recordsone1 = false;
                    string chkbilltype = "select Cust_Code from APOS_Customer where Cust_Code=@Cust_Code";
                    cmd = new SqlCommand(chkbilltype, con);
                    cmd.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                    reader = null;
                    reader = cmd.ExecuteReader();
                    recordsone1 = (reader != null && reader.HasRows) ? true : false;
                    con.Close();
                    if (recordsone1)
                    {
                        double scash = 0.00, scash1 = 0.00;

                        con.Open();

                        bool recordsone = false;
                        string chkbilltype1 = "select Cust_Code from APOS_Customer where Cust_Code=@Cust_Code";
                        cmd = new SqlCommand(chkbilltype1, con);
                        cmd.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                        reader = null;
                        reader = cmd.ExecuteReader();
                        recordsone = (reader != null && reader.HasRows) ? true : false;
                        con.Close();

                        // recordsone1 is always true inside this branch, so this block never runs,
                        // and neither does the else branch further down.
                        if (!recordsone1)
                        {
                            label6.Text = "";
                            label44.Text = "";
                        }
                        if (recordsone1)
                        {
                            string query1 = "select Cust_Credit from APOS_Customer where Cust_Code=@Cust_Code and POS_Code=@POS_Code";
                            da = new SqlDataAdapter(query1, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            ds = new DataSet();
                            da.Fill(ds, "APOS_Customer");
                            // A customer with no row for the selected POS_Code shows no credit.
                            label40.Text = ds.Tables["APOS_Customer"].Rows.Count > 0 ? ds.Tables["APOS_Customer"].Rows[0]["Cust_Credit"].ToString() : "";

                            string dcash = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),Cash),0)),0) as TotalCash,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),Credit_Card),0)),0) as TotalCreditCard,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),Cust_Credit),0)),0) as TotalCustCredit,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),Cheque),0)),0) as TotalCheque,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),Transfer_Amt),0)),0) as TotalTransferAmt  from APOS_BillPrint where Cust_Code=@Cust_Code and Bill_Status<>'Cancelled' and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(dcash, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dtBT = new DataTable();
                            da.Fill(dtBT);

                            string seacash = dtBT.Rows[0]["TotalCash"].ToString(), seacredit = dtBT.Rows[0]["TotalCreditCard"].ToString();
                            string seaChequeCredit = dtBT.Rows[0]["TotalCustCredit"].ToString();
                            string seacheque = dtBT.Rows[0]["TotalCheque"].ToString(), seatransfer = dtBT.Rows[0]["TotalTransferAmt"].ToString();
                            // Cash, card, cheque and transfer are added into one paid figure,
                            // while customer credit is kept apart in scash1. For example, 100 + 50
                            // + 0 + 25 gives 175. Paid (label6) and Credit Sale (label44) show them.
                            scash = Convert.ToDouble(seacash) + Convert.ToDouble(seacredit) + Convert.ToDouble(seacheque) + Convert.ToDouble(seatransfer);
                            scash1 = (Convert.ToDouble(seaChequeCredit));
                            label6.Text = scash.ToString("0.00");
                            label44.Text = scash1.ToString("0.00");

                            string sql = "select top(1) Date from APOS_BillPrint where Cust_Code=@Cust_Code and Bill_Status<>'Cancelled' and Session=@Session and Firm=@Firm order by Date desc";
                            da = new SqlDataAdapter(sql, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dslbdr = new DataSet();
                            da.Fill(dslbdr, "APOS_BillPrint");
                            // The latest date, read only when the customer has an uncancelled bill
                            // in this session, goes into the sql variable and is not displayed anywhere here.
                            if (dslbdr.Tables["APOS_BillPrint"].Rows.Count > 0)
                                sql = dslbdr.Tables["APOS_BillPrint"].Rows[0]["Date"].ToString();
                        }
                        else
                        {
                            label6.Text = scash.ToString("0.00");
                            label44.Text = scash1.ToString("0.00");
                            label45.Text = "0.00";
                            label48.Text = "0.00";
                        }

                    }
                    else
                    {
                        // For an unknown code the labels are blanked with a space rather than 0.00
                        // and the list text is cleared; the bill list query below still runs.
                        listBill.Text = "";
                        label6.Text = " ";
                        label44.Text = " ";
                        label45.Text = " ";
                        label48.Text = " ";
                    }
                    // Runs whether or not the customer was found. An empty result clears both
                    // listBill and dataGridView1, so no earlier bill or its detail stays on
                    // screen.
                    string query = "select Bill_No from APOS_BillPrint where Cust_Code=@Cust_Code and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_BillPrint");
                    if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                    {
                        // Both members use Bill_No, so the list shows and returns the bill number
                        // itself.
                        listBill.DataSource = ds.Tables["APOS_BillPrint"];
                        listBill.ValueMember = "Bill_No";
                        listBill.DisplayMember = "Bill_No";
                    }
                    else
                    {
                        listBill.DataSource = null;
                        dataGridView1.DataSource = null;
                    }

                }
            }
            catch (SqlException ex)
            {
                // Errors from any tab end here: ToString builds the text, but nothing shows or
                // logs it.
                ex.ToString();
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

        /// <summary>
        /// Attaches Column1_KeyPress only while a cell in column index 1 is being edited. The grid
        /// reuses one editing control across cells, so removing the handler first also keeps the
        /// filter off every other column.
        /// </summary>
        private void dataGridView2_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            //Remove the event handler first to prevent the event handler from being
            //added repeatedly
            e.Control.KeyPress -= new KeyPressEventHandler(Column1_KeyPress);
            if (dataGridView2.CurrentCell.ColumnIndex == 1)
            {
                // The as cast gives null for an editor that is not a TextBox, and in that case no
                // filter is attached.
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column1_KeyPress);
                }
            }
        }
        private void Column1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only allow digits, control keys and the decimal point
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Resets the form like btnNew_Click, but shows any error from GETRESET under its own title
        /// and closes con afterwards whatever GETRESET did.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            try
            {
                GETRESET();
            }
            catch (SqlException msg)
            {
                MessageBox.Show(msg.Message.ToString(), "RunTime Error 40045", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.Message.ToString(), "RunTime Error 40045", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
    }
}

/*
 * Drives a bill refund form in three steps. Choosing a POS code works out a location (the POS's
 * own assignment, else the firm default), loads that POS's pending bills for the picked date,
 * location, session and firm into cmbBillNo, clears any loaded bill, and sets up the settlement
 * mode. Choosing a bill number then loads its lines into dataGridView1 and its customer into form
 * fields. Selecting a grid row keeps that line's code, description and rate in cell2, cell3 and
 * cell4. The bill handler filters on defloc and session, so it relies on the POS handler having
 * run first; both share the form's connection, adapter and dataset fields.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS
{
    public partial class Bill_Refund : Form
    {
        private void cmbPOS_TextChanged(object sender, EventArgs e)
        {
            try
            {

                // The date is taken from the parent window's title as the first run of three digit
                // groups joined by slashes. If the title has no such run, the match fails and date
                // becomes an empty string.
                string dtnow = MdiParent.Text;

                System.Text.RegularExpressions.Regex dtnow1 = new System.Text.RegularExpressions.Regex(@"(\d+)[/](\d+)[/](\d+)");
                System.Text.RegularExpressions.Match m = dtnow1.Match(dtnow);
                date = m.Value;


                string dl = "select Location from APOS_DefaultLocation where Firm=@Firm";
                da = new SqlDataAdapter(dl, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new System.Data.DataSet();
                da.Fill(ds, "APOS_DefaultLocation");
                // With no default location row for the firm, assignloc keeps whatever value it
                // held before.
                if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                {
                    assignloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                }

                string str1 = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(str1, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new System.Data.DataSet();
                da.Fill(ds);

                // A location assigned to this POS takes priority; only without one does the firm
                // default apply.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    defloc = ds.Tables[0].Rows[0]["Location"].ToString();
                }
                else
                {
                    defloc = assignloc;
                }
                // Both branches run the same pending-bill query and clear the same fields, so the
                // user level does not change what is loaded here.
                if (userlevel == "T" || userlevel == "Admin")
                {
                    // Style 103 makes SQL Server read the picker text as day/month/year, so only
                    // bills dated on the picked day match, and only those still Pending.
                    string str2 = "select Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status='Pending' and Date=Convert(DateTime,@Date,103) and Location=@Location and Session=@Session and Firm=@Firm order by Bill_No";
                    da = new SqlDataAdapter(str2, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Date", dateTimePicker2.Text);
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new System.Data.DataSet();
                    da.Fill(ds, "APOS_BillPrint");
                    if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                    {
                        cmbBillNo.DataSource = ds.Tables["APOS_BillPrint"];
                        cmbBillNo.DisplayMember = "Bill_No";
                        // Binding a data source selects the first item by default; setting -1
                        // leaves no bill chosen until the user picks one.
                        cmbBillNo.SelectedIndex = -1;
                    }
                    else
                    {
                        cmbBillNo.DataSource = null;
                    }
                    // Clearing the grids and totals keeps lines and amounts from a previously
                    // chosen bill from staying on screen under the new POS.
                    dataGridView1.DataSource = null;
                    dataGridView2.Rows.Clear();
                    txtBillNo.Text = "";
                    txtSTotal.Text = "";
                    txtDiscount.Text = "";
                    txttaxamt.Text = "";
                    txtVAT.Text = "";
                    txtOtherTax.Text = "";
                    txtNAmount.Text = "";
                    txtSNo.Text = "";
                    txtCode.Text = "";
                    txtDescription.Text = "";
                    txtRate.Text = "";
                    numericUpDown3.Value = 1;
                }
                else
                {
                    string pi = "select Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status='Pending' and Date=Convert(DateTime,@Date,103) and Location=@Location and Session=@Session and Firm=@Firm order by Bill_No";
                    da = new SqlDataAdapter(pi, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Date", dateTimePicker2.Text);
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new System.Data.DataSet();
                    da.Fill(ds, "APOS_BillPrint");
                    if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                    {
                        cmbBillNo.DataSource = ds.Tables["APOS_BillPrint"];
                        cmbBillNo.DisplayMember = "Bill_No";
                        cmbBillNo.SelectedIndex = -1;
                    }
                    else
                    {
                        cmbBillNo.DataSource = null;
                    }
                    dataGridView1.DataSource = null;
                    dataGridView2.Rows.Clear();
                    txtBillNo.Text = "";
                    txtSTotal.Text = "";
                    txtDiscount.Text = "";
                    txttaxamt.Text = "";
                    txtVAT.Text = "";
                    txtOtherTax.Text = "";
                    txtNAmount.Text = "";
                    txtSNo.Text = "";
                    txtCode.Text = "";
                    txtDescription.Text = "";
                    txtRate.Text = "";
                    numericUpDown3.Value = 1;
                }
                // The connection is opened by hand because ExecuteReader needs an open connection,
                // while each Fill opens and closes one on its own.
                con.Open();
                string q2 = "select POS_Code from APOS_SaleInfo where POS_Code=@POS_Code and Firm=@Firm";
                cmd = new SqlCommand(q2, con);
                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", firm);
                SqlDataReader myReader2 = null;
                myReader2 = cmd.ExecuteReader();
                // Only whether a row exists is needed: fl1 is true when this POS has an
                // APOS_SaleInfo row for the firm.
                bool fl1 = myReader2 != null && myReader2.HasRows;
                // HasRows is read before closing. Closing the connection also releases the reader,
                // so the Fill calls that follow get the connection to themselves.
                con.Close();

                if (fl1)
                {
                    string str3 = "select Default_SettlementMode from APOS_SaleInfo where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(str3, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new System.Data.DataSet();
                    da.Fill(ds, "APOS_SaleInfo");
                    if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                    {
                        // The POS's default settlement mode is written as text into cmbSMode
                        // instead of binding a list.
                        cmbSMode.Text = ds.Tables["APOS_SaleInfo"].Rows[0]["Default_SettlementMode"].ToString();
                    }
                    txtBillNo.Text = "";
                    txtSTotal.Text = "";
                    txtVAT.Text = "";
                    txtDiscount.Text = "";
                    txtOtherTax.Text = "";
                    txtNAmount.Text = "";
                    // Setting cmbBillNo.Text can raise its TextChanged handler, which then queries
                    // with an empty bill number.
                    cmbBillNo.Text = "";
                }
                if (!fl1)
                {
                    // A POS without sale info gets every settlement description for the user to
                    // choose from, with none preselected. This query has no firm filter.
                    string str4 = "select Description from APOS_Settlement_Master";
                    da = new SqlDataAdapter(str4, con);
                    ds = new System.Data.DataSet();
                    da.Fill(ds, "APOS_Settlement_Master");
                    if (ds.Tables["APOS_Settlement_Master"].Rows.Count > 0)
                    {
                        cmbSMode.DataSource = ds.Tables["APOS_Settlement_Master"];
                        cmbSMode.DisplayMember = "Description";
                        cmbSMode.SelectedIndex = -1;
                    }
                }

            }
            catch (SqlException ex)
            {
                // Database errors are caught before other errors. Each handler uses its own box
                // title, so a report shows where the failure came from.
                MessageBox.Show(ex.Message, "Error 542", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 546", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes the connection even if an exception was thrown after the explicit Open.
                // Closing an already closed connection does nothing.
                con.Close();
            }

        }

        private void cmbBillNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The lines are filtered on the same POS, location, session and firm keys as the
                // bill list. Sorting by length first makes text serials run in numeric order, so
                // "2" comes before "10".
                string str5 = "select S_No,Item_Code,Item_Description,SubTotal,VAT,Discount,Rate,Quantity,NetAmount,Discount_Percentage,VAT_Percentage,Taxable_Amt,NonTax_Amt,Tax_Code,Type,FreeWith,RoundOff,Item_Rate,VT,VT_Value,ST,ST_Value,MRP from APOS_Billing where POS_Code=@POS_Code and Bill_No=@Bill_No and Location=@Location and Session=@Session and Firm=@Firm order by len(S_No),S_No";
                da = new SqlDataAdapter(str5, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Bill_No", cmbBillNo.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                // The grid's columns already exist and are addressed by index. Only the listed
                // indices are mapped to query fields; other columns keep their existing setup.
                // Changing the column layout shifts these indices.
                dataGridView1.AutoGenerateColumns = false;
                // The names set here are the keys used later, for example "Item Code", "Item
                // Description" and "Rate" in the selection handler, so renaming them breaks that
                // lookup.
                dataGridView1.Columns[0].Name = "S_No";
                dataGridView1.Columns[0].DataPropertyName = "S_No";
                dataGridView1.Columns[1].Name = "Item Code";
                dataGridView1.Columns[1].DataPropertyName = "Item_Code";
                dataGridView1.Columns[2].Name = "Item Description";
                dataGridView1.Columns[2].DataPropertyName = "Item_Description";
                dataGridView1.Columns[3].Name = "Rate";
                dataGridView1.Columns[3].DataPropertyName = "Rate";
                dataGridView1.Columns[4].Name = "Quantity";
                dataGridView1.Columns[4].DataPropertyName = "Quantity";
                dataGridView1.Columns[5].Name = "SubTotal";
                dataGridView1.Columns[5].DataPropertyName = "SubTotal";
                dataGridView1.Columns[6].Name = "NetAmount";
                dataGridView1.Columns[6].DataPropertyName = "NetAmount";
                dataGridView1.Columns[13].Name = "Discount_Percentage";
                dataGridView1.Columns[13].DataPropertyName = "Discount_Percentage";
                dataGridView1.Columns[14].Name = "VAT_Percentage";
                dataGridView1.Columns[14].DataPropertyName = "VAT_Percentage";
                dataGridView1.Columns[15].Name = "Discount";
                dataGridView1.Columns[15].DataPropertyName = "Discount";
                dataGridView1.Columns[16].Name = "VAT";
                dataGridView1.Columns[16].DataPropertyName = "VAT";
                dataGridView1.Columns[17].Name = "Taxable_Amt";
                dataGridView1.Columns[17].DataPropertyName = "Taxable_Amt";
                dataGridView1.Columns[19].Name = "Tax_Code";
                dataGridView1.Columns[19].DataPropertyName = "Tax_Code";
                dataGridView1.Columns[27].Name = "Type";
                dataGridView1.Columns[27].DataPropertyName = "Type";
                dataGridView1.Columns[28].Name = "FreeWith";
                dataGridView1.Columns[28].DataPropertyName = "FreeWith";
                dataGridView1.Columns[29].Name = "NonTax_Amt";
                dataGridView1.Columns[29].DataPropertyName = "NonTax_Amt";
                dataGridView1.Columns[30].Name = "RoundOff";
                dataGridView1.Columns[30].DataPropertyName = "RoundOff";
                dataGridView1.Columns[31].Name = "Item_Rate";
                dataGridView1.Columns[31].DataPropertyName = "Item_Rate";
                dataGridView1.Columns[32].Name = "ST";
                dataGridView1.Columns[32].DataPropertyName = "ST";
                dataGridView1.Columns[33].Name = "ST_Value";
                dataGridView1.Columns[33].DataPropertyName = "ST_Value";
                dataGridView1.Columns[34].Name = "VT";
                dataGridView1.Columns[34].DataPropertyName = "VT";
                dataGridView1.Columns[35].Name = "VT_Value";
                dataGridView1.Columns[35].DataPropertyName = "VT_Value";
                dataGridView1.Columns[36].Name = "MRP";
                dataGridView1.Columns[36].DataPropertyName = "MRP";
                dataGridView1.DataSource = dt;
                // Clearing the selection right after binding leaves no line chosen, so cell2 to
                // cell4 are not set until the user picks a row.
                dataGridView1.ClearSelection();

                // Serials are renumbered from 1 in display order, so stored values 1, 3, 4 show as
                // 1, 2, 3. Because the grid is bound, the new numbers are also written to the rows
                // of dt.
                int i = 1;
                foreach (DataGridViewRow rowCount in dataGridView1.Rows)
                {
                    rowCount.Cells["S_No"].Value = i;
                    i++;
                }

                // The customer row is looked up with the same bill, POS, location, session and
                // firm keys as the lines.
                string str6 = "select Cust_Code,Cust_Name,Address,EmailId,Mobile_No,Credit_Limit from APOS_CustBill where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(str6, con);
                da.SelectCommand.Parameters.AddWithValue("@Bill_No", cmbBillNo.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new System.Data.DataSet();
                da.Fill(ds, "APOS_CustBill");
                // The customer fields are set from the bill's customer row. For a bill
                // without one, they are cleared.
                if (ds.Tables["APOS_CustBill"].Rows.Count > 0)
                {
                    custcode = ds.Tables["APOS_CustBill"].Rows[0]["Cust_Code"].ToString();
                    custname = ds.Tables["APOS_CustBill"].Rows[0]["Cust_Name"].ToString();
                    address = ds.Tables["APOS_CustBill"].Rows[0]["Address"].ToString();
                    emailid = ds.Tables["APOS_CustBill"].Rows[0]["EmailId"].ToString();
                    mobileno = ds.Tables["APOS_CustBill"].Rows[0]["Mobile_No"].ToString();
                    creditlimit = ds.Tables["APOS_CustBill"].Rows[0]["Credit_Limit"].ToString();


                }
                else
                {
                    custcode = "";
                    custname = "";
                    address = "";
                    emailid = "";
                    mobileno = "";
                    creditlimit = "";
                }

            }
            catch (SqlException ex)
            {
                // No finally block is needed here because only Fill touches the connection, and it
                // opens and closes it by itself.
                MessageBox.Show(ex.Message, "Error 634", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 638", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Keeps the selected line's item code, description and rate in cell2, cell3 and cell4. The
        /// first cell in SelectedCells stands for the selection; when several rows are selected,
        /// its row is whichever that cell belongs to.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewCell cell = null;
            foreach (DataGridViewCell selectedCell in dataGridView1.SelectedCells)
            {
                cell = selectedCell;
                break;
            }
            // When nothing is selected, as after ClearSelection, the values kept from the earlier
            // selection stay as they were.
            if (cell != null)
            {
                DataGridViewRow row = cell.OwningRow;

                // Convert.ToString turns a null or DBNull cell into an empty string, so an empty
                // cell gives "" instead of throwing.
                cell2 = Convert.ToString(row.Cells["Item Code"].Value);
                cell3 = Convert.ToString(row.Cells["Item Description"].Value);
                cell4 = Convert.ToString(row.Cells["Rate"].Value);

            }
        }
    }
}

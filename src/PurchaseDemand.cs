/*
 * Runs a demand order entry form. At Load it reads the firm, session and date out of the owner
 * window's caption, then pulls from SQL Server the locations, item names for autocomplete, the
 * rounding rule, the tax structures and a tax-free-sale flag, and asks two stored procedures for
 * the next reference and order numbers. Other forms push picked values in through the public Pass
 * methods and LevelDATA. LevelDATA has to run before Load for the location lock to apply.
 * PassValue3 reloads a saved order by its order number, rebinds the grid, recomputes the totals
 * with the rounding rule read at Load, and renumbers the lines. All queries share one connection
 * and reuse the same adapter, command and data set fields.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using System.Drawing.Printing;
using CrystalDecisions.CrystalReports.Engine;

namespace POS
{
    public partial class PurchaseDemand : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from the data access helper's
        /// connection string. Every query in the form goes through this one instance, and the
        /// methods close it in their finally blocks.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Shared scratch objects. Each query overwrites them, so they only ever hold what the most
        /// recent method filled.
        /// </summary>
        SqlDataAdapter da;
        SqlCommand cmd;
        DataSet ds, dsr, dsSUPPDESG, dsSUPPAMT, dsITEM, dsREF, dsTSN, dsETAX, dsTXN, dsFACTOR1, dsFACTOR2;
        DataTable dt;
        DataLAccess dlac = new DataLAccess();
        public int rowIndex = -1, modrowIndex = -1, no, pono, row, index = -1;
        public string geticode, refno, prefno, porefno, str, searchvalue, code, chk, resultstring, tax, tresult, sfact, cumtype;
        public string openrate, rate, date, pos, poscode, uom, dmplace, frmtype, isqoh, ispur, isdesc, idesc;
        /// <summary>
        /// session and firm come from the owner caption at Load and are passed to most queries.
        /// taxenbl holds the tax-free-sale flag as text and stays "False" unless the attribute
        /// lookup returns a row.
        /// </summary>
        public string userlevel, taxtype, valuetype, stax, taxon, Structaxtype, session, firm, operationaluid = "", tsn, taxon1, cumtype1, Structaxtype1, stax1, taxenbl = "False", taxod, mname;
        public string gettax;
        /// <summary>
        /// roundvalue and valuetype are read at Load and decide how PassValue3 rounds. subtotal1 is
        /// the raw sum of line amounts, subtotal2 the rounded figure, and getroundvalue the signed
        /// difference between them.
        /// </summary>
        public double subtotal1, subtotal2, gettt, nontax, tqty, btotal, tax1, amt, sum, totalTax, gqoh, tqoh, nqoh, oqoh,
            roundtax, roundvalue, total, discount1, ctaxamt, values, vat, caldiscount, rate1, quantity, CalDisc, value,
            subvalue, getamt, vat1, vat2, tax2, tax3, cessper, cessamt, gcessamt, taxamt, nontaxamt, getroundvalue;
        ToolTip tooltip = new ToolTip();
        public PurchaseDemand()
        {
            // CreateConnection has to run first so that SqlCon carries a connection string to copy
            // into con.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        public void PassValue(string code, string desc)
        {
            // Takes a supplier picked elsewhere. label22 mirrors the name and is blanked when the
            // name is null or empty.
            txtSupplier.Text = code;
            txtSupName.Text = desc;
            if (string.IsNullOrEmpty(desc))
            {
                label22.Text = "";
            }
            else
            {
                label22.Text = desc;
            }
        }
        public void PassValue1(string code, string desc)
        {
            // Takes an employee picked elsewhere; both boxes are overwritten as given.
            txtEmpCode.Text = code;
            txtEmpName.Text = desc;
        }
        public void PassEntry(string iqoh, string ipur, string fulldesc, string icode, string iamt, string iuom, string itax)
        {
          
        }
        public void PassValue2(string code, string desc)
        {
            // Only the code is written; desc is ignored.
            txtCode.Text = code;
            
        }
       
        /// <summary>
        /// Reloads a saved demand order into the form. The header query looks up the order number
        /// passed in. The line and remark queries then use the reference number the
        /// header returned, so these three steps must stay in this order.
        /// </summary>
        public void PassValue3(String refno, string porderno)
        {
            // The header query reads the order number back from this text box, so it must be set
            // before that query is built.
            txtPONo.Text = porderno;
            try
            {
                // The totals fields are zeroed up front so a failing query below cannot leave
                // figures from a previously loaded order in them.
                btotal = 0;
                tqty = 0;
                totalTax = 0;
                txtRemark.Text = "";
                String cmdq = "select distinct Reference_No,Supplier_Code,Supplier_Name,Employee_Code,Employee_Name,Date from APOS_DemandOrder where Pur_OrderNo=@Pur_OrderNo and Location=@Location and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(cmdq, con);
                da.SelectCommand.Parameters.AddWithValue("@Pur_OrderNo", txtPONo.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dsREF = new DataSet();
                da.Fill(dsREF, "APOS_DemandOrder");
                // When no header row matches, txtRefNo keeps whatever it held before, such as the
                // number drawn at Load, and the line query below runs with that value.
                if (dsREF.Tables["APOS_DemandOrder"].Rows.Count > 0)
                {
                    txtRefNo.Text = dsREF.Tables["APOS_DemandOrder"].Rows[0]["Reference_No"].ToString();
                    txtSupplier.Text = dsREF.Tables["APOS_DemandOrder"].Rows[0]["Supplier_Code"].ToString();
                    txtSupName.Text = dsREF.Tables["APOS_DemandOrder"].Rows[0]["Supplier_Name"].ToString();
                    txtEmpCode.Text = dsREF.Tables["APOS_DemandOrder"].Rows[0]["Employee_Code"].ToString();
                    txtEmpName.Text = dsREF.Tables["APOS_DemandOrder"].Rows[0]["Employee_Name"].ToString();
                    dateTimePicker1.Text = dsREF.Tables["APOS_DemandOrder"].Rows[0]["Date"].ToString();
                }

                // Ordering by length first and then by text keeps numeric serials stored as text
                // in numeric order: 2 sorts before 10 because it is shorter.
                cmdq = "select S_No,Item_Code,Item_Description,UOM,Rate,Quantity,Amount,Tax,Cal_Vat,Cal_Amt,Pur_Cost,Tax_Amt,DiscPer,DiscAmt,NonTax_Amt,MRP,Rate_F,VT,VT_Value,ST,ST_Value,CessPer,CessAmt from APOS_DemandOrder where Reference_No=@Reference_No and Location=@Location and Session=@Session and Firm=@Firm order by len(S_No),S_No";
                da = new SqlDataAdapter(cmdq, con);
                da.SelectCommand.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                // With generation off, only the columns mapped here are bound. The cell indexes
                // used for the totals below rely on this mapping, for example 5 is Quantity, 9 is
                // Cal_Vat and 23 is CessAmt.
                dgvPRORDER.AutoGenerateColumns = false;

                dgvPRORDER.Columns[0].Name = "S_No";
                dgvPRORDER.Columns[0].DataPropertyName = "S_No";
                dgvPRORDER.Columns[1].Name = "Item_Code";
                dgvPRORDER.Columns[1].DataPropertyName = "Item_Code";
                dgvPRORDER.Columns[2].Name = "Item_Description";
                dgvPRORDER.Columns[2].DataPropertyName = "Item_Description";
                dgvPRORDER.Columns[3].Name = "UOM";
                dgvPRORDER.Columns[3].DataPropertyName = "UOM";
                dgvPRORDER.Columns[4].Name = "Rate";
                dgvPRORDER.Columns[4].DataPropertyName = "Rate";
                dgvPRORDER.Columns[5].Name = "Quantity";
                dgvPRORDER.Columns[5].DataPropertyName = "Quantity";
                dgvPRORDER.Columns[6].Name = "Amount";
                dgvPRORDER.Columns[6].DataPropertyName = "Amount";
                dgvPRORDER.Columns[7].Name = "Tax";
                dgvPRORDER.Columns[7].DataPropertyName = "Tax";
                dgvPRORDER.Columns[9].Name = "Cal_Vat";
                dgvPRORDER.Columns[9].DataPropertyName = "Cal_Vat";
                dgvPRORDER.Columns[10].Name = "Cal_Amt";
                dgvPRORDER.Columns[10].DataPropertyName = "Cal_Amt";
                dgvPRORDER.Columns[11].Name = "Pur_Cost";
                dgvPRORDER.Columns[11].DataPropertyName = "Pur_Cost";
                dgvPRORDER.Columns[12].Name = "Tax_Amt";
                dgvPRORDER.Columns[12].DataPropertyName = "Tax_Amt";
                dgvPRORDER.Columns[13].Name = "DiscPer";
                dgvPRORDER.Columns[13].DataPropertyName = "DiscPer";
                dgvPRORDER.Columns[14].Name = "DiscAmt";
                dgvPRORDER.Columns[14].DataPropertyName = "DiscAmt";
                dgvPRORDER.Columns[15].Name = "NonTax_Amt";
                dgvPRORDER.Columns[15].DataPropertyName = "NonTax_Amt";
                dgvPRORDER.Columns[16].Name = "MRP";
                dgvPRORDER.Columns[16].DataPropertyName = "MRP";

                dgvPRORDER.Columns[17].Name = "Rate_F";
                dgvPRORDER.Columns[17].DataPropertyName = "Rate_F";
                dgvPRORDER.Columns[18].Name = "VT";
                dgvPRORDER.Columns[18].DataPropertyName = "VT";
                dgvPRORDER.Columns[19].Name = "VT_Value";
                dgvPRORDER.Columns[19].DataPropertyName = "VT_Value";
                dgvPRORDER.Columns[20].Name = "ST";
                dgvPRORDER.Columns[20].DataPropertyName = "ST";
                dgvPRORDER.Columns[21].Name = "ST_Value";
                dgvPRORDER.Columns[21].DataPropertyName = "ST_Value";
                dgvPRORDER.Columns[22].Name = "CessPer";
                dgvPRORDER.Columns[22].DataPropertyName = "CessPer";
                dgvPRORDER.Columns[23].Name = "CessAmt";
                dgvPRORDER.Columns[23].DataPropertyName = "CessAmt";
                dgvPRORDER.DataSource = dt;
                dgvPRORDER.ClearSelection();

                // Selects and focuses the last line so a reloaded order opens at its end. The grid
                // scrolls one row further only when there are at least two lines.
                if (dgvPRORDER.Rows.Count > 0)
                {

                    int targetRowIndex = dgvPRORDER.Rows.Count - 1;
                    dgvPRORDER.Rows[targetRowIndex].Selected = true;
                    dgvPRORDER.CurrentCell = dgvPRORDER.Rows[targetRowIndex].Cells[0];
                    if (dgvPRORDER.Rows.Count > 1)
                    {
                        dgvPRORDER.FirstDisplayedScrollingRowIndex = dgvPRORDER.FirstDisplayedScrollingRowIndex + 1;
                    }
                }

                // Recomputed from the bound rows: quantity, line amount, tax amount, non-tax
                // amount, cess, and Cal_Vat, which is summed as the total tax.
                tqty = 0;
                btotal = 0;
                gcessamt = 0;
                taxamt = 0;
                totalTax = 0; nontaxamt = 0;
                subtotal1 = 0;
                subtotal2 = 0;
                for (int i = 0; i < dgvPRORDER.Rows.Count; i++)
                {
                    tqty = tqty + Convert.ToDouble(dgvPRORDER.Rows[i].Cells[5].Value);
                    subtotal1 = subtotal1 + Convert.ToDouble(dgvPRORDER.Rows[i].Cells[6].Value);
                    taxamt = taxamt + Convert.ToDouble(dgvPRORDER.Rows[i].Cells[12].Value);
                    nontaxamt = nontaxamt + Convert.ToDouble(dgvPRORDER.Rows[i].Cells[15].Value);
                    gcessamt = gcessamt + Convert.ToDouble(dgvPRORDER.Rows[i].Cells[23].Value);
                    totalTax = totalTax + Convert.ToDouble(dgvPRORDER.Rows[i].Cells[9].Value);

                }
                // The two decimal places become a whole number of hundredths, so 123.45 gives
                // values 45. A zero fraction keeps the integer part with no adjustment.
                string[] split = subtotal1.ToString("0.00").Split(new Char[] { '.' });
                values = Convert.ToDouble(split[1]);
                if (values == 0)
                {
                    subtotal2 = Convert.ToDouble(split[0]);
                    getroundvalue = 0;
                }
                else if (valuetype == "Low")
                {
                    // Low rounds down only when the fraction is below roundvalue. With roundvalue
                    // 50, 123.45 becomes 123 with an adjustment of -0.45, while 123.60 stays as it
                    // is.
                    if (values < roundvalue)
                    {
                        subtotal2 = System.Math.Floor(subtotal1);
                        getroundvalue = -values / 100;
                    }
                    else
                    {
                        subtotal2 = subtotal1;
                        getroundvalue = 0;
                    }


                }
                else if (valuetype == "Both")
                {
                    // Both rounds to either side of roundvalue. With 50, 123.45 gives 123 and
                    // -0.45, and 123.60 gives 124 and 0.40.
                    if (values < roundvalue)
                    {
                        subtotal2 = System.Math.Floor(subtotal1);
                        getroundvalue = -values / 100;
                    }
                    else
                    {
                        subtotal2 = System.Math.Ceiling(subtotal1);
                        getroundvalue = (100.00 - values) / 100;
                    }

                }
                else if (valuetype == "High")
                {
                    // High only rounds up, once the fraction reaches roundvalue. With 50, 123.60
                    // gives 124 and 0.40, while 123.45 is left unchanged.
                    if (values >= roundvalue)
                    {
                        subtotal2 = System.Math.Ceiling(subtotal1);
                        getroundvalue = (100.00 - values) / 100;
                    }
                    else
                    {
                        subtotal2 = subtotal1;
                        getroundvalue = 0;
                    }
                }
                else
                {
                    // Any other value type skips rounding, including a null one when Load has not
                    // run or found no rounding row.
                    subtotal2 = subtotal1;
                    getroundvalue = 0;
                }

                // The total box shows the rounded figure. The adjustment beside it is written
                // without formatting, so -0.45 shows as -0.45 and no adjustment shows as 0.
                txtBTotal.Text = subtotal2.ToString("0.00");
                txtRNDVALUE.Text = getroundvalue.ToString();

                txtTQty.Text = tqty.ToString("0.00");
                txtTTax.Text = totalTax.ToString("0.00");
                txtTAXAMT.Text = taxamt.ToString("0.00");
                txtCESS.Text = gcessamt.ToString("0.00");

                // The remark lives in a separate totals table keyed by the same reference number.
                // An order with no row there keeps the blank remark set at the start.
                cmdq = "select Remark from APOS_DMTotal where Location=@Location and Reference_No=@Reference_No and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(cmdq, con);
                da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    txtRemark.Text = ds.Tables[0].Rows[0]["Remark"].ToString();
                }

                // Serials are rewritten as 1, 2, 3 in grid order, so any gaps in the stored
                // numbers disappear and the bound table's values change with them.
                int k = 1;

                foreach (DataGridViewRow r in dgvPRORDER.Rows)
                {
                    r.Cells["S_No"].Value = k;
                    k++;
                }


                // After renumbering, the maximum equals the line count, so three lines give a next
                // serial of 4. With no lines, Max has no elements and throws, and the general
                // catch below reports it.
                int nextSNo = dgvPRORDER.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value));
                nextSNo++;
                txtSNo.Text = nextSNo.ToString();
            }
            catch (SqlException ex)
            {
                // Database errors and other errors get separate captions. The connection is closed
                // either way, which does nothing if it was never opened.
                MessageBox.Show(ex.Message, "Error 1183", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 1187", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }


        /// <summary>
        /// Must be called before the form loads, because Load reads userlevel to decide whether the
        /// location can be changed.
        /// </summary>
        public void LevelDATA(string level, string userid)
        {
            userlevel = level;
            operationaluid = userid;
        }

        private void Purchase_Order_Load(object sender, EventArgs e)
        {
            try
            {
                label31.Text = "0.00";
                label33.Text = "0.00";
                label35.Text = "0";
                label37.Text = "0";
                Login frmLogin = (Login)this.Owner;
                txtSNo.Text = "1";
                label22.Text = "";
                label23.Text = "";
                label24.Text = "";
                label25.Text = "";

                label27.Text = "";
                // The machine name is passed to the attribute stored procedure further down, so
                // the tax-free flag lookup is made per machine.
                mname = System.Environment.MachineName;
                // Owner has to be set by the caller, since firm, session and date are all parsed
                // from its caption.
                string title = Owner.Text;

                //Fetch firm between -> and -@- in form caption
                string sub = title.Substring(title.IndexOf("--") + 1);
                // sub starts just after the first dash of "--", or is the whole caption when "--"
                // is absent, because IndexOf then returns -1. The lazy group stops at the first
                // -@- after ->, and a caption lacking either marker leaves firm empty.
                string pattern = @"->(.*?)-@-";
                Match m = Regex.Match(title, pattern);
                firm = m.Groups[1].Value.Trim();

                // Session is the first digits-dash-digits run in sub, such as 12-13. With no match
                // it becomes an empty string.
                Regex rSession = new Regex(@"(\d+)[-](\d+)");
                Match mSession = rSession.Match(sub);
                session = mSession.Value;

                // Date is the first three slash-separated numbers anywhere in the caption, handed
                // to the picker as text.
                Regex rDate = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                Match mdate = rDate.Match(title);
                date = mdate.Value;
                dateTimePicker1.Text = date;

                // Level L locks the location combo to the default entry selected below.
                if (userlevel == "L")
                {
                    cmbPOS.Enabled = false;
                }
                pictureBox4.Enabled = false;
                String cmdq = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                da = new SqlDataAdapter(cmdq, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultLocation");
                // Locations are listed only when a default exists. The default rows come first and
                // the others are merged after them, so index 0 selects the default. Without a
                // default the combo is left unbound.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    string q = "select Location from APOS_DefaultLocation where Default_Set='False' and Firm=@Firm";
                    da = new SqlDataAdapter(q, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    DataSet ds1 = new DataSet();
                    // The adapter leaves an already open connection open, so it is closed by hand
                    // straight after the fill.
                    con.Open();
                    da.Fill(ds1, "APOS_DefaultLocation");
                    con.Close();
                    ds.Tables[0].Merge(ds1.Tables[0]);
                    // All Location copies Location and serves as the combo's display column.
                    ds.Tables[0].Columns.Add("All Location", typeof(string));
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        dr["All Location"] = dr["Location"].ToString();
                    }
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        if (dr["All Location"].ToString() == "")
                        {
                            dr["All Location"] = dr["Location"].ToString();
                        }
                    }
                    cmbPOS.DataSource = ds.Tables[0];
                    cmbPOS.DisplayMember = "All Location";
                    cmbPOS.SelectedIndex = 0;

                }
                AutoCompleteStringCollection acsc = new AutoCompleteStringCollection();
                String cmdq1 = "select Description from APOS_Item_Master where POS_Code=@POS_Code and Active='Y' and Firm=@Firm";
                da = new SqlDataAdapter(cmdq1, con);
                // A null poscode is sent as a database NULL, so the suggestion list then matches
                // no rows.
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)poscode ?? DBNull.Value);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    acsc.Add(dt.Rows[i][0].ToString());
                }
                txtCode.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtCode.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtCode.AutoCompleteCustomSource = acsc;

                // The POS code for the selected location comes from its first assignment row. With
                // no row, poscode keeps its current value.
                cmdq = "select POS_Code from APOS_LocationAssign where Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(cmdq, con);
                da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_LocationAssign");
                if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                {
                    poscode = ds.Tables["APOS_LocationAssign"].Rows[0]["POS_Code"].ToString();
                }
                cmdq = "select RoundOffTax,RoundOffValue,Tax_Type,Value_Type from APOS_RoundOff";
                da = new SqlDataAdapter(cmdq, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_RoundOff");
                if (ds.Tables["APOS_RoundOff"].Rows.Count > 0)
                {
                    // Only the first row of the rounding table is read, and this query has no firm
                    // filter. PassValue3 later compares roundvalue with the hundredths of the
                    // subtotal.
                    roundtax = Convert.ToDouble((ds.Tables["APOS_RoundOff"].Rows[0]["RoundOffTax"].ToString()));
                    roundvalue = Convert.ToDouble((ds.Tables["APOS_RoundOff"].Rows[0]["RoundOffValue"].ToString()));
                    taxtype = ds.Tables["APOS_RoundOff"].Rows[0]["Tax_Type"].ToString();
                    valuetype = ds.Tables["APOS_RoundOff"].Rows[0]["Value_Type"].ToString();
                }
                //Select Sales Type//
                cmbSTType.Text = "INTRA";

                //Select TaxStructure Code//
                cmdq = "select Tax_Structure_Code from APOS_Tax_Structure where Status='A-Active' and (Tax_Type='T-Taxable' or Tax_Type='N-NonTaxable') order by Tax_Structure_Code";
                // Active structures of taxable or non-taxable type fill the tax combo, with no
                // entry selected.
                da = new SqlDataAdapter(cmdq, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Tax_Structure");
                if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                {
                    cmbTax.DataSource = ds.Tables["APOS_Tax_Structure"];
                    cmbTax.DisplayMember = "Tax_Structure_Code";
                    cmbTax.SelectedIndex = -1;
                }

                // The first row returned by the stored procedure sets taxenbl from its Active
                // column. No row means "False".
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Enable Tax Free Sale");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();

                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    taxenbl = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    taxenbl = "False";
                }
                cmbSTType.Text = "INTRA";

                // Both numbers depend on cmbPOS, session and firm, so they are drawn only after
                // those are set. The first fills the reference number and the second the order
                // number.
                GETDMDRSERIES();
                GETDMSERIES();
              
                this.ActiveControl = cmbPOS;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 1337", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 1341", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        #region GetInvoiceNo
        /// <summary>
        /// Asks the stored procedure for the current DM Reference series for this location, session
        /// and firm, and shows the output of up to 30 characters in txtRefNo. The output is read
        /// only after execution, so an error is shown and the box keeps its previous text.
        /// </summary>
        private void GETDMDRSERIES()
        {
            try
            {
                cmd = new SqlCommand("GETDMDRSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "DM Reference");
                cmd.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@CurrSeries", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrSeries"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                txtRefNo.Text = cmd.Parameters["@CurrSeries"].Value.ToString();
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
        /// Same pattern as the reference lookup, but for the Demand Order series; the output lands
        /// in txtPONo, which PassValue3 also overwrites when an order is reloaded.
        /// </summary>
        private void GETDMSERIES()
        {
            try
            {
                cmd = new SqlCommand("GETDMSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Demand Order");
                cmd.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@CurrSeries", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrSeries"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                txtPONo.Text = cmd.Parameters["@CurrSeries"].Value.ToString();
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
        #endregion
    }
}

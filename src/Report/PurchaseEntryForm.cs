/*
 * Shows one purchase entry, picked by location, reference number, session and firm, as a Crystal
 * Reports document with its lines, totals and tax breakdown. LRData must run before the form is
 * shown. The Load handler then reads the firm's 'Purchase Entry' header setting and the admin
 * phone footer. It runs a joined line-and-totals query that leaves out cancelled lines and binds
 * the rows and three parameters to a fixed report file. The report document is closed and disposed
 * when the form closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;

namespace POS.Report
{
    public partial class PurchaseEntryForm : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;

        /// <summary>
        /// Filters set by LRData; active, rphead and sno below are overwritten during Load, so
        /// values assigned from outside do not reach the report.
        /// </summary>
        public string loc;
        public string refno;
        public string session;
        public string firm;
        public string active;
        public string rphead;
        public string sno;
        public PurchaseEntryForm()
        {
            // CreateConnection must run first so that SqlCon holds the connection string this form
            // copies into its own connection.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Stores the values without checks; all four are later sent as query parameters with no
        /// null substitute, so each must be non-null.
        /// </summary>
        public void LRData(string location, string referenceno, string ssn, string fm)
        {
            loc = location;
            refno = referenceno;
            session = ssn;
            firm = fm;
        }

        private void PurchaseEntryForm_Load(object sender, EventArgs e)
        {
            try
            {
                // A null firm makes Replace throw here, and the general catch shows the message
                // without running the later queries.
                string qa = "select Active from APOS_ARAttributes where Firm='" + firm.Replace("'", "''") + "' and Attributes='Purchase Entry'";
                da = new SqlDataAdapter(qa, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }

                string qra;
                ReportDocument cr1;
                // Only the exact text "True" turns on the firm's report header; any other value,
                // or no attribute row, leaves rphead empty.
                if (active == "True")
                {
                    string qa1 = "select Report_Header from APOS_AllHeader where Firm='" + firm.Replace("'", "''") + "'";
                    da = new SqlDataAdapter(qa1, con);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        rphead = ds.Tables[0].Rows[0]["Report_Header"].ToString();
                    }
                    else
                    {
                        rphead = "";
                    }
                }
                else
                {
                    rphead = "";
                }

                string qa2 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(qa2, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // An admin row with a null or empty phone gives an empty footer; only a
                    // missing admin row gives the built-in text.
                    sno = string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString()) ? "" : "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100199";
                }

                // The APOS_PETotal join on location, reference number, session and firm repeats
                // the entry's totals, tax splits and transport details on every line. Expr1, Expr2
                // and Expr3 keep the total Amount, DiscAmt and DiscPer apart from the line columns
                // of the same names. No ORDER BY is given, so line order is whatever SQL Server
                // returns.
                qra = "  SELECT APOS_PurchaseEntry.S_No, APOS_PurchaseEntry.Location, APOS_PurchaseEntry.Pur_EntryNo, " +
                    "APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date,  APOS_PurchaseEntry.Expiry_Date, APOS_PurchaseEntry.Free_Qty, APOS_PurchaseEntry.Batch_No, " +
                    "APOS_PurchaseEntry.Item_Code, APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate, APOS_PurchaseEntry.Quantity, " +
                    "APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Tax, APOS_PurchaseEntry.Supplier_Code, APOS_PurchaseEntry.Supplier_Name, " +
                    "APOS_PurchaseEntry.Employee_Code, APOS_PurchaseEntry.Employee_Name, APOS_PETotal.VAT, APOS_PETotal.Amount AS Expr1, " +
                    "APOS_PurchaseEntry.DiscAmt, APOS_PurchaseEntry.DiscPer, APOS_PETotal.DiscAmt AS Expr2, APOS_PETotal.DiscPer AS Expr3, APOS_PETotal.Round_Value, " +
                    "APOS_PETotal.SchemeAmt, APOS_PETotal.CDDispAmt, APOS_PETotal.Other_Charge, APOS_PurchaseEntry.Tax_Amt, APOS_PurchaseEntry.Pur_Cost, APOS_PurchaseEntry.Cal_Amt,APOS_PurchaseEntry.Cal_Vat," +
                    "APOS_PETotal.VT1, APOS_PETotal.VT4, APOS_PETotal.ST1, APOS_PETotal.VT12,APOS_PETotal.ST2, APOS_PETotal.VT5, APOS_PETotal.VT14," +
                    " APOS_PETotal.TaxableAmt, APOS_PETotal.ST14, APOS_PETotal.IGST28, APOS_PETotal.IGST18, APOS_PETotal.IGST12, APOS_PETotal.IGST5, APOS_PETotal.GST28, APOS_PETotal.GST18, APOS_PETotal.GST12, APOS_PETotal.GST5,APOS_PETotal.Transporter, APOS_PETotal.VehicleNo," +
                    "APOS_PETotal.LRNO, APOS_PETotal.POSupply, APOS_PETotal.OrderNo, APOS_PETotal.OrderDate,  APOS_PETotal.Remark, APOS_PETotal.TaxPayable,APOS_PETotal.CESS " +
                    "FROM APOS_PurchaseEntry INNER JOIN APOS_PETotal ON APOS_PurchaseEntry.Location = APOS_PETotal.Location and APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm " +
                    "where APOS_PurchaseEntry.Location=@Location and APOS_PurchaseEntry.Reference_No=@Reference_No and APOS_PurchaseEntry.PESTATUS<>@PESTATUS " +
                    "and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm";
                da = new SqlDataAdapter(qra, con);
                // A null value here leaves the parameter without a value, so SQL Server rejects
                // the query and the SqlException handler shows the error.
                da.SelectCommand.Parameters.AddWithValue("@Location", loc);
                da.SelectCommand.Parameters.AddWithValue("@Reference_No", refno);
                // Lines marked Cancelled are dropped, and so are lines whose PESTATUS is NULL,
                // since <> against NULL is never true in SQL.
                da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                cr1 = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                // Registered before the file is loaded, so the document is released on form close
                // even when loading fails; each run of Load adds one more handler.
                this.FormClosed += (s, a) => { cr1.Close(); cr1.Dispose(); };
                // A missing or unreadable file makes Load throw; the general catch shows it and
                // the viewer stays empty.
                cr1.Load(@"C:\JALNOREX\PEReport.rpt");
                cr1.SetDataSource(dt);
                // These names must match the parameters defined in PEReport.rpt.
                cr1.SetParameterValue("FIRM", firm);
                cr1.SetParameterValue("RPHEAD", rphead);
                cr1.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource = cr1;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // Neither handler rethrows, so on failure the form stays open with an empty
                // viewer.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
            finally
            {
                // Fill opens a closed connection itself and closes it again; this keeps it closed
                // on every path, including after an exception.
                con.Close();
            }
        }


    }
}

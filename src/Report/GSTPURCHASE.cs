/*
 * Shows one of four purchase tax summaries in a Crystal Reports viewer, chosen by a type code. A
 * caller sets the filter values through DATA before the form loads. The Load handler then looks up
 * the firm's TIN_No and runs the SQL query that matches the type on the shared connection. It
 * binds the resulting DataTable to a report file and gives it to the viewer. Filters are location,
 * an inclusive date range, session and firm, all passed as SQL parameters. The report document
 * lives until the FormClosed handler closes and disposes it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace POS.Report
{
    /// <summary>
    /// Callers create the form with the default constructor, then must call DATA before showing it.
    /// The Load handler reads the fields DATA sets; without that call every filter is null.
    /// </summary>
    public class GSTPURCHASE : Form
    {
        /// <summary>
        /// One connection serves every query in the Load handler; the constructor replaces this
        /// initial instance with one built from dlac's connection string.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// The adapter, DataSet and DataTable are reassigned for each query; after load only the
        /// last DataTable stays referenced.
        /// </summary>
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        /// <summary>
        /// DATA sets these filter values. frmdt and todt are date text read day first (SQL style
        /// 103, or en-GB parsing for CDNR), type picks the report, and pcode is matched against the
        /// location column. Load builds header.
        /// </summary>
        string frmdt, todt, type, firm, session, pcode, header;
        private System.ComponentModel.IContainer components = null;
        private CrystalReportViewer crystalReportViewer1;
        public GSTPURCHASE()
        {
            // The connection string is copied from dlac after CreateConnection, so this form works
            // through its own SqlConnection instance.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // Closing and disposing the ReportDocument releases the report engine's resources.
            // ReportSource stays null when the type matched no summary or loading failed before
            // assignment, so the null check skips that case.
            FormClosed += (s, ev) => { ReportDocument rd = crystalReportViewer1.ReportSource as ReportDocument; if (rd != null) { rd.Close(); rd.Dispose(); } };
        }
        /// <summary>
        /// The firm lookup in Load fills this; it stays empty when no AUTO_Firm row matches the
        /// firm name.
        /// </summary>
        string TIN = "";
        string def;
        /// <summary>
        /// Only stores the arguments; nothing is queried until Load. Argument order differs from
        /// field order: ssn becomes session, fm becomes firm, and pos becomes the location filter
        /// pcode.
        /// </summary>
        public void DATA(string frm, string to, string tp, string ssn, string fm, string pos, string pdef)
        {
            frmdt = frm;
            todt = to;
            type = tp;
            firm = fm;
            session = ssn;
            pcode = pos;
            def = pdef;
        }

        private void GSTPURCHASE_Load(object sender, EventArgs e)
        {
            // Both catch blocks show the full exception text, stack trace included, in a message
            // box. A failed query or missing report file leaves the form open with an empty viewer
            // rather than ending the program.
            try
            {
                string q = "select TIN_No from AUTO_Firm where Company_Name=@Firm";
                da = new SqlDataAdapter(q, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                // This lookup opens and closes the connection explicitly. The later Fill calls run
                // on the closed connection, which SqlDataAdapter opens for the fill and closes
                // again.
                con.Open();
                da.Fill(ds, "AUTO_Firm");
                con.Close();
                // Only the first matching row is read; if several firms share the name, the others
                // are ignored.
                if (ds.Tables["AUTO_Firm"].Rows.Count > 0)
                {
                    DataRow cod_row = ds.Tables["AUTO_Firm"].Rows[0];
                    TIN = cod_row["TIN_No"].ToString();
                }
                // The four type checks are separate ifs on exact, case-sensitive strings. Any
                // other value, such as lower case b2b, leaves the viewer without a report and
                // shows no error.
                if (type == "B2B")
                {
                    // The header shows frmdt and todt exactly as passed, without reformatting.
                    header = "SUMMARY FOR B2B FROM " + frmdt + " TO " + todt;
                    // Each purchase line is joined to its reference's PETotal row, so document
                    // totals repeat on every line of the same Reference_No. Only suppliers with
                    // RegType REGULAR and a non-empty LST_No are kept; a NULL LST_No fails the <>
                    // test and is excluded too. The BETWEEN bounds are inclusive midnight values,
                    // so if Date carries a time, rows later on the end day fall outside.
                    string bb = "SELECT APOS_PurchaseEntry.S_No, APOS_PurchaseEntry.Location, APOS_PurchaseEntry.Pur_EntryNo, APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date, APOS_PurchaseEntry.Expiry_Date, APOS_PurchaseEntry.Free_Qty, APOS_PurchaseEntry.Batch_No, APOS_PurchaseEntry.Item_Code, APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate, APOS_PurchaseEntry.Quantity, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Tax, APOS_PurchaseEntry.Supplier_Code, APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Employee_Code, APOS_PurchaseEntry.Employee_Name,APOS_PurchaseEntry.VT_Value,APOS_PurchaseEntry.ST_Value, " +
  "APOS_PETotal.VAT,APOS_PETotal.VT1,APOS_PETotal.VT4,APOS_PETotal.ST1,APOS_PETotal.VT12,APOS_PETotal.ST2,APOS_PETotal.VT5,APOS_PETotal.VT14,APOS_PETotal.ST14,APOS_PETotal.IGST5,APOS_PETotal.IGST12,APOS_PETotal.IGST18,APOS_PETotal.IGST28, " +
  "APOS_PETotal.Amount AS Expr1,APOS_PETotal.TaxPayable,APOS_PETotal.Eligible, APOS_PurchaseEntry.DiscAmt, APOS_PurchaseEntry.DiscPer, APOS_PurchaseEntry.CessAmt, APOS_PurchaseEntry.Tax_Amt, APOS_PurchaseEntry.Pur_Cost, APOS_PurchaseEntry.Cal_Amt, APOS_PurchaseEntry.Cal_Vat,APOS_Supplier_Master.StateCode,APOS_PETotal.Amount as Expr1," +
  "APOS_Supplier_Master.StateType,APOS_Supplier_Master.RegType,APOS_Supplier_Master.SuppType,APOS_Supplier_Master.LST_No " +
  "FROM APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No " +
  "INNER JOIN APOS_Supplier_Master on APOS_PurchaseEntry.Supplier_Code=APOS_Supplier_Master.Supplier_Code " +
  "where APOS_PurchaseEntry.Location=@Location and APOS_PurchaseEntry.Date between Convert(DateTime,@FRMDT,103) and Convert(DateTime,@TODT,103) " +
  "and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm and APOS_Supplier_Master.RegType='REGULAR' and APOS_Supplier_Master.LST_No<>''";
                    da = new SqlDataAdapter(bb, con);
                    // A null filter becomes DBNull, which makes the equality or BETWEEN test
                    // unknown and returns no rows instead of failing; @Firm gets no such
                    // substitution.
                    da.SelectCommand.Parameters.AddWithValue("@Location", (object)pcode ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@FRMDT", (object)frmdt ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@TODT", (object)todt ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@Session", (object)session ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    // The report is loaded from a fixed absolute path, and the file must declare
                    // parameters named FIRM and HEADER. Both are set after the data source.
                    cryRpt.Load(@"C:\JALNOREX\GSTR2B2B.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("HEADER", header);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
                if (type == "B2BUR")
                {
                    header = "SUMMARY FOR B2BUR FROM " + frmdt + " TO " + todt;
                    // Uses the same columns and joins as B2B, but the supplier filter is inverted:
                    // a NULL or empty LST_No qualifies through isNULL, and RegType is not checked.
                    string bb = "SELECT APOS_PurchaseEntry.S_No, APOS_PurchaseEntry.Location, APOS_PurchaseEntry.Pur_EntryNo, APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date, APOS_PurchaseEntry.Expiry_Date, APOS_PurchaseEntry.Free_Qty, APOS_PurchaseEntry.Batch_No, APOS_PurchaseEntry.Item_Code, APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate, APOS_PurchaseEntry.Quantity, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Tax, APOS_PurchaseEntry.Supplier_Code, APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Employee_Code, APOS_PurchaseEntry.Employee_Name,APOS_PurchaseEntry.VT_Value,APOS_PurchaseEntry.ST_Value, " +
  "APOS_PETotal.VAT,APOS_PETotal.VT1,APOS_PETotal.VT4,APOS_PETotal.ST1,APOS_PETotal.VT12,APOS_PETotal.ST2,APOS_PETotal.VT5,APOS_PETotal.VT14,APOS_PETotal.ST14,APOS_PETotal.IGST5,APOS_PETotal.IGST12,APOS_PETotal.IGST18,APOS_PETotal.IGST28, " +
  "APOS_PETotal.Amount AS Expr1,APOS_PETotal.TaxPayable,APOS_PETotal.Eligible, APOS_PurchaseEntry.DiscAmt, APOS_PurchaseEntry.DiscPer, APOS_PurchaseEntry.CessAmt, APOS_PurchaseEntry.Tax_Amt, APOS_PurchaseEntry.Pur_Cost, APOS_PurchaseEntry.Cal_Amt, APOS_PurchaseEntry.Cal_Vat,APOS_Supplier_Master.StateCode,APOS_PETotal.Amount as Expr1," +
  "APOS_Supplier_Master.StateType,APOS_Supplier_Master.RegType,APOS_Supplier_Master.SuppType,APOS_Supplier_Master.LST_No " +
  "FROM APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No " +
  "INNER JOIN APOS_Supplier_Master on APOS_PurchaseEntry.Supplier_Code=APOS_Supplier_Master.Supplier_Code " +
  "where APOS_PurchaseEntry.Location=@Location and APOS_PurchaseEntry.Date between Convert(DateTime,@FRMDT,103) and Convert(DateTime,@TODT,103) " +
  "and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm and isNULL(APOS_Supplier_Master.LST_No,'')=''";
                    da = new SqlDataAdapter(bb, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", (object)pcode ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@FRMDT", (object)frmdt ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@TODT", (object)todt ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@Session", (object)session ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load(@"C:\JALNOREX\GSTR2B2BUR.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("HEADER", header);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
                if (type == "CDNR")
                {
                    // Reads return rows rather than purchase lines, filtered on POS_Code instead
                    // of Location, with each row's RTotal record joined on Reference_No.
                    header = "SUMMARY FOR CDNR FROM " + frmdt + " TO " + todt;
                    // This query compares against DateTime parameters parsed as day/month/year,
                    // while the other summaries parse the text on the server as
                    // dd/mm/yyyy (style 103). Both read the same frm/to strings as the same
                    // period. Returns count only for suppliers with a non-empty
                    // LST_No.
                    string bb = "select APOS_Return.S_No,APOS_Return.POS_Code,APOS_Return.Reference_No,APOS_Return.Date,APOS_Return.Supplier_Code,APOS_Return.Supplier_Name,APOS_Return.Remark,APOS_Return.Item_Code,APOS_Return.Item_Description,APOS_Return.Unit,APOS_Return.Rate,APOS_Return.Quantity,APOS_Return.Amount,APOS_Return.Tax,APOS_Return.Cal_Vat,APOS_Return.Cal_Amt,APOS_Return.Pur_Cost,APOS_Return.Tax_Amt,APOS_Return.DiscPer,APOS_Return.DiscAmt,APOS_Return.NonTax_Amt,APOS_Return.Firm,APOS_Return.Session,APOS_Return.VT,APOS_Return.VT_Value,APOS_Return.ST,APOS_Return.ST_Value,APOS_Return.MRP,APOS_Return.CessPer,APOS_Return.CessAmt,APOS_Supplier_Master.Supplier_Name as Expr1,APOS_Supplier_Master.Designation,APOS_Supplier_Master.Address,APOS_Supplier_Master.CityName,APOS_Supplier_Master.StateName,APOS_Supplier_Master.CountryName,APOS_Supplier_Master.PinCode,APOS_Supplier_Master.PhoneNo,APOS_Supplier_Master.MobileNo,APOS_Supplier_Master.Fax,APOS_Supplier_Master.EmailId,APOS_Supplier_Master.LST_No,APOS_Supplier_Master.LST_Date,APOS_Supplier_Master.StateCode,APOS_Supplier_Master.SuppType,APOS_Supplier_Master.RegType,APOS_Supplier_Master.StateType,APOS_RTotal.PurInvoice,APOS_RTotal.PurInvDate,APOS_RTotal.PurInvAmt,APOS_RTotal.DNNo,APOS_RTotal.Eligible,APOS_RTotal.Amount as Expr2,APOS_RTotal.RID,APOS_RTotal.TaxableAmt,APOS_RTotal.VAT from APOS_Return INNER JOIN APOS_Supplier_Master on APOS_Return.Supplier_Code=APOS_Supplier_Master.Supplier_Code INNER JOIN APOS_RTotal on APOS_Return.Reference_No=APOS_RTotal.Reference_No where APOS_Return.POS_Code=@Location and APOS_Return.Date between @FRMDT and @TODT and APOS_Return.Session=@Session and APOS_Return.Firm=@Firm and APOS_Supplier_Master.LST_No<>''";
                    da = new SqlDataAdapter(bb, con);
                    // Unlike the other summaries, these values go in without DBNull substitution.
                    da.SelectCommand.Parameters.AddWithValue("@Location", pcode);
                    // Parsing happens on the client, so text that is not a valid en-GB date throws
                    // FormatException here before any query runs; the general catch then reports
                    // it.
                    da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt, System.Globalization.CultureInfo.GetCultureInfo("en-GB")));
                    da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt, System.Globalization.CultureInfo.GetCultureInfo("en-GB")));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load(@"C:\JALNOREX\GSTR2CDNR.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("HEADER", header);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
                if (type == "HSN")
                {
                    header = "SUMMARY FOR HSN FROM " + frmdt + " TO " + todt;
                    // Adds NonTax_Amt and the item's HSN from APOS_PurchaseMaster, matched on item
                    // code, location and firm. Because this is an inner join, a purchase line with
                    // no master row for that location and firm is dropped, and a line with several
                    // matching rows appears once per match. The supplier filter is the same as
                    // B2BUR.
                    string bb = "SELECT APOS_PurchaseEntry.S_No, APOS_PurchaseEntry.Location, APOS_PurchaseEntry.Pur_EntryNo, APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date, APOS_PurchaseEntry.Expiry_Date, APOS_PurchaseEntry.Free_Qty, APOS_PurchaseEntry.Batch_No, APOS_PurchaseEntry.Item_Code, APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate, APOS_PurchaseEntry.Quantity, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Tax, APOS_PurchaseEntry.Supplier_Code, APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Employee_Code, APOS_PurchaseEntry.Employee_Name,APOS_PurchaseEntry.VT_Value,APOS_PurchaseEntry.ST_Value,APOS_PurchaseEntry.NonTax_Amt, " +
  "APOS_PETotal.VAT,APOS_PETotal.VT1,APOS_PETotal.VT4,APOS_PETotal.ST1,APOS_PETotal.VT12,APOS_PETotal.ST2,APOS_PETotal.VT5,APOS_PETotal.VT14,APOS_PETotal.ST14,APOS_PETotal.IGST5,APOS_PETotal.IGST12,APOS_PETotal.IGST18,APOS_PETotal.IGST28, " +
  "APOS_PETotal.Amount AS Expr1,APOS_PETotal.TaxPayable, APOS_PurchaseEntry.DiscAmt, APOS_PurchaseEntry.DiscPer, APOS_PurchaseEntry.CessAmt, APOS_PurchaseEntry.Tax_Amt, APOS_PurchaseEntry.Pur_Cost, APOS_PurchaseEntry.Cal_Amt, APOS_PurchaseEntry.Cal_Vat,APOS_Supplier_Master.StateCode,APOS_PETotal.Amount as Expr1," +
  "APOS_Supplier_Master.StateType,APOS_Supplier_Master.RegType,APOS_Supplier_Master.SuppType,APOS_Supplier_Master.LST_No," +
  "APOS_PurchaseMaster.HSN " +
  "FROM APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No " +
  "INNER JOIN APOS_Supplier_Master on APOS_PurchaseEntry.Supplier_Code=APOS_Supplier_Master.Supplier_Code " +
  "INNER JOIN APOS_PurchaseMaster on APOS_PurchaseEntry.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_PurchaseEntry.Location=APOS_PurchaseMaster.Location and APOS_PurchaseEntry.Firm=APOS_PurchaseMaster.Firm " +
  "where APOS_PurchaseEntry.Location=@Location and APOS_PurchaseEntry.Date between Convert(DateTime,@FRMDT,103) and Convert(DateTime,@TODT,103) " +
  "and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm and isNULL(APOS_Supplier_Master.LST_No,'')=''";
                    da = new SqlDataAdapter(bb, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", (object)pcode ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@FRMDT", (object)frmdt ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@TODT", (object)todt ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@Session", (object)session ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    // Same binding steps as the other summaries: data source first, then the FIRM
                    // and HEADER parameters, then the viewer assignment.
                    cryRpt.Load(@"C:\JALNOREX\GSTR2HSN.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("HEADER", header);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
            }

            catch (SqlException msg)
            { MessageBox.Show(msg.ToString()); }
            catch (Exception msg)
            { MessageBox.Show(msg.ToString()); }
            finally
            { con.Close(); }
        }

        /// <summary>
        /// Disposes only the designer container; the FormClosed handler disposes the report
        /// document.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The viewer fills the client area, and the form opens maximized with a fixed dialog
        /// border. Load is wired here, so the report query runs when the form is first shown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GSTPURCHASE));
            this.crystalReportViewer1 = new CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = Cursors.Default;
            this.crystalReportViewer1.Dock = DockStyle.Fill;
            this.crystalReportViewer1.Location = new Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.Size = new Size(331, 282);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = ToolPanelViewType.None;
            // 
            // GSTPURCHASE
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "GSTPURCHASE";
            this.Text = "GST PURCHASE";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.GSTPURCHASE_Load);
            this.ResumeLayout(false);
        }
    }
}

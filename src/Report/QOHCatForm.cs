/*
 * Shows a quantity-on-hand report in the report viewer, built from APOS_PurchaseMaster rows for
 * one firm. Rows can also be narrowed to one location and to a category range. The caller passes
 * the filters through FIDATA into fields, which the Load handler reads. Load then looks up footer
 * text, maps the location to a POS code and uses that code to decide whether a report header
 * applies. It then runs one of four queries and binds the rows to one of two report layouts chosen
 * by paper size. The FormClosed handler releases whichever ReportDocument Load attached to the
 * viewer.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace POS.Report
{
    public partial class QOHCatForm : Form
    {
        /// <summary>
        /// Connection helper; its connection string is copied into con in the constructor, and
        /// every adapter in Load shares that one connection.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        SqlConnection con;
        SqlDataAdapter da;
        DataTable dt;
        /// <summary>
        /// ds is replaced by a new DataSet before each lookup in Load, so each lookup reads only
        /// its own result.
        /// </summary>
        DataSet ds, dsRPTPATH;
        /// <summary>
        /// papersize starts as "A4" and stays so if FIDATA is never called. The other fields stay
        /// null until FIDATA or Load assigns them.
        /// </summary>
        public string papersize = "A4", fromcat, tocat, pcode, session, firm, date, sno, rtype, header, active, rphead, getpos;

        public string reportpath = "";
        public QOHCatForm()
        {
            // CreateConnection runs first because the next line reads SqlCon.ConnectionString.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // The viewer's source is cleared before the document is closed and disposed, so the
            // viewer never holds a disposed document. When Load failed before attaching a report,
            // rpt is null and nothing is released.
            this.FormClosed += (s, e) =>
            {
                ReportDocument rpt = crystalReportViewer1.ReportSource as ReportDocument;
                crystalReportViewer1.ReportSource = null;
                if (rpt != null)
                {
                    rpt.Close();
                    rpt.Dispose();
                }
            };
        }
        /// <summary>
        /// Copies the filter values into the fields that Load reads, so it has to be called before
        /// the form is shown. The dt parameter is the as-on date string and hides the DataTable
        /// field of the same name inside this method. Only psize.Text is read, so a null combo box
        /// throws here.
        /// </summary>
        public void FIDATA(string poscode, string frmcat, string tcat, string ssn, string fm, string dt, string rtp, ComboBox psize)
        {
            pcode = poscode;
            fromcat = frmcat;
            tocat = tcat;
            session = ssn;
            firm = fm;
            date = dt;
            rtype = rtp;
            papersize = psize.Text;
        }

        private void QOHCatForm_Load(object sender, EventArgs e)
        {
            try
            {
                string nam = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(nam, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                // Only the first Admin row is used. An empty or NULL CPrintText gives an empty
                // footer, and the fixed fallback text is used only when no Admin row exists at
                // all.
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ?
                        "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by EXSYS-0000000000";
                }
                ////REPORT PATH
                reportpath = @"C:\JALNOREX\";
                // Maps the location code to a POS code. With no matching row getpos keeps its
                // earlier value, null on a fresh form, and the `?? ""` below then sends an empty
                // string. That matches no attribute row, so active becomes "False".
                string ge = "select POS_Code from APOS_LocationAssign where Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(ge, con);
                da.SelectCommand.Parameters.AddWithValue("@Location", pcode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_LocationAssign");
                if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                {
                    getpos = ds.Tables["APOS_LocationAssign"].Rows[0]["POS_Code"].ToString();
                }
                // Active is compared as text. A bit column converts to "True" or "False" through
                // ToString, so only a true value turns on the header lookup below.
                string act = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Quantity On Hand'";
                da = new SqlDataAdapter(act, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getpos ?? "");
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
                // rphead is filled only when the Quantity On Hand attribute is active for this POS
                // code. In every other case it is an empty string, so the RPHEAD parameter always
                // receives a value.
                if (active == "True")
                {
                    string ges = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code";
                    da = new SqlDataAdapter(ges, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getpos ?? "");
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

                // The date string is appended exactly as FIDATA received it, with no formatting.
                header = "Quantity On Hand As On " + date;
                //****ALL
                if (string.IsNullOrEmpty(pcode))
                {
                    if (string.IsNullOrEmpty(fromcat) || string.IsNullOrEmpty(tocat))
                    {
                        string qry = "SELECT Item_Description,Opening_Balance, QOH, Free_Qty, Location, Category, Item_Group, UOM, Item_Code, FQOH,MRP,BarCode FROM APOS_PurchaseMaster where Firm=@Firm";
                        da = new SqlDataAdapter(qry, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        // The comparison is exact and case-sensitive, so any paper size text other
                        // than "A4", including "a4", loads the thermal layout.
                        if (papersize == "A4")
                        {
                            cryRpt.Load(reportpath + "QOHCatReport.rpt");
                        }
                        else
                        {
                            cryRpt.Load(reportpath + "QOHCatThermalReport.rpt");
                        }
                        // The table has to be bound before the parameters are set. The parameter
                        // names FIRM, RPHEAD, HEADER and SNO must match the parameter fields
                        // defined in the .rpt file being loaded.
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("HEADER", header);
                        cryRpt.SetParameterValue("SNO", sno);
                        // Once attached, the document belongs to the form and is released by the
                        // FormClosed handler.
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                    else
                    {
                        // SQL BETWEEN includes both ends and compares the category text under the
                        // column's collation. If fromcat sorts after tocat, no rows come back and
                        // the report is empty.
                        string qry = "SELECT Item_Description,Opening_Balance, QOH, Free_Qty, Location, Category, Item_Group, UOM, Item_Code, FQOH,MRP,BarCode FROM APOS_PurchaseMaster where Category between @FRMCAT and @TOCAT and Firm=@Firm";
                        da = new SqlDataAdapter(qry, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMCAT", fromcat);
                        da.SelectCommand.Parameters.AddWithValue("@TOCAT", tocat);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        if (papersize == "A4")
                        {
                            cryRpt.Load(reportpath + "QOHCatReport.rpt");
                        }
                        else
                        {
                            cryRpt.Load(reportpath + "QOHCatThermalReport.rpt");
                        }
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("HEADER", header);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
                //****LOCATION WISE
                else
                {
                    if (string.IsNullOrEmpty(fromcat) || string.IsNullOrEmpty(tocat))
                    {
                        // Location filter only: every category at the chosen location for this
                        // firm.
                        string qry = "SELECT Item_Description,Opening_Balance, QOH, Free_Qty, Location, Category, Item_Group, UOM, Item_Code, FQOH,MRP,BarCode FROM APOS_PurchaseMaster where Location=@Location and Firm=@Firm";
                        da = new SqlDataAdapter(qry, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pcode);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        if (papersize == "A4")
                        {
                            cryRpt.Load(reportpath + "QOHCatReport.rpt");
                        }
                        else
                        {
                            cryRpt.Load(reportpath + "QOHCatThermalReport.rpt");
                        }
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("HEADER", header);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                    else
                    {
                        // Location and category range combined. The parameter order here does not
                        // matter, because SqlClient binds parameters by name.
                        string qry = "SELECT Item_Description,Opening_Balance, QOH, Free_Qty, Location, Category, Item_Group, UOM, Item_Code, FQOH,MRP,BarCode FROM APOS_PurchaseMaster where Location=@Location and Category between @FRMCAT and @TOCAT and Firm=@Firm";
                        da = new SqlDataAdapter(qry, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMCAT", fromcat);
                        da.SelectCommand.Parameters.AddWithValue("@TOCAT", tocat);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pcode);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        if (papersize == "A4")
                        {
                            cryRpt.Load(reportpath + "QOHCatReport.rpt");
                        }
                        else
                        {
                            cryRpt.Load(reportpath + "QOHCatThermalReport.rpt");
                        }
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("HEADER", header);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
            }
            catch (SqlException E1)
            {
                MessageBox.Show(E1.Message);
            }
            catch (Exception E2)
            {
                MessageBox.Show(E2.Message);
            }
            finally
            {
                // Runs on success and on failure alike. Fill already closes a connection it opened
                // itself, so this mostly covers the path where an exception is thrown.
                con.Close();
            }
        }
        private void QOHCatForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so Escape reaches this handler even while the
            // viewer has focus. The form closes only if the user confirms with OK.
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }
    }
}

/*
 * Windows form for choosing a GST output report type, POS and date range. On load it reads the
 * session, firm and default date from the owner window's title, fills the POS list from the
 * database, and reads the export folder and HSN format from an INI file. The OK button passes
 * these values through a delegate to a report form. Two helpers write files into the configured
 * folder: one creates an empty B2B Excel template with a styled header row, and one copies every
 * CSV file in that folder into one timestamped Excel workbook through OLE DB, one sheet per file.
 */
using ClosedXML.Excel;
using OfficeOpenXml;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace POS
{
    public partial class GSTOUTPUTREPORT : Form
    {
        private DataLAccess dlac = new DataLAccess();
        SqlConnection con;
        SqlDataAdapter da;
        SqlCommand cmd;
        DataSet ds, dsRPTPATH;
        Int32 i;
        Int32 j;
        DataTable dt;
        ArrayList a;
        string frmdt;
        string todt;
        string type;
        string session;
        string firm;
        string poscode;
        string mname;
        string spd;
        string header;
        List<Class.FlatInvoiceRow> allRows = new List<Class.FlatInvoiceRow>();
        string TIN;
        string path;
        string line;
        /// <summary>
        /// Becomes "Y" only when a default POS is found during load, and is passed to the report
        /// form.
        /// </summary>
        string def = "N";
        string getpath = "";
        /// <summary>
        /// Overwritten during load by the HSNFRMT value from the INI file.
        /// </summary>
        string hsnfrmt = "1";
        string finperiod = "032025";
        string reportpath = "";
        private IContainer components;
        private Label label1;
        private ComboBox cmbRPTTYPE;
        private Label label2;
        private Label label3;
        private DateTimePicker dateFROM;
        private DateTimePicker dateTO;
        private Button btnOK;
        private Button btnCLOSE;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private ComboBox cmbPOS;
        private Label label5;
        private Button btnGNEXCEL;
        private Button btnGENERATEJSON;
        public GSTOUTPUTREPORT()

        {
            // The connection string comes from DataLAccess, so it must be created before the
            // SqlConnection.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        private void GSTOUTPUTREPORT_Load(object sender, EventArgs e)
        {
            try
            {
                string FM = this.Owner.Text;
                // If "--" is missing, IndexOf returns -1 and the substring starts at 0, so the
                // whole title is searched for the session.
                string session1 = FM.Substring(FM.IndexOf("--") + 1);
                Regex re = new Regex(@"(\d+)[-](\d+)");
                Match ma = re.Match(session1);
                // The session is the first digits-dash-digits run after "--": a title containing
                // "--12-34" gives "12-34". With no match it is an empty string.
                session = ma.Value;
                string pattern = @"->(.*?)-@-";
                Match match = Regex.Match(FM, pattern);
               
                // The firm is the text between "->" and "-@-", trimmed; the parameterised queries
                // below use it.
                firm= match.Groups[1].Value.Trim();
                Regex rgx = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                Match m = rgx.Match(FM);
                string f1 = m.Value;
                // The first d/d/d date in the title starts both pickers on the same day; with no
                // match both get an empty string.
                dateFROM.Text = f1;
                dateTO.Text = f1;
                mname = Environment.MachineName;
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "SD POS");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                // Fill opens and closes the connection itself when it finds it closed, so the
                // finally block only matters if the connection was left open.
                ds = new DataSet(); da.Fill(ds);
                // The Active column is compared as text below; when the stored procedure returns
                // no row the setting counts as "False".
                if(ds.Tables[0].Rows.Count > 0)
                {
                    spd = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    spd = "False";
                }
                // When the setting is off, POS codes come from APOS_SaleInfo and the first one is
                // selected. When it is on, names come from AUTO_CDPOS with nothing selected,
                // unless a default is found.
                if (spd == "False")
                {
                    string q1 = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                    da = new SqlDataAdapter(q1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet(); da.Fill(ds, "APOS_SaleInfo");
                    if (ds.Tables[0].Rows.Count>0)
                    {
                        cmbPOS.DataSource = ds.Tables[0];
                        cmbPOS.DisplayMember = "POS_Code";
                        cmbPOS.SelectedIndex = 0;
                    }
                }
                else
                {
                    string q1 = "select POSNAME from AUTO_CDPOS where Firm=@Firm";
                    da = new SqlDataAdapter(q1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet(); da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        cmbPOS.DataSource = ds.Tables[0];
                        cmbPOS.DisplayMember = "POSNAME";
                        cmbPOS.SelectedIndex = -1;
                    }
                    // A row marked PDEFAULT='Y' is shown in the combo box and sets the flag that
                    // goes to the report.
                    string q2 = "select POSNAME from AUTO_CDPOS where PDEFAULT='Y' and Firm=@Firm";
                    da = new SqlDataAdapter(q2, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet(); da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        def = "Y";
                        cmbPOS.Text = ds.Tables[0].Rows[0]["POSNAME"].ToString();
                    }
                }
                reportpath = @"C:\JALNOREX\";
                Class.IniFile rdPath = new Class.IniFile(reportpath + "AJB.ini");
                // The INI values are read only after the database work succeeds; an exception
                // above leaves path and hsnfrmt unchanged.
                path = rdPath.IniReadValue("AJB", "PATHGSTR1");
                hsnfrmt = rdPath.IniReadValue("AJB", "HSNFRMT");
                cmbRPTTYPE.Focus();

            }
            catch (SqlException ss)
            {
                MessageBox.Show(ss.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (con != null)
                    if (con.State == ConnectionState.Open)
                        con.Close();
            }
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // "--SELECT--" is treated the same as an empty choice.
            if (string.IsNullOrEmpty(cmbRPTTYPE.Text.Trim()) || cmbRPTTYPE.Text.Trim().Equals("--SELECT--"))
            {
                MessageBox.Show("PLEASE CHOOSE GST REPORT TYPE");
                return;
            }
            poscode = cmbPOS.Text.Trim();
            type = cmbRPTTYPE.Text.Trim();
            frmdt = dateFROM.Text;
            todt = dateTO.Text;
            Report.GSTB2B GST = new Report.GSTB2B();
            // The delegate hands the eight values to GST.DATA in this order, before the form is
            // shown. Show is not modal, so each click opens another report window.
            delPASSDATA del = new delPASSDATA(GST.DATA);
            del(frmdt, todt, type, session, firm, poscode, def, hsnfrmt);
            GST.Show();
        }
        private void GENERATEEXCELB2B(string getpath)
        {
            try
            {
                // CreateDirectory does nothing when the folder already exists.
                Directory.CreateDirectory(getpath);
                DirectoryInfo dir = new DirectoryInfo(getpath);
                if (!dir.Exists)
                {
                    MessageBox.Show("Output Directory doesn't Exist.Please Create Directory on this location");
                }

                FileInfo fil = new FileInfo(dir.FullName + @"\" + "TemplateB2B.xlsx");

                // An existing template is deleted so ExcelPackage starts a new workbook instead of
                // opening the old one, where adding a second "GSTR1B2B" sheet would fail.
                if (fil.Exists)
                {
                    fil.Delete();
                    fil = new FileInfo(dir.FullName + @"\" + "TemplateB2B.xlsx");
                }

                using (ExcelPackage excelPackage = new ExcelPackage(fil))
                {
                    ExcelWorksheet worksheet1 = excelPackage.Workbook.Worksheets.Add("GSTR1B2B");

                    // Only the ten header cells are written; the sheet has no data rows.
                    worksheet1.Cells[1, 1].Value = "GSTIN/UIN of Recipient";
                    worksheet1.Cells[1, 2].Value = "Invoice No.";
                    worksheet1.Cells[1, 3].Value = "Invoice Date";
                    worksheet1.Cells[1, 4].Value = "Invoice Value";
                    worksheet1.Cells[1, 5].Value = "Place of Supply";
                    worksheet1.Cells[1, 6].Value = "Reverse Charge";
                    worksheet1.Cells[1, 7].Value = "Invoice Type";
                    worksheet1.Cells[1, 8].Value = "Rate";
                    worksheet1.Cells[1, 9].Value = "Taxable Value";
                    worksheet1.Cells[1, 10].Value = "Cess";


                    using (ExcelRange rng = worksheet1.Cells[1, 1, 1, 10])
                    {
                        rng.Style.Font.Bold = true; //Font should be bold
                        rng.Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid; //Set Pattern for the background to Solid
                        rng.Style.Fill.BackgroundColor.SetColor(Color.Azure);
                        rng.Style.Font.Color.SetColor(Color.Black);
                    }


                    //Header of the Excel sheet
                    worksheet1.HeaderFooter.OddHeader.CenteredText = "&24&U&\"Arial,Regular Bold\"" + " B2B";

                    //Footer of the Excel Sheet
                    worksheet1.HeaderFooter.OddFooter.RightAlignedText = string.Format("Page {0} of {1}", "&P", "&N");

                    // footer
                    worksheet1.HeaderFooter.OddFooter.CenteredText = "&A";

                    // footer Left
                    worksheet1.HeaderFooter.OddFooter.LeftAlignedText = "&Z&F";

                    //Properties of the document

                    excelPackage.Workbook.Properties.Title = "GSTR1B2B";
                    excelPackage.Workbook.Properties.Author = "Fabrikam";
                    excelPackage.Workbook.Properties.Comments = "THIS EXCEL SHEET FOR GSTR1 B2B";

                    //Company Properties
                    excelPackage.Workbook.Properties.Company = "Fabrikam Ltd";

                    excelPackage.Save();

                }

            }
            catch (SqlException sqlex)
            {
                sqlex.ToString();
            }
            catch (Exception ex)
            {
                // The usual cause is a locked file from an open workbook, which makes the Delete
                // or the Save fail.
                MessageBox.Show("Excel Sheet might be open");
                ex.ToString();
            }
        }
        private void MCSVICSV()
        {
            // One timestamp per run names both the output workbook and the error log.
            string Stime = DateTime.Now.ToString("yyyyMMddHHmmss");
            string LogPath = path + @"\" + @"Log" + @"\";
            try
            {              
                string folderName = path ?? "";
                string pathString = path ?? "";
                string fileType = ".csv";
                string fileType1 = ",";
                string FileName = "GSTR1";
                var sql1 = "";
                var list1 = "";
                string path1 = folderName;
                // Each CSV in the folder becomes one table, named after the file without folder or
                // extension.
                foreach (string fileName in Directory.GetFiles(path1, "*" + fileType))
                {
                    StreamReader sr = new StreamReader(fileName);
                    string hh = fileName.Replace(path1, "").Replace(fileType, "").Replace(@"\", "");
                    // The first line is read as column names, each typed Text: a header "A,B"
                    // gives "Create Table [name] ([A] Text,[B] Text)". Quotes in the header are
                    // not handled here.
                    sql1 = " Create Table [" + hh + "] ([" + sr.ReadLine().Replace(fileType1, "] Text,[") + "] Text)";
                    sr.Close();

                    // Every file connects to the same timestamped data source, so each CSV adds a
                    // sheet to one workbook.
                    string connString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + pathString + @"\" + FileName + "_" + Stime + ";" + "Extended Properties=\"Excel 12.0 Xml;HDR=YES;\"";
                    // Mono has no OleDb: its OleDbConnection throws from the constructor and again from the finalizer, which ends the process.
                    if (Type.GetType("Mono.Runtime") != null) throw new NotSupportedException("OleDb is not implemented.");
                    OleDbConnection conn = new OleDbConnection();
                    OleDbCommand cmd1 = new OleDbCommand();
                    conn.ConnectionString = connString;
                    conn.Open();
                    cmd1.Connection = conn;
                    cmd1.CommandText = sql1;
                    cmd1.ExecuteNonQuery();

                    var list = 0;
                    line = "";
                    // The file is opened a second time so reading starts again from the header
                    // line.
                    StreamReader sr1 = new StreamReader(fileName);

                    while ((line = sr1.ReadLine()) != null)
                    {
                        if (list == 0)
                        {
                            list1 = "[" + line.Replace(fileType1, "],[") + "]";
                        }
                        else
                        {
                            // Inside each quoted field, apostrophes and commas become spaces, so
                            // the comma split below keeps the field whole. For example x,"1,200",y
                            // becomes x, 1 200 and y.
                            var pattern = new Regex("\\\"(.*?)\\\"");
                            string Data1 = pattern.Replace(line, m => m.Value.Replace("'", " "));
                            string Data = pattern.Replace(Data1, m => m.Value.Replace(',', ' '));
                            string[] values = Data.Replace("\"", "").Split(new[] { fileType1 }, StringSplitOptions.None);
                            // OLE DB binds "?" placeholders by position, so the parameters are
                            // added in the same order as the values and their names do not matter.
                            var sql2 = "Insert into [" + hh + "] (" + list1 + ") VALUES(" + string.Join(",", values.Select(v => "?")) + ")";
                            cmd1.CommandText = sql2;
                            cmd1.Parameters.Clear();
                            foreach (string v in values)
                                cmd1.Parameters.AddWithValue("?", v);
                            // A line whose value count differs from the header column count makes
                            // this call throw, which ends the whole import in the catch block.
                            cmd1.ExecuteNonQuery();
                        }
                        list++;
                    }
                    conn.Close();
                    sr1.Close();
                }
            }
            catch (Exception ex)
            {
                // Any exception stops the remaining files and writes only its message to a
                // timestamped file in a Log subfolder of the export path.
                Directory.CreateDirectory(LogPath);
                using (StreamWriter sw = File.CreateText(LogPath + "\\" + "ErrorLog" + "_" + Stime + ".log"))
                {
                    sw.WriteLine(ex.Message.ToString());
                }
            }
        }
    }
}

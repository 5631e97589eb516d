/*
 * Exports a sale register to Excel for one POS terminal, firm, session and date range. On load,
 * the form reads the session, firm and a starting date out of its owner window's title, then fills
 * the POS list from one of two tables depending on a per-machine setting. Export runs one joined
 * billing query with those values and hands the rows to ExportToExcel, which writes a styled,
 * print-ready worksheet. The connection `con` is shared by both steps and closed in each handler's
 * finally block.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace POS
{
    /// <summary>
    /// A fixed dialog whose only output is the .xlsx file; nothing is returned to the owner form.
    /// </summary>
    public class SaleRegister : Form
    {
        public SaleRegister()
        {
            // `con` is a new SqlConnection built from dlac's connection string, so every query on
            // this form runs on its own connection object rather than on dlac.SqlCon.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);

            InitializeComponent();
        }

        private DataLAccess dlac = new DataLAccess();
        private SqlConnection con;
        private SqlDataAdapter da;
        private DataSet ds;
        private DataTable dt;

        /// <summary>
        /// Starts as "N" and becomes "Y" only when the AUTO_CDPOS branch of Load finds a row with
        /// PDEFAULT='Y'.
        /// </summary>
        public string def = "N";
        public string date, pcode, frmbill, tobill, tdate;
        /// <summary>
        /// `session` and `firm` are filled by Load from the owner's title and reused unchanged as
        /// export parameters. `spd` holds the machine's 'SD POS' Active value, or "False" when no
        /// row exists.
        /// </summary>
        public string session, firm, mname, spd;

        private IContainer components;
        private Label label3;
        private DateTimePicker dtpToDate;
        private DateTimePicker dtpFromDate;
        private ComboBox cmbPOS;
        private Label label2;
        private Label label1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private Button btnCLOSE;
        private Button btnEXPORT;

        #region Events

        /// <summary>
        /// Requires Owner to be set, because every value is parsed from Owner.Text.
        /// </summary>
        private void SaleRegister_Load(object sender, EventArgs e)
        {
            string Org_Text_1 = Owner.Text;
            // IndexOf returns -1 when "--" is absent, so the search then starts at index 0. For
            // "X--12-34" the index is 1, the substring is "-12-34", and `session` becomes "12-34".
            // With no digits-dash-digits match, `session` is an empty string.
            int Start1 = Org_Text_1.IndexOf("--") + 1;
            string Get_Text_1 = Org_Text_1.Substring(Start1);
            System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(@"(\d+)[-](\d+)");
            System.Text.RegularExpressions.Match result = re.Match(Get_Text_1);
            session = result.Value;

            string Org_Text_2 = Owner.Text;
            string starttag_Firm = "->(.*?)-@-";
            // Captures the shortest text between "->" and the next "-@-". Without a match,
            // Groups[1].Value is empty, so `firm` becomes "".
            System.Text.RegularExpressions.Match Firmmatch = System.Text.RegularExpressions.Regex.Match(Org_Text_2, starttag_Firm);
            firm = Firmmatch.Groups[1].Value.Trim();

            string Org_Text_3 = Owner.Text;
            System.Text.RegularExpressions.Regex re_3 = new System.Text.RegularExpressions.Regex(@"(\d+)[/](\d+)[/](\d+)");
            System.Text.RegularExpressions.Match result_3 = re_3.Match(Org_Text_3);
            // The first digits/digits/digits run in the title seeds both pickers, so the range
            // starts as a single day.
            dtpFromDate.Text = result_3.Value;
            dtpToDate.Text = result_3.Value;

            mname = System.Environment.MachineName;

            try
            {
                string ss = "select Active from APOS_Attributes where Attributes='SD POS' and Machine_Name=@Machine_Name";
                da = new SqlDataAdapter(ss, con);
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Any stored value other than exactly "False" takes the AUTO_CDPOS branch
                    // below, including values such as "0" or an empty string.
                    spd = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    spd = "False";
                }
                if (spd == "False")
                {
                    string str = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                    da = new SqlDataAdapter(str, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);ds = new DataSet();
                    da.Fill(ds, "APOS_SaleInfo");
                    if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                    {
                        cmbPOS.DataSource = ds.Tables["APOS_SaleInfo"];
                        cmbPOS.DisplayMember = "POS_Code";
                        // Selects the first POS_Code, so export always has a value to filter on
                        // when rows exist.
                        cmbPOS.SelectedIndex = 0;
                    }
                }
                else
                {
                    string str1 = "select POSNAME from AUTO_CDPOS where Firm=@Firm";
                    da = new SqlDataAdapter(str1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        cmbPOS.DataSource = ds.Tables[0];
                        cmbPOS.DisplayMember = "POSNAME";
                        // Clears the selection so that only a configured default, set just below,
                        // pre-fills the box.
                        cmbPOS.SelectedIndex = -1;
                    }
                    string str2 = "select POSNAME from AUTO_CDPOS where PDEFAULT='Y' and Firm=@Firm";
                    da = new SqlDataAdapter(str2, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        def = "Y";
                        // Setting Text picks the matching list entry. Export sends whatever text
                        // the box shows, so in this branch a POSNAME is compared with B.POS_Code.
                        cmbPOS.Text = ds.Tables[0].Rows[0]["POSNAME"].ToString();
                    }
                }

                // The finally below closes `con` even when a query fails; the catch blocks only
                // report the message.
                cmbPOS.Focus();
            }
            catch (SqlException se) { MessageBox.Show(se.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { con.Close(); }
        }

        private void btnEXPORT_Click(object sender, EventArgs e)
        {
            try
            {
                // Builds one row per bill line. Total Disc sums the four discount columns, and
                // Taxable Value adds taxable and non-taxable amounts. Unit keeps the part of
                // UQCGST before its first '-', so "NOS-NUMBERS" gives "NOS". Tax Amt uses VAT for
                // the listed IGST codes, otherwise VT_Value plus ST_Value, with empty strings read
                // as 0. The ORDER BY replaces the prefix with spaces so digits inside it are
                // skipped. With Prefix "A1" and Bill_No "A1-105", the first digit is at position
                // 4, so the sort uses "A1-" and then the integer 105, which puts 105 after 99.
                string billQuery = @"SELECT
    B.[Date] AS [Date],

    B.Bill_No AS [Vch Number],

    ISNULL(C.Cust_Name, '[None]') AS [Customer],

    ISNULL(C.Cust_TINNo, '') AS [Customer GST No],

    ISNULL(I.Alias_Name, '') AS [Department],

    ISNULL(I.[Item_Group], '') AS [Group],

	ISNULL(I.[Category], '') AS [Category],

    B.Item_Description AS [Product],

    ISNULL(I.HSN, '') AS [HSN Code],

    CASE
    WHEN CHARINDEX('-', U.UQCGST) > 0
    THEN LEFT(U.UQCGST, CHARINDEX('-', U.UQCGST) - 1)
    ELSE ISNULL(U.UQCGST, '')
END AS [Unit],

    CAST(ISNULL(B.Discount, 0) AS FLOAT)
      + CAST(ISNULL(B.TRDDISCAMT, 0) AS FLOAT)
      + CAST(ISNULL(B.PDISCAMT, 0) AS FLOAT)
      + CAST(ISNULL(B.COUDISCAMT, 0) AS FLOAT) AS [Total Disc],

    CAST(ISNULL(B.Quantity, 0) AS FLOAT) AS [Qty],

    CAST(ISNULL(B.Taxable_Amt, 0) AS FLOAT) + CAST(ISNULL(B.NonTax_Amt, 0) AS FLOAT) AS [Taxable Value],

    CAST(ISNULL(B.VAT_Percentage, 0) AS FLOAT) AS [Tax Rate],

-- Tax calculation: actual tax-code column needs confirmation
    CASE
        WHEN B.Tax_Code IN ('IGST3','IGST5','IGST12','IGST18','IGST28','IGST40')
            THEN CAST(ISNULL(NULLIF(B.VAT, ''), '0') AS FLOAT)
        ELSE 
    CAST(ISNULL(NULLIF(B.VT_Value, ''), '0') AS FLOAT)
      +
    CAST(ISNULL(NULLIF(B.ST_Value, ''), '0') AS FLOAT)
    END AS [Tax Amt],

    CAST(ISNULL(B.NetAmount, 0) AS FLOAT) AS [Amount],

    ISNULL(BP.Cashier, '') AS [Entry by User]

FROM APOS_Billing B

LEFT JOIN APOS_PurchaseMaster I
    ON B.Item_Code = I.Item_Code and B.Location = I.Location and B.Firm = I.Firm

LEFT JOIN AUTO_UOM U
    ON I.UOM = U.UOM_Code

LEFT JOIN APOS_Customer C
    ON B.Cust_Code = C.Cust_Code

LEFT JOIN APOS_BillPrint BP
    ON B.Bill_No = BP.Bill_No 
	AND B.POS_Code = BP.POS_Code
    AND B.[Session] = BP.[Session]
    AND B.Firm = BP.Firm

WHERE
     B.[Date] between @FromDate and @ToDate
   
    AND B.POS_Code=@POS_Code

    AND B.Bill_Status <> @Bill_Status

    AND B.Firm = @Firm

    AND B.[Session] = @Session

ORDER BY
    B.[Date],
    LEFT(B.Bill_No,PATINDEX('%[0-9]%',REPLACE(B.Bill_No,B.Prefix,SPACE(Len(B.Prefix))))-1), CONVERT(INT,SUBSTRING(B.Bill_No,PATINDEX('%[0-9]%',REPLACE(B.Bill_No,B.Prefix,SPACE(Len(B.Prefix)))),LEN(B.Bill_No)))";


                dt = new DataTable();
                using (SqlCommand cmd = new SqlCommand(billQuery, con))
                {
                    // `.Date` removes the time of day from both pickers, and BETWEEN includes both
                    // ends.
                    cmd.Parameters.Add("@FromDate", SqlDbType.DateTime).Value = dtpFromDate.Value.Date;
                    cmd.Parameters.Add("@ToDate", SqlDbType.DateTime).Value = dtpToDate.Value.Date;
                    // Typing is blocked in the combo, so this text can only come from the list or
                    // from Load.
                    cmd.Parameters.Add("@POS_Code", SqlDbType.VarChar).Value = cmbPOS.Text.Trim();
                    // Bills with this exact status are left out; every other status is exported.
                    cmd.Parameters.Add("@Bill_Status", SqlDbType.VarChar).Value = "Cancelled";
                    cmd.Parameters.Add("@Firm", SqlDbType.VarChar).Value = firm;
                    cmd.Parameters.Add("@Session", SqlDbType.VarChar).Value = session;
                    // This local adapter hides the `da` field, so the field keeps whatever Load
                    // left in it.
                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        da.Fill(dt);
                        if (dt.Rows.Count > 0)
                        {
                            // Only called with at least one row; ExportToExcel still checks again
                            // for direct callers.
                            ExportToExcel(dt);
                        }
                        else
                        {
                            MessageBox.Show("No data available to export.", "Excel Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Writes `dt` to a user-chosen .xlsx file. Cancelling the save dialog returns silently,
        /// and any exception is only shown in a message box.
        /// </summary>
        private void ExportToExcel(DataTable dt)
        {
            try
            {
                if (dt == null || dt.Rows.Count == 0)
                {
                    MessageBox.Show("No data available to export.", "Excel Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                using (var sfd = new SaveFileDialog())
                {
                    sfd.Filter = "Excel Workbook (*.xlsx)|*.xlsx";
                    // The default name carries the current local time down to the minute, so
                    // exports made in the same minute suggest the same name.
                    sfd.FileName = "Sales_Register_" + DateTime.Now.ToString("ddMMyyyy_HHmm") + ".xlsx";

                    // Nothing is created or written unless the user confirms a path.
                    if (sfd.ShowDialog() != DialogResult.OK)
                        return;

                    using (var wb = new XLWorkbook())
                    {
                        var ws = wb.Worksheets.Add("Sales Register");

                        // ── Insert data as ACTUAL EXCEL TABLE ──
                        var tbl = ws.Cell(1, 1).InsertTable(dt, "SalesRegister", true);

                        // Row 1 holds the table header, so 50 data rows occupy rows 2 to 51 and
                        // lastRow is 51.
                        int lastRow = dt.Rows.Count + 1;
                        int cols = dt.Columns.Count;

                        // ── Remove ClosedXML default theme ──
                        tbl.Theme = XLTableTheme.None;

                        // ── HEADER ROW ──
                        var hdr = ws.Range(1, 1, 1, cols);

                        // Header styling targets only row 1, across as many columns as `dt` has.
                        hdr.Style
                            .Fill.SetBackgroundColor(XLColor.FromHtml("#FFF0A6"));

                        hdr.Style
                            .Font.SetBold(true);

                        hdr.Style.Font.FontSize = 13;

                        hdr.Style.Font.FontColor = XLColor.Black;

                        hdr.Style
                            .Alignment.SetHorizontal(XLAlignmentHorizontalValues.Left);

                        hdr.Style
                            .Alignment.SetVertical(XLAlignmentVerticalValues.Center);

                        hdr.Style
                            .Alignment.WrapText = true;

                        // Borders
                        hdr.Style.Border.OutsideBorder =
                            XLBorderStyleValues.Thin;

                        hdr.Style.Border.InsideBorder =
                            XLBorderStyleValues.Thin;

                        hdr.Style.Font.FontColor = XLColor.Black;

                        hdr.Style.Font.Bold = true;

                        // The taller header leaves room for the wrapped, 13-point titles.
                        ws.Row(1).Height = 33;

                        // ── DATA ROWS ──
                        var dataRows = ws.Range(2, 1, lastRow, cols);

                        // Data range styling assumes at least one row, which the guard above
                        // ensures.
                        dataRows.Style.Font.FontSize = 11;

                        dataRows.Style
                            .Alignment.SetVertical(XLAlignmentVerticalValues.Center);

                        dataRows.Style.Border.OutsideBorder =
                            XLBorderStyleValues.Thin;

                        dataRows.Style.Border.InsideBorder =
                            XLBorderStyleValues.Thin;

                        // Column widths
                        double[] wid =
                        {
                13,17,15,16,16,14,
                15,13,11,13,11,13,
                11,12,12,20
            };
                        // Widths are applied by position: the query's first 16 columns take `wid`
                        // in order, and the 17th, Entry by User, falls back to 15.
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            string colName = dt.Columns[i].ColumnName;
                            ws.Column(i + 1).Width = i < wid.Length ? wid[i] : 15;

                            // Matches are by the exact column alias from the query, so renaming an
                            // alias in the SQL silently drops its formatting.
                            if (colName == "Date")
                            {
                                ws.Column(i + 1).Style.Alignment.Horizontal =
                                    XLAlignmentHorizontalValues.Left;

                                ws.Column(i + 1).Style.DateFormat.Format =
                                    "dd-MMM-yyyy";
                            }

                            if (colName == "Total Disc" ||
                                colName == "Qty" ||
                                colName == "Taxable Value" ||
                                colName == "Tax Rate" ||
                                colName == "Tax Amt" ||
                                colName == "Amount")
                            {
                                // Shows three decimals with thousands separators, negatives in red
                                // with a minus sign, and zero as 0.000.
                                ws.Column(i + 1).Style.NumberFormat.Format =
                                    "#,##0.000;[Red]-#,##0.000;0.000";

                                ws.Column(i + 1).Style.Alignment.Horizontal =
                                    XLAlignmentHorizontalValues.Right;
                            }
                        }

                        // Data row height
                        for (int r = 2; r <= lastRow; r++)
                        {
                            // The row height is set one row at a time across the data range only,
                            // so row 1 keeps 33.
                            ws.Row(r).Height = 22;
                        }

                        // Freeze header
                        ws.SheetView.FreezeRows(1);

                        // Print setup
                        ws.PageSetup.PageOrientation =
                            XLPageOrientation.Landscape;

                        // One page wide and any number of pages tall, so wide registers shrink to
                        // fit the width rather than splitting across pages.
                        ws.PageSetup.FitToPages(1, 0);

                        ws.PageSetup.PagesWide = 1;

                        ws.PageSetup.Margins.Top = 0.3;

                        ws.PageSetup.Margins.Bottom = 0.3;

                        ws.PageSetup.Margins.Left = 0.2;

                        ws.PageSetup.Margins.Right = 0.2;

                        // Saving replaces any file at the chosen path; the success message follows
                        // only if no exception was thrown.
                        wb.SaveAs(sfd.FileName);
                    }

                    MessageBox.Show("Sales register exported successfully!", "Export Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Asks before closing, the same as the toolbar button and Escape.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so this form handler sees keys before the
        /// focused control does.
        /// </summary>
        private void SaleRegister_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key stops Enter from reaching the control. SelectNextControl
                // then moves focus forward in tab order and wraps after the last control.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        private void cmbPOS_KeyDown(object sender, KeyEventArgs e)
        {
            // Stops Delete from clearing the POS text, which KeyPress alone would not block.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows every typed character, so the POS value can only be changed by picking from
            // the list.
            e.Handled = true;
        }


        #endregion

        /// <summary>
        /// Disposes designer components only when called from Dispose(), not from a finalizer.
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
        /// Tab order runs POS, from date, to date, Export, Close, which is the order Enter follows.
        /// The New button has no click handler, and Alert and Print are hidden.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SaleRegister));
            this.label3 = new Label();
            this.dtpToDate = new DatePicker();
            this.dtpFromDate = new DatePicker();
            this.cmbPOS = new ComboBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.toolStrip1 = new ToolStrip();
            this.btnCLOSE = new Button();
            this.btnEXPORT = new Button();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Segoe UI Semibold", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(44, 121);
            this.label3.Name = "label3";
            this.label3.Size = new Size(72, 21);
            this.label3.TabIndex = 18;
            this.label3.Text = "TO DATE";
            // 
            // dtpToDate
            // 
            this.dtpToDate.CustomFormat = "dd MMMM yyyy";
            this.dtpToDate.Font = new Font("Segoe UI", 12.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtpToDate.Format = DateTimePickerFormat.Custom;
            this.dtpToDate.Location = new Point(176, 115);
            this.dtpToDate.Margin = new Padding(3, 4, 3, 4);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new Size(193, 30);
            this.dtpToDate.TabIndex = 3;
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.CustomFormat = "dd MMMM yyyy";
            this.dtpFromDate.Font = new Font("Segoe UI", 12.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtpFromDate.Format = DateTimePickerFormat.Custom;
            this.dtpFromDate.Location = new Point(176, 83);
            this.dtpFromDate.Margin = new Padding(3, 4, 3, 4);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new Size(193, 30);
            this.dtpFromDate.TabIndex = 2;
            // 
            // cmbPOS
            // 
            this.cmbPOS.Font = new Font("Segoe UI", 12.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbPOS.FormattingEnabled = true;
            this.cmbPOS.Location = new Point(176, 50);
            this.cmbPOS.Margin = new Padding(3, 4, 3, 4);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Size = new Size(144, 31);
            this.cmbPOS.TabIndex = 1;
            this.cmbPOS.KeyDown += new KeyEventHandler(this.cmbPOS_KeyDown);
            this.cmbPOS.KeyPress += new KeyPressEventHandler(this.cmbPOS_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Segoe UI Semibold", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(44, 87);
            this.label2.Name = "label2";
            this.label2.Size = new Size(97, 21);
            this.label2.TabIndex = 14;
            this.label2.Text = "FROM DATE";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Segoe UI Semibold", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(44, 54);
            this.label1.Name = "label1";
            this.label1.Size = new Size(85, 21);
            this.label1.TabIndex = 13;
            this.label1.Text = "POS CODE";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(435, 25);
            this.toolStrip1.TabIndex = 19;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = new Font("Segoe UI Semibold", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::POS.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new Point(272, 169);
            this.btnCLOSE.Margin = new Padding(3, 4, 3, 4);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new Size(97, 60);
            this.btnCLOSE.TabIndex = 5;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new EventHandler(this.btnCLOSE_Click);
            // 
            // btnEXPORT
            // 
            this.btnEXPORT.BackColor = SystemColors.ButtonHighlight;
            this.btnEXPORT.Font = new Font("Segoe UI Semibold", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnEXPORT.Image = global::POS.Properties.Resources.excel_icon;
            this.btnEXPORT.ImageAlign = ContentAlignment.TopCenter;
            this.btnEXPORT.Location = new Point(176, 169);
            this.btnEXPORT.Margin = new Padding(3, 4, 3, 4);
            this.btnEXPORT.Name = "btnEXPORT";
            this.btnEXPORT.Size = new Size(97, 60);
            this.btnEXPORT.TabIndex = 4;
            this.btnEXPORT.Text = "EXPORT";
            this.btnEXPORT.TextAlign = ContentAlignment.BottomCenter;
            this.btnEXPORT.UseVisualStyleBackColor = false;
            this.btnEXPORT.Click += new EventHandler(this.btnEXPORT_Click);
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = global::POS.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new Size(23, 22);
            this.toolStripClose.Text = "toolStripButton1";
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += new EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = global::POS.Properties.Resources._new;
            this.toolStripNew.ImageTransparentColor = Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new Size(23, 22);
            this.toolStripNew.Text = "toolStripButton2";
            this.toolStripNew.ToolTipText = "New";
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = global::POS.Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new Size(23, 22);
            this.toolStripAlert.Text = "toolStripButton3";
            this.toolStripAlert.ToolTipText = "Alert";
            this.toolStripAlert.Visible = false;
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = global::POS.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new Size(23, 22);
            this.toolStripPrint.Text = "toolStripButton4";
            this.toolStripPrint.ToolTipText = "Print";
            this.toolStripPrint.Visible = false;
            // 
            // SaleRegister
            // 
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(435, 259);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnEXPORT);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtpToDate);
            this.Controls.Add(this.dtpFromDate);
            this.Controls.Add(this.cmbPOS);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.Name = "SaleRegister";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SALE REGISTER";
            this.Load += new EventHandler(this.SaleRegister_Load);
            this.KeyDown += new KeyEventHandler(this.SaleRegister_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

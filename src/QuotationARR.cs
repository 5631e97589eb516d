/*
 * Shows one customer's quotation and estimate history, and lets the user print, re-display or turn
 * into a payment QR image any of those documents. The constructor builds the form. The caller then
 * hands over customer code, POS code, location, session and firm through CustQE. The Load handler
 * fills the customer labels, lists the matching order numbers, reads the default bank and calls
 * LOADINFOCONFIG for ini settings, firm details, the report format in btype and the printer in
 * printernm. Picking an order runs QEINFO, which fills the item grid and the date, amount, status
 * and type labels; the print handlers then read the date in label14 and the type in label7. Every
 * query shares the one SqlConnection in con, which each handler closes in its finally block.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ZXing;
using ZXing.QrCode;
using POS.Class;

namespace POS
{
    /// <summary>
    /// A fixed dialog that cannot be moved. Most of its state lives in public string fields: the
    /// Load handler and LOADINFOCONFIG fill them, and the print, QR and show handlers read them. So
    /// Load has to run before any of the buttons can do useful work.
    /// </summary>
    public class QuotationARR : Form
    {
        /// <summary>
        /// Disposed in Dispose when it is set; InitControls adds no component to it.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Only its connection string is used. The constructor calls CreateConnection and copies
        /// dlac.SqlCon.ConnectionString into con, the separate SqlConnection that every query in
        /// this form shares.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Sets the window's look and wires Escape handling and the Load event. The constructor
        /// runs it before InitControls; QuotationARR_Load fires later, when the form is first
        /// shown.
        /// </summary>
        private void SetupForm()
        {
            // "$this.Icon" is the key the Windows Forms designer uses for the form icon in the
            // form's own resource file.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(QuotationARR));
            this.Name = "QuotationARR";
            this.Text = "CUSTOMER QUOTATION/ESTIMATE HISTORY";
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.StartPosition = FormStartPosition.CenterScreen;

            // The layout was drawn for a 7 by 14 pixel character cell. With AutoScaleMode.Font,
            // the form rescales every hard-coded Location and Size when the running system's font
            // differs.
            this.AutoScaleDimensions = new SizeF(7f, 14f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(782, 487);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            // FixedDialog, with no maximize or minimize box, keeps the 782 by 487 client area
            // fixed, which the absolute control positions in InitControls assume. WndProc also
            // stops the window from being moved.
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Font = new Font("Tahoma", 9f, FontStyle.Regular);
            this.ForeColor = Color.FromArgb(192, 64, 0);
            this.BackColor = SystemColors.ButtonHighlight;

            // KeyPreview lets the form's KeyDown handler see keys before the focused control does,
            // so Escape closes the form even while the grid or the list box has focus.
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(CustomerARR_KeyDown);
            this.Location = new Point(980, 145);
            // Load runs once, on first show; by then CustQE must have set gcode, pcode, location,
            // session and firm.
            this.Load += new EventHandler(QuotationARR_Load);
        }

        /// <summary>
        /// Creates every control with absolute positions. Labels come in pairs: a caption at x 1 to
        /// 3 and a value label at x 151 on the same row. The value label's placeholder text is
        /// replaced in the Load handler and in QEINFO. Rows step down 25 pixels, from y 4 to y 154.
        /// </summary>
        private void InitControls()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(QuotationARR));

            label1 = new Label();
            label1.AutoSize = true;
            label1.Font = new Font("Cambria", 12f, FontStyle.Regular);
            label1.ForeColor = SystemColors.ActiveCaptionText;
            label1.Location = new Point(1, 4);
            label1.Name = "label1";
            label1.Size = new Size(120, 19);
            label1.TabIndex = 0;
            label1.Text = "Customer Name";

            // label2, label5 and label10 show the customer's name, address and mobile number from
            // APOS_Customer.
            label2 = new Label();
            label2.AutoSize = true;
            label2.Font = new Font("Cambria", 12f, FontStyle.Regular);
            label2.ForeColor = Color.FromArgb(128, 64, 64);
            label2.Location = new Point(151, 4);
            label2.Name = "label2";
            label2.Size = new Size(51, 19);
            label2.TabIndex = 1;
            label2.Text = "label2";

            label3 = new Label();
            label3.AutoSize = true;
            label3.Font = new Font("Cambria", 12f, FontStyle.Regular);
            label3.ForeColor = SystemColors.ActiveCaptionText;
            label3.Location = new Point(1, 29);
            label3.Name = "label3";
            label3.Size = new Size(137, 19);
            label3.TabIndex = 2;
            label3.Text = "Customer Address";

            label5 = new Label();
            label5.AutoSize = true;
            label5.Font = new Font("Cambria", 12f, FontStyle.Regular);
            label5.ForeColor = Color.FromArgb(128, 64, 64);
            label5.Location = new Point(151, 29);
            label5.Name = "label5";
            label5.Size = new Size(51, 19);
            label5.TabIndex = 4;
            label5.Text = "label5";

            label9 = new Label();
            label9.AutoSize = true;
            label9.Font = new Font("Cambria", 12f, FontStyle.Regular);
            label9.ForeColor = SystemColors.ActiveCaptionText;
            label9.Location = new Point(2, 54);
            label9.Name = "label9";
            label9.Size = new Size(83, 19);
            label9.TabIndex = 10;
            label9.Text = "Mobile No.";

            label10 = new Label();
            label10.AutoSize = true;
            label10.Font = new Font("Cambria", 12f, FontStyle.Regular);
            label10.ForeColor = Color.FromArgb(128, 64, 64);
            label10.Location = new Point(151, 54);
            label10.Name = "label10";
            label10.Size = new Size(60, 19);
            label10.TabIndex = 11;
            label10.Text = "label10";

            label13 = new Label();
            label13.AutoSize = true;
            label13.Font = new Font("Cambria", 12f, FontStyle.Regular);
            label13.ForeColor = SystemColors.ActiveCaptionText;
            label13.Location = new Point(2, 79);
            label13.Name = "label13";
            label13.Size = new Size(72, 19);
            label13.TabIndex = 14;
            label13.Text = "Q/E Date";

            // Holds the Q/E date as a short date string. Both print handlers test it for emptiness
            // and parse it back with Convert.ToDateTime, so it acts both as the sign that an order
            // is loaded and as the date filter of the print queries.
            label14 = new Label();
            label14.AutoSize = true;
            label14.Font = new Font("Cambria", 12f, FontStyle.Regular);
            label14.ForeColor = Color.FromArgb(128, 64, 64);
            label14.Location = new Point(151, 79);
            label14.Name = "label14";
            label14.Size = new Size(60, 19);
            label14.TabIndex = 15;
            label14.Text = "label14";

            label15 = new Label();
            label15.AutoSize = true;
            label15.Font = new Font("Cambria", 12f, FontStyle.Regular);
            label15.ForeColor = SystemColors.ActiveCaptionText;
            label15.Location = new Point(2, 104);
            label15.Name = "label15";
            label15.Size = new Size(95, 19);
            label15.TabIndex = 21;
            label15.Text = "Q/E Amount";

            // Holds the order amount. GENERATEQRCODE puts its trimmed text straight into the am
            // field of the payment link, so the text shown here is the amount the payer sees.
            label16 = new Label();
            label16.AutoSize = true;
            label16.Font = new Font("Cambria", 12f, FontStyle.Regular);
            label16.ForeColor = Color.FromArgb(128, 64, 64);
            label16.Location = new Point(151, 104);
            label16.Name = "label16";
            label16.Size = new Size(60, 19);
            label16.TabIndex = 22;
            label16.Text = "label16";

            label6 = new Label();
            label6.AutoSize = true;
            label6.Font = new Font("Cambria", 12f, FontStyle.Regular);
            label6.ForeColor = SystemColors.ActiveCaptionText;
            label6.Location = new Point(2, 129);
            label6.Name = "label6";
            label6.Size = new Size(82, 19);
            label6.TabIndex = 140;
            label6.Text = "Q/E Status";

            // label4 shows Order_Status as stored. label7 below shows QUOTATION or ESTIMATE and is
            // passed to every report as its Header parameter.
            label4 = new Label();
            label4.AutoSize = true;
            label4.Font = new Font("Cambria", 12f, FontStyle.Regular);
            label4.ForeColor = Color.FromArgb(128, 64, 64);
            label4.Location = new Point(151, 129);
            label4.Name = "label4";
            label4.Size = new Size(51, 19);
            label4.TabIndex = 141;
            label4.Text = "label4";

            label8 = new Label();
            label8.AutoSize = true;
            label8.Font = new Font("Cambria", 12f, FontStyle.Regular);
            label8.ForeColor = SystemColors.ActiveCaptionText;
            label8.Location = new Point(3, 154);
            label8.Name = "label8";
            label8.Size = new Size(74, 19);
            label8.TabIndex = 142;
            label8.Text = "Q/E Type";

            label7 = new Label();
            label7.AutoSize = true;
            label7.Font = new Font("Cambria", 12f, FontStyle.Regular);
            label7.ForeColor = Color.FromArgb(128, 64, 64);
            label7.Location = new Point(151, 154);
            label7.Name = "label7";
            label7.Size = new Size(51, 19);
            label7.TabIndex = 143;
            label7.Text = "label7";

            // Bound to the order numbers in the Load handler with DisplayMember Order_No. Its Text
            // is therefore the selected order number, and each item is a DataRowView, which
            // btnALLPRINT relies on when it casts items.
            listBox1 = new ListBox();
            listBox1.Font = new Font("Cambria", 11.25f, FontStyle.Regular);
            listBox1.FormattingEnabled = true;
            listBox1.ItemHeight = 17;
            listBox1.Location = new Point(3, 207);
            listBox1.Name = "listBox1";
            listBox1.Size = new Size(194, 276);
            listBox1.TabIndex = 7;
            listBox1.SelectedIndexChanged += new EventHandler(listBox1_SelectedIndexChanged);

            // Read-only item grid. AllowUserToAddRows is off, so the visible rows match the bound
            // table with no blank new-row line at the bottom.
            dgvCustomerBI = new DataGridView();
            dgvCustomerBI.AllowUserToAddRows = false;
            dgvCustomerBI.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgvCustomerBI.BackgroundColor = SystemColors.ControlLightLight;
            // EnableHeadersVisualStyles is turned off further down, so this header style with its
            // Highlight background is used instead of the system theme.
            DataGridViewCellStyle a = new DataGridViewCellStyle();
            a.Alignment = DataGridViewContentAlignment.MiddleLeft;
            a.BackColor = SystemColors.Highlight;
            a.Font = new Font("Tahoma", 9f, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            a.ForeColor = SystemColors.WindowText;
            a.SelectionBackColor = SystemColors.Highlight;
            a.SelectionForeColor = SystemColors.HighlightText;
            a.WrapMode = DataGridViewTriState.True;
            dgvCustomerBI.ColumnHeadersDefaultCellStyle = a;
            dgvCustomerBI.ColumnHeadersHeight = 30;
            // QEINFO binds these columns by position, not by these names. Index 0 to 5 follow the
            // AddRange array below (Code, Particular, Quantity, Rate, Amount, Date), so reordering
            // that array changes which field lands in which column.
            Column1 = new DataGridViewTextBoxColumn();
            Column1.HeaderText = "Code";
            Column1.Name = "Column1";
            Column1.ReadOnly = true;
            Column1.Width = 60;
            Column2 = new DataGridViewTextBoxColumn();
            Column2.HeaderText = "Particular";
            Column2.Name = "Column2";
            Column2.ReadOnly = true;
            Column2.Width = 200;
            Column5 = new DataGridViewTextBoxColumn();
            Column5.HeaderText = "Quantity";
            Column5.Name = "Column5";
            Column5.ReadOnly = true;
            Column5.Width = 65;
            Column6 = new DataGridViewTextBoxColumn();
            Column6.HeaderText = "Rate";
            Column6.Name = "Column6";
            Column6.ReadOnly = true;
            Column6.Width = 70;
            Column3 = new DataGridViewTextBoxColumn();
            Column3.HeaderText = "Amount";
            Column3.Name = "Column3";
            Column3.ReadOnly = true;
            Column3.Width = 90;
            Column4 = new DataGridViewTextBoxColumn();
            Column4.HeaderText = "Date";
            Column4.Name = "Column4";
            Column4.ReadOnly = true;
            Column4.Width = 80;
            dgvCustomerBI.Columns.AddRange(new DataGridViewColumn[] { Column1, Column2, Column5, Column6, Column3, Column4 });
            dgvCustomerBI.EnableHeadersVisualStyles = false;
            dgvCustomerBI.Location = new Point(199, 207);
            dgvCustomerBI.Name = "dgvCustomerBI";
            dgvCustomerBI.RowHeadersWidth = 5;
            // AutoSizeRowsMode AllCells is set above, so wrapped long descriptions grow the row
            // height instead of being cut off.
            dgvCustomerBI.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgvCustomerBI.Size = new Size(580, 276);
            dgvCustomerBI.TabIndex = 8;
            // Clears the grid's default selection after each bind.
            dgvCustomerBI.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvCustomerBI_DataBindingComplete);

            btnPRINT = new Button();
            btnPRINT.Font = new Font("Calibri", 11.25f, FontStyle.Bold);
            btnPRINT.Location = new Point(597, 125);
            btnPRINT.Name = "btnPRINT";
            btnPRINT.Size = new Size(183, 34);
            btnPRINT.TabIndex = 16;
            // The & before S makes Alt+S the access key for this button; the print-all button
            // below uses Alt+A the same way.
            btnPRINT.Text = "PRINT &SELECTED Q/E";
            btnPRINT.UseVisualStyleBackColor = true;
            btnPRINT.Click += new EventHandler(btnPRINT_Click);

            btnALLPRINT = new Button();
            btnALLPRINT.Font = new Font("Calibri", 11.25f, FontStyle.Bold);
            btnALLPRINT.Location = new Point(597, 159);
            btnALLPRINT.Name = "btnALLPRINT";
            btnALLPRINT.Size = new Size(183, 34);
            btnALLPRINT.TabIndex = 17;
            btnALLPRINT.Text = "PRINT &ALL Q/E";
            btnALLPRINT.UseVisualStyleBackColor = true;
            btnALLPRINT.Click += new EventHandler(btnALLPRINT_Click);

            // Starts hidden, as does the next button.
            btnWHATSAPP = new Button();
            btnWHATSAPP.Font = new Font("Calibri", 11.25f, FontStyle.Bold);
            btnWHATSAPP.ForeColor = Color.DarkSlateGray;
            btnWHATSAPP.Location = new Point(597, 41);
            btnWHATSAPP.Name = "btnWHATSAPP";
            btnWHATSAPP.Size = new Size(183, 34);
            btnWHATSAPP.TabIndex = 18;
            btnWHATSAPP.Text = "WHATSAPP SELECTED Q/E";
            btnWHATSAPP.UseVisualStyleBackColor = true;
            btnWHATSAPP.Visible = false;
            btnWHATSAPP.Click += new EventHandler(btnWHATSAPP_Click);

            btnALLWHATSAPP = new Button();
            btnALLWHATSAPP.Font = new Font("Calibri", 11.25f, FontStyle.Bold);
            btnALLWHATSAPP.ForeColor = Color.DarkSlateGray;
            btnALLWHATSAPP.Location = new Point(597, 74);
            btnALLWHATSAPP.Name = "btnALLWHATSAPP";
            btnALLWHATSAPP.Size = new Size(183, 34);
            btnALLWHATSAPP.TabIndex = 19;
            btnALLWHATSAPP.Text = "WHATSAPP ALL Q/E";
            btnALLWHATSAPP.UseVisualStyleBackColor = true;
            btnALLWHATSAPP.Visible = false;
            btnALLWHATSAPP.Click += new EventHandler(btnALLWHATSAPP_Click);

            // Starts hidden. The doubled && in its text shows a single ampersand. Its image comes
            // from the form's own resource file, while btnSHOWBILL uses the project's
            // Properties.Resources.
            btnGSQR = new Button();
            btnGSQR.BackColor = SystemColors.ButtonHighlight;
            btnGSQR.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            btnGSQR.ForeColor = Color.Purple;
            btnGSQR.Image = (Image)resources.GetObject("btnGSQR.Image");
            btnGSQR.ImageAlign = ContentAlignment.TopCenter;
            btnGSQR.Location = new Point(449, 31);
            btnGSQR.Margin = new Padding(3, 4, 3, 4);
            btnGSQR.Name = "btnGSQR";
            btnGSQR.Size = new Size(142, 77);
            btnGSQR.TabIndex = 138;
            btnGSQR.Text = "GENERATE && SAVE PAYMENT QR";
            btnGSQR.TextAlign = ContentAlignment.BottomCenter;
            btnGSQR.UseVisualStyleBackColor = false;
            btnGSQR.Visible = false;
            btnGSQR.Click += new EventHandler(btnGSQR_Click);

            btnSHOWBILL = new Button();
            btnSHOWBILL.BackColor = Color.White;
            btnSHOWBILL.Font = new Font("Calibri", 11.25f, FontStyle.Bold);
            btnSHOWBILL.ForeColor = Color.DarkSlateGray;
            btnSHOWBILL.Image = POS.Properties.Resources.view_icon;
            btnSHOWBILL.ImageAlign = ContentAlignment.TopCenter;
            btnSHOWBILL.Location = new Point(449, 151);
            btnSHOWBILL.Name = "btnSHOWBILL";
            btnSHOWBILL.Size = new Size(142, 42);
            btnSHOWBILL.TabIndex = 139;
            btnSHOWBILL.Text = "SHOW Q/E";
            btnSHOWBILL.TextAlign = ContentAlignment.BottomCenter;
            btnSHOWBILL.UseVisualStyleBackColor = false;
            btnSHOWBILL.Click += new EventHandler(btnSHOWBILL_Click);

            // Clicking this picture reruns LOADINFOCONFIG. That rereads the ini, firm details,
            // report format and printer without reopening the form; it does not reload the
            // customer or the order list.
            pbLOAD = new PictureBox();
            pbLOAD.Image = POS.Properties.Resources.refresh;
            pbLOAD.Location = new Point(755, 5);
            pbLOAD.Name = "pbLOAD";
            pbLOAD.Size = new Size(22, 21);
            pbLOAD.TabIndex = 20;
            pbLOAD.TabStop = false;
            pbLOAD.Click += new EventHandler(pbLOAD_Click);

            // Controls appear only once they are in the Controls collection. Earlier entries sit
            // in front in z-order, which matters only where bounds overlap.
            Controls.AddRange(new Control[]{
                label7,label8,label4,label6,btnSHOWBILL,btnGSQR,label16,label15,pbLOAD,
                btnALLWHATSAPP,btnWHATSAPP,btnALLPRINT,btnPRINT,label14,label13,label10,label9,
                dgvCustomerBI,listBox1,label5,label3,label2,label1
            });
        }

        #region Fields

        /// <summary>
        /// Shared by every query and command. SqlDataAdapter.Fill opens and closes it by itself
        /// when it finds it closed, while the two stored-procedure calls open and close it
        /// explicitly. Each handler also closes it in finally, so an exception does not leave it
        /// open.
        /// </summary>
        private SqlConnection con;
        /// <summary>
        /// Kept as fields so the output parameters can be read after ExecuteNonQuery.
        /// LOADINFOCONFIG and OrderTypeConfigure build a new command on each call.
        /// </summary>
        private SqlCommand cmd;
        private SqlCommand cmdBILLPAPER;
        /// <summary>
        /// da and ds are reused and overwritten by almost every query, so they only ever hold the
        /// result of the last one run.
        /// </summary>
        private SqlDataAdapter da;
        private SqlDataAdapter daCOMBO;
        private DataSet ds;
        private DataSet dsCONS;
        private DataSet dsConsignee;
        private DataSet dsBILLPAPER;
        private DataSet dsRPTPATH;
        private DataTable dt;
        private DataTable dtConsignee;
        private DataTable dtCOMBO;
        /// <summary>
        /// Used by btnALLPRINT to read each list item's Order_No.
        /// </summary>
        private DataRowView rowView;
        /// <summary>
        /// The one live report. The print handlers create a new one for each print, and CLOSEREPORT
        /// closes and disposes it and sets it to null.
        /// </summary>
        private CrystalDecisions.CrystalReports.Engine.ReportDocument rd;
        /// <summary>
        /// GENERATEQRCODE replaces it with fresh 250 by 250 UTF-8 options each time it writes a
        /// code.
        /// </summary>
        private QrCodeEncodingOptions optionqrcode = new QrCodeEncodingOptions();

        /// <summary>
        /// gcode, pcode, location, session and firm are the context set by CustQE, and they act as
        /// filters in nearly every query. mname is this computer's name, used for the printer
        /// lookup.
        /// </summary>
        public string pcode, location, mname, gcode;
        public string cash, ccard1, ccredit, cheque, cheque1, ccard, tamt, tamt1, cash1, ccredit1;
        /// <summary>
        /// cmpname, addr, addr1, TIN, OPHNO and the city to email fields are filled from AUTO_Firm
        /// in LOADINFOCONFIG. Only the GA5-Q1 layout passes the address, phone and TIN values to
        /// its report.
        /// </summary>
        public string session, firm, cmpname, addr, addr1, TIN, OPHNO, admno, custname, title;
        public string OrderNo, ParcelNo, Dispatch, BillHeader, BillFooter, AccInfo, ToInfo, OtherInfo;
        /// <summary>
        /// btype is the report format code. It picks the query branch in the print handlers, names
        /// the .rpt file, and is sent to SP_BILLPAPERTYPE_MASTER to find the printer.
        /// </summary>
        public string city, state, country, pincode, email, typeb, btype;
        /// <summary>
        /// currbillno is the selected order number, and GENERATEQRCODE does nothing while it is
        /// empty. sformat "N" takes the format from APOS_SaleInfo.QE_Type; otherwise btype comes
        /// from billformat, the ini's QEFORMAT.
        /// </summary>
        public string currbillno = "", rcurrbillno = "", comsname = "", billformat = "", sformat = "N";
        /// <summary>
        /// sno is the text for the reports' SNO parameter, and printernm is the printer found by
        /// OrderTypeConfigure. path and networkpath are the two folders a QR image can go to, and
        /// LOADINFOCONFIG replaces both with the ini's PATH and NETWORKPATH.
        /// </summary>
        public string sno = "", printernm = "", path = "D:\\", networkpath = "D:\\";
        /// <summary>
        /// A qronnetworkpath of exactly "N" writes QR images under path; any other value writes
        /// them under networkpath.
        /// </summary>
        public string qronnetworkpath = "N", showdefqr = "N", defmsgtype = "Text";
        /// <summary>
        /// Default bank details from AUTO_Bank. A defqr of exactly "ACCOUNT QR" builds the QR from
        /// the account number and IFSC; any other value builds it from the UPI id, with optional
        /// orgid and sign.
        /// </summary>
        public string accountname = "", accountno = "", accountupi = "", ifsccode = "";
        public string upiencodedsign = "", upiorgid = "", defqr = "ACCOUNT QR";
        /// <summary>
        /// tranremark fills the tn note of the payment link. reportpath is the folder for AJB.ini
        /// and every .rpt template; the Load handler sets it before LOADINFOCONFIG reads it.
        /// </summary>
        public string tranremark = "", reportpath = "";
        public string consigneeoutput = "", qrcodetext = "";
        /// <summary>
        /// Signature used by btnSHOWBILL to call ReprintQEForm.QEARR. It ends with firm and then
        /// session, the reverse of CustQE's session-then-firm order, so arguments have to be
        /// matched by position with care.
        /// </summary>
        public delegate void delPassData(string cmbQENo, Label lbldate, string printtype, string fsno, string pos, string defloc, string fm, string ssn);
        public double trAmt = 0.0;
        public double tpAmt = 0.0;
        #endregion

        /// <summary>
        /// Builds the connection and the controls but reads no data. The caller must call CustQE
        /// before showing the form, because the Load handler uses what CustQE stores.
        /// </summary>
        public QuotationARR()
        {
            dlac.CreateConnection();
            // A new SqlConnection built from the connection string, so opening and closing con
            // here does not change the state of dlac.SqlCon.
            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
            SetupForm();
            InitControls();
        }

        /// <summary>
        /// Standard dispose pattern: disposes the components container when it exists, then lets
        /// Form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Swallows the system command that moves the window. 0x0112 is WM_SYSCOMMAND and 0xF010 is
        /// SC_MOVE. Windows uses the low four bits of WParam itself; dragging the title bar arrives
        /// as 0xF012, and masking with 0xFFF0 turns it into 0xF010. So both dragging and Move on
        /// the system menu are blocked, and the dialog stays where it opened.
        /// </summary>
        protected override void WndProc(ref Message message)
        {
            int msg = message.Msg;
            if (msg == 0x0112 && (message.WParam.ToInt32() & 0xFFF0) == 0xF010)
            {
                return;
            }
            base.WndProc(ref message);
        }

        /// <summary>
        /// Stores the calling form's context. The customer code is copied as trimmed text at call
        /// time, so later edits in that TextBox are not seen. It must run before Show: a null field
        /// reaches AddWithValue as a missing parameter, and the Load queries then fail.
        /// </summary>
        public void CustQE(TextBox custcode, string getposcode, string defloc, string ssn, string fm)
        {
            this.gcode = custcode.Text.Trim();
            this.pcode = getposcode;
            this.location = defloc;
            this.session = ssn;
            this.firm = fm;
        }

        /// <summary>
        /// Runs once, when the form is first shown. The steps are: customer labels, order list,
        /// default bank, report folder, then LOADINFOCONFIG. They share one try block, so an
        /// exception stops every later step. SQL errors show ERROR 169 and other errors ERROR 173.
        /// </summary>
        private void QuotationARR_Load(object sender, EventArgs e)
        {
            // Must be set before LOADINFOCONFIG, because OrderTypeConfigure looks up the printer
            // registered for this computer name.
            mname = Environment.MachineName;
            // Blanks the order labels so their placeholder text is never taken for a loaded order;
            // btnPRINT checks label14 for emptiness.
            label14.Text = "";
            label16.Text = "";
            label4.Text = "";
            label7.Text = "";
            try
            {
                string cus = "select Cust_Name,Cust_MobileNo,Cust_Credit,Cust_Address from APOS_Customer where Cust_Code=@Cust_Code";
                da = new SqlDataAdapter(cus, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", gcode);
                ds = new DataSet();
                da.Fill(ds, "APOS_Customer");

                // When no customer row matches, the three labels are cleared rather than keeping
                // their placeholder text.
                if (ds.Tables["APOS_Customer"].Rows.Count > 0)
                {
                    label2.Text = ds.Tables["APOS_Customer"].Rows[0]["Cust_Name"].ToString();
                    label5.Text = ds.Tables["APOS_Customer"].Rows[0]["Cust_Address"].ToString();
                    label10.Text = ds.Tables["APOS_Customer"].Rows[0]["Cust_MobileNo"].ToString();
                }
                else
                {
                    label2.Text = "";
                    label5.Text = "";
                    label10.Text = "";
                }

                // Sorts order numbers by the text before their first digit, then by that number as
                // an integer, so QE2 comes before QE10. REPLACE swaps the Prefix for the same
                // count of spaces, which keeps character positions, so a digit inside the prefix
                // is skipped. Example: Order_No "QE15", Prefix "QE": REPLACE gives "  15",
                // PATINDEX returns 3, LEFT gives "QE" and SUBSTRING gives "15", converted to 15. A
                // tail after the first digit that is not all digits makes CONVERT fail.
                string get = "select Order_No from APOS_OrderPrint where Cust_Code=@Cust_Code and (Order_Type=@Order_Type1 or Order_Type=@Order_Type2) and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm order by LEFT(APOS_OrderPrint.Order_No,PATINDEX('%[0-9]%',REPLACE(APOS_OrderPrint.Order_No,APOS_OrderPrint.Prefix,SPACE(Len(APOS_OrderPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_OrderPrint.Order_No,PATINDEX('%[0-9]%',REPLACE(APOS_OrderPrint.Order_No,APOS_OrderPrint.Prefix,SPACE(Len(APOS_OrderPrint.Prefix)))),LEN(APOS_OrderPrint.Order_No)))";
                da = new SqlDataAdapter(get, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", gcode);
                // Both Q-Quotation and E-Estimate rows are listed; QEINFO later shows which one as
                // QUOTATION or ESTIMATE.
                da.SelectCommand.Parameters.AddWithValue("@Order_Type1", "Q-Quotation");
                da.SelectCommand.Parameters.AddWithValue("@Order_Type2", "E-Estimate");
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                da.SelectCommand.Parameters.AddWithValue("@Location", location);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_OrderPrint");
                // With no rows the list box is not bound, so it stays empty, no order can be
                // picked, and label14 stays blank.
                if (ds.Tables["APOS_OrderPrint"].Rows.Count > 0)
                {
                    // Binding and the ClearSelected call can each raise SelectedIndexChanged,
                    // which runs QEINFO. ClearSelected leaves nothing selected, so the user
                    // chooses the order.
                    listBox1.DataSource = ds.Tables["APOS_OrderPrint"];
                    listBox1.DisplayMember = "Order_No";
                    listBox1.ClearSelected();
                }

                // Only the first row with DefBank = 1 is used. If there is none, the account
                // fields keep their empty defaults and defqr stays "ACCOUNT QR", so GENERATEQRCODE
                // finds an empty accountno and writes nothing.
                string BNK = "select AccountName,AccountNo,IFSCCode,UPI,UPIENCODEDSIGN,UPIORGID,DefQR from AUTO_Bank where DefBank=@DefBank";
                da = new SqlDataAdapter(BNK, con);
                da.SelectCommand.Parameters.AddWithValue("@DefBank", 1);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Bank");
                if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                {
                    accountname = ds.Tables["AUTO_Bank"].Rows[0]["AccountName"].ToString();
                    accountno = ds.Tables["AUTO_Bank"].Rows[0]["AccountNo"].ToString();
                    ifsccode = ds.Tables["AUTO_Bank"].Rows[0]["IFSCCode"].ToString();
                    accountupi = ds.Tables["AUTO_Bank"].Rows[0]["UPI"].ToString();
                    upiencodedsign = ds.Tables["AUTO_Bank"].Rows[0]["UPIENCODEDSIGN"].ToString();
                    upiorgid = ds.Tables["AUTO_Bank"].Rows[0]["UPIORGID"].ToString();
                    defqr = ds.Tables["AUTO_Bank"].Rows[0]["DefQR"].ToString();
                }

                // Must come before LOADINFOCONFIG, which builds the ini path from it; the print
                // handlers also load every .rpt template from this folder.
                reportpath = @"C:\JALNOREX\";

                LOADINFOCONFIG();
            }
            catch (SqlException sqlEx)
            {
                // The numbered captions tell which handler and which kind of error raised the
                // message.
                MessageBox.Show(sqlEx.Message, "ERROR 169", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 173", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Runs after both success and failure. Closing a SqlConnection that is already
                // closed does nothing, so repeating Close here and in the called methods has no
                // effect.
                con.Close();
            }
        }

        /// <summary>
        /// Reloads the report and output settings: ini values, default message type, firm details,
        /// the format code in btype, the printer through OrderTypeConfigure, and sno. Load calls
        /// it, and pbLOAD calls it again later. One try block covers every step, so an exception
        /// leaves the later fields with their earlier values. SQL errors show ERROR 261 and other
        /// errors ERROR 265.
        /// </summary>
        void LOADINFOCONFIG()
        {
            try
            {
                // Every key is read from section AJB of AJB.ini in reportpath, and each value read
                // replaces the default from the field declaration outright.
                POS.Class.IniFile ff = new POS.Class.IniFile(this.reportpath + "AJB.ini");
                billformat = ff.IniReadValue("AJB", "QEFORMAT");
                sformat = ff.IniReadValue("AJB", "QESFORMAT");
                path = ff.IniReadValue("AJB", "PATH");
                networkpath = ff.IniReadValue("AJB", "NETWORKPATH");
                qronnetworkpath = ff.IniReadValue("AJB", "QRONNETWORKPATH");
                showdefqr = ff.IniReadValue("AJB", "SHOWDEFQR");

                // CALLDEFAULTMSGTYPE returns the default message type in its @DEFMSGTYPE output of
                // up to 50 characters. That value is read only after ExecuteNonQuery. A database
                // NULL comes back as DBNull, whose ToString is an empty string.
                cmd = new SqlCommand("CALLDEFAULTMSGTYPE", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@DefMsg", "1");
                cmd.Parameters.Add("@DEFMSGTYPE", SqlDbType.VarChar, 50);
                cmd.Parameters["@DEFMSGTYPE"].Direction = ParameterDirection.Output;
                // ExecuteNonQuery needs an open connection, unlike Fill. Closing it straight after
                // means the Fill calls below find it closed, as before.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                defmsgtype = cmd.Parameters["@DEFMSGTYPE"].Value.ToString();

                // Looks the firm up by Company_Name equal to firm. With no matching row, the firm
                // fields keep what they held before, which is null on first load.
                string SALES = "select Company_Name,Address,Address1,TIN_No,Office_PhoneNo,City,State,Country ,PinCode,Email,CS_Name from AUTO_Firm where Company_Name=@Company_Name";
                da = new SqlDataAdapter(SALES, con);
                da.SelectCommand.Parameters.AddWithValue("@Company_Name", firm);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Firm");
                if (ds.Tables["AUTO_Firm"].Rows.Count > 0)
                {
                    cmpname = ds.Tables["AUTO_Firm"].Rows[0]["Company_Name"].ToString();
                    addr = ds.Tables["AUTO_Firm"].Rows[0]["Address"].ToString();
                    addr1 = ds.Tables["AUTO_Firm"].Rows[0]["Address1"].ToString();
                    TIN = ds.Tables["AUTO_Firm"].Rows[0]["TIN_No"].ToString();
                    OPHNO = ds.Tables["AUTO_Firm"].Rows[0]["Office_PhoneNo"].ToString();
                    city = ds.Tables["AUTO_Firm"].Rows[0]["City"].ToString();
                    state = ds.Tables["AUTO_Firm"].Rows[0]["State"].ToString();
                    country = ds.Tables["AUTO_Firm"].Rows[0]["Country"].ToString();
                    pincode = ds.Tables["AUTO_Firm"].Rows[0]["PinCode"].ToString();
                    email = ds.Tables["AUTO_Firm"].Rows[0]["Email"].ToString();
                    comsname = ds.Tables["AUTO_Firm"].Rows[0]["CS_Name"].ToString();
                }

                // A QESFORMAT of exactly "N" takes the format from this POS's QE_Type in
                // APOS_SaleInfo; any other value uses the ini's QEFORMAT. Example: QESFORMAT "Y"
                // and QEFORMAT "GA5-Q1" give btype "GA5-Q1" without querying APOS_SaleInfo.
                if (sformat == "N")
                {
                    string SALE = "select QE_Type from APOS_SaleInfo where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(SALE, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_SaleInfo");
                    // If there is no APOS_SaleInfo row, btype is unchanged. On first load it is
                    // then null, reaches SP_BILLPAPERTYPE_MASTER as a missing parameter, and that
                    // call shows its error.
                    if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                    {
                        btype = ds.Tables["APOS_SaleInfo"].Rows[0]["QE_Type"].ToString();
                    }
                }
                else
                {
                    btype = billformat;
                }

                // Must follow the btype assignment, because the stored procedure is keyed by it.
                OrderTypeConfigure();

                // Uses the first Admin row. An empty or null CPrintText gives an empty sno; only
                // when no Admin row exists does sno get the fixed text below.
                string CS = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(CS, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Example Software";
                }
                // Set last, so an exception earlier in the block leaves it unset.
                typeb = "DUPLICATE";
            }
            catch (SqlException sqlEx)
            {
                MessageBox.Show(sqlEx.Message, "ERROR 261", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 265", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Takes the trimmed list box text as the order number and shows that order through QEINFO.
        /// QEINFO catches its own errors, so the catches here only cover the statements outside it.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                currbillno = listBox1.Text.Trim();
                QEINFO(currbillno);
            }
            catch (SqlException sqlEx)
            {
                MessageBox.Show(sqlEx.Message, "ERROR 301", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 305", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Shows one order: its booking lines in the grid, then its date, amount, status and type
        /// in the labels. The grid is unbound first and the labels are blanked before the second
        /// query, so an order number with no rows shows nothing from the previous order. An empty
        /// label14 then keeps the print handlers from printing. Neither query filters by location.
        /// </summary>
        void QEINFO(string currqeno)
        {
            try
            {
                dgvCustomerBI.DataSource = null;
                // Appends the weight type to the description only when it is neither NULL nor
                // empty, since NULLIF turns '' into NULL. Example: "Sugar" with "1KG" shows
                // "Sugar-@-1KG"; "Sugar" with '' shows "Sugar".
                string bitem = "select Item_Code,(CASE WHEN NULLIF(OWeightType ,'') IS NOT NULL THEN Item_Description+'-@-'+ OWeightType ELSE Item_Description END) as Item_Description,Quantity,Item_Rate,NetAmount,Date from APOS_OrderBooking where Order_No=@Order_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(bitem, con);
                da.SelectCommand.Parameters.AddWithValue("@Order_No", currqeno);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // Turns off automatic columns so only the six designer columns appear, then
                    // binds them by index to the query's fields. Their Name properties also change
                    // to the field names, so after the first call the designer names no longer
                    // identify them.
                    dgvCustomerBI.AutoGenerateColumns = false;
                    dgvCustomerBI.Columns[0].Name = "Item_Code";
                    dgvCustomerBI.Columns[0].DataPropertyName = "Item_Code";
                    dgvCustomerBI.Columns[1].Name = "Item_Description";
                    dgvCustomerBI.Columns[1].DataPropertyName = "Item_Description";
                    dgvCustomerBI.Columns[2].Name = "Quantity";
                    dgvCustomerBI.Columns[2].DataPropertyName = "Quantity";
                    dgvCustomerBI.Columns[3].Name = "Item_Rate";
                    dgvCustomerBI.Columns[3].DataPropertyName = "Item_Rate";
                    dgvCustomerBI.Columns[4].Name = "NetAmount";
                    dgvCustomerBI.Columns[4].DataPropertyName = "NetAmount";
                    dgvCustomerBI.Columns[5].Name = "Date";
                    dgvCustomerBI.Columns[5].DataPropertyName = "Date";
                    dgvCustomerBI.DataSource = dt;
                }

                label14.Text = ""; label16.Text = ""; label4.Text = ""; label7.Text = "";
                string amtdate = "select Date,Amount,Order_Status,Round_Value,Order_Type from APOS_OrderPrint where Order_No=@Order_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(amtdate, con);
                da.SelectCommand.Parameters.AddWithValue("@Order_No", currqeno);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_OrderPrint");
                if (ds.Tables["APOS_OrderPrint"].Rows.Count > 0)
                {
                    // Round-trips the date through text. ToString uses the current culture, and
                    // ToShortDateString drops the time, so label14 holds only the day, which the
                    // print handlers parse back in the same culture. A NULL Date gives an empty
                    // string, which Convert.ToDateTime rejects, and ERROR 350 is shown.
                    label14.Text = Convert.ToDateTime(ds.Tables["APOS_OrderPrint"].Rows[0]["Date"].ToString()).ToShortDateString();
                    label16.Text = ds.Tables["APOS_OrderPrint"].Rows[0]["Amount"].ToString();
                    label4.Text = ds.Tables["APOS_OrderPrint"].Rows[0]["Order_Status"].ToString();
                    // Only the exact text "Q-Quotation" gives QUOTATION; every other Order_Type,
                    // including E-Estimate, shows ESTIMATE.
                    label7.Text = ds.Tables["APOS_OrderPrint"].Rows[0]["Order_Type"].ToString().Equals("Q-Quotation") ? "QUOTATION" : "ESTIMATE";
                }
            }
            catch (SqlException sqlEx)
            {
                MessageBox.Show(sqlEx.Message, "ERROR 346", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 350", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// KeyPreview routes Escape here from whichever control has focus.
        /// </summary>
        private void CustomerARR_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Asks SP_BILLPAPERTYPE_MASTER for the paper and print type of format btype, then finds
        /// this computer's default printer for that pair and this firm. The parameter sizes cut
        /// output values to 13, 15 and 35 characters. Errors show only the raw message, without a
        /// numbered caption, and are not passed on to LOADINFOCONFIG.
        /// </summary>
        private void OrderTypeConfigure()
        {
            try
            {
                cmdBILLPAPER = new SqlCommand("SP_BILLPAPERTYPE_MASTER", con);
                cmdBILLPAPER.CommandType = CommandType.StoredProcedure;
                cmdBILLPAPER.Parameters.AddWithValue("@BillType", btype);
                cmdBILLPAPER.Parameters.Add("@PaperType", SqlDbType.VarChar, 13);
                cmdBILLPAPER.Parameters.Add("@PrintType", SqlDbType.VarChar, 15);
                cmdBILLPAPER.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
                cmdBILLPAPER.Parameters["@PaperType"].Direction = ParameterDirection.Output;
                cmdBILLPAPER.Parameters["@PrintType"].Direction = ParameterDirection.Output;
                cmdBILLPAPER.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                con.Open();
                cmdBILLPAPER.ExecuteNonQuery();
                con.Close();

                // A non-empty @TEXTRETURN skips the printer lookup and leaves printernm as it was.
                // An empty value, or a database NULL, whose ToString is "", goes on to the lookup.
                if (string.IsNullOrEmpty(cmdBILLPAPER.Parameters["@TEXTRETURN"].Value.ToString()))
                {
                    string OBILL = "Select PrinterName,IsGeneric from AUTO_PrinterSetup where PrintType=@PrintType and PaperType=@PaperType and MachineName=@MachineName and IsDefault=@IsDefault and Firm=@Firm";
                    da = new SqlDataAdapter(OBILL, con);
                    da.SelectCommand.Parameters.AddWithValue("@PrintType", cmdBILLPAPER.Parameters["@PrintType"].Value.ToString());
                    da.SelectCommand.Parameters.AddWithValue("@PaperType", cmdBILLPAPER.Parameters["@PaperType"].Value.ToString());
                    da.SelectCommand.Parameters.AddWithValue("@MachineName", mname);
                    da.SelectCommand.Parameters.AddWithValue("@IsDefault", 1);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dsBILLPAPER = new DataSet();
                    da.Fill(dsBILLPAPER, "AUTO_PrinterSetup");
                    // With no default printer row for this machine, firm and type pair, printernm
                    // keeps its previous value, an empty string on first load.
                    if (dsBILLPAPER.Tables["AUTO_PrinterSetup"].Rows.Count > 0)
                    {
                        printernm = dsBILLPAPER.Tables["AUTO_PrinterSetup"].Rows[0]["PrinterName"].ToString();
                    }
                }
            }
            catch (SqlException sqlEx)
            {
                MessageBox.Show(sqlEx.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Prints the order held in currbillno and label14 with the template named by btype. The
        /// four branches differ only in the columns selected and in the extra firm parameters of
        /// GA5-Q1. Each first fetches the order lines, and only if any exist does it fetch the
        /// combo lines and print; otherwise nothing is printed and no message is shown.
        /// </summary>
        private void btnPRINT_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty label14 means no order is picked, or QEINFO found no header row, so the
                // click does nothing.
                if (!String.IsNullOrEmpty(label14.Text.Trim()))
                {
                    if (btype == "GA4-Q1")
                    {
                        // The inner joins to APOS_Item_Master, APOS_SaleInfo, APOS_OrderPrint and
                        // APOS_CustOrder drop any line that has no match in one of them. The date
                        // filter is the day parsed from label14, at midnight, so it matches only
                        // rows whose stored Date has no time part.
                        string QRPT = @" SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description,APOS_OrderBooking.OWeightType,APOS_OrderBooking.SerialNo, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate,APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date,APOS_OrderBooking.SubTotal,APOS_OrderBooking.Combo,APOS_OrderPrint.Discount,APOS_OrderPrint.VAT,APOS_OrderPrint.Advance_Amt,APOS_CustOrder.Address,APOS_CustOrder.Mobile_No, APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name,APOS_SaleInfo.Company_Code, APOS_SaleInfo.OE_Header, APOS_SaleInfo.OE_Footer, APOS_SaleInfo.Other_Info, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction,APOS_OrderBooking.TRDDISCPER,APOS_OrderBooking.TRDDISCAMT,APOS_OrderPrint.Special_Discount,APOS_OrderPrint.Special_DiscAmt,APOS_CustOrder.Cust_Name,APOS_CustOrder.OB_Date,APOS_CustOrder.OB_Time,APOS_CustOrder.OD_Date,APOS_CustOrder.OD_Time FROM APOS_OrderBooking INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code and APOS_OrderBooking.Firm=APOS_Item_Master.Firm INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code and APOS_OrderBooking.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and APOS_OrderBooking.POS_Code=APOS_OrderPrint.POS_Code and APOS_OrderBooking.Session=APOS_OrderPrint.Session and APOS_OrderBooking.Firm=APOS_OrderPrint.Firm INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.POS_Code=APOS_CustOrder.POS_Code and APOS_OrderBooking.Session=APOS_CustOrder.Session and APOS_OrderBooking.Firm=APOS_CustOrder.Firm where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Date=@Date and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                        da = new SqlDataAdapter(QRPT, con);
                        da.SelectCommand.Parameters.AddWithValue("@Order_No", currbillno);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(label14.Text));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        if (dt.Rows.Count > 0)
                        {
                            // Fetches the component lines of combo items. An order line joins the
                            // combo master when its Item_Code equals TCombo_Code for the same
                            // order, POS, session and firm. Unlike the main query, this one has no
                            // Location filter, and an empty result is still passed to the
                            // subreport.
                            string CSQT = "SELECT APOS_OrderBill_Combo_Master.TransactionNo ,APOS_OrderBill_Combo_Master.TransactionBillNo,APOS_OrderBill_Combo_Master.TransactionType,APOS_OrderBill_Combo_Master.TransactionDate,APOS_OrderBill_Combo_Master.TransactionBillDate,APOS_OrderBill_Combo_Master.TransactionStatus,APOS_OrderBill_Combo_Master.TransactionBillStatus,APOS_OrderBill_Combo_Master.TCombo_Code,APOS_OrderBill_Combo_Master.TCombo_Description,APOS_OrderBill_Combo_Master.TCombo_Rate,APOS_OrderBill_Combo_Master.TComboItemGroup,APOS_OrderBill_Combo_Master.TItem_Code,APOS_OrderBill_Combo_Master.TItem_Description,APOS_OrderBill_Combo_Master.TUOM,APOS_OrderBill_Combo_Master.TQuantity,APOS_OrderBill_Combo_Master.TPrice_Breakup,APOS_OrderBill_Combo_Master.TCTaxCode,APOS_OrderBill_Combo_Master.TCess,APOS_OrderBill_Combo_Master.TEffective_Date,APOS_OrderBill_Combo_Master.TWeightType FROM APOS_OrderBooking INNER JOIN APOS_OrderBill_Combo_Master ON APOS_OrderBooking.Order_No = APOS_OrderBill_Combo_Master.TransactionNo and APOS_OrderBooking.Item_Code = APOS_OrderBill_Combo_Master.TCombo_Code and APOS_OrderBooking.POS_Code=APOS_OrderBill_Combo_Master.POS_Code and APOS_OrderBooking.Session=APOS_OrderBill_Combo_Master.Session and APOS_OrderBooking.Firm=APOS_OrderBill_Combo_Master.Firm INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code and APOS_OrderBooking.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and APOS_OrderBooking.POS_Code=APOS_OrderPrint.POS_Code and APOS_OrderBooking.Session=APOS_OrderPrint.Session and APOS_OrderBooking.Firm=APOS_OrderPrint.Firm INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.POS_Code=APOS_CustOrder.POS_Code and APOS_OrderBooking.Session=APOS_CustOrder.Session and APOS_OrderBooking.Firm=APOS_CustOrder.Firm where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=@Date and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                            daCOMBO = new SqlDataAdapter(CSQT, con);
                            daCOMBO.SelectCommand.Parameters.AddWithValue("@Order_No", currbillno);
                            daCOMBO.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                            daCOMBO.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(label14.Text));
                            daCOMBO.SelectCommand.Parameters.AddWithValue("@Session", session);
                            daCOMBO.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dtCOMBO = new DataTable();
                            daCOMBO.Fill(dtCOMBO);
                            // A new ReportDocument for each print; the previous one was released
                            // by CLOSEREPORT in the last click's finally block.
                            rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            // The template file name is the format code plus ".rpt" under
                            // reportpath. Example: btype "GA4-Q1" loads C:\JALNOREX\GA4-Q1.rpt.
                            // Every template used here must have at least one subreport, because
                            // Subreports[0] is filled unconditionally. It must also declare the
                            // FIRM, Header and SNO parameters.
                            rd.Load(reportpath + btype + ".rpt");
                            rd.Subreports[0].SetDataSource(dtCOMBO);
                            // Both data sources are ADO.NET tables, so the template's field names
                            // have to match the queries' column names and aliases.
                            rd.SetDataSource(dt);
                            rd.SetParameterValue("FIRM", firm);
                            rd.SetParameterValue("Header", label7.Text);
                            rd.SetParameterValue("SNO", sno);
                            // The printer comes from OrderTypeConfigure. PrintToPrinter(1, true,
                            // 0, 0) prints one collated copy, and start and end pages of 0 print
                            // every page.
                            rd.PrintOptions.PrinterName = printernm;
                            rd.PrintToPrinter(1, true, 0, 0);
                        }
                    }
                    else if (btype == "GA5-Q1")
                    {
                        // This layout's query adds service charge, order type, amount, the tax and
                        // discount split, and the bill footer. It aliases the booking VAT and
                        // Discount as Expr1 and Expr2 so they do not clash with the
                        // APOS_OrderPrint columns of the same names.
                        string QRPT = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description,APOS_OrderBooking.OWeightType,APOS_OrderBooking.SerialNo, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name, APOS_OrderBooking.SubTotal,APOS_OrderBooking.Combo, APOS_OrderPrint.Discount, APOS_OrderPrint.VAT, APOS_OrderPrint.Advance_Amt, APOS_SaleInfo.Company_Code, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction,APOS_OrderBooking.TRDDISCPER,APOS_OrderBooking.TRDDISCAMT,APOS_OrderPrint.Special_Discount,APOS_OrderPrint.Special_DiscAmt, APOS_CustOrder.Cust_Name, APOS_CustOrder.OB_Date, APOS_CustOrder.OB_Time, APOS_CustOrder.OD_Date, APOS_CustOrder.OD_Time, APOS_CustOrder.Address, APOS_CustOrder.Mobile_No, APOS_OrderPrint.Service_ChargePer, APOS_OrderPrint.Service_ChargeAmt, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Firm, APOS_OrderPrint.Location, APOS_OrderPrint.Session, APOS_OrderPrint.Amount, APOS_OrderBooking.Item_Rate, APOS_OrderBooking.NonTax_Amt, APOS_OrderBooking.Taxable_Amt,APOS_OrderBooking.Discount_Percentage, APOS_OrderBooking.VAT_Percentage, APOS_OrderBooking.VAT AS Expr1, APOS_OrderBooking.Discount AS Expr2, APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.OE_Header,APOS_SaleInfo.OE_Footer,  APOS_SaleInfo.Other_Info FROM APOS_OrderBooking INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code and APOS_OrderBooking.Firm=APOS_Item_Master.Firm INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code and APOS_OrderBooking.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and APOS_OrderBooking.POS_Code=APOS_OrderPrint.POS_Code and APOS_OrderBooking.Session=APOS_OrderPrint.Session and APOS_OrderBooking.Firm=APOS_OrderPrint.Firm INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.POS_Code=APOS_CustOrder.POS_Code and APOS_OrderBooking.Session=APOS_CustOrder.Session and APOS_OrderBooking.Firm=APOS_CustOrder.Firm where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=@Date and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Firm=@Firm and APOS_OrderBooking.Session=@Session";
                        da = new SqlDataAdapter(QRPT, con);
                        da.SelectCommand.Parameters.AddWithValue("@Order_No", currbillno);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(label14.Text));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        if (dt.Rows.Count > 0)
                        {
                            string CSQT = "SELECT APOS_OrderBill_Combo_Master.TransactionNo ,APOS_OrderBill_Combo_Master.TransactionBillNo,APOS_OrderBill_Combo_Master.TransactionType,APOS_OrderBill_Combo_Master.TransactionDate,APOS_OrderBill_Combo_Master.TransactionBillDate,APOS_OrderBill_Combo_Master.TransactionStatus,APOS_OrderBill_Combo_Master.TransactionBillStatus,APOS_OrderBill_Combo_Master.TCombo_Code,APOS_OrderBill_Combo_Master.TCombo_Description,APOS_OrderBill_Combo_Master.TCombo_Rate,APOS_OrderBill_Combo_Master.TComboItemGroup,APOS_OrderBill_Combo_Master.TItem_Code,APOS_OrderBill_Combo_Master.TItem_Description,APOS_OrderBill_Combo_Master.TUOM,APOS_OrderBill_Combo_Master.TQuantity,APOS_OrderBill_Combo_Master.TPrice_Breakup,APOS_OrderBill_Combo_Master.TCTaxCode,APOS_OrderBill_Combo_Master.TCess,APOS_OrderBill_Combo_Master.TEffective_Date,APOS_OrderBill_Combo_Master.TWeightType FROM APOS_OrderBooking INNER JOIN APOS_OrderBill_Combo_Master ON APOS_OrderBooking.Order_No = APOS_OrderBill_Combo_Master.TransactionNo and APOS_OrderBooking.Item_Code = APOS_OrderBill_Combo_Master.TCombo_Code and APOS_OrderBooking.POS_Code=APOS_OrderBill_Combo_Master.POS_Code and APOS_OrderBooking.Session=APOS_OrderBill_Combo_Master.Session and APOS_OrderBooking.Firm=APOS_OrderBill_Combo_Master.Firm INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code and APOS_OrderBooking.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and APOS_OrderBooking.POS_Code=APOS_OrderPrint.POS_Code and APOS_OrderBooking.Session=APOS_OrderPrint.Session and APOS_OrderBooking.Firm=APOS_OrderPrint.Firm INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.POS_Code=APOS_CustOrder.POS_Code and APOS_OrderBooking.Session=APOS_CustOrder.Session and APOS_OrderBooking.Firm=APOS_CustOrder.Firm where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=@Date and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                            daCOMBO = new SqlDataAdapter(CSQT, con);
                            daCOMBO.SelectCommand.Parameters.AddWithValue("@Order_No", currbillno);
                            daCOMBO.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                            daCOMBO.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(label14.Text));
                            daCOMBO.SelectCommand.Parameters.AddWithValue("@Session", session);
                            daCOMBO.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dtCOMBO = new DataTable();
                            daCOMBO.Fill(dtCOMBO);
                            rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            rd.Load(this.reportpath + this.btype + ".rpt");
                            rd.Subreports[0].SetDataSource(dtCOMBO);
                            rd.SetDataSource(dt);
                            rd.SetParameterValue("FIRM", this.firm);
                            rd.SetParameterValue("Header", label7.Text);
                            // Builds the firm's letterhead from the fields LOADINFOCONFIG read.
                            // Example: addr "A1", addr1 "A2", city "C", state "S", country "K" and
                            // pincode "123" give "A1, A2", "C, S" and "K-123". Null fields count
                            // as empty in C# concatenation, so a missing firm row gives ", " and
                            // "-".
                            rd.SetParameterValue("Address", this.addr + ", " + this.addr1);
                            rd.SetParameterValue("Address1", this.city + ", " + this.state);
                            rd.SetParameterValue("Country", this.country + "-" + pincode);
                            rd.SetParameterValue("Phone", "Mobile No. " + OPHNO);
                            rd.SetParameterValue("TIN", "TIN No. " + TIN);
                            rd.SetParameterValue("SNO", this.sno);
                            rd.PrintOptions.PrinterName = printernm;
                            rd.PrintToPrinter(1, true, 0, 0);
                        }
                    }
                    else if (btype == "GT3-Q1")
                    {
                        // Same query as the GA5-Q1 branch, but this report gets only the FIRM,
                        // Header and SNO parameters, like the other layouts.
                        string QRPT = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description,APOS_OrderBooking.OWeightType,APOS_OrderBooking.SerialNo, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name, APOS_OrderBooking.SubTotal,APOS_OrderBooking.Combo, APOS_OrderPrint.Discount, APOS_OrderPrint.VAT, APOS_OrderPrint.Advance_Amt, APOS_SaleInfo.Company_Code, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction,APOS_OrderBooking.TRDDISCPER,APOS_OrderBooking.TRDDISCAMT,APOS_OrderPrint.Special_Discount,APOS_OrderPrint.Special_DiscAmt, APOS_CustOrder.Cust_Name, APOS_CustOrder.OB_Date, APOS_CustOrder.OB_Time, APOS_CustOrder.OD_Date, APOS_CustOrder.OD_Time, APOS_CustOrder.Address, APOS_CustOrder.Mobile_No, APOS_OrderPrint.Service_ChargePer, APOS_OrderPrint.Service_ChargeAmt, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Firm, APOS_OrderPrint.Location, APOS_OrderPrint.Session, APOS_OrderPrint.Amount, APOS_OrderBooking.Item_Rate, APOS_OrderBooking.NonTax_Amt, APOS_OrderBooking.Taxable_Amt,APOS_OrderBooking.Discount_Percentage, APOS_OrderBooking.VAT_Percentage, APOS_OrderBooking.VAT AS Expr1, APOS_OrderBooking.Discount AS Expr2, APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.OE_Header,APOS_SaleInfo.OE_Footer,  APOS_SaleInfo.Other_Info FROM APOS_OrderBooking INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code and APOS_OrderBooking.Firm=APOS_Item_Master.Firm INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code and APOS_OrderBooking.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and APOS_OrderBooking.POS_Code=APOS_OrderPrint.POS_Code and APOS_OrderBooking.Session=APOS_OrderPrint.Session and APOS_OrderBooking.Firm=APOS_OrderPrint.Firm INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.POS_Code=APOS_CustOrder.POS_Code and APOS_OrderBooking.Session=APOS_CustOrder.Session and APOS_OrderBooking.Firm=APOS_CustOrder.Firm where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=@Date and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Firm=@Firm and APOS_OrderBooking.Session=@Session";
                        da = new SqlDataAdapter(QRPT, con);
                        da.SelectCommand.Parameters.AddWithValue("@Order_No", currbillno);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(label14.Text));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        if (dt.Rows.Count > 0)
                        {
                            string CSQT = "SELECT APOS_OrderBill_Combo_Master.TransactionNo ,APOS_OrderBill_Combo_Master.TransactionBillNo,APOS_OrderBill_Combo_Master.TransactionType,APOS_OrderBill_Combo_Master.TransactionDate,APOS_OrderBill_Combo_Master.TransactionBillDate,APOS_OrderBill_Combo_Master.TransactionStatus,APOS_OrderBill_Combo_Master.TransactionBillStatus,APOS_OrderBill_Combo_Master.TCombo_Code,APOS_OrderBill_Combo_Master.TCombo_Description,APOS_OrderBill_Combo_Master.TCombo_Rate,APOS_OrderBill_Combo_Master.TComboItemGroup,APOS_OrderBill_Combo_Master.TItem_Code,APOS_OrderBill_Combo_Master.TItem_Description,APOS_OrderBill_Combo_Master.TUOM,APOS_OrderBill_Combo_Master.TQuantity,APOS_OrderBill_Combo_Master.TPrice_Breakup,APOS_OrderBill_Combo_Master.TCTaxCode,APOS_OrderBill_Combo_Master.TCess,APOS_OrderBill_Combo_Master.TEffective_Date,APOS_OrderBill_Combo_Master.TWeightType FROM APOS_OrderBooking INNER JOIN APOS_OrderBill_Combo_Master ON APOS_OrderBooking.Order_No = APOS_OrderBill_Combo_Master.TransactionNo and APOS_OrderBooking.Item_Code = APOS_OrderBill_Combo_Master.TCombo_Code and APOS_OrderBooking.POS_Code=APOS_OrderBill_Combo_Master.POS_Code and APOS_OrderBooking.Session=APOS_OrderBill_Combo_Master.Session and APOS_OrderBooking.Firm=APOS_OrderBill_Combo_Master.Firm INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code and APOS_OrderBooking.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and APOS_OrderBooking.POS_Code=APOS_OrderPrint.POS_Code and APOS_OrderBooking.Session=APOS_OrderPrint.Session and APOS_OrderBooking.Firm=APOS_OrderPrint.Firm INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.POS_Code=APOS_CustOrder.POS_Code and APOS_OrderBooking.Session=APOS_CustOrder.Session and APOS_OrderBooking.Firm=APOS_CustOrder.Firm where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=@Date and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                            daCOMBO = new SqlDataAdapter(CSQT, con);
                            daCOMBO.SelectCommand.Parameters.AddWithValue("@Order_No", currbillno);
                            daCOMBO.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                            daCOMBO.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(label14.Text));
                            daCOMBO.SelectCommand.Parameters.AddWithValue("@Session", session);
                            daCOMBO.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dtCOMBO = new DataTable();
                            daCOMBO.Fill(dtCOMBO);
                            rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            rd.Load(this.reportpath + this.btype + ".rpt");
                            rd.Subreports[0].SetDataSource(dtCOMBO);
                            rd.SetDataSource(dt);
                            rd.SetParameterValue("FIRM", this.firm);
                            rd.SetParameterValue("Header", label7.Text);
                            rd.SetParameterValue("SNO", this.sno);
                            rd.PrintOptions.PrinterName = printernm;
                            rd.PrintToPrinter(1, true, 0, 0);
                        }
                    }
                    else
                    {
                        // Any other btype, including an empty or null one, uses the GA4-Q1 query
                        // and parameters and loads the template named after btype. A format code
                        // with no matching .rpt file makes Load throw, and the catch below shows
                        // that error.
                        string QRPT = @" SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description,APOS_OrderBooking.OWeightType,APOS_OrderBooking.SerialNo, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate,APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date,APOS_OrderBooking.SubTotal,APOS_OrderBooking.Combo,APOS_OrderPrint.Discount,APOS_OrderPrint.VAT,APOS_OrderPrint.Advance_Amt,APOS_CustOrder.Address,APOS_CustOrder.Mobile_No, APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name,APOS_SaleInfo.Company_Code, APOS_SaleInfo.OE_Header, APOS_SaleInfo.OE_Footer, APOS_SaleInfo.Other_Info, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction,APOS_OrderBooking.TRDDISCPER,APOS_OrderBooking.TRDDISCAMT,APOS_OrderPrint.Special_Discount,APOS_OrderPrint.Special_DiscAmt,APOS_CustOrder.Cust_Name,APOS_CustOrder.OB_Date,APOS_CustOrder.OB_Time,APOS_CustOrder.OD_Date,APOS_CustOrder.OD_Time FROM APOS_OrderBooking INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code and APOS_OrderBooking.Firm=APOS_Item_Master.Firm INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code and APOS_OrderBooking.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and APOS_OrderBooking.POS_Code=APOS_OrderPrint.POS_Code and APOS_OrderBooking.Session=APOS_OrderPrint.Session and APOS_OrderBooking.Firm=APOS_OrderPrint.Firm INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.POS_Code=APOS_CustOrder.POS_Code and APOS_OrderBooking.Session=APOS_CustOrder.Session and APOS_OrderBooking.Firm=APOS_CustOrder.Firm where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Date=@Date and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                        da = new SqlDataAdapter(QRPT, con);
                        da.SelectCommand.Parameters.AddWithValue("@Order_No", currbillno);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(label14.Text));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        if (dt.Rows.Count > 0)
                        {
                            string CSQT = "SELECT APOS_OrderBill_Combo_Master.TransactionNo ,APOS_OrderBill_Combo_Master.TransactionBillNo,APOS_OrderBill_Combo_Master.TransactionType,APOS_OrderBill_Combo_Master.TransactionDate,APOS_OrderBill_Combo_Master.TransactionBillDate,APOS_OrderBill_Combo_Master.TransactionStatus,APOS_OrderBill_Combo_Master.TransactionBillStatus,APOS_OrderBill_Combo_Master.TCombo_Code,APOS_OrderBill_Combo_Master.TCombo_Description,APOS_OrderBill_Combo_Master.TCombo_Rate,APOS_OrderBill_Combo_Master.TComboItemGroup,APOS_OrderBill_Combo_Master.TItem_Code,APOS_OrderBill_Combo_Master.TItem_Description,APOS_OrderBill_Combo_Master.TUOM,APOS_OrderBill_Combo_Master.TQuantity,APOS_OrderBill_Combo_Master.TPrice_Breakup,APOS_OrderBill_Combo_Master.TCTaxCode,APOS_OrderBill_Combo_Master.TCess,APOS_OrderBill_Combo_Master.TEffective_Date,APOS_OrderBill_Combo_Master.TWeightType FROM APOS_OrderBooking INNER JOIN APOS_OrderBill_Combo_Master ON APOS_OrderBooking.Order_No = APOS_OrderBill_Combo_Master.TransactionNo and APOS_OrderBooking.Item_Code = APOS_OrderBill_Combo_Master.TCombo_Code and APOS_OrderBooking.POS_Code=APOS_OrderBill_Combo_Master.POS_Code and APOS_OrderBooking.Session=APOS_OrderBill_Combo_Master.Session and APOS_OrderBooking.Firm=APOS_OrderBill_Combo_Master.Firm INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code and APOS_OrderBooking.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and APOS_OrderBooking.POS_Code=APOS_OrderPrint.POS_Code and APOS_OrderBooking.Session=APOS_OrderPrint.Session and APOS_OrderBooking.Firm=APOS_OrderPrint.Firm INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.POS_Code=APOS_CustOrder.POS_Code and APOS_OrderBooking.Session=APOS_CustOrder.Session and APOS_OrderBooking.Firm=APOS_CustOrder.Firm where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=@Date and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                            daCOMBO = new SqlDataAdapter(CSQT, con);
                            daCOMBO.SelectCommand.Parameters.AddWithValue("@Order_No", currbillno);
                            daCOMBO.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                            daCOMBO.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(label14.Text));
                            daCOMBO.SelectCommand.Parameters.AddWithValue("@Session", session);
                            daCOMBO.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dtCOMBO = new DataTable();
                            daCOMBO.Fill(dtCOMBO);
                            rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            rd.Load(this.reportpath + this.btype + ".rpt");
                            rd.Subreports[0].SetDataSource(dtCOMBO);
                            rd.SetDataSource(dt);
                            rd.SetParameterValue("FIRM", this.firm);
                            rd.SetParameterValue("Header", label7.Text);
                            rd.SetParameterValue("SNO", this.sno);
                            rd.PrintOptions.PrinterName = printernm;
                            rd.PrintToPrinter(1, true, 0, 0);
                        }
                    }
                }
            }
            catch (SqlException sqlEx)
            {
                // Shows the bare message; a report that was already created is still released in
                // finally.
                MessageBox.Show(sqlEx.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Closes con, then releases the report, so the next print starts with no report
                // open.
                con.Close();
                CLOSEREPORT();
            }
        }

        /// <summary>
        /// Prints every order in the list from top to bottom, with the same four branches as
        /// btnPRINT. The single try block sits outside the loop, so the first exception stops all
        /// remaining orders and shows its message. Orders with no header row or no joined lines are
        /// skipped without a message.
        /// </summary>
        private void btnALLPRINT_Click(object sender, EventArgs e)
        {
            try
            {
                for (int ialreadyissueno = 0; ialreadyissueno < listBox1.Items.Count; ialreadyissueno++)
                {
                    // Releases the report from the previous pass before a new one is made, so only
                    // one ReportDocument is open at a time.
                    CLOSEREPORT();
                    // Selecting the item raises SelectedIndexChanged, which already runs QEINFO.
                    // The explicit call below repeats it so the labels refresh even when the index
                    // did not change. TopIndex scrolls the item into view.
                    listBox1.SelectedIndex = ialreadyissueno;
                    listBox1.TopIndex = ialreadyissueno;
                    // Items are DataRowView rows of the table bound in Load, so the order number
                    // is read from the row itself rather than from the displayed text.
                    rowView = (DataRowView)listBox1.Items[ialreadyissueno];
                    currbillno = rowView["Order_No"].ToString();
                    // Must run before label14 and label7 are read below. It sets this order's date
                    // filter and Header text, and it blanks label14 when the order has no header
                    // row.
                    QEINFO(currbillno);

                    if (!String.IsNullOrEmpty(label14.Text.Trim()))
                    {
                        // Branch choice as in btnPRINT; btype does not change inside the loop.
                        if (btype == "GA4-Q1")
                        {
                            string QRPT = @" SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description,APOS_OrderBooking.OWeightType,APOS_OrderBooking.SerialNo, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate,APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date,APOS_OrderBooking.SubTotal,APOS_OrderBooking.Combo,APOS_OrderPrint.Discount,APOS_OrderPrint.VAT,APOS_OrderPrint.Advance_Amt,APOS_CustOrder.Address,APOS_CustOrder.Mobile_No, APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name,APOS_SaleInfo.Company_Code, APOS_SaleInfo.OE_Header, APOS_SaleInfo.OE_Footer, APOS_SaleInfo.Other_Info, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction,APOS_OrderBooking.TRDDISCPER,APOS_OrderBooking.TRDDISCAMT,APOS_OrderPrint.Special_Discount,APOS_OrderPrint.Special_DiscAmt,APOS_CustOrder.Cust_Name,APOS_CustOrder.OB_Date,APOS_CustOrder.OB_Time,APOS_CustOrder.OD_Date,APOS_CustOrder.OD_Time FROM APOS_OrderBooking INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code and APOS_OrderBooking.Firm=APOS_Item_Master.Firm INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code and APOS_OrderBooking.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and APOS_OrderBooking.POS_Code=APOS_OrderPrint.POS_Code and APOS_OrderBooking.Session=APOS_OrderPrint.Session and APOS_OrderBooking.Firm=APOS_OrderPrint.Firm INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.POS_Code=APOS_CustOrder.POS_Code and APOS_OrderBooking.Session=APOS_CustOrder.Session and APOS_OrderBooking.Firm=APOS_CustOrder.Firm where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Date=@Date and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                            da = new SqlDataAdapter(QRPT, con);
                            da.SelectCommand.Parameters.AddWithValue("@Order_No", currbillno);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@Location", location);
                            da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(label14.Text));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            if (dt.Rows.Count > 0)
                            {
                                string CSQT = "SELECT APOS_OrderBill_Combo_Master.TransactionNo ,APOS_OrderBill_Combo_Master.TransactionBillNo,APOS_OrderBill_Combo_Master.TransactionType,APOS_OrderBill_Combo_Master.TransactionDate,APOS_OrderBill_Combo_Master.TransactionBillDate,APOS_OrderBill_Combo_Master.TransactionStatus,APOS_OrderBill_Combo_Master.TransactionBillStatus,APOS_OrderBill_Combo_Master.TCombo_Code,APOS_OrderBill_Combo_Master.TCombo_Description,APOS_OrderBill_Combo_Master.TCombo_Rate,APOS_OrderBill_Combo_Master.TComboItemGroup,APOS_OrderBill_Combo_Master.TItem_Code,APOS_OrderBill_Combo_Master.TItem_Description,APOS_OrderBill_Combo_Master.TUOM,APOS_OrderBill_Combo_Master.TQuantity,APOS_OrderBill_Combo_Master.TPrice_Breakup,APOS_OrderBill_Combo_Master.TCTaxCode,APOS_OrderBill_Combo_Master.TCess,APOS_OrderBill_Combo_Master.TEffective_Date,APOS_OrderBill_Combo_Master.TWeightType FROM APOS_OrderBooking INNER JOIN APOS_OrderBill_Combo_Master ON APOS_OrderBooking.Order_No = APOS_OrderBill_Combo_Master.TransactionNo and APOS_OrderBooking.Item_Code = APOS_OrderBill_Combo_Master.TCombo_Code and APOS_OrderBooking.POS_Code=APOS_OrderBill_Combo_Master.POS_Code and APOS_OrderBooking.Session=APOS_OrderBill_Combo_Master.Session and APOS_OrderBooking.Firm=APOS_OrderBill_Combo_Master.Firm INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code and APOS_OrderBooking.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and APOS_OrderBooking.POS_Code=APOS_OrderPrint.POS_Code and APOS_OrderBooking.Session=APOS_OrderPrint.Session and APOS_OrderBooking.Firm=APOS_OrderPrint.Firm INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.POS_Code=APOS_CustOrder.POS_Code and APOS_OrderBooking.Session=APOS_CustOrder.Session and APOS_OrderBooking.Firm=APOS_CustOrder.Firm where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=@Date and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                                daCOMBO = new SqlDataAdapter(CSQT, con);
                                daCOMBO.SelectCommand.Parameters.AddWithValue("@Order_No", currbillno);
                                daCOMBO.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                                daCOMBO.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(label14.Text));
                                daCOMBO.SelectCommand.Parameters.AddWithValue("@Session", session);
                                daCOMBO.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dtCOMBO = new DataTable();
                                daCOMBO.Fill(dtCOMBO);
                                rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                                rd.Load(this.reportpath + this.btype + ".rpt");
                                rd.Subreports[0].SetDataSource(dtCOMBO);
                                rd.SetDataSource(dt);
                                rd.SetParameterValue("FIRM", this.firm);
                                rd.SetParameterValue("Header", label7.Text);
                                rd.SetParameterValue("SNO", this.sno);
                                rd.PrintOptions.PrinterName = printernm;
                                rd.PrintToPrinter(1, true, 0, 0);
                            }
                        }
                        else if (btype == "GA5-Q1")
                        {
                            string QRPT = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description,APOS_OrderBooking.OWeightType,APOS_OrderBooking.SerialNo, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name, APOS_OrderBooking.SubTotal,APOS_OrderBooking.Combo, APOS_OrderPrint.Discount, APOS_OrderPrint.VAT, APOS_OrderPrint.Advance_Amt, APOS_SaleInfo.Company_Code, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction,APOS_OrderBooking.TRDDISCPER,APOS_OrderBooking.TRDDISCAMT,APOS_OrderPrint.Special_Discount,APOS_OrderPrint.Special_DiscAmt, APOS_CustOrder.Cust_Name, APOS_CustOrder.OB_Date, APOS_CustOrder.OB_Time, APOS_CustOrder.OD_Date, APOS_CustOrder.OD_Time, APOS_CustOrder.Address, APOS_CustOrder.Mobile_No, APOS_OrderPrint.Service_ChargePer, APOS_OrderPrint.Service_ChargeAmt, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Firm, APOS_OrderPrint.Location, APOS_OrderPrint.Session, APOS_OrderPrint.Amount, APOS_OrderBooking.Item_Rate, APOS_OrderBooking.NonTax_Amt, APOS_OrderBooking.Taxable_Amt,APOS_OrderBooking.Discount_Percentage, APOS_OrderBooking.VAT_Percentage, APOS_OrderBooking.VAT AS Expr1, APOS_OrderBooking.Discount AS Expr2, APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.OE_Header,APOS_SaleInfo.OE_Footer,  APOS_SaleInfo.Other_Info FROM APOS_OrderBooking INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code and APOS_OrderBooking.Firm=APOS_Item_Master.Firm INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code and APOS_OrderBooking.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and APOS_OrderBooking.POS_Code=APOS_OrderPrint.POS_Code and APOS_OrderBooking.Session=APOS_OrderPrint.Session and APOS_OrderBooking.Firm=APOS_OrderPrint.Firm INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.POS_Code=APOS_CustOrder.POS_Code and APOS_OrderBooking.Session=APOS_CustOrder.Session and APOS_OrderBooking.Firm=APOS_CustOrder.Firm where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=@Date and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Firm=@Firm and APOS_OrderBooking.Session=@Session";
                            da = new SqlDataAdapter(QRPT, con);
                            da.SelectCommand.Parameters.AddWithValue("@Order_No", currbillno);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@Location", location);
                            da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(label14.Text));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            if (dt.Rows.Count > 0)
                            {
                                string CSQT = "SELECT APOS_OrderBill_Combo_Master.TransactionNo ,APOS_OrderBill_Combo_Master.TransactionBillNo,APOS_OrderBill_Combo_Master.TransactionType,APOS_OrderBill_Combo_Master.TransactionDate,APOS_OrderBill_Combo_Master.TransactionBillDate,APOS_OrderBill_Combo_Master.TransactionStatus,APOS_OrderBill_Combo_Master.TransactionBillStatus,APOS_OrderBill_Combo_Master.TCombo_Code,APOS_OrderBill_Combo_Master.TCombo_Description,APOS_OrderBill_Combo_Master.TCombo_Rate,APOS_OrderBill_Combo_Master.TComboItemGroup,APOS_OrderBill_Combo_Master.TItem_Code,APOS_OrderBill_Combo_Master.TItem_Description,APOS_OrderBill_Combo_Master.TUOM,APOS_OrderBill_Combo_Master.TQuantity,APOS_OrderBill_Combo_Master.TPrice_Breakup,APOS_OrderBill_Combo_Master.TCTaxCode,APOS_OrderBill_Combo_Master.TCess,APOS_OrderBill_Combo_Master.TEffective_Date,APOS_OrderBill_Combo_Master.TWeightType FROM APOS_OrderBooking INNER JOIN APOS_OrderBill_Combo_Master ON APOS_OrderBooking.Order_No = APOS_OrderBill_Combo_Master.TransactionNo and APOS_OrderBooking.Item_Code = APOS_OrderBill_Combo_Master.TCombo_Code and APOS_OrderBooking.POS_Code=APOS_OrderBill_Combo_Master.POS_Code and APOS_OrderBooking.Session=APOS_OrderBill_Combo_Master.Session and APOS_OrderBooking.Firm=APOS_OrderBill_Combo_Master.Firm INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code and APOS_OrderBooking.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and APOS_OrderBooking.POS_Code=APOS_OrderPrint.POS_Code and APOS_OrderBooking.Session=APOS_OrderPrint.Session and APOS_OrderBooking.Firm=APOS_OrderPrint.Firm INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.POS_Code=APOS_CustOrder.POS_Code and APOS_OrderBooking.Session=APOS_CustOrder.Session and APOS_OrderBooking.Firm=APOS_CustOrder.Firm where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=@Date and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                                daCOMBO = new SqlDataAdapter(CSQT, con);
                                daCOMBO.SelectCommand.Parameters.AddWithValue("@Order_No", currbillno);
                                daCOMBO.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                                daCOMBO.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(label14.Text));
                                daCOMBO.SelectCommand.Parameters.AddWithValue("@Session", session);
                                daCOMBO.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dtCOMBO = new DataTable();
                                daCOMBO.Fill(dtCOMBO);
                                rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                                rd.Load(this.reportpath + this.btype + ".rpt");
                                rd.Subreports[0].SetDataSource(dtCOMBO);
                                rd.SetDataSource(dt);
                                rd.SetParameterValue("FIRM", this.firm);
                                rd.SetParameterValue("Header", label7.Text);
                                // The same letterhead parameters as the single-print GA5-Q1
                                // branch.
                                rd.SetParameterValue("Address", this.addr + ", " + this.addr1);
                                rd.SetParameterValue("Address1", this.city + ", " + this.state);
                                rd.SetParameterValue("Country", this.country + "-" + pincode);
                                rd.SetParameterValue("Phone", "Mobile No. " + OPHNO);
                                rd.SetParameterValue("TIN", "TIN No. " + TIN);
                                rd.SetParameterValue("SNO", this.sno);
                                rd.PrintOptions.PrinterName = printernm;
                                rd.PrintToPrinter(1, true, 0, 0);
                            }
                        }
                        else if (btype == "GT3-Q1")
                        {
                            string QRPT = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description,APOS_OrderBooking.OWeightType,APOS_OrderBooking.SerialNo, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name, APOS_OrderBooking.SubTotal,APOS_OrderBooking.Combo, APOS_OrderPrint.Discount, APOS_OrderPrint.VAT, APOS_OrderPrint.Advance_Amt, APOS_SaleInfo.Company_Code, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction,APOS_OrderBooking.TRDDISCPER,APOS_OrderBooking.TRDDISCAMT,APOS_OrderPrint.Special_Discount,APOS_OrderPrint.Special_DiscAmt, APOS_CustOrder.Cust_Name, APOS_CustOrder.OB_Date, APOS_CustOrder.OB_Time, APOS_CustOrder.OD_Date, APOS_CustOrder.OD_Time, APOS_CustOrder.Address, APOS_CustOrder.Mobile_No, APOS_OrderPrint.Service_ChargePer, APOS_OrderPrint.Service_ChargeAmt, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Firm, APOS_OrderPrint.Location, APOS_OrderPrint.Session, APOS_OrderPrint.Amount, APOS_OrderBooking.Item_Rate, APOS_OrderBooking.NonTax_Amt, APOS_OrderBooking.Taxable_Amt,APOS_OrderBooking.Discount_Percentage, APOS_OrderBooking.VAT_Percentage, APOS_OrderBooking.VAT AS Expr1, APOS_OrderBooking.Discount AS Expr2, APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.OE_Header,APOS_SaleInfo.OE_Footer,  APOS_SaleInfo.Other_Info FROM APOS_OrderBooking INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code and APOS_OrderBooking.Firm=APOS_Item_Master.Firm INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code and APOS_OrderBooking.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and APOS_OrderBooking.POS_Code=APOS_OrderPrint.POS_Code and APOS_OrderBooking.Session=APOS_OrderPrint.Session and APOS_OrderBooking.Firm=APOS_OrderPrint.Firm INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.POS_Code=APOS_CustOrder.POS_Code and APOS_OrderBooking.Session=APOS_CustOrder.Session and APOS_OrderBooking.Firm=APOS_CustOrder.Firm where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=@Date and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Firm=@Firm and APOS_OrderBooking.Session=@Session";
                            da = new SqlDataAdapter(QRPT, con);
                            da.SelectCommand.Parameters.AddWithValue("@Order_No", currbillno);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@Location", location);
                            da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(label14.Text));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            if (dt.Rows.Count > 0)
                            {
                                string CSQT = "SELECT APOS_OrderBill_Combo_Master.TransactionNo ,APOS_OrderBill_Combo_Master.TransactionBillNo,APOS_OrderBill_Combo_Master.TransactionType,APOS_OrderBill_Combo_Master.TransactionDate,APOS_OrderBill_Combo_Master.TransactionBillDate,APOS_OrderBill_Combo_Master.TransactionStatus,APOS_OrderBill_Combo_Master.TransactionBillStatus,APOS_OrderBill_Combo_Master.TCombo_Code,APOS_OrderBill_Combo_Master.TCombo_Description,APOS_OrderBill_Combo_Master.TCombo_Rate,APOS_OrderBill_Combo_Master.TComboItemGroup,APOS_OrderBill_Combo_Master.TItem_Code,APOS_OrderBill_Combo_Master.TItem_Description,APOS_OrderBill_Combo_Master.TUOM,APOS_OrderBill_Combo_Master.TQuantity,APOS_OrderBill_Combo_Master.TPrice_Breakup,APOS_OrderBill_Combo_Master.TCTaxCode,APOS_OrderBill_Combo_Master.TCess,APOS_OrderBill_Combo_Master.TEffective_Date,APOS_OrderBill_Combo_Master.TWeightType FROM APOS_OrderBooking INNER JOIN APOS_OrderBill_Combo_Master ON APOS_OrderBooking.Order_No = APOS_OrderBill_Combo_Master.TransactionNo and APOS_OrderBooking.Item_Code = APOS_OrderBill_Combo_Master.TCombo_Code and APOS_OrderBooking.POS_Code=APOS_OrderBill_Combo_Master.POS_Code and APOS_OrderBooking.Session=APOS_OrderBill_Combo_Master.Session and APOS_OrderBooking.Firm=APOS_OrderBill_Combo_Master.Firm INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code and APOS_OrderBooking.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and APOS_OrderBooking.POS_Code=APOS_OrderPrint.POS_Code and APOS_OrderBooking.Session=APOS_OrderPrint.Session and APOS_OrderBooking.Firm=APOS_OrderPrint.Firm INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.POS_Code=APOS_CustOrder.POS_Code and APOS_OrderBooking.Session=APOS_CustOrder.Session and APOS_OrderBooking.Firm=APOS_CustOrder.Firm where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=@Date and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                                daCOMBO = new SqlDataAdapter(CSQT, con);
                                daCOMBO.SelectCommand.Parameters.AddWithValue("@Order_No", currbillno);
                                daCOMBO.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                                daCOMBO.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(label14.Text));
                                daCOMBO.SelectCommand.Parameters.AddWithValue("@Session", session);
                                daCOMBO.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dtCOMBO = new DataTable();
                                daCOMBO.Fill(dtCOMBO);
                                rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                                rd.Load(this.reportpath + this.btype + ".rpt");
                                rd.Subreports[0].SetDataSource(dtCOMBO);
                                rd.SetDataSource(dt);
                                rd.SetParameterValue("FIRM", this.firm);
                                rd.SetParameterValue("Header", label7.Text);
                                rd.SetParameterValue("SNO", this.sno);
                                rd.PrintOptions.PrinterName = printernm;
                                rd.PrintToPrinter(1, true, 0, 0);
                            }
                        }
                        else
                        {
                            string QRPT = @" SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description,APOS_OrderBooking.OWeightType,APOS_OrderBooking.SerialNo, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate,APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date,APOS_OrderBooking.SubTotal,APOS_OrderBooking.Combo,APOS_OrderPrint.Discount,APOS_OrderPrint.VAT,APOS_OrderPrint.Advance_Amt,APOS_CustOrder.Address,APOS_CustOrder.Mobile_No, APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name,APOS_SaleInfo.Company_Code, APOS_SaleInfo.OE_Header, APOS_SaleInfo.OE_Footer, APOS_SaleInfo.Other_Info, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction,APOS_OrderBooking.TRDDISCPER,APOS_OrderBooking.TRDDISCAMT,APOS_OrderPrint.Special_Discount,APOS_OrderPrint.Special_DiscAmt,APOS_CustOrder.Cust_Name,APOS_CustOrder.OB_Date,APOS_CustOrder.OB_Time,APOS_CustOrder.OD_Date,APOS_CustOrder.OD_Time FROM APOS_OrderBooking INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code and APOS_OrderBooking.Firm=APOS_Item_Master.Firm INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code and APOS_OrderBooking.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and APOS_OrderBooking.POS_Code=APOS_OrderPrint.POS_Code and APOS_OrderBooking.Session=APOS_OrderPrint.Session and APOS_OrderBooking.Firm=APOS_OrderPrint.Firm INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.POS_Code=APOS_CustOrder.POS_Code and APOS_OrderBooking.Session=APOS_CustOrder.Session and APOS_OrderBooking.Firm=APOS_CustOrder.Firm where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Date=@Date and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                            da = new SqlDataAdapter(QRPT, con);
                            da.SelectCommand.Parameters.AddWithValue("@Order_No", currbillno);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@Location", location);
                            da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(label14.Text));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            if (dt.Rows.Count > 0)
                            {
                                string CSQT = "SELECT APOS_OrderBill_Combo_Master.TransactionNo ,APOS_OrderBill_Combo_Master.TransactionBillNo,APOS_OrderBill_Combo_Master.TransactionType,APOS_OrderBill_Combo_Master.TransactionDate,APOS_OrderBill_Combo_Master.TransactionBillDate,APOS_OrderBill_Combo_Master.TransactionStatus,APOS_OrderBill_Combo_Master.TransactionBillStatus,APOS_OrderBill_Combo_Master.TCombo_Code,APOS_OrderBill_Combo_Master.TCombo_Description,APOS_OrderBill_Combo_Master.TCombo_Rate,APOS_OrderBill_Combo_Master.TComboItemGroup,APOS_OrderBill_Combo_Master.TItem_Code,APOS_OrderBill_Combo_Master.TItem_Description,APOS_OrderBill_Combo_Master.TUOM,APOS_OrderBill_Combo_Master.TQuantity,APOS_OrderBill_Combo_Master.TPrice_Breakup,APOS_OrderBill_Combo_Master.TCTaxCode,APOS_OrderBill_Combo_Master.TCess,APOS_OrderBill_Combo_Master.TEffective_Date,APOS_OrderBill_Combo_Master.TWeightType FROM APOS_OrderBooking INNER JOIN APOS_OrderBill_Combo_Master ON APOS_OrderBooking.Order_No = APOS_OrderBill_Combo_Master.TransactionNo and APOS_OrderBooking.Item_Code = APOS_OrderBill_Combo_Master.TCombo_Code and APOS_OrderBooking.POS_Code=APOS_OrderBill_Combo_Master.POS_Code and APOS_OrderBooking.Session=APOS_OrderBill_Combo_Master.Session and APOS_OrderBooking.Firm=APOS_OrderBill_Combo_Master.Firm INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code and APOS_OrderBooking.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and APOS_OrderBooking.POS_Code=APOS_OrderPrint.POS_Code and APOS_OrderBooking.Session=APOS_OrderPrint.Session and APOS_OrderBooking.Firm=APOS_OrderPrint.Firm INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.POS_Code=APOS_CustOrder.POS_Code and APOS_OrderBooking.Session=APOS_CustOrder.Session and APOS_OrderBooking.Firm=APOS_CustOrder.Firm where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=@Date and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                                daCOMBO = new SqlDataAdapter(CSQT, con);
                                daCOMBO.SelectCommand.Parameters.AddWithValue("@Order_No", currbillno);
                                daCOMBO.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                                daCOMBO.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(label14.Text));
                                daCOMBO.SelectCommand.Parameters.AddWithValue("@Session", session);
                                daCOMBO.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dtCOMBO = new DataTable();
                                daCOMBO.Fill(dtCOMBO);
                                rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                                rd.Load(this.reportpath + this.btype + ".rpt");
                                rd.Subreports[0].SetDataSource(dtCOMBO);
                                rd.SetDataSource(dt);
                                rd.SetParameterValue("FIRM", this.firm);
                                rd.SetParameterValue("Header", label7.Text);
                                rd.SetParameterValue("SNO", this.sno);
                                rd.PrintOptions.PrinterName = printernm;
                                rd.PrintToPrinter(1, true, 0, 0);
                            }
                        }
                    }
                }
            }
            catch (SqlException sqlEx)
            {
                MessageBox.Show(sqlEx.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Releases the last pass's report; earlier reports were released at the start of
                // the following pass.
                con.Close();
                CLOSEREPORT();
            }
        }

        /// <summary>
        /// Closes and disposes the current report and clears rd, so a second call does nothing.
        /// Called in both print handlers' finally blocks and at the start of each pass in
        /// btnALLPRINT.
        /// </summary>
        private void CLOSEREPORT()
        {
            if (rd != null)
            {
                rd.Close();
                rd.Dispose();
                rd = null;
            }
        }
        private void btnWHATSAPP_Click(object sender, EventArgs e)
        {
            try
            {
            }
            finally
            {
                con.Close();
            }
        }

        private void btnALLWHATSAPP_Click(object sender, EventArgs e)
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
        /// Refreshes settings only, not the customer labels or the order list; a changed btype or
        /// printer applies from the next print on.
        /// </summary>
        private void pbLOAD_Click(object sender, EventArgs e)
        {
            LOADINFOCONFIG();
        }

        /// <summary>
        /// Clears the selection the grid makes when binding, so no row looks picked after QEINFO
        /// rebinds it.
        /// </summary>
        private void dgvCustomerBI_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvCustomerBI.ClearSelection();
        }

        /// <summary>
        /// Writes the payment QR image for the selected order.
        /// </summary>
        private void btnGSQR_Click(object sender, EventArgs e)
        {
            GENERATEQRCODE();
        }

        /// <summary>
        /// Writes a 250 by 250 QR image that holds a UPI payment link for the amount in label16. It
        /// saves the image under a .jpg name and replaces any earlier image for the same order.
        /// defqr chooses between the bank account with IFSC and the UPI id. Nothing is written
        /// while currbillno or the needed bank field is empty. Errors only show their message; no
        /// database work happens here.
        /// </summary>
        private void GENERATEQRCODE()
        {
            try
            {
                if (!String.IsNullOrEmpty(currbillno))
                {
                    if (defqr.Equals("ACCOUNT QR"))
                    {
                        if (!String.IsNullOrEmpty(accountno))
                        {
                            // DisableECI leaves the ECI marker out of the symbol while the text is
                            // still encoded as UTF-8; 250 by 250 is the requested size in pixels.
                            optionqrcode = new QrCodeEncodingOptions
                            {
                                DisableECI = true,
                                CharacterSet = "UTF-8",
                                Width = 250,
                                Height = 250
                            };
                            BarcodeWriter qw1 = new BarcodeWriter();
                            qw1.Format = BarcodeFormat.QR_CODE;
                            qw1.Options = optionqrcode;
                            // A local that hides the qrcodetext field, so in this branch the field
                            // keeps its earlier value; the UPI-id branch below writes the field
                            // instead.
                            string qrcodetext = "";
                            qrcodetext = "upi://pay?pa=" + accountno + "@" + ifsccode + ".ifsc.npci&pn=" + accountname + "&am=" + label16.Text.Trim() + "&tn=" + tranremark + "&cu=INR&mode=02";

                            BarcodeWriter br1 = new BarcodeWriter();
                            br1.Options = optionqrcode;
                            br1.Format = BarcodeFormat.QR_CODE;
                            // BarcodeWriter.Write returns a Bitmap; it is copied into bm1, which
                            // is disposed after saving.
                            Bitmap bm1 = new Bitmap(br1.Write(qrcodetext));
                            // The file name is the folder, then pcode, "-", the order number
                            // passed through REPLACEPATTERN.GetReplaceValue, "-", session and
                            // "PQR.jpg". Example: path "D:\", pcode "P1", processed number "Q12"
                            // and session "S1" give D:\P1-Q12-S1PQR.jpg. No separator is added, so
                            // the folder strings must end with one.
                            if (System.IO.File.Exists((qronnetworkpath.Equals("N") ? path : networkpath) + pcode + "-" + REPLACEPATTERN.GetReplaceValue(currbillno) + "-" + session + "PQR.jpg"))
                            {
                                // Deletes the earlier image for the same POS, order and session so
                                // the new one takes its place.
                                System.IO.File.Delete((qronnetworkpath.Equals("N") ? path : networkpath) + pcode + "-" + REPLACEPATTERN.GetReplaceValue(currbillno) + "-" + session + "PQR.jpg");
                            }
                            bm1.Save((qronnetworkpath.Equals("N") ? path : networkpath) + pcode + "-" + REPLACEPATTERN.GetReplaceValue(currbillno) + "-" + session + "PQR.jpg");
                            bm1.Dispose();
                        }
                    }
                    else
                    {
                        // UPI-id branch, used for any defqr value other than exactly "ACCOUNT QR".
                        if (!String.IsNullOrEmpty(accountupi))
                        {
                            optionqrcode = new QrCodeEncodingOptions
                            {
                                DisableECI = true,
                                CharacterSet = "UTF-8",
                                Width = 250,
                                Height = 250
                            };
                            BarcodeWriter qw = new BarcodeWriter();
                            qw.Format = BarcodeFormat.QR_CODE;
                            qw.Options = optionqrcode;
                            qrcodetext = "";
                            qrcodetext = "upi://pay?pa=" + accountupi + "&pn=" + accountname + "&am=" + label16.Text.Trim() + "&tn=" + tranremark + "&cu=INR&mode=02";
                            // orgid and then sign are appended only when the bank row has them,
                            // and always in that order.
                            if (!String.IsNullOrEmpty(upiorgid))
                            {
                                qrcodetext = qrcodetext + "&orgid=" + upiorgid;
                            }
                            if (!String.IsNullOrEmpty(upiencodedsign))
                            {
                                qrcodetext = qrcodetext + "&sign=" + upiencodedsign;
                            }

                            BarcodeWriter br = new BarcodeWriter();
                            br.Options = optionqrcode;
                            br.Format = BarcodeFormat.QR_CODE;
                            Bitmap bm = new Bitmap(br.Write(qrcodetext));
                            if (System.IO.File.Exists((qronnetworkpath.Equals("N") ? path : networkpath) + pcode + "-" + REPLACEPATTERN.GetReplaceValue(currbillno) + "-" + session + "PQR.jpg"))
                            {
                                System.IO.File.Delete((qronnetworkpath.Equals("N") ? path : networkpath) + pcode + "-" + REPLACEPATTERN.GetReplaceValue(currbillno) + "-" + session + "PQR.jpg");
                            }
                            // Same file name rule as the account branch, so the two kinds of QR
                            // for one order overwrite each other.
                            bm.Save((qronnetworkpath.Equals("N") ? path : networkpath) + pcode + "-" + REPLACEPATTERN.GetReplaceValue(currbillno) + "-" + session + "PQR.jpg");
                            bm.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Opens a separate, non-modal ReprintQEForm for the selected order: it calls the form's
        /// QEARR through delPassData, then shows the form. The label14 control itself is passed,
        /// not its text, along with btype, sno and the context fields. currbillno is passed as it
        /// is, so it is empty when no order has been picked.
        /// </summary>
        private void btnSHOWBILL_Click(object sender, EventArgs e)
        {
            POS.Report.ReprintQEForm RTT = new POS.Report.ReprintQEForm();
            delPassData delObj1 = new delPassData(RTT.QEARR);
            // Arguments follow delPassData: order number, date label, format, sno, POS, location,
            // firm, session.
            delObj1(currbillno, label14, btype, sno, pcode, location, firm, session);
            RTT.Show();
        }

        #region Form controls

        /// <summary>
        /// The value labels are label2, label5 and label10 for the customer and label14, label16,
        /// label4 and label7 for the order; the rest are fixed captions.
        /// </summary>
        private Label label1, label2, label3, label5, label9, label10, label13, label14;
        private Label label15, label16, label6, label4, label8, label7;
        private ListBox listBox1;
        private DataGridView dgvCustomerBI;
        private Button btnPRINT, btnALLPRINT, btnWHATSAPP, btnALLWHATSAPP, btnGSQR, btnSHOWBILL;
        private PictureBox pbLOAD;
        /// <summary>
        /// Declaration order is not grid order; a column's grid index follows the AddRange array in
        /// InitControls.
        /// </summary>
        private DataGridViewTextBoxColumn Column1, Column2, Column5, Column6, Column3, Column4;

        #endregion
    }
}

/*
 * Collects the filters for a quotation/estimate report: POS code, date range, status and a from/to
 * order number. On load it reads session, firm and a starting date out of the owner window's
 * title, lists the firm's POS codes, then QEBIND fills both order-number lists for the current
 * status, POS, session and firm. Changing the POS or the status runs QEBIND again. OK passes the
 * chosen values to a new PENDINGQEFORM through delPassData and shows it. Every query reuses the
 * con, da and ds fields and closes con in its finally block.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Data.SqlClient;
using System.Drawing.Printing;
using POS.Report;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Newtonsoft.Json;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace POS
{
    public class PENDINGQE : Form
    {
        /// <summary>
        /// The constructor replaces this connection with one built from dlac's connection string.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Each query swaps in a new DataSet and adapter, so these fields hold only the most recent
        /// result.
        /// </summary>
        DataSet ds = new DataSet();
        SqlDataAdapter da;
        /// <summary>
        /// session and firm are set once in PENDINGQE_Load and then used as query parameters and
        /// passed on to the report form.
        /// </summary>
        string session;
        string firm;
        string fromdate;
        string todate;
        string frmorder;
        string toorder;

        private IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton New;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private DateTimePicker dateFrom;
        private DateTimePicker dateTo;
        private ComboBox cmbFrmOrder;
        private ComboBox cmbToOrder;
        private Button btnOK;
        private Button btnCLOSE;
        private ComboBox cmbPOS;
        private Label label5;
        private ComboBox cmbSTATUS;
        private Label label6;

        /// <summary>
        /// The signature matches PENDINGQEFORM.DATA. The POS and status combo boxes are passed as
        /// controls, not as their text.
        /// </summary>
        public delegate void delPassData(ComboBox poscode, string frmdt, string todt, ComboBox qestatus, string fromorder, string toorder, string ssn, string fm);

        public PENDINGQE()
        {
            // CreateConnection has to run first, because it is what fills SqlCon before its
            // ConnectionString is read.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void PENDINGQE_Load(object sender, EventArgs e)
        {
            try
            {
                // Owner must be set, or a NullReferenceException is caught below and shown. If the
                // title has no "--", IndexOf gives -1, so the whole title is searched. The session
                // is the first digits-dash-digits run, for example "12-13", or empty if none is
                // found.
                string firmname = Owner.Text;
                string sess = firmname.Substring(firmname.IndexOf("--") + 1);
                System.Text.RegularExpressions.Regex pat = new System.Text.RegularExpressions.Regex(@"(\d+)[-](\d+)");
                System.Text.RegularExpressions.Match mat = pat.Match(sess);
                session = mat.Value;

                string text2 = firmname;
                // The firm is the trimmed text between "->" and "-@-". If the title has neither,
                // it is empty.
                string pattern2 = "->(.*?)-@-";
                System.Text.RegularExpressions.Match match2 = System.Text.RegularExpressions.Regex.Match(text2, pattern2);
                firm = match2.Groups[1].Value.Trim();

                // If the title has no d/d/d date, f.Value is empty and Convert.ToDateTime throws.
                // The catch then skips the POS list and QEBIND. The parse follows the current
                // culture.
                System.Text.RegularExpressions.Regex frmdate = new System.Text.RegularExpressions.Regex(@"(\d+)[/](\d+)[/](\d+)");
                System.Text.RegularExpressions.Match f = frmdate.Match(firmname);
                // Mono's picker parses Text with its CustomFormat only, so the date goes in as a value.
                dateFrom.Value = Convert.ToDateTime(f.Value);
                // Both pickers start on the same date.
                dateTo.Value = Convert.ToDateTime(f.Value);
                string s2 = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                da = new SqlDataAdapter(s2, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_SaleInfo");
                // With no POS rows, cmbPOS stays unbound, and QEBIND below runs with an empty POS
                // code.
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    cmbPOS.DataSource = ds.Tables["APOS_SaleInfo"];
                    cmbPOS.DisplayMember = "POS_Code";
                    // The SelectedIndexChanged handler added in InitializeComponent can run QEBIND
                    // here as well as on the next line.
                    cmbPOS.SelectedIndex = 0;
                }
                QEBIND();
                cmbPOS.Focus();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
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
        /// Rebinds the from and to order lists to the current status, POS, session and firm. It is
        /// called on load, on POS change and on status text change.
        /// </summary>
        private void QEBIND()
        {
            try
            {
                cmbFrmOrder.Text = "";
                // Unbinding first means an empty result leaves the list blank instead of showing
                // the last list.
                cmbFrmOrder.DataSource = null;
                // Sorts by prefix, then by the number. The prefix is blanked out so PATINDEX finds
                // the first digit after it. With prefix "QE", "QE9" sorts as ("QE", 9) and "QE10"
                // as ("QE", 10), so QE9 comes first. A tail that cannot convert to INT raises a
                // SqlException, which is shown below.
                string s2 = "select Order_No from APOS_OrderPrint where Order_Status=@Order_Status and (Order_Type='Q-Quotation' or Order_Type='E-Estimate') and POS_Code=@POS_Code and Session=@Session and Firm=@Firm order by LEFT(APOS_OrderPrint.Order_No,PATINDEX('%[0-9]%',REPLACE(APOS_OrderPrint.Order_No,APOS_OrderPrint.Prefix,SPACE(Len(APOS_OrderPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_OrderPrint.Order_No,PATINDEX('%[0-9]%',REPLACE(APOS_OrderPrint.Order_No,APOS_OrderPrint.Prefix,SPACE(Len(APOS_OrderPrint.Prefix)))),LEN(APOS_OrderPrint.Order_No)))";
                da = new SqlDataAdapter(s2, con);
                da.SelectCommand.Parameters.AddWithValue("@Order_Status", cmbSTATUS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_OrderPrint");
                if (ds.Tables["APOS_OrderPrint"].Rows.Count > 0)
                {
                    cmbFrmOrder.DataSource = ds.Tables["APOS_OrderPrint"];
                    cmbFrmOrder.DisplayMember = "Order_No";
                    // An index of -1 leaves no order picked, so the box starts empty.
                    cmbFrmOrder.SelectedIndex = -1;
                }
                cmbToOrder.Text = "";
                cmbToOrder.DataSource = null;
                // The query runs again into its own DataSet. If both combos were bound to one
                // table, the form's BindingContext would make their selections move together.
                string s3 = "select Order_No from APOS_OrderPrint where Order_Status=@Order_Status and (Order_Type='Q-Quotation' or Order_Type='E-Estimate') and POS_Code=@POS_Code and Session=@Session and Firm=@Firm order by LEFT(APOS_OrderPrint.Order_No,PATINDEX('%[0-9]%',REPLACE(APOS_OrderPrint.Order_No,APOS_OrderPrint.Prefix,SPACE(Len(APOS_OrderPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_OrderPrint.Order_No,PATINDEX('%[0-9]%',REPLACE(APOS_OrderPrint.Order_No,APOS_OrderPrint.Prefix,SPACE(Len(APOS_OrderPrint.Prefix)))),LEN(APOS_OrderPrint.Order_No)))";
                da = new SqlDataAdapter(s3, con);
                da.SelectCommand.Parameters.AddWithValue("@Order_Status", cmbSTATUS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_OrderPrint");
                if (ds.Tables["APOS_OrderPrint"].Rows.Count > 0)
                {
                    cmbToOrder.DataSource = ds.Tables["APOS_OrderPrint"];
                    cmbToOrder.DisplayMember = "Order_No";
                    cmbToOrder.SelectedIndex = -1;
                }
            }
            catch (SqlException s1)
            {
                MessageBox.Show(s1.Message);
            }
            catch (Exception s1)
            {
                MessageBox.Show(s1.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The Text property gives the picker's custom format (day, full month name, year), not
            // a DateTime.
            fromdate = dateFrom.Text;
            todate = dateTo.Text;
            // This is whatever the box shows, and it is empty when no order was picked.
            frmorder = cmbFrmOrder.Text;
            toorder = cmbToOrder.Text;
            PENDINGQEFORM f = new PENDINGQEFORM();
            delPassData d = new delPassData(f.DATA);
            // Calling through the delegate is the same as calling f.DATA directly. It runs before
            // Show, so the report form has its values when it appears.
            d(cmbPOS, fromdate, todate, cmbSTATUS, frmorder, toorder, session, firm);
            f.Show();
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK)
            {
                Close();
            }
        }

        /// <summary>
        /// KeyPreview is on, so this sees keys before the focused control. Enter moves to the next
        /// tab stop without the beep, and Escape asks before closing.
        /// </summary>
        private void PENDINGORDER_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK)
                {
                    Close();
                }
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK)
            {
                Close();
            }
        }

        private void cmbPOS_KeyDown(object sender, KeyEventArgs e)
        {
            // Blocking Delete and every key press below makes cmbPOS pick-only, so its text always
            // comes from the bound list.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// The same lock as cmbPOS: the status can only be picked from its three items.
        /// </summary>
        private void cmbSTATUS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbSTATUS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Each change of the status text reloads both order lists.
        /// </summary>
        private void cmbSTATUS_TextChanged(object sender, EventArgs e)
        {
            QEBIND();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The cmbPOS SelectedIndexChanged lambda reruns QEBIND. Text "Completed"
        /// is set on cmbSTATUS before its TextChanged handler is attached, so building the form
        /// does not query.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PENDINGQE));
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.New = new ToolStripButton();
            this.toolStripButton3 = new ToolStripButton();
            this.toolStripButton4 = new ToolStripButton();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.dateFrom = new DateTimePicker();
            this.dateTo = new DateTimePicker();
            this.cmbFrmOrder = new ComboBox();
            this.cmbToOrder = new ComboBox();
            this.btnOK = new Button();
            this.btnCLOSE = new Button();
            this.cmbPOS = new ComboBox();
            this.label5 = new Label();
            this.cmbSTATUS = new ComboBox();
            this.label6 = new Label();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripClose,
            this.New,
            this.toolStripButton3,
            this.toolStripButton4});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(378, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = global::POS.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new Size(23, 22);
            this.toolStripClose.Text = "Close";
            this.toolStripClose.Click += new EventHandler(this.toolStripClose_Click);
            // 
            // New
            // 
            this.New.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.New.Image = global::POS.Properties.Resources._new;
            this.New.ImageTransparentColor = Color.Magenta;
            this.New.Name = "New";
            this.New.Size = new Size(23, 22);
            this.New.Text = "New";
            this.New.ToolTipText = "New";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = global::POS.Properties.Resources.alert;
            this.toolStripButton3.ImageTransparentColor = Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new Size(23, 22);
            this.toolStripButton3.Text = "toolStripButton3";
            this.toolStripButton3.ToolTipText = "Alert";
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = global::POS.Properties.Resources.print;
            this.toolStripButton4.ImageTransparentColor = Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new Size(23, 22);
            this.toolStripButton4.Text = "toolStripButton4";
            this.toolStripButton4.ToolTipText = "Print";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(35, 79);
            this.label1.Name = "label1";
            this.label1.Size = new Size(93, 19);
            this.label1.TabIndex = 2;
            this.label1.Text = "FROM DATE";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(35, 106);
            this.label2.Name = "label2";
            this.label2.Size = new Size(70, 19);
            this.label2.TabIndex = 3;
            this.label2.Text = "TO DATE";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(35, 163);
            this.label3.Name = "label3";
            this.label3.Size = new Size(110, 19);
            this.label3.TabIndex = 4;
            this.label3.Text = "FROM Q/E NO.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(35, 192);
            this.label4.Name = "label4";
            this.label4.Size = new Size(87, 19);
            this.label4.TabIndex = 5;
            this.label4.Text = "TO Q/E NO.";
            // 
            // dateFrom
            // 
            this.dateFrom.CustomFormat = "dd MMMM yyyy";
            this.dateFrom.Font = new Font("Tahoma", 11F);
            this.dateFrom.Format = DateTimePickerFormat.Custom;
            this.dateFrom.Location = new Point(164, 76);
            this.dateFrom.Name = "dateFrom";
            this.dateFrom.Size = new Size(170, 25);
            this.dateFrom.TabIndex = 2;
            // 
            // dateTo
            // 
            this.dateTo.CustomFormat = "dd MMMM yyyy";
            this.dateTo.Font = new Font("Tahoma", 11F);
            this.dateTo.Format = DateTimePickerFormat.Custom;
            this.dateTo.Location = new Point(164, 103);
            this.dateTo.Name = "dateTo";
            this.dateTo.Size = new Size(170, 25);
            this.dateTo.TabIndex = 3;
            // 
            // cmbFrmOrder
            // 
            this.cmbFrmOrder.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbFrmOrder.FormattingEnabled = true;
            this.cmbFrmOrder.Location = new Point(164, 159);
            this.cmbFrmOrder.Name = "cmbFrmOrder";
            this.cmbFrmOrder.Size = new Size(170, 27);
            this.cmbFrmOrder.TabIndex = 5;
            // 
            // cmbToOrder
            // 
            this.cmbToOrder.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbToOrder.FormattingEnabled = true;
            this.cmbToOrder.Location = new Point(164, 188);
            this.cmbToOrder.Name = "cmbToOrder";
            this.cmbToOrder.Size = new Size(170, 27);
            this.cmbToOrder.TabIndex = 6;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = SystemColors.ControlLightLight;
            this.btnOK.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Image = global::POS.Properties.Resources.ok;
            this.btnOK.ImageAlign = ContentAlignment.TopCenter;
            this.btnOK.Location = new Point(164, 231);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(85, 45);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = ContentAlignment.BottomCenter;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = SystemColors.ControlLightLight;
            this.btnCLOSE.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::POS.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new Point(248, 231);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new Size(85, 45);
            this.btnCLOSE.TabIndex = 8;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new EventHandler(this.btnCLOSE_Click);
            // 
            // cmbPOS
            // 
            this.cmbPOS.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbPOS.FormattingEnabled = true;
            this.cmbPOS.Location = new Point(164, 47);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Size = new Size(133, 27);
            this.cmbPOS.TabIndex = 1;
            this.cmbPOS.SelectedIndexChanged += (s, ev) => QEBIND();
            this.cmbPOS.KeyDown += new KeyEventHandler(this.cmbPOS_KeyDown);
            this.cmbPOS.KeyPress += new KeyPressEventHandler(this.cmbPOS_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(35, 51);
            this.label5.Name = "label5";
            this.label5.Size = new Size(79, 19);
            this.label5.TabIndex = 14;
            this.label5.Text = "POS CODE";
            // 
            // cmbSTATUS
            // 
            this.cmbSTATUS.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbSTATUS.FormattingEnabled = true;
            this.cmbSTATUS.Items.AddRange(new object[] {
            "Completed",
            "Pending",
            "Cancelled"});
            this.cmbSTATUS.Location = new Point(164, 130);
            this.cmbSTATUS.Name = "cmbSTATUS";
            this.cmbSTATUS.Size = new Size(170, 27);
            this.cmbSTATUS.TabIndex = 4;
            this.cmbSTATUS.Text = "Completed";
            this.cmbSTATUS.TextChanged += new EventHandler(this.cmbSTATUS_TextChanged);
            this.cmbSTATUS.KeyDown += new KeyEventHandler(this.cmbSTATUS_KeyDown);
            this.cmbSTATUS.KeyPress += new KeyPressEventHandler(this.cmbSTATUS_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new Point(35, 134);
            this.label6.Name = "label6";
            this.label6.Size = new Size(61, 19);
            this.label6.TabIndex = 16;
            this.label6.Text = "STATUS";
            // 
            // PENDINGQE
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(378, 303);
            this.Controls.Add(this.cmbSTATUS);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmbPOS);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbToOrder);
            this.Controls.Add(this.cmbFrmOrder);
            this.Controls.Add(this.dateTo);
            this.Controls.Add(this.dateFrom);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "PENDINGQE";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "COMP./PEND./CANC. QUOTATION/ESTIMATE";
            this.Load += new EventHandler(this.PENDINGQE_Load);
            this.KeyDown += new KeyEventHandler(this.PENDINGORDER_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

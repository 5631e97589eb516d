/*
 * Collects a POS code, a date range and a type, then opens KOTModifyForm with them. On load it
 * reads the session, the firm and a date out of the owner window's title, and fills the POS list
 * from the APOS_SaleInfo rows for that firm. OK passes the picker texts, both combo boxes, the
 * session and the firm to KOTModifyForm.DPData through a delPassData delegate, then shows that
 * form. Enter moves focus to the next control, and Escape or either close control asks for
 * confirmation before closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Printing;
using POS.Properties;
using POS.Report;

namespace POS
{
    public class KOTModifiedReport : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataSet ds;
        string fromdate;
        string todate;

        private IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private Button btnClose;
        private Button btnOK;
        private GroupBox groupBox1;
        private ComboBox cmbHoldType;
        private Label label4;
        private DateTimePicker dateTO;
        private Label label3;
        private DateTimePicker dateFROM;
        private ComboBox cmbPOS;
        private Label label2;
        private Label label1;

        public KOTModifiedReport()
        {
            dlac.CreateConnection();
            // The connection string is taken from dlac only after CreateConnection has run, so
            // those two calls must stay in this order.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// The combo boxes themselves are passed, not their values, so the receiving form reads
        /// whatever they hold when it uses them.
        /// </summary>
        public delegate void delPassData(string date, string tdate, ComboBox pos, ComboBox holdtype, string ssn, string fm);

        /// <summary>
        /// Set only in Load; if the title lacks the expected pattern, a failed regex match leaves
        /// it as an empty string.
        /// </summary>
        string session;
        string firm;
        private void KOTModifiedReport_Load(object sender, EventArgs e)
        {
            Login l = (Login)this.Owner;

            string text = Owner.Text;
            // If "--" is missing, IndexOf gives -1 and the +1 makes the whole title the search
            // text. For "A--5-6", IndexOf is 1, the substring is "-5-6", and the regex below
            // yields "5-6".
            string newString = text.Substring(text.IndexOf("--") + 1);
            Regex expression = new Regex(@"(\d+)[-](\d+)");
            Match results = expression.Match(newString);
            session = results.Value;

            // Takes the text between "->" and the first "-@-" after it, trimmed. For example, "x->
            // Main -@-" gives "Main".
            string pattern = @"->(.*?)-@-"; // Non-greedy match on filler
            Match m = Regex.Match(text, pattern);
            firm = m.Groups[1].Value.Trim();

            // The first number/number/number found anywhere in the title seeds both pickers.
            Regex expression2 = new Regex(@"(\d+)[/](\d+)[/](\d+)");
            Match results2 = expression2.Match(text);
            dateFROM.Text = results2.Value;
            dateTO.Text = results2.Value;

            try
            {
                string strsql;
                strsql = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                da = new SqlDataAdapter(strsql, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_SaleInfo");
                // With no rows, the POS list stays unbound and empty.
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    cmbPOS.DataSource = ds.Tables["APOS_SaleInfo"];
                    cmbPOS.DisplayMember = "POS_Code";
                    cmbPOS.SelectedIndex = 0;
                }

                this.ActiveControl = cmbPOS;
            }

            catch (SqlException sq)
            {
                MessageBox.Show(sq.Message, "Error 57", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 61", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Fill opens and closes the connection itself, so this Close only covers the case
                // where the connection was left open.
                con.Close();
            }
        }
        /// <summary>
        /// Each click builds a new report form; the dates go out as the pickers' display text in
        /// the "dd MMMM yyyy" format.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            fromdate = dateFROM.Text;
            todate = dateTO.Text;
            KOTModifyForm kotm = new KOTModifyForm();
            delPassData d = new delPassData(kotm.DPData);
            d(fromdate, todate, cmbPOS, cmbHoldType, session, firm);
            kotm.Show();
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        private void KOTModifiedReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // KeyPreview lets the form see Enter first; suppressing the key press stops the
                // focused control from also acting on it.
                e.SuppressKeyPress = true;
                this.SelectNextControl(ActiveControl, true, true, true, true);

            }
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    Close();
                }
            }
        }

        private void cmbPOS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                e.Handled = true;
        }

        /// <summary>
        /// Swallowing every key press, together with the Delete block above, means the selection
        /// can only come from the list.
        /// </summary>
        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbHoldType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                e.Handled = true;
        }

        private void cmbHoldType_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same lock as for the POS list, so the type stays one of the listed entries.
            e.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(KOTModifiedReport));
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.groupBox1 = new GroupBox();
            this.cmbHoldType = new ComboBox();
            this.label4 = new Label();
            this.dateTO = new DatePicker();
            this.label3 = new Label();
            this.dateFROM = new DatePicker();
            this.cmbPOS = new ComboBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.btnClose = new Button();
            this.btnOK = new Button();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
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
            this.toolStrip1.Size = new Size(372, 25);
            this.toolStrip1.TabIndex = 20;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = Resources.close_icon;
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
            this.toolStripNew.Image = Resources._new;
            this.toolStripNew.ImageTransparentColor = Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new Size(23, 22);
            this.toolStripNew.Text = "toolStripButton2";
            this.toolStripNew.ToolTipText = "New";
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = Resources.alert;
            this.toolStripAlert.ImageTransparentColor = Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new Size(23, 22);
            this.toolStripAlert.Text = "toolStripButton3";
            this.toolStripAlert.ToolTipText = "Alert";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = Resources.print;
            this.toolStripPrint.ImageTransparentColor = Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new Size(23, 22);
            this.toolStripPrint.Text = "toolStripButton4";
            this.toolStripPrint.ToolTipText = "Print";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbHoldType);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.dateTO);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.dateFROM);
            this.groupBox1.Controls.Add(this.cmbPOS);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = Color.FromArgb(192, 64, 0);
            this.groupBox1.Location = new Point(10, 33);
            this.groupBox1.Margin = new Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(3, 4, 3, 4);
            this.groupBox1.Size = new Size(355, 148);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // cmbHoldType
            // 
            this.cmbHoldType.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbHoldType.FormattingEnabled = true;
            this.cmbHoldType.Items.AddRange(new object[] {
            "C",
            "P",
            "D",
            "All"});
            this.cmbHoldType.Location = new Point(145, 107);
            this.cmbHoldType.Margin = new Padding(3, 4, 3, 4);
            this.cmbHoldType.Name = "cmbHoldType";
            this.cmbHoldType.Size = new Size(74, 27);
            this.cmbHoldType.TabIndex = 4;
            this.cmbHoldType.Text = "C";
            this.cmbHoldType.KeyDown += new KeyEventHandler(this.cmbHoldType_KeyDown);
            this.cmbHoldType.KeyPress += new KeyPressEventHandler(this.cmbHoldType_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(20, 110);
            this.label4.Name = "label4";
            this.label4.Size = new Size(45, 19);
            this.label4.TabIndex = 5;
            this.label4.Text = "TYPE";
            // 
            // dateTO
            // 
            this.dateTO.CustomFormat = "dd MMMM yyyy";
            this.dateTO.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateTO.Format = DateTimePickerFormat.Custom;
            this.dateTO.Location = new Point(145, 79);
            this.dateTO.Margin = new Padding(3, 4, 3, 4);
            this.dateTO.Name = "dateTO";
            this.dateTO.Size = new Size(183, 26);
            this.dateTO.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(20, 84);
            this.label3.Name = "label3";
            this.label3.Size = new Size(70, 19);
            this.label3.TabIndex = 4;
            this.label3.Text = "TO DATE";
            // 
            // dateFROM
            // 
            this.dateFROM.CustomFormat = "dd MMMM yyyy";
            this.dateFROM.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateFROM.Format = DateTimePickerFormat.Custom;
            this.dateFROM.Location = new Point(145, 51);
            this.dateFROM.Margin = new Padding(3, 4, 3, 4);
            this.dateFROM.Name = "dateFROM";
            this.dateFROM.Size = new Size(183, 26);
            this.dateFROM.TabIndex = 2;
            // 
            // cmbPOS
            // 
            this.cmbPOS.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbPOS.FormattingEnabled = true;
            this.cmbPOS.Location = new Point(145, 22);
            this.cmbPOS.Margin = new Padding(3, 4, 3, 4);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Size = new Size(117, 27);
            this.cmbPOS.TabIndex = 1;
            this.cmbPOS.KeyDown += new KeyEventHandler(this.cmbPOS_KeyDown);
            this.cmbPOS.KeyPress += new KeyPressEventHandler(this.cmbPOS_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(20, 56);
            this.label2.Name = "label2";
            this.label2.Size = new Size(93, 19);
            this.label2.TabIndex = 1;
            this.label2.Text = "FROM DATE";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(20, 25);
            this.label1.Name = "label1";
            this.label1.Size = new Size(79, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "POS CODE";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = SystemColors.ButtonHighlight;
            this.btnClose.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = Resources.close_icon;
            this.btnClose.ImageAlign = ContentAlignment.TopCenter;
            this.btnClose.Location = new Point(239, 186);
            this.btnClose.Margin = new Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(85, 45);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "CLOSE";
            this.btnClose.TextAlign = ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = SystemColors.ButtonHighlight;
            this.btnOK.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Image = Resources.ok;
            this.btnOK.ImageAlign = ContentAlignment.TopCenter;
            this.btnOK.Location = new Point(155, 186);
            this.btnOK.Margin = new Padding(3, 4, 3, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(85, 45);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = ContentAlignment.BottomCenter;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // KOTModifiedReport
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(372, 252);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "KOTModifiedReport";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "KOT Modified Report";
            this.Load += new EventHandler(this.KOTModifiedReport_Load);
            this.KeyDown += new KeyEventHandler(this.KOTModifiedReport_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

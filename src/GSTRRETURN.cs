/*
 * A dialog for choosing a return type from a fixed list and a from/to date range. On load it reads
 * the owner window's title to pull out a session value and a firm name into fields. Enter moves
 * focus to the next control, and Escape or the Close button asks for confirmation before closing.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace POS
{
    public class GSTRRETURN : Form
    {

        SqlConnection con = new SqlConnection();

        DataLAccess dlac = new DataLAccess();

        private System.ComponentModel.IContainer components;
        private Label label1;
        private ComboBox cmbGSTR;
        private Button btnGENERATE;
        private Button btnCLOSE;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private Label label2;
        private Label label3;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;

        public GSTRRETURN()
        {
            dlac.CreateConnection();
            // The connection reuses the helper's connection string, so CreateConnection must run
            // first.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        private string session;
        private string firm;
        private void GSTRRETURN_Load(object sender, EventArgs e)
        {
            try
            {

                // If the form was shown without an owner, this throws, the catch swallows it, and
                // session and firm stay null.
                string TitleLine = Owner.Text;
                // A missing "--" gives IndexOf -1, so +1 starts at 0 and the whole title is
                // searched. For "A--12-34", the substring is "-12-34" and the match is "12-34".
                string new_str = TitleLine.Substring(TitleLine.IndexOf("--") + 1);//Remove the characters before given string
                Regex re = new Regex("(\\d+)[-](\\d+)");
                Match match = re.Match(new_str);
                session = match.Value;

                string match_str = "->(.*?)-@-";
                // The firm is the text between "->" and the first "-@-". With no match,
                // Groups[1].Value is empty, so firm becomes "".
                Match WantedString = Regex.Match(TitleLine, match_str);
                firm = WantedString.Groups[1].Value.Trim();



            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        private void btnGENERATE_Click(object sender, EventArgs e)
        {
            try
            {
            }
            finally
            {
                con.Close();
            }
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        private void GSTRRETURN_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so this handler sees keys before the
            // focused control does.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                // The arguments mean forward, tab stops only, nested controls included, and wrap
                // from the last control to the first.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    Close();
                }
                return;
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GSTRRETURN));
            this.label1 = new Label();
            this.cmbGSTR = new ComboBox();
            this.btnGENERATE = new Button();
            this.btnCLOSE = new Button();
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.label2 = new Label();
            this.label3 = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.dateTimePicker2 = new DateTimePicker();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(27, 49);
            this.label1.Name = "label1";
            this.label1.Size = new Size(211, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "CHOOSE GST RETURN TYPE";
            // 
            // cmbGSTR
            // 
            this.cmbGSTR.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmbGSTR.FormattingEnabled = true;
            this.cmbGSTR.Items.AddRange(new object[] {
            "GSTR-1",
            "GSTR-2",
            "GSTR-3"});
            this.cmbGSTR.Location = new Point(253, 46);
            this.cmbGSTR.Name = "cmbGSTR";
            this.cmbGSTR.Size = new Size(199, 27);
            this.cmbGSTR.TabIndex = 1;
            this.cmbGSTR.Text = "-- CHOOSE --";
            // 
            // btnGENERATE
            // 
            this.btnGENERATE.BackColor = SystemColors.ButtonHighlight;
            this.btnGENERATE.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnGENERATE.ImageAlign = ContentAlignment.TopCenter;
            this.btnGENERATE.Location = new Point(253, 144);
            this.btnGENERATE.Name = "btnGENERATE";
            this.btnGENERATE.Size = new Size(100, 50);
            this.btnGENERATE.TabIndex = 4;
            this.btnGENERATE.Text = "GENERATE";
            this.btnGENERATE.TextAlign = ContentAlignment.BottomCenter;
            this.btnGENERATE.UseVisualStyleBackColor = false;
            this.btnGENERATE.Click += new EventHandler(this.btnGENERATE_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::POS.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new Point(352, 144);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new Size(100, 50);
            this.btnCLOSE.TabIndex = 5;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new EventHandler(this.btnCLOSE_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = Color.LightSalmon;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(511, 25);
            this.toolStrip1.TabIndex = 19;
            this.toolStrip1.Text = "toolStrip1";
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
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(142, 81);
            this.label2.Name = "label2";
            this.label2.Size = new Size(96, 19);
            this.label2.TabIndex = 20;
            this.label2.Text = "FROM DATE";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(166, 109);
            this.label3.Name = "label3";
            this.label3.Size = new Size(72, 19);
            this.label3.TabIndex = 21;
            this.label3.Text = "TO DATE";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CalendarFont = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker1.CustomFormat = "dd MMMM yyyy";
            this.dateTimePicker1.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new Point(253, 75);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(200, 26);
            this.dateTimePicker1.TabIndex = 2;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CalendarFont = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker2.CustomFormat = "dd MMMM yyyy";
            this.dateTimePicker2.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker2.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new Point(253, 103);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new Size(200, 26);
            this.dateTimePicker2.TabIndex = 3;
            // 
            // GSTRRETURN
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlLightLight;
            this.ClientSize = new Size(511, 227);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnGENERATE);
            this.Controls.Add(this.cmbGSTR);
            this.Controls.Add(this.label1);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "GSTRRETURN";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "GST RETURN";
            this.Load += new EventHandler(this.GSTRRETURN_Load);
            this.KeyDown += new KeyEventHandler(this.GSTRRETURN_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

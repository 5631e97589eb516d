using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class GSTOUTPUTREPORT
    {
        public delegate void delPASSDATA(string frmdt, string todt, string type, string ssn, string fm, string pos, string def, string hsnfrmt);

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.cmbRPTTYPE = new ComboBox();
            this.label5 = new Label();
            this.cmbPOS = new ComboBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.dateFROM = new DateTimePicker();
            this.dateTO = new DateTimePicker();
            this.btnOK = new Button();
            this.btnGNEXCEL = new Button();
            this.btnGENERATEJSON = new Button();
            this.btnCLOSE = new Button();
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            Font f = new Font("Cambria", 12F, FontStyle.Bold);
            this.label1.AutoSize = true; this.label1.Font = f; this.label1.Location = new Point(30, 40); this.label1.Text = "REPORT TYPE";
            this.cmbRPTTYPE.DropDownStyle = ComboBoxStyle.DropDownList; this.cmbRPTTYPE.Font = f;
            this.cmbRPTTYPE.Items.AddRange(new object[] { "--SELECT--", "ALL", "B2B", "B2CL", "B2CS", "HSN", "HSN-B2B", "HSN-B2C", "HSN-(B2B & B2C)", "CDNR", "DOC ISSUE" });
            this.cmbRPTTYPE.Location = new Point(180, 36); this.cmbRPTTYPE.Size = new Size(240, 27); this.cmbRPTTYPE.TabIndex = 0;
            this.cmbRPTTYPE.KeyPress += new KeyPressEventHandler(this.cmbRPTTYPE_KeyPress);
            this.cmbRPTTYPE.KeyDown += new KeyEventHandler(this.cmbRPTTYPE_KeyDown);
            this.label5.AutoSize = true; this.label5.Font = f; this.label5.Location = new Point(30, 75); this.label5.Text = "POS";
            this.cmbPOS.Font = f; this.cmbPOS.Location = new Point(180, 71); this.cmbPOS.Size = new Size(240, 27); this.cmbPOS.TabIndex = 1;
            this.cmbPOS.KeyPress += new KeyPressEventHandler(this.cmbPOS_KeyPress);
            this.cmbPOS.KeyDown += new KeyEventHandler(this.cmbPOS_KeyDown);
            this.cmbPOS.TextChanged += new System.EventHandler(this.cmbPOS_TextChanged);
            this.label2.AutoSize = true; this.label2.Font = f; this.label2.Location = new Point(30, 110); this.label2.Text = "FROM DATE";
            this.dateFROM.Font = f; this.dateFROM.Format = DateTimePickerFormat.Custom; this.dateFROM.CustomFormat = "dd/MM/yyyy";
            this.dateFROM.Location = new Point(180, 106); this.dateFROM.Size = new Size(240, 27); this.dateFROM.TabIndex = 2;
            this.label3.AutoSize = true; this.label3.Font = f; this.label3.Location = new Point(30, 145); this.label3.Text = "TO DATE";
            this.dateTO.Font = f; this.dateTO.Format = DateTimePickerFormat.Custom; this.dateTO.CustomFormat = "dd/MM/yyyy";
            this.dateTO.Location = new Point(180, 141); this.dateTO.Size = new Size(240, 27); this.dateTO.TabIndex = 3;
            this.btnOK.Font = f; this.btnOK.Location = new Point(20, 190); this.btnOK.Size = new Size(100, 50); this.btnOK.TabIndex = 4; this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnGNEXCEL.Font = f; this.btnGNEXCEL.Location = new Point(125, 190); this.btnGNEXCEL.Size = new Size(100, 50); this.btnGNEXCEL.TabIndex = 5; this.btnGNEXCEL.Text = "CSV";
            this.btnGNEXCEL.Click += new System.EventHandler(this.btnGNEXCEL_Click);
            this.btnGENERATEJSON.Font = f; this.btnGENERATEJSON.Location = new Point(230, 190); this.btnGENERATEJSON.Size = new Size(100, 50); this.btnGENERATEJSON.TabIndex = 6; this.btnGENERATEJSON.Text = "JSON";
            this.btnGENERATEJSON.Click += new System.EventHandler(this.btnGENERATEJSON_Click);
            this.btnCLOSE.Font = f; this.btnCLOSE.Location = new Point(335, 190); this.btnCLOSE.Size = new Size(100, 50); this.btnCLOSE.TabIndex = 7; this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripClose, this.toolStripNew, this.toolStripAlert, this.toolStripPrint });
            this.toolStripClose.Text = "Close"; this.toolStripNew.Text = "New"; this.toolStripAlert.Text = "Alert"; this.toolStripPrint.Text = "Print";
            this.toolStripClose.Click += new System.EventHandler(this.toolStripClose_Click);
            this.ClientSize = new Size(460, 260);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnGENERATEJSON);
            this.Controls.Add(this.btnGNEXCEL);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dateTO);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dateFROM);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbPOS);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbRPTTYPE);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "GSTOUTPUTREPORT";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "GST OUTPUT REPORT";
            this.Load += new System.EventHandler(this.GSTOUTPUTREPORT_Load);
            this.KeyDown += new KeyEventHandler(this.GSTOUTPUTREPORT_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

namespace POS
{
    partial class External_Device
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(External_Device));
            this.tabED = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gbMsg = new System.Windows.Forms.GroupBox();
            this.txtMsgL2 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.gbPSetup = new System.Windows.Forms.GroupBox();
            this.cmbPDCOMPORT = new System.Windows.Forms.ComboBox();
            this.btnDefault = new System.Windows.Forms.Button();
            this.btnTPDisplay = new System.Windows.Forms.Button();
            this.txtCodePage = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chkPDMsgDefault = new System.Windows.Forms.CheckBox();
            this.txtMsgL1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkActivatePD = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.gbSetSeq = new System.Windows.Forms.GroupBox();
            this.txtESeq = new System.Windows.Forms.TextBox();
            this.txtSSeq = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.chkCRActivate = new System.Windows.Forms.CheckBox();
            this.gbPortSetup = new System.Windows.Forms.GroupBox();
            this.cmbCRCOMPORT = new System.Windows.Forms.ComboBox();
            this.btnCRDefault = new System.Windows.Forms.Button();
            this.txtCRSetting = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.gbCDSetting = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.btnTestDrawer = new System.Windows.Forms.Button();
            this.cmbSPort = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbCDModel = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.rbtnLPTPort = new System.Windows.Forms.RadioButton();
            this.rbtnSPort = new System.Windows.Forms.RadioButton();
            this.txtOString = new System.Windows.Forms.TextBox();
            this.txtCPSetting = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.chkActivate = new System.Windows.Forms.CheckBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.gbWSSetting = new System.Windows.Forms.GroupBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.btnTestScale = new System.Windows.Forms.Button();
            this.cmbWSPort = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbWCDModel = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.rbtnWSPort = new System.Windows.Forms.RadioButton();
            this.txtWCPSetting = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.chkWSActivate = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.tabED.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gbMsg.SuspendLayout();
            this.gbPSetup.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.gbSetSeq.SuspendLayout();
            this.gbPortSetup.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.gbCDSetting.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.gbWSSetting.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabED
            // 
            this.tabED.Controls.Add(this.tabPage1);
            this.tabED.Controls.Add(this.tabPage2);
            this.tabED.Controls.Add(this.tabPage3);
            this.tabED.Controls.Add(this.tabPage4);
            this.tabED.Location = new System.Drawing.Point(9, 38);
            this.tabED.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabED.Name = "tabED";
            this.tabED.SelectedIndex = 0;
            this.tabED.Size = new System.Drawing.Size(569, 313);
            this.tabED.TabIndex = 0;
            this.tabED.SelectedIndexChanged += new System.EventHandler(this.tabED_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.tabPage1.Controls.Add(this.gbMsg);
            this.tabPage1.Controls.Add(this.chkActivatePD);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Size = new System.Drawing.Size(561, 284);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Pole Display Setup";
            // 
            // gbMsg
            // 
            this.gbMsg.Controls.Add(this.txtMsgL2);
            this.gbMsg.Controls.Add(this.label14);
            this.gbMsg.Controls.Add(this.gbPSetup);
            this.gbMsg.Controls.Add(this.chkPDMsgDefault);
            this.gbMsg.Controls.Add(this.txtMsgL1);
            this.gbMsg.Controls.Add(this.label1);
            this.gbMsg.ForeColor = System.Drawing.Color.DarkBlue;
            this.gbMsg.Location = new System.Drawing.Point(42, 39);
            this.gbMsg.Name = "gbMsg";
            this.gbMsg.Size = new System.Drawing.Size(480, 228);
            this.gbMsg.TabIndex = 2;
            this.gbMsg.TabStop = false;
            this.gbMsg.Text = "Message";
            // 
            // txtMsgL2
            // 
            this.txtMsgL2.Location = new System.Drawing.Point(142, 48);
            this.txtMsgL2.MaxLength = 40;
            this.txtMsgL2.Name = "txtMsgL2";
            this.txtMsgL2.Size = new System.Drawing.Size(163, 23);
            this.txtMsgL2.TabIndex = 3;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(50, 50);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(81, 16);
            this.label14.TabIndex = 8;
            this.label14.Text = "Message(L2)";
            // 
            // gbPSetup
            // 
            this.gbPSetup.Controls.Add(this.cmbPDCOMPORT);
            this.gbPSetup.Controls.Add(this.btnDefault);
            this.gbPSetup.Controls.Add(this.btnTPDisplay);
            this.gbPSetup.Controls.Add(this.txtCodePage);
            this.gbPSetup.Controls.Add(this.label3);
            this.gbPSetup.Controls.Add(this.label2);
            this.gbPSetup.ForeColor = System.Drawing.Color.DarkBlue;
            this.gbPSetup.Location = new System.Drawing.Point(53, 73);
            this.gbPSetup.Name = "gbPSetup";
            this.gbPSetup.Size = new System.Drawing.Size(400, 142);
            this.gbPSetup.TabIndex = 5;
            this.gbPSetup.TabStop = false;
            this.gbPSetup.Text = "Port Setup";
            // 
            // cmbPDCOMPORT
            // 
            this.cmbPDCOMPORT.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPDCOMPORT.FormattingEnabled = true;
            this.cmbPDCOMPORT.Location = new System.Drawing.Point(97, 28);
            this.cmbPDCOMPORT.Name = "cmbPDCOMPORT";
            this.cmbPDCOMPORT.Size = new System.Drawing.Size(91, 24);
            this.cmbPDCOMPORT.TabIndex = 23;
            // 
            // btnDefault
            // 
            this.btnDefault.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnDefault.ForeColor = System.Drawing.Color.Black;
            this.btnDefault.Location = new System.Drawing.Point(247, 93);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(75, 40);
            this.btnDefault.TabIndex = 8;
            this.btnDefault.Text = "Default";
            this.btnDefault.UseVisualStyleBackColor = false;
            // 
            // btnTPDisplay
            // 
            this.btnTPDisplay.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnTPDisplay.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTPDisplay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.btnTPDisplay.Location = new System.Drawing.Point(22, 93);
            this.btnTPDisplay.Name = "btnTPDisplay";
            this.btnTPDisplay.Size = new System.Drawing.Size(126, 40);
            this.btnTPDisplay.TabIndex = 7;
            this.btnTPDisplay.Text = "Test Pole Display";
            this.btnTPDisplay.UseVisualStyleBackColor = false;
            this.btnTPDisplay.Click += new System.EventHandler(this.btnTPDisplay_Click);
            // 
            // txtCodePage
            // 
            this.txtCodePage.Location = new System.Drawing.Point(97, 54);
            this.txtCodePage.MaxLength = 10;
            this.txtCodePage.Name = "txtCodePage";
            this.txtCodePage.Size = new System.Drawing.Size(91, 23);
            this.txtCodePage.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(19, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 16);
            this.label3.TabIndex = 1;
            this.label3.Text = "Code Page";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(19, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Comm Port";
            // 
            // chkPDMsgDefault
            // 
            this.chkPDMsgDefault.AutoSize = true;
            this.chkPDMsgDefault.ForeColor = System.Drawing.Color.Black;
            this.chkPDMsgDefault.Location = new System.Drawing.Point(311, 50);
            this.chkPDMsgDefault.Name = "chkPDMsgDefault";
            this.chkPDMsgDefault.Size = new System.Drawing.Size(67, 20);
            this.chkPDMsgDefault.TabIndex = 4;
            this.chkPDMsgDefault.Text = "Default";
            this.chkPDMsgDefault.UseVisualStyleBackColor = true;
            // 
            // txtMsgL1
            // 
            this.txtMsgL1.Location = new System.Drawing.Point(142, 23);
            this.txtMsgL1.MaxLength = 40;
            this.txtMsgL1.Name = "txtMsgL1";
            this.txtMsgL1.Size = new System.Drawing.Size(163, 23);
            this.txtMsgL1.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(50, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 16);
            this.label1.TabIndex = 6;
            this.label1.Text = "Message(L1)";
            // 
            // chkActivatePD
            // 
            this.chkActivatePD.AutoSize = true;
            this.chkActivatePD.ForeColor = System.Drawing.Color.Black;
            this.chkActivatePD.Location = new System.Drawing.Point(23, 16);
            this.chkActivatePD.Name = "chkActivatePD";
            this.chkActivatePD.Size = new System.Drawing.Size(144, 20);
            this.chkActivatePD.TabIndex = 1;
            this.chkActivatePD.Text = "Activate Pole Display";
            this.chkActivatePD.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.tabPage2.Controls.Add(this.gbSetSeq);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.chkCRActivate);
            this.tabPage2.Controls.Add(this.gbPortSetup);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage2.Size = new System.Drawing.Size(561, 284);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Card Reader Setup";
            // 
            // gbSetSeq
            // 
            this.gbSetSeq.Controls.Add(this.txtESeq);
            this.gbSetSeq.Controls.Add(this.txtSSeq);
            this.gbSetSeq.Controls.Add(this.label7);
            this.gbSetSeq.Controls.Add(this.label8);
            this.gbSetSeq.ForeColor = System.Drawing.Color.DarkBlue;
            this.gbSetSeq.Location = new System.Drawing.Point(84, 185);
            this.gbSetSeq.Name = "gbSetSeq";
            this.gbSetSeq.Size = new System.Drawing.Size(387, 68);
            this.gbSetSeq.TabIndex = 6;
            this.gbSetSeq.TabStop = false;
            this.gbSetSeq.Text = "Set Sequence";
            // 
            // txtESeq
            // 
            this.txtESeq.Location = new System.Drawing.Point(295, 28);
            this.txtESeq.Name = "txtESeq";
            this.txtESeq.Size = new System.Drawing.Size(83, 23);
            this.txtESeq.TabIndex = 8;
            // 
            // txtSSeq
            // 
            this.txtSSeq.Location = new System.Drawing.Point(123, 28);
            this.txtSSeq.Name = "txtSSeq";
            this.txtSSeq.Size = new System.Drawing.Size(73, 23);
            this.txtSSeq.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(200, 31);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 16);
            this.label7.TabIndex = 10;
            this.label7.Text = "End Sequence";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(24, 31);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(96, 16);
            this.label8.TabIndex = 9;
            this.label8.Text = "Start Sequence";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.DarkBlue;
            this.label6.Location = new System.Drawing.Point(162, 166);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(219, 16);
            this.label6.TabIndex = 6;
            this.label6.Text = "Com 3 Port is used for MSR in Touch";
            // 
            // chkCRActivate
            // 
            this.chkCRActivate.AutoSize = true;
            this.chkCRActivate.ForeColor = System.Drawing.Color.Black;
            this.chkCRActivate.Location = new System.Drawing.Point(18, 19);
            this.chkCRActivate.Name = "chkCRActivate";
            this.chkCRActivate.Size = new System.Drawing.Size(148, 20);
            this.chkCRActivate.TabIndex = 1;
            this.chkCRActivate.Text = "Activate Card Reader";
            this.chkCRActivate.UseVisualStyleBackColor = true;
            // 
            // gbPortSetup
            // 
            this.gbPortSetup.Controls.Add(this.cmbCRCOMPORT);
            this.gbPortSetup.Controls.Add(this.btnCRDefault);
            this.gbPortSetup.Controls.Add(this.txtCRSetting);
            this.gbPortSetup.Controls.Add(this.label4);
            this.gbPortSetup.Controls.Add(this.label5);
            this.gbPortSetup.ForeColor = System.Drawing.Color.DarkBlue;
            this.gbPortSetup.Location = new System.Drawing.Point(84, 53);
            this.gbPortSetup.Name = "gbPortSetup";
            this.gbPortSetup.Size = new System.Drawing.Size(387, 110);
            this.gbPortSetup.TabIndex = 2;
            this.gbPortSetup.TabStop = false;
            this.gbPortSetup.Text = "Port Setup";
            // 
            // cmbCRCOMPORT
            // 
            this.cmbCRCOMPORT.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCRCOMPORT.FormattingEnabled = true;
            this.cmbCRCOMPORT.Location = new System.Drawing.Point(84, 25);
            this.cmbCRCOMPORT.Name = "cmbCRCOMPORT";
            this.cmbCRCOMPORT.Size = new System.Drawing.Size(81, 24);
            this.cmbCRCOMPORT.TabIndex = 24;
            // 
            // btnCRDefault
            // 
            this.btnCRDefault.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCRDefault.ForeColor = System.Drawing.Color.Black;
            this.btnCRDefault.Location = new System.Drawing.Point(149, 64);
            this.btnCRDefault.Name = "btnCRDefault";
            this.btnCRDefault.Size = new System.Drawing.Size(75, 40);
            this.btnCRDefault.TabIndex = 5;
            this.btnCRDefault.Text = "Default";
            this.btnCRDefault.UseVisualStyleBackColor = false;
            // 
            // txtCRSetting
            // 
            this.txtCRSetting.Location = new System.Drawing.Point(226, 25);
            this.txtCRSetting.Name = "txtCRSetting";
            this.txtCRSetting.Size = new System.Drawing.Size(148, 23);
            this.txtCRSetting.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(176, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 16);
            this.label4.TabIndex = 1;
            this.label4.Text = "Setting";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(6, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 16);
            this.label5.TabIndex = 0;
            this.label5.Text = "Comm Port";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.tabPage3.Controls.Add(this.gbCDSetting);
            this.tabPage3.Controls.Add(this.chkActivate);
            this.tabPage3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(561, 284);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Cash Drawer Setup";
            // 
            // gbCDSetting
            // 
            this.gbCDSetting.Controls.Add(this.label13);
            this.gbCDSetting.Controls.Add(this.btnTestDrawer);
            this.gbCDSetting.Controls.Add(this.cmbSPort);
            this.gbCDSetting.Controls.Add(this.label12);
            this.gbCDSetting.Controls.Add(this.cmbCDModel);
            this.gbCDSetting.Controls.Add(this.label11);
            this.gbCDSetting.Controls.Add(this.rbtnLPTPort);
            this.gbCDSetting.Controls.Add(this.rbtnSPort);
            this.gbCDSetting.Controls.Add(this.txtOString);
            this.gbCDSetting.Controls.Add(this.txtCPSetting);
            this.gbCDSetting.Controls.Add(this.label9);
            this.gbCDSetting.Controls.Add(this.label10);
            this.gbCDSetting.ForeColor = System.Drawing.Color.DarkBlue;
            this.gbCDSetting.Location = new System.Drawing.Point(27, 39);
            this.gbCDSetting.Name = "gbCDSetting";
            this.gbCDSetting.Size = new System.Drawing.Size(509, 217);
            this.gbCDSetting.TabIndex = 2;
            this.gbCDSetting.TabStop = false;
            this.gbCDSetting.Text = "Cash Drawer Setting";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.DarkBlue;
            this.label13.Location = new System.Drawing.Point(275, 55);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(219, 16);
            this.label13.TabIndex = 30;
            this.label13.Text = "Com 3 Port is used for MSR in Touch";
            // 
            // btnTestDrawer
            // 
            this.btnTestDrawer.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnTestDrawer.ForeColor = System.Drawing.Color.Black;
            this.btnTestDrawer.Location = new System.Drawing.Point(180, 170);
            this.btnTestDrawer.Name = "btnTestDrawer";
            this.btnTestDrawer.Size = new System.Drawing.Size(105, 40);
            this.btnTestDrawer.TabIndex = 9;
            this.btnTestDrawer.Text = "Test Drawer";
            this.btnTestDrawer.UseVisualStyleBackColor = false;
            // 
            // cmbSPort
            // 
            this.cmbSPort.FormattingEnabled = true;
            this.cmbSPort.Location = new System.Drawing.Point(180, 85);
            this.cmbSPort.Name = "cmbSPort";
            this.cmbSPort.Size = new System.Drawing.Size(68, 24);
            this.cmbSPort.TabIndex = 6;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(21, 88);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(68, 16);
            this.label12.TabIndex = 29;
            this.label12.Text = "Serial Port";
            // 
            // cmbCDModel
            // 
            this.cmbCDModel.FormattingEnabled = true;
            this.cmbCDModel.Location = new System.Drawing.Point(89, 27);
            this.cmbCDModel.Name = "cmbCDModel";
            this.cmbCDModel.Size = new System.Drawing.Size(121, 24);
            this.cmbCDModel.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(21, 30);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(62, 16);
            this.label11.TabIndex = 28;
            this.label11.Text = "CD Model";
            // 
            // rbtnLPTPort
            // 
            this.rbtnLPTPort.AutoSize = true;
            this.rbtnLPTPort.ForeColor = System.Drawing.Color.Black;
            this.rbtnLPTPort.Location = new System.Drawing.Point(190, 54);
            this.rbtnLPTPort.Name = "rbtnLPTPort";
            this.rbtnLPTPort.Size = new System.Drawing.Size(74, 20);
            this.rbtnLPTPort.TabIndex = 5;
            this.rbtnLPTPort.TabStop = true;
            this.rbtnLPTPort.Text = "LPT Port";
            this.rbtnLPTPort.UseVisualStyleBackColor = true;
            // 
            // rbtnSPort
            // 
            this.rbtnSPort.AutoSize = true;
            this.rbtnSPort.ForeColor = System.Drawing.Color.Black;
            this.rbtnSPort.Location = new System.Drawing.Point(89, 54);
            this.rbtnSPort.Name = "rbtnSPort";
            this.rbtnSPort.Size = new System.Drawing.Size(86, 20);
            this.rbtnSPort.TabIndex = 4;
            this.rbtnSPort.TabStop = true;
            this.rbtnSPort.Text = "Serial Port";
            this.rbtnSPort.UseVisualStyleBackColor = true;
            // 
            // txtOString
            // 
            this.txtOString.Location = new System.Drawing.Point(180, 136);
            this.txtOString.Name = "txtOString";
            this.txtOString.Size = new System.Drawing.Size(118, 23);
            this.txtOString.TabIndex = 8;
            // 
            // txtCPSetting
            // 
            this.txtCPSetting.Location = new System.Drawing.Point(180, 111);
            this.txtCPSetting.Name = "txtCPSetting";
            this.txtCPSetting.Size = new System.Drawing.Size(118, 23);
            this.txtCPSetting.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(21, 139);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(84, 16);
            this.label9.TabIndex = 27;
            this.label9.Text = "Output String";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(21, 114);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(153, 16);
            this.label10.TabIndex = 25;
            this.label10.Text = "Comm Parameter Setting";
            // 
            // chkActivate
            // 
            this.chkActivate.AutoSize = true;
            this.chkActivate.ForeColor = System.Drawing.Color.Black;
            this.chkActivate.Location = new System.Drawing.Point(15, 14);
            this.chkActivate.Name = "chkActivate";
            this.chkActivate.Size = new System.Drawing.Size(76, 20);
            this.chkActivate.TabIndex = 1;
            this.chkActivate.Text = "Activate ";
            this.chkActivate.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.tabPage4.Controls.Add(this.gbWSSetting);
            this.tabPage4.Controls.Add(this.chkWSActivate);
            this.tabPage4.Location = new System.Drawing.Point(4, 25);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(561, 284);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Weighing Scale";
            // 
            // gbWSSetting
            // 
            this.gbWSSetting.Controls.Add(this.richTextBox1);
            this.gbWSSetting.Controls.Add(this.btnTestScale);
            this.gbWSSetting.Controls.Add(this.cmbWSPort);
            this.gbWSSetting.Controls.Add(this.label15);
            this.gbWSSetting.Controls.Add(this.cmbWCDModel);
            this.gbWSSetting.Controls.Add(this.label16);
            this.gbWSSetting.Controls.Add(this.rbtnWSPort);
            this.gbWSSetting.Controls.Add(this.txtWCPSetting);
            this.gbWSSetting.Controls.Add(this.label18);
            this.gbWSSetting.ForeColor = System.Drawing.Color.DarkBlue;
            this.gbWSSetting.Location = new System.Drawing.Point(32, 46);
            this.gbWSSetting.Name = "gbWSSetting";
            this.gbWSSetting.Size = new System.Drawing.Size(502, 206);
            this.gbWSSetting.TabIndex = 2;
            this.gbWSSetting.TabStop = false;
            this.gbWSSetting.Text = "Weighing Scale Settings";
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(284, 71);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(194, 69);
            this.richTextBox1.TabIndex = 7;
            this.richTextBox1.Text = "";
            // 
            // btnTestScale
            // 
            this.btnTestScale.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnTestScale.ForeColor = System.Drawing.Color.Black;
            this.btnTestScale.Location = new System.Drawing.Point(175, 146);
            this.btnTestScale.Name = "btnTestScale";
            this.btnTestScale.Size = new System.Drawing.Size(105, 40);
            this.btnTestScale.TabIndex = 8;
            this.btnTestScale.Text = "Test Scale";
            this.btnTestScale.UseVisualStyleBackColor = false;
            // 
            // cmbWSPort
            // 
            this.cmbWSPort.FormattingEnabled = true;
            this.cmbWSPort.Location = new System.Drawing.Point(175, 89);
            this.cmbWSPort.Name = "cmbWSPort";
            this.cmbWSPort.Size = new System.Drawing.Size(77, 24);
            this.cmbWSPort.TabIndex = 5;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(16, 92);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(68, 16);
            this.label15.TabIndex = 37;
            this.label15.Text = "Serial Port";
            // 
            // cmbWCDModel
            // 
            this.cmbWCDModel.FormattingEnabled = true;
            this.cmbWCDModel.Location = new System.Drawing.Point(84, 21);
            this.cmbWCDModel.Name = "cmbWCDModel";
            this.cmbWCDModel.Size = new System.Drawing.Size(121, 24);
            this.cmbWCDModel.TabIndex = 3;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(16, 24);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(62, 16);
            this.label16.TabIndex = 36;
            this.label16.Text = "CD Model";
            // 
            // rbtnWSPort
            // 
            this.rbtnWSPort.AutoSize = true;
            this.rbtnWSPort.Checked = true;
            this.rbtnWSPort.ForeColor = System.Drawing.Color.Black;
            this.rbtnWSPort.Location = new System.Drawing.Point(84, 51);
            this.rbtnWSPort.Name = "rbtnWSPort";
            this.rbtnWSPort.Size = new System.Drawing.Size(86, 20);
            this.rbtnWSPort.TabIndex = 4;
            this.rbtnWSPort.TabStop = true;
            this.rbtnWSPort.Text = "Serial Port";
            this.rbtnWSPort.UseVisualStyleBackColor = true;
            // 
            // txtWCPSetting
            // 
            this.txtWCPSetting.Location = new System.Drawing.Point(175, 115);
            this.txtWCPSetting.Name = "txtWCPSetting";
            this.txtWCPSetting.Size = new System.Drawing.Size(105, 23);
            this.txtWCPSetting.TabIndex = 6;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(16, 118);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(153, 16);
            this.label18.TabIndex = 35;
            this.label18.Text = "Comm Parameter Setting";
            // 
            // chkWSActivate
            // 
            this.chkWSActivate.AutoSize = true;
            this.chkWSActivate.ForeColor = System.Drawing.Color.Black;
            this.chkWSActivate.Location = new System.Drawing.Point(12, 19);
            this.chkWSActivate.Name = "chkWSActivate";
            this.chkWSActivate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkWSActivate.Size = new System.Drawing.Size(80, 20);
            this.chkWSActivate.TabIndex = 1;
            this.chkWSActivate.Text = "  Activate";
            this.chkWSActivate.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSave.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Image = global::POS.Properties.Resources.save1;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSave.Location = new System.Drawing.Point(429, 353);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(73, 43);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnClose.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = global::POS.Properties.Resources.close_icon;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClose.Location = new System.Drawing.Point(501, 353);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(73, 43);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "Clos&e";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(587, 25);
            this.toolStrip1.TabIndex = 17;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = global::POS.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new System.Drawing.Size(23, 22);
            this.toolStripClose.Text = "toolStripButton1";
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += new System.EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = global::POS.Properties.Resources._new;
            this.toolStripNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new System.Drawing.Size(23, 22);
            this.toolStripNew.Text = "toolStripButton2";
            this.toolStripNew.ToolTipText = "New";
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = global::POS.Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new System.Drawing.Size(23, 22);
            this.toolStripAlert.Text = "toolStripButton3";
            this.toolStripAlert.ToolTipText = "Alert";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = global::POS.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new System.Drawing.Size(23, 22);
            this.toolStripPrint.Text = "toolStripButton4";
            this.toolStripPrint.ToolTipText = "Print";
            // 
            // External_Device
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(587, 400);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tabED);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "External_Device";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EXTERNAL DEVICE SETUP";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.External_Device_FormClosed);
            this.Load += new System.EventHandler(this.External_Device_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.External_Device_KeyDown);
            this.tabED.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.gbMsg.ResumeLayout(false);
            this.gbMsg.PerformLayout();
            this.gbPSetup.ResumeLayout(false);
            this.gbPSetup.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.gbSetSeq.ResumeLayout(false);
            this.gbSetSeq.PerformLayout();
            this.gbPortSetup.ResumeLayout(false);
            this.gbPortSetup.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.gbCDSetting.ResumeLayout(false);
            this.gbCDSetting.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.gbWSSetting.ResumeLayout(false);
            this.gbWSSetting.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TabControl tabED;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.CheckBox chkActivatePD;
        private System.Windows.Forms.GroupBox gbPortSetup;
        private System.Windows.Forms.Button btnCRDefault;
        private System.Windows.Forms.TextBox txtCRSetting;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chkCRActivate;
        private System.Windows.Forms.CheckBox chkActivate;
        private System.Windows.Forms.CheckBox chkWSActivate;
        private System.Windows.Forms.GroupBox gbMsg;
        private System.Windows.Forms.GroupBox gbPSetup;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.Button btnTPDisplay;
        private System.Windows.Forms.TextBox txtCodePage;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkPDMsgDefault;
        private System.Windows.Forms.TextBox txtMsgL1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gbCDSetting;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnTestDrawer;
        private System.Windows.Forms.ComboBox cmbSPort;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cmbCDModel;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.RadioButton rbtnLPTPort;
        private System.Windows.Forms.RadioButton rbtnSPort;
        private System.Windows.Forms.TextBox txtOString;
        private System.Windows.Forms.TextBox txtCPSetting;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox gbWSSetting;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Button btnTestScale;
        private System.Windows.Forms.ComboBox cmbWSPort;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cmbWCDModel;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.RadioButton rbtnWSPort;
        private System.Windows.Forms.TextBox txtWCPSetting;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.GroupBox gbSetSeq;
        private System.Windows.Forms.TextBox txtESeq;
        private System.Windows.Forms.TextBox txtSSeq;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.TextBox txtMsgL2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cmbPDCOMPORT;
        private System.Windows.Forms.ComboBox cmbCRCOMPORT;
        private System.IO.Ports.SerialPort serialPort1;
    }
}

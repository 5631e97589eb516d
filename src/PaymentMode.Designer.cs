using System;
using System.Drawing;
using System.Resources;
using System.Runtime;
using System.Windows.Forms;

namespace POS
{
	public partial class PAYMENTMODE : Form
	{
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PAYMENTMODE));
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            rbtnCASH = new System.Windows.Forms.RadioButton();
            rbtnCARD = new System.Windows.Forms.RadioButton();
            rbtnBANKTRANSFER = new System.Windows.Forms.RadioButton();
            rbtnCHEQUE = new System.Windows.Forms.RadioButton();
            rbtnLOYALTYCARD = new System.Windows.Forms.RadioButton();
            rbtnCREDIT = new System.Windows.Forms.RadioButton();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            panel2 = new System.Windows.Forms.Panel();
            txtCustomer = new System.Windows.Forms.TextBox();
            label27 = new System.Windows.Forms.Label();
            label25 = new System.Windows.Forms.Label();
            cmbTitle = new System.Windows.Forms.ComboBox();
            txtCustName = new System.Windows.Forms.TextBox();
            label7 = new System.Windows.Forms.Label();
            txtContactNo = new System.Windows.Forms.TextBox();
            label5 = new System.Windows.Forms.Label();
            btnTC = new System.Windows.Forms.Button();
            btnT0 = new System.Windows.Forms.Button();
            btnTDOT = new System.Windows.Forms.Button();
            btnT3 = new System.Windows.Forms.Button();
            btnT2 = new System.Windows.Forms.Button();
            btnT1 = new System.Windows.Forms.Button();
            btnT6 = new System.Windows.Forms.Button();
            btnT5 = new System.Windows.Forms.Button();
            btnT4 = new System.Windows.Forms.Button();
            btnT9 = new System.Windows.Forms.Button();
            btnT8 = new System.Windows.Forms.Button();
            btnT7 = new System.Windows.Forms.Button();
            label6 = new System.Windows.Forms.Label();
            txtTENDER = new System.Windows.Forms.TextBox();
            label8 = new System.Windows.Forms.Label();
            txtBALANCE = new System.Windows.Forms.TextBox();
            btnC = new System.Windows.Forms.Button();
            btn0 = new System.Windows.Forms.Button();
            btnDOT = new System.Windows.Forms.Button();
            btn3 = new System.Windows.Forms.Button();
            btn2 = new System.Windows.Forms.Button();
            btn1 = new System.Windows.Forms.Button();
            btn6 = new System.Windows.Forms.Button();
            btn5 = new System.Windows.Forms.Button();
            btn4 = new System.Windows.Forms.Button();
            btn9 = new System.Windows.Forms.Button();
            btn8 = new System.Windows.Forms.Button();
            btn7 = new System.Windows.Forms.Button();
            label9 = new System.Windows.Forms.Label();
            txtCARDNO = new System.Windows.Forms.TextBox();
            label10 = new System.Windows.Forms.Label();
            txtCHEQUENO = new System.Windows.Forms.TextBox();
            label11 = new System.Windows.Forms.Label();
            txtLCARDNO = new System.Windows.Forms.TextBox();
            panel6 = new System.Windows.Forms.Panel();
            panel7 = new System.Windows.Forms.Panel();
            panel8 = new System.Windows.Forms.Panel();
            panel9 = new System.Windows.Forms.Panel();
            panel3 = new System.Windows.Forms.Panel();
            label12 = new System.Windows.Forms.Label();
            txtGSTIN = new System.Windows.Forms.TextBox();
            chkTOKEN = new System.Windows.Forms.CheckBox();
            rbtnPAYTM = new System.Windows.Forms.RadioButton();
            label13 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            txtCCARD = new System.Windows.Forms.TextBox();
            btnCARDSAVE = new System.Windows.Forms.Button();
            txtDPoint = new System.Windows.Forms.TextBox();
            label64 = new System.Windows.Forms.Label();
            label63 = new System.Windows.Forms.Label();
            txtPoint = new System.Windows.Forms.TextBox();
            rbtnpercent = new System.Windows.Forms.RadioButton();
            rbtnFixed = new System.Windows.Forms.RadioButton();
            label31 = new System.Windows.Forms.Label();
            label30 = new System.Windows.Forms.Label();
            label62 = new System.Windows.Forms.Label();
            label61 = new System.Windows.Forms.Label();
            label60 = new System.Windows.Forms.Label();
            label45 = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            tlpFP = new System.Windows.Forms.TableLayoutPanel();
            rbtnMSMODE = new System.Windows.Forms.RadioButton();
            label21 = new System.Windows.Forms.Label();
            txtCASH = new System.Windows.Forms.TextBox();
            txtCBCARD = new System.Windows.Forms.TextBox();
            label22 = new System.Windows.Forms.Label();
            txtCHEQUE = new System.Windows.Forms.TextBox();
            label23 = new System.Windows.Forms.Label();
            txtLCARD = new System.Windows.Forms.TextBox();
            label24 = new System.Windows.Forms.Label();
            txtPAYTM = new System.Windows.Forms.TextBox();
            label26 = new System.Windows.Forms.Label();
            txtBTRANSFER = new System.Windows.Forms.TextBox();
            label28 = new System.Windows.Forms.Label();
            txtCREDIT = new System.Windows.Forms.TextBox();
            label29 = new System.Windows.Forms.Label();
            panel4 = new System.Windows.Forms.Panel();
            rbtnCUSTN = new System.Windows.Forms.RadioButton();
            rbtnCUSTM = new System.Windows.Forms.RadioButton();
            groupBox2 = new System.Windows.Forms.GroupBox();
            label33 = new System.Windows.Forms.Label();
            rbtnUPI = new System.Windows.Forms.RadioButton();
            txtUPI = new System.Windows.Forms.TextBox();
            label34 = new System.Windows.Forms.Label();
            cmbORDERTYPE = new System.Windows.Forms.ComboBox();
            label35 = new System.Windows.Forms.Label();
            rbtnZOMATO = new System.Windows.Forms.RadioButton();
            rbtnSWIGGY = new System.Windows.Forms.RadioButton();
            cmbDeliveryPerson = new System.Windows.Forms.ComboBox();
            label19 = new System.Windows.Forms.Label();
            txtDPMobileNo = new System.Windows.Forms.TextBox();
            label32 = new System.Windows.Forms.Label();
            lbldpname = new System.Windows.Forms.Label();
            label38 = new System.Windows.Forms.Label();
            rbtnGPay = new System.Windows.Forms.RadioButton();
            label39 = new System.Windows.Forms.Label();
            rbtnPHONEPE = new System.Windows.Forms.RadioButton();
            txtGPay = new System.Windows.Forms.TextBox();
            label40 = new System.Windows.Forms.Label();
            txtPhonePe = new System.Windows.Forms.TextBox();
            label41 = new System.Windows.Forms.Label();
            txtCOUAMT = new System.Windows.Forms.TextBox();
            txtCOUCODE = new System.Windows.Forms.TextBox();
            label69 = new System.Windows.Forms.Label();
            label36 = new System.Windows.Forms.Label();
            cmbCardType = new System.Windows.Forms.ComboBox();
            label42 = new System.Windows.Forms.Label();
            label43 = new System.Windows.Forms.Label();
            pictureBox2 = new System.Windows.Forms.PictureBox();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            btnCLOSE = new System.Windows.Forms.Button();
            btnTENDER = new System.Windows.Forms.Button();
            label37 = new System.Windows.Forms.Label();
            label44 = new System.Windows.Forms.Label();
            label46 = new System.Windows.Forms.Label();
            label47 = new System.Windows.Forms.Label();
            dateBILL = new System.Windows.Forms.DateTimePicker();
            label48 = new System.Windows.Forms.Label();
            chkPaymentQR = new System.Windows.Forms.CheckBox();
            label49 = new System.Windows.Forms.Label();
            txtSERVICECHARGEPER = new System.Windows.Forms.TextBox();
            txtSERVICECHARGEAMT = new System.Windows.Forms.TextBox();
            label50 = new System.Windows.Forms.Label();
            txtREMARK = new System.Windows.Forms.TextBox();
            grpBoxCustomerInfo = new System.Windows.Forms.GroupBox();
            tlpCI = new System.Windows.Forms.TableLayoutPanel();
            label51 = new System.Windows.Forms.Label();
            tlpYN = new System.Windows.Forms.TableLayoutPanel();
            checkYES = new System.Windows.Forms.CheckBox();
            checkNO = new System.Windows.Forms.CheckBox();
            label55 = new System.Windows.Forms.Label();
            dateDOB = new System.Windows.Forms.DateTimePicker();
            label56 = new System.Windows.Forms.Label();
            tlpGender = new System.Windows.Forms.TableLayoutPanel();
            rbtnM = new System.Windows.Forms.RadioButton();
            rbtnF = new System.Windows.Forms.RadioButton();
            label58 = new System.Windows.Forms.Label();
            cmbMaritalStatus = new System.Windows.Forms.ComboBox();
            label54 = new System.Windows.Forms.Label();
            txtSpouseName = new System.Windows.Forms.TextBox();
            label53 = new System.Windows.Forms.Label();
            dateSDOB = new System.Windows.Forms.DateTimePicker();
            label52 = new System.Windows.Forms.Label();
            dateMARRIAGE = new System.Windows.Forms.DateTimePicker();
            btnCustomerInfoDone = new System.Windows.Forms.Button();
            chkExtraInfo = new System.Windows.Forms.CheckBox();
            grpBoxCustomerFillInfo = new System.Windows.Forms.GroupBox();
            tlpFill = new System.Windows.Forms.TableLayoutPanel();
            lblDOBType = new System.Windows.Forms.Label();
            lblDOB = new System.Windows.Forms.Label();
            lblGender = new System.Windows.Forms.Label();
            lblMaritalStatus = new System.Windows.Forms.Label();
            lblSpouseName = new System.Windows.Forms.Label();
            lblSpouseDOB = new System.Windows.Forms.Label();
            lblMarriageDate = new System.Windows.Forms.Label();
            label79 = new System.Windows.Forms.Label();
            cmbInvType = new System.Windows.Forms.ComboBox();
            tlpMain = new TableLayoutPanel();
            tlpLeft = new TableLayoutPanel();
            tlpBill = new TableLayoutPanel();
            tlpOrder = new TableLayoutPanel();
            tlpCust = new TableLayoutPanel();
            tlpCustIcons = new TableLayoutPanel();
            tlpCoupon = new TableLayoutPanel();
            tlpLB = new TableLayoutPanel();
            tlpInfo = new TableLayoutPanel();
            pnlLB = new Panel();
            tlpLB2 = new TableLayoutPanel();
            tlpPD = new TableLayoutPanel();
            tlpPoint = new TableLayoutPanel();
            pnlKeysL = new Panel();
            tlpKeysL = new TableLayoutPanel();
            tlpMid = new TableLayoutPanel();
            tlpPay = new TableLayoutPanel();
            tlpMF = new TableLayoutPanel();
            tlpKeysT = new TableLayoutPanel();
            tlpAct = new TableLayoutPanel();
            tlpChk = new TableLayoutPanel();
            tlpRight = new TableLayoutPanel();
            tlpAmt = new TableLayoutPanel();
            pnlRemark = new Panel();
            groupBox1.SuspendLayout();
            tlpFP.SuspendLayout();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            grpBoxCustomerInfo.SuspendLayout();
            tlpCI.SuspendLayout();
            tlpYN.SuspendLayout();
            tlpGender.SuspendLayout();
            grpBoxCustomerFillInfo.SuspendLayout();
            tlpFill.SuspendLayout();
            tlpMain.SuspendLayout();
            tlpLeft.SuspendLayout();
            tlpBill.SuspendLayout();
            tlpOrder.SuspendLayout();
            tlpCust.SuspendLayout();
            tlpCustIcons.SuspendLayout();
            tlpCoupon.SuspendLayout();
            tlpLB.SuspendLayout();
            tlpInfo.SuspendLayout();
            pnlLB.SuspendLayout();
            tlpLB2.SuspendLayout();
            tlpPD.SuspendLayout();
            tlpPoint.SuspendLayout();
            pnlKeysL.SuspendLayout();
            tlpKeysL.SuspendLayout();
            tlpMid.SuspendLayout();
            tlpPay.SuspendLayout();
            tlpMF.SuspendLayout();
            tlpKeysT.SuspendLayout();
            tlpAct.SuspendLayout();
            tlpChk.SuspendLayout();
            tlpRight.SuspendLayout();
            tlpAmt.SuspendLayout();
            pnlRemark.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Left;
            label1.AutoSize = true;
            label1.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.Location = new Point(3, 3);
            label1.Margin = new Padding(3, 1, 3, 1);
            label1.Name = "label1";
            label1.Size = new Size(123, 17);
            label1.TabIndex = 0;
            label1.Text = "BILL/ORDER NO.";
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Left;
            label2.AutoSize = true;
            label2.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label2.Location = new Point(3, 27);
            label2.Margin = new Padding(3, 1, 3, 1);
            label2.Name = "label2";
            label2.Size = new Size(105, 17);
            label2.TabIndex = 1;
            label2.Text = "BILL AMOUNT";
            // 
            // rbtnCASH
            // 
            rbtnCASH.Appearance = System.Windows.Forms.Appearance.Button;
            rbtnCASH.BackColor = Color.FromArgb(255, 255, 255);
            rbtnCASH.Checked = true;
            rbtnCASH.Cursor = Cursors.Hand;
            rbtnCASH.Dock = DockStyle.Fill;
            rbtnCASH.FlatAppearance.BorderColor = Color.FromArgb(209, 213, 219);
            rbtnCASH.FlatAppearance.CheckedBackColor = Color.FromArgb(200, 230, 201);
            rbtnCASH.FlatAppearance.MouseOverBackColor = Color.FromArgb(229, 231, 235);
            rbtnCASH.FlatStyle = FlatStyle.Flat;
            rbtnCASH.Font = new Font("Segoe UI Black", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            rbtnCASH.ForeColor = Color.FromArgb(31, 41, 55);
            rbtnCASH.Location = new Point(2, 2);
            rbtnCASH.Margin = new Padding(2);
            rbtnCASH.Name = "rbtnCASH";
            rbtnCASH.Size = new Size(96, 34);
            rbtnCASH.TabIndex = 26;
            rbtnCASH.TabStop = true;
            rbtnCASH.Text = "CASH";
            rbtnCASH.TextAlign = ContentAlignment.MiddleCenter;
            rbtnCASH.UseVisualStyleBackColor = false;
            rbtnCASH.CheckedChanged += rbtnCASH_CheckedChanged;
            // 
            // rbtnCARD
            // 
            rbtnCARD.Appearance = System.Windows.Forms.Appearance.Button;
            rbtnCARD.BackColor = Color.FromArgb(255, 255, 255);
            rbtnCARD.Cursor = Cursors.Hand;
            rbtnCARD.Dock = DockStyle.Fill;
            rbtnCARD.FlatAppearance.BorderColor = Color.FromArgb(209, 213, 219);
            rbtnCARD.FlatAppearance.CheckedBackColor = Color.FromArgb(187, 222, 251);
            rbtnCARD.FlatAppearance.MouseOverBackColor = Color.FromArgb(229, 231, 235);
            rbtnCARD.FlatStyle = FlatStyle.Flat;
            rbtnCARD.Font = new Font("Segoe UI Black", 9.75F, FontStyle.Bold);
            rbtnCARD.ForeColor = Color.FromArgb(31, 41, 55);
            rbtnCARD.Location = new Point(152, 2);
            rbtnCARD.Margin = new Padding(2);
            rbtnCARD.Name = "rbtnCARD";
            rbtnCARD.Size = new Size(154, 34);
            rbtnCARD.TabIndex = 27;
            rbtnCARD.Text = "CREDIT/DEBIT CARD";
            rbtnCARD.TextAlign = ContentAlignment.MiddleCenter;
            rbtnCARD.UseVisualStyleBackColor = false;
            rbtnCARD.CheckedChanged += rbtnCARD_CheckedChanged;
            // 
            // rbtnBANKTRANSFER
            // 
            rbtnBANKTRANSFER.Appearance = System.Windows.Forms.Appearance.Button;
            rbtnBANKTRANSFER.BackColor = Color.FromArgb(255, 255, 255);
            rbtnBANKTRANSFER.Cursor = Cursors.Hand;
            rbtnBANKTRANSFER.Dock = DockStyle.Fill;
            rbtnBANKTRANSFER.FlatAppearance.BorderColor = Color.FromArgb(209, 213, 219);
            rbtnBANKTRANSFER.FlatAppearance.CheckedBackColor = Color.FromArgb(209, 196, 233);
            rbtnBANKTRANSFER.FlatAppearance.MouseOverBackColor = Color.FromArgb(229, 231, 235);
            rbtnBANKTRANSFER.FlatStyle = FlatStyle.Flat;
            rbtnBANKTRANSFER.Font = new Font("Segoe UI Black", 9.75F, FontStyle.Bold);
            rbtnBANKTRANSFER.ForeColor = Color.FromArgb(31, 41, 55);
            rbtnBANKTRANSFER.Location = new Point(152, 40);
            rbtnBANKTRANSFER.Margin = new Padding(2);
            rbtnBANKTRANSFER.Name = "rbtnBANKTRANSFER";
            rbtnBANKTRANSFER.Size = new Size(154, 34);
            rbtnBANKTRANSFER.TabIndex = 28;
            rbtnBANKTRANSFER.Text = "BANK TRANSFER";
            rbtnBANKTRANSFER.TextAlign = ContentAlignment.MiddleCenter;
            rbtnBANKTRANSFER.UseVisualStyleBackColor = false;
            rbtnBANKTRANSFER.CheckedChanged += rbtnBANKTRANSFER_CheckedChanged;
            // 
            // rbtnCHEQUE
            // 
            rbtnCHEQUE.Appearance = System.Windows.Forms.Appearance.Button;
            rbtnCHEQUE.BackColor = Color.FromArgb(255, 255, 255);
            rbtnCHEQUE.Cursor = Cursors.Hand;
            rbtnCHEQUE.Dock = DockStyle.Fill;
            rbtnCHEQUE.FlatAppearance.BorderColor = Color.FromArgb(209, 213, 219);
            rbtnCHEQUE.FlatAppearance.CheckedBackColor = Color.FromArgb(255, 224, 178);
            rbtnCHEQUE.FlatAppearance.MouseOverBackColor = Color.FromArgb(229, 231, 235);
            rbtnCHEQUE.FlatStyle = FlatStyle.Flat;
            rbtnCHEQUE.Font = new Font("Segoe UI Black", 9.75F, FontStyle.Bold);
            rbtnCHEQUE.ForeColor = Color.FromArgb(31, 41, 55);
            rbtnCHEQUE.Location = new Point(2, 40);
            rbtnCHEQUE.Margin = new Padding(2);
            rbtnCHEQUE.Name = "rbtnCHEQUE";
            rbtnCHEQUE.Size = new Size(96, 34);
            rbtnCHEQUE.TabIndex = 29;
            rbtnCHEQUE.Text = "CHEQUE";
            rbtnCHEQUE.TextAlign = ContentAlignment.MiddleCenter;
            rbtnCHEQUE.UseVisualStyleBackColor = false;
            rbtnCHEQUE.CheckedChanged += rbtnCHEQUE_CheckedChanged;
            // 
            // rbtnLOYALTYCARD
            // 
            rbtnLOYALTYCARD.Appearance = System.Windows.Forms.Appearance.Button;
            rbtnLOYALTYCARD.BackColor = Color.FromArgb(255, 255, 255);
            rbtnLOYALTYCARD.Cursor = Cursors.Hand;
            rbtnLOYALTYCARD.Dock = DockStyle.Fill;
            rbtnLOYALTYCARD.FlatAppearance.BorderColor = Color.FromArgb(209, 213, 219);
            rbtnLOYALTYCARD.FlatAppearance.CheckedBackColor = Color.FromArgb(248, 187, 208);
            rbtnLOYALTYCARD.FlatAppearance.MouseOverBackColor = Color.FromArgb(229, 231, 235);
            rbtnLOYALTYCARD.FlatStyle = FlatStyle.Flat;
            rbtnLOYALTYCARD.Font = new Font("Segoe UI Black", 9.75F, FontStyle.Bold);
            rbtnLOYALTYCARD.ForeColor = Color.FromArgb(31, 41, 55);
            rbtnLOYALTYCARD.Location = new Point(152, 78);
            rbtnLOYALTYCARD.Margin = new Padding(2);
            rbtnLOYALTYCARD.Name = "rbtnLOYALTYCARD";
            rbtnLOYALTYCARD.Size = new Size(154, 34);
            rbtnLOYALTYCARD.TabIndex = 31;
            rbtnLOYALTYCARD.Text = "LOYALTY CARD";
            rbtnLOYALTYCARD.TextAlign = ContentAlignment.MiddleCenter;
            rbtnLOYALTYCARD.UseVisualStyleBackColor = false;
            rbtnLOYALTYCARD.CheckedChanged += rbtnLOYALTYCARD_CheckedChanged;
            // 
            // rbtnCREDIT
            // 
            rbtnCREDIT.Appearance = System.Windows.Forms.Appearance.Button;
            rbtnCREDIT.BackColor = Color.FromArgb(255, 255, 255);
            rbtnCREDIT.Cursor = Cursors.Hand;
            rbtnCREDIT.Dock = DockStyle.Fill;
            rbtnCREDIT.FlatAppearance.BorderColor = Color.FromArgb(209, 213, 219);
            rbtnCREDIT.FlatAppearance.CheckedBackColor = Color.FromArgb(255, 249, 196);
            rbtnCREDIT.FlatAppearance.MouseOverBackColor = Color.FromArgb(229, 231, 235);
            rbtnCREDIT.FlatStyle = FlatStyle.Flat;
            rbtnCREDIT.Font = new Font("Segoe UI Black", 9.75F, FontStyle.Bold);
            rbtnCREDIT.ForeColor = Color.FromArgb(31, 41, 55);
            rbtnCREDIT.Location = new Point(2, 230);
            rbtnCREDIT.Margin = new Padding(2);
            rbtnCREDIT.Name = "rbtnCREDIT";
            rbtnCREDIT.Size = new Size(96, 34);
            rbtnCREDIT.TabIndex = 38;
            rbtnCREDIT.Text = "&CREDIT";
            rbtnCREDIT.TextAlign = ContentAlignment.MiddleCenter;
            rbtnCREDIT.UseVisualStyleBackColor = false;
            rbtnCREDIT.CheckedChanged += rbtnCREDIT_CheckedChanged;
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Left;
            label3.AutoSize = true;
            tlpBill.SetColumnSpan(label3, 2);
            label3.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label3.Location = new Point(173, 3);
            label3.Margin = new Padding(3, 1, 3, 1);
            label3.Name = "label3";
            label3.Size = new Size(52, 17);
            label3.TabIndex = 8;
            label3.Text = "label3";
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.Left;
            label4.AutoSize = true;
            tlpBill.SetColumnSpan(label4, 2);
            label4.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label4.ForeColor = Color.FromArgb(192, 0, 192);
            label4.Location = new Point(173, 27);
            label4.Margin = new Padding(3, 1, 3, 1);
            label4.Name = "label4";
            label4.Size = new Size(52, 17);
            label4.TabIndex = 9;
            label4.Text = "label4";
            // 
            // panel1
            // 
            panel1.BackColor = Color.OrangeRed;
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(338, 6);
            panel1.Margin = new Padding(0);
            panel1.Name = "panel1";
            panel1.Size = new Size(4, 677);
            panel1.TabIndex = 12;
            // 
            // panel2
            // 
            panel2.BackColor = Color.Blue;
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(0, 184);
            panel2.Margin = new Padding(0);
            panel2.Name = "panel2";
            panel2.Size = new Size(330, 4);
            panel2.TabIndex = 13;
            // 
            // txtCustomer
            // 
            txtCustomer.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtCustomer.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtCustomer.Location = new Point(146, 1);
            txtCustomer.Margin = new Padding(3, 1, 3, 1);
            txtCustomer.MaxLength = 10;
            txtCustomer.Name = "txtCustomer";
            txtCustomer.Size = new Size(89, 25);
            txtCustomer.TabIndex = 7;
            txtCustomer.TextChanged += txtCustomer_TextChanged;
            // 
            // label27
            // 
            label27.Anchor = AnchorStyles.Left;
            label27.AutoSize = true;
            label27.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label27.ForeColor = Color.Black;
            label27.Location = new Point(3, 33);
            label27.Margin = new Padding(3, 1, 3, 1);
            label27.Name = "label27";
            label27.Size = new Size(89, 17);
            label27.TabIndex = 103;
            label27.Text = "MOBILE NO.";
            // 
            // label25
            // 
            label25.Anchor = AnchorStyles.Left;
            label25.AutoSize = true;
            label25.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label25.ForeColor = Color.Black;
            label25.Location = new Point(3, 117);
            label25.Margin = new Padding(3, 1, 3, 1);
            label25.Name = "label25";
            label25.Size = new Size(132, 17);
            label25.TabIndex = 104;
            label25.Text = "CUSTOMER NAME";
            // 
            // cmbTitle
            // 
            cmbTitle.Anchor = AnchorStyles.Left;
            tlpCust.SetColumnSpan(cmbTitle, 3);
            cmbTitle.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbTitle.FormattingEnabled = true;
            cmbTitle.Location = new Point(146, 85);
            cmbTitle.Margin = new Padding(3, 1, 3, 1);
            cmbTitle.MaxLength = 10;
            cmbTitle.Name = "cmbTitle";
            cmbTitle.Size = new Size(86, 25);
            cmbTitle.TabIndex = 10;
            cmbTitle.KeyDown += cmbTitle_KeyDown;
            cmbTitle.KeyPress += cmbTitle_KeyPress;
            // 
            // txtCustName
            // 
            txtCustName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tlpCust.SetColumnSpan(txtCustName, 3);
            txtCustName.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtCustName.Location = new Point(146, 113);
            txtCustName.Margin = new Padding(3, 1, 3, 1);
            txtCustName.MaxLength = 45;
            txtCustName.Name = "txtCustName";
            txtCustName.Size = new Size(181, 25);
            txtCustName.TabIndex = 11;
            // 
            // label7
            // 
            label7.Anchor = AnchorStyles.Left;
            label7.AutoSize = true;
            label7.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label7.ForeColor = Color.Black;
            label7.Location = new Point(3, 5);
            label7.Margin = new Padding(3, 1, 3, 1);
            label7.Name = "label7";
            label7.Size = new Size(88, 17);
            label7.TabIndex = 102;
            label7.Text = "CUST. CODE";
            // 
            // txtContactNo
            // 
            txtContactNo.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tlpCust.SetColumnSpan(txtContactNo, 2);
            txtContactNo.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtContactNo.Location = new Point(146, 29);
            txtContactNo.Margin = new Padding(3, 1, 3, 1);
            txtContactNo.MaxLength = 11;
            txtContactNo.Name = "txtContactNo";
            txtContactNo.Size = new Size(138, 25);
            txtContactNo.TabIndex = 8;
            txtContactNo.KeyPress += txtContactNo_KeyPress;
            txtContactNo.Leave += txtContactNo_Leave;
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.Left;
            label5.AutoSize = true;
            label5.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label5.ForeColor = Color.Black;
            label5.Location = new Point(3, 89);
            label5.Margin = new Padding(3, 1, 3, 1);
            label5.Name = "label5";
            label5.Size = new Size(50, 17);
            label5.TabIndex = 106;
            label5.Text = "TITLE";
            // 
            // btnTC
            // 
            btnTC.BackColor = Color.FromArgb(255, 224, 178);
            btnTC.Cursor = Cursors.Hand;
            btnTC.Dock = DockStyle.Fill;
            btnTC.FlatAppearance.BorderSize = 0;
            btnTC.FlatAppearance.MouseDownBackColor = Color.FromArgb(224, 197, 156);
            btnTC.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 227, 187);
            btnTC.FlatStyle = FlatStyle.Flat;
            btnTC.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnTC.ForeColor = Color.FromArgb(191, 54, 12);
            btnTC.ImeMode = ImeMode.NoControl;
            btnTC.Location = new Point(240, 122);
            btnTC.Margin = new Padding(2);
            btnTC.Name = "btnTC";
            btnTC.Size = new Size(117, 39);
            btnTC.TabIndex = 119;
            btnTC.TabStop = false;
            btnTC.Text = "C";
            btnTC.UseVisualStyleBackColor = false;
            btnTC.Click += btnTC_Click;
            // 
            // btnT0
            // 
            btnT0.BackColor = Color.FromArgb(243, 244, 246);
            btnT0.Cursor = Cursors.Hand;
            btnT0.Dock = DockStyle.Fill;
            btnT0.FlatAppearance.BorderSize = 0;
            btnT0.FlatAppearance.MouseDownBackColor = Color.FromArgb(213, 214, 216);
            btnT0.FlatAppearance.MouseOverBackColor = Color.FromArgb(244, 245, 247);
            btnT0.FlatStyle = FlatStyle.Flat;
            btnT0.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnT0.ForeColor = Color.FromArgb(31, 41, 55);
            btnT0.ImeMode = ImeMode.NoControl;
            btnT0.Location = new Point(121, 122);
            btnT0.Margin = new Padding(2);
            btnT0.Name = "btnT0";
            btnT0.Size = new Size(115, 39);
            btnT0.TabIndex = 118;
            btnT0.TabStop = false;
            btnT0.Text = "0";
            btnT0.UseVisualStyleBackColor = false;
            btnT0.Click += btnT0_Click;
            // 
            // btnTDOT
            // 
            btnTDOT.BackColor = Color.FromArgb(243, 244, 246);
            btnTDOT.Cursor = Cursors.Hand;
            btnTDOT.Dock = DockStyle.Fill;
            btnTDOT.FlatAppearance.BorderSize = 0;
            btnTDOT.FlatAppearance.MouseDownBackColor = Color.FromArgb(213, 214, 216);
            btnTDOT.FlatAppearance.MouseOverBackColor = Color.FromArgb(244, 245, 247);
            btnTDOT.FlatStyle = FlatStyle.Flat;
            btnTDOT.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnTDOT.ForeColor = Color.FromArgb(31, 41, 55);
            btnTDOT.ImeMode = ImeMode.NoControl;
            btnTDOT.Location = new Point(2, 122);
            btnTDOT.Margin = new Padding(2);
            btnTDOT.Name = "btnTDOT";
            btnTDOT.Size = new Size(115, 39);
            btnTDOT.TabIndex = 117;
            btnTDOT.TabStop = false;
            btnTDOT.Text = ".";
            btnTDOT.UseVisualStyleBackColor = false;
            btnTDOT.Click += btnTDOT_Click;
            // 
            // btnT3
            // 
            btnT3.BackColor = Color.FromArgb(243, 244, 246);
            btnT3.Cursor = Cursors.Hand;
            btnT3.Dock = DockStyle.Fill;
            btnT3.FlatAppearance.BorderSize = 0;
            btnT3.FlatAppearance.MouseDownBackColor = Color.FromArgb(213, 214, 216);
            btnT3.FlatAppearance.MouseOverBackColor = Color.FromArgb(244, 245, 247);
            btnT3.FlatStyle = FlatStyle.Flat;
            btnT3.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnT3.ForeColor = Color.FromArgb(31, 41, 55);
            btnT3.ImeMode = ImeMode.NoControl;
            btnT3.Location = new Point(240, 82);
            btnT3.Margin = new Padding(2);
            btnT3.Name = "btnT3";
            btnT3.Size = new Size(117, 36);
            btnT3.TabIndex = 116;
            btnT3.TabStop = false;
            btnT3.Text = "3";
            btnT3.UseVisualStyleBackColor = false;
            btnT3.Click += btnT3_Click;
            // 
            // btnT2
            // 
            btnT2.BackColor = Color.FromArgb(243, 244, 246);
            btnT2.Cursor = Cursors.Hand;
            btnT2.Dock = DockStyle.Fill;
            btnT2.FlatAppearance.BorderSize = 0;
            btnT2.FlatAppearance.MouseDownBackColor = Color.FromArgb(213, 214, 216);
            btnT2.FlatAppearance.MouseOverBackColor = Color.FromArgb(244, 245, 247);
            btnT2.FlatStyle = FlatStyle.Flat;
            btnT2.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnT2.ForeColor = Color.FromArgb(31, 41, 55);
            btnT2.ImeMode = ImeMode.NoControl;
            btnT2.Location = new Point(121, 82);
            btnT2.Margin = new Padding(2);
            btnT2.Name = "btnT2";
            btnT2.Size = new Size(115, 36);
            btnT2.TabIndex = 115;
            btnT2.TabStop = false;
            btnT2.Text = "2";
            btnT2.UseVisualStyleBackColor = false;
            btnT2.Click += btnT2_Click;
            // 
            // btnT1
            // 
            btnT1.BackColor = Color.FromArgb(243, 244, 246);
            btnT1.Cursor = Cursors.Hand;
            btnT1.Dock = DockStyle.Fill;
            btnT1.FlatAppearance.BorderSize = 0;
            btnT1.FlatAppearance.MouseDownBackColor = Color.FromArgb(213, 214, 216);
            btnT1.FlatAppearance.MouseOverBackColor = Color.FromArgb(244, 245, 247);
            btnT1.FlatStyle = FlatStyle.Flat;
            btnT1.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnT1.ForeColor = Color.FromArgb(31, 41, 55);
            btnT1.ImeMode = ImeMode.NoControl;
            btnT1.Location = new Point(2, 82);
            btnT1.Margin = new Padding(2);
            btnT1.Name = "btnT1";
            btnT1.Size = new Size(115, 36);
            btnT1.TabIndex = 114;
            btnT1.TabStop = false;
            btnT1.Text = "1";
            btnT1.UseVisualStyleBackColor = false;
            btnT1.Click += btnT1_Click;
            // 
            // btnT6
            // 
            btnT6.BackColor = Color.FromArgb(243, 244, 246);
            btnT6.Cursor = Cursors.Hand;
            btnT6.Dock = DockStyle.Fill;
            btnT6.FlatAppearance.BorderSize = 0;
            btnT6.FlatAppearance.MouseDownBackColor = Color.FromArgb(213, 214, 216);
            btnT6.FlatAppearance.MouseOverBackColor = Color.FromArgb(244, 245, 247);
            btnT6.FlatStyle = FlatStyle.Flat;
            btnT6.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnT6.ForeColor = Color.FromArgb(31, 41, 55);
            btnT6.ImeMode = ImeMode.NoControl;
            btnT6.Location = new Point(240, 42);
            btnT6.Margin = new Padding(2);
            btnT6.Name = "btnT6";
            btnT6.Size = new Size(117, 36);
            btnT6.TabIndex = 113;
            btnT6.TabStop = false;
            btnT6.Text = "6";
            btnT6.UseVisualStyleBackColor = false;
            btnT6.Click += btnT6_Click;
            // 
            // btnT5
            // 
            btnT5.BackColor = Color.FromArgb(243, 244, 246);
            btnT5.Cursor = Cursors.Hand;
            btnT5.Dock = DockStyle.Fill;
            btnT5.FlatAppearance.BorderSize = 0;
            btnT5.FlatAppearance.MouseDownBackColor = Color.FromArgb(213, 214, 216);
            btnT5.FlatAppearance.MouseOverBackColor = Color.FromArgb(244, 245, 247);
            btnT5.FlatStyle = FlatStyle.Flat;
            btnT5.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnT5.ForeColor = Color.FromArgb(31, 41, 55);
            btnT5.ImeMode = ImeMode.NoControl;
            btnT5.Location = new Point(121, 42);
            btnT5.Margin = new Padding(2);
            btnT5.Name = "btnT5";
            btnT5.Size = new Size(115, 36);
            btnT5.TabIndex = 112;
            btnT5.Text = "5";
            btnT5.UseVisualStyleBackColor = false;
            btnT5.Click += btnT5_Click;
            // 
            // btnT4
            // 
            btnT4.BackColor = Color.FromArgb(243, 244, 246);
            btnT4.Cursor = Cursors.Hand;
            btnT4.Dock = DockStyle.Fill;
            btnT4.FlatAppearance.BorderSize = 0;
            btnT4.FlatAppearance.MouseDownBackColor = Color.FromArgb(213, 214, 216);
            btnT4.FlatAppearance.MouseOverBackColor = Color.FromArgb(244, 245, 247);
            btnT4.FlatStyle = FlatStyle.Flat;
            btnT4.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnT4.ForeColor = Color.FromArgb(31, 41, 55);
            btnT4.ImeMode = ImeMode.NoControl;
            btnT4.Location = new Point(2, 42);
            btnT4.Margin = new Padding(2);
            btnT4.Name = "btnT4";
            btnT4.Size = new Size(115, 36);
            btnT4.TabIndex = 111;
            btnT4.TabStop = false;
            btnT4.Text = "4";
            btnT4.UseVisualStyleBackColor = false;
            btnT4.Click += btnT4_Click;
            // 
            // btnT9
            // 
            btnT9.BackColor = Color.FromArgb(243, 244, 246);
            btnT9.Cursor = Cursors.Hand;
            btnT9.Dock = DockStyle.Fill;
            btnT9.FlatAppearance.BorderSize = 0;
            btnT9.FlatAppearance.MouseDownBackColor = Color.FromArgb(213, 214, 216);
            btnT9.FlatAppearance.MouseOverBackColor = Color.FromArgb(244, 245, 247);
            btnT9.FlatStyle = FlatStyle.Flat;
            btnT9.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnT9.ForeColor = Color.FromArgb(31, 41, 55);
            btnT9.ImeMode = ImeMode.NoControl;
            btnT9.Location = new Point(240, 2);
            btnT9.Margin = new Padding(2);
            btnT9.Name = "btnT9";
            btnT9.Size = new Size(117, 36);
            btnT9.TabIndex = 110;
            btnT9.TabStop = false;
            btnT9.Text = "9";
            btnT9.UseVisualStyleBackColor = false;
            btnT9.Click += btnT9_Click;
            // 
            // btnT8
            // 
            btnT8.BackColor = Color.FromArgb(243, 244, 246);
            btnT8.Cursor = Cursors.Hand;
            btnT8.Dock = DockStyle.Fill;
            btnT8.FlatAppearance.BorderSize = 0;
            btnT8.FlatAppearance.MouseDownBackColor = Color.FromArgb(213, 214, 216);
            btnT8.FlatAppearance.MouseOverBackColor = Color.FromArgb(244, 245, 247);
            btnT8.FlatStyle = FlatStyle.Flat;
            btnT8.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnT8.ForeColor = Color.FromArgb(31, 41, 55);
            btnT8.ImeMode = ImeMode.NoControl;
            btnT8.Location = new Point(121, 2);
            btnT8.Margin = new Padding(2);
            btnT8.Name = "btnT8";
            btnT8.Size = new Size(115, 36);
            btnT8.TabIndex = 109;
            btnT8.TabStop = false;
            btnT8.Text = "8";
            btnT8.UseVisualStyleBackColor = false;
            btnT8.Click += btnT8_Click;
            // 
            // btnT7
            // 
            btnT7.BackColor = Color.FromArgb(243, 244, 246);
            btnT7.Cursor = Cursors.Hand;
            btnT7.Dock = DockStyle.Fill;
            btnT7.FlatAppearance.BorderSize = 0;
            btnT7.FlatAppearance.MouseDownBackColor = Color.FromArgb(213, 214, 216);
            btnT7.FlatAppearance.MouseOverBackColor = Color.FromArgb(244, 245, 247);
            btnT7.FlatStyle = FlatStyle.Flat;
            btnT7.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnT7.ForeColor = Color.FromArgb(31, 41, 55);
            btnT7.ImeMode = ImeMode.NoControl;
            btnT7.Location = new Point(2, 2);
            btnT7.Margin = new Padding(2);
            btnT7.Name = "btnT7";
            btnT7.Size = new Size(115, 36);
            btnT7.TabIndex = 108;
            btnT7.TabStop = false;
            btnT7.Text = "7";
            btnT7.UseVisualStyleBackColor = false;
            btnT7.Click += btnT7_Click;
            // 
            // label6
            // 
            label6.Anchor = AnchorStyles.Left;
            label6.AutoSize = true;
            label6.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label6.ForeColor = Color.Black;
            label6.Location = new Point(3, 143);
            label6.Margin = new Padding(3, 1, 3, 1);
            label6.Name = "label6";
            label6.Size = new Size(133, 17);
            label6.TabIndex = 121;
            label6.Text = "TENDER AMOUNT";
            // 
            // txtTENDER
            // 
            txtTENDER.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtTENDER.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtTENDER.ForeColor = Color.BlueViolet;
            txtTENDER.Location = new Point(149, 139);
            txtTENDER.Margin = new Padding(3, 1, 3, 1);
            txtTENDER.MaxLength = 15;
            txtTENDER.Name = "txtTENDER";
            txtTENDER.Size = new Size(207, 26);
            txtTENDER.TabIndex = 54;
            txtTENDER.TextAlign = HorizontalAlignment.Right;
            txtTENDER.TextChanged += txtTENDER_TextChanged;
            txtTENDER.KeyPress += txtTENDER_KeyPress;
            // 
            // label8
            // 
            label8.Anchor = AnchorStyles.Left;
            label8.AutoSize = true;
            label8.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label8.ForeColor = Color.Black;
            label8.Location = new Point(3, 171);
            label8.Margin = new Padding(3, 1, 3, 1);
            label8.Name = "label8";
            label8.Size = new Size(140, 17);
            label8.TabIndex = 123;
            label8.Text = "BALANCE AMOUNT";
            // 
            // txtBALANCE
            // 
            txtBALANCE.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtBALANCE.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtBALANCE.Location = new Point(149, 167);
            txtBALANCE.Margin = new Padding(3, 1, 3, 1);
            txtBALANCE.MaxLength = 10;
            txtBALANCE.Name = "txtBALANCE";
            txtBALANCE.Size = new Size(207, 26);
            txtBALANCE.TabIndex = 55;
            txtBALANCE.TabStop = false;
            txtBALANCE.TextAlign = HorizontalAlignment.Right;
            txtBALANCE.KeyPress += txtBALANCE_KeyPress;
            // 
            // btnC
            // 
            btnC.BackColor = Color.FromArgb(255, 224, 178);
            btnC.Cursor = Cursors.Hand;
            btnC.Dock = DockStyle.Fill;
            btnC.FlatAppearance.BorderSize = 0;
            btnC.FlatAppearance.MouseDownBackColor = Color.FromArgb(224, 197, 156);
            btnC.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 227, 187);
            btnC.FlatStyle = FlatStyle.Flat;
            btnC.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnC.ForeColor = Color.FromArgb(191, 54, 12);
            btnC.ImeMode = ImeMode.NoControl;
            btnC.Location = new Point(162, 140);
            btnC.Margin = new Padding(2);
            btnC.Name = "btnC";
            btnC.Size = new Size(77, 43);
            btnC.TabIndex = 135;
            btnC.TabStop = false;
            btnC.Text = "C";
            btnC.UseVisualStyleBackColor = false;
            btnC.Click += btnC_Click;
            // 
            // btn0
            // 
            btn0.BackColor = Color.FromArgb(243, 244, 246);
            btn0.Cursor = Cursors.Hand;
            btn0.Dock = DockStyle.Fill;
            btn0.FlatAppearance.BorderSize = 0;
            btn0.FlatAppearance.MouseDownBackColor = Color.FromArgb(213, 214, 216);
            btn0.FlatAppearance.MouseOverBackColor = Color.FromArgb(244, 245, 247);
            btn0.FlatStyle = FlatStyle.Flat;
            btn0.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btn0.ForeColor = Color.FromArgb(31, 41, 55);
            btn0.ImeMode = ImeMode.NoControl;
            btn0.Location = new Point(82, 140);
            btn0.Margin = new Padding(2);
            btn0.Name = "btn0";
            btn0.Size = new Size(76, 43);
            btn0.TabIndex = 134;
            btn0.TabStop = false;
            btn0.Text = "0";
            btn0.UseVisualStyleBackColor = false;
            btn0.Click += btn0_Click;
            // 
            // btnDOT
            // 
            btnDOT.BackColor = Color.FromArgb(243, 244, 246);
            btnDOT.Cursor = Cursors.Hand;
            btnDOT.Dock = DockStyle.Fill;
            btnDOT.FlatAppearance.BorderSize = 0;
            btnDOT.FlatAppearance.MouseDownBackColor = Color.FromArgb(213, 214, 216);
            btnDOT.FlatAppearance.MouseOverBackColor = Color.FromArgb(244, 245, 247);
            btnDOT.FlatStyle = FlatStyle.Flat;
            btnDOT.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnDOT.ForeColor = Color.FromArgb(31, 41, 55);
            btnDOT.ImeMode = ImeMode.NoControl;
            btnDOT.Location = new Point(2, 140);
            btnDOT.Margin = new Padding(2);
            btnDOT.Name = "btnDOT";
            btnDOT.Size = new Size(76, 43);
            btnDOT.TabIndex = 133;
            btnDOT.TabStop = false;
            btnDOT.Text = ".";
            btnDOT.UseVisualStyleBackColor = false;
            btnDOT.Click += btnDOT_Click;
            // 
            // btn3
            // 
            btn3.BackColor = Color.FromArgb(243, 244, 246);
            btn3.Cursor = Cursors.Hand;
            btn3.Dock = DockStyle.Fill;
            btn3.FlatAppearance.BorderSize = 0;
            btn3.FlatAppearance.MouseDownBackColor = Color.FromArgb(213, 214, 216);
            btn3.FlatAppearance.MouseOverBackColor = Color.FromArgb(244, 245, 247);
            btn3.FlatStyle = FlatStyle.Flat;
            btn3.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btn3.ForeColor = Color.FromArgb(31, 41, 55);
            btn3.ImeMode = ImeMode.NoControl;
            btn3.Location = new Point(162, 94);
            btn3.Margin = new Padding(2);
            btn3.Name = "btn3";
            btn3.Size = new Size(77, 42);
            btn3.TabIndex = 132;
            btn3.TabStop = false;
            btn3.Text = "3";
            btn3.UseVisualStyleBackColor = false;
            btn3.Click += btn3_Click;
            // 
            // btn2
            // 
            btn2.BackColor = Color.FromArgb(243, 244, 246);
            btn2.Cursor = Cursors.Hand;
            btn2.Dock = DockStyle.Fill;
            btn2.FlatAppearance.BorderSize = 0;
            btn2.FlatAppearance.MouseDownBackColor = Color.FromArgb(213, 214, 216);
            btn2.FlatAppearance.MouseOverBackColor = Color.FromArgb(244, 245, 247);
            btn2.FlatStyle = FlatStyle.Flat;
            btn2.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btn2.ForeColor = Color.FromArgb(31, 41, 55);
            btn2.ImeMode = ImeMode.NoControl;
            btn2.Location = new Point(82, 94);
            btn2.Margin = new Padding(2);
            btn2.Name = "btn2";
            btn2.Size = new Size(76, 42);
            btn2.TabIndex = 131;
            btn2.TabStop = false;
            btn2.Text = "2";
            btn2.UseVisualStyleBackColor = false;
            btn2.Click += btn2_Click;
            // 
            // btn1
            // 
            btn1.BackColor = Color.FromArgb(243, 244, 246);
            btn1.Cursor = Cursors.Hand;
            btn1.Dock = DockStyle.Fill;
            btn1.FlatAppearance.BorderSize = 0;
            btn1.FlatAppearance.MouseDownBackColor = Color.FromArgb(213, 214, 216);
            btn1.FlatAppearance.MouseOverBackColor = Color.FromArgb(244, 245, 247);
            btn1.FlatStyle = FlatStyle.Flat;
            btn1.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btn1.ForeColor = Color.FromArgb(31, 41, 55);
            btn1.ImeMode = ImeMode.NoControl;
            btn1.Location = new Point(2, 94);
            btn1.Margin = new Padding(2);
            btn1.Name = "btn1";
            btn1.Size = new Size(76, 42);
            btn1.TabIndex = 130;
            btn1.TabStop = false;
            btn1.Text = "1";
            btn1.UseVisualStyleBackColor = false;
            btn1.Click += btn1_Click;
            // 
            // btn6
            // 
            btn6.BackColor = Color.FromArgb(243, 244, 246);
            btn6.Cursor = Cursors.Hand;
            btn6.Dock = DockStyle.Fill;
            btn6.FlatAppearance.BorderSize = 0;
            btn6.FlatAppearance.MouseDownBackColor = Color.FromArgb(213, 214, 216);
            btn6.FlatAppearance.MouseOverBackColor = Color.FromArgb(244, 245, 247);
            btn6.FlatStyle = FlatStyle.Flat;
            btn6.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btn6.ForeColor = Color.FromArgb(31, 41, 55);
            btn6.ImeMode = ImeMode.NoControl;
            btn6.Location = new Point(162, 48);
            btn6.Margin = new Padding(2);
            btn6.Name = "btn6";
            btn6.Size = new Size(77, 42);
            btn6.TabIndex = 129;
            btn6.TabStop = false;
            btn6.Text = "6";
            btn6.UseVisualStyleBackColor = false;
            btn6.Click += btn6_Click;
            // 
            // btn5
            // 
            btn5.BackColor = Color.FromArgb(243, 244, 246);
            btn5.Cursor = Cursors.Hand;
            btn5.Dock = DockStyle.Fill;
            btn5.FlatAppearance.BorderSize = 0;
            btn5.FlatAppearance.MouseDownBackColor = Color.FromArgb(213, 214, 216);
            btn5.FlatAppearance.MouseOverBackColor = Color.FromArgb(244, 245, 247);
            btn5.FlatStyle = FlatStyle.Flat;
            btn5.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btn5.ForeColor = Color.FromArgb(31, 41, 55);
            btn5.ImeMode = ImeMode.NoControl;
            btn5.Location = new Point(82, 48);
            btn5.Margin = new Padding(2);
            btn5.Name = "btn5";
            btn5.Size = new Size(76, 42);
            btn5.TabIndex = 128;
            btn5.TabStop = false;
            btn5.Text = "5";
            btn5.UseVisualStyleBackColor = false;
            btn5.Click += btn5_Click;
            // 
            // btn4
            // 
            btn4.BackColor = Color.FromArgb(243, 244, 246);
            btn4.Cursor = Cursors.Hand;
            btn4.Dock = DockStyle.Fill;
            btn4.FlatAppearance.BorderSize = 0;
            btn4.FlatAppearance.MouseDownBackColor = Color.FromArgb(213, 214, 216);
            btn4.FlatAppearance.MouseOverBackColor = Color.FromArgb(244, 245, 247);
            btn4.FlatStyle = FlatStyle.Flat;
            btn4.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btn4.ForeColor = Color.FromArgb(31, 41, 55);
            btn4.ImeMode = ImeMode.NoControl;
            btn4.Location = new Point(2, 48);
            btn4.Margin = new Padding(2);
            btn4.Name = "btn4";
            btn4.Size = new Size(76, 42);
            btn4.TabIndex = 127;
            btn4.TabStop = false;
            btn4.Text = "4";
            btn4.UseVisualStyleBackColor = false;
            btn4.Click += btn4_Click;
            // 
            // btn9
            // 
            btn9.BackColor = Color.FromArgb(243, 244, 246);
            btn9.Cursor = Cursors.Hand;
            btn9.Dock = DockStyle.Fill;
            btn9.FlatAppearance.BorderSize = 0;
            btn9.FlatAppearance.MouseDownBackColor = Color.FromArgb(213, 214, 216);
            btn9.FlatAppearance.MouseOverBackColor = Color.FromArgb(244, 245, 247);
            btn9.FlatStyle = FlatStyle.Flat;
            btn9.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btn9.ForeColor = Color.FromArgb(31, 41, 55);
            btn9.ImeMode = ImeMode.NoControl;
            btn9.Location = new Point(162, 2);
            btn9.Margin = new Padding(2);
            btn9.Name = "btn9";
            btn9.Size = new Size(77, 42);
            btn9.TabIndex = 126;
            btn9.TabStop = false;
            btn9.Text = "9";
            btn9.UseVisualStyleBackColor = false;
            btn9.Click += btn9_Click;
            // 
            // btn8
            // 
            btn8.BackColor = Color.FromArgb(243, 244, 246);
            btn8.Cursor = Cursors.Hand;
            btn8.Dock = DockStyle.Fill;
            btn8.FlatAppearance.BorderSize = 0;
            btn8.FlatAppearance.MouseDownBackColor = Color.FromArgb(213, 214, 216);
            btn8.FlatAppearance.MouseOverBackColor = Color.FromArgb(244, 245, 247);
            btn8.FlatStyle = FlatStyle.Flat;
            btn8.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btn8.ForeColor = Color.FromArgb(31, 41, 55);
            btn8.ImeMode = ImeMode.NoControl;
            btn8.Location = new Point(82, 2);
            btn8.Margin = new Padding(2);
            btn8.Name = "btn8";
            btn8.Size = new Size(76, 42);
            btn8.TabIndex = 125;
            btn8.TabStop = false;
            btn8.Text = "8";
            btn8.UseVisualStyleBackColor = false;
            btn8.Click += btn8_Click;
            // 
            // btn7
            // 
            btn7.BackColor = Color.FromArgb(243, 244, 246);
            btn7.Cursor = Cursors.Hand;
            btn7.Dock = DockStyle.Fill;
            btn7.FlatAppearance.BorderSize = 0;
            btn7.FlatAppearance.MouseDownBackColor = Color.FromArgb(213, 214, 216);
            btn7.FlatAppearance.MouseOverBackColor = Color.FromArgb(244, 245, 247);
            btn7.FlatStyle = FlatStyle.Flat;
            btn7.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btn7.ForeColor = Color.FromArgb(31, 41, 55);
            btn7.ImeMode = ImeMode.NoControl;
            btn7.Location = new Point(2, 2);
            btn7.Margin = new Padding(2);
            btn7.Name = "btn7";
            btn7.Size = new Size(76, 42);
            btn7.TabIndex = 124;
            btn7.TabStop = false;
            btn7.Text = "7";
            btn7.UseVisualStyleBackColor = false;
            btn7.Click += btn7_Click;
            // 
            // label9
            // 
            label9.Anchor = AnchorStyles.Left;
            label9.AutoSize = true;
            label9.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label9.ForeColor = Color.Black;
            label9.Location = new Point(3, 30);
            label9.Margin = new Padding(3, 1, 3, 1);
            label9.Name = "label9";
            label9.Size = new Size(74, 17);
            label9.TabIndex = 139;
            label9.Text = "CARD NO.";
            // 
            // txtCARDNO
            // 
            txtCARDNO.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtCARDNO.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtCARDNO.Location = new Point(149, 27);
            txtCARDNO.Margin = new Padding(3, 1, 3, 1);
            txtCARDNO.MaxLength = 16;
            txtCARDNO.Name = "txtCARDNO";
            txtCARDNO.Size = new Size(207, 25);
            txtCARDNO.TabIndex = 50;
            txtCARDNO.KeyPress += txtCARDNO_KeyPress;
            // 
            // label10
            // 
            label10.Anchor = AnchorStyles.Left;
            label10.AutoSize = true;
            label10.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label10.ForeColor = Color.Black;
            label10.Location = new Point(3, 56);
            label10.Margin = new Padding(3, 1, 3, 1);
            label10.Name = "label10";
            label10.Size = new Size(92, 17);
            label10.TabIndex = 141;
            label10.Text = "CHEQUE NO.";
            // 
            // txtCHEQUENO
            // 
            txtCHEQUENO.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtCHEQUENO.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtCHEQUENO.Location = new Point(149, 53);
            txtCHEQUENO.Margin = new Padding(3, 1, 3, 1);
            txtCHEQUENO.MaxLength = 15;
            txtCHEQUENO.Name = "txtCHEQUENO";
            txtCHEQUENO.Size = new Size(207, 25);
            txtCHEQUENO.TabIndex = 51;
            txtCHEQUENO.KeyPress += txtCHEQUENO_KeyPress;
            // 
            // label11
            // 
            label11.Anchor = AnchorStyles.Left;
            label11.AutoSize = true;
            label11.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label11.ForeColor = Color.Black;
            label11.Location = new Point(3, 61);
            label11.Margin = new Padding(3, 1, 3, 1);
            label11.Name = "label11";
            label11.Size = new Size(137, 17);
            label11.TabIndex = 143;
            label11.Text = "LOYALTY CARD NO.";
            // 
            // txtLCARDNO
            // 
            txtLCARDNO.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tlpCust.SetColumnSpan(txtLCARDNO, 3);
            txtLCARDNO.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtLCARDNO.Location = new Point(146, 57);
            txtLCARDNO.Margin = new Padding(3, 1, 3, 1);
            txtLCARDNO.MaxLength = 15;
            txtLCARDNO.Name = "txtLCARDNO";
            txtLCARDNO.Size = new Size(181, 25);
            txtLCARDNO.TabIndex = 9;
            txtLCARDNO.TextChanged += txtLCARDNO_TextChanged;
            // 
            // panel6
            // 
            panel6.BackColor = Color.Olive;
            tlpMF.SetColumnSpan(panel6, 2);
            panel6.Dock = DockStyle.Fill;
            panel6.Location = new Point(0, 78);
            panel6.Margin = new Padding(0);
            panel6.Name = "panel6";
            panel6.Size = new Size(359, 4);
            panel6.TabIndex = 144;
            // 
            // panel7
            // 
            panel7.BackColor = Color.Purple;
            panel7.Dock = DockStyle.Top;
            panel7.Location = new Point(0, 0);
            panel7.Name = "panel7";
            panel7.Size = new Size(990, 5);
            panel7.TabIndex = 145;
            // 
            // panel8
            // 
            panel8.BackColor = Color.Purple;
            panel8.Dock = DockStyle.Bottom;
            panel8.Location = new Point(0, 694);
            panel8.Name = "panel8";
            panel8.Size = new Size(990, 5);
            panel8.TabIndex = 146;
            // 
            // panel9
            // 
            panel9.BackColor = Color.Orange;
            panel9.Dock = DockStyle.Fill;
            panel9.Location = new Point(701, 6);
            panel9.Margin = new Padding(0);
            panel9.Name = "panel9";
            panel9.Size = new Size(5, 677);
            panel9.TabIndex = 147;
            // 
            // panel3
            // 
            panel3.BackColor = Color.Purple;
            panel3.Dock = DockStyle.Left;
            panel3.Location = new Point(0, 5);
            panel3.Name = "panel3";
            panel3.Size = new Size(5, 689);
            panel3.TabIndex = 148;
            // 
            // label12
            // 
            label12.Anchor = AnchorStyles.Left;
            label12.AutoSize = true;
            label12.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label12.ForeColor = Color.Black;
            label12.Location = new Point(3, 145);
            label12.Margin = new Padding(3, 1, 3, 1);
            label12.Name = "label12";
            label12.Size = new Size(77, 17);
            label12.TabIndex = 150;
            label12.Text = "GSTIN NO.";
            // 
            // txtGSTIN
            // 
            txtGSTIN.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtGSTIN.CharacterCasing = CharacterCasing.Upper;
            tlpCust.SetColumnSpan(txtGSTIN, 3);
            txtGSTIN.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtGSTIN.Location = new Point(146, 141);
            txtGSTIN.Margin = new Padding(3, 1, 3, 1);
            txtGSTIN.MaxLength = 25;
            txtGSTIN.Name = "txtGSTIN";
            txtGSTIN.Size = new Size(181, 25);
            txtGSTIN.TabIndex = 12;
            txtGSTIN.KeyPress += txtGSTIN_KeyPress;
            txtGSTIN.Leave += txtGSTIN_Leave;
            // 
            // chkTOKEN
            // 
            chkTOKEN.Anchor = AnchorStyles.Left;
            chkTOKEN.AutoSize = true;
            chkTOKEN.Checked = true;
            chkTOKEN.CheckState = System.Windows.Forms.CheckState.Checked;
            chkTOKEN.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            chkTOKEN.ForeColor = Color.MidnightBlue;
            chkTOKEN.Location = new Point(3, 30);
            chkTOKEN.Name = "chkTOKEN";
            chkTOKEN.Size = new Size(75, 21);
            chkTOKEN.TabIndex = 58;
            chkTOKEN.Text = "TOKEN";
            chkTOKEN.UseVisualStyleBackColor = true;
            // 
            // rbtnPAYTM
            // 
            rbtnPAYTM.Appearance = System.Windows.Forms.Appearance.Button;
            rbtnPAYTM.BackColor = Color.FromArgb(255, 255, 255);
            rbtnPAYTM.Cursor = Cursors.Hand;
            rbtnPAYTM.Dock = DockStyle.Fill;
            rbtnPAYTM.FlatAppearance.BorderColor = Color.FromArgb(209, 213, 219);
            rbtnPAYTM.FlatAppearance.CheckedBackColor = Color.FromArgb(179, 229, 252);
            rbtnPAYTM.FlatAppearance.MouseOverBackColor = Color.FromArgb(229, 231, 235);
            rbtnPAYTM.FlatStyle = FlatStyle.Flat;
            rbtnPAYTM.Font = new Font("Segoe UI Black", 9.75F, FontStyle.Bold);
            rbtnPAYTM.ForeColor = Color.FromArgb(31, 41, 55);
            rbtnPAYTM.Location = new Point(2, 78);
            rbtnPAYTM.Margin = new Padding(2);
            rbtnPAYTM.Name = "rbtnPAYTM";
            rbtnPAYTM.Size = new Size(96, 34);
            rbtnPAYTM.TabIndex = 30;
            rbtnPAYTM.Text = "PAYTM";
            rbtnPAYTM.TextAlign = ContentAlignment.MiddleCenter;
            rbtnPAYTM.UseVisualStyleBackColor = false;
            rbtnPAYTM.CheckedChanged += rbtnPAYTM_CheckedChanged;
            // 
            // label13
            // 
            label13.Anchor = AnchorStyles.None;
            label13.AutoSize = true;
            label13.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label13.ForeColor = Color.FromArgb(107, 114, 128);
            label13.Location = new Point(109, 12);
            label13.Margin = new Padding(0);
            label13.Name = "label13";
            label13.Size = new Size(31, 14);
            label13.TabIndex = 152;
            label13.Text = "(F2)";
            // 
            // label14
            // 
            label14.Anchor = AnchorStyles.None;
            label14.AutoSize = true;
            label14.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label14.ForeColor = Color.FromArgb(107, 114, 128);
            label14.Location = new Point(318, 12);
            label14.Margin = new Padding(0);
            label14.Name = "label14";
            label14.Size = new Size(31, 14);
            label14.TabIndex = 153;
            label14.Text = "(F3)";
            // 
            // label15
            // 
            label15.Anchor = AnchorStyles.None;
            label15.AutoSize = true;
            label15.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label15.ForeColor = Color.FromArgb(107, 114, 128);
            label15.Location = new Point(109, 50);
            label15.Margin = new Padding(0);
            label15.Name = "label15";
            label15.Size = new Size(31, 14);
            label15.TabIndex = 154;
            label15.Text = "(F4)";
            // 
            // label16
            // 
            label16.Anchor = AnchorStyles.None;
            label16.AutoSize = true;
            label16.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label16.ForeColor = Color.FromArgb(107, 114, 128);
            label16.Location = new Point(318, 50);
            label16.Margin = new Padding(0);
            label16.Name = "label16";
            label16.Size = new Size(31, 14);
            label16.TabIndex = 155;
            label16.Text = "(F5)";
            // 
            // label17
            // 
            label17.Anchor = AnchorStyles.None;
            label17.AutoSize = true;
            label17.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label17.ForeColor = Color.FromArgb(107, 114, 128);
            label17.Location = new Point(318, 88);
            label17.Margin = new Padding(0);
            label17.Name = "label17";
            label17.Size = new Size(31, 14);
            label17.TabIndex = 156;
            label17.Text = "(F7)";
            // 
            // label18
            // 
            label18.Anchor = AnchorStyles.None;
            label18.AutoSize = true;
            label18.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label18.ForeColor = Color.FromArgb(107, 114, 128);
            label18.Location = new Point(109, 88);
            label18.Margin = new Padding(0);
            label18.Name = "label18";
            label18.Size = new Size(31, 14);
            label18.TabIndex = 157;
            label18.Text = "(F6)";
            // 
            // label20
            // 
            label20.Anchor = AnchorStyles.Left;
            label20.AutoSize = true;
            label20.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label20.ForeColor = Color.Black;
            label20.Location = new Point(3, 30);
            label20.Name = "label20";
            label20.Size = new Size(74, 17);
            label20.TabIndex = 160;
            label20.Text = "CARD NO.";
            // 
            // txtCCARD
            // 
            txtCCARD.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtCCARD.CharacterCasing = CharacterCasing.Upper;
            txtCCARD.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtCCARD.Location = new Point(107, 26);
            txtCCARD.Margin = new Padding(3, 0, 3, 0);
            txtCCARD.MaxLength = 25;
            txtCCARD.Name = "txtCCARD";
            txtCCARD.Size = new Size(127, 25);
            txtCCARD.TabIndex = 5;
            txtCCARD.KeyPress += txtCCARD_KeyPress;
            // 
            // btnCARDSAVE
            // 
            btnCARDSAVE.BackColor = Color.FromArgb(0, 121, 107);
            btnCARDSAVE.Cursor = Cursors.Hand;
            btnCARDSAVE.Dock = DockStyle.Fill;
            btnCARDSAVE.FlatAppearance.BorderSize = 0;
            btnCARDSAVE.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 106, 94);
            btnCARDSAVE.FlatAppearance.MouseOverBackColor = Color.FromArgb(30, 137, 124);
            btnCARDSAVE.FlatStyle = FlatStyle.Flat;
            btnCARDSAVE.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnCARDSAVE.ForeColor = Color.FromArgb(255, 255, 255);
            btnCARDSAVE.ImageAlign = ContentAlignment.TopCenter;
            btnCARDSAVE.Location = new Point(240, 27);
            btnCARDSAVE.Margin = new Padding(3, 1, 3, 1);
            btnCARDSAVE.Name = "btnCARDSAVE";
            tlpOrder.SetRowSpan(btnCARDSAVE, 2);
            btnCARDSAVE.Size = new Size(87, 52);
            btnCARDSAVE.TabIndex = 161;
            btnCARDSAVE.Text = "CARD DATA SAVE";
            btnCARDSAVE.TextAlign = ContentAlignment.BottomCenter;
            btnCARDSAVE.UseVisualStyleBackColor = false;
            btnCARDSAVE.Click += btnCARDSAVE_Click;
            // 
            // txtDPoint
            // 
            txtDPoint.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtDPoint.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtDPoint.Location = new Point(137, 1);
            txtDPoint.Margin = new Padding(3, 1, 3, 1);
            txtDPoint.MaxLength = 5;
            txtDPoint.Name = "txtDPoint";
            txtDPoint.Size = new Size(101, 25);
            txtDPoint.TabIndex = 16;
            txtDPoint.TextAlign = HorizontalAlignment.Right;
            txtDPoint.KeyPress += txtDPoint_KeyPress;
            txtDPoint.Leave += txtDPoint_Leave;
            // 
            // label64
            // 
            label64.Anchor = AnchorStyles.Left;
            label64.AutoSize = true;
            label64.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label64.Location = new Point(3, 5);
            label64.Margin = new Padding(3, 1, 3, 1);
            label64.Name = "label64";
            label64.Size = new Size(128, 17);
            label64.TabIndex = 167;
            label64.Text = "POINT DISCOUNT";
            // 
            // label63
            // 
            label63.Anchor = AnchorStyles.Left;
            label63.AutoSize = true;
            label63.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label63.Location = new Point(3, 5);
            label63.Margin = new Padding(3, 1, 3, 1);
            label63.Name = "label63";
            label63.Size = new Size(89, 17);
            label63.TabIndex = 166;
            label63.Text = "POINT(F/P)";
            // 
            // txtPoint
            // 
            txtPoint.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtPoint.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtPoint.Location = new Point(98, 1);
            txtPoint.Margin = new Padding(3, 1, 3, 1);
            txtPoint.MaxLength = 5;
            txtPoint.Name = "txtPoint";
            txtPoint.Size = new Size(140, 25);
            txtPoint.TabIndex = 20;
            txtPoint.TextAlign = HorizontalAlignment.Right;
            txtPoint.KeyPress += txtPoint_KeyPress;
            txtPoint.Leave += txtPoint_Leave;
            // 
            // rbtnpercent
            // 
            rbtnpercent.Appearance = System.Windows.Forms.Appearance.Button;
            rbtnpercent.BackColor = Color.FromArgb(255, 255, 255);
            rbtnpercent.Cursor = Cursors.Hand;
            rbtnpercent.Dock = DockStyle.Fill;
            rbtnpercent.FlatAppearance.BorderColor = Color.FromArgb(209, 213, 219);
            rbtnpercent.FlatAppearance.CheckedBackColor = Color.FromArgb(200, 230, 201);
            rbtnpercent.FlatAppearance.MouseOverBackColor = Color.FromArgb(229, 231, 235);
            rbtnpercent.FlatStyle = FlatStyle.Flat;
            rbtnpercent.Font = new Font("Segoe UI Black", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            rbtnpercent.ForeColor = Color.FromArgb(31, 41, 55);
            rbtnpercent.Location = new Point(117, 3);
            rbtnpercent.Name = "rbtnpercent";
            rbtnpercent.Size = new Size(109, 25);
            rbtnpercent.TabIndex = 19;
            rbtnpercent.TabStop = true;
            rbtnpercent.Text = "PERCENTAGE";
            rbtnpercent.TextAlign = ContentAlignment.MiddleCenter;
            rbtnpercent.UseVisualStyleBackColor = false;
            rbtnpercent.CheckedChanged += rbtnpercent_CheckedChanged;
            // 
            // rbtnFixed
            // 
            rbtnFixed.Appearance = System.Windows.Forms.Appearance.Button;
            rbtnFixed.BackColor = Color.FromArgb(255, 255, 255);
            rbtnFixed.Cursor = Cursors.Hand;
            rbtnFixed.Dock = DockStyle.Fill;
            rbtnFixed.FlatAppearance.BorderColor = Color.FromArgb(209, 213, 219);
            rbtnFixed.FlatAppearance.CheckedBackColor = Color.FromArgb(187, 222, 251);
            rbtnFixed.FlatAppearance.MouseOverBackColor = Color.FromArgb(229, 231, 235);
            rbtnFixed.FlatStyle = FlatStyle.Flat;
            rbtnFixed.Font = new Font("Segoe UI Black", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            rbtnFixed.ForeColor = Color.FromArgb(31, 41, 55);
            rbtnFixed.Location = new Point(3, 3);
            rbtnFixed.Name = "rbtnFixed";
            rbtnFixed.Size = new Size(108, 25);
            rbtnFixed.TabIndex = 18;
            rbtnFixed.Text = "FIXED";
            rbtnFixed.TextAlign = ContentAlignment.MiddleCenter;
            rbtnFixed.UseVisualStyleBackColor = false;
            rbtnFixed.CheckedChanged += rbtnFixed_CheckedChanged;
            // 
            // label31
            // 
            label31.Anchor = AnchorStyles.Left;
            label31.AutoSize = true;
            label31.ForeColor = Color.Purple;
            label31.Location = new Point(3, 109);
            label31.Margin = new Padding(3, 1, 3, 1);
            label31.Name = "label31";
            label31.Size = new Size(45, 14);
            label31.TabIndex = 173;
            label31.Text = "label31";
            // 
            // label30
            // 
            label30.Anchor = AnchorStyles.Left;
            label30.AutoSize = true;
            label30.ForeColor = Color.Blue;
            label30.Location = new Point(3, 93);
            label30.Margin = new Padding(3, 1, 3, 1);
            label30.Name = "label30";
            label30.Size = new Size(83, 14);
            label30.TabIndex = 172;
            label30.Text = "Member Type";
            // 
            // label62
            // 
            label62.Anchor = AnchorStyles.Left;
            label62.AutoSize = true;
            label62.ForeColor = Color.Purple;
            label62.Location = new Point(3, 77);
            label62.Margin = new Padding(3, 1, 3, 1);
            label62.Name = "label62";
            label62.Size = new Size(45, 14);
            label62.TabIndex = 171;
            label62.Text = "label62";
            // 
            // label61
            // 
            label61.Anchor = AnchorStyles.Left;
            label61.AutoSize = true;
            label61.ForeColor = Color.Blue;
            label61.Location = new Point(3, 61);
            label61.Margin = new Padding(3, 1, 3, 1);
            label61.Name = "label61";
            label61.Size = new Size(35, 14);
            label61.TabIndex = 170;
            label61.Text = "Point";
            // 
            // label60
            // 
            label60.Anchor = AnchorStyles.Left;
            label60.AutoSize = true;
            label60.ForeColor = Color.Purple;
            label60.Location = new Point(3, 45);
            label60.Margin = new Padding(3, 1, 3, 1);
            label60.Name = "label60";
            label60.Size = new Size(45, 14);
            label60.TabIndex = 169;
            label60.Text = "label60";
            // 
            // label45
            // 
            label45.Anchor = AnchorStyles.Left;
            label45.AutoSize = true;
            label45.ForeColor = Color.Blue;
            label45.Location = new Point(3, 29);
            label45.Margin = new Padding(3, 1, 3, 1);
            label45.Name = "label45";
            label45.Size = new Size(37, 14);
            label45.TabIndex = 168;
            label45.Text = "Value";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(tlpFP);
            groupBox1.Dock = DockStyle.Fill;
            groupBox1.Location = new Point(3, 28);
            groupBox1.Margin = new Padding(3, 0, 3, 0);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(235, 52);
            groupBox1.TabIndex = 17;
            groupBox1.TabStop = false;
            // 
            // tlpFP
            // 
            tlpFP.ColumnCount = 2;
            tlpFP.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpFP.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpFP.Controls.Add(rbtnFixed, 0, 0);
            tlpFP.Controls.Add(rbtnpercent, 1, 0);
            tlpFP.Dock = DockStyle.Fill;
            tlpFP.Location = new Point(3, 18);
            tlpFP.Margin = new Padding(0);
            tlpFP.Name = "tlpFP";
            tlpFP.RowCount = 1;
            tlpFP.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpFP.Size = new Size(229, 31);
            tlpFP.TabIndex = 0;
            // 
            // rbtnMSMODE
            // 
            rbtnMSMODE.Appearance = System.Windows.Forms.Appearance.Button;
            rbtnMSMODE.BackColor = Color.FromArgb(255, 255, 255);
            rbtnMSMODE.Cursor = Cursors.Hand;
            rbtnMSMODE.Dock = DockStyle.Fill;
            rbtnMSMODE.FlatAppearance.BorderColor = Color.FromArgb(209, 213, 219);
            rbtnMSMODE.FlatAppearance.CheckedBackColor = Color.FromArgb(207, 216, 220);
            rbtnMSMODE.FlatAppearance.MouseOverBackColor = Color.FromArgb(229, 231, 235);
            rbtnMSMODE.FlatStyle = FlatStyle.Flat;
            rbtnMSMODE.Font = new Font("Segoe UI Black", 9.75F, FontStyle.Bold);
            rbtnMSMODE.ForeColor = Color.FromArgb(31, 41, 55);
            rbtnMSMODE.Location = new Point(152, 192);
            rbtnMSMODE.Margin = new Padding(2);
            rbtnMSMODE.Name = "rbtnMSMODE";
            rbtnMSMODE.Size = new Size(154, 34);
            rbtnMSMODE.TabIndex = 37;
            rbtnMSMODE.Text = "&MS MODE";
            rbtnMSMODE.TextAlign = ContentAlignment.MiddleCenter;
            rbtnMSMODE.UseVisualStyleBackColor = false;
            rbtnMSMODE.CheckedChanged += rbtnMSMODE_CheckedChanged;
            // 
            // label21
            // 
            label21.Anchor = AnchorStyles.Left;
            label21.AutoSize = true;
            label21.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label21.ForeColor = Color.Black;
            label21.Location = new Point(3, 5);
            label21.Margin = new Padding(3, 1, 3, 1);
            label21.Name = "label21";
            label21.Size = new Size(46, 17);
            label21.TabIndex = 175;
            label21.Text = "CASH";
            // 
            // txtCASH
            // 
            txtCASH.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtCASH.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtCASH.Location = new Point(135, 1);
            txtCASH.Margin = new Padding(3, 1, 3, 1);
            txtCASH.MaxLength = 15;
            txtCASH.Name = "txtCASH";
            txtCASH.Size = new Size(128, 25);
            txtCASH.TabIndex = 39;
            txtCASH.TextAlign = HorizontalAlignment.Right;
            txtCASH.TextChanged += txtCASH_TextChanged;
            txtCASH.KeyPress += txtCASH_KeyPress;
            txtCASH.Leave += txtCASH_Leave;
            // 
            // txtCBCARD
            // 
            txtCBCARD.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtCBCARD.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtCBCARD.Location = new Point(135, 29);
            txtCBCARD.Margin = new Padding(3, 1, 3, 1);
            txtCBCARD.MaxLength = 15;
            txtCBCARD.Name = "txtCBCARD";
            txtCBCARD.Size = new Size(128, 25);
            txtCBCARD.TabIndex = 40;
            txtCBCARD.TextAlign = HorizontalAlignment.Right;
            txtCBCARD.TextChanged += txtCBCARD_TextChanged;
            txtCBCARD.KeyPress += txtCBCARD_KeyPress;
            txtCBCARD.Leave += txtCBCARD_Leave;
            // 
            // label22
            // 
            label22.Anchor = AnchorStyles.Left;
            label22.AutoSize = true;
            label22.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label22.ForeColor = Color.Black;
            label22.Location = new Point(3, 33);
            label22.Margin = new Padding(3, 1, 3, 1);
            label22.Name = "label22";
            label22.Size = new Size(79, 17);
            label22.TabIndex = 177;
            label22.Text = "C/D CARD";
            // 
            // txtCHEQUE
            // 
            txtCHEQUE.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtCHEQUE.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtCHEQUE.Location = new Point(135, 57);
            txtCHEQUE.Margin = new Padding(3, 1, 3, 1);
            txtCHEQUE.MaxLength = 15;
            txtCHEQUE.Name = "txtCHEQUE";
            txtCHEQUE.Size = new Size(128, 25);
            txtCHEQUE.TabIndex = 41;
            txtCHEQUE.TextAlign = HorizontalAlignment.Right;
            txtCHEQUE.TextChanged += txtCHEQUE_TextChanged;
            txtCHEQUE.KeyPress += txtCHEQUE_KeyPress;
            txtCHEQUE.Leave += txtCHEQUE_Leave;
            // 
            // label23
            // 
            label23.Anchor = AnchorStyles.Left;
            label23.AutoSize = true;
            label23.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label23.ForeColor = Color.Black;
            label23.Location = new Point(3, 61);
            label23.Margin = new Padding(3, 1, 3, 1);
            label23.Name = "label23";
            label23.Size = new Size(66, 17);
            label23.TabIndex = 179;
            label23.Text = "CHEQUE";
            // 
            // txtLCARD
            // 
            txtLCARD.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtLCARD.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtLCARD.Location = new Point(135, 85);
            txtLCARD.Margin = new Padding(3, 1, 3, 1);
            txtLCARD.MaxLength = 15;
            txtLCARD.Name = "txtLCARD";
            txtLCARD.Size = new Size(128, 25);
            txtLCARD.TabIndex = 42;
            txtLCARD.TextAlign = HorizontalAlignment.Right;
            txtLCARD.TextChanged += txtLCARD_TextChanged;
            txtLCARD.KeyPress += txtLCARD_KeyPress;
            txtLCARD.Leave += txtLCARD_Leave;
            // 
            // label24
            // 
            label24.Anchor = AnchorStyles.Left;
            label24.AutoSize = true;
            label24.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label24.ForeColor = Color.Black;
            label24.Location = new Point(3, 89);
            label24.Margin = new Padding(3, 1, 3, 1);
            label24.Name = "label24";
            label24.Size = new Size(111, 17);
            label24.TabIndex = 181;
            label24.Text = "LOYALTY CARD";
            // 
            // txtPAYTM
            // 
            txtPAYTM.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtPAYTM.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtPAYTM.Location = new Point(135, 113);
            txtPAYTM.Margin = new Padding(3, 1, 3, 1);
            txtPAYTM.MaxLength = 15;
            txtPAYTM.Name = "txtPAYTM";
            txtPAYTM.Size = new Size(128, 25);
            txtPAYTM.TabIndex = 43;
            txtPAYTM.TextAlign = HorizontalAlignment.Right;
            txtPAYTM.TextChanged += txtPAYTM_TextChanged;
            txtPAYTM.KeyPress += txtPAYTM_KeyPress;
            txtPAYTM.Leave += txtPAYTM_Leave;
            // 
            // label26
            // 
            label26.Anchor = AnchorStyles.Left;
            label26.AutoSize = true;
            label26.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label26.ForeColor = Color.Black;
            label26.Location = new Point(3, 117);
            label26.Margin = new Padding(3, 1, 3, 1);
            label26.Name = "label26";
            label26.Size = new Size(57, 17);
            label26.TabIndex = 183;
            label26.Text = "PAYTM";
            // 
            // txtBTRANSFER
            // 
            txtBTRANSFER.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtBTRANSFER.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtBTRANSFER.Location = new Point(135, 225);
            txtBTRANSFER.Margin = new Padding(3, 1, 3, 1);
            txtBTRANSFER.MaxLength = 15;
            txtBTRANSFER.Name = "txtBTRANSFER";
            txtBTRANSFER.Size = new Size(128, 25);
            txtBTRANSFER.TabIndex = 47;
            txtBTRANSFER.TextAlign = HorizontalAlignment.Right;
            txtBTRANSFER.TextChanged += txtBTRANSFER_TextChanged;
            txtBTRANSFER.KeyPress += txtBTRANSFER_KeyPress;
            txtBTRANSFER.Leave += txtBTRANSFER_Leave;
            // 
            // label28
            // 
            label28.Anchor = AnchorStyles.Left;
            label28.AutoSize = true;
            label28.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label28.ForeColor = Color.Black;
            label28.Location = new Point(3, 229);
            label28.Margin = new Padding(3, 1, 3, 1);
            label28.Name = "label28";
            label28.Size = new Size(126, 17);
            label28.TabIndex = 185;
            label28.Text = "BANK TRANSFER";
            // 
            // txtCREDIT
            // 
            txtCREDIT.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtCREDIT.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtCREDIT.Location = new Point(135, 253);
            txtCREDIT.Margin = new Padding(3, 1, 3, 1);
            txtCREDIT.MaxLength = 15;
            txtCREDIT.Name = "txtCREDIT";
            txtCREDIT.Size = new Size(128, 25);
            txtCREDIT.TabIndex = 48;
            txtCREDIT.TextAlign = HorizontalAlignment.Right;
            txtCREDIT.TextChanged += txtCREDIT_TextChanged;
            txtCREDIT.KeyPress += txtCREDIT_KeyPress;
            txtCREDIT.Leave += txtCREDIT_Leave;
            // 
            // label29
            // 
            label29.Anchor = AnchorStyles.Left;
            label29.AutoSize = true;
            label29.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label29.ForeColor = Color.Black;
            label29.Location = new Point(3, 257);
            label29.Margin = new Padding(3, 1, 3, 1);
            label29.Name = "label29";
            label29.Size = new Size(62, 17);
            label29.TabIndex = 187;
            label29.Text = "CREDIT";
            // 
            // panel4
            // 
            panel4.BackColor = Color.Purple;
            panel4.Dock = DockStyle.Right;
            panel4.Location = new Point(985, 5);
            panel4.Name = "panel4";
            panel4.Size = new Size(5, 689);
            panel4.TabIndex = 189;
            // 
            // rbtnCUSTN
            // 
            rbtnCUSTN.AutoSize = true;
            rbtnCUSTN.Checked = true;
            rbtnCUSTN.Location = new Point(5, 12);
            rbtnCUSTN.Name = "rbtnCUSTN";
            rbtnCUSTN.Size = new Size(33, 18);
            rbtnCUSTN.TabIndex = 190;
            rbtnCUSTN.TabStop = true;
            rbtnCUSTN.Text = "N";
            rbtnCUSTN.UseVisualStyleBackColor = true;
            // 
            // rbtnCUSTM
            // 
            rbtnCUSTM.AutoSize = true;
            rbtnCUSTM.Location = new Point(4, 33);
            rbtnCUSTM.Name = "rbtnCUSTM";
            rbtnCUSTM.Size = new Size(34, 18);
            rbtnCUSTM.TabIndex = 191;
            rbtnCUSTM.Text = "M";
            rbtnCUSTM.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(rbtnCUSTN);
            groupBox2.Controls.Add(rbtnCUSTM);
            groupBox2.Dock = DockStyle.Fill;
            groupBox2.Enabled = false;
            groupBox2.FlatStyle = FlatStyle.System;
            groupBox2.Location = new Point(289, 2);
            groupBox2.Margin = new Padding(2);
            groupBox2.Name = "groupBox2";
            tlpCust.SetRowSpan(groupBox2, 2);
            groupBox2.Size = new Size(39, 52);
            groupBox2.TabIndex = 192;
            groupBox2.TabStop = false;
            // 
            // label33
            // 
            label33.Anchor = AnchorStyles.None;
            label33.AutoSize = true;
            label33.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label33.ForeColor = Color.FromArgb(107, 114, 128);
            label33.Location = new Point(109, 126);
            label33.Margin = new Padding(0);
            label33.Name = "label33";
            label33.Size = new Size(31, 14);
            label33.TabIndex = 194;
            label33.Text = "(F8)";
            // 
            // rbtnUPI
            // 
            rbtnUPI.Appearance = System.Windows.Forms.Appearance.Button;
            rbtnUPI.BackColor = Color.FromArgb(255, 255, 255);
            rbtnUPI.Cursor = Cursors.Hand;
            rbtnUPI.Dock = DockStyle.Fill;
            rbtnUPI.FlatAppearance.BorderColor = Color.FromArgb(209, 213, 219);
            rbtnUPI.FlatAppearance.CheckedBackColor = Color.FromArgb(197, 202, 233);
            rbtnUPI.FlatAppearance.MouseOverBackColor = Color.FromArgb(229, 231, 235);
            rbtnUPI.FlatStyle = FlatStyle.Flat;
            rbtnUPI.Font = new Font("Segoe UI Black", 9.75F, FontStyle.Bold);
            rbtnUPI.ForeColor = Color.FromArgb(31, 41, 55);
            rbtnUPI.Location = new Point(2, 116);
            rbtnUPI.Margin = new Padding(2);
            rbtnUPI.Name = "rbtnUPI";
            rbtnUPI.Size = new Size(96, 34);
            rbtnUPI.TabIndex = 32;
            rbtnUPI.Text = "UPI";
            rbtnUPI.TextAlign = ContentAlignment.MiddleCenter;
            rbtnUPI.UseVisualStyleBackColor = false;
            rbtnUPI.CheckedChanged += rbtnUPI_CheckedChanged;
            // 
            // txtUPI
            // 
            txtUPI.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtUPI.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtUPI.Location = new Point(135, 141);
            txtUPI.Margin = new Padding(3, 1, 3, 1);
            txtUPI.MaxLength = 15;
            txtUPI.Name = "txtUPI";
            txtUPI.Size = new Size(128, 25);
            txtUPI.TabIndex = 44;
            txtUPI.TextAlign = HorizontalAlignment.Right;
            txtUPI.TextChanged += txtUPI_TextChanged;
            txtUPI.KeyPress += txtUPI_KeyPress;
            txtUPI.Leave += txtUPI_Leave;
            // 
            // label34
            // 
            label34.Anchor = AnchorStyles.Left;
            label34.AutoSize = true;
            label34.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label34.ForeColor = Color.Black;
            label34.Location = new Point(3, 145);
            label34.Margin = new Padding(3, 1, 3, 1);
            label34.Name = "label34";
            label34.Size = new Size(32, 17);
            label34.TabIndex = 196;
            label34.Text = "UPI";
            // 
            // cmbORDERTYPE
            // 
            cmbORDERTYPE.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cmbORDERTYPE.AutoCompleteMode = AutoCompleteMode.Suggest;
            cmbORDERTYPE.AutoCompleteSource = AutoCompleteSource.ListItems;
            tlpOrder.SetColumnSpan(cmbORDERTYPE, 2);
            cmbORDERTYPE.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cmbORDERTYPE.FormattingEnabled = true;
            cmbORDERTYPE.Location = new Point(107, 0);
            cmbORDERTYPE.Margin = new Padding(3, 0, 3, 0);
            cmbORDERTYPE.MaxLength = 16;
            cmbORDERTYPE.Name = "cmbORDERTYPE";
            cmbORDERTYPE.Size = new Size(220, 25);
            cmbORDERTYPE.TabIndex = 4;
            // 
            // label35
            // 
            label35.Anchor = AnchorStyles.Left;
            label35.AutoSize = true;
            label35.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label35.ForeColor = Color.Black;
            label35.Location = new Point(3, 4);
            label35.Name = "label35";
            label35.Size = new Size(98, 17);
            label35.TabIndex = 198;
            label35.Text = "ORDER TYPE";
            // 
            // rbtnZOMATO
            // 
            rbtnZOMATO.Appearance = System.Windows.Forms.Appearance.Button;
            rbtnZOMATO.BackColor = Color.FromArgb(255, 255, 255);
            rbtnZOMATO.Cursor = Cursors.Hand;
            rbtnZOMATO.Dock = DockStyle.Fill;
            rbtnZOMATO.FlatAppearance.BorderColor = Color.FromArgb(209, 213, 219);
            rbtnZOMATO.FlatAppearance.CheckedBackColor = Color.FromArgb(255, 205, 210);
            rbtnZOMATO.FlatAppearance.MouseOverBackColor = Color.FromArgb(229, 231, 235);
            rbtnZOMATO.FlatStyle = FlatStyle.Flat;
            rbtnZOMATO.Font = new Font("Segoe UI Black", 9.75F, FontStyle.Bold);
            rbtnZOMATO.ForeColor = Color.FromArgb(31, 41, 55);
            rbtnZOMATO.Location = new Point(152, 154);
            rbtnZOMATO.Margin = new Padding(2);
            rbtnZOMATO.Name = "rbtnZOMATO";
            rbtnZOMATO.Size = new Size(154, 34);
            rbtnZOMATO.TabIndex = 35;
            rbtnZOMATO.Text = "ZOMATO";
            rbtnZOMATO.TextAlign = ContentAlignment.MiddleCenter;
            rbtnZOMATO.UseVisualStyleBackColor = false;
            rbtnZOMATO.CheckedChanged += rbtnZOMATO_CheckedChanged;
            // 
            // rbtnSWIGGY
            // 
            rbtnSWIGGY.Appearance = System.Windows.Forms.Appearance.Button;
            rbtnSWIGGY.BackColor = Color.FromArgb(255, 255, 255);
            rbtnSWIGGY.Cursor = Cursors.Hand;
            rbtnSWIGGY.Dock = DockStyle.Fill;
            rbtnSWIGGY.FlatAppearance.BorderColor = Color.FromArgb(209, 213, 219);
            rbtnSWIGGY.FlatAppearance.CheckedBackColor = Color.FromArgb(255, 224, 178);
            rbtnSWIGGY.FlatAppearance.MouseOverBackColor = Color.FromArgb(229, 231, 235);
            rbtnSWIGGY.FlatStyle = FlatStyle.Flat;
            rbtnSWIGGY.Font = new Font("Segoe UI Black", 9.75F, FontStyle.Bold);
            rbtnSWIGGY.ForeColor = Color.FromArgb(31, 41, 55);
            rbtnSWIGGY.Location = new Point(2, 192);
            rbtnSWIGGY.Margin = new Padding(2);
            rbtnSWIGGY.Name = "rbtnSWIGGY";
            rbtnSWIGGY.Size = new Size(96, 34);
            rbtnSWIGGY.TabIndex = 36;
            rbtnSWIGGY.Text = "SWIGGY";
            rbtnSWIGGY.TextAlign = ContentAlignment.MiddleCenter;
            rbtnSWIGGY.UseVisualStyleBackColor = false;
            rbtnSWIGGY.CheckedChanged += rbtnSWIGGY_CheckedChanged;
            // 
            // cmbDeliveryPerson
            // 
            cmbDeliveryPerson.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cmbDeliveryPerson.AutoCompleteMode = AutoCompleteMode.Suggest;
            cmbDeliveryPerson.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbDeliveryPerson.Enabled = false;
            cmbDeliveryPerson.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cmbDeliveryPerson.FormattingEnabled = true;
            cmbDeliveryPerson.Location = new Point(149, 83);
            cmbDeliveryPerson.Margin = new Padding(3, 1, 3, 1);
            cmbDeliveryPerson.MaxLength = 45;
            cmbDeliveryPerson.Name = "cmbDeliveryPerson";
            cmbDeliveryPerson.Size = new Size(207, 25);
            cmbDeliveryPerson.TabIndex = 52;
            // 
            // label19
            // 
            label19.Anchor = AnchorStyles.Left;
            label19.AutoSize = true;
            label19.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label19.ForeColor = Color.Black;
            label19.Location = new Point(3, 87);
            label19.Margin = new Padding(3, 1, 3, 1);
            label19.Name = "label19";
            label19.Size = new Size(137, 17);
            label19.TabIndex = 204;
            label19.Text = "DELIVERY PERSON";
            // 
            // txtDPMobileNo
            // 
            txtDPMobileNo.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtDPMobileNo.Enabled = false;
            txtDPMobileNo.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtDPMobileNo.Location = new Point(149, 111);
            txtDPMobileNo.Margin = new Padding(3, 1, 3, 1);
            txtDPMobileNo.MaxLength = 11;
            txtDPMobileNo.Name = "txtDPMobileNo";
            txtDPMobileNo.Size = new Size(207, 25);
            txtDPMobileNo.TabIndex = 53;
            txtDPMobileNo.KeyPress += txtDPMobileNo_KeyPress;
            // 
            // label32
            // 
            label32.Anchor = AnchorStyles.Left;
            label32.AutoSize = true;
            label32.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label32.ForeColor = Color.Black;
            label32.Location = new Point(3, 115);
            label32.Margin = new Padding(3, 1, 3, 1);
            label32.Name = "label32";
            label32.Size = new Size(125, 17);
            label32.TabIndex = 206;
            label32.Text = "MOBILE NO.(D.P.)";
            // 
            // lbldpname
            // 
            lbldpname.Anchor = AnchorStyles.Left;
            lbldpname.AutoSize = true;
            lbldpname.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbldpname.ForeColor = Color.Black;
            lbldpname.Location = new Point(3, 286);
            lbldpname.Margin = new Padding(3, 6, 3, 3);
            lbldpname.Name = "lbldpname";
            lbldpname.Size = new Size(60, 15);
            lbldpname.TabIndex = 207;
            lbldpname.Text = "NAME : ";
            // 
            // label38
            // 
            label38.Anchor = AnchorStyles.None;
            label38.AutoSize = true;
            label38.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label38.ForeColor = Color.FromArgb(107, 114, 128);
            label38.Location = new Point(318, 126);
            label38.Margin = new Padding(0);
            label38.Name = "label38";
            label38.Size = new Size(31, 14);
            label38.TabIndex = 209;
            label38.Text = "(F9)";
            // 
            // rbtnGPay
            // 
            rbtnGPay.Appearance = System.Windows.Forms.Appearance.Button;
            rbtnGPay.BackColor = Color.FromArgb(255, 255, 255);
            rbtnGPay.Cursor = Cursors.Hand;
            rbtnGPay.Dock = DockStyle.Fill;
            rbtnGPay.FlatAppearance.BorderColor = Color.FromArgb(209, 213, 219);
            rbtnGPay.FlatAppearance.CheckedBackColor = Color.FromArgb(220, 237, 200);
            rbtnGPay.FlatAppearance.MouseOverBackColor = Color.FromArgb(229, 231, 235);
            rbtnGPay.FlatStyle = FlatStyle.Flat;
            rbtnGPay.Font = new Font("Segoe UI Black", 9.75F, FontStyle.Bold);
            rbtnGPay.ForeColor = Color.FromArgb(31, 41, 55);
            rbtnGPay.Location = new Point(152, 116);
            rbtnGPay.Margin = new Padding(2);
            rbtnGPay.Name = "rbtnGPay";
            rbtnGPay.Size = new Size(154, 34);
            rbtnGPay.TabIndex = 33;
            rbtnGPay.Text = "GPAY";
            rbtnGPay.TextAlign = ContentAlignment.MiddleCenter;
            rbtnGPay.UseVisualStyleBackColor = false;
            rbtnGPay.CheckedChanged += rbtnGPay_CheckedChanged;
            // 
            // label39
            // 
            label39.Anchor = AnchorStyles.None;
            label39.AutoSize = true;
            label39.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label39.ForeColor = Color.FromArgb(107, 114, 128);
            label39.Location = new Point(105, 164);
            label39.Margin = new Padding(0);
            label39.Name = "label39";
            label39.Size = new Size(39, 14);
            label39.TabIndex = 211;
            label39.Text = "(F10)";
            // 
            // rbtnPHONEPE
            // 
            rbtnPHONEPE.Appearance = System.Windows.Forms.Appearance.Button;
            rbtnPHONEPE.BackColor = Color.FromArgb(255, 255, 255);
            rbtnPHONEPE.Cursor = Cursors.Hand;
            rbtnPHONEPE.Dock = DockStyle.Fill;
            rbtnPHONEPE.FlatAppearance.BorderColor = Color.FromArgb(209, 213, 219);
            rbtnPHONEPE.FlatAppearance.CheckedBackColor = Color.FromArgb(225, 190, 231);
            rbtnPHONEPE.FlatAppearance.MouseOverBackColor = Color.FromArgb(229, 231, 235);
            rbtnPHONEPE.FlatStyle = FlatStyle.Flat;
            rbtnPHONEPE.Font = new Font("Segoe UI Black", 9.75F, FontStyle.Bold);
            rbtnPHONEPE.ForeColor = Color.FromArgb(31, 41, 55);
            rbtnPHONEPE.Location = new Point(2, 154);
            rbtnPHONEPE.Margin = new Padding(2);
            rbtnPHONEPE.Name = "rbtnPHONEPE";
            rbtnPHONEPE.Size = new Size(96, 34);
            rbtnPHONEPE.TabIndex = 34;
            rbtnPHONEPE.Text = "PHONE PE";
            rbtnPHONEPE.TextAlign = ContentAlignment.MiddleCenter;
            rbtnPHONEPE.UseVisualStyleBackColor = false;
            rbtnPHONEPE.CheckedChanged += rbtnPHONEPE_CheckedChanged;
            // 
            // txtGPay
            // 
            txtGPay.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtGPay.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtGPay.Location = new Point(135, 169);
            txtGPay.Margin = new Padding(3, 1, 3, 1);
            txtGPay.MaxLength = 15;
            txtGPay.Name = "txtGPay";
            txtGPay.Size = new Size(128, 25);
            txtGPay.TabIndex = 45;
            txtGPay.TextAlign = HorizontalAlignment.Right;
            txtGPay.TextChanged += txtGPay_TextChanged;
            txtGPay.KeyPress += txtGPay_KeyPress;
            txtGPay.Leave += txtGPay_Leave;
            // 
            // label40
            // 
            label40.Anchor = AnchorStyles.Left;
            label40.AutoSize = true;
            label40.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label40.ForeColor = Color.Black;
            label40.Location = new Point(3, 173);
            label40.Margin = new Padding(3, 1, 3, 1);
            label40.Name = "label40";
            label40.Size = new Size(44, 17);
            label40.TabIndex = 213;
            label40.Text = "GPAY";
            // 
            // txtPhonePe
            // 
            txtPhonePe.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtPhonePe.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtPhonePe.Location = new Point(135, 197);
            txtPhonePe.Margin = new Padding(3, 1, 3, 1);
            txtPhonePe.MaxLength = 15;
            txtPhonePe.Name = "txtPhonePe";
            txtPhonePe.Size = new Size(128, 25);
            txtPhonePe.TabIndex = 46;
            txtPhonePe.TextAlign = HorizontalAlignment.Right;
            txtPhonePe.TextChanged += txtPhonePe_TextChanged;
            txtPhonePe.KeyPress += txtPhonePe_KeyPress;
            txtPhonePe.Leave += txtPhonePe_Leave;
            // 
            // label41
            // 
            label41.Anchor = AnchorStyles.Left;
            label41.AutoSize = true;
            label41.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label41.ForeColor = Color.Black;
            label41.Location = new Point(3, 201);
            label41.Margin = new Padding(3, 1, 3, 1);
            label41.Name = "label41";
            label41.Size = new Size(78, 17);
            label41.TabIndex = 215;
            label41.Text = "PHONE PE";
            // 
            // txtCOUAMT
            // 
            txtCOUAMT.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtCOUAMT.Enabled = false;
            txtCOUAMT.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtCOUAMT.Location = new Point(111, 1);
            txtCOUAMT.Margin = new Padding(3, 1, 3, 1);
            txtCOUAMT.Name = "txtCOUAMT";
            txtCOUAMT.Size = new Size(73, 25);
            txtCOUAMT.TabIndex = 15;
            txtCOUAMT.TabStop = false;
            txtCOUAMT.TextAlign = HorizontalAlignment.Right;
            // 
            // txtCOUCODE
            // 
            txtCOUCODE.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtCOUCODE.CharacterCasing = CharacterCasing.Upper;
            txtCOUCODE.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtCOUCODE.Location = new Point(3, 1);
            txtCOUCODE.Margin = new Padding(3, 1, 3, 1);
            txtCOUCODE.MaxLength = 30;
            txtCOUCODE.Name = "txtCOUCODE";
            txtCOUCODE.Size = new Size(102, 25);
            txtCOUCODE.TabIndex = 14;
            // 
            // label69
            // 
            label69.Anchor = AnchorStyles.Left;
            label69.AutoSize = true;
            label69.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label69.Location = new Point(3, 173);
            label69.Margin = new Padding(3, 1, 3, 1);
            label69.Name = "label69";
            label69.Size = new Size(92, 17);
            label69.TabIndex = 218;
            label69.Text = "COUPON NO.";
            // 
            // label36
            // 
            label36.Anchor = AnchorStyles.Left;
            label36.AutoSize = true;
            label36.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label36.ForeColor = Color.Black;
            label36.Location = new Point(3, 4);
            label36.Margin = new Padding(3, 1, 3, 1);
            label36.Name = "label36";
            label36.Size = new Size(88, 17);
            label36.TabIndex = 219;
            label36.Text = "CARD TYPE";
            // 
            // cmbCardType
            // 
            cmbCardType.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cmbCardType.AutoCompleteMode = AutoCompleteMode.Suggest;
            cmbCardType.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbCardType.Enabled = false;
            cmbCardType.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cmbCardType.FormattingEnabled = true;
            cmbCardType.Location = new Point(149, 1);
            cmbCardType.Margin = new Padding(3, 1, 3, 1);
            cmbCardType.MaxLength = 45;
            cmbCardType.Name = "cmbCardType";
            cmbCardType.Size = new Size(207, 25);
            cmbCardType.TabIndex = 49;
            // 
            // label42
            // 
            label42.Anchor = AnchorStyles.Left;
            label42.AutoSize = true;
            label42.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label42.ForeColor = Color.FromArgb(192, 0, 0);
            label42.Location = new Point(3, 79);
            label42.Margin = new Padding(3, 1, 3, 1);
            label42.Name = "label42";
            label42.Size = new Size(164, 19);
            label42.TabIndex = 222;
            label42.Text = "AMOUNT TO BE PAID";
            // 
            // label43
            // 
            label43.Anchor = AnchorStyles.Left;
            label43.AutoSize = true;
            tlpBill.SetColumnSpan(label43, 2);
            label43.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label43.ForeColor = Color.FromArgb(0, 64, 0);
            label43.Location = new Point(173, 79);
            label43.Margin = new Padding(3, 1, 3, 1);
            label43.Name = "label43";
            label43.Size = new Size(63, 19);
            label43.TabIndex = 223;
            label43.Text = "label43";
            // 
            // pictureBox2
            // 
            pictureBox2.Anchor = AnchorStyles.Left;
            pictureBox2.Image = POS.Properties.Resources.help;
            pictureBox2.Location = new Point(24, 1);
            pictureBox2.Margin = new Padding(1);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(24, 25);
            pictureBox2.TabIndex = 137;
            pictureBox2.TabStop = false;
            pictureBox2.Click += pictureBox2_Click;
            // 
            // pictureBox1
            // 
            pictureBox1.Anchor = AnchorStyles.Left;
            pictureBox1.Image = POS.Properties.Resources.new_icon;
            pictureBox1.Location = new Point(1, 2);
            pictureBox1.Margin = new Padding(1);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(21, 22);
            pictureBox1.TabIndex = 136;
            pictureBox1.TabStop = false;
            pictureBox1.Click += pictureBox1_Click;
            // 
            // btnCLOSE
            // 
            btnCLOSE.BackColor = Color.FromArgb(255, 235, 238);
            btnCLOSE.Cursor = Cursors.Hand;
            btnCLOSE.Dock = DockStyle.Fill;
            btnCLOSE.FlatAppearance.BorderColor = Color.FromArgb(198, 40, 40);
            btnCLOSE.FlatAppearance.BorderSize = 2;
            btnCLOSE.FlatAppearance.MouseDownBackColor = Color.FromArgb(224, 206, 209);
            btnCLOSE.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 237, 240);
            btnCLOSE.FlatStyle = FlatStyle.Flat;
            btnCLOSE.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnCLOSE.ForeColor = Color.FromArgb(183, 28, 28);
            btnCLOSE.Image = POS.Properties.Resources.close_icon;
            btnCLOSE.ImageAlign = ContentAlignment.TopCenter;
            btnCLOSE.Location = new Point(243, 3);
            btnCLOSE.Name = "btnCLOSE";
            btnCLOSE.Size = new Size(113, 48);
            btnCLOSE.TabIndex = 60;
            btnCLOSE.Text = "CLOSE";
            btnCLOSE.TextAlign = ContentAlignment.BottomCenter;
            btnCLOSE.UseVisualStyleBackColor = false;
            btnCLOSE.Click += btnCLOSE_Click;
            // 
            // btnTENDER
            // 
            btnTENDER.BackColor = Color.FromArgb(232, 245, 233);
            btnTENDER.Cursor = Cursors.Hand;
            btnTENDER.Dock = DockStyle.Fill;
            btnTENDER.FlatAppearance.BorderColor = Color.FromArgb(46, 125, 50);
            btnTENDER.FlatAppearance.BorderSize = 2;
            btnTENDER.FlatAppearance.MouseDownBackColor = Color.FromArgb(204, 215, 205);
            btnTENDER.FlatAppearance.MouseOverBackColor = Color.FromArgb(234, 246, 235);
            btnTENDER.FlatStyle = FlatStyle.Flat;
            btnTENDER.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnTENDER.ForeColor = Color.FromArgb(27, 94, 32);
            btnTENDER.Image = POS.Properties.Resources.ok;
            btnTENDER.ImageAlign = ContentAlignment.TopCenter;
            btnTENDER.Location = new Point(125, 3);
            btnTENDER.Name = "btnTENDER";
            btnTENDER.Size = new Size(112, 48);
            btnTENDER.TabIndex = 59;
            btnTENDER.Text = "OK";
            btnTENDER.TextAlign = ContentAlignment.BottomCenter;
            btnTENDER.UseVisualStyleBackColor = false;
            btnTENDER.Click += btnTENDER_Click;
            // 
            // label37
            // 
            label37.Anchor = AnchorStyles.Left;
            label37.AutoSize = true;
            label37.ForeColor = Color.Blue;
            label37.Location = new Point(3, 125);
            label37.Margin = new Padding(3, 1, 3, 1);
            label37.Name = "label37";
            label37.Size = new Size(75, 14);
            label37.TabIndex = 224;
            label37.Text = "Validity Date";
            // 
            // label44
            // 
            label44.Anchor = AnchorStyles.Left;
            label44.AutoSize = true;
            label44.ForeColor = Color.Purple;
            label44.Location = new Point(3, 141);
            label44.Margin = new Padding(3, 1, 3, 1);
            label44.Name = "label44";
            label44.Size = new Size(45, 14);
            label44.TabIndex = 225;
            label44.Text = "label44";
            // 
            // label46
            // 
            label46.Anchor = AnchorStyles.Left;
            label46.AutoSize = true;
            label46.ForeColor = Color.Blue;
            label46.Location = new Point(3, 157);
            label46.Margin = new Padding(3, 1, 3, 1);
            label46.Name = "label46";
            label46.Size = new Size(80, 14);
            label46.TabIndex = 226;
            label46.Text = "Valid Member";
            // 
            // label47
            // 
            label47.Anchor = AnchorStyles.Left;
            label47.AutoSize = true;
            label47.ForeColor = Color.Purple;
            label47.Location = new Point(3, 173);
            label47.Margin = new Padding(3, 1, 3, 1);
            label47.Name = "label47";
            label47.Size = new Size(45, 14);
            label47.TabIndex = 227;
            label47.Text = "label47";
            // 
            // dateBILL
            // 
            dateBILL.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            dateBILL.CalendarForeColor = Color.Purple;
            dateBILL.CalendarMonthBackground = SystemColors.InactiveCaption;
            dateBILL.CalendarTitleBackColor = Color.FromArgb(192, 192, 255);
            dateBILL.CalendarTitleForeColor = Color.FromArgb(255, 128, 0);
            dateBILL.CalendarTrailingForeColor = Color.Purple;
            tlpBill.SetColumnSpan(dateBILL, 2);
            dateBILL.CustomFormat = "dd/MM/yyyy";
            dateBILL.Enabled = false;
            dateBILL.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dateBILL.Format = DateTimePickerFormat.Custom;
            dateBILL.Location = new Point(173, 103);
            dateBILL.Margin = new Padding(3, 1, 3, 1);
            dateBILL.Name = "dateBILL";
            dateBILL.Size = new Size(154, 25);
            dateBILL.TabIndex = 3;
            dateBILL.Visible = false;
            // 
            // label48
            // 
            label48.Anchor = AnchorStyles.Left;
            label48.AutoSize = true;
            label48.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label48.ForeColor = Color.Black;
            label48.Location = new Point(3, 107);
            label48.Margin = new Padding(3, 1, 3, 1);
            label48.Name = "label48";
            label48.Size = new Size(80, 17);
            label48.TabIndex = 229;
            label48.Text = "BILL DATE";
            label48.Visible = false;
            // 
            // chkPaymentQR
            // 
            chkPaymentQR.Anchor = AnchorStyles.Left;
            chkPaymentQR.AutoSize = true;
            chkPaymentQR.Enabled = false;
            chkPaymentQR.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            chkPaymentQR.ForeColor = Color.Green;
            chkPaymentQR.Location = new Point(3, 3);
            chkPaymentQR.Name = "chkPaymentQR";
            chkPaymentQR.Size = new Size(116, 21);
            chkPaymentQR.TabIndex = 57;
            chkPaymentQR.Text = "PAYMENT QR";
            chkPaymentQR.UseVisualStyleBackColor = true;
            chkPaymentQR.CheckedChanged += chkPaymentQR_CheckedChanged;
            // 
            // label49
            // 
            label49.Anchor = AnchorStyles.Left;
            label49.AutoSize = true;
            label49.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label49.ForeColor = Color.Black;
            label49.Location = new Point(3, 53);
            label49.Margin = new Padding(3, 1, 3, 1);
            label49.Name = "label49";
            label49.Size = new Size(159, 17);
            label49.TabIndex = 231;
            label49.Text = "SERVICE CHARGE (%)";
            // 
            // txtSERVICECHARGEPER
            // 
            txtSERVICECHARGEPER.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtSERVICECHARGEPER.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtSERVICECHARGEPER.ForeColor = Color.BlueViolet;
            txtSERVICECHARGEPER.Location = new Point(173, 49);
            txtSERVICECHARGEPER.Margin = new Padding(3, 1, 3, 1);
            txtSERVICECHARGEPER.MaxLength = 7;
            txtSERVICECHARGEPER.Name = "txtSERVICECHARGEPER";
            txtSERVICECHARGEPER.Size = new Size(42, 25);
            txtSERVICECHARGEPER.TabIndex = 1;
            txtSERVICECHARGEPER.TextAlign = HorizontalAlignment.Right;
            txtSERVICECHARGEPER.TextChanged += txtSERVICECHARGEPER_TextChanged;
            txtSERVICECHARGEPER.KeyPress += txtSERVICECHARGEPER_KeyPress;
            // 
            // txtSERVICECHARGEAMT
            // 
            txtSERVICECHARGEAMT.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtSERVICECHARGEAMT.Enabled = false;
            txtSERVICECHARGEAMT.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtSERVICECHARGEAMT.ForeColor = Color.BlueViolet;
            txtSERVICECHARGEAMT.Location = new Point(221, 49);
            txtSERVICECHARGEAMT.Margin = new Padding(3, 1, 3, 1);
            txtSERVICECHARGEAMT.MaxLength = 15;
            txtSERVICECHARGEAMT.Name = "txtSERVICECHARGEAMT";
            txtSERVICECHARGEAMT.Size = new Size(106, 25);
            txtSERVICECHARGEAMT.TabIndex = 2;
            txtSERVICECHARGEAMT.TabStop = false;
            txtSERVICECHARGEAMT.TextAlign = HorizontalAlignment.Right;
            txtSERVICECHARGEAMT.KeyDown += txtSERVICECHARGEAMT_KeyDown;
            txtSERVICECHARGEAMT.KeyPress += txtSERVICECHARGEAMT_KeyPress;
            // 
            // label50
            // 
            label50.Anchor = AnchorStyles.Left;
            label50.AutoSize = true;
            label50.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label50.ForeColor = Color.Black;
            label50.Location = new Point(3, 308);
            label50.Margin = new Padding(3, 3, 3, 0);
            label50.Name = "label50";
            label50.Size = new Size(70, 17);
            label50.TabIndex = 233;
            label50.Text = "REMARK";
            // 
            // txtREMARK
            // 
            txtREMARK.Dock = DockStyle.Fill;
            txtREMARK.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtREMARK.Location = new Point(0, 0);
            txtREMARK.MaxLength = 75;
            txtREMARK.Multiline = true;
            txtREMARK.Name = "txtREMARK";
            txtREMARK.Size = new Size(266, 164);
            txtREMARK.TabIndex = 56;
            // 
            // grpBoxCustomerInfo
            // 
            grpBoxCustomerInfo.Controls.Add(tlpCI);
            grpBoxCustomerInfo.Dock = DockStyle.Fill;
            grpBoxCustomerInfo.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            grpBoxCustomerInfo.Location = new Point(0, 0);
            grpBoxCustomerInfo.Margin = new Padding(0);
            grpBoxCustomerInfo.Name = "grpBoxCustomerInfo";
            grpBoxCustomerInfo.Size = new Size(241, 293);
            grpBoxCustomerInfo.TabIndex = 1;
            grpBoxCustomerInfo.TabStop = false;
            grpBoxCustomerInfo.Text = "Customer Info(New/Modify)";
            grpBoxCustomerInfo.Visible = false;
            // 
            // tlpCI
            // 
            tlpCI.ColumnCount = 2;
            tlpCI.ColumnStyles.Add(new ColumnStyle());
            tlpCI.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpCI.Controls.Add(label51, 0, 0);
            tlpCI.Controls.Add(tlpYN, 1, 0);
            tlpCI.Controls.Add(label55, 0, 1);
            tlpCI.Controls.Add(dateDOB, 1, 1);
            tlpCI.Controls.Add(label56, 0, 2);
            tlpCI.Controls.Add(tlpGender, 1, 2);
            tlpCI.Controls.Add(label58, 0, 3);
            tlpCI.Controls.Add(cmbMaritalStatus, 1, 3);
            tlpCI.Controls.Add(label54, 0, 4);
            tlpCI.Controls.Add(txtSpouseName, 1, 4);
            tlpCI.Controls.Add(label53, 0, 5);
            tlpCI.Controls.Add(dateSDOB, 1, 5);
            tlpCI.Controls.Add(label52, 0, 6);
            tlpCI.Controls.Add(dateMARRIAGE, 1, 6);
            tlpCI.Controls.Add(btnCustomerInfoDone, 0, 7);
            tlpCI.Dock = DockStyle.Fill;
            tlpCI.Location = new Point(3, 19);
            tlpCI.Margin = new Padding(0);
            tlpCI.Name = "tlpCI";
            tlpCI.RowCount = 9;
            tlpCI.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpCI.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpCI.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpCI.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpCI.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpCI.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpCI.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpCI.RowStyles.Add(new RowStyle(SizeType.Absolute, 42F));
            tlpCI.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpCI.Size = new Size(235, 271);
            tlpCI.TabIndex = 0;
            // 
            // label51
            // 
            label51.Anchor = AnchorStyles.Left;
            label51.AutoSize = true;
            label51.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label51.ForeColor = Color.Black;
            label51.Location = new Point(3, 5);
            label51.Margin = new Padding(3, 1, 3, 1);
            label51.Name = "label51";
            label51.Size = new Size(68, 17);
            label51.TabIndex = 96;
            label51.Text = "DOB Type";
            // 
            // tlpYN
            // 
            tlpYN.Anchor = AnchorStyles.Left;
            tlpYN.AutoSize = true;
            tlpYN.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tlpYN.ColumnCount = 2;
            tlpYN.ColumnStyles.Add(new ColumnStyle());
            tlpYN.ColumnStyles.Add(new ColumnStyle());
            tlpYN.Controls.Add(checkYES, 0, 0);
            tlpYN.Controls.Add(checkNO, 1, 0);
            tlpYN.Location = new Point(107, 2);
            tlpYN.Margin = new Padding(0);
            tlpYN.Name = "tlpYN";
            tlpYN.RowCount = 1;
            tlpYN.RowStyles.Add(new RowStyle());
            tlpYN.Size = new Size(99, 23);
            tlpYN.TabIndex = 97;
            // 
            // checkYES
            // 
            checkYES.Anchor = AnchorStyles.Left;
            checkYES.AutoSize = true;
            checkYES.Location = new Point(1, 1);
            checkYES.Margin = new Padding(1);
            checkYES.Name = "checkYES";
            checkYES.Size = new Size(47, 21);
            checkYES.TabIndex = 1;
            checkYES.Text = "YES";
            checkYES.UseVisualStyleBackColor = true;
            checkYES.CheckedChanged += checkYES_CheckedChanged;
            // 
            // checkNO
            // 
            checkNO.Anchor = AnchorStyles.Left;
            checkNO.AutoSize = true;
            checkNO.Checked = true;
            checkNO.CheckState = System.Windows.Forms.CheckState.Checked;
            checkNO.Location = new Point(50, 1);
            checkNO.Margin = new Padding(1);
            checkNO.Name = "checkNO";
            checkNO.Size = new Size(48, 21);
            checkNO.TabIndex = 2;
            checkNO.Text = "NO";
            checkNO.UseVisualStyleBackColor = true;
            checkNO.CheckedChanged += checkNO_CheckedChanged;
            // 
            // label55
            // 
            label55.Anchor = AnchorStyles.Left;
            label55.AutoSize = true;
            label55.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label55.ForeColor = Color.Black;
            label55.Location = new Point(3, 33);
            label55.Margin = new Padding(3, 1, 3, 1);
            label55.Name = "label55";
            label55.Size = new Size(88, 17);
            label55.TabIndex = 91;
            label55.Text = "Date of Birth";
            // 
            // dateDOB
            // 
            dateDOB.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            dateDOB.CustomFormat = "dd MMM yyyy";
            dateDOB.Enabled = false;
            dateDOB.Format = DateTimePickerFormat.Custom;
            dateDOB.Location = new Point(110, 30);
            dateDOB.Margin = new Padding(3, 1, 3, 1);
            dateDOB.Name = "dateDOB";
            dateDOB.Size = new Size(122, 23);
            dateDOB.TabIndex = 3;
            // 
            // label56
            // 
            label56.Anchor = AnchorStyles.Left;
            label56.AutoSize = true;
            label56.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label56.ForeColor = Color.Black;
            label56.Location = new Point(3, 61);
            label56.Margin = new Padding(3, 1, 3, 1);
            label56.Name = "label56";
            label56.Size = new Size(56, 17);
            label56.TabIndex = 90;
            label56.Text = "Gender";
            // 
            // tlpGender
            // 
            tlpGender.Anchor = AnchorStyles.Left;
            tlpGender.AutoSize = true;
            tlpGender.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tlpGender.ColumnCount = 2;
            tlpGender.ColumnStyles.Add(new ColumnStyle());
            tlpGender.ColumnStyles.Add(new ColumnStyle());
            tlpGender.Controls.Add(rbtnM, 0, 0);
            tlpGender.Controls.Add(rbtnF, 1, 0);
            tlpGender.Location = new Point(107, 58);
            tlpGender.Margin = new Padding(0);
            tlpGender.Name = "tlpGender";
            tlpGender.RowCount = 1;
            tlpGender.RowStyles.Add(new RowStyle());
            tlpGender.Size = new Size(128, 23);
            tlpGender.TabIndex = 98;
            // 
            // rbtnM
            // 
            rbtnM.Anchor = AnchorStyles.Left;
            rbtnM.AutoSize = true;
            rbtnM.Checked = true;
            rbtnM.Location = new Point(1, 1);
            rbtnM.Margin = new Padding(1);
            rbtnM.Name = "rbtnM";
            rbtnM.Size = new Size(57, 21);
            rbtnM.TabIndex = 4;
            rbtnM.TabStop = true;
            rbtnM.Text = "Male";
            rbtnM.UseVisualStyleBackColor = true;
            // 
            // rbtnF
            // 
            rbtnF.Anchor = AnchorStyles.Left;
            rbtnF.AutoSize = true;
            rbtnF.Location = new Point(60, 1);
            rbtnF.Margin = new Padding(1);
            rbtnF.Name = "rbtnF";
            rbtnF.Size = new Size(73, 21);
            rbtnF.TabIndex = 5;
            rbtnF.Text = "Female";
            rbtnF.UseVisualStyleBackColor = true;
            // 
            // label58
            // 
            label58.Anchor = AnchorStyles.Left;
            label58.AutoSize = true;
            label58.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label58.ForeColor = Color.Black;
            label58.Location = new Point(3, 89);
            label58.Margin = new Padding(3, 1, 3, 1);
            label58.Name = "label58";
            label58.Size = new Size(94, 17);
            label58.TabIndex = 95;
            label58.Text = "Marital Status";
            // 
            // cmbMaritalStatus
            // 
            cmbMaritalStatus.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cmbMaritalStatus.FormattingEnabled = true;
            cmbMaritalStatus.ImeMode = ImeMode.Off;
            cmbMaritalStatus.Items.AddRange(new object[] { "Married", "UnMarried" });
            cmbMaritalStatus.Location = new Point(110, 85);
            cmbMaritalStatus.Margin = new Padding(3, 1, 3, 1);
            cmbMaritalStatus.Name = "cmbMaritalStatus";
            cmbMaritalStatus.Size = new Size(122, 25);
            cmbMaritalStatus.TabIndex = 6;
            cmbMaritalStatus.Text = "--Select Status--";
            cmbMaritalStatus.TextChanged += cmbMaritalStatus_TextChanged;
            // 
            // label54
            // 
            label54.Anchor = AnchorStyles.Left;
            label54.AutoSize = true;
            label54.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label54.ForeColor = Color.Black;
            label54.Location = new Point(3, 117);
            label54.Margin = new Padding(3, 1, 3, 1);
            label54.Name = "label54";
            label54.Size = new Size(97, 17);
            label54.TabIndex = 92;
            label54.Text = "Spouse Name";
            // 
            // txtSpouseName
            // 
            txtSpouseName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtSpouseName.Enabled = false;
            txtSpouseName.Location = new Point(110, 114);
            txtSpouseName.Margin = new Padding(3, 1, 3, 1);
            txtSpouseName.MaxLength = 25;
            txtSpouseName.Name = "txtSpouseName";
            txtSpouseName.Size = new Size(122, 23);
            txtSpouseName.TabIndex = 7;
            // 
            // label53
            // 
            label53.Anchor = AnchorStyles.Left;
            label53.AutoSize = true;
            label53.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label53.ForeColor = Color.Black;
            label53.Location = new Point(3, 145);
            label53.Margin = new Padding(3, 1, 3, 1);
            label53.Name = "label53";
            label53.Size = new Size(85, 17);
            label53.TabIndex = 93;
            label53.Text = "Spouse DOB";
            // 
            // dateSDOB
            // 
            dateSDOB.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            dateSDOB.CustomFormat = "dd MMM yyyy";
            dateSDOB.Enabled = false;
            dateSDOB.Format = DateTimePickerFormat.Custom;
            dateSDOB.Location = new Point(110, 142);
            dateSDOB.Margin = new Padding(3, 1, 3, 1);
            dateSDOB.Name = "dateSDOB";
            dateSDOB.Size = new Size(122, 23);
            dateSDOB.TabIndex = 8;
            // 
            // label52
            // 
            label52.Anchor = AnchorStyles.Left;
            label52.AutoSize = true;
            label52.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label52.ForeColor = Color.Black;
            label52.Location = new Point(3, 173);
            label52.Margin = new Padding(3, 1, 3, 1);
            label52.Name = "label52";
            label52.Size = new Size(101, 17);
            label52.TabIndex = 94;
            label52.Text = "Marriage Date";
            // 
            // dateMARRIAGE
            // 
            dateMARRIAGE.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            dateMARRIAGE.CustomFormat = "dd MMM yyyy";
            dateMARRIAGE.Enabled = false;
            dateMARRIAGE.Format = DateTimePickerFormat.Custom;
            dateMARRIAGE.Location = new Point(110, 170);
            dateMARRIAGE.Margin = new Padding(3, 1, 3, 1);
            dateMARRIAGE.Name = "dateMARRIAGE";
            dateMARRIAGE.Size = new Size(122, 23);
            dateMARRIAGE.TabIndex = 9;
            // 
            // btnCustomerInfoDone
            // 
            btnCustomerInfoDone.Anchor = AnchorStyles.Right;
            btnCustomerInfoDone.BackColor = Color.FromArgb(46, 125, 50);
            tlpCI.SetColumnSpan(btnCustomerInfoDone, 2);
            btnCustomerInfoDone.Cursor = Cursors.Hand;
            btnCustomerInfoDone.FlatAppearance.BorderSize = 0;
            btnCustomerInfoDone.FlatAppearance.MouseDownBackColor = Color.FromArgb(40, 110, 44);
            btnCustomerInfoDone.FlatAppearance.MouseOverBackColor = Color.FromArgb(71, 140, 74);
            btnCustomerInfoDone.FlatStyle = FlatStyle.Flat;
            btnCustomerInfoDone.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnCustomerInfoDone.ForeColor = Color.FromArgb(255, 255, 255);
            btnCustomerInfoDone.ImageAlign = ContentAlignment.TopCenter;
            btnCustomerInfoDone.Location = new Point(157, 202);
            btnCustomerInfoDone.Margin = new Padding(3, 4, 3, 3);
            btnCustomerInfoDone.Name = "btnCustomerInfoDone";
            btnCustomerInfoDone.Size = new Size(75, 31);
            btnCustomerInfoDone.TabIndex = 10;
            btnCustomerInfoDone.Text = "DONE";
            btnCustomerInfoDone.UseVisualStyleBackColor = false;
            btnCustomerInfoDone.Click += btnCustomerInfoDone_Click;
            // 
            // chkExtraInfo
            // 
            chkExtraInfo.Anchor = AnchorStyles.Left;
            chkExtraInfo.AutoSize = true;
            chkExtraInfo.BackColor = Color.Yellow;
            chkExtraInfo.Font = new Font("Century Gothic", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            chkExtraInfo.ForeColor = Color.Purple;
            chkExtraInfo.Location = new Point(3, 2);
            chkExtraInfo.Margin = new Padding(3, 0, 3, 0);
            chkExtraInfo.Name = "chkExtraInfo";
            chkExtraInfo.Size = new Size(72, 23);
            chkExtraInfo.TabIndex = 13;
            chkExtraInfo.Text = "E. Info";
            chkExtraInfo.UseVisualStyleBackColor = false;
            chkExtraInfo.CheckedChanged += chkExtraInfo_CheckedChanged;
            // 
            // grpBoxCustomerFillInfo
            // 
            grpBoxCustomerFillInfo.BackColor = Color.GreenYellow;
            grpBoxCustomerFillInfo.Controls.Add(tlpFill);
            grpBoxCustomerFillInfo.Dock = DockStyle.Bottom;
            grpBoxCustomerFillInfo.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            grpBoxCustomerFillInfo.Location = new Point(0, 164);
            grpBoxCustomerFillInfo.Margin = new Padding(0);
            grpBoxCustomerFillInfo.Name = "grpBoxCustomerFillInfo";
            grpBoxCustomerFillInfo.Size = new Size(266, 187);
            grpBoxCustomerFillInfo.TabIndex = 234;
            grpBoxCustomerFillInfo.TabStop = false;
            grpBoxCustomerFillInfo.Text = "Customer Info(Extra)";
            grpBoxCustomerFillInfo.Visible = false;
            // 
            // tlpFill
            // 
            tlpFill.ColumnCount = 1;
            tlpFill.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpFill.Controls.Add(lblDOBType, 0, 0);
            tlpFill.Controls.Add(lblDOB, 0, 1);
            tlpFill.Controls.Add(lblGender, 0, 2);
            tlpFill.Controls.Add(lblMaritalStatus, 0, 3);
            tlpFill.Controls.Add(lblSpouseName, 0, 4);
            tlpFill.Controls.Add(lblSpouseDOB, 0, 5);
            tlpFill.Controls.Add(lblMarriageDate, 0, 6);
            tlpFill.Dock = DockStyle.Fill;
            tlpFill.Location = new Point(3, 19);
            tlpFill.Margin = new Padding(0);
            tlpFill.Name = "tlpFill";
            tlpFill.RowCount = 8;
            tlpFill.RowStyles.Add(new RowStyle());
            tlpFill.RowStyles.Add(new RowStyle());
            tlpFill.RowStyles.Add(new RowStyle());
            tlpFill.RowStyles.Add(new RowStyle());
            tlpFill.RowStyles.Add(new RowStyle());
            tlpFill.RowStyles.Add(new RowStyle());
            tlpFill.RowStyles.Add(new RowStyle());
            tlpFill.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpFill.Size = new Size(260, 165);
            tlpFill.TabIndex = 0;
            // 
            // lblDOBType
            // 
            lblDOBType.Anchor = AnchorStyles.Left;
            lblDOBType.AutoSize = true;
            lblDOBType.BackColor = Color.GreenYellow;
            lblDOBType.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblDOBType.ForeColor = Color.Navy;
            lblDOBType.Location = new Point(3, 2);
            lblDOBType.Margin = new Padding(3, 2, 3, 2);
            lblDOBType.Name = "lblDOBType";
            lblDOBType.Size = new Size(68, 17);
            lblDOBType.TabIndex = 97;
            lblDOBType.Text = "DOB Type";
            // 
            // lblDOB
            // 
            lblDOB.Anchor = AnchorStyles.Left;
            lblDOB.AutoSize = true;
            lblDOB.BackColor = Color.GreenYellow;
            lblDOB.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblDOB.ForeColor = Color.Navy;
            lblDOB.Location = new Point(3, 23);
            lblDOB.Margin = new Padding(3, 2, 3, 2);
            lblDOB.Name = "lblDOB";
            lblDOB.Size = new Size(36, 17);
            lblDOB.TabIndex = 101;
            lblDOB.Text = "DOB";
            // 
            // lblGender
            // 
            lblGender.Anchor = AnchorStyles.Left;
            lblGender.AutoSize = true;
            lblGender.BackColor = Color.GreenYellow;
            lblGender.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblGender.ForeColor = Color.Navy;
            lblGender.Location = new Point(3, 44);
            lblGender.Margin = new Padding(3, 2, 3, 2);
            lblGender.Name = "lblGender";
            lblGender.Size = new Size(56, 17);
            lblGender.TabIndex = 97;
            lblGender.Text = "Gender";
            // 
            // lblMaritalStatus
            // 
            lblMaritalStatus.Anchor = AnchorStyles.Left;
            lblMaritalStatus.AutoSize = true;
            lblMaritalStatus.BackColor = Color.GreenYellow;
            lblMaritalStatus.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblMaritalStatus.ForeColor = Color.Navy;
            lblMaritalStatus.Location = new Point(3, 65);
            lblMaritalStatus.Margin = new Padding(3, 2, 3, 2);
            lblMaritalStatus.Name = "lblMaritalStatus";
            lblMaritalStatus.Size = new Size(94, 17);
            lblMaritalStatus.TabIndex = 98;
            lblMaritalStatus.Text = "Marital Status";
            // 
            // lblSpouseName
            // 
            lblSpouseName.Anchor = AnchorStyles.Left;
            lblSpouseName.AutoSize = true;
            lblSpouseName.BackColor = Color.GreenYellow;
            lblSpouseName.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblSpouseName.ForeColor = Color.Navy;
            lblSpouseName.Location = new Point(3, 86);
            lblSpouseName.Margin = new Padding(3, 2, 3, 2);
            lblSpouseName.Name = "lblSpouseName";
            lblSpouseName.Size = new Size(97, 17);
            lblSpouseName.TabIndex = 97;
            lblSpouseName.Text = "Spouse Name";
            // 
            // lblSpouseDOB
            // 
            lblSpouseDOB.Anchor = AnchorStyles.Left;
            lblSpouseDOB.AutoSize = true;
            lblSpouseDOB.BackColor = Color.GreenYellow;
            lblSpouseDOB.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblSpouseDOB.ForeColor = Color.Navy;
            lblSpouseDOB.Location = new Point(3, 107);
            lblSpouseDOB.Margin = new Padding(3, 2, 3, 2);
            lblSpouseDOB.Name = "lblSpouseDOB";
            lblSpouseDOB.Size = new Size(85, 17);
            lblSpouseDOB.TabIndex = 99;
            lblSpouseDOB.Text = "Spouse DOB";
            // 
            // lblMarriageDate
            // 
            lblMarriageDate.Anchor = AnchorStyles.Left;
            lblMarriageDate.AutoSize = true;
            lblMarriageDate.BackColor = Color.GreenYellow;
            lblMarriageDate.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblMarriageDate.ForeColor = Color.Navy;
            lblMarriageDate.Location = new Point(3, 128);
            lblMarriageDate.Margin = new Padding(3, 2, 3, 2);
            lblMarriageDate.Name = "lblMarriageDate";
            lblMarriageDate.Size = new Size(101, 17);
            lblMarriageDate.TabIndex = 100;
            lblMarriageDate.Text = "Marriage Date";
            // 
            // label79
            // 
            label79.Anchor = AnchorStyles.Left;
            label79.AutoSize = true;
            label79.BackColor = Color.Black;
            label79.Font = new Font("Trebuchet MS", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label79.ForeColor = Color.White;
            label79.Location = new Point(3, 55);
            label79.Name = "label79";
            label79.Size = new Size(83, 22);
            label79.TabIndex = 236;
            label79.Text = "INV. TYPE";
            // 
            // cmbInvType
            // 
            cmbInvType.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cmbInvType.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cmbInvType.ForeColor = Color.DarkMagenta;
            cmbInvType.FormattingEnabled = true;
            cmbInvType.Location = new Point(107, 53);
            cmbInvType.Margin = new Padding(3, 0, 3, 0);
            cmbInvType.Name = "cmbInvType";
            cmbInvType.Size = new Size(127, 25);
            cmbInvType.TabIndex = 6;
            cmbInvType.KeyDown += cmbInvType_KeyDown;
            cmbInvType.KeyPress += cmbInvType_KeyPress;
            // 
            // tlpMain
            // 
            tlpMain.ColumnCount = 5;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 4F));
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 38F));
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 28F));
            tlpMain.Controls.Add(tlpLeft, 0, 0);
            tlpMain.Controls.Add(panel1, 1, 0);
            tlpMain.Controls.Add(tlpMid, 2, 0);
            tlpMain.Controls.Add(panel9, 3, 0);
            tlpMain.Controls.Add(tlpRight, 4, 0);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Location = new Point(5, 5);
            tlpMain.Name = "tlpMain";
            tlpMain.Padding = new Padding(8, 6, 8, 6);
            tlpMain.RowCount = 1;
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMain.Size = new Size(980, 689);
            tlpMain.TabIndex = 0;
            // 
            // tlpLeft
            // 
            tlpLeft.ColumnCount = 1;
            tlpLeft.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpLeft.Controls.Add(tlpBill, 0, 0);
            tlpLeft.Controls.Add(tlpOrder, 0, 1);
            tlpLeft.Controls.Add(panel2, 0, 2);
            tlpLeft.Controls.Add(tlpCust, 0, 3);
            tlpLeft.Controls.Add(tlpLB, 0, 4);
            tlpLeft.Dock = DockStyle.Fill;
            tlpLeft.Location = new Point(8, 6);
            tlpLeft.Margin = new Padding(0);
            tlpLeft.Name = "tlpLeft";
            tlpLeft.RowCount = 5;
            tlpLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 104F));
            tlpLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
            tlpLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 4F));
            tlpLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 196F));
            tlpLeft.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpLeft.Size = new Size(330, 677);
            tlpLeft.TabIndex = 0;
            // 
            // tlpBill
            // 
            tlpBill.ColumnCount = 3;
            tlpBill.ColumnStyles.Add(new ColumnStyle());
            tlpBill.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpBill.ColumnStyles.Add(new ColumnStyle());
            tlpBill.Controls.Add(label1, 0, 0);
            tlpBill.Controls.Add(label3, 1, 0);
            tlpBill.Controls.Add(label2, 0, 1);
            tlpBill.Controls.Add(label4, 1, 1);
            tlpBill.Controls.Add(label49, 0, 2);
            tlpBill.Controls.Add(txtSERVICECHARGEPER, 1, 2);
            tlpBill.Controls.Add(txtSERVICECHARGEAMT, 2, 2);
            tlpBill.Controls.Add(label42, 0, 3);
            tlpBill.Controls.Add(label43, 1, 3);
            tlpBill.Controls.Add(label48, 0, 4);
            tlpBill.Controls.Add(dateBILL, 1, 4);
            tlpBill.Dock = DockStyle.Fill;
            tlpBill.Location = new Point(0, 0);
            tlpBill.Margin = new Padding(0);
            tlpBill.Name = "tlpBill";
            tlpBill.RowCount = 5;
            tlpBill.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            tlpBill.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            tlpBill.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpBill.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tlpBill.RowStyles.Add(new RowStyle());
            tlpBill.Size = new Size(330, 104);
            tlpBill.TabIndex = 0;
            // 
            // tlpOrder
            // 
            tlpOrder.ColumnCount = 3;
            tlpOrder.ColumnStyles.Add(new ColumnStyle());
            tlpOrder.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpOrder.ColumnStyles.Add(new ColumnStyle());
            tlpOrder.Controls.Add(label35, 0, 0);
            tlpOrder.Controls.Add(cmbORDERTYPE, 1, 0);
            tlpOrder.Controls.Add(label20, 0, 1);
            tlpOrder.Controls.Add(txtCCARD, 1, 1);
            tlpOrder.Controls.Add(btnCARDSAVE, 2, 1);
            tlpOrder.Controls.Add(label79, 0, 2);
            tlpOrder.Controls.Add(cmbInvType, 1, 2);
            tlpOrder.Dock = DockStyle.Fill;
            tlpOrder.Location = new Point(0, 104);
            tlpOrder.Margin = new Padding(0);
            tlpOrder.Name = "tlpOrder";
            tlpOrder.RowCount = 3;
            tlpOrder.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tlpOrder.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tlpOrder.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tlpOrder.Size = new Size(330, 80);
            tlpOrder.TabIndex = 1;
            // 
            // tlpCust
            // 
            tlpCust.ColumnCount = 4;
            tlpCust.ColumnStyles.Add(new ColumnStyle());
            tlpCust.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpCust.ColumnStyles.Add(new ColumnStyle());
            tlpCust.ColumnStyles.Add(new ColumnStyle());
            tlpCust.Controls.Add(label7, 0, 0);
            tlpCust.Controls.Add(txtCustomer, 1, 0);
            tlpCust.Controls.Add(tlpCustIcons, 2, 0);
            tlpCust.Controls.Add(groupBox2, 3, 0);
            tlpCust.Controls.Add(label27, 0, 1);
            tlpCust.Controls.Add(txtContactNo, 1, 1);
            tlpCust.Controls.Add(label11, 0, 2);
            tlpCust.Controls.Add(txtLCARDNO, 1, 2);
            tlpCust.Controls.Add(label5, 0, 3);
            tlpCust.Controls.Add(cmbTitle, 1, 3);
            tlpCust.Controls.Add(label25, 0, 4);
            tlpCust.Controls.Add(txtCustName, 1, 4);
            tlpCust.Controls.Add(label12, 0, 5);
            tlpCust.Controls.Add(txtGSTIN, 1, 5);
            tlpCust.Controls.Add(label69, 0, 6);
            tlpCust.Controls.Add(tlpCoupon, 1, 6);
            tlpCust.Dock = DockStyle.Fill;
            tlpCust.Location = new Point(0, 188);
            tlpCust.Margin = new Padding(0);
            tlpCust.Name = "tlpCust";
            tlpCust.RowCount = 7;
            tlpCust.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpCust.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpCust.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpCust.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpCust.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpCust.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpCust.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpCust.Size = new Size(330, 196);
            tlpCust.TabIndex = 14;
            // 
            // tlpCustIcons
            // 
            tlpCustIcons.Anchor = AnchorStyles.Left;
            tlpCustIcons.AutoSize = true;
            tlpCustIcons.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tlpCustIcons.ColumnCount = 2;
            tlpCustIcons.ColumnStyles.Add(new ColumnStyle());
            tlpCustIcons.ColumnStyles.Add(new ColumnStyle());
            tlpCustIcons.Controls.Add(pictureBox1, 0, 0);
            tlpCustIcons.Controls.Add(pictureBox2, 1, 0);
            tlpCustIcons.Location = new Point(238, 0);
            tlpCustIcons.Margin = new Padding(0);
            tlpCustIcons.Name = "tlpCustIcons";
            tlpCustIcons.RowCount = 1;
            tlpCustIcons.RowStyles.Add(new RowStyle());
            tlpCustIcons.Size = new Size(49, 27);
            tlpCustIcons.TabIndex = 103;
            // 
            // tlpCoupon
            // 
            tlpCoupon.ColumnCount = 2;
            tlpCust.SetColumnSpan(tlpCoupon, 3);
            tlpCoupon.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 58F));
            tlpCoupon.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 42F));
            tlpCoupon.Controls.Add(txtCOUCODE, 0, 0);
            tlpCoupon.Controls.Add(txtCOUAMT, 1, 0);
            tlpCoupon.Dock = DockStyle.Fill;
            tlpCoupon.Location = new Point(143, 168);
            tlpCoupon.Margin = new Padding(0);
            tlpCoupon.Name = "tlpCoupon";
            tlpCoupon.RowCount = 1;
            tlpCoupon.RowStyles.Add(new RowStyle());
            tlpCoupon.Size = new Size(187, 28);
            tlpCoupon.TabIndex = 219;
            // 
            // tlpLB
            // 
            tlpLB.ColumnCount = 2;
            tlpLB.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 27F));
            tlpLB.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 73F));
            tlpLB.Controls.Add(tlpInfo, 0, 0);
            tlpLB.Controls.Add(pnlLB, 1, 0);
            tlpLB.Dock = DockStyle.Fill;
            tlpLB.Location = new Point(0, 384);
            tlpLB.Margin = new Padding(0);
            tlpLB.Name = "tlpLB";
            tlpLB.RowCount = 1;
            tlpLB.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpLB.Size = new Size(330, 293);
            tlpLB.TabIndex = 15;
            // 
            // tlpInfo
            // 
            tlpInfo.ColumnCount = 1;
            tlpInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpInfo.Controls.Add(chkExtraInfo, 0, 0);
            tlpInfo.Controls.Add(label45, 0, 1);
            tlpInfo.Controls.Add(label60, 0, 2);
            tlpInfo.Controls.Add(label61, 0, 3);
            tlpInfo.Controls.Add(label62, 0, 4);
            tlpInfo.Controls.Add(label30, 0, 5);
            tlpInfo.Controls.Add(label31, 0, 6);
            tlpInfo.Controls.Add(label37, 0, 7);
            tlpInfo.Controls.Add(label44, 0, 8);
            tlpInfo.Controls.Add(label46, 0, 9);
            tlpInfo.Controls.Add(label47, 0, 10);
            tlpInfo.Dock = DockStyle.Fill;
            tlpInfo.Location = new Point(0, 0);
            tlpInfo.Margin = new Padding(0);
            tlpInfo.Name = "tlpInfo";
            tlpInfo.RowCount = 12;
            tlpInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpInfo.RowStyles.Add(new RowStyle());
            tlpInfo.RowStyles.Add(new RowStyle());
            tlpInfo.RowStyles.Add(new RowStyle());
            tlpInfo.RowStyles.Add(new RowStyle());
            tlpInfo.RowStyles.Add(new RowStyle());
            tlpInfo.RowStyles.Add(new RowStyle());
            tlpInfo.RowStyles.Add(new RowStyle());
            tlpInfo.RowStyles.Add(new RowStyle());
            tlpInfo.RowStyles.Add(new RowStyle());
            tlpInfo.RowStyles.Add(new RowStyle());
            tlpInfo.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpInfo.Size = new Size(89, 293);
            tlpInfo.TabIndex = 0;
            // 
            // pnlLB
            // 
            pnlLB.Controls.Add(grpBoxCustomerInfo);
            pnlLB.Controls.Add(tlpLB2);
            pnlLB.Dock = DockStyle.Fill;
            pnlLB.Location = new Point(89, 0);
            pnlLB.Margin = new Padding(0);
            pnlLB.Name = "pnlLB";
            pnlLB.Size = new Size(241, 293);
            pnlLB.TabIndex = 1;
            // 
            // tlpLB2
            // 
            tlpLB2.ColumnCount = 1;
            tlpLB2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpLB2.Controls.Add(tlpPD, 0, 0);
            tlpLB2.Controls.Add(groupBox1, 0, 1);
            tlpLB2.Controls.Add(tlpPoint, 0, 2);
            tlpLB2.Controls.Add(pnlKeysL, 0, 3);
            tlpLB2.Dock = DockStyle.Fill;
            tlpLB2.Location = new Point(0, 0);
            tlpLB2.Margin = new Padding(0);
            tlpLB2.Name = "tlpLB2";
            tlpLB2.RowCount = 4;
            tlpLB2.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpLB2.RowStyles.Add(new RowStyle(SizeType.Absolute, 52F));
            tlpLB2.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpLB2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpLB2.Size = new Size(241, 293);
            tlpLB2.TabIndex = 2;
            // 
            // tlpPD
            // 
            tlpPD.ColumnCount = 2;
            tlpPD.ColumnStyles.Add(new ColumnStyle());
            tlpPD.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpPD.Controls.Add(label64, 0, 0);
            tlpPD.Controls.Add(txtDPoint, 1, 0);
            tlpPD.Dock = DockStyle.Fill;
            tlpPD.Location = new Point(0, 0);
            tlpPD.Margin = new Padding(0);
            tlpPD.Name = "tlpPD";
            tlpPD.RowCount = 1;
            tlpPD.RowStyles.Add(new RowStyle());
            tlpPD.Size = new Size(241, 28);
            tlpPD.TabIndex = 0;
            // 
            // tlpPoint
            // 
            tlpPoint.ColumnCount = 2;
            tlpPoint.ColumnStyles.Add(new ColumnStyle());
            tlpPoint.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpPoint.Controls.Add(label63, 0, 0);
            tlpPoint.Controls.Add(txtPoint, 1, 0);
            tlpPoint.Dock = DockStyle.Fill;
            tlpPoint.Location = new Point(0, 80);
            tlpPoint.Margin = new Padding(0);
            tlpPoint.Name = "tlpPoint";
            tlpPoint.RowCount = 1;
            tlpPoint.RowStyles.Add(new RowStyle());
            tlpPoint.Size = new Size(241, 28);
            tlpPoint.TabIndex = 18;
            // 
            // pnlKeysL
            // 
            pnlKeysL.Controls.Add(tlpKeysL);
            pnlKeysL.Dock = DockStyle.Fill;
            pnlKeysL.Location = new Point(0, 108);
            pnlKeysL.Margin = new Padding(0);
            pnlKeysL.Name = "pnlKeysL";
            pnlKeysL.Size = new Size(241, 185);
            pnlKeysL.TabIndex = 19;
            // 
            // tlpKeysL
            // 
            tlpKeysL.ColumnCount = 3;
            tlpKeysL.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
            tlpKeysL.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.34F));
            tlpKeysL.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
            tlpKeysL.Controls.Add(btn7, 0, 0);
            tlpKeysL.Controls.Add(btn8, 1, 0);
            tlpKeysL.Controls.Add(btn9, 2, 0);
            tlpKeysL.Controls.Add(btn4, 0, 1);
            tlpKeysL.Controls.Add(btn5, 1, 1);
            tlpKeysL.Controls.Add(btn6, 2, 1);
            tlpKeysL.Controls.Add(btn1, 0, 2);
            tlpKeysL.Controls.Add(btn2, 1, 2);
            tlpKeysL.Controls.Add(btn3, 2, 2);
            tlpKeysL.Controls.Add(btnDOT, 0, 3);
            tlpKeysL.Controls.Add(btn0, 1, 3);
            tlpKeysL.Controls.Add(btnC, 2, 3);
            tlpKeysL.Dock = DockStyle.Fill;
            tlpKeysL.Location = new Point(0, 0);
            tlpKeysL.Margin = new Padding(0);
            tlpKeysL.Name = "tlpKeysL";
            tlpKeysL.RowCount = 4;
            tlpKeysL.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tlpKeysL.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tlpKeysL.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tlpKeysL.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tlpKeysL.Size = new Size(241, 185);
            tlpKeysL.TabIndex = 0;
            // 
            // tlpMid
            // 
            tlpMid.ColumnCount = 1;
            tlpMid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMid.Controls.Add(tlpPay, 0, 0);
            tlpMid.Controls.Add(tlpMF, 0, 1);
            tlpMid.Controls.Add(tlpKeysT, 0, 2);
            tlpMid.Controls.Add(tlpAct, 0, 3);
            tlpMid.Dock = DockStyle.Fill;
            tlpMid.Location = new Point(342, 6);
            tlpMid.Margin = new Padding(0);
            tlpMid.Name = "tlpMid";
            tlpMid.RowCount = 4;
            tlpMid.RowStyles.Add(new RowStyle(SizeType.Absolute, 266F));
            tlpMid.RowStyles.Add(new RowStyle(SizeType.Absolute, 194F));
            tlpMid.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMid.RowStyles.Add(new RowStyle(SizeType.Absolute, 54F));
            tlpMid.Size = new Size(359, 677);
            tlpMid.TabIndex = 13;
            // 
            // tlpPay
            // 
            tlpPay.ColumnCount = 4;
            tlpPay.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tlpPay.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            tlpPay.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 158F));
            tlpPay.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 51F));
            tlpPay.Controls.Add(rbtnCASH, 0, 0);
            tlpPay.Controls.Add(label13, 1, 0);
            tlpPay.Controls.Add(rbtnCARD, 2, 0);
            tlpPay.Controls.Add(label14, 3, 0);
            tlpPay.Controls.Add(rbtnCHEQUE, 0, 1);
            tlpPay.Controls.Add(label15, 1, 1);
            tlpPay.Controls.Add(rbtnBANKTRANSFER, 2, 1);
            tlpPay.Controls.Add(label16, 3, 1);
            tlpPay.Controls.Add(rbtnPAYTM, 0, 2);
            tlpPay.Controls.Add(label18, 1, 2);
            tlpPay.Controls.Add(rbtnLOYALTYCARD, 2, 2);
            tlpPay.Controls.Add(label17, 3, 2);
            tlpPay.Controls.Add(rbtnUPI, 0, 3);
            tlpPay.Controls.Add(label33, 1, 3);
            tlpPay.Controls.Add(rbtnGPay, 2, 3);
            tlpPay.Controls.Add(label38, 3, 3);
            tlpPay.Controls.Add(rbtnPHONEPE, 0, 4);
            tlpPay.Controls.Add(label39, 1, 4);
            tlpPay.Controls.Add(rbtnZOMATO, 2, 4);
            tlpPay.Controls.Add(rbtnSWIGGY, 0, 5);
            tlpPay.Controls.Add(rbtnMSMODE, 2, 5);
            tlpPay.Controls.Add(rbtnCREDIT, 0, 6);
            tlpPay.Dock = DockStyle.Fill;
            tlpPay.Location = new Point(0, 0);
            tlpPay.Margin = new Padding(0);
            tlpPay.Name = "tlpPay";
            tlpPay.RowCount = 7;
            tlpPay.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            tlpPay.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            tlpPay.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            tlpPay.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            tlpPay.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            tlpPay.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            tlpPay.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            tlpPay.Size = new Size(359, 266);
            tlpPay.TabIndex = 0;
            // 
            // tlpMF
            // 
            tlpMF.ColumnCount = 2;
            tlpMF.ColumnStyles.Add(new ColumnStyle());
            tlpMF.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMF.Controls.Add(label36, 0, 0);
            tlpMF.Controls.Add(cmbCardType, 1, 0);
            tlpMF.Controls.Add(label9, 0, 1);
            tlpMF.Controls.Add(txtCARDNO, 1, 1);
            tlpMF.Controls.Add(label10, 0, 2);
            tlpMF.Controls.Add(txtCHEQUENO, 1, 2);
            tlpMF.Controls.Add(panel6, 0, 3);
            tlpMF.Controls.Add(label19, 0, 4);
            tlpMF.Controls.Add(cmbDeliveryPerson, 1, 4);
            tlpMF.Controls.Add(label32, 0, 5);
            tlpMF.Controls.Add(txtDPMobileNo, 1, 5);
            tlpMF.Controls.Add(label6, 0, 6);
            tlpMF.Controls.Add(txtTENDER, 1, 6);
            tlpMF.Controls.Add(label8, 0, 7);
            tlpMF.Controls.Add(txtBALANCE, 1, 7);
            tlpMF.Dock = DockStyle.Fill;
            tlpMF.Location = new Point(0, 266);
            tlpMF.Margin = new Padding(0);
            tlpMF.Name = "tlpMF";
            tlpMF.RowCount = 8;
            tlpMF.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tlpMF.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tlpMF.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tlpMF.RowStyles.Add(new RowStyle(SizeType.Absolute, 4F));
            tlpMF.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpMF.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpMF.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpMF.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpMF.Size = new Size(359, 194);
            tlpMF.TabIndex = 1;
            // 
            // tlpKeysT
            // 
            tlpKeysT.ColumnCount = 3;
            tlpKeysT.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
            tlpKeysT.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.34F));
            tlpKeysT.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
            tlpKeysT.Controls.Add(btnT7, 0, 0);
            tlpKeysT.Controls.Add(btnT8, 1, 0);
            tlpKeysT.Controls.Add(btnT9, 2, 0);
            tlpKeysT.Controls.Add(btnT4, 0, 1);
            tlpKeysT.Controls.Add(btnT5, 1, 1);
            tlpKeysT.Controls.Add(btnT6, 2, 1);
            tlpKeysT.Controls.Add(btnT1, 0, 2);
            tlpKeysT.Controls.Add(btnT2, 1, 2);
            tlpKeysT.Controls.Add(btnT3, 2, 2);
            tlpKeysT.Controls.Add(btnTDOT, 0, 3);
            tlpKeysT.Controls.Add(btnT0, 1, 3);
            tlpKeysT.Controls.Add(btnTC, 2, 3);
            tlpKeysT.Dock = DockStyle.Fill;
            tlpKeysT.Location = new Point(0, 460);
            tlpKeysT.Margin = new Padding(0);
            tlpKeysT.Name = "tlpKeysT";
            tlpKeysT.RowCount = 4;
            tlpKeysT.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tlpKeysT.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tlpKeysT.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tlpKeysT.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tlpKeysT.Size = new Size(359, 163);
            tlpKeysT.TabIndex = 2;
            // 
            // tlpAct
            // 
            tlpAct.ColumnCount = 3;
            tlpAct.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 34F));
            tlpAct.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
            tlpAct.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
            tlpAct.Controls.Add(tlpChk, 0, 0);
            tlpAct.Controls.Add(btnTENDER, 1, 0);
            tlpAct.Controls.Add(btnCLOSE, 2, 0);
            tlpAct.Dock = DockStyle.Fill;
            tlpAct.Location = new Point(0, 623);
            tlpAct.Margin = new Padding(0);
            tlpAct.Name = "tlpAct";
            tlpAct.RowCount = 1;
            tlpAct.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpAct.Size = new Size(359, 54);
            tlpAct.TabIndex = 3;
            // 
            // tlpChk
            // 
            tlpChk.ColumnCount = 1;
            tlpChk.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpChk.Controls.Add(chkPaymentQR, 0, 0);
            tlpChk.Controls.Add(chkTOKEN, 0, 1);
            tlpChk.Dock = DockStyle.Fill;
            tlpChk.Location = new Point(0, 0);
            tlpChk.Margin = new Padding(0);
            tlpChk.Name = "tlpChk";
            tlpChk.RowCount = 2;
            tlpChk.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tlpChk.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tlpChk.Size = new Size(122, 54);
            tlpChk.TabIndex = 0;
            // 
            // tlpRight
            // 
            tlpRight.ColumnCount = 1;
            tlpRight.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpRight.Controls.Add(tlpAmt, 0, 0);
            tlpRight.Controls.Add(lbldpname, 0, 1);
            tlpRight.Controls.Add(label50, 0, 2);
            tlpRight.Controls.Add(pnlRemark, 0, 3);
            tlpRight.Dock = DockStyle.Fill;
            tlpRight.Location = new Point(706, 6);
            tlpRight.Margin = new Padding(0);
            tlpRight.Name = "tlpRight";
            tlpRight.RowCount = 4;
            tlpRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 280F));
            tlpRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            tlpRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            tlpRight.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpRight.Size = new Size(266, 677);
            tlpRight.TabIndex = 148;
            // 
            // tlpAmt
            // 
            tlpAmt.ColumnCount = 2;
            tlpAmt.ColumnStyles.Add(new ColumnStyle());
            tlpAmt.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpAmt.Controls.Add(label21, 0, 0);
            tlpAmt.Controls.Add(txtCASH, 1, 0);
            tlpAmt.Controls.Add(label22, 0, 1);
            tlpAmt.Controls.Add(txtCBCARD, 1, 1);
            tlpAmt.Controls.Add(label23, 0, 2);
            tlpAmt.Controls.Add(txtCHEQUE, 1, 2);
            tlpAmt.Controls.Add(label24, 0, 3);
            tlpAmt.Controls.Add(txtLCARD, 1, 3);
            tlpAmt.Controls.Add(label26, 0, 4);
            tlpAmt.Controls.Add(txtPAYTM, 1, 4);
            tlpAmt.Controls.Add(label34, 0, 5);
            tlpAmt.Controls.Add(txtUPI, 1, 5);
            tlpAmt.Controls.Add(label40, 0, 6);
            tlpAmt.Controls.Add(txtGPay, 1, 6);
            tlpAmt.Controls.Add(label41, 0, 7);
            tlpAmt.Controls.Add(txtPhonePe, 1, 7);
            tlpAmt.Controls.Add(label28, 0, 8);
            tlpAmt.Controls.Add(txtBTRANSFER, 1, 8);
            tlpAmt.Controls.Add(label29, 0, 9);
            tlpAmt.Controls.Add(txtCREDIT, 1, 9);
            tlpAmt.Dock = DockStyle.Fill;
            tlpAmt.Location = new Point(0, 0);
            tlpAmt.Margin = new Padding(0);
            tlpAmt.Name = "tlpAmt";
            tlpAmt.RowCount = 10;
            tlpAmt.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpAmt.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpAmt.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpAmt.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpAmt.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpAmt.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpAmt.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpAmt.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpAmt.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpAmt.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpAmt.Size = new Size(266, 280);
            tlpAmt.TabIndex = 0;
            // 
            // pnlRemark
            // 
            pnlRemark.Controls.Add(txtREMARK);
            pnlRemark.Controls.Add(grpBoxCustomerFillInfo);
            pnlRemark.Dock = DockStyle.Fill;
            pnlRemark.Location = new Point(0, 326);
            pnlRemark.Margin = new Padding(0);
            pnlRemark.Name = "pnlRemark";
            pnlRemark.Size = new Size(266, 351);
            pnlRemark.TabIndex = 234;
            // 
            // PAYMENTMODE
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(250, 251, 252);
            ClientSize = new Size(990, 699);
            Controls.Add(tlpMain);
            Controls.Add(panel4);
            Controls.Add(panel3);
            Controls.Add(panel8);
            Controls.Add(panel7);
            Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.None;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(960, 690);
            Name = "PAYMENTMODE";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "PAYMENT MODE";
            Load += PAYMENTMODE_Load;
            KeyDown += PAYMENTMODE_KeyDown;
            groupBox1.ResumeLayout(false);
            tlpFP.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            grpBoxCustomerInfo.ResumeLayout(false);
            tlpCI.ResumeLayout(false);
            tlpCI.PerformLayout();
            tlpYN.ResumeLayout(false);
            tlpYN.PerformLayout();
            tlpGender.ResumeLayout(false);
            tlpGender.PerformLayout();
            grpBoxCustomerFillInfo.ResumeLayout(false);
            tlpFill.ResumeLayout(false);
            tlpFill.PerformLayout();
            tlpMain.ResumeLayout(false);
            tlpLeft.ResumeLayout(false);
            tlpBill.ResumeLayout(false);
            tlpBill.PerformLayout();
            tlpOrder.ResumeLayout(false);
            tlpOrder.PerformLayout();
            tlpCust.ResumeLayout(false);
            tlpCust.PerformLayout();
            tlpCustIcons.ResumeLayout(false);
            tlpCoupon.ResumeLayout(false);
            tlpCoupon.PerformLayout();
            tlpLB.ResumeLayout(false);
            tlpInfo.ResumeLayout(false);
            tlpInfo.PerformLayout();
            pnlLB.ResumeLayout(false);
            tlpLB2.ResumeLayout(false);
            tlpPD.ResumeLayout(false);
            tlpPD.PerformLayout();
            tlpPoint.ResumeLayout(false);
            tlpPoint.PerformLayout();
            pnlKeysL.ResumeLayout(false);
            tlpKeysL.ResumeLayout(false);
            tlpMid.ResumeLayout(false);
            tlpPay.ResumeLayout(false);
            tlpPay.PerformLayout();
            tlpMF.ResumeLayout(false);
            tlpMF.PerformLayout();
            tlpKeysT.ResumeLayout(false);
            tlpAct.ResumeLayout(false);
            tlpChk.ResumeLayout(false);
            tlpChk.PerformLayout();
            tlpRight.ResumeLayout(false);
            tlpRight.PerformLayout();
            tlpAmt.ResumeLayout(false);
            tlpAmt.PerformLayout();
            pnlRemark.ResumeLayout(false);
            pnlRemark.PerformLayout();
            ResumeLayout(false);
        }
	}
}

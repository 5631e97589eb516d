namespace POS
{
    public partial class ItemMaster : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemMaster));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            label6 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            chkQSItem = new System.Windows.Forms.CheckBox();
            chkORate = new System.Windows.Forms.CheckBox();
            chkPOSBalance = new System.Windows.Forms.CheckBox();
            chkCItem = new System.Windows.Forms.CheckBox();
            groupBox1 = new System.Windows.Forms.GroupBox();
            chkSelfDepreciation = new System.Windows.Forms.CheckBox();
            chkIRemark = new System.Windows.Forms.CheckBox();
            chkTRACKINVENTORY = new System.Windows.Forms.CheckBox();
            cmbITYPE = new System.Windows.Forms.ComboBox();
            cmbDiscount = new System.Windows.Forms.ComboBox();
            label36 = new System.Windows.Forms.Label();
            label35 = new System.Windows.Forms.Label();
            txtThirdRate = new System.Windows.Forms.TextBox();
            cmbColor = new System.Windows.Forms.ComboBox();
            cmbSize = new System.Windows.Forms.ComboBox();
            label32 = new System.Windows.Forms.Label();
            label31 = new System.Windows.Forms.Label();
            label25 = new System.Windows.Forms.Label();
            txtSecondRate = new System.Windows.Forms.TextBox();
            chkExpire = new System.Windows.Forms.CheckBox();
            cmbType = new System.Windows.Forms.ComboBox();
            label21 = new System.Windows.Forms.Label();
            panel5 = new System.Windows.Forms.Panel();
            txtNDays = new System.Windows.Forms.TextBox();
            label11 = new System.Windows.Forms.Label();
            chkPItem = new System.Windows.Forms.CheckBox();
            panel1 = new System.Windows.Forms.Panel();
            label49 = new System.Windows.Forms.Label();
            dgvPOSACTIVE = new System.Windows.Forms.DataGridView();
            Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            PRODUCTPIC = new System.Windows.Forms.PictureBox();
            label42 = new System.Windows.Forms.Label();
            listMRP = new System.Windows.Forms.ListBox();
            txtDisc = new System.Windows.Forms.TextBox();
            label34 = new System.Windows.Forms.Label();
            cmbDisc = new System.Windows.Forms.ComboBox();
            label33 = new System.Windows.Forms.Label();
            dateExpiry = new System.Windows.Forms.DateTimePicker();
            label30 = new System.Windows.Forms.Label();
            label24 = new System.Windows.Forms.Label();
            cmbPurcTax = new System.Windows.Forms.ComboBox();
            txtOpnBal = new System.Windows.Forms.TextBox();
            label22 = new System.Windows.Forms.Label();
            label23 = new System.Windows.Forms.Label();
            dateEffect = new System.Windows.Forms.DateTimePicker();
            txtMaxLevel = new System.Windows.Forms.TextBox();
            txtRLevel = new System.Windows.Forms.TextBox();
            txtMinLevel = new System.Windows.Forms.TextBox();
            txtRQty = new System.Windows.Forms.TextBox();
            label20 = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            txtPCost = new System.Windows.Forms.TextBox();
            txtMRP = new System.Windows.Forms.TextBox();
            label9 = new System.Windows.Forms.Label();
            panel2 = new System.Windows.Forms.Panel();
            chkPNTNAME = new System.Windows.Forms.CheckBox();
            label48 = new System.Windows.Forms.Label();
            txtLPCost = new System.Windows.Forms.TextBox();
            label47 = new System.Windows.Forms.Label();
            txtMRD = new System.Windows.Forms.TextBox();
            phelpSUPP = new System.Windows.Forms.PictureBox();
            txtSUPPNAME = new System.Windows.Forms.TextBox();
            label46 = new System.Windows.Forms.Label();
            txtSUPPCODE = new System.Windows.Forms.TextBox();
            label45 = new System.Windows.Forms.Label();
            txtMANUFACT = new System.Windows.Forms.TextBox();
            label44 = new System.Windows.Forms.Label();
            txtCESS = new System.Windows.Forms.TextBox();
            label43 = new System.Windows.Forms.Label();
            cmbSTCODE = new System.Windows.Forms.ComboBox();
            label41 = new System.Windows.Forms.Label();
            chkActive = new System.Windows.Forms.CheckBox();
            label40 = new System.Windows.Forms.Label();
            txtRate = new System.Windows.Forms.TextBox();
            cmbPOS = new System.Windows.Forms.ComboBox();
            label39 = new System.Windows.Forms.Label();
            label38 = new System.Windows.Forms.Label();
            txtHSN = new System.Windows.Forms.TextBox();
            txtAName = new System.Windows.Forms.ComboBox();
            pictureBox2 = new System.Windows.Forms.PictureBox();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            cmbBrand = new System.Windows.Forms.ComboBox();
            pictureBox5 = new System.Windows.Forms.PictureBox();
            pbBrand = new System.Windows.Forms.PictureBox();
            txtBARCode = new System.Windows.Forms.TextBox();
            label7 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            txtEANCode = new System.Windows.Forms.TextBox();
            cmbUOM = new System.Windows.Forms.ComboBox();
            txtSCode = new System.Windows.Forms.TextBox();
            txtDescription = new System.Windows.Forms.TextBox();
            txtICode = new System.Windows.Forms.TextBox();
            label14 = new System.Windows.Forms.Label();
            cmbICategory = new System.Windows.Forms.ComboBox();
            cmbIGroup = new System.Windows.Forms.ComboBox();
            label15 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            panel3 = new System.Windows.Forms.Panel();
            txtPos2 = new System.Windows.Forms.TextBox();
            txtPos1 = new System.Windows.Forms.TextBox();
            txtOrderNo = new System.Windows.Forms.TextBox();
            btnImage = new System.Windows.Forms.Button();
            btnBColor = new System.Windows.Forms.Button();
            label29 = new System.Windows.Forms.Label();
            label28 = new System.Windows.Forms.Label();
            label27 = new System.Windows.Forms.Label();
            label26 = new System.Windows.Forms.Label();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            toolStripAlert = new System.Windows.Forms.ToolStripButton();
            toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            itemPrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            categoryWisePrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            groupWisePrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            rateListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            costCentreWisePrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            itemPrintWithOnlySubItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            categoryWiseItemListImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            groupWiseItemListImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            hindiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            colorDialog1 = new System.Windows.Forms.ColorDialog();
            dataGridView1 = new System.Windows.Forms.DataGridView();
            Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            btnCItem = new System.Windows.Forms.Button();
            btnSCMaster = new System.Windows.Forms.Button();
            btnSubItem = new System.Windows.Forms.Button();
            timer1 = new System.Windows.Forms.Timer(components);
            timer2 = new System.Windows.Forms.Timer(components);
            btnTEMPMRP = new System.Windows.Forms.Button();
            btnRemoveImage = new System.Windows.Forms.Button();
            btnExit = new System.Windows.Forms.Button();
            btnDel = new System.Windows.Forms.Button();
            btnClear = new System.Windows.Forms.Button();
            btnSave = new System.Windows.Forms.Button();
            btnDelete = new System.Windows.Forms.Button();
            btnReset = new System.Windows.Forms.Button();
            btnClose = new System.Windows.Forms.Button();
            btnOk = new System.Windows.Forms.Button();
            groupBox1.SuspendLayout();
            panel5.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvPOSACTIVE).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PRODUCTPIC).BeginInit();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)phelpSUPP).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbBrand).BeginInit();
            panel3.SuspendLayout();
            toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(50, 252);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(0, 16);
            label6.TabIndex = 6;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(31, 382);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(0, 16);
            label10.TabIndex = 10;
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(54, 379);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(0, 16);
            label18.TabIndex = 18;
            // 
            // chkQSItem
            // 
            chkQSItem.AutoSize = true;
            chkQSItem.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkQSItem.ForeColor = System.Drawing.Color.Black;
            chkQSItem.Location = new System.Drawing.Point(6, 66);
            chkQSItem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            chkQSItem.Name = "chkQSItem";
            chkQSItem.Size = new System.Drawing.Size(101, 18);
            chkQSItem.TabIndex = 43;
            chkQSItem.Text = "Qty Sub Item";
            chkQSItem.UseVisualStyleBackColor = true;
            // 
            // chkORate
            // 
            chkORate.AutoSize = true;
            chkORate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkORate.ForeColor = System.Drawing.Color.Black;
            chkORate.Location = new System.Drawing.Point(6, 24);
            chkORate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            chkORate.Name = "chkORate";
            chkORate.Size = new System.Drawing.Size(85, 18);
            chkORate.TabIndex = 37;
            chkORate.Text = "Open Rate";
            chkORate.UseVisualStyleBackColor = true;
            // 
            // chkPOSBalance
            // 
            chkPOSBalance.AutoSize = true;
            chkPOSBalance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkPOSBalance.ForeColor = System.Drawing.Color.Black;
            chkPOSBalance.Location = new System.Drawing.Point(6, 45);
            chkPOSBalance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            chkPOSBalance.Name = "chkPOSBalance";
            chkPOSBalance.Size = new System.Drawing.Size(68, 18);
            chkPOSBalance.TabIndex = 40;
            chkPOSBalance.Text = "POS Bal";
            chkPOSBalance.UseVisualStyleBackColor = true;
            // 
            // chkCItem
            // 
            chkCItem.AutoSize = true;
            chkCItem.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkCItem.ForeColor = System.Drawing.Color.Black;
            chkCItem.Location = new System.Drawing.Point(6, 87);
            chkCItem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            chkCItem.Name = "chkCItem";
            chkCItem.Size = new System.Drawing.Size(94, 18);
            chkCItem.TabIndex = 44;
            chkCItem.Text = "Combo Item";
            chkCItem.UseVisualStyleBackColor = true;
            chkCItem.CheckedChanged += chkCItem_CheckedChanged;
            // 
            // groupBox1
            // 
            groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            groupBox1.Controls.Add(chkSelfDepreciation);
            groupBox1.Controls.Add(chkIRemark);
            groupBox1.Controls.Add(chkTRACKINVENTORY);
            groupBox1.Controls.Add(cmbITYPE);
            groupBox1.Controls.Add(cmbDiscount);
            groupBox1.Controls.Add(label36);
            groupBox1.Controls.Add(label35);
            groupBox1.Controls.Add(txtThirdRate);
            groupBox1.Controls.Add(cmbColor);
            groupBox1.Controls.Add(cmbSize);
            groupBox1.Controls.Add(label32);
            groupBox1.Controls.Add(label31);
            groupBox1.Controls.Add(label25);
            groupBox1.Controls.Add(txtSecondRate);
            groupBox1.Controls.Add(chkExpire);
            groupBox1.Controls.Add(cmbType);
            groupBox1.Controls.Add(chkQSItem);
            groupBox1.Controls.Add(chkORate);
            groupBox1.Controls.Add(label21);
            groupBox1.Controls.Add(chkPOSBalance);
            groupBox1.Controls.Add(chkCItem);
            groupBox1.Controls.Add(panel5);
            groupBox1.Controls.Add(chkPItem);
            groupBox1.ForeColor = System.Drawing.Color.Blue;
            groupBox1.Location = new System.Drawing.Point(849, 231);
            groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            groupBox1.Size = new System.Drawing.Size(433, 200);
            groupBox1.TabIndex = 36;
            groupBox1.TabStop = false;
            groupBox1.Text = "Press Y/N";
            // 
            // chkSelfDepreciation
            // 
            chkSelfDepreciation.AutoSize = true;
            chkSelfDepreciation.ForeColor = System.Drawing.Color.Black;
            chkSelfDepreciation.Location = new System.Drawing.Point(6, 154);
            chkSelfDepreciation.Name = "chkSelfDepreciation";
            chkSelfDepreciation.Size = new System.Drawing.Size(165, 20);
            chkSelfDepreciation.TabIndex = 48;
            chkSelfDepreciation.Text = "Depreciation(Self) Menu";
            chkSelfDepreciation.UseVisualStyleBackColor = true;
            // 
            // chkIRemark
            // 
            chkIRemark.AutoSize = true;
            chkIRemark.ForeColor = System.Drawing.Color.Black;
            chkIRemark.Location = new System.Drawing.Point(6, 178);
            chkIRemark.Name = "chkIRemark";
            chkIRemark.Size = new System.Drawing.Size(101, 20);
            chkIRemark.TabIndex = 49;
            chkIRemark.Text = "Item Remark";
            chkIRemark.UseVisualStyleBackColor = true;
            // 
            // chkTRACKINVENTORY
            // 
            chkTRACKINVENTORY.AutoSize = true;
            chkTRACKINVENTORY.Checked = true;
            chkTRACKINVENTORY.CheckState = System.Windows.Forms.CheckState.Checked;
            chkTRACKINVENTORY.ForeColor = System.Drawing.Color.Black;
            chkTRACKINVENTORY.Location = new System.Drawing.Point(6, 131);
            chkTRACKINVENTORY.Name = "chkTRACKINVENTORY";
            chkTRACKINVENTORY.Size = new System.Drawing.Size(116, 20);
            chkTRACKINVENTORY.TabIndex = 47;
            chkTRACKINVENTORY.Text = "Track Inventory";
            chkTRACKINVENTORY.UseVisualStyleBackColor = true;
            // 
            // cmbITYPE
            // 
            cmbITYPE.FormattingEnabled = true;
            cmbITYPE.Items.AddRange(new object[] { "I", "N" });
            cmbITYPE.Location = new System.Drawing.Point(379, 51);
            cmbITYPE.Name = "cmbITYPE";
            cmbITYPE.Size = new System.Drawing.Size(48, 24);
            cmbITYPE.TabIndex = 42;
            cmbITYPE.Text = "I";
            cmbITYPE.KeyDown += cmbITYPE_KeyDown;
            cmbITYPE.KeyPress += cmbITYPE_KeyPress;
            // 
            // cmbDiscount
            // 
            cmbDiscount.FormattingEnabled = true;
            cmbDiscount.Items.AddRange(new object[] { "P - Percentage", "A - Amount" });
            cmbDiscount.Location = new System.Drawing.Point(267, 51);
            cmbDiscount.Name = "cmbDiscount";
            cmbDiscount.Size = new System.Drawing.Size(111, 24);
            cmbDiscount.TabIndex = 41;
            cmbDiscount.Text = "P - Percentage";
            cmbDiscount.KeyDown += cmbDiscount_KeyDown;
            cmbDiscount.KeyPress += cmbDiscount_KeyPress;
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.Location = new System.Drawing.Point(127, 54);
            label36.Name = "label36";
            label36.Size = new System.Drawing.Size(131, 16);
            label36.TabIndex = 96;
            label36.Text = "Discount && Item Type";
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.ForeColor = System.Drawing.Color.Black;
            label35.Location = new System.Drawing.Point(127, 131);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(51, 16);
            label35.TabIndex = 94;
            label35.Text = "Rate-III";
            // 
            // txtThirdRate
            // 
            txtThirdRate.Location = new System.Drawing.Point(185, 128);
            txtThirdRate.MaxLength = 10;
            txtThirdRate.Name = "txtThirdRate";
            txtThirdRate.Size = new System.Drawing.Size(74, 23);
            txtThirdRate.TabIndex = 51;
            txtThirdRate.KeyPress += txtThirdRate_KeyPress;
            // 
            // cmbColor
            // 
            cmbColor.FormattingEnabled = true;
            cmbColor.Location = new System.Drawing.Point(312, 127);
            cmbColor.Name = "cmbColor";
            cmbColor.Size = new System.Drawing.Size(115, 24);
            cmbColor.TabIndex = 53;
            // 
            // cmbSize
            // 
            cmbSize.FormattingEnabled = true;
            cmbSize.Location = new System.Drawing.Point(312, 102);
            cmbSize.Name = "cmbSize";
            cmbSize.Size = new System.Drawing.Size(115, 24);
            cmbSize.TabIndex = 52;
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.ForeColor = System.Drawing.Color.Black;
            label32.Location = new System.Drawing.Point(270, 130);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(38, 16);
            label32.TabIndex = 91;
            label32.Text = "Color";
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.ForeColor = System.Drawing.Color.Black;
            label31.Location = new System.Drawing.Point(270, 106);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(32, 16);
            label31.TabIndex = 90;
            label31.Text = "Size";
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.ForeColor = System.Drawing.Color.Black;
            label25.Location = new System.Drawing.Point(127, 107);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(47, 16);
            label25.TabIndex = 88;
            label25.Text = "Rate-II";
            // 
            // txtSecondRate
            // 
            txtSecondRate.Location = new System.Drawing.Point(185, 104);
            txtSecondRate.MaxLength = 10;
            txtSecondRate.Name = "txtSecondRate";
            txtSecondRate.Size = new System.Drawing.Size(74, 23);
            txtSecondRate.TabIndex = 50;
            txtSecondRate.KeyPress += txtSecondRate_KeyPress;
            // 
            // chkExpire
            // 
            chkExpire.AutoSize = true;
            chkExpire.ForeColor = System.Drawing.Color.Black;
            chkExpire.Location = new System.Drawing.Point(6, 108);
            chkExpire.Name = "chkExpire";
            chkExpire.Size = new System.Drawing.Size(62, 20);
            chkExpire.TabIndex = 46;
            chkExpire.Text = "Expire";
            chkExpire.UseVisualStyleBackColor = true;
            // 
            // cmbType
            // 
            cmbType.FormattingEnabled = true;
            cmbType.Items.AddRange(new object[] { "F - Fixed Combo Item", "O - Open Combo Item" });
            cmbType.Location = new System.Drawing.Point(228, 76);
            cmbType.Name = "cmbType";
            cmbType.Size = new System.Drawing.Size(199, 24);
            cmbType.TabIndex = 45;
            cmbType.TabStop = false;
            cmbType.KeyPress += cmbType_KeyPress;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new System.Drawing.Point(127, 79);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(80, 16);
            label21.TabIndex = 0;
            label21.Text = "Combo Type";
            // 
            // panel5
            // 
            panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panel5.Controls.Add(txtNDays);
            panel5.Controls.Add(label11);
            panel5.Location = new System.Drawing.Point(228, 12);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(199, 39);
            panel5.TabIndex = 31;
            // 
            // txtNDays
            // 
            txtNDays.Location = new System.Drawing.Point(87, 6);
            txtNDays.MaxLength = 5;
            txtNDays.Name = "txtNDays";
            txtNDays.Size = new System.Drawing.Size(107, 23);
            txtNDays.TabIndex = 39;
            txtNDays.KeyPress += txtNDays_KeyPress;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(3, 9);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(73, 16);
            label11.TabIndex = 78;
            label11.Text = "No. of Days";
            // 
            // chkPItem
            // 
            chkPItem.AutoSize = true;
            chkPItem.Location = new System.Drawing.Point(109, 22);
            chkPItem.Name = "chkPItem";
            chkPItem.Size = new System.Drawing.Size(116, 20);
            chkPItem.TabIndex = 38;
            chkPItem.Text = "Perishable Item";
            chkPItem.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panel1.Controls.Add(label49);
            panel1.Controls.Add(dgvPOSACTIVE);
            panel1.Controls.Add(PRODUCTPIC);
            panel1.Controls.Add(label42);
            panel1.Controls.Add(listMRP);
            panel1.Location = new System.Drawing.Point(850, 25);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(433, 206);
            panel1.TabIndex = 35;
            // 
            // label49
            // 
            label49.AutoSize = true;
            label49.Location = new System.Drawing.Point(137, 88);
            label49.Name = "label49";
            label49.Size = new System.Drawing.Size(33, 16);
            label49.TabIndex = 107;
            label49.Text = "MRP";
            // 
            // dgvPOSACTIVE
            // 
            dgvPOSACTIVE.AllowUserToAddRows = false;
            dgvPOSACTIVE.AllowUserToDeleteRows = false;
            dgvPOSACTIVE.AllowUserToResizeColumns = false;
            dgvPOSACTIVE.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            dgvPOSACTIVE.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dgvPOSACTIVE.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvPOSACTIVE.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dgvPOSACTIVE.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { Column10, Column11 });
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgvPOSACTIVE.DefaultCellStyle = dataGridViewCellStyle3;
            dgvPOSACTIVE.EnableHeadersVisualStyles = false;
            dgvPOSACTIVE.Location = new System.Drawing.Point(-1, -2);
            dgvPOSACTIVE.Name = "dgvPOSACTIVE";
            dgvPOSACTIVE.RowHeadersWidth = 20;
            dgvPOSACTIVE.Size = new System.Drawing.Size(430, 88);
            dgvPOSACTIVE.TabIndex = 50;
            dgvPOSACTIVE.TabStop = false;
            dgvPOSACTIVE.EditingControlShowing += dataGridView2_EditingControlShowing;
            // 
            // Column10
            // 
            Column10.HeaderText = "POS";
            Column10.Name = "Column10";
            Column10.ReadOnly = true;
            Column10.Width = 60;
            // 
            // Column11
            // 
            Column11.HeaderText = "Rate";
            Column11.MaxInputLength = 10;
            Column11.Name = "Column11";
            Column11.ReadOnly = true;
            Column11.Width = 75;
            // 
            // PRODUCTPIC
            // 
            PRODUCTPIC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            PRODUCTPIC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            PRODUCTPIC.Location = new System.Drawing.Point(4, 106);
            PRODUCTPIC.Name = "PRODUCTPIC";
            PRODUCTPIC.Size = new System.Drawing.Size(100, 92);
            PRODUCTPIC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            PRODUCTPIC.TabIndex = 105;
            PRODUCTPIC.TabStop = false;
            PRODUCTPIC.Click += PRODUCTPIC_Click;
            // 
            // label42
            // 
            label42.AutoSize = true;
            label42.Location = new System.Drawing.Point(1, 88);
            label42.Name = "label42";
            label42.Size = new System.Drawing.Size(105, 16);
            label42.TabIndex = 104;
            label42.Text = "PRODUCT IMAGE";
            // 
            // listMRP
            // 
            listMRP.FormattingEnabled = true;
            listMRP.ItemHeight = 16;
            listMRP.Location = new System.Drawing.Point(106, 114);
            listMRP.Name = "listMRP";
            listMRP.Size = new System.Drawing.Size(98, 84);
            listMRP.TabIndex = 106;
            listMRP.SelectedIndexChanged += listMRP_SelectedIndexChanged;
            // 
            // txtDisc
            // 
            txtDisc.Location = new System.Drawing.Point(374, 367);
            txtDisc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtDisc.MaxLength = 12;
            txtDisc.Name = "txtDisc";
            txtDisc.Size = new System.Drawing.Size(143, 23);
            txtDisc.TabIndex = 35;
            txtDisc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtDisc.KeyPress += txtDisc_KeyPress;
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.ForeColor = System.Drawing.Color.Black;
            label34.Location = new System.Drawing.Point(260, 370);
            label34.Name = "label34";
            label34.Size = new System.Drawing.Size(56, 16);
            label34.TabIndex = 89;
            label34.Text = "Discount";
            // 
            // cmbDisc
            // 
            cmbDisc.FormattingEnabled = true;
            cmbDisc.Location = new System.Drawing.Point(112, 365);
            cmbDisc.Name = "cmbDisc";
            cmbDisc.Size = new System.Drawing.Size(143, 24);
            cmbDisc.TabIndex = 34;
            cmbDisc.SelectedIndexChanged += cmbDisc_SelectedIndexChanged;
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.ForeColor = System.Drawing.Color.Black;
            label33.Location = new System.Drawing.Point(2, 368);
            label33.Name = "label33";
            label33.Size = new System.Drawing.Size(89, 16);
            label33.TabIndex = 87;
            label33.Text = "Discount Code";
            // 
            // dateExpiry
            // 
            dateExpiry.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dateExpiry.Location = new System.Drawing.Point(374, 295);
            dateExpiry.Name = "dateExpiry";
            dateExpiry.Size = new System.Drawing.Size(143, 23);
            dateExpiry.TabIndex = 29;
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.ForeColor = System.Drawing.Color.Black;
            label30.Location = new System.Drawing.Point(260, 299);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(72, 16);
            label30.TabIndex = 85;
            label30.Text = "Expiry Date";
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.ForeColor = System.Drawing.Color.Black;
            label24.Location = new System.Drawing.Point(260, 200);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(85, 16);
            label24.TabIndex = 84;
            label24.Text = "Purchase Tax";
            // 
            // cmbPurcTax
            // 
            cmbPurcTax.FormattingEnabled = true;
            cmbPurcTax.Location = new System.Drawing.Point(374, 197);
            cmbPurcTax.Name = "cmbPurcTax";
            cmbPurcTax.Size = new System.Drawing.Size(143, 24);
            cmbPurcTax.TabIndex = 20;
            cmbPurcTax.TextChanged += cmbPurcTax_TextChanged;
            cmbPurcTax.KeyPress += cmbPurcTax_KeyPress;
            // 
            // txtOpnBal
            // 
            txtOpnBal.Location = new System.Drawing.Point(112, 269);
            txtOpnBal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtOpnBal.MaxLength = 10;
            txtOpnBal.Name = "txtOpnBal";
            txtOpnBal.Size = new System.Drawing.Size(143, 23);
            txtOpnBal.TabIndex = 25;
            txtOpnBal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtOpnBal.KeyPress += textBox1_KeyPress;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.ForeColor = System.Drawing.Color.Black;
            label22.Location = new System.Drawing.Point(2, 273);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(103, 16);
            label22.TabIndex = 81;
            label22.Text = "Opening Balance";
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.ForeColor = System.Drawing.Color.Black;
            label23.Location = new System.Drawing.Point(2, 297);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(74, 16);
            label23.TabIndex = 80;
            label23.Text = "Effect From";
            // 
            // dateEffect
            // 
            dateEffect.CalendarMonthBackground = System.Drawing.SystemColors.Info;
            dateEffect.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dateEffect.Location = new System.Drawing.Point(112, 293);
            dateEffect.Name = "dateEffect";
            dateEffect.Size = new System.Drawing.Size(143, 23);
            dateEffect.TabIndex = 28;
            dateEffect.ValueChanged += dateTimePicker1_ValueChanged;
            // 
            // txtMaxLevel
            // 
            txtMaxLevel.Location = new System.Drawing.Point(374, 343);
            txtMaxLevel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtMaxLevel.MaxLength = 12;
            txtMaxLevel.Name = "txtMaxLevel";
            txtMaxLevel.Size = new System.Drawing.Size(143, 23);
            txtMaxLevel.TabIndex = 33;
            txtMaxLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtMaxLevel.KeyPress += txtMaxLevel_KeyPress;
            // 
            // txtRLevel
            // 
            txtRLevel.Location = new System.Drawing.Point(374, 319);
            txtRLevel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtRLevel.MaxLength = 12;
            txtRLevel.Name = "txtRLevel";
            txtRLevel.Size = new System.Drawing.Size(143, 23);
            txtRLevel.TabIndex = 31;
            txtRLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtRLevel.KeyPress += txtROLevel_KeyPress;
            // 
            // txtMinLevel
            // 
            txtMinLevel.Location = new System.Drawing.Point(112, 341);
            txtMinLevel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtMinLevel.MaxLength = 12;
            txtMinLevel.Name = "txtMinLevel";
            txtMinLevel.Size = new System.Drawing.Size(143, 23);
            txtMinLevel.TabIndex = 32;
            txtMinLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtMinLevel.KeyPress += txtMinLevel_KeyPress;
            // 
            // txtRQty
            // 
            txtRQty.Location = new System.Drawing.Point(112, 317);
            txtRQty.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtRQty.MaxLength = 12;
            txtRQty.Name = "txtRQty";
            txtRQty.Size = new System.Drawing.Size(143, 23);
            txtRQty.TabIndex = 30;
            txtRQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtRQty.KeyPress += txtROQty_KeyPress;
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.ForeColor = System.Drawing.Color.Black;
            label20.Location = new System.Drawing.Point(260, 345);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(68, 16);
            label20.TabIndex = 41;
            label20.Text = "Max. Level";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.ForeColor = System.Drawing.Color.Black;
            label19.Location = new System.Drawing.Point(2, 343);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(65, 16);
            label19.TabIndex = 40;
            label19.Text = "Min. Level";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.ForeColor = System.Drawing.Color.Black;
            label17.Location = new System.Drawing.Point(260, 322);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(94, 16);
            label17.TabIndex = 39;
            label17.Text = "Re-Order Level";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.ForeColor = System.Drawing.Color.Black;
            label16.Location = new System.Drawing.Point(3, 320);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(82, 16);
            label16.TabIndex = 38;
            label16.Text = "Re-order Qty";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.ForeColor = System.Drawing.Color.Black;
            label8.Location = new System.Drawing.Point(2, 199);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(89, 16);
            label8.TabIndex = 71;
            label8.Text = "Purchase Cost";
            // 
            // txtPCost
            // 
            txtPCost.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            txtPCost.Location = new System.Drawing.Point(112, 197);
            txtPCost.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtPCost.MaxLength = 10;
            txtPCost.Name = "txtPCost";
            txtPCost.Size = new System.Drawing.Size(143, 23);
            txtPCost.TabIndex = 19;
            txtPCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtPCost.TextChanged += txtPCost_TextChanged;
            txtPCost.KeyPress += txtPurCost_KeyPress;
            txtPCost.Leave += txtPCost_Leave;
            // 
            // txtMRP
            // 
            txtMRP.Location = new System.Drawing.Point(112, 173);
            txtMRP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtMRP.MaxLength = 8;
            txtMRP.Name = "txtMRP";
            txtMRP.Size = new System.Drawing.Size(143, 23);
            txtMRP.TabIndex = 17;
            txtMRP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtMRP.TextChanged += txtMRP_TextChanged;
            txtMRP.KeyPress += txtMRP_KeyPress;
            txtMRP.Leave += txtMRP_Leave;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.ForeColor = System.Drawing.Color.Black;
            label9.Location = new System.Drawing.Point(2, 176);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(33, 16);
            label9.TabIndex = 72;
            label9.Text = "MRP";
            // 
            // panel2
            // 
            panel2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panel2.Controls.Add(chkPNTNAME);
            panel2.Controls.Add(label48);
            panel2.Controls.Add(txtLPCost);
            panel2.Controls.Add(txtDisc);
            panel2.Controls.Add(label47);
            panel2.Controls.Add(label34);
            panel2.Controls.Add(cmbDisc);
            panel2.Controls.Add(label33);
            panel2.Controls.Add(txtMRD);
            panel2.Controls.Add(dateExpiry);
            panel2.Controls.Add(phelpSUPP);
            panel2.Controls.Add(label30);
            panel2.Controls.Add(txtSUPPNAME);
            panel2.Controls.Add(txtOpnBal);
            panel2.Controls.Add(label46);
            panel2.Controls.Add(label22);
            panel2.Controls.Add(label23);
            panel2.Controls.Add(txtSUPPCODE);
            panel2.Controls.Add(dateEffect);
            panel2.Controls.Add(label24);
            panel2.Controls.Add(txtMaxLevel);
            panel2.Controls.Add(label45);
            panel2.Controls.Add(txtRLevel);
            panel2.Controls.Add(cmbPurcTax);
            panel2.Controls.Add(txtMinLevel);
            panel2.Controls.Add(txtMANUFACT);
            panel2.Controls.Add(txtRQty);
            panel2.Controls.Add(label20);
            panel2.Controls.Add(label44);
            panel2.Controls.Add(label19);
            panel2.Controls.Add(label17);
            panel2.Controls.Add(txtCESS);
            panel2.Controls.Add(label16);
            panel2.Controls.Add(label43);
            panel2.Controls.Add(cmbSTCODE);
            panel2.Controls.Add(label41);
            panel2.Controls.Add(chkActive);
            panel2.Controls.Add(label40);
            panel2.Controls.Add(txtRate);
            panel2.Controls.Add(cmbPOS);
            panel2.Controls.Add(label39);
            panel2.Controls.Add(label38);
            panel2.Controls.Add(txtHSN);
            panel2.Controls.Add(txtAName);
            panel2.Controls.Add(pictureBox2);
            panel2.Controls.Add(txtMRP);
            panel2.Controls.Add(label9);
            panel2.Controls.Add(label8);
            panel2.Controls.Add(pictureBox1);
            panel2.Controls.Add(txtPCost);
            panel2.Controls.Add(cmbBrand);
            panel2.Controls.Add(pictureBox5);
            panel2.Controls.Add(pbBrand);
            panel2.Controls.Add(txtBARCode);
            panel2.Controls.Add(label7);
            panel2.Controls.Add(label4);
            panel2.Controls.Add(txtEANCode);
            panel2.Controls.Add(cmbUOM);
            panel2.Controls.Add(txtSCode);
            panel2.Controls.Add(txtDescription);
            panel2.Controls.Add(txtICode);
            panel2.Controls.Add(label14);
            panel2.Controls.Add(cmbICategory);
            panel2.Controls.Add(cmbIGroup);
            panel2.Controls.Add(label15);
            panel2.Controls.Add(label13);
            panel2.Controls.Add(label12);
            panel2.Controls.Add(label5);
            panel2.Controls.Add(label3);
            panel2.Controls.Add(label2);
            panel2.Controls.Add(label1);
            panel2.Location = new System.Drawing.Point(1, 25);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(848, 396);
            panel2.TabIndex = 1;
            // 
            // chkPNTNAME
            // 
            chkPNTNAME.AutoSize = true;
            chkPNTNAME.Location = new System.Drawing.Point(571, 4);
            chkPNTNAME.Name = "chkPNTNAME";
            chkPNTNAME.Size = new System.Drawing.Size(90, 20);
            chkPNTNAME.TabIndex = 4;
            chkPNTNAME.Text = "Print Name";
            chkPNTNAME.UseVisualStyleBackColor = true;
            chkPNTNAME.CheckedChanged += chkPNTNAME_CheckedChanged;
            // 
            // label48
            // 
            label48.AutoSize = true;
            label48.ForeColor = System.Drawing.Color.Black;
            label48.Location = new System.Drawing.Point(2, 224);
            label48.Name = "label48";
            label48.Size = new System.Drawing.Size(100, 16);
            label48.TabIndex = 118;
            label48.Text = "Purch. Cost (LP)";
            // 
            // txtLPCost
            // 
            txtLPCost.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            txtLPCost.Enabled = false;
            txtLPCost.Location = new System.Drawing.Point(112, 221);
            txtLPCost.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtLPCost.MaxLength = 10;
            txtLPCost.Name = "txtLPCost";
            txtLPCost.Size = new System.Drawing.Size(143, 23);
            txtLPCost.TabIndex = 21;
            txtLPCost.TabStop = false;
            txtLPCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtLPCost.KeyPress += txtLPCost_KeyPress;
            txtLPCost.Leave += txtLPCost_Leave;
            // 
            // label47
            // 
            label47.AutoSize = true;
            label47.ForeColor = System.Drawing.Color.Black;
            label47.Location = new System.Drawing.Point(260, 226);
            label47.Name = "label47";
            label47.Size = new System.Drawing.Size(56, 16);
            label47.TabIndex = 116;
            label47.Text = "Discount";
            // 
            // txtMRD
            // 
            txtMRD.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            txtMRD.Location = new System.Drawing.Point(374, 222);
            txtMRD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtMRD.MaxLength = 8;
            txtMRD.Name = "txtMRD";
            txtMRD.Size = new System.Drawing.Size(143, 23);
            txtMRD.TabIndex = 22;
            txtMRD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtMRD.TextChanged += txtMRD_TextChanged;
            txtMRD.KeyPress += txtMRD_KeyPress;
            // 
            // phelpSUPP
            // 
            phelpSUPP.Image = (System.Drawing.Image)resources.GetObject("phelpSUPP.Image");
            phelpSUPP.Location = new System.Drawing.Point(543, 149);
            phelpSUPP.Name = "phelpSUPP";
            phelpSUPP.Size = new System.Drawing.Size(23, 23);
            phelpSUPP.TabIndex = 114;
            phelpSUPP.TabStop = false;
            phelpSUPP.Click += phelpSUPP_Click;
            // 
            // txtSUPPNAME
            // 
            txtSUPPNAME.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtSUPPNAME.Enabled = false;
            txtSUPPNAME.Location = new System.Drawing.Point(374, 173);
            txtSUPPNAME.MaxLength = 100;
            txtSUPPNAME.Name = "txtSUPPNAME";
            txtSUPPNAME.Size = new System.Drawing.Size(193, 23);
            txtSUPPNAME.TabIndex = 18;
            txtSUPPNAME.TabStop = false;
            // 
            // label46
            // 
            label46.AutoSize = true;
            label46.ForeColor = System.Drawing.Color.Black;
            label46.Location = new System.Drawing.Point(260, 176);
            label46.Name = "label46";
            label46.Size = new System.Drawing.Size(92, 16);
            label46.TabIndex = 113;
            label46.Text = "Supplier Name";
            // 
            // txtSUPPCODE
            // 
            txtSUPPCODE.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtSUPPCODE.Location = new System.Drawing.Point(374, 149);
            txtSUPPCODE.MaxLength = 100;
            txtSUPPCODE.Name = "txtSUPPCODE";
            txtSUPPCODE.Size = new System.Drawing.Size(167, 23);
            txtSUPPCODE.TabIndex = 16;
            // 
            // label45
            // 
            label45.AutoSize = true;
            label45.ForeColor = System.Drawing.Color.Black;
            label45.Location = new System.Drawing.Point(260, 152);
            label45.Name = "label45";
            label45.Size = new System.Drawing.Size(112, 16);
            label45.TabIndex = 111;
            label45.Text = "Supplier Code(F7)";
            // 
            // txtMANUFACT
            // 
            txtMANUFACT.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtMANUFACT.Location = new System.Drawing.Point(374, 125);
            txtMANUFACT.MaxLength = 100;
            txtMANUFACT.Name = "txtMANUFACT";
            txtMANUFACT.Size = new System.Drawing.Size(193, 23);
            txtMANUFACT.TabIndex = 14;
            // 
            // label44
            // 
            label44.AutoSize = true;
            label44.ForeColor = System.Drawing.Color.Black;
            label44.Location = new System.Drawing.Point(260, 128);
            label44.Name = "label44";
            label44.Size = new System.Drawing.Size(84, 16);
            label44.TabIndex = 109;
            label44.Text = "Manufacturer";
            // 
            // txtCESS
            // 
            txtCESS.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtCESS.Location = new System.Drawing.Point(374, 271);
            txtCESS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtCESS.MaxLength = 13;
            txtCESS.Name = "txtCESS";
            txtCESS.Size = new System.Drawing.Size(143, 23);
            txtCESS.TabIndex = 26;
            txtCESS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtCESS.KeyPress += txtCESS_KeyPress;
            txtCESS.Leave += txtCESS_Leave;
            // 
            // label43
            // 
            label43.AutoSize = true;
            label43.ForeColor = System.Drawing.Color.Black;
            label43.Location = new System.Drawing.Point(260, 274);
            label43.Name = "label43";
            label43.Size = new System.Drawing.Size(39, 16);
            label43.TabIndex = 107;
            label43.Text = "CESS";
            // 
            // cmbSTCODE
            // 
            cmbSTCODE.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            cmbSTCODE.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbSTCODE.FormattingEnabled = true;
            cmbSTCODE.Location = new System.Drawing.Point(374, 246);
            cmbSTCODE.Name = "cmbSTCODE";
            cmbSTCODE.Size = new System.Drawing.Size(143, 24);
            cmbSTCODE.TabIndex = 24;
            cmbSTCODE.KeyDown += cmbSTCODE_KeyDown;
            cmbSTCODE.KeyPress += cmbSTCODE_KeyPress;
            // 
            // label41
            // 
            label41.AutoSize = true;
            label41.ForeColor = System.Drawing.Color.Black;
            label41.Location = new System.Drawing.Point(260, 249);
            label41.Name = "label41";
            label41.Size = new System.Drawing.Size(70, 16);
            label41.TabIndex = 103;
            label41.Text = "Tax Code*";
            // 
            // chkActive
            // 
            chkActive.AutoSize = true;
            chkActive.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkActive.ForeColor = System.Drawing.Color.Black;
            chkActive.Location = new System.Drawing.Point(520, 273);
            chkActive.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            chkActive.Name = "chkActive";
            chkActive.Size = new System.Drawing.Size(60, 18);
            chkActive.TabIndex = 27;
            chkActive.Text = "Active";
            chkActive.UseVisualStyleBackColor = true;
            // 
            // label40
            // 
            label40.AutoSize = true;
            label40.ForeColor = System.Drawing.Color.Black;
            label40.Location = new System.Drawing.Point(2, 248);
            label40.Name = "label40";
            label40.Size = new System.Drawing.Size(71, 16);
            label40.TabIndex = 100;
            label40.Text = "Sale Rate*";
            // 
            // txtRate
            // 
            txtRate.Location = new System.Drawing.Point(112, 245);
            txtRate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtRate.MaxLength = 8;
            txtRate.Name = "txtRate";
            txtRate.Size = new System.Drawing.Size(143, 23);
            txtRate.TabIndex = 23;
            txtRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtRate.KeyPress += txtRate_KeyPress;
            txtRate.Leave += txtRate_Leave;
            // 
            // cmbPOS
            // 
            cmbPOS.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            cmbPOS.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbPOS.FormattingEnabled = true;
            cmbPOS.Location = new System.Drawing.Point(112, 148);
            cmbPOS.Name = "cmbPOS";
            cmbPOS.Size = new System.Drawing.Size(143, 24);
            cmbPOS.TabIndex = 15;
            cmbPOS.TextChanged += cmbPOS_TextChanged;
            cmbPOS.KeyDown += cmbPOS_KeyDown;
            cmbPOS.KeyPress += cmbPOS_KeyPress;
            // 
            // label39
            // 
            label39.AutoSize = true;
            label39.ForeColor = System.Drawing.Color.Black;
            label39.Location = new System.Drawing.Point(2, 152);
            label39.Name = "label39";
            label39.Size = new System.Drawing.Size(40, 16);
            label39.TabIndex = 98;
            label39.Text = "POS*";
            // 
            // label38
            // 
            label38.AutoSize = true;
            label38.ForeColor = System.Drawing.Color.Black;
            label38.Location = new System.Drawing.Point(2, 127);
            label38.Name = "label38";
            label38.Size = new System.Drawing.Size(32, 16);
            label38.TabIndex = 96;
            label38.Text = "HSN";
            // 
            // txtHSN
            // 
            txtHSN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtHSN.Location = new System.Drawing.Point(112, 124);
            txtHSN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtHSN.MaxLength = 25;
            txtHSN.Name = "txtHSN";
            txtHSN.Size = new System.Drawing.Size(143, 23);
            txtHSN.TabIndex = 13;
            // 
            // txtAName
            // 
            txtAName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            txtAName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            txtAName.FormattingEnabled = true;
            txtAName.Location = new System.Drawing.Point(374, 26);
            txtAName.MaxLength = 90;
            txtAName.Name = "txtAName";
            txtAName.Size = new System.Drawing.Size(193, 24);
            txtAName.TabIndex = 6;
            // 
            // pictureBox2
            // 
            pictureBox2.Image = POS.Properties.Resources._new;
            pictureBox2.Location = new System.Drawing.Point(241, 51);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new System.Drawing.Size(18, 21);
            pictureBox2.TabIndex = 94;
            pictureBox2.TabStop = false;
            pictureBox2.Click += pictureBox2_Click;
            // 
            // pictureBox1
            // 
            pictureBox1.Image = POS.Properties.Resources._new;
            pictureBox1.Location = new System.Drawing.Point(546, 52);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(18, 22);
            pictureBox1.TabIndex = 93;
            pictureBox1.TabStop = false;
            pictureBox1.Click += pictureBox1_Click;
            // 
            // cmbBrand
            // 
            cmbBrand.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            cmbBrand.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbBrand.FormattingEnabled = true;
            cmbBrand.Location = new System.Drawing.Point(374, 76);
            cmbBrand.Name = "cmbBrand";
            cmbBrand.Size = new System.Drawing.Size(171, 24);
            cmbBrand.TabIndex = 10;
            cmbBrand.KeyPress += cmbBrand_KeyPress;
            // 
            // pictureBox5
            // 
            pictureBox5.Image = (System.Drawing.Image)resources.GetObject("pictureBox5.Image");
            pictureBox5.Location = new System.Drawing.Point(236, 2);
            pictureBox5.Name = "pictureBox5";
            pictureBox5.Size = new System.Drawing.Size(23, 22);
            pictureBox5.TabIndex = 92;
            pictureBox5.TabStop = false;
            pictureBox5.Click += pictureBox5_Click;
            // 
            // pbBrand
            // 
            pbBrand.Image = POS.Properties.Resources.new_icon1;
            pbBrand.Location = new System.Drawing.Point(546, 79);
            pbBrand.Name = "pbBrand";
            pbBrand.Size = new System.Drawing.Size(18, 18);
            pbBrand.TabIndex = 91;
            pbBrand.TabStop = false;
            pbBrand.Click += pictureBox4_Click;
            // 
            // txtBARCode
            // 
            txtBARCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtBARCode.Location = new System.Drawing.Point(374, 101);
            txtBARCode.MaxLength = 25;
            txtBARCode.Name = "txtBARCode";
            txtBARCode.Size = new System.Drawing.Size(193, 23);
            txtBARCode.TabIndex = 12;
            txtBARCode.TextChanged += txtBARCode_TextChanged;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.ForeColor = System.Drawing.Color.Black;
            label7.Location = new System.Drawing.Point(2, 103);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(58, 16);
            label7.TabIndex = 89;
            label7.Text = "ISBN No.";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.ForeColor = System.Drawing.Color.Black;
            label4.Location = new System.Drawing.Point(260, 29);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(75, 16);
            label4.TabIndex = 87;
            label4.Text = "Department";
            // 
            // txtEANCode
            // 
            txtEANCode.Location = new System.Drawing.Point(112, 100);
            txtEANCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtEANCode.MaxLength = 15;
            txtEANCode.Name = "txtEANCode";
            txtEANCode.Size = new System.Drawing.Size(143, 23);
            txtEANCode.TabIndex = 11;
            // 
            // cmbUOM
            // 
            cmbUOM.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cmbUOM.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbUOM.BackColor = System.Drawing.Color.WhiteSmoke;
            cmbUOM.FormattingEnabled = true;
            cmbUOM.Location = new System.Drawing.Point(112, 75);
            cmbUOM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            cmbUOM.Name = "cmbUOM";
            cmbUOM.Size = new System.Drawing.Size(128, 24);
            cmbUOM.TabIndex = 9;
            cmbUOM.KeyPress += cmbUOM_KeyPress;
            cmbUOM.MouseClick += cmbUOM_MouseClick;
            // 
            // txtSCode
            // 
            txtSCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtSCode.Location = new System.Drawing.Point(112, 26);
            txtSCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtSCode.MaxLength = 15;
            txtSCode.Name = "txtSCode";
            txtSCode.Size = new System.Drawing.Size(129, 23);
            txtSCode.TabIndex = 5;
            // 
            // txtDescription
            // 
            txtDescription.AutoCompleteCustomSource.AddRange(new string[] { "AutoItem" });
            txtDescription.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            txtDescription.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            txtDescription.BackColor = System.Drawing.Color.WhiteSmoke;
            txtDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtDescription.Location = new System.Drawing.Point(374, 2);
            txtDescription.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtDescription.MaxLength = 80;
            txtDescription.Name = "txtDescription";
            txtDescription.Size = new System.Drawing.Size(193, 23);
            txtDescription.TabIndex = 3;
            txtDescription.TextChanged += txtDescription_TextChanged;
            txtDescription.KeyPress += txtDescription_KeyPress;
            // 
            // txtICode
            // 
            txtICode.BackColor = System.Drawing.Color.WhiteSmoke;
            txtICode.ForeColor = System.Drawing.Color.Black;
            txtICode.Location = new System.Drawing.Point(112, 2);
            txtICode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtICode.MaxLength = 20;
            txtICode.Name = "txtICode";
            txtICode.Size = new System.Drawing.Size(123, 23);
            txtICode.TabIndex = 2;
            txtICode.TextChanged += txtICode_TextChanged;
            txtICode.KeyPress += txtICode_KeyPress;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.ForeColor = System.Drawing.Color.Black;
            label14.Location = new System.Drawing.Point(2, 79);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(43, 16);
            label14.TabIndex = 75;
            label14.Text = "UOM*";
            // 
            // cmbICategory
            // 
            cmbICategory.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cmbICategory.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbICategory.BackColor = System.Drawing.Color.WhiteSmoke;
            cmbICategory.FormattingEnabled = true;
            cmbICategory.Location = new System.Drawing.Point(374, 51);
            cmbICategory.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            cmbICategory.Name = "cmbICategory";
            cmbICategory.Size = new System.Drawing.Size(171, 24);
            cmbICategory.TabIndex = 8;
            cmbICategory.TextChanged += cmbICategory_TextChanged;
            cmbICategory.KeyPress += cmbICategory_KeyPress;
            cmbICategory.MouseClick += cmbICategory_MouseClick;
            // 
            // cmbIGroup
            // 
            cmbIGroup.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cmbIGroup.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbIGroup.BackColor = System.Drawing.Color.WhiteSmoke;
            cmbIGroup.FormattingEnabled = true;
            cmbIGroup.Location = new System.Drawing.Point(112, 50);
            cmbIGroup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            cmbIGroup.Name = "cmbIGroup";
            cmbIGroup.Size = new System.Drawing.Size(128, 24);
            cmbIGroup.TabIndex = 7;
            cmbIGroup.TextChanged += cmbIGroup_TextChanged;
            cmbIGroup.KeyPress += cmbIGroup_KeyPress;
            cmbIGroup.MouseClick += cmbIGroup_MouseClick;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.ForeColor = System.Drawing.Color.Black;
            label15.Location = new System.Drawing.Point(260, 104);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(60, 16);
            label15.TabIndex = 76;
            label15.Text = "Bar Code";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.ForeColor = System.Drawing.Color.Black;
            label13.Location = new System.Drawing.Point(260, 81);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(41, 16);
            label13.TabIndex = 74;
            label13.Text = "Brand";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.ForeColor = System.Drawing.Color.Black;
            label12.Location = new System.Drawing.Point(260, 54);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(121, 16);
            label12.TabIndex = 73;
            label12.Text = "Item Category(F3)*";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.ForeColor = System.Drawing.Color.Black;
            label5.Location = new System.Drawing.Point(2, 53);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(111, 16);
            label5.TabIndex = 70;
            label5.Text = "Group Name(F2)*";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.ForeColor = System.Drawing.Color.Black;
            label3.Location = new System.Drawing.Point(2, 28);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(72, 16);
            label3.TabIndex = 69;
            label3.Text = "Short Code";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.ForeColor = System.Drawing.Color.Black;
            label2.Location = new System.Drawing.Point(260, 4);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(109, 16);
            label2.TabIndex = 68;
            label2.Text = "Item Description*";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ForeColor = System.Drawing.Color.Black;
            label1.Location = new System.Drawing.Point(3, 4);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(99, 16);
            label1.TabIndex = 67;
            label1.Text = "Item Code(F1)*";
            // 
            // panel3
            // 
            panel3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            panel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panel3.Controls.Add(txtPos2);
            panel3.Controls.Add(txtPos1);
            panel3.Controls.Add(txtOrderNo);
            panel3.Controls.Add(btnImage);
            panel3.Controls.Add(btnBColor);
            panel3.Controls.Add(label29);
            panel3.Controls.Add(label28);
            panel3.Controls.Add(label27);
            panel3.Controls.Add(label26);
            panel3.Location = new System.Drawing.Point(1528, 28);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(97, 327);
            panel3.TabIndex = 28;
            // 
            // txtPos2
            // 
            txtPos2.Location = new System.Drawing.Point(52, 283);
            txtPos2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtPos2.Name = "txtPos2";
            txtPos2.Size = new System.Drawing.Size(38, 23);
            txtPos2.TabIndex = 33;
            txtPos2.TabStop = false;
            // 
            // txtPos1
            // 
            txtPos1.Location = new System.Drawing.Point(4, 283);
            txtPos1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtPos1.Name = "txtPos1";
            txtPos1.Size = new System.Drawing.Size(42, 23);
            txtPos1.TabIndex = 32;
            txtPos1.TabStop = false;
            // 
            // txtOrderNo
            // 
            txtOrderNo.Location = new System.Drawing.Point(3, 222);
            txtOrderNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtOrderNo.Name = "txtOrderNo";
            txtOrderNo.Size = new System.Drawing.Size(87, 23);
            txtOrderNo.TabIndex = 31;
            txtOrderNo.TabStop = false;
            // 
            // btnImage
            // 
            btnImage.Location = new System.Drawing.Point(6, 101);
            btnImage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnImage.Name = "btnImage";
            btnImage.Size = new System.Drawing.Size(87, 74);
            btnImage.TabIndex = 30;
            btnImage.TabStop = false;
            btnImage.UseVisualStyleBackColor = true;
            btnImage.Click += btnImage_Click;
            // 
            // btnBColor
            // 
            btnBColor.Location = new System.Drawing.Point(6, 4);
            btnBColor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnBColor.Name = "btnBColor";
            btnBColor.Size = new System.Drawing.Size(87, 74);
            btnBColor.TabIndex = 29;
            btnBColor.TabStop = false;
            btnBColor.UseVisualStyleBackColor = true;
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            label29.Location = new System.Drawing.Point(15, 255);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(52, 16);
            label29.TabIndex = 64;
            label29.Text = "Position";
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            label28.Location = new System.Drawing.Point(15, 202);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(64, 16);
            label28.TabIndex = 63;
            label28.Text = "Order No.";
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            label27.Location = new System.Drawing.Point(3, 81);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(91, 16);
            label27.TabIndex = 62;
            label27.Text = "Set Back Color";
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            label26.Location = new System.Drawing.Point(12, 179);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(67, 16);
            label26.TabIndex = 61;
            label26.Text = "Set Image";
            // 
            // toolStrip1
            // 
            toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripButton1, toolStripButton3, toolStripAlert, toolStripDropDownButton1, toolStripDropDownButton2 });
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(1284, 25);
            toolStrip1.TabIndex = 77;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButton1.Image = POS.Properties.Resources.close_icon;
            toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.Size = new System.Drawing.Size(23, 22);
            toolStripButton1.Text = "Close";
            toolStripButton1.Click += toolStripButton1_Click;
            // 
            // toolStripButton3
            // 
            toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButton3.Image = POS.Properties.Resources._new;
            toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton3.Name = "toolStripButton3";
            toolStripButton3.Size = new System.Drawing.Size(23, 22);
            toolStripButton3.Text = "toolStripButton3";
            toolStripButton3.ToolTipText = "New";
            toolStripButton3.Click += toolStripButton3_Click;
            // 
            // toolStripAlert
            // 
            toolStripAlert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripAlert.Image = POS.Properties.Resources.alert;
            toolStripAlert.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripAlert.Name = "toolStripAlert";
            toolStripAlert.Size = new System.Drawing.Size(23, 22);
            toolStripAlert.Text = "Erase";
            toolStripAlert.ToolTipText = "Alert";
            toolStripAlert.Click += toolStripAlert_Click;
            // 
            // toolStripDropDownButton1
            // 
            toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { itemPrintToolStripMenuItem, categoryWisePrintToolStripMenuItem, groupWisePrintToolStripMenuItem, rateListToolStripMenuItem, costCentreWisePrintToolStripMenuItem, itemPrintWithOnlySubItemToolStripMenuItem, categoryWiseItemListImageToolStripMenuItem, groupWiseItemListImageToolStripMenuItem });
            toolStripDropDownButton1.Image = POS.Properties.Resources.print;
            toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            toolStripDropDownButton1.Size = new System.Drawing.Size(29, 22);
            toolStripDropDownButton1.Text = "Print";
            // 
            // itemPrintToolStripMenuItem
            // 
            itemPrintToolStripMenuItem.Name = "itemPrintToolStripMenuItem";
            itemPrintToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            itemPrintToolStripMenuItem.Text = "Item Print";
            itemPrintToolStripMenuItem.Click += itemPrintToolStripMenuItem_Click;
            // 
            // categoryWisePrintToolStripMenuItem
            // 
            categoryWisePrintToolStripMenuItem.Name = "categoryWisePrintToolStripMenuItem";
            categoryWisePrintToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            categoryWisePrintToolStripMenuItem.Text = "Category Wise Print";
            categoryWisePrintToolStripMenuItem.Click += categoryWisePrintToolStripMenuItem_Click;
            // 
            // groupWisePrintToolStripMenuItem
            // 
            groupWisePrintToolStripMenuItem.Name = "groupWisePrintToolStripMenuItem";
            groupWisePrintToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            groupWisePrintToolStripMenuItem.Text = "Group Wise Print";
            groupWisePrintToolStripMenuItem.Click += groupWisePrintToolStripMenuItem_Click;
            // 
            // rateListToolStripMenuItem
            // 
            rateListToolStripMenuItem.Name = "rateListToolStripMenuItem";
            rateListToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            rateListToolStripMenuItem.Text = "Rate List";
            // 
            // costCentreWisePrintToolStripMenuItem
            // 
            costCentreWisePrintToolStripMenuItem.Name = "costCentreWisePrintToolStripMenuItem";
            costCentreWisePrintToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            costCentreWisePrintToolStripMenuItem.Text = "Cost Centre Wise Print";
            // 
            // itemPrintWithOnlySubItemToolStripMenuItem
            // 
            itemPrintWithOnlySubItemToolStripMenuItem.Name = "itemPrintWithOnlySubItemToolStripMenuItem";
            itemPrintWithOnlySubItemToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            itemPrintWithOnlySubItemToolStripMenuItem.Text = "Item Print With Only SubItem";
            // 
            // categoryWiseItemListImageToolStripMenuItem
            // 
            categoryWiseItemListImageToolStripMenuItem.Name = "categoryWiseItemListImageToolStripMenuItem";
            categoryWiseItemListImageToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            categoryWiseItemListImageToolStripMenuItem.Text = "Category wise Item List(Image)";
            categoryWiseItemListImageToolStripMenuItem.Click += categoryWiseItemListImageToolStripMenuItem_Click;
            // 
            // groupWiseItemListImageToolStripMenuItem
            // 
            groupWiseItemListImageToolStripMenuItem.Name = "groupWiseItemListImageToolStripMenuItem";
            groupWiseItemListImageToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            groupWiseItemListImageToolStripMenuItem.Text = "Group wise Item List(Image)";
            groupWiseItemListImageToolStripMenuItem.Click += groupWiseItemListImageToolStripMenuItem_Click;
            // 
            // toolStripDropDownButton2
            // 
            toolStripDropDownButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripDropDownButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { englishToolStripMenuItem, hindiToolStripMenuItem });
            toolStripDropDownButton2.Image = POS.Properties.Resources.ToolTipHelpIcon_Blue;
            toolStripDropDownButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            toolStripDropDownButton2.Size = new System.Drawing.Size(29, 22);
            toolStripDropDownButton2.Text = "toolStripDropDownButton2";
            toolStripDropDownButton2.ToolTipText = "Help";
            // 
            // englishToolStripMenuItem
            // 
            englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            englishToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            englishToolStripMenuItem.Text = "English";
            englishToolStripMenuItem.Click += englishToolStripMenuItem_Click;
            // 
            // hindiToolStripMenuItem
            // 
            hindiToolStripMenuItem.Name = "hindiToolStripMenuItem";
            hindiToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            hindiToolStripMenuItem.Text = "Hindi";
            hindiToolStripMenuItem.Click += hindiToolStripMenuItem_Click;
            // 
            // dataGridView1
            // 
            dataGridView1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AllowUserToOrderColumns = true;
            dataGridView1.AllowUserToResizeColumns = false;
            dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            dataGridView1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dataGridView1.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            dataGridView1.ColumnHeadersHeight = 30;
            dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { Column1, Column2, Column3, Column4, Column5, Column6, Column7, Column8 });
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dataGridView1.DefaultCellStyle = dataGridViewCellStyle6;
            dataGridView1.EnableHeadersVisualStyles = false;
            dataGridView1.GridColor = System.Drawing.Color.Khaki;
            dataGridView1.Location = new System.Drawing.Point(1, 422);
            dataGridView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            dataGridView1.RowHeadersWidth = 25;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.Azure;
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle8;
            dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            dataGridView1.Size = new System.Drawing.Size(847, 252);
            dataGridView1.TabIndex = 51;
            dataGridView1.TabStop = false;
            dataGridView1.RowHeaderMouseClick += dataGridView1_RowHeaderMouseClick;
            dataGridView1.SelectionChanged += dataGridView1_SelectionChanged;
            // 
            // Column1
            // 
            Column1.HeaderText = "Code";
            Column1.Name = "Column1";
            Column1.ReadOnly = true;
            Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            Column1.Width = 75;
            // 
            // Column2
            // 
            Column2.HeaderText = "Particulars";
            Column2.Name = "Column2";
            Column2.ReadOnly = true;
            Column2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            Column2.Width = 170;
            // 
            // Column3
            // 
            Column3.HeaderText = "Group";
            Column3.Name = "Column3";
            Column3.ReadOnly = true;
            Column3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            Column3.Width = 110;
            // 
            // Column4
            // 
            Column4.HeaderText = "Tax%";
            Column4.Name = "Column4";
            Column4.ReadOnly = true;
            Column4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            Column4.Width = 85;
            // 
            // Column5
            // 
            Column5.HeaderText = "Tax Type";
            Column5.Name = "Column5";
            Column5.ReadOnly = true;
            Column5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            Column5.Width = 105;
            // 
            // Column6
            // 
            Column6.HeaderText = "Category";
            Column6.Name = "Column6";
            Column6.ReadOnly = true;
            Column6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            Column6.Width = 110;
            // 
            // Column7
            // 
            Column7.HeaderText = "Cost";
            Column7.Name = "Column7";
            Column7.ReadOnly = true;
            Column7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            Column7.Width = 70;
            // 
            // Column8
            // 
            Column8.HeaderText = "MRP";
            Column8.Name = "Column8";
            Column8.ReadOnly = true;
            Column8.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            Column8.Width = 70;
            // 
            // btnCItem
            // 
            btnCItem.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnCItem.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnCItem.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            btnCItem.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnCItem.ForeColor = System.Drawing.Color.Purple;
            btnCItem.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnCItem.Location = new System.Drawing.Point(1176, 435);
            btnCItem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnCItem.Name = "btnCItem";
            btnCItem.Size = new System.Drawing.Size(107, 42);
            btnCItem.TabIndex = 57;
            btnCItem.TabStop = false;
            btnCItem.Text = " F10-Combo Item Master";
            btnCItem.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnCItem.UseVisualStyleBackColor = false;
            btnCItem.Click += btnCItem_Click;
            // 
            // btnSCMaster
            // 
            btnSCMaster.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnSCMaster.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnSCMaster.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            btnSCMaster.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnSCMaster.ForeColor = System.Drawing.Color.Purple;
            btnSCMaster.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnSCMaster.Location = new System.Drawing.Point(1070, 476);
            btnSCMaster.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnSCMaster.Name = "btnSCMaster";
            btnSCMaster.Size = new System.Drawing.Size(107, 42);
            btnSCMaster.TabIndex = 58;
            btnSCMaster.TabStop = false;
            btnSCMaster.Text = "Size Colour Master";
            btnSCMaster.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnSCMaster.UseVisualStyleBackColor = false;
            btnSCMaster.Click += btnSCMaster_Click;
            // 
            // btnSubItem
            // 
            btnSubItem.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnSubItem.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            btnSubItem.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnSubItem.ForeColor = System.Drawing.Color.Purple;
            btnSubItem.Location = new System.Drawing.Point(1070, 435);
            btnSubItem.Name = "btnSubItem";
            btnSubItem.Size = new System.Drawing.Size(107, 42);
            btnSubItem.TabIndex = 56;
            btnSubItem.TabStop = false;
            btnSubItem.Text = "Sub Item";
            btnSubItem.UseVisualStyleBackColor = false;
            btnSubItem.Click += btnSubItem_Click;
            // 
            // btnTEMPMRP
            // 
            btnTEMPMRP.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnTEMPMRP.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            btnTEMPMRP.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnTEMPMRP.ForeColor = System.Drawing.Color.Purple;
            btnTEMPMRP.Location = new System.Drawing.Point(1176, 476);
            btnTEMPMRP.Name = "btnTEMPMRP";
            btnTEMPMRP.Size = new System.Drawing.Size(107, 42);
            btnTEMPMRP.TabIndex = 59;
            btnTEMPMRP.TabStop = false;
            btnTEMPMRP.Text = "F9\r\nDelete MRP";
            btnTEMPMRP.UseVisualStyleBackColor = false;
            btnTEMPMRP.Click += btnTEMPMRP_Click;
            // 
            // btnRemoveImage
            // 
            btnRemoveImage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnRemoveImage.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnRemoveImage.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            btnRemoveImage.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnRemoveImage.ForeColor = System.Drawing.Color.Purple;
            btnRemoveImage.Image = POS.Properties.Resources.close_icon;
            btnRemoveImage.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnRemoveImage.Location = new System.Drawing.Point(1070, 517);
            btnRemoveImage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnRemoveImage.Name = "btnRemoveImage";
            btnRemoveImage.Size = new System.Drawing.Size(213, 42);
            btnRemoveImage.TabIndex = 60;
            btnRemoveImage.TabStop = false;
            btnRemoveImage.Text = "Remove Image";
            btnRemoveImage.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnRemoveImage.UseVisualStyleBackColor = false;
            btnRemoveImage.Click += btnRemoveImage_Click;
            // 
            // btnExit
            // 
            btnExit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnExit.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            btnExit.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnExit.ForeColor = System.Drawing.Color.Black;
            btnExit.Image = POS.Properties.Resources.close_icon;
            btnExit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnExit.Location = new System.Drawing.Point(1201, 592);
            btnExit.Name = "btnExit";
            btnExit.Size = new System.Drawing.Size(82, 45);
            btnExit.TabIndex = 55;
            btnExit.Text = "CLOS&E";
            btnExit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnExit.UseVisualStyleBackColor = false;
            btnExit.Click += btnExit_Click;
            // 
            // btnDel
            // 
            btnDel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnDel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            btnDel.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnDel.ForeColor = System.Drawing.Color.Black;
            btnDel.Image = POS.Properties.Resources.delete;
            btnDel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnDel.Location = new System.Drawing.Point(1120, 592);
            btnDel.Name = "btnDel";
            btnDel.Size = new System.Drawing.Size(82, 45);
            btnDel.TabIndex = 54;
            btnDel.Text = "F8-DELETE";
            btnDel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnDel.UseVisualStyleBackColor = false;
            btnDel.Click += btnDel_Click;
            // 
            // btnClear
            // 
            btnClear.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnClear.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            btnClear.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnClear.ForeColor = System.Drawing.Color.Black;
            btnClear.Image = POS.Properties.Resources.refresh;
            btnClear.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnClear.Location = new System.Drawing.Point(1039, 592);
            btnClear.Name = "btnClear";
            btnClear.Size = new System.Drawing.Size(82, 45);
            btnClear.TabIndex = 53;
            btnClear.Text = "F5-RESET";
            btnClear.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnClear.UseVisualStyleBackColor = false;
            btnClear.Click += btnClear_Click;
            // 
            // btnSave
            // 
            btnSave.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnSave.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            btnSave.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnSave.ForeColor = System.Drawing.Color.Black;
            btnSave.Image = POS.Properties.Resources.save1;
            btnSave.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnSave.Location = new System.Drawing.Point(958, 592);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(82, 45);
            btnSave.TabIndex = 52;
            btnSave.Text = "F4-SAVE";
            btnSave.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += btnSave_Click;
            // 
            // btnDelete
            // 
            btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnDelete.BackColor = System.Drawing.Color.Azure;
            btnDelete.ForeColor = System.Drawing.Color.Black;
            btnDelete.Image = POS.Properties.Resources.delete;
            btnDelete.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnDelete.Location = new System.Drawing.Point(1476, 581);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new System.Drawing.Size(75, 40);
            btnDelete.TabIndex = 38;
            btnDelete.Text = "Delete";
            btnDelete.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnDelete.UseVisualStyleBackColor = false;
            // 
            // btnReset
            // 
            btnReset.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnReset.BackColor = System.Drawing.Color.Azure;
            btnReset.ForeColor = System.Drawing.Color.Black;
            btnReset.Image = POS.Properties.Resources.reset;
            btnReset.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnReset.Location = new System.Drawing.Point(1378, 581);
            btnReset.Name = "btnReset";
            btnReset.Size = new System.Drawing.Size(75, 40);
            btnReset.TabIndex = 37;
            btnReset.Text = "Reset";
            btnReset.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnReset.UseVisualStyleBackColor = false;
            // 
            // btnClose
            // 
            btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnClose.BackColor = System.Drawing.Color.Azure;
            btnClose.ForeColor = System.Drawing.Color.Black;
            btnClose.Image = POS.Properties.Resources.close;
            btnClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnClose.Location = new System.Drawing.Point(1550, 581);
            btnClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(73, 40);
            btnClose.TabIndex = 39;
            btnClose.Text = "Close";
            btnClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnClose.UseVisualStyleBackColor = false;
            // 
            // btnOk
            // 
            btnOk.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnOk.BackColor = System.Drawing.Color.Azure;
            btnOk.ForeColor = System.Drawing.Color.Black;
            btnOk.Image = POS.Properties.Resources.save1;
            btnOk.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnOk.Location = new System.Drawing.Point(1305, 581);
            btnOk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(73, 40);
            btnOk.TabIndex = 36;
            btnOk.Text = "Save";
            btnOk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnOk.UseVisualStyleBackColor = false;
            // 
            // ItemMaster
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            BackColor = System.Drawing.SystemColors.ButtonHighlight;
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            ClientSize = new System.Drawing.Size(1284, 676);
            Controls.Add(btnRemoveImage);
            Controls.Add(btnTEMPMRP);
            Controls.Add(btnSubItem);
            Controls.Add(btnExit);
            Controls.Add(btnDel);
            Controls.Add(btnClear);
            Controls.Add(btnSave);
            Controls.Add(btnDelete);
            Controls.Add(btnReset);
            Controls.Add(btnSCMaster);
            Controls.Add(btnCItem);
            Controls.Add(toolStrip1);
            Controls.Add(panel3);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Controls.Add(groupBox1);
            Controls.Add(btnClose);
            Controls.Add(btnOk);
            Controls.Add(dataGridView1);
            Controls.Add(label18);
            Controls.Add(label10);
            Controls.Add(label6);
            Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            Name = "ItemMaster";
            StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
            Text = "ITEM MASTER";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            FormClosed += Item_Master_FormClosed;
            Load += Item_Master_Load;
            KeyDown += Item_Master_KeyDown;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgvPOSACTIVE).EndInit();
            ((System.ComponentModel.ISupportInitialize)PRODUCTPIC).EndInit();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)phelpSUPP).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox5).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbBrand).EndInit();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
            private System.Windows.Forms.TextBox txtDisc;
        private System.Windows.Forms.TextBox txtThirdRate;
        private System.Windows.Forms.TextBox txtMRD;
        private System.Windows.Forms.TextBox txtRate;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.ComboBox cmbDisc;
        private System.Windows.Forms.ComboBox cmbPOS;
        private System.Windows.Forms.ComboBox cmbSTCODE;
        private System.Windows.Forms.CheckBox chkActive;
        private System.Windows.Forms.PictureBox PRODUCTPIC;
        private System.Windows.Forms.TextBox txtCESS;
        private System.Windows.Forms.TextBox txtPCost;
        private System.Windows.Forms.TextBox txtLPCost;
        private System.ComponentModel.Container components;
        private System.Windows.Forms.TextBox txtOpnBal;
        private System.Windows.Forms.CheckBox chkPNTNAME;
        private System.Windows.Forms.ListBox listMRP;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.CheckBox chkCItem;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.DataGridView dgvPOSACTIVE;
        private System.Windows.Forms.TextBox txtSUPPNAME;
        private System.Windows.Forms.TextBox txtBARCode;
        private System.Windows.Forms.CheckBox chkPOSBalance;
        private System.Windows.Forms.CheckBox chkORate;
        private System.Windows.Forms.CheckBox chkExpire;
        private System.Windows.Forms.CheckBox chkQSItem;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnTEMPMRP;
        private System.Windows.Forms.Button btnCItem;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.PictureBox phelpSUPP;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pbBrand;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox txtPos2;
        private System.Windows.Forms.TextBox txtPos1;
        private System.Windows.Forms.TextBox txtOrderNo;
        private System.Windows.Forms.Button btnImage;
        private System.Windows.Forms.Button btnBColor;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem itemPrintToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem categoryWisePrintToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem groupWisePrintToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rateListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem costCentreWisePrintToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem itemPrintWithOnlySubItemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem categoryWiseItemListImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem groupWiseItemListImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton2;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hindiToolStripMenuItem;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.Button btnSCMaster;
        private System.Windows.Forms.Button btnSubItem;
        private System.Windows.Forms.Button btnRemoveImage;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.CheckBox chkPItem;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label47;
    }
}

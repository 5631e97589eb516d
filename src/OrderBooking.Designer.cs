using POS.Properties;
namespace POS
{
    public partial class OrderBooking {
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderBooking));
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            toolStripNew = new System.Windows.Forms.ToolStripButton();
            toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            orderDetailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            panel2 = new System.Windows.Forms.Panel();
            PRODUCTPIC = new System.Windows.Forms.PictureBox();
            label44 = new System.Windows.Forms.Label();
            cmbTR = new System.Windows.Forms.ComboBox();
            dateOrder = new System.Windows.Forms.DateTimePicker();
            label42 = new System.Windows.Forms.Label();
            cmbOType = new System.Windows.Forms.ComboBox();
            label39 = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            dateTimePicker4 = new System.Windows.Forms.DateTimePicker();
            txtQOH = new System.Windows.Forms.TextBox();
            dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            dateTimePicker3 = new System.Windows.Forms.DateTimePicker();
            dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            txtRemark = new System.Windows.Forms.TextBox();
            label12 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            cmbOBooking = new System.Windows.Forms.ComboBox();
            cmbOOperation = new System.Windows.Forms.ComboBox();
            label7 = new System.Windows.Forms.Label();
            cmbPOS = new System.Windows.Forms.ComboBox();
            label6 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            txtCustCode = new System.Windows.Forms.TextBox();
            label9 = new System.Windows.Forms.Label();
            panel3 = new System.Windows.Forms.Panel();
            txtMRP = new System.Windows.Forms.TextBox();
            label43 = new System.Windows.Forms.Label();
            numericUpDown3 = new System.Windows.Forms.NumericUpDown();
            button5 = new System.Windows.Forms.Button();
            txtDisc = new System.Windows.Forms.TextBox();
            label11 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            txtRate = new System.Windows.Forms.TextBox();
            label17 = new System.Windows.Forms.Label();
            txtDescription = new System.Windows.Forms.TextBox();
            label15 = new System.Windows.Forms.Label();
            pictureBox3 = new System.Windows.Forms.PictureBox();
            txtCode = new System.Windows.Forms.TextBox();
            label14 = new System.Windows.Forms.Label();
            txtSNo = new System.Windows.Forms.TextBox();
            label13 = new System.Windows.Forms.Label();
            txtSChrgPer = new System.Windows.Forms.TextBox();
            label41 = new System.Windows.Forms.Label();
            txtSChrgAmt = new System.Windows.Forms.TextBox();
            label40 = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            txtCard = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            cmbCity = new System.Windows.Forms.ComboBox();
            label20 = new System.Windows.Forms.Label();
            cmbTitle = new System.Windows.Forms.ComboBox();
            pictureBox2 = new System.Windows.Forms.PictureBox();
            txtCustName = new System.Windows.Forms.TextBox();
            txtCustPhoneNo = new System.Windows.Forms.TextBox();
            txtGSTIN = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            panel6 = new System.Windows.Forms.Panel();
            txtTaxAmt = new System.Windows.Forms.TextBox();
            label38 = new System.Windows.Forms.Label();
            txtNAmount = new System.Windows.Forms.TextBox();
            txtOtherTax = new System.Windows.Forms.TextBox();
            txtVAT = new System.Windows.Forms.TextBox();
            txtDiscount = new System.Windows.Forms.TextBox();
            txtSTotal = new System.Windows.Forms.TextBox();
            txtOrderNo = new System.Windows.Forms.TextBox();
            label16 = new System.Windows.Forms.Label();
            label24 = new System.Windows.Forms.Label();
            label25 = new System.Windows.Forms.Label();
            label26 = new System.Windows.Forms.Label();
            label27 = new System.Windows.Forms.Label();
            label28 = new System.Windows.Forms.Label();
            panel4 = new System.Windows.Forms.Panel();
            btnCANCELORDER = new System.Windows.Forms.Button();
            cmbBankName = new System.Windows.Forms.ComboBox();
            label37 = new System.Windows.Forms.Label();
            label23 = new System.Windows.Forms.Label();
            txtTAmount = new System.Windows.Forms.TextBox();
            chkBTransfer = new System.Windows.Forms.CheckBox();
            txtTotalAmount = new System.Windows.Forms.TextBox();
            label36 = new System.Windows.Forms.Label();
            btnSaveOrder = new System.Windows.Forms.Button();
            txtCheque = new System.Windows.Forms.TextBox();
            txtCustCredit = new System.Windows.Forms.TextBox();
            txtCreditCard = new System.Windows.Forms.TextBox();
            txtCash = new System.Windows.Forms.TextBox();
            label35 = new System.Windows.Forms.Label();
            label34 = new System.Windows.Forms.Label();
            label33 = new System.Windows.Forms.Label();
            label32 = new System.Windows.Forms.Label();
            chkMSMode = new System.Windows.Forms.CheckBox();
            txtDiscount1 = new System.Windows.Forms.TextBox();
            label31 = new System.Windows.Forms.Label();
            txtAdvanceAmt = new System.Windows.Forms.TextBox();
            label30 = new System.Windows.Forms.Label();
            label29 = new System.Windows.Forms.Label();
            cmbSettMode = new System.Windows.Forms.ComboBox();
            panel5 = new System.Windows.Forms.Panel();
            btnFKOT = new System.Windows.Forms.Button();
            btnDelete = new System.Windows.Forms.Button();
            btnClose = new System.Windows.Forms.Button();
            dgvORDER = new System.Windows.Forms.DataGridView();
            Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column33 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column34 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column35 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            KOTQTY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column36 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column37 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            btnSave = new System.Windows.Forms.Button();
            btnModify = new System.Windows.Forms.Button();
            txtBInst = new System.Windows.Forms.TextBox();
            label22 = new System.Windows.Forms.Label();
            txtDMsg = new System.Windows.Forms.TextBox();
            label21 = new System.Windows.Forms.Label();
            toolStrip1.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PRODUCTPIC).BeginInit();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            panel6.SuspendLayout();
            panel4.SuspendLayout();
            panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvORDER).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripButton1, toolStripNew, toolStripButton3, toolStripDropDownButton1 });
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(1284, 25);
            toolStrip1.TabIndex = 0;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButton1.Image = (System.Drawing.Image)Resources.close_icon;
            toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.Size = new System.Drawing.Size(23, 22);
            toolStripButton1.Text = "toolStripButton1";
            toolStripButton1.ToolTipText = "Close";
            toolStripButton1.Click += new System.EventHandler(toolStripButton1_Click);
            // 
            // toolStripNew
            // 
            toolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripNew.Image = Resources._new;
            toolStripNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripNew.Name = "toolStripNew";
            toolStripNew.Size = new System.Drawing.Size(23, 22);
            toolStripNew.Text = "New";
            toolStripNew.ToolTipText = "New";
            toolStripNew.Click += new System.EventHandler(toolStripNew_Click);
            // 
            // toolStripButton3
            // 
            toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButton3.Image = (System.Drawing.Image)Resources.alert;
            toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton3.Name = "toolStripButton3";
            toolStripButton3.Size = new System.Drawing.Size(23, 22);
            toolStripButton3.Text = "toolStripButton3";
            toolStripButton3.ToolTipText = "Alert";
            // 
            // toolStripDropDownButton1
            // 
            toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { orderDetailToolStripMenuItem });
            toolStripDropDownButton1.Image = (System.Drawing.Image)Resources.print;
            toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            toolStripDropDownButton1.Size = new System.Drawing.Size(29, 22);
            toolStripDropDownButton1.Text = "toolStripDropDownButton1";
            toolStripDropDownButton1.ToolTipText = "Print";
            // 
            // orderDetailToolStripMenuItem
            // 
            orderDetailToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            orderDetailToolStripMenuItem.Name = "orderDetailToolStripMenuItem";
            orderDetailToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            orderDetailToolStripMenuItem.Text = "Order Detail";
            orderDetailToolStripMenuItem.Click += new System.EventHandler(orderDetailToolStripMenuItem_Click);
            // 
            // panel2
            // 
            panel2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panel2.Controls.Add(PRODUCTPIC);
            panel2.Controls.Add(label44);
            panel2.Controls.Add(cmbTR);
            panel2.Controls.Add(dateOrder);
            panel2.Controls.Add(label42);
            panel2.Controls.Add(cmbOType);
            panel2.Controls.Add(label39);
            panel2.Controls.Add(label19);
            panel2.Controls.Add(dateTimePicker4);
            panel2.Controls.Add(txtQOH);
            panel2.Controls.Add(dateTimePicker1);
            panel2.Controls.Add(dateTimePicker3);
            panel2.Controls.Add(dateTimePicker2);
            panel2.Controls.Add(txtRemark);
            panel2.Controls.Add(label12);
            panel2.Controls.Add(label10);
            panel2.Controls.Add(label8);
            panel2.Controls.Add(cmbOBooking);
            panel2.Controls.Add(cmbOOperation);
            panel2.Controls.Add(label7);
            panel2.Controls.Add(cmbPOS);
            panel2.Controls.Add(label6);
            panel2.Controls.Add(label5);
            panel2.Location = new System.Drawing.Point(0, 25);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(1050, 86);
            panel2.TabIndex = 1;
            // 
            // PRODUCTPIC
            // 
            PRODUCTPIC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            PRODUCTPIC.Location = new System.Drawing.Point(806, 1);
            PRODUCTPIC.Name = "PRODUCTPIC";
            PRODUCTPIC.Size = new System.Drawing.Size(106, 81);
            PRODUCTPIC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            PRODUCTPIC.TabIndex = 20;
            PRODUCTPIC.TabStop = false;
            // 
            // label44
            // 
            label44.AutoSize = true;
            label44.ForeColor = System.Drawing.Color.Black;
            label44.Location = new System.Drawing.Point(344, 30);
            label44.Name = "label44";
            label44.Size = new System.Drawing.Size(101, 16);
            label44.TabIndex = 24;
            label44.Text = "Table/Room No.";
            // 
            // cmbTR
            // 
            cmbTR.FormattingEnabled = true;
            cmbTR.Location = new System.Drawing.Point(450, 27);
            cmbTR.Name = "cmbTR";
            cmbTR.Size = new System.Drawing.Size(93, 24);
            cmbTR.TabIndex = 23;
            cmbTR.SelectedIndexChanged += new System.EventHandler(cmbTR_SelectedIndexChanged);
            cmbTR.KeyDown += new System.Windows.Forms.KeyEventHandler(cmbTR_KeyDown);
            cmbTR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cmbTR_KeyPress);
            cmbTR.MouseClick += new System.Windows.Forms.MouseEventHandler(cmbTR_MouseClick);
            // 
            // dateOrder
            // 
            dateOrder.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dateOrder.Location = new System.Drawing.Point(236, 28);
            dateOrder.Name = "dateOrder";
            dateOrder.Size = new System.Drawing.Size(106, 23);
            dateOrder.TabIndex = 11;
            dateOrder.ValueChanged += new System.EventHandler(dateOrder_ValueChanged);
            // 
            // label42
            // 
            label42.AutoSize = true;
            label42.ForeColor = System.Drawing.Color.Black;
            label42.Location = new System.Drawing.Point(163, 30);
            label42.Name = "label42";
            label42.Size = new System.Drawing.Size(71, 16);
            label42.TabIndex = 19;
            label42.Text = "Order Date";
            // 
            // cmbOType
            // 
            cmbOType.FormattingEnabled = true;
            cmbOType.Items.AddRange(new object[] { "O-Order", "E-Estimate" });
            cmbOType.Location = new System.Drawing.Point(74, 27);
            cmbOType.Name = "cmbOType";
            cmbOType.Size = new System.Drawing.Size(89, 24);
            cmbOType.TabIndex = 7;
            cmbOType.Text = "O-Order";
            cmbOType.TextChanged += new System.EventHandler(cmbOType_TextChanged);
            cmbOType.KeyDown += new System.Windows.Forms.KeyEventHandler(cmbOType_KeyDown);
            cmbOType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cmbOType_KeyPress);
            // 
            // label39
            // 
            label39.AutoSize = true;
            label39.ForeColor = System.Drawing.Color.Black;
            label39.Location = new System.Drawing.Point(3, 31);
            label39.Name = "label39";
            label39.Size = new System.Drawing.Size(73, 16);
            label39.TabIndex = 17;
            label39.Text = "Order Type";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.ForeColor = System.Drawing.Color.Black;
            label19.Location = new System.Drawing.Point(344, 55);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(34, 16);
            label19.TabIndex = 22;
            label19.Text = "QOH";
            // 
            // dateTimePicker4
            // 
            dateTimePicker4.CustomFormat = "hh:mm tt";
            dateTimePicker4.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dateTimePicker4.Location = new System.Drawing.Point(724, 26);
            dateTimePicker4.Name = "dateTimePicker4";
            dateTimePicker4.ShowUpDown = true;
            dateTimePicker4.Size = new System.Drawing.Size(78, 23);
            dateTimePicker4.TabIndex = 10;
            // 
            // txtQOH
            // 
            txtQOH.Enabled = false;
            txtQOH.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtQOH.Location = new System.Drawing.Point(450, 53);
            txtQOH.Name = "txtQOH";
            txtQOH.Size = new System.Drawing.Size(93, 22);
            txtQOH.TabIndex = 12;
            txtQOH.TabStop = false;
            txtQOH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // dateTimePicker1
            // 
            dateTimePicker1.CustomFormat = "hh:mm tt";
            dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dateTimePicker1.Location = new System.Drawing.Point(723, 1);
            dateTimePicker1.Name = "dateTimePicker1";
            dateTimePicker1.ShowUpDown = true;
            dateTimePicker1.Size = new System.Drawing.Size(78, 23);
            dateTimePicker1.TabIndex = 6;
            // 
            // dateTimePicker3
            // 
            dateTimePicker3.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dateTimePicker3.Location = new System.Drawing.Point(636, 26);
            dateTimePicker3.Name = "dateTimePicker3";
            dateTimePicker3.Size = new System.Drawing.Size(87, 23);
            dateTimePicker3.TabIndex = 9;
            // 
            // dateTimePicker2
            // 
            dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dateTimePicker2.Location = new System.Drawing.Point(635, 1);
            dateTimePicker2.Name = "dateTimePicker2";
            dateTimePicker2.Size = new System.Drawing.Size(87, 23);
            dateTimePicker2.TabIndex = 5;
            // 
            // txtRemark
            // 
            txtRemark.Location = new System.Drawing.Point(74, 53);
            txtRemark.MaxLength = 40;
            txtRemark.Name = "txtRemark";
            txtRemark.Size = new System.Drawing.Size(268, 23);
            txtRemark.TabIndex = 8;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.ForeColor = System.Drawing.Color.Black;
            label12.Location = new System.Drawing.Point(3, 57);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(52, 16);
            label12.TabIndex = 16;
            label12.Text = "Remark";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.ForeColor = System.Drawing.Color.Black;
            label10.Location = new System.Drawing.Point(545, 29);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(89, 16);
            label10.TabIndex = 12;
            label10.Text = "OD Date/Time";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.ForeColor = System.Drawing.Color.Black;
            label8.Location = new System.Drawing.Point(344, 4);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(96, 16);
            label8.TabIndex = 6;
            label8.Text = "O/E Booking No";
            // 
            // cmbOBooking
            // 
            cmbOBooking.Enabled = false;
            cmbOBooking.FormattingEnabled = true;
            cmbOBooking.Location = new System.Drawing.Point(450, 1);
            cmbOBooking.Name = "cmbOBooking";
            cmbOBooking.Size = new System.Drawing.Size(93, 24);
            cmbOBooking.TabIndex = 4;
            cmbOBooking.SelectedIndexChanged += new System.EventHandler(cmbOBooking_SelectedIndexChanged);
            cmbOBooking.KeyDown += new System.Windows.Forms.KeyEventHandler(cmbOBooking_KeyDown);
            cmbOBooking.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cmbOBooking_KeyPress);
            // 
            // cmbOOperation
            // 
            cmbOOperation.Enabled = false;
            cmbOOperation.FormattingEnabled = true;
            cmbOOperation.Items.AddRange(new object[] { "N-New", "M-Modify", "C-Cancel" });
            cmbOOperation.Location = new System.Drawing.Point(236, 2);
            cmbOOperation.Name = "cmbOOperation";
            cmbOOperation.Size = new System.Drawing.Size(106, 24);
            cmbOOperation.TabIndex = 3;
            cmbOOperation.Text = "N-New";
            cmbOOperation.TextChanged += new System.EventHandler(cmbOOperation_TextChanged);
            cmbOOperation.KeyDown += new System.Windows.Forms.KeyEventHandler(cmbOOperation_KeyDown);
            cmbOOperation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cmbOOperation_KeyPress);
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.ForeColor = System.Drawing.Color.Black;
            label7.Location = new System.Drawing.Point(163, 4);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(64, 16);
            label7.TabIndex = 4;
            label7.Text = "Operation";
            // 
            // cmbPOS
            // 
            cmbPOS.FormattingEnabled = true;
            cmbPOS.Location = new System.Drawing.Point(74, 1);
            cmbPOS.Name = "cmbPOS";
            cmbPOS.Size = new System.Drawing.Size(89, 24);
            cmbPOS.TabIndex = 2;
            cmbPOS.TextChanged += new System.EventHandler(cmbPOS_TextChanged);
            cmbPOS.KeyDown += new System.Windows.Forms.KeyEventHandler(cmbPOS_KeyDown);
            cmbPOS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cmbPOS_KeyPress);
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.ForeColor = System.Drawing.Color.Black;
            label6.Location = new System.Drawing.Point(3, 4);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(32, 16);
            label6.TabIndex = 2;
            label6.Text = "POS";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.ForeColor = System.Drawing.Color.Black;
            label5.Location = new System.Drawing.Point(545, 5);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(88, 16);
            label5.TabIndex = 0;
            label5.Text = "OB Date/Time";
            // 
            // txtCustCode
            // 
            txtCustCode.Location = new System.Drawing.Point(105, 3);
            txtCustCode.Name = "txtCustCode";
            txtCustCode.Size = new System.Drawing.Size(100, 23);
            txtCustCode.TabIndex = 13;
            txtCustCode.TextChanged += new System.EventHandler(txtCustCode_TextChanged);
            txtCustCode.KeyDown += new System.Windows.Forms.KeyEventHandler(txtCustCode_KeyDown);
            txtCustCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtCustCode_KeyPress);
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.ForeColor = System.Drawing.Color.Black;
            label9.Location = new System.Drawing.Point(3, 6);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(96, 16);
            label9.TabIndex = 8;
            label9.Text = "Customer Code";
            // 
            // panel3
            // 
            panel3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panel3.Controls.Add(txtMRP);
            panel3.Controls.Add(label43);
            panel3.Controls.Add(numericUpDown3);
            panel3.Controls.Add(button5);
            panel3.Controls.Add(txtDisc);
            panel3.Controls.Add(label11);
            panel3.Controls.Add(label18);
            panel3.Controls.Add(txtRate);
            panel3.Controls.Add(label17);
            panel3.Controls.Add(txtDescription);
            panel3.Controls.Add(label15);
            panel3.Controls.Add(pictureBox3);
            panel3.Controls.Add(txtCode);
            panel3.Controls.Add(label14);
            panel3.Controls.Add(txtSNo);
            panel3.Controls.Add(label13);
            panel3.Location = new System.Drawing.Point(1, 170);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(1049, 58);
            panel3.TabIndex = 12;
            // 
            // txtMRP
            // 
            txtMRP.Location = new System.Drawing.Point(471, 24);
            txtMRP.Name = "txtMRP";
            txtMRP.Size = new System.Drawing.Size(73, 23);
            txtMRP.TabIndex = 23;
            txtMRP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtMRP.TextChanged += new System.EventHandler(txtMRP_TextChanged);
            // 
            // label43
            // 
            label43.AutoSize = true;
            label43.Location = new System.Drawing.Point(468, 5);
            label43.Name = "label43";
            label43.Size = new System.Drawing.Size(33, 16);
            label43.TabIndex = 27;
            label43.Text = "MRP";
            // 
            // numericUpDown3
            // 
            numericUpDown3.Location = new System.Drawing.Point(620, 24);
            numericUpDown3.Maximum = new decimal(new int[] { 400, 0, 0, 0 });
            numericUpDown3.Name = "numericUpDown3";
            numericUpDown3.Size = new System.Drawing.Size(63, 23);
            numericUpDown3.TabIndex = 25;
            numericUpDown3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            numericUpDown3.Value = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown3.ValueChanged += new System.EventHandler(numericUpDown3_ValueChanged);
            numericUpDown3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(numericUpDown3_KeyPress);
            // 
            // button5
            // 
            button5.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            button5.Location = new System.Drawing.Point(739, 19);
            button5.Name = "button5";
            button5.Size = new System.Drawing.Size(58, 32);
            button5.TabIndex = 27;
            button5.Text = "ADD";
            button5.UseVisualStyleBackColor = false;
            button5.Click += new System.EventHandler(button5_Click);
            // 
            // txtDisc
            // 
            txtDisc.Location = new System.Drawing.Point(684, 24);
            txtDisc.MaxLength = 5;
            txtDisc.Name = "txtDisc";
            txtDisc.Size = new System.Drawing.Size(54, 23);
            txtDisc.TabIndex = 26;
            txtDisc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtDisc.TextChanged += new System.EventHandler(txtDisc_TextChanged);
            txtDisc.KeyDown += new System.Windows.Forms.KeyEventHandler(txtDisc_KeyDown);
            txtDisc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtDisc_KeyPress);
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.ForeColor = System.Drawing.Color.Black;
            label11.Location = new System.Drawing.Point(681, 5);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(47, 16);
            label11.TabIndex = 17;
            label11.Text = "Disc %";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.ForeColor = System.Drawing.Color.Black;
            label18.Location = new System.Drawing.Point(616, 5);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(55, 16);
            label18.TabIndex = 11;
            label18.Text = "Quantity";
            // 
            // txtRate
            // 
            txtRate.Location = new System.Drawing.Point(545, 24);
            txtRate.MaxLength = 9;
            txtRate.Name = "txtRate";
            txtRate.Size = new System.Drawing.Size(74, 23);
            txtRate.TabIndex = 24;
            txtRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtRate.TextChanged += new System.EventHandler(txtRate_TextChanged);
            txtRate.KeyDown += new System.Windows.Forms.KeyEventHandler(txtRate_KeyDown);
            txtRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtRate_KeyPress);
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.ForeColor = System.Drawing.Color.Black;
            label17.Location = new System.Drawing.Point(542, 4);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(34, 16);
            label17.TabIndex = 9;
            label17.Text = "Rate";
            // 
            // txtDescription
            // 
            txtDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtDescription.Location = new System.Drawing.Point(269, 24);
            txtDescription.MaxLength = 80;
            txtDescription.Name = "txtDescription";
            txtDescription.Size = new System.Drawing.Size(201, 23);
            txtDescription.TabIndex = 22;
            txtDescription.KeyDown += new System.Windows.Forms.KeyEventHandler(txtDescription_KeyDown);
            txtDescription.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtDescription_KeyPress);
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.ForeColor = System.Drawing.Color.Black;
            label15.Location = new System.Drawing.Point(268, 5);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(62, 16);
            label15.TabIndex = 5;
            label15.Text = "Particular";
            // 
            // pictureBox3
            // 
            pictureBox3.BackgroundImage = (System.Drawing.Image)Resources.help;
            pictureBox3.Location = new System.Drawing.Point(245, 23);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new System.Drawing.Size(22, 23);
            pictureBox3.TabIndex = 4;
            pictureBox3.TabStop = false;
            pictureBox3.Click += new System.EventHandler(pictureBox3_Click);
            // 
            // txtCode
            // 
            txtCode.Location = new System.Drawing.Point(44, 23);
            txtCode.Name = "txtCode";
            txtCode.Size = new System.Drawing.Size(199, 23);
            txtCode.TabIndex = 21;
            txtCode.TextChanged += new System.EventHandler(txtCode_TextChanged);
            txtCode.KeyDown += new System.Windows.Forms.KeyEventHandler(txtCode_KeyDown);
            txtCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtCode_KeyPress);
            txtCode.Leave += new System.EventHandler(txtCode_Leave);
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.ForeColor = System.Drawing.Color.Black;
            label14.Location = new System.Drawing.Point(43, 5);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(158, 16);
            label14.TabIndex = 2;
            label14.Text = "Code/BarCode/Description";
            // 
            // txtSNo
            // 
            txtSNo.Location = new System.Drawing.Point(5, 23);
            txtSNo.Name = "txtSNo";
            txtSNo.Size = new System.Drawing.Size(38, 23);
            txtSNo.TabIndex = 20;
            txtSNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtSNo.KeyDown += new System.Windows.Forms.KeyEventHandler(txtSNo_KeyDown);
            txtSNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtSNo_KeyPress);
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.ForeColor = System.Drawing.Color.Black;
            label13.Location = new System.Drawing.Point(2, 5);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(43, 16);
            label13.TabIndex = 0;
            label13.Text = "S. No.";
            // 
            // txtSChrgPer
            // 
            txtSChrgPer.Location = new System.Drawing.Point(384, 386);
            txtSChrgPer.Name = "txtSChrgPer";
            txtSChrgPer.Size = new System.Drawing.Size(78, 23);
            txtSChrgPer.TabIndex = 26;
            txtSChrgPer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtSChrgPer.TextChanged += new System.EventHandler(txtSChrgPer_TextChanged);
            txtSChrgPer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtSChrgPer_KeyPress);
            // 
            // label41
            // 
            label41.AutoSize = true;
            label41.ForeColor = System.Drawing.Color.Black;
            label41.Location = new System.Drawing.Point(258, 389);
            label41.Name = "label41";
            label41.Size = new System.Drawing.Size(128, 16);
            label41.TabIndex = 25;
            label41.Text = "Service Charge(Per.)";
            // 
            // txtSChrgAmt
            // 
            txtSChrgAmt.Location = new System.Drawing.Point(132, 385);
            txtSChrgAmt.MaxLength = 8;
            txtSChrgAmt.Name = "txtSChrgAmt";
            txtSChrgAmt.Size = new System.Drawing.Size(103, 23);
            txtSChrgAmt.TabIndex = 24;
            txtSChrgAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtSChrgAmt.TextChanged += new System.EventHandler(txtSChrgAmt_TextChanged);
            txtSChrgAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtSChrgAmt_KeyPress);
            // 
            // label40
            // 
            label40.AutoSize = true;
            label40.ForeColor = System.Drawing.Color.Black;
            label40.Location = new System.Drawing.Point(2, 388);
            label40.Name = "label40";
            label40.Size = new System.Drawing.Size(132, 16);
            label40.TabIndex = 23;
            label40.Text = "Service Charge(Amt.)";
            // 
            // panel1
            // 
            panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panel1.Controls.Add(txtCard);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(cmbCity);
            panel1.Controls.Add(label20);
            panel1.Controls.Add(cmbTitle);
            panel1.Controls.Add(pictureBox2);
            panel1.Controls.Add(txtCustName);
            panel1.Controls.Add(txtCustPhoneNo);
            panel1.Controls.Add(txtGSTIN);
            panel1.Controls.Add(label4);
            panel1.Controls.Add(pictureBox1);
            panel1.Controls.Add(txtCustCode);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(label9);
            panel1.Controls.Add(label1);
            panel1.Location = new System.Drawing.Point(0, 112);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(1050, 59);
            panel1.TabIndex = 10;
            // 
            // txtCard
            // 
            txtCard.Location = new System.Drawing.Point(105, 28);
            txtCard.Name = "txtCard";
            txtCard.Size = new System.Drawing.Size(150, 23);
            txtCard.TabIndex = 17;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(3, 30);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(58, 16);
            label3.TabIndex = 15;
            label3.Text = "Card No.";
            // 
            // cmbCity
            // 
            cmbCity.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cmbCity.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbCity.FormattingEnabled = true;
            cmbCity.Location = new System.Drawing.Point(334, 28);
            cmbCity.Name = "cmbCity";
            cmbCity.Size = new System.Drawing.Size(161, 24);
            cmbCity.TabIndex = 18;
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.ForeColor = System.Drawing.Color.Black;
            label20.Location = new System.Drawing.Point(261, 32);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(29, 16);
            label20.TabIndex = 14;
            label20.Text = "City";
            // 
            // cmbTitle
            // 
            cmbTitle.FormattingEnabled = true;
            cmbTitle.Location = new System.Drawing.Point(559, 3);
            cmbTitle.Name = "cmbTitle";
            cmbTitle.Size = new System.Drawing.Size(52, 24);
            cmbTitle.TabIndex = 15;
            cmbTitle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cmbTitle_KeyPress);
            // 
            // pictureBox2
            // 
            pictureBox2.Image = (System.Drawing.Image)Resources.new_icon;
            pictureBox2.Location = new System.Drawing.Point(233, 3);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new System.Drawing.Size(22, 23);
            pictureBox2.TabIndex = 12;
            pictureBox2.TabStop = false;
            pictureBox2.Click += new System.EventHandler(pictureBox2_Click);
            // 
            // txtCustName
            // 
            txtCustName.Location = new System.Drawing.Point(615, 3);
            txtCustName.Name = "txtCustName";
            txtCustName.Size = new System.Drawing.Size(188, 23);
            txtCustName.TabIndex = 16;
            txtCustName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtCustName_KeyPress);
            // 
            // txtCustPhoneNo
            // 
            txtCustPhoneNo.Location = new System.Drawing.Point(334, 3);
            txtCustPhoneNo.MaxLength = 10;
            txtCustPhoneNo.Name = "txtCustPhoneNo";
            txtCustPhoneNo.Size = new System.Drawing.Size(161, 23);
            txtCustPhoneNo.TabIndex = 14;
            txtCustPhoneNo.TextChanged += new System.EventHandler(txtCustPhoneNo_TextChanged);
            txtCustPhoneNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtCustPhoneNo_KeyPress);
            // 
            // txtGSTIN
            // 
            txtGSTIN.Location = new System.Drawing.Point(559, 28);
            txtGSTIN.MaxLength = 100;
            txtGSTIN.Name = "txtGSTIN";
            txtGSTIN.Size = new System.Drawing.Size(244, 23);
            txtGSTIN.TabIndex = 19;
            txtGSTIN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtAddress_KeyPress);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.ForeColor = System.Drawing.Color.Black;
            label4.Location = new System.Drawing.Point(261, 7);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(68, 16);
            label4.TabIndex = 3;
            label4.Text = "Mobile No.";
            // 
            // pictureBox1
            // 
            pictureBox1.BackgroundImage = (System.Drawing.Image)Resources.help;
            pictureBox1.Location = new System.Drawing.Point(208, 3);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(23, 23);
            pictureBox1.TabIndex = 10;
            pictureBox1.TabStop = false;
            pictureBox1.Click += new System.EventHandler(pictureBox1_Click);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.ForeColor = System.Drawing.Color.Black;
            label2.Location = new System.Drawing.Point(500, 32);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(44, 16);
            label2.TabIndex = 1;
            label2.Text = "GSTIN";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ForeColor = System.Drawing.Color.Black;
            label1.Location = new System.Drawing.Point(500, 7);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(41, 16);
            label1.TabIndex = 0;
            label1.Text = "Name";
            // 
            // panel6
            // 
            panel6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            panel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            panel6.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            panel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panel6.Controls.Add(txtTaxAmt);
            panel6.Controls.Add(label38);
            panel6.Controls.Add(txtNAmount);
            panel6.Controls.Add(txtOtherTax);
            panel6.Controls.Add(txtVAT);
            panel6.Controls.Add(txtDiscount);
            panel6.Controls.Add(txtSTotal);
            panel6.Controls.Add(txtOrderNo);
            panel6.Controls.Add(label16);
            panel6.Controls.Add(label24);
            panel6.Controls.Add(label25);
            panel6.Controls.Add(label26);
            panel6.Controls.Add(label27);
            panel6.Controls.Add(label28);
            panel6.Location = new System.Drawing.Point(1051, 25);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(233, 179);
            panel6.TabIndex = 16;
            // 
            // txtTaxAmt
            // 
            txtTaxAmt.BackColor = System.Drawing.Color.WhiteSmoke;
            txtTaxAmt.ForeColor = System.Drawing.Color.Navy;
            txtTaxAmt.Location = new System.Drawing.Point(97, 74);
            txtTaxAmt.Name = "txtTaxAmt";
            txtTaxAmt.Size = new System.Drawing.Size(128, 23);
            txtTaxAmt.TabIndex = 13;
            txtTaxAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtTaxAmt.KeyDown += new System.Windows.Forms.KeyEventHandler(txtTaxAmt_KeyDown);
            txtTaxAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtTaxAmt_KeyPress);
            // 
            // label38
            // 
            label38.AutoSize = true;
            label38.ForeColor = System.Drawing.Color.Black;
            label38.Location = new System.Drawing.Point(0, 77);
            label38.Name = "label38";
            label38.Size = new System.Drawing.Size(84, 16);
            label38.TabIndex = 12;
            label38.Text = "Taxable Amt.";
            // 
            // txtNAmount
            // 
            txtNAmount.BackColor = System.Drawing.Color.WhiteSmoke;
            txtNAmount.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtNAmount.ForeColor = System.Drawing.Color.Navy;
            txtNAmount.Location = new System.Drawing.Point(97, 146);
            txtNAmount.Name = "txtNAmount";
            txtNAmount.Size = new System.Drawing.Size(128, 26);
            txtNAmount.TabIndex = 11;
            txtNAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtNAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(txtNAmount_KeyDown);
            txtNAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtNAmount_KeyPress);
            // 
            // txtOtherTax
            // 
            txtOtherTax.BackColor = System.Drawing.Color.WhiteSmoke;
            txtOtherTax.ForeColor = System.Drawing.Color.Navy;
            txtOtherTax.Location = new System.Drawing.Point(97, 122);
            txtOtherTax.Name = "txtOtherTax";
            txtOtherTax.Size = new System.Drawing.Size(128, 23);
            txtOtherTax.TabIndex = 10;
            txtOtherTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtOtherTax.KeyDown += new System.Windows.Forms.KeyEventHandler(txtOtherTax_KeyDown);
            txtOtherTax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtOtherTax_KeyPress);
            // 
            // txtVAT
            // 
            txtVAT.BackColor = System.Drawing.Color.WhiteSmoke;
            txtVAT.ForeColor = System.Drawing.Color.Navy;
            txtVAT.Location = new System.Drawing.Point(97, 98);
            txtVAT.Name = "txtVAT";
            txtVAT.Size = new System.Drawing.Size(128, 23);
            txtVAT.TabIndex = 9;
            txtVAT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtVAT.KeyDown += new System.Windows.Forms.KeyEventHandler(txtVAT_KeyDown);
            txtVAT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtVAT_KeyPress);
            // 
            // txtDiscount
            // 
            txtDiscount.BackColor = System.Drawing.Color.WhiteSmoke;
            txtDiscount.ForeColor = System.Drawing.Color.Navy;
            txtDiscount.Location = new System.Drawing.Point(97, 50);
            txtDiscount.Name = "txtDiscount";
            txtDiscount.Size = new System.Drawing.Size(128, 23);
            txtDiscount.TabIndex = 8;
            txtDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtDiscount.KeyDown += new System.Windows.Forms.KeyEventHandler(txtDiscount_KeyDown);
            txtDiscount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtDiscount_KeyPress);
            // 
            // txtSTotal
            // 
            txtSTotal.BackColor = System.Drawing.Color.WhiteSmoke;
            txtSTotal.ForeColor = System.Drawing.Color.Navy;
            txtSTotal.Location = new System.Drawing.Point(97, 26);
            txtSTotal.Name = "txtSTotal";
            txtSTotal.Size = new System.Drawing.Size(128, 23);
            txtSTotal.TabIndex = 7;
            txtSTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtSTotal.KeyDown += new System.Windows.Forms.KeyEventHandler(txtSTotal_KeyDown);
            txtSTotal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtSTotal_KeyPress);
            // 
            // txtOrderNo
            // 
            txtOrderNo.BackColor = System.Drawing.Color.WhiteSmoke;
            txtOrderNo.ForeColor = System.Drawing.Color.Navy;
            txtOrderNo.Location = new System.Drawing.Point(97, 2);
            txtOrderNo.Name = "txtOrderNo";
            txtOrderNo.Size = new System.Drawing.Size(128, 23);
            txtOrderNo.TabIndex = 6;
            txtOrderNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtOrderNo.KeyDown += new System.Windows.Forms.KeyEventHandler(txtOrderNo_KeyDown);
            txtOrderNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtOrderNo_KeyPress);
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label16.ForeColor = System.Drawing.Color.Black;
            label16.Location = new System.Drawing.Point(0, 149);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(95, 18);
            label16.TabIndex = 5;
            label16.Text = "Net Amount";
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.ForeColor = System.Drawing.Color.Black;
            label24.Location = new System.Drawing.Point(0, 126);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(35, 16);
            label24.TabIndex = 4;
            label24.Text = "Cess";
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.ForeColor = System.Drawing.Color.Black;
            label25.Location = new System.Drawing.Point(0, 101);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(32, 16);
            label25.TabIndex = 3;
            label25.Text = "GST";
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.ForeColor = System.Drawing.Color.Black;
            label26.Location = new System.Drawing.Point(0, 55);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(56, 16);
            label26.TabIndex = 2;
            label26.Text = "Discount";
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.ForeColor = System.Drawing.Color.Black;
            label27.Location = new System.Drawing.Point(0, 29);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(63, 16);
            label27.TabIndex = 1;
            label27.Text = "Sub Total";
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.ForeColor = System.Drawing.Color.Black;
            label28.Location = new System.Drawing.Point(0, 5);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(64, 16);
            label28.TabIndex = 0;
            label28.Text = "Order No.";
            // 
            // panel4
            // 
            panel4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            panel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panel4.Controls.Add(btnCANCELORDER);
            panel4.Controls.Add(cmbBankName);
            panel4.Controls.Add(label37);
            panel4.Controls.Add(label23);
            panel4.Controls.Add(txtTAmount);
            panel4.Controls.Add(chkBTransfer);
            panel4.Controls.Add(txtTotalAmount);
            panel4.Controls.Add(label36);
            panel4.Controls.Add(btnSaveOrder);
            panel4.Controls.Add(txtCheque);
            panel4.Controls.Add(txtCustCredit);
            panel4.Controls.Add(txtCreditCard);
            panel4.Controls.Add(txtCash);
            panel4.Controls.Add(label35);
            panel4.Controls.Add(label34);
            panel4.Controls.Add(label33);
            panel4.Controls.Add(label32);
            panel4.Controls.Add(chkMSMode);
            panel4.Controls.Add(txtDiscount1);
            panel4.Controls.Add(label31);
            panel4.Controls.Add(txtAdvanceAmt);
            panel4.Controls.Add(label30);
            panel4.Controls.Add(label29);
            panel4.Controls.Add(cmbSettMode);
            panel4.Location = new System.Drawing.Point(1051, 204);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(232, 441);
            panel4.TabIndex = 17;
            // 
            // btnCANCELORDER
            // 
            btnCANCELORDER.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            btnCANCELORDER.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnCANCELORDER.Location = new System.Drawing.Point(4, 363);
            btnCANCELORDER.Name = "btnCANCELORDER";
            btnCANCELORDER.Size = new System.Drawing.Size(223, 40);
            btnCANCELORDER.TabIndex = 37;
            btnCANCELORDER.Text = "F10 - Void Order";
            btnCANCELORDER.UseVisualStyleBackColor = false;
            btnCANCELORDER.Click += new System.EventHandler(btnCANCELORDER_Click);
            // 
            // cmbBankName
            // 
            cmbBankName.FormattingEnabled = true;
            cmbBankName.Location = new System.Drawing.Point(97, 247);
            cmbBankName.Name = "cmbBankName";
            cmbBankName.Size = new System.Drawing.Size(129, 24);
            cmbBankName.TabIndex = 36;
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.ForeColor = System.Drawing.Color.Black;
            label37.Location = new System.Drawing.Point(1, 250);
            label37.Name = "label37";
            label37.Size = new System.Drawing.Size(72, 16);
            label37.TabIndex = 35;
            label37.Text = "Bank Name";
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.ForeColor = System.Drawing.Color.Black;
            label23.Location = new System.Drawing.Point(0, 225);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(87, 16);
            label23.TabIndex = 34;
            label23.Text = "Tran. Amount";
            // 
            // txtTAmount
            // 
            txtTAmount.Location = new System.Drawing.Point(97, 222);
            txtTAmount.MaxLength = 10;
            txtTAmount.Name = "txtTAmount";
            txtTAmount.Size = new System.Drawing.Size(129, 23);
            txtTAmount.TabIndex = 33;
            txtTAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtTAmount_KeyPress);
            // 
            // chkBTransfer
            // 
            chkBTransfer.AutoSize = true;
            chkBTransfer.ForeColor = System.Drawing.Color.Black;
            chkBTransfer.Location = new System.Drawing.Point(0, 201);
            chkBTransfer.Name = "chkBTransfer";
            chkBTransfer.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            chkBTransfer.Size = new System.Drawing.Size(119, 20);
            chkBTransfer.TabIndex = 32;
            chkBTransfer.Text = "If Bank Transfer";
            chkBTransfer.UseVisualStyleBackColor = true;
            chkBTransfer.CheckedChanged += new System.EventHandler(chkBTransfer_CheckedChanged);
            // 
            // txtTotalAmount
            // 
            txtTotalAmount.Location = new System.Drawing.Point(97, 52);
            txtTotalAmount.Name = "txtTotalAmount";
            txtTotalAmount.Size = new System.Drawing.Size(128, 23);
            txtTotalAmount.TabIndex = 34;
            txtTotalAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtTotalAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtTotalAmount_KeyPress);
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.ForeColor = System.Drawing.Color.Black;
            label36.Location = new System.Drawing.Point(0, 55);
            label36.Name = "label36";
            label36.Size = new System.Drawing.Size(68, 16);
            label36.TabIndex = 30;
            label36.Text = "Total Amt.";
            // 
            // btnSaveOrder
            // 
            btnSaveOrder.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            btnSaveOrder.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnSaveOrder.Location = new System.Drawing.Point(4, 323);
            btnSaveOrder.Name = "btnSaveOrder";
            btnSaveOrder.Size = new System.Drawing.Size(223, 40);
            btnSaveOrder.TabIndex = 36;
            btnSaveOrder.Text = "F9 - Save Order";
            btnSaveOrder.UseVisualStyleBackColor = false;
            btnSaveOrder.Click += new System.EventHandler(btnSaveOrder_Click);
            // 
            // txtCheque
            // 
            txtCheque.Location = new System.Drawing.Point(97, 175);
            txtCheque.MaxLength = 5;
            txtCheque.Name = "txtCheque";
            txtCheque.Size = new System.Drawing.Size(128, 23);
            txtCheque.TabIndex = 28;
            txtCheque.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtCheque_KeyPress);
            // 
            // txtCustCredit
            // 
            txtCustCredit.Location = new System.Drawing.Point(97, 151);
            txtCustCredit.MaxLength = 10;
            txtCustCredit.Name = "txtCustCredit";
            txtCustCredit.Size = new System.Drawing.Size(128, 23);
            txtCustCredit.TabIndex = 27;
            txtCustCredit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtCustCredit_KeyPress);
            // 
            // txtCreditCard
            // 
            txtCreditCard.Location = new System.Drawing.Point(97, 127);
            txtCreditCard.MaxLength = 16;
            txtCreditCard.Name = "txtCreditCard";
            txtCreditCard.Size = new System.Drawing.Size(128, 23);
            txtCreditCard.TabIndex = 26;
            txtCreditCard.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtCreditCard_KeyPress);
            // 
            // txtCash
            // 
            txtCash.Location = new System.Drawing.Point(97, 103);
            txtCash.MaxLength = 10;
            txtCash.Name = "txtCash";
            txtCash.Size = new System.Drawing.Size(128, 23);
            txtCash.TabIndex = 25;
            txtCash.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtCash.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtCash_KeyPress);
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.ForeColor = System.Drawing.Color.Black;
            label35.Location = new System.Drawing.Point(0, 178);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(51, 16);
            label35.TabIndex = 24;
            label35.Text = "Cheque";
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.ForeColor = System.Drawing.Color.Black;
            label34.Location = new System.Drawing.Point(0, 154);
            label34.Name = "label34";
            label34.Size = new System.Drawing.Size(75, 16);
            label34.TabIndex = 23;
            label34.Text = "Cust. Credit";
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.ForeColor = System.Drawing.Color.Black;
            label33.Location = new System.Drawing.Point(0, 130);
            label33.Name = "label33";
            label33.Size = new System.Drawing.Size(73, 16);
            label33.TabIndex = 22;
            label33.Text = "Credit Card";
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.ForeColor = System.Drawing.Color.Black;
            label32.Location = new System.Drawing.Point(0, 106);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(36, 16);
            label32.TabIndex = 21;
            label32.Text = "Cash";
            // 
            // chkMSMode
            // 
            chkMSMode.AutoSize = true;
            chkMSMode.ForeColor = System.Drawing.Color.Black;
            chkMSMode.Location = new System.Drawing.Point(1, 277);
            chkMSMode.Name = "chkMSMode";
            chkMSMode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            chkMSMode.Size = new System.Drawing.Size(172, 20);
            chkMSMode.TabIndex = 20;
            chkMSMode.Text = "Multiple Settlement Mode";
            chkMSMode.UseVisualStyleBackColor = true;
            chkMSMode.CheckedChanged += new System.EventHandler(chkMSMode_CheckedChanged);
            // 
            // txtDiscount1
            // 
            txtDiscount1.Location = new System.Drawing.Point(97, 27);
            txtDiscount1.Name = "txtDiscount1";
            txtDiscount1.Size = new System.Drawing.Size(128, 23);
            txtDiscount1.TabIndex = 33;
            txtDiscount1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtDiscount1.TextChanged += new System.EventHandler(txtDiscount1_TextChanged);
            txtDiscount1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtDiscount1_KeyPress);
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.ForeColor = System.Drawing.Color.Black;
            label31.Location = new System.Drawing.Point(0, 30);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(43, 16);
            label31.TabIndex = 18;
            label31.Text = "Disc%";
            // 
            // txtAdvanceAmt
            // 
            txtAdvanceAmt.Location = new System.Drawing.Point(97, 2);
            txtAdvanceAmt.MaxLength = 10;
            txtAdvanceAmt.Name = "txtAdvanceAmt";
            txtAdvanceAmt.Size = new System.Drawing.Size(128, 23);
            txtAdvanceAmt.TabIndex = 32;
            txtAdvanceAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtAdvanceAmt.TextChanged += new System.EventHandler(txtAdvanceAmt_TextChanged);
            txtAdvanceAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtAdvanceAmt_KeyPress);
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.ForeColor = System.Drawing.Color.Black;
            label30.Location = new System.Drawing.Point(1, 80);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(70, 16);
            label30.TabIndex = 2;
            label30.Text = "Sett. Mode";
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.ForeColor = System.Drawing.Color.Black;
            label29.Location = new System.Drawing.Point(0, 5);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(83, 16);
            label29.TabIndex = 1;
            label29.Text = "Advance Amt";

            cmbSettMode.FormattingEnabled = true;
            cmbSettMode.Location = new System.Drawing.Point(97, 77);
            cmbSettMode.Name = "cmbSettMode";
            cmbSettMode.Size = new System.Drawing.Size(128, 24);
            cmbSettMode.TabIndex = 35;
            cmbSettMode.Text = "-Please Select-";
            cmbSettMode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cmbSettMode_KeyPress);
            // 
            // panel5
            // 
            panel5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panel5.Controls.Add(btnFKOT);
            panel5.Controls.Add(btnDelete);
            panel5.Controls.Add(txtSChrgPer);
            panel5.Controls.Add(btnClose);
            panel5.Controls.Add(label41);
            panel5.Controls.Add(dgvORDER);
            panel5.Controls.Add(txtSChrgAmt);
            panel5.Controls.Add(label40);
            panel5.Controls.Add(btnSave);
            panel5.Controls.Add(btnModify);
            panel5.Controls.Add(txtBInst);
            panel5.Controls.Add(label22);
            panel5.Controls.Add(txtDMsg);
            panel5.Controls.Add(label21);
            panel5.Location = new System.Drawing.Point(0, 226);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(1050, 418);
            panel5.TabIndex = 18;
            // 
            // btnFKOT
            // 
            btnFKOT.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnFKOT.BackColor = System.Drawing.SystemColors.ControlLightLight;
            btnFKOT.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnFKOT.Location = new System.Drawing.Point(682, 333);
            btnFKOT.Name = "btnFKOT";
            btnFKOT.Size = new System.Drawing.Size(75, 42);
            btnFKOT.TabIndex = 32;
            btnFKOT.Text = "FULL KOT";
            btnFKOT.UseVisualStyleBackColor = false;
            btnFKOT.Click += new System.EventHandler(btnFKOT_Click);
            // 
            // btnDelete
            // 
            btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnDelete.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            btnDelete.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnDelete.Image = (System.Drawing.Image)Resources.delete;
            btnDelete.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnDelete.Location = new System.Drawing.Point(828, 333);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new System.Drawing.Size(73, 42);
            btnDelete.TabIndex = 29;
            btnDelete.Text = "Delete";
            btnDelete.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnDelete.UseVisualStyleBackColor = false;
            btnDelete.Click += new System.EventHandler(btnDelete_Click);
            // 
            // btnClose
            // 
            btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnClose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnClose.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            btnClose.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnClose.Image = (System.Drawing.Image)Resources.close_icon;
            btnClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnClose.Location = new System.Drawing.Point(972, 333);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(73, 42);
            btnClose.TabIndex = 31;
            btnClose.Text = "Clos&e";
            btnClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += new System.EventHandler(btnClose_Click);
            // 
            // dgvORDER
            // 
            dgvORDER.AllowUserToAddRows = false;
            dgvORDER.AllowUserToDeleteRows = false;
            dgvORDER.AllowUserToResizeColumns = false;
            dgvORDER.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            dgvORDER.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dgvORDER.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dgvORDER.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvORDER.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dgvORDER.ColumnHeadersHeight = 30;
            dgvORDER.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { Column1, Column2, Column3, Column4, Column5, Column23, Column6, Column7, Column8, Column9, Column10, Column11, Column12, Column13, Column14, Column15, Column24, Column25, Column26, Column16, Column17, Column18, Column19, Column20, Column21, Column22, Column27, Column28, Column29, Column30, Column31, Column32, Column33, Column34, Column35, KOTQTY, Column36, Column37 });
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Azure;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Gold;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgvORDER.DefaultCellStyle = dataGridViewCellStyle3;
            dgvORDER.EnableHeadersVisualStyles = false;
            dgvORDER.GridColor = System.Drawing.Color.LightBlue;
            dgvORDER.Location = new System.Drawing.Point(-5, -2);
            dgvORDER.Name = "dgvORDER";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.LemonChiffon;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvORDER.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.LemonChiffon;
            dgvORDER.RowsDefaultCellStyle = dataGridViewCellStyle5;
            dgvORDER.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            dgvORDER.Size = new System.Drawing.Size(1052, 321);
            dgvORDER.TabIndex = 20;
            dgvORDER.TabStop = false;
            dgvORDER.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(dataGridView1_RowHeaderMouseClick);
            // 
            // Column1
            // 
            Column1.HeaderText = "S No";
            Column1.Name = "Column1";
            Column1.ReadOnly = true;
            // 
            // Column2
            // 
            Column2.HeaderText = "Code";
            Column2.Name = "Column2";
            Column2.ReadOnly = true;
            // 
            // Column3
            // 
            Column3.HeaderText = "Description";
            Column3.Name = "Column3";
            Column3.ReadOnly = true;
            Column3.Width = 130;
            // 
            // Column4
            // 
            Column4.HeaderText = "Rate";
            Column4.Name = "Column4";
            Column4.ReadOnly = true;
            // 
            // Column5
            // 
            Column5.HeaderText = "Quantity";
            Column5.Name = "Column5";
            Column5.ReadOnly = true;
            // 
            // Column23
            // 
            Column23.HeaderText = "Sub Total";
            Column23.Name = "Column23";
            Column23.ReadOnly = true;
            // 
            // Column6
            // 
            Column6.HeaderText = "Amount";
            Column6.Name = "Column6";
            Column6.ReadOnly = true;
            // 
            // Column7
            // 
            Column7.HeaderText = "Remark";
            Column7.Name = "Column7";
            Column7.ReadOnly = true;
            Column7.Visible = false;
            // 
            // Column8
            // 
            Column8.HeaderText = "Menu Type";
            Column8.Name = "Column8";
            Column8.ReadOnly = true;
            Column8.Visible = false;
            // 
            // Column9
            // 
            Column9.HeaderText = "Tax Struc";
            Column9.Name = "Column9";
            Column9.ReadOnly = true;
            Column9.Visible = false;
            Column9.Width = 110;
            // 
            // Column10
            // 
            Column10.HeaderText = "Menu Rate";
            Column10.Name = "Column10";
            Column10.ReadOnly = true;
            Column10.Visible = false;
            // 
            // Column11
            // 
            Column11.HeaderText = "Item Type";
            Column11.Name = "Column11";
            Column11.ReadOnly = true;
            Column11.Visible = false;
            // 
            // Column12
            // 
            Column12.HeaderText = "Item Categroy";
            Column12.Name = "Column12";
            Column12.ReadOnly = true;
            Column12.Visible = false;
            Column12.Width = 130;
            // 
            // Column13
            // 
            Column13.HeaderText = "Sub Item";
            Column13.Name = "Column13";
            Column13.ReadOnly = true;
            Column13.Visible = false;
            // 
            // Column14
            // 
            Column14.HeaderText = "Discount%";
            Column14.Name = "Column14";
            Column14.ReadOnly = true;
            // 
            // Column15
            // 
            Column15.HeaderText = "GST%";
            Column15.Name = "Column15";
            Column15.ReadOnly = true;
            Column15.Width = 80;
            // 
            // Column24
            // 
            Column24.HeaderText = "Discount";
            Column24.Name = "Column24";
            Column24.ReadOnly = true;
            // 
            // Column25
            // 
            Column25.HeaderText = "GST";
            Column25.Name = "Column25";
            Column25.ReadOnly = true;
            // 
            // Column26
            // 
            Column26.HeaderText = "Taxable Amount";
            Column26.Name = "Column26";
            Column26.ReadOnly = true;
            Column26.Width = 130;
            // 
            // Column16
            // 
            Column16.HeaderText = "Tax Code";
            Column16.Name = "Column16";
            Column16.ReadOnly = true;
            Column16.Width = 130;
            // 
            // Column17
            // 
            Column17.HeaderText = "Combo";
            Column17.Name = "Column17";
            Column17.ReadOnly = true;
            Column17.Visible = false;
            // 
            // Column18
            // 
            Column18.HeaderText = "Coupon Id";
            Column18.Name = "Column18";
            Column18.ReadOnly = true;
            Column18.Visible = false;
            // 
            // Column19
            // 
            Column19.HeaderText = "Ch. Rate";
            Column19.Name = "Column19";
            Column19.ReadOnly = true;
            Column19.Visible = false;
            // 
            // Column20
            // 
            Column20.HeaderText = "Add On";
            Column20.Name = "Column20";
            Column20.ReadOnly = true;
            Column20.Visible = false;
            // 
            // Column21
            // 
            Column21.HeaderText = "Combo Code";
            Column21.Name = "Column21";
            Column21.ReadOnly = true;
            Column21.Visible = false;
            Column21.Width = 130;
            // 
            // Column22
            // 
            Column22.HeaderText = "Combo Flag";
            Column22.Name = "Column22";
            Column22.ReadOnly = true;
            Column22.Visible = false;
            Column22.Width = 130;
            // 
            // Column27
            // 
            Column27.HeaderText = "Type";
            Column27.Name = "Column27";
            // 
            // Column28
            // 
            Column28.HeaderText = "FreeWith";
            Column28.Name = "Column28";
            Column28.ReadOnly = true;
            // 
            // Column29
            // 
            Column29.HeaderText = "NonTax. Amt.";
            Column29.Name = "Column29";
            Column29.ReadOnly = true;
            Column29.Width = 130;
            // 
            // Column30
            // 
            Column30.HeaderText = "Item Rate";
            Column30.Name = "Column30";
            Column30.ReadOnly = true;
            // 
            // Column31
            // 
            Column31.HeaderText = "ST";
            Column31.Name = "Column31";
            Column31.ReadOnly = true;
            // 
            // Column32
            // 
            Column32.HeaderText = "ST Value";
            Column32.Name = "Column32";
            Column32.ReadOnly = true;
            // 
            // Column33
            // 
            Column33.HeaderText = "VT";
            Column33.Name = "Column33";
            Column33.ReadOnly = true;
            // 
            // Column34
            // 
            Column34.HeaderText = "VT Value";
            Column34.Name = "Column34";
            Column34.ReadOnly = true;
            // 
            // Column35
            // 
            Column35.HeaderText = "MRP";
            Column35.Name = "Column35";
            Column35.ReadOnly = true;
            // 
            // KOTQTY
            // 
            KOTQTY.HeaderText = "KOTQTY";
            KOTQTY.Name = "KOTQTY";
            KOTQTY.ReadOnly = true;
            // 
            // Column36
            // 
            Column36.HeaderText = "CESS PER";
            Column36.Name = "Column36";
            Column36.ReadOnly = true;
            // 
            // Column37
            // 
            Column37.HeaderText = "CESS AMT";
            Column37.Name = "Column37";
            Column37.ReadOnly = true;
            // 
            // btnSave
            // 
            btnSave.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnSave.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnSave.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            btnSave.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnSave.Image = (System.Drawing.Image)Resources.save1;
            btnSave.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnSave.Location = new System.Drawing.Point(900, 333);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(73, 42);
            btnSave.TabIndex = 30;
            btnSave.Text = "Save";
            btnSave.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += new System.EventHandler(btnSave_Click);
            // 
            // btnModify
            // 
            btnModify.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnModify.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            btnModify.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnModify.Image = (System.Drawing.Image)Resources.edit;
            btnModify.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnModify.Location = new System.Drawing.Point(756, 333);
            btnModify.Name = "btnModify";
            btnModify.Size = new System.Drawing.Size(73, 42);
            btnModify.TabIndex = 28;
            btnModify.Text = "Modify";
            btnModify.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnModify.UseVisualStyleBackColor = false;
            btnModify.Click += new System.EventHandler(btnModify_Click);
            // 
            // txtBInst
            // 
            txtBInst.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtBInst.ForeColor = System.Drawing.Color.Purple;
            txtBInst.Location = new System.Drawing.Point(130, 351);
            txtBInst.MaxLength = 20;
            txtBInst.Name = "txtBInst";
            txtBInst.Size = new System.Drawing.Size(339, 26);
            txtBInst.TabIndex = 16;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label22.ForeColor = System.Drawing.Color.Green;
            label22.Location = new System.Drawing.Point(3, 356);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(120, 16);
            label22.TabIndex = 15;
            label22.Text = "Billing Instruction";
            // 
            // txtDMsg
            // 
            txtDMsg.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtDMsg.ForeColor = System.Drawing.Color.Purple;
            txtDMsg.Location = new System.Drawing.Point(130, 323);
            txtDMsg.MaxLength = 20;
            txtDMsg.Name = "txtDMsg";
            txtDMsg.Size = new System.Drawing.Size(339, 26);
            txtDMsg.TabIndex = 14;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label21.ForeColor = System.Drawing.Color.Green;
            label21.Location = new System.Drawing.Point(3, 328);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(122, 16);
            label21.TabIndex = 13;
            label21.Text = "Delivery Message";
            // 
            // OrderBooking
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(1284, 676);
            this.Controls.Add(panel5);
            this.Controls.Add(panel4);
            this.Controls.Add(panel6);
            this.Controls.Add(panel1);
            this.Controls.Add(panel3);
            this.Controls.Add(panel2);
            this.Controls.Add(toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderBooking";
            this.Text = "ORDER BOOKING";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OrderBooking_FormClosed);
            this.Load += new System.EventHandler(this.OrderBooking_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OrderBooking_KeyDown);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)PRODUCTPIC).EndInit();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown3).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            panel6.ResumeLayout(false);
            panel6.PerformLayout();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgvORDER).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
            public System.Windows.Forms.TextBox txtCode;
        public System.Windows.Forms.NumericUpDown numericUpDown3;
        public System.Windows.Forms.TextBox txtMRP;
        private System.Windows.Forms.TextBox txtRate;
        private System.Windows.Forms.TextBox txtNAmount;
        private System.Windows.Forms.DataGridView dgvORDER;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.TextBox txtDisc;
        private System.Windows.Forms.TextBox txtSNo;
        private System.Windows.Forms.TextBox txtOrderNo;
        private System.Windows.Forms.TextBox txtSTotal;
        private System.Windows.Forms.TextBox txtDiscount;
        private System.Windows.Forms.TextBox txtVAT;
        private System.Windows.Forms.TextBox txtTaxAmt;
        private System.Windows.Forms.TextBox txtOtherTax;
        private System.Windows.Forms.PictureBox PRODUCTPIC;
        private System.Windows.Forms.ComboBox cmbPOS;
        private System.Windows.Forms.TextBox txtCustCode;
        private System.Windows.Forms.TextBox txtAdvanceAmt;
        private System.Windows.Forms.ComboBox cmbOType;
        private System.Windows.Forms.ComboBox cmbTR;
        private System.Windows.Forms.TextBox txtDMsg;
        private System.Windows.Forms.TextBox txtBInst;
        private System.Windows.Forms.TextBox txtSChrgAmt;
        private System.Windows.Forms.TextBox txtSChrgPer;
        private System.Windows.Forms.TextBox txtCash;
        private System.Windows.Forms.ComboBox cmbOBooking;
        private System.Windows.Forms.TextBox txtCustName;
        private System.Windows.Forms.TextBox txtCustPhoneNo;
        private System.Windows.Forms.TextBox txtCard;
        private System.Windows.Forms.TextBox txtGSTIN;
        private System.Windows.Forms.TextBox txtCustCredit;
        private System.Windows.Forms.TextBox txtCreditCard;
        private System.Windows.Forms.TextBox txtCheque;
        private System.Windows.Forms.TextBox txtTAmount;
        private System.Windows.Forms.ComboBox cmbBankName;
        private System.Windows.Forms.ComboBox cmbCity;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.ComboBox cmbTitle;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.DateTimePicker dateTimePicker3;
        private System.Windows.Forms.Button btnSaveOrder;
        private System.Windows.Forms.ComboBox cmbOOperation;
        private System.Windows.Forms.CheckBox chkBTransfer;
        private System.Windows.Forms.ComboBox cmbSettMode;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.DateTimePicker dateTimePicker4;
        private System.Windows.Forms.DateTimePicker dateOrder;
        private System.Windows.Forms.CheckBox chkMSMode;
        private System.Windows.Forms.TextBox txtDiscount1;
        private System.Windows.Forms.TextBox txtTotalAmount;
        private System.Windows.Forms.TextBox txtQOH;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Button btnCANCELORDER;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnFKOT;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column23;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column24;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column25;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column26;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column17;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column18;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column19;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column20;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column21;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column22;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column27;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column28;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column29;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column30;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column31;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column32;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column33;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column34;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column35;
        private System.Windows.Forms.DataGridViewTextBoxColumn KOTQTY;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column36;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column37;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.ToolStripMenuItem orderDetailToolStripMenuItem;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label38;
    }
}

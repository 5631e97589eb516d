namespace POS
{
    partial class SALETABLETOUCH
    {
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SALETABLETOUCH));
            tlpMain = new System.Windows.Forms.TableLayoutPanel();
            tlpTop = new System.Windows.Forms.TableLayoutPanel();
            tlpLeft = new System.Windows.Forms.TableLayoutPanel();
            tlpHeader = new System.Windows.Forms.TableLayoutPanel();
            label1 = new System.Windows.Forms.Label();
            cmbPOS = new System.Windows.Forms.ComboBox();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            txtQTY = new System.Windows.Forms.TextBox();
            label12 = new System.Windows.Forms.Label();
            txtTABLE = new System.Windows.Forms.TextBox();
            label8 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            txtTAXAMT = new System.Windows.Forms.TextBox();
            label7 = new System.Windows.Forms.Label();
            txtOrderNo = new System.Windows.Forms.TextBox();
            tlpGst = new System.Windows.Forms.TableLayoutPanel();
            label5 = new System.Windows.Forms.Label();
            ceLearningToggleTax = new CeLearningToggle();
            label4 = new System.Windows.Forms.Label();
            txtNAmount = new System.Windows.Forms.TextBox();
            label11 = new System.Windows.Forms.Label();
            txtBillNo = new System.Windows.Forms.TextBox();
            label10 = new System.Windows.Forms.Label();
            txtCESS = new System.Windows.Forms.TextBox();
            pnlTaxArea = new System.Windows.Forms.Panel();
            grpTAX = new System.Windows.Forms.GroupBox();
            tlpTax = new System.Windows.Forms.TableLayoutPanel();
            label76 = new System.Windows.Forms.Label();
            txtSGST = new System.Windows.Forms.TextBox();
            label77 = new System.Windows.Forms.Label();
            txtCGST = new System.Windows.Forms.TextBox();
            label78 = new System.Windows.Forms.Label();
            txtIGST = new System.Windows.Forms.TextBox();
            tlpAmounts = new System.Windows.Forms.TableLayoutPanel();
            txtSTOTAL = new System.Windows.Forms.TextBox();
            txtDiscount = new System.Windows.Forms.TextBox();
            txtTAX = new System.Windows.Forms.TextBox();
            dgvITEM = new System.Windows.Forms.DataGridView();
            dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            KOTQTY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column33 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column34 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            tlpBottom = new System.Windows.Forms.TableLayoutPanel();
            tlpBL = new System.Windows.Forms.TableLayoutPanel();
            label6 = new System.Windows.Forms.Label();
            txtDescription = new System.Windows.Forms.TextBox();
            pnlProducts = new System.Windows.Forms.Panel();
            dgvProductList = new System.Windows.Forms.DataGridView();
            pnlCats = new System.Windows.Forms.Panel();
            flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            panel1 = new System.Windows.Forms.Panel();
            tlpPanel1 = new System.Windows.Forms.TableLayoutPanel();
            label16 = new System.Windows.Forms.Label();
            cmbWaiter = new System.Windows.Forms.ComboBox();
            btnSHOWGRP = new System.Windows.Forms.Button();
            btnQTYOVER = new System.Windows.Forms.Button();
            btnPRICEOVER = new System.Windows.Forms.Button();
            btnODISCOUNT = new System.Windows.Forms.Button();
            btnSORDER = new System.Windows.Forms.Button();
            btnKORDER = new System.Windows.Forms.Button();
            btnFKOT = new System.Windows.Forms.Button();
            btnDISCBILL = new System.Windows.Forms.Button();
            btnGKOTITEM = new System.Windows.Forms.Button();
            btnCANCELKOTITEM = new System.Windows.Forms.Button();
            btnTENDER = new System.Windows.Forms.Button();
            btnSHIFTTABLE = new System.Windows.Forms.Button();
            btnMERGETABLE = new System.Windows.Forms.Button();
            rbtnPI = new System.Windows.Forms.Button();
            btnCLS = new System.Windows.Forms.Button();
            tlpHints = new System.Windows.Forms.TableLayoutPanel();
            label13 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            button3 = new System.Windows.Forms.Button();
            btnCLOSE = new System.Windows.Forms.Button();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            toolStripClose = new System.Windows.Forms.ToolStripButton();
            toolStripNew = new System.Windows.Forms.ToolStripButton();
            toolStripAlert = new System.Windows.Forms.ToolStripButton();
            toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            toolStripPrint = new System.Windows.Forms.ToolStripButton();
            tlpMain.SuspendLayout();
            tlpTop.SuspendLayout();
            tlpLeft.SuspendLayout();
            tlpHeader.SuspendLayout();
            tlpGst.SuspendLayout();
            pnlTaxArea.SuspendLayout();
            grpTAX.SuspendLayout();
            tlpTax.SuspendLayout();
            tlpAmounts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvITEM).BeginInit();
            tlpBottom.SuspendLayout();
            tlpBL.SuspendLayout();
            pnlProducts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvProductList).BeginInit();
            pnlCats.SuspendLayout();
            panel1.SuspendLayout();
            tlpPanel1.SuspendLayout();
            tlpHints.SuspendLayout();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // tlpMain
            // 
            tlpMain.ColumnCount = 1;
            tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpMain.Controls.Add(tlpTop, 0, 0);
            tlpMain.Controls.Add(tlpBottom, 0, 1);
            tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpMain.Location = new System.Drawing.Point(0, 25);
            tlpMain.Margin = new System.Windows.Forms.Padding(0);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 2;
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 52F));
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48F));
            tlpMain.Size = new System.Drawing.Size(1284, 677);
            tlpMain.TabIndex = 0;
            // 
            // tlpTop
            // 
            tlpTop.ColumnCount = 2;
            tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49F));
            tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 51F));
            tlpTop.Controls.Add(tlpLeft, 0, 0);
            tlpTop.Controls.Add(flowLayoutPanel1, 1, 0);
            tlpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpTop.Location = new System.Drawing.Point(0, 0);
            tlpTop.Margin = new System.Windows.Forms.Padding(0);
            tlpTop.Name = "tlpTop";
            tlpTop.RowCount = 1;
            tlpTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpTop.Size = new System.Drawing.Size(1284, 352);
            tlpTop.TabIndex = 0;
            // 
            // tlpLeft
            // 
            tlpLeft.ColumnCount = 1;
            tlpLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpLeft.Controls.Add(tlpHeader, 0, 0);
            tlpLeft.Controls.Add(dgvITEM, 0, 1);
            tlpLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpLeft.Location = new System.Drawing.Point(0, 0);
            tlpLeft.Margin = new System.Windows.Forms.Padding(0);
            tlpLeft.Name = "tlpLeft";
            tlpLeft.RowCount = 2;
            tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 112F));
            tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpLeft.Size = new System.Drawing.Size(629, 352);
            tlpLeft.TabIndex = 0;
            // 
            // tlpHeader
            // 
            tlpHeader.ColumnCount = 6;
            tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.34F));
            tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            tlpHeader.Controls.Add(label1, 0, 0);
            tlpHeader.Controls.Add(cmbPOS, 1, 0);
            tlpHeader.Controls.Add(label3, 2, 0);
            tlpHeader.Controls.Add(label2, 4, 0);
            tlpHeader.Controls.Add(txtQTY, 5, 0);
            tlpHeader.Controls.Add(label12, 0, 1);
            tlpHeader.Controls.Add(txtTABLE, 1, 1);
            tlpHeader.Controls.Add(label8, 2, 1);
            tlpHeader.Controls.Add(label9, 4, 1);
            tlpHeader.Controls.Add(txtTAXAMT, 5, 1);
            tlpHeader.Controls.Add(label7, 0, 2);
            tlpHeader.Controls.Add(txtOrderNo, 1, 2);
            tlpHeader.Controls.Add(tlpGst, 2, 2);
            tlpHeader.Controls.Add(label4, 4, 2);
            tlpHeader.Controls.Add(txtNAmount, 5, 2);
            tlpHeader.Controls.Add(label11, 0, 3);
            tlpHeader.Controls.Add(txtBillNo, 1, 3);
            tlpHeader.Controls.Add(label10, 2, 3);
            tlpHeader.Controls.Add(txtCESS, 3, 3);
            tlpHeader.Controls.Add(pnlTaxArea, 3, 0);
            tlpHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpHeader.Location = new System.Drawing.Point(0, 0);
            tlpHeader.Margin = new System.Windows.Forms.Padding(0);
            tlpHeader.Name = "tlpHeader";
            tlpHeader.RowCount = 4;
            tlpHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            tlpHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            tlpHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            tlpHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            tlpHeader.Size = new System.Drawing.Size(629, 112);
            tlpHeader.TabIndex = 0;
            // 
            // label1
            // 
            label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label1.Location = new System.Drawing.Point(1, 5);
            label1.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(35, 17);
            label1.TabIndex = 4;
            label1.Text = "POS";
            // 
            // cmbPOS
            // 
            cmbPOS.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cmbPOS.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            cmbPOS.FormattingEnabled = true;
            cmbPOS.Location = new System.Drawing.Point(108, 1);
            cmbPOS.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            cmbPOS.Name = "cmbPOS";
            cmbPOS.Size = new System.Drawing.Size(123, 26);
            cmbPOS.TabIndex = 3;
            // 
            // label3
            // 
            label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label3.Location = new System.Drawing.Point(232, 5);
            label3.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(73, 17);
            label3.TabIndex = 11;
            label3.Text = "Sub Total";
            // 
            // label2
            // 
            label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label2.Location = new System.Drawing.Point(433, 5);
            label2.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(67, 17);
            label2.TabIndex = 10;
            label2.Text = "Quantity";
            // 
            // txtQTY
            // 
            txtQTY.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtQTY.Enabled = false;
            txtQTY.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtQTY.Location = new System.Drawing.Point(504, 0);
            txtQTY.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            txtQTY.Name = "txtQTY";
            txtQTY.Size = new System.Drawing.Size(125, 27);
            txtQTY.TabIndex = 19;
            txtQTY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label12
            // 
            label12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label12.AutoSize = true;
            label12.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label12.Location = new System.Drawing.Point(1, 33);
            label12.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(72, 17);
            label12.TabIndex = 89;
            label12.Text = "Table No.";
            // 
            // txtTABLE
            // 
            txtTABLE.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtTABLE.Enabled = false;
            txtTABLE.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtTABLE.Location = new System.Drawing.Point(108, 29);
            txtTABLE.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            txtTABLE.Name = "txtTABLE";
            txtTABLE.Size = new System.Drawing.Size(123, 26);
            txtTABLE.TabIndex = 88;
            // 
            // label8
            // 
            label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label8.Location = new System.Drawing.Point(232, 33);
            label8.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(70, 17);
            label8.TabIndex = 24;
            label8.Text = "Discount";
            // 
            // label9
            // 
            label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label9.Location = new System.Drawing.Point(433, 33);
            label9.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(70, 17);
            label9.TabIndex = 26;
            label9.Text = "Tax. Amt.";
            // 
            // txtTAXAMT
            // 
            txtTAXAMT.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtTAXAMT.Enabled = false;
            txtTAXAMT.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtTAXAMT.Location = new System.Drawing.Point(504, 28);
            txtTAXAMT.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            txtTAXAMT.Name = "txtTAXAMT";
            txtTAXAMT.Size = new System.Drawing.Size(125, 27);
            txtTAXAMT.TabIndex = 27;
            txtTAXAMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label7.Location = new System.Drawing.Point(1, 61);
            label7.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(106, 17);
            label7.TabIndex = 18;
            label7.Text = "Order/Kot No.";
            // 
            // txtOrderNo
            // 
            txtOrderNo.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtOrderNo.Enabled = false;
            txtOrderNo.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtOrderNo.Location = new System.Drawing.Point(108, 57);
            txtOrderNo.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            txtOrderNo.Name = "txtOrderNo";
            txtOrderNo.Size = new System.Drawing.Size(123, 26);
            txtOrderNo.TabIndex = 17;
            // 
            // tlpGst
            // 
            tlpGst.Anchor = System.Windows.Forms.AnchorStyles.Left;
            tlpGst.AutoSize = true;
            tlpGst.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tlpGst.ColumnCount = 2;
            tlpGst.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpGst.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpGst.Controls.Add(label5, 0, 0);
            tlpGst.Controls.Add(ceLearningToggleTax, 1, 0);
            tlpGst.Location = new System.Drawing.Point(231, 59);
            tlpGst.Margin = new System.Windows.Forms.Padding(0);
            tlpGst.Name = "tlpGst";
            tlpGst.RowCount = 1;
            tlpGst.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpGst.Size = new System.Drawing.Size(76, 21);
            tlpGst.TabIndex = 90;
            // 
            // label5
            // 
            label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label5.Location = new System.Drawing.Point(0, 2);
            label5.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(36, 17);
            label5.TabIndex = 13;
            label5.Text = "GST";
            // 
            // ceLearningToggleTax
            // 
            ceLearningToggleTax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            ceLearningToggleTax.BorderColor = System.Drawing.Color.LightGray;
            ceLearningToggleTax.Cursor = System.Windows.Forms.Cursors.Hand;
            ceLearningToggleTax.ForeColor = System.Drawing.Color.White;
            ceLearningToggleTax.IsOn = false;
            ceLearningToggleTax.Location = new System.Drawing.Point(38, 0);
            ceLearningToggleTax.Margin = new System.Windows.Forms.Padding(0);
            ceLearningToggleTax.Name = "ceLearningToggleTax";
            ceLearningToggleTax.OffColor = System.Drawing.Color.DarkGray;
            ceLearningToggleTax.OffText = "OFF";
            ceLearningToggleTax.OnColor = System.Drawing.Color.FromArgb(94, 148, 255);
            ceLearningToggleTax.OnText = "ON";
            ceLearningToggleTax.Size = new System.Drawing.Size(38, 21);
            ceLearningToggleTax.TabIndex = 110;
            ceLearningToggleTax.Text = "ceLearningToggleTax";
            ceLearningToggleTax.TextEnabled = true;
            ceLearningToggleTax.Click += ceLearningToggleTax_Click;
            // 
            // label4
            // 
            label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label4.ForeColor = System.Drawing.Color.Black;
            label4.Location = new System.Drawing.Point(433, 60);
            label4.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(68, 19);
            label4.TabIndex = 12;
            label4.Text = "Amount";
            // 
            // txtNAmount
            // 
            txtNAmount.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtNAmount.Enabled = false;
            txtNAmount.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtNAmount.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            txtNAmount.Location = new System.Drawing.Point(504, 56);
            txtNAmount.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            txtNAmount.Name = "txtNAmount";
            txtNAmount.Size = new System.Drawing.Size(125, 30);
            txtNAmount.TabIndex = 20;
            txtNAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label11.AutoSize = true;
            label11.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label11.Location = new System.Drawing.Point(1, 89);
            label11.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(58, 17);
            label11.TabIndex = 87;
            label11.Text = "Bill No.";
            // 
            // txtBillNo
            // 
            txtBillNo.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtBillNo.Enabled = false;
            txtBillNo.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtBillNo.Location = new System.Drawing.Point(108, 85);
            txtBillNo.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            txtBillNo.Name = "txtBillNo";
            txtBillNo.Size = new System.Drawing.Size(123, 26);
            txtBillNo.TabIndex = 86;
            // 
            // label10
            // 
            label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label10.Location = new System.Drawing.Point(232, 89);
            label10.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(39, 17);
            label10.TabIndex = 28;
            label10.Text = "Cess";
            // 
            // txtCESS
            // 
            txtCESS.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtCESS.Enabled = false;
            txtCESS.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtCESS.Location = new System.Drawing.Point(308, 85);
            txtCESS.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            txtCESS.Name = "txtCESS";
            txtCESS.Size = new System.Drawing.Size(124, 26);
            txtCESS.TabIndex = 29;
            txtCESS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pnlTaxArea
            // 
            pnlTaxArea.Controls.Add(grpTAX);
            pnlTaxArea.Controls.Add(tlpAmounts);
            pnlTaxArea.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlTaxArea.Location = new System.Drawing.Point(308, 0);
            pnlTaxArea.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            pnlTaxArea.Name = "pnlTaxArea";
            tlpHeader.SetRowSpan(pnlTaxArea, 3);
            pnlTaxArea.Size = new System.Drawing.Size(124, 84);
            pnlTaxArea.TabIndex = 91;
            // 
            // grpTAX
            // 
            grpTAX.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            grpTAX.Controls.Add(tlpTax);
            grpTAX.Dock = System.Windows.Forms.DockStyle.Fill;
            grpTAX.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            grpTAX.Location = new System.Drawing.Point(0, 0);
            grpTAX.Margin = new System.Windows.Forms.Padding(0);
            grpTAX.Name = "grpTAX";
            grpTAX.Size = new System.Drawing.Size(124, 84);
            grpTAX.TabIndex = 109;
            grpTAX.TabStop = false;
            grpTAX.Text = "TAX INFO";
            grpTAX.Visible = false;
            // 
            // tlpTax
            // 
            tlpTax.ColumnCount = 2;
            tlpTax.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpTax.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpTax.Controls.Add(label76, 0, 0);
            tlpTax.Controls.Add(txtSGST, 1, 0);
            tlpTax.Controls.Add(label77, 0, 1);
            tlpTax.Controls.Add(txtCGST, 1, 1);
            tlpTax.Controls.Add(label78, 0, 2);
            tlpTax.Controls.Add(txtIGST, 1, 2);
            tlpTax.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpTax.Location = new System.Drawing.Point(3, 14);
            tlpTax.Margin = new System.Windows.Forms.Padding(0);
            tlpTax.Name = "tlpTax";
            tlpTax.RowCount = 3;
            tlpTax.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            tlpTax.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.34F));
            tlpTax.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            tlpTax.Size = new System.Drawing.Size(118, 67);
            tlpTax.TabIndex = 0;
            // 
            // label76
            // 
            label76.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label76.AutoSize = true;
            label76.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label76.ForeColor = System.Drawing.Color.Black;
            label76.Location = new System.Drawing.Point(3, 4);
            label76.Name = "label76";
            label76.Size = new System.Drawing.Size(36, 13);
            label76.TabIndex = 107;
            label76.Text = "SGST";
            // 
            // txtSGST
            // 
            txtSGST.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtSGST.BackColor = System.Drawing.Color.WhiteSmoke;
            txtSGST.Enabled = false;
            txtSGST.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtSGST.ForeColor = System.Drawing.Color.Navy;
            txtSGST.Location = new System.Drawing.Point(45, 3);
            txtSGST.MaxLength = 10;
            txtSGST.Name = "txtSGST";
            txtSGST.Size = new System.Drawing.Size(70, 21);
            txtSGST.TabIndex = 104;
            txtSGST.TabStop = false;
            txtSGST.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label77
            // 
            label77.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label77.AutoSize = true;
            label77.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label77.ForeColor = System.Drawing.Color.Black;
            label77.Location = new System.Drawing.Point(3, 26);
            label77.Name = "label77";
            label77.Size = new System.Drawing.Size(36, 13);
            label77.TabIndex = 108;
            label77.Text = "CGST";
            // 
            // txtCGST
            // 
            txtCGST.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtCGST.BackColor = System.Drawing.Color.WhiteSmoke;
            txtCGST.Enabled = false;
            txtCGST.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtCGST.ForeColor = System.Drawing.Color.Navy;
            txtCGST.Location = new System.Drawing.Point(45, 25);
            txtCGST.MaxLength = 10;
            txtCGST.Name = "txtCGST";
            txtCGST.Size = new System.Drawing.Size(70, 21);
            txtCGST.TabIndex = 105;
            txtCGST.TabStop = false;
            txtCGST.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label78
            // 
            label78.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label78.AutoSize = true;
            label78.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label78.ForeColor = System.Drawing.Color.Black;
            label78.Location = new System.Drawing.Point(3, 49);
            label78.Name = "label78";
            label78.Size = new System.Drawing.Size(34, 13);
            label78.TabIndex = 109;
            label78.Text = "IGST";
            // 
            // txtIGST
            // 
            txtIGST.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtIGST.BackColor = System.Drawing.Color.WhiteSmoke;
            txtIGST.Enabled = false;
            txtIGST.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtIGST.ForeColor = System.Drawing.Color.Navy;
            txtIGST.Location = new System.Drawing.Point(45, 47);
            txtIGST.MaxLength = 10;
            txtIGST.Name = "txtIGST";
            txtIGST.Size = new System.Drawing.Size(70, 21);
            txtIGST.TabIndex = 106;
            txtIGST.TabStop = false;
            txtIGST.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tlpAmounts
            // 
            tlpAmounts.ColumnCount = 1;
            tlpAmounts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpAmounts.Controls.Add(txtSTOTAL, 0, 0);
            tlpAmounts.Controls.Add(txtDiscount, 0, 1);
            tlpAmounts.Controls.Add(txtTAX, 0, 2);
            tlpAmounts.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpAmounts.Location = new System.Drawing.Point(0, 0);
            tlpAmounts.Margin = new System.Windows.Forms.Padding(0);
            tlpAmounts.Name = "tlpAmounts";
            tlpAmounts.RowCount = 3;
            tlpAmounts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            tlpAmounts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.34F));
            tlpAmounts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            tlpAmounts.Size = new System.Drawing.Size(124, 84);
            tlpAmounts.TabIndex = 110;
            // 
            // txtSTOTAL
            // 
            txtSTOTAL.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtSTOTAL.Enabled = false;
            txtSTOTAL.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtSTOTAL.Location = new System.Drawing.Point(1, 0);
            txtSTOTAL.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            txtSTOTAL.Name = "txtSTOTAL";
            txtSTOTAL.Size = new System.Drawing.Size(123, 26);
            txtSTOTAL.TabIndex = 21;
            txtSTOTAL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtDiscount
            // 
            txtDiscount.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtDiscount.Enabled = false;
            txtDiscount.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtDiscount.Location = new System.Drawing.Point(1, 28);
            txtDiscount.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            txtDiscount.Name = "txtDiscount";
            txtDiscount.Size = new System.Drawing.Size(123, 26);
            txtDiscount.TabIndex = 25;
            txtDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTAX
            // 
            txtTAX.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtTAX.Enabled = false;
            txtTAX.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtTAX.Location = new System.Drawing.Point(1, 56);
            txtTAX.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            txtTAX.Name = "txtTAX";
            txtTAX.Size = new System.Drawing.Size(123, 26);
            txtTAX.TabIndex = 22;
            txtTAX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // dgvITEM
            // 
            dgvITEM.AllowUserToAddRows = false;
            dgvITEM.AllowUserToDeleteRows = false;
            dgvITEM.AllowUserToResizeColumns = false;
            dgvITEM.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Purple;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Green;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Yellow;
            dgvITEM.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            dgvITEM.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            dgvITEM.BackgroundColor = System.Drawing.Color.FromArgb(255, 255, 192);
            dgvITEM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Crimson;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Yellow;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvITEM.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            dgvITEM.ColumnHeadersHeight = 30;
            dgvITEM.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { dataGridViewTextBoxColumn1, dataGridViewTextBoxColumn2, dataGridViewTextBoxColumn3, dataGridViewTextBoxColumn4, dataGridViewTextBoxColumn5, Column1, dataGridViewTextBoxColumn8, dataGridViewTextBoxColumn9, dataGridViewTextBoxColumn10, dataGridViewTextBoxColumn6, dataGridViewTextBoxColumn11, dataGridViewTextBoxColumn12, dataGridViewTextBoxColumn13, Column9, Column8, dataGridViewTextBoxColumn14, Column7, Column10, dataGridViewTextBoxColumn15, dataGridViewTextBoxColumn16, dataGridViewTextBoxColumn17, dataGridViewTextBoxColumn18, Column11, Column12, Column13, Column14, Column15, Column16, Column17, Column18, Column19, Column20, KOTQTY, Column2, Column3, Column6, Column4, Column5, Column21, Column22, Column23, Column24, Column28, Column29, Column25, Column26, Column27, Column30, Column31, Column33, Column32, Column34 });
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.Thistle;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Gold;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgvITEM.DefaultCellStyle = dataGridViewCellStyle6;
            dgvITEM.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvITEM.EnableHeadersVisualStyles = false;
            dgvITEM.GridColor = System.Drawing.Color.LightBlue;
            dgvITEM.Location = new System.Drawing.Point(0, 112);
            dgvITEM.Margin = new System.Windows.Forms.Padding(0);
            dgvITEM.Name = "dgvITEM";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.LemonChiffon;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvITEM.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            dgvITEM.RowHeadersVisible = false;
            dgvITEM.RowHeadersWidth = 20;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.LemonChiffon;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.Green;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Yellow;
            dgvITEM.RowsDefaultCellStyle = dataGridViewCellStyle8;
            dgvITEM.RowTemplate.Height = 32;
            dgvITEM.Size = new System.Drawing.Size(629, 240);
            dgvITEM.TabIndex = 16;
            dgvITEM.TabStop = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewTextBoxColumn1.HeaderText = "S.No";
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.ReadOnly = true;
            dataGridViewTextBoxColumn1.Width = 60;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewTextBoxColumn2.HeaderText = "Code";
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.ReadOnly = true;
            dataGridViewTextBoxColumn2.Width = 63;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewTextBoxColumn3.HeaderText = "Particulars";
            dataGridViewTextBoxColumn3.MinimumWidth = 150;
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewTextBoxColumn4.HeaderText = "Rate";
            dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            dataGridViewTextBoxColumn4.ReadOnly = true;
            dataGridViewTextBoxColumn4.Width = 61;
            // 
            // dataGridViewTextBoxColumn5
            // 
            dataGridViewTextBoxColumn5.HeaderText = "Qty.";
            dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            dataGridViewTextBoxColumn5.ReadOnly = true;
            dataGridViewTextBoxColumn5.Width = 58;
            // 
            // Column1
            // 
            Column1.HeaderText = "Sub Total";
            Column1.Name = "Column1";
            Column1.ReadOnly = true;
            Column1.Width = 91;
            // 
            // dataGridViewTextBoxColumn8
            // 
            dataGridViewTextBoxColumn8.HeaderText = "Menu Type";
            dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            dataGridViewTextBoxColumn8.ReadOnly = true;
            dataGridViewTextBoxColumn8.Visible = false;
            dataGridViewTextBoxColumn8.Width = 99;
            // 
            // dataGridViewTextBoxColumn9
            // 
            dataGridViewTextBoxColumn9.HeaderText = "Coupon ID";
            dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            dataGridViewTextBoxColumn9.ReadOnly = true;
            dataGridViewTextBoxColumn9.Visible = false;
            dataGridViewTextBoxColumn9.Width = 98;
            // 
            // dataGridViewTextBoxColumn10
            // 
            dataGridViewTextBoxColumn10.HeaderText = "Ch rate";
            dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            dataGridViewTextBoxColumn10.ReadOnly = true;
            dataGridViewTextBoxColumn10.Visible = false;
            dataGridViewTextBoxColumn10.Width = 77;
            // 
            // dataGridViewTextBoxColumn6
            // 
            dataGridViewTextBoxColumn6.HeaderText = "Amount";
            dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            dataGridViewTextBoxColumn6.ReadOnly = true;
            dataGridViewTextBoxColumn6.Width = 82;
            // 
            // dataGridViewTextBoxColumn11
            // 
            dataGridViewTextBoxColumn11.HeaderText = "Item Type";
            dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            dataGridViewTextBoxColumn11.ReadOnly = true;
            dataGridViewTextBoxColumn11.Visible = false;
            dataGridViewTextBoxColumn11.Width = 94;
            // 
            // dataGridViewTextBoxColumn12
            // 
            dataGridViewTextBoxColumn12.HeaderText = "Item Category";
            dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            dataGridViewTextBoxColumn12.ReadOnly = true;
            dataGridViewTextBoxColumn12.Visible = false;
            dataGridViewTextBoxColumn12.Width = 121;
            // 
            // dataGridViewTextBoxColumn13
            // 
            dataGridViewTextBoxColumn13.HeaderText = "Disc%";
            dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            dataGridViewTextBoxColumn13.ReadOnly = true;
            dataGridViewTextBoxColumn13.Width = 70;
            // 
            // Column9
            // 
            Column9.HeaderText = "TAX%";
            Column9.Name = "Column9";
            Column9.ReadOnly = true;
            Column9.Width = 70;
            // 
            // Column8
            // 
            Column8.HeaderText = "Discount";
            Column8.Name = "Column8";
            Column8.ReadOnly = true;
            Column8.Width = 86;
            // 
            // dataGridViewTextBoxColumn14
            // 
            dataGridViewTextBoxColumn14.HeaderText = "TAX";
            dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            dataGridViewTextBoxColumn14.ReadOnly = true;
            dataGridViewTextBoxColumn14.Width = 56;
            // 
            // Column7
            // 
            Column7.HeaderText = "Taxable Amount";
            Column7.Name = "Column7";
            Column7.ReadOnly = true;
            Column7.Width = 132;
            // 
            // Column10
            // 
            Column10.HeaderText = "Tax Code";
            Column10.Name = "Column10";
            Column10.ReadOnly = true;
            Column10.Width = 88;
            // 
            // dataGridViewTextBoxColumn15
            // 
            dataGridViewTextBoxColumn15.HeaderText = "Disc Allow";
            dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            dataGridViewTextBoxColumn15.ReadOnly = true;
            dataGridViewTextBoxColumn15.Visible = false;
            dataGridViewTextBoxColumn15.Width = 94;
            // 
            // dataGridViewTextBoxColumn16
            // 
            dataGridViewTextBoxColumn16.HeaderText = "Combo";
            dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            dataGridViewTextBoxColumn16.ReadOnly = true;
            dataGridViewTextBoxColumn16.Visible = false;
            dataGridViewTextBoxColumn16.Width = 75;
            // 
            // dataGridViewTextBoxColumn17
            // 
            dataGridViewTextBoxColumn17.HeaderText = "Combo Code";
            dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            dataGridViewTextBoxColumn17.ReadOnly = true;
            dataGridViewTextBoxColumn17.Visible = false;
            dataGridViewTextBoxColumn17.Width = 110;
            // 
            // dataGridViewTextBoxColumn18
            // 
            dataGridViewTextBoxColumn18.HeaderText = "Combo Flag";
            dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            dataGridViewTextBoxColumn18.ReadOnly = true;
            dataGridViewTextBoxColumn18.Visible = false;
            dataGridViewTextBoxColumn18.Width = 103;
            // 
            // Column11
            // 
            Column11.HeaderText = "Type";
            Column11.Name = "Column11";
            Column11.ReadOnly = true;
            Column11.Width = 61;
            // 
            // Column12
            // 
            Column12.HeaderText = "FreeWith";
            Column12.Name = "Column12";
            Column12.ReadOnly = true;
            Column12.Width = 86;
            // 
            // Column13
            // 
            Column13.HeaderText = "NonTax Amt.";
            Column13.Name = "Column13";
            Column13.ReadOnly = true;
            Column13.Width = 111;
            // 
            // Column14
            // 
            Column14.HeaderText = "RoundOff";
            Column14.Name = "Column14";
            Column14.ReadOnly = true;
            Column14.Width = 92;
            // 
            // Column15
            // 
            Column15.HeaderText = "Item Rate";
            Column15.Name = "Column15";
            Column15.ReadOnly = true;
            Column15.Width = 94;
            // 
            // Column16
            // 
            Column16.HeaderText = "ST";
            Column16.Name = "Column16";
            Column16.ReadOnly = true;
            Column16.Width = 47;
            // 
            // Column17
            // 
            Column17.HeaderText = "ST Value";
            Column17.Name = "Column17";
            Column17.ReadOnly = true;
            Column17.Width = 84;
            // 
            // Column18
            // 
            Column18.HeaderText = "VT";
            Column18.Name = "Column18";
            Column18.ReadOnly = true;
            Column18.Width = 47;
            // 
            // Column19
            // 
            Column19.HeaderText = "VT Value";
            Column19.Name = "Column19";
            Column19.ReadOnly = true;
            Column19.Width = 84;
            // 
            // Column20
            // 
            Column20.HeaderText = "MRP";
            Column20.Name = "Column20";
            Column20.ReadOnly = true;
            Column20.Width = 60;
            // 
            // KOTQTY
            // 
            KOTQTY.HeaderText = "KOTQTY";
            KOTQTY.Name = "KOTQTY";
            KOTQTY.ReadOnly = true;
            KOTQTY.Width = 79;
            // 
            // Column2
            // 
            Column2.HeaderText = "CESSPER";
            Column2.Name = "Column2";
            Column2.ReadOnly = true;
            Column2.Width = 87;
            // 
            // Column3
            // 
            Column3.HeaderText = "CESSAMT";
            Column3.Name = "Column3";
            Column3.ReadOnly = true;
            Column3.Width = 90;
            // 
            // Column6
            // 
            Column6.HeaderText = "GROUP";
            Column6.Name = "Column6";
            Column6.ReadOnly = true;
            Column6.Width = 74;
            // 
            // Column4
            // 
            Column4.HeaderText = "COMBO";
            Column4.Name = "Column4";
            Column4.ReadOnly = true;
            Column4.Width = 77;
            // 
            // Column5
            // 
            Column5.HeaderText = "COMBO CODE";
            Column5.Name = "Column5";
            Column5.ReadOnly = true;
            Column5.Width = 114;
            // 
            // Column21
            // 
            Column21.HeaderText = "TRD. DISC.(%)";
            Column21.Name = "Column21";
            Column21.ReadOnly = true;
            Column21.Width = 123;
            // 
            // Column22
            // 
            Column22.HeaderText = "TRD. DISC.(AMT.)";
            Column22.Name = "Column22";
            Column22.ReadOnly = true;
            Column22.Width = 140;
            // 
            // Column23
            // 
            Column23.HeaderText = "P.DISC.(%)";
            Column23.Name = "Column23";
            Column23.ReadOnly = true;
            Column23.Width = 102;
            // 
            // Column24
            // 
            Column24.HeaderText = "P.DISC.(AMT.)";
            Column24.Name = "Column24";
            Column24.ReadOnly = true;
            Column24.Width = 119;
            // 
            // Column28
            // 
            Column28.HeaderText = "COU.DISC.(%)";
            Column28.Name = "Column28";
            Column28.ReadOnly = true;
            Column28.Width = 119;
            // 
            // Column29
            // 
            Column29.HeaderText = "COU.DISC.(AMT).";
            Column29.Name = "Column29";
            Column29.ReadOnly = true;
            Column29.Width = 136;
            // 
            // Column25
            // 
            Column25.HeaderText = "CATEGORY";
            Column25.Name = "Column25";
            Column25.ReadOnly = true;
            Column25.Width = 96;
            // 
            // Column26
            // 
            Column26.HeaderText = "Kitchen";
            Column26.Name = "Column26";
            Column26.ReadOnly = true;
            Column26.Width = 78;
            // 
            // Column27
            // 
            Column27.HeaderText = "Item Note";
            Column27.Name = "Column27";
            Column27.ReadOnly = true;
            Column27.Width = 94;
            // 
            // Column30
            // 
            Column30.HeaderText = "WeightType";
            Column30.Name = "Column30";
            Column30.ReadOnly = true;
            Column30.Width = 105;
            // 
            // Column31
            // 
            Column31.HeaderText = "Pur. Cost(A)";
            Column31.Name = "Column31";
            Column31.ReadOnly = true;
            Column31.Width = 108;
            // 
            // Column33
            // 
            Column33.HeaderText = "Pur. GST";
            Column33.Name = "Column33";
            Column33.ReadOnly = true;
            Column33.Width = 84;
            // 
            // Column32
            // 
            Column32.HeaderText = "Pur. Cost(L)";
            Column32.Name = "Column32";
            Column32.ReadOnly = true;
            Column32.Width = 106;
            // 
            // Column34
            // 
            Column34.HeaderText = "S. DEPRE.";
            Column34.Name = "Column34";
            Column34.ReadOnly = true;
            Column34.Width = 92;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.AutoScroll = true;
            flowLayoutPanel1.BackColor = System.Drawing.Color.Cornsilk;
            flowLayoutPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            flowLayoutPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            flowLayoutPanel1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            flowLayoutPanel1.Location = new System.Drawing.Point(629, 0);
            flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(655, 352);
            flowLayoutPanel1.TabIndex = 0;
            // 
            // tlpBottom
            // 
            tlpBottom.ColumnCount = 2;
            tlpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 71F));
            tlpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29F));
            tlpBottom.Controls.Add(tlpBL, 0, 0);
            tlpBottom.Controls.Add(panel1, 1, 0);
            tlpBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpBottom.Location = new System.Drawing.Point(0, 352);
            tlpBottom.Margin = new System.Windows.Forms.Padding(0);
            tlpBottom.Name = "tlpBottom";
            tlpBottom.RowCount = 1;
            tlpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpBottom.Size = new System.Drawing.Size(1284, 325);
            tlpBottom.TabIndex = 1;
            // 
            // tlpBL
            // 
            tlpBL.ColumnCount = 2;
            tlpBL.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpBL.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpBL.Controls.Add(label6, 0, 0);
            tlpBL.Controls.Add(txtDescription, 1, 0);
            tlpBL.Controls.Add(pnlProducts, 0, 1);
            tlpBL.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpBL.Location = new System.Drawing.Point(0, 0);
            tlpBL.Margin = new System.Windows.Forms.Padding(0);
            tlpBL.Name = "tlpBL";
            tlpBL.RowCount = 2;
            tlpBL.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            tlpBL.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpBL.Size = new System.Drawing.Size(911, 325);
            tlpBL.TabIndex = 0;
            // 
            // label6
            // 
            label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label6.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            label6.Location = new System.Drawing.Point(3, 9);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(97, 19);
            label6.TabIndex = 14;
            label6.Text = "Item Search";
            // 
            // txtDescription
            // 
            txtDescription.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtDescription.BackColor = System.Drawing.Color.MintCream;
            txtDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtDescription.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtDescription.Location = new System.Drawing.Point(106, 4);
            txtDescription.Name = "txtDescription";
            txtDescription.Size = new System.Drawing.Size(802, 30);
            txtDescription.TabIndex = 15;
            txtDescription.KeyDown += txtDescription_KeyDown;
            txtDescription.KeyUp += txtDescription_KeyUp;
            txtDescription.PreviewKeyDown += txtDescription_PreviewKeyDown;
            // 
            // pnlProducts
            // 
            tlpBL.SetColumnSpan(pnlProducts, 2);
            pnlProducts.Controls.Add(dgvProductList);
            pnlProducts.Controls.Add(pnlCats);
            pnlProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlProducts.Location = new System.Drawing.Point(0, 38);
            pnlProducts.Margin = new System.Windows.Forms.Padding(0);
            pnlProducts.Name = "pnlProducts";
            pnlProducts.Size = new System.Drawing.Size(911, 287);
            pnlProducts.TabIndex = 16;
            // 
            // dgvProductList
            // 
            dgvProductList.AllowUserToAddRows = false;
            dgvProductList.AllowUserToDeleteRows = false;
            dgvProductList.AllowUserToResizeRows = false;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgvProductList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle12;
            dgvProductList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            dgvProductList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dgvProductList.BackgroundColor = System.Drawing.Color.LavenderBlush;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvProductList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            dgvProductList.ColumnHeadersHeight = 30;
            dgvProductList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgvProductList.DefaultCellStyle = dataGridViewCellStyle14;
            dgvProductList.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvProductList.EnableHeadersVisualStyles = false;
            dgvProductList.Location = new System.Drawing.Point(0, 0);
            dgvProductList.Margin = new System.Windows.Forms.Padding(97, 0, 0, 0);
            dgvProductList.Name = "dgvProductList";
            dgvProductList.ReadOnly = true;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvProductList.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            dgvProductList.RowHeadersWidth = 20;
            dgvProductList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgvProductList.RowsDefaultCellStyle = dataGridViewCellStyle16;
            dgvProductList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgvProductList.Size = new System.Drawing.Size(911, 287);
            dgvProductList.TabIndex = 242;
            dgvProductList.Visible = false;
            dgvProductList.DataBindingComplete += dgvProductList_DataBindingComplete;
            dgvProductList.KeyDown += dgvProductList_KeyDown;
            // 
            // pnlCats
            // 
            pnlCats.Controls.Add(flowLayoutPanel2);
            pnlCats.Controls.Add(flowLayoutPanel3);
            pnlCats.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlCats.Location = new System.Drawing.Point(0, 0);
            pnlCats.Margin = new System.Windows.Forms.Padding(0);
            pnlCats.Name = "pnlCats";
            pnlCats.Size = new System.Drawing.Size(911, 287);
            pnlCats.TabIndex = 243;
            // 
            // flowLayoutPanel2
            // 
            flowLayoutPanel2.AutoScroll = true;
            flowLayoutPanel2.BackColor = System.Drawing.Color.Cornsilk;
            flowLayoutPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            flowLayoutPanel2.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            flowLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            flowLayoutPanel2.Name = "flowLayoutPanel2";
            flowLayoutPanel2.Size = new System.Drawing.Size(636, 287);
            flowLayoutPanel2.TabIndex = 1;
            // 
            // flowLayoutPanel3
            // 
            flowLayoutPanel3.AutoScroll = true;
            flowLayoutPanel3.BackColor = System.Drawing.Color.DarkTurquoise;
            flowLayoutPanel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Right;
            flowLayoutPanel3.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            flowLayoutPanel3.Location = new System.Drawing.Point(636, 0);
            flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            flowLayoutPanel3.Name = "flowLayoutPanel3";
            flowLayoutPanel3.Size = new System.Drawing.Size(275, 287);
            flowLayoutPanel3.TabIndex = 87;
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.FromArgb(236, 239, 241);
            panel1.Controls.Add(tlpPanel1);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Font = new System.Drawing.Font("Constantia", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            panel1.Location = new System.Drawing.Point(911, 0);
            panel1.Margin = new System.Windows.Forms.Padding(0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(373, 325);
            panel1.TabIndex = 23;
            // 
            // tlpPanel1
            // 
            tlpPanel1.BackColor = System.Drawing.Color.FromArgb(236, 239, 241);
            tlpPanel1.ColumnCount = 8;
            tlpPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            tlpPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            tlpPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            tlpPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            tlpPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            tlpPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            tlpPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            tlpPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            tlpPanel1.Controls.Add(label16, 0, 0);
            tlpPanel1.Controls.Add(cmbWaiter, 2, 0);
            tlpPanel1.Controls.Add(btnSHOWGRP, 5, 0);
            tlpPanel1.Controls.Add(btnQTYOVER, 0, 1);
            tlpPanel1.Controls.Add(btnPRICEOVER, 2, 1);
            tlpPanel1.Controls.Add(btnODISCOUNT, 4, 1);
            tlpPanel1.Controls.Add(btnSORDER, 6, 1);
            tlpPanel1.Controls.Add(btnKORDER, 0, 2);
            tlpPanel1.Controls.Add(btnFKOT, 2, 2);
            tlpPanel1.Controls.Add(btnDISCBILL, 4, 2);
            tlpPanel1.Controls.Add(btnGKOTITEM, 6, 2);
            tlpPanel1.Controls.Add(btnCANCELKOTITEM, 0, 3);
            tlpPanel1.Controls.Add(btnTENDER, 2, 3);
            tlpPanel1.Controls.Add(btnSHIFTTABLE, 4, 3);
            tlpPanel1.Controls.Add(btnMERGETABLE, 6, 3);
            tlpPanel1.Controls.Add(rbtnPI, 0, 4);
            tlpPanel1.Controls.Add(btnCLS, 2, 4);
            tlpPanel1.Controls.Add(tlpHints, 4, 4);
            tlpPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpPanel1.Location = new System.Drawing.Point(0, 0);
            tlpPanel1.Margin = new System.Windows.Forms.Padding(0);
            tlpPanel1.Name = "tlpPanel1";
            tlpPanel1.Padding = new System.Windows.Forms.Padding(2);
            tlpPanel1.RowCount = 5;
            tlpPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tlpPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tlpPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tlpPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tlpPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tlpPanel1.Size = new System.Drawing.Size(373, 325);
            tlpPanel1.TabIndex = 0;
            // 
            // label16
            // 
            label16.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label16.AutoSize = true;
            tlpPanel1.SetColumnSpan(label16, 2);
            label16.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label16.Location = new System.Drawing.Point(5, 7);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(55, 19);
            label16.TabIndex = 93;
            label16.Text = "Waiter";
            // 
            // cmbWaiter
            // 
            cmbWaiter.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cmbWaiter.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            cmbWaiter.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            tlpPanel1.SetColumnSpan(cmbWaiter, 3);
            cmbWaiter.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            cmbWaiter.FormattingEnabled = true;
            cmbWaiter.Location = new System.Drawing.Point(97, 5);
            cmbWaiter.MaxLength = 35;
            cmbWaiter.Name = "cmbWaiter";
            cmbWaiter.Size = new System.Drawing.Size(132, 27);
            cmbWaiter.TabIndex = 16;
            // 
            // btnSHOWGRP
            // 
            btnSHOWGRP.BackColor = System.Drawing.Color.FromArgb(249, 168, 37);
            tlpPanel1.SetColumnSpan(btnSHOWGRP, 3);
            btnSHOWGRP.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSHOWGRP.Dock = System.Windows.Forms.DockStyle.Fill;
            btnSHOWGRP.FlatAppearance.BorderSize = 0;
            btnSHOWGRP.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(199, 134, 29);
            btnSHOWGRP.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(250, 183, 76);
            btnSHOWGRP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSHOWGRP.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnSHOWGRP.ForeColor = System.Drawing.Color.FromArgb(38, 50, 56);
            btnSHOWGRP.Location = new System.Drawing.Point(233, 3);
            btnSHOWGRP.Margin = new System.Windows.Forms.Padding(1);
            btnSHOWGRP.Name = "btnSHOWGRP";
            btnSHOWGRP.Size = new System.Drawing.Size(137, 28);
            btnSHOWGRP.TabIndex = 17;
            btnSHOWGRP.TabStop = false;
            btnSHOWGRP.Text = "📂 SHO&W GROUP";
            btnSHOWGRP.UseVisualStyleBackColor = false;
            btnSHOWGRP.Click += btnSHOWGRP_Click;
            // 
            // btnQTYOVER
            // 
            btnQTYOVER.BackColor = System.Drawing.Color.FromArgb(0, 137, 123);
            tlpPanel1.SetColumnSpan(btnQTYOVER, 2);
            btnQTYOVER.Cursor = System.Windows.Forms.Cursors.Hand;
            btnQTYOVER.Dock = System.Windows.Forms.DockStyle.Fill;
            btnQTYOVER.FlatAppearance.BorderSize = 0;
            btnQTYOVER.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 109, 98);
            btnQTYOVER.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(45, 158, 146);
            btnQTYOVER.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnQTYOVER.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnQTYOVER.ForeColor = System.Drawing.Color.White;
            btnQTYOVER.Location = new System.Drawing.Point(3, 33);
            btnQTYOVER.Margin = new System.Windows.Forms.Padding(1);
            btnQTYOVER.Name = "btnQTYOVER";
            btnQTYOVER.Size = new System.Drawing.Size(90, 70);
            btnQTYOVER.TabIndex = 27;
            btnQTYOVER.Text = "🔢 F1\r\nQUANTITY\r\nOVERRIDE";
            btnQTYOVER.UseVisualStyleBackColor = false;
            btnQTYOVER.Click += btnQTYOVER_Click;
            // 
            // btnPRICEOVER
            // 
            btnPRICEOVER.BackColor = System.Drawing.Color.FromArgb(142, 36, 170);
            tlpPanel1.SetColumnSpan(btnPRICEOVER, 2);
            btnPRICEOVER.Cursor = System.Windows.Forms.Cursors.Hand;
            btnPRICEOVER.Dock = System.Windows.Forms.DockStyle.Fill;
            btnPRICEOVER.FlatAppearance.BorderSize = 0;
            btnPRICEOVER.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(113, 28, 136);
            btnPRICEOVER.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(162, 75, 185);
            btnPRICEOVER.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnPRICEOVER.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnPRICEOVER.ForeColor = System.Drawing.Color.White;
            btnPRICEOVER.Location = new System.Drawing.Point(95, 33);
            btnPRICEOVER.Margin = new System.Windows.Forms.Padding(1);
            btnPRICEOVER.Name = "btnPRICEOVER";
            btnPRICEOVER.Size = new System.Drawing.Size(90, 70);
            btnPRICEOVER.TabIndex = 28;
            btnPRICEOVER.Text = "💲 F2\r\nPRICE\r\nOVERRIDE";
            btnPRICEOVER.UseVisualStyleBackColor = false;
            btnPRICEOVER.Click += btnPRICEOVER_Click;
            // 
            // btnODISCOUNT
            // 
            btnODISCOUNT.BackColor = System.Drawing.Color.FromArgb(94, 53, 177);
            tlpPanel1.SetColumnSpan(btnODISCOUNT, 2);
            btnODISCOUNT.Cursor = System.Windows.Forms.Cursors.Hand;
            btnODISCOUNT.Dock = System.Windows.Forms.DockStyle.Fill;
            btnODISCOUNT.FlatAppearance.BorderSize = 0;
            btnODISCOUNT.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(75, 42, 141);
            btnODISCOUNT.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(122, 89, 191);
            btnODISCOUNT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnODISCOUNT.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnODISCOUNT.ForeColor = System.Drawing.Color.White;
            btnODISCOUNT.Location = new System.Drawing.Point(187, 33);
            btnODISCOUNT.Margin = new System.Windows.Forms.Padding(1);
            btnODISCOUNT.Name = "btnODISCOUNT";
            btnODISCOUNT.Size = new System.Drawing.Size(90, 70);
            btnODISCOUNT.TabIndex = 29;
            btnODISCOUNT.Text = "🎁\r\nOVERALL\r\nDISCO&UNT";
            btnODISCOUNT.UseVisualStyleBackColor = false;
            btnODISCOUNT.Click += btnODISCOUNT_Click;
            // 
            // btnSORDER
            // 
            btnSORDER.BackColor = System.Drawing.Color.FromArgb(30, 136, 229);
            tlpPanel1.SetColumnSpan(btnSORDER, 2);
            btnSORDER.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSORDER.Dock = System.Windows.Forms.DockStyle.Fill;
            btnSORDER.FlatAppearance.BorderSize = 0;
            btnSORDER.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(24, 108, 183);
            btnSORDER.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(70, 157, 233);
            btnSORDER.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSORDER.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnSORDER.ForeColor = System.Drawing.Color.White;
            btnSORDER.Location = new System.Drawing.Point(279, 33);
            btnSORDER.Margin = new System.Windows.Forms.Padding(1);
            btnSORDER.Name = "btnSORDER";
            btnSORDER.Size = new System.Drawing.Size(91, 70);
            btnSORDER.TabIndex = 30;
            btnSORDER.Text = "💾 F4\r\nSAVE ORDER";
            btnSORDER.UseVisualStyleBackColor = false;
            btnSORDER.Click += btnSORDER_Click;
            // 
            // btnKORDER
            // 
            btnKORDER.BackColor = System.Drawing.Color.FromArgb(57, 73, 171);
            tlpPanel1.SetColumnSpan(btnKORDER, 2);
            btnKORDER.Cursor = System.Windows.Forms.Cursors.Hand;
            btnKORDER.Dock = System.Windows.Forms.DockStyle.Fill;
            btnKORDER.FlatAppearance.BorderSize = 0;
            btnKORDER.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(45, 58, 136);
            btnKORDER.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(92, 105, 186);
            btnKORDER.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnKORDER.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnKORDER.ForeColor = System.Drawing.Color.White;
            btnKORDER.Location = new System.Drawing.Point(3, 105);
            btnKORDER.Margin = new System.Windows.Forms.Padding(1);
            btnKORDER.Name = "btnKORDER";
            btnKORDER.Size = new System.Drawing.Size(90, 70);
            btnKORDER.TabIndex = 31;
            btnKORDER.Text = "🧾 F6\r\nKOT && SAVE\r\nORDER";
            btnKORDER.UseVisualStyleBackColor = false;
            btnKORDER.Click += btnKORDER_Click;
            // 
            // btnFKOT
            // 
            btnFKOT.BackColor = System.Drawing.Color.FromArgb(0, 131, 143);
            tlpPanel1.SetColumnSpan(btnFKOT, 2);
            btnFKOT.Cursor = System.Windows.Forms.Cursors.Hand;
            btnFKOT.Dock = System.Windows.Forms.DockStyle.Fill;
            btnFKOT.FlatAppearance.BorderSize = 0;
            btnFKOT.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 104, 114);
            btnFKOT.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(45, 153, 163);
            btnFKOT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnFKOT.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnFKOT.ForeColor = System.Drawing.Color.White;
            btnFKOT.Location = new System.Drawing.Point(95, 105);
            btnFKOT.Margin = new System.Windows.Forms.Padding(1);
            btnFKOT.Name = "btnFKOT";
            btnFKOT.Size = new System.Drawing.Size(90, 70);
            btnFKOT.TabIndex = 32;
            btnFKOT.Text = "📋 F7\r\nFULL KOT";
            btnFKOT.UseVisualStyleBackColor = false;
            btnFKOT.Click += btnFKOT_Click;
            // 
            // btnDISCBILL
            // 
            btnDISCBILL.BackColor = System.Drawing.Color.FromArgb(239, 108, 0);
            tlpPanel1.SetColumnSpan(btnDISCBILL, 2);
            btnDISCBILL.Cursor = System.Windows.Forms.Cursors.Hand;
            btnDISCBILL.Dock = System.Windows.Forms.DockStyle.Fill;
            btnDISCBILL.FlatAppearance.BorderSize = 0;
            btnDISCBILL.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(191, 86, 0);
            btnDISCBILL.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(241, 134, 45);
            btnDISCBILL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnDISCBILL.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnDISCBILL.ForeColor = System.Drawing.Color.White;
            btnDISCBILL.Location = new System.Drawing.Point(187, 105);
            btnDISCBILL.Margin = new System.Windows.Forms.Padding(1);
            btnDISCBILL.Name = "btnDISCBILL";
            btnDISCBILL.Size = new System.Drawing.Size(90, 70);
            btnDISCBILL.TabIndex = 33;
            btnDISCBILL.Text = "🗑 F8\r\nDISCARD\r\nORDER/KOT";
            btnDISCBILL.UseVisualStyleBackColor = false;
            btnDISCBILL.Click += btnDISCBILL_Click;
            // 
            // btnGKOTITEM
            // 
            btnGKOTITEM.BackColor = System.Drawing.Color.FromArgb(109, 76, 65);
            tlpPanel1.SetColumnSpan(btnGKOTITEM, 2);
            btnGKOTITEM.Cursor = System.Windows.Forms.Cursors.Hand;
            btnGKOTITEM.Dock = System.Windows.Forms.DockStyle.Fill;
            btnGKOTITEM.Enabled = false;
            btnGKOTITEM.FlatAppearance.BorderSize = 0;
            btnGKOTITEM.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(87, 60, 52);
            btnGKOTITEM.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(135, 108, 99);
            btnGKOTITEM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnGKOTITEM.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnGKOTITEM.ForeColor = System.Drawing.Color.White;
            btnGKOTITEM.Location = new System.Drawing.Point(279, 105);
            btnGKOTITEM.Margin = new System.Windows.Forms.Padding(1);
            btnGKOTITEM.Name = "btnGKOTITEM";
            btnGKOTITEM.Size = new System.Drawing.Size(91, 70);
            btnGKOTITEM.TabIndex = 34;
            btnGKOTITEM.Text = "📥\r\n&GET KOT ITEM";
            btnGKOTITEM.UseVisualStyleBackColor = false;
            btnGKOTITEM.Click += btnGKOTITEM_Click;
            // 
            // btnCANCELKOTITEM
            // 
            btnCANCELKOTITEM.BackColor = System.Drawing.Color.FromArgb(173, 20, 87);
            tlpPanel1.SetColumnSpan(btnCANCELKOTITEM, 2);
            btnCANCELKOTITEM.Cursor = System.Windows.Forms.Cursors.Hand;
            btnCANCELKOTITEM.Dock = System.Windows.Forms.DockStyle.Fill;
            btnCANCELKOTITEM.Enabled = false;
            btnCANCELKOTITEM.FlatAppearance.BorderSize = 0;
            btnCANCELKOTITEM.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(138, 16, 69);
            btnCANCELKOTITEM.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(187, 62, 117);
            btnCANCELKOTITEM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCANCELKOTITEM.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnCANCELKOTITEM.ForeColor = System.Drawing.Color.White;
            btnCANCELKOTITEM.Location = new System.Drawing.Point(3, 177);
            btnCANCELKOTITEM.Margin = new System.Windows.Forms.Padding(1);
            btnCANCELKOTITEM.Name = "btnCANCELKOTITEM";
            btnCANCELKOTITEM.Size = new System.Drawing.Size(90, 70);
            btnCANCELKOTITEM.TabIndex = 35;
            btnCANCELKOTITEM.Text = "🚫\r\n&CANCEL KOT ITEM";
            btnCANCELKOTITEM.UseVisualStyleBackColor = false;
            btnCANCELKOTITEM.Click += btnCANCELKOTITEM_Click;
            // 
            // btnTENDER
            // 
            btnTENDER.BackColor = System.Drawing.Color.FromArgb(46, 125, 50);
            tlpPanel1.SetColumnSpan(btnTENDER, 2);
            btnTENDER.Cursor = System.Windows.Forms.Cursors.Hand;
            btnTENDER.Dock = System.Windows.Forms.DockStyle.Fill;
            btnTENDER.FlatAppearance.BorderSize = 0;
            btnTENDER.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(36, 100, 40);
            btnTENDER.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(83, 148, 86);
            btnTENDER.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnTENDER.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnTENDER.ForeColor = System.Drawing.Color.White;
            btnTENDER.Location = new System.Drawing.Point(95, 177);
            btnTENDER.Margin = new System.Windows.Forms.Padding(1);
            btnTENDER.Name = "btnTENDER";
            btnTENDER.Size = new System.Drawing.Size(90, 70);
            btnTENDER.TabIndex = 36;
            btnTENDER.Text = "💳 F9\r\nTENDER";
            btnTENDER.UseVisualStyleBackColor = false;
            btnTENDER.Click += btnTENDER_Click;
            // 
            // btnSHIFTTABLE
            // 
            btnSHIFTTABLE.BackColor = System.Drawing.Color.FromArgb(84, 110, 122);
            tlpPanel1.SetColumnSpan(btnSHIFTTABLE, 2);
            btnSHIFTTABLE.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSHIFTTABLE.Dock = System.Windows.Forms.DockStyle.Fill;
            btnSHIFTTABLE.FlatAppearance.BorderSize = 0;
            btnSHIFTTABLE.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(67, 88, 97);
            btnSHIFTTABLE.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(114, 136, 145);
            btnSHIFTTABLE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSHIFTTABLE.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnSHIFTTABLE.ForeColor = System.Drawing.Color.White;
            btnSHIFTTABLE.Location = new System.Drawing.Point(187, 177);
            btnSHIFTTABLE.Margin = new System.Windows.Forms.Padding(1);
            btnSHIFTTABLE.Name = "btnSHIFTTABLE";
            btnSHIFTTABLE.Size = new System.Drawing.Size(90, 70);
            btnSHIFTTABLE.TabIndex = 37;
            btnSHIFTTABLE.Text = "🔀\r\nS&HIFT TABLE";
            btnSHIFTTABLE.UseVisualStyleBackColor = false;
            btnSHIFTTABLE.Click += btnSHIFTTABLE_Click;
            // 
            // btnMERGETABLE
            // 
            btnMERGETABLE.BackColor = System.Drawing.Color.FromArgb(2, 119, 189);
            tlpPanel1.SetColumnSpan(btnMERGETABLE, 2);
            btnMERGETABLE.Cursor = System.Windows.Forms.Cursors.Hand;
            btnMERGETABLE.Dock = System.Windows.Forms.DockStyle.Fill;
            btnMERGETABLE.FlatAppearance.BorderSize = 0;
            btnMERGETABLE.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(1, 95, 151);
            btnMERGETABLE.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(47, 143, 200);
            btnMERGETABLE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnMERGETABLE.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnMERGETABLE.ForeColor = System.Drawing.Color.White;
            btnMERGETABLE.Location = new System.Drawing.Point(279, 177);
            btnMERGETABLE.Margin = new System.Windows.Forms.Padding(1);
            btnMERGETABLE.Name = "btnMERGETABLE";
            btnMERGETABLE.Size = new System.Drawing.Size(91, 70);
            btnMERGETABLE.TabIndex = 38;
            btnMERGETABLE.Text = "🔗\r\n&MERGE TABLE";
            btnMERGETABLE.UseVisualStyleBackColor = false;
            btnMERGETABLE.Click += btnMERGETABLE_Click;
            // 
            // rbtnPI
            // 
            rbtnPI.BackColor = System.Drawing.Color.FromArgb(85, 139, 47);
            tlpPanel1.SetColumnSpan(rbtnPI, 2);
            rbtnPI.Cursor = System.Windows.Forms.Cursors.Hand;
            rbtnPI.Dock = System.Windows.Forms.DockStyle.Fill;
            rbtnPI.FlatAppearance.BorderSize = 0;
            rbtnPI.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(68, 111, 37);
            rbtnPI.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(115, 159, 84);
            rbtnPI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            rbtnPI.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            rbtnPI.ForeColor = System.Drawing.Color.White;
            rbtnPI.Location = new System.Drawing.Point(3, 249);
            rbtnPI.Margin = new System.Windows.Forms.Padding(1);
            rbtnPI.Name = "rbtnPI";
            rbtnPI.Size = new System.Drawing.Size(90, 73);
            rbtnPI.TabIndex = 39;
            rbtnPI.Text = "🧾\r\nPERFORMA\r\n&INVOICE";
            rbtnPI.UseVisualStyleBackColor = false;
            rbtnPI.Click += rbtnPI_Click;
            // 
            // btnCLS
            // 
            btnCLS.BackColor = System.Drawing.Color.FromArgb(198, 40, 40);
            tlpPanel1.SetColumnSpan(btnCLS, 2);
            btnCLS.Cursor = System.Windows.Forms.Cursors.Hand;
            btnCLS.Dock = System.Windows.Forms.DockStyle.Fill;
            btnCLS.FlatAppearance.BorderSize = 0;
            btnCLS.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(158, 32, 32);
            btnCLS.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(208, 78, 78);
            btnCLS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCLS.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnCLS.ForeColor = System.Drawing.Color.White;
            btnCLS.Location = new System.Drawing.Point(95, 249);
            btnCLS.Margin = new System.Windows.Forms.Padding(1);
            btnCLS.Name = "btnCLS";
            btnCLS.Size = new System.Drawing.Size(90, 73);
            btnCLS.TabIndex = 40;
            btnCLS.Text = "❌ F10\r\nCLOSE";
            btnCLS.UseVisualStyleBackColor = false;
            btnCLS.Click += btnCLS_Click;
            // 
            // tlpHints
            // 
            tlpHints.ColumnCount = 1;
            tlpPanel1.SetColumnSpan(tlpHints, 4);
            tlpHints.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpHints.Controls.Add(label13, 0, 0);
            tlpHints.Controls.Add(label14, 0, 1);
            tlpHints.Controls.Add(label15, 0, 2);
            tlpHints.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpHints.Location = new System.Drawing.Point(186, 248);
            tlpHints.Margin = new System.Windows.Forms.Padding(0);
            tlpHints.Name = "tlpHints";
            tlpHints.RowCount = 3;
            tlpHints.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpHints.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpHints.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpHints.Size = new System.Drawing.Size(185, 75);
            tlpHints.TabIndex = 94;
            // 
            // label13
            // 
            label13.Anchor = System.Windows.Forms.AnchorStyles.Right;
            label13.AutoSize = true;
            label13.BackColor = System.Drawing.Color.Transparent;
            label13.Font = new System.Drawing.Font("Bahnschrift", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label13.ForeColor = System.Drawing.Color.MediumBlue;
            label13.Location = new System.Drawing.Point(76, 0);
            label13.Margin = new System.Windows.Forms.Padding(0);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(109, 16);
            label13.TabIndex = 90;
            label13.Text = "F3   DELETE ITEM";
            // 
            // label14
            // 
            label14.Anchor = System.Windows.Forms.AnchorStyles.Right;
            label14.AutoSize = true;
            label14.BackColor = System.Drawing.Color.Transparent;
            label14.Font = new System.Drawing.Font("Bahnschrift", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label14.ForeColor = System.Drawing.Color.MediumBlue;
            label14.Location = new System.Drawing.Point(58, 16);
            label14.Margin = new System.Windows.Forms.Padding(0);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(127, 16);
            label14.TabIndex = 91;
            label14.Text = "F5   ROW SELECTION";
            // 
            // label15
            // 
            label15.Anchor = System.Windows.Forms.AnchorStyles.Right;
            label15.AutoSize = true;
            label15.BackColor = System.Drawing.Color.Transparent;
            label15.Font = new System.Drawing.Font("Bahnschrift", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label15.ForeColor = System.Drawing.Color.MediumBlue;
            label15.Location = new System.Drawing.Point(118, 45);
            label15.Margin = new System.Windows.Forms.Padding(0);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(67, 16);
            label15.TabIndex = 92;
            label15.Text = "F12 RESET";
            // 
            // button3
            // 
            button3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            button3.BackColor = System.Drawing.Color.Honeydew;
            button3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            button3.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            button3.Location = new System.Drawing.Point(1964, 521);
            button3.Name = "button3";
            button3.Size = new System.Drawing.Size(157, 70);
            button3.TabIndex = 7;
            button3.Text = "HOLD";
            button3.UseVisualStyleBackColor = false;
            // 
            // btnCLOSE
            // 
            btnCLOSE.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnCLOSE.BackColor = System.Drawing.Color.Honeydew;
            btnCLOSE.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnCLOSE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnCLOSE.Location = new System.Drawing.Point(1963, 449);
            btnCLOSE.Name = "btnCLOSE";
            btnCLOSE.Size = new System.Drawing.Size(157, 70);
            btnCLOSE.TabIndex = 9;
            btnCLOSE.Text = "CLOSE";
            btnCLOSE.UseVisualStyleBackColor = false;
            // 
            // toolStrip1
            // 
            toolStrip1.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripClose, toolStripNew, toolStripAlert, toolStripButton2, toolStripPrint });
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(1284, 25);
            toolStrip1.TabIndex = 85;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripClose.Image = global::POS.Properties.Resources.close_icon;
            toolStripClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripClose.Name = "toolStripClose";
            toolStripClose.Size = new System.Drawing.Size(23, 22);
            toolStripClose.Text = "CLOSE";
            toolStripClose.ToolTipText = "Close";
            toolStripClose.Click += toolStripClose_Click;
            // 
            // toolStripNew
            // 
            toolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripNew.Image = global::POS.Properties.Resources._new;
            toolStripNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripNew.Name = "toolStripNew";
            toolStripNew.Size = new System.Drawing.Size(23, 22);
            toolStripNew.Text = "New";
            toolStripNew.ToolTipText = "New";
            toolStripNew.Click += toolStripNew_Click;
            // 
            // toolStripAlert
            // 
            toolStripAlert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripAlert.Image = global::POS.Properties.Resources.alert;
            toolStripAlert.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripAlert.Name = "toolStripAlert";
            toolStripAlert.Size = new System.Drawing.Size(23, 22);
            toolStripAlert.Text = "toolStripButton3";
            toolStripAlert.ToolTipText = "Alert";
            // 
            // toolStripButton2
            // 
            toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButton2.Image = global::POS.Properties.Resources.new_icon;
            toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton2.Name = "toolStripButton2";
            toolStripButton2.Size = new System.Drawing.Size(23, 22);
            toolStripButton2.Text = "toolStripButton2";
            // 
            // toolStripPrint
            // 
            toolStripPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripPrint.Image = global::POS.Properties.Resources.print;
            toolStripPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripPrint.Name = "toolStripPrint";
            toolStripPrint.Size = new System.Drawing.Size(23, 22);
            toolStripPrint.Text = "Print";
            // 
            // SALETABLETOUCH
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.AliceBlue;
            ClientSize = new System.Drawing.Size(1284, 702);
            Controls.Add(tlpMain);
            Controls.Add(toolStrip1);
            Controls.Add(btnCLOSE);
            Controls.Add(button3);
            Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(800, 440);
            Name = "SALETABLETOUCH";
            Text = "DINE IN";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            FormClosed += SALETABLETOUCH_FormClosed;
            Load += Form1_Load;
            KeyDown += Form1_KeyDown;
            tlpMain.ResumeLayout(false);
            tlpTop.ResumeLayout(false);
            tlpLeft.ResumeLayout(false);
            tlpHeader.ResumeLayout(false);
            tlpHeader.PerformLayout();
            tlpGst.ResumeLayout(false);
            tlpGst.PerformLayout();
            pnlTaxArea.ResumeLayout(false);
            grpTAX.ResumeLayout(false);
            tlpTax.ResumeLayout(false);
            tlpTax.PerformLayout();
            tlpAmounts.ResumeLayout(false);
            tlpAmounts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgvITEM).EndInit();
            tlpBottom.ResumeLayout(false);
            tlpBL.ResumeLayout(false);
            tlpBL.PerformLayout();
            pnlProducts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvProductList).EndInit();
            pnlCats.ResumeLayout(false);
            panel1.ResumeLayout(false);
            tlpPanel1.ResumeLayout(false);
            tlpPanel1.PerformLayout();
            tlpHints.ResumeLayout(false);
            tlpHints.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.TableLayoutPanel tlpTop;
        private System.Windows.Forms.TableLayoutPanel tlpLeft;
        private System.Windows.Forms.TableLayoutPanel tlpHeader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtTABLE;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TableLayoutPanel tlpGst;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel pnlTaxArea;
        private System.Windows.Forms.TableLayoutPanel tlpTax;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.TableLayoutPanel tlpAmounts;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column17;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column18;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column19;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column20;
        private System.Windows.Forms.DataGridViewTextBoxColumn KOTQTY;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column21;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column22;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column23;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column24;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column28;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column29;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column25;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column26;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column27;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column30;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column31;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column33;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column32;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column34;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tlpBottom;
        private System.Windows.Forms.TableLayoutPanel tlpBL;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel pnlProducts;
        private System.Windows.Forms.Panel pnlCats;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tlpPanel1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cmbWaiter;
        private System.Windows.Forms.Button btnSHOWGRP;
        private System.Windows.Forms.Button btnODISCOUNT;
        private System.Windows.Forms.Button btnGKOTITEM;
        private System.Windows.Forms.Button btnCANCELKOTITEM;
        private System.Windows.Forms.Button btnSHIFTTABLE;
        private System.Windows.Forms.Button btnMERGETABLE;
        private System.Windows.Forms.Button rbtnPI;
        private System.Windows.Forms.TableLayoutPanel tlpHints;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripPrint;

    }
}

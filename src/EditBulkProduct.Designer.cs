namespace POS
{
    partial class EditBulkProduct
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditBulkProduct));
            this.rbtnSelect = new System.Windows.Forms.RadioButton();
            this.rbtnDeselect = new System.Windows.Forms.RadioButton();
            this.dgvSETOPNBAL = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbSearchBy = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbItemStatus = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbLocation = new System.Windows.Forms.ComboBox();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.btnPUSHTOONLINE = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnPUSHTOONLINESINGLE = new System.Windows.Forms.Button();
            this.rbtnDeactive = new System.Windows.Forms.RadioButton();
            this.rbtnActive = new System.Windows.Forms.RadioButton();
            this.btnSET = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSETOPNBAL = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.btnActDeact = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSETOPNBAL)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbtnSelect
            // 
            this.rbtnSelect.AutoSize = true;
            this.rbtnSelect.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnSelect.ForeColor = System.Drawing.Color.Black;
            this.rbtnSelect.Location = new System.Drawing.Point(10, 529);
            this.rbtnSelect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbtnSelect.Name = "rbtnSelect";
            this.rbtnSelect.Size = new System.Drawing.Size(84, 22);
            this.rbtnSelect.TabIndex = 13;
            this.rbtnSelect.TabStop = true;
            this.rbtnSelect.Text = "Select All";
            this.rbtnSelect.UseVisualStyleBackColor = true;
            this.rbtnSelect.CheckedChanged += new System.EventHandler(this.rbtnSelect_CheckedChanged);
            // 
            // rbtnDeselect
            // 
            this.rbtnDeselect.AutoSize = true;
            this.rbtnDeselect.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnDeselect.ForeColor = System.Drawing.Color.Black;
            this.rbtnDeselect.Location = new System.Drawing.Point(125, 529);
            this.rbtnDeselect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbtnDeselect.Name = "rbtnDeselect";
            this.rbtnDeselect.Size = new System.Drawing.Size(100, 22);
            this.rbtnDeselect.TabIndex = 14;
            this.rbtnDeselect.TabStop = true;
            this.rbtnDeselect.Text = "Deselect All";
            this.rbtnDeselect.UseVisualStyleBackColor = true;
            this.rbtnDeselect.CheckedChanged += new System.EventHandler(this.rbtnDeselect_CheckedChanged);
            // 
            // dgvSETOPNBAL
            // 
            this.dgvSETOPNBAL.AllowUserToAddRows = false;
            this.dgvSETOPNBAL.AllowUserToDeleteRows = false;
            this.dgvSETOPNBAL.AllowUserToResizeColumns = false;
            this.dgvSETOPNBAL.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.dgvSETOPNBAL.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSETOPNBAL.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSETOPNBAL.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSETOPNBAL.ColumnHeadersHeight = 30;
            this.dgvSETOPNBAL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSETOPNBAL.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column8,
            this.Column6,
            this.Column11,
            this.Column10,
            this.Column7,
            this.Column9});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSETOPNBAL.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSETOPNBAL.EnableHeadersVisualStyles = false;
            this.dgvSETOPNBAL.Location = new System.Drawing.Point(1, 176);
            this.dgvSETOPNBAL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgvSETOPNBAL.Name = "dgvSETOPNBAL";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Azure;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(225, 192, 192);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSETOPNBAL.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Azure;
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(225, 192, 192);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.dgvSETOPNBAL.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvSETOPNBAL.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvSETOPNBAL.Size = new System.Drawing.Size(1108, 339);
            this.dgvSETOPNBAL.TabIndex = 12;
            this.dgvSETOPNBAL.TabStop = false;
            this.dgvSETOPNBAL.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.cmbSearchBy);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.cmbItemStatus);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cmbLocation);
            this.panel1.Controls.Add(this.cmbCategory);
            this.panel1.Location = new System.Drawing.Point(1, 26);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1108, 47);
            this.panel1.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(763, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 16);
            this.label7.TabIndex = 21;
            this.label7.Text = "Search By";
            // 
            // cmbSearchBy
            // 
            this.cmbSearchBy.FormattingEnabled = true;
            this.cmbSearchBy.Items.AddRange(new object[] {
            "All",
            "Not In OT"});
            this.cmbSearchBy.Location = new System.Drawing.Point(834, 9);
            this.cmbSearchBy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbSearchBy.Name = "cmbSearchBy";
            this.cmbSearchBy.Size = new System.Drawing.Size(87, 24);
            this.cmbSearchBy.TabIndex = 20;
            this.cmbSearchBy.Text = "All";
            this.cmbSearchBy.TextChanged += new System.EventHandler(this.cmbSearchBy_TextChanged);
            this.cmbSearchBy.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSearchBy_KeyDown);
            this.cmbSearchBy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSearchBy_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(604, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(98, 16);
            this.label6.TabIndex = 9;
            this.label6.Text = "Item Status(F3)";
            // 
            // cmbItemStatus
            // 
            this.cmbItemStatus.FormattingEnabled = true;
            this.cmbItemStatus.Items.AddRange(new object[] {
            "Y",
            "N"});
            this.cmbItemStatus.Location = new System.Drawing.Point(707, 9);
            this.cmbItemStatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbItemStatus.Name = "cmbItemStatus";
            this.cmbItemStatus.Size = new System.Drawing.Size(52, 24);
            this.cmbItemStatus.TabIndex = 4;
            this.cmbItemStatus.Text = "Y";
            this.cmbItemStatus.TextChanged += new System.EventHandler(this.cmbItemStatus_TextChanged);
            this.cmbItemStatus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbItemStatus_KeyDown);
            this.cmbItemStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbItemStatus_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(332, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 16);
            this.label2.TabIndex = 7;
            this.label2.Text = "Location(F2)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(2, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 16);
            this.label1.TabIndex = 6;
            this.label1.Text = "Category(F1)";
            // 
            // cmbLocation
            // 
            this.cmbLocation.FormattingEnabled = true;
            this.cmbLocation.Location = new System.Drawing.Point(416, 9);
            this.cmbLocation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbLocation.Name = "cmbLocation";
            this.cmbLocation.Size = new System.Drawing.Size(184, 24);
            this.cmbLocation.TabIndex = 3;
            this.cmbLocation.TextChanged += new System.EventHandler(this.cmbLocation_TextChanged);
            this.cmbLocation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbLocation_KeyDown);
            this.cmbLocation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbLocation_KeyPress);
            // 
            // cmbCategory
            // 
            this.cmbCategory.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbCategory.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCategory.FormattingEnabled = true;
            this.cmbCategory.Location = new System.Drawing.Point(90, 9);
            this.cmbCategory.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new System.Drawing.Size(238, 24);
            this.cmbCategory.TabIndex = 2;
            this.cmbCategory.TextChanged += new System.EventHandler(this.cmbCategory_TextChanged);
            this.cmbCategory.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCategory_KeyPress);
            // 
            // btnPUSHTOONLINE
            // 
            this.btnPUSHTOONLINE.BackColor = System.Drawing.Color.Black;
            this.btnPUSHTOONLINE.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPUSHTOONLINE.ForeColor = System.Drawing.Color.White;
            this.btnPUSHTOONLINE.Image = global::POS.Properties.Resources.upload_online_icon;
            this.btnPUSHTOONLINE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPUSHTOONLINE.Location = new System.Drawing.Point(929, 49);
            this.btnPUSHTOONLINE.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPUSHTOONLINE.Name = "btnPUSHTOONLINE";
            this.btnPUSHTOONLINE.Size = new System.Drawing.Size(174, 48);
            this.btnPUSHTOONLINE.TabIndex = 19;
            this.btnPUSHTOONLINE.Text = "PUSH TO ONLINE(BULK)";
            this.btnPUSHTOONLINE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnPUSHTOONLINE.UseVisualStyleBackColor = false;
            this.btnPUSHTOONLINE.Click += new System.EventHandler(this.btnPUSHTOONLINE_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.btnPUSHTOONLINESINGLE);
            this.panel2.Controls.Add(this.rbtnDeactive);
            this.panel2.Controls.Add(this.btnPUSHTOONLINE);
            this.panel2.Controls.Add(this.rbtnActive);
            this.panel2.Controls.Add(this.btnSET);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.txtSETOPNBAL);
            this.panel2.Controls.Add(this.txtDescription);
            this.panel2.Controls.Add(this.txtCode);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Location = new System.Drawing.Point(1, 74);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1108, 102);
            this.panel2.TabIndex = 5;
            // 
            // btnPUSHTOONLINESINGLE
            // 
            this.btnPUSHTOONLINESINGLE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnPUSHTOONLINESINGLE.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPUSHTOONLINESINGLE.ForeColor = System.Drawing.Color.Black;
            this.btnPUSHTOONLINESINGLE.Image = global::POS.Properties.Resources.upload_online_icon;
            this.btnPUSHTOONLINESINGLE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPUSHTOONLINESINGLE.Location = new System.Drawing.Point(929, 1);
            this.btnPUSHTOONLINESINGLE.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPUSHTOONLINESINGLE.Name = "btnPUSHTOONLINESINGLE";
            this.btnPUSHTOONLINESINGLE.Size = new System.Drawing.Size(174, 48);
            this.btnPUSHTOONLINESINGLE.TabIndex = 22;
            this.btnPUSHTOONLINESINGLE.Text = "PUSH TO ONLINE(SINGLE)";
            this.btnPUSHTOONLINESINGLE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnPUSHTOONLINESINGLE.UseVisualStyleBackColor = false;
            this.btnPUSHTOONLINESINGLE.Click += new System.EventHandler(this.btnPUSHTOONLINESINGLE_Click);
            // 
            // rbtnDeactive
            // 
            this.rbtnDeactive.AutoSize = true;
            this.rbtnDeactive.Location = new System.Drawing.Point(484, 63);
            this.rbtnDeactive.Name = "rbtnDeactive";
            this.rbtnDeactive.Size = new System.Drawing.Size(75, 20);
            this.rbtnDeactive.TabIndex = 11;
            this.rbtnDeactive.Text = "DeActive";
            this.rbtnDeactive.UseVisualStyleBackColor = true;
            // 
            // rbtnActive
            // 
            this.rbtnActive.AutoSize = true;
            this.rbtnActive.Checked = true;
            this.rbtnActive.Location = new System.Drawing.Point(418, 63);
            this.rbtnActive.Name = "rbtnActive";
            this.rbtnActive.Size = new System.Drawing.Size(60, 20);
            this.rbtnActive.TabIndex = 10;
            this.rbtnActive.TabStop = true;
            this.rbtnActive.Text = "Active";
            this.rbtnActive.UseVisualStyleBackColor = true;
            // 
            // btnSET
            // 
            this.btnSET.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.btnSET.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSET.Location = new System.Drawing.Point(267, 59);
            this.btnSET.Name = "btnSET";
            this.btnSET.Size = new System.Drawing.Size(70, 28);
            this.btnSET.TabIndex = 9;
            this.btnSET.Text = "SET";
            this.btnSET.UseVisualStyleBackColor = false;
            this.btnSET.Click += new System.EventHandler(this.btnSET_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(1, 65);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 17);
            this.label5.TabIndex = 196;
            this.label5.Text = "SET OPN. BAL.";
            // 
            // txtSETOPNBAL
            // 
            this.txtSETOPNBAL.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSETOPNBAL.Location = new System.Drawing.Point(122, 60);
            this.txtSETOPNBAL.MaxLength = 12;
            this.txtSETOPNBAL.Name = "txtSETOPNBAL";
            this.txtSETOPNBAL.Size = new System.Drawing.Size(140, 27);
            this.txtSETOPNBAL.TabIndex = 8;
            this.txtSETOPNBAL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSETOPNBAL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSETOPNBAL_KeyPress);
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(417, 31);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(294, 23);
            this.txtDescription.TabIndex = 7;
            this.txtDescription.TextChanged += new System.EventHandler(this.txtDescription_TextChanged);
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(417, 6);
            this.txtCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(294, 23);
            this.txtCode.TabIndex = 6;
            this.txtCode.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(1, 34);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(412, 16);
            this.label4.TabIndex = 9;
            this.label4.Text = "Type first few letters of item description and press enter to search(F5)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(1, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(377, 16);
            this.label3.TabIndex = 8;
            this.label3.Text = "Type first few letters of item code and press enter to search(F4)";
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
            this.toolStrip1.Size = new System.Drawing.Size(1111, 25);
            this.toolStrip1.TabIndex = 18;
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
            // btnActDeact
            // 
            this.btnActDeact.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnActDeact.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnActDeact.ForeColor = System.Drawing.Color.Black;
            this.btnActDeact.Image = global::POS.Properties.Resources.ok;
            this.btnActDeact.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnActDeact.Location = new System.Drawing.Point(742, 516);
            this.btnActDeact.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnActDeact.Name = "btnActDeact";
            this.btnActDeact.Size = new System.Drawing.Size(152, 44);
            this.btnActDeact.TabIndex = 15;
            this.btnActDeact.Text = "Active/Deactive Item";
            this.btnActDeact.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnActDeact.UseVisualStyleBackColor = false;
            this.btnActDeact.Click += new System.EventHandler(this.btnActDeact_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnClose.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Image = global::POS.Properties.Resources.close_icon;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClose.Location = new System.Drawing.Point(1037, 516);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(73, 44);
            this.btnClose.TabIndex = 18;
            this.btnClose.Text = "Clos&e";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnReset
            // 
            this.btnReset.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnReset.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReset.ForeColor = System.Drawing.Color.Black;
            this.btnReset.Image = global::POS.Properties.Resources.refresh;
            this.btnReset.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnReset.Location = new System.Drawing.Point(965, 516);
            this.btnReset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(73, 44);
            this.btnReset.TabIndex = 17;
            this.btnReset.Text = "Reset";
            this.btnReset.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnOk.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.ForeColor = System.Drawing.Color.Black;
            this.btnOk.Image = global::POS.Properties.Resources.ok;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOk.Location = new System.Drawing.Point(893, 516);
            this.btnOk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(73, 44);
            this.btnOk.TabIndex = 16;
            this.btnOk.Text = "Ok";
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Select";
            this.Column1.Name = "Column1";
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column1.Width = 50;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Code";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column2.Width = 75;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Particular";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column3.Width = 280;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "UOM";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column4.Width = 65;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "QOH";
            this.Column5.MaxInputLength = 10;
            this.Column5.Name = "Column5";
            this.Column5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column5.Width = 80;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Free Qty.";
            this.Column8.MaxInputLength = 10;
            this.Column8.Name = "Column8";
            this.Column8.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column8.Width = 80;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Opn. Bal.";
            this.Column6.MaxInputLength = 10;
            this.Column6.Name = "Column6";
            this.Column6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column6.Width = 80;
            // 
            // Column11
            // 
            this.Column11.HeaderText = "MRP";
            this.Column11.MaxInputLength = 10;
            this.Column11.Name = "Column11";
            this.Column11.Width = 90;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "Sale Rate";
            this.Column10.MaxInputLength = 10;
            this.Column10.Name = "Column10";
            this.Column10.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column10.Width = 90;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Pur. Rate";
            this.Column7.MaxInputLength = 10;
            this.Column7.Name = "Column7";
            this.Column7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column7.Width = 90;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Active";
            this.Column9.MaxInputLength = 8;
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column9.Width = 60;
            // 
            // EditBulkProduct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(1111, 562);
            this.Controls.Add(this.btnActDeact);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dgvSETOPNBAL);
            this.Controls.Add(this.rbtnDeselect);
            this.Controls.Add(this.rbtnSelect);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnOk);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "EditBulkProduct";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Bulk Product";
            this.Load += new System.EventHandler(this.set_openingBalance_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Set_OpeningBalance_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSETOPNBAL)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.RadioButton rbtnSelect;
        private System.Windows.Forms.RadioButton rbtnDeselect;
        private System.Windows.Forms.DataGridView dgvSETOPNBAL;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbLocation;
        private System.Windows.Forms.ComboBox cmbCategory;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtSETOPNBAL;
        private System.Windows.Forms.Button btnSET;
        private System.Windows.Forms.Button btnActDeact;
        private System.Windows.Forms.RadioButton rbtnDeactive;
        private System.Windows.Forms.RadioButton rbtnActive;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbItemStatus;
        private System.Windows.Forms.Button btnPUSHTOONLINE;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbSearchBy;
        private System.Windows.Forms.Button btnPUSHTOONLINESINGLE;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
    }
}

namespace POS
{
    partial class ListofUser
    {
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.dgvHELP = new System.Windows.Forms.DataGridView();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.txtCountRecord = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbtnCode = new System.Windows.Forms.RadioButton();
            this.rbtnDesc = new System.Windows.Forms.RadioButton();
            this.rbtnCustId = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code.HeaderText = "Code";
            this.Code.Name = "Code";
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            this.Description.Width = 400;
            this.dgvHELP.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Code, this.Description });
            this.dgvHELP.ReadOnly = true;
            this.dgvHELP.AllowUserToAddRows = false;
            this.dgvHELP.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(8, 32);
            this.label1.Size = new System.Drawing.Size(170, 23);
            this.label1.Text = "Search";
            this.Controls.Add(this.label1);
            this.txtSearch.Location = new System.Drawing.Point(188, 32);
            this.txtSearch.Size = new System.Drawing.Size(170, 23);
            this.Controls.Add(this.txtSearch);
            this.dgvHELP.Location = new System.Drawing.Point(8, 62);
            this.dgvHELP.Size = new System.Drawing.Size(780, 200);
            this.Controls.Add(this.dgvHELP);
            this.btnSelect.Location = new System.Drawing.Point(8, 269);
            this.btnSelect.Size = new System.Drawing.Size(170, 23);
            this.btnSelect.Text = "Select";
            this.Controls.Add(this.btnSelect);
            this.btnClose.Location = new System.Drawing.Point(188, 269);
            this.btnClose.Size = new System.Drawing.Size(170, 23);
            this.btnClose.Text = "Close";
            this.Controls.Add(this.btnClose);
            this.txtCountRecord.Location = new System.Drawing.Point(368, 269);
            this.txtCountRecord.Size = new System.Drawing.Size(170, 23);
            this.Controls.Add(this.txtCountRecord);
            this.label2.Location = new System.Drawing.Point(548, 269);
            this.label2.Size = new System.Drawing.Size(170, 23);
            this.label2.Text = "Records";
            this.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(8, 299);
            this.groupBox2.Size = new System.Drawing.Size(170, 23);
            this.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(188, 299);
            this.groupBox1.Size = new System.Drawing.Size(170, 23);
            this.Controls.Add(this.groupBox1);
            this.rbtnCode.Location = new System.Drawing.Point(368, 299);
            this.rbtnCode.Size = new System.Drawing.Size(170, 23);
            this.rbtnCode.Text = "Code";
            this.Controls.Add(this.rbtnCode);
            this.rbtnDesc.Location = new System.Drawing.Point(548, 299);
            this.rbtnDesc.Size = new System.Drawing.Size(170, 23);
            this.rbtnDesc.Text = "Description";
            this.Controls.Add(this.rbtnDesc);
            this.rbtnCustId.Location = new System.Drawing.Point(8, 329);
            this.rbtnCustId.Size = new System.Drawing.Size(170, 23);
            this.rbtnCustId.Text = "Customer Id";
            this.Controls.Add(this.rbtnCustId);
            this.label3.Location = new System.Drawing.Point(188, 329);
            this.label3.Size = new System.Drawing.Size(170, 23);
            this.label3.Text = "Search By : F1 / F2";
            this.Controls.Add(this.label3);
            this.dgvHELP.RowHeaderMouseDoubleClick += this.dataGridView1_RowHeaderMouseDoubleClick;
            this.txtSearch.TextChanged += this.txtSearch_TextChanged;
            this.dgvHELP.CellContentClick += this.dataGridView1_CellContentClick;
            this.rbtnCode.CheckedChanged += this.rbtnCode_CheckedChanged;
            this.rbtnDesc.CheckedChanged += this.rbtnDesc_CheckedChanged;
            this.rbtnCustId.CheckedChanged += this.rbtnCustId_CheckedChanged;
            this.btnSelect.Click += this.btnSelect_Click;
            this.btnClose.Click += this.btnClose_Click;
            this.dgvHELP.SelectionChanged += this.dataGridView1_SelectionChanged;
            this.dgvHELP.CellDoubleClick += this.dataGridView1_CellDoubleClick;
            this.dgvHELP.KeyDown += this.dataGridView1_KeyDown;
            this.Load += this.ListofUser_Load;
            this.FormClosed += this.ListofUser_FormClosed;
            this.KeyDown += this.ListofUser_KeyDown;
            this.ClientSize = new System.Drawing.Size(820, 367);
            this.KeyPreview = true;
            this.Name = "ListofUser";
            this.ResumeLayout(false);
            this.PerformLayout();
        }


    }
}

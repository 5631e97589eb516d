namespace POS
{
    partial class COMBOITEMCONFIGURATION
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
            this.dgvCONFIGCOMBO = new System.Windows.Forms.DataGridView();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblComboCode = new System.Windows.Forms.Label();
            this.lblComboName = new System.Windows.Forms.Label();
            this.lblComboPrice = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCONFIGCOMBO)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvCONFIGCOMBO
            // 
            this.dgvCONFIGCOMBO.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.dgvCONFIGCOMBO.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCONFIGCOMBO.Location = new System.Drawing.Point(8, 7);
            this.dgvCONFIGCOMBO.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgvCONFIGCOMBO.Name = "dgvCONFIGCOMBO";
            this.dgvCONFIGCOMBO.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvCONFIGCOMBO.Size = new System.Drawing.Size(957, 458);
            this.dgvCONFIGCOMBO.TabIndex = 0;
            this.dgvCONFIGCOMBO.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCONFIGCOMBO_CellContentClick);
            this.dgvCONFIGCOMBO.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvCONFIGCOMBO_CellPainting);
            this.dgvCONFIGCOMBO.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvCONFIGCOMBO_CellValidating);
            this.dgvCONFIGCOMBO.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCONFIGCOMBO_CellValueChanged);
            this.dgvCONFIGCOMBO.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvCONFIGCOMBO_CurrentCellDirtyStateChanged);
            this.dgvCONFIGCOMBO.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvCONFIGCOMBO_DataBindingComplete);
            this.dgvCONFIGCOMBO.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvCONFIGCOMBO_EditingControlShowing);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSave.BackColor = System.Drawing.Color.Indigo;
            this.btnSave.Font = new System.Drawing.Font("Century Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.Yellow;
            this.btnSave.Image = global::POS.Properties.Resources.ok;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSave.Location = new System.Drawing.Point(876, 467);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 52);
            this.btnSave.TabIndex = 44;
            this.btnSave.Text = "DONE";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblComboCode
            // 
            this.lblComboCode.AutoSize = true;
            this.lblComboCode.Font = new System.Drawing.Font("Century Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComboCode.ForeColor = System.Drawing.Color.Purple;
            this.lblComboCode.Location = new System.Drawing.Point(5, 467);
            this.lblComboCode.Name = "lblComboCode";
            this.lblComboCode.Size = new System.Drawing.Size(118, 18);
            this.lblComboCode.TabIndex = 45;
            this.lblComboCode.Text = "Combo Code :";
            // 
            // lblComboName
            // 
            this.lblComboName.AutoSize = true;
            this.lblComboName.Font = new System.Drawing.Font("Century Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComboName.ForeColor = System.Drawing.Color.Purple;
            this.lblComboName.Location = new System.Drawing.Point(5, 492);
            this.lblComboName.Name = "lblComboName";
            this.lblComboName.Size = new System.Drawing.Size(121, 18);
            this.lblComboName.TabIndex = 46;
            this.lblComboName.Text = "Combo Name :";
            // 
            // lblComboPrice
            // 
            this.lblComboPrice.AutoSize = true;
            this.lblComboPrice.Font = new System.Drawing.Font("Century Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComboPrice.ForeColor = System.Drawing.Color.Purple;
            this.lblComboPrice.Location = new System.Drawing.Point(5, 517);
            this.lblComboPrice.Name = "lblComboPrice";
            this.lblComboPrice.Size = new System.Drawing.Size(117, 18);
            this.lblComboPrice.TabIndex = 47;
            this.lblComboPrice.Text = "Combo Price : ";
            // 
            // COMBOITEMCONFIGURATION
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(973, 541);
            this.Controls.Add(this.lblComboPrice);
            this.Controls.Add(this.lblComboName);
            this.Controls.Add(this.lblComboCode);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dgvCONFIGCOMBO);
            this.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "COMBOITEMCONFIGURATION";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "COMBO ITEM CONFIGURATION";
            this.Load += new System.EventHandler(this.COMBOITEMCONFIGURATION_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.COMBOITEMCONFIGURATION_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCONFIGCOMBO)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView dgvCONFIGCOMBO;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblComboCode;
        private System.Windows.Forms.Label lblComboName;
        private System.Windows.Forms.Label lblComboPrice;
    }
}

namespace POS
{
    partial class Table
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Table));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tabletimer = new System.Windows.Forms.Timer(this.components);
            this.lbltt = new System.Windows.Forms.Label();
            this.lblot = new System.Windows.Forms.Label();
            this.lblvt = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 28);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1284, 648);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // lbltt
            // 
            this.lbltt.AutoSize = true;
            this.lbltt.BackColor = System.Drawing.Color.Yellow;
            this.lbltt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbltt.Location = new System.Drawing.Point(3, 3);
            this.lbltt.Name = "lbltt";
            this.lbltt.Size = new System.Drawing.Size(116, 20);
            this.lbltt.TabIndex = 1;
            this.lbltt.Text = "Total Table : 0";
            // 
            // lblot
            // 
            this.lblot.AutoSize = true;
            this.lblot.BackColor = System.Drawing.Color.Red;
            this.lblot.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblot.Location = new System.Drawing.Point(421, 3);
            this.lblot.Name = "lblot";
            this.lblot.Size = new System.Drawing.Size(136, 20);
            this.lblot.TabIndex = 2;
            this.lblot.Text = "Occupy Table : 0";
            // 
            // lblvt
            // 
            this.lblvt.AutoSize = true;
            this.lblvt.BackColor = System.Drawing.Color.Green;
            this.lblvt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblvt.Location = new System.Drawing.Point(851, 3);
            this.lblvt.Name = "lblvt";
            this.lblvt.Size = new System.Drawing.Size(131, 20);
            this.lblvt.TabIndex = 3;
            this.lblvt.Text = "Vacant Table : 0";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripClose });
            this.toolStrip1.Location = new System.Drawing.Point(1200, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Text = "Close";
            this.toolStripClose.Click += new System.EventHandler(this.toolStripClose_Click);
            // 
            // Table
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1284, 676);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.lblvt);
            this.Controls.Add(this.lblot);
            this.Controls.Add(this.lbltt);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Table";
            this.ShowIcon = false;
            this.Text = "DINE IN";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Table_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Table_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Timer tabletimer;
        private System.Windows.Forms.Label lbltt;
        private System.Windows.Forms.Label lblot;
        private System.Windows.Forms.Label lblvt;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
    }
}

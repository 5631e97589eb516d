namespace POS
{
    partial class DiscountMaster
    {
        private void InitializeComponent()
        {
            this.grbRange = new System.Windows.Forms.GroupBox();
            this.cmbPCode = new System.Windows.Forms.ComboBox();
            this.cmbDisc = new System.Windows.Forms.ComboBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.cmbGrp = new System.Windows.Forms.ComboBox();
            this.cmbCat = new System.Windows.Forms.ComboBox();
            this.txtDiscount = new System.Windows.Forms.TextBox();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.txtFrom = new System.Windows.Forms.TextBox();
            this.txtTo = new System.Windows.Forms.TextBox();
            this.dgvDISCOUNT = new System.Windows.Forms.DataGridView();
            this.chkAllItems = new System.Windows.Forms.CheckBox();
            this.checkedListBox2 = new System.Windows.Forms.CheckedListBox();
            this.rbtnFixed = new System.Windows.Forms.RadioButton();
            this.btnReset = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.grbRange.Location = new System.Drawing.Point(8, 32);
            this.grbRange.Size = new System.Drawing.Size(170, 23);
            this.Controls.Add(this.grbRange);
            this.cmbPCode.Location = new System.Drawing.Point(188, 32);
            this.cmbPCode.Size = new System.Drawing.Size(170, 23);
            this.Controls.Add(this.cmbPCode);
            this.cmbDisc.Location = new System.Drawing.Point(368, 32);
            this.cmbDisc.Size = new System.Drawing.Size(170, 23);
            this.Controls.Add(this.cmbDisc);
            this.txtDescription.Location = new System.Drawing.Point(548, 32);
            this.txtDescription.Size = new System.Drawing.Size(170, 23);
            this.Controls.Add(this.txtDescription);
            this.cmbGrp.Location = new System.Drawing.Point(8, 62);
            this.cmbGrp.Size = new System.Drawing.Size(170, 23);
            this.Controls.Add(this.cmbGrp);
            this.cmbCat.Location = new System.Drawing.Point(188, 62);
            this.cmbCat.Size = new System.Drawing.Size(170, 23);
            this.Controls.Add(this.cmbCat);
            this.txtDiscount.Location = new System.Drawing.Point(368, 62);
            this.txtDiscount.Size = new System.Drawing.Size(170, 23);
            this.Controls.Add(this.txtDiscount);
            this.cmbStatus.Location = new System.Drawing.Point(548, 62);
            this.cmbStatus.Size = new System.Drawing.Size(170, 23);
            this.Controls.Add(this.cmbStatus);
            this.txtFrom.Location = new System.Drawing.Point(8, 92);
            this.txtFrom.Size = new System.Drawing.Size(170, 23);
            this.Controls.Add(this.txtFrom);
            this.txtTo.Location = new System.Drawing.Point(188, 92);
            this.txtTo.Size = new System.Drawing.Size(170, 23);
            this.Controls.Add(this.txtTo);
            this.dgvDISCOUNT.Location = new System.Drawing.Point(8, 122);
            this.dgvDISCOUNT.Size = new System.Drawing.Size(780, 200);
            this.Controls.Add(this.dgvDISCOUNT);
            this.chkAllItems.Location = new System.Drawing.Point(8, 329);
            this.chkAllItems.Size = new System.Drawing.Size(170, 23);
            this.chkAllItems.Text = "chkAllItems";
            this.Controls.Add(this.chkAllItems);
            this.checkedListBox2.Location = new System.Drawing.Point(188, 329);
            this.checkedListBox2.Size = new System.Drawing.Size(250, 90);
            this.Controls.Add(this.checkedListBox2);
            this.rbtnFixed.Location = new System.Drawing.Point(448, 329);
            this.rbtnFixed.Size = new System.Drawing.Size(170, 23);
            this.rbtnFixed.Text = "rbtnFixed";
            this.Controls.Add(this.rbtnFixed);
            this.btnReset.Location = new System.Drawing.Point(628, 329);
            this.btnReset.Size = new System.Drawing.Size(170, 23);
            this.btnReset.Text = "btnReset";
            this.Controls.Add(this.btnReset);
            this.rbtnFixed.CheckedChanged += this.rbtnFixed_CheckedChanged;
            this.btnReset.Click += this.btnReset_Click;
            this.ClientSize = new System.Drawing.Size(820, 434);
            this.KeyPreview = true;
            this.Name = "DiscountMaster";
            this.Text = "DISCOUNT MASTER";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox grbRange;
        private System.Windows.Forms.ComboBox cmbPCode;
        private System.Windows.Forms.ComboBox cmbDisc;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.ComboBox cmbGrp;
        private System.Windows.Forms.ComboBox cmbCat;
        private System.Windows.Forms.TextBox txtDiscount;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.TextBox txtFrom;
        private System.Windows.Forms.TextBox txtTo;
        private System.Windows.Forms.DataGridView dgvDISCOUNT;
        private System.Windows.Forms.CheckBox chkAllItems;
        private System.Windows.Forms.CheckedListBox checkedListBox2;
        private System.Windows.Forms.RadioButton rbtnFixed;
        private System.Windows.Forms.Button btnReset;
        private System.ComponentModel.IContainer components;
    }
}

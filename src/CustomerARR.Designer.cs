namespace POS
{
    partial class CustomerARR
    {
        private void InitializeComponent()
        {
            this.label14 = new System.Windows.Forms.Label();
            this.btnWHATSAPP = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label14.Location = new System.Drawing.Point(8, 32);
            this.label14.Size = new System.Drawing.Size(170, 23);
            this.label14.Text = "label14";
            this.Controls.Add(this.label14);
            this.btnWHATSAPP.Location = new System.Drawing.Point(188, 32);
            this.btnWHATSAPP.Size = new System.Drawing.Size(170, 23);
            this.btnWHATSAPP.Text = "btnWHATSAPP";
            this.Controls.Add(this.btnWHATSAPP);
            this.btnWHATSAPP.Click += this.btnWHATSAPP_Click;
            this.ClientSize = new System.Drawing.Size(820, 70);
            this.KeyPreview = true;
            this.Name = "CustomerARR";
            this.Text = "CUSTOMER BILLS";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btnWHATSAPP;
        private System.ComponentModel.IContainer components;
    }
}

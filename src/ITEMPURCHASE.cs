using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Opened by its callers as an owner or a target; its own screen is not in the first commit. It holds only what they use.
    /// </summary>
    public class ITEMPURCHASE : Form
    {
        public ComboBox cmbFICode;
        public ComboBox cmbTICode;
        private Label lblFICode;
        private Label lblTICode;

        public ITEMPURCHASE()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string name)
        {
            cmbFICode.Text = code;
            lblFICode.Text = name;
        }

        public void PassValue1(string code, string name)
        {
            cmbTICode.Text = code;
            lblTICode.Text = name;
        }

        private void InitializeComponent()
        {
            cmbFICode = new ComboBox();
            cmbTICode = new ComboBox();
            lblFICode = new Label();
            lblTICode = new Label();
            SuspendLayout();
            cmbFICode.Location = new Point(12, 12);
            cmbFICode.Name = "cmbFICode";
            cmbFICode.Size = new Size(150, 22);
            cmbFICode.TabIndex = 0;
            lblFICode.Location = new Point(170, 15);
            lblFICode.AutoSize = true;
            Controls.Add(cmbFICode);
            Controls.Add(lblFICode);
            cmbTICode.Location = new Point(12, 42);
            cmbTICode.Name = "cmbTICode";
            cmbTICode.Size = new Size(150, 22);
            cmbTICode.TabIndex = 1;
            lblTICode.Location = new Point(170, 45);
            lblTICode.AutoSize = true;
            Controls.Add(cmbTICode);
            Controls.Add(lblTICode);
            ClientSize = new Size(400, 120);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ITEM PURCHASE";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

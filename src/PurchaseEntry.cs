using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Opened by its callers as an owner or a target; its own screen is not in the first commit. It holds only what they use.
    /// </summary>
    public class PurchaseEntry : Form
    {
        private string userlevel, userid;
        public TextBox txtSupCode;
        public TextBox txtCode;
        public TextBox txtRate;
        public TextBox txtRefNo;
        public TextBox txtPONO;
        private Label lblSupCode;
        private Label lblCode;
        private Label lblRefNo;
        private Label lblPONO;

        public PurchaseEntry()
        {
            InitializeComponent();
        }

        public void LevelDATA(string level, string passuid)
        {
            userlevel = level;
            userid = passuid;
        }

        public void PassValue(string code, string name)
        {
            txtSupCode.Text = code;
            lblSupCode.Text = name;
        }

        public void PassValue2(string code, string name)
        {
            txtCode.Text = code;
            lblCode.Text = name;
        }

        public void PassValue3(string code, string name)
        {
            txtRefNo.Text = code;
            lblRefNo.Text = name;
        }

        public void PassValue4(string code, string name)
        {
            txtPONO.Text = code;
            lblPONO.Text = name;
        }

        private void InitializeComponent()
        {
            txtSupCode = new TextBox();
            txtCode = new TextBox();
            txtRate = new TextBox();
            txtRefNo = new TextBox();
            txtPONO = new TextBox();
            lblSupCode = new Label();
            lblCode = new Label();
            lblRefNo = new Label();
            lblPONO = new Label();
            SuspendLayout();
            txtSupCode.Location = new Point(12, 12);
            txtSupCode.Name = "txtSupCode";
            txtSupCode.Size = new Size(150, 22);
            txtSupCode.TabIndex = 0;
            lblSupCode.Location = new Point(170, 15);
            lblSupCode.AutoSize = true;
            Controls.Add(txtSupCode);
            Controls.Add(lblSupCode);
            txtCode.Location = new Point(12, 42);
            txtCode.Name = "txtCode";
            txtCode.Size = new Size(150, 22);
            txtCode.TabIndex = 1;
            lblCode.Location = new Point(170, 45);
            lblCode.AutoSize = true;
            Controls.Add(txtCode);
            Controls.Add(lblCode);
            txtRate.Location = new Point(12, 72);
            txtRate.Name = "txtRate";
            txtRate.Size = new Size(150, 22);
            txtRate.TabIndex = 2;
            Controls.Add(txtRate);
            txtRefNo.Location = new Point(12, 102);
            txtRefNo.Name = "txtRefNo";
            txtRefNo.Size = new Size(150, 22);
            txtRefNo.TabIndex = 3;
            lblRefNo.Location = new Point(170, 105);
            lblRefNo.AutoSize = true;
            Controls.Add(txtRefNo);
            Controls.Add(lblRefNo);
            txtPONO.Location = new Point(12, 132);
            txtPONO.Name = "txtPONO";
            txtPONO.Size = new Size(150, 22);
            txtPONO.TabIndex = 4;
            lblPONO.Location = new Point(170, 135);
            lblPONO.AutoSize = true;
            Controls.Add(txtPONO);
            Controls.Add(lblPONO);
            ClientSize = new Size(400, 172);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "PURCHASE ENTRY";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

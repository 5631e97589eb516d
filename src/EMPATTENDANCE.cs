using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Opened by its callers as an owner or a target; its own screen is not in the first commit. It holds only what they use.
    /// </summary>
    public class EMPATTENDANCE : Form
    {
        public TextBox txtEMPID;
        private Label lblEMPID;

        public EMPATTENDANCE()
        {
            InitializeComponent();
        }

        public void PassEmpId(string code, string name)
        {
            txtEMPID.Text = code;
            lblEMPID.Text = name;
        }

        private void InitializeComponent()
        {
            txtEMPID = new TextBox();
            lblEMPID = new Label();
            SuspendLayout();
            txtEMPID.Location = new Point(12, 12);
            txtEMPID.Name = "txtEMPID";
            txtEMPID.Size = new Size(150, 22);
            txtEMPID.TabIndex = 0;
            lblEMPID.Location = new Point(170, 15);
            lblEMPID.AutoSize = true;
            Controls.Add(txtEMPID);
            Controls.Add(lblEMPID);
            ClientSize = new Size(400, 120);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "EMPLOYEE ATTENDANCE";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

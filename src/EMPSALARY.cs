/*
 * Holds a from and a to employee range. PassFrmEmpId and PassToEmpId each write a code into a
 * public text box, where callers can read it back, and the matching name into the private label
 * beside it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Opened by its callers as an owner or a target; its own screen is not in the first commit. It holds only what they use.
    /// </summary>
    public class EMPSALARY : Form
    {
        public TextBox txtfrmEMP;
        public TextBox txttoEMP;
        private Label lblfrmEMP;
        private Label lbltoEMP;

        public EMPSALARY()
        {
            InitializeComponent();
        }

        public void PassFrmEmpId(string code, string name)
        {
            txtfrmEMP.Text = code;
            lblfrmEMP.Text = name;
        }

        public void PassToEmpId(string code, string name)
        {
            txttoEMP.Text = code;
            lbltoEMP.Text = name;
        }

        private void InitializeComponent()
        {
            txtfrmEMP = new TextBox();
            txttoEMP = new TextBox();
            lblfrmEMP = new Label();
            lbltoEMP = new Label();
            SuspendLayout();
            txtfrmEMP.Location = new Point(12, 12);
            txtfrmEMP.Name = "txtfrmEMP";
            txtfrmEMP.Size = new Size(150, 22);
            txtfrmEMP.TabIndex = 0;
            lblfrmEMP.Location = new Point(170, 15);
            lblfrmEMP.AutoSize = true;
            Controls.Add(txtfrmEMP);
            Controls.Add(lblfrmEMP);
            txttoEMP.Location = new Point(12, 42);
            txttoEMP.Name = "txttoEMP";
            txttoEMP.Size = new Size(150, 22);
            txttoEMP.TabIndex = 1;
            lbltoEMP.Location = new Point(170, 45);
            lbltoEMP.AutoSize = true;
            Controls.Add(txttoEMP);
            Controls.Add(lbltoEMP);
            ClientSize = new Size(400, 120);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "EMPLOYEE SALARY";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

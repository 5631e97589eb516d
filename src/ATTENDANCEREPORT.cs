/*
 * Holds a from and a to employee code, each a combo box with a name label beside it. PassFrmEmpId
 * fills the from pair and PassToEmpId the to pair, setting the combo's text rather than selecting
 * a list item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Opened by its callers as an owner or a target; its own screen is not in the first commit. It holds only what they use.
    /// </summary>
    public class ATTENDANCEREPORT : Form
    {
        public ComboBox cmbFrmCode;
        public ComboBox cmbToCode;
        private Label lblFrmCode;
        private Label lblToCode;

        public ATTENDANCEREPORT()
        {
            InitializeComponent();
        }

        public void PassFrmEmpId(string code, string name)
        {
            cmbFrmCode.Text = code;
            lblFrmCode.Text = name;
        }

        public void PassToEmpId(string code, string name)
        {
            cmbToCode.Text = code;
            lblToCode.Text = name;
        }

        private void InitializeComponent()
        {
            cmbFrmCode = new ComboBox();
            cmbToCode = new ComboBox();
            lblFrmCode = new Label();
            lblToCode = new Label();
            SuspendLayout();
            cmbFrmCode.Location = new Point(12, 12);
            cmbFrmCode.Name = "cmbFrmCode";
            cmbFrmCode.Size = new Size(150, 22);
            cmbFrmCode.TabIndex = 0;
            lblFrmCode.Location = new Point(170, 15);
            lblFrmCode.AutoSize = true;
            Controls.Add(cmbFrmCode);
            Controls.Add(lblFrmCode);
            cmbToCode.Location = new Point(12, 42);
            cmbToCode.Name = "cmbToCode";
            cmbToCode.Size = new Size(150, 22);
            cmbToCode.TabIndex = 1;
            lblToCode.Location = new Point(170, 45);
            lblToCode.AutoSize = true;
            Controls.Add(cmbToCode);
            Controls.Add(lblToCode);
            ClientSize = new Size(400, 120);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ATTENDANCE REPORT";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Opened by its callers as an owner or a target; its own screen is not in the first commit. It holds only what they use.
    /// </summary>
    public class ChangeItemCode : Form
    {
        public ComboBox cmbICode;
        private Label lblICode;

        public ChangeItemCode()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string name)
        {
            cmbICode.Text = code;
            lblICode.Text = name;
        }

        private void InitializeComponent()
        {
            cmbICode = new ComboBox();
            lblICode = new Label();
            SuspendLayout();
            cmbICode.Location = new Point(12, 12);
            cmbICode.Name = "cmbICode";
            cmbICode.Size = new Size(150, 22);
            cmbICode.TabIndex = 0;
            lblICode.Location = new Point(170, 15);
            lblICode.AutoSize = true;
            Controls.Add(cmbICode);
            Controls.Add(lblICode);
            ClientSize = new Size(400, 120);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "CHANGE ITEM CODE";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

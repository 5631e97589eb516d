using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Opened by its callers as an owner or a target; its own screen is not in the first commit. It holds only what they use.
    /// </summary>
    public class UnitofMeasurement : Form
    {
        public ComboBox cmbUOMCode;
        private Label lblUOMCode;

        public UnitofMeasurement()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string name)
        {
            cmbUOMCode.Text = code;
            lblUOMCode.Text = name;
        }

        private void InitializeComponent()
        {
            cmbUOMCode = new ComboBox();
            lblUOMCode = new Label();
            SuspendLayout();
            cmbUOMCode.Location = new Point(12, 12);
            cmbUOMCode.Name = "cmbUOMCode";
            cmbUOMCode.Size = new Size(150, 22);
            cmbUOMCode.TabIndex = 0;
            lblUOMCode.Location = new Point(170, 15);
            lblUOMCode.AutoSize = true;
            Controls.Add(cmbUOMCode);
            Controls.Add(lblUOMCode);
            ClientSize = new Size(400, 120);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "UNIT OF MEASUREMENT";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

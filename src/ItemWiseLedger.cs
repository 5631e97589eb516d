/*
 * Holds a from and a to code, each a combo box with a name label to its right; PassValue fills the
 * upper pair and PassValue1 the lower pair.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Opened by its callers as an owner or a target; its own screen is not in the first commit. It holds only what they use.
    /// </summary>
    public class ItemWiseLedger : Form
    {
        public ComboBox cmbFrmCode;
        public ComboBox cmbtoCode;
        private Label lblFrmCode;
        private Label lbltoCode;

        public ItemWiseLedger()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string name)
        {
            // No items are ever added to the combo box, so this sets only its editable text.
            cmbFrmCode.Text = code;
            lblFrmCode.Text = name;
        }

        public void PassValue1(string code, string name)
        {
            cmbtoCode.Text = code;
            lbltoCode.Text = name;
        }

        private void InitializeComponent()
        {
            cmbFrmCode = new ComboBox();
            cmbtoCode = new ComboBox();
            lblFrmCode = new Label();
            lbltoCode = new Label();
            SuspendLayout();
            cmbFrmCode.Location = new Point(12, 12);
            cmbFrmCode.Name = "cmbFrmCode";
            cmbFrmCode.Size = new Size(150, 22);
            cmbFrmCode.TabIndex = 0;
            lblFrmCode.Location = new Point(170, 15);
            lblFrmCode.AutoSize = true;
            Controls.Add(cmbFrmCode);
            Controls.Add(lblFrmCode);
            cmbtoCode.Location = new Point(12, 42);
            cmbtoCode.Name = "cmbtoCode";
            cmbtoCode.Size = new Size(150, 22);
            cmbtoCode.TabIndex = 1;
            lbltoCode.Location = new Point(170, 45);
            lbltoCode.AutoSize = true;
            Controls.Add(cmbtoCode);
            Controls.Add(lbltoCode);
            ClientSize = new Size(400, 120);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ITEM WISE LEDGER";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

/*
 * Holds a from-item and a to-item field for other forms to fill. Each public PassValue method
 * writes a picked code into one combo box and the matching name into the label beside it, with no
 * lookup or check here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Opened by its callers as an owner or a target; its own screen is not in the first commit. It holds only what they use.
    /// </summary>
    public class SalePurchaseConsolidate : Form
    {
        public ComboBox cmbfrmitem;
        public ComboBox cmbtoitem;
        private Label lblfrmitem;
        private Label lbltoitem;

        public SalePurchaseConsolidate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the top row at y 12; PassValue1 fills the row below it.
        /// </summary>
        public void PassValue(string code, string name)
        {
            cmbfrmitem.Text = code;
            lblfrmitem.Text = name;
        }

        public void PassValue1(string code, string name)
        {
            cmbtoitem.Text = code;
            lbltoitem.Text = name;
        }

        private void InitializeComponent()
        {
            cmbfrmitem = new ComboBox();
            cmbtoitem = new ComboBox();
            lblfrmitem = new Label();
            lbltoitem = new Label();
            SuspendLayout();
            cmbfrmitem.Location = new Point(12, 12);
            cmbfrmitem.Name = "cmbfrmitem";
            cmbfrmitem.Size = new Size(150, 22);
            cmbfrmitem.TabIndex = 0;
            lblfrmitem.Location = new Point(170, 15);
            lblfrmitem.AutoSize = true;
            Controls.Add(cmbfrmitem);
            Controls.Add(lblfrmitem);
            cmbtoitem.Location = new Point(12, 42);
            cmbtoitem.Name = "cmbtoitem";
            cmbtoitem.Size = new Size(150, 22);
            cmbtoitem.TabIndex = 1;
            lbltoitem.Location = new Point(170, 45);
            lbltoitem.AutoSize = true;
            Controls.Add(cmbtoitem);
            Controls.Add(lbltoitem);
            ClientSize = new Size(400, 120);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "SALE PURCHASE CONSOLIDATE";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

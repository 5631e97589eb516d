/*
 * Holds four code fields, two combo boxes and then two text boxes, each with a label to its right,
 * for other forms to fill. Each PassValue method writes a code into one field and a name into that
 * field's label, with no check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Opened by its callers as an owner or a target; its own screen is not in the first commit. It holds only what they use.
    /// </summary>
    public class SupplierWiseItems : Form
    {
        public ComboBox cmbFSupp;
        public ComboBox cmbTSupp;
        public TextBox txtFItem;
        public TextBox txtTItem;
        private Label lblFSupp;
        private Label lblTSupp;
        private Label lblFItem;
        private Label lblTItem;

        public SupplierWiseItems()
        {
            InitializeComponent();
        }

        public void PassValue1(string code, string name)
        {
            cmbFSupp.Text = code;
            lblFSupp.Text = name;
        }

        /// <summary>
        /// PassValue5 fills the second row (cmbTSupp) and PassValue4 fills the fourth; the numbers
        /// in the method names do not follow the row order.
        /// </summary>
        public void PassValue5(string code, string name)
        {
            cmbTSupp.Text = code;
            lblTSupp.Text = name;
        }

        public void PassValue2(string code, string name)
        {
            txtFItem.Text = code;
            lblFItem.Text = name;
        }

        public void PassValue4(string code, string name)
        {
            txtTItem.Text = code;
            lblTItem.Text = name;
        }

        private void InitializeComponent()
        {
            cmbFSupp = new ComboBox();
            cmbTSupp = new ComboBox();
            txtFItem = new TextBox();
            txtTItem = new TextBox();
            lblFSupp = new Label();
            lblTSupp = new Label();
            lblFItem = new Label();
            lblTItem = new Label();
            SuspendLayout();
            cmbFSupp.Location = new Point(12, 12);
            cmbFSupp.Name = "cmbFSupp";
            cmbFSupp.Size = new Size(150, 22);
            cmbFSupp.TabIndex = 0;
            lblFSupp.Location = new Point(170, 15);
            lblFSupp.AutoSize = true;
            Controls.Add(cmbFSupp);
            Controls.Add(lblFSupp);
            cmbTSupp.Location = new Point(12, 42);
            cmbTSupp.Name = "cmbTSupp";
            cmbTSupp.Size = new Size(150, 22);
            cmbTSupp.TabIndex = 1;
            lblTSupp.Location = new Point(170, 45);
            lblTSupp.AutoSize = true;
            Controls.Add(cmbTSupp);
            Controls.Add(lblTSupp);
            txtFItem.Location = new Point(12, 72);
            txtFItem.Name = "txtFItem";
            txtFItem.Size = new Size(150, 22);
            txtFItem.TabIndex = 2;
            lblFItem.Location = new Point(170, 75);
            lblFItem.AutoSize = true;
            Controls.Add(txtFItem);
            Controls.Add(lblFItem);
            txtTItem.Location = new Point(12, 102);
            txtTItem.Name = "txtTItem";
            txtTItem.Size = new Size(150, 22);
            txtTItem.TabIndex = 3;
            lblTItem.Location = new Point(170, 105);
            lblTItem.AutoSize = true;
            Controls.Add(txtTItem);
            Controls.Add(lblTItem);
            ClientSize = new Size(400, 142);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "SUPPLIER WISE ITEMS";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

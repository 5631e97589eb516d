/*
 * Holds four text boxes stacked one above another, each with a label to its right, for other forms
 * to fill. PassValue through PassValue3 each write a code into one box and a name into its label,
 * in top-to-bottom order, and nothing is checked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Opened by its callers as an owner or a target; its own screen is not in the first commit. It holds only what they use.
    /// </summary>
    public class TransactionChecklist : Form
    {
        public TextBox txtfrmsupplier;
        public TextBox txttoSupplier;
        public TextBox txtfrmItem;
        public TextBox txttoItem;
        private Label lblfrmsupplier;
        private Label lbltoSupplier;
        private Label lblfrmItem;
        private Label lbltoItem;

        public TransactionChecklist()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string name)
        {
            txtfrmsupplier.Text = code;
            lblfrmsupplier.Text = name;
        }

        public void PassValue1(string code, string name)
        {
            txttoSupplier.Text = code;
            lbltoSupplier.Text = name;
        }

        public void PassValue2(string code, string name)
        {
            txtfrmItem.Text = code;
            lblfrmItem.Text = name;
        }

        public void PassValue3(string code, string name)
        {
            txttoItem.Text = code;
            lbltoItem.Text = name;
        }

        /// <summary>
        /// Rows step down 30 pixels, from y 12 to y 102. Each label sits at x 170, three pixels
        /// below its box, and TabIndex 0 to 3 follows the same top-to-bottom order.
        /// </summary>
        private void InitializeComponent()
        {
            txtfrmsupplier = new TextBox();
            txttoSupplier = new TextBox();
            txtfrmItem = new TextBox();
            txttoItem = new TextBox();
            lblfrmsupplier = new Label();
            lbltoSupplier = new Label();
            lblfrmItem = new Label();
            lbltoItem = new Label();
            SuspendLayout();
            txtfrmsupplier.Location = new Point(12, 12);
            txtfrmsupplier.Name = "txtfrmsupplier";
            txtfrmsupplier.Size = new Size(150, 22);
            txtfrmsupplier.TabIndex = 0;
            lblfrmsupplier.Location = new Point(170, 15);
            lblfrmsupplier.AutoSize = true;
            Controls.Add(txtfrmsupplier);
            Controls.Add(lblfrmsupplier);
            txttoSupplier.Location = new Point(12, 42);
            txttoSupplier.Name = "txttoSupplier";
            txttoSupplier.Size = new Size(150, 22);
            txttoSupplier.TabIndex = 1;
            lbltoSupplier.Location = new Point(170, 45);
            lbltoSupplier.AutoSize = true;
            Controls.Add(txttoSupplier);
            Controls.Add(lbltoSupplier);
            txtfrmItem.Location = new Point(12, 72);
            txtfrmItem.Name = "txtfrmItem";
            txtfrmItem.Size = new Size(150, 22);
            txtfrmItem.TabIndex = 2;
            lblfrmItem.Location = new Point(170, 75);
            lblfrmItem.AutoSize = true;
            Controls.Add(txtfrmItem);
            Controls.Add(lblfrmItem);
            txttoItem.Location = new Point(12, 102);
            txttoItem.Name = "txttoItem";
            txttoItem.Size = new Size(150, 22);
            txttoItem.TabIndex = 3;
            lbltoItem.Location = new Point(170, 105);
            lbltoItem.AutoSize = true;
            Controls.Add(txttoItem);
            Controls.Add(lbltoItem);
            ClientSize = new Size(400, 142);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "TRANSACTION CHECKLIST";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

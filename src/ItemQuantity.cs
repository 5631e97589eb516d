/*
 * Holds a from and a to item code, each a combo box with a name label to its right; PassValue
 * fills the upper pair and PassValue1 the lower pair.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Opened by its callers as an owner or a target; its own screen is not in the first commit. It holds only what they use.
    /// </summary>
    public class ItemQuantity : Form
    {
        public ComboBox cmbFrmItem;
        public ComboBox cmbToItem;
        private Label lblFrmItem;
        private Label lblToItem;

        public ItemQuantity()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string name)
        {
            // The combo box never gets any items, so this sets only its editable text.
            cmbFrmItem.Text = code;
            lblFrmItem.Text = name;
        }

        public void PassValue1(string code, string name)
        {
            cmbToItem.Text = code;
            lblToItem.Text = name;
        }

        private void InitializeComponent()
        {
            cmbFrmItem = new ComboBox();
            cmbToItem = new ComboBox();
            lblFrmItem = new Label();
            lblToItem = new Label();
            SuspendLayout();
            cmbFrmItem.Location = new Point(12, 12);
            cmbFrmItem.Name = "cmbFrmItem";
            cmbFrmItem.Size = new Size(150, 22);
            cmbFrmItem.TabIndex = 0;
            lblFrmItem.Location = new Point(170, 15);
            lblFrmItem.AutoSize = true;
            Controls.Add(cmbFrmItem);
            Controls.Add(lblFrmItem);
            cmbToItem.Location = new Point(12, 42);
            cmbToItem.Name = "cmbToItem";
            cmbToItem.Size = new Size(150, 22);
            cmbToItem.TabIndex = 1;
            lblToItem.Location = new Point(170, 45);
            lblToItem.AutoSize = true;
            Controls.Add(cmbToItem);
            Controls.Add(lblToItem);
            ClientSize = new Size(400, 120);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ITEM QUANTITY";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

/*
 * Holds a from and a to customer picker that callers fill in. PassValue sets the from pair and
 * PassValue1 sets the to pair. Each writes the code into its public combo box, where callers can
 * read it back, and the name into the label beside it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Opened by its callers as an owner or a target; its own screen is not in the first commit. It holds only what they use.
    /// </summary>
    public class CustomerAmount : Form
    {
        public ComboBox cmbFrmCust;
        public ComboBox cmbToCust;
        private Label lblFrmCust;
        private Label lblToCust;

        public CustomerAmount()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string name)
        {
            cmbFrmCust.Text = code;
            lblFrmCust.Text = name;
        }

        public void PassValue1(string code, string name)
        {
            cmbToCust.Text = code;
            lblToCust.Text = name;
        }

        private void InitializeComponent()
        {
            cmbFrmCust = new ComboBox();
            cmbToCust = new ComboBox();
            lblFrmCust = new Label();
            lblToCust = new Label();
            SuspendLayout();
            cmbFrmCust.Location = new Point(12, 12);
            cmbFrmCust.Name = "cmbFrmCust";
            cmbFrmCust.Size = new Size(150, 22);
            cmbFrmCust.TabIndex = 0;
            lblFrmCust.Location = new Point(170, 15);
            lblFrmCust.AutoSize = true;
            Controls.Add(cmbFrmCust);
            Controls.Add(lblFrmCust);
            cmbToCust.Location = new Point(12, 42);
            cmbToCust.Name = "cmbToCust";
            cmbToCust.Size = new Size(150, 22);
            cmbToCust.TabIndex = 1;
            lblToCust.Location = new Point(170, 45);
            lblToCust.AutoSize = true;
            Controls.Add(cmbToCust);
            Controls.Add(lblToCust);
            ClientSize = new Size(400, 120);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "CUSTOMER AMOUNT";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

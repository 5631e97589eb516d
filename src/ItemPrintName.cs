using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Edits the name and description an item prints with for the item open in Item Master;
    /// Item Master's save writes them (Item_PrintName, Item_PrintDescription).
    /// </summary>
    public class ItemPrintName : Form
    {
        private ItemMaster ownerForm;
        private string frmnm, icode, poscode, defloc, session, firm;
        private Label lblITEM;
        private TextBox txtPRINTNAME, txtPRINTDESC;
        private Button btnSAVE;

        public ItemPrintName(ItemMaster ownerForm)
        {
            this.ownerForm = ownerForm;
            InitializeComponent();
        }

        /// <summary>
        /// Copies trimmed text out of Item Master's boxes at call time, so later edits there do not
        /// reach this form. The label shows the code and the name joined by " - ".
        /// </summary>
        public void DATA(string frmname, TextBox itemcode, TextBox itemname, ComboBox pcode, string loc, string ssn, string fm)
        {
            frmnm = frmname;
            icode = itemcode.Text.Trim();
            lblITEM.Text = icode + " - " + itemname.Text.Trim();
            poscode = pcode.Text.Trim();
            defloc = loc;
            session = ssn;
            firm = fm;
        }

        private void ItemPrintName_Load(object sender, EventArgs e)
        {
            // Load shows the owner's current values, so a second opening starts from whatever the
            // last SAVE left.
            txtPRINTNAME.Text = ownerForm.prdctprntnm;
            txtPRINTDESC.Text = ownerForm.prdctprntdesc;
        }

        private void btnSAVE_Click(object sender, EventArgs e)
        {
            // Only SAVE writes back to the owner. Closing the window any other way leaves Item
            // Master's values as they were.
            ownerForm.prdctprntnm = txtPRINTNAME.Text.Trim();
            ownerForm.prdctprntdesc = txtPRINTDESC.Text.Trim();
            Close();
        }

        private void InitializeComponent()
        {
            lblITEM = new Label();
            txtPRINTNAME = new TextBox();
            txtPRINTDESC = new TextBox();
            btnSAVE = new Button();
            SuspendLayout();
            lblITEM.AutoSize = true;
            lblITEM.Location = new Point(12, 12);
            txtPRINTNAME.Location = new Point(12, 40);
            txtPRINTNAME.MaxLength = 80;
            txtPRINTNAME.Size = new Size(360, 22);
            txtPRINTNAME.TabIndex = 0;
            txtPRINTDESC.Location = new Point(12, 70);
            txtPRINTDESC.MaxLength = 300;
            txtPRINTDESC.Multiline = true;
            txtPRINTDESC.Size = new Size(360, 60);
            txtPRINTDESC.TabIndex = 1;
            btnSAVE.Location = new Point(297, 140);
            btnSAVE.Size = new Size(75, 30);
            btnSAVE.TabIndex = 2;
            btnSAVE.Text = "SAVE";
            btnSAVE.Click += new EventHandler(btnSAVE_Click);
            ClientSize = new Size(384, 182);
            Controls.Add(lblITEM);
            Controls.Add(txtPRINTNAME);
            Controls.Add(txtPRINTDESC);
            Controls.Add(btnSAVE);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ITEM PRINT NAME";
            Load += new EventHandler(ItemPrintName_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Edits the name and description an item prints with (Item_PrintName and
    /// Item_PrintDescription of APOS_PurchaseMaster) for the item open in Item Master.
    /// </summary>
    public class ItemPrintName : Form
    {
        private ItemMaster ownerForm;
        private SqlConnection con = new SqlConnection();
        private DataLAccess dlac = new DataLAccess();
        private SqlDataAdapter da;
        private SqlCommand cmd;
        private DataSet ds;
        private string frmnm, icode, poscode, defloc, session, firm;
        private Label lblITEM;
        private TextBox txtPRINTNAME, txtPRINTDESC;
        private Button btnSAVE;

        public ItemPrintName(ItemMaster ownerForm)
        {
            this.ownerForm = ownerForm;
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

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
            try
            {
                string str = "select Item_PrintName,Item_PrintDescription from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", icode);
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_PurchaseMaster");
                if (ds.Tables["APOS_PurchaseMaster"].Rows.Count > 0)
                {
                    txtPRINTNAME.Text = ds.Tables["APOS_PurchaseMaster"].Rows[0]["Item_PrintName"].ToString();
                    txtPRINTDESC.Text = ds.Tables["APOS_PurchaseMaster"].Rows[0]["Item_PrintDescription"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                con.Open();
                string str = "update APOS_PurchaseMaster set Item_PrintName=@Item_PrintName,Item_PrintDescription=@Item_PrintDescription where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                cmd = new SqlCommand(str, con);
                cmd.Parameters.AddWithValue("@Item_PrintName", txtPRINTNAME.Text.Trim());
                cmd.Parameters.AddWithValue("@Item_PrintDescription", txtPRINTDESC.Text.Trim());
                cmd.Parameters.AddWithValue("@Item_Code", icode);
                cmd.Parameters.AddWithValue("@Location", defloc);
                cmd.Parameters.AddWithValue("@Firm", firm);
                int n = cmd.ExecuteNonQuery();
                MessageBox.Show(n > 0 ? "PRINT NAME SAVED" : "SAVE THE ITEM FIRST");
                if (n > 0)
                    Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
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

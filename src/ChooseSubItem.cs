using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Chooser for an item that has sub-items: lists the active items of the sale point whose code
    /// starts with the typed code, and puts the chosen code back into the owner's code box.
    /// </summary>
    public class ChooseSubItem : Form
    {
        private OrderBooking ownerForm;
        private SqlConnection con = new SqlConnection();
        private DataLAccess dlac = new DataLAccess();
        private SqlDataAdapter da;
        private TextBox txtCode;
        private string date, frmtype, poscode, defloc, firm;
        private DataGridView dgvITEM;

        public ChooseSubItem(OrderBooking ownerForm)
        {
            this.ownerForm = ownerForm;
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        public void IDATA(TextBox code, string dt, string ftype, ComboBox pos, string loc, string fm)
        {
            txtCode = code;
            date = dt;
            frmtype = ftype;
            poscode = pos.Text.Trim();
            defloc = loc;
            firm = fm;
        }

        private void ChooseSubItem_Load(object sender, EventArgs e)
        {
            try
            {
                string str = "select Item_Code,Description,Rate from APOS_Item_Master where Item_Code like @Item_Code and POS_Code=@POS_Code and Active='Y' and Firm=@Firm";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim() + "%");
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                DataTable dt = new DataTable();
                da.Fill(dt);
                dgvITEM.DataSource = dt;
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

        private void dgvITEM_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            txtCode.Text = dgvITEM[0, e.RowIndex].Value.ToString();
            Owner.Enabled = true;
            txtCode.Focus();
            Close();
        }

        private void ChooseSubItem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Owner.Enabled = true;
                txtCode.Focus();
                Close();
            }
        }

        private void InitializeComponent()
        {
            dgvITEM = new DataGridView();
            SuspendLayout();
            dgvITEM.AllowUserToAddRows = false;
            dgvITEM.Dock = DockStyle.Fill;
            dgvITEM.ReadOnly = true;
            dgvITEM.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvITEM.CellDoubleClick += new DataGridViewCellEventHandler(dgvITEM_CellDoubleClick);
            ClientSize = new Size(450, 300);
            Controls.Add(dgvITEM);
            KeyPreview = true;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "CHOOSE SUB ITEM";
            Load += new EventHandler(ChooseSubItem_Load);
            KeyDown += new KeyEventHandler(ChooseSubItem_KeyDown);
            ResumeLayout(false);
        }
    }
}

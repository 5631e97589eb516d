using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Brand master (APOS_Brand): lists the brands and adds a new one; a double-clicked brand is
    /// written back into the owner's combo box.
    /// </summary>
    public class Brand : Form
    {
        private CustomerProfile ownerForm;
        private ItemMaster ownerForm1;
        private SqlConnection con = new SqlConnection();
        private DataLAccess dlac = new DataLAccess();
        private SqlDataAdapter da;
        private SqlCommand cmd;
        private string str;
        private ComboBox cmbCode;
        private ListBox lstBRAND;
        private TextBox txtBRAND;
        private Button btnSAVE;

        public Brand(CustomerProfile ownerForm)
        {
            this.ownerForm = ownerForm;
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        public Brand(ItemMaster ownerForm1)
        {
            this.ownerForm1 = ownerForm1;
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        public void TXTData(string str1, ComboBox code)
        {
            str = str1;
            cmbCode = code;
        }

        private void LoadBrands()
        {
            try
            {
                da = new SqlDataAdapter("select Brand_Description from APOS_Brand order by Brand_Description", con);
                DataTable dt = new DataTable();
                da.Fill(dt);
                lstBRAND.Items.Clear();
                foreach (DataRow dr in dt.Rows)
                    lstBRAND.Items.Add(dr["Brand_Description"].ToString());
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
            if (string.IsNullOrEmpty(txtBRAND.Text.Trim()))
                return;
            if (lstBRAND.Items.Contains(txtBRAND.Text.Trim()))
            {
                MessageBox.Show("BRAND ALREADY EXISTS");
                return;
            }
            try
            {
                con.Open();
                cmd = new SqlCommand("insert into APOS_Brand(Brand_Description) values(@Brand_Description)", con);
                cmd.Parameters.AddWithValue("@Brand_Description", txtBRAND.Text.Trim());
                cmd.ExecuteNonQuery();
                txtBRAND.Text = "";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
            LoadBrands();
        }

        private void lstBRAND_DoubleClick(object sender, EventArgs e)
        {
            if (lstBRAND.SelectedItem == null)
                return;
            cmbCode.Text = lstBRAND.SelectedItem.ToString();
            Owner.Enabled = true;
            cmbCode.Focus();
            Close();
        }

        private void InitializeComponent()
        {
            lstBRAND = new ListBox();
            txtBRAND = new TextBox();
            btnSAVE = new Button();
            SuspendLayout();
            txtBRAND.Location = new Point(12, 12);
            txtBRAND.Size = new Size(180, 22);
            txtBRAND.TabIndex = 0;
            btnSAVE.Location = new Point(198, 10);
            btnSAVE.Size = new Size(75, 26);
            btnSAVE.TabIndex = 1;
            btnSAVE.Text = "SAVE";
            btnSAVE.Click += new EventHandler(btnSAVE_Click);
            lstBRAND.Location = new Point(12, 42);
            lstBRAND.Size = new Size(261, 200);
            lstBRAND.DoubleClick += new EventHandler(lstBRAND_DoubleClick);
            ClientSize = new Size(285, 254);
            Controls.Add(txtBRAND);
            Controls.Add(btnSAVE);
            Controls.Add(lstBRAND);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "BRAND";
            Load += new EventHandler(delegate { LoadBrands(); });
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

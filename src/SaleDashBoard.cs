using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// POS billing dashboard: holds the signed-in user's details (read by Table) and opens the table floor.
    /// </summary>
    public partial class SaleDashBoard : Form
    {
        public SaleDashBoard()
        {
            InitializeComponent();
        }

        public void DATA(string userid, string snm, string fm, ComboBox ssn, string ulevel, string sdt)
        {
            label1.Text = fm;
            label2.Text = "POS BILLING -> " + fm + "-@-Running Date ->" + sdt + "--" + ssn.Text + "---" + ulevel;
            label3.Text = ulevel;
            label4.Text = snm;
            label5.Text = userid;
        }

        private void btnTABLE_Click(object sender, EventArgs e)
        {
            Table tbl = new Table();
            tbl.Owner = this;
            tbl.Show();
        }
    }
}

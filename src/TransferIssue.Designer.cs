using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    partial class TransferIssue
    {
        SqlConnection con;
        DataLAccess dlac = new DataLAccess();
        public string firm, session, userlevel, operationaluid;

        public TransferIssue()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        public void LevelDATA(string level, string userid)
        {
            userlevel = level;
            operationaluid = userid;
        }

        /// <summary>Item picked from "Help for Transfer Issue".</summary>
        public void PassValue(string code, string desc)
        {
            txtICode.Text = code;
        }

        /// <summary>Issue picked from "Help Ref No for Transfer Issue".</summary>
        public void PassValue1(string refno, string desc)
        {
            txtRefNo.Text = refno;
        }

        private void TransferIssue_Load(object sender, EventArgs e)
        {
            try
            {
                string title = MdiParent.Text;
                session = new Regex(@"(\d+)[-](\d+)").Match(title.Substring(title.IndexOf("--") + 1)).Value;
                firm = Regex.Match(title, @"->(.*?)-@-").Groups[1].Value.Trim();
                SqlDataAdapter da = new SqlDataAdapter("select Location from APOS_DefaultLocation where Firm=@Firm", con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                DataTable loc = new DataTable();
                da.Fill(loc);
                cmbLocation.DisplayMember = "Location";
                cmbLocation.DataSource = loc;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>Prints the issue in txtRefNo through TransferIssueForm.</summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            TransferIssueForm f = new TransferIssueForm();
            delPassData1 del = new delPassData1(f.RDATA);
            del.Invoke(txtRefNo.Text.Trim(), cmbLocation, session, firm, cmbPaperSize);
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private ComboBox cmbLocation, cmbPaperSize;
        public TextBox txtRefNo, txtICode;
        public NumericUpDown numericUpDown1;
        private Button btnPrint, btnClose;

        private void InitializeComponent()
        {
            cmbLocation = new ComboBox { Name = "cmbLocation", Location = new Point(120, 10), Width = 150 };
            txtRefNo = new TextBox { Name = "txtRefNo", Location = new Point(120, 40), Width = 150 };
            txtICode = new TextBox { Name = "txtICode", Location = new Point(120, 70), Width = 150 };
            numericUpDown1 = new NumericUpDown { Name = "numericUpDown1", Location = new Point(280, 70), Width = 60, Minimum = 1, Maximum = 100000 };
            cmbPaperSize = new ComboBox { Name = "cmbPaperSize", Location = new Point(120, 100), Width = 150, Text = "A4" };
            cmbPaperSize.Items.AddRange(new object[] { "A4", "Thermal" });
            btnPrint = new Button { Name = "btnPrint", Text = "PRINT", Location = new Point(160, 140), Width = 85 };
            btnClose = new Button { Name = "btnClose", Text = "CLOSE", Location = new Point(255, 140), Width = 85 };
            btnPrint.Click += btnPrint_Click;
            btnClose.Click += btnClose_Click;
            Controls.AddRange(new Control[] {
                new Label { Text = "Location", Location = new Point(10, 13), AutoSize = true },
                new Label { Text = "Reference No", Location = new Point(10, 43), AutoSize = true },
                new Label { Text = "Item", Location = new Point(10, 73), AutoSize = true },
                new Label { Text = "Paper", Location = new Point(10, 103), AutoSize = true },
                cmbLocation, txtRefNo, txtICode, numericUpDown1, cmbPaperSize, btnPrint, btnClose });
            ClientSize = new Size(360, 180);
            Name = "TransferIssue";
            Text = "TRANSFER ISSUE";
            StartPosition = FormStartPosition.CenterScreen;
            Load += TransferIssue_Load;
        }
    }
}

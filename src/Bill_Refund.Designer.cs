using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace POS
{
    partial class Bill_Refund
    {
        SqlConnection con;
        SqlCommand cmd;
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        DataLAccess dlac = new DataLAccess();
        public string firm, session, date, defloc, assignloc, userlevel, sname, custcode, custname, address, emailid, mobileno, creditlimit, cell2, cell3, cell4;

        public Bill_Refund()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        public void SNMDATA(string name)
        {
            sname = name;
        }

        /// <summary>Item picked from "Item Code for Bill Refund".</summary>
        public void PassValue(string code, string desc)
        {
            txtCode.Text = code;
            txtDescription.Text = desc;
        }

        /// <summary>Firm, session and date from the Login caption; user level from the Login; POS list from APOS_SaleInfo.</summary>
        private void Bill_Refund_Load(object sender, EventArgs e)
        {
            try
            {
                userlevel = ((Login)MdiParent).userlevel;
                string title = MdiParent.Text;
                session = new Regex(@"(\d+)[-](\d+)").Match(title.Substring(title.IndexOf("--") + 1)).Value;
                firm = Regex.Match(title, @"->(.*?)-@-").Groups[1].Value.Trim();
                date = new Regex(@"(\d+)[/](\d+)[/](\d+)").Match(title).Value;
                dateTimePicker2.Text = date;
                da = new SqlDataAdapter("select POS_Code from APOS_SaleInfo where Firm=@Firm", con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                DataTable pos = new DataTable();
                da.Fill(pos);
                cmbPOS.DisplayMember = "POS_Code";
                cmbPOS.DataSource = pos;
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

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private ComboBox cmbPOS, cmbBillNo, cmbSMode;
        private DateTimePicker dateTimePicker2;
        private DataGridView dataGridView1, dataGridView2;
        public TextBox txtCode;
        private TextBox txtBillNo, txtSTotal, txtDiscount, txttaxamt, txtVAT, txtOtherTax, txtNAmount, txtSNo, txtDescription, txtRate;
        private NumericUpDown numericUpDown3;

        private T Put<T>(T c, string name, string label, int x, int y, int w) where T : Control
        {
            if (label != null)
            {
                Controls.Add(new Label { Text = label, Location = new Point(x, y + 3), AutoSize = true });
                x += 100;
            }
            c.Name = name;
            c.Location = new Point(x, y);
            c.Width = w;
            Controls.Add(c);
            return c;
        }

        private void InitializeComponent()
        {
            cmbPOS = Put(new ComboBox(), "cmbPOS", "POS", 10, 10, 120);
            dateTimePicker2 = Put(new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd/MM/yyyy" }, "dateTimePicker2", "Date", 250, 10, 110);
            cmbBillNo = Put(new ComboBox(), "cmbBillNo", "Bill No", 490, 10, 120);
            cmbSMode = Put(new ComboBox(), "cmbSMode", "Settlement", 10, 40, 120);
            txtBillNo = Put(new TextBox(), "txtBillNo", "Refund No", 250, 40, 110);

            dataGridView1 = Put(new DataGridView { AllowUserToAddRows = false, ReadOnly = true, Height = 220 }, "dataGridView1", null, 10, 70, 760);
            // Columns 0..36: the bill loader binds them by position.
            string[] heads = { "S No", "Item Code", "Description", "Rate", "Qty", "Sub Total", "Net Amount" };
            for (int i = 0; i < 37; i++)
            {
                dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = i < heads.Length ? heads[i] : "", Visible = i < heads.Length });
            }
            dataGridView1.SelectionChanged += dataGridView1_SelectionChanged;

            txtSNo = Put(new TextBox(), "txtSNo", "S No", 10, 300, 50);
            txtCode = Put(new TextBox(), "txtCode", null, 170, 300, 100);
            txtDescription = Put(new TextBox(), "txtDescription", null, 280, 300, 250);
            txtRate = Put(new TextBox(), "txtRate", null, 540, 300, 80);
            numericUpDown3 = Put(new NumericUpDown { Minimum = 1, Maximum = 100000 }, "numericUpDown3", null, 630, 300, 70);
            dataGridView2 = Put(new DataGridView { AllowUserToAddRows = false, Height = 130 }, "dataGridView2", null, 10, 330, 760);
            foreach (string h in new string[] { "S No", "Item Code", "Description", "Rate", "Qty" })
            {
                dataGridView2.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = h });
            }

            txtSTotal = Put(new TextBox(), "txtSTotal", "Sub Total", 10, 470, 100);
            txtDiscount = Put(new TextBox(), "txtDiscount", "Discount", 220, 470, 100);
            txttaxamt = Put(new TextBox(), "txttaxamt", "Taxable", 430, 470, 100);
            txtVAT = Put(new TextBox(), "txtVAT", "Tax", 10, 500, 100);
            txtOtherTax = Put(new TextBox(), "txtOtherTax", "Other Tax", 220, 500, 100);
            txtNAmount = Put(new TextBox(), "txtNAmount", "Net Amount", 430, 500, 100);

            cmbPOS.TextChanged += cmbPOS_TextChanged;
            cmbBillNo.TextChanged += cmbBillNo_TextChanged;
            ClientSize = new Size(790, 540);
            Name = "Bill_Refund";
            Text = "BILL REFUND";
            StartPosition = FormStartPosition.CenterScreen;
            Load += Bill_Refund_Load;
        }
    }
}

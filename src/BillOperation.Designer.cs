using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace POS
{
    partial class BillOperation
    {
        SqlConnection con;
        SqlCommand cmd;
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        DataLAccess dlac = new DataLAccess();
        ToolTip tooltip = new ToolTip();
        public string firm, session, date, defloc, assignloc, userlevel, samemrp = "False", mname, custsett, bdate, getmemcard, getmemamt, cash2;
        public double getmemval, setmemval;
        public int no;

        public BillOperation()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>Customer picked for the settlement tab ("Customer Code for Bill Operation").</summary>
        public void PassValue(string code, string name)
        {
            cmbCCode.Text = code;
            txtCName.Text = name;
        }

        /// <summary>Customer picked for the cancellation tab.</summary>
        public void PassValue1(string code, string name)
        {
            txtBCId.Text = code;
            txtBCustName.Text = name;
        }

        /// <summary>Customer picked for the undo-settlement tab.</summary>
        public void PassCustCode(string code, string name)
        {
            txtCCode.Text = code;
            txtUCName.Text = name;
        }

        /// <summary>Firm, session and date from the Login caption; user level from the Login; POS lists from APOS_SaleInfo.</summary>
        private void BillOperation_Load(object sender, EventArgs e)
        {
            try
            {
                Login login = (Login)MdiParent;
                userlevel = login.userlevel;
                string title = MdiParent.Text;
                session = new Regex(@"(\d+)[-](\d+)").Match(title.Substring(title.IndexOf("--") + 1)).Value;
                firm = Regex.Match(title, @"->(.*?)-@-").Groups[1].Value.Trim();
                date = new Regex(@"(\d+)[/](\d+)[/](\d+)").Match(title).Value;
                dateTimePicker2.Text = date;
                mname = Environment.MachineName;

                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Same MRP");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                samemrp = ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0]["Active"].ToString() : "False";

                foreach (ComboBox cmb in new ComboBox[] { cmbBPOS, cmbUPOS, cmbUBPOS })
                {
                    da = new SqlDataAdapter("select POS_Code from APOS_SaleInfo where Firm=@Firm", con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    DataTable pos = new DataTable();
                    da.Fill(pos);
                    cmb.DisplayMember = "POS_Code";
                    cmb.DataSource = pos;
                }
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

        private TabControl tabControl1;
        private TabPage tabPage1, tabPage2, tabPage3, tabPage4;
        private ComboBox cmbBPOS, cmbBBillNo, cmbUPOS, cmbUBillNo, cmbComment, cmbUBPOS, cmbUBBillNo, cmbUBComments, cmbCBank, cmbSMode, cmbTBName;
        public ComboBox cmbCCode;
        public TextBox txtBCId;
        private TextBox txtBCustName, txtComment, txtNAmt, txtNTotal, txtCCode, txtUCName, txtUBNAmt, txtUBCustId, txtUBCustName,
            txtCash, txtCredit, txtTAmt, txtTSBAmt, txtBalAmt, txtCName, txtGrossPay, txtVoucher;
        private DataGridView dataGridView2, dataGridView3, dataGridView4;
        private DateTimePicker dateTimePicker2;
        private Button btrnBOk, btnOk, btnClose;

        private static T Put<T>(Control parent, T c, string name, string label, int x, int y, int w) where T : Control
        {
            if (label != null)
            {
                parent.Controls.Add(new Label { Text = label, Location = new Point(x, y + 3), AutoSize = true });
                x += 130;
            }
            c.Name = name;
            c.Location = new Point(x, y);
            c.Width = w;
            parent.Controls.Add(c);
            return c;
        }

        private static DataGridView Grid(Control parent, string name, int y, params string[] headers)
        {
            DataGridView g = Put(parent, new DataGridView(), name, null, 10, y, 760);
            g.Height = 230;
            g.AllowUserToAddRows = false;
            g.ReadOnly = true;
            foreach (string h in headers)
            {
                g.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = h });
            }
            return g;
        }

        private void InitializeComponent()
        {
            string[] items = { "Code", "Description", "Qty", "MRP", "Rate", "Disc %", "Tax %", "Net Amount", "Type" };
            tabControl1 = new TabControl { Location = new Point(5, 5), Size = new Size(790, 470), Name = "tabControl1" };
            tabPage1 = new TabPage("Bill Cancellation");
            tabPage2 = new TabPage("Undo Settlement");
            tabPage3 = new TabPage("Cancelled Bills");
            tabPage4 = new TabPage("Bill Settlement");
            tabControl1.TabPages.AddRange(new TabPage[] { tabPage1, tabPage2, tabPage3, tabPage4 });

            // Bill Cancellation
            cmbBPOS = Put(tabPage1, new ComboBox(), "cmbBPOS", "POS", 10, 10, 150);
            cmbBBillNo = Put(tabPage1, new ComboBox(), "cmbBBillNo", "Bill No", 10, 40, 150);
            dataGridView3 = Grid(tabPage1, "dataGridView3", 70, items);
            txtNAmt = Put(tabPage1, new TextBox(), "txtNAmt", "Net Amount", 10, 310, 150);
            txtBCId = Put(tabPage1, new TextBox(), "txtBCId", "Customer", 10, 340, 150);
            txtBCustName = Put(tabPage1, new TextBox(), "txtBCustName", null, 300, 340, 250);
            txtComment = Put(tabPage1, new TextBox(), "txtComment", "Comment", 10, 370, 420);
            btrnBOk = Put(tabPage1, new Button { Text = "OK" }, "btrnBOk", null, 580, 390, 85);
            cmbBPOS.TextChanged += cmbBPOS_TextChanged;
            cmbBBillNo.TextChanged += cmbBBillNo_TextChanged;
            cmbBBillNo.MouseHover += cmbBBillNo_MouseHover;
            txtNAmt.KeyPress += txtNAmt_KeyPress;
            txtBCId.KeyPress += txtBCId_KeyPress;
            txtBCustName.KeyPress += txtBCustName_KeyPress;
            btrnBOk.Click += btrnBOk_Click;

            // Undo Settlement
            cmbUPOS = Put(tabPage2, new ComboBox(), "cmbUPOS", "POS", 10, 10, 150);
            dateTimePicker2 = Put(tabPage2, new DatePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd/MM/yyyy" }, "dateTimePicker2", "Date", 320, 10, 120);
            cmbUBillNo = Put(tabPage2, new ComboBox(), "cmbUBillNo", "Bill No", 10, 40, 150);
            dataGridView2 = Grid(tabPage2, "dataGridView2", 70, "Code", "Description", "Qty", "MRP", "Rate", "Net Amount", "Voucher No", "Sett. Type", "Type");
            txtNTotal = Put(tabPage2, new TextBox(), "txtNTotal", "Net Amount", 10, 310, 150);
            txtCCode = Put(tabPage2, new TextBox(), "txtCCode", "Customer", 10, 340, 150);
            txtUCName = Put(tabPage2, new TextBox(), "txtUCName", null, 300, 340, 250);
            cmbComment = Put(tabPage2, new ComboBox(), "cmbComment", "Comment", 10, 370, 420);
            btnOk = Put(tabPage2, new Button { Text = "OK" }, "btnOk", null, 580, 390, 85);
            cmbUPOS.SelectedIndexChanged += cmbUPOS_SelectedIndexChanged;
            cmbUBillNo.TextChanged += cmbUBillNo_TextChanged;
            cmbUBillNo.MouseHover += cmbUBillNo_MouseHover;
            txtNTotal.KeyPress += txtNTotal_KeyPress;
            txtCCode.KeyPress += txtCCode_KeyPress;
            txtUCName.KeyPress += txtUCName_KeyPress;
            cmbComment.KeyPress += cmbComment_KeyPress;
            btnOk.Click += btnOk_Click;

            // Cancelled Bills
            cmbUBPOS = Put(tabPage3, new ComboBox(), "cmbUBPOS", "POS", 10, 10, 150);
            cmbUBBillNo = Put(tabPage3, new ComboBox(), "cmbUBBillNo", "Bill No", 10, 40, 150);
            dataGridView4 = Grid(tabPage3, "dataGridView4", 70, items);
            txtUBNAmt = Put(tabPage3, new TextBox(), "txtUBNAmt", "Net Amount", 10, 310, 150);
            txtUBCustId = Put(tabPage3, new TextBox(), "txtUBCustId", "Customer", 10, 340, 150);
            txtUBCustName = Put(tabPage3, new TextBox(), "txtUBCustName", null, 300, 340, 250);
            cmbUBComments = Put(tabPage3, new ComboBox(), "cmbUBComments", "Comment", 10, 370, 420);
            cmbUBPOS.TextChanged += cmbUBPOS_TextChanged;
            cmbUBBillNo.TextChanged += cmbUBBillNo_TextChanged;
            cmbUBBillNo.MouseHover += cmbUBBillNo_MouseHover;
            txtUBNAmt.KeyPress += txtUBNAmt_KeyPress;
            txtUBCustId.KeyPress += txtUBCustId_KeyPress;
            txtUBCustName.KeyPress += txtUBCustName_KeyPress;

            // Bill Settlement (the controls the key handlers name)
            cmbSMode = Put(tabPage4, new ComboBox(), "cmbSMode", "Settlement Mode", 10, 10, 150);
            txtGrossPay = Put(tabPage4, new TextBox(), "txtGrossPay", "Gross Pay", 10, 40, 150);
            txtCash = Put(tabPage4, new TextBox(), "txtCash", "Cash", 10, 70, 150);
            txtCredit = Put(tabPage4, new TextBox(), "txtCredit", "Credit", 10, 100, 150);
            cmbCCode = Put(tabPage4, new ComboBox(), "cmbCCode", "Customer", 10, 130, 150);
            txtCName = Put(tabPage4, new TextBox(), "txtCName", null, 300, 130, 250);
            cmbCBank = Put(tabPage4, new ComboBox(), "cmbCBank", "Cheque Bank", 10, 160, 150);
            cmbTBName = Put(tabPage4, new ComboBox(), "cmbTBName", "Transfer Bank", 10, 190, 150);
            txtTAmt = Put(tabPage4, new TextBox(), "txtTAmt", "Transfer Amount", 10, 220, 150);
            txtTSBAmt = Put(tabPage4, new TextBox(), "txtTSBAmt", "Settled Amount", 10, 250, 150);
            txtBalAmt = Put(tabPage4, new TextBox(), "txtBalAmt", "Balance", 10, 280, 150);
            txtVoucher = Put(tabPage4, new TextBox(), "txtVoucher", "Voucher", 10, 310, 150);
            cmbSMode.KeyPress += cmbSMode_KeyPress;
            txtGrossPay.KeyPress += txtGrossPay_KeyPress;
            txtCash.KeyPress += txtCash_KeyPress;
            txtCredit.KeyPress += txtCredit_KeyPress;
            cmbCCode.KeyPress += cmbCCode_KeyPress;
            txtCName.KeyPress += txtCName_KeyPress;
            cmbCBank.KeyPress += cmbCBank_KeyPress;
            cmbTBName.KeyPress += cmbTBName_KeyPress;
            txtTAmt.KeyPress += txtTAmt_KeyPress;
            txtTSBAmt.KeyPress += txtTSBAmt_KeyPress;
            txtBalAmt.KeyPress += txtBalAmt_KeyPress;
            txtVoucher.KeyPress += txtVoucher_KeyPress;

            btnClose = Put(this, new Button { Text = "CLOSE" }, "btnClose", null, 700, 480, 85);
            btnClose.Click += btnClose_Click;
            Controls.Add(tabControl1);
            ClientSize = new Size(800, 515);
            Name = "BillOperation";
            Text = "BILL OPERATION";
            StartPosition = FormStartPosition.CenterScreen;
            Load += BillOperation_Load;
        }
    }
}

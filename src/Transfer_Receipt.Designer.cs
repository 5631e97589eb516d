using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using POS.Class;
using POS.Report;

namespace POS
{
    partial class Transfer_Receipt
    {
        SqlConnection con;
        SqlCommand cmd;
        SqlDataAdapter da;
        DataSet ds, dsDM, dsTRDM;
        DataTable dt;
        DataLAccess dlac = new DataLAccess();
        ToolTip tooltip = new ToolTip();
        public string firm, session, date, userlevel, operationaluid, mname, samemrp = "False", defpos, valuetype, tn = "0", plantype = "", df = "";
        public double subtotal, subtotal2, totdiscount, totnontaxamt, tottaxamt, tottax, totcess, tamt, tiq, values, roundvalue, getroundValue;
        public int ti, ipd;

        public Transfer_Receipt()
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

        /// <summary>Item picked from "Help for Transfer Receipt".</summary>
        public void PassValue(string code, string desc)
        {
            txtICode.Text = code;
            txtIDescription.Text = desc;
        }

        /// <summary>Receipt picked from "Help Ref No for Transfer Receipt": its lines are loaded for editing.</summary>
        public void PassValue1(string refno, string rdate)
        {
            txtRefNo.Text = refno;
            try
            {
                da = new SqlDataAdapter("select Item_Code,Item_Description,UOM,Rate,Quantity,Amount,Tax_Structure,Item_Remark,Cal_Vat,Cal_Amt,Pur_Cost,Tax_Amt,DiscPer,DiscAmt,NonTax_Amt,VT,VT_Value,ST,ST_Value,MRP,CessPer,CessAmt,BARCODE,TICODE,TIDESC,Turn_UOM,Remark,Transfer_IssueNo,DM_No from APOS_Transfer_Receipt where Reference_No=@Reference_No and Location=@Location and Session=@Session and Firm=@Firm", con);
                da.SelectCommand.Parameters.AddWithValue("@Reference_No", refno);
                da.SelectCommand.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                dgvTR.DataSource = null;
                dgvTR.Rows.Clear();
                dgvTR.AutoGenerateColumns = false;
                for (int i = 0; i < dgvTR.Columns.Count; i++)
                {
                    dgvTR.Columns[i].DataPropertyName = dt.Columns[i].ColumnName;
                }
                dgvTR.DataSource = dt;
                if (dt.Rows.Count > 0)
                {
                    dateReceipt.Text = rdate;
                    cmbTLocation.Text = dt.Rows[0]["Turn_UOM"].ToString();
                    txtRemark.Text = dt.Rows[0]["Remark"].ToString();
                    txtTINO.Text = dt.Rows[0]["Transfer_IssueNo"].ToString();
                    txtDMNO.Text = dt.Rows[0]["DM_No"].ToString();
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

        private void Transfer_Receipt_Load(object sender, EventArgs e)
        {
            try
            {
                string title = MdiParent.Text;
                session = new Regex(@"(\d+)[-](\d+)").Match(title.Substring(title.IndexOf("--") + 1)).Value;
                firm = Regex.Match(title, @"->(.*?)-@-").Groups[1].Value.Trim();
                date = new Regex(@"(\d+)[/](\d+)[/](\d+)").Match(title).Value;
                dateReceipt.Text = date;
                mname = Environment.MachineName;

                foreach (ComboBox cmb in new ComboBox[] { cmbLocation, cmbTLocation })
                {
                    da = new SqlDataAdapter("select Location from APOS_DefaultLocation where Firm=@Firm", con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    DataTable loc = new DataTable();
                    da.Fill(loc);
                    cmb.DisplayMember = "Location";
                    cmb.DataSource = loc;
                }
                cmbTLocation.SelectedIndex = -1;

                da = new SqlDataAdapter("select POS_Code from APOS_DefaultPOS where Firm=@Firm", con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    defpos = ds.Tables[0].Rows[0]["POS_Code"].ToString();
                }

                da = new SqlDataAdapter("select RoundOffValue,Value_Type from APOS_RoundOff", con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    roundvalue = Convert.ToDouble(ds.Tables[0].Rows[0]["RoundOffValue"].ToString());
                    valuetype = ds.Tables[0].Rows[0]["Value_Type"].ToString();
                }

                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Same MRP");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                samemrp = ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0]["Active"].ToString() : "False";

                GETTRSERIES();

                cmd = new SqlCommand("SP_DBCONFIGCHECK", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "Receipt");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@TN", SqlDbType.VarChar, 120).Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@PLANTYPE", SqlDbType.VarChar, 120).Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@DF", SqlDbType.VarChar, 120).Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // No plan row (AUTO_DBConfig is written at day end from the licence server): the defaults stay.
                if (cmd.Parameters["@TN"].Value.ToString() != "")
                {
                    tn = EDLicense.Decrypt(cmd.Parameters["@TN"].Value.ToString());
                    plantype = EDLicense.Decrypt(cmd.Parameters["@PLANTYPE"].Value.ToString());
                    df = EDLicense.Decrypt(cmd.Parameters["@DF"].Value.ToString());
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

        /// <summary>Shows the next transfer receipt number of the receiving location.</summary>
        private void GETTRSERIES()
        {
            txtRefNo.Text = TRSERIES("GETTRSERIES");
        }

        /// <summary>Takes the current transfer receipt number and moves the series on.</summary>
        private void GETTRCURRSERIES()
        {
            txtRefNo.Text = TRSERIES("GETTRCURRSERIES");
        }

        private string TRSERIES(string proc)
        {
            try
            {
                cmd = new SqlCommand(proc, con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Transfer Receipt");
                cmd.Parameters.AddWithValue("@Transaction_Location", cmbLocation.Text.Trim());
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@CurrSeries", SqlDbType.VarChar, 30).Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return cmd.Parameters["@CurrSeries"].Value.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>True when the imported transfer issue number is already on a saved receipt.</summary>
        private bool checkTINO()
        {
            if (string.IsNullOrEmpty(txtTINO.Text.Trim()))
            {
                return false;
            }
            da = new SqlDataAdapter("select Transfer_IssueNo from APOS_Transfer_Receipt where Transfer_IssueNo=@Transfer_IssueNo and Location=@Location and Session=@Session and Firm=@Firm", con);
            da.SelectCommand.Parameters.AddWithValue("@Transfer_IssueNo", txtTINO.Text.Trim());
            da.SelectCommand.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
            da.SelectCommand.Parameters.AddWithValue("@Session", session);
            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
            DataTable t = new DataTable();
            da.Fill(t);
            return t.Rows.Count > 0;
        }

        /// <summary>Edit-mode reset: clears the lines and header fields.</summary>
        private void GETRESET()
        {
            GETIPDRESET();
            txtDMNO.Text = "";
            txtRemark.Text = "";
            txtRNDVALUE.Text = "";
            txtTILOCATION.Text = "";
            cmbTLocation.Text = "";
        }

        /// <summary>This database has no operations log table, so nothing is written.</summary>
        private void CAPTUREOPERATIONALLOG(string operation)
        {
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            TransferReceiptForm f = new TransferReceiptForm();
            f.RDATA(txtRefNo.Text.Trim(), cmbLocation, session, firm, cmbPaperSize);
            f.Show();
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

        private RadioButton rbtnNEW, rbtnMODIFY;
        private ComboBox cmbLocation, cmbTLocation, cmbSTType, cmbTSCode, cmbExtra, cmbPaperSize;
        private DateTimePicker dateReceipt, dateTI, dateDM;
        public TextBox txtRefNo, txtICode;
        private TextBox txtRemark, txtTINO, txtTILOCATION, txtDMNO, txtIDescription, txtUOM, txtRate, txtAmount, txtIRemark,
            txtSUBTOTAL, txtDiscount, txtNONTAX, txtTAXAMT, txtGST, txtCESS, txtTranAmt, txtRNDVALUE, txtTOTITEM, txtTIQTY;
        private NumericUpDown numericUpDown1;
        private DataGridView dgvTR, dgvQOH;
        private Label label13, label17, label19, label21;
        private Button btnIPD, btnCPD, btnOK, btnReset, btnPrint, btnClose;

        private T Put<T>(T c, string name, string label, int x, int y, int w) where T : Control
        {
            if (label != null)
            {
                Controls.Add(new Label { Text = label, Location = new Point(x, y + 3), AutoSize = true });
                x += 110;
            }
            c.Name = name;
            c.Location = new Point(x, y);
            c.Width = w;
            Controls.Add(c);
            return c;
        }

        private void InitializeComponent()
        {
            rbtnNEW = Put(new RadioButton { Text = "New", Checked = true }, "rbtnNEW", null, 10, 5, 70);
            rbtnMODIFY = Put(new RadioButton { Text = "Modify" }, "rbtnMODIFY", null, 90, 5, 80);
            cmbLocation = Put(new ComboBox(), "cmbLocation", "Location", 10, 35, 150);
            cmbTLocation = Put(new ComboBox(), "cmbTLocation", "From Location", 290, 35, 150);
            cmbSTType = Put(new ComboBox { Text = "INTRA" }, "cmbSTType", "Sale Type", 570, 35, 90);
            cmbSTType.Items.AddRange(new object[] { "INTRA", "INTER" });
            txtRefNo = Put(new TextBox(), "txtRefNo", "Reference No", 10, 65, 150);
            dateReceipt = Put(new DatePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd/MM/yyyy" }, "dateReceipt", "Date", 290, 65, 150);
            cmbExtra = Put(new ComboBox(), "cmbExtra", "S. Tax", 570, 65, 90);
            txtDMNO = Put(new TextBox(), "txtDMNO", "Demand No", 10, 95, 150);
            dateDM = Put(new DatePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd/MM/yyyy" }, "dateDM", "Demand Date", 290, 95, 150);
            btnIPD = Put(new Button { Text = "Import" }, "btnIPD", null, 570, 93, 80);
            btnCPD = Put(new Button { Text = "Clear" }, "btnCPD", null, 660, 93, 80);
            txtTINO = Put(new TextBox(), "txtTINO", "Transfer Issue No", 10, 125, 150);
            dateTI = Put(new DatePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd/MM/yyyy" }, "dateTI", "Issue Date", 290, 125, 150);
            txtTILOCATION = Put(new TextBox(), "txtTILOCATION", null, 570, 125, 170);
            txtRemark = Put(new TextBox(), "txtRemark", "Remark", 10, 155, 430);

            txtICode = Put(new TextBox(), "txtICode", "Item", 10, 185, 100);
            txtIDescription = Put(new TextBox(), "txtIDescription", null, 230, 185, 200);
            txtUOM = Put(new TextBox(), "txtUOM", null, 440, 185, 50);
            txtRate = Put(new TextBox(), "txtRate", null, 500, 185, 70);
            numericUpDown1 = Put(new NumericUpDown { Minimum = 1, Maximum = 100000 }, "numericUpDown1", null, 580, 185, 60);
            txtAmount = Put(new TextBox(), "txtAmount", null, 650, 185, 80);
            cmbTSCode = Put(new ComboBox(), "cmbTSCode", "Tax", 10, 215, 100);
            txtIRemark = Put(new TextBox(), "txtIRemark", null, 230, 215, 200);

            dgvTR = Put(new DataGridView { AllowUserToAddRows = false, ReadOnly = true, Height = 200 }, "dgvTR", null, 10, 245, 830);
            string[] heads = { "Item Code", "Description", "UOM", "Rate", "Qty", "Amount", "Tax", "Remark", "Cal Vat", "Cal Amt", "Pur Cost", "Tax Amt", "Disc %",
                "Disc Amt", "Non Tax Amt", "VT", "VT Value", "ST", "ST Value", "MRP", "Cess %", "Cess Amt", "Barcode", "TI Code", "TI Desc" };
            foreach (string h in heads)
            {
                dgvTR.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = h });
            }
            dgvQOH = Put(new DataGridView { AllowUserToAddRows = false, ReadOnly = true, Height = 60, Visible = false }, "dgvQOH", null, 10, 450, 300);

            txtSUBTOTAL = Put(new TextBox(), "txtSUBTOTAL", "Sub Total", 10, 455, 90);
            txtDiscount = Put(new TextBox(), "txtDiscount", "Discount", 220, 455, 90);
            txtNONTAX = Put(new TextBox(), "txtNONTAX", "Non Taxable", 430, 455, 90);
            txtTAXAMT = Put(new TextBox(), "txtTAXAMT", "Taxable", 640, 455, 90);
            txtGST = Put(new TextBox(), "txtGST", "GST", 10, 485, 90);
            txtCESS = Put(new TextBox(), "txtCESS", "Cess", 220, 485, 90);
            txtRNDVALUE = Put(new TextBox(), "txtRNDVALUE", "Round Off", 430, 485, 90);
            txtTranAmt = Put(new TextBox(), "txtTranAmt", "Transfer Amount", 640, 485, 90);
            txtTOTITEM = Put(new TextBox(), "txtTOTITEM", "Total Items", 10, 515, 90);
            txtTIQTY = Put(new TextBox(), "txtTIQTY", "Total Qty", 220, 515, 90);
            label13 = Put(new Label { Text = "0.00", AutoSize = true }, "label13", null, 430, 518, 60);
            label17 = Put(new Label { Text = "0.00", AutoSize = true }, "label17", null, 500, 518, 60);
            label19 = Put(new Label { Text = "0", AutoSize = true }, "label19", null, 570, 518, 40);
            label21 = Put(new Label { Text = "0", AutoSize = true }, "label21", null, 620, 518, 40);

            cmbPaperSize = Put(new ComboBox { Text = "A4" }, "cmbPaperSize", "Paper", 10, 550, 90);
            cmbPaperSize.Items.AddRange(new object[] { "A4", "Thermal" });
            btnOK = Put(new Button { Text = "SAVE" }, "btnOK", null, 450, 548, 85);
            btnReset = Put(new Button { Text = "RESET" }, "btnReset", null, 545, 548, 85);
            btnPrint = Put(new Button { Text = "PRINT" }, "btnPrint", null, 640, 548, 85);
            btnClose = Put(new Button { Text = "CLOSE" }, "btnClose", null, 735, 548, 85);

            btnIPD.Click += btnIPD_Click;
            btnCPD.Click += btnCPD_Click;
            btnOK.Click += btnOK_Click;
            btnReset.Click += btnReset_Click;
            btnPrint.Click += btnPrint_Click;
            btnClose.Click += btnClose_Click;
            txtRemark.KeyPress += txtRemark_KeyPress;
            txtTranAmt.KeyPress += txtTranAmt_KeyPress;
            ClientSize = new Size(850, 590);
            Name = "Transfer_Receipt";
            Text = "TRANSFER RECEIPT";
            StartPosition = FormStartPosition.CenterScreen;
            Load += Transfer_Receipt_Load;
        }
    }
}

using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    partial class PurchaseDemand
    {
        static readonly string[] LINECOLS = { "S_No", "Item_Code", "Item_Description", "UOM", "Rate", "Quantity", "Amount", "Tax", "", "Cal_Vat", "Cal_Amt",
            "Pur_Cost", "Tax_Amt", "DiscPer", "DiscAmt", "NonTax_Amt", "MRP", "Rate_F", "VT", "VT_Value", "ST", "ST_Value", "CessPer", "CessAmt" };

        /// <summary>Adds the item in txtCode (purchase master of the location) with the rate and quantity typed; tax from GetVAT.</summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtCode.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Select Item", txtCode);
                    txtCode.Focus();
                    return;
                }
                da = new SqlDataAdapter("select Item_Description,UOM,Tax,MRP,Purchase_Cost,CESSPER from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm", con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dsITEM = new DataSet();
                da.Fill(dsITEM);
                if (dsITEM.Tables[0].Rows.Count == 0)
                {
                    tooltip.ToolTipTitle = "Wrong";
                    tooltip.Show("Item Not Found", txtCode);
                    txtCode.Focus();
                    return;
                }
                DataRow it = dsITEM.Tables[0].Rows[0];
                tax = string.IsNullOrEmpty(cmbTax.Text.Trim()) ? it["Tax"].ToString() : cmbTax.Text.Trim();
                GetVAT();
                rate1 = string.IsNullOrEmpty(txtRate.Text.Trim()) ? Convert.ToDouble("0" + it["Purchase_Cost"].ToString()) : Convert.ToDouble(txtRate.Text.Trim());
                quantity = Convert.ToDouble(numQty.Value);
                double taxable = rate1 * quantity;
                double linetax = taxable * vat / 100;
                double cess = string.IsNullOrEmpty(it["CESSPER"].ToString()) ? 0 : Convert.ToDouble(it["CESSPER"].ToString());
                double lcess = taxable * cess / 100;

                DataTable lines = dgvPRORDER.DataSource as DataTable;
                if (lines == null)
                {
                    lines = new DataTable();
                    foreach (string c in LINECOLS)
                    {
                        if (c != "") lines.Columns.Add(c);
                    }
                    dgvPRORDER.AutoGenerateColumns = false;
                    dgvPRORDER.DataSource = lines;
                }
                lines.Rows.Add(lines.Rows.Count + 1, txtCode.Text.Trim(), it["Item_Description"], it["UOM"], rate1.ToString("0.00"), quantity.ToString("0.000"),
                    (taxable + linetax + lcess).ToString("0.00"), tax, linetax.ToString("0.00"), (taxable + linetax + lcess).ToString("0.00"), rate1.ToString("0.00"),
                    (vat > 0 ? taxable : 0).ToString("0.00"), "0.00", "0.00", (vat > 0 ? 0 : taxable).ToString("0.00"), it["MRP"], rate1.ToString("0.00"),
                    "0", "0.00", "0", "0.00", cess.ToString("0.00"), lcess.ToString("0.00"));

                tqty = 0; btotal = 0; totalTax = 0; taxamt = 0; gcessamt = 0;
                foreach (DataRow r in lines.Rows)
                {
                    tqty += Convert.ToDouble(r["Quantity"]);
                    btotal += Convert.ToDouble(r["Amount"]);
                    totalTax += Convert.ToDouble(r["Cal_Vat"]);
                    taxamt += Convert.ToDouble(r["Tax_Amt"]);
                    gcessamt += Convert.ToDouble(r["CessAmt"]);
                }
                txtTQty.Text = tqty.ToString("0.00");
                txtBTotal.Text = btotal.ToString("0.00");
                txtTTax.Text = totalTax.ToString("0.00");
                txtTAXAMT.Text = taxamt.ToString("0.00");
                txtCESS.Text = gcessamt.ToString("0.00");
                txtSNo.Text = (lines.Rows.Count + 1).ToString();
                txtCode.Text = "";
                txtRate.Text = "";
                numQty.Value = 1;
                txtCode.Focus();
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

        /// <summary>
        /// Saves the lines to APOS_DemandOrder and the total to APOS_DMTotal. A new demand takes its
        /// numbers from the DM series (GETDMDRCURRSERIES/GETDMCURRSERIES); a reloaded one replaces its rows.
        /// Then prints it through PurchaseDemandForm.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (dgvPRORDER.Rows.Count <= 0)
            {
                MessageBox.Show("MUST BE ONE ITEM IN A PURCHASE DEMAND");
                return;
            }
            try
            {
                da = new SqlDataAdapter("select Reference_No from APOS_DemandOrder where Reference_No=@Reference_No and Location=@Location and Session=@Session and Firm=@Firm", con);
                da.SelectCommand.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dsr = new DataSet();
                da.Fill(dsr);
                if (dsr.Tables[0].Rows.Count > 0)
                {
                    foreach (string t in new string[] { "APOS_DemandOrder", "APOS_DMTotal" })
                    {
                        cmd = new SqlCommand("delete from " + t + " where Reference_No=@Reference_No and Location=@Location and Session=@Session and Firm=@Firm", con);
                        cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                }
                else
                {
                    GETDMDRCURRSERIES();
                    GETDMCURRSERIES();
                }
                if (string.IsNullOrEmpty(txtRefNo.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Reference No. should not Empty", txtRefNo);
                    return;
                }
                foreach (DataGridViewRow r in dgvPRORDER.Rows)
                {
                    cmd = new SqlCommand("insert into APOS_DemandOrder(S_No,Item_Code,Item_Description,UOM,Rate,Quantity,Amount,Tax,Cal_Vat,Cal_Amt,Pur_Cost,Tax_Amt,DiscPer,DiscAmt,NonTax_Amt,MRP,Rate_F,VT,VT_Value,ST,ST_Value,CessPer,CessAmt,Reference_No,Pur_OrderNo,Supplier_Code,Supplier_Name,Employee_Code,Employee_Name,Date,Remark,Location,Session,Firm,POSTATUS)values(@S_No,@Item_Code,@Item_Description,@UOM,@Rate,@Quantity,@Amount,@Tax,@Cal_Vat,@Cal_Amt,@Pur_Cost,@Tax_Amt,@DiscPer,@DiscAmt,@NonTax_Amt,@MRP,@Rate_F,@VT,@VT_Value,@ST,@ST_Value,@CessPer,@CessAmt,@Reference_No,@Pur_OrderNo,@Supplier_Code,@Supplier_Name,@Employee_Code,@Employee_Name,@Date,@Remark,@Location,@Session,@Firm,@POSTATUS)", con);
                    for (int c = 0; c < LINECOLS.Length; c++)
                    {
                        if (LINECOLS[c] != "") cmd.Parameters.AddWithValue("@" + LINECOLS[c], r.Cells[c].FormattedValue.ToString());
                    }
                    cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@Pur_OrderNo", txtPONo.Text.Trim());
                    cmd.Parameters.AddWithValue("@Supplier_Code", txtSupplier.Text.Trim());
                    cmd.Parameters.AddWithValue("@Supplier_Name", txtSupName.Text.Trim());
                    cmd.Parameters.AddWithValue("@Employee_Code", txtEmpCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Employee_Name", txtEmpName.Text.Trim());
                    cmd.Parameters.AddWithValue("@Date", dateTimePicker1.Value.Date);
                    cmd.Parameters.AddWithValue("@Remark", txtRemark.Text.Trim());
                    cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.Parameters.AddWithValue("@POSTATUS", "Pending");
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                cmd = new SqlCommand("insert into APOS_DMTotal(Reference_No,Amount,VAT,Remark,Location,Session,Firm)values(@Reference_No,@Amount,@VAT,@Remark,@Location,@Session,@Firm)", con);
                cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                cmd.Parameters.AddWithValue("@Amount", txtBTotal.Text.Trim());
                cmd.Parameters.AddWithValue("@VAT", txtTTax.Text.Trim());
                cmd.Parameters.AddWithValue("@Remark", txtRemark.Text.Trim());
                cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                MessageBox.Show("Record Saved Successfully");

                PurchaseDemandForm f = new PurchaseDemandForm();
                f.LRData(cmbPOS.Text.Trim(), txtRefNo.Text.Trim(), session, firm, cmbPaperSize);
                f.Show();

                dgvPRORDER.DataSource = null;
                foreach (TextBox t in new TextBox[] { txtSupplier, txtSupName, txtEmpCode, txtEmpName, txtRemark, txtBTotal, txtTQty, txtTTax, txtTAXAMT, txtCESS, txtRNDVALUE })
                {
                    t.Text = "";
                }
                txtSNo.Text = "1";
                GETDMDRSERIES();
                GETDMSERIES();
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

        private ComboBox cmbPOS, cmbSTType, cmbTax, cmbPaperSize;
        private DateTimePicker dateTimePicker1;
        private DataGridView dgvPRORDER;
        public TextBox txtSupplier, txtEmpCode, txtCode, txtRate, txtRefNo;
        private TextBox txtSupName, txtEmpName, txtPONo, txtRemark, txtSNo, txtBTotal, txtTQty, txtTTax, txtTAXAMT, txtCESS, txtRNDVALUE;
        private NumericUpDown numQty;
        private Label label22, label23, label24, label25, label27, label31, label33, label35, label37;
        private PictureBox pictureBox1, pictureBox2, pictureBox3, pictureBox4;
        private Button btnAdd, btnSave, btnClose;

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

        private PictureBox Help(string name, int x, int y)
        {
            PictureBox p = Put(new PictureBox { Height = 22, BorderStyle = BorderStyle.FixedSingle, Cursor = Cursors.Hand }, name, null, x, y, 22);
            return p;
        }

        private void InitializeComponent()
        {
            cmbPOS = Put(new ComboBox(), "cmbPOS", "Location", 10, 10, 150);
            txtRefNo = Put(new TextBox(), "txtRefNo", "Reference No", 290, 10, 120);
            txtPONo = Put(new TextBox(), "txtPONo", "Demand No", 540, 10, 120);
            dateTimePicker1 = Put(new DatePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd/MM/yyyy" }, "dateTimePicker1", "Date", 10, 40, 150);
            cmbSTType = Put(new ComboBox(), "cmbSTType", "Sale Type", 290, 40, 120);
            cmbSTType.Items.AddRange(new object[] { "INTRA", "INTER" });
            txtSupplier = Put(new TextBox(), "txtSupplier", "Supplier", 10, 70, 120);
            pictureBox1 = Help("pictureBox1", 232, 70);
            txtSupName = Put(new TextBox(), "txtSupName", null, 260, 70, 200);
            label22 = Put(new Label { AutoSize = true }, "label22", null, 470, 73, 100);
            txtEmpCode = Put(new TextBox(), "txtEmpCode", "Employee", 10, 100, 120);
            pictureBox2 = Help("pictureBox2", 232, 100);
            txtEmpName = Put(new TextBox(), "txtEmpName", null, 260, 100, 200);
            label23 = Put(new Label { AutoSize = true }, "label23", null, 470, 103, 40);
            label24 = Put(new Label { AutoSize = true }, "label24", null, 520, 103, 40);
            label25 = Put(new Label { AutoSize = true }, "label25", null, 570, 103, 40);
            label27 = Put(new Label { AutoSize = true }, "label27", null, 620, 103, 40);

            txtSNo = Put(new TextBox(), "txtSNo", "S No / Item", 10, 130, 30);
            txtCode = Put(new TextBox(), "txtCode", null, 150, 130, 100);
            pictureBox3 = Help("pictureBox3", 255, 130);
            pictureBox4 = Help("pictureBox4", 280, 130);
            cmbTax = Put(new ComboBox(), "cmbTax", "Tax / Rate / Qty", 310, 130, 90);
            txtRate = Put(new TextBox(), "txtRate", null, 510, 130, 70);
            numQty = Put(new NumericUpDown { Minimum = 1, Maximum = 100000, DecimalPlaces = 3 }, "numQty", null, 590, 130, 80);
            btnAdd = Put(new Button { Text = "ADD" }, "btnAdd", null, 680, 128, 70);

            dgvPRORDER = Put(new DataGridView { AllowUserToAddRows = false, ReadOnly = true, Height = 230 }, "dgvPRORDER", null, 10, 160, 780);
            string[] heads = { "S No", "Item Code", "Description", "UOM", "Rate", "Qty", "Amount", "Tax" };
            for (int i = 0; i < LINECOLS.Length; i++)
            {
                dgvPRORDER.Columns.Add(new DataGridViewTextBoxColumn { Name = LINECOLS[i] == "" ? "Col8" : LINECOLS[i], DataPropertyName = LINECOLS[i], HeaderText = i < heads.Length ? heads[i] : LINECOLS[i], Visible = i < heads.Length });
            }

            txtRemark = Put(new TextBox(), "txtRemark", "Remark", 10, 400, 350);
            txtTQty = Put(new TextBox(), "txtTQty", "Total Qty", 10, 430, 100);
            txtTAXAMT = Put(new TextBox(), "txtTAXAMT", "Taxable", 220, 430, 100);
            txtTTax = Put(new TextBox(), "txtTTax", "Tax", 430, 430, 100);
            txtCESS = Put(new TextBox(), "txtCESS", "Cess", 10, 460, 100);
            txtRNDVALUE = Put(new TextBox(), "txtRNDVALUE", "Round Off", 220, 460, 100);
            txtBTotal = Put(new TextBox(), "txtBTotal", "Total", 430, 460, 100);
            label31 = Put(new Label { AutoSize = true }, "label31", null, 650, 400, 40);
            label33 = Put(new Label { AutoSize = true }, "label33", null, 700, 400, 40);
            label35 = Put(new Label { AutoSize = true }, "label35", null, 650, 420, 40);
            label37 = Put(new Label { AutoSize = true }, "label37", null, 700, 420, 40);
            cmbPaperSize = Put(new ComboBox { Text = "A4" }, "cmbPaperSize", "Paper", 10, 495, 90);
            cmbPaperSize.Items.AddRange(new object[] { "A4", "Thermal" });
            btnSave = Put(new Button { Text = "SAVE" }, "btnSave", null, 600, 493, 85);
            btnClose = Put(new Button { Text = "CLOSE" }, "btnClose", null, 700, 493, 85);

            pictureBox1.Click += pictureBox1_Click;
            pictureBox2.Click += pictureBox2_Click;
            pictureBox3.Click += pictureBox3_Click;
            btnAdd.Click += btnAdd_Click;
            btnSave.Click += btnSave_Click;
            btnClose.Click += btnClose_Click;
            ClientSize = new Size(800, 535);
            Name = "PurchaseDemand";
            Text = "PURCHASE DEMAND";
            StartPosition = FormStartPosition.CenterScreen;
            Load += Purchase_Order_Load;
            FormClosed += Purchase_Order_FormClosed;
        }
    }
}

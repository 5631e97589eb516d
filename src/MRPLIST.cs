/*
 * Shows a small borderless pop-up that lists the MRP values stored for one item, location and
 * firm, and sends the chosen value back to the form that opened it. A caller builds the form with
 * the constructor for its own form type, passes the lookup keys and a caller label through DATA,
 * then shows it with itself as owner. Loading disables the owner and fills the grid from
 * APOS_TempRate. Pressing Enter picks the selected value by the caller label, hands it to the
 * matching owner's PassMRP, re-enables the owner and closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    public class MRPLIST : Form
    {

        #region Variables
        /// <summary>
        /// Only the owner-taking constructors replace this with one built from the DataLAccess
        /// connection string; after the parameterless constructor it stays without a connection
        /// string.
        /// </summary>
        SqlConnection con = new SqlConnection();
        private SqlDataAdapter da;
        /// <summary>
        /// These values are set by DATA and read by the Load and KeyDown handlers, so DATA has to
        /// run before the form is shown.
        /// </summary>
        private string icode;
        private string firm;
        private string defloc;
        private string poscode;
        private string text;
        DataLAccess dlac = new DataLAccess();
        DataTable dt = new DataTable();
        /// <summary>
        /// At most one of these owner references is set, by whichever constructor ran; KeyDown uses
        /// the one matched by the label in text.
        /// </summary>
        POSBilling ownerForm;
        BillModify ownerForm1;
        ReturnForm ownerForm2;
        Wastage ownerForm3;
        OrderBooking ownerForm4;
        PhysicalStock ownerForm5;
        BarCodePrinting ownerForm6;
        QuotationEstimate quotationEstimate;
        private IContainer components;
        private DataGridViewTextBoxColumn Column1;
        public DataGridView dgvMRP;
        #endregion

        #region Constructors
        public MRPLIST()
        {
            InitializeComponent();
        }
        public MRPLIST(POSBilling ownerForm)
        {
            dlac.CreateConnection();
            this.con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm = ownerForm;
            InitializeComponent();
        }
        public MRPLIST(BillModify ownerForm1)
        {
            dlac.CreateConnection();
            this.con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm1 = ownerForm1;
            InitializeComponent();
        }
        public MRPLIST(ReturnForm ownerForm2)
        {
            dlac.CreateConnection();
            this.con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm2 = ownerForm2;
            InitializeComponent();
        }
        public MRPLIST(Wastage ownerForm3)
        {
            dlac.CreateConnection();
            this.con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm3 = ownerForm3;
            InitializeComponent();
        }
        public MRPLIST(OrderBooking ownerForm4)
        {
            dlac.CreateConnection();
            this.con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm4 = ownerForm4;
            InitializeComponent();
        }
        public MRPLIST(PhysicalStock ownerForm5)
        {
            dlac.CreateConnection();
            this.con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm5 = ownerForm5;
            InitializeComponent();
        }
        public MRPLIST(BarCodePrinting ownerForm6)
        {
            dlac.CreateConnection();
            this.con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm6 = ownerForm6;
            InitializeComponent();
        }
        public MRPLIST(QuotationEstimate quotationEstimate)
        {
            dlac.CreateConnection();
            this.con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.quotationEstimate = quotationEstimate;
            InitializeComponent();
        }
        #endregion

        #region Functions
        /// <summary>
        /// Copies the item code out of the text box at call time, so later edits to that box don't
        /// change the query; ssn is not kept.
        /// </summary>
        public void DATA(TextBox code, string pcode, string loc, string fm, string ssn, string ratetext)
        {
            icode = code.Text;
            poscode = pcode;
            defloc = loc;
            firm = fm;
            text = ratetext;
        }
        #endregion

        #region Events
        private void MRPLIST_Load(object sender, EventArgs e)
        {
            try
            {
                this.ActiveControl = this.dgvMRP;
                // The owner stays disabled until Enter is handled in the grid; with no owner this
                // line throws, and the general catch below shows the message.
                this.Owner.Enabled = false;
                string sqlstr1 = "select MRP from APOS_TempRate where Item_Code=@icode and Location=@loc and Firm=@firm";
                this.da = new SqlDataAdapter(sqlstr1, this.con);
                // A null item code or location is sent as an empty string, so the query runs and
                // returns whatever matches those empty values.
                this.da.SelectCommand.Parameters.AddWithValue("@icode", this.icode ?? "");
                this.da.SelectCommand.Parameters.AddWithValue("@loc", this.defloc ?? "");
                // A null firm is sent as a database null rather than an empty string.
                this.da.SelectCommand.Parameters.AddWithValue("@firm", (object)this.firm ?? DBNull.Value);
                this.dt = new DataTable();
                // Fill opens the closed connection for the query and closes it again afterward.
                this.da.Fill(dt);
                // With no rows the grid is left unbound and shows only its empty MRP column.
                if (dt.Rows.Count > 0)
                {
                    // Mapping the designer column to the MRP field makes the bound rows fill that
                    // existing read-only column.
                    this.dgvMRP.Columns[0].Name = "MRP";
                    this.dgvMRP.Columns[0].DataPropertyName = "MRP";
                    this.dgvMRP.DataSource = dt;
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                ex.ToString();
                MessageBox.Show(ex.Message);
            }
            catch (System.Exception ex)
            {
                ex.ToString();
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Only Enter does anything; the label from DATA picks one branch by exact, case-sensitive
        /// comparison, and each branch reads the first selected cell, so at least one row has to be
        /// selected.
        /// </summary>
        private void dgvMRP_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.text == "POS Billing")
                {
                    new POSBilling();
                    ownerForm.PassMRP(this.dgvMRP.SelectedCells[0].Value.ToString());
                    // This reverses the disable done on load, so the owner takes input again
                    // before this form closes.
                    this.Owner.Enabled = true;
                    ownerForm.txtMRP.Focus();
                    this.Close();
                }
                if (this.text == "Bill Modify")
                {
                    new BillModify();
                    ownerForm1.PassMRP(this.dgvMRP.SelectedCells[0].Value.ToString());
                    this.Owner.Enabled = true;
                    ownerForm1.txtMRP.Focus();
                    this.Close();
                }
                if (this.text == "Return")
                {
                    new ReturnForm();
                    ownerForm2.PassMRP(this.dgvMRP.SelectedCells[0].Value.ToString());
                    this.Owner.Enabled = true;
                    ownerForm2.txtMRP.Focus();
                    this.Close();
                }
                if (this.text == "Wastage")
                {
                    new ReturnForm();
                    ownerForm3.PassMRP(this.dgvMRP.SelectedCells[0].Value.ToString());
                    this.Owner.Enabled = true;
                    ownerForm3.txtMRP.Focus();
                    this.Close();
                }
                if (this.text == "Order Booking")
                {
                    ownerForm4.PassMRP(this.dgvMRP.SelectedCells[0].Value.ToString());
                    this.Owner.Enabled = true;
                    ownerForm4.txtMRP.Focus();
                    this.Close();
                }
                if (this.text == "QE Booking")
                {
                    this.quotationEstimate.PassMRP(this.dgvMRP.SelectedCells[0].Value.ToString());
                    this.Owner.Enabled = true;
                    quotationEstimate.txtMRP.Focus();
                    this.Close();
                }
                if (this.text == "Physical Stock")
                {
                    ownerForm5.PassMRP(this.dgvMRP.SelectedCells[0].Value.ToString());
                    this.Owner.Enabled = true;
                    ownerForm5.txtMRP.Focus();
                    this.Close();
                }
                // Unlike the other branches, the barcode caller gets focus on textBox3 rather than
                // txtMRP.
                if (this.text == "BARCODE")
                {
                    new BarCodePrinting();
                    ownerForm6.PassMRP(this.dgvMRP.SelectedCells[0].Value.ToString());
                    this.Owner.Enabled = true;
                    ownerForm6.textBox3.Focus();
                    this.Close();
                }
            }
        }
        #endregion

        #region Designer
        /// <summary>
        /// Frees the designer components along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid cannot add rows and has no scroll bars, and the form has no border or taskbar
        /// entry and opens centred on its parent.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MRPLIST));
            this.dgvMRP = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)this.dgvMRP).BeginInit();
            this.SuspendLayout();
            // 
            // dgvMRP
            // 
            this.dgvMRP.AllowUserToAddRows = false;
            this.dgvMRP.BackgroundColor = SystemColors.ButtonHighlight;
            this.dgvMRP.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMRP.Columns.AddRange(new DataGridViewColumn[] { this.Column1 });
            this.dgvMRP.EnableHeadersVisualStyles = false;
            this.dgvMRP.Location = new Point(3, 12);
            this.dgvMRP.Name = "dgvMRP";
            this.dgvMRP.ScrollBars = ScrollBars.None;
            this.dgvMRP.Size = new Size(121, 180);
            this.dgvMRP.TabIndex = 0;
            this.dgvMRP.KeyDown += new KeyEventHandler(this.dgvMRP_KeyDown);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "MRP";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = DataGridViewTriState.False;
            // 
            // MRPLIST
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(128, 196);
            this.Controls.Add(this.dgvMRP);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MRPLIST";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "MRPLIST";
            this.Load += new EventHandler(this.MRPLIST_Load);
            ((ISupportInitialize)this.dgvMRP).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

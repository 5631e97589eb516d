/*
 * Shows a borderless popup of rate buttons for one item code, one button per matching row of the
 * APOS_OTRATE table, and hands the chosen row back to the form that opened it. The caller builds
 * the popup with its own form type, which stores that form in one of the typed owner fields. It
 * then calls one of the DATA methods to set the item code, order type, POS code, location, firm
 * and a routing tag, and shows the popup with an owner. Load disables the owner, reads layout and
 * filter settings from an INI file, runs two queries and fills the flow panel. A button click, the
 * CLOSE button or Escape each use the routing tag to pick the owner, re-enable it, move focus
 * there and close.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    public partial class OTITEM : Form
    {
        #region DECLARATION
        /// <summary>
        /// Data-access helper used to build the connection string; each owner constructor calls
        /// CreateConnection before reading SqlCon from it.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Connection shared by both queries in Load; the adapters open it as needed, and the
        /// finally block in Load closes it again.
        /// </summary>
        System.Data.SqlClient.SqlConnection con;
        System.Data.SqlClient.SqlDataAdapter da;
        System.Data.DataSet ds, dsOIT, dsPURMASTER;
        System.Data.DataTable dt;

        /// <summary>
        /// Each owner-taking constructor sets one of these references. The routing tag in gtext
        /// must match the constructor that ran, because each branch of the click and close handlers
        /// dereferences only its own field.
        /// </summary>
        CREATEMENU cREATEMENU;

        SALETOUCH sALETOUCH;
        SALETABLETOUCH sALETABLETOUCH;
        SALENC sALENC;
        BillModify bill_Modify;
        SALERETURN sALERETURN;
        QuotationEstimate quotationEstimate;
        ComboItem comboItem;

        /// <summary>
        /// Font name and size for the rate buttons, read from the INI file on Load.
        /// </summary>
        string tfp1fnt;

        /// <summary>
        /// Query inputs copied in by the DATA methods; Load reads them, so one of those methods
        /// must run before the form is shown.
        /// </summary>
        string oicode;
        string otposcode;
        string otdefloc;
        string otfirm;
        /// <summary>
        /// Starts as "N" but Load overwrites it from the INI key OTITEMTYPE; only the exact value
        /// "N" drops the order-type filter from the rate query.
        /// </summary>
        string otitemtype = "N";
        /// <summary>
        /// gtext is the routing tag ("ST", "STT", "NC", "SR CUST", "MENU HELP", "QE", "COMBOITEM";
        /// anything else selects the bill-modify owner); getiname holds the encoded value of the
        /// last clicked button.
        /// </summary>
        string gtext, getiname = "";
        float tfp1size;
        /// <summary>
        /// b2w and b2h are each rate button's width and height, read from the INI file on Load.
        /// </summary>
        int b2w, b2h, j, k;
        string ottype = "";
        /// <summary>
        /// Text of the IRemark column for the item. It stays "False" when no purchase-master row
        /// matches, and for the two touch-sale owners it decides whether the description box
        /// receives focus after a pick.
        /// </summary>
        string iremark = "False";
        #endregion DECLARATION

        #region FUNCTIONS

        /// <summary>
        /// Designer path: no connection and no owner reference are set here.
        /// </summary>
        public OTITEM()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each owner constructor builds the connection before InitializeComponent and records the
        /// calling form, so the click and close handlers can call back into it.
        /// </summary>
        public OTITEM(CREATEMENU ownerForm)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            cREATEMENU = ownerForm;
            InitializeComponent();
        }

        public OTITEM(SALETOUCH ownerForm)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            sALETOUCH = ownerForm;
            InitializeComponent();
        }

        public OTITEM(SALETABLETOUCH ownerForm)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            sALETABLETOUCH = ownerForm;
            InitializeComponent();
        }

        public OTITEM(SALENC ownerForm)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            sALENC = ownerForm;
            InitializeComponent();
        }

        public OTITEM(SALERETURN ownerForm)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            sALERETURN = ownerForm;
            InitializeComponent();
        }

        public OTITEM(BillModify ownerForm)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            bill_Modify = ownerForm;
            InitializeComponent();
        }

        public OTITEM(QuotationEstimate ownerForm)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            quotationEstimate = ownerForm;
            InitializeComponent();
        }

        public OTITEM(ComboItem ownerForm)
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            comboItem = ownerForm;
            InitializeComponent();
        }
        #endregion FUNCTIONS

        /// <summary>
        /// Used by callers that pass the item code and order type as plain strings; tstr becomes
        /// the routing tag. Only the POS code is read from a control, taking its Text at call time.
        /// </summary>
        public void DATA(string icode, string sordertype, ComboBox poscode, string defloc, string firm, string tstr)
        {
            oicode = icode;
            ottype = sordertype;
            otposcode = poscode.Text;
            otdefloc = defloc;
            otfirm = firm;
            gtext = tstr;
        }

        /// <summary>
        /// Variant for callers that hold the item code in a TextBox and the order type in a
        /// ComboBox; both Texts are read once here, so later edits in the caller don't reach the
        /// query.
        /// </summary>
        public void BMDATA(TextBox icode, ComboBox sordertype, ComboBox poscode, string defloc, string firm, string tstr)
        {
            oicode = icode.Text.ToString();
            ottype = sordertype.Text;
            otposcode = poscode.Text;
            otdefloc = defloc;
            otfirm = firm;
            gtext = tstr;
        }

        /// <summary>
        /// SRDATA and CIDATA do the same work: the item code comes from a TextBox and the order
        /// type is a string.
        /// </summary>
        public void SRDATA(TextBox icode, string sordertype, ComboBox poscode, string defloc, string firm, string tstr)
        {
            oicode = icode.Text.ToString();
            ottype = sordertype;
            otposcode = poscode.Text;
            otdefloc = defloc;
            otfirm = firm;
            gtext = tstr;
        }

        public void CIDATA(TextBox icode, string sordertype, ComboBox poscode, string defloc, string firm, string tstr)
        {
            oicode = icode.Text.ToString();
            ottype = sordertype;
            otposcode = poscode.Text;
            otdefloc = defloc;
            otfirm = firm;
            gtext = tstr;
        }

        private void OTITEM_Load(object sender, EventArgs e)
        {
            // Owner must already be set, which means the form was shown with an owner. It stays
            // disabled until a handler below re-enables it, so every exit path sets Owner.Enabled
            // back to true.
            this.Owner.Enabled = false;

            // Layout settings come from fixed keys in the AJB section. These parses run before the
            // try block, so a missing or malformed number raises out of Load rather than reaching
            // the error boxes below.
            POS.Class.IniFile MyIni = new POS.Class.IniFile("C:\\JALNOREX\\AJB.ini");
            tfp1fnt = MyIni.IniReadValue("AJB", "FPIMFNT");
            tfp1size = float.Parse(MyIni.IniReadValue("AJB", "FPIMSIZE"));
            b2w = Convert.ToInt32(MyIni.IniReadValue("AJB", "FPIMBW"));
            b2h = Convert.ToInt32(MyIni.IniReadValue("AJB", "FPIMBH"));

            otitemtype = MyIni.IniReadValue("AJB", "OTITEMTYPE");

            // Clearing first keeps buttons from an earlier load out of the panel.
            flpOTITEM.Controls.Clear();

            try
            {
                // Only the first matching purchase-master row is used; with no row, iremark keeps
                // its earlier value.
                string stmPM = "select IRemark from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                da = new System.Data.SqlClient.SqlDataAdapter(stmPM, con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", oicode);
                da.SelectCommand.Parameters.AddWithValue("@Location", otdefloc);
                da.SelectCommand.Parameters.AddWithValue("@Firm", otfirm);
                dsPURMASTER = new System.Data.DataSet();
                da.Fill(dsPURMASTER, "APOS_PurchaseMaster");
                if (dsPURMASTER.Tables["APOS_PurchaseMaster"].Rows.Count > 0)
                {
                    iremark = dsPURMASTER.Tables["APOS_PurchaseMaster"].Rows[0]["IRemark"].ToString();
                }

                string stm = "";

                // With OTITEMTYPE "N", every rate row for the item, POS code and firm is listed
                // whatever its order type. Any other setting also requires OT_Type to equal the
                // order type passed in. OI_Type is always the literal ITEM, and rows come back in
                // OT_Id order.
                if (otitemtype == "N")
                {
                    stm = "select OIT_Type,OT_Rate,OT_PurGST,OT_PurCost,OT_UOM from APOS_OTRATE where OT_ICode=@OT_ICode and OI_Type=@OI_Type and OT_POSCode=@OT_POSCode and OT_Firm=@OT_Firm order By OT_Id";
                }
                else
                {
                    stm = "select OIT_Type,OT_Rate,OT_PurGST,OT_PurCost,OT_UOM from APOS_OTRATE where OT_ICode=@OT_ICode and OT_Type=@OT_Type and OI_Type=@OI_Type and OT_POSCode=@OT_POSCode and OT_Firm=@OT_Firm order By OT_Id";
                }

                da = new System.Data.SqlClient.SqlDataAdapter(stm, con);
                da.SelectCommand.Parameters.AddWithValue("@OT_ICode", oicode);
                // @OT_Type is added in both cases; the "N" query simply doesn't reference it.
                da.SelectCommand.Parameters.AddWithValue("@OT_Type", ottype);
                da.SelectCommand.Parameters.AddWithValue("@OI_Type", "ITEM");
                da.SelectCommand.Parameters.AddWithValue("@OT_POSCode", otposcode);
                da.SelectCommand.Parameters.AddWithValue("@OT_Firm", otfirm);
                dt = new System.Data.DataTable();
                da.Fill(dt);

                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        ExtButton itemButton = new ExtButton();

                        // Packs the five selected columns into one string, joined by the markers "
                        // / ", " @ ", " # " and " ^ " in that order. The click handler splits it
                        // back on those markers, so a column value containing / @ # or ^ would
                        // shift the split. Example: HALF, 120, 5, 100, PLATE becomes "HALF / 120 @
                        // 5 # 100 ^ PLATE".
                        itemButton._myItemval = dt.Rows[i][0].ToString() + " / " + dt.Rows[i][1].ToString() + " @ " + dt.Rows[i][2].ToString() + " # " + dt.Rows[i][3].ToString() + " ^ " + dt.Rows[i][4].ToString();
                        // Caption shows only the type and rate, e.g. "HALF / Rs. 120".
                        itemButton.Text = dt.Rows[i][0].ToString() + " / Rs. " + dt.Rows[i][1].ToString();

                        // The focus handlers recolour the button, so keyboard navigation shows
                        // which rate is selected.
                        itemButton.Click += new EventHandler(this.OnButtonItemClick);
                        itemButton.GotFocus += new EventHandler(this.OnButtonGotFocus);
                        itemButton.LostFocus += new EventHandler(this.OnButtonLostFocus);

                        itemButton.FlatStyle = FlatStyle.Popup;
                        itemButton.BackColor = System.Drawing.Color.White;
                        itemButton.ForeColor = System.Drawing.Color.Black;
                        itemButton.Font = new System.Drawing.Font(tfp1fnt, tfp1size, System.Drawing.FontStyle.Bold);

                        itemButton.Size = new System.Drawing.Size(b2w, b2h);
                        itemButton.TextImageRelation = TextImageRelation.ImageAboveText;

                        //Add to flow layout panel.
                        itemButton.Location = new System.Drawing.Point(j, k);
                        // The flow panel arranges buttons in order and wraps them; AutoScroll from
                        // the designer lets a long list scroll.
                        this.flpOTITEM.Controls.Add(itemButton);
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException sdb)
            {
                // SQL errors and any other failure in the queries or button building are shown to
                // the user; the form stays open with whatever buttons were added before the
                // failure.
                MessageBox.Show(sdb.Message.ToString(), "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on success and on failure alike.
                con.Close();
            }
        }

        /// <summary>
        /// Routes on gtext to the owner set by the constructor and passes it the five parts of the
        /// clicked button's value. It then re-enables the owner, moves focus and closes. A tag that
        /// matches no branch falls into the last one, which uses bill_Modify.
        /// </summary>
        private void OnButtonItemClick(Object sender, EventArgs e)
        {
            if (this.gtext == "ST")
            {
                // Decoding trace for "HALF / 120 @ 5 # 100 ^ PLATE": text before the last '/'
                // gives HALF. Text before the last '@', cut after the first '/', gives 120. Before
                // the last '#' and after the first '@' gives 5. Before the last '^' and after the
                // first '#' gives 100. After the first '^' gives PLATE. Trim removes the spaces
                // around each marker.
                getiname = ((ExtButton)sender)._myItemval;

                sALETOUCH.PassOTITEMRATE(getiname.Substring(0, getiname.LastIndexOf("/")).Trim().ToString(),
                    getiname.Substring(0, getiname.LastIndexOf("@")).Substring(getiname.IndexOf("/") + 1).Trim().ToString(),
                    getiname.Substring(0, getiname.LastIndexOf("#")).Substring(getiname.IndexOf("@") + 1).Trim().ToString(),
                    getiname.Substring(0, getiname.LastIndexOf("^")).Substring(getiname.IndexOf("#") + 1).Trim().ToString(),
                    getiname.Substring(getiname.IndexOf("^") + 1).Trim().ToString()
                    );
                // Re-enabling comes before the Focus call, because a control on a disabled form
                // cannot take focus.
                this.Owner.Enabled = true;

                // When IRemark holds any value other than "False", the description box is not
                // focused here.
                if (iremark == "False")
                {
                    sALETOUCH.txtDescription.Focus();
                }
                this.Close();
            }
            else if (this.gtext == "STT")
            {
                // Same sequence for the table touch-sale owner, including the IRemark check.
                getiname = ((ExtButton)sender)._myItemval;

                sALETABLETOUCH.PassOTITEMRATE(getiname.Substring(0, getiname.LastIndexOf("/")).Trim().ToString(),
                    getiname.Substring(0, getiname.LastIndexOf("@")).Substring(getiname.IndexOf("/") + 1).Trim().ToString(),
                    getiname.Substring(0, getiname.LastIndexOf("#")).Substring(getiname.IndexOf("@") + 1).Trim().ToString(),
                    getiname.Substring(0, getiname.LastIndexOf("^")).Substring(getiname.IndexOf("#") + 1).Trim().ToString(),
                    getiname.Substring(getiname.IndexOf("^") + 1).Trim().ToString()
                    );
                this.Owner.Enabled = true;

                if (iremark == "False")
                {
                    sALETABLETOUCH.txtDescription.Focus();
                }
                this.Close();
            }
            else if (this.gtext == "NC")
            {
                // Unlike the two touch-sale branches, this one always focuses the description box.
                getiname = ((ExtButton)sender)._myItemval;

                sALENC.PassOTITEMRATE(getiname.Substring(0, getiname.LastIndexOf("/")).Trim().ToString(),
                    getiname.Substring(0, getiname.LastIndexOf("@")).Substring(getiname.IndexOf("/") + 1).Trim().ToString(),
                    getiname.Substring(0, getiname.LastIndexOf("#")).Substring(getiname.IndexOf("@") + 1).Trim().ToString(),
                    getiname.Substring(0, getiname.LastIndexOf("^")).Substring(getiname.IndexOf("#") + 1).Trim().ToString(),
                    getiname.Substring(getiname.IndexOf("^") + 1).Trim().ToString()
                    );

                this.Owner.Enabled = true;
                sALENC.txtDescription.Focus();
                this.Close();
            }
            else if (gtext == "SR CUST")
            {
                // The sale-return, menu, quotation, combo and fallback branches each hand focus to
                // a different field of their owner after passing the rate.
                getiname = ((ExtButton)sender)._myItemval;

                sALERETURN.PassOTITEMRATE(getiname.Substring(0, getiname.LastIndexOf("/")).Trim().ToString(),
                    getiname.Substring(0, getiname.LastIndexOf("@")).Substring(getiname.IndexOf("/") + 1).Trim().ToString(),
                    getiname.Substring(0, getiname.LastIndexOf("#")).Substring(getiname.IndexOf("@") + 1).Trim().ToString(),
                    getiname.Substring(0, getiname.LastIndexOf("^")).Substring(getiname.IndexOf("#") + 1).Trim().ToString(),
                    getiname.Substring(getiname.IndexOf("^") + 1).Trim().ToString()
                    );

                this.Owner.Enabled = true;
                sALERETURN.txtMRP.Focus();
                this.Close();
            }
            else if (gtext == "MENU HELP")
            {
                getiname = ((ExtButton)sender)._myItemval;

                cREATEMENU.PassOTITEMRATE(getiname.Substring(0, getiname.LastIndexOf("/")).Trim().ToString(),
                    getiname.Substring(0, getiname.LastIndexOf("@")).Substring(getiname.IndexOf("/") + 1).Trim().ToString(),
                    getiname.Substring(0, getiname.LastIndexOf("#")).Substring(getiname.IndexOf("@") + 1).Trim().ToString(),
                    getiname.Substring(0, getiname.LastIndexOf("^")).Substring(getiname.IndexOf("#") + 1).Trim().ToString(),
                    getiname.Substring(getiname.IndexOf("^") + 1).Trim().ToString()
                    );

                this.Owner.Enabled = true;
                cREATEMENU.cmbPUOM.Focus();
                this.Close();
            }
            else if (gtext == "QE")
            {
                getiname = ((ExtButton)sender)._myItemval;

                quotationEstimate.PassOTITEMRATE(getiname.Substring(0, getiname.LastIndexOf("/")).Trim().ToString(),
                    getiname.Substring(0, getiname.LastIndexOf("@")).Substring(getiname.IndexOf("/") + 1).Trim().ToString(),
                    getiname.Substring(0, getiname.LastIndexOf("#")).Substring(getiname.IndexOf("@") + 1).Trim().ToString(),
                    getiname.Substring(0, getiname.LastIndexOf("^")).Substring(getiname.IndexOf("#") + 1).Trim().ToString(),
                    getiname.Substring(getiname.IndexOf("^") + 1).Trim().ToString()
                    );

                this.Owner.Enabled = true;
                quotationEstimate.txtMRP.Focus();
                this.Close();
            }
            else if (gtext == "COMBOITEM")
            {
                getiname = ((ExtButton)sender)._myItemval;

                comboItem.PassOTITEMRATE(getiname.Substring(0, getiname.LastIndexOf("/")).Trim().ToString(),
                    getiname.Substring(0, getiname.LastIndexOf("@")).Substring(getiname.IndexOf("/") + 1).Trim().ToString(),
                    getiname.Substring(0, getiname.LastIndexOf("#")).Substring(getiname.IndexOf("@") + 1).Trim().ToString(),
                    getiname.Substring(0, getiname.LastIndexOf("^")).Substring(getiname.IndexOf("#") + 1).Trim().ToString(),
                    getiname.Substring(getiname.IndexOf("^") + 1).Trim().ToString()
                    );

                this.Owner.Enabled = true;
                comboItem.txtPBUp.Focus();
                this.Close();
            }
            else
            {
                // Reached for any tag not matched above; bill_Modify is set only by the BillModify
                // constructor.
                getiname = ((ExtButton)sender)._myItemval;

                bill_Modify.PassOTITEMRATE(getiname.Substring(0, getiname.LastIndexOf("/")).Trim().ToString(),
                    getiname.Substring(0, getiname.LastIndexOf("@")).Substring(getiname.IndexOf("/") + 1).Trim().ToString(),
                    getiname.Substring(0, getiname.LastIndexOf("#")).Substring(getiname.IndexOf("@") + 1).Trim().ToString(),
                    getiname.Substring(0, getiname.LastIndexOf("^")).Substring(getiname.IndexOf("#") + 1).Trim().ToString(),
                    getiname.Substring(getiname.IndexOf("^") + 1).Trim().ToString()
                    );

                this.Owner.Enabled = true;
                bill_Modify.txtMRP.Focus();
                this.Close();
            }
        }

        /// <summary>
        /// Highlights the focused button; LostFocus restores white.
        /// </summary>
        private void OnButtonGotFocus(Object sender, EventArgs e)
        {
            ((ExtButton)sender).BackColor = System.Drawing.Color.GreenYellow;
        }

        private void OnButtonLostFocus(Object sender, EventArgs e)
        {
            ((ExtButton)sender).BackColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// Cancels without a pick. The touch-sale and NC owners keep their input and get focus in
        /// the description box. The other owners have their code box cleared and refocused, so a
        /// new code can be entered. OTITEM_KeyDown repeats this routing for Escape, so both must
        /// change together.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (this.gtext == "ST")
            {
                this.Owner.Enabled = true;
                sALETOUCH.txtDescription.Focus();
                this.Close();
            }
            else if (this.gtext == "STT")
            {
                this.Owner.Enabled = true;
                sALETABLETOUCH.txtDescription.Focus();
                this.Close();
            }
            else if (this.gtext == "NC")
            {
                this.Owner.Enabled = true;
                sALENC.txtDescription.Focus();
                this.Close();
            }
            else if (this.gtext == "SR CUST")
            {
                this.Owner.Enabled = true;
                sALERETURN.txtCode.Text = "";
                sALERETURN.txtCode.Focus();
                this.Close();
            }
            else if (this.gtext == "MENU HELP")
            {
                this.Owner.Enabled = true;
                cREATEMENU.txtICODE.Text = "";
                cREATEMENU.txtICODE.Focus();
                this.Close();
            }
            else if (this.gtext == "QE")
            {
                this.Owner.Enabled = true;
                quotationEstimate.txtCode.Text = "";
                quotationEstimate.txtCode.Focus();
                this.Close();
            }
            else if (this.gtext == "COMBOITEM")
            {
                this.Owner.Enabled = true;
                comboItem.txtCode.Text = "";
                comboItem.txtCode.Focus();
                this.Close();
            }
            else
            {
                this.Owner.Enabled = true;
                bill_Modify.txtCode.Text = "";
                bill_Modify.txtCode.Focus();
                this.Close();
            }
        }

        /// <summary>
        /// KeyPreview is on in the designer, so Escape reaches this handler even while a rate
        /// button has focus; other keys are ignored.
        /// </summary>
        private void OTITEM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (this.gtext == "ST")
                {
                    this.Owner.Enabled = true;
                    sALETOUCH.txtDescription.Focus();
                    this.Close();
                }
                else if (this.gtext == "STT")
                {
                    this.Owner.Enabled = true;
                    sALETABLETOUCH.txtDescription.Focus();
                    this.Close();
                }
                else if (this.gtext == "NC")
                {
                    this.Owner.Enabled = true;
                    sALENC.txtDescription.Focus();
                    this.Close();
                }
                else if (this.gtext == "SR CUST")
                {
                    this.Owner.Enabled = true;
                    sALERETURN.txtCode.Text = "";
                    sALERETURN.txtCode.Focus();
                    this.Close();
                }
                else if (this.gtext == "MENU HELP")
                {
                    this.Owner.Enabled = true;
                    cREATEMENU.txtICODE.Text = "";
                    cREATEMENU.txtICODE.Focus();
                    this.Close();
                }
                else if (this.gtext == "QE")
                {
                    this.Owner.Enabled = true;
                    quotationEstimate.txtCode.Text = "";
                    quotationEstimate.txtCode.Focus();
                    this.Close();
                }
                else if (this.gtext == "COMBOITEM")
                {
                    this.Owner.Enabled = true;
                    comboItem.txtCode.Text = "";
                    comboItem.txtCode.Focus();
                    this.Close();
                }
                else
                {
                    this.Owner.Enabled = true;
                    bill_Modify.txtCode.Text = "";
                    bill_Modify.txtCode.Focus();
                    this.Close();
                }
            }
        }
    }
}

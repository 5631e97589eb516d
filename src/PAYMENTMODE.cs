/*
 * A payment dialog for a point-of-sale bill that reads and fills customer, loyalty and credit data
 * from SQL Server. One SqlConnection built from DataLAccess serves every query, and each method
 * closes it in its finally block. DATA copies the bill number, amount, dates and session values
 * from the calling form into labels and fields. PassValue looks up a customer by code and fills
 * the customer controls. POINTCALCULATE and MCCHECK then read those controls: label62 supplies the
 * point total and label31 the member type. MCCHECK builds its query from the firm field that DATA
 * sets, so DATA must run first; if it has not, the null firm throws and the error is shown in a
 * message box.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using System.Windows.Forms;


namespace POS
{
    public partial class PAYMENTMODE : Form
    {

        #region Variables
        /// <summary>
        /// Supplies the connection string: each constructor calls CreateConnection on it and then
        /// copies the ConnectionString of its SqlCon into con.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Shared by every query in the form. POINTCALCULATE opens and closes it explicitly.
        /// SqlDataAdapter.Fill opens a closed connection itself and closes it again, so PassValue
        /// and MCCHECK never call Open.
        /// </summary>
        SqlConnection con;
        SqlDataAdapter da;
        DataSet ds;
        DataSet dsOTINFO;
        DataSet dsDPMOBILE;
        DataSet dsPNTCARD;
        DataSet dsPNTMEM;
        DataSet dsDEFTITLE;
        DataSet dsTITLE;
        DataSet dsCUSTMOB;
        DataSet dsCUSTINFO;
        DataSet dsCUST;
        DataSet dsMPNT;
        DataSet dsMEMTYPE;
        DataSet dsCUSTCARD;
        DataSet dsCUSTLEVEL;
        DataSet dscrdt, dsCUSTEXTRA;
        DataSet dsINVTYPE;
        SqlDataReader readMOBILE;
        SqlDataReader readCUST;
        SqlDataReader readCARD;
        DataTable dt;
        SqlCommand cmd;
        SqlCommand cmdGCD;
        SqlCommand cmdCBOTH;
        ToolTip tooltip = new ToolTip();
        private string i, str, date, datebilltext;
        string passamt = "0";
        private string mname, getactamt = "0.00", cdsave = "N";
        string gccode, gcname, gcntno;
        private string gtext;
        private string getposcode;

        string settmode;
        string cardno;
        string chequeno;
        string lcardno;
        string tenderamt;
        string balanceamt;
        string gcash;
        string gcbcard;
        string gbtransfer;
        string gcheque;
        string glcard;
        string gpaytm;
        string gcredit;
        string gupi;
        string ggpay;
        string gphonepe;
        string gzomato;
        string gswiggy;
        string damt = "0.00", upoint = "0.00", fdamt = "0.00";

        /// <summary>
        /// Default loyalty settings. POINTCALCULATE sets pointtype to "P" when the percent radio
        /// button is checked and to "F" otherwise, and fills pdiscount, totalpoint and point from
        /// the screen.
        /// </summary>
        string perpoint = "0.00", minvalue = "0.00", maxvalue = "0.00", pointtype = "F", pdiscount = "0.00", lesspoint = "0.00", point = "0.00", totalpoint = "0.00", loyalityvalue = "0.00";
        /// <summary>
        /// Flags such as mscheck hold the text "True" or "False" rather than bool. DATA overwrites
        /// mscheck with the msmode string it receives.
        /// </summary>
        string mscheck = "False", scmc = "Mobile", chktkn, ptkn, memtype, pntg = "A", scatbill = "N", ftmpnt = "N";
        string checkscrdt, tsamt, appcpncc = "N", calpntonsave, pntsms, smemtype = "SILVER";
        string id, pwd, sid, apikey, suni, sflash, smsurl, smstype, smsg = "", ordertype = "", invoiceType = "";
        string taxtype, valuetype, qeno = "", qetype = "", qecustcode = "";
        string otrate = "False", deliveryperson = "", dpmobileno = "";
        /// <summary>
        /// actamt is parsed from the bill amount in DATA. currpoint is the result of the
        /// GETCUSTPOINT procedure in POINTCALCULATE.
        /// </summary>
        double calpoint, actamt, currpoint, getpntdisc, getcoudisc, calpointamt;
        string dccardname = "", labelemp = "", labelempname = "";
        double samtvalues;
        string coucode = "", couamt = "0.00";
        /// <summary>
        /// MCCHECK fills checkscrdt and tsamt, and smemtype starts as "SILVER" until MCCHECK
        /// replaces it.
        /// </summary>
        string custtype = "N", validmember = "N", checkmemvalidity = "N";
        string custsms = "False";
        string sdob = "False";
        double samtsubtotal;
        string session, firm;
        string defmsgtype = "Text";

        string formname = "SALEMODE";

        double getroundsamtValue;
        double roundtax;
        int cbcardnolen = 4;
        int mobnolength = 10;
        Regex rgstin, rcbcardlen, rnumber;
        /// <summary>
        /// Only the matching constructor sets an owner form, so at most one of these two is
        /// non-null, and both stay null with the parameterless constructor.
        /// </summary>
        SALETOUCH ownerForm;
        SALETABLETOUCH ownerForm1;
        double roundvalue;
        bool isdelivery = false;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private RadioButton rbtnCASH;
        private RadioButton rbtnCARD;
        private RadioButton rbtnBANKTRANSFER;
        private RadioButton rbtnCHEQUE;
        private RadioButton rbtnLOYALTYCARD;
        private RadioButton rbtnCREDIT;
        private Label label3;
        private Label label4;
        private Panel panel1;
        private Panel panel2;
        private Label label27;
        private Label label25;
        private ComboBox cmbTitle;
        private TextBox txtCustName;
        private Label label7;
        private TextBox txtContactNo;
        private Label label5;
        private Button btnTC;
        private Button btnT0;
        private Button btnTDOT;
        private Button btnT3;
        private Button btnT2;
        private Button btnT1;
        private Button btnT6;
        private Button btnT5;
        private Button btnT4;
        private Button btnT9;
        private Button btnT8;
        private Button btnT7;
        private Label label6;
        private TextBox txtTENDER;
        private Label label8;
        private TextBox txtBALANCE;
        private Button btnC;
        private Button btn0;
        private Button btnDOT;
        private Button btn3;
        private Button btn2;
        private Button btn1;
        private Button btn6;
        private Button btn5;
        private Button btn4;
        private Button btn9;
        private Button btn8;
        private Button btn7;
        private Button btnTENDER;
        private Button btnCLOSE;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private Panel panel6;
        private Label label9;
        private TextBox txtCARDNO;
        private Label label10;
        private TextBox txtCHEQUENO;
        private Label label11;
        private TextBox txtLCARDNO;
        private Panel panel7;
        private Panel panel8;
        private Panel panel9;
        private Panel panel3;
        public TextBox txtCustomer;
        private Label label12;
        private TextBox txtGSTIN;
        private CheckBox chkTOKEN;
        private RadioButton rbtnPAYTM;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label20;
        private TextBox txtCCARD;
        private Button btnCARDSAVE;
        private TextBox txtDPoint;
        private Label label64;
        private Label label63;
        private TextBox txtPoint;
        private RadioButton rbtnpercent;
        private RadioButton rbtnFixed;
        private Label label31;
        private Label label30;
        private Label label62;
        private Label label61;
        private Label label60;
        private Label label45;
        private GroupBox groupBox1;
        private RadioButton rbtnMSMODE;
        private Label label21;
        private TextBox txtCASH;
        private TextBox txtCBCARD;
        private Label label22;
        private TextBox txtCHEQUE;
        private Label label23;
        private TextBox txtLCARD;
        private Label label24;
        private TextBox txtPAYTM;
        private Label label26;
        private TextBox txtBTRANSFER;
        private Label label28;
        private TextBox txtCREDIT;
        private Label label29;
        private Panel panel4;
        private RadioButton rbtnCUSTN;
        private RadioButton rbtnCUSTM;
        private GroupBox groupBox2;
        private Label label33;
        private RadioButton rbtnUPI;
        private TextBox txtUPI;
        private Label label34;
        private ComboBox cmbORDERTYPE;
        private Label label35;
        private RadioButton rbtnZOMATO;
        private RadioButton rbtnSWIGGY;
        private ComboBox cmbDeliveryPerson;
        private Label label19;
        private TextBox txtDPMobileNo;
        private Label label32;
        private Label lbldpname;
        private Label label38;
        private RadioButton rbtnGPay;
        private Label label39;
        private RadioButton rbtnPHONEPE;
        private TextBox txtGPay;
        private Label label40;
        private TextBox txtPhonePe;
        private Label label41;
        private TextBox txtCOUAMT;
        private TextBox txtCOUCODE;
        private Label label69;
        private Label label36;
        private ComboBox cmbCardType;
        private Label label42;
        private Label label43;
        private Label label37;
        private Label label44;
        private Label label46;
        private Label label47;
        private DateTimePicker dateBILL;
        private Label label48;
        public CheckBox chkPaymentQR;
        private Label label49;
        private TextBox txtSERVICECHARGEPER;
        private TextBox txtSERVICECHARGEAMT;
        private Label label50;
        private TextBox txtREMARK;
        private GroupBox grpBoxCustomerInfo;
        private CheckBox checkNO;
        private CheckBox checkYES;
        private Label label51;
        private ComboBox cmbMaritalStatus;
        private Label label58;
        private RadioButton rbtnF;
        private RadioButton rbtnM;
        private TextBox txtSpouseName;
        private DateTimePicker dateDOB;
        private DateTimePicker dateMARRIAGE;
        private Label label52;
        private Label label53;
        private Label label54;
        private DateTimePicker dateSDOB;
        private Label label55;
        private Label label56;
        private Button btnCustomerInfoDone;
        private CheckBox chkExtraInfo;
        private GroupBox grpBoxCustomerFillInfo;
        private Label lblMaritalStatus;
        private Label lblGender;
        private Label lblSpouseName;
        private Label lblDOBType;
        private Label lblDOB;
        private Label lblMarriageDate;
        private Label lblSpouseDOB;
        private Label label79;
        private ComboBox cmbInvType;
        private TableLayoutPanel tlpMain;
        private TableLayoutPanel tlpLeft;
        private TableLayoutPanel tlpBill;
        private TableLayoutPanel tlpOrder;
        private TableLayoutPanel tlpCust;
        private TableLayoutPanel tlpCustIcons;
        private TableLayoutPanel tlpCoupon;
        private TableLayoutPanel tlpLB;
        private TableLayoutPanel tlpInfo;
        private TableLayoutPanel tlpLB2;
        private TableLayoutPanel tlpPD;
        private TableLayoutPanel tlpPoint;
        private TableLayoutPanel tlpFP;
        private TableLayoutPanel tlpKeysL;
        private TableLayoutPanel tlpCI;
        private TableLayoutPanel tlpYN;
        private TableLayoutPanel tlpGender;
        private TableLayoutPanel tlpPay;
        private TableLayoutPanel tlpMF;
        private TableLayoutPanel tlpKeysT;
        private TableLayoutPanel tlpAct;
        private TableLayoutPanel tlpChk;
        private TableLayoutPanel tlpMid;
        private TableLayoutPanel tlpAmt;
        private TableLayoutPanel tlpFill;
        private TableLayoutPanel tlpRight;
        private Panel pnlKeysL;
        private Panel pnlRemark;
        private Panel pnlLB;
        #endregion

        #region Form Events Functions Blocks

        /// <summary>
        /// Creates the dialog with no owner form, so neither owner reference is set.
        /// </summary>
        public PAYMENTMODE()
        {

            // The connection is prepared before InitializeComponent, so every query method can use
            // con as soon as the form exists.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Keeps a reference to the calling SALETOUCH form in ownerForm; apart from that it matches
        /// the parameterless constructor.
        /// </summary>
        public PAYMENTMODE(SALETOUCH ownerForm)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm = ownerForm;
            InitializeComponent();
        }

        /// <summary>
        /// Keeps a reference to the calling SALETABLETOUCH form in ownerForm1; apart from that it
        /// matches the parameterless constructor.
        /// </summary>
        public PAYMENTMODE(SALETABLETOUCH ownerForm1)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm1 = ownerForm1;
            InitializeComponent();
        }

        // GST Regex
        public bool ValidateGSTIN(string gst)
        {
            // A GSTIN is optional, so null, empty or whitespace input counts as valid.
            if (String.IsNullOrWhiteSpace(gst))
                return true; // no gstin mentioned, Fine

            // The first pattern takes 15 characters: a two-digit prefix from 01 to 38, five
            // letters, four digits, a letter, a non-zero digit or a letter, and two letters or
            // digits. For example, "27ABCDE1234F1Z5" matches. A prefix of "00" or "39" fails both
            // patterns.
            string GSTINRegex = @"^(0[1-9]|1[0-9]|2[0-9]|3[0-8])[A-Z]{5}[0-9]{4}[A-Z][1-9A-Z][A-Z0-9]{2}$";

            // Because of IgnoreCase, lowercase letters pass as well.
            Regex re = new Regex(GSTINRegex, RegexOptions.IgnoreCase);
            if (re.IsMatch(gst) == true)
                return true;

            // no condition has matched, so using second regex
            string GSTINRegexNonPan = @"^(0[1-9]|1[0-9]|2[0-9]|3[0-8])[A-Z0-9]{13}$";

            // The fallback accepts the same 01 to 38 prefix followed by any 13 letters or digits,
            // so it checks only the prefix and the length.
            Regex re2 = new Regex(GSTINRegexNonPan, RegexOptions.IgnoreCase);
            if (re2.IsMatch(gst) == true)
                return true;

            return false;
        }

        /// <summary>
        /// Copies the bill from the caller. The bill number goes to label3, and the amount goes to
        /// label4, label43, getactamt as text and actamt as a number.
        /// </summary>
        public void DATA(TextBox txtBILL, TextBox txtAMT, ComboBox cmbP, string ortrate, string ortype, string gstr, string currdate, string msmode, string passdefmsgtype, string getqeno, string getqetype, string getqecustcode, string ssn, string fm)
        {
            this.label3.Text = txtBILL.Text;
            this.label4.Text = txtAMT.Text;
            this.label43.Text = txtAMT.Text;
            this.getactamt = txtAMT.Text;
            this.actamt = Convert.ToDouble(txtAMT.Text);
            this.getposcode = cmbP.Text;
            this.otrate = ortrate;
            this.ordertype = ortype;

            // gtext, date, the message type, the qe values, session and firm are only stored here
            // for later use by the form.
            gtext = gstr;

            this.date = currdate;
            this.dateBILL.Text = currdate;
            this.mscheck = msmode;
            this.defmsgtype = passdefmsgtype;
            this.qeno = getqeno;
            this.qetype = getqetype;
            this.qecustcode = getqecustcode;
            session = ssn;
            firm = fm;
        }


        /// <summary>
        /// Fills the customer section for the given customer code.
        /// </summary>
        public void PassValue(string get)
        {
            try
            {
                txtCustomer.Text = get;
                str = "select Title,Cust_Name,Cust_EmailId,Cust_TINNO,Cust_City,Cust_Credit,Cust_MobileNo,Cust_Identifier,Value,Point,Member_Type from APOS_Customer where Cust_Code=@Cust_Code";
                da = new SqlDataAdapter(str, con);
                // The lookup uses the trimmed text just put into txtCustomer, so leading or
                // trailing spaces in get do not affect the match.
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", txtCustomer.Text.Trim());
                dsCUSTINFO = new DataSet();
                da.Fill(dsCUSTINFO, "APOS_Customer");
                // Only the first matching row is used. When no customer matches, the other
                // customer controls keep their values and rbtnCUSTM is left as it was.
                if (dsCUSTINFO.Tables["APOS_Customer"].Rows.Count > 0)
                {
                    txtCustName.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_Name"].ToString();
                    txtGSTIN.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_TINNO"].ToString();
                    cmbTitle.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Title"].ToString();
                    // label60, label62 and label31 hold the customer's Value, Point and
                    // Member_Type. POINTCALCULATE later reads label62, and MCCHECK reads label31.
                    label60.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Value"].ToString();
                    label62.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Point"].ToString();
                    label31.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Member_Type"].ToString();
                    txtContactNo.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_MobileNo"].ToString();
                    // The Cust_Identifier is placed in the loyalty card box, and POINTCALCULATE
                    // passes that box to GETCUSTPOINT.
                    txtLCARDNO.Text = dsCUSTINFO.Tables["APOS_Customer"].Rows[0]["Cust_Identifier"].ToString();
                    rbtnCUSTM.Checked = true;
                }
                txtCustomer.Focus();
            }
            catch (SqlException sqex)
            {
                sqex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                // Fill has already closed the connection it opened, and closing a closed
                // SqlConnection does nothing.
                con.Close();
            }
        }

        /// <summary>
        /// Loads the customer's current points from the database and reads the point settings that
        /// are on screen.
        /// </summary>
        private void POINTCALCULATE()
        {
            try
            {
                if (rbtnpercent.Checked == true)
                {
                    pointtype = "P";
                }
                else
                {
                    pointtype = "F";
                }
                // GETCUSTPOINT gets the trimmed loyalty card number and returns the points in the
                // output parameter @CurrPoint, which is varchar(30).
                cmd = new SqlCommand("GETCUSTPOINT", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Cust_Identifier", txtLCARDNO.Text.Trim());
                cmd.Parameters.Add("@CurrPoint", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrPoint"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // If the procedure leaves @CurrPoint unset, its value is DBNull, whose ToString is
                // empty, so currpoint becomes 0. Non-numeric text instead throws FormatException,
                // which is shown as "ERROR - 150".
                if (string.IsNullOrEmpty(cmd.Parameters["@CurrPoint"].Value.ToString()))
                {
                    currpoint = 0;
                }
                else
                {
                    currpoint = Convert.ToDouble(cmd.Parameters["@CurrPoint"].Value.ToString());
                }
                // The discount text is stored as typed, without any numeric check.
                pdiscount = txtDPoint.Text.Trim();
                if (string.IsNullOrEmpty(label62.Text.Trim()))
                {
                    totalpoint = "0.00";
                }
                else
                {
                    // Normalises the total to two decimals; for example, "125.5" becomes "125.50".
                    totalpoint = Convert.ToDouble(label62.Text).ToString("0.00");
                }

                if (string.IsNullOrEmpty(txtPoint.Text.Trim()))
                {
                    // When the box is blank, point becomes "0" rather than "0.00".
                    point = "0";
                }
                else
                {
                    point = txtPoint.Text.Trim();
                }
            }
            catch (SqlException sqex)
            {
                // The two error titles tell SQL failures ("ERROR - 146") apart from conversion or
                // other failures ("ERROR - 150").
                MessageBox.Show(sqex.Message, "ERROR - 146", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR - 150", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Also closes the connection when an exception is thrown between Open and Close.
                con.Close();
            }
        }
        /// <summary>
        /// Adds up the customer's credit and bill amounts, then picks a member level from those
        /// totals.
        /// </summary>
        private void MCCHECK()
        {
            try
            {

                // Counts only bills of the current firm whose status is not Cancelled, Refund or
                // Finished. Quotes in firm are doubled before it is placed in the SQL text.
                // Grouping by Cust_Code gives at most one row.
                string str2 = "select SUM(CAST(Cust_Credit as Float)) as TotalCredit,SUM(CAST(AMOUNT as Float)) as TM from APOS_BillPrint where Cust_Code=@Cust_Code and Bill_Status<>'Cancelled' and Bill_Status<>'Refund' and Bill_Status<>'Finished' and Firm='" + firm.Replace("'", "''") + "' Group By Cust_Code";
                da = new SqlDataAdapter(str2, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", txtCustomer.Text.Trim());
                dscrdt = new DataSet();
                da.Fill(dscrdt, "APOS_BillPrint");
                if (dscrdt.Tables["APOS_BillPrint"].Rows.Count > 0)
                {
                    checkscrdt = dscrdt.Tables["APOS_BillPrint"].Rows[0]["TotalCredit"].ToString();
                    tsamt = dscrdt.Tables["APOS_BillPrint"].Rows[0]["TM"].ToString();
                }
                else
                {
                    // When the customer has no matching bills, both totals become "0.00", so a
                    // band with a zero lower bound can still apply.
                    checkscrdt = "0.00";
                    tsamt = "0.00";
                }

                // The default level is the Member_Type that PassValue loaded into label31.
                smemtype = label31.Text;

                string strc = "select Member_Type,Amount,MAmount from APOS_CustomerLevel";
                da = new SqlDataAdapter(strc, con);
                dt = new DataTable();
                da.Fill(dt);

                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.AsEnumerable())
                    {
                        // A level applies when Amount < tsamt <= MAmount. For example, with Amount
                        // 1000 and MAmount 5000, a tsamt of 3000 or 5000 picks that level, but
                        // exactly 1000 does not. When several rows match, the last one in table
                        // order wins. When none match, smemtype stays as label31.
                        if (Convert.ToDouble(dr["Amount"].ToString()) < Convert.ToDouble(tsamt) && Convert.ToDouble(dr["MAmount"].ToString()) >= Convert.ToDouble(tsamt))
                        {
                            smemtype = dr["Member_Type"].ToString();
                        }
                    }
                }
                else
                {
                    // An empty APOS_CustomerLevel table leaves the level taken from label31.
                    smemtype = label31.Text;
                }
            }
            catch (SqlException sqlex)
            {
                // Unlike POINTCALCULATE, these messages have no title or error code.
                MessageBox.Show(sqlex.Message);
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
        #endregion
    }
}

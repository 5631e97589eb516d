/*
 * Runs a Windows Forms screen that creates and edits customer profiles in a SQL Server
 * point-of-sale database. On load it reads the session, firm and date out of the MDI parent's
 * title text, fills the lookup combo boxes and the group and tax-code grid, reads machine flags
 * through ATTRIBUTESRECORD and an ini file, and proposes the next customer code through
 * GETCUSTSERIES. PassValue then loads a chosen customer and its opening balance through
 * GETCUSTDETAIL. All queries share the connection built in the constructor. SNMDATA has to run
 * before the form loads, because Load compares sname with "Admin" to enable deletion.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Speech.Synthesis;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;

namespace POS
{
    public partial class CustomerProfile : Form
    {
        /// <summary>
        /// Shared by every stored procedure call, and each call replaces it with a new SqlCommand,
        /// so its output parameters must be read before the next call.
        /// </summary>
        SqlCommand cmd;
        /// <summary>
        /// da is reused by every lookup and by the opening-balance query; daCUSTDETAIL serves only
        /// the full customer row.
        /// </summary>
        SqlDataAdapter da, daCUSTDETAIL;
        SqlDataReader reader, readerdisc, readerType, readerCredit;
        /// <summary>
        /// ds is reassigned for each lookup, but each combo box keeps the table it was bound to, so
        /// later fills do not change earlier lists.
        /// </summary>
        DataSet ds, dsCUSTINFO, dsCUSTDETAIL, dsSName, dsip, dslbdr, dsCUSTACT, dsDISC, dsCUSTCR, dsTYPE, dsAPOS, dsSTATECODE;
        DataTable dt, dtBT;
        public string bgImage, imgname;
        /// <summary>
        /// ochar and phnoman hold, as text, the Active column of the ATTRIBUTESRECORD rows for
        /// "Other Character" and "PH Mandatory", and "False" when no row comes back.
        /// </summary>
        public string ochar = "False", custactdisc = "N", custacttax = "N", cardpoint = "0", cardvalue = "0";
        public string phnoman = "False";
        Regex remail, rgstin, rnumber, pincode;
        MemoryStream ms;
        byte[] photo_aray;
        /// <summary>
        /// session and firm come from the title parsing in Load and key the opening-balance lookup;
        /// sname and suid are set by SNMDATA.
        /// </summary>
        public string custimg, check, ccode, str, refno, custcode, disc, date, discount, searchcustid, credittype, credit, type, sname = "", suid = "", cashier = "", chkactive;
        public string operat, mname, oldpoint = "0.00", mip, pcpos, ucpnt = "N", smscp = "N", session, firm, dobtype, gtaxcode, tn = "0";
        public int no;
        public string defmsgtype = "Text";
        /// <summary>
        /// Replaced by the ini MOBNOLEN value when that parses as an integer, and then applied as
        /// txtMobileNo.MaxLength.
        /// </summary>
        public int mobnolength = 10;
        bool checkpos;
        ToolTip tooltip = new ToolTip();

        /// <summary>
        /// One connection for all queries; adapter fills open and close it themselves, while
        /// ExecuteNonQuery calls open it and close it explicitly.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public CustomerProfile()
        {
            // CreateConnection runs first so that dlac.SqlCon carries a connection string; con is
            // a separate SqlConnection built from that string. Size is set after
            // InitializeComponent so that the working-area size replaces the designer size.
            dlac.CreateConnection(); con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent(); Size = Screen.PrimaryScreen.WorkingArea.Size;
        }

        /// <summary>
        /// Filters window messages before the default handling.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            var val = m.Msg;
            // 0x0112 is the Win32 system-command message.
            if (val == 0x0112)
            {
                // Its low four bits are masked off, as the Win32 rules for that message require,
                // before the value is compared with the move command 0xF010. Returning here drops
                // the request, so the form cannot be dragged from its title bar or system menu.
                if ((((int)m.WParam) & 0xFFF0) == 0xF010)
                {
                    return;
                }
            }
            // Every other message, including other system commands, goes to the normal handler.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Shows the given code and, only when it matches a stored customer, loads its saved fields
        /// and checks rbtnCUSTM; an unknown code leaves the fields and radio buttons as they were.
        /// Both picks reach it: the customer list (ListofUser) and the mobile search.
        /// </summary>
        public void PassValue(string get)
        {
            // The name query only checks that the code exists; the full row is loaded afterwards
            // by GETCUSTDETAIL.
            try
            {
                // Both queries read cmbCustCode.Text trimmed, not get, so " C1 " shows with its
                // spaces but is looked up as "C1".
                cmbCustCode.Text = get;

                String custsqlCus = "select Cust_Name from APOS_Customer where Cust_Code=@Cust_Code";
                da = new SqlDataAdapter(custsqlCus, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                dsCUSTINFO = new DataSet();
                da.Fill(dsCUSTINFO, "APOS_Customer");
                // With zero rows nothing else changes. rbtnCUSTM is checked only after the fields
                // are filled.
                if (dsCUSTINFO.Tables["APOS_Customer"].Rows.Count > 0)
                {
                    GETCUSTDETAIL();
                    rbtnCUSTM.Checked = true;
                }
            }
            catch (SqlException sqlero)
            {
                MessageBox.Show(sqlero.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ero)
            {
                MessageBox.Show(ero.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Also covers exceptions thrown by GETCUSTDETAIL, which has no handler of its own,
                // so its errors surface in these message boxes.
                con.Close();
            }
        }
        /// <summary>
        /// Fills the form with the stored customer in cmbCustCode: the columns the insert and the
        /// modify update write, and its opening balance, so that a modify changes only what the
        /// user edits. A date or number the customer has no value for shows as after a reset.
        /// </summary>
        void GETCUSTDETAIL()
        {
            // Reads columns by name below, so each name used must exist in APOS_Customer or the
            // call throws into PassValue's catch.
            String custdetail = "select * from APOS_Customer where Cust_Code=@Cust_Code";
            daCUSTDETAIL = new SqlDataAdapter(custdetail, con);
            daCUSTDETAIL.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
            dsCUSTDETAIL = new DataSet();
            daCUSTDETAIL.Fill(dsCUSTDETAIL, "APOS_Customer");
            if (dsCUSTDETAIL.Tables["APOS_Customer"].Rows.Count > 0)
            {
                // If several rows share the code, only the first is shown.
                DataRow row = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0];
                cmbTitle.Text = row["Title"].ToString();
                txtCName.Text = row["Cust_Name"].ToString();
                cmbCustSource.Text = row["Cust_Source"].ToString();
                txtAddress.Text = row["Cust_Address"].ToString();
                cmbLocality.Text = row["Cust_Locality"].ToString();
                cmbCity.Text = row["Cust_City"].ToString();
                // Setting the state looks up its code, so the stored code is set after it.
                cmbState.Text = row["Cust_State"].ToString();
                txtSCode.Text = row["Cust_StateCode"].ToString();
                cmbCountry.Text = row["Cust_Country"].ToString();
                txtPincode.Text = row["Cust_PinCode"].ToString();
                txtPhoneNo.Text = row["Cust_PhoneNo"].ToString();
                txtMobileNo.Text = row["Cust_MobileNo"].ToString();
                txtROUTE.Text = row["Cust_Route"].ToString();
                txtEmailId.Text = row["Cust_EmailId"].ToString();
                txtIdentifier.Text = row["Cust_Identifier"].ToString();
                txtTIN.Text = row["Cust_TINNO"].ToString();
                // checkNO is checked first, and checkYES is also checked only when Cust_DOBTYPE is
                // exactly "YES"; the comparison is case-sensitive, so "Yes" leaves only checkNO
                // set.
                checkNO.Checked = true;
                if (row["Cust_DOBTYPE"].ToString().Equals("YES"))
                {
                    checkYES.Checked = true;
                }
                // A null date shows as today.
                dateDOB.Value = row["Cust_DOB"] != DBNull.Value ? Convert.ToDateTime(row["Cust_DOB"]) : DateTime.Today;
                // Any value other than "M", including null or empty, checks rbtnF.
                rbtnM.Checked = row["Cust_Gender"].ToString().Equals("M");
                rbtnF.Checked = !rbtnM.Checked;
                cmbMS.Text = row["Marital_Status"].ToString();
                txtSpouseName.Text = row["Cust_SpouseName"].ToString();
                dateSDOB.Value = row["Cust_SpouseDOB"] != DBNull.Value ? Convert.ToDateTime(row["Cust_SpouseDOB"]) : DateTime.Today;
                dateMARRIAGE.Value = row["Cust_MarriageDate"] != DBNull.Value ? Convert.ToDateTime(row["Cust_MarriageDate"]) : DateTime.Today;
                cmbCCRating.Text = row["Cust_CreditRating"].ToString();
                dateTimePicker4.Value = row["Cust_InfoDate"] != DBNull.Value ? Convert.ToDateTime(row["Cust_InfoDate"]) : DateTime.Today;
                dateTimePicker5.Value = row["Cust_LoyalityEffDate"] != DBNull.Value ? Convert.ToDateTime(row["Cust_LoyalityEffDate"]) : DateTime.Today;
                txtCCredit.Text = row["Cust_Credit"].ToString();
                cmbRCard.Text = row["Cust_RateCard"].ToString();
                rtxtCustLike.Text = row["Cust_Like"].ToString();
                rtxtCustDislike.Text = row["Cust_Dislike"].ToString();
                cmbVType.Text = row["Vehical_Type"].ToString();
                txtVNo.Text = row["Vehical_No"].ToString();
                txtCompany.Text = row["Cust_Company"].ToString();
                txtDesignation.Text = row["Cust_Designation"].ToString();
                txtProfession.Text = row["Cust_Profession"].ToString();
                txtEducation.Text = row["Cust_Education"].ToString();
                // A null count shows as 0. A stored value outside the control's Minimum and
                // Maximum makes the NumericUpDown throw, which ends the load at this field.
                NDTFMembers.Value = row["FamilyMember"] != DBNull.Value ? Convert.ToDecimal(row["FamilyMember"]) : 0;
                txtLifeStyle.Text = row["LifeStyle"].ToString();
                txtPersonality.Text = row["Personality"].ToString();
                txtPANNO.Text = row["Cust_PANNo"].ToString();
                txtRemarks.Text = row["Cust_Remark"].ToString();
                rtxtComment.Text = row["Cust_Comment"].ToString();
                cmbCategory.Text = row["Loyality_Code"].ToString();
                txtValue.Text = row["Value"].ToString();
                txtPoint.Text = row["Point"].ToString();
                cmbMemType.Text = row["Member_Type"].ToString();
                cmbGRT.Text = row["Cust_GRT"].ToString();
                cmbCT.Text = row["Cust_CT"].ToString();
                cmbStateType.Text = row["Cust_StateType"].ToString();
                txtAADHARNO.Text = row["Cust_AADHAR"].ToString();
                cmbDEFCUST.Text = row["DefCust"].ToString();
                // A null DueDays shows as "0" rather than blank.
                txtDueDays.Text = row["DueDays"] != DBNull.Value ? row["DueDays"].ToString() : "0";
                // Bit columns go through Convert.ToBoolean; null leaves the box unchecked.
                chkSMS.Checked = row["Cust_SMS"] != DBNull.Value && Convert.ToBoolean(row["Cust_SMS"]);
                chkPRINTMOBNO.Checked = row["Cust_PMBNo"] != DBNull.Value && Convert.ToBoolean(row["Cust_PMBNo"]);
                // With no stored image, the picture box keeps whatever it showed before.
                if (row["Cust_Image"] != DBNull.Value)
                {
                    photo_aray = (byte[])row["Cust_Image"];
                    // The stream is kept in a field because an Image created by Image.FromStream
                    // needs its stream to stay open for as long as the image is used.
                    ms = new MemoryStream(photo_aray);
                    picCUSTIMAGE.Image = Image.FromStream(ms);
                }

                // The opening balance is kept apart, under the key SETOPNBAL writes it with.
                String opnbal = "select OpnBalType,OpnBal from APOS_OpeningBalance where OpnType=@OpnType and OpnSCCode=@OpnSCCode and OpnSession=@OpnSession and OpnFirm=@OpnFirm";
                // session and firm are set only in Load, so this lookup finds a balance only after
                // the form has loaded.
                da = new SqlDataAdapter(opnbal, con);
                da.SelectCommand.Parameters.AddWithValue("@OpnType", "Customer");
                da.SelectCommand.Parameters.AddWithValue("@OpnSCCode", cmbCustCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@OpnSession", session);
                da.SelectCommand.Parameters.AddWithValue("@OpnFirm", firm);
                dt = new DataTable();
                da.Fill(dt);
                // With no balance row, the type is blank and the amount is "0.00".
                cmbOpnBalType.Text = dt.Rows.Count > 0 ? dt.Rows[0]["OpnBalType"].ToString() : "";
                txtOpnBal.Text = dt.Rows.Count > 0 ? dt.Rows[0]["OpnBal"].ToString() : "0.00";
            }
        }
        /// <summary>
        /// Records the signed-in name and user id. A null or empty name sets cashier to "Admin" but
        /// leaves sname empty, and Load tests sname, so an empty name does not enable btnDelete. A
        /// null or empty uid becomes "Admin".
        /// </summary>
        public void SNMDATA(string snm, string uid)
        {
            sname = snm;
            suid = uid;
            if (string.IsNullOrEmpty(sname))
            {
                cashier = "Admin";
            }
            else
            {
                cashier = sname;
            }
            if (string.IsNullOrEmpty(suid))
            {
                suid = "Admin";
            }
            else
            {
                suid = uid;
            }
        }
        /// <summary>
        /// Sets only the vehicle type text; the value is not checked against any list.
        /// </summary>
        public void PassValue1(string get)
        {
            cmbVType.Text = get.ToString();
        }
        private void Customer_Profile_Load(object sender, EventArgs e)
        {

            try
            {
                // The cast throws, and the catch reports it, unless the form is an MDI child of a
                // Login window.
                Login login = (Login)MdiParent;

                string titlestr = MdiParent.Text;
                // Skips to just after the first dash of "--". If "--" is absent, IndexOf gives -1
                // and the whole title is searched. For a title "Shop --12-34 ..." the text starts
                // at "-12-34" and the regex yields "12-34".
                string sesion = titlestr.Substring(titlestr.IndexOf("--") + 1);
                // When nothing matches, Match.Value is empty, so session is "".
                Regex rex = new Regex(@"(\d+)[-](\d+)");
                Match mx = rex.Match(sesion);
                session = mx.Value;

                // Firm is the text between "->" and the first following "-@-", trimmed; "->  Main
                // -@-" gives "Main", and no match gives "".
                string targetFirm = @"->(.*?)-@-";
                Match mFirm = Regex.Match(titlestr, targetFirm);
                firm = mFirm.Groups[1].Value.Trim();

                // The first number/number/number group anywhere in the title becomes date and is
                // shown in dateTimePicker6.
                Regex regdate = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                Match mdate = regdate.Match(titlestr);
                date = mdate.Value;
                dateTimePicker6.Text = date;

                // Spouse name and dates start disabled; other handlers decide when to enable them.
                txtSpouseName.Enabled = false;
                dateSDOB.Enabled = false;
                dateMARRIAGE.Enabled = false;
                mname = Environment.MachineName;
                tabControl1.TabPages.Remove(tbCards);
                // sname comes from SNMDATA, so deletion is enabled only when that ran beforehand
                // with "Admin".
                if (sname == "Admin")
                {
                    btnDelete.Enabled = true;
                }

                Class.IniFile myIni = new Class.IniFile(@"C:\JALNOREX\AJB.ini");
                // UCPNT and SMSCP are kept as the raw strings read from the ini file.
                ucpnt = myIni.IniReadValue("AJB", "UCPNT");
                smscp = myIni.IniReadValue("AJB", "SMSCP");
                // Sits before all lookups; a MOBNOLEN value that is not an integer keeps the
                // current length.
                int iniMobLen;
                if (int.TryParse(myIni.IniReadValue("AJB", "MOBNOLEN"), out iniMobLen))
                {
                    mobnolength = iniMobLen;
                }
                txtMobileNo.MaxLength = mobnolength;


                //********POS CODE START
                String fill = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                da = new SqlDataAdapter(fill, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_SaleInfo");
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    cmbPOS.DataSource = ds.Tables["APOS_SaleInfo"];
                    cmbPOS.DisplayMember = "POS_Code";
                    cmbPOS.SelectedIndex = 0;
                }
                //********POS CODE END

                //********DESTINATION START
                String fil = "select distinct City from AUTO_City";
                da = new SqlDataAdapter(fil, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_City");
                if (ds.Tables["AUTO_City"].Rows.Count > 0)
                {
                    cmbCity.DataSource = ds.Tables["AUTO_City"];
                    cmbCity.DisplayMember = "City";
                    cmbCity.SelectedIndex = -1;
                }
                //********DESTINATION END

                //********TITLE START
                String strtitle = "select Title from APOS_Title";
                da = new SqlDataAdapter(strtitle, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Title");
                if (ds.Tables["APOS_Title"].Rows.Count > 0)
                {
                    cmbTitle.DataSource = ds.Tables["APOS_Title"];
                    cmbTitle.DisplayMember = "Title";
                    cmbTitle.SelectedIndex = -1;
                }
                //********TITLE END

                //********DEFAULT TITLE START
                String sttitle = "select Default_Title from APOS_DefaultTitle";
                da = new SqlDataAdapter(sttitle, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultTitle");
                if (ds.Tables["APOS_DefaultTitle"].Rows.Count > 0)
                {
                    cmbTitle.Text = ds.Tables["APOS_DefaultTitle"].Rows[0]["Default_Title"].ToString();
                }
                //********DEFAULT TITLE END

                //********MEMBER TYPE START
                String memtyp = "select Member_Type from APOS_CustomerLevel";
                da = new SqlDataAdapter(memtyp, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_CustomerLevel");
                if (ds.Tables["APOS_CustomerLevel"].Rows.Count > 0)
                {
                    cmbMemType.DataSource = ds.Tables["APOS_CustomerLevel"];
                    cmbMemType.DisplayMember = "Member_Type";
                    cmbMemType.SelectedIndex = -1;
                }
                //********MEMBER TYPE END
                //********STATE START
                String fis = "select distinct State from AUTO_State";
                da = new SqlDataAdapter(fis, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_State");
                if (ds.Tables["AUTO_State"].Rows.Count > 0)
                {
                    cmbState.DataSource = ds.Tables["AUTO_State"];
                    cmbState.DisplayMember = "State";
                    cmbState.SelectedIndex = -1;
                }
                //********STATE END

                //********COUNTRY START
                String stCNTRY = "select distinct Country from AUTO_Country";
                da = new SqlDataAdapter(stCNTRY, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Country");
                if (ds.Tables["AUTO_Country"].Rows.Count > 0)
                {
                    cmbCountry.DataSource = ds.Tables["AUTO_Country"];
                    cmbCountry.DisplayMember = "Country";
                    cmbCountry.SelectedIndex = -1;
                }
                //********COUNTRY END

                //********OTHER CHARACTER START
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Other Character");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    ochar = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    ochar = "False";
                }
                //********OTHER CHARACTER END

                //***CHECK LICENSE TYPE AND NOOFDUSER START
                cmd = new SqlCommand("SP_DBCONFIGCHECK", con); cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "Customer");
                cmd.Parameters.AddWithValue("@Session", session); cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@TN", SqlDbType.VarChar, 120); cmd.Parameters.Add("@PLANTYPE", SqlDbType.VarChar, 120); cmd.Parameters.Add("@DF", SqlDbType.VarChar, 120);

                cmd.Parameters["@TN"].Direction = ParameterDirection.Output;
                cmd.Parameters["@PLANTYPE"].Direction = ParameterDirection.Output;
                cmd.Parameters["@DF"].Direction = ParameterDirection.Output;
                con.Open(); cmd.ExecuteNonQuery(); con.Close();
                tn = Class.EDLicense.Decrypt(cmd.Parameters["@TN"].Value.ToString());
                //***CHECK LICENSE TYPE AND NOOFDUSER END

                //DEFAULT MESSAGE 3/6/2025
                cmd = new SqlCommand("CALLDEFAULTMSGTYPE", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@DefMsg", "1");
                cmd.Parameters.Add("@DEFMSGTYPE", SqlDbType.VarChar, 50);
                cmd.Parameters["@DEFMSGTYPE"].Direction = ParameterDirection.Output;
                con.Open(); cmd.ExecuteNonQuery(); con.Close();
                defmsgtype = cmd.Parameters["@DEFMSGTYPE"].Value.ToString();

                //********PH MANDATORY START
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "PH Mandatory");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    phnoman = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    phnoman = "False";
                }
                //********PH MANDATORY END

                //********LOCATION START
                String fis1 = "select Locality_Name from AUTO_Location";
                da = new SqlDataAdapter(fis1, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Location");
                if (ds.Tables["AUTO_Location"].Rows.Count > 0)
                {
                    cmbLocality.DataSource = ds.Tables["AUTO_Location"];
                    cmbLocality.DisplayMember = "Locality_Name";
                    cmbLocality.SelectedIndex = -1;
                }
                //********LOCATION END

                //********DISCOUNT START
                string stdisc = "select Loyality_Code from APOS_Loyality";
                da = new SqlDataAdapter(stdisc, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Loyality");
                if (ds.Tables["APOS_Loyality"].Rows.Count > 0)
                {
                    cmbCategory.DataSource = ds.Tables["APOS_Loyality"];
                    cmbCategory.DisplayMember = "Loyality_Code";
                    cmbCategory.SelectedIndex = -1;

                }
                //********DISCOUNT END

                //********DISCOUNT START
                string dise = "select distinct GroupCode from APOS_Group_Master";
                da = new SqlDataAdapter(dise, con);
                dt = new DataTable();
                da.Fill(dt);
                dataGridView2.Columns[1].Name = "GroupCode"; dataGridView2.Columns[1].DataPropertyName = "GroupCode"; dataGridView2.DataSource = dt;
                 // Runs here to set rbtnCUSTN and put the next series code in cmbCustCode; it
                 // opens and closes con itself.
                 GETCUSTSERIES();

                // Inserting at index 1 moves the group column to index 2.
                DataGridViewComboBoxColumn taxcode = new DataGridViewComboBoxColumn();
                // Goes between the discount and group columns (discount, tax code, group code: the
                // order the save reads). The column has no DataPropertyName, so tax codes are
                // chosen per row and not loaded from dt.
                dataGridView2.Columns.Insert(1, taxcode);
                taxcode.HeaderText = "Tax Code";
                taxcode.FlatStyle = FlatStyle.Popup;
                // Only active tax structures are offered. DisplayMember and ValueMember are both
                // the code, so a cell's Value is the code string; with no rows the column has no
                // choices.
                string tax = "select Tax_Structure_Code from APOS_Tax_Structure where Status='A-Active' order by Tax_Structure_Code";
                da = new SqlDataAdapter(tax, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Tax_Structure");
                if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                {
                    taxcode.DataSource = ds.Tables["APOS_Tax_Structure"];
                    taxcode.DisplayMember = "Tax_Structure_Code";
                    taxcode.ValueMember = "Tax_Structure_Code";

                }

                // A new profile starts with SMS and printing of the mobile number on;
                // GETCUSTDETAIL overwrites both for a loaded customer.
                chkSMS.Checked = true;
                chkPRINTMOBNO.Checked = true;


                cmbTitle.Focus();
            }
            catch (SqlException ex)
            {
                // Any failure stops the remaining setup at that step, and finally closes con in
                // case a procedure call threw while it was open.
                MessageBox.Show(ex.Message, "RunTime Error 40041", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "RunTime Error 40041", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        void GETCUSTSERIES()
        {
            try
            {
                rbtnCUSTN.Checked = true;
                cmd = new SqlCommand("GETCUSTSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Customer Code");
                cmd.Parameters.Add("@CurrSeries", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrSeries"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                cmbCustCode.Text = cmd.Parameters["@CurrSeries"].Value.ToString();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        private void pictureBox6_Click(object sender, EventArgs e)
        {
            SearchClient cust = new SearchClient();
            cust.Show();
        }

        private void pictureBox4_Click(object sender, EventArgs e)
        {
            GuestCategory gc = new GuestCategory();
            // The category form gets this form's owner, not this form, as its owner.
            gc.Owner = Owner;
            gc.Show();

        }
        private void pictureBox3_Click(object sender, EventArgs e)
        {
            Guest__Credit gcc = new Guest__Credit();
            gcc.Show();
        }

        private void pictureBox7_Click(object sender, EventArgs e)
        {
            str = "Vehical";
            Brand brand = new Brand(this);
            // Hands "Vehical" and the customer code box to the Brand form through a delegate
            // before the form is shown.
            new delPassData1(brand.TXTData).Invoke(str, cmbCustCode);
            brand.Owner = this;
            brand.Show();
        }

        private void Customer_Profile_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Only digits and control keys such as Backspace get through to the credit box.
        /// </summary>
        private void txtCCredit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        void GETCUSTCURRSERIES()
        {
            try
            {
                cmd = new SqlCommand("GETCUSTCURRSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Customer Code");
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                cmbCustCode.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Both patterns require 15 characters starting with a state number from 01 to 38, and case
        /// is ignored. Leading or trailing spaces fail, because both patterns are anchored at both
        /// ends.
        /// </summary>
        public bool ValidateGSTIN(string gst)
        {
            if (string.IsNullOrWhiteSpace(gst))
                return true; // Allow empty GSTIN

            // State number, then five letters, four digits, a letter, a digit 1 to 9 or a letter,
            // and two letters or digits; for example "07ABCDE1234F1Z5" matches.
            string normalPattern = @"^(0[1-9]|1[0-9]|2[0-9]|3[0-8])[A-Z]{5}[0-9]{4}[A-Z][1-9A-Z][A-Z0-9]{2}$";
            // Anything that matches the first pattern also matches this one, so in effect the
            // result is true for any 15 letters and digits whose first two form 01 to 38.
            // "39ABCDE1234F1Z5" fails both.
            string unknownPattern = @"^(0[1-9]|1[0-9]|2[0-9]|3[0-8])[A-Z0-9]{13}$";

            // Check for normal GSTIN
            if (Regex.IsMatch(gst, normalPattern, RegexOptions.IgnoreCase))
                return true;

            // Check for unknown GSTIN
            if (Regex.IsMatch(gst, unknownPattern, RegexOptions.IgnoreCase))
                return true;

            // Reached for any non-blank input that matches neither pattern.
            return false;
        }

    }
}

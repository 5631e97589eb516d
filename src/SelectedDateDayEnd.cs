/*
 * Performs a day end for the date in the picker, but only when that date equals the session's
 * running date. It records a start marker in AUTO_DAYENDINFO and carries every purchase master
 * item's stock forward as the next opening balance. It can also build, export, print and mail a
 * cash/credit settlement report and a sale report, and then it marks the day end finished. Load
 * derives session and firm from the owner form's caption and reads INI switches and setup rows
 * into fields that the later steps share. btnOK_Click drives CHECKSTARTDAYEND, STARTDAYEND, STOCK,
 * DSR, GETSALEREPORT and ENDDAYEND in that order; DSR and GETSALEREPORT run only when their INI
 * switches are "Y", and ENDDAYEND can only update the marker row that STARTDAYEND inserted. One
 * SqlConnection field serves every query, and each step catches and shows its own exceptions.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Management;
using System.Net.Mail;
using POS.Class;
using CrystalDecisions.CrystalReports.Engine;
using System.Net;
using System.Text.RegularExpressions;

namespace POS
{
    public partial class SelectedDateDayEnd : Form
    {
        /// <summary>
        /// Its CreateConnection must run before SqlCon is read. The constructor copies only the
        /// connection string, so this form works on a SqlConnection object of its own rather than
        /// on dlac's.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Single connection shared by every query and command in the form. Commands open it right
        /// before ExecuteNonQuery or ExecuteScalar and close it right after. SqlDataAdapter.Fill
        /// opens a closed connection itself and closes it again, so adapter calls need no Open.
        /// Calling Open on an already open connection throws, so each finally block closes it
        /// again. The empty instance created here is replaced in the constructor.
        /// </summary>
        SqlConnection con = new SqlConnection();

        /// <summary>
        /// General-purpose command. It is replaced by each plain SQL statement and by every
        /// IAUTOSTOCK call, so it only ever holds the last one built.
        /// </summary>
        SqlCommand cmd;
        /// <summary>
        /// One field per stored procedure that STOCK runs. Each is rebuilt for every firm row, so
        /// after STOCK these fields reference the last calls made.
        /// </summary>
        SqlCommand cmdaspur;
        SqlCommand cmdasbill;
        SqlCommand cmdascredit;
        SqlCommand cmdasbom;
        SqlCommand cmdassrbom;
        SqlCommand cmdaswastage;
        SqlCommand cmdasreturn;
        SqlCommand cmdasTIS;
        SqlCommand cmdasTR;
        SqlCommand cmdasTIN;
        SqlCommand cmdasNC;
        SqlCommand cmdasNCBOM;
        /// <summary>
        /// Kept as a field because DayEndTypeConfigure reads its output parameters after
        /// ExecuteNonQuery has returned and the connection has been closed.
        /// </summary>
        SqlCommand cmdDAYENDPAPER;
        /// <summary>
        /// Shared adapter and data set, overwritten by nearly every query. A value must be copied
        /// out of ds before the next query runs, because each step assigns a new DataSet to it.
        /// </summary>
        SqlDataAdapter da;
        DataSet ds;
        DataSet dsRUNNINGDATE;
        DataSet dsDAYENDPAPER;
        DataTable dt;
        DataTable dtGDATE;

        /// <summary>
        /// The owner form, cast in Load. KEYADD writes to its menu items and toolbar buttons.
        /// </summary>
        Login frm;

        /// <summary>
        /// Filled from the ALOGINTEXT key of the INI file in Load.
        /// </summary>
        public string alogintext = "";

        /// <summary>
        /// Load fills session and firm from the owner's caption, and currdate, startdate and
        /// enddate from the AUTO_Session row. currdate is the running date that btnOK_Click
        /// compares with the picker. date, comname and comcode come from CDData, and changedate is
        /// the text CDData writes into the picker.
        /// </summary>
        public string date, comname, comcode, changedate, startdate, enddate, currdate, mname, session, firm;

        /// <summary>
        /// ssr and sendemail are INI switches; only the exact string "Y" runs DSR or GETSALEREPORT.
        /// rptfmt "Excel" selects .xls exports, and any other value selects PDF. path is prepended
        /// to export file names. eid and epwd are the sender's address and decrypted password, and
        /// seid is the recipient list, all from AUTO_MailSetup. sno holds the report footer text.
        /// </summary>
        public string userlevel = "", ssr = "N", sno, path = "", pos = "", sendemail, emailid, eid, epwd, seid, rptfmt, subject,rpheader;

        /// <summary>
        /// demname, deds and dede mirror the AUTO_DAYENDINFO row found by CHECKSTARTDAYEND. defloc
        /// is the default location used throughout STOCK. detype, deprint and printernm drive DSR's
        /// report file and printing. active and Active are separate fields, because C# names are
        /// case-sensitive: DSR uses active and GETSALEREPORT uses Active for their header switches.
        /// </summary>
        public string defpos = "", demname = "", deds = "", dede = "", defloc = "", fdate = "", todate = "", poscode = "", Active = "False", rd = "N",detype="",deprint="False",printernm="",active="False",rphead="";

        /// <summary>
        /// Rate, purchase tax and tax of the item master row last read in STOCK. When an item has
        /// no master row, they keep the previous item's values.
        /// </summary>
        public string subjectsale, sr, ipurtax, tax;

        /// <summary>
        /// count is the firm's purchase master row count and becomes the progress bar maximum. c2
        /// counts items processed and drives the bar's value.
        /// </summary>
        int count, c2;

        /// <summary>
        /// Title passed to the reports' Header parameter. DSR and GETSALEREPORT each rewrite it
        /// before use.
        /// </summary>
        public string Header;

        /// <summary>
        /// body holds the path of the exported file that is attached to the mail; it is not message
        /// text. billmno and billcno are counts, and billmamt and billcamt two-decimal totals, of
        /// modified and cancelled bills for the day. All four are filled in DSR.
        /// </summary>
        public string body, billmamt, billcamt, billmno, billcno;

        MailMessage mailMessage;

        /// <summary>
        /// Copies for day-end printing. It defaults to 1 and is replaced from DayEnd_Copies in DSR.
        /// </summary>
        int decopies = 1;

        /// <summary>
        /// CreateConnection has to run before SqlCon is read. InitializeComponent creates the
        /// controls that CDData and Load write to.
        /// </summary>
        public SelectedDateDayEnd()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Stores the caller's values and puts changedate into the picker. If the form is shown
        /// after this call, Load overwrites the picker with the session's EndDate whenever an
        /// AUTO_Session row is found.
        /// </summary>
        public void CDData(string date, string cname, string ccode)
        {
            this.date = date; this.comname = cname; this.comcode = ccode;

            dateDayEnd.Text = changedate;
        }

        /// <summary>
        /// Must be called before the form is shown. Load and KEYADD compare userlevel with "Admin"
        /// exactly, so with the default empty string the picker is disabled and KEYADD takes the
        /// non-admin branch.
        /// </summary>
        public void SLVLDATA(string ulevel)
        {
            userlevel = ulevel;
        }

        /// <summary>
        /// Gathers what the later steps need into fields: caption-derived session and firm, INI
        /// switches, then five lookups, each of which keeps only the first row. An exception stops
        /// the remaining lookups, so fields further down keep their initial values. For example, a
        /// failed mail setup query leaves eid null, and no mail is sent later.
        /// </summary>
        private void RunningDateChange_Load(object sender, EventArgs e)
        {
            try
            {
                // The owner must be the Login form. Any other owner type throws
                // InvalidCastException here, and a missing owner throws at Owner.Text; both end in
                // the generic catch.
                frm = (Login)Owner;

                string formCaption = Owner.Text;
                // IndexOf finds the first dash of "--", and +1 skips it, so the rest of the
                // caption is kept from the second dash on. With no "--", IndexOf gives -1 and the
                // whole caption is kept. The regex then takes the first digits-dash-digits run.
                // For example, the caption "Main --Y 12-13 ->Shop A-@-" gives the result "-Y 12-13
                // ->Shop A-@-" and the session "12-13"; with no match, session is the empty
                // string.
                string result = formCaption.Substring(formCaption.IndexOf("--") + 1);
                Regex regex = new Regex(@"(\d+)[-](\d+)");
                Match match = regex.Match(result);
                session = match.Value;

                // A lazy group between "->" and the first "-@-", then trimmed, so the example
                // caption above gives firm "Shop A". Without both markers, Groups[1].Value is
                // empty, and every firm-filtered query then finds nothing.
                string str = "->(.*?)-@-";
                Match ex = System.Text.RegularExpressions.Regex.Match(formCaption, str);
                firm = ex.Groups[1].Value.Trim();

                // All settings are read from the AJB section. PATH is later joined to file names
                // by plain concatenation, so it needs a trailing backslash to put exports inside
                // that folder. SENDEMAIL and SDSR enable the optional steps only when they are
                // exactly "Y".
                IniFile objINI = new IniFile(@"C:\JALNOREX\AJB.ini");
                alogintext = objINI.IniReadValue("AJB", "ALOGINTEXT");
                sendemail = objINI.IniReadValue("AJB", "SENDEMAIL");
                rptfmt = objINI.IniReadValue("AJB", "RPTFMT");               
                path = objINI.IniReadValue("AJB", "PATH");
                ssr = objINI.IniReadValue("AJB", "SDSR");

                // Machine name that DayEndTypeConfigure uses to pick this computer's default
                // printer.
                mname = System.Environment.MachineName;

                // Non-admins cannot move the picker off the EndDate that Load sets below. For
                // them, btnOK_Click can only proceed when the running date has reached the
                // session's EndDate.
                if (!userlevel.Equals("Admin"))
                {
                    dateDayEnd.Enabled = false;
                }

                // The session row supplies the running date for currdate and the EndDate the
                // picker starts at. With no matching row, currdate stays null and the picker keeps
                // its previous text.
                string qrdt = "select Running_Date,StartDate,EndDate from AUTO_Session where Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(qrdt, con);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Session");
                if (ds.Tables["AUTO_Session"].Rows.Count > 0)
                {
                    currdate = ds.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString();
                    dateDayEnd.Text = ds.Tables["AUTO_Session"].Rows[0]["EndDate"].ToString();
                    startdate = ds.Tables["AUTO_Session"].Rows[0]["StartDate"].ToString();
                    enddate = ds.Tables["AUTO_Session"].Rows[0]["EndDate"].ToString();
                }

                // The order series' Reset_Daily value goes into rd. It falls back to "N" when the
                // series row is missing.
                string qrrd = "select Reset_Daily from APOS_Series_Master where OrderBill='O-Order' and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(qrrd, con);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Series_Master");
                if (ds.Tables["APOS_Series_Master"].Rows.Count > 0)
                {
                    rd = ds.Tables["APOS_Series_Master"].Rows[0]["Reset_Daily"].ToString();
                }
                else
                {
                    rd = "N";
                }

                // First POS code of the firm. GETSALEREPORT uses it as its filter, and an empty
                // value there means a report over all POS codes.
                string sqlpos = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                da = new SqlDataAdapter(sqlpos, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_SaleInfo");
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    pos = ds.Tables["APOS_SaleInfo"].Rows[0]["POS_Code"].ToString();
                }

                // Mail setup: the sender address, a password that is stored encrypted and
                // decrypted through EDMPassword, and the recipient list, which may be separated by
                // semicolons.
                string qrml = "select SMailId,SMailPWD,RMailId,DefPOS from AUTO_MailSetup where Firm=@Firm";
                da = new SqlDataAdapter(qrml, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "AUTO_MailSetup");
                if (ds.Tables["AUTO_MailSetup"].Rows.Count > 0)
                {
                    eid = ds.Tables["AUTO_MailSetup"].Rows[0]["SMailId"].ToString();
                    epwd = EDMPassword.Decrypt(ds.Tables["AUTO_MailSetup"].Rows[0]["SMailPWD"].ToString());
                    seid = ds.Tables["AUTO_MailSetup"].Rows[0]["RMailId"].ToString();
                }

                // Default POS code, kept in defpos. DSR reads the same table again on its own into
                // poscode.
                string sqldefpos = "select POS_Code from APOS_DefaultPOS where Firm=@Firm";
                da = new SqlDataAdapter(sqldefpos, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultPOS");
                if (ds.Tables["APOS_DefaultPOS"].Rows.Count > 0)
                {
                    defpos = ds.Tables["APOS_DefaultPOS"].Rows[0]["POS_Code"].ToString();
                }

                // Both mail subjects are fixed here from the picker text at load time, so changing
                // the picker afterwards does not change them. The sale subject uses the same date
                // for both ends of its range.
                subjectsale = "SALE REPORT FROM " + dateDayEnd.Text + " TO " + dateDayEnd.Text;

                subject = "COLLECTION(SETTLEMENT) REPORT(" + dateDayEnd.Text + ")";

                // Starts with focus on the picker, so Enter in the KeyDown handler moves on from
                // there.
                this.ActiveControl = dateDayEnd;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error - 149", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error - 153", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Blocks moving the window and passes every other message on to the base class.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // WM_SYSCOMMAND is the Win32 system-command message. Its WParam carries the command,
            // which is compared below with SC_MOVE (0xF010).
            int WM_SYSCOMMAND = 0x0112;

            if (m.Msg == WM_SYSCOMMAND)
            {
                // Windows uses the low four bits of WParam internally, so they are masked off
                // first. A title-bar drag arrives as 0xF012, and 0xF012 & 0xFFF0 = 0xF010, so both
                // the menu's Move and a drag are dropped by returning without calling base.
                if ((m.WParam.ToInt32() & 0xFFF0) == 0xF010)
                {
                    // Disable Move
                    return;
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Runs the whole day end after confirmation. Both strings are parsed with the current
        /// culture, which must accept the picker's dd/MM/yyyy text. The values are compared as full
        /// DateTime values, so a time part in either string makes them unequal.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DateTime d1 = DateTime.Parse(currdate);
            DateTime d2 = DateTime.Parse(dateDayEnd.Text);
            if (MessageBox.Show("Are you sure want to Day End", "Change Date", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                if (d1 == d2)
                {
                    // Refreshes demname and dede for the picker date, today's calendar date,
                    // session and firm, so the two checks below can read them. The lookup has no
                    // machine filter, so a marker from any computer counts. A marker recorded on
                    // an earlier calendar day does not match and blocks nothing.
                    CHECKSTARTDAYEND();

                    // A marker exists but its DayEnd is empty, meaning a run has started and not
                    // yet finished.
                    if (!string.IsNullOrEmpty(demname) && string.IsNullOrEmpty(dede))
                    {
                        MessageBox.Show("DAYEND IN PROCESS...PLEASE WAIT");
                        return;
                    }

                    if (!string.IsNullOrEmpty(demname) && !string.IsNullOrEmpty(dede))
                    {
                        MessageBox.Show("HURRAH...DAYEND ALREADY DONE");
                        return;
                    }
                    // STARTDAYEND inserts the marker, STOCK carries balances forward, the optional
                    // reports follow, and ENDDAYEND marks the same marker finished.
                    STARTDAYEND();
                    STOCK();
                    if (ssr == "Y")
                    {
                        DSR();
                    }
                    if (sendemail == "Y")
                    {
                        GETSALEREPORT();
                    }
                    ENDDAYEND();
                    // Each step catches and shows its own exceptions, so this message appears
                    // whenever the dates matched and neither guard returned.
                    MessageBox.Show("DAYEND DONE SUCCESSFULLY!!");
                }
                else
                {
                    // Reached when the picker differs from the running date, for example after an
                    // admin picks a day other than currdate.
                    MessageBox.Show("YOU CAN'T DAY END OF FIN YEAR...BECAUSE RUNNING DATE DOESN'T MATCH");
                }
            }
        }

        /// <summary>
        /// Looks up the day-end marker for the picker date, and the first matching row wins. With
        /// no row, all three fields are reset to empty, so values left from an earlier click cannot
        /// keep blocking btnOK_Click.
        /// </summary>
        private void CHECKSTARTDAYEND()
        {
            try
            {
                string sqlinfo = "select MName,DayStart,DayEnd from AUTO_DAYENDINFO where DayEndDate=@DayEndDate and Date=@Date and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(sqlinfo, con);
                // Today's date without its time. Formatting as "dd MMMM yyyy" and converting back
                // yields midnight, so a run at 15:42 and one at 09:10 on the same day give the
                // same value. STARTDAYEND and ENDDAYEND build @Date the same way, which lets all
                // three match the same row.
                da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(DateTime.Now.ToString("dd MMMM yyyy")));
                da.SelectCommand.Parameters.AddWithValue("@DayEndDate", Convert.ToDateTime(dateDayEnd.Text));
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "AUTO_DAYENDINFO");
                if (ds.Tables["AUTO_DAYENDINFO"].Rows.Count > 0)
                {
                    demname = ds.Tables["AUTO_DAYENDINFO"].Rows[0]["MName"].ToString();
                    deds = ds.Tables["AUTO_DAYENDINFO"].Rows[0]["DayStart"].ToString();
                    dede = ds.Tables["AUTO_DAYENDINFO"].Rows[0]["DayEnd"].ToString();
                }
                else
                {
                    demname = "";
                    deds = "";
                    dede = "";
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 248", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 252", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Inserts the marker with DayStart "Y" and no DayEnd. btnOK_Click reports that state as in
        /// progress until ENDDAYEND fills DayEnd.
        /// </summary>
        private void STARTDAYEND()
        {
            try
            {
                string sql = "insert into AUTO_DAYENDINFO(MName,DayEndDate,Date,StartTime,DayStart,Session,Firm)values(@MName,@DayEndDate,@Date,@StartTime,@DayStart,@Session,@Firm)";
                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@MName", System.Environment.MachineName);
                cmd.Parameters.AddWithValue("@DayEndDate", Convert.ToDateTime(dateDayEnd.Text));
                cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(DateTime.Now.ToString("dd MMMM yyyy")));
                // Stored as 12-hour text with AM/PM, for example "03:07:45 PM", not as a time
                // value.
                cmd.Parameters.AddWithValue("@StartTime", DateTime.Now.ToString("hh:mm:ss tt"));
                cmd.Parameters.AddWithValue("@DayStart", "Y");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 279", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 283", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private void ENDDAYEND()
        {
            try
            {
                string sql = "update AUTO_DAYENDINFO set EndTime=@EndTime,DayEnd=@DayEnd where MName=@MName and DayEndDate=@DayEndDate and Date=@Date and Session=@Session and Firm=@Firm";
                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@MName", System.Environment.MachineName);
                cmd.Parameters.AddWithValue("@DayEndDate", Convert.ToDateTime(dateDayEnd.Text));
                cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(DateTime.Now.ToString("dd MMMM yyyy")));
                cmd.Parameters.AddWithValue("@EndTime", DateTime.Now.ToString("hh:mm:ss tt"));
                cmd.Parameters.AddWithValue("@DayEnd", "Y");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 310", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 314", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Carries stock forward for the picker date. It counts the firm's purchase master rows for
        /// the progress bar, finds the default location and runs twelve stored procedures for that
        /// date. Then, for every purchase master row, it writes an IAUTOSTOCK opening-stock record
        /// and copies QOH into Opening_Balance and into each rate batch's Opn_Bal. The procedures
        /// run before the item rows are read, so the QOH carried forward reflects whatever they
        /// changed.
        /// </summary>
        private void STOCK()
        {
            try
            {
                // This local shadows the date field. Every Convert.ToDateTime(date) below follows
                // the current culture.
                string date = dateDayEnd.Text;

                string sqlcnt = "select count(*) from APOS_PurchaseMaster where Firm=@Firm";
                cmd = new SqlCommand(sqlcnt, con);
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                count = Convert.ToInt32(cmd.ExecuteScalar());
                con.Close();

                // Maximum uses the same Firm filter as the item loop, so c2 ends at count when one
                // firm row matches. With zero rows, Maximum and Value both stay 0.
                progressBar1.Minimum = 0;
                progressBar1.Maximum = count;
                c2 = 0;
                label6.Visible = true;
                progressBar1.Visible = true;

                // Matches AUTO_FIRM by a name equal to firm, so every returned row carries that
                // name, and the body runs once per matching row.
                string sqlfirm = "select Company_Name from AUTO_FIRM where Company_Name=@Company_Name";
                da = new SqlDataAdapter(sqlfirm, con);
                da.SelectCommand.Parameters.AddWithValue("@Company_Name", firm);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow rowfirm in dt.AsEnumerable())
                    {
                        // When no default location is set, defloc keeps its previous value, which
                        // is empty on first use, and that value is passed to every procedure
                        // below.
                        string sqldefloc = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                        da = new SqlDataAdapter(sqldefloc, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", rowfirm["Company_Name"].ToString());
                        ds = new DataSet();
                        da.Fill(ds, "APOS_DefaultLocation");
                        if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                        {
                            defloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                        }

                        // Each procedure gets location, session, firm and the day-end date, and
                        // declares an int @result output that nothing here reads. The connection
                        // is opened and closed around each call, and no SqlTransaction is used, so
                        // each procedure runs as a separate call.
                        cmdasbill = new SqlCommand("ASBILL", con);
                        cmdasbill.CommandType = CommandType.StoredProcedure;
                        cmdasbill.Parameters.AddWithValue("@Location", defloc);
                        cmdasbill.Parameters.AddWithValue("@Session", session);
                        cmdasbill.Parameters.AddWithValue("@Firm", rowfirm["Company_Name"].ToString());
                        cmdasbill.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                        cmdasbill.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdasbill.ExecuteNonQuery();
                        con.Close();

                        cmdasbom = new SqlCommand("ASBOM", con);
                        cmdasbom.CommandType = CommandType.StoredProcedure;
                        cmdasbom.Parameters.AddWithValue("@Location", defloc);
                        cmdasbom.Parameters.AddWithValue("@Session", session);
                        cmdasbom.Parameters.AddWithValue("@Firm", rowfirm["Company_Name"].ToString());
                        cmdasbom.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                        cmdasbom.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdasbom.ExecuteNonQuery();
                        con.Close();

                        cmdaspur = new SqlCommand("ASPURCHASE", con);
                        cmdaspur.CommandType = CommandType.StoredProcedure;
                        cmdaspur.Parameters.AddWithValue("@Location", defloc);
                        cmdaspur.Parameters.AddWithValue("@Session", session);
                        cmdaspur.Parameters.AddWithValue("@Firm", rowfirm["Company_Name"].ToString());
                        cmdaspur.Parameters.AddWithValue("@PEDATE", Convert.ToDateTime(date));
                        cmdaspur.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdaspur.ExecuteNonQuery();
                        con.Close();

                        cmdascredit = new SqlCommand("ASCREDIT", con);
                        cmdascredit.CommandType = CommandType.StoredProcedure;
                        cmdascredit.Parameters.AddWithValue("@Location", defloc);
                        cmdascredit.Parameters.AddWithValue("@Session", session);
                        cmdascredit.Parameters.AddWithValue("@Firm", rowfirm["Company_Name"].ToString());
                        cmdascredit.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                        cmdascredit.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdascredit.ExecuteNonQuery();
                        con.Close();

                        cmdassrbom = new SqlCommand("ASSRBOM", con);
                        cmdassrbom.CommandType = CommandType.StoredProcedure;
                        cmdassrbom.Parameters.AddWithValue("@Location", defloc);
                        cmdassrbom.Parameters.AddWithValue("@Session", session);
                        cmdassrbom.Parameters.AddWithValue("@Firm", rowfirm["Company_Name"].ToString());
                        cmdassrbom.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                        cmdassrbom.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdassrbom.ExecuteNonQuery();
                        con.Close();

                        cmdasNC = new SqlCommand("ASNC", con);
                        cmdasNC.CommandType = CommandType.StoredProcedure;
                        cmdasNC.Parameters.AddWithValue("@Location", defloc);
                        cmdasNC.Parameters.AddWithValue("@Session", session);
                        cmdasNC.Parameters.AddWithValue("@Firm", rowfirm["Company_Name"].ToString());
                        cmdasNC.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                        cmdasNC.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdasNC.ExecuteNonQuery();
                        con.Close();
                       
                        cmdasNCBOM = new SqlCommand("ASNCBOM", con);
                        cmdasNCBOM.CommandType = CommandType.StoredProcedure;
                        cmdasNCBOM.Parameters.AddWithValue("@Location", defloc);
                        cmdasNCBOM.Parameters.AddWithValue("@Session", session);
                        cmdasNCBOM.Parameters.AddWithValue("@Firm", rowfirm["Company_Name"].ToString());
                        cmdasNCBOM.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                        cmdasNCBOM.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdasNCBOM.ExecuteNonQuery();
                        con.Close();
                        
                        // ASRETURN and ASWASTAGE receive the default location under the name
                        // @POS_Code, and ASTRANSFERINTERNAL takes it as @From_Location. Each name
                        // has to match the procedure's own parameter.
                        cmdasreturn = new SqlCommand("ASRETURN", con);
                        cmdasreturn.CommandType = CommandType.StoredProcedure;
                        cmdasreturn.Parameters.AddWithValue("@POS_Code", defloc);
                        cmdasreturn.Parameters.AddWithValue("@Session", session);
                        cmdasreturn.Parameters.AddWithValue("@Firm", rowfirm["Company_Name"].ToString());
                        cmdasreturn.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                        cmdasreturn.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdasreturn.ExecuteNonQuery();
                        con.Close();

                        cmdaswastage = new SqlCommand("ASWASTAGE", con);
                        cmdaswastage.CommandType = CommandType.StoredProcedure;
                        cmdaswastage.Parameters.AddWithValue("@POS_Code", defloc);
                        cmdaswastage.Parameters.AddWithValue("@Session", session);
                        cmdaswastage.Parameters.AddWithValue("@Firm", rowfirm["Company_Name"].ToString());
                        cmdaswastage.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                        cmdaswastage.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdaswastage.ExecuteNonQuery();
                        con.Close();

                        cmdasTIS = new SqlCommand("ASTRANSFERISSUE", con);
                        cmdasTIS.CommandType = CommandType.StoredProcedure;
                        cmdasTIS.Parameters.AddWithValue("@Location", defloc);
                        cmdasTIS.Parameters.AddWithValue("@Session", session);
                        cmdasTIS.Parameters.AddWithValue("@Firm", rowfirm["Company_Name"].ToString());
                        cmdasTIS.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                        cmdasTIS.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdasTIS.ExecuteNonQuery();
                        con.Close();

                        cmdasTR = new SqlCommand("ASTRANSFERRECEIPT", con);
                        cmdasTR.CommandType = CommandType.StoredProcedure;
                        cmdasTR.Parameters.AddWithValue("@Location", defloc);
                        cmdasTR.Parameters.AddWithValue("@Session", session);
                        cmdasTR.Parameters.AddWithValue("@Firm", rowfirm["Company_Name"].ToString());
                        cmdasTR.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                        cmdasTR.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdasTR.ExecuteNonQuery();
                        con.Close();

                        cmdasTIN = new SqlCommand("ASTRANSFERINTERNAL", con);
                        cmdasTIN.CommandType = CommandType.StoredProcedure;
                        cmdasTIN.Parameters.AddWithValue("@From_Location", defloc);
                        cmdasTIN.Parameters.AddWithValue("@Session", session);
                        cmdasTIN.Parameters.AddWithValue("@Firm", rowfirm["Company_Name"].ToString());
                        cmdasTIN.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                        cmdasTIN.Parameters.Add("@result", SqlDbType.Int).Direction = ParameterDirection.Output;
                        con.Open();
                        cmdasTIN.ExecuteNonQuery();
                        con.Close();

                        // Item rows for the whole firm, not just the default location. Every row
                        // is processed below, but the later updates touch only rows at defloc.
                        string sql = "select Item_Code,Item_Description,UOM,Opening_Balance,QOH,FQOH,MRP,Purchase_Cost from APOS_PurchaseMaster where Firm=@Firm";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", rowfirm["Company_Name"].ToString());
                        dt = new DataTable();
                        da.Fill(dt);
                        if (dt.Rows.Count > 0)
                        {
                            // The foreach took its enumerator from the table filled above.
                            // Assigning a new table to dt inside the loop, for the rate batches,
                            // does not change which rows are visited. The same holds for the outer
                            // firm loop, whose dt was reassigned for this item query.
                            foreach (DataRow row in dt.AsEnumerable())
                            {
                                c2++;
                                // Shows the current item's name beside the progress bar. These UI
                                // updates run on the same thread as the database calls.
                                label6.Text = row["Item_Description"].ToString();

                                // Selling rate and taxes come from the item master at the default
                                // location. Without a row, sr, ipurtax and tax keep the previous
                                // item's values, which are null before the first match.
                                string qrrate = "select Rate,Purchase_Tax,Tax from APOS_Item_Master where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                da = new SqlDataAdapter(qrrate, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", row["Item_Code"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", rowfirm["Company_Name"].ToString());
                                ds = new DataSet();
                                da.Fill(ds);
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    sr = ds.Tables[0].Rows[0]["Rate"].ToString();
                                    ipurtax = ds.Tables[0].Rows[0]["Purchase_Tax"].ToString();
                                    tax = ds.Tables[0].Rows[0]["Tax"].ToString();
                                }

                                // Writes an "OpnStock" record dated at the day-end date. Numbers
                                // are passed as their string forms, including the QOH and FQOH
                                // read after the posting procedures ran.
                                cmd = new SqlCommand("IAUTOSTOCK", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Item_Code", row["Item_Code"].ToString());
                                cmd.Parameters.AddWithValue("@Item_Description", row["Item_Description"].ToString());
                                cmd.Parameters.AddWithValue("@UOM", row["UOM"].ToString());
                                cmd.Parameters.AddWithValue("@OpnBal", row["Opening_Balance"].ToString());
                                cmd.Parameters.AddWithValue("@ClsQOHBal", row["QOH"].ToString());
                                cmd.Parameters.AddWithValue("@ClsFQOHBal", row["FQOH"].ToString());
                                cmd.Parameters.AddWithValue("@MRP", row["MRP"].ToString());
                                cmd.Parameters.AddWithValue("@StockRate", sr);
                                cmd.Parameters.AddWithValue("@StockTax", tax);
                                cmd.Parameters.AddWithValue("@StockPCost", row["Purchase_Cost"].ToString());
                                cmd.Parameters.AddWithValue("@StockPTax", ipurtax);
                                cmd.Parameters.AddWithValue("@StockDate", Convert.ToDateTime(date));
                                cmd.Parameters.AddWithValue("@Type", "OpnStock");
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", rowfirm["Company_Name"].ToString());
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // The next opening balance becomes the current QOH; for example,
                                // an item with opening 40 and QOH 25 is left with opening 25. Only
                                // the row at defloc is updated.
                                string sql1 = "update APOS_PurchaseMaster set Opening_Balance=@Opening_Balance where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                cmd = new SqlCommand(sql1, con);
                                cmd.Parameters.AddWithValue("@Opening_Balance", row["QOH"].ToString());
                                cmd.Parameters.AddWithValue("@Item_Code", row["Item_Code"].ToString());
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Firm", rowfirm["Company_Name"].ToString());
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();


                                // Each rate batch of the item, one row per MRP, gets its own QOH
                                // copied into Opn_Bal. The update is keyed on Item_Code plus MRP
                                // at the default location.
                                string sqlbat = "select QOH,Item_Code,Item_Description,MRP from APOS_TempRate where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                da = new SqlDataAdapter(sqlbat, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", row["Item_Code"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", rowfirm["Company_Name"].ToString());
                                dt = new DataTable();
                                da.Fill(dt);
                                if (dt.Rows.Count > 0)
                                {
                                    foreach (DataRow rowbat in dt.AsEnumerable())
                                    {
                                        string sql2 = "update APOS_TempRate set Opn_Bal=@Opn_Bal where Item_Code=@Item_Code and MRP=@MRP and Location=@Location and Firm=@Firm";
                                        cmd = new SqlCommand(sql2, con);
                                        cmd.Parameters.AddWithValue("@Opn_Bal", rowbat["QOH"].ToString());
                                        cmd.Parameters.AddWithValue("@Item_Code", rowbat["Item_Code"].ToString());
                                        cmd.Parameters.AddWithValue("@MRP", rowbat["MRP"].ToString());
                                        cmd.Parameters.AddWithValue("@Location", defloc);
                                        cmd.Parameters.AddWithValue("@Firm", rowfirm["Company_Name"].ToString());
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                }

                                // Set after each item, so the bar reaches Maximum on the last row.
                                progressBar1.Value = c2;
                            }
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR - 599", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR - 603", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Resets the order series for the session and firm: Current_No goes back to "1", and
        /// Create_Date takes the picker's text as entered.
        /// </summary>
        private void ORD()
        {
            try
            {
                string sql4 = "update APOS_Series_Master set Current_No=@Current_No,Create_Date=@Create_Date where OrderBill='O-Order' and Session=@Session and Firm=@Firm";
                cmd = new SqlCommand(sql4, con);
                cmd.Parameters.AddWithValue("@Current_No", "1");
                cmd.Parameters.AddWithValue("@Create_Date", dateDayEnd.Text);
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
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
        /// A nested public delegate type taking seven strings. Outside the class it is named
        /// SelectedDateDayEnd.delPassDataSale.
        /// </summary>
        public delegate void delPassDataSale(string date1, string pcode, string tdate, string cust, string ssn, string fm, string cgst);

        /// <summary>
        /// Resolves the printer for day-end printing from detype, so it must run after DSR has set
        /// detype. The stored procedure returns paper and print types plus a message, and only an
        /// empty message leads on to the printer lookup.
        /// </summary>
        private void DayEndTypeConfigure()
        {
            try
            {
                cmdDAYENDPAPER = new SqlCommand("SP_BILLPAPERTYPE_MASTER", con);
                cmdDAYENDPAPER.CommandType = CommandType.StoredProcedure;
                cmdDAYENDPAPER.Parameters.AddWithValue("@BillType", detype);
                // Variable-length output parameters need a Size. A returned value longer than 13,
                // 15 or 35 characters comes back cut to that length.
                cmdDAYENDPAPER.Parameters.Add("@PaperType", SqlDbType.VarChar, 13);
                cmdDAYENDPAPER.Parameters.Add("@PrintType", SqlDbType.VarChar, 15);
                cmdDAYENDPAPER.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
                cmdDAYENDPAPER.Parameters["@PaperType"].Direction = ParameterDirection.Output;
                cmdDAYENDPAPER.Parameters["@PrintType"].Direction = ParameterDirection.Output;
                cmdDAYENDPAPER.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                con.Open();
                cmdDAYENDPAPER.ExecuteNonQuery();
                con.Close();
                // An output left NULL comes back as DBNull, whose ToString is empty, so a NULL
                // message is treated the same as an empty one.
                if (string.IsNullOrEmpty(cmdDAYENDPAPER.Parameters["@TEXTRETURN"].Value.ToString()))
                {
                    // Default printer for this machine, print type, paper type and firm. With no
                    // row, printernm keeps its earlier value, which starts out empty.
                    string qrsetup = "Select PrinterName,IsGeneric from AUTO_PrinterSetup where PrintType=@PrintType and PaperType=@PaperType and MachineName=@MachineName and IsDefault=@IsDefault and Firm=@Firm";
                    da = new SqlDataAdapter(qrsetup, con);
                    da.SelectCommand.Parameters.AddWithValue("@PrintType", cmdDAYENDPAPER.Parameters["@PrintType"].Value.ToString());
                    da.SelectCommand.Parameters.AddWithValue("@PaperType", cmdDAYENDPAPER.Parameters["@PaperType"].Value.ToString());
                    da.SelectCommand.Parameters.AddWithValue("@MachineName", mname);
                    da.SelectCommand.Parameters.AddWithValue("@IsDefault", 1);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dsDAYENDPAPER = new DataSet();
                    da.Fill(dsDAYENDPAPER, "AUTO_PrinterSetup");
                    if (dsDAYENDPAPER.Tables["AUTO_PrinterSetup"].Rows.Count > 0)
                    {
                        printernm = dsDAYENDPAPER.Tables["AUTO_PrinterSetup"].Rows[0]["PrinterName"].ToString();
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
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

        /// <summary>
        /// Builds the cash/credit settlement report for the picker date. It reads this POS's
        /// day-end settings, resolves the printer, and gathers the header, the footer and the
        /// modified and cancelled bill figures. It then fills the report named by DayEnd_Type,
        /// exports it under path, optionally prints it and mails the file. An exception at any
        /// point skips everything after it, including the mail.
        /// </summary>
        private void DSR()
        {
            try
            {
                string qrposcode = "select POS_Code from APOS_DefaultPOS where Firm=@Firm";
                da = new SqlDataAdapter(qrposcode, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultPOS");
                if (ds.Tables["APOS_DefaultPOS"].Rows.Count > 0)
                {
                    poscode = ds.Tables["APOS_DefaultPOS"].Rows[0]["POS_Code"].ToString();
                }

                string qrparam = "select DayEnd_Type,DayEnd_Copies,DayEnd_Print from APOS_SaleInfo where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(qrparam, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_SaleInfo");
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    detype = ds.Tables["APOS_SaleInfo"].Rows[0]["DayEnd_Type"].ToString();
                    // DayEnd_Copies must hold an integer string. An empty or non-numeric value
                    // throws here, and the catch then ends DSR before any report is built.
                    decopies = Convert.ToInt32(ds.Tables["APOS_SaleInfo"].Rows[0]["DayEnd_Copies"].ToString());
                    deprint = ds.Tables["APOS_SaleInfo"].Rows[0]["DayEnd_Print"].ToString();
                }

                // Called only after detype has been set above, because the stored procedure is
                // keyed on it.
                DayEndTypeConfigure();

                // The header line is used only when the 'Cash/Credit Sale Report' attribute is
                // Active "True" for this POS. Otherwise, or when no header row exists, RPHEAD gets
                // an empty string.
                string qractive = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Cash/Credit Sale Report' and Firm=@Firm";
                da = new SqlDataAdapter(qractive, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_ARAttributes");
                if (ds.Tables["APOS_ARAttributes"].Rows.Count > 0)
                {
                    active = ds.Tables["APOS_ARAttributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }

                if (active == "True")
                {
                    string qrhead = "Select Report_Header from APOS_AllHeader where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(qrhead, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_AllHeader");
                    if (ds.Tables["APOS_AllHeader"].Rows.Count > 0)
                    {
                        rphead = ds.Tables["APOS_AllHeader"].Rows[0]["Report_Header"].ToString();
                    }
                    else
                    {
                        rphead = "";
                    }
                }
                else
                {
                    rphead = "";
                }

                // The footer is empty when the admin row has no phone number, a fixed credit line
                // followed by the phone number when it has one, and a fixed default line when no
                // admin row exists. Tables[0] is the PCS_INFO table, the only table in this data
                // set.
                string qrf = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(qrf, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString()) ? "" : "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100000";
                }

                // The title is "CASH/CREDIT SALE ON " followed by the picker text in dd/MM/yyyy
                // form.
                Header = "CASH/CREDIT SALE ON " + dateDayEnd.Text;

                //Bill Modify/Cancel

                string qrbmno = "select count(*) from APOS_BillPrint where BillModify_Date=@BMDATE and Bill_Status<>'Cancelled' and Sett_Type='Bill' and Session=@Session and Firm=@Firm";
                cmd = new SqlCommand(qrbmno, con);
                cmd.Parameters.AddWithValue("@BMDATE", Convert.ToDateTime(dateDayEnd.Text));
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                // COUNT(*) returns an int, so the direct cast works, and no matching bills gives
                // 0.
                int qrbmnocount = (int)cmd.ExecuteScalar();
                con.Close();
                billmno = qrbmnocount.ToString();

                // Amount is stored as text and cast to float before summing. An aggregate without
                // GROUP BY returns one row, so with no matching bills BMAMT is NULL, its ToString
                // is empty, and the total becomes "0.00". Otherwise, amounts of 120.5 and 79.25
                // sum to 199.75 and format as "199.75".
                string qrbmamt = "select SUM(CAST(Amount as Float)) as BMAMT from APOS_BillPrint where BillModify_Date=@BMDATE and Bill_Status<>'Cancelled' and Sett_Type='Bill' and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(qrbmamt, con);
                da.SelectCommand.Parameters.AddWithValue("@BMDATE", Convert.ToDateTime(dateDayEnd.Text));
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (string.IsNullOrEmpty(ds.Tables[0].Rows[0]["BMAMT"].ToString()))
                    {
                        billmamt = "0.00";
                    }
                    else
                    {
                        billmamt = Convert.ToDouble(ds.Tables[0].Rows[0]["BMAMT"]).ToString("0.00");
                    }
                }
                else
                {
                    billmamt = "0.00";
                }

                // Cancelled bills are counted by BillCancel_Date, while the modified figures above
                // exclude cancelled bills and use BillModify_Date. A bill therefore falls into at
                // most one of the two groups.
                string qrbcno = "select count(*) from APOS_BillPrint where BillCancel_Date=@BCDATE and Bill_Status='Cancelled' and Sett_Type='Bill' and Session=@Session and Firm=@Firm";
                cmd = new SqlCommand(qrbcno, con);
                cmd.Parameters.AddWithValue("@BCDATE", Convert.ToDateTime(dateDayEnd.Text));
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                int qrbcnocount = (int)cmd.ExecuteScalar();
                con.Close();
                billcno = qrbcnocount.ToString();

                // Same empty-to-"0.00" rule as the modified total; the BMAMT alias is reused for
                // the cancelled total.
                string qrbcamt = "select SUM(CAST(Amount as Float)) as BMAMT from APOS_BillPrint where BillCancel_Date=@BCDATE and Bill_Status='Cancelled' and Sett_Type='Bill' and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(qrbcamt, con);
                da.SelectCommand.Parameters.AddWithValue("@BCDATE", Convert.ToDateTime(dateDayEnd.Text));
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (string.IsNullOrEmpty(ds.Tables[0].Rows[0]["BMAMT"].ToString()))
                    {
                        billcamt = "0.00";
                    }
                    else
                    {
                        billcamt = Convert.ToDouble(ds.Tables[0].Rows[0]["BMAMT"]).ToString("0.00");
                    }
                }
                else
                {
                    billcamt = "0.00";
                }

                // Style 103 makes SQL Server read @Date as dd/mm/yyyy, matching the picker's
                // custom format, so the text is passed unconverted. Only rows with Sett_Type
                // 'Bill' count, and bills whose status is Cancelled, Finished or Refund are left
                // out.
                string qr = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, APOS_BillPrint.Date,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Cheque,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Paytm,APOS_BillPrint.UPI,APOS_BillPrint.GPay,APOS_BillPrint.PhonePe,APOS_BillPrint.Zomato,APOS_BillPrint.Swiggy,APOS_BillPrint.Round_Value,APOS_BillPrint.Paid_Coupon FROM APOS_BillPrint  where APOS_BillPrint.Date=Convert(DateTime,@Date,103) and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Bill_Status<>'Refund'  and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session";
                da = new SqlDataAdapter(qr, con);
                da.SelectCommand.Parameters.AddWithValue("@Date", dateDayEnd.Text);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                dt = new DataTable();
                da.Fill(dt);
                ReportDocument doc = new ReportDocument();
                // The report file is named after the day-end type: a DayEnd_Type of "X" loads
                // C:\JALNOREX\X.rpt.
                doc.Load(@"C:\JALNOREX\" + detype + ".rpt");
                // Every parameter name set below must match one that the loaded .rpt declares.
                doc.SetDataSource(dt);
                doc.SetParameterValue("Header", Header);
                doc.SetParameterValue("RPHEAD", rphead);
                doc.SetParameterValue("FIRM", firm);
                doc.SetParameterValue("SNO", sno);
                doc.SetParameterValue("BMNO", billmno);
                doc.SetParameterValue("BCNO", billcno);
                doc.SetParameterValue("BMAMT", billmamt);
                doc.SetParameterValue("BCAMT", billcamt);
                // The file name is the picker date written as day, full month name and four-digit
                // year, joined directly to path. rptfmt "Excel" gives .xls, and any other value
                // gives .pdf.
                if (rptfmt == "Excel")
                {
                    doc.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.Excel, path + Convert.ToDateTime(dateDayEnd.Text).ToString("dd MMMM yyyy") + ".xls");
                }
                else
                {
                    doc.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, path + Convert.ToDateTime(dateDayEnd.Text).ToString("dd MMMM yyyy") + ".pdf");
                }

                // Printing happens only for the exact string "True". PrintToPrinter(1, true, 0, 0)
                // prints one collated copy, and start and end pages of 0 mean all pages.
                if (deprint == "True")
                {
                    doc.PrintOptions.PrinterName = printernm;
                    doc.PrintToPrinter(1, true, 0, 0);
                    doc.Close();
                    doc.Dispose();
                }

                // Rebuilds the same path the export just wrote, so the attachment is that file on
                // disk.
                if (rptfmt == "Excel")
                {
                    body = path + Convert.ToDateTime(dateDayEnd.Text).ToString("dd MMMM yyyy") + ".xls";
                }
                else
                {
                    body = path + Convert.ToDateTime(dateDayEnd.Text).ToString("dd MMMM yyyy") + ".pdf";
                }

                // Mail is attempted only when both addresses are set and the connectivity probe
                // succeeds. A send failure lands in the generic catch.
                if (!string.IsNullOrEmpty(eid) && !string.IsNullOrEmpty(seid) && CheckInternetConnection())
                {
                    // MailMessage takes a comma-separated recipient string, so semicolon-separated
                    // lists from the setup table are converted first.
                    mailMessage = new MailMessage(eid, seid.Replace(";", ","));
                    mailMessage.Subject = subject;
                    mailMessage.Body = "PLEASE FIND AN ATTACHMENT";
                    mailMessage.IsBodyHtml = false;
                    SmtpClient smtp = new SmtpClient();
                    smtp.Host = "smtp.gmail.com";
                    smtp.Port = 587;  //Gmail port for SMTP
                    smtp.UseDefaultCredentials = false;
                    smtp.Credentials = new NetworkCredential(eid, epwd);
                    // On port 587, EnableSsl makes SmtpClient upgrade the plain connection with
                    // STARTTLS before sending credentials.
                    smtp.EnableSsl = true;
                    smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                    System.Net.Mail.Attachment attachment;
                    attachment = new System.Net.Mail.Attachment(body);
                    mailMessage.Attachments.Add(attachment);

                    smtp.Send(mailMessage);
                }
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
        /// Builds and mails the sale report for the picker date, using the POS code that Load
        /// stored in pos. With that code empty, the report covers every POS and is saved as
        /// SaleReport; otherwise it is filtered to that POS and saved under the date-based name. It
        /// runs its own header and footer lookups, because DSR runs only when ssr is "Y".
        /// </summary>
        public void GETSALEREPORT()
        {
            try
            {
                fdate = dateDayEnd.Text;
                // Replaces the poscode that DSR took from the default POS table.
                poscode = pos;
                todate = dateDayEnd.Text;

                // Same header rule as in DSR, but for the 'Sale Report' attribute, with the
                // results kept in Active and rpheader.
                string qractive = "select Active from APOS_ARAttributes where Attributes='Sale Report' and POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(qractive, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    Active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    Active = "False";
                }
                if (Active == "True")
                {
                    string qrh = "select Report_Header from APOS_ALLHeader where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(qrh, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        rpheader = ds.Tables[0].Rows[0]["Report_Header"].ToString();
                    }
                    else
                    {
                        rpheader = "";
                    }
                }
                else
                {
                    rpheader = "";
                }
                string qrf = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(qrf, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString()) ? "" : "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100000";
                }
                // Both branches use the same header text and report file. They differ only in the
                // POS_Code filter and the export file name.
                if (string.IsNullOrEmpty(poscode))
                {
                    Header = "SALE(ALL) ON " + fdate;
               
                    // The inner joins drop bills without a matching sale info, billing or customer
                    // row. The result has one row per billing line, so bill-level columns repeat
                    // across a bill's lines.
                    string qr1 = "SELECT  APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.Freight,APOS_Billing.Discount as Expr1,APOS_Billing.VAT_Percentage,APOS_BillPrint.VAT, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date= Convert(DateTime,@Date,103) and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                    da = new SqlDataAdapter(qr1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Date", fdate);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument doc = new ReportDocument();
                    doc.Load(@"C:\JALNOREX\SaleReportWC.rpt");
                    doc.SetDataSource(dt);
                    doc.SetParameterValue("Header", Header);
                    doc.SetParameterValue("RPHeader", rpheader);
                    doc.SetParameterValue("FIRM", firm);
                    doc.SetParameterValue("SNO", sno);
                    if (rptfmt == "Excel")
                    {
                        // With this fixed name, each all-POS run replaces the previous SaleReport
                        // file in path.
                        doc.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.Excel, path + "SaleReport.xls");
                    }
                    else
                    {
                        doc.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, path + "SaleReport.pdf");
                    }
                }
                else
                {
                    Header = "SALE(ALL) ON " + fdate;
              
                    string qr1 = "SELECT   APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Freight, APOS_Billing.Discount as Expr1, APOS_Billing.VAT_Percentage, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm  INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date=Convert(DateTime,@Date,103) and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                    da = new SqlDataAdapter(qr1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Date", fdate);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument doc = new ReportDocument();
                    doc.Load(@"C:\JALNOREX\SaleReportWC.rpt");
                    doc.SetDataSource(dt);
                    doc.SetParameterValue("Header", Header);
                    doc.SetParameterValue("RPHeader", rpheader);
                    doc.SetParameterValue("FIRM", firm);
                    doc.SetParameterValue("SNO", sno);
                    if (rptfmt == "Excel")
                    {
                        doc.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.Excel, path + Convert.ToDateTime(dateDayEnd.Text).ToString("dd MMMM yyyy") + ".xls");
                    }
                    else
                    {
                        doc.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, path + Convert.ToDateTime(dateDayEnd.Text).ToString("dd MMMM yyyy") + ".pdf");
                    }
                }

                if (rptfmt == "Excel")
                {
                    // Mirrors the export name chosen above, so the attachment points at the file
                    // just written.
                    body = path + (string.IsNullOrEmpty(poscode) ? "SaleReport" : Convert.ToDateTime(dateDayEnd.Text).ToString("dd MMMM yyyy")) + ".xls";
                }
                else
                {
                    body = path + (string.IsNullOrEmpty(poscode) ? "SaleReport" : Convert.ToDateTime(dateDayEnd.Text).ToString("dd MMMM yyyy")) + ".pdf";
                }

                if (!string.IsNullOrEmpty(eid) && !string.IsNullOrEmpty(seid) && CheckInternetConnection())
                {
                    mailMessage = new MailMessage(eid, seid.Replace(";", ","));
                    mailMessage.Subject = subjectsale;
                    mailMessage.Body = "PLEASE FIND AN ATTACHMENT";
                    mailMessage.IsBodyHtml = true;
                    // Initializer properties are assigned in order. Setting UseDefaultCredentials
                    // replaces Credentials, so the NetworkCredential assigned after it is the one
                    // used.
                    SmtpClient smtp = new SmtpClient
                    {
                        Host = "smtp.gmail.com",
                        Port = 587,  //Gmail port for SMTP
                        UseDefaultCredentials = true,
                        Credentials = new NetworkCredential(eid, epwd)
                    };

                    Attachment attachment;
                    attachment = new Attachment(body);
                    mailMessage.Attachments.Add(attachment);
                    smtp.EnableSsl = true;
                    smtp.Send(mailMessage);
                }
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
        /// Probes connectivity by opening a stream to a public web page. Any exception, such as a
        /// DNS failure or timeout, yields false. Both the stream and the WebClient are disposed as
        /// the using blocks exit, including on the return.
        /// </summary>
        public static bool CheckInternetConnection()
        {
            try
            {
                using (var client = new System.Net.WebClient())
                using (client.OpenRead("http://www.google.com"))
                    return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Closes only after OK on the confirmation. The toolbar Close button and the Escape key
        /// show the same prompt.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }

        private void RunningDateChange_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// The form has KeyPreview set, so it sees these keys before the focused control does.
        /// Enter is suppressed and focus moves forward to the next tab stop, entering nested
        /// controls such as the group box and wrapping after the last one.
        /// </summary>
        private void RunningDateChange_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    Close();
                }
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }

        /// <summary>
        /// Restores the main menus: it re-enables the MDI parent's main menu and the Login toolbar,
        /// then assigns shortcut keys. Admins get every listed shortcut unconditionally. Others
        /// always get the six create shortcuts, and each module shortcut only when that module's
        /// APOS_ActiveFeature row has Active "True". Both MdiParent and frm must be set before this
        /// runs.
        /// </summary>
        private void KEYADD()
        {
            MdiParent.MainMenuStrip.Enabled = true;
            frm.toolStrip1.Enabled = true;
            if (userlevel == "Admin")
            {

                frm.createPOSToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.NumPad0);
                frm.createSeriesToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.S)));
                frm.createGroupToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.G)));
                frm.createCategoryToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.C)));
                frm.createItemToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.N)));
                frm.createUOMToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.U)));
                frm.saleDashboardToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.NumPad1);
                frm.saleOfNCToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.NumPad2);
                frm.goodsOrderToolStripMenuItem.ShortcutKeys = (Keys.Alt | Keys.NumPad1);
                frm.saleReturnToolStripMenuItem.ShortcutKeys = (Keys.Alt | Keys.NumPad2);
                frm.billModifyToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.NumPad3);
                frm.billOperationToolStripMenuItem4.ShortcutKeys = (Keys.Control | Keys.NumPad4);
                // Refund and split get no shortcut for admins. The non-admin branch leaves these
                // two items untouched.
                frm.billRefundToolStripMenuItem2.ShortcutKeys = Keys.None;
                frm.billSplitToolStripMenuItem3.ShortcutKeys = Keys.None;
                frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.NumPad5);
                frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.NumPad6);
                frm.goodsWastageToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.NumPad7);
                frm.goodsReturnToolStripMenuItem1.ShortcutKeys = (Keys.Control | Keys.NumPad8);
                frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = (Keys.Alt | Keys.NumPad3);
                frm.transferInternalToolStripMenuItem3.ShortcutKeys = (Keys.Control | Keys.I);
                frm.transferReceiptToolStripMenuItem1.ShortcutKeys = (Keys.Alt | Keys.R);
                frm.transferIssueToolStripMenuItem2.ShortcutKeys = (Keys.Alt | Keys.I);
                frm.createCustomerToolStripMenuItem1.ShortcutKeys = (Keys.Control | Keys.NumPad9);
                frm.reprintBillToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.P);
                frm.printBarCodeToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.B);
            }
            else
            {
                frm.createPOSToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.NumPad0);
                frm.createSeriesToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.S)));
                frm.createGroupToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.G)));
                frm.createCategoryToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.C)));
                frm.createItemToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.N)));
                frm.createUOMToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.U)));

                // Each module check follows one pattern: the first row's Active must equal "True"
                // to set the shortcut and, for some modules, to enable the matching toolbar
                // button. A missing row counts as inactive.
                string qractive = "select Active from APOS_ActiveFeature where Module_Name='POS BILLING'";
                da = new SqlDataAdapter(qractive, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.saleDashboardToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.NumPad1);
                        frm.toolStripSaleGoods.Enabled = true;
                    }
                    else
                    {
                        frm.saleDashboardToolStripMenuItem.ShortcutKeys = Keys.None;
                        frm.toolStripSaleGoods.Enabled = false;
                    }
                }
                else
                {
                    frm.saleDashboardToolStripMenuItem.ShortcutKeys = Keys.None;
                    frm.toolStripSaleGoods.Enabled = false;
                }

                // Sale NC changes only its shortcut; no toolbar button is toggled for it.
                string qractive1 = "select Active from APOS_ActiveFeature where Module_Name='Sale NC'";
                da = new SqlDataAdapter(qractive1, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.saleOfNCToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.NumPad2);
                    }
                    else
                    {
                        frm.saleOfNCToolStripMenuItem.ShortcutKeys = Keys.None;
                    }
                }
                else
                {
                    frm.saleOfNCToolStripMenuItem.ShortcutKeys = Keys.None;
                }

                // Goods Order also toggles toolStripGoodsOrder, so with the feature off the
                // toolbar button is disabled as well as the shortcut cleared.
                string qractive2 = "select Active from APOS_ActiveFeature where Module_Name='Goods Order'";
                da = new SqlDataAdapter(qractive2, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsOrderToolStripMenuItem.ShortcutKeys = (Keys.Alt | Keys.NumPad1);
                        frm.toolStripGoodsOrder.Enabled = true;
                    }
                    else
                    {
                        frm.goodsOrderToolStripMenuItem.ShortcutKeys = Keys.None;
                        frm.toolStripGoodsOrder.Enabled = false;
                    }
                }
                else
                {
                    frm.goodsOrderToolStripMenuItem.ShortcutKeys = Keys.None;
                    frm.toolStripGoodsOrder.Enabled = false;
                }

                string qractive3 = "select Active from APOS_ActiveFeature where Module_Name='Sale Return'";
                da = new SqlDataAdapter(qractive3, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.saleReturnToolStripMenuItem.ShortcutKeys = (Keys.Alt | Keys.NumPad2);
                    }
                    else
                    {
                        frm.saleReturnToolStripMenuItem.ShortcutKeys = Keys.None;
                    }
                }
                else
                {
                    frm.saleReturnToolStripMenuItem.ShortcutKeys = Keys.None;
                }

                // Bill Modification follows the same pattern, switching toolStripBillModify
                // together with its shortcut.
                string qractive4 = "select Active from APOS_ActiveFeature where Module_Name='Bill Modification'";
                da = new SqlDataAdapter(qractive4, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.billModifyToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.NumPad3);
                        frm.toolStripBillModify.Enabled = true;
                    }
                    else
                    {
                        frm.billModifyToolStripMenuItem.ShortcutKeys = Keys.None;
                        frm.toolStripBillModify.Enabled = false;
                    }
                }
                else
                {
                    frm.billModifyToolStripMenuItem.ShortcutKeys = Keys.None;
                    frm.toolStripBillModify.Enabled = false;
                }

                string qractive5 = "select Active from APOS_ActiveFeature where Module_Name='Bill Operation'";
                da = new SqlDataAdapter(qractive5, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.billOperationToolStripMenuItem4.ShortcutKeys = (Keys.Control | Keys.NumPad4);
                        frm.toolStripBillOperate.Enabled = true;
                    }
                    else
                    {
                        frm.billOperationToolStripMenuItem4.ShortcutKeys = Keys.None;
                        frm.toolStripBillOperate.Enabled = false;
                    }
                }
                else
                {
                    frm.billOperationToolStripMenuItem4.ShortcutKeys = Keys.None;
                    frm.toolStripBillOperate.Enabled = false;
                }

                // Purchase Entry, and the Purchase Order and Wastage checks after it, each switch
                // a toolbar button together with the shortcut.
                string qractive6 = "select Active from APOS_ActiveFeature where Module_Name='Purchase Entry'";
                da = new SqlDataAdapter(qractive6, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.NumPad5);
                        frm.toolStripGoodsPE.Enabled = true;
                    }
                    else
                    {
                        frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = Keys.None;
                        frm.toolStripGoodsPE.Enabled = false;
                    }
                }
                else
                {
                    frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = Keys.None;
                    frm.toolStripGoodsPE.Enabled = false;
                }

                string qractive7 = "select Active from APOS_ActiveFeature where Module_Name='Purchase Order'";
                da = new SqlDataAdapter(qractive7, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.NumPad6);
                        frm.toolStripGoodsPO.Enabled = true;
                    }
                    else
                    {
                        frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = Keys.None;
                        frm.toolStripGoodsPO.Enabled = false;
                    }
                }
                else
                {
                    frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = Keys.None;
                    frm.toolStripGoodsPO.Enabled = false;
                }

                string qractive8 = "select Active from APOS_ActiveFeature where Module_Name='Wastage'";
                da = new SqlDataAdapter(qractive8, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsWastageToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.NumPad7);
                        frm.toolStripGoodsWastage.Enabled = true;
                    }
                    else
                    {
                        frm.goodsWastageToolStripMenuItem.ShortcutKeys = Keys.None;
                        frm.toolStripGoodsWastage.Enabled = false;
                    }
                }
                else
                {
                    frm.goodsWastageToolStripMenuItem.ShortcutKeys = Keys.None;
                    frm.toolStripGoodsWastage.Enabled = false;
                }

                // From here on, for Return, Physical Stock, the transfers, Customer Profile,
                // Reprint Bill and BarCode Printing, only shortcuts change and no toolbar buttons
                // are touched.
                string qractive9 = "select Active from APOS_ActiveFeature where Module_Name='Return'";
                da = new SqlDataAdapter(qractive9, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsReturnToolStripMenuItem1.ShortcutKeys = (Keys.Control | Keys.NumPad8);
                    }
                    else
                    {
                        frm.goodsReturnToolStripMenuItem1.ShortcutKeys = Keys.None;
                    }
                }
                else
                {
                    frm.goodsReturnToolStripMenuItem1.ShortcutKeys = Keys.None;
                }

                string qractive10 = "select Active from APOS_ActiveFeature where Module_Name='Physical Stock'";
                da = new SqlDataAdapter(qractive10, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = (Keys.Alt | Keys.NumPad3);
                    }
                    else
                    {
                        frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = Keys.None;
                    }
                }
                else
                {
                    frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = Keys.None;
                }

                string qractive11 = "select Active from APOS_ActiveFeature where Module_Name='Transfer Internal'";
                da = new SqlDataAdapter(qractive11, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.transferInternalToolStripMenuItem3.ShortcutKeys = (Keys.Control | Keys.I);
                    }
                    else
                    {
                        frm.transferInternalToolStripMenuItem3.ShortcutKeys = Keys.None;
                    }
                }
                else
                {
                    frm.transferInternalToolStripMenuItem3.ShortcutKeys = Keys.None;
                }

                string qractive12 = "select Active from APOS_ActiveFeature where Module_Name='Transfer Receipt'";
                da = new SqlDataAdapter(qractive12, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.transferReceiptToolStripMenuItem1.ShortcutKeys = (Keys.Alt | Keys.R);
                    }
                    else
                    {
                        frm.transferReceiptToolStripMenuItem1.ShortcutKeys = Keys.None;
                    }
                }
                else
                {
                    frm.transferReceiptToolStripMenuItem1.ShortcutKeys = Keys.None;
                }
                string qractive13 = "select Active from APOS_ActiveFeature where Module_Name='Transfer Issue'";
                da = new SqlDataAdapter(qractive13, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.transferIssueToolStripMenuItem2.ShortcutKeys = (Keys.Alt | Keys.I);
                    }
                    else
                    {
                        frm.transferIssueToolStripMenuItem2.ShortcutKeys = Keys.None;
                    }
                }
                else
                {
                    frm.transferIssueToolStripMenuItem2.ShortcutKeys = Keys.None;
                }
                string qractive14 = "select Active from APOS_ActiveFeature where Module_Name='Customer Profile'";
                da = new SqlDataAdapter(qractive14, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.createCustomerToolStripMenuItem1.ShortcutKeys = (Keys.Control | Keys.NumPad9);
                    }
                    else
                    {
                        frm.createCustomerToolStripMenuItem1.ShortcutKeys = Keys.None;
                    }
                }
                else
                {
                    frm.createCustomerToolStripMenuItem1.ShortcutKeys = Keys.None;
                }
                string qractive15 = "select Active from APOS_ActiveFeature where Module_Name='Reprint Bill'";
                da = new SqlDataAdapter(qractive15, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.reprintBillToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.P);
                    }
                    else
                    {
                        frm.reprintBillToolStripMenuItem.ShortcutKeys = Keys.None;
                    }
                }
                else
                {
                    frm.reprintBillToolStripMenuItem.ShortcutKeys = Keys.None;
                }
                // KEYADD never opens con explicitly; each Fill opens and closes it for its own
                // query.
                string qractive16 = "select Active from APOS_ActiveFeature where Module_Name='BarCode Printing'";
                da = new SqlDataAdapter(qractive16, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.printBarCodeToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.B);
                    }
                    else
                    {
                        frm.printBarCodeToolStripMenuItem.ShortcutKeys = Keys.None;
                    }
                }
                else
                {
                    frm.printBarCodeToolStripMenuItem.ShortcutKeys = Keys.None;
                }
            }
        }
    }
}

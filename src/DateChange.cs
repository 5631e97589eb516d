/*
 * Runs a change of the session's running date and the day-end work that goes with it, inside a
 * dialog owned by the Login window. Load reads the session, firm and current date out of the
 * owner's title bar, then reads INI flags and database settings, and KEYNONE turns off the owner's
 * menus and shortcuts until FormClosed calls KEYADD to restore them. Save checks the picked date,
 * records a day-end start in AUTO_DAYENDINFO, can pull licence-driven settings from a second
 * database, moves Running_Date, snapshots opening stock, can reset the order series and email a
 * sale report, marks the day end finished, and can back up the database. CDSR builds and exports a
 * cash/credit sale report. Most methods share the connection con and the reused fields da, ds, cmd
 * and dt, so each query replaces the result of the one before.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using System.Net.Mail;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using System.IO;
using POS.Class;
using System.Drawing.Printing;
using System.Net;
using System.Text.RegularExpressions;

namespace POS
{
    public partial class DateChange : Form

    {
        /// <summary>
        /// Connection to the second database that CALLUPDATEVIAONLINE builds from DataMYSAccess.
        /// Only the remote selects in that method use it; every local read and write goes through
        /// con.
        /// </summary>
        SqlConnection mscon;
        /// <summary>
        /// conn, srv and bkp belong to BACKUPDB. They are created anew on each backup and kept in
        /// fields only between the steps of that one call.
        /// </summary>
        ServerConnection conn;
        private Server srv;
        Backup bkp;
        /// <summary>
        /// Shared adapter, reassigned before almost every query in the class. Don't rely on it
        /// still holding an earlier query once another method has run.
        /// </summary>
        SqlDataAdapter da;
        /// <summary>
        /// Used only by DAYENDGREATERDATEALREADYEXIST, so the later-day-end check never overwrites
        /// the shared da and dt fields.
        /// </summary>
        SqlDataAdapter daGDATE;
        SqlCommand cmd;

        /// <summary>
        /// One command per stock stored procedure that STOCK calls. Each is rebuilt with fresh
        /// parameters for every firm row, so nothing carries over between runs.
        /// </summary>
        SqlCommand cmdaspur;
        SqlCommand cmdasbill;
        SqlCommand cmdassrbom;
        SqlCommand cmdascredit;
        SqlCommand cmdasbom;
        SqlCommand cmdaswastage;
        SqlCommand cmdasreturn;
        SqlCommand cmdasTIS;
        SqlCommand cmdasTR;
        SqlCommand cmdasTIN;
        SqlCommand cmdasNC;
        SqlCommand cmdasNCBOM;
        /// <summary>
        /// Shared table. STOCK fills it with the firm list, then with the item list, then with
        /// temp-rate rows. DSR and GETSALEREPORT fill it with the rows for their reports.
        /// </summary>
        DataTable dt;
        DataTable dtGDATE;
        DataSet ds;
        DataSet dsRUNNINGDATE;
        /// <summary>
        /// Running_Date of the session as read from AUTO_Session at load. CHECKSTARTDAYEND,
        /// STARTDAYEND and ENDDAYEND all use it as DayEndDate, so the three address the same
        /// AUTO_DAYENDINFO row. It stays "" when the session row is missing.
        /// </summary>
        public string currrunningdate = "";
        /// <summary>
        /// sdate is the first d/d/d date matched in the owner's title at load. It is the base for
        /// Previous and Next, the CurrRunning_Date guard in the running-date update, the date whose
        /// bills block a backward change, and the report date in GETSALEREPORT. changedate is the
        /// trimmed picker text taken when Save is pressed.
        /// </summary>
        public string sdate, active, rphead, comname, comcode, changedate;
        /// <summary>
        /// Defaults to "Admin" until CDData sets it. KEYADD gives the full shortcut set only to
        /// "Admin", and the title text written on save shows both "Admin" and "T" as Admin.
        /// </summary>
        public string bkcheck, userlevel = "Admin";
        public string connectionString, bkactive, directory;

        /// <summary>
        /// session and firm come from the owner's title at load and filter nearly every query.
        /// defloc is the location passed to the stock procedures. sr, ipurtax and tax hold the
        /// current item's rate and taxes inside STOCK.
        /// </summary>
        public string defloc, session, firm, sr, ipurtax, tax, drive;
        public string pos, fdate, todate, poscode;

        public string Active, rpheader, Header;
        public string sno;
        /// <summary>
        /// Switches read from the INI file at load, which replaces these defaults. ssr must be "Y"
        /// for the CDSR button to build its report, sdcsr "N" hides that button, and dtche "N"
        /// disables Save.
        /// </summary>
        public string ssr = "N";
        public string sdcsr = "N";
        public string dtche = "Y";
        /// <summary>
        /// Filled from the application's connection string just before BACKUPDB runs. An empty
        /// dbuid makes BACKUPDB connect with Windows authentication instead of a SQL login.
        /// </summary>
        public string filedbbackupName = "";
        public string servername = "";
        public string databaseName = "";
        public string dbuid = "";
        public string dbpwd = "";
        public string defpos = "";

        /// <summary>
        /// Day-end report settings from APOS_SaleInfo. detype names the report file and is also the
        /// bill type sent to SP_BILLPAPERTYPE_MASTER. deprint must be the text "True" for DSR to
        /// print. printernm is the default printer found by DayEndTypeConfigure.
        /// </summary>
        public string detype = "";
        public string deprint = "False";
        public string printernm = "";

        /// <summary>
        /// Copy of one AUTO_DAYENDINFO row made by CHECKSTARTDAYEND: the machine that started the
        /// day end, its DayStart flag and its DayEnd flag. Save uses demname and dede to tell a
        /// finished day end from one in progress and from one not yet begun.
        /// </summary>
        public string demname = "";
        public string deds = "";
        public string dede = "";

        public string comlocation = "";
        public string autoenroll = "";

        /// <summary>
        /// Licence switches decrypted by CALLUPDATEVIAONLINE and compared with the text "True".
        /// With no AUTOENROLL row they keep "False", and the matching remote sync blocks are
        /// skipped.
        /// </summary>
        public string lactivefeatures = "False";
        public string lactiveattributes = "False";
        public string lactiveinfo = "False";
        public string lactivedbconfig = "False";
        public string lactiveftpinfo = "False";
        public string lactiveseries = "False";
        public string lactivereferencesetup = "False";
        /// <summary>
        /// Financial-year bounds from AUTO_Session. Save rejects any picked date before startdate
        /// or after enddate.
        /// </summary>
        public string startdate = "", enddate = "";
        DataSet dsDAYENDPAPER;
        SqlCommand cmdDAYENDPAPER;
        /// <summary>
        /// Report and mail settings. sendemail "Y" makes Save call GETSALEREPORT. rptfmt "Excel"
        /// picks .xls export and any other value picks PDF. path is the export folder prefix. body
        /// holds the full path of the file to attach.
        /// </summary>
        public string sendemail, emailid, rptfmt, subject, ext, type, path, body, rd;
        public string billmamt, billcamt, billmno, billcno;
        /// <summary>
        /// eid is the sender address and the SMTP user name, seid the list of recipients separated
        /// by ";", and epwd the password decrypted from AUTO_MailSetup.
        /// </summary>
        public string eid, seid, epwd;
        /// <summary>
        /// mname is this computer's name, used to filter attributes, printers and licence rows.
        /// alogintext is the prefix that Save writes back at the start of the owner's title.
        /// </summary>
        public string mname, alogintext = "";
        int decopies = 1;
        /// <summary>
        /// count is the number of items in APOS_PurchaseMaster for the firm and becomes the
        /// progress bar maximum. c2 counts the items STOCK has processed so far.
        /// </summary>
        int count;
        int c2;
        /// <summary>
        /// Owner window cast to Login in DateChange_Load. KEYNONE and KEYADD change its menus
        /// through this reference, so neither may run before Load has set it.
        /// </summary>
        Login frm;
        /// <summary>
        /// Separate connection object built from the connection string of the DataLAccess instance.
        /// Opening and closing con has no effect on dlac.SqlCon.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// CreateConnection must run before SqlCon is read, because con copies its connection
        /// string.
        /// </summary>
        public DateChange()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Stops the user from moving the window. WM_SYSCOMMAND (0x0112) messages whose command is
        /// SC_MOVE are swallowed before they reach the base handler, and all other messages go on
        /// as normal.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            int SC_MOVE = 0xF010;

            switch (m.Msg)
            {
                case 0x0112:
                    // Windows keeps the low four bits of the system-command word for its own use,
                    // so they are masked off before the compare. A title-bar drag sends 0xF012;
                    // 0xF012 & 0xFFF0 gives 0xF010, which equals SC_MOVE, so the method returns
                    // and the move never starts.
                    if ((m.WParam.ToInt32() & 0xFFF0) == SC_MOVE)
                        return;
                    break;
            }

            base.WndProc(ref m);
        }
        /// <summary>
        /// Stores the company name, company code and user level given by the caller; the date
        /// argument is not kept. Call it before KEYADD runs, or userlevel stays at "Admin". comname
        /// later filters the AUTOENROLL lookup in CALLUPDATEVIAONLINE.
        /// </summary>
        public void CDData(string date, string cname, string ccode, string ulvl)
        {
            comname = cname;
            comcode = ccode;
            userlevel = ulvl;
        }

        /// <summary>
        /// One message object shared by DSR and GETSALEREPORT. Each send replaces it with a new
        /// instance.
        /// </summary>
        private System.Net.Mail.MailMessage mailMessage;
        /// <summary>
        /// Fills the form's state in a fixed order: owner and title first, since session and firm
        /// filter every later query; then INI flags; then the database settings. Any exception
        /// stops the remaining steps and is shown in a message box, and whatever was set before it
        /// stays set.
        /// </summary>
        private void DateChange_Load(object sender, EventArgs e)
        {
            try
            {
                // The owner must be a Login form. Any other owner throws here, which is caught
                // below, and then KEYNONE never runs and the owner's menus stay enabled.
                frm = (Login)Owner;
                KEYNONE();

                label2.Visible = false;
                progressBar1.Visible = false;

                string frt = Owner.Text;
                // IndexOf finds the "--" before the session part of the title, and +1 keeps the
                // second dash onward. For a tail like "--23-24---Admin", frl is "-23-24---Admin"
                // and the regex below matches "23-24". When "--" is missing, IndexOf gives -1, the
                // substring starts at 0, and the first digits-dash-digits pair anywhere in the
                // title is taken.
                string frl = frt.Substring(frt.IndexOf("--") + 1);

                Regex digitsOnly = new Regex(@"(\d+)[-](\d+)");
                Match m = digitsOnly.Match(frl);
                session = m.Value;

                // The lazy group takes the text between the first "->" and the first "-@-". Save
                // writes the title as alogintext + " -> " + firm + "-@-...", so after Trim this
                // gives the firm name back.
                string pattern = @"->(.*?)-@-";
                Match match = Regex.Match(frt, pattern);
                firm = match.Groups[1].Value.Trim();

                // Takes the first three slash-separated number groups in the title. In the title
                // Save writes, that is the date just after "Running Date ->". The picker gets it
                // at once and is overwritten below when AUTO_Session has a row.
                Regex digitsOnlydt = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                Match mdt = digitsOnlydt.Match(frt);
                sdate = mdt.Value;
                dateGET.Text = sdate;


                mname = Environment.MachineName;

                // Settings come from a fixed INI file under section "AJB". Its values replace the
                // field defaults for ssr, sdcsr and dtche, so those defaults only matter before
                // Load runs.
                IniFile inidir = new IniFile(@"C:\JALNOREX\AJB.ini");
                alogintext = inidir.IniReadValue("AJB", "ALOGINTEXT");
                sendemail = inidir.IniReadValue("AJB", "SENDEMAIL");
                rptfmt = inidir.IniReadValue("AJB", "RPTFMT");
                path = inidir.IniReadValue("AJB", "PATH");
                ssr = inidir.IniReadValue("AJB", "SDSR");
                sdcsr = inidir.IniReadValue("AJB", "SDCSR");
                dtche = inidir.IniReadValue("AJB", "DTCHE");


                // No Default_Set filter here, so defloc is whichever row the server returns first.
                // STOCK looks it up again with Default_Set='True' and overwrites it when found.
                string strslp = "select Location from APOS_DefaultLocation where Firm=@Firm";
                da = new SqlDataAdapter(strslp, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultLocation");
                if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                {
                    defloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                }
                

                //select autobackup attribute
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Auto Backup");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    // Active is compared as text, so only the exact string "True" ticks the box; a
                    // missing row leaves it unticked. The tick decides whether Save runs BACKUPDB.
                    bkcheck = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                    if (bkcheck == "True")
                    {
                        chkAutoBackup.Checked = true;
                    }
                    else
                    {
                        chkAutoBackup.Checked = false;
                    }
                }
                else
                {
                    chkAutoBackup.Checked = false;
                }

                // A second attribute, "Active Backup", decides whether the user may change the
                // Auto Backup tick at all. A missing row or any value other than "True" locks the
                // box in whatever state the query above set.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Active Backup");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    bkactive = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                    if (bkactive == "True")
                    {
                        chkAutoBackup.Enabled = true;
                    }
                    else
                    {
                        chkAutoBackup.Enabled = false;
                    }
                }
                else
                {
                    chkAutoBackup.Enabled = false;
                }



                // Reset_Daily for this firm's order series in this session. Save runs ORD only
                // when it is "Y", and a missing row counts as "N".
                string strord = "select Reset_Daily from APOS_Series_Master where OrderBill='O-Order' and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(strord, con);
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

                // Running_Date replaces the title date shown in the picker. It is stored in
                // currrunningdate as the DayEndDate key, and the StartDate and EndDate bounds are
                // kept for the range check in Save.
                string strdrpos = "select Running_Date,StartDate,EndDate from AUTO_Session where Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(strdrpos, con);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Session");
                if (ds.Tables["AUTO_Session"].Rows.Count > 0)
                {
                    currrunningdate = ds.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString();
                    dateGET.Text = ds.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString();
                    startdate = ds.Tables["AUTO_Session"].Rows[0]["StartDate"].ToString();
                    enddate = ds.Tables["AUTO_Session"].Rows[0]["EndDate"].ToString();
                }
                // Sender, decrypted password and recipients for report mail. With no row, eid and
                // seid stay null, and both mail blocks skip sending because they test
                // IsNullOrEmpty.
                string strml = "select SMailId,SMailPWD,RMailId,DefPOS from AUTO_MailSetup where Firm=@Firm";
                da = new SqlDataAdapter(strml, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "AUTO_MailSetup");
                if (ds.Tables["AUTO_MailSetup"].Rows.Count > 0)
                {
                    eid = ds.Tables["AUTO_MailSetup"].Rows[0]["SMailId"].ToString();
                    epwd = EDMPassword.Decrypt(ds.Tables["AUTO_MailSetup"].Rows[0]["SMailPWD"].ToString());
                    seid = ds.Tables["AUTO_MailSetup"].Rows[0]["RMailId"].ToString();
                }


                string strdeflocpos = "select POS_Code from APOS_DefaultPOS where Firm=@Firm";
                da = new SqlDataAdapter(strdeflocpos, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultPOS");
                if (ds.Tables["APOS_DefaultPOS"].Rows.Count > 0)
                {
                    defpos = ds.Tables["APOS_DefaultPOS"].Rows[0]["POS_Code"].ToString();
                }


                // The INI flags are applied last, after all lookups have succeeded. An earlier
                // exception leaves CDSR visible and Save enabled whatever the INI says.
                if (sdcsr == "N")
                {
                    btnCDSR.Visible = false;
                }
                if (dtche == "N")
                {
                    btnSave.Enabled = false;
                }
                // Both ends of the range are the loaded date, so the subject names a single day.
                subject = "SALE REPORT FROM " + sdate + " TO " + sdate;


            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message.ToString(), "Error - 187", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error - 191", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Each DataAdapter.Fill opens a closed connection and closes it again by itself.
                // This Close only matters when an exception hits between an explicit Open and
                // Close.
                con.Close();
            }
        }

        /// <summary>
        /// Turns off the owner's tool strip and main menu and clears its shortcut keys, so the
        /// owner's commands can't start while the date is being changed. Goods order is the one
        /// item given a shortcut here (Alt+NumPad1). KEYADD undoes all of this when the form
        /// closes.
        /// </summary>
        private void KEYNONE()
        {
            frm.toolStrip1.Enabled = false;
            frm.MainMenuStrip.Enabled = false;

            frm.createPOSToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.createSeriesToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.createGroupToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.createCategoryToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.createItemToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.createUOMToolStripMenuItem.ShortcutKeys = Keys.None;

            frm.saleDashboardToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.saleOfNCToolStripMenuItem.ShortcutKeys = Keys.None;

            frm.goodsOrderToolStripMenuItem.ShortcutKeys = Keys.NumPad1 | Keys.Alt;
            frm.saleReturnToolStripMenuItem.ShortcutKeys = Keys.None;

            frm.billModifyToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.billOperationToolStripMenuItem4.ShortcutKeys = Keys.None;
            frm.billRefundToolStripMenuItem2.ShortcutKeys = Keys.None;
            frm.billSplitToolStripMenuItem3.ShortcutKeys = Keys.None;

            frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.goodsWastageToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.goodsReturnToolStripMenuItem1.ShortcutKeys = Keys.None;
            frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = Keys.None;

            frm.transferInternalToolStripMenuItem3.ShortcutKeys = Keys.None;
            frm.transferReceiptToolStripMenuItem1.ShortcutKeys = Keys.None;
            frm.transferIssueToolStripMenuItem2.ShortcutKeys = Keys.None;

            frm.createCustomerToolStripMenuItem1.ShortcutKeys = Keys.None;
            frm.reprintBillToolStripMenuItem.ShortcutKeys = Keys.None;
        }


        /// <summary>
        /// The cash/credit sale report is built only when the INI value SDSR is "Y". For any other
        /// value the click does nothing.
        /// </summary>
        private void btnCDSR_Click(object sender, EventArgs e)
        {
            if (ssr == "Y")
            {
                DSR();
            }
        }

        /// <summary>
        /// Finds the printer for the day-end report. The procedure maps detype to a paper type and
        /// print type, and when its text output comes back empty, the default AUTO_PrinterSetup row
        /// for this machine, firm and those two types gives printernm. When the text is not empty,
        /// or no printer row matches, printernm keeps its earlier value.
        /// </summary>
        private void DayEndTypeConfigure()
        {
            try
            {
                cmdDAYENDPAPER = new SqlCommand("SP_BILLPAPERTYPE_MASTER", con);
                cmdDAYENDPAPER.CommandType = CommandType.StoredProcedure;
                cmdDAYENDPAPER.Parameters.AddWithValue("@BillType", detype);
                // Output parameters of variable length need a size. Values longer than 13, 15 or
                // 35 characters come back cut to that length.
                cmdDAYENDPAPER.Parameters.Add("@PaperType", SqlDbType.VarChar, 13);
                cmdDAYENDPAPER.Parameters.Add("@PrintType", SqlDbType.VarChar, 15);
                cmdDAYENDPAPER.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
                cmdDAYENDPAPER.Parameters["@PaperType"].Direction = ParameterDirection.Output;
                cmdDAYENDPAPER.Parameters["@PrintType"].Direction = ParameterDirection.Output;
                cmdDAYENDPAPER.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                // ExecuteNonQuery does not open the connection the way Fill does, so it is opened
                // and closed around the call.
                con.Open();
                cmdDAYENDPAPER.ExecuteNonQuery();
                con.Close();
                
                // A DBNull output turns into "" through ToString, so a procedure that leaves
                // @TEXTRETURN unset counts the same as an empty text and lets the printer lookup
                // run.
                if (string.IsNullOrEmpty(cmdDAYENDPAPER.Parameters["@TEXTRETURN"].Value.ToString()))
                {
                    string strprn = "Select PrinterName,IsGeneric from AUTO_PrinterSetup where PrintType=@PrintType and PaperType=@PaperType and MachineName=@MachineName and IsDefault=@IsDefault and Firm=@Firm";
                    da = new SqlDataAdapter(strprn, con);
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
            catch (SqlException sqlex)
            {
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
        /// <summary>
        /// Builds the cash/credit sale report for the picked date. It reads settings for the
        /// default POS, counts and totals modified and cancelled bills, loads the bill rows into
        /// the report named by detype, exports it to disk, prints it if set, and mails the exported
        /// file. Each query replaces ds, so values are copied into fields as soon as they are read.
        /// </summary>
        private void DSR()
        {
            try
            {
                // With no default POS row, poscode keeps its earlier value, which is null on the
                // first run, and the POS-filtered queries below then match nothing.
                string strdfpos = "select POS_Code from APOS_DefaultPOS where Firm=@Firm";
                da = new SqlDataAdapter(strdfpos, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultPOS");
                if (ds.Tables["APOS_DefaultPOS"].Rows.Count > 0)
                {
                    poscode = ds.Tables["APOS_DefaultPOS"].Rows[0]["POS_Code"].ToString();
                }
                string strsaleinfo = "select DayEnd_Type,DayEnd_Copies,DayEnd_Print from APOS_SaleInfo where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(strsaleinfo, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_SaleInfo");
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    detype = ds.Tables["APOS_SaleInfo"].Rows[0]["DayEnd_Type"].ToString();
                    // DayEnd_Copies must be numeric text. Anything else throws FormatException,
                    // which the catch below shows, and the report is not built.
                    decopies = Convert.ToInt32(ds.Tables["APOS_SaleInfo"].Rows[0]["DayEnd_Copies"].ToString());
                    deprint = ds.Tables["APOS_SaleInfo"].Rows[0]["DayEnd_Print"].ToString();
                }
                // Must run after detype is set above, since it sends detype to the paper-type
                // procedure. It must also run before printing, which uses the printernm it sets.
                DayEndTypeConfigure();
                // The report header text is used only when the POS has the 'Cash/Credit Sale
                // Report' attribute set to "True". Otherwise rphead is "".
                string strarattrib = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Cash/Credit Sale Report' and Firm=@Firm";
                da = new SqlDataAdapter(strarattrib, con);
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

                string alldet;
                if (active == "True")
                {
                    string strrph = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(strrph, con);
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


                // Footer line for the report. An Admin row with an empty phone number gives "", an
                // Admin row with a number gives a fixed prefix plus that number, and no Admin row
                // gives a fixed fallback line.
                alldet = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(alldet, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString()) ? "" : "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100123";
                }

                Header = "CASH/CREDIT SALE ON " + dateGET.Text;

                // Counts bills whose BillModify_Date equals the picked date and that are not
                // cancelled. The picker text is parsed with the current culture, so it must read
                // as a date in that culture.
                string strmno = "select count(*) from APOS_BillPrint where BillModify_Date=@BMDATE and Bill_Status<>'Cancelled' and Sett_Type='Bill' and Session=@Session and Firm=@Firm";
                cmd = new SqlCommand(strmno, con);
                cmd.Parameters.AddWithValue("@BMDATE", Convert.ToDateTime(dateGET.Text));
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                int bmno = Convert.ToInt32(cmd.ExecuteScalar());
                con.Close();
                billmno = bmno.ToString();



                // SUM over no rows returns NULL, which ToString turns into "" and which becomes
                // "0.00" below. Example: two matching bills of 120.5 and 79.5 give 200, formatted
                // as "200.00".
                string strmamt = "select SUM(CAST(Amount as Float)) as BMAMT from APOS_BillPrint where BillModify_Date=@BMDATE and Bill_Status<>'Cancelled' and Sett_Type='Bill' and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(strmamt, con);
                da.SelectCommand.Parameters.AddWithValue("@BMDATE", Convert.ToDateTime(dateGET.Text));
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
                        double ordamt = Convert.ToDouble(ds.Tables[0].Rows[0]["BMAMT"]);
                        billmamt = ordamt.ToString("0.00");
                    }
                }
                else
                {
                    billmamt = "0.00";
                }


                // Same count as above but for cancelled bills, matched on BillCancel_Date instead
                // of BillModify_Date.
                string strcno = "select count(*) from APOS_BillPrint where BillCancel_Date=@BCDATE and Bill_Status='Cancelled' and Sett_Type='Bill' and Session=@Session and Firm=@Firm";
                cmd = new SqlCommand(strcno, con);
                cmd.Parameters.AddWithValue("@BCDATE", Convert.ToDateTime(dateGET.Text));
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                int bcno = Convert.ToInt32(cmd.ExecuteScalar());
                con.Close();
                billcno = bcno.ToString();

                // The alias BMAMT is reused for the cancelled total; only the column name is
                // shared, and the result goes to billcamt.
                string strcamt = "select SUM(CAST(Amount as Float)) as BMAMT from APOS_BillPrint where BillCancel_Date=@BCDATE and Bill_Status='Cancelled' and Sett_Type='Bill' and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(strcamt, con);
                da.SelectCommand.Parameters.AddWithValue("@BCDATE", Convert.ToDateTime(dateGET.Text));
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
                        double ordamt = Convert.ToDouble(ds.Tables[0].Rows[0]["BMAMT"]);
                        billcamt = ordamt.ToString("0.00");
                    }
                }
                else
                {
                    billcamt = "0.00";
                }

                // The server turns @Date into a date with style 103, which reads dd/mm/yyyy text,
                // so the picker text is passed as a string and not as a DateTime. Bills with
                // status Cancelled, Finished or Refund are left out.
                string strsalelist = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, APOS_BillPrint.Date,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Cheque,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Paytm,APOS_BillPrint.UPI,APOS_BillPrint.GPay,APOS_BillPrint.PhonePe,APOS_BillPrint.Zomato,APOS_BillPrint.Swiggy,APOS_BillPrint.Round_Value,APOS_BillPrint.Paid_Coupon FROM APOS_BillPrint  where APOS_BillPrint.Date=Convert(DateTime,@Date,103) and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Bill_Status<>'Refund'  and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session";
                da = new SqlDataAdapter(strsalelist, con);
                da.SelectCommand.Parameters.AddWithValue("@Date", dateGET.Text);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                dt = new DataTable();
                da.Fill(dt);

                ReportDocument rpt = new ReportDocument();
                // The report layout file is named after detype in a fixed folder, so each
                // DayEnd_Type needs a matching .rpt file there. A missing file throws and is
                // caught below.
                rpt.Load(@"C:\JALNOREX\" + detype + ".rpt");
                rpt.SetDataSource(dt);
                // These parameter names must match the parameters defined in the .rpt file. A name
                // the report does not define makes SetParameterValue throw.
                rpt.SetParameterValue("Header", Header);
                rpt.SetParameterValue("RPHEAD", rphead);
                rpt.SetParameterValue("FIRM", firm);
                rpt.SetParameterValue("SNO", sno);
                rpt.SetParameterValue("BMNO", billmno);
                rpt.SetParameterValue("BCNO", billcno);
                rpt.SetParameterValue("BMAMT", billmamt);
                rpt.SetParameterValue("BCAMT", billcamt);

                if (rptfmt == "Excel")
                {
                    // The file name is the picked date as two-digit day, full month name and
                    // four-digit year, so a second run for the same date writes to the same file
                    // name.
                    rpt.ExportToDisk(ExportFormatType.Excel, path + Convert.ToDateTime(dateGET.Text).ToString("dd MMMM yyyy") + ".xls");
                }
                else
                {
                    rpt.ExportToDisk(ExportFormatType.PortableDocFormat, path + Convert.ToDateTime(dateGET.Text).ToString("dd MMMM yyyy") + ".pdf");
                }
                // Prints one copy on printernm only when DayEnd_Print is the text "True".
                if (deprint == "True")
                {
                    rpt.PrintOptions.PrinterName = printernm;
                    rpt.PrintToPrinter(1, true, 0, 0);


                    rpt.Close();
                    rpt.Dispose();
                }
                





                // Rebuilds the same path the export just wrote, so the mail attaches that file.
                // The two expressions must stay in step.
                if (rptfmt == "Excel")
                {
                    body = path + Convert.ToDateTime(dateGET.Text).ToString("dd MMMM yyyy") + ".xls";

                }
                else
                {
                    body = path + Convert.ToDateTime(dateGET.Text).ToString("dd MMMM yyyy") + ".pdf";
                }

                // Mail is sent only when sender and recipients are both set and a test request to
                // a public web address succeeds. Recipients stored with ";" are changed to ",",
                // the separator MailMessage accepts in its recipient string.
                if (!string.IsNullOrEmpty(eid) && !string.IsNullOrEmpty(seid) && CheckInternetConnection())
                {
                    mailMessage = new System.Net.Mail.MailMessage(eid, seid.Replace(";", ","));
                    mailMessage.Subject = subject;
                    mailMessage.Body = "PLEASE FIND AN ATTACHMENT";
                    mailMessage.IsBodyHtml = false;
                    // Fixed SMTP host on port 587 with SSL turned on, logged in as the sender with
                    // the decrypted password instead of default Windows credentials.
                    SmtpClient GmailSTMPServer = new SmtpClient();
                    GmailSTMPServer.Host = "smtp.gmail.com";
                    GmailSTMPServer.Port = 587;

                    GmailSTMPServer.UseDefaultCredentials = false;
                    GmailSTMPServer.Credentials = new System.Net.NetworkCredential(eid,
                                                                                     epwd);
                    GmailSTMPServer.EnableSsl = true;
                    GmailSTMPServer.DeliveryMethod = SmtpDeliveryMethod.Network;
                    // Opening the attachment reads the exported file, so a failed export above
                    // means this throws and nothing is sent.
                    System.Net.Mail.Attachment att1 = new System.Net.Mail.Attachment(body);
                    if (att1 != null)
                    {
                        mailMessage.Attachments.Add(att1);
                    }

                    GmailSTMPServer.Send(mailMessage);
                }
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message.ToString());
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
        /// Each click works from sdate, the loaded running date, not from what the picker shows
        /// now. Pressing Previous twice still shows sdate minus one day. The picker is disabled in
        /// the designer, so this button and Next are the only ways the user can change the date.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Parse(sdate);
            dt = dt.AddDays(-1);
            // ToShortDateString uses the current culture's short date pattern. Save later parses
            // this text with the same culture.
            dateGET.Text = dt.ToShortDateString();
        }

        /// <summary>
        /// Shows sdate plus one day. Save rejects it when that day is after the system date or
        /// after the financial year's EndDate.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Parse(sdate);
            dt = dt.AddDays(1);
            dateGET.Text = dt.ToShortDateString();
        }

        /// <summary>
        /// Syncs licence-controlled settings from the second database into local tables. The
        /// AUTOENROLL row for this machine, location and company gives the decrypted licence number
        /// and switches. For each switch that reads "True", the matching remote rows replace the
        /// local ones. Local rows are deleted only when the remote query returns at least one row,
        /// so an empty remote result leaves local data unchanged.
        /// </summary>
        private void CALLUPDATEVIAONLINE()
        {
            try
            {
                DataMYSAccess dlmac = new DataMYSAccess();
                dlmac.CreateConnection();
                mscon = new SqlConnection(dlmac.SqlCon.ConnectionString);

                // The location used to look up the licence comes from the PCS_INFO row whose
                // User_Level is 'T'. With no such row, comlocation keeps its earlier value.
                string strlocation = "select Location from PCS_INFO where User_Level='T'";
                da = new SqlDataAdapter(strlocation, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    comlocation = ds.Tables["PCS_INFO"].Rows[0]["Location"].ToString();
                }

                // The Firm filter here is comname from CDData, while the remote queries below use
                // firm from the title. Both must name the same company for the lookup to line up.
                string strenroll = "select Enroll_No,ActiveFeatures,ActiveAttributes,ActiveInfo,ActiveDbConfig,ActiveFTPInfo,ActiveSeries,ActiveReferenceSetup from AUTOENROLL where Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(strenroll, con);
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                da.SelectCommand.Parameters.AddWithValue("@Firm", comname);
                ds = new DataSet();
                da.Fill(ds, "AUTOENROLL");
                if (ds.Tables["AUTOENROLL"].Rows.Count > 0)
                {
                    autoenroll = EDLicense.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["Enroll_No"].ToString());
                    lactivefeatures = EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["ActiveFeatures"].ToString());
                    lactiveattributes = EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["ActiveAttributes"].ToString());
                    lactiveinfo = EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["ActiveInfo"].ToString());
                    lactivedbconfig = EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["ActiveDbConfig"].ToString());
                    lactiveftpinfo = EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["ActiveFTPInfo"].ToString());
                }



                // The delete has no filter, so every row in APOS_ActiveFeature for all firms is
                // replaced by the remote list. KEYADD reads these rows to decide which shortcuts
                // users who are not Admin get back.
                if (lactivefeatures == "True")
                {
                    SqlDataAdapter madafeatures = new SqlDataAdapter("select Module_Name,Active from TELRONO_ACTIVEFEATURE where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm", mscon);
                    madafeatures.SelectCommand.Parameters.AddWithValue("@SoftwareType", "Restaurant");
                    madafeatures.SelectCommand.Parameters.AddWithValue("@LicenseNo", autoenroll);
                    madafeatures.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                    madafeatures.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    DataTable dtafeatures = new DataTable();
                    madafeatures.Fill(dtafeatures);
                    if (dtafeatures.Rows.Count > 0)
                    {
                        string activedel = "delete from APOS_ActiveFeature";
                        cmd = new SqlCommand(activedel, con);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        foreach (DataRow rowfeatures in dtafeatures.AsEnumerable())
                        {
                            string insertfeatures = "insert into APOS_ActiveFeature(Module_Name,Active,Firm)values(@Module_Name,@Active,@Firm)";
                            cmd = new SqlCommand(insertfeatures, con);
                            cmd.Parameters.AddWithValue("@Module_Name", rowfeatures["Module_Name"].ToString());
                            cmd.Parameters.AddWithValue("@Active", rowfeatures["Active"].ToString());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                }

                // For each remote row, the Admin PCS_INFO row gets the phone numbers, print text
                // and a re-encrypted supervisor password. The Admin login row, found by a fixed
                // encoded user id, gets the same password. With several remote rows, the last
                // row's values are the ones kept.
                if (lactiveinfo == "True")
                {
                    SqlDataAdapter maInfo = new SqlDataAdapter("select AdminPwd,Office_PhoneNo,Residence_PhoneNo,PrintText from TELRONO_ADMINNO where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm", mscon);
                    maInfo.SelectCommand.Parameters.AddWithValue("@SoftwareType", "Restaurant");
                    maInfo.SelectCommand.Parameters.AddWithValue("@LicenseNo", autoenroll);
                    maInfo.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                    maInfo.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    DataTable dtInfo = new DataTable();
                    maInfo.Fill(dtInfo);
                    if (dtInfo.Rows.Count > 0)
                    {
                        foreach (DataRow rowInfo in dtInfo.AsEnumerable())
                        {

                            string updateinfo = "update PCS_INFO set Office_PhoneNo=@Office_PhoneNo,Residence_PhoneNo=@Residence_PhoneNo,Supervisor_Password=@Supervisor_Password,CPrintText=@CPrintText where User_Level='Admin'";
                            cmd = new SqlCommand(updateinfo, con);
                            cmd.Parameters.AddWithValue("@Office_PhoneNo", rowInfo["Office_PhoneNo"].ToString());
                            cmd.Parameters.AddWithValue("@Residence_PhoneNo", rowInfo["Residence_PhoneNo"].ToString());
                            cmd.Parameters.AddWithValue("@Supervisor_Password", EDPassword.Encrypt(rowInfo["AdminPwd"].ToString()));
                            cmd.Parameters.AddWithValue("@CPrintText", rowInfo["PrintText"].ToString());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            string updatelogin = "update AUTO_LOGIN set User_Password=@User_Password where User_Level=@User_Level and User_Id=@User_Id";
                            cmd = new SqlCommand(updatelogin, con);
                            cmd.Parameters.AddWithValue("@User_Level", "Admin");
                            cmd.Parameters.AddWithValue("@User_Id", "By7dKMRcQhE+qUmzYVqsELy7cMa64s+lanWg0VmbtP8=");
                            cmd.Parameters.AddWithValue("@User_Password", EDPassword.Encrypt(rowInfo["AdminPwd"].ToString()));
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                }

                // Replaces this machine's attributes for the firm. These include "Auto Backup" and
                // "Active Backup", which Load reads, so a change shows only the next time the form
                // is opened.
                if (lactiveattributes == "True")
                {
                    SqlDataAdapter maattribs = new SqlDataAdapter("select Attributes,Active from TELRONO_ATTRIBUTES where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm", mscon);
                    maattribs.SelectCommand.Parameters.AddWithValue("@SoftwareType", "Restaurant");
                    maattribs.SelectCommand.Parameters.AddWithValue("@LicenseNo", autoenroll);
                    maattribs.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                    maattribs.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                    maattribs.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    DataTable dtattribs = new DataTable();
                    maattribs.Fill(dtattribs);
                    if (dtattribs.Rows.Count > 0)
                    {
                        string deleteattribs = "delete from APOS_Attributes where Machine_Name=@Machine_Name and Firm=@Firm";
                        cmd = new SqlCommand(deleteattribs, con);
                        cmd.Parameters.AddWithValue("@Machine_Name", mname);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        foreach (DataRow rowattribs in dtattribs.AsEnumerable())
                        {
                            string insertattribs = "insert into APOS_Attributes(Attributes,Active,Machine_Name,Firm)values(@Attributes,@Active,@Machine_Name,@Firm)";
                            cmd = new SqlCommand(insertattribs, con);
                            cmd.Parameters.AddWithValue("@Attributes", rowattribs["Attributes"].ToString());
                            cmd.Parameters.AddWithValue("@Active", rowattribs["Active"].ToString());
                            cmd.Parameters.AddWithValue("@Machine_Name", mname);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                }


                // Replaces the whole AUTO_DBConfig table. Each limit value except SESSION and FIRM
                // is encrypted with EDLicense before it is stored, so readers of this table must
                // decrypt them.
                if (lactivedbconfig == "True")
                {
                    SqlDataAdapter maattribs = new SqlDataAdapter("select TOTITEM,TOTEMP,TOTSUPP,TOTCUST,TOTBILL,TOTSR,TOTPUR,TOTWAST,TOTRETURN,TOTTISSUE,TOTTRECEIPT,TOTTINTERNAL,TOTAR,TOTAS,TOTDB,TOTORDER,TOTJOB,TOTPACKAGE,TOTPOS,TOTFIRM,PLANTYPE,DF,SESSION from TELRONO_DBCONFIG where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm", mscon);
                    maattribs.SelectCommand.Parameters.AddWithValue("@SoftwareType", "Restaurant");
                    maattribs.SelectCommand.Parameters.AddWithValue("@LicenseNo", autoenroll);
                    maattribs.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                    maattribs.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    DataTable dtattribs = new DataTable();
                    maattribs.Fill(dtattribs);
                    if (dtattribs.Rows.Count > 0)
                    {
                        string deleteattribs = "delete from AUTO_DBConfig";
                        cmd = new SqlCommand(deleteattribs, con);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        foreach (DataRow rowattribs in dtattribs.AsEnumerable())
                        {
                            string insertattribs = "insert into AUTO_DBConfig(TOTITEM,TOTEMP,TOTSUPP,TOTCUST,TOTBILL,TOTSR,TOTPUR,TOTWAST,TOTRETURN,TOTTISSUE,TOTTRECEIPT,TOTTINTERNAL,TOTAR,TOTAS,TOTDB,TOTORDER,TOTJOB,TOTPACKAGE,TOTPOS,TOTFIRM,PLANTYPE,DF,SESSION,FIRM)values(@TOTITEM,@TOTEMP,@TOTSUPP,@TOTCUST,@TOTBILL,@TOTSR,@TOTPUR,@TOTWAST,@TOTRETURN,@TOTTISSUE,@TOTTRECEIPT,@TOTTINTERNAL,@TOTAR,@TOTAS,@TOTDB,@TOTORDER,@TOTJOB,@TOTPACKAGE,@TOTPOS,@TOTFIRM,@PLANTYPE,@DF,@SESSION,@FIRM)";

                            cmd = new SqlCommand(insertattribs, con);
                            cmd.Parameters.AddWithValue("@TOTITEM", EDLicense.Encrypt(rowattribs["TOTITEM"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTEMP", EDLicense.Encrypt(rowattribs["TOTEMP"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTSUPP", EDLicense.Encrypt(rowattribs["TOTSUPP"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTCUST", EDLicense.Encrypt(rowattribs["TOTCUST"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTBILL", EDLicense.Encrypt(rowattribs["TOTBILL"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTSR", EDLicense.Encrypt(rowattribs["TOTSR"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTPUR", EDLicense.Encrypt(rowattribs["TOTPUR"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTWAST", EDLicense.Encrypt(rowattribs["TOTWAST"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTRETURN", EDLicense.Encrypt(rowattribs["TOTRETURN"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTTISSUE", EDLicense.Encrypt(rowattribs["TOTTISSUE"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTTRECEIPT", EDLicense.Encrypt(rowattribs["TOTTRECEIPT"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTTINTERNAL", EDLicense.Encrypt(rowattribs["TOTTINTERNAL"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTAR", EDLicense.Encrypt(rowattribs["TOTAR"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTAS", EDLicense.Encrypt(rowattribs["TOTAS"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTDB", EDLicense.Encrypt(rowattribs["TOTDB"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTORDER", EDLicense.Encrypt(rowattribs["TOTORDER"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTJOB", EDLicense.Encrypt(rowattribs["TOTJOB"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTPACKAGE", EDLicense.Encrypt(rowattribs["TOTPACKAGE"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTPOS", EDLicense.Encrypt(rowattribs["TOTPOS"].ToString()));
                            cmd.Parameters.AddWithValue("@TOTFIRM", EDLicense.Encrypt(rowattribs["TOTFIRM"].ToString()));
                            cmd.Parameters.AddWithValue("@PLANTYPE", EDLicense.Encrypt(rowattribs["PLANTYPE"].ToString()));
                            cmd.Parameters.AddWithValue("@DF", EDLicense.Encrypt(rowattribs["DF"].ToString()));
                            cmd.Parameters.AddWithValue("@SESSION", rowattribs["SESSION"].ToString());
                            cmd.Parameters.AddWithValue("@FIRM", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                }



            }
            catch (SqlException sqlex)
            {
                // Any failure, including no network to the second database, is shown with the
                // caption "No Updates Available". The day end in Save then goes on with the local
                // settings.
                MessageBox.Show(sqlex.Message.ToString(), "No Updates Available");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "No Updates Available");
            }
            finally
            {
                mscon.Close();
            }
        }

        /// <summary>
        /// Runs the date change. It checks, in order, for an empty date, a future date, a date
        /// outside the financial year, and a later day end already on record. It then runs the day
        /// end, whose path depends on whether the picked date is before the loaded running date,
        /// and finally a database backup when Auto Backup is ticked.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(dateGET.Text.Trim()))
            {
                MessageBox.Show("Current Date field is Required");
                return;
            }

            changedate = dateGET.Text.Trim();
            // Parsed with the current culture. Text that is not a date throws here, before the try
            // block below.
            DateTime dtpsd = DateTime.Parse(changedate);

            // Today's date with no time part. Example: picking the day after today makes dtpsd
            // greater than dts, so the change is refused.
            DateTime dts = DateTime.Parse(DateTime.Today.ToShortDateString());
            DateTime dtrd = DateTime.Parse(sdate);
            if (dtpsd > dts)
            {
                MessageBox.Show("Date Should be less or equal to System Date");
                return;
            }
            // Range check against the session's StartDate and EndDate from load; both ends are
            // inclusive.
            if (dtpsd < DateTime.Parse(startdate) || dtpsd > DateTime.Parse(enddate))
            {
                MessageBox.Show("Date is out of range from financial year");
                return;
            }

            // Refuses a date when AUTO_DAYENDINFO already has a day end dated after it for this
            // session and firm.
            if (DAYENDGREATERDATEALREADYEXIST())
            {
                MessageBox.Show("Software Running Date Should be greater than this date");
                return;
            }

            try
            {
                // Moving back in time is allowed only when no bill row in APOS_Billing carries the
                // current running date sdate.
                if (dtpsd < dtrd)
                {
                    con.Open();
                    string strbill = "select Date from APOS_Billing where Date=@Date and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(strbill, con);
                    cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(sdate));
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader dr = null;
                    dr = cmd.ExecuteReader();
                    // HasRows is read before Close, because the reader is closed together with the
                    // connection.
                    bool IsExist1 = dr != null && dr.HasRows;
                    con.Close();
                    if (IsExist1)
                    {
                        MessageBox.Show("You can't change date. Bill No. already exist on this date");
                        // Puts the picker back to the loaded date after a refused backward change.
                        dateGET.Text = sdate;
                    }


                    if (!IsExist1)
                    {
                        DialogResult result1 = MessageBox.Show("Are you sure want to Day End", "Day End",
                                               MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                        if (result1 == DialogResult.OK)
                        {
                            // The online sync runs before the day-end state is read, so feature
                            // rows are up to date by the time KEYADD reapplies shortcuts.
                            if (CheckInternetConnection())
                            {
                                CALLUPDATEVIAONLINE();
                            }
                            // Loads demname, deds and dede for the pair (running date at load,
                            // picked date). The three branches below depend on them.
                            CHECKSTARTDAYEND();
                            // Machine name and DayEnd both set means the day end for this pair
                            // already finished. Only the owner's title and menus are refreshed;
                            // stock, series and reports are not run again.
                            if (!string.IsNullOrEmpty(demname) && !string.IsNullOrEmpty(dede))
                            {
                                string strdrpos = "select Running_Date from AUTO_Session where Session=@Session and Firm=@Firm";
                                da = new SqlDataAdapter(strdrpos, con);
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dsRUNNINGDATE = new DataSet();
                                da.Fill(dsRUNNINGDATE, "AUTO_Session");
                                if (dsRUNNINGDATE.Tables["AUTO_Session"].Rows.Count > 0)
                                {
                                    string previousDate = dsRUNNINGDATE.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString();
                                   
                                    // Same format that DateChange_Load parses: prefix, " -> ",
                                    // firm, "-@-Running Date ->", new date, time, "--", session,
                                    // "---", role. The "--" before the session and the "-@-" after
                                    // the firm must stay, or the next load cannot parse the title.
                                    // Roles "Admin" and "T" both display as Admin; any other shows
                                    // Operator.
                                    Owner.Text = alogintext + " -> " + firm + "-@-Running Date ->" + changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session + "---" + (userlevel == "Admin" ? "Admin" : userlevel == "T" ? "Admin" : "Operator");
                                    KEYADD();

                                }
                            }

                            else if (!string.IsNullOrEmpty(demname) && string.IsNullOrEmpty(dede))
                            {
                                MessageBox.Show("DAYEND IN PROCESS...PLEASE WAIT");
                            }

                            else
                            {
                                // The start row is written before any other change, so a second
                                // attempt for the same dates meanwhile takes the in-progress
                                // branch above.
                                STARTDAYEND();
                                string strdrpos1 = "select Running_Date from AUTO_Session where Session=@Session and Firm=@Firm";
                                da = new SqlDataAdapter(strdrpos1, con);
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dsRUNNINGDATE = new DataSet();
                                da.Fill(dsRUNNINGDATE, "AUTO_Session");
                                if (dsRUNNINGDATE.Tables["AUTO_Session"].Rows.Count > 0)
                                {
                                    // With an empty Running_Date there is no old value to guard
                                    // against, so the update matches only on session and firm.
                                    if (string.IsNullOrEmpty(dsRUNNINGDATE.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString()))
                                    {
                                        string strupdrpos = "update AUTO_Session set Running_Date=@Running_Date where Session=@Session and Firm=@Firm";
                                        cmd = new SqlCommand(strupdrpos, con);
                                        cmd.Parameters.AddWithValue("@Running_Date", changedate);
                                        cmd.Parameters.AddWithValue("@Session", session);
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        MessageBox.Show("Date Change Successfully");
                                        Owner.Text = alogintext + " -> " + firm + "-@-Running Date ->" + changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session + "---" + (userlevel == "Admin" ? "Admin" : userlevel == "T" ? "Admin" : "Operator");

                                    }
                                    else
                                    {
                                        // The update matches only while Running_Date still equals
                                        // the date this form loaded. If another change got there
                                        // first, no row is updated and the method stops before
                                        // stock, series and reports.
                                        string strupdrpos = "update AUTO_Session set Running_Date=@Running_Date where Running_Date=@CurrRunning_Date and Session=@Session and Firm=@Firm";
                                        cmd = new SqlCommand(strupdrpos, con);
                                        cmd.Parameters.AddWithValue("@Running_Date", changedate);
                                        cmd.Parameters.AddWithValue("@CurrRunning_Date", sdate);
                                        cmd.Parameters.AddWithValue("@Session", session);
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        con.Open();
                                        int updatedRows = cmd.ExecuteNonQuery();
                                        con.Close();
                                        if (updatedRows == 0)
                                        {
                                            MessageBox.Show("Running Date has already been changed. Please reopen Date Change.");
                                            return;
                                        }
                                        MessageBox.Show("Date Change Successfully");
                                        Owner.Text = alogintext + " -> " + firm + "-@-Running Date ->" + changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session + "---" + (userlevel == "Admin" ? "Admin" : userlevel == "T" ? "Admin" : "Operator");

                                    }

                                }
                               
                                // Opening stock is written for the day before the picked date; see
                                // STOCK.
                                STOCK();
                                if (rd == "Y")
                                {
                                    // Series reset and mailed report depend on the Reset_Daily and
                                    // INI SENDEMAIL values read at load.
                                    ORD();
                                }
                                if (sendemail == "Y")
                                {
                                    GETSALEREPORT();
                                }
                                progressBar1.Visible = false;
                                label2.Visible = false;
                                // Sets DayEnd to 'Y' on the start row, so the next
                                // CHECKSTARTDAYEND for these dates takes the finished branch.
                                ENDDAYEND();
                            }
                        }
                        // Cancel returns before the backup step at the end of the method.
                        if (result1 == DialogResult.Cancel)
                        {
                            return;
                        }

                    }
                }

                else
                {
                    


                    {
                        // Same or later date: no bill check is made, and the same
                        // confirm-and-day-end sequence as the backward branch runs.
                        DialogResult result1 = MessageBox.Show("Are you sure want to Day End", "Day End",
                                               MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                        if (result1 == DialogResult.OK)
                        {
                            if (CheckInternetConnection())
                            {
                                CALLUPDATEVIAONLINE();
                            }

                            CHECKSTARTDAYEND();
                            if (!string.IsNullOrEmpty(demname) && !string.IsNullOrEmpty(dede))
                            {
                                string strdrpos = "select Running_Date from AUTO_Session where Session=@Session and Firm=@Firm";
                                da = new SqlDataAdapter(strdrpos, con);
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dsRUNNINGDATE = new DataSet();
                                da.Fill(dsRUNNINGDATE, "AUTO_Session");
                                if (dsRUNNINGDATE.Tables["AUTO_Session"].Rows.Count > 0)
                                {
                                    string previousDate = dsRUNNINGDATE.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString();

                                    Owner.Text = alogintext + " -> " + firm + "-@-Running Date ->" + changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session + "---" + (userlevel == "Admin" ? "Admin" : userlevel == "T" ? "Admin" : "Operator");
                                    KEYADD();
                                }
                            }

                            else if (!string.IsNullOrEmpty(demname) && string.IsNullOrEmpty(dede))
                            {
                                MessageBox.Show("DAYEND IN PROCESS...PLEASE WAIT");
                            }

                            else
                            {

                                STARTDAYEND();
                                string strdrpos1 = "select Running_Date from AUTO_Session where Session=@Session and Firm=@Firm";
                                da = new SqlDataAdapter(strdrpos1, con);
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dsRUNNINGDATE = new DataSet();
                                da.Fill(dsRUNNINGDATE, "AUTO_Session");
                                if (dsRUNNINGDATE.Tables["AUTO_Session"].Rows.Count > 0)
                                {
                                    if (string.IsNullOrEmpty(dsRUNNINGDATE.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString()))
                                    {
                                        string strupdrpos = "update AUTO_Session set Running_Date=@Running_Date where Session=@Session and Firm=@Firm";
                                        cmd = new SqlCommand(strupdrpos, con);
                                        cmd.Parameters.AddWithValue("@Running_Date", changedate);
                                        cmd.Parameters.AddWithValue("@Session", session);
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        MessageBox.Show("Date Change Successfully");
                                        Owner.Text = alogintext + " -> " + firm + "-@-Running Date ->" + changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session + "---" + (userlevel == "Admin" ? "Admin" : userlevel == "T" ? "Admin" : "Operator");
                                    }
                                    else
                                    {
                                        // In this branch the guarded update's row count is not
                                        // checked, so the success message and the steps after it
                                        // run even when no row matched.
                                        string strupdrpos = "update AUTO_Session set Running_Date=@Running_Date where Running_Date=@CurrRunning_Date and Session=@Session and Firm=@Firm";
                                        cmd = new SqlCommand(strupdrpos, con);
                                        cmd.Parameters.AddWithValue("@Running_Date", changedate);
                                        cmd.Parameters.AddWithValue("@CurrRunning_Date", sdate);
                                        cmd.Parameters.AddWithValue("@Session", session);
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        MessageBox.Show("Date Change Successfully");
                                        Owner.Text = alogintext + " -> " + firm + "-@-Running Date ->" + changedate + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session + "---" + (userlevel == "Admin" ? "Admin" : userlevel == "T" ? "Admin" : "Operator");
                                    }

                                }
                                STOCK();
                                if (rd == "Y")
                                {
                                    ORD();
                                }
                                if (sendemail == "Y")
                                {
                                    GETSALEREPORT();
                                }
                                progressBar1.Visible = false;
                                label2.Visible = false;
                                ENDDAYEND();
                            }
                        }
                        if (result1 == DialogResult.Cancel)
                        {
                            return;
                        }

                    }
                }

                // Backup folder from AUTO_Drive, "D:\\" when the table is empty. This part runs
                // after both branches unless one of them returned early.
                string strdrive = "select Drive from AUTO_Drive";
                da = new SqlDataAdapter(strdrive, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Drive");
                if (ds.Tables["AUTO_Drive"].Rows.Count > 0)
                {
                    drive = ds.Tables["AUTO_Drive"].Rows[0]["Drive"].ToString();
                }
                else
                {
                    drive = "D:\\";
                }
                // The tick was set at load from the machine's "Auto Backup" attribute. Server,
                // database and login are taken from the application's connection string so the
                // backup targets the same database.
                if (chkAutoBackup.Checked)
                {
                    directory = drive;
                    SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                    builder.ConnectionString = dlac.SqlCon.ConnectionString;
                    servername = builder.DataSource;
                    databaseName = builder.InitialCatalog;
                    dbuid = builder.UserID;
                    dbpwd = builder.Password;
                    DirectoryInfo dinfo;
                    dinfo = new DirectoryInfo(directory);
                    // A missing folder shows a message and skips the backup without creating the
                    // folder.
                    if (!dinfo.Exists)
                    {
                        MessageBox.Show("Output Directory doesn't Exist.Please Create Directory on this location");
                    }
                    else
                    {
                        BACKUPDB();
                    }
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
                MessageBox.Show("You can't create backup because you are client Machine", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception es)
            {
                es.ToString();
                MessageBox.Show("You can't create backup because you are client Machine", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                con.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Backs up the whole database to a .bak file in directory through SMO. The folder and
        /// database name are joined with no separator added, so directory must end with one.
        /// Example: "D:\\" + a database named POS + a 14-digit time stamp + ".bak" gives a file
        /// straight under D:\. Only SqlException is caught here; other SMO errors reach the
        /// caller's catch.
        /// </summary>
        public void BACKUPDB()
        {
            try
            {
                conn = string.IsNullOrEmpty(dbuid) ? new ServerConnection(servername) : new ServerConnection(servername, dbuid, dbpwd);
                srv = new Server(conn);
                bkp = new Backup();
                // "hh" is the 12-hour clock, so backups taken twelve hours apart on the same day
                // get the same stamp.
                filedbbackupName = directory + databaseName + DateTime.Now.ToString("ddMMyyyyhhmmss") + ".bak";
                bkp.Action = BackupActionType.Database;
                bkp.Database = databaseName;
                bkp.Devices.AddDevice(filedbbackupName, DeviceType.File);
                bkp.SqlBackup(srv);
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
        }

        /// <summary>
        /// True when AUTO_DAYENDINFO already holds a day end for this session and firm dated after
        /// the picked date. A SqlException counts as no later day end and returns false, so a
        /// failed query does not block the change.
        /// </summary>
        private Boolean DAYENDGREATERDATEALREADYEXIST()
        {
            try
            {
                string strdayendcheck = "select Date from AUTO_DAYENDINFO where Date>@Date and Session=@Session and Firm=@Firm";
                daGDATE = new SqlDataAdapter(strdayendcheck, con);
                daGDATE.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateGET.Text));
                daGDATE.SelectCommand.Parameters.AddWithValue("@Session", session);
                daGDATE.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dtGDATE = new DataTable();
                daGDATE.Fill(dtGDATE);
                if (dtGDATE.Rows.Count > 0)
                    return true;
                else
                    return false;
            }
            catch (SqlException)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the AUTO_DAYENDINFO row keyed by the running date at load and the picked date.
        /// With no row, all three fields are cleared so values from an earlier click don't carry
        /// over. If the query throws, the fields keep their previous values.
        /// </summary>
        private void CHECKSTARTDAYEND()
        {
            try
            {
                string strdayend = "select MName,DayStart,DayEnd from AUTO_DAYENDINFO where DayEndDate=@DayEndDate and Date=@Date and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(strdayend, con);
                da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateGET.Text));
                da.SelectCommand.Parameters.AddWithValue("@DayEndDate", Convert.ToDateTime(currrunningdate));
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
                MessageBox.Show(ex.Message.ToString(), "ERROR - 1139", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message.ToString(), "ERROR - 1143", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Inserts the start row: this machine, DayEndDate = running date at load, Date = picked
        /// date, start time as 12-hour text, DayStart 'Y' and no DayEnd. A failure is only shown,
        /// and Save goes on without the row.
        /// </summary>
        private void STARTDAYEND()
        {
            try
            {
                string inserstart = "insert into AUTO_DAYENDINFO(MName,DayEndDate,Date,StartTime,DayStart,Session,Firm)values(@MName,@DayEndDate,@Date,@StartTime,@DayStart,@Session,@Firm)";
                cmd = new SqlCommand(inserstart, con);
                cmd.Parameters.AddWithValue("@MName", Environment.MachineName);
                cmd.Parameters.AddWithValue("@DayEndDate", Convert.ToDateTime(currrunningdate));
                cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateGET.Text));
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
                MessageBox.Show(ex.Message.ToString(), "ERROR - 1170", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 1174", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Marks the start row finished. MName is part of the match, so only the machine that
        /// inserted the row can complete it; run on another machine, it updates nothing.
        /// </summary>
        private void ENDDAYEND()
        {
            try
            {
                string updatestart = "update AUTO_DAYENDINFO set EndTime=@EndTime,DayEnd=@DayEnd where MName=@MName and DayEndDate=@DayEndDate and Date=@Date and Session=@Session and Firm=@Firm";
                cmd = new SqlCommand(updatestart, con);
                cmd.Parameters.AddWithValue("@MName", Environment.MachineName);
                cmd.Parameters.AddWithValue("@DayEndDate", Convert.ToDateTime(currrunningdate));
                cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateGET.Text));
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
                MessageBox.Show(ex.Message.ToString(), "ERROR - 1201", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 1205", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Records opening stock for the day before the picked date. For the firm it runs the stock
        /// stored procedures in a fixed order. Then, for each item, it writes an "OpnStock" row,
        /// moves current QOH into Opening_Balance, and copies QOH into Opn_Bal for each of the
        /// item's temp-rate rows. A progress bar and label track the items.
        /// </summary>
        private void STOCK()
        {
            try
            {
                DateTime dtpsd = DateTime.Parse(dateGET.Text.Trim());
                // The stock date is the picked date minus one day, turned into short date text and
                // parsed back for each procedure. Example: picking the 6th of a month gives the
                // 5th as the stock date.
                dtpsd = dtpsd.AddDays(-1);
                string psd = dtpsd.ToShortDateString();

                // The progress maximum is the item count for the firm. The item loop below counts
                // the same table with the same filter, so c2 ends equal to count unless rows
                // change in between.
                string strc = "select count(*) from APOS_PurchaseMaster where Firm=@Firm";
                cmd = new SqlCommand(strc, con);
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                count = Convert.ToInt32(cmd.ExecuteScalar());
                con.Close();

                progressBar1.Minimum = 0;
                progressBar1.Maximum = count;
                c2 = 0;

                label2.Visible = true;
                progressBar1.Visible = true;

                #region " Selection of All Firm "

                // The Company_Name filter means the loop below handles only the current firm, once
                // for each matching AUTO_FIRM row.
                string strfirm = "select Company_Name from AUTO_FIRM where Company_Name=@Company_Name";
                da = new SqlDataAdapter(strfirm, con);
                da.SelectCommand.Parameters.AddWithValue("@Company_Name", firm);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow rowf in dt.AsEnumerable())
                    {
                        // With no Default_Set='True' row, defloc keeps the value Load found, and
                        // that value is what every procedure below receives.
                        string strslp = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                        da = new SqlDataAdapter(strslp, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", rowf["Company_Name"].ToString());
                        ds = new DataSet();
                        da.Fill(ds, "APOS_DefaultLocation");
                        if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                        {
                            defloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                        }
                        // The procedures run one by one, each with its own open and close, in the
                        // order written. Each gets the location, session, firm and stock date and
                        // declares an @result output that is never read. An exception from any one
                        // stops all later procedures and the item loop.
                        cmdasbill = new SqlCommand("ASBILL", con);
                        cmdasbill.CommandType = CommandType.StoredProcedure;
                        cmdasbill.Parameters.AddWithValue("@Location", defloc);
                        cmdasbill.Parameters.AddWithValue("@Session", session);
                        cmdasbill.Parameters.AddWithValue("@Firm", rowf["Company_Name"].ToString());
                        cmdasbill.Parameters.AddWithValue("@Date", Convert.ToDateTime(psd));
                        cmdasbill.Parameters.Add("@result", System.Data.SqlDbType.Int).Direction = System.Data.ParameterDirection.Output;
                        con.Open();
                        cmdasbill.ExecuteNonQuery();
                        con.Close();

                        cmdasbom = new SqlCommand("ASBOM", con);
                        cmdasbom.CommandType = CommandType.StoredProcedure;
                        cmdasbom.Parameters.AddWithValue("@Location", defloc);
                        cmdasbom.Parameters.AddWithValue("@Session", session);
                        cmdasbom.Parameters.AddWithValue("@Firm", rowf["Company_Name"].ToString());
                        cmdasbom.Parameters.AddWithValue("@Date", Convert.ToDateTime(psd));
                        cmdasbom.Parameters.Add("@result", System.Data.SqlDbType.Int).Direction = System.Data.ParameterDirection.Output;
                        con.Open();
                        cmdasbom.ExecuteNonQuery();
                        con.Close();

                        cmdaspur = new SqlCommand("ASPURCHASE", con);
                        cmdaspur.CommandType = CommandType.StoredProcedure;
                        cmdaspur.Parameters.AddWithValue("@Location", defloc);
                        cmdaspur.Parameters.AddWithValue("@Session", session);
                        cmdaspur.Parameters.AddWithValue("@Firm", rowf["Company_Name"].ToString());
                        // ASPURCHASE takes its date as @PEDATE, not @Date, so the name must match
                        // the procedure's parameter list.
                        cmdaspur.Parameters.AddWithValue("@PEDATE", Convert.ToDateTime(psd));
                        cmdaspur.Parameters.Add("@result", System.Data.SqlDbType.Int).Direction = System.Data.ParameterDirection.Output;
                        con.Open();
                        cmdaspur.ExecuteNonQuery();
                        con.Close();

                        cmdascredit = new SqlCommand("ASCREDIT", con);
                        cmdascredit.CommandType = CommandType.StoredProcedure;
                        cmdascredit.Parameters.AddWithValue("@Location", defloc);
                        cmdascredit.Parameters.AddWithValue("@Session", session);
                        cmdascredit.Parameters.AddWithValue("@Firm", rowf["Company_Name"].ToString());
                        cmdascredit.Parameters.AddWithValue("@Date", Convert.ToDateTime(psd));
                        cmdascredit.Parameters.Add("@result", System.Data.SqlDbType.Int).Direction = System.Data.ParameterDirection.Output;
                        con.Open();
                        cmdascredit.ExecuteNonQuery();
                        con.Close();

                        cmdassrbom = new SqlCommand("ASSRBOM", con);
                        cmdassrbom.CommandType = CommandType.StoredProcedure;
                        cmdassrbom.Parameters.AddWithValue("@Location", defloc);
                        cmdassrbom.Parameters.AddWithValue("@Session", session);
                        cmdassrbom.Parameters.AddWithValue("@Firm", rowf["Company_Name"].ToString());
                        cmdassrbom.Parameters.AddWithValue("@Date", Convert.ToDateTime(psd));
                        cmdassrbom.Parameters.Add("@result", System.Data.SqlDbType.Int).Direction = System.Data.ParameterDirection.Output;
                        con.Open();
                        cmdassrbom.ExecuteNonQuery();
                        con.Close();

                        cmdasNC = new SqlCommand("ASNC", con);
                        cmdasNC.CommandType = CommandType.StoredProcedure;
                        cmdasNC.Parameters.AddWithValue("@Location", defloc);
                        cmdasNC.Parameters.AddWithValue("@Session", session);
                        cmdasNC.Parameters.AddWithValue("@Firm", rowf["Company_Name"].ToString());
                        cmdasNC.Parameters.AddWithValue("@Date", Convert.ToDateTime(psd));
                        cmdasNC.Parameters.Add("@result", System.Data.SqlDbType.Int).Direction = System.Data.ParameterDirection.Output;
                        con.Open();
                        cmdasNC.ExecuteNonQuery();
                        con.Close();

                        cmdasNCBOM = new SqlCommand("ASNCBOM", con);
                        cmdasNCBOM.CommandType = CommandType.StoredProcedure;
                        cmdasNCBOM.Parameters.AddWithValue("@Location", defloc);
                        cmdasNCBOM.Parameters.AddWithValue("@Session", session);
                        cmdasNCBOM.Parameters.AddWithValue("@Firm", rowf["Company_Name"].ToString());
                        cmdasNCBOM.Parameters.AddWithValue("@Date", Convert.ToDateTime(psd));
                        cmdasNCBOM.Parameters.Add("@result", System.Data.SqlDbType.Int).Direction = System.Data.ParameterDirection.Output;
                        con.Open();
                        cmdasNCBOM.ExecuteNonQuery();
                        con.Close();

                        cmdasreturn = new SqlCommand("ASRETURN", con);
                        cmdasreturn.CommandType = CommandType.StoredProcedure;
                        // ASRETURN and ASWASTAGE take the location value under the name @POS_Code,
                        // and ASTRANSFERINTERNAL takes it as @From_Location.
                        cmdasreturn.Parameters.AddWithValue("@POS_Code", defloc);
                        cmdasreturn.Parameters.AddWithValue("@Session", session);
                        cmdasreturn.Parameters.AddWithValue("@Firm", rowf["Company_Name"].ToString());
                        cmdasreturn.Parameters.AddWithValue("@Date", Convert.ToDateTime(psd));
                        cmdasreturn.Parameters.Add("@result", System.Data.SqlDbType.Int).Direction = System.Data.ParameterDirection.Output;
                        con.Open();
                        cmdasreturn.ExecuteNonQuery();
                        con.Close();

                        cmdaswastage = new SqlCommand("ASWASTAGE", con);
                        cmdaswastage.CommandType = CommandType.StoredProcedure;
                        cmdaswastage.Parameters.AddWithValue("@POS_Code", defloc);
                        cmdaswastage.Parameters.AddWithValue("@Session", session);
                        cmdaswastage.Parameters.AddWithValue("@Firm", rowf["Company_Name"].ToString());
                        cmdaswastage.Parameters.AddWithValue("@Date", Convert.ToDateTime(psd));
                        cmdaswastage.Parameters.Add("@result", System.Data.SqlDbType.Int).Direction = System.Data.ParameterDirection.Output;
                        con.Open();
                        cmdaswastage.ExecuteNonQuery();
                        con.Close();

                        cmdasTIS = new SqlCommand("ASTRANSFERISSUE", con);
                        cmdasTIS.CommandType = CommandType.StoredProcedure;
                        cmdasTIS.Parameters.AddWithValue("@Location", defloc);
                        cmdasTIS.Parameters.AddWithValue("@Session", session);
                        cmdasTIS.Parameters.AddWithValue("@Firm", rowf["Company_Name"].ToString());
                        cmdasTIS.Parameters.AddWithValue("@Date", Convert.ToDateTime(psd));
                        cmdasTIS.Parameters.Add("@result", System.Data.SqlDbType.Int).Direction = System.Data.ParameterDirection.Output;
                        con.Open();
                        cmdasTIS.ExecuteNonQuery();
                        con.Close();

                        cmdasTR = new SqlCommand("ASTRANSFERRECEIPT", con);
                        cmdasTR.CommandType = CommandType.StoredProcedure;
                        cmdasTR.Parameters.AddWithValue("@Location", defloc);
                        cmdasTR.Parameters.AddWithValue("@Session", session);
                        cmdasTR.Parameters.AddWithValue("@Firm", rowf["Company_Name"].ToString());
                        cmdasTR.Parameters.AddWithValue("@Date", Convert.ToDateTime(psd));
                        cmdasTR.Parameters.Add("@result", System.Data.SqlDbType.Int).Direction = System.Data.ParameterDirection.Output;
                        con.Open();
                        cmdasTR.ExecuteNonQuery();
                        con.Close();

                        cmdasTIN = new SqlCommand("ASTRANSFERINTERNAL", con);
                        cmdasTIN.CommandType = CommandType.StoredProcedure;
                        cmdasTIN.Parameters.AddWithValue("@From_Location", defloc);
                        cmdasTIN.Parameters.AddWithValue("@Session", session);
                        cmdasTIN.Parameters.AddWithValue("@Firm", rowf["Company_Name"].ToString());
                        cmdasTIN.Parameters.AddWithValue("@Date", Convert.ToDateTime(psd));
                        cmdasTIN.Parameters.Add("@result", System.Data.SqlDbType.Int).Direction = System.Data.ParameterDirection.Output;
                        con.Open();
                        cmdasTIN.ExecuteNonQuery();
                        con.Close();

                        #endregion

                        #region " Item wise iteration "

                        // Item list for the firm. Opening_Balance and QOH are read once here,
                        // before any update, so each IAUTOSTOCK call gets the values as they were
                        // before this item's Opening_Balance is changed.
                        string strp = "select Item_Code,Item_Description,UOM,Opening_Balance,QOH,FQOH,MRP,Purchase_Cost from APOS_PurchaseMaster where Firm=@Firm";
                        da = new SqlDataAdapter(strp, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", rowf["Company_Name"].ToString());
                        dt = new DataTable();
                        da.Fill(dt);
                        if (dt.Rows.Count > 0)
                        {
                            foreach (DataRow rowitem in dt.AsEnumerable())
                            {
                                c2++;


                                // Shows the item being processed under the progress bar, which
                                // Load hid and this method made visible.
                                label2.Text = rowitem["Item_Description"].ToString();

                                // Sale rate and taxes at the default location. When an item has no
                                // row here, sr, ipurtax and tax still hold the previous item's
                                // values.
                                string strr = "select Rate,Purchase_Tax,Tax from APOS_Item_Master where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                da = new SqlDataAdapter(strr, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", rowitem["Item_Code"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", rowf["Company_Name"].ToString());
                                ds = new DataSet();
                                da.Fill(ds);
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    sr = ds.Tables[0].Rows[0]["Rate"].ToString();
                                    ipurtax = ds.Tables[0].Rows[0]["Purchase_Tax"].ToString();
                                    tax = ds.Tables[0].Rows[0]["Tax"].ToString();
                                }

                                // Writes the stock row of type "OpnStock" dated the day before.
                                // Example: an item with Opening_Balance 10 and QOH 7 sends OpnBal
                                // 10 and ClsQOHBal 7, and the update below then sets
                                // Opening_Balance to 7.
                                cmd = new SqlCommand("IAUTOSTOCK", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Item_Code", rowitem["Item_Code"].ToString());
                                cmd.Parameters.AddWithValue("@Item_Description", rowitem["Item_Description"].ToString());
                                cmd.Parameters.AddWithValue("@UOM", rowitem["UOM"].ToString());
                                cmd.Parameters.AddWithValue("@OpnBal", rowitem["Opening_Balance"].ToString());
                                cmd.Parameters.AddWithValue("@ClsQOHBal", rowitem["QOH"].ToString());
                                cmd.Parameters.AddWithValue("@ClsFQOHBal", rowitem["FQOH"].ToString());
                                cmd.Parameters.AddWithValue("@MRP", rowitem["MRP"].ToString());
                                cmd.Parameters.AddWithValue("@StockRate", sr);
                                cmd.Parameters.AddWithValue("@StockTax", tax);
                                cmd.Parameters.AddWithValue("@StockPCost", rowitem["Purchase_Cost"].ToString());
                                cmd.Parameters.AddWithValue("@StockPTax", ipurtax);
                                cmd.Parameters.AddWithValue("@StockDate", Convert.ToDateTime(psd));
                                cmd.Parameters.AddWithValue("@Type", "OpnStock");
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", rowf["Company_Name"].ToString());
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // Carries the closing quantity forward as the next day's opening
                                // balance.
                                string stropb = "update APOS_PurchaseMaster set Opening_Balance=@Opening_Balance where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                cmd = new SqlCommand(stropb, con);
                                cmd.Parameters.AddWithValue("@Opening_Balance", rowitem["QOH"].ToString());
                                cmd.Parameters.AddWithValue("@Item_Code", rowitem["Item_Code"].ToString());
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Firm", rowf["Company_Name"].ToString());
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                string strfitem = "select QOH,Item_Code,Item_Description,MRP from APOS_TempRate where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                da = new SqlDataAdapter(strfitem, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", rowitem["Item_Code"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", rowf["Company_Name"].ToString());
                                dt = new DataTable();
                                da.Fill(dt);
                                if (dt.Rows.Count > 0)
                                {
                                    foreach (DataRow rowfitem in dt.AsEnumerable())
                                    {
                                        // Temp-rate rows are kept per MRP, so each row's own QOH
                                        // goes into Opn_Bal matched on item code and MRP.
                                        string IIOU = "update APOS_TempRate set Opn_Bal=@Opn_Bal where Item_Code=@Item_Code and MRP=@MRP and Location=@Location and Firm=@Firm";
                                        cmd = new SqlCommand(IIOU, con);
                                        cmd.Parameters.AddWithValue("@Opn_Bal", rowfitem["QOH"].ToString());
                                        cmd.Parameters.AddWithValue("@Item_Code", rowfitem["Item_Code"].ToString());
                                        cmd.Parameters.AddWithValue("@MRP", rowfitem["MRP"].ToString());
                                        cmd.Parameters.AddWithValue("@Location", defloc);
                                        cmd.Parameters.AddWithValue("@Firm", rowf["Company_Name"].ToString());
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                }

                                // ProgressBar throws when Value goes above Maximum, so c2 must not
                                // pass count.
                                progressBar1.Value = c2;
                            }
                        }

                        #endregion
                    }
                }
                // Shown once all firms and items are done. Any exception skips it and shows the
                // error instead, and Save then goes on to ENDDAYEND.
                MessageBox.Show("DAY END SUCCSSFULLY");
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 963", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 967", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }

        }
        /// <summary>
        /// Restarts the order series at 1, dated with the picked date. Only this firm's order
        /// series in this session is reset. Runs only when Reset_Daily is "Y".
        /// </summary>
        private void ORD()
        {
            try
            {
                string updord = "update APOS_Series_Master set Current_No=@Current_No,Create_Date=@Create_Date where OrderBill='O-Order' and Session=@Session and Firm=@Firm";
                cmd = new SqlCommand(updord, con);
                cmd.Parameters.AddWithValue("@Current_No", "1");
                // Create_Date gets the picker text as a string, so the server converts it using
                // its own date rules.
                cmd.Parameters.AddWithValue("@Create_Date", dateGET.Text);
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
        /// Exports the sale report for the loaded running date sdate and mails it. The POS filter
        /// comes from pos: an empty value gives a report over all POS codes saved as "SaleReport",
        /// and a set value gives that POS only, saved under the date. The mail attaches whichever
        /// file was written.
        /// </summary>
        public void GETSALEREPORT()
        {
            try
            {
                fdate = sdate;
                poscode = pos;


                todate = sdate;



                string strattrib = "select Active from APOS_ARAttributes where Attributes='Sale Report' and POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(strattrib, con);
                // AddWithValue with a null value leaves the parameter unsupplied when the command
                // runs, so a null POS code is sent as "".
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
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
                    string strrh = "select Report_Header from APOS_ALLHeader where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(strrh, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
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

                string alldet;

                alldet = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(alldet, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // Same footer rule as in DSR: empty phone gives "", a phone gives the fixed
                    // prefix plus the number, and no Admin row gives the fixed fallback line.
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["Office_PhoneNo"].ToString()) ? "" : "Developed by TELRONO-" + ds.Tables["PCS_INFO"].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100123";
                }
                if (string.IsNullOrEmpty(poscode))
                {
                    Header = "SALE(ALL) ON " + fdate;

                    // Joins bill headers with bill lines, POS sale info and customers for the day.
                    // Style 103 reads @FDate as dd/mm/yyyy, and bills of every status are
                    // included. A bill with no matching customer row drops out because of the
                    // inner join.
                    string strsalelist = "SELECT  APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.Freight,APOS_Billing.Discount as Expr1,APOS_Billing.VAT_Percentage,APOS_BillPrint.VAT, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date= Convert(DateTime,@FDate,103) and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                    da = new SqlDataAdapter(strsalelist, con);
                    da.SelectCommand.Parameters.AddWithValue("@FDate", fdate);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument rpt = new ReportDocument();
                    rpt.Load(@"C:\JALNOREX\SaleReportWC.rpt");
                    rpt.SetDataSource(dt);
                    rpt.SetParameterValue("Header", Header);
                    rpt.SetParameterValue("RPHeader", rpheader);
                    rpt.SetParameterValue("FIRM", firm);
                    rpt.SetParameterValue("SNO", sno);
                    if (rptfmt == "Excel")
                    {
                        // The all-POS export always uses the same file name, so each run
                        // overwrites the previous file.
                        rpt.ExportToDisk(ExportFormatType.Excel, path + "SaleReport.xls");

                    }
                    else
                    {
                        rpt.ExportToDisk(ExportFormatType.PortableDocFormat, path + "SaleReport.pdf");
                    }
                }
                else
                {
                    Header = "SALE(ALL) ON " + fdate;

                    string strsalelist = "SELECT   APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Freight, APOS_Billing.Discount as Expr1, APOS_Billing.VAT_Percentage, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm  INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date=Convert(DateTime,@FDate,103) and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                    da = new SqlDataAdapter(strsalelist, con);
                    da.SelectCommand.Parameters.AddWithValue("@FDate", fdate);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument rpt = new ReportDocument();
                    rpt.Load(@"C:\JALNOREX\SaleReportWC.rpt");
                    rpt.SetDataSource(dt);
                    rpt.SetParameterValue("Header", Header);
                    rpt.SetParameterValue("RPHeader", rpheader);
                    rpt.SetParameterValue("FIRM", firm);
                    rpt.SetParameterValue("SNO", sno);
                    if (rptfmt == "Excel")
                    {
                        rpt.ExportToDisk(ExportFormatType.Excel, path + Convert.ToDateTime(sdate).ToString("dd MMMM yyyy") + ".xls");
                    }
                    else
                    {
                        rpt.ExportToDisk(ExportFormatType.PortableDocFormat, path + Convert.ToDateTime(sdate).ToString("dd MMMM yyyy") + ".pdf");
                    }
                }


                // Must build the same file name as the export branch above, or the attachment
                // points at a different file.
                if (rptfmt == "Excel")
                {
                    body = path + (string.IsNullOrEmpty(poscode) ? "SaleReport" : Convert.ToDateTime(sdate).ToString("dd MMMM yyyy")) + ".xls";

                }
                else
                {
                    body = path + (string.IsNullOrEmpty(poscode) ? "SaleReport" : Convert.ToDateTime(sdate).ToString("dd MMMM yyyy")) + ".pdf";
                }

                // Same mail conditions as DSR. Here the body is marked as HTML, and default
                // credentials are switched on before the explicit credentials are assigned.
                if (!string.IsNullOrEmpty(eid) && !string.IsNullOrEmpty(seid) && CheckInternetConnection())
                {
                    mailMessage = new MailMessage(eid, seid.Replace(";", ","));
                    mailMessage.Subject = subject;
                    mailMessage.Body = "PLEASE FIND AN ATTACHMENT";
                    mailMessage.IsBodyHtml = true;
                    SmtpClient GmailSTMPServer = new SmtpClient();
                    GmailSTMPServer.Host = "smtp.gmail.com";
                    GmailSTMPServer.Port = 587;

                    GmailSTMPServer.UseDefaultCredentials = true;
                    GmailSTMPServer.Credentials = new System.Net.NetworkCredential(eid,
                                                                                     epwd);
                    System.Net.Mail.Attachment att1 = new System.Net.Mail.Attachment(body);
                    if (att1 != null)
                    {
                        mailMessage.Attachments.Add(att1);
                    }
                    GmailSTMPServer.EnableSsl = true;
                    GmailSTMPServer.Send(mailMessage);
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
        /// True only when a stream from a fixed public web address opens. Any exception, such as no
        /// network, DNS failure or timeout, gives false. The call blocks the UI thread until the
        /// request finishes or fails.
        /// </summary>
        public static bool CheckInternetConnection()
        {
            try
            {
                using (var client = new WebClient())
                using (client.OpenRead("http://www.google.com"))
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }

        /// <summary>
        /// Every way of closing the form ends here, so the owner's menus and shortcuts are restored
        /// even when no day end ran.
        /// </summary>
        private void DateChange_FormClosed(object sender, FormClosedEventArgs e)
        {
            KEYADD();
        }

        private void dateGET_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }

        /// <summary>
        /// KeyPreview is on in the designer, so Escape reaches the form even while a button has
        /// focus.
        /// </summary>
        private void DateChange_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    Close();
                }
            }
        }
        /// <summary>
        /// Turns the owner's tool strip and menu back on and sets shortcuts again. Admin gets a
        /// fixed set without any database lookup. Every other level, including "T", gets the create
        /// shortcuts, and then each module's shortcut, and for some modules its toolbar button,
        /// only when the APOS_ActiveFeature row for that module reads "True". A missing row or any
        /// other value clears the shortcut and disables the button.
        /// </summary>
        public void KEYADD()
        {
            frm.toolStrip1.Enabled = true;
            frm.MainMenuStrip.Enabled = true;
            if (userlevel == "Admin")
            {
                frm.createPOSToolStripMenuItem.ShortcutKeys = Keys.NumPad0 | Keys.Control;
                frm.createSeriesToolStripMenuItem.ShortcutKeys = Keys.S | Keys.Control;
                frm.createGroupToolStripMenuItem.ShortcutKeys = Keys.G | Keys.Control;
                frm.createCategoryToolStripMenuItem.ShortcutKeys = Keys.C | Keys.Control;
                frm.createItemToolStripMenuItem.ShortcutKeys = Keys.N | Keys.Control;
                frm.createUOMToolStripMenuItem.ShortcutKeys = Keys.U | Keys.Control;

                frm.saleDashboardToolStripMenuItem.ShortcutKeys = Keys.NumPad1 | Keys.Control;
                frm.saleOfNCToolStripMenuItem.ShortcutKeys = Keys.NumPad2 | Keys.Control;

                frm.goodsOrderToolStripMenuItem.ShortcutKeys = Keys.NumPad1 | Keys.Alt;
                frm.saleReturnToolStripMenuItem.ShortcutKeys = Keys.NumPad2 | Keys.Alt;

                frm.billModifyToolStripMenuItem.ShortcutKeys = Keys.NumPad3 | Keys.Control;
                frm.billOperationToolStripMenuItem4.ShortcutKeys = Keys.NumPad4 | Keys.Control;
                // Bill refund and bill split have no shortcut even for Admin.
                frm.billRefundToolStripMenuItem2.ShortcutKeys = Keys.None;
                frm.billSplitToolStripMenuItem3.ShortcutKeys = Keys.None;

                frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = Keys.NumPad5 | Keys.Control;
                frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = Keys.NumPad6 | Keys.Control;
                frm.goodsWastageToolStripMenuItem.ShortcutKeys = Keys.NumPad7 | Keys.Control;
                frm.goodsReturnToolStripMenuItem1.ShortcutKeys = Keys.NumPad8 | Keys.Control;
                frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = Keys.NumPad3 | Keys.Alt;

                frm.transferInternalToolStripMenuItem3.ShortcutKeys = Keys.I | Keys.Control;
                frm.transferReceiptToolStripMenuItem1.ShortcutKeys = Keys.R | Keys.Alt;
                frm.transferIssueToolStripMenuItem2.ShortcutKeys = Keys.I | Keys.Alt;

                frm.createCustomerToolStripMenuItem1.ShortcutKeys = Keys.NumPad9 | Keys.Control;
                frm.reprintBillToolStripMenuItem.ShortcutKeys = Keys.P | Keys.Control;
                frm.printBarCodeToolStripMenuItem.ShortcutKeys = Keys.B | Keys.Control;
            }
            else
            {
                frm.createPOSToolStripMenuItem.ShortcutKeys = Keys.NumPad0 | Keys.Control;
                frm.createSeriesToolStripMenuItem.ShortcutKeys = Keys.S | Keys.Control;
                frm.createGroupToolStripMenuItem.ShortcutKeys = Keys.G | Keys.Control;
                frm.createCategoryToolStripMenuItem.ShortcutKeys = Keys.C | Keys.Control;
                frm.createItemToolStripMenuItem.ShortcutKeys = Keys.N | Keys.Control;
                frm.createUOMToolStripMenuItem.ShortcutKeys = Keys.U | Keys.Control;


                // The feature lookups are not filtered by firm. CALLUPDATEVIAONLINE replaces this
                // whole table, and the first row returned decides each module.
                string strslp = "select Active from APOS_ActiveFeature where Module_Name='POS BILLING'";
                da = new SqlDataAdapter(strslp, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {

                        frm.saleDashboardToolStripMenuItem.ShortcutKeys = Keys.NumPad1 | Keys.Control;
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


                string strslpnc = "select Active from APOS_ActiveFeature where Module_Name='Sale NC'";
                da = new SqlDataAdapter(strslpnc, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {

                        frm.saleOfNCToolStripMenuItem.ShortcutKeys = Keys.NumPad2 | Keys.Control;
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


                // Goods order is the one shortcut KEYNONE left set. Here it is set again or
                // cleared depending on the feature row.
                string strgo = "select Active from APOS_ActiveFeature where Module_Name='Goods Order'";
                da = new SqlDataAdapter(strgo, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {

                        frm.goodsOrderToolStripMenuItem.ShortcutKeys = Keys.NumPad1 | Keys.Alt;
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

                string strrg = "select Active from APOS_ActiveFeature where Module_Name='Sale Return'";
                da = new SqlDataAdapter(strrg, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {

                        frm.saleReturnToolStripMenuItem.ShortcutKeys = Keys.NumPad2 | Keys.Alt;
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


                string strbm = "select Active from APOS_ActiveFeature where Module_Name='Bill Modification'";
                da = new SqlDataAdapter(strbm, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {

                        frm.billModifyToolStripMenuItem.ShortcutKeys = Keys.NumPad3 | Keys.Control;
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


                string strbo = "select Active from APOS_ActiveFeature where Module_Name='Bill Operation'";
                da = new SqlDataAdapter(strbo, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {

                        frm.billOperationToolStripMenuItem4.ShortcutKeys = Keys.NumPad4 | Keys.Control;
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


                string strelpe = "select Active from APOS_ActiveFeature where Module_Name='Purchase Entry'";
                da = new SqlDataAdapter(strelpe, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {

                        frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = Keys.NumPad5 | Keys.Control;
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


                string strelpo = "select Active from APOS_ActiveFeature where Module_Name='Purchase Order'";
                da = new SqlDataAdapter(strelpo, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {

                        frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = Keys.NumPad6 | Keys.Control;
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


                string strwaste = "select Active from APOS_ActiveFeature where Module_Name='Wastage'";
                da = new SqlDataAdapter(strwaste, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {

                        frm.goodsWastageToolStripMenuItem.ShortcutKeys = Keys.NumPad7 | Keys.Control;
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


                string strreturn = "select Active from APOS_ActiveFeature where Module_Name='Return'";
                da = new SqlDataAdapter(strreturn, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {

                        frm.goodsReturnToolStripMenuItem1.ShortcutKeys = Keys.NumPad8 | Keys.Control;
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


                string strphystk = "select Active from APOS_ActiveFeature where Module_Name='Physical Stock'";
                da = new SqlDataAdapter(strphystk, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {

                        frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = Keys.NumPad3 | Keys.Alt;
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


                string strti = "select Active from APOS_ActiveFeature where Module_Name='Transfer Internal'";
                da = new SqlDataAdapter(strti, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {

                        frm.transferInternalToolStripMenuItem3.ShortcutKeys = Keys.I | Keys.Control;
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


                string strtr = "select Active from APOS_ActiveFeature where Module_Name='Transfer Receipt'";
                da = new SqlDataAdapter(strtr, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {

                        frm.transferReceiptToolStripMenuItem1.ShortcutKeys = Keys.R | Keys.Alt;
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


                string stris = "select Active from APOS_ActiveFeature where Module_Name='Transfer Issue'";
                da = new SqlDataAdapter(stris, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {

                        frm.transferIssueToolStripMenuItem2.ShortcutKeys = Keys.I | Keys.Alt;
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


                // Customer profile, reprint bill and barcode printing change only shortcuts; no
                // toolbar button is touched for them.
                string strcu = "select Active from APOS_ActiveFeature where Module_Name='Customer Profile'";
                da = new SqlDataAdapter(strcu, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.createCustomerToolStripMenuItem1.ShortcutKeys = Keys.NumPad9 | Keys.Control;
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

                string strrpb = "select Active from APOS_ActiveFeature where Module_Name='Reprint Bill'";
                da = new SqlDataAdapter(strrpb, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.reprintBillToolStripMenuItem.ShortcutKeys = Keys.P | Keys.Control;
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

                string strpbc = "select Active from APOS_ActiveFeature where Module_Name='BarCode Printing'";
                da = new SqlDataAdapter(strpbc, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.printBarCodeToolStripMenuItem.ShortcutKeys = Keys.B | Keys.Control;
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

        public delegate void delPassDataSale(string date1, string pcode, string tdate, string cust, string ssn, string fm, string cgst);
    }
}

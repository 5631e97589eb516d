/*
 * Turns a database configuration dialog into a machine registration. The form checks the typed SQL
 * Server login against the master database, then writes two encrypted one-line files into a fixed
 * folder on drive C: the connection settings and a 30-day licence line. It then reads the firm's
 * details from PCS_INFO, gathers hardware and network identifiers and builds an enrollment string.
 * With these it updates or inserts rows in AUTOENROLL, through the DataLAccess connection, and in
 * LICENSE_ACTIVE, through the DataGAccess connection, emails a summary and closes the owner form.
 * The many string fields are filled step by step inside one click and read later in the same
 * click, so their order matters. A SqlException hands the current choices to a CreateCompany form
 * instead.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.IO;
using System.Windows.Forms.VisualStyles;
using POS.Properties;
using System.Data.SqlClient;
using System.Management;
using System.Net.Sockets;
using System.Net;

namespace POS
{
    /// <summary>
    /// The form must be shown with an Owner, because a finished registration closes this.Owner.
    /// Without an owner that call throws NullReferenceException, and the general handler only shows
    /// its message.
    /// </summary>
    public class ConnectionString : Form
    {
        /// <summary>
        /// The click replaces this with the DataLAccess connection. The initial empty instance
        /// exists so that the finally block's con.Close() always has an object to call, even when
        /// validation returns early.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlDataAdapter da;
        SqlCommand cmd;
        SqlDataReader readerEnroll;
        DataSet ds;

        /// <summary>
        /// Built in the constructor from the DataGAccess connection string. It is used only for the
        /// LICENSE_ACTIVE update and insert.
        /// </summary>
        SqlConnection oconn = new SqlConnection();

        string comlocation;

        /// <summary>
        /// Holds "True" or "False" from the multiple-system checkbox. It is read only when it is
        /// passed on to CreateCompany after a SqlException.
        /// </summary>
        string mscheck;

        /// <summary>
        /// pid and hdid stay null when their ini flag is off. String concatenation turns null into
        /// empty text, so the admin mail then shows nothing after those labels.
        /// </summary>
        string pid;
        string hdid;
        string strHostName;
        string pip;
        string padd;
        string enroll;
        string encryptenroll;
        string emailid;
        string omobno;
        string rmobno;
        string expiryDate;
        string machinename;
        string firm;

        /// <summary>
        /// dgac feeds oconn (LICENSE_ACTIVE), while dlac supplies con for PCS_INFO and AUTOENROLL.
        /// </summary>
        DataGAccess dgac = new DataGAccess();
        DataLAccess dlac = new DataLAccess();

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Button btnCreate;
        private Button btnClose;
        private TextBox txtServernm;
        private TextBox txtDBName;
        private TextBox txtUserId;
        private TextBox txtPwd;
        private Label label5;
        private Label label6;
        private ComboBox cmbDrive;
        private Label label7;
        private CheckBox mulsysCheck;
        private ComboBox cmbInstallationType;
        private Label label8;
        private TextBox txtServerPort;

        /// <summary>
        /// The signature matches CreateCompany.GETDRIVE, which the SqlException handler invokes
        /// through this delegate with both combo boxes, the checkbox text and the settings file
        /// name.
        /// </summary>
        public delegate void delPassData(ComboBox drive, ComboBox installationtype, string MS, string fnm);

        /// <summary>
        /// The DataGAccess connection is created before the controls exist, so a failure there
        /// throws out of the constructor and the form is never built.
        /// </summary>
        public ConnectionString()
        {
            this.dgac.CreateConnection();
            this.oconn = new SqlConnection(dgac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        ToolTip tooltip = new ToolTip();

        /// <summary>
        /// filetext is set only once the settings file is about to be written. If a SqlException
        /// happens before that point, CreateCompany receives the empty string.
        /// </summary>
        string fileName = "";
        string filetext = "";
        string demofileName = "";
        string demofiletext = "";
        string demofilesource = "";
        /// <summary>
        /// These defaults of "Y" are overwritten on Load by the ini values. Each later test
        /// compares with exactly "Y" (ordinal, case-sensitive), so a value such as "y" or an empty
        /// read counts as off.
        /// </summary>
        private string checkpid = "Y";
        private string checkhdid = "Y";
        private string generatemachineuid = "Y";
        /// <summary>
        /// This stays empty when the UUID lookup is off or returns no rows. In that case the
        /// enrollment string stands in wherever a machine UID is stored.
        /// </summary>
        private string machineuid = "";

        /// <summary>
        /// Fills the drive list with every logical drive root, for example "C:\" and "D:\". The
        /// chosen text is stored later as DBDrive.
        /// </summary>
        private void ConnectionString_Load(object sender, EventArgs e)
        {
            string[] drives = Environment.GetLogicalDrives();
            for (int i = 0; i < drives.Length; i++)
            {
                cmbDrive.Items.Add(drives[i]);
            }

            // The three flags must be read before Configure is pressed, because the click branches
            // on them without reading the ini file again.
            LOADHPKEY();

            cmbDrive.Focus();
        }

        private void LOADHPKEY()
        {
            // Reads three keys from the "AJB" section of an ini file at a fixed path on drive C.
            POS.Class.IniFile MyIni = new POS.Class.IniFile("C:\\JALNOREX\\AJB.ini");
            checkpid = MyIni.IniReadValue("AJB", "PROCID");
            checkhdid = MyIni.IniReadValue("AJB", "HARDID");
            generatemachineuid = MyIni.IniReadValue("AJB", "GENERATEMCHNUID");
        }

        /// <summary>
        /// Runs the whole registration. A failure after the files are written leaves both files in
        /// place, even if no database rows were written.
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            // Fields are checked in screen order. The first empty one gets a tooltip and focus,
            // and the method returns before anything is written.
            try
            {
                if (string.IsNullOrEmpty(cmbDrive.Text.Trim()) == true)
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Choose Drive", this.cmbDrive);
                    this.cmbDrive.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(this.txtServernm.Text.Trim()) == true)
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Enter Server Name", this.txtServernm);
                    this.txtServernm.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(txtDBName.Text.Trim()) == true)
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Enter Database Name", this.txtDBName);
                    this.txtDBName.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(txtUserId.Text.Trim()) == true)
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Enter Server ID", this.txtUserId);
                    this.txtUserId.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(txtPwd.Text.Trim()) == true)
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Enter Server Password", this.txtPwd);
                    this.txtPwd.Focus();
                    return;
                }
                // Without a reachable web page nothing is tested or written.
                if (CheckInternetConnection() == false)
                {
                    MessageBox.Show("Net Connection not Available");
                    return;
                }

                mscheck = mulsysCheck.Checked ? "True" : "False";

                // Checks only that the login can open master. The database name itself is not
                // checked here.
                if (this.TestConnection())
                {
                    string dbname = txtDBName.Text.Trim();
                    string servernm = txtServernm.Text.Trim();
                    // An empty port becomes "1" in the file, although TestConnection then connects
                    // without a port. For example, database "Shop", server "SRV", user "sa",
                    // password "x" and no port give "Shop,SRV,sa,x,1,1,1,1,1,1" before encryption.
                    string serverport = string.IsNullOrEmpty(txtServerPort.Text.Trim()) == true ? "1" : txtServerPort.Text.Trim();
                    string sUser = txtUserId.Text.Trim();
                    string sPass = txtPwd.Text.Trim();
                    dbname = dbname + "," + servernm;
                    dbname = dbname + "," + sUser;
                    dbname = dbname + "," + sPass;
                    dbname = dbname + "," + serverport + ",1,1,1,1,1";

                    fileName = "C:\\JALNOREX\\TerminalInfo.txt";
                    filetext = "TerminalInfo.txt";

                    // Deleting first makes the new file hold exactly one encrypted line and
                    // nothing left over from an earlier run.
                    if (File.Exists(fileName))
                    {
                        File.Delete(fileName);
                    }

                    using (StreamWriter sw = File.CreateText(fileName))
                    {
                        sw.WriteLine(DataLAccess.Encrypt(dbname));
                    }


                    // Builds the line type,"Restaurant",today,today plus 30 days, followed by six
                    // "1" fields, with both dates in dd/MM/yyyy. For example, choosing "Demo"
                    // yields "Demo,Restaurant,D,D+30,1,1,1,1,1,1".
                    demofilesource = cmbInstallationType.Text.Trim() + ",Restaurant," + DateTime.Now.ToString("dd/MM/yyyy") + "," + DateTime.Now.AddDays(30).ToString("dd/MM/yyyy") + ",1,1,1,1,1,1";

                    demofileName = "C:\\JALNOREX\\TerminalDemoLic.txt";
                    demofiletext = "TerminalDemoLic.txt";

                    if (File.Exists(demofileName))
                    {
                        File.Delete(demofileName);
                    }

                    using (StreamWriter sw = File.CreateText(demofileName))
                    {
                        sw.WriteLine(DataDemoLicAccess.Encrypt(demofilesource));
                    }

                    // Swaps con to the DataLAccess connection, which every AUTOENROLL command
                    // below also uses.
                    dlac.CreateConnection();
                    con = new SqlConnection(dlac.SqlCon.ConnectionString);

                    // Only the first row with User_Level 'T' is used. With no such row the whole
                    // registration, the mail and the owner close are skipped, and the dialog stays
                    // open without a message.
                    string DtlsEnrollU = "select Company_Name,Email_Id,Office_PhoneNo,Residence_PhoneNo,Expiry_Date,Location from PCS_INFO where User_Level='T'";


                    da = new SqlDataAdapter(DtlsEnrollU, con);
                    ds = new DataSet();
                    da.Fill(ds, "PCS_INFO");
                    if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                    {
                        firm = ds.Tables["PCS_INFO"].Rows[0]["Company_Name"].ToString();
                        emailid = ds.Tables["PCS_INFO"].Rows[0]["Email_Id"].ToString();
                        omobno = ds.Tables["PCS_INFO"].Rows[0]["Office_PhoneNo"].ToString();
                        rmobno = ds.Tables["PCS_INFO"].Rows[0]["Residence_PhoneNo"].ToString();
                        // Expiry_Date is kept encrypted in PCS_INFO. The decrypted text is later
                        // parsed with Convert.ToDateTime, which uses the current culture, so its
                        // format must match that culture or the general handler shows the parse
                        // error.
                        expiryDate = POS.Class.EDDate.Decrypt(ds.Tables["PCS_INFO"].Rows[0]["Expiry_Date"].ToString());
                        comlocation = ds.Tables["PCS_INFO"].Rows[0]["Location"].ToString();

                        if (checkpid == "Y")
                        {
                            pid = POS.Class.HardwareInfo.GetProcessorId();
                        }

                        if (checkhdid == "Y")
                        {
                            hdid = POS.Class.HardwareInfo.GetHDDSerialNo();
                        }

                        // Asks WMI on the local machine's root\CIMV2 namespace for the product
                        // UUID. If several objects come back, the last one wins.
                        if (generatemachineuid.Equals("Y"))
                        {
                            string host = "localhost";

                            ManagementScope scope = new ManagementScope(string.Format("\\\\{0}\\root\\CIMV2", host), null);
                            scope.Connect();

                            ObjectQuery query = new ObjectQuery("SELECT UUID FROM Win32_ComputerSystemProduct");
                            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);

                            foreach (ManagementObject obj2 in searcher.Get())
                            {
                                machineuid = obj2["UUID"].ToString(); ;
                            }
                        }

                        string MacAddress;
                        MacAddress = string.Empty;
                        // Joins the MAC of every Ethernet adapter that is up. For example,
                        // adapters "001122334455" and "AABBCCDDEEFF" give "Physical Address
                        // :001122334455AABBCCDDEEFF".
                        foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                        {
                            if (nic.NetworkInterfaceType == NetworkInterfaceType.Ethernet && nic.OperationalStatus == OperationalStatus.Up)
                            {
                                MacAddress += nic.GetPhysicalAddress().ToString();
                                padd = "Physical Address :" + MacAddress;
                            }
                        }




                        // Keeps the first host address only if it is IPv6, otherwise an empty
                        // string. An empty address list would throw IndexOutOfRangeException,
                        // which reaches the general handler.
                        IPAddress[] localIPs = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
                        if (localIPs[0].AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
                        {
                            strHostName = localIPs[0].ToString();
                        }
                        else
                        {
                            strHostName = "";
                        }


                        string localIP;
                        localIP = "";
                        // Takes the first IPv4 address in the list. pip ends up empty when the
                        // host has none.
                        foreach (IPAddress ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                        {
                            if (ip.AddressFamily == AddressFamily.InterNetwork)
                            {
                                localIP = ip.ToString();
                                break;
                            }
                        }
                        if (String.IsNullOrEmpty(localIP))
                        {
                            pip = "";
                        }
                        else
                        {
                            pip = localIP;
                        }

                        // The enrollment string slices the hardware IDs, so pid needs at least 10
                        // characters (15 for the pid-only case) and hdid at least 7 (12 for the
                        // hdid-only case). Shorter IDs throw ArgumentOutOfRangeException. Example:
                        // pid "ABCDEFGHIJKLMNOP" and hdid "0123456789" give "AUTO" + "DEFGHIJ" +
                        // "PCSNP" + "23456" + "2015POS".
                        if (checkpid == "Y")
                        {
                            if (checkhdid == "Y")
                            {
                                enroll = "AUTO" + pid.Substring(3, 7) + "PCSNP" + hdid.Substring(2, 5) + "2015POS";
                            }
                            else
                            {
                                enroll = "AUTO" + pid.Substring(3, 7) + "PCSNP" + pid.Substring(6, 9) + "2015POS";
                            }
                        }
                        else
                        {
                            if (checkhdid == "Y")
                            {
                                enroll = "AUTO" + hdid.Substring(4, 8) + "PCSNP" + hdid.Substring(2, 5) + "2015POS";

                            }
                            else
                            {
                                // With both flags off, every machine gets this same fixed string.
                                enroll = "AUTO" + "BFBFF00" + "PCSNP" + "4567892015" + "POS";

                            }
                        }

                        // AUTOENROLL receives these encrypted values, while LICENSE_ACTIVE below
                        // receives enroll and machineuid unencrypted.
                        encryptenroll = POS.Class.EDLicense.Encrypt(enroll);

                        machinename = System.Environment.MachineName;



                        // A machine counts as registered when a row matches machine name, location
                        // and firm. HasRows is read before con.Close(), because the reader can no
                        // longer be used once its connection is closed.
                        con.Open();
                        string strEnrollment = "select Machine_Name from AUTOENROLL where Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm";

                        cmd = new SqlCommand(strEnrollment, con);
                        cmd.Parameters.AddWithValue("@Machine_Name", machinename);
                        cmd.Parameters.AddWithValue("@Location", comlocation);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        readerEnroll = cmd.ExecuteReader();
                        bool machineNameExists = readerEnroll != null && readerEnroll.HasRows;
                        con.Close();

                        if (machineNameExists)
                        {
                            // Re-registration stores the encrypted UID (machineuid, or enroll when
                            // that is empty), the encrypted backup and an encrypted "False" status
                            // for this machine's AUTOENROLL row.
                            SqlCommand cmdup = new SqlCommand("update AUTOENROLL set MachineUId=@MachineUId,MachineUIdBckUp=@MachineUIdBckUp,Status=@Status,InstallationType=@InstallationType where Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm", con);
                            cmdup.Parameters.AddWithValue("@MachineUId", String.IsNullOrEmpty(machineuid) ? POS.CLASS.EDMachineUId.Encrypt(enroll) : POS.CLASS.EDMachineUId.Encrypt(machineuid));
                            cmdup.Parameters.AddWithValue("@MachineUIdBckUp", encryptenroll);
                            cmdup.Parameters.AddWithValue("@Status", POS.Class.EDIActive.Encrypt("False"));
                            cmdup.Parameters.AddWithValue("@InstallationType", cmbInstallationType.Text.Trim());
                            cmdup.Parameters.AddWithValue("@Machine_Name", machinename);
                            cmdup.Parameters.AddWithValue("@Location", comlocation);
                            cmdup.Parameters.AddWithValue("@Firm", firm);

                            con.Open();
                            cmdup.ExecuteNonQuery();
                            con.Close();

                            // The update marks the licence active and stores the server password,
                            // database name and drive. If LICENSE_ACTIVE has no matching row,
                            // nothing changes there and no row is inserted, because the insert
                            // lives only in the other branch.
                            string strLicenseActiveUpdt = "update LICENSE_ACTIVE set MachineUId=@MachineUId,MachineUIdBckUp=@MachineUIdBckUp,Active='True',UEmail=@UEmail,UMobileNoO=@UMobileNoO,UMobileNoR=@UMobileNoR,UPwdb=@UPwdb,DBName=@DBName,DBDrive=@DBDrive where MachineName=@MachineName and Location=@Location and Firm=@Firm and SoftwareType=@SoftwareType";

                            SqlCommand cmdupdt = new SqlCommand(strLicenseActiveUpdt, oconn);
                            cmdupdt.Parameters.AddWithValue("@MachineUId", String.IsNullOrEmpty(machineuid) ? enroll : machineuid);
                            cmdupdt.Parameters.AddWithValue("@MachineUIdBckUp", enroll);
                            cmdupdt.Parameters.AddWithValue("@UEmail", emailid);
                            cmdupdt.Parameters.AddWithValue("@UMobileNoO", omobno);
                            cmdupdt.Parameters.AddWithValue("@UMobileNoR", rmobno);
                            cmdupdt.Parameters.AddWithValue("@UPwdb", sPass);
                            cmdupdt.Parameters.AddWithValue("@DBName", txtDBName.Text.Trim());
                            cmdupdt.Parameters.AddWithValue("@DBDrive", cmbDrive.Text.Trim());
                            cmdupdt.Parameters.AddWithValue("@MachineName", machinename);
                            cmdupdt.Parameters.AddWithValue("@Location", comlocation);
                            cmdupdt.Parameters.AddWithValue("@Firm", firm);
                            cmdupdt.Parameters.AddWithValue("@SoftwareType", "Restaurant");

                            oconn.Open();
                            cmdupdt.ExecuteNonQuery();
                            oconn.Close();
                        }
                        else
                        {
                            // A first registration writes one AUTOENROLL row. Its flags are all an
                            // encrypted "False", BegDays is 7, and InstallDate is text in
                            // dd/MM/yyyy.
                            string ins = "insert into AUTOENROLL(Firm,Location,Machine_Name,InstallDate,ExpiryDate,BegDays,MachineUId,MachineUIdBckUp,BalAmount,Status,InstallationType,ActiveFlash,ActiveSms,UActive,LFTLIC,ActiveFeatures,ActiveAttributes,ActiveInfo,ActiveDbConfig,ActiveFTPInfo,ActiveSeries,ActiveReferenceSetup,ActiveAdminLicF,ActiveExpMsg)" +
                                                              "values(@Firm,@Location,@Machine_Name,@InstallDate,@ExpiryDate,@BegDays,@MachineUId,@MachineUIdBckUp,@BalAmount,@Status,@InstallationType,@ActiveFlash,@ActiveSms,@UActive,@LFTLIC,@ActiveFeatures,@ActiveAttributes,@ActiveInfo,@ActiveDbConfig,@ActiveFTPInfo,@ActiveSeries,@ActiveReferenceSetup,@ActiveAdminLicF,@ActiveExpMsg)";

                            // This local cmd shadows the field of the same name, so the field
                            // still holds the earlier SELECT command.
                            SqlCommand cmd = new SqlCommand(ins, con);

                            cmd.Parameters.AddWithValue("@Firm", firm);
                            cmd.Parameters.AddWithValue("@Location", comlocation);
                            cmd.Parameters.AddWithValue("@Machine_Name", machinename);
                            cmd.Parameters.AddWithValue("@InstallDate", DateTime.Now.ToString("dd/MM/yyyy"));
                            // The decrypted expiry is parsed and re-formatted as dd/MM/yyyy before
                            // it is encrypted again, so the stored text always follows that one
                            // format.
                            cmd.Parameters.AddWithValue("@ExpiryDate", POS.Class.EDDate.Encrypt(Convert.ToDateTime(expiryDate).ToString("dd/MM/yyyy")));
                            cmd.Parameters.AddWithValue("@BegDays", 7);
                            cmd.Parameters.AddWithValue("@MachineUId", String.IsNullOrEmpty(machineuid) ? POS.CLASS.EDMachineUId.Encrypt(enroll) : POS.CLASS.EDMachineUId.Encrypt(machineuid));
                            cmd.Parameters.AddWithValue("@MachineUIdBckUP", encryptenroll);
                            cmd.Parameters.AddWithValue("@BalAmount", "0");
                            cmd.Parameters.AddWithValue("@Status", POS.Class.EDIActive.Encrypt("False"));
                            cmd.Parameters.AddWithValue("@InstallationType", cmbInstallationType.Text.Trim());
                            cmd.Parameters.AddWithValue("@ActiveFlash", POS.Class.EDIActive.Encrypt("False"));
                            cmd.Parameters.AddWithValue("@ActiveSms", POS.Class.EDIActive.Encrypt("False"));
                            cmd.Parameters.AddWithValue("@UActive", POS.Class.EDIActive.Encrypt("False"));
                            cmd.Parameters.AddWithValue("@LFTLIC", POS.Class.EDIActive.Encrypt("False"));
                            cmd.Parameters.AddWithValue("@ActiveFeatures", POS.Class.EDIActive.Encrypt("False"));
                            cmd.Parameters.AddWithValue("@ActiveAttributes", POS.Class.EDIActive.Encrypt("False"));
                            cmd.Parameters.AddWithValue("@ActiveInfo", POS.Class.EDIActive.Encrypt("False"));
                            cmd.Parameters.AddWithValue("@ActiveDbConfig", POS.Class.EDIActive.Encrypt("False"));
                            cmd.Parameters.AddWithValue("@ActiveFTPInfo", POS.Class.EDIActive.Encrypt("False"));
                            cmd.Parameters.AddWithValue("@ActiveSeries", POS.Class.EDIActive.Encrypt("False"));
                            cmd.Parameters.AddWithValue("@ActiveReferenceSetup", POS.Class.EDIActive.Encrypt("False"));
                            cmd.Parameters.AddWithValue("@ActiveAdminLicF", POS.Class.EDIActive.Encrypt("False"));
                            cmd.Parameters.AddWithValue("@ActiveExpMsg", POS.Class.EDIActive.Encrypt("False"));
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // LICENSE_ACTIVE stores its flags as plain "True" or "False".
                            // Features, attributes, info, DB config and FTP info start enabled,
                            // and AccessForm records "ReConnect".
                            string strLicenseActive = "insert into LICENSE_ACTIVE(Firm,Location,MachineName,InstallDate,ExpiryDate,BegDays,SoftwareType,MachineUId,MachineUIdBckUp,TotalAmount,PayAmount,BalAmount,Active,ActiveFlash,ActiveSms,UActive,ActiveUser,LFTLIC,UEmail,UMobileNoO,UMobileNoR,UPwdb,ActiveFeatures,ActiveAttributes,ActiveInfo,ActiveDbConfig,ActiveFTPInfo,ActiveSeries,ActiveReferenceSetup,ActiveAdminLicF,ActiveExpMsg,LastRunningDate,LastAccessTime,AccessForm,DBName,DBDrive)" +
                                      "values(@Firm,@Location, @MachineName, @InstallDate, @ExpiryDate, @BegDays, @SoftwareType, @MachineUId, @MachineUIdBckUp, @TotalAmount, @PayAmount, @BalAmount, @Active, @ActiveFlash, @ActiveSms,@UActive,@ActiveUser, " +
                                      "@LFTLIC,@UEmail,@UMobileNoO,@UMobileNoR,@UPwdb,@ActiveFeatures,@ActiveAttributes,@ActiveInfo,@ActiveDbConfig,@ActiveFTPInfo,@ActiveSeries,@ActiveReferenceSetup,@ActiveAdminLicF,@ActiveExpMsg,@LastRunningDate,@LastAccessTime,@AccessForm,@DBName,@DBDrive)";

                            SqlCommand cmdL = new SqlCommand(strLicenseActive, oconn);
                            cmdL.Parameters.AddWithValue("@Firm", firm);
                            cmdL.Parameters.AddWithValue("@Location", comlocation);
                            cmdL.Parameters.AddWithValue("@MachineName", machinename);
                            // Formatting today as dd/MM/yyyy and parsing it back removes the time
                            // of day, giving midnight. The parse depends on the current culture
                            // reading day-first dates.
                            cmdL.Parameters.AddWithValue("@InstallDate", Convert.ToDateTime(DateTime.Now.ToString("dd/MM/yyyy")));
                            cmdL.Parameters.AddWithValue("@ExpiryDate", Convert.ToDateTime(expiryDate));
                            cmdL.Parameters.AddWithValue("@BegDays", 7);
                            cmdL.Parameters.AddWithValue("@SoftwareType", "Restaurant");
                            cmdL.Parameters.AddWithValue("@MachineUId", String.IsNullOrEmpty(machineuid) ? enroll : machineuid);
                            cmdL.Parameters.AddWithValue("@MachineUIdBckUp", enroll);
                            cmdL.Parameters.AddWithValue("@TotalAmount", "0");
                            cmdL.Parameters.AddWithValue("@PayAmount", "0");
                            cmdL.Parameters.AddWithValue("@BalAmount", "0");
                            cmdL.Parameters.AddWithValue("@Active", "True");
                            cmdL.Parameters.AddWithValue("@ActiveFlash", "False");
                            cmdL.Parameters.AddWithValue("@ActiveSms", "False");
                            cmdL.Parameters.AddWithValue("@UActive", "False");
                            cmdL.Parameters.AddWithValue("@ActiveUser", "False");
                            cmdL.Parameters.AddWithValue("@LFTLIC", "False");
                            cmdL.Parameters.AddWithValue("@UEmail", emailid);
                            cmdL.Parameters.AddWithValue("@UMobileNoO", omobno);
                            cmdL.Parameters.AddWithValue("@UMobileNoR", rmobno);
                            cmdL.Parameters.AddWithValue("@UPwdb", sPass);
                            cmdL.Parameters.AddWithValue("@ActiveFeatures", "True");
                            cmdL.Parameters.AddWithValue("@ActiveAttributes", "True");
                            cmdL.Parameters.AddWithValue("@ActiveInfo", "True");
                            cmdL.Parameters.AddWithValue("@ActiveDbConfig", "True");
                            cmdL.Parameters.AddWithValue("@ActiveFTPInfo", "True");
                            cmdL.Parameters.AddWithValue("@ActiveSeries", "False");
                            cmdL.Parameters.AddWithValue("@ActiveReferenceSetup", "False");
                            cmdL.Parameters.AddWithValue("@ActiveAdminLicF", "False");
                            cmdL.Parameters.AddWithValue("@ActiveExpMsg", "False");
                            // The same round trip through "dd MMMM yyyy" stores today at midnight,
                            // while LastAccessTime keeps the 12-hour clock time as text.
                            cmdL.Parameters.AddWithValue("@LastRunningDate", Convert.ToDateTime(DateTime.Now.ToString("dd MMMM yyyy")));
                            cmdL.Parameters.AddWithValue("@LastAccessTime", DateTime.Now.ToString("hh:mm:ss tt"));
                            cmdL.Parameters.AddWithValue("@AccessForm", "ReConnect");
                            cmdL.Parameters.AddWithValue("@DBName", txtDBName.Text.Trim());
                            cmdL.Parameters.AddWithValue("@DBDrive", cmbDrive.Text.Trim());
                            oconn.Open();
                            cmdL.ExecuteNonQuery();
                            oconn.Close();
                        }

                        string sTo = "admin@registration.example";
                        string sTitle = "RESTAURANT COMPANY REGISTRATION RECONNECT";
                        // Null pid or hdid print as nothing. The message carries firm, machine
                        // name, both IDs, the enrollment string and the UUID.
                        string sMessage = "FIRM NAME:" + firm + " SYSTEM NAME:" + machinename + " Processor Id:" + pid + " Harddisk Id:" + hdid + " MachineUID BckUp No. :" + enroll + " Machine UId :" + machineuid;

                        SendAdminMail.SendAdminEmail(sTo, sTitle, sMessage);

                        // Closing the owner also closes the forms it owns, this dialog included.
                        this.Owner.Close();
                    }
                }
                else
                {
                    MessageBox.Show("Wrong Credential");
                    return;
                }
            }
            catch (SqlException ss)
            {
                ss.ToString();

                CreateCompany credential = new CreateCompany();
                new delPassData(credential.GETDRIVE).Invoke(cmbDrive, cmbInstallationType, mscheck, filetext);
                credential.Show();
                this.Close();
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
                return;
            }
            finally
            {
                // Closes the DataLAccess connection on every path. oconn is not closed here.
                con.Close();
            }

        }

        /// <summary>
        /// Counts the connection as available when a fixed web page can be opened. Any exception,
        /// such as DNS, proxy or timeout, yields false, and the stream is disposed without being
        /// read.
        /// </summary>
        public static bool CheckInternetConnection()
        {
            try
            {
                using (var client = new WebClient())
                using (var stream = client.OpenRead("http://www.google.com"))
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public bool TestConnection()
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            // SQL Server accepts "server,port". For example, "SRV" and "1433" give the data source
            // "SRV,1433", and an empty port leaves just "SRV".
            builder.DataSource = string.IsNullOrEmpty(txtServerPort.Text.Trim()) ? txtServernm.Text.Trim() : txtServernm.Text.Trim() + "," + txtServerPort.Text.Trim();
            builder.InitialCatalog = "master";
            builder.UserID = txtUserId.Text.Trim();
            builder.Password = txtPwd.Text.Trim();
            SqlConnection connection = new SqlConnection(builder.ConnectionString);
            // Any exception, including a login failure, is swallowed and turns into false, so the
            // caller cannot tell a bad password from an unreachable server.
            try
            {
                using (connection)
                {
                    connection.Open();
                    return true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                connection.Close();
            }
            return false;
        }

        /// <summary>
        /// KeyPreview lets the form see Enter first. The key press is suppressed and focus moves to
        /// the next control in tab order, wrapping at the end.
        /// </summary>
        private void ConnectionString_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// Blocks typing, so the drive can only be picked from the list of logical drives.
        /// </summary>
        private void cmbDrive_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Clears the "Please Choose Drive" tooltip once the user clicks the list.
        /// </summary>
        private void cmbDrive_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(this.cmbDrive);
        }

        private void cmbInstallationType_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Blocks Delete so the selected type text cannot be erased from the keyboard. Combined
        /// with the KeyPress block, the type can only be chosen from the list.
        /// </summary>
        private void cmbInstallationType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Lets through only digits and control characters such as Backspace. MaxLength caps the
        /// port field at 10 characters.
        /// </summary>
        private void txtServerPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab order follows the screen: drive, server, port, database, user, password, type,
        /// multi-system, Configure, then Close. The type list offers "Demo" and "Perpetual" and
        /// starts at "Demo", and the password box masks its input.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionString));
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.btnCreate = new Button();
            this.btnClose = new Button();
            this.txtServernm = new TextBox();
            this.txtDBName = new TextBox();
            this.txtUserId = new TextBox();
            this.txtPwd = new TextBox();
            this.label5 = new Label();
            this.label6 = new Label();
            this.cmbDrive = new ComboBox();
            this.label7 = new Label();
            this.mulsysCheck = new CheckBox();
            this.cmbInstallationType = new ComboBox();
            this.label8 = new Label();
            this.txtServerPort = new TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(14, 90);
            this.label1.Name = "label1";
            this.label1.Size = new Size(143, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "SERVER NAME && PORT";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(14, 118);
            this.label2.Name = "label2";
            this.label2.Size = new Size(108, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "DATABASE NAME";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(14, 146);
            this.label3.Name = "label3";
            this.label3.Size = new Size(57, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "USER ID";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(14, 174);
            this.label4.Name = "label4";
            this.label4.Size = new Size(75, 15);
            this.label4.TabIndex = 3;
            this.label4.Text = "PASSWORD";
            // 
            // btnCreate
            // 
            this.btnCreate.BackColor = SystemColors.ButtonHighlight;
            this.btnCreate.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCreate.Image = global::POS.Properties.Resources.ok;
            this.btnCreate.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCreate.Location = new Point(165, 271);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new Size(88, 44);
            this.btnCreate.TabIndex = 9;
            this.btnCreate.Text = "Configure..";
            this.btnCreate.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCreate.UseVisualStyleBackColor = false;
            this.btnCreate.Click += new EventHandler(this.btnCreate_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = SystemColors.ButtonHighlight;
            this.btnClose.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = global::POS.Properties.Resources.close_icon;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClose.Location = new Point(252, 271);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(88, 44);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "Clos&e";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // txtServernm
            // 
            this.txtServernm.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtServernm.Location = new Point(165, 85);
            this.txtServernm.Name = "txtServernm";
            this.txtServernm.Size = new Size(214, 26);
            this.txtServernm.TabIndex = 2;
            // 
            // txtDBName
            // 
            this.txtDBName.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDBName.Location = new Point(165, 113);
            this.txtDBName.Name = "txtDBName";
            this.txtDBName.Size = new Size(187, 26);
            this.txtDBName.TabIndex = 4;
            // 
            // txtUserId
            // 
            this.txtUserId.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtUserId.Location = new Point(165, 141);
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new Size(82, 26);
            this.txtUserId.TabIndex = 5;
            // 
            // txtPwd
            // 
            this.txtPwd.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPwd.Location = new Point(165, 169);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.Size = new Size(187, 26);
            this.txtPwd.TabIndex = 6;
            this.txtPwd.UseSystemPasswordChar = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label5.Location = new Point(14, 18);
            this.label5.Name = "label5";
            this.label5.Size = new Size(185, 16);
            this.label5.TabIndex = 10;
            this.label5.Text = "Database Configuration......";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new Point(14, 62);
            this.label6.Name = "label6";
            this.label6.Size = new Size(98, 15);
            this.label6.TabIndex = 12;
            this.label6.Text = "CHOOSE DRIVE";
            // 
            // cmbDrive
            // 
            this.cmbDrive.Font = new Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmbDrive.FormattingEnabled = true;
            this.cmbDrive.Location = new Point(165, 57);
            this.cmbDrive.Name = "cmbDrive";
            this.cmbDrive.Size = new Size(82, 26);
            this.cmbDrive.TabIndex = 1;
            this.cmbDrive.KeyPress += new KeyPressEventHandler(this.cmbDrive_KeyPress);
            this.cmbDrive.MouseClick += new MouseEventHandler(this.cmbDrive_MouseClick);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new Point(14, 229);
            this.label7.Name = "label7";
            this.label7.Size = new Size(120, 15);
            this.label7.TabIndex = 14;
            this.label7.Text = "MULTIPLE SYSTEM";
            // 
            // mulsysCheck
            // 
            this.mulsysCheck.AutoSize = true;
            this.mulsysCheck.Location = new Point(165, 230);
            this.mulsysCheck.Name = "mulsysCheck";
            this.mulsysCheck.Size = new Size(15, 14);
            this.mulsysCheck.TabIndex = 8;
            this.mulsysCheck.UseVisualStyleBackColor = true;
            // 
            // cmbInstallationType
            // 
            this.cmbInstallationType.Font = new Font("Century Schoolbook", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmbInstallationType.FormattingEnabled = true;
            this.cmbInstallationType.Items.AddRange(new object[] {
            "Demo",
            "Perpetual"});
            this.cmbInstallationType.Location = new Point(165, 197);
            this.cmbInstallationType.Name = "cmbInstallationType";
            this.cmbInstallationType.Size = new Size(110, 27);
            this.cmbInstallationType.TabIndex = 7;
            this.cmbInstallationType.Text = "Demo";
            this.cmbInstallationType.KeyDown += new KeyEventHandler(this.cmbInstallationType_KeyDown);
            this.cmbInstallationType.KeyPress += new KeyPressEventHandler(this.cmbInstallationType_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new Point(14, 202);
            this.label8.Name = "label8";
            this.label8.Size = new Size(39, 15);
            this.label8.TabIndex = 16;
            this.label8.Text = "TYPE";
            // 
            // txtServerPort
            // 
            this.txtServerPort.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtServerPort.Location = new Point(381, 85);
            this.txtServerPort.MaxLength = 10;
            this.txtServerPort.Name = "txtServerPort";
            this.txtServerPort.Size = new Size(62, 26);
            this.txtServerPort.TabIndex = 3;
            this.txtServerPort.KeyPress += new KeyPressEventHandler(this.txtServerPort_KeyPress);
            // 
            // ConnectionString
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(457, 343);
            this.Controls.Add(this.txtServerPort);
            this.Controls.Add(this.cmbInstallationType);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.mulsysCheck);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmbDrive);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.txtUserId);
            this.Controls.Add(this.txtDBName);
            this.Controls.Add(this.txtServernm);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectionString";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "CONNECTING DATABASE";
            this.Load += new EventHandler(this.ConnectionString_Load);
            this.KeyDown += new KeyEventHandler(this.ConnectionString_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

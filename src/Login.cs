/*
 * Drives the point-of-sale login window. The constructor builds three SQL connections. The load
 * handler reads INI settings, picks the background art, and reads licence values from a connection
 * string and the AUTOENROLL table. It then either prepares the login controls, shows an expiry
 * reminder, or opens the Registration or ConnectionString form. LOGINLOAD fills the session and
 * company fields and, when the INI asks for it, sends two lines of text to a device on a serial
 * port through ITEMCONN, CLEAR and DISPLAY. The other members handle MDI child activation,
 * double-buffered painting of the MDI client area and a check for forms that are already open.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;
using POS.Class;
using System.Speech.Synthesis;
using System.Drawing;
using System.Security;
using System.Security.Cryptography;
using POS.CLASS;

namespace POS
{
    public partial class Login : Form, IMessageFilter
    {
        /// <summary>
        /// Access objects whose CreateConnection results supply the connection strings for con,
        /// oconn and mscon in the constructor; demoLicAccess instead returns a semicolon-separated
        /// string of licence settings that Form1_Load parses.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        DataGAccess dgac = new DataGAccess();
        DataMYSAccess dmysac = new DataMYSAccess();
        DataDemoLicAccess demoLicAccess = new DataDemoLicAccess();
        /// <summary>
        /// Used by Play for the welcome message; the constructor walks its installed voices.
        /// </summary>
        SpeechSynthesizer speaker = new SpeechSynthesizer();
        public string passtext = "";
        public string mname = "";
        public string menuname = "";
        public string pdtext1 = "", pdtext2 = "";
        public string c_location = "";
        public string exdate = "";
        public string s = "InActive";
        public string lexpdate = "";
        /// <summary>
        /// Licence flags are kept as the strings "True" and "False" and compared as text.
        /// Form1_Load overwrites luactive, lactiveadminlicf and lactiveexpmsg with
        /// EDIActive.Decrypt results taken from AUTOENROLL.
        /// </summary>
        public string luactive = "False", lactive = "False", lactivefeatures = "False", lactiveattributes = "False", lactiveinfo = "False", lactivedbconfig = "False", lactiveftpinfo = "False", lactiveseries = "False", lactivereferencesetup = "False", lactiveadminlicf = "False", lactiveexpmsg = "False";
        public string llicenseno = "";
        public string playvoice = "N";
        public string panelmsg1 = "", panelmsg2 = "", copyrightmsg = "", logintext = "", alogintext = "";
        /// <summary>
        /// Replaced by the INI value BYPASSEBL; "Y" loads the banner images from disk without
        /// consulting the APOS_ActiveFeature table.
        /// </summary>
        public string bypassebl = "N";
        /// <summary>
        /// Replaced by the INI flags PROCID and HARDID; each "Y" makes Form1_Load read a hardware
        /// id that then goes into enrolllic.
        /// </summary>
        public string checkpid = "N", checkhdid = "N";
        public string session = "";
        public string filedbbackupName = "", sZipFile = "", servername = "", databaseName = "", ldbuid = "", ldbpwd = "", backupdrive = "", fileName = "";
        public string loginflag = "0";
        public string unconbkup = "Y";
        /// <summary>
        /// Replaced by the INI value GENERATEMCHNUID; when it is "Y", machineuid is read from the
        /// UUID in the WMI class Win32_ComputerSystemProduct.
        /// </summary>
        public string generatemachineuid = "Y";
        /// <summary>
        /// Stays empty unless the WMI query runs; while it is empty, the AUTOENROLL machine check
        /// compares against enrolllic instead.
        /// </summary>
        public string machineuid = "";
        private ToolTip tooltip = new ToolTip();
        /// <summary>
        /// Default used when the licence string has no InstallationType segment, which sends
        /// Form1_Load down the demo-expiry path.
        /// </summary>
        public string installationType = "Demo";
        public string softwareName = "";
        public string installDate = "";

        /// <summary>
        /// Direction markers, reset in Form1_Load at the point where the label start positions are
        /// saved.
        /// </summary>
        public string mode = "Left-to-Right";
        public string mode1 = "Left-to-Right";

        /// <summary>
        /// Builds con, oconn and mscon from the three access objects' connection strings before
        /// InitializeComponent, then sizes the form to the primary screen's working area.
        /// </summary>
        public Login()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            dgac.CreateConnection();
            oconn = new SqlConnection(dgac.SqlCon.ConnectionString);
            dmysac.CreateConnection();
            mscon = new SqlConnection(dmysac.SqlCon.ConnectionString);
            InitializeComponent();
            this.DoubleBuffered = true;
            Size = Screen.PrimaryScreen.WorkingArea.Size;
            // Attach this class to the application so we get informed about mouse moves
            Application.AddMessageFilter(this);
            // Text to speech initialization
            foreach (var voice in speaker.GetInstalledVoices())
            {
                // Overwritten on each pass, so voicename ends up holding the last installed voice;
                // with no voices installed it keeps its prior value.
                voicename = voice.VoiceInfo.Name;
            }


        }

        /// <summary>
        /// Activates an MDI child by sending WM_MDINEXT to the MDI client with a neighbouring
        /// child's handle. Under Win32, a zero lParam activates the child after that handle and a
        /// non-zero lParam activates the one before it.
        /// </summary>
        public void ActivateMdiChild(Form childToActivate)
        {
            if (this.ActiveMdiChild != childToActivate)
            {
                // Get the MDIClient control
                MdiClient mDIClient = this.GetMDIClient();


                // Send WM_MDINEXT message to clientarea. This will
                // activate the childToActivate form.

                int numChildren = this.MdiChildren.Length;
                Control controlToActivate = null;
                int index = mDIClient.Controls.IndexOf(childToActivate);
                if (index < 0)
                {
                    // Raised when the form is not among the MDI client's controls, for example a
                    // form that is not a child of this window.
                    throw new InvalidOperationException("MDIChild form not found");
                }
                // Index 0 has no predecessor, so the child after it is sent with param 1 to step
                // backwards onto the target. For any other index, the preceding child is sent with
                // param 0 to step forward onto it.
                if (index == 0) // we are HEAD
                {
                    controlToActivate = mDIClient.Controls[1];
                }
                else
                {
                    controlToActivate = mDIClient.Controls[index - 1];
                }

                IntPtr param;
                if (index == 0)
                {
                    param = new IntPtr(1);
                }
                else
                {

                    param = new IntPtr(0);
                }

                SendMessage(mDIClient.Handle, WM_MDINEXT, controlToActivate.Handle, param);

            }
        }
        /// <summary>
        /// Returns the first MdiClient among the form's direct controls; callers such as
        /// ActivateMdiChild get an exception when the form has no MDI client area.
        /// </summary>
        public MdiClient GetMDIClient()
        {
            foreach (Control control in this.Controls)
            {
                if (control is MdiClient)
                {
                    return (MdiClient)control;
                }
            }
            throw new InvalidOperationException("No MDIClient !!!");
        }

        /// <summary>
        /// Copies the user id and level into fields and takes a snapshot of the text box's current
        /// text, so later edits to the box do not change passtext.
        /// </summary>
        public void ULCode(string txtuid, string ulevel, TextBox text1)
        {
            uid = txtuid;
            userlevel = ulevel;
            passtext = text1.Text;
        }
        /// <summary>
        /// Matches by exact runtime type, so a subclass of FormType is not found; returns the first
        /// match, or null when none is open.
        /// </summary>
        public static Form IsFormAlreadyOpen(Type FormType)
        {
            foreach (Form OpenForm in Application.OpenForms)
            {
                if (OpenForm.GetType() == FormType)
                    return OpenForm;
            }

            return null;
        }

        /// <summary>
        /// Forces a full repaint after every size change so the background and the picture painted
        /// into the MDI client are redrawn at the new size.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.Refresh();
        }
        /// <summary>
        /// While the form is maximized, WM_NCPAINT and message 0x0005 return without calling the
        /// base procedure, so their default processing never runs in that state; all other messages
        /// pass through.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_NCPAINT && this.WindowState == FormWindowState.Maximized)
            {
                return;
            }
            if (m.Msg == 0x0005 && this.WindowState == FormWindowState.Maximized)
            {
                return;
            }
            base.WndProc(ref m);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Sends two lines of text to the device on the serial port named by comport. It opens the
        /// port, writes fixed control sequences, encodes each line with the code page stored in
        /// codepage, then closes the port, so it holds the port only for the duration of the call.
        /// </summary>
        private void DISPLAY(string gptext1, string gptext2)
        {
            string str = comport;
            try
            {
                serialPort1.PortName = str;
                serialPort1.Open();
                // Fixed control sequences written before the first line; the values are sent
                // exactly as given.
                serialPort1.Write(Convert.ToString(Convert.ToChar(27)) + Convert.ToString(Convert.ToChar(82)) + Convert.ToString(Convert.ToChar(2)));
                serialPort1.Write(Convert.ToString(Convert.ToChar(27)) + Convert.ToString(Convert.ToChar(116)) + Convert.ToString(Convert.ToChar(19)));
                serialPort1.Write(Convert.ToString(Convert.ToChar(31)) + Convert.ToString(Convert.ToChar(36)) + Convert.ToString(Convert.ToChar(0)) + Convert.ToString(Convert.ToChar(0)));
                // Code page 932 gets an extra three-character sequence before the text; any other
                // code page skips it.
                if (Convert.ToInt16(codepage) == 932)
                {
                    serialPort1.Write(Convert.ToString(Convert.ToChar(27)));
                    serialPort1.Write(Convert.ToString(Convert.ToChar(116)));
                    serialPort1.Write(Convert.ToString(Convert.ToChar(1)));
                }
                // An empty or non-numeric codepage, or one with no installed encoding, throws
                // here, and the catch below reports it.
                Encoding encoding = Encoding.GetEncoding(Convert.ToInt16(codepage));
                byte[] bytes = encoding.GetBytes(gptext1);
                serialPort1.Write(bytes, 0, bytes.Length);
                // A second four-character sequence, differing from the first only in its last two
                // values, is written between the two lines.
                serialPort1.Write(Convert.ToString(Convert.ToChar(31)) + Convert.ToString(Convert.ToChar(36)) + Convert.ToString(Convert.ToChar(1)) + Convert.ToString(Convert.ToChar(2)));
                byte[] bytes1 = encoding.GetBytes(gptext2);
                serialPort1.Write(bytes1, 0, bytes1.Length);
                serialPort1.Close();
            }
            catch (Exception ex)
            {
                // Any failure, whether opening the port or encoding text, is shown to the user
                // instead of being thrown, so LOGINLOAD carries on.
                MessageBox.Show("Print Receipt Error !!" + ex.Message);
            }
        }
        /// <summary>
        /// Writes a single control character to the same port, opening and closing the port around
        /// the write; LOGINLOAD calls it just before DISPLAY.
        /// </summary>
        private void CLEAR()
        {
            string str = comport;
            try
            {
                serialPort1.PortName = str;
                serialPort1.Open();
                serialPort1.Write(Convert.ToString(Convert.ToChar(12)));
                serialPort1.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Print Receipt Error !!" + ex.Message);
            }
        }
        /// <summary>
        /// Loads PORT and CODEPAGE for this machine from LOCAL_DB into comport and codepage. If no
        /// row matches the machine name, both keep whatever they held before, and CLEAR and DISPLAY
        /// use those values.
        /// </summary>
        void ITEMCONN()
        {
            try
            {
                getmname = Environment.MachineName;
                string qry = "select PORT,CODEPAGE from LOCAL_DB where mnameldb=@mnameldb";
                da = new SqlDataAdapter(qry, con);
                da.SelectCommand.Parameters.AddWithValue("@mnameldb", getmname);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    comport = ds.Tables[0].Rows[0]["PORT"].ToString();
                    codepage = ds.Tables[0].Rows[0]["CODEPAGE"].ToString();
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
        }
        /// <summary>
        /// Stretches backgroundImg over the MDI client's whole client rectangle on each paint;
        /// nothing is drawn while it is null.
        /// </summary>
        private void MdiClient_Paint(object sender, PaintEventArgs e)
        {
            if (backgroundImg != null)
            {
                e.Graphics.DrawImage(backgroundImg, ((Control)sender).ClientRectangle);
            }
        }
        /// <summary>
        /// DoubleBuffered is protected on Control, so it is set through reflection with NonPublic
        /// binding to reach controls such as MdiClient that do not expose it.
        /// </summary>
        void EnableDoubleBuffering(Control control)
        {
            typeof(Control).InvokeMember("DoubleBuffered",
                System.Reflection.BindingFlags.SetProperty |
                System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.NonPublic,
                null, control, new object[] { true });
        }
        /// <summary>
        /// Runs the start-up sequence: choose images, read INI settings, parse the licence string,
        /// load company info and compute enrolllic. It then branches on installationType to call
        /// LOGINLOAD or to show a reminder, Registration or ConnectionString. Each exception type
        /// leads to a different screen, and con is closed in the finally block on every path.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            panel2.Visible = false;
            try
            {
                IniFile myIni = new IniFile(@"C:\JALNOREX\AJB.ini");
                bypassebl = myIni.IniReadValue("AJB", "BYPASSEBL");
                // BYPASSEBL "Y" skips the database and always uses the image files; otherwise the
                // APOS_ActiveFeature row decides between the files and the embedded resource.
                if (bypassebl.Equals("Y"))
                {
                    backgroundImg = Image.FromFile(@"C:\JALNOREX\restro.jpg");
                    this.BackgroundImage = new Bitmap(@"C:\JALNOREX\restro.jpg");
                    pictureBox2.Image = Image.FromFile(@"C:\JALNOREX\PB2PANEL.jpg");
                    pictureBox3.Image = Image.FromFile(@"C:\JALNOREX\PB3PANEL.jpg");
                }
                else
                {
                    string sqledbl = "select Active from APOS_ActiveFeature where Module_Name='Edit Banner/Logo'";
                    da = new SqlDataAdapter(sqledbl, con);
                    dsEBL = new DataSet();
                    da.Fill(dsEBL, "APOS_ActiveFeature");
                    if (dsEBL.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        if (dsEBL.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().Equals("True"))
                        {
                            backgroundImg = Image.FromFile(@"C:\JALNOREX\restro.jpg");
                            this.BackgroundImage = new Bitmap(@"C:\JALNOREX\restro.jpg");
                            pictureBox2.Image = Image.FromFile(@"C:\JALNOREX\PB2PANEL.jpg");
                            pictureBox3.Image = Image.FromFile(@"C:\JALNOREX\PB3PANEL.jpg");
                        }
                        else
                        {
                            // With the feature inactive, the embedded restro resource is used and
                            // pictureBox2 and pictureBox3 are left unchanged.
                            backgroundImg = Properties.Resources.restro;
                            this.BackgroundImage = new Bitmap(Properties.Resources.restro);
                        }
                    }
                    else
                    {
                        // A missing APOS_ActiveFeature row is handled the same way as an inactive
                        // feature.
                        backgroundImg = Properties.Resources.restro;
                        this.BackgroundImage = new Bitmap(Properties.Resources.restro);
                    }
                }
                // Set double buffering on the various MdiClient
                foreach (Control c in this.Controls)
                {
                    if (c is MdiClient)
                    {
                        MdiClient m = (MdiClient)c;
                        // Removing the handler before adding it keeps exactly one MdiClient_Paint
                        // handler attached, even if this handler runs more than once.
                        m.Paint -= new PaintEventHandler(MdiClient_Paint);
                        // Install a paint handler on the MdiClient control.
                        m.Paint += new PaintEventHandler(MdiClient_Paint);
                        this.EnableDoubleBuffering(m);
                    }
                }

                // The menu and toolbar stay disabled here; nothing in this handler turns them back
                // on.
                MainMenuStrip.Enabled = false;
                toolStrip1.Enabled = false;
                // The start positions of label4 and label27 are saved in xpos/ypos and xpos1/ypos1
                // before timer3 starts.
                this.xpos = label4.Location.X;
                this.ypos = label4.Location.Y;
                this.xpos1 = label27.Location.X;
                this.ypos1 = label27.Location.Y;
                mode = "Left-to-Right";
                mode1 = "Left-to-Right";
                timer3.Start();
                panel1.Visible = false;

                // Centres panel2 in the client area; for example, a 1920x1040 client and a 600x400
                // panel give (660, 320).
                panel2.Location = new Point((ClientSize.Width / 2) - (panel2.Size.Width / 2), (ClientSize.Height / 2) - (panel2.Size.Height / 2));
                // panel3 is placed using panel2's size, so both panels get the same top-left
                // corner.
                panel3.Location = new Point((ClientSize.Width / 2) - (panel2.Size.Width / 2), (ClientSize.Height / 2) - (panel2.Size.Height / 2));
                pnlReminder.Location = new Point((ClientSize.Width / 2) - (pnlReminder.Size.Width / 2), (ClientSize.Height / 2) - (pnlReminder.Size.Height / 2));
                mname = Environment.MachineName;
                // Relabels the Yes and No buttons as Modify and Delete before
                // MessageBoxManager.Register is called.
                MessageBoxManager.Yes = "Modify";
                MessageBoxManager.No = "Delete";
                MessageBoxManager.Register();
                // These INI values replace the field defaults declared above; the flags among them
                // are later compared with "Y" exactly, so any other text counts as off.
                checkpid = myIni.IniReadValue("AJB", "PROCID");
                checkhdid = myIni.IniReadValue("AJB", "HARDID");
                generatemachineuid = myIni.IniReadValue("AJB", "GENERATEMCHNUID");
                playvoice = myIni.IniReadValue("AJB", "PLAYVOICE");
                panelmsg1 = myIni.IniReadValue("AJB", "PANELMSG1");
                panelmsg2 = myIni.IniReadValue("AJB", "PANELMSG2");
                copyrightmsg = myIni.IniReadValue("AJB", "COPYRIGHTMSG");
                logintext = myIni.IniReadValue("AJB", "LOGINTEXT");
                alogintext = myIni.IniReadValue("AJB", "ALOGINTEXT");
                unconbkup = myIni.IniReadValue("AJB", "UNCONBKUP");
                this.Text = logintext;
                label1.Text = copyrightmsg;
                label4.Text = panelmsg1;
                label27.Text = panelmsg2;
                // Splits the licence string on ';' and matches each segment by prefix; for
                // example, "InstallationType=Demo" sets installationType to "Demo". Any segment
                // without one of the first three prefixes is taken as the software name, with the
                // length of "SoftwareName=" cut from its start.
                StringBuilder sb = new StringBuilder(demoLicAccess.ConnectionString());
                foreach (string str in sb.ToString().Split(';'))
                {
                    if (str.StartsWith("InstallationType="))
                    {
                        this.installationType = str.Substring("InstallationType=".Length);
                    }
                    else if (str.StartsWith("InstallDate="))
                    {
                        this.installDate = str.Substring("InstallDate=".Length);
                    }
                    else if (str.StartsWith("ExpiryDate="))
                    {
                        this.lexpdate = str.Substring("ExpiryDate=".Length);
                    }
                    else
                    {
                        this.softwareName = str.Substring("SoftwareName=".Length);
                    }
                }
                // Only the first PCS_INFO row with User_Level 'T' is used. firm and comlocation
                // later filter the AUTOENROLL query, and an empty result leaves them at their
                // prior values.
                string sqlcompanyinfo = "select Company_Name,Company_Code,Contact_Person,Location from PCS_INFO where User_Level='T'";
                da = new SqlDataAdapter(sqlcompanyinfo, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    firm = ds.Tables["PCS_INFO"].Rows[0]["Company_Name"].ToString();
                    comcode = ds.Tables["PCS_INFO"].Rows[0]["Company_Code"].ToString();
                    cperson = ds.Tables["PCS_INFO"].Rows[0]["Contact_Person"].ToString();
                    comlocation = ds.Tables["PCS_INFO"].Rows[0]["Location"].ToString();
                }
                // The welcome speech uses cperson, so it has to come after the company query.
                if (playvoice == "Y")
                {
                    this.Play("Welcome " + cperson + " Please Enjoy PCSNP and make your business more effective and responsive");
                }

                // swrun keeps its previous value when AUTO_RunningDate is empty.
                string sql = "select SW_RunDate from AUTO_RunningDate";
                da = new SqlDataAdapter(sql, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_RunningDate");
                if (ds.Tables["AUTO_RunningDate"].Rows.Count > 0)
                {
                    swrun = ds.Tables["AUTO_RunningDate"].Rows[0]["SW_RunDate"].ToString();
                }
                if (checkpid == "Y")
                {
                    pid = HardwareInfo.GetProcessorId();
                }
                if (checkhdid == "Y")
                {
                    hdid = HardwareInfo.GetHDDSerialNo();
                }
                // Queries WMI on the local machine; if several rows come back, the last UUID is
                // kept.
                if (generatemachineuid.Equals("Y"))
                {
                    string connection = "localhost"; ;
                    ManagementScope MS = new ManagementScope(string.Format(@"\\{0}\root\CIMV2", connection), null);
                    MS.Connect();
                    ObjectQuery objectQuery = new ObjectQuery("SELECT UUID FROM Win32_ComputerSystemProduct");
                    var searcher = new ManagementObjectSearcher(MS, objectQuery);
                    foreach (ManagementObject share in searcher.Get())
                    {
                        machineuid = share["UUID"].ToString();
                    }
                }
                // enrolllic is built from fixed text plus slices of the ids. With both checks on,
                // pid "ABCDEFGHIJKLMNOP" and hdid "QRSTUVWX" give "AUTO", "DEFGHIJ", the fixed
                // middle text, "STUVW" and the fixed suffix. pid needs at least 10 characters here
                // and 15 in the processor-only branch, and hdid needs 7, or 12 in the disk-only
                // branch. Shorter values throw and end in the generic catch's message.
                if (checkpid == "Y")
                {
                    if (checkhdid == "Y")
                    {
                        enrolllic = "AUTO" + pid.Substring(3, 7) + "PCSNP" + hdid.Substring(2, 5) + "2015POS";
                    }
                    else
                    {
                        enrolllic = "AUTO" + pid.Substring(3, 7) + "PCSNP" + pid.Substring(6, 9) + "2015POS";
                    }
                }
                else
                {
                    if (checkhdid == "Y")
                    {
                        enrolllic = "AUTO" + hdid.Substring(4, 8) + "PCSNP" + hdid.Substring(2, 5) + "2015POS";
                    }
                    else
                    {
                        // With neither check on, a fixed constant is used.
                        enrolllic = "AUTOBFBFF00PCSNP4567892015POS";
                    }
                }
                // Demo installs are judged only on the ExpiryDate from the licence string;
                // AUTOENROLL is not consulted.
                if (this.installationType.Equals("Demo"))
                {
                    // An empty or malformed lexpdate throws FormatException here, and the matching
                    // catch below opens Registration.
                    DateTime licexpdate = DateTime.Parse(this.lexpdate);
                    DateTime datenow = DateTime.Now;
                    // Today's date is formatted as dd/MM/yyyy and parsed back to drop the time of
                    // day. An expiry on or before today shows pnlReminder and skips LOGINLOAD, so
                    // the login fields are not prepared.
                    if (licexpdate <= DateTime.Parse(datenow.ToString("dd/MM/yyyy")))
                    {
                        pnlReminder.Visible = true;
                        lbllicenseexp.Text = "Demo License Has Been Expired...";
                        this.lblMessage.Text = "Please Contact to administrator to buy Perpetual License...Have a nice day!!!";
                    }
                    else
                    {
                        this.LOGINLOAD();
                        txtUserId.Focus();
                    }
                }
                else
                {
                    // Looks up this machine's enrolment row by machine name, company location and
                    // firm; if there is no row, the ConnectionString form opens instead of the
                    // login.
                    string checkautoEnroll = "select Status,MachineUId,MachineUIdBckUp,Enroll_No,ExpiryDate,BegDays,ActiveFlash,Message,BalAmount,UActive,ActiveAdminLicF,ActiveExpMsg from AUTOENROLL where Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm";
                    da = new SqlDataAdapter(checkautoEnroll, con);
                    da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                    da.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "AUTOENROLL");
                    if (ds.Tables["AUTOENROLL"].Rows.Count > 0)
                    {
                        // These calls run before any check, so if any of them raises
                        // CryptographicException or FormatException, control goes to the catches
                        // that open Registration.
                        llicenseno = EDLicense.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["Enroll_No"].ToString());
                        lexpdate = EDDate.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["ExpiryDate"].ToString());
                        luactive = EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["UActive"].ToString());
                        lactiveadminlicf = EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["ActiveAdminLicF"].ToString());
                        lactiveexpmsg = EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["ActiveExpMsg"].ToString());

                        // Registration is required when the decoded Status is "False", Enroll_No
                        // is empty, or the stored MachineUId differs from EDMachineUId.Encrypt of
                        // machineuid, or of enrolllic when no UUID was read. The comparison is
                        // made on the encrypted text.
                        if (EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["Status"].ToString()).Equals("False")
                            || String.IsNullOrEmpty(ds.Tables["AUTOENROLL"].Rows[0]["Enroll_No"].ToString())
                            || !ds.Tables["AUTOENROLL"].Rows[0]["MachineUId"].ToString().Equals
                            ((string.IsNullOrEmpty(machineuid)) ? EDMachineUId.Encrypt(enrolllic) : EDMachineUId.Encrypt(machineuid)))
                        {
                            Registration enroll = new Registration();
                            // A new Registration is shown only when no Registration form is
                            // already open.
                            if (IsFormAlreadyOpen(typeof(Registration)) == null)
                            {
                                enroll.Owner = this;
                                enroll.Show();
                            }
                            else { enroll.BringToFront(); enroll.Focus(); }
                        }
                        else if (EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["ActiveFlash"].ToString()).Equals("True"))
                        {
                            // With ActiveFlash on, days left is the expiry minus today. For
                            // example, 10 days left against BegDays 15 shows the reminder "10 Days
                            // to go to expire license.", while 20 days left shows nothing; login
                            // continues in both cases.
                            DateTime licexpdate = Convert.ToDateTime(this.lexpdate);
                            if ((licexpdate.Subtract(Convert.ToDateTime(DateTime.Now.ToString("dd/MM/yyyy")))).TotalDays <=
                                Convert.ToDouble(ds.Tables["AUTOENROLL"].Rows[0]["BegDays"].ToString()))
                            {
                                pnlReminder.Visible = true;
                                // The expiry text is blanked when lactiveexpmsg is "False"; the
                                // Message column fills lblMessage either way.
                                lbllicenseexp.Text = (lactiveexpmsg.Equals("False")) ? "" : (licexpdate.Subtract(Convert.ToDateTime(DateTime.Now.ToString("dd / MM / yyyy")))).TotalDays.ToString() + " Days to go to expire license.";
                                lblMessage.Text = ds.Tables["AUTOENROLL"].Rows[0]["Message"].ToString();
                                // UACTIVE runs before LOGINLOAD whenever the decoded UActive is
                                // "True"; all three branches that continue to the login keep this
                                // order.
                                if (this.luactive == "True")
                                {
                                    this.UACTIVE();
                                }
                                this.LOGINLOAD();
                                txtUserId.Focus();
                            }
                            else
                            {
                                if (this.luactive == "True")
                                {
                                    this.UACTIVE();
                                }
                                this.LOGINLOAD();
                                txtUserId.Focus();
                            }
                        }
                        else
                        {
                            if (this.luactive == "True")
                            {
                                this.UACTIVE();
                            }
                            this.LOGINLOAD();
                            txtUserId.Focus();
                        }

                    }
                    else
                    {
                        ConnectionString cstring = new ConnectionString();
                        if (IsFormAlreadyOpen(typeof(ConnectionString)) == null)
                        {
                            cstring.Owner = this;
                            cstring.Show();
                        }
                        else { cstring.BringToFront(); cstring.Focus(); }
                    }
                }
            }
            catch (SqlException ex)
            {
                // Any SQL failure during load, including the very first query, opens
                // ConnectionString and returns without preparing the login.
                ex.ToString();
                ConnectionString cstring = new ConnectionString();
                if (IsFormAlreadyOpen(typeof(ConnectionString)) == null)
                {
                    cstring.Owner = this;
                    cstring.Show();
                }
                else { cstring.BringToFront(); cstring.Focus(); }
                return;
            }
            catch (CryptographicException)
            {
                // Decryption and date-format failures both send the user to Registration, and the
                // return leaves the login controls unprepared.
                Registration enroll = new Registration();
                if (IsFormAlreadyOpen(typeof(Registration)) == null)
                {
                    enroll.Owner = this;
                    enroll.Show();
                }
                else { enroll.BringToFront(); enroll.Focus(); }
                return;
            }
            catch (FormatException)
            {
                Registration enroll = new Registration();
                if (IsFormAlreadyOpen(typeof(Registration)) == null)
                {
                    enroll.Owner = this;
                    enroll.Show();
                }
                else { enroll.BringToFront(); enroll.Focus(); }
                return;
            }
            catch (Exception ex)
            {
                // Every other exception, such as a missing INI or image file or a failed WMI
                // query, ends with a generic message and no login setup.
                ex.ToString();
                MessageBox.Show("Please Run Software as an Administrator or Please Check Connection");
                return;
            }

            finally
            {
                // Closes con on whichever path was taken; LOGINLOAD, called inside the try, also
                // closes it in its own finally.
                con.Close();
            }
        }
        /// <summary>
        /// Opens Registration on demand, using the same already-open check as the load handler.
        /// </summary>
        private void btnLICENSEREGISTER_Click(object sender, EventArgs e)
        {
            Registration enroll = new Registration();
            if (IsFormAlreadyOpen(typeof(Registration)) == null)
            {
                enroll.Owner = this;
                enroll.Show();
            }
            else { enroll.BringToFront(); enroll.Focus(); }
        }
        /// <summary>
        /// Prepares the login controls by filling cmbSession from AUTO_Session and preselecting the
        /// active session and the company code. It then reads the display settings from the INI
        /// and, if they are enabled, drives the serial device. Form1_Load calls it only once the
        /// licence checks pass, and it closes con when done.
        /// </summary>
        private void LOGINLOAD()
        {
            try
            {
                string sql1 = "select Session from AUTO_Session";
                da = new SqlDataAdapter(sql1, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Session");
                if (ds.Tables["AUTO_Session"].Rows.Count > 0)
                {
                    // The selection is cleared after binding, so no session is picked until the
                    // Status='True' query below sets the text.
                    cmbSession.DataSource = ds.Tables["AUTO_Session"];
                    cmbSession.DisplayMember = "Session";
                    cmbSession.SelectedIndex = -1;
                }
                string session11 = "select Session from AUTO_Session where Status='True'";
                da = new SqlDataAdapter(session11, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Session");
                if (ds.Tables["AUTO_Session"].Rows.Count > 0)
                {
                    // When several sessions are active, the first row returned wins; with none,
                    // the combo stays blank.
                    cmbSession.Text = ds.Tables["AUTO_Session"].Rows[0]["Session"].ToString();
                }
                string sql11 = "select Company_Code from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(sql11, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // Company_Code from the first Admin row becomes cmbCCode's text.
                    cmbCCode.Text = ds.Tables["PCS_INFO"].Rows[0]["Company_Code"].ToString();
                }
                IniFile myIni = new IniFile(@"C:\JALNOREX\AJB.ini");
                pdshow = myIni.IniReadValue("AJB", "PD");
                pdtext1 = myIni.IniReadValue("AJB", "PDTEXT1");
                pdtext2 = myIni.IniReadValue("AJB", "PDTEXT2");
                // ITEMCONN has to run before CLEAR and DISPLAY because both read the comport and
                // codepage it loads.
                ITEMCONN();
                // PD "Y" clears the device, then writes PDTEXT1 and PDTEXT2 as its two lines.
                if (pdshow == "Y")
                {
                    CLEAR();
                    DISPLAY(pdtext1, pdtext2);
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
    }
}

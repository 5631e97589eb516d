using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using POS.Class;

namespace POS
{
    public partial class Login : Form, IMessageFilter
    {
        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// WM_MDINEXT (0x0224) asks an MDI client window to activate the next or previous child.
        /// WM_NCPAINT (0x0085) asks a window to repaint its frame. Both are fixed Win32 message
        /// numbers.
        /// </summary>
        const int WM_MDINEXT = 0x0224;
        const int WM_NCPAINT = 0x0085;

        SqlConnection con, oconn, mscon;
        SqlDataAdapter da;
        SqlCommand cmd;
        DataSet ds, dsUP, dsUNM, dsEBL;
        Image backgroundImg;
        public string uid = "", userlevel = "", firm = "", cperson = "", sname = "", date = "", c_name = "";
        string comport = "", codepage = "", pid = "", hdid = "", enrolllic = "", getmname = "", comlocation = "", comcode = "", pdshow = "", swrun = "", voicename = "", actPEODC = "";
        int xpos, ypos, xpos1, ypos1;

        /// <summary>
        /// Login registers itself as a message filter; it only watches, every message goes on.
        /// </summary>
        public bool PreFilterMessage(ref System.Windows.Forms.Message m)
        {
            // Returning true would swallow the message for the whole thread. A registered filter
            // sees each message before it reaches any control.
            return false;
        }

        /// <summary>
        /// Sign-in: the user must exist in AUTO_Login for the company code with this password
        /// (EDPassword, as AdminLogin checks it). Then the level and user go to the menu code and
        /// btnNext_Click runs the start-up (menus, progress bar, CurrentDate).
        /// </summary>
        private void btnSignIn_Click(object sender, EventArgs e)
        {
            try
            {
                // The user id is matched both as typed and in its encrypted form, so a row stored
                // either way is found. Only rows for the selected company code count.
                string usrpwd = "select User_Password,User_Level from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code";
                da = new SqlDataAdapter(usrpwd, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserId.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@EUser_Id", EDPassword.Encrypt(txtUserId.Text.Trim()));
                da.SelectCommand.Parameters.AddWithValue("@Company_Code", cmbCCode.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "AUTO_Login");
                if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                {
                    // Only the first returned row is checked. The typed password is trimmed, while
                    // the decrypted stored value is compared as it is. The comparison is ordinal
                    // and case-sensitive.
                    if (txtPassword.Text.Trim().Equals(EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString())))
                    {
                        // uid keeps the id as typed, even when the row matched on the encrypted
                        // id. Later permission lookups query with this plain value.
                        uid = txtUserId.Text.Trim();
                        userlevel = ds.Tables["AUTO_Login"].Rows[0]["User_Level"].ToString();
                        // passtext receives the company code, not the password. This is the value
                        // the supervisor login gets through delPassData4.
                        passtext = cmbCCode.Text.Trim();
                        c_name = firm;
                        panel3.Visible = false;
                        panel2.Visible = true;
                        // This runs only after uid, userlevel, passtext and c_name are set, so
                        // start-up sees the signed-in user's values.
                        btnNext_Click(sender, e);
                    }
                    else
                    {
                        MessageBox.Show("Incorrect Password");
                        txtPassword.Text = "";
                        txtPassword.Focus();
                    }
                }
                else
                {
                    MessageBox.Show("Incorrect User Id");
                    txtUserId.Text = "";
                    txtUserId.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closing an already closed connection does nothing, so this also works when Fill
                // opened and closed the connection itself.
                con.Close();
            }
        }

        /// <summary>
        /// Closes every other open window (menu forms, supervisor login) before access control.
        /// </summary>
        public void closeAllActiveForm()
        {
            // The forms are copied first because closing a form while enumerating
            // Application.OpenForms changes the collection and throws InvalidOperationException.
            List<Form> open = new List<Form>();
            foreach (Form f in Application.OpenForms)
            {
                if (f != this)
                    open.Add(f);
            }
            foreach (Form f in open)
                f.Close();
        }

        /// <summary>
        /// Locks the menus, toolbar and shortcuts while the supervisor login is open; AdminLogin
        /// gives them back (KEYADD).
        /// </summary>
        public void KEYNONE()
        {
            toolStrip1.Enabled = false;
            MainMenuStrip.Enabled = false;
            KEYASSIGN();
            // The SALE NC shortcut is cleared after KEYASSIGN, so it stays off whatever KEYASSIGN
            // assigns.
            saleOfNCToolStripMenuItem.ShortcutKeys = Keys.None;
        }

        private void tmrClock_Tick(object sender, EventArgs e)
        {
            tslblDate.Text = DateTime.Now.ToString("dd/MM/yyyy");
            // "hh" is the 12-hour clock with an AM/PM marker, so 14:05:09 shows as "02:05:09 PM".
            // The date above is written day first.
            tslblTime.Text = DateTime.Now.ToString("hh:mm:ss tt");
        }

        /// <summary>
        /// Scrolls the two panel messages across panel6 in their direction (mode, mode1).
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            // Each tick moves a label 2 pixels. With a panel 400 wide and a label 150 wide, a
            // left-to-right label wraps from x = 400 back to -150, just out of view. A
            // right-to-left label wraps from -150 to 400. Any mode other than "Left-to-Right"
            // scrolls right to left.
            if (mode == "Left-to-Right")
                xpos = xpos >= panel6.Width ? -label4.Width : xpos + 2;
            else
                xpos = xpos <= -label4.Width ? panel6.Width : xpos - 2;
            if (mode1 == "Left-to-Right")
                xpos1 = xpos1 >= panel6.Width ? -label27.Width : xpos1 + 2;
            else
                xpos1 = xpos1 <= -label27.Width ? panel6.Width : xpos1 - 2;
            label4.Location = new Point(xpos, ypos);
            label27.Location = new Point(xpos1, ypos1);
        }

        /// <summary>
        /// Speaks the greeting with the voice chosen in the constructor.
        /// </summary>
        private void Play(string text)
        {
            try
            {
                // An empty voicename keeps the default voice. SelectVoice throws for a voice that
                // is not installed, and the catch then drops the greeting as well.
                if (!string.IsNullOrEmpty(voicename))
                    speaker.SelectVoice(voicename);
                // SpeakAsync returns at once, and speech continues while start-up goes on.
                speaker.SpeakAsync(text);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Usage report to the licence server (AUTOENROLL UActive): last running date and access
        /// time of this machine. The server refuses when it cannot be reached; start-up goes on.
        /// </summary>
        private void UACTIVE()
        {
            try
            {
                // Only an existing row matching machine, location, firm and software type is
                // updated. With no match, nothing changes and no error is raised.
                SqlCommand cmdua = new SqlCommand("update LICENSE_ACTIVE set LastRunningDate=@LastRunningDate,LastAccessTime=@LastAccessTime,AccessForm=@AccessForm where MachineName=@MachineName and Location=@Location and Firm=@Firm and SoftwareType=@SoftwareType", oconn);
                // The date is stored without a time part. The time goes separately as 12-hour text
                // such as "02:05:09 PM".
                cmdua.Parameters.AddWithValue("@LastRunningDate", DateTime.Now.Date);
                cmdua.Parameters.AddWithValue("@LastAccessTime", DateTime.Now.ToString("hh:mm:ss tt"));
                cmdua.Parameters.AddWithValue("@AccessForm", "Login");
                cmdua.Parameters.AddWithValue("@MachineName", mname);
                cmdua.Parameters.AddWithValue("@Location", comlocation);
                cmdua.Parameters.AddWithValue("@Firm", firm);
                cmdua.Parameters.AddWithValue("@SoftwareType", "Restaurant");
                // ExecuteNonQuery needs an explicitly opened connection, unlike Fill. Any failure
                // is swallowed below.
                oconn.Open();
                cmdua.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                oconn.Close();
            }
        }

        /// <summary>
        /// Running date of the session and firm (AUTO_Session) for the sale dashboard.
        /// </summary>
        private void SDRUNNINGDATE(string ssn, string fm)
        {
            try
            {
                // ds is the shared field that sign-in also fills. If no row matches, date keeps
                // its earlier value.
                da = new SqlDataAdapter("select Running_Date from AUTO_Session where Session=@Session and Firm=@Firm", con);
                da.SelectCommand.Parameters.AddWithValue("@Session", ssn);
                da.SelectCommand.Parameters.AddWithValue("@Firm", fm);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Session");
                if (ds.Tables["AUTO_Session"].Rows.Count > 0)
                    date = ds.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString();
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
        /// Toolbar buttons run the menu item they stand for (Tag).
        /// </summary>
        private void toolStripMenuButton_Click(object sender, EventArgs e)
        {
            ((ToolStripMenuItem)((ToolStripItem)sender).Tag).PerformClick();
        }

        /// <summary>
        /// The menu handlers' gate: levels T and Admin pass; other users need an active
        /// APOS_UserPermission row; a row that is not "Y" sends them to the supervisor login.
        /// </summary>
        private bool MENUPERMISSION(string menu)
        {
            // The comparison is exact and case-sensitive, so "admin" or "t" still go through the
            // permission table.
            if (userlevel == "T" || userlevel == "Admin")
                return true;
            da = new SqlDataAdapter("select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name", con);
            da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
            da.SelectCommand.Parameters.AddWithValue("@Menu_Name", menu);
            dsUP = new DataSet();
            da.Fill(dsUP, "APOS_UserPermission");
            // A missing row denies the click silently. Only a row that exists but is not "Y" leads
            // to the supervisor login.
            if (dsUP.Tables["APOS_UserPermission"].Rows.Count <= 0)
                return false;
            menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
            if (dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString() == "Y")
                return true;
            // The order matters. ULCode gets the data first. closeAllActiveForm runs while this
            // AdminLogin is not yet open, so it is not among the forms closed. KEYNONE then locks
            // the menus, and only after that is the form shown.
            AdminLogin adminlogin = new AdminLogin();
            new delPassData4(adminlogin.ULCode).Invoke(uid, userlevel, passtext, menuname);
            closeAllActiveForm();
            KEYNONE();
            SHOWFORM(adminlogin, false);
            // The supervisor path also returns false, so the calling handler opens nothing on this
            // click.
            return false;
        }

        /// <summary>
        /// With mdichild the form opens inside Login, which must be an MDI container or the
        /// MdiParent assignment throws. Otherwise it is an owned window that stays above Login and
        /// closes with it.
        /// </summary>
        private void SHOWFORM(Form f, bool mdichild)
        {
            // The check is by type only, so at most one window of each form type is shown this
            // way.
            if (IsFormAlreadyOpen(f.GetType()) == null)
            {
                if (mdichild)
                    f.MdiParent = this;
                else
                    f.Owner = this;
                f.Show();
            }
            else
            {
                f.BringToFront();
                f.Focus();
            }
        }

        private void createItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!MENUPERMISSION("IM-Item Master"))
                return;
            ItemMaster f = new ItemMaster();
            // cperson and uid reach the form before Show, so they are set when its Load runs.
            new delSNameUID(f.SNMDATA).Invoke(cperson, uid);
            SHOWFORM(f, true);
        }

        private void createCustomerToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (!MENUPERMISSION("CP-Customer Profile"))
                return;
            CustomerProfile f = new CustomerProfile();
            new delSNameUID(f.SNMDATA).Invoke(cperson, uid);
            SHOWFORM(f, true);
        }

        private void discountMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MENUPERMISSION("D-Discount Master"))
                SHOWFORM(new DiscountMaster(), true);
        }

        private void goodsOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MENUPERMISSION("OB-Order Booking"))
                SHOWFORM(new OrderBooking(), true);
        }

        private void billOperationToolStripMenuItem4_Click(object sender, EventArgs e)
        {
            if (MENUPERMISSION("BO-Bill Operation"))
                SHOWFORM(new BillOperation(), true);
        }

        private void billRefundToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (!MENUPERMISSION("BR-Bill Refund"))
                return;
            Bill_Refund f = new Bill_Refund();
            new delSName(f.SNMDATA).Invoke(cperson);
            SHOWFORM(f, true);
        }

        private void transferIssueToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (!MENUPERMISSION("TI-Transfer Issue"))
                return;
            TransferIssue f = new TransferIssue();
            new delPassLevel(f.LevelDATA).Invoke(userlevel, uid);
            SHOWFORM(f, true);
        }

        private void transferReceiptToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (!MENUPERMISSION("TR-Transfer Receipt"))
                return;
            Transfer_Receipt f = new Transfer_Receipt();
            new delPassLevel(f.LevelDATA).Invoke(userlevel, uid);
            SHOWFORM(f, true);
        }

        private void gSTOutwardReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MENUPERMISSION("GO-GST Outward Report"))
                SHOWFORM(new GSTOUTPUTREPORT(), false);
        }

        /// <summary>
        /// This and the next two menus open for every user level without MENUPERMISSION.
        /// </summary>
        private void dateChangeToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SelectedDateDayEnd f = new SelectedDateDayEnd();
            new delULEVEL(f.SLVLDATA).Invoke(userlevel);
            SHOWFORM(f, false);
        }

        private void externalDeviceToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SHOWFORM(new External_Device(), false);
        }

        private void importMenuItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SHOWFORM(new ImportExportMenuItems(), false);
        }

        /// <summary>
        /// Day end for the running date in the caption (DateChange reads the caption itself).
        /// </summary>
        private void toolStripDayEnd_Click(object sender, EventArgs e)
        {
            DateChange f = new DateChange();
            new delPassDC(f.CDData).Invoke(date, firm, comcode, userlevel);
            SHOWFORM(f, false);
        }

        /// <summary>
        /// Firm and session choice; CHOOSEFIRM rewrites the caption and reopens CurrentDate.
        /// </summary>
        private void toolStripChooseFirm_Click(object sender, EventArgs e)
        {
            CHOOSEFIRM f = new CHOOSEFIRM();
            new delULEVEL(f.SLVLDATA).Invoke(userlevel);
            SHOWFORM(f, false);
            // f is visible only when SHOWFORM showed this instance. If a CHOOSEFIRM was already
            // open, KEYADD is not called.
            if (f.Visible)
                f.KEYADD();
        }
    }
}

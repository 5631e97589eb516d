/*
 * Confirms the working date for a session. Load disables the parent's menu and toolbar, reads firm
 * and session from the parent's caption, looks the date up and shows it. OK then rebuilds the
 * caption, stores the date on the parent and re-enables the menus. SLVLDATA must be called before
 * OK, because the caption's level suffix is chosen from its value. The form must be an MDI child
 * of a Login window, because both handlers work through that parent.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS
{
    /// <summary>
    /// Shown by Login after sign-in (and by CHOOSEFIRM through RELOGINCURRDATE): shows the
    /// running date of the session and firm, and on confirmation writes the Login caption that
    /// every form parses, "<text> -> <firm>-@-Running Date -><dd/MM/yyyy> <time>--<session>---<level>",
    /// then gives the menus and toolbar back.
    /// </summary>
    public class CurrentDate : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataSet ds;
        string userlevel;
        string session;
        string firm;
        string date;
        Login frm;

        private Label label1;
        private Label lblDate;
        private Label lblFirm;
        private Button btnOK;

        public CurrentDate()
        {
            dlac.CreateConnection();
            // Builds a separate connection from the connection string that DataLAccess prepared,
            // so closing it in Load leaves dlac's own connection untouched.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Stores the level that OK later maps to Admin or Operator.
        /// </summary>
        public void SLVLDATA(string ulvl)
        {
            userlevel = ulvl;
        }

        /// <summary>
        /// Firm and session come from the caption when it carries them (firm/session choice),
        /// else from the signed-in company and the chosen session. The running date is the
        /// session's (AUTO_Session), else the program's (AUTO_RunningDate), else today.
        /// </summary>
        private void CurrentDate_Load(object sender, EventArgs e)
        {
            try
            {
                frm = (Login)MdiParent;
                frm.MainMenuStrip.Enabled = false;
                frm.toolStrip1.Enabled = false;
                string ss = frm.Text;
                // The lazy group takes the text between the first "->" and "-@-", so a caption
                // like "admin -> SHOP-@-Running Date ..." gives the firm "SHOP".
                firm = System.Text.RegularExpressions.Regex.Match(ss, "->(.*?)-@-").Groups[1].Value.Trim();
                // IndexOf returns -1 when the caption has no "--", and adding 1 then searches the
                // whole caption. Otherwise the session is the first digits-dash-digits run after
                // it, such as "2023-24" from "--2023-24---Admin".
                session = new System.Text.RegularExpressions.Regex(@"(\d+)[-](\d+)").Match(ss.Substring(ss.IndexOf("--") + 1)).Value;
                if (string.IsNullOrEmpty(firm))
                    firm = frm.firm;
                if (string.IsNullOrEmpty(session))
                    session = frm.cmbSession.Text;

                da = new SqlDataAdapter("select Running_Date from AUTO_Session where Session=@Session and Firm=@Firm", con);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                // Fill opens and closes the connection itself when it is closed.
                da.Fill(ds, "AUTO_Session");
                if (ds.Tables["AUTO_Session"].Rows.Count > 0)
                    date = ds.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString();
                if (string.IsNullOrEmpty(date))
                {
                    da = new SqlDataAdapter("select SW_RunDate from AUTO_RunningDate", con);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_RunningDate");
                    if (ds.Tables["AUTO_RunningDate"].Rows.Count > 0)
                        date = ds.Tables["AUTO_RunningDate"].Rows[0]["SW_RunDate"].ToString();
                }
                DateTime d;
                // If no row was found, date is still null, TryParse rejects it and today is used.
                // A parsed value is rewritten as dd/MM/yyyy whatever format it was stored in.
                date = DateTime.TryParse(date, out d) ? d.ToString("dd/MM/yyyy") : DateTime.Now.ToString("dd/MM/yyyy");
            }
            catch (Exception ex)
            {
                // Any failure still yields today's date, and keeps whatever firm and session were
                // already read.
                MessageBox.Show(ex.Message);
                date = DateTime.Now.ToString("dd/MM/yyyy");
            }
            finally
            {
                con.Close();
            }
            lblFirm.Text = firm + "   Session " + session;
            lblDate.Text = date;
            btnOK.Focus();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The levels "Admin" and "T" both become Admin. Any other value, including a level
            // never set, becomes Operator. The time is 12-hour with AM/PM.
            frm.Text = frm.alogintext + " -> " + firm + "-@-Running Date ->" + date + " " + DateTime.Now.ToString("hh:mm:ss tt") + "--" + session + "---" + (userlevel == "Admin" ? "Admin" : (userlevel == "T" ? "Admin" : "Operator"));
            frm.date = date;
            // Re-enables the menu and toolbar that Load disabled.
            frm.MainMenuStrip.Enabled = true;
            frm.toolStrip1.Enabled = true;
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.lblDate = new Label();
            this.lblFirm = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 20);
            this.label1.Text = "Running Date";
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            this.lblDate.Location = new Point(140, 14);
            this.lblDate.Name = "lblDate";
            this.lblFirm.AutoSize = true;
            this.lblFirm.Location = new Point(20, 55);
            this.lblFirm.Name = "lblFirm";
            this.btnOK.Location = new Point(140, 90);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(100, 30);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(380, 140);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblFirm);
            this.Controls.Add(this.btnOK);
            this.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CurrentDate";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "CURRENT DATE";
            this.Load += new EventHandler(this.CurrentDate_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

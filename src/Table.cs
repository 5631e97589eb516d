/*
 * Shows every dine-in table as a coloured button and opens a sale screen for the table that is
 * clicked. Table_Load reads the firm, user and session from the owning SaleDashBoard's labels and
 * checks the "Show Table Time" setting. ADDTABLE then queries each table's pending order total
 * and, when that setting is on, how long the table has been in use. The buttons are rebuilt on F5
 * through GETREFRESH and, while the timer runs, on every tick. OnButtonClick pauses the timer and
 * passes the clicked table's details to a new SALETABLETOUCH window.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    public partial class Table : Form
    {
        /// <summary>
        /// Opened and closed by the data adapters in ADDTABLE and OnButtonClick; it holds only a
        /// copy of the connection string from dlac.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        SqlCommand cmd;
        DataSet ds;
        DataTable dt;
        /// <summary>
        /// Signatures of SALETABLETOUCH.TBLDATA, SNMDATA and SNMLEVEL, which OnButtonClick binds
        /// and calls before showing that window.
        /// </summary>
        public delegate void delTABLE(string tbn, string tbltimer, string htext, string tabletype, string floor, string waiterid, string fm);
        public delegate void delSName(string name);
        public delegate void delULEVEL(string lel, string uid);
        int j = 10;
        /// <summary>
        /// showtbltime holds the setting as text, and only the exact string "True" turns on the
        /// timer and the elapsed-time line on buttons.
        /// </summary>
        String mname, ptext, session, firm, ostatus, pathext, sname, cashier, slevel, userid, showtbltime = "False", tblamt = "0.00";
        /// <summary>
        /// tt, ot and vt count total, occupied and vacant tables; ADDTABLE resets them to zero on
        /// each rebuild.
        /// </summary>
        int k, tt, ot, vt;
        private DateTime starttime, currtime;
        private TimeSpan ts;
        ExtendedButton b;

        /// <summary>
        /// Builds the connection before InitializeComponent, then sizes the form to the primary
        /// screen's working area.
        /// </summary>
        public Table()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            this.Size = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Size;
        }

        /// <summary>
        /// Drops WM_SYSCOMMAND (274) requests whose command, with the low four system bits masked
        /// off, is SC_MOVE (61456), so the window cannot be moved from its system menu or by
        /// dragging.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 274 && ((int)m.WParam & 0xFFF0) == 61456)
                return;
            base.WndProc(ref m);
        }


        /// <summary>
        /// Clears the buttons and rebuilds them, then restarts the timer if table times are
        /// enabled, which resumes updates after F2 or a click on a table has stopped them.
        /// </summary>
        public void GETREFRESH()
        {
            flowLayoutPanel1.Controls.Clear();
            ADDTABLE();
            if (showtbltime == "True")
            {
                tabletimer.Start();
            }
        }

        /// <summary>
        /// Requires the Owner to be a SaleDashBoard; any other owner makes the cast throw before
        /// anything loads.
        /// </summary>
        private void Table_Load(object sender, EventArgs e)
        {
            mname = System.Environment.MachineName;
            SaleDashBoard was = (SaleDashBoard)this.Owner;
            String label2Name = was.label2.Text;
            ptext = label2Name;
            String myText = label2Name;
            // Keeps the first "digits-digits" run of the label, for example "5-6" from "Session
            // 5-6", as the session filter for every order and time query.
            Regex wordWRegex = new Regex(@"(\d+)[-](\d+)");
            Match containsWW = wordWRegex.Match(myText);
            session = containsWW.Value;
            firm = was.label1.Text;
            cashier = was.label4.Text;
            slevel = was.label3.Text;
            userid = was.label5.Text;
            cmd = new SqlCommand("ATTRIBUTESRECORD", con);
            cmd.CommandType = CommandType.StoredProcedure;
            da = new SqlDataAdapter(cmd);

            da.SelectCommand.Parameters.AddWithValue("@Attributes", "Show Table Time");
            da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname );
            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
            ds = new DataSet();
            da.Fill(ds, "APOS_Attributes");
            // Without a matching attribute row for this machine and firm, table times stay off.
            if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
            {
                showtbltime = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
            }
            else
            {
                showtbltime = "False";
            }

            ADDTABLE();
            flowLayoutPanel1.BackgroundImage = SetImageOpacity(new Bitmap("C:\\JALNOREX\\TABLEIMG.jpg"), 0.25f);
            flowLayoutPanel1.BackgroundImageLayout = ImageLayout.Stretch;

            if (showtbltime == "True")
            {
                // The Tick handler is attached only here, so the timer only rebuilds buttons when
                // the setting was on at load.
                tabletimer.Tick += new EventHandler(tabletimer_Tick);
                tabletimer.Start();
            }
        }

        /// <summary>
        /// Each tick rebuilds the whole board. The first tick comes after the Timer's default 100
        /// ms, and every later one after 1000 ms.
        /// </summary>
        private void tabletimer_Tick(object sender, EventArgs e)
        {
            tabletimer.Interval = 1000;
            tabletimer.Enabled = true;
            tabletimer.Start();
            // Disposing a control also removes it from the panel, so index 0 holds the next button
            // until the panel is empty. Each button's own Bitmap is released too, since ADDTABLE
            // loads a new one every rebuild.
            while (flowLayoutPanel1.Controls.Count > 0)
            {
                Control old = flowLayoutPanel1.Controls[0];
                ButtonBase oldButton = old as ButtonBase;
                if (oldButton != null && oldButton.Image != null)
                {
                    oldButton.Image.Dispose();
                }
                old.Dispose();
            }
            ADDTABLE();
        }

        /// <summary>
        /// Returns a new bitmap the same size as the image with every pixel's alpha scaled by
        /// opacity; Matrix33 is the alpha factor, so 0.25f keeps a quarter of each alpha value.
        /// </summary>
        public Image SetImageOpacity(Image image, float opacity)
        {
            Bitmap bmp = new Bitmap(image.Width, image.Height);
            using (Graphics gfx = Graphics.FromImage(bmp))
            {
                System.Drawing.Imaging.ColorMatrix matrix = new System.Drawing.Imaging.ColorMatrix();
                matrix.Matrix33 = opacity;
                System.Drawing.Imaging.ImageAttributes attributes =
                    new System.Drawing.Imaging.ImageAttributes();
                attributes.SetColorMatrix(matrix, System.Drawing.Imaging.ColorMatrixFlag.Default,
                                          System.Drawing.Imaging.ColorAdjustType.Bitmap);
                gfx.DrawImage(image, new Rectangle(0, 0, bmp.Width, bmp.Height),
                              0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }
            return bmp;
        }
        
        /// <summary>
        /// Runs one order query per table, plus one time query when table times are on, and then
        /// adds a button for each table in the order the TableNo query returns them. The
        /// FlowLayoutPanel arranges the buttons itself.
        /// </summary>
        void ADDTABLE()
        {
            try
            {
                tt = 0; ot = 0; vt = 0;
                String que = "select TableNo from APOS_Table";
                da = new SqlDataAdapter(que, con);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        tt++;
                        // The query keeps only pending ('P') orders for this session and firm, so
                        // it returns either one row with their summed amount or none.
                        String que1 = "select Order_Status,SUM(CAST(Amount as Float)) as TAMT from APOS_OrderPrint where TableNo=@TableNo and Order_Status='P' and Session=@Session and Firm=@Firm group by Order_Status";
                        da = new SqlDataAdapter(que1, con);
                        da.SelectCommand.Parameters.AddWithValue("@TableNo", dt.Rows[i][0].ToString());
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        da.Fill(ds, "APOS_OrderPrint");
                        if (ds.Tables["APOS_OrderPrint"].Rows.Count > 0)
                        {
                            ostatus = ds.Tables["APOS_OrderPrint"].Rows[0]["Order_Status"].ToString();
                            tblamt = ds.Tables["APOS_OrderPrint"].Rows[0]["TAMT"].ToString();
                        }
                        else
                        {
                            // A table with no pending order counts as vacant ("C"). The exact text
                            // "0.00" is what later makes the button show only the table number.
                            ostatus = "C";
                            tblamt = "0.00";
                        }

                        if (showtbltime == "True")
                        {
                            String que2 = "select StartTime from APOS_TableTime where TableNo=@TableNo and TableStatus='Y' and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(que2, con);
                            da.SelectCommand.Parameters.AddWithValue("@TableNo", dt.Rows[i][0].ToString());
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds, "APOS_TableTime");
                            if (ds.Tables["APOS_TableTime"].Rows.Count > 0)
                            {
                                // Elapsed time is taken from the earliest open ('Y') time row for
                                // the table; a table with no open row gets start equal to now,
                                // giving 00:00:00.
                                starttime = Convert.ToDateTime(ds.Tables["APOS_TableTime"].Rows[0]["StartTime"].ToString());
                                currtime = Convert.ToDateTime(DateTime.Now.ToString("HH:mm:ss"));
                            }
                            else
                            {
                                starttime = Convert.ToDateTime(DateTime.Now.ToString("HH:mm:ss"));
                                currtime = Convert.ToDateTime(DateTime.Now.ToString("HH:mm:ss"));
                            }
                            // Both times are reduced to time of day and reparsed, so only clock
                            // times are subtracted. For example, start 10:15:00 and now 11:40:30
                            // gives 01:25:30, and a start later than the current clock time gives
                            // a negative span.
                            DateTime start = DateTime.ParseExact(starttime.ToString("HH:mm:ss"), "HH:mm:ss", new System.Globalization.DateTimeFormatInfo());
                            DateTime end = DateTime.ParseExact(currtime.ToString("HH:mm:ss"), "HH:mm:ss", new System.Globalization.DateTimeFormatInfo());
                            ts = end.Subtract(start);
                        }

                        if (i % 1 == 0)
                        {
                            k += 40;
                            j = 20;

                            b = new ExtendedButton();
                            b._myval = dt.Rows[i][0].ToString();
                            // A summed amount from the database is formatted by float.ToString,
                            // such as "250" or "312.5", so any occupied table takes the fuller
                            // label. Vacant tables show only their number.
                            if (tblamt == "0.00")
                            {
                                b.Text = dt.Rows[i][0].ToString();
                            }
                            else if (showtbltime == "True")
                            {
                                // TimeSpan renders as hh:mm:ss, so the label reads, for example,
                                // "T4", "01:25:30", "Rs. 250" on three lines.
                                b.Text = dt.Rows[i][0].ToString() + "\n" + ts + "\n" + "Rs. " + tblamt;
                            }
                            else
                            {
                                b.Text = dt.Rows[i][0].ToString()+ "\n" + "Rs. " + tblamt;
                            }
                            b.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
                            b.Image = new Bitmap("C:\\JALNOREX\\RSTDT.jpg");
                            b.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
                            b.Click += new System.EventHandler(this.OnButtonClick);
                            b.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                            // Red means a pending order exists and counts as occupied; green
                            // counts as vacant. The label counts at the end follow the same test.
                            if (ostatus == "C")
                            {
                                vt++;
                                b.BackColor = Color.Green;
                            }
                            else
                            {
                                ot++;
                                b.BackColor = Color.Red;
                            }
                            b.Size = new System.Drawing.Size(150, 105);
                            b.Location = new System.Drawing.Point(j, k);
                            flowLayoutPanel1.Controls.Add(b);
                        }
                        else
                        {
                            b = new ExtendedButton();
                            b._myval = dt.Rows[i][0].ToString();
                            if (tblamt == "0.00")
                            {
                                b.Text = dt.Rows[i][0].ToString();
                            }
                            else if (showtbltime == "True")
                            {
                                b.Text = dt.Rows[i][0].ToString() + "\n" + ts + "\n" + "Rs. " + tblamt;
                            }
                            else
                            {
                                b.Text = dt.Rows[i][0].ToString()+ "\n" + "Rs. " + tblamt;
                            }
                            b.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
                            b.Image = new Bitmap("C:\\JALNOREX\\RSTDT.jpg");
                            b.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
                            b.Click += new System.EventHandler(this.OnButtonClick);
                            b.Size = new System.Drawing.Size(150, 105);
                            b.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                            if (ostatus == "C")
                            {
                                vt++;
                                b.BackColor = Color.Green;
                            }
                            else
                            {
                                ot++;
                                b.BackColor = Color.Red;
                            }
                            b.Location = new System.Drawing.Point(j, k);
                            flowLayoutPanel1.Controls.Add(b);
                            j += 100;
                        }
                    }
                }
                lbltt.Text = "Total Table : " + tt;
                lblot.Text = "Occupy Table : " + ot;
                lblvt.Text = "Vacant Table : " + vt;
            }
            catch (SqlException ex)
            {
                // The timer is paused while the message box is open because the box still
                // processes messages, and further ticks would rebuild the board and raise the same
                // error again. It restarts only if it was running before.
                bool running = tabletimer.Enabled;
                tabletimer.Stop();
                MessageBox.Show(ex.Message.ToString());
                if (running) tabletimer.Start();
            }
            catch (Exception ex)
            {
                bool running = tabletimer.Enabled;
                tabletimer.Stop();
                MessageBox.Show(ex.Message.ToString());
                if (running) tabletimer.Start();
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Stops the timer so the board is not rebuilt while the sale screen opens. The timer stays
        /// stopped until F1 or F5 is pressed.
        /// </summary>
        void OnButtonClick(object sender, EventArgs e)
        {
            try
            {
                if (showtbltime == "True")
                {
                    tabletimer.Stop();
                }
                // _myval carries the table number set in ADDTABLE, independent of the multi-line
                // button text.
                String tblno = ((ExtendedButton)sender)._myval;
                String que = "select TableType,Floor, WaiterId from APOS_Table where TableNo=@TableNo";
                da = new SqlDataAdapter(que, con);
                da.SelectCommand.Parameters.AddWithValue("@TableNo", tblno);
                ds = new DataSet();
                da.Fill(ds, "APOS_Table");
                // A table number that no longer exists in APOS_Table opens nothing.
                if (ds.Tables["APOS_Table"].Rows.Count > 0)
                {
                    // The three delegates pass table data, cashier name, and level with user id to
                    // the new window, all before Show. Each click opens a separate window.
                    SALETABLETOUCH hg = new SALETABLETOUCH(this);
                    delTABLE delegateMarkers = new delTABLE(hg.TBLDATA);
                    delegateMarkers(tblno, showtbltime, ptext, ds.Tables["APOS_Table"].Rows[0]["TableType"].ToString(), ds.Tables["APOS_Table"].Rows[0]["Floor"].ToString(), ds.Tables["APOS_Table"].Rows[0]["WaiterId"].ToString(), firm);
                    delSName delegateSName = new delSName(hg.SNMDATA);
                    delegateSName(cashier);
                    delULEVEL delegateLevel = new delULEVEL(hg.SNMLEVEL);
                    delegateLevel(slevel, userid);
                    hg.Show();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
        
        /// <summary>
        /// KeyPreview is on, so these keys reach the form even when a table button has focus.
        /// </summary>
        private void Table_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (result == DialogResult.OK)
                {
                    this.Close();
                }
                if (result == DialogResult.Cancel)
                {
                    return;
                }
            }
            if (e.KeyCode == Keys.F5)
            {
                GETREFRESH();
            }
            // F1 and F2 resume and pause the rebuild timer only when table times are enabled; F5
            // rebuilds once and also restarts the timer in that case.
            if (e.KeyCode == Keys.F1 && showtbltime == "True")
            {
                tabletimer.Start();
            }
            if (e.KeyCode == Keys.F2 && showtbltime == "True")
            {
                tabletimer.Stop();
            }
        }

        /// <summary>
        /// Asks for the same confirmation as Escape before closing the form.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (result == DialogResult.OK)
            {
                this.Close();
            }
        }
    }
}

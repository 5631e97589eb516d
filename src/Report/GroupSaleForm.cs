/*
 * Shows a Crystal Reports view of item-level sales for one POS code, firm and session, either on a
 * single day or across a date range, optionally limited to a range of item groups. GETDATA copies
 * the caller's combo-box selections and filter strings into public fields before the form is
 * shown, and the Load handler reads them. Load first looks up whether a report header is active
 * and builds the footer text. It then chooses one of four queries, based on the report type and on
 * whether both group bounds are given. Each query fills the same DataTable field, which feeds the
 * same report file with identical parameters, and the FormClosed handler disposes whichever report
 * ended up in the viewer.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace POS.Report
{
    public class GroupSaleForm : Form
    {
        /// <summary>
        /// Replaced by each query step in turn rather than reused with new SQL.
        /// </summary>
        private SqlDataAdapter da;

        private DataTable dt;

        private DataSet ds;

        /// <summary>
        /// Lower Item_Group bound, inclusive; if either bound is null or empty, the group filter is
        /// dropped.
        /// </summary>
        public string fgrp;

        /// <summary>
        /// Upper Item_Group bound, inclusive; compared as text, not numerically.
        /// </summary>
        public string tgrp;

        public string rate;

        /// <summary>
        /// The single report day for Daily, or the start of the range for Periodically; SQL reads
        /// it as day/month/year through style 103.
        /// </summary>
        public string date;

        /// <summary>
        /// End of the range, read only by the Periodically queries.
        /// </summary>
        public string date1;

        /// <summary>
        /// Chooses the query family. Only "Daily" and "Periodically" produce a report; any other
        /// value leaves the viewer empty, with no error shown.
        /// </summary>
        public string type;

        public string Header;

        public string pos;

        public string rphead;

        public string active;

        public string cname;

        public string session;

        public string firm;

        /// <summary>
        /// Footer text passed to the report as SNO.
        /// </summary>
        public string sno;

        private IContainer components;

        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        private SqlConnection con = new SqlConnection();

        private DataLAccess dlac = new DataLAccess();

        public GroupSaleForm()
        {
            dlac.CreateConnection();
            // Copies the connection string from the DataLAccess object after CreateConnection, so
            // this form works on its own SqlConnection instance.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // Releases the ReportDocument held by the viewer when the form closes, because the
            // Dispose override below frees only the designer container.
            FormClosed += (s, ev) => { ReportDocument rd = crystalReportViewer1.ReportSource as ReportDocument; if (rd != null) { rd.Close(); rd.Dispose(); } };
        }

        /// <summary>
        /// Reads the Text of the three combo boxes at the moment of the call, so later changes to
        /// their selection do not reach the report. cmb supplies the POS code, and cmb1 and cmb2
        /// supply the lower and upper group bounds.
        /// </summary>
        public void GETDATA(ComboBox cmb, ComboBox cmb1, ComboBox cmb2, string dt, string dt1, string tp, string ssn, string fm)
        {
            pos = cmb.Text;
            fgrp = cmb1.Text;
            tgrp = cmb2.Text;
            date = dt;
            date1 = dt1;
            type = tp;
            session = ssn;
            firm = fm;
        }

        /// <summary>
        /// Binds every filter to each command whether or not its SQL refers to it, so all four main
        /// queries can share one helper. Null values become empty strings, except firm, which is
        /// bound as is; SqlClient treats a null value as not supplied, and the query throws.
        /// </summary>
        private void AddFilterParameters(SqlCommand command)
        {
            command.Parameters.AddWithValue("@pos", pos ?? "");
            command.Parameters.AddWithValue("@fgrp", fgrp ?? "");
            command.Parameters.AddWithValue("@tgrp", tgrp ?? "");
            command.Parameters.AddWithValue("@date", date ?? "");
            command.Parameters.AddWithValue("@date1", date1 ?? "");
            command.Parameters.AddWithValue("@session", session ?? "");
            command.Parameters.AddWithValue("@firm", firm);
        }

        private void GroupSaleForm_Load(object sender, EventArgs e)
        {
            try
            {
                // These two lookups bind only @pos and filter by POS code alone, not by firm, so
                // the first matching row for that POS code is used.
                string cmd = "select Active from APOS_ARAttributes where POS_Code=@pos and Attributes='Group/Sale Report'";
                da = new SqlDataAdapter(cmd, con);
                da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                ds = new DataSet();
                da.Fill(ds);
                // If there is no attribute row, the report counts as inactive and the header stays
                // empty.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // Exact, case-sensitive comparison against the text of the Active column.
                if (active == "True")
                {
                    string cmd3 = "select Report_Header from APOS_AllHeader where POS_Code=@pos";
                    da = new SqlDataAdapter(cmd3, con);
                    da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        rphead = ds.Tables[0].Rows[0]["Report_Header"].ToString();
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
                // Binds no parameters and uses the first Admin row in whatever order the server
                // returns them.
                string cmd4 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(cmd4, con);
                ds = new DataSet();
                da.Fill(ds);
                // If there is no Admin row, the footer is a fixed default. If the row's phone is
                // empty, the footer is empty. Otherwise the phone is appended to the same prefix.
                sno = ((ds.Tables[0].Rows.Count <= 0) ? "Developed by TELRONO-5550100000" : (string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString()) ? "" : ("Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString())));

                // Daily matches APOS_Billing.Date by equality with the converted day, and ignores
                // date1.
                if (type == "Daily")
                {
                    Header = "GROUP WISE SALE  REPORT ON " + date;
                    // If either bound is missing, the group filter is dropped entirely, so a
                    // single chosen bound is not treated as an open-ended range.
                    if (string.IsNullOrEmpty(fgrp) || string.IsNullOrEmpty(tgrp))
                    {
                        // Excludes billing rows whose status is Cancelled, Refund or Finished. The
                        // joins match on item code and firm, so each billing line appears once for
                        // every matching purchase-master row.
                        string sql = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_Item_Master.Item_Category, APOS_Item_Master.Item_Group, APOS_Item_Master.Rate, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1, APOS_Billing.NetAmount,APOS_Billing.BWeightType " +
                            "FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code and APOS_PurchaseMaster.Firm=APOS_Billing.Firm INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where " +
                            "APOS_Billing.POS_Code=@pos and APOS_Billing.Date=Convert(DateTime,@date,103) and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                        da = new SqlDataAdapter(sql, con);
                        AddFilterParameters(da.SelectCommand);
                        dt = new DataTable();
                        da.Fill(dt);
                        // Each of the four branches repeats this setup identically, so renaming a
                        // report parameter or moving the file means changing all four copies.
                        ReportDocument report = new ReportDocument();
                        report.Load("C:\\JALNOREX\\GroupSaleReport.rpt");
                        report.SetDataSource(dt);
                        report.SetParameterValue("Header", Header);
                        report.SetParameterValue("RPHEAD", rphead);
                        report.SetParameterValue("SNO", sno);
                        report.SetParameterValue("FIRM", firm);
                        crystalReportViewer1.ReportSource = report;
                    }
                    else
                    {
                        // Group bounds are compared as text on APOS_PurchaseMaster.Item_Group,
                        // inclusive at both ends under the column's collation. With bounds "A" and
                        // "C", "B" and "C" match but "Cakes" does not, because it sorts after "C".
                        string cmd10 = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_Item_Master.Item_Category, APOS_Item_Master.Item_Group, APOS_Item_Master.Rate, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1, " +
                            "APOS_Billing.NetAmount,APOS_Billing.BWeightType FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code  and APOS_PurchaseMaster.Firm=APOS_Billing.Firm INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code " +
                            "and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_PurchaseMaster.Item_Group between @fgrp and @tgrp and APOS_Billing.POS_Code=@pos  and APOS_Billing.Date=Convert(DateTime,@date,103) and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and " +
                            "APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                        da = new SqlDataAdapter(cmd10, con);
                        AddFilterParameters(da.SelectCommand);
                        dt = new DataTable();
                        // Fill opens and closes the connection itself, because it is closed when
                        // Fill is called.
                        da.Fill(dt);
                        ReportDocument report2 = new ReportDocument();
                        report2.Load("C:\\JALNOREX\\GroupSaleReport.rpt");
                        report2.SetDataSource(dt);
                        report2.SetParameterValue("Header", Header);
                        report2.SetParameterValue("RPHEAD", rphead);
                        report2.SetParameterValue("SNO", sno);
                        report2.SetParameterValue("FIRM", firm);
                        crystalReportViewer1.ReportSource = report2;
                    }
                }
                // This is a separate if, not an else; type cannot equal both strings, so at most
                // one branch sets the viewer's source.
                if (type == "Periodically")
                {
                    Header = "GROUP WISE SALE FROM " + date + " TO " + date1;
                    if (string.IsNullOrEmpty(fgrp) || string.IsNullOrEmpty(tgrp))
                    {
                        // BETWEEN makes the date range inclusive at both ends; an end date earlier
                        // than the start date returns no rows.
                        string cmd11 = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_Item_Master.Item_Category, APOS_Item_Master.Item_Group, APOS_Item_Master.Rate, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1, " +
                            "APOS_Billing.NetAmount,APOS_Billing.BWeightType FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code and APOS_PurchaseMaster.Firm=APOS_Billing.Firm INNER JOIN APOS_Item_Master on " +
                            "APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_Billing.POS_Code=@pos  and APOS_Billing.Date between Convert(DateTime,@date,103) and Convert(DateTime,@date1,103) and " +
                            "APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                        da = new SqlDataAdapter(cmd11, con);
                        AddFilterParameters(da.SelectCommand);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument report3 = new ReportDocument();
                        report3.Load("C:\\JALNOREX\\GroupSaleReport.rpt");
                        report3.SetDataSource(dt);
                        report3.SetParameterValue("Header", Header);
                        report3.SetParameterValue("RPHEAD", rphead);
                        report3.SetParameterValue("SNO", sno);
                        report3.SetParameterValue("FIRM", firm);
                        crystalReportViewer1.ReportSource = report3;
                    }
                    else
                    {
                        // Applies the group range and the date range together, with the same
                        // status, session and firm filters as the other three queries.
                        string cmd12 = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_Item_Master.Item_Category, APOS_Item_Master.Item_Group, APOS_Item_Master.Rate, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1, " +
                            "APOS_Billing.NetAmount,APOS_Billing.BWeightType FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code and APOS_PurchaseMaster.Firm=APOS_Billing.Firm INNER JOIN APOS_Item_Master on " +
                            "APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_Billing.POS_Code=@pos and APOS_PurchaseMaster.Item_Group between @fgrp and @tgrp and APOS_Billing.Date between " +
                            "Convert(DateTime,@date,103) and Convert(DateTime,@date1,103) and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                        da = new SqlDataAdapter(cmd12, con);
                        AddFilterParameters(da.SelectCommand);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument report4 = new ReportDocument();
                        report4.Load("C:\\JALNOREX\\GroupSaleReport.rpt");
                        report4.SetDataSource(dt);
                        report4.SetParameterValue("Header", Header);
                        report4.SetParameterValue("RPHEAD", rphead);
                        report4.SetParameterValue("SNO", sno);
                        report4.SetParameterValue("FIRM", firm);
                        crystalReportViewer1.ReportSource = report4;
                    }
                }
            }
            catch (SqlException ex)
            {
                // Errors are only shown in a message box. The form still opens, with an empty
                // viewer if the failure came before ReportSource was set.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex2)
            {
                MessageBox.Show(ex2.Message);
            }
            finally
            {
                // Because Fill manages the connection itself, this usually finds it already
                // closed, and closing a closed connection has no effect.
                con.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the viewer to fill a maximized fixed dialog, hides its refresh button, and
        /// attaches the Load handler that builds the report.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupSaleForm));
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            base.SuspendLayout();
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(331, 282);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            base.ClientSize = new System.Drawing.Size(331, 282);
            base.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            base.Name = "GroupSaleForm";
            this.Text = "GROUP SALE REPORT";
            base.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            base.Load += new System.EventHandler(GroupSaleForm_Load);
            base.ResumeLayout(false);
        }
    }
}

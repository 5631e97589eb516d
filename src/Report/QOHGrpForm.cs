/*
 * Shows a quantity-on-hand stock report for one firm in a Crystal Reports viewer, optionally
 * narrowed to one location and an item-group range. A caller creates the form, calls FIDATA to
 * store the filters and paper size, and then shows it. The Load handler reads those fields and
 * runs lookups on the shared connection to get the footer text, the location's POS code and an
 * optional report header. It then fills a DataTable from one of four query shapes and binds it,
 * with four parameters, to one of two layouts chosen by paper size. Dispose closes whichever
 * report the viewer still holds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public class QOHGrpForm : Form
    {
        /// <summary>
        /// One connection is built in the constructor and reused by every adapter in the Load
        /// handler. SqlDataAdapter.Fill opens a closed connection itself and closes it again
        /// afterwards.
        /// </summary>
        SqlConnection con;
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds, dsRPTPATH;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Filter and output state shared between FIDATA and the Load handler. papersize starts as
        /// "A4", so the A4 layout is used unless FIDATA stores another value. sno, active, rphead
        /// and getpos are only filled during Load.
        /// </summary>
        public string fromgrp, togrp, pcode, session, firm, date, sno, rtype, header, papersize = "A4", reportpath = "", active,rphead,getpos;
        /// <summary>
        /// The connection is created from the data-access helper's connection string before
        /// designer setup, so it exists before the Load event can run.
        /// </summary>
        public QOHGrpForm()
        {
            dlac.CreateConnection();
            this.con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Must be called before the form is shown, because the Load handler reads these fields.
        /// Only the combo box's current Text is kept. The dt parameter hides the DataTable field of
        /// the same name inside this method; its value goes into date and is used only in the
        /// heading text.
        /// </summary>
        public void FIDATA(string poscode, string frmgrp, string tgrp, string ssn, string fm, string  dt, string rtp, ComboBox psize)
        {
            pcode = poscode;
            fromgrp = frmgrp;
            togrp = tgrp;
            session = ssn;
            firm = fm;
            date = dt;
            rtype = rtp;
            papersize = psize.Text;
        }

        /// <summary>
        /// Runs every query and binds the report when the form first loads. Any SQL or other
        /// exception is shown in a message box and leaves the viewer empty or partly set. The
        /// connection is closed in every case.
        /// </summary>
        private void QOHGrpForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Footer text comes from the first Admin row of PCS_INFO. If there is no Admin
                // row, a fixed credit line is used instead.
                String photo = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(photo, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // A null or empty CPrintText gives an empty footer, not the fallback line.
                    // ToString on a DBNull value yields an empty string.
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Contoso-0000000000";
                }

                // Every .rpt layout is loaded from this fixed folder. If a file is missing there,
                // Load throws and the error is shown in the message box.
                reportpath = "C:\\JALNOREX\\";

                // Maps the chosen location and firm to a POS code. If no row matches, getpos keeps
                // its previous value, which is null on a fresh form, and the next lookups then
                // bind an empty string.
                String getposcode = "select POS_Code from APOS_LocationAssign where Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(getposcode, con);
                da.SelectCommand.Parameters.AddWithValue("@Location", pcode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_LocationAssign");
                if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                {
                    getpos = ds.Tables["APOS_LocationAssign"].Rows[0]["POS_Code"].ToString();
                }

                // The header is printed only when the 'Quantity On Hand' attribute for that POS
                // code has Active text exactly equal to "True". A missing row counts as inactive.
                String checkrpt = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Quantity On Hand'";
                da = new SqlDataAdapter(checkrpt, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getpos ?? "");
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }

                if (active == "True")
                {
                    // Only the first Report_Header row is used; with no row the header is empty.
                    String getheader = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code";
                    da = new SqlDataAdapter(getheader, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getpos ?? "");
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

                // The date string is placed into the heading unchanged, with no parsing, so its
                // format is whatever the caller passed.
                header = "Quantity On Hand As On " + date + "";

                // There are four query shapes. An empty pcode means all locations of the firm;
                // otherwise only that location is used. A missing fromgrp or togrp drops the group
                // filter entirely, so supplying just one end of the range still returns every
                // group.
                if (string.IsNullOrEmpty(pcode))
                {
                    if (string.IsNullOrEmpty(fromgrp) || string.IsNullOrEmpty(togrp))
                    {
                        // Every item of the firm, across all locations.
                        String qoh = "SELECT Item_Code, Item_Description, UOM, Category, Item_Group,Opening_Balance, FQOH, Free_Qty, QOH, Location,MRP,BarCode FROM APOS_PurchaseMaster where Firm=@Firm";
                        da = new SqlDataAdapter(qoh, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument rptdoc = new ReportDocument();
                        // Exact, case-sensitive match on "A4". Any other paper-size text,
                        // including an empty one, loads the thermal layout.
                        if (papersize == "A4")
                        {
                            rptdoc.Load(reportpath + "QOHGrpreport.rpt");
                        }
                        else
                        {
                            rptdoc.Load(reportpath + "QOHGrpThermalreport.rpt");
                        }
                        // The data source is bound before the parameter values. The names FIRM,
                        // RPHEAD, HEADER and SNO have to match parameters defined in both layouts.
                        rptdoc.SetDataSource(dt);
                        rptdoc.SetParameterValue("FIRM", firm);
                        rptdoc.SetParameterValue("RPHEAD", rphead);
                        rptdoc.SetParameterValue("HEADER", header);
                        rptdoc.SetParameterValue("SNO", sno);
                        // Assigning ReportSource displays the report; the document stays alive
                        // until Dispose closes it.
                        crystalReportViewer1.ReportSource = rptdoc;
                    }
                    else
                    {
                        // BETWEEN is inclusive at both ends, so groups equal to fromgrp or togrp
                        // are included. If fromgrp sorts after togrp, no rows come back.
                        String qoh = "SELECT Item_Code, Item_Description, UOM, Category, Item_Group,Opening_Balance, FQOH, Free_Qty, QOH, Location,MRP,BarCode FROM APOS_PurchaseMaster where Item_Group between @FRMGRP and @TOGRP and Firm=@Firm";
                        da = new SqlDataAdapter(qoh, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMGRP", fromgrp);
                        da.SelectCommand.Parameters.AddWithValue("@TOGRP", togrp);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument rptdoc = new ReportDocument();
                        if (papersize == "A4")
                        {
                            rptdoc.Load(reportpath + "QOHGrpreport.rpt");
                        }
                        else
                        {
                            rptdoc.Load(reportpath + "QOHGrpThermalreport.rpt");
                        }
                        rptdoc.SetDataSource(dt);
                        rptdoc.SetParameterValue("FIRM", firm);
                        rptdoc.SetParameterValue("RPHEAD", rphead);
                        rptdoc.SetParameterValue("HEADER", header);
                        rptdoc.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rptdoc;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(fromgrp) || string.IsNullOrEmpty(togrp))
                    {
                        // Same columns as above, limited to the one location.
                        String qoh = "SELECT Item_Code, Item_Description, UOM, Category, Item_Group,Opening_Balance, FQOH, Free_Qty, QOH, Location,MRP,BarCode FROM APOS_PurchaseMaster where Location=@Location and Firm=@Firm";
                        da = new SqlDataAdapter(qoh, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pcode);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument rptdoc = new ReportDocument();
                        if (papersize == "A4")
                        {
                            rptdoc.Load(reportpath + "QOHGrpreport.rpt");
                        }
                        else
                        {
                            rptdoc.Load(reportpath + "QOHGrpThermalreport.rpt");
                        }
                        rptdoc.SetDataSource(dt);
                        rptdoc.SetParameterValue("FIRM", firm);
                        rptdoc.SetParameterValue("RPHEAD", rphead);
                        rptdoc.SetParameterValue("HEADER", header);
                        rptdoc.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rptdoc;
                    }
                    else
                    {
                        // Location and group range combined. Parameters are matched by name, so
                        // their order in the collection does not matter.
                        String qoh = "SELECT Item_Code, Item_Description, UOM, Category, Item_Group,Opening_Balance, FQOH, Free_Qty, QOH, Location,MRP,BarCode FROM APOS_PurchaseMaster where Location=@Location and Item_Group between @FRMGRP and @TOGRP and Firm=@Firm";
                        da = new SqlDataAdapter(qoh, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMGRP", fromgrp);
                        da.SelectCommand.Parameters.AddWithValue("@TOGRP", togrp);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pcode);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument rptdoc = new ReportDocument();
                        if (papersize == "A4")
                        {
                            rptdoc.Load(reportpath + "QOHGrpreport.rpt");
                        }
                        else
                        {
                            rptdoc.Load(reportpath + "QOHGrpThermalreport.rpt");
                        }
                        rptdoc.SetDataSource(dt);
                        rptdoc.SetParameterValue("FIRM", firm);
                        rptdoc.SetParameterValue("RPHEAD", rphead);
                        rptdoc.SetParameterValue("HEADER", header);
                        rptdoc.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rptdoc;
                    }
                }
            }
            catch (SqlException SQLEX)
            {
                // SQL errors are reported by message only; the form stays open.
                MessageBox.Show(SQLEX.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closes the shared connection even after an error; this has no effect if Fill
                // already closed it.
                this.con.Close();
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so Escape reaches this handler even while the viewer
        /// has focus. The form closes only if the user confirms with OK.
        /// </summary>
        private void QOHGrpForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The report source is detached from the viewer first, so the viewer no longer points at
        /// the document. The document is then closed and disposed to release its resources, and the
        /// designer components and base form follow.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && crystalReportViewer1 != null)
            {
                ReportDocument loadedReport = crystalReportViewer1.ReportSource as ReportDocument;
                crystalReportViewer1.ReportSource = null;
                if (loadedReport != null)
                {
                    loadedReport.Close();
                    loadedReport.Dispose();
                }
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout with one viewer docked to fill the maximized form. The close button,
        /// refresh button and tool panel are hidden. Wires the Load and KeyDown handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QOHGrpForm));
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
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
            // 
            // QOHGrpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "QOHGrpForm";
            this.Text = "QOH REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.QOHGrpForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.QOHGrpForm_KeyDown);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The viewer whose ReportSource Load sets and Dispose clears.
        /// </summary>
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
    }
}

/*
 * Shows a transfer receipt in a Crystal Reports viewer for one reference number, location, session
 * and firm, which a caller supplies through RDATA before the form loads. On Load, the form reads
 * whether the report header is enabled for the firm, the header text, an admin phone line, the
 * receipt rows, and the header text for the source and destination locations. It then passes all
 * of these to a report file chosen by paper size. Every query shares one connection built from
 * DataLAccess's connection string, and the loaded ReportDocument is kept so Dispose can release
 * it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Data;
using System.Data.SqlClient;
using System.Management;

namespace POS.Report{
	public class TransferReceiptForm : System.Windows.Forms.Form{

		private System.ComponentModel.IContainer components;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		SqlDataAdapter da;
		DataTable dt;
		DataSet ds;
		/// <summary>
		/// Holds the report created in Load so Dispose can close it.
		/// </summary>
		private ReportDocument reportDoc;
		SqlConnection con = new SqlConnection();
		DataLAccess dlac = new DataLAccess();
		/// <summary>
		/// Filled by RDATA and by the Load handler; frmloc and toloc hold location codes, and
		/// sfrmloc and stoloc hold their looked-up header text.
		/// </summary>
		public string referenceno, location, session, firm, active, rphead, sno, frmloc, sfrmloc, toloc, stoloc, papersize;
		/// <summary>
		/// con is a separate SqlConnection with the same connection string as dlac.SqlCon, so
		/// closing con in Load leaves dlac's connection alone.
		/// </summary>
		public TransferReceiptForm(){ dlac.CreateConnection();
		   con = new SqlConnection(dlac.SqlCon.ConnectionString);
				InitializeComponent();
		}
		/// <summary>
		/// This must run before the form is shown, because the Load handler reads these fields.
		/// Only the Text of both combo boxes is kept, so later changes to them have no effect.
		/// </summary>
		public void RDATA(string refno,ComboBox cmbLoc,string ssn,string fm,ComboBox psize){
			referenceno=refno;
			location=cmbLoc.Text;
			session=ssn;
			firm=fm;papersize=psize.Text;
		}
		private void TransferReceiptForm_Load(object sender, System.EventArgs e){
			// The header is used only when the firm's 'Transfer Receipt' attribute reads exactly
			// "True". A missing row counts as "False", and rphead is then empty.
			try{string sqtring="select Active from APOS_ARAttributes where Firm=@Firm and Attributes='Transfer Receipt'";
			da=new SqlDataAdapter(sqtring,con);
			da.SelectCommand.Parameters.AddWithValue("@Firm",firm);
			ds=new DataSet();
			da.Fill(ds);
			if(ds.Tables[0].Rows.Count>0){
			active=ds.Tables[0].Rows[0]["Active"].ToString();
			}else{
			active="False";
			}
			if(active=="True"){string arh="select Report_Header from APOS_AllHeader where Firm=@Firm";
			da=new SqlDataAdapter(arh,con);
			da.SelectCommand.Parameters.AddWithValue("@Firm",firm);
			ds=new DataSet();
			da.Fill(ds);
			if(ds.Tables[0].Rows.Count>0){
			rphead=ds.Tables[0].Rows[0]["Report_Header"].ToString();
			}else{
			rphead="";
			}
			}else{rphead="";}
			string usem="select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
			da=new SqlDataAdapter(usem,con);
			ds=new DataSet();
			da.Fill(ds);
			if(ds.Tables[0].Rows.Count>0){
			// An empty admin phone gives an empty footer line, while no admin row at all gives a
			// fixed fallback line.
			if(string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString())){sno="";}else{sno="Developed by SampleSoft-"+ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();}
			}else{
			sno="Developed by SampleSoft-5550100000";
			}
			string q=" SELECT  APOS_Transfer_Receipt.Location, APOS_Transfer_Receipt.Turn_UOM, APOS_Transfer_Receipt.Reference_No, APOS_Transfer_Receipt.Date, APOS_Transfer_Receipt.Item_Code, APOS_Transfer_Receipt.Item_Description, APOS_Transfer_Receipt.UOM, APOS_Transfer_Receipt.Rate, APOS_Transfer_Receipt.Quantity, APOS_Transfer_Receipt.Tax_Structure,APOS_Transfer_Receipt.Amount,APOS_Transfer_Receipt.Cal_Vat,APOS_Transfer_Receipt.Cal_Amt,APOS_Transfer_Receipt.Item_Remark,APOS_Transfer_Receipt.Pur_Cost,APOS_Transfer_Receipt.Tax_Amt,APOS_Transfer_Receipt.NonTax_Amt,APOS_Transfer_Receipt.DiscPer,APOS_Transfer_Receipt.DiscAmt,APOS_Transfer_Receipt.Firm,APOS_Transfer_Receipt.Session,APOS_Transfer_Receipt.VT,APOS_Transfer_Receipt.VT_Value,APOS_Transfer_Receipt.ST,APOS_Transfer_Receipt.ST_Value,APOS_Transfer_Receipt.CessPer,APOS_Transfer_Receipt.CessAmt,APOS_Transfer_Receipt.MRP,APOS_PurchaseMaster.HSN FROM  APOS_Transfer_Receipt INNER JOIN APOS_PurchaseMaster on APOS_Transfer_Receipt.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Transfer_Receipt.Location=APOS_PurchaseMaster.Location and APOS_Transfer_Receipt.Firm=APOS_PurchaseMaster.Firm where APOS_Transfer_Receipt.Reference_No=@Reference_No and APOS_Transfer_Receipt.Location=@Location and APOS_Transfer_Receipt.Session=@Session and APOS_Transfer_Receipt.Firm=@Firm";
			da=new SqlDataAdapter(q,con);
			// Null fields are sent as DBNull, which matches no row under '='; firm is passed
			// unchanged.
			da.SelectCommand.Parameters.AddWithValue("@Reference_No",(object)referenceno??DBNull.Value);
			da.SelectCommand.Parameters.AddWithValue("@Location",(object)location??DBNull.Value);
			da.SelectCommand.Parameters.AddWithValue("@Session",(object)session??DBNull.Value);
			da.SelectCommand.Parameters.AddWithValue("@Firm",firm);
			dt=new DataTable();
			DataSet reportDs=new DataSet();
			// The same query fills dt for the main report and reportDs for the A4 subreport.
			da.Fill(dt);
			da.Fill(reportDs);
			// With no matching rows, Rows[0] throws and the catch shows the message instead of a
			// report. The Turn_UOM column of the first row is read as the destination location.
			frmloc=dt.Rows[0]["Location"].ToString();
			toloc=dt.Rows[0]["Turn_UOM"].ToString();
			string f="select LocHeader from APOS_DefaultLocation where Location=@Location";
			da=new SqlDataAdapter(f,con);
			da.SelectCommand.Parameters.AddWithValue("@Location",frmloc);
			ds=new DataSet();
			da.Fill(ds);
			// A location without a LocHeader row prints an empty header.
			if(ds.Tables[0].Rows.Count>0){
			sfrmloc=ds.Tables[0].Rows[0]["LocHeader"].ToString();
			}else{
			sfrmloc="";
			}
			string t="select LocHeader from APOS_DefaultLocation where Location=@Location";
			da=new SqlDataAdapter(t,con);
			da.SelectCommand.Parameters.AddWithValue("@Location",toloc);
			ds=new DataSet();
			da.Fill(ds);
			if(ds.Tables[0].Rows.Count>0){
			stoloc=ds.Tables[0].Rows[0]["LocHeader"].ToString();
			}else{
			stoloc="";
			}			
			ReportDocument doc=new ReportDocument();reportDoc=doc;
			// Any paper size other than exactly "A4" loads the thermal layout, which gets no
			// subreport data.
			if(papersize=="A4"){doc.Load(@"C:\JALNOREX\TransferReceiptReport.rpt");
			doc.Subreports[0].SetDataSource(reportDs.Tables[0]);
			}else{doc.Load(@"C:\JALNOREX\TransferReceiptReportThermal.rpt");}
			doc.SetDataSource(dt);
			// These names must match the parameters defined in the loaded .rpt file.
			doc.SetParameterValue("FIRM",firm);
			doc.SetParameterValue("RPHEAD",rphead);
			doc.SetParameterValue("SNO",sno);
			doc.SetParameterValue("FRMLOCA",sfrmloc);
			doc.SetParameterValue("TOLOCA",stoloc);
			crystalReportViewer1.ReportSource = doc;
			}catch(SqlException slq){MessageBox.Show(slq.Message.ToString());}catch(Exception ex){MessageBox.Show(ex.Message.ToString());}finally{con.Close();}
		}
		protected override void Dispose(bool disposing){
			if (disposing && (components != null)){
				components.Dispose();
			}
			// reportDoc is null when Load threw before creating the report or never ran.
			if (disposing && reportDoc != null){
				reportDoc.Close();
				reportDoc.Dispose();
				reportDoc = null;
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent(){
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransferReceiptForm));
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
			// TransferReceiptForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.ClientSize = new System.Drawing.Size(331, 282);
			this.Controls.Add(this.crystalReportViewer1);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "TransferReceiptForm";
			this.Text = "TRANSFER RECEIPT REPORT";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.TransferReceiptForm_Load);
			this.ResumeLayout(false);

		}
	}
}

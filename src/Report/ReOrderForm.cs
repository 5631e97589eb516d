/*
 * Shows a stored order as a Crystal report inside a WinForms window. The caller fills the
 * selection fields through ORDERNO, and sets sno directly, before the form loads. On Load, the
 * form reads the firm's address block and then the order's type, which picks the printed header.
 * It then runs one of three order-detail queries, chosen by the print type, and binds the rows to
 * the viewer. Every query uses the one connection and is built by CreateAdapter from the same
 * field values. The report document attached to the viewer is closed and disposed along with the
 * form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report;

public class ReOrderForm : Form
{
	/// <summary>
	/// The fields orderno, orderdate, pcode, otype and firm are filled by ORDERNO. CreateAdapter
	/// and the Load handler read them, so ORDERNO must be called before the form is shown.
	/// </summary>
	public string orderno;

	public string orderdate;

	public string pcode;

	public string otype;

	public string firm;

	public string ordertype;

	/// <summary>
	/// The fields add through TIN come from the first PCS_Info row for the firm. If no row matches,
	/// they stay null.
	/// </summary>
	public string add;

	public string add1;

	public string city;

	public string state;

	public string country;

	public string pin;

	public string contact;

	public string TIN;

	/// <summary>
	/// Header is assigned only when an APOS_OrderPrint row matches, and only the A5 report reads
	/// it.
	/// </summary>
	public string Header;

	/// <summary>
	/// Nothing in this class assigns sno. Its value goes to each report as the SNO parameter, so it
	/// has to be set from outside before Load.
	/// </summary>
	public string sno;

	private SqlConnection con = new SqlConnection();

	private SqlDataAdapter da;

	private DataTable dt;

	private DataSet ds;

	private DataLAccess dlac = new DataLAccess();

	private IContainer components;

	private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

	/// <summary>
	/// The combo box Text values are copied at call time. Changing the combos afterwards does not
	/// change what the report selects.
	/// </summary>
	public void ORDERNO(ComboBox comboText, string date, ComboBox cmbPOS, string type, string fm)
	{
		orderno = comboText.Text;
		orderdate = date;
		pcode = cmbPOS.Text;
		otype = type;
		firm = fm;
	}

	public ReOrderForm()
	{
		// CreateConnection is called before SqlCon is read. Only its connection string is copied,
		// so this form's connection is a separate object from the one dlac holds.
		dlac.CreateConnection();
		con = new SqlConnection(dlac.SqlCon.ConnectionString);
		InitializeComponent();
	}

	/// <summary>
	/// Every query gets all four parameters, whether or not its text uses each one. A null orderno,
	/// orderdate or pcode is sent as an empty string, but firm is passed unchanged.
	/// </summary>
	private SqlDataAdapter CreateAdapter(string cmdText)
	{
		SqlCommand cmd = new SqlCommand(cmdText, con);
		cmd.Parameters.AddWithValue("@orderno", orderno ?? "");
		cmd.Parameters.AddWithValue("@orderdate", orderdate ?? "");
		cmd.Parameters.AddWithValue("@pcode", pcode ?? "");
		cmd.Parameters.AddWithValue("@firm", firm);
		return new SqlDataAdapter(cmd);
	}

	/// <summary>
	/// The steps run in a fixed order. The address fields and Header must be filled before the A5
	/// branch reads them as report parameters.
	/// </summary>
	private void ReOrderForm_Load(object sender, EventArgs e)
	{
		try
		{
			string cmdText = "select Address,Address1,City,State,Country,PinCode,Office_PhoneNo,TIN_No from PCS_Info where Company_Name=@firm";
			da = CreateAdapter(cmdText);
			ds = new DataSet();
			// Fill opens the closed connection for the call and closes it again afterwards, so no
			// explicit Open is needed.
			da.Fill(ds);
			if (ds.Tables[0].Rows.Count > 0)
			{
				add = ds.Tables[0].Rows[0]["Address"].ToString();
				add1 = ds.Tables[0].Rows[0]["Address1"].ToString();
				city = ds.Tables[0].Rows[0]["City"].ToString();
				state = ds.Tables[0].Rows[0]["State"].ToString();
				country = ds.Tables[0].Rows[0]["Country"].ToString();
				pin = ds.Tables[0].Rows[0]["PinCode"].ToString();
				contact = ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
				TIN = ds.Tables[0].Rows[0]["TIN_No"].ToString();
			}
			string cmdText2 = "select Order_Type from APOS_OrderPrint where Order_No=@orderno and Firm=@firm";
			da = CreateAdapter(cmdText2);
			ds = new DataSet();
			da.Fill(ds);
			if (ds.Tables[0].Rows.Count > 0)
			{
				ordertype = ds.Tables[0].Rows[0]["Order_Type"].ToString();
				// "E-Estimate" gives the header ESTIMATE. Every other Order_Type value, "O-Order"
				// included, gives ORDER.
				if (ordertype == "E-Estimate")
				{
					Header = "ESTIMATE";
				}
				else if (ordertype == "O-Order")
				{
					Header = "ORDER";
				}
				else
				{
					Header = "ORDER";
				}
			}
			// Only the exact value "A5" selects the wider query and the A5 layout. "A4" and any
			// other otype, including null, run the same query and load the same reprint report.
			if (otype == "A4")
			{
				// Style 103 in Convert reads orderdate as day/month/year, so the caller's date
				// string must be in that format to match APOS_OrderBooking.Date.
				string cmdText3 = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity,APOS_OrderBooking.SubTotal,APOS_OrderPrint.Discount,APOS_OrderPrint.VAT,APOS_OrderPrint.Advance_Amt,APOS_CustOrder.Address,APOS_CustOrder.Mobile_No, APOS_OrderBooking.Rate,APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name,APOS_SaleInfo.Company_Code, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction,APOS_CustOrder.Cust_Name,APOS_CustOrder.OB_Date,APOS_CustOrder.OB_Time,APOS_CustOrder.OD_Date,APOS_CustOrder.OD_Time FROM APOS_OrderBooking INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and APOS_OrderBooking.POS_Code=APOS_OrderPrint.POS_Code INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.POS_Code=APOS_CustOrder.POS_Code where APOS_OrderBooking.Order_No=@orderno and APOS_OrderBooking.Date=Convert(DateTime,@orderdate,103) and APOS_OrderBooking.POS_Code=@pcode and APOS_OrderBooking.Firm=@firm";
				da = CreateAdapter(cmdText3);
				dt = new DataTable();
				da.Fill(dt);
				ReportDocument reportDocument = new ReportDocument();
				reportDocument.Load("C:\\JALNOREX\\ReprintOrderReport.rpt");
				reportDocument.SetDataSource(dt);
				reportDocument.SetParameterValue("SNO", sno);
				crystalReportViewer1.ReportSource = reportDocument;
			}
			else if (otype == "A5")
			{
				// Besides item lines, this query returns service charge, tax split and bill footer
				// columns. It joins APOS_OrderPrint and APOS_CustOrder on Order_No alone, whereas
				// the other two queries also match POS_Code.
				string cmdText4 = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name, APOS_OrderBooking.SubTotal, APOS_OrderPrint.Discount, APOS_OrderPrint.VAT, APOS_OrderPrint.Advance_Amt, APOS_SaleInfo.Company_Code, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction, APOS_CustOrder.Cust_Name, APOS_CustOrder.OB_Date, APOS_CustOrder.OB_Time, APOS_CustOrder.OD_Date, APOS_CustOrder.OD_Time, APOS_CustOrder.Address, APOS_CustOrder.Mobile_No, APOS_OrderPrint.Service_ChargePer, APOS_OrderPrint.Service_ChargeAmt, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Firm, APOS_OrderPrint.Location, APOS_OrderPrint.Session, APOS_OrderPrint.Amount, APOS_OrderBooking.Item_Rate, APOS_OrderBooking.NonTax_Amt, APOS_OrderBooking.Taxable_Amt,APOS_OrderBooking.Discount_Percentage, APOS_OrderBooking.VAT_Percentage, APOS_OrderBooking.VAT AS Expr1, APOS_OrderBooking.Discount AS Expr2, APOS_SaleInfo.Bill_Footer,  APOS_SaleInfo.Other_Info FROM APOS_OrderBooking INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No = APOS_CustOrder.Order_No where APOS_OrderBooking.POS_Code=@pcode and APOS_OrderBooking.Order_No=@orderno and APOS_OrderBooking.Date=Convert(DateTime,@orderdate,103) and APOS_OrderBooking.Firm=@firm";
				da = CreateAdapter(cmdText4);
				dt = new DataTable();
				da.Fill(dt);
				ReportDocument reportDocument2 = new ReportDocument();
				reportDocument2.Load("C:\\JALNOREX\\OrderA5.rpt");
				reportDocument2.SetDataSource(dt);
				reportDocument2.SetParameterValue("Header", Header);
				// Concatenating a null field yields an empty string here. For example, with add
				// "A" and add1 null, the Address parameter becomes "A, ". With country "X" and pin
				// "9", Country becomes "X-9".
				reportDocument2.SetParameterValue("Address", add + ", " + add1);
				reportDocument2.SetParameterValue("Address1", city + ", " + state);
				reportDocument2.SetParameterValue("Country", country + "-" + pin);
				reportDocument2.SetParameterValue("Phone", "Mobile No. " + contact);
				reportDocument2.SetParameterValue("TIN", "TIN No. " + TIN);
				reportDocument2.SetParameterValue("SNO", sno);
				crystalReportViewer1.ReportSource = reportDocument2;
			}
			else
			{
				string cmdText5 = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity,APOS_OrderBooking.SubTotal,APOS_OrderPrint.Discount,APOS_OrderPrint.VAT,APOS_OrderPrint.Advance_Amt,APOS_CustOrder.Address,APOS_CustOrder.Mobile_No, APOS_OrderBooking.Rate,APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name,APOS_SaleInfo.Company_Code, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction,APOS_CustOrder.Cust_Name,APOS_CustOrder.OB_Date,APOS_CustOrder.OB_Time,APOS_CustOrder.OD_Date,APOS_CustOrder.OD_Time FROM APOS_OrderBooking INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and APOS_OrderBooking.POS_Code=APOS_OrderPrint.POS_Code INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.POS_Code=APOS_CustOrder.POS_Code where APOS_OrderBooking.Order_No=@orderno and APOS_OrderBooking.Date=Convert(DateTime,@orderdate,103) and APOS_OrderBooking.POS_Code=@pcode and APOS_OrderBooking.Firm=@firm";
				da = CreateAdapter(cmdText5);
				dt = new DataTable();
				da.Fill(dt);
				ReportDocument reportDocument3 = new ReportDocument();
				reportDocument3.Load("C:\\JALNOREX\\ReprintOrderReport.rpt");
				reportDocument3.SetDataSource(dt);
				reportDocument3.SetParameterValue("SNO", sno);
				crystalReportViewer1.ReportSource = reportDocument3;
			}
		}
		catch (SqlException ex)
		{
			MessageBox.Show(ex.Message);
		}
		catch (Exception ex2)
		{
			MessageBox.Show(ex2.Message);
		}
		finally
		{
			// Runs even after an error. It is harmless when Fill has already closed the
			// connection.
			con.Close();
		}
	}

	protected override void Dispose(bool disposing)
	{
		// The report bound in Load is reached through the viewer's ReportSource. It is closed and
		// disposed here, because no field holds it.
		if (disposing && crystalReportViewer1 != null && crystalReportViewer1.ReportSource is ReportDocument)
		{
			ReportDocument rpt = (ReportDocument)crystalReportViewer1.ReportSource;
			rpt.Close();
			rpt.Dispose();
		}
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// The viewer is set to fill the maximized dialog, with its close button, refresh button and
	/// tool panel hidden. The Load handler is attached last, so the report is built only when the
	/// form first loads.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ReOrderForm));
		crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
		SuspendLayout();
		crystalReportViewer1.ActiveViewIndex = -1;
		((UserControl)crystalReportViewer1).BorderStyle = BorderStyle.FixedSingle;
		((Control)crystalReportViewer1).Cursor = Cursors.Default;
		((Control)crystalReportViewer1).Dock = DockStyle.Fill;
		((Control)crystalReportViewer1).Location = new Point(0, 0);
		((Control)crystalReportViewer1).Name = "crystalReportViewer1";
		crystalReportViewer1.ShowCloseButton = false;
		crystalReportViewer1.ShowLogo = false;
		crystalReportViewer1.ShowRefreshButton = false;
		((Control)crystalReportViewer1).Size = new Size(331, 282);
		((Control)crystalReportViewer1).TabIndex = 0;
		crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
		AutoScaleDimensions = new SizeF(7f, 14f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = SystemColors.ButtonHighlight;
		ClientSize = new Size(331, 282);
		Controls.Add((Control)crystalReportViewer1);
		Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
		Name = "ReOrderForm";
		Text = "REORDER REPORT";
		WindowState = FormWindowState.Maximized;
		Load += new EventHandler(ReOrderForm_Load);
		ResumeLayout(performLayout: false);
	}
}

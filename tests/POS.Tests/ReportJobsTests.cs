/*
 * Seeds two settled bills dated two days back, then runs report forms the way a user would. A menu
 * item on the signed-in Login opens a launcher, its date pickers and other fields are set, and OK
 * opens the report form. That form's print output, read through PrintViewer as text, is then
 * checked, and Rows cuts the data lines of its first table out of that text. The seed runs once
 * per test process, guarded by a static flag, so every test in the class sees the same two bills.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using POS.Report;
using Xunit;

namespace POS.Tests
{
    /// <summary>Report forms opened from Login's menu through their launchers, on bills saved as the sale screen saves them.</summary>
    public class ReportJobsTests : PosTest
    {
        /// <summary>
        /// xUnit builds a new instance for each test, and this flag keeps the constructor from
        /// saving the bills again.
        /// </summary>
        static bool billsMade;
        /// <summary>
        /// Fixed once per process, so seeding and reports use the same day even if a run passes
        /// midnight.
        /// </summary>
        static readonly DateTime Day = DateTime.Today.AddDays(-2);

        public ReportJobsTests(PosFixture fx) : base(fx)
        {
            if (billsMade) return;
            // Creates customer C00021, not the default customer, who is charged for both bills
            // below.
            Bills.Proc("CUSTOMERRECORD", "@Action", "CUSTINSERT", "@Cust_Code", "C00021", "@Title", "Mr.", "@Cust_Name", "Table Guest", "@Cust_MobileNo", "9000000021",
                "@Cust_TINNO", "", "@POS_Code", PosFixture.Pos, "@DefCust", "N", "@Cust_Status", "Active");
            // Bill 21 is 2 × 250 at 5% (amount 500.00, taxable 476.19, tax 23.81); bill 22 is 1 ×
            // 118 at 18% (amount 118.00, taxable 100.00, tax 18.00).
            Bill(fx, "21", "00001", "Paneer Tikka", 2, 250, 5);
            Bill(fx, "22", "00002", "Cold Coffee", 1, 118, 18);
            billsMade = true;
        }

        /// <summary>One settled bill of one line with the values SALETABLETOUCH.SettleBill.cs passes (Sett_Type "Bill", SGST/CGST halves).</summary>
        static void Bill(PosFixture fx, string no, string code, string name, double qty, double rate, double gst)
        {
            // Tax is split in two, so 18.00 gives halves of 9.00 and 9.00. ST takes vat - half, so
            // the two parts always add up to vat even when halving rounds.
            double amount = qty * rate, taxable = Math.Round(amount * 100 / (100 + gst), 2), vat = Math.Round(amount - taxable, 2), half = Math.Round(vat / 2, 2);
            string s(double v) => v.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
            // Unlike Bills.Save, this passes Sett_Type "Bill", an empty prefix, separate item code
            // and name, and the VT/ST halves.
            Bills.Proc("BILLRECORD", "@Action", "STBILLINSERT", "@S_No", "1", "@Bill_No", no, "@Prefix", "", "@Item_Code", code, "@Item_Description", name,
                "@Quantity", s(qty), "@SubTotal", s(amount), "@Discount_Percentage", "0", "@Rate", s(rate), "@VAT_Percentage", s(gst), "@Discount", "0",
                "@VAT", s(vat), "@Taxable_Amt", s(taxable), "@NonTax_Amt", "0", "@NetAmount", s(amount), "@Tax_Code", "GST" + gst, "@POS_Code", PosFixture.Pos,
                "@Sett_Type", "Bill", "@Date", Day, "@Bill_Status", "Paid", "@Type", "I", "@Cust_Code", "C00021", "@Item_Rate", s(rate),
                "@Location", PosFixture.Location, "@Session", fx.Session, "@Firm", PosFixture.Firm, "@MRP", s(rate), "@CessPer", "0", "@CessAmt", "0",
                "@BSelfDepreciation", false, "@BOrderType", "Dine In", "@ITYPE", "Y", "@VT_Value", s(half), "@ST_Value", s(vat - half));
            Bills.Proc("BILLPRINTRECORD", "@Action", "STTBILLPRINTINSERT", "@POS_Code", PosFixture.Pos, "@SubTotal", s(amount), "@Amount", s(amount), "@Discount", "0",
                "@VAT", s(vat), "@Bill_No", no, "@Prefix", "", "@Date", Day, "@Taxable_Amt", s(taxable), "@NonTax_Amt", "0", "@Bill_Status", "Paid",
                "@Sett_Mode", "Cash", "@Cash", s(amount), "@Sett_Date", Day, "@Sett_Type", "Bill", "@Sett_BillAmt", s(amount), "@Cashier", PosFixture.User,
                "@Cust_Code", "C00021", "@Location", PosFixture.Location, "@Session", fx.Session, "@Firm", PosFixture.Firm, "@Round_Value", "0",
                "@Special_DiscAmt", "0", "@Service_ChargePer", "0", "@Service_ChargeAmt", "0", "@Service_ChargeRoundAmt", "0", "@BTableNo", "T1",
                "@BPOrderType", "Dine In", "@VT_Value", s(half), "@ST_Value", s(vat - half));
        }

        /// <summary>
        /// Formats dates as day/month/year, as the report header prints them.
        /// </summary>
        static string D(DateTime d) { return d.ToString("dd/MM/yyyy"); }

        static string[] Rows(string spool)
        {
            // Skips to the first line starting "TABLE ", drops it and the line after, and keeps
            // lines until "END", another table or a subreport. With no table the result is empty.
            return spool.Split(new[] { Environment.NewLine }, StringSplitOptions.None).SkipWhile(l => !l.StartsWith("TABLE ")).Skip(2).TakeWhile(l => l != "END" && !l.StartsWith("TABLE ") && !l.StartsWith("SUBREPORT")).ToArray();
        }

        /// <summary>Opens a launcher from Login's menu item, sets its dates and presses OK; returns the report form it opened.</summary>
        TReport Run<TLauncher, TReport>(string menu, DateTime from, DateTime to, Action<TLauncher> set = null) where TLauncher : Form where TReport : Form
        {
            // Signs in first, so the menu handler runs on a signed-in Login.
            var login = SignIn();
            Ui.Click(login, menu);
            var l = Ui.Open<TLauncher>();
            // A null launcher means the menu opened nothing; the collected messages explain why.
            Assert.True(l != null, menu + " opened no launcher; messages: " + string.Join(" | ", Boxes.Texts));
            Ui.Get<DateTimePicker>(l, "dateFROM").Value = from;
            Ui.Get<DateTimePicker>(l, "dateTO").Value = to;
            set?.Invoke(l);
            // PerformClick raises the button's Click event as a user click would.
            Ui.Get<Button>(l, "btnOK").PerformClick();
            var report = Ui.Open<TReport>();
            Assert.True(report != null, "no report form; messages: " + string.Join(" | ", Boxes.Texts));
            // Gives the report form a turn of message processing before it is printed.
            Ui.Pump(() => false, 1);
            return report;
        }

        /// <summary>SummaryData pattern with an item-code range: Item_Code (text) between CAST(@FROMCODE AS INT) and CAST(@TOCODE AS INT)
        /// compares as numbers, so "00001".."00002" holds both lines; a day without bills prints an empty table.</summary>
        [Fact]
        public void ItemSaleByCodeRangePrintsTheBilledLines()
        {
            // Codes typed into the launcher's from and to item-code boxes.
            Action<ItemSale> codes = l => { l.cmbFICode.Text = "00001"; l.cmbTICode.Text = "00002"; };
            string[] rows = Rows(PrintViewer(Run<ItemSale, ItemSummaryForm>("itemSalesReportToolStripMenuItem_Click", Day, Day, codes)));
            Assert.Equal(2, rows.Length);
            // Columns are tab separated: code, name, rate, quantity, amount, then the POS code.
            Assert.StartsWith("00001\tPaneer Tikka\t250.00\t2.00\t500.00\tPOS1", rows[0]);
            Assert.StartsWith("00002\tCold Coffee\t118.00\t1.00\t118.00\tPOS1", rows[1]);
            // Disposes every open form, Login included, so the second run starts from fresh forms.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            // The day after has no bills, so the same code range prints no rows.
            Assert.Empty(Rows(PrintViewer(Run<ItemSale, ItemSummaryForm>("itemSalesReportToolStripMenuItem_Click", Day.AddDays(1), Day.AddDays(1), codes))));
            Assert.Empty(Boxes.Texts);
        }

        /// <summary>DATA(strings) pattern that hands sums as parameters: the trading account adds the "Bill" settled bills of the range.</summary>
        [Fact]
        public void TradingAccountSumsTheBillsOfTheRange()
        {
            string spool = PrintViewer(Run<TRADINGACCOUNT, TRADINGACCFORM>("tradingAccountToolStripMenuItem_Click", Day, Day));
            // These are the sums of both bills: 500.00 + 118.00 = 618.00, taxable 476.19 + 100.00
            // = 576.19, tax 23.81 + 18.00 = 41.81.
            Assert.Contains("PARAMETER BAMOUNT = 618.00", spool);
            Assert.Contains("PARAMETER BTAXAMT = 576.19", spool);
            Assert.Contains("PARAMETER BTAX = 41.81", spool);
            Assert.Contains("PARAMETER HEADER = TRADING ACCOUNT FROM " + D(Day) + " TO " + D(Day), spool);
            Assert.Empty(Boxes.Texts);
        }

        /// <summary>The points report (CPR) lists a card customer who has no bill yet, with the points held.</summary>
        [Fact]
        public void PointReportListsACardCustomerWithoutBills()
        {
            // Creates a customer with card CARD31 and 40 points who is never billed.
            Bills.Proc("CUSTOMERRECORD", "@Action", "CUSTINSERT", "@Cust_Code", "C00031", "@Title", "Mr.", "@Cust_Name", "Card Guest", "@Cust_MobileNo", "9000000031",
                "@Cust_Identifier", "CARD31", "@Cust_TINNO", "", "@POS_Code", PosFixture.Pos, "@DefCust", "N", "@Value", "0", "@Point", "40", "@Cust_Status", "Active");
            Ui.Click(SignIn(), "customerGroupCategoryReportToolStripMenuItem1_Click");
            var l = Ui.Open<CustomerGC>();
            // Selects the points report by its code in the report combo.
            Ui.Get<ComboBox>(l, "cmbReport").Text = "CPR";
            Ui.Get<Button>(l, "btnOK").PerformClick();
            var report = Ui.Open<CustomerReportForm>();
            Ui.Pump(() => false, 1);
            // Any row of the printout may hold the customer; row order is not checked.
            Assert.Contains(Rows(PrintViewer(report)), r => r.StartsWith("C00031\tCard Guest\t"));
            Assert.Empty(Boxes.Texts);
        }
    }
}

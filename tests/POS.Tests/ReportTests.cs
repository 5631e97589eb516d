/*
 * Runs the POS report forms against the shared test database and checks the text that PrintViewer
 * gives back for each printed report. Each test puts its rows in the database, hands the form its
 * range and filters through a DATA-style call or a launcher, shows it with Ui.Show, prints it, and
 * then checks the report name, the parameters or the table rows. The constructor saves two bills
 * once for the whole class. Their bill and table numbers, 2 and 10, sort one way as numbers and
 * the other way as text. Rows cuts the first table's data lines out of a spool so that counts and
 * order can be checked.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using POS.Report;
using Xunit;

namespace POS.Tests
{
    /// <summary>INI files, and report forms handing their rows to the Crystal stand-in, which prints them.</summary>
    public class ReportTests : PosTest
    {
        /// <summary>
        /// Static, because xUnit builds a new instance for each test; the flag keeps the
        /// constructor's two bills from being saved again by later instances.
        /// </summary>
        static bool billsMade;
        /// <summary>
        /// Tests that need rows kept apart from these bills use days outside Day (Day-20, or a
        /// range ending five days before Day).
        /// </summary>
        static readonly DateTime Day = DateTime.Today.AddDays(-5);

        /// <summary>
        /// Saves B10 on table T10 and B2 on table T2, both on Day. As text "B10" comes before "B2",
        /// so only a numeric sort puts B2 first.
        /// </summary>
        public ReportTests(PosFixture fx) : base(fx)
        {
            if (billsMade) return;
            Bills.Save(fx, "B10", Day, "T10", "TEA", 2, 21, 5);
            Bills.Save(fx, "B2", Day, "T2", "MEALS", 1, 118, 18);
            billsMade = true;
        }

        /// <summary>
        /// The forms take their dates as dd/MM/yyyy strings, and the report headers echo them in
        /// the same form.
        /// </summary>
        static string D(DateTime d) { return d.ToString("dd/MM/yyyy"); }

        static string[] Rows(string spool)
        {
            // Skips to the first "TABLE " line, then Skip(2) drops that line and the column-name
            // line that follows it. It takes data lines until END, another TABLE or a SUBREPORT
            // line, so only the first table counts. A spool with no TABLE line gives an empty
            // array.
            return spool.Split(new[] { Environment.NewLine }, StringSplitOptions.None).SkipWhile(l => !l.StartsWith("TABLE ")).Skip(2).TakeWhile(l => l != "END" && !l.StartsWith("TABLE ") && !l.StartsWith("SUBREPORT")).ToArray();
        }

        [Fact]
        public void IniValuesWrittenThroughIniFileAreReadBack()
        {
            // PD is written twice; the fresh IniFile must read the last value. A missing key or a
            // missing section both read back as an empty string.
            var ini = new POS.Class.IniFile("C:\\JALNOREX\\SELVARA.ini");
            ini.IniWriteValue("AJB", "PD", "Y");
            ini.IniWriteValue("AJB", "PDTEXT1", "WELCOME");
            ini.IniWriteValue("AJB", "PD", "N");
            var again = new POS.Class.IniFile("C:\\JALNOREX\\SELVARA.ini");
            Assert.Equal("N", again.IniReadValue("AJB", "PD"));
            Assert.Equal("WELCOME", again.IniReadValue("AJB", "PDTEXT1"));
            Assert.Equal("", again.IniReadValue("AJB", "NOKEY"));
            Assert.Equal("", again.IniReadValue("OTHER", "PD"));
        }

        Form PeriodSale(DateTime from, DateTime to, string cust, string gst)
        {
            var f = new SaleReportFormPD();
            // The second argument is passed empty. cust and gst go straight through as the
            // customer mode and the ALL/GST branch.
            f.PDData(D(from), "", D(to), cust, Fx.Session, PosFixture.Firm, gst);
            return Ui.Show(f);
        }

        /// <summary>PDData pattern: bills joined with their customer, sorted by the digits of the bill number (B2 before B10);
        /// the GSTIN branch keeps only customers with a GSTIN; a range before the bills gives none.</summary>
        [Fact]
        public void PeriodSaleReportPrintsBillsInNumberOrderAndFilters()
        {
            // A Day-to-Day range takes in both bills saved by the constructor.
            string spool = PrintViewer(PeriodSale(Day, Day, "WC", "ALL"));
            Assert.Contains("REPORT: SaleReportPdWC", spool);
            Assert.Contains("PARAMETER Header = SALE(ALL) FROM " + D(Day) + " TO " + D(Day), spool);
            string[] rows = Rows(spool);
            Assert.Equal(2, rows.Length);
            Assert.Contains("\tB2\t", rows[0]);
            Assert.Contains("\tB10\t", rows[1]);
            Assert.All(rows, r => Assert.Contains("Walk In", r));
            // The constructor's bills belong to a customer without a GSTIN, so the GST branch
            // leaves no rows.
            Assert.Empty(Rows(PrintViewer(PeriodSale(Day, Day, "WC", "GST"))));
            // This range ends five days before Day, so neither bill falls inside it.
            Assert.Empty(Rows(PrintViewer(PeriodSale(Day.AddDays(-10), Day.AddDays(-5), "WC", "ALL"))));
            Assert.Empty(Boxes.Texts);
        }

        /// <summary>DATA(ComboBox...) pattern: tables sort by number (T2 before T10); a table range picks by number (T1 to T10 holds T2).</summary>
        [Fact]
        public void TableWiseBillsSortByTableNumberAndFilterByRange()
        {
            // DATA takes ComboBox controls rather than strings, so each bound is wrapped in a
            // throwaway box holding only its Text.
            ComboBox C(string t) { return new ComboBox { Text = t }; }
            var all = new TableWiseBillForm();
            // Empty table bounds select every table.
            all.DATA(C(""), C(""), D(Day), D(Day), C(PosFixture.Pos), Fx.Session, PosFixture.Firm);
            string[] rows = Rows(PrintViewer(Ui.Show(all)));
            Assert.Equal(2, rows.Length);
            // Rows start with the bill number. B2 sits on T2 and B10 on T10, so table-number order
            // puts B2 first.
            Assert.StartsWith("B2\t", rows[0]);
            Assert.StartsWith("B10\t", rows[1]);
            var one = new TableWiseBillForm();
            one.DATA(C("T2"), C("T2"), D(Day), D(Day), C(PosFixture.Pos), Fx.Session, PosFixture.Firm);
            rows = Rows(PrintViewer(Ui.Show(one)));
            Assert.Single(rows);
            Assert.Contains("\tT2\t", rows[0]);
            var range = new TableWiseBillForm();
            // As text, "T2" sorts after "T10" and would fall outside T1..T10. Only a numeric
            // comparison gives both T2 and T10, which is 2 rows.
            range.DATA(C("T1"), C("T10"), D(Day), D(Day), C(PosFixture.Pos), Fx.Session, PosFixture.Firm);
            Assert.Equal(2, Rows(PrintViewer(Ui.Show(range))).Length);
        }

        /// <summary>GSTR-3B outward supplies: TIGST is the integrated tax (VAT) of the IGST bills less that of the IGST credit notes.</summary>
        [Fact]
        public void Gstr3bOutwardSuppliesSumTheIntegratedTax()
        {
            // Twenty days before Day, so these rows lie outside every other test's range.
            var day = Day.AddDays(-20);
            // IGST bill: taxable 100.00, tax 18.00. The credit note below takes back 50.00 and
            // 9.00, so the report should give 100-50 = 50.00 and 18-9 = 9.00.
            Db.Query("insert into APOS_Billing(Bill_No,POS_Code,Date,Tax_Code,Taxable_Amt,VAT,VT_Value,ST_Value,CessAmt,NonTax_Amt,Bill_Status,Sett_Type,Session,Firm) values('G1',@p,@d,'IGST18','100.00','18.00','0','0','0','0','Paid','Bill',@s,@f)",
                "@p", PosFixture.Pos, "@d", day, "@s", Fx.Session, "@f", PosFixture.Firm);
            Db.Query("insert into APOS_Credit(Bill_No,POS_Code,Date,Tax_Code,Taxable_Amt,VAT,VT_Value,ST_Value,CessAmt,NonTax_Amt,Bill_Status,Session,Firm) values('G1',@p,@d,'IGST18','50.00','9.00','0','0','0','0','Paid',@s,@f)",
                "@p", PosFixture.Pos, "@d", day, "@s", Fx.Session, "@f", PosFixture.Firm);
            var f = new GSTR3BFORM();
            f.DATA(D(day), D(day), "OS", Fx.Session, PosFixture.Firm, PosFixture.Pos);
            string spool = PrintViewer(Ui.Show(f));
            Assert.Contains("PARAMETER TTAXAMT = 50.00", spool);
            Assert.Contains("PARAMETER TIGST = 9.00", spool);
        }

        /// <summary>An invoice mail that cannot go out (no sender in AJB.ini) reports "MAIL NOT SEND".</summary>
        [Fact]
        public void InvoiceMailThatFailsReportsMailNotSend()
        {
            // The sixth argument is empty and the last names the document kind. The call returns
            // its status as a string instead of throwing.
            Assert.Equal("MAIL NOT SEND", POS.Class.SENDIM.SendMail("B2", D(Day), PosFixture.Firm, PosFixture.Pos, "guest@example.com", "", "BILL"));
        }

        /// <summary>DATA(strings) pattern with no transfers in range: the register still prints, empty, with its header.</summary>
        [Fact]
        public void TransferIssueRegisterWithNoTransfersPrintsEmpty()
        {
            var f = new TRANSFERISSUEDETAIL();
            f.DATA(PosFixture.Location, D(Day), D(Day), Fx.Session, PosFixture.Firm);
            string spool = PrintViewer(Ui.Show(f));
            Assert.Contains("REPORT: TIREGISTER", spool);
            Assert.Contains("PARAMETER HEADER = TRANSFER ISSUE FROM " + D(Day) + " TO " + D(Day), spool);
            Assert.Empty(Rows(spool));
        }

        /// <summary>The launcher reads firm, session and date from its owner's caption and opens the daily sale report.
        /// (Its "WOC" branch selects APOS_BillPrint columns from APOS_Billing alone and fails: see coord/tests-failures.txt.)</summary>
        [Fact]
        public void DailySaleReportLauncherOpensTheDailyReport()
        {
            // Caption builds the owner's title from the date. The owner is shown before the
            // launcher opens so the launcher can read that title when it loads.
            var owner = new Form { Text = Caption(D(Day)) };
            owner.Show();
            var l = Ui.Show(new DailySaleReport(), owner);
            Assert.Equal(PosFixture.Pos, Ui.Get<ComboBox>(l, "cmbPOS").Text);
            Assert.Equal(D(Day), Ui.Get<DateTimePicker>(l, "dateFROM").Text);
            Ui.Get<ComboBox>(l, "cmbMode").Text = "Daily";
            Ui.Get<ComboBox>(l, "cmbCust").Text = "WC";
            // OpenReport is called by name, so the launcher's own code picks the report form from
            // cmbMode and cmbCust.
            Ui.Call(l, "OpenReport");
            var report = Ui.Open<SaleReportForm>();
            Assert.NotNull(report);
            // Lets the newly opened report run its pending UI work before its fields are read and
            // it is printed.
            Ui.Pump(() => false, 1);
            Assert.Equal(PosFixture.Firm, Ui.Get<string>(report, "firm"));
            Assert.Equal(Fx.Session, Ui.Get<string>(report, "session"));
            Assert.Equal(2, Rows(PrintViewer(report)).Length);
        }

        /// <summary>Quantity On Hand's launcher hands QOHCodeForm the location it takes, so the location's items are listed.</summary>
        [Fact]
        public void QuantityOnHandLauncherListsTheLocationsItems()
        {
            // One item at the fixture location, so the listing should hold exactly this row.
            Db.Query("insert into APOS_PurchaseMaster(Item_Code,Item_Description,UOM,Opening_Balance,QOH,FQOH,MRP,Purchase_Cost,Location,Firm) values('00001','QOH RICE','KG','10','7','0','50','40',@l,@f)", "@l", PosFixture.Location, "@f", PosFixture.Firm);
            var owner = new Form { Text = Caption(D(Day)) };
            owner.Show();
            Ui.Call(Ui.Show(new QuantityonHand(), owner), "OpenReport");
            var report = Ui.Open<QOHCodeForm>();
            Assert.NotNull(report);
            Ui.Pump(() => false, 1);
            string[] rows = Rows(PrintViewer(report));
            Assert.Single(rows);
            Assert.Contains("QOH RICE", rows[0]);
        }

        /// <summary>The purchase return register selects Pur_Cost and Tax_Amt as two columns, each with its own value.</summary>
        [Fact]
        public void PurchaseReturnRegisterShowsCostAndTaxAmount()
        {
            Db.Query("insert into APOS_Return(S_No,POS_Code,Reference_No,Date,Item_Code,Item_Description,Quantity,Pur_Cost,Tax_Amt,Session,Firm) values('1',@p,'R1',@d,'00001','RICE','1','90.00','4.50',@s,@f)",
                "@p", PosFixture.Pos, "@d", Day, "@s", Fx.Session, "@f", PosFixture.Firm);
            var f = new PurRegReturnForm();
            f.TXTDATA(PosFixture.Pos, D(Day), D(Day), Fx.Session, PosFixture.Firm);
            string spool = PrintViewer(Ui.Show(f));
            // The column names are the line after TABLE. Looking up each index by name means a
            // select that put one value in both columns fails here, whatever the column order.
            string[] cols = spool.Split(new[] { Environment.NewLine }, StringSplitOptions.None).SkipWhile(l => !l.StartsWith("TABLE ")).ElementAt(1).Split('\t');
            string[] row = Rows(spool).Single().Split('\t');
            Assert.Equal("90.00", row[Array.IndexOf(cols, "Pur_Cost")]);
            Assert.Equal("4.50", row[Array.IndexOf(cols, "Tax_Amt")]);
        }

        /// <summary>Pending quotations between Q1 and Q2 are Q1 and Q2 by number, not Q10, which lies between them as text.</summary>
        [Fact]
        public void PendingQuotationRangeComparesOrderNumbersAsNumbers()
        {
            // Q1, Q2 and Q10 each get a booking, a print row and a customer-order row, so the
            // report's joins find all three.
            foreach (string no in new[] { "1", "2", "10" })
            {
                Db.Query("insert into APOS_OrderBooking(S_No,Order_No,Prefix,Item_Code,Item_Description,Quantity,Date,POS_Code,Order_Status,Order_Type,Cust_Code,Session,Firm) values('1',@o,'Q','00001','TEA','1',@d,@p,'Pending','Q-Quotation','C90001',@s,@f)",
                    "@o", "Q" + no, "@d", Day, "@p", PosFixture.Pos, "@s", Fx.Session, "@f", PosFixture.Firm);
                Db.Query("insert into APOS_OrderPrint(Order_No,Prefix,Amount,Date,POS_Code,Order_Status,Order_Type,Session,Firm) values(@o,'Q','21',@d,@p,'Pending','Q-Quotation',@s,@f)",
                    "@o", "Q" + no, "@d", Day, "@p", PosFixture.Pos, "@s", Fx.Session, "@f", PosFixture.Firm);
                Db.Query("insert into APOS_CustOrder(Order_No,Cust_Code,OB_Date,OD_Date,POS_Code,Session,Firm) values(@o,'C90001',@d,@d,@p,@s,@f)",
                    "@o", "Q" + no, "@d", Day, "@p", PosFixture.Pos, "@s", Fx.Session, "@f", PosFixture.Firm);
            }
            var f = new PENDINGQEFORM();
            // As text, "Q10" falls between "Q1" and "Q2"; a numeric range from 1 to 2 must leave
            // it out.
            f.DATA(new ComboBox { Text = PosFixture.Pos }, D(Day), D(Day), new ComboBox { Text = "Pending" }, "Q1", "Q2", Fx.Session, PosFixture.Firm);
            string[] rows = Rows(PrintViewer(Ui.Show(f)));
            Assert.Equal(2, rows.Length);
            Assert.StartsWith("Q1\t", rows[0]);
            Assert.StartsWith("Q2\t", rows[1]);
        }

        /// <summary>The GST input CDNR summary reads its dd/MM/yyyy dates as day/month/year, as its other sections do, on a month-first machine too.</summary>
        [Fact]
        public void GstInputCdnrReadsDayFirstDatesOnAMonthFirstMachine()
        {
            // Day 20 cannot be a month, so reading the date string month-first cannot give back
            // this day.
            var day = new DateTime(2025, 1, 20);
            Db.Query("insert into APOS_Supplier_Master(Supplier_Code,Supplier_Name,LST_No) values('S1','GOOD FOODS','29ABCDE1234F1Z5')");
            Db.Query("insert into APOS_RTotal(Reference_No,Amount) values('CN1','100')");
            Db.Query("insert into APOS_Return(S_No,POS_Code,Reference_No,Date,Supplier_Code,Item_Code,Item_Description,Quantity,Session,Firm) values('1',@p,'CN1',@d,'S1','00001','RICE','1',@s,@f)",
                "@p", PosFixture.Pos, "@d", day, "@s", Fx.Session, "@f", PosFixture.Firm);
            // Switches the test thread to a month-first culture before the form parses its date
            // strings.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            var f = new GSTPURCHASE();
            f.DATA(D(day), D(day), "CDNR", Fx.Session, PosFixture.Firm, PosFixture.Pos, PosFixture.Location);
            Assert.Contains("\tCN1\t", Rows(PrintViewer(Ui.Show(f))).Single());
        }

        /// <summary>VSFORM for Uttar Pradesh, all tills: each of VSREPORTR's five subreports gets its table of the bills.</summary>
        [Fact]
        public void VatSatReportForUttarPradeshFillsEverySubreport()
        {
            // The chosen state steers which report is built; the finally removes it so that later
            // tests see no state row.
            Db.Query("insert into APOS_ChooseState(State) values(@s)", "@s", "UP-UTTAR PRADESH");
            try
            {
                var f = new VSFORM();
                // A single space as the till text selects all tills.
                f.DATA(new ComboBox { Text = " " }, D(Day), D(Day), Fx.Session, PosFixture.Firm);
                string spool = PrintViewer(Ui.Show(f));
                Assert.Contains("REPORT: VSREPORTR", spool);
                // Six tables of 2 rows each: the main table plus the five subreports, each holding
                // the constructor's two bills.
                Assert.Equal(6, spool.Split(new[] { Environment.NewLine }, StringSplitOptions.None).Count(l => l.StartsWith("TABLE ") && l.EndsWith(" ROWS 2")));
                Assert.Empty(Boxes.Texts);
            }
            finally { Db.Query("delete from APOS_ChooseState"); }
        }

        /// <summary>Daily tax collection for Uttarakhand, all counters, non-VS tax: CrystalReport2 gets NTTAX as on one counter.</summary>
        [Fact]
        public void DailyTaxCollectionForUttarakhandAllCountersSetsNtTax()
        {
            Db.Query("insert into APOS_ChooseState(State) values(@s)", "@s", "UK-UTTARAKHAND");
            try
            {
                var f = new TaxCollectionDailyForm();
                // An empty counter selects all counters, and the two constructor bills give 2
                // rows.
                f.TXTDATA("", D(Day), D(Day), Fx.Session, PosFixture.Firm);
                string spool = PrintViewer(Ui.Show(f));
                Assert.Contains("REPORT: CrystalReport2", spool);
                Assert.Contains("PARAMETER NTTAX = 0.00", spool);
                Assert.Equal(2, Rows(spool).Length);
                Assert.Empty(Boxes.Texts);
            }
            finally { Db.Query("delete from APOS_ChooseState"); }
        }
    }
}

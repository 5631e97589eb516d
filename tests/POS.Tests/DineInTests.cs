/*
 * Drives the dine-in billing forms end to end by calling their event handlers, then checks what
 * they write to the form fields, the database and the print spool files. Each test starts with
 * OpenTable, which signs in, creates the two shared items on first use, seeds the table row and
 * opens the table's order form from the floor. Add, Tender and Customer then step through the
 * order, and the saved rows are read back through Db. Settings a test switches on, such as
 * attributes, round-off rules, print flags and tax structures, are undone in its finally block.
 * Dispose deletes the bills of every table whose name starts with D or R.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>Dine-in billing from the POS Billing menu: floor, table, touch order, KOT, tender in PAYMENTMODE, bill.</summary>
    public class DineInTests : PosTest
    {
        /// <summary>
        /// Static, so the item codes survive across the per-test instances that xUnit creates: the
        /// first OpenTable call creates the items and every later test reuses them. Null means the
        /// items are not made yet.
        /// </summary>
        static string paneer, coffee;
        /// <summary>
        /// Set by every OpenTable call to the floor form that call opened. Tests use it after
        /// closing a table to find the table's button again and reopen it.
        /// </summary>
        Table floor;

        public DineInTests(PosFixture fx) : base(fx) { }

        /// <summary>Removes the bills these tests saved, so the report tests still see only their own.</summary>
        public override void Dispose()
        {
            // The base cleanup runs first, and then the bill rows are removed. Every table these
            // tests use is named D… or R…, so the two LIKE patterns catch each bill they saved.
            base.Dispose();
            // The bill numbers are read into rows before any delete runs. Each bill is then
            // removed from its line, header and customer tables.
            foreach (System.Data.DataRow r in Db.Query("select Bill_No from APOS_BillPrint where BTableNo like 'D%' or BTableNo like 'R%'").Rows)
            {
                foreach (string t in new[] { "APOS_Billing", "APOS_BillPrint", "APOS_CustBill" })
                    Exec("delete from " + t + " where Bill_No=@b", "@b", r[0]);
                // The day book entry is tied to the bill only through its narration, which holds
                // the bill number, so it is matched on that.
                Exec("delete from APOS_DayBook_Management where Narration=@b", "@b", r[0]);
            }
            // Drops the credit posted to the customer that the credit-bill test creates, so
            // another run starts with an empty account.
            Exec("delete from APOS_AR_CustSettlement where Cust_Code='DC001'");
        }

        /// <summary>An item saved through the item master; returns its code.</summary>
        string Item(Login login, string name, string rate, string tax)
        {
            // The item master is shown as an MDI child of the signed-in shell.
            var im = Ui.Show(new ItemMaster { MdiParent = login });
            // The code is read from the form before saving, because the form fills in the new
            // item's code itself; that value is what this method returns and what the assertion
            // below looks up.
            string code = Ui.Get<TextBox>(im, "txtICode").Text;
            // Each pair is a control name and the text to put in it. The group and category are
            // always DINE and the unit NOS, while the sales and purchase tax both take the given
            // tax code.
            foreach (var kv in new[] { ("txtDescription", name), ("cmbIGroup", "DINE"), ("cmbICategory", "DINE"), ("cmbUOM", "NOS"), ("cmbSTCODE", tax), ("cmbPurcTax", tax), ("txtMRP", rate), ("txtRate", rate) })
                Ui.Get<Control>(im, kv.Item1).Text = kv.Item2;
            // the item's rate, tax and activity at each sale point
            foreach (DataGridViewRow r in Ui.Get<DataGridView>(im, "dgvPOSACTIVE").Rows)
                if (!r.IsNewRow) { r.Cells[1].Value = rate; r.Cells[2].Value = tax; r.Cells[3].Value = true; }
            // The save handler is called directly rather than through a button press.
            Ui.Click(im, "btnSave_Click");
            im.Dispose();
            // Proves the save reached the database: the description stored under the read code
            // must equal the name given.
            Assert.Equal(name, Db.Scalar("select Description from APOS_Item_Master where Item_Code=@c", "@c", code));
            return code;
        }

        /// <summary>Sign in, POS Billing menu, the dashboard's table button, then the table's button on the floor.</summary>
        SALETABLETOUCH OpenTable(string table, out Login login)
        {
            // login is both returned through the out parameter and used as the shell whose menu
            // opens the dashboard.
            var shell = login = SignIn();
            // Runs only for the first test in the class. It creates a 250 item and a 120 item,
            // taxed at 5% and 18%.
            if (paneer == null)
            {
                paneer = Item(login, "DINE PANEER", "250", "GST5");
                coffee = Item(login, "DINE COFFEE", "120", "GST18");
                // Messages the item master raised are cleared, so later asserts on Boxes.Texts see
                // only the order's messages.
                Boxes.Texts.Clear();
            }
            // Inserts the table only when it is missing, so a rerun or a second open of the same
            // table does not duplicate it. Every such row gets type AC, floor Ground and waiter
            // W1.
            if (Db.Scalar("select TableNo from APOS_Table where TableNo=@t", "@t", table) == null)
                Exec("insert into APOS_Table(TableNo,TableType,Floor,WaiterId) values(@t,'AC','Ground','W1')", "@t", table);
            // Opened returns the dashboard that this click creates, not one left open by an
            // earlier test.
            var dash = Opened<SaleDashBoard>(() => Ui.Click(shell, "saleDashboardToolStripMenuItem_Click"));
            floor = Opened<Table>(() => Ui.Click(dash, "btnTABLE_Click"));
            // The condition is never true, so Pump runs for its whole limit of 1, which gives the
            // floor time to build its table buttons before they are searched.
            Ui.Pump(() => false, 1);
            // The table's button is found by a caption that begins with the table name.
            var button = Ui.Get<FlowLayoutPanel>(floor, "flowLayoutPanel1").Controls.Cast<Control>().First(b => b.Text.StartsWith(table));
            var stt = Opened<SALETABLETOUCH>(() => Ui.Call(floor, "OnButtonClick", button, EventArgs.Empty));
            // If the click opened no order form, Opened returned null. The failure then lists the
            // message boxes shown, which usually say why.
            Assert.True(stt != null, "the table did not open; messages: " + string.Join(" | ", Boxes.Texts));
            // Lets the order form finish loading, for example an order already saved for the
            // table, before the test reads it.
            Ui.Pump(() => false, 1);
            return stt;
        }

        /// <summary>The form of type T that the action opens (not one a test before left open).</summary>
        static T Opened<T>(Action action) where T : Form
        {
            // Forms of type T open before the action are remembered, so a form an earlier test
            // left open is never taken for the new one.
            var before = Application.OpenForms.OfType<T>().ToList();
            action();
            T f = null;
            // Pumps up to its limit of 20 until an open T appears that was not in the earlier
            // list, storing it in f. If none appears, f stays null and the caller decides whether
            // that is a failure.
            Ui.Pump(() => (f = Application.OpenForms.OfType<T>().FirstOrDefault(x => !before.Contains(x))) != null, 20);
            return f;
        }

        static void Exec(string sql, params object[] nameValues)
        {
            // The application's data-access class is used only to get the connection string, so
            // the test writes to the same database the forms use.
            var dlac = new DataLAccess();
            dlac.CreateConnection();
            // A fresh connection per call, closed when the using block ends, so no transaction or
            // connection carries over between statements.
            using (var con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString))
            using (var cmd = new System.Data.SqlClient.SqlCommand(sql, con))
            {
                for (int i = 0; i < nameValues.Length; i += 2) cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1]);
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Enters an item as a cashier would: the code goes into the description box and Enter is
        /// sent to its key handler, which looks the item up and adds it to the order.
        /// </summary>
        static void Add(SALETABLETOUCH stt, string code)
        {
            // Adding the same code again raises that line's quantity rather than adding a second
            // row; the KOT test sees one row of quantity 2.
            stt.txtDescription.Text = code;
            Ui.Call(stt, "txtDescription_KeyDown", stt.txtDescription, new KeyEventArgs(Keys.Enter));
        }

        static string Text(Form f, string name) => Ui.Get<Control>(f, name).Text;

        /// <summary>
        /// Presses the order form's tender button and returns the payment form it opens. It fails
        /// with the messages shown when the form refuses, as it does for an order with no items.
        /// </summary>
        PAYMENTMODE Tender(SALETABLETOUCH stt)
        {
            var pm = Opened<PAYMENTMODE>(() => Ui.Click(stt, "btnTENDER_Click"));
            Assert.True(pm != null, "PAYMENTMODE did not open; messages: " + string.Join(" | ", Boxes.Texts));
            return pm;
        }

        /// <summary>F1 in PAYMENTMODE opens ListofUser; double-clicking the customer's row takes it.</summary>
        static void Customer(PAYMENTMODE pm, string code)
        {
            // F1 on the payment form opens the customer list. Opened makes sure the list returned
            // is the one this key press created.
            var help = Opened<ListofUser>(() => Ui.Call(pm, "PAYMENTMODE_KeyDown", pm, new KeyEventArgs(Keys.F1)));
            var grid = Ui.Get<DataGridView>(help, "dgvHELP");
            // Rows are matched on the text shown in the first column, the customer code. First
            // throws if the code is not listed.
            var row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].FormattedValue.ToString() == code);
            // The current cell is moved to the chosen row before the double-click is sent, so the
            // form has that row selected when its handler runs.
            grid.CurrentCell = row.Cells[0];
            // Column index -1 marks a row-header click. The mouse arguments give the left button
            // with two clicks.
            Ui.Call(help, "dataGridView1_RowHeaderMouseDoubleClick", grid, new DataGridViewCellMouseEventArgs(-1, row.Index, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
        }

        /// <summary>Two items of 5% and 18% GST (rates include tax): the lines' taxable value is rate*100/(100+GST), tax the rest, split
        /// half SGST half CGST; the bill saved from PAYMENTMODE's cash tender carries the totals, the balance, the day book receipt,
        /// and the table's order is closed so the floor shows it free.</summary>
        [Fact]
        public void CashBillFromTheTableIsSavedWithItsTaxes()
        {
            // The D1 table is used only by this test, so the bill query below expects a single
            // bill for it.
            var stt = OpenTable("D1", out _);
            Add(stt, paneer);
            Add(stt, coffee);
            // 250 + 120 = 370. The messages go into the failure text, because a refused item
            // leaves the total short.
            Assert.True(Text(stt, "txtNAmount") == "370.00", Text(stt, "txtNAmount") + "; messages: " + string.Join(" | ", Boxes.Texts));
            // 250 × 100 / 105 = 238.10 and 120 × 100 / 118 = 101.70.
            Assert.Equal("339.80", Text(stt, "txtTAXAMT"));   // 238.10 + 101.70
            Assert.Equal("30.20", Text(stt, "txtTAX"));       // 11.90 + 18.30
            // The KOT is saved before tendering, so the bill closes a saved order; the test checks
            // that later by looking for status C.
            Ui.Click(stt, "btnKORDER_Click");
            var pm = Tender(stt);
            // The payment form shows the order total in label43.
            Assert.Equal("370.00", Text(pm, "label43"));
            Ui.Get<TextBox>(pm, "txtTENDER").Text = "500";
            // Tendering 500 against 370 leaves the 130.00 balance checked below. No message box
            // may appear.
            Ui.Click(pm, "btnTENDER_Click");
            Assert.Empty(Boxes.Texts);

            // Single fails the test if the tender saved more than one bill, or none, for D1.
            var bill = Db.Query("select * from APOS_BillPrint where BTableNo='D1'").Rows.Cast<System.Data.DataRow>().Single();
            string billNo = bill["Bill_No"].ToString();
            // Each expected value matches the column at the same place in the second array. Tax
            // 30.20 splits into 15.10 SGST and 15.10 CGST, and 500 − 370 = 130.00 balance. The
            // total is already whole, so the round-off is 0.00.
            Assert.Equal(new[] { "370.00", "339.80", "30.20", "15.10", "15.10", "Cash", "370.00", "500", "130.00", "0.00", "Paid" },
                new[] { "Amount", "Taxable_Amt", "VAT", "VT_Value", "ST_Value", "Sett_Mode", "Cash", "Tender_Amt", "Bal_Amt", "Round_Value", "Bill_Status" }.Select(c => bill[c].ToString()));
            var lines = Db.Query("select Item_Code,Taxable_Amt,VAT,VT_Value,NetAmount from APOS_Billing where Bill_No=@b order by S_No", "@b", billNo);
            // Each line's columns are joined by spaces. Paneer is 238.1 taxable and 11.9 tax, with
            // 5.95 half-tax. Coffee is 101.7 taxable and 18.3 tax, with 9.15 half-tax.
            Assert.Equal(new[] { paneer + " 238.1 11.9 5.95 250.00", coffee + " 101.7 18.3 9.15 120.00" },
                lines.Rows.Cast<System.Data.DataRow>().Select(r => string.Join(" ", r.ItemArray)));
            // The day book receipt is linked to the bill only through its Narration holding the
            // bill number.
            Assert.Equal("370.00", Db.Scalar("select Amount from APOS_DayBook_Management where Narration=@b and DayBook_Type='Receipt'", "@b", billNo));
            // The KOT order for D1 is marked C and points at this bill, and no order for D1 is
            // left at P, which is what frees the table on the floor.
            Assert.Equal("C", Db.Scalar("select Order_Status from APOS_OrderPrint where TableNo='D1' and OPBillNo=@b", "@b", billNo));
            Assert.Null(Db.Scalar("select Order_No from APOS_OrderPrint where TableNo='D1' and Order_Status='P'"));
            // Settling may close the order form. If it is still open, its item grid must be empty.
            Assert.Equal(0, stt.IsDisposed ? 0 : Ui.Get<DataGridView>(stt, "dgvITEM").Rows.Count);
        }
    
        /// <summary>The KOT writes the order (header and lines, status P); closing and opening the table again loads the same lines,
        /// and the floor shows the table taken.</summary>
        [Fact]
        public void KotIsSavedAndReloadsWithTheTable()
        {
            var stt = OpenTable("D2", out _);
            Add(stt, paneer);
            // The same item twice is one line of quantity 2: 2 × 250 = 500.00 total, and 500 × 100
            // / 105 = 476.19 taxable, stored as 476.2.
            Add(stt, paneer);
            Ui.Click(stt, "btnKORDER_Click");
            Assert.Empty(Boxes.Texts);
            // A KOT leaves the order at status P, which is how the floor knows the table is taken.
            string order = Db.Scalar("select Order_No from APOS_OrderPrint where TableNo='D2' and Order_Status='P'");
            Assert.Equal("500.00", Db.Scalar("select Amount from APOS_OrderPrint where Order_No=@o", "@o", order));
            Assert.Equal(paneer + " 2 476.2", string.Join(" ", Db.Query("select Item_Code,Quantity,Taxable_Amt from APOS_OrderBooking where Order_No=@o", "@o", order).Rows[0].ItemArray));

            // Closing the form leaves the order saved. The floor then paints the table's button
            // red, meaning taken.
            Ui.Click(stt, "btnCLS_Click");
            var button = Ui.Get<FlowLayoutPanel>(floor, "flowLayoutPanel1").Controls.Cast<Control>().First(b => b.Text.StartsWith("D2"));
            Assert.Equal(System.Drawing.Color.Red, button.BackColor);
            // Reopening the taken table must load the saved order: the same order number, the
            // 500.00 total and its single line.
            var again = Opened<SALETABLETOUCH>(() => Ui.Call(floor, "OnButtonClick", button, EventArgs.Empty));
            Ui.Pump(() => false, 1);
            Assert.Equal(order, Text(again, "txtOrderNo"));
            Assert.Equal("500.00", Text(again, "txtNAmount"));
            Assert.Equal(1, Ui.Get<DataGridView>(again, "dgvITEM").Rows.Count);
        }

        /// <summary>A ticket saved with KOT series on, opened with it off and saved again by Save Order and by KOT, keeps the
        /// ticket type of its header in its lines.</summary>
        [Fact]
        public void KotEditedWithKotSeriesOffKeepsItsType()
        {
            // The KOT Series attribute is switched on for this firm and this machine only. The
            // finally block deletes it whatever the outcome.
            Exec("insert into APOS_Attributes(Active,Attributes,Firm,Machine_Name) values('True','KOT Series',@f,@m)", "@f", PosFixture.Firm, "@m", Environment.MachineName);
            try
            {
                var stt = OpenTable("DE", out _);
                Add(stt, coffee);
                Ui.Click(stt, "btnKORDER_Click");
                // With the series on, the KOT's header carries OPType STT-Kot. A null here means
                // the KOT was not saved in that series.
                string kot = Db.Scalar("select Order_No from APOS_OrderPrint where TableNo='DE' and Order_Status='P' and OPType='STT-Kot'");
                Assert.True(kot != null, string.Join(" | ", Boxes.Texts));
                // The attribute is switched off before the table is reopened, so the saves below
                // run with the series off against a ticket made with it on.
                Exec("update APOS_Attributes set Active='False' where Attributes='KOT Series'");
                Ui.Click(stt, "btnCLS_Click");
                var button = Ui.Get<FlowLayoutPanel>(floor, "flowLayoutPanel1").Controls.Cast<Control>().First(b => b.Text.StartsWith("DE"));
                var again = Opened<SALETABLETOUCH>(() => Ui.Call(floor, "OnButtonClick", button, EventArgs.Empty));
                Ui.Pump(() => false, 1);
                Assert.Equal(kot, Text(again, "txtOrderNo"));
                // The order is saved once with Save Order and once with KOT, each time after
                // adding a paneer line.
                foreach (string save in new[] { "btnSORDER_Click", "btnKORDER_Click" })
                {
                    Add(again, paneer);
                    Ui.Click(again, save);
                    // Every line of the ticket, old and new, must carry the single type pair K-KOT
                    // and STT-Kot. DISTINCT makes any line saved with another type show up as a
                    // second pair.
                    Assert.Equal(new[] { "K-KOT STT-Kot" }, Db.Query("select distinct Order_Type,OBType from APOS_OrderBooking where Order_No=@o and TableNo='DE'", "@o", kot)
                        .Rows.Cast<System.Data.DataRow>().Select(r => r[0] + " " + r[1]));
                }
            }
            finally { Exec("delete from APOS_Attributes where Attributes='KOT Series'"); }
        }

        /// <summary>Round-off of the bill total on its paise against RoundOffValue 50: Low only rounds down below it, Both rounds up at or
        /// above it, High leaves an amount below it as it is; the bill carries the round-off.</summary>
        [Theory]
        [InlineData("Low", "120.40", "120.00", "-0.40")]
        [InlineData("Both", "120.60", "121.00", "0.40")]
        [InlineData("High", "120.40", "120.40", "0.00")]
        public void RoundOffFollowsItsRule(string rule, string rate, string amount, string round)
        {
            // All round-off rules are removed so that only this case's rule applies. Tax round-off
            // is 0, the threshold is 50 paise, and Value_Type is the rule under test.
            Exec("delete from APOS_RoundOff");
            Exec("insert into APOS_RoundOff(RoundOffTax,RoundOffValue,Tax_Type,Value_Type) values('0','50','',@v)", "@v", rule);
            try
            {
                // RLow, RBoth and RHigh start with R, so Dispose removes their bills.
                string table = "R" + rule;
                var stt = OpenTable(table, out Login login);
                // One item per rule at the case's inclusive price, created after sign-in because
                // the item master needs the shell.
                string code = Item(login, "DINE SOUP " + rule, rate, "GST5");
                Boxes.Texts.Clear();
                Add(stt, code);
                // Low at 120.40: 40 paise is below 50, so the total rounds down to 120.00. Both at
                // 120.60: 60 is at or above 50, so it rounds up to 121.00. High at 120.40: below
                // 50, so it stays 120.40.
                Assert.True(Text(stt, "txtNAmount") == amount, Text(stt, "txtNAmount") + "; messages: " + string.Join(" | ", Boxes.Texts));
                var pm = Tender(stt);
                // Tendering with no amount typed, the saved bill must carry the rounded amount and
                // the signed difference, for example 120.00 and −0.40.
                Ui.Click(pm, "btnTENDER_Click");
                var bill = Db.Query("select Amount,Round_Value from APOS_BillPrint where BTableNo=@t", "@t", table).Rows[0];
                Assert.Equal(amount + " " + round, bill[0] + " " + bill[1]);
            }
            finally { Exec("delete from APOS_RoundOff"); }
        }

        /// <summary>Tender with no item is refused before PAYMENTMODE opens; an emptied quantity in the quantity override is refused and the line stays.</summary>
        [Fact]
        public void TenderWithoutItemsAndEmptyQuantityAreRefused()
        {
            var stt = OpenTable("D3", out _);
            // Tendering an empty order must be stopped with a message before any payment form
            // opens.
            Ui.Click(stt, "btnTENDER_Click");
            Ui.Pump(() => false, 1);
            Assert.Equal(new[] { "ORDER NO. SHOULDN'T EMPTY" }, Boxes.Texts);
            Assert.Empty(Application.OpenForms.OfType<PAYMENTMODE>());

            Add(stt, coffee);
            // The quantity override acts on the line just added, the coffee line.
            var qo = Opened<QUANTITYOVERRIDE>(() => Ui.Click(stt, "btnQTYOVER_Click"));
            Ui.Get<TextBox>(qo, "txtVALUE").Text = "";
            // Clearing the value and pressing OK must raise ENTER QUANTITY and leave the line
            // untouched: quantity 1 in column 4 and a total of 120.00.
            Ui.Click(qo, "btnOK_Click");
            Assert.Contains("ENTER QUANTITY", Boxes.Texts);
            Assert.Equal("1", Ui.Get<DataGridView>(stt, "dgvITEM")[4, 0].FormattedValue.ToString());
            Assert.Equal("120.00", Text(stt, "txtNAmount"));
        }
    
        /// <summary>Credit to a customer picked with F1 in ListofUser: the bill is Pending with the amount on the customer's account
        /// (AR settlement) and, with bill printing on, the bill layout prints its lines.</summary>
        [Fact]
        public void CreditBillToChosenCustomerIsPendingAndPrinted()
        {
            // Creates customer DC001 through the customer procedure as a non-default, active
            // customer of this sale point. Dispose removes its settlement rows.
            Bills.Proc("CUSTOMERRECORD", "@Action", "CUSTINSERT", "@Cust_Code", "DC001", "@Title", "Mr.", "@Cust_Name", "Dine Guest", "@Cust_MobileNo", "9000000011",
                "@Cust_TINNO", "", "@POS_Code", PosFixture.Pos, "@DefCust", "N", "@Cust_Status", "Active");
            // Bill printing is turned on for the sale point so the tender writes a spool file. The
            // finally block clears the flag again.
            Exec("update APOS_SaleInfo set Bill_Printing='Y' where POS_Code=@p", "@p", PosFixture.Pos);
            try
            {
                var stt = OpenTable("D4", out _);
                Add(stt, coffee);
                var pm = Tender(stt);
                Customer(pm, "DC001");
                // Picking the customer from F1 fills in its name on the payment form.
                Assert.Equal("Dine Guest", Text(pm, "txtCustName"));
                Ui.Get<RadioButton>(pm, "rbtnCREDIT").Checked = true;
                // The spool file is named after the sale point's bill layout. It is deleted first,
                // so the file read afterwards can only be this bill's print.
                string spool = Path.Combine(Fx.RunDir, Db.Scalar("select Bill_Type from APOS_SaleInfo where POS_Code=@p", "@p", PosFixture.Pos) + ".spool.txt");
                if (File.Exists(spool)) File.Delete(spool);
                Ui.Click(pm, "btnTENDER_Click");

                var bill = Db.Query("select Bill_No,Sett_Mode,Cust_Code,Cust_Credit,Cash,Bill_Status from APOS_BillPrint where BTableNo='D4'").Rows[0];
                // Bill_No is skipped. A credit bill is Pending, with the whole 120.00 on the
                // customer's credit and no cash.
                Assert.Equal("Credit DC001 120.00 0.00 Pending", string.Join(" ", bill.ItemArray.Skip(1)));
                // The customer's settlement row is keyed by the bill number as its receipt number.
                Assert.Equal("120.00", Db.Scalar("select Credit_Amt from APOS_AR_CustSettlement where AR_ReceiptNo=@b and Cust_Code='DC001'", "@b", bill[0]));
                string printed = File.ReadAllText(spool);
                // The print must hold the layout's table with one row, the bill number and the
                // sale point separated by a tab, and the item's description.
                Assert.Contains("TABLE  ROWS 1", printed);
                Assert.Contains(bill[0] + "\t" + PosFixture.Pos, printed);
                Assert.Contains("DINE COFFEE", printed);
            }
            finally { Exec("update APOS_SaleInfo set Bill_Printing='' where POS_Code=@p", "@p", PosFixture.Pos); }
        }
    
        /// <summary>A cash bill with no customer chosen carries the company's default customer (the walk-in CASH seeded with it), so the
        /// bill layout, which joins the bill's customer, prints its lines.</summary>
        [Fact]
        public void WalkInCashBillCarriesTheDefaultCustomerAndPrints()
        {
            Exec("update APOS_SaleInfo set Bill_Printing='Y' where POS_Code=@p", "@p", PosFixture.Pos);
            try
            {
                var stt = OpenTable("DC", out _);
                Add(stt, paneer);
                var pm = Tender(stt);
                // No customer is picked, so the payment form starts with the default customer
                // named CASH.
                Assert.Equal("CASH", Text(pm, "txtCustName"));
                string spool = Path.Combine(Fx.RunDir, Db.Scalar("select Bill_Type from APOS_SaleInfo where POS_Code=@p", "@p", PosFixture.Pos) + ".spool.txt");
                if (File.Exists(spool)) File.Delete(spool);
                Ui.Click(pm, "btnTENDER_Click");

                // The saved bill carries the default customer's code C00001 rather than an empty
                // one, and the print below proves the layout found its lines.
                Assert.Equal("C00001", Db.Scalar("select Cust_Code from APOS_BillPrint where BTableNo='DC'"));
                string printed = File.ReadAllText(spool);
                Assert.Contains("TABLE  ROWS 1", printed);
                Assert.Contains("DINE PANEER", printed);
            }
            finally { Exec("update APOS_SaleInfo set Bill_Printing='' where POS_Code=@p", "@p", PosFixture.Pos); }
        }
    
        /// <summary>
        /// Finds a touch button whose caption equals text exactly. The failure lists every caption
        /// in the panel and the messages shown.
        /// </summary>
        Control Button(Form f, string panel, string text)
        {
            var all = Ui.Get<FlowLayoutPanel>(f, panel).Controls.Cast<Control>();
            var b = all.FirstOrDefault(x => x.Text == text);
            Assert.True(b != null, panel + ": " + string.Join(",", all.Select(x => x.Text)) + "; messages: " + string.Join(" | ", Boxes.Texts));
            return b;
        }

        /// <summary>Touch order: the group button lists its categories, the category its items, the item button adds the line; typing part
        /// of a description (with suggestions on) lists the matching items and Enter on the list adds the chosen one.</summary>
        [Fact]
        public void ItemsAddedByTouchAndByDescriptionSuggestion()
        {
            var ini = new POS.Class.IniFile(Path.Combine(Fx.RunDir, "C:\\JALNOREX\\AJB.ini"));
            // Turns description suggestions on for the order form. The finally block writes N
            // back.
            ini.IniWriteValue("AJB", "STTPRODUCTKEYUP", "Y");
            try
            {
                // The DINE group and a DINE category are inserted only when the group is missing,
                // so reruns do not duplicate them.
                if (Db.Scalar("select GroupCode from APOS_Group_Master where GroupCode='DINE'") == null)
                {
                    Exec("insert into APOS_Group_Master(Firm,GroupCode) values(@f,'DINE')", "@f", PosFixture.Firm);
                    Exec("insert into APOS_Item_Category_Master(Firm,Item_Code,Item_Color,Item_Description,Item_Group,POS_Balance) values(@f,'1','FFFFFF','DINE','DINE','N')", "@f", PosFixture.Firm);
                }
                var stt = OpenTable("D5", out _);
                // The group button shows the group's categories in the same panel. The category
                // button named DINE then fills the item panel, where the item button adds a coffee
                // line.
                Ui.Call(stt, "OnGrpButtonClick", Button(stt, "flowLayoutPanel2", "DINE"), EventArgs.Empty);
                Ui.Call(stt, "OnButtonClick", Button(stt, "flowLayoutPanel2", "DINE"), EventArgs.Empty);
                Ui.Call(stt, "OnButtonItemClick", Button(stt, "flowLayoutPanel1", "DINE COFFEE"), EventArgs.Empty);
                // The coffee line alone gives 120.00.
                Assert.True(Text(stt, "txtNAmount") == "120.00", Text(stt, "txtNAmount") + "; messages: " + string.Join(" | ", Boxes.Texts));

                stt.txtDescription.Text = "PANE";
                // Sending the key-up with PANE in the box runs the suggestion search. DINE PANEER
                // must be the first suggestion.
                Ui.Call(stt, "txtDescription_KeyUp", stt.txtDescription, new KeyEventArgs(Keys.E));
                var list = Ui.Get<DataGridView>(stt, "dgvProductList");
                Assert.Equal("DINE PANEER", list[0, 0].FormattedValue.ToString());
                // Enter on the list adds the suggestion, so the total rises to 120 + 250 = 370.00.
                Ui.Call(stt, "dgvProductList_KeyDown", list, new KeyEventArgs(Keys.Enter));
                Assert.True(Text(stt, "txtNAmount") == "370.00", Text(stt, "txtNAmount") + "; messages: " + string.Join(" | ", Boxes.Texts));
            }
            finally { ini.IniWriteValue("AJB", "STTPRODUCTKEYUP", "N"); }
        }

        /// <summary>The quantity override sets the line's quantity and the totals follow; F3 answered "No" (delete) removes the line.</summary>
        [Fact]
        public void QuantityChangeAndDeleteOfALine()
        {
            var stt = OpenTable("D6", out _);
            Add(stt, coffee);
            Add(stt, paneer);
            // The override targets the last line added, the paneer: 3 × 250 + 120 = 870.00.
            var qo = Opened<QUANTITYOVERRIDE>(() => Ui.Click(stt, "btnQTYOVER_Click"));
            Ui.Get<TextBox>(qo, "txtVALUE").Text = "3";
            Ui.Click(qo, "btnOK_Click");
            Assert.True(Text(stt, "txtNAmount") == "870.00", Text(stt, "txtNAmount") + "; messages: " + string.Join(" | ", Boxes.Texts));
            var grid = Ui.Get<DataGridView>(stt, "dgvITEM");
            // Row 0 is the coffee line, selected for deletion.
            grid.CurrentCell = grid[1, 0];
            // The next message box is answered No, which for F3 means delete. The default answer
            // OK is restored right after, so later prompts are confirmed.
            Boxes.Answer = DialogResult.No;
            Ui.Call(stt, "Form1_KeyDown", stt, new KeyEventArgs(Keys.F3));
            Boxes.Answer = DialogResult.OK;
            // One line is left, paneer at quantity 3: 3 × 250 = 750.00.
            Assert.Equal(1, grid.Rows.Count);
            Assert.True(Text(stt, "txtNAmount") == "750.00", Text(stt, "txtNAmount") + "; messages: " + string.Join(" | ", Boxes.Texts));
        }

        /// <summary>An item with an order-type rate opens OTITEM; its rate button puts the line at that rate.</summary>
        [Fact]
        public void OrderTypeRateFromOtItem()
        {
            var stt = OpenTable("D7", out _);
            // Gives the coffee item a HALF order-type rate of 60 at this sale point. The row is
            // inserted after the table opens, and the finally block deletes every order-type rate.
            Exec("insert into APOS_OTRATE(OI_Type,OIT_Type,OT_Firm,OT_ICode,OT_POSCode,OT_PurCost,OT_PurGST,OT_Rate,OT_Type,OT_UOM) values('ITEM','HALF',@f,@c,@p,'0','GST18','60','DINE','NOS')",
                "@f", PosFixture.Firm, "@c", coffee, "@p", PosFixture.Pos);
            try
            {
                // With an order-type rate present, adding the item opens the rate picker instead
                // of adding the line at once.
                var ot = Opened<OTITEM>(() => Add(stt, coffee));
                Assert.True(ot != null, "OTITEM did not open; messages: " + string.Join(" | ", Boxes.Texts));
                // Single fails if the picker shows anything but the one rate inserted above.
                var b = Ui.Get<FlowLayoutPanel>(ot, "flpOTITEM").Controls.Cast<Control>().Single();
                Ui.Call(ot, "OnButtonItemClick", b, EventArgs.Empty);
                // The line takes the picked rate, so the total is 60.00 instead of 120.00.
                Assert.True(Text(stt, "txtNAmount") == "60.00", Text(stt, "txtNAmount") + "; messages: " + string.Join(" | ", Boxes.Texts));
            }
            finally { Exec("delete from APOS_OTRATE"); }
        }

        /// <summary>With KOT Remark on, the KOT asks for a remark (HOLDKOTREMARK) and saves the order with it; the table reloads it.</summary>
        [Fact]
        public void KotWithRemarkIsHeldAndReloads()
        {
            // The KOT Remark attribute for this firm and machine makes the KOT button ask for a
            // remark. The finally block removes it.
            Exec("insert into APOS_Attributes(Active,Attributes,Firm,Machine_Name) values('True','KOT Remark',@f,@m)", "@f", PosFixture.Firm, "@m", Environment.MachineName);
            try
            {
                var stt = OpenTable("D8", out _);
                Add(stt, paneer);
                var hr = Opened<HOLDKOTREMARK>(() => Ui.Click(stt, "btnKORDER_Click"));
                Ui.Get<TextBox>(hr, "txtHOLDKOTREMARK").Text = "NO ONION";
                Ui.Click(hr, "btnOK_Click");
                // The remark is stored on the pending order's header.
                Assert.True(Db.Scalar("select Remark from APOS_OrderPrint where TableNo='D8' and Order_Status='P'") == "NO ONION", string.Join(" | ", Boxes.Texts));
                Ui.Click(stt, "btnCLS_Click");
                var button = Ui.Get<FlowLayoutPanel>(floor, "flowLayoutPanel1").Controls.Cast<Control>().First(b => b.Text.StartsWith("D8"));
                var again = Opened<SALETABLETOUCH>(() => Ui.Call(floor, "OnButtonClick", button, EventArgs.Empty));
                Ui.Pump(() => false, 1);
                // Reopening the table reloads the held order's single paneer line, 250.00.
                Assert.Equal("250.00", Text(again, "txtNAmount"));
            }
            finally { Exec("delete from APOS_Attributes where Attributes='KOT Remark'"); }
        }

        /// <summary>With KOT series on, discard opens TABLEKOTDETAIL: the table's KOT is listed with its lines, reprinted, then discarded.</summary>
        [Fact]
        public void TableKotDetailViewReprintDiscard()
        {
            // KOT Series is switched on, so the KOT is saved as STT-Kot and the discard button
            // opens the KOT detail form.
            Exec("insert into APOS_Attributes(Active,Attributes,Firm,Machine_Name) values('True','KOT Series',@f,@m)", "@f", PosFixture.Firm, "@m", Environment.MachineName);
            try
            {
                var stt = OpenTable("D9", out _);
                Add(stt, coffee);
                Ui.Click(stt, "btnKORDER_Click");
                string kot = Db.Scalar("select Order_No from APOS_OrderPrint where TableNo='D9' and Order_Status='P' and OPType='STT-Kot'");
                Assert.True(kot != null, string.Join(" | ", Boxes.Texts));
                var kd = Opened<TABLEKOTDETAIL>(() => Ui.Click(stt, "btnDISCBILL_Click"));
                Assert.True(kd != null, string.Join(" | ", Boxes.Texts));
                var list = Ui.Get<ListBox>(kd, "listKOT");
                // Selecting the first KOT loads its lines. Only the one coffee line may be listed,
                // leaving out the grid's new row.
                list.SelectedIndex = 0;
                Assert.Equal(1, Ui.Get<DataGridView>(kd, "dgvKOT").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                // Both spool files are deleted before printing, so each file read below was
                // written by this test.
                foreach (string layout in new[] { "KOT", "KOTCANCEL" })
                    File.Delete(Path.Combine(Fx.RunDir, layout + ".spool.txt"));
                Ui.Click(kd, "btnPRINT_Click");
                // Discarding marks the KOT Cancel after the one confirmation question, which the
                // default answer OK accepts.
                Ui.Click(kd, "btnDISCARD_Click");
                Assert.Equal("Cancel", Db.Scalar("select Order_Status from APOS_OrderPrint where Order_No=@o and TableNo='D9'", "@o", kot));
                Assert.Equal(new[] { "Do you want to discard KOT ?" }, Boxes.Texts);
                // Both the KOT reprint and the KOT cancel slip must list the coffee line.
                foreach (string layout in new[] { "KOT", "KOTCANCEL" })
                    Assert.Contains("DINE COFFEE", File.ReadAllText(Path.Combine(Fx.RunDir, layout + ".spool.txt")));
            }
            finally { Exec("delete from APOS_Attributes where Attributes='KOT Series'"); }
        }

        /// <summary>The pro-forma invoice of a table's saved order prints its lines (PInvoice_Print on).</summary>
        [Fact]
        public void ProFormaBillPrintsTheOrder()
        {
            // Pro-forma printing is turned on for the sale point. The finally block clears it.
            Exec("update APOS_SaleInfo set PInvoice_Print='True' where POS_Code=@p", "@p", PosFixture.Pos);
            try
            {
                var stt = OpenTable("DA", out _);
                Add(stt, paneer);
                // The order is saved first, so the pro-forma prints a saved order.
                Ui.Click(stt, "btnKORDER_Click");
                string spool = Path.Combine(Fx.RunDir, "1PIREPORT.spool.txt");
                if (File.Exists(spool)) File.Delete(spool);
                // The pro-forma button must create the 1PIREPORT spool and list the paneer line in
                // it.
                Ui.Click(stt, "rbtnPI_Click");
                Assert.True(File.Exists(spool), string.Join(" | ", Boxes.Texts));
                Assert.Contains("DINE PANEER", File.ReadAllText(spool));
            }
            finally { Exec("update APOS_SaleInfo set PInvoice_Print='' where POS_Code=@p", "@p", PosFixture.Pos); }
        }

        /// <summary>A table's bill reprinted from the Reprint Bill menu: the bill layout gets the bill's lines.</summary>
        [Fact]
        public void TableBillIsReprintedFromTheMenu()
        {
            // the bill layouts join the bill's customer, so the cash bill is made out to one
            Bills.Proc("CUSTOMERRECORD", "@Action", "CUSTINSERT", "@Cust_Code", "DC002", "@Title", "Mr.", "@Cust_Name", "Walk In", "@Cust_MobileNo", "9000000012",
                "@Cust_TINNO", "", "@POS_Code", PosFixture.Pos, "@DefCust", "N", "@Cust_Status", "Active");
            // login is kept because the Reprint Bill menu hangs off the shell.
            var stt = OpenTable("DB", out Login login);
            Add(stt, coffee);
            var pm = Tender(stt);
            // The bill is made out to DC002. Dispose removes bills of table DB but not this
            // customer.
            Customer(pm, "DC002");
            Ui.Click(pm, "btnTENDER_Click");
            string billNo = Db.Scalar("select Bill_No from APOS_BillPrint where BTableNo='DB'");
            // The reprint form is opened from the shell's menu and pumped once so its bill list
            // can load.
            var rp = Opened<RePrintBill>(() => Ui.Click(login, "reprintBillToolStripMenuItem_Click"));
            Ui.Pump(() => false, 1);
            Ui.Get<ComboBox>(rp, "cmbBill").Text = billNo;
            // OpenReport must open the report viewer for the bill number typed into the combo box.
            var view = Opened<POS.Report.ReprintBillReport>(() => Ui.Call(rp, "OpenReport"));
            Assert.True(view != null, string.Join(" | ", Boxes.Texts));
            var doc = (CrystalDecisions.CrystalReports.Engine.ReportDocument)Ui.Get<CrystalDecisions.Windows.Forms.CrystalReportViewer>(view, "crystalReportViewer1").ReportSource;
            // The report document's member named tables is read, and its first table must hold the
            // bill's one line, the coffee item.
            var rows = Ui.Get<System.Collections.Generic.List<System.Data.DataTable>>(doc, "tables")[0].Rows;
            Assert.True(rows.Count == 1, rows.Count + "; " + string.Join(" | ", Boxes.Texts));
            Assert.Equal(coffee, rows[0]["Item_Code"].ToString());
        }

        /// <summary>An inclusive price taxed "On Value" with a cess: the base is the price less VAT and cess (110 at 5% VAT and 5% cess gives
        /// 100, 5 and 5), so the line, new or one unit more, comes to its price; with an item discount (an active automatic discount) and
        /// then an order discount, to its price less the discounts.</summary>
        [Fact]
        public void InclusivePriceWithCessComesToThePrice()
        {
            // VAT5 is a 5% inclusive tax charged on value. With the 5% cess set below, a price of
            // 110 splits into 100 base, 5 VAT and 5 cess.
            Exec("insert into APOS_Tax_Structure(Tax_Structure_Code,STType,Tax_Serial_No,S_No,Tax_Code,Tax_Type,Description,Status,Cummulative_Type,Factor,STax,CalculatedOn,TaxOn,TaxOnDiscount) " +
                "values('VAT5','INTRA',0,20,'VAT5','T-Taxable','VAT5','A-Active','Percentage','5','Inclusive','N','On Value','N')");
            // An active item-type automatic discount DD10 for this sale point, on every weekday
            // and with a date and time window wide enough to be live whenever the test runs.
            Exec("insert into AUTO_CHECKDISC(Active,DiscCode,Discday,DiscType,Firm,FrmDate,FrmTime,POS_Code,ToDate,ToTime) values('Active','DD10'," +
                "'sunday,monday,tuesday,wednesday,thursday,friday,saturday','Item',@f,'2000-01-01','00:00:00',@p,'2099-12-31','23:59:59')", "@f", PosFixture.Firm, "@p", PosFixture.Pos);
            // Overall Discount is switched on so the order discount form can be used.
            Exec("insert into APOS_Attributes(Active,Attributes,Firm,Machine_Name) values('True','Overall Discount',@f,@m)", "@f", PosFixture.Firm, "@m", Environment.MachineName);
            try
            {
                var stt = OpenTable("DD", out Login login);
                // Two items at 110. Both get VAT5 and 5% cess, and only off is given the 10% DD10
                // discount.
                string code = Item(login, "DINE CESS", "110", "GST5"), off = Item(login, "DINE CESS OFF", "110", "GST5");
                Exec("update APOS_Item_Master set Tax='VAT5' where Item_Code in (@c,@o)", "@c", code, "@o", off);
                Exec("update APOS_PurchaseMaster set CessPer='5' where Item_Code in (@c,@o)", "@c", code, "@o", off);
                Exec("insert into APOS_Discount_Master(Code,Discount,Discount_Code,Firm,POS_Code) values(@o,'10','DD10',@f,@p)", "@o", off, "@f", PosFixture.Firm, "@p", PosFixture.Pos);
                // Messages from creating the items are cleared, so the failure text shows only the
                // order's messages.
                Boxes.Texts.Clear();
                Add(stt, code);
                // A new line at an inclusive price comes to exactly its price, 110.00, and a
                // second unit brings it to 220.00.
                Assert.True(Text(stt, "txtNAmount") == "110.00", Text(stt, "txtNAmount") + "; messages: " + string.Join(" | ", Boxes.Texts));
                Add(stt, code);
                Assert.Equal("220.00", Text(stt, "txtNAmount"));
                // Column 34 of the first line holds 10 once it has two units.
                Assert.Equal(10.0, Convert.ToDouble(Ui.Get<DataGridView>(stt, "dgvITEM")[34, 0].Value));

                Add(stt, off);
                // The discounted item comes to 110 − 11 = 99, so the total is 220 + 99 = 319.00,
                // with −11.00 shown as discount.
                Assert.Equal("319.00", Text(stt, "txtNAmount"));
                Assert.Equal("-11.00", Text(stt, "txtDiscount"));
                Add(stt, off);
                // Two discounted units are 2 × 99 = 198 and the total is 418.00. Column 34 of that
                // line holds 9, where the undiscounted line holds 10.
                Assert.Equal("418.00", Text(stt, "txtNAmount"));
                Assert.Equal(9.0, Convert.ToDouble(Ui.Get<DataGridView>(stt, "dgvITEM")[34, 1].Value));
                var od = Opened<OVERALLDISCOUNT>(() => Ui.Click(stt, "btnODISCOUNT_Click"));
                Ui.Get<TextBox>(od, "txtDISCPER").Text = "10";
                // A 10% order discount takes 22 from the first line and 19.80 from the second
                // line's 198.
                Ui.Click(od, "btnOK_Click");
                Assert.Equal("376.20", Text(stt, "txtNAmount"));   // 220 - 22, and 220 - 22 - 19.80
                var pm = Tender(stt);
                Ui.Click(pm, "btnTENDER_Click");
                string bill = Db.Scalar("select Bill_No from APOS_BillPrint where BTableNo='DD'");
                Assert.True(bill != null, string.Join(" | ", Boxes.Texts));
                // Each row is NetAmount, item discount and order discount. The first line has no
                // item discount, and the second carries the 22.00 item discount and the 19.80
                // order discount.
                var lines = Db.Query("select NetAmount,Discount,TRDDISCAMT from APOS_Billing where Bill_No=@b order by S_No", "@b", bill);
                Assert.Equal(new[] { "198.00 0.00 22.00", "178.20 22.00 19.80" }, lines.Rows.Cast<System.Data.DataRow>().Select(r => string.Join(" ", r.ItemArray)));
            }
            finally
            {
                // The settings made for this test are removed. The items and the table stay.
                Exec("delete from APOS_Tax_Structure where Tax_Structure_Code='VAT5'");
                Exec("delete from AUTO_CHECKDISC where DiscCode='DD10'");
                Exec("delete from APOS_Discount_Master where Discount_Code='DD10'");
                Exec("delete from APOS_Attributes where Attributes='Overall Discount'");
            }
        }
    }
}

/*
 * Drives the bill operation, bill refund, purchase demand, transfer and min-max stock forms
 * through the Ui helper, calling the same handlers a user's clicks would, then checks both what
 * the forms list and the rows they write. MasterItem and SaleScreenBill build the data: an item
 * saved through the item master with an opening stock, and a bill rung up at one table through the
 * sale screen and tender form. Each bill uses its own table, and SaleScreenBill finds the saved
 * bill by that table. Message boxes are collected in Boxes.Texts, which the helpers clear after
 * the message they expect.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>Bill cancellation and undo of a settlement (BillOperation), bill refund list, transfer receipt and issue, purchase demand, min-max stock.</summary>
    public class BillOperationTests : PosTest
    {
        public BillOperationTests(PosFixture fx) : base(fx) { }

        /// <summary>
        /// Day and month take two digits and the year four, in local time; the transfer receipt
        /// test passes it to PassValue1 with the receipt number.
        /// </summary>
        static string Today => DateTime.Now.ToString("dd/MM/yyyy");

        /// <summary>A stock item saved through the item master with its opening stock, sold at every sale point; returns its code.</summary>
        string MasterItem(Login login, string name, string opening, bool selfDepreciation = true)
        {
            // The code is read before any field is filled, so it is the one the form proposes when
            // it opens; the tests then use it as the item's code in stock and bill queries.
            var im = Ui.Show(new ItemMaster { MdiParent = login });
            string code = Ui.Get<TextBox>(im, "txtICode").Text;
            // Rate 100 gives the worked amounts below: two units make 200.00, three make 300.00.
            // The opening balance becomes the item's first QOH, e.g. "10" gives 10.000 before any
            // sale.
            foreach (var kv in new[] { ("txtDescription", name), ("cmbIGroup", "DINE"), ("cmbICategory", "DINE"), ("cmbUOM", "NOS"), ("cmbSTCODE", "GST5"),
                ("cmbPurcTax", "GST5"), ("txtMRP", "100"), ("txtRate", "100"), ("txtOpnBal", opening) })
                Ui.Get<Control>(im, kv.Item1).Text = kv.Item2;
            // Only the recipe test clears this, for the dish ROTI; its ingredient ATTA and every
            // other item keep it set.
            Ui.Get<CheckBox>(im, "chkSelfDepreciation").Checked = selfDepreciation;
            // Per sale point row: column 1 is the rate, column 2 the tax code, column 3 the active
            // check. The grid's empty placeholder row is skipped.
            foreach (DataGridViewRow r in Ui.Get<DataGridView>(im, "dgvPOSACTIVE").Rows)
                if (!r.IsNewRow) { r.Cells[1].Value = "100"; r.Cells[2].Value = "GST5"; r.Cells[3].Value = true; }
            Ui.Click(im, "btnSave_Click");
            im.Dispose();
            // Exactly one message is expected. Clearing it afterwards lets later checks such as
            // Assert.Empty(Boxes.Texts) see only new messages.
            Assert.Equal(new[] { "Item Saved Successfully" }, Boxes.Texts);
            Boxes.Texts.Clear();
            return code;
        }

        /// <summary>A bill made on the sale screen: POS Billing menu, table, item lines, tender in PAYMENTMODE by the given mode button; returns its number.</summary>
        string SaleScreenBill(Login login, string table, string item, int qty, string mode)
        {
            // The table row is added only when missing, so running again against the same database
            // adds no duplicate.
            if (Db.Scalar("select TableNo from APOS_Table where TableNo=@t", "@t", table) == null)
                Db.Query("insert into APOS_Table(TableNo,TableType,Floor,WaiterId) values(@t,'AC','Ground','W1')", "@t", table);
            Ui.Click(login, "saleDashboardToolStripMenuItem_Click");
            Ui.Click(Ui.Open<SaleDashBoard>(), "btnTABLE_Click");
            var floor = Ui.Open<Table>();
            // With a condition that is never true the pump runs to its limit, so the floor form
            // builds its table buttons before the next line looks for them.
            Ui.Pump(() => false, 1);
            // A prefix match, so a table "X1" would also match a button "X10"; First throws if no
            // button matches.
            Ui.Call(floor, "OnButtonClick", Ui.Get<FlowLayoutPanel>(floor, "flowLayoutPanel1").Controls.Cast<Control>().First(b => b.Text.StartsWith(table)), EventArgs.Empty);
            var stt = Ui.Open<SALETABLETOUCH>();
            Ui.Pump(() => false, 1);
            // Each Enter adds the item once, so qty 2 means two entries. The refund test therefore
            // sums Quantity over all grid rows rather than reading one.
            for (int i = 0; i < qty; i++)
            {
                stt.txtDescription.Text = item;
                Ui.Call(stt, "txtDescription_KeyDown", stt.txtDescription, new KeyEventArgs(Keys.Enter));
            }
            // The kitchen order is saved before tender; tender then opens PAYMENTMODE.
            Ui.Click(stt, "btnKORDER_Click");
            Ui.Click(stt, "btnTENDER_Click");
            var pm = Ui.Open<PAYMENTMODE>();
            Assert.True(pm != null, "PAYMENTMODE did not open; messages: " + string.Join(" | ", Boxes.Texts));
            // The mode is a radio button name such as rbtnCREDIT, rbtnCARD or rbtnCASH.
            Ui.Get<RadioButton>(pm, mode).Checked = true;
            Ui.Click(pm, "btnTENDER_Click");
            string billNo = Db.Scalar("select Bill_No from APOS_BillPrint where BTableNo=@t", "@t", table);
            Assert.True(billNo != null, "no bill saved; messages: " + string.Join(" | ", Boxes.Texts));
            // Every form but Login is disposed, so the next lookup by form type finds a fresh form
            // and not one left from this bill.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !(f is Login)).ToList()) f.Dispose();
            return billNo;
        }

        /// <summary>
        /// The table name is joined into the SQL; callers pass only the fixed names APOS_Billing
        /// and APOS_BillPrint, both of which hold Bill_Status.
        /// </summary>
        static string Status(string table, string billNo) =>
            Db.Scalar("select Bill_Status from " + table + " where Bill_No=@b", "@b", billNo);

        /// <summary>
        /// Stock at the fixture's location only, read back as text with three decimals, e.g.
        /// "7.000".
        /// </summary>
        static string Qoh(string item) =>
            Db.Scalar("select QOH from APOS_PurchaseMaster where Item_Code=@i and Location=@l", "@i", item, "@l", PosFixture.Location);

        /// <summary>
        /// GetItemText gives the shown text, so this works whether the items are strings or bound
        /// rows.
        /// </summary>
        static string[] Listed(ComboBox cmb) =>
            cmb.Items.Cast<object>().Select(o => cmb.GetItemText(o)).ToArray();

        /// <summary>
        /// The loyalty test passes no login, and the form is opened after a fresh sign-in.
        /// </summary>
        BillOperation OpenBillOperation(Login login = null)
        {
            login = login ?? SignIn();
            Ui.Click(login, "billOperationToolStripMenuItem4_Click");
            var bo = Ui.Open<BillOperation>();
            Assert.True(bo != null, "BillOperation did not open; messages: " + string.Join(" | ", Boxes.Texts));
            Ui.Pump(() => false, 1);
            return bo;
        }

        /// <summary>Cancel lists the POS's pending bills; cancelling one gives its stock back and marks bill, print, AR settlement and day book Cancelled;
        /// the other stays pending, and the cancelled list shows the cancelled one. With no bill chosen, nothing is cancelled.</summary>
        [Fact]
        public void CancellingAPendingBillGivesItsStockBackAndMarksItsRecordsCancelled()
        {
            Login login = SignIn();
            string item = MasterItem(login, "PANEER TIKKA", "10");
            string b1 = SaleScreenBill(login, "X1", item, 2, "rbtnCREDIT");
            string b2 = SaleScreenBill(login, "X2", item, 1, "rbtnCREDIT");
            // Opening 10, less 2 sold on b1 and 1 on b2, leaves 7.000.
            Assert.Equal("7.000", Qoh(item));
            Assert.Equal("Pending", Status("APOS_BillPrint", b1));

            var bo = OpenBillOperation(login);
            Assert.Equal(PosFixture.Pos, Ui.Get<ComboBox>(bo, "cmbBPOS").Text);
            var bills = Ui.Get<ComboBox>(bo, "cmbBBillNo");
            Assert.Contains(b1, Listed(bills));
            Assert.Contains(b2, Listed(bills));

            // OK with no bill chosen: the tooltip titled "Select" appears, no message box is
            // shown, and b1 stays Pending.
            Ui.Click(bo, "btrnBOk_Click");
            Assert.Equal("Select", Ui.Get<ToolTip>(bo, "tooltip").ToolTipTitle);
            Assert.Empty(Boxes.Texts);
            Assert.Equal("Pending", Status("APOS_BillPrint", b1));

            bills.Text = b1;
            // Two units at rate 100: 2 × 100 = 200.00.
            Assert.Equal("200.00", Ui.Get<TextBox>(bo, "txtNAmt").Text);
            Ui.Get<TextBox>(bo, "txtComment").Text = "wrong table";
            Ui.Click(bo, "btrnBOk_Click");
            Assert.True(Boxes.Texts.Contains("Bill Cancelled Successfully"), string.Join(" | ", Boxes.Texts));

            // Only b1's two units come back: 7 + 2 = 9.000. b2's unit stays sold and b2 stays
            // Pending.
            Assert.Equal("9.000", Qoh(item));
            Assert.Equal("Cancelled", Status("APOS_Billing", b1));
            Assert.Equal("Cancelled", Status("APOS_BillPrint", b1));
            Assert.Equal("Cancelled", Db.Scalar("select Status from APOS_AR_CustSettlement where AR_ReceiptNo=@b", "@b", b1));
            Assert.Equal("Cancelled", Db.Scalar("select Status from APOS_DayBook_Management where Narration=@b", "@b", b1));
            Assert.Equal("Pending", Status("APOS_BillPrint", b2));

            bo.Close();
            // The form is opened again so its lists are loaded after the cancellation. Tab index 2
            // is the third tab, holding cancelled bills.
            bo = OpenBillOperation(login);
            Ui.Get<TabControl>(bo, "tabControl1").SelectedIndex = 2;
            var cancelled = Ui.Get<ComboBox>(bo, "cmbUBBillNo");
            Assert.Contains(b1, Listed(cancelled));
            cancelled.Text = b1;
            Assert.Equal("200.00", Ui.Get<TextBox>(bo, "txtUBNAmt").Text);
        }

        /// <summary>With recipe sale on (AJB.ini MNSL=Y), a recipe item's sale takes its ingredients from stock; cancelling the bill gives them back.</summary>
        [Fact]
        public void CancellingARecipeBillGivesItsIngredientsBack()
        {
            // MNSL is set to Y for this test. The finally block writes N whatever the outcome, so
            // later tests run with recipe sale off.
            var ini = new POS.Class.IniFile("C:\\JALNOREX\\AJB.ini");
            ini.IniWriteValue("AJB", "MNSL", "Y");
            try
            {
                Login login = SignIn();
                // ROTI has no opening stock and self-depreciation off; its sale draws on ATTA
                // through the recipe row added below.
                string atta = MasterItem(login, "ATTA", "20"), roti = MasterItem(login, "ROTI", "0", false);
                // its recipe, half a unit of atta a roti (the program has no form that keeps recipes)
                Db.Query("insert into APOS_Menu(Firm,Item,ItemCode,MItem,MItemCode,MQty,MUOM,POS_Code) values(@f,'ROTI',@r,'ATTA',@a,'0.5','NOS',@p)",
                    "@f", PosFixture.Firm, "@r", roti, "@a", atta, "@p", PosFixture.Pos);
                // Four rotis at 0.5 atta each use 2 units: 20 − 2 = 18.000.
                string bill = SaleScreenBill(login, "W1", roti, 4, "rbtnCREDIT");
                Assert.Equal("18.000", Qoh(atta));

                var bo = OpenBillOperation(login);
                Ui.Get<ComboBox>(bo, "cmbBBillNo").Text = bill;
                Ui.Click(bo, "btrnBOk_Click");
                Assert.True(Boxes.Texts.Contains("Bill Cancelled Successfully"), string.Join(" | ", Boxes.Texts));
                // Cancelling returns the 2 units: back to 20.000. The recipe detail row, keyed by
                // bill number, is marked Cancelled too.
                Assert.Equal("20.000", Qoh(atta));
                Assert.Equal("Cancelled", Db.Scalar("select Status from APOS_MenuDetail where Bill_No=@b", "@b", bill));
            }
            finally
            {
                ini.IniWriteValue("AJB", "MNSL", "N");
            }
        }

        /// <summary>Undo settlement lists the day's paid bills; undoing a card bill zeroes its settlement and sets bill, print and day book back
        /// to Pending; the other stays paid. Without a comment nothing is undone. The unsettled bill is then among the pending bills, and
        /// cancelling it also cancels its bank row.</summary>
        [Fact]
        public void UndoingASettlementPutsTheBillBackToPending()
        {
            Login login = SignIn();
            string item = MasterItem(login, "MASALA DOSA", "10");
            // Three units paid by card put 3 × 100 = 300.00 in the Credit_Card column of the print
            // row.
            string b1 = SaleScreenBill(login, "Y1", item, 3, "rbtnCARD");
            string b2 = SaleScreenBill(login, "Y2", item, 1, "rbtnCASH");
            Assert.Equal("300.00", Db.Scalar("select Credit_Card from APOS_BillPrint where Bill_No=@b", "@b", b1));

            var bo = OpenBillOperation(login);
            // Tab index 1 lists paid bills; both the card bill and the cash bill appear.
            Ui.Get<TabControl>(bo, "tabControl1").SelectedIndex = 1;
            var paid = Ui.Get<ComboBox>(bo, "cmbUBillNo");
            Assert.Contains(b1, Listed(paid));
            Assert.Contains(b2, Listed(paid));

            paid.Text = b1;
            Assert.Equal("300.00", Ui.Get<TextBox>(bo, "txtNTotal").Text);
            Ui.Click(bo, "btnOk_Click");
            // Without a comment the tooltip titled "Empty" shows, no message box appears, and the
            // bill stays Paid.
            Assert.Equal("Empty", Ui.Get<ToolTip>(bo, "tooltip").ToolTipTitle);
            Assert.Empty(Boxes.Texts);
            Assert.Equal("Paid", Status("APOS_BillPrint", b1));

            Ui.Get<ComboBox>(bo, "cmbComment").Text = "paid by cash instead";
            Ui.Click(bo, "btnOk_Click");
            Assert.True(Boxes.Texts.Contains("Bill Unsettled Successfully"), string.Join(" | ", Boxes.Texts));
            Assert.Equal("Pending", Status("APOS_Billing", b1));
            Assert.Equal("Pending", Status("APOS_BillPrint", b1));
            // Card amount and settled amount go to 0.00 and the settle mode to an empty string.
            Assert.Equal(new object[] { "0.00", "0.00", "" }, Db.Query("select Credit_Card,Sett_BillAmt,Sett_Mode from APOS_BillPrint where Bill_No=@b", "@b", b1).Rows[0].ItemArray);
            Assert.Equal("Pending", Db.Scalar("select Status from APOS_DayBook_Management where Narration=@b", "@b", b1));
            Assert.Equal("Paid", Status("APOS_BillPrint", b2));

            bo.Close();
            // Reopened so the pending list is loaded after the undo. The card payment left a bank
            // row under the bill number (RPNO), and cancelling the bill marks it Cancelled.
            bo = OpenBillOperation(login);
            var pending = Ui.Get<ComboBox>(bo, "cmbBBillNo");
            Assert.Contains(b1, Listed(pending));
            pending.Text = b1;
            Ui.Click(bo, "btrnBOk_Click");
            Assert.Equal("Cancelled", Db.Scalar("select Status from AUTO_BANKBALANCE where RPNO=@b", "@b", b1));
        }

        /// <summary>A bill that took part of its amount from a member card (card number and loyalty amount on its print row, as PAYMENTMODE's
        /// split tender passes them): undoing its settlement gives that amount back to the card's value.</summary>
        [Fact]
        public void UndoingASettlementGivesTheLoyaltyAmountBackToTheCard()
        {
            // The card holder is made through the program's customer procedure. The card
            // identifier 9201 and a value of 30.00 are then set directly.
            Bills.Proc("CUSTOMERRECORD", "@Action", "CUSTINSERT", "@Cust_Code", "C09201", "@Title", "Mr.", "@Cust_Name", "Card Holder", "@Cust_MobileNo", "9000009201",
                "@Cust_TINNO", "", "@POS_Code", PosFixture.Pos, "@DefCust", "N", "@Cust_Status", "Active");
            Db.Query("update APOS_Customer set Cust_Identifier='9201', Value='30.00' where Cust_Code='C09201'");
            // A paid print row of 300.00 split as 280 cash and 20 from card 9201, under the
            // fixture's POS, location, session and firm, as PAYMENTMODE's split tender would write
            // it.
            Bills.Proc("BILLPRINTRECORD", "@Action", "STTBILLPRINTINSERT", "@POS_Code", PosFixture.Pos, "@Amount", "300.00", "@Bill_No", "L201", "@Date", DateTime.Now.Date,
                "@Bill_Status", "Paid", "@Sett_Mode", "MS Mode", "@Cash", "280", "@Loyality_Card", "20", "@Card_No", "9201", "@Sett_BillAmt", "300.00",
                "@Location", PosFixture.Location, "@Session", Fx.Session, "@Firm", PosFixture.Firm);
            var bo = OpenBillOperation();
            Ui.Get<TabControl>(bo, "tabControl1").SelectedIndex = 1;
            Ui.Get<ComboBox>(bo, "cmbUBillNo").Text = "L201";
            Ui.Get<ComboBox>(bo, "cmbComment").Text = "wrong card";
            Ui.Click(bo, "btnOk_Click");
            Assert.True(Boxes.Texts.Contains("Bill Unsettled Successfully"), string.Join(" | ", Boxes.Texts));
            // The 20 comes back to the card: 30 + 20 = 50.00, and the bill's loyalty amount
            // becomes 0.00.
            Assert.Equal("50.00", Db.Scalar("select Value from APOS_Customer where Cust_Code='C09201'"));
            Assert.Equal("0.00", Db.Scalar("select Loyality_Card from APOS_BillPrint where Bill_No='L201'"));

            // a bill number with no print row gives nothing back to the card of the bill undone before
            Boxes.Texts.Clear();
            // L299 has no print row. The value stays 50.00, so L201's 20 is not given back a
            // second time.
            Ui.Get<ComboBox>(bo, "cmbUBillNo").Text = "L299";
            Ui.Get<ComboBox>(bo, "cmbComment").Text = "no such bill";
            Ui.Click(bo, "btnOk_Click");
            Assert.Equal("50.00", Db.Scalar("select Value from APOS_Customer where Cust_Code='C09201'"));
        }

        /// <summary>Bill refund lists the day's pending bills of the POS and a chosen bill's items.</summary>
        [Fact]
        public void BillRefundListsTheDaysBillsAndTheirItems()
        {
            Login login = SignIn();
            string item = MasterItem(login, "VEG BIRYANI", "10");
            string b1 = SaleScreenBill(login, "Z1", item, 2, "rbtnCREDIT");
            string b2 = SaleScreenBill(login, "Z2", item, 1, "rbtnCREDIT");
            Ui.Click(login, "billRefundToolStripMenuItem2_Click");
            var br = Ui.Open<Bill_Refund>();
            Assert.True(br != null, "Bill_Refund did not open; messages: " + string.Join(" | ", Boxes.Texts));
            Ui.Pump(() => false, 1);
            var bills = Ui.Get<ComboBox>(br, "cmbBillNo");
            Assert.Contains(b1, Listed(bills));
            Assert.Contains(b2, Listed(bills));
            bills.Text = b1;
            var grid = Ui.Get<DataGridView>(br, "dataGridView1");
            Assert.Equal(item, grid.Rows[0].Cells["Item Code"].Value.ToString());
            // Two units were sold on b1, so the Quantity column sums to 2 across its rows.
            Assert.Equal(2.0, grid.Rows.Cast<DataGridViewRow>().Sum(r => double.Parse(r.Cells["Quantity"].Value.ToString())));
            Assert.Empty(Boxes.Texts);
        }

        /// <summary>A purchase demand of two lines is saved under the demand series and printed; a transfer receipt imports it, saves it
        /// (stock of the receiving location up) and prints it. A demand without lines is refused.</summary>
        [Fact]
        public void PurchaseDemandIsSavedAndPrintedAndATransferReceiptImportsSavesAndPrintsIt()
        {
            // a second location to receive from (CreateCompany makes only the company's own)
            if (Db.Scalar("select count(*) from APOS_DefaultLocation where Location='STORE'") == "0")
                Db.Query("insert into APOS_DefaultLocation(Default_Set,Firm,Location) values('False',@f,'STORE')", "@f", PosFixture.Firm);
            Login login = SignIn();
            // Opening stock is 5 rice and 2 oil; the receipt below adds to it.
            string rice = MasterItem(login, "RICE 25KG", "5"), oil = MasterItem(login, "OIL 15L", "2");
            Ui.Click(login, "goodPurchaseDemandToolStripMenuItem_Click");
            var pd = Ui.Open<PurchaseDemand>();
            Assert.True(pd != null, "PurchaseDemand did not open; messages: " + string.Join(" | ", Boxes.Texts));
            Ui.Pump(() => false, 1);
            // Saving before any line is added is refused with the message checked next.
            Ui.Click(pd, "btnSave_Click");
            Assert.Contains("MUST BE ONE ITEM IN A PURCHASE DEMAND", Boxes.Texts);
            // The demand's reference is already filled when the form opens; the demand rows and
            // the receipt import use it.
            string refNo = Ui.Get<TextBox>(pd, "txtRefNo").Text;
            Assert.False(string.IsNullOrEmpty(refNo), "no demand reference; messages: " + string.Join(" | ", Boxes.Texts));
            foreach (var line in new[] { (rice, "2"), (oil, "3") })
            {
                Ui.Get<TextBox>(pd, "txtCode").Text = line.Item1;
                Ui.Get<NumericUpDown>(pd, "numQty").Value = decimal.Parse(line.Item2);
                Ui.Click(pd, "btnAdd_Click");
            }
            // Rice 2 and oil 3 make two grid rows, and the save writes one APOS_DemandOrder row
            // for each.
            Assert.True(Ui.Get<DataGridView>(pd, "dgvPRORDER").Rows.Count == 2, string.Join(" | ", Boxes.Texts));
            Ui.Click(pd, "btnSave_Click");
            Assert.True(Boxes.Texts.Contains("Record Saved Successfully"), string.Join(" | ", Boxes.Texts));
            Assert.Equal("2", Db.Scalar("select count(*) from APOS_DemandOrder where Reference_No=@r", "@r", refNo));
            // After the save the demand's report form is open, and its printed text holds the item
            // description.
            var pdf = Ui.Open<POS.Report.PurchaseDemandForm>();
            Assert.Contains("RICE 25KG", PrintViewer(pdf));

            Ui.Click(login, "transferReceiptToolStripMenuItem1_Click");
            var tr = Ui.Open<Transfer_Receipt>();
            Assert.True(tr != null, "Transfer_Receipt did not open; messages: " + string.Join(" | ", Boxes.Texts));
            Ui.Pump(() => false, 1);
            // The receiving location defaults to the fixture's; STORE is set below as the other
            // side of the transfer.
            Assert.Equal(PosFixture.Location, Ui.Get<ComboBox>(tr, "cmbLocation").Text);
            Ui.Get<TextBox>(tr, "txtDMNO").Text = refNo;
            // Importing by the demand reference fills the receipt grid with the demand's two
            // lines.
            Ui.Click(tr, "btnIPD_Click");
            Assert.True(Ui.Get<DataGridView>(tr, "dgvTR").Rows.Count == 2, string.Join(" | ", Boxes.Texts));
            Ui.Get<ComboBox>(tr, "cmbTLocation").Text = "STORE";
            // The receipt number is read before OK, to find the saved rows and to print
            // afterwards.
            string trNo = Ui.Get<TextBox>(tr, "txtRefNo").Text;
            Ui.Click(tr, "btnOK_Click");
            // Counts exact matches of the save message, not just its presence.
            Assert.True(Boxes.Texts.Count(t => t == "Record Saved Successfully") == 2, string.Join(" | ", Boxes.Texts));
            Assert.Equal("2", Db.Scalar("select count(*) from APOS_Transfer_Receipt where Reference_No=@r and DM_No=@d", "@r", trNo, "@d", refNo));
            // Rice received at the fixture's location: opening 5 + demanded 2 = 7.000.
            Assert.Equal("7.000", Qoh(rice));

            // The receipt number and today's date, as dd/MM/yyyy, are passed to PassValue1 before
            // printing, and the printed receipt shows the second line's item.
            Ui.Call(tr, "PassValue1", trNo, Today);
            Ui.Click(tr, "btnPrint_Click");
            var trf = Ui.Open<POS.Report.TransferReceiptForm>();
            Assert.Contains("OIL 15L", PrintViewer(trf));
        }

        /// <summary>Transfer issue prints the issue in its reference box; min-max stock opens from its menu.</summary>
        [Fact]
        public void TransferIssuePrintsAndMinMaxStockOpens()
        {
            Login login = SignIn();
            string sugar = MasterItem(login, "SUGAR 1KG", "40");
            // an issue as the transfer issue entry (not in the first commit) would store it
            Db.Query("insert into APOS_Transfer_Issue(Location,Turn_UOM,Reference_No,Date,Item_Code,Item_Description,UOM,Rate,Quantity,Amount,Session,Firm) " +
                "values(@l,'STORE','TI9501',@d,@i,'SUGAR 1KG','NOS','45','4','180',@s,@f)", "@l", PosFixture.Location, "@d", DateTime.Now.Date, "@i", sugar, "@s", Fx.Session, "@f", PosFixture.Firm);
            Ui.Click(login, "transferIssueToolStripMenuItem2_Click");
            var ti = Ui.Open<TransferIssue>();
            Assert.True(ti != null, "TransferIssue did not open; messages: " + string.Join(" | ", Boxes.Texts));
            Ui.Pump(() => false, 1);
            // The inserted issue's reference is typed in, and the printed report shows its item,
            // SUGAR 1KG.
            Ui.Get<TextBox>(ti, "txtRefNo").Text = "TI9501";
            Ui.Click(ti, "btnPrint_Click");
            var tif = Ui.Open<POS.Report.TransferIssueForm>();
            Assert.Contains("SUGAR 1KG", PrintViewer(tif));

            Ui.Click(login, "minMaxItemStockToolStripMenuItem_Click");
            // The min-max form only has to open with no message box.
            Assert.NotNull(Ui.Open<MINMAXSTOCK>());
            Assert.Empty(Boxes.Texts);
        }
    }
}

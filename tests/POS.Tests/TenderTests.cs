/*
 * Drives a table sale end to end. OpenTable creates a test item once through ItemMaster, makes
 * sure the table row exists, opens the sale dashboard, the table floor and that table's sale
 * screen, then enters the item and expects a net amount of 250.00. Tender opens PAYMENTMODE from
 * that screen. Each test then settles the bill and reads the rows written to the bill print,
 * billing, day book, bank and customer settlement tables. Each test uses its own table, P1 to P4,
 * so it can find its bill by table number.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>PAYMENTMODE's card and split tender with their settlement rows, and the order discount (OVERALLDISCOUNT).</summary>
    public class TenderTests : PosTest
    {
        /// <summary>
        /// Code of the PAY PANEER item; it stays null until the first OpenTable saves the item,
        /// then is shared by every test in the process.
        /// </summary>
        static string paneer;

        public TenderTests(PosFixture fx) : base(fx) { }

        SALETABLETOUCH OpenTable(string table)
        {
            var login = SignIn();
            if (paneer == null)
            {
                var im = Ui.Show(new ItemMaster { MdiParent = login });
                // The series code shown on the new form becomes the item's code once it is saved.
                paneer = Ui.Get<TextBox>(im, "txtICode").Text;
                foreach (var kv in new[] { ("txtDescription", "PAY PANEER"), ("cmbIGroup", "PAY"), ("cmbICategory", "PAY"), ("cmbUOM", "NOS"), ("cmbSTCODE", "GST5"), ("cmbPurcTax", "GST5"), ("txtMRP", "250"), ("txtRate", "250") })
                    Ui.Get<Control>(im, kv.Item1).Text = kv.Item2;
                // Each real row of dgvPOSACTIVE gets 250 in column 1, GST5 in column 2 and true in
                // column 3; the grid's blank new row is skipped.
                foreach (DataGridViewRow r in Ui.Get<DataGridView>(im, "dgvPOSACTIVE").Rows)
                    if (!r.IsNewRow) { r.Cells[1].Value = "250"; r.Cells[2].Value = "GST5"; r.Cells[3].Value = true; }
                Ui.Click(im, "btnSave_Click");
                im.Dispose();
                // Clears the save's messages so that a test's own checks on Boxes see only its
                // own.
                Boxes.Texts.Clear();
            }
            // Inserts the table only when no row has that number, so runs on the same database do
            // not add it twice.
            if (Db.Scalar("select TableNo from APOS_Table where TableNo=@t", "@t", table) == null)
                Exec("insert into APOS_Table(TableNo,TableType,Floor,WaiterId) values(@t,'AC','Ground','W1')", "@t", table);
            var dash = Opened<SaleDashBoard>(() => Ui.Click(login, "saleDashboardToolStripMenuItem_Click"));
            var floor = Opened<Table>(() => Ui.Click(dash, "btnTABLE_Click"));
            Ui.Pump(() => false, 1);
            var button = Ui.Get<FlowLayoutPanel>(floor, "flowLayoutPanel1").Controls.Cast<Control>().First(b => b.Text.StartsWith(table));
            // Calls the floor's button handler directly, with the found button as sender.
            var stt = Opened<SALETABLETOUCH>(() => Ui.Call(floor, "OnButtonClick", button, EventArgs.Empty));
            Ui.Pump(() => false, 1);
            stt.txtDescription.Text = paneer;
            // A simulated Enter on the description box, with the item code typed in, puts the line
            // on the bill, and the net amount should then read 250.00.
            Ui.Call(stt, "txtDescription_KeyDown", stt.txtDescription, new KeyEventArgs(Keys.Enter));
            Assert.True(Text(stt, "txtNAmount") == "250.00", Text(stt, "txtNAmount") + "; messages: " + string.Join(" | ", Boxes.Texts));
            return stt;
        }

        /// <summary>
        /// Returns the first form of type T that was not open before action ran, pumping with a
        /// limit of 20 until one appears, or null if none does.
        /// </summary>
        static T Opened<T>(Action action) where T : Form
        {
            // The snapshot keeps a form of the same type that is already open, such as an earlier
            // sale screen, from being taken as the new one.
            var before = Application.OpenForms.OfType<T>().ToList();
            action();
            T f = null;
            Ui.Pump(() => (f = Application.OpenForms.OfType<T>().FirstOrDefault(x => !before.Contains(x))) != null, 20);
            return f;
        }

        /// <summary>
        /// Like Bills.Proc, but runs plain SQL text with the same name, value pairs.
        /// </summary>
        static void Exec(string sql, params object[] nameValues)
        {
            var dlac = new DataLAccess();
            dlac.CreateConnection();
            using (var con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString))
            using (var cmd = new System.Data.SqlClient.SqlCommand(sql, con))
            {
                for (int i = 0; i < nameValues.Length; i += 2) cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1]);
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }

        static string Text(Form f, string name) => Ui.Get<Control>(f, name).Text;

        PAYMENTMODE Tender(SALETABLETOUCH stt)
        {
            var pm = Opened<PAYMENTMODE>(() => Ui.Click(stt, "btnTENDER_Click"));
            Assert.True(pm != null, "PAYMENTMODE did not open; messages: " + string.Join(" | ", Boxes.Texts));
            return pm;
        }

        /// <summary>
        /// Joins the single row's values with spaces, as in "0.00 250.00 250.00". Single throws
        /// unless exactly one row matches.
        /// </summary>
        static string Row(string sql, string bill) => string.Join(" ", Db.Query(sql, "@b", bill).Rows.Cast<System.Data.DataRow>().Single().ItemArray);

        /// <summary>Card tender: the bill's card column holds the total, the day book receipt books it as card, and the bank gets a receipt.</summary>
        [Fact]
        public void CardTenderIsBookedToCardAndBank()
        {
            var pm = Tender(OpenTable("P1"));
            Ui.Get<RadioButton>(pm, "rbtnCARD").Checked = true;
            Ui.Click(pm, "btnTENDER_Click");
            Assert.Empty(Boxes.Texts);
            string bill = Db.Scalar("select Bill_No from APOS_BillPrint where BTableNo='P1'");
            // A card settlement puts nothing in cash and the whole 250.00 on card.
            Assert.Equal("Credit/Debit Card 0.00 250.00 Paid", Row("select Sett_Mode,Cash,Credit_Card,Bill_Status from APOS_BillPrint where Bill_No=@b", bill));
            Assert.Equal("0.00 250.00 250.00", Row("select Cash,CBCard,Amount from APOS_DayBook_Management where Narration=@b and DayBook_Type='Receipt'", bill));
            Assert.Equal("Credit/Debit Card 250", Row("select SETTMODE,Receipt from AUTO_BANKBALANCE where RPNO=@b", bill));
        }

        /// <summary>Split tender: cash, card and the rest on the credit of a customer found by phone; each part lands in its column, the bank gets the card
        /// part only, and the credit part goes to the customer's account.</summary>
        [Fact]
        public void SplitTenderBooksEachPart()
        {
            Bills.Proc("CUSTOMERRECORD", "@Action", "CUSTINSERT", "@Cust_Code", "TP001", "@Title", "Mr.", "@Cust_Name", "Split Guest", "@Cust_MobileNo", "9000000022",
                "@Cust_TINNO", "", "@POS_Code", PosFixture.Pos, "@DefCust", "N", "@Cust_Status", "Active");
            var pm = Tender(OpenTable("P2"));
            Ui.Get<TextBox>(pm, "txtContactNo").Text = "9000000022";
            Ui.Call(pm, "txtContactNo_Leave", pm, EventArgs.Empty);
            Assert.Equal("Split Guest", Text(pm, "txtCustName"));
            Ui.Get<RadioButton>(pm, "rbtnMSMODE").Checked = true;
            Ui.Get<TextBox>(pm, "txtCASH").Text = "100";
            Ui.Get<TextBox>(pm, "txtCBCARD").Text = "90";
            // The credit part is what cash and card leave: 250 − 100 − 90 = 60.00.
            Assert.Equal("60.00", Text(pm, "txtCREDIT"));
            Ui.Click(pm, "btnTENDER_Click");
            Assert.Empty(Boxes.Texts);
            string bill = Db.Scalar("select Bill_No from APOS_BillPrint where BTableNo='P2'");
            // Cash and card appear as typed, 100 and 90, beside the computed 60.00 credit.
            Assert.Equal("MS Mode 100 90 60.00 TP001", Row("select Sett_Mode,Cash,Credit_Card,Cust_Credit,Cust_Code from APOS_BillPrint where Bill_No=@b", bill));
            Assert.Equal("100 90 60.00 250.00", Row("select Cash,CBCard,Credit,Amount from APOS_DayBook_Management where Narration=@b and DayBook_Type='Receipt'", bill));
            // Only the card part, 90, reaches the bank.
            Assert.Equal("MS Mode 90", Row("select SETTMODE,Receipt from AUTO_BANKBALANCE where RPNO=@b", bill));
            // The 60.00 credit is recorded against TP001 under the bill number.
            Assert.Equal("60.00", Row("select Credit_Amt from APOS_AR_CustSettlement where AR_ReceiptNo=@b and Cust_Code='TP001'", bill));
        }

        /// <summary>A customer saved through the Customer Profile with default 'N' leaves the company's walk-in customer the default.</summary>
        [Fact]
        public void CustomerSavedWithDefaultNLeavesTheDefault()
        {
            Ui.Click(SignIn(), "createCustomerToolStripMenuItem1_Click");
            var cp = Ui.Open<CustomerProfile>();
            Ui.Pump(() => false, 1);
            // A new customer starts with default N.
            Assert.Equal("N", Text(cp, "cmbDEFCUST"));
            Ui.Get<Control>(cp, "txtCName").Text = "NOT DEFAULT";
            Ui.Get<Control>(cp, "txtMobileNo").Text = "9000000023";
            Ui.Click(cp, "btnSave_Click");
            Assert.Contains("Customer Record Saved Successfully", Boxes.Texts);
            Assert.Equal("N", Db.Scalar("select DefCust from APOS_Customer where Cust_MobileNo='9000000023'"));
            // C00001 remains the only default customer.
            Assert.Equal("C00001", Db.Scalar("select Cust_Code from APOS_Customer where DefCust='Y'"));
        }

        /// <summary>A 10% order discount through OVERALLDISCOUNT (with the Overall Discount attribute on) takes 10% off the line, its tax
        /// reckoned again; the discount box keeps to item discounts, and the bill keeps the order discount per line.</summary>
        [Fact]
        public void OrderDiscountRepricesTheLines()
        {
            // Turns on the Overall Discount attribute for this firm and machine; finally deletes
            // it so the other tests run without it.
            Exec("insert into APOS_Attributes(Active,Attributes,Firm,Machine_Name) values('True','Overall Discount',@f,@m)", "@f", PosFixture.Firm, "@m", Environment.MachineName);
            try
            {
                var stt = OpenTable("P3");
                var od = Opened<OVERALLDISCOUNT>(() => Ui.Click(stt, "btnODISCOUNT_Click"));
                Assert.True(od != null, "OVERALLDISCOUNT did not open; messages: " + string.Join(" | ", Boxes.Texts));
                Ui.Get<TextBox>(od, "txtDISCPER").Text = "10";
                Ui.Click(od, "btnOK_Click");
                // 10% of 250.00 is 25.00, leaving 225.00.
                Assert.Equal("225.00", Text(stt, "txtNAmount"));
                Assert.Equal("-0.00", Text(stt, "txtDiscount"));   // item discounts only; the order discount is kept per line
                var pm = Tender(stt);
                Ui.Click(pm, "btnTENDER_Click");
                string bill = Db.Scalar("select Bill_No from APOS_BillPrint where BTableNo='P3'");
                Assert.Equal("225.00 10", Row("select Amount,Special_Discount from APOS_BillPrint where Bill_No=@b", bill));
                // The billing line keeps the 25.00 discount and splits 225.00 into 214.28 taxable
                // and 10.72 tax at 5%.
                Assert.Equal("25.00 214.28 10.72 225.00", Row("select TRDDISCAMT,Taxable_Amt,VAT,NetAmount from APOS_Billing where Bill_No=@b", bill));
            }
            finally { Exec("delete from APOS_Attributes where Attributes='Overall Discount'"); }
        }

        /// <summary>Card tender for a customer with a loyalty card, found by phone: the bill keeps the customer's card number.</summary>
        [Fact]
        public void CardTenderKeepsTheLoyaltyCard()
        {
            Bills.Proc("CUSTOMERRECORD", "@Action", "CUSTINSERT", "@Cust_Code", "TP004", "@Title", "Mr.", "@Cust_Name", "Card Guest", "@Cust_MobileNo", "9000000024",
                "@Cust_TINNO", "", "@POS_Code", PosFixture.Pos, "@DefCust", "N", "@Cust_Status", "Active");
            // Sets the card number by update, since this CUSTOMERRECORD call passes no identifier.
            Exec("update APOS_Customer set Cust_Identifier='9404' where Cust_Code='TP004'");
            var pm = Tender(OpenTable("P4"));
            Ui.Get<TextBox>(pm, "txtContactNo").Text = "9000000024";
            Ui.Call(pm, "txtContactNo_Leave", pm, EventArgs.Empty);
            // Leaving the phone box finds the customer by number and fills in the card number.
            Assert.Equal("9404", Text(pm, "txtLCARDNO"));
            Ui.Get<RadioButton>(pm, "rbtnCARD").Checked = true;
            Ui.Click(pm, "btnTENDER_Click");
            string bill = Db.Scalar("select Bill_No from APOS_BillPrint where BTableNo='P4'");
            Assert.Equal("Credit/Debit Card 9404", Row("select Sett_Mode,LCard_No from APOS_BillPrint where Bill_No=@b", bill));
        }
    }
}

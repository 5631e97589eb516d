/*
 * Drives the order-booking form end to end. Each test signs in and creates items through the
 * item-master form (and customers, where needed, through a stored procedure). It then opens the
 * order form, enters lines and saves, and checks both the form's text boxes and the rows in the
 * order tables. Item and Customer seed data, Open and Line repeat the menu and keyboard steps,
 * Operation switches the form's mode, and Exec runs raw SQL for settings no form reaches. Tests
 * that change settings tables undo those changes in finally blocks.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>Orders booked through OrderBooking (menu goodsOrder), their totals, rounding and cancel.</summary>
    public class OrderTests : PosTest
    {
        public OrderTests(PosFixture fx) : base(fx) { }

        /// <summary>
        /// Sets Text on a control found by name, for text boxes and combo boxes alike, so a combo's
        /// text is typed rather than picked from its list as Operation does.
        /// </summary>
        static void Text(Form f, string name, string value) { Ui.Get<Control>(f, name).Text = value; }

        /// <summary>An item saved through ItemMaster as the program does; returns its code.</summary>
        string Item(Login login, string name, string rate, string tax)
        {
            Ui.Click(login, "createItemToolStripMenuItem_Click");
            var im = Ui.Open<ItemMaster>();
            // The item code is read straight after the form opens, before any field is set; it is
            // both the returned value and the key the save check queries.
            string code = Ui.Get<TextBox>(im, "txtICode").Text;
            Text(im, "txtDescription", name);
            Text(im, "cmbIGroup", "GENERAL");
            Text(im, "cmbICategory", "GENERAL");
            Text(im, "cmbUOM", "NOS");
            Text(im, "cmbSTCODE", tax);
            Text(im, "txtRate", rate);
            Text(im, "txtMRP", rate);
            // Every existing row of dgvPOSACTIVE gets the rate in cell 1, the tax in cell 2 and
            // true in cell 3; the new-row placeholder is skipped because it holds no data.
            foreach (DataGridViewRow r in Ui.Get<DataGridView>(im, "dgvPOSACTIVE").Rows)
                if (!r.IsNewRow) { r.Cells[1].Value = rate; r.Cells[2].Value = tax; r.Cells[3].Value = true; }
            Ui.Click(im, "btnSave_Click");
            im.Close();
            // The check queries the description by code; on failure it joins Boxes.Texts into the
            // message so the form's messages show why.
            Assert.True(Db.Scalar("select Description from APOS_Item_Master where Item_Code=@c", "@c", code) == name, "item not saved: " + string.Join(" | ", Boxes.Texts));
            return code;
        }

        OrderBooking Open(Login login)
        {
            Ui.Click(login, "goodsOrderToolStripMenuItem_Click");
            var ob = Ui.Open<OrderBooking>();
            Ui.Pump(() => false, 1);
            return ob;
        }

        /// <summary>
        /// Enters one line in a fixed order: code, then txtCode_Leave, then quantity, discount and
        /// button5_Click. The code box also takes a description, as the first test does with ORDER
        /// COFFEE, and an empty disc leaves the discount box empty.
        /// </summary>
        static void Line(OrderBooking ob, string code, int qty, string disc)
        {
            Text(ob, "txtCode", code);
            Ui.Click(ob, "txtCode_Leave");
            Ui.Get<NumericUpDown>(ob, "numericUpDown3").Value = qty;
            Text(ob, "txtDisc", disc);
            Ui.Click(ob, "button5_Click");
        }

        /// <summary>Picks an operation in the Operation box, as a user does from its list.</summary>
        static void Operation(OrderBooking ob, string op)
        {
            var box = Ui.Get<ComboBox>(ob, "cmbOOperation");
            Assert.True(box.Enabled, "the Operation box is disabled");
            // FindStringExact returns -1 when nothing matches, and SelectedIndex = -1 clears the
            // selection instead of throwing, so a misspelt op only shows up in later assertions.
            box.SelectedIndex = box.FindStringExact(op);
        }

        static void Exec(string sql)
        {
            // Opens its own SqlConnection from the connection string DataLAccess holds after
            // CreateConnection, and the using blocks dispose the connection and the command. The
            // SQL runs as given, with no parameters, so callers build values into the text.
            var dlac = new DataLAccess();
            dlac.CreateConnection();
            using (var con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString))
            using (var cmd = new System.Data.SqlClient.SqlCommand(sql, con)) { con.Open(); cmd.ExecuteNonQuery(); }
        }

        static void Customer(string code, string name, string mobile)
        {
            // Arguments go to Bills.Proc as a name followed by its value; the customer is tied to
            // PosFixture.Pos and marked N for DefCust.
            Bills.Proc("CUSTOMERRECORD", "@Action", "CUSTINSERT", "@Cust_Code", code, "@Title", "Mr.", "@Cust_Name", name, "@Cust_MobileNo", mobile,
                "@Cust_TINNO", "", "@POS_Code", PosFixture.Pos, "@DefCust", "N", "@Cust_Status", "Active");
        }

        /// <summary>Without lines the order is refused; the customer comes by phone, lines by code and by description,
        /// with line discount and inclusive GST; saving writes the lines, the order's footer with its advance, and the customer.</summary>
        [Fact]
        public void OrderIsSavedWithItsComputedTotals()
        {
            var login = SignIn();
            string tikka = Item(login, "ORDER TIKKA", "250", "GST5");
            Item(login, "ORDER COFFEE", "120", "GST18");
            Customer("OC001", "Ravi Kumar", "9876500001");
            var ob = Open(login);

            // Saving before any line is entered must be refused with the empty-order message.
            Ui.Click(ob, "btnSaveOrder_Click");
            Assert.Contains("Order No. Should not Empty", Boxes.Texts);

            // Typing the phone number alone must fill the customer code of the customer seeded
            // above.
            Text(ob, "txtCustPhoneNo", "9876500001");
            Assert.Equal("OC001", Ui.Get<TextBox>(ob, "txtCustCode").Text);
            // Tikka: 2 × 250 = 500, less the 10% discount of 50, gives 450, and GST5 inclusive tax
            // is 450 × 5 / 105 = 21.43. Coffee: 2 × 120 = 240 with no discount, and GST18
            // inclusive tax is 240 × 18 / 118 = 36.61.
            Line(ob, tikka, 2, "10");
            // The order number is taken after the first line, so it can be checked as unchanged
            // once the second line is added.
            string first = Ui.Get<TextBox>(ob, "txtOrderNo").Text;
            Line(ob, "ORDER COFFEE", 2, "");
            Assert.Equal(2, Ui.Get<DataGridView>(ob, "dgvORDER").Rows.Count);
            // Net is 450 + 240 = 690.00, tax is 21.43 + 36.61 = 58.04, subtotal is 690 − 58.04 =
            // 631.96, and the discount shows as negative.
            Assert.Equal("631.96", Ui.Get<TextBox>(ob, "txtSTotal").Text);
            Assert.Equal("-50.00", Ui.Get<TextBox>(ob, "txtDiscount").Text);
            Assert.Equal("58.04", Ui.Get<TextBox>(ob, "txtVAT").Text);
            Assert.Equal("690.00", Ui.Get<TextBox>(ob, "txtNAmount").Text);
            string order = Ui.Get<TextBox>(ob, "txtOrderNo").Text;
            Assert.Equal(first, order);

            // A table and an advance are set before saving; the advance is stored as typed, 100,
            // while the amount is stored as 690.00.
            Text(ob, "cmbTR", "T1");
            Text(ob, "txtAdvanceAmt", "100");
            Ui.Click(ob, "btnSaveOrder_Click");
            var lines = Db.Query("select Item_Code,Quantity,Discount,VAT,NetAmount,Order_Status,Cust_Code from APOS_OrderBooking where Order_No=@o order by S_No", "@o", order);
            Assert.Equal(2, lines.Rows.Count);
            // The ItemArray order follows the select list: code, quantity, discount, tax, net,
            // status P and customer.
            Assert.Equal(new[] { tikka, "2", "50.00", "21.43", "450.00", "P", "OC001" }, lines.Rows[0].ItemArray.Select(v => v.ToString()));
            Assert.Equal("36.61", lines.Rows[1]["VAT"].ToString());
            Assert.Equal("100", Db.Scalar("select Advance_Amt from APOS_OrderPrint where Order_No=@o", "@o", order));
            Assert.Equal("690.00", Db.Scalar("select Amount from APOS_OrderPrint where Order_No=@o", "@o", order));
            Assert.Equal("9876500001", Db.Scalar("select Mobile_No from APOS_CustOrder where Order_No=@o", "@o", order));

            // an inclusive price taxed "On Value" comes to the price less the line discount: new, merged, or added to a booked order
            Exec("insert into APOS_Tax_Structure(Tax_Structure_Code,STType,Tax_Serial_No,S_No,Tax_Code,Tax_Type,Description,Status,Cummulative_Type,Factor,STax,CalculatedOn,TaxOn,TaxOnDiscount) " +
                "values('VAT5','INTRA',0,20,'VAT5','T-Taxable','VAT5','A-Active','Percentage','5','Inclusive','N','On Value','N')");
            // VAT5 is a 5% inclusive tax on value. The finally block deletes it and the two rows
            // inserted later, whatever the outcome.
            try
            {
                string paneer = Item(login, "ORDER PANEER", "210", "GST5");
                // ItemMaster saved the item under GST5, so its tax is switched to VAT5 in the
                // table, and a fresh form is opened after the change.
                Exec("update APOS_Item_Master set Tax='VAT5' where Item_Code='" + paneer + "'");
                ob.Close();
                ob = Open(login);
                Line(ob, paneer, 2, "10");
                // 2 × 210 = 420, less 10%, gives 378.00.
                Assert.Equal("378.00", Ui.Get<TextBox>(ob, "txtNAmount").Text);
                Line(ob, paneer, 3, "10");
                // Entering the same code again on a new order leaves one line at the new quantity:
                // 3 × 210 = 630, less 63 discount, gives 567.00, not the 945.00 that five units
                // would give.
                Assert.Equal("567.00", Ui.Get<TextBox>(ob, "txtNAmount").Text);
                Assert.Equal("-63.00", Ui.Get<TextBox>(ob, "txtDiscount").Text);
                string booked = Ui.Get<TextBox>(ob, "txtOrderNo").Text;
                Text(ob, "txtCustPhoneNo", "9876500001");
                Text(ob, "cmbTR", "T1");
                Ui.Click(ob, "btnSaveOrder_Click");
                // The order just saved is reopened under M-Modify by picking its number in
                // cmbOBooking.
                Operation(ob, "M-Modify");
                var orders = Ui.Get<ComboBox>(ob, "cmbOBooking");
                orders.SelectedIndex = orders.FindStringExact(booked);
                Line(ob, paneer, 1, "10");
                // On a booked order the quantity is added instead: 3 + 1 = 4 units, 840 less 84,
                // gives 756.00.
                Assert.Equal("756.00", Ui.Get<TextBox>(ob, "txtNAmount").Text);

                // and so does one whose "On Tax" structure stacks on a layer taxed "On Value"
                Exec("insert into APOS_Tax_Structure(Tax_Structure_Code,STType,Tax_Serial_No,S_No,Tax_Code,Tax_Type,Description,Status,Cummulative_Type,Factor,STax,CalculatedOn,TaxOn,TaxOnDiscount) " +
                    "values('VATB','INTRA',0,21,'VATB','T-Taxable','VATB','A-Active','Percentage','4','Inclusive','N','On Value','N')," +
                    "('VATT','INTRA',21,22,'VATT','T-Taxable','VATT','A-Active','Percentage','1','Inclusive','N','On Tax','N')");
                // VATT (1%, on tax) has Tax_Serial_No 21, which is VATB's S_No (4%, on value).
                // Since both are inclusive, the expected nets stay 378.00 and 567.00.
                Exec("update APOS_Item_Master set Tax='VATT' where Item_Code='" + paneer + "'");
                ob.Close();
                ob = Open(login);
                Line(ob, paneer, 2, "10");
                Assert.Equal("378.00", Ui.Get<TextBox>(ob, "txtNAmount").Text);
                Line(ob, paneer, 3, "10");
                Assert.Equal("567.00", Ui.Get<TextBox>(ob, "txtNAmount").Text);
            }
            finally { Exec("delete from APOS_Tax_Structure where Tax_Structure_Code in ('VAT5','VATB','VATT')"); }
        }

        /// <summary>The bill round-off set in APOS_RoundOff: "Both" floors paise below the limit and ceils those above,
        /// no row leaves the net as it is.</summary>
        [Fact]
        public void NetIsRoundedAsTheRoundOffSettingSays()
        {
            var login = SignIn();
            string low = Item(login, "ROUND LOW", "120.40", "NT");
            string high = Item(login, "ROUND HIGH", "80.70", "NT");
            // Each call opens a fresh form, adds one unit of each code without discount, reads the
            // net and closes the form, so every reading starts from an empty order.
            string Net(params string[] codes)
            {
                var ob = Open(login);
                foreach (string c in codes) Line(ob, c, 1, "");
                string net = Ui.Get<TextBox>(ob, "txtNAmount").Text;
                ob.Close();
                return net;
            }
            // With no APOS_RoundOff row, the net stays 120.40.
            Assert.Equal("120.40", Net(low));
            // Limits 50 and 50 with type Both: 40 paise is below 50, so 120.40 floors to 120.00;
            // 70 paise is above 50, so 80.70 ceils to 81.00.
            Exec("insert into APOS_RoundOff(RoundOffTax,RoundOffValue,Tax_Type,Value_Type) values('50','50','Both','Both')");
            // The finally block deletes every APOS_RoundOff row, not only the one inserted here.
            try
            {
                Assert.Equal("120.00", Net(low));
                Assert.Equal("81.00", Net(high));
            }
            finally { Exec("delete from APOS_RoundOff"); }
        }

        /// <summary>A pending order picked under M-Modify, then C-Cancel chosen in the Operation box and saved (F9), is
        /// cancelled in its lines and its footer.</summary>
        [Fact]
        public void PendingOrderIsCancelled()
        {
            var login = SignIn();
            string code = Item(login, "CANCEL SOUP", "90", "GST5");
            Customer("OC002", "Anita", "9876500002");
            var ob = Open(login);
            Text(ob, "txtCustPhoneNo", "9876500002");
            Line(ob, code, 1, "");
            string order = Ui.Get<TextBox>(ob, "txtOrderNo").Text;
            Text(ob, "cmbTR", "T2");
            Ui.Click(ob, "btnSaveOrder_Click");
            // Before the cancel, the order's footer row must show status P.
            Assert.Equal("P", Db.Scalar("select Order_Status from APOS_OrderPrint where Order_No=@o", "@o", order));

            Operation(ob, "M-Modify");
            var orders = Ui.Get<ComboBox>(ob, "cmbOBooking");
            orders.SelectedIndex = orders.FindStringExact(order);
            // Picking the order must load it back, so txtOrderNo equals the chosen number.
            Assert.Equal(order, Ui.Get<TextBox>(ob, "txtOrderNo").Text);
            // C-Cancel is chosen only after the order is loaded; saving must then set status C in
            // both APOS_OrderBooking and APOS_OrderPrint.
            Operation(ob, "C-Cancel");
            Ui.Click(ob, "btnSaveOrder_Click");
            Assert.Contains("Order Cancelled Successfully", Boxes.Texts);
            Assert.Equal("C", Db.Scalar("select Order_Status from APOS_OrderBooking where Order_No=@o", "@o", order));
            Assert.Equal("C", Db.Scalar("select Order_Status from APOS_OrderPrint where Order_No=@o", "@o", order));
        }

        /// <summary>A pending order picked under M-Modify comes back with its lines and totals; a new item and more of
        /// a booked one are added, and saving updates the booked line, adds the new one and keeps the advance; deleting the
        /// billed line of an item that also has a free line deletes that line alone.</summary>
        [Fact]
        public void PendingOrderIsModified()
        {
            var login = SignIn();
            string naan = Item(login, "MODIFY NAAN", "60", "GST5");
            string lassi = Item(login, "MODIFY LASSI", "80", "NT");
            Customer("OC003", "Meena", "9876500003");
            var ob = Open(login);
            Text(ob, "txtCustPhoneNo", "9876500003");
            Line(ob, naan, 1, "");
            string order = Ui.Get<TextBox>(ob, "txtOrderNo").Text;
            Text(ob, "cmbTR", "T3");
            // The advance of 20 is saved with the order and must survive the later modify save.
            Text(ob, "txtAdvanceAmt", "20");
            Ui.Click(ob, "btnSaveOrder_Click");

            Operation(ob, "M-Modify");
            var orders = Ui.Get<ComboBox>(ob, "cmbOBooking");
            orders.SelectedIndex = orders.FindStringExact(order);
            // Once loaded, the order shows one grid row and a net of 60.00 for one naan.
            Assert.Equal(1, Ui.Get<DataGridView>(ob, "dgvORDER").Rows.Count);
            Assert.Equal("60.00", Ui.Get<TextBox>(ob, "txtNAmount").Text);
            Line(ob, lassi, 1, "");
            // In modify mode the extra naan adds to the booked line: 3 × 60 = 180, plus lassi 80
            // (NT, no tax), gives 260.00.
            Line(ob, naan, 2, "");
            Assert.DoesNotContain("RunTime Error 40003", Boxes.Texts);
            Assert.Equal("260.00", Ui.Get<TextBox>(ob, "txtNAmount").Text);
            Ui.Click(ob, "btnSaveOrder_Click");
            Assert.Contains("Order Modified Sucessfully", Boxes.Texts);
            var lines = Db.Query("select Item_Code,Quantity,NetAmount from APOS_OrderBooking where Order_No=@o order by S_No", "@o", order);
            // The booked naan line keeps S_No order with quantity 3, and lassi follows as a new
            // line.
            Assert.Equal(new[] { naan, "3", "180.00", lassi, "1", "80.00" }, lines.Rows.Cast<System.Data.DataRow>().SelectMany(r => r.ItemArray.Select(v => v.ToString())));
            Assert.Equal("260.00", Db.Scalar("select Amount from APOS_OrderPrint where Order_No=@o", "@o", order));
            Assert.Equal("20", Db.Scalar("select Advance_Amt from APOS_OrderPrint where Order_No=@o", "@o", order));

            // A Free naan line with S_No 3, zero amounts and FreeWith set to the naan code is
            // written directly, so the order holds a billed and a free line for one item.
            Db.Query("insert into APOS_OrderBooking(S_No,Order_No,Item_Code,Item_Description,Rate,Quantity,SubTotal,NetAmount,Discount_Percentage,VAT_Percentage,Discount,VAT,Taxable_Amt,NonTax_Amt,Tax_Code,Type,FreeWith,Item_Rate,POS_Code,Order_Status,Order_Type,Session,Firm) " +
                "values('3',@o,@c,'MODIFY NAAN','60','1','0','0','0','0','0','0','0','0.00','NT','Free',@c,'0.00',@p,'P','O-Order',@s,@f)",
                "@o", order, "@c", naan, "@p", PosFixture.Pos, "@s", Fx.Session, "@f", PosFixture.Firm);
            // The order is picked again so the grid shows the inserted free line, giving three
            // rows.
            Operation(ob, "M-Modify");
            orders = Ui.Get<ComboBox>(ob, "cmbOBooking");
            orders.SelectedIndex = orders.FindStringExact(order);
            var grid = Ui.Get<DataGridView>(ob, "dgvORDER");
            Assert.Equal(3, grid.Rows.Count);
            // Row 0 is the billed naan line; it is made current and selected before
            // dataGridView1_RowHeaderMouseClick is passed the grid and row 0.
            grid.CurrentCell = grid[1, 0];
            grid.Rows[0].Selected = true;
            // Boxes.Answer is No only around the header click and is reset to OK right after.
            Boxes.Answer = DialogResult.No;
            Ui.Call(ob, "dataGridView1_RowHeaderMouseClick", grid, new DataGridViewCellMouseEventArgs(-1, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            Boxes.Answer = DialogResult.OK;
            // Only the billed naan line goes: the grid keeps two rows, and the table keeps lassi
            // Billed and the naan Free line.
            Assert.Equal(2, grid.Rows.Count);
            lines = Db.Query("select Item_Code,Type from APOS_OrderBooking where Order_No=@o order by S_No", "@o", order);
            Assert.Equal(new[] { lassi, "Billed", naan, "Free" }, lines.Rows.Cast<System.Data.DataRow>().SelectMany(r => r.ItemArray.Select(v => v.ToString())));
        }

        /// <summary>With order printing on, a saved order prints the layout its outlet's order type names: A4 the order
        /// with the customer picked from ListofUser, K1 the kitchen ticket.</summary>
        [Fact]
        public void OrderAndItsKotArePrintedAsTheOutletIsSet()
        {
            var login = SignIn();
            string code = Item(login, "PRINT DOSA", "100", "GST5");
            Customer("OC004", "Kavya", "9876500004");
            // Each call deletes the report's spool file first, so the text read at the end comes
            // from this save alone; File.ReadAllText throws FileNotFoundException if nothing was
            // written.
            string Print(string type, string report)
            {
                string spool = System.IO.Path.Combine(Fx.RunDir, report + ".spool.txt");
                if (System.IO.File.Exists(spool)) System.IO.File.Delete(spool);
                // The update has no where clause, so every APOS_SaleInfo row gets order printing
                // on with the given type.
                Exec("update APOS_SaleInfo set Order_Printing='Y', Order_Type='" + type + "'");
                var ob = Open(login);
                Ui.Click(ob, "pictureBox2_Click");
                var help = Ui.Open<ListofUser>();
                var grid = Ui.Get<DataGridView>(help, "dgvHELP");
                // The row whose first cell is OC004 is made current and passed to
                // dataGridView1_RowHeaderMouseDoubleClick with its index; First throws if no row
                // matches.
                int row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == "OC004").Index;
                grid.CurrentCell = grid.Rows[row].Cells[0];
                Ui.Call(help, "dataGridView1_RowHeaderMouseDoubleClick", grid, new DataGridViewCellMouseEventArgs(-1, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
                // The tab-separated expectations check the item description followed by quantity
                // 2.
                Line(ob, code, 2, "");
                Text(ob, "cmbTR", "T1");
                Ui.Click(ob, "btnSaveOrder_Click");
                ob.Close();
                return System.IO.File.ReadAllText(spool);
            }
            // A4 output must carry the customer's phone, name and line, while K1 need only carry
            // the line. The finally block sets Order_Printing to NULL and Order_Type to GT3-K1 on
            // every row.
            try
            {
                string a4 = Print("A4", "ReprintOrderReport");
                Assert.Contains("9876500004", a4);
                Assert.Contains("Kavya", a4);
                Assert.Contains("PRINT DOSA\t2\t", a4);
                Assert.Contains("PRINT DOSA\t2\t", Print("K1", "KOT"));
            }
            finally { Exec("update APOS_SaleInfo set Order_Printing=NULL, Order_Type='GT3-K1'"); }
        }
    }
}

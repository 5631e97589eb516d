/*
 * Drives the customer, item, platform-rate, bulk-edit and lookup forms as a user would. Each test
 * opens a form through its Login menu handler, fills private controls through Ui and presses
 * handlers by name. It then checks the rows in the database through Db and the messages caught by
 * Boxes. Exec runs parameterised SQL directly, and Attribute switches a terminal attribute on and
 * returns the action that switches it off, which the tests call in finally. FillItem and Item
 * create items through ItemMaster. All tests of this class share one database, so each one uses
 * its own names, codes and mobile numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>Customers, item modify/delete, platform rates, bulk edit and the ListofUser lookups, opened from the menu.</summary>
    public class MasterJobsTests : PosTest
    {
        public MasterJobsTests(PosFixture fx) : base(fx) { }

        /// <summary>
        /// Sets Text on whatever control has that private name, whether a TextBox or a ComboBox.
        /// </summary>
        static void Text(Form f, string name, string value) { Ui.Get<Control>(f, name).Text = value; }

        /// <summary>
        /// Runs the menu handler, waits up to 20 seconds for the form to appear, then pumps one
        /// second so that its Load handler runs.
        /// </summary>
        static T Open<T>(Login login, string handler) where T : Form
        {
            Ui.Click(login, handler);
            var f = Ui.Open<T>();
            Ui.Pump(() => false, 1);
            return f;
        }

        static void Exec(string sql, params object[] nameValues)
        {
            var dlac = new DataLAccess();
            // Only the connection string that CreateConnection sets up is used; the command runs
            // on a connection of its own that the using block disposes.
            dlac.CreateConnection();
            using (var con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString))
            using (var cmd = new System.Data.SqlClient.SqlCommand(sql, con))
            {
                for (int i = 0; i < nameValues.Length; i += 2) cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1]);
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Turns a terminal attribute (Attributes form) on for this machine; the returned action turns it off again.</summary>
        static Action Attribute(string name)
        {
            // The row is tied to this machine's name and to the firm.
            Exec("insert into APOS_Attributes(Active,Attributes,Firm,Machine_Name) values('True',@a,@f,@m)", "@a", name, "@f", PosFixture.Firm, "@m", Environment.MachineName);
            // Deletes every row for this attribute on this machine, not only the one just
            // inserted.
            return () => Exec("delete from APOS_Attributes where Attributes=@a and Machine_Name=@m", "@a", name, "@m", Environment.MachineName);
        }

        /// <summary>Fills a new item in ItemMaster (its code from the series) and presses Save.</summary>
        static string FillItem(ItemMaster im, string name, string rate)
        {
            // The code is read before saving because ItemMaster fills the next series code when it
            // opens.
            string code = Ui.Get<TextBox>(im, "txtICode").Text;
            Text(im, "txtDescription", name);
            Text(im, "cmbIGroup", "GENERAL");
            Text(im, "cmbICategory", "GENERAL");
            Text(im, "cmbUOM", "NOS");
            Text(im, "cmbSTCODE", "GST5");
            Text(im, "txtRate", rate);
            Text(im, "txtMRP", rate);
            foreach (DataGridViewRow r in Ui.Get<DataGridView>(im, "dgvPOSACTIVE").Rows)
                if (!r.IsNewRow) { r.Cells[1].Value = rate; r.Cells[2].Value = "GST5"; r.Cells[3].Value = true; }
            Ui.Click(im, "btnSave_Click");
            return code;
        }

        string Item(Login login, string name, string rate)
        {
            var im = Open<ItemMaster>(login, "createItemToolStripMenuItem_Click");
            string code = FillItem(im, name, rate);
            im.Close();
            // The item counts as saved only if its description can be read back by code; otherwise
            // the messages shown explain why.
            Assert.True(Db.Scalar("select Description from APOS_Item_Master where Item_Code=@c", "@c", code) == name, "item not saved: " + string.Join(" | ", Boxes.Texts));
            return code;
        }

        /// <summary>A wrong GSTIN, or a card value or points that are no number, keeps the customer out; a right one saves it with its card
        /// value and points under the series code; its mobile number finds it again and the save then updates it.</summary>
        [Fact]
        public void CustomerIsSavedAfterTheGstinCheckAndFoundByMobile()
        {
            var cp = Open<CustomerProfile>(SignIn(), "createCustomerToolStripMenuItem1_Click");
            string code = Ui.Get<ComboBox>(cp, "cmbCustCode").Text;
            // An empty code means the series gave none, and the test stops there with the messages
            // shown.
            Assert.False(string.IsNullOrEmpty(code), "no customer code from the series; messages: " + string.Join(" | ", Boxes.Texts));
            Text(cp, "txtCName", "RAVI KUMAR");
            Text(cp, "txtMobileNo", "9811100001");
            Text(cp, "txtIdentifier", "MJCARD1");
            Text(cp, "txtValue", "100");
            Text(cp, "txtPoint", "10");
            // This GSTIN has one more trailing character than the one accepted further down.
            Text(cp, "txtTIN", "33ABCDE1234F1Z5X");
            Ui.Click(cp, "btnSave_Click");
            Assert.Equal("0", Db.Scalar("select count(*) from APOS_Customer where Cust_MobileNo='9811100001'"));
            // The refusal shows no message box, so the only sign of it is that no row is added.
            Assert.Empty(Boxes.Texts);

            Text(cp, "txtTIN", "33ABCDE1234F1Z5");
            // Value and points are each set to a lone "." in turn while the other keeps its
            // number, then restored, so each refusal is caused by that box alone.
            foreach (var box in new[] { "txtValue", "txtPoint" })
            {
                string kept = Ui.Get<TextBox>(cp, box).Text;
                Text(cp, box, ".");
                Ui.Click(cp, "btnSave_Click");
                Assert.Equal("0", Db.Scalar("select count(*) from APOS_Customer where Cust_MobileNo='9811100001'"));
                Assert.Empty(Boxes.Texts);
                Text(cp, box, kept);
            }
            Ui.Click(cp, "btnSave_Click");
            Assert.Contains("Customer Record Saved Successfully", Boxes.Texts);
            var row = Db.Query("select Cust_Code,Cust_Name,Cust_TINNO,Cust_Identifier,Value,Point from APOS_Customer where Cust_MobileNo='9811100001'").Rows.Cast<System.Data.DataRow>().Single();
            // Value and points come back as strings with two decimals, for example "100" stored as
            // "100.00".
            Assert.Equal(new object[] { code, "RAVI KUMAR", "33ABCDE1234F1Z5", "MJCARD1", "100.00", "10.00" }, row.ItemArray.Select(v => v.ToString()).ToArray());

            Text(cp, "txtSMob", "9811100001");
            // The Leave handler is called with the form as sender; it finds the customer by mobile
            // number and switches to modify mode (rbtnCUSTM).
            Ui.Click(cp, "txtSMob_Leave");
            Assert.Equal(code, Ui.Get<ComboBox>(cp, "cmbCustCode").Text);
            Assert.True(Ui.Get<RadioButton>(cp, "rbtnCUSTM").Checked);
            Text(cp, "txtCName", "RAVI K");
            Text(cp, "txtMobileNo", "9811100001");
            Ui.Click(cp, "btnSave_Click");
            Assert.Contains("Customer Record Updated Successfully", Boxes.Texts);
            // The customer code from the series is unchanged, so the save updated the row instead
            // of adding one.
            Assert.Equal("RAVI K", Db.Scalar("select Cust_Name from APOS_Customer where Cust_Code=@c", "@c", code));
        }

        /// <summary>A customer picked by its code (as ListofUser hands it over) shows its saved fields, and a modify of
        /// the mobile number alone leaves every other stored field as it was; a modify of its credit rating and rate card
        /// stores them, whether or not the card points are updated too.</summary>
        [Fact]
        public void PickedCustomerLoadsAndAModifyKeepsItsOtherFields()
        {
            var cp = Open<CustomerProfile>(SignIn(), "createCustomerToolStripMenuItem1_Click");
            string code = Ui.Get<ComboBox>(cp, "cmbCustCode").Text;
            Text(cp, "txtCName", "MEERA NAIR");
            Text(cp, "txtAddress", "4 LAKE VIEW");
            Text(cp, "txtPincode", "600020");
            Text(cp, "txtMobileNo", "9811100002");
            Text(cp, "txtEmailId", "meera@example.com");
            Text(cp, "txtTIN", "33ABCDE1234F1Z5");
            Text(cp, "txtIdentifier", "MJCARD2");
            Text(cp, "txtDueDays", "15");
            Ui.Click(cp, "btnSave_Click");
            Assert.Contains("Customer Record Saved Successfully", Boxes.Texts);
            Func<string> stored = () =>
            {
                var t = Db.Query("select * from APOS_Customer where Cust_Code=@c", "@c", code);
                // Every column except the mobile number and the picture, joined as name=value, so
                // one string compares the whole stored row.
                return string.Join("|", t.Columns.Cast<System.Data.DataColumn>().Where(c => c.ColumnName != "Cust_MobileNo" && c.ColumnName != "Cust_Image").Select(c => c.ColumnName + "=" + t.Rows[0][c]));
            };
            string before = stored();

            Ui.Click(cp, "btnNew_Click");
            // PassValue loads a customer by code, as ListofUser hands it over.
            cp.PassValue(code);
            Assert.Equal(new[] { "MEERA NAIR", "4 LAKE VIEW", "600020", "9811100002", "meera@example.com", "33ABCDE1234F1Z5", "MJCARD2", "15" },
                new[] { "txtCName", "txtAddress", "txtPincode", "txtMobileNo", "txtEmailId", "txtTIN", "txtIdentifier", "txtDueDays" }.Select(n => Ui.Get<TextBox>(cp, n).Text).ToArray());
            Text(cp, "txtMobileNo", "9811100003");
            Ui.Click(cp, "btnSave_Click");
            Assert.Contains("Customer Record Updated Successfully", Boxes.Texts);
            Assert.Equal("9811100003", Db.Scalar("select Cust_MobileNo from APOS_Customer where Cust_Code=@c", "@c", code));
            // Only the mobile number may differ from the snapshot taken before the modify.
            Assert.Equal(before, stored());

            // ucpnt is set to N and then to Y, so both save paths are checked; for N the expected
            // text is "RATING N CARD N".
            foreach (var mode in new[] { "N", "Y" })
            {
                cp.PassValue(code);
                cp.ucpnt = mode;
                Text(cp, "cmbCCRating", "RATING " + mode);
                Text(cp, "cmbRCard", "CARD " + mode);
                Ui.Click(cp, "btnSave_Click");
                Assert.Equal("RATING " + mode + " CARD " + mode, Db.Scalar("select Cust_CreditRating+' '+Cust_RateCard from APOS_Customer where Cust_Code=@c", "@c", code));
            }
        }

        /// <summary>Male chosen in New mode keeps the mode, so the customer is stored 'M'; picked again it shows Male in
        /// Modify mode, and a modify keeps 'M'.</summary>
        [Fact]
        public void MaleCustomerSavedPickedAndModifiedStaysMale()
        {
            var cp = Open<CustomerProfile>(SignIn(), "createCustomerToolStripMenuItem1_Click");
            string code = Ui.Get<ComboBox>(cp, "cmbCustCode").Text;
            Text(cp, "txtCName", "ARUN DAS");
            Ui.Get<RadioButton>(cp, "rbtnM").Checked = true;
            // Choosing Male must leave the form in New mode, or the save below would not create
            // the customer.
            Assert.True(Ui.Get<RadioButton>(cp, "rbtnCUSTN").Checked);
            Ui.Click(cp, "btnSave_Click");
            Assert.Equal("M", Db.Scalar("select Cust_Gender from APOS_Customer where Cust_Code=@c", "@c", code));

            Ui.Click(cp, "btnNew_Click");
            cp.PassValue(code);
            // Both the gender and the modify-mode radio buttons must be checked after the pick.
            Assert.True(Ui.Get<RadioButton>(cp, "rbtnM").Checked && Ui.Get<RadioButton>(cp, "rbtnCUSTM").Checked);
            Text(cp, "txtCName", "ARUN K DAS");
            Ui.Click(cp, "btnSave_Click");
            Assert.Equal("ARUN K DAS M", Db.Scalar("select Cust_Name+' '+Cust_Gender from APOS_Customer where Cust_Code=@c", "@c", code));
        }

        /// <summary>A new customer's category credit limit is stored under the firm, one row for each POS in the list with
        /// that POS's check state, shows again when the customer is picked, and a modify updates those rows in place.</summary>
        [Fact]
        public void CustomerCategoryCreditIsLoadedAndModifiedInPlace()
        {
            // The category is inserted only when absent, because the shared database keeps it from
            // earlier tests.
            if (Db.Scalar("select Item_Description from APOS_Item_Category_Master where Item_Description='CREDITCAT'") == null)
                Exec("insert into APOS_Item_Category_Master(Firm,Item_Code,Item_Description,Item_Group) values(@f,'CC1','CREDITCAT','GENERAL')", "@f", PosFixture.Firm);
            var cp = Open<CustomerProfile>(SignIn(), "createCustomerToolStripMenuItem1_Click");
            string code = Ui.Get<ComboBox>(cp, "cmbCustCode").Text;
            var tabs = Ui.Get<TabControl>(cp, "tabControl1");
            var grid = Ui.Get<DataGridView>(cp, "dataGridView5");
            var pos = Ui.Get<CheckedListBox>(cp, "checkedListBox1");
            // Looked up again on each call, because picking the customer and changing tabs can
            // rebuild the grid.
            Func<DataGridViewRow> row = () => grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == "CREDITCAT");
            Text(cp, "txtCName", "LATA IYER");
            tabs.SelectedIndex = 1;
            Ui.Get<RadioButton>(cp, "rbtnCat").Checked = true;
            // Makes sure at least one POS is listed; p0 is the first, CREDITPOS is added
            // unchecked, and only p0 is checked.
            if (pos.Items.Count == 0) pos.Items.Add("P1");
            string p0 = (string)pos.Items[0];
            pos.Items.Add("CREDITPOS");
            pos.SetItemChecked(0, true);
            row().Cells[1].Value = "500";
            Ui.Click(cp, "btnSave_Click");
            Assert.Contains("Customer Record Saved Successfully", Boxes.Texts);
            Func<string> statuses = () => string.Join(" ", Db.Query("select POS_Code,Status from APOS_Customer_Credit where Customer_Code=@c and Description='CREDITCAT' order by POS_Code", "@c", code)
                .Rows.Cast<System.Data.DataRow>().Select(r => r[0] + "=" + Convert.ToBoolean(r[1])));
            // Sorted ordinally to match the query order; with p0 "P1", expected(true) is
            // "CREDITPOS=False P1=True", and expected(false) flips both values.
            Func<bool, string> expected = first => string.Join(" ", new[] { p0 + "=" + first, "CREDITPOS=" + !first }.OrderBy(t => t, StringComparer.Ordinal));
            Assert.Equal(expected(true), statuses());
            // Total credit rows for the customer, then those under this firm and category, for
            // example "2 2".
            Func<string> stored = () => Db.Scalar("select count(*) from APOS_Customer_Credit where Customer_Code=@c", "@c", code)
                + " " + Db.Scalar("select count(*) from APOS_Customer_Credit where Customer_Code=@c and Firm=@f and Description='CREDITCAT'", "@c", code, "@f", PosFixture.Firm);
            string counts = stored();

            cp.PassValue(code);
            tabs.SelectedIndex = 0;
            // Leaving the credit tab and coming back makes the form load the saved credit rows.
            tabs.SelectedIndex = 1;
            Assert.Equal("500", row().Cells[1].Value);
            row().Cells[1].Value = "700";
            pos.Items.Add("CREDITPOS");
            pos.SetItemChecked(pos.Items.IndexOf("CREDITPOS"), true);
            Ui.Click(cp, "btnSave_Click");
            Assert.Contains("Customer Record Updated Successfully", Boxes.Texts);
            // Equal counts show that the modify updated the existing rows and added none.
            Assert.Equal(counts, stored());
            Assert.Equal(expected(false), statuses());
            // The second count is non-zero, so the rows carry the firm.
            Assert.NotEqual("0", counts.Split(' ')[1]);
            Assert.Equal("700", Db.Scalar("select Credit_Limit from APOS_Customer_Credit where Customer_Code=@c and Description='CREDITCAT'", "@c", code));
        }

        /// <summary>A picked customer's bill is listed in Visit Detail; Bill History totals it as Paid, and picked there it shows its lines and
        /// its paid amount; a customer with no bill then gets an empty list and no bill lines; a customer made at another POS still gets
        /// its totals and bill list.</summary>
        [Fact]
        public void PickedCustomersBillShowsItsLinesInBillHistory()
        {
            // The asserts below expect this bill on customer C90001 with one TEA line of 21.00 by
            // 2.00, giving 42.00.
            Bills.Save(Fx, "B25", DateTime.Today, "T25", "TEA", 2, 21, 5);
            var cp = Open<CustomerProfile>(SignIn(), "createCustomerToolStripMenuItem1_Click");
            cp.PassValue("C90001");
            var tabs = Ui.Get<TabControl>(cp, "tabControl1");
            tabs.SelectedIndex = 2;
            Assert.Equal("B25", Ui.Get<DataGridView>(cp, "dataGridView4").Rows[0].Cells["Bill_No"].Value.ToString());
            tabs.SelectedIndex = 3;
            // label6 shows the paid total of 42.00 and label44 shows 0.00.
            Assert.Equal(new[] { "42.00", "0.00" }, new[] { Ui.Get<Label>(cp, "label6").Text, Ui.Get<Label>(cp, "label44").Text });
            // Picking the bill by value fills dataGridView1 with its lines and label45 with its
            // paid amount.
            Ui.Get<ListBox>(cp, "listBill").SelectedValue = "B25";
            var line = Ui.Get<DataGridView>(cp, "dataGridView1").Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString());
            Assert.Equal("TEA TEA 21.00 2.00 42.00", string.Join(" ", line));
            Assert.Equal("42.00", Ui.Get<Label>(cp, "label45").Text);
            cp.PassValue("C00001");
            tabs.SelectedIndex = 2;
            tabs.SelectedIndex = 3;
            Assert.Equal(0, Ui.Get<ListBox>(cp, "listBill").Items.Count);
            // The customer with no bill leaves the bill list empty and the line grid unbound.
            Assert.Null(Ui.Get<DataGridView>(cp, "dataGridView1").DataSource);
            Db.Query("update APOS_Customer set POS_Code='OTHERPOS' where Cust_Code='C90001'");
            cp.PassValue("C90001");
            tabs.SelectedIndex = 2;
            tabs.SelectedIndex = 3;
            // POS_Code is put back before the asserts, so a failing assert cannot leave the shared
            // row at another POS.
            Db.Query("update APOS_Customer set POS_Code=@p where Cust_Code='C90001'", "@p", PosFixture.Pos);
            Assert.Equal("42.00", Ui.Get<Label>(cp, "label6").Text);
            Assert.Single(Ui.Get<ListBox>(cp, "listBill").Items);
        }

        /// <summary>An item typed in by code loads with its rate and tax, saves as an update with the sale rate typed over the loaded one,
        /// keeps its new picture, and is deleted with its purchase row.</summary>
        [Fact]
        public void ItemIsModifiedAndDeletedByCode()
        {
            var login = SignIn();
            string code = Item(login, "DAL FRY", "150");
            var im = Open<ItemMaster>(login, "createItemToolStripMenuItem_Click");
            Text(im, "txtICode", code);
            // Pumping lets the code-typed handler load the item into the form.
            Ui.Pump(() => false, 1);
            Assert.Equal("DAL FRY", Ui.Get<TextBox>(im, "txtDescription").Text);
            Assert.Equal("GST5", Ui.Get<ComboBox>(im, "cmbSTCODE").Text);
            // Column 1 of the first POS row holds the sale rate.
            Assert.Equal("150", Ui.Get<DataGridView>(im, "dgvPOSACTIVE")[1, 0].Value);
            Text(im, "txtDescription", "DAL TADKA");
            Text(im, "txtMRP", "160");
            // The rate typed here differs from the MRP, so the reload below can tell which one was
            // saved as the sale rate.
            Text(im, "txtRate", "165");
            // The picture is checked later by its 40 by 30 size, because the image shown after a
            // reload is a new object.
            var pic = new System.Drawing.Bitmap(40, 30);
            Ui.Get<PictureBox>(im, "PRODUCTPIC").Image = pic;
            Ui.Click(im, "btnSave_Click");
            var rows = Db.Query("select Description,MRP,Rate,Tax from APOS_Item_Master where Item_Code=@c", "@c", code).Rows;
            // Exactly one row, so the save updated the item instead of adding a second one.
            Assert.Equal(1, rows.Count);
            Assert.Equal(new[] { "DAL TADKA", "160", "165", "GST5" }, rows[0].ItemArray.Select(v => v.ToString()).ToArray());

            Text(im, "txtICode", code);
            Ui.Pump(() => false, 1);
            Assert.Equal("165", Ui.Get<DataGridView>(im, "dgvPOSACTIVE")[1, 0].Value);
            Assert.Equal(pic.Size, Ui.Get<PictureBox>(im, "PRODUCTPIC").Image.Size);
            Ui.Click(im, "btnDel_Click");
            Assert.Contains("ITEM DELETED SUCCESSFULLY", Boxes.Texts);
            Assert.Equal("0", Db.Scalar("select count(*) from APOS_Item_Master where Item_Code=@c", "@c", code));
            // The delete also removes the item's purchase row.
            Assert.Equal("0", Db.Scalar("select count(*) from APOS_PurchaseMaster where Item_Code=@c", "@c", code));
        }

        /// <summary>With "OT Item" on, saving an item asks for its per-platform rates first (SP_OTRATE_MASTER), a lone decimal point
        /// as the cost adding none; the menu bulk edit then changes one platform rate, and the online push ends in the central
        /// database's refusal.</summary>
        [Fact]
        public void PlatformRatesAreSavedWithTheItemAndChangedInTheMenuBulkEdit()
        {
            var login = SignIn();
            // Two order types with IsOnItem set to 1.
            Exec("insert into AUTO_ORDERTYPE(IsOnItem,Order_Id,Order_Type,Type) values(1,'81','MJ SWIGGY','ORDER')");
            Exec("insert into AUTO_ORDERTYPE(IsOnItem,Order_Id,Order_Type,Type) values(1,'82','MJ ZOMATO','ORDER')");
            var off = Attribute("OT Item");
            string code;
            try
            {
                // With the attribute on, the save opens PLATFORMITEMRATE, and the item is saved
                // only when that window's OK is pressed.
                code = FillItem(Open<ItemMaster>(login, "createItemToolStripMenuItem_Click"), "VEG BIRYANI", "180");
                var pr = Ui.Open<PLATFORMITEMRATE>();
                Assert.True(pr != null, "no platform rate window; messages: " + string.Join(" | ", Boxes.Texts));
                var grid = Ui.Get<DataGridView>(pr, "dgvOTRATE");
                int before = grid.Rows.Count;
                Ui.Get<ComboBox>(pr, "cmbORDERITEMTYPE").Text = Ui.Get<ComboBox>(pr, "cmbORDERTYPE").Text = "MJ SWIGGY";
                Text(pr, "txtRATE", "200");
                Text(pr, "txtPCost", ".");
                Ui.Click(pr, "btnADD_Click");
                // A cost of "." adds no row, so the row count stays as it was.
                Assert.Equal(before, grid.Rows.Count);
                // The cost is cleared so the two rates below are added without one.
                Text(pr, "txtPCost", "");
                foreach (var r in new[] { "MJ SWIGGY|200", "MJ ZOMATO|210" })
                {
                    Ui.Get<ComboBox>(pr, "cmbORDERITEMTYPE").Text = r.Split('|')[0];
                    Ui.Get<ComboBox>(pr, "cmbORDERTYPE").Text = r.Split('|')[0];
                    Text(pr, "txtRATE", r.Split('|')[1]);
                    Ui.Click(pr, "btnADD_Click");
                }
                Ui.Click(pr, "btnOK_Click");
            }
            finally { off(); }
            Assert.Contains("Item Saved Successfully", Boxes.Texts);
            // Ordered by platform type, the rates read "200,210", one for each order type.
            Assert.Equal("200,210", string.Join(",", Db.Query("select OT_Rate from APOS_OTRate where OT_ICode=@c order by OIT_Type", "@c", code).Rows.Cast<System.Data.DataRow>().Select(r => r[0])));

            var eb = Open<EditBulkProductMenu>(login, "editBulkProductMenuToolStripMenuItem_Click");
            var g = Ui.Get<DataGridView>(eb, "dgvSETOPNBAL");
            // The row is found by item code (column 1) and order type (column 3); column 0 is the
            // tick and column 5 the new rate.
            var row = g.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[1].Value.ToString() == code && r.Cells[3].Value.ToString() == "MJ ZOMATO");
            row.Cells[0].Value = true;
            row.Cells[5].Value = "225";
            Ui.Click(eb, "btnOk_Click");
            Assert.Equal("200,225", string.Join(",", Db.Query("select OT_Rate from APOS_OTRate where OT_ICode=@c order by OIT_Type", "@c", code).Rows.Cast<System.Data.DataRow>().Select(r => r[0])));

            g.Rows[0].Cells[0].Value = true;
            // Cleared so that only messages from the push are counted.
            Boxes.Texts.Clear();
            Ui.Click(eb, "btnPUSHTOONLINE_Click");
            // Waits up to 60 seconds for the push to show a message.
            Ui.Pump(() => Boxes.Texts.Count > 0, 60);
            Assert.DoesNotContain(Boxes.Texts, t => t.Contains("SUCCESSFULLY") || t.Contains("Net Connection"));
            // Exactly one message, with neither the success text nor the connection text.
            Assert.Single(Boxes.Texts);
        }

        /// <summary>With "Same MRP" on, the item bulk edit writes the ticked row's new MRP and rate to the item and purchase masters.</summary>
        [Fact]
        public void BulkEditSavesTheTickedRowsRates()
        {
            var login = SignIn();
            string code = Item(login, "JEERA RICE", "120");
            string other = Item(login, "PLAIN RICE", "100");
            var off = Attribute("Same MRP");
            try
            {
                var eb = Open<EditBulkProduct>(login, "editBulkProductToolStripMenuItem_Click");
                var rows = Ui.Get<DataGridView>(eb, "dgvSETOPNBAL").Rows.Cast<DataGridViewRow>().ToList();
                var row = rows.Single(r => r.Cells[1].Value.ToString() == code);
                // The other item's MRP (column 7) is changed but its row is not ticked, so its
                // stored "100|100" must stay.
                rows.Single(r => r.Cells[1].Value.ToString() == other).Cells[7].Value = "999";
                row.Cells[0].Value = true;
                row.Cells[7].Value = "130";
                // Column 8 is the sale rate; the ticked row is expected to read "130|125" in the
                // item master.
                row.Cells[8].Value = "125";
                Ui.Click(eb, "btnOk_Click");
            }
            finally { off(); }
            Assert.Equal("130|125", Db.Scalar("select MRP+'|'+Rate from APOS_Item_Master where Item_Code=@c", "@c", code));
            Assert.Equal("130", Db.Scalar("select MRP from APOS_PurchaseMaster where Item_Code=@c", "@c", code));
            Assert.Equal("100|100", Db.Scalar("select MRP+'|'+Rate from APOS_Item_Master where Item_Code=@c", "@c", other));
        }

        /// <summary>With "Same MRP" off, the bulk edit finds each ticked row's rate row at its MRP for the location's sale point
        /// and saves the new rates there and in the item master.</summary>
        [Fact]
        public void BulkEditWithoutSameMrpSavesTheTickedRows()
        {
            var login = SignIn();
            // Maps each new item's code to its new rate, which is 5 more than the rate it was
            // created with.
            var rates = new System.Collections.Generic.Dictionary<string, string> { { Item(login, "VEG PULAO", "140"), "145" }, { Item(login, "CURD RICE", "90"), "95" } };
            foreach (var kv in rates)
                Exec("insert into APOS_TempRate(Item_Code,MRP,Rate_F,QOH,Free_Qty,POS_Code,Location,Firm) select Item_Code,MRP,Rate,'0','0',POS_Code,Location,Firm from APOS_Item_Master where Item_Code=@c", "@c", kv.Key);
            // Cleared so that the Empty assert below covers only the bulk edit.
            Boxes.Texts.Clear();
            var eb = Open<EditBulkProduct>(login, "editBulkProductToolStripMenuItem_Click");
            foreach (DataGridViewRow row in Ui.Get<DataGridView>(eb, "dgvSETOPNBAL").Rows)
                if (rates.ContainsKey(row.Cells[1].Value.ToString())) { row.Cells[0].Value = true; row.Cells[8].Value = rates[row.Cells[1].Value.ToString()]; }
            Ui.Click(eb, "btnOk_Click");
            Assert.Empty(Boxes.Texts);
            foreach (var kv in rates)
                Assert.Equal(kv.Value + "|" + kv.Value, Db.Scalar("select i.Rate+'|'+t.Rate_F from APOS_Item_Master i join APOS_TempRate t on t.Item_Code=i.Item_Code where i.Item_Code=@c", "@c", kv.Key));
        }

        /// <summary>The row picked in ListofUser lands in its owner: a customer code (Enter) puts CustomerProfile into modify mode,
        /// an item code (double click) loads the item into ItemMaster.</summary>
        [Fact]
        public void ListofUserPickLandsInItsOwner()
        {
            var login = SignIn();
            string item = Item(login, "MASALA PAPAD", "60");
            // The customer is inserted through the CUSTOMERRECORD procedure, so it is listed in
            // the lookup without going through the form.
            Bills.Proc("CUSTOMERRECORD", "@Action", "CUSTINSERT", "@Cust_Code", "C09001", "@Title", "Mr.", "@Cust_Name", "PICKED GUEST", "@Cust_MobileNo", "9811100009",
                "@Cust_TINNO", "", "@POS_Code", PosFixture.Pos, "@DefCust", "N", "@Cust_Status", "Active");

            var cp = Open<CustomerProfile>(login, "createCustomerToolStripMenuItem1_Click");
            Ui.Click(cp, "pictureBox5_Click");
            var lu = Ui.Open<ListofUser>();
            Ui.Pump(() => false, 1);
            var g = Ui.Get<DataGridView>(lu, "dgvHELP");
            g.CurrentCell = g.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == "C09001").Cells[0];
            // Enter on the current cell picks that row, as the user's key press would.
            Ui.Call(lu, "dataGridView1_KeyDown", g, new KeyEventArgs(Keys.Enter));
            Ui.Pump(() => false, 1);
            Assert.Equal("C09001", Ui.Get<ComboBox>(cp, "cmbCustCode").Text);
            Assert.True(Ui.Get<RadioButton>(cp, "rbtnCUSTM").Checked);
            // A pick closes ListofUser.
            Assert.Empty(Application.OpenForms.OfType<ListofUser>());
            cp.Close();

            var im = Open<ItemMaster>(login, "createItemToolStripMenuItem_Click");
            Ui.Click(im, "pictureBox5_Click");
            lu = Ui.Open<ListofUser>();
            Ui.Pump(() => false, 1);
            g = Ui.Get<DataGridView>(lu, "dgvHELP");
            int i = g.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == item).Index;
            g.CurrentCell = g[0, i];
            // A double click on the row's first cell picks the item.
            Ui.Call(lu, "dataGridView1_CellDoubleClick", g, new DataGridViewCellEventArgs(0, i));
            Ui.Pump(() => false, 1);
            Assert.Equal(item, Ui.Get<TextBox>(im, "txtICode").Text);
            Assert.Equal("MASALA PAPAD", Ui.Get<TextBox>(im, "txtDescription").Text);
            im.Close();

            // the supplier-wise report's 'To' supplier help fills the 'To' field, whichever way the row is picked
            Exec("insert into APOS_Supplier_Master(Supplier_Code,Supplier_Name) values('S09001','PICKED SUPPLIER')");
            var sw = Ui.Show(new SupplierWiseItems());
            // Sets the From supplier first; each pick below must fill only To and leave From at
            // S00000.
            sw.PassValue1("S00000", "FROM SUPPLIER");
            foreach (string pick in new[] { "dataGridView1_KeyDown", "btnSelect_Click", "dataGridView1_CellContentClick", "dataGridView1_RowHeaderMouseDoubleClick" })
            {
                // To is cleared before each pick, so a filled field proves that this pick handler
                // wrote it.
                sw.cmbTSupp.Text = "";
                // The set value chooses the To-supplier help, and sw both receives the pick and
                // owns the window.
                lu = Ui.Show(new ListofUser(sw) { set = "Help on To Supplier Wise Code" }, sw);
                g = Ui.Get<DataGridView>(lu, "dgvHELP");
                i = g.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == "S09001").Index;
                g.CurrentCell = g[0, i];
                var args = new Dictionary<string, object> { { "dataGridView1_KeyDown", new KeyEventArgs(Keys.Enter) }, { "btnSelect_Click", EventArgs.Empty },
                    { "dataGridView1_CellContentClick", new DataGridViewCellEventArgs(0, i) },
                    { "dataGridView1_RowHeaderMouseDoubleClick", new DataGridViewCellMouseEventArgs(-1, i, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)) } };
                Ui.Call(lu, pick, g, args[pick]);
                Ui.Pump(() => false, 1);
                // The handler's name is part of both strings, so a failing assert shows which way
                // of picking failed.
                Assert.Equal(pick + " S09001 S00000", pick + " " + sw.cmbTSupp.Text + " " + sw.cmbFSupp.Text);
            }
        }
    }
}

/*
 * Opens forms the way their calling forms do (shift table, item lookup, brand, print name, merge
 * table) and checks that each pick reaches the calling form or the database. Start signs in and
 * saves one shared item the first time it runs; later tests reuse its code. Exec runs SQL on its
 * own connection built from the program's connection string, to add the tables a test needs.
 * OpenTable walks from the sale dashboard to a table's sale screen, as a waiter would.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>The classes the code names but did not hold, run the way their callers open them.</summary>
    public class ClassesTests : PosTest
    {
        /// <summary>
        /// Static, so the item is saved once per test run and shared by every test here; null until
        /// the first Start.
        /// </summary>
        static string item;

        public ClassesTests(PosFixture fx) : base(fx) { }

        /// <summary>
        /// The arguments alternate parameter name and value, so there must be an even number of
        /// them.
        /// </summary>
        static void Exec(string sql, params object[] nameValues)
        {
            // Only the connection string of the program's data access is used. The command runs on
            // a new connection that the using block closes.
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

        /// <summary>Signs in and makes sure one item exists (saved through the item master).</summary>
        Login Start()
        {
            var login = SignIn();
            // Only the first call saves the item; its save message is cleared without being
            // checked.
            if (item == null)
            {
                var im = Ui.Show(new ItemMaster { MdiParent = login });
                item = Ui.Get<TextBox>(im, "txtICode").Text;
                foreach (var kv in new[] { ("txtDescription", "CLS TEA"), ("cmbIGroup", "CLS"), ("cmbICategory", "CLS"), ("cmbUOM", "NOS"), ("cmbSTCODE", "GST5"), ("cmbPurcTax", "GST5"), ("txtMRP", "40"), ("txtRate", "40") })
                    Ui.Get<Control>(im, kv.Item1).Text = kv.Item2;
                foreach (DataGridViewRow r in Ui.Get<DataGridView>(im, "dgvPOSACTIVE").Rows)
                    if (!r.IsNewRow) { r.Cells[1].Value = "40"; r.Cells[2].Value = "GST5"; r.Cells[3].Value = true; }
                Ui.Click(im, "btnSave_Click");
                im.Dispose();
                Boxes.Texts.Clear();
            }
            return login;
        }

        /// <summary>
        /// Same path as the bill tests' sale screen, but it stops at the open sale screen and
        /// returns it.
        /// </summary>
        SALETABLETOUCH OpenTable(Login login, string table)
        {
            Ui.Click(login, "saleDashboardToolStripMenuItem_Click");
            Ui.Click(Ui.Open<SaleDashBoard>(), "btnTABLE_Click");
            var floor = Ui.Open<Table>();
            Ui.Pump(() => false, 1);
            var button = Ui.Get<FlowLayoutPanel>(floor, "flowLayoutPanel1").Controls.Cast<Control>().First(b => b.Text.StartsWith(table));
            Ui.Call(floor, "OnButtonClick", button, EventArgs.Empty);
            var stt = Ui.Open<SALETABLETOUCH>();
            Assert.True(stt != null, "the table did not open; messages: " + string.Join(" | ", Boxes.Texts));
            Ui.Pump(() => false, 1);
            return stt;
        }

        /// <summary>Shift table moves the running order (header and lines) to the chosen table; only tables without a
        /// pending order are offered, and the sale screen shows the new table.</summary>
        [Fact]
        public void ShiftTableMovesTheOrderToAVacantTable()
        {
            foreach (string t in new[] { "S1", "S2", "S3" })
                if (Db.Scalar("select TableNo from APOS_Table where TableNo=@t", "@t", t) == null)
                    Exec("insert into APOS_Table(TableNo,TableType,Floor,WaiterId) values(@t,'AC','Ground','W1')", "@t", t);
            var login = Start();
            // S3 gets an order and is closed with the order still pending; S1 gets an order and
            // stays open, so the last sale screen found next is S1's.
            foreach (string t in new[] { "S3", "S1" })
            {
                var stt = OpenTable(login, t);
                stt.txtDescription.Text = item;
                Ui.Call(stt, "txtDescription_KeyDown", stt.txtDescription, new KeyEventArgs(Keys.Enter));
                Ui.Click(stt, "btnKORDER_Click");
                if (t == "S3") Ui.Click(stt, "btnCLS_Click");
            }
            var sale = Application.OpenForms.OfType<SALETABLETOUCH>().Last();
            // 'P' marks the order still pending at S1; it is the one expected to move.
            string order = Db.Scalar("select Order_No from APOS_OrderPrint where TableNo='S1' and Order_Status='P'");
            Assert.True(order != null, "no order at S1; messages: " + string.Join(" | ", Boxes.Texts));

            Ui.Click(sale, "btnSHIFTTABLE_Click");
            var shift = Ui.Open<SHIFTTABLE>();
            Assert.True(shift != null, "SHIFTTABLE did not open; messages: " + string.Join(" | ", Boxes.Texts));
            var tables = Ui.Get<ComboBox>(shift, "cmbTABLE");
            // S2 is free and offered. S3 holds a pending order and S1 is the current table, so
            // neither is listed.
            Assert.Contains("S2", tables.Items.Cast<string>());
            Assert.DoesNotContain("S3", tables.Items.Cast<string>());
            Assert.DoesNotContain("S1", tables.Items.Cast<string>());
            tables.SelectedItem = "S2";
            Ui.Click(shift, "btnSHIFT_Click");

            Assert.Equal("S2", Ui.Get<TextBox>(sale, "txtTABLE").Text);
            Assert.Equal("S2", Db.Scalar("select TableNo from APOS_OrderPrint where Order_No=@o", "@o", order));
            Assert.Equal("S2", Db.Scalar("select distinct TableNo from APOS_OrderBooking where Order_No=@o", "@o", order));
            // No pending order is left at S1 once the header and lines are moved.
            Assert.Null(Db.Scalar("select Order_No from APOS_OrderPrint where TableNo='S1' and Order_Status='P'"));
        }

        /// <summary>An item picked in ListofUser from the item master (F1) lands in the item master and loads there; a brand
        /// added and double-clicked in Brand lands in the item master's brand box.</summary>
        [Fact]
        public void LookupsHandTheirPickBackToTheItemMaster()
        {
            var login = Start();
            var im = Ui.Show(new ItemMaster { MdiParent = login });
            // F1 on the item master opens the ListofUser lookup.
            Ui.Call(im, "Item_Master_KeyDown", im, new KeyEventArgs(Keys.F1));
            var help = Ui.Open<ListofUser>();
            var grid = Ui.Get<DataGridView>(help, "dgvHELP");
            // The row whose first cell shows the shared item's code.
            var row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].FormattedValue.ToString() == item);
            grid.CurrentCell = row.Cells[0];
            // A row header double-click uses column −1 and the row's index.
            Ui.Call(help, "dataGridView1_RowHeaderMouseDoubleClick", grid, new DataGridViewCellMouseEventArgs(-1, row.Index, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
            Ui.Pump(() => false, 1);
            Assert.Equal(item, Ui.Get<TextBox>(im, "txtICode").Text);
            Assert.Equal("CLS TEA", Ui.Get<TextBox>(im, "txtDescription").Text);

            // This picture box opens the Brand form; a brand saved and then double-clicked there
            // fills cmbBrand.
            Ui.Click(im, "pictureBox4_Click");
            var brand = Ui.Open<Brand>();
            Ui.Get<TextBox>(brand, "txtBRAND").Text = "CLS BRAND";
            Ui.Click(brand, "btnSAVE_Click");
            var list = Ui.Get<ListBox>(brand, "lstBRAND");
            list.SelectedItem = "CLS BRAND";
            Ui.Click(brand, "lstBRAND_DoubleClick");
            Assert.Equal("CLS BRAND", Ui.Get<ComboBox>(im, "cmbBrand").Text);
        }

        /// <summary>The print name typed in ItemPrintName (opened by the item master's check box) is the one the item master saves.</summary>
        [Fact]
        public void PrintNameIsSavedWithTheItem()
        {
            var login = Start();
            var im = Ui.Show(new ItemMaster { MdiParent = login });
            Ui.Get<TextBox>(im, "txtICode").Text = item;
            // Checking the box opens ItemPrintName; its save hands the name to the item master,
            // and the item master's save stores it.
            Ui.Get<CheckBox>(im, "chkPNTNAME").Checked = true;
            var pn = Ui.Open<ItemPrintName>();
            Ui.Get<TextBox>(pn, "txtPRINTNAME").Text = "CLS PRINT TEA";
            Ui.Click(pn, "btnSAVE_Click");
            Ui.Click(im, "btnSave_Click");
            Assert.Equal("CLS PRINT TEA", Db.Scalar("select Item_PrintName from APOS_PurchaseMaster where Item_Code=@i", "@i", item));
        }

        /// <summary>Merge table's checked list: the tables checked in the drop-down are shown in the box, joined by its separator.</summary>
        [Fact]
        public void CheckedTablesAreShownInTheMergeBox()
        {
            // Tables starting with M are removed first, so M1 to M3 are inserted without clashing
            // with older rows.
            Exec("delete from APOS_Table where TableNo like 'M%'");
            foreach (string t in new[] { "M1", "M2", "M3" })
                Exec("insert into APOS_Table(TableNo,TableType,Floor,WaiterId) values(@t,'AC','Ground','W1')", "@t", t);
            var merge = Ui.Show(new MERGETABLE());
            var box = Ui.Get<CheckedComboBox>(merge, "ccBOX");
            // Opening the drop-down fills its checked list with the tables.
            Ui.Call(box, "OnDropDown", EventArgs.Empty);
            Ui.Pump(() => false, 1);
            var list = Ui.Get<CheckedListBox>(box, "list");
            list.SetItemChecked(list.Items.IndexOf("M1"), true);
            list.SetItemChecked(list.Items.IndexOf("M3"), true);
            // Closing the popup writes the checked items into the box's text.
            Ui.Get<ToolStripDropDown>(box, "popup").Close();
            Ui.Pump(() => false, 1);
            // Checked items in list order, joined by a comma and a space.
            Assert.Equal("M1, M3", box.Text);
            Assert.Equal(new[] { "M1", "M3" }, box.CheckedItems.Cast<string>());
        }
    }
}

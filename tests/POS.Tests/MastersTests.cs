/*
 * Drives ItemMaster as a user would, setting control text by name and invoking its handlers
 * through Ui, then checks what reached APOS_Item_Master and what the form shows. One test saves an
 * item first without a description, when nothing is written, then with one, and reloads it in a
 * fresh form by typing its code. The other feeds cost, purchase tax, MRP and markdown into a form
 * that is never shown and reads the derived landed cost and rate. Texts collected in Boxes serve
 * as failure detail and as proof that no message appeared.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>Item master save and look-up, and its MRP / landed-cost rules.</summary>
    public class MastersTests : PosTest
    {
        public MastersTests(PosFixture fx) : base(fx) { }

        ItemMaster OpenItemMaster()
        {
            // Uses an already open Login as the MDI parent, signing in only when none is open.
            var im = new ItemMaster { MdiParent = Application.OpenForms.OfType<Login>().FirstOrDefault() ?? SignIn() };
            return Ui.Show(im);
        }

        /// <summary>
        /// Sets Text on any control by name, so combo boxes get their values typed rather than
        /// picked from a list.
        /// </summary>
        static void Text(Form f, string name, string value) { Ui.Get<Control>(f, name).Text = value; }

        /// <summary>A new item gets the next code of the series; without a name it is not saved; with one it is, and typing its code loads it back.</summary>
        [Fact]
        public void ItemIsSavedWithItsSeriesCodeAndLoadsBackByCode()
        {
            var im = OpenItemMaster();
            string code = Ui.Get<TextBox>(im, "txtICode").Text;
            // An empty code means the series handed out none; the collected messages go into the
            // failure text.
            Assert.False(string.IsNullOrEmpty(code), "no item code from the series; messages: " + string.Join(" | ", Boxes.Texts));
            Text(im, "cmbIGroup", "BEVERAGES");
            Text(im, "cmbICategory", "HOT DRINKS");
            Text(im, "cmbUOM", "NOS");
            Text(im, "cmbSTCODE", "GST5");
            Text(im, "cmbPurcTax", "GST5");
            Text(im, "txtMRP", "21");
            Text(im, "txtRate", "21");
            Text(im, "txtPCost", "10");
            Ui.Click(im, "btnSave_Click");
            // The save without a description must write no row for the code.
            Assert.Equal("0", Db.Scalar("select count(*) from APOS_Item_Master where Item_Code=@c", "@c", code));
            Text(im, "txtDescription", "MASALA TEA");
            Ui.Click(im, "btnSave_Click");
            Assert.Contains("Item Saved Successfully", Boxes.Texts);
            Assert.Equal("MASALA TEA", Db.Scalar("select Description from APOS_Item_Master where Item_Code=@c and POS_Code=@p", "@c", code, "@p", PosFixture.Pos));
            Assert.Equal("21", Db.Scalar("select MRP from APOS_Item_Master where Item_Code=@c", "@c", code));
            // After a successful save the form moves on to a fresh code.
            Assert.NotEqual(code, Ui.Get<TextBox>(im, "txtICode").Text);

            var again = OpenItemMaster();
            Text(again, "txtICode", code);
            // Gives the form a turn to react to the typed code before its fields are read.
            Ui.Pump(() => false, 1);
            Assert.Equal("MASALA TEA", Ui.Get<TextBox>(again, "txtDescription").Text);
            Assert.Equal("BEVERAGES", Ui.Get<ComboBox>(again, "cmbIGroup").Text);
        }

        /// <summary>Landed cost = cost plus the purchase tax's percentage ("NT" or no tax: the cost), an empty cost becomes 0;
        /// the rate is MRP less the markdown, or the MRP when left empty; a lone decimal point typed first changes neither.</summary>
        [Fact]
        public void LandedCostAndRateFollowTaxMarkdownAndMrp()
        {
            using (var im = new ItemMaster())
            {
                string Landed(string tax, string cost)
                {
                    Text(im, "cmbPurcTax", tax);
                    Text(im, "txtPCost", cost);
                    Ui.Click(im, "txtPCost_Leave");
                    // For an empty cost, txtPCost itself is read, since it is expected to turn
                    // into "0"; otherwise the landed cost box is read.
                    return cost == "" ? Ui.Get<TextBox>(im, "txtPCost").Text : Ui.Get<TextBox>(im, "txtLPCost").Text;
                }
                // 100 plus 18% is 118, shown with two decimals; with "NT" or no tax the cost is
                // echoed as typed.
                Assert.Equal("118.00", Landed("GST18", "100"));
                Assert.Equal("100", Landed("NT", "100"));
                Assert.Equal("80", Landed("", "80"));
                Assert.Equal("0", Landed("GST5", ""));

                Text(im, "txtMRP", "200");
                Text(im, "txtMRD", "10");
                Ui.Click(im, "txtMRD_TextChanged");
                // An MRP of 200 less a markdown of 10 gives 180.00.
                Assert.Equal("180.00", Ui.Get<TextBox>(im, "txtRate").Text);
                // A lone point is not a number, so the earlier rate of 180.00 stays.
                Text(im, "txtMRD", ".");
                Ui.Click(im, "txtMRD_TextChanged");
                Assert.Equal("180.00", Ui.Get<TextBox>(im, "txtRate").Text);
                Text(im, "cmbPurcTax", "GST18");
                Text(im, "txtPCost", ".");
                Ui.Click(im, "txtPCost_TextChanged");
                Text(im, "txtRate", "");
                Ui.Click(im, "txtRate_Leave");
                // Clearing the rate and leaving the box puts the MRP, 200, back as the rate.
                Assert.Equal("200", Ui.Get<TextBox>(im, "txtRate").Text);
                Text(im, "txtMRP", "");
                Ui.Click(im, "txtMRP_Leave");
                Assert.Equal("0", Ui.Get<TextBox>(im, "txtMRP").Text);
            }
            // No handler above may have shown a message box.
            Assert.Empty(Boxes.Texts);
        }
    }
}

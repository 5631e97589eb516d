/*
 * Gathers a location, a grouping, an item code range, a date and a paper size, then picks one of
 * three quantity-on-hand forms by grouping. Item Code, Item Brand and Item Supplier share
 * QOHCodeForm, which also receives the grouping text. Category and Group each have their own form.
 * All three get identical arguments, including the paper combo box itself rather than its text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Opens the quantity on hand by code, brand or supplier (QOHCodeForm), category (QOHCatForm) or group (QOHGrpForm).</summary>
    public class QuantityonHand : ReportLauncher
    {
        ComboBox cmbLoc, cmbReport, cmbPaper;
        public ComboBox cmbfrmcode, cmbtocode;
        DateTimePicker dateON;

        public QuantityonHand()
        {
            Text = "QUANTITY ON HAND";
            cmbLoc = LocationList();
            cmbReport = Choice("Report On", "Item Code", "Item Brand", "Item Supplier", "Item Category", "Item Group");
            cmbfrmcode = ItemCodeLookup("From");
            cmbtocode = ItemCodeLookup("To");
            dateON = Date("Date");
            cmbPaper = Choice("Paper", "A4", "Thermal");
        }

        /// <summary>
        /// Builds a firm-filtered item code row. From and To both use it, so the two lists always
        /// come from the same query.
        /// </summary>
        ComboBox ItemCodeLookup(string label)
        {
            return Lookup(label, "select Item_Code from APOS_Item_Master where Firm=@Firm");
        }

        public void PassValue(string id, string nm)
        {
            cmbfrmcode.Text = id;
        }

        public void PassValue1(string id, string nm)
        {
            cmbtocode.Text = id;
        }

        protected override void OpenReport()
        {
            // Only the exact texts "Item Category" and "Item Group" branch off. The other three
            // choices fall through to QOHCodeForm.
            if (cmbReport.Text == "Item Category")
            {
                QOHCatForm f = new QOHCatForm();
                f.FIDATA(cmbLoc.Text.Trim(), cmbfrmcode.Text.Trim(), cmbtocode.Text.Trim(), session, firm, dateON.Text, cmbReport.Text, cmbPaper);
                f.Show();
            }
            else if (cmbReport.Text == "Item Group")
            {
                QOHGrpForm f = new QOHGrpForm();
                f.FIDATA(cmbLoc.Text.Trim(), cmbfrmcode.Text.Trim(), cmbtocode.Text.Trim(), session, firm, dateON.Text, cmbReport.Text, cmbPaper);
                f.Show();
            }
            else
            {
                QOHCodeForm f = new QOHCodeForm();
                f.FIDATA(cmbLoc.Text.Trim(), cmbfrmcode.Text.Trim(), cmbtocode.Text.Trim(), session, firm, dateON.Text, cmbReport.Text, cmbPaper);
                f.Show();
            }
        }
    }
}

/*
 * Collects one item code, quantity, MRP, rate, label text, layout and BBD flag, and hands them all
 * to a single Print_Barcodes window. Callers can fill item code and MRP through PassValue and
 * PassMRP; quantity starts at 1.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Prints barcode labels of one item (Print_Barcodes) in the chosen layout.</summary>
    public class BarCodePrinting : ReportLauncher
    {
        ComboBox cmbPOS, cmbType, cmbBBD;
        public TextBox textBox1, textBox3;
        TextBox txtQty, txtRate, txtLabel;

        public BarCodePrinting()
        {
            Text = "PRINT BARCODE";
            cmbPOS = POSList();
            textBox1 = Field("Item Code");
            txtQty = Field("Quantity");
            textBox3 = Field("MRP");
            txtRate = Field("Rate");
            txtLabel = Field("Label");
            cmbType = Choice("Layout", "L", "T", "T1", "T33X35", "T33X35A", "TBT", "VBP");
            cmbBBD = Choice("Print BBD", "N", "Y");
            txtQty.Text = "1";
        }

        public void PassValue(string id, string nm)
        {
            textBox1.Text = id;
        }

        public void PassMRP(string mrp)
        {
            textBox3.Text = mrp;
        }

        protected override void OpenReport()
        {
            // Convert.ToInt32 accepts only whole numbers. A quantity of "3" goes over as 3, while
            // "", "2.5" or "three" throw a FormatException before any window is created.
            Print_Barcodes f = new Print_Barcodes();
            f.CQData(cmbPOS, textBox1.Text.Trim(), Convert.ToInt32(txtQty.Text), firm, cmbType.Text, textBox3.Text, txtRate.Text, txtLabel.Text, cmbBBD.Text);
            f.Show();
        }
    }
}

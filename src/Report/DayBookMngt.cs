/*
 * Collects a counter, a date range, and a type and head taken from the distinct values already in
 * APOS_DayBook_Master, then opens DayBookForm. Type and head are passed as selectors; the counter
 * goes as trimmed text.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Opens the day book (DayBookForm) for a period, type and head.</summary>
    public class DayBookMngt : ReportLauncher
    {
        ComboBox cmbPOS, cmbType, cmbHead;
        public TextBox txtRefNo = new TextBox();
        DateTimePicker dateFROM, dateTO;

        public DayBookMngt()
        {
            Text = "DAY BOOK";
            cmbPOS = POSList();
            dateFROM = Date("From Date");
            dateTO = Date("To Date");
            cmbType = Lookup("Type", "select distinct DBType from APOS_DayBook_Master");
            cmbHead = Lookup("Head", "select distinct DBHead from APOS_DayBook_Master");
        }

        public void PassValue(string id, string nm)
        {
            txtRefNo.Text = id;
        }

        protected override void OpenReport()
        {
            DayBookForm f = new DayBookForm();
            // Dates come first here, ahead of the selectors and the counter, unlike the launchers
            // that lead with the counter.
            f.DATEDATA(dateFROM.Text, dateTO.Text, cmbType, cmbHead, cmbPOS.Text.Trim(), session, firm);
            f.Show();
        }
    }
}

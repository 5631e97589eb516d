using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Opens the bills-by-table report (TableWiseBillForm).</summary>
    public class TableWiseBill : ReportLauncher
    {
        ComboBox cmbPOS, cmbFTable, cmbTTable;
        DateTimePicker dateFROM, dateTO;

        public TableWiseBill()
        {
            Text = "TABLE WISE BILL";
            cmbPOS = POSList();
            // Table numbers come from the whole table, since the query names no firm or session.
            // Both ends of the range list the same rows.
            cmbFTable = Lookup("From Table", "select TableNo from APOS_Table");
            cmbTTable = Lookup("To Table", "select TableNo from APOS_Table");
            dateFROM = Date("From Date");
            dateTO = Date("To Date");
        }

        protected override void OpenReport()
        {
            TableWiseBillForm f = new TableWiseBillForm();
            // The table range and POS go to the report as controls.
            f.DATA(cmbFTable, cmbTTable, dateFROM.Text, dateTO.Text, cmbPOS, session, firm);
            f.Show();
        }
    }
}

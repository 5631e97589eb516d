/*
 * Fills the [dbo].[APOS_Form] table with a fixed list of form and report names, using the shared
 * connection con. The method first builds one INSERT command per name, grouped under the same
 * headings that appear later. Only then does it open the connection and execute the commands one
 * after another in a single pass. Each row gets only a Form_Name value, and Location, Firm and
 * Session are written as NULL. The first failure stops the remaining inserts and shows the
 * exception text in a message box, and the finally block closes the connection whatever happens.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Management;
using System.Runtime;

namespace POS
{
    public partial class CreateCompany : Form
    {
        /// <summary>
        /// Takes no input and returns nothing, and both catch blocks swallow their exceptions, so
        /// the caller learns of a failure only through the message box. It expects con to be closed
        /// on entry: if con is already open, con.Open throws InvalidOperationException, the general
        /// catch shows it, and no row is inserted. Each statement is a plain INSERT with no
        /// existence check, so a second call runs every INSERT again. Whether that adds repeated
        /// rows or fails on the first statement depends on the table's constraints, which this code
        /// does not check.
        /// </summary>
        private void PERMISSIONFORM()
        {
            //Bills
            System.Data.SqlClient.SqlCommand PBPOS = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'PB-POS Billing', NULL, NULL, NULL)", con);
            // Creating a SqlCommand only stores the SQL text and the connection reference, and
            // nothing reaches the server until ExecuteNonQuery runs inside the try block. Because
            // of that, the order of these declarations does not decide the order of rows. Every
            // statement in this method has the same shape and differs only in the N'...' literal,
            // where the N prefix makes the value a Unicode (nvarchar) string.
            System.Data.SqlClient.SqlCommand OB = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'OB-Order Booking', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand BO = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'BO-Bill Operation', NULL, NULL, NULL)", con);
            // 'BE-Bill Edit' shares the BE code with 'BE-Bank Entry' (BEE) in the Master group.
            // The text before the hyphen therefore does not pick out one row, and only the whole
            // Form_Name string is distinct.
            System.Data.SqlClient.SqlCommand BE = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'BE-Bill Edit', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand BSP = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'BSP-Bill Split', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand BR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'BR-Bill Refund', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand DB = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'DB-Day Book Transaction', NULL, NULL, NULL)", con);
            // 'PO-Purchase Order' is one of four names that start with 'PO-'. The others are
            // 'PO-Take Away', 'PO-Dine In' and 'PO-Pending Order', so a lookup on the PO code
            // alone would match all four rows.
            System.Data.SqlClient.SqlCommand PO = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'PO-Purchase Order', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand PE = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'PE-Purchase Entry', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand WS = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'WS-Wastage', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand RE = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'RE-Return', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand PS = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'PS-Physical Stock', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand BP = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'BP-Bill Reprint', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand IM = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'IM-Item Master', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand LM = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'LM-Location Master', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand TI = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'TI-Transfer Issue', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand TR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'TR-Transfer Receipt', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand TIN = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'TIN-Transfer Internal', NULL, NULL, NULL)", con);
            // The stored text starts with 'D-' even though the variable is DM. Only the literal
            // reaches the table, and the variable names are never stored, so they are not a guide
            // to the codes in the data. ICSR, for example, inserts 'IBH-Item Bill History Report'.
            System.Data.SqlClient.SqlCommand DM = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'D-Discount Master', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand CP = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'CP-Customer Profile', NULL, NULL, NULL)", con);
            // The next four commands pair the QO and PO codes with 'Take Away' and 'Dine In',
            // giving four distinct Form_Name values. They run in the same order as declared: QOTA,
            // POTA, QODI, PODI.
            System.Data.SqlClient.SqlCommand QOTA = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'QO-Take Away', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand POTA = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'PO-Take Away', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand QODI = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'QO-Dine In', NULL, NULL, NULL)", con);
            // This is the last Billing command. Adding a name takes two edits: declare a command
            // here and add its ExecuteNonQuery call inside the try block. A command that is
            // declared but never executed inserts nothing. The execution below goes group by
            // group: Billing, Report, Master, Inventry, Food Cafe, QSR, then the single trailing
            // report.
            System.Data.SqlClient.SqlCommand PODI = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'PO-Dine In', NULL, NULL, NULL)", con);

            //Report
            System.Data.SqlClient.SqlCommand TWBR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'TWB-Table Wise Bill Report', NULL, NULL, NULL)", con);
            // 'CWSR-Category Wise Sale Report' and 'CWSR-Customer Wise Sale Report' (CWSRR) share
            // the CWSR code and differ only in their titles. Both are inserted as separate rows.
            System.Data.SqlClient.SqlCommand CWSR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'CWSR-Category Wise Sale Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand ISRR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'ISR-Item Sale Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand IPRR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'IPR-Item Purchase Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand TBISR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'TBISR-Top Bottom Item Sale Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand MARR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'MAR-Margin Analysis Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand DGWIR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'DGWIR-Daily Group Wise Item Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand IMFR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'IMFR-Item Margin Form Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand EIR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'EIR-Expired Item Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand MMSR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'MMSR-Min Max Stock Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand BPFR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'BPF-Barcode Print Report', NULL, NULL, NULL)", con);
            // Three more names also begin with 'SR-': 'SR-Sale Register', 'SR-Sale Register(Tax)'
            // and 'SR-Sale Register(Time Wise)'. All four strings are different, so each becomes
            // its own row. The parentheses are ordinary characters inside the literal.
            System.Data.SqlClient.SqlCommand SRR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'SR-Sale Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand CCSRR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'CCSR-Cash Credit Sale Report', NULL, NULL, NULL)", con);
            // The 'TCR-' code appears three times in this method: Tax Collection here, Tax
            // Computation in TCOR and Transaction Checklist in TCRR. Each has its own title, so
            // the three rows differ only after the hyphen.
            System.Data.SqlClient.SqlCommand TCR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'TCR-Tax Collection Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand SRGR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'SR-Sale Register', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand SRGRTAX = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'SR-Sale Register(Tax)', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand SRGRTW = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'SR-Sale Register(Time Wise)', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand SPSRR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'SPSR-Sale Person Sale Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand DRR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'DR-Discount Register', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand ICSR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'IBH-Item Bill History Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand CCS = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'CCS-Cashier Collection Summary', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand DCB = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'DCB-Daily Cancelled Bill', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand BORR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'BOR-Bill Operation Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand BMR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'BMR-Bill Modify Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand GSR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'GSR-Group Sale Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand CSR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'CSR-Category Sale Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand GR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'GR-Group Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand BRR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'BGR-Brand Group Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand BSR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'BSR-Brand Sale Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand IUR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'IUR-Item Utilization Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand OTSR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'OTS-Order Type Sale Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand EAR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'EAR-Employee Attendance Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand ESR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'ESR-Employee Sale Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand WTRR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'WTR-Wallet Transaction Reprint', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand CLRR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'CLR-Customer Level Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand CWSRR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'CWSR-Customer Wise Sale Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand BWMR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'BWMR-Bill Wise Margin Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand BWLMR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'BWLMR-Bill Wise Lot Margin Report', NULL, NULL, NULL)", con);
            // 'CLR-Cust Ledger Report' shares the CLR code with 'CLR-Customer Level Report', which
            // is held in CLRR a few commands earlier.
            System.Data.SqlClient.SqlCommand CLGR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'CLR-Cust Ledger Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand CGCR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'CGCR-Customer GC Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand CARR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'CAR-Customer Amount Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand CRR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'CR-Coupon Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand SPTR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'SPT-Sale Purchase Tax', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand GOR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'GO-GST Output', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand GORR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'GO-GST Outward Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand GIRR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'GI-GST Inward Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand GSTR3BR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'GSTR3B-GSTR3B Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand TCOR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'TCR-Tax Computation Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand TARR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'TAR-Trading Account Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand PLAR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'PLA-Profit Loss Account Report', NULL, NULL, NULL)", con);
            // BSR2, BRR2 and CRR2 are separate locals from BSR, BRR and CRR, because C# allows
            // only one local of a given name per method. They also insert different strings: BSR
            // holds 'BSR-Brand Sale Report' and BSR2 holds 'BS-Balance Sheet Report'.
            System.Data.SqlClient.SqlCommand BSR2 = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'BS-Balance Sheet Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand SLR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'SLR-Stock Ledger Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand QOHR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'QOHR-Quantity On Hand Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand PUR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'PR-Purchase Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand IQR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'IQR-Item Quantity Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand SICR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'SICR-Stock Item Check Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand SSPR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'SSPR-Stock Status Purchase Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand PSR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'PSR-Physical Stock Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand SRRR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'SRR-Stock Register Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand DSR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'DSR-Day Stock Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand RISR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'RISR-Receipt Issue Summary Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand SSODR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'SSODR-Stock Status On Date Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand SPCR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'SPCR-Sale Purchase Consolidate Report', NULL, NULL, NULL)", con);
            // 'PSR-Purchase Supplier Report' and 'PSR-Physical Stock Report' (held in PSR) share
            // the PSR code. The variable PSUPR is what keeps the two apart in this code.
            System.Data.SqlClient.SqlCommand PSUPR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'PSR-Purchase Supplier Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand IWPER = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'IWPER-Item Wise Purchase Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand TIRR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'TIR-Transfer Issue Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand TCRR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'TCR-Transaction Checklist Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand TRRR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'TRR-Transaction Register Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand BRR2 = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'BRR-Below Reorder Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand SWSR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'SWSR-Stock With Sale Report', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand SWIR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'SWIR-Supplier Wise Item Report', NULL, NULL, NULL)", con);
            // SSRR holds 'SSSR-Stock Status Sale Report'. It is the last command declared in this
            // report group and also the last one executed in the report block below.
            System.Data.SqlClient.SqlCommand SSRR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'SSSR-Stock Status Sale Report', NULL, NULL, NULL)", con);

            //Master
            System.Data.SqlClient.SqlCommand CI = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'CI-Customer Information Form', NULL, NULL, NULL)", con);
            // The Master heading also covers graph, attendance, ledger, card, coupon and messaging
            // entries. These group headings exist only as comments: nothing about the group is
            // written to the table, since every row sets Form_Name alone.
            System.Data.SqlClient.SqlCommand SGD = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'SGD-Sale Graph Date', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand SGM = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'SGM-Sale Graph Month', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand PGD = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'PGD-Purchase Graph Date', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand PGM = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'PGM-Purchase Graph Month', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand EMPATT = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'EMPATT-Employee Attendance', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand PL = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'PL-Party Ledger', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand DBT = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'DB-Day Book Transaction', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand ARE = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'AR-AR Receipt', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand BEE = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'BE-Bank Entry', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand SPMR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'SP-Supplier Payment', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand GMA = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'GM-Gift Master', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand CTM = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'CT-Card Type', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand PCC = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'PC-Points Calculation', NULL, NULL, NULL)", con);
            // 'CR-Coupon Range' shares the CR code with 'CR-Coupon Report' (CRR) in the report
            // group.
            System.Data.SqlClient.SqlCommand CRR2 = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'CR-Coupon Range', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand CER2 = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'CE-Coupon Entry', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand AVE = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'AV-Add Value', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand ADA = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'AD-Activate/Deactivate Card', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand UCC = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'UCC-Update Customer Card', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand AGE = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'ASG-Assign Gift', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand PAD = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'PAD-Point As Discount', NULL, NULL, NULL)", con);
            // The slash in 'SSE-Set SMS/Email' is an ordinary character inside the literal. Each
            // name is spliced directly into the SQL text rather than passed as a parameter, so a
            // name containing an apostrophe would have to write it as two single quotes to stay
            // valid T-SQL.
            System.Data.SqlClient.SqlCommand SSEE = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'SSE-Set SMS/Email', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand SENE = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'SE-Send Email', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand SMSS = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'SM-Send Message', NULL, NULL, NULL)", con);
            // 'SM-Series Master' and 'SM-Send Message' (SMSS) share the SM code.
            System.Data.SqlClient.SqlCommand SEEE = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'SM-Series Master', NULL, NULL, NULL)", con);

            //Inventry
            System.Data.SqlClient.SqlCommand TII = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'TI-Transfer Issue', NULL, NULL, NULL)", con);

            //Food Cafe
            System.Data.SqlClient.SqlCommand SNC = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'SNC-SALE NC', NULL, NULL, NULL)", con);

            //QSR - Quick Service Restaurant
            System.Data.SqlClient.SqlCommand POO = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'PO-Pending Order', NULL, NULL, NULL)", con);
            // The QSR commands, from POO through LPSS, run in declaration order just before the
            // final report command OTISR.
            System.Data.SqlClient.SqlCommand OTMM = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'OTM-Order Type Master', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand BTMM = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'BTM-Bill Type Master', NULL, NULL, NULL)", con);
            System.Data.SqlClient.SqlCommand LPSS = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'LPS-Local Printer Setup', NULL, NULL, NULL)", con);

            //Report
            System.Data.SqlClient.SqlCommand OTISR = new System.Data.SqlClient.SqlCommand("INSERT[dbo].[APOS_Form]([Form_Name], [Location], [Firm], [Session]) VALUES(N'OTISR-Order Type Item Sale Report', NULL, NULL, NULL)", con);

            // Everything that talks to the server sits inside this try block: the Open call and
            // all 128 inserts. No SqlTransaction is used, so under SQL Server's default autocommit
            // mode each INSERT commits on its own. If, say, the 30th statement fails, the first 29
            // rows stay in the table and the last 98 are never sent.
            try
            {
                // Opened once and shared by every command, since each one was created with con,
                // and the commands then run one at a time on this connection. Open throws if con
                // is already open or cannot connect. The catch blocks below handle that case
                // before any insert runs.
                con.Open();

                //Billing
                PBPOS.ExecuteNonQuery();
                // Each ExecuteNonQuery call is synchronous and returns the number of affected
                // rows, which is discarded here; a successful single-row INSERT ... VALUES affects
                // 1. The next insert starts only after the previous one returns, so the Billing
                // rows arrive in exactly this order.
                OB.ExecuteNonQuery();
                BO.ExecuteNonQuery();
                BE.ExecuteNonQuery();
                BSP.ExecuteNonQuery();
                BR.ExecuteNonQuery();
                DB.ExecuteNonQuery();
                PO.ExecuteNonQuery();
                PE.ExecuteNonQuery();
                WS.ExecuteNonQuery();
                RE.ExecuteNonQuery();
                PS.ExecuteNonQuery();
                BP.ExecuteNonQuery();
                IM.ExecuteNonQuery();
                LM.ExecuteNonQuery();
                TI.ExecuteNonQuery();
                TR.ExecuteNonQuery();
                TIN.ExecuteNonQuery();
                DM.ExecuteNonQuery();
                CP.ExecuteNonQuery();
                QOTA.ExecuteNonQuery();
                POTA.ExecuteNonQuery();
                QODI.ExecuteNonQuery();
                PODI.ExecuteNonQuery();

                //Report
                TWBR.ExecuteNonQuery();
                // The Report block runs 72 inserts. A few of them run in a different order from
                // their declarations, so the rows land in the order of these calls rather than the
                // order of the declarations above.
                CWSR.ExecuteNonQuery();
                ISRR.ExecuteNonQuery();
                IPRR.ExecuteNonQuery();
                TBISR.ExecuteNonQuery();
                MARR.ExecuteNonQuery();
                DGWIR.ExecuteNonQuery();
                IMFR.ExecuteNonQuery();
                EIR.ExecuteNonQuery();
                MMSR.ExecuteNonQuery();
                BPFR.ExecuteNonQuery();
                SRR.ExecuteNonQuery();
                CCSRR.ExecuteNonQuery();
                // ICSR runs fourteenth in this block, straight after CCSRR, although it is
                // declared much later. TCR and SRGRTW run after DRR. Any code that depends on the
                // insertion order of these rows, for example through an identity column if the
                // table has one, must follow this call sequence.
                ICSR.ExecuteNonQuery();
                SRGR.ExecuteNonQuery();
                SRGRTAX.ExecuteNonQuery();
                SPSRR.ExecuteNonQuery();
                DRR.ExecuteNonQuery();
                TCR.ExecuteNonQuery();
                SRGRTW.ExecuteNonQuery();
                CCS.ExecuteNonQuery();
                DCB.ExecuteNonQuery();
                BORR.ExecuteNonQuery();
                BMR.ExecuteNonQuery();
                GSR.ExecuteNonQuery();
                CSR.ExecuteNonQuery();
                GR.ExecuteNonQuery();
                BRR.ExecuteNonQuery();
                BSR.ExecuteNonQuery();
                IUR.ExecuteNonQuery();
                OTSR.ExecuteNonQuery();
                EAR.ExecuteNonQuery();
                ESR.ExecuteNonQuery();
                WTRR.ExecuteNonQuery();
                CLRR.ExecuteNonQuery();
                CWSRR.ExecuteNonQuery();
                BWMR.ExecuteNonQuery();
                BWLMR.ExecuteNonQuery();
                CLGR.ExecuteNonQuery();
                CGCR.ExecuteNonQuery();
                CARR.ExecuteNonQuery();
                CRR.ExecuteNonQuery();
                SPTR.ExecuteNonQuery();
                GOR.ExecuteNonQuery();
                GORR.ExecuteNonQuery();
                GIRR.ExecuteNonQuery();
                GSTR3BR.ExecuteNonQuery();
                TCOR.ExecuteNonQuery();
                TARR.ExecuteNonQuery();   
                PLAR.ExecuteNonQuery();
                BSR2.ExecuteNonQuery();
                SLR.ExecuteNonQuery();
                QOHR.ExecuteNonQuery();
                PUR.ExecuteNonQuery();
                IQR.ExecuteNonQuery();
                SICR.ExecuteNonQuery();
                SSPR.ExecuteNonQuery();
                PSR.ExecuteNonQuery();
                SRRR.ExecuteNonQuery();
                DSR.ExecuteNonQuery();
                RISR.ExecuteNonQuery();
                SSODR.ExecuteNonQuery();
                SPCR.ExecuteNonQuery();
                PSUPR.ExecuteNonQuery();
                IWPER.ExecuteNonQuery();
                TIRR.ExecuteNonQuery();
                TCRR.ExecuteNonQuery();
                TRRR.ExecuteNonQuery();
                BRR2.ExecuteNonQuery();
                SWSR.ExecuteNonQuery();
                SWIR.ExecuteNonQuery();
                SSRR.ExecuteNonQuery();

                //Master
                CI.ExecuteNonQuery();
                // The 25 Master inserts run in the same order as declared, with CI first and SEEE
                // last.
                SGD.ExecuteNonQuery();
                SGM.ExecuteNonQuery();
                PGD.ExecuteNonQuery();
                PGM.ExecuteNonQuery();
                EMPATT.ExecuteNonQuery();
                PL.ExecuteNonQuery();
                DBT.ExecuteNonQuery();
                ARE.ExecuteNonQuery();
                BEE.ExecuteNonQuery();
                SPMR.ExecuteNonQuery();
                GMA.ExecuteNonQuery();
                CTM.ExecuteNonQuery();
                PCC.ExecuteNonQuery();
                CRR2.ExecuteNonQuery();
                CER2.ExecuteNonQuery();
                AVE.ExecuteNonQuery();
                ADA.ExecuteNonQuery();
                UCC.ExecuteNonQuery();
                AGE.ExecuteNonQuery();
                PAD.ExecuteNonQuery();
                SSEE.ExecuteNonQuery();
                SENE.ExecuteNonQuery();
                SMSS.ExecuteNonQuery();
                SEEE.ExecuteNonQuery();

                //Inventry
                TII.ExecuteNonQuery();

                //Food Cafe
                SNC.ExecuteNonQuery();

                //QSR - Quick Service Restaurant
                POO.ExecuteNonQuery();
                // The remaining groups run in the same order as declared. The last row this method
                // writes on success is therefore 'OTISR-Order Type Item Sale Report'.
                OTMM.ExecuteNonQuery();
                BTMM.ExecuteNonQuery();
                LPSS.ExecuteNonQuery();

                //Report
                OTISR.ExecuteNonQuery();

                // This call runs only when every insert has succeeded, because any exception jumps
                // past it into a catch block. The finally block then calls Close again, and a
                // second Close on an already closed SqlConnection does not throw.
                con.Close();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // Errors raised by the server or the SQL client provider, such as a failed Open or
                // a rejected INSERT, are caught here first, because SqlException is more specific
                // than Exception. The message is shown with the caption 'ERROR 2385', and the
                // method returns normally without rethrowing.
                MessageBox.Show(ex.Message, "ERROR 2385", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // Any other exception ends up here and is shown under the caption 'ERROR 2389'.
                // One example is the InvalidOperationException thrown when con is already open.
                // The two captions are the only thing that tells the user which handler ran.
                MessageBox.Show(ex.Message, "ERROR 2389", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                // Runs after success and after either catch, so con is always left closed when the
                // method returns. If con was already open before the call, the failed Open sends
                // control here too, and that connection is closed as well.
                con.Close();
            }
        }
    }
}

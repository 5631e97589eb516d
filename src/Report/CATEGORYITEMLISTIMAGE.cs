/*
 * Picks a counter and a category range and opens the category item list with images. The selectors
 * themselves go to the viewer, together with session and firm.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Opens the item list with images by category (CATEGORYITEMLISTIMAGEFORM); ItemMaster passes session and firm.</summary>
    public class CATEGORYITEMLISTIMAGE : ReportLauncher
    {
        ComboBox cmbPOS, cmbFCat, cmbTCat;

        public CATEGORYITEMLISTIMAGE()
        {
            Text = "CATEGORY WISE ITEM LIST";
            cmbPOS = POSList();
            cmbFCat = Lookup("From Category", "select Item_Description from APOS_Item_Category_Master where Firm=@Firm");
            cmbTCat = Lookup("To Category", "select Item_Description from APOS_Item_Category_Master where Firm=@Firm");
        }

        /// <summary>
        /// Overwrites the session and firm that OpenReport sends, so it only affects a report
        /// opened after this call.
        /// </summary>
        public void CATDATA(string ssn, string fm)
        {
            session = ssn;
            firm = fm;
        }

        protected override void OpenReport()
        {
            CATEGORYITEMLISTIMAGEFORM f = new CATEGORYITEMLISTIMAGEFORM();
            f.CATDATA(cmbPOS, cmbFCat, cmbTCat, session, firm);
            f.Show();
        }
    }
}

/*
 * Lets the user pick a location and type a category range, then opens CategoryItemListForm with
 * those controls and the firm and session.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Opens the item list by category (CategoryItemListForm); ItemMaster passes firm and session.</summary>
    public class CategoryWiseItem : ReportLauncher
    {
        ComboBox cmbLoc;
        TextBox txtFCat, txtTCat;

        public CategoryWiseItem()
        {
            Text = "CATEGORY WISE ITEM";
            cmbLoc = LocationList();
            txtFCat = Field("From Category");
            txtTCat = Field("To Category");
        }

        /// <summary>
        /// Takes firm first and session second, the reverse order of CATEGORYITEMLISTIMAGE.CATDATA.
        /// The values reach the report only if this runs before OpenReport.
        /// </summary>
        public void DATAFM(string fm, string ssn)
        {
            firm = fm;
            session = ssn;
        }

        protected override void OpenReport()
        {
            CategoryItemListForm f = new CategoryItemListForm();
            f.CATDATA(cmbLoc, txtFCat, txtTCat, firm, session);
            f.Show();
        }
    }
}

/*
 * Declares three void-returning delegate types nested in the PurchaseDemand form; any method
 * assigned to one must match its parameter list exactly.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    public partial class PurchaseDemand : Form
    {
        #region "Delegate"
        public delegate void delSubItem(TextBox text, string frmtype);
        public delegate void delPassData(string str, ComboBox pos, string fm, string ssn);
        public delegate void delPassOrder(string ssn, string fm);
        #endregion
    }
}

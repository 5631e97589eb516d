/*
 * Declares five void delegate types nested in the PurchaseNonEntry form: callback signatures
 * taking strings and, in three of them, a WinForms control.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Windows.Forms;


namespace POS
{
    public partial class PurchaseNonEntry : Form
    {
        /// <summary>
        /// Handlers get the ComboBox object itself, so they can read or change that control.
        /// </summary>
        public delegate void delPassData(string str, ComboBox pos, string fm, string ssn);

        public delegate void delPassEntry(string ssn, string fm);
        public delegate void delSubItem(TextBox text, string frmtype);

        public delegate void delpassdataitem(string st, string ssn, string fm);

        public delegate void delItem(TextBox code);
    }
}

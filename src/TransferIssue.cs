/*
 * Declares three delegate types on the partial TransferIssue form; each passes strings together
 * with ComboBox or TextBox controls.
 */
using System.Windows.Forms;

namespace POS
{
    public partial class TransferIssue : Form
    {
        public delegate void delPassData(string str, ComboBox location, string fm,string ssn);
        /// <summary>
        /// Unlike delPassData, this signature carries two ComboBox controls, in a different
        /// parameter order.
        /// </summary>
        public delegate void delPassData1(string refno, ComboBox cmb,string ssn, string fm, ComboBox psize);
        public delegate void delSubItem(TextBox text,string frmtype);
    }
}

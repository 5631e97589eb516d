/*
 * Declares ten delegate types nested in the ItemMaster form, so outside code names them as
 * ItemMaster.delItemList and so on. Four carry only strings. Six also pass TextBox, ComboBox or
 * CheckBox references, which lets a handler read or set those controls directly.
 */
namespace POS
{
    public partial class ItemMaster : System.Windows.Forms.Form
    {
        public delegate void delItemList(string fm, string ssn);
        /// <summary>
        /// Takes ssn before fm, the reverse of delItemList, so a caller must pass its arguments in
        /// this order.
        /// </summary>
        public delegate void delPASSIMAGEDATA(string ssn, string fm);
        public delegate void delPASSOD(string frmname, System.Windows.Forms.TextBox icode, System.Windows.Forms.TextBox iname, System.Windows.Forms.ComboBox uom, System.Windows.Forms.CheckBox chkSD, System.Windows.Forms.ComboBox pcode, string fm);
        public delegate void delPASSPRNTNAME(string frmname, System.Windows.Forms.TextBox icode, System.Windows.Forms.TextBox iname, System.Windows.Forms.ComboBox pcode, string loc, string ssn, string fm);
        public delegate void delPassCG(string str, string fm);
        public delegate void delPassCHILD(string ctype, string fm);
        public delegate void delPassData(string combotype, System.Windows.Forms.TextBox combocode, System.Windows.Forms.TextBox comboname, System.Windows.Forms.TextBox comborate, System.Windows.Forms.ComboBox pos, string loc, string fm);
        public delegate void delPassData1(string str, System.Windows.Forms.ComboBox scode, string fm);
        /// <summary>
        /// Unlike its neighbours it has no fm parameter.
        /// </summary>
        public delegate void delPassData2(string str, System.Windows.Forms.ComboBox brand);
        public delegate void delPassData3(string str1, System.Windows.Forms.ComboBox group, string fm);
    }

}

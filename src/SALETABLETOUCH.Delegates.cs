/*
 * Declares public delegate types nested in the form, fixing the callback signatures that carry
 * controls, codes and values between screens; any method bound to one must match its parameter
 * list exactly.
 */
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Drawing.Printing;
using System.Net.NetworkInformation;
using System.Management;
using System.Drawing.Imaging;

using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Net.Sockets;
using Page = System.Web.UI.Page;
using System.Net.Mail;
using System.Web;
using System.Data.OleDb;



namespace POS
{
    public partial class SALETABLETOUCH : Form
    {
        /// <summary>
        /// Passes the order and table TextBoxes and the ComboBox as references, so a handler can
        /// read or change those controls directly.
        /// </summary>
        public delegate void delPASSTABLEINFO(TextBox orderno, TextBox tableno, ComboBox pos, string tbltime, string kseries, string ssn, string fm);
        public delegate void delPASSOTITEM(string icode, string ordertype, ComboBox pos, string location, string fm, string gtext);
        /// <summary>
        /// Numbers arrive mixed: ocopy as int and rndval as double, while dates and times come as
        /// strings.
        /// </summary>
        public delegate void delPASSTKOTTABLE(TextBox txttbl, int ocopy, string optyp, string mnm, string fnm, double rndval, string valtype, string currdate, string tbltime, ComboBox pcode, string loc, string ssn, string fm);
        public delegate void delPASSIN(string fnm, string ssn, string fm);
        /// <summary>
        /// Quantity, rate and discount values travel as strings beside an int index, so a receiver
        /// must parse them.
        /// </summary>
        public delegate void delPASSQTYOVER(int currindex, string currqty, string currgst, string currrate, string currdisc, string currcper, string gstr);
        public delegate void delPASSRATE(string rt, string gstr);
        public delegate void delPASSSB(ComboBox cmbP, string fm, string ssn);
        public delegate void delPASSTENDER(TextBox txtBill, TextBox txtAmt, ComboBox cmbP, string ortrate, string ortype, string gtext, string currdate, string msmode, string msgtype, string passqeno, string passqetype, string passqecustcode, string ssn, string fm);
        public delegate void delPASSINOVER(int currindex, string currinote, string gstr);
        public delegate void delPASSOD(string frmname, string kotno, ComboBox pos, string ssn, string fm);
        /// <summary>
        /// Unlike most delegates here, this one passes percentage and amount as doubles.
        /// </summary>
        public delegate void delPASSDISC(string gstr, string passqeno, double qediscper, double qediscamt);





    }
}

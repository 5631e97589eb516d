/*
 * Declares two delegate types nested in the partial CustomerProfile class, so any method with a
 * matching signature can be stored and later invoked with a string and a ComboBox.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Drawing.Drawing2D;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;
using ClosedXML.Excel;
using System.Data.OleDb;

using ComboBox = System.Windows.Forms.ComboBox;
using ListView = System.Windows.Forms.ListView;
using TextBox = System.Windows.Forms.TextBox;
using ProgressBar = System.Windows.Forms.ProgressBar;
using NumericUpDown = System.Windows.Forms.NumericUpDown;
using Label = System.Windows.Forms.Label;
using Font = System.Drawing.Font;
using Point = System.Drawing.Point;
using Color = System.Drawing.Color;
using Cursors = System.Windows.Forms.Cursors;
using KeyEventArgs = System.Windows.Forms.KeyEventArgs;
using KeyPressEventArgs = System.Windows.Forms.KeyPressEventArgs;
using KeyEventHandler = System.Windows.Forms.KeyEventHandler;
using KeyPressEventHandler = System.Windows.Forms.KeyPressEventHandler;

namespace POS
{
    public partial class CustomerProfile
    {
        /// <summary>
        /// Targets take a string, a ComboBox and a second string, and return nothing; ComboBox is a
        /// reference type, so a target can change the control itself.
        /// </summary>
        public delegate void delPassData(string str1, ComboBox code, string fm);
        /// <summary>
        /// Same as delPassData but without the trailing string, so a method written for one
        /// delegate type cannot be assigned to the other.
        /// </summary>
        public delegate void delPassData1(string str1, ComboBox code);
    }
}

/*
 * Builds Windows Forms cursors from cursor files through the Win32 LoadCursorFromFile call, and
 * declares delegate types whose signatures carry user, level, code, name and date strings, plus
 * TextBox or ComboBox controls. The cursor helper keeps no state. The delegates are only type
 * declarations here, so when and in what order they are invoked is decided wherever instances are
 * created.
 */
using System;
using System.Data.SqlClient;
using System.Management;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Globalization;
using Newtonsoft.Json.Linq;

namespace POS
{
    public partial class Login : Form, IMessageFilter
    {
        /// <summary>
        /// Holds one static invariant-culture instance; text formatted with it does not change with
        /// the machine's regional settings.
        /// </summary>
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        public class AnimatedCurs
        {
            [System.Runtime.InteropServices.DllImport("User32.dll")]
            private static extern IntPtr LoadCursorFromFile(string str);

            public static System.Windows.Forms.Cursor Create(string fname)
            {
                // LoadCursorFromFile returns a null handle when it fails, for example on a missing
                // or unreadable file. The check below turns that into an exception, so no Cursor
                // is ever built over a zero handle.
                IntPtr ptr = LoadCursorFromFile(fname);
                if (!IntPtr.Zero.Equals(ptr))
                {
                    return new System.Windows.Forms.Cursor(ptr);
                }
                throw new ApplicationException("cursor was not created from file " + fname);
            }
        }

        public delegate void delPASSDETAIL(string userid, string snm, string fm, ComboBox ssn, string ulevel, string sdt);

        public delegate void delPassDC(string date, string cname, string ccode, string level);

        public delegate void delPassData(TextBox text, string userlevel, string uid);

        public delegate void delPassData1(string pwd, TextBox text1, string userlevel);

        public delegate void delPassData2(string date, string cname, string ccode);

        public delegate void delPassData3(string txtuid, string ulevel, TextBox Text1);

        public delegate void delPassData4(string uid, string level, string CCode, string mname);

        public delegate void delPassData5(string uid, string userlevel, string text, string str);

        public delegate void delPassData6(string Text);

        public delegate void delPassLevel(string level, string passuid);

        public delegate void delPassSB(string userid, string level, string CCode, string menuname, string sdt, string fm, ComboBox cmbssn);

        public delegate void delPassSessionLevel(string level, string userid, string ccode);

        public delegate void delSName(string name);

        public delegate void delSNameUID(string name, string uid);

        public delegate void delULEVEL(string lel);

    }
}

// Stands for the project's Properties/Resources.resx (not in the first commit): every image is a blank placeholder.
using System.Drawing;

namespace POS.Properties
{
    internal class Resources
    {
        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }

        internal static Bitmap ToolTipHelpIcon_Blue { get { return Blank(); } }
        internal static Bitmap _new { get { return Blank(); } }
        internal static Bitmap alert { get { return Blank(); } }
        internal static Bitmap blankfmtimg { get { return Blank(); } }
        internal static Bitmap close { get { return Blank(); } }
        internal static Bitmap close_icon { get { return Blank(); } }
        internal static Bitmap delete { get { return Blank(); } }
        internal static Bitmap delete_dgv_icon { get { return Blank(); } }
        internal static Bitmap edit { get { return Blank(); } }
        internal static Bitmap excel_icon { get { return Blank(); } }
        internal static Bitmap exportimg3 { get { return Blank(); } }
        internal static Bitmap help { get { return Blank(); } }
        internal static Bitmap importimg { get { return Blank(); } }
        internal static Bitmap new_icon { get { return Blank(); } }
        internal static Bitmap new_icon1 { get { return Blank(); } }
        internal static Bitmap ok { get { return Blank(); } }
        internal static Bitmap print { get { return Blank(); } }
        internal static Bitmap refresh { get { return Blank(); } }
        internal static Bitmap reset { get { return Blank(); } }
        internal static Bitmap restro { get { return Blank(); } }
        internal static Bitmap save1 { get { return Blank(); } }
        internal static Bitmap upload_online_icon { get { return Blank(); } }
        internal static Bitmap view_icon { get { return Blank(); } }
    }
}

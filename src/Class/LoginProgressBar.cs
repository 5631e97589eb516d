using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Start-up progress bar of Login (pBar2), stepped through its lower-case value.
    /// </summary>
    public class LoginProgressBar : ProgressBar
    {
        public int value
        {
            get { return Value; }
            set { Value = value; }
        }
    }
}

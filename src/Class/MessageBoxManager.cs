using System;
using System.Windows.Forms;

namespace POS.Class
{
    /// <summary>
    /// Relabels the Yes and No buttons of the message boxes shown after Register. Message boxes
    /// drawn as forms (Mono) are relabelled while they are open; native Windows message boxes
    /// keep their labels.
    /// </summary>
    public class MessageBoxManager
    {
        public static string Yes = "&Yes";
        public static string No = "&No";
        static bool registered;

        public static void Register()
        {
            if (registered)
                return;
            registered = true;
            Application.Idle += Relabel;
        }

        static void Relabel(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (!f.GetType().Name.Equals("MessageBoxForm"))
                    continue;
                foreach (Control c in f.Controls)
                {
                    if (!(c is Button))
                        continue;
                    string t = c.Text.Replace("&", "");
                    if (t == "Yes")
                        c.Text = Yes;
                    else if (t == "No")
                        c.Text = No;
                }
            }
        }
    }
}

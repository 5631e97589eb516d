using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// A button that carries the code of the group, category, item or table it stands for.
    /// </summary>
    public class ExtendedButton : Button
    {
        public string _myval;
    }
}

using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// A button that carries the packed item value ("type / rate @ GST # cost ^ UOM" or an item code).
    /// </summary>
    public class ExtButton : Button
    {
        public string _myItemval;
    }
}

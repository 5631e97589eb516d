using System;
using System.Text;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// A combo box whose drop-down is a check list. The checked items are shown in the text,
    /// joined by ValueSeparator, and DropDownClosed is raised when the check list closes.
    /// </summary>
    public class CheckedComboBox : ComboBox
    {
        private readonly CheckedListBox list = new CheckedListBox();
        private readonly ToolStripDropDown popup = new ToolStripDropDown();
        private bool popupClosing;

        public string ValueSeparator { get; set; } = ", ";

        public bool CheckOnClick
        {
            get { return list.CheckOnClick; }
            set { list.CheckOnClick = value; }
        }

        public CheckedListBox.CheckedItemCollection CheckedItems
        {
            get { return list.CheckedItems; }
        }

        public CheckedComboBox()
        {
            list.BorderStyle = BorderStyle.None;
            ToolStripControlHost host = new ToolStripControlHost(list);
            host.Padding = Padding.Empty;
            host.Margin = Padding.Empty;
            host.AutoSize = false;
            popup.Padding = Padding.Empty;
            popup.Items.Add(host);
            popup.Closed += Popup_Closed;
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            // The check list follows Items; checks are kept by position.
            if (list.Items.Count != Items.Count)
            {
                bool[] old = new bool[list.Items.Count];
                for (int i = 0; i < old.Length; i++)
                    old[i] = list.GetItemChecked(i);
                list.Items.Clear();
                for (int i = 0; i < Items.Count; i++)
                    list.Items.Add(Items[i], i < old.Length && old[i]);
            }
            list.Font = Font;
            int rows = Math.Max(1, Math.Min(MaxDropDownItems, list.Items.Count));
            list.Size = new System.Drawing.Size(Width, rows * list.ItemHeight + 4);
            popup.Items[0].Size = list.Size;
            BeginInvoke(new MethodInvoker(delegate
            {
                DroppedDown = false;
                popup.Show(this, 0, Height);
            }));
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            // The native list closes at once; only the closing of the check list counts.
            if (popupClosing)
                base.OnDropDownClosed(e);
        }

        private void Popup_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            foreach (object item in list.CheckedItems)
            {
                if (sb.Length > 0)
                    sb.Append(ValueSeparator);
                sb.Append(GetItemText(item));
            }
            Text = sb.ToString();
            popupClosing = true;
            OnDropDownClosed(EventArgs.Empty);
            popupClosing = false;
        }
    }
}

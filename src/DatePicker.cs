using System;
using System.Globalization;
using System.Windows.Forms;

namespace POS
{
    /// <summary>A DateTimePicker whose Text is always its value in its format and takes any date the culture
    /// reads, as on .NET (Mono's is empty until shown and reads only the display format).</summary>
    internal class DatePicker : DateTimePicker
    {
        public override string Text
        {
            get { return Value.ToString(Format == DateTimePickerFormat.Custom ? CustomFormat : Format == DateTimePickerFormat.Long ? "D" : Format == DateTimePickerFormat.Time ? "T" : "d"); }
            set
            {
                if (string.IsNullOrEmpty(value)) base.Text = value;
                else Value = DateTime.Parse(value, CultureInfo.CurrentCulture);
            }
        }
    }
}

namespace POS
{
    /// <summary>
    /// An item of a CheckedComboBox: the shown name and its value.
    /// </summary>
    public class CCBoxItem
    {
        public string Name { get; set; }
        public int Value { get; set; }

        public CCBoxItem(string name, int val)
        {
            Name = name;
            Value = val;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}

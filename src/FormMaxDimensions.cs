namespace POS
{
    /// <summary>
    /// Imported by Login.6.cs with "using static"; no member of it is used.
    /// </summary>
    public static class FormMaxDimensions
    {
    }
}

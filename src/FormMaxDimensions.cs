namespace POS
{
    /// <summary>
    /// Imported by Login.GraphAndItemReportMenus.cs with "using static"; no member of it is used.
    /// </summary>
    public static class FormMaxDimensions
    {
    }
}

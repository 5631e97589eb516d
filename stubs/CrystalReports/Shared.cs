// Stands for CrystalDecisions.Shared (Crystal Reports runtime): export settings and parameter types.
namespace CrystalDecisions.Shared
{
    public enum ExportFormatType
    {
        NoFormat = 0,
        Excel = 4,
        PortableDocFormat = 5,
        CharacterSeparatedValues = 11,
    }

    public enum ExportDestinationType
    {
        NoDestination = 0,
        DiskFile = 1,
    }

    public class ExportOptions
    {
        public ExportFormatType ExportFormatType { get; set; }
        public ExportDestinationType ExportDestinationType { get; set; }
        public object ExportFormatOptions { get; set; }
        public object ExportDestinationOptions { get; set; }

        public static DiskFileDestinationOptions CreateDiskFileDestinationOptions() { return new DiskFileDestinationOptions(); }
    }

    public class DiskFileDestinationOptions
    {
        public string DiskFileName { get; set; }
    }

    /// <summary>
    /// Holds no settings in this stub, unlike the Crystal Reports class, which holds separator and
    /// delimiter texts.
    /// </summary>
    public class CharacterSeparatedValuesFormatOptions
    {
    }

    public interface IParameterField
    {
    }

    public class RequestContext
    {
    }
}

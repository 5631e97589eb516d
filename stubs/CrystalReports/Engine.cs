// Stands for CrystalDecisions.CrystalReports.Engine (Crystal Reports runtime): a plain renderer.
// It reads no .rpt layout; it keeps what the program hands it (report name, data tables, parameter
// values, printer, copies) and writes that as plain text when the report is printed or exported;
// the viewer shows the same text.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        private readonly List<DataTable> tables = new List<DataTable>();
        private readonly List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
        private readonly List<ReportDocument> subreports = new List<ReportDocument>();
        private string fileName;

        public PrintOptions PrintOptions { get; } = new PrintOptions();
        public ExportOptions ExportOptions { get; set; } = new ExportOptions();
        public ReportDefinition ReportDefinition { get; } = new ReportDefinition();
        public DataDefinition DataDefinition { get; } = new DataDefinition();
        public Subreports Subreports { get; }

        public ReportDocument() { Subreports = new Subreports(subreports, OnChanged); }

        /// <summary>Raised when what ReportText shows changes (also by a subreport), so the viewer shows it anew.</summary>
        internal event EventHandler Changed;

        private void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        internal ReportDocument(string name) : this() { fileName = name; }

        /// <summary>Report name: the layout's file name without folder and extension.</summary>
        public virtual string Name
        {
            get
            {
                string f = fileName ?? "";
                f = f.Substring(Math.Max(f.LastIndexOf('\\'), f.LastIndexOf('/')) + 1);
                return f.EndsWith(".rpt", StringComparison.OrdinalIgnoreCase) ? f.Substring(0, f.Length - 4) : f;
            }
        }

        public string FileName { get { return fileName; } }

        /// <summary>
        /// The real ReportDocument reads the .rpt layout here and throws when it cannot. This stub
        /// only keeps the path, so a missing or wrong file goes unnoticed.
        /// </summary>
        public virtual void Load(string filename) { fileName = filename; OnChanged(); }

        public void SetDataSource(DataTable table) { tables.Clear(); tables.Add(table); OnChanged(); }

        public void SetParameterValue(string name, object value)
        {
            parameters.RemoveAll(p => string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase));
            parameters.Add(new KeyValuePair<string, object>(name, value));
            OnChanged();
        }

        /// <summary>Sets a parameter of the subreport with that name.</summary>
        public void SetParameterValue(string name, object value, string subreport)
        {
            Subreports[subreport].SetParameterValue(name, value);
        }

        /// <summary>
        /// Crystal Reports sends the pages to the named printer. This stub instead appends the
        /// report as text to Name plus ".spool.txt" in the current directory, and it ignores
        /// collated and the page range.
        /// </summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            string spool = Path.Combine(Environment.CurrentDirectory, Name + ".spool.txt");
            var sb = new StringBuilder();
            sb.Append("PRINTER: ").AppendLine(PrintOptions.PrinterName ?? "");
            sb.Append("COPIES: ").AppendLine(nCopies.ToString(CultureInfo.InvariantCulture));
            WriteText(sb);
            sb.AppendLine("END");
            File.AppendAllText(spool, sb.ToString());
        }

        public void Export(ExportOptions options)
        {
            var dest = options.ExportDestinationOptions as DiskFileDestinationOptions;
            ExportToDisk(options.ExportFormatType, dest != null ? dest.DiskFileName : Name + ".export.txt");
        }

        /// <summary>
        /// The real export writes the chosen format, such as PDF or Word. Here every format other
        /// than CharacterSeparatedValues gives the same plain text, headed by the format name.
        /// </summary>
        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            var sb = new StringBuilder();
            if (formatType == ExportFormatType.CharacterSeparatedValues)
            {
                foreach (DataTable t in tables)
                    foreach (DataRow r in t.Rows)
                    {
                        var cells = new List<string>();
                        foreach (DataColumn c in t.Columns) cells.Add("\"" + Cell(r[c]).Replace("\"", "\"\"") + "\"");
                        sb.AppendLine(string.Join(",", cells));
                    }
            }
            else
            {
                sb.Append("FORMAT: ").AppendLine(formatType.ToString());
                WriteText(sb);
            }
            File.WriteAllText(fileName, sb.ToString());
        }

        /// <summary>What the viewer shows: the text of WriteText, which a print spools.</summary>
        internal string ReportText()
        {
            var sb = new StringBuilder();
            WriteText(sb);
            return sb.ToString();
        }

        /// <summary>What a print shows: report, parameters, then every table's columns and rows.</summary>
        private void WriteText(StringBuilder sb)
        {
            sb.Append("REPORT: ").AppendLine(Name);
            sb.Append("SOURCE: ").AppendLine(fileName ?? "");
            foreach (var p in parameters) sb.Append("PARAMETER ").Append(p.Key).Append(" = ").AppendLine(Cell(p.Value));
            foreach (DataTable t in tables)
            {
                sb.Append("TABLE ").Append(t.TableName).Append(" ROWS ").AppendLine(t.Rows.Count.ToString(CultureInfo.InvariantCulture));
                var cols = new List<string>();
                foreach (DataColumn c in t.Columns) cols.Add(c.ColumnName);
                sb.AppendLine(string.Join("\t", cols));
                foreach (DataRow r in t.Rows)
                {
                    var cells = new List<string>();
                    foreach (DataColumn c in t.Columns) cells.Add(Cell(r[c]));
                    sb.AppendLine(string.Join("\t", cells));
                }
            }
            for (int i = 0; i < subreports.Count; i++)
            {
                sb.Append("SUBREPORT ").AppendLine(i.ToString(CultureInfo.InvariantCulture));
                subreports[i].WriteText(sb);
            }
        }

        private static string Cell(object v)
        {
            return v == null || v is DBNull ? "" : Convert.ToString(v, CultureInfo.CurrentCulture).Replace("\t", " ").Replace("\r", " ").Replace("\n", " ");
        }

        /// <summary>
        /// Crystal's Close releases the loaded report, but this empty body does nothing.
        /// </summary>
        public void Close() { }
    }

    /// <summary>A report compiled into the program: its name comes from ResourceName.</summary>
    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }
        public virtual bool NewGenerator { get; set; }
        public virtual string FullResourceName { get; set; }

        public override string Name
        {
            get { return base.FileName == null && ResourceName != null ? Path.GetFileNameWithoutExtension(ResourceName) : base.Name; }
        }
    }

    public class Subreports
    {
        private readonly List<ReportDocument> list;
        private readonly Action changed;
        internal Subreports(List<ReportDocument> list, Action changed) { this.list = list; this.changed = changed; }

        /// <summary>A subreport's changes are its report's changes.</summary>
        private ReportDocument Add(ReportDocument r)
        {
            r.Changed += (s, e) => changed();
            list.Add(r);
            changed();
            return r;
        }

        /// <summary>The layout is not read, so a subreport comes into being when the program first uses it.</summary>
        public ReportDocument this[int index]
        {
            get
            {
                while (list.Count <= index) Add(new ReportDocument());
                return list[index];
            }
        }

        public ReportDocument this[string name]
        {
            get
            {
                var r = list.Find(d => string.Equals(d.FileName, name, StringComparison.OrdinalIgnoreCase));
                if (r == null) r = Add(new ReportDocument(name));
                return r;
            }
        }
    }

    public class PrintOptions
    {
        public string PrinterName { get; set; }
    }

    public class Section
    {
    }

    public class Sections
    {
        private readonly List<Section> list = new List<Section>();

        public Section this[int index]
        {
            get
            {
                while (list.Count <= index) list.Add(new Section());
                return list[index];
            }
        }
    }

    public class ReportDefinition
    {
        public Sections Sections { get; } = new Sections();
    }

    public class ParameterFieldDefinition : IParameterField
    {
    }

    public class ParameterFieldDefinitions
    {
        private readonly List<ParameterFieldDefinition> list = new List<ParameterFieldDefinition>();

        public ParameterFieldDefinition this[int index]
        {
            get
            {
                while (list.Count <= index) list.Add(new ParameterFieldDefinition());
                return list[index];
            }
        }
    }

    public class DataDefinition
    {
        public ParameterFieldDefinitions ParameterFields { get; } = new ParameterFieldDefinitions();
    }
}

// Stands for the ExcelDataReader.DataSet package: AsDataSet reads every sheet into a DataTable
// named after the sheet; with UseHeaderRow the first row gives the column names.
using System;
using System.Data;

namespace ExcelDataReader
{
    public class ExcelDataTableConfiguration
    {
        public bool UseHeaderRow { get; set; }
    }

    public class ExcelDataSetConfiguration
    {
        public Func<IExcelDataReader, ExcelDataTableConfiguration> ConfigureDataTable { get; set; }
    }

    public static class ExcelDataReaderExtensions
    {
        public static DataSet AsDataSet(this IExcelDataReader self, ExcelDataSetConfiguration configuration = null)
        {
            var result = new DataSet();
            self.Reset();
            do
            {
                var conf = configuration?.ConfigureDataTable?.Invoke(self) ?? new ExcelDataTableConfiguration();
                var table = new DataTable(self.Name);
                bool first = true;
                while (self.Read())
                {
                    if (first)
                    {
                        for (int i = 0; i < self.FieldCount; i++)
                        {
                            string name = conf.UseHeaderRow ? Convert.ToString(self.GetValue(i)) : null;
                            if (string.IsNullOrEmpty(name)) name = "Column" + i;
                            string unique = name;
                            for (int n = 1; table.Columns.Contains(unique); n++) unique = name + "_" + n;
                            // Every column is typed object here, unlike ExcelDataReader.DataSet,
                            // which by default gives a column the type of the values read into it.
                            table.Columns.Add(unique, typeof(object));
                        }
                        first = false;
                        if (conf.UseHeaderRow) continue;
                    }
                    var values = new object[table.Columns.Count];
                    for (int i = 0; i < values.Length && i < self.FieldCount; i++) values[i] = self.GetValue(i);
                    table.Rows.Add(values);
                }
                result.Tables.Add(table);
            } while (self.NextResult());
            return result;
        }
    }
}

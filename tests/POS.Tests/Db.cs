using System.Data;
using System.Data.SqlClient;

namespace POS.Tests
{
    /// <summary>Reads what the program wrote, through the connection its own DataLAccess builds.</summary>
    public static class Db
    {
        public static DataTable Query(string sql, params object[] nameValues)
        {
            var dlac = new DataLAccess();
            dlac.CreateConnection();
            using (var con = new SqlConnection(dlac.SqlCon.ConnectionString))
            using (var da = new SqlDataAdapter(sql, con))
            {
                for (int i = 0; i < nameValues.Length; i += 2) da.SelectCommand.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1]);
                var dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
        }

        public static string Scalar(string sql, params object[] nameValues)
        {
            DataTable dt = Query(sql, nameValues);
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : null;
        }
    }
}

using System;
using System.Data.SqlClient;
using System.IO;
using POS.Class;

namespace POS
{
    /// <summary>
    /// Local company database. CreateConnection reads the line that ConnectionString writes to
    /// TerminalInfo.txt (db,server,user,password,port,1,1,1,1,1) and builds SqlCon from it; it
    /// never opens SqlCon, and callers copy its ConnectionString. Without a readable file SqlCon
    /// names a port where nothing listens, so the first query fails with SqlException.
    /// </summary>
    public class DataLAccess
    {
        public SqlConnection SqlCon;

        public void CreateConnection()
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            try
            {
                string[] f = Decrypt(File.ReadAllText("C:\\JALNOREX\\TerminalInfo.txt").Trim()).Split(',');
                builder.DataSource = f[4] == "1" ? f[1] : f[1] + "," + f[4];
                builder.InitialCatalog = f[0];
                builder.UserID = f[2];
                builder.Password = f[3];
            }
            catch (Exception)
            {
                builder = new SqlConnectionStringBuilder();
                builder.DataSource = "127.0.0.1,1";
                builder.ConnectTimeout = 5;
            }
            SqlCon = new SqlConnection(builder.ConnectionString);
        }

        public static string Encrypt(string text)
        {
            return EDCipher.Encrypt(text, "DataLAccess");
        }

        static string Decrypt(string text)
        {
            return EDCipher.Decrypt(text, "DataLAccess");
        }
    }

    /// <summary>
    /// The demo licence that ConnectionString writes to TerminalDemoLic.txt
    /// (type,software,install date,expiry date,1,1,1,1,1,1), returned as the Key=Value list that
    /// Login parses.
    /// </summary>
    public class DataDemoLicAccess
    {
        public static string Encrypt(string text)
        {
            return EDCipher.Encrypt(text, "DataDemoLicAccess");
        }

        public string ConnectionString()
        {
            string[] f = EDCipher.Decrypt(File.ReadAllText("C:\\JALNOREX\\TerminalDemoLic.txt").Trim(), "DataDemoLicAccess").Split(',');
            return "InstallationType=" + f[0] + ";SoftwareName=" + f[1] + ";InstallDate=" + f[2] + ";ExpiryDate=" + f[3];
        }
    }

    /// <summary>
    /// The maker's central licence database. Not available: the connection names a port on this
    /// machine where nothing listens, so every use is refused.
    /// </summary>
    public class DataGAccess
    {
        public SqlConnection SqlCon;

        public void CreateConnection()
        {
            SqlCon = new SqlConnection("Data Source=127.0.0.1,1;Initial Catalog=LICENSE;User ID=pos;Password=pos;Connect Timeout=3");
        }
    }

    /// <summary>
    /// The maker's online feature/limit database (day-end update). Always refused, as DataGAccess.
    /// </summary>
    public class DataMYSAccess
    {
        public SqlConnection SqlCon;

        public void CreateConnection()
        {
            SqlCon = new SqlConnection("Data Source=127.0.0.1,1;Initial Catalog=ONLINE;User ID=pos;Password=pos;Connect Timeout=3");
        }
    }

    /// <summary>
    /// The maker's online menu database. Always refused, as DataGAccess.
    /// </summary>
    public class DataMYSWebMenuAccess
    {
        public SqlConnection SqlCon;

        public void CreateConnection()
        {
            SqlCon = new SqlConnection("Data Source=127.0.0.1,1;Initial Catalog=WEBMENU;User ID=pos;Password=pos;Connect Timeout=3");
        }
    }

    /// <summary>
    /// One shared connection to the local database (ItemMaster keeps it and leaves it closed).
    /// </summary>
    public class DBConnection
    {
        public static SqlConnection GetConnection()
        {
            DataLAccess dlac = new DataLAccess();
            dlac.CreateConnection();
            return new SqlConnection(dlac.SqlCon.ConnectionString);
        }
    }
}

namespace DBConnection
{
}

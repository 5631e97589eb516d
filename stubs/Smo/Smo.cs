// Stands for Microsoft.SqlServer.Management.Smo and .Common (SQL Server Management Objects):
// the members DateChange.cs calls. A database backup is sent to the server as
// BACKUP DATABASE over SqlClient with the connection details the program gives.
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Microsoft.SqlServer.Management.Common
{
    public class ServerConnection
    {
        public string ServerInstance { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }

        public ServerConnection(string serverInstance, string userName, string password)
        {
            ServerInstance = serverInstance;
            Login = userName;
            Password = password;
        }

        public ServerConnection(string serverInstance)
        {
            ServerInstance = serverInstance;
        }
    }
}

namespace Microsoft.SqlServer.Management.Smo
{
    using Microsoft.SqlServer.Management.Common;

    public class Server
    {
        public ServerConnection ConnectionContext { get; }

        public Server(ServerConnection serverConnection) { ConnectionContext = serverConnection; }
    }

    public enum BackupActionType
    {
        Database = 0,
    }

    public enum DeviceType
    {
        File = 2,
    }

    public class BackupDeviceList : List<string>
    {
        public void AddDevice(string name, DeviceType deviceType) { Add(name); }
    }

    public class Backup
    {
        public BackupActionType Action { get; set; }
        public string Database { get; set; }
        public BackupDeviceList Devices { get; } = new BackupDeviceList();

        public void SqlBackup(Server srv)
        {
            var c = srv.ConnectionContext;
            // A connection made with the server name alone logs in as the current Windows user, which
            // Mono's SqlClient cannot do without Kerberos: the current user's name goes as the login.
            var csb = c.Login == null
                ? new SqlConnectionStringBuilder { DataSource = c.ServerInstance, UserID = System.Environment.UserName, Password = "" }
                : new SqlConnectionStringBuilder { DataSource = c.ServerInstance, UserID = c.Login, Password = c.Password };
            using (var con = new SqlConnection(csb.ConnectionString))
            using (var cmd = new SqlCommand("", con))
            {
                var disks = new List<string>();
                cmd.Parameters.AddWithValue("@Database", Database);
                for (int i = 0; i < Devices.Count; i++)
                {
                    disks.Add("DISK = @Disk" + i);
                    cmd.Parameters.AddWithValue("@Disk" + i, Devices[i]);
                }
                cmd.CommandText = "BACKUP DATABASE @Database TO " + string.Join(", ", disks);
                cmd.CommandTimeout = 0;
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}

// Stand-in for Microsoft SQL Server: listens on 127.0.0.1 for TDS clients.
// Usage: SqlServer [port=1433] [datadir=./sqldata]
using System.Net;
using System.Net.Sockets;
using SqlServerStandIn;

int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
string dir = Path.GetFullPath(args.Length > 1 ? args[1] : "sqldata");
var engine = new Engine(dir);
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}, data in {dir}");
while (true)
{
    var client = listener.AcceptTcpClient();
    client.NoDelay = true;
    new Thread(() => new TdsSession(client, engine).Run()) { IsBackground = true }.Start();
}

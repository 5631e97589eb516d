// Stand-in for outside web hosts (internet check, SMS gateway): an HTTP proxy target for Mono's http_proxy
// that answers every request with 200 and a short body and appends each request line to a log file.
// Usage: HttpProxy [port=3128] [logfile=httpproxy.log]
using System.Net;
using System.Net.Sockets;
using System.Text;

int port = args.Length > 0 ? int.Parse(args[0]) : 3128;
string log = Path.GetFullPath(args.Length > 1 ? args[1] : "httpproxy.log");
var gate = new object();
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"HTTP proxy stand-in on 127.0.0.1:{port}, log {log}");
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => Serve(client)) { IsBackground = true }.Start();
}

void Serve(TcpClient client)
{
    using (client)
    try
    {
        var s = client.GetStream();
        while (true)
        {
            var head = ReadHead(s);
            if (head == null) return;
            var lines = head.Split("\r\n");
            int len = 0;
            bool close = false;
            foreach (var h in lines.Skip(1))
            {
                if (h.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) int.TryParse(h[15..].Trim(), out len);
                if (h.StartsWith("Connection:", StringComparison.OrdinalIgnoreCase) && h.Contains("close", StringComparison.OrdinalIgnoreCase)) close = true;
                if (h.StartsWith("Proxy-Connection:", StringComparison.OrdinalIgnoreCase) && h.Contains("close", StringComparison.OrdinalIgnoreCase)) close = true;
            }
            var body = new byte[len];
            for (int o = 0; o < len;) { int r = s.Read(body, o, len - o); if (r <= 0) return; o += r; }
            lock (gate) File.AppendAllText(log, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + lines[0] + (len > 0 ? " " + Encoding.UTF8.GetString(body) : "") + Environment.NewLine);
            var payload = Encoding.ASCII.GetBytes("OK");
            bool connect = lines[0].StartsWith("CONNECT ", StringComparison.OrdinalIgnoreCase);
            var resp = connect ? "HTTP/1.1 200 Connection established\r\n\r\n"
                : $"HTTP/1.1 200 OK\r\nContent-Type: text/plain\r\nContent-Length: {payload.Length}\r\n{(close ? "Connection: close\r\n" : "")}\r\n";
            s.Write(Encoding.ASCII.GetBytes(resp));
            // After a CONNECT reply the connection is closed without relaying any bytes, where a
            // real proxy would tunnel to the named host.
            if (connect) return;
            if (!lines[0].StartsWith("HEAD ", StringComparison.OrdinalIgnoreCase)) s.Write(payload);
            if (close) return;
        }
    }
    catch (IOException) { }
}

static string ReadHead(NetworkStream s)
{
    var sb = new StringBuilder();
    int b;
    while ((b = s.ReadByte()) >= 0)
    {
        sb.Append((char)b);
        if (sb.Length >= 4 && sb[^1] == '\n' && sb[^2] == '\r' && sb[^3] == '\n' && sb[^4] == '\r') return sb.ToString(0, sb.Length - 4);
        if (sb.Length > 65536) return null;
    }
    return null;
}

// Stand-in for the cloud service of the listener's cloud mode (007): a host that can't be had here.
// It is not the real service. It has the two parts the listener reaches:
// - the OAuth token endpoint, POST /oauth/token: a JSON body naming the merchant's account (acctId)
//   with Basic authentication; the merchant known here (Merchant.AccountId) gets a new access token,
//   anyone else 401;
// - the web socket server, on 127.0.0.1 at CloudPort (the port after the gateway's), without TLS:
//   a device connects with GET /?serialnum=<device id>&accesstoken=<token from the endpoint>, is
//   refused (403) with a token not handed out here, and otherwise stays connected by its serial
//   number. The service sends a device one request per text frame and takes the device's next text
//   frame as the reply; "Keep Alive" frames from the device are counted, not taken as replies.
// Requests reach a device through SendToDevice, or over HTTP: POST /cloud/devices/<serial number>
// with the request as the body answers with the device's reply (404 not connected, 504 no reply).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;

namespace Gateway
{
    public partial class GatewayServer
    {
        internal CloudService Cloud { get; private set; }

        /// <summary>The port of the cloud web socket server: the one after the gateway's.</summary>
        public int CloudPort => Port + 1;

        partial void AddCloudRoutes()
        {
            Cloud = new CloudService(this);
            Map("/oauth/token", Cloud.Token);
            Map("/cloud/devices/", Cloud.Relay);
            Cloud.Start(CloudPort);
        }

        partial void StopCloud()
        {
            Cloud.Stop();
        }

        /// <summary>
        /// Sends one request to the device connected with that serial number and returns its reply;
        /// null when no such device is connected or it gives no reply within the time.
        /// </summary>
        public string SendToDevice(string serialNum, string request, int timeoutMs) => Cloud.Send(serialNum, request, timeoutMs);

        /// <summary>True while a device with that serial number is connected.</summary>
        public bool IsDeviceConnected(string serialNum) => Cloud.Find(serialNum) != null;

        /// <summary>How many "Keep Alive" frames the device has sent while connected.</summary>
        public int KeepAlivesFrom(string serialNum) => Cloud.Find(serialNum)?.KeepAlives ?? 0;
    }

    internal sealed class CloudService
    {
        private const string HandshakeGuid = "258EAFA5-E914-47DA-95CA-C5AB0DC85B11";
        private const string KeepAlive = "Keep Alive";

        private readonly GatewayServer _server;
        private readonly HashSet<string> _tokens = new HashSet<string>();
        private readonly Dictionary<string, CloudDevice> _devices = new Dictionary<string, CloudDevice>(StringComparer.OrdinalIgnoreCase);
        private TcpListener _listener;

        public CloudService(GatewayServer server)
        {
            _server = server;
        }

        /// <summary>Starts the web socket server; a port already taken leaves the cloud part off.</summary>
        public void Start(int port)
        {
            try
            {
                _listener = new TcpListener(IPAddress.Loopback, port);
                _listener.Start();
            }
            catch (SocketException ex)
            {
                Console.WriteLine("Cloud web socket server not started on port {0}: {1}", port, ex.Message);
                _listener = null;
                return;
            }

            new Thread(Accept) { IsBackground = true, Name = "Cloud" }.Start();
        }

        public void Stop()
        {
            if (_listener != null)
            {
                _listener.Stop();
            }

            lock (_devices)
            {
                foreach (CloudDevice device in _devices.Values)
                {
                    device.Client.Close();
                }

                _devices.Clear();
            }
        }

        public void Token(HttpListenerRequest request, string body, HttpListenerResponse response)
        {
            Dictionary<string, object> grant = JsonText.Parse(body) as Dictionary<string, object>;
            string basic = request.Headers["Authorization"] ?? string.Empty;
            string user = null;
            if (basic.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                try
                {
                    string pair = Encoding.UTF8.GetString(Convert.FromBase64String(basic.Substring(6).Trim()));
                    user = pair.Contains(":") ? pair.Substring(0, pair.IndexOf(':')) : null;
                }
                catch (FormatException)
                {
                }
            }

            if (user == null || grant == null || JsonLinkService.Text(grant, "acctId") != _server.Merchant.AccountId)
            {
                GatewayServer.Write(response, 401, "application/json", JsonText.Write(new Dictionary<string, object>
                {
                    { "error", "invalid_client" },
                    { "error_description", "Basic client credentials and the merchant's account (acctId) are required" }
                }));
                return;
            }

            string token = Guid.NewGuid().ToString("N");
            lock (_tokens) _tokens.Add(token);
            GatewayServer.Write(response, 200, "application/json", JsonText.Write(new Dictionary<string, object>
            {
                { "access_token", token },
                { "client_id", user },
                { "scope", new List<object> { JsonLinkService.Text(grant, "scope") } },
                { "user_allowed_locations", new List<object>() }
            }));
        }

        public void Relay(HttpListenerRequest request, string body, HttpListenerResponse response)
        {
            string serialNum = HttpUtility.UrlDecode(request.Url.AbsolutePath.Substring("/cloud/devices/".Length)).Trim('/');
            if (Find(serialNum) == null)
            {
                GatewayServer.Write(response, 404, "text/plain", "device " + serialNum + " is not connected");
                return;
            }

            string reply = Send(serialNum, body, 120000);
            if (reply == null)
                GatewayServer.Write(response, 504, "text/plain", "device " + serialNum + " gave no reply");
            else
                GatewayServer.Write(response, 200, "text/plain", reply);
        }

        public CloudDevice Find(string serialNum)
        {
            CloudDevice device;
            lock (_devices) return serialNum != null && _devices.TryGetValue(serialNum, out device) ? device : null;
        }

        public string Send(string serialNum, string request, int timeoutMs)
        {
            CloudDevice device = Find(serialNum);
            if (device == null) return null;
            lock (device)
            {
                string stale;
                while (device.Replies.TryTake(out stale)) { }
                try
                {
                    device.Write(0x1, Encoding.UTF8.GetBytes(request ?? string.Empty));
                }
                catch (IOException)
                {
                    return null;
                }

                string reply;
                return device.Replies.TryTake(out reply, timeoutMs) ? reply : null;
            }
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = _listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                new Thread(() => Serve(client)) { IsBackground = true, Name = "Cloud device" }.Start();
            }
        }

        /// <summary>The opening handshake, then the device's frames until it closes.</summary>
        private void Serve(TcpClient client)
        {
            CloudDevice device = null;
            try
            {
                NetworkStream stream = client.GetStream();
                string[] requestLine = ReadLine(stream).Split(' ');
                Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                for (string line = ReadLine(stream); line.Length > 0; line = ReadLine(stream))
                {
                    int colon = line.IndexOf(':');
                    if (colon > 0) headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                }

                string key, upgrade;
                if (requestLine.Length < 3 || requestLine[0] != "GET" || !headers.TryGetValue("Sec-WebSocket-Key", out key)
                    || !headers.TryGetValue("Upgrade", out upgrade) || !upgrade.Equals("websocket", StringComparison.OrdinalIgnoreCase))
                {
                    Answer(stream, "400 Bad Request");
                    return;
                }

                string target = requestLine[1];
                var query = HttpUtility.ParseQueryString(target.Contains("?") ? target.Substring(target.IndexOf('?')) : string.Empty);
                string serialNum = query["serialnum"], token = query["accesstoken"];
                bool known;
                lock (_tokens) known = !string.IsNullOrEmpty(token) && _tokens.Contains(token);
                if (!known || string.IsNullOrEmpty(serialNum))
                {
                    Answer(stream, "403 Forbidden");
                    return;
                }

                string accept;
                using (SHA1 sha1 = SHA1.Create())
                    accept = Convert.ToBase64String(sha1.ComputeHash(Encoding.ASCII.GetBytes(key + HandshakeGuid)));
                byte[] switching = Encoding.ASCII.GetBytes("HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: " + accept + "\r\n\r\n");
                stream.Write(switching, 0, switching.Length);

                device = new CloudDevice(serialNum, client);
                lock (_devices)
                {
                    CloudDevice earlier;
                    if (_devices.TryGetValue(serialNum, out earlier)) earlier.Client.Close();
                    _devices[serialNum] = device;
                }
                Console.WriteLine("{0} cloud: device {1} connected", DateTime.Now.ToString("HH:mm:ss"), serialNum);

                List<byte> message = new List<byte>();
                while (true)
                {
                    bool fin;
                    int opcode;
                    byte[] payload = ReadFrame(stream, out fin, out opcode);
                    if (opcode == 0x8)
                    {
                        device.Write(0x8, payload.Length >= 2 ? new[] { payload[0], payload[1] } : new byte[0]);
                        break;
                    }
                    if (opcode == 0x9) { device.Write(0xA, payload); continue; }
                    if (opcode == 0xA) continue;

                    message.AddRange(payload);
                    if (!fin) continue;
                    string text = Encoding.UTF8.GetString(message.ToArray());
                    message.Clear();
                    if (text == KeepAlive)
                        Interlocked.Increment(ref device.KeepAlives);
                    else
                        device.Replies.Add(text);
                }
            }
            catch (Exception)
            {
                // The device went away; it is dropped below.
            }
            finally
            {
                if (device != null)
                {
                    lock (_devices)
                    {
                        CloudDevice current;
                        if (_devices.TryGetValue(device.SerialNum, out current) && current == device) _devices.Remove(device.SerialNum);
                    }
                    Console.WriteLine("{0} cloud: device {1} disconnected", DateTime.Now.ToString("HH:mm:ss"), device.SerialNum);
                }
                client.Close();
            }
        }

        private static void Answer(Stream stream, string status)
        {
            byte[] data = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
            stream.Write(data, 0, data.Length);
        }

        private static string ReadLine(Stream stream)
        {
            List<byte> line = new List<byte>();
            for (int b = stream.ReadByte(); b != '\n'; b = stream.ReadByte())
            {
                if (b < 0) throw new IOException("connection closed");
                if (b != '\r') line.Add((byte)b);
            }
            return Encoding.ASCII.GetString(line.ToArray());
        }

        /// <summary>One frame from the device (RFC 6455 section 5.2), its payload unmasked.</summary>
        private static byte[] ReadFrame(Stream stream, out bool fin, out int opcode)
        {
            byte[] head = ReadExactly(stream, 2);
            fin = (head[0] & 0x80) != 0;
            opcode = head[0] & 0x0F;
            bool masked = (head[1] & 0x80) != 0;
            long length = head[1] & 0x7F;
            if (length == 126)
            {
                byte[] ext = ReadExactly(stream, 2);
                length = (ext[0] << 8) | ext[1];
            }
            else if (length == 127)
            {
                byte[] ext = ReadExactly(stream, 8);
                length = 0;
                for (int i = 0; i < 8; i++) length = (length << 8) | ext[i];
            }

            byte[] mask = masked ? ReadExactly(stream, 4) : null;
            byte[] payload = ReadExactly(stream, (int)length);
            if (masked)
                for (int i = 0; i < payload.Length; i++) payload[i] ^= mask[i % 4];
            return payload;
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] data = new byte[count];
            for (int read = 0; read < count;)
            {
                int n = stream.Read(data, read, count - read);
                if (n <= 0) throw new IOException("connection closed");
                read += n;
            }
            return data;
        }
    }

    /// <summary>A connected device: its connection, the replies it sent and its keep-alive count.</summary>
    internal sealed class CloudDevice
    {
        public readonly string SerialNum;
        public readonly TcpClient Client;
        public readonly BlockingCollection<string> Replies = new BlockingCollection<string>();
        public int KeepAlives;
        private readonly object _writeLock = new object();

        public CloudDevice(string serialNum, TcpClient client)
        {
            SerialNum = serialNum;
            Client = client;
        }

        /// <summary>Writes one unmasked, final frame (server to client).</summary>
        public void Write(int opcode, byte[] payload)
        {
            List<byte> frame = new List<byte> { (byte)(0x80 | opcode) };
            if (payload.Length < 126)
                frame.Add((byte)payload.Length);
            else if (payload.Length <= ushort.MaxValue)
                frame.AddRange(new[] { (byte)126, (byte)(payload.Length >> 8), (byte)payload.Length });
            else
            {
                frame.Add(127);
                for (int shift = 56; shift >= 0; shift -= 8) frame.Add((byte)((long)payload.Length >> shift));
            }
            frame.AddRange(payload);
            lock (_writeLock)
            {
                try
                {
                    Client.GetStream().Write(frame.ToArray(), 0, frame.Count);
                }
                catch (ObjectDisposedException ex)
                {
                    throw new IOException("connection closed", ex);
                }
            }
        }
    }
}

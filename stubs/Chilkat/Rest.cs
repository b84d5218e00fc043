// Stand-in for the vendor client library's REST connection (namespace Chilkat), over which the
// listener's cloud mode opens its web socket. It is not the vendor's library: it holds one TCP
// connection (TLS by SslStream when asked), sends a request without a body on it and reads the
// answer's status, headers and body. Headers a WebSocket adds (AddClientHeaders) go with the next
// request; after a 101 answer the connection's stream is left to that WebSocket. Only the members
// the listener calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;

namespace Chilkat
{
    public class Rest
    {
        private TcpClient _client;
        private string _host;
        private int _port;
        private bool _tls;

        /// <summary>The connection's stream (plain or TLS); null when not connected.</summary>
        internal Stream Stream { get; private set; }

        /// <summary>Headers sent with the next request.</summary>
        internal readonly List<KeyValuePair<string, string>> RequestHeaders = new List<KeyValuePair<string, string>>();

        /// <summary>The headers of the last answer, by name (any case).</summary>
        internal readonly Dictionary<string, string> ResponseHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>How long a connect, a send or a read may take, in milliseconds.</summary>
        public int IdleTimeoutMs { get; set; } = 30000;

        /// <summary>The HTTP status of the last answer; 0 when none was read.</summary>
        public int ResponseStatusCode { get; private set; }

        public string LastErrorText { get; private set; } = string.Empty;

        /// <summary>
        /// Opens the connection (and the TLS session on it when tls is true). autoReconnect is not
        /// acted on: a dropped connection stays dropped (the listener passes false).
        /// </summary>
        public bool Connect(string hostname, int port, bool tls, bool autoReconnect)
        {
            Disconnect(0);
            try
            {
                _client = new TcpClient();
                if (!_client.ConnectAsync(hostname, port).Wait(IdleTimeoutMs))
                {
                    throw new TimeoutException("Connect to " + hostname + ":" + port + " timed out");
                }

                _client.ReceiveTimeout = IdleTimeoutMs;
                _client.SendTimeout = IdleTimeoutMs;
                Stream stream = _client.GetStream();
                if (tls)
                {
                    SslStream ssl = new SslStream(stream, false);
                    ssl.AuthenticateAsClient(hostname);
                    stream = ssl;
                }

                Stream = stream;
                _host = hostname;
                _port = port;
                _tls = tls;
                LastErrorText = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                LastErrorText = "Connect: " + (ex.GetBaseException().Message);
                Disconnect(0);
                return false;
            }
        }

        /// <summary>
        /// Sends "verb path" with the pending headers and reads the answer. Returns the answer's
        /// body, or null when the request could not be made (LastErrorText says why). After a 101
        /// (protocol switch) nothing more is read: the stream then carries the web socket.
        /// </summary>
        public string FullRequestNoBody(string httpVerb, string uriPath)
        {
            ResponseStatusCode = 0;
            ResponseHeaders.Clear();
            if (Stream == null)
            {
                LastErrorText = "FullRequestNoBody: not connected";
                return null;
            }

            try
            {
                string target = uriPath.StartsWith("/") ? uriPath : "/" + uriPath;
                bool defaultPort = _port == (_tls ? 443 : 80);
                StringBuilder request = new StringBuilder();
                request.Append(httpVerb).Append(' ').Append(target).Append(" HTTP/1.1\r\n");
                request.Append("Host: ").Append(_host).Append(defaultPort ? string.Empty : ":" + _port.ToString(CultureInfo.InvariantCulture)).Append("\r\n");
                foreach (KeyValuePair<string, string> header in RequestHeaders)
                {
                    request.Append(header.Key).Append(": ").Append(header.Value).Append("\r\n");
                }
                request.Append("\r\n");
                RequestHeaders.Clear();

                byte[] data = Encoding.ASCII.GetBytes(request.ToString());
                Stream.Write(data, 0, data.Length);
                Stream.Flush();

                string statusLine = ReadLine();
                string[] status = statusLine.Split(new[] { ' ' }, 3);
                int code;
                if (status.Length < 2 || !status[0].StartsWith("HTTP/") || !int.TryParse(status[1], out code))
                {
                    throw new IOException("Not an HTTP answer: " + statusLine);
                }

                for (string line = ReadLine(); line.Length > 0; line = ReadLine())
                {
                    int colon = line.IndexOf(':');
                    if (colon > 0)
                    {
                        ResponseHeaders[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                    }
                }

                ResponseStatusCode = code;
                LastErrorText = code == 101 || (code >= 200 && code < 300) ? string.Empty : "FullRequestNoBody: " + statusLine;
                return code == 101 ? string.Empty : ReadBody();
            }
            catch (Exception ex)
            {
                LastErrorText = "FullRequestNoBody: " + ex.GetBaseException().Message;
                return null;
            }
        }

        /// <summary>Closes the connection; true also when none was open.</summary>
        public bool Disconnect(int maxWaitMs)
        {
            try
            {
                if (Stream != null)
                {
                    Stream.Close();
                }

                if (_client != null)
                {
                    _client.Close();
                }
            }
            catch (Exception ex)
            {
                LastErrorText = "Disconnect: " + ex.Message;
            }

            Stream = null;
            _client = null;
            return true;
        }

        private string ReadLine()
        {
            List<byte> line = new List<byte>();
            for (int b = Stream.ReadByte(); b != '\n'; b = Stream.ReadByte())
            {
                if (b < 0)
                {
                    throw new IOException("Connection closed by the server");
                }

                if (b != '\r')
                {
                    line.Add((byte)b);
                }
            }

            return Encoding.ASCII.GetString(line.ToArray());
        }

        /// <summary>The body by its Content-Length, or up to the end of the connection without one.</summary>
        private string ReadBody()
        {
            string lengthText;
            int length;
            MemoryStream body = new MemoryStream();
            byte[] buffer = new byte[4096];
            if (ResponseHeaders.TryGetValue("Content-Length", out lengthText) && int.TryParse(lengthText, out length))
            {
                while (body.Length < length)
                {
                    int read = Stream.Read(buffer, 0, (int)Math.Min(buffer.Length, length - body.Length));
                    if (read <= 0)
                    {
                        break;
                    }

                    body.Write(buffer, 0, read);
                }
            }
            else
            {
                for (int read = Stream.Read(buffer, 0, buffer.Length); read > 0; read = Stream.Read(buffer, 0, buffer.Length))
                {
                    body.Write(buffer, 0, read);
                }
            }

            return Encoding.UTF8.GetString(body.ToArray());
        }
    }
}

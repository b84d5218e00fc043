// Stand-in for the vendor client library's web socket (namespace Chilkat), which the listener's cloud
// mode opens on a Rest connection. It is not the vendor's library: it adds the client's opening
// handshake headers to the Rest's next request, checks the server's answer (RFC 6455 section 4), and
// then hands the connection's stream on to the framework's client web socket
// (System.Net.WebSockets.WebSocket.CreateClientWebSocket), which reads and writes the frames.
// Only the members the listener calls.
using System;
using System.Collections.Generic;
using System.Net.WebSockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Chilkat
{
    public class WebSocket
    {
        private const string HandshakeGuid = "258EAFA5-E914-47DA-95CA-C5AB0DC85B11";
        private const int BufferSize = 16384;

        private Rest _rest;
        private string _key;
        private System.Net.WebSockets.WebSocket _socket;
        private readonly byte[] _buffer = new byte[BufferSize];
        private Task<WebSocketReceiveResult> _pending;
        private string _frameData = string.Empty;

        /// <summary>How long a frame read or send may take, in milliseconds.</summary>
        public int IdleTimeoutMs { get; set; } = 30000;

        public string LastErrorText { get; private set; } = string.Empty;

        /// <summary>True while the web socket is open (handshake done, no close).</summary>
        public bool IsConnected
        {
            get { return _socket != null && _socket.State == WebSocketState.Open; }
        }

        /// <summary>Takes the Rest connection the handshake and the frames go over.</summary>
        public bool UseConnection(Rest connection)
        {
            _rest = connection;
            _socket = null;
            if (connection == null || connection.Stream == null)
            {
                LastErrorText = "UseConnection: the connection is not open";
                return false;
            }

            return true;
        }

        /// <summary>Adds the opening handshake's headers to the Rest's next request.</summary>
        public bool AddClientHeaders()
        {
            if (_rest == null)
            {
                LastErrorText = "AddClientHeaders: no connection (UseConnection)";
                return false;
            }

            byte[] nonce = new byte[16];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                random.GetBytes(nonce);
            }

            _key = Convert.ToBase64String(nonce);
            _rest.RequestHeaders.Add(new KeyValuePair<string, string>("Upgrade", "websocket"));
            _rest.RequestHeaders.Add(new KeyValuePair<string, string>("Connection", "Upgrade"));
            _rest.RequestHeaders.Add(new KeyValuePair<string, string>("Sec-WebSocket-Key", _key));
            _rest.RequestHeaders.Add(new KeyValuePair<string, string>("Sec-WebSocket-Version", "13"));
            return true;
        }

        /// <summary>
        /// Checks the answer to the handshake request (101, Upgrade: websocket, the accept value
        /// that belongs to our key); when it holds, the web socket is open on the connection.
        /// </summary>
        public bool ValidateServerHandshake()
        {
            string upgrade, accept;
            if (_rest == null || _rest.Stream == null || _key == null)
            {
                LastErrorText = "ValidateServerHandshake: no handshake was sent";
                return false;
            }

            if (_rest.ResponseStatusCode != 101)
            {
                LastErrorText = "ValidateServerHandshake: status " + _rest.ResponseStatusCode + " instead of 101";
                return false;
            }

            if (!_rest.ResponseHeaders.TryGetValue("Upgrade", out upgrade) || !string.Equals(upgrade, "websocket", StringComparison.OrdinalIgnoreCase))
            {
                LastErrorText = "ValidateServerHandshake: no Upgrade: websocket header";
                return false;
            }

            string expected;
            using (SHA1 sha1 = SHA1.Create())
            {
                expected = Convert.ToBase64String(sha1.ComputeHash(Encoding.ASCII.GetBytes(_key + HandshakeGuid)));
            }

            if (!_rest.ResponseHeaders.TryGetValue("Sec-WebSocket-Accept", out accept) || accept != expected)
            {
                LastErrorText = "ValidateServerHandshake: Sec-WebSocket-Accept does not match the key sent";
                return false;
            }

            _socket = System.Net.WebSockets.WebSocket.CreateClientWebSocket(_rest.Stream, null, BufferSize, BufferSize,
                Timeout.InfiniteTimeSpan, false, System.Net.WebSockets.WebSocket.CreateClientBuffer(BufferSize, BufferSize));
            _pending = null;
            LastErrorText = string.Empty;
            return true;
        }

        /// <summary>True when a frame has arrived and ReadFrame will not wait; never waits itself.</summary>
        public bool PollDataAvailable()
        {
            if (_socket == null)
            {
                return false;
            }

            if (_pending == null)
            {
                if (_socket.State != WebSocketState.Open)
                {
                    return false;
                }

                _pending = _socket.ReceiveAsync(new ArraySegment<byte>(_buffer), CancellationToken.None);
            }

            return _pending.IsCompleted;
        }

        /// <summary>
        /// Reads one whole message (waiting up to IdleTimeoutMs for each part); its text is then
        /// GetFrameData's. False on a close from the server, a broken connection or a timeout.
        /// </summary>
        public bool ReadFrame()
        {
            List<byte> data = new List<byte>();
            try
            {
                while (true)
                {
                    if (!PollDataAvailable() && (_pending == null || !_pending.Wait(IdleTimeoutMs)))
                    {
                        LastErrorText = _pending == null ? "ReadFrame: not connected" : "ReadFrame: no frame within the idle timeout";
                        return false;
                    }

                    WebSocketReceiveResult result = _pending.Result;
                    _pending = null;
                    if (result.MessageType == WebSocketMessageType.Close)
                    {
                        LastErrorText = "ReadFrame: the server closed the connection (" + result.CloseStatus + " " + result.CloseStatusDescription + ")";
                        return false;
                    }

                    for (int i = 0; i < result.Count; i++)
                    {
                        data.Add(_buffer[i]);
                    }

                    if (result.EndOfMessage)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                _pending = null;
                LastErrorText = "ReadFrame: " + ex.GetBaseException().Message;
                return false;
            }

            _frameData = Encoding.UTF8.GetString(data.ToArray());
            LastErrorText = string.Empty;
            return true;
        }

        /// <summary>The text of the frame ReadFrame read last.</summary>
        public string GetFrameData()
        {
            return _frameData;
        }

        /// <summary>Sends a text frame; finalFrame false leaves the message open for more.</summary>
        public bool SendFrame(string stringToSend, bool finalFrame)
        {
            if (!IsConnected)
            {
                LastErrorText = "SendFrame: not connected";
                return false;
            }

            try
            {
                byte[] data = Encoding.UTF8.GetBytes(stringToSend ?? string.Empty);
                if (!_socket.SendAsync(new ArraySegment<byte>(data), WebSocketMessageType.Text, finalFrame, CancellationToken.None).Wait(IdleTimeoutMs))
                {
                    LastErrorText = "SendFrame: not sent within the idle timeout";
                    return false;
                }
            }
            catch (Exception ex)
            {
                LastErrorText = "SendFrame: " + ex.GetBaseException().Message;
                return false;
            }

            LastErrorText = string.Empty;
            return true;
        }

        /// <summary>
        /// Sends a close frame, with a status code and reason when includeStatus is true. A code below
        /// 1000 is not one a close frame may carry (RFC 6455 section 7.4); it goes as 1000 (normal).
        /// </summary>
        public bool SendClose(bool includeStatus, int statusCode, string reason)
        {
            if (!IsConnected)
            {
                LastErrorText = "SendClose: not connected";
                return false;
            }

            try
            {
                WebSocketCloseStatus status = !includeStatus ? WebSocketCloseStatus.Empty
                    : statusCode < 1000 ? WebSocketCloseStatus.NormalClosure : (WebSocketCloseStatus)statusCode;
                string text = includeStatus ? reason : null;
                if (!_socket.CloseOutputAsync(status, text, CancellationToken.None).Wait(IdleTimeoutMs))
                {
                    LastErrorText = "SendClose: not sent within the idle timeout";
                    return false;
                }
            }
            catch (Exception ex)
            {
                LastErrorText = "SendClose: " + ex.GetBaseException().Message;
                return false;
            }

            LastErrorText = string.Empty;
            return true;
        }
    }
}

// Stand-in for the merchant's mail server, the one the merchant info's ReceiptEmail and TermsEmail
// accounts name: the program sends receipts and terms over SMTP with TLS always on. It is not a
// real mail server: a small SMTP service on 127.0.0.1 that offers STARTTLS (a self-signed
// certificate for 127.0.0.1, made with openssl on its first start and kept in the temp folder's
// smtp-standin folder), then AUTH PLAIN or LOGIN for the accounts it knows (Accounts), and keeps
// each message it is given (Messages: the text sent after DATA) and prints it on its console.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace Gateway
{
    public partial class GatewayServer
    {
        /// <summary>Points the merchant's e-mail accounts at the mail server, which takes their passwords.</summary>
        public void UseMailServer(SmtpServer mail)
        {
            foreach (Dictionary<string, string> account in Merchant.Email.Values)
            {
                account["Port"] = mail.Port.ToString(CultureInfo.InvariantCulture);
                mail.Accounts[account["Sender"]] = account["Password"];
            }
        }
    }

    public sealed class SmtpServer
    {
        private readonly TcpListener _listener;

        /// <summary>The accounts that may send: user name and password.</summary>
        public readonly Dictionary<string, string> Accounts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Every message received (headers and body as sent after DATA), oldest first.</summary>
        public readonly List<string> Messages = new List<string>();

        public int Port { get; }
        public X509Certificate2 Certificate { get; }
        /// <summary>The certificate (PEM) a client must trust, e.g. with "cert-sync --user".</summary>
        public string CertificateFile { get; }

        public SmtpServer(int port)
        {
            Port = port;
            _listener = new TcpListener(IPAddress.Loopback, port);
            string folder = Path.Combine(Path.GetTempPath(), "smtp-standin");
            string pfx = Path.Combine(folder, "cert.pfx");
            CertificateFile = Path.Combine(folder, "cert.pem");
            if (!File.Exists(pfx))
            {
                Directory.CreateDirectory(folder);
                OpenSsl(folder, "req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=127.0.0.1 -addext subjectAltName=IP:127.0.0.1 -keyout key.pem -out cert.pem");
                // Ciphers Mono can read a PKCS#12 file in.
                OpenSsl(folder, "pkcs12 -export -inkey key.pem -in cert.pem -out cert.pfx -passout pass: -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1");
            }
            Certificate = new X509Certificate2(pfx, string.Empty);
        }

        private static void OpenSsl(string folder, string arguments)
        {
            using (Process openssl = Process.Start(new ProcessStartInfo("openssl", arguments) { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardError = true }))
            {
                string error = openssl.StandardError.ReadToEnd();
                openssl.WaitForExit();
                if (openssl.ExitCode != 0)
                    throw new InvalidOperationException("openssl " + arguments + ": " + error);
            }
        }

        public void Start()
        {
            _listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client;
                    try { client = _listener.AcceptTcpClient(); }
                    catch (Exception) { return; }
                    ThreadPool.QueueUserWorkItem(_ => Serve(client));
                }
            }) { IsBackground = true, Name = "SMTP" }.Start();
        }

        public void Stop() => _listener.Stop();

        /// <summary>One connection: the commands in the order a client sends them; mail only after STARTTLS and AUTH.</summary>
        private void Serve(TcpClient client)
        {
            using (client)
            {
                Stream stream = client.GetStream();
                bool secure = false, signedIn = false;
                string from = null;
                var to = new List<string>();
                try
                {
                    Reply(stream, "220 127.0.0.1 ESMTP stand-in");
                    for (string line; (line = ReadLine(stream)) != null;)
                    {
                        string verb = line.Split(' ')[0].ToUpperInvariant();
                        if (verb == "EHLO")
                            Reply(stream, secure ? "250-127.0.0.1\r\n250 AUTH PLAIN LOGIN" : "250-127.0.0.1\r\n250 STARTTLS");
                        else if (verb == "HELO" || verb == "NOOP" || verb == "RSET")
                            Reply(stream, "250 OK");
                        else if (verb == "QUIT")
                        {
                            Reply(stream, "221 Bye");
                            return;
                        }
                        else if (verb == "STARTTLS" && !secure)
                        {
                            Reply(stream, "220 Ready to start TLS");
                            var tls = new SslStream(stream);
                            tls.AuthenticateAsServer(Certificate, false, SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12, false);
                            stream = tls;
                            secure = true;
                        }
                        else if (!secure)
                            Reply(stream, "530 Must issue a STARTTLS command first");
                        else if (verb == "AUTH")
                        {
                            signedIn = SignIn(stream, line);
                            Reply(stream, signedIn ? "235 Authentication successful" : "535 Authentication credentials invalid");
                        }
                        else if (!signedIn)
                            Reply(stream, "530 Authentication required");
                        else if (verb == "MAIL")
                        {
                            from = Address(line);
                            to.Clear();
                            Reply(stream, "250 OK");
                        }
                        else if (verb == "RCPT")
                        {
                            to.Add(Address(line));
                            Reply(stream, "250 OK");
                        }
                        else if (verb == "DATA" && from != null && to.Count > 0)
                        {
                            Reply(stream, "354 End data with <CR><LF>.<CR><LF>");
                            var message = new StringBuilder();
                            for (string data; (data = ReadLine(stream)) != ".";)
                                message.Append(data.StartsWith(".") ? data.Substring(1) : data).Append("\r\n");
                            lock (Messages)
                                Messages.Add(message.ToString());
                            Console.WriteLine("Mail from {0} to {1}:\n{2}", from, string.Join(", ", to), message);
                            Reply(stream, "250 OK: message kept");
                            from = null;
                        }
                        else
                            Reply(stream, "503 Bad sequence of commands");
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("SMTP: " + ex.Message);
                }
            }
        }

        /// <summary>AUTH PLAIN (with or after its initial answer) or AUTH LOGIN: true when the account's password matches.</summary>
        private bool SignIn(Stream stream, string line)
        {
            string[] parts = line.Split(' ');
            string mechanism = parts.Length > 1 ? parts[1].ToUpperInvariant() : string.Empty;
            string user, password;
            if (mechanism == "PLAIN")
            {
                if (parts.Length < 3)
                    Reply(stream, "334 ");
                string[] plain = Decode(parts.Length > 2 ? parts[2] : ReadLine(stream)).Split('\0');
                if (plain.Length != 3)
                    return false;
                user = plain[1];
                password = plain[2];
            }
            else if (mechanism == "LOGIN")
            {
                Reply(stream, "334 VXNlcm5hbWU6");
                user = Decode(ReadLine(stream));
                Reply(stream, "334 UGFzc3dvcmQ6");
                password = Decode(ReadLine(stream));
            }
            else
                return false;
            string known;
            return Accounts.TryGetValue(user, out known) && known == password;
        }

        private static string Decode(string base64)
        {
            try { return Encoding.UTF8.GetString(Convert.FromBase64String(base64 ?? string.Empty)); }
            catch (FormatException) { return string.Empty; }
        }

        /// <summary>The address of "MAIL FROM:&lt;a@b&gt;" or "RCPT TO:&lt;a@b&gt;".</summary>
        private static string Address(string line)
        {
            int start = line.IndexOf('<'), end = line.IndexOf('>');
            return start >= 0 && end > start ? line.Substring(start + 1, end - start - 1) : line.Substring(line.IndexOf(':') + 1).Trim();
        }

        /// <summary>Writes a reply (its lines joined by CRLF) in one piece, as the client reads it.</summary>
        private static void Reply(Stream stream, string reply)
        {
            byte[] data = Encoding.ASCII.GetBytes(reply + "\r\n");
            stream.Write(data, 0, data.Length);
            stream.Flush();
        }

        /// <summary>One line without its line end, read a byte at a time so nothing past it is taken; null at the end of the stream.</summary>
        private static string ReadLine(Stream stream)
        {
            var line = new MemoryStream();
            for (int b; (b = stream.ReadByte()) != '\n';)
            {
                if (b < 0)
                    return null;
                line.WriteByte((byte)b);
            }
            return Encoding.UTF8.GetString(line.ToArray()).TrimEnd('\r');
        }
    }
}

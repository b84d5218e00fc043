// Stand-in for the payment gateway: a billing host that can't be had here. It is not the real service;
// it answers the calls the program makes, on 127.0.0.1 only, from what they carry and from what was
// posted to it before (kept in memory while it runs). The partial files beside this one add the routes:
// the form POST of the transaction classes, the SOAP services, the JSON APIs and the cloud listener's peer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Gateway
{
    public partial class GatewayServer
    {
        /// <summary>A route answers a request with a content type and a body.</summary>
        public delegate void Route(HttpListenerRequest request, string body, HttpListenerResponse response);

        private readonly HttpListener _listener = new HttpListener();
        private readonly List<KeyValuePair<string, Route>> _routes = new List<KeyValuePair<string, Route>>();
        private readonly object _lock = new object();

        /// <summary>Every transaction posted to the gateway, as its fields plus the answer given.</summary>
        public readonly List<Dictionary<string, string>> Posted = new List<Dictionary<string, string>>();

        public int Port { get; }
        /// <summary>Prints each request on the console (the stand-in's own program turns it on).</summary>
        public bool LogRequests { get; set; }
        public string BaseUrl => "http://127.0.0.1:" + Port + "/";

        public GatewayServer(int port)
        {
            Port = port;
            _listener.Prefixes.Add(BaseUrl);
            AddPostRoutes();
            AddSoapRoutes();
            AddJsonRoutes();
            AddCloudRoutes();
        }

        partial void AddPostRoutes();
        partial void AddSoapRoutes();
        partial void AddJsonRoutes();
        partial void AddCloudRoutes();
        partial void StopCloud();

        /// <summary>Adds a route for every path that starts with the prefix (longest prefix wins).</summary>
        public void Map(string pathPrefix, Route route)
        {
            lock (_lock)
            {
                _routes.Add(new KeyValuePair<string, Route>(pathPrefix.ToLowerInvariant(), route));
                _routes.Sort((a, b) => b.Key.Length.CompareTo(a.Key.Length));
            }
        }

        public void Start()
        {
            _listener.Start();
            new Thread(Serve) { IsBackground = true, Name = "Gateway" }.Start();
        }

        public void Stop()
        {
            StopCloud();
            _listener.Close();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = _listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Answer(ctx));
            }
        }

        private void Answer(HttpListenerContext ctx)
        {
            try
            {
                string body;
                using (var reader = new StreamReader(ctx.Request.InputStream, ctx.Request.ContentEncoding ?? Encoding.UTF8))
                    body = reader.ReadToEnd();
                string path = ctx.Request.Url.AbsolutePath.ToLowerInvariant();
                Route route = null;
                lock (_lock)
                    foreach (var r in _routes)
                        if (path.StartsWith(r.Key)) { route = r.Value; break; }
                if (LogRequests)
                    Console.WriteLine("{0} {1} {2}", DateTime.Now.ToString("HH:mm:ss"), ctx.Request.HttpMethod, ctx.Request.Url.PathAndQuery);
                if (route == null)
                    Write(ctx.Response, 404, "text/plain", "no route for " + path);
                else
                    route(ctx.Request, body, ctx.Response);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                try { Write(ctx.Response, 500, "text/plain", ex.Message); } catch (Exception) { }
            }
        }

        /// <summary>Writes a whole answer and closes the response.</summary>
        public static void Write(HttpListenerResponse response, int status, string contentType, string text) =>
            Write(response, status, contentType + "; charset=utf-8", Encoding.UTF8.GetBytes(text ?? ""));

        /// <summary>Writes a whole answer of bytes (a document or an image) and closes the response.</summary>
        public static void Write(HttpListenerResponse response, int status, string contentType, byte[] data)
        {
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = data.Length;
            response.OutputStream.Write(data, 0, data.Length);
            response.OutputStream.Close();
        }

        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8700;
            var server = new GatewayServer(port) { LogRequests = true };
            server.Start();
            Console.WriteLine("Gateway stand-in listening on " + server.BaseUrl);
            var mail = new SmtpServer(args.Length > 1 ? int.Parse(args[1]) : 2525);
            server.UseMailServer(mail);
            mail.Start();
            Console.WriteLine("Merchant's mail server (SMTP, STARTTLS) on 127.0.0.1:{0}; trust its certificate for a run with: cert-sync --user {1}", mail.Port, mail.CertificateFile);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}

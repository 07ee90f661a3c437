// Stand-in for the online server (TCP) and the web services (HTTP, SOAP) that the library talks to.
// It answers from a data folder; see the README.
namespace Server
{
    using System;
    using System.IO;
    using System.IO.Compression;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;

    /// <summary>
    /// The stand-in server: a TCP listener for the online protocol and an HTTP listener for the web services.
    /// </summary>
    public sealed class Host : IDisposable
    {
        private readonly TcpListener tcpListener;
        private readonly HttpListener httpListener = new HttpListener();

        public Host(string dataDir, int tcpPort, int httpPort)
        {
            this.Tcp = new TcpPart(dataDir);
            this.Http = new HttpPart(dataDir);
            this.Soap = new SoapPart(dataDir);
            this.tcpListener = new TcpListener(IPAddress.Loopback, tcpPort);
            if (httpPort == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                httpPort = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }

            this.HttpPort = httpPort;
            this.httpListener.Prefixes.Add(this.HttpUrl);
        }

        public TcpPart Tcp { get; private set; }

        public HttpPart Http { get; private set; }

        public SoapPart Soap { get; private set; }

        public int TcpPort
        {
            get { return ((IPEndPoint)this.tcpListener.LocalEndpoint).Port; }
        }

        public int HttpPort { get; private set; }

        public string HttpUrl
        {
            get { return "http://127.0.0.1:" + this.HttpPort + "/"; }
        }

        public static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: Server.exe DATA_DIR [TCP_PORT] [HTTP_PORT]");
                Environment.Exit(2);
            }

            var host = new Host(args[0], args.Length > 1 ? int.Parse(args[1]) : 0, args.Length > 2 ? int.Parse(args[2]) : 0);
            host.Start();
            Console.WriteLine("tcp " + host.TcpPort);
            Console.WriteLine("http " + host.HttpPort);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            this.tcpListener.Start();
            this.httpListener.Start();
            new Thread(this.AcceptClients) { IsBackground = true }.Start();
            new Thread(this.AcceptRequests) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            this.tcpListener.Stop();
            this.httpListener.Close();
        }

        private void AcceptClients()
        {
            try
            {
                while (true)
                {
                    var client = this.tcpListener.AcceptTcpClient();
                    new Thread(() => this.Tcp.Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void AcceptRequests()
        {
            try
            {
                while (true)
                {
                    var context = this.httpListener.GetContext();
                    ThreadPool.QueueUserWorkItem(_ => this.Answer(context));
                }
            }
            catch (HttpListenerException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var response = context.Response;
            try
            {
                var body = context.Request.Url.AbsolutePath.EndsWith(".asmx", StringComparison.OrdinalIgnoreCase)
                    ? this.Soap.Handle(context.Request, response)
                    : this.Http.Handle(context.Request, response);
                if (body == null)
                {
                    response.StatusCode = 404;
                    body = new byte[0];
                }

                var encoding = context.Request.Headers["Accept-Encoding"] ?? string.Empty;
                if (encoding.Contains("gzip"))
                {
                    var packed = new MemoryStream();
                    using (var gzip = new GZipStream(packed, CompressionMode.Compress))
                    {
                        gzip.Write(body, 0, body.Length);
                    }

                    body = packed.ToArray();
                    response.AddHeader("Content-Encoding", "gzip");
                }

                response.ContentLength64 = body.Length;
                response.OutputStream.Write(body, 0, body.Length);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                response.StatusCode = 500;
            }
            finally
            {
                response.Close();
            }
        }
    }
}

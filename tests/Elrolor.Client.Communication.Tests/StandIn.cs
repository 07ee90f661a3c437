namespace Elrolor.Client.Communication.Tests
{
    using System;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;

    /// <summary>
    /// Starts the stand-in server in process on free ports, with a data folder that the test writes.
    /// </summary>
    internal sealed class StandIn : IDisposable
    {
        static StandIn()
        {
            // Mono's web services swap the configuration system for System.Web's on their first call; the library's
            // own section (read once) has to be read from the test's .dll.config before that.
            GC.KeepAlive(ClientHash.ClientHashConfig.Instance);
        }

        public readonly string DataDir = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));

        public Server.Host Host { get; private set; }

        public string Url
        {
            get { return this.Host.HttpUrl; }
        }

        /// <summary>
        /// Writes one data file, relative to the data folder.
        /// </summary>
        public StandIn Write(string path, string content)
        {
            var full = Path.Combine(this.DataDir, path);
            Directory.CreateDirectory(Path.GetDirectoryName(full));
            File.WriteAllText(full, content);
            return this;
        }

        public StandIn Start()
        {
            Directory.CreateDirectory(this.DataDir);
            this.Host = new Server.Host(this.DataDir, 0, 0);
            this.Host.Start();
            return this;
        }

        /// <summary>
        /// A listener that takes connections and never answers: a request to it stays in flight.
        /// </summary>
        public static TcpListener Silent()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            return listener;
        }

        public void Dispose()
        {
            if (this.Host != null)
            {
                this.Host.Dispose();
            }

            Directory.Delete(this.DataDir, true);
        }
    }
}

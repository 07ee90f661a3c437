namespace Elrolor.Client.Communication.Tests
{
    using System;
    using System.IO;

    /// <summary>
    /// Starts the stand-in server in process on free ports, with a data folder that the test writes.
    /// </summary>
    internal sealed class StandIn : IDisposable
    {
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

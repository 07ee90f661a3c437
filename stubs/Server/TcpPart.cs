namespace Server
{
    using System.Net.Sockets;

    /// <summary>
    /// The online (TCP) part of the stand-in server (to be written).
    /// </summary>
    public sealed class TcpPart
    {
        public TcpPart(string dataDir)
        {
        }

        /// <summary>
        /// Serves one client connection until it closes.
        /// </summary>
        public void Serve(TcpClient client)
        {
            client.Close();
        }
    }
}

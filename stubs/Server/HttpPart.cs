namespace Server
{
    using System.Net;

    /// <summary>
    /// The Http part of the stand-in server (to be written).
    /// </summary>
    public sealed class HttpPart
    {
        public HttpPart(string dataDir)
        {
        }

        /// <summary>
        /// Answers one request: the body to send, or null when no data is held for it (404).
        /// </summary>
        public byte[] Handle(HttpListenerRequest request, HttpListenerResponse response)
        {
            return null;
        }
    }
}

// Stand-in for the web services (HTTP part of the stand-in server): routes by service path.
namespace Server
{
    using System;
    using System.Collections.Generic;
    using System.Net;

    /// <summary>
    /// The HTTP part: each service path has a route that answers from the data folder.
    /// </summary>
    public sealed partial class HttpPart
    {
        private readonly string dataDir;

        private readonly Dictionary<string, Func<HttpListenerRequest, HttpListenerResponse, byte[]>> routes =
            new Dictionary<string, Func<HttpListenerRequest, HttpListenerResponse, byte[]>>(StringComparer.OrdinalIgnoreCase);

        public HttpPart(string dataDir)
        {
            this.dataDir = dataDir;
            this.AddJsonRoutes();
            this.AddArchiveRoutes();
        }

        /// <summary>
        /// Answers one request: the body to send, or null when no data is held for it (404).
        /// </summary>
        public byte[] Handle(HttpListenerRequest request, HttpListenerResponse response)
        {
            Func<HttpListenerRequest, HttpListenerResponse, byte[]> route;
            return this.routes.TryGetValue(request.Url.AbsolutePath, out route) ? route(request, response) : null;
        }

        partial void AddJsonRoutes();

        partial void AddArchiveRoutes();
    }
}

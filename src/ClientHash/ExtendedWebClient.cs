namespace Elrolor.Client.Communication.ClientHash
{
    using System;
    using System.Net;

    using Elrolor.Client.Communication.WebDS;

    /// <summary>
    /// The client hash decorator web client.
    /// </summary>
    public sealed class ExtendedWebClient : GZipWebClient
    {
        /// <summary>
        /// The user hash param name.
        /// </summary>
        private const string UserHashParamName = "clientHash";

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtendedWebClient"/> class.
        /// </summary>
        public ExtendedWebClient()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtendedWebClient"/> class.
        /// </summary>
        /// <param name="accept">
        /// The accept.
        /// </param>
        public ExtendedWebClient(string accept)
            : base(accept)
        {
        }

        /// <summary>
        /// The is resource protected.
        /// </summary>
        /// <returns>
        /// is protected resource
        /// </returns>
        private static bool IsResourceProtected(string localPath)
        {
            // Without a config section, a protected list, or any entries in it, no request carries
            // the hash.
            if (ClientHashConfig.Instance == null || ClientHashConfig.Instance.ClientHashProtectedPaths == null
                || ClientHashConfig.Instance.ClientHashProtectedPaths.Count == 0)
            {
                return false;
            }

            // Only the local path is compared, never the host or the query. It is upper-cased to
            // match the set as it was stored at load time.
            return (ClientHashConfig.Instance != null && !string.IsNullOrEmpty(localPath)
                    && ClientHashConfig.Instance.ClientHashProtectedPaths.Contains(localPath.ToUpperInvariant()));
        }

        /// <summary>
        /// Gets the encoded url with user hash param.
        /// </summary>
        /// <value>
        /// The url encoded user hash param.
        /// </value>
        private static string UrlEncodedClientHashParam
        {
            get
            {
                // The value is escaped because Base64 can contain '+', '/' and '='. For example,
                // "ab+c=" is sent as clientHash=ab%2Bc%3D.
                return string.Format("{0}={1}", UserHashParamName, Uri.EscapeDataString(ClientHashProvider.ClientHash));
            }
        }

        /// <summary>
        /// The get web request.
        /// </summary>
        /// <param name="address">
        /// The address.
        /// </param>
        /// <returns>
        /// https request
        /// </returns>
        protected override WebRequest GetWebRequest(Uri address)
        {
            // Requests to unprotected paths go out unchanged.
            if (!IsResourceProtected(address.LocalPath))
            {
                return base.GetWebRequest(address);
            }

            var clientHashParam = ExtendedWebClient.UrlEncodedClientHashParam;

            var uriBuilder = new UriBuilder(address);
            if (!string.IsNullOrEmpty(uriBuilder.Query))
            {
                // The Query getter includes the leading '?', so it is stripped and the result
                // holds only one. For example, "?a=1" becomes "a=1&clientHash=...".
                var query = uriBuilder.Query.StartsWith("?")
                                ? uriBuilder.Query.Substring(1)
                                : uriBuilder.Query;
                // A bare '?' leaves an empty query, and then the hash parameter stands alone.
                uriBuilder.Query = query.Length > 0 ? query + "&" + clientHashParam : clientHashParam;
            }
            else
            {
                uriBuilder.Query = clientHashParam;
            }

            return base.GetWebRequest(uriBuilder.Uri);
        }
    }
}

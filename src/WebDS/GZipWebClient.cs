namespace Elrolor.Client.Communication.WebDS
{
    using System;
    using System.Net;

    /// <summary>
    /// The web client that asks for gzip/deflate and unpacks the answer.
    /// </summary>
    public class GZipWebClient : WebClient
    {
        /// <summary>
        /// The accept header.
        /// </summary>
        private readonly string accept;

        /// <summary>
        /// Initializes a new instance of the <see cref="GZipWebClient"/> class.
        /// </summary>
        public GZipWebClient()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GZipWebClient"/> class.
        /// </summary>
        /// <param name="accept">
        /// The accept.
        /// </param>
        public GZipWebClient(string accept)
        {
            this.accept = accept;
        }

        /// <inheritdoc />
        protected override WebRequest GetWebRequest(Uri address)
        {
            var request = base.GetWebRequest(address);
            var httpRequest = request as HttpWebRequest;
            if (httpRequest != null)
            {
                httpRequest.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                if (this.accept != null)
                {
                    httpRequest.Accept = this.accept;
                }
            }

            return request;
        }
    }
}

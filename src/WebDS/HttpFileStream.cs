/*
 * Presents an HTTP response body as a read-through Stream. The constructor configures a WebClient
 * and opens the response at once, so connection and HTTP errors surface from construction; every
 * Stream member then forwards to the response stream. Disposal closes the response stream first
 * and then the client.
 */
#region

using System;
using System.IO;
using System.Net;

#endregion

namespace Elrolor.Client.Communication.WebDS
{
    public class HttpFileStream : Stream
    {
        private readonly WebProxy _proxy;

        private WebClient _webClient;
        private Stream _webStream;

        public HttpFileStream(Uri uri, ICredentials credentials, WebProxy proxy)
        {
            _proxy = proxy;
            _webClient = new GZipWebClient();
            // Credentials replace the client's defaults only when supplied; a null proxy leaves
            // the client's proxy setting unchanged.
            if (credentials != null)
            {
                _webClient.UseDefaultCredentials = false;
                _webClient.Credentials = credentials;
            }
            if (_proxy != null)
            {
                _webClient.Proxy = _proxy;
            }
            // OpenRead blocks until the response starts and throws on failure, so a constructed
            // instance always holds an open response stream.
            _webStream = _webClient.OpenRead(uri);
        }

        /// <summary>
        /// Each resource is set to null after disposal, so a second Dispose skips it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_webStream != null)
                {
                    _webStream.Dispose();
                    _webStream = null;
                }

                if (_webClient != null)
                {
                    _webClient.Dispose();
                    _webClient = null;
                }
            }
            base.Dispose(disposing);
        }

        public override void Flush()
        {
            _webStream.Flush();
        }

        /// <summary>
        /// Seek, SetLength, Write and Length work only as far as the response stream supports them;
        /// check CanSeek and CanWrite first, because HTTP response streams are usually read-only
        /// and forward-only.
        /// </summary>
        public override long Seek(long offset, SeekOrigin origin)
        {
            return _webStream.Seek(offset, origin);
        }

        public override void SetLength(long value)
        {
            _webStream.SetLength(value);
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            // Read may return fewer bytes than requested as data arrives; zero marks the end of
            // the body.
            return _webStream.Read(buffer, offset, count);
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            _webStream.Write(buffer, offset, count);
        }

        public override bool CanRead
        {
            get { return _webStream.CanRead; }
        }

        public override bool CanSeek
        {
            get { return _webStream.CanSeek; }
        }

        public override bool CanWrite
        {
            get { return _webStream.CanWrite; }
        }

        public override long Length
        {
            get { return _webStream.Length; }
        }

        public override long Position
        {
            get { return _webStream.Position; }
            set { _webStream.Position = value; }
        }
    }
}

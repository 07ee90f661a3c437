/*
 * Downloads a typed array archive over HTTP and returns its elements together with its header
 * metadata. The synchronous Load streams the response straight into ArrayArchive. LoadAsync
 * instead buffers the whole body with a WebClient and parses it in the completion handler, then
 * reports the outcome through LoadEventArgs; the callback and the caller's state travel in the
 * request's user token. Only one asynchronous load is outstanding at a time: LoadAsync first calls
 * CancelAsync, which detaches the handler, so a superseded request never calls its callback. After
 * Dispose, LoadAsync and CancelAsync throw ObjectDisposedException, and late completions are
 * dropped.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Elrolor.Client.Communication.ClientHash;
using Garrino.Elrolor.Communication.Seriallization;
using NLog;

#endregion

namespace Elrolor.Client.Communication.WebDS
{
    public class ArrayArchiveWebClient<TElement> : IDisposable
        where TElement : class
    {
        private readonly ICredentials _credentials;
        private readonly WebProxy _proxy;
        /// <summary>
        /// The client of the current asynchronous load. Each LoadAsync replaces it and CancelAsync
        /// sets it to null, but it stays in place after its download completes.
        /// </summary>
        private WebClient _webClient;
        /// <summary>
        /// Set only in Dispose. CheckDisposed reads it, and so does the completion handler, which
        /// drops results that arrive after disposal.
        /// </summary>
        private bool _disposed;

        public ArrayArchiveWebClient(ICredentials credentials, WebProxy proxy)
        {
            _credentials = credentials;
            _proxy = proxy;
        }

        // access
        public IList<TElement> Load(Uri uri)
        {
            Dictionary<string, string> metadata = null;
            return Load(uri, ref metadata);
        }

        /// <summary>
        /// The caller opts in to metadata by passing a non-null dictionary, which is replaced by
        /// the header's dictionary, not filled. A null argument stays null and the header metadata
        /// is not read; the one-argument overload passes null.
        /// </summary>
        public IList<TElement> Load(Uri uri, ref Dictionary<string, string> metadata)
        {
            try
            {
                // The HttpFileStream constructor opens the response, and the archive reads
                // directly from the network stream without buffering the whole body first.
                using (var httpStream = new HttpFileStream(uri, _credentials, _proxy))
                using (var archive = ArrayArchive<TElement>.FromStream(httpStream))
                {
                    if (metadata != null)
                    {
                        metadata = archive.Header.Metadata;
                    }

                    // ToList reads every element while the archive and stream are still open; both
                    // are closed as the using blocks exit.
                    return archive.ReadAll().ToList();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        // access
        public void LoadAsync(Uri uri, EventHandler<LoadEventArgs> onComplete, object userState)
        {
            CheckDisposed();

            if (uri == null)
                throw new ArgumentNullException("uri");

            if (onComplete == null)
                throw new ArgumentNullException("onComplete");

            // Cancels and detaches any earlier load, so that load's onComplete is never called.
            CancelAsync();

            _webClient = new ExtendedWebClient();
            // Credentials and proxy are applied only when given; otherwise the client keeps its
            // own defaults.
            if (_credentials != null)
            {
                _webClient.UseDefaultCredentials = false;
                _webClient.Credentials = _credentials;
            }            
            if (_proxy != null)
            {
                _webClient.Proxy = _proxy;
            }
            _webClient.DownloadDataCompleted += webClient_DownloadDataCompleted;
            // The params object is the user token, so the shared handler recovers the callback and
            // caller state that belong to this request.
            _webClient.DownloadDataAsync(uri, new LoadAsyncParams { Uri = uri, OnComplete = onComplete, UserState = userState });
        }

        // event handler
        private void webClient_DownloadDataCompleted(object sender, DownloadDataCompletedEventArgs e)
        {
            if (_disposed)
                return;

            var loadParams = (LoadAsyncParams)e.UserState;

            // Cancellation is checked before Error and is reported with no data, no metadata and
            // no error.
            if (e.Cancelled)
            {
                loadParams.OnComplete(this, new LoadEventArgs(null, null, true, null, loadParams.UserState));
                return;
            }

            if (e.Error != null)
            {
                loadParams.OnComplete(this, new LoadEventArgs(null, null, false, e.Error, loadParams.UserState));
                return;
            }

            Dictionary<string, string> metadata = null;
            List<TElement> data;
            try
            {
                // The body is already fully in memory, so parsing runs in the completion handler.
                // A malformed archive reaches onComplete as Error, with null data and metadata.
                using (var ms = new MemoryStream(e.Result))
                using (var archive = ArrayArchive<TElement>.FromStream(ms))
                {
                    metadata = archive.Header.Metadata;
                    data = archive.ReadAll().ToList();
                }
            }
            catch (Exception ex)
            {
                loadParams.OnComplete(this, new LoadEventArgs(null, null, false, ex, loadParams.UserState));
                return;
            }
            
            // Only exceptions from the success callback are swallowed; exceptions thrown by the
            // callback in the cancelled and error branches propagate out of the handler.
            try
            {
                loadParams.OnComplete(this, new LoadEventArgs(metadata, data, false, null, loadParams.UserState));
            }
            catch (Exception)
            {
            }
        }

        // access
        public void CancelAsync()
        {
            CheckDisposed();

            if (_webClient != null)
            {
                // The handler is detached before cancelling, so the cancelled download never
                // reaches onComplete.
                _webClient.DownloadDataCompleted -= webClient_DownloadDataCompleted;
                _webClient.CancelAsync();
                _webClient = null;
            }
        }

        private void CheckDisposed()
        {
            if (_disposed)
                throw new ObjectDisposedException("Resource was disposed.");
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// CancelAsync must run before _disposed is set, because it calls CheckDisposed, which
        /// would throw afterwards. A second Dispose returns at once.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (_disposed)
                return;

            if (disposing)
            {
                CancelAsync();
                _disposed = true;
            }
        }

        private class LoadAsyncParams
        {
            public Uri Uri { get; set; }
            public object UserState { get; set; }
            public EventHandler<LoadEventArgs> OnComplete { get; set; }
        }

        /// <summary>
        /// One outcome per instance: Cancelled with everything else null, Error with null data and
        /// metadata, or data and metadata with no error.
        /// </summary>
        public class LoadEventArgs : EventArgs
        {
            public IList<TElement> Data { get; private set; }
            public bool Cancelled { get; private set; }
            public Exception Error { get; private set; }
            public object UserState { get; private set; }
            public Dictionary<string, string> Metadata { get; private set; }

            public LoadEventArgs(Dictionary<string, string> metadata, IList<TElement> data, bool cancelled, Exception error, object userState)
            {
                Metadata = metadata;
                Data = data;
                Cancelled = cancelled;
                Error = error;
                UserState = userState;
            }
        }
    }
}

/*
 * Downloads the screen template of one instrument screen as raw bytes and hands them, or the
 * failure, to a callback. Each request uses its own WebClient. The client is registered in a
 * lock-guarded set before it starts and is removed and disposed in its completion handler, so
 * Dispose only reaches clients that are still pending.
 */
#region

using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;
using NLog;

#endregion

namespace Elrolor.Client.Communication.WebDS
{
    public class InstrumentScreenTemplateService : IDisposable
    {
        private readonly Uri _ondemandUri;
        private readonly WebProxy _proxy;
        private readonly ICredentials _credentials;
        private readonly string _appVersion;
        /// <summary>
        /// Clients whose download has started but not yet completed.
        /// </summary>
        private readonly HashSet<IDisposable> _disposableObjectsOnDispose = new HashSet<IDisposable>();
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        public InstrumentScreenTemplateService(Uri ondemandUri, WebProxy proxy, ICredentials credentials, string appVersion)
        {
            _ondemandUri = ondemandUri;
            _proxy = proxy;
            _credentials = credentials;
            _appVersion = appVersion;
        }

        public void LoadInstrumenteScreenTemplateAsync(int issId, int screenId, Action<InstrumentScreenTemplateService, byte[], object, Exception> onComplete, object userState, SynchronizationContext syncCtx = null)
        {
            // The whole query tail is escaped in one piece. EscapeUriString leaves '&' and '='
            // alone, so version 7.1, issId 5 and screenId 2 give ?client=7.1&issId=5&screenId=2.
            // The leading slash keeps only the scheme, host and port of _ondemandUri.
            var serviceUri = new Uri(_ondemandUri, "/Elrolor7Services/InstrumentScreen/GetScreen.ashx?client=" + Uri.EscapeUriString(_appVersion + "&issId=" + issId + "&screenId=" + screenId));
            var wc = new GZipWebClient();
            // Credentials and proxy are assigned even when null.
            wc.Credentials = _credentials;
            wc.Proxy = _proxy;
            wc.Encoding = Encoding.UTF8;

            // The handler is declared before it is assigned so the lambda can refer to itself when
            // it unsubscribes.
            DownloadDataCompletedEventHandler wcOnDownloadDataCompleted = null;
            wcOnDownloadDataCompleted = (sender, e) =>
            {
                // The finished client is removed from the set and disposed before the callback
                // runs, so a later Dispose does not touch it.
                using (var wc2 = (GZipWebClient)sender)
                {
                    UnregisterDisposable(wc2);

                    wc.DownloadDataCompleted -= wcOnDownloadDataCompleted;
                }

                // On success the callback gets the downloaded bytes and a null exception. On
                // failure it gets null bytes and the error.
                if (e.Error == null)
                {
                    onComplete(this, e.Result, userState, null);
                }
                else
                {
                    onComplete(this, null, userState, e.Error);
                }
            };

            wc.DownloadDataCompleted += wcOnDownloadDataCompleted;
            // The client is registered before the download starts. If DownloadDataAsync throws
            // synchronously, the error is logged, the client is removed from the set and the
            // exception is rethrown to the caller.
            try
            {
                RegisterDisposable(wc);
                logger.Trace("Try GET Screen template from URI [{0}]", serviceUri);
                wc.DownloadDataAsync(serviceUri);
            }
            catch (Exception ex)
            {
                logger.ErrorException("Fail to get instrument screen template", ex);
                UnregisterDisposable(wc);
                throw;
            }
        }

        #region Dispose Handler

        /// <summary>
        /// The set is locked, because registration and completion come on different threads.
        /// </summary>
        private void UnregisterDisposable(IDisposable disposable)
        {
            lock (_disposableObjectsOnDispose)
            {
                // Removing a client that Dispose has already cleared is a no-op.
                if (_disposableObjectsOnDispose.Contains(disposable))
                {
                    _disposableObjectsOnDispose.Remove(disposable);
                }
            }
        }

        private void RegisterDisposable(IDisposable disposable)
        {
            lock (_disposableObjectsOnDispose)
            {
                _disposableObjectsOnDispose.Add(disposable);
            }
        }

        /// <summary>
        /// Disposes every pending client while holding the lock, so no handler can unregister
        /// concurrently. Failures are ignored, and the set is emptied afterwards.
        /// </summary>
        public void Dispose()
        {
            lock (_disposableObjectsOnDispose)
            {
                foreach (var disposable in _disposableObjectsOnDispose)
                {
                    try
                    {
                        disposable.Dispose();
                    }
                    catch
                    {
                    }
                }
                _disposableObjectsOnDispose.Clear();
            }
        }

        #endregion
    }
}

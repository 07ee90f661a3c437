/*
 * Fetches JSON from paths resolved against a base address and deserializes it with
 * Newtonsoft.Json. Get returns the body synchronously, as a raw string or as a typed value.
 * GetAsync reports the value or the exception through a callback. Every request creates its own
 * client with the JSON accept format; pending asynchronous clients sit in a lock-guarded set, so
 * Dispose can dispose those still running.
 */
#region

using System;
using System.Collections.Generic;
using System.Net;
using Newtonsoft.Json;
using NLog;

#endregion

namespace Elrolor.Client.Communication.WebDS
{
    public class JsonServiceClient : IDisposable
    {
        private readonly string _baseUri;
        private readonly WebProxy _proxy;
        private readonly ICredentials _credentials;
        public ICredentials Credentials { get; set; }

        private const string _acceptFormat = "application/json";
        private readonly HashSet<IDisposable> _disposableObjectsOnDispose = new HashSet<IDisposable>();
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        public JsonServiceClient(string baseUri, WebProxy proxy, ICredentials credentials)
        {
            _baseUri = baseUri;
            _proxy = proxy;
            _credentials = credentials;
        }

        /// <summary>
        /// BaseAddress makes uriPath resolve against _baseUri. The call blocks until the whole body
        /// has arrived; web errors propagate, and the client is disposed on return.
        /// </summary>
        public string Get(string uriPath)
        {
            using (var wc = new GZipWebClient(_acceptFormat))
            {
                wc.Proxy = _proxy;
                wc.Credentials = _credentials;
                wc.BaseAddress = _baseUri;

                return wc.DownloadString(uriPath);
            }
        }

        /// <summary>
        /// A body that does not match T makes DeserializeObject throw to the caller, and a JSON
        /// null body yields null.
        /// </summary>
        public T Get<T>(string uriPath)
        {
            return JsonConvert.DeserializeObject<T>(Get(uriPath));
        }

        public void GetAsync<T>(string uriPath, Action<JsonServiceClient, T, object, Exception> onComplete, object userToken = null)
            where T : class
        {
            var wc = new GZipWebClient(_acceptFormat);
            wc.Proxy = _proxy;
            wc.Credentials = _credentials;

            // A uriPath that starts with '/' keeps only the scheme, host and port of _baseUri. For
            // example, a base of server/app combined with /api/x yields server/api/x.
            var serviceUri = new Uri(new Uri(_baseUri), uriPath);

            DownloadStringCompletedEventHandler onWcComplete = null;
            // The client is unregistered, disposed and unsubscribed before the callback runs.
            // userToken comes back as e.UserState and is passed to the callback unchanged.
            onWcComplete = (s, e) =>
            {
                var wc2 = s as GZipWebClient;
                using (wc2)
                {
                    UnregisterDisposable(wc2);

                    wc2.DownloadStringCompleted -= onWcComplete;

                    if (e.Error != null)
                    {
                        onComplete(this, null, e.UserState, e.Error);
                    }
                    else
                    {
                        T result;
                        try
                        {
                            // A reply that fails to deserialize reaches the callback as its error,
                            // with a null result, and the success call is skipped.
                            result = JsonConvert.DeserializeObject<T>(e.Result);
                        }
                        catch (Exception ex)
                        {
                            onComplete(this, null, e.UserState, ex);
                            return;
                        }
                        onComplete(this, result, e.UserState, null);
                    }
                }
            };

            wc.DownloadStringCompleted += onWcComplete;
            // The client is registered before the download starts. If the start throws
            // synchronously, the client is removed from the set again and the exception is
            // rethrown.
            try
            {
                RegisterDisposable(wc);
                wc.DownloadStringAsync(serviceUri, userToken);
            }
            catch
            {
                UnregisterDisposable(wc);
                throw;
            }
        }

        #region Dispose Handler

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
        /// Disposes every pending client while holding the lock, ignoring failures, and then
        /// empties the set.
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

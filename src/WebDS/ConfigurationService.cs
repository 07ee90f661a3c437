/*
 * Asks the configuration service for the list of service endpoints, sending the application
 * version as the client query value. Each call opens a short-lived JsonServiceClient and returns
 * the deserialized reply synchronously. The class also keeps a lock-guarded set of disposables
 * that Dispose disposes and clears.
 */
#region

using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using Elrolor.Busines.Model.Configuration;
using NLog;

#endregion

namespace Elrolor.Client.Communication.WebDS
{
    public class ConfigurationService : IDisposable
    {
        private readonly Uri _baseUri;
        private readonly WebProxy _proxy;
        private readonly ICredentials _credentials;
        private readonly string _appVersion;
        /// <summary>
        /// Objects disposed together with this service. Every access to the set takes its lock;
        /// because it is a HashSet, registering the same object twice keeps a single entry.
        /// </summary>
        private readonly HashSet<IDisposable> _disposableObjectsOnDispose = new HashSet<IDisposable>();
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        public ConfigurationService(Uri baseUri, WebProxy proxy, ICredentials credentials, string appVersion)
        {
            _baseUri = baseUri;
            _proxy = proxy;
            _credentials = credentials;
            _appVersion = appVersion;
        }


        /// <summary>
        /// Возвращает список точек доступа к сервисам Elrolor7
        /// </summary>
        public List<EndpointAddress> GetServiceEndpoints()
        {
            // A new client is created and disposed for each call, so calls share no connection
            // state; web and JSON errors propagate to the caller.
            using (var jsonClient = new JsonServiceClient(_baseUri.ToString(), _proxy, _credentials))
            {
                // The leading slash makes the path absolute, so only the scheme, host and port of
                // _baseUri are kept and any path it has is dropped.
                var endpointUriPath = "/Elrolor7ConfServices/api/configuration/services?client=" + Uri.EscapeUriString(_appVersion);
                // json запрос JSON ответ
                return jsonClient.Get<List<EndpointAddress>>(endpointUriPath);
            }
        }


        #region Dispose Handler

        private void UnregisterDisposable(IDisposable disposable)
        {
            lock (_disposableObjectsOnDispose)
            {
                _disposableObjectsOnDispose.Remove(disposable);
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
        /// Each registered object is disposed in turn. A failure is swallowed so the rest are still
        /// disposed. The set is then cleared, so a second Dispose does nothing.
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

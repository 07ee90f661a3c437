/*
 * Sends news queries as form POSTs and returns the typed JSON replies through a callback. Each
 * public method builds a handler URI with the application version as the client value, fills a
 * form with its request fields and passes both to LoadDataJsonAsync. That method posts the form on
 * a fresh WebClient, decodes the UTF-8 reply and invokes the callback with either the result or an
 * exception. Pending clients are kept in a lock-guarded set, so Dispose can cancel and dispose any
 * that are still running.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading;
using Elrolor.Busines.Model.News;
using Newtonsoft.Json;
using NLog;

#endregion

namespace Elrolor.Client.Communication.WebDS
{
    public class NewsService : IDisposable
    {
        private readonly Uri _ondemandUri;
        private readonly WebProxy _proxy;
        private readonly ICredentials _credentials;
        private readonly string _appVersion;
        /// <summary>
        /// Clients whose upload has started but not yet completed.
        /// </summary>
        private readonly HashSet<IDisposable> _disposableObjectsOnDispose = new HashSet<IDisposable>();
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        public NewsService(Uri ondemandUri, WebProxy proxy, ICredentials credentials, string appVersion)
        {
            _ondemandUri = ondemandUri;
            _proxy = proxy;
            _credentials = credentials;
            _appVersion = appVersion;
        }

        /// <summary>
        /// When HighlightWordsAndPhrazes is set, the server receives only Id and that field.
        /// Otherwise it receives Id with AndText, PhraseText and OrText, so the two styles are
        /// never sent together.
        /// </summary>
        public void LoadNewsMessageBodyAsync(NewsMessageBodyLoadRequest qparams, Action<NewsService, MessageBodyLoadReply, object, Exception> onComplete, object userState, SynchronizationContext syncCtx = null)
        {
            var serviceUri = new Uri(_ondemandUri, "/Elrolor7Services/News/NewsMessageBodyLoad.ashx?client=" +
                                                            Uri.EscapeUriString(_appVersion));
            var postData = new NameValueCollection();
            postData.Add("Id", qparams.Id);
            if (qparams.HighlightWordsAndPhrazes != null)
            {
                postData.Add("HighlightWordsAndPhrazes", qparams.HighlightWordsAndPhrazes);
            }
            else
            {
                postData.Add("AndText", qparams.AndText);
                postData.Add("PhraseText", qparams.PhraseText);
                postData.Add("OrText", qparams.OrText);
            }

            LoadDataJsonAsync<MessageBodyLoadReply>(serviceUri, postData, onComplete, userState, syncCtx);
        }

        /// <summary>
        /// Sends only the message Id.
        /// </summary>
        public void LoadCalendarMessageBodyAsync(CalendarMessageBodyLoadRequest qparams, Action<NewsService, MessageBodyLoadReply, object, Exception> onComplete, object userState, SynchronizationContext syncCtx = null)
        {
            var serviceUri = new Uri(_ondemandUri, "/Elrolor7Services/News/CalendarMessageBodyLoad.ashx?client=" +
                                                                  Uri.EscapeUriString(_appVersion));
            var postData = new NameValueCollection {
                                                     { "Id", qparams.Id }
                                                 };
            LoadDataJsonAsync<MessageBodyLoadReply>(serviceUri, postData, onComplete, userState, syncCtx);
        }

        /// <summary>
        /// idList is posted unchanged as the single ids field, and the reply is deserialized as an
        /// array of headers.
        /// </summary>
        public void LoadNewsHeadersAsync(string idList, Action<NewsService, MessageHeaderLoadReply[], object, Exception> onComplete, object userState, SynchronizationContext syncCtx = null)
        {
            var serviceUri = new Uri(_ondemandUri, "/Elrolor7Services/News/NewsMessageHeaderLoad.ashx?client=" +
                                                                  Uri.EscapeUriString(_appVersion));
            var postData = new NameValueCollection {
                                                     { "ids", idList }
                                                 };
            LoadDataJsonAsync<MessageHeaderLoadReply[]>(serviceUri, postData, onComplete, userState, syncCtx);
        }

        public void SearchNews(SearchNewsRequest qparams, Action<NewsService, SearchNewsReply, object, Exception> onComplete, object userState, SynchronizationContext syncCtx = null)
        {
            var serviceUri = new Uri(_ondemandUri, "/Elrolor7Services/News/SearchNews.ashx?client=" + Uri.EscapeUriString(_appVersion));
            // Flags and counts are formatted with the invariant culture, so the form values do not
            // depend on the client's locale; booleans go out as True or False.
            var postData = new NameValueCollection
                               {
                                   { "Text", qparams.Text },
                                   { "SearchExclusion", qparams.SearchExclusion.ToString(CultureInfo.InvariantCulture) },
                                   { "HeadLinesOnly", qparams.HeadLinesOnly.ToString(CultureInfo.InvariantCulture) },
                                   { "ImportantNewsOnly", qparams.ImportantNewsOnly.ToString(CultureInfo.InvariantCulture) },
                                   { "RemoveSummaries", qparams.RemoveSummaries.ToString(CultureInfo.InvariantCulture) },
                                   { "RemoveAnonses", qparams.RemoveAnonses.ToString(CultureInfo.InvariantCulture) },
                                   { "RemoveQuotes", qparams.RemoveQuotes.ToString(CultureInfo.InvariantCulture) },
                                   { "RemoveComments", qparams.RemoveComments.ToString(CultureInfo.InvariantCulture) },
                                   { "LoadCount", qparams.LoadCount.ToString(CultureInfo.InvariantCulture) },
                                   { "RubricsMain", qparams.RubricsMain },
                                   { "RubricsFilters", qparams.RubricsFilters },
                                   { "IncludeHeaderInfo", qparams.IncludeHeaderInfo.ToString(CultureInfo.InvariantCulture) }
                               };
            // Optional dates are sent only when present. They are converted to UTC and formatted
            // with the u pattern, yyyy-MM-dd HH:mm:ssZ; ToUniversalTime treats a value of
            // unspecified kind as local time.
            if (qparams.DateFrom != null) postData.Add("DateFrom", qparams.DateFrom.Value.ToUniversalTime().ToString("u"));
            if (qparams.DateTo != null) postData.Add("DateTo", qparams.DateTo.Value.ToUniversalTime().ToString("u"));
            // Absent paging fields are left out of the form rather than sent empty.
            if (qparams.LastProcessedPartition != null) postData.Add("LastProcessedPartition", qparams.LastProcessedPartition);
            if (qparams.MinFoundNewsDate != null) postData.Add("MinFoundNewsDate", qparams.MinFoundNewsDate);


            LoadDataJsonAsync<SearchNewsReply>(serviceUri, postData, onComplete, userState, syncCtx);
        }

        /// <summary>
        /// Shared by every request method: the caller supplies the URI, the form and the reply
        /// type, and this method handles the transport, the decoding and the callback.
        /// </summary>
        private void LoadDataJsonAsync<TResult>(Uri webServiceUri, NameValueCollection httpPostParameters, Action<NewsService, TResult, object, Exception> onComplete, object userState, SynchronizationContext syncCtx = null) where TResult : class
        {
            var wc = new GZipWebClient();
            wc.Credentials = _credentials;
            wc.Proxy = _proxy;
            wc.Encoding = System.Text.Encoding.UTF8;

            // The parameter dump is built only when trace logging is on. It includes every field
            // value.
            if (logger.IsTraceEnabled)
            {
                var sbParams = new System.Text.StringBuilder(1024);
                for (var i = 0; i < httpPostParameters.Count; i++)
                {
                    sbParams.AppendFormat("{{ '{0}' : '{1}' }}, ", httpPostParameters.GetKey(i),
                                          httpPostParameters.Get(i));
                }
                logger.Trace("Try POST data to [{0}], params=[ {1} ]", webServiceUri, sbParams);
            }

            UploadValuesCompletedEventHandler wc_UploadValuesCompleted = null;
            // Declared before assignment so the lambda can unsubscribe itself. The client is
            // removed from the set and disposed before the callback runs.
            wc_UploadValuesCompleted = (sender, e) =>
            {
                using (var wc2 = (GZipWebClient) sender)
                {
                    UnregisterDisposable(wc2);
                    wc.UploadValuesCompleted -= wc_UploadValuesCompleted;

                    if (e.Error == null)
                    {
                        TResult result;
                        try
                        {
                            // Result holds raw bytes, so they are decoded here as UTF-8 before
                            // JSON deserialization.
                            result = JsonConvert.DeserializeObject<TResult>(System.Text.Encoding.UTF8.GetString(e.Result));
                        }
                        catch (Exception ex)
                        {
                            // A reply that cannot be read reaches onComplete as its error.
                            onComplete(this, null, userState, ex);
                            return;
                        }
                        onComplete(this, result, userState, null);
                    }
                    else
                    {
                        // On failure, a cancelled upload is reported as an
                        // OperationCanceledException in place of the web error; any other failure
                        // passes the web error through.
                        onComplete(this, null, userState, e.Cancelled ? new OperationCanceledException(string.Format("", webServiceUri.LocalPath.Replace("/", string.Empty))) : e.Error);
                    }
                }
            };

            wc.UploadValuesCompleted += wc_UploadValuesCompleted;
            // The client is registered before the upload starts. If the start throws
            // synchronously, the client is removed from the set again and the exception is
            // rethrown.
            try
            {
                RegisterDisposable(wc);
                wc.UploadValuesAsync(webServiceUri, httpPostParameters);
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
        /// Each pending WebClient is cancelled before it is disposed, so its request is stopped and
        /// not just released. Failures are ignored, and the set is emptied afterwards.
        /// </summary>
        public void Dispose()
        {
            lock (_disposableObjectsOnDispose)
            {
                foreach (var disposable in _disposableObjectsOnDispose)
                {
                    try
                    {
                        var webClient = disposable as WebClient;
                        if (webClient != null)
                        {
                            webClient.CancelAsync();
                        }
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

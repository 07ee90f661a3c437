/*
 * Loads quote or trade history for one instrument from an HTTP endpoint and raises LoadComplete
 * with a DataTable. LoadHistory picks trade history when Freq is 0 and quote history otherwise;
 * both rewrite the field list and pass it to LoadHistoryAsync. LoadHistoryAsync builds the
 * request, records the client's cancel action in _cancelActions and starts the load, carrying the
 * parameters as user state. LoadHistoryAsync_Completed removes the client from that map, converts
 * the data and raises LoadComplete, or shows an error report whose Retry answer re-issues the same
 * request. HistoryCancel and Dispose cancel and dispose every pending client.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using Elrolor.Busines.Model;
using Elrolor.Client.Communication.Core;
using NLog;

#endregion

namespace Elrolor.Client.Communication.WebDS
{
	public sealed class QuoteHistoryService : IDisposable
	{
		/// <summary>
		/// Raised once per successful load with the table and whether it holds trades or snapshots;
		/// not raised for cancelled loads or loads without data.
		/// </summary>
		public event EventHandler<LoadCompleteEventArgs> LoadComplete;
		/// <summary>
		/// Raised by HistoryCancel when asked, and when the user answers the error report with
		/// anything but Retry.
		/// </summary>
		public event EventHandler LoadCanceled;

		/// <summary>
		/// Pending clients mapped to their CancelAsync. An entry is added when a load starts and
		/// removed in its completion handler, always under a lock on the dictionary itself.
		/// </summary>
		private readonly Dictionary<IDisposable, System.Action> _cancelActions =
			new Dictionary<IDisposable, System.Action>();

		private readonly Uri _ondemandUri;
		private readonly WebProxy _proxy;
		private readonly ICredentials _credentials;
		/// <summary>
		/// Chooses the element type requested from the client: DataRow when true, MarketData when
		/// false.
		/// </summary>
		private readonly bool _loadArchiveAsTable;
		private readonly IServiceErrorReport _errorReport;
		/// <summary>
		/// Set by Dispose so that a second call does nothing.
		/// </summary>
		private bool _disposed;
		private readonly string _appVersion;

		public const string FIELD_WITH_ID = "ID";
		public const string TIME_ID_FIELD = "TIME_ID";
		public const string YIELD_FIELD = "YIELD";
		public const string OHLC_FIELD = "OHLC";

		public QuoteHistoryService(Uri ondemandUri, WebProxy proxy, ICredentials credentials,
		                           bool loadArchiveAsTable, IServiceErrorReport errorReport,
		                           string appVersion)
		{
			_ondemandUri = ondemandUri;
			_proxy = proxy;
			_credentials = credentials;
			_loadArchiveAsTable = loadArchiveAsTable;
			_errorReport = errorReport;
			_appVersion = appVersion;
		}

		public void HistoryCancel(bool raiseEvent)
		{
			lock (_cancelActions)
			{
				foreach (KeyValuePair<IDisposable, System.Action> pair in _cancelActions)
				{
					// Each pending load is cancelled and its client disposed, then the map is
					// emptied, so later completions find nothing to remove.
					pair.Value();
					pair.Key.Dispose();
				}
				_cancelActions.Clear();
			}
			// Raised after the lock is released, so handlers do not run while holding it.
			if (raiseEvent && LoadCanceled != null)
				LoadCanceled(this, EventArgs.Empty);
		}

		/// <summary>
		/// Загрузка истории (не тиков)
		/// </summary>
		public void LoadHistory(QuoteService.HistoryQuery query)
		{
			// A null query or null QuerySettings throws before any request is made.
			if (query == null)
				throw new ArgumentNullException("query");

			if (query.QuerySettings == null)
				throw new ArgumentException("QuerySettings property cant be null");

			// Freq 0 means trade history; any other value, negative included, goes to quote
			// history, where it is clamped.
			if (query.QuerySettings.Freq == 0)
				LoadTradeHistory(query.IssId, query.Fields.ToArray(), query.Start, query.End, query.QuerySettings, query.SymbolName);
			else
				LoadQuoteHistory(query.IssId, query.Fields.ToArray(), query.Start, query.End, query.QuerySettings, query.SymbolName);
		}

		/// <summary>
		/// Загрузка признаков котирования
		/// </summary>
		public void LoadTradeHistory(long issId, string[] fields, DateTime startDate, DateTime endDate,
		                             MarketDataQuerySettings settings, string symbolName = null)
		{
			// Forces Freq to 0 on the settings passed in, which later makes the completion handler
			// label the result as Trades.
			settings.Freq = 0;
			//Переименовываем OHLC для тиковых историй
			var list = new List<string>(fields);
			// Trade history has no OHLC column, so OHLC is replaced by LAST; for fields {OHLC,
			// VOL} the request asks for {VOL, LAST}.
			if (list.Contains(OHLC_FIELD))
			{
				list.Remove(OHLC_FIELD);
				if (!list.Contains("LAST"))
					list.Add("LAST");
			}

			var param = new QuoteService.TradeHistoryParams
					{
						IdIss = issId,
						Fields = list.ToArray(),
						StartTime = startDate,
						EndTime = endDate,
						SymbolName = symbolName
					};
			LoadTradesHistory(param, settings, symbolName);
		}

		/// <summary>
		/// Загрузка истории
		/// </summary>
		public void LoadQuoteHistory(long issId, string[] fields, DateTime startDate, DateTime endDate,
		                             MarketDataQuerySettings settings, string symbolName = null)
		{
			// Clamps Freq to 1..86400: 0 or -5 become 1, 100000 becomes 86400, and 60 stays 60.
			if (settings.Freq <= 0)
				settings.Freq = 1;
			else if (settings.Freq > 86400)
				settings.Freq = 86400;

			//Заменяем OHLC в запросе составляющими его полями
			var list = new List<string>(fields);
			// OHLC expands into the nine fields below, skipping any already asked for; for {OHLC,
			// LAST} the request becomes LAST, OPEN, HIGH, LOW, VOL, YIELD_OPEN, YIELD_HIGH,
			// YIELD_LOW, LAST_YIELD.
			if (list.Contains(OHLC_FIELD))
			{
				list.Remove(OHLC_FIELD);
				if (!list.Contains("OPEN"))
					list.Add("OPEN");
				if (!list.Contains("HIGH"))
					list.Add("HIGH");
				if (!list.Contains("LOW"))
					list.Add("LOW");
				if (!list.Contains("LAST"))
					list.Add("LAST");
				if (!list.Contains("VOL"))
					list.Add("VOL");
				if (!list.Contains("YIELD_OPEN"))
					list.Add("YIELD_OPEN");
				if (!list.Contains("YIELD_HIGH"))
					list.Add("YIELD_HIGH");
				if (!list.Contains("YIELD_LOW"))
					list.Add("YIELD_LOW");
				if (!list.Contains("LAST_YIELD"))
					list.Add("LAST_YIELD");
			}

			// Unlike trade parameters, snapshot parameters also set FilterBydates.
			var param = new QuoteService.SnapshotHistoryParams
					{
						IdIss = issId,
						Fields = list.ToArray(),
						StartTime = startDate,
						EndTime = endDate,
						FilterBydates = true,
						SymbolName = symbolName
					};
			LoadQuoteHistory(param, settings, symbolName);
		}

		/// <summary>
		/// Загружает историю признаков котирования расчитанных на сервере
		/// </summary>
		private void LoadTradesHistory(QuoteService.TradeHistoryParams historyParams,
		                               MarketDataQuerySettings settings, string symbolName)
		{
			// Both branches send the same request; only the element type of the client, and so of
			// e.Data, differs.
			if (_loadArchiveAsTable)
			{
				LoadHistoryAsync<DataRow>(historyParams,
				                          LoadHistoryAsync_Completed<DataRow>,
				                          settings, symbolName);
			}
			else
			{
				LoadHistoryAsync<MarketData>(historyParams,
				                             LoadHistoryAsync_Completed<MarketData>,
				                             settings, symbolName);
			}
		}

		/// <summary>
		/// Загружает историю котировок расчитанных на сервере
		/// </summary>
		/// <param name="settings">Параметры истории</param>
		private void LoadQuoteHistory(QuoteService.SnapshotHistoryParams snapshotParams,
		                              MarketDataQuerySettings settings,
		                              string symbolName)
		{
			if (_loadArchiveAsTable)
			{
				LoadHistoryAsync<DataRow>(snapshotParams,
				                          LoadHistoryAsync_Completed<DataRow>,
				                          settings, symbolName);
			}
			else
			{
				LoadHistoryAsync<MarketData>(snapshotParams,
				                 LoadHistoryAsync_Completed<MarketData>,
				                 settings, symbolName);
			}
		}

		/// <summary>
		/// Асинхронная загрузка
		/// </summary>
		/// <param name="onComplete">Функция обратного вызова</param>
		private void LoadHistoryAsync<T>(QuoteService.IHistoryParams historyParams,
		                                 EventHandler<ArrayArchiveWebClient<T>.LoadEventArgs> onComplete,
		                                 MarketDataQuerySettings settings,
		                                 string symbolName)
				where T : class
		{
			// A new client for each request; it is disposed in the completion handler or by
			// HistoryCancel.
			var client = new ArrayArchiveWebClient<T>(_credentials, _proxy);

			var sb = new StringBuilder(1024);
			// Both bounds are sent in UTC using the "u" pattern, whose space separator
			// EscapeUriString escapes.
			sb.AppendFormat("from={0}", Uri.EscapeUriString(historyParams.StartTime.ToUniversalTime().ToString("u")));
			sb.AppendFormat("&to={0}", Uri.EscapeUriString(historyParams.EndTime.ToUniversalTime().ToString("u")));
			// Fields are comma-joined; issId uses the invariant culture, so no culture-specific
			// formatting enters the query.
			sb.AppendFormat("&fields={0}", Uri.EscapeUriString(string.Join(",", historyParams.Fields)));
			sb.AppendFormat("&issId={0}", Uri.EscapeUriString(historyParams.IdIss.
					ToString(CultureInfo.InvariantCulture)));
			sb.AppendFormat("&format={0}", "ProtoBuf");
			sb.AppendFormat("&client={0}", Uri.EscapeUriString(_appVersion));

			// The absolute path replaces any path in _ondemandUri; the settings append their own
			// query parameters after these.
			var servUri =
					new Uri(
							_ondemandUri, "/Elrolor7Services/QuoteService/LoadSnapshotHistory.ashx?" + sb + "&" +
							              settings.AsQueryString());
			Logger.Trace("Fetching QuotesHistory from URI:{0}", servUri.AbsoluteUri);

			// Registered before LoadAsync, so a cancel issued while the request runs can reach
			// this client.
			lock (_cancelActions)
				_cancelActions.Add(client, client.CancelAsync);

			// Parameters and settings travel as user state, so the completion handler can label
			// the result, build the error text and retry with the same request.
			client.LoadAsync(servUri, onComplete,
			                 new KeyValuePair<QuoteService.IHistoryParams, MarketDataQuerySettings>
					                 (
					                 historyParams,
					                 settings));
		}

		/// <summary>
		/// Обработка данных истории (ДВ, конвертация, обработка ошибок)
		/// </summary>
		private void LoadHistoryAsync_Completed<T>(object sender,
		                                           ArrayArchiveWebClient<T>.LoadEventArgs e)
				where T : class
		{
			try
			{
				var originParams =
						(KeyValuePair<QuoteService.IHistoryParams, MarketDataQuerySettings>)
						e.UserState;

				// Removed first, so HistoryCancel will not cancel a load that has already
				// finished.
				lock (_cancelActions)
					if (sender is IDisposable)
						_cancelActions.Remove(sender as IDisposable);

				// Shows errorText and, on Retry, reloads with queryParams and the original
				// settings; any other answer raises LoadCanceled.
				Action<string, QuoteService.IHistoryParams> showError = (errorText, queryParams) =>
				                                                        {
				                                                        	// With no dialog open, this creates one, shows a
				                                                        	// message box with a 30-second span and Retry as
				                                                        	// arguments, acts on ShowMessageResult, and clears
				                                                        	// the dialog in finally even if the retry throws.
				                                                        	if (!_errorReport.DialogCreated)
				                                                        	{
				                                                        		_errorReport.Create(true, false);
				                                                        		try
				                                                        		{
				                                                        			_errorReport.ShowMessageBox
				                                                        				(errorText,
				                                                        				 TimeSpan.FromSeconds(30),
				                                                        				 Custom.ServiceErrorReportResult.Retry);
				                                                        			if (_errorReport.ShowMessageResult ==
				                                                        			    Custom.ServiceErrorReportResult.Retry)
				                                                        			{
				                                                        				// The retry uses a fresh client and the same
				                                                        				// completion handler, so a second failure opens the
				                                                        				// report again.
				                                                        				LoadHistoryAsync<T>(queryParams,
				                                                        				                 LoadHistoryAsync_Completed
				                                                        				                 	<T>,
				                                                        				                 originParams.Value,
				                                                        				                 originParams.Key.SymbolName);
				                                                        			}
				                                                        			else if (LoadCanceled != null)
				                                                        				LoadCanceled(this, EventArgs.Empty);
				                                                        		}
				                                                        		finally
				                                                        		{
				                                                        			_errorReport.Clear();
				                                                        		}
				                                                        	}
				                                                        	else
				                                                        	{
				                                                        		// The query is passed as the callback state, and
				                                                        		// a.State is cast back to the query on Retry.
				                                                        		_errorReport.AddErrorMessage(errorText, (o, a) =>
				                                                        		                                        {
				                                                        		                                        	// Runs when the user answers the added message; the
				                                                        		                                        	// retry reuses the settings of the load whose
				                                                        		                                        	// completion added it.
				                                                        		                                        	if (
				                                                        		                                        		a.
				                                                        		                                        			Result ==
				                                                        		                                        		Elrolor.Client.
				                                                        		                                        			Communication
				                                                        		                                        			.
				                                                        		                                        			WebDS.
				                                                        		                                        			Custom.ServiceErrorReportResult
				                                                        		                                        			.Retry)
				                                                        		                                        	{
				                                                        		                                        		LoadHistoryAsync<T>(
				                                                        		                                        			(QuoteService.
					                                                        		                                        		                                        				IHistoryParams
					                                                        		                                        		                                        				)
				                                                        		                                        				a.
				                                                        		                                        					State,
				                                                        		                                        			LoadHistoryAsync_Completed
				                                                        		                                        				<
				                                                        		                                        				T
				                                                        		                                        				>,
				                                                        		                                        			originParams.
				                                                        		                                        				Value,
				                                                        		                                        			originParams
				                                                        		                                        				.Key.
				                                                        		                                        				SymbolName);
				                                                        		                                        	}
				                                                        		                                        	else if (LoadCanceled != null)
				                                                        		                                        		LoadCanceled(
				                                                        		                                        			this,
				                                                        		                                        			EventArgs
				                                                        		                                        				.Empty);
				                                                        		                                        },
				                                                        		                        queryParams);
				                                                        	}
				                                                        };

				// A failed load goes to the error report and raises no other event here.
				if (e.Error != null)
				{
					// The chart is named by SymbolName, or by its issue id when there is no name.
					string symbolName = originParams.Key.SymbolName ?? originParams.Key.IdIss.
							ToString();
					string eText = string.Format("Ошибка загрузки графика '{0}'\r\n{1}", symbolName, e.Error.Message);
					showError(eText, originParams.Key);
				}
				else if(!e.Cancelled && e.Data != null)
				{
					// Reached only for a load that was not cancelled and returned data; a
					// cancelled load or null data raises no event.
					var args = new LoadCompleteEventArgs();
					try
					{
						// MarketData items are turned into a table of the requested fields;
						// DataRow items already share one table, taken from the first row, or an
						// empty table when none came.
						if (typeof (T) == typeof (MarketData))
						{
							args.ResultTable = ((IList<MarketData>) e.Data).ToDataTable(originParams.Key.Fields);
						}
						else if (typeof (T) == typeof (DataRow))
						{
							var dataRows = (IList<DataRow>) e.Data;
							args.ResultTable = dataRows.Count > 0 ? dataRows[0].Table : new DataTable();
						}
					}
					catch (Exception ex)
					{
						// A conversion failure goes through the same error report, so Retry
						// repeats the whole download.
						showError("Ошибка преобразования полученных данных: " + ex,
						          originParams.Key);
						return;
					}

					// Snapshot parameters always give Snapshot; otherwise the type follows Freq,
					// which LoadTradeHistory has set to 0, giving Trades.
					if (originParams.Key is QuoteService.SnapshotHistoryParams)
						args.ResultType = LoadCompleteEventArgs.HistoryType.Snapshot;
					else
						args.ResultType =
								originParams.Value.Freq == 0
								? LoadCompleteEventArgs.HistoryType.Trades
								: LoadCompleteEventArgs.HistoryType.Snapshot;

					//Отправляем результат обработки
					EventHandler<LoadCompleteEventArgs> handler = LoadComplete;
					// The event is read into a local once, so it is not read again between the
					// null check and the call.
					if (handler != null)
						handler(this, args);

					Logger.Trace("QuotesHistory received and processed");
				}
			}
			finally
			{
				// Runs on every path, including the early return after a conversion error, so each
				// finished client is disposed.
				if (sender is IDisposable)
					((IDisposable) sender).Dispose();
			}
		}

		/// <summary>
		/// Освобождение ресурсов
		/// </summary>
		public void Dispose()
		{
			// Only the first call cancels pending loads, and it does not raise LoadCanceled.
			if (!_disposed)
			{
				HistoryCancel(false);
				_disposed = true;
			}
		}

		/// <summary>
		/// Shared by all instances and named after this class.
		/// </summary>
		private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
	}
}

/*
 * Two services built on DataTableLoaderService fetch tables over HTTP. YieldService requests yield
 * information for a set of issues at a given moment. ForecastService requests a forecast report
 * for one financial tool in a currency. Each checks its arguments, builds a query string, logs the
 * URI, wraps its callback with GetEventHandler and starts the load with InvokeWebService.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text;
using Elrolor.Busines.Model;
using NLog;

namespace Elrolor.Client.Communication.WebDS
{
	/// <summary>
	/// Служба/ссылка на информацию о признаке доходности/цене
	/// </summary>
	public class YieldService : DataTableLoaderService
	{
		/// <summary>
		/// Result callback that also receives the yieldId the request was made with.
		/// </summary>
		public delegate void YieldInfoExComplete(YieldService sender, DataTable data, string yieldId, object userState, System.Exception error);

		#region Ctor&Dtors
		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="ondemandUri">Uri для webservice</param>
		/// <param name="proxy">прокси</param>
		/// <param name="credentials">кредиты</param>
		public YieldService(Uri ondemandUri, WebProxy proxy, ICredentials credentials, string appVersion)
				: base(ondemandUri, proxy, credentials, appVersion)
		{
		}

		#endregion

		#region DataReceivingMethod

		/// <summary>
		/// Logger данного класса
		/// </summary>
		protected override Logger GetLogger()
		{
			// A static logger named after this class replaces the base class's per-type lookup.
			return _logger;
		}

		/// <summary>
		/// Асинхронное получение информации о доходности
		/// </summary>
		public void GetYieldInfoAsyncEx(DateTime dt,
		                                long[] iss, string[] fields,
		                                string yieldId,
		                                YieldInfoExComplete onComplete,
		                                object userState)
		{
			// A null issue list, field list or callback throws before any request is made.
			if (iss == null)
				throw new ArgumentNullException("iss");
			if (fields == null)
				throw new ArgumentNullException("fields");
			if (onComplete == null)
				throw new ArgumentNullException("onComplete");

			//Обязательные входные поля безусловно присутствуют 
			var list = new List<string>(fields);
			// ID and TIME are always requested; for fields {LAST} the request asks for LAST, ID,
			// TIME.
			if (!list.Contains("ID"))
				list.Add("ID");
			if (!list.Contains("TIME"))
				list.Add("TIME");

			//строим запрос
			var sb = new StringBuilder(1024);
			// dt is sent with the "u" pattern as given, without conversion to UTC.
			sb.AppendFormat("dt={0}", Uri.EscapeUriString(dt.ToString("u")));
			// yieldId is optional and is left out of the query when null or empty.
			if (!string.IsNullOrEmpty(yieldId))
				sb.AppendFormat("&yieldId={0}", Uri.EscapeUriString(yieldId));
			// Issue ids are comma-joined; {5, 7} becomes "5,7".
			sb.AppendFormat("&issIds={0}",
				Uri.EscapeUriString(string.Join(",",
				                                iss.Select(id => id.ToString()).ToArray())));
			sb.AppendFormat("&fields={0}",
			                Uri.EscapeUriString(string.Join(",", list.ToArray())));
			sb.AppendFormat("&format={0}", "ProtoBuf");
			sb.AppendFormat("&client={0}", Uri.EscapeUriString(_appVersion));

			var servUri = new Uri(_ondemandUri, "/Elrolor7Services/yield_info.ashx?" + sb);
			Logger.Trace("Fetching Yield Info from URI:{0}", servUri);

			// Adapts the caller's callback by adding yieldId; the cast holds because
			// GetEventHandler passes this service as sender.
			var templateFunc = new TemplateCompleteFunc((sender, data, state, error) => onComplete((YieldService)sender, data, yieldId, state, error));
			var handler = GetEventHandler(userState, templateFunc);
			InvokeWebService(servUri, handler);
		}

		/// <summary>
		/// Специфический Logger для данного класса
		/// </summary>
		private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

		#endregion
	}

	/// <summary>
	/// Fetches a forecast report table through the shared loader.
	/// </summary>
	public class ForecastService : DataTableLoaderService
	{
		public ForecastService(Uri ondemandUri, WebProxy proxy, ICredentials credentials, string appVersion)
				: base(ondemandUri, proxy, credentials, appVersion)
		{
		}

		#region DataReceivingMethod

		/// <summary>
		/// Logger данного класса
		/// </summary>
		protected override Logger GetLogger()
		{
			return _logger;
		}

		/// <summary>
		/// Асинхронное получение данных прогноза
		/// </summary>
		public void GetForecastDataAsync(int id_fin_tool, string sel_currency,
		                                 TemplateCompleteFunc onComplete, object userState)
		{
			// A zero id, a null or empty currency and a null callback are all rejected with
			// ArgumentNullException before any request.
			if (id_fin_tool == 0)
				throw new ArgumentNullException("id_fin_tool");
			if (string.IsNullOrEmpty(sel_currency))
				throw new ArgumentNullException("sel_currency");
			if (onComplete == null)
				throw new ArgumentNullException("onComplete");

			//строим запрос
			var sb = new StringBuilder(1024);
			sb.AppendFormat("id_fin_tool={0}", Uri.EscapeUriString(id_fin_tool.ToString()));
			sb.AppendFormat("&sel_currency={0}", Uri.EscapeUriString(sel_currency));

			sb.AppendFormat("&format={0}", "ProtoBuf");
			sb.AppendFormat("&client={0}", Uri.EscapeUriString(_appVersion));

			var servUri = new Uri(_ondemandUri, "/Elrolor7Services/Forecast/ForecastReport.ashx?" + sb);
			Logger.Trace("Fetching Forecast data from URI:{0}", servUri);

			// The caller's callback is used as is, so the sender it receives is this service.
			var handler = GetEventHandler(userState, onComplete);
			InvokeWebService(servUri, handler);
		}

		/// <summary>
		/// Специфический Logger для данного класса
		/// </summary>
		private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

		#endregion
	}
}

/*
 * Base for services that download a DataRow archive over HTTP and pass it to a callback as a
 * DataTable. A derived class builds the request URI, wraps its callback with GetEventHandler, then
 * calls InvokeWebService. InvokeWebService creates a web client and registers it in a shared set.
 * On completion the handler disposes and unregisters that client and reports an error, the rows'
 * table or an empty table. Dispose disposes any clients still registered.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using Elrolor.Busines.Model;
using NLog;

namespace Elrolor.Client.Communication.WebDS
{
	public class DataTableLoaderService : IDisposable
	{
		/// <summary>
		/// Callback shape for results; data is null whenever error is set.
		/// </summary>
		public delegate void TemplateCompleteFunc(object sender, DataTable data, object userState, System.Exception error);

		#region Members

		protected readonly Uri _ondemandUri;
		protected readonly WebProxy _proxy;
		protected readonly ICredentials _username;
		protected readonly string _appVersion;

		/// <summary>
		/// Access is locked on the set itself, because removal comes from completion callbacks on
		/// other threads.
		/// </summary>
		protected readonly HashSet<IDisposable> _disposableObjectsOnDispose =
			new HashSet<IDisposable>();

		#endregion

		#region Ctor&Dtors
		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="ondemandUri">Uri для webservice</param>
		/// <param name="proxy">прокси</param>
		/// <param name="credentials">кредиты</param>
		public DataTableLoaderService(Uri ondemandUri, WebProxy proxy, ICredentials credentials, string appVersion)
		{
			_ondemandUri = ondemandUri;
			_proxy = proxy;
			_username = credentials;
			_appVersion = appVersion;
		}

		#endregion

		#region Logging
		public Logger Logger
		{
			get { return GetLogger(); }
		}

		protected virtual Logger GetLogger()
		{
			// The logger name is the runtime type's full name, so each derived class gets its own
			// logger unless it overrides this.
			return LogManager.GetLogger(GetType().FullName);
		}

		#endregion
		
		#region Dispose stuff
		protected void UnregisterDisposable(IDisposable disposable)
		{
			// Uses the same lock as registration and Dispose; removing a client that is not in the
			// set does nothing.
			lock (_disposableObjectsOnDispose)
				if(_disposableObjectsOnDispose.Contains(disposable))
					_disposableObjectsOnDispose.Remove(disposable);
		}

		protected void RegisterDisposable(IDisposable disposable)
		{
			lock (_disposableObjectsOnDispose)
				_disposableObjectsOnDispose.Add(disposable);
		}

		public void Dispose()
		{
			lock (_disposableObjectsOnDispose)
			{
				// A failing Dispose is logged and the loop goes on, so one bad client does not
				// keep the others open.
				foreach (var disposable in _disposableObjectsOnDispose)
				{
					try
					{
						disposable.Dispose();
					}
					catch (Exception ex)
					{
						Logger.Error("Error while disposing service: {0}",ex);
					}
				}
				_disposableObjectsOnDispose.Clear();
			}
		}

		#endregion

		#region Helper methods
		/// <summary>
		/// Функция возвращает базовый обработчик для метода Load
		/// </summary>
		protected EventHandler<ArrayArchiveWebClient<DataRow>.LoadEventArgs>
				GetEventHandler(object userState, TemplateCompleteFunc templateFunc)
		{
			// The handler first disposes and unregisters the sending client, then makes one
			// callback: the error with a null table, the received rows' table, or an empty table.
			// userState comes from this closure, not from the event.
			return (sender, e) =>
			{
				using (var client = (ArrayArchiveWebClient<DataRow>) sender)
				{
					UnregisterDisposable(client);
				}
				
				if (e.Error != null)
				{
					templateFunc(this, null, userState, e.Error);
					Logger.Error("Service data receiving error: {0}", e.Error);
				}
				else if (e.Data != null)
				{
					DataTable table = null;
					try
					{
						//не используем Cast<DataRow> - не подходит для больших массивов
						var rows = e.Data;
						//может содержать пустую секцию и будет работать некорректно
						if (rows != null && rows.Count > 0)
						{
							// All received rows belong to one DataTable, so the first row's Table
							// is the whole result and no rows are copied.
							table = rows[0].Table;
						}
						else
						{
							table = new DataTable();
						}
					}
					catch (Exception ex)
					{
						templateFunc(this, null,
						                                    userState,
						                                    new Exception("Ошибка преобразования полученных данных", ex));
						return;
					}
					templateFunc(this, table, userState, null);
					Logger.Trace("Service data received and processed");
				}
				else
				{
					// No error and no data is reported as success with an empty table.
					templateFunc(this, new DataTable(), userState, null);
				}
			};
		}

		/// <summary>
		/// Функция асинхронно пытается получить DataTable и обработать данные
		/// </summary>
		protected void InvokeWebService(Uri servUri, EventHandler<ArrayArchiveWebClient<DataRow>.LoadEventArgs> loadCompleted)
		{
			var client = new ArrayArchiveWebClient<DataRow>(_username, _proxy);
			try
			{
				// Registered before the load starts, so Dispose can reach a client whose request
				// is still running.
				RegisterDisposable(client);
				client.LoadAsync(servUri, loadCompleted, null);
			}
			catch
			{
				// If LoadAsync throws synchronously, no completion will arrive to release the
				// client, so it is removed and disposed here before rethrowing.
				UnregisterDisposable(client);
				client.Dispose();
				throw;
			}
		}

		#endregion
	}
}

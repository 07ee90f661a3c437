/*
 * A session registers itself with the connection manager when built and gets back an id. Its
 * Connect, Disconnect and query calls go to the manager as module commands carrying that id and
 * the session alias. The manager hands each response back to ProcessData, which switches on the
 * Cmd of the first section, updates connection state, error text or data, and raises the matching
 * event. Dispose removes the session from the manager.
 */
namespace Elrolor.Client.Communication
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;

    using Elrolor.Client.Communication.Core;

    using Interfax.Elrolor.Communication;

    /// <summary>
    /// серверная сессия
    /// </summary>
    /// <param name="session">сессия</param>
    public delegate void DoServerSessionHandler(IServerSession session);

    /// <summary>
    /// ивент рабочей очереди
    /// </summary>
    /// <param name="queueSession">очередь сессий</param>
    /// <param name="serverSession">серверная сессия</param>
    public delegate void QueuedSessionEventHandler<T>(QueuedSession<T> queueSession, IServerSession serverSession);

    /// <summary>
    /// серверная сессия
    /// </summary>
    public class ServerSession : IServerSession
    {
        private readonly IConnectionManager _manager;

        /// <summary>
        /// Id assigned by the manager in the constructor; it tags every command this session sends
        /// and is used to remove the session on Dispose.
        /// </summary>
        private readonly uint _sessionId;

        /// <summary>
        /// Initializes a new instance of the <see cref="ServerSession"/> class.
        /// </summary>
        /// <param name="manager">менеджер соединения</param>
        internal ServerSession(IConnectionManager manager)
        {
            this._manager = manager;
            this._sessionId = manager.AddSession(this);
        }

        /// <inheritdoc />
        public event DoServerSessionHandler OnConnect;

        /// <inheritdoc />
        public event DoServerSessionHandler OnDisconnect;

        /// <inheritdoc />
        public event DoServerSessionHandler OnData;

        /// <inheritdoc />
        public event DoServerSessionHandler OnError;

        /// <inheritdoc />
        public event DoServerSessionHandler OnDataBulk;

        /// <inheritdoc />
        public int? OwnerSnapshotID { get; set; }

        /// <inheritdoc />
        public string Alias { get; set; }

        /// <inheritdoc />
        public string ErrorText { get; private set; }

        /// <inheritdoc />
        public ServerSessionParams Params { get; private set; }

        /// <inheritdoc />
        public ServerSessionData Data { get; set; }

        /// <inheritdoc />
        public bool IsBulkSession { get; set; }

        /// <inheritdoc />
        public bool HasSubsribers
        {
            get
            {
                // True if any of the five events has at least one handler.
                return this.OnConnect != null || this.OnDisconnect != null || this.OnData != null || this.OnError != null || this.OnDataBulk != null;
            }
        }

        /// <inheritdoc />
        public bool IsConnected { get; private set; }

        /// <inheritdoc />
        public void Connect()
        {
            this.Send(ServerCommand.Connect);
        }

        /// <inheritdoc />
        public void Disconnect()
        {
            this.Send(ServerCommand.Disconnect);
        }

        /// <inheritdoc />
        public int? GetRowIndexForIss(string iss, int iisIndex)
        {
            // A linear scan that compares each row's cell, converted to an invariant-culture
            // string, with iss and returns the first matching row index. Data must already be set,
            // and a row whose cell is null converts to an empty string.
            var rows = this.Data.Table.Rows;
            for (int i = 0; i < rows.Count; i++)
            {
                if (Convert.ToString(rows[i][iisIndex], CultureInfo.InvariantCulture) == iss)
                {
                    return i;
                }
            }

            return null;
        }

        /// <inheritdoc />
        public void Query(string queryName)
        {
            this.Query(queryName, null);
        }

        /// <inheritdoc />
        public void Query(string queryName, List<DataColumn> columns)
        {
            this.Ask("Name", queryName, columns);
        }

        /// <inheritdoc />
        public int GetSessionColumnIndex(string name)
        {
            // Returns -1 both when no data has arrived yet and when the column is missing, which
            // matches what IndexOf returns for an unknown name.
            return this.Data == null ? -1 : this.Data.Table.Columns.IndexOf(name);
        }

        /// <inheritdoc />
        public void SubQuery(string subQueryName)
        {
            this.Ask("Sub", subQueryName, null);
        }

        /// <inheritdoc />
        public bool GetBulkInstrumentSubscrAndShift(int issId, out string subscrLevel, out string timeShift)
        {
            int index = this.GetSessionColumnIndex("IssId");
            // For issId 42 the code looks for "42" in the IssId column; if the column or row is
            // missing, both outputs are null and false is returned.
            int? row = index < 0 ? null : this.GetRowIndexForIss(issId.ToString(CultureInfo.InvariantCulture), index);
            subscrLevel = row == null ? null : this.Data.Table.Rows[row.Value]["SubscrLevel"].ToString();
            timeShift = row == null ? null : this.Data.Table.Rows[row.Value]["TimeShift"].ToString();
            return row != null;
        }

        /// <inheritdoc />
        public void Dispose()
        {
            // Only unregisters the session id from the manager; no Disconnect command is sent
            // here.
            this._manager.DeleteSession(this._sessionId);
        }

        /// <summary>
        /// Ответ сервера сессии: секция MODULE, за ней строки данных
        /// </summary>
        /// <param name="sections">секции ответа</param>
        internal void ProcessData(List<DataSection> sections)
        {
            var module = sections[0];
            // Cmd must be the name of a ServerCommand member, otherwise Enum.Parse throws;
            // commands with no case below are ignored.
            switch ((ServerCommand)Enum.Parse(typeof(ServerCommand), module["Cmd"]))
            {
                case ServerCommand.Connect:
                    this.IsConnected = true;
                    this.OnConnect?.Invoke(this);
                    break;
                case ServerCommand.Disconnect:
                    this.Disconnected();
                    break;
                case ServerCommand.WinNotFound:
                    this.ErrorText = module["Error"];
                    this.OnError?.Invoke(this);
                    break;
                case ServerCommand.WinFree:
                    // When the server reports WinFree, the session sends Connect again.
                    this.Connect();
                    break;
                case ServerCommand.Data:
                    // Rows after the module section become a new table that replaces any earlier
                    // data, then OnDataBulk fires for a bulk session or OnData otherwise.
                    this.Data = new ServerSessionData(this.ReadRows(sections.Skip(1)));
                    (this.IsBulkSession ? this.OnDataBulk : this.OnData)?.Invoke(this);
                    break;
            }
        }

        /// <summary>
        /// Сессия потеряла окно
        /// </summary>
        internal void Disconnected()
        {
            this.IsConnected = false;
            this.OnDisconnect?.Invoke(this);
        }

        /// <summary>
        /// Записать запрос в параметры и запросить данные
        /// </summary>
        private void Ask(string kind, string queryName, List<DataColumn> columns)
        {
            // Params is replaced before sending, so the response is read into this query's
            // columns.
            this.Params = new ServerSessionParams(queryName, columns);
            var query = new DataSection("QUERY", ServerConnection.Formatter);
            query.AddParameter(kind, queryName);
            if (columns != null)
            {
                // Only column names are sent, for example "Price,Volume"; the column types are
                // used locally in ReadRows.
                query.AddParameter("Columns", string.Join(",", columns.Select(c => c.ColumnName)));
            }

            this.Send(ServerCommand.Data, query);
        }

        private void Send(ServerCommand command, params IDataSectionResult[] sections)
        {
            // The alias travels with each command, so a session created without one sends null.
            this._manager.SendModuleCommand(command, this._sessionId, sections, this.Alias);
        }

        /// <summary>
        /// Таблица из строк ответа: колонки запроса, иначе колонки строк
        /// </summary>
        private DataTable ReadRows(IEnumerable<DataSection> rows)
        {
            var table = new DataTable { Locale = CultureInfo.InvariantCulture };
            // Requested columns come first, with their types, and without a column list the table
            // starts empty.
            foreach (var column in this.Params.Columns ?? new List<DataColumn>())
            {
                table.Columns.Add(column.ColumnName, column.DataType);
            }

            foreach (var row in rows)
            {
                // Any parameter name not yet in the table is added as a column, so for rows {A=1}
                // and {A=2,B=3} the table ends with columns A and B, and the first row's B is
                // null.
                foreach (var cell in row.Parameters.Where(c => !table.Columns.Contains(c.Key)))
                {
                    table.Columns.Add(cell.Key);
                }

                var dataRow = table.NewRow();
                row.Parameters.ForEach(cell => dataRow[cell.Key] = cell.Value);

                table.Rows.Add(dataRow);
            }

            return table;
        }
    }
}

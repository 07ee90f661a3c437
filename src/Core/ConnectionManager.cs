/*
 * Keeps one main server connection and a table of sessions keyed by channel number, and routes
 * traffic between them. Connect or PingServer picks a connector from the proxy settings and starts
 * a ServerConnection, but only a non-test start replaces the stored connection. Incoming sections
 * for channel 1 reach OnCustomCommandCallback as login answers, and other channels go through
 * QueueProcessingData to the session with that id. Status changes, errors and a full disconnect
 * arrive through QueueProcessingMessage. Session callbacks and OnStatusChanged are posted to the
 * synchronization context captured in the constructor, or run inline on the calling thread when
 * there was none.
 */
namespace Elrolor.Client.Communication.Core
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;

    using Elrolor.Client.Communication.Core.Connectors;

    using Interfax.Elrolor.Communication;
    using Interfax.Elrolor.Communication.Protocols;

    /// <summary>
    /// менеджер соединения с онлайн сервером и его сессий
    /// </summary>
    internal class ConnectionManager : IConnectionManager
    {
        /// <summary>
        /// Version string handed to every connector's Init in Start.
        /// </summary>
        private readonly string _appVer;

        /// <summary>
        /// Guarded by locking the dictionary itself, since sessions are added and removed by
        /// callers while lookups run on whichever thread delivers incoming data.
        /// </summary>
        private readonly Dictionary<uint, ServerSession> _sessions = new Dictionary<uint, ServerSession>();

        /// <summary>
        /// Filled from ADMIN_ERROR messages until GetLastErrors drains it; locked because
        /// connection threads add to it.
        /// </summary>
        private readonly List<string> _lastErrors = new List<string>();

        /// <summary>
        /// основное соединение
        /// </summary>
        private ServerConnection _connection;

        /// <summary>
        /// последний номер сессии (1 - канал самого соединения)
        /// </summary>
        private uint _lastSessionId = 1;

        /// <summary>
        /// инит менеджера; коллбеки идут в текущий контекст синхронизации
        /// </summary>
        /// <param name="appVer">версия приложения</param>
        internal ConnectionManager(string appVer)
        {
            this._appVer = appVer;
            // Captured once: building the manager on a thread without a context (for example a
            // console Main) leaves this null, and Post then runs every callback inline on the
            // network thread.
            this.FormsSyncContext = SynchronizationContext.Current;
        }

        /// <inheritdoc />
        public event Action OnStatusChanged;

        /// <inheritdoc />
        public SynchronizationContext FormsSyncContext { get; private set; }

        /// <inheritdoc />
        public ConnectionState GetConnectionState()
        {
            // Local copy so that a concurrent Start replacing _connection cannot change it between
            // the null check and the State read.
            var connection = this._connection;
            return connection == null ? ConnectionState.Disconnected : connection.State;
        }

        /// <summary>
        /// Ошибки с прошлого вызова
        /// </summary>
        /// <returns>тексты ошибок</returns>
        public string[] GetLastErrors()
        {
            lock (this._lastErrors)
            {
                // Copy and clear under one lock, so each error is returned once and a second call
                // with nothing new gives an empty array.
                var errors = this._lastErrors.ToArray();
                this._lastErrors.Clear();
                return errors;
            }
        }

        /// <inheritdoc />
        public void Connect(IConnectionInfo connectionInfo)
        {
            this.Start(connectionInfo, false);
        }

        /// <inheritdoc />
        public void PingServer(IConnectionInfo connectionInfo)
        {
            this.Start(connectionInfo, true);
        }

        /// <inheritdoc />
        public void Disconnect()
        {
            if (this._connection != null)
            {
                this._connection.Disconnect();
            }
        }

        /// <inheritdoc />
        public void Reconnect()
        {
            if (this._connection != null)
            {
                this._connection.Reconnect();
            }
        }

        /// <inheritdoc />
        public uint AddSession(ServerSession serverSession)
        {
            lock (this._sessions)
            {
                // Pre-increment hands the first session id 2, because channel 1 is taken by the
                // connection's own commands; ids are not reused after DeleteSession.
                this._sessions[++this._lastSessionId] = serverSession;
                return this._lastSessionId;
            }
        }

        /// <inheritdoc />
        public void DeleteSession(uint sessionId)
        {
            lock (this._sessions)
            {
                this._sessions.Remove(sessionId);
            }
        }

        /// <summary>
        /// Команда сервера по каналу соединения: ответ на вход
        /// </summary>
        /// <param name="cmd">команда</param>
        /// <param name="cmdParams">результат: OK или текст отказа</param>
        public void OnCustomCommandCallback(string cmd, string cmdParams)
        {
            // Only the login answer is handled; any other command on channel 1 is ignored.
            if (cmd != "UserLogin")
            {
                return;
            }

            if (cmdParams == "OK")
            {
                // The receive loop passes DataProcessingStep to the connector with each received
                // chunk; it is set here before the Logged state is announced.
                this._connection.DataProcessingStep = DataProcessingStep.Logged;
                this._connection.ConnectionStateChanged(ConnectionState.Logged);
            }
            else
            {
                // The refusal text goes to _lastErrors through the ADMIN_ERROR message, then
                // DisconnectAfter marks the connection disconnected, so no reconnect follows.
                this._connection.SetError(cmdParams);
                this._connection.DisconnectAfter(ClosingCause.LoginRejected);
            }
        }

        /// <inheritdoc />
        public void SendModuleCommand(ServerCommand command, uint sessionId, IList<IDataSectionResult> sections, string alias, bool testMode = false)
        {
            // The packet on the session's channel starts with a MODULE section holding Cmd and
            // Alias, followed by the caller's sections in order.
            var formatter = this._connection.GetConnectionFormatter();
            var module = new DataSection("MODULE", formatter);
            module.AddParameter("Cmd", command.ToString());
            module.AddParameter("Alias", alias);
            this._connection.BeginSend(formatter.FormatPacket((int)sessionId, new IDataSectionResult[] { module }.Concat(sections), false));
        }

        /// <inheritdoc />
        public void QueueProcessingData(uint sessionId, IEnumerable<DataSection> incomingSections)
        {
            ServerSession session;
            lock (this._sessions)
            {
                // Data for an unknown or already deleted session id is dropped without notice.
                this._sessions.TryGetValue(sessionId, out session);
            }

            if (session != null)
            {
                // ToList reads the sections now, on the delivering thread, before the posted call
                // runs.
                this.Post(() => session.ProcessData(incomingSections.ToList()));
            }
        }

        /// <inheritdoc />
        public void QueueProcessingCommand(uint sessionId, SentDataType dataType)
        {
            this.QueueProcessingMessage(sessionId, dataType, null);
        }

        /// <inheritdoc />
        public void QueueProcessingMessage(uint sessionId, SentDataType dataType, string message)
        {
            // An error is both stored and, like every type except ALL_DISCONNECT, raises
            // OnStatusChanged.
            if (dataType == SentDataType.ADMIN_ERROR)
            {
                lock (this._lastErrors)
                {
                    this._lastErrors.Add(message);
                }
            }

            if (dataType != SentDataType.ALL_DISCONNECT)
            {
                this.Post(() => this.OnStatusChanged?.Invoke());
                return;
            }

            List<ServerSession> sessions;
            lock (this._sessions)
            {
                // Only sessions connected at this moment are taken, under the lock; Disconnected
                // is called later without the lock held.
                sessions = this._sessions.Values.Where(s => s.IsConnected).ToList();
            }

            this.Post(() => sessions.ForEach(s => s.Disconnected()));
        }

        /// <summary>
        /// Коннектор по настройкам прокси; основное соединение или пинг
        /// </summary>
        private void Start(IConnectionInfo connectionInfo, bool testMode)
        {
            var proxy = connectionInfo.OnlineProxyInfo;
            BaseConnector connector;
            // No proxy or gtNone gives a direct connector and gtHTTPS an HTTP proxy connector; any
            // other gate type uses SOCKS5 with authorization and SOCKS4 without it. Example:
            // gtHTTPS with UseAuthorization false gives HttpProxyConnector.
            if (proxy == null || proxy.GateType == TCPGateType.gtNone)
            {
                connector = new DirectConnector();
            }
            else if (proxy.GateType == TCPGateType.gtHTTPS)
            {
                connector = proxy.UseAuthorization ? new HttpProxyAuthConnector() : new HttpProxyConnector();
            }
            else
            {
                connector = proxy.UseAuthorization ? (BaseConnector)new Sock5Connector() : new Sock4Connector();
            }

            var connection = new ServerConnection(this, testMode);
            // A ping connection is never stored, so the main connection keeps running; a real
            // connect first disconnects the old main connection without reconnect and then
            // replaces it.
            if (!testMode)
            {
                this.Disconnect();
                this._connection = connection;
            }

            // Init has to come before Connect, since the connector is given the connection, the
            // settings and the test flag here.
            connector.Init(connection, connectionInfo, this._appVer, testMode);
            connector.Connect();
        }

        /// <summary>
        /// Вызов в потоке форм, если он есть
        /// </summary>
        private void Post(Action action)
        {
            if (this.FormsSyncContext != null)
            {
                this.FormsSyncContext.Post(state => action(), null);
            }
            else
            {
                action();
            }
        }
    }
}

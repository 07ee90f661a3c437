/*
 * Gives callers one front object over a ConnectionManager created with the application version.
 * Connect, disconnect and ping are forwarded to the manager, and every session it creates shares
 * that manager. Each manager status notification is turned into an OnErrors call when there are
 * errors, and into an OnStateChanged call only when the connection state differs from the last
 * state reported.
 */
namespace Elrolor.Client.Communication
{
    using Elrolor.Client.Communication.Core;

    /// <summary>
    /// коннекшен админ
    /// </summary>
    public delegate void ConnectionAdminErrorsHandler(string[] errors);

    /// <summary>
    /// стейт для коннекшен админ
    /// </summary>
    public delegate void ConnectionAdminStateChangedHandler(ServerConnectionAdmin admin);

    /// <summary>
    /// админ соединения с онлайн сервером
    /// </summary>
    public class ServerConnectionAdmin : IServerConnectionAdmin
    {
        /// <summary>
        /// One manager per admin, created in the constructor; every session made by this admin
        /// registers with it.
        /// </summary>
        private readonly IConnectionManager _manager;

        /// <summary>
        /// состояние, о котором уже сообщено
        /// </summary>
        private ConnectionState _lastState = ConnectionState.Disconnected;

        /// <summary>
        /// Initializes a new instance of the <see cref="ServerConnectionAdmin"/> class.
        /// </summary>
        /// <param name="appVer">версия приложения</param>
        public ServerConnectionAdmin(string appVer)
        {
            this._manager = new ConnectionManager(appVer);
            // Subscribing in the constructor means status changes are seen from the first Connect
            // onward.
            this._manager.OnStatusChanged += this.ManagerStatusChanged;
        }

        /// <inheritdoc />
        public event ConnectionAdminStateChangedHandler OnStateChanged;

        /// <inheritdoc />
        public event ConnectionAdminErrorsHandler OnErrors;

        /// <inheritdoc />
        public bool Connected
        {
            get
            {
                // Connected is true for every state but Disconnected, so it is already true while
                // logging in; LoggedIn is true only in the Logged state.
                return this._manager.GetConnectionState() != ConnectionState.Disconnected;
            }
        }

        /// <inheritdoc />
        public bool LoggedIn
        {
            get
            {
                return this._manager.GetConnectionState() == ConnectionState.Logged;
            }
        }

        /// <inheritdoc />
        public void ConnectFor(IConnectionInfo user)
        {
            this._manager.Connect(user);
        }

        /// <inheritdoc />
        public void Disconnect()
        {
            this._manager.Disconnect();
        }

        /// <inheritdoc />
        public IServerSession CreateSession()
        {
            return new ServerSession(this._manager);
        }

        /// <inheritdoc />
        public IServerSession CreateSyncSession(string alias)
        {
            // A sync session differs from CreateSession only in its alias, which is sent with
            // every command the session issues.
            return new ServerSession(this._manager) { Alias = alias };
        }

        /// <inheritdoc />
        public QueuedSession<int> CreateQueuedSession(string alias)
        {
            return new QueuedSession<int>(this._manager, alias);
        }

        /// <inheritdoc />
        public void PingServer(IConnectionInfo user)
        {
            this._manager.PingServer(user);
        }

        /// <summary>
        /// ошибки и смена состояния соединения
        /// </summary>
        private void ManagerStatusChanged()
        {
            var errors = this._manager.GetLastErrors();
            // Errors are reported on every notification that has any, even when the state has not
            // changed.
            if (errors.Length > 0)
            {
                this.OnErrors?.Invoke(errors);
            }

            var state = this._manager.GetConnectionState();
            // _lastState starts as Disconnected, so the first notification in that state raises
            // nothing, and repeated notifications in the same state are reported once.
            if (state != this._lastState)
            {
                this._lastState = state;
                this.OnStateChanged?.Invoke(this);
            }
        }
    }
}

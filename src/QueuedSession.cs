namespace Elrolor.Client.Communication
{
    using Elrolor.Client.Communication.Core;

    /// <summary>
    /// очередь рабочих сессий одного алиаса: сессия без свободного окна ждет, пока сервер не сообщит о свободном окне
    /// </summary>
    /// <typeparam name="T">ключ сессии (ид снепшота-владельца)</typeparam>
    public class QueuedSession<T>
    {
        private readonly IConnectionManager _manager;

        private readonly string _alias;

        /// <summary>
        /// Initializes a new instance of the <see cref="QueuedSession{T}"/> class.
        /// </summary>
        /// <param name="manager">менеджер соединения</param>
        /// <param name="alias">алиас</param>
        internal QueuedSession(IConnectionManager manager, string alias)
        {
            this._manager = manager;
            this._alias = alias;
        }

        /// <summary>
        /// сессия из очереди подключена
        /// </summary>
        public event QueuedSessionEventHandler<T> OnSessionConnected;

        /// <summary>
        /// Поставить в очередь сессию для ключа
        /// </summary>
        /// <param name="key">ключ</param>
        /// <returns>сессия</returns>
        public IServerSession Enqueue(T key)
        {
            var session = new ServerSession(this._manager) { Alias = this._alias, OwnerSnapshotID = key as int? };
            session.OnConnect += s => this.OnSessionConnected?.Invoke(this, s);
            session.Connect();
            return session;
        }
    }
}

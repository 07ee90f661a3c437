namespace Elrolor.Client.Communication
{
    /// <summary>
    /// The ServerConnectionAdmin interface.
    /// </summary>
    public interface IServerConnectionAdmin
    {
        /// <summary>
        /// стейт изменен ивент
        /// </summary>
        event ConnectionAdminStateChangedHandler OnStateChanged;

        /// <summary>
        /// ошибка админ коннекшена
        /// </summary>
        event ConnectionAdminErrorsHandler OnErrors;

        /// <summary>
        /// Gets a value indicating whether is connected
        /// </summary>
        bool Connected { get; }

        /// <summary>
        /// Gets a value indicating whether is logged in
        /// </summary>
        bool LoggedIn { get; }

        /// <summary>
        /// Connect for user with config
        /// </summary>
        /// <param name="user">
        /// The user.
        /// </param>
        void ConnectFor(IConnectionInfo user);

        /// <summary>
        /// Disconnect from server
        /// </summary>
        void Disconnect();

        /// <summary>
        /// создать сессию
        /// </summary>
        /// <returns>
        /// The <see cref="IServerSession"/>.
        /// </returns>
        IServerSession CreateSession();

        /// <summary>
        /// создать синхр сессию
        /// </summary>
        /// <param name="alias">
        /// The alias.
        /// </param>
        /// <returns>
        /// The <see cref="IServerSession"/>.
        /// </returns>
        IServerSession CreateSyncSession(string alias);

        /// <summary>
        /// создать очередь для рабочих сессий
        /// </summary>
        /// <param name="alias">
        /// The alias.
        /// </param>
        /// <returns>
        /// The <see cref="QueuedSession{T}"/>.
        /// </returns>
        QueuedSession<int> CreateQueuedSession(string alias);

        /// <summary>
        /// Пинг сервера
        /// </summary>
        /// <param name="user">
        /// юзер инфо
        /// </param>
        /// <remarks>
        /// юзается для проверки персональных лимитов,
        /// ни в чем не участвует
        /// </remarks>
        void PingServer(IConnectionInfo user);
    }
}

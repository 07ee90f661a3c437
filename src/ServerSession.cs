namespace Elrolor.Client.Communication
{
    using Elrolor.Client.Communication.Core;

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
}

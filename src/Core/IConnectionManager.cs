/*
 * Declares the connection manager contract. It covers connecting, pinging, disconnecting and
 * reconnecting with an IConnectionInfo, registering server sessions under uint ids, and sending
 * module commands with data sections. It also covers queuing incoming data, commands and messages
 * per session, tagged by SentDataType, alongside a status event and getters for state and errors.
 */
using Interfax.Elrolor.Communication;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Elrolor.Client.Communication.Core
{
    delegate void MessageProcessing(string message);
    delegate void Progress(int percent);
    delegate void ProcessIncomingSectionsAction(uint sessionId, IEnumerable<DataSection> incomingSections);

    internal interface IConnectionManager
    {
        event Action OnStatusChanged;
        ConnectionState GetConnectionState();
        string[] GetLastErrors();
        void Connect(IConnectionInfo connectionInfo);
        void PingServer(IConnectionInfo connectionInfo);
        void Disconnect();
        void Reconnect();
        /// <summary>
        /// The returned id is the sessionId that DeleteSession, SendModuleCommand and the Queue
        /// methods take.
        /// </summary>
        uint AddSession(ServerSession serverSession);
        void DeleteSession(uint sessionId);

        void OnCustomCommandCallback(string cmd, string cmdParams);

        void SendModuleCommand(ServerCommand command, uint sessionId, IList<IDataSectionResult> sections, string alias, bool testMode = false);
        void QueueProcessingData(uint sessionId, IEnumerable<DataSection> incomingSections);
        void QueueProcessingCommand(uint sessionId, SentDataType dataType);
        void QueueProcessingMessage(uint sessionId, SentDataType dataType, string message);
        SynchronizationContext FormsSyncContext { get; }

    }
    /// <summary>
    /// Members are numbered from 0 in order, CONNECT 0 through ALL_DISCONNECT 8, so reordering them
    /// changes their integer values.
    /// </summary>
    enum SentDataType
    {
        CONNECT = 0,
        DISCONNECT,
        MESSAGE,
        PROGRESS,
        CONNECT_TO_SESSSION,
        ADMIN_ERROR,        //ошибка со стороны сервера
        ADMIN_STATUS_CHANGED,
        ADMIN_NEWSESSION,
        ALL_DISCONNECT
    }

    enum ServerCommand
    {
        Data = 0,
        IsLoggedToSes,
        WinFree,
        Connect,
        Disconnect,
        WinNotFound,
        TryToConnect
    }
}

namespace Elrolor.Client.Communication.Core
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    using System.Threading.Tasks;

    using Elrolor.Client.Communication.Core.Connectors;

    using Interfax.Elrolor.Communication;
    using Interfax.Elrolor.Communication.Protocols;

    using NLog;

    /// <summary>
    /// соединение с онлайн сервером
    /// </summary>
    internal class ServerConnection : IIncomingDataSource
    {
        /// <summary>
        /// форматтер пакетов соединения
        /// </summary>
        internal static readonly IProtocolFormatter Formatter = new ProtocolFormatter();

        /// <summary>
        /// пауза перед повторным подключением, мс
        /// </summary>
        private const int ReconnectDelay = 3000;

        /// <summary>
        /// гет логгер
        /// </summary>
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        private readonly IConnectionManager _manager;

        /// <summary>
        /// тестовое соединение (пинг): закрывается после подключения, состояние не сообщает
        /// </summary>
        private readonly bool _testMode;

        private BaseConnector _connector;

        private Socket _socket;

        /// <summary>
        /// дисконнект вызван: переподключения больше нет
        /// </summary>
        private bool _disconnected;

        private byte[] _buffer = new byte[0x10000];

        /// <summary>
        /// инит соединения
        /// </summary>
        /// <param name="manager">менеджер соединения</param>
        /// <param name="testMode">тест?</param>
        internal ServerConnection(IConnectionManager manager, bool testMode)
        {
            this._manager = manager;
            this._testMode = testMode;
            this.State = ConnectionState.Disconnected;
        }

        /// <summary>
        /// Принятые и еще не обработанные байты
        /// </summary>
        public byte[] Buffer
        {
            get
            {
                return this._buffer;
            }
        }

        /// <summary>
        /// Число байтов в буфере
        /// </summary>
        public int Length { get; private set; }

        /// <summary>
        /// Шаг обработки принятых данных
        /// </summary>
        public DataProcessingStep DataProcessingStep { get; set; }

        /// <summary>
        /// Адрес последнего подключения
        /// </summary>
        public IPAddress LastConnectAddress { get; set; }

        /// <summary>
        /// Состояние соединения
        /// </summary>
        public ConnectionState State { get; private set; }

        /// <summary>
        /// Коннектор соединения
        /// </summary>
        public void SetConnector(BaseConnector connector)
        {
            this._connector = connector;
        }

        /// <summary>
        /// Форматтер до входа
        /// </summary>
        public IProtocolFormatter GetDefaultFormatter()
        {
            return Formatter;
        }

        /// <summary>
        /// Форматтер соединения
        /// </summary>
        public IProtocolFormatter GetConnectionFormatter()
        {
            return Formatter;
        }

        /// <summary>
        /// Синхронное подключение
        /// </summary>
        /// <param name="address">адрес</param>
        /// <param name="port">порт</param>
        /// <param name="reconnectOnFailure">переподключаться при неудаче</param>
        /// <returns>подключено</returns>
        public bool ConnectTo(IPAddress address, int port, bool reconnectOnFailure)
        {
            try
            {
                this.Length = 0;
                this._socket = new Socket(address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                this._socket.Connect(address, port);
                this.ConnectionStateChanged(ConnectionState.Connected);
                return true;
            }
            catch (SocketException e)
            {
                this._socket.Close();
                this._socket = null;
                this.SetError($"Нет соединения с {address}:{port}: {e.Message}");
                if (reconnectOnFailure)
                {
                    this.Reconnect();
                }

                return false;
            }
        }

        /// <summary>
        /// Сокет подключен?
        /// </summary>
        public bool IsConnected()
        {
            var socket = this._socket;
            return socket != null && socket.Connected;
        }

        /// <summary>
        /// Прием данных в своем потоке, пока соединение открыто
        /// </summary>
        public void StartRecievingData()
        {
            var socket = this._socket;
            new Thread(() => this.Recieve(socket)) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Убрать из буфера первые байты
        /// </summary>
        public void CutFirstItem(int count)
        {
            this.Length -= count;
            Array.Copy(this._buffer, count, this._buffer, 0, this.Length);
        }

        /// <summary>
        /// Секции пакета: канал 1 - команды соединения, прочие - сессиям
        /// </summary>
        public void ProcessIncomingSections(uint sessionId, IEnumerable<DataSection> sections)
        {
            if (sessionId != 1)
            {
                this._manager.QueueProcessingData(sessionId, sections);
                return;
            }

            foreach (var section in sections)
            {
                this._manager.OnCustomCommandCallback(section["Cmd"], section["Result"]);
            }
        }

        /// <summary>
        /// Отправка данных
        /// </summary>
        public void BeginSend(byte[] data)
        {
            lock (this)
            {
                var socket = this._socket;
                if (socket != null)
                {
                    socket.Send(data);
                }
            }
        }

        /// <summary>
        /// Отправка пакета с заксоренным телом
        /// </summary>
        public void SendXoredPacket(byte[] packet)
        {
            ProtocolFormatter.XorBody(packet);
            this.BeginSend(packet);
        }

        /// <summary>
        /// Ошибка соединения для админа
        /// </summary>
        public void SetError(string error)
        {
            this._manager.QueueProcessingMessage(1, SentDataType.ADMIN_ERROR, error);
        }

        /// <summary>
        /// Смена состояния; тестовое соединение закрывается после подключения
        /// </summary>
        public void ConnectionStateChanged(ConnectionState state)
        {
            this.State = state;
            if (!this._testMode)
            {
                this._manager.QueueProcessingCommand(1, SentDataType.ADMIN_STATUS_CHANGED);
            }
            else if (state == ConnectionState.Logged)
            {
                this.Disconnect();
            }
        }

        /// <summary>
        /// Переподключение после паузы, пока не вызван дисконнект
        /// </summary>
        public void Reconnect()
        {
            if (this._testMode || this._disconnected)
            {
                return;
            }

            this.Close();
            Task.Delay(ReconnectDelay).ContinueWith(t =>
            {
                if (!this._disconnected)
                {
                    this._connector.Connect();
                }
            });
        }

        /// <summary>
        /// Закрыть соединение без переподключения
        /// </summary>
        public void Disconnect()
        {
            this._disconnected = true;
            this.Close();
        }

        /// <summary>
        /// Закрыть соединение по причине
        /// </summary>
        public void DisconnectAfter(ClosingCause cause)
        {
            logger.Trace("Соединение закрыто: {0}", cause);
            this.Disconnect();
        }

        /// <summary>
        /// Закрыть сокет; сессии теряют соединение
        /// </summary>
        private void Close()
        {
            var socket = this._socket;
            this._socket = null;
            if (socket != null)
            {
                socket.Close();
            }

            this.ConnectionStateChanged(ConnectionState.Disconnected);
            if (!this._testMode)
            {
                this._manager.QueueProcessingCommand(0, SentDataType.ALL_DISCONNECT);
            }
        }

        /// <summary>
        /// Прием, пока сокет открыт; закрытый сервером сокет - дисконнект
        /// </summary>
        private void Recieve(Socket socket)
        {
            try
            {
                int count;
                while ((count = socket.Receive(this._buffer, this.Length, this._buffer.Length - this.Length, SocketFlags.None)) > 0)
                {
                    this.Length += count;
                    if (this.Length == this._buffer.Length)
                    {
                        Array.Resize(ref this._buffer, this._buffer.Length * 2);
                    }

                    this._connector.ProcessRecievedData(this.Length, this.DataProcessingStep);
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }

            if (socket == this._socket)
            {
                this.Disconnect();
            }
        }
    }
}

/*
 * Connectors share this base: Init binds a connector to a ServerConnection and its config, and
 * subclasses override Connect to open the TCP link directly or through a proxy. They drive any
 * proxy handshake in ProcessRecievedData and finish with SendLoginInfo. The connection, config,
 * application version and test flag set in Init are the shared state every other member reads, so
 * Init must run before Connect or any data arrives. Once the step is Logging or Logged, incoming
 * bytes go to a lazily created IncomingDataProcessor, which hands parsed sections back to the
 * connection.
 */
namespace Elrolor.Client.Communication.Core.Connectors
{
    using System;
    using System.Net;
    using System.Net.Sockets;
    using System.Runtime.InteropServices;
    using System.Text;

    using Interfax.Elrolor.Communication;
    using Interfax.Elrolor.Communication.Protocols;

    using NLog;

    /// <summary>
    /// базовый класс коннектора
    /// </summary>
    internal class BaseConnector
    {
        /// <summary>
        /// сведения о томе диска
        /// </summary>
        /// <param name="pathName">корень тома</param>
        /// <param name="volumeNameBuffer">буфер имени тома</param>
        /// <param name="volumeNameSize">размер буфера имени тома</param>
        /// <param name="volumeSerialNumber">серийный номер тома</param>
        /// <param name="maximumComponentLength">максимальная длина компонента пути</param>
        /// <param name="fileSystemFlags">флаги файловой системы</param>
        /// <param name="fileSystemNameBuffer">буфер имени файловой системы</param>
        /// <param name="fileSystemNameSize">размер буфера имени файловой системы</param>
        /// <returns>результат вызова</returns>
        [DllImport("kernel32.dll", EntryPoint = "GetVolumeInformation")]
        public static extern long GetVolumeInformation(string pathName,
                                                       StringBuilder volumeNameBuffer,
                                                       uint volumeNameSize,
                                                       ref uint volumeSerialNumber,
                                                       ref uint maximumComponentLength,
                                                       ref uint fileSystemFlags,
                                                       StringBuilder fileSystemNameBuffer,
                                                       uint fileSystemNameSize);

        /// <summary>
        /// Application version from Init; subclasses pass it to SendLoginInfo once the link, or the
        /// proxy tunnel, is up.
        /// </summary>
        protected string _appVer;
        /// <summary>
        /// Test mode skips the real login, passes the inverse of this flag as the third argument of
        /// ConnectTo, and stops proxy connectors from reconnecting after a rejected handshake.
        /// </summary>
        protected bool _testConnectMode;

        /// <summary>
        /// инит серверного коннекшена
        /// </summary>
        /// <param name="connection">коннекшен</param>
        /// <param name="config">конфиг</param>
        /// <param name="appVer">версия приложения</param>
        /// <param name="testMode">тест?</param>
        internal void Init(ServerConnection connection, IConnectionInfo config, string appVer, bool testMode = false)
        {
            this._appVer = appVer;
            this._connection = connection;
            // SetConnector registers this connector with the connection, so the connection and
            // connector reference each other from here on.
            this._connection.SetConnector(this);
            this.Config = config;
            this._testConnectMode = testMode;
        }

        /// <summary>
        /// Standard connection config
        /// </summary>
        public IConnectionInfo Config { get; private set; }

        /// <summary>
        /// Connection to control link
        /// </summary>
        protected ServerConnection Connection
        {
            get
            {
                return this._connection;
            }
        }

        #region Virtual methods

        /// <summary>
        /// Connect
        /// </summary>
        public virtual void Connect()
        {
        }

        #endregion

        #region Packets

        /// <summary>
        /// гет логгер
        /// </summary>
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The _packets processor.
        /// </summary>
        private IncomingDataProcessor _packetsProcessor;

        /// <summary>
        /// Процессор пакетов
        /// </summary>
        private IncomingDataProcessor PacketsProcessor
        {
            get
            {
                // Double-checked creation: the outer test avoids taking the lock on every packet,
                // and the inner test stops two threads that both saw null from creating two
                // processors.
                if (this._packetsProcessor == null)
                {
                    lock (this)
                    {
                        if (this._packetsProcessor == null)
                        {
                            this._packetsProcessor = new IncomingDataProcessor();
                        }
                    }
                }

                return this._packetsProcessor;
            }
        }

        #endregion

        /// <summary>
        /// The _connection.
        /// </summary>
        private ServerConnection _connection;

        /// <summary>
        /// Process received data
        /// </summary>
        /// <param name="recvByteCount">received byte count</param>
        /// <param name="step">data processing step</param>
        public virtual void ProcessRecievedData(int recvByteCount, DataProcessingStep step)
        {
            // During proxy handshake steps this does nothing, so the derived connector reads the
            // raw reply bytes itself; only after login starts are bytes parsed as protocol
            // packets.
            if (step == DataProcessingStep.Logging || step == DataProcessingStep.Logged)
            {
                this.PacketsProcessor.ProcessIncomingData(this.Connection.GetConnectionFormatter(), this.Connection, this.Connection.ProcessIncomingSections);
            }
        }

        /// <summary>
        /// гет адрес коннекта
        /// </summary>
        /// <param name="hostAddress">адрес хоста</param>
        /// <returns>IP адрес</returns>
        protected IPAddress GetConnectAddress(string hostAddress)
        {
            IPAddress result;

            // Determine host address
            if (!IPAddress.TryParse(hostAddress, out result))
            {
                IPHostEntry hostEntry = null;

                // Determine internet hostname (DNS)
                try
                {
                    // A failed lookup is only logged; hostEntry stays null and the code below
                    // treats it like a name with no usable address.
                    hostEntry = Dns.GetHostEntry(hostAddress);
                }
                catch (SocketException e)
                {
                    logger.Error(e);
                }

                if (hostEntry != null && hostEntry.AddressList.Length > 0)
                {
                    // Find any IPv4 address
                    foreach (IPAddress address in hostEntry.AddressList)
                    {
                        // Only the first IPv4 address is taken, so a host that resolves only to
                        // IPv6 addresses yields null.
                        if (address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            result = address;
                            break;
                        }
                    }
                }

                // On failure the error is recorded and a reconnect is started before null is
                // returned, so callers only need to stop their own work on null.
                if (result == null)
                {
                    this.Connection.SetError($"Сервер '{hostAddress}' не найден");
                    this.Connection.Reconnect();
                }
            }

            return result;
        }

        /// <summary>
        /// Отправка данных для входа
        /// </summary>
        /// <param name="appVer">
        /// The app Ver.
        /// </param>
        protected void SendLoginInfo(string appVer)
        {
            // In test mode no login packet is sent: the connection is marked Logged straight away,
            // so a test checks only that the server or proxy can be reached.
            if (this._testConnectMode)
            {
                this.Connection.ConnectionStateChanged(ConnectionState.Logged);
                this.Connection.DataProcessingStep = DataProcessingStep.Logged;
                return;
            }

            // State becomes Logging before the packet is built; Logged is set elsewhere once the
            // server answers.
            this.Connection.ConnectionStateChanged(ConnectionState.Logging);
            var dataSections = new System.Collections.Generic.List<IDataSectionResult>();

            IProtocolFormatter defaultFormatter = this.Connection.GetDefaultFormatter();
            // The login packet has two sections: CMD carries the command, version, packing,
            // language and credentials, and PARAM carries facts about this machine.
            var login = new DataSection("CMD", defaultFormatter);
            dataSections.Add(login);
            login.AddParameter("Cmd", "UserLogin");
            login.AddParameter("Ver", appVer);
            login.AddParameter("Packing", "T");
            login.AddParameter("Lang", "Ru");
            // A null name or password is sent as an empty string, so AddParameter never receives
            // null.
            login.AddParameter("Name", this.Config.UserInfo.Name ?? string.Empty);
            login.AddParameter("Pass", this.Config.UserInfo.Psw ?? string.Empty);

            var param = new DataSection("PARAM", defaultFormatter);
            dataSections.Add(param);
            param.AddParameter("Host", Dns.GetHostName());
            param.AddParameter("Addr", GetHostAddress().ToString());
            // Volume serial of drive C is sent as a decimal string, as GetVolumeSerial returns it.
            param.AddParameter("SerialNumber", this.GetVolumeSerial("C"));

            // The sections are formatted as a packet with identifier 1 and sent through the
            // connection's XOR send path, not the plain BeginSend the proxy connectors use.
            this.Connection.SendXoredPacket(defaultFormatter.FormatPacket(1, dataSections, true));
        }

        /// <summary>
        /// гет хост адрес
        /// </summary>
        /// <returns>IP адрес</returns>
        private static IPAddress GetHostAddress()
        {
            IPAddress ipv4 = null;
            IPAddress ipv6 = null;

            // Resolves the loopback literal and keeps the first IPv4 and first IPv6 address from
            // the entry.
            var hostEntry = Dns.GetHostEntry("127.0.0.1");
            foreach (var address in hostEntry.AddressList)
            {
                if (address.AddressFamily == AddressFamily.InterNetwork && ipv4 == null)
                {
                    ipv4 = address;
                }

                if (address.AddressFamily == AddressFamily.InterNetworkV6 && ipv6 == null)
                {
                    ipv6 = address;
                }
            }

            // IPv4 is preferred over IPv6; if the entry has neither family, the loopback address
            // is returned.
            return ipv4 ?? ipv6 ?? IPAddress.Loopback;
        }

        /// <summary>
        /// гет волуме серийный
        /// </summary>
        /// <param name="driveLetter">буква диска</param>
        /// <returns> Volume serial </returns>
        public string GetVolumeSerial(string driveLetter)
        {
            uint serNum = 0;
            uint maxLen = 0;
            var volLabel = new StringBuilder(256);
            uint fileSysFlags = 0;
            var fileSystemName = new StringBuilder(256);

            // Turns a drive letter into a root path, for example "C" becomes "C:\", which the
            // volume call expects.
            driveLetter = driveLetter + ":\\";
            // The call's return value is not checked, so if it fails, serNum keeps its initial 0.
            GetVolumeInformation(driveLetter, volLabel, (uint)volLabel.Capacity, ref serNum, ref maxLen, ref fileSysFlags, fileSystemName, (uint)fileSystemName.Capacity);

            // The serial goes out as an unsigned decimal, so 0x1234ABCD becomes "305441741".
            return Convert.ToString(serNum);
        }

        /// <summary>
        /// Connection & Receiving Data
        /// </summary>
        /// <param name="proxyAddress">
        /// The proxy Address.
        /// </param>
        /// <param name="proxyPort">
        /// The proxy Port.
        /// </param>
        /// <returns>
        /// Host address
        /// </returns>
        protected IPAddress ConnectAndStartRecievingData(string proxyAddress, int proxyPort)
        {
            // If the address cannot be resolved, GetConnectAddress has already set the error and
            // asked for a reconnect, so the method just returns null.
            IPAddress address = this.GetConnectAddress(proxyAddress);
            if (address == null)
            {
                return null;
            }

            // Receiving starts only when ConnectTo reports success, yet the resolved address is
            // returned either way, so callers such as DirectConnector check IsConnected
            // themselves.
            if (this.Connection.ConnectTo(address, proxyPort, !this._testConnectMode))
            {
                this.Connection.StartRecievingData();
            }

            return address;
        }
    }
}

/*
 * Tunnels to the online host through a SOCKS5 proxy in up to three rounds. The greeting offers
 * username/password or no authentication. If the proxy picks username/password, the credentials
 * are sent next. Finally a connect request for the target's IPv4 address is sent. The
 * DataProcessingStep says which reply is awaited: Sock5Initializing for the method choice,
 * Sock5Connecting for the authentication result, and Sock5Connected for the connect result. Only
 * after that last reply succeeds is the login packet sent.
 */
namespace Elrolor.Client.Communication.Core.Connectors
{
    using System;
    using System.IO;
    using System.Net;
    using System.Text;

    using Interfax.Elrolor.Communication;
    using Interfax.Elrolor.Communication.Protocols;

    internal class Sock5Connector : BaseConnector
    {
        #region Overrided members

        public override void Connect()
        {
            if (string.IsNullOrEmpty(this.Config.OnlineProxyInfo.Host) || this.Config.OnlineProxyInfo.Port == 0)
            {
                Connection.SetError("Не указан адрес SOCKS-сервера");
                Connection.DisconnectAfter(ClosingCause.ErrorDuringMessageProcessing);
                return;
            }

            // Credentials are required here even though the greeting also offers the
            // no-authentication method.
            if (string.IsNullOrEmpty(this.Config.OnlineProxyInfo.Username) || string.IsNullOrEmpty(this.Config.OnlineProxyInfo.Password))
            {
                Connection.SetError("SOCKS5: не указаны имя или пароль для авторизации");
                Connection.DisconnectAfter(ClosingCause.ErrorDuringMessageProcessing);
                return;
            }

            ConnectAndStartRecievingData(this.Config.OnlineProxyInfo.Host, this.Config.OnlineProxyInfo.Port);

            Connection.DataProcessingStep = DataProcessingStep.Sock5Initializing;

            // Greeting: version 5, then a count of 2 offered methods, then the methods themselves,
            // 0x02 (username/password) and 0x00 (none).
            byte[] buffer = new byte[] { 0x05, 0x02, 0x02, 0x00 }; // 0x00 - авторизация не требуется, 0x02 - логин и пароль 
            Connection.BeginSend(buffer);
        }

        public override void ProcessRecievedData(int recvByteCount, DataProcessingStep step)
        {
            base.ProcessRecievedData(recvByteCount, step);

            switch (step)
            {
                case DataProcessingStep.Sock5Initializing:
                    // The method reply is two bytes, version and chosen method; with fewer bytes
                    // the code waits for more data.
                    if (recvByteCount >= 2)
                    {
                        byte authMethod = Connection.Buffer[1];
                        // 0xFF means the proxy accepted none of the offered methods, so the
                        // attempt ends instead of retrying.
                        if (authMethod == 0xFF)
                        {
                            Connection.SetError("SOCKS5: доступные методы авторизации не поддерживаются");
                            Connection.DisconnectAfter(ClosingCause.LoginRejected);
                        }
                        else
                        {
                            Connection.CutFirstItem(2);
                            // Only a choice of 0x02 triggers the credential round; any other
                            // accepted method goes straight to the connect request.
                            if (authMethod == 0x02)
                            {
                                Connection.DataProcessingStep = DataProcessingStep.Sock5Connecting;

                                byte[] username = new ASCIIEncoding().GetBytes(this.Config.OnlineProxyInfo.Username);
                                byte[] password = new ASCIIEncoding().GetBytes(this.Config.OnlineProxyInfo.Password);
                                // Credential layout: sub-version 0x01, name length, name, password
                                // length, password, so "user" and "pw" give 3+4+2 = 9 bytes. Each
                                // length is written as one byte, so values longer than 255 ASCII
                                // bytes do not fit in that field.
                                byte[] buffer = new byte[3 + username.Length + password.Length];
                                using (BinaryWriter wr = new BinaryWriter(new MemoryStream(buffer)))
                                {
                                    wr.Write((byte)0x01);
                                    wr.Write((byte)username.Length);
                                    wr.Write(username);
                                    wr.Write((byte)password.Length);
                                    wr.Write(password);
                                }
                                Connection.BeginSend(buffer);
                            }
                            else 
                            {
                                this.SendSock5ConnectCommand();
                            }
                        }
                    }
                    break;
                case DataProcessingStep.Sock5Connected:
                    // The connect reply for an IPv4 address is 10 bytes: version, status,
                    // reserved, address type, four address bytes and a two-byte port.
                    if (recvByteCount >= 10)
                    {
                        // Status 0x00 means success; the whole 10-byte reply is then cut so that
                        // only server data remains.
                        if (Connection.Buffer[1] != 0x00)
                        {
                            Connection.SetError("SOCKS5: запрос на соединение отвергнут");
                            if (!_testConnectMode)
                            {
                                Connection.Reconnect();
                            }
                        }
                        else
                        {
                            Connection.CutFirstItem(10);
                            Connection.DataProcessingStep = DataProcessingStep.Logging;
                            SendLoginInfo(this._appVer);
                        }
                    }
                    break;
                case DataProcessingStep.Sock5Connecting:
                    if (recvByteCount >= 2)
                    {
                        // The authentication reply is two bytes, and a second byte of 0x00 means
                        // the credentials were accepted.
                        if (Connection.Buffer[1] != 0x00)
                        {
                            Connection.SetError("SOCKS5: Неверная авторизация");
                            if (!_testConnectMode)
                            {
                                Connection.Reconnect();
                            }
                        }
                        else
                        {
                            Connection.CutFirstItem(2);
                            this.SendSock5ConnectCommand();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// The send sock 5 connect command.
        /// </summary>
        private void SendSock5ConnectCommand()
        {
            // The step is set before the request goes out, so the reply is handled by the
            // Sock5Connected branch.
            Connection.DataProcessingStep = DataProcessingStep.Sock5Connected;

            // Request layout: version 5, command 1 (connect), reserved 0, address type 1 (IPv4),
            // four address bytes and a two-byte port; 4+4+2 = 10 bytes.
            byte[] buffer = new byte[10];
            using (BinaryWriter wr = new BinaryWriter(new MemoryStream(buffer)))
            {
                wr.Write((byte)0x05);
                wr.Write((byte)0x01);
                wr.Write((byte)0x00);
                wr.Write((byte)0x01);
                Connection.LastConnectAddress = GetConnectAddress(this.Config.OnlineHostInfo.Host);
                if (Connection.LastConnectAddress == null)
                {
                    // If the target cannot be resolved, nothing is sent; GetConnectAddress has
                    // already set the error and asked for a reconnect.
                    return;
                }

                byte[] bytes = Connection.LastConnectAddress.GetAddressBytes();
                wr.Write(bytes);
                // The port is converted to network byte order before BinaryWriter writes it, as in
                // the SOCKS4 request.
                short hostPort = IPAddress.HostToNetworkOrder((short)this.Config.OnlineHostInfo.Port);
                wr.Write(hostPort);
            }
            Connection.BeginSend(buffer);   
        }

        #endregion
    }
}

/*
 * Tunnels to the online host through a SOCKS4 proxy. Connect opens the socket to the proxy,
 * resolves the target to an IPv4 address and sends a 9-byte request. The 8-byte reply in the
 * Sock4Connecting step either starts the login or reports a rejection.
 */
namespace Elrolor.Client.Communication.Core.Connectors
{
    using System;
    using System.IO;
    using System.Net;

    using Interfax.Elrolor.Communication;
    using Interfax.Elrolor.Communication.Protocols;

    internal class Sock4Connector : BaseConnector
    {
        #region Overrided methods

        public override void Connect()
        {
            if (string.IsNullOrEmpty(this.Config.OnlineProxyInfo.Host) || this.Config.OnlineProxyInfo.Port == 0)
            {
                Connection.SetError("Не указан адрес SOCKS-сервера");
                Connection.DisconnectAfter(ClosingCause.LoginRejected);
                return;
            }

            ConnectAndStartRecievingData(this.Config.OnlineProxyInfo.Host, this.Config.OnlineProxyInfo.Port);

            Connection.DataProcessingStep = DataProcessingStep.Sock4Connecting;

            // Request layout: version 4, command 1 (connect), two-byte port, four-byte IPv4
            // address and a zero byte that ends an empty user id; 1+1+2+4+1 = 9 bytes.
            byte[] buffer = new byte[9];
            using (BinaryWriter wr = new BinaryWriter(new MemoryStream(buffer)))
            {
                wr.Write((byte)4);
                wr.Write((byte)1);
                // BinaryWriter writes little-endian, and HostToNetworkOrder swaps the bytes on
                // little-endian hosts, so port 8080 (0x1F90) goes out as 1F 90 in network order.
                short hostPort = IPAddress.HostToNetworkOrder((short)this.Config.OnlineHostInfo.Port);
                wr.Write(hostPort);
                Connection.LastConnectAddress = GetConnectAddress(this.Config.OnlineHostInfo.Host);
                if (Connection.LastConnectAddress == null)
                {
                    // If the target cannot be resolved, nothing is sent; GetConnectAddress has
                    // already recorded the error and asked for a reconnect.
                    return;
                }

                wr.Write(Connection.LastConnectAddress.GetAddressBytes());
                wr.Write((byte)0);
            }
            Connection.BeginSend(buffer);
        }

        public override void ProcessRecievedData(int recvByteCount, DataProcessingStep step)
        {
            base.ProcessRecievedData(recvByteCount, step);

            switch (step)
            {
                case DataProcessingStep.Sock4Connecting:
                    // Fewer than 8 bytes means the reply is incomplete, so nothing happens until
                    // more data arrives.
                    if (recvByteCount >= 8)
                    {
                        // The second reply byte is the status, and 0x5A means the request was
                        // granted; any other value counts as a rejection.
                        if (Connection.Buffer[1] != 0x5A)
                        {
                            Connection.SetError("SOCKS4: запрос на соединение отвергнут");
                            if (!_testConnectMode)
                            {
                                Connection.Reconnect();    
                            }
                        }
                        else
                        {
                            Connection.CutFirstItem(8);
                            Connection.DataProcessingStep = DataProcessingStep.Logging;
                            this.SendLoginInfo(this._appVer);
                        }
                    }
                    break;
            }
        }

        #endregion
    }
}

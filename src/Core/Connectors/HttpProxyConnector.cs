/*
 * Tunnels to the online host through an HTTP proxy. Connect opens the socket to the proxy, sets
 * the HttpProxyConnecting step and sends a CONNECT request. The first reply in that step decides
 * whether to strip the proxy's answer and log in, or to report the reply as an error.
 */
namespace Elrolor.Client.Communication.Core.Connectors
{
    using System;
    using System.Text;

    using Interfax.Elrolor.Communication;
    using Interfax.Elrolor.Communication.Protocols;

    internal class HttpProxyConnector : BaseConnector
    {
        #region Overrides

        public override void Connect()
        {
            if (string.IsNullOrEmpty(this.Config.OnlineProxyInfo.Host) || this.Config.OnlineProxyInfo.Port == 0)
            {
                Connection.SetError("Не указан адрес HTTP прокси-сервера");
                Connection.DisconnectAfter(ClosingCause.LoginRejected);
                return;
            }

            // The result of the connect is not checked; the step and the CONNECT request below
            // follow regardless of whether a socket came up.
            ConnectAndStartRecievingData(this.Config.OnlineProxyInfo.Host, this.Config.OnlineProxyInfo.Port);

            Connection.DataProcessingStep = DataProcessingStep.HttpProxyConnecting;

            // For host "srv" and port 8000, this sends "CONNECT srv:8000 HTTP/1.0" followed by a
            // blank line, with the platform newline as the line end.
            string command = string.Format(
                "CONNECT {0}:{1} HTTP/1.0{2}{2}",
                this.Config.OnlineHostInfo.Host,
                this.Config.OnlineHostInfo.Port,
                Environment.NewLine);

            Connection.BeginSend(new UTF8Encoding().GetBytes(command));
        }

        public override void ProcessRecievedData(int recvByteCount, DataProcessingStep step)
        {
            base.ProcessRecievedData(recvByteCount, step);

            switch (step)
            {
                case DataProcessingStep.HttpProxyConnecting:
                    {
                        string response = Connection.GetDefaultFormatter().Encoding.GetString(Connection.Buffer, 0, recvByteCount);
                        // Any reply containing both "HTTP/1." and "200" counts as success, for
                        // example "HTTP/1.0 200 Connection established".
                        if (response.Contains("HTTP/1.") && response.Contains("200"))
                        {
                            // The proxy's reply is removed from the buffer so that only server
                            // data remains when packet processing starts in the Logging step.
                            Connection.CutFirstItem(response.Length);
                            Connection.DataProcessingStep = DataProcessingStep.Logging;
                            SendLoginInfo(this._appVer);
                        }
                        else
                        {
                            Connection.SetError("HTTPPROXY: " + response);
                            // In test mode the error stays set and no reconnect is started, so a
                            // test reports the proxy's answer instead of looping.
                            if (!this._testConnectMode)
                            {
                                Connection.Reconnect();    
                            }
                        }
                    }

                    break;
            }
        }

        #endregion
    }
}

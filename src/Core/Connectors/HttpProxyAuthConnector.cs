/*
 * Works like the plain HTTP proxy connector but adds Basic proxy credentials to the CONNECT
 * request. It inherits the reply handling that waits for a 200 answer and then logs in.
 */
namespace Elrolor.Client.Communication.Core.Connectors
{
    using System.Net;
    using System.Text;

    using Interfax.Elrolor.Communication;
    using Interfax.Elrolor.Communication.Protocols;

    internal class HttpProxyAuthConnector : HttpProxyConnector
    {
        #region Overrides

        public override void Connect()
        {
            // A missing proxy host or a port of 0 ends the attempt with an error before any socket
            // is opened.
            if (string.IsNullOrEmpty(this.Config.OnlineProxyInfo.Host) || this.Config.OnlineProxyInfo.Port == 0)
            {
                Connection.SetError("Не указан адрес HTTP прокси-сервера");
                Connection.DisconnectAfter(ClosingCause.LoginRejected);
                return;
            }

            if (string.IsNullOrEmpty(this.Config.OnlineProxyInfo.Username) || string.IsNullOrEmpty(this.Config.OnlineProxyInfo.Password))
            {
                Connection.SetError("HTTPS AUTH: не указаны имя или пароль для авторизации");
                Connection.DisconnectAfter(ClosingCause.LoginRejected);
                return;
            }

            // Basic authentication joins name and password with a colon, so a colon inside either
            // one would make the server split them in the wrong place; such values are rejected.
            if (this.Config.OnlineProxyInfo.Username.Contains(":") || this.Config.OnlineProxyInfo.Password.Contains(":"))
            {
                Connection.SetError("HTTPS AUTH: некорректные имя или пароль для авторизации");
                Connection.DisconnectAfter(ClosingCause.LoginRejected);
                return;
            }

            ConnectAndStartRecievingData(this.Config.OnlineProxyInfo.Host, this.Config.OnlineProxyInfo.Port);

            Connection.DataProcessingStep = DataProcessingStep.HttpProxyConnecting;

            // For user "u" and password "p", the header line becomes "Proxy-Authorization: Basic
            // dTpw", the Base64 of the UTF-8 bytes of "u:p".
            string auth = this.Config.OnlineProxyInfo.Username + ":" + this.Config.OnlineProxyInfo.Password;
            var authBytes = new UTF8Encoding().GetBytes(auth);
            string command = string.Format(
                "CONNECT {0}:{1} HTTP/1.0{3}Proxy-Authorization: Basic {2}{3}{3}",
                this.Config.OnlineHostInfo.Host,
                this.Config.OnlineHostInfo.Port,
                System.Convert.ToBase64String(authBytes),
                System.Environment.NewLine);

            Connection.BeginSend(new UTF8Encoding().GetBytes(command));
        }

        #endregion
    }
}

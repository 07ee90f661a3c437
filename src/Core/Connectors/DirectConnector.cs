/*
 * Connects straight to the online host with no proxy, records the address used and, only if the
 * socket connected, moves to the Logging step and sends the login packet.
 */
namespace Elrolor.Client.Communication.Core.Connectors
{
    internal class DirectConnector : BaseConnector
    {
        #region Concrete overrides

        /// <inheritdoc />
        public override void Connect()
        {
            Connection.LastConnectAddress = this.ConnectAndStartRecievingData(this.Config.OnlineHostInfo.Host, this.Config.OnlineHostInfo.Port);
            if (Connection.IsConnected())
            {
                Connection.DataProcessingStep = DataProcessingStep.Logging;
                this.SendLoginInfo(this._appVer);
            }
        }

        #endregion
    }
}

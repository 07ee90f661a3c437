namespace Elrolor.Client.Communication
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// The ConnectionInfo interface.
    /// </summary>
    public interface IConnectionInfo : ICloneable, IXmlSerializable
    {
        /// <summary>
        /// Gets or sets the user info
        /// </summary>
        IUserInfo UserInfo { get; set; }

        /// <summary>
        /// Gets or sets the configuration host info
        /// </summary>
        ITCPInfo ConfigurationHostInfo { get; set; }

        /// <summary>
        /// Gets or sets the ondemand proxy info
        /// </summary>
        IProxySettings OndemandProxyInfo { get; set; }

        /// <summary>
        /// Gets or sets the online proxy info
        /// </summary>
        IProxySettings OnlineProxyInfo { get; set; }

        /// <summary>
        /// Gets or sets the online host info
        /// </summary>
        ITCPInfo OnlineHostInfo { get; set; }

        /// <summary>
        /// Gets or sets the OnDemand host info
        /// </summary>
        ITCPInfo OnDemandHostInfo { get; set; }
    }
}

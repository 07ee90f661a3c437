namespace Elrolor.Client.Communication
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// The ProxySettings interface.
    /// </summary>
    [XmlRoot("Proxy")]
    public interface IProxySettings : ICloneable, IXmlSerializable
    {
        #region Properties

        /// <summary>
        /// Gets or sets the gate type
        /// </summary>
        /// <value>
        /// The gate type.
        /// </value>
        [XmlElement("GateType")]
        TCPGateType GateType { get; set; }

        /// <summary>
        /// Gets or sets the host
        /// </summary>
        /// <value>
        /// The host.
        /// </value>
        [XmlElement("Host")]
        string Host { get; set; }

        /// <summary>
        /// Gets or sets the port
        /// </summary>
        /// <value>
        /// The port.
        /// </value>
        [XmlElement("Port")]
        int Port { get; set; }

        /// <summary>
        /// Gets or sets the username
        /// </summary>
        /// <value>
        /// The username.
        /// </value>
        [XmlElement("Username")]
        string Username { get; set; }

        /// <summary>
        /// Gets or sets the password
        /// </summary>
        /// <value>
        /// The password.
        /// </value>
        [XmlElement("Password")]
        string Password { get; set; }

        /// <summary>
        /// Gets a value indicating whether use authorization
        /// </summary>
        [XmlIgnore]
        bool UseAuthorization { get; }

        #endregion
    }
}

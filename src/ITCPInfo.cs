namespace Elrolor.Client.Communication
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// The TCPInfo interface.
    /// </summary>
    public interface ITCPInfo : ICloneable, IXmlSerializable
    {
        #region Properties

        /// <summary>
        /// Gets or sets the name
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [XmlAttribute("name")]
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the host
        /// </summary>
        /// <value>
        /// The host.
        /// </value>
        [XmlElement("host")]
        string Host { get; set; }

        /// <summary>
        /// Gets or sets the port
        /// </summary>
        /// <value>
        /// The port.
        /// </value>
        [XmlElement("port")]
        int Port { get; set; }

        /// <summary>
        /// Gets or sets the firewall timeout
        /// </summary>
        /// <value>
        /// The firewall timeout.
        /// </value>
        [XmlElement("FirewallTimeout")]
        int FirewallTimeout { get; set; }

        /// <summary>
        /// Gets or sets the proto
        /// </summary>
        /// <value>
        /// The proto.
        /// </value>
        [XmlElement("proto")]
        TCPInfoProto Proto { get; set; }

        #endregion
    }
}

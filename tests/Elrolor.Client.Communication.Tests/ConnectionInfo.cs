/*
 * Holds in-memory implementations of the connection interfaces, with ConnectionInfo.For filling
 * only the user and the online host and proxy. Every class derives from Settings, which gives
 * cloning as a shallow member copy.
 */
namespace Elrolor.Client.Communication.Tests
{
    using System;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// The connection settings the terminal hands to the library: the online host, the user and the proxy.
    /// </summary>
    internal sealed class ConnectionInfo : Settings, IConnectionInfo
    {
        public IUserInfo UserInfo { get; set; }

        public ITCPInfo ConfigurationHostInfo { get; set; }

        public IProxySettings OndemandProxyInfo { get; set; }

        public IProxySettings OnlineProxyInfo { get; set; }

        public ITCPInfo OnlineHostInfo { get; set; }

        public ITCPInfo OnDemandHostInfo { get; set; }

        /// <summary>
        /// ConfigurationHostInfo, OnDemandHostInfo and OndemandProxyInfo stay null, and the
        /// TcpInfo's Name, FirewallTimeout and Proto keep their defaults. With no proxy given,
        /// OnlineProxyInfo is null. User and password have defaults, so callers can pass only host
        /// and port.
        /// </summary>
        public static ConnectionInfo For(string host, int port, string user = "ivan", string password = "secret", ProxySettings proxy = null)
        {
            return new ConnectionInfo
            {
                UserInfo = new UserInfo { Name = user, Psw = password },
                OnlineHostInfo = new TcpInfo { Host = host, Port = port },
                OnlineProxyInfo = proxy
            };
        }
    }

    internal sealed class UserInfo : Settings, IUserInfo
    {
        public string Name { get; set; }

        public string Psw { get; set; }

        public bool IsValid()
        {
            // Only Name decides validity, so an empty password still passes.
            return !string.IsNullOrEmpty(this.Name);
        }
    }

    internal sealed class TcpInfo : Settings, ITCPInfo
    {
        public string Name { get; set; }

        public string Host { get; set; }

        public int Port { get; set; }

        public int FirewallTimeout { get; set; }

        public TCPInfoProto Proto { get; set; }
    }

    internal sealed class ProxySettings : Settings, IProxySettings
    {
        public TCPGateType GateType { get; set; }

        public string Host { get; set; }

        public int Port { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public bool UseAuthorization
        {
            // Authorization is used whenever Username is set, whatever Password holds.
            get { return !string.IsNullOrEmpty(this.Username); }
        }
    }

    /// <summary>
    /// What every settings part is besides its values: the terminal clones them and keeps them as XML.
    /// </summary>
    internal abstract class Settings : ICloneable, IXmlSerializable
    {
        public object Clone()
        {
            // Fields are copied shallowly, so a cloned ConnectionInfo shares its UserInfo, host
            // and proxy objects with the original.
            return this.MemberwiseClone();
        }

        public XmlSchema GetSchema()
        {
            // IXmlSerializable expects GetSchema to return null.
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            throw new NotSupportedException();
        }

        public void WriteXml(XmlWriter writer)
        {
            throw new NotSupportedException();
        }
    }
}

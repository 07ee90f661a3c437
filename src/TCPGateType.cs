namespace Elrolor.Client.Communication
{
    using System.ComponentModel;

    /// <summary>
    /// The TCP gate type enumeration.
    /// </summary>
    public enum TCPGateType
    {
        /// <summary>
        /// No gate
        /// </summary>
        [Description("none")]
        gtNone,

        /// <summary>
        /// HTTP proxy
        /// </summary>
        [Description("HTTPS")]
        gtHTTPS,

        /// <summary>
        /// SOCKS proxy
        /// </summary>
        [Description("SOCKS")]
        gtSOCKS
    }
}

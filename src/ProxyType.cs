namespace Elrolor.Client.Communication
{
    /// <summary>
    /// The proxy types enumeration.
    /// </summary>
    public enum ProxyType
    {
        /// <summary>
        /// No proxy
        /// </summary>
        None,

        /// <summary>
        /// SOCKS4
        /// </summary>
        Socks4,

        /// <summary>
        /// SOCKS5
        /// </summary>
        Socks5,

        /// <summary>
        /// HTTPS
        /// </summary>
        Https,

        /// <summary>
        /// HTTPS with authorization
        /// </summary>
        HttpsAuth
    }
}

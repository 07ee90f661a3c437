namespace Elrolor.Client.Communication.Core.Connectors
{
    /// <summary>
    /// The connection config.
    /// </summary>
    internal class ConnectionConfig
    {
        /// <summary>
        /// Gets or sets the host address
        /// </summary>
        /// <value>
        /// The host address.
        /// </value>
        public string HostAddress { get; set; }

        /// <summary>
        /// Gets or sets the host port
        /// </summary>
        public int HostPort { get; set; }

        /// <summary>
        /// Gets or sets the proxy address
        /// </summary>
        /// <value>
        /// The proxy address.
        /// </value>
        public string ProxyAddress { get; set; }

        /// <summary>
        /// Gets or sets the proxy port
        /// </summary>
        public int ProxyPort { get; set; }

        /// <summary>
        /// Gets or sets the proxy name
        /// </summary>
        public string ProxyName { get; set; }

        /// <summary>
        /// Gets or sets the proxy password
        /// </summary>
        /// <value>
        /// The proxy password.
        /// </value>
        public string ProxyPassword { get; set; }

        /// <summary>
        /// Gets or sets the login name
        /// </summary>
        /// <value>
        /// The login name.
        /// </value>
        public string LoginName { get; set; }

        /// <summary>
        /// Gets or sets the login password
        /// </summary>
        /// <value>
        /// The login password.
        /// </value>
        public string LoginPassword { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to use proxy timeout
        /// </summary>
        public bool UseProxyTimeout { get; set; }

        /// <summary>
        /// Gets or sets the proxy timeout
        /// </summary>
        public int ProxyTimeout { get; set; }
    }
}

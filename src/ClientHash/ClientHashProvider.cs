namespace Elrolor.Client.Communication.ClientHash
{
    using System;

    /// <summary>
    /// The client hash provider.
    /// </summary>
    public static class ClientHashProvider
    {
        /// <summary>
        /// The _has hvalue.
        /// </summary>
        private static readonly Lazy<string> _hahValue = new Lazy<string>(() => HardwareHash.Default.Calculate());

        /// <summary>
        /// Gets the client hash.
        /// </summary>
        /// <value>
        /// The client hash.
        /// </value>
        public static string ClientHash
        {
            get
            {
                return _hahValue.Value;
            }
        }
    }
}

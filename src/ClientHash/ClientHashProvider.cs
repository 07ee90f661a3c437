namespace Elrolor.Client.Communication.ClientHash
{
    using System;

    /// <summary>
    /// The client hash provider.
    /// </summary>
    public static class ClientHashProvider
    {
        /// <summary>
        /// The _hashValue.
        /// </summary>
        private static readonly Lazy<string> _hashValue = new Lazy<string>(() => HardwareHash.Default.Calculate());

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
                // The hash is computed once per process and then reused. If the first computation
                // throws, Lazy rethrows the same exception on every later read.
                return _hashValue.Value;
            }
        }
    }
}

namespace Elrolor.Client.Communication
{
    /// <summary>
    /// The TCP info protocol enumeration.
    /// </summary>
    public enum TCPInfoProto
    {
        /// <summary>
        /// The Http.
        /// </summary>
        http,

        /// <summary>
        /// The nettcp.
        /// </summary>
        nettcp,

        /// <summary>
        /// The custom.
        /// </summary>
        custom
    }
}

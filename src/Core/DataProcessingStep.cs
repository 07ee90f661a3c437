namespace Elrolor.Client.Communication.Core
{
    /// <summary>
    /// дата процессинг степ
    /// </summary>
    public enum DataProcessingStep
    {
        /// <summary>
        /// разконнект
        /// </summary>
        Disconnected = 0xFF,

        /// <summary>
        /// войд
        /// </summary>
        Logged = 0x01,

        /// <summary>
        /// входит
        /// </summary>
        Logging = 0x00,

        /// <summary>
        /// с хттп прокси
        /// </summary>
        HttpProxyConnecting = 0x60,

        /// <summary>
        /// коннект сокс 4
        /// </summary>
        Sock4Connecting = 0x40,

        /// <summary>
        /// сок5 инизиализинг
        /// </summary>
        Sock5Initializing = 0x50,

        /// <summary>
        /// сок5 коннектинг
        /// </summary>
        Sock5Connecting = 0x52,

        /// <summary>
        /// сок5 Конект
        /// </summary>
        Sock5Connected = 0x51
    }
}

namespace Elrolor.Client.Communication.Core
{
    /// <summary>
    /// внутренний стейт коннекшн
    /// </summary>
    internal enum ConnectionState : byte
    {
        /// <summary>
        /// подключен
        /// </summary>
        Connected = 0,

        /// <summary>
        /// входит
        /// </summary>
        Logging = 1,

        /// <summary>
        /// залогинен
        /// </summary>
        Logged = 2,

        /// <summary>
        /// нет соеденения
        /// </summary>
        Disconnected = 3
    }
}

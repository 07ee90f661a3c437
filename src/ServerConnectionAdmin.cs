namespace Elrolor.Client.Communication
{
    /// <summary>
    /// коннекшен админ
    /// </summary>
    public delegate void ConnectionAdminErrorsHandler(string[] errors);

    /// <summary>
    /// стейт для коннекшен админ
    /// </summary>
    public delegate void ConnectionAdminStateChangedHandler(ServerConnectionAdmin admin);
}

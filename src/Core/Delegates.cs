namespace Elrolor.Client.Communication.Core
{
    /// <summary>
    /// действие без параметров
    /// </summary>
    internal delegate void Action();

    /// <summary>
    /// обработка данных сессии
    /// </summary>
    /// <param name="data">данные сессии</param>
    internal delegate void DataProcessing(ServerSessionData data);
}

namespace Elrolor.Client.Communication
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// серверная сессия
    /// </summary>
    public interface IServerSession : IDisposable
    {
        /// <summary>
        /// ивент коннекта
        /// </summary>
        event DoServerSessionHandler OnConnect;

        /// <summary>
        /// ивент дисконнекта
        /// </summary>
        event DoServerSessionHandler OnDisconnect;

        /// <summary>
        /// ивент дата
        /// </summary>        
        event DoServerSessionHandler OnData;

        /// <summary>
        /// ивент ошибки
        /// </summary>
        event DoServerSessionHandler OnError;

        /// <summary>
        /// ивент бульк данных
        /// </summary>
        event DoServerSessionHandler OnDataBulk;

        /// <summary>
        /// Gets or sets the owner snapshot ID
        /// </summary>
        int? OwnerSnapshotID { get; set; }

        /// <summary>
        /// Gets или sets the alias
        /// </summary>
        string Alias { get; set; }

        /// <summary>
        /// Gets the error text
        /// </summary>
        string ErrorText { get; }

        /// <summary>
        /// Gets the params
        /// </summary>
        ServerSessionParams Params { get; }

        /// <summary>
        /// Gets или sets the data
        /// </summary>
        ServerSessionData Data { get; set; }

        /// <summary>
        /// Gets или sets a value indicating whether is bulk session
        /// </summary>
        bool IsBulkSession { get; set; }

        /// <summary>
        /// Gets a value indicating whether has subsribers
        /// </summary>
        bool HasSubsribers { get; }

        /// <summary>
        /// Gets a value indicating whether is connected
        /// </summary>
        bool IsConnected { get; }

        /// <summary>
        /// коннект сессии
        /// </summary>
        void Connect();

        /// <summary>
        /// дисконнект сессии
        /// </summary>
        void Disconnect();

        /// <summary>
        /// гет индексов строки для кепитал
        /// </summary>
        /// <param name="iss">
        /// The iss.
        /// </param>
        /// <param name="iisIndex">
        /// The iis Index.
        /// </param>
        /// <returns>
        /// индексы строки
        /// </returns>
        int? GetRowIndexForIss(string iss, int iisIndex);

        /// <summary>
        /// Записать комманду запроса в очередь
        /// </summary>
        /// <param name="queryName">название запроса</param>
        void Query(string queryName);

        /// <summary>
        /// Записать комманду запроса в очередь
        /// </summary>
        /// <param name="queryName">название запроса</param>
        /// <param name="columns">коллекция дата колумн</param>
        void Query(string queryName, List<DataColumn> columns);

        /// <summary>
        /// гет индекса сессионной колонки
        /// </summary>
        /// <param name="name">
        /// The name.
        /// </param>
        /// <returns>
        /// индекс колонки
        /// </returns>
        int GetSessionColumnIndex(string name);

        /// <summary>
        /// Записать комманду запроса бульк подзапроса в очередь
        /// </summary>
        /// <param name="subQueryName">название запроса</param>
        void SubQuery(string subQueryName);

        /// <summary>
        /// Get bulk instrument subscr & shift
        /// </summary>
        /// <param name="issId">Instrument id</param>
        /// <param name="subscrLevel"> subscr Level.</param>
        /// <param name="timeShift"> Time Shift.</param>
        /// <returns>sucess=true</returns>
        bool GetBulkInstrumentSubscrAndShift(int issId, out string subscrLevel, out string timeShift);
    }
}

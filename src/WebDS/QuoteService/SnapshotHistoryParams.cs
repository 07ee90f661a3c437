/*
 * Holds the settings of one history request as settable auto-properties behind IHistoryParams;
 * nothing is checked, so a StartTime after EndTime or a null Fields array is stored as given.
 */
namespace Elrolor.Client.Communication.WebDS.QuoteService
{
    using System;
    using Elrolor.Busines.Model;

    /// <summary>
    /// Parameters of a quote (snapshot) history request.
    /// </summary>
    public class SnapshotHistoryParams : IHistoryParams
    {
        public string[] Fields { get; set; }
        public long IdIss { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public RequestFrequency Frequence { get; set; }
        public MarketDataQuerySource QuerySource { get; set; }
        public string SymbolName { get; set; }
        public bool FilterBydates { get; set; }
    }
}

namespace Elrolor.Client.Communication.WebDS.QuoteService
{
    using System;
    using Elrolor.Busines.Model;

    /// <summary>
    /// A history request: Freq 0 in QuerySettings asks for trades, any other value for quotes.
    /// </summary>
    public class HistoryQuery
    {
        public MarketDataQuerySettings QuerySettings { get; set; }
        public long IssId { get; set; }
        public string[] Fields { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public string SymbolName { get; set; }
    }
}

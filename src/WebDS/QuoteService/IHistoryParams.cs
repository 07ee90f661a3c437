/*
 * Parameters for a history request: Fields, IdIss, a StartTime to EndTime range, a Frequence, a
 * QuerySource and a SymbolName.
 */
namespace Elrolor.Client.Communication.WebDS.QuoteService
{
    using System;
    using Elrolor.Busines.Model;

    public interface IHistoryParams
    {
        string[] Fields { get; set; }
        long IdIss { get; set; }
        DateTime StartTime { get; set; }
        DateTime EndTime { get; set; }
        RequestFrequency Frequence { get; set; }
        MarketDataQuerySource QuerySource { get; set; }
        string SymbolName { get; set; }
    }
}

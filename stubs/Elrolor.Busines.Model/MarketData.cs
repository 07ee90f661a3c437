// Stand-in for the maker's business-model assembly (Elrolor.Busines.Model): one row of market-data history.
namespace Elrolor.Busines.Model
{
    using System.Collections.Generic;

    /// <summary>
    /// One history row: its values by field name.
    /// </summary>
    public class MarketData
    {
        public Dictionary<string, object> Values { get; set; }
    }
}

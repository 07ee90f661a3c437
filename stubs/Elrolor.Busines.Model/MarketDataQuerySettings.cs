// Stand-in for the maker's business-model assembly (Elrolor.Busines.Model): the settings of a history query.
namespace Elrolor.Busines.Model
{
    using System.Globalization;

    public class MarketDataQuerySettings
    {
        /// <summary>
        /// Seconds per bar; 0 asks for trades.
        /// </summary>
        public int Freq { get; set; }

        public string AsQueryString()
        {
            return "freq=" + this.Freq.ToString(CultureInfo.InvariantCulture);
        }
    }
}

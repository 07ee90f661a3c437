namespace Elrolor.Client.Communication.WebDS.MarketOfficialResultsService
{
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void GetHeaderInfo2CompletedEventHandler(object sender, GetHeaderInfo2CompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void GetHeaderInfoCompletedEventHandler(object sender, GetHeaderInfoCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void GetQuotesByIssCompletedEventHandler(object sender, GetQuotesByIssCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void GetQuotesCompletedEventHandler(object sender, GetQuotesCompletedEventArgs e);

    [System.SerializableAttribute()]
    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.provider.example/Elrolor7Services/MarketOfficialResults")]
    public enum MarketsEnum
    {
        MicexShares,
        MicexCurrency,
        RtsShares,

        MicexCorporateBonds,

        MicexGovermentBonds,

        AdrGdr
    }

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void PreviousSessionDateCompletedEventHandler(object sender, PreviousSessionDateCompletedEventArgs e);
}

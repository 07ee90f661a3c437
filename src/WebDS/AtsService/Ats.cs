namespace Elrolor.Client.Communication.WebDS.AtsService
{
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    [GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    public delegate void GetAtsDataCompletedEventHandler(object sender, GetAtsDataCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    public delegate void GetAtsGuideCompletedEventHandler(object sender, GetAtsGuideCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    public delegate void GetAtsGuideExCompletedEventHandler(object sender, GetAtsGuideExCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    public delegate void GetElasticBidAskDataCompletedEventHandler(object sender, GetElasticBidAskDataCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    public delegate void GetHubForecastEndDateCompletedEventHandler(object sender, GetHubForecastEndDateCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    public delegate void GetVsvgoDataCompletedEventHandler(object sender, GetVsvgoDataCompletedEventArgs e);

    [System.SerializableAttribute()]
    [GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.provider.example/Elrolor7Services/Ats")]
    public enum ElasticBidAskResultCode
    {
        Success = 0,
        Error = 1,
    }    
}

namespace Elrolor.Client.Communication.WebDS.AtsService
{
    using System;
    using System.CodeDom.Compiler;
    using System.Web.Services;
    using System.Xml.Serialization;


    [SerializableAttribute()]
    [GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [XmlTypeAttribute(Namespace = "http://services.provider.example/Elrolor7Services/Ats")]
    public enum PwrEntityEmum
    {
        Unknown,
        PriceZone,
        Ues,
        Region,
        Company,
        Station,
        Rgu,
        Node,
        Hub,
        StationType,
        EES,
        Town,
        ZSP
    }
    
    [SerializableAttribute()]
    [GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [XmlTypeAttribute(Namespace = "http://services.provider.example/Elrolor7Services/Ats")]
    public enum PwrStepEnum
    {
        Summary,
        Hour,
        Day,
        Week,
        Month,
        Quarter,
        Year,
    }
    
    [SerializableAttribute()]
    [GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [XmlTypeAttribute(Namespace = "http://services.provider.example/Elrolor7Services/Ats")]
    public enum PwrSubscription
    {
        NoSubscription,

        Active,

        Demo,
    }

    [SerializableAttribute()]
    [GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [XmlTypeAttribute(Namespace = "http://services.provider.example/Elrolor7Services/Ats")]
    public enum VsvgoQueryResultCode
    {
        Success = 0,

        Error = 1,
    }

    public interface IAtsReference
    {
        string[] GetReferences(PwrEntityEmum entity);
    }
}

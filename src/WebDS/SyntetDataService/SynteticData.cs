namespace Elrolor.Client.Communication.WebDS.SyntetDataService
{
    using System;
    using System.CodeDom.Compiler;
    using System.Web.Services;
    using System.Xml.Serialization;


    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void GetInfoCompletedEventHandler(object sender, GetInfoCompletedEventArgs e);

    [SerializableAttribute()]
    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [XmlTypeAttribute(Namespace = "http://services.provider.example/Elrolor7Services/SyntetDataService")]
    public enum SyntetQueryResultCode
    {
        Ok = 0,

        InternalError = 1,

        NoContent = 2,
    }

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public class GetInfoCompletedEventArgs : System.EventArgs { }
}

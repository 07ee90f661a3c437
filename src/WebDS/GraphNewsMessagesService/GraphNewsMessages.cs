namespace Elrolor.Client.Communication.WebDS.GraphNewsMessagesService
{
    using System;
    using System.CodeDom.Compiler;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void LoadNewsByRtsCodeCompletedEventHandler(object sender, LoadNewsByRtsCodeCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void LoadNewsCompletedEventHandler(object sender, LoadNewsCompletedEventArgs e);

    [SerializableAttribute()]
    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [XmlTypeAttribute(Namespace = "http://services.provider.example/Elrolor7Services/GraphNewsMessages")]
    public enum MessageSpecialEnum
    {
        Regular = 0,

        CR = 1,

        FL = 2,

        MN = 3,

        UR = 4,
    }

    [SerializableAttribute()]
    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [XmlTypeAttribute(Namespace = "http://services.provider.example/Elrolor7Services/GraphNewsMessages")]
    [FlagsAttribute()]
    public enum LoadNewsParams
    {
        None = 1,
        Headline = 2,
        Slugline = 4,
        Special = 8,
        Codes = 16,
        ContentType = 32,
        ContentBody = 64,
        All = 128,
    }

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public class LoadNewsByRtsCodeCompletedEventArgs : System.EventArgs { }

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public class LoadNewsCompletedEventArgs : System.EventArgs { }
}

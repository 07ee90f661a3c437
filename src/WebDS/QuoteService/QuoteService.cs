namespace Elrolor.Client.Communication.WebDS.QuoteService
{
    using System;
    using System.CodeDom.Compiler;
    using System.Web.Services;
    using System.Xml.Serialization;

    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void LoadSnapshotHistory2CompletedEventHandler(object sender, LoadSnapshotHistory2CompletedEventArgs e);

    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void LoadSnapshotHistoryCompletedEventHandler(object sender, LoadSnapshotHistoryCompletedEventArgs e);

    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void LoadTradeHistory2CompletedEventHandler(object sender, LoadTradeHistory2CompletedEventArgs e);

    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void LoadTradeHistoryCompletedEventHandler(object sender, LoadTradeHistoryCompletedEventArgs e);

    [Serializable()]
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [XmlType(Namespace = "http://services.provider.example/Elrolor7Services/QuoteService")]
    public enum QuoteHistoryResultCode
    {
        Ok = 0,
        
        OkDelayed = 1,
        
        NoSubscription = 2,
        
        SymbolInvalid = 3,
        
        InternalError = 4,
        
        NoContent = 5,
    }

    [GeneratedCode("wsdl", "4.0.30319.1")]
    public class LoadSnapshotHistory2CompletedEventArgs : System.EventArgs { }

    [GeneratedCode("wsdl", "4.0.30319.1")]
    public class LoadSnapshotHistoryCompletedEventArgs : System.EventArgs { }

    [GeneratedCode("wsdl", "4.0.30319.1")]
    public class LoadTradeHistory2CompletedEventArgs : System.EventArgs { }

    [GeneratedCode("wsdl", "4.0.30319.1")]
    public class LoadTradeHistoryCompletedEventArgs : System.EventArgs { }
}

namespace Elrolor.Client.Communication.WebDS.PortfolioService
{
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    [GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    public delegate void GetUserPortfoliosCompletedEventHandler(object sender, GetUserPortfoliosCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    public delegate void SavePortfoliosCompletedEventHandler(object sender, SavePortfoliosCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    public class GetUserPortfoliosCompletedEventArgs : System.EventArgs { }

    [GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    public class SavePortfoliosCompletedEventArgs : System.EventArgs { }
}

namespace Elrolor.Client.Communication.WebDS.GoelroMapAccessService
{
    using System.CodeDom.Compiler;

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void GetUrlForCompletedEventHandler(object sender, GetUrlForCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public class GetUrlForCompletedEventArgs : System.EventArgs { }
}

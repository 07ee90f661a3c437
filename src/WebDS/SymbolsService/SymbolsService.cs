using System.CodeDom.Compiler;

namespace Elrolor.Client.Communication.WebDS.SymbolsService
{
    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void LoadSymbolInfoCompletedEventHandler(object sender, LoadSymbolInfoCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void LoadSymbolInfoWithAdditionalItemsCompletedEventHandler(object sender, LoadSymbolInfoWithAdditionalItemsCompletedEventArgs e);
}

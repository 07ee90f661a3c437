using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Elrolor.Client.Communication.WebDS.ClientMailService
{
    [GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    public delegate void SendMessageCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
}

using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Elrolor.Client.Communication.WebDS.SyntheticInstrumentGuide
{
    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void DeleteInstrumentDescriptionsCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void GetCurrentUserSynteticInstrumentsCompletedEventHandler(object sender, GetCurrentUserSynteticInstrumentsCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void GetInstrumentDescriptionsCompletedEventHandler(object sender, GetInstrumentDescriptionsCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void SaveInstrumentDescriptionsCompletedEventHandler(object sender, SaveInstrumentDescriptionsCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public class GetCurrentUserSynteticInstrumentsCompletedEventArgs : System.EventArgs { }

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public class GetInstrumentDescriptionsCompletedEventArgs : System.EventArgs { }

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public class SaveInstrumentDescriptionsCompletedEventArgs : System.EventArgs { }
}

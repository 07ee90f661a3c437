namespace Elrolor.Client.Communication.WebDS.SubscriptionService
{
    using System.CodeDom.Compiler;

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void GetSubscription2CompletedEventHandler(object sender, GetSubscription2CompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void GetSubscriptionCompletedEventHandler(object sender, GetSubscriptionCompletedEventArgs e);
}

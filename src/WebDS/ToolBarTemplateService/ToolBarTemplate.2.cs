namespace Elrolor.Client.Communication.WebDS.ToolBarTemplateService
{
    using System.CodeDom.Compiler;
    using System.Web.Services;

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void GetMainMenu2CompletedEventHandler(object sender, GetMainMenu2CompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void GetMainMenuCompletedEventHandler(object sender, GetMainMenuCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void GetTemplateCompletedEventHandler(object sender, GetTemplateCompletedEventArgs e);
}

namespace Elrolor.Client.Communication.WebDS.RScreenManagerService
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void CreateFolderCompletedEventHandler(object sender, CreateFolderCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void DeleteFolderCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void DeleteScreenCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void GetScreenCompletedEventHandler(object sender, GetScreenCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void GetScreenListCompletedEventHandler(object sender, GetScreenListCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void PutScreenCompletedEventHandler(object sender, PutScreenCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void RenameFolderCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void RenameScreenCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void UpdateScreenCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public class CreateFolderCompletedEventArgs : System.EventArgs { }

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public class GetScreenCompletedEventArgs : System.EventArgs { }

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public class GetScreenListCompletedEventArgs : System.EventArgs { }

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public class PutScreenCompletedEventArgs : System.EventArgs { }
}

using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Elrolor.Client.Communication.WebDS.News.NewsFeedService
{
    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void CreateCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    
    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void DeleteCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetAlertedNewsCompletedEventHandler(object sender, GetAlertedNewsCompletedEventArgs e);
    
    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetAllCompletedEventHandler(object sender, GetAllCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetByEmitentCodeCompletedEventHandler(object sender, GetByEmitentCodeCompletedEventArgs e);
    
    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetCompletedEventHandler(object sender, GetCompletedEventArgs e);
    
    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetHistoricalNewsCompletedEventHandler(object sender, GetHistoricalNewsCompletedEventArgs e);
    
    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetNotificationEmailCompletedEventHandler(object sender, GetNotificationEmailCompletedEventArgs e);
    
    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void SetNotificationEmailCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void ShouldBeShownInNewsStreamCompletedEventHandler(object sender, ShouldBeShownInNewsStreamCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void UpdateCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public class GetAlertedNewsCompletedEventArgs : System.EventArgs { }

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public class GetAllCompletedEventArgs : System.EventArgs { }

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public class GetByEmitentCodeCompletedEventArgs : System.EventArgs { }

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public class GetCompletedEventArgs : System.EventArgs { }

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public class GetHistoricalNewsCompletedEventArgs : System.EventArgs { }

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public class GetNotificationEmailCompletedEventArgs : System.EventArgs { }

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public class ShouldBeShownInNewsStreamCompletedEventArgs : System.EventArgs { }
}

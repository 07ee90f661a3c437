namespace Elrolor.Client.Communication.WebDS.EmitentsService
{
    using System.CodeDom.Compiler;

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void FindEmitentsCompletedEventHandler(object sender, FindEmitentsCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void LoadEmitentInfoCompletedEventHandler(object sender, LoadEmitentInfoCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void LoadSparkEventCalendarInfoCompletedEventHandler(object sender, LoadSparkEventCalendarInfoCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void LoadSparkForecastListInfoCompletedEventHandler(object sender, LoadSparkForecastListInfoCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void LoadSparkReviewsInfoCompletedEventHandler(object sender, LoadSparkReviewsInfoCompletedEventArgs e);
}

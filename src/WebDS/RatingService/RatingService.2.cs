namespace Elrolor.Client.Communication.WebDS.RatingService
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetHistoryRatingsAllowedToExportCompletedEventHandler(object sender, GetHistoryRatingsAllowedToExportCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetHistoryRatingsAllowedToExportExtendedCompletedEventHandler(object sender, GetHistoryRatingsAllowedToExportExtendedCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetRatingDataForEmitentsCompletedEventHandler(object sender, GetRatingDataForEmitentsCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetRatingDataForEmitentsExtendedCompletedEventHandler(object sender, GetRatingDataForEmitentsExtendedCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetRatingDataForInstrumentsCompletedEventHandler(object sender, GetRatingDataForInstrumentsCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetRatingDataForInstrumentsExtendedCompletedEventHandler(object sender, GetRatingDataForInstrumentsExtendedCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetRatingHistoryForEmitentCompletedEventHandler(object sender, GetRatingHistoryForEmitentCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetRatingHistoryForEmitentExtendedCompletedEventHandler(object sender, GetRatingHistoryForEmitentExtendedCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetRatingHistoryForInstrumentCompletedEventHandler(object sender, GetRatingHistoryForInstrumentCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetRatingHistoryForInstrumentExCompletedEventHandler(object sender, GetRatingHistoryForInstrumentExCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetRatingHistoryForInstrumentExtendedCompletedEventHandler(object sender, GetRatingHistoryForInstrumentExtendedCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetRatingListForEmitentsCompletedEventHandler(object sender, GetRatingListForEmitentsCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetRatingListForEmitentsExtendedCompletedEventHandler(object sender, GetRatingListForEmitentsExtendedCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetRatingListForInstrumentsCompletedEventHandler(object sender, GetRatingListForInstrumentsCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetRatingListForInstrumentsExtendedCompletedEventHandler(object sender, GetRatingListForInstrumentsExtendedCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetRatingsAllowedToExportCompletedEventHandler(object sender, GetRatingsAllowedToExportCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetRatingsAllowedToExportExtendedCompletedEventHandler(object sender, GetRatingsAllowedToExportExtendedCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void LogRatingHistoryExportForEmitentCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void LogRatingHistoryExportForInstrumentCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
}

/*
 * Outcomes of a service error report; Unknown, zero, is the default value.
 */
namespace Elrolor.Client.Communication.WebDS.Custom {

    public enum ServiceErrorReportResult {
        Unknown = 0,
        Retry = 1,
        Cancel = 2,
        Ignore = 3,
    }

}

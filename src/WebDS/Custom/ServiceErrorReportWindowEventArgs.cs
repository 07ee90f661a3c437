using System;

namespace Elrolor.Client.Communication.WebDS.Custom
{
  /// <summary>
  /// The choice made in the error report window for one message, with the state that message was added with.
  /// </summary>
  public class ServiceErrorReportWindowEventArgs : EventArgs
  {
    public ServiceErrorReportWindowEventArgs(ServiceErrorReportResult result, object state)
    {
      Result = result;
      State = state;
    }

    public ServiceErrorReportResult Result { get; private set; }

    public object State { get; private set; }
  }
}

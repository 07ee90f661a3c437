/*
 * Carries the exception raised to OnError, plus a continue action that handlers may change; it
 * starts as Cancel and is read back after the handlers run.
 */
using System;

namespace Elrolor.Client.Communication.WebDS.Custom
{
  public class ExceptionEventArgs : EventArgs
  {
    private readonly Exception _exp;

    public ExceptionEventArgs(Exception exception)
    {
      UserContinueAction = ServiceErrorReportResult.Cancel;
      _exp = exception;
    }

    public ServiceErrorReportResult UserContinueAction { get; set; }

    public Exception Exception
    {
      get
      {
        return _exp;
      }
    }
  }
}

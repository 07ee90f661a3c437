/*
 * Runs requests for ATS data as asynchronous SOAP calls and hands the results to caller callbacks,
 * building on BaseWebService. GetAtsDataAsync packs its arguments into a UserState and passes it
 * to DoAsyncMethod, which calls InitService and then CallMethodAsync. CallMethodAsync records the
 * state and starts the proxy call. When the proxy reports completion, the handler removes that
 * state, drops the proxy once nothing is pending, and passes the outcome to MethodComplete. Cancel
 * works on the same list of pending states.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services.Protocols;
using Elrolor.Client.Communication.WebDS.AtsService;

namespace Elrolor.Client.Communication.WebDS.Custom
{
  public class AtsDataProvider : BaseWebService
  {
    /// <summary>
    /// Generated proxy shared by all pending calls; InitService creates it, and the completion
    /// handler sets it to null when the last pending call finishes.
    /// </summary>
    private AtsService.AtsService _service;
    /// <summary>
    /// States of calls that have started but not yet completed; Cancel walks this list, and its
    /// count decides when the proxy is dropped.
    /// </summary>
    private readonly IList<UserState> _userstates;
    public AtsDataProvider(Func<SoapHttpClientProtocol, bool> elrolorServiceOptionSetter)
      : base(elrolorServiceOptionSetter)
    {
      _userstates = new List<UserState>();
    }

    public void GetAtsDataAsync(DateTime startDate, DateTime endDate, PwrStepEnum pwrStep, IEnumerable<PwrSetInfo> objects, PwrDataResultAsyncResult callback)
    {
      // The argument order (start, end, step, objects) must match the indexes and casts in
      // CallMethodAsync; ToArray copies the sequence into the PwrSetInfo[] that the cast expects,
      // and a null sequence throws here before any busy event.
      DoAsyncMethod(new UserState("GetAtsDataAsync", callback, new object[] { startDate, endDate, pwrStep, objects.ToArray() }));
    }
    public void GetAtsDataAsync(DateTime startDate, DateTime endDate, PwrStepEnum pwrStep, IEnumerable<PwrSetInfo> objects, PwrDataResultStateAsyncResult callback, object state)
    {
      DoAsyncMethod(new UserState("GetAtsDataAsync", callback, new object[] { startDate, endDate, pwrStep, objects.ToArray() }, state));
    }

    protected override object CallMethod(UserState userState)
    {
      switch (userState.Method)
      {
        case "GetAtsData":
          // Only the name "GetAtsData" is handled here; any other name falls through and returns
          // null.
          return _service.GetAtsData((DateTime)userState.Args[0], (DateTime)userState.Args[1], (PwrStepEnum)userState.Args[2], (PwrSetInfo[])userState.Args[3]);
      }
      return null;
    }

    protected override void CallMethodAsync(UserState userState)
    {
      // Recorded before the call starts so Cancel can reach it; when MethodComplete retries this
      // state, it is recorded again.
      _userstates.Add(userState);

      switch (userState.Method)
      {
        case "GetAtsDataAsync":
          _service.GetAtsDataAsync((DateTime)userState.Args[0], (DateTime)userState.Args[1], (PwrStepEnum)userState.Args[2], (PwrSetInfo[])userState.Args[3], userState);
          break;
        default:
          throw new NotSupportedException(string.Format("The method [{0}] is not supported by service", userState.Method));
      }
    }

    protected override Type ServiceType
    {
      get { return typeof (AtsService.AtsService); }
    }

    public override void Cancel()
    {
      foreach (var state in _userstates)
      {
        // Each pending call is identified to the proxy by its own UserState object.
        _service.CancelAsync(state);
      }
      _userstates.Clear();
    }

    public override string Text
    {
      get { return "Загрузка данных АТС"; }
    }

    protected override void InitService()
    {
      // A live proxy is reused, so concurrent calls share it and the completion handler is
      // subscribed only once; the base InitService then records the proxy and applies the option
      // setter.
      if (_service == null)
      {
        _service = new AtsService.AtsService();
        _service.GetAtsDataCompleted += Service_GetAtsDataCompleted;
      }
      InitService(_service);
    }

    public override void Dispose()
    {
      if (_service != null)
      {
        _service.GetAtsDataCompleted -= Service_GetAtsDataCompleted;
      }
      base.Dispose();
    }

    private void Service_GetAtsDataCompleted(object sender, GetAtsDataCompletedEventArgs e)
    {
      _userstates.Remove((UserState)e.UserState);
      // MethodComplete disposes the proxy, so once no call is pending on it the next call
      // creates a new one.
      if (_userstates.Count == 0)
      {
        _service = null;
      }
      // Result is passed only for a call that succeeded, since reading Result on a failed or
      // cancelled call throws.
      MethodComplete(sender, e, e.Error == null && !e.Cancelled ? e.Result : null);
    }

    public delegate void PwrDataResultAsyncResult(PwrDataResult result, object state);
    public delegate void PwrDataResultStateAsyncResult(PwrDataResult result, object state);
  }
}

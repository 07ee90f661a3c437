/*
 * Gives SOAP proxy wrappers one template for calls, with busy, ready, error and cancel events
 * around each call. The synchronous path is DoMethod and the asynchronous path is DoAsyncMethod:
 * each stamps the ServiceType, prepares the proxy through InitService, raises busy, then defers to
 * the subclass's CallMethod or CallMethodAsync. A synchronous call is wrapped in try/finally, so
 * errors go to OnError and the proxy is disposed before ready. An asynchronous call ends in
 * MethodComplete, which the subclass's completion handler must call. MethodComplete disposes the
 * proxy that raised the event, then reports cancel, error (with an optional retry) or the result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.Services.Protocols;
using NLog;

namespace Elrolor.Client.Communication.WebDS.Custom
{
  public abstract class BaseWebService : IDisposable
  {
    private static readonly Logger logger = LogManager.GetCurrentClassLogger();
    /// <summary>
    /// Shared by every instance: each is added by its constructor and stays until Dispose removes
    /// it.
    /// </summary>
    private static readonly List<BaseWebService> _services = new List<BaseWebService>();

    #region Events

    public delegate void ErrorHandler(object sender, ExceptionEventArgs e);

    public event ErrorHandler OnError;
    public event EventHandler OnBusy;
    public event EventHandler OnReady;
    public event EventHandler OnCancel;

    #endregion
    /// <summary>
    /// Applied to each proxy handed to InitService(service); its bool result is ignored.
    /// </summary>
    private readonly Func<SoapHttpClientProtocol, bool>  _elrolorServiceOptionSetter;
    /// <summary>
    /// Current proxy, set by InitService(service) and cleared by every DisposeService call.
    /// </summary>
    private SoapHttpClientProtocol _service;

    #region .ctor

    protected internal BaseWebService(Func<SoapHttpClientProtocol, bool> elrolorServiceOptionSetter)
    {
      if (elrolorServiceOptionSetter == null)
        throw new ArgumentNullException("elrolorServiceOptionSetter");

      _elrolorServiceOptionSetter = elrolorServiceOptionSetter;
      _services.Add(this);
    }

    #endregion

    #region Abstracts

    protected abstract object CallMethod(UserState userState);
    protected abstract void CallMethodAsync(UserState userState);

    #endregion

    #region Properties

    protected virtual Type ServiceType
    {
      get { return typeof (SoapHttpClientProtocol); }
    }

    public virtual string Text
    {
      get { return "Ошибка сервиса"; }
    }

    #endregion

    #region Methods
    protected object DoMethod(UserState userState)
    {
      try
      {
        // Stamped on the state before InitService, so a failure there still leaves it set.
        userState.ServiceType = ServiceType;
        //Создаем инстанцию сервиса
        InitService();
        //Зовем виртуальную виртуальную функцию
        DoOnBusy();
        return CallMethod(userState);
      }
      catch (Exception exp)
      {
        DoOnError(new ExceptionEventArgs(exp));
        return null;
      }
      finally
      {
        // Runs on success and on failure alike, so each synchronous call ends with exactly one
        // ready event. This holds even when InitService threw before busy was raised; on failure
        // the caller gets null.
        DisposeService();
        DoOnReady();
      }
    }

    protected void DoAsyncMethod(UserState userState)
    {
      try
      {
        userState.ServiceType = ServiceType;
        //Создаем инстанцию сервиса
        InitService();
        DoOnBusy();
        //Зовем виртуальную виртуальную функцию
        CallMethodAsync(userState);
      }
      catch (Exception exp)
      {
        DoOnError(new ExceptionEventArgs(exp));
        // Ready is raised here only on failure; on success it comes from MethodComplete, and the
        // proxy stays open for the pending call.
        DoOnReady();
      }
    }

    protected virtual void MethodComplete(object sender, AsyncCompletedEventArgs e, object result)
    {
      // Set only on the retry path; the finally block reads it after any of the returns below.
      var retried = false;
      try
      {
        if (sender != null)
        {
          // Disposes the proxy that finished and clears the current proxy field.
          DisposeService((SoapHttpClientProtocol)sender);
        }
        if (e.Cancelled)
        {
          // The return still runs the finally block, so ready follows cancel.
          DoOnCancel();
          return;
        }
        if (e.Error != null)
        {
          var errorArgs = new ExceptionEventArgs(e.Error);
          DoOnError(errorArgs);
          // OnError handlers may set Retry; the default Cancel ends the call. Retry resends the
          // same UserState through a new proxy with no new busy event, and ready waits for its end.
          switch (errorArgs.UserContinueAction)
          {
            case ServiceErrorReportResult.Retry:
              InitService();
              CallMethodAsync((UserState)e.UserState);
              retried = true;
              return;
          }
          return;

        }
        // An exception thrown by the caller's callback is caught below and reported through
        // OnError rather than propagated.
        OnResult((UserState)e.UserState, result);
      }
      catch (Exception exp)
      {
        DoOnError(new ExceptionEventArgs(exp));
      }
      finally
      {
        if (!retried)
        {
          DoOnReady();
        }
      }
    }

    protected virtual void OnResult(UserState state, object result)
    {
      // The callback must take exactly (result, state); DynamicInvoke throws on a mismatch, and it
      // wraps exceptions from the callback in TargetInvocationException.
      state.Callback.DynamicInvoke(new[] { result, state.State });
    }

    protected virtual void InitService()
    {
      // Re-applies options to the current proxy and does nothing when there is none; subclasses
      // override this to create a proxy.
      InitService(_service);
    }

    protected virtual void DisposeService()
    {
      DisposeService(_service);
    }

    protected void InitService(SoapHttpClientProtocol service)
    {
      if (service != null)
      {
        _service = service;
        _elrolorServiceOptionSetter(service);
      }
    }

    protected void DisposeService(SoapHttpClientProtocol service)
    {
      if (service != null)
      {
        service.Dispose();
      }
      // Cleared even when a different proxy was passed in.
      _service = null;
    }

    public virtual void Abort()
    {
      if (_service != null)
      {
        // Aborts the request in progress on the current proxy; with no current proxy this does
        // nothing.
        _service.Abort();
      }
    }

    public virtual void Cancel()
    {
      // Subclasses that track pending calls override this.
      throw new NotSupportedException();
    }


    protected virtual void DoOnBusy()
    {
      if (OnBusy != null)
      {
        OnBusy(this, EventArgs.Empty);
      }
    }

    protected virtual void DoOnReady()
    {
      if (OnReady != null)
      {
        OnReady(this, EventArgs.Empty);
      }
    }

    protected virtual void DoOnError(ExceptionEventArgs exp)
    {
      // Every error is logged, even when no handler is subscribed.
      logger.Error(exp);
      if (OnError != null)
      {
        OnError(this, exp);
      }
    }

    protected virtual void DoOnCancel()
    {
      if (OnCancel != null)
      {
        OnCancel(this, EventArgs.Empty);
      }
    }

    public virtual void Dispose()
    {
      // Unregisters first, then aborts any request in flight before the proxy is disposed.
      _services.Remove(this);
      Abort();
      DisposeService();
    }

    #endregion

  }
}

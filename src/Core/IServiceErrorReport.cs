/*
 * Contract for an error report dialog: Create sets whether retry and ignore are offered, errors
 * are added with a handler and state, and ShowMessageResult exposes the outcome.
 */
using System;
using Elrolor.Client.Communication.WebDS.Custom;

namespace Elrolor.Client.Communication.Core
{
    public interface IServiceErrorReport
    {
        bool DialogCreated { get; }
        void Create(bool canRetry, bool canIgnore);
        void ShowMessageBox(string text, TimeSpan countDown, ServiceErrorReportResult defaultAction);
        void AddErrorMessage(string text, EventHandler<ServiceErrorReportWindowEventArgs> handler, object state);
        ServiceErrorReportResult ShowMessageResult { get; }
        void Clear();
    }
}

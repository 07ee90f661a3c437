/*
 * Tests QuoteHistoryService against a StandIn HTTP server that serves CSV files stored as
 * http/history/<issId>/<freq>.csv, with typed column headers. LoadHistory starts a load, and its
 * result arrives through LoadComplete into a BlockingCollection, so the test can wait with a
 * timeout. Failed loads go through an IServiceErrorReport. The Report class here records each
 * text, runs a hook that can write the missing file, and answers with a chosen result, Retry or
 * the default. HistoryCancel is checked against a listener that never answers.
 */
namespace Elrolor.Client.Communication.Tests
{
    using System;
    using System.Collections.Concurrent;
    using System.Linq;
    using System.Net;
    using Elrolor.Busines.Model;
    using Elrolor.Client.Communication.Core;
    using Elrolor.Client.Communication.WebDS;
    using Elrolor.Client.Communication.WebDS.Custom;
    using Elrolor.Client.Communication.WebDS.QuoteService;
    using Xunit;

    public class QuoteHistoryServiceTests
    {
        /// <summary>
        /// Three one-minute bars at 10:00, 10:01 and 10:02. Query starts at 10:00:30, so the 10:00
        /// bar falls outside the window, and two rows are returned.
        /// </summary>
        private const string Bars = "TIME:DateTime,OPEN:Double,HIGH:Double,LOW:Double,LAST:Double,VOL:Int64\n"
            + "2024-01-02 10:00:00,1,2,0.5,1.5,100\n2024-01-02 10:01:00,1.5,2.5,1,2,200\n2024-01-02 10:02:00,2,3,1.5,2.5,300\n";

        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);

        [Fact]
        public void LoadHistory_LoadsQuotesAndTradesInBothArchiveModes()
        {
            using (var s = new StandIn())
            {
                s.Write("http/history/7/86400.csv", Bars).Write("http/history/7/1.csv", Bars);
                s.Write("http/history/7/0.csv", "TIME:DateTime,LAST:Double,VOL:Int64\n2024-01-02 10:00:05,1.1,10\n2024-01-02 10:01:05,1.2,20\n").Start();
                // Both archive modes read the same bar files, and only the frequency each one is
                // clamped to differs.
                foreach (var asTable in new[] { true, false })
                {
                    var completed = new BlockingCollection<LoadCompleteEventArgs>();
                    using (var service = new QuoteHistoryService(new Uri(s.Url), null, null, asTable, null, "7.0"))
                    {
                        service.LoadComplete += (o, e) => completed.Add(e);

                        // Quotes: OHLC goes out as its parts, Freq is clamped into 1..86400 (both ends).
                        var settings = new MarketDataQuerySettings { Freq = asTable ? 100000 : -5 };
                        service.LoadHistory(Query(7, settings, "TIME", "OHLC"));
                        LoadCompleteEventArgs result;
                        Assert.True(completed.TryTake(out result, Timeout));
                        // LoadHistory writes the clamped frequency back into the settings object
                        // passed in. That is 100000 to 86400 in table mode, and -5 to 1 otherwise.
                        Assert.Equal(asTable ? 86400 : 1, settings.Freq);
                        Assert.Equal(LoadCompleteEventArgs.HistoryType.Snapshot, result.ResultType);
                        // HIGH 2.5 and 3 and VOL 200 and 300 come from the 10:01 and 10:02 bars,
                        // which are the ones inside 10:00:30–10:02:00.
                        Assert.Equal(new[] { 2.5, 3 }, result.ResultTable.Rows.Cast<System.Data.DataRow>().Select(r => (double)r["HIGH"]));
                        Assert.Equal(new[] { 200L, 300L }, result.ResultTable.Rows.Cast<System.Data.DataRow>().Select(r => (long)r["VOL"]));
                        // The LAST_YIELD column appears only when the service was built with the
                        // table flag false.
                        Assert.Equal(!asTable, result.ResultTable.Columns.Contains("LAST_YIELD"));

                        // Trades: Freq 0, OHLC asked as LAST.
                        service.LoadHistory(Query(7, new MarketDataQuerySettings(), "TIME", "OHLC"));
                        Assert.True(completed.TryTake(out result, Timeout));
                        Assert.Equal(LoadCompleteEventArgs.HistoryType.Trades, result.ResultType);
                        Assert.Equal(new[] { "TIME", "LAST" }, result.ResultTable.Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName));
                        // The trade at 10:00:05 is before the window start, so only the 10:01:05
                        // trade, with LAST 1.2, remains.
                        Assert.Equal(1.2, (double)result.ResultTable.Rows.Cast<System.Data.DataRow>().Single()["LAST"]);
                    }
                }
            }
        }

        [Fact]
        public void LoadHistory_FailedLoadGoesThroughErrorReportAndRetryLoadsAgain()
        {
            using (var s = new StandIn().Start())
            {
                var completed = new BlockingCollection<LoadCompleteEventArgs>();
                var report = new Report();
                using (var service = new QuoteHistoryService(new Uri(s.Url), null, null, true, report, "7.0"))
                {
                    service.LoadComplete += (o, e) => completed.Add(e);

                    // No data yet: the dialog is shown, its countdown answers Retry, and by then the data is there.
                    report.OnError = text => s.Write("http/history/8/60.csv", Bars);
                    service.LoadHistory(Query(8, new MarketDataQuerySettings { Freq = 60 }, "TIME", "LAST"));
                    LoadCompleteEventArgs result;
                    Assert.True(completed.TryTake(out result, Timeout));
                    Assert.Equal(2, result.ResultTable.Rows.Count);
                    // The error text names the query's SymbolName, which is built from the IssId.
                    Assert.Contains("SYM8", report.Texts.Single());
                    // Clear resets DialogCreated, so waiting for false confirms the dialog was
                    // closed after the retry.
                    OnlineTests.Until(() => !report.DialogCreated);

                    // With the dialog already open, the error is added to it, and its Retry loads the same query again.
                    report.DialogCreated = true;
                    report.OnError = text => s.Write("http/history/9/60.csv", Bars);
                    // With DialogCreated already true, the error goes through AddErrorMessage. Its
                    // handler answers Retry because Choice is null.
                    service.LoadHistory(Query(9, new MarketDataQuerySettings { Freq = 60 }, "TIME", "LAST"));
                    Assert.True(completed.TryTake(out result, Timeout));
                    Assert.Equal(2, result.ResultTable.Rows.Count);
                    Assert.Contains("SYM9", report.Texts.Last());
                }
            }
        }

        [Fact]
        public void LoadHistory_CancelInTheErrorReportNeedsNoLoadCanceledListener()
        {
            using (var ui = new UiThreadContext())
            using (var s = new StandIn().Start())
            {
                // No LoadComplete or LoadCanceled handler is attached. The test passes if both
                // cancels finish while PumpUntil drives the ui context.
                var report = new Report { Choice = ServiceErrorReportResult.Cancel, OnError = text => { } };
                using (var service = new QuoteHistoryService(new Uri(s.Url), null, null, true, report, "7.0"))
                {
                    // Cancel in the dialog, then in a message added to the open dialog.
                    service.LoadHistory(Query(8, new MarketDataQuerySettings { Freq = 60 }, "TIME"));
                    // The first cancel comes from ShowMessageBox, and the dialog is cleared
                    // afterwards.
                    ui.PumpUntil(() => report.Texts.Count == 1 && !report.DialogCreated);
                    report.DialogCreated = true;
                    service.LoadHistory(Query(9, new MarketDataQuerySettings { Freq = 60 }, "TIME"));
                    // The second cancel arrives through AddErrorMessage's handler.
                    ui.PumpUntil(() => report.Texts.Count == 2);
                }
            }
        }

        [Fact]
        public void HistoryCancel_RaisesLoadCanceledAndDropsTheLoadsInFlight()
        {
            // The listener never answers, so the load stays in flight when it is cancelled.
            var silent = StandIn.Silent();
            var completed = new BlockingCollection<LoadCompleteEventArgs>();
            var canceled = 0;
            using (var service = new QuoteHistoryService(new Uri("http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/"), null, null, true, null, "7.0"))
            {
                service.LoadComplete += (o, e) => completed.Add(e);
                service.LoadCanceled += (o, e) => canceled++;
                service.LoadHistory(Query(7, new MarketDataQuerySettings { Freq = 60 }, "TIME"));
                service.HistoryCancel(true);
                // The count is read right after HistoryCancel with no wait, so LoadCanceled is
                // raised during that call, and exactly once.
                Assert.Equal(1, canceled);
                LoadCompleteEventArgs result;
                // Waiting 500 ms with no result shows the dropped load never completes.
                Assert.False(completed.TryTake(out result, 500));
            }

            silent.Stop();
        }

        private static HistoryQuery Query(long issId, MarketDataQuerySettings settings, params string[] fields)
        {
            // The symbol name is "SYM" followed by the IssId. The UTC window runs from 10:00:30 to
            // 10:02:00.
            return new HistoryQuery
            {
                IssId = issId, QuerySettings = settings, Fields = fields, SymbolName = "SYM" + issId,
                Start = new DateTime(2024, 1, 2, 10, 0, 30, DateTimeKind.Utc), End = new DateTime(2024, 1, 2, 10, 2, 0, DateTimeKind.Utc),
            };
        }

        /// <summary>
        /// The error report window: its countdown ends with the default choice; messages added to it are answered Retry;
        /// a Choice answers both.
        /// </summary>
        private sealed class Report : IServiceErrorReport
        {
            /// <summary>
            /// Holds every reported text in arrival order. Tests read the first with Single and the
            /// latest with Last.
            /// </summary>
            public readonly ConcurrentQueue<string> Texts = new ConcurrentQueue<string>();

            public Action<string> OnError { get; set; }

            public ServiceErrorReportResult? Choice { get; set; }

            public bool DialogCreated { get; set; }

            public ServiceErrorReportResult ShowMessageResult { get; private set; }

            public void Create(bool canRetry, bool canIgnore)
            {
                this.DialogCreated = true;
            }

            /// <summary>
            /// Records the text and runs the hook, which every test sets before a load can fail. It
            /// then sets ShowMessageResult to Choice, or to the countdown's default when Choice is
            /// null.
            /// </summary>
            public void ShowMessageBox(string text, TimeSpan countDown, ServiceErrorReportResult defaultAction)
            {
                this.Texts.Enqueue(text);
                this.OnError(text);
                this.ShowMessageResult = this.Choice ?? defaultAction;
            }

            /// <summary>
            /// Answers at once by calling the handler with Choice, or Retry when it is null, and
            /// passes the caller's state back unchanged.
            /// </summary>
            public void AddErrorMessage(string text, EventHandler<ServiceErrorReportWindowEventArgs> handler, object state)
            {
                this.Texts.Enqueue(text);
                this.OnError(text);
                handler(this, new ServiceErrorReportWindowEventArgs(this.Choice ?? ServiceErrorReportResult.Retry, state));
            }

            /// <summary>
            /// Resetting DialogCreated is what the tests wait on to know the dialog was closed.
            /// </summary>
            public void Clear()
            {
                this.DialogCreated = false;
            }
        }
    }
}

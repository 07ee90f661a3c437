/*
 * Checks YieldService and ForecastService, which load CSV files held by the server that StandIn
 * starts into DataTables and report through a callback. Each callback adds its arguments to a
 * BlockingCollection. The test takes them with a bounded wait, so a missing callback fails the
 * test instead of hanging it. Headers write each column as NAME:Type, and the tables' cells come
 * back in those types.
 */
namespace Elrolor.Client.Communication.Tests
{
    using System;
    using System.Collections.Concurrent;
    using System.Data;
    using System.Linq;
    using Elrolor.Client.Communication.WebDS;
    using Xunit;

    public class YieldServiceTests
    {
        /// <summary>
        /// Bounds each wait for a callback.
        /// </summary>
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);

        [Fact]
        public void GetYieldInfoAsyncEx_AsksIdAndTimeAndGivesTheHeldRows()
        {
            using (var s = new StandIn())
            {
                // The day's file in the YTM folder serves calls whose yield id is YTM. Row 8 and
                // column DUR are held but not asked for, and the assertions show that neither
                // comes back.
                s.Write("http/yield/YTM/2024-01-02.csv", "ID:Int64,TIME:DateTime,YIELD:Double,DUR:Double\n7,2024-01-02 18:00:00,5.5,100\n8,2024-01-02 18:00:00,6.5,200\n9,2024-01-02 18:00:00,7.5,300\n");
                // The file without a yield folder answers the call that passes no yield id.
                s.Write("http/yield/2024-01-02.csv", "ID:Int64,TIME:DateTime,YIELD:Double\n7,2024-01-02 18:00:00,4.5\n").Start();
                var results = new BlockingCollection<Tuple<DataTable, string, object>>();
                // The error argument is ignored here; only the table, the yield id and the state
                // are kept.
                YieldService.YieldInfoExComplete onComplete = (sender, data, yieldId, state, error) => results.Add(Tuple.Create(data, yieldId, state));
                using (var service = new YieldService(new Uri(s.Url), null, null, "7.0"))
                {
                    var day = new DateTime(2024, 1, 2);
                    service.GetYieldInfoAsyncEx(day, new[] { 7L, 9L }, new[] { "YIELD" }, "YTM", onComplete, "state");
                    Tuple<DataTable, string, object> result;
                    Assert.True(results.TryTake(out result, Timeout));
                    // The asked column comes first, then ID and TIME, which come back although not
                    // asked for; DUR is dropped.
                    Assert.Equal(new[] { "YIELD", "ID", "TIME" }, result.Item1.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                    // Only ids 7 and 9 come back, in file order, giving 5.5 and 7.5.
                    Assert.Equal(new[] { 5.5, 7.5 }, result.Item1.Rows.Cast<DataRow>().Select(r => (double)r["YIELD"]));
                    Assert.Equal("YTM", result.Item2);
                    Assert.Equal("state", result.Item3);

                    // No yield id: the server's own choice.
                    service.GetYieldInfoAsyncEx(day, new[] { 7L }, new[] { "ID", "YIELD" }, null, onComplete, null);
                    Assert.True(results.TryTake(out result, Timeout));
                    // 4.5 is held only in the file without a yield folder, so this shows which
                    // file was read.
                    Assert.Equal(4.5, (double)result.Item1.Rows.Cast<DataRow>().Single()["YIELD"]);

                    // Null ids, null columns or a null callback throw at the call itself rather
                    // than being reported through the callback.
                    Assert.Throws<ArgumentNullException>(() => service.GetYieldInfoAsyncEx(day, null, new string[0], "YTM", onComplete, null));
                    Assert.Throws<ArgumentNullException>(() => service.GetYieldInfoAsyncEx(day, new long[0], null, "YTM", onComplete, null));
                    Assert.Throws<ArgumentNullException>(() => service.GetYieldInfoAsyncEx(day, new long[0], new string[0], "YTM", null, null));
                }
            }
        }

        [Fact]
        public void GetForecastDataAsync_GivesTheHeldRowsOrTheError()
        {
            // Write runs before Start in the same chain. The held file is the one for forecast 42
            // in USD.
            using (var s = new StandIn().Write("http/forecast/42/USD.csv", "YEAR:Int32,REVENUE:Decimal\n2024,10.5\n2025,12.25\n").Start())
            {
                var results = new BlockingCollection<Tuple<DataTable, object, Exception>>();
                DataTableLoaderService.TemplateCompleteFunc onComplete = (sender, data, state, error) => results.Add(Tuple.Create(data, state, error));
                using (var service = new ForecastService(new Uri(s.Url), null, null, "7.0"))
                {
                    service.GetForecastDataAsync(42, "USD", onComplete, "state");
                    Tuple<DataTable, object, Exception> result;
                    Assert.True(results.TryTake(out result, Timeout));
                    // A successful load reports a null error.
                    Assert.Null(result.Item3);
                    // REVENUE is declared Decimal, so its cells cast to decimal.
                    Assert.Equal(new[] { 10.5m, 12.25m }, result.Item1.Rows.Cast<DataRow>().Select(r => (decimal)r["REVENUE"]));
                    Assert.Equal("state", result.Item2);

                    // Nothing held for that currency: a null table with the error.
                    service.GetForecastDataAsync(42, "EUR", onComplete, null);
                    // No file is held for EUR, so the callback gets a null table together with a
                    // WebException.
                    Assert.True(results.TryTake(out result, Timeout));
                    Assert.Null(result.Item1);
                    Assert.IsType<System.Net.WebException>(result.Item3);

                    // A callback that throws on the rows is not called again with an error.
                    service.GetForecastDataAsync(42, "USD", (sender, data, state, error) => { onComplete(sender, data, state, error); throw new InvalidOperationException(); }, null);
                    // This callback records the rows and then throws. The 500 ms wait shows that
                    // no second call carrying that exception follows.
                    Assert.True(results.TryTake(out result, Timeout));
                    Assert.False(results.TryTake(out result, 500));

                    // Id 0 and an empty currency are rejected with ArgumentNullException, just as
                    // a null callback is.
                    Assert.Throws<ArgumentNullException>(() => service.GetForecastDataAsync(0, "USD", onComplete, null));
                    Assert.Throws<ArgumentNullException>(() => service.GetForecastDataAsync(42, string.Empty, onComplete, null));
                    Assert.Throws<ArgumentNullException>(() => service.GetForecastDataAsync(42, "USD", null, null));
                }
            }
        }
    }
}

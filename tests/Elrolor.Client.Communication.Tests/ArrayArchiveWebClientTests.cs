namespace Elrolor.Client.Communication.Tests
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Net;
    using Elrolor.Client.Communication.WebDS;
    using Xunit;

    public class ArrayArchiveWebClientTests
    {
        private const string Report = "#source=desk\n#currency=RUB\nYEAR:Int32,NOTE\n2024,first\n2025,\n";

        [Fact]
        public void Load_ReadsTheArchiveAndItsMetadataOnlyWhenAsked()
        {
            using (var s = new StandIn().Write("http/forecast/1/RUB.csv", Report).Start())
            using (var client = new ArrayArchiveWebClient<DataRow>(null, null))
            {
                var uri = new Uri(s.Url + "Elrolor7Services/Forecast/ForecastReport.ashx?id_fin_tool=1&sel_currency=RUB");
                Dictionary<string, string> metadata = null;
                var rows = client.Load(uri, ref metadata);
                // When metadata is passed as null, Load leaves it null.
                Assert.Null(metadata);
                // Items come row by row: 2024 and "first", then 2025 and DBNull. This shows that
                // YEAR arrives as an int, not as text.
                Assert.Equal(new object[] { 2024, "first", 2025, DBNull.Value }, rows.SelectMany(r => r.ItemArray));

                // A non-null dictionary asks Load to fill it from the archive's "#" lines.
                metadata = new Dictionary<string, string>();
                Assert.Equal(2, client.Load(uri, ref metadata).Count);
                Assert.Equal("desk", metadata["source"]);
                Assert.Equal("RUB", metadata["currency"]);
            }
        }

        [Fact]
        public void LoadAsync_ReportsOnlyTheNewestCall()
        {
            using (var s = new StandIn().Write("http/forecast/1/RUB.csv", Report).Write("http/forecast/2/RUB.csv", "YEAR:Int32\n2030\n").Start())
            using (var client = new ArrayArchiveWebClient<DataRow>(null, null))
            {
                var results = new BlockingCollection<ArrayArchiveWebClient<DataRow>.LoadEventArgs>();
                EventHandler<ArrayArchiveWebClient<DataRow>.LoadEventArgs> onComplete = (o, e) => results.Add(e);
                Func<int, Uri> uri = id => new Uri(s.Url + "Elrolor7Services/Forecast/ForecastReport.ashx?sel_currency=RUB&id_fin_tool=" + id);
                var silent = StandIn.Silent();
                // The "older" call goes to the port of a listener that never answers, so it cannot
                // finish before the "newer" call.
                client.LoadAsync(new Uri("http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/"), onComplete, "older");
                client.LoadAsync(uri(2), onComplete, "newer");
                ArrayArchiveWebClient<DataRow>.LoadEventArgs result;
                Assert.True(results.TryTake(out result, TimeSpan.FromSeconds(10)));
                Assert.Equal("newer", result.UserState);
                // The silent listener is stopped only after the newer result has been taken, so
                // the older call was still pending when the newer one reported.
                silent.Stop();
                Assert.Equal(2030, result.Data.Single()["YEAR"]);

                client.LoadAsync(uri(1), onComplete, "last");
                Assert.True(results.TryTake(out result, TimeSpan.FromSeconds(10)));
                Assert.Equal("last", result.UserState);
                Assert.Equal("desk", result.Metadata["source"]);
                // Exactly one result has been taken per reported call, and nothing else is queued:
                // the superseded "older" call never reported.
                Assert.Equal(0, results.Count);
            }
        }
    }
}

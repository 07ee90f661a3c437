/*
 * Checks OfficialResultsProvider's synchronous and asynchronous quote and header calls against
 * answers held by StandIn, built with the Answers, Xml and Table helpers imported from
 * AtsServiceTests. The test counts OnBusy, OnReady and OnError across all calls. It then pumps a
 * UiThreadContext until the four asynchronous callbacks have run.
 */
namespace Elrolor.Client.Communication.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Web.Services.Protocols;
    using Elrolor.Client.Communication.WebDS.Custom;
    using Elrolor.Client.Communication.WebDS.MarketOfficialResultsService;
    using Xunit;
    using static AtsServiceTests;

    /// <summary>
    /// The official results provider against the stand-in's SOAP part.
    /// </summary>
    public class OfficialResultsProviderTests
    {
        [Fact]
        public void OfficialResultsGiveWhatTheServerHoldsForTheirParameters()
        {
            var from = new DateTime(2026, 3, 2);
            var to = new DateTime(2026, 3, 6);
            var fields = new[] { "Close" };
            using (var ui = new UiThreadContext())
            using (var s = new StandIn()
                .Write("soap/GetQuotes.xml", Answers("<market>MicexShares</market><boardId>TQBR</boardId><fields>Close</fields><dealsOnly>true</dealsOnly>", Xml(Table("Quotes", "SBER", 310.5m))))
                .Write("soap/GetQuotesByIss.xml", Answers(
                    "<issArray>1,2</issArray><fields>Close</fields><fromDate>2026-03-02T00:00:00</fromDate><toDate>2026-03-06T00:00:00</toDate><sumResult>false</sumResult><symbolNameType>1</symbolNameType>", Xml(Table("Quotes", "SBER", 310.5m, "GAZP", 160.25m)),
                    "<issArray>1,2</issArray><sumResult>true</sumResult>", Xml(Table("Quotes", "Total", 470.75m))))
                .Write("soap/GetHeaderInfo2.xml", Answers("<dbVer>5</dbVer>", "<Version>6</Version><LastUpdate>2026-03-06T18:45:00</LastUpdate>"))
                .Start())
            {
                // The factory points every proxy at the StandIn and returns true.
                var provider = new OfficialResultsProvider(p => { p.Url = s.Url + "Elrolor7Services/MarketOfficialResults.asmx"; return true; });
                int busy = 0, ready = 0;
                var errors = new List<Exception>();
                var got = new Dictionary<string, object[]>();
                provider.OnBusy += (o, e) => busy++;
                provider.OnReady += (o, e) => ready++;
                provider.OnError += (o, e) => errors.Add(e.Exception);

                // Synchronous calls also raise OnBusy and OnReady, so two calls give 2 each. Iss 3
                // has no held answer, so its fault goes to OnError and the call returns null
                // instead of throwing.
                var table = provider.GetQuotesByIss(new long[] { 1, 2 }, fields, from, to, false, 1);
                Assert.Equal(new object[] { "SBER", "GAZP" }, table.Rows.Cast<DataRow>().Select(r => r["Name"]));
                Assert.Equal(160.25m, table.Rows[1]["Value"]);
                Assert.Null(provider.GetQuotesByIss(new long[] { 3 }, fields, from, to, false, 1));
                Assert.IsAssignableFrom<SoapException>(errors.Single());
                Assert.Equal(new[] { 2, 2 }, new[] { busy, ready });

                // All four calls are in flight at once, and ready reaches 6 when every one has
                // finished.
                provider.GetQuotesAsync(MarketsEnum.MicexShares, "TQBR", fields, from, to, true, false, 0, (t, st) => got["quotes"] = new object[] { t, st });
                provider.GetQuotesByIssAsync(new long[] { 1, 2 }, fields, from, to, true, 0, (t, st) => got["byIss"] = new object[] { t, st });
                provider.GetQuotesByIssAsyncEx(new long[] { 1, 2 }, fields, from, to, true, 0, (t, st) => got["byIssEx"] = new object[] { t, st }, "state");
                provider.GetHeaderInfo2Async("5", (h, st) => got["header"] = new object[] { h, st });
                ui.PumpUntil(() => ready == 6);
                Assert.Equal(310.5m, ((DataTable)got["quotes"][0]).Rows.Cast<DataRow>().Single()["Value"]);
                Assert.Equal("Total", ((DataTable)got["byIss"][0]).Rows[0]["Name"]);
                // Without a state argument the callback gets null, while the Ex variant passes its
                // state through.
                Assert.Null(got["byIss"][1]);
                Assert.Equal("Total", ((DataTable)got["byIssEx"][0]).Rows[0]["Name"]);
                Assert.Equal("state", got["byIssEx"][1]);
                // Version is read as text and LastUpdate as a DateTime.
                var header = (HeaderInfo)got["header"][0];
                Assert.Equal("6", header.Version);
                Assert.Equal(new DateTime(2026, 3, 6, 18, 45, 0), header.LastUpdate);
                // busy counts all six calls, and the single error is still the earlier one.
                Assert.Equal(6, busy);
                Assert.Single(errors);
            }
        }
    }
}

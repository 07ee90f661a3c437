/*
 * Checks the generated SOAP proxies for the bond calculator, symbols, toolbar template,
 * subscription and rating services against an in-process server that StandIn starts. Each test
 * writes one soap/<Method>.xml file per operation with Answers, starts the server, points the
 * proxy's Url at the matching .asmx under the server's address, and then calls the operations.
 * Several files hold more than one answer. The assertions pick out values that only the entry for
 * the call's own arguments contains, so a wrong match shows up as a wrong value. Files are written
 * before Start, and Url is read after it.
 */
namespace Elrolor.Client.Communication.Tests
{
    using System;
    using System.Linq;
    using System.Threading;
    using Elrolor.Client.Communication.WebDS;
    using Elrolor.Client.Communication.WebDS.BondCalculatorService;
    using Elrolor.Client.Communication.WebDS.RatingService;
    using Elrolor.Client.Communication.WebDS.SubscriptionService;
    using Elrolor.Client.Communication.WebDS.SymbolsService;
    using Elrolor.Client.Communication.WebDS.ToolBarTemplateService;
    using Xunit;

    /// <summary>
    /// The SOAP proxies against the stand-in's SOAP part: each call gets the answer held for its own parameters.
    /// </summary>
    public class SoapServicesTests
    {
        /// <summary>
        /// Builds the answers document from alternating arguments: even positions are params
        /// fragments, odd ones the result fragment held for them. For example,
        /// Answers("&lt;a&gt;1&lt;/a&gt;", "&lt;r/&gt;") gives
        /// &lt;answers&gt;&lt;answer&gt;&lt;params&gt;&lt;a&gt;1&lt;/a&gt;&lt;/params&gt;&lt;result&gt;&lt;r/&gt;&lt;/result&gt;&lt;/answer&gt;&lt;/answers&gt;.
        /// An odd count throws IndexOutOfRangeException once i + 1 runs past the end, and no
        /// arguments give &lt;answers&gt;&lt;/answers&gt;. Fragments are pasted in unchanged, so
        /// any &amp; or &lt; inside them must already be escaped.
        /// </summary>
        private static string Answers(params string[] paramsAndResults)
        {
            var answers = "";
            for (var i = 0; i < paramsAndResults.Length; i += 2)
            {
                answers += "<answer><params>" + paramsAndResults[i] + "</params><result>" + paramsAndResults[i + 1] + "</result></answer>";
            }

            return "<answers>" + answers + "</answers>";
        }

        [Fact]
        public void BondCalculatorGivesTheAnswerHeldForTheRequest()
        {
            // Result fragments are declared in the XML namespace the proxy reads them in. Value,
            // the GetBondInfo result, is under Api, while Yields and Last, from CalculateBond, are
            // under Calc.
            const string Api = " xmlns='http://api.example/Elrolor7Services/BondCalculatorService'";
            const string Calc = " xmlns='http://services.bondcalc.example/Services7/BondCalculatorService'";
            using (var s = new StandIn())
            {
                // GetBondInfo holds two entries, and only the one whose params hold 6 has the
                // IdIss, coupon and name checked below, so returning the entry for 5 fails the
                // test. CalculateBond's params write its two arguments comma-joined, id then
                // price.
                s.Write("soap/GetBondInfo.xml", Answers(
                    "<request>5</request>", "<Value" + Api + "><ShortName>OFZ 5</ShortName></Value>",
                    "<request>6</request>", "<Value" + Api + "><IdIss>6</IdIss><ShortName>OFZ 6</ShortName><Coupons><CouponInfo><Date>2027-03-01T00:00:00</Date><Value>38.5</Value></CouponInfo></Coupons></Value>"))
                 .Write("soap/CalculateBond.xml", Answers(
                    "<request>6,101.5</request>", "<Yields" + Calc + "><BondYield><CurveType>ToOffer</CurveType><YieldLast>7.25</YieldLast></BondYield></Yields><Last" + Calc + ">101.5</Last>"))
                 .Start();
                // Url joins the server's base address and the service's .asmx name. It is read
                // after Start because the host it comes from is created there.
                var service = new BondCalculatorService { Url = s.Url + "BondCalculatorService.asmx" };

                var info = service.GetBondInfo(new GetBondInfo { IdIss = 6 });
                // The held Value has no status element, so ResponseStatus stays null.
                Assert.Null(info.ResponseStatus);
                Assert.Equal("OFZ 6", info.Value.ShortName);
                // Single also checks that exactly one coupon came back. The held date has no time
                // part, so it equals midnight of that day.
                Assert.Equal(new DateTime(2027, 3, 1), info.Value.Coupons.Single().Date);
                Assert.Equal(38.5m, info.Value.Coupons[0].Value);

                var calc = service.CalculateBond(new CalculateBond { IdIss = 6, Price = 101.5m });
                Assert.Equal(101.5m, calc.Last);
                // The text ToOffer in CurveType is read as the enum member of the same name.
                Assert.Equal(BondYieldCurveTypeEnum.ToOffer, calc.Yields.Single().CurveType);
                Assert.Equal(7.25m, calc.Yields[0].YieldLast);
            }
        }

        [Fact]
        public void SymbolsGiveTheInfoTreeHeldForTheSymbol()
        {
            // Tree leaves the top-level Items element open, so each answer below appends its own
            // ending. LoadSymbolInfo closes it at once, while the other call first adds a hidden
            // News item with an Action.
            const string Tree = "<Caption>SBER</Caption><Items><InfoItem><Text>Quotes</Text><Items><InfoItem><Text>Board</Text><Type>Tree</Type></InfoItem></Items></InfoItem>";
            using (var s = new StandIn())
            {
                s.Write("soap/LoadSymbolInfo.xml", Answers("<symbolId>12</symbolId>", Tree + "</Items>"))
                 .Write("soap/LoadSymbolInfoWithAdditionalItems.xml", Answers("<symbolId>12</symbolId><ticker>SBER</ticker>", Tree + "<InfoItem><Text>News</Text><Action>news:SBER</Action><IsHidden>true</IsHidden></InfoItem></Items>"))
                 .Start();
                var symbols = new Symbols { Url = s.Url + "Symbols.asmx" };

                var tree = symbols.LoadSymbolInfo(12);
                Assert.Equal("SBER", tree.Caption);
                var quotes = tree.Items.Single();
                // The outer InfoItem has no Type element, so Tab is what an item without one gets;
                // the inner item states Tree.
                Assert.Equal(InfoItemType.Tab, quotes.Type);
                Assert.Equal(InfoItemType.Tree, quotes.Items.Single().Type);

                var more = symbols.LoadSymbolInfoWithAdditionalItems(12, "SBER");
                // Items keep the held order: the shared item first, then the added one.
                Assert.Equal(new[] { "Quotes", "News" }, more.Items.Select(i => i.Text));
                Assert.Equal("news:SBER", more.Items[1].Action);
                Assert.True(more.Items[1].IsHidden);
            }
        }

        [Fact]
        public void ToolBarTemplateGivesTheXmlHeld()
        {
            using (var s = new StandIn())
            {
                // GetTemplate and GetMainMenu take no arguments, so their single entry has no
                // params. GetMainMenu2 holds one entry per client version.
                s.Write("soap/GetTemplate.xml", Answers("", "<toolbar><button id='quotes'/></toolbar>"))
                 .Write("soap/GetMainMenu.xml", Answers("", "<menu><item name='File'/></menu>"))
                 .Write("soap/GetMainMenu2.xml", Answers(
                    "<clientAssemblyVersion>7.1</clientAssemblyVersion>", "<menu><item name='Old'/></menu>",
                    "<clientAssemblyVersion>7.2</clientAssemblyVersion>", "<menu><item name='New'/></menu>"))
                 .Start();
                var service = new ToolBarTemplate { Url = s.Url + "ToolBarTemplate.asmx" };

                // Each result is an XML node whose first child is the held root element, checked
                // here through one of its attributes.
                Assert.Equal("quotes", service.GetTemplate().FirstChild.Attributes["id"].Value);
                Assert.Equal("File", service.GetMainMenu().FirstChild.Attributes["name"].Value);
                // Asking for version 7.2 must give the New menu, not the one held for 7.1.
                Assert.Equal("New", service.GetMainMenu2("7.2").FirstChild.Attributes["name"].Value);
            }
        }

        [Fact]
        public void SubscriptionGivesTheDataSetAndTheListHeld()
        {
            // The params both subscription calls are matched on: the date argument, then the group
            // ids comma-joined.
            const string Request = "<maxIssSubscrDate>2026-12-01T00:00:00</maxIssSubscrDate><groups>1,4</groups>";
            // The DataSet in the form it travels in SOAP. An XML schema declares a table
            // Subscription with a long IssId and a string Level, and a diffgram holding two rows
            // follows it.
            const string Table = "<xs:schema id='SubscriptionDataSet' xmlns='' xmlns:xs='http://www.w3.org/2001/XMLSchema' xmlns:msdata='urn:schemas-microsoft-com:xml-msdata'>"
                + "<xs:element name='SubscriptionDataSet' msdata:IsDataSet='true'><xs:complexType><xs:choice minOccurs='0' maxOccurs='unbounded'><xs:element name='Subscription'><xs:complexType><xs:sequence>"
                + "<xs:element name='IssId' type='xs:long' minOccurs='0'/><xs:element name='Level' type='xs:string' minOccurs='0'/></xs:sequence></xs:complexType></xs:element></xs:choice></xs:complexType></xs:element></xs:schema>"
                + "<diffgr:diffgram xmlns:msdata='urn:schemas-microsoft-com:xml-msdata' xmlns:diffgr='urn:schemas-microsoft-com:xml-diffgram-v1'><SubscriptionDataSet xmlns=''>"
                + "<Subscription diffgr:id='Subscription1' msdata:rowOrder='0'><IssId>101</IssId><Level>RT</Level></Subscription>"
                + "<Subscription diffgr:id='Subscription2' msdata:rowOrder='1'><IssId>102</IssId><Level>D15</Level></Subscription></SubscriptionDataSet></diffgr:diffgram>";
            using (var s = new StandIn())
            {
                s.Write("soap/GetSubscription.xml", Answers(Request, "<MaxIssSubscrDate>2026-12-05T10:00:00</MaxIssSubscrDate><Subscription>" + Table + "</Subscription><Groups><int>1</int><int>4</int></Groups>"))
                 .Write("soap/GetSubscription2.xml", Answers(Request, "<MaxIssSubscrDate>2026-12-05T10:00:00</MaxIssSubscrDate><IssIds><long>101</long><long>102</long></IssIds>"))
                 .Start();
                var service = new Subscription { Url = s.Url + "Subscription.asmx" };

                var result = service.GetSubscription(new DateTime(2026, 12, 1), new[] { 1, 4 });
                // The returned date comes from the held result and differs from the requested one,
                // so a proxy that echoed the argument would fail here.
                Assert.Equal(new DateTime(2026, 12, 5, 10, 0, 0), result.MaxIssSubscrDate);
                Assert.Equal(new[] { 1, 4 }, result.Groups);
                var rows = result.Subscription.Tables["Subscription"].Rows;
                // Flattens the ItemArray of both rows in row order. IssId compares as a boxed long
                // because the schema types it xs:long.
                Assert.Equal(new object[] { 101L, "RT", 102L, "D15" }, rows.Cast<System.Data.DataRow>().SelectMany(r => r.ItemArray));

                var result2 = service.GetSubscription2(new DateTime(2026, 12, 1), new[] { 1, 4 });
                Assert.Equal(new DateTime(2026, 12, 5, 10, 0, 0), result2.MaxIssSubscrDate);
                // IssIds are read from the long elements into a long array.
                Assert.Equal(new[] { 101L, 102L }, result2.IssIds);
            }
        }

        [Fact]
        public void RatingServiceGivesTheRatingsHeld()
        {
            // Start and end dates in the form the three period calls send them, shared by their
            // params.
            const string Period = "<startDate>2026-01-01T00:00:00</startDate><endDate>2026-12-01T00:00:00</endDate>";
            using (var s = new StandIn())
            {
                // The ampersand in the held Name is escaped as &amp; for the XML and comes back
                // unescaped. LogRatingHistoryExportForInstrument holds an empty result because it
                // returns nothing.
                s.Write("soap/GetRatingListForEmitents.xml", Answers("", "<RatingDescription><Id>3</Id><Name>S&amp;P long-term</Name></RatingDescription>"))
                 .Write("soap/GetRatingListForInstrumentsExtended.xml", Answers("", "<RatingDescriptionExtended><Id>4</Id><Name>Fitch issue</Name></RatingDescriptionExtended>"))
                 .Write("soap/GetRatingDataForEmitents.xml", Answers(
                    "<fininsids>77,78</fininsids><ratingIds>3</ratingIds>",
                    "<RatingDataDescriptionForEmitent><FininstId>78</FininstId><RatingId>3</RatingId><Value>BBB-</Value><Date>2026-11-20T00:00:00</Date></RatingDataDescriptionForEmitent>"))
                 .Write("soap/GetRatingHistoryForInstrument.xml", Answers(
                    "<isin>RU000A0JX0J2</isin>" + Period,
                    "<RatingDataDescriptionForInstrument><Isin>RU000A0JX0J2</Isin><RatingId>4</RatingId><Value>BB+</Value></RatingDataDescriptionForInstrument>"
                    + "<RatingDataDescriptionForInstrument><Isin>RU000A0JX0J2</Isin><RatingId>4</RatingId><Value>BBB-</Value></RatingDataDescriptionForInstrument>"))
                 .Write("soap/GetRatingHistoryForEmitent.xml", Answers(
                    "<fininstid>78</fininstid>" + Period, "<RatingDataDescriptionForEmitent><FininstId>78</FininstId><Value>A</Value></RatingDataDescriptionForEmitent>"))
                 .Write("soap/GetRatingsAllowedToExport.xml", Answers("", "<int>3</int><int>4</int>"))
                 .Write("soap/LogRatingHistoryExportForInstrument.xml", Answers("<fintoolId>9</fintoolId><ratingIds>3,4</ratingIds>" + Period, ""))
                 .Start();
                var service = new RatingService { Url = s.Url + "RatingService.asmx" };
                // These match the dates written in Period, so the period calls get their entries.
                DateTime start = new DateTime(2026, 1, 1), end = new DateTime(2026, 12, 1);

                Assert.Equal("S&P long-term", service.GetRatingListForEmitents().Single().Name);
                Assert.Equal(4, service.GetRatingListForInstrumentsExtended().Single().Id);
                // The issuer ids and rating ids travel comma-joined, as 77,78 and 3. The held
                // answer contains only issuer 78.
                var data = service.GetRatingDataForEmitents(new[] { 77L, 78L }, new[] { 3 }).Single();
                // Boxed values compare by type as well, so FininstId must be a long, RatingId an
                // int and Date a DateTime.
                Assert.Equal(new object[] { 78L, 3, "BBB-", new DateTime(2026, 11, 20) }, new object[] { data.FininstId, data.RatingId, data.Value, data.Date });
                // Both history entries come back, in held order.
                Assert.Equal(new[] { "BB+", "BBB-" }, service.GetRatingHistoryForInstrument("RU000A0JX0J2", start, end).Select(r => r.Value));
                Assert.Equal(new[] { 3, 4 }, service.GetRatingsAllowedToExport());
                // A call with no result: it passes when it returns without an exception.
                service.LogRatingHistoryExportForInstrument(9, new[] { 3, 4 }, start, end);

                // The event-based asynchronous form. The handler is attached before the call
                // starts, records the event arguments and then signals done, and the test blocks
                // on done instead of polling.
                GetRatingHistoryForEmitentCompletedEventArgs completed = null;
                var done = new ManualResetEvent(false);
                service.GetRatingHistoryForEmitentCompleted += (o, e) => { completed = e; done.Set(); };
                service.GetRatingHistoryForEmitentAsync(78, start, end, "state");
                // Waits at most 10 s. On a timeout the assertion fails before completed, still
                // null, is read.
                Assert.True(done.WaitOne(10000));
                // UserState hands back the object given to the Async call.
                Assert.Equal("state", completed.UserState);
                Assert.Equal("A", completed.Result.Single().Value);
            }
        }
    }
}

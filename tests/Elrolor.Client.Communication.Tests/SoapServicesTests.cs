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
            const string Api = " xmlns='http://api.example/Elrolor7Services/BondCalculatorService'";
            const string Calc = " xmlns='http://services.bondcalc.example/Services7/BondCalculatorService'";
            using (var s = new StandIn())
            {
                s.Write("soap/GetBondInfo.xml", Answers(
                    "<request>5</request>", "<Value" + Api + "><ShortName>OFZ 5</ShortName></Value>",
                    "<request>6</request>", "<Value" + Api + "><IdIss>6</IdIss><ShortName>OFZ 6</ShortName><Coupons><CouponInfo><Date>2027-03-01T00:00:00</Date><Value>38.5</Value></CouponInfo></Coupons></Value>"))
                 .Write("soap/CalculateBond.xml", Answers(
                    "<request>6,101.5</request>", "<Yields" + Calc + "><BondYield><CurveType>ToOffer</CurveType><YieldLast>7.25</YieldLast></BondYield></Yields><Last" + Calc + ">101.5</Last>"))
                 .Start();
                var service = new BondCalculatorService { Url = s.Url + "BondCalculatorService.asmx" };

                var info = service.GetBondInfo(new GetBondInfo { IdIss = 6 });
                Assert.Null(info.ResponseStatus);
                Assert.Equal("OFZ 6", info.Value.ShortName);
                Assert.Equal(new DateTime(2027, 3, 1), info.Value.Coupons.Single().Date);
                Assert.Equal(38.5m, info.Value.Coupons[0].Value);

                var calc = service.CalculateBond(new CalculateBond { IdIss = 6, Price = 101.5m });
                Assert.Equal(101.5m, calc.Last);
                Assert.Equal(BondYieldCurveTypeEnum.ToOffer, calc.Yields.Single().CurveType);
                Assert.Equal(7.25m, calc.Yields[0].YieldLast);
            }
        }

        [Fact]
        public void SymbolsGiveTheInfoTreeHeldForTheSymbol()
        {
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
                Assert.Equal(InfoItemType.Tab, quotes.Type);
                Assert.Equal(InfoItemType.Tree, quotes.Items.Single().Type);

                var more = symbols.LoadSymbolInfoWithAdditionalItems(12, "SBER");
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
                s.Write("soap/GetTemplate.xml", Answers("", "<toolbar><button id='quotes'/></toolbar>"))
                 .Write("soap/GetMainMenu.xml", Answers("", "<menu><item name='File'/></menu>"))
                 .Write("soap/GetMainMenu2.xml", Answers(
                    "<clientAssemblyVersion>7.1</clientAssemblyVersion>", "<menu><item name='Old'/></menu>",
                    "<clientAssemblyVersion>7.2</clientAssemblyVersion>", "<menu><item name='New'/></menu>"))
                 .Start();
                var service = new ToolBarTemplate { Url = s.Url + "ToolBarTemplate.asmx" };

                Assert.Equal("quotes", service.GetTemplate().FirstChild.Attributes["id"].Value);
                Assert.Equal("File", service.GetMainMenu().FirstChild.Attributes["name"].Value);
                Assert.Equal("New", service.GetMainMenu2("7.2").FirstChild.Attributes["name"].Value);
            }
        }
    }
}

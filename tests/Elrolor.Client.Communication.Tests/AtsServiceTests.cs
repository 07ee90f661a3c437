/*
 * Checks the ATS web-service proxy, the lookups on the guide it returns and the asynchronous data
 * provider against SOAP answers held by StandIn. Answers pairs request parameters with result XML,
 * while Xml and Table build result bodies. Guide and WithGuide supply one guide document whose
 * lists are tied together by ids, so every lookup can be traced by hand. Each test writes its
 * answers before Start, except the provider test, whose OnError handler writes one while a call is
 * running. Tests that wait on completion events call PumpUntil on a UiThreadContext until the
 * handler has stored what it waits for.
 */
namespace Elrolor.Client.Communication.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Web.Services.Protocols;
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using Elrolor.Client.Communication.WebDS.AtsService;
    using Elrolor.Client.Communication.WebDS.Custom;
    using Xunit;

    /// <summary>
    /// The ATS service, its guide and its data provider against the stand-in's SOAP part.
    /// </summary>
    public class AtsServiceTests
    {
        /// <summary>
        /// Spliced into the opening tag of each top-level element, so that element and its children
        /// sit in the service's XML namespace.
        /// </summary>
        private const string A = " xmlns='http://services.example/Elrolor7Services/Ats'";

        /// <summary>
        /// One fragment per guide list, concatenated with no wrapper element. ZFCrossLinks links
        /// zone z1 to fields pz1 and st1, and z2 to pz2. Station s1 and Rgu g1 name companies c1
        /// and c2, and CompanyInfo holds the OKPO codes of both companies. Each entity's name is
        /// its id plus "s", so Town is named Towns.
        /// </summary>
        private static readonly string Guide =
            "<EntityList" + A + ">" + string.Concat(new[] { "Station", "Unknown", "EES", "Town", "Region", "PriceZone" }.Select(e => "<PwrEntity><Id>" + e + "</Id><Name>" + e + "s</Name></PwrEntity>")) + "</EntityList>" +
            "<FieldList" + A + ">" + Field("pz1", "PriceZone") + Field("pz2", "PriceZone") + Field("all", "Unknown") + Field("st1", "Station") + "</FieldList>" +
            "<StepList" + A + "><PwrStep><Id>Day</Id></PwrStep><PwrStep><Id>Month</Id></PwrStep></StepList>" +
            "<EesList" + A + ">" + Obj("PwrObject", "e1", "UES of Russia", "EES") + "</EesList>" +
            "<PriceZoneList" + A + ">" + Obj("PwrObject", "z1", "Price Zone Europe", "PriceZone") + Obj("PwrObject", "z2", "Price zone Siberia", "PriceZone") + "</PriceZoneList>" +
            "<RegionList" + A + ">" + Obj("PwrObject", "r1", "Region 77", "Region") + "</RegionList>" +
            "<RegionListEx" + A + ">" + Obj("PwrRegion", "r1", "Moscow Region", "Region") + "</RegionListEx>" +
            "<CompanyList" + A + ">" + Obj("PwrObject", "c1", "Mosenergo", "Company") + "</CompanyList>" +
            "<CompanyInfo" + A + "><PwrCompanyInfo><Id>c1</Id><OKPO>111</OKPO></PwrCompanyInfo><PwrCompanyInfo><Id>c2</Id><OKPO>222</OKPO></PwrCompanyInfo></CompanyInfo>" +
            "<StationList" + A + ">" + Obj("PwrStation", "s1", "TPP-26", "Station", "<CompanyId>c1</CompanyId>") + "</StationList>" +
            "<RguList" + A + ">" + Obj("PwrRgu", "g1", "TPP-26 unit 1", "Rgu", "<CompanyId>c2</CompanyId>") + "</RguList>" +
            "<ZFCrossLinks" + A + "><ZFLink><ZoneId>z1</ZoneId><FieldId>pz1</FieldId></ZFLink><ZFLink><ZoneId>z2</ZoneId><FieldId>pz2</FieldId></ZFLink><ZFLink><ZoneId>z1</ZoneId><FieldId>st1</FieldId></ZFLink></ZFCrossLinks>" +
            "<TownList" + A + ">" + Obj("PwrTown", "t1", "Moscow", "Town") + "</TownList>";

        /// <summary>
        /// Even indexes are parameter XML and odd ones result XML, so Answers(p, r) gives
        /// &lt;answers&gt;&lt;answer&gt;&lt;params&gt;p&lt;/params&gt;&lt;result&gt;r&lt;/result&gt;&lt;/answer&gt;&lt;/answers&gt;.
        /// An odd count reads past the end and throws IndexOutOfRangeException, and no arguments
        /// give an empty &lt;answers&gt;&lt;/answers&gt;.
        /// </summary>
        internal static string Answers(params string[] paramsAndResults)
        {
            var answers = "";
            for (var i = 0; i < paramsAndResults.Length; i += 2)
            {
                answers += "<answer><params>" + paramsAndResults[i] + "</params><result>" + paramsAndResults[i + 1] + "</result></answer>";
            }

            return "<answers>" + answers + "</answers>";
        }

        /// <summary>
        /// The content that the serializer writes inside the value's own element (a DataTable gives its schema and diffgram).
        /// </summary>
        internal static string Xml(object value)
        {
            // Disposing the writer, as the using block does, completes the document before Root is
            // read. value must not be null, because its runtime type chooses the serializer.
            var doc = new XDocument();
            using (var writer = doc.CreateWriter())
            {
                new XmlSerializer(value.GetType()).Serialize(writer, value);
            }

            return string.Concat(doc.Root.Nodes());
        }

        /// <summary>
        /// Arguments alternate name and value: Table("Data", "s1", 26.5m) gives one row with Name
        /// s1 and Value 26.5. An odd count fails on the missing value, and each value must fit the
        /// decimal column.
        /// </summary>
        internal static DataTable Table(string name, params object[] values)
        {
            var table = new DataTable(name);
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Value", typeof(decimal));
            for (var i = 0; i < values.Length; i += 2)
            {
                table.Rows.Add(values[i], values[i + 1]);
            }

            return table;
        }

        private static string Field(string id, string entity)
        {
            return "<PwrField><Id>" + id + "</Id><EntityId>" + entity + "</EntityId></PwrField>";
        }

        /// <summary>
        /// more is inserted after EntityId inside the element, as StationList and RguList do with
        /// their CompanyId.
        /// </summary>
        private static string Obj(string type, string id, string name, string entity, string more = "")
        {
            return "<" + type + "><Id>" + id + "</Id><Name>" + name + "</Name><EntityId>" + entity + "</EntityId>" + more + "</" + type + ">";
        }

        /// <summary>
        /// GetAtsGuideEx answers only when clientVersion is 7.1. Its guide renames the RegionListEx
        /// entry, so a test can tell which operation answered.
        /// </summary>
        private static StandIn WithGuide()
        {
            return new StandIn()
                .Write("soap/GetAtsGuide.xml", Answers("", Guide))
                .Write("soap/GetAtsGuideEx.xml", Answers("<clientVersion>7.1</clientVersion>", Guide.Replace("Moscow Region", "Moscow Region 7.1")))
                .Start();
        }

        [Fact]
        public void GuideIsTheOneTheServerHolds()
        {
            using (var ui = new UiThreadContext())
            using (var s = WithGuide())
            {
                var service = new AtsService { Url = s.Url + "Elrolor7Services/AtsService.asmx" };
                var guide = service.GetAtsGuide();
                Assert.Equal(6, guide.EntityList.Length);
                Assert.Equal(new[] { "pz1", "pz2", "all", "st1" }, guide.FieldList.Select(f => f.Id));
                Assert.Equal("c1", guide.StationList.Single().CompanyId);
                // The EntityId text Town in the XML is read into the enum value.
                Assert.Equal(PwrEntityEmum.Town, guide.TownList.Single().EntityId);
                Assert.Equal("Moscow Region", guide.RegionListEx.Single().Name);
                Assert.Equal("Moscow Region 7.1", service.GetAtsGuideEx("7.1").RegionListEx.Single().Name);
                // Only clientVersion 7.1 has a held answer, so version 6.0 comes back as a SOAP
                // fault.
                Assert.ThrowsAny<SoapException>(() => service.GetAtsGuideEx("6.0"));

                // Each asynchronous call is pumped to completion before the next one starts, so
                // the two handlers never race.
                AtsGuide fetched = null, fetchedEx = null;
                service.GetAtsGuideCompleted += (o, e) => fetched = e.Result;
                service.GetAtsGuideExCompleted += (o, e) => fetchedEx = e.Result;
                service.GetAtsGuideAsync();
                ui.PumpUntil(() => fetched != null);
                Assert.Equal("Moscow Region", fetched.RegionListEx[0].Name);
                service.GetAtsGuideExAsync("7.1");
                ui.PumpUntil(() => fetchedEx != null);
                Assert.Equal("Moscow Region 7.1", fetchedEx.RegionListEx[0].Name);
            }
        }

        [Fact]
        public void GuideLookups()
        {
            // The StandIn is disposed before any lookup, so every assertion below works on the
            // deserialized guide alone.
            AtsGuide guide;
            using (var s = WithGuide())
            {
                guide = new AtsService { Url = s.Url + "Elrolor7Services/AtsService.asmx" }.GetAtsGuide();
            }

            // Name matching ignores case: SIBERIA picks z2 but not z1. An empty filter keeps both
            // zones. Unknown has no object list, so it gives an empty result even with a null
            // filter.
            Assert.Equal(new[] { "z2" }, guide.FilterObjects(PwrEntityEmum.PriceZone, "SIBERIA").Select(o => o.Id));
            Assert.Equal(2, guide.FilterObjects(PwrEntityEmum.PriceZone, "").Count);
            // Results follow the order of the given entities, Town before Region. The region found
            // is the RegionListEx name Moscow Region, whereas FindObjectById below reads Region 77
            // from RegionList for the same id r1.
            Assert.Equal(new[] { "Moscow", "Moscow Region" }, guide.FilterObjects(new[] { PwrEntityEmum.Town, PwrEntityEmum.Region }, "mosc").Select(o => o.Name));
            Assert.Empty(guide.FilterObjects(PwrEntityEmum.Unknown, null));

            var zone = guide.FindObjectById(PwrEntityEmum.PriceZone, "z1");
            var station = guide.FindObjectById(PwrEntityEmum.Station, "s1");
            // By entity, FilterFields keeps the fields whose EntityId matches. For zone z1 the
            // test expects only pz1: pz2 is linked to z2, and st1, though linked to z1, is a
            // Station field. Station s1 appears in no link yet still gets its entity's field st1.
            Assert.Equal(new[] { "pz1", "pz2" }, guide.FilterFields(PwrEntityEmum.PriceZone).Select(f => f.Id));
            Assert.Equal(new[] { "pz1" }, guide.FilterFields(zone).Select(f => f.Id));
            Assert.Equal(new[] { "st1" }, guide.FilterFields(station).Select(f => f.Id));
            // The only field whose EntityId is Unknown.
            Assert.Equal("all", guide.CommonFields().Single().Id);
            Assert.Equal(2, guide.CountEntityFields(PwrEntityEmum.PriceZone));
            // The PwrField passed carries only its Id. st1 is allowed for Station but not for
            // PriceZone, even though ZFCrossLinks links it to zone z1.
            Assert.True(guide.IsAllowed(PwrEntityEmum.Station, new PwrField { Id = "st1" }));
            Assert.False(guide.IsAllowed(PwrEntityEmum.PriceZone, new PwrField { Id = "st1" }));

            // StepList holds only Day and Month, so Hour gives null.
            Assert.Equal(PwrStepEnum.Month, guide.GetPwrStep(PwrStepEnum.Month).Id);
            Assert.Null(guide.GetPwrStep(PwrStepEnum.Hour));
            Assert.Equal("Region 77", guide.FindObjectById(PwrEntityEmum.Region, "r1").Name);
            // Ids are compared with case, so T1 misses t1. Unknown has no object list and throws a
            // plain Exception.
            Assert.Null(guide.FindObjectById(PwrEntityEmum.Town, "T1"));
            Assert.Throws<Exception>(() => guide.FindObjectById(PwrEntityEmum.Unknown, "z1"));
            // Assert.Same proves the guide's own PriceZoneList array is returned, not a copy.
            Assert.Same(guide.PriceZoneList, guide.GetObjectsByEntity(PwrEntityEmum.PriceZone));
            Assert.Equal("Towns", guide.GetPwrEntity(PwrEntityEmum.Town).Name);
            Assert.Null(guide.GetPwrEntity(PwrEntityEmum.Hub));
            // Unknown is left out, and the other five come in a fixed order that differs from
            // their order in EntityList.
            Assert.Equal(new[] { PwrEntityEmum.EES, PwrEntityEmum.PriceZone, PwrEntityEmum.Region, PwrEntityEmum.Town, PwrEntityEmum.Station }, guide.SortedEntityList.Select(e => e.Id).ToArray());

            // Company c1 gives its OKPO directly. Station s1 gives it through its CompanyId c1.
            // Rgu g1 goes through c2, which has an OKPO but no CompanyList entry. A zone has no
            // company and gives null.
            Assert.Equal("111", guide.GetOKPO(guide.FindObjectById(PwrEntityEmum.Company, "c1")));
            Assert.Equal("111", guide.GetOKPO(station));
            Assert.Equal("222", guide.GetOKPO(guide.FindObjectById(PwrEntityEmum.Rgu, "g1")));
            Assert.Null(guide.GetOKPO(zone));
        }

        [Fact]
        public void DataOperationsGiveTheAnswerHeldForTheirParameters()
        {
            using (var s = new StandIn())
            {
                // The held parameters list only some of the call's arguments (there is no
                // endDate), and the call still gets this answer. The objects argument appears as
                // EntityId, ObjectId and FieldId joined by commas.
                s.Write("soap/GetAtsData.xml", Answers(
                    "<startDate>2026-03-01T00:00:00</startDate><step>Day</step><objects>Station,s1,st1</objects>", Xml(new PwrDataResult { Data = Table("Data", "s1", 26.5m) })))
                 .Write("soap/GetElasticBidAskData.xml", Answers(
                    "<priceZoneId>1</priceZoneId><hourId>5</hourId>", Xml(new ElasticBidAskResult { ResultCode = ElasticBidAskResultCode.Error }),
                    "<priceZoneId>1</priceZoneId><hourId>6</hourId>", Xml(new ElasticBidAskResult { Data = Table("Curve", "bid", 1200m, "ask", 1300m) })))
                 .Write("soap/GetVsvgoData.xml", Answers(
                    "<priceZoneId>2</priceZoneId><date>2026-03-02T00:00:00</date>", "<Data" + A + "><VsvgoData><Price>900.5</Price><Volume xsi:nil='true' xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance'/></VsvgoData></Data>"))
                 .Write("soap/GetHubForecastEndDate.xml", Answers("", "2026-04-30T00:00:00"))
                 .Start();
                var service = new AtsService { Url = s.Url + "Elrolor7Services/AtsService.asmx" };

                var data = service.GetAtsData(new DateTime(2026, 3, 1), new DateTime(2026, 3, 31), PwrStepEnum.Day, new[] { new PwrSetInfo { EntityId = PwrEntityEmum.Station, ObjectId = "s1", FieldId = "st1" } });
                Assert.Equal(26.5m, data.Data.Rows[0]["Value"]);
                Assert.Equal(ElasticBidAskResultCode.Error, service.GetElasticBidAskData(1, new DateTime(2026, 3, 2), 5).ResultCode);
                var curve = service.GetElasticBidAskData(1, new DateTime(2026, 3, 2), 6);
                Assert.Equal(new object[] { "bid", "ask" }, curve.Data.Rows.Cast<DataRow>().Select(r => r["Name"]));
                var vsvgo = service.GetVsvgoData(2, new DateTime(2026, 3, 2)).Data.Single();
                Assert.Equal(900.5m, vsvgo.Price);
                Assert.Null(vsvgo.Volume);
                Assert.ThrowsAny<SoapException>(() => service.GetVsvgoData(1, new DateTime(2026, 3, 2)));
                Assert.Equal(new DateTime(2026, 4, 30), service.GetHubForecastEndDate());
            }
        }

        [Fact]
        public void DataProviderCallsBackRetriesAndCancels()
        {
            // Sent in the held parameters as Node,n1,price.
            var objects = new[] { new PwrSetInfo { EntityId = PwrEntityEmum.Node, ObjectId = "n1", FieldId = "price" } };
            // Port 0 takes a free port. The listener is started but never accepts or answers, so
            // calls sent to it stay pending until they are cancelled.
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            using (var ui = new UiThreadContext())
            using (var s = new StandIn().Start())
            {
                var url = s.Url + "Elrolor7Services/AtsService.asmx";
                // Each call is given a proxy that was not disposed by an earlier completion.
                var disposed = new List<object>();
                // url is captured, not copied, so changing it later sends the following calls
                // elsewhere. Returning true lets each call proceed.
                var provider = new AtsDataProvider(p => { Assert.DoesNotContain(p, disposed); p.Disposed += (o, e) => disposed.Add(o); p.Url = url; return true; });
                int busy = 0, ready = 0, cancels = 0;
                var errors = new List<Exception>();
                var results = new List<Tuple<PwrDataResult, object>>();
                provider.OnBusy += (o, e) => busy++;
                provider.OnReady += (o, e) => ready++;
                provider.OnCancel += (o, e) => cancels++;
                // On the fault, the handler writes the missing answer into the running StandIn and
                // asks for Retry, so the resent request succeeds.
                provider.OnError += (o, e) =>
                {
                    errors.Add(e.Exception);
                    s.Write("soap/GetAtsData.xml", Answers("<step>Hour</step><objects>Node,n1,price</objects>", Xml(new PwrDataResult { Data = Table("Data", "n1", 1000m) })));
                    e.UserContinueAction = ServiceErrorReportResult.Retry;
                };

                // No data held yet: the fault reaches OnError, whose Retry sends the request again; ready comes once, at its end.
                provider.GetAtsDataAsync(DateTime.Today, DateTime.Today, PwrStepEnum.Hour, objects, (r, st) => results.Add(Tuple.Create(r, st)));
                ui.PumpUntil(() => ready == 1);
                Assert.IsAssignableFrom<SoapException>(errors.Single());
                Assert.Equal(1000m, results.Single().Item1.Data.Rows[0]["Value"]);
                // Without a state argument the callback receives null.
                Assert.Null(results[0].Item2);

                provider.GetAtsDataAsync(DateTime.Today, DateTime.Today, PwrStepEnum.Hour, objects, (r, st) => results.Add(Tuple.Create(r, st)), "state");
                ui.PumpUntil(() => ready == 2);
                Assert.Equal("state", results[1].Item2);
                // busy is 2 after two calls, so the retry inside the first call raised no second
                // OnBusy.
                Assert.Equal(2, busy);

                // Calls that get no answer are cancelled: OnCancel, no callback.
                url = "http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/Elrolor7Services/AtsService.asmx";
                provider.GetAtsDataAsync(DateTime.Today, DateTime.Today, PwrStepEnum.Hour, objects, (r, st) => results.Add(Tuple.Create(r, st)));
                provider.GetAtsDataAsync(DateTime.Today, DateTime.Today, PwrStepEnum.Day, objects, (r, st) => results.Add(Tuple.Create(r, st)), "state");
                provider.Cancel();
                ui.PumpUntil(() => cancels == 2);
                // Cancelled calls still raise OnBusy and OnReady, bringing both to 4, but no
                // callback runs and no error is reported.
                Assert.Equal(new[] { 4, 4 }, new[] { busy, ready });
                Assert.Equal(2, results.Count);
                Assert.Single(errors);
            }

            // The listener is stopped only after the using block, so it stays open while the
            // cancelled calls are pending.
            silent.Stop();
        }
    }
}

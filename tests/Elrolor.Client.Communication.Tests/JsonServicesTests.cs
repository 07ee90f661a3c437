/*
 * Checks the JSON clients against files held by StandIn. ConfigurationService picks endpoints by
 * client version, and JsonServiceClient.GetAsync reports result, state and error through one
 * callback. NewsService and InstrumentScreenTemplateService load bodies, headers, searches and
 * screen templates. Every asynchronous call goes through Call, which blocks the test thread until
 * onComplete fires. A request that matches no held entry comes back as a WebException, and a reply
 * of the wrong shape as a JsonException.
 */
namespace Elrolor.Client.Communication.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Text;
    using System.Threading.Tasks;
    using Elrolor.Busines.Model.Configuration;
    using Elrolor.Busines.Model.News;
    using Elrolor.Client.Communication.WebDS;
    using Newtonsoft.Json;
    using Xunit;

    public class JsonServicesTests
    {
        /// <summary>
        /// Four headers, each with Id, UTC Time and Title. Three titles contain Oil, and in time
        /// order the ids run 1, 2, 4, 3.
        /// </summary>
        private const string Headers = "[{'Id':'1','Time':'2020-01-30T10:00:00Z','Title':'Oil rises'}," +
                                       "{'Id':'2','Time':'2020-01-31T10:00:00Z','Title':'Oil falls'}," +
                                       "{'Id':'3','Time':'2020-02-01T10:00:00Z','Title':'Oil again'}," +
                                       "{'Id':'4','Time':'2020-01-31T11:00:00Z','Title':'Gold'}]";

        [Fact]
        public void ConfigurationServiceReadsTheEndpointsOfItsVersion()
        {
            // The file is keyed by client version, and the service built for 7.1 must return only
            // that version's single endpoint.
            using (var s = new StandIn().Write("http/configuration/services.json", "{'7.1':[{'Name':'news','Address':'http://127.0.0.1:1/n'}],'7.2':[]}").Start())
            using (var service = new ConfigurationService(new Uri(s.Url), null, null, "7.1"))
            {
                var endpoints = service.GetServiceEndpoints();
                Assert.Equal("news http://127.0.0.1:1/n", endpoints[0].Name + " " + endpoints[0].Address);
                Assert.Single(endpoints);
            }
        }

        [Fact]
        public void GetAsyncGivesTheResultOrTheError()
        {
            using (var s = new StandIn().Write("http/configuration/services.json", "{'7.1':[{'Name':'news'}],'bad':{'Name':'news'}}").Start())
            using (var client = new JsonServiceClient(s.Url, null, null))
            {
                // The client is given a raw path, and its client query value selects the version
                // key of the held file.
                const string Path = "/Elrolor7ConfServices/api/configuration/services?client=";
                var ok = Call<JsonServiceClient, List<EndpointAddress>>(done => client.GetAsync(Path + "7.1", done, "token"));
                Assert.Equal("news", ok.Item1[0].Name);
                Assert.Equal("token", ok.Item2);
                Assert.Null(ok.Item3);

                // Missing key 7.9 gives a 404 whose WebException keeps the response, and the state
                // still comes back with the error.
                var missing = Call<JsonServiceClient, List<EndpointAddress>>(done => client.GetAsync(Path + "7.9", done, "token"));
                Assert.Equal(HttpStatusCode.NotFound, ((HttpWebResponse)Assert.IsType<WebException>(missing.Item3).Response).StatusCode);
                Assert.Equal("token", missing.Item2);

                // The bad key holds an object where a list is expected, so the result is null and
                // the error a JsonException.
                var unreadable = Call<JsonServiceClient, List<EndpointAddress>>(done => client.GetAsync(Path + "bad", done));
                Assert.Null(unreadable.Item1);
                Assert.IsAssignableFrom<JsonException>(unreadable.Item3);
            }
        }

        [Fact]
        public void NewsBodySendsHighlightWordsInsteadOfTheSearchTexts()
        {
            // The first entry matches AndText oil. The second needs the highlight words oil
            // together with AndText null, so setting HighlightWordsAndPhrazes must make the client
            // send AndText as null. PhraseText and OrText are not among the held params.
            const string Bodies = "[{'params':{'Id':'7','AndText':'oil'},'reply':{'Id':'7','Body':'plain'}}," +
                                  "{'params':{'Id':'7','HighlightWordsAndPhrazes':'oil','AndText':null},'reply':{'Id':'7','Body':'<b>oil</b>'}}]";
            using (var s = new StandIn().Write("http/news/NewsMessageBodyLoad.json", Bodies).Start())
            using (var news = new NewsService(new Uri(s.Url), null, null, "7.1"))
            {
                var request = new NewsMessageBodyLoadRequest { Id = "7", AndText = "oil", PhraseText = "p", OrText = "o" };
                var plain = Call<NewsService, MessageBodyLoadReply>(done => news.LoadNewsMessageBodyAsync(request, done, null));
                request.HighlightWordsAndPhrazes = "oil";
                var highlighted = Call<NewsService, MessageBodyLoadReply>(done => news.LoadNewsMessageBodyAsync(request, done, "state"));
                Assert.Equal("plain", plain.Item1.Body);
                Assert.Equal("<b>oil</b>", highlighted.Item1.Body);
                Assert.Equal("state", highlighted.Item2);
            }
        }

        [Fact]
        public void CalendarBodyAndHeadersAreLoadedByIdAndAFailureReachesOnComplete()
        {
            using (var s = new StandIn().Write("http/news/CalendarMessageBodyLoad.json", "[{'params':{'Id':'c1'},'reply':{'Id':'c1','Body':'meeting'}},{'params':{'Id':'c3'},'reply':'meeting'}]")
                                        .Write("http/news/headers.json", Headers).Start())
            using (var news = new NewsService(new Uri(s.Url), null, null, "7.1"))
            {
                var body = Call<NewsService, MessageBodyLoadReply>(done => news.LoadCalendarMessageBodyAsync(new CalendarMessageBodyLoadRequest { Id = "c1" }, done, null));
                Assert.Equal("meeting", body.Item1.Body);

                // The ids go as one comma-separated string, and the headers come back in that
                // order, 2 then 4.
                var headers = Call<NewsService, MessageHeaderLoadReply[]>(done => news.LoadNewsHeadersAsync("2,4", done, null));
                Assert.Equal("Oil falls|Gold", headers.Item1[0].Title + "|" + headers.Item1[1].Title);
                Assert.Equal(2, headers.Item1.Length);

                // c2 has no held entry, so it gives a WebException. c3's reply is a bare string
                // rather than an object, so it gives a JsonException.
                var failed = Call<NewsService, MessageBodyLoadReply>(done => news.LoadCalendarMessageBodyAsync(new CalendarMessageBodyLoadRequest { Id = "c2" }, done, "state"));
                Assert.Null(failed.Item1);
                Assert.Equal("state", failed.Item2);
                Assert.IsType<WebException>(failed.Item3);

                var unreadable = Call<NewsService, MessageBodyLoadReply>(done => news.LoadCalendarMessageBodyAsync(new CalendarMessageBodyLoadRequest { Id = "c3" }, done, "state"));
                Assert.Null(unreadable.Item1);
                Assert.IsAssignableFrom<JsonException>(unreadable.Item3);
            }
        }

        [Fact]
        public void SearchNewsFindsTheTextWithinTheDates()
        {
            using (var s = new StandIn().Write("http/news/headers.json", Headers).Start())
            using (var news = new NewsService(new Uri(s.Url), null, null, "7.1"))
            {
                // The text matches titles 1, 2 and 3 regardless of case. DateFrom lies two hours
                // after header 1, which drops it. DateTo, given in local time, still takes in
                // header 3, so 2 and 3 remain.
                var request = new SearchNewsRequest
                                  {
                                      Text = "oil", LoadCount = 5, DateFrom = new DateTime(2020, 1, 30, 12, 0, 0, DateTimeKind.Utc),
                                      DateTo = new DateTime(2020, 2, 1, 12, 0, 0, DateTimeKind.Utc).ToLocalTime()
                                  };
                var found = Call<NewsService, SearchNewsReply>(done => news.SearchNews(request, done, null));
                Assert.Equal(new[] { "2", "3" }, Array.ConvertAll(found.Item1.Headers, h => h.Id));

                // With LoadCount 1 and no upper date, only the earliest match after DateFrom,
                // header 2, comes back.
                request.LoadCount = 1;
                request.DateTo = null;
                found = Call<NewsService, SearchNewsReply>(done => news.SearchNews(request, done, null));
                Assert.Equal("2", Assert.Single(found.Item1.Headers).Id);
            }
        }

        [Fact]
        public void ScreenTemplateIsTheBytesHeldForThatScreen()
        {
            using (var s = new StandIn().Write("http/screens/5-3", "screen 5/3").Write("http/screens/3-5", "screen 3/5").Start())
            using (var screens = new InstrumentScreenTemplateService(new Uri(s.Url), null, null, "7.1"))
            {
                // The arguments fill the path in order: 5, 3 reads screen 5-3, not 3-5, and 5, 4
                // has no held template.
                var template = Call<InstrumentScreenTemplateService, byte[]>(done => screens.LoadInstrumenteScreenTemplateAsync(5, 3, done, "state"));
                Assert.Equal("screen 5/3", Encoding.UTF8.GetString(template.Item1));
                Assert.Equal("state", template.Item2);

                var missing = Call<InstrumentScreenTemplateService, byte[]>(done => screens.LoadInstrumenteScreenTemplateAsync(5, 4, done, null));
                Assert.IsType<WebException>(missing.Item3);
            }
        }

        /// <summary>
        /// Starts an asynchronous call and waits for its onComplete: result, state and error.
        /// </summary>
        private static Tuple<T, object, Exception> Call<TService, T>(Action<Action<TService, T, object, Exception>> start)
        {
            // TrySetResult ignores any second completion. The wait is capped at ten seconds, and
            // because the test thread blocks here, the callback must arrive on another thread.
            var done = new TaskCompletionSource<Tuple<T, object, Exception>>();
            start((service, result, state, error) => done.TrySetResult(Tuple.Create(result, state, error)));
            Assert.True(done.Task.Wait(10000), "no answer");
            return done.Task.Result;
        }
    }
}

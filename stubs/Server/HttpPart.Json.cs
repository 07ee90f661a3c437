// Stand-in for the JSON, form-post and bytes web services: the configuration service, the news services and the
// instrument screen templates. They answer from DATA/http/:
//   configuration/services.json   {"CLIENT VERSION": [endpoint, ...], ...}: the endpoints held for ?client=
//   news/NewsMessageBodyLoad.json, news/CalendarMessageBodyLoad.json
//                                 [{"params": {"Id": "7", ...}, "reply": {...}}, ...]: the first reply whose params
//                                 all equal the posted ones (a null param: not posted)
//   news/headers.json             [{"Id": "1", "Time": "2020-01-31T09:00:00Z", "Title": "..."}, ...]: the headers of
//                                 the posted ids, and those SearchNews finds (Text in Title, Time within DateFrom-DateTo,
//                                 at most LoadCount)
//   screens/ISSID-SCREENID        the bytes of one screen template
namespace Server
{
    using System;
    using System.Collections.Specialized;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    public sealed partial class HttpPart
    {
        partial void AddJsonRoutes()
        {
            this.routes["/Elrolor7ConfServices/api/configuration/services"] = (request, response) =>
                JsonAnswer(response, this.HeldJson("configuration/services.json")?[request.QueryString["client"] ?? string.Empty]);

            foreach (var service in new[] { "NewsMessageBodyLoad", "CalendarMessageBodyLoad" })
            {
                var file = "news/" + service + ".json";
                this.routes["/Elrolor7Services/News/" + service + ".ashx"] = (request, response) =>
                {
                    var form = PostedForm(request);
                    var answer = this.HeldJson(file)?.FirstOrDefault(
                        a => ((JObject)a["params"]).Properties().All(p => (string)p.Value == form[p.Name]));
                    return JsonAnswer(response, answer?["reply"]);
                };
            }

            this.routes["/Elrolor7Services/News/NewsMessageHeaderLoad.ashx"] = (request, response) =>
            {
                var ids = (PostedForm(request)["ids"] ?? string.Empty).Split(',');
                var found = this.HeldJson("news/headers.json")?.Where(h => ids.Contains((string)h["Id"])).ToList();
                return JsonAnswer(response, found == null || found.Count == 0 ? null : new JArray(found));
            };

            this.routes["/Elrolor7Services/News/SearchNews.ashx"] = (request, response) =>
            {
                var form = PostedForm(request);
                var from = form["DateFrom"] == null ? DateTime.MinValue : ParseUtc(form["DateFrom"]);
                var to = form["DateTo"] == null ? DateTime.MaxValue : ParseUtc(form["DateTo"]);
                var found = this.HeldJson("news/headers.json")?.Where(
                    h => ((string)h["Title"]).IndexOf(form["Text"] ?? string.Empty, StringComparison.OrdinalIgnoreCase) >= 0
                         && (DateTime)h["Time"] >= from && (DateTime)h["Time"] <= to);
                return JsonAnswer(response, found == null ? null : new JObject(new JProperty("Headers", new JArray(found.Take(int.Parse(form["LoadCount"]))))));
            };

            this.routes["/Elrolor7Services/InstrumentScreen/GetScreen.ashx"] = (request, response) =>
            {
                int issId, screenId;
                if (!int.TryParse(request.QueryString["issId"], out issId) || !int.TryParse(request.QueryString["screenId"], out screenId))
                {
                    return null;
                }

                var file = Path.Combine(this.dataDir, "http", "screens", issId + "-" + screenId);
                return File.Exists(file) ? File.ReadAllBytes(file) : null;
            };
        }

        private static NameValueCollection PostedForm(HttpListenerRequest request)
        {
            var form = new NameValueCollection();
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                foreach (var pair in reader.ReadToEnd().Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var parts = pair.Split(new[] { '=' }, 2);
                    form.Add(WebUtility.UrlDecode(parts[0]), parts.Length > 1 ? WebUtility.UrlDecode(parts[1]) : string.Empty);
                }
            }

            return form;
        }

        private static DateTime ParseUtc(string text)
        {
            return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
        }

        private static byte[] JsonAnswer(HttpListenerResponse response, JToken answer)
        {
            if (answer == null)
            {
                return null;
            }

            response.ContentType = "application/json; charset=utf-8";
            return Encoding.UTF8.GetBytes(answer.ToString(Formatting.None));
        }

        private JToken HeldJson(string path)
        {
            var file = Path.Combine(this.dataDir, "http", path);
            return File.Exists(file) ? JToken.Parse(File.ReadAllText(file)) : null;
        }
    }
}

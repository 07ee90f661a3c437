// The way the terminal uses the library, in short: against the stand-in server on stubs/Server/data/ (see run.sh)
// it logs in, queries a server session and prints its rows, searches the news and fetches the ATS guide.
namespace Elrolor.Client.Communication.Example
{
    using System;
    using System.Data;
    using System.Threading;
    using System.Xml;
    using System.Xml.Schema;

    using Elrolor.Busines.Model.News;
    using Elrolor.Client.Communication.WebDS;
    using Elrolor.Client.Communication.WebDS.AtsService;

    /// <summary>
    /// Each step blocks in Wait before the next starts, so the calls run strictly in sequence, and
    /// any error callback or timeout ends the process through Fail with exit code 1.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Usage: Example.exe TCP_PORT HTTP_URL. Exits 0 when every call gave its data.
        /// </summary>
        private static int Main(string[] args)
        {
            // args[1] is the web base and args[0] the TCP port parsed below; with fewer than two
            // arguments the indexing throws before anything connects.
            var web = new Uri(args[1]);
            var admin = new ServerConnectionAdmin("7.2.1");
            // Registered before ConnectFor so that a rejected login stops the run at once instead
            // of leaving the login Wait to time out.
            admin.OnErrors += errors => Fail(string.Join("; ", errors));
            // ConnectionInfo returns itself as UserInfo and OnlineHostInfo, so this one object
            // carries both the credentials and the host and port, while OnlineProxyInfo stays
            // null.
            admin.ConnectFor(new ConnectionInfo { Name = "demo", Psw = "demo", Host = "127.0.0.1", Port = int.Parse(args[0]) });
            Wait(() => admin.LoggedIn, "login");
            Console.WriteLine("Logged in");

            var session = admin.CreateSyncSession("quotes");
            // WaitOne(0) polls without blocking and resets the event when it succeeds, so the
            // connect signal is consumed before Query is sent and the query Wait needs a fresh
            // OnData signal.
            var answered = new AutoResetEvent(false);
            session.OnConnect += s => answered.Set();
            session.OnData += s => answered.Set();
            session.OnError += s => Fail(s.ErrorText);
            session.Connect();
            Wait(() => answered.WaitOne(0), "session");
            session.Query("Securities");
            Wait(() => answered.WaitOne(0), "query");
            foreach (DataRow row in session.Data.Table.Rows)
            {
                Console.WriteLine(string.Join("\t", row.ItemArray));
            }

            // The TCP session and login are closed before the HTTP calls, which use only the web
            // base URI.
            session.Disconnect();
            admin.Disconnect();

            SearchNewsReply found = null;
            // The callback may run on another thread; it writes found, which Wait polls, and a
            // null reply without an error would keep found null until the timeout.
            new NewsService(web, null, null, "7.2.1").SearchNews(
                new SearchNewsRequest { Text = "нефть", LoadCount = 10 },
                (service, reply, state, error) => { if (error != null) Fail(error.Message); found = reply; },
                null);
            Wait(() => found != null, "news");
            foreach (var header in found.Headers)
            {
                Console.WriteLine("{0:yyyy-MM-dd HH:mm} {1}", header.Time, header.Title);
            }

            // Relative Uri resolution keeps a base path ending in a slash, so /a/b/ gives
            // /a/b/Elrolor7Services/AtsService.asmx, but /a/b drops its last segment and gives
            // /a/Elrolor7Services/AtsService.asmx.
            using (var ats = new AtsService { Url = new Uri(web, "Elrolor7Services/AtsService.asmx").ToString() })
            {
                foreach (var region in ats.GetAtsGuide().FilterObjects(PwrEntityEmum.Region, "моск"))
                {
                    Console.WriteLine("{0} {1}", region.Id, region.Name);
                }
            }

            return 0;
        }

        /// <summary>
        /// Checks done every 20 ms, and on the 500th failed check (about ten seconds) calls Fail,
        /// which exits, so a Wait that returns always means done() became true.
        /// </summary>
        private static void Wait(Func<bool> done, string what)
        {
            for (var i = 0; !done(); i++)
            {
                if (i == 500)
                {
                    Fail("no answer: " + what);
                }

                Thread.Sleep(20);
            }
        }

        private static void Fail(string error)
        {
            Console.Error.WriteLine(error);
            // Environment.Exit ends the process from any thread, including callback threads, so
            // Fail never returns to its caller.
            Environment.Exit(1);
        }

        /// <summary>
        /// The settings the terminal hands in: the user and the online host, no proxy.
        /// </summary>
        private sealed class ConnectionInfo : IConnectionInfo, IUserInfo, ITCPInfo
        {
            public string Name { get; set; }

            public string Psw { get; set; }

            public string Host { get; set; }

            public int Port { get; set; }

            public int FirewallTimeout { get; set; }

            public TCPInfoProto Proto { get; set; }

            /// <summary>
            /// The setter ignores its value, so the user and online host info always stay this same
            /// object.
            /// </summary>
            public IUserInfo UserInfo
            {
                get { return this; }
                set { }
            }

            public ITCPInfo OnlineHostInfo
            {
                get { return this; }
                set { }
            }

            public ITCPInfo ConfigurationHostInfo { get; set; }

            public IProxySettings OndemandProxyInfo { get; set; }

            public IProxySettings OnlineProxyInfo { get; set; }

            public ITCPInfo OnDemandHostInfo { get; set; }

            public bool IsValid()
            {
                return true;
            }

            public object Clone()
            {
                return this.MemberwiseClone();
            }

            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
            }

            public void WriteXml(XmlWriter writer)
            {
            }
        }
    }
}

/*
 * Exercises the online TCP side of ServerConnectionAdmin against a StandIn server seeded with a
 * user, a window count, a data table and a bulk table. Each test serves a fresh StandIn, logs in
 * either directly or through LogIn, and then drives sessions, pings or disconnects. Because
 * results arrive through asynchronous callbacks, each test waits with Until, which polls a
 * condition instead of blocking on an event. The assertions check both client state and what the
 * server recorded, such as its list of logins. The last test checks that callbacks pass through
 * the SynchronizationContext that was current when the admin was built.
 */
namespace Elrolor.Client.Communication.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;

    using Xunit;

    /// <summary>
    /// The online half through ServerConnectionAdmin against the stand-in server's TCP part.
    /// </summary>
    public class OnlineTests
    {
        /// <summary>
        /// Starts the stand-in with a user, one window for "quotes", a query and a bulk sub-query.
        /// </summary>
        internal static StandIn Serve()
        {
            // The window count of 1 for "quotes" lets only one session of that alias be connected
            // at a time, which the queued-session test relies on. In the data table, SBER sits at
            // row 1 with PRICE 250, and the bulk table maps IssId 7 to level L2 and shift 15.
            return new StandIn()
                .Write("online/users.txt", "Name\tPassword\nivan\tsecret\n")
                .Write("online/windows.txt", "Alias\tCount\nquotes\t1\n")
                .Write("online/data/Securities.txt", "ISS\tNAME\tPRICE\nGAZP\tГазпром\t150\nSBER\tСбербанк\t250\n")
                .Write("online/bulk/Subscr.txt", "IssId\tSubscrLevel\tTimeShift\n7\tL2\t15\n")
                .Start();
        }

        /// <summary>
        /// Polls until the condition holds, failing after 10 s.
        /// </summary>
        internal static void Until(Func<bool> condition)
        {
            // The deadline is fixed once, and the condition is checked before the clock. A
            // condition that is already true returns without sleeping; otherwise it is re-checked
            // every 20 ms until the 10 s deadline fails the assertion.
            var end = DateTime.UtcNow.AddSeconds(10);
            while (!condition())
            {
                Assert.True(DateTime.UtcNow < end, "timed out");
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Returns only after LoggedIn turns true, so callers get an admin that is already past
        /// login with the user from users.txt.
        /// </summary>
        internal static ServerConnectionAdmin LogIn(StandIn s)
        {
            var admin = new ServerConnectionAdmin("7.2.1");
            admin.ConnectFor(ConnectionInfo.For("127.0.0.1", s.Host.TcpPort));
            Until(() => admin.LoggedIn);
            return admin;
        }

        [Fact]
        public void ConnectForLogsInOrReportsTheRefusal()
        {
            using (var s = Serve())
            {
                var admin = new ServerConnectionAdmin("7.2.1");
                int changes = 0;
                admin.OnStateChanged += a => changes++;
                admin.ConnectFor(ConnectionInfo.For("127.0.0.1", s.Host.TcpPort));
                // The test waits for a state change as well as LoggedIn, so the OnStateChanged
                // event has really fired by the time the assertions run.
                Until(() => admin.LoggedIn && changes > 0);
                Assert.True(admin.Connected);
                // Single() also proves that this first admin produced exactly one login at the
                // server, carrying the name, password and version given to the constructor, plus a
                // nonzero serial number.
                var login = s.Host.Tcp.Logins.Single();
                Assert.Equal(new[] { "ivan", "secret", "7.2.1" }, new[] { login["Name"], login["Pass"], login["Ver"] });
                Assert.NotEqual(0u, uint.Parse(login["SerialNumber"]));

                var refused = new ServerConnectionAdmin("7.2.1");
                // One errors list is shared by the refused admin and the unresolvable-host admin.
                // The wrong-password text is therefore entry 0, and the host-not-found text is
                // entry 1.
                var errors = new List<string>();
                refused.OnErrors += e => errors.AddRange(e);
                refused.ConnectFor(ConnectionInfo.For("127.0.0.1", s.Host.TcpPort, password: "wrong"));
                Until(() => errors.Count > 0);
                Assert.Equal("Неверное имя пользователя или пароль", errors.Single());
                Assert.False(refused.LoggedIn);

                var lost = new ServerConnectionAdmin("7.2.1");
                lost.OnErrors += e => errors.AddRange(e);
                lost.ConnectFor(ConnectionInfo.For("no-such-host.invalid", s.Host.TcpPort));
                Until(() => errors.Count > 1);
                // Disconnecting here stops the unresolvable-host admin from retrying, so no
                // further entries pile into the shared list.
                lost.Disconnect();
                Assert.Equal("Сервер 'no-such-host.invalid' не найден", errors[1]);
            }
        }

        [Fact]
        public void PingServerLeavesTheConnectionAndReportsAnUnreachableServer()
        {
            using (var s = Serve())
            {
                var admin = new ServerConnectionAdmin("7.2.1");
                bool loggedIn = false;
                admin.OnStateChanged += a => loggedIn |= a.LoggedIn;
                admin.ConnectFor(ConnectionInfo.For("127.0.0.1", s.Host.TcpPort));
                Until(() => loggedIn);
                // These handlers are attached only after login, so the state changes from logging
                // in are not counted. Only changes caused by the pings can show up.
                int changes = 0;
                var errors = new List<string>();
                admin.OnStateChanged += a => changes++;
                admin.OnErrors += e => errors.AddRange(e);
                admin.PingServer(ConnectionInfo.For("127.0.0.1", s.Host.TcpPort));

                // Binding to port 0 gets an OS-chosen free port, and stopping the listener leaves
                // nothing listening there. The ping to that port therefore fails.
                var closed = new TcpListener(IPAddress.Loopback, 0);
                closed.Start();
                int port = ((IPEndPoint)closed.LocalEndpoint).Port;
                closed.Stop();
                admin.PingServer(ConnectionInfo.For("127.0.0.1", port));
                Until(() => errors.Count > 0);
                // Only the failed ping reports an error, and it names the port. The live
                // connection stays logged in with no state change, and the server still holds one
                // login, so neither ping sent a login.
                Assert.Contains(":" + port, errors.Single());
                Assert.True(admin.LoggedIn);
                Assert.Equal(0, changes);
                Assert.Single(s.Host.Tcp.Logins);
            }
        }

        [Fact]
        public void DisconnectClosesTheConnectionAndItsSessions()
        {
            using (var s = Serve())
            {
                var admin = LogIn(s);
                var session = admin.CreateSyncSession("quotes");
                bool changed = false, sessionClosed = false;
                session.OnDisconnect += x => sessionClosed = true;
                admin.OnStateChanged += a => changed = true;
                session.Connect();
                Until(() => session.IsConnected);
                admin.Disconnect();
                // Disconnecting the admin also disconnects the session it created, so the test
                // waits for both the session's OnDisconnect and the admin's state change.
                Until(() => sessionClosed && changed);
                Assert.False(admin.Connected);
                Assert.False(session.IsConnected);
            }
        }

        [Fact]
        public void SessionsConnectQueryAndDisconnect()
        {
            using (var s = Serve())
            {
                var admin = LogIn(s);
                var session = admin.CreateSyncSession("quotes");
                var events = new List<string>();
                session.OnConnect += x => events.Add("connect");
                session.OnData += x => events.Add("data");
                session.OnDisconnect += x => events.Add("disconnect");
                session.Connect();
                Until(() => session.IsConnected);

                session.Query("Securities");
                // The two events are "connect" and the first "data". The table then holds both
                // rows.
                Until(() => events.Count == 2);
                Assert.Equal(2, session.Data.Table.Rows.Count);
                // The column index is the position in the served header ISS, NAME, PRICE, so PRICE
                // is 2 and a missing column gives -1. Row lookup by ISS gives 1 for SBER and null
                // for an unknown code.
                Assert.Equal(2, session.GetSessionColumnIndex("PRICE"));
                Assert.Equal(-1, session.GetSessionColumnIndex("VOLUME"));
                Assert.Equal(1, session.GetRowIndexForIss("SBER", 0));
                Assert.Null(session.GetRowIndexForIss("LKOH", 0));

                session.Query("Securities", new List<DataColumn> { new DataColumn("PRICE", typeof(int)), new DataColumn("ISS") });
                Until(() => events.Count == 3);
                Assert.Equal("Securities", session.Params.QueryName);
                // With an explicit column list, the row follows the list's order and types: PRICE
                // becomes the int 250, followed by "SBER".
                Assert.Equal(new object[] { 250, "SBER" }, session.Data.Table.Rows[1].ItemArray);

                session.Disconnect();
                Until(() => events.Count == 4);
                Assert.Equal(new[] { "connect", "data", "data", "disconnect" }, events);
                Assert.False(session.IsConnected);

                var unknown = admin.CreateSession();
                DoServerSessionHandler failed = x => events.Add("error");
                // HasSubsribers turns true when an OnError handler is added and false again after
                // it is removed.
                Assert.False(unknown.HasSubsribers);
                unknown.OnError += failed;
                Assert.True(unknown.HasSubsribers);
                unknown.Alias = "news";
                // "news" is not in windows.txt, so connecting raises OnError, and ErrorText quotes
                // the alias.
                unknown.Connect();
                Until(() => events.Count == 5);
                Assert.Contains("'news'", unknown.ErrorText);
                unknown.OnError -= failed;
                Assert.False(unknown.HasSubsribers);
            }
        }

        [Fact]
        public void BulkSessionSubQueryGivesTheInstrumentsLevelAndShift()
        {
            using (var s = Serve())
            {
                var session = LogIn(s).CreateSyncSession("quotes");
                // The session is marked as bulk before SubQuery, and completion is signalled
                // through OnDataBulk rather than OnData.
                session.IsBulkSession = true;
                bool bulk = false;
                session.OnDataBulk += x => bulk = true;
                session.SubQuery("Subscr");
                Until(() => bulk);
                string level, shift;
                // IssId 7 is the row in Subscr.txt and yields "L2" and "15". IssId 8 has no row,
                // so the lookup returns false.
                Assert.True(session.GetBulkInstrumentSubscrAndShift(7, out level, out shift));
                Assert.Equal(new[] { "L2", "15" }, new[] { level, shift });
                Assert.False(session.GetBulkInstrumentSubscrAndShift(8, out level, out shift));
            }
        }

        [Fact]
        public void QueuedSessionWaitsForAFreeWindow()
        {
            using (var s = Serve())
            {
                var queue = LogIn(s).CreateQueuedSession("quotes");
                var connected = new List<IServerSession>();
                queue.OnSessionConnected += (q, x) => connected.Add(x);
                // Each Enqueue argument becomes the session's OwnerSnapshotID. With one window for
                // "quotes", only the first session connects, and the second waits.
                var first = queue.Enqueue(10);
                var second = queue.Enqueue(20);
                bool answered = false;
                first.OnData += x => answered = true;
                first.Query("Securities");
                Until(() => answered);
                Assert.Same(first, connected.Single());
                Assert.False(second.IsConnected);

                first.Disconnect();
                // Freeing the window by disconnecting the first session lets the second connect.
                // OnSessionConnected fires in enqueue order, 10 then 20.
                Until(() => connected.Count == 2);
                Assert.Equal(new int?[] { 10, 20 }, connected.Select(x => x.OwnerSnapshotID));
                Assert.False(first.IsConnected);
            }
        }

        [Fact]
        public void CallbacksRunOnTheFormsContext()
        {
            using (var s = Serve())
            {
                var context = new FormsContext();
                var outer = SynchronizationContext.Current;
                // The context is current only while the constructor runs and is restored right
                // after. Callbacks that later report context.Running therefore went through the
                // context captured at construction.
                SynchronizationContext.SetSynchronizationContext(context);
                var admin = new ServerConnectionAdmin("7.2.1");
                SynchronizationContext.SetSynchronizationContext(outer);
                var onContext = new List<bool>();
                admin.OnStateChanged += a => onContext.Add(context.Running);
                admin.ConnectFor(ConnectionInfo.For("127.0.0.1", s.Host.TcpPort));
                var session = admin.CreateSyncSession("quotes");
                session.OnConnect += x => onContext.Add(context.Running);
                Until(() => admin.LoggedIn);
                session.Connect();
                Until(() => session.IsConnected);
                Assert.NotEmpty(onContext);
                Assert.All(onContext, Assert.True);
            }
        }

        /// <summary>
        /// A forms thread's context: runs what is posted to it, one at a time, and tells whether it is running one.
        /// </summary>
        private sealed class FormsContext : SynchronizationContext
        {
            /// <summary>
            /// True only while a callback given to Post is executing. The lock makes concurrent
            /// posts run one after another on the posting thread. Send is not overridden, so
            /// anything sent rather than posted runs with Running false.
            /// </summary>
            public bool Running;

            public override void Post(SendOrPostCallback d, object state)
            {
                lock (this)
                {
                    this.Running = true;
                    d(state);
                    this.Running = false;
                }
            }
        }
    }
}

namespace Elrolor.Client.Communication.Tests
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;

    using Xunit;

    /// <summary>
    /// The online half through real proxies: HTTPS (CONNECT), HTTPS with Basic authorization, SOCKS4 and SOCKS5.
    /// </summary>
    public class ProxyTests
    {
        [Theory]
        [InlineData(TCPGateType.gtHTTPS, null)]
        [InlineData(TCPGateType.gtHTTPS, "alice")]
        [InlineData(TCPGateType.gtSOCKS, null)]
        [InlineData(TCPGateType.gtSOCKS, "alice")]
        public void ConnectForLogsInThroughTheProxy(TCPGateType type, string user)
        {
            using (var s = OnlineTests.Serve())
            using (var proxy = type == TCPGateType.gtHTTPS ? Proxy.Https(user, "pw") : user == null ? Proxy.Socks4() : Proxy.Socks5(user, "pw"))
            {
                var admin = new ServerConnectionAdmin("7.2.1");
                admin.ConnectFor(ConnectionInfo.For("127.0.0.1", s.Host.TcpPort, proxy: Via(type, proxy.Port, user, "pw")));
                OnlineTests.Until(() => admin.LoggedIn);
                Assert.True(admin.Connected);
                // Exactly one login with the StandIn user's credentials reached the server, which
                // shows the tunnel carried the session end to end.
                var login = s.Host.Tcp.Logins.Single();
                Assert.Equal(new[] { "ivan", "secret" }, new[] { login["Name"], login["Pass"] });
                admin.Disconnect();
            }
        }

        [Fact]
        public void ConnectorsRefuseIncompleteSettings()
        {
            // No proxy runs in this test, and port 1 is never reached. Each case is rejected from
            // the settings alone: a null host or port 0, a missing password, a user or password
            // containing ':', or a SOCKS5 user with no password.
            const string NoHttp = "Не указан адрес HTTP прокси-сервера", NoSocks = "Не указан адрес SOCKS-сервера";
            Assert.Equal(NoHttp, FirstError(1, Via(TCPGateType.gtHTTPS, 3128, host: null)));
            Assert.Equal(NoHttp, FirstError(1, Via(TCPGateType.gtHTTPS, 0, "alice", "pw")));
            Assert.Equal(NoSocks, FirstError(1, Via(TCPGateType.gtSOCKS, 0)));
            // Here the host argument is null, with a user and password, and that alone gives the
            // SOCKS address error.
            Assert.Equal(NoSocks, FirstError(1, Via(TCPGateType.gtSOCKS, 1080, "alice", "pw", null)));
            Assert.Equal("HTTPS AUTH: не указаны имя или пароль для авторизации", FirstError(1, Via(TCPGateType.gtHTTPS, 3128, "alice")));
            Assert.Equal("HTTPS AUTH: некорректные имя или пароль для авторизации", FirstError(1, Via(TCPGateType.gtHTTPS, 3128, "al:ice", "pw")));
            Assert.Equal("HTTPS AUTH: некорректные имя или пароль для авторизации", FirstError(1, Via(TCPGateType.gtHTTPS, 3128, "alice", "p:w")));
            Assert.Equal("SOCKS5: не указаны имя или пароль для авторизации", FirstError(1, Via(TCPGateType.gtSOCKS, 1080, "alice")));
        }

        [Fact]
        public void ProxyRefusalsReachOnErrors()
        {
            using (var s = OnlineTests.Serve())
            using (var https = Proxy.Https("alice", "pw"))
            using (var socks4 = Proxy.Socks4())
            using (var socks5 = Proxy.Socks5("alice", "pw"))
            {
                // tinyproxy's rejection of the wrong Basic password comes back as its status line
                // with a "HTTPPROXY: " prefix.
                Assert.StartsWith("HTTPPROXY: HTTP/1.0 401 Unauthorized", FirstError(s.Host.TcpPort, Via(TCPGateType.gtHTTPS, https.Port, "alice", "wrong")));
                Assert.Equal("SOCKS5: Неверная авторизация", FirstError(s.Host.TcpPort, Via(TCPGateType.gtSOCKS, socks5.Port, "alice", "wrong")));
                // The target is a freshly freed port behind SOCKS4, so the proxy's own connect is
                // refused, and that shows up as a SOCKS4 rejection.
                Assert.Equal("SOCKS4: запрос на соединение отвергнут", FirstError(Proxy.FreePort(), Via(TCPGateType.gtSOCKS, socks4.Port)));
                var closed = Proxy.FreePort();
                // An HTTPS proxy at a port where nothing listens yields an error that names the
                // proxy address. None of these attempts led to a login at the server.
                Assert.Contains("127.0.0.1:" + closed, FirstError(s.Host.TcpPort, Via(TCPGateType.gtHTTPS, closed)));
                Assert.Empty(s.Host.Tcp.Logins);
            }
        }

        [Fact]
        public void AnHttpsProxyAnsweringStatus200InOtherWordsOpensTheTunnel()
        {
            foreach (var reply in new[] { "HTTP/1.1 200 Connection Established", "HTTP/1.0 200 OK" })
            {
                var proxy = new TcpListener(IPAddress.Loopback, 0);
                proxy.Start();
                var admin = new ServerConnectionAdmin("7.2.1");
                var errors = new List<string>();
                // The list is locked because OnErrors runs off the test thread.
                admin.OnErrors += e => { lock (errors) errors.AddRange(e); };
                admin.ConnectFor(ConnectionInfo.For("127.0.0.1", 1, proxy: Via(TCPGateType.gtHTTPS, ((IPEndPoint)proxy.LocalEndpoint).Port)));
                using (var client = proxy.AcceptTcpClient())
                {
                    client.ReceiveTimeout = 10000;
                    var buffer = new byte[4096];
                    Assert.StartsWith("CONNECT 127.0.0.1:1 ", Encoding.UTF8.GetString(buffer, 0, client.GetStream().Read(buffer, 0, buffer.Length)));
                    // Only the status code matters: a 200 opens the tunnel under either HTTP
                    // version and either reason phrase, and the empty line ends the header.
                    var answer = Encoding.ASCII.GetBytes(reply + "\r\n\r\n");
                    client.GetStream().Write(answer, 0, answer.Length);

                    // Through the tunnel comes the login.
                    Assert.NotEqual(0, client.GetStream().Read(buffer, 0, buffer.Length));
                }

                admin.Disconnect();
                proxy.Stop();
                Assert.Empty(errors);
            }
        }

        [Fact]
        public void AnOnlineHostNotFoundThroughSocksIsReportedOnEachRetryUntilDisconnect()
        {
            using (var socks4 = Proxy.Socks4())
            using (var socks5 = Proxy.Socks5("alice", "pw"))
            {
                var runs = new[] { Via(TCPGateType.gtSOCKS, socks4.Port), Via(TCPGateType.gtSOCKS, socks5.Port, "alice", "pw") }.Select(proxy =>
                {
                    var admin = new ServerConnectionAdmin("7.2.1");
                    var errors = new List<string>();
                    admin.OnErrors += e => { lock (errors) errors.AddRange(e); };
                    admin.ConnectFor(ConnectionInfo.For("no-such.invalid", 1, proxy: proxy));
                    return new { admin, errors };
                }).ToList();
                // At least two errors per admin means at least one retry happened before
                // Disconnect.
                OnlineTests.Until(() => runs.All(r => r.errors.Count >= 2));
                runs.ForEach(r => r.admin.Disconnect());
                var counts = runs.Select(r => r.errors.Count).ToList();
                // The counts are snapshotted right after Disconnect and compared after 4 s, so any
                // late retry would show as a larger count. Every entry is the host-not-found text.
                Thread.Sleep(4000);
                Assert.Equal(counts, runs.Select(r => r.errors.Count));
                Assert.All(runs.SelectMany(r => r.errors), e => Assert.Equal("Сервер 'no-such.invalid' не найден", e));
            }
        }

        [Fact]
        public void PingServerThroughAProxyDoesTheHandshakeAndSendsNoLogin()
        {
            using (var socks5 = Proxy.Socks5("alice", "pw"))
            {
                var target = new TcpListener(IPAddress.Loopback, 0);
                target.Start();
                var admin = new ServerConnectionAdmin("7.2.1");
                var errors = new List<string>();
                admin.OnErrors += e => errors.AddRange(e);
                admin.PingServer(ConnectionInfo.For("127.0.0.1", ((IPEndPoint)target.LocalEndpoint).Port, proxy: Via(TCPGateType.gtSOCKS, socks5.Port, "alice", "pw")));
                // The connection at the target arrives through the SOCKS5 proxy. A read that
                // returns 0 means the client closed without sending a byte, so no login was sent.
                var accept = target.AcceptTcpClientAsync();
                Assert.True(accept.Wait(10000));
                using (var client = accept.Result)
                {
                    client.ReceiveTimeout = 10000;
                    Assert.Equal(0, client.GetStream().Read(new byte[1], 0, 1));
                }

                target.Stop();
                Assert.Empty(errors);
                Assert.False(admin.Connected);
            }
        }

        private static ProxySettings Via(TCPGateType type, int port, string user = null, string password = null, string host = "127.0.0.1")
        {
            return new ProxySettings { GateType = type, Host = host, Port = port, Username = user, Password = password };
        }

        /// <summary>
        /// Connects for the settings and gives the first error reported; then stops the reconnects.
        /// </summary>
        private static string FirstError(int port, ProxySettings proxy)
        {
            // The list is locked because errors arrive on other threads. Disconnect runs before
            // returning so the admin stops retrying after the first error.
            var admin = new ServerConnectionAdmin("7.2.1");
            var errors = new List<string>();
            admin.OnErrors += e => { lock (errors) errors.AddRange(e); };
            admin.ConnectFor(ConnectionInfo.For("127.0.0.1", port, proxy: proxy));
            OnlineTests.Until(() => errors.Count > 0);
            admin.Disconnect();
            return errors[0];
        }
    }
}

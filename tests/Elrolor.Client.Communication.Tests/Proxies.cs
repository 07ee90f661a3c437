/*
 * Launches real proxy programs (tinyproxy, danted, microsocks) as child processes for the proxy
 * tests. Each Proxy picks a loopback port on construction and writes any config file into its own
 * temp folder. It then starts the program with stdout and stderr captured, and returns only once a
 * TCP connect to that port succeeds. Dispose kills the process and every descendant found through
 * /proc with signal 9, then deletes the folder. This depends on Linux's /proc and on libc's kill.
 */
namespace Elrolor.Client.Communication.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;

    /// <summary>
    /// Starts a real proxy (tinyproxy, danted, microsocks) as a child process on a free 127.0.0.1 port,
    /// with its config in a temp folder, and stops it with its whole process tree.
    /// </summary>
    internal sealed class Proxy : IDisposable
    {
        /// <summary>
        /// The folder is unique per instance and is created only when Write first runs. The SOCKS5
        /// proxy writes no file, which is why Dispose checks that the folder exists.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "proxy-" + Guid.NewGuid().ToString("N"));

        public readonly int Port = FreePort();

        private readonly StringBuilder output = new StringBuilder();

        private Process process;

        /// <summary>
        /// An HTTPS (CONNECT) proxy; with a user, it asks for Basic authorization.
        /// </summary>
        public static Proxy Https(string user = null, string password = null)
        {
            var p = new Proxy();
            // The BasicAuth line is added only when a user is given, so without one the proxy
            // accepts unauthenticated CONNECT from 127.0.0.1.
            var conf = p.Write("tinyproxy.conf", $"Port {p.Port}\nListen 127.0.0.1\nAllow 127.0.0.1\n" + (user == null ? string.Empty : $"BasicAuth {user} {password}\n"));
            return p.Start("tinyproxy", $"-d -c {conf}");
        }

        /// <summary>
        /// A SOCKS4 proxy.
        /// </summary>
        public static Proxy Socks4()
        {
            var p = new Proxy();
            var conf = p.Write(
                "danted.conf",
                $"logoutput: stderr\ninternal: 127.0.0.1 port = {p.Port}\nexternal: 127.0.0.1\nclientmethod: none\nsocksmethod: none\n" +
                "client pass { from: 127.0.0.0/8 to: 127.0.0.0/8 }\nsocks pass { from: 127.0.0.0/8 to: 127.0.0.0/8 }\n");
            return p.Start("danted", $"-f {conf} -p {Path.Combine(p.Dir, "danted.pid")}");
        }

        /// <summary>
        /// A SOCKS5 proxy with user and password.
        /// </summary>
        public static Proxy Socks5(string user, string password)
        {
            var p = new Proxy();
            return p.Start("microsocks", $"-i 127.0.0.1 -p {p.Port} -u {user} -P {password}");
        }

        public void Dispose()
        {
            if (this.process != null)
            {
                // The list grows while it is walked, so children of children are appended and
                // visited too. The whole tree is collected before any kill is sent.
                var tree = new List<int> { this.process.Id };
                for (var i = 0; i < tree.Count; i++)
                {
                    tree.AddRange(Children(tree[i]));
                }

                tree.ForEach(pid => kill(pid, 9));
                this.process.WaitForExit(10000);
                this.process.Dispose();
            }

            if (Directory.Exists(this.Dir))
            {
                Directory.Delete(this.Dir, true);
            }
        }

        [DllImport("libc")]
        private static extern int kill(int pid, int sig);

        /// <summary>
        /// Binds port 0 so the OS picks a free loopback port, reads that port, and releases it for
        /// the caller to use.
        /// </summary>
        internal static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private static IEnumerable<int> Children(int pid)
        {
            // Directories with non-numeric names leave stat null and are skipped. An IOException
            // means the process vanished between the listing and the read, so that entry is
            // skipped too.
            foreach (var dir in Directory.GetDirectories("/proc"))
            {
                int child;
                string stat;
                try
                {
                    // Parsing starts after the last ')' because the command name can itself
                    // contain spaces or parentheses. For "123 (a b) S 45 ..." the text after ") "
                    // is "S 45 ...", and field 1, "45", is the parent pid.
                    stat = int.TryParse(Path.GetFileName(dir), out child) ? File.ReadAllText(Path.Combine(dir, "stat")) : null;
                }
                catch (IOException)
                {
                    continue;
                }

                // "pid (comm) state ppid ..."
                if (stat != null && stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1] == pid.ToString())
                {
                    yield return child;
                }
            }
        }

        private string Write(string name, string content)
        {
            Directory.CreateDirectory(this.Dir);
            var path = Path.Combine(this.Dir, name);
            File.WriteAllText(path, content);
            return path;
        }

        private Proxy Start(string file, string args)
        {
            var info = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            this.process = new Process { StartInfo = info };
            // The handler appends to the shared builder under a lock, because output and error
            // lines arrive on separate reader threads.
            DataReceivedEventHandler log = (s, e) => { lock (this.output) this.output.AppendLine(e.Data); };
            this.process.OutputDataReceived += log;
            this.process.ErrorDataReceived += log;
            this.process.Start();
            this.process.BeginOutputReadLine();
            this.process.BeginErrorReadLine();
            // Tries to connect every 50 ms, and returns as soon as a connect succeeds.
            for (var watch = Stopwatch.StartNew(); ; Thread.Sleep(50))
            {
                try
                {
                    using (new TcpClient("127.0.0.1", this.Port))
                    {
                        return this;
                    }
                }
                catch (SocketException)
                {
                    // Gives up once the process has exited or 10 s have passed. It cleans up, then
                    // puts the captured output in the exception message.
                    if (this.process.HasExited || watch.ElapsedMilliseconds > 10000)
                    {
                        this.Dispose();
                        lock (this.output) throw new InvalidOperationException($"{file} did not start on {this.Port}: {this.output}");
                    }
                }
            }
        }
    }
}

// Stands in for the online server's TCP protocol: login, windows per alias and data per query, answered from
// DATA/online/ (tab-separated tables, a header line first): users.txt (Name, Password), windows.txt (Alias, Count:
// sessions the alias may hold at once), data/QUERY.txt and bulk/SUBQUERY.txt (the columns, then the rows).
namespace Server
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net.Sockets;

    using Interfax.Elrolor.Communication;
    using Interfax.Elrolor.Communication.Protocols;

    /// <summary>
    /// The online (TCP) part of the stand-in server; its windows are shared by every connection.
    /// </summary>
    public sealed class TcpPart
    {
        /// <summary>
        /// Every login received: all parameters of the login packet (Name, Pass, Ver, SerialNumber, ...).
        /// </summary>
        public readonly List<Dictionary<string, string>> Logins = new List<Dictionary<string, string>>();

        private readonly string dataDir;

        private readonly IProtocolFormatter formatter = new ProtocolFormatter();

        private readonly Dictionary<string, int> windowsUsed = new Dictionary<string, int>();

        private readonly List<Tuple<Client, uint, string>> waiting = new List<Tuple<Client, uint, string>>();

        public TcpPart(string dataDir)
        {
            this.dataDir = Path.Combine(dataDir, "online");
        }

        /// <summary>
        /// Serves one client connection until it closes; then its windows are free.
        /// </summary>
        public void Serve(TcpClient tcp)
        {
            var client = new Client { Stream = tcp.GetStream() };
            try
            {
                var processor = new IncomingDataProcessor();
                int count;
                while ((count = client.Stream.Read(client.Buffer, client.Length, client.Buffer.Length - client.Length)) > 0)
                {
                    client.Length += count;
                    if (client.Length == client.Buffer.Length)
                    {
                        Array.Resize(ref client.Buffer, client.Buffer.Length * 2);
                    }

                    processor.ProcessIncomingData(this.formatter, client, (id, sections) => this.Answer(client, id, sections.ToList()));
                }
            }
            catch (IOException)
            {
            }
            finally
            {
                lock (this)
                {
                    this.waiting.RemoveAll(w => w.Item1 == client);
                    client.Held.Values.ToList().ForEach(this.Release);
                }

                tcp.Close();
            }
        }

        private DataSection Section(string name, params string[] keysAndValues)
        {
            var section = new DataSection(name, this.formatter);
            for (int i = 0; i < keysAndValues.Length; i += 2)
            {
                section.AddParameter(keysAndValues[i], keysAndValues[i + 1]);
            }

            return section;
        }

        private void Answer(Client client, uint sessionId, List<DataSection> sections)
        {
            if (sessionId == 1)
            {
                var login = sections.SelectMany(s => s.Parameters).ToDictionary(p => p.Key, p => p.Value);
                lock (this.Logins)
                {
                    this.Logins.Add(login);
                }

                client.LoggedIn = (this.Read("users.txt") ?? new List<string[]>()).Skip(1).Any(u => u[0] == login["Name"] && u[1] == login["Pass"]);
                this.Send(client, 1, this.Section("CMD", "Cmd", "UserLogin", "Result", client.LoggedIn ? "OK" : "Неверное имя пользователя или пароль"));
                return;
            }

            var alias = sections[0]["Alias"];
            lock (this)
            {
                switch (client.LoggedIn ? sections[0]["Cmd"] : null)
                {
                    case "Connect":
                        this.Connect(client, sessionId, alias);
                        break;
                    case "Disconnect":
                        this.waiting.RemoveAll(w => w.Item1 == client && w.Item2 == sessionId);
                        string held;
                        if (client.Held.TryGetValue(sessionId, out held))
                        {
                            client.Held.Remove(sessionId);
                            this.Release(held);
                        }

                        this.Send(client, sessionId, this.Section("MODULE", "Cmd", "Disconnect", "Alias", alias));
                        break;
                    case "Data":
                        this.Send(client, sessionId, new[] { this.Section("MODULE", "Cmd", "Data", "Alias", alias) }.Concat(this.Select(sections[1])).ToArray());
                        break;
                }
            }
        }

        private void Connect(Client client, uint sessionId, string alias)
        {
            var window = (this.Read("windows.txt") ?? new List<string[]>()).Skip(1).FirstOrDefault(w => w[0] == alias);
            int used;
            this.windowsUsed.TryGetValue(alias, out used);
            if (window == null)
            {
                this.Send(client, sessionId, this.Section("MODULE", "Cmd", "WinNotFound", "Alias", alias, "Error", "Окно '" + alias + "' не найдено"));
            }
            else if (used >= int.Parse(window[1]))
            {
                this.waiting.Add(Tuple.Create(client, sessionId, alias));
                this.Send(client, sessionId, this.Section("MODULE", "Cmd", "TryToConnect", "Alias", alias));
            }
            else
            {
                this.windowsUsed[alias] = used + 1;
                client.Held[sessionId] = alias;
                this.Send(client, sessionId, this.Section("MODULE", "Cmd", "Connect", "Alias", alias));
            }
        }

        /// <summary>
        /// A window of the alias is free: the first session waiting for one hears of it.
        /// </summary>
        private void Release(string alias)
        {
            this.windowsUsed[alias]--;
            var next = this.waiting.FirstOrDefault(w => w.Item3 == alias);
            if (next != null)
            {
                this.waiting.Remove(next);
                this.Send(next.Item1, next.Item2, this.Section("MODULE", "Cmd", "WinFree", "Alias", alias));
            }
        }

        /// <summary>
        /// The rows of the asked query (or bulk sub-query), with the asked columns (all when none are named).
        /// </summary>
        private IEnumerable<DataSection> Select(DataSection query)
        {
            var table = query["Name"] != null ? this.Read("data/" + query["Name"] + ".txt") : this.Read("bulk/" + query["Sub"] + ".txt");
            if (table == null)
            {
                yield break;
            }

            var columns = query["Columns"] == null ? table[0] : query["Columns"].Split(',');
            foreach (var row in table.Skip(1))
            {
                var section = this.Section("ROW");
                foreach (var column in columns.Where(c => table[0].Contains(c)))
                {
                    section.AddParameter(column, row[Array.IndexOf(table[0], column)]);
                }

                yield return section;
            }
        }

        private List<string[]> Read(string path)
        {
            var file = Path.Combine(this.dataDir, path);
            return File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('\t')).ToList() : null;
        }

        private void Send(Client client, uint sessionId, params DataSection[] sections)
        {
            var packet = this.formatter.FormatPacket((int)sessionId, sections, false);
            lock (client)
            {
                client.Stream.Write(packet, 0, packet.Length);
            }
        }

        private sealed class Client : IIncomingDataSource
        {
            public readonly Dictionary<uint, string> Held = new Dictionary<uint, string>();

            public NetworkStream Stream;

            public byte[] Buffer = new byte[0x10000];

            public bool LoggedIn;

            byte[] IIncomingDataSource.Buffer
            {
                get { return this.Buffer; }
            }

            public int Length { get; set; }

            public void CutFirstItem(int count)
            {
                this.Length -= count;
                Array.Copy(this.Buffer, count, this.Buffer, 0, this.Length);
            }
        }
    }
}

// Stand-in for the web services that answer with array archives (quote history, yields, forecasts).
namespace Server
{
    using System;
    using System.Data;
    using System.Globalization;
    using System.IO;
    using System.Linq;

    using Garrino.Elrolor.Communication.Seriallization;

    /// <summary>
    /// The array archive routes. Each answers from a CSV file under DATA/http/: lines "#key=value" (the archive's
    /// metadata), a header "NAME:Type,..." (Type a System type name, String when left out), then the rows (an empty
    /// cell is null). The answer holds the rows the request selects, with the asked fields that the file holds.
    /// </summary>
    public sealed partial class HttpPart
    {
        partial void AddArchiveRoutes()
        {
            // history/ISSID/FREQ.csv (FREQ 0: trades): the rows whose TIME lies between from and to.
            this.routes["/Elrolor7Services/QuoteService/LoadSnapshotHistory.ashx"] = (request, response) =>
            {
                var query = request.QueryString;
                DateTime from = Time(query["from"]), to = Time(query["to"]);
                return this.Archive(
                    Path.Combine("history", query["issId"], query["freq"] + ".csv"),
                    query["fields"],
                    row => (DateTime)row["TIME"] >= from && (DateTime)row["TIME"] <= to);
            };

            // yield/[YIELDID/]yyyy-MM-dd.csv (the day of dt): the rows whose ID is among issIds.
            this.routes["/Elrolor7Services/yield_info.ashx"] = (request, response) =>
            {
                var query = request.QueryString;
                var ids = query["issIds"].Split(',');
                return this.Archive(
                    Path.Combine("yield", query["yieldId"] ?? string.Empty, Time(query["dt"]).ToString("yyyy-MM-dd") + ".csv"),
                    query["fields"],
                    row => ids.Contains(Convert.ToString(row["ID"], CultureInfo.InvariantCulture)));
            };

            // forecast/ID_FIN_TOOL/SEL_CURRENCY.csv: every row.
            this.routes["/Elrolor7Services/Forecast/ForecastReport.ashx"] = (request, response) => this.Archive(
                Path.Combine("forecast", request.QueryString["id_fin_tool"], request.QueryString["sel_currency"] + ".csv"),
                null,
                row => true);
        }

        private static DateTime Time(string text)
        {
            return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
        }

        private byte[] Archive(string file, string fields, Func<DataRow, bool> select)
        {
            var path = Path.Combine(this.dataDir, "http", file);
            if (!File.Exists(path))
            {
                return null;
            }

            var lines = File.ReadAllLines(path);
            var metadata = lines.TakeWhile(l => l.StartsWith("#")).Select(l => l.Substring(1).Split(new[] { '=' }, 2)).ToDictionary(p => p[0], p => p[1]);
            var body = lines.SkipWhile(l => l.StartsWith("#")).Where(l => l.Length > 0).ToArray();
            var table = new DataTable();
            foreach (var column in body[0].Split(',').Select(c => c.Split(':')))
            {
                table.Columns.Add(column[0], column.Length > 1 ? Type.GetType("System." + column[1], true) : typeof(string));
            }

            foreach (var line in body.Skip(1))
            {
                var cells = line.Split(',');
                var row = table.NewRow();
                for (var i = 0; i < cells.Length; i++)
                {
                    row[i] = cells[i].Length == 0 ? DBNull.Value : Convert.ChangeType(cells[i], table.Columns[i].DataType, CultureInfo.InvariantCulture);
                }

                if (select(row))
                {
                    table.Rows.Add(row);
                }
            }

            if (fields != null)
            {
                table = table.DefaultView.ToTable(false, fields.Split(',').Where(table.Columns.Contains).ToArray());
            }

            var answer = new MemoryStream();
            ArrayArchiveWriter.Write(answer, metadata, table);
            return answer.ToArray();
        }
    }
}

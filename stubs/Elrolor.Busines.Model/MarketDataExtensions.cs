// Stand-in for the maker's business-model assembly (Elrolor.Busines.Model): MarketData rows as a table.
namespace Elrolor.Busines.Model
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    public static class MarketDataExtensions
    {
        /// <summary>
        /// A table with one column per field (typed by the first value held for it) and one row per item.
        /// </summary>
        public static DataTable ToDataTable(this IList<MarketData> data, string[] fields)
        {
            var table = new DataTable();
            foreach (var field in fields)
            {
                var value = data.Select(d => Value(d, field)).FirstOrDefault(v => v != DBNull.Value);
                table.Columns.Add(field, value == null ? typeof(object) : value.GetType());
            }

            foreach (var item in data)
            {
                table.Rows.Add(fields.Select(f => Value(item, f)).ToArray());
            }

            return table;
        }

        private static object Value(MarketData item, string field)
        {
            object value;
            return item.Values.TryGetValue(field, out value) && value != null ? value : DBNull.Value;
        }
    }
}

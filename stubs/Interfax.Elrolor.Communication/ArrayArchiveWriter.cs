// Stand-in for the maker's array archive library (Garrino.Elrolor.Communication.Seriallization): writes a table
// as the array archive that ArrayArchive<T> reads (DataRow and MarketData archives alike).
namespace Garrino.Elrolor.Communication.Seriallization
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Text;

    public static class ArrayArchiveWriter
    {
        /// <summary>
        /// Writes the metadata, the table's columns (Boolean, Int32, Int64, Double, Decimal, DateTime, String) and rows.
        /// </summary>
        public static void Write(Stream stream, IDictionary<string, string> metadata, DataTable table)
        {
            var writer = new BinaryWriter(stream, Encoding.UTF8);
            writer.Write(metadata.Count);
            foreach (var pair in metadata)
            {
                writer.Write(pair.Key);
                writer.Write(pair.Value);
            }

            writer.Write(table.Columns.Count);
            foreach (DataColumn column in table.Columns)
            {
                writer.Write(column.ColumnName);
                writer.Write((byte)Type.GetTypeCode(TypeOf(Type.GetTypeCode(column.DataType))));
            }

            writer.Write(table.Rows.Count);
            foreach (DataRow row in table.Rows)
            {
                foreach (var value in row.ItemArray)
                {
                    writer.Write(value != DBNull.Value);
                    if (value != DBNull.Value)
                    {
                        WriteValue(writer, value);
                    }
                }
            }

            writer.Flush();
        }

        /// <summary>
        /// The type a column of that type code holds in an archive: any type but those above is held as a string.
        /// </summary>
        internal static Type TypeOf(TypeCode code)
        {
            switch (code)
            {
                case TypeCode.Boolean: return typeof(bool);
                case TypeCode.Int32: return typeof(int);
                case TypeCode.Int64: return typeof(long);
                case TypeCode.Double: return typeof(double);
                case TypeCode.Decimal: return typeof(decimal);
                case TypeCode.DateTime: return typeof(DateTime);
                default: return typeof(string);
            }
        }

        private static void WriteValue(BinaryWriter writer, object value)
        {
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.Boolean: writer.Write((bool)value); break;
                case TypeCode.Int32: writer.Write((int)value); break;
                case TypeCode.Int64: writer.Write((long)value); break;
                case TypeCode.Double: writer.Write((double)value); break;
                case TypeCode.Decimal: writer.Write((decimal)value); break;
                case TypeCode.DateTime: writer.Write(((DateTime)value).ToBinary()); break;
                default: writer.Write(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)); break;
            }
        }
    }
}

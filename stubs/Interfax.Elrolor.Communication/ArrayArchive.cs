// Stand-in for the maker's array archive library (Garrino.Elrolor.Communication.Seriallization): reads an archive
// written by ArrayArchiveWriter: [int32 n][n x (key, value)] metadata, [int32 n][n x (name, TypeCode byte)] columns,
// [int32 n] rows, each value [bool held][value], all through BinaryWriter.
namespace Garrino.Elrolor.Communication.Seriallization
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Text;

    using global::Elrolor.Busines.Model;

    /// <summary>
    /// The header of an array archive: its metadata and its columns (name and type).
    /// </summary>
    public sealed class ArrayArchiveHeader
    {
        public Dictionary<string, string> Metadata { get; set; }

        /// <summary>
        /// An empty table with the archive's columns; rows read as DataRow belong to it.
        /// </summary>
        public DataTable Schema { get; set; }
    }

    /// <summary>
    /// An array archive of DataRow (rows of the header's table) or MarketData (values by column name).
    /// </summary>
    public sealed class ArrayArchive<T> : IDisposable
        where T : class
    {
        private readonly BinaryReader reader;

        private ArrayArchive(Stream stream)
        {
            this.reader = new BinaryReader(stream, Encoding.UTF8);
            var metadata = new Dictionary<string, string>();
            for (var count = this.reader.ReadInt32(); count > 0; count--)
            {
                metadata.Add(this.reader.ReadString(), this.reader.ReadString());
            }

            var columns = new DataTable();
            for (var count = this.reader.ReadInt32(); count > 0; count--)
            {
                var name = this.reader.ReadString();
                columns.Columns.Add(name, ArrayArchiveWriter.TypeOf((TypeCode)this.reader.ReadByte()));
            }

            this.Header = new ArrayArchiveHeader { Metadata = metadata, Schema = columns };
        }

        public ArrayArchiveHeader Header { get; private set; }

        public static ArrayArchive<T> FromStream(Stream stream)
        {
            return new ArrayArchive<T>(stream);
        }

        /// <summary>
        /// Reads the rows as the stream gives them.
        /// </summary>
        public IEnumerable<T> ReadAll()
        {
            var columns = this.Header.Schema.Columns.Cast<DataColumn>().ToArray();
            for (var count = this.reader.ReadInt32(); count > 0; count--)
            {
                var values = columns.Select(c => this.reader.ReadBoolean() ? this.Read(c.DataType) : DBNull.Value).ToArray();
                if (typeof(T) == typeof(DataRow))
                {
                    yield return (T)(object)this.Header.Schema.Rows.Add(values);
                }
                else
                {
                    var data = new MarketData { Values = new Dictionary<string, object>() };
                    for (var i = 0; i < columns.Length; i++)
                    {
                        data.Values[columns[i].ColumnName] = values[i] == DBNull.Value ? null : values[i];
                    }

                    yield return (T)(object)data;
                }
            }
        }

        public void Dispose()
        {
            this.reader.Dispose();
        }

        private object Read(Type type)
        {
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean: return this.reader.ReadBoolean();
                case TypeCode.Int32: return this.reader.ReadInt32();
                case TypeCode.Int64: return this.reader.ReadInt64();
                case TypeCode.Double: return this.reader.ReadDouble();
                case TypeCode.Decimal: return this.reader.ReadDecimal();
                case TypeCode.DateTime: return DateTime.FromBinary(this.reader.ReadInt64());
                default: return this.reader.ReadString();
            }
        }
    }
}

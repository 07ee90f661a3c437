// Stands in for the maker's protocol library (Interfax.Elrolor.Communication.Protocols): the packet format
// [int32 body length][uint32 session id][byte flags, bit 0 = body xored][body], the body being sections.
namespace Interfax.Elrolor.Communication.Protocols
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// Why a connection was closed.
    /// </summary>
    public enum ClosingCause
    {
        LoginRejected,
        ErrorDuringMessageProcessing
    }

    /// <summary>
    /// Writes sections into packets.
    /// </summary>
    public interface IProtocolFormatter
    {
        Encoding Encoding { get; }

        byte[] FormatPacket(int sessionId, IEnumerable<IDataSectionResult> sections, bool xored);
    }

    /// <summary>
    /// Received bytes not yet consumed.
    /// </summary>
    public interface IIncomingDataSource
    {
        byte[] Buffer { get; }

        int Length { get; }

        void CutFirstItem(int count);
    }

    /// <summary>
    /// The text formatter: sections in UTF-8.
    /// </summary>
    public class ProtocolFormatter : IProtocolFormatter
    {
        public const int HeaderLength = 9;

        private static readonly byte[] XorKey = Encoding.ASCII.GetBytes("Elrolor");

        public Encoding Encoding
        {
            get { return Encoding.UTF8; }
        }

        /// <summary>
        /// Xors the body of a packet (in place) with the protocol's key; applied twice it gives the body back.
        /// </summary>
        public static void XorBody(byte[] packet)
        {
            for (int i = HeaderLength; i < packet.Length; i++)
            {
                packet[i] ^= XorKey[(i - HeaderLength) % XorKey.Length];
            }
        }

        public byte[] FormatPacket(int sessionId, IEnumerable<IDataSectionResult> sections, bool xored)
        {
            var body = sections.SelectMany(s => s.GetBytes()).ToArray();
            var packet = new MemoryStream();
            var writer = new BinaryWriter(packet);
            writer.Write(body.Length);
            writer.Write((uint)sessionId);
            writer.Write((byte)(xored ? 1 : 0));
            writer.Write(body);
            return packet.ToArray();
        }
    }

    /// <summary>
    /// Takes whole packets from received bytes.
    /// </summary>
    public class IncomingDataProcessor
    {
        /// <summary>
        /// Takes every whole packet from the source's buffer, cuts it, and hands its sections to the callback.
        /// </summary>
        public void ProcessIncomingData(IProtocolFormatter formatter, IIncomingDataSource source, Action<uint, IEnumerable<DataSection>> callback)
        {
            while (source.Length >= ProtocolFormatter.HeaderLength)
            {
                int length = ProtocolFormatter.HeaderLength + BitConverter.ToInt32(source.Buffer, 0);
                if (source.Length < length)
                {
                    return;
                }

                var packet = new byte[length];
                Array.Copy(source.Buffer, packet, length);
                source.CutFirstItem(length);
                if ((packet[8] & 1) != 0)
                {
                    ProtocolFormatter.XorBody(packet);
                }

                var sections = new List<DataSection>();
                var text = formatter.Encoding.GetString(packet, ProtocolFormatter.HeaderLength, length - ProtocolFormatter.HeaderLength);
                foreach (var line in text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (line.StartsWith("["))
                    {
                        sections.Add(new DataSection(line.Trim('[', ']'), formatter));
                    }
                    else
                    {
                        int eq = line.IndexOf('=');
                        sections.Last().AddParameter(line.Substring(0, eq), line.Substring(eq + 1));
                    }
                }

                callback(BitConverter.ToUInt32(packet, 4), sections);
            }
        }
    }
}

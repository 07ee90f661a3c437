/*
 * Checks three things: the protected paths read from configuration, that ExtendedWebClient
 * downloads an unprotected path unchanged, and how HardwareHash joins its obtainers' values into a
 * raw string or an encoded one.
 */
namespace Elrolor.Client.Communication.Tests
{
    using System;
    using System.Linq;
    using System.Text;
    using Elrolor.Client.Communication.ClientHash;
    using Xunit;

    public class ClientHashTests
    {
        [Fact]
        public void ProtectedPathsAreReadUpperCasedFromTheConfigSection()
        {
            // Expected as a single entry, in upper case.
            Assert.Equal(new[] { "/ELROLOR7SERVICES/PROTECTED/ARCHIVE.ASHX" }, ClientHashConfig.Instance.ClientHashProtectedPaths);
        }

        [Fact]
        public void ExtendedWebClientLeavesAnUnprotectedPathAlone()
        {
            // A protected path would need the hardware hash, which WMI gives and Mono lacks.
            using (var s = new StandIn().Write("http/screens/5-3", "screen 5/3").Start())
            using (var client = new ExtendedWebClient())
            {
                var bytes = client.DownloadData(s.Url + "Elrolor7Services/InstrumentScreen/GetScreen.ashx?client=7.1&issId=5&screenId=3");
                // The bytes are the held text exactly.
                Assert.Equal("screen 5/3", Encoding.UTF8.GetString(bytes));
            }
        }

        [Fact]
        public void HashIsTheObtainedValuesXoredWithTheSeedInBase64OrRaw()
        {
            // With no obtainers added, Calculate throws a plain Exception.
            Assert.Throws<Exception>(() => new HardwareHash(7).Calculate());

            var hash = new HardwareHash(7).Add(new Obtainer("mac", "00AA")).Add(new Obtainer("user", "ivan"));
            // The raw form joins the values with ';' in the order Add was called.
            Assert.Equal("00AA;ivan", hash.Calculate(true));
            // The encoded form takes the raw string as UTF-16LE bytes, XORs each byte with the
            // seed 7, then applies Base64. For example, '0' gives bytes 0x30 0x00, which become
            // 0x37 0x07.
            var xored = Encoding.Unicode.GetBytes("00AA;ivan").Select(b => (byte)(b ^ 7)).ToArray();
            Assert.Equal(Convert.ToBase64String(xored), hash.Calculate());
            // Lookup by name ignores case, and a name never added throws ArgumentException.
            Assert.Equal("ivan", hash["USER"].ValueAsString);
            Assert.Throws<ArgumentException>(() => hash["disk"]);
        }

        /// <summary>
        /// Returns fixed values. ValueAsString casts Value, so Value must be a string or null.
        /// </summary>
        private sealed class Obtainer : IHardwareParamObtainer
        {
            public Obtainer(string name, string value)
            {
                this.Name = name;
                this.Value = value;
            }

            public string Name { get; private set; }

            public object Value { get; private set; }

            public string ValueAsString
            {
                get { return (string)this.Value; }
            }
        }
    }
}

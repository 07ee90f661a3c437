namespace Elrolor.Client.Communication.ClientHash
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;

    using Elrolor.Client.Communication.ClientHash.Obtainers;

    /// <summary>
    /// The hardware hash.
    /// </summary>
    // ReSharper disable once UnusedMember.Global
    public sealed class HardwareHash
    {
        /// <summary>
        /// The _obtainers.
        /// </summary>
        private readonly List<IHardwareParamObtainer> _obtainers = new List<IHardwareParamObtainer>();

        /// <summary>
        /// The default seed is 12.
        /// </summary>
        private const byte DefaultSeed = 12;

        /// <summary>
        /// The _default.
        /// </summary>
        private static readonly Lazy<HardwareHash> _default = new Lazy<HardwareHash>(
            () =>
        {
            var retVal = new HardwareHash(DefaultSeed);

            // The order of the obtainers sets the order of fields in the joined string.
            // Reordering, adding or removing one changes the hash for every client.
            retVal.Add(new MacObtainer("Mac address"))
                .Add(new MbSerialObtainer("Mather Board Serial"))
                .Add(new UserObtainer("User name"));
            
            return retVal;
        });

        /// <summary>
        /// The _seed.
        /// </summary>
        private readonly byte _seed;

        /// <summary>
        /// Initializes a new instance of the <see cref="HardwareHash"/> class.
        /// </summary>
        /// <param name="seed">
        /// The seed.
        /// </param>
        public HardwareHash(byte seed)
        {
            this._seed = seed;
        }

        /// <summary>
        /// Gets the default.
        /// </summary>
        /// <value>
        /// The default.
        /// </value>
        public static HardwareHash Default
        {
            get
            {
                return _default.Value;
            }
        }

        /// <summary>
        /// Gets the obtainers.
        /// </summary>
        /// <value>
        /// The obtainers.
        /// </value>
        public IEnumerable<IHardwareParamObtainer> Obtainers
        {
            get
            {
                return this._obtainers;
            }
        }

        /// <summary>
        /// Gets the <see cref="IHardwareParamObtainer"/>.
        /// </summary>
        /// <param name="obtainerName">
        /// Имя обтайнера
        ///  </param>
        /// <returns>
        /// obtainer
        /// </returns>
        public IHardwareParamObtainer this[string obtainerName]
        {
            get
            {
                // Names match case-insensitively. If two obtainers share a name, the one added
                // first is returned.
                var retVal = this._obtainers.FirstOrDefault(o => string.Compare(o.Name, obtainerName, true, CultureInfo.InvariantCulture) == 0);
                if (retVal == null)
                {
                    throw new ArgumentException($"Ibtainer '{obtainerName}' not found");
                }

                return retVal;
            }
        }

        /// <summary>
        /// The add.
        /// </summary>
        /// <param name="obt">
        /// The obt.
        /// </param>
        public HardwareHash Add(IHardwareParamObtainer obt)
        {
            // Returns this so calls can be chained. Duplicates are not rejected.
            this._obtainers.Add(obt);
            return this;
        }

        /// <summary>
        /// The calculate.
        /// </summary>
        /// <param name="returnRaw">
        /// The return raw.
        /// </param>
        /// <returns>
        /// hash value
        /// </returns>
        /// <exception cref="Exception">Can't calculate the hash: there aren't hardware obtainers
        /// </exception>
        public string Calculate(bool returnRaw=false)
        {
            // With no obtainers the hash would be empty, so the call is refused.
            if (this._obtainers.Count == 0)
            {
                throw new Exception("Can't calculate the hash: there aren't hardware obtainers");
            }

            // get string and convert it to the bytes
            var sb = new StringBuilder();

            foreach (var obt in this._obtainers)
            {
                // Values are joined with ';' in obtainer order, for example
                // "AABBCCDDEEFF;MB123;S-1-5-21-1-2-3-1001".
                if (sb.Length > 0)
                {
                    sb.Append(';');
                }
                // Every obtainer is queried again on each call to Calculate, and each query reads
                // live system data.
                sb.Append(obt.ValueAsString);
            }

            var sval = sb.ToString();
            // Raw mode returns the joined text before encoding.
            if (returnRaw)
            {
                return sval;
            }

            // UTF-16 gives two bytes per character. For example, 10 characters become 20 bytes and
            // then 28 Base64 characters.
            var bsVal = Encoding.Unicode.GetBytes(sval);

            // xor-encode
            for (var cx = 0; cx < bsVal.Length; cx++)
            {
                // Every byte is XORed with the same seed, so applying the seed again restores the
                // bytes. With seed 12, 0x41 becomes 0x4D.
                bsVal[cx] ^= this._seed;
            }

            // encode to base64
            var retVal = Convert.ToBase64String(bsVal);

            return retVal;
        }
    }
}

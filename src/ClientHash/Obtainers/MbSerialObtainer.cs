namespace Elrolor.Client.Communication.ClientHash.Obtainers
{
    using System.Management;

    /// <summary>
    /// Get motherboard serial number
    /// </summary>
    public sealed class MbSerialObtainer : IHardwareParamObtainer<string>, IHardwareParamObtainer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MbSerialObtainer"/> class.
        /// </summary>
        /// <param name="name">
        /// The name.
        /// </param>
        public MbSerialObtainer(string name = "Mather Board Serial")
        {
            this.Name = name;
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; private set; }

        /// <summary>
        /// Returns motherboard serial number
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public object Value
        {
            get
            {
                // Boards with a null serial are filtered out in the query.
                using (ManagementObjectSearcher mgmtObjects = new ManagementObjectSearcher("select SerialNumber from Win32_BaseBoard where not SerialNumber is null"))
                {
                    using (var resultCollection = mgmtObjects.Get())
                    {
                        foreach (var managementBaseObject in resultCollection)
                        {
                            var obj = (ManagementObject)managementBaseObject;
                            // Returning inside the loop means only the first board is read. The
                            // using blocks still dispose the collection and the searcher.
                            return obj["SerialNumber"].ToString();
                        }
                    }
                }

                // This placeholder is used when no board reports a serial. Such machines all share
                // this part of the hash.
                return "<no MB>";
            }
        }

        /// <summary>
        /// Gets the value as string.
        /// </summary>
        /// <value>
        /// The value as string.
        /// </value>
        public string ValueAsString
        {
            get
            {
                object tmp = this.Value;
                // Null is mapped to an empty string, so the joined hash gets an empty field.
                return (tmp == null) ? string.Empty : tmp.ToString();
            }
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        string IHardwareParamObtainer<string>.Value
        {
            get
            {
                // The typed Value is routed through ValueAsString, so both interfaces return the
                // same text.
                return this.ValueAsString;
            }
        }
    }
}

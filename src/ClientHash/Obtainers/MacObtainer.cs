namespace Elrolor.Client.Communication.ClientHash.Obtainers
{
    using System.Management;

    /// <summary>
    /// get MAC address from PCI interface description
    /// </summary>
    public sealed class MacObtainer : IHardwareParamObtainer<string>, IHardwareParamObtainer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MacObtainer"/> class.
        /// </summary>
        /// <param name="name">
        /// name of obtainer
        ///  </param>
        public MacObtainer(string name="Mac address")
        {
            this.Name = name;
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public object Value
        {
            get
            {
                // The query itself leaves out adapters that lack either a MAC address or a PnP
                // device id.
                using (var mgmtObjects =
                        new ManagementObjectSearcher(
                            "Select MACAddress, PNPDeviceID FROM Win32_NetworkAdapter "
                            + "WHERE MACAddress IS NOT NULL AND PNPDeviceID IS NOT NULL"))
                {
                    using (var resultCollection = mgmtObjects.Get())
                    {
                        foreach (var managementBaseObject in resultCollection)
                        {
                            // A PnP id containing "PCI\" marks an adapter on the PCI bus. The
                            // first such adapter in WMI enumeration order is used.
                            var obj = (ManagementObject)managementBaseObject;

                            // from all results we need to search for an interface that belongs to PCI bus
                            if (obj["PNPDeviceID"].ToString().Contains(@"PCI\"))
                            {
                                // Colons are removed, so 00:11:22:33:44:55 becomes 001122334455.
                                return obj["MACAddress"].ToString().Replace(":", string.Empty);
                            }
                        }
                    }
                }

                // When no PCI adapter is found, a fixed placeholder is returned so the hash can
                // still be computed.
                return "<no network interface>";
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
                // Null is mapped to an empty string, so the joined hash gets an empty field
                // instead of throwing.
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

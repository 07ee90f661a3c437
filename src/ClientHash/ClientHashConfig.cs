namespace Elrolor.Client.Communication.ClientHash
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Linq;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// The client hash config.
    /// </summary>
    [XmlRoot("elrolor.clientHash")]
    // ReSharper disable once UnusedMember.Global
    public sealed class ClientHashConfig : IConfigurationSectionHandler
    {
        #region static

        /// <summary>
        /// The config section path.
        /// </summary>
        private const string SectionPath = "elrolor.clientHash";

        /// <summary>
        /// The instance.
        /// </summary>
        private static readonly Lazy<ClientHashConfig> _instance =
            new Lazy<ClientHashConfig>(() => (ClientHashConfig)ConfigurationManager.GetSection(SectionPath));

        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <value>
        /// The instance.
        /// </value>
        public static ClientHashConfig Instance
        {
            get
            {
                // The section is read from the application configuration once, on first access.
                // GetSection returns null when the section is absent, and callers treat a null
                // Instance as having no protected paths.
                return _instance.Value;
            }
        }

        #endregion

        /// <summary>
        /// The create impl-n.
        /// </summary>
        /// <param name="parent">
        /// The parent node
        /// </param>
        /// <param name="configContext">
        /// The config Context.
        /// </param>
        /// <param name="section">
        /// The section
        /// </param>
        public object Create(object parent, object configContext, XmlNode section)
        {
            // The section node is deserialized into this same type, so the XmlRoot name has to
            // match the section element name.
            XmlSerializer serializer = new XmlSerializer(typeof(ClientHashConfig));
            var instance = (ClientHashConfig)serializer.Deserialize(new XmlNodeReader(section));

            // Paths are stored upper-cased because lookups upper-case the request path too, which
            // makes matching case-insensitive.
            instance.ClientHashProtectedPaths = HashSetToUpper(instance.ClientHashProtectedPaths);

            return instance;
        }

        /// <summary>
        /// The hash set to upper.
        /// </summary>
        /// <param name="hs">
        /// The hash set.
        /// </param>
        /// <returns>
        /// The collection
        /// </returns>
        static private HashSet<string> HashSetToUpper(HashSet<string> hs)
        {
            // A missing protected element stays null rather than becoming an empty set.
            if (hs == null)
            {
                return null;
            }

            // An empty set is returned as it is, without being copied.
            if (hs.Count == 0)
            {
                return hs;
            }

            // Upper-casing merges entries that differ only in case. For example, "/api/Data" and
            // "/API/data" both become one "/API/DATA".
            return new HashSet<string>(hs.Select(v => v.ToUpperInvariant()));
        }

        /// <summary>
        /// Gets or sets protected paths collection
        /// </summary>
        /// <value>
        /// The client hash protected paths.
        /// </value>
        [XmlArray("protected")]
        [XmlArrayItem("path")]
        public HashSet<string> ClientHashProtectedPaths { get; set; }
    }
}

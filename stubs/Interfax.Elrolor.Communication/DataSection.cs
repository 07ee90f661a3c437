// Stands in for the maker's protocol library (Interfax.Elrolor.Communication): a named section of key=value parameters.
namespace Interfax.Elrolor.Communication
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    using Interfax.Elrolor.Communication.Protocols;

    /// <summary>
    /// A named section of parameters, in the order they were added.
    /// </summary>
    public class DataSection : IDataSectionResult
    {
        private readonly IProtocolFormatter formatter;

        public DataSection(string name, IProtocolFormatter formatter)
        {
            this.Name = name;
            this.formatter = formatter;
            this.Parameters = new List<KeyValuePair<string, string>>();
        }

        public string Name { get; private set; }

        public List<KeyValuePair<string, string>> Parameters { get; private set; }

        /// <summary>
        /// The value of the parameter, or null when the section has none of that name.
        /// </summary>
        public string this[string key]
        {
            get { return this.Parameters.Where(p => p.Key == key).Select(p => p.Value).FirstOrDefault(); }
        }

        public void AddParameter(string key, string value)
        {
            this.Parameters.Add(new KeyValuePair<string, string>(key, value));
        }

        public byte[] GetBytes()
        {
            var text = new StringBuilder("[" + this.Name + "]\n");
            foreach (var parameter in this.Parameters)
            {
                text.Append(parameter.Key).Append('=').Append(parameter.Value).Append('\n');
            }

            return this.formatter.Encoding.GetBytes(text.ToString());
        }
    }
}

// Stand-in for the SOAP web services (*.asmx) of the stand-in server.
namespace Server
{
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Xml.Linq;

    /// <summary>
    /// The SOAP part: answers any *.asmx operation from DATA/soap/OPERATION.xml, which holds
    /// &lt;answers&gt;&lt;answer&gt;&lt;params&gt;(parameter elements)&lt;/params&gt;&lt;result&gt;(content of OpResult)&lt;/result&gt;&lt;/answer&gt;...&lt;/answers&gt;.
    /// The first answer whose parameters all equal the request's goes back; no match gives a SOAP fault.
    /// </summary>
    public sealed class SoapPart
    {
        private readonly string dataDir;

        public SoapPart(string dataDir)
        {
            this.dataDir = dataDir;
        }

        public byte[] Handle(HttpListenerRequest request, HttpListenerResponse response)
        {
            var envelope = XDocument.Load(request.InputStream).Root;
            var soap = envelope.Name.Namespace;
            var call = envelope.Element(soap + "Body").Elements().First();
            var operation = call.Name.LocalName;
            var file = Path.Combine(this.dataDir, "soap", operation + ".xml");
            var answer = !File.Exists(file) ? null : XDocument.Load(file).Root.Elements("answer").FirstOrDefault(
                a => a.Elements("params").Elements().All(p => Flat(p) == Flat(call.Elements().FirstOrDefault(c => c.Name.LocalName == p.Name.LocalName))));
            XElement body;
            if (answer == null)
            {
                response.StatusCode = 500;
                body = new XElement(soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", "No data for " + operation));
            }
            else
            {
                var result = new XElement(call.Name.Namespace + operation + "Result", answer.Element("result").Nodes());
                foreach (var element in result.Elements())
                {
                    Adopt(element, call.Name.Namespace);
                }

                body = new XElement(call.Name.Namespace + (operation + "Response"), result);
            }

            response.ContentType = "text/xml; charset=utf-8";
            var reply = new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", soap), new XElement(soap + "Body", body));
            return Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + reply.ToString(SaveOptions.DisableFormatting));
        }

        private static string Flat(XElement element)
        {
            return element == null ? null : element.HasElements ? string.Join(",", element.Elements().Select(Flat)) : element.Value;
        }

        private static void Adopt(XElement element, XNamespace ns)
        {
            if (element.Name.Namespace != XNamespace.None)
            {
                return;
            }

            element.Name = ns + element.Name.LocalName;
            foreach (var child in element.Elements())
            {
                Adopt(child, ns);
            }
        }
    }
}

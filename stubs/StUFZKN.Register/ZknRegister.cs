// Stand-in for a case system's StUF-ZKN 0310 / ZDS services (the zaak- en documentservices of a municipal case system) or JOINSamen's message distribution, which are not served here: keeps the cases and documents it is sent (zakLk01, edcLk01, also as MTOM over https) or given, issues case identifications (genereerZaakIdentificatie_Di02) and answers zakLv01 and edcLv01 questions from what it keeps.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;

namespace StUFZKN.Register
{
    /// <summary>
    /// Answers SOAP 1.1 posts on http://127.0.0.1:port/ (any path: the question, free-message and
    /// asynchronous endpoints may all point here). A question's gelijk elements are compared, path
    /// by path, with the kept objects; every element asked must be there with the same value.
    /// </summary>
    public class ZknRegister : IDisposable
    {
        public static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        public static readonly XNamespace StUF = "http://www.egem.nl/StUF/StUF0301";
        public static readonly XNamespace ZKN = "http://www.egem.nl/StUF/sector/zkn/0310";
        public static readonly XNamespace BG = "http://www.egem.nl/StUF/sector/bg/0310";
        public static readonly XNamespace Xop = "http://www.w3.org/2004/08/xop/include";

        private readonly List<XElement> cases = new List<XElement>();
        private readonly List<XElement> documents = new List<XElement>();
        private readonly HttpListener listener = new HttpListener();
        private readonly Thread worker;
        private int lastNumber;
        private TcpListener tls;

        public ZknRegister(int port)
        {
            Url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            worker = new Thread(Serve) { IsBackground = true };
            worker.Start();
        }

        /// <summary>Answers on https://127.0.0.1:port/ with the certificate (as JOINSamen is reached): TLS is taken off in front of a plain listener.</summary>
        public ZknRegister(int port, X509Certificate2 certificate) : this(FreePort())
        {
            var plain = new Uri(Url).Port;
            Url = "https://127.0.0.1:" + port + "/";
            tls = new TcpListener(IPAddress.Loopback, port);
            tls.Start();
            new Thread(() => Front(certificate, plain)) { IsBackground = true }.Start();
        }

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private void Front(X509Certificate2 certificate, int plain)
        {
            for (;;)
            {
                TcpClient client;
                try
                {
                    client = tls.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                Task.Run(() =>
                {
                    try
                    {
                        using (client)
                        using (var secure = new SslStream(client.GetStream()))
                        using (var inner = new TcpClient("127.0.0.1", plain))
                        {
                            secure.AuthenticateAsServer(certificate);
                            Task.WaitAny(secure.CopyToAsync(inner.GetStream()), inner.GetStream().CopyToAsync(secure));
                        }
                    }
                    catch (Exception)
                    {
                    }
                });
            }
        }

        public string Url { get; }

        /// <summary>The case objects kept so far (ZKN:object, entiteittype ZAK).</summary>
        public List<XElement> Cases
        {
            get { lock (cases) return cases.ToList(); }
        }

        /// <summary>The document objects kept so far (ZKN:object, entiteittype EDC).</summary>
        public List<XElement> Documents
        {
            get { lock (documents) return documents.ToList(); }
        }

        /// <summary>Keeps a case with its initiator, a person (by BSN) or an organisation (by KvK number).</summary>
        public void AddCase(string identificatie, string omschrijving, string zaaktype, DateTime registratiedatum, string bsn = null, string kvk = null, string achternaam = null)
        {
            var subject = bsn != null
                ? new XElement(ZKN + "natuurlijkPersoon", new XElement(BG + "inp.bsn", bsn), new XElement(BG + "geslachtsnaam", achternaam))
                : new XElement(ZKN + "nietNatuurlijkPersoon", new XElement(BG + "ann.identificatie", kvk), new XElement(BG + "statutaireNaam", achternaam));
            Keep(cases, new XElement(ZKN + "object", new XAttribute(StUF + "entiteittype", "ZAK"),
                new XElement(ZKN + "identificatie", identificatie),
                new XElement(ZKN + "omschrijving", omschrijving),
                new XElement(ZKN + "registratiedatum", registratiedatum.ToString("yyyyMMdd", CultureInfo.InvariantCulture)),
                new XElement(ZKN + "startdatum", registratiedatum.ToString("yyyyMMdd", CultureInfo.InvariantCulture)),
                new XElement(ZKN + "isVan", new XElement(ZKN + "gerelateerde", new XElement(ZKN + "omschrijving", zaaktype))),
                new XElement(ZKN + "heeftAlsInitiator", new XElement(ZKN + "gerelateerde", subject))));
        }

        /// <summary>Keeps a document of a case, with its content.</summary>
        public void AddDocument(string identificatie, string zaak, string titel, string bestandsnaam, byte[] inhoud)
        {
            Keep(documents, new XElement(ZKN + "object", new XAttribute(StUF + "entiteittype", "EDC"),
                new XElement(ZKN + "identificatie", identificatie),
                new XElement(ZKN + "creatiedatum", DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture)),
                new XElement(ZKN + "titel", titel),
                new XElement(ZKN + "inhoud", new XAttribute(StUF + "bestandsnaam", bestandsnaam), Convert.ToBase64String(inhoud)),
                new XElement(ZKN + "isRelevantVoor", new XElement(ZKN + "gerelateerde", new XElement(ZKN + "identificatie", zaak)))));
        }

        private static void Keep(List<XElement> store, XElement o)
        {
            var id = Value(o, "identificatie");
            lock (store)
            {
                store.RemoveAll(e => Value(e, "identificatie") == id);
                store.Add(new XElement(o));
            }
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            int status = 200;
            XElement answer;
            try
            {
                XElement message = Read(context.Request).Descendants(Soap + "Body").Elements().First();
                answer = Handle(message);
                if (answer == null)
                {
                    status = 500;
                    answer = Fault("StUF008", "Het bericht " + message.Name.LocalName + " wordt niet ondersteund");
                }
            }
            catch (Exception ex)
            {
                status = 500;
                answer = Fault("StUF001", ex.Message);
            }
            var envelope = new XDocument(new XElement(Soap + "Envelope", new XElement(Soap + "Body", answer)));
            var bytes = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>
        /// The SOAP envelope, from a plain post or from the root part of an MTOM post (multipart/related), its
        /// xop:Include elements given the content of the parts they name. The StUF prefixes (ZKN, StUF, BG) are
        /// known to the reader: JOINSamen's client names its message element ZKN:zakLk01 / ZKN:edcLk01 without declaring the prefix.
        /// </summary>
        private static XDocument Read(HttpListenerRequest request)
        {
            byte[] body;
            using (var buffer = new MemoryStream())
            {
                request.InputStream.CopyTo(buffer);
                body = buffer.ToArray();
            }
            var parts = new Dictionary<string, byte[]>();
            var boundary = Regex.Match(request.ContentType ?? "", "boundary=\"?([^\";]+)");
            if (request.ContentType != null && request.ContentType.StartsWith("multipart/", StringComparison.OrdinalIgnoreCase) && boundary.Success)
            {
                var latin = Encoding.GetEncoding(28591);
                foreach (var part in latin.GetString(body).Split(new[] { "--" + boundary.Groups[1].Value }, StringSplitOptions.None).Skip(1))
                {
                    var split = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                    if (split < 0)
                    {
                        continue;
                    }
                    var id = Regex.Match(part.Substring(0, split), "Content-ID:\\s*<([^>]*)>", RegexOptions.IgnoreCase).Groups[1].Value;
                    var content = part.Substring(split + 4);
                    parts[id] = latin.GetBytes(content.EndsWith("\r\n", StringComparison.Ordinal) ? content.Substring(0, content.Length - 2) : content);
                }
                var start = Regex.Match(request.ContentType, "start=\"?<([^>]*)>").Groups[1].Value;
                body = parts.TryGetValue(start, out var root) ? root : parts.Values.First();
            }
            var names = new XmlNamespaceManager(new NameTable());
            names.AddNamespace("ZKN", ZKN.NamespaceName);
            names.AddNamespace("StUF", StUF.NamespaceName);
            names.AddNamespace("BG", BG.NamespaceName);
            XDocument message;
            using (var reader = XmlReader.Create(new StreamReader(new MemoryStream(body), Encoding.UTF8), null, new XmlParserContext(null, names, null, XmlSpace.None)))
            {
                message = XDocument.Load(reader);
            }
            foreach (var include in message.Descendants(Xop + "Include").ToList())
            {
                include.ReplaceWith(parts.TryGetValue(((string)include.Attribute("href") ?? "").Replace("cid:", ""), out var data) ? Convert.ToBase64String(data) : "");
            }
            return message;
        }

        private XElement Handle(XElement message)
        {
            switch (message.Name.LocalName)
            {
                case "zakLv01":
                    return Antwoord(message, "zakLa01", cases);
                case "edcLv01":
                    return Antwoord(message, "edcLa01", documents);
                case "zakLk01":
                    Keep(cases, message.Elements(ZKN + "object").Last());
                    return Bv03(message);
                case "edcLk01":
                    Keep(documents, message.Elements(ZKN + "object").Last());
                    return Bv03(message);
                case "genereerZaakIdentificatie_Di02":
                    var number = "ZK" + DateTime.Today.Year + Interlocked.Increment(ref lastNumber).ToString("D6", CultureInfo.InvariantCulture);
                    var ns = message.Name.Namespace;
                    return new XElement(ns + "genereerZaakIdentificatie_Du02",
                        Stuurgegevens(message, "Du02", ns + "stuurgegevens"),
                        new XElement(ns + "zaak", new XAttribute(StUF + "entiteittype", "ZAK"), new XElement(ZKN + "identificatie", number)));
                default:
                    return null;
            }
        }

        private static XElement Antwoord(XElement question, string name, List<XElement> store)
        {
            var asked = Leaves(question.Element(ZKN + "gelijk"), new List<string>()).ToList();
            List<XElement> found;
            lock (store)
            {
                found = store.Where(o => asked.All(a => Has(o, a.Path, 0, a.Value))).Select(o => new XElement(o)).ToList();
            }
            return new XElement(ZKN + name,
                Stuurgegevens(question, "La01", ZKN + "stuurgegevens"),
                new XElement(ZKN + "parameters", new XElement(StUF + "indicatorVervolgvraag", "false")),
                found.Count == 0 ? null : new XElement(ZKN + "antwoord", found));
        }

        private static IEnumerable<(List<string> Path, string Value)> Leaves(XElement element, List<string> path)
        {
            if (element == null)
            {
                yield break;
            }
            foreach (var child in element.Elements())
            {
                var childPath = new List<string>(path) { child.Name.LocalName };
                if (child.HasElements)
                {
                    foreach (var leaf in Leaves(child, childPath))
                    {
                        yield return leaf;
                    }
                }
                else
                {
                    yield return (childPath, child.Value);
                }
            }
        }

        private static bool Has(XElement element, List<string> path, int index, string value)
        {
            var children = element.Elements().Where(e => e.Name.LocalName == path[index]);
            return index == path.Count - 1
                ? children.Any(e => e.Value == value)
                : children.Any(e => Has(e, path, index + 1, value));
        }

        /// <summary>The acknowledgement's element takes the namespace the notification's element came in (Mono's WCF writes and reads it without one).</summary>
        private static XElement Bv03(XElement message)
        {
            var ns = message.Name.Namespace == XNamespace.None ? XNamespace.None : StUF;
            return new XElement(ns + "Bv03Bericht", Stuurgegevens(message, "Bv03", StUF + "stuurgegevens"));
        }

        private static XElement Fault(string code, string text)
        {
            return new XElement(Soap + "Fault",
                new XElement("faultcode", "soap:Server"),
                new XElement("faultstring", text),
                new XElement("detail", new XElement(StUF + "Fo02Bericht",
                    new XElement(StUF + "stuurgegevens", new XElement(StUF + "berichtcode", "Fo02")),
                    new XElement(StUF + "body",
                        new XElement(StUF + "code", code),
                        new XElement(StUF + "plek", "server"),
                        new XElement(StUF + "omschrijving", text)))));
        }

        /// <summary>The answer's stuurgegevens: sender and receiver of the question swapped, its reference as the cross reference.</summary>
        private static XElement Stuurgegevens(XElement message, string berichtcode, XName name)
        {
            var question = message.Elements().FirstOrDefault(e => e.Name.LocalName == "stuurgegevens");
            return new XElement(name,
                new XElement(StUF + "berichtcode", berichtcode),
                new XElement(StUF + "zender", question?.Element(StUF + "ontvanger")?.Elements()),
                new XElement(StUF + "ontvanger", question?.Element(StUF + "zender")?.Elements()),
                new XElement(StUF + "referentienummer", Guid.NewGuid().ToString("N")),
                new XElement(StUF + "tijdstipBericht", DateTime.Now.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture)),
                new XElement(StUF + "crossRefnummer", question?.Element(StUF + "referentienummer")?.Value));
        }

        private static string Value(XElement o, string localName)
        {
            return o.Elements().FirstOrDefault(e => e.Name.LocalName == localName)?.Value;
        }

        public void Dispose()
        {
            listener.Close();
            tls?.Stop();
        }
    }
}

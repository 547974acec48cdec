using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Dorneno.Integrations.StUF.Key2GBAV;

namespace Kcs.Areas.Tests
{
    /// <summary>
    /// Stand-in for the national person register GBA-V (its LRD+ SOAP question service), which is
    /// not served here: on 127.0.0.1 it keeps the person lists it is given and answers a
    /// <c>vraag</c> with those on which every search parameter matches (rubric number = category
    /// times 10000 plus element number; a value ending in * matches as a prefix), each reduced to
    /// the asked rubrics when the question names a mask.
    /// </summary>
    public sealed class GbavStandIn : IDisposable
    {
        const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        const string Lrd = "http://www.bprbzk.nl/GBA/LRDPlus/version1.1";
        static readonly XmlSerializer Question = new XmlSerializer(typeof(Vraag), new XmlRootAttribute("in") { Namespace = Lrd });
        static readonly XmlSerializer Answer = new XmlSerializer(typeof(Antwoord), new XmlRootAttribute("vraagReturn") { Namespace = Lrd });
        readonly HttpListener _listener = new HttpListener();
        readonly List<PL> _persons = new List<PL>();

        public string Url { get; }

        public GbavStandIn()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/gbav/";
            probe.Stop();
            _listener.Prefixes.Add(Url);
            _listener.Start();
            _listener.BeginGetContext(Receive, null);
        }

        /// <summary>Keeps a person list of one occurrence per category: (category, element number, value).</summary>
        public void Add(params (int Category, int Element, string Value)[] elements)
        {
            var list = new PL
            {
                categoriestapels = elements.GroupBy(e => e.Category).Select(c => new Categoriestapel
                {
                    categorievoorkomens = new[] { new Categorievoorkomen { categorienummer = c.Key, elementen = c.Select(e => new Element { nummer = e.Element, waarde = e.Value }).ToArray() } }
                }).ToArray()
            };
            lock (_persons) _persons.Add(list);
        }

        void Receive(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = _listener.EndGetContext(result);
                _listener.BeginGetContext(Receive, null);
            }
            catch (Exception)
            {
                return;
            }
            var request = new XmlDocument();
            request.Load(context.Request.InputStream);
            var names = new XmlNamespaceManager(request.NameTable);
            names.AddNamespace("l", Lrd);
            var question = (Vraag)Question.Deserialize(new XmlNodeReader(request.SelectSingleNode("//l:vraag/l:in", names)));
            Antwoord answer;
            lock (_persons)
            {
                answer = new Antwoord
                {
                    resultaat = new Resultaat { code = 0, omschrijving = "" },
                    persoonslijsten = _persons.Where(p => (question.parameters ?? new Zoekparameter[0]).All(q => Matches(p, q))).Select(p => Masked(p, question.masker)).ToArray()
                };
            }
            var body = new StringBuilder();
            using (var writer = XmlWriter.Create(body, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                writer.WriteStartElement("s", "Envelope", Soap);
                writer.WriteStartElement("Body", Soap);
                writer.WriteStartElement("vraagResponse", Lrd);
                Answer.Serialize(writer, answer);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            var bytes = Encoding.UTF8.GetBytes(body.ToString());
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        static IEnumerable<Element> Elements(PL person, int category) =>
            person.categoriestapels.SelectMany(s => s.categorievoorkomens).Where(o => o.categorienummer == category).SelectMany(o => o.elementen);

        static bool Matches(PL person, Zoekparameter parameter)
        {
            var wanted = parameter.zoekwaarde ?? "";
            return Elements(person, parameter.rubrieknummer / 10000).Any(e => e.nummer == parameter.rubrieknummer % 10000
                && (wanted.EndsWith("*") ? (e.waarde ?? "").StartsWith(wanted.TrimEnd('*'), StringComparison.OrdinalIgnoreCase) : string.Equals(e.waarde, wanted, StringComparison.OrdinalIgnoreCase)));
        }

        static PL Masked(PL person, int[] mask)
        {
            if (mask == null || mask.Length == 0)
            {
                return person;
            }
            return new PL
            {
                categoriestapels = person.categoriestapels.Select(s => new Categoriestapel
                {
                    categorievoorkomens = s.categorievoorkomens.Select(o => new Categorievoorkomen
                    {
                        categorienummer = o.categorienummer,
                        elementen = o.elementen.Where(e => mask.Contains(o.categorienummer * 10000 + e.nummer)).ToArray()
                    }).ToArray()
                }).ToArray()
            };
        }

        public void Dispose() => _listener.Close();
    }
}

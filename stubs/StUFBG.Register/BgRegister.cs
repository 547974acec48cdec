// Stand-in for a municipal person and address register (a StUF-BG 0310 synchronous question service), which is not served here: keeps the persons, addresses and establishments it is given and answers npsLv01 questions on BSN or surname, tgoLv01 questions on postcode and house number and vesLv01 questions on KvK number from them; npsLk01 notifications with mutatiesoort T place a subscription (afnemersindicatie) on the person's BSN, V withdraws it, each acknowledged with a Bv03.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using Dorneno.Integrations.StUF.BG.v0310;

namespace StUFBG.Register
{
    /// <summary>
    /// Answers SOAP 1.1 posts of npsLv01 on http://127.0.0.1:port/ with an npsLa01 holding the
    /// kept persons that match the question's BSN or surname.
    /// </summary>
    public class BgRegister : IDisposable
    {
        private const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        private static readonly Dictionary<string, XmlSerializer> Serializers = new Dictionary<string, XmlSerializer>();

        /// <summary>
        /// The message's element is read and answered in the namespace the caller used for it
        /// (bg/0310, or none as Mono's WCF client sends it).
        /// </summary>
        private static XmlSerializer Serializer(Type type, string ns, string element = null)
        {
            lock (Serializers)
            {
                var key = (element ?? type.Name) + "|" + ns;
                if (!Serializers.TryGetValue(key, out var serializer))
                {
                    Serializers[key] = serializer = new XmlSerializer(type, new XmlRootAttribute(element ?? type.Name) { Namespace = ns });
                }
                return serializer;
            }
        }

        private readonly List<NPSantwoord> persons = new List<NPSantwoord>();
        private readonly List<TGOantwoord> addresses = new List<TGOantwoord>();
        private readonly List<VESantwoord> establishments = new List<VESantwoord>();
        private readonly HashSet<string> subscriptions = new HashSet<string>();
        private readonly HttpListener listener = new HttpListener();
        private readonly Thread worker;

        public BgRegister(int port)
        {
            Url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            worker = new Thread(Serve) { IsBackground = true };
            worker.Start();
        }

        public string Url { get; }

        /// <summary>The questions received so far.</summary>
        public int Questions { get; private set; }

        /// <summary>The BSNs that carry a subscription (afnemersindicatie).</summary>
        public IList<string> Subscriptions
        {
            get
            {
                lock (subscriptions)
                {
                    return subscriptions.ToList();
                }
            }
        }

        public void Add(NPSantwoord person)
        {
            lock (persons)
            {
                persons.Add(person);
            }
        }

        public void Add(TGOantwoord address)
        {
            lock (addresses)
            {
                addresses.Add(address);
            }
        }

        public void Add(VESantwoord establishment)
        {
            lock (establishments)
            {
                establishments.Add(establishment);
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
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }

                try
                {
                    Answer(context);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                    context.Response.StatusCode = 500;
                    var bytes = Encoding.UTF8.GetBytes(ex.Message);
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var envelope = new XmlDocument();
            envelope.Load(context.Request.InputStream);
            var ns = new XmlNamespaceManager(envelope.NameTable);
            ns.AddNamespace("s", Soap);
            var body = envelope.SelectSingleNode("/s:Envelope/s:Body", ns);
            var question = body?.ChildNodes.OfType<XmlElement>().FirstOrDefault();
            object answer;
            string answerElement = null, answerNamespace = question?.NamespaceURI;
            if (question != null && question.LocalName == "npsLk01")
            {
                answer = Subscribe(question);
                answerElement = "Bv03Bericht";
                answerNamespace = "http://www.egem.nl/StUF/StUF0301";
            }
            else if (question != null && question.LocalName == "npsLv01")
            {
                answer = AnswerPersons(question);
            }
            else if (question != null && question.LocalName == "tgoLv01")
            {
                answer = AnswerAddresses(question);
            }
            else if (question != null && question.LocalName == "vesLv01")
            {
                answer = AnswerEstablishments(question);
            }
            else
            {
                throw new InvalidOperationException("Only npsLv01, tgoLv01 and vesLv01 are answered here.");
            }

            var text = new StringBuilder();
            using (var writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                writer.WriteStartElement("s", "Envelope", Soap);
                writer.WriteStartElement("s", "Body", Soap);
                Serializer(answer.GetType(), answerNamespace, answerElement).Serialize(writer, answer);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }

            var bytes = Encoding.UTF8.GetBytes(text.ToString());
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        private Bv03Bericht Subscribe(XmlElement notification)
        {
            NPSLk01 kennisgeving;
            using (var reader = new XmlNodeReader(notification))
            {
                kennisgeving = (NPSLk01)Serializer(typeof(NPSLk01), notification.NamespaceURI, "npsLk01").Deserialize(reader);
            }

            var withdraw = kennisgeving.parameters?.mutatiesoort == Mutatiesoort.V;
            lock (subscriptions)
            {
                foreach (var person in kennisgeving.@object ?? new NPSkennisgeving[0])
                {
                    var bsn = person?.Items?.OfType<BSNe>().FirstOrDefault()?.Value ?? person?.sleutelOntvangend;
                    if (string.IsNullOrEmpty(bsn))
                    {
                        throw new InvalidOperationException("An npsLk01 names its person by BSN or sleutelOntvangend.");
                    }
                    if (withdraw)
                    {
                        subscriptions.Remove(bsn);
                    }
                    else
                    {
                        subscriptions.Add(bsn);
                    }
                }
            }

            return new Bv03Bericht
            {
                stuurgegevens = new Bv03BerichtStuurgegevens
                {
                    berichtcode = Berichtcode.Bv03,
                    crossRefnummer = kennisgeving.stuurgegevens?.referentienummer
                }
            };
        }

        private npsLa01 AnswerPersons(XmlElement question)
        {
            npsLv01 vraag;
            using (var reader = new XmlNodeReader(question))
            {
                vraag = (npsLv01)Serializer(typeof(npsLv01), question.NamespaceURI).Deserialize(reader);
            }
            Questions++;

            return new npsLa01
            {
                stuurgegevens = new NPSStuurgegevensLa01
                {
                    zender = vraag.stuurgegevens?.ontvanger
                },
                parameters = new ParametersAntwoordSynchroon { indicatorVervolgvraag = false },
                antwoord = Find(vraag.gelijk).ToArray()
            };
        }

        private tgoLa01 AnswerAddresses(XmlElement question)
        {
            tgoLv01 vraag;
            using (var reader = new XmlNodeReader(question))
            {
                vraag = (tgoLv01)Serializer(typeof(tgoLv01), question.NamespaceURI).Deserialize(reader);
            }
            Questions++;

            var asked = vraag.gelijk?.adresAanduidingGrp;
            var postcode = asked?.aoapostcode?.Value?.Replace(" ", string.Empty);
            var number = asked?.aoahuisnummer?.Value;
            List<TGOantwoord> found;
            lock (addresses)
            {
                found = addresses.Where(a => !string.IsNullOrEmpty(postcode) &&
                    string.Equals(a.adresAanduidingGrp?.aoapostcode?.Value, postcode, StringComparison.OrdinalIgnoreCase) &&
                    (string.IsNullOrEmpty(number) || a.adresAanduidingGrp?.aoahuisnummer?.Value == number)).ToList();
            }

            return new tgoLa01
            {
                parameters = new ParametersAntwoordSynchroon { indicatorVervolgvraag = false },
                antwoord = found.ToArray()
            };
        }

        private vesLa01 AnswerEstablishments(XmlElement question)
        {
            vesLv01 vraag;
            using (var reader = new XmlNodeReader(question))
            {
                vraag = (vesLv01)Serializer(typeof(vesLv01), question.NamespaceURI).Deserialize(reader);
            }
            Questions++;

            var kvk = KvkNumber(vraag.gelijk);
            List<VESantwoord> found;
            lock (establishments)
            {
                found = establishments.Where(e => !string.IsNullOrEmpty(kvk) && KvkNumber(e) == kvk).ToList();
            }

            return new vesLa01
            {
                parameters = new ParametersAntwoordSynchroon { indicatorVervolgvraag = false },
                antwoord = found.ToArray()
            };
        }

        private static string KvkNumber(VESbasis establishment)
        {
            return establishment?.oefentActiviteitenUitVoor?.FirstOrDefault(x => x != null)?.gerelateerde?.kvkNummer?.Value;
        }

        private IEnumerable<NPSantwoord> Find(NPSvraagSelectie selectie)
        {
            var bsn = selectie?.Items?.OfType<BSNe>().FirstOrDefault()?.Value;
            var surname = selectie?.geslachtsnaam?.Value;
            lock (persons)
            {
                return persons.Where(p =>
                    (!string.IsNullOrEmpty(bsn) && p.Items != null && p.Items.OfType<BSNe>().Any(x => x.Value == bsn)) ||
                    (string.IsNullOrEmpty(bsn) && !string.IsNullOrEmpty(surname) && p.geslachtsnaam != null &&
                     string.Equals(p.geslachtsnaam.Value, surname.TrimEnd('*'), StringComparison.OrdinalIgnoreCase))).ToList();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}

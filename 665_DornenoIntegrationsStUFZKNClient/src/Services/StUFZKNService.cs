using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml.Linq;
using Dorneno.Integrations.StUFZKN.Client.Dtos;
using log4net;

namespace Dorneno.Integrations.StUFZKN.Client.Services
{
    /// <summary>
    /// Talks StUF-ZKN 0310 (with the ZDS free messages) to a case system over SOAP 1.1: case and
    /// document questions (zakLv01, edcLv01) to the question endpoints, case identification
    /// (genereerZaakIdentificatie_Di02) to the free-message endpoint and case creation (zakLk01)
    /// to the asynchronous endpoint. A fault (Fo0x) answer is thrown as a <see cref="StUFZKNException"/>.
    /// </summary>
    public class StUFZKNService
    {
        public static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        public static readonly XNamespace StUF = "http://www.egem.nl/StUF/StUF0301";
        public static readonly XNamespace ZKN = "http://www.egem.nl/StUF/sector/zkn/0310";
        public static readonly XNamespace BG = "http://www.egem.nl/StUF/sector/bg/0310";
        public static readonly XNamespace ZDS = "http://www.stufstandaarden.nl/koppelvlak/zds0120";

        private readonly ILog _logger = LogManager.GetLogger(typeof(StUFZKNService));
        private readonly Settings _settings;

        public StUFZKNService(Settings settings)
        {
            _settings = settings ?? throw new ArgumentNullException(nameof(settings));
        }

        #region Cases

        /// <summary>The cases that match the filter; a case number is asked through the ZDS question endpoint when one is set.</summary>
        public List<Zaak> Get(Filter filter)
        {
            var gelijk = new XElement(ZKN + "gelijk", new XAttribute(StUF + "entiteittype", "ZAK"));
            switch (filter.RelEntityType)
            {
                case RelEntityType.ZaakByNummer:
                    gelijk.Add(new XElement(ZKN + "identificatie", filter.Value));
                    break;
                case RelEntityType.Omschrijving:
                    gelijk.Add(new XElement(ZKN + "omschrijving", filter.Value));
                    break;
                case RelEntityType.Registratiedatum:
                    gelijk.Add(new XElement(ZKN + "registratiedatum", ToStUFDate(ParseFilterDate(filter.Value))));
                    break;
                case RelEntityType.Burger:
                    gelijk.Add(Initiator(new XElement(ZKN + "natuurlijkPersoon", new XAttribute(StUF + "entiteittype", "NPS"), new XElement(BG + "inp.bsn", filter.Value))));
                    break;
                case RelEntityType.Kvk:
                    gelijk.Add(Initiator(new XElement(ZKN + "nietNatuurlijkPersoon", new XAttribute(StUF + "entiteittype", "NNP"), new XElement(BG + "ann.identificatie", filter.Value))));
                    break;
            }
            var question = new XElement(ZKN + "zakLv01",
                Stuurgegevens("Lv01", "ZAK"),
                QuestionParameters(),
                gelijk,
                new XElement(ZKN + "scope", new XElement(ZKN + "object", new XAttribute(StUF + "entiteittype", "ZAK"), new XAttribute(StUF + "scope", "alles"))));

            var byNumber = filter.RelEntityType == RelEntityType.ZaakByNummer && _settings.BeantwoordVraagZsdmsEndpoint != null;
            var answer = byNumber
                ? Call(_settings.BeantwoordVraagZsdmsEndpoint, _settings.BeantwoordVraagZsdmsCertificate, ZKN + "geefZaakdetails_ZakLv01", question)
                : Call(_settings.BeantwoordVraagEndpoint ?? _settings.BeantwoordVraagZsdmsEndpoint, QuestionCertificate, ZKN + "beantwoordVraag", question);
            return Objects(answer).Select(ToZaak).ToList();
        }

        /// <summary>
        /// Creates the case in the case system: a case without identification first gets one from
        /// the free-message endpoint (genereerZaakIdentificatie), then the case goes out as a
        /// zakLk01 (creeerZaak). Returns the case with its Zaaknummer.
        /// </summary>
        public Zaak CreeerZaak(Zaak zaak)
        {
            var identification = string.IsNullOrEmpty(zaak.Identifier) ? GenereerZaakIdentificatie() : zaak.Identifier;
            zaak.Identifier = identification;
            var message = new XElement(ZKN + "zakLk01",
                Stuurgegevens("Lk01", "ZAK"),
                new XElement(ZKN + "parameters",
                    new XElement(StUF + "mutatiesoort", "T"),
                    new XElement(StUF + "indicatorOvername", "V")),
                ToObject(zaak));
            Call(_settings.OntvangAsynchroonEndpoint, _settings.OntvangAsynchroonCertificate, ZKN + "creeerZaak_ZakLk01", message);
            zaak.Zaaknummer = identification;
            return zaak;
        }

        private string GenereerZaakIdentificatie()
        {
            var ns = _settings.ZSDMSVersion == ZSDMS.V0110 ? ZKN : ZDS;
            var stuurgegevens = Stuurgegevens("Di02", null, ns + "stuurgegevens");
            stuurgegevens.Add(new XElement(StUF + "functie", "genereerZaakidentificatie"));
            var answer = Call(_settings.VrijeberichtenEndpoint, _settings.VrijeberichtenCertificate, ns + "genereerZaakIdentificatie_Di02",
                new XElement(ns + "genereerZaakIdentificatie_Di02", stuurgegevens));
            var identification = Descendant(answer, "zaak", "identificatie");
            if (string.IsNullOrEmpty(identification))
            {
                throw new StUFZKNException("The case system gave no case identification.");
            }
            return identification;
        }

        #endregion

        #region Documents

        /// <summary>The document with that identification, with its content; null when the case system has none.</summary>
        public Document GetDocument(string documentId)
        {
            var gelijk = new XElement(ZKN + "gelijk", new XAttribute(StUF + "entiteittype", "EDC"), new XElement(ZKN + "identificatie", documentId));
            return AskDocuments(gelijk, ZKN + "geefZaakdocumentLezen_EdcLv01").FirstOrDefault();
        }

        /// <summary>The documents that are relevant for the case.</summary>
        public List<Document> GetLinkedCaseDocuments(string caseId)
        {
            var gelijk = new XElement(ZKN + "gelijk", new XAttribute(StUF + "entiteittype", "EDC"),
                new XElement(ZKN + "isRelevantVoor", new XAttribute(StUF + "entiteittype", "EDCZAK"),
                    new XElement(ZKN + "gerelateerde", new XAttribute(StUF + "entiteittype", "ZAK"), new XElement(ZKN + "identificatie", caseId))));
            return AskDocuments(gelijk, ZKN + "beantwoordVraag");
        }

        private List<Document> AskDocuments(XElement gelijk, XName action)
        {
            var question = new XElement(ZKN + "edcLv01",
                Stuurgegevens("Lv01", "EDC"),
                QuestionParameters(),
                gelijk,
                new XElement(ZKN + "scope", new XElement(ZKN + "object", new XAttribute(StUF + "entiteittype", "EDC"), new XAttribute(StUF + "scope", "alles"))));
            var answer = Call(_settings.BeantwoordVraagZsdmsEndpoint ?? _settings.BeantwoordVraagEndpoint,
                _settings.BeantwoordVraagZsdmsEndpoint != null ? _settings.BeantwoordVraagZsdmsCertificate : _settings.BeantwoordVraagCertificate, action, question);
            return Objects(answer).Select(ToDocument).ToList();
        }

        private static Document ToDocument(XElement o)
        {
            var inhoud = Child(o, "inhoud");
            return new Document
            {
                Identificatie = Value(o, "identificatie"),
                Titel = Value(o, "titel"),
                Beschrijving = Value(o, "beschrijving"),
                Soort = Value(o, "dct.omschrijving"),
                ZaakIdentificatie = Descendant(o, "isRelevantVoor", "gerelateerde", "identificatie"),
                CreatieDatum = FromStUFDate(Value(o, "creatiedatum")),
                OntvangstDatum = FromStUFDate(Value(o, "ontvangstdatum")),
                Tijdvakgeldigheid = FromStUFDate(Descendant(o, "tijdvakGeldigheid", "beginGeldigheid")) ?? default(DateTime),
                BestandsNaam = inhoud?.Attributes().FirstOrDefault(a => a.Name.LocalName == "bestandsnaam")?.Value,
                Inhoud = string.IsNullOrEmpty(inhoud?.Value) ? null : Convert.FromBase64String(inhoud.Value)
            };
        }

        #endregion

        #region Case mapping

        private static Zaak ToZaak(XElement o)
        {
            var zaak = new Zaak
            {
                Identifier = Value(o, "identificatie"),
                Omschrijving = Value(o, "omschrijving"),
                Toelichting = Value(o, "toelichting"),
                Registratiedatum = FromStUFDate(Value(o, "registratiedatum")) ?? default(DateTime),
                Startdatum = FromStUFDate(Value(o, "startdatum")) ?? default(DateTime),
                Einddatum = FromStUFDate(Value(o, "einddatum")) ?? default(DateTime),
                EinddatumGepland = FromStUFDate(Value(o, "einddatumGepland")),
                ZaaktypeCode = Descendant(o, "isVan", "gerelateerde", "code"),
                ZaaktypeOmschrijving = Descendant(o, "isVan", "gerelateerde", "omschrijving")
            };
            // The case's statuses in the order set; the last is the current one.
            var status = Children(o, "heeft").LastOrDefault();
            if (status != null)
            {
                zaak.Status = new Status
                {
                    StatusCode = Descendant(status, "gerelateerde", "code"),
                    Omschrijving = Descendant(status, "gerelateerde", "omschrijving"),
                    DatumStatusGezet = FromStUFDate(Value(status, "datumStatusGezet")) ?? default(DateTime)
                };
            }
            var belanghebbende = Child(Child(o, "heeftAlsBelanghebbende"), "gerelateerde");
            if (belanghebbende != null)
            {
                zaak.Belanghebbende = new Belanghebbende { Gerelateerde = ToBetrokkene(belanghebbende) };
            }
            var initiator = Child(o, "heeftAlsInitiator");
            if (Child(initiator, "gerelateerde") != null)
            {
                zaak.Indiener = new Indiener { Gerelateerde = ToBetrokkene(Child(initiator, "gerelateerde")) };
            }
            var medewerker = Child(Child(Child(o, "heeftAlsUitvoerende"), "gerelateerde"), "medewerker");
            if (medewerker != null)
            {
                zaak.Behandelaar = new Behandelaar { Voorletters = Value(medewerker, "voorletters"), Achternaam = Value(medewerker, "achternaam") };
            }
            var resultaat = Child(o, "resultaat");
            if (resultaat != null)
            {
                zaak.Resultaat = new ResultaatGrp { Omschrijving = Value(resultaat, "omschrijving"), Toelichting = Value(resultaat, "toelichting") };
            }
            return zaak;
        }

        private static Betrokkene ToBetrokkene(XElement gerelateerde)
        {
            Betrokkene result;
            var person = Child(gerelateerde, "natuurlijkPersoon");
            var subject = person ?? Child(gerelateerde, "nietNatuurlijkPersoon") ?? Child(gerelateerde, "vestiging");
            if (subject == null)
            {
                return null;
            }
            if (person != null)
            {
                result = new Persoon
                {
                    BSN = Value(person, "inp.bsn"),
                    Achternaam = Value(person, "geslachtsnaam"),
                    Tussenvoegsel = Value(person, "voorvoegselGeslachtsnaam"),
                    Voorletters = Value(person, "voorletters"),
                    Voornamen = Value(person, "voornamen"),
                    Geslacht = Value(person, "geslachtsaanduiding")
                };
            }
            else
            {
                result = new Organisatie
                {
                    Handelsregisternummer = Value(subject, "ann.identificatie") ?? Value(subject, "vestigingsNummer"),
                    Naam = Value(subject, "statutaireNaam") ?? Value(subject, "handelsnaam")
                };
            }
            var address = Child(subject, "verblijfsadres");
            result.Straat = Value(address, "gor.straatnaam");
            result.Huisnummer = Value(address, "aoa.huisnummer");
            result.Huisnummertoevoeging = Value(address, "aoa.huisnummertoevoeging");
            result.Postcode = Value(address, "aoa.postcode");
            result.Plaats = Value(address, "wpl.woonplaatsNaam");
            result.Telefoon = Value(subject, "sub.telefoonnummer");
            result.Email = Value(subject, "sub.emailadres");
            return result;
        }

        private static XElement ToObject(Zaak zaak)
        {
            var o = new XElement(ZKN + "object", new XAttribute(StUF + "entiteittype", "ZAK"), new XAttribute(StUF + "verwerkingssoort", "T"),
                new XElement(ZKN + "identificatie", zaak.Identifier),
                Optional(ZKN + "omschrijving", zaak.Omschrijving),
                Optional(ZKN + "toelichting", zaak.Toelichting),
                Optional(ZKN + "registratiedatum", ToStUFDate(zaak.Registratiedatum)),
                Optional(ZKN + "startdatum", ToStUFDate(zaak.Startdatum)),
                Optional(ZKN + "einddatum", ToStUFDate(zaak.Einddatum)),
                Optional(ZKN + "einddatumGepland", zaak.EinddatumGepland.HasValue ? ToStUFDate(zaak.EinddatumGepland.Value) : null));
            if (zaak.Resultaat != null && (zaak.Resultaat.Omschrijving != null || zaak.Resultaat.Toelichting != null))
            {
                o.Add(new XElement(ZKN + "resultaat", Optional(ZKN + "omschrijving", zaak.Resultaat.Omschrijving), Optional(ZKN + "toelichting", zaak.Resultaat.Toelichting)));
            }
            if (!string.IsNullOrEmpty(zaak.ZaaktypeCode) || !string.IsNullOrEmpty(zaak.ZaaktypeOmschrijving))
            {
                o.Add(new XElement(ZKN + "isVan", new XAttribute(StUF + "entiteittype", "ZAKZKT"),
                    new XElement(ZKN + "gerelateerde", new XAttribute(StUF + "entiteittype", "ZKT"),
                        Optional(ZKN + "omschrijving", zaak.ZaaktypeOmschrijving), Optional(ZKN + "code", zaak.ZaaktypeCode))));
            }
            if (zaak.Belanghebbende?.Gerelateerde != null)
            {
                o.Add(new XElement(ZKN + "heeftAlsBelanghebbende", new XAttribute(StUF + "entiteittype", "ZAKBTRBLH"), Gerelateerde(zaak.Belanghebbende.Gerelateerde)));
            }
            if (zaak.Indiener?.Gerelateerde != null)
            {
                var initiator = new XElement(ZKN + "heeftAlsInitiator", new XAttribute(StUF + "entiteittype", "ZAKBTRINI"), Gerelateerde(zaak.Indiener.Gerelateerde));
                var contact = zaak.Indiener.ContactPersoon;
                if (contact != null && contact.Naam != null)
                {
                    initiator.Add(new XElement(ZKN + "contactpersoon",
                        Optional(ZKN + "naam", contact.Naam), Optional(ZKN + "emailadres", contact.Emailadres),
                        Optional(ZKN + "telefoonnummer", contact.Telefoonnummer), Optional(ZKN + "mobiel", contact.Mobiel)));
                }
                o.Add(initiator);
            }
            if (zaak.Behandelaar != null && (zaak.Behandelaar.Achternaam != null || zaak.Behandelaar.Voorletters != null))
            {
                o.Add(new XElement(ZKN + "heeftAlsUitvoerende", new XAttribute(StUF + "entiteittype", "ZAKBTRUTV"),
                    new XElement(ZKN + "gerelateerde", new XAttribute(StUF + "entiteittype", "BTR"),
                        new XElement(ZKN + "medewerker", new XAttribute(StUF + "entiteittype", "MDW"),
                            Optional(ZKN + "achternaam", zaak.Behandelaar.Achternaam), Optional(ZKN + "voorletters", zaak.Behandelaar.Voorletters)))));
            }
            if (zaak.Status != null && zaak.Status.StatusCode != null)
            {
                o.Add(new XElement(ZKN + "heeft", new XAttribute(StUF + "entiteittype", "ZAKSTT"),
                    new XElement(ZKN + "gerelateerde", new XAttribute(StUF + "entiteittype", "STT"),
                        new XElement(ZKN + "code", zaak.Status.StatusCode), Optional(ZKN + "omschrijving", zaak.Status.Omschrijving)),
                    Optional(ZKN + "datumStatusGezet", ToStUFDate(zaak.Status.DatumStatusGezet))));
            }
            return o;
        }

        private static XElement Gerelateerde(Betrokkene betrokkene)
        {
            XElement subject;
            if (betrokkene is Persoon person)
            {
                subject = new XElement(ZKN + "natuurlijkPersoon", new XAttribute(StUF + "entiteittype", "NPS"),
                    Optional(BG + "inp.bsn", person.BSN),
                    Optional(BG + "geslachtsnaam", person.Achternaam),
                    Optional(BG + "voorvoegselGeslachtsnaam", person.Tussenvoegsel),
                    Optional(BG + "voorletters", person.Voorletters),
                    Optional(BG + "voornamen", person.Voornamen),
                    Optional(BG + "geslachtsaanduiding", person.Geslacht));
            }
            else
            {
                var organisation = (Organisatie)betrokkene;
                subject = new XElement(ZKN + "nietNatuurlijkPersoon", new XAttribute(StUF + "entiteittype", "NNP"),
                    Optional(BG + "ann.identificatie", organisation.Handelsregisternummer),
                    Optional(BG + "statutaireNaam", organisation.Naam));
            }
            subject.Add(new XElement(BG + "verblijfsadres",
                    Optional(BG + "aoa.postcode", betrokkene.Postcode),
                    Optional(BG + "wpl.woonplaatsNaam", betrokkene.Plaats),
                    Optional(BG + "gor.straatnaam", betrokkene.Straat),
                    Optional(BG + "aoa.huisnummer", betrokkene.Huisnummer),
                    Optional(BG + "aoa.huisnummertoevoeging", betrokkene.Huisnummertoevoeging)),
                Optional(BG + "sub.telefoonnummer", betrokkene.Telefoon),
                Optional(BG + "sub.emailadres", betrokkene.Email));
            return new XElement(ZKN + "gerelateerde", subject);
        }

        private static XElement Initiator(XElement subject)
        {
            return new XElement(ZKN + "heeftAlsInitiator", new XAttribute(StUF + "entiteittype", "ZAKBTRINI"), new XElement(ZKN + "gerelateerde", subject));
        }

        #endregion

        #region StUF

        private X509Certificate2 QuestionCertificate => _settings.BeantwoordVraagEndpoint != null ? _settings.BeantwoordVraagCertificate : _settings.BeantwoordVraagZsdmsCertificate;

        private XElement Stuurgegevens(string berichtcode, string entiteittype, XName name = null)
        {
            var stuurgegevens = new XElement(name ?? ZKN + "stuurgegevens",
                new XElement(StUF + "berichtcode", berichtcode),
                new XElement(StUF + "zender",
                    Optional(StUF + "organisatie", _settings.SenderOrganisation),
                    new XElement(StUF + "applicatie", _settings.SenderApplication ?? string.Empty),
                    Optional(StUF + "administratie", _settings.Administration),
                    Optional(StUF + "gebruiker", _settings.UserName)),
                new XElement(StUF + "ontvanger",
                    Optional(StUF + "organisatie", _settings.ReceiverOrganisation),
                    new XElement(StUF + "applicatie", _settings.ReceiverApplication ?? string.Empty)),
                new XElement(StUF + "referentienummer", Guid.NewGuid().ToString("N")),
                new XElement(StUF + "tijdstipBericht", DateTime.Now.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture)));
            if (entiteittype != null)
            {
                stuurgegevens.Add(new XElement(StUF + "entiteittype", entiteittype));
            }
            return stuurgegevens;
        }

        private static XElement QuestionParameters()
        {
            return new XElement(ZKN + "parameters",
                new XElement(StUF + "sortering", "0"),
                new XElement(StUF + "indicatorVervolgvraag", "false"));
        }

        /// <summary>Posts the message in a SOAP 1.1 envelope and returns the body's first element.</summary>
        private XElement Call(string endpoint, X509Certificate2 certificate, XName action, XElement message)
        {
            if (string.IsNullOrEmpty(endpoint))
            {
                throw new StUFZKNException("No endpoint is set for " + action.LocalName + ".");
            }
            _logger.DebugFormat("{0} to {1}", action.LocalName, endpoint);
            var envelope = new XDocument(new XElement(Soap + "Envelope",
                new XAttribute(XNamespace.Xmlns + "soapenv", Soap.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "StUF", StUF.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "ZKN", ZKN.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "BG", BG.NamespaceName),
                new XElement(Soap + "Body", message)));
            var request = (HttpWebRequest)WebRequest.Create(endpoint);
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            request.Headers.Add("SOAPAction", "\"" + action.NamespaceName + "/" + action.LocalName + "\"");
            if (certificate != null)
            {
                request.ClientCertificates.Add(certificate);
            }
            var body = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            using (var stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }
            string text;
            try
            {
                using (var response = (HttpWebResponse)request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    text = reader.ReadToEnd();
                }
            }
            catch (WebException ex) when (ex.Response != null)
            {
                // A SOAP fault comes with status 500 and its Fo0x detail in the body.
                using (var reader = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                {
                    text = reader.ReadToEnd();
                }
                if (string.IsNullOrEmpty(text))
                {
                    throw;
                }
            }
            var answer = XDocument.Parse(text).Descendants(Soap + "Body").Elements().FirstOrDefault();
            if (answer == null)
            {
                throw new StUFZKNException("The case system gave an empty answer to " + action.LocalName + ".");
            }
            if (answer.Name.LocalName == "Fault" || answer.Name.LocalName.StartsWith("Fo0", StringComparison.Ordinal))
            {
                var fault = answer.DescendantsAndSelf().FirstOrDefault(e => e.Name.LocalName == "body" && e.Parent?.Name.LocalName.StartsWith("Fo0") == true)
                            ?? answer;
                throw new StUFZKNException(string.Join(" ", fault.Descendants().Where(e => !e.HasElements).Select(e => e.Value).Where(v => v.Length > 0)));
            }
            return answer;
        }

        private static IEnumerable<XElement> Objects(XElement answer)
        {
            return Children(Child(answer, "antwoord"), "object");
        }

        private static XElement Child(XElement parent, string localName)
        {
            return parent?.Elements().FirstOrDefault(e => e.Name.LocalName == localName);
        }

        private static IEnumerable<XElement> Children(XElement parent, string localName)
        {
            return parent == null ? Enumerable.Empty<XElement>() : parent.Elements().Where(e => e.Name.LocalName == localName);
        }

        private static string Value(XElement parent, string localName)
        {
            var element = Child(parent, localName);
            return element == null || IsNoValue(element) ? null : element.Value;
        }

        private static string Descendant(XElement parent, params string[] path)
        {
            var element = parent;
            for (int i = 0; i < path.Length - 1; i++)
            {
                element = Child(element, path[i]);
            }
            return Value(element, path[path.Length - 1]);
        }

        private static bool IsNoValue(XElement element)
        {
            return element.Attributes().Any(a => a.Name.LocalName == "noValue" || (a.Name.LocalName == "nil" && a.Value == "true"));
        }

        private static XElement Optional(XName name, string value)
        {
            return string.IsNullOrEmpty(value) ? null : new XElement(name, value);
        }

        private static string ToStUFDate(DateTime date)
        {
            return date == default(DateTime) ? null : date.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
        }

        private static DateTime? FromStUFDate(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }
            var formats = new[] { "yyyyMMdd", "yyyyMMddHHmmss", "yyyyMMddHHmmssfff" };
            return DateTime.TryParseExact(value, formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date) ? date : (DateTime?)null;
        }

        /// <summary>The filter's date, written dd/MM/yyyy with the caller's or the invariant date separator.</summary>
        private static DateTime ParseFilterDate(string value)
        {
            DateTime date;
            if (DateTime.TryParseExact(value, "dd/MM/yyyy", CultureInfo.CurrentCulture, DateTimeStyles.None, out date)
                || DateTime.TryParseExact(value, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                return date;
            }
            throw new FormatException("Not a date: " + value);
        }

        #endregion
    }

    /// <summary>A fault answer of the case system, or an answer the client cannot use.</summary>
    public class StUFZKNException : Exception
    {
        public StUFZKNException(string message) : base(message)
        {
        }
    }
}

/*
 * Builds and sends subscribe and unsubscribe notification messages for a company entity to an
 * external data broker, then records an audit entry for each send. ProcessMessage checks the
 * entity type and action and routes to Subscribe or UnSubscribe. Each of those builds a
 * kennisgevingsBericht, with a header from CreateHeader and one NNPkennisgeving body item.
 * ExecuteRequest then sends it through a web client that is created once per processor from the
 * shared Settings. Settings is copied onto ConnectEntityService before any audit write, so audits
 * use the same configuration as the send.
 */
using System;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using log4net;
using VelviVia.Entities;
using VelviVia.Entities.Government;
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.ExternalData.Common;
using Dorneno.Integrations.StUF.BG.Notification204;
using Dorneno.Integrations.ExternalData.Messages;
using Dorneno.Integrations.ExternalData.ConnectService;

namespace Dorneno.Integrations.ExternalData.ProcessEventsUpdate
{
    /// <summary>
    /// Handles subscription requests for CompanyNHR entities only; any other entity type is
    /// rejected inside ProcessMessage.
    /// </summary>
    public class StUfbg204CompanyUpdateProcessor : BaseSubscriptionRequestProcessor, ISubscriptionRequestProcessor
    {
        /// <summary>
        /// One logger is shared by all instances of this processor.
        /// </summary>
        private static readonly log4net.ILog Logger = LogManager.GetLogger(typeof(StUfbg204CompanyUpdateProcessor));

        /// <summary>
        /// Stays null until the first send; after that the same client is reused for every later
        /// request from this instance.
        /// </summary>
        private StUfbg204NotificationWebClient stufbgWebClient;

        /// <summary>
        /// The settings given here configure the web client, the message header and the audit
        /// target for the life of the instance.
        /// </summary>
        public StUfbg204CompanyUpdateProcessor(Settings settings)
        {
            Settings = settings;
        }

        private Settings Settings { get; set; }

        /// <summary>
        /// Builds the client from Settings on first access and caches it in the backing field, so a
        /// Settings object changed later does not affect a client that already exists.
        /// </summary>
        private StUfbg204NotificationWebClient StufbgWebClient
        {
            get
            {
                return stufbgWebClient ?? (stufbgWebClient = StUfbg204NotificationWebClient.CreateWebClient(Settings));
            }
        }

        /// <summary>
        /// Entry point for one company. Every exception, including the wrong entity type, is caught
        /// and logged here, so the caller gets a response rather than an exception. On failure
        /// before a send, that response is a fresh SubscriptionResponse with none of its flags set
        /// by this method. If the action is none of NoAction, Subscribe or Unsubscribe, the same empty
        /// response is returned and nothing is sent or audited.
        /// </summary>
        public SubscriptionResponse ProcessMessage(Entity entity, SubscriptionAction action)
        {
            // Kept as the return value when an exception occurs before Subscribe or UnSubscribe
            // assigns a new response.
            SubscriptionResponse result = new SubscriptionResponse();
            try
            {
                // A null entity throws here, before the type check; the catch below logs it with a
                // null identifier.
                Logger.DebugFormat("Processing comapny subscription request... Id='{0}' Action='{1}'", entity.Identifier, action);
                // Assigned on every call and before the branch, so WriteAudit in Subscribe and
                // UnSubscribe runs after ConnectEntityService has received this instance's
                // Settings.
                ConnectEntityService.Settings = Settings;

                // The "as" cast gives null for any other type, so a wrong type and a null both
                // lead to the same ArgumentException.
                CompanyNHR dcCompany = entity as CompanyNHR;
                if (dcCompany == null)
                {
                    throw new ArgumentException("Provided entity object is null or not of type 'CompanyNHR'.");
                }

                // NoAction builds no message, sends nothing and writes no audit; only IsSkipped is
                // set.
                if (action == SubscriptionAction.NoAction)
                {
                    result.IsSkipped = true;
                    Logger.DebugFormat("Skipped request processing.");
                }
                else if (action == SubscriptionAction.Subscribe)
                {
                    // The whole response is replaced by the one from the send, so IsSkipped stays
                    // false on this path.
                    result = Subscribe(dcCompany);
                }
                else if (action == SubscriptionAction.Unsubscribe)
                {
                    result = UnSubscribe(dcCompany);
                }

                Logger.Debug("ProcessCompanySubscription: End");
            }
            catch (Exception ex)
            {
                // Entity may be null here, so the identifier is read only when it exists.
                Logger.ErrorFormat("Failed to process {0} request for Company [ID={1}].", action, entity == null ? null : (object)entity.Identifier);
                Logger.Error(ex);
            }
            return result;
        }

        private SubscriptionResponse ExecuteRequest(kennisgevingsBericht kennisgevingsBericht)
        {
            // A new response starts with no flags set, and it only reaches the caller through the
            // fault branch or after a successful send.
            SubscriptionResponse result = new SubscriptionResponse();
            try
            {
                // Only FaultException is caught here. Any other exception passes up through
                // Subscribe or UnSubscribe, skips their audit write, and ProcessMessage then
                // returns its empty response.
                StufbgWebClient.SendRequest(kennisgevingsBericht);

                // Both flags are set only after SendRequest returns without throwing.
                result.IsProcessed = true;
                result.IsSent = true;
            }
            catch (FaultException ex)
            {
                // Service faults are turned into a response by the base class helper;
                // ExecuteRequest does not set its own flags on this path.
                result = GetErrorSubscriptionResponse(ex);
            }
            return result;
        }

        private kennisgevingsBericht CreateUnSubscriptionRequest(CompanyNHR dcCompany)
        {
            // Stays 0 when there are no extended properties, which sends the trade registration
            // number as Unknown.
            int hrNumber = 0;
            kennisgevingsBericht bericht = new kennisgevingsBericht();
            // false selects mutation type V in the header, matching the delete processing type set
            // on the body item below.
            bericht.stuurgegevens = CreateHeader(false);
            bericht.body = new kennisgevingsBerichtBody();
            bericht.body.Items = new object[1];

            // Create Company object.
            NNPkennisgeving cObject = new NNPkennisgeving();
            // The unsubscribe message sends only the keys, the entity kind and the trade
            // registration number; no other company data is included.
            cObject.verwerkingssoort = Verwerkingssoort.V; //N=New V=Delete M=Modification
            cObject.verwerkingssoortSpecified = true;
            // The sending key comes from the company's unique ID and the receiving key from its
            // Identifier, the same pair the subscription message uses.
            cObject.sleutelVerzendend = dcCompany.DornenoUniqueID;
            cObject.sleutelOntvangend = dcCompany.Identifier;
            cObject.soortEntiteit = "F"; //F=Company

            // Checked first so that a null or empty property collection leaves hrNumber at 0
            // instead of calling the lookup.
            if (dcCompany.ExtendedProperties != null && dcCompany.ExtendedProperties.Any())
            {
                hrNumber = dcCompany.ExtendedProperties.ToList().GetExtendedPropertyIntValue("TradeRegistrationNumber");
            }

            // Create trade register number.
            cObject.handelsRegisternummer = new NNPfundHandelsRegisternummer();
            // Zero or negative values are not sent as numbers; they are marked with the Unknown
            // no-value indicator.
            if (hrNumber > 0)
            {
                SetTradeRegistrationNumber(hrNumber, cObject);
            }
            else
            {
                cObject.handelsRegisternummer.noValue = NoValue.Unknown;
                cObject.handelsRegisternummer.noValueSpecified = true;
            }

            ((object[])bericht.body.Items)[0] = cObject;
            return bericht;
        }

        private void SetTradeRegistrationNumber(int tradeRegistrationNumber, NNPkennisgeving nnpObject)
        {
            // Invariant culture keeps the text to plain digits with no group separators.
            string hrNumberTxt = tradeRegistrationNumber.ToString(CultureInfo.InvariantCulture);

            //String must be in 8 digit number, some companies don't have eight number as trade registration. So modified as suggested by services.
            if (hrNumberTxt.Length < 8)
            {
                Logger.DebugFormat("HandelsRegisternummer (TradeRegistrationNumber) Number length {0}'", hrNumberTxt.Length);
                // Pads with leading zeros to eight digits: 1234567 becomes "01234567". Numbers
                // with eight or more digits skip this branch and are sent unchanged, so 123456789
                // stays nine digits.
                hrNumberTxt = tradeRegistrationNumber.ToString("D8");
                Logger.DebugFormat("HandelsRegisternummer (TradeRegistrationNumber) Number modified by adding leading zero.: {0}'", hrNumberTxt);
            }
            // Callers create handelsRegisternummer before calling this, and only call it with a
            // positive number.
            nnpObject.handelsRegisternummer.Value = hrNumberTxt;
        }

        private SubscriptionResponse UnSubscribe(CompanyNHR dcCompany)
        {
            // The message is fully built before anything is sent, so an exception while building
            // skips both the send and the audit.
            kennisgevingsBericht request = CreateUnSubscriptionRequest(dcCompany);
            Logger.DebugFormat("Sending company unsubscription request...");
            SubscriptionResponse waResponse = ExecuteRequest(request);
            // The audit is written with 'U' after the send and records whether the send was
            // processed, plus any error text from the fault response.
            ConnectEntityService.WriteAudit(dcCompany, Settings.AsyncDataBrokerApplication, 'U', waResponse.IsProcessed, waResponse.ErrorMessage);
            return waResponse;
        }

        private SubscriptionResponse Subscribe(CompanyNHR dcCompany)
        {
            kennisgevingsBericht request = CreateSubscriptionRequest(dcCompany);
            Logger.DebugFormat("Sending company subscription request...");
            SubscriptionResponse waResponse = ExecuteRequest(request);
            // Same audit as for unsubscribing but marked 'S'. It runs only when ExecuteRequest
            // returned, whether the send succeeded or faulted.
            ConnectEntityService.WriteAudit(dcCompany, Settings.AsyncDataBrokerApplication, 'S', waResponse.IsProcessed, waResponse.ErrorMessage);
            return waResponse;
        }

        private kennisgevingsBericht CreateSubscriptionRequest(CompanyNHR dcCompany)
        {
            // All four default to 0, which each field below treats as Unknown when the property is
            // missing or cannot be read.
            int sofiNumber = 0;
            int sofiNumberAddon = 0;
            int hrNumber = 0;
            int hrVolgNumber = 0;

            kennisgevingsBericht bericht = new kennisgevingsBericht();
            // true selects mutation type T in the header, matching the T processing type of the
            // body item.
            bericht.stuurgegevens = CreateHeader(true);
            bericht.body = new kennisgevingsBerichtBody();
            bericht.body.Items = new object[1];

            NNPkennisgeving cObject = new NNPkennisgeving();
            cObject.verwerkingssoort = Verwerkingssoort.T; //T=Tijdvakmutatiering - N=New, V=Delete, M=Modification
            cObject.verwerkingssoortSpecified = true;
            cObject.sleutelVerzendend = dcCompany.DornenoUniqueID;
            cObject.sleutelOntvangend = dcCompany.Identifier;
            cObject.soortEntiteit = "F"; //F=Company
            if (dcCompany.ExtendedProperties != null && dcCompany.ExtendedProperties.Any())
            {
                // The stored text is parsed as int. Text that is missing, not numeric or too large
                // for int leaves 0, and leading zeros are lost: "0123" would be sent as "123".
                int.TryParse(dcCompany.ExtendedProperties.ToList().GetExtendedPropertyStringValue("SofiNumber"), out sofiNumber);
                int.TryParse(dcCompany.ExtendedProperties.ToList().GetExtendedPropertyStringValue("SofiNumberAddon"), out sofiNumberAddon);
                // The trade registration number and its sequence number are read as ints directly,
                // not parsed from text.
                hrNumber = dcCompany.ExtendedProperties.ToList().GetExtendedPropertyIntValue("TradeRegistrationNumber");
                hrVolgNumber = dcCompany.ExtendedProperties.ToList().GetExtendedPropertyIntValue("TradeRegistrationNumberIndex");
            }

            cObject.sofinummer = new NNPfundSofinummer();
            // Only positive values are sent; 0, from a missing or unparsable value, becomes
            // Unknown.
            if (sofiNumber > 0)
            {
                cObject.sofinummer.Value = sofiNumber.ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                cObject.sofinummer.noValue = NoValue.Unknown;
                cObject.sofinummer.noValueSpecified = true;
            }

            cObject.aanvullingSoFinummer = new NNPfundAanvullingSoFinummer();
            if (sofiNumberAddon > 0)
            {
                cObject.aanvullingSoFinummer.Value = sofiNumberAddon.ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                cObject.aanvullingSoFinummer.noValue = NoValue.Unknown;
                cObject.aanvullingSoFinummer.noValueSpecified = true;
            }

            //Service doesn't expect the "handelsnaam". This is trade name of the company. A trade name is a name that a company trades under.
            cObject.handelsnaam = new NNPfundHandelsnaam();
            // The trade name is always sent as Unknown, whatever the company record holds.
            cObject.handelsnaam.noValue = NoValue.Unknown;
            cObject.handelsnaam.noValueSpecified = true;

            cObject.statutaireNaamVennootschapsnaam = new NNPfundStatutaireNaamVennootschapsnaam();
            // Blank or whitespace-only names count as missing, so "   " is sent as Unknown rather
            // than as spaces.
            if (!string.IsNullOrWhiteSpace(dcCompany.StatutoryName))
            {
                cObject.statutaireNaamVennootschapsnaam.Value = dcCompany.StatutoryName;
            }
            else
            {
                cObject.statutaireNaamVennootschapsnaam.noValue = NoValue.Unknown;
                cObject.statutaireNaamVennootschapsnaam.noValueSpecified = true;
            }

            cObject.zaaknaam = new NNPfundZaaknaam();
            if (!string.IsNullOrWhiteSpace(dcCompany.CompanyName))
            {
                cObject.zaaknaam.Value = dcCompany.CompanyName;
            }
            else
            {
                cObject.zaaknaam.noValue = NoValue.Unknown;
                cObject.zaaknaam.noValueSpecified = true;
            }

            cObject.datumOprichtingNietNatuurlijkPersoon = new NNPfundDatumOprichtingNietNatuurlijkPersoon();
            // DateTime.MinValue and MaxValue are both treated as an unset date, so neither is
            // converted.
            if (dcCompany.EstablishmentDate != DateTime.MinValue
                && dcCompany.EstablishmentDate != DateTime.MaxValue)
            {
                cObject.datumOprichtingNietNatuurlijkPersoon.Value = dcCompany.EstablishmentDate.ToDecimal();
            }
            else
            {
                cObject.datumOprichtingNietNatuurlijkPersoon.noValue = NoValue.Unknown;
                cObject.datumOprichtingNietNatuurlijkPersoon.noValueSpecified = true;
            }

            // No dissolution date is ever taken from the company; this field is always Unknown.
            cObject.datumOntbindingNietNatuurlijkPersoon = new DatumMetIndicator();
            cObject.datumOntbindingNietNatuurlijkPersoon.noValue = NoValue.Unknown;
            cObject.datumOntbindingNietNatuurlijkPersoon.noValueSpecified = true;

            // Shares the padding rule in SetTradeRegistrationNumber with the unsubscribe message.
            cObject.handelsRegisternummer = new NNPfundHandelsRegisternummer();
            if (hrNumber > 0)
            {
                SetTradeRegistrationNumber(hrNumber, cObject);
            }
            else
            {
                cObject.handelsRegisternummer.noValue = NoValue.Unknown;
                cObject.handelsRegisternummer.noValueSpecified = true;
            }

            // Each contact field is a one-element array whose single entry holds either the value
            // or the Unknown marker, so the element is present even when there is no data.
            cObject.emailAdres = new NNPfundEmailAdres[1];
            NNPfundEmailAdres metadata1 = new NNPfundEmailAdres();
            if (!string.IsNullOrWhiteSpace(dcCompany.EmailAddress))
            {
                metadata1.Value = dcCompany.EmailAddress;
            }
            else
            {
                metadata1.noValue = NoValue.Unknown;
                metadata1.noValueSpecified = true;
            }
            cObject.emailAdres[0] = metadata1;

            cObject.faxnummer = new NNPfundFaxnummer[1];
            NNPfundFaxnummer metadata2 = new NNPfundFaxnummer();
            if (!string.IsNullOrWhiteSpace(dcCompany.FaxNumber))
            {
                metadata2.Value = dcCompany.FaxNumber;
            }
            else
            {
                metadata2.noValue = NoValue.Unknown;
                metadata2.noValueSpecified = true;
            }
            cObject.faxnummer[0] = metadata2;

            cObject.telefoonnummer = new NNPfundTelefoonnummer[1];
            NNPfundTelefoonnummer metadata3 = new NNPfundTelefoonnummer();
            if (!string.IsNullOrWhiteSpace(dcCompany.PhoneNumber))
            {
                metadata3.Value = dcCompany.PhoneNumber;
            }
            else
            {
                metadata3.noValue = NoValue.Unknown;
                metadata3.noValueSpecified = true;
            }
            cObject.telefoonnummer[0] = metadata3;

            // Both ends of the validity period are always Unknown; the message carries no validity
            // dates.
            cObject.tijdvakGeldigheid = new TijdvakGeldigheid();
            cObject.tijdvakGeldigheid.begindatumTijdvakGeldigheid = new DatumMetIndicator();
            cObject.tijdvakGeldigheid.begindatumTijdvakGeldigheid.noValue = NoValue.Unknown;
            cObject.tijdvakGeldigheid.begindatumTijdvakGeldigheid.noValueSpecified = true;

            cObject.tijdvakGeldigheid.einddatumTijdvakGeldigheid = new DatumMetIndicator();
            cObject.tijdvakGeldigheid.einddatumTijdvakGeldigheid.noValue = NoValue.Unknown;
            cObject.tijdvakGeldigheid.einddatumTijdvakGeldigheid.noValueSpecified = true;

            // Exactly two extra elements are sent, always in this order and always present, each
            // with either a value or Unknown.
            cObject.extraElementen = new ArrayOfExtraElementenExtraElementExtraElement[2];
            ArrayOfExtraElementenExtraElementExtraElement element1 = new ArrayOfExtraElementenExtraElementExtraElement();
            // The sequence number is sent as text and only when positive.
            element1.naam = "handelsRegisterVolgnummer";
            if (hrVolgNumber > 0)
            {
                element1.Value = hrVolgNumber.ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                element1.noValue = NoValue.Unknown;
                element1.noValueSpecified = true;
            }

            ArrayOfExtraElementenExtraElementExtraElement element2 = new ArrayOfExtraElementenExtraElementExtraElement();
            // Unlike the trade registration numbers, the branch number is passed through as stored
            // text, so leading zeros are kept.
            element2.naam = "vestigingsnummer";
            //Branch number - vestigingsnummer
            if (!string.IsNullOrWhiteSpace(dcCompany.ChamberOfCommerceSubNumber))
            {
                element2.Value = dcCompany.ChamberOfCommerceSubNumber;
            }
            else
            {
                element2.noValue = NoValue.Unknown;
                element2.noValueSpecified = true;
            }
            cObject.extraElementen[0] = element1;
            cObject.extraElementen[1] = element2;

            // Some additional objects...

            cObject.NNPADRVBL = new ADRrelKerngegevens();
            cObject.NNPADRVBL.verwerkingssoort = Verwerkingssoort.T; //N=New V=Delete M=Modification T-Time period
            cObject.NNPADRVBL.verwerkingssoort = Verwerkingssoort.H; //Kan be H "Historisch inactief" or "N" Nieuw
            cObject.NNPADRVBL.verwerkingssoortSpecified = true;
            cObject.NNPADRVBL.soortEntiteit = "R";

            cObject.NNPADRVBL.ADR = new ADRkerngegevens();
            // The address is built in this separate object and attached to the relation at the
            // end, replacing the empty ADRkerngegevens assigned just above.
            ADRkerngegevens schokkebout = new ADRkerngegevens();
            schokkebout.soortEntiteit = "F";
            schokkebout.verwerkingssoort = Verwerkingssoort.T; //T=Tijdvakmutatiering - N=New V=Delete M=Modification
            schokkebout.verwerkingssoortSpecified = true;


            // Create Postal code object.
            schokkebout.postcode = new ADRkerngegevensPostcode();
            if (!String.IsNullOrWhiteSpace(dcCompany.VisitingZipCode))
            {
                // All spaces are removed, so "1234 AB" is sent as "1234AB".
                schokkebout.postcode.Value = dcCompany.VisitingZipCode.Replace(" ", "");
            }
            else
            {
                schokkebout.postcode.noValue = NoValue.Unknown;
                schokkebout.postcode.noValueSpecified = true;
            }

            // Create City object.
            schokkebout.woonplaatsnaam = new ADRkerngegevensWoonplaatsnaam();
            if (!String.IsNullOrWhiteSpace(dcCompany.VisitingCity))
            {
                schokkebout.woonplaatsnaam.Value = dcCompany.VisitingCity;
            }
            else
            {
                schokkebout.woonplaatsnaam.noValue = NoValue.Unknown;
                schokkebout.woonplaatsnaam.noValueSpecified = true;
            }

            // Create Streetname object.
            schokkebout.straatnaam = new ADRkerngegevensStraatnaam();
            if (!String.IsNullOrWhiteSpace(dcCompany.VisitingStreetName))
            {
                // Street names longer than 24 characters are cut to their first 24; shorter names
                // are sent as they are.
                schokkebout.straatnaam.Value = (dcCompany.VisitingStreetName.Length > 24)
                                        ? dcCompany.VisitingStreetName.Substring(0, 24) : dcCompany.VisitingStreetName;
            }
            else
            {
                schokkebout.straatnaam.noValue = NoValue.Unknown;
                schokkebout.straatnaam.noValueSpecified = true;
            }

            // Create Housenumber object.
            schokkebout.huisnummer = new ADRkerngegevensHuisnummer();
            // A house number of exactly "0" counts as missing, like a blank one; other text such
            // as "00" is sent as given.
            if (!String.IsNullOrWhiteSpace(dcCompany.VisitingHouseNumber) && dcCompany.VisitingHouseNumber != "0")
            {
                schokkebout.huisnummer.Value = dcCompany.VisitingHouseNumber;
            }
            else
            {
                schokkebout.huisnummer.noValue = NoValue.Unknown;
                schokkebout.huisnummer.noValueSpecified = true;
            }

            // Create Housenumber letter object.
            schokkebout.huisletter = new ADRkerngegevensHuisletter();
            if (!String.IsNullOrWhiteSpace(dcCompany.VisitingHouseLetter))
            {
                schokkebout.huisletter.Value = dcCompany.VisitingHouseLetter;
            }
            else
            {
                schokkebout.huisletter.noValue = NoValue.Unknown;
                schokkebout.huisletter.noValueSpecified = true;
            }

            // Create Housenumberaddition object.
            schokkebout.huisnummertoevoeging = new ADRkerngegevensHuisnummertoevoeging();
            if (!String.IsNullOrWhiteSpace(dcCompany.VisitingHouseNumberAddition))
            {
                schokkebout.huisnummertoevoeging.Value = dcCompany.VisitingHouseNumberAddition;
            }
            else
            {
                schokkebout.huisnummertoevoeging.noValue = NoValue.Unknown;
                schokkebout.huisnummertoevoeging.noValueSpecified = true;
            }

            // Create addidtion object.
            schokkebout.aanduidingBijHuisnummer = new ADRkerngegevensAanduidingBijHuisnummer();
            // No house number indication is ever taken from the company; it is always Unknown.
            schokkebout.aanduidingBijHuisnummer.noValue = NoValue.Unknown;
            schokkebout.aanduidingBijHuisnummer.noValueSpecified = true;

            // Create validity object.
            schokkebout.tijdvakGeldigheid = new TijdvakGeldigheid();
            // As on the company item, the address validity period has no known begin or end.
            schokkebout.tijdvakGeldigheid.begindatumTijdvakGeldigheid = new DatumMetIndicator();
            schokkebout.tijdvakGeldigheid.begindatumTijdvakGeldigheid.noValue = NoValue.Unknown;
            schokkebout.tijdvakGeldigheid.begindatumTijdvakGeldigheid.noValueSpecified = true;

            schokkebout.tijdvakGeldigheid.einddatumTijdvakGeldigheid = new DatumMetIndicator();
            schokkebout.tijdvakGeldigheid.einddatumTijdvakGeldigheid.noValue = NoValue.Unknown;
            schokkebout.tijdvakGeldigheid.einddatumTijdvakGeldigheid.noValueSpecified = true;

            // Replaces the placeholder address set when the relation was created, so the relation
            // carries the populated address.
            cObject.NNPADRVBL.ADR = schokkebout;

            ((object[])bericht.body.Items)[0] = cObject;
            // The body always holds exactly one item, the company notification.
            return bericht;
        }

        private stuurgegevens CreateHeader(bool subScribe)
        {
            // The reference number is new for each header, and the timestamp is 16 digits in local
            // time, from year down to hundredths of a second.
            stuurgegevens header = new stuurgegevens
            {
                berichtsoort = "Lk01",
                entiteittype = "NNP",
                sectormodel = "BG",
                versieStUF = "0204",
                versieSectormodel = "0204",
                referentienummer = CommonUtility.CreateReferenceNumber(),
                tijdstipBericht = System.DateTime.Now.ToString("yyyyMMddHHmmssff", CultureInfo.InvariantCulture)
            };
            Systeem zender = new Systeem
            {
                applicatie = Settings.DornenoApplication,
                organisatie = Settings.DornenoOrganisation
            };
            // The user element is set only when configured, so a blank setting leaves it unset
            // instead of sending whitespace.
            if (!string.IsNullOrWhiteSpace(Settings.SenderUser))
            {
                zender.gebruiker = Settings.SenderUser;
            }
            header.zender = zender;
            // The receiver is the same broker application that is later passed to WriteAudit, so
            // the audit names the system the message was sent to.
            Systeem ontvanger = new Systeem
            {
                applicatie = Settings.AsyncDataBrokerApplication,
                organisatie = Settings.AsyncDataBrokerOrganisation
            };
            header.ontvanger = ontvanger;
            stuurgegevensKennisgeving kennisgeving = new stuurgegevensKennisgeving();
            // The flag is the only difference between subscribe and unsubscribe headers; every
            // other header field is identical.
            if (subScribe)
            {
                kennisgeving.mutatiesoort = Mutatiesoort.T; //Registration = T, Delete = V 
            }
            else
            {
                kennisgeving.mutatiesoort = Mutatiesoort.V; //Registration = T, Delete = V 
            }
            // The same takeover indicator is set for both subscribe and unsubscribe messages.
            kennisgeving.indicatorOvername = Dorneno.Integrations.StUF.BG.Notification204.IndicatorOvername.V;
            header.Item = kennisgeving;
            return header;
        }
    }
}

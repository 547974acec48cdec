/*
 * Turns a citizen subscribe or unsubscribe request into a StUF-BG 0204 notification message
 * ("kennisgevingsBericht") and sends it through a web client that is built lazily from the
 * injected Settings. ProcessMessage checks that the entity is a Citizen and picks a path by
 * action. Subscribe and UnSubscribe build the message, send it through ExecuteRequest, and write
 * an audit record with the outcome. CreateHeader supplies the shared routing header, and the two
 * Create*Request methods fill the body: the subscription carries the full person and address data,
 * while the unsubscription carries only the keys and the BSN. Any exception is caught in
 * ProcessMessage, which logs it and returns whatever response object it holds at that point.
 */
using System;
using System.Linq;
using System.ServiceModel;
using VelviVia.Entities;
using VelviVia.Entities.Government;
using Dorneno.Integrations.ExternalData.Messages;
using Dorneno.Integrations.ExternalData.Common;
using Dorneno.Integrations.ExternalData.ConnectService;
using Dorneno.Integrations.StUF.BG.Notification204;
using Dorneno.Integrations.Common.Extensions;
using log4net;
using Dorneno.Integrations.ExternalData.Dtos;

namespace Dorneno.Integrations.ExternalData.ProcessEventsUpdate
{
    public class StUfbg204CitizenUpdateProcessor : BaseSubscriptionRequestProcessor, ISubscriptionRequestProcessor
    {
        #region Properties
        /// <summary>
        /// Injected once through the constructor and read by every path: web client creation,
        /// header sender and receiver, audit application name, and the optional indicator URL.
        /// </summary>
        private Settings Settings { get; set; }
        private static readonly ILog Logger = log4net.LogManager.GetLogger(typeof(StUfbg204CitizenUpdateProcessor));
        /// <summary>
        /// Backing field for StufbgWebClient; it stays null until the first request is sent.
        /// </summary>
        private StUfbg204NotificationWebClient stufbgWebClient;
        private const string VENDER_PINK = "PinkRoccade";
        /// <summary>
        /// The client is created on first access and then reused for every later request made by
        /// this processor instance.
        /// </summary>
        private StUfbg204NotificationWebClient StufbgWebClient
        {
            get
            {
                return stufbgWebClient ?? (stufbgWebClient = StUfbg204NotificationWebClient.CreateWebClient(Settings));
            }
        }

        #endregion

        #region Ctor.
        public StUfbg204CitizenUpdateProcessor(Settings settings)
        {
            Settings = settings;
        }

        #endregion

        #region ISubscriptionRequestProcessor Members

        /// <summary>
        /// Returns the response of the chosen path. A null or non-Citizen entity, or any exception
        /// not handled lower down, ends in the catch block, so callers get a response rather than
        /// an exception.
        /// </summary>
        public SubscriptionResponse ProcessMessage(Entity entity, SubscriptionAction action)
        {
            // This default instance is what comes back when nothing reassigns it, for example on
            // the NoAction path, an action not listed in the switch, or an exception thrown before
            // Subscribe or UnSubscribe returns.
            var subscriptionResponse = new SubscriptionResponse();

            try
            {
                Logger.DebugFormat("Processing Citizen subscription request... Id='{0}' Action='{1}'", entity == null ? null : entity.Identifier, action);
                // The shared static is assigned on every call, so it holds the settings of the
                // processor that handles the current message before any audit write runs.
                ConnectEntityService.Settings = Settings;

                Citizen citizen = entity as Citizen;

                // A null entity also fails the 'as' cast, so both cases throw here and are handled
                // by the catch block below.
                if (citizen == null)
                    throw new ArgumentException("Provided entity object is null or not of type 'citizen'.");
                switch (action)
                {
                    case SubscriptionAction.NoAction:
                        // Nothing is sent and no audit record is written; the caller can only tell
                        // this case apart through IsSkipped.
                        subscriptionResponse.IsSkipped = true;
                        Logger.DebugFormat("Skipped request processing.");
                        break;
                    case SubscriptionAction.Subscribe:
                        // The response is assigned before the indicator step runs, so if that step
                        // throws, the caller still gets the subscription result.
                        subscriptionResponse = Subscribe(citizen);
                        // The extra indicator placement only runs on subscribe and only when its
                        // URL is configured; a blank or whitespace URL skips it.
                        if (!string.IsNullOrWhiteSpace(Settings.PlaatsenAfnemersIndicatieUrl))
                        {
                            PlaatsenAfnemersIndicatieManager plaatsenAfnemersIndicatieManager = new PlaatsenAfnemersIndicatieManager(Settings);
                            plaatsenAfnemersIndicatieManager.SubscribeToPink(citizen);
                        }
                        break;
                    case SubscriptionAction.Unsubscribe:
                        subscriptionResponse = UnSubscribe(citizen);
                        break;
                }

                // The completion log is skipped for NoAction because the skip was already logged
                // inside the switch.
                if (action != SubscriptionAction.NoAction)
                    Logger.DebugFormat("Processed citizen[{0}] {1} request. Success={2}", entity.Identifier, action, subscriptionResponse);
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed to process '{0}' request for Citizen [{1}].", action, entity == null ? null : entity.Identifier);
                Logger.Error(ex);
            }
            return subscriptionResponse;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// The audit record is written with 'S' only after ExecuteRequest returns. An exception
        /// other than FaultException skips the audit and goes up to ProcessMessage.
        /// </summary>
        private SubscriptionResponse Subscribe(Citizen citizen)
        {
            kennisgevingsBericht request = CreateSubscriptionRequest(citizen);

            Logger.DebugFormat("Sending citizen subscription request...");
            var subscriptionRes = ExecuteRequest(request);
            ConnectEntityService.WriteAudit(citizen, Settings.AsyncDataBrokerApplication, 'S', subscriptionRes.IsProcessed, subscriptionRes.ErrorMessage);
            return subscriptionRes;
        }

        /// <summary>
        /// Mirrors Subscribe but builds the unsubscription message and audits with 'U'.
        /// </summary>
        private SubscriptionResponse UnSubscribe(Citizen citizen)
        {
            kennisgevingsBericht request = CreateUnsubscriptionRequest(citizen);

            Logger.DebugFormat("Sending citizen unsubscription request...");
            var subscriptionRes = ExecuteRequest(request);
            ConnectEntityService.WriteAudit(citizen, Settings.AsyncDataBrokerApplication, 'U', subscriptionRes.IsProcessed, subscriptionRes.ErrorMessage);
            return subscriptionRes;
        }

        /// <summary>
        /// A call that returns normally counts as both sent and processed. Only a FaultException is
        /// turned into an error response here, through GetErrorSubscriptionResponse; other
        /// exceptions propagate to the caller.
        /// </summary>
        private SubscriptionResponse ExecuteRequest(kennisgevingsBericht kennisgevingsBericht)
        {
            SubscriptionResponse response = new SubscriptionResponse();
            try
            {
                StufbgWebClient.SendRequest(kennisgevingsBericht);

                response.IsProcessed = true;
                response.IsSent = true;
            }
            catch (FaultException ex)
            {
                response = GetErrorSubscriptionResponse(ex);
            }

            return response;
        }

        /// <summary>
        /// Builds one PRS entity with header mutation T. Each field follows the same rule: a usable
        /// value is sent as Value, otherwise noValue is set to mutatie and its Specified flag is
        /// set to true so that the empty marker is serialized.
        /// </summary>
        private kennisgevingsBericht CreateSubscriptionRequest(Citizen citizen)
        {
            kennisgevingsBericht request = new kennisgevingsBericht();
            request.stuurgegevens = CreateHeader(true);

            request.body = new kennisgevingsBerichtBody();

            // The body holds exactly one item, the person entity filled in below and stored at
            // index 0.
            request.body.Items = new object[1];

            PRSkennisgeving prsFund = new PRSkennisgeving();

            prsFund.verwerkingssoort = Verwerkingssoort.T;
            prsFund.verwerkingssoort = Verwerkingssoort.T;
            prsFund.verwerkingssoortSpecified = true;
            prsFund.soortEntiteit = "F";
            // The sending key is the citizen's DornenoUniqueID, and the receiving key comes from
            // the "KeySender" extended property.
            prsFund.sleutelVerzendend = citizen.DornenoUniqueID;
            prsFund.sleutelOntvangend = citizen.ExtendedProperties.ToList().GetExtendedPropertyStringValue("KeySender");

            prsFund.bsnnummer = new PRSfundBsnnummer();
            // The BSN is copied unconditionally here, unlike the unsubscription, which checks it
            // for null.
            prsFund.bsnnummer.Value = citizen.Identifier;

            string adminstrativeNumber = citizen.ExtendedProperties.ToList().GetExtendedPropertyStringValue("AdministrativeNumber");
            prsFund.anummer = new PRSfundAnummer();
            // IsNullOrWhiteSpace treats null, empty and whitespace-only values alike, so a value
            // of "  " is sent as noValue rather than as blanks.
            if (!string.IsNullOrWhiteSpace(adminstrativeNumber))
            {
                prsFund.anummer.Value = adminstrativeNumber;
            }
            else
            {
                prsFund.anummer.noValue = NoValue.mutatie;
                prsFund.anummer.noValueSpecified = true;
            }

            prsFund.voornamen = new PRSfundVoornamen();
            if (!string.IsNullOrWhiteSpace(citizen.FirstName))
            {
                prsFund.voornamen.Value = citizen.FirstName;
            }
            else
            {
                prsFund.voornamen.noValue = NoValue.mutatie;
                prsFund.voornamen.noValueSpecified = true;
            }

            prsFund.voorletters = new PRSfundVoorletters();
            if (!string.IsNullOrWhiteSpace(citizen.Initials))
            {
                prsFund.voorletters.Value = citizen.Initials;
            }
            else
            {
                prsFund.voorletters.noValue = NoValue.mutatie;
                prsFund.voorletters.noValueSpecified = true;
            }

            string FamilyNamePrefix = citizen.ExtendedProperties.ToList().GetExtendedPropertyStringValue("FamilyNamePrefix");
            prsFund.voorvoegselGeslachtsnaam = new PRSfundVoorvoegselGeslachtsnaam();
            if (!string.IsNullOrWhiteSpace(FamilyNamePrefix))
            {
                prsFund.voorvoegselGeslachtsnaam.Value = FamilyNamePrefix;
            }
            else
            {
                prsFund.voorvoegselGeslachtsnaam.noValue = NoValue.mutatie;
                prsFund.voorvoegselGeslachtsnaam.noValueSpecified = true;
            }

            prsFund.geslachtsnaam = new PRSfundGeslachtsnaam();
            if (!string.IsNullOrWhiteSpace(citizen.FamilyName))
            {
                prsFund.geslachtsnaam.Value = citizen.FamilyName;
            }
            else
            {
                prsFund.geslachtsnaam.noValue = NoValue.mutatie;
                prsFund.geslachtsnaam.noValueSpecified = true;
            }

            Logger.DebugFormat("DateOfBirth is ={0}", citizen.DateOfBirth);
            prsFund.geboortedatum = new PRSfundGeboortedatum();
            // Both bounds are exclusive, so an unset DateTime (MinValue) and MaxValue both fall
            // into the noValue branch.
            if (citizen.DateOfBirth > DateTime.MinValue && citizen.DateOfBirth < DateTime.MaxValue)
            {
                prsFund.geboortedatum.Value = citizen.DateOfBirth.ToDecimal();
            }
            else
            {
                Logger.Debug("DateOfBirth is not assigned");
                prsFund.geboortedatum.noValue = NoValue.mutatie;
                prsFund.geboortedatum.noValueSpecified = true;
            }

            prsFund.geslachtsaanduiding = new PRSfundGeslachtsaanduiding();
            if (!string.IsNullOrWhiteSpace(citizen.Sex))
            {
                prsFund.geslachtsaanduiding.Value = GetSex(citizen.Sex);
            }
            else
            {
                prsFund.geslachtsaanduiding.noValue = NoValue.mutatie;
                prsFund.geslachtsaanduiding.noValueSpecified = true;
            }

            Logger.DebugFormat("DateOfDeath is ={0}", citizen.DateOfDeath);

            prsFund.datumOverlijden = new DatumMetIndicator();
            // Uses inequality rather than range checks, but the effect matches the birth date:
            // only MinValue and MaxValue count as unassigned.
            if (citizen.DateOfDeath != DateTime.MinValue && citizen.DateOfDeath != DateTime.MaxValue)
            {
                prsFund.datumOverlijden.Value = citizen.DateOfDeath.ToDecimal();
            }
            else
            {
                Logger.Debug("DateOfDeath is not assigned");
                prsFund.datumOverlijden.noValue = NoValue.mutatie;
                prsFund.datumOverlijden.noValueSpecified = true;
            }

            // A secret address sends the string "7"; otherwise the local is 0 and the field
            // becomes noValue, so "0" is never sent.
            int geheim = (citizen.IsSecretAddress) ? 7 : 0;
            prsFund.indicatieGeheim = new PRSfundIndicatieGeheim();
            if (geheim != 0)
            {
                prsFund.indicatieGeheim.Value = geheim.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                prsFund.indicatieGeheim.noValue = NoValue.mutatie;
                prsFund.indicatieGeheim.noValueSpecified = true;
            }

            prsFund.adellijkeTitelPredikaat = new PRSfundAdellijkeTitelPredikaat();
            if (!string.IsNullOrWhiteSpace(citizen.AristocraticTitle))
            {
                prsFund.adellijkeTitelPredikaat.Value = citizen.AristocraticTitle;
            }
            else
            {
                prsFund.adellijkeTitelPredikaat.noValue = NoValue.mutatie;
                prsFund.adellijkeTitelPredikaat.noValueSpecified = true;
            }

            // The fields from here through tijdvakGeldigheid are always sent as noValue, whatever
            // the citizen data holds.
            prsFund.aanduidingNaamgebruik = new PRSfundAanduidingNaamgebruik();
            prsFund.aanduidingNaamgebruik.noValue = NoValue.mutatie;
            prsFund.aanduidingNaamgebruik.noValueSpecified = true;

            prsFund.tijdvakGeldigheid = new TijdvakGeldigheid();
            prsFund.tijdvakGeldigheid.begindatumTijdvakGeldigheid = new DatumMetIndicator();
            prsFund.tijdvakGeldigheid.begindatumTijdvakGeldigheid.noValue = NoValue.mutatie;
            prsFund.tijdvakGeldigheid.begindatumTijdvakGeldigheid.noValueSpecified = true;

            prsFund.tijdvakGeldigheid.einddatumTijdvakGeldigheid = new DatumMetIndicator();
            prsFund.tijdvakGeldigheid.einddatumTijdvakGeldigheid.noValue = NoValue.mutatie;
            prsFund.tijdvakGeldigheid.einddatumTijdvakGeldigheid.noValueSpecified = true;

            prsFund.PRSADRVBL = new ADRrelKerngegevens();
            prsFund.PRSADRVBL.verwerkingssoort = Verwerkingssoort.T;
            prsFund.PRSADRVBL.verwerkingssoort = Verwerkingssoort.R;
            prsFund.PRSADRVBL.verwerkingssoortSpecified = true;
            // The address is sent as a relation entity of kind R that wraps one address entity of
            // kind F. That entity is built below from the citizen's visit address fields and
            // attached at the end.
            prsFund.PRSADRVBL.soortEntiteit = "R";

            ADRkerngegevens adrkerngegevens = new ADRkerngegevens();
            adrkerngegevens.soortEntiteit = "F";
            adrkerngegevens.verwerkingssoort = Verwerkingssoort.T;
            adrkerngegevens.verwerkingssoortSpecified = true;
            adrkerngegevens.postcode = new ADRkerngegevensPostcode();
            if (!string.IsNullOrWhiteSpace(citizen.VisitZipcode))
            {
                // All spaces are removed, so "1234 AB" is sent as "1234AB".
                adrkerngegevens.postcode.Value = citizen.VisitZipcode.Replace(" ", "");
            }
            else
            {
                adrkerngegevens.postcode.noValue = NoValue.mutatie;
                adrkerngegevens.postcode.noValueSpecified = true;
            }


            adrkerngegevens.woonplaatsnaam = new ADRkerngegevensWoonplaatsnaam();
            if (!string.IsNullOrWhiteSpace(citizen.VisitCity))
            {
                adrkerngegevens.woonplaatsnaam.Value = citizen.VisitCity;
            }
            else
            {
                adrkerngegevens.woonplaatsnaam.noValue = NoValue.mutatie;
                adrkerngegevens.woonplaatsnaam.noValueSpecified = true;
            }

            adrkerngegevens.straatnaam = new ADRkerngegevensStraatnaam();
            if (!string.IsNullOrWhiteSpace(citizen.VisitStreetName))
            {
                // Names longer than 24 characters are cut to their first 24; for example, a
                // 30-character street name loses its last 6 characters.
                adrkerngegevens.straatnaam.Value = (citizen.VisitStreetName.Length > 24) ? citizen.VisitStreetName.Substring(0, 24) : citizen.VisitStreetName;
            }
            else
            {
                adrkerngegevens.straatnaam.noValue = NoValue.mutatie;
                adrkerngegevens.straatnaam.noValueSpecified = true;
            }

            adrkerngegevens.huisnummer = new ADRkerngegevensHuisnummer();
            // A house number of "0" is treated like a missing one and sent as noValue.
            if (!string.IsNullOrWhiteSpace(citizen.VisitHouseNumber) && citizen.VisitHouseNumber != "0")
            {
                adrkerngegevens.huisnummer.Value = citizen.VisitHouseNumber;
            }
            else
            {
                adrkerngegevens.huisnummer.noValue = NoValue.mutatie;
                adrkerngegevens.huisnummer.noValueSpecified = true;
            }

            adrkerngegevens.huisletter = new ADRkerngegevensHuisletter();
            if (!string.IsNullOrWhiteSpace(citizen.VisitHouseLetter))
            {
                adrkerngegevens.huisletter.Value = citizen.VisitHouseLetter;
            }
            else
            {
                adrkerngegevens.huisletter.noValue = NoValue.mutatie;
                adrkerngegevens.huisletter.noValueSpecified = true;
            }

            adrkerngegevens.huisnummertoevoeging = new ADRkerngegevensHuisnummertoevoeging();
            if (!string.IsNullOrWhiteSpace(citizen.VisitHouseNumberAddition))
            {
                adrkerngegevens.huisnummertoevoeging.Value = citizen.VisitHouseNumberAddition;
            }
            else
            {
                adrkerngegevens.huisnummertoevoeging.noValue = NoValue.mutatie;
                adrkerngegevens.huisnummertoevoeging.noValueSpecified = true;
            }

            // The house number designation and the address validity period are always sent as
            // noValue.
            adrkerngegevens.aanduidingBijHuisnummer = new ADRkerngegevensAanduidingBijHuisnummer();
            adrkerngegevens.aanduidingBijHuisnummer.noValue = NoValue.mutatie;
            adrkerngegevens.aanduidingBijHuisnummer.noValueSpecified = true;

            adrkerngegevens.tijdvakGeldigheid = new TijdvakGeldigheid();
            adrkerngegevens.tijdvakGeldigheid.begindatumTijdvakGeldigheid = new DatumMetIndicator();
            adrkerngegevens.tijdvakGeldigheid.begindatumTijdvakGeldigheid.noValue = NoValue.mutatie;
            adrkerngegevens.tijdvakGeldigheid.begindatumTijdvakGeldigheid.noValueSpecified = true;
            adrkerngegevens.tijdvakGeldigheid.einddatumTijdvakGeldigheid = new DatumMetIndicator();
            adrkerngegevens.tijdvakGeldigheid.einddatumTijdvakGeldigheid.noValue = NoValue.mutatie;
            adrkerngegevens.tijdvakGeldigheid.einddatumTijdvakGeldigheid.noValueSpecified = true;
            prsFund.PRSADRVBL.ADR= adrkerngegevens;

            request.body.Items[0] = prsFund;

            return request;
        }

        /// <summary>
        /// The routing header is shared by both messages; the flag only switches the mutation type,
        /// with T for subscribe and V for unsubscribe.
        /// </summary>
        private stuurgegevens CreateHeader(bool subScribe)
        {
           // The timestamp has 16 characters: four for the year, two each for month, day, hour,
           // minute and second, and two for hundredths of a second, using local time.
           stuurgegevens header = new stuurgegevens()
            {
                berichtsoort = "Lk01",
                entiteittype = "PRS",
                sectormodel = "BG",
                versieStUF = "0204",
                versieSectormodel = "0204",
                referentienummer = CommonUtility.CreateReferenceNumber(),
                tijdstipBericht = DateTime.Now.ToString("yyyyMMddHHmmssff", System.Globalization.CultureInfo.InvariantCulture)
            };

            Systeem sender = new Systeem() { applicatie = Settings.DornenoApplication, organisatie = Settings.DornenoOrganisation };
            // The sender user element is only filled when SenderUser is configured with a
            // non-blank value.
            if (!string.IsNullOrWhiteSpace(Settings.SenderUser))
            {
                sender.gebruiker = Settings.SenderUser;
            }
            header.zender = sender;
            Systeem reciever = new Systeem() { applicatie = Settings.AsyncDataBrokerApplication, organisatie = Settings.AsyncDataBrokerOrganisation };
            header.ontvanger = reciever;
            stuurgegevensKennisgeving notification = new stuurgegevensKennisgeving();
            if (subScribe)
            {
                notification.mutatiesoort = Mutatiesoort.T;
            }
            else
            {
                notification.mutatiesoort = Mutatiesoort.V;
            }

            notification.indicatorOvername = IndicatorOvername.N;
            header.Item = notification;
            return header;

        }

        /// <summary>
        /// The comparison ignores case because the input is upper-cased first, so "m" maps to M.
        /// Any code other than M, O or V, for example "X", falls back to O. The caller has already
        /// excluded null and blank values.
        /// </summary>
        private Geslachtsaanduiding GetSex(string sex)
        {
            Geslachtsaanduiding iSex;
            switch (sex.ToUpper())
            {
                case "M":
                    iSex = Geslachtsaanduiding.M;
                    break;
                case "O":
                    iSex = Geslachtsaanduiding.O;
                    break;
                case "V":
                    iSex = Geslachtsaanduiding.V;
                    break;
                default:
                    iSex = Geslachtsaanduiding.O;
                    break;
            }
            return iSex;
        }

        /// <summary>
        /// Builds the minimal unsubscription: header mutation V, the same sending and receiving
        /// keys as the subscription, and the BSN, with no person or address detail.
        /// </summary>
        private kennisgevingsBericht CreateUnsubscriptionRequest(Citizen citizen)
        {
            kennisgevingsBericht request = new kennisgevingsBericht();
            request.stuurgegevens = CreateHeader(false);

            request.body = new kennisgevingsBerichtBody();

            request.body.Items = new object[1];

            PRSkennisgeving prsFund = new PRSkennisgeving();

            prsFund.verwerkingssoort = Verwerkingssoort.T;
            prsFund.verwerkingssoort = Verwerkingssoort.V;
            prsFund.verwerkingssoortSpecified = true;
            prsFund.soortEntiteit = "F";
            prsFund.sleutelVerzendend = citizen.DornenoUniqueID;
            prsFund.sleutelOntvangend = citizen.ExtendedProperties.ToList().GetExtendedPropertyStringValue("KeySender");

            prsFund.bsnnummer = new PRSfundBsnnummer();
            // Only null counts as missing here, so an empty or whitespace identifier is still sent
            // as a Value.
            if (citizen.Identifier != null)
            {
                prsFund.bsnnummer.Value = citizen.Identifier;
            }
            else
            {
                prsFund.bsnnummer.noValue = NoValue.mutatie;
                prsFund.bsnnummer.noValueSpecified = true;
            }

            request.body.Items[0] = prsFund;

            return request;
        }
        #endregion


    }
}

/*
 * Builds and sends subscription and unsubscription messages for one citizen with the StUF-BG 0310
 * message types. ProcessMessage dispatches on the action. Subscribe and UnSubscribe build an
 * NPSLk01 message from CreateHeader and CreatePersonObject, send it through ExecuteRequest with a
 * lazily created web client, and then write an audit entry marked 'S' or 'U'. Missing person and
 * address values become explicit nil elements marked as unknown. Exceptions are caught and logged
 * instead of rethrown, so callers learn the outcome only from the returned SubscriptionResponse.
 */
using VelviVia.Entities;
using VelviVia.Entities.Government;
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.ExternalData.Common;
using Dorneno.Integrations.ExternalData.ConnectService;
using Dorneno.Integrations.ExternalData.Mappers.Common;
using Dorneno.Integrations.ExternalData.Messages;
using Dorneno.Integrations.StUF.BG.v0310;
using log4net;
using System;
using System.Globalization;
using System.Linq;

namespace Dorneno.Integrations.ExternalData.ProcessEventsUpdate
{
    /// <summary>
    /// Implements ISubscriptionRequestProcessor. It takes GetErrorSubscriptionResponse from
    /// BaseSubscriptionRequestProcessor to turn a failed send into a response.
    /// </summary>
    public class StUFBG0310CitizenUpdateProcessor : BaseSubscriptionRequestProcessor, ISubscriptionRequestProcessor
    {
        /// <summary>
        /// Backing field for StufbgWebClient. It stays null until the first request is sent.
        /// </summary>
        private StUFBG0310WebClient stufbgWebClient;
        private Settings Settings { get; set; }
        /// <summary>
        /// Creates the client from Settings on first access and reuses it for every later request
        /// on this instance. Settings must therefore be assigned before any message is sent, which
        /// the constructor ensures.
        /// </summary>
        private StUFBG0310WebClient StufbgWebClient
        {
            get
            {
                if (stufbgWebClient != null)
                    return stufbgWebClient;

                return stufbgWebClient = StUFBG0310WebClient.CreateWebClient(Settings);
            }
        }

        private static readonly ILog Logger = LogManager.GetLogger(typeof(StUFBG0310CitizenUpdateProcessor));
        private const string VENDER_PINK = "PinkRoccade";
        public StUFBG0310CitizenUpdateProcessor(Settings settings)
        {
            Settings = settings;
        }

        public SubscriptionResponse ProcessMessage(Entity entity, SubscriptionAction action)
        {
            var subscriptionResponse = new SubscriptionResponse();
            try
            {
                Logger.DebugFormat("Processing citizen subscription request... Id='{0}' Action='{1}'", entity.Identifier, action);
                // This assignment goes to a static member shared by every processor. It runs
                // before either branch so that the later WriteAudit calls see this processor's
                // settings.
                ConnectEntityService.Settings = Settings;
                var citizen = entity as Citizen;
                // A null entity has already thrown at the log call above, so this check is reached
                // only by a non-Citizen entity. Both cases end in the catch below.
                if (citizen == null)
                    throw new ArgumentException("Provided entity object is null or not of type 'citizen'.");

                if (action != SubscriptionAction.NoAction)
                {
                    if (action == SubscriptionAction.Subscribe)
                    {
                        subscriptionResponse = Subscribe(citizen);
                        // The extra registration runs only after a subscribe, only when the URL is
                        // configured, and whatever Subscribe returned. Unsubscribe has no matching
                        // step.
                        if (!string.IsNullOrWhiteSpace(Settings.PlaatsenAfnemersIndicatieUrl))
                        {
                            PlaatsenAfnemersIndicatieManager plaatsenAfnemersIndicatieManager = new PlaatsenAfnemersIndicatieManager(Settings);
                            plaatsenAfnemersIndicatieManager.SubscribeToPink(citizen);

                        }
                    }
                    else if (action == SubscriptionAction.Unsubscribe)
                    {
                        subscriptionResponse = UnSubscribe(citizen);
                    }

                    Logger.DebugFormat("Processed citizen[{0}] {1} request. Success={2}", entity.Identifier, action, subscriptionResponse);
                }
                else
                {
                    // NoAction is reported as skipped rather than failed, and no message or audit
                    // entry is produced.
                    subscriptionResponse.IsSkipped = true;
                    Logger.DebugFormat("Skipped request processing.");
                }
            }
            catch (Exception ex)
            {
                // The response returned after this is whatever had been assigned before the throw.
                // If Subscribe succeeded but the later registration failed, the already audited
                // Subscribe response is returned. If Subscribe itself threw, the response created
                // at the start is returned.
                Logger.ErrorFormat("Failed to process '{0}' request for Citizen [{1}].", action, entity?.Identifier);
                Logger.Error(ex);
            }
            return subscriptionResponse;
        }
        private SubscriptionResponse Subscribe(Citizen citizen)
        {
            var npsLk011 = CreateSubscriptionRequest(citizen);
            Logger.DebugFormat("Sending citizen subscription request...");
            var subscriptionResponse = ExecuteRequest(npsLk011);
            // The audit is written after the send, so failed sends are recorded too, with
            // IsProcessed and ErrorMessage taken from ExecuteRequest's result.
            ConnectEntityService.WriteAudit(citizen, Settings.AsyncDataBrokerApplication, 'S', subscriptionResponse.IsProcessed, subscriptionResponse.ErrorMessage);
            return subscriptionResponse;
        }

        private SubscriptionResponse UnSubscribe(Citizen citizen)
        {
            var npsLk011 = CreateUnsubscriptionRequest(citizen);
            Logger.DebugFormat("Sending citizen unsubscription request...");
            var subscriptionResponse = ExecuteRequest(npsLk011);
            // This mirrors Subscribe, except that it builds the unsubscription message and marks
            // the audit entry 'U'.
            ConnectEntityService.WriteAudit(citizen, Settings.AsyncDataBrokerApplication, 'U', subscriptionResponse.IsProcessed, subscriptionResponse.ErrorMessage);
            return subscriptionResponse;
        }
        /// <summary>
        /// Only a send that returns normally counts as processed and sent. Any exception is
        /// converted by the base class helper, so this method itself does not throw for send
        /// failures.
        /// </summary>
        private SubscriptionResponse ExecuteRequest(NPSLk01 npsLk011)
        {
            var subscriptionResponse = new SubscriptionResponse();
            try
            {
                StufbgWebClient.SendRequest(npsLk011);
                subscriptionResponse.IsProcessed = true;
                subscriptionResponse.IsSent = true;
            }
            catch (Exception ex)
            {
                subscriptionResponse = GetErrorSubscriptionResponse(ex);
            }
            return subscriptionResponse;
        }
        /// <summary>
        /// The subscription message differs from the unsubscription one only in using T instead of
        /// V for mutatiesoort and verwerkingssoort. Header, key handling and person data come from
        /// the same helpers.
        /// </summary>
        private NPSLk01 CreateSubscriptionRequest(Citizen citizen)
        {
            Logger.Debug("CreateSubscriptionRequest: Start");
            var subscriptionRequest = new NPSLk01
            {
                stuurgegevens = CreateHeader(),
                parameters = new ParametersLk01()
            };

            subscriptionRequest.parameters.mutatiesoort = Mutatiesoort.T;
            // The *Specified flags follow the XmlSerializer convention: without them, the enum
            // values set above would not be written to the XML.
            subscriptionRequest.parameters.mutatiesoortSpecified = true;
            subscriptionRequest.parameters.indicatorOvername = IndicatorOvername.V;
            subscriptionRequest.parameters.indicatorOvernameSpecified = true;

            subscriptionRequest.@object = new NPSkennisgeving[1];


            var prSkennisgeving = new NPSkennisgeving
            {
                entiteittype = "NPS",
                //Assumption: This message is always used for registration and KeyReceiving is always provided when unregistering.
                verwerkingssoort = Verwerkingssoort.T,
                verwerkingssoortSpecified = true,
                sleutelVerzendend = citizen.DornenoUniqueID,
            };
            string keySender = string.Empty;
            // An empty KeySender makes CreatePersonObject send the full person data. A non-blank
            // KeySender sends only the receiving key.
            keySender = citizen.ExtendedProperties.ToList().GetExtendedPropertyStringValue("KeySender");
            CreatePersonObject(prSkennisgeving, keySender, citizen);
            subscriptionRequest.@object[0] = prSkennisgeving;

            Logger.Debug("CreateSubscriptionRequest: End");
            return subscriptionRequest;
        }

        /// <summary>
        /// Fills the notification in one of two ways. Without a key, it adds the BSN, an
        /// authenticity marker and all person and address data. With a key, it sets only
        /// sleutelOntvangend and leaves every person field unset.
        /// </summary>
        private void CreatePersonObject(NPSkennisgeving prSkennisgeving, string keySender, Citizen citizen)
        {
            if (string.IsNullOrWhiteSpace(keySender))
            {
                // Items[0] holds the BSN, normalised by CommonUtility, and Items[1] holds the
                // authenticity metadata with value N. The two-element array is sized for exactly
                // these.
                prSkennisgeving.Items = new object[2];
                prSkennisgeving.Items[0] = new BSNe()
                {
                    Value = CommonUtility.ConvertToValidBSN(citizen.Identifier),
                };
                Authentiek authentieke = new Authentiek()
                {
                    metagegeven = true,
                    Value = Indicatie.N
                };
                prSkennisgeving.Items[1] = authentieke;
                string administrativeNumber = citizen.ExtendedProperties.ToList().GetExtendedPropertyStringValue("AdministrativeNumber");
                prSkennisgeving.inpanummer = new Anummere();
                if (!string.IsNullOrWhiteSpace(administrativeNumber))
                {
                    prSkennisgeving.inpanummer.Value = administrativeNumber;
                }
                else
                {
                    // This pattern repeats for each field below. A blank value is replaced by
                    // noValue geenWaardeBekend, and both Specified flags are set so the serializer
                    // emits an explicit nil element instead of omitting it.
                    prSkennisgeving.inpanummer.noValue = NoValue.geenWaardeBekend;
                    prSkennisgeving.inpanummer.noValueSpecified = true;
                    prSkennisgeving.inpanummer.xsiNilSpecified = true;
                }
                prSkennisgeving.geslachtsnaam = new Geslachtsnaame();
                if (!string.IsNullOrWhiteSpace(citizen.FamilyName))
                {
                    prSkennisgeving.geslachtsnaam.Value = citizen.FamilyName;
                }
                else
                {
                    prSkennisgeving.geslachtsnaam.noValue = NoValue.geenWaardeBekend;
                    prSkennisgeving.geslachtsnaam.noValueSpecified = true;
                    prSkennisgeving.geslachtsnaam.xsiNilSpecified = true;
                }
                var familyNamePrefix = citizen.ExtendedProperties.ToList().GetExtendedPropertyStringValue("FamilyNamePrefix");
                prSkennisgeving.voorvoegselGeslachtsnaam = new VoorvoegselGeslachtsnaame();
                if (!string.IsNullOrWhiteSpace(familyNamePrefix))
                {
                    prSkennisgeving.voorvoegselGeslachtsnaam.Value = familyNamePrefix;
                }
                else
                {
                    prSkennisgeving.voorvoegselGeslachtsnaam.noValue = NoValue.geenWaardeBekend;
                    prSkennisgeving.voorvoegselGeslachtsnaam.noValueSpecified = true;
                    prSkennisgeving.voorvoegselGeslachtsnaam.xsiNilSpecified = true;
                }
                prSkennisgeving.voorletters = new Voorletterse();
                if (!string.IsNullOrWhiteSpace(citizen.Initials))
                {
                    prSkennisgeving.voorletters.Value = citizen.Initials;
                }
                else
                {
                    prSkennisgeving.voorletters.noValue = NoValue.geenWaardeBekend;
                    prSkennisgeving.voorletters.noValueSpecified = true;
                    prSkennisgeving.voorletters.xsiNilSpecified = true;
                }
                prSkennisgeving.voornamen = new Voornamene();
                if (!string.IsNullOrWhiteSpace(citizen.FirstName))
                {
                    prSkennisgeving.voornamen.Value = citizen.FirstName;
                }
                else
                {
                    prSkennisgeving.voornamen.noValue = NoValue.geenWaardeBekend;
                    prSkennisgeving.voornamen.noValueSpecified = true;
                    prSkennisgeving.voornamen.xsiNilSpecified = true;
                }
                prSkennisgeving.geslachtsaanduiding = new Geslachtsaanduidinge();
                if (!string.IsNullOrWhiteSpace(citizen.Sex))
                {
                    // The citizen's Sex value is non-blank here, so GetSex can safely upper-case
                    // it.
                    prSkennisgeving.geslachtsaanduiding.Value = GetSex(citizen.Sex);
                }
                else
                {
                    prSkennisgeving.geslachtsaanduiding.noValue = NoValue.geenWaardeBekend;
                    prSkennisgeving.geslachtsaanduiding.noValueSpecified = true;
                    prSkennisgeving.geslachtsaanduiding.xsiNilSpecified = true;
                }
                prSkennisgeving.geboortedatum = new DatumMetIndicator();
                // The strict bounds make the default DateTime, which equals DateTime.MinValue,
                // count as unknown, so an unset birth date becomes nil instead of being converted.
                if (citizen.DateOfBirth > DateTime.MinValue && citizen.DateOfBirth < DateTime.MaxValue)
                {
                    prSkennisgeving.geboortedatum.Value = citizen.DateOfBirth.ToDecimal();
                }
                else
                {
                    prSkennisgeving.geboortedatum.noValue = NoValue.geenWaardeBekend;
                    prSkennisgeving.geboortedatum.noValueSpecified = true;
                    prSkennisgeving.geboortedatum.xsiNilSpecified = true;
                }
                // Unlike the birth date, an unknown death date is left unset and so omitted
                // altogether, not written as nil.
                if (citizen.DateOfDeath > DateTime.MinValue && citizen.DateOfDeath < DateTime.MaxValue)
                {
                    prSkennisgeving.overlijdensdatum = new DatumMetIndicator
                    {
                        Value = citizen.DateOfDeath.ToDecimal()
                    };
                }
                // Both address groups are always included, the Dutch visiting address first and
                // then the foreign address, even when one of them holds no real data.
                prSkennisgeving.Items1 = new object[]
                {
                    CreateVisitingAddress(citizen),
                    CreateForeignAddress(citizen)
                };

                // Both ends of the validity period are always sent as unknown nil values.
                prSkennisgeving.tijdvakGeldigheid = new TijdvakGeldigheid
                {
                    beginGeldigheid = new TijdstipMetIndicator
                    {
                        noValue = NoValue.geenWaardeBekend,
                        noValueSpecified = true,
                        xsiNilSpecified = true
                    },
                    eindGeldigheid = new TijdstipMetIndicator
                    {
                        noValue = NoValue.geenWaardeBekend,
                        noValueSpecified = true,
                        xsiNilSpecified = true
                    }
                };

            }
            else
            {
                prSkennisgeving.sleutelOntvangend = keySender;
            }
        }

        /// <summary>
        /// Reads the VisitForeignAddress extended property as lines. The first three lines become
        /// the three sub-address lines and the fourth is taken as the country name; any further
        /// lines are ignored.
        /// </summary>
        private static VerblijfBuitenlandGrp CreateForeignAddress(Citizen citizen)
        {
            VerblijfBuitenlandGrp adres = new VerblijfBuitenlandGrp();
            if (citizen != null)
            {
                var visitingAddresses = citizen.ExtendedProperties.ToList().GetExtendedPropertyStringValue("VisitForeignAddress");
                string lineOne = string.Empty;
                string lineTwo = string.Empty;
                string lineThree = string.Empty;
                string countryName = string.Empty;
                if (!string.IsNullOrWhiteSpace(visitingAddresses))
                {
                    // The split uses Environment.NewLine and drops empty entries. For example, on
                    // Windows "Street 1\r\nCity\r\n\r\nFrance" gives three entries, so France
                    // becomes line three, the country name stays blank and the code falls back to
                    // VisitCountry. Text separated only by "\n" stays a single line there.
                    var addresses = visitingAddresses.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                    if (addresses.Count() >= 1)
                    {
                        lineOne = addresses[0];
                    }
                    if (addresses.Count() > 1)
                    {
                        lineTwo = addresses[1];
                    }
                    if (addresses.Count() > 2)
                    {
                        lineThree = addresses[2];
                    }
                    if (addresses.Count() > 3)
                    {
                        countryName = addresses[3];
                    }

                }

                // All three sub-address elements are always created, holding an empty value when
                // there are fewer lines.
                adres.subadresBuitenland1 = new AdresBuitenlande() { Value = lineOne };
                adres.subadresBuitenland2 = new AdresBuitenlande() { Value = lineTwo };
                adres.subadresBuitenland3 = new AdresBuitenlande() { Value = lineThree };
                // A fourth line takes priority. Otherwise the country code is looked up from the
                // citizen's VisitCountry.
                if (!string.IsNullOrWhiteSpace(countryName))
                {
                    adres.lndlandcode = new Landcodee()
                    { 
                        Value = AddressExtension.GetCodeByCountryName(countryName)
                    };
                }
                else
                {
                    adres.lndlandcode = new Landcodee()
                    {
                        Value = AddressExtension.GetCodeByCountryName(citizen.VisitCountry)
                    };
                }
            }

            return adres;
        }

        /// <summary>
        /// Builds the visiting address. City, street, postcode, house letter and house number
        /// addition are omitted when blank. The address identification, the house number when
        /// missing, and the location description are written as unknown nil values instead.
        /// </summary>
        private static VerblijfsadresGrpbasis CreateVisitingAddress(Citizen citizen)
        {
            VerblijfsadresGrpbasis adres = new VerblijfsadresGrpbasis();
            adres.aoaidentificatie = new ObjectNummeringe
            {
                noValue = NoValue.geenWaardeBekend,
                noValueSpecified = true,
                xsiNilSpecified = true,
            };
            if (!string.IsNullOrWhiteSpace(citizen.VisitCity))
            {
                adres.wplwoonplaatsNaam = new WoonplaatsNaame
                {
                    Value = citizen.VisitCity
                };
            }
            if (!string.IsNullOrWhiteSpace(citizen.VisitStreetName))
            {
                adres.goropenbareRuimteNaam = new NaamgevingObjecte
                {
                    Value = citizen.VisitStreetName
                };
            }
            if (!string.IsNullOrWhiteSpace(citizen.VisitZipcode))
            {
                //stuf only accepts zip code without space
                adres.aoapostcode = new Postcodee
                {
                    Value = citizen.VisitZipcode.Replace(" ", "")
                };
            }

            adres.aoahuisnummer = new Huisnummeringe();
            // A house number of "0" is treated like a blank one and sent as unknown nil.
            if (!string.IsNullOrWhiteSpace(citizen.VisitHouseNumber) && !citizen.VisitHouseNumber.Equals("0", StringComparison.InvariantCultureIgnoreCase))
            {
                adres.aoahuisnummer.Value = citizen.VisitHouseNumber;
            }
            else
            {
                adres.aoahuisnummer.noValue = NoValue.geenWaardeBekend;
                adres.aoahuisnummer.noValueSpecified = true;
                adres.aoahuisnummer.xsiNilSpecified = true;
            }

            if (!string.IsNullOrWhiteSpace(citizen.VisitHouseLetter))
            {
                adres.aoahuisletter = new Huisletteringe
                {
                    Value = citizen.VisitHouseLetter
                };
            }
            if (!string.IsNullOrWhiteSpace(citizen.VisitHouseNumberAddition))
            {
                adres.aoahuisnummertoevoeging = new Huisnummertoevoeginge
                {
                    Value = citizen.VisitHouseNumberAddition
                };
            }
            adres.inplocatiebeschrijving = new Locatiebeschrijvinge
            {
                noValue = NoValue.geenWaardeBekend,
                noValueSpecified = true,
                xsiNilSpecified = true
            };
            return adres;
        }
        /// <summary>
        /// Upper-cases the value and maps M, O and V to the matching enum. Anything else, such as
        /// "X", also maps to O, while "m" maps to M.
        /// </summary>
        private Geslachtsaanduiding GetSex(string sex)
        {
            switch (sex.ToUpper())
            {
                case "M":
                    return Geslachtsaanduiding.M;
                case "O":
                    return Geslachtsaanduiding.O;
                case "V":
                    return Geslachtsaanduiding.V;
                default:
                    return Geslachtsaanduiding.O;
            }
        }
        private NPSLk01 CreateUnsubscriptionRequest(Citizen citizen)
        {
            var subscriptionRequest = new NPSLk01
            {
                stuurgegevens = CreateHeader(),
                parameters = new ParametersLk01()
            };
            // The V values here take the place of the T values used for subscribing; the rest of
            // the message is built the same way.
            subscriptionRequest.parameters.mutatiesoort = Mutatiesoort.V;
            subscriptionRequest.parameters.mutatiesoortSpecified = true;
            subscriptionRequest.parameters.indicatorOvername = IndicatorOvername.V;
            subscriptionRequest.parameters.indicatorOvernameSpecified = true;

            subscriptionRequest.@object = new NPSkennisgeving[1];

            var prSkennisgeving = new NPSkennisgeving
            {
                entiteittype = "NPS",
                //Assumption: This message is always used for registration and KeyReceiving is always provided when unregistering.
                verwerkingssoort = Verwerkingssoort.V,
                verwerkingssoortSpecified = true,
                sleutelVerzendend = citizen.DornenoUniqueID,
            };
            string keySender = string.Empty;
            // As with subscribing, a non-blank KeySender means only the receiving key is sent,
            // without the person data.
            keySender = citizen.ExtendedProperties.ToList().GetExtendedPropertyStringValue("KeySender");
            CreatePersonObject(prSkennisgeving, keySender, citizen);
            subscriptionRequest.@object[0] = prSkennisgeving;

            return subscriptionRequest;
        }

        /// <summary>
        /// Builds the shared message header. A fresh reference number is created for each message,
        /// and the timestamp is local time formatted as 16 digits: year, month, day, 24-hour hour,
        /// minutes, seconds and hundredths.
        /// </summary>
        private NPSStuurgegevensLk01 CreateHeader()
        {
            var stuurGegevens = new NPSStuurgegevensLk01
            {
                berichtcode = Berichtcode.La01,
                entiteittype = "NPS",
                referentienummer = CommonUtility.CreateReferenceNumber(),
                tijdstipBericht = DateTime.Now.ToString("yyyyMMddHHmmssff", CultureInfo.InvariantCulture),
                zender = new Systeem
                {
                    applicatie = Settings.DornenoApplication,
                    organisatie = Settings.DornenoOrganisation
                }
            };
            // The sender user is added only when configured; otherwise the gebruiker element is
            // left unset.
            if (!string.IsNullOrWhiteSpace(Settings.SenderUser))
            {
                stuurGegevens.zender.gebruiker = Settings.SenderUser;
            }

            // The receiver uses the same AsyncDataBrokerApplication setting that Subscribe and
            // UnSubscribe pass to WriteAudit.
            stuurGegevens.ontvanger = new Systeem
            {
                applicatie = Settings.AsyncDataBrokerApplication,
                organisatie = Settings.AsyncDataBrokerOrganisation
            };

            return stuurGegevens;
        }
    }
}

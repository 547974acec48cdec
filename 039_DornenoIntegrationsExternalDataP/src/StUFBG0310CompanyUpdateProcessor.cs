/*
 * Turns a subscribe or unsubscribe action on a CompanyNHR entity into a StUF-BG 0310 Lk01
 * notification and sends it through StUFBG0310WebClient. ProcessMessage checks the entity and then
 * calls Subscribe or UnSubscribe. Each of those picks the MAC message form when the identifier
 * starts with K and the VES form otherwise. It then builds a one-object request from the shared
 * header, parameters and company-object builders, sends it through ExecuteRequest, and writes an
 * audit record tagged 'S' or 'U' with the outcome. Send failures become error responses instead of
 * exceptions, so the audit is written whether or not the send worked.
 */
namespace Dorneno.Integrations.ExternalData.ProcessEventsUpdate
{
    using System;
    using System.Globalization;
    using global::VelviVia.Entities;
    using global::VelviVia.Entities.Government;
    using Dorneno.Integrations.VelviVia;
    using Dorneno.Integrations.ExternalData.Common;
    using Dorneno.Integrations.ExternalData.ConnectService;
    using Dorneno.Integrations.ExternalData.Dtos;
    using Dorneno.Integrations.ExternalData.Messages;
    using Dorneno.Integrations.StUF.BG.v0310;
    using log4net;

    using Authentiek = Dorneno.Integrations.StUF.BG.v0310.Authentiek;
    using Entity = global::VelviVia.Entities.Entity;
    using Indicatie = Dorneno.Integrations.StUF.BG.v0310.Indicatie;
    using Indicatiee = Dorneno.Integrations.StUF.BG.v0310.Indicatiee;
    using IndicatorOvername = Dorneno.Integrations.StUF.BG.v0310.IndicatorOvername;
    using KvKNummere = Dorneno.Integrations.StUF.BG.v0310.KvKNummere;
    using MACbasis = Dorneno.Integrations.StUF.BG.v0310.MACbasis;
    using MACkennisgeving = Dorneno.Integrations.StUF.BG.v0310.MACkennisgeving;
    using MACLk01 = Dorneno.Integrations.StUF.BG.v0310.MACLk01;
    using MACStuurgegevensLk01 = Dorneno.Integrations.StUF.BG.v0310.MACStuurgegevensLk01;
    using Mutatiesoort = Dorneno.Integrations.StUF.BG.v0310.Mutatiesoort;
    using NPSLk01 = Dorneno.Integrations.StUF.BG.v0310.NPSLk01;
    using ParametersKennisgeving = Dorneno.Integrations.StUF.BG.v0310.ParametersKennisgeving;
    using ParametersLk01 = Dorneno.Integrations.StUF.BG.v0310.ParametersLk01;
    using Systeem = Dorneno.Integrations.StUF.BG.v0310.Systeem;
    using VerblijfsadresGrpbasis = Dorneno.Integrations.StUF.BG.v0310.VerblijfsadresGrpbasis;
    using ConnectEntityService = Dorneno.Integrations.ExternalData.ConnectService.ConnectEntityService;
    using Verwerkingssoort = Dorneno.Integrations.StUF.BG.v0310.Verwerkingssoort;
    using VESbasis = Dorneno.Integrations.StUF.BG.v0310.VESbasis;
    using VESkennisgeving = Dorneno.Integrations.StUF.BG.v0310.VESkennisgeving;
    using VESLk01 = Dorneno.Integrations.StUF.BG.v0310.VESLk01;
    using VESStuurgegevensLk01 = Dorneno.Integrations.StUF.BG.v0310.VESStuurgegevensLk01;

    public class StUFBG0310CompanyUpdateProcessor : BaseSubscriptionRequestProcessor, ISubscriptionRequestProcessor
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(StUFBG0310CompanyUpdateProcessor));

        /// <summary>
        /// Backing field for StufbgWebClient: it stays null until the first send needs a client, or
        /// a caller assigns one through the public setter.
        /// </summary>
        private StUFBG0310WebClient stufbgWebClient;

        public StUFBG0310CompanyUpdateProcessor(Settings settings)
        {
            Settings = settings;
        }

        private Settings Settings { get; set; }

        public StUFBG0310WebClient StufbgWebClient
        {
            // The client is built from Settings on first access, and that first access happens
            // inside ExecuteRequest's try. So a failure while creating the client or loading its
            // certificate comes back as an error response.
            get { return stufbgWebClient ?? (stufbgWebClient = StUFBG0310WebClient.CreateWebClient(Settings)); }

            set
            {
                stufbgWebClient = value;
            }
        }

        public SubscriptionResponse ProcessMessage(Entity entity, SubscriptionAction action)
        {
            var subscriptionResponse = new SubscriptionResponse();
            try
            {
                // Sets the static settings on ConnectEntityService before WriteAudit runs in
                // Subscribe or UnSubscribe. The assignment must come first so the audit uses this
                // processor's settings.
                ConnectEntityService.Settings = Settings;
                // The as-cast yields null both for a null entity and for any other entity type, so
                // both cases end in the same ArgumentException and then in the error response
                // built by the catch.
                var dcCompany = entity as CompanyNHR;
                if (dcCompany == null)
                {
                    throw new ArgumentException("Provided entity object is null or not of type 'CompanyNHR'.");
                }

                // Only null and "" are rejected here. A whitespace-only identifier passes, and in
                // CreateVesCompanyObject it is then treated as a missing source key.
                if (string.IsNullOrEmpty(dcCompany.Identifier))
                {
                    throw new ArgumentException("'Identifier' is empty for provided 'CompanyNHR' entity.");
                }

                Logger.Debug($"Processing comapny subscription request... Id='{entity.Identifier}' Action='{action}'");
                switch (action)
                {
                    case SubscriptionAction.NoAction:
                        subscriptionResponse.IsSkipped = true;
                        Logger.DebugFormat($"Skipped request processing.");
                        break;
                    case SubscriptionAction.Subscribe:
                        subscriptionResponse = Subscribe(dcCompany);
                        break;
                    case SubscriptionAction.Unsubscribe:
                        subscriptionResponse = UnSubscribe(dcCompany);
                        // NoAction leaves IsSkipped set, while any action outside the three cases
                        // falls through and returns an empty response with none of Skipped,
                        // Processed or Sent set.
                        break;
                }

                Logger.Debug($"ProcessCompanySubscription: End");
            }
            catch (Exception ex)
            {
                // The null-conditional is needed because the catch also runs when entity itself
                // was null.
                Logger.Error($"Failed to process '{action}' request for Company [ID={entity?.Identifier}]. Exception:{ex}");
                subscriptionResponse = GetErrorSubscriptionResponse(ex);
            }

            // When an exception comes from the checks, this is an error response built from it.
            return subscriptionResponse;
        }

        /// <summary>
        /// Marks the response processed and sent once SendRequest returns without throwing, even if
        /// the service sent back an empty reply. Any exception, including one from lazily creating
        /// the client, is turned into an error response.
        /// </summary>
        private SubscriptionResponse ExecuteRequest(VESLk01 vesLk01)
        {
            var subscriptionResponse = new SubscriptionResponse();

            try
            {
                StufbgWebClient.SendRequest(vesLk01);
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
        /// Same send-and-flag steps as the VES overload, for the MAC message type.
        /// </summary>
        private SubscriptionResponse ExecuteRequest(MACLk01 macLk01)
        {
            var subscriptionResponse = new SubscriptionResponse();

            try
            {
                StufbgWebClient.SendRequest(macLk01);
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
        /// Builds the same two message forms as Subscribe, but with the V mutation and processing
        /// codes. The audit call after the send sits outside any try here, so an exception from
        /// WriteAudit reaches ProcessMessage's catch and replaces this response with an error
        /// response.
        /// </summary>
        private SubscriptionResponse UnSubscribe(CompanyNHR dcCompany)
        {
            SubscriptionResponse subscriptionResponse;

            if (IsMACAddress(dcCompany))
            {
                Logger.DebugFormat("Sending company unsubscription request for MACLk01...");
                var macUnSubscriptionRequest = CreateMacUnSubscriptionRequest(dcCompany);
                subscriptionResponse = ExecuteRequest(macUnSubscriptionRequest);
            }
            else
            {
                Logger.DebugFormat("Sending company unsubscription request for VESLk01...");
                var vesUnSubscriptionRequest = CreateVesUnSubscriptionRequest(dcCompany);
                subscriptionResponse = ExecuteRequest(vesUnSubscriptionRequest);
            }

            //Write Audit for unsubscription
            ConnectEntityService.WriteAudit(dcCompany, Settings.AsyncDataBrokerApplication, 'U', subscriptionResponse.IsProcessed, subscriptionResponse.ErrorMessage);
            return subscriptionResponse;
        }

        /// <summary>
        /// After the send, writes an 'S' audit record carrying IsProcessed and ErrorMessage from
        /// the send result. A failed send is therefore still audited, with IsProcessed false.
        /// </summary>
        private SubscriptionResponse Subscribe(CompanyNHR dcCompany)
        {
            SubscriptionResponse subscriptionResponse;

            var isMacAddress = IsMACAddress(dcCompany);
            if (isMacAddress)
            {
                Logger.DebugFormat("Sending company subscription request for MACLk01...");
                var macLk01 = CreateMacSubscriptionRequest(dcCompany);
                subscriptionResponse = ExecuteRequest(macLk01);
            }
            else
            {
                Logger.DebugFormat("Sending company subscription request for VESLk01...");
                var vesLk01 = CreateVesSubscriptionRequest(dcCompany);
                subscriptionResponse = ExecuteRequest(vesLk01);
            }

            //Write Audit for subscription
            ConnectEntityService.WriteAudit(dcCompany, Settings.AsyncDataBrokerApplication, 'S', subscriptionResponse.IsProcessed, subscriptionResponse.ErrorMessage);
            return subscriptionResponse;
        }

        /// <summary>
        /// Case-insensitive prefix test: "K123" and "k123" both select the MAC form, while "V123"
        /// or "123" select the VES form.
        /// </summary>
        private bool IsMACAddress(CompanyNHR dcCompany)
        {
            return dcCompany.Identifier.StartsWith("K", StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Subscription uses T both as the parameters' mutation kind and as the object's processing
        /// kind. Each Specified flag is set so the generated serializer writes out the enum value
        /// it belongs to.
        /// </summary>
        private VESLk01 CreateVesSubscriptionRequest(CompanyNHR dcCompany)
        {
            var request = new VESLk01
            {
                stuurgegevens = CreateHeader<VESStuurgegevensLk01>(),
                parameters = GetParameters(Mutatiesoort.T),
                @object = new VESkennisgeving[1]
            };

            var vesCompany = CreateVesCompanyObject(dcCompany);
            vesCompany.verwerkingssoort = Verwerkingssoort.T;
            vesCompany.verwerkingssoortSpecified = true;
            request.@object[0] = vesCompany;
            return request;
        }

        private MACLk01 CreateMacSubscriptionRequest(CompanyNHR dcCompany)
        {
            var request = new MACLk01
            {
                stuurgegevens = CreateHeader<MACStuurgegevensLk01>(),
                parameters = GetParameters(Mutatiesoort.T),
                @object = new MACkennisgeving[1]
            };

            var macCompany = CreateMacCompanyObject(dcCompany);
            macCompany.verwerkingssoort = Verwerkingssoort.T;
            macCompany.verwerkingssoortSpecified = true;
            request.@object[0] = macCompany;
            return request;
        }

        /// <summary>
        /// Mirrors CreateVesSubscriptionRequest, with V in place of T in both the parameters and
        /// the object.
        /// </summary>
        private VESLk01 CreateVesUnSubscriptionRequest(CompanyNHR dcCompany)
        {
            Logger.Debug($"CreateUnSubscriptionRequest Starts");
            var request = new VESLk01
            {
                stuurgegevens = CreateHeader<VESStuurgegevensLk01>(),
                parameters = GetParameters(Mutatiesoort.V),
                @object = new VESkennisgeving[1]
            };

            var company = CreateVesCompanyObject(dcCompany);
            company.verwerkingssoort = Verwerkingssoort.V;
            company.verwerkingssoortSpecified = true;
            request.@object[0] = company;

            Logger.Debug($"CreateUnSubscriptionRequest Ends");
            return request;
        }

        private MACLk01 CreateMacUnSubscriptionRequest(CompanyNHR dcCompany)
        {
            Logger.Debug($"CreateUnSubscriptionRequest Starts");
            var request = new MACLk01
            {
                stuurgegevens = CreateHeader<MACStuurgegevensLk01>(),
                parameters = GetParameters(Mutatiesoort.V),
                @object = new MACkennisgeving[1]
            };

            var company = CreateMacCompanyObject(dcCompany);
            company.verwerkingssoort = Verwerkingssoort.V;
            company.verwerkingssoortSpecified = true;
            request.@object[0] = company;

            Logger.Debug($"CreateUnSubscriptionRequest Ends");
            return request;
        }

        /// <summary>
        /// The generic constraint lets one builder fill the common Lk01 header fields for both the
        /// VES and the MAC header types. The timestamp is local time as 16 digits: year, month,
        /// day, hour, minute, second and hundredths of a second.
        /// </summary>
        private T CreateHeader<T>() where T : StuurgegevensLk01, new()
        {
            Logger.Debug($"CreateHeader Starts");
            var stUfBgHeader = new T
            {
                berichtcode = Berichtcode.Lk01,
                referentienummer = CommonUtility.CreateReferenceNumber(),

                tijdstipBericht = DateTime.Now.ToString("yyyyMMddHHmmssff", CultureInfo.InvariantCulture)
            };

            // The sender block takes DornenoApplication and DornenoOrganisation, and the receiver
            // block below takes the AsyncDataBroker application and organisation.
            var asyncDataBrokerSystem = new Systeem
            {
                applicatie = Settings.DornenoApplication,
                organisatie = Settings.DornenoOrganisation,
            };
            // When SenderUser is blank, gebruiker stays unset and is left out of the sender block.
            if (!string.IsNullOrWhiteSpace(Settings.SenderUser))
            {
                asyncDataBrokerSystem.gebruiker = Settings.SenderUser;
            }
            
            stUfBgHeader.zender = asyncDataBrokerSystem;

            var dornenoSystem = new Systeem
            {
                applicatie = Settings.AsyncDataBrokerApplication,
                organisatie = Settings.AsyncDataBrokerOrganisation,
            };
            stUfBgHeader.ontvanger = dornenoSystem;
            Logger.Debug($"CreateHeader Ends");
            return stUfBgHeader;
        }

        /// <summary>
        /// Every request gets the caller's mutation kind together with a fixed indicatorOvername of
        /// V, each with its Specified flag set.
        /// </summary>
        private ParametersLk01 GetParameters(Mutatiesoort mutatiesoort)
        {
            var parameters = new ParametersLk01
            {
                mutatiesoort = mutatiesoort,
                mutatiesoortSpecified = true,
                indicatorOvername = IndicatorOvername.V,
                indicatorOvernameSpecified = true
            };
            return parameters;
        }

        /// <summary>
        /// Each address part is set only when its source value is not blank, so a company with no
        /// visiting data yields an empty address group.
        /// </summary>
        private static VerblijfsadresGrpbasis CreateVisitingAddress(CompanyNHR dcCompany)
        {
            var visitingAddress = new VerblijfsadresGrpbasis();
            if (!string.IsNullOrWhiteSpace(dcCompany.VisitingCity))
            {
                visitingAddress.wplwoonplaatsNaam = new StUF.BG.v0310.WoonplaatsNaame { Value = dcCompany.VisitingCity };
            }

            if (!string.IsNullOrWhiteSpace(dcCompany.VisitingStreetName))
            {
                visitingAddress.goropenbareRuimteNaam = new StUF.BG.v0310.NaamgevingObjecte { Value = dcCompany.VisitingStreetName };
            }

            if (!string.IsNullOrWhiteSpace(dcCompany.VisitingZipCode))
            {
                //Removed space in postal Code...
                visitingAddress.aoapostcode = new Postcodee { Value = dcCompany.VisitingZipCode.Replace(" ", "") };
            }

            if (!string.IsNullOrWhiteSpace(dcCompany.VisitingHouseNumber))
            {
                visitingAddress.aoahuisnummer = new Huisnummeringe { Value = dcCompany.VisitingHouseNumber };
            }
            if (!string.IsNullOrWhiteSpace(dcCompany.VisitingHouseLetter))
            {
                visitingAddress.aoahuisletter = new StUF.BG.v0310.Huisletteringe { Value = dcCompany.VisitingHouseLetter };
            }

            if (!string.IsNullOrWhiteSpace(dcCompany.VisitingHouseNumberAddition))
            {
                visitingAddress.aoahuisnummertoevoeging = new Huisnummertoevoeginge { Value = dcCompany.VisitingHouseNumberAddition };
            }

            return visitingAddress;
        }

        /// <summary>
        /// Chooses between sending a receiver key and sending full company data. If a receiver key
        /// is available, only that key is sent with the sender key. Otherwise the branch number,
        /// authentiek marker, trade name and visiting address go out instead.
        /// </summary>
        private VESkennisgeving CreateVesCompanyObject(CompanyNHR dcCompany)
        {
            var vesCompany = new VESkennisgeving
            {
                entiteittype = "VES",
                sleutelVerzendend = dcCompany.DornenoUniqueID,
            };

            var sourceKey = dcCompany.Identifier;
            // This test is case-sensitive, unlike IsMACAddress. An identifier starting with "V" is
            // replaced by the SourceKey extended property, and any other identifier is used as the
            // receiver key as it is.
            if (dcCompany.Identifier.StartsWith("V"))
            {
                sourceKey = CommonUtility.GetExtendedPropertyStringValue(dcCompany.ExtendedProperties, "SourceKey");
            }

            if (string.IsNullOrWhiteSpace(sourceKey))
            {
                vesCompany.vestigingsNummer = new StUF.BG.v0310.VestigingsNummere { Value = dcCompany.ChamberOfCommerceSubNumber };
                vesCompany.authentiek = GetAuthentiek();
                vesCompany.handelsnaam = GetHandelsnaame(dcCompany.CompanyName);
                vesCompany.Items = new object[] { CreateVisitingAddress(dcCompany) };
            }
            else
            {
                vesCompany.sleutelOntvangend = sourceKey;
            }

            return vesCompany;
        }

        /// <summary>
        /// Unlike the VES form, the receiver key comes only from the SourceKey extended property
        /// and never from Identifier.
        /// </summary>
        private MACkennisgeving CreateMacCompanyObject(CompanyNHR dcCompany)
        {
            var macCompany = new MACkennisgeving
            {
                entiteittype = "MAC",
                sleutelVerzendend = dcCompany.DornenoUniqueID,
            };

            var sourceKey = CommonUtility.GetExtendedPropertyStringValue(dcCompany.ExtendedProperties, "SourceKey");
            if (string.IsNullOrWhiteSpace(sourceKey))
            {
                var chamberOfCommerceNumber = string.Empty;
                // A ChamberOfCommerceNumber that is filled in is sent exactly as stored, without
                // padding. Only the TradeRegistrationNumber fallback gets padded.
                if (!string.IsNullOrWhiteSpace(dcCompany.ChamberOfCommerceNumber))
                {
                    chamberOfCommerceNumber = dcCompany.ChamberOfCommerceNumber;
                }
                else
                {
                    var tradeRegNumber = VelviViaUtilities.GetExtendedPropertyIntValue(dcCompany.ExtendedProperties, "TradeRegistrationNumber");
                    chamberOfCommerceNumber = tradeRegNumber.ToString();
                    // Pads short numbers to eight digits, so 1234567 becomes "01234567"; numbers
                    // with eight or more digits are sent unchanged.
                    if (chamberOfCommerceNumber.Length < 8)
                    {
                        Logger.DebugFormat("KVK (TradeRegistrationNumber) Number length {0}'", chamberOfCommerceNumber.Length);
                        chamberOfCommerceNumber = tradeRegNumber.ToString("D8");
                        Logger.DebugFormat("KVK (TradeRegistrationNumber) Number modified by adding leading zero.: {0}'", chamberOfCommerceNumber);
                    }
                }

                macCompany.kvkNummer = new KvKNummere {Value = chamberOfCommerceNumber};
                macCompany.authentiek = GetAuthentiek();
                macCompany.handelsnaam = GetHandelsnaame(dcCompany.CompanyName);
            }
            else
            {
                macCompany.sleutelOntvangend = sourceKey;
            }

            return macCompany;
        }

        /// <summary>
        /// Builds a new authentiek marker on each call, with ValueSpecified set so the Item1 value
        /// is written.
        /// </summary>
        private Authentiek GetAuthentiek()
        {
            var authentiek = new Authentiek
            {
                Value = Indicatie.Item1,
                ValueSpecified = true,
                metagegeven = true
            };
            return authentiek;
        }

        /// <summary>
        /// Returns null for a blank name, which leaves handelsnaam unset; otherwise it returns a
        /// one-element array holding the name.
        /// </summary>
        private Handelsnaame[] GetHandelsnaame(string companyName)
        {
            if (string.IsNullOrWhiteSpace(companyName))
            {
                return null;
            }

            return new Handelsnaame[]
            {
                new Handelsnaame
                {
                    Value = companyName
                },
            };
        }
    }
}

/*
 * Builds StUF-BG 3.10 company lookup messages (NNP, VES and MAC request types), sends them through
 * a Stufbg310WebClient and maps each reply into a CompanyQueryResultDto with CompanyMapper. Query
 * reads the filter condition names to choose a path: an NNP query for SofiNumber, RSIN or
 * StatutoryName, otherwise a VES query, then a MAC query when VES finds nothing and MAC search is
 * enabled. Every request is built from the same four parts: a header taken from Settings, fixed
 * paging and sort parameters, selection criteria taken from the conditions, and a scope tree of
 * nil placeholder elements for the fields the reply should carry. Settings must be assigned before
 * Query runs, because Intialize copies its URL and certificate onto the shared web client before
 * any request is sent.
 */
namespace Dorneno.Integrations.ExternalData.Provider
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Threading.Tasks;

    using Dorneno.Integrations.ExternalData.Common;
    using Dorneno.Integrations.ExternalData.Dtos;
    using Dorneno.Integrations.ExternalData.Mappers.StUFBG.v310;
    using Dorneno.Integrations.StUF.BG.v0310;

    using log4net;
    using log4net.Util;

    using nnpLv01 = Dorneno.Integrations.StUF.BG.v0310.nnpLv01;
    using VESvraagSelectie = Dorneno.Integrations.StUF.BG.v0310.VESvraagSelectie;

    public partial class Stufbg310CompanyProvider : IStUFCompanyProvider
    {
        /// <summary>
        /// The logger
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Stufbg310CompanyProvider));

        /// <summary>
        /// The entity type for the VES request message
        /// </summary>
        private const string ENTITYTYPE = "VES";

        /// <summary>
        /// The stufbg web client
        /// </summary>
        private Stufbg310WebClient stufbgWebClient;

        /// <summary>
        /// Gets or sets the settings.
        /// </summary>
        /// <value>
        /// The settings.
        /// </value>
        public CompanySettings Settings { get; set; }

        /// <summary>
        /// Gets or sets the stufbg web client.
        /// </summary>
        /// <value>
        /// The stufbg web client.
        /// </value>
        public Stufbg310WebClient StufbgWebClient
        {
            get
            {
                // The client is created lazily on first read and then reused for every later
                // request. After a null is assigned, the next read creates a fresh client.
                return this.stufbgWebClient ?? (this.stufbgWebClient = new Stufbg310WebClient());
            }

            set
            {
                // An assigned client replaces the lazily created one. Intialize still overwrites
                // its Url, Certificate and ClientCertificatePassword on every Query.
                this.stufbgWebClient = value;
            }
        }

        /// <summary>
        /// Queries the companies.
        /// </summary>
        /// <param name="structuredSearchDto">
        /// The structured search dto.
        /// </param>
        /// <returns>
        /// The <see cref="CompanyQueryResultDto"/>.
        /// </returns>
        public async Task<CompanyQueryResultDto> Query(StructuredSearchDto structuredSearchDto)
        {
            // The result starts with an empty, non-null Companies list, so the early return below
            // and the LegalPerson path, which skips VES, both hand back an empty list rather than
            // null.
            var result = new CompanyQueryResultDto() {Companies = new List<CompanyDto>()};
            // A null dto, a null Filter, null Conditions or an empty condition list all end the
            // search here. The web client is then neither initialised nor called.
            if (!(structuredSearchDto?.Filter?.Conditions?.Any() ?? false))
            {
                Logger.Debug("No filter condition found. Ignoring request...");
                return result;
            }

            Logger.DebugFormat("Search started for Company...");
            // Runs on every Query, before any request is sent, so changes to Settings between
            // calls reach the client.
            this.Intialize();

            var isNNPSearch = false;
            var isNNPLegalPersonSearch = false;
            // The loop stops at the first condition that is either an NNP name or LegalPerson, so
            // only the earliest such condition decides the path. For example, [LegalPerson, RSIN]
            // sets only isNNPLegalPersonSearch, while [RSIN, LegalPerson] sets only isNNPSearch.
            foreach (var filter in structuredSearchDto.Filter.Conditions)
            {
                if (filter.Name == "SofiNumber" || filter.Name == "RSIN" || filter.Name == "StatutoryName")
                {
                    isNNPSearch = true;
                    break;
                }

                if (filter.Name == "LegalPerson")
                {
                    isNNPLegalPersonSearch = true;
                    break;
                }
            }

            // The NNP result is returned as mapped. It gets neither the duplicate removal nor the
            // MAC fallback that the VES path receives.
            if (isNNPSearch)
            {
                // SofiNumber search
                return await this.ExecuteNNPQuery(structuredSearchDto);
            }

            // A LegalPerson search depends on MAC, so when MAC search is disabled it is rejected
            // with a business exception instead of being run.
            if (!this.Settings.EnableMACSearch && isNNPLegalPersonSearch)
            {
                throw new EdpBusinessException("BE102201");
            }

            // For a LegalPerson search VES is skipped entirely. The result keeps its empty list,
            // and control falls through to the MAC branch.
            if (!isNNPLegalPersonSearch)
            {
                // Tradename and TradeRegistration Number search
                result = await this.ExecuteVESQuery(structuredSearchDto);
            }

            // Removes duplicate establishments. Entries with a null VestigingsNummer are dropped,
            // and for each number only the first entry in list order is kept. For example, A(1),
            // B(null), C(1), D(2) becomes A, D. The copy into companies is the source for the
            // grouping, because Clear empties result.Companies before the filtered list is added
            // back.
            if (result?.Companies != null && result.Companies.Count > 0)
            {
                var companies = new List<CompanyDto>();
                companies.AddRange(result?.Companies);
                result.Companies.Clear();
                result.Companies.AddRange(companies
                    ?.Where(x => x.VestigingsNummer != null)
                    .GroupBy(x => x.VestigingsNummer)
                    .Select(x => x.First()).ToList());

                // Any non-empty VES answer ends the search here, even when the duplicate removal
                // leaves zero companies. The logged count is the count after duplicate removal.
                Logger.DebugFormat("Company found by VES='{0}'. So skipping MAC call", result?.Companies?.Count);
                return result;
            }

            // Reached only when VES returned no companies, or VES was skipped for a LegalPerson
            // search.
            if (this.Settings.EnableMACSearch)
            {
                // For a VES fallback, the log4net logical-thread SessionId is swapped for a new
                // 32-character GUID (format "N") while MAC runs, so the MAC log lines can be told
                // apart. The old value is held here so it can be put back afterwards.
                object sessionIdRestoreValue = null;
                if (!isNNPLegalPersonSearch)
                {
                    Logger.Debug("Executing MAC request...");
                    sessionIdRestoreValue = LogicalThreadContext.Properties["SessionId"];
                    LogicalThreadContext.Properties["SessionId"] = Guid.NewGuid().ToString("N");
                }

                // Tradename and TradeRegistration Number search
                result = await this.ExecuteMACQuery(structuredSearchDto);

                if (!isNNPLegalPersonSearch)
                {
                    // The previous SessionId is put back only after ExecuteMACQuery returns
                    // normally. A LegalPerson search keeps the caller's SessionId throughout.
                    LogicalThreadContext.Properties["SessionId"] = sessionIdRestoreValue;
                    Logger.Debug("Executed MAC query.");
                }

                Logger.DebugFormat("Company found by MAC='{0}'", result?.Companies?.Count);
                return result;
            }

            // Reached when VES found nothing and MAC search is disabled. The VES result is then
            // returned as it came back from the mapper.
            Logger.DebugFormat("Search completed. Company Found='{0}'", result?.Companies?.Count);
            return result;
        }

        /// <summary>
        /// Intialize the web client.
        /// </summary>
        private void Intialize()
        {
            // Copies the endpoint and client certificate settings onto the client. Settings must
            // be non-null here, and this must run before any Send call.
            this.StufbgWebClient.Url = this.Settings.Url;
            this.StufbgWebClient.Certificate = this.Settings.Certificate;
            this.StufbgWebClient.ClientCertificatePassword = this.Settings.CertificatePassword;
        }

        /// <summary>
        /// Executes the NNP query.
        /// </summary>
        /// <param name="structuredSearchDto">The structured search dto.</param>
        /// <returns>Company Query</returns>
        private async Task<CompanyQueryResultDto> ExecuteNNPQuery(StructuredSearchDto structuredSearchDto)
        {
            Logger.DebugFormat("Executing NNP query...");

            // Send Request for NNP Address sofi nummmer, Rechtsvorm, statutaire zetel...
            var request = new nnpLv01();
            // The four request parts are built in the same order for all three message types:
            // header, parameters, criteria ("gelijk") and scope. Unlike the VES path, exceptions
            // raised here reach the caller unchanged.
            request.stuurgegevens = this.CreateHeaderForRequestMessage<NNPStuurgegevensLv01>(structuredSearchDto.UserName);
            request.parameters = this.CreateParameters<NNPparametersVraagSynchroon>();
            request.gelijk = CreateNNPSearchCriteria(structuredSearchDto);
            request.scope = CreateNNPScope();

            // The raw NNP reply is mapped straight into the result DTO. Duplicate removal is done
            // only by Query on the VES path.
            var query = CompanyMapper.ToResult(await this.StufbgWebClient.SendNNPRequest(request));

            Logger.Debug("Executed NNP query.");

            return query;
        }

        /// <summary>
        /// Executes the VES query.
        /// </summary>
        /// <param name="structuredSearchDto">The structured search dto.</param>
        /// <returns>Company Query</returns>
        private async Task<CompanyQueryResultDto> ExecuteVESQuery(StructuredSearchDto structuredSearchDto)
        {
            // The try covers building the criteria as well as sending. Any failure, including the
            // business exceptions from the Set methods (for example a trade registration number
            // that is too long), is logged and replaced by code BE300000, so the original
            // exception appears only in the log.
            try
            {
                Logger.DebugFormat("Executing VES query...");

                // Send Request for VES Handelsnaam, handelregisternummer, activiteiten...
                var request = new vesLv01();
                request.stuurgegevens = this.CreateHeaderForRequestMessage<VESStuurgegevensLv01>(structuredSearchDto.UserName);
                request.parameters = this.CreateParameters<VESparametersVraagSynchroon>();
                request.gelijk = CreateVESSearchCriteria(structuredSearchDto);
                request.scope = CreateVESScope();

                var query = CompanyMapper.ToResult(await this.StufbgWebClient.SendVESRequest(request));

                Logger.Debug("Executed VES query.");
                return query;

            }
            catch (Exception ex)
            {
                Logger.Error("Error occurred during VES query execution.", ex);
                throw new EdpBusinessException("BE300000");
            }
        }

        /// <summary>
        /// Executes the MAC query.
        /// </summary>
        /// <param name="structuredSearchDto">The structured search dto.</param>
        /// <returns>
        /// CompanyQueryResultDto
        /// </returns>
        private async Task<CompanyQueryResultDto> ExecuteMACQuery(StructuredSearchDto structuredSearchDto)
        {
            // The names listed here are the ones kept, not skipped. Only TradeRegistrationNumber,
            // TradeName and KeySender conditions take part in the MAC request, so a search on
            // LegalPerson alone ends at the empty result below.
            var skipMacFilters = new[] { "TradeRegistrationNumber", "TradeName", "KeySender" };
            var macConditions = structuredSearchDto
                ?.Filter
                ?.Conditions
                ?.Where(x => skipMacFilters.Contains(x.Name))
                .ToList();
            // When none of the allowed conditions is present, an empty result is returned without
            // a remote call.
            if (macConditions == null || !macConditions.Any())
            {
                Logger.Debug("Skipping MAC query, filter conditions are not supported.");
                return new CompanyQueryResultDto() { Companies = new List<CompanyDto>() };
            }

            // For 'MAC' request - commercial activity
            Logger.DebugFormat("Executing MAC query...");

            // The reduced condition list is assigned to the clone's Filter rather than to
            // structuredSearchDto's, and the MAC header and criteria are built from that clone.
            var macStructuredSearch = structuredSearchDto.Clone();
            macStructuredSearch.Filter = new Filter { Conditions = macConditions };

            // Send Request for MAC Handelsnaam, handelregisternummer, activiteiten...
            var request = new macLv01();
            request.stuurgegevens = this.CreateHeaderForRequestMessage<MACStuurgegevensLv01>(macStructuredSearch.UserName);
            request.parameters = this.CreateParameters<MACparametersVraagSynchroon>();
            request.gelijk = this.CreateMACSearchCriteria(macStructuredSearch);
            request.scope = this.CreateMACScope();

            // Unlike ExecuteVESQuery, there is no try/catch here, so send and mapping failures
            // reach Query unchanged.
            var query = CompanyMapper.ToResult(await this.StufbgWebClient.SendMACRequest(request));

            Logger.Debug("Executed MAC query.");

            return query;
        }

        /// <summary>
        /// Creates the header for request message.
        /// </summary>
        private T CreateHeaderForRequestMessage<T>(string userName) where T : StuurgegevensLv01, new()
        {
            // Header shared by all three request types through the StuurgegevensLv01 constraint. A
            // new instance is returned on every call.
            T header = new T();

            // Message time uses the server's local clock, formatted as 17 digits running from the
            // year down to milliseconds.
            header.tijdstipBericht = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            // A fresh GUID is created on every call, so every message carries its own reference
            // number.
            header.referentienummer = Guid.NewGuid().ToString();

            var sender = new Systeem();
            sender.applicatie = this.Settings.SenderApplication;
            sender.organisatie = this.Settings.SenderOrganization;
            // The end user's name is passed on only when impersonation is enabled. Otherwise
            // gebruiker stays unset.
            if (this.Settings.UseImpersonation)
            {
                sender.gebruiker = userName;
            }

            header.zender = sender;

            // Sender and receiver come only from Settings, so all requests from one provider
            // address the same receiving application and organisation.
            var receiver = new Systeem();
            receiver.applicatie = this.Settings.RecipientApplication;
            receiver.organisatie = this.Settings.RecipientOrganization;
            header.ontvanger = receiver;

            return header;
        }

        /// <summary>
        /// Creates the parameters.
        /// </summary>
        private T CreateParameters<T>() where T : ParametersVraag, new()
        {
            // The same paging and sort parameters are used for the NNP, VES and MAC requests
            // through the ParametersVraag constraint.
            T parameters = new T();

            // The sort value is a fixed literal and is the same for every request type.
            parameters.sortering = "01";
            parameters.indicatorVervolgvraag = false;
            // With XmlSerializer, a member that has a companion Specified flag is written only
            // when that flag is true. Setting it here makes the false follow-up indicator appear
            // in the message.
            parameters.indicatorVervolgvraagSpecified = true;
            // The result limit comes from Settings. It is formatted with the invariant culture, so
            // the number text does not depend on the server's culture.
            parameters.maximumAantal = this.Settings.MaximumSearchResults.ToString(CultureInfo.InvariantCulture);
            parameters.indicatorAfnemerIndicatie = false;
            parameters.indicatorAantal = true;

            return parameters;
        }

        /// <summary>
        /// Creates the NNP scope.
        /// </summary>
        private nnpLv01Scope CreateNNPScope()
        {
            // The scope object from CreateNNPScopeObject is wrapped with the same header fields
            // that CreateVESScope and CreateMACScope set. scopeSpecified false keeps the optional
            // scope member out of the serialized output, and both key fields are set to empty
            // strings rather than left null.
            var scope = new nnpLv01Scope();
            scope.@object = this.CreateNNPScopeObject();
            scope.@object.scopeSpecified = false;
            scope.@object.entiteittype = "NNP";
            scope.@object.sleutelGegevensbeheer = string.Empty;
            scope.@object.sleutelVerzendend = string.Empty;

            return scope;
        }

        /// <summary>
        /// Creates the VES scope.
        /// </summary>
        private vesLv01Scope CreateVESScope()
        {
            var scope = new vesLv01Scope();
            scope.@object = this.CreateScopeObject();
            scope.@object.scopeSpecified = false;
            // CreateScopeObject does not set an entity type, so it is assigned here from the
            // shared constant.
            scope.@object.entiteittype = ENTITYTYPE;
            scope.@object.sleutelGegevensbeheer = string.Empty;
            scope.@object.sleutelVerzendend = string.Empty;

            return scope;
        }

        /// <summary>
        /// Creates the NNP scope object.
        /// </summary>
        private NNPvraagScope CreateNNPScopeObject()
        {
            // Template of the fields to return for a legal person. Each requested field is an
            // empty element flagged xsiNilSpecified, while a member left unset or set to null is
            // not requested.
            NNPvraagScope nnpfilter = new NNPvraagScope();
            nnpfilter.entiteittype = "NNP";
            // A single BSN placeholder occupies the choice slot in Items.
            nnpfilter.Items = new[] { new BSNe { xsiNilSpecified = true } };
            nnpfilter.subtypering = new TyperingNNPe() { noValue = NoValue.Works, xsiNilSpecified = true };
            nnpfilter.statutaireNaam = new StatutaireNaame() { xsiNilSpecified = true };
            nnpfilter.innrechtsvorm = new Rechtsvorme() { xsiNilSpecified = true };
            nnpfilter.innstatutaireZetel = new StatutaireZetele() { xsiNilSpecified = true };
            nnpfilter.datumAanvang = new DatumMetIndicator() { noValue = NoValue.Works, xsiNilSpecified = true };
            nnpfilter.inndatumVoortzetting = new DatumMetIndicator() { noValue = NoValue.Works, xsiNilSpecified = true };
            nnpfilter.datumEinde = new DatumMetIndicator() { noValue = NoValue.Works, xsiNilSpecified = true };

            // corresponding address we pass in weak matching scoping mode
            nnpfilter.subcorrespondentieAdres = new CorrespondentieAdresGrpbasis();
            nnpfilter.subcorrespondentieAdres.wplwoonplaatsNaam = new NaamgevingObjecte() { xsiNilSpecified = true };
            nnpfilter.subcorrespondentieAdres.aoawoonplaatsWaarinGelegen = new WoonplaatsWaarinGelegenGrp();
            nnpfilter.subcorrespondentieAdres.aoawoonplaatsWaarinGelegen.wplidentificatie = new WoonplaatsCoderinge() { xsiNilSpecified = true };
            // The place name inside the nested group is set to null on purpose, so only its
            // wplidentificatie placeholder is requested. The group's own wplwoonplaatsNaam one
            // level up is still requested.
            nnpfilter.subcorrespondentieAdres.aoawoonplaatsWaarinGelegen.wplwoonplaatsNaam = null;

            // Items and ItemsElementName form a pair of parallel arrays: the element name at each
            // index names the object at the same index (postadresType for the PostadresTypee,
            // postadresRegelOnbekend for the PostadresNummere). Both arrays must keep the same
            // length and order.
            nnpfilter.subcorrespondentieAdres.Items = new object[]
            {
                                           new PostadresTypee()
                                           {
                                               noValue =
                                                   NoValue.Works,
                                               xsiNilSpecified
                                                 =
                                                 true
                                           },
                                           new PostadresNummere()
                                           {
                                               xsiNilSpecified = true
                                           }
            };
            nnpfilter.subcorrespondentieAdres.ItemsElementName = new[] { ItemsChoiceType1.postadresType, ItemsChoiceType1.postadresRegelOnbekend };

            nnpfilter.subcorrespondentieAdres.postcode = new Postcodee() { xsiNilSpecified = true };

            // current address
            nnpfilter.Items1 = new[]
            {
                                               new VerblijfsadresGrpbasis()
                                               {
                                                   aoaidentificatie
                                                       =
                                                       new
                                                       ObjectNummeringe()
                                                       {
                                                           xsiNilSpecified
                                                         =
                                                         true
                                                       },
                                                   wplwoonplaatsNaam
                                                       =
                                                       new
                                                       WoonplaatsNaame()
                                                       {
                                                           xsiNilSpecified
                                                     =
                                                     true
                                                       },
                                                   goropenbareRuimteNaam
                                                       =
                                                       new
                                                       NaamgevingObjecte()
                                                       {
                                                           xsiNilSpecified
                                                     =
                                                     true
                                                       },
                                                   aoapostcode
                                                       =
                                                       new
                                                       Postcodee()
                                                       {

                                                           xsiNilSpecified
                                                     =
                                                     true
                                                       },
                                                   aoahuisnummer
                                                       =
                                                       new
                                                       Huisnummeringe()
                                                       {
                                                           xsiNilSpecified
                                                     =
                                                     true
                                                       },
                                                   aoahuisletter
                                                       =
                                                       new
                                                       Huisletteringe()

                                                       {
                                                           xsiNilSpecified
                                                     =
                                                     true
                                                       },
                                                   aoahuisnummertoevoeging
                                                       =
                                                       new
                                                       Huisnummertoevoeginge()
                                                       {

                                                           xsiNilSpecified
                                                     =
                                                     true
                                                       }
                                               }
                                       };

            // Contact fields requested as nil placeholders, the same set the VES scope asks for.
            nnpfilter.subtelefoonnummer = new Telefoonnummere() { xsiNilSpecified = true };
            nnpfilter.subfaxnummer = new Telefoonnummere() { xsiNilSpecified = true };
            nnpfilter.subemailadres = new Emailadrese() { xsiNilSpecified = true };
            nnpfilter.suburl = new Urle() { xsiNilSpecified = true };

            /// advanced payment details output at level 01
            nnpfilter.subrekeningnummerBankGiro = new RekeningnummerBankGiroe() { xsiNilSpecified = true };
            // A new validity period from the shared helper. tijdstipRegistrationSpecified must be
            // true for the registration-time placeholder to be serialized.
            nnpfilter.tijdvakGeldigheid = CreateTijdvakGeldigheid();
            nnpfilter.tijdstipRegistratie = new Tijdstipe() { xsiNilSpecified = true };
            nnpfilter.tijdstipRegistratieSpecified = true;
            // Adds the bic and iban extra elements to the scope.
            nnpfilter.extraElementen = CreateExtraElement();
            // Nests a MAC scope under the legal person through a single owner relation, so the NNP
            // request also asks for the person's commercial activity fields.
            nnpfilter.rpsisEigenaarVan = new[] { this.CreateEigenaarVan() };

            return nnpfilter;
        }

        /// <summary>
        /// Creates the eigenaar van.
        /// </summary>
        private NNPMACbasis CreateEigenaarVan()
        {
            // Relation node for the NNP scope. inOnderzoek carries metagegeven true, with its
            // Specified flag set so that value is written, and the related MAC fields come from
            // CreateMACbasis.
            var filterCompanyOut = new NNPMACbasis();

            filterCompanyOut.inOnderzoek = new StatusMetagegevenNoValue
            {
                noValue = NoValue.Works,
                xsiNilSpecified = true,
                metagegeven = true,
                metagegevenSpecified = true
            };
            filterCompanyOut.gerelateerde = this.CreateMACbasis<MACbasis>();
            return filterCompanyOut;
        }

        /// <summary>
        /// Creates the scope object.
        /// </summary>
        private VESvraagScope CreateScopeObject()
        {
            // Template of the fields to return for an establishment (VES), built the same way as
            // the NNP template. Each requested field is a nil-flagged placeholder, and array
            // fields hold a single placeholder entry.
            VESvraagScope vesfilter = new VESvraagScope();
            vesfilter.vestigingsNummer = new VestigingsNummere() { xsiNilSpecified = true };
            vesfilter.authentiek = new Authentiek() { noValue = NoValue.Works, xsiNilSpecified = true };
            vesfilter.handelsnaam = new[] { new Handelsnaame() { xsiNilSpecified = true, } };
            vesfilter.handelsnaamVerkort = new[] { new HandelsnaamVerkorte() { xsiNilSpecified = true } };
            vesfilter.volgorde = new[] { new Maateenheid6e() { xsiNilSpecified = true } };
            vesfilter.datumAanvang = new DatumMetIndicator() { noValue = NoValue.Works, xsiNilSpecified = true };
            vesfilter.datumEinde = new DatumMetIndicator() { noValue = NoValue.Works, xsiNilSpecified = true };

            // provide an empty at level 1
            vesfilter.activiteit = new[]
            {
                                       new ActiviteitGrpZonderVolgorde()
                                       {

                                           code =
                                               new
                                               ActiviteitCodee()
                                               {
                                                   xsiNilSpecified
                            =
                            true
                                               },
                                           omschrijving =
                                               new
                                               OmschrijvingActiviteite()
                                               {
                                                   xsiNilSpecified
                           =
                           true
                                               },
                                           indicatieHoofdactiviteit =
                                               new
                                               Indicatiee()
                                               {

                                                   noValue = NoValue.Works,
                                                   xsiNilSpecified = true
                                               }
                                       }
                                   };

            vesfilter.typeringVestiging = new TyperingVESe() { noValue = NoValue.Works, xsiNilSpecified = true };

            // current business address
            vesfilter.Items = new[] { CreateVerblijfsadresGrpbasis() };

            // corresponding address we pass in weak matching scoping mode
            vesfilter.subcorrespondentieAdres = CreateCorrespondentAddress();
            vesfilter.subtelefoonnummer = new Telefoonnummere() { xsiNilSpecified = true };
            vesfilter.subemailadres = new Emailadrese() { xsiNilSpecified = true };
            vesfilter.subfaxnummer = new Telefoonnummere() { xsiNilSpecified = true };
            vesfilter.suburl = new Urle() { xsiNilSpecified = true };

            /// advanced payment details output at level 01
            vesfilter.subrekeningnummerBankGiro = new RekeningnummerBankGiroe() { xsiNilSpecified = true };
            vesfilter.tijdvakGeldigheid = CreateTijdvakGeldigheid();
            vesfilter.tijdstipRegistratie = new Tijdstipe() { xsiNilSpecified = true };
            vesfilter.tijdstipRegistratieSpecified = true;
            vesfilter.extraElementen = CreateExtraElement();
            // Links each establishment to its commercial activity, so a VES reply can also carry
            // the related MAC and owner fields.
            vesfilter.oefentActiviteitenUitVoor = new[]
                                                              {
                                                                  CreateActiviteitenUitVoor()
                                                              };

            return vesfilter;
        }

        /// <summary>
        /// Creates the extra element.
        /// </summary>
        private ExtraElementenExtraElement[] CreateExtraElement()
        {
            // A new two-element array is created on every call, so the NNP and VES scopes never
            // share instances. The names "bic" and "iban" pick the extra elements requested.
            return new[]
            {
                                                                new ExtraElementenExtraElement()
                                                                {
                                                                    xsiNilSpecified
                                                                            =
                                                                            true,
                                                                    naam
                                                                            =
                                                                            "bic"
                                                                },
                                                                new ExtraElementenExtraElement()
                                                                {
                                                                    xsiNilSpecified
                                                                            =
                                                                            true,
                                                                    naam
                                                                            =
                                                                            "iban"
                                                                }
                                                            };
        }

        /// <summary>
        /// Creates the activiteiten uit voor.
        /// </summary>
        private VESMACbasis CreateActiviteitenUitVoor()
        {
            // Relation from an establishment to its MAC. It mirrors CreateEigenaarVan, and also
            // sets its own validity period and registration-time placeholder.
            var activiteitUItVoor = new VESMACbasis
            {
                inOnderzoek = new StatusMetagegevenNoValue
                {
                    noValue = NoValue.Works,
                    xsiNilSpecified = true,
                    metagegeven = true,
                    metagegevenSpecified = true
                },
                gerelateerde = this.CreateMACbasis<MACbasis>(),
                tijdvakGeldigheid = CreateTijdvakGeldigheid(),
                tijdstipRegistratieSpecified = true,
                tijdstipRegistratie = new Tijdstipe
                {
                    xsiNilSpecified = true
                }
            };
            return activiteitUItVoor;
        }

        /// <summary>
        /// Creates the MAC basis.
        /// </summary>
        private T CreateMACbasis<T>() where T : MACbasis, new()
        {
            // Generic so the same MAC field template can fill a plain MACbasis relation node (as
            // in CreateEigenaarVan and CreateActiviteitenUitVoor) and the MACvraagScope root used
            // by CreateMACScopeObject.
            T mac = new T();
            mac.entiteittype = "MAC";
            mac.kvkNummer = new KvKNummere() { xsiNilSpecified = true };
            mac.datumAanvang = new DatumMetIndicator() { noValue = NoValue.Works, xsiNilSpecified = true };
            mac.datumVoortzetting = new DatumMetIndicator() { noValue = NoValue.Works, xsiNilSpecified = true };
            mac.datumEinde = new DatumMetIndicator() { noValue = NoValue.Works, xsiNilSpecified = true };
            mac.handelsnaam = new[] { new Handelsnaame() { xsiNilSpecified = true, } };
            mac.handelsnaamVerkort = new[] { new HandelsnaamVerkorte() { xsiNilSpecified = true } };
            mac.volgorde = new[] { new Maateenheid6e() { xsiNilSpecified = true } };
            // Unlike the VES activity placeholder, this one includes volgorde.
            mac.activiteit = new[]
            {
                new ActiviteitGrp()
                {
                    code =
                        new
                        ActiviteitCodee()
                        {
                            xsiNilSpecified
                                =
                                true
                        },
                    omschrijving =
                        new
                        OmschrijvingActiviteite()
                        {
                            xsiNilSpecified
                                =
                                true
                        },
                    indicatieHoofdactiviteit =
                        new
                        Indicatiee()
                        {

                            noValue =
                                NoValue
                                    .Works,
                            xsiNilSpecified = true
                        },
                    volgorde = new Maateenheid6e()
                    {
                        xsiNilSpecified =
                            true
                    }
                }
            };

            mac.tijdvakGeldigheid = CreateTijdvakGeldigheid();
            mac.tijdstipRegistratie = new Tijdstipe { xsiNilSpecified = true };
            mac.tijdstipRegistratieSpecified = true;

            // Each MAC template ends with a single owner relation from CreateheeftAlsEigenaar, so
            // NNP, VES and MAC scopes all reach through to the owner fields.
            mac.heeftAlsEigenaar = new[]
            {
                                          this.CreateheeftAlsEigenaar()
            };
            return mac;
        }

        /// <summary>
        /// Creates the tijdvak geldigheid.
        /// </summary>
        private TijdvakGeldigheid CreateTijdvakGeldigheid()
        {
            // A new instance is returned on every call, so no two scope nodes share a validity
            // period object.
            return new TijdvakGeldigheid
            {
                beginGeldigheid = new TijdstipMetIndicator { xsiNilSpecified = true },
                eindGeldigheid = new TijdstipMetIndicator { xsiNilSpecified = true }
            };
        }

        /// <summary>
        /// Creates the verblijfsadres grpbasis.
        /// </summary>
        private static VerblijfsadresGrpbasis CreateVerblijfsadresGrpbasis()
        {
            // Static because it reads no Settings. It returns the complete current-address
            // placeholder set used by the VES scope.
            return new VerblijfsadresGrpbasis
            {
                aoaidentificatie = new ObjectNummeringe { xsiNilSpecified = true },
                wplidentificatie = new WoonplaatsCoderinge { xsiNilSpecified = true },
                wplwoonplaatsNaam = new WoonplaatsNaame { xsiNilSpecified = true },
                aoawoonplaatsWaarinGelegen = new WoonplaatsWaarinGelegenGrp
                {
                    wplidentificatie = new WoonplaatsCoderinge { xsiNilSpecified = true },
                    wplwoonplaatsNaam = new NaamgevingObjecte { xsiNilSpecified = true }
                },
                goridentificatie = new ObjectNummeringe { xsiNilSpecified = true },
                opridentificatie = new ObjectNummeringe { xsiNilSpecified = true },
                goropenbareRuimteNaam = new NaamgevingObjecte { xsiNilSpecified = true },
                aoapostcode = new Postcodee { xsiNilSpecified = true },
                aoahuisnummer = new Huisnummeringe { xsiNilSpecified = true },
                aoahuisletter = new Huisletteringe { xsiNilSpecified = true },
                aoahuisnummertoevoeging = new Huisnummertoevoeginge { xsiNilSpecified = true },
                begindatumVerblijf = new DatumMetIndicator { noValue = NoValue.Works, xsiNilSpecified = true },
                gorstraatnaam = new Straatnaame { xsiNilSpecified = true }
            };
        }

        /// <summary>
        /// Creates the search criteria.
        /// </summary>
        /// <param name="structuredSearchDto">The structured search dto.</param>
        public VESvraagSelectie CreateVESSearchCriteria(StructuredSearchDto structuredSearchDto)
        {
            // Builds the VES selection from the filter conditions. Items has one slot, filled with
            // the address group only when an address condition is present.
            VESvraagSelectie searchCriteria = new VESvraagSelectie();
            searchCriteria.entiteittype = ENTITYTYPE;
            searchCriteria.Items = new object[1];
            var searchOnCorrespondentieAdres = new VerblijfsadresGrpbasis();
            var searchOnAddress = false;
            var searchOnNNPLegalPerson = false;
            var searchBySofiNummer = false;
            var searchOnCombiCriteria = false;
            // The MAC relation, NNP object and surname object are all created up front. The flags
            // set in the loop decide afterwards which of them stay attached.
            VESMACbasis eigenaarVanMACObject = new VESMACbasis();
            eigenaarVanMACObject.gerelateerde = new MACbasis();
            NNPINNbasis eigenaarVanNNPObject = new NNPINNbasis();
            Geslachtsnaame eigenaarVanNNPGeslachtsnaamObject = new Geslachtsnaame();

            // Every condition is logged at Info level with its value. The dynamic access means
            // each condition type must expose a Value member, or the call fails at run time.
            Logger.InfoFormat("Search conditions: {0}", string.Join("|", structuredSearchDto.Filter.Conditions.Select(x => $"{x.Name}'{x.Operator}'{((dynamic)x).Value}")));
            // Names not listed in the switch, such as LegalPerson or RSIN, are ignored. Each case
            // casts to StringFilterCondition, so a condition of another type throws
            // InvalidCastException, which ExecuteVESQuery turns into BE300000. When a name
            // repeats, the later condition overwrites the earlier one, because every setter
            // replaces its element.
            foreach (var condition in structuredSearchDto.Filter.Conditions)
            {
                switch (condition.Name)
                {
                    case "KeySender":
                        SetKeySender(searchCriteria, ((StringFilterCondition)condition).Value);
                        break;
                    case "SofiNumber":
                        SetSofiNumber(eigenaarVanNNPObject, ((StringFilterCondition)condition).Value);
                        searchOnNNPLegalPerson = searchBySofiNummer = true;
                        break;

                    case "Name":
                        SetName(searchCriteria, (StringFilterCondition)condition);
                        break;

                    case "TradeRegistrationNumber":
                        // The trade registration number goes on the related MAC object, not on the
                        // VES selection, so it searches through the activity relation.
                        SetTradeRegistrationNumber(eigenaarVanMACObject.gerelateerde, ((StringFilterCondition)condition).Value);
                        searchOnNNPLegalPerson = true;
                        break;

                    case "TradeName":
                        SetTradeName(searchCriteria, (StringFilterCondition)condition);
                        break;

                    case "StatutoryName":
                        // A statutory name search also sets searchOnCombiCriteria, which makes the
                        // owner relation below carry the surname object instead of the NNP object.
                        SetGeslachtsnaame(eigenaarVanNNPGeslachtsnaamObject, (StringFilterCondition)condition);
                        searchOnNNPLegalPerson = searchOnCombiCriteria = true;
                        break;

                    case "VestigingsNumber":
                        SetVesNumber(searchCriteria, ((StringFilterCondition)condition).Value);
                        break;

                    case "PostCode":
                        SetPostCode(searchOnCorrespondentieAdres, ((StringFilterCondition)condition).Value);
                        searchOnAddress = true;
                        break;

                    case "City":
                        SetCity(searchOnCorrespondentieAdres, (StringFilterCondition)condition);
                        searchOnAddress = true;
                        break;

                    case "StreetName":
                        SetStreetName(searchOnCorrespondentieAdres, (StringFilterCondition)condition);
                        searchOnAddress = true;
                        break;

                    case "HouseNumber":
                        SetHouseNumber(searchOnCorrespondentieAdres, ((StringFilterCondition)condition).Value);
                        searchOnAddress = true;
                        break;

                    case "HouseLetter":
                        SetHouseLetter(searchOnCorrespondentieAdres, ((StringFilterCondition)condition).Value);
                        searchOnAddress = true;
                        break;

                    case "HouseNumberAddition":
                        SetHouseNumberAddon(searchOnCorrespondentieAdres, ((StringFilterCondition)condition).Value);
                        searchOnAddress = true;
                        break;
                }
            }

            // All address conditions share one VerblijfsadresGrpbasis. Without any address
            // condition the slot is cleared to null, so no empty address group is sent.
            searchCriteria.Items[0] = searchOnCorrespondentieAdres;
            if (!searchOnAddress)
            {
                searchCriteria.Items[0] = null;
            }

            // Set MAC search criteria
            searchCriteria.oefentActiviteitenUitVoor = new[] { eigenaarVanMACObject };

            // Builds the owner chain MAC → RPS. Its one Items slot holds either the surname object
            // or the NNP/BSN object. For example, SofiNumber alone puts the padded BSN there,
            // StatutoryName alone puts the surname there, and with both the surname wins and the
            // BSN is dropped.
            eigenaarVanMACObject.gerelateerde.heeftAlsEigenaar = new[]
            {
                new MACRPSbasis()
            };
            eigenaarVanMACObject.gerelateerde.heeftAlsEigenaar[0].gerelateerde = new RPSbasis();
            eigenaarVanMACObject.gerelateerde.heeftAlsEigenaar[0].gerelateerde.entiteittype = "RPS";
            eigenaarVanMACObject.gerelateerde.heeftAlsEigenaar[0].gerelateerde.Items = new object[1];

            eigenaarVanMACObject.gerelateerde.heeftAlsEigenaar[0].gerelateerde.Items[0] =
                searchOnCombiCriteria ? (object)eigenaarVanNNPGeslachtsnaamObject : eigenaarVanNNPObject;

            // With no SofiNumber, TradeRegistrationNumber or StatutoryName condition, the whole
            // MAC relation, owner chain included, is removed.
            if (!searchOnNNPLegalPerson)
            {
                searchCriteria.oefentActiviteitenUitVoor = null;
            }

            // When only TradeRegistrationNumber set the relation flag, the relation is kept with
            // its kvkNummer, but the owner chain is removed.
            if (!searchBySofiNummer && !searchOnCombiCriteria)
            {
                eigenaarVanMACObject.gerelateerde.heeftAlsEigenaar = null;
            }

            return searchCriteria;
        }

        /// <summary>
        /// Sets the house letter.
        /// </summary>
        /// <param name="verblijfsadresGrpbasis">The verblijfsadres grpbasis.</param>
        /// <param name="houseLetter">The house letter.</param>
        private void SetHouseLetter(
            VerblijfsadresGrpbasis verblijfsadresGrpbasis,
            string houseLetter)
        {
            // A new element replaces any earlier house letter. The value is sent without the nil
            // flag and without case changes.
            verblijfsadresGrpbasis.aoahuisletter = new Huisletteringe();
            verblijfsadresGrpbasis.aoahuisletter.Value = houseLetter;
        }

        /// <summary>
        /// Sets the house number.
        /// </summary>
        /// <param name="verblijfsadresGrpbasis">The verblijfsadres grpbasis.</param>
        /// <param name="houseNumber">The house number.</param>
        private void SetHouseNumber(
            VerblijfsadresGrpbasis verblijfsadresGrpbasis,
            string houseNumber)
        {
            // The house number is passed as text, unchanged and unvalidated.
            verblijfsadresGrpbasis.aoahuisnummer = new Huisnummeringe();
            verblijfsadresGrpbasis.aoahuisnummer.Value = houseNumber;
        }

        /// <summary>
        /// Sets the house number addon.
        /// </summary>
        /// <param name="verblijfsadresGrpbasis">The verblijfsadres grpbasis.</param>
        /// <param name="houseNumberAddon">The house number addon.</param>
        private void SetHouseNumberAddon(
            VerblijfsadresGrpbasis verblijfsadresGrpbasis,
            string houseNumberAddon)
        {
            verblijfsadresGrpbasis.aoahuisnummertoevoeging = new Huisnummertoevoeginge();
            verblijfsadresGrpbasis.aoahuisnummertoevoeging.Value = houseNumberAddon;
        }

        /// <summary>
        /// Sets the name of the street.
        /// </summary>
        /// <param name="verblijfsadresGrpbasis">The verblijfsadres grpbasis.</param>
        /// <param name="stringFilterCondition">The string filter condition.</param>
        private void SetStreetName(
            VerblijfsadresGrpbasis verblijfsadresGrpbasis,
            StringFilterCondition stringFilterCondition)
        {
            // The setting chooses which field gets the street name: the public-space name
            // (goropenbareRuimteNaam) or gorstraatnaam. Exactly one of them is set.
            Logger.DebugFormat("FilterOnOpenbareRuimteNaam is :{0}", this.Settings.FilterOnOpenbareRuimteNaam);
            if (this.Settings.FilterOnOpenbareRuimteNaam)
            {
                verblijfsadresGrpbasis.goropenbareRuimteNaam = new NaamgevingObjecte();
                // The operator sets the casing. Equal sends upper case with the default exact
                // setting, and any other operator sends lower case with exact explicitly false.
                // For example, "Dorpsstraat" with Equal becomes "DORPSSTRAAT", and with another
                // operator "dorpsstraat". A null value throws at ToUpperInvariant.
                verblijfsadresGrpbasis.goropenbareRuimteNaam.Value = stringFilterCondition.Value.ToUpperInvariant();
                if (stringFilterCondition.Operator != Operator.Equal)
                {
                    verblijfsadresGrpbasis.goropenbareRuimteNaam.exact = false;
                    verblijfsadresGrpbasis.goropenbareRuimteNaam.exactSpecified = true;
                    verblijfsadresGrpbasis.goropenbareRuimteNaam.Value = verblijfsadresGrpbasis.goropenbareRuimteNaam.Value.ToLowerInvariant();
                }
            }
            else
            {
                verblijfsadresGrpbasis.gorstraatnaam = new Straatnaame();
                verblijfsadresGrpbasis.gorstraatnaam.Value = stringFilterCondition.Value.ToUpperInvariant();
                if (stringFilterCondition.Operator != Operator.Equal)
                {
                    verblijfsadresGrpbasis.gorstraatnaam.exact = false;
                    verblijfsadresGrpbasis.gorstraatnaam.exactSpecified = true;
                    verblijfsadresGrpbasis.gorstraatnaam.Value = verblijfsadresGrpbasis.gorstraatnaam.Value.ToLowerInvariant();
                }
            }
        }

        /// <summary>
        /// Sets the city.
        /// </summary>
        /// <param name="verblijfsadresGrpbasis">The verblijfsadres grpbasis.</param>
        /// <param name="stringFilterCondition">The string filter condition.</param>
        private void SetCity(
            VerblijfsadresGrpbasis verblijfsadresGrpbasis,
            StringFilterCondition stringFilterCondition)
        {
            // The city follows the same casing rule as the street name: upper case for Equal,
            // lower case with exact false for any other operator.
            verblijfsadresGrpbasis.wplwoonplaatsNaam = new WoonplaatsNaame();
            verblijfsadresGrpbasis.wplwoonplaatsNaam.Value = stringFilterCondition.Value.ToUpperInvariant();
            if (stringFilterCondition.Operator != Operator.Equal)
            {
                verblijfsadresGrpbasis.wplwoonplaatsNaam.exact = false;
                verblijfsadresGrpbasis.wplwoonplaatsNaam.exactSpecified = true;
                verblijfsadresGrpbasis.wplwoonplaatsNaam.Value = verblijfsadresGrpbasis.wplwoonplaatsNaam.Value.ToLowerInvariant();
            }
        }

        /// <summary>
        /// Sets the post code.
        /// </summary>
        /// <param name="verblijfsadresGrpbasis">The verblijfsadres grpbasis.</param>
        /// <param name="zipcode">The zipcode.</param>
        private void SetPostCode(
            VerblijfsadresGrpbasis verblijfsadresGrpbasis,
            string zipcode)
        {
            // Only spaces are removed, and the case is kept. For example, "1234 ab" becomes
            // "1234ab". A null zipcode throws here.
            zipcode = zipcode.Replace(" ", string.Empty);
            verblijfsadresGrpbasis.aoapostcode = new Postcodee();
            verblijfsadresGrpbasis.aoapostcode.Value = zipcode;
        }

        /// <summary>
        /// Sets the trade registration number.
        /// </summary>
        /// <param name="macObject">The mac object.</param>
        /// <param name="value">The value.</param>
        private void SetTradeRegistrationNumber(
            MACbasis macObject,
            string value)
        {
            // An empty or null number adds no criterion. The error is raised before kvkNummer is
            // touched, so a number that is too long leaves the criteria unchanged.
            if (string.IsNullOrEmpty(value))
            {
                return;
            }

            if (value.Length > 8)
            {
                throw new EdpBusinessException("BE102101");
            }

            macObject.kvkNummer = new KvKNummere();
            // Left-padded with zeros to eight characters. For example, "1234567" becomes
            // "01234567". The text is not checked for digits.
            macObject.kvkNummer.Value = value.PadLeft(8, '0');
        }

        /// <summary>
        /// Sets the geslachtsnaame.
        /// </summary>
        /// <param name="geslachtsnaamObject">The geslachtsnaam object.</param>
        /// <param name="condition">The condition.</param>
        private void SetGeslachtsnaame(
            Geslachtsnaame geslachtsnaamObject,
            StringFilterCondition condition)
        {
            // Surname matching follows the same casing rule: upper case for Equal, lower case with
            // exact false for any other operator.
            geslachtsnaamObject.Value = condition.Value.ToUpperInvariant();
            if (condition.Operator != Operator.Equal)
            {
                geslachtsnaamObject.exact = false;
                geslachtsnaamObject.exactSpecified = true;
                geslachtsnaamObject.Value = geslachtsnaamObject.Value.ToLowerInvariant();
            }
        }

        /// <summary>
        /// Sets the sofi number.
        /// </summary>
        /// <param name="nnpObject">The NNP object.</param>
        /// <param name="nnpIdValue">The NNP id value.</param>
        private void SetSofiNumber(NNPINNbasis nnpObject, string nnpIdValue)
        {
            // Padding and the nine-character limit apply only to a non-empty value. For example,
            // "12345678" becomes "012345678", and ten characters raise BE102103.
            if (!string.IsNullOrEmpty(nnpIdValue))
            {
                if (nnpIdValue.Length > 9)
                {
                    throw new EdpBusinessException("BE102103");
                }

                nnpIdValue = nnpIdValue.PadLeft(9, '0');
            }

            // The BSN element is created even for a null or empty value, which then goes into it
            // unchanged. Any earlier Items content is replaced by this single element.
            nnpObject.Items = new object[1];
            nnpObject.Items[0] = new BSNe();
            ((BSNe)nnpObject.Items[0]).Value = nnpIdValue;
        }

        /// <summary>
        /// Sets the name of the trade.
        /// </summary>
        /// <param name="searchCriteria">The search criteria.</param>
        /// <param name="condition">The condition.</param>
        private void SetTradeName(VESvraagSelectie searchCriteria, StringFilterCondition condition)
        {
            // Sets a single trade name criterion, replacing any earlier one, with the usual casing
            // and exact rule.
            searchCriteria.handelsnaam = new Handelsnaame[1];
            searchCriteria.handelsnaam[0] = new Handelsnaame();
            searchCriteria.handelsnaam[0].Value = condition.Value.ToUpperInvariant();
            if (condition.Operator != Operator.Equal)
            {
                searchCriteria.handelsnaam[0].exact = false;
                searchCriteria.handelsnaam[0].exactSpecified = true;
                searchCriteria.handelsnaam[0].Value = searchCriteria.handelsnaam[0].Value.ToLowerInvariant();
            }
        }

        /// <summary>
        /// Sets the name.
        /// </summary>
        /// <param name="searchCriteria">The search criteria.</param>
        /// <param name="stringFilterCondition">The string filter condition.</param>
        private void SetName(VESvraagSelectie searchCriteria, StringFilterCondition stringFilterCondition)
        {
            // The "Name" condition is matched against the short trade name (handelsnaamVerkort),
            // not the full trade name, with the same casing and exact rule.
            searchCriteria.handelsnaamVerkort = new HandelsnaamVerkorte[1];
            searchCriteria.handelsnaamVerkort[0] = new HandelsnaamVerkorte();
            searchCriteria.handelsnaamVerkort[0].Value = stringFilterCondition.Value.ToUpperInvariant();
            if (stringFilterCondition.Operator != Operator.Equal)
            {
                searchCriteria.handelsnaamVerkort[0].exact = false;
                searchCriteria.handelsnaamVerkort[0].exactSpecified = true;
                searchCriteria.handelsnaamVerkort[0].Value = searchCriteria.handelsnaamVerkort[0].Value.ToLowerInvariant();
            }
        }

        /// <summary>
        /// Sets the key sender.
        /// </summary>
        /// <param name="searchCriteria">The search criteria.</param>
        /// <param name="keySenderValue">The key sender value.</param>
        private void SetKeySender(
            VESvraagSelectie searchCriteria,
            string keySenderValue)
        {
            // The key sender value is copied into sleutelOntvangend as given. Null or empty values
            // are not filtered out.
            searchCriteria.sleutelOntvangend = keySenderValue;
        }

        /// <summary>
        /// Sets the vesnumber.
        /// </summary>
        /// <param name="searchCriteria">The search criteria.</param>
        /// <param name="vesNumber">The vesnumber.</param>
        private void SetVesNumber(
            VESvraagSelectie searchCriteria,
            string vesNumber)
        {
            // Empty input adds no criterion. Otherwise the establishment number is left-padded to
            // twelve characters, and more than twelve raises BE102102. For example, "123456789"
            // becomes "000123456789".
            if (string.IsNullOrEmpty(vesNumber))
            {
                return;
            }

            if (vesNumber.Length > 12)
            {
                throw new EdpBusinessException("BE102102");
            }
            searchCriteria.vestigingsNummer = new VestigingsNummere();
            searchCriteria.vestigingsNummer.Value = vesNumber.PadLeft(12, '0');
        }

        /// <summary>
        /// Creates the search criteria.
        /// </summary>
        /// <param name="structuredSearchDto">The structured search dto.</param>
        private NNPvraagSelectie CreateNNPSearchCriteria(StructuredSearchDto structuredSearchDto)
        {
            // Builds the NNP selection. There is no try around it in ExecuteNNPQuery, so a bad
            // cast or a BSN that is too long reaches the caller directly.
            NNPvraagSelectie searchCriteria = new NNPvraagSelectie();
            searchCriteria.entiteittype = "NNP";

            Logger.DebugFormat("Search conditions: {0}", string.Join("|", structuredSearchDto.Filter.Conditions.Select(x => $"{x.Name}'{x.Operator}'{((dynamic)x).Value}")));
            foreach (var condition in structuredSearchDto.Filter.Conditions)
            {
                switch (condition.Name)
                {
                    // RSIN and SofiNumber fill the same BSN slot through the same padding rule.
                    // When both are present, the later condition wins.
                    case "RSIN":
                    case "SofiNumber":
                        SetSofiNumber(searchCriteria, ((StringFilterCondition)condition).Value);
                        break;

                    case "StatutoryName":
                        SetStatutoryName(searchCriteria, (StringFilterCondition)condition);
                        break;
                }
            }

            return searchCriteria;
        }

        /// <summary>
        /// Sets the name of the statutory.
        /// </summary>
        /// <param name="searchCriteria">The search criteria.</param>
        /// <param name="condition">The condition.</param>
        private void SetStatutoryName(NNPvraagSelectie searchCriteria, StringFilterCondition condition)
        {
            // Same result as the other name setters, built in a different order. Any operator
            // other than Equal lowercases the raw value and sets exact false; Equal uppercases it.
            searchCriteria.statutaireNaam = new StatutaireNaame();
            if (condition.Operator != Operator.Equal)
            {
                searchCriteria.statutaireNaam.exact = false;
                searchCriteria.statutaireNaam.exactSpecified = true;
                searchCriteria.statutaireNaam.Value = condition.Value.ToLowerInvariant();
                return;
            }

            searchCriteria.statutaireNaam.Value = condition.Value.ToUpperInvariant();
        }

        /// <summary>
        /// Creates the mac search criteria.
        /// </summary>
        /// <param name="structuredSearchDto">The structured search dto.</param>
        private MACvraagSelectie CreateMACSearchCriteria(StructuredSearchDto structuredSearchDto)
        {
            // Only the three names kept by ExecuteMACQuery reach this switch. Each one replaces
            // what an earlier condition with the same name set.
            var searchCriteria = new MACvraagSelectie();
            searchCriteria.entiteittype = "MAC";

            Logger.DebugFormat("Search conditions: {0}", string.Join("|", structuredSearchDto.Filter.Conditions.Select(x => $"{x.Name}'{x.Operator}'{((dynamic)x).Value}")));
            foreach (var condition in structuredSearchDto.Filter.Conditions)
            {
                switch (condition.Name)
                {
                    case "TradeRegistrationNumber":
                        // MACvraagSelectie is accepted by the MACbasis overload, so the same
                        // eight-character padding and length check apply to the MAC request.
                        SetTradeRegistrationNumber(searchCriteria, ((StringFilterCondition)condition).Value);
                        break;

                    case "TradeName":
                        SetTradeName(searchCriteria, (StringFilterCondition)condition);
                        break;

                    case "KeySender":
                        // Set inline here, where the VES path goes through SetKeySender. In both
                        // cases the value is copied unchanged.
                        searchCriteria.sleutelOntvangend = ((StringFilterCondition)condition).Value;
                        break;
                }
            }

            return searchCriteria;
        }

        /// <summary>
        /// Sets the name of the trade.
        /// </summary>
        /// <param name="searchCriteria">The search criteria.</param>
        /// <param name="condition">The condition.</param>
        private void SetTradeName(MACvraagSelectie searchCriteria, StringFilterCondition condition)
        {
            // The MAC overload applies the same single-entry, casing and exact rules as the VES
            // trade name setter.
            searchCriteria.handelsnaam = new Handelsnaame[1];
            searchCriteria.handelsnaam[0] = new Handelsnaame();
            searchCriteria.handelsnaam[0].Value = condition.Value.ToUpperInvariant();
            if (condition.Operator != Operator.Equal)
            {
                searchCriteria.handelsnaam[0].exact = false;
                searchCriteria.handelsnaam[0].exactSpecified = true;
                searchCriteria.handelsnaam[0].Value = searchCriteria.handelsnaam[0].Value.ToLowerInvariant();
            }
        }

        /// <summary>
        /// Creates the mac scope.
        /// </summary>
        private macLv01Scope CreateMACScope()
        {
            // Wraps the MAC scope root the same way the NNP and VES scopes are wrapped: scope flag
            // omitted, entity type "MAC" and both key fields set to empty strings.
            var scope = new macLv01Scope();
            scope.@object = this.CreateMACScopeObject();
            scope.@object.scopeSpecified = false;
            scope.@object.entiteittype = "MAC";
            scope.@object.sleutelGegevensbeheer = string.Empty;
            scope.@object.sleutelVerzendend = string.Empty;

            return scope;
        }

        /// <summary>
        /// Creates the mac scope object.
        /// </summary>
        private MACvraagScope CreateMACScopeObject()
        {
            // The root starts from the full MAC template, owner chain included, and then adds a
            // link back to the establishments.
            var filterCompanyIn = this.CreateMACbasis<MACvraagScope>();

            filterCompanyIn.oefentActiviteitUitIn = new[]
            {
                new MACVESbasis()
                {
                    // Each MAC also asks for the related VES's vestigingsNummer as a nil
                    // placeholder.
                    gerelateerde = new VESbasis { vestigingsNummer = new VestigingsNummere { xsiNilSpecified = true } }
                }
            };

            return filterCompanyIn;
        }
    }
}

/*
 * Sends address searches to a StUF-BG 3.10 web service and maps the answer to a BagQueryResultDto.
 * Query is the only public entry point: when the filter holds at least one condition, it copies
 * the connection settings onto a shared web client. It then builds a tgoLv01 request from four
 * parts: the header, the parameters, the selection made from the filter conditions, and a fixed
 * scope. The request is sent and the response is handed to BagMapper. The Settings property must
 * be assigned before any query with conditions, because the header, the parameters and the client
 * setup all read from it.
 */
namespace Dorneno.Integrations.ExternalData.Provider
{
    using Dorneno.Integrations.ExternalData.Dtos;
    using Dorneno.Integrations.ExternalData.Mappers.StUFBG.v310;
    using Dorneno.Integrations.StUF.BG.v0310;
    using log4net;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// provider implementation for StUFBG version 3.10
    /// </summary>
    internal class Stufbg310BagProvider : IStUFBAGProvider
    {
        /// <summary>
        /// Entity type written into the request header, the selection and the scope, so all three
        /// parts of one request name the same entity.
        /// </summary>
        private const string ENTITYTYPE = "TGO";

        /// <summary>
        /// Log
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Stufbg310BagProvider));

        /// <summary>
        /// web client for communication with StUFBag endpoint
        /// </summary>
        private Stufbag310WebClient stufbagWebClient;

        /// <summary>
        /// settings for StubBagProvider service
        /// </summary>
        internal BAGSettings Settings { get; set; }

        /// <summary>
        /// gets an instance of Stufbag310WebClient
        /// </summary>
        private Stufbag310WebClient StufbagWebClient
        {
            // Creates the client on first access and returns that same instance afterwards, so the
            // values set in Intialize land on the client that later sends the request.
            get
            {
               return stufbagWebClient ?? (stufbagWebClient = new Stufbag310WebClient());
            }
        }

        /// <summary>
        /// returns a collection of bag results from the BAG register
        /// </summary>
        /// <param name="structuredSearchDto">contains the search parameters for a bag search</param>
        /// <returns>a bag request result dto</returns>
        public async Task<BagQueryResultDto> Query(StructuredSearchDto structuredSearchDto)
        {
            // Starts with an empty Bags list, so a caller that sends no conditions gets an empty
            // result rather than null.
            BagQueryResultDto result = new BagQueryResultDto
            {
                Bags = new List<BagDto>()
            };

            // Filter and its Conditions are read without a null check, so both must be set by the
            // caller; an empty condition list skips the web call entirely.
            if (structuredSearchDto.Filter.Conditions.Any())
            {
                Logger.DebugFormat("StUFBAG search started...");

                // Runs on every query, so changes made to Settings between queries reach the
                // shared client before the next request is sent.
                Intialize();

                // Awaits ExecuteQuery without blocking the calling thread. A failure inside
                // ExecuteQuery reaches the caller as the original exception.
                result = await ExecuteQuery(structuredSearchDto);

                Logger.DebugFormat("StUFBAG search completed. Bag found ={0}", result.Bags.Count);
            }
            else
            {
                Logger.Debug($"No filtercondion found. Call to StUFBAG is not sent");
            }

            return result;
        }

        /// <summary>
        /// Initializes the StufbagWebClient, with url and certificate
        /// </summary>
        private void Intialize()
        {
            Logger.DebugFormat("StUFBAG search initialize started...");

            this.StufbagWebClient.Url = this.Settings.Url;
            this.StufbagWebClient.Certificate = this.Settings.Certificate;
            this.StufbagWebClient.ClientCertificatePassword = this.Settings.CertificatePassword;

            Logger.DebugFormat("StUFBAG search initialize Ended...");
        }

        /// <summary>
        /// Executes http query on webserver.
        /// </summary>
        /// <param name="structuredSearchDto"> searc parameters</param>
        /// <returns> bag result</returns>
        private async Task<BagQueryResultDto> ExecuteQuery(StructuredSearchDto structuredSearchDto)
        {
            Logger.DebugFormat("BAG Execute Query Started ");

            tgoLv01 request = new tgoLv01();

            // The four parts are independent of each other; only the header uses caller data (the
            // user name), and only the selection and scope take the search dto.
            request.stuurgegevens = CreateHeaderForRequestMessage(structuredSearchDto.UserName);
            request.parameters = CreateParameters();
            request.gelijk = CreateSearchCriteria(structuredSearchDto);
            request.scope = CreateScope(structuredSearchDto);

            // The response is not checked further here; even a null response is passed on
            // unchanged to BagMapper.ToResult, and the check below only decides whether to log.
            tgoLa01 response = await StufbagWebClient.SendRequest(request);

            if (response != null)
            {
                Logger.Debug($"Response received successfully");
            }

            return BagMapper.ToResult(response);
        }

        /// <summary>
        /// creates the scope of the request message
        /// </summary>
        /// <param name="structuredSearchDto">contains the postal specific data.</param>
        /// <returns>the scope for the request message.</returns>
        private tgoLv01Scope CreateScope(StructuredSearchDto structuredSearchDto)
        {
            Logger.DebugFormat("CreateScope started  ");

            // The scope lists which elements the answer should contain: each element present as an
            // empty nil placeholder asks for that element back, and elements left out are not
            // requested.
            tgoLv01Scope scope = new tgoLv01Scope();

            // Any exception while building the scope is caught and logged at debug level, and the
            // scope built so far is still returned and sent with the request.
            try
            {
                // The asked-for entity inside the scope carries the same entity type as the header
                // and selection.
                scope.@object = new TGOvraagScope();

                scope.@object.entiteittype = ENTITYTYPE;

                scope.@object.identificatie = new ObjectNummeringe()
                {
                    xsiNilSpecified = true
                };

                // Combines metagegeven with noValue geenWaarde and a nil marker, so the element is
                // sent as a request for this metadata without a value of its own.
                scope.@object.authentiek = new Authentiek()
                {
                    metagegeven = true,
                    noValue = NoValue.geenWaarde,
                    xsiNilSpecified = true
                };

                // Typering is requested without a value; in the selection it is given the value
                // Adres instead.
                scope.@object.typering = new TyperingTGOe()
                {
                    xsiNilSpecified = true,
                    noValue = NoValue.geenWaarde
                };

                scope.@object.adresAanduidingGrp = new AdrGrpbasis();

                // Items and ItemsElementName are parallel arrays used by the XML serializer to
                // pick each item's element name: index 0 becomes adresseerbaarObjectIdentificatie
                // and index 1 becomes nummerAanduidingIdentificatie. Both arrays must keep the
                // same length and order.
                scope.@object.adresAanduidingGrp.Items = new ObjectNummeringe[] {
                    new ObjectNummeringe() { xsiNilSpecified =true, noValue = NoValue.geenWaarde },
                    new ObjectNummeringe() { xsiNilSpecified =true, noValue = NoValue.geenWaarde },
                };

                scope.@object.adresAanduidingGrp.ItemsElementName = new ItemsChoiceType[]
                {
                    ItemsChoiceType.adresseerbaarObjectIdentificatie,
                    ItemsChoiceType.nummerAanduidingIdentificatie
                };

                // ValueSpecified false keeps the serializer from writing a value, so only the nil
                // placeholder is sent.
                scope.@object.adresAanduidingGrp.typering = new TyperingAdrTGOe()
                {
                    xsiNilSpecified = true,
                    ValueSpecified = false
                };

                scope.@object.adresAanduidingGrp.wplidentificatie = new WoonplaatsCoderinge() { xsiNilSpecified = true };
                scope.@object.adresAanduidingGrp.wplwoonplaatsNaam = new WoonplaatsNaame() { xsiNilSpecified = true };

                // The residence the address lies in is requested as a nested group with its own
                // code and name placeholders, separate from the wpl fields directly above.
                scope.@object.adresAanduidingGrp.aoawoonplaatsWaarinGelegen = new WoonplaatsWaarinGelegenGrp()
                {
                    wplidentificatie = new WoonplaatsCoderinge() { xsiNilSpecified = true },
                    wplwoonplaatsNaam = new NaamgevingObjecte() { xsiNilSpecified = true }
                };

                scope.@object.adresAanduidingGrp.goridentificatie = new ObjectNummeringe() { xsiNilSpecified = true };

                scope.@object.adresAanduidingGrp.opridentificatie = new ObjectNummeringe() { xsiNilSpecified = true };
                scope.@object.adresAanduidingGrp.goropenbareRuimteNaam = new NaamgevingObjecte() { xsiNilSpecified = true };
                scope.@object.adresAanduidingGrp.gorstraatnaam = new Straatnaame() { xsiNilSpecified = true };
                scope.@object.adresAanduidingGrp.aoapostcode = new Postcodee() { xsiNilSpecified = true };
                scope.@object.adresAanduidingGrp.aoahuisnummer = new Huisnummeringe() { xsiNilSpecified = true };
                scope.@object.adresAanduidingGrp.aoahuisletter = new Huisletteringe() { xsiNilSpecified = true };
                scope.@object.adresAanduidingGrp.aoahuisnummertoevoeging = new Huisnummertoevoeginge() { xsiNilSpecified = true };
                scope.@object.adresAanduidingGrp.ogolocatieAanduiding = new LocatieOmschrijvinge() { xsiNilSpecified = true };
                scope.@object.brtbuurtCode = new BuurtCodee() { xsiNilSpecified = true };
                scope.@object.brtbuurtNaam = new BuurtNaame() { xsiNilSpecified = true };
                scope.@object.gemgemeenteCode = new Gemeentecoderinge() { xsiNilSpecified = true };
                scope.@object.gemgemeenteNaam = new Gemeentenaame() { xsiNilSpecified = true };
                scope.@object.wykwijkCode = new WijkCodee() { xsiNilSpecified = true };
                scope.@object.wykwijkNaam = new WijkNaame() { xsiNilSpecified = true };
                scope.@object.gbopuntGeometrie = new GeometriePunte() { xsiNilSpecified = true };
                scope.@object.vlakGeometrie = new GeometrieVlake() { xsiNilSpecified = true };
                scope.@object.type = new TypeOGOofOTRe() { xsiNilSpecified = true };
                scope.@object.vbosoortWoonobject = new SoortWoonobjecte { noValue = NoValue.geenWaarde, xsiNilSpecified = true };
                // Repeating elements are requested through a one-element array holding a single
                // nil placeholder.
                scope.@object.gbobouwkundigeBestemming = new BouwkundigeBestemminge[] { new BouwkundigeBestemminge { xsiNilSpecified = true } };
                scope.@object.gebruiksdoel = new Gebruiksdoeleindene[] { new Gebruiksdoeleindene { xsiNilSpecified = true } };
                scope.@object.gbobrutoInhoud = new Maateenheid6e { xsiNilSpecified = true };
                scope.@object.gbooppervlakte = new Maateenheid6e() { xsiNilSpecified = true };
                scope.@object.gboinwinningswijzeOppervlakte = new InwinningswijzeOppervlaktee() { xsiNilSpecified = true };
                scope.@object.ogobouwjaar = new Jaare() { xsiNilSpecified = true };
                // All three building-floor fields use ValueSpecified false, so no default numeric
                // value is written alongside the nil marker.
                scope.@object.vbolaagsteBouwlaag = new Bouwlaage() { xsiNilSpecified = true, ValueSpecified = false };
                scope.@object.vbohoogsteBouwlaag = new Bouwlaage() { xsiNilSpecified = true, ValueSpecified = false };
                scope.@object.vbotoegangBouwlaag = new Bouwlaage() { xsiNilSpecified = true, ValueSpecified = false };
                scope.@object.vboaantalKamers = new Maateenheid2e() { xsiNilSpecified = true };
                scope.@object.vboontsluitingVerdieping = new OntsluitingVerdiepinge() { xsiNilSpecified = true };
                scope.@object.aotstatus = new StatusTGOe() { xsiNilSpecified = true, ValueSpecified = false };
                scope.@object.gbostatusVoortgangBouw = new StatusVoortgangBouwe() { noValue = NoValue.geenWaarde, xsiNilSpecified = true };
                scope.@object.aotgeconstateerd = new Indicatiee() { noValue = NoValue.geenWaarde, xsiNilSpecified = true };
                scope.@object.inOnderzoek = new InOnderzoekTGObasis() { ValueSpecified = false, xsiNilSpecified = true };
                // The source document is requested as a group of two nil placeholders, one for its
                // identifier and one for its date; the same pattern repeats for the related
                // building below.
                scope.@object.brondocument = new Brondocument { identificatie = new DocumentNummeringe { xsiNilSpecified = true }, datum = new Datume { noValue = NoValue.geenWaarde, xsiNilSpecified = true } };
                scope.@object.ingangsdatumObject = new DatumMetIndicator { noValue = NoValue.geenWaarde, xsiNilSpecified = true };
                scope.@object.einddatumObject = new DatumMetIndicator { noValue = NoValue.geenWaarde, xsiNilSpecified = true };
                // Validity is requested as begin and end placeholders; the registration timestamp
                // on the next line is a separate element.
                scope.@object.tijdvakGeldigheid = new TijdvakGeldigheid { beginGeldigheid = new TijdstipMetIndicator { xsiNilSpecified = true }, eindGeldigheid = new TijdstipMetIndicator { xsiNilSpecified = true } };
                scope.@object.tijdstipRegistratie = new Tijdstipe { xsiNilSpecified = true };

                // Requests the relation to the related building as a nested scope: the relation
                // entity VBOPND carries its own document, relation period, validity and
                // registration placeholders, and its gerelateerde part lists the building fields
                // wanted for each result.
                scope.@object.vbomaaktDeelUitVan = new TGOPNDbasis[]
                    {
                        new TGOPNDbasis
                        {
                            entiteittype = "VBOPND",
                            gerelateerde = new PNDbasis
                            {
                                entiteittype = "PND",
                                identificatie = new ObjectNummeringe { xsiNilSpecified=true},
                                brtbuurtCode = new BuurtCodee() { xsiNilSpecified=true},
                                brtbuurtNaam = new BuurtNaame() { xsiNilSpecified = true },
                                gemgemeenteCode = new Gemeentecoderinge() { xsiNilSpecified=true},
                                gemgemeenteNaam = new Gemeentenaame() { xsiNilSpecified=true},
                                wykwijkCode = new WijkCodee(){xsiNilSpecified=true},
                                wykwijkNaam = new WijkNaame() { xsiNilSpecified=true},
                                geometrie = new GeometrieVlake() { xsiNilSpecified=true},
                                inwinningswijzeGeometrieBovenaanzicht = new InwinningswijzeGeometriee() { noValue=NoValue.geenWaarde, xsiNilSpecified=true },
                                inwinningswijzeGeometrieMaaiveld = new InwinningswijzeGeometriee() { noValue = NoValue.geenWaarde, xsiNilSpecified = true },
                                bouwjaar = new Jaare() { xsiNilSpecified=true},
                                oppervlakte = new Maateenheid6e() { xsiNilSpecified=true},
                                brutoInhoud = new Maateenheid6e() { xsiNilSpecified=true},
                                laagsteBouwlaag = new Bouwlaage(){ xsiNilSpecified=true, ValueSpecified=false},
                                hoogsteBouwlaag = new Bouwlaage() { xsiNilSpecified = true, ValueSpecified = false },
                                relatieveHoogteligging = new RelatieveHoogteligginge() { xsiNilSpecified = true, ValueSpecified = false },
                                status = new StatusPande() { xsiNilSpecified = true, ValueSpecified = false },
                                statusVoortgangBouw = new StatusVoortgangBouwe() { noValue = NoValue.geenWaarde, xsiNilSpecified = true },
                                geconstateerd = new Indicatiee() { noValue = NoValue.geenWaarde, xsiNilSpecified = true },
                                inOnderzoek = new InOnderzoekPNDbasis() { ValueSpecified=false, xsiNilSpecified=true},
                                brondocument = new Brondocument { identificatie = new DocumentNummeringe { xsiNilSpecified = true }, datum = new Datume { noValue = NoValue.geenWaarde, xsiNilSpecified = true } },
                                ingangsdatumObject = new DatumMetIndicator { noValue = NoValue.geenWaarde, xsiNilSpecified = true },
                                einddatumObject = new DatumMetIndicator { noValue = NoValue.geenWaarde, xsiNilSpecified = true },
                                tijdvakGeldigheid = new TijdvakGeldigheid { beginGeldigheid = new TijdstipMetIndicator { xsiNilSpecified = true }, eindGeldigheid = new TijdstipMetIndicator { xsiNilSpecified = true } },
                                tijdstipRegistratie = new Tijdstipe { xsiNilSpecified = true }
                            },
                            brondocument = new Brondocument { identificatie = new DocumentNummeringe { xsiNilSpecified = true }, datum =new Datume { noValue = NoValue.geenWaarde, xsiNilSpecified = true } },
                            tijdvakRelatie = new TijdvakRelatie { beginRelatie = new TijdstipMetIndicator { xsiNilSpecified = true }, eindRelatie = new TijdstipMetIndicator { xsiNilSpecified = true } },
                            tijdvakGeldigheid = new TijdvakGeldigheid { beginGeldigheid = new TijdstipMetIndicator { xsiNilSpecified = true }, eindGeldigheid = new TijdstipMetIndicator { xsiNilSpecified = true } },
                            tijdstipRegistratie = new Tijdstipe { xsiNilSpecified = true }
                        }
                    };
            }
            catch (Exception exception)
            {
                Logger.DebugFormat(" Exception  message {0}", exception.Message);
                Logger.DebugFormat(" Exception internal message {0}", exception.InnerException.Message);
            }

            Logger.DebugFormat("CreateScope Ended  ");

            return scope;
        }

        /// <summary>
        /// Creates the search criteria for a bag request search
        /// </summary>
        /// <param name="structuredSearchDto">the Structured search data object</param>
        /// <returns>TGOvraagSelectie object</returns>
        private TGOvraagSelectie CreateSearchCriteria(StructuredSearchDto structuredSearchDto)
        {
            Logger.DebugFormat("CreateSearchCriteria started  ");

            // The selection always filters on typering Adres, and conditions are then added on top
            // of that base.
            TGOvraagSelectie searchCriteria = new TGOvraagSelectie();

            searchCriteria.entiteittype = ENTITYTYPE;

            searchCriteria.typering = new TyperingTGOe();
            searchCriteria.typering.Value = TyperingTGO.Adres;
            searchCriteria.typering.exactSpecified = true;

            // Set only by address conditions; Identification goes onto the selection itself and
            // does not count.
            bool containsAddressCriteria = false;

            // Collects all address conditions into one group; every setter replaces its element,
            // so a repeated condition name keeps only the last value.
            AdrGrpbasis addrGroupObj = new AdrGrpbasis();

            // Each condition with one of the names below must be a StringFilterCondition, or the
            // cast throws InvalidCastException; conditions with any other name are ignored without
            // logging beyond the debug line.
            foreach (FilterCondition searchData in structuredSearchDto.Filter.Conditions)
            {
                Logger.DebugFormat("Search condition : {0}", searchData.Name);
                switch (searchData.Name)
                {
                    case "Zipcode":
                        // Example: a Zipcode value of "12 34" is stored as "1234" with an inexact
                        // match, and the address group is kept in the selection.
                        SetZipCode(addrGroupObj, ((StringFilterCondition)searchData).Value);
                        containsAddressCriteria = true;
                        break;

                    case "StreetName":
                        SetStreetName(addrGroupObj, ((StringFilterCondition)searchData).Value);
                        containsAddressCriteria = true;
                        break;

                    case "HouseNumber":
                        SetHouseNumber(addrGroupObj, ((StringFilterCondition)searchData).Value);
                        containsAddressCriteria = true;
                        break;

                    case "City":
                        SetCity(addrGroupObj, ((StringFilterCondition)searchData).Value);
                        containsAddressCriteria = true;
                        break;

                    case "Identification":
                        // Sets the object number on the selection itself, not inside the address
                        // group, so a search with only Identification sends no address group.
                        SetIdentification(searchCriteria, ((StringFilterCondition)searchData).Value);
                        break;

                    case "HouseLetter":
                        SetHouseLetter(addrGroupObj, ((StringFilterCondition)searchData).Value);
                        containsAddressCriteria = true;
                        break;

                    case "HouseNumberAddition":
                        SetHouseNumberAddition(addrGroupObj, ((StringFilterCondition)searchData).Value);
                        containsAddressCriteria = true;
                        break;
                }
            }

            // The group is attached first and removed again below when no address condition was
            // seen, so an empty address group is never sent.
            searchCriteria.adresAanduidingGrp = addrGroupObj;

            if (!containsAddressCriteria)
            {
                searchCriteria.adresAanduidingGrp = null;
            }

            Logger.DebugFormat("CreateSearchCriteria Ended  ");

            return searchCriteria;
        }

        /// <summary>
        /// sets the house number addition component of the addr searchcriteria object
        /// </summary>
        /// <param name="adrSearchObj">the addr  searchcriteria object.</param>     
        /// <param name="value">the value of the component</param>
        private void SetHouseNumberAddition(AdrGrpbasis adrSearchObj, string value)
        {           
            // exact false with exactSpecified true makes the serializer write the exact attribute
            // explicitly as false, asking for a non-exact match on the addition.
            adrSearchObj.aoahuisnummertoevoeging = new Huisnummertoevoeginge() { Value = value, exact = false, exactSpecified = true };
        }

        /// <summary>
        /// sets the house letter component of the addr searchcriteria object
        /// </summary>
        /// <param name="adrSearchObj">the addr  searchcriteria object.</param>
        /// <param name="value">the value of the component</param>
        private void SetHouseLetter(AdrGrpbasis adrSearchObj, string value)
        {                    
            adrSearchObj.aoahuisletter = new Huisletteringe() { Value = value, exact = false, exactSpecified = true }; 
        }

        /// <summary>
        /// sets the city name component of the addr searchcriteria object
        /// </summary>
        /// <param name="adrSearchObj">the addr  searchcriteria object.</param>
        /// <param name="value">the value of the component</param>
        private void SetCity(AdrGrpbasis adrSearchObj, string value)
        {
            // City is matched on the residence name in the address group, with the exact flag
            // written as false.
            adrSearchObj.wplwoonplaatsNaam = new WoonplaatsNaame();
            adrSearchObj.wplwoonplaatsNaam.Value = value;
            adrSearchObj.wplwoonplaatsNaam.exact = false;
            adrSearchObj.wplwoonplaatsNaam.exactSpecified = true;
        }

        /// <summary>
        /// sets the house number component of the addr searchcriteria object
        /// </summary>
        /// <param name="adrSearchObj">the addr  searchcriteria object.</param>
        /// <param name="value">the value of the component</param>
        private void SetHouseNumber(AdrGrpbasis adrSearchObj, string value)
        {
            // House number is the only address field matched exactly; the other address fields are
            // written with exact false.
            adrSearchObj.aoahuisnummer = new Huisnummeringe();
            adrSearchObj.aoahuisnummer.Value = value;
            adrSearchObj.aoahuisnummer.exact = true;
            adrSearchObj.aoahuisnummer.exactSpecified = true;
        }

        /// <summary>
        /// sets the street name component of the searchcriteria object
        /// </summary>
        /// <param name="adrSearchObj">the addr  searchcriteria object.</param>
        /// <param name="value">the value of the component</param>
        private void SetStreetName(AdrGrpbasis adrSearchObj, string value)
        {
            // Street name is matched on the public space name element, not on the gorstraatnaam
            // element that the scope also requests.
            adrSearchObj.goropenbareRuimteNaam = new NaamgevingObjecte();
            adrSearchObj.goropenbareRuimteNaam.Value = value;
            adrSearchObj.goropenbareRuimteNaam.exact = false;
            adrSearchObj.goropenbareRuimteNaam.exactSpecified = true;
        }

        /// <summary>
        /// sets the zipcode value of the searchcriteria object
        /// </summary>
        /// <param name="searchCriteria">the specific search criteria.</param>
        /// <param name="value">the value of the component</param>
        private void SetZipCode(AdrGrpbasis searchCriteria, string value)
        {
            searchCriteria.aoapostcode = new Postcodee();
            // Only plain spaces are removed before the value is sent; other whitespace and letter
            // case are left unchanged.
            searchCriteria.aoapostcode.Value = value.Replace(" ", string.Empty);
            searchCriteria.aoapostcode.exact = false;
            searchCriteria.aoapostcode.exactSpecified = true;
        }

        /// <summary>
        /// Sets the identification number search criteria of the TGOvraagSelectie object
        /// </summary>
        /// <param name="searchCriteria">the object for which the object nummer is set</param>
        /// <param name="value">the value of the object nummer</param>
        private void SetIdentification(TGOvraagSelectie searchCriteria, string value)
        {
            // Identification is matched exactly, like the house number.
            searchCriteria.identificatie = new ObjectNummeringe() { Value = value, exactSpecified = true, exact = true };
        }

        /// <summary>
        /// creates the search parameters.
        /// </summary>
        /// <returns>the paramter data.</returns>
        private TGOparametersVraagSynchroon CreateParameters()
        {
            Logger.DebugFormat("CreateParameters started  ");
            // Settings.MaximumSearchResults is formatted with the invariant culture, so the count
            // is sent as plain digits regardless of the server locale.
            TGOparametersVraagSynchroon parameters = new TGOparametersVraagSynchroon
            {
                sortering = "02",
                indicatorVervolgvraag = false,
                indicatorVervolgvraagSpecified = true,
                maximumAantal = this.Settings.MaximumSearchResults.ToString(CultureInfo.InvariantCulture),
                indicatorAfnemerIndicatie = false,
                indicatorAantal = true,
            };
            Logger.DebugFormat("CreateParameters Ended  ");
            return parameters;
        }

        /// <summary>
        /// Build the stuurgegevens header of the request message.
        /// </summary>
        /// <param name="userName">the user name for the impersonation.</param>
        /// <returns>the data for the header of the message.</returns>
        private TGOStuurgegevensLv01 CreateHeaderForRequestMessage(string userName)
        {
            Logger.DebugFormat("CreateHeaderForRequestMessage started  ");
            // tijdstipBericht uses local time as a 17-digit string, year down to milliseconds with
            // no separators, and referentienummer is a fresh GUID for each request.
            TGOStuurgegevensLv01 stuurgegevens = new TGOStuurgegevensLv01()
            {
                berichtcode = Berichtcode.Lv01,
                entiteittype = ENTITYTYPE,
                tijdstipBericht = DateTime.Now.ToString("yyyyMMddHHmmssfff"),
                referentienummer = Guid.NewGuid().ToString()
            };

            Systeem sender = new Systeem()
            {
                applicatie = this.Settings.SenderApplication,
                organisatie = this.Settings.SenderOrganization,
            };

            // The caller's user name is sent as the sending user only when impersonation is
            // enabled; otherwise the userName argument is ignored.
            if (this.Settings.UseImpersonation)
            {
                sender.gebruiker = userName;
            }

            stuurgegevens.zender = sender;

            // The receiver is read entirely from settings, so every request goes to the same
            // configured application and organization.
            Systeem receiver = new Systeem()
            {
                applicatie = this.Settings.RecipientApplication,
                organisatie = this.Settings.RecipientOrganization,
            };

            stuurgegevens.ontvanger = receiver;
            Logger.DebugFormat("CreateHeaderForRequestMessage Ended  ");

            return stuurgegevens;
        }
    }
}

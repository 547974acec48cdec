/*
 * Builds a StUF-BG v0310 person query (npsLv01), sends it through the web client and maps the
 * npsLa01 answer into a PersonQueryResultDto. ExecuteQuery puts together four independent parts: a
 * header, fixed paging parameters, selection criteria taken from the search dto's filter
 * conditions, and a scope listing the fields to return. The scope always holds the common person
 * fields and, only for BSN searches, extra related sections that Settings switches on one by one.
 * The web client is created on first use, and that one instance is both handed to the base class
 * and used for sending. SearchOnPartnerSurname rewrites the last-name condition into a
 * partner-last-name condition, runs the same ExecuteQuery path and then drops persons by their
 * name-use indication.
 */
namespace Dorneno.Integrations.ExternalData.Provider
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Threading.Tasks;
    using Dorneno.Integrations.Common.Extensions;
    using Dtos;
    using ExternalData.Common;
    using log4net;
    using Mappers.StUFBG.v310;
    using StUF.BG.v0310;

    /// <summary>
    /// Represents the STUFBG v0310 citizen provider.
    /// </summary>
    public partial class Stufbg310CitizenProvider : StUFCitizenProviderBase
    {
        /// <summary>
        /// The entity type
        /// </summary>
        private const string ENTITYTYPE = "NPS";

        /// <summary>
        /// The logger
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Stufbg310CitizenProvider));

        /// <summary>
        /// The stufbg web client
        /// </summary>
        private Stufbg310WebClient stufbgWebClient;

        /// <summary>
        /// Gets the stufbg web client.
        /// </summary>
        /// <value>
        /// The stufbg web client.
        /// </value>
        private Stufbg310WebClient StufbgWebClient
        {
            get
            {
                // The client is created on the first read of this property and kept in the backing
                // field. Every later read returns that same instance, so InitializeClient and
                // ExecuteQuery both work with one client per provider object. Nothing in this
                // class ever replaces or disposes it.
                return this.stufbgWebClient ?? (this.stufbgWebClient = new Stufbg310WebClient());
            }
        }

        /// <summary>
        /// Initializes the client.
        /// </summary>
        /// <returns>Returns the StUF-BG web client.</returns>
        protected override StUFWebClientBase InitializeClient()
        {
            // Hands the base class the lazily created client from StufbgWebClient, so the base
            // class and this class's ExecuteQuery share one object rather than holding two
            // separate clients.
            return this.StufbgWebClient;
        }

        /// <summary>
        /// Execute request.
        /// </summary>
        /// <param name="structuredSearchDto">Citizen structured search dto.</param>
        /// <returns>The result of search query.</returns>
        protected override async Task<PersonQueryResultDto> ExecuteQuery(
            StructuredSearchDto structuredSearchDto)
        {
            // Prepare request message (request and header objects).
            npsLv01 request = new npsLv01();
            // Each builder returns newly created objects, so no state carries over from one query
            // to the next. The header depends on settings plus the dto's user name and receiver
            // administration, and the parameters on settings only. The selection (gelijk) is built
            // from the filter conditions, and the scope from those conditions plus the Enable
            // settings.
            request.stuurgegevens = this.CreateHeaderForRequestMessage(structuredSearchDto);
            request.parameters = this.CreateParameters();
            request.gelijk = this.CreateSearchCriteria(structuredSearchDto);
            request.scope = this.CreateScope(structuredSearchDto);
            // The request is awaited here, and nothing in this method catches exceptions, so any
            // exception from sending reaches the caller of ExecuteQuery unchanged.
            npsLa01 response = await this.StufbgWebClient.SendRequest(request);

            // A null response only skips this debug message. It is still passed to the mapper on
            // the next step.
            if (response != null) Logger.Debug("Response received successfully");

            PersonQueryResultDto result = PersonMapper.ToResult(response);

            // The null-conditional chain copies the sender application only when the response, its
            // stuurgegevens and its zender all exist. A zender whose applicatie is null gives an
            // empty string rather than null. When the chain breaks, SenderApplication keeps
            // whatever value the mapper produced.
            if (response?.stuurgegevens?.zender != null)
            {
                result.SenderApplication = response.stuurgegevens.zender.applicatie ?? string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Creates the header of the request message.
        /// </summary>
        /// <param name="structuredSearchDto">The structured search dto.</param>
        /// <returns>
        /// The header of the request.
        /// </returns>
        private NPSStuurgegevensLv01 CreateHeaderForRequestMessage(StructuredSearchDto structuredSearchDto)
        {
            // The header is an Lv01 message for entity type NPS. tijdstipBericht is local time as
            // 17 digits: a four-digit year, then two digits each for month, day, 24-hour hour,
            // minute and second, then three digits for milliseconds. referentienummer is a new
            // GUID on every call, in its default 36-character hyphenated form, so no two requests
            // share a reference. The sender application and organisation come from Settings.
            NPSStuurgegevensLv01 requestHeader = new NPSStuurgegevensLv01 
            { 
                berichtcode = Berichtcode.Lv01, 
                entiteittype = ENTITYTYPE, 
                tijdstipBericht = DateTime.Now.ToString("yyyyMMddHHmmssfff"), 
                referentienummer = Guid.NewGuid().ToString(),
                zender = new Systeem()
                             {
                                 applicatie = Settings.SenderApplication,
                                 organisatie = Settings.SenderOrganization
                             }
            };
            // The requesting user's name goes into the sender only when impersonation is switched
            // on. Otherwise gebruiker stays unset and the request names only the configured
            // application and organisation.
            if (Settings.UseImpersonation)
            {
                requestHeader.zender.gebruiker = structuredSearchDto.UserName;
            }

            // The receiver application and organisation always come from Settings. The only
            // per-request part of the receiver is the optional administration set below.
            requestHeader.ontvanger = new Systeem()
                                          {
                                              applicatie = Settings.RecipientApplication,
                                              organisatie = Settings.RecipientOrganization
                                          };

            // Both null and an empty string skip this step and leave administratie unset, so an
            // empty administration is never sent.
            if (!string.IsNullOrEmpty(structuredSearchDto.ReceiverAdministration))
            {
                requestHeader.ontvanger.administratie = structuredSearchDto.ReceiverAdministration;
            }
            return requestHeader;
        }

        /// <summary>
        /// Creates the parameters of the request message.
        /// </summary>
        /// <returns>The parameters with the maximum amount of search results.</returns>
        private NPSparametersVraagSynchroon CreateParameters()
        {
            // The parameters are identical for every query except maximumAantal.
            // indicatorVervolgvraagSpecified is set so that the false value of
            // indicatorVervolgvraag is actually written; under the XmlSerializer Specified
            // pattern, a false flag would leave the element out. The maximum is formatted with the
            // invariant culture, so its digits do not depend on the thread culture.
            NPSparametersVraagSynchroon parameters = new NPSparametersVraagSynchroon
            {
                sortering = "01",
                indicatorVervolgvraag = false,
                indicatorVervolgvraagSpecified = true,
                maximumAantal = Settings.MaximumSearchResults.ToString(CultureInfo.InvariantCulture),
                indicatorAfnemerIndicatie = false,
                indicatorAantal = true
            };

            return parameters;
        }

        /// <summary>
        /// Creates the scope.
        /// </summary>
        /// <param name="structuredSearchDto">The structured search dto.</param>
        /// <returns>The scope of the request message.</returns>
        private npsLv01Scope CreateScope(StructuredSearchDto structuredSearchDto)
        {
            // The common person fields from CreateCommonObject are always requested. The optional
            // builders below only add sections to this same object, so they must run after it has
            // been created.
            npsLv01Scope npsLv01Scope = new npsLv01Scope();
            npsLv01Scope.@object = CreateCommonObject();

            // string.Compare with ignoreCase set to true makes the match case-insensitive, so a
            // condition named with the BSN key in any letter case counts. The search counts as a
            // BSN search as soon as at least one condition has that name, whatever its value and
            // whatever other conditions are present.
            var isBsnSearch = structuredSearchDto.Filter.Conditions.Any(
                f =>
                string.Compare(f.Name, FilterKeyName.BsnNumber, true)
                ==
                0);

            Logger.DebugFormat("IsBsnSearch: {0}", isBsnSearch);

            // Only BSN searches get the extended, children, parents, partner, travel document and
            // nationality sections. A name or address search always gets just the common fields,
            // whatever the Enable settings say. Each setting is checked on its own, so any
            // combination of sections can end up in one scope.
            if (isBsnSearch)
            {
                if (Settings.EnableExtendedDataSearch) CreateExtendedSearch(npsLv01Scope);
                if (Settings.EnableRelatedChildrenSearch) CreateChildrenObject(npsLv01Scope);
                if (Settings.EnableRelatedParentsSearch) CreateParentObject(npsLv01Scope);
                if (Settings.EnableRelatedPartnersSearch) CreatePartnerObject(npsLv01Scope);
                if (Settings.EnableRelatedTravelDocumentsSearch) CreateTravelDocumentsSearch(npsLv01Scope);
                if (Settings.EnableNationalitySearch && isBsnSearch)
                {
                    CreateNationalityObject(npsLv01Scope);
                }
            }
            // These four assignments run for every scope, BSN search or not. They come after the
            // optional builders, so they apply to the final object. The entity type is NPS and
            // both keys are empty strings.
            npsLv01Scope.@object.scopeSpecified = false;
            npsLv01Scope.@object.entiteittype = ENTITYTYPE;
            npsLv01Scope.@object.sleutelGegevensbeheer = string.Empty;
            npsLv01Scope.@object.sleutelVerzendend = string.Empty;

            return npsLv01Scope;
        }

        /// <summary>
        /// Creates the travel documents data search for search object.
        /// </summary>
        /// <param name="npsLv01Scope">The scope</param>
        private void CreateTravelDocumentsSearch(npsLv01Scope npsLv01Scope)
        {
            // Adds one holder-of relation (NPSRSDHDR) whose related RSD entry lists the travel
            // document fields to return. Each field is an empty element flagged with
            // xsiNilSpecified; the three dates and the inhouding indication also carry
            // NoValue.Item3. inOnderzoek additionally sets metagegeven to true together with its
            // Specified flag, so that value is serialized. Any earlier ingisHouderVan array is
            // replaced.
            NPSvraagScope scope = npsLv01Scope.@object;
            scope.ingisHouderVan = new NPSRSDHDRbasis[]
                             {
                                 new NPSRSDHDRbasis
                                 {
                                     entiteittype = "NPSRSDHDR",
                                     gerelateerde = new RSDbasis
                                                        {
                                                            entiteittype = "RSD",
                                                            rdscode = new ReisdocumentSoortCodee{xsiNilSpecified = true},
                                                            nummer = new Reisdocumentnummere { xsiNilSpecified = true},
                                                            datumUitgifte = new DatumMetIndicator{xsiNilSpecified = true, noValue = NoValue.Item3},
                                                            autoriteitUitgifte =  new ReisdocumentAutoriteite {xsiNilSpecified = true},
                                                            einddatumGeldigheid = new DatumMetIndicator{xsiNilSpecified = true, noValue = NoValue.Item3},
                                                            datumInhoudingVermissing = new DatumMetIndicator { xsiNilSpecified = true, noValue = NoValue.Item3},
                                                            aanduidingInhoudingVermissing = new AanduidingInhoudingVermissinge {xsiNilSpecified = true, noValue = NoValue.Item3},
                                                            lengteHouder = new ReisdocumentLengteHoudere {xsiNilSpecified = true },
                                                            inOnderzoek = new StatusMetagegevenNoValue
                                                                              {
                                                                                  xsiNilSpecified = true,
                                                                                  metagegevenSpecified = true,
                                                                                  metagegeven = true,
                                                                              },
                                                            tijdstipRegistratie = new Tijdstipe {xsiNilSpecified = true }
                                                        }
                                 }
                             };
        }

        /// <summary>
        /// Creates the extended data search for search object.
        /// </summary>
        /// <param name="npsLv01Scope">The scope.</param>
        private void CreateExtendedSearch(npsLv01Scope npsLv01Scope)
        {
            Logger.Debug("Creating extended search scope object");

            // Adds three sections to the existing scope object: the origin address, the curatele
            // register indication and the inpverblijftIn relation from CreateVerblijftIn.
            // npsLv01Scope.@object must already be filled by CreateCommonObject; with a null
            // object these assignments throw NullReferenceException.
            npsLv01Scope.@object.inpadresHerkomst = new AdresHerkomste
                                                         {
                                                             noValue = NoValue.Item3,
                                                             xsiNilSpecified = true
                                                         };
            npsLv01Scope.@object.ingindicatieCurateleRegister = new IndicatieCuratelee
                                                                    {
                                                                        noValue = NoValue.Item3,
                                                                        xsiNilSpecified = true
                                                                    };
            npsLv01Scope.@object.inpverblijftIn = CreateVerblijftIn();
        }

        /// <summary>
        /// Creates the data search for children object.
        /// </summary>
        /// <param name="npsLv01Scope">The scope.</param>
        private void CreateChildrenObject(npsLv01Scope npsLv01Scope)
        {
            // Requests children through one NPSNPSKND relation entry whose related person gets the
            // reduced field list from CreateGerelateerde. That method builds new objects on every
            // call, so this entry shares nothing with the parent or partner entries.
            npsLv01Scope.@object.inpheeftAlsKinderen = new[]
                                                  {
                                                      new NPSNPSKNDbasis
                                                          {
                                                              entiteittype = "NPSNPSKND",
                                                              gerelateerde = CreateGerelateerde(ENTITYTYPE)
                                                          }
                                                  };
        }

        /// <summary>
        /// Creates the data search for parent object.
        /// </summary>
        /// <param name="npsLv01Scope">The scope.</param>
        private void CreateParentObject(npsLv01Scope npsLv01Scope)
        {
            // Same shape as the children relation, with entity type NPSNPSOUD. It also gets its
            // own CreateGerelateerde object, so later changes to other relations do not reach it.
            npsLv01Scope.@object.inpheeftAlsOuders = new[]
                                                  {
                                                      new NPSNPSOUDbasis
                                                          {
                                                              entiteittype = "NPSNPSOUD",
                                                              gerelateerde = CreateGerelateerde(ENTITYTYPE)
                                                          }
                                                  };
        }

        /// <summary>
        /// Creates the data search for partner Object.
        /// </summary>
        /// <param name="npsLv01Scope">The scope.</param>
        private void CreatePartnerObject(npsLv01Scope npsLv01Scope)
        {
            // The partner relation (NPSNPSHUW) adds the marriage start and end dates,
            // datumSluiting and datumOntbinding, each an empty element with NoValue.Item3 and
            // xsiNilSpecified, on top of the related-person fields.
            npsLv01Scope.@object.inpheeftAlsEchtgenootPartner = new[]
                                                                    {
                                                                        new NPSNPSHUWbasis
                                                                            {
                                                                                entiteittype = "NPSNPSHUW",
                                                                                gerelateerde = CreateGerelateerde(ENTITYTYPE),
                                                                                datumSluiting = new DatumMetIndicator
                                                                                                    {
                                                                                                        noValue = NoValue.Item3,
                                                                                                        xsiNilSpecified = true
                                                                                                    },
                                                                                datumOntbinding = new DatumMetIndicator
                                                                                                      {
                                                                                                          noValue = NoValue.Item3,
                                                                                                          xsiNilSpecified = true
                                                                                                      }
                                                                            }
                                                                    };
            // Removes the birth date that CreateGerelateerde put on the related partner, so the
            // partner's birth date is not requested. Because each CreateGerelateerde call returns
            // its own object, the children and parents entries keep their geboortedatum.
            npsLv01Scope.@object.inpheeftAlsEchtgenootPartner[0].gerelateerde.geboortedatum = null;
        }

        /// <summary>
        /// CreateNationalityObject.
        /// </summary>
        /// <param name="npsLv01Scope">The scope.</param>
        private void CreateNationalityObject(npsLv01Scope npsLv01Scope)
        {
            // Builds a one-element nationality array step by step. Unlike most scope fields, the
            // description sets noValue to Item2 with noValueSpecified rather than using
            // xsiNilSpecified. The NPSNATbasis entry gets no entiteittype here.
            npsLv01Scope.@object.inpheeftAlsNationaliteit = new NPSNATbasis[1];
            npsLv01Scope.@object.inpheeftAlsNationaliteit[0] = new NPSNATbasis();
            npsLv01Scope.@object.inpheeftAlsNationaliteit[0].gerelateerde = new NATtabel();
            npsLv01Scope.@object.inpheeftAlsNationaliteit[0].gerelateerde.omschrijving =
                new NationaliteitOmschrijvinge();
            npsLv01Scope.@object.inpheeftAlsNationaliteit[0].gerelateerde.omschrijving.noValue = NoValue.Item2;
            npsLv01Scope.@object.inpheeftAlsNationaliteit[0].gerelateerde.omschrijving.noValueSpecified = true;
        }

        /// <summary>
        /// Create common search parameter.
        /// </summary>
        /// <returns>The scope.</returns>
        private NPSvraagScope CreateCommonObject()
        {
            // Every field is an empty element flagged with xsiNilSpecified, some also with a
            // NoValue member, and none carries a search value, so this object lists the fields to
            // return rather than filter values. Items holds only the BSN element. Items1 holds the
            // two residence groups from CreateVerblijfsadres, and subcorrespondentieAdres comes
            // from CreateCorrespondentAddress.
            NPSvraagScope @object = new NPSvraagScope
            {
                Items =
                                    new object[]
                                        {
                                            new BSNe {xsiNilSpecified = true}
                                        },
                subtypering = new TyperingNPSe {noValue = NoValue.Item3, xsiNilSpecified = true},
                inpanummer = new Anummere {xsiNilSpecified = true},
                geslachtsnaam = new Geslachtsnaame { xsiNilSpecified = true },
                voorvoegselGeslachtsnaam = new VoorvoegselGeslachtsnaame {xsiNilSpecified = true},
                voorletters = new Voorletterse {xsiNilSpecified = true},
                voornamen = new Voornamene {xsiNilSpecified = true},
                aanduidingNaamgebruik = new AanduidingNaamgebruike {noValue = NoValue.Item3, xsiNilSpecified = true},
                geslachtsnaamPartner = new Geslachtsnaame { xsiNilSpecified = true },
                voorvoegselGeslachtsnaamPartner = new VoorvoegselGeslachtsnaame { xsiNilSpecified = true },
                aanhefAanschrijving = new Aanhefe { xsiNilSpecified = true },
                voornamenAanschrijving = new Voornamene { xsiNilSpecified = true },
                geslachtsnaamAanschrijving = new Geslachtsnaame { xsiNilSpecified = true },
                adellijkeTitelPredikaat = new AdellijkeTitelPredikaate { noValue = NoValue.Item2, xsiNilSpecified = true },
                geslachtsaanduiding = new Geslachtsaanduidinge { noValue = NoValue.Item3, xsiNilSpecified = true },
                geboortedatum = new DatumMetIndicator { noValue = NoValue.Item3, xsiNilSpecified = true },
                inpgeboorteplaats = new Gemeentenaame { xsiNilSpecified = true },
                inpgeboorteLand = new Landcodee { xsiNilSpecified = true },
                overlijdensdatum = new DatumMetIndicator { noValue = NoValue.Item3, xsiNilSpecified = true },
                subtelefoonnummer = new Telefoonnummere { xsiNilSpecified = true },
                subfaxnummer = new Telefoonnummere { xsiNilSpecified = true },
                subemailadres = new Emailadrese { xsiNilSpecified = true },
                suburl = new Urle { xsiNilSpecified = true },
                subrekeningnummerBankGiro = new RekeningnummerBankGiroe { xsiNilSpecified = true },
                inpburgerlijkeStaat = new BurgerlijkeStaate { noValue = NoValue.Item3, xsiNilSpecified = true },
                inpdatumInschrijving = new DatumMetIndicator { noValue = NoValue.Item3, xsiNilSpecified = true },
                vbtaanduidingVerblijfstitel = new Verblijfstitelcodee { xsiNilSpecified = true },
                inpdatumVestigingInNederland = new DatumMetIndicator { noValue = NoValue.Item3, xsiNilSpecified = true },
                inpimmigratieLand = new Landcodee { xsiNilSpecified = true },
                inpdatumVertrekUitNederland = new DatumMetIndicator { noValue = NoValue.Item3, xsiNilSpecified = true },
                inpemigratieLand = new Landcodee { xsiNilSpecified = true },
                ingindicatieGezagMinderjarige = new IndicatieGezage { noValue = NoValue.Item3, xsiNilSpecified = true },
                inpindicatieGeheim = new IndicatieGeheime { noValue = NoValue.Item3, xsiNilSpecified = true },
                ingindicatieBlokkering = new Indicatiee { noValue = NoValue.Item3, xsiNilSpecified = true },
                inpgemeenteVanInschrijving = new Gemeentecoderinge { xsiNilSpecified = true },
                Items1 = CreateVerblijfsadres(),
                subcorrespondentieAdres = CreateCorrespondentAddress()
            };

            // A new object is returned on each call, so later changes made by CreateScope and the
            // optional builders never affect another request.
            return @object;
        }

        /// <summary>
        /// Creates the verblijfsadres.
        /// </summary>
        /// <returns>the verblijfsadres.</returns>
        private static object[] CreateVerblijfsadres()
        {
            // Returns two entries for the Items1 array of the scope. The first is a domestic
            // residence group with identification, place, public space, postcode, house number
            // parts, location description and start of residence. The second is a foreign
            // residence group with a country code and three address lines. Both groups are always
            // requested together.
            return new object[]
                       {
                           new VerblijfsadresGrpbasis
                               {
                                   // The place is listed twice: directly through wplidentificatie
                                   // and wplwoonplaatsNaam, and again inside
                                   // aoawoonplaatsWaarinGelegen, which uses a different name type
                                   // (NaamgevingObjecte).
                                   aoaidentificatie = new ObjectNummeringe {xsiNilSpecified = true},
                                   wplidentificatie = new WoonplaatsCoderinge {xsiNilSpecified = true},
                                   wplwoonplaatsNaam = new WoonplaatsNaame {xsiNilSpecified = true},
                                   aoawoonplaatsWaarinGelegen = new WoonplaatsWaarinGelegenGrp
                                                                    {
                                                                        wplidentificatie =
                                                                            new WoonplaatsCoderinge
                                                                                {xsiNilSpecified = true},
                                                                        wplwoonplaatsNaam =
                                                                            new NaamgevingObjecte
                                                                                {xsiNilSpecified = true}
                                                                    },
                                   goridentificatie = new ObjectNummeringe {xsiNilSpecified = true},
                                   opridentificatie = new ObjectNummeringe {xsiNilSpecified = true},
                                   goropenbareRuimteNaam = new NaamgevingObjecte {xsiNilSpecified = true},
                                   aoapostcode = new Postcodee {xsiNilSpecified = true},
                                   aoahuisnummer = new Huisnummeringe {xsiNilSpecified = true},
                                   aoahuisletter = new Huisletteringe {xsiNilSpecified = true},
                                   aoahuisnummertoevoeging = new Huisnummertoevoeginge {xsiNilSpecified = true},
                                   inplocatiebeschrijving = new Locatiebeschrijvinge {xsiNilSpecified = true},
                                   begindatumVerblijf = new DatumMetIndicator { noValue = NoValue.Item3, xsiNilSpecified = true },
                                   gorstraatnaam = new Straatnaame { xsiNilSpecified = true }
                               },
                           new VerblijfBuitenlandGrp
                               {
                                   lndlandcode = new Landcodee{xsiNilSpecified = true},
                                   subadresBuitenland1 = new AdresBuitenlande{xsiNilSpecified = true},
                                   subadresBuitenland2 = new AdresBuitenlande{xsiNilSpecified = true},
                                   subadresBuitenland3 = new AdresBuitenlande{xsiNilSpecified = true}
                               }
                       };
        }

        /// <summary>
        /// Creates the verblijft in.
        /// </summary>
        /// <returns>the verblijft in.</returns>
        private static NPSTGObasis[] CreateVerblijftIn()
        {
            // Builds one inpverblijftIn relation whose related TGO object lists its
            // identification, its typing (NoValue.Item3) and an address designation group. The
            // NPSTGObasis wrapper itself gets no entiteittype.
            return new NPSTGObasis[] 
                { 
                    new NPSTGObasis
                        {
                            // In the XmlSerializer choice pattern, ItemsElementName gives the
                            // element name for each entry of Items, so both arrays have length
                            // one. new ItemsChoiceType[1] leaves its single entry at the enum's
                            // default, first member, and that member decides the element name used
                            // for the one ObjectNummeringe.
                            gerelateerde = new TGOAOTbasis
                            {
                                entiteittype = "TGO",
                                identificatie = new ObjectNummeringe{xsiNilSpecified = true},
                                typering = new TyperingTGOe{noValue = NoValue.Item3, xsiNilSpecified = true},
                                adresAanduidingGrp = new AdrGrpbasis
                                                         {
                                                             Items = new ObjectNummeringe[] { new ObjectNummeringe{xsiNilSpecified = true} },
                                                             ItemsElementName = new ItemsChoiceType[1],
                                                             wplwoonplaatsNaam = new WoonplaatsNaame { xsiNilSpecified = true },
                                                             goropenbareRuimteNaam = new NaamgevingObjecte { xsiNilSpecified = true },
                                                             aoapostcode = new Postcodee { xsiNilSpecified = true },
                                                             aoahuisnummer = new Huisnummeringe { xsiNilSpecified = true },
                                                             aoahuisletter = new Huisletteringe { xsiNilSpecified = true },
                                                             aoahuisnummertoevoeging = new Huisnummertoevoeginge { xsiNilSpecified = true },
                                                             ogolocatieAanduiding = new LocatieOmschrijvinge { xsiNilSpecified = true }
                                                         }
                            }
                        }
                };
        }

        /// <summary>
        /// Create the requested information.
        /// </summary>
        /// <param name="entityType">Type of the entity.</param>
        /// <returns>
        /// Requested information.
        /// </returns>
        private NPSNININGbasis CreateGerelateerde(string entityType)
        {
            // Builds the reduced field list for related persons: BSN, municipality of
            // registration, names and partner names, name-use indication, initials, first names,
            // gender, and birth and death dates. It also adds a residence address that has only
            // place, public space, postcode and house number parts. entiteittype is the argument,
            // and every caller in this class passes NPS.
            NPSNININGbasis gerelateerde = new NPSNININGbasis 
            {
                entiteittype = entityType,
                Items = new object[] {new BSNe {xsiNilSpecified = true}},
                inpgemeenteVanInschrijving = new Gemeentecoderinge {xsiNilSpecified = true},
                geslachtsnaam = new Geslachtsnaame { xsiNilSpecified = true },
                voorvoegselGeslachtsnaam = new VoorvoegselGeslachtsnaame { xsiNilSpecified = true },
                voorvoegselGeslachtsnaamPartner = new VoorvoegselGeslachtsnaame { xsiNilSpecified = true },
                geslachtsnaamPartner = new Geslachtsnaame { xsiNilSpecified = true },
                aanduidingNaamgebruik = new AanduidingNaamgebruike { noValue = NoValue.Item3, xsiNilSpecified = true },
                voorletters = new Voorletterse { xsiNilSpecified = true },
                voornamen = new Voornamene { xsiNilSpecified = true },
                geslachtsaanduiding = new Geslachtsaanduidinge { noValue = NoValue.Item3, xsiNilSpecified = true },
                geboortedatum = new DatumMetIndicator { noValue = NoValue.Item3, xsiNilSpecified = true },
                overlijdensdatum = new DatumMetIndicator { noValue = NoValue.Item3, xsiNilSpecified = true },
                Items1 = new object[]
                               {
                                   new VerblijfsadresGrpbasis
                                       {
                                           // This address group leaves out the identification,
                                           // street name and start-date fields that the main
                                           // person's CreateVerblijfsadres requests.
                                           wplwoonplaatsNaam = new WoonplaatsNaame { xsiNilSpecified = true },
                                           goropenbareRuimteNaam = new NaamgevingObjecte { xsiNilSpecified = true },
                                           aoapostcode = new Postcodee { xsiNilSpecified = true },
                                           aoahuisnummer = new Huisnummeringe { xsiNilSpecified = true },
                                           aoahuisletter = new Huisletteringe { xsiNilSpecified = true },
                                           aoahuisnummertoevoeging = new Huisnummertoevoeginge { xsiNilSpecified = true }
                                       }
                               }
            };
            // Each call returns new objects, so callers such as CreatePartnerObject may change the
            // result without affecting the other relations.
            return gerelateerde;
        }

        /// <summary>
        /// Searches the on partner surname.
        /// </summary>
        /// <param name="structuredSearchDto">The search dto.</param>
        /// <returns>The search results.</returns>
        protected override async Task<PersonQueryResultDto> SearchOnPartnerSurname(StructuredSearchDto structuredSearchDto)
        {
            // This empty result is returned without sending any query when there is no LastName
            // condition, or when it is not a StringFilterCondition, because the as cast then
            // yields null.
            PersonQueryResultDto result = new PersonQueryResultDto();

            // The name is matched with plain string equality, which is case-sensitive, while
            // CreateScope matches the BSN name case-insensitively. Only the first matching
            // condition is rewritten.
            var lastNameFilter = structuredSearchDto.Filter.Conditions.FirstOrDefault(x => x.Name == FilterKeyName.LastName) as StringFilterCondition;
            if (lastNameFilter != null)
            {
                // This changes the caller's dto. After the call, its condition list holds a
                // PartnerLastName condition with the same value and operator in place of LastName,
                // appended at the end of the list. Any later use of the same dto therefore
                // searches on partner surname.
                structuredSearchDto.Filter.Conditions.Remove(lastNameFilter);
                structuredSearchDto.Filter.Conditions.Add(new StringFilterCondition { Name = FilterKeyName.PartnerLastName, Value = lastNameFilter.Value, Operator = lastNameFilter.Operator });
                Logger.InfoFormat("Search criteria includes 'surname', so also searching with 'PRSPRSHUW' node.");
                // The query takes the normal ExecuteQuery path. CreateSearchCriteria turns the new
                // condition into an inpheeftAlsEchtgenootPartner selection through
                // SetPartnerSurname.
                result = await this.ExecuteQuery(structuredSearchDto);
                Logger.InfoFormat("Partner Search completed.");

                //Remove all people without an IndicationNameUse or with an IndicationNameUse of E (Partnername)
                //Inform at Debug level how many people were removed
                var nrPeopleRemoved = result.Persons.RemoveAll(x =>
                                                    (string.IsNullOrWhiteSpace(x.IndicationNameUse) 
                                                    || x.IndicationNameUse == "E"));
                // The count from List.RemoveAll also includes persons removed for a blank
                // indication. For example, persons whose IndicationNameUse is null, "  ", "E" and
                // "e" give a count of 3: the comparison with "E" is case-sensitive, so "e" stays
                // in the result.
                Logger.DebugFormat("Skipped '{0}' person information, as their aanduidingNaamgebruik(IndicationName)=E", nrPeopleRemoved);

            }

            return result;
        }

        /// <summary>
        /// Creates the search criteria.
        /// </summary>
        /// <param name="structuredSearchDto">The structured search dto.</param>
        /// <returns>
        /// The search criteria.
        /// </returns>
        public NPSvraagSelectie CreateSearchCriteria(StructuredSearchDto structuredSearchDto)
        {
            // Items1 is sized to one slot, which ends up holding either the address group or null.
            // The entity type is NPS, as in the header and scope.
            NPSvraagSelectie searchCriteria = new NPSvraagSelectie
                                                  {
                                                      entiteittype = ENTITYTYPE,
                                                      Items1 = new object[1]
                                                  };
            
            // All address conditions write into this one group, so city, street, postcode and
            // house number parts combine into a single address selection. The flag records whether
            // any address condition appeared.
            VerblijfsadresGrpbasis verblijfsadresGrpbasis = new VerblijfsadresGrpbasis();
            bool VerblijfsAdresGroepIsUsed = false;
            // The log reads Value through dynamic, so every condition type must have a Value
            // member. Otherwise a RuntimeBinderException is thrown before any criteria are built.
            // Each entry is written as name, operator and quoted value, for example LastName Equal
            // 'Jansen', and entries are joined with "|".
            Logger.InfoFormat("Search conditions: {0}", string.Join("|", structuredSearchDto.Filter.Conditions.Select(x => String.Format("{0} {1} '{2}'", x.Name, x.Operator, ((dynamic)x).Value))));
            // Conditions are applied in list order, and each setter creates a new element, so a
            // repeated condition name overwrites the earlier one: two FirstName conditions leave
            // only the second value. Names that no case matches are skipped without error.
            foreach (FilterCondition condition in structuredSearchDto.Filter.Conditions)
            {
                Logger.DebugFormat("Search condition : {0}", condition.Name);

                switch (condition.Name)
                {
                    case FilterKeyName.BsnNumber:
                        // String conditions are cast directly. A condition with one of these names
                        // that is not a StringFilterCondition throws InvalidCastException and
                        // stops the whole query.
                        this.SetBsn(searchCriteria, ((StringFilterCondition)condition).Value);
                        break;
                    case FilterKeyName.KeySender:
                        this.SetKeySender(searchCriteria, ((StringFilterCondition)condition).Value);
                        break;
                    case FilterKeyName.AdministrativeNumber:
                        this.SetAnummer(searchCriteria, ((StringFilterCondition)condition).Value);
                        break;
                    case FilterKeyName.FirstName:
                        this.SetFirstname(searchCriteria, (StringFilterCondition)condition);
                        break;
                    case FilterKeyName.LastName:
                        this.SetSurname(searchCriteria, (StringFilterCondition)condition);
                        break;
                    case FilterKeyName.Initials:
                        this.SetIntials(searchCriteria, (StringFilterCondition)condition);
                        break;
                    case FilterKeyName.City:
                        // City and street name pass the whole condition so the setter can look at
                        // the operator. Postcode and the house number parts pass only the value,
                        // so their operator is ignored.
                        this.SetCity(verblijfsadresGrpbasis, (StringFilterCondition)condition);
                        VerblijfsAdresGroepIsUsed = true;
                        break;
                    case FilterKeyName.HouseLetter:
                        this.SetHouseLetter(verblijfsadresGrpbasis, ((StringFilterCondition)condition).Value);
                        VerblijfsAdresGroepIsUsed = true;
                        break;
                    case FilterKeyName.HouseNumber:
                        this.SetHouseNumber(verblijfsadresGrpbasis, ((StringFilterCondition)condition).Value);
                        VerblijfsAdresGroepIsUsed = true;
                        break;
                    case FilterKeyName.HouseNumberAddition:
                        this.SetHouseNumberAddon(verblijfsadresGrpbasis, ((StringFilterCondition)condition).Value);
                        VerblijfsAdresGroepIsUsed = true;
                        break;
                    case FilterKeyName.PostCode:
                        this.SetZipcode(verblijfsadresGrpbasis, ((StringFilterCondition)condition).Value);
                        VerblijfsAdresGroepIsUsed = true;
                        break;
                    case FilterKeyName.StreetName:
                        this.SetStreetName(verblijfsadresGrpbasis, (StringFilterCondition)condition);
                        VerblijfsAdresGroepIsUsed = true;
                        break;
                    // Birthday and DateofDeath are matched as literal, case-sensitive strings.
                    // Their setters cast the condition to DateFilterCondition.
                    case "Birthday":
                        this.SetDateOfBirth(searchCriteria, condition);
                        break;
                    case "DateofDeath":
                        this.SetDateOfDeath(searchCriteria, condition);
                        break;
                    // SearchOnPartnerSurname adds this condition in place of LastName before
                    // calling ExecuteQuery.
                    case FilterKeyName.PartnerLastName:
                        this.SetPartnerSurname(searchCriteria, (StringFilterCondition)condition);
                        break;
                }
            }
      
            // The group is stored first and then cleared when no address condition touched it, so
            // an empty address group is never sent. A search on LastName alone leaves Items1[0]
            // null, while a search with only PostCode keeps the group with just aoapostcode
            // filled.
            searchCriteria.Items1[0] = (verblijfsadresGrpbasis);
            if (!VerblijfsAdresGroepIsUsed)
            {
                // If Street City and HouseNumber are not in the conditions list, they cannot be used in the query
                // So remove the VerblijfsGroep element that has been pre-loaded
                searchCriteria.Items1[0] = null;
            }
            return searchCriteria;
        }

        /// <summary>
        /// Sets the surname.
        /// </summary>
        /// <param name="searchCriteria">The search criteria.</param>
        /// <param name="stringFilterCondition">The string filter condition.</param>
        private void SetSurname(NPSvraagSelectie searchCriteria, StringFilterCondition stringFilterCondition)
        {
            // The same casing rule is used for surname, first names, initials, city and partner
            // surname. The value is first uppercased with the invariant culture. For any operator
            // other than Equal, exact is set to false, exactSpecified is set so exact is
            // serialized, and the value is lowercased. For example, "de Vries" becomes "DE VRIES"
            // with Equal, and "de vries" with exact false otherwise. A null Value throws
            // NullReferenceException.
            searchCriteria.geslachtsnaam = new Geslachtsnaame();
            searchCriteria.geslachtsnaam.Value = stringFilterCondition.Value.ToUpperInvariant();

            if (stringFilterCondition.Operator != Operator.Equal)
            {
                searchCriteria.geslachtsnaam.exact = false;
                searchCriteria.geslachtsnaam.exactSpecified = true;
                searchCriteria.geslachtsnaam.Value = searchCriteria.geslachtsnaam.Value.ToLowerInvariant();
            }
        }

        /// <summary>
        /// Sets the firstname.
        /// </summary>
        /// <param name="searchCriteria">The search criteria.</param>
        /// <param name="stringFilterCondition">The string filter condition.</param>
        private void SetFirstname(NPSvraagSelectie searchCriteria, StringFilterCondition stringFilterCondition)
        {
            // Same casing rule as SetSurname: the value is uppercased for Equal, and lowercased
            // with exact set to false for any other operator.
            searchCriteria.voornamen = new Voornamene();
            searchCriteria.voornamen.Value = stringFilterCondition.Value.ToUpperInvariant();

            if (stringFilterCondition.Operator != Operator.Equal)
            {
                searchCriteria.voornamen.exact = false;
                searchCriteria.voornamen.exactSpecified = true;
                searchCriteria.voornamen.Value = searchCriteria.voornamen.Value.ToLowerInvariant();
            }
        }

        /// <summary>
        /// Sets the partner surname.
        /// </summary>
        /// <param name="searchCriteria">The search criteria.</param>
        /// <param name="stringFilterCondition">The string filter condition.</param>
        private void SetPartnerSurname(NPSvraagSelectie searchCriteria, StringFilterCondition stringFilterCondition)
        {
            // Builds a one-entry partner relation in the selection whose related NPS person
            // carries only the surname, cased as in SetSurname. Any earlier partner selection on
            // searchCriteria is replaced by this new array.
            searchCriteria.inpheeftAlsEchtgenootPartner = new NPSNPSHUWbasis[1];
            var huwbasis = new NPSNPSHUWbasis();
            huwbasis.entiteittype = "NPSNPSHUW";
            huwbasis.gerelateerde = new NPSNININGbasis();
            huwbasis.gerelateerde.entiteittype = ENTITYTYPE;
            huwbasis.gerelateerde.geslachtsnaam = new Geslachtsnaame();
            huwbasis.gerelateerde.geslachtsnaam.Value = stringFilterCondition.Value.ToUpperInvariant();
            
            if (stringFilterCondition.Operator != Operator.Equal)
            {
                huwbasis.gerelateerde.geslachtsnaam.exact = false;
                huwbasis.gerelateerde.geslachtsnaam.exactSpecified = true;
                huwbasis.gerelateerde.geslachtsnaam.Value =
                    huwbasis.gerelateerde.geslachtsnaam.Value.ToLowerInvariant();
            }
            searchCriteria.inpheeftAlsEchtgenootPartner[0] = huwbasis;
        }

        /// <summary>
        /// Sets the date of death.
        /// </summary>
        /// <param name="searchCriteria">The search criteria.</param>
        /// <param name="dateFilterCondition">The date filter condition.</param>
        private void SetDateOfDeath(NPSvraagSelectie searchCriteria, FilterCondition dateFilterCondition)
        {
            // The cast throws InvalidCastException for any other condition type. The value is
            // converted with the ToDecimal extension, and no noValue or xsiNil flags are set,
            // because this element carries a real filter value.
            var condition = (DateFilterCondition)dateFilterCondition;
            searchCriteria.overlijdensdatum = new DatumMetIndicator();
            searchCriteria.overlijdensdatum.Value = condition.Value.ToDecimal();
        }

        /// <summary>
        /// Sets the date of birth.
        /// </summary>
        /// <param name="searchCriteria">The search criteria.</param>
        /// <param name="dateFilterCondition">The date filter condition.</param>
        private void SetDateOfBirth(NPSvraagSelectie searchCriteria, FilterCondition dateFilterCondition)
        {
            // Same conversion as SetDateOfDeath, written to geboortedatum. A second Birthday
            // condition replaces this element.
            var condition = (DateFilterCondition)dateFilterCondition;
            searchCriteria.geboortedatum = new DatumMetIndicator();
            searchCriteria.geboortedatum.Value = condition.Value.ToDecimal();
        }

        /// <summary>
        /// Sets the name of the street.
        /// </summary>
        /// <param name="verblijfsadresGrpbasis">The verblijfsadres grpbasis.</param>
        /// <param name="stringFilterCondition">The string filter condition.</param>
        private void SetStreetName(VerblijfsadresGrpbasis verblijfsadresGrpbasis, StringFilterCondition stringFilterCondition)
        {
            // Settings.FilterOnOpenbareRuimteNaam decides which element receives the street name.
            // Each call sets exactly one of goropenbareRuimteNaam and gorstraatnaam.
            Logger.DebugFormat("FilterOnOpenbareRuimteNaam is :{0}", Settings.FilterOnOpenbareRuimteNaam);

            if (Settings.FilterOnOpenbareRuimteNaam)
            {
                verblijfsadresGrpbasis.goropenbareRuimteNaam = new NaamgevingObjecte();
                // On the public space path, the value goes through Truncate(24) and is then
                // uppercased, and it is lowercased with exact false for non-Equal operators. The
                // return below keeps gorstraatnaam unset.
                verblijfsadresGrpbasis.goropenbareRuimteNaam.Value = stringFilterCondition.Value.Truncate(24)
                    .ToUpperInvariant();

                if (stringFilterCondition.Operator != Operator.Equal)
                {
                    verblijfsadresGrpbasis.goropenbareRuimteNaam.exact = false;
                    verblijfsadresGrpbasis.goropenbareRuimteNaam.exactSpecified = true;
                    verblijfsadresGrpbasis.goropenbareRuimteNaam.Value =
                        verblijfsadresGrpbasis.goropenbareRuimteNaam.Value.ToLowerInvariant();
                }
                return ;
            }

           
            // On the street name path, the value also goes through Truncate(24) but is not
            // uppercased. An Equal search sends it in its original case, while any other operator
            // lowercases it and sets exact to false.
            verblijfsadresGrpbasis.gorstraatnaam = new Straatnaame();
            verblijfsadresGrpbasis.gorstraatnaam.Value = stringFilterCondition.Value.Truncate(24);

            if (stringFilterCondition.Operator != Operator.Equal)
            {
                verblijfsadresGrpbasis.gorstraatnaam.exact = false;
                verblijfsadresGrpbasis.gorstraatnaam.exactSpecified = true;
                verblijfsadresGrpbasis.gorstraatnaam.Value = verblijfsadresGrpbasis.gorstraatnaam.Value.ToLowerInvariant();
            }
        }

        /// <summary>
        /// Sets the zipcode.
        /// </summary>
        /// <param name="verblijfsadresGrpbasis">The verblijfsadres grpbasis.</param>
        /// <param name="zipcode">The zipcode.</param>
        private void SetZipcode(VerblijfsadresGrpbasis verblijfsadresGrpbasis, string zipcode)
        {
            // Only space characters are removed; case and all other characters stay as they are,
            // so "1234 ab" becomes "1234ab". A null zipcode throws NullReferenceException.
            zipcode = zipcode.Replace(" ", string.Empty);
            verblijfsadresGrpbasis.aoapostcode = new Postcodee();
            verblijfsadresGrpbasis.aoapostcode.Value = zipcode;
        }

        /// <summary>
        /// Sets the house number addon.
        /// </summary>
        /// <param name="verblijfsadresGrpbasis">The verblijfsadres grpbasis.</param>
        /// <param name="houseNumberAddon">The house number addon.</param>
        private void SetHouseNumberAddon(VerblijfsadresGrpbasis verblijfsadresGrpbasis, string houseNumberAddon)
        {
            // The addition is copied exactly as given, with no trimming or case change.
            verblijfsadresGrpbasis.aoahuisnummertoevoeging = new Huisnummertoevoeginge();
            verblijfsadresGrpbasis.aoahuisnummertoevoeging.Value = houseNumberAddon;
        }

        /// <summary>
        /// Sets the house number.
        /// </summary>
        /// <param name="verblijfsadresGrpbasis">The verblijfsadres grpbasis.</param>
        /// <param name="houseNumber">The house number.</param>
        private void SetHouseNumber(VerblijfsadresGrpbasis verblijfsadresGrpbasis, string houseNumber)
        {
            // The house number stays a string and is passed through unchanged, so no numeric check
            // happens here.
            verblijfsadresGrpbasis.aoahuisnummer = new Huisnummeringe();
            verblijfsadresGrpbasis.aoahuisnummer.Value = houseNumber;
        }

        /// <summary>
        /// Sets the house letter.
        /// </summary>
        /// <param name="verblijfsadresGrpbasis">The verblijfsadres grpbasis.</param>
        /// <param name="houseLetter">The house letter.</param>
        private void SetHouseLetter(VerblijfsadresGrpbasis verblijfsadresGrpbasis, string houseLetter)
        {
            // The house letter is copied as given, with no case change, unlike the name fields.
            verblijfsadresGrpbasis.aoahuisletter = new Huisletteringe();
            verblijfsadresGrpbasis.aoahuisletter.Value = houseLetter;
        }

        /// <summary>
        /// Sets the city.
        /// </summary>
        /// <param name="verblijfsadresGrpbasis">The verblijfsadres grpbasis.</param>
        /// <param name="stringFilterCondition">The string filter condition.</param>
        private void SetCity(VerblijfsadresGrpbasis verblijfsadresGrpbasis, StringFilterCondition stringFilterCondition)
        {
            // The city follows the same casing rule as the name fields: uppercase for Equal,
            // lowercase with exact false otherwise.
            verblijfsadresGrpbasis.wplwoonplaatsNaam = new WoonplaatsNaame();
            verblijfsadresGrpbasis.wplwoonplaatsNaam.Value = stringFilterCondition.Value.ToUpperInvariant();

            if (stringFilterCondition.Operator != Operator.Equal)
            {
                verblijfsadresGrpbasis.wplwoonplaatsNaam.exact = false;
                verblijfsadresGrpbasis.wplwoonplaatsNaam.exactSpecified = true;
                verblijfsadresGrpbasis.wplwoonplaatsNaam.Value =
                    verblijfsadresGrpbasis.wplwoonplaatsNaam.Value.ToLowerInvariant();
            }
        }

        /// <summary>
        /// Sets the intials.
        /// </summary>
        /// <param name="searchCriteria">The search criteria.</param>
        /// <param name="stringFilterCondition">The string filter condition.</param>
        private void SetIntials(NPSvraagSelectie searchCriteria, StringFilterCondition stringFilterCondition)
        {
            // Initials follow the same casing rule as surname and first names.
            searchCriteria.voorletters = new Voorletterse();
            searchCriteria.voorletters.Value = stringFilterCondition.Value.ToUpperInvariant();

            if (stringFilterCondition.Operator != Operator.Equal)
            {
                searchCriteria.voorletters.exact = false;
                searchCriteria.voorletters.exactSpecified = true;
                searchCriteria.voorletters.Value = searchCriteria.voorletters.Value.ToLowerInvariant();
            }
        }

        /// <summary>
        /// Sets the anummer.
        /// </summary>
        /// <param name="searchCriteria">The search criteria.</param>
        /// <param name="aNummerValue">The A nummer value.</param>
        private void SetAnummer(NPSvraagSelectie searchCriteria, string aNummerValue)
        {
            // The A-number is copied unchanged, and a second AdministrativeNumber condition
            // replaces it.
            searchCriteria.inpanummer = new Anummere();
            searchCriteria.inpanummer.Value = aNummerValue;
        }

        /// <summary>
        /// Sets the key sender.
        /// </summary>
        /// <param name="searchCriteria">The search criteria.</param>
        /// <param name="keySender">The key sender.</param>
        private void SetKeySender(NPSvraagSelectie searchCriteria, string keySender)
        {
            // The key sender value goes to sleutelOntvangend on the selection, while CreateScope
            // always sets the scope's sleutelVerzendend to an empty string.
            searchCriteria.sleutelOntvangend = keySender;
        }

        /// <summary>
        /// Sets the bsn.
        /// </summary>
        /// <param name="searchCriteria">The search criteria.</param>
        /// <param name="bsnNumber">The bsn number.</param>
        private void SetBsn(NPSvraagSelectie searchCriteria, string bsnNumber)
        {
            // Items is replaced by a single BSN element whose value comes from
            // CommonUtility.ConvertToValidBSN. Unlike the scope's BSN element, it has no
            // xsiNilSpecified flag because it carries a value. A later BSN condition replaces this
            // one.
            searchCriteria.Items = new object[] { new BSNe { Value = CommonUtility.ConvertToValidBSN(bsnNumber) } };
        }
    }
}

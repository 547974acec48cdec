/*
 * Serves read, list and create requests for case roles, where each role is an address item in a
 * GaltaNia book linked to a case folder. The kind of role (natural person, establishment or
 * non-natural person) follows from which identifier field carries a value. Reads and list rows
 * both go through MapAddressToRol, which builds the typed Rol, resolves its case URL and linked
 * role name, and overlays the fields that CreateAsync stored as JSON in the item memo; LoadRolType
 * and LoadZaak then fill the embedded expand data. ListAsync resolves the address book from the
 * configured entity mapping, filters either the book or the given case by identifier, and pages
 * the result with next and previous links. CreateAsync validates the URLs and the case, picks a
 * mapping by the case's SALUTATION value, then runs a fallback chain of book searches, an
 * external-identifier lookup and finally creation in an unknown book, before linking the address
 * to the case and writing the request back into the memo.
 */
using VelviVia.Mapping;
using Dorneno.DornenoApp.ConfigZgwOUEntityMapping;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.Zgw.Base;
using Dorneno.Zgw.Base.Models;
using Dorneno.Zgw.Base.Services;
using Dorneno.Zgw.Common;
using Dorneno.Zgw.Exceptions;
using Dorneno.Zgw.Zrc.Interfaces;
using Dorneno.Zgw.Zrc.Mappers;
using Dorneno.Zgw.Zrc.Services.Interface;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Zgw.Zrc.Services
{
    public class RollenService : BaseApiService, IRollenService
    {
        /// <summary>
        /// Item service used for every case, role, role-type and single-item lookup in this class;
        /// it is given the same ServiceContext as this service in InitServiceFromController.
        /// </summary>
        private IZgwItemService _zgwItemSvc;
        /// <summary>
        /// Put in front of an identifier for the external-identifier lookup in ProcessCompany, so a
        /// KVK number and a vestigingsnummer with the same digits give different keys: KvkNummer
        /// "123" is looked up as "K123" and VestigingsNummer "123" as "V123".
        /// </summary>
        private const string KVK_PREFIX = "K";
        private const string VES_PREFIX = "V";
        public RollenService(IZgwItemService itemSvc)
        {
            _zgwItemSvc = itemSvc;
        }
        public override void InitServiceFromController(ServiceContext serviceContext)
        {
            base.InitServiceFromController(serviceContext);
            // The item service gets the same context, so its lookups run under the same request
            // context as this service.
            _zgwItemSvc.InitServiceFromController(serviceContext);

        }
        #region Read Operations

        /// <summary>
        /// Reads the asynchronous.
        /// </summary>
        /// <param name="uuid">The uuid.</param>
        /// <returns></returns>
        public async Task<Rol> ReadAsync(Guid uuid)
        {
            // The cast yields null when the item is not an address, and MapAddressToRol then
            // throws BadRequestException itself. The null check below therefore only catches an
            // address that has none of the three identifier fields filled.
            IGaltaNiaAddress rolItem = _zgwItemSvc.GetItem(uuid, "ADDRESS") as IGaltaNiaAddress;

            Rol rol = MapAddressToRol(rolItem);
            if (rol == null)
                throw new BadRequestException("Address role not found");
            // This overload always fills both expand entries. A failure inside either one is only
            // traced, so the role is still returned, just without that entry.
            LoadRolType(rol);
            LoadZaak(rol);

            // All the work above is synchronous; Task.FromResult only wraps the finished role to
            // fit the async interface.
            return await Task.FromResult(rol).ConfigureAwait(true);

        }

        /// <summary>
        /// Works like the overload above but loads only the expansions named in expand, and with an
        /// empty or null expand it leaves _expand null.
        /// </summary>
        public async Task<Rol> ReadAsync(Guid uuid, string expand)
        {
            IGaltaNiaAddress rolItem = _zgwItemSvc.GetItem(uuid, "ADDRESS") as IGaltaNiaAddress;

            Rol rol = MapAddressToRol(rolItem);
            if (rol == null)
                throw new BadRequestException("Address role not found");
            if (!string.IsNullOrEmpty(expand))
            {
                // Example: "roltype, Zaak" splits and trims to ["roltype", "Zaak"], and the
                // comparisons below ignore case, so both load. An unknown entry, "statussen" or a
                // dotted path throws and aborts the whole read, even when earlier entries already
                // loaded.
                var expandFields = expand.Split(',').Select(e => e.Trim()).ToArray();
                // create an instance of the RolEmbedded
                rol._expand = new RolEmbedded();

                foreach (var expandStr in expandFields)
                {
                    // can't have exploded filters in properties
                    if (expandStr.Contains('.'))
                    {
                        throw new BadRequestException("Expand filter value: '" + expandStr + "' cannot be expanded further");
                    }

                    if (string.Compare(expandStr, "roltype", true) == 0)
                    {
                        LoadRolType(rol);
                    }
                    else if (string.Compare(expandStr, "zaak", true) == 0)
                    {
                        LoadZaak(rol);
                    }
                    else if (string.Compare(expandStr, "statussen", true) == 0)
                    {
                        throw new BadRequestException("Expand filter for property : 'statussen' is not supported");
                    }
                    else
                    {
                        throw new BadRequestException("Expand filter value: '" + expandStr + "' is incorrect");
                    }
                }
            }
            return await Task.FromResult(rol).ConfigureAwait(true);
        }

        /// <summary>
        /// Fills _expand.Zaak from the case behind the role's Zaak URL and creates _expand if
        /// needed; a role without a Zaak URL is left unchanged.
        /// </summary>
        private void LoadZaak(Rol expanded)
        {
            if (!String.IsNullOrEmpty(expanded.Zaak))
            {
                // Parsing the URL sits outside the try, so a Zaak string that is not an absolute
                // URI throws out of this method. Only failures in fetching and mapping the case
                // are traced and swallowed.
                var zaakUuid = Utility.GetUuidFromUrl(zgwUriDict["zrcRootUri"], new Uri(expanded.Zaak), "/zaken/");
                try
                {
                    var ch = _zgwItemSvc.GetCase(zaakUuid);
                    if (expanded._expand == null)
                        expanded._expand = new RolEmbedded();
                    // The case is mapped with the same App and URL dictionary as this service, so
                    // its links are built on the same ZRC root.
                    expanded._expand.Zaak = ZaakMapper.ToZaak(ch, this.App, zgwUriDict);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine($"Error while fetching Zaak information for expand node.. {ex}");
                }
            }
        }
        /// <summary>
        /// Fills _expand.Roltype from the role-type URL by calling the item service's async lookup
        /// and waiting for it.
        /// </summary>
        private void LoadRolType(Rol rol)
        {
            if (!String.IsNullOrEmpty(rol.Roltype))
            {
                try
                {
                    // Task.Run(...).Result blocks until the async lookup finishes. An exception
                    // from it arrives wrapped in an AggregateException, is caught and traced
                    // below, and leaves _expand untouched.
                    var roleTypeResult = Task.Run(async () =>
                    {
                        var resp = await _zgwItemSvc.GetRolType(new Uri(rol.Roltype));
                        return resp;
                    }).Result;
                    // A default (null) result adds nothing, and _expand is only created when there
                    // is a role type to put in it.
                    if (roleTypeResult != default)
                    {
                        if (rol._expand == null)
                            rol._expand = new RolEmbedded();
                        rol._expand.Roltype = roleTypeResult;
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine($"Error while fetching Roltype information for expand node.. {ex}");
                }
            }
        }
        #endregion

        #region Create Operations

        /// <summary>
        /// Lists the asynchronous.
        /// </summary>
        /// <param name="rolBody">The role body.</param>
        /// <returns></returns>
        public async Task<RolListAsyncResponse> ListAsync(Rol rolBody, BetrokkeneType betrokkeneType, int? page)
        {
            string trackingId;
            int count = 0;
            var galtaNiaAddresses = new List<IGaltaNiaAddress>();
            // With several entity mappings configured the request must name a case. Either way,
            // the first mapping is the one used to pick the address book.
            if (App.Config.ZgwOUEntityMappings?.Count > 1 && rolBody.Zaak == null)
                throw new BadRequestException("Provide zaak url if more then one Organization connect entity mapping configured");

            ZgwOUEntityMapping mapping = null;
            if (App.Config.ZgwOUEntityMappings?.Count > 0)
                mapping = App.Config.ZgwOUEntityMappings[0];

            if (mapping == null)
                throw new BadRequestException("Organization connect entity mapping not configured");

            string bookKey;
            // The betrokkene type picks the entity definition and entity type: natural persons use
            // KnownCitizenED with "CITIZEN", while establishments and non-natural persons share
            // KnownCompanyED with "COMPANYNHR". Any other type is rejected here.
            if (betrokkeneType == BetrokkeneType.NatuurlijkPersoon)
                bookKey = GetBookKeyFromEntityCollectionId(mapping.KnownCitizenED, "CITIZEN", ClientId, out trackingId);
            else if (betrokkeneType == BetrokkeneType.Vestiging || betrokkeneType == BetrokkeneType.NietNatuurlijkPersoon)
                bookKey = GetBookKeyFromEntityCollectionId(mapping.KnownCompanyED, "COMPANYNHR", ClientId, out trackingId);
            else
                throw new BadRequestException("Provided BetrokkeneType not present in JOIN");

            // The book is loaded as a container from the expiring cache. SetFilterForListAddress
            // throws if this container is null or does not exist, which also covers a book key
            // that could not be resolved.
            var addressContainer = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(bookKey, App, "CONTAINER") as IGaltaNiaContainer;
            if (rolBody.Zaak != null)
            {
                // An empty Guid means no case id could be read from the URL under the "/zaken/"
                // segment of the ZRC root, so the request is rejected before any lookup.
                var zaakUuid = Utility.GetUuidFromUrl(zgwUriDict["zrcRootUri"], new Uri(rolBody.Zaak), "/zaken/");
                if (zaakUuid == Guid.Empty)
                {
                    throw new BadRequestException("Zaak url with invalid id.");
                }

                var zaakItem = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(Utility.ToItemKey(zaakUuid), App, "FOLDER") as IGaltaNiaFolder;
                // With a case, the identifier filters go onto the case folder together with
                // IT_PARENT_KEY equal to the book key. Only addresses of this book that are linked
                // to that case are returned.
                SetFilterForListAddress(addressContainer, zaakItem, rolBody, betrokkeneType);
                // Filtering must come before this call, because SetFilterForListAddress also turns
                // on CountFullDataSetCount. That is what makes FullDataSetCount below hold the
                // total over all pages instead of this page's rows. The page is read through the
                // ADDRESS to ADDRESSFOLD relation.
                zaakItem.SetItemFromRel("ADDRESS", "ADDRESSFOLD", false, Utility.GetStartRecordNumber(page, App.Config.ZgwDefaultPageSize), App.Config.ZgwDefaultPageSize);
                galtaNiaAddresses = SetAddressFromContainer(zaakItem, page);
                count = zaakItem.FullDataSetCount;
            }
            else
            {
                // Without a case, the identifier filters sit on the book container itself and the
                // page is read from its child ADDRESS items.
                SetFilterForListAddress(addressContainer, rolBody, betrokkeneType);
                addressContainer.SetItemFromParent("ADDRESS", Utility.GetStartRecordNumber(page, App.Config.ZgwDefaultPageSize), App.Config.ZgwDefaultPageSize);
                galtaNiaAddresses = SetAddressFromContainer(addressContainer, page);
                count = addressContainer.FullDataSetCount;
            }

            // Passing rolBody.Zaak on makes each mapped role take its case URL from the request
            // instead of from its own relations.
            return await Task.FromResult(CreatePaginatedResponse(rolBody, betrokkeneType, galtaNiaAddresses, count, page)).ConfigureAwait(true);
        }

        /// <summary>
        /// Builds the paged list response. The request's filters are echoed into the query string
        /// of the next and previous links, and each address becomes a Rol with its role type and
        /// case expanded.
        /// </summary>
        private RolListAsyncResponse CreatePaginatedResponse(Rol rolBody, BetrokkeneType betrokkeneType, List<IGaltaNiaAddress> galtaNiaAddresses, int fullDataSetCount, int? page)
        {
            var rollen = new List<Rol>();

            Dictionary<string, string> queryStringsDictionary = new Dictionary<string, string>();

            if (!string.IsNullOrEmpty(rolBody.Url))
                queryStringsDictionary.Add("url", rolBody.Url);
            if (!string.IsNullOrEmpty(rolBody.Zaak))
                queryStringsDictionary.Add("zaak", rolBody.Zaak);
            if (rolBody.Betrokkene != null)
                queryStringsDictionary.Add("betrokkene", rolBody.Betrokkene.ToString());

            queryStringsDictionary.Add("betrokkeneType", betrokkeneType.ToString());

            if (rolBody.Roltype != null)
                queryStringsDictionary.Add("roltype", rolBody.Roltype);

            if (rolBody.Omschrijving != null)
                queryStringsDictionary.Add("omschrijving", rolBody.Omschrijving);

            if (rolBody.OmschrijvingGeneriek != null)
                queryStringsDictionary.Add("omschrijvingGeneriek", rolBody.OmschrijvingGeneriek.ToString());

            // The casts expect rolBody to be the subtype that matches betrokkeneType; only
            // identifiers that have a value are echoed.
            if (betrokkeneType == BetrokkeneType.NatuurlijkPersoon)
            {
                var np = (Natuurlijk_persoon)rolBody;
                if (!string.IsNullOrEmpty(np.BetrokkeneIdentificatie.InpBsn))
                    queryStringsDictionary.Add("betrokkeneIdentificatie__natuurlijkPersoon__inpBsn", np.BetrokkeneIdentificatie.InpBsn);
                if (!string.IsNullOrEmpty(np.BetrokkeneIdentificatie.AnpIdentificatie))
                    queryStringsDictionary.Add("betrokkeneIdentificatie__natuurlijkPersoon__anpIdentificatie", np.BetrokkeneIdentificatie.AnpIdentificatie);
                if (!string.IsNullOrEmpty(np.BetrokkeneIdentificatie.InpA_nummer))
                    queryStringsDictionary.Add("betrokkeneIdentificatie__natuurlijkPersoon__inpA_nummer", np.BetrokkeneIdentificatie.InpA_nummer);
            }
            else if (betrokkeneType == BetrokkeneType.Vestiging)
            {
                var ves = (Vestiging)rolBody;
                if (!string.IsNullOrEmpty(ves.BetrokkeneIdentificatie.VestigingsNummer))
                    queryStringsDictionary.Add("betrokkeneIdentificatie__vestiging__vestigingsNummer", ves.BetrokkeneIdentificatie.VestigingsNummer);
            }
            else if (betrokkeneType == BetrokkeneType.NietNatuurlijkPersoon)
            {
                var nNp = (Niet_natuurlijk_persoon)rolBody;
                if (!string.IsNullOrEmpty(nNp.BetrokkeneIdentificatie.InnNnpId))
                    queryStringsDictionary.Add("betrokkeneIdentificatie__innpid__InnNnpId", nNp.BetrokkeneIdentificatie.InnNnpId);
            }

            // A missing or zero page counts as page 1 for the link arithmetic below.
            if (page == null || page == 0)
                page = 1;

            // Example with page size 20 and 45 records: page 2 gives 40 < 45, so next points to
            // page 3 and previous to page 1. Page 3 gives 60, so next is null. Page 1 never has a
            // previous link, because 1 - 1 is not above 0.
            string next = ((page * App.Config.ZgwDefaultPageSize) < fullDataSetCount) ? this.GetResponse2005Uri(zgwUriDict, queryStringsDictionary, (int)page + 1) : default;
            string previous = ((page - 1) > 0) ? this.GetResponse2005Uri(zgwUriDict, queryStringsDictionary, (int)page - 1) : default;

            // Addresses whose identifier fields are all empty map to null and are dropped. Results
            // can then hold fewer items than the page size while Count still reports the full
            // total.
            foreach (IGaltaNiaAddress itemAddress in galtaNiaAddresses)
            {
                Rol rol = MapAddressToRol(itemAddress, rolBody.Zaak);

                if (rol != null)
                {
                    LoadRolType(rol);
                    LoadZaak(rol);
                    rollen.Add(rol);
                }
            }

            RolListAsyncResponse response = new RolListAsyncResponse
            {
                Count = fullDataSetCount,
                Next = string.IsNullOrEmpty(next) ? null : new Uri(next),
                Previous = string.IsNullOrEmpty(previous) ? null : new Uri(previous),
                Results = rollen,
                AdditionalProperties = null
            };

            return response;
        }

        /// <summary>
        /// Appends "rollen" directly to the root by string concatenation, so zrcRootUri must end
        /// with a slash for "rollen" to form its own path segment.
        /// </summary>
        private string GetResponse2005Uri(Dictionary<string, string> uriDcitionary, Dictionary<string, string> queryStringsDictionary, int page)
        {
            // The paging links are built on the "rollen" path of the ZRC root, with the original
            // filters added first and the page number after them.
            return Utility.AddQueryParams(Utility.AddQueryParams(uriDcitionary["zrcRootUri"] + "rollen", queryStringsDictionary), "page", page.ToString());
        }

        /// <summary>
        /// Builds a typed Rol from an address item, or returns null when none of the three
        /// identifier fields has a value; a null item throws instead. An optional zaak URL fixes
        /// the case to use in place of the address's own case relations.
        /// </summary>
        private Rol MapAddressToRol(IGaltaNiaAddress addressItem, string zaak = null)
        {
            Rol rolType = null;

            if (addressItem == null)
            {
                throw new BadRequestException("Address role not found");
            }

            // The checks run in order, so an address that carries both inpBsn and vestigingsNummer
            // is read as a natural person. The logical names are resolved through the field map
            // rather than used as column names.
            if (!string.IsNullOrEmpty(MappersCommon.GetDornenoFieldValueFromFieldMap(addressItem, "inpBsn", false)))
            {
                rolType = new Natuurlijk_persoon
                {
                    BetrokkeneIdentificatie = new RolNatuurlijkPersoon()
                };
                RolMapper.ToRolNatuurlijkPersoon(addressItem, ((Natuurlijk_persoon)rolType).BetrokkeneIdentificatie);
            }
            else if (!String.IsNullOrEmpty(MappersCommon.GetDornenoFieldValueFromFieldMap(addressItem, "vestigingsNummer", false)))
            {
                rolType = new Vestiging
                {
                    BetrokkeneIdentificatie = new RolVestiging()
                };
                RolMapper.ToRolVestiging(addressItem, ((Vestiging)rolType).BetrokkeneIdentificatie);
            }
            else if (!String.IsNullOrEmpty(MappersCommon.GetDornenoFieldValueFromFieldMap(addressItem, "innNnpId", false)))
            {
                rolType = new Niet_natuurlijk_persoon
                {
                    BetrokkeneIdentificatie = new RolNietNatuurlijkPersoon()
                };
                RolMapper.ToRolNietNatuurlijkPersoon(addressItem, ((Niet_natuurlijk_persoon)rolType).BetrokkeneIdentificatie);
            }

            // Get the case item from the address item
            if (rolType != null)
            {
                // The address item key must be a Guid string. Because it doubles as the role uuid,
                // ReadAsync can load the address straight from a role uuid.
                rolType.Uuid = new Guid(addressItem.ItemKey);
                rolType.Url = Utility.BuildEntityUrl(zgwUriDict["zrcRootUri"], rolType.Uuid, "rollen").ToString();
                // ITEM_CREATED must have a value, since .Value on an empty nullable throws
                // InvalidOperationException.
                rolType.Registratiedatum = new DateTimeOffset(MappersCommon.GetDateDornenoFieldValueFromFieldMap(addressItem, "ITEM_CREATED", true).Value);

                // MapZaken also sets rolType.Zaak. The name of the role linking this address to
                // the case becomes Roltoelichting.
                var zaakItem = MapZaken(addressItem, rolType, zaak);
                if (zaakItem != null)
                {
                    IGaltaNiaRole role = _zgwItemSvc.GetLinkedRole(addressItem, zaakItem);

                    if (role != null)
                    {
                        rolType.Roltoelichting = role.Name;
                    }
                }
            }

            if (rolType == null)
                return null;

            // Get custom properties from memo
            Rol customProperties = Utility.DeserializeObject<Rol>(addressItem.Memo, false, false);

            rolType.Roltype = customProperties?.Roltype ?? string.Empty;
            rolType.Betrokkene = customProperties?.Betrokkene ?? string.Empty;
            rolType.Omschrijving = customProperties?.Omschrijving ?? string.Empty;
            rolType.OmschrijvingGeneriek = customProperties?.OmschrijvingGeneriek ?? string.Empty;
            rolType.IndicatieMachtiging = customProperties?.IndicatieMachtiging ?? null;
            rolType.AfwijkendeNaamBetrokkene = customProperties?.AfwijkendeNaamBetrokkene ?? string.Empty;
            rolType.Statussen = customProperties?.Statussen ?? new List<Uri>();
            rolType.ContactpersoonRol = customProperties?.ContactpersoonRol ?? new ContactPersoonRol();

            return rolType;
        }
        /// <summary>
        /// Turns the ITEM rows of a container's loaded data set into address items, in row order.
        /// Each row's ITEM_KEY is loaded as an ADDRESS from the expiring cache, so this must run
        /// after SetItemFromRel or SetItemFromParent has filled ItemDataSet.
        /// </summary>
        private List<IGaltaNiaAddress> SetAddressFromContainer(IGaltaNia galtaNiaContainer, int? page)
        {
            var addressItems = new List<IGaltaNiaAddress>();
            // An empty result is only an error beyond page 1. Page 1, or no page at all, with zero
            // records returns an empty list.
            if (page != null && page > 1 && galtaNiaContainer.FullDataSetCount == 0)
            {
                throw new BadRequestException($"Invalid request as there are no records for Page Number = {page}");
            }
            foreach (System.Data.DataRow row in galtaNiaContainer.ItemDataSet.Tables["ITEM"]?.Rows)
            {
                IGaltaNiaAddress addressItem = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(DornenoGlobal.ConvertNullAndTrim(row["ITEM_KEY"]), this.App, "ADDRESS") as IGaltaNiaAddress;
                addressItems.Add(addressItem);
            }
            return addressItems;
        }
        /// <summary>
        /// Applies the identifier filters for the betrokkene type and turns on full-count tracking.
        /// When a case item is given, the filters go onto it instead of the container.
        /// </summary>
        private void SetFilterForListAddress(IGaltaNia galtaNiaContainer, IGaltaNia zaakItem, Rol rol, BetrokkeneType betrokkeneType)
        {
            // The container comes from ListAsync's cache lookup, so a book key that did not lead
            // to an existing container ends here with a plain Exception rather than a
            // BadRequestException.
            if (galtaNiaContainer == null || !galtaNiaContainer.Exists)
            {
                throw new Exception("Failed to create the Address Container object");
            }

            // set the filters based on the betrokkeneType
            switch (betrokkeneType)
            {
                // A betrokkeneType outside these three cases adds no filters; ListAsync rejects
                // such types before reaching this point.
                case BetrokkeneType.NatuurlijkPersoon:
                    SetNatuurlijkPersoonFilters(galtaNiaContainer, zaakItem, (Natuurlijk_persoon)rol);
                    break;
                case BetrokkeneType.Vestiging:
                    SetVestigingFilters(galtaNiaContainer, zaakItem, (Vestiging)rol);
                    break;
                case BetrokkeneType.NietNatuurlijkPersoon:
                    SetNietNatuurlijkPersoonFilters(galtaNiaContainer, zaakItem, (Niet_natuurlijk_persoon)rol);
                    break;
            }
            if (zaakItem != null)
            {
                // Restricts the case's relations to addresses whose parent is the chosen book, so
                // the case's addresses in other books are left out.
                zaakItem.AddFilterFieldAndValue(this.App, ZrcFilterExtension.BinaryOperator.AND, "=", "IT_PARENT_KEY", galtaNiaContainer.ItemKey);
                zaakItem.CountFullDataSetCount = true;
            }
            // Set on the container even when a case item is used, although in that case the count
            // is read from the case item.
            galtaNiaContainer.CountFullDataSetCount = true;

        }
        private void SetNatuurlijkPersoonFilters(IGaltaNia galtaNiaContainer, IGaltaNia zaakItem, Natuurlijk_persoon natuurlijkPersoon)
        {
            AddFilterFieldWithValue(galtaNiaContainer, zaakItem, "inpBsn", natuurlijkPersoon.BetrokkeneIdentificatie.InpBsn);
            AddFilterFieldWithValue(galtaNiaContainer, zaakItem, "anpIdentificatie", natuurlijkPersoon.BetrokkeneIdentificatie.AnpIdentificatie);
            AddFilterFieldWithValue(galtaNiaContainer, zaakItem, "inpA_nummer", natuurlijkPersoon.BetrokkeneIdentificatie.InpA_nummer);
        }
        private void SetVestigingFilters(IGaltaNia galtaNiaContainer, IGaltaNia zaakItem, Vestiging vestiging)
        {
            AddFilterFieldWithValue(galtaNiaContainer, zaakItem, "vestigingsNummer", vestiging.BetrokkeneIdentificatie.VestigingsNummer);
        }
        private void SetNietNatuurlijkPersoonFilters(IGaltaNia galtaNiaContainer, IGaltaNia zaakItem, Niet_natuurlijk_persoon nietNatuurlijkPersoon)
        {
            AddFilterFieldWithValue(galtaNiaContainer, zaakItem, "innNnpId", nietNatuurlijkPersoon.BetrokkeneIdentificatie.InnNnpId);
        }
        /// <summary>
        /// Adds one equality filter, ANDed to any earlier ones, on the item being queried: the case
        /// item when present, else the container. The field code always comes from the container's
        /// field map. A null or empty value, or a field the map does not know, adds nothing, so a
        /// request with no identifiers lists everything under the book or case.
        /// </summary>
        private void AddFilterFieldWithValue(IGaltaNia galtaNiaContainer, IGaltaNia zaakItem, string @field, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                var fieldName = MappersCommon.GetDornenoFieldFromFieldMap(galtaNiaContainer, @field);
                if (!string.IsNullOrEmpty(fieldName))
                {
                    // Create a query based only on one decosfield from configuration
                    (zaakItem ?? galtaNiaContainer).AddFilterFieldAndValue(this.App, ZrcFilterExtension.BinaryOperator.AND, "=", fieldName, value);
                }
            }
        }
        /// <summary>
        /// Overload for listing without a case; it passes null as the case item.
        /// </summary>
        private void SetFilterForListAddress(IGaltaNia galtaNiaContainer, Rol rol, BetrokkeneType betrokkeneType)
        {
            this.SetFilterForListAddress(galtaNiaContainer, null, rol, betrokkeneType);
        }
        /// <summary>
        /// Resolves the case for a role. Without a zaak URL it takes the first FOLDER key found
        /// through the ADDRESS to FOLDER relation type; with one, it uses the key derived from the
        /// URL. It rewrites rol.Zaak from that key and returns the cached case item, or null when
        /// no case is related.
        /// </summary>
        private IGaltaNia MapZaken(IGaltaNiaAddress addressItem, Rol rol, string zaak = null)
        {
            var zaakItemKey = string.Empty;
            if (string.IsNullOrEmpty(zaak))
            {
                var relType = App.Item.GetRelType("ADDRESS", "FOLDER");
                var zaakItemKeys = addressItem.GetRelItemKeys("FOLDER", relType, true);

                if (zaakItemKeys != null && zaakItemKeys.Length > 0)
                {
                    zaakItemKey = zaakItemKeys[0];
                }
            }
            else
            {
                zaakItemKey = Utility.ToItemKey(Utility.GetUuidFromUrl(zgwUriDict["zrcRootUri"], new Uri(zaak), "/zaken/"));
            }

            if (!string.IsNullOrEmpty(zaakItemKey))
            {
                // The key must be a Guid string. rol.Zaak is rebuilt from it, so even a given zaak
                // URL comes back in the form BuildEntityUrl produces under zrcRootUri.
                rol.Zaak = Utility.BuildEntityUrl(zgwUriDict["zrcRootUri"], new Guid(zaakItemKey), "zaken").ToString();
                return GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(zaakItemKey, App, null);
            }

            return null;
        }
        /// <summary>
        /// Creates the asynchronous.
        /// </summary>
        /// <param name="rolBody">The rol body.</param>
        /// <returns></returns>
        public async Task<Rol> CreateAsync(Rol rolBody)
        {
            Utility.LogZgwActivity("Begin: RollenService CreateAsync", "Create a citizen and link with Case via address role ");
            // The role-type URL is checked against zaaktypenUrl with a "/roltypen/" segment, and
            // the case URL below against zrcRootUri. A null URL string makes new Uri throw before
            // either check.
            if (Utility.GetUuidFromUrl(zgwUriDict["zaaktypenUrl"], new Uri(rolBody.Roltype), "/roltypen/") == Guid.Empty)
            {
                throw new BadRequestException("Roltype url with invalid id.");
            }

            var zaakUuid = Utility.GetUuidFromUrl(zgwUriDict["zrcRootUri"], new Uri(rolBody.Zaak), "/zaken/");
            if (zaakUuid == Guid.Empty)
            {
                throw new BadRequestException("Zaak url with invalid id.");
            }

            var zaakItem = _zgwItemSvc.GetCase(zaakUuid);
            if (zaakItem == null)
            {
                throw new BadRequestException("Zaak not found");
            }

            Utility.LogZgwActivity("Begin: RollenService CreateAsync --> GetGaltaNiaRole", "Fetch Dorneno Item Rol by Name");

            // Checked here so that an unknown role name fails before any address is searched for
            // or created; LinkAddressUsingRole looks the role up again by the same name.
            if (!String.IsNullOrEmpty(rolBody.Roltoelichting))
            {
                IGaltaNiaRole role = _zgwItemSvc.GetGaltaNiaRole(rolBody.Roltoelichting);
                if (role == null)
                {
                    throw new BadRequestException("Rol not found");
                }
            }

            Utility.LogZgwActivity("End: RollenService CreateAsync --> GetGaltaNiaRole", "Fetch Dorneno Item Rol by Name");

            // Unlike ListAsync, the mapping is chosen by the case's SALUTATION value through
            // GetByOUName, so each mapped name can point at its own books.
            var salutationname = MappersCommon.GetStringDornenoFieldValueFromFieldMap(zaakItem, "SALUTATION", true);

            ZgwOUEntityMapping mapping = null;
            if (App.Config.ZgwOUEntityMappings?.Count > 0)
                mapping = App.Config.ZgwOUEntityMappings.GetByOUName(salutationname);

            if (mapping == null)
                throw new BadRequestException("Organization connect entity mapping not configured");

            RolNatuurlijkPersoon rolNatuurlijkPersoon = null;
            RolVestiging rolVestiging = null;
            RolNietNatuurlijkPersoon rolNietNatuurlijkPersoon = null;
            // Uses exact type comparison, so a further subclass of these types, or a plain Rol,
            // matches none of them. A matched type with a null BetrokkeneIdentificatie also leaves
            // all three null, and the check below then throws.
            if (rolBody.GetType() == typeof(Natuurlijk_persoon))
            {
                rolNatuurlijkPersoon = ((Natuurlijk_persoon)rolBody).BetrokkeneIdentificatie;
            }
            else if (rolBody.GetType() == typeof(Vestiging))
            {
                rolVestiging = ((Vestiging)rolBody).BetrokkeneIdentificatie;
            }
            else if (rolBody.GetType() == typeof(Niet_natuurlijk_persoon))
            {
                rolNietNatuurlijkPersoon = ((Niet_natuurlijk_persoon)rolBody).BetrokkeneIdentificatie;
            }

            // The placeholder is replaced per branch, and non-natural persons also report
            // "Company". If no branch ran, the message keeps "%TYPE%".
            string errorMessage = "%TYPE% is not created or linked with zaak, please check error logs";
            bool processed = false;

            Utility.LogZgwActivity("Begin: RollenService CreateAsync --> ProcessRol", "Fetch Dorneno Item Rol by Name");
            if (rolNatuurlijkPersoon != null)
            {
                processed = ProcessCitizen(rolBody, zaakItem, mapping, rolNatuurlijkPersoon);
                errorMessage = errorMessage.Replace("%TYPE%", "Citizen");
            }
            else if (rolVestiging != null)
            {
                processed = ProcessCompany(rolBody, zaakItem, mapping, rolVestiging);
                errorMessage = errorMessage.Replace("%TYPE%", "Company");
            }
            else if (rolNietNatuurlijkPersoon != null)
            {
                processed = ProcessNonNaturalCitizen(rolBody, zaakItem, mapping, rolNietNatuurlijkPersoon);
                errorMessage = errorMessage.Replace("%TYPE%", "Company");
            }
            Utility.LogZgwActivity("Begin: RollenService CreateAsync --> ProcessRol", "Fetch Dorneno Item Rol by Name");

            // processed is false when no branch ran, or when the Process method neither found nor
            // created an address, for example because no unknown book is configured.
            if (!processed)
                throw new Exception(errorMessage);

            Utility.LogZgwActivity("End: RollenService CreateAsync", "Create a citizen and link with Case via address role");
            return await Task.FromResult(rolBody).ConfigureAwait(true);
        }

        /// <summary>
        /// Resolves an establishment in this order: the known company book by vestigingsnummer,
        /// then by KVK number, then the external lookup with the "V" and then "K" prefixes, then
        /// the unknown company book by both numbers, and finally a new address in that book. Each
        /// step runs only when the earlier ones found no existing address.
        /// </summary>
        private bool ProcessCompany(Rol rolBody, IGaltaNiaFolder zaakItem, ZgwOUEntityMapping mapping, RolVestiging rolVestiging)
        {
            Utility.LogZgwActivity("Begin: RollenService CreateAsync --> ProcessCompany", "Process Company");
            if (String.IsNullOrEmpty(rolVestiging.VestigingsNummer) && String.IsNullOrEmpty(rolVestiging.KvkNummer))
            {
                throw new BadRequestException("Vestiging Number and Kvk Number can't be both empty");
            }

            // At least one of the known and unknown company definitions must be set, otherwise no
            // step below could find or create anything.
            if (String.IsNullOrEmpty(mapping.KnownCompanyED) && String.IsNullOrEmpty(App.Config.ZgwUnknownCompanyBookED))
            {
                throw new MappingNotFoundException("Connect company entity mappings not set");
            }

            Trace.WriteLine("Start processing company with Vestigings Nummer : '" + rolVestiging.VestigingsNummer + "' and Kvk Number : " + rolVestiging.KvkNummer + ".");

            string bookKey = string.Empty;

            // Search company by VestigingsNummer in joins book of the  company
            Utility.LogZgwActivity("Begin: ProcessCompany --> FindAddressInAddressBookUsingIdentifier", "Find address in known company book using Vestigings Nummer");
            // bookKey is passed by ref and filled from KnownCompanyED on this first call; later
            // calls reuse it instead of resolving it again.
            var address = FindAddressInAddressBookUsingIdentifier(mapping.KnownCompanyED, "COMPANYNHR", "vestigingsNummer", rolVestiging.VestigingsNummer, ref bookKey);
            Utility.LogZgwActivity("End: ProcessCompany --> FindAddressInAddressBookUsingIdentifier", "Find address in known company book using Vestigings Nummer");

            // An empty bookKey here also switches off the KVK search and both external lookups
            // below, which leaves only the unknown book.
            if (String.IsNullOrEmpty(bookKey))
            {
                Trace.WriteLine("Known company book key not found from mapping, so skipping search in known company book.");
            }

            // Search again but this time using kvk number in joins book of the company
            if (address == null || !address.Exists)
            {
                if (!String.IsNullOrEmpty(bookKey) && !String.IsNullOrEmpty(rolVestiging.KvkNummer))
                {
                    Utility.LogZgwActivity("Begin: ProcessCompany --> FindAddressInAddressBookUsingIdentifier", "Find address in known company book using Kvk Number");
                    address = FindAddressInAddressBookUsingIdentifier(mapping.KnownCompanyED, "COMPANYNHR", "kvkNummer", rolVestiging.KvkNummer, ref bookKey);
                    Utility.LogZgwActivity("End: ProcessCompany --> FindAddressInAddressBookUsingIdentifier", "Find address in known company book using Kvk Number");
                }
            }

            // If still not found, then call External datasource using VestigingsNummer
            if (address == null || !address.Exists)
            {
                // The external lookup searches the known book for an address whose external
                // identifier for this client is "V" followed by the vestigingsnummer, so it needs
                // the known bookKey.
                if (!String.IsNullOrEmpty(bookKey) && !String.IsNullOrEmpty(rolVestiging.VestigingsNummer))
                {
                    Utility.LogZgwActivity("Begin: ProcessCompany --> GetExternalEntityByIdentifier", "Find address using Vestigings Nummer through EDI");
                    address = GetExternalEntityByIdentifier(VES_PREFIX + rolVestiging.VestigingsNummer, bookKey);
                    Utility.LogZgwActivity("End: ProcessCompany --> GetExternalEntityByIdentifier", "Find address Vestigings Nummer through EDI");
                }
            }

            // If still not found, then call External datasource using KVK Number
            if (address == null || !address.Exists)
            {
                if (!String.IsNullOrEmpty(bookKey) && !String.IsNullOrEmpty(rolVestiging.KvkNummer))
                {
                    Utility.LogZgwActivity("Begin: ProcessCompany --> GetExternalEntityByIdentifier", "Find address using Kvk Number through EDI");
                    address = GetExternalEntityByIdentifier(KVK_PREFIX + rolVestiging.KvkNummer, bookKey);
                    Utility.LogZgwActivity("End: ProcessCompany --> GetExternalEntityByIdentifier", "Find address using Kvk Number through EDI");
                }
            }

            // Lastly if still not found then search it in unknown company book configured.
            if (address == null || !address.Exists)
            {
                if (!String.IsNullOrEmpty(App.Config.ZgwUnknownCompanyBookED))
                {
                    string bookKeyUnknowCompanyBook = string.Empty;

                    Trace.WriteLine("Company not found in DORRITIA address book or External data source, so finding it in unknown company book '" + App.Config.ZgwUnknownCompanyBookED + "'.");

                    Utility.LogZgwActivity("Begin: ProcessCompany --> FindAddressInAddressBookUsingIdentifier", "Find address in unknown company book");
                    // First attempt to find unknown company using VestigingsNummer in unknow company book
                    address = FindAddressInAddressBookUsingIdentifier(App.Config.ZgwUnknownCompanyBookED, "COMPANYNHR", "vestigingsNummer", rolVestiging.VestigingsNummer, ref bookKeyUnknowCompanyBook);
                    Utility.LogZgwActivity("End: ProcessCompany --> FindAddressInAddressBookUsingIdentifier", "Find address in unknown company book");
                    // Second attempt to find unknow company using KVK Number in unknow company book
                    if (address == null || !address.Exists)
                    {
                        if (!String.IsNullOrEmpty(bookKeyUnknowCompanyBook))
                        {
                            Utility.LogZgwActivity("Begin: ProcessCompany --> FindAddressInAddressBookUsingIdentifier", "Find address in unknown company book using Kvk Number");
                            address = FindAddressInAddressBookUsingIdentifier(App.Config.ZgwUnknownCompanyBookED, "COMPANYNHR", "kvkNummer", rolVestiging.KvkNummer, ref bookKeyUnknowCompanyBook);
                            Utility.LogZgwActivity("End: ProcessCompany --> FindAddressInAddressBookUsingIdentifier", "Find address in unknown company book using Kvk Number");
                        }
                    }
                    // At this point if company is not found, create a new company in unknow book 
                    if (address == null || !address.Exists)
                    {
                        if (!String.IsNullOrEmpty(bookKeyUnknowCompanyBook))
                        {
                            Trace.WriteLine("Company not found in unknown address, so creating new company (VestigingsNummer=" + rolVestiging.VestigingsNummer + "), (KvkNumber=" + rolVestiging.KvkNummer + ") in unknown company book '" + App.Config.ZgwUnknownCompanyBookED + "'.");

                            Utility.LogZgwActivity("Begin: ProcessCompany --> CreateNewAddress", "create company in unknown book");
                            // The new address is filled from the request's identification inside
                            // CreateNewAddress before it is linked below.
                            address = CreateNewAddress(rolBody, bookKeyUnknowCompanyBook);
                            Utility.LogZgwActivity("End: ProcessCompany --> CreateNewAddress", "create company in unknown book");
                        }
                    }
                }
            }

            // Link the address to the case using a role
            if (address != null && address.Exists)
            {
                Utility.LogZgwActivity("Begin: ProcessCompany --> LinkAddressUsingRole", "Linking Address to zaakItem using Role");
                // After linking, the role's uuid becomes the address key. The address's stored
                // identification is mapped back onto the request and replaces what the client
                // sent.
                LinkAddressUsingRole(zaakItem, address, rolBody.Roltoelichting);
                Utility.LogZgwActivity("End: ProcessCompany --> LinkAddressUsingRole", "Linking Address to zaakItem using Role");
                rolBody.Uuid = new Guid(address.ItemKey);
                rolBody.Url = Utility.BuildEntityUrl(zgwUriDict["zrcRootUri"], rolBody.Uuid, "rollen").ToString();
                RolMapper.ToRolVestiging(address, ((Vestiging)rolBody).BetrokkeneIdentificatie);

                // Written last, so the memo holds the final Uuid, Url and identification that
                // MapAddressToRol later reads back.
                AddRequestToMemo(rolBody, address.ItemKey);
                Utility.LogZgwActivity("End: RollenService CreateAsync --> ProcessCompany", "Process Company");
                return true;
            }

            Utility.LogZgwActivity("End: RollenService CreateAsync --> ProcessCompany", "Process Company");
            return false;
        }

        /// <summary>
        /// Serialises the whole role and stores it as the address item's memo. Null properties are
        /// left out of the JSON, so on reading MapAddressToRol falls back to its defaults for them.
        /// </summary>
        private void AddRequestToMemo(Rol rolBody, string itemKey)
        {
            var settings = new JsonSerializerSettings();
            settings.MissingMemberHandling = MissingMemberHandling.Ignore;
            settings.NullValueHandling = NullValueHandling.Ignore;

            string jsonMemo = JsonConvert.SerializeObject(rolBody, settings);
            App.Item.SetItemMemo(itemKey, jsonMemo);
        }

        /// <summary>
        /// Resolves a natural person by BSN in this order: the known citizen book, then the
        /// external lookup with the bare BSN (no prefix), then the unknown citizen book, and
        /// finally a new address in that book.
        /// </summary>
        private bool ProcessCitizen(Rol rolBody, IGaltaNiaFolder zaakItem, ZgwOUEntityMapping mapping, RolNatuurlijkPersoon rolNatuurlijkPersoon)
        {
            Utility.LogZgwActivity("Begin: RollenService CreateAsync --> ProcessCitizen", "Process the citizen address for given BSN");
            if (string.IsNullOrEmpty(rolNatuurlijkPersoon.InpBsn))
            {
                throw new BadRequestException("BSN Number can't be empty");
            }

            if (String.IsNullOrEmpty(mapping.KnownCitizenED) && String.IsNullOrEmpty(App.Config.ZgwUnknownCitizenBookED))
            {
                throw new MappingNotFoundException("Connect citizen entity mappings not set");
            }

            Trace.WriteLine("Start processing natuurlijk persoon citizen with BSN number '" + rolNatuurlijkPersoon.InpBsn + "'.");

            string bookKey = string.Empty;

            // Search if the citizen address is present using the BSNNumber in joins book of the citizen
            Utility.LogZgwActivity("Begin: ProcessCitizen --> FindAddressInAddressBookUsingIdentifier", "Find address in known citizen book");
            var address = FindAddressInAddressBookUsingIdentifier(mapping.KnownCitizenED, "CITIZEN", "inpBsn", rolNatuurlijkPersoon.InpBsn, ref bookKey);
            Utility.LogZgwActivity("End: ProcessCitizen --> FindAddressInAddressBookUsingIdentifier", "Find address in known citizen book");
            if (address == null || !address.Exists)
            {
                // The external lookup needs the known book's key, so it is skipped when
                // KnownCitizenED did not resolve to a book.
                if (!String.IsNullOrEmpty(bookKey))
                {
                    Utility.LogZgwActivity("Begin: ProcessCitizen --> GetExternalEntityByIdentifier", "Find address through EDI");
                    address = GetExternalEntityByIdentifier(rolNatuurlijkPersoon.InpBsn, bookKey);
                    Utility.LogZgwActivity("End: ProcessCitizen --> GetExternalEntityByIdentifier", "Find address through EDI");
                }
            }

            if (address == null || !address.Exists)
            {
                if (!String.IsNullOrEmpty(App.Config.ZgwUnknownCitizenBookED))
                {
                    string bookKeyUnKnowCitizenBook = string.Empty;

                    Trace.WriteLine("Natural person not found in DORRITIA address book or External data source, so finding it in unknown citizen book '" + App.Config.ZgwUnknownCitizenBookED + "'.");

                    Utility.LogZgwActivity("Begin: ProcessCitizen --> FindAddressInAddressBookUsingIdentifier", "Find address in unknown book");
                    address = FindAddressInAddressBookUsingIdentifier(App.Config.ZgwUnknownCitizenBookED, "CITIZEN", "inpBsn", rolNatuurlijkPersoon.InpBsn, ref bookKeyUnKnowCitizenBook);
                    Utility.LogZgwActivity("End: ProcessCitizen --> FindAddressInAddressBookUsingIdentifier", "Find address in unknown book");

                    if (address == null || !address.Exists)
                    {
                        // A new citizen is only created when the unknown citizen book resolved to
                        // a key; otherwise address stays null and the method returns false.
                        if (!String.IsNullOrEmpty(bookKeyUnKnowCitizenBook))
                        {
                            Utility.LogZgwActivity("Begin: ProcessCitizen --> CreateNewAddress", "create citizen in unknown book");
                            Trace.WriteLine("Natural person not found in unknown address, so creating new citizen (BSNNumber=" + rolNatuurlijkPersoon.InpBsn + ") in unknown citizen book '" + App.Config.ZgwUnknownCitizenBookED + "'.");
                            address = CreateNewAddress(rolBody, bookKeyUnKnowCitizenBook);
                            Utility.LogZgwActivity("End: ProcessCitizen --> CreateNewAddress", "create citizen in unknown book");
                        }
                    }
                }
            }

            // Same finishing steps as ProcessCompany: link to the case, take the address key as
            // uuid, map the stored identification back, then write the memo.
            if (address != null && address.Exists)
            {
                Utility.LogZgwActivity("Begin: ProcessCitizen --> LinkAddressUsingRole", "Linking Address to zaakItem using Role");
                LinkAddressUsingRole(zaakItem, address, rolBody.Roltoelichting);
                Utility.LogZgwActivity("End: ProcessCitizen --> LinkAddressUsingRole", "Linking Address to zaakItem using Role");
                rolBody.Uuid = new Guid(address.ItemKey);
                rolBody.Url = Utility.BuildEntityUrl(zgwUriDict["zrcRootUri"], rolBody.Uuid, "rollen").ToString();
                RolMapper.ToRolNatuurlijkPersoon(address, ((Natuurlijk_persoon)rolBody).BetrokkeneIdentificatie);
                AddRequestToMemo(rolBody, address.ItemKey);
                Utility.LogZgwActivity("End: RollenService CreateAsync --> ProcessCitizen", "Process the citizen address for given BSN");
                return true;
            }

            Utility.LogZgwActivity("End: RollenService CreateAsync --> ProcessCitizen", "Process the citizen address for given BSN");
            return false;
        }

        /// <summary>
        /// Resolves a non-natural person by InnNnpId through the company books, in the same order
        /// as ProcessCitizen, with the bare identifier for the external lookup.
        /// </summary>
        private bool ProcessNonNaturalCitizen(Rol rolBody, IGaltaNiaFolder zaakItem, ZgwOUEntityMapping mapping, RolNietNatuurlijkPersoon rolNietNatuurlijkPersoon)
        {
            Utility.LogZgwActivity("Begin: RollenService CreateAsync --> ProcessNonNaturalCitizen", "Processes Non Natural Citizen");
            if (String.IsNullOrEmpty(rolNietNatuurlijkPersoon.InnNnpId))
            {
                throw new BadRequestException("InnNnpId Number can't be empty");
            }
            if (String.IsNullOrEmpty(mapping.KnownCompanyED) && String.IsNullOrEmpty(App.Config.ZgwUnknownCompanyBookED))
            {
                throw new MappingNotFoundException("Connect company entity mappings not set");
            }

            Trace.WriteLine("Start processing company citizen with InnNnpId number '" + rolNietNatuurlijkPersoon.InnNnpId + "'.");

            string bookKey = string.Empty;

            Utility.LogZgwActivity("Begin: ProcessNonNaturalCitizen --> FindAddressInAddressBookUsingIdentifier", "Find address in known book");
            // Uses KnownCompanyED and "COMPANYNHR" like ProcessCompany, so non-natural persons and
            // establishments share the same books and are told apart by which identifier field is
            // filled.
            var address = FindAddressInAddressBookUsingIdentifier(mapping.KnownCompanyED, "COMPANYNHR", "innNnpId", rolNietNatuurlijkPersoon.InnNnpId, ref bookKey);
            Utility.LogZgwActivity("End: ProcessNonNaturalCitizen --> FindAddressInAddressBookUsingIdentifier", "Find address in known company book");
            if (address == null || !address.Exists)
            {
                if (!String.IsNullOrEmpty(bookKey))
                {
                    Utility.LogZgwActivity("Begin: ProcessNonNaturalCitizen --> GetExternalEntityByIdentifier", "Find address through EDI");
                    address = GetExternalEntityByIdentifier(rolNietNatuurlijkPersoon.InnNnpId, bookKey);
                    Utility.LogZgwActivity("End: ProcessNonNaturalCitizen --> GetExternalEntityByIdentifier", "Find address through EDI");
                }
            }

            if (address == null || !address.Exists)
            {
                if (!String.IsNullOrEmpty(App.Config.ZgwUnknownCompanyBookED))
                {
                    string bookKeyUnknowCompanyBook = string.Empty;

                    Trace.WriteLine("Company not found in DORRITIA address book or External data source, so finding it in unknown company book '" + App.Config.ZgwUnknownCompanyBookED + "'.");

                    Utility.LogZgwActivity("Begin: ProcessNonNaturalCitizen --> FindAddressInAddressBookUsingIdentifier", "Find address in unknown company book");
                    address = FindAddressInAddressBookUsingIdentifier(App.Config.ZgwUnknownCompanyBookED, "COMPANYNHR", "innNnpId", rolNietNatuurlijkPersoon.InnNnpId, ref bookKeyUnknowCompanyBook);
                    Utility.LogZgwActivity("End: ProcessNonNaturalCitizen --> FindAddressInAddressBookUsingIdentifier", "Find address in unknown company book");

                    if (address == null || !address.Exists)
                    {
                        if (!String.IsNullOrEmpty(bookKeyUnknowCompanyBook))
                        {
                            Trace.WriteLine("Company not found in unknown address, so creating new company (InnpId=" + rolNietNatuurlijkPersoon.InnNnpId + ") in unknown company book '" + App.Config.ZgwUnknownCompanyBookED + "'.");
                            Utility.LogZgwActivity("Begin: ProcessNonNaturalCitizen --> CreateNewAddress", "create company in unknown book");
                            address = CreateNewAddress(rolBody, bookKeyUnknowCompanyBook);
                            Utility.LogZgwActivity("End: ProcessNonNaturalCitizen --> CreateNewAddress", "create company in unknown book");
                        }
                    }
                }
            }

            if (address != null && address.Exists)
            {
                Utility.LogZgwActivity("Begin: ProcessNonNaturalCitizen --> LinkAddressUsingRole", "Linking Address to zaakItem using Role");
                LinkAddressUsingRole(zaakItem, address, rolBody.Roltoelichting);
                Utility.LogZgwActivity("End: ProcessNonNaturalCitizen --> LinkAddressUsingRole", "Linking Address to zaakItem using Role");
                rolBody.Uuid = new Guid(address.ItemKey);
                rolBody.Url = Utility.BuildEntityUrl(zgwUriDict["zrcRootUri"], rolBody.Uuid, "rollen").ToString();
                RolMapper.ToRolNietNatuurlijkPersoon(address, ((Niet_natuurlijk_persoon)rolBody).BetrokkeneIdentificatie);
                AddRequestToMemo(rolBody, address.ItemKey);
                Utility.LogZgwActivity("End: RollenService CreateAsync --> ProcessNonNaturalCitizen", "Processes Non Natural Citizen");
                return true;
            }

            Utility.LogZgwActivity("End: RollenService CreateAsync --> ProcessNonNaturalCitizen", "Processes Non Natural Citizen");
            return false;
        }
        /// <summary>
        /// Stand-in for the external data source (Connect's outside register), which is not served here: the address that
        /// Connect brought into the book before under that identifier (its external identifier, typed by the request's
        /// client); null when none.
        /// </summary>
        private IGaltaNia GetExternalEntityByIdentifier(string identifier, string bookKey)
        {
            return App.Item.GetItemByExternalIdentifier(ClientId, identifier, "ADDRESS", bookKey) as IGaltaNiaAddress;
        }

        /// <summary>
        /// Creates an ADDRESS item in the given book and fills it from the request's
        /// identification, chosen by exact type. Any failure while mapping or committing deletes
        /// the new item and rethrows, so no half-filled address is left in the book.
        /// </summary>
        private IGaltaNia CreateNewAddress(Rol rol, string bookKey)
        {
            IGaltaNia addressItem = GaltaNia.GaltaNia.GetIGaltaNiaFromType("ADDRESS");

            addressItem.Application = App;

            // NewItem returning false throws a plain Exception; every caller here passes a
            // non-empty book key.
            if (addressItem.NewItem(bookKey, "ADDRESS"))
            {
                try
                {
                    if (rol.GetType() == typeof(Natuurlijk_persoon))
                    {
                        RolMapper.ToGaltaNia(((Natuurlijk_persoon)rol).BetrokkeneIdentificatie, addressItem, false);
                    }
                    else if (rol.GetType() == typeof(Vestiging))
                    {
                        RolMapper.ToGaltaNia(((Vestiging)rol).BetrokkeneIdentificatie, addressItem, false);
                    }
                    else if (rol.GetType() == typeof(Niet_natuurlijk_persoon))
                    {
                        RolMapper.ToGaltaNia(((Niet_natuurlijk_persoon)rol).BetrokkeneIdentificatie, addressItem, false);
                    }
                    // A plain Rol matches no branch above and is committed with nothing mapped.
                    addressItem.Commit();
                }
                catch (Exception)
                {
                    addressItem.DeleteItem();
                    throw;
                }
            }
            else
            {
                throw new Exception("Failed to create citizen/company in unknown address book.");
            }

            return addressItem;
        }
        /// <summary>
        /// Looks up one address by a single identifier field. It resolves the book key when the
        /// caller passed none, maps the logical field name to the book's field code, and asks for
        /// the first child item matching that equality filter. It returns null when the definition
        /// name is empty, no book resolves, the field is unmapped or nothing matches.
        /// </summary>
        private IGaltaNia FindAddressInAddressBookUsingIdentifier(string collectionIdentifer, string entityType, string @field, string fieldValue, ref string addressBookKey)
        {
            IGaltaNia addressItem = null;

            if (!String.IsNullOrEmpty(collectionIdentifer))
            {
                string joinsBookValue = string.Empty;
                if (string.IsNullOrEmpty(addressBookKey))
                    addressBookKey = GetBookKeyFromEntityCollectionId(collectionIdentifer, entityType, this.ClientId, out joinsBookValue);

                if (!String.IsNullOrEmpty(addressBookKey))
                {
                    var addressContainer = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(addressBookKey, App, "CONTAINER") as IGaltaNiaContainer;

                    var fieldCode = MappersCommon.GetDornenoFieldFromFieldMap(addressContainer, @field);
                    if (!string.IsNullOrEmpty(fieldCode))
                    {
                        // Create a query based only on one decosfield from configuration
                        addressContainer.AddFilterFieldAndValue(this.App, ZrcFilterExtension.BinaryOperator.AND, "=", fieldCode, fieldValue);
                        // The filter built on the container is turned into SQL and run as a
                        // child-item search of the book, with joinsBookValue as the item type;
                        // that same value is the type used to load the match from the cache.
                        var itemKeyFound = App.Item.FindChildItem(addressBookKey, joinsBookValue, addressContainer.Filter.GetFilterSQL());
                        if (!String.IsNullOrEmpty(itemKeyFound))
                        {
                            Trace.WriteLine($"Citizen/company found in DORRITIA address book with '" + @field + $"' = '{fieldValue}'.");
                            addressItem = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(itemKeyFound, App, joinsBookValue) as IGaltaNiaAddress;
                        }
                    }
                }
                else
                {
                    Trace.WriteLine("No address book found in DORRITIA which mapped to connect entity definition '" + collectionIdentifer + "'.");
                }
            }
            else
            {
                Trace.WriteLine("Connect entity definition name is empty.");
            }

            return addressItem;
        }
        private void LinkAddressUsingRole(IGaltaNiaFolder zaakItem, IGaltaNia citizenAddress, string role)
        {
            // Link address item with Zaak item
            // AddRelationFinal: ADDRESS->FOLDER ( JOINS_ADDRESS_TO_FOLDER , FROM ADDRESS)
            var relType = App.Item.GetRelType("ADDRESS", "FOLDER");
            citizenAddress.LinkItemByKey(zaakItem.ItemKey, relType, false, "FOLDER");

            // Copy all link field data derived from the ADDRESSFOLD relation to the ADDRESS item (transient fields).
            zaakItem.CopyLinkFields(citizenAddress.ItemKey);

            // Commit Case item after linking the address item so the transient field would reflect the correct values
            zaakItem.Commit();
            // When no role exists under this name, the address stays linked to the case without a
            // role, and MapAddressToRol then leaves Roltoelichting unset for it.
            IGaltaNiaRole roleItem = _zgwItemSvc.GetGaltaNiaRole(role);

            if (roleItem != null)
            {
                Trace.WriteLine("Linking role '" + role + "' with address item (citizen/company).");

                // AddRelationFinal: ADDRESS->FOLDER ( ADDRESSZAAK_TO_FOLDER , FROM ADDRESS) Creates extension record
                // Create a simple link extension - no filter - otherwhise it will not change anything in the existing extension record
                // (line below needed to create the extension record)
                citizenAddress.SetItemRelExtension(zaakItem.ItemKey, "FOLDER", relType, false);

                // AddRelationFinal: ADDRESS->RLD_ROLE (RELROLTYPE_TO_ADDRESS, FROM ADDRESS)
                roleItem.LinkRole(citizenAddress);
            }
        }
        /// <summary>
        /// Gets the book key from ED.
        /// </summary>
        /// <param name="collectionIdentifer"></param>
        /// <param name="entityType">Type of the entity.</param>
        /// <param name="system">The system.</param>
        /// <returns></returns>
        private string GetBookKeyFromEntityCollectionId(string collectionIdentifer, string entityType, string system, out string relItemType)
        {
            string key = null;
            relItemType = null;
            string systemKey = GetConnectSystemKey(system);

            if (App.IsValidEntityCollectionId(collectionIdentifer) && !string.IsNullOrEmpty(systemKey))
            {
                System.Data.DataSet ds = new System.Data.DataSet();
                // The definition name and entity type are upper-cased and MARK goes through
                // UpperWhenNeeded, so the name match ignores case. Every value passes through
                // SqlEncode before it is concatenated into the query.
                string sql = "SELECT ITEM_KEY, ITEMTYPE_KEY FROM ENTITYDEFINITION WHERE " +
                    App.DataConn.UpperWhenNeeded("MARK") + " = " + App.DataConn.SqlEncode(collectionIdentifer.ToUpper()) +
                    " AND SYSTEM_KEY = " + App.DataConn.SqlEncode(systemKey) +
                    " AND ENTITYTYPE_KEY = " + App.DataConn.SqlEncode(entityType.ToUpper());
                App.DataConn.SqlQuery(sql, ds, "ENTITYTYPES");
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    // Only the first row is used when several definitions match.
                    key = DornenoGlobal.ConvertNullAndTrim(ds.Tables[0].Rows[0]["ITEM_KEY"]).ToString();
                    relItemType = DornenoGlobal.ConvertNullAndTrim(ds.Tables[0].Rows[0]["ITEMTYPE_KEY"]).ToString();
                }

            }
            return key;
        }
        /// <summary>
        /// Gets the connect system key.
        /// </summary>
        /// <param name="clientId">The client identifier.</param>
        /// <returns></returns>
        private string GetConnectSystemKey(string clientId)
        {
            string systemKey = string.Empty;
            ConnectSystem system = new ConnectSystem(this.App);
            system.SystemCode = clientId;
            if (system.SystemKey.Length > 0)
            {
                systemKey = system.SystemKey;
            }
            return systemKey;
        }
        #endregion
    }
}

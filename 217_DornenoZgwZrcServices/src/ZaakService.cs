/*
 * Serves the case (zaak) endpoints: reading one case with optional expansion of linked resources,
 * listing cases with filters and paging, creating, updating and deleting cases, and reading case
 * properties (eigenschappen) and decisions (besluiten). A case is a folder item obtained from the
 * item service, and ZaakMapper converts between that folder and the API models, building URLs from
 * zgwUriDict. InitServiceFromController has to run before any other call, because it hands the
 * service context to the base class and to the helper services that expansion calls. A list
 * request sets filters on a container item, loads one page of child folders, and then maps and
 * expands each row in the same way a single read does.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Zgw.Base.Models;
using Dorneno.Zgw.Base.Services;
using Dorneno.Zgw.Common;
using Dorneno.Zgw.Exceptions;
using Dorneno.Zgw.Zrc.Interfaces;
using Dorneno.Zgw.Zrc.Mappers;
using Dorneno.DornenoApp;
using Dorneno.Zgw.Base;
using Dorneno.GaltaNia;
using Newtonsoft.Json;
using Dorneno.Zgw.Zrc.Services.Interface;
using Dorneno.EvdaBex;

namespace Dorneno.Zgw.Zrc.Services
{
    /// <summary>
    /// Most methods do their work synchronously and wrap the result in Task.FromResult. Nested
    /// reads block on .Result, so an exception from them arrives wrapped in an AggregateException,
    /// which the catch blocks below unwrap.
    /// </summary>
    public class ZaakService : BaseApiService, IZaakService
    {
        /// <summary>
        /// Supplies the case folders, case types and case-type container keys. Every read, create
        /// and update in this class first goes through it.
        /// </summary>
        private IZgwItemService _zgwItemSvc;
        /// <summary>
        /// The status, result, zaakobject and role services are called only by the matching expand
        /// loaders, each to read one linked resource with its own expand string.
        /// </summary>
        private IStatusService _statusService;
        private IResultatenService _resultService;
        private IZaakobjectenService _zaakobjectenService;
        private IRollenService _rollenService; 

        /// <summary>
        /// The constructor only stores the injected services. They receive their context later,
        /// when the controller calls InitServiceFromController.
        /// </summary>
        public ZaakService(IZgwItemService itemSvc, IStatusService statusService, IResultatenService resultService, IZaakobjectenService zaakobjectenService, IRollenService rollenService)
        {
            _zgwItemSvc = itemSvc;
            _statusService = statusService;
            _resultService = resultService;
            _zaakobjectenService = zaakobjectenService;
            _rollenService = rollenService;
        }

        /// <summary>
        /// The base class is initialised first and the same context is then passed to each of the
        /// five helper services. The nested reads made during expansion therefore run under the
        /// same context as this service.
        /// </summary>
        override public void InitServiceFromController(ServiceContext serviceContext)
        {
            base.InitServiceFromController(serviceContext);
            _zgwItemSvc.InitServiceFromController(serviceContext);
            _statusService.InitServiceFromController(serviceContext);
            _resultService.InitServiceFromController(serviceContext);
            _zaakobjectenService.InitServiceFromController(serviceContext);
            _rollenService.InitServiceFromController(serviceContext);
        }

        #region GET ZAKEN

        /// <summary>
        /// Perform get Zaak by ID
        /// </summary>
        /// <param name="uuid">Zaak identifier to fetch</param>
        /// <returns>Returns the Zaak object</returns>
        public async Task<Interfaces.ZaakResponse> ReadAsync(Guid uuid)
        {
            // This overload never expands. It fetches the case folder by uuid and maps it once
            // with the current App and URI dictionary.
            return await Task.FromResult(ZaakMapper.ToZaak(_zgwItemSvc.GetCase(uuid), App, zgwUriDict)).ConfigureAwait(true);
        }

        /// <summary>
        /// Perform expand operation while get Zaak by ID
        /// </summary>
        /// <param name="uuid"></param>
        /// <param name="expand"></param>
        /// <returns></returns>
        /// <exception cref="BadRequestException"></exception>
        public async Task<ZaakExpanded> ReadAsync(Guid uuid, string expand = null)
        {
            // Convert simple zaak to expanded one
            var zaak = _zgwItemSvc.GetCase(uuid);
            // The case is mapped before expansion because the loaders read the linked URLs
            // (Rollen, Status, Resultaat, Hoofdzaak and so on) from the mapped object, not from
            // the folder.
            var expanded = ZaakMapper.ToZaak(zaak, App ,zgwUriDict);
            // Expansion fills expanded._expand in place. A null or empty expand string leaves
            // _expand exactly as the mapper produced it.
            await ExecuteExpandZaak(uuid, expand, expanded);
            return await Task.FromResult(expanded).ConfigureAwait(true);
        }

        /// <summary>
        /// Walks a comma-separated expand list in order. A plain name runs its loader, and dotted
        /// entries are only checked for format. The dotted parts reach the loaders through
        /// FindTheExpandReferences instead, so "rollen,rollen.betrokkene" loads roles once and
        /// passes the nested part down. An unknown name throws BadRequestException and stops at
        /// that entry. Results that loaders added earlier stay on the object.
        /// </summary>
        private async Task ExecuteExpandZaak(Guid uuid, string expand, ZaakExpanded expanded)
        {
            try
            {
                #region Expand

                if (!string.IsNullOrEmpty(expand))
                {
                    // Each entry is trimmed, so "status, rollen" is read as the two names "status"
                    // and "rollen".
                    var expandTypes = expand.Split(',').Select(e => e.Trim()).ToArray();
                    // A fresh ZaakEmbedded is created for each call. The loaders set only their
                    // own member of it, and members for names not requested stay unset.
                    expanded._expand = new ZaakEmbedded();
                    string inner = string.Empty;
                    foreach (var expandType in expandTypes)
                    {
                        // An entry such as "status.statustype" never runs a loader of its own.
                        // ValidateExpandFilter only checks that its first segment is listed
                        // earlier as a plain name and may be expanded further.
                        if (expandType.Contains('.'))
                        {
                            ValidateExpandFilter(expandType, expandTypes);
                            continue;
                        }
                        inner = expandType.Trim();
                        // string.Compare with ignoreCase true means "ZaakType" and "zaaktype"
                        // select the same branch. The same holds for every name below.
                        if (string.Compare(inner, "zaaktype", true) == 0)
                        {
                            LoadZaakType(expanded);
                        }
                        else if (string.Compare(inner, "eigenschappen", true) == 0)
                        {
                            // PropertyListAsync fetches the case again by uuid and returns its
                            // non-deleted case-type properties ordered by SeqNo.
                            expanded._expand.Eigenschappen = await PropertyListAsync(uuid);
                        }
                        else if (string.Compare(inner, "relevanteanderezaken", true) == 0)
                        {
                            // The prefix passed is the name followed by a dot, here
                            // "relevanteanderezaken.". The loader turns the result into the expand
                            // string for each nested case read through CalcNewExpandString.
                            string subExpand = FindTheExpandReferences(expandTypes, inner + ".");
                            LoadRelevanteAndereZakens(expanded, subExpand);
                        }
                        else if (string.Compare(inner, "hoofdzaak", true) == 0)
                        {
                            string subExpand = FindTheExpandReferences(expandTypes, inner + ".");
                            // Hoofdzaak is loaded by calling ReadAsync(uuid, expand) on this same
                            // service. A nested case can therefore expand again with the
                            // sub-expand string.
                            LoadHoofdZaak(expanded, subExpand);
                        }
                        else if (string.Compare(inner, "deelzaken", true) == 0)
                        {
                            string subExpand = FindTheExpandReferences(expandTypes, inner + ".");
                            // Each deelzaak is read with the same two-argument ReadAsync, so all
                            // sub-cases share one sub-expand string.
                            LoadDeelZakens(expanded, subExpand);
                        }
                        else if (string.Compare(inner, "status", true) == 0)
                        {
                            string subExpand = FindTheExpandReferences(expandTypes, inner + ".");
                            // The status is read through the status service. Failures there are
                            // not caught in the loader, so they reach the catch blocks below.
                            LoadStatus(expanded, subExpand);
                        }
                        else if (string.Compare(inner, "rollen", true) == 0)
                        {
                            string subExpand = FindTheExpandReferences(expandTypes, inner + ".");
                            // Roles are read one by one through the role service. A role that
                            // fails to load is traced and left out of the list.
                            LoadRole(expanded, subExpand);
                        }
                        else if (string.Compare(inner, "zaakobjecten", true) == 0)
                        {
                            string subExpand = FindTheExpandReferences(expandTypes, inner + ".");
                            // The zaakobjecten prefix is computed here like the others, and each
                            // object is read through the zaakobject service.
                            LoadZaakObjecten(expanded, subExpand);
                        }
                        else if (string.Compare(inner, "resultaat", true) == 0)
                        {
                            string subExpand = FindTheExpandReferences(expandTypes, inner + ".");
                            // The result is read through the result service. As with status, a
                            // failure propagates to the catch blocks below.
                            LoadResult(expanded, subExpand);
                        }
                        else
                        {
                            // Any top-level name outside the nine handled above is rejected, with
                            // the trimmed name quoted in the message.
                            throw new BadRequestException($"Expand filter value: '{inner}' is incorrect");
                        }
                    }
                }

                #endregion
            }
            catch (BadRequestException bx)
            {
                // A BadRequestException raised directly, by validation or by an unknown name, goes
                // to the caller unchanged.
                throw bx;
            }
            catch (Exception ex)
            {
                // Nested reads block on .Result, so a BadRequestException thrown inside them
                // arrives as the InnerException of another exception. It is rebuilt here with the
                // same message so the caller still sees a bad request.
                if (ex.InnerException is BadRequestException)
                {
                    throw new BadRequestException(ex.InnerException.Message);
                }
                // Any other exception is rethrown unchanged, including wrappers whose inner
                // exception is not a BadRequestException.
                throw;
            }
        }

        /// <summary>
        /// Example: for the list ["rollen","rollen.betrokkene"], typeToExpand is "rollen", its
        /// index is 0 and the dotted entry's index is 1. Because 0 &lt; 1 the check passes, and the
        /// "rollen" case accepts it. For ["rollen.betrokkene","rollen"] the indexes are 1 and 0,
        /// which fails the order check and throws the "Include ... before expanding" error.
        /// </summary>
        private void ValidateExpandFilter(string expandType, string[] expandTypes)
        {
            // The dotted entry always splits into at least two segments, because the caller only
            // sends entries that contain a dot. This makes types[1] available in the zaakobjecten
            // case.
            string[] types = expandType.Split('.').Select(e => e.Trim()).ToArray();
            string typeToExpand = types[0];
            // Finds the first position of the parent name as a plain entry, ignoring case. The
            // result is -1 when only dotted forms of it are present.
            int expandFilterIndex = Array.FindIndex(expandTypes, x => x.Equals(typeToExpand, StringComparison.OrdinalIgnoreCase));
            // Finds the position of the dotted entry itself. With duplicates, FindIndex returns
            // the first occurrence.
            int nextExpandFilterIndex = Array.FindIndex(expandTypes, x => x.Equals(expandType, StringComparison.OrdinalIgnoreCase));

            if(expandTypes.Contains(typeToExpand, StringComparer.OrdinalIgnoreCase) && expandFilterIndex != -1 && nextExpandFilterIndex != -1 && expandFilterIndex < nextExpandFilterIndex)
            {
                // resultaat, status and rollen accept any deeper path here. Whatever follows their
                // first segment is not checked in this method.
                switch (typeToExpand.ToLower())
                {
                    case "resultaat" : break;
                    case "status" : break;
                    case "rollen" : break;
                    // zaaktype, eigenschappen, relevanteanderezaken, hoofdzaak and deelzaken can
                    // never be expanded further, so any dotted form of them is rejected.
                    case "zaaktype": 
                        throw new BadRequestException($"Expand filter value: '{typeToExpand}' cannot be expanded further");
                    case "eigenschappen": 
                        throw new BadRequestException($"Expand filter value: '{typeToExpand}' cannot be expanded further");
                    case "relevanteanderezaken": 
                        throw new BadRequestException($"Expand filter value: '{typeToExpand}' cannot be expanded further");
                    case "hoofdzaak": 
                        throw new BadRequestException($"Expand filter value: '{typeToExpand}' cannot be expanded further");
                    case "deelzaken": 
                        throw new BadRequestException($"Expand filter value: '{typeToExpand}' cannot be expanded further");
                    case "zaakobjecten":
                        // For zaakobjecten only the exact path "zaakobjecten.zaakobjecttype"
                        // passes. "zaakobjecten.zaakobjecttype.x" fails the length check (three
                        // segments), and any other second segment gets the "is incorrect" error.
                        string zaakObjectsExpandType = types[1].ToLower();
                        if (string.Compare(zaakObjectsExpandType, "zaakobjecttype", true) == 0)
                        {
                            if (types.Length > 2)
                                throw new BadRequestException($"Expand filter value: '{typeToExpand} : {zaakObjectsExpandType}' cannot be expanded further");
                            break; 
                        }
                        throw new BadRequestException($"Expand filter value: '{zaakObjectsExpandType}' is incorrect");
                    default:
                        // Reaching the default means the parent name is listed earlier but is not
                        // a known expandable name. The whole dotted entry is then quoted in the
                        // error.
                        throw new BadRequestException($"Expand filter value: '{expandType}' is incorrect");
                }
            }
            else
            {
                // The else branch covers a parent name that is missing from the list or that
                // appears only after its dotted form.
                throw new BadRequestException($"Incorrect filter format: Include '{typeToExpand}', before expanding '{expandType}' further");
            }

        }

        /// <summary>
        /// Each role URL is turned into a uuid under zrcRootUri with the "/rollen/" segment and
        /// read through the role service. With null or no roles, _expand.Rollen stays unset rather
        /// than becoming an empty list.
        /// </summary>
        private void LoadRole(ZaakExpanded expanded, string expandReferences)
        {
            if (expanded.Rollen != null && expanded.Rollen.Any())
            {
                // The nested expand string is computed once and shared by every role read in the
                // loop.
                var currentExpandStr = CalcNewExpandString(expandReferences);
                expanded._expand.Rollen = new List<Rol>();
                foreach (var rol in expanded.Rollen)
                {
                    var rolUUID = Utility.GetUuidFromUrl(zgwUriDict["zrcRootUri"], rol, "/rollen/");
                    try
                    {
                        // Blocks on the role read. Any failure, including a BadRequestException,
                        // is caught below and only traced, so that role is skipped and the loop
                        // goes on.
                        var rolDetails = _rollenService.ReadAsync(rolUUID, currentExpandStr).Result;
                        if (rolDetails != null)
                            expanded._expand.Rollen.Add(rolDetails);
                    }
                    catch(Exception ex)
                    {
                        Trace.WriteLine($"Error while fetching rollen information for expand node.. {ex}");
                    }
                }
            }
        }

        private void LoadStatus(ZaakExpanded expanded, string expandReferences)
        {
            // The ToString check also skips a status whose text form is empty, so no status lookup
            // is made for it.
            if (expanded.Status != null && !string.IsNullOrEmpty(expanded.Status.ToString()))
            {
                var currentExpandStr = CalcNewExpandString(expandReferences);
                // An empty StatusExpanded is placed first and is replaced only when the read
                // returns a value. A null read therefore leaves an empty object, not null.
                expanded._expand.Status = new StatusExpanded();
                var statusUUID = Utility.GetUuidFromUrl(zgwUriDict["zrcRootUri"], expanded.Status, "/statussen/");
                // This blocking read is not wrapped in a try. Its exception reaches
                // ExecuteExpandZaak, which unwraps a BadRequestException and rethrows everything
                // else.
                var statusDetails = _statusService.ReadAsync(statusUUID, currentExpandStr).Result;
                if (statusDetails != null)
                    expanded._expand.Status = statusDetails;
            }
        }

        private void LoadResult(ZaakExpanded expanded, string expandReferences)
        {
            // Same pattern as LoadStatus: the result URL is resolved under "/resultaten/" and read
            // through the result service.
            if (expanded.Resultaat != null && !string.IsNullOrEmpty(expanded.Resultaat.ToString()))
            {
                var currentExpandStr = CalcNewExpandString(expandReferences);
                // An empty placeholder is kept when the read returns null. Exceptions are not
                // caught here and propagate to ExecuteExpandZaak.
                expanded._expand.Resultaat = new ResultaatExpanded();
                var resultUUID = Utility.GetUuidFromUrl(zgwUriDict["zrcRootUri"], expanded.Resultaat, "/resultaten/");
                var resultDetails = _resultService.ReadAsync(resultUUID, currentExpandStr).Result;
                if (resultDetails != null)
                    expanded._expand.Resultaat = resultDetails;
            }
        }
        private void LoadHoofdZaak(ZaakExpanded expanded, string expandReferences)
        {
            // The main case (Hoofdzaak) is read recursively through ReadAsync with the nested
            // expand string. This can trigger its own Hoofdzaak, Deelzaken and other expansions.
            if (expanded.Hoofdzaak != null && !string.IsNullOrEmpty(expanded.Hoofdzaak.ToString()))
            {
                var currentExpandStr = CalcNewExpandString(expandReferences);
                // An empty ZaakExpanded stays in place when the nested read fails, because the
                // catch below only traces the error.
                expanded._expand.Hoofdzaak = new ZaakExpanded();
                var zaakUUID = Utility.GetUuidFromUrl(zgwUriDict["zrcRootUri"], expanded.Hoofdzaak, "/zaken/");
                try
                {
                    var zaakDetails = ReadAsync(zaakUUID, currentExpandStr).Result;
                    if (zaakDetails != null)
                        expanded._expand.Hoofdzaak = zaakDetails;
                }
                catch(Exception ex)
                {
                    Trace.WriteLine($"Error while fetching HoofdZaak information for expand node.. {ex}");
                }
            }
        }

        private void LoadDeelZakens(ZaakExpanded expanded, string expandReferences)
        {
            // Each sub-case URL is resolved under "/zaken/" and read recursively with the shared
            // nested expand string. A failing sub-case is traced and left out, so the expanded
            // list can be shorter than Deelzaken.
            if (expanded.Deelzaken != null && expanded.Deelzaken.Any())
            {
                var currentExpandStr = CalcNewExpandString(expandReferences);
                expanded._expand.Deelzaken = new List<ZaakExpanded>();
                foreach (var zaak in expanded.Deelzaken)
                {
                    var zaakUUID = Utility.GetUuidFromUrl(zgwUriDict["zrcRootUri"], zaak, "/zaken/");
                    try
                    {
                        var zaakDetails = ReadAsync(zaakUUID, currentExpandStr).Result;
                        if (zaakDetails != null)
                            expanded._expand.Deelzaken.Add(zaakDetails);
                    }
                    catch(Exception ex)
                    {
                        Trace.WriteLine($"Error while fetching DeelZaken information for expand node.. {ex}");
                    }
                }
            }
        }

        private void LoadRelevanteAndereZakens(ZaakExpanded expanded, string expandReferences)
        {
            // Unlike Deelzaken, these entries are objects, and the case URL is taken from their
            // Url property. Each case is read recursively, and failures are traced and skipped.
            if (expanded.RelevanteAndereZaken != null && expanded.RelevanteAndereZaken.Any())
            {
                var currentExpandStr = CalcNewExpandString(expandReferences);
                expanded._expand.RelevanteAndereZaken = new List<ZaakExpanded>();
                foreach (var zaak in expanded.RelevanteAndereZaken)
                {
                    var zaakUUID = Utility.GetUuidFromUrl(zgwUriDict["zrcRootUri"], zaak.Url, "/zaken/");
                    try
                    {
                        var zaakDetails = ReadAsync(zaakUUID, currentExpandStr).Result;
                        if (zaakDetails != null)
                            expanded._expand.RelevanteAndereZaken.Add(zaakDetails);
                    }
                    catch(Exception ex)
                    {
                        Trace.WriteLine($"Error while fetching RelevanteAndereZaken information for expand node.. {ex}");
                    }
                }
            }
        }

        private void LoadZaakObjecten(ZaakExpanded expanded, string expandReferences)
        {
            // Each zaakobject URL is resolved under "/zaakobjecten/" and read with the
            // single-argument ReadAsync of the zaakobject service. Entries that fail or return
            // null are left out of the list.
            if (expanded.Zaakobjecten != null && expanded.Zaakobjecten.Any())
            {
                expanded._expand.Zaakobjecten = new List<ZaakObject>();
                foreach (var uri in expanded.Zaakobjecten)
                {
                    var zaakObjUUID = Utility.GetUuidFromUrl(zgwUriDict["zrcRootUri"], uri, "/zaakobjecten/");
                    try
                    {
                        var zaakObj = _zaakobjectenService.ReadAsync(zaakObjUUID).Result;
                        if (zaakObj != null)
                            expanded._expand.Zaakobjecten.Add(zaakObj);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine($"Error while fetching Zaakobjecten for expand node.. {ex}");
                    }
                }
            }
        }

        /// <summary>
        /// Only a non-empty Zaaktype string is resolved. new Uri throws for a value that is not an
        /// absolute URL, and ExecuteExpandZaak does not turn that exception into a bad request.
        /// </summary>
        private void LoadZaakType(ZaakExpanded expanded)
        {
            if (!string.IsNullOrEmpty(expanded.Zaaktype))
            {
                // The asynchronous case-type lookup runs on the thread pool through Task.Run, and
                // .Result blocks until it finishes. An error from it arrives wrapped in an
                // AggregateException.
                var zaakTypeObj = Task.Run(async () =>
                {
                    return await _zgwItemSvc.GetCaseType(new Uri(expanded.Zaaktype));
                }).Result;
                if (zaakTypeObj != null)
                    expanded._expand.Zaaktype = zaakTypeObj;
            }
        }

        #endregion

        /// <summary>
        /// This endpoint provides a listview of zaken available and searching
        /// </summary>
        /// <param name="zaakZoek">Zaak search parameters</param>
        /// <returns>List of Paginated Zaken and its attributes</returns>
        /// <exception cref="BadRequestException">Throws Bad request when incorrect value passed to input</exception>
        public async Task<ZaakListAsyncResponse> ReadListAsync(ZaakZoek zaakZoek, int? page, IList<Uri> authorisedCaseTypes = null, string expand = null)
        {
            // The search is built on one folder container. The method picks the container key,
            // checks view rights, sets the sub-book keys and ordering, and applies the role filter
            // and the field filters. It then loads one page and hands it to
            // CreatePaginatedResponse for mapping and expansion.
            string zaaktype;
            string containerKeys = string.Empty;

            // Without a zaaktype filter, the search runs from the root case-type container and is
            // limited to the authorised case types through containerKeys (for a caller with every
            // authorization: the root book and every book under it). With a zaaktype, only that one
            // container key is used.
            if (string.IsNullOrEmpty(zaakZoek.Zaaktype))
            {
                // The root case-type key comes from the global variable "ROOTCASETYPEKEY" and
                // becomes the container that is searched.
                zaaktype = App.Config.GetGlobalVar("ROOTCASETYPEKEY");
                // Gives "A|B" for authorised case types with keys A and B. If the list is
                // non-empty but none of its URIs resolves to a key, the result is the empty
                // string.
                containerKeys = GetContainerItemKeys(authorisedCaseTypes);
                // The condition is true for a null and for an empty list. Example: with root key
                // K, if the hierarchy lookup returns "'A', 'B'", the quotes are removed, the value
                // is split on commas and each part trimmed, giving "K|A|B".
                if (authorisedCaseTypes?.Any() != true)
                    containerKeys = string.Join("|", new[] { zaaktype }.Concat(App.Item.GetPossibleHierachicalBookKeys(zaaktype, string.Empty, zaaktype, "R")
                        .Replace("'", string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(k => k.Trim())));
            }
            else
            {
                // new Uri throws UriFormatException before any lookup when the zaaktype filter is
                // not an absolute URL.
                Utility.GetUuidFromUrl(zgwUriDict["zaaktypenUrl"], new Uri(zaakZoek.Zaaktype), "/zaaktypen/");
                // A zaaktype filter searches only that type's container. containerKeys is then
                // that single key, so no other books are added.
                zaaktype = _zgwItemSvc.GetCaseTypeContainerKey(new Uri(zaakZoek.Zaaktype));
                if (string.IsNullOrEmpty(zaaktype))
                    throw new NotFoundException($"Zaaktype not found");
                containerKeys = zaaktype;

            }

            // The pattern match handles three cases in one test: no item for the key, an item that
            // is not a container, and a container that does not exist. All three throw the generic
            // exception.
            if (!(GaltaNia.GaltaNia.GetIGaltaNiaFromKey(zaaktype, App, "CONTAINER") is GaltaNia.IGaltaNiaContainer dornenoFolderContainer) || !dornenoFolderContainer.Exists)
            {
                throw new Exception("Failed to create the Folder Container object"); // Internal Server Error
            }

            //Return if user not authorised to view the zaaktype
            if (!dornenoFolderContainer.Rights.MayView)
                return new ZaakListAsyncResponse();
            // The '|'-joined keys are placed in DisplayContext before SetItemFromParent loads the
            // page further down.
            dornenoFolderContainer.DisplayContext["SelectedHierarchicalSubBookKeys"] = containerKeys;

            if (!string.IsNullOrEmpty(zaakZoek.Ordering))
            {
                // The requested ordering is translated through the container's field map. An
                // ordering with no mapped field is ignored, and the default order is kept.
                string dornenoFieldName = MappersCommon.GetDornenoFieldFromFieldMap(dornenoFolderContainer, zaakZoek.Ordering);
                if (!string.IsNullOrEmpty(dornenoFieldName))
                    dornenoFolderContainer.OrderBy = dornenoFieldName;
            }


            // The role filter runs before the other filters and can end the request with
            // NotFoundException. It gets containerKeys for the case where no zaaktype was given.
            SetRolBetrokenneIdentificatieFilterToItem(App, (GaltaNia.IGaltaNiaContainer)dornenoFolderContainer, zaakZoek, zaaktype, ClientId, containerKeys);

            if (!string.IsNullOrEmpty(zaakZoek.Identificatie))
            {
                // The identificatie filter is an exact match, combined with AND, on whichever
                // field the map gives for "identificatie". Nothing is added when no field is
                // mapped.
                string dornenoFieldName = MappersCommon.GetDornenoFieldFromFieldMap(dornenoFolderContainer, "identificatie");
                if (!string.IsNullOrEmpty(dornenoFieldName))
                    dornenoFolderContainer.AddFilterFieldAndValue(App, ZrcFilterExtension.BinaryOperator.AND, @"=", dornenoFieldName, zaakZoek.Identificatie);
            }
            if (!string.IsNullOrEmpty(zaakZoek.Bronorganisatie))
            {
                // The RSIN is translated to an organisational unit, which is matched against the
                // "SALUTATION" field. A single bronorganisatie takes precedence, so
                // bronorganisatie__in is ignored when both are given.
                string ou = ServiceCommon.GetOUFromRSIN(zaakZoek.Bronorganisatie, App);
                if (string.IsNullOrEmpty(ou))
                    throw new BadRequestException($"Bronorganisatie passed is not a valid value");
                else
                    dornenoFolderContainer.AddFilterFieldAndValue(App, ZrcFilterExtension.BinaryOperator.AND, @"=", "SALUTATION", ou);
            }
            else if (!string.IsNullOrEmpty(zaakZoek.Bronorganisatie__in))
            {
                string ou = string.Empty;
                // Each comma-separated RSIN is trimmed, translated and added as an OR condition on
                // "SALUTATION". An RSIN that does not translate is traced.
                foreach (var rsin in zaakZoek.Bronorganisatie__in.Split(','))
                {
                    ou = ServiceCommon.GetOUFromRSIN(rsin.Trim(), App);
                    if (string.IsNullOrEmpty(ou))
                        Trace.WriteLine("Bronorganisatie passed is not a valid value : {0}", rsin);
                    dornenoFolderContainer.AddFilterFieldAndValue(App, ZrcFilterExtension.BinaryOperator.OR, @"=", "SALUTATION", ou);
                }
            }

            // Each setter below looks up its own field in the container's field map and adds
            // nothing when that field is not mapped.
            SetMaximaleVertrouwelijkheidaanduidingFilterToItem(App, dornenoFolderContainer, zaakZoek);
            SetArchiefnominatieFilterToItem(App, dornenoFolderContainer, zaakZoek);
            SetArchiefactiedatumFilterToItem(App, dornenoFolderContainer, zaakZoek);
            SetStartdatumFilterToItem(App, dornenoFolderContainer, zaakZoek);
            SetRegistratiedatumFilterToItem(App, dornenoFolderContainer, zaakZoek);
            SetEinddatumFilterToItem(App, dornenoFolderContainer, zaakZoek);
            SetEinddatumGeplandFilterToItem(App, dornenoFolderContainer, zaakZoek);
            SetUiterlijkeEinddatumAfdoeningFilterToItem(App, dornenoFolderContainer, zaakZoek);
            // Requests the total number of matching records, not only the page count.
            // FullDataSetCount feeds the response Count and the next-page decision, so this has to
            // be set before the page is loaded.
            dornenoFolderContainer.CountFullDataSetCount = true;

            // The start record is derived from the requested page and the configured
            // ZgwDefaultPageSize, which is also the size passed to the load below.
            int recno = Utility.GetStartRecordNumber(page, App.Config.ZgwDefaultPageSize);

            // Loads one page of child items of type "FOLDER", using all filters set above.
            dornenoFolderContainer.SetItemFromParent("FOLDER", recno, App.Config.ZgwDefaultPageSize);

            // Example: page 2 of a search with no matches throws this error, while page 1 of the
            // same search returns an empty list. Pages 1 and null are never rejected here.
            if (page.HasValue && page > 1 && dornenoFolderContainer.FullDataSetCount == 0)
            {
                throw new BadRequestException($"Invalid request as there are no records for Page Number = {page}");
            }

            var zaakResult = new ZaakListAsyncResponse();
            try
            {
                // Blocks on the paginated build. A BadRequestException thrown during row expansion
                // arrives wrapped in the exception caught below.
                zaakResult = CreatePaginatedResponse(App, page, dornenoFolderContainer, zgwUriDict, zaakZoek, App.Config.ZgwDefaultPageSize, expand).Result;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                if (ex.InnerException is BadRequestException)
                {
                    throw new BadRequestException(ex.InnerException.Message);
                }
                throw;
            }
            return await Task.FromResult(zaakResult);
        }

        /// <summary>
        /// Example: two URIs whose keys are A and B build "A|B|", and the trailing '|' is then
        /// trimmed to "A|B". URIs without a key are skipped, and duplicate keys are kept.
        /// </summary>
        private string GetContainerItemKeys(IList<Uri> authorisedCaseTypes)
        {
            string containerItemKeys = string.Empty;
            // A null list gives the empty string. ReadListAsync then falls back to the root
            // hierarchy keys.
            if(authorisedCaseTypes == null)
                return containerItemKeys;
            foreach (var authorisedCaseTypeUri in authorisedCaseTypes)
            {
                string containerKey = _zgwItemSvc.GetCaseTypeContainerKey(authorisedCaseTypeUri);
                if(!string.IsNullOrEmpty(containerKey))
                    containerItemKeys = (containerItemKeys + containerKey + "|");
            }
            
            containerItemKeys = containerItemKeys?.TrimEnd('|');
            return containerItemKeys;
        }


        /// <summary>
        /// The case folder is fetched first by uuid, and DeleteItem then runs on the thread pool.
        /// The returned task completes when the deletion has finished.
        /// </summary>
        public async Task DeleteAsync(Guid uuid)
        {

            GaltaNia.IGaltaNiaFolder itemFolder = _zgwItemSvc.GetCase(uuid);
            await Task.Run(() => { 
                itemFolder.DeleteItem();
            });
        }

        #region Sets filter to the dorneno item

        /// <summary>
        /// Adds one OR condition for every enum value whose numeric value is at most the requested
        /// level. Example: asking for the third-lowest level adds three conditions, one per level
        /// up to and including it.
        /// </summary>
        private void SetMaximaleVertrouwelijkheidaanduidingFilterToItem(App app, IGaltaNiaContainer dornenoFolderContainer, ZaakZoek zaakZoek)
        {
            if (zaakZoek.MaximaleVertrouwelijkheidaanduiding != null)
            {
                // The field-map key used here is the literal "vertrouweiljkheidaanduiding". The
                // filter applies only when the container's map has an entry under that exact text.
                var dornenoFieldValue = MappersCommon.GetDornenoFieldFromFieldMap(dornenoFolderContainer, "vertrouweiljkheidaanduiding");
                if (!string.IsNullOrEmpty(dornenoFieldValue))
                {
                    string[] kiskeleVaustring = Enum.GetValues(typeof(MaximaleVertrouwelijkheidaanduiding)).Cast<MaximaleVertrouwelijkheidaanduiding>()
                        .Where(e => e <= zaakZoek.MaximaleVertrouwelijkheidaanduiding.Value).Select((e) => e.ToString()).ToArray();
                    foreach (var s in kiskeleVaustring)
                    {
                        if (Enum.TryParse(s, true, out MaximaleVertrouwelijkheidaanduiding vertrouwelijkheidaanduiding))
                        {
                            // The value written to the filter is the enum member name as produced
                            // by ToString, not its number.
                            dornenoFolderContainer.AddFilterFieldAndValue(App, ZrcFilterExtension.BinaryOperator.OR, @"=", dornenoFieldValue, s);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When a role filter applies, the matching address folders are looked up. For each of
        /// them, related "FOLDER" items are collected through the "ADDRESSFOLD" relation and
        /// limited to the searched containers. All collected keys become one '|'-separated item-key
        /// filter. Finding no address, or no related case, throws NotFoundException.
        /// </summary>
        private void SetRolBetrokenneIdentificatieFilterToItem(App app, IGaltaNiaContainer dornenoFolderContainer, ZaakZoek zaakZoek, 
                        string containerItemKey, string ClientId, string authorisedContainerItemKeys)
        {
            var rolBetrokkeneType = BetrokkeneType.NatuurlijkPersoon;
            string rolBetrokkeneIdentificatie = string.Empty;
            string rolBetrokkeneIdentificatieType = string.Empty;
            // The ref arguments come back filled with the betrokkene type, the identification
            // value and its kind. The method returns false when the request has no role filter at
            // all, and this method then adds nothing.
            bool betrokkeneFilterApplicable = VerifyAndGetRolIdentificatieType(zaakZoek, ref rolBetrokkeneType, ref rolBetrokkeneIdentificatie, ref rolBetrokkeneIdentificatieType);
            if (betrokkeneFilterApplicable)
            {
                var dornenoAddressFolder = new ZrcCommon().GetAddressFromRolIdentificatie(App, rolBetrokkeneIdentificatie, rolBetrokkeneType, ClientId, rolBetrokkeneIdentificatieType);
                if (dornenoAddressFolder == null)
                {
                    throw new NotFoundException($"Address with filter value '{rolBetrokkeneIdentificatie}' not found");
                }
                string[] itemKeys = null;
                bool bItemRelPresent = false;
                string strItemKeys = string.Empty;
                string inClauseClientid = null;

                if (!string.IsNullOrEmpty(authorisedContainerItemKeys))
                {
                    // Each authorised key is SQL-encoded before it goes into the IN list. Example:
                    // "A|B" becomes the two encoded values of A and B, joined by a comma.
                    inClauseClientid = string.Join(",", authorisedContainerItemKeys.Split('|').Select(s => app.DataConn.SqlEncode(s.Trim())));
                }
                foreach (var adr in dornenoAddressFolder)
                {
                    // With a zaaktype filter, the related cases must sit directly under that
                    // single case-type key. Otherwise they must sit under one of the authorised
                    // keys.
                    if (!string.IsNullOrWhiteSpace(zaakZoek.Zaaktype))
                    {
                        itemKeys = adr.GetRelItemKeys("FOLDER", "ADDRESSFOLD", true, "IT_PARENT_KEY = " + app.DataConn.SqlEncode(containerItemKey));
                    }
                    else if (!string.IsNullOrEmpty(inClauseClientid))
                    {
                        itemKeys = adr.GetRelItemKeys("FOLDER", "ADDRESSFOLD", true, "IT_PARENT_KEY IN (" + inClauseClientid + ")");
                    }
                    
                    // If neither branch above runs, for example with no zaaktype and no authorised
                    // keys, itemKeys stays null for every address.
                    if (itemKeys != null && itemKeys.Any())
                    {
                        // The special item-key flag is switched on as soon as any address yields
                        // related cases, before all keys are collected.
                        dornenoFolderContainer.Filter.IsSpecialItemKeyFilter = true;
                        // Keys are appended with a leading '|'. Example: addresses with keys [1,2]
                        // and [3] build "|1|2|3", which is trimmed to "1|2|3" below.
                        strItemKeys = strItemKeys + "|" + string.Join("|", itemKeys);
                        bItemRelPresent = true;
                    }
                }
                if (bItemRelPresent && !string.IsNullOrEmpty(strItemKeys))
                {
                    strItemKeys = strItemKeys.Trim('|');
                    dornenoFolderContainer.Filter.AddItemKeyFilter(strItemKeys);
                }
                else
                {
                    // A null itemKeys means no related-key lookup was made, for example when there
                    // is no zaaktype and no authorised keys, so the search ends in NotFound. An
                    // empty array means the party has no related cases, which also ends in NotFound.
                    if (itemKeys == null || !itemKeys.Any())
                    {
                        if (!string.IsNullOrEmpty(rolBetrokkeneIdentificatie))
                        {
                            throw new NotFoundException($"No case records found for address '{rolBetrokkeneIdentificatie}'.");
                        }
                        throw new NotFoundException($"No case records found for betrokkene type '{rolBetrokkeneType}'");
                    }
                }
            }
        }

        /// <summary>
        /// Six identification filters are checked. Each one that is filled sets the type, the kind
        /// and the value, and adds one to the count. More than one filled filter is rejected. With
        /// exactly one, a given rol__betrokkeneType must match the type it implies. With none, a
        /// rol__betrokkeneType on its own still enables the filter, with an empty identification.
        /// </summary>
        private bool VerifyAndGetRolIdentificatieType(ZaakZoek zaakZoek, ref BetrokkeneType betrokkeneType, ref string identificatie, ref string identificatieType)
        {
            int count = 0;
            bool bBetrokkeneFilterApplicable = false;
            if (!string.IsNullOrWhiteSpace(zaakZoek.Rol__betrokkeneIdentificatie__natuurlijkPersoon__inpBsn))
            {
                betrokkeneType = BetrokkeneType.NatuurlijkPersoon;
                identificatieType = "inpBsn";
                // Only the BSN value is passed through FormatHelper.FormatBSN. The other
                // identifications are used exactly as given.
                identificatie = FormatHelper.FormatBSN(zaakZoek.Rol__betrokkeneIdentificatie__natuurlijkPersoon__inpBsn);
                count++;
            }
            if (!string.IsNullOrWhiteSpace(zaakZoek.Rol__betrokkeneIdentificatie__natuurlijkPersoon__anpIdentificatie))
            {
                betrokkeneType = BetrokkeneType.NatuurlijkPersoon;
                identificatieType = "anpIdentificatie";
                identificatie = zaakZoek.Rol__betrokkeneIdentificatie__natuurlijkPersoon__anpIdentificatie;
                count++;
            }
            if (!string.IsNullOrWhiteSpace(zaakZoek.Rol__betrokkeneIdentificatie__natuurlijkPersoon__inpA_nummer))
            {
                betrokkeneType = BetrokkeneType.NatuurlijkPersoon;
                identificatieType = "inpA_nummer";
                identificatie = zaakZoek.Rol__betrokkeneIdentificatie__natuurlijkPersoon__inpA_nummer;
                count++;
            }
            if (!string.IsNullOrWhiteSpace(zaakZoek.Rol__betrokkeneIdentificatie__nietNatuurlijkPersoon__annIdentificatie))
            {
                betrokkeneType = BetrokkeneType.NietNatuurlijkPersoon;
                identificatieType = "annIdentificatie";
                identificatie = zaakZoek.Rol__betrokkeneIdentificatie__nietNatuurlijkPersoon__annIdentificatie;
                count++;
            }
            if (!string.IsNullOrWhiteSpace(zaakZoek.Rol__betrokkeneIdentificatie__nietNatuurlijkPersoon__innNnpId))
            {
                betrokkeneType = BetrokkeneType.NietNatuurlijkPersoon;
                identificatieType = "innNnpId";
                identificatie = zaakZoek.Rol__betrokkeneIdentificatie__nietNatuurlijkPersoon__innNnpId;
                count++;
            }
            if (!string.IsNullOrWhiteSpace(zaakZoek.Rol__betrokkeneIdentificatie__vestiging__vestigingsNummer))
            {
                betrokkeneType = BetrokkeneType.Vestiging;
                identificatieType = "vestigingsNummer";
                identificatie = zaakZoek.Rol__betrokkeneIdentificatie__vestiging__vestigingsNummer;
                count++;
            }

            if (count > 1)
            {
                throw new BadRequestException("Only 1 rol__betrokkeneIdentificatie filter can be applied at a time.");
            }
            else if (count == 1)
            {
                // ToString of an empty nullable is the empty string, so this check means a
                // betrokkene type was actually supplied.
                if (!string.IsNullOrWhiteSpace(zaakZoek.Rol__betrokkeneType.ToString()))
                {
                    // The types are compared by name. Example: an inpBsn filter implies
                    // NatuurlijkPersoon, so adding rol__betrokkeneType Vestiging fails here.
                    if (zaakZoek.Rol__betrokkeneType.ToString() != betrokkeneType.ToString())
                    {
                        throw new BadRequestException("Only 1 BetrokkeneType filter can be applied at a time.");
                    }
                }
                bBetrokkeneFilterApplicable = true;
            }
            else if (!string.IsNullOrWhiteSpace(zaakZoek.Rol__betrokkeneType.ToString()))
            {
                // With no identification, the requested type is cast and used alone. The address
                // lookup then receives an empty identification.
                betrokkeneType = (BetrokkeneType)zaakZoek.Rol__betrokkeneType;
                bBetrokkeneFilterApplicable = true;
            }

            return bBetrokkeneFilterApplicable;
        }

        /// <summary>
        /// An exact archiefactiedatum wins. If it is absent, the __isnull flag is used. Only when
        /// both are absent are __gt and __lt applied, and they can combine into a range.
        /// </summary>
        private void SetArchiefactiedatumFilterToItem(App app, IGaltaNiaContainer dornenoFolderContainer, ZaakZoek zaakZoek)
        {
            string dornenoFieldName = MappersCommon.GetDornenoFieldFromFieldMap(dornenoFolderContainer, "archiefactiedatum");
            if (!string.IsNullOrEmpty(dornenoFieldName))
            {
                if (!string.IsNullOrEmpty(zaakZoek.Archiefactiedatum))
                {
                    dornenoFolderContainer.AddDateFilter(app, dornenoFieldName, zaakZoek.Archiefactiedatum, "=");
                }
                else if (zaakZoek.Archiefactiedatum__isnull != null)
                {
                    // For the null check, the value and the operator are passed as null, and only
                    // the isnull flag is given.
                    dornenoFolderContainer.AddDateFilter(app, dornenoFieldName, null, null, zaakZoek.Archiefactiedatum__isnull);
                }
                else
                {
                    if (!string.IsNullOrEmpty(zaakZoek.Archiefactiedatum__gt))
                    {
                        dornenoFolderContainer.AddDateFilter(app, dornenoFieldName, zaakZoek.Archiefactiedatum__gt, ">");
                    }
                    if (!string.IsNullOrEmpty(zaakZoek.Archiefactiedatum__lt))
                    {
                        dornenoFolderContainer.AddDateFilter(app, dornenoFieldName, zaakZoek.Archiefactiedatum__lt, "<");
                    }
                }
            }
        }

        /// <summary>
        /// The single value has its underscores removed before parsing and filtering. The stripped
        /// value is written back into zaakZoek, so the paging links built later show it without
        /// underscores.
        /// </summary>
        private void SetArchiefnominatieFilterToItem(App app, IGaltaNiaContainer dornenoFolderContainer, ZaakZoek zaakZoek)
        {
            string dornenoFieldName = MappersCommon.GetDornenoFieldFromFieldMap(dornenoFolderContainer, "archiefnominatie");
            if (!string.IsNullOrEmpty(dornenoFieldName))
            {
                Archiefnominatie archiefnominatie = new Archiefnominatie();
                if (!string.IsNullOrEmpty(zaakZoek.Archiefnominatie))
                {
                    zaakZoek.Archiefnominatie = zaakZoek.Archiefnominatie.Replace("_", string.Empty);
                    if (Enum.TryParse(zaakZoek.Archiefnominatie, true, out archiefnominatie))
                    {
                        dornenoFolderContainer.AddFilterFieldAndValue(App, ZrcFilterExtension.BinaryOperator.AND, "=", dornenoFieldName, zaakZoek.Archiefnominatie);
                    }

                }
                else if (!string.IsNullOrEmpty(zaakZoek.Archiefnominatie__in))
                {
                    // In the list form, each entry is parsed as given, and underscores are removed
                    // only from the value written to the filter. Entries that do not parse are
                    // skipped without an error.
                    foreach (var archnomi in zaakZoek.Archiefnominatie__in.Split(','))
                    {
                        if (Enum.TryParse(archnomi, true, out archiefnominatie))
                        {
                            string dornenoValue = archnomi.Replace("_", string.Empty);
                            dornenoFolderContainer.AddFilterFieldAndValue(App, ZrcFilterExtension.BinaryOperator.OR, "=", dornenoFieldName, dornenoValue);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An exact start date returns at once, without adding range bounds. Otherwise at most one
        /// lower bound (gte before gt) and one upper bound (lte before lt) are added. Both bounds
        /// can apply together, forming a range.
        /// </summary>
        private void SetStartdatumFilterToItem(App app, IGaltaNiaContainer dornenoFolderContainer, ZaakZoek zaakZoek)
        {
            string dornenoFieldName = MappersCommon.GetDornenoFieldFromFieldMap(dornenoFolderContainer, "startdatum");
            if (!string.IsNullOrEmpty(dornenoFieldName))
            {
                //if exact match
                if (!string.IsNullOrEmpty(zaakZoek.Startdatum))
                {
                    dornenoFolderContainer.AddDateFilter(app, dornenoFieldName, zaakZoek.Startdatum, "=");
                    return;
                }
                //greater than or equal to
                else if (!string.IsNullOrEmpty(zaakZoek.Startdatum__gte))
                {
                    dornenoFolderContainer.AddDateFilter(app, dornenoFieldName, zaakZoek.Startdatum__gte, ">=");
                }
                //Can't use both gt and gte, gte will take precedence
                else if (!string.IsNullOrEmpty(zaakZoek.Startdatum__gt))
                {
                    dornenoFolderContainer.AddDateFilter(app, dornenoFieldName, zaakZoek.Startdatum__gt, ">");
                }
                //less than or equal to
                if (!string.IsNullOrEmpty(zaakZoek.Startdatum__lte))
                {
                    dornenoFolderContainer.AddDateFilter(app, dornenoFieldName, zaakZoek.Startdatum__lte, "<=");
                }
                //Can't use both lt and lte, lte will take precedence
                else if (!string.IsNullOrEmpty(zaakZoek.Startdatum__lt))
                {
                    dornenoFolderContainer.AddDateFilter(app, dornenoFieldName, zaakZoek.Startdatum__lt, "<");
                }
            }
        }
        /// <summary>
        /// An exact registration date excludes the range filters. Otherwise __gt and __lt can each
        /// add a bound, and both together form a range.
        /// </summary>
        private void SetRegistratiedatumFilterToItem(App app, IGaltaNiaContainer dornenoFolderContainer, ZaakZoek zaakZoek)
        {
            string dornenoFieldName = MappersCommon.GetDornenoFieldFromFieldMap(dornenoFolderContainer, "registratiedatum");
            if (!string.IsNullOrEmpty(dornenoFieldName))
            {
                if (!string.IsNullOrEmpty(zaakZoek.Registratiedatum))
                {
                    dornenoFolderContainer.AddDateFilter(app, dornenoFieldName, zaakZoek.Registratiedatum, "=");
                }
                else
                {
                    if (!string.IsNullOrEmpty(zaakZoek.Registratiedatum__gt))
                    {
                        dornenoFolderContainer.AddDateFilter(app, dornenoFieldName, zaakZoek.Registratiedatum__gt, ">");
                    }
                    if (!string.IsNullOrEmpty(zaakZoek.Registratiedatum__lt))
                    {
                        dornenoFolderContainer.AddDateFilter(app, dornenoFieldName, zaakZoek.Registratiedatum__lt, "<");
                    }
                }
            }
        }
        /// <summary>
        /// Same rule for einddatum: an exact value, or otherwise independent __gt and __lt bounds.
        /// </summary>
        private void SetEinddatumFilterToItem(App app, IGaltaNiaContainer dornenoFolderContainer, ZaakZoek zaakZoek)
        {
            string dornenoFieldName = MappersCommon.GetDornenoFieldFromFieldMap(dornenoFolderContainer, "einddatum");
            if (!string.IsNullOrEmpty(dornenoFieldName))
            {
                if (!string.IsNullOrEmpty(zaakZoek.Einddatum))
                {
                    dornenoFolderContainer.AddDateFilter(app, dornenoFieldName, zaakZoek.Einddatum, "=");
                }
                else
                {
                    if (!string.IsNullOrEmpty(zaakZoek.Einddatum__gt))
                    {
                        dornenoFolderContainer.AddDateFilter(app, dornenoFieldName, zaakZoek.Einddatum__gt, ">");
                    }
                    if (!string.IsNullOrEmpty(zaakZoek.Einddatum__lt))
                    {
                        dornenoFolderContainer.AddDateFilter(app, dornenoFieldName, zaakZoek.Einddatum__lt, "<");
                    }
                }
            }
        }
        /// <summary>
        /// The planned end date follows the same rule: an exact match, or otherwise optional strict
        /// bounds on each side.
        /// </summary>
        private void SetEinddatumGeplandFilterToItem(App app, IGaltaNiaContainer dornenoFolderContainer, ZaakZoek zaakZoek)
        {
            string dornenoFieldName = MappersCommon.GetDornenoFieldFromFieldMap(dornenoFolderContainer, "einddatumGepland");
            if (!string.IsNullOrEmpty(dornenoFieldName))
            {
                if (!string.IsNullOrEmpty(zaakZoek.EinddatumGepland))
                {
                    dornenoFolderContainer.AddDateFilter(app, dornenoFieldName, zaakZoek.EinddatumGepland, "=");
                }
                else
                {
                    if (!string.IsNullOrEmpty(zaakZoek.EinddatumGepland__gt))
                    {
                        dornenoFolderContainer.AddDateFilter(app, dornenoFieldName, zaakZoek.EinddatumGepland__gt, ">");
                    }
                    if (!string.IsNullOrEmpty(zaakZoek.EinddatumGepland__lt))
                    {
                        dornenoFolderContainer.AddDateFilter(app, dornenoFieldName, zaakZoek.EinddatumGepland__lt, "<");
                    }
                }
            }
        }
        /// <summary>
        /// The latest settlement date follows the same rule: an exact match, or otherwise optional
        /// __gt and __lt bounds.
        /// </summary>
        private void SetUiterlijkeEinddatumAfdoeningFilterToItem(App app, IGaltaNiaContainer dornenoFolderContainer, ZaakZoek zaakZoek)
        {

            string dornenoFieldName = MappersCommon.GetDornenoFieldFromFieldMap(dornenoFolderContainer, "uiterlijkeEinddatumAfdoening");
            if (!string.IsNullOrEmpty(dornenoFieldName))
            {

                if (!string.IsNullOrEmpty(zaakZoek.UiterlijkeEinddatumAfdoening))
                {
                    dornenoFolderContainer.AddDateFilter(app, dornenoFieldName, zaakZoek.UiterlijkeEinddatumAfdoening, "=");
                }
                else
                {
                    if (!string.IsNullOrEmpty(zaakZoek.UiterlijkeEinddatumAfdoening__gt))
                    {
                        dornenoFolderContainer.AddDateFilter(app, dornenoFieldName, zaakZoek.UiterlijkeEinddatumAfdoening__gt, ">");
                    }
                    if (!string.IsNullOrEmpty(zaakZoek.UiterlijkeEinddatumAfdoening__lt))
                    {
                        dornenoFolderContainer.AddDateFilter(app, dornenoFieldName, zaakZoek.UiterlijkeEinddatumAfdoening__lt, "<");
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Every relevanteAndereZaken URL must yield a non-empty uuid under zrcRootUri with the
        /// "/zaken/" segment. A null list passes. The first bad entry stops the check with a
        /// BadRequestException for the "relevanteAndereZaken" field with code "bad-url".
        /// </summary>
        private void ValidateRelevanteAndereZaken(Zaak zaakDetails, Dictionary<string, string> uriDict)
        {
            // index tracks the entry being checked, so the error message names the URL of that
            // entry.
            int index = 0;
            var errorFormat = "relevanteAndereZaken: '%URL' is invalid resource URL .";
            try
            {
                if (zaakDetails.RelevanteAndereZaken != null)
                {
                    foreach (var rAZaak in zaakDetails.RelevanteAndereZaken)
                    {
                        var uuid = Utility.GetUuidFromUrl(uriDict["zrcRootUri"], rAZaak.Url, "/zaken/");
                        if (uuid == Guid.Empty)
                            throw new BadRequestException("relevanteAndereZaken",
                                                          errorFormat.Replace("%URL", zaakDetails.RelevanteAndereZaken[index].Url.ToString()),
                                                          "bad-url");
                        index++;
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception from the loop, including the BadRequestException thrown above,
                // is traced and replaced by the same field error for the current entry.
                Trace.WriteLine(ex);
                throw new BadRequestException("relevanteAndereZaken",
                                                          errorFormat.Replace("%URL", zaakDetails.RelevanteAndereZaken[index].Url.ToString()),
                                                          "bad-url");
            }
        }
        /// <summary>
        /// The new case is created in several steps. The body is validated, the case-type key is
        /// resolved, a new "FOLDER" item is created under that key, the body and the related-case
        /// links are mapped onto it, and it is committed. The result is then read back from the
        /// expiring cache by item key and mapped.
        /// </summary>
        public async Task<ZaakResponse> CreateAsync(Zaak body)
        {
            ValidateRelevanteAndereZaken(body, zgwUriDict);
            string zaaktype = _zgwItemSvc.GetCaseTypeContainerKey(new Uri(body.Zaaktype));
            //Create a physical Case under the Case type and then update remaining attributes
            GaltaNia.GaltaNia galtaNiaInterface = GaltaNia.GaltaNia.GetItemFromType("FOLDER");
            galtaNiaInterface.Application = App;

            // NewItem returning false means no item exists yet, so nothing needs to be removed
            // before throwing.
            if (!galtaNiaInterface.NewItem(zaaktype, "FOLDER"))
            {
                throw new Exception("Failed to create case.");
            }

            try
            {
                ZaakMapper.ToGaltaNia(body, galtaNiaInterface, false);
                // isUpdate is false, so no existing links are removed first. Only the links in the
                // body are added.
                UpdateRelevanteAndereZaken(body, galtaNiaInterface, zgwUriDict, false);

                galtaNiaInterface.Commit();

                return await Task.FromResult(ZaakMapper.ToZaak(GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(galtaNiaInterface.ItemKey, App, "FOLDER") as GaltaNia.IGaltaNiaFolder, App, zgwUriDict)).ConfigureAwait(true);
            }
            catch (Exception)
            {
                // Any failure after the item was created deletes the item again before the
                // exception is rethrown. No partly filled case is left behind.
                galtaNiaInterface.DeleteItem();
                throw;
            }
        }

        /// <summary>
        /// Perform update Zaak
        /// </summary>
        /// <param name="zaakBody">Zaak object with the new values</param>
        /// <param name="uuid">Zaak identifier to update</param>
        /// <param name="isPartialUpdate">True for a partial update</param>
        /// <returns>Returns the updated Zaak object</returns>
        public async Task<ZaakResponse> UpdateAsync(Zaak zaakBody, Guid uuid, bool isPartialUpdate)
        {
            // URLs are validated before the case is loaded. A bad related-case URL is therefore
            // reported even when the uuid does not exist.
            ValidateRelevanteAndereZaken(zaakBody, zgwUriDict);
            ZaakResponse response = null;
            // The folder is taken from the expiring cache by the item key derived from the uuid. A
            // missing or non-existing case ends in the BadRequestException further down, not in
            // NotFoundException.
            var galtaNiaFolder = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(Utility.ToItemKey(uuid), App, "FOLDER") as GaltaNia.IGaltaNiaFolder;
            if (galtaNiaFolder != null && galtaNiaFolder.Exists)
            {
                //Only for the PUT (not in PATCH, not possible to change Case Type) without identificatie in body
                //Restrict modification of following attributes : identificatie and zaaktype
                if (!isPartialUpdate)
                {
                    string currentIdentificatie = MappersCommon.GetStringDornenoFieldValueFromFieldMap(galtaNiaFolder, "identificatie");
                    // The comparison ignores case, so a body identificatie that differs only in
                    // letter case is accepted.
                    if (string.Compare(currentIdentificatie, zaakBody.Identificatie, true) != 0)
                    {
                        var err = new BadRequestException();
                        // The error carries the field "identificatie" with code
                        // "wijzigen-niet-toegelaten" in InvalidParams, instead of a plain message.
                        err.InvalidParams.Add(new FieldValidationError("identificatie", "Identificatie passed in request body does not match with the identificatie of item with uuid", "wijzigen-niet-toegelaten"));
                        throw err;
                    }

                    if(string.IsNullOrEmpty(zaakBody.Zaaktype))
                        throw new BadRequestException("No zaaktype provided.");
                    string expectedZaaktype = _zgwItemSvc.GetCaseTypeContainerKey(new Uri(zaakBody.Zaaktype));
                    // The zaaktype URL must resolve to the key of the case's current parent. A PUT
                    // therefore cannot move a case to another case type.
                    if (string.Compare(galtaNiaFolder.ParentItem, expectedZaaktype, true) != 0)
                    {
                        throw new BadRequestException("Zaaktype url passed in request body does not match with zaaktype of item with uuid");
                    }
                }
                ZaakMapper.ToGaltaNia(zaakBody, galtaNiaFolder, isPartialUpdate);
                // Links are replaced only when the body has a relevanteAndereZaken list. A PATCH
                // without it keeps every link, while an empty list removes them all.
                UpdateRelevanteAndereZaken(zaakBody, galtaNiaFolder, zgwUriDict);
                galtaNiaFolder.Commit();
                // The response is mapped from the folder object that was just committed, not from
                // a fresh read.
                response = await Task.FromResult(ZaakMapper.ToZaak(galtaNiaFolder, App, zgwUriDict)).ConfigureAwait(true);
            }
            else
            {
                throw new BadRequestException("Zaak UUID passed does not exists");
            }

            return response;
        }

        /// <summary>
        /// The property is matched by VersionId against the uuid text from ConvertNullAndTrim, and
        /// deleted properties are skipped. Any missing link in the null-conditional chain gives
        /// null, and therefore NotFoundException.
        /// </summary>
        public async Task<ZaakEigenschap> PropertyReadAsync(Guid uuid, Guid zaakUuid)
        {
            var zaak = _zgwItemSvc.GetCase(zaakUuid);
            var zaakProperty = zaak.CaseType?.CaseTypeProperties?.Properties?.FirstOrDefault(
                prop => string.IsNullOrEmpty(prop.DeletedOn) && string.Compare(prop.VersionId, DornenoGlobal.ConvertNullAndTrim(uuid)) == 0);
            if(zaakProperty == null)
                throw new NotFoundException($"ZaakEigenschap with ID : '{uuid}' not found with Zaak with ID : '{zaakUuid}'");
            return await Task.FromResult(ZaakMapper.ToZaakEigenschap(zaak, zaakProperty, zgwUriDict)).ConfigureAwait(true);
        }

        public async Task<List<ZaakEigenschap>> PropertyListAsync(Guid zaakUuid)
        {
            var zaak = _zgwItemSvc.GetCase(zaakUuid);
            // Deleted properties are dropped and the rest are sorted by SeqNo. If the case type
            // has no property list, null is passed on to the mapper.
            var caseProperties = zaak.CaseType?.CaseTypeProperties?.Properties?.Where(prop => string.IsNullOrEmpty(prop.DeletedOn))
                .OrderBy(prop => prop.SeqNo).ToArray();
            return await Task.FromResult(ZaakMapper.ToListZaakEigenschap(zaak, caseProperties, zgwUriDict)).ConfigureAwait(true);
        }

        public async Task<ZaakEigenschap> PropertyUpdateAsync(ZaakEigenschap body, Guid zaakUuid)
        {
            var zaak = _zgwItemSvc.GetCase(zaakUuid);

            // The eigenschap URL must resolve under zaaktypenUrl with the "/eigenschappen/"
            // segment. An empty Guid is rejected as a bad URL.
            Guid propertyZtcIdUuid = Utility.GetUuidFromUrl(zgwUriDict["zaaktypenUrl"], new Uri(body.Eigenschap), "/eigenschappen/");
            if(propertyZtcIdUuid == Guid.Empty)
                throw new BadRequestException($"Eigenschap Url passed in body is not a valid URL '{body.Eigenschap}'");

            string propertyZtcId = DornenoGlobal.ConvertNullAndTrim(propertyZtcIdUuid);
            // Unlike PropertyReadAsync, this matches on PropertyId, the case-type eigenschap id,
            // and not on VersionId. Deleted properties are skipped here too.
            var caseTypeProperty = zaak.CaseType?.CaseTypeProperties?.Properties?.FirstOrDefault(
                prop => string.IsNullOrEmpty(prop.DeletedOn) && string.Compare(prop.PropertyId, DornenoGlobal.ConvertNullAndTrim(propertyZtcId)) == 0);
            if (caseTypeProperty == null)
                throw new NotFoundException($"Eigenschap not found with provided Id '{propertyZtcId}'");

            string eigenschap = 
                MappersCommon.GetDornenoFieldFromFieldMap(zaak, caseTypeProperty.VersionId);
            // The value from the body is written into the row as given and committed at once.
            zaak.ItemDataRow[eigenschap] = body.Waarde;
            zaak.Commit();

            return await Task.FromResult(ZaakMapper.ToZaakEigenschap(zaak, caseTypeProperty, zgwUriDict)).ConfigureAwait(true);
        }

        public async Task<List<ZaakBesluit>> ZaakBesluitListAsync(Guid zaakUuid)
        {
            var zaake = _zgwItemSvc.GetCase(zaakUuid);
            // Decisions are the case's related "CDECISION" items, found through the relation type
            // between "FOLDER" and "CDECISION".
            var cDecisionRelType = App.Item.GetRelType("FOLDER", "CDECISION");
            var decisionsForZaak = zaake.GetRelItemKeys("CDECISION", cDecisionRelType, true);
            return await Task.FromResult(ZaakMapper.ToZaakBesluitList(zaake, decisionsForZaak, zgwUriDict)).ConfigureAwait(true);
        }

        public async Task<ZaakBesluit> ZaakBesluitReadAsync(Guid uuid, Guid zaakUuid)
        {
            var zaake = _zgwItemSvc.GetCase(zaakUuid);
            var cDecisionRelType = App.Item.GetRelType("FOLDER", "CDECISION");
            // FilterKeys limits the lookup to one related item. Example: a uuid whose item key is
            // K produces the filter "= 'K'".
            var relItemParam = new GetRelItemKeysParameters
            {
                FilterKeys = "= '" + Utility.ToItemKey(uuid) + "'"
            };
            var decisions = zaake.GetRelItemKeys("CDECISION", cDecisionRelType, true, relItemParam);

            if (decisions == null || !decisions.Any())
                throw new NotFoundException($"ZaakBesluit not found with ZaakBesluit relation ID : '{uuid}' and Zaak ID : '{zaakUuid}'");

            // Only the first matching key is used. With the equality filter above, at most one
            // match is expected.
            var itemKey = decisions[0];
            return await Task.FromResult(ZaakMapper.ToZaakBesluit(zaake, itemKey, zgwUriDict)).ConfigureAwait(true);
        }

        #region Private Methods

        /// <summary>
        /// Links each related case by kind. A deelzaak gets a "FOLDERFOLDEREQU" link in both
        /// directions, a hoofdzaak a "FOLDERFOLD" link with the third argument true, and a related
        /// case a "FOLDERFOLD" link without it. Other kinds are ignored. A null list returns before
        /// anything is unlinked.
        /// </summary>
        private static void UpdateRelevanteAndereZaken(Zaak zaakDetails, GaltaNia.IGaltaNia galtaNia, Dictionary<string, string> uriDict, bool isUpdate = true)
        {
            if (zaakDetails.RelevanteAndereZaken == null)
                return;

            // On update, all four existing relation sets are removed first, so the body's list
            // fully replaces the stored links.
            if (isUpdate)
                UnlinkAllRelevanteAndereZaken(galtaNia);

            foreach (var raz in zaakDetails.RelevanteAndereZaken)
            {
                if (raz.AardRelatie == RelevanteZaakAardRelatie.deelzaak)
                {
                    galtaNia.LinkItemByKey(Utility.ToItemKey(Utility.GetUuidFromUrl(uriDict["zrcRootUri"], raz.Url, "/zaken/")), "FOLDERFOLDEREQU");
                    // The same key is linked a second time with the third argument true, giving
                    // the second direction of the deelzaak relation.
                    galtaNia.LinkItemByKey(Utility.ToItemKey(Utility.GetUuidFromUrl(uriDict["zrcRootUri"], raz.Url, "/zaken/")), "FOLDERFOLDEREQU", true);
                }
                else if (raz.AardRelatie == RelevanteZaakAardRelatie.hoofdzaak)
                {
                    galtaNia.LinkItemByKey(Utility.ToItemKey(Utility.GetUuidFromUrl(uriDict["zrcRootUri"], raz.Url, "/zaken/")), "FOLDERFOLD", true);
                }
                else if (raz.AardRelatie == RelevanteZaakAardRelatie.related)
                {
                    galtaNia.LinkItemByKey(Utility.ToItemKey(Utility.GetUuidFromUrl(uriDict["zrcRootUri"], raz.Url, "/zaken/")), "FOLDERFOLD");
                }
            }
        }

        /// <summary>
        /// A null key array means there is nothing to unlink. Each key is unlinked with the given
        /// relation type and flag.
        /// </summary>
        private static void UnlinkRelevanteAndereZaken(GaltaNia.IGaltaNia galtaNia, string[] relItemKeys, string sRelType, bool bWasParent = false)
        {
            if (relItemKeys == null)
                return;
            foreach (var eachRelItemKey in relItemKeys)
            {
                galtaNia.UnlinkItemByKey(eachRelItemKey, sRelType, bWasParent);
            }
        }

        private static void UnlinkAllRelevanteAndereZaken(GaltaNia.IGaltaNia galtaNia)
        {
            // Keys fetched without the third argument are unlinked with bWasParent true, and keys
            // fetched with it are unlinked without it. This pairing holds for both "FOLDERFOLD"
            // and "FOLDERFOLDEREQU".
            UnlinkRelevanteAndereZaken(galtaNia, galtaNia.GetRelItemKeys("FOLDER", "FOLDERFOLD"), "FOLDERFOLD", true);
            UnlinkRelevanteAndereZaken(galtaNia, galtaNia.GetRelItemKeys("FOLDER", "FOLDERFOLDEREQU"), "FOLDERFOLDEREQU", true);
            UnlinkRelevanteAndereZaken(galtaNia, galtaNia.GetRelItemKeys("FOLDER", "FOLDERFOLDEREQU", true), "FOLDERFOLDEREQU");
            UnlinkRelevanteAndereZaken(galtaNia, galtaNia.GetRelItemKeys("FOLDER", "FOLDERFOLD", true), "FOLDERFOLD");
        }
        /// <summary>
        /// Create paginated response
        /// </summary>
        /// <param name="page"></param>
        /// <param name="App"></param>
        /// <param name="dornenoContainerItem"></param>
        /// <param name="uriDcitionary"></param>
        /// <returns>Generated zaak list response</returns>
        private async Task<ZaakListAsyncResponse> CreatePaginatedResponse(App App, int? page, IGaltaNiaContainer dornenoContainerItem, Dictionary<string, string> uriDcitionary, ZaakZoek zaakZoek, int pageSize,string expand = null)
        {
            var zaakResult = new List<ZaakExpanded>();
            // The query strings collected here are repeated in the next and previous links. Most
            // keys are lowercased member names, for example
            // nameof(zaakZoek.Startdatum__gte).ToLower() gives "startdatum__gte". The rol keys are
            // written out in their camel-case form.
            Dictionary<string, string> queryStringsDictionary = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(zaakZoek.Identificatie))
                queryStringsDictionary.Add(nameof(zaakZoek.Identificatie).ToLower(), zaakZoek.Identificatie);
            if (!string.IsNullOrEmpty(zaakZoek.Bronorganisatie))
                queryStringsDictionary.Add(nameof(zaakZoek.Bronorganisatie).ToLower(), zaakZoek.Bronorganisatie);
            if (!string.IsNullOrEmpty(zaakZoek.Bronorganisatie__in))
                queryStringsDictionary.Add(nameof(zaakZoek.Bronorganisatie__in).ToLower(), zaakZoek.Bronorganisatie__in);
            if (!string.IsNullOrEmpty(zaakZoek.Zaaktype))
                queryStringsDictionary.Add(nameof(zaakZoek.Zaaktype).ToLower(), zaakZoek.Zaaktype);
            if (!string.IsNullOrEmpty(zaakZoek.Archiefnominatie))
                queryStringsDictionary.Add(nameof(zaakZoek.Archiefnominatie).ToLower(), zaakZoek.Archiefnominatie);
            if (!string.IsNullOrEmpty(zaakZoek.Archiefnominatie__in))
                queryStringsDictionary.Add(nameof(zaakZoek.Archiefnominatie__in).ToLower(), zaakZoek.Archiefnominatie__in);
            if (!string.IsNullOrEmpty(zaakZoek.Archiefactiedatum))
                queryStringsDictionary.Add(nameof(zaakZoek.Archiefactiedatum).ToLower(), zaakZoek.Archiefactiedatum);
            if (!string.IsNullOrEmpty(zaakZoek.Archiefactiedatum__lt))
                queryStringsDictionary.Add(nameof(zaakZoek.Archiefactiedatum__lt).ToLower(), zaakZoek.Archiefactiedatum__lt);
            if (!string.IsNullOrEmpty(zaakZoek.Archiefactiedatum__gt))
                queryStringsDictionary.Add(nameof(zaakZoek.Archiefactiedatum__gt).ToLower(), zaakZoek.Archiefactiedatum__gt);
            if (!string.IsNullOrEmpty(zaakZoek.Archiefstatus))
                queryStringsDictionary.Add(nameof(zaakZoek.Archiefstatus).ToLower(), zaakZoek.Archiefstatus);
            if (!string.IsNullOrEmpty(zaakZoek.Archiefstatus__in))
                queryStringsDictionary.Add(nameof(zaakZoek.Archiefstatus__in).ToLower(), zaakZoek.Archiefstatus__in);
            if (!string.IsNullOrEmpty(zaakZoek.Startdatum))
                queryStringsDictionary.Add(nameof(zaakZoek.Startdatum).ToLower(), zaakZoek.Startdatum);
            if (!string.IsNullOrEmpty(zaakZoek.Startdatum__gt))
                queryStringsDictionary.Add(nameof(zaakZoek.Startdatum__gt).ToLower(), zaakZoek.Startdatum__gt);
            if (!string.IsNullOrEmpty(zaakZoek.Startdatum__gte))
                queryStringsDictionary.Add(nameof(zaakZoek.Startdatum__gte).ToLower(), zaakZoek.Startdatum__gte);
            if (!string.IsNullOrEmpty(zaakZoek.Startdatum__lt))
                queryStringsDictionary.Add(nameof(zaakZoek.Startdatum__lt).ToLower(), zaakZoek.Startdatum__lt);
            if (!string.IsNullOrEmpty(zaakZoek.Startdatum__lte))
                queryStringsDictionary.Add(nameof(zaakZoek.Startdatum__lte).ToLower(), zaakZoek.Startdatum__lte);
            if (!string.IsNullOrEmpty(zaakZoek.Registratiedatum))
                queryStringsDictionary.Add(nameof(zaakZoek.Registratiedatum).ToLower(), zaakZoek.Registratiedatum);
            if (!string.IsNullOrEmpty(zaakZoek.Registratiedatum__gt))
                queryStringsDictionary.Add(nameof(zaakZoek.Registratiedatum__gt).ToLower(), zaakZoek.Registratiedatum__gt);
            if (!string.IsNullOrEmpty(zaakZoek.Registratiedatum__lt))
                queryStringsDictionary.Add(nameof(zaakZoek.Registratiedatum__lt).ToLower(), zaakZoek.Registratiedatum__lt);
            if (!string.IsNullOrEmpty(zaakZoek.Einddatum))
                queryStringsDictionary.Add(nameof(zaakZoek.Einddatum).ToLower(), zaakZoek.Einddatum);
            if (!string.IsNullOrEmpty(zaakZoek.Einddatum__gt))
                queryStringsDictionary.Add(nameof(zaakZoek.Einddatum__gt).ToLower(), zaakZoek.Einddatum__gt);
            if (!string.IsNullOrEmpty(zaakZoek.Einddatum__lt))
                queryStringsDictionary.Add(nameof(zaakZoek.Einddatum__lt).ToLower(), zaakZoek.Einddatum__lt);
            if (zaakZoek.MaximaleVertrouwelijkheidaanduiding != null)
                queryStringsDictionary.Add(nameof(zaakZoek.MaximaleVertrouwelijkheidaanduiding).ToLower(), zaakZoek.MaximaleVertrouwelijkheidaanduiding.ToString());
            if (zaakZoek.Rol__betrokkeneType != null)
                queryStringsDictionary.Add("rol__betrokkeneType", zaakZoek.Rol__betrokkeneType.ToString());
            if (!string.IsNullOrEmpty(zaakZoek.Rol__betrokkeneIdentificatie__natuurlijkPersoon__inpBsn))
                queryStringsDictionary.Add("rol__betrokkeneIdentificatie__natuurlijkPersoon__inpBsn", zaakZoek.Rol__betrokkeneIdentificatie__natuurlijkPersoon__inpBsn);
            if (!string.IsNullOrEmpty(zaakZoek.Rol__betrokkeneIdentificatie__natuurlijkPersoon__anpIdentificatie))
                queryStringsDictionary.Add("rol__betrokkeneIdentificatie__natuurlijkPersoon__anpIdentificatie", zaakZoek.Rol__betrokkeneIdentificatie__natuurlijkPersoon__anpIdentificatie);
            if (!string.IsNullOrEmpty(zaakZoek.Rol__betrokkeneIdentificatie__natuurlijkPersoon__inpA_nummer))
                queryStringsDictionary.Add("rol__betrokkeneIdentificatie__natuurlijkPersoon__inpA_nummer", zaakZoek.Rol__betrokkeneIdentificatie__natuurlijkPersoon__inpA_nummer);
            if (!string.IsNullOrEmpty(zaakZoek.Rol__betrokkeneIdentificatie__nietNatuurlijkPersoon__annIdentificatie))
                queryStringsDictionary.Add("rol__betrokkeneIdentificatie__nietNatuurlijkPersoon__annIdentificatie", zaakZoek.Rol__betrokkeneIdentificatie__nietNatuurlijkPersoon__annIdentificatie);
            if (!string.IsNullOrEmpty(zaakZoek.Rol__betrokkeneIdentificatie__nietNatuurlijkPersoon__innNnpId))
                queryStringsDictionary.Add("rol__betrokkeneIdentificatie__nietNatuurlijkPersoon__innNnpId", zaakZoek.Rol__betrokkeneIdentificatie__nietNatuurlijkPersoon__innNnpId);
            if (!string.IsNullOrEmpty(zaakZoek.Rol__betrokkeneIdentificatie__medewerker__identificatie))
                queryStringsDictionary.Add("rol__betrokkeneIdentificatie__medewerker__identificatie", zaakZoek.Rol__betrokkeneIdentificatie__medewerker__identificatie);
            if (!string.IsNullOrEmpty(zaakZoek.Rol__betrokkeneIdentificatie__organisatorischeEenheid__identificatie))
                queryStringsDictionary.Add("rol__betrokkeneIdentificatie__organisatorischeEenheid__identificatie", zaakZoek.Rol__betrokkeneIdentificatie__organisatorischeEenheid__identificatie);
            if (!string.IsNullOrEmpty(zaakZoek.Rol__betrokkeneIdentificatie__vestiging__vestigingsNummer))
                queryStringsDictionary.Add("rol__betrokkeneIdentificatie__vestiging__vestigingsNummer", zaakZoek.Rol__betrokkeneIdentificatie__vestiging__vestigingsNummer);
            if (!string.IsNullOrEmpty(zaakZoek.Rol__betrokkene))
                queryStringsDictionary.Add("rol__betrokkene", zaakZoek.Rol__betrokkene.ToString());
            
            if (!string.IsNullOrEmpty(zaakZoek.Ordering))
                queryStringsDictionary.Add(nameof(zaakZoek.Ordering).ToLower(), zaakZoek.Ordering);

            // A null page or page 0 is treated as page 1. Negative values are left unchanged.
            if (!page.HasValue || page == 0)
                page = 1;

            // Example: page 2 with page size 20 gives 40. With a total of 45 records, 40 < 45 adds
            // a link to page 3, and the previous link points to page 1. Page 1 never gets a
            // previous link.
            int currentQueryPageSize = page.Value * pageSize;
            string nextPage = (currentQueryPageSize < dornenoContainerItem.FullDataSetCount) ? GetResponse2005Uri(uriDcitionary, queryStringsDictionary, (page.Value + 1)) : null;
            string previousPage = ((page.Value - 1) >= 1) ? GetResponse2005Uri(uriDcitionary, queryStringsDictionary, (page.Value - 1)) : null;

            // If the loaded data set has no "ITEM" table, the result list stays empty while Count
            // still reports the total.
            if (dornenoContainerItem.ItemDataSet.Tables["ITEM"] != null)
            {
                foreach (DataRow r in dornenoContainerItem.ItemDataSet.Tables["ITEM"].Rows)
                {
                    // Each row is fetched again as a folder through its ITEM_KEY. It is mapped and
                    // expanded with the same expand string, so every row makes its own nested
                    // reads, and an expansion error stops the whole list.
                    var zakeFold = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(r["ITEM_KEY"].ToString(), App, "FOLDER") as GaltaNia.IGaltaNiaFolder;
                    ZaakExpanded zaak = ZaakMapper.ToZaak(zakeFold, App, uriDcitionary);
                    await ExecuteExpandZaak(zaak.Uuid, expand, zaak);
                    zaakResult.Add(zaak);
                }
            }

            // Count is the total across all pages, not the number of rows on this page.
            ZaakListAsyncResponse result = new ZaakListAsyncResponse
            {  
                Count = dornenoContainerItem.FullDataSetCount,
                Next = (string.IsNullOrEmpty(nextPage)) ? null : new Uri(nextPage),
                Previous = (string.IsNullOrEmpty(previousPage)) ? null : new Uri(previousPage),
                Results = zaakResult?.ToList(),
                AdditionalProperties = null
            };

            return result;
        }

        /// <summary>
        /// Creates URI for next and previous segment
        /// </summary>
        /// <param name="uriDcitionary"></param>
        /// <param name="queryStringsDictionary"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        private static string GetResponse2005Uri(Dictionary<string, string> uriDcitionary, Dictionary<string, string> queryStringsDictionary, int page)
        {
            // The base URL is zrcRootUri followed directly by "zaken", with no separator added.
            // The filter parameters are added first and the lowercased "page" parameter last.
            return Utility.AddQueryParams(Utility.AddQueryParams(uriDcitionary["zrcRootUri"] + "zaken", queryStringsDictionary),
                                                 nameof(page).ToLower(), page.ToString());
        }

        #endregion
    }
}

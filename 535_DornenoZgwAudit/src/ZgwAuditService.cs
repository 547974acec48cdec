/*
 * Builds and stores audit trail records for requests to the case (Zrc), decision (Brc) and
 * document (Drc) APIs, and reads them back. InitAuditTrail runs before the action. It derives the
 * action from the HTTP method and takes the client id from the token and the user from App.User.
 * It takes the source from the request URL, the resource from the controller name and the object
 * uuid from the action arguments, and for PUT and PATCH it also reads the object's current state.
 * CommitAuditTrail runs after the action: it fills in the uuid and new state where it can and
 * builds ZgwAuditParameters. It inserts the record unless the action is a list or the client or
 * user id is missing. ServiceContext must be set first, because the three wrapped API services are
 * initialised from it on first use.
 */
#region

using Dorneno.DornenoApp;

#endregion

namespace Dorneno.Zgw.Audit
{
    using Common;

    using Dorneno.EvdaBex;
    using Dorneno.Zgw.Base;
    using Dorneno.Zgw.Base.Models;
    using Dorneno.Zgw.Base.Services;
    using Dorneno.Zgw.Brc.Services;
    using Dorneno.Zgw.Brc.Services.Interfaces;
    using Dorneno.Zgw.Drc.Services;
    using Dorneno.Zgw.Drc.Services.Interfaces;
    using Dorneno.Zgw.Exceptions;
    using Dorneno.Zgw.Zrc.Services;
    using Dorneno.Zgw.Zrc.Services.Interface;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Linq;
    using System.Net.Http;
    using System.Runtime.InteropServices;
    using System.Threading.Tasks;
    using System.Web.Http.Controllers;

    public class ZgwAuditService : BaseApiService, IZgwAuditService
    {
        private readonly IZaakService _zaakService;
        private readonly IBesluitService _brcService;
        private readonly IEnkelvoudiginformatieobjectService _drcService;
        private readonly ITokenService _tokenSvc;
        /// <summary>
        /// Initialises the wrapped case service from this service's ServiceContext the first time
        /// it is used, which is detected by its App still being null. DocumentService and
        /// BesluitService below follow the same pattern.
        /// </summary>
        private IZaakService CaseService
        {
            get
            {
                if (((IBaseApiService)_zaakService).App == null)
                {
                ((IBaseApiService)_zaakService).InitServiceFromController(this.ServiceContext);
                }

                return _zaakService;
            }
        }

        private IEnkelvoudiginformatieobjectService DocumentService
        {
            get
            {
                if (((IBaseApiService)_drcService).App == null)
                {
                    ((IBaseApiService)_drcService).InitServiceFromController(this.ServiceContext);
                }

                return _drcService;
            }
        }

        private IBesluitService BesluitService
        {
            get
            {
                if (((IBaseApiService)_brcService).App == null)
                {
                    ((IBaseApiService)_brcService).InitServiceFromController(this.ServiceContext);
                }

                return _brcService;
            }
        }

        /// <summary>
        /// Set by ZgwAuditFilter before InitServiceFromController; the lazy service getters above
        /// depend on it.
        /// </summary>
        public ServiceContext ServiceContext { get; set; }

        public ZgwAuditService(IZaakService zaakService, IBesluitService brcService, IEnkelvoudiginformatieobjectService drcService, ITokenService tokenService)
        {
            _zaakService = zaakService;
            _brcService = brcService;
            _drcService = drcService;
            _tokenSvc = tokenService;
        }

        #region Audit GetList and GetItem
        public async Task<AuditTrail> AuditReadAsync(Guid itemKey, Guid auditKey)
        {
            // Reads the stored records for the object key that match the given audit key; only the
            // first matching row is mapped.
            DataTable auditTable = new DornenoAuditRecord(App).GetZgwAuditTable(itemKey.ToItemKey(), auditKey.ToItemKey());

            if (auditTable != null && auditTable.Rows.Count > 0)
            {
                return ZgwAuditMapper.MapAuditObject(auditTable.Rows[0], App, zgwUriDict);
            }

            // A null or empty table is reported as not found rather than returned as null.
            throw new NotFoundException($"No audit found for object key:'{itemKey}' and audit key:'{auditKey}' in join.");
        }

        public async Task<List<AuditTrail>> AuditReadListAsync(Guid itemKey)
        {
            // Passing null as the audit key returns every stored record for the object, mapped as
            // a list.
            DataTable auditTable = new DornenoAuditRecord(App).GetZgwAuditTable(itemKey.ToItemKey(), null);
            if (auditTable != null && auditTable.Rows.Count > 0)
            {
                return ZgwAuditMapper.ToListAudit(auditTable, App, zgwUriDict);
            }
            throw new NotFoundException($"No audit found for object key:'{itemKey}' in join.");
        }
        #endregion  

        private async Task<Zrc.Interfaces.ZaakResponse> GetWijzigingenObjectFromZrc(Guid uuid)
        {
            return await this.CaseService.ReadAsync(uuid).ConfigureAwait(true);
        }
        private async Task<Brc.Interfaces.Besluit> GetWijzigingenObjectFromBrc(Guid uuid)
        {
            return await this.BesluitService.ReadAsync(uuid).ConfigureAwait(true);
        }
        /// <summary>
        /// GetWijzigingenObject calls this with only the uuid, so no version or registration date
        /// is passed to the document service.
        /// </summary>
        private async Task<Drc.Interfaces.EnkelvoudigInformatieObject> GetWijzigingenObjectFromrDrc(Guid uuid, int? versie = null, string registratieOp = null)
        {
            Trace.WriteLine("GetWijzigingenObjectFromrDrc --> Invoking DocumentService.ReadAsync --> uuid: " + uuid.ToString());
            return await this.DocumentService.ReadAsync(uuid, versie, registratieOp).ConfigureAwait(true);
        }

        /// <summary>
        /// Returns the current stored state of the audited object from the API named in the request
        /// URL. A trail without a uuid, or a failed read, gives the empty placeholder object.
        /// </summary>
        private async Task<object> GetWijzigingenObject(HttpActionContext actionContext, AuditTrail auditTrail)
        {
            // A plain object serialises as {} in the memo JSON, so the Oud or Nieuw part stays
            // present even when nothing was read.
            object wijzigingen = new object();
            try
            {
                // Turns off the expiring item cache on all three services, so the state read here
                // does not come from that cache.
                if (auditTrail.Uuid != Guid.Empty)
                {
                    ((IBaseApiService)this.CaseService).App.Config.UseExpiringItemCache = false;
                    ((IBaseApiService)this.BesluitService).App.Config.UseExpiringItemCache = false;
                    ((IBaseApiService)this.DocumentService).App.Config.UseExpiringItemCache = false;
                    Trace.TraceInformation("Function name : GetWijzigingenObject() -> ZgwAuditService.cs . Set Wijzigingen object from Case/Document/Decision api.");
                    // These three checks are separate ifs, not else-ifs: if a URL contained more
                    // than one API name, the later read would overwrite the earlier one, so Drc
                    // wins over Brc and Brc over Zrc.
                    if (actionContext.Request.RequestUri.ToString().IndexOf(Dorneno.Zgw.Base.Models.Api.ZrcApi.ToString(), 0, StringComparison.InvariantCultureIgnoreCase) != -1)
                    {
                        wijzigingen = await this.GetWijzigingenObjectFromZrc(auditTrail.Uuid);
                    }
                    if (actionContext.Request.RequestUri.ToString().IndexOf(Dorneno.Zgw.Base.Models.Api.BrcApi.ToString(), 0, StringComparison.InvariantCultureIgnoreCase) != -1)
                    {
                        wijzigingen = await this.GetWijzigingenObjectFromBrc(auditTrail.Uuid);
                    }
                    if (actionContext.Request.RequestUri.ToString().IndexOf(Dorneno.Zgw.Base.Models.Api.DrcApi.ToString(), 0, StringComparison.InvariantCultureIgnoreCase) != -1)
                    {
                        wijzigingen = await this.GetWijzigingenObjectFromrDrc(auditTrail.Uuid);
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors are only logged; the caller still gets the placeholder object.
                Trace.WriteLine($"ZgwAuditService --> GetWijzigingenObject --> ERROR: ", ex.Message);
            }
            return wijzigingen;
        }

        /// <summary>
        /// Maps the HTTP method to the action code and its display text on the trail. Methods other
        /// than the five handled here leave both fields as they were.
        /// </summary>
        private void SetActionDescription(HttpActionContext actionContext, AuditTrail auditTrail)
        {
            string methodType = actionContext.Request.Method.Method;
            Trace.TraceInformation("Function name : SetActionDescription() -> ZgwAuditService.cs . Set action and action description from action context request method");
            switch (methodType)
            {
                case "GET":
                    {
                        if (actionContext.ActionDescriptor != null)
                        {
                            // A GET counts as a list when the action name contains the List enum
                            // name, case-insensitively; for example an action named ZakenList
                            // becomes List, and any other GET becomes view.
                            if (actionContext.ActionDescriptor.ActionName.IndexOf(Dorneno.Zgw.Base.Models.Action.List.ToString(), 0, StringComparison.InvariantCultureIgnoreCase) != -1)
                            {
                                auditTrail.Actie = Dorneno.Zgw.Base.Models.Action.List.ToString();
                                auditTrail.ActieWeergave = Base.Models.ActionDescription.List_Retrieved.ToString();
                            }
                            else
                            {
                                auditTrail.Actie = Dorneno.Zgw.Base.Models.Action.view.ToString();
                                auditTrail.ActieWeergave = Base.Models.ActionDescription.Object_Retrieved.ToString();
                            }
                        }
                        else
                        {
                            auditTrail.Actie = Dorneno.Zgw.Base.Models.Action.view.ToString();
                            auditTrail.ActieWeergave = Base.Models.ActionDescription.Object_Retrieved.ToString();
                        }
                        break;
                    }
                case "POST":
                    {
                        auditTrail.Actie = Dorneno.Zgw.Base.Models.Action.Create.ToString();
                        auditTrail.ActieWeergave = Base.Models.ActionDescription.Object_Created.ToString();
                        break;
                    }
                case "PUT":
                    {
                        auditTrail.Actie = Dorneno.Zgw.Base.Models.Action.modify.ToString();
                        auditTrail.ActieWeergave = Base.Models.ActionDescription.Object_Updated.ToString();
                        break;
                    }
                case "PATCH":
                    {
                        auditTrail.Actie = Dorneno.Zgw.Base.Models.Action.Partial_Update.ToString();
                        auditTrail.ActieWeergave = Base.Models.ActionDescription.Object_Partially_Updated.ToString();
                        break;
                    }
                case "DELETE":
                    {
                        auditTrail.Actie = Dorneno.Zgw.Base.Models.Action.remove.ToString();
                        auditTrail.ActieWeergave = Base.Models.ActionDescription.Object_Destroyed.ToString();
                        break;
                    }
            }
        }

        /// <summary>
        /// Any exception in these steps is logged and the trail is returned as far as it got, so
        /// the request is never stopped by auditing.
        /// </summary>
        public async Task<AuditTrail> InitAuditTrail(HttpActionContext actionContext)
        {
            var auditTrail = new AuditTrail();

            try
            {
                // Must run first, because the list check further down reads auditTrail.Actie.
                SetActionDescription(actionContext, auditTrail);
                var token = _tokenSvc.RetrieveTokenString(actionContext);
                // The client id claim becomes the application id; CommitAuditTrail stores nothing
                // when it is blank.
                auditTrail.ApplicatieId = _tokenSvc.GetClaim(token, "client_id", false);
                // Prefers the user's email address and falls back to the user name when the email
                // is empty.
                auditTrail.GebruikersId = !string.IsNullOrEmpty(App.User.EmailAddress) ? App.User.EmailAddress : App.User.UserName;
                var methodType = actionContext.Request.Method.Method;

                // Unlike GetWijzigingenObject, this is an else-if chain, so the first matching API
                // name (Zrc, then Brc, then Drc) sets the source. A URL matching none leaves Bron
                // at its default.
                if (actionContext.Request.RequestUri.ToString().IndexOf(Dorneno.Zgw.Base.Models.Api.ZrcApi.ToString(), 0, StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    auditTrail.Bron = Dorneno.Zgw.Base.Models.AuditTrailBron.Zrc;
                }
                else if (actionContext.Request.RequestUri.ToString().IndexOf(Dorneno.Zgw.Base.Models.Api.BrcApi.ToString(), 0, StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    auditTrail.Bron = Dorneno.Zgw.Base.Models.AuditTrailBron.Brc;
                }
                else if (actionContext.Request.RequestUri.ToString().IndexOf(Dorneno.Zgw.Base.Models.Api.DrcApi.ToString(), 0, StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    auditTrail.Bron = Dorneno.Zgw.Base.Models.AuditTrailBron.Drc;
                }

                // The controller name is stored as the resource; SetObjectUuid later uses it to
                // decide which response property holds the object URL.
                auditTrail.Resource = actionContext.ControllerContext.ControllerDescriptor.ControllerName;

                // List actions address no single object, so no uuid is looked up for them.
                if (string.Compare(auditTrail.Actie, Dorneno.Zgw.Base.Models.Action.List.ToString(), true) !=0)
                {
                    await this.SetObjectUuid(actionContext, auditTrail, false);
                }

                // Wrapping the method in pipes makes this an exact match against the list. For
                // example "|PUT|" is found, while "|GET|" or a fragment such as "|PU|" is not.
                if ("|PUT|PATCH|".IndexOf("|" + methodType + "|", 0, StringComparison.InvariantCultureIgnoreCase) > -1)
                {
                    // Awaited; the result is the stored state before the action runs.
                    auditTrail.Wijzigingen.Oud = await this.GetWijzigingenObject(actionContext, auditTrail);
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine("ZgwAuditService --> InitAuditTrail --> ERROR: " + ex.Message);
            }

            return auditTrail;
        }

        /// <summary>
        /// Sets the Uuid for the given auditTrail.
        /// </summary>
        /// <param name="actionContext"></param>
        /// <param name="auditTrail"></param>
        /// <param name="setFromResponse"></param>
        /// <returns></returns>
        private async System.Threading.Tasks.Task SetObjectUuid(HttpActionContext actionContext, AuditTrail auditTrail, bool setFromResponse)
        {
            // Takes the uuid from the "uuid" action argument, then from "zaak_uuid". Only when
            // neither exists, the uuid is still empty and setFromResponse is true does it parse
            // the response body. A value that is not a GUID, or a missing property, throws and is
            // caught below, leaving Uuid unchanged.
            try
            {
                object argObject;
                JToken jToken = null;
                Trace.TraceInformation("Function name : SetObjectUuid() -> ZgwAuditService.cs .Set resource unique id from action context action arguments.");
                if (actionContext.ActionArguments.TryGetValue(Dorneno.Zgw.Base.Models.AuditProperty.Uuid.ToString().ToLower(), out argObject))
                {
                    auditTrail.Uuid = Guid.Parse(argObject.ToString());
                }
                else if (actionContext.ActionArguments.TryGetValue(Dorneno.Zgw.Base.Models.AuditProperty.Zaak_uuid.ToString().ToLower(), out argObject))
                {
                    auditTrail.Uuid = Guid.Parse(argObject.ToString());
                }
                else if (auditTrail.Uuid == Guid.Empty && setFromResponse)
                {
                    Trace.TraceInformation("Function name : SetObjectUuid() -> ZgwAuditService.cs .Set resource unique id from action context response.");
                    // Only CommitAuditTrail passes setFromResponse as true, and only after
                    // checking that the response has content.
                    string content = await actionContext.Response.Content.ReadAsStringAsync();
                    JObject jResponseObj = JObject.Parse(content);
                    switch (auditTrail.Bron)
                    {
                        case Dorneno.Zgw.Base.Models.AuditTrailBron.Zrc:
                            {
                                // For the main resource (controller name containing Zaken) the
                                // object's own url property is used. Any other Zrc resource takes
                                // the uuid from its zaak property, so the trail points at the
                                // parent case.
                                if (auditTrail.Resource.IndexOf(Dorneno.Zgw.Base.Models.ZrcResourceType.Zaken.ToString(), 0, StringComparison.InvariantCultureIgnoreCase) != -1)
                                {
                                    // The lookup ignores case, so the enum name Url matches a JSON
                                    // property named url.
                                    jResponseObj.TryGetValue(Dorneno.Zgw.Base.Models.AuditProperty.Url.ToString(), StringComparison.InvariantCultureIgnoreCase, out jToken);
                                    auditTrail.Uuid = Dorneno.Zgw.Common.Utility.GetUuidFromUrl(zgwUriDict["zrcRootUri"], new Uri(jToken.ToString()), "/zaken/");
                                }
                                else
                                {
                                    jResponseObj.TryGetValue(Dorneno.Zgw.Base.Models.AuditProperty.Zaak.ToString(), StringComparison.InvariantCultureIgnoreCase, out jToken);
                                    auditTrail.Uuid = Dorneno.Zgw.Common.Utility.GetUuidFromUrl(zgwUriDict["zrcRootUri"], new Uri(jToken.ToString()), "/zaken/");
                                }
                                break;
                            }
                        case Dorneno.Zgw.Base.Models.AuditTrailBron.Drc:
                            {
                                // Same rule for documents: an Enkelvoudiginformatieobject resource
                                // uses its own url, and other Drc resources use their
                                // informatieobject link.
                                if (auditTrail.Resource.IndexOf(Dorneno.Zgw.Base.Models.DrcResourceType.Enkelvoudiginformatieobject.ToString(), 0, StringComparison.InvariantCultureIgnoreCase) != -1)
                                {
                                    jResponseObj.TryGetValue(Dorneno.Zgw.Base.Models.AuditProperty.Url.ToString(), StringComparison.InvariantCultureIgnoreCase, out jToken);
                                    auditTrail.Uuid = Dorneno.Zgw.Common.Utility.GetUuidFromUrl(zgwUriDict["drcRootUri"], new Uri(jToken.ToString()), "/enkelvoudiginformatieobjecten/");
                                }
                                else
                                {
                                    jResponseObj.TryGetValue(Dorneno.Zgw.Base.Models.AuditProperty.InformatieObject.ToString(), StringComparison.InvariantCultureIgnoreCase, out jToken);
                                    auditTrail.Uuid = Dorneno.Zgw.Common.Utility.GetUuidFromUrl(zgwUriDict["drcRootUri"], new Uri(jToken.ToString()), "/enkelvoudiginformatieobjecten/");
                                }
                                break;
                            }
                        case Dorneno.Zgw.Base.Models.AuditTrailBron.Brc:
                            {
                                // Same rule for decisions: a Besluit resource uses its own url,
                                // and other Brc resources use their besluit link.
                                if (auditTrail.Resource.IndexOf(Dorneno.Zgw.Base.Models.BrcResourceType.Besluit.ToString(), 0, StringComparison.InvariantCultureIgnoreCase) != -1)
                                {
                                    jResponseObj.TryGetValue(Dorneno.Zgw.Base.Models.AuditProperty.Url.ToString(), StringComparison.InvariantCultureIgnoreCase, out jToken);
                                    auditTrail.Uuid = Dorneno.Zgw.Common.Utility.GetUuidFromUrl(zgwUriDict["brcRootUri"], new Uri(jToken.ToString()), "/besluiten/");
                                }
                                else
                                {
                                    jResponseObj.TryGetValue(Dorneno.Zgw.Base.Models.AuditProperty.Besluit.ToString(), StringComparison.InvariantCultureIgnoreCase, out jToken);
                                    auditTrail.Uuid = Dorneno.Zgw.Common.Utility.GetUuidFromUrl(zgwUriDict["brcRootUri"], new Uri(jToken.ToString()), "/besluiten/");
                                }
                                break;
                            }
                        // A trail without a recognised source gets no uuid from the response.
                        default:
                            break;
                    }

                }
            }
            catch (Exception ex)
            {
                Trace.TraceError("Failed to set UUID in object." + ex.Message);
            }
        }

        /// <summary>
        /// Completes the trail after the action and inserts it. The result is true only when the
        /// insert call returned, and false when nothing was inserted or any step threw.
        /// </summary>
        public async Task<bool> CommitAuditTrail(HttpActionContext actionContext, AuditTrail auditTrail)
        {
            try
            {
                var isSuccessfull = false;
                var methodType = actionContext.Request.Method.Method;
                // A successful POST creates a new object whose uuid is not among the action
                // arguments, so it is read from the response body instead.
                if (actionContext.Response != null && actionContext.Response.IsSuccessStatusCode && "|POST|".IndexOf("|" + methodType + "|", 0, StringComparison.InvariantCultureIgnoreCase) > -1 && actionContext.Response.Content != null)
                {
                    await this.SetObjectUuid(actionContext, auditTrail, true);
                }
                // For successful writes the object is read again, giving the state after the
                // action next to the Oud state read in InitAuditTrail.
                if (actionContext.Response != null && actionContext.Response.IsSuccessStatusCode && "|POST|PUT|PATCH|".IndexOf("|" + methodType + "|", 0, StringComparison.InvariantCultureIgnoreCase) > -1)
                {
                    auditTrail.Wijzigingen.Nieuw = await this.GetWijzigingenObject(actionContext, auditTrail);
                }

                var auditParameters = new ZgwAuditParameters();

                auditParameters.AuditId = DornenoGlobal.DornenoGetUID();
                auditParameters.Source = auditTrail.Bron.ToString();
                auditParameters.ApplicationId = auditTrail.ApplicatieId;
                auditParameters.UserId = auditTrail.GebruikersId;
                auditParameters.Action = auditTrail.Actie;
                // A trail without an object, such as a list, is stored with an empty uuid string
                // rather than the empty GUID.
                if (auditTrail.Uuid != Guid.Empty)
                {
                    auditParameters.Uuid = auditTrail.Uuid.ToItemKey();
                }
                else
                {
                    auditParameters.Uuid = string.Empty;
                }
                auditParameters.ResourceObjectType = auditTrail.Resource;
                // The audit date is the server's local time.
                auditParameters.AuditDate = System.DateTime.Now;
                // Only writes carry a memo; it is the JSON of both the old and new state, for
                // example {"Oud":{...},"Nieuw":{...}} for a PATCH.
                if ("|POST|PUT|PATCH|".IndexOf("|" + methodType + "|", 0, StringComparison.InvariantCultureIgnoreCase) > -1)
                {
                    auditParameters.Memo = JsonConvert.SerializeObject(auditTrail.Wijzigingen);
                }
                else
                {
                    auditParameters.Memo = string.Empty;
                }
                // List actions are never stored, and neither are trails missing the client id or
                // the user id; in both cases false is returned.
                if (string.Compare(auditParameters.Action, Base.Models.Action.List.ToString(), true) != 0)
                {
                    if (!string.IsNullOrWhiteSpace(auditTrail.ApplicatieId) && !string.IsNullOrWhiteSpace(auditTrail.GebruikersId))
                    {
                        // The response status code becomes the stored result, for example 201 for
                        // a created object or the exception status set by the filter.
                        auditTrail.Resultaat = (int)actionContext.Response.StatusCode;
                         auditParameters.Result = auditTrail.Resultaat;
                        isSuccessfull = true;
                        Trace.TraceInformation("Function name : CommitAuditTrail() -> ZgwAuditService.cs . Sending ZgwAuditParameters object to join.");
                        App.InsertZgwAuditRecord(auditParameters, true);
                    }
                }
                return isSuccessfull;
            }
            catch (Exception ex)
            {
                // Errors are logged and reported as false; ZgwAuditFilter does not look at the
                // result.
                Trace.TraceInformation("Function name : CommitAuditTrail() -> ZgwAuditService.cs ERROR: " + ex.Message);
                return false;
            }
        }
    }
}

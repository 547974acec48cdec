/*
 * Service contract extending IBaseApiService, so implementations also carry App and controller
 * setup. It combines catalogue lookups by URL (case, information object, status, role, result and
 * case object types) with reads of stored items by uuid or item key. It also has helpers that
 * resolve a document's information object type URL, its confidentiality and role links between
 * items.
 */
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.Zgw.Base.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dorneno.Zgw.Base.Services
{
    public interface IZgwItemService : IBaseApiService
    {
        IGaltaNiaFolder GetCase(Guid uuid);

        Task<ZaakType> GetCaseType(Uri zaakTypeUri);

        /// <summary>
        /// Unlike GetCaseType, this is synchronous and returns a string key for the case type URL.
        /// </summary>
        string GetCaseTypeContainerKey(Uri zaakTypeUri);

        Task<InformatieObjectType> GetInformatieObjectType(Uri requestUri);

        Task<StatusType> GetStatusType(Uri requestUri);

        Task<RolType> GetRolType(Uri requestUri);

        Task<ResultaatType> GetResultType(Uri requestUri);

        Task<ZaakObjectType> GetZaakObjectType(Uri requestUri);

        IGaltaNiaDocument GetCaseDocument(Guid uuid, bool cached = true);

        IGaltaNiaDocument GetCaseDocument(string itemKey, bool cached = true);

        string GetInformatieobjectTypeUrl(IGaltaNiaDocument galtaNia, App app, Dictionary<string, string> uriDict);

        IGaltaNia GetItem(Guid uuid, string itemType);

        IGaltaNia GetItem(string itemKey, string itemType, bool cached = true);

        string GetInformatieobjectConfidentiality(IGaltaNiaDocument itemDocument, Guid uuid, string informatieobjectTypeUrl);

        IGaltaNiaRole GetGaltaNiaRole(string role);

        IGaltaNiaRole GetLinkedRole(IGaltaNia diMainItem, IGaltaNia diLinkedItem);
    }
}

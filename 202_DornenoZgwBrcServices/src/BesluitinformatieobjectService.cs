/*
 * Serves the links between decisions and information objects. An information object is a BLOB item
 * whose parent is a DOCUMENT item, and each link is a DOCUMENT-to-CDECISION relation on that
 * document. Listing, reading and deleting all go from the blob to its parent document and that
 * document's decision relations. Creating hands the linking to ServiceCommon and commits the
 * document it returns. Results are mapped with BesluitinformatieobjectMapper, and
 * InitServiceFromController must run first to set App and the URL dictionary.
 */
using Dorneno.Zgw.Base.Services;
using Dorneno.Zgw.Brc.Mappers;
using Dorneno.Zgw.Brc.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Zgw.Brc.Services.Interfaces;
using Dorneno.GaltaNia;
using Dorneno.Zgw.Common;
using Dorneno.Zgw.Exceptions;

namespace Dorneno.Zgw.Brc.Services
{
    public class BesluitinformatieobjectService : BaseApiService, IBesluitinformatieobjectService
    {
        private IZgwItemService _zgwItemSvc;

        public BesluitinformatieobjectService(IZgwItemService itemSvc)
        {
            _zgwItemSvc = itemSvc;
        }

        public override void InitServiceFromController(Base.ServiceContext serviceContext)
        {
            base.InitServiceFromController(serviceContext);
            _zgwItemSvc.InitServiceFromController(serviceContext);
        }


        /// <inheritdoc />
        public async Task<ICollection<BesluitInformatieObject>> ListAsync(Uri besluit, Uri informatieobject)
        {
            List<BesluitInformatieObject> besluitInformatieObjecten = new List<BesluitInformatieObject>();
            // Keyed by blob, so each information object appears at most once in the result.
            Dictionary<IGaltaNiaBlob, IGaltaNiaDocument> resultInformatieObjectten = new Dictionary<IGaltaNiaBlob, IGaltaNiaDocument>();

            string besluitKey = string.Empty;
            if (besluit != null)
            {
                Guid uuid = Utility.GetUuidFromUrl(zgwUriDict["brcRootUri"], besluit, "/besluiten/");
                // Both URLs are turned into item keys with ToItemKey, the form the relation filter
                // below compares against.
                besluitKey = uuid.ToItemKey();
            }

            string informatieobjectKey = string.Empty;
            if (informatieobject != null)
            {
                Guid uuid = Utility.GetUuidFromUrl(zgwUriDict["drcRootUri"], informatieobject, "/enkelvoudiginformatieobjecten/");
                informatieobjectKey = uuid.ToItemKey();
            }

            // Get rel type.
            string relType = App.Item.GetRelType("DOCUMENT", "CDECISION");

            // An information object filter takes priority: the decision then only narrows that one
            // document's links, and the decision's other documents are not read.
            if (!string.IsNullOrEmpty(informatieobjectKey))
            {
                // Both lookups go through the expiring cache, not the item service.
                IGaltaNiaBlob galtaNiaBlob = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(informatieobjectKey, App, "BLOB") as IGaltaNiaBlob;
                IGaltaNiaDocument galtaNiaDocument = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(galtaNiaBlob?.ParentItem, App, "DOCUMENT") as IGaltaNiaDocument;

                // Only if informatieObjecteKey is valid linked with passed besluit.
                string[] linkedBesluitKeys = galtaNiaDocument?.GetRelItemKeys("CDECISION", relType, true, $"CHILD_KEY = '{besluitKey}'");

                if (linkedBesluitKeys?.Any() == true)
                {
                    resultInformatieObjectten.Add(galtaNiaBlob, galtaNiaDocument);
                }
            }
            else
            {
                IGaltaNiaDecision galtaNiaDecision = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(besluitKey, App, "CDECISION") as IGaltaNiaDecision;

                // With no information object given, the pairs come from
                // ServiceCommon.GetLinkedInformatieObjectInfo for the decision.
                resultInformatieObjectten = ServiceCommon.GetLinkedInformatieObjectInfo(galtaNiaDecision, App, false);
            }

            foreach (KeyValuePair<IGaltaNiaBlob, IGaltaNiaDocument> item in resultInformatieObjectten)
            {
                // Each entry is mapped with the requested decision key, not with a key read from
                // the document's relations.
                BesluitInformatieObject besluitInformatieObject = BesluitinformatieobjectMapper.GetBesluitInformatieObject(item.Key, item.Value, besluitKey.ToString(), App, this.zgwUriDict);
                besluitInformatieObjecten.Add(besluitInformatieObject);
            }

            return await Task.FromResult(besluitInformatieObjecten).ConfigureAwait(true);
        }

        /// <inheritdoc />
        public async Task<BesluitInformatieObject> CreateAsync(BesluitInformatieObject body)
        {
            // Get decision key.
            string decisionKey = Utility.GetUuidFromUrl(this.zgwUriDict["brcRootUri"], body.Besluit, "/besluiten/").ToItemKey();

            // Get informatie object
            Guid informatieObjectId = Utility.GetUuidFromUrl(this.zgwUriDict["drcRootUri"], body.Informatieobject, "/enkelvoudiginformatieobjecten/");
            // The uuid names a BLOB item. ServiceCommon links the decision to it and returns the
            // parent document, which is committed before mapping.
            IGaltaNiaBlob dornenoBlob = _zgwItemSvc.GetItem(informatieObjectId, "BLOB") as IGaltaNiaBlob;

            // Create the besluit link informatie object.
            IGaltaNiaDocument informatieObject = ServiceCommon.LinkBesluitToInformationObject(decisionKey, dornenoBlob, App, this.zgwUriDict);
            informatieObject.Commit();

            return await Task.FromResult(BesluitinformatieobjectMapper.GetBesluitInformatieObject(dornenoBlob, informatieObject, decisionKey, App, this.zgwUriDict)).ConfigureAwait(true);
        }

        /// <inheritdoc />
        public async Task<BesluitInformatieObject> ReadAsync(Guid uuid)
        {
            // uuid names the blob. The decision relations live on its parent document, which is
            // loaded by the blob's ParentItem key.
            IGaltaNiaBlob galtaNiaBlob = _zgwItemSvc.GetItem(uuid, "BLOB") as IGaltaNiaBlob;

            string documentKey = galtaNiaBlob.ParentItem;
            IGaltaNiaDocument document = _zgwItemSvc.GetItem(documentKey, "DOCUMENT", true) as IGaltaNiaDocument;

            // Get the decision.
            string relType = this.App.Item.GetRelType("DOCUMENT", "CDECISION");
            string[] decisionKeys = document.GetRelItemKeys("CDECISION", relType, true);

            if (decisionKeys == null || !decisionKeys.Any())
            {
                throw new NotFoundException($"Passed informatieobjecten with UUID:'{uuid}' is not mapped with any Besluit.");
            }

            // When several decisions are linked, only the first key is reported.
            string decisionKey = decisionKeys[0];

            return await Task.FromResult(BesluitinformatieobjectMapper.GetBesluitInformatieObject(galtaNiaBlob, document, decisionKey, App, zgwUriDict)).ConfigureAwait(true);
        }
    
        /// <inheritdoc />
        public async Task DeleteAsync(Guid uuid)
        {
            // Only the relation is removed, and the blob and document stay. A document linked to
            // several decisions loses just its first link on each call.
            IGaltaNiaBlob galtaNiaBlob = _zgwItemSvc.GetItem(uuid, "BLOB") as IGaltaNiaBlob;
            IGaltaNiaDocument document = _zgwItemSvc.GetItem(galtaNiaBlob.ParentItem, "DOCUMENT", true) as IGaltaNiaDocument;

            // The link that ReadAsync reads is the one removed.
            string relType = this.App.Item.GetRelType("DOCUMENT", "CDECISION");
            string[] decisionKeys = document.GetRelItemKeys("CDECISION", relType, true);
            if (decisionKeys == null || !decisionKeys.Any())
            {
                throw new NotFoundException($"Passed informatieobjecten with UUID:'{uuid}' is not mapped with any Besluit.");
            }

            document.UnlinkItemByKey(decisionKeys[0], relType, true);
            // Commit persists the unlink. The final await only lets the method complete as an
            // async Task.
            document.Commit();
            await Task.CompletedTask.ConfigureAwait(true);
        }
    }
}

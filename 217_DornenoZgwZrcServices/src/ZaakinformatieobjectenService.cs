/*
 * Exposes the link between a zaak and an informatieobject on top of GaltaNia items. The
 * informatieobject is a BLOB item whose ParentItem is a DOCUMENT, and the link is a
 * FOLDER-to-DOCUMENT relation from the zaak folder to that document. Reads and lists resolve blob,
 * then document, then linked folder keys, and pass all three to ZaakinformatieobjectenMapper.
 * Create and update write the description onto the blob and an optional vernietigingsdatum onto
 * the document. They also keep the request body as JSON in a global memo keyed by the document's
 * item key.
 */
using System;
using System.Collections.Generic;
using Dorneno.GaltaNia;
using Dorneno.Zgw.Exceptions;
using Dorneno.Zgw.Zrc.Interfaces;
using Dorneno.Zgw.Zrc.Services.Interface;
using Dorneno.Zgw.Base.Services;
using Dorneno.Zgw.Zrc.Mappers;
using Dorneno.Zgw.Common;
using System.Threading.Tasks;
using System.Linq;
using Dorneno.Zgw.Base;

namespace Dorneno.Zgw.Zrc.Services
{
    public class ZaakinformatieobjectenService : BaseApiService, IZaakinformatieobjectenService
    {
        /// <summary>
        /// Prefix of the global memo key; the full key is this prefix followed by the DOCUMENT item
        /// key, as built in AddToGlobalMemo and UpdateAsync.
        /// </summary>
        public const string ZAAKINFORMATIEOBJECT_VAR = "ZGWAPI_ZAAKINFORMATIEOBJECT_";

        private IZgwItemService _zgwItemSvc;

        public ZaakinformatieobjectenService(IZgwItemService itemSvc)
        {
            _zgwItemSvc = itemSvc;
        }

        /// <summary>
        /// The controller context is also passed on to the injected item service, so its lookups
        /// run against the same context as this service.
        /// </summary>
        public override void InitServiceFromController(ServiceContext serviceContext)
        {
            base.InitServiceFromController(serviceContext);

            _zgwItemSvc.InitServiceFromController(serviceContext);
        }

        /// <summary>
        /// The uuid names the BLOB, not the link itself. A missing blob gives NotFoundException,
        /// and so does a document that cannot be loaded, because the null-conditional call then
        /// leaves zaakKeys null.
        /// </summary>
        public async Task<ZaakInformatieObject> ReadAsync(Guid uuid)
        {
            
            //Get information object details
            IGaltaNiaBlob galtaNiaBlob = _zgwItemSvc.GetItem(uuid, "BLOB") as IGaltaNiaBlob;
            if (galtaNiaBlob == null)
                throw new NotFoundException("InformatieObject not found for UUID : " + uuid);
            IGaltaNiaDocument galtaNiaDocument = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(galtaNiaBlob.ParentItem, App, "DOCUMENT") as IGaltaNiaDocument;

            //Get the linked zaak key
            var zaakInformatieLinkType = App.Item.GetRelType("FOLDER", "DOCUMENT");
            var zaakKeys = galtaNiaDocument?.GetRelItemKeys("FOLDER", zaakInformatieLinkType, false);
            if (zaakKeys == null || !zaakKeys.Any())
                throw new NotFoundException("Zaakinformatieobjecten not found . Passed informatieobjecten is not mapped with any Zaak");

            // When the document is linked to several zaak folders, only the first key returned is
            // reported.
            string zaakKey = zaakKeys[0];

            // All work above is synchronous; Task.FromResult only wraps the mapped result to fit
            // the async signature.
            return await Task.FromResult(ZaakinformatieobjectenMapper.GetZaakInformatieObject(galtaNiaBlob, galtaNiaDocument, zaakKey, App, zgwUriDict)).ConfigureAwait(true);
        }

        /// <summary>
        /// The zaak URL is required and turned into a folder item key. The optional
        /// informatieobject narrows the result to one blob, which is kept only if its document is
        /// linked to that same zaak.
        /// </summary>
        public async Task<ICollection<ZaakInformatieObject>> ListAsync(Uri zaak, Uri informatieobject)
        {
            List<ZaakInformatieObject> results = new List<ZaakInformatieObject>();
            Dictionary<IGaltaNiaBlob, IGaltaNiaDocument> blobsWithDocuments = new Dictionary<IGaltaNiaBlob, IGaltaNiaDocument>();

            string zaakItemKey = string.Empty;
            string informationObjectItemKey = string.Empty;

            // The zaak UUID is taken from the URL path segment after "/zaken/" under zrcRootUri.
            Guid zakenKey = Utility.GetUuidFromUrl(zgwUriDict["zrcRootUri"], zaak, "/zaken/");
            zaakItemKey = zakenKey.ToItemKey();

            if (informatieobject != null)
            {
                Guid infromaitieKey = Utility.GetUuidFromUrl(zgwUriDict["drcRootUri"], informatieobject, "/enkelvoudiginformatieobjecten/");
                informationObjectItemKey = infromaitieKey.ToItemKey();
            }

            var informationBinaryLinktype = App.Item.GetRelType("FOLDER", "DOCUMENT");

            // When the filtered blob or its document cannot be loaded, or the document has no link
            // to this zaak, nothing is added and an empty list is returned rather than an error.
            if (!string.IsNullOrEmpty(informationObjectItemKey))
            {
                IGaltaNiaBlob galtaNiaBlob = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(informationObjectItemKey, App, "BLOB") as IGaltaNiaBlob;
                IGaltaNiaDocument galtaNiaDocument = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(galtaNiaBlob?.ParentItem, App, "DOCUMENT") as IGaltaNiaDocument;

                // The extra condition limits the related folder keys to the requested zaak, so any
                // non-empty result means this exact link exists.
                var zaakKeys = galtaNiaDocument?.GetRelItemKeys("FOLDER", informationBinaryLinktype, false, "PARENT_KEY = '" + zaakItemKey + "'");
                if (zaakKeys?.Any() == true)
                {
                    blobsWithDocuments.Add(galtaNiaBlob, galtaNiaDocument);
                }
                
            }
            else
            {
                //Get the container information
                IGaltaNiaFolder galtaNiaContainer = _zgwItemSvc.GetItem(zaakItemKey, "FOLDER", true) as IGaltaNiaFolder;
                // Without an informatieobject filter, every informatieobject linked to the zaak
                // folder is collected by ServiceCommon as blob/document pairs.
                blobsWithDocuments = ServiceCommon.GetLinkedInformatieObjectInfo(galtaNiaContainer, App, true);
            }

            foreach (KeyValuePair<IGaltaNiaBlob, IGaltaNiaDocument> linkedBinaryImage in blobsWithDocuments)
            {
                // Each result is mapped with the requested zaak key rather than one read back from
                // the document.
                ZaakInformatieObject zaakInformatieObject = ZaakinformatieobjectenMapper.GetZaakInformatieObject(linkedBinaryImage.Key, linkedBinaryImage.Value, zaakItemKey, App, zgwUriDict);
                results.Add(zaakInformatieObject);
            }

            return await Task.FromResult(results).ConfigureAwait(true);
        }

        /// <summary>
        /// Steps run in order: the description is committed on the blob, then the link is created,
        /// then an optional date is committed on the document, and finally the memo is written.
        /// </summary>
        public async Task<ZaakInformatieObject> CreateAsync(ZaakInformatieObject body)
        {
            string zaakItemKey = Utility.GetUuidFromUrl(zgwUriDict["zrcRootUri"], body.Zaak, "/zaken/").ToItemKey();
            Guid infromaitieKey = Utility.GetUuidFromUrl(zgwUriDict["drcRootUri"], body.Informatieobject, "/enkelvoudiginformatieobjecten/");

            IGaltaNiaBlob galtaNiaBlob = _zgwItemSvc.GetItem(infromaitieKey, "BLOB") as IGaltaNiaBlob;
            MappersCommon.SetItemFieldForFieldMap(galtaNiaBlob, body.Beschrijving, "TEXT1", false, true);
            galtaNiaBlob.Commit();

            // The link helper returns the DOCUMENT, which is then used for the date field and as
            // the memo key.
            IGaltaNiaDocument galtaNiaDocument = ServiceCommon.LinkZaakToInformationObject(zaakItemKey, galtaNiaBlob, App, zgwUriDict);
            if(body.Vernietigingsdatum != null)
            {
                // Only the clock time of the requested date is kept; the original offset is
                // dropped in the cast back to DateTimeOffset.
                MappersCommon.SetItemFieldForFieldMap(galtaNiaDocument, (DateTimeOffset)body.Vernietigingsdatum.Value.DateTime, "vernietigingsdatum", false, false, true);
                galtaNiaDocument.Commit();
            }

            //Save this additional information in global memo
            AddToGlobalMemo(body, galtaNiaDocument.ItemKey);

            return await Task.FromResult(ZaakinformatieobjectenMapper.GetZaakInformatieObject(galtaNiaBlob, galtaNiaDocument, zaakItemKey, App, zgwUriDict)).ConfigureAwait(true);
        }

        /// <summary>
        /// The document is found through the blob's ParentItem. The date goes straight into
        /// ItemDataRow, and only when the field map names a column for it; without that mapping the
        /// date is ignored.
        /// </summary>
        public async Task<ZaakInformatieObject> UpdateAsync(ZaakInformatieObject body)
        {
            string zaakItemKey = Utility.GetUuidFromUrl(zgwUriDict["zrcRootUri"], body.Zaak, "/zaken/").ToItemKey();
            Guid infromaitieKey = Utility.GetUuidFromUrl(zgwUriDict["drcRootUri"], body.Informatieobject, "/enkelvoudiginformatieobjecten/");

            IGaltaNiaBlob galtaNiaBlob = _zgwItemSvc.GetItem(infromaitieKey, "BLOB") as IGaltaNiaBlob;
            IGaltaNiaDocument galtaNiaDocument = _zgwItemSvc.GetItem(galtaNiaBlob.ParentItem, "DOCUMENT", true) as IGaltaNiaDocument;
            MappersCommon.SetItemFieldForFieldMap(galtaNiaBlob, body.Beschrijving, "TEXT1", false, true);
            galtaNiaBlob.Commit();

            if(body.Vernietigingsdatum != null)
            {
                string vernietigingsDatumDecosfieldName = MappersCommon.GetDornenoFieldFromFieldMap(galtaNiaDocument, "vernietigingsdatum");
                if (!string.IsNullOrEmpty(vernietigingsDatumDecosfieldName))
                {
                    galtaNiaDocument.ItemDataRow[vernietigingsDatumDecosfieldName] = body.Vernietigingsdatum.Value.DateTime;
                }
            }

            //Update memo with additional information
            string memoVariableKey = ZAAKINFORMATIEOBJECT_VAR + galtaNiaDocument.ItemKey;
            // An existing memo is merged with the request, and otherwise a new memo is written
            // from the request body.
            string memoVariableValue = _zgwItemSvc.App.Config.GetGlobalMemo(memoVariableKey, false);
            if(!string.IsNullOrEmpty(memoVariableValue))
            {
                ZaakInformatieObject bodyInMemo = Utility.DeserializeObject<ZaakInformatieObject>(memoVariableValue, false, true);
                if(bodyInMemo != null)
                {
                    // After DeepCopyPropertiesFrom, the request body is serialized and overwrites
                    // the memo. If the stored JSON deserializes to null, the memo is left
                    // unchanged.
                    Utility.DeepCopyPropertiesFrom(bodyInMemo, body, true);
                    string bodyJsonString = Utility.SerializeObject(body);
                    _zgwItemSvc.App.Config.SetGlobalMemo(memoVariableKey, bodyJsonString, false);
                }
            }
            //Save this additional information in global memo
            else
            {
                AddToGlobalMemo(body, galtaNiaDocument.ItemKey);
            }

            
            // One Commit writes the date change.
            galtaNiaDocument.Commit();

            return await Task.FromResult(ZaakinformatieobjectenMapper.GetZaakInformatieObject(galtaNiaBlob, galtaNiaDocument, zaakItemKey, App, zgwUriDict)).ConfigureAwait(true);
        }

        /// <summary>
        /// The uuid names the BLOB. Removal is delegated to
        /// ServiceCommon.UnlinkZaakToInformationObject; an unknown uuid gives NotFoundException.
        /// </summary>
        public async Task DeleteAsync(Guid uuid)
        {
            IGaltaNiaBlob galtaNiaBlob = _zgwItemSvc.GetItem(uuid, "BLOB") as IGaltaNiaBlob;
            if (galtaNiaBlob != null)
            {
                ServiceCommon.UnlinkZaakToInformationObject(uuid, galtaNiaBlob, App);
            }
            else
            {
                throw new NotFoundException("InformatieObject not found for UUID : " + uuid);
            }
        }


        #region Save addtional information as global memo
        /// <summary>
        /// Any existing memo under the same key is overwritten with the serialized body.
        /// </summary>
        private void AddToGlobalMemo(ZaakInformatieObject body, string itemKey)
        {
            string memoVariableKey = ZAAKINFORMATIEOBJECT_VAR + itemKey;
            string bodyJsonString = Utility.SerializeObject(body);
            _zgwItemSvc.App.Config.SetGlobalMemo(memoVariableKey, bodyJsonString, false);
        }
        #endregion Save addtional information as global memo
    }
}

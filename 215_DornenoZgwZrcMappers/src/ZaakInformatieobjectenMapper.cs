/*
 * Builds a ZaakInformatieObject from a blob, its parent document and the folder key. If no
 * document is passed, it is fetched from the expiring cache. Anything that is not an exclusive
 * document item is rejected with NotFoundException. The three entity URLs are derived from the
 * blob key and the folder key, and the remaining values are read from the container, blob and
 * document field maps.
 */
#region Using

using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.Zgw.Zrc.Interfaces;
using System;
using System.Collections.Generic;
using Dorneno.Zgw.Exceptions;
using Dorneno.Zgw.Common;

#endregion

namespace Dorneno.Zgw.Zrc.Mappers
{
    public static class ZaakinformatieobjectenMapper
    {
        /// <summary>
        /// Field-map keys passed to the MappersCommon read helpers.
        /// </summary>
        public const string Titel = "TEXT1";
        public const string Beschrijving = "beschrijving";
        public const string Creatiedatum = "ITEM_CREATED";

        /// <summary>
        /// uriDict must hold "zrcRootUri" and "drcRootUri", or the indexer throws
        /// KeyNotFoundException; the blob's ItemKey and galtaNiaFolderKey must parse as GUIDs.
        /// </summary>
        public static Interfaces.ZaakInformatieObject GetZaakInformatieObject(this IGaltaNiaBlob galtaNiaBlob, IGaltaNiaDocument galtaNiaDocument, string galtaNiaFolderKey, App app, Dictionary<string, string> uriDict)
        {
            galtaNiaDocument ??= GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(galtaNiaBlob.ParentItem, app, "DOCUMENT") as IGaltaNiaDocument;
            if (galtaNiaDocument == null || !galtaNiaDocument.IsExclusiveDocumentItem)
            {
                throw new NotFoundException("Zaakinformatieobjecten not found . Reason : Passed informatieobjecten key is not a valid key");
            }

            Interfaces.ZaakInformatieObject zaakInformatieObject = new Interfaces.ZaakInformatieObject();
            // One GUID serves as this object's Uuid, its own URL and its
            // enkelvoudiginformatieobject URL under the DRC root, so both resources share an
            // identifier.
            Guid itemGuid = new Guid(galtaNiaBlob.ItemKey);
            zaakInformatieObject.Url = Utility.BuildEntityUrl(uriDict["zrcRootUri"], itemGuid, "zaakinformatieobjecten");

            zaakInformatieObject.Uuid = itemGuid;
            zaakInformatieObject.Zaak = Utility.BuildEntityUrl(uriDict["zrcRootUri"], new Guid(galtaNiaFolderKey), "zaken");
            zaakInformatieObject.Informatieobject = Utility.BuildEntityUrl(uriDict["drcRootUri"], itemGuid, "enkelvoudiginformatieobjecten");
            // The title is read from the document's parent container, one level above the
            // document.
            var titelFromColumn = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(galtaNiaDocument.ParentItem, app, "CONTAINER") as IGaltaNiaContainer;
            var titel = MappersCommon.GetStringDornenoFieldValueFromFieldMap(titelFromColumn, Titel, true);
            zaakInformatieObject.Titel = titel;
            zaakInformatieObject.Beschrijving = MappersCommon.GetStringDornenoFieldValueFromFieldMap(galtaNiaBlob, Titel, true);
            // .Value is taken without a check, so the ITEM_CREATED date must be present.
            zaakInformatieObject.Registratiedatum = new DateTimeOffset(MappersCommon.GetDateDornenoFieldValueFromFieldMap(galtaNiaDocument, Creatiedatum, true).Value);

            return zaakInformatieObject;
        }
    }
}

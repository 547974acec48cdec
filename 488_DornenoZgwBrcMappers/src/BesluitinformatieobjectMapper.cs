/*
 * Builds the besluitinformatieobject record that links a decision to a document blob. It first
 * confirms the blob's document is an exclusive document item, loading it from the blob's parent
 * when none is passed. It then forms three URLs from the blob key and decision key, two under the
 * BRC root and one under the DRC root.
 */
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.Zgw.Brc.Interfaces;
using Dorneno.Zgw.Common;
using Dorneno.Zgw.Exceptions;
using System;
using System.Collections.Generic;

namespace Dorneno.Zgw.Brc.Mappers
{
    public static class BesluitinformatieobjectMapper
    {
        
        /// <summary>
        /// Gets the besluit informatieobject for provided iGaltaNiaBlob
        /// </summary>
        /// <exception cref="NotFoundException"></exception>
        public static BesluitInformatieObject GetBesluitInformatieObject(this IGaltaNiaBlob galtaNiaBlob, IGaltaNiaDocument galtaNiaDocument, string decisionKey, DornenoApp.App app, Dictionary<string, string> uriDict)
        {
            
            if (galtaNiaDocument == null)
                galtaNiaDocument = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(galtaNiaBlob.ParentItem, app, "DOCUMENT") as IGaltaNiaDocument;

            // A null IsExclusiveDocumentItem is rejected the same way as false.
            if (galtaNiaDocument == null || galtaNiaDocument.IsExclusiveDocumentItem != true)
                throw new NotFoundException("Informatieobjecten not found. Passed informatieobjecten key is not a valid key.");

            BesluitInformatieObject res = new BesluitInformatieObject();
            // The same blob GUID identifies both the link's own URL and the informatieobject URL,
            // so blob and decision keys must be GUID strings.
            var iInformatieObjectGuid = new Guid(galtaNiaBlob.ItemKey);

            res.Url = Utility.BuildEntityUrl(uriDict["brcRootUri"], iInformatieObjectGuid, "besluitinformatieobjecten");
            res.Besluit = Utility.BuildEntityUrl(uriDict["brcRootUri"], new Guid(decisionKey), "besluiten");
            res.Informatieobject = Utility.BuildEntityUrl(uriDict["drcRootUri"], iInformatieObjectGuid, "enkelvoudiginformatieobjecten");

            return res;
        }
    }
}

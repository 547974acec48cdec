/*
 * Builds an object-information-object response linking a blob to a case or a decision, taking all
 * three URLs from the root URIs in uriDict.
 */
using System;
using System.Collections.Generic;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.Zgw.Common;
using Dorneno.Zgw.Drc.Interfaces;

namespace Dorneno.Zgw.Drc.Mappers
{
    public static class ObjectinformatieobjectMapper
    {
        public static ObjectInformatieObjectResponse GetObjectinformatieobject(this IGaltaNiaBlob galtaNiaBlob, string dornenoObjectKey,
            bool isFolder, App app, Dictionary<string, string> uriDict)
        {
            var response = new ObjectInformatieObjectResponse();
            // ItemKey must parse as a Guid or this throws, and the same uuid names both the
            // relation and the document.
            var uuid = new Guid(galtaNiaBlob.ItemKey);
            response.Url = Utility.BuildEntityUrl(uriDict["drcRootUri"], uuid, "objectinformatieobjecten");
            // When isFolder is true this targets "zaken", otherwise "besluit", and ObjectType
            // below follows the same flag.
            response.Object = Utility.BuildEntityUrl(uriDict["zrcRootUri"],new Guid(dornenoObjectKey), isFolder ? "zaken" : "besluit");
            response.Informatieobject = Utility.BuildEntityUrl(uriDict["drcRootUri"], uuid, "enkelvoudiginformatieobjecten");
            response.ObjectType = isFolder ? ObjectInformatieObjectObjectType.Zaak : ObjectInformatieObjectObjectType.Besluit;
            return response;
        }

    }
}

using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.Zgw.Base.Services;
using Dorneno.Zgw.Common;
using Dorneno.Zgw.Drc.Interfaces;
using Dorneno.Zgw.Drc.Mappers;
using Dorneno.Zgw.Drc.Services.Interfaces;
using Dorneno.Zgw.Exceptions;

namespace Dorneno.Zgw.Drc.Services
{
    /// <summary>
    /// Implementation class for ObjectinformatieObject service.
    /// </summary>
    public class ObjectinformatieobjectService : BaseApiService, IObjectinformatieobjectService
    {
        private IZgwItemService _zgwItemSvc;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="itemSvc">Instance of IZgwItemService.</param>
        public ObjectinformatieobjectService(IZgwItemService itemSvc)
        {
            _zgwItemSvc = itemSvc;
        }

        /// <inheritdoc/>
        public override void InitServiceFromController(Base.ServiceContext serviceContext)
        {
            base.InitServiceFromController(serviceContext);
            // The item service needs the same context as this service, because every method here
            // reads items through it.
            _zgwItemSvc.InitServiceFromController(serviceContext);
        }

        /// <summary>
        /// This method is used to Retrieve for the specified ObjectInformatieObject.
        /// </summary>
        /// <param name="uuid">The UUID of the resource.</param>
        /// <returns>The found result as an object that can be serialized to JSON or XML.</returns>
        public async Task<ObjectInformatieObjectResponse> ReadAsync(System.Guid uuid)
        {
            IGaltaNiaBlob blob = _zgwItemSvc.GetItem(uuid, "BLOB") as IGaltaNiaBlob;
            if (blob == null)
            {
                throw new NotFoundException("ObjectInformatieObject not found.");
            }
            // The blob only carries its parent key; the case links are stored on the parent
            // DOCUMENT item, so that item is loaded to read them.
            IGaltaNiaDocument document = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(blob.ParentItem, App, "DOCUMENT") as IGaltaNiaDocument;

            string iType = App.Item.GetRelType("FOLDER", "DOCUMENT");
            string[] zaken = document.GetRelItemKeys("FOLDER", iType, false);

            // A document without any zaak link has no ObjectInformatieObject, so this is reported
            // as not found rather than an empty response.
            if (zaken == null || zaken.Any() == false)
            {
                throw new NotFoundException("ObjectInformatieObject not found.");
            }

            // Only the first linked zaak is used; further keys returned for the same document are
            // ignored.
            string zaakUuid = zaken[0]; // There should not be more zaken than 1

            // The work runs synchronously; Task.FromResult only wraps the result to meet the async
            // contract.
            return await Task.FromResult<ObjectInformatieObjectResponse>(
                ObjectinformatieobjectMapper.GetObjectinformatieobject(blob, zaakUuid, true, App, this.zgwUriDict)).ConfigureAwait(true);
        }

        /// <summary>
        /// This method is used to retrieve list of objectInformatieObject.
        /// </summary>
        /// <param name="object">URL that refers to an object</param>
        /// <param name="informatieobject">URL that refers to an informatieobject</param>
        /// <returns>The result for a linked list of the ObjectInformatieObjects provided</returns>
        public async Task<ICollection<ObjectInformatieObjectResponse>> ListAsync(System.Uri @object, System.Uri informatieobject)
        {
            List<ObjectInformatieObjectResponse> objectInformatieObjectList = new List<ObjectInformatieObjectResponse>();
            ObjectInformatieObjectResponse objectInformatieObject = null;
            IGaltaNia folder = null;
            string iType = string.Empty;

            string folderUuid = string.Empty;
            // .../zaken/api/v1/zaakobjecten/cf7f1f09-dbf5-4887-b6ab-b2b9d3923d85 
            if (@object != null)
            {
                // The object filter is optional; an empty folderUuid means no zaak filter is
                // applied.
                folderUuid = GetObjectKeyFromUrl(@object).ToItemKey();
            }

            // .../drc/api/v1/enkelvoudiginformatieobjecten/cf7f1f09-dbf5-4887-b6ab-b2b9d3923d85
            System.Guid fileUuid = Utility.GetUuidFromUrl(this.zgwUriDict["drcRootUri"], informatieobject, "/enkelvoudiginformatieobjecten/");

            IGaltaNiaBlob blob = _zgwItemSvc.GetItem(fileUuid, "BLOB") as IGaltaNiaBlob;
            if (blob == null)
            {
                return await Task.FromResult<List<ObjectInformatieObjectResponse>>(objectInformatieObjectList).ConfigureAwait(true);
            }

            if (!string.IsNullOrEmpty(folderUuid))
            {
                folder = _zgwItemSvc.GetItem(folderUuid, string.Empty, true);
            }

            // The zaak links are read from the parent DOCUMENT of the blob, as in ReadAsync.
            IGaltaNiaDocument document = _zgwItemSvc.GetItem(blob.ParentItem, "DOCUMENT", true) as IGaltaNiaDocument;

            //Get all link 

            iType = App.Item.GetRelType("FOLDER", "DOCUMENT");
            string[] zaken = document.GetRelItemKeys("FOLDER", iType, false);

            if (zaken != null && zaken.Any())
            {
                {
                    // With no object filter the link to the first linked zaak is returned; with a
                    // filter the result is that link only when the filter matches the first linked
                    // zaak, otherwise the list stays empty.
                    if (folder == null || string.Compare(folder.ItemKey, zaken[0]) == 0)
                    {
                        if (folder == null)
                        {
                            folder = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(zaken[0], App, null);
                        }

                        // A link counts as an ObjectInformatieObject only when the linked item is
                        // of type FOLDER; this flag is passed to the mapper.
                        bool isObjInformatieObj = string.Compare(folder.ItemType, "FOLDER") == 0 ? true : false;

                        objectInformatieObject = ObjectinformatieobjectMapper.GetObjectinformatieobject(blob, zaken[0], isObjInformatieObj, App, this.zgwUriDict);
                        objectInformatieObjectList.Add(objectInformatieObject);
                    }
                }
            }

            return await Task.FromResult<List<ObjectInformatieObjectResponse>>(objectInformatieObjectList).ConfigureAwait(true);
        }

        /// <summary>
        /// This method is used to create ObjectInformatieobject.
        /// </summary>
        /// <param name="body">The data to be created as the body of the HTTPS POST.</param>
        /// <returns>The created result as an object that can be serialized.</returns>
        public async Task<ObjectInformatieObjectResponse> CreateAsync(ObjectInformatieObject body)
        {
            //Check for the type
            if (body.ObjectType == ObjectInformatieObjectObjectType.besluit)
            {
                // b.v.v. de VNG zijn alleen zaken objecttype OBJECTINFORMATIEOBJECT, niet BESLUIT.
                throw new System.NotImplementedException("Not implemented for Besluit object type");
            }

            // /zaken/UuidOfZaak
            System.Guid zaakUuid = Utility.GetUuidFromUrl(this.zgwUriDict["zrcRootUri"], body.Object, "/zaken/");
            // An empty GUID means the object URL did not resolve to a zaak under the zaken root,
            // so the request is rejected before any item is touched.
            if (zaakUuid == System.Guid.Empty)
            {
                throw new BadRequestException("object", "zaken object: '" + body.Object.AbsoluteUri + "' is invalid resource URL .", "bad-url");
            }

            string folderUuid = zaakUuid.ToItemKey();

            // .../drc/api/v1/enkelvoudiginformatieobjecten/UuidOfInformatieObject
            System.Guid fileUuid = Utility.GetUuidFromUrl(this.zgwUriDict["drcRootUri"], body.Informatieobject, "/enkelvoudiginformatieobjecten/");

            // The same check for the informatieobject URL, which must resolve under the drc root.
            if (fileUuid == System.Guid.Empty)
            {
                throw new BadRequestException("informatieobject", "Unique resource identifier cannot be empty", "bad-url");
            }

            // geef een ENKELVOUDIGINFORMATIEOBJECT terug
            IGaltaNiaBlob blob = _zgwItemSvc.GetItem(fileUuid, "BLOB") as IGaltaNiaBlob;

            // The link is created before the response is built, so the mapper sees the new zaak
            // key.
            ServiceCommon.LinkZaakToInformationObject(folderUuid, blob, App, this.zgwUriDict);

            return await Task.FromResult<ObjectInformatieObjectResponse>(
            ObjectinformatieobjectMapper.GetObjectinformatieobject(blob, folderUuid, true, App, this.zgwUriDict)).ConfigureAwait(true);
        }

        /// <summary>
        /// Gets the zaken UUID from the URL.
        /// </summary>
        /// <param name="object">The object.</param>
        /// <returns></returns>
        private static System.Guid GetObjectKeyFromUrl(System.Uri @object)
        {
            // The URL's last path segment must be a GUID; a trailing slash leaves an empty
            // segment, and any other text makes the Guid constructor throw a FormatException.
            string[] arrObjectUrl = DornenoGlobal.ConvertNullAndTrim(@object).Split('/');
            return new System.Guid(arrObjectUrl[arrObjectUrl.Length - 1]);
        }

        /// <summary>
        /// This method is used to delete ObjectInformatieObject.
        /// </summary>
        /// <param name="uuid">The UUID of the resource.</param>
        /// <returns>HttpStatusCode.NoContent.</returns>
        public async Task DeleteAsync(System.Guid uuid)
        {
            IGaltaNiaBlob blob = _zgwItemSvc.GetItem(uuid, "BLOB") as IGaltaNiaBlob;
            // Only the blob is checked here; the unlink is done on the blob found for this UUID.
            if (blob == null)
            {
                throw new NotFoundException($"InformatieObject not found for UUID : {uuid}");
            }

            ServiceCommon.UnlinkZaakToInformationObject(uuid, blob, App);
        }
    }
}

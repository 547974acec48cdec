/*
 * Decides whether the caller may create, read, update, delete or audit documents and their file
 * parts. Each method finds the document from a UUID or URL and builds a ClaimsAuthorizationModel
 * from the document type's confidentiality and URL. It then calls Authorize for the document
 * registration component with the scope the operation needs. Confidentiality comes from a shared
 * ten-minute cache, from the document type's metadata item, or from a catalog lookup of the type,
 * in that order.
 */
using Dorneno.GaltaNia;
using Dorneno.Zgw.Base;
using Dorneno.Zgw.Base.Models;
using Dorneno.Zgw.Base.Services;
using Dorneno.Zgw.Exceptions;
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Caching;

namespace Dorneno.Zgw.Drc.Services
{
	public class DRCAuthorizationService : BaseAuthorizationService, IDRCAuthorizationService
	{
        /// <summary>
        /// The metadata column of the document type item that holds its confidentiality text.
        /// </summary>
        private const string CONFIDENTIALITYFIELD = "TEXT4";

		public DRCAuthorizationService(IClaimsAuthorizationService claimsAuthsvc, ITokenService tokenSvc, IZgwItemService itemSvc) : base(claimsAuthsvc, tokenSvc, itemSvc) { }

        /// <summary>The item service reads the documents and their types for the same request as this service.</summary>
        public override void InitServiceFromController(ServiceContext serviceContext)
        {
            base.InitServiceFromController(serviceContext);
            _zgwItemSvc.InitServiceFromController(serviceContext);
        }

        /// <summary>
        /// Checks the create scope against the confidentiality of the requested document type,
        /// before any document exists.
        /// </summary>
        public async Task AuthorizeInformatieObjectCreateAsync(string informatieobjecttypeUrl)
        {
            var informatieObjectTypeUri = new Uri(informatieobjecttypeUrl);
            // A URL that does not resolve to a UUID under the catalog's informatieobjecttypen path
            // is rejected with a bad-url error.
            if (Common.Utility.GetUuidFromUrl(zgwUriDict["zaaktypenUrl"], informatieObjectTypeUri, "/informatieobjecttypen/") == Guid.Empty)
            {
                throw new BadRequestException("informatieobjecttype", $"InformatieObjectType: '{informatieObjectTypeUri.AbsoluteUri}' is invalid resource URL .", "bad-url");
            }
            InformatieObjectType informatieObjectType = await _zgwItemSvc.GetInformatieObjectType(informatieObjectTypeUri);
            // When the type lookup returns null, Authorize is not called and the method returns
            // without an error.
            if (informatieObjectType != null)
            {
                var cam = new ClaimsAuthorizationModel(informatieObjectType.Vertrouwelijkheidaanduiding.ToString(), informatieobjecttypeUrl);
                Authorize(cam, "Documentregistratiecomponent", new[] { "documenten.aanmaken" });
            }
        }
        /// <summary>
        /// Resolves the document from a URL under the DRC root and requires the create scope on it.
        /// An unresolvable URL throws bad-url, and an unknown document skips the check.
        /// </summary>
        public void AuthorizeObjectinformatieObjectCreateAsync(Uri informatieobjectUri)
        {
            Guid informatieObjectId = Common.Utility.GetUuidFromUrl(zgwUriDict["drcRootUri"], informatieobjectUri, "/enkelvoudiginformatieobjecten/");
            if (informatieObjectId == Guid.Empty)
            {
                throw new BadRequestException("enkelvoudiginformatieobjecten", $"InformatieObject: '{informatieobjectUri.AbsoluteUri}' is invalid resource URL .", "bad-url");
            }
            IGaltaNiaDocument caseDocument = _zgwItemSvc.GetCaseDocument(informatieObjectId, true);
            if (caseDocument != null)
            {
                ClaimsAuthorizationModel cam = GetAuthorizationModel(caseDocument, informatieObjectId);

                Authorize(cam, "Documentregistratiecomponent", new[] { "documenten.aanmaken" });
            }
        }

		public void AuthorizeInformatieObjectReadAsync(Guid uuid)
		{
			IGaltaNiaDocument document = _zgwItemSvc.GetCaseDocument(uuid, false);
            ClaimsAuthorizationModel cam = GetAuthorizationModel(document, uuid);
			Authorize(cam, "Documentregistratiecomponent", new[] { "documenten.lezen" });
		}
        public void AuthorizeBestandsdeelUpdateAsync(Guid uuid)
        {
            // File parts carry no confidentiality of their own, so the parent document's type
            // decides access; the update scope is required here.
            IGaltaNia diBlobPart = _zgwItemSvc.GetItem(uuid, "BLOBPART");
            IGaltaNiaDocument document = _zgwItemSvc.GetCaseDocument(diBlobPart.ParentItem, false);
            ClaimsAuthorizationModel cam = GetAuthorizationModel(document, uuid);
            Authorize(cam, "Documentregistratiecomponent", new[] { "documenten.bijwerken" });
        }
		public void AuthorizeInformatieObjectDeleteAsync(Guid uuid)
		{
			IGaltaNiaDocument document = _zgwItemSvc.GetCaseDocument(uuid, false);
            ClaimsAuthorizationModel cam = GetAuthorizationModel(document, uuid);
            Authorize(cam, "Documentregistratiecomponent", new[] { "documenten.verwijderen" });
		}

		public void AuthorizeObjectInformatieObjectDeleteAsync(Guid uuid)
        {
            IGaltaNiaDocument document = _zgwItemSvc.GetCaseDocument(uuid, false);
            ClaimsAuthorizationModel cam = GetAuthorizationModel(document, uuid);
            Authorize(cam, "Documentregistratiecomponent", new[] { "documenten.verwijderen" });
        }
		public void AuthorizeInformatieObjectAudittrail(Guid uuid)
		{
            IGaltaNiaDocument document = _zgwItemSvc.GetCaseDocument(uuid, true);
            ClaimsAuthorizationModel cam = GetAuthorizationModel(document, uuid);
            Authorize(cam, "Documentregistratiecomponent", new[] { "audittrails.lezen" });
        }

        public void AuthorizeInformatieObjectUpdateAsync(Guid uuid)
        {
            IGaltaNiaDocument document = _zgwItemSvc.GetCaseDocument(uuid, true);
            ClaimsAuthorizationModel cam = GetAuthorizationModel(document, uuid);
            Authorize(cam, "Documentregistratiecomponent", new[] { "documenten.bijwerken" });
        }
        /// <summary>
        /// Listing relations of a document requires the same read scope as reading the document
        /// itself.
        /// </summary>
        public void AuthorizeObjectInformatieObjectListAsync(Uri informatieobjectUri)
        {
            Guid informatieObjectId = Common.Utility.GetUuidFromUrl(zgwUriDict["drcRootUri"], informatieobjectUri, "/enkelvoudiginformatieobjecten/");
            AuthorizeInformatieObjectReadAsync(informatieObjectId);
        }
        /// <summary>
        /// Throws NotFound when the document has no type URL and throws when no confidentiality can
        /// be found. Values found in metadata or the catalog are cached for the next calls on the
        /// same UUID.
        /// </summary>
        private ClaimsAuthorizationModel GetAuthorizationModel(IGaltaNiaDocument itemDocument, Guid uuid)
        {
            string iotUrl = _zgwItemSvc.GetInformatieobjectTypeUrl(itemDocument, App, zgwUriDict);
            if (string.IsNullOrEmpty(iotUrl))
            {
                throw new NotFoundException($"InformatieobjectTypeUrl information not found for Uuid:'{uuid}'");
            }

            string confidentiality = null;
            // The key is per document UUID, so every document caches its own value even when
            // several share a type.
            string cacheKey = $"ZGW_CaseDocument_{uuid}_DocumentType_Confidentiality";
            var confCachedVal = App.Cache.ExpiringCache[cacheKey];
            if (confCachedVal != null)
            {
                confidentiality = confCachedVal.ToString();
            }
            else if (itemDocument?.Container?.MetaDataItem is IGaltaNia documentTypeBookMetadata)
            {
                // Spaces become underscores to fit the enum names, so "zeer geheim" becomes
                // "zeer_geheim".
                confidentiality = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(documentTypeBookMetadata.ItemDataRow[CONFIDENTIALITYFIELD])?.Replace(' ', '_');
                if (string.IsNullOrEmpty(confidentiality))
                {
                    //Very Secure if confidencialtiy value is not there
                    confidentiality = Vertrouwelijkheidaanduiding.zeer_geheim.ToString();
                    Trace.TraceWarning($"Confidentiality is not set with DocumentType Book Metadata item with ItemKey : {itemDocument?.Container?.MetaDataItem.ItemKey}, so considering it Very Secure");
                }

                // The entry has a sliding expiration of ten minutes, so each read within that time
                // keeps it cached.
                App.Cache.ExpiringCache.Insert(cacheKey, confidentiality, null, Cache.NoAbsoluteExpiration, new TimeSpan(0, 10, 0));
            }
            else
            {
                // Blocks on the async catalog lookup because this method is synchronous.
                var docType = Task.Run(async () => await _zgwItemSvc.GetInformatieObjectType(new Uri(iotUrl))).Result;
                if (docType == null)
                {
                    throw new Exception($"Unable to retrieve DocumentType Confidentiality for Uuid:'{uuid}'");
                }

                confidentiality = docType.Vertrouwelijkheidaanduiding.ToString();
                App.Cache.ExpiringCache.Insert(cacheKey, confidentiality, null, Cache.NoAbsoluteExpiration, new TimeSpan(0, 10, 0));
            }

            if (string.IsNullOrEmpty(confidentiality))
            {
                throw new Exception($"Unable to retrieve DocumentType Confidentiality for Uuid:'{uuid}'");
            }
            return new ClaimsAuthorizationModel(confidentiality, iotUrl);
        }
	}
}

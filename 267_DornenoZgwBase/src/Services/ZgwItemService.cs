/*
 * Maps ZGW requests onto items in the local item store and onto catalogue types fetched through
 * the ZTC client, caching most lookups in App.Cache.ExpiringCache. Item lookups turn a UUID into
 * an item key with ToItemKey and go through GetItem, which throws NotFoundException when the item
 * is absent or does not exist. Document lookups start from a BLOB item and return its parent
 * DOCUMENT item. Catalogue types are cached a day under keys built from the request URL, case type
 * container keys are cached a day under the version GUID, and document confidentiality is cached
 * ten minutes per document UUID.
 */
using Dorneno.Zgw.Exceptions;
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Dorneno.Zgw.Base.Models;
using System.Linq;
using Dorneno.Zgw.Base.Clients;
using Dorneno.GaltaNia;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Dorneno.EvdaBex.Ztc;
using Dorneno.DornenoApp;
using Dorneno.Zgw.Common;
using Dorneno.EvdaBex;

namespace Dorneno.Zgw.Base.Services
{
	/// <summary>
	/// All item and cache access goes through the App and zgwUriDict members this class gets from
	/// its base, so they must be set up before any method here is called.
	/// </summary>
	public class ZgwItemService : BaseApiService, IZgwItemService
	{
		/// <summary>
		/// Client used for every catalogue type that is not already in the expiring cache.
		/// </summary>
		private IZtcClient _ztcClient;

		public ZgwItemService(IZtcClient ztcClient)
		{
			_ztcClient = ztcClient;
		}

		/// <summary>
		/// Reads the FOLDER item through the expiring cache; a cached item that no longer exists is
		/// still rejected by the Exists check.
		/// </summary>
		public IGaltaNiaFolder GetCase(Guid uuid)
		{
			IGaltaNiaFolder zaakitem = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(uuid.ToItemKey(), App, "FOLDER") as IGaltaNiaFolder;
			if (zaakitem == null || !zaakitem.Exists)
			{
				throw new NotFoundException("Case not found in JOIN.");
			}

			return zaakitem;
		}

		/// <summary>
		/// Resolves the BLOB item for the UUID first, then hands it to the overload that walks up
		/// to its parent document.
		/// </summary>
		public IGaltaNiaDocument GetCaseDocument(Guid uuid, bool cached = true)
		{
			IGaltaNiaBlob blobItem = GetItem(uuid, "BLOB") as IGaltaNiaBlob;
			return this.GetCaseDocument(blobItem, cached: cached);

		}

		public IGaltaNiaDocument GetCaseDocument(string itemKey, bool cached = true)
		{
			IGaltaNiaBlob blobItem = GetItem(itemKey, "BLOB", cached: cached) as IGaltaNiaBlob;
			return this.GetCaseDocument(blobItem, cached: cached);
		}

		/// <summary>
		/// The same cached flag controls the parent DOCUMENT lookup; a missing parent surfaces as
		/// NotFoundException from GetItem.
		/// </summary>
		private IGaltaNiaDocument GetCaseDocument(IGaltaNiaBlob blobItem, bool cached = true)
		{
			if (blobItem == null)
			{
				throw new NotFoundException("No file exists with the passed UUID in JOIN");
			}

			var parentItemKey = blobItem.ParentItem;
			return GetItem(parentItemKey, "DOCUMENT", cached) as IGaltaNiaDocument;
		}

		/// <summary>
		/// The cache key holds the whole URL, so two URLs for the same case type are cached apart;
		/// entries use a one-day sliding expiration, so a key read at least once a day keeps
		/// living.
		/// </summary>
		public async Task<ZaakType> GetCaseType(Uri zaakTypeUri)
		{
			if (zaakTypeUri == null)
				throw new BadRequestException("No zaaktype provided.");

			string cacheKey = string.Format("ZGW_CaseType_{0}", zaakTypeUri.ToString());
			object cachedCaseType = App.Cache.ExpiringCache[cacheKey];
			ZaakType caseType = cachedCaseType as ZaakType;

			if (cachedCaseType is ZaakType)
			{
				caseType = (cachedCaseType as ZaakType);
			}
			else
			{
				caseType = await this._ztcClient.GetZaakType(this.App.Config, zaakTypeUri);
				App.Cache.ExpiringCache.Insert(cacheKey, caseType, null, System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(1, 0, 0, 0));
			}

			return caseType;
		}


		/// <summary>
		/// Returns the item key of the CONTAINER whose mark is the case type version GUID, taken
		/// from the URL path after "/zaaktypen/" relative to zaaktypenUrl; for example, a URL
		/// ending in "/zaaktypen/{guid}" is cached under "ZGW_CaseTypeId_{guid}".
		/// </summary>
		public string GetCaseTypeContainerKey(Uri zaakTypeUri)
		{
			if (zaakTypeUri == null)
				throw new BadRequestException("No zaaktype provided.");

			Guid zaakTypeVersionGuid = Utility.GetUuidFromUrl(this.zgwUriDict["zaaktypenUrl"], zaakTypeUri, "/zaaktypen/");

			// A URL that yields no GUID is reported as a field error on "zaaktype" instead of a
			// plain message.
			if (zaakTypeVersionGuid == Guid.Empty)
			{
				var exc = new BadRequestException();
				exc.InvalidParams.Add(new FieldValidationError("zaaktype", $"No zaaktypeId found in zaakTypeUri:'{zaakTypeUri}'", "invalid-resource"));
				throw exc;
			}

			// Note: We need to use Id of the case type instead of entire case type, as case type object could 
			// differ from version to version leading to cache miss; despite it being a same logical case type
			string cacheKey = string.Format("ZGW_CaseTypeId_{0}", zaakTypeVersionGuid);

			var cachedBookKey = App.Cache.ExpiringCache[cacheKey];
			var caseTypeBookKey = cachedBookKey == null ? null : cachedBookKey.ToString();

			if (!string.IsNullOrEmpty(caseTypeBookKey))
				return caseTypeBookKey;

			var caseTypeMark = zaakTypeVersionGuid.ToString();

			caseTypeBookKey = App.Item.GetItemKeyByMark(caseTypeMark, "CONTAINER");
			// Nothing is cached when no container carries the mark, so a container created later
			// is found on the next call.
			if (string.IsNullOrEmpty(caseTypeBookKey))
			{
				var exc = new BadRequestException();
				exc.InvalidParams.Add(new FieldValidationError("zaaktype", $"No casetype book key found for casetype version id:'{caseTypeMark}'.", "bad-url"));
				throw exc;
			}

			App.Cache.ExpiringCache.Insert(cacheKey, caseTypeBookKey, null, System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(1, 0, 0, 0));
			return caseTypeBookKey;
		}


		/// <summary>
		/// Same cache pattern as GetCaseType: the key is the full URL and a miss goes to the ZTC
		/// client.
		/// </summary>
		public async Task<InformatieObjectType> GetInformatieObjectType(Uri requestUri)
		{
			if (requestUri == null)
				throw new BadRequestException("No InformatieObjectType provided.");

			string cacheKey = string.Format("ZGW_InformatieObjectType_{0}", requestUri.ToString());
			object cachedDocumentType = App.Cache.ExpiringCache[cacheKey];
			InformatieObjectType informatieObjectType = cachedDocumentType as InformatieObjectType;

			if (informatieObjectType is InformatieObjectType)
			{
				informatieObjectType = (cachedDocumentType as InformatieObjectType);
			}
			else
			{
				informatieObjectType = await this._ztcClient.GetInformatieObjectType(this.App.Config, requestUri);
				App.Cache.ExpiringCache.Insert(cacheKey, informatieObjectType, null, System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(1, 0, 0, 0));
			}

			return informatieObjectType;
		}



		/// <summary>
		/// These four share GetCatalogueResource, and the resource name appears in the error text,
		/// the cache key and the client call; for example, GetRolType(uri) is cached under
		/// "ZGW_roltype_" followed by the URL.
		/// </summary>
		public Task<StatusType> GetStatusType(Uri requestUri) => GetCatalogueResource<StatusType>(requestUri, "statustype");

		public Task<RolType> GetRolType(Uri requestUri) => GetCatalogueResource<RolType>(requestUri, "roltype");

		public Task<ResultaatType> GetResultType(Uri requestUri) => GetCatalogueResource<ResultaatType>(requestUri, "resultaattype");

		public Task<ZaakObjectType> GetZaakObjectType(Uri requestUri) => GetCatalogueResource<ZaakObjectType>(requestUri, "zaakobjecttype");

		/// <summary>A catalogue resource by its URL, kept a day in the expiring cache as the case types are.</summary>
		private async Task<T> GetCatalogueResource<T>(Uri requestUri, string resourceName) where T : class
		{
			if (requestUri == null)
				throw new BadRequestException(string.Format("No {0} provided.", resourceName));

			string cacheKey = string.Format("ZGW_{0}_{1}", resourceName, requestUri);
			T resource = App.Cache.ExpiringCache[cacheKey] as T;
			if (resource == null)
			{
				resource = await this._ztcClient.GetCatalogueResource<T>(this.App.Config, requestUri, resourceName);
				// A null result is not cached, so a failed lookup is retried on the next call.
				if (resource != null)
					App.Cache.ExpiringCache.Insert(cacheKey, resource, null, System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(1, 0, 0, 0));
			}

			return resource;
		}

		/// <summary>
		/// Returns an empty string when no type URL can be found. When the document sits in the
		/// configured exclusive document book, the URL comes from its JSON memo. Otherwise it comes
		/// from the case type of the case folder the document is linked to.
		/// </summary>
		public string GetInformatieobjectTypeUrl(IGaltaNiaDocument galtaNia, App app, Dictionary<string, string> uriDict)
		{
			string informatieobjectTypeUrl = string.Empty;

			// Only an item known not to exist returns early here.
			if (galtaNia?.Exists == false)
				return informatieobjectTypeUrl;

			if (string.Compare(galtaNia.ParentItem, app.Config.ZtcRootExclusiveDocumentBookKey, true) == 0)
			{
				Trace.WriteLine("GetInformatieobjectTypeUrl->  Container Key " + galtaNia.ParentItem + " is 'ZtcRootExclusiveDocumentBookKey' ");

				if (!string.IsNullOrEmpty(galtaNia.Memo))
				{
					dynamic memoData = Utility.DeserializeObject(galtaNia.Memo);
					if (memoData != null)
					{
						// Each child of the memo is cast to JProperty, so the memo must be a JSON
						// object; the "informatieobjecttype" property name is matched without
						// regard to case.
						List<JToken> documentKeyValues = ((JContainer)memoData).ToList();

						if (documentKeyValues != null && documentKeyValues.Any())
						{
							JToken zgwInformationObjectTypeInfo = documentKeyValues.Where(p => string.Compare(((Newtonsoft.Json.Linq.JProperty)(p)).Name, "informatieobjecttype", true) == 0).FirstOrDefault();
							if (zgwInformationObjectTypeInfo != null)
                            {
								informatieobjectTypeUrl = ((Newtonsoft.Json.Linq.JProperty)(zgwInformationObjectTypeInfo)).Value.ToString();
							}
						}
					}
				}
			}
			else
			{
				Trace.WriteLine("GetInformatieobjectTypeUrl->  Fetch ztc document type id using linked case book meta data information ");
				//Get zgw document type guid value from parent zaak type case.

				//CaseType search logic based upon the document's parent hierarchy container key
				string relTypeData = app.Item.GetRelType("FOLDER", "DOCUMENT");
				var itemKeys = galtaNia.GetRelItemKeys("FOLDER", relTypeData, false);

				// Only the first linked case folder is used when the document is linked to
				// several.
				if (itemKeys != null && itemKeys.Any())
				{
					var caseBook = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(itemKeys[0], app, "FOLDER") as IGaltaNiaFolder;
					if (caseBook != null && caseBook.Exists)
					{
						ZtcInfo ztcInfo = ZtcCommon.GetZtcCaseTypeInfo(caseBook);
						var zaakBookKey = galtaNia.ParentItem;
						// Picks the case type document whose DocumentKey equals the document's
						// parent container key, compared without regard to case.
						var caseTypeDocumentInfo = ZtcCommon.GetZtcCaseTypeInfoFromVersionId(ztcInfo.CaseType.VersionId, app, zaakBookKey)
							.CaseTypeDocuments.CaseTypeDocument.Where(c => string.Compare(c.CaseTypeDocumentData.DocumentKey, galtaNia.ParentItem, true) == 0).FirstOrDefault();

						if (caseTypeDocumentInfo != null)
						{
							string documentTypeUuid = caseTypeDocumentInfo.CaseTypeDocumentData.DocumentId;

							Trace.WriteLine("GetInformatieobjectTypeUrl->  Document type key " + documentTypeUuid);

							if (!string.IsNullOrEmpty(documentTypeUuid))
							{
								// The stored DocumentId must parse as a GUID; it becomes the last
								// segment under "informatieobjecttypen" beside zaaktypenUrl.
								informatieobjectTypeUrl = Utility.BuildEntityUrl(uriDict["zaaktypenUrl"], new Guid(documentTypeUuid), "informatieobjecttypen").ToString();
							}
						}
					}
				}
			}
			return informatieobjectTypeUrl;
		}

		/// <summary>
		/// Tries three sources in order: the cached value for the UUID, then the TEXT4 field of the
		/// container's metadata item, then the confidentiality of the document type read from
		/// informatieobjectTypeUrl. Both lookups store their result for ten minutes.
		/// </summary>
		public string GetInformatieobjectConfidentiality(IGaltaNiaDocument itemDocument, Guid uuid, string informatieobjectTypeUrl)
		{
			string confidentiality = null;
			string cacheKey = string.Format("ZGW_CaseDocument_{0}_DocumentType_Confidentiality", uuid);

			object cachedConfidentiality = App.Cache.ExpiringCache[cacheKey];

			if (cachedConfidentiality != null)
			{
				confidentiality = cachedConfidentiality.ToString();
			}
			else if ((itemDocument ?? null)?.Container?.MetaDataItem != null)
            {
				//retrieve confidentiality from caseType document meta data item
				confidentiality = DornenoGlobal.ConvertNullAndTrim(((IGaltaNia)itemDocument.Container.MetaDataItem).ItemDataRow["TEXT4"])?.Replace(' ', '_');
				// An empty metadata value falls back to the strictest level, zeer_geheim, and logs
				// a warning.
				if (string.IsNullOrEmpty(confidentiality))
				{
					Vertrouwelijkheidaanduiding confidentialityType = Vertrouwelijkheidaanduiding.zeer_geheim;
					confidentiality = confidentialityType.ToString();
					System.Diagnostics.Trace.TraceWarning("Confidentiality is not set with DocumentType Book Metadata item with ItemKey : " + itemDocument?.Container?.MetaDataItem?.ItemKey + ", so considering it Very Secure");
				}
				App.Cache.ExpiringCache.Insert(cacheKey, confidentiality, null, System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(0, 10, 0));
			}
			else
			{
				//Get the document type information from cached ZGW objects
				InformatieObjectType informatieObjectType = GetInformatieObjectType(new Uri(informatieobjectTypeUrl)).GetAwaiter().GetResult();

				if (informatieObjectType == null)
					throw new Exception($"Unable to retrieve DocumentType Confidentiality for Uuid:'{uuid}'");

				confidentiality = informatieObjectType.Vertrouwelijkheidaanduiding.ToString();
				App.Cache.ExpiringCache.Insert(cacheKey, confidentiality, null, System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(0, 10, 0));
			}

			return confidentiality;
		}


		public IGaltaNia GetItem(Guid uuid, String itemType)
        {
			// An empty GUID is rejected as a bad request before any lookup; this overload always
			// reads through the cache.
			if (uuid == Guid.Empty)
				throw new BadRequestException("Unique resource identifier cannot be empty");

			string itemKey = uuid.ToItemKey();

			return GetItem(itemKey, itemType);
		}

		/// <summary>
		/// With cached false the item is read from the store directly, so recent changes not yet in
		/// the expiring cache are seen.
		/// </summary>
		public IGaltaNia GetItem(string itemKey, string itemType, bool cached = true)
		{
			IGaltaNia galtaNia;
			if (cached)
			{
				galtaNia = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(itemKey, App, itemType);
			}
			else
			{
				galtaNia = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(itemKey, App, itemType);
			}

			if (galtaNia == null || !galtaNia.Exists)
			{
				throw new NotFoundException("Information with unique id '" + itemKey + "' not found in JOIN");
			}

			return galtaNia;
		}

		/// <summary>
		/// Returns null for an empty name and for an unknown role; an unknown role is only traced,
		/// not thrown.
		/// </summary>
		public IGaltaNiaRole GetGaltaNiaRole(string role)
		{
			IGaltaNiaRole roleItem = null;

			if (!string.IsNullOrEmpty(role))
			{
				roleItem = ItemRole.GetRoleItemByName(App, role);
				if (roleItem == null)
				{
					System.Diagnostics.Trace.WriteLine("Provided role='" + role + "' does not exist in Dorneno.");
				}
			}

			return roleItem;
		}

		/// <summary>
		/// Looks in the linked item's role data for the table named after the main item's type,
		/// finds the row whose ITEM_KEY is the main item's key, and loads the role from its
		/// ROLE_KEY. Any exception is traced and yields null.
		/// </summary>
		public IGaltaNiaRole GetLinkedRole(IGaltaNia diMainItem, IGaltaNia diLinkedItem)
		{
			IGaltaNiaRole roleItem = null;

			if (diMainItem != null && diLinkedItem != null)
			{
				try
				{
					System.Data.DataSet dsRoles = diLinkedItem.GetRoleDataSet();
					if (dsRoles != null && dsRoles.Tables.Count > 0)
					{
						string sMainItemType = diMainItem.ItemType;
						System.Data.DataTable dtItem = dsRoles.Tables[sMainItemType];
						if (dtItem.Rows.Count > 0)
						{
							// Rows.Find needs a primary key, so ITEM_KEY is set as the key before
							// the lookup.
							dtItem.PrimaryKey = new System.Data.DataColumn[] { dtItem.Columns["ITEM_KEY"] };

							System.Data.DataRow dr = dtItem.Rows.Find(diMainItem.ItemKey);
							if (dr != null)
							{
								roleItem = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(DornenoGlobal.ConvertNullAndTrim(dr["ROLE_KEY"]), App, null) as IGaltaNiaRole;
							}
						}
					}
				}
				catch (Exception ex)
				{
					System.Diagnostics.Trace.WriteLine(ex);
				}
			}
			return roleItem;
		}



	}
}

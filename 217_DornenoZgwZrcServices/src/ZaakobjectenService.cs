/*
 * Stores zaakobjecten as COBJECT items in the book named by ZgwZaakObjectBookKey, each linked to
 * its zaak folder by a COBJECT-to-FOLDER relation. ZaakobjectenMapper writes field values into the
 * item, and the whole request body is also kept as JSON in the item memo. PATCH merges into that
 * memo, while PUT rewrites it and may move the link to another zaak. Read, update and list rebuild
 * objects from the stored items, and every returned object passes through LoadExpandObject, which
 * fills _expand with the zaakobjecttype. ListAsync filters and pages the book container and builds
 * next/previous links that carry the same filters.
 */
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.Zgw.Base;
using Dorneno.Zgw.Base.Models;
using Dorneno.Zgw.Base.Services;
using Dorneno.Zgw.Common;
using Dorneno.Zgw.Exceptions;
using Dorneno.Zgw.Zrc.Interfaces;
using Dorneno.Zgw.Zrc.Mappers;
using Dorneno.Zgw.Zrc.Services.Interface;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using System.Data;
using System.Diagnostics;

namespace Dorneno.Zgw.Zrc.Services
{
    public class ZaakobjectenService : BaseApiService, IZaakobjectenService
    {
        private IZgwItemService _zgwItemSvc;

        public ZaakobjectenService(IZgwItemService itemSvc)
        {
            _zgwItemSvc = itemSvc;
        }

        /// <summary>
        /// The controller context is also passed on to the injected item service, so its lookups
        /// use the same context.
        /// </summary>
        public override void InitServiceFromController(ServiceContext serviceContext)
        {
            base.InitServiceFromController(serviceContext);
            _zgwItemSvc.InitServiceFromController(serviceContext);
        }

        /// <summary>
        /// A missing item is reported as BadRequestException, not NotFoundException as in the
        /// informatieobject service.
        /// </summary>
        public async Task<ZaakObject> ReadAsync(Guid uuid)
        {
            IGaltaNia galtaNia = _zgwItemSvc.GetItem(uuid, "COBJECT");
            if (galtaNia == null)
            {
                throw new Dorneno.Zgw.Exceptions.BadRequestException("No zaak object found, request can't process");
            }


            ZaakObject zaakObj = ZaakobjectenMapper.ToZaakenObject(galtaNia, App, zgwUriDict);
            LoadExpandObject(zaakObj);
            return await Task.FromResult(zaakObj).ConfigureAwait(true);
        }

        /// <summary>
        /// Runs only when _expand is still null and Zaakobjecttype is non-empty. _expand is
        /// assigned before the fetch, so an empty embedded object remains if the lookup fails or
        /// returns null. Exceptions are written to Trace and swallowed, so expansion never fails
        /// the request. The caller blocks on .Result until the lookup finishes.
        /// </summary>
        private void LoadExpandObject(ZaakObject zaakObject)
        {
            if (zaakObject._expand == null)
            {
                //get the expand resource
                if (!string.IsNullOrEmpty(zaakObject.Zaakobjecttype?.ToString()))
                {
                    zaakObject._expand = new ZaakObjectEmbedded();
                    try
                    {
                        ZaakObjectType zaakObjectTypeExpand = Task.Run(async () => await _zgwItemSvc.GetZaakObjectType(zaakObject.Zaakobjecttype)).Result;
                        if (zaakObjectTypeExpand != null)
                        {
                            zaakObject._expand.Zaakobjecttype = zaakObjectTypeExpand;
                        }
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Validation runs first, so a bad zaak URL or a missing case creates no item. A new
        /// COBJECT is then created in the book, mapped, committed and given its memo, and only
        /// after that is it linked to the case folder.
        /// </summary>
        public async Task<ZaakObject> CreateAsync(ZaakObject body)
        {
            Guid zakenKey;
            GaltaNia.IGaltaNiaFolder caseItem;
            string zaakObjectBookKey = App.Config.ZgwZaakObjectBookKey;

            ValidateZaakobject(body, out zakenKey, out caseItem);

            GaltaNia.GaltaNia newItem = GaltaNia.GaltaNia.GetItemFromType("COBJECT");
            newItem.Application = App;
            // NewItem returning false is reported as a plain Exception, not a BadRequestException.
            if (!newItem.NewItem(zaakObjectBookKey, "COBJECT"))
            {
                throw new Exception("Failed to create zaak object.");
            }

            // This will throw error if unable to parse to Json
            UpdateZaakObjectInJoin(body, zakenKey, newItem);
            var linkType = App.Item.GetRelType("COBJECT", "FOLDER");
            newItem.LinkItemByKey(caseItem.ItemKey, linkType, false, "FOLDER");

            // The new item key must parse as a Guid. Uuid and Url are set on the body only after
            // the memo has been written, so the stored JSON does not contain them.
            body.Uuid = new Guid(newItem.ItemKey);
            body.Url = Utility.BuildEntityUrl(zgwUriDict["zrcRootUri"], body.Uuid, "zaakobjecten");

            LoadExpandObject(body);

            return await Task.FromResult(body).ConfigureAwait(true);
        }


        /// <summary>
        /// The mapper runs in full mode (isPartial false) and the item is committed. The memo is
        /// then written separately by item key through App.Item, so it holds the complete request
        /// body.
        /// </summary>
        private void UpdateZaakObjectInJoin(ZaakObject body, Guid zakenKey, IGaltaNia galtaNia)
        {
            //Update data in JOIN
            ZaakobjectenMapper.ToGaltaNia(body, galtaNia, zakenKey, false);
            galtaNia.Commit();

            //Set MEMO
            JsonSerializerSettings settings = new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Ignore };
            string zaakObjJsonString = JsonConvert.SerializeObject(body, settings);
            App.Item.SetItemMemo(galtaNia.ItemKey, zaakObjJsonString);
        }

        /// <summary>
        /// Checks run in order: the zaak URL must yield a non-empty UUID ("bad-url"), the case
        /// folder must exist ("invalid-resource"), and the zaak object book key must be configured.
        /// new Uri throws before the first check when body.Zaak is null or malformed.
        /// </summary>
        private void ValidateZaakobject(ZaakObject body, out Guid zakenKey, out GaltaNia.IGaltaNiaFolder caseItem)
        {
            //Validate Zaak URI
            zakenKey = Utility.GetUuidFromUrl(zgwUriDict["zrcRootUri"], new Uri(body.Zaak), "/zaken/");
            if (zakenKey == Guid.Empty)
            {
                // The error message quotes body.Zaak, the URL that failed validation.
                throw new Exceptions.BadRequestException("zaak", "zaak: '" + body.Zaak + "' is invalid resource URL .", "bad-url");
            }

            string caseItemKey = zakenKey.ToItemKey();
            caseItem = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(caseItemKey, App, "FOLDER") as GaltaNia.IGaltaNiaFolder;
            if (caseItem?.Exists != true)
            {
                throw new Exceptions.BadRequestException("zaak object", "No zaken object found with Object Uri in JOIN", "invalid-resource");
            }

            if (string.IsNullOrWhiteSpace(App.Config.ZgwZaakObjectBookKey))
            {
                throw new Exception("No zaak object book key set in JOIN");
            }
        }

        /// <summary>
        /// isPartialUpdate picks the path: false validates and rewrites everything and may relink;
        /// true merges into the memo and maps only the supplied values, keeping the stored zaak.
        /// </summary>
        public async Task<ZaakObject> UpdateAsync(Guid uuid, ZaakObject body, bool isPartialUpdate)
        {
            Guid zakenKey = Guid.Empty;
            GaltaNia.IGaltaNiaFolder caseItem;
            IGaltaNia galtaNia = _zgwItemSvc.GetItem(uuid, "COBJECT");
            if (galtaNia == null)
            {
                throw new Exceptions.BadRequestException("No zaak object found, request can't process");
            }

            // The current zaak key is read from the mapped field before anything is written; both
            // the relink comparison and the partial path depend on this old value.
            string curZakenKey = MappersCommon.GetStringDornenoFieldValueFromFieldMap(galtaNia, "zaak", false);

            if (!isPartialUpdate)
            {
                ValidateZaakobject(body, out zakenKey, out caseItem);

                UpdateZaakObjectInJoin(body, zakenKey, galtaNia);

                var linkType = App.Item.GetRelType("COBJECT", "FOLDER");
                // The comparison ignores case, and Guid.ToString gives lowercase with hyphens, so
                // a stored uppercase form of the same GUID counts as equal and no relink happens.
                // The old link is removed only when a key was stored, and that value must parse as
                // a Guid.
                if (string.Compare(zakenKey.ToString(), curZakenKey, true) != 0)
                {
                    if (!string.IsNullOrEmpty(curZakenKey))
                    {
                        var cuCaseItemKey = new Guid(curZakenKey).ToItemKey();
                        galtaNia.UnlinkItemByKey(cuCaseItemKey, linkType, false);
                    }
                    galtaNia.LinkItemByKey(caseItem.ItemKey, linkType, false, "FOLDER");
                }
            }
            else
            {
                //Update the MEMO with partial changes
                UpdateZaakMemo(galtaNia, body, isPartialUpdate);

                //Update data in JOIN
                ZaakobjectenMapper.ToGaltaNia(body, galtaNia, string.IsNullOrEmpty(curZakenKey) ? Guid.Empty : Guid.Parse(curZakenKey), true);
                galtaNia.Commit();
            }
            ZaakObject updatedZaakObject = ZaakobjectenMapper.ToZaakenObject(galtaNia, App, zgwUriDict);
            LoadExpandObject(updatedZaakObject);
            return await Task.FromResult(updatedZaakObject).ConfigureAwait(true);
        }

        /// <summary>
        /// Without a stored memo, nothing is merged and neither rule is checked. A zaak change is
        /// rejected only when the request supplies Zaak and it differs ignoring case. The memo is
        /// always deserialized as ZaakObject, so a request body whose runtime class has another
        /// name is rejected. The merged JSON is only set on the item; the caller commits it
        /// afterwards.
        /// </summary>
        private void UpdateZaakMemo(IGaltaNia galtaNia, ZaakObject requestBody, bool isPartialUpdate)
        {
            if (!string.IsNullOrEmpty(galtaNia.Memo))
            {
                JsonSerializerSettings settings = new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Ignore };
                ZaakObject zaakObject = JsonConvert.DeserializeObject<ZaakObject>(galtaNia.Memo, settings);

                if (requestBody.Zaak != null && string.Compare(zaakObject.Zaak, requestBody.Zaak, true) != 0)
                {
                    throw new BadRequestException("Update zaak property is not supported in PATCH action, use PUT action to change zaak object");
                }

                if (string.Compare(zaakObject.GetType().Name, requestBody.GetType().Name, true) != 0)
                {
                    throw new BadRequestException("Update ObjectType property is not supported in PATCH action, use PUT action to change zaak object entirely");
                }

                Utility.DeepCopyPropertiesFrom(zaakObject, requestBody, isPartialUpdate);

                string zaakObjectJsonString = JsonConvert.SerializeObject(zaakObject);
                galtaNia.Memo = zaakObjectJsonString;
            }
        }

        /// <summary>
        /// A missing uuid is reported as a bad request, as in ReadAsync.
        /// </summary>
        public async Task DeleteAsync(Guid uuid)
        {

            IGaltaNia galtaNia = _zgwItemSvc.GetItem(uuid, "COBJECT");
            if (galtaNia == null)
            {
                throw new Exceptions.BadRequestException("No zaak object found, request can't process");
            }

            // DeleteItem runs on a thread-pool task, which is awaited.
            await Task.Run(() =>
            {
                galtaNia.DeleteItem();
            });
        }

        /// <summary>
        /// The container is loaded from the book key, and a missing container throws a plain
        /// Exception. Each supplied parameter adds an AND equality filter only when the field map
        /// has a column for it, but it is still recorded in queryParam so paging links repeat it.
        /// The zaak filter matches the bare UUID string, object matches the full URL string, and
        /// objectType matches the enum name.
        /// </summary>
        public async Task<ZaakobjectListAsyncResponse> ListAsync(Uri zaak = default, Uri @object = default, ObjectType? objectType = default, int? page = default)
        {
            string zaakObjectBookKey = App.Config.ZgwZaakObjectBookKey;
            IGaltaNiaContainer dornenoContainerItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(zaakObjectBookKey, App, "CONTAINER") as IGaltaNiaContainer;
            if ((dornenoContainerItem == null) || !dornenoContainerItem.Exists)
            {
                throw new Exception("Failed to create the zaak object container object, zaak object book key might be not set");
            }

            ZaakObjectenQueryParam queryParam = new ZaakObjectenQueryParam { Page = page };
            if (zaak != default && !string.IsNullOrEmpty(zaak.ToString()))
            {
                Guid zaakUuId = Utility.GetUuidFromUrl(zgwUriDict["zrcRootUri"], zaak, "/zaken/");
                string zaakDornenoFieldName = MappersCommon.GetDornenoFieldFromFieldMap(dornenoContainerItem, "zaak");
                if (!string.IsNullOrEmpty(zaakDornenoFieldName))
                {
                    dornenoContainerItem.AddFilterFieldAndValue(App, ZrcFilterExtension.BinaryOperator.AND, "=", zaakDornenoFieldName, zaakUuId.ToString());
                }
                queryParam.Zaak = zaak.ToString();
            }
            if (@object != default && !string.IsNullOrEmpty(@object.ToString()))
            {
                string objectDornenoFieldName = MappersCommon.GetDornenoFieldFromFieldMap(dornenoContainerItem, "object");
                if (!string.IsNullOrEmpty(objectDornenoFieldName))
                {
                    dornenoContainerItem.AddFilterFieldAndValue(App, ZrcFilterExtension.BinaryOperator.AND, "=", objectDornenoFieldName, @object.ToString());
                }
                queryParam.Object = @object.ToString();
            }
            if (objectType.HasValue && !string.IsNullOrEmpty(objectType.ToString()))
            {
                string typeDornenoFieldName = MappersCommon.GetDornenoFieldFromFieldMap(dornenoContainerItem, "objectType");
                if (!string.IsNullOrEmpty(typeDornenoFieldName))
                {
                    dornenoContainerItem.AddFilterFieldAndValue(App, ZrcFilterExtension.BinaryOperator.AND, "=", typeDornenoFieldName, objectType.ToString());
                }
                queryParam.ObjectType = objectType.ToString();
            }

            // Needed so FullDataSetCount holds the total across all pages, which drives Count and
            // the next link.
            dornenoContainerItem.CountFullDataSetCount = true;
            // The start record is derived from the page and ZgwDefaultPageSize, so ItemDataSet
            // then holds only that one page of rows.
            int start = Utility.GetStartRecordNumber(page, App.Config.ZgwDefaultPageSize);
            dornenoContainerItem.SetItemFromParent("COBJECT", start, App.Config.ZgwDefaultPageSize);
            if (page.HasValue)
            {
                // No page or page 1 with zero records yields an empty list. A later page is
                // rejected only when the total is zero; a page past the end of a non-empty set is
                // not rejected here.
                if (page > 1 && dornenoContainerItem.FullDataSetCount == 0)
                {
                    throw new Dorneno.Zgw.Exceptions.BadRequestException($"Invalid request as there are no records for Page Number = {page}");
                }
            }

            return await Task.FromResult(CreatePaginatedResponse(App, dornenoContainerItem, zgwUriDict, queryParam, App.Config.ZgwDefaultPageSize));
        }

        /// <summary>
        /// Query keys are written as "zaak", "object" and "objecttype" so that the next and
        /// previous links repeat the filters used.
        /// </summary>
        private ZaakobjectListAsyncResponse CreatePaginatedResponse(DornenoApp.App App, IGaltaNiaContainer dornenoContainerItem, Dictionary<string, string> uriDcitionary, ZaakObjectenQueryParam queryParam, int pageSize)
        {
            List<ZaakObject> zaakObjects = new List<ZaakObject>();
            ZaakObject zaakObj = null;
            var queryStringsDictionary = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(queryParam.Zaak))
            {
                queryStringsDictionary.Add("zaak", queryParam.Zaak);
            }
            if (!string.IsNullOrEmpty(queryParam.Object))
            {
                queryStringsDictionary.Add("object", queryParam.Object);
            }
            if (!string.IsNullOrEmpty(queryParam.ObjectType))
            {
                queryStringsDictionary.Add("objecttype", queryParam.ObjectType);
            }

            // A missing page or page 0 counts as page 1. For example, with pageSize 100 and 250
            // records: page 2 gives fullPage 200 < 250, so a next link to page 3 is built; page 3
            // gives 300, so there is no next link; a previous link exists from page 2 onward.
            var page = queryParam.Page == null || queryParam.Page == 0 ? 1 : queryParam.Page;
            var fullPage = page * pageSize;

            string nextPageUrl = fullPage < dornenoContainerItem.FullDataSetCount ? GetResponse2005Uri(uriDcitionary, queryStringsDictionary, (int)(page + 1)) : null;
            string previousPageUrl = page - 1 >= 1 ? GetResponse2005Uri(uriDcitionary, queryStringsDictionary, (int)(page - 1)) : null;

            //Start looping important values
            foreach (DataRow zaakObject in dornenoContainerItem.ItemDataSet.Tables["ITEM"]?.Rows)
            {
                // Each row holds only ITEM_KEY, which is reloaded as a full COBJECT through the
                // expiring cache and mapped. Every row then triggers its own zaakobjecttype lookup
                // in LoadExpandObject.
                zaakObj = ZaakobjectenMapper.ToZaakenObject(GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(zaakObject["ITEM_KEY"].ToString(), App, "COBJECT"), App, uriDcitionary);
                LoadExpandObject(zaakObj);
                zaakObjects.Add(zaakObj);
            }

            //return paginated response
            return new ZaakobjectListAsyncResponse
            {
                Count = dornenoContainerItem.FullDataSetCount,
                Next = string.IsNullOrEmpty(nextPageUrl) ? null : new Uri(nextPageUrl),
                Previous = string.IsNullOrEmpty(previousPageUrl) ? null : new Uri(previousPageUrl),
                Results = zaakObjects?.ToList(),
                AdditionalProperties = null
            };
        }

        /// <summary>
        /// Filters are appended to zrcRootUri plus "zaakobjecten" first, and the page number is
        /// appended last as its own query parameter.
        /// </summary>
        private static string GetResponse2005Uri(Dictionary<string, string> uriDcitionary, Dictionary<string, string> queryStringsDictionary, int page)
        {
            return Utility.AddQueryParams(Utility.AddQueryParams(uriDcitionary["zrcRootUri"] + "zaakobjecten", queryStringsDictionary), "page", page.ToString());
        }
    }
}

/*
 * Maps zaakobjecten between the API model and GaltaNia items. ToGaltaNia writes the zaak GUID,
 * object and objectType into an item's field map. ToZaakenObject rebuilds a ZaakObject by
 * deserializing the item's Memo JSON. CreatePaginatedResponse loads each row of a container page
 * from the expiring cache as "COBJECT", converts it with ToZaakenObject, and adds a total count
 * and next/previous links that keep the same filters.
 */
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.Zgw.Common;
using Dorneno.Zgw.Zrc.Interfaces;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;


namespace Dorneno.Zgw.Zrc.Mappers
{
    public static class ZaakobjectenMapper
    {
        #region Properties
        public const string Zaak = "zaak";
        public const string ObjectUri = "object";
        public const string ObjectType = "objectType";

        #endregion Properties

        public static IGaltaNia ToGaltaNia(this ZaakObject zaakDetails, IGaltaNia galtaNia, Guid zaak, bool isPartialUpdate = false)
        {
            // Guid.Empty is passed as null instead of its string form.
            MappersCommon.SetItemFieldForFieldMap(galtaNia, zaak == Guid.Empty ? null : zaak.ToString(), Zaak, isPartialUpdate);
            MappersCommon.SetItemFieldForFieldMap(galtaNia, zaakDetails.Object?.ToString(), ObjectUri, isPartialUpdate);
            MappersCommon.SetItemFieldForFieldMap(galtaNia, zaakDetails.ObjectType?.ToString(), ObjectType, isPartialUpdate);
            return galtaNia;
        }

        /// <summary>
        /// Needs a non-empty zaak field and a non-empty Memo, or a plain Exception is thrown;
        /// uriDict must contain "zrcRootUri".
        /// </summary>
        public static ZaakObject ToZaakenObject(this IGaltaNia galtaNia, App app, Dictionary<string, string> uriDict)
        {
            if (string.IsNullOrEmpty(MappersCommon.GetStringDornenoFieldValueFromFieldMap(galtaNia, Zaak, false)))
            {
                throw new Exception("No zaak(case) is linked with zaak object, request can't process");
            }
            if (string.IsNullOrEmpty(galtaNia.Memo))
            {
                throw new Exception("No zaak object details stored in DORRITIA");
            }
            // Members in the Memo JSON that are absent from ZaakObject are skipped rather than
            // failing the read.
            JsonSerializerSettings settings = new JsonSerializerSettings()
            {
                MissingMemberHandling = MissingMemberHandling.Ignore
            };

            var zaakObject = JsonConvert.DeserializeObject<ZaakObject>(galtaNia.Memo, settings);
            // Uuid and Url always come from the item key, replacing whatever the Memo held.
            zaakObject.Uuid = new Guid(galtaNia.ItemKey);
            zaakObject.Url = Utility.BuildEntityUrl(uriDict["zrcRootUri"], zaakObject.Uuid, "zaakobjecten");

            return zaakObject;
        }

        public static ZaakobjectListAsyncResponse CreatePaginatedResponse(App App, IGaltaNiaContainer dornenoContainerItem, Dictionary<string, string> uriDcitionary, ZaakObjectenQueryParam queryParam, int pageSize)
        {
            List<ZaakObject> results = new();
            ZaakObject zaakobject = null;
            Dictionary<string, string> queryStringsDictionary = new Dictionary<string, string>();
            // Only the filters that were supplied are copied into the paging links.
            if (!string.IsNullOrEmpty(queryParam.Zaak))
            {
                queryStringsDictionary.Add(Zaak, queryParam.Zaak);
            }
            if (!string.IsNullOrEmpty(queryParam.Object))
            {
                queryStringsDictionary.Add(ObjectUri, queryParam.Object);
            }
            if (!string.IsNullOrEmpty(queryParam.ObjectType))
            {
                queryStringsDictionary.Add("objecttype", queryParam.ObjectType);
            }
            // A null or zero page counts as page 1. For example, page 2 with pageSize 20 gives
            // cursor 40; with FullDataSetCount 45, next points to page 3 and previous to page 1.
            // On page 1 previous is null.
            int? page = queryParam.Page.GetValueOrDefault() == 0 ? 1 : queryParam.Page;
            var currentRecordCursor = page * pageSize;
            string next = currentRecordCursor < dornenoContainerItem.FullDataSetCount ? GetResponse2005Uri(uriDcitionary, queryStringsDictionary, page.Value + 1) : null;
            string previous = page - 1 >= 1 ? GetResponse2005Uri(uriDcitionary, queryStringsDictionary, page.Value - 1) : null;
            // ItemDataSet holds only the rows already loaded for this page, while Count reports
            // the full data set.
            foreach (DataRow itemRow in dornenoContainerItem.ItemDataSet.Tables["ITEM"]?.Rows)
            {
                zaakobject = ToZaakenObject(GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(itemRow["ITEM_KEY"].ToString(), App, "COBJECT"), App, uriDcitionary);
                results.Add(zaakobject);
            }
            return new ZaakobjectListAsyncResponse
            {
                Count = dornenoContainerItem.FullDataSetCount,
                Next = string.IsNullOrEmpty(next) ? null : new Uri(next),
                Previous = string.IsNullOrEmpty(previous) ? null : new Uri(previous),
                Results = results != null ? results.ToList() : null,
                AdditionalProperties = null

            };
        }
        /// <summary>
        /// Appends the filters to the zaakobjecten base URL first, then the page parameter.
        /// </summary>
        private static string GetResponse2005Uri(Dictionary<string, string> uriDcitionary, Dictionary<string, string> queryStringsDictionary, int page)
        {
            return Utility.AddQueryParams(Utility.AddQueryParams(uriDcitionary["zrcRootUri"] + "zaakobjecten", queryStringsDictionary), "page", page.ToString());
        }
    }
}

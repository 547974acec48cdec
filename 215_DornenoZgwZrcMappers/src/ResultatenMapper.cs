/*
 * Turns a case folder's current result into a ZGW result record, and wraps that record in a list
 * response holding one or no items. ToResultaat reads the folder's "resultaat" field and finds the
 * case type result with the same description. It then builds the record's URLs from the folder's
 * GUID and the "zrcRootUri" and "zaaktypenUrl" entries of the URI dictionary. The list method
 * calls ToResultaat and can filter the record by result type id.
 */
using Dorneno.EvdaBex;
using Dorneno.EvdaBex.Ztc;
using Dorneno.GaltaNia;
using Dorneno.Zgw.Common;
using Dorneno.Zgw.Zrc.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Zgw.Zrc.Mappers
{
    public static class ResultatenMapper
    {
        public static Resultaat ToResultaat(this IGaltaNiaFolder galtaNia, Dictionary<string, string> zgwUriDict)
        {
            Guid itemGuid = new Guid(galtaNia.ItemKey);
            string currentResult = MappersCommon.GetStringDornenoFieldValueFromFieldMap(galtaNia, "resultaat");

            // A case still at an empty or default result yields null instead of a record, and the
            // list method then returns an empty list.
            if (ServiceCommon.IsCaseAtEmptyOrDefaultResult(galtaNia))
                return null;

            // The description match ignores case. If the case type info, or any level of this
            // chain, is null, result stays null and the exception below is thrown.
            CaseTypeResult result = ZtcCommon.GetZtcCaseTypeInfo(galtaNia)?.CaseType?.CaseTypeResults?.Results?.FirstOrDefault(r => string.Compare(currentResult, r.Description, true) == 0);

            if (result == null)
                throw new Exception("ResultType not found");

            return new Resultaat
            {
                Url = Utility.BuildEntityUrl(zgwUriDict["zrcRootUri"], itemGuid, "resultaten"),
                Uuid = itemGuid,
                Zaak = DornenoGlobal.ConvertNullAndTrim(Utility.BuildEntityUrl(zgwUriDict["zrcRootUri"], itemGuid, "zaken")),
                Resultaattype = DornenoGlobal.ConvertNullAndTrim(Utility.BuildEntityUrl(zgwUriDict["zaaktypenUrl"], new Guid(result.ResultId), "resultaattypen"))
            };
        }

        public static ResultaatListAsyncResponse ToResultaatListAsyncResponse(this IGaltaNiaFolder galtaNia,
            string resultZtcId, Dictionary<string, string> zgwUriDict)
        {
            ResultaatListAsyncResponse result = new ResultaatListAsyncResponse();
            result.Results = new List<Resultaat>();

            Resultaat resultaat = galtaNia.ToResultaat(zgwUriDict);
            if (resultaat != null)
            {
                // The filter is a substring test on the built result type URL, so any id that
                // appears in that URL passes. Count is set only when the record is added.
                if (string.IsNullOrEmpty(resultZtcId) || resultaat.Resultaattype.Contains(resultZtcId))
                {
                    result.Results.Add(resultaat);
                    result.Count = 1;
                }
            }
            return result;
        }
    }
}

/*
 * Reads and updates the result of a case for a ZGW-style API by working on the case item that an
 * injected item service loads. Each operation first gets the case by GUID, which is either passed
 * in or parsed from a URL against roots in the inherited zgwUriDict. It then maps the case to a
 * result model. An update writes the result type's description from the case type info into a
 * mapped case field and commits it. The expanded read can also attach the result type and the case
 * itself.
 */
using Dorneno.EvdaBex;
using Dorneno.EvdaBex.Ztc;
using Dorneno.Zgw.Base;
using Dorneno.Zgw.Base.Models;
using Dorneno.Zgw.Base.Services;
using Dorneno.Zgw.Common;
using Dorneno.Zgw.Exceptions;
using Dorneno.Zgw.Zrc.Interfaces;
using Dorneno.Zgw.Zrc.Mappers;
using Dorneno.Zgw.Zrc.Services.Interface;
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Zgw.Zrc.Services
{
   public class ResultatenService : BaseApiService, IResultatenService
   {
      private IZgwItemService _zgwItemSvc;

      #region Constructors
      public ResultatenService(IZgwItemService itemSvc)
      {
         _zgwItemSvc = itemSvc;
      }

      /// <summary>
      /// Passes the same controller context on to the item service, so case lookups run with the
      /// context this service was given.
      /// </summary>
      public override void InitServiceFromController(ServiceContext serviceContext)
      {
         base.InitServiceFromController(serviceContext);
         _zgwItemSvc.InitServiceFromController(serviceContext);
      }
      #endregion

      #region UpdateAsync
      public async Task<Resultaat> UpdateAsync(Resultaat resultBody, Guid? uuid)
      {
         string temp;
         // Takes the result type id from the Resultaattype URL, using the zaaktypenUrl root and
         // the "/resultaattypen/" segment. An empty GUID means no id could be read.
         Guid resultTypeId = Utility.GetUuidFromUrl(zgwUriDict["zaaktypenUrl"], new Uri(resultBody.Resultaattype), "/resultaattypen/");

         if (resultTypeId == Guid.Empty)
         {
            throw new BadRequestException("Resultaattype url with invalid id.");
         }

         //get case with uuid
         //uuid is the zaak uuid, not resultaat uuid
         Guid zaakUuid = Utility.GetUuidFromUrl(zgwUriDict["zrcRootUri"], new Uri(resultBody.Zaak), "/zaken/");
         var resultCase = _zgwItemSvc.GetCase(zaakUuid);

         //get description from result type
         temp = ZtcCommon.GetZtcCaseTypeInfo(resultCase)?.CaseType?.CaseTypeResults?.Results?.Where(r => string.Compare(resultTypeId.ToString(), r.ResultId, true) == 0)?.FirstOrDefault()?.Description;

         // temp is null when the case type info, its result list or a matching entry is missing.
         // The match compares the GUID text with ResultId, ignoring case.
         if (temp == null)
         {
            throw new BadRequestException("Result not found");
         }

         //extract resultaattype id from url and search in cartotheek for corresponding description
         //put value in the result tag
         var resultat = resultCase.FormFields.GetDornenoFieldFromFieldMap("resultaat");

         // The form field map must name a field for "resultaat", because otherwise the description
         // has no column to go into.
         if (string.IsNullOrEmpty(resultat))
         {
            throw new MappingNotFoundException("resultaat");
         }

         // Stores the description rather than the id. Commit persists the change before the case
         // is mapped back into the returned result.
         resultCase.ItemDataRow[resultat] = temp;
         resultCase.Commit();

         // Task.FromResult wraps a value that is already computed, so all the work above runs
         // synchronously.
         return await Task.FromResult(resultCase.ToResultaat(zgwUriDict)).ConfigureAwait(true);
      }
      #endregion

      #region ReadAsync
      public async Task<Resultaat> ReadAsync(Guid guid)
      {
         var itemFolder = _zgwItemSvc.GetCase(guid);
         // A null mapping is reported as not found, using the case's item key in the message.
         Resultaat resultaat = await Task.FromResult(itemFolder.ToResultaat(zgwUriDict)).ConfigureAwait(true);

         if (resultaat == null)
         {
            throw new NotFoundException(String.Format("Case with Id : {0} has no result yet", itemFolder.ItemKey));
         }

         return resultaat;
      }
      #endregion

      #region ReadAsync For Resultaat Expand
      public async Task<ResultaatExpanded> ReadAsync(Guid uuid, string expand = null)
      {
         var resultType = _zgwItemSvc.GetCase(uuid);
         // A null result from ToResultaat is turned into NotFoundException before expanding;
         // otherwise expand is applied to that value directly.
         var expanded = resultType.ToResultaat(zgwUriDict);

         // Without an expand value, the mapped result is returned as it is, even when it is null.
         if (!string.IsNullOrEmpty(expand))
         {
            // For example, "zaak, resultaattype" becomes two trimmed names. They are handled in
            // order and compared ignoring case.
            string[] expandFilter = expand.Split(',').Select(e => e.Trim()).ToArray();
            if (expanded == null)
            {
               throw new NotFoundException(String.Format("Case with Id : {0} has no result yet", resultType.ItemKey));
            }
            expanded._expand = new ResultaatEmbedded();
            foreach (var filter in expandFilter)
            {
               // A dotted name such as "zaak.status" is rejected when the loop reaches it, after
               // any earlier names were already loaded.
               if (filter.Contains('.'))
               {
                  throw new BadRequestException(String.Format("Expand filter value: '{0}' cannot be expanded further", filter));
               }


               if (string.Compare(filter, "resultaattype", true) == 0)
               {
                  LoadResultType(expanded);
               }
               else if (string.Compare(filter, "zaak", true) == 0)
               {
                  // Hands the whole filter list and the "zaak." prefix to FindTheExpandReferences,
                  // and passes its result on to LoadZaak.
                  string expandReferences = FindTheExpandReferences(expandFilter, filter + ".");

                  LoadZaak(expanded, expandReferences);
               }
               else
               {
                  throw new BadRequestException(String.Format("Expand filter value: '{0}' is incorrect", filter));
               }
            }
         }

         return await Task.FromResult(expanded).ConfigureAwait(true);
      }
      #endregion

      #region LoadZaak
      private void LoadZaak(ResultaatExpanded expanded, string expandReferences)
      {
         if (!string.IsNullOrEmpty(expanded.Zaak))
         {
            var zaakUuid = Utility.GetUuidFromUrl(zgwUriDict["zrcRootUri"], new Uri(expanded.Zaak), "/zaken/");

            // Any failure while fetching or mapping the case is written to Trace and swallowed.
            // The embedded Zaak is then left unset and the expand still succeeds.
            try
            {
               var zaakCase = _zgwItemSvc.GetCase(zaakUuid);
               expanded._expand.Zaak = zaakCase.ToZaak(App, zgwUriDict);
            }
            catch (Exception e)
            {
               Trace.WriteLine($"Error while fetching Zaak information for expand node.. {e}");
            }
         }

      }
      #endregion

      #region LoadResultType
      private void LoadResultType(ResultaatExpanded expanded)
      {
         //GetCase is expensive opeartion.. so to ensure fast execution
         if (!string.IsNullOrEmpty(expanded.Resultaattype))
         {
            // Blocks on the async result type lookup through Task.Run. A null answer leaves the
            // embedded Resultaattype unset.
            var resultTypeItem = Task.Run(async () => await _zgwItemSvc.GetResultType(new Uri(expanded.Resultaattype))).Result;
            if (resultTypeItem != null)
            {
               expanded._expand.Resultaattype = resultTypeItem;
            }
         }
      }
      #endregion

      #region ListAsync
      public async Task<ResultaatListAsyncResponse> ListAsync(Guid caseGuid, Uri resultType, int? page)
      {
         var res = _zgwItemSvc.GetCase(caseGuid);
         string resultId = string.Empty;

         if (resultType != null)
         {
            // With no resultType filter, resultId stays empty. Otherwise the GUID from the URL is
            // converted to a trimmed string and passed to the list mapping.
            resultId = DornenoGlobal.ConvertNullAndTrim(Utility.GetUuidFromUrl(zgwUriDict["zaaktypenUrl"], resultType, "/resultaattypen/"));
         }

         return await Task.FromResult(res.ToResultaatListAsyncResponse(resultId, zgwUriDict)).ConfigureAwait(true);
      }
      #endregion
   }
}

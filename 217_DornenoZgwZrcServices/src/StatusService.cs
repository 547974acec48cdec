/*
 * Reads, updates and lists the status of cases held as case items, each operation fetching the
 * case by Guid through the item service and building its response with StatusMapper from that
 * case, App and zgwUriDict. An update resolves the status type id from its URL, finds the matching
 * entry among the case type's configured statuses and writes that status's description into the
 * field mapped to "status". When the chosen status has the highest sequence, the update also
 * closes the case. Expanded reads can attach the status type and the case information objects to
 * the mapped status.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.Zgw.Base;
using Dorneno.Zgw.Base.Services;
using Dorneno.EvdaBex.Ztc;
using Dorneno.Zgw.Base.Models;
using Dorneno.Zgw.Common;
using Dorneno.Zgw.Exceptions;
using Dorneno.Zgw.Zrc.Interfaces;
using Dorneno.Zgw.Zrc.Mappers;
using Dorneno.Zgw.Zrc.Services.Interface;
using System.Diagnostics;
using Status = Dorneno.Zgw.Zrc.Interfaces.Status;

namespace Dorneno.Zgw.Zrc.Services
{
    public class StatusService : BaseApiService, IStatusService
    {
        private IZgwItemService _zgwItemSvc;
        private IZaakinformatieobjectenService _zaakinformatieobjectenService;


        public StatusService(IZgwItemService itemSvc,IZaakinformatieobjectenService zaakinformatieobjectenService)
        {
            _zgwItemSvc = itemSvc;
            _zaakinformatieobjectenService = zaakinformatieobjectenService;
        }

        /// <summary>
        /// Passes one ServiceContext to the base and to both dependent services, so every lookup
        /// made on behalf of this service works against the same context.
        /// </summary>
        public override void InitServiceFromController(ServiceContext serviceContext)
        {
            base.InitServiceFromController(serviceContext);

            _zgwItemSvc.InitServiceFromController(serviceContext);
            _zaakinformatieobjectenService.InitServiceFromController(serviceContext);
        }

        public async Task<Status> UpdateAsync(Status statusBody)
        {
            // SECTION 1: Read and validate status type Guid from status body..
            if (statusBody == null)
            {
                // invalid task..
                throw new BadRequestException("Empty status body.");
            }                
            // Takes the Guid that follows "/statustypen/" under the configured zaaktypen root.
            // Guid.Empty means no id could be read, while a null or malformed Statustype makes the
            // Uri constructor throw before this check.
            var statusTypeId =  Utility.GetUuidFromUrl(zgwUriDict["zaaktypenUrl"], new Uri(statusBody.Statustype), "/statustypen/");
            if (statusTypeId == Guid.Empty)
            {
                // something went wrong..
                throw new BadRequestException("Status url with invalid id.");

            }

            // SECTION 2: Get case info..
            var caseGuid =  Utility.GetUuidFromUrl(zgwUriDict["zrcRootUri"], new Uri(statusBody.Zaak), "/zaken/");
            var caseFolder =  _zgwItemSvc.GetCase(caseGuid);

            // SECTION 3: Get status number,the status that was chosen in dorneno case and the last status number..
            var ztcInfo =  ZtcCommon.GetZtcCaseTypeInfo(caseFolder);
            // Compares the Guid's default hyphenated string with StatusId ignoring case, so an
            // upper-case StatusId still matches. If any level of the null-conditional chain is
            // missing, the result is null and the request fails with "Status not found".
            CaseTypeStatus status = ztcInfo?.CaseType?.CaseTypeStatusses?.Statusses?.Where(r => String.Compare(statusTypeId.ToString(), r.StatusId, true) == 0)?.FirstOrDefault();
            // The highest configured sequence marks the final status. For example, sequences 1, 2
            // and 3 give 3, so choosing the sequence-3 status closes the case.
            var lastStatusNr = ztcInfo?.CaseType?.CaseTypeStatusses?.Statusses?.Max(s => s.Sequence);

            if (status == null)
            {
                // something went wrong..
                throw new BadRequestException("Status not found");

            }
            var statusNr  = (int)status.Sequence;
            
            // SECTION 4: Get the description of the chosen status..
            var desc = MappersCommon.GetDornenoFieldFromFieldMap(caseFolder, "status");
            if (String.IsNullOrEmpty(desc))
            {
                // something went wrong..
                throw new MappingNotFoundException("status");
            }
            // if the then current status is equal to the last status, the case must be set to 'processed' 
            var isLastStatus = statusNr == lastStatusNr;
            if (isLastStatus)
            {
                // The result check runs before any field is changed, so a rejected closing request
                // leaves the case untouched.
                if (  ServiceCommon.IsCaseAtEmptyOrDefaultResult(caseFolder))
                {
                    throw new BadRequestException("The current request can not be processed because there is no Result set with the case and this request is trying to close the case by updating it with the last status.");
                }

                // add processed column with a '1' if the then current status is equal to the last status..
                caseFolder.ItemDataRow["PROCESSED"] = "1";
                // Set einddatum field also..
                MappersCommon.SetItemFieldForFieldMap(caseFolder, statusBody.DatumStatusGezet, "einddatum", false);

                // Set only on the closing path, before the commit below.
                caseFolder.DisableMathMacros = true;
            }

            // SECTION 5: Update description of status in the corresponding dorneno field..
            caseFolder.ItemDataRow[desc] = status.Description;
            // One commit persists PROCESSED, einddatum and the status description together. The
            // response is then mapped from this same case object.
            caseFolder.Commit();

            // The work is synchronous. Task.FromResult only wraps the mapped status, so the await
            // completes immediately.
            return await System.Threading.Tasks.Task.FromResult(StatusMapper.ToStatus(caseFolder, App, zgwUriDict, null)).ConfigureAwait(true);
        }


        public async Task<Status> ReadAsync(Guid guid)
        {
            // get case
            var caseFolder = _zgwItemSvc.GetCase(guid);
            // add correct status to result
            return await System.Threading.Tasks.Task.FromResult(StatusMapper.ToStatus(caseFolder, App, zgwUriDict, null)).ConfigureAwait(true);
        }

        /// <summary>
        /// Expand is a comma-separated list, trimmed and matched ignoring case. For example,
        /// "statustype, zaakinformatieobjecten" loads both. A trailing comma yields an empty
        /// element that is rejected as incorrect, and a null or empty expand returns the status
        /// with _expand unset.
        /// </summary>
        public async Task<StatusExpanded> ReadAsync(Guid uuid, string expand = null)
        {
            var caseFolder = _zgwItemSvc.GetCase(uuid);
            // add correct status to result
            var result = StatusMapper.ToStatus(caseFolder, App, zgwUriDict, null);

            if (!string.IsNullOrEmpty(expand))
            {
                var queryElements = expand.Split(',').Select(e => e.Trim()).ToArray();
                // Created once before the loop so that each loader can fill its own part of the
                // same embedded object.
                result._expand = new StatusEmbedded();

                foreach (var queryElement in queryElements)
                {
                    // Dotted paths such as "statustype.x" would ask for nested expansion, which is
                    // rejected.
                    if (queryElement.Contains('.'))
                    {
                        throw new BadRequestException($"Expand filter value: '{queryElement}' cannot be expanded further");
                    }
                    else if (String.Compare(queryElement, "statustype", true) == 0)
                    {
                        LoadStatusType(result);
                    }
                    else if (String.Compare(queryElement, "zaakinformatieobjecten", true) == 0)
                    {
                        LoadZaakInformatieObjectType(result);
                    }
                    else if (String.Compare(queryElement, "gezetdoor", true) == 0)
                    {
                        throw new BadRequestException("gezetdoor", "expand -> gezetdoor is not implemented on status entity", "not-supported");
                    }
                    else
                    {
                        throw new BadRequestException($"Expand filter value: '{queryElement}' is incorrect");
                    }
                }
            }
            
            return await System.Threading.Tasks.Task.FromResult(result).ConfigureAwait(true);
        }

        private void LoadStatusType(StatusExpanded expanded)
        {
            if(!string.IsNullOrEmpty(expanded.Statustype))
            {
                // Blocks on the asynchronous lookup through Task.Run and .Result, so any failure
                // surfaces as an AggregateException. A null result leaves the embedded status type
                // unset.
                var result = System.Threading.Tasks.Task.Run(async () =>
                {
                    return await _zgwItemSvc.GetStatusType(new Uri(expanded.Statustype));
                }).Result;

                if (result != null)
                {
                    expanded._expand.Statustype = result;
                }
            }
        }
        private void LoadZaakInformatieObjectType(StatusExpanded expanded)
        {
            if (expanded.Zaakinformatieobjecten != null && expanded.Zaakinformatieobjecten.Count > 0)
            {
                foreach (var zioUri in expanded.Zaakinformatieobjecten)
                {
                    // The URL parsing sits outside the try, so a URL that cannot be parsed fails
                    // the whole read.
                    Guid zioGuid = Utility.GetUuidFromUrl(zgwUriDict["zrcRootUri"], zioUri, @"/zaakinformatieobjecten/");
                    // Each object is fetched on its own. A failure is traced and skipped, so one
                    // unreadable object does not fail the expanded read, and that object is simply
                    // missing from the list.
                    try
                    {
                        var zio = _zaakinformatieobjectenService.ReadAsync(zioGuid).Result;
                        if (zio != null)
                        {
                            expanded._expand.Zaakinformatieobjecten.Add(zio);
                        }
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine($"Error while fetching zaakinformatieobject information for expand node.. {ex}");
                    }
                }
            }
        }
        /// <summary>
        /// Filtering by status type is optional. Without it, statusTypeString stays String.Empty
        /// and goes to the mapper as is.
        /// </summary>
        public async Task<StatusListAsyncResponse> ListAsync(Guid caseGuid, Uri statustype, int? page)
        {
            var caseFolder = _zgwItemSvc.GetCase(caseGuid);

            var statusTypeString = String.Empty;
            if (statustype != null)
            {
                var statusTypeId = Utility.GetUuidFromUrl(zgwUriDict["zaaktypenUrl"], statustype, "/statustypen/");
                // Turns the extracted Guid into the string that the mapper filters on.
                statusTypeString = DornenoGlobal.ConvertNullAndTrim(statusTypeId);
            }
            return await System.Threading.Tasks.Task.FromResult(StatusMapper.ToStatusListAsyncResponse(caseFolder, statusTypeString, App, zgwUriDict)).ConfigureAwait(true);
        }
    }
}

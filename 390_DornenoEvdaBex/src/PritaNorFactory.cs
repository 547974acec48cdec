/*
 * Creates the bulk job object for a bulk type name, then attaches the application and, when a
 * request key is given, the matching background request. Each known name maps to one job class,
 * two pairs of names share a class, and every other name gets a plain OPritaNor.
 */
using System;
using System.Diagnostics;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.EvdaBex
{
    public class PritaNorFactory : IPritaNorFactory
    {
        /// <summary>
        /// Maps a bulk type, in any case, to its job; an unknown type gets a plain OPritaNor. A
        /// null type throws inside the try and returns null.
        /// </summary>
        public IPritaNor GetBulkActionFromType(string sBulkType, App app, string sBgRequestKey)
        {
            IPritaNor bulkAction = null;
            try
            {
                // ToUpperInvariant makes the match case-insensitive and independent of the current
                // culture, so createdelivery and CreateDelivery pick the same job.
                switch(sBulkType.ToUpperInvariant())
                {
                    case "CREATEDELIVERY":
                        bulkAction = new OPritaNorCreateDelivery();
                        break;
                    case "SENDHTMLMAILING":
                        bulkAction = new OPritaNorSendHtmlMailing();
                        break;
                    case "PRINTRECORDS":
                        bulkAction = new OPritaNorPrintRecords();
                        break;
                    case "HANDLEOWNACTIVITIES":
                    // Both activity names create the same job class, and the name itself is not
                    // passed to it here.
                    case "HANDLEALLACTIVITIES":
                        bulkAction = new OPritaNorHandleActivities();
                        break;
                    case "HANDLEIMMEDIATELY":
                        bulkAction = new OPritaNorHandleImmediately();
                        break;
                    case "LINKCATCHWORDS":
                    // Linking and unlinking catchwords also share one job class.
                    case "UNLINKCATCHWORDS":
                        bulkAction = new OPritaNorLinkUnlinkCatchwords();
                        break;
                    case "LINKITEMS":
                        bulkAction = new OPritaNorItemLink();
                        break;
                    case "SIGNDIGITALLY":
                        bulkAction = new OPritaNorSignRecords();
                        break;
                    case "MODIFYRECORDS":
                        bulkAction = new OPritaNorModifyItems();
                        break;
                    case "COPYMOVERECORDS":
                        bulkAction = new OPritaNorCopyAndMoveItems();
                        break;
                    case "DELETERECORDS":
                        bulkAction = new OPritaNorDeleteItems();
                        break;
                    case "EMAILRECORDS":
                        bulkAction = new OPritaNorSendEmailItems();
                        break;
                    case "LINKMAILINGCODES":
                        bulkAction = new OPritaNorLinkMailAndDocCodeItems();
                        break;
                    case "MERGEFILESFROMCASEOVERVIEW":
                        bulkAction = new OPritaNorMergeFilesFromCaseOverview();
                        break;
                    case "ASSIGNACTIONSTOUSERFROMUSERROLE":
                        bulkAction = new OPritaNorAssignTaskToUserFromUserRole();
                        break;
                    default:
                        bulkAction = new OPritaNor();
                        break;
                }

                if (bulkAction != null)
                {
                    // The application is set before the request lookup below.
                    bulkAction.Application = app;
                    if (!string.IsNullOrEmpty(sBgRequestKey))
                    {
                        // The background request is loaded from the key, and its own ProgressData
                        // is then passed to BgRequest.SetProgressData under the same key.
                        bulkAction.BgRequest = BgRequest.FromKey(app, sBgRequestKey);
                        BgRequest.SetProgressData(app, sBgRequestKey, bulkAction.BgRequest.ProgressData);
                    }
                }
            }
            catch(Exception ex)
            {
                Trace.WriteLine(ex);
                // Any failure, including one in the request lookup, discards the partly set up
                // job, and the method returns null.
                bulkAction = null;
            }
            return bulkAction;
        }
    }
}

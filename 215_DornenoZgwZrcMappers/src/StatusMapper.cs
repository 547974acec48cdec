/*
 * Builds the ZGW status record for a case folder, and a one-item list response holding it.
 * ToStatus matches the folder's "status" field to a case type status by description, checks it
 * against an optional status type id, and builds the record URLs. The date the status was set
 * comes from the newest titled workflow link if its title equals the current status. Otherwise it
 * comes from the latest matching status change in the audit history.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.EvdaBex.Ztc;
using Dorneno.GaltaNia;
using Dorneno.Zgw.Common;
using Dorneno.Zgw.Exceptions;
using Dorneno.Zgw.Zrc.Interfaces;
using Status = Dorneno.Zgw.Zrc.Interfaces.Status;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;

namespace Dorneno.Zgw.Zrc.Mappers
{
    public static class StatusMapper
    {
        /// <summary>
        /// Column name used both to filter workflow links and to read each link's title.
        /// </summary>
        private const string TITLE = "TITLE";

        public static Status ToStatus(this IGaltaNiaFolder galtaNia, App app, Dictionary<string, string> zgwUriDict, string statusZtcId = null)
        {
            Guid itemGuid = new Guid(galtaNia.ItemKey);
            string currentStatus = MappersCommon.GetStringDornenoFieldValueFromFieldMap(galtaNia, "status");
            // The match ignores case. A null anywhere in the case type chain leaves status null
            // and leads to the BadRequestException.
            CaseTypeStatus status = ZtcCommon.GetZtcCaseTypeInfo(galtaNia)?.CaseType?.CaseTypeStatusses?.Statusses?.FirstOrDefault(r => string.Compare(currentStatus, r.Description, true) == 0);

            if (status == null)
                throw new BadRequestException("Status not found");
            // When a status type id is passed, it must equal the matched StatusId, ignoring case,
            // or the request is rejected.
            if (!string.IsNullOrEmpty(statusZtcId) && string.Compare(status.StatusId, statusZtcId, true) != 0)
                throw new BadRequestException("Status not found for case with passed Status Catalog API");

            Status result = new Status
            {
                Url = Utility.BuildEntityUrl(zgwUriDict["zrcRootUri"], itemGuid, "statussen"),
                Uuid = new Guid(galtaNia.ItemKey),
                Zaak = DornenoGlobal.ConvertNullAndTrim(Utility.BuildEntityUrl(zgwUriDict["zrcRootUri"], itemGuid, "zaken")),
                Statustype = DornenoGlobal.ConvertNullAndTrim(Utility.BuildEntityUrl(zgwUriDict["zaaktypenUrl"], new Guid(status.StatusId), "statustypen"))
            };

            SetDatumStatusGezet(result, galtaNia, currentStatus);

            return result;
        }

        private static void SetDatumStatusGezet(Status status, IGaltaNiaFolder galtaNia, string currentStatus)
        {
            string relType = galtaNia.Application.Item.GetRelType("FOLDER", "WORKFLOWINSTANCE");
            string[] workflowItemKeys = galtaNia.GetRelItemKeys("WORKFLOWINSTANCE", relType, true);

            if (workflowItemKeys != null && workflowItemKeys.Any())
            {
                // Only the first related workflow instance key is used.
                IGaltaNiaWFInstance caseWorkflowInstance = (IGaltaNiaWFInstance)GaltaNia.GaltaNia.GetIGaltaNiaFromKey(DornenoGlobal.ConvertNullAndTrim(workflowItemKeys[0]),
                    galtaNia.Application, "WORKFLOWINSTANCE");
                // Links are sorted by IT_SEQUENCE descending and untitled ones filtered out, so
                // row 0 below is the highest-sequence titled link.
                caseWorkflowInstance.OrderBy = "IT_SEQUENCE DESC";
                caseWorkflowInstance.Filter.AddFilter(TITLE, "IS NOT NULL");
                DataRowCollection workflowRows = caseWorkflowInstance.GetVisibleWorkflowLinkInstances(false).Tables[0].Rows;
                DataRow workflowInfo = workflowRows.Count > 0 ? workflowRows[0] : null;

                // The link's creation date is used only when its title equals the current status,
                // ignoring case. Otherwise the audit history is searched.
                if (workflowInfo != null && string.Compare(DornenoGlobal.ConvertNullAndTrim(workflowInfo[TITLE]), currentStatus, true) == 0)
                    status.DatumStatusGezet = new DateTimeOffset(DornenoGlobal.ConvertNullToDate(workflowInfo[RolMapper.Creatiedatum]));
                else
                    status.DatumStatusGezet = GetDatumStatusGezetFromAuditHistory(galtaNia, currentStatus);
            }
            else
                status.DatumStatusGezet = GetDatumStatusGezetFromAuditHistory(galtaNia, currentStatus);
        }

        /// <summary>
        /// Returns DateTimeOffset.MinValue when no matching audit record is found.
        /// </summary>
        private static DateTimeOffset GetDatumStatusGezetFromAuditHistory(IGaltaNiaFolder galtaNia, string currentStatus)
        {
            DateTimeOffset datumStatusGezet = DateTimeOffset.MinValue;

            try
            {
                string statusField = MappersCommon.GetDornenoFieldFromFieldMap(galtaNia, "status");
                XmlDocument auditInfo = galtaNia.Application.Audit.GetItemAuditDataFolderTab(galtaNia.ItemKey);

                if (auditInfo == null)
                    throw new Exception("Unable to fetch DatumStatusGezet for item with key : '" + galtaNia.ItemKey + "' since Audit Info is not present / Audit is disabled");

                StringReader stringReader = new StringReader(auditInfo.InnerXml);
                DataSet dataset = new DataSet();
                dataset.ReadXml(stringReader);

                if (dataset != null)
                {
                    // Rows are walked in table order with no break, so the last matching record
                    // overwrites earlier ones.
                    DataRowCollection rows = dataset.Tables["AUDIT_RECORD"].Rows;

                    foreach (DataRow row in rows)
                    {
                        string changes = DornenoGlobal.ConvertNullAndTrim(row["CHANGES"]);

                        if (string.Compare(DornenoGlobal.ConvertNullAndTrim(row["AUDIT_TYPE"]), "AUDIT_MODIFY") == 0 && changes.Length > 0 && changes.IndexOf(statusField) >= 0)
                        {
                            // CHANGES holds entries separated by '\x01'. The first entry
                            // containing the status field name is split into name and value.
                            string[] values = GetFieldValuePair(
                                changes.Split('\x01')
                                    .Where(s => s.IndexOf(statusField) >= 0)
                                    .FirstOrDefault()
                                );

                            // Both checks ignore case. For example, the entry "FLD = Open" gives
                            // ["FLD", "Open"] and sets the date when the field is FLD and the
                            // current status is "open".
                            if (string.Compare(values[1], currentStatus, true) == 0 && string.Compare(values[0], statusField, true) == 0)
                                datumStatusGezet = new DateTimeOffset(DornenoGlobal.ConvertNullToDate(row["DATE_TIME"]));
                        }
                    }
                }
                else
                    throw new Exception("Some error occured while fetching DatumStatusGezet for item with key : '" + galtaNia.ItemKey + "' from Audit history.");
            }
            catch (Exception ex)
            {
                // Any exception is written to Trace and swallowed, for example missing audit data,
                // a missing AUDIT_RECORD table, or a null pair indexed above. The date found up to
                // that point, MinValue if none, is returned.
                Trace.WriteLine(ex, "ERROR");
            }

            return datumStatusGezet;
        }

        /// <summary>
        /// Splits at the first '=' and trims the inner sides, so "A = x=y" gives ["A", "x=y"]. Null
        /// or empty input, a missing '=', or an '=' at position 0 gives null.
        /// </summary>
        private static string[] GetFieldValuePair(string sChange)
        {
            if (!string.IsNullOrEmpty(sChange))
            {
                int findEqual = sChange.IndexOf('=');
                if (findEqual > 0)
                {
                    return new string[] { sChange.Substring(0, findEqual).TrimEnd(), sChange.Substring(findEqual + 1).TrimStart() };
                }
            }
            return null;
        }

        /// <summary>
        /// The list always holds exactly one status. Exceptions from ToStatus propagate instead of
        /// yielding an empty list.
        /// </summary>
        public static StatusListAsyncResponse ToStatusListAsyncResponse(this IGaltaNiaFolder galtaNia,
            string statusZtcId, App app, Dictionary<string, string> zgwUriDict)
        {
            StatusListAsyncResponse result = new StatusListAsyncResponse();
            result.Results = new List<Status>();
            result.Results.Add(galtaNia.ToStatus(app, zgwUriDict, statusZtcId));
            result.Count = 1;

            return result;
        }
    }
}

/*
 * Handles computer-action calls that either move a case folder to a new status or process its
 * final result. Each entry point finds the case in one of two ways: it reuses the folder stored by
 * SetWorkflowContext when the keys match, or it loads the folder by key. It then reads the case
 * type XML from the workflow link instance or the folder. A status or result id missing from that
 * XML is fetched from a remote catalog service, cached in HttpRuntime.Cache and in a global memo.
 * Result processing sets a reaction deadline from decision dates, creates follow-up cases, writes
 * table-level fields and commits or closes the case. ProcessResult sets m_bIncludeResultRemarks
 * before notifying, and SendHtmlEmail reads it.
 */
using Dorneno.Ztc.ComputerActions.ZtcService;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Security.Permissions;
using System.ServiceModel;
using System.Web;
using System.Xml;
using System.Xml.Linq;
using GaltaNiaHtmlTemplate = Dorneno.GaltaNias.OGaltaNiaHtmlTemplate;
using GaltaNiaTable = Dorneno.GaltaNias.OGaltaNiaTable;

namespace Dorneno.Ztc.ComputerActions
{
    public partial class ZtcComputerAction : IZtcComputerAction
    {
        #region private members
        /// <summary>
        /// Application object that every lookup, mapping dataset, config read and data connection
        /// goes through. The parameterless constructor leaves it null, and both entry points then
        /// stop early with a message or false.
        /// </summary>
        private App m_App;
        
        private const string STATUSFIELD = "TITLE";
        /// <summary>
        /// Case data-row column that ProcessResult fills with the computed reaction deadline when
        /// the result carries a positive reaction term.
        /// </summary>
        private const string OBJECTIONFIELD = "DATE3";

        //Workflow context
        private IGaltaNiaFolder m_itCaseItem;
        /// <summary>
        /// Link instance stored together with m_itCaseItem by SetWorkflowContext.
        /// WorkflowContextIsCorrect compares its ItemKey with the key passed in a call, and
        /// GetCaseTypeXml reads the case type XML from it.
        /// </summary>
        private IGaltaNiaWFLinkInstance m_itWorkflowLinkInstanceItem;
        /// <summary>
        /// True only when SetWorkflowContext received both a folder and a link instance.
        /// WorkflowContextIsCorrect tests it first, so the two fields above are never dereferenced
        /// while null.
        /// </summary>
        private bool m_bMainItemContextIsInvoked = false;

        #endregion

        #region Constants
        private const string FIRSTSTATUSNOTIFICATIONFIELD = "BOL1";
        private const string STATUSNOTIFICATIONFIELD = "BOL6";
        private const string PREVIOUSWFLINKINSTANCEKEYFIELD = "TEXT8";

        #endregion

        #region construction
        /// <summary>
        /// Stores the application used for all item lookups and configuration reads.
        /// </summary>
        public ZtcComputerAction(App app)
        {
            m_App = app;
        }

        /// <summary>
        /// Leaves m_App null. DornenoApp must be assigned before calling the entry points,
        /// otherwise they only trace and return their failure value.
        /// </summary>
        public ZtcComputerAction()
        {

        }

        #endregion


        #region public properties


        public App DornenoApp
        {
            get
            {
                return m_App;
            }
            set
            {
                m_App = value;
            }
        }
        /// <summary>
        /// Writes one trace line of the form "Computer action received: Name(p1, p2, ...)". For
        /// example, ("ProcessResult", "a", "b") gives "...ProcessResult(a, b)". The catch keeps
        /// tracing from ever failing the web call.
        /// </summary>
        private void TraceWebServiceCall(String sFunctionName, params String[] sParams)
        {
            try
            {
                Trace.WriteLine("Computer action received: " + sFunctionName + "(" + String.Join(", ", sParams) + ")");
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Returns an empty string on success, and also when the status is found nowhere or an
        /// exception is traced. A message is returned when the case or the application is missing.
        /// The caller has to tell the empty cases apart from the trace output.
        /// </summary>
        public String UpdateStatusAndSendNotification(String sSourceKey, String sStatusId, String sNotificationCaseDocumentBookKey, String sComputerActionLinkInstanceKey)
        {
            TraceWebServiceCall("UpdateStatusAndSendNotification", sSourceKey, sStatusId, sNotificationCaseDocumentBookKey, sComputerActionLinkInstanceKey);
            String sReturnValue = String.Empty;

            try
            {
                if (this.DornenoApp != null)
                {
                    Trace.WriteLine("App exists");
                    IGaltaNiaFolder itCaseSource;

                    // When the host already passed this case and link instance, the in-memory
                    // folder from SetWorkflowContext is used instead of reloading it by key.
                    if (WorkflowContextIsCorrect(sSourceKey, sComputerActionLinkInstanceKey))
                    {
                        itCaseSource = m_itCaseItem;
                    }
                    else
                    {
                        // The lookup is cast with as, so an item that is not a folder becomes null
                        // and produces the "Source item not found" message below.
                        itCaseSource = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sSourceKey, this.DornenoApp, "FOLDER") as IGaltaNiaFolder;
                    }


                    if (itCaseSource != null && itCaseSource.Exists)
                    {
                        Trace.WriteLine("Case exists");
                        IGaltaNiaFolder itCaseItem = itCaseSource as IGaltaNiaFolder;

                        XmlNode xnCaseType = GetCaseTypeXml(itCaseItem);
                        // Status ids are matched exactly (ordinal, case-sensitive) against the Id
                        // attribute of Statusses/Status nodes. A missing case type XML skips the
                        // search and goes straight to the web fallback.
                        XmlNode xnStatus = xnCaseType == null ? null : SelectNodeById(xnCaseType, "Statusses/Status", sStatusId);
                        Boolean bIsLatestStatus = false;
                        Boolean bIsFirstStatus = false;

                        // Check if status exists, otherwise fetch status from web (if we can)
                        if (xnStatus == null)
                        {
                            // Web lookup uses the cache first, then the memo, then the service. A
                            // status found only this way is never treated as the latest status.
                            xnStatus = GetStatusFromWeb(sStatusId);
                            if (xnStatus == null)
                            {
                                // Nothing is updated or sent when the status cannot be resolved
                                // locally or remotely.
                                return string.Empty;
                            }
                            // We are sure this is not the last status, because we could not find it in the Dorneno result table
                            bIsLatestStatus = false;
                        }
                        else
                        {
                            // Status exists in Dorneno. Find out if we have to update the Dorneno case MainItem fields later on
                            XmlNode xnLastStatus = xnCaseType.SelectSingleNode("Statusses/Status[last()]");
                            // Reference comparison works because both nodes come from the same
                            // parsed case type document. For example, with statuses A, B and C and
                            // sStatusId equal to C's Id, the flag becomes true.
                            bIsLatestStatus = xnStatus == xnLastStatus;
                        }

                        // A status fetched from the web belongs to a separate XmlDocument, so it
                        // never equals a node of xnCaseType and the flag stays false. A null case
                        // type also gives false.
                        bIsFirstStatus = xnCaseType != null && (xnStatus == xnCaseType.SelectSingleNode("Statusses/Status[1]"));

                        // Everything is ready; update status id in case and send email to initiator
                        sReturnValue = UpdateStatusAndSendNotificationInternal(itCaseItem, xnStatus, sNotificationCaseDocumentBookKey, bIsLatestStatus, true,
                                                                                sComputerActionLinkInstanceKey, string.Empty, bIsFirstStatus);
                    }
                    else
                    {
                        sReturnValue = string.Format("Source item not found in Dorneno using source item key: {0}", sSourceKey);
                        Trace.WriteLine(sReturnValue);
                    }
                }
                else
                {
                    sReturnValue = "No DornenoApp object generated.";
                    Trace.WriteLine(sReturnValue);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }

            return sReturnValue;
        }

        /// <summary>
        /// Copies the text of the first note of type ntResult into the folder's CaseResultRemarks.
        /// Nothing changes when the item is not a folder or has no such note.
        /// </summary>
        private void SetResultRemarksForCase(IGaltaNia diCase)
        {
            try
            {
                if (diCase != null && diCase is IGaltaNiaFolder)
                {
                    //Get the right noteentry
                    var noteResultEntry = diCase.ItemNotes.Where(n => n.NoteType == Note.enNoteType.ntResult).FirstOrDefault();
                    if (noteResultEntry != null)
                    {
                        (diCase as IGaltaNiaFolder).CaseResultRemarks = noteResultEntry.Text;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Returns true only when the case is found and every step completes without an exception.
        /// Each failure is traced and ends with false. The steps run in a fixed order: notify with
        /// the last status, set the deadline, create follow-ups, write table fields, then mark as
        /// processed or commit.
        /// </summary>
        public Boolean ProcessResult(String sSourceItemKey, String sResultId, String sResultTableItemKey, String sOutgoingCaseDocumentBookKey, String sComputerActionLinkInstanceKey)
        {
            TraceWebServiceCall("ProcessResult", sSourceItemKey, sResultId, sResultTableItemKey, sOutgoingCaseDocumentBookKey, sComputerActionLinkInstanceKey);
            Boolean bReturnValue = false;

            try
            {                              
                if (this.DornenoApp != null)
                {
                    IGaltaNiaFolder itCaseSource;

                    if (WorkflowContextIsCorrect(sSourceItemKey, sComputerActionLinkInstanceKey))
                    {
                        itCaseSource = m_itCaseItem;
                    }
                    else
                    {
                        itCaseSource = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sSourceItemKey, this.DornenoApp, "FOLDER") as IGaltaNiaFolder;
                    }

                    if (itCaseSource != null && itCaseSource.Exists)
                    {
                        XmlNode xnCaseType = GetCaseTypeXml(itCaseSource);
                        // The case type's VersionId is the key used later to map decision ids and
                        // follow-up case types through the mapping dataset.
                        var sCaseTypeVersionGuid = Dorneno.EvdaBex.DornenoGlobal.GetAttributeValue(ref xnCaseType, "VersionId");

                        XmlNode xnLastStatus;
                        // Fills xnLastStatus as a side effect. If no result is found anywhere, the
                        // SelectNodes call that follows throws, and the catch makes the method
                        // return false.
                        XmlNode xnResult = GetResultXml(sResultId, sResultTableItemKey, xnCaseType, out xnLastStatus);

                        XmlNodeList xnlResultDecisions = xnResult.SelectNodes("CaseTypeDecisions/CaseTypeDecision/Decision");
                        // Smallest positive ReactionTerm among the result's decisions, or 0 when
                        // none has one. A value of 0 skips the deadline step below.
                        int iResultReactionTerm = FindReactionTerm(xnlResultDecisions);

                        // Must be set before the notification call so that SendHtmlEmail attaches
                        // the case result remarks to the mail.
                        m_bIncludeResultRemarks = true;

                        // A processed result means the case reaches its final status, so the last
                        // status node is passed with the latest flag set to true.
                        UpdateStatusAndSendNotificationInternal(itCaseSource, xnLastStatus, sOutgoingCaseDocumentBookKey, true, false, sComputerActionLinkInstanceKey,
                                            GetAttributeValue(xnResult.Attributes, "Description"), false);
                        Trace.WriteLine(string.Format("Case [{0}] Status and notification processed", sSourceItemKey));

                        //Check for decisions and reaction terms
                        //Find lowest id reactionterm in result
                        if (iResultReactionTerm > 0)
                        {
                            // Base date comes from the DATE2 field of the linked decisions, or
                            // today when none applies.
                            DateTime dtShortestDecisionReactionTerm = GetLowestDecisionReactionTerm(itCaseSource, xnlResultDecisions, sCaseTypeVersionGuid);
                          
                            // Add reactionterm to shortest decision reactionterm
                            itCaseSource.ItemDataRow[OBJECTIONFIELD] = dtShortestDecisionReactionTerm.AddDays(iResultReactionTerm);
                            Trace.WriteLine(string.Format("Case [{0}] RetentionSource set to {1}", sSourceItemKey, itCaseSource.ItemDataRow[OBJECTIONFIELD].ConvertNullAndTrim()));
                        }

                        // Follow-up creation runs before the case is marked as processed or
                        // committed below.
                        ProcessFollowUpResultCases(itCaseSource, xnResult, sCaseTypeVersionGuid);
                      
                        if (!String.IsNullOrEmpty(sResultTableItemKey))
                        {
                            // The first-level table field on the case is named DFUNCTION on the MS
                            // SQL provider and FUNCTION on any other provider.
                            UpdateMainItemFromTableValueKey(itCaseSource, sResultTableItemKey, this.DornenoApp.DataConn.DbType == Dorneno.DornenoApp.Db.DbProvider.DbProviderMsSql ? "DFUNCTION" : "FUNCTION");
                        }

                        // The case is set as processed only when it is not processed yet and has
                        // no active workflow links. In every other situation the changes are just
                        // committed.
                        if (!itCaseSource.IsProcessed && !this.m_App.WorkFlow.HasActiveWorkflowLinks(itCaseSource.ItemKey, true))
                        {
                            itCaseSource.SetItemAsProcessed();
                        }
                        else
                        {
                            itCaseSource.Commit();
                        }

                        // Math macros are recalculated only when the case type's PhysicalFolder
                        // attribute is exactly "1".
                        if (string.Compare(Dorneno.EvdaBex.DornenoGlobal.GetAttributeValue(ref xnCaseType, "PhysicalFolder"), "1") == 0)
                        {
                            itCaseSource.RecalcAndCommitMathMacros(false);
                        }


                        return true;
                    }
                    else
                    {
                        Trace.WriteLine(string.Format("Source item not found in Dorneno using source item key: {0}", sSourceItemKey));
                    }
                }
                else
                {
                    Trace.WriteLine("No DornenoApp object generated");
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }

            // Stays false on every path except the success return above.
            return bReturnValue;
        }

        /// <summary>
        /// Tries the sources in order. First the Results/Result node whose Id matches; then the
        /// only result when the case type has exactly one; then the XML stored on the result table
        /// value item; then the web service. xnLastStatus is taken from the case type and only the
        /// web step can replace it.
        /// </summary>
        private XmlNode GetResultXml(string sResultId, string sResultTableItemKey, XmlNode xnCaseType, out XmlNode xnLastStatus)
        {
            XmlNode xnResult = null;
            if (xnResult == null)
            {
                // First try to find result based on result id 
                xnResult = xnCaseType == null ? null : SelectNodeById(xnCaseType, "Results/Result", sResultId);
            }

            xnLastStatus = xnCaseType == null ? null : xnCaseType.SelectSingleNode("Statusses/Status[last()]");

            // Casetype has exactly one result. Apparently we are dealing with a case created with an older version of the casetype, where valueid is different from the casetype
            // xml valueid (zki-203885)
            if (xnResult == null && xnCaseType != null)
            {
                XmlNodeList xnlAllResults = xnCaseType.SelectNodes("Results/Result");
                if (xnlAllResults != null && xnlAllResults.Count == 1)
                {
                    xnResult = xnlAllResults[0];
                }
            }

            if (xnResult == null && !String.IsNullOrEmpty(sResultTableItemKey))
            {
                // Try to get the result from the stored xml of the table value.
                IGaltaNia itResultValue = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sResultTableItemKey, m_App);
                // The table value's XmlData is parsed as a whole and its root element becomes the
                // result. Malformed XML throws here, and the exception reaches the caller's catch.
                if (itResultValue != null && !String.IsNullOrEmpty(itResultValue.XmlData))
                {
                    var resultxml = new XmlDocument();
                    resultxml.LoadXml(itResultValue.XmlData);
                    xnResult = resultxml.DocumentElement;
                }
            }

            // Result not found in Dorneno. Maybe case was created while offline. Fetch from web service
            if (xnResult == null)
            {
                // Passing xnLastStatus by ref lets a successful web fetch replace it. On failure
                // it keeps the case type's last status, which may be null.
                xnResult = GetResultAndLastStatusFromWeb(sResultId, ref xnLastStatus);
            }
            return xnResult;
        }


        /// <summary>
        /// For each CaseTypeRelationResult of the result, it computes a start date, creates a new
        /// folder in the related case type's book, copies the source's main fields, commits the
        /// folder and links it to the source with FOLDERFOLD. At most one follow-up per book key is
        /// created in a call, and any exception stops the remaining relations.
        /// </summary>
        private void ProcessFollowUpResultCases(IGaltaNia diSourceItem, XmlNode xnResult, String sCaseTypeVersionId = "")
        {
            try
            {
                if (diSourceItem != null && xnResult != null)
                {
                    Trace.WriteLine("Process follow up reseult for " + diSourceItem.ItemKey);
                    XmlNodeList xnlResultCaseTypeRelationResults = xnResult.SelectNodes("CaseTypeRelationResults/CaseTypeRelationResult");
                    // An empty list is only traced, and the loop below then runs zero times.
                    if (xnlResultCaseTypeRelationResults == null || xnlResultCaseTypeRelationResults.Count == 0)
                    {
                        Trace.WriteLine("No casetype relations found for casetype version " + sCaseTypeVersionId);
                        // Follow up cases may also be new cases without defined relation in setup.
                    }

                    List<String> lsFollowupBookKeys = new List<String>();
                    //AntwoordKeywords: CaseTypeRelationResults/CaseTypeRelationResult
                    //AntwoordKeyword: CaseTypeRelationResults/CaseTypeRelationResult/CaseTypeRelationResult@PostponeDate
                    //AntwoordKeyword: CaseTypeRelationResults/CaseTypeRelationResult/CaseTypeRelationResult@PostponeDays
                    //AntwoordKeyword: CaseTypeRelationResults/CaseTypeRelationResult/CaseTypeRelationResult@PropertyId

                    foreach (XmlNode xnCaseTypeRelationResult in xnlResultCaseTypeRelationResults)
                    {
                        // Three start-date inputs are read from each relation: a day count, a
                        // fixed date and a property id that can point at a date field on the
                        // source case.
                        Int32 postPoneDays = DornenoGlobal.ConvertNullToInt32(GetAttributeValue(xnCaseTypeRelationResult.Attributes, "PostponeDays"));
                        DateTime postPoneDate = DornenoGlobal.StringToDate(DornenoGlobal.ConvertNullAndTrim(GetAttributeValue(xnCaseTypeRelationResult.Attributes, "PostponeDate")));
                        String sPropertyID = DornenoGlobal.ConvertNullAndTrim(GetAttributeValue(xnCaseTypeRelationResult.Attributes, "PropertyId"));
                        String sDBField = String.Empty;

                        // Lets check inside the mapping what DB field the selected property id maps to, and if it's a date field then we are going to use
                        // that field to calculate the follow-up date. This field should only be present in the current case, as this is the origin.
                        if (!String.IsNullOrWhiteSpace(sPropertyID) && !String.IsNullOrWhiteSpace(sCaseTypeVersionId))
                        {
                            // Maps the property id through the case type version to a column of
                            // the source case. That column's date becomes the follow-up start date
                            // when no fixed date is given.
                            sDBField = this.DornenoApp.Item.GetD5MappedRetentionSourceField(sCaseTypeVersionId, String.Empty, sPropertyID);
                        }
                        Trace.WriteLine(String.Format("Processing relation with postpone days {0}, postpone date {1}, property id {2}, date field {3}", postPoneDays.ToString(), postPoneDate.ToString(), sPropertyID, sDBField));



                        // A relation is processed only when at least one start-date input is
                        // usable.
                        if (postPoneDays >= 0 || postPoneDate != DateTime.MinValue || sDBField.Length > 0)
                        {
                            // A relation result without a CaseTypeRelation child throws on this
                            // line, and the catch ends processing of all later relations.
                            String sRelatedCaseTypeId = GetAttributeValue(xnCaseTypeRelationResult.SelectSingleNode("CaseTypeRelation").Attributes, "RelatedCaseTypeVersionId");
                            String sCaseTypeDeletedOn = GetAttributeValue(xnCaseTypeRelationResult.SelectSingleNode("CaseTypeRelation").Attributes, "DeletedOn");

                            // Relations whose DeletedOn attribute is filled are skipped even when
                            // a related version id is present.
                            if (sRelatedCaseTypeId.Length > 0 && String.IsNullOrEmpty(sCaseTypeDeletedOn))
                            {
                                String sFollowup_bookkey = GetCaseTypeBookKeyFromZtcId(sRelatedCaseTypeId);
                                Trace.WriteLine("Follow up casetype id " + sRelatedCaseTypeId + " book key " + sFollowup_bookkey);
                                // lsFollowupBookKeys uses an ordinal Contains check, so a second
                                // relation to the same book key within this call creates no new
                                // case.
                                if (sFollowup_bookkey.Length > 0 && !lsFollowupBookKeys.Contains(sFollowup_bookkey))
                                {
                                    // The date source is chosen in order: a fixed PostponeDate
                                    // first, then the mapped date field, then today plus
                                    // PostponeDays. For example, with only PostponeDays 30, the
                                    // start is 30 days from today.
                                    if (postPoneDate != DateTime.MinValue)
                                    {
                                        // perhaps the day and month are set but the year is missing, current year is used to check post date!
                                        postPoneDate = GetFollowupCaseStartDate(postPoneDate.Day, postPoneDate.Month);
                                    }
                                    else if (sDBField.Length > 0)
                                    {
                                        postPoneDate = DornenoDate.StringToDate(diSourceItem.ItemDataRow[sDBField].ConvertNullAndTrim());
                                        // Make sure the date doesn't start in the past
                                        if (postPoneDate.Date < DateTime.Now.Date) postPoneDate = DateTime.Now.Date;
                                    }
                                    else
                                    {
                                        postPoneDate = DateTime.Today.AddDays(postPoneDays);
                                    }

                                    // Application must be set on the new folder before NewItem,
                                    // because NewItem creates the item within that application.
                                    var diFolder = GaltaNia.GaltaNia.GetIGaltaNiaFromType("FOLDER") as IGaltaNiaFolder;
                                    ((IGaltaNia)diFolder).Application = this.DornenoApp;
                                    if (((IGaltaNia)diFolder).NewItem(sFollowup_bookkey, "FOLDER"))
                                    {
                                        // The book key is recorded only after NewItem succeeds, so
                                        // a later relation with the same book key may retry after
                                        // a failure.
                                        lsFollowupBookKeys.Add(sFollowup_bookkey);
                                        Trace.WriteLine(((IGaltaNia)diFolder).ItemKey + " created as follow up case");

                                        m_App.Item.CopyMainCaseFieldsToSubcase(diFolder, diSourceItem);
                                        // DOCUMENT_DATE is written after the field copy, so the
                                        // computed start date is the value left in that column.
                                        diFolder.ItemDataRow["DOCUMENT_DATE"] = postPoneDate;


                                        //Commit the folder
                                        diFolder.Commit();

                                        //Link it with source
                                        diSourceItem.LinkItemByKey(((IGaltaNia)diFolder).ItemKey, "FOLDERFOLD", false);
                                    }
                                    else
                                    {
                                        Trace.WriteLine("New Item failed for follow up");
                                    }
                                }
                                else
                                {
                                    Trace.WriteLine("Follow up book key is empty");
                                }
                            }
                            else if (String.IsNullOrEmpty(sRelatedCaseTypeId) && String.IsNullOrEmpty(sCaseTypeDeletedOn))
                            {
                                Trace.WriteLine("Follow up casetype id is empty");
                            }
                            else
                            {
                                Trace.WriteLine("Follow up casetype relation is deleted. Follow up casetype id: " + sRelatedCaseTypeId + 
                                    " and deleted on: " + sCaseTypeDeletedOn);
                            }
                        }
                    }

                }
                else
                {
                    Trace.WriteLine("No source item or result provided");
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Returns the next occurrence of the given day and month, today included. For example,
        /// with today at day 10 of month 3: (15, 3) and (1, 4) give this year, while (5, 3) and
        /// (20, 2) give next year. A day that does not exist in that month throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static DateTime GetFollowupCaseStartDate(Int32 iDay, Int32 iMonth)
        {
            DateTime dtNow = DateTime.Now;
            if ((iDay >= dtNow.Day && iMonth == dtNow.Month) || iMonth > dtNow.Month)
            {
                // current date is smaller or we are currently in the month
                return new DateTime(dtNow.Year, iMonth, iDay);
            }
            else
            {
                return new DateTime(dtNow.AddYears(1).Year, iMonth, iDay);
            }
        }

        /// <summary>
        /// Finds the base date for the reaction deadline and defaults to today. It uses the
        /// decisions linked to the case through FOLDERCDECISION. Any exception, such as a missing
        /// Id or ReactionTerm attribute or a duplicate Id, is traced and today is returned.
        /// </summary>
        private DateTime GetLowestDecisionReactionTerm(IGaltaNia diSourceItem, XmlNodeList xnlResultDecisions, string sCaseTypeVersionId)
        {
            DateTime dtReturn = DateTime.Today;
            try
            {
                if (diSourceItem != null && xnlResultDecisions != null && sCaseTypeVersionId != null)
                {

                    //First we need the decisions from this case
                    String[] arrDecisions = diSourceItem.GetRelItemKeys("CDECISION", "FOLDERCDECISION", true);
                    // With no linked decisions, today is the base date.
                    if (arrDecisions == null)
                    {
                        return DateTime.Today;
                    }
                    // With several linked decisions, only those whose parent book matches one of
                    // the result's decisions are considered. The branch below handles exactly one.
                    if (arrDecisions.Length > 1)
                    {
                        // Create hashtable with ztcids/bookkeys
                        System.Collections.Hashtable htZtcBookKeys = new Hashtable(xnlResultDecisions.Count);

                        // Take the value of the first reactionterm in the list as the starting point
                        Int32 iLowestDecisionId = DornenoGlobal.ConvertNullToInt32(xnlResultDecisions[0].Attributes["ReactionTerm"].Value);
                        IGaltaNiaDecision idiDecision = null;
                        String sAllMatchingFRSKeys = string.Empty;

                        // First get all the boekkeys we are going to search in the table
                        foreach (XmlNode xnDecision in xnlResultDecisions)
                        {
                            String sZtcId = DornenoGlobal.ConvertNullAndTrim(xnDecision.Attributes["Id"].Value);
                            String sDecisionKey = GetDecisionBookKeyFromZtcId(sZtcId, sCaseTypeVersionId);
                            htZtcBookKeys.Add(sZtcId, sDecisionKey);
                            // Book keys are collected into a pipe-separated string for the IndexOf
                            // check below. AddPipeIfMissing is applied so the check can look for a
                            // key enclosed in pipes.
                            DornenoGlobal.AddStringToList(ref sAllMatchingFRSKeys, sDecisionKey, "|");
                        }
                        DornenoGlobal.AddPipeIfMissing(ref sAllMatchingFRSKeys);

                        foreach (String sFRSDecisionKey in arrDecisions)
                        {
                            idiDecision = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sFRSDecisionKey, this.DornenoApp, "CDECISION") as IGaltaNiaDecision;

                            // A linked decision passes when its ParentItem, wrapped in pipes,
                            // occurs in the collected key list.
                            if (idiDecision != null && (sAllMatchingFRSKeys.IndexOf("|" + idiDecision.ParentItem + "|") > -1))
                            {
                                // Here we match the result that has been processed with what is in the database groep2
                                foreach (XmlNode xnDecision in xnlResultDecisions)
                                {
                                    // Now check if the item is (possibly) in groep 2
                                    if (String.Compare(idiDecision.ParentItem, htZtcBookKeys[xnDecision.Attributes["Id"].Value].ToString(), true) == 0)
                                    {
                                        Int32 iReactionTerm = DornenoGlobal.ConvertNullToInt32(xnDecision.Attributes["ReactionTerm"].Value);
                                        DateTime dtFrsDate = DornenoGlobal.ConvertNullToDate(idiDecision.ItemDataRow["DATE2"]);

                                        if (iReactionTerm <= iLowestDecisionId && dtFrsDate != DateTime.MinValue)
                                        {
                                            // This is a new one use this date.
                                            dtReturn = dtFrsDate;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (arrDecisions.Length == 1)
                    {
                        // The single linked decision is used without checking its parent book. A
                        // failed lookup throws, and the catch returns today.
                        IGaltaNiaDecision idiDecision = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(arrDecisions[0], this.DornenoApp, "CDECISION") as IGaltaNiaDecision;
                        DateTime dtFrsDate = DornenoGlobal.ConvertNullToDate(idiDecision.ItemDataRow["DATE2"]);
                        if (dtFrsDate != DateTime.MinValue)
                        {
                            // only one decision use this date.
                            dtReturn = dtFrsDate;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }

            return dtReturn;
        }

        /// <summary>
        /// Two lookups in the mapping dataset. The case type row whose ztcid equals the version id
        /// gives casetype_id. The decision row with that casetype_id and the given ztcid gives
        /// itemkey. Returns an empty string when either lookup finds nothing.
        /// </summary>
        private String GetDecisionBookKeyFromZtcId(String sZtcId, String sCaseTypeVersionId)
        {
            String decision_bookkey = String.Empty;
            try
            {
                //This data is in the private dataset so get it from there
                DataSet dsMapping = new DataSet();
                dsMapping = this.DornenoApp.Item.GetMappingDataSet();

                // The guard also requires a "field" table with rows. If that table is absent, the
                // expression throws and the catch returns an empty key.
                if (dsMapping != null && dsMapping.Tables["casetype"] != null && dsMapping.Tables["decision"] != null && dsMapping.Tables["field"].Rows.Count > 0)
                {
                    // First get casetype id
                    string sCaseTypeId = String.Empty;
                    // Values pass through SqlEncode before going into the DataTable.Select filter
                    // expression, so quotes inside the ids do not break the filter.
                    DataRow[] drCaseTypes = dsMapping.Tables["casetype"].Select("ztcid=" + this.DornenoApp.DataConn.SqlEncode(sCaseTypeVersionId));
                    if (drCaseTypes.Length > 0)
                    {
                        sCaseTypeId = DornenoGlobal.ConvertNullAndTrim(drCaseTypes[0]["casetype_id"].ToString());
                    }

                    DataRow[] drDecisions = dsMapping.Tables["decision"].Select("casetype_id=" + this.DornenoApp.DataConn.SqlEncode(sCaseTypeId) + " and ztcid = " + this.DornenoApp.DataConn.SqlEncode(sZtcId));
                    if (drDecisions != null && drDecisions.Length > 0)
                    {
                        decision_bookkey = DornenoGlobal.ConvertNullAndTrim(drDecisions[0]["itemkey"]);
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return decision_bookkey;
        }

        /// <summary>
        /// Resolves a case type version id to a book key. It tries the mapping dataset's casetype
        /// table first, then an item of type CONTAINER whose mark equals the id. When both fail, a
        /// warning is traced and an empty string is returned.
        /// </summary>
        private String GetCaseTypeBookKeyFromZtcId(String sVersionId)
        {
            String casetype_bookkey = String.Empty;
            try
            {
                //This data is in the private dataset so get it from there
                DataSet dsMapping = new DataSet();
                dsMapping = this.DornenoApp.Item.GetMappingDataSet();

                if (dsMapping != null && dsMapping.Tables["casetype"] != null && dsMapping.Tables["casetype"].Rows.Count > 0)
                {
                    DataRow[] drCaseTypes = dsMapping.Tables["casetype"].Select("ztcid=" + this.DornenoApp.DataConn.SqlEncode(sVersionId));
                    if (drCaseTypes.Length > 0)
                    {
                        casetype_bookkey = DornenoGlobal.ConvertNullAndTrim(drCaseTypes[0]["itemkey"]);
                    }
                }

                if (String.IsNullOrEmpty(casetype_bookkey))
                {
                    var diCasetype = this.DornenoApp.Item.GetItemKeyByMark(sVersionId, "CONTAINER");
                    casetype_bookkey = diCasetype;

                    if (string.IsNullOrEmpty(casetype_bookkey))
                    {
                        // No mapping found
                        Trace.WriteLine(string.Format("No ITEM_KEY found for ztcVersionID {0}", sVersionId), "WARNING");
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return casetype_bookkey;
        }

        /// <summary>
        /// Returns the smallest positive ReactionTerm, or 0. Missing, non-numeric, zero and
        /// negative values are ignored. For example, terms "14", "", "7" and "-3" give 7.
        /// </summary>
        private Int32 FindReactionTerm(XmlNodeList xnlResultDecisions)
        {
            Int32 iReactionTerm = 0;

            if (xnlResultDecisions != null)
            {
                foreach (XmlNode xnResultDecision in xnlResultDecisions)
                {
                    Int32 iCurrentReactionTerm;

                    if (Int32.TryParse(GetAttributeValue(xnResultDecision.Attributes, "ReactionTerm"), out iCurrentReactionTerm) && iCurrentReactionTerm > 0)
                    {
                        if (iReactionTerm == 0)
                        {
                            iReactionTerm = iCurrentReactionTerm;
                        }
                        else
                        {
                            iReactionTerm = Math.Min(iReactionTerm, iCurrentReactionTerm);
                        }
                    }
                }
            }

            return iReactionTerm;
        }

        /// <summary>
        /// Prefers the case type XML stored on the workflow link instance when the context matches
        /// this case. Otherwise it reads the XML from the folder. It returns the /xmldata/CaseType
        /// node, or null for a non-folder, empty XML, a missing node or a parse error.
        /// </summary>
        private XmlNode GetCaseTypeXml(IGaltaNia diSourceItem)
        {
            try
            {
                if (diSourceItem is IGaltaNiaFolder)
                {
                    string sCaseTypeXml = string.Empty;

                    //Always try to get from Workflow Instance
                    var sWorkflowKey = string.Empty;
                    if (m_itWorkflowLinkInstanceItem != null)
                    {
                        sWorkflowKey = m_itWorkflowLinkInstanceItem.ItemKey;
                        // Passing the instance's own key means only the folder key decides whether
                        // the stored context applies.
                        if (WorkflowContextIsCorrect(diSourceItem.ItemKey, sWorkflowKey))
                        {
                            sCaseTypeXml = Dorneno.EvdaBex.Ztc.ZtcCommon.GetCaseTypeXmlFromWorkflowLinkInstance(m_itWorkflowLinkInstanceItem);
                        }
                    }

                    // We could not find the casetype xml in the parameters, fallback on mapping
                    if (String.IsNullOrEmpty(sCaseTypeXml))
                    {
                        // Also used when the context belongs to another case or holds no case type
                        // XML.
                        sCaseTypeXml = Dorneno.EvdaBex.Ztc.ZtcCommon.GetCaseTypeXmlFromFolder(diSourceItem as IGaltaNiaFolder);
                    }

                    // Something found, so parse it
                    if (!String.IsNullOrEmpty(sCaseTypeXml))
                    {
                        XmlDocument xmlCaseType = new XmlDocument();
                        xmlCaseType.LoadXml(sCaseTypeXml);
                        XmlNode xnCaseType = xmlCaseType.SelectSingleNode("/xmldata/CaseType");

                        if (xnCaseType != null)
                        {
                            return xnCaseType;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return null;
        }



        /// <summary>
        /// Writes a table value and all its lower levels into the main item's fields bound to that
        /// table. It returns true when the first-level field exists and no exception occurs. A
        /// missing table value item or a null key throws and is traced, giving false.
        /// </summary>
        protected Boolean UpdateMainItemFromTableValueKey(IGaltaNia MainItem, String sTableValueKey, String sFirstLevelTableField)
        {
            Boolean bUpdated = false;

            try
            {
                if (sTableValueKey.Length > 0)
                {

                    // The value item's ParentItem is the table it belongs to, and its TEXT1 holds
                    // that table's name.
                    IGaltaNia diResolvedTableValue = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sTableValueKey, this.DornenoApp, "TABLECON");
                    GaltaNiaTable oLevelOneGaltaNia = new GaltaNiaTable(diResolvedTableValue.ParentItem, this.DornenoApp);
                    DornenoField dfMainItemTableStatusField = MainItem.FormFields[sFirstLevelTableField, true];

                    if (dfMainItemTableStatusField != null)
                    {
                        String sTableStatusName = DornenoGlobal.ConvertNullAndTrim(oLevelOneGaltaNia.ItemDataRow["TEXT1"]);
                        String sMainItemStatusTableName = sTableStatusName;
                        GaltaNiaTable oMainItemStatusGaltaNiaTable = oLevelOneGaltaNia;
                        Boolean bUsingOldResultTable = false;

                        // When the case field is bound to another table, the two table names are
                        // compared by root to detect a result value taken from an older result
                        // table.
                        if (dfMainItemTableStatusField.TableKey != diResolvedTableValue.ParentItem)
                        {
                            // Derive readable name of status from saved status
                            oMainItemStatusGaltaNiaTable = new GaltaNiaTable(dfMainItemTableStatusField.TableKey, this.DornenoApp);
                            if (oMainItemStatusGaltaNiaTable == null)
                            {
                                sMainItemStatusTableName = String.Empty;
                            }
                            else
                            {
                                sMainItemStatusTableName = DornenoGlobal.ConvertNullAndTrim(oMainItemStatusGaltaNiaTable.ItemDataRow["TEXT1"]);
                                bUsingOldResultTable = IsMatchingResultTable(sMainItemStatusTableName, sTableStatusName);

                            }
                        }

                        //
                        // First level very different, update all main item level fields
                        // 
                        String sLevelTableValue = String.Empty;
                        // Tables with more than one sublevel store the first-level value in TEXT1,
                        // single-level tables in SUBJECT1.
                        if (oLevelOneGaltaNia.SubLevels.Count > 1)
                        {
                            sLevelTableValue = DornenoGlobal.ConvertNullAndTrim(diResolvedTableValue.ItemDataRow["TEXT1"]);
                        }
                        else
                        {
                            sLevelTableValue = DornenoGlobal.ConvertNullAndTrim(diResolvedTableValue.ItemDataRow["SUBJECT1"]);
                        }

                        MainItem.ItemDataRow[dfMainItemTableStatusField.Field] = sLevelTableValue;

                        //
                        // Update additional levels
                        // 
                        String sCurrentTableKey = dfMainItemTableStatusField.TableKey;
                        Int32 iTableSublevels = oLevelOneGaltaNia.SubLevels.Count;

                        Int32 iLevel = 1;
                        // Holds the value chosen per level. It is passed as a filter so that the
                        // values requested for level n+1 are those under the value chosen at level
                        // n.
                        IDictionary idKeysInLevel = new Hashtable();
                        idKeysInLevel.Add(1, sLevelTableValue);
                        // Each pass asks for level iLevel+1 and writes the first returned
                        // VALUEMEMBER into the case field for that level. After the last pass
                        // iLevel equals iTableSublevels+1, while a break leaves it lower.
                        for (iLevel = 1; iLevel <= iTableSublevels; iLevel++)
                        {
                            // Select range of values using current selected value
                            DataSet dsStatuses = oLevelOneGaltaNia.GetTableValues(diResolvedTableValue.ParentItem, "TABLECON", String.Empty, 
                                false, iLevel + 1, idKeysInLevel, MainItem.ParentItem, false);

                            // The first query passes false as its last argument. The retry uses
                            // the overload without it, which, per the comment, also returns values
                            // when the main item is a template.
                            if (dsStatuses.Tables.Count == 0 || dsStatuses.Tables[0].Rows.Count == 0)
                            {
                                // Check if there are any values. Could be the mainitem is a template. In the first run, we give valuematch false to increase performance, but we can't distinguish templates. 
                                // therefore rerun here.
                                dsStatuses = oLevelOneGaltaNia.GetTableValues(diResolvedTableValue.ParentItem, "TABLECON", String.Empty, false, iLevel + 1, idKeysInLevel, MainItem.ParentItem);
                            }

                            if (dsStatuses.Tables.Count > 0 && dsStatuses.Tables[0].Rows.Count > 0)
                            {
                                sLevelTableValue = DornenoGlobal.ConvertNullAndTrim(dsStatuses.Tables[0].Rows[0]["VALUEMEMBER"]);
                                idKeysInLevel.Add(iLevel + 1, sLevelTableValue);
                                // The field is looked up by the case field's own table key, so a
                                // case bound to an older table still has its lower levels filled.
                                dfMainItemTableStatusField = MainItem.FormFields.GetFieldFromTableKey(sCurrentTableKey, iLevel + 1);
                                if (dfMainItemTableStatusField == null)
                                {
                                    // Stops as soon as the case has no field for the next level.
                                    // The clearing step below then handles the remaining levels.
                                    break;
                                }
                                MainItem.ItemDataRow[dfMainItemTableStatusField.Field] = sLevelTableValue;
                            }
                        } // for

                        // Clear remaining levels in main item if necessary
                        if (iLevel < iTableSublevels)
                        {
                            for (Int32 iClearLevel = iLevel + 1; iClearLevel <= iTableSublevels; iClearLevel++)
                            {
                                dfMainItemTableStatusField = MainItem.FormFields.GetFieldFromTableKey(sCurrentTableKey, iClearLevel);
                                if (dfMainItemTableStatusField != null)
                                {
                                    MainItem.ItemDataRow[dfMainItemTableStatusField.Field] = null;
                                }
                            }
                        } // if



                        // A value from an older result table still gets written, but the case is
                        // then set as processed so it is not handled further.
                        if (bUsingOldResultTable)
                        {
                            Trace.WriteLine(string.Format("Detected older result table '{0}' being used for main item {1} having current result table '{2}'",
                                            sTableStatusName, MainItem.ItemKey, sMainItemStatusTableName), "WARNING");
                            // Only detectable after D5 update. Do not process anymore
                            MainItem.SetItemAsProcessed();
                        }

                        bUpdated = true;
                    } // if
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }

            return bUpdated;
        }

        /// <summary>
        /// True only when both names have the same non-empty root before the marker. For example,
        /// "Permit-resultaat V2" and "Permit-resultaat V3" both have the root "Permit" and match.
        /// </summary>
        private bool IsMatchingResultTable(string sMainItemStatusTableName, string sStatusTableName)
        {
            String sMainItemRootName = GetRootNameOfResultTable(sMainItemStatusTableName);
            String sNotificationRootName = GetRootNameOfResultTable(sStatusTableName);

            return sMainItemRootName.Length > 0 && sMainItemRootName == sNotificationRootName;
        }

        /// <summary>
        /// Marker after which result table names carry their version suffix.
        /// GetRootNameOfResultTable cuts names at its last occurrence.
        /// </summary>
        private const string _RESULTAAT_V = "-resultaat V";
        /// <summary>
        /// Set by ProcessResult and read by SendHtmlEmail to add the case result remarks to the
        /// notification mail.
        /// </summary>
        private bool m_bIncludeResultRemarks;

        /// <summary>
        /// Returns the text before the last marker occurrence. A name without the marker, or one
        /// that starts with it (index 0), gives an empty root, which IsMatchingResultTable treats
        /// as no match.
        /// </summary>
        private String GetRootNameOfResultTable(String sStatusTableName)
        {
            if (!String.IsNullOrEmpty(sStatusTableName))
            {
                Int32 iLastIndex = sStatusTableName.LastIndexOf(_RESULTAAT_V);
                if (iLastIndex > 0)
                {
                    return sStatusTableName.Substring(0, iLastIndex);
                }
            }

            return String.Empty;
        }

        /// <summary>
        /// Returns the first node under sPath whose Id attribute equals sId exactly (ordinal). A
        /// null sId is compared as an empty string, and nodes without an Id are skipped.
        /// </summary>
        private static XmlNode SelectNodeById(XmlNode xnParent, String sPath, String sId)
        {
            String sWantedId = sId ?? String.Empty;
            XmlNodeList xnlNodes = xnParent.SelectNodes(sPath);
            if (xnlNodes != null)
            {
                foreach (XmlNode xnNode in xnlNodes)
                {
                    XmlAttribute xaId = xnNode.Attributes == null ? null : xnNode.Attributes["Id"];
                    if (xaId != null && String.Equals(xaId.Value, sWantedId, StringComparison.Ordinal))
                    {
                        return xnNode;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the attribute's value, or an empty string when the attribute is missing. A null
        /// collection throws inside the try, and the catch traces it and also returns an empty
        /// string.
        /// </summary>
        private static String GetAttributeValue(XmlAttributeCollection oXmlAttributeCollection, String sAttribute)
        {
            try
            {
                return oXmlAttributeCollection[sAttribute] != null ? oXmlAttributeCollection[sAttribute].Value : String.Empty;
            }
            catch (Exception e)
            {
                Trace.WriteLine("Attribute " + sAttribute + " not found in Attribute Collection");
                Trace.WriteLine(e);
            }

            return String.Empty;
        }


        #region Email
        /// <summary>
        /// Sends the status mail built from the HTML template and the case document. It returns the
        /// result of Send, or false when any argument is null or an exception is traced. The
        /// subject combines the case's MARK value with the status description.
        /// </summary>
        private bool SendHtmlEmail(String sStatusDescription, GaltaNiaHtmlTemplate diNewHtmlTemplate, String sReplyTo,
                                    IGaltaNia diCaseDocument, IGaltaNia diCase)
        {
            bool bReturn = false;

            try
            {
                //Send email to case initiator
                if (diNewHtmlTemplate != null && diCaseDocument != null && diCase != null)
                {
                    String sReference = diCase.ItemDataRow["MARK"].ConvertNullAndTrim();

                    String sSubjectTemplate;
                    // ToUpper makes the comparison accept "nl" as well. Every other language gets
                    // the English subject.
                    if (this.DornenoApp.User.Language != null && this.DornenoApp.User.Language.ToUpper() == "NL")
                    {
                        sSubjectTemplate = "De status van uw zaak (nummer {0}) is '{1}'";
                    }
                    else
                    {
                        sSubjectTemplate = "Info: The current state of your case referenced by number {0} has changed to '{1}'";
                    }

                    String sSubject = string.Format(sSubjectTemplate, sReference, sStatusDescription);

                    // The reply address is used as both display name and address in the sender
                    // text "x <x>".
                    DornenoHtmlEmailing dheEmailing = new DornenoHtmlEmailing(this.DornenoApp, diNewHtmlTemplate.ItemKey, sReplyTo + " <" + sReplyTo + ">", sSubject);
                    dheEmailing.ReplyTo = sReplyTo;

                    dheEmailing.AddMainItem(diCaseDocument);
                    // Passes the negation of the template's UseMainItemAddress flag when adding
                    // recipients from the case document.
                    dheEmailing.AddRecipientsFromMainItem(!diNewHtmlTemplate.UseMainItemAddress);

                    if (m_bIncludeResultRemarks)
                    {
                        dheEmailing.IncludeCaseResultRemarks = true;
                        // Cast with as: a case that is not a folder throws here. The catch then
                        // makes the send return false.
                        dheEmailing.CaseResultRemarks = (diCase as IGaltaNiaFolder).CaseResultRemarks;
                    }


                    bReturn = dheEmailing.Send(true);
                }
            }
            catch (Exception oExcept)
            {
                Trace.WriteLine(oExcept);
            }

            return bReturn;
        }
        #endregion

        /// <summary>
        /// Creates a new document item in the given book with EMAIL1 and Memo filled, without
        /// committing it. NewItem's result is not checked, and the item is returned even when an
        /// exception was traced partway.
        /// </summary>
        private IGaltaNiaDocument GetCaseDocument(String sOutgoingCaseDocumentBookKey, String sStatusInformText,
                                                    String sEmailAddress, String sStatusDescription, String sResultDescription)
        {
            IGaltaNiaDocument itCaseDocument = GaltaNia.GaltaNia.GetIGaltaNiaFromType("DOCUMENT") as IGaltaNiaDocument;
            try
            {
                //Create the case document if supplied
                if (itCaseDocument != null)
                {
                    itCaseDocument.Application = this.DornenoApp;
                    itCaseDocument.NewItem(sOutgoingCaseDocumentBookKey, "DOCUMENT");
                    itCaseDocument.ItemDataRow["EMAIL1"] = sEmailAddress;
                    itCaseDocument.Memo = sStatusInformText;

                    Trace.WriteLine(string.Format("Created document with key {0} for status {1} and result {2}", itCaseDocument.ItemKey, sStatusDescription, sResultDescription));
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return itCaseDocument;
        }

        /// <summary>
        /// Links the document to the case with FOLDERDOC1 and copies the case's link fields. It
        /// then links each case address not already linked with ADDRESSDOC1. With an initiator role
        /// key, only addresses that hold a role get linked, together with their role description
        /// and external key.
        /// </summary>
        private void LinkCaseDocumentWithEntities(IGaltaNiaDocument diCaseDocument, IGaltaNia diCase, String sInitiatorRoleKey, String[] asCaseLinkedAddresses)
        {
            try
            {
                if (diCaseDocument != null && diCase != null)
                {

                    diCaseDocument.LinkItemByKey(diCase.ItemKey, "FOLDERDOC1", true);
                    diCaseDocument.CopyLinkFields(diCase.ItemKey);

                    Hashtable htRole = this.DornenoApp.Item.GetSelectedRoleItems(diCase.GetRoleDataSet(), sInitiatorRoleKey);

                    // Link all known initiators to document
                    if (asCaseLinkedAddresses != null)
                    {
                        foreach (String sAddressItemKey in asCaseLinkedAddresses)
                        {
                            if (!this.DornenoApp.Item.ItemRelExists(sAddressItemKey, diCaseDocument.ItemKey, "ADDRESS", "DOCUMENT", "ADDRESSDOC1"))
                            {
                                // Get correct rolekey from case
                                if (!String.IsNullOrEmpty(sInitiatorRoleKey) && htRole.Count > 0)
                                {
                                    String sItemDescription, sItemRelExtKey;
                                    String sDummy = string.Empty;
                                    if (this.DornenoApp.Item.GetRoleAndItemrelExtKey(htRole, sAddressItemKey, "ADDRESS", out sItemDescription, out sItemRelExtKey))
                                    {
                                        diCaseDocument.LinkItemByKey(sAddressItemKey, "ADDRESSDOC1", true, -1, false, "ADDRESS", ref sDummy, sItemRelExtKey, sItemDescription);
                                        diCaseDocument.CopyLinkFields(sAddressItemKey);
                                    }
                                }
                                else
                                {
                                    // Fallback to adding adress without role fallback to first adress
                                    diCaseDocument.LinkItemByKey(sAddressItemKey, "ADDRESSDOC1", true);
                                    diCaseDocument.CopyLinkFields(sAddressItemKey);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }

        }

        /// <summary>
        /// Finds the key of the role named by the ZtcStatusNotificationRoleName config value,
        /// default "Initiator", by filtering the Roles table on DISPLAYMEMBER. Returns an empty
        /// string when no role matches or the lookup throws.
        /// </summary>
        private String GetInitiatorRoleKey()
        {
            String sInitiatorRoleKey = String.Empty;


            try
            {
                DataSet dsRoles = ItemRole.GetRoles(this.DornenoApp, false, false);

                if (dsRoles != null)
                {
                    String sInitiatorRole = this.DornenoApp.Config.GetGlobalConfigVar("ZtcStatusNotificationRoleName", "Initiator");
                    // The filter is set on DefaultView, and the count and the value below are read
                    // from the filtered view.
                    dsRoles.Tables["Roles"].DefaultView.RowFilter = "DISPLAYMEMBER=" + DornenoApp.DataConn.SqlEncode(sInitiatorRole);

                    // Match with case link roles
                    if (dsRoles.Tables.Count > 0 && dsRoles.Tables["Roles"].DefaultView.Count > 0)
                    {
                        // Reads VALUEMEMBER from the first row of the filtered view, not of the
                        // unfiltered table.
                        sInitiatorRoleKey = DornenoGlobal.ConvertNullAndTrim(dsRoles.Tables["Roles"].DefaultView[0]["VALUEMEMBER"]);
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return sInitiatorRoleKey;
        }

        /// <summary>
        /// Per result id, the cache holds a two-element list: the result node at index 0 and the
        /// last status node of its case type at index 1. On a miss, both are fetched and stored
        /// only when both are found. rNodeLastStatus is changed only on success.
        /// </summary>
        private XmlNode GetResultAndLastStatusFromWeb(String sResultId, ref XmlNode rNodeLastStatus)
        {
            try
            {
                List<XmlNode> oResultAndLastStatus = new List<XmlNode>();
                String sCacheKey = "ZtcCompActionResultNode_" + sResultId;
                // HttpRuntime.Cache is shared by the whole application, so the same XmlNode
                // instances are reused across calls and instances.
                oResultAndLastStatus = HttpRuntime.Cache[sCacheKey] as List<XmlNode>;

                if (oResultAndLastStatus == null)
                {
                    //no cached value was found : get the results
                    Trace.WriteLine("Fetching result " + sResultId);
                    // A null client still lets memo hits succeed. A memo miss then throws inside
                    // GetResultXml and is traced.
                    ZtcServiceClient zsZtcService = GetZtcService();
                    try
                    {
                    String sResultXml = GetResultXml(sResultId, zsZtcService);
                    XmlNode rCaseTypeResultNode = GetFirstXmlNode(sResultXml);

                    if (rCaseTypeResultNode != null)
                    {
                        // Found result. Now tie result to last status. CaseTypeId same in status and result, so fetch result first, then status
                        String sCaseTypeId = GetAttributeValue(rCaseTypeResultNode.Attributes, "CaseTypeId");

                        Trace.WriteLine("Fetching last status for " + sCaseTypeId);
                        sResultXml = GetLastStatusXml(sCaseTypeId, zsZtcService);
                        XmlNode rCaseTypeStatus = GetFirstXmlNode(sResultXml);

                        if (rCaseTypeStatus != null)
                        {
                            oResultAndLastStatus = new List<XmlNode>();
                            oResultAndLastStatus.Add(rCaseTypeResultNode);
                            oResultAndLastStatus.Add(rCaseTypeStatus);
                            HttpRuntime.Cache[sCacheKey] = oResultAndLastStatus; // Do not cache only statusid but complete status
                            Trace.WriteLine("Succesfully fetched result and last status");
                        }
                    }
                    }
                    finally
                    {
                        // The client is closed in finally whether or not the fetch succeeded.
                        CloseZtcService(zsZtcService);
                    }
                }

                // Anything other than a complete pair gives null.
                if (oResultAndLastStatus != null && oResultAndLastStatus.Count >= 2)
                {
                    rNodeLastStatus = oResultAndLastStatus[1];
                    return oResultAndLastStatus[0];
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }


            return null;
        }

        /// <summary>
        /// Returns the result XML from the global memo. On a miss it asks the service, using the
        /// configured customer id, and saves the answer under the result GUID. A non-GUID id or
        /// customer id throws FormatException.
        /// </summary>
        private string GetResultXml(string sResultId, ZtcServiceClient zs)
        {
            String sResultXml;

            Guid guidResultGuid = new Guid(sResultId);
            if (!Dorneno.EvdaBex.Ztc.ZtcCommon.GetZtcXmlFromGlobalMemo(this.m_App, guidResultGuid, out sResultXml))
            {
                // Fetch from web service
                sResultXml = zs.GetResultInfo(new Guid(this.DornenoApp.Config.ZtcCustomerId), guidResultGuid, ZtcPublicationFormat.D53);

                // Save result in DB
                Dorneno.EvdaBex.Ztc.ZtcCommon.InsertZtcXmlIntoGlobalMemo(this.m_App, guidResultGuid, sResultXml);
            }
            return sResultXml;
        }


        /// <summary>
        /// Same memo-then-service pattern keyed by the case type GUID. It returns the XML
        /// describing that case type's last status.
        /// </summary>
        private string GetLastStatusXml(string sCaseTypeId, ZtcServiceClient zs)
        {
            String sResultXml;

            // Try getting the xml from our private global memo
            Guid guidCaseTypeId = new Guid(sCaseTypeId);
            if (!Dorneno.EvdaBex.Ztc.ZtcCommon.GetZtcXmlFromGlobalMemo(this.m_App, guidCaseTypeId, out sResultXml))
            {
                // Fetch from web service
                sResultXml = zs.GetLastStatusInfo(new Guid(this.DornenoApp.Config.ZtcCustomerId), guidCaseTypeId, ZtcPublicationFormat.D53);

                // Save result in DB
                Dorneno.EvdaBex.Ztc.ZtcCommon.InsertZtcXmlIntoGlobalMemo(this.m_App, guidCaseTypeId, sResultXml);
            }
            return sResultXml;
        }

        /// <summary>
        /// Same memo-then-service pattern keyed by the status GUID. Whatever the service returns is
        /// stored, so later calls read it from the memo.
        /// </summary>
        private string GetStatusXml(string sStatusId, ZtcServiceClient zs)
        {
            String sResultXml;

            // Try getting the xml from our private global memo
            Guid guidStatusId = new Guid(sStatusId);
            if (!Dorneno.EvdaBex.Ztc.ZtcCommon.GetZtcXmlFromGlobalMemo(this.m_App, guidStatusId, out sResultXml))
            {
                // Fetch from web service
                sResultXml = zs.GetStatusInfo(new Guid(this.DornenoApp.Config.ZtcCustomerId), guidStatusId, ZtcPublicationFormat.D53);

                // Save result in DB
                Dorneno.EvdaBex.Ztc.ZtcCommon.InsertZtcXmlIntoGlobalMemo(this.m_App, guidStatusId, sResultXml);
            }
            return sResultXml;
        }




        /// <summary>
        /// Parses the text and returns the document's first child node. Empty input and parse
        /// errors give null, the latter traced.
        /// </summary>
        private XmlNode GetFirstXmlNode(string sXml)
        {

            try
            {
                if (!String.IsNullOrEmpty(sXml))
                {
                    XmlDocument xdResult = new XmlDocument();
                    xdResult.LoadXml(sXml);
                    return xdResult.FirstChild;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return null;
        }

        /// <summary>
        /// Looks up the status node in HttpRuntime.Cache by status id. On a miss it fetches the
        /// node through the memo or service and caches it when found. Returns null when no client
        /// can be created, nothing is found or an exception is traced.
        /// </summary>
        private XmlNode GetStatusFromWeb(String sStatusId)
        {
            try
            {
                String sCacheKey = "ZtcCompActionStatusNode_" + sStatusId;
                XmlNode xnStatus = HttpRuntime.Cache[sCacheKey] as XmlNode;
                if (xnStatus == null)
                {

                    Trace.WriteLine("Fetching status " + sStatusId + " from ztc-catalog.example web services");
                    ZtcServiceClient zsZtcService = GetZtcService();
                    if (zsZtcService != null)
                    {
                        try
                        {
                        // Fetch from web service
                        String sStatusXml = GetStatusXml(sStatusId, zsZtcService);
                        xnStatus = GetFirstXmlNode(sStatusXml);
                        if (xnStatus != null)
                        {
                            Trace.WriteLine("Succesfully fetched status from ztc-catalog.example web services");
                            HttpRuntime.Cache[sCacheKey] = xnStatus; // Do not cache only statusid but complete status
                        }
                        }
                        finally
                        {
                            CloseZtcService(zsZtcService);
                        }
                    }
                }
                return xnStatus;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return null;
        }

        /// <summary>
        /// Builds a service client. The URL comes from HttpRuntime.Cache, then the configured
        /// custom URL, then a built-in default, and the chosen URL is cached, so later config
        /// changes are not picked up while it stays cached. Returns null when building fails.
        /// </summary>
        public ZtcServiceClient GetZtcService()
        {
            try
            {
                String sZtcUrl = HttpRuntime.Cache["ZtcServiceUrl"] as String;
                if (String.IsNullOrEmpty(sZtcUrl))
                {
                    // Url not yet cached
                    sZtcUrl = this.DornenoApp.Config.ZtcCustomServiceUrl;

                    if (sZtcUrl.Length == 0)
                    {
                        sZtcUrl = "https://www.ztc-catalog.example/ZtcService.svc";
                    }
                    HttpRuntime.Cache["ZtcServiceUrl"] = sZtcUrl;
                }



                ZtcServiceClient zsReturn = null;
                BasicHttpBinding bhbZtcHttpBinding = new BasicHttpBinding();
                bhbZtcHttpBinding.Name = "BasicHttpBinding_IZtcService";
                // HTTPS addresses use the named endpoint configuration
                // BasicHttpsBinding_IZtcService. Other addresses use the BasicHttpBinding created
                // in code.
                if (sZtcUrl.ToLower().StartsWith("https://"))
                {
                    zsReturn = new ZtcServiceClient("BasicHttpsBinding_IZtcService", sZtcUrl);
                }
                else
                {
                    zsReturn = new ZtcServiceClient(bhbZtcHttpBinding, new EndpointAddress(sZtcUrl));
                }

                return zsReturn;
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return null;
        }

        /// <summary>
        /// A faulted channel can only be aborted. Otherwise Close is tried, and Abort runs if Close
        /// itself throws. A null client is ignored.
        /// </summary>
        private static void CloseZtcService(ZtcServiceClient zsClient)
        {
            if (zsClient == null)
            {
                return;
            }
            try
            {
                if (zsClient.State == CommunicationState.Faulted)
                {
                    zsClient.Abort();
                }
                else
                {
                    zsClient.Close();
                }
            }
            catch (Exception)
            {
                zsClient.Abort();
            }
        }

        #endregion

        #region workflow context
        /// <summary>
        /// Stores the folder and link instance passed by the host until the next call. A main item
        /// that is not a folder, or a null link instance, disables the context.
        /// </summary>
        public void SetWorkflowContext(IGaltaNia itMainItem, IGaltaNiaWFLinkInstance itWfLinkInstance)
        {
            m_itCaseItem = itMainItem as IGaltaNiaFolder;
            m_itWorkflowLinkInstanceItem = itWfLinkInstance;
            m_bMainItemContextIsInvoked = m_itCaseItem != null && m_itWorkflowLinkInstanceItem != null;
        }

        /// <summary>
        /// True when the context is set, its folder key equals sFolderKey (case-sensitive) and
        /// sComputerActionKey is empty or equals the link instance key. For example, the matching
        /// folder key with an empty action key reuses the stored context.
        /// </summary>
        private bool WorkflowContextIsCorrect(String sFolderKey, String sComputerActionKey)
        {
            return (m_bMainItemContextIsInvoked &&                              // did the webservice get in here through a computeractionhost call, meaning a folder key, comp. action link key and such get retreived?
                        String.Compare(m_itCaseItem.ItemKey, sFolderKey) == 0 &&   // does the webservice call contain the same case key as the one the computeractionhost got across?
                        (String.IsNullOrEmpty(sComputerActionKey) ||            // Make it possible to give no wflinkiteminstance on a softwaredeliverycomputeraction since REA's call doesn't have that and in the ComputerActionHost there is code that CHECKS for it
                            String.Compare(m_itWorkflowLinkInstanceItem.ItemKey, sComputerActionKey) == 0)  // and does it contain the same wflinkinstancekey as the one the computeractionhost got?
                    );
        }

        #endregion

    }
}

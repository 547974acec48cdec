/*
 * Polls a reply collector for answers to actionable messages and applies each answer to the
 * matching workflow activity. Work derives the instance GUID from configuration, fetches the
 * replies synchronously and passes them to ProcessActionableMessageReplies. That method loads the
 * replying user, resolves the activity from the reply's action id and dispatches by message type
 * to the handle, decision or checklist handler. Each handler skips completed activities, updates
 * fields, adds the remark through AddItemNote and commits. Replies whose handler returned normally
 * are then reported to the collector as processed in one call; replies that threw, had no activity
 * or had another message type are left out.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Dorneno.ActionableMessages.Client;
using Dorneno.ActionableMessages.Client.Interfaces;
using Dorneno.ActionableMessages.Model;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
    public class DornenoContinuousBackgroundProcessActionableMessagesReplies : DornenoContinuousBackgroundProcess
    {
        /// <summary>
        /// Static, so it blocks overlapping runs across all instances; it is set back to false
        /// when a run ends.
        /// </summary>
        private static bool m_bInstanceRunning = false;
        private DateTime m_dtSessionStart = DateTime.MinValue;
        /// <summary>
        /// Created in Initialize only when actionable messages are enabled; otherwise the service
        /// is not added and this stays null.
        /// </summary>
        private IActionableMessageRepliesCollector m_amReplyCollector;

        public override string GetName()
        {
            return "ACTIONABLEMESSAGESREPLIES";
        }


        public override string DisplayName
        {
            get { return "Actionable Messages"; }
        }


        public override void Initialize()
        {
            Interval = 5;
            try
            {
                // When the feature is off, the service is marked as not addable and no collector
                // is created.
                if (!Application.Config.ActionableMessagesEnabled)
                {
                    CanAddService = false;
                    return;
                }

                m_amReplyCollector = new ActionableMessageRepliesCollector();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        public override void Work()
        {
            try
            {
                if (m_bInstanceRunning)
                {
                    Trace.WriteLine("Actionable Messages replies handler is already running, not starting another instance");
                    return;
                }
                // Both the normal path and the catch clear the flag, so a failure in parsing or
                // fetching does not block later runs.
                m_bInstanceRunning = true;
                Trace.WriteLine("Last run: " +  LastRun.ToString());
                m_dtSessionStart = System.DateTime.Now;
                
                string strUniqueInstanceId = Application.Config.UniqueInstanceId;
                // Strips every character except ASCII letters, digits and underscore from the
                // licensed company name; for example, 'Foo Bar-1' becomes 'FooBar1'.
                string strTenantId = Regex.Replace(Application.Config.License.CompanyName, @"[^A-Za-z0-9_]", "");

                // Removes '-' plus the tenant id from the instance id before parsing. An id of the
                // form '<guid>-FooBar1' leaves only the GUID; anything else that is not a valid
                // GUID makes Guid.Parse throw and ends the run in the catch.
                var instanceId = Guid.Parse(strUniqueInstanceId.Replace("-" + strTenantId, string.Empty));
                Trace.WriteLine("Processing actionable message replies for " + instanceId.ToString() + " " + strTenantId);
                List<Reply> aReplies = new List<Reply>();
                // Blocks on the async call with .Result. GetActionableMessageReplies catches its
                // own errors, so a failure yields an empty list, and null arrives only if the
                // collector returned null.
                aReplies = GetActionableMessageReplies(instanceId).Result;

                if (aReplies!=null && aReplies.Count > 0)
                {
                    ProcessActionableMessageReplies(aReplies);
                }
                Trace.WriteLine("Next run: " + NextRun.ToString());
                m_bInstanceRunning = false;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                m_bInstanceRunning = false;
            }
        }

        public async Task<List<Reply>> GetActionableMessageReplies(Guid gInstanceId)
        {
            bool bTestEnvironment = false;
            List<Reply> lstReplies = new List<Reply>();
            try
            {
                if (Application.Config.ActionableMessagesTestEnvironmentEnabled)
                {
                    bTestEnvironment = true;
                }
                Trace.WriteLine("Actionable Message test environment enabled is: " + bTestEnvironment.ToString());
                // The same test-environment config flag is passed to SetProcessed later, so
                // fetching and marking use the same setting.
                lstReplies = await m_amReplyCollector.GetRepliesAsync(gInstanceId, bTestEnvironment);
                if (lstReplies!=null)
                {
                    Trace.WriteLine("Processing " + lstReplies.Count.ToString() + " actionable message replies");
                }
                else
                {
                    Trace.WriteLine("Processing 0 actionable message replies");
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return lstReplies;
        }

        private void ProcessActionableMessageReplies(List<Reply> lstActionableMessageReplies)
        {
            int iHandledReplies = 0;
            List<Guid> lstFinilizedReplyIds = new List<Guid>();
            foreach (Reply r in lstActionableMessageReplies)
            {
                try
                {
                    // Format N gives 32 hex digits without hyphens; upper-casing gives the key
                    // form passed to GetIGaltaNiaFromKey.
                    string wfactivityItemKey = r.HandleActionId.ToString("N").ToUpper().Replace("-", string.Empty);
                    //handle only the first handle reply for this workflowactivity, ignore other replies for the same action
                    IGaltaNiaWFLinkInstance diWf = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(wfactivityItemKey, App, "WORKFLOWLINKINSTANCE") as IGaltaNiaWFLinkInstance;
                    Trace.WriteLine("Processing Dorneno Item with item key: " + wfactivityItemKey);
                    // Loads the replying user's data into Application.User before any change is
                    // made for this reply.
                    Application.User.LoadUserData(r.HandlerUserName);
                    // An activity that is not found is neither counted nor marked processed.
                    if (diWf!=null) 
                    {
                        // A message type without a case here is counted but not marked processed.
                        switch (r.MessageType)
                        {
                            case MessageType.Handle:
                                ProcessHandleAction(diWf, r);
                                // Marked as finalized even when the handler found the activity
                                // already completed, so the reply is not fetched again.
                                lstFinilizedReplyIds.Add(r.Id);
                                break;
                            case MessageType.Decision:
                                ProcessDecisionAction(diWf, r);
                                lstFinilizedReplyIds.Add(r.Id);
                                break;
                            case MessageType.Properties:
                                ProcessChecklistAction(diWf, r);
                                lstFinilizedReplyIds.Add(r.Id);
                                break;
                        }
                        iHandledReplies++;
                    }
                }
                catch (Exception ex)
                {
                    // Handlers rethrow their errors, so a failed reply misses the finalize step
                    // while the loop moves on to the next reply.
                    Trace.WriteLine(ex);
                }
            }
            try
            {
                // One call covers all finalized replies and is made even when the list is empty.
                m_amReplyCollector.SetProcessed(lstFinilizedReplyIds, Application.Config.ActionableMessagesTestEnvironmentEnabled);
                Trace.WriteLine("All succesfully handled replies are set to processed");
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        private void ProcessHandleAction(IGaltaNiaWFLinkInstance diWf, Reply r)
        {
            try
            {
                if (diWf.IsCompleted)
                {
                    Trace.WriteLine("Activity is already handled: " + diWf.ItemKey);
                    return;
                }

                // MARK is set to the fixed handled status, and Commit saves it together with the
                // note and any remark field.
                diWf.ItemDataRow["MARK"] = "Afgehandeld";
                Trace.WriteLine("Start adding note");

                AddItemNote(diWf, r.Remarks);

                diWf.Commit();
                Trace.WriteLine("Activity: " + diWf.ItemKey + " is set to handled");
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                throw;
            }
        }

        private void ProcessDecisionAction(IGaltaNiaWFLinkInstance diWf, Reply r)
        {
            try {
                if (diWf.IsCompleted)
                {
                    Trace.WriteLine("Activity is already handled: " + diWf.ItemKey);
                    return;
                }

                // A decision without an answer leaves the activity untouched, yet the caller still
                // marks the reply processed, so it is not applied later.
                if (string.IsNullOrEmpty(r.Answer))
                {
                    Trace.WriteLine("No answer provided for " + diWf.ItemKey);
                    return;
                }
                diWf.ItemDataRow ["MARK"] = "Afgehandeld";
                // TEXT5 receives the chosen answer text.
                diWf.ItemDataRow["TEXT5"] = r.Answer;
                Trace.WriteLine("Start adding note");

                AddItemNote(diWf, r.Remarks);

                diWf.Commit();
                Trace.WriteLine("Activity: " + diWf.ItemKey + " is set to handled");
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                throw;
            }
        }

        private void ProcessChecklistAction(IGaltaNiaWFLinkInstance diWf, Reply r)
        {
            try
            {
                if (diWf.IsCompleted)
                {
                    Trace.WriteLine("Activity is already handled: " + diWf.ItemKey);
                    return;
                }
                // If the activity is not a decision link instance, the cast gives null and the
                // next line throws; the catch rethrows, so the reply is not marked processed.
                IGaltaNiaDecisionLinkInstance diDl = diWf as IGaltaNiaDecisionLinkInstance;
                // Automatic checks are evaluated before the reply is applied, so AllCheckAccepted
                // below sees both kinds.
                diDl.ChecklistInstance.EvaluateAutoChecks();
                // Only properties with a non-empty value tick a check, matched by id in format N;
                // ids with no check are ignored, and checks are only ever set to true here.
                foreach (ReplyPropertyItem pi in r.ReplyPropertyItems.Where(x => !string.IsNullOrEmpty(x.Value)))
                {
                    IDornenoCheckInstance chk = diDl.ChecklistInstance[pi.Id.ToString("N")];
                    if (chk != null)
                    {
                        chk.Checked = true;
                    }
                }
                // The activity is marked handled only when every check is accepted; otherwise the
                // ticked checks are still saved and committed and the activity stays open.
                if (diDl.ChecklistInstance.AllCheckAccepted)
                {
                    diWf.ItemDataRow["MARK"] = "Afgehandeld";
                    diWf.ItemDataRow["TEXT5"] = diDl.ChecklistInstance.OutCome();
                }
                // The encoded checklist XML is stored on every call, whether or not the checklist
                // was completed.
                diDl.XmlData = DornenoGlobal.XmlEncode(diDl.ChecklistInstance.ChecklistNode.OuterXml);

                AddItemNote(diWf, r.Remarks);

                diWf.Commit();

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                throw;
            }
        }

        private static void AddItemNote(IGaltaNiaWFLinkInstance diWf, string sRemark)
        {
            try
            {
                // The note is added even when the remark is empty.
                diWf.AddNote(sRemark, Dorneno.GaltaNia.Note.enNoteType.Note);
                if (!string.IsNullOrEmpty(sRemark) && diWf.Application.Config.SaveRemarksInWorkflowActivityField)
                {
                    IGaltaNiaAction di = diWf.ActionItem;
                    // The config value names a field on the action item, and that field's value
                    // names the ITEM column that receives the remark; an empty value means the
                    // remark is not copied.
                    string sColumnName = diWf.Application.Config.ActionCodeFieldForWorkflowActivityRemark;
                    if (di != null)
                    {
                        sColumnName = DornenoGlobal.ConvertNullAndTrim(di.ItemDataRow[sColumnName]);
                        if (sColumnName.Length > 0)
                        {
                            string sTextData = sRemark;
                            int columnsize = diWf.Application.DataConn.GetColumnSizeInDatabase("ITEM", sColumnName);
                            // Truncation keeps the stored text at the column size: with a size of
                            // 10 and a 15-character remark, 7 characters plus '...' are stored.
                            if (sTextData.Length > columnsize)
                            {
                                sTextData = sTextData.Substring(0, columnsize - 3) + "...";
                            }
                            diWf.ItemDataRow[sColumnName] = sTextData;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are traced and swallowed, so the caller's Commit still runs.
                Trace.WriteLine("Error in AddItemNote: " + ex);
            }
        }
    }
}

/*
 * Builds the part of a generated workflow graph that follows a choose-result decision. For every
 * valid result node it lays out a column of links and adds them, with their connections, to the
 * shared WorkflowGenInfo. CreateResultPaths drives the work: it may add a checklist review
 * decision, calls AddPostProcessingPath for the action, optional wait, optional check-case
 * handling and closing status link, and when there are several results it finishes with
 * AddOtherCasesForResults. Outcomes of this link, of the checklist reviews and of a single-result
 * manual decision serve as connection sources. Layout steps are 3000 across and 1500 down.
 */
using System;
using Dorneno.DornenoApp.WorkFlow;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;

namespace Dorneno.Ztc.D5SyncCore.WorkflowEntities
{
    class ChooseResultDecisionLink : DecisionLink
    {
        /// <summary>
        /// Points every pending connection in lstTrailingConnection at wfConnectionPoint and moves
        /// it into wfGeneral.Connections. Clearing the list afterwards keeps a later call from
        /// adding the same connections twice. On an exception it traces, returns false and leaves
        /// the list uncleared, and any connections already added stay in wfGeneral.
        /// </summary>
        public bool CreateConnections(WorkflowGenInfo wfGeneral, List<LinkConnection> lstTrailingConnection, ComputerAction wfConnectionPoint)
        {
            try
            {
                foreach (LinkConnection lcTrail in lstTrailingConnection)
                {
                    lcTrail.ToConnection = new ConnectionPoint(wfConnectionPoint);
                    wfGeneral.Connections.Add(lcTrail);
                }
                lstTrailingConnection.Clear();
                return true;
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return false;
        }

        /// <summary>
        /// Returns the entry link of the first valid result's path: its checklist review decision
        /// when it has one, else the computer action at the head of its post-processing path. It
        /// returns null when there are no valid results, when there are several results but
        /// DecisionTable is null, or on an exception; links and connections already added stay in
        /// wfGeneral. Example with XPosition 1000 and three valid results: the columns sit at X
        /// 1000, 4000 and 7000, and the all-other-cases status link sits at X 10000.
        /// </summary>
        public WorkflowLink CreateResultPaths(WorkflowGenInfo wfGeneral, XmlNodeList xmlResults, StatusDecisionLink oLastStatusLink)
        {
            try
            {
                WorkflowLink initialResultLink = null;
                // Column X for the next result, advanced by 3000 after each valid result.
                int iLocX_Next = XPosition;
                // With several results each path is reached through an outcome of this link's
                // DecisionTable. With one result there is no such choice, and the single-result
                // manual decision built below takes its place when a checklist exists.
                bool multipleResultCount = xmlResults.Count > 1;
                DecisionLink decisionLinkForResults = null;
                DecisionOutcome resultDecisionOutcome = null;
                foreach (XmlNode xmlResult in xmlResults)
                {
                    if (Global.IsValidEntity(xmlResult))
                    {
                        WorkflowXml.StoreXmlNodeInGlobalMemo(xmlResult);
                        if (multipleResultCount)
                        {
                            //Find the decision outcome for choosing result that resembles the result of this path.
                            if (DecisionTable == null)
                            {
                                return null;
                            }
                            var sDescription = DornenoGlobal.GetAttributeValueFromNode(xmlResult, "Description", string.Empty);
                            // The match is by exact text against the result's Description
                            // attribute. When Find gives null, the path gets no incoming
                            // connection from this link, whether or not there is a checklist.
                            resultDecisionOutcome = DecisionTable.TableValues.Find(outcome => outcome.Text == sDescription);
                        }
                        // Row positions below this link: the checklist review sits 1500 lower and
                        // the post-processing path starts 1500 lower again. For example, YPosition
                        // 0 gives 1500 and then 3000.
                        int iLocY = YPosition + 1500;

                        // A non-empty checklist id for this case type and result decides whether a
                        // review decision is placed in front of the post-processing path.
                        bool hasD5ChecklistSet = Checklist.GetD5ChecklistId(CaseTypeId, xmlResult).Length > 0;
                        LinkConnection lcTrail = null;
                        WorkflowLink trailingLink;
                        if (hasD5ChecklistSet)
                        {
                            DecisionLink checklistReviewLink = WorkflowXml.GetDecisionLinkForResult(CaseTypeId, xmlResult, wfGeneral.GetNextLinkId(), iLocX_Next, iLocY, oLastStatusLink, multipleResultCount, wfGeneral.ProcessingTime);
                            wfGeneral.Links.Add(checklistReviewLink);
                            if (initialResultLink == null)
                            {
                                initialResultLink = checklistReviewLink;
                            }
                            if (multipleResultCount && resultDecisionOutcome != null)
                            {
                                wfGeneral.Connections.Add(new LinkConnection() { FromConnection = new ConnectionPoint(resultDecisionOutcome), ToConnection = new ConnectionPoint(checklistReviewLink) });
                            }

                            // Takes the first review outcome whose text differs from
                            // AcceptedChecklistOutcomeText. With several results that outcome
                            // loops back to this choose decision; with one result it leads to the
                            // manual decision.
                            DecisionOutcome resultAcceptedDecisionOutcome = checklistReviewLink.DecisionTable.TableValues.Find(outcome => outcome.Text != DecisionLink.AcceptedChecklistOutcomeText);
                            DecisionOutcome checklistNotAcceptedDecisionOutcome;
                            if (multipleResultCount)
                            {
                                wfGeneral.Connections.Add(new LinkConnection() { FromConnection = new ConnectionPoint(resultAcceptedDecisionOutcome), ToConnection = new ConnectionPoint(this) });
                            }
                            else
                            {
                                //result only path
                                Id = wfGeneral.CurrentLinkId; //this link will be connected to previous this node (which is anyway self)
                                // Placed one column to the right and back on this link's row,
                                // since iLocY - 1500 equals YPosition here.
                                decisionLinkForResults = WorkflowXml.GetDecisionLinkForSingleChecklistResult(CaseTypeId, wfGeneral.GetNextLinkId(), iLocX_Next + 3000, iLocY - 1500, oLastStatusLink, false);
                                wfGeneral.Links.Add(decisionLinkForResults);
                                //add connection for checklist review redo to this decision and another for accepted case to decision
                                DecisionOutcome redoOutcome = decisionLinkForResults.DecisionTable.TableValues.Find(outcome => outcome.Text == Global.LoadString("SINGLE_RESULT_MANUAL_DECISION_REDO"));
                                wfGeneral.Connections.Add(new LinkConnection() { FromConnection = new ConnectionPoint(redoOutcome), ToConnection = new ConnectionPoint(this) });
                                wfGeneral.Connections.Add(new LinkConnection() { FromConnection = new ConnectionPoint(resultAcceptedDecisionOutcome), ToConnection = new ConnectionPoint(decisionLinkForResults) });

                                DecisionOutcome cancelDecisionOutcome = decisionLinkForResults.DecisionTable.TableValues.Find(outcome => outcome.Text == Global.LoadString("SINGLE_RESULT_MANUAL_DECISION_CANCEL"));
                                // The cancel outcome gets no outgoing connection; it is only
                                // recorded in wfGeneral.CancellationSources.
                                wfGeneral.CancellationSources.Add(new ConnectionPoint(cancelDecisionOutcome));
                            }
                            // The review outcome whose text equals AcceptedChecklistOutcomeText
                            // becomes the source of the trailing connection. AddPostProcessingPath
                            // completes that connection by pointing it at the new computer action.
                            checklistNotAcceptedDecisionOutcome = checklistReviewLink.DecisionTable.TableValues.Find(outcome => outcome.Text == DecisionLink.AcceptedChecklistOutcomeText);
                            lcTrail = new LinkConnection() { FromConnection = new ConnectionPoint(checklistNotAcceptedDecisionOutcome) };
                        }
                        else if (resultDecisionOutcome != null)
                        {
                            // Without a checklist, the matched outcome of this link feeds the
                            // post-processing path directly. When that outcome is null too,
                            // lcTrail stays null and the path is added with no connection into it.
                            lcTrail = new LinkConnection() { FromConnection = new ConnectionPoint(resultDecisionOutcome) };
                        }

                        iLocY += 1500;
                        // AddPostProcessingPath returns the computer action at the head of the
                        // path, so trailingLink here is that head and not the last link of the
                        // chain.
                        trailingLink = AddPostProcessingPath(wfGeneral, lcTrail, iLocX_Next, iLocY, xmlResult);
                        // Only the single-result checklist case builds a manual decision. Its
                        // handle outcome is wired to the head of the post-processing path.
                        if (!multipleResultCount && decisionLinkForResults != null && trailingLink != null)
                        {
                            DecisionOutcome handleCaseOutcome = decisionLinkForResults.DecisionTable.TableValues.Find(outcome => outcome.Text == Global.LoadString("SINGLE_RESULT_MANUAL_DECISION_HANDLE"));
                            wfGeneral.Connections.Add(new LinkConnection() { FromConnection = new ConnectionPoint(handleCaseOutcome), ToConnection = new ConnectionPoint(trailingLink) });
                        }
                        // Keeps the entry of the first valid result; later results never replace
                        // it.
                        if (initialResultLink == null)
                        {
                            initialResultLink = trailingLink;
                        }
                        iLocX_Next += 3000;
                    }
                }
                if (multipleResultCount)
                {
                    // Places the all-other-cases status link one column past the last result and
                    // 750 above this link.
                    AddOtherCasesForResults(wfGeneral, iLocX_Next, YPosition - 750);
                }
                return initialResultLink;
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return null;
        }

        /// <summary>
        /// Builds one result's vertical chain at column iXPos and connects its links in order. The
        /// chain is a computer action, then a wait point when the result has a positive reaction
        /// term, then a user-role action link when CheckCase is set, then a closing status-decision
        /// link, each 1500 below the one before. Example with iYPos 3000, a reaction term and a
        /// CheckCase: action at 3000, wait at 4500, handling at 6000, status at 7500. It returns
        /// the action link.
        /// </summary>
        private WorkflowLink AddPostProcessingPath(WorkflowGenInfo wfGeneral, LinkConnection lcTrail, int iXPos, int iYPos, XmlNode xnResult)
        {
            string sCheckCaseParaphrase = DornenoGlobal.GetAttributeValueFromNode(xnResult, "CheckCase", string.Empty);
            // Any non-empty CheckCase attribute turns on the handling step. The same text also
            // serves as the role paraphrase for the role lookup below.
            int iHandleHandling = string.IsNullOrEmpty(sCheckCaseParaphrase) ? 0 : 1;

            WaitPoint initialWaitPoint = null;
            ComputerAction actionLink = WorkflowXml.GetComputerActionLinkForResult(CaseTypeId, wfGeneral.GetNextLinkId(), iXPos, iYPos, xnResult);
            wfGeneral.Links.Add(actionLink);
            // lcTrail arrives with only its source set; completing it here joins the chosen
            // outcome to this path.
            if (lcTrail != null)
            {
                lcTrail.ToConnection = new ConnectionPoint(actionLink);
                wfGeneral.Connections.Add(lcTrail);
            }
            iYPos = iYPos + 1500;

            int iReactionTerm = GetReactionTerm(ref xnResult);
            WorkflowLink trailingLink = actionLink;
            // Zero means no decision had a positive term, so no wait step is inserted.
            if (iReactionTerm > 0)
            {
                //Add Wait Point
                initialWaitPoint = WorkflowXml.GetWaitPoint(CaseTypeId, wfGeneral.GetNextLinkId(), iXPos, iYPos);
                initialWaitPoint.WaitType = WaitingType.UntilNumberOfDays;
                initialWaitPoint.WaitPeriod = iReactionTerm;
                wfGeneral.Links.Add(initialWaitPoint);
                trailingLink = initialWaitPoint;
                wfGeneral.Connections.Add(new LinkConnection() { FromConnection = new ConnectionPoint(actionLink), ToConnection = new ConnectionPoint(initialWaitPoint) });
                iYPos = iYPos + 1500;
            }

            if (iHandleHandling != 0)
            {
                string sUserRoleKey = string.Empty;
                HandlingRole handleRole = new HandlingRole(WorkflowXml.DornenoApp);
                handleRole.GetD5HandlingRoleId(sCheckCaseParaphrase, ref sUserRoleKey);
                ActionLink trailingActionLink = new ActionLink();
                WorkflowXml.SetCommonProperties(trailingActionLink, CaseTypeId, wfGeneral.GetNextLinkId(), iXPos, iYPos, LinkType.Action);
                trailingActionLink.LinkHandlingType = new HandlingType(WFLinkHandlingTypes.UserRoleAsHandler);
                trailingActionLink.HandlingRole = new LinkHandlingRole(sCheckCaseParaphrase, sUserRoleKey);
                trailingActionLink.DistributionAlgo = new LinkDistribution(DistributionTypes.AssignToUserRole);
                // The action key and name come from the configured check-case action only when
                // that item is found and exists. Otherwise they keep the values the new ActionLink
                // starts with.
                if (!string.IsNullOrEmpty(Global.CheckCaseActionType))
                {
                    IGaltaNiaAction actionItem = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(Global.CheckCaseActionType, WorkflowXml.DornenoApp, "ACTION") as IGaltaNiaAction;
                    if (actionItem != null && actionItem.Exists)
                    {
                        trailingActionLink.ActionKey = actionItem.ItemKey;
                        trailingActionLink.Name = actionItem.Description;
                    }
                }
                trailingActionLink.DefaultTerm = 14;
                wfGeneral.Links.Add(trailingActionLink);
                trailingLink = trailingActionLink;
                // The handling link follows the wait point when one was added, and the action
                // itself otherwise.
                wfGeneral.Connections.Add(new LinkConnection() { FromConnection = initialWaitPoint != null ? new ConnectionPoint(initialWaitPoint) : new ConnectionPoint(actionLink), ToConnection = new ConnectionPoint(trailingActionLink) });
                iYPos = iYPos + 1500;
            }

            WorkflowLink finalStatusLink = new WorkflowLink();
            WorkflowXml.SetCommonProperties(finalStatusLink, CaseTypeId, wfGeneral.GetNextLinkId(), iXPos, iYPos, LinkType.StatusDecision);
            wfGeneral.Links.Add(finalStatusLink);
            // trailingLink is the last link added before this one, so the status link closes the
            // chain whichever optional steps were used.
            wfGeneral.Connections.Add(new LinkConnection() { FromConnection = new ConnectionPoint(trailingLink), ToConnection = new ConnectionPoint(finalStatusLink) });
            return actionLink;
        }

        /// <summary>
        /// Returns the smallest positive ReactionTerm among the result's
        /// CaseTypeDecisions/CaseTypeDecision/Decision nodes. It returns 0 when no term is positive
        /// or when an exception occurs. Example: terms 0, 10 and 5 give 5; terms 0 and 0 give 0.
        /// </summary>
        private static int GetReactionTerm(ref XmlNode xnResult)
        {
            int iReactionTerm = 0;
            try
            {
                //get the smallest positive reaction term from the relevant decisions
                XmlNodeList xnlDecisions = xnResult.SelectNodes("CaseTypeDecisions/CaseTypeDecision");
                int iMinReactionTerm = int.MaxValue;
                foreach (XmlNode xnDecision in xnlDecisions)
                {
                    XmlNode oDecisionXml = xnDecision.SelectSingleNode("Decision");
                    int iDecisionReactionTerm = DornenoGlobal.ConvertNullToInt32(DornenoGlobal.GetAttributeValue(ref oDecisionXml, "ReactionTerm"));
                    if (iDecisionReactionTerm > 0 && iDecisionReactionTerm < iMinReactionTerm)
                    {
                        iMinReactionTerm = iDecisionReactionTerm;
                    }
                }
                // int.MaxValue still in place means no positive term was found, so 0 is returned.
                if (iMinReactionTerm > 0 && iMinReactionTerm != int.MaxValue)
                {
                    iReactionTerm = iMinReactionTerm;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return iReactionTerm;
        }

        /// <summary>
        /// Appends an all-other-cases outcome to this link's DecisionTable and routes it through a
        /// new status link back to this decision. Because the outcome sits in the table,
        /// DecisionLink.AddDecisionOutcomes numbers it like the others and writes no separate
        /// all-other-cases entry for this class.
        /// </summary>
        private void AddOtherCasesForResults(WorkflowGenInfo wfGeneral, int iXPos, int iYPos)
        {
            try
            {
                DecisionOutcome resultDecisionOutcome = new DecisionOutcome();
                // Key and text are both the constant, so the serialized Decision element carries
                // the constant as its text.
                resultDecisionOutcome.ItemKey = resultDecisionOutcome.Text = DECISIONALLOTHERCASES;
                DecisionTable.TableValues.Add(resultDecisionOutcome);
                //final status Link
                WorkflowLink finalStatusLink = new WorkflowLink();
                WorkflowXml.SetCommonProperties(finalStatusLink, CaseTypeId, wfGeneral.GetNextLinkId(), iXPos, iYPos, LinkType.Status);
                wfGeneral.Links.Add(finalStatusLink);
                wfGeneral.Connections.Add(new LinkConnection() { FromConnection = new ConnectionPoint(resultDecisionOutcome), ToConnection = new ConnectionPoint(finalStatusLink) });
                wfGeneral.Connections.Add(new LinkConnection() { FromConnection = new ConnectionPoint(finalStatusLink), ToConnection = new ConnectionPoint(this) }); //join the last status link to the choose result decision
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
        }
    }
}

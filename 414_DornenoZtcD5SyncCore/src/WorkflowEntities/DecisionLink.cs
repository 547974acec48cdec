/*
 * Serializes decision links, writing each possible outcome as a numbered Decision element whose
 * number identifies the outcome in connection XML. Outcomes come from a LinkDecisionTable loaded
 * by table key; when that table is missing or empty, four fixed manual outcomes are written
 * instead. Numbers come from one static counter shared by all decision links. An outcome's Id is
 * set during ToXml, so connections from outcomes must be serialized after the links that own them.
 */
using System;
using System.Xml;
using Dorneno.EvdaBex;
using System.Data;
using System.Diagnostics;
using Dorneno.GaltaNia;

namespace Dorneno.Ztc.D5SyncCore.WorkflowEntities
{
    public class DecisionLink : ActionLink
    {
        /// <summary>
        /// {0} is the outcome number and {1} the encoded outcome text. ConnectionPoint.XmlId builds
        /// the same "D" prefix.
        /// </summary>
        private const string OutcomeXml = "<Decision Id=\"D{0}\"><decision><actionResult><is>{1}</is></actionResult></decision></Decision>";
        public const string DECISIONALLOTHERCASES = "EVDABEX_ALL_OTHER_CASES";

        /// <summary>
        /// These resource strings are fixed to the NL language and looked up again on every access.
        /// </summary>
        public static string ManualDecision_Continue
        {
            get { return Global.LoadString("MANUAL_DECISION_CONTINUE", "NL"); }
        }
        public static string ManualDecision_Skip
        {
            get { return Global.LoadString("MANUAL_DECISION_SKIP", "NL"); }
        }
        public static string ManualDecision_Redo
        {
            get { return Global.LoadString("MANUAL_DECISION_REDO", "NL"); }
        }
        public static string ManualDecision_Cancel
        {
            get { return Global.LoadString("MANUAL_DECISION_CANCEL", "NL"); }
        }
        public bool ManualDecision { get; set; }
        public string DecisionDescription { get; set; }
        public string ProfileKey { get; set; }
        public bool IsChecklist { get; set; }
        public XmlElement ChecklistXmlElement { get; set; }
        /// <summary>
        /// Shared counter for outcome numbers across every DecisionLink, incremented once per
        /// written outcome.
        /// </summary>
        public static int DecisionIndex { get; set; }
        public LinkAction ActionType { get; set; }
        public LinkDecisionTable DecisionTable { get; set; }
        public override XmlElement ToXml(XmlElement xeMainNode)
        {
            try
            {
                XmlElement oWFLinkNode = base.ToXml(xeMainNode);
                ActionType?.ToXml(oWFLinkNode);

                oWFLinkNode.SetAttribute("ManualDecision", ManualDecision ? "1" : "0");
                oWFLinkNode.SetAttribute("IsChecklist", IsChecklist ? "1" : "0");
                oWFLinkNode.SetAttribute("DecisionDescription", DecisionDescription);
                oWFLinkNode.SetAttribute("ProfileKey", ProfileKey);

                // The table itself is written only for manual decisions, while its outcomes are
                // written below in either case.
                if (ManualDecision && DecisionTable != null)
                {
                    DecisionTable.ToXml(oWFLinkNode);
                }
                AddDecisionOutcomes(oWFLinkNode);
                if (IsChecklist && ChecklistXmlElement != null)
                {
                    if (oWFLinkNode.OwnerDocument != null)
                    {
                        XmlNode importNode = oWFLinkNode.OwnerDocument.ImportNode(ChecklistXmlElement, true);
                        oWFLinkNode.AppendChild(importNode);
                    }
                }
                return oWFLinkNode;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return null;
        }
        /// <summary>
        /// With a non-empty table, each outcome gets the next number, stored in its Id. For
        /// example, DecisionIndex 4 and two outcomes give D5 and D6, plus D7 for all other cases
        /// unless this is a ChooseResultDecisionLink. With a missing or empty table, the four
        /// manual outcomes are numbered but have no DecisionOutcome object to connect from.
        /// </summary>
        private void AddDecisionOutcomes(XmlElement oWFLinkNode)
        {
            if (DecisionTable != null && DecisionTable.TableValues.Count > 0)
            {
                foreach (var decisionOutcome in DecisionTable.TableValues)
                {
                    decisionOutcome.Id = AddDecisionXmlToMainNode(oWFLinkNode, decisionOutcome.Text);
                }
                if (!(this is ChooseResultDecisionLink))
                {
                    AddDecisionXmlToMainNode(oWFLinkNode, DECISIONALLOTHERCASES);
                }
            }
            else
            {
                AddDecisionXmlToMainNode(oWFLinkNode, ManualDecision_Continue);
                AddDecisionXmlToMainNode(oWFLinkNode, ManualDecision_Skip);
                AddDecisionXmlToMainNode(oWFLinkNode, ManualDecision_Redo);
                AddDecisionXmlToMainNode(oWFLinkNode, ManualDecision_Cancel);
            }
        }

        /// <summary>
        /// Cached text of the accepted checklist outcome. An empty query result is not cached, so
        /// the query repeats on the next read.
        /// </summary>
        private static string m_sAcceptedChecklistOutcomeText = string.Empty;
        internal static string AcceptedChecklistOutcomeText
        {
            get
            {
                if (m_sAcceptedChecklistOutcomeText.Length == 0)
                {
                    // Reads through the static application held by WorkflowXml, which must be set
                    // before this first access.
                    m_sAcceptedChecklistOutcomeText = WorkflowXml.DornenoApp.Item.QueryField("SUBJECT1", "CHECKLISTOUTCOME01");
                }
                return m_sAcceptedChecklistOutcomeText;
            }
        }
        internal class DecisionOutcome
        {
            internal string ItemKey { get; set; }
            internal string Text { get; set; }
            /// <summary>
            /// Zero until AddDecisionOutcomes numbers the outcome.
            /// </summary>
            internal int Id { get; set; }
        }
        private int AddDecisionXmlToMainNode(XmlElement oWFLinkNode, string sDecisionTableValue)
        {
            int iDecisionNumber = ++DecisionIndex;
            sDecisionTableValue = DornenoGlobal.XmlEncode(sDecisionTableValue);
            string strDecision = string.Format(OutcomeXml, iDecisionNumber.ToString(), sDecisionTableValue);
            // Needs an element attached to a document, because a null OwnerDocument throws here.
            XmlDocumentFragment decisionFrag = oWFLinkNode.OwnerDocument.CreateDocumentFragment();
            decisionFrag.InnerXml = strDecision;
            oWFLinkNode.AppendChild(decisionFrag);
            return iDecisionNumber;
        }

        /// <summary>
        /// Looks up the table key for a mapped key. An empty lookup leaves DecisionTable unchanged.
        /// </summary>
        internal void SetMappedDecisionTable(string sMappedTableKey)
        {
            string sTableKey = MappingField.GetTableKey(sMappedTableKey);
            if (!string.IsNullOrEmpty(sTableKey))
            {
                SetDecisionTable(sTableKey);
            }
        }

        internal void SetDecisionTable(string sTableKey)
        {
            string sTableDescription;
            DataTable dtDecisionOutcomes = WorkflowXml.GetDecisionTable(sTableKey, out sTableDescription);
            // A missing or empty table leaves any earlier DecisionTable in place.
            if (dtDecisionOutcomes != null && dtDecisionOutcomes.Rows.Count > 0)
            {
                DecisionTable = new LinkDecisionTable(sTableKey, sTableDescription, dtDecisionOutcomes);
            }
        }
    }
}

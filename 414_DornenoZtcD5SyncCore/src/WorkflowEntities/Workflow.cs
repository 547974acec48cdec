/*
 * Builds the XML description of a generated workflow and wires up the connections between its
 * links. WorkflowGenInfo holds the shared state: the list of links, the list of connections, the
 * cancellation and result sources, and a counter that hands out link ids.
 * StatusDecisionLink.CreateConnections receives the open-ended connections left by earlier links,
 * points them at itself, and returns a new set of open ends for the next link to close. The link,
 * table, role, distribution and wait-point classes each render one XML element on request. Each
 * rendering method traces any exception and returns whatever element it managed to create.
 */
using System;
using System.Collections.Generic;
using VelviVia.Mapping;
using System.Diagnostics;
using System.Data;
using System.Text;
using System.Xml;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.WorkFlow;
using Dorneno.EvdaBex;



namespace Dorneno.Ztc.D5SyncCore.WorkflowEntities
{
    /// <summary>
    /// Decision Table Class
    /// Holds values for Decision Table
    /// </summary>
    public class LinkDecisionTable
    {
        #region Members

        /// <summary>
        /// Key and name are written as the table element's Key and Name attributes.
        /// </summary>
        private string m_sKey;
        private string m_sName;
        /// <summary>
        /// Created on first access through TableValues, so it is never null when read through the
        /// property.
        /// </summary>
        private List<DecisionLink.DecisionOutcome> m_TableValues;

        #endregion Members

        #region Constructor
        /// <summary>
        /// A null DataTable or one with no rows leaves the table with no outcomes. Otherwise each
        /// row adds one outcome in row order, taken from its ITEM_KEY and TEXT1 columns.
        /// </summary>
        public LinkDecisionTable(string sKey, string sName, DataTable dtTableValues)
        {
            m_sKey = sKey;
            m_sName = sName;

            if (dtTableValues != null)
            {
                if (dtTableValues.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtTableValues.Rows)
                    {
                        TableValues.Add(new DecisionLink.DecisionOutcome {ItemKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]), Text = DornenoGlobal.ConvertNullAndTrim(dr["TEXT1"])});
                    }
                }
            }
        }

        #endregion Constructor

        #region Properties
        /// <summary>
        /// Lazily creates the list, so callers such as StatusDecisionLink can call Find or add
        /// items without a null check.
        /// </summary>
        internal List<DecisionLink.DecisionOutcome> TableValues
        {
            get
            {
                if (m_TableValues == null)
                {
                    m_TableValues = new List<DecisionLink.DecisionOutcome>();
                }
                return m_TableValues;
            }
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// Uses the manual-decision layout: DecisionTable element, TextValue and Description
        /// attributes.
        /// </summary>
        public XmlElement ToXml(XmlElement xeLinkNode)
        {
            return ToXml(xeLinkNode, DecisionTableType.ManualDecision);
        }

        /// <summary>
        /// Creates the table element in the owner document of the given link node and adds one
        /// Value child per outcome. It appends the table to that node and returns it. If creation
        /// fails, the exception is traced and the result is null.
        /// </summary>
        public XmlElement ToXml(XmlElement oWFLinkNode, DecisionTableType enumTableType)
        {
            XmlElement deciTable = null;
            try
            {
                string sTableName = string.Empty;
                string sKeyAttr = string.Empty;
                string sValueAttr = string.Empty;
                //get appropriat table names and attribute names
                SetTableAtributes(ref sTableName, ref sKeyAttr, ref sValueAttr, enumTableType);

                // The element name comes from SetTableAtributes; it must be set before this call.
                deciTable = oWFLinkNode.OwnerDocument.CreateElement(sTableName);
                deciTable.SetAttribute("Key", m_sKey);
                deciTable.SetAttribute("Name", m_sName);
                if (TableValues.Count > 0)
                {
                    foreach (var tableValue in TableValues)
                    {
                        // Skips the default placeholder row only when both its text and its key
                        // equal EVDABEX_ALL_OTHER_CASES. A row with only one of them matching is
                        // still written.
                        if (tableValue.Text == "EVDABEX_ALL_OTHER_CASES" && tableValue.ItemKey == "EVDABEX_ALL_OTHER_CASES")
                            continue;// Added for new tables. It contains only one entry all other cases by default. This entry will be added for new table.
                        XmlElement tableValueNode = deciTable.OwnerDocument.CreateElement("Value");
                        // For a manual decision, both attributes carry the outcome text, for
                        // example TextValue="Continue" Description="Continue". Other table types
                        // put the item key in the key attribute instead.
                        if (enumTableType == DecisionTableType.ManualDecision)
                        {
                            //in case of manual decision decision table whose rows are always according to extwf.dll only in english  
                            tableValueNode.SetAttribute(sKeyAttr, tableValue.Text);
                        }
                        else
                        {
                            tableValueNode.SetAttribute(sKeyAttr, tableValue.ItemKey);
                        }
                        tableValueNode.SetAttribute(sValueAttr, tableValue.Text);
                        deciTable.AppendChild(tableValueNode);
                    }
                }
                oWFLinkNode.AppendChild(deciTable);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return deciTable;
        }

        /// <summary>
        /// Chooses the element and attribute names for each table type. Status and Result share the
        /// key/Value attribute pair and differ only in the element name. Checklist leaves all three
        /// strings at the values passed in, which are empty from ToXml.
        /// </summary>
        private void SetTableAtributes(ref string sTableName, ref string sKeyAttr, ref string sValueAttr, DecisionTableType enumTableType)
        {
            switch (enumTableType)
            {
                case DecisionTableType.ManualDecision:
                    sTableName = "DecisionTable";
                    sKeyAttr = "TextValue";
                    sValueAttr = "Description";
                    break;
                case DecisionTableType.Status:
                    sTableName = "StatusTable";
                    sKeyAttr = "key";
                    sValueAttr = "Value";
                    break;
                case DecisionTableType.Result:
                    sTableName = "ResultTable";
                    sKeyAttr = "key";
                    sValueAttr = "Value";
                    break;
                case DecisionTableType.Checklist:
                    break;
            }
        }

        #endregion Methods
    }

    /// <summary>
    /// Status decman link 
    /// </summary>
    internal class StatusDecisionLink : DecisionLink
    {
        /// <summary>
        /// Closes every pending trailing connection on this link, then rebuilds the same list with
        /// the new open ends and returns it. A checklist takes precedence over a manual decision.
        /// When neither flag is set, or a checklist has no decision table, the method returns the
        /// cleared list.
        /// </summary>
        internal override List<LinkConnection> CreateConnections(
            WorkflowGenInfo wfGeneral,
            List<LinkConnection> lstTrailingConnection,
            WorkflowLink oComputerActionLink)
        {

            foreach (LinkConnection oConnectToStatus in lstTrailingConnection)
            {
                // Each incoming connection already has its From side set by the previous link;
                // only the To side is filled in here before it is registered globally.
                oConnectToStatus.ToConnection = new ConnectionPoint(this);
                wfGeneral.Connections.Add(oConnectToStatus);
            }
            // Clearing here lets the list be reused for this link's outgoing open ends. Without
            // it, already-registered connections would be handed on again.
            lstTrailingConnection.Clear();

            if (IsChecklist)
            {
                if (DecisionTable != null)
                {
                    // Looks up the accepted outcome by its text, not by item key.
                    var acceptedOutcome = DecisionTable.TableValues.Find(outcome => outcome.Text == DecisionLink.AcceptedChecklistOutcomeText);

                    // With a computer action, the accepted outcome runs through that action and
                    // the open end starts from the action. Without one, only the last status
                    // leaves the accepted outcome itself open. Otherwise the accepted outcome gets
                    // no connection here.
                    if (oComputerActionLink != null)
                    {
                        AddComputerActionContinuePath(wfGeneral, lstTrailingConnection, acceptedOutcome, oComputerActionLink);
                    }
                    else if (IsLastStatus)
                    {
                        AddActionAcceptedOutcomePath(wfGeneral, lstTrailingConnection, acceptedOutcome);
                    }

                    // The rejected branch is added for every checklist that has a decision table,
                    // regardless of the two cases above.
                    AddChecklistRejectedPath(wfGeneral, oComputerActionLink, lstTrailingConnection);
                }
            }
            else if (ManualDecision)
            {
                ConnectManualDecisionOutcomes(wfGeneral, lstTrailingConnection, oComputerActionLink);
            }

            return lstTrailingConnection;
        }

        /// <summary>
        /// Closes a single trailing connection on the given link and registers it. Unlike
        /// CreateConnections, it targets an arbitrary link rather than this one.
        /// </summary>
        internal void CreateLastStatusConnections(WorkflowGenInfo wfGeneral,
            LinkConnection lstTrailingConnection,
            WorkflowLink oLink)
        {
            lstTrailingConnection.ToConnection = new ConnectionPoint(oLink);
            wfGeneral.Connections.Add(lstTrailingConnection);
        }

        /// <summary>
        /// Relies on DecisionTable being set for a manual decision. Outcome texts are compared
        /// case-insensitively, and outcomes other than continue and cancel get no connection.
        /// </summary>
        private void ConnectManualDecisionOutcomes(WorkflowGenInfo wfGeneral,
            List<LinkConnection> lstTrailingConnection,
            WorkflowLink oComputerActionLink)
        {
            foreach (var oDM in DecisionTable.TableValues)
            {
                if (string.Compare(oDM.Text, ManualDecision_Continue, true) == 0)
                {
                    // A continue outcome on a status that is neither last nor followed by a
                    // computer action is left unconnected.
                    if (oComputerActionLink == null && IsLastStatus)
                    {
                        lstTrailingConnection.Add(new LinkConnection
                        {
                            FromConnection = new ConnectionPoint(oDM)
                        });
                    }
                    else if (oComputerActionLink != null)
                    {
                        AddComputerActionContinuePath(wfGeneral, lstTrailingConnection, oDM, oComputerActionLink);
                    }
                }
                else if (string.Compare(oDM.Text, ManualDecision_Cancel, true) == 0)
                {
                    // Cancel outcomes are not connected here; they are collected on the workflow
                    // so a cancellation target can be attached later.
                    wfGeneral.CancellationSources.Add(new ConnectionPoint(oDM));
                }
            }
        }

        /// <summary>
        /// Registers a finished connection from the outcome to the computer action. It then adds an
        /// open connection starting at the action, so the next link continues from the action
        /// rather than from the outcome.
        /// </summary>
        private void AddComputerActionContinuePath(
            WorkflowGenInfo wfGeneral, 
            ICollection<LinkConnection> lstTrailingConnection, 
            DecisionLink.DecisionOutcome acceptedOutcome, 
            WorkflowLink oComputerActionLink)
        {
            var computerActionConnection = new LinkConnection()
            {
                FromConnection = new ConnectionPoint(acceptedOutcome),
                ToConnection = new ConnectionPoint(oComputerActionLink)
            };
            wfGeneral.Connections.Add(computerActionConnection);

            lstTrailingConnection.Add(new LinkConnection
            {
                FromConnection = new ConnectionPoint(oComputerActionLink)
            });
        }

        /// <summary>
        /// Leaves the accepted outcome itself as the open end for whatever link follows.
        /// </summary>
        private void AddActionAcceptedOutcomePath(
            WorkflowGenInfo wfGeneral,
            ICollection<LinkConnection> lstTrailingConnection,
            DecisionLink.DecisionOutcome acceptedOutcome)
        {
            lstTrailingConnection.Add(new LinkConnection
            {
                FromConnection = new ConnectionPoint(acceptedOutcome)
            });
        }

        /// <summary>
        /// Inserts an extra manual-decision link that handles the checklist's rejected outcome. The
        /// rejected outcome is found by its item key, CHECKLISTOUTCOME02. The new link's continue,
        /// cancel and redo outcomes are then wired much like a normal manual decision.
        /// </summary>
        private void AddChecklistRejectedPath(
            WorkflowGenInfo wfGeneral,
            WorkflowLink oComputerActionLink,
            List<LinkConnection> lstTrailingConnection)
        {
            //Adding Rejected outcome to Checklist Last Status. This will have same outcomes as of manualdecision link.
            DecisionLink enPlusDecisionLink = new DecisionLink();
            // Takes the next id from the shared counter and places the new link one step right and
            // down. For example, a status at (6000, 3000) yields (9000, 4500), matching the
            // LinkDifference offsets.
            WorkflowXml.SetCommonProperties(enPlusDecisionLink, CaseTypeId, wfGeneral.GetNextLinkId(),
                                XPosition + 3000, YPosition + 1500, LinkType.ManualDecision);
            enPlusDecisionLink.LinkHandlingType =
                new HandlingType(WFLinkHandlingTypes.HandlerFromPreviousLink);
            enPlusDecisionLink.DecisionDescription = Global.LoadString("MANUALDECISION_REJECTEDCHECKLIST_D53_V2");
            enPlusDecisionLink.ManualDecision = true;
            // The decision table is filled by SetMappedDecisionTable, so the loop below reads the
            // outcomes of that table, not of this status.
            enPlusDecisionLink.SetMappedDecisionTable("MANUALDECISION_REJECTEDCHECKLIST_D53_V2");
            // Registered before its connections, so the link is part of the workflow whenever
            // those connections are.
            wfGeneral.Links.Add(enPlusDecisionLink);

            wfGeneral.Connections.Add(new LinkConnection
            {
                FromConnection =
                    new ConnectionPoint(
                    DecisionTable.TableValues.Find(
                        outcome => outcome.ItemKey == "CHECKLISTOUTCOME02")),
                ToConnection = new ConnectionPoint(enPlusDecisionLink)
            });

            //Create connection for Rejected outcome to the first manual decman link on checklist last status.
            foreach (var oDM in enPlusDecisionLink.DecisionTable.TableValues)
            {
                if (string.Compare(oDM.Text, ManualDecision_Continue, true) == 0)
                {
                    if (oComputerActionLink == null && IsLastStatus)
                    {
                        lstTrailingConnection.Add(new LinkConnection
                        {
                            FromConnection = new ConnectionPoint(oDM)
                        });
                    }
                    else if (oComputerActionLink != null)
                    {
                        // Unlike the accepted path, this goes straight to the computer action
                        // without adding another open end from it. The action's single open end
                        // was already added by AddComputerActionContinuePath when the accepted
                        // outcome was wired.
                        wfGeneral.Connections.Add(new LinkConnection
                        {
                            FromConnection = new ConnectionPoint(oDM),
                            ToConnection = new ConnectionPoint(oComputerActionLink)
                        });
                    }
                }
                else if (string.Compare(oDM.Text, ManualDecision_Cancel, true) == 0)
                {
                    wfGeneral.CancellationSources.Add(new ConnectionPoint(oDM));
                }
                else if (string.Compare(oDM.Text, ManualDecision_Redo, true) == 0)
                {
                    // Redo loops back to this status link, so a rejected checklist can be
                    // reprocessed.
                    wfGeneral.Connections.Add(new LinkConnection
                    {
                        FromConnection = new ConnectionPoint(oDM),
                        ToConnection = new ConnectionPoint(this)
                    });
                }
            }

        }
    }
    /// <summary>
    /// WaitPoint class for WorkflowWaitPoint link
    /// </summary>
    public class WaitPoint : WorkflowLink
    {
        /// <summary>
        /// Stored as its integer enum value in the WaitType attribute.
        /// </summary>
        public WaitingType WaitType { get; set; }
        public int WaitPeriod { get; set; }
        public int WaitWorkDays { get; set; }
        public string WaitUntil { get; set; }
        public string ItemProfileKey { get; set; }
        public string DateFieldToUse { get; set; }
        public string StatusFieldToUse { get; set; }

        /// <summary>
        /// Builds the common link element through the base class, which does not attach it, then
        /// adds the wait settings and appends it to the main node. CountTowardsWorkDays is always
        /// written as "1".
        /// </summary>
        public override XmlElement ToXml(XmlElement oMainNode)
        {
            XmlElement oWaitingLinkNode = null;
            try
            {
                oWaitingLinkNode = base.ToXml(oMainNode);
                oWaitingLinkNode.SetAttribute("WaitType", ((int) WaitType).ToString());
                oWaitingLinkNode.SetAttribute("WaitPeriod", WaitPeriod.ToString());
                oWaitingLinkNode.SetAttribute("WaitWorkDays", WaitWorkDays.ToString());
                oWaitingLinkNode.SetAttribute("WaitUntil", WaitUntil);
                oWaitingLinkNode.SetAttribute("ItemProfileKey", ItemProfileKey);
                oWaitingLinkNode.SetAttribute("DateFieldToUse", DateFieldToUse);
                oWaitingLinkNode.SetAttribute("StatusFieldToUse", StatusFieldToUse);
                oWaitingLinkNode.SetAttribute("CountTowardsWorkDays", "1");
                oMainNode.AppendChild(oWaitingLinkNode);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return oWaitingLinkNode;
        }
    }

    /// <summary>
    /// Workflow class for DornenoWorkflow node
    /// update ToXml to create xml for workflow node
    /// </summary>
    internal class WorkflowGenInfo
    {
        #region Members

        #region Constants

        /// <summary>
        /// Being a const false, the Parallel attribute is always written as "0".
        /// </summary>
        public const bool IsParallel = false;
        /// <summary>
        /// Exposed for callers; not written by ToXml.
        /// </summary>
        public const string ItemType = "WORKFLOW";

        #endregion Constants

        public string Name { get;  set; }
        public double ProcessingTime { get; set; }
        public bool CountWorkDays { get; set; }
        public bool AllowPostponement { get; set; }
        public int PostponementDuration { get; set; }
        /// <summary>
        /// Defaults to FOLDER in the constructor and is written as the root's Type attribute.
        /// </summary>
        internal string WorkflowItemType { get; set; }
        internal string WorkflowParentKey { get; set; }

        /// <summary>
        /// Starts at -1 so that the first GetNextLinkId call returns 0.
        /// </summary>
        private int m_iGeneratedLinkId = -1;

        public List<WorkflowLink> Links { get; set; }
        /// <summary>
        /// Filled by StatusDecisionLink with cancel outcomes that are left unconnected there.
        /// </summary>
        public List<ConnectionPoint> CancellationSources { get; set; }
        public List<ConnectionPoint> ChooseResultSources { get; set; }
        /// <summary>
        /// Shared sink for every finished connection; status links add to it as they close trailing
        /// connections.
        /// </summary>
        public List<LinkConnection> Connections { get; set; }

        #endregion Members
        /// <summary>
        /// All collections start empty and non-null, so links can add to them directly.
        /// </summary>
        internal WorkflowGenInfo()
        {
            WorkflowItemType = "FOLDER";
            WorkflowParentKey = "FOLDERWORKFLOWS";
            Links = new List<WorkflowLink>();
            CancellationSources = new List<ConnectionPoint>();
            ChooseResultSources = new List<ConnectionPoint>();
            Connections = new List<LinkConnection>();
        }

        /// <summary>
        /// Increments before returning, so ids run 0, 1, 2 and so on within one instance. Ids are
        /// unique only per WorkflowGenInfo.
        /// </summary>
        internal int GetNextLinkId()
        {
            m_iGeneratedLinkId++;
            return m_iGeneratedLinkId;
        }

        /// <summary>
        /// Returns the last id handed out, or -1 if none has been issued yet.
        /// </summary>
        public int CurrentLinkId
        {
            get { return m_iGeneratedLinkId; }
        }

        
        /// <summary>
        /// Creates the DornenoWorkflow root and appends it directly to the document. An XmlDocument
        /// accepts one root element, so this is meant to be called once per document. Booleans are
        /// written as "1" or "0", and DefaultTerm is always empty.
        /// </summary>
        internal XmlElement ToXml(XmlDocument workFlowXml)
        {
            XmlElement root = null;
            try
            {
                root = workFlowXml.CreateElement("DornenoWorkflow");
                root.SetAttribute("Name", Name);
                root.SetAttribute("Type", WorkflowItemType);
                root.SetAttribute("Parallel", IsParallel ? "1" : "0");
                root.SetAttribute("DefaultTerm", string.Empty);
                // The CountWorkDays property is written under the attribute name CountWeekdays.
                root.SetAttribute("CountWeekdays", CountWorkDays ? "1" : "0");
                root.SetAttribute("AllowPostponement", AllowPostponement ? "1" : "0");
                root.SetAttribute("PostponementDuration", PostponementDuration.ToString());
                
                workFlowXml.AppendChild(root);

            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return root;
        }

        /// <summary>
        /// Computes a value from the node's outer XML together with the name read from the app
        /// configuration's license. It stores the result on the same node as a Crc attribute. A
        /// null node is ignored, and failures are only traced.
        /// </summary>
        public void SetCustomerCrc(XmlElement oWorkflowRootNode, App DornenoApp)
        {
            try
            {
                if (oWorkflowRootNode != null)
                {
                    // The text is read before the Crc attribute is set, so the attribute itself is
                    // not part of the hashed content.
                    StringBuilder xmlStringContent =
                        new StringBuilder(oWorkflowRootNode.CreateNavigator().OuterXml);
                    int iCheckSum;
                    // Only the first 31000 characters are hashed. A 40000-character document is
                    // cut to characters 0 to 30999, while one of exactly 31000 is passed whole.
                    if (xmlStringContent.Length > 31000)
                    {
                        iCheckSum = DornenoGlobal.XMLCrc32(xmlStringContent.ToString().Substring(0, 31000), DornenoApp.Config.License.DornenoCompanyName);
                    }
                    else
                    {
                        iCheckSum = DornenoGlobal.XMLCrc32(xmlStringContent.ToString(), DornenoApp.Config.License.DornenoCompanyName);
                    }
                    // X2 gives uppercase hexadecimal with at least two digits. For example, 10
                    // becomes "0A", and a negative value prints as its eight-digit
                    // two's-complement form.
                    oWorkflowRootNode.SetAttribute("Crc", string.Format("{0:X2}", iCheckSum));
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("CRC Generation Failed:" + ex.ToString());
            }
        }
    }

    /// <summary>
    /// Helper class not to be used outside this dll
    /// </summary>
    internal class LinkDifference
    {
        /// <summary>
        /// Horizontal and vertical spacing used when placing a generated link next to another; the
        /// same 3000 and 1500 appear in AddChecklistRejectedPath.
        /// </summary>
        public const int XDiff = 3000;
        public const int YDiff = 1500;
    }

    /// <summary>
    /// Base class for most workflow related class Link is the main class for workflow
    /// </summary>
    public class WorkflowLink
    {
        #region Members

        /// <summary>
        /// Written as the link's Id attribute and used by ConnectionPoint instances that reference
        /// this link.
        /// </summary>
        public int Id { get; set; }
        public LinkType Type { get; set; }
        public int XPosition { get; set; }
        public int YPosition { get; set; }
        public string StatusAfterProcessing { get; set; }
        public string ResultAfterProcessing { get; set; }
        public string CaseTypeId { get; set; }

        #endregion Members

        /// <summary>
        /// Creates the Link element with the shared attributes but does not append it. Overrides
        /// such as WaitPoint append it after adding their own attributes. ResultAfterProcessing is
        /// written only when it is non-empty, while StatusAfterProcessing is always set.
        /// </summary>
        public virtual XmlElement ToXml(XmlElement xeMainNode)
        {
            XmlElement link = null;
            try
            {
                link = xeMainNode.OwnerDocument.CreateElement("Link");
                link.SetAttribute("Id", Id.ToString());
                link.SetAttribute("LinkType", ((int)Type).ToString());
                link.SetAttribute("XPos", XPosition.ToString());
                link.SetAttribute("YPos", YPosition.ToString());
                link.SetAttribute("StatusAfterProcessing", StatusAfterProcessing);
                if (!string.IsNullOrEmpty(ResultAfterProcessing))
                {
                    link.SetAttribute("ResultAfterProcessing", ResultAfterProcessing);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return link;
        }

        /// <summary>
        /// Returns a connection from this link to the target, or null when the target is null. The
        /// connection is not added to any workflow list; the caller must register it.
        /// </summary>
        internal virtual LinkConnection GetLinkConnection(WorkflowLink wlToNode)
        {
            LinkConnection lcConncetion = null;
            try
            {
                if (wlToNode != null)
                {
                    lcConncetion = new LinkConnection();
                    lcConncetion.FromConnection = new ConnectionPoint(this);
                    lcConncetion.ToConnection = new ConnectionPoint(wlToNode);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return lcConncetion;
        }
    }

    /// <summary>
    /// LinkHandlingRole class -<HandlingRole Key="ROLEGROUPCLERK" Name="Group - Clerk" />
    /// </summary>
    public class LinkHandlingRole
    {
        #region Members
        private string m_sKey;
        private string m_sName;
        #endregion Members

        /// <summary>
        /// Key and name are copied as given and written unchanged by ToXml.
        /// </summary>
        public LinkHandlingRole(string sKey, string sName)
        {
            m_sKey = sKey;
            m_sName = sName;
        }
        /// <summary>
        /// Appends a HandlingRole child to the given link element and returns it. The result is
        /// null if creation fails.
        /// </summary>
        public XmlElement ToXml(XmlElement xeWFLink)
        {
            XmlElement handlingRoleNode = null;
            try
            {
                handlingRoleNode = xeWFLink.OwnerDocument.CreateElement("HandlingRole");
                handlingRoleNode.SetAttribute("Key", m_sKey);
                handlingRoleNode.SetAttribute("Name", m_sName);
                xeWFLink.AppendChild(handlingRoleNode);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return handlingRoleNode;
        }
    }

    /// <summary>
    /// Wraps one distribution enum value and renders it as the Distribution child of a link
    /// element.
    /// </summary>
    public class LinkDistribution
    {
        private DistributionTypes m_Distribution;

        public LinkDistribution(DistributionTypes enumDistribution)
        {
            m_Distribution = enumDistribution;
        }

        /// <summary>
        /// Maps the enum to a fixed key string. For example, SpreadEvenly is written as
        /// Key="DISTALGOROUNDROBIN". A value with no case leaves the key empty. The element is
        /// appended to the given link element and returned.
        /// </summary>
        public XmlElement ToXml(XmlElement xeWFLink)
        {
            XmlElement distribution = null;
            try
            {
                distribution = xeWFLink.OwnerDocument.CreateElement("Distribution");
                string sValue = string.Empty;
                switch (m_Distribution)
                {
                    case DistributionTypes.SpreadEvenly:
                        sValue = "DISTALGOROUNDROBIN";
                        break;
                    case DistributionTypes.EmptiestQuery:
                        sValue = "DISTALGOEMPTYQUEUE";
                        break;
                    case DistributionTypes.PreviousHandler:
                        sValue = "DISTALGOPREVIOUSHANDLER";
                        break;
                    case DistributionTypes.Manual:
                        sValue = "DISTALGOMANUAL";
                        break;
                    case DistributionTypes.Everyone:
                        sValue = "DISTALGOEVERYONE";
                        break;
                    case DistributionTypes.AssignToUserRole:
                        sValue = "DISTALGOASSIGNTOUSERROLE";
                        break;
                }
                distribution.SetAttribute("Key", sValue);
                xeWFLink.AppendChild(distribution);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return distribution;
        }
    }
}

/*
 * Turns a published case type XML document into workflow definition XML and writes it into a
 * StringBuilder the caller supplies. PrepareWorkflowXml first edits the source document in place,
 * removing handling-role references marked as deleted and CheckCase values that fail to resolve.
 * It then builds a WorkflowGenInfo root and passes the statuses and results to PrepareLinksXml.
 * That method lays out a vertical chain of links, 1500 units apart: start, folder wait point,
 * notification computer actions, status actions or decisions, then a result decision or an end
 * link. All state is static and shared: DornenoApp, CaseType and the SharedCaseType and
 * DirectingPartner flags, which must be set before a build starts.
 */
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.WorkFlow;
using Dorneno.GaltaNia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using GaltaNiaChecklist = Dorneno.GaltaNias.OGaltaNiaChecklist;

namespace Dorneno.Ztc.D5SyncCore.WorkflowEntities
{
    /// <summary>
    /// Holds only static members, so every build in the process reads and writes the same App, case
    /// type and partner flags.
    /// </summary>
    public class WorkflowXml
    {
        /// <summary>
        /// Backing store for DornenoApp; the HandlingRole, ZtcTable, checklist, memo and
        /// action-type lookups all read it, so it must be assigned before any build method runs.
        /// </summary>
        private static App m_App;
        /// <summary>
        /// Compared case-insensitively with a status's HandlingRoleId in GetDecisionLinkForStatus
        /// and GetActionLinkForStatus; a match makes the link take its user role from the main item
        /// instead of the previous link's handler.
        /// </summary>
        private const string m_sInitiatingHandlingRoleId = "D9AC13B3-3254-443C-9C3D-985029ABC976";
        public static App DornenoApp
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
        /// Read by PrepareLinksXml for its ItemProfileKey, so it must be set before
        /// PrepareWorkflowXml is called or that access throws.
        /// </summary>
        private static IGaltaNiaContainer m_CaseType;

        /// <summary>
        /// Returns the Primary CaseType Container Item
        /// </summary>
        public static IGaltaNiaContainer CaseType
        {
            get
            {
                return m_CaseType;
            }
            set
            {
                m_CaseType = value;
            }
        }

        /// <summary>
        /// When true, statuses whose handling role names a customer other than Global.CustomerId
        /// become wait points rather than actions, and it also feeds ContractingPartner.
        /// </summary>
        internal static bool SharedCaseType
        {
            get; set;
        }

        /// <summary>
        /// Only has an effect together with SharedCaseType; it decides whether this side builds the
        /// full flow or the contracting-partner variant.
        /// </summary>
        internal static bool DirectingPartner
        {
            get;  set;
        }

        internal static bool ContractingPartner
        {
            get
            {
                bool isContractingPartner = false;
                // True only for a shared case type where this side is not directing: Shared=true
                // and Directing=false gives true, while Shared=false gives false whatever
                // Directing holds.
                if (SharedCaseType && (!DirectingPartner))
                {
                    isContractingPartner = true;
                }
                return isContractingPartner;
            }
        }

        /// <summary>
        /// This method will remove the deleted handling roles from the statusses
        /// </summary>
        /// <param name="xmlNode"></param>
        private static void CorrectDeletedHandlingRoleForStatus(XmlNode xmlNode)
        {
            // The path starts with "//", so by XPath rules it matches HandlingRole elements with a
            // DeletedOn attribute anywhere in the owner document, not only below the Statusses
            // node passed in.
            XmlNodeList statussesWithUserRole = xmlNode.SelectNodes("//HandlingRole[@DeletedOn]");

            // The matches are copied into a List first so that removing nodes from the tree cannot
            // disturb the enumeration.
            foreach (XmlNode handlingRoleNode in statussesWithUserRole.Cast<XmlNode>().ToList())
            {
                try
                {
                    // The parent's HandlingRoleId attribute is dropped together with the child
                    // element; otherwise GetDecisionLinkForStatus and GetActionLinkForStatus would
                    // still read the deleted role's id from the status.
                    XmlAttribute attr = handlingRoleNode.ParentNode.Attributes["HandlingRoleId"];
                    if (attr != null && !string.IsNullOrEmpty(attr.Value))
                    {
                        handlingRoleNode.ParentNode.Attributes.Remove(attr);
                    }
                    handlingRoleNode.ParentNode.RemoveChild(handlingRoleNode);
                }
                catch (Exception e)
                {
                    // Each node's failure is traced and the loop moves on, so one malformed entry
                    // does not stop cleanup of the rest.
                    System.Diagnostics.Trace.WriteLine(e);
                }
            }
        }

        /// <summary>
        /// Walks only the direct children of the Results node. Each CheckCase value is resolved
        /// through HandlingRole.GetD5HandlingRoleId, and the attribute is removed when that call
        /// returns null or empty. Children without an attribute collection, such as whitespace or
        /// comments, throw inside the try; the exception is traced and the next child is processed.
        /// </summary>
        private static void CorrectDeletedHandlingRoleForResult(XmlNode xmlNode)
        {
            // Passed by ref and reused on every iteration; the value it receives is not read
            // afterwards.
            string handlingRoleName = string.Empty;

            foreach (XmlNode result in xmlNode.ChildNodes)
            {
                try
                {
                    XmlAttribute attr = result.Attributes["CheckCase"];
                    if (attr != null && !string.IsNullOrEmpty(attr.Value))
                    {
                        // A new HandlingRole is built for each result, using the shared
                        // DornenoApp.
                        string hrid = new HandlingRole(WorkflowXml.DornenoApp).GetD5HandlingRoleId(attr.Value, ref handlingRoleName);
                        if (string.IsNullOrEmpty(hrid))
                        {
                            result.Attributes.Remove(attr);
                        }
                    }
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.WriteLine(e);
                }
            }
        }


        /// <summary>
        /// Prepares the actual workflow xml for the given casetype
        /// </summary>
        /// <param name="dicCasetype">Casetype whose workflow is to be created</param>
        /// <param name="sZtcCaseTypeId">Ztc casetype Id</param>
        /// <param name="oPublishedCasetypeXmlDoc">Published version of the casetype's Xml Document</param>
        /// <param name="sStatusTableKey">Key of the status decision table</param>
        /// <param name="sResultTableKey">Key of the result decision table</param>
        /// <param name="sbWorkflowXml">Output workflow xml</param>
        /// <param name="sName">name of the workflow, if different from default value</param>
        public static void PrepareWorkflowXml(IGaltaNiaContainer dicCasetype, string sZtcCaseTypeId, XmlDocument oPublishedCasetypeXmlDoc, string sStatusTableKey, string sResultTableKey, StringBuilder sbWorkflowXml, string sName = null)
        {
            // These lookups and the two cleanup calls run before the try, so a document without a
            // /CaseType root or a Statusses child throws straight to the caller.
            XmlAttributeCollection xnCasetypeAttributesList = oPublishedCasetypeXmlDoc.SelectSingleNode("/CaseType").Attributes;
            XmlNode xnStatusNodeForCreatingLinks = oPublishedCasetypeXmlDoc.SelectSingleNode("/CaseType/Statusses");

            // Cleanup edits the caller's published document in place, so PrepareLinksXml and later
            // readers of that document no longer see deleted roles.
            CorrectDeletedHandlingRoleForStatus(xnStatusNodeForCreatingLinks);

            XmlNode xnResultNodeForCreatingLinks = oPublishedCasetypeXmlDoc.SelectSingleNode("/CaseType/Results");
            // A missing Results node makes this call throw outside the try, as with Statusses
            // above.
            CorrectDeletedHandlingRoleForResult(xnResultNodeForCreatingLinks);

            try
            {
                // A default name is built only when none was given. For example, Description
                // "Permit" and Version "3" give ROOTCASENAME + "-Permit " + WORKFLOWVERSION + "
                // 3". Only WORKFLOWVERSION is loaded in the user's language.
                if (string.IsNullOrEmpty(sName))
                {
                    sName = Global.LoadString("ROOTCASENAME")
                        + "-"
                        + Global.GetAttributeValue(xnCasetypeAttributesList, "Description")
                        + " "
                        + Global.LoadString("WORKFLOWVERSION", dicCasetype.Application.User.Language)
                        + " "
                        + Global.ConvertNullToInt32(Global.GetAttributeValue(xnCasetypeAttributesList, "Version"));
                }

                XmlDocument xmlWorkflowDoc = new XmlDocument();
                // ProcessingTime comes from GetCaseTypeDueTerm, which returns Double.MinValue when
                // neither due-term attribute is set. Later checks of the form "> -1" treat that
                // value as no term.
                WorkflowGenInfo wgiWorkflowRoot = new WorkflowGenInfo()
                {
                    Name = sName,
                    ProcessingTime = GetCaseTypeDueTerm(xnCasetypeAttributesList),
                    CountWorkDays = false,
                    AllowPostponement = Global.ConvertNullToBool(Global.GetAttributeValue(xnCasetypeAttributesList, "Postponable")),
                    PostponementDuration = Global.ConvertNullToInt32(Global.GetAttributeValue(xnCasetypeAttributesList, "PostponementTerm"))
                };
                // The root element is created in xmlWorkflowDoc; PrepareLinksXml appends links and
                // connections to it, then the tables are added.
                XmlElement mainXmlNode = wgiWorkflowRoot.ToXml(xmlWorkflowDoc);

                // PrepareLinksXml rethrows its exceptions. The catch below traces them, and
                // sbWorkflowXml is then left untouched.
                PrepareLinksXml(sZtcCaseTypeId, xnStatusNodeForCreatingLinks, xnResultNodeForCreatingLinks, mainXmlNode, wgiWorkflowRoot, sStatusTableKey, sResultTableKey);

                // Tables, CRC and output are written only when ToXml produced a root element.
                if (mainXmlNode != null)
                {
                    // The decision tables are appended after every link and connection, so they
                    // follow them in document order.
                    AddResultAndStatusTables(mainXmlNode, sStatusTableKey, sResultTableKey);
                    // Called last, once the root element holds all links, connections and tables.
                    wgiWorkflowRoot.SetCustomerCrc(mainXmlNode, dicCasetype.Application);
                    XPathNavigator nav = xmlWorkflowDoc.CreateNavigator();
                    // The builder is cleared only on this success path; after any earlier failure
                    // it keeps whatever it held before the call.
                    sbWorkflowXml.Clear();
                    sbWorkflowXml.Append(nav.OuterXml);
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Loads a decision table through ZtcTable.GetD5TableValuesWithKey, passing 1, and returns
        /// the first DataTable of the result. It returns null when the DataSet is null, has no
        /// tables, or the call throws. sTableName is set to empty first so the out value is
        /// assigned on every path, including the exception path.
        /// </summary>
        internal static DataTable GetDecisionTable(string sD5TableKey, out string sTableName)
        {
            DataTable dtblDecisionTable = null;
            sTableName = string.Empty;
            try
            {
                ZtcTable ztcTable = new ZtcTable(DornenoApp);
                DataSet dsTableColumns = ztcTable.GetD5TableValuesWithKey(sD5TableKey, 1, out sTableName);
                if (dsTableColumns != null)
                {
                    if (dsTableColumns.Tables.Count > 0)
                    {
                        dtblDecisionTable = dsTableColumns.Tables[0];
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
            return dtblDecisionTable;
        }

        /// <summary>
        /// Adds the status decision table and then the result table; each one only when it loaded
        /// and has at least one row. Load failures are absorbed inside GetDecisionTable, but an
        /// exception from the status table's ToXml skips the result table.
        /// </summary>
        private static void AddResultAndStatusTables(XmlElement xeMainNode, string sStatusTableKey, string sResultTableKey)
        {
            try
            {
                string tableName = string.Empty;
                DataTable dtDecisionTable = null;

                dtDecisionTable = GetDecisionTable(sStatusTableKey, out tableName);
                if (dtDecisionTable != null)
                {
                    if (dtDecisionTable.Rows.Count > 0)
                    {
                        LinkDecisionTable ldt = new LinkDecisionTable(sStatusTableKey, tableName, dtDecisionTable);
                        ldt.ToXml(xeMainNode, DecisionTableType.Status);
                    }
                }

                dtDecisionTable = GetDecisionTable(sResultTableKey, out tableName);
                if (dtDecisionTable != null)
                {
                    if (dtDecisionTable.Rows.Count > 0)
                    {
                        LinkDecisionTable ldt = new LinkDecisionTable(sResultTableKey, tableName, dtDecisionTable);
                        ldt.ToXml(xeMainNode, DecisionTableType.Result);
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Reads the actual Xml nodes and create actual workflow statuses and link it with the original Xml
        /// </summary>
        /// <param name="sZtcCaseTypeId">Id of the org casetype</param>
        /// <param name="xnStatus">Xml node containing statuses</param>
        /// <param name="xnResults">Xml node containing results</param>
        /// <param name="xeMainWFNode">Root node of the workflow</param>
        /// <param name="wgiWorkflowRoot">workflow general info</param>
        /// <param name="sStatusTableKey">status decision table key</param>
        /// <param name="sResultTableKey">result decision table key</param>
        private static void PrepareLinksXml(string sZtcCaseTypeId, XmlNode xnStatus, XmlNode xnResults, XmlElement xeMainWFNode, WorkflowGenInfo wgiWorkflowRoot, string sStatusTableKey, string sResultTableKey)
        {
            // Links and connections are collected in wgiWorkflowRoot and written to the XML only
            // at the end, so connection targets can be wired after both ends exist.
            try
            {
                if (wgiWorkflowRoot != null)
                {
                    // Statuses are not filtered by DeletedOn here; each one is checked later with
                    // Global.IsValidEntity. Results are filtered in the XPath itself.
                    XmlNodeList statussesList = xnStatus.SelectNodes("Status");
                    XmlNodeList resultsList = xnResults.SelectNodes("Result[not(@DeletedOn)]");

                    // Static value shared by all decision links, reset before any decision link of
                    // this build is created.
                    DecisionLink.DecisionIndex = -1;


                    // Counts every Status child, including the first and last and any that
                    // IsValidEntity rejects later.
                    int iStatusTotalCount = statussesList.Count;
                    WorkflowLink lastLink = null;

                    // create action based on the case type values and the subject
                    WorkflowLink line = null;

                    // Layout origin: the start link sits at (200, 200) and each later link is
                    // placed 1500 units lower.
                    int iXCoordinate = 200;
                    int iYCoordinate = 200;

                    line = new WorkflowLink();
                    // The start link takes the first id from GetNextLinkId; every link here takes
                    // its id in creation order.
                    SetCommonProperties(line, sZtcCaseTypeId, wgiWorkflowRoot.GetNextLinkId(), iXCoordinate, iYCoordinate, LinkType.Start);
                    wgiWorkflowRoot.Links.Add(line);
                    lastLink = line;

                    // ItemProfileKey is split on '|'. "TEAM|ITEM" gives folder key "TEAM" and item
                    // key "ITEM". "TEAM" alone gives folder key "TEAM", while the item key stays
                    // "FOLDERDEF". String.Split always returns at least one element, so the folder
                    // key is always taken from the profile key.
                    string[] folderTemplateKeys = CaseType.ItemProfileKey.Split('|');
                    string folderTemplateKey = "FOLDERDEF";
                    string folderItemTemplateKey = folderTemplateKey;
                    if (folderTemplateKeys != null && folderTemplateKeys.Length >= 1)
                    {
                        folderTemplateKey = folderTemplateKeys[0];
                        if (folderTemplateKeys.Length > 1)
                        {
                            // have a valid item template key
                            folderItemTemplateKey = folderTemplateKeys[1];
                        }
                    }

                    WaitPoint createFolderWaitPoint = new WaitPoint();
                    // Placed directly below the start link, at Y = 200 + 1500 = 1700, in the same
                    // column.
                    SetCommonProperties(createFolderWaitPoint, sZtcCaseTypeId, wgiWorkflowRoot.GetNextLinkId(), lastLink.XPosition, iYCoordinate + 1500, LinkType.Wait);
                    createFolderWaitPoint.WaitType = WaitingType.OnDate;
                    createFolderWaitPoint.ItemProfileKey = folderTemplateKey; // specify team/folder to transfer the incoming folder
                    createFolderWaitPoint.DateFieldToUse = "DOCUMENT_DATE"; // existing item must have been handled at this moment, hence wait for the document date to become now
                    wgiWorkflowRoot.Links.Add(createFolderWaitPoint);

                    // Start is wired straight to the folder wait point; all later links hang off
                    // this wait point.
                    LinkConnection linkConnection = new LinkConnection();
                    linkConnection.FromConnection = new ConnectionPoint(line);
                    linkConnection.ToConnection = new ConnectionPoint(createFolderWaitPoint);
                    wgiWorkflowRoot.Connections.Add(linkConnection);
                    lastLink = createFolderWaitPoint;
                    // X now tracks the wait point's column, the same value as the start link's.
                    iXCoordinate = createFolderWaitPoint.XPosition;

                    if (statussesList != null && statussesList.Count > 0)
                    {
                        // This column is saved so the final result decision or end link returns to
                        // it after the status column.
                        int iXBase1 = iXCoordinate;
                        int iYBase1 = iYCoordinate;

                        // Statuses go in a column 3000 to the right, starting at Y = 1700 + 1500 =
                        // 3200.
                        iXCoordinate = iXCoordinate + 3000; // to move the status appropriately.
                        iYCoordinate = lastLink.YPosition + 1500; // Add the Y Coordinate with the last link Y coordinate

                        // Insert notificiation status actions
                        XmlNode firstNode = xnStatus.SelectSingleNode("Status[1]");
                        // The first and last nodes are picked from all Status children, whether or
                        // not IsValidEntity accepts them.
                        XmlNode lastNode = xnStatus.SelectSingleNode("Status[last()]");
                        // The last status's checklist id is needed up front for the reference
                        // decision link built next.
                        string sD5_Checklist_Id = Checklist.GetD5ChecklistId(sZtcCaseTypeId, lastNode);
                        // Built with id and position -1 and never added to Links; it is only
                        // passed to result-path creation as a reference to the last status.
                        StatusDecisionLink oLastStatusLinkToRefer = GetDecisionLinkForStatus(sZtcCaseTypeId, lastNode, -1, -1, -1, sD5_Checklist_Id);

                        // Holds connections whose From end is set but whose To end waits for the
                        // next link; CreateConnections and the result handling below complete
                        // them.
                        List<LinkConnection> lstTrailingConnection = new List<LinkConnection>();
                        WorkflowLink oNotificationComputerAction = null;

                        // In the normal flow the first status becomes a notification computer
                        // action below the wait point. For a contracting partner it is skipped and
                        // the chain continues from the wait point.
                        if (!ContractingPartner)
                        {
                            // insert notification status computer action after the create folder waitpoint
                            oNotificationComputerAction = GetActionLinkForFirstStatus(sZtcCaseTypeId, wgiWorkflowRoot, iStatusTotalCount, lastLink, iXCoordinate, iYCoordinate, firstNode, lstTrailingConnection);
                            // This action becomes the predecessor of the first status handled in
                            // the loop; the trailing list now holds one pending connection from
                            // it.
                            lastLink = oNotificationComputerAction;
                            iYCoordinate += 1500; // crate space for notification algo prior to status list                        
                        }
                        else
                        {
                            // for contracting partner no center staff gets the case
                            lastLink = createFolderWaitPoint;
                        }

                        // Set only when the last status becomes a plain manual action; it later
                        // decides whether that action is wired straight into the result decision.
                        bool bToBeProcessedByCustomer = false;
                        foreach (XmlNode statusNode in statussesList)
                        {
                            // Statuses rejected by IsValidEntity get no memo entry and no link.
                            if (Global.IsValidEntity(statusNode))
                            {
                                // The first status was already represented by the notification
                                // action above, or skipped for a contracting partner.
                                if (statusNode == firstNode)
                                {
                                    // the first status will only be added if the response to the request is to be processed manually
                                    continue;
                                }
                                // Each status handled here is stored before its link is created,
                                // whichever branch follows.
                                StoreXmlNodeInGlobalMemo(statusNode);
                                // A non-empty checklist id marks the status as a dummy node, which
                                // is built as a decision even when it is the last status.
                                bool bIsDummyNode = !String.IsNullOrEmpty(Checklist.GetD5ChecklistId(sZtcCaseTypeId, statusNode));
                                // A last status without a checklist falls through to the two
                                // branches below instead.
                                if (statusNode != lastNode || bIsDummyNode)
                                {
                                    // All nodes except the last node will be added
                                    // Unless it has a checklist attached to it
                                    // Dummy nodes are status nodes with a checklist attached to them
                                    WorkflowLink statusLink = null;
                                    // Customer matching is computed for every status but only
                                    // affects shared case types.
                                    bool bValidStatus = ValidStatusforCustomer(statusNode);
                                    // Unshared case types always get an action or decision. Shared
                                    // ones get one only when the handling role's customer matches;
                                    // otherwise a wait point watches the folder item template
                                    // instead.
                                    if (!SharedCaseType || bValidStatus)
                                    {
                                        statusLink = CreateStatusNode(sZtcCaseTypeId, wgiWorkflowRoot, iStatusTotalCount, ref lastLink, iXCoordinate, ref iYCoordinate, lastNode, ref lstTrailingConnection, statusNode);
                                    }
                                    else
                                    {
                                        statusLink = CreateWaitLink(sZtcCaseTypeId, wgiWorkflowRoot, iStatusTotalCount, ref lastLink, iXCoordinate, ref iYCoordinate, ref lstTrailingConnection, statusNode, folderItemTemplateKey);
                                    }

                                    // Cleared so the previous iteration's notification action is
                                    // not passed to CreateConnections for a status that gets none.
                                    oNotificationComputerAction = null;
                                    // Every status except the last gets a notification action
                                    // placed below it; the helpers above have already moved
                                    // iYCoordinate past the status link.
                                    if (statusNode != lastNode)
                                    {
                                        // The notification action takes the next id, so it follows
                                        // the status link in Links.
                                        oNotificationComputerAction = GetNotificationComputerActionLinkForStatus(sZtcCaseTypeId, statusNode, wgiWorkflowRoot.GetNextLinkId(), iXCoordinate, iYCoordinate, iStatusTotalCount);
                                        wgiWorkflowRoot.Links.Add(oNotificationComputerAction);
                                        iYCoordinate += 1500; // crate space for notification algo after previous status
                                    }

                                    // The cast below holds for both types, because
                                    // CreateStatusNode returns a StatusDecisionLink through its
                                    // ActionLink return type.
                                    if (statusLink is ActionLink || statusLink is StatusDecisionLink)
                                    {
                                        LinkConnection conn = lastLink.GetLinkConnection(statusLink);
                                        wgiWorkflowRoot.Connections.Add(conn);
                                        // For the last status, leftover pending connections are
                                        // dropped so only the last status's own outgoing
                                        // connections remain.
                                        if (statusNode == lastNode)
                                        {
                                            // reset the trailing link connections
                                            lstTrailingConnection.Clear();
                                        }
                                        // CreateConnections returns the new pending list, which
                                        // replaces the old one and is read by the next status or
                                        // the result handling.
                                        lstTrailingConnection = ((ActionLink)statusLink).CreateConnections(wgiWorkflowRoot, lstTrailingConnection, oNotificationComputerAction);
                                    }
                                    else if (statusLink is WaitPoint)
                                    {
                                        // A wait point is wired in directly: predecessor to wait
                                        // point, then wait point to notification action. Nothing
                                        // stays pending, so the list is emptied.
                                        LinkConnection conn = lastLink.GetLinkConnection(statusLink);
                                        wgiWorkflowRoot.Connections.Add(conn);
                                        if (oNotificationComputerAction != null)
                                        {
                                            conn = statusLink.GetLinkConnection(oNotificationComputerAction);
                                            wgiWorkflowRoot.Connections.Add(conn);
                                        }
                                        lstTrailingConnection.Clear();
                                    }

                                    // Set last link
                                    if (statusNode == lastNode)
                                    {
                                        // After the last status the chain continues from the
                                        // status link itself; otherwise the next status connects
                                        // from this status's notification action.
                                        lastLink = statusLink;
                                    }
                                    else
                                    {
                                        lastLink = oNotificationComputerAction;
                                    }
                                }
                                else if (statusNode == lastNode && !bIsDummyNode && !ContractingPartner) // last node but not a dummy node and not contracting partner
                                {
                                    /** Create the manual decision for the last status**/

                                    ActionLink statusAction = GetActionLinkForStatus(sZtcCaseTypeId, statusNode, wgiWorkflowRoot.GetNextLinkId(), iXCoordinate, iYCoordinate);
                                    // Not contracting, last status, no checklist: the status
                                    // becomes a manual action wired from the previous link.
                                    // iYCoordinate is not moved here; the final step below
                                    // computes Y from this link's position.
                                    if (statusAction != null)
                                    {
                                        wgiWorkflowRoot.Links.Add(statusAction);
                                        LinkConnection conn = lastLink.GetLinkConnection(statusAction);
                                        if (conn != null)
                                        {
                                            wgiWorkflowRoot.Connections.Add(conn);
                                        }
                                        lastLink = statusAction;
                                        // Marks that the result decision must be connected from
                                        // this action rather than from pending connections.
                                        bToBeProcessedByCustomer = true;
                                    }
                                }
                                else if( statusNode == lastNode && !bIsDummyNode && ContractingPartner)
                                {
                                    // we did not process the status manually for the contracting partner for an shared casetype.
                                    WaitPoint statusLinkWait = CreateWaitLink(sZtcCaseTypeId, wgiWorkflowRoot, iStatusTotalCount, ref lastLink, iXCoordinate, ref iYCoordinate, ref lstTrailingConnection, statusNode, folderItemTemplateKey);
                                    // For a contracting partner the last status is only awaited: a
                                    // wait point on the folder item template is wired from the
                                    // previous link and ends the chain.
                                    LinkConnection conn = lastLink.GetLinkConnection(statusLinkWait);
                                    wgiWorkflowRoot.Connections.Add(conn);
                                    lastLink = statusLinkWait;
                                }
                            }
                        }


                        /** Create Last ManualDecision/ EndState**/
                        iXCoordinate = iXBase1;
                        // The final link goes back to the base column, 1500 below the last link in
                        // the chain.
                        iYCoordinate = lastLink.YPosition + 1500;

                        // for the first wait link we adjust the YCoordinate to create space for the checklist outcome link
                        if( lastLink is StatusDecisionLink )
                        {
                            // A checklist decision as the last link gets another 1500 of space,
                            // matching the extra room CreateStatusNode leaves for its outcome
                            // path.
                            StatusDecisionLink lastStatusLink = (StatusDecisionLink)lastLink;
                            if( lastStatusLink.IsChecklist)
                            {
                                // create space for checklist result action
                                iYCoordinate = iYCoordinate + 1500;
                            }
                        }

                        // Only the non-contracting side builds result decisions; the contracting
                        // side gets a plain end link.
                        if (!ContractingPartner)
                        {
                            // Two or more valid results: a real choose-result decision with its
                            // own id is added to Links and creates a path for each result.
                            if (resultsList.Count > 1)
                            {
                                // Receives the reference last-status link and the case type's
                                // processing time; Double.MinValue makes the helper fall back to
                                // the action type's term.
                                ChooseResultDecisionLink mdl = GetManualDecisionToChooseResults(sZtcCaseTypeId, wgiWorkflowRoot.GetNextLinkId(), iXCoordinate, iYCoordinate, sResultTableKey, oLastStatusLinkToRefer, resultsList.Count, wgiWorkflowRoot.ProcessingTime);
                                wgiWorkflowRoot.Links.Add(mdl);
                                mdl.CreateResultPaths(wgiWorkflowRoot, resultsList, oLastStatusLinkToRefer);

                                // A plain manual last action leads straight into the result
                                // choice.
                                if (bToBeProcessedByCustomer)
                                {
                                    LinkConnection conn = lastLink.GetLinkConnection(mdl);
                                    if (conn != null)
                                    {
                                        wgiWorkflowRoot.Connections.Add(conn);
                                    }
                                }
                                if (lastLink is StatusDecisionLink)
                                {
                                    StatusDecisionLink lastStatusLink = (StatusDecisionLink)lastLink;
                                    // A checklist last status routes its accepted-outcome pending
                                    // connection through CreateLastStatusConnections, then drops
                                    // it from the pending list; Remove(null) does nothing when no
                                    // connection matched.
                                    if (lastStatusLink.IsChecklist && lastStatusLink.IsLastStatus)
                                    {
                                        LinkConnection chklstLastStatusConn = null;
                                        foreach (LinkConnection ltc in lstTrailingConnection)
                                        {
                                            // Outcome is null on connections that do not come from
                                            // a decision outcome, so it is checked before its Text
                                            // is compared.
                                            if (ltc.FromConnection.Outcome!= null && ltc.FromConnection.Outcome.Text == DecisionLink.AcceptedChecklistOutcomeText)
                                            {
                                                lastStatusLink.CreateLastStatusConnections(wgiWorkflowRoot, ltc, mdl);
                                                chklstLastStatusConn = ltc;
                                            }
                                        }
                                        lstTrailingConnection.Remove(chklstLastStatusConn);
                                    }
                                }
                                if (!bToBeProcessedByCustomer)
                                {
                                    // need to update the last status process time.
                                    mdl.CreateConnections(wgiWorkflowRoot, lstTrailingConnection, mdl);
                                }
                            }
                            else
                            {
                                // With zero or one result the choose-result link gets id -1 and is
                                // never added to Links; only the link returned by
                                // CreateResultPaths serves as the target.
                                ChooseResultDecisionLink mdl = GetManualDecisionToChooseResults(sZtcCaseTypeId, -1, iXCoordinate, iYCoordinate, sResultTableKey, oLastStatusLinkToRefer, resultsList.Count, wgiWorkflowRoot.ProcessingTime);
                                WorkflowLink mdlReturned = mdl.CreateResultPaths(wgiWorkflowRoot, resultsList, oLastStatusLinkToRefer);

                                if (bToBeProcessedByCustomer)
                                {
                                    // With a manual last action, that action is wired to whatever
                                    // CreateResultPaths returned.
                                    LinkConnection conn = lastLink.GetLinkConnection(mdlReturned);
                                    if (conn != null)
                                    {
                                        wgiWorkflowRoot.Connections.Add(conn);
                                    }
                                }
                                else
                                {
                                    // case where the status was already processed manually.
                                    if (mdlReturned is ComputerAction)
                                    {
                                        // When the single path begins with a computer action,
                                        // every pending connection is pointed at it and recorded,
                                        // and the list is emptied before CreateConnections runs.
                                        foreach (LinkConnection ltc in lstTrailingConnection)
                                        {
                                            ltc.ToConnection = new ConnectionPoint(mdlReturned);
                                            wgiWorkflowRoot.Connections.Add(ltc);
                                        }
                                        lstTrailingConnection.Clear();
                                    }

                                    mdl.CreateConnections(wgiWorkflowRoot, lstTrailingConnection, mdlReturned);
                                }
                            }
                        }
                        else
                        {
                            // The contracting end link sits at the last link's X, with Y computed
                            // above plus 1500, for example 4700 + 1500 = 6200.
                            WorkflowLink wfEnd = new WorkflowLink();
                            SetCommonProperties(wfEnd, sZtcCaseTypeId, wgiWorkflowRoot.GetNextLinkId(), lastLink.XPosition, iYCoordinate+1500, LinkType.End);
                            wgiWorkflowRoot.Links.Add(wfEnd);
                            wgiWorkflowRoot.Connections.Add(new LinkConnection()
                                {
                                    FromConnection = new ConnectionPoint(lastLink),
                                    ToConnection = new ConnectionPoint(wfEnd)
                                }
                            );
                        }

                        // Write the Links
                        foreach (WorkflowLink link in wgiWorkflowRoot.Links)
                        {
                            // Links are written in the order they were added, and all of them
                            // precede the connections.
                            xeMainWFNode.AppendChild(link.ToXml(xeMainWFNode));
                        }

                        // Write the Connections
                        foreach (LinkConnection link in wgiWorkflowRoot.Connections)
                        {
                            // A connection whose ToXml returns null is left out of the output.
                            XmlElement xeConnection = link.ToXml(xeMainWFNode);
                            if (xeConnection != null)
                            {
                                xeMainWFNode.AppendChild(xeConnection);
                            }
                        }
                    }
                    else
                    {
                        // Without statuses nothing is appended to the root, although the start
                        // link and wait point were already added to wgiWorkflowRoot.
                        System.Diagnostics.Trace.WriteLine(string.Format("Case type {0} has no statusses", sZtcCaseTypeId));
                    }
                }
            }
            catch (Exception e)
            {
                // Unlike the other helpers here, this method rethrows after tracing, and
                // PrepareWorkflowXml's catch then receives the exception.
                System.Diagnostics.Trace.WriteLine(e);
                throw;
            }
        }

        /// <summary>
        /// Returns true when the status has no HandlingRole or its HandlingRole has no Customer
        /// child. Otherwise it compares the HandlingRole's CustomerId attribute case-insensitively
        /// with Global.CustomerId; "abc" and "ABC" match. An exception leaves whatever value was
        /// already set, which is true unless the comparison had finished.
        /// </summary>
        private static bool ValidStatusforCustomer(XmlNode statusNode)
        {
            bool valid = true;
            try
            {
                XmlNode handlingRoleNode = statusNode.SelectSingleNode("HandlingRole");
                if (handlingRoleNode == null)
                {
                    return valid;
                }

                XmlNode customerNode = handlingRoleNode.SelectSingleNode("Customer");
                if (customerNode != null)
                {
                    //Match customer Id
                    valid = string.Compare(Global.CustomerId.ToString(), Global.GetAttributeValueFromNode(handlingRoleNode, "CustomerId", string.Empty), true) == 0;
                }
            }
            catch (Exception)
            {
            }
            return valid;
        }

        private static ActionLink CreateStatusNode(string sZtcCaseTypeId, WorkflowGenInfo wgiWorkflowRoot, int iTotalStatuses, ref WorkflowLink oPreviousLink, int iXPos, ref int iYPos, XmlNode xnLastStatus, ref List<LinkConnection> lstTrailingConnection, XmlNode statusNode)
        {
            // A non-empty checklist id selects a status decision with a checklist; otherwise a
            // plain status action is built.
            string sD5_Checklist_Id = Checklist.GetD5ChecklistId(sZtcCaseTypeId, statusNode);         

            ActionLink statusLink = null;
            if (!string.IsNullOrEmpty(sD5_Checklist_Id))
            {
                statusLink = GetDecisionLinkForStatus(sZtcCaseTypeId, statusNode, wgiWorkflowRoot.GetNextLinkId(), iXPos, iYPos, sD5_Checklist_Id);
            }
            else
            {
                statusLink = GetActionLinkForStatus(sZtcCaseTypeId, statusNode, wgiWorkflowRoot.GetNextLinkId(), iXPos, iYPos);
            }
            // The link joins Links here; the caller adds its connections.
            wgiWorkflowRoot.Links.Add(statusLink);
            // CreateConnections and the result handling read IsLastStatus on the last-status link.
            statusLink.IsLastStatus = (statusNode == xnLastStatus);
            // Moves the shared Y past this link: 3200 becomes 4700, or 6200 for a checklist
            // decision, which leaves room for its outcome path.
            iYPos = iYPos + 1500;

            if( statusLink is DecisionLink)
            {
                DecisionLink dl = (DecisionLink)statusLink;
                if( dl.IsChecklist)
                {
                    iYPos = iYPos + 1500;
                }
            }

            return statusLink;
        }

        private static WaitPoint CreateWaitLink(string sZtcCaseTypeId, WorkflowGenInfo wgiWorkflowRoot, int iTotalStatuses, ref WorkflowLink oPreviousLink, int iXPos, ref int iYPos, ref List<LinkConnection> lstTrailingConnection, XmlNode statusNode, string sFolderProfileKey)
        {
            // Builds a wait point standing in for a status handled elsewhere, adds it to Links and
            // moves the caller's Y down by 1500.
            WaitPoint wpoint = new WaitPoint();
            
            SetCommonProperties(wpoint, sZtcCaseTypeId, wgiWorkflowRoot.GetNextLinkId(), iXPos, iYPos, LinkType.Wait);
            // Waits on a field value, not a date; the status description goes into DateFieldToUse
            // and the field watched is TITLE.
            wpoint.WaitType = WaitingType.OnFieldValue; // wait for other team to update status
            wpoint.ItemProfileKey = sFolderProfileKey; // specify item item template key to know where item is transfered
            wpoint.DateFieldToUse = Global.GetAttributeValueFromNode(statusNode, "Description", string.Empty); // status name
            wpoint.StatusFieldToUse = "TITLE"; // Status field to observe            

            wgiWorkflowRoot.Links.Add(wpoint);
            iYPos = iYPos + 1500; // Add the Y Coordinate with the last link Y coordinate

            return wpoint;
        }

        internal static void StoreXmlNodeInGlobalMemo(XmlNode xnNode)
        {
            try
            {
                if (xnNode == null)
                {
                    return;
                }

                // Only nodes whose Id attribute parses as a Guid are stored, under that Guid with
                // their full OuterXml. Missing or unparsable ids return silently, and store
                // failures are traced.
                string sNodeId = Global.GetAttributeValueFromNode(xnNode, "Id", string.Empty);
                Guid guidNodeId = Guid.Empty;
                if (string.IsNullOrEmpty(sNodeId) || !Guid.TryParse(sNodeId, out guidNodeId))
                {
                    return;
                }

                Dorneno.EvdaBex.Ztc.ZtcCommon.InsertZtcXmlIntoGlobalMemo(m_App, guidNodeId, xnNode.OuterXml);
            }
            catch (Exception ex)
            {
                
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Returns the first actual workflow link to be used
        /// </summary>
        /// <param name="sZtcCaseTypeId"></param>
        /// <param name="wgiWorkflowRoot"></param>
        /// <param name="iTotalStatuses"></param>
        /// <param name="oPreviousLink"></param>
        /// <param name="iXPos"></param>
        /// <param name="iYPos"></param>
        /// <param name="xnFirstStatus"></param>
        /// <param name="lstTrailingConnection"></param>
        /// <returns></returns>
        internal static ComputerAction GetActionLinkForFirstStatus(string sZtcCaseTypeId, WorkflowGenInfo wgiWorkflowRoot, int iTotalStatuses, WorkflowLink oPreviousLink, int iXPos, int iYPos, XmlNode xnFirstStatus, List<LinkConnection> lstTrailingConnection)
        {
            // Builds the notification action for the first status and wires the previous link to
            // it. The connection is added to the caller's pending list, which is cleared right
            // away, so the list ends with one half-open connection from the new action. Returns
            // null if anything throws.
            ComputerAction cLink = null;
            try
            {
                ComputerAction notificationLink = GetNotificationComputerActionLinkForStatus(sZtcCaseTypeId, xnFirstStatus, wgiWorkflowRoot.GetNextLinkId(), iXPos, iYPos, iTotalStatuses);
                wgiWorkflowRoot.Links.Add(notificationLink);

                LinkConnection lConn = new LinkConnection();
                lConn.FromConnection = new ConnectionPoint(oPreviousLink);
                lConn.ToConnection = new ConnectionPoint(notificationLink);
                lstTrailingConnection.Add(lConn);
                wgiWorkflowRoot.Connections.Add(lConn);
                // Clearing works on the caller's list object, so the caller sees the new single
                // entry without a return value.
                lstTrailingConnection.Clear();
                lstTrailingConnection.Add(new LinkConnection()
                {
                    FromConnection = new ConnectionPoint(notificationLink)
                });
                cLink = notificationLink;
            }
            catch(Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }

            return cLink;
        }

        /// <summary>
        /// Returns the computeraction node for status notification
        /// </summary>
        /// <param name="sZtcCaseTypeId"></param>
        /// <param name="xnStatus"></param>
        /// <param name="iWorkflowLinkId"></param>
        /// <param name="iXPos"></param>
        /// <param name="iYPos"></param>
        /// <param name="iTotalStatuses"></param>
        /// <returns></returns>
        internal static ComputerAction GetNotificationComputerActionLinkForStatus(string sZtcCaseTypeId, XmlNode xnStatus, int iWorkflowLinkId, int iXPos, int iYPos, int iTotalStatuses)
        {
            // cLink is assigned before the setup steps, so an exception returns a partly set
            // action rather than null.
            ComputerAction cLink = null;
            try
            {
                cLink = new ComputerAction();
                SetCommonProperties(cLink, sZtcCaseTypeId, iWorkflowLinkId, iXPos, iYPos, LinkType.ComputerAction);
                string sDescription = Global.GetAttributeValueFromNode(xnStatus, "Description", string.Empty);
                // The description is the NOTIFICATION_COMPUTER_ACTION_DESCRIPTION text followed by
                // " - " and the status description.
                cLink.Description = Global.LoadString("NOTIFICATION_COMPUTER_ACTION_DESCRIPTION") + " - " + sDescription;
                // send notification
                cLink.WebCallType = ComputerAction.ComputerActionCallMethods.WebService;
                cLink.WebCallUrl = "/Ztc/ZtcComputerActions.asmx";
                cLink.WebCallMethodName = "UpdateStatusAndSendNotification";
                // Parameters are four lines joined by Environment.NewLine: "=ITEM_KEY", the status
                // Id, the notification case document book key and "=WFLI_ITEM_KEY". Status Id "S1"
                // and book key "K" give "=ITEM_KEY", "S1", "K", "=WFLI_ITEM_KEY".
                string sWebCallParameters = "=ITEM_KEY" + Environment.NewLine;
                sWebCallParameters = sWebCallParameters + Global.GetAttributeValueFromNode(xnStatus, "Id", string.Empty) + Environment.NewLine;
                sWebCallParameters = sWebCallParameters + CaseTypeDocument.GetStatusNotificationCaseDocumentBookkey(sZtcCaseTypeId) + Environment.NewLine;
                sWebCallParameters = sWebCallParameters + "=WFLI_ITEM_KEY";
                cLink.WebCallParameters = sWebCallParameters;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return cLink;
        }

        /// <summary>
        /// Creates the postcancel manual decision and links it to the required parts
        /// </summary>
        /// <param name="wfGeneral"></param>
        /// <param name="ixPos"></param>
        /// <param name="iYPos"></param>
        /// <returns></returns>
        internal static ConnectionPoint AddCancellationPath(string sZtcCaseTypeId, WorkflowGenInfo wfGeneral, int ixPos, int iYPos)
        {
            // Builds a manual cancel decision that every registered cancellation source is wired
            // to, followed by its own end link 1500 below. Returns a new ConnectionPoint on that
            // decision.
            ActionLink mdl = new ActionLink();
            SetCommonProperties(mdl, sZtcCaseTypeId, wfGeneral.GetNextLinkId(), ixPos, iYPos, LinkType.ManualDecision);
            
            // get from stash
            string roleId = DornenoApp.Cache.InMemoryCache["ZtcFixedCancellationRole"] as string;
            // The configured role id is read once and kept in the in-memory cache; the default "0"
            // is cached too, so later calls do not read the config again. A null from config is
            // cached as null, so the lookup repeats on the next call.
            if (roleId == null)
            {
                roleId = DornenoApp.Config.GetGlobalConfigVar("ZtcFixedCancellationRole", "0");
                DornenoApp.Cache.InMemoryCache["ZtcFixedCancellationRole"] = roleId;
            }

            // Any value other than "0" is a fixed role: the decision is assigned to that user
            // role, named by its SUBJECT1 field. "0" hands the decision to the previous link's
            // handler.
            if ((roleId != null) && (string.Compare(roleId, "0") != 0))
            {                
                mdl.LinkHandlingType = new HandlingType(WFLinkHandlingTypes.UserRoleAsHandler);
                mdl.HandlingRole = new LinkHandlingRole(roleId, DornenoApp.Item.QueryField("SUBJECT1", roleId, true));
                mdl.ForwardType = LinkForwardTypes.Unlimited;
                mdl.DistributionAlgo = new LinkDistribution(DistributionTypes.AssignToUserRole);
                
            }
            else
            {
                mdl.LinkHandlingType = new HandlingType(WFLinkHandlingTypes.HandlerFromPreviousLink);
            }

            string sActionKey;
            // Both branches set the same name; only an existing mapped action type supplies an
            // ActionKey.
            if (MappingField.ActionTypeforManualDecisionExists("MANUAL_DECISION_CANCEL", out sActionKey))
            {
                mdl.ActionKey = sActionKey;
                mdl.Name = Global.LoadString("MANUAL_DECISION_CANCEL");
            }
            else
            {
                mdl.Name = Global.LoadString("MANUAL_DECISION_CANCEL"); 
            }

            mdl.CanForward = true;
            mdl.CountWeekDays = true;

            // ForwardType is set on every path here, not only in the fixed-role branch above.
            mdl.ForwardType = LinkForwardTypes.Unlimited;
            mdl.DefaultTerm = 1;
            mdl.StatusAfterProcessing = Global.LoadString("CASETYPETABLE_DEFAULTVALUE");
            wfGeneral.Links.Add(mdl);

            // Add the sources                
            foreach (ConnectionPoint source in wfGeneral.CancellationSources)
            {
                // Each cancellation source gets its own connection into this decision.
                LinkConnection lConn = new LinkConnection();
                lConn.FromConnection = source;
                lConn.ToConnection = new ConnectionPoint(mdl);
                wfGeneral.Connections.Add(lConn);
            }

            // The end link carries the default table value as its result, matching the decision's
            // status after processing.
            WorkflowLink line = new WorkflowLink();
            // single result anyway
            SetCommonProperties(line, sZtcCaseTypeId, wfGeneral.GetNextLinkId(), mdl.XPosition, mdl.YPosition + 1500, LinkType.End);
            line.ResultAfterProcessing = Global.LoadString("CASETYPETABLE_DEFAULTVALUE");
            wfGeneral.Links.Add(line);
            wfGeneral.Connections.Add(
                new LinkConnection()
                {
                    FromConnection = new ConnectionPoint(mdl),
                    ToConnection = new ConnectionPoint(line)
                }
            );

            return new ConnectionPoint(mdl);
        }

        /// <summary>
        /// Creates a wait point of type UntilNumberOfDays with common properties only; no day count
        /// is set here. An exception returns null or a partly set wait point.
        /// </summary>
        internal static WaitPoint GetWaitPoint(string sZtcCaseTypeId, int iWorkflowLinkId, int iXPos, int iYPos)
        {
            WaitPoint wLink = null;
            try
            {
                wLink = new WaitPoint();
                SetCommonProperties(wLink, sZtcCaseTypeId, iWorkflowLinkId, iXPos, iYPos, LinkType.Wait);
                wLink.WaitType = WaitingType.UntilNumberOfDays;
            }
            catch(Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }

            return wLink;
        }

        /// <summary>
        /// Builds the post-processing computer action for a result, which calls ProcessResult with
        /// the result's table value key. An exception between construction and SetCommonProperties
        /// returns an action with no id or position; this happens, for example, when the key does
        /// not resolve to an IGaltaNiaTable and the cast yields null.
        /// </summary>
        internal static ComputerAction GetComputerActionLinkForResult(string sZtcCaseTypeId, int iWorkflowLinkId, int iXPos, int iYPos, XmlNode xnResult)
        {
            ComputerAction cLink = null;
            try
            {
                string sDescription = Global.GetAttributeValueFromNode(xnResult, "Description", string.Empty);
                cLink = new ComputerAction();
                // The result table is located through the case type's "resulttable" mapping, and
                // the value key is found by the result description.
                string resultTableKey = MappingField.GetCasetypeTableItemKey(sZtcCaseTypeId, "resulttable");
                IGaltaNia resultTabletemp = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(resultTableKey, WorkflowXml.DornenoApp, "TABLE");
                IGaltaNiaTable resultItemTable = resultTabletemp as IGaltaNiaTable;
                string resultTableValueKey = resultItemTable.FindTableValueKey(null, 1, sDescription);
                
                SetCommonProperties(cLink, sZtcCaseTypeId, iWorkflowLinkId, iXPos, iYPos, LinkType.ComputerAction);
                cLink.Description = Global.LoadString("POSTPROCESS_COMPUTER_ACTION_DESCRIPTION") + " - " + sDescription;
                // send notification
                cLink.WebCallType = ComputerAction.ComputerActionCallMethods.WebService;
                cLink.WebCallUrl = "/Ztc/ZtcComputerActions.asmx";
                cLink.WebCallMethodName = "ProcessResult";
                // Five lines joined by Environment.NewLine: "=ITEM_KEY", result Id, result table
                // value key, notification document book key, "=WFLI_ITEM_KEY".
                string sWebCallParameters = "=ITEM_KEY" + Environment.NewLine;
                sWebCallParameters = sWebCallParameters + Global.GetAttributeValueFromNode(xnResult, "Id", string.Empty) + Environment.NewLine;
                sWebCallParameters = sWebCallParameters + resultTableValueKey + Environment.NewLine;
                sWebCallParameters = sWebCallParameters + CaseTypeDocument.GetStatusNotificationCaseDocumentBookkey(sZtcCaseTypeId) + Environment.NewLine;
                sWebCallParameters = sWebCallParameters + "=WFLI_ITEM_KEY";
                cLink.WebCallParameters = sWebCallParameters;

                // The path is absolute, so the last status of the whole case type document sets
                // the status after processing, whichever result this is.
                XmlNode xnStatusLastNode = xnResult.OwnerDocument.SelectSingleNode("/CaseType/Statusses/Status[last()]");
               
                if (xnStatusLastNode != null)
                {                    
                    cLink.StatusAfterProcessing = Global.GetAttributeValue(xnStatusLastNode.Attributes, "Description");
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return cLink;
        }

        internal static DecisionLink GetDecisionLinkForResult(string sZtcCaseTypeId, XmlNode ResultNode, int iWorkflowLinkId, int iXPos, int iYPos, StatusDecisionLink oLastStatusLink, bool bMultipleResults, double dProcessingTime= -1)
        {
            DecisionLink dLink = null;
            try
            {
                // Checklist results become checklist decisions using the CHECKLISTOUTCOME table
                // and role-based distribution; other results become plain manual decisions.
                string sDescription = Global.GetAttributeValueFromNode(ResultNode, "Description", string.Empty);
                string sD5ChecklistId = Checklist.GetD5ChecklistId(sZtcCaseTypeId, ResultNode);

                // Built in a temporary and published to dLink only at the end, so any exception
                // returns null instead of a half-built link.
                DecisionLink dLinkTemp = new DecisionLink();
                SetCommonProperties(dLinkTemp , sZtcCaseTypeId, iWorkflowLinkId, iXPos, iYPos, LinkType.Decision);
                // The action type is looked up by the result's Id through the same mapping used
                // for status Ids.
                dLinkTemp.ActionType = GetActionTypeLink(sZtcCaseTypeId, Global.GetAttributeValue(ref ResultNode, "Id"));
                if (!string.IsNullOrWhiteSpace(sD5ChecklistId))
                {
                    dLinkTemp.IsChecklist = true;
                    dLinkTemp.ChecklistXmlElement = GenerateChecklistXml(sD5ChecklistId, ResultNode);
                    dLinkTemp.SetDecisionTable("CHECKLISTOUTCOME");
                    dLinkTemp.DistributionAlgo = new LinkDistribution(DistributionTypes.AssignToUserRole);
                }
                else
                {
                    dLinkTemp.ManualDecision = true;
                }
                dLinkTemp.DecisionDescription = sDescription;

                // The decision is always handled by the previous link's handler, can be forwarded
                // without limit and counts week days.
                dLinkTemp.LinkHandlingType = new HandlingType(WFLinkHandlingTypes.HandlerFromPreviousLink);
                dLinkTemp.ForwardType = LinkForwardTypes.Unlimited;
                dLinkTemp.CountWeekDays = true;
                // Only terms above -1 are applied, so the default -1 and the Double.MinValue from
                // GetCaseTypeDueTerm both leave DefaultTerm unset.
                if (dProcessingTime > -1)
                {
                    dLinkTemp.DefaultTerm = dProcessingTime;
                }

                dLink = dLinkTemp;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }

            return dLink;
        }

        private static ChooseResultDecisionLink GetManualDecisionToChooseResults(string sZtcCaseTypeId, int iWorkflowLinkId, int iXPos, int iYPos, string sResultTableKey, StatusDecisionLink oLastStatusLink, int iResultsCount, double dProcessingTime= -1)
        {
            // No try here, so a failure propagates to PrepareLinksXml, which rethrows it.
            ChooseResultDecisionLink dlTemp = new ChooseResultDecisionLink();
            SetCommonProperties(dlTemp, sZtcCaseTypeId, iWorkflowLinkId, iXPos, iYPos, LinkType.Decision);

            dlTemp.ManualDecision = true;
            // The true flag makes GetActionTypeLink try the fixed MANUALDECISION_CHOOSERESULT
            // mapping first, then the mapping for an empty status id.
            dlTemp.ActionType = GetActionTypeLink(sZtcCaseTypeId, string.Empty, true);
            dlTemp.DecisionDescription = Global.LoadString("MANUALDECISION_CHOOSERESULT");

            // Handling and distribution
            dlTemp.LinkHandlingType = new HandlingType(WFLinkHandlingTypes.HandlerFromPreviousLink);
            dlTemp.ForwardType = LinkForwardTypes.Unlimited;
            dlTemp.CountWeekDays = true;
            // A processing time of 10 gives DefaultTerm 10; Double.MinValue or -1 falls back to
            // the action type's own default term.
            if (dProcessingTime > -1)
            {
                dlTemp.DefaultTerm = dProcessingTime;
            }
            else if ( dlTemp.ActionType != null)
            {
                dlTemp.DefaultTerm = dlTemp.ActionType.DefaultTerm;
            }

            // Results
            string tableName = string.Empty;
            // The decision table is attached only when the result table has rows; otherwise
            // DecisionTable stays unset.
            DataTable dtDecisionTable = GetDecisionTable(sResultTableKey, out tableName);
            if (dtDecisionTable != null)
            {
                if (dtDecisionTable.Rows.Count > 0)
                {
                    dlTemp.DecisionTable = new LinkDecisionTable(sResultTableKey, tableName, dtDecisionTable);
                }
            }

            return dlTemp;
        }

        private static StatusDecisionLink GetDecisionLinkForStatus(string sZtcCaseTypeId, XmlNode StatusNode, int iWorkflowLinkId, int iXPos, int iYPos, string sD5ChecklistId)
        {
            StatusDecisionLink dLink = null;
            try
            {
                // A missing HandlingRoleId yields an empty string, which is still passed to the
                // role lookup; a missing DueTerm goes through ConvertNullToInt32.
                string sHandlingRoleId = Global.GetAttributeValueFromNode(StatusNode, "HandlingRoleId", string.Empty);
                int iDueTerm = Global.ConvertNullToInt32(Global.GetAttributeValueFromNode(StatusNode, "DueTerm", string.Empty));
                string sHandlingRoleName = string.Empty;
                HandlingRole hr = new HandlingRole(WorkflowXml.DornenoApp);
                string sHandlingRoleD5Id = hr.GetD5HandlingRoleId(sHandlingRoleId, ref sHandlingRoleName);

                string sTableName = string.Empty;

                // dLink is assigned early, so an exception returns a partly set decision rather
                // than null.
                dLink = new StatusDecisionLink();
                SetCommonProperties(dLink, sZtcCaseTypeId, iWorkflowLinkId, iXPos, iYPos, LinkType.Decision);
               
                // The action type is looked up by the status Id, and its Name becomes the decision
                // description below.
                dLink.ActionType = GetActionTypeLink(sZtcCaseTypeId, Global.GetAttributeValue(ref StatusNode, "Id"));
                // EnableChecklist
                if (!string.IsNullOrWhiteSpace(sD5ChecklistId))
                {
                    dLink.IsChecklist = true;
                    dLink.ChecklistXmlElement = GenerateChecklistXml(sD5ChecklistId, StatusNode);
                    // Checklist statuses use the CHECKLISTOUTCOME table; plain statuses use the
                    // mapped MANUALDECISION_V2 table and are manual decisions.
                    sTableName = "CHECKLISTOUTCOME";
                }
                else
                {
                    sTableName = MappingField.GetTableKey("MANUALDECISION_V2");
                    dLink.ManualDecision = true;
                }

                dLink.DecisionDescription = dLink.ActionType.Name;
                // A role that resolves to a mapped id is assigned directly, with the customer
                // details from the XML. LinkHandlingType is not set on this path.
                if (!string.IsNullOrWhiteSpace(sHandlingRoleD5Id))
                {
                    dLink.DistributionAlgo = new LinkDistribution(DistributionTypes.AssignToUserRole);
                    dLink.HandlingRole = new LinkHandlingRole(sHandlingRoleD5Id, sHandlingRoleName);
                    dLink.ForwardType = LinkForwardTypes.Unlimited;
                    SetUserRoleAttributes(StatusNode, dLink);
                }
                else
                {
                    // Unresolved ids split three ways. The initiating role, in any letter case,
                    // takes the user role from the main item. Any other non-empty id does the same
                    // and also copies customer attributes. An empty id does so only when the link
                    // id is 3; otherwise the previous link's handler is used.
                    bool bInitiatingRole = string.Compare(m_sInitiatingHandlingRoleId, sHandlingRoleId, true) == 0;
                    bool bCustomUserRole = !string.IsNullOrWhiteSpace(sHandlingRoleId) && (!bInitiatingRole);
                    if (iWorkflowLinkId == 3 || bCustomUserRole || bInitiatingRole) // behandelaar op status 0
                    {
                        dLink.LinkHandlingType = new HandlingType(WFLinkHandlingTypes.UserRoleFromMainItem);
                        dLink.DistributionAlgo = new LinkDistribution(DistributionTypes.AssignToUserRole);
                        if (bCustomUserRole == true)
                        {
                            SetUserRoleAttributes(StatusNode, dLink);
                        }
                    }
                    else
                    {
                        dLink.LinkHandlingType = new HandlingType(WFLinkHandlingTypes.HandlerFromPreviousLink);
                    }
                    dLink.ForwardType = LinkForwardTypes.Unlimited;
                }

                // The table name is always set in one of the branches above, so a table is
                // attached unless the mapping returned empty.
                if (!string.IsNullOrEmpty(sTableName))
                {
                    dLink.SetDecisionTable(sTableName);             
                }
                // term
                dLink.DefaultTerm = iDueTerm;
                // The term is the status DueTerm counted in calendar days, unlike result
                // decisions, which count week days.
                dLink.CountWeekDays = false;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return dLink;
        }

        private static ActionLink GetActionLinkForStatus(string sZtcCaseTypeId, XmlNode StatusNode, int iWorkflowLinkId, int iXPos, int iYPos)
        {
            ActionLink dLink = null;
            try
            {
                // Mirrors GetDecisionLinkForStatus but builds a manual-decision action with no
                // checklist and no decision table.
                string sHandlingRoleId = Global.GetAttributeValueFromNode(StatusNode, "HandlingRoleId", string.Empty);
                int iDueTerm = Global.ConvertNullToInt32(Global.GetAttributeValueFromNode(StatusNode, "DueTerm", string.Empty));
                string sHandlingRoleName = string.Empty;
                HandlingRole hr = new HandlingRole(WorkflowXml.DornenoApp);
                string sHandlingRoleD5Id = hr.GetD5HandlingRoleId(sHandlingRoleId, ref sHandlingRoleName);

                dLink = new ActionLink();
                SetCommonProperties(dLink, sZtcCaseTypeId, iWorkflowLinkId, iXPos, iYPos, LinkType.ManualDecision);
                // The status Id is kept on the link as ZtcStatusId and also selects the action
                // type whose Name and Key the link takes.
                string sStatusId = Global.GetAttributeValue(ref StatusNode, "Id");
                LinkAction oLinkAction = GetActionTypeLink(sZtcCaseTypeId, sStatusId);

                // Status
                dLink.ZtcStatusId = sStatusId;
                dLink.Name = oLinkAction.Name;
                dLink.ActionKey = oLinkAction.Key;
                                
                // Same handling rules as GetDecisionLinkForStatus: a mapped role is assigned
                // directly; the initiating role, custom ids or link id 3 take the role from the
                // main item; the rest use the previous link's handler.
                if (!string.IsNullOrWhiteSpace(sHandlingRoleD5Id))
                {
                    dLink.DistributionAlgo = new LinkDistribution(DistributionTypes.AssignToUserRole);
                    dLink.HandlingRole = new LinkHandlingRole(sHandlingRoleD5Id, sHandlingRoleName);
                    dLink.ForwardType = LinkForwardTypes.Unlimited;
                    SetUserRoleAttributes(StatusNode, dLink);
                }
                else
                {
                    bool bInitiatingRole = string.Compare(m_sInitiatingHandlingRoleId, sHandlingRoleId, true) == 0;
                    bool bCustomUserRole = !string.IsNullOrWhiteSpace(sHandlingRoleId) && (!bInitiatingRole);
                    if (iWorkflowLinkId == 3 || bCustomUserRole || bInitiatingRole) // behandelaar op status 0
                    {
                        dLink.LinkHandlingType = new HandlingType(WFLinkHandlingTypes.UserRoleFromMainItem);
                        dLink.DistributionAlgo = new LinkDistribution(DistributionTypes.AssignToUserRole);
                        if (bCustomUserRole == true)
                        {
                            SetUserRoleAttributes(StatusNode, dLink);
                        }
                    }
                    else
                    {
                        dLink.LinkHandlingType = new HandlingType(WFLinkHandlingTypes.HandlerFromPreviousLink);
                    }
                    dLink.ForwardType = LinkForwardTypes.Unlimited;
                }

                // term
                dLink.DefaultTerm = iDueTerm;
                dLink.CountWeekDays = false;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return dLink;
        }

        private static void SetUserRoleAttributes(XmlNode StatusNode, ActionLink oAction)
        {
            // Copies the role name, customer id and customer name only when the status's
            // HandlingRole has a Customer child; otherwise the action is left unchanged.
            XmlNode xnHandlingRole = StatusNode.SelectSingleNode("HandlingRole");
            XmlNode xnCustomer = xnHandlingRole != null ? xnHandlingRole.SelectSingleNode("Customer") : null;

            if (xnCustomer != null && xnHandlingRole != null)
            {
                // D5 v1.5 Attributes
                oAction.UserRoleName = Global.GetAttributeValueFromNode(xnHandlingRole, "Name", string.Empty);
                oAction.UserRoleCustomerId = Global.GetAttributeValueFromNode(xnHandlingRole, "CustomerId", string.Empty);
                oAction.UserRoleCustomerName = Global.GetAttributeValueFromNode(xnCustomer, "Name", string.Empty);
            }

        }

        private static LinkAction GetActionTypeLink(string sZtcCaseTypeId, string sStatusId, bool bManualDecisionToChooseResults = false)
        {
            // Always returns a LinkAction, never null; its fields stay at their defaults when no
            // action type is mapped, the item does not exist or a lookup throws.
            LinkAction oActionTypeLink = new LinkAction();
            try
            {
                string sD5ActiontypeId = string.Empty;

                // Short-circuit order matters: with the flag set, the fixed choose-result mapping
                // wins when it yields a non-empty key. Otherwise GetActionType is called and
                // overwrites the out key with its own result.
                if ((bManualDecisionToChooseResults
                        && MappingField.ActionTypeforManualDecisionExists("MANUALDECISION_CHOOSERESULT", out sD5ActiontypeId)
                        && !string.IsNullOrEmpty(sD5ActiontypeId))
                    || MappingField.GetActionType(sZtcCaseTypeId, sStatusId, out sD5ActiontypeId))
                {
                    IGaltaNiaAction oActionType = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sD5ActiontypeId, m_App, "ACTION") as IGaltaNiaAction;

                    // Only an existing action item fills the fields; a key that resolves to
                    // nothing leaves the defaults.
                    if (oActionType != null && oActionType.Exists)
                    {
                        oActionTypeLink.Key = sD5ActiontypeId;
                        oActionTypeLink.Name = oActionType.Description;
                        oActionTypeLink.SetRappelDate = oActionType.RappelSetting;
                        // Terms and flags come from the action item's data row: NUM2 minimal term,
                        // NUM1 default term, NUM3 workflow, BOL2 workdays as an integer and BOL3
                        // informative.
                        oActionTypeLink.MinimalTerm = Global.ConvertNullToInt32(oActionType.ItemDataRow["NUM2"]);
                        oActionTypeLink.DefaultTerm = Global.ConvertNullToInt32(oActionType.ItemDataRow["NUM1"]);
                        oActionTypeLink.Workflow = Global.ConvertNullToInt32(oActionType.ItemDataRow["NUM3"]);
                        oActionTypeLink.Workdays = Global.ConvertNullToInt32(oActionType.ItemDataRow["BOL2"]);
                        oActionTypeLink.Informative = Global.ConvertNullToBool(oActionType.ItemDataRow["BOL3"]);
                        oActionTypeLink.ProcessDescription = oActionType.Memo;                        
                    }                    
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
            return oActionTypeLink;
        }

        private static XmlElement GenerateChecklistXml(string sD5ChecklistId, XmlNode xnNode)
        {
            XmlElement eChecklist = null;
            try
            {
                // Returns null when the node has no owner document or the checklist id is empty.
                if (xnNode.OwnerDocument != null && !string.IsNullOrEmpty(sD5ChecklistId))
                {
                    // The element is created in the source node's document but not attached to it;
                    // the caller stores it on the link.
                    eChecklist = xnNode.OwnerDocument.CreateElement("Checklist");
                    eChecklist.SetAttribute("ItemKey", sD5ChecklistId);
                    System.Diagnostics.Trace.WriteLine("GenerateChecklistXml: Before Checklist export - Key - " + sD5ChecklistId + " - " + DateTime.Now.ToString());
                    // The element is assigned before the export, so an exception there returns an
                    // element carrying only the ItemKey attribute.
                    GaltaNiaChecklist oChecklist = new GaltaNiaChecklist(sD5ChecklistId, m_App);
                    // The checklist's exported XML replaces the element content; the trace lines
                    // around it record the time before and after the export.
                    eChecklist.InnerXml = oChecklist.Xml.Export(13);
                    System.Diagnostics.Trace.WriteLine("GenerateChecklistXml: After Checklist export - Key - " + sD5ChecklistId + " - " + DateTime.Now.ToString());
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return eChecklist;
        }

        internal static void SetCommonProperties(WorkflowLink oLink, string sCaseTypeId, int iSeqNo, int iXPos, int iYPos, LinkType linkType)
        {
            // The sequence number passed in becomes the link Id; callers get it from
            // GetNextLinkId, or pass -1 for links that are never written.
            oLink.Id = iSeqNo;
            oLink.XPosition = iXPos;
            oLink.YPosition = iYPos;
            oLink.Type = linkType;
            oLink.CaseTypeId = sCaseTypeId;
        }

        internal static double GetCaseTypeDueTerm(XmlAttributeCollection xnCaseAttributesList)
        {
            // Double.MinValue marks no term; downstream checks of "> -1" skip it.
            double dCaseTypeDueTerm = Double.MinValue;
            try
            {
                // if both are specified Handle is preferred
                if (xnCaseAttributesList["HandleDueTerm"] != null && !string.IsNullOrWhiteSpace(xnCaseAttributesList["HandleDueTerm"].Value))
                {
                    // HandleDueTerm wins when present and not blank: HandleDueTerm "5" with
                    // ServiceDueTerm "10" gives 5, and a blank HandleDueTerm with ServiceDueTerm
                    // "10" gives 10.
                    dCaseTypeDueTerm = Global.ConvertStrToNum(xnCaseAttributesList["HandleDueTerm"].Value);
                }
                else if (xnCaseAttributesList["ServiceDueTerm"] != null && !string.IsNullOrWhiteSpace(xnCaseAttributesList["ServiceDueTerm"].Value))
                {
                    dCaseTypeDueTerm = Global.ConvertStrToNum(xnCaseAttributesList["ServiceDueTerm"].Value);                    
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
            return dCaseTypeDueTerm;
        }

        /// <summary>
        /// This will return a standard decision for a rejected checklist with a single result
        /// </summary>
        /// <returns></returns>
        internal static DecisionLink GetDecisionLinkForSingleChecklistResult(string sZtcCaseTypeId, int iWorkflowLinkId, int iXPos, int iYPos, StatusDecisionLink oLastStatusLink, bool bMultipleResults)
        {
            // Builds a manual decision for a rejected checklist with a single result, handled by
            // the previous link's handler and using the mapped table for that case. An exception
            // returns null.
            DecisionLink dLink = null;
            try
            {
                DecisionLink dLinkTemp = new DecisionLink();
                SetCommonProperties(dLinkTemp, sZtcCaseTypeId, iWorkflowLinkId, iXPos, iYPos, LinkType.Decision);
                dLinkTemp.ManualDecision = true;
                string actionkey;
                // The action key and name are set only when the mapping exists; without it the
                // decision has no name but keeps its description.
                if (MappingField.ActionTypeforManualDecisionExists("MANUALDECISION_REJECTEDCHECKLIST_SINGLERESULT", out actionkey))
                {
                    dLinkTemp.ActionKey = actionkey;
                    dLinkTemp.Name = Global.LoadString("MANUALDECISION_REJECTEDCHECKLIST_SINGLERESULT");
                }

                dLinkTemp.DecisionDescription = Global.LoadString("SINGLE_RESULT_CHECKLIST_PROCESSINFO");
                dLinkTemp.LinkHandlingType = new HandlingType(WFLinkHandlingTypes.HandlerFromPreviousLink);
                dLinkTemp.ForwardType = LinkForwardTypes.Unlimited;
                dLinkTemp.SetDecisionTable(MappingField.GetTableKey("MANUALDECISION_REJECTEDCHECKLIST_SINGLERESULT"));
                dLink = dLinkTemp;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return dLink;
        }

        #region Generate Workflow xml for Casetype document book

        /// <summary>
        /// Prepare the workflow xml needed for the case transfer to the customer
        /// </summary>
        /// <param name="sWorkflowName"></param>
        /// <returns></returns>
        internal static StringBuilder PrepareWorkflowXmlForCaseDocumentBook(string sWorkflowName)
        {
            // Returns an empty builder when DornenoApp is unset, when no root element is produced
            // or when anything throws.
            StringBuilder sbWorkflowXml = new StringBuilder();
            try
            {
                App curDornenoAppInstance = WorkflowXml.DornenoApp;
                if (curDornenoAppInstance != null)
                {
                    // The root is a DOCUMENT workflow under DOCUMENTWORKFLOWS, with calendar-day
                    // counting and no case type data.
                    XmlDocument xmlWorkflowDoc = new XmlDocument();
                    //Create workflow Main nodes
                    WorkflowGenInfo wgiWorkflowRoot = new WorkflowGenInfo()
                    {
                        Name = sWorkflowName,
                        WorkflowItemType = "DOCUMENT",
                        WorkflowParentKey = "DOCUMENTWORKFLOWS",
                        CountWorkDays = false
                    };

                    XmlElement mainXmlNode = wgiWorkflowRoot.ToXml(xmlWorkflowDoc);
                    //Create start link for document
                    if (mainXmlNode != null)
                    {
                        //Create an workflow beginning link
                        int iXCoordinate = 200;
                        int iYCoordinate = 200;
                        WorkflowLink wfStart = new WorkflowLink();
                        // The only link is a start link at (200, 200) with an empty case type id,
                        // appended straight to the root without going through the Links
                        // collection.
                        SetCommonProperties(wfStart, string.Empty, wgiWorkflowRoot.GetNextLinkId(), iXCoordinate, iYCoordinate, LinkType.Start);
                        mainXmlNode.AppendChild(wfStart.ToXml(mainXmlNode));
                        // The CRC is set after the start link has been appended, as in
                        // PrepareWorkflowXml.
                        wgiWorkflowRoot.SetCustomerCrc(mainXmlNode, curDornenoAppInstance);
                        XPathNavigator nav = xmlWorkflowDoc.CreateNavigator();
                        sbWorkflowXml.Clear();
                        sbWorkflowXml.Append(nav.OuterXml);
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
            return sbWorkflowXml;
        }

        #endregion
    }
}

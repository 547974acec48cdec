/*
 * Rebuilds the D5 checklists of one published case type version from its XML. CreateChecklist
 * first hides every checklist already mapped to the version and drops its mapping rows. It then
 * walks the statuses and results, and for each qualifying node creates one checklist and records
 * it in the mapping and the admin container. Each checklist is filled with manual checks and with
 * automatic checks for documents, properties and, for results only, decisions. A default manual
 * check is added when no optional check was made. Every method writes its exceptions to Trace and
 * returns, so a failed step is skipped and processing goes on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using System.Data;

using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using GaltaNiaCheck = Dorneno.GaltaNias.OGaltaNiaCheck;
using GaltaNiaChecklist = Dorneno.GaltaNias.OGaltaNiaChecklist;




namespace Dorneno.Ztc.D5SyncCore
{
    /// <summary>
    /// Holds no state of its own besides the application handle and two flags. SharedCaseType and
    /// DirectingPartner must be set before CreateChecklist runs, because they decide whether
    /// statuses and results are filtered by customer.
    /// </summary>
    public class Checklist
    {
        /// <summary>
        /// When true and DirectingPartner is false, only nodes whose handling role belongs to the
        /// current customer get a checklist.
        /// </summary>
        internal bool SharedCaseType { get; set; }
        /// <summary>
        /// When true, the customer filter is bypassed even for a shared case type.
        /// </summary>
        internal bool DirectingPartner { get; set; }

        /// <summary>
        /// Application handle passed to every checklist, check and container lookup created here.
        /// </summary>
        public Dorneno.DornenoApp.App m_App;  
        public Checklist(Dorneno.DornenoApp.App DornenoApp)
        {
            m_App = DornenoApp;
        }

        /// <summary>
        /// Method to Create Checklist
        /// </summary>
        /// <param name="sCaseTypeVersionId"></param>
        /// <param name="oPublishedXmlDoc"></param>
        internal void CreateChecklist(string sCaseTypeVersionId, XmlDocument oPublishedXmlDoc)
        {

            // Any exception, such as a missing /CaseType node or Description attribute, is traced
            // and ends the whole rebuild at that point. Checklists already created stay in place.
            try
            {
                XmlNode casetypeNode = oPublishedXmlDoc.SelectSingleNode("/CaseType");
                // The case type Description becomes the first part of every checklist name built
                // by GetChecklistName.
                string casetypeName = casetypeNode.Attributes["Description"].InnerText;
                XmlNodeList nodeList = null;
                // first delete CaseTypeChecklist
                DeleteAllCaseTypeCheckList(sCaseTypeVersionId);

                // Loop all Statuses and store them in the checklist
                nodeList = oPublishedXmlDoc.SelectNodes("/CaseType/Statusses/Status");
                // The version number is appended to each checklist name. A missing Version
                // attribute is passed through ConvertNullToInt32 before use.
                int iVersion = DornenoGlobal.ConvertNullToInt32(Global.GetAttributeValue(casetypeNode.Attributes, "Version"));
                foreach (XmlNode statusNode in nodeList)
                {
                    // Statuses whose Sequence equals "0" (compared case-insensitively) are
                    // skipped, as are entities IsValidEntity rejects.
                    if (Global.IsValidEntity(statusNode) &&
                        string.Compare(DornenoGlobal.GetAttributeValueFromNode(statusNode, "Sequence", string.Empty), "0", true) != 0)
                    {
                        // Example: a shared case type viewed by a non-directing partner only keeps
                        // a status when its HandlingRole/Customer Id matches Global.CustomerId. In
                        // every other combination the filter is skipped.
                        if (!SharedCaseType || DirectingPartner || ValidChecklistforCustomer(statusNode))
                        {
                            // Any Check, Document or Property node without DeletedOn is enough
                            // for the status to get a checklist. Statuses carry no decision test
                            // here, unlike results.
                            if (((statusNode.SelectNodes("Checklists/Checklist/Checks/Check").Count > 0 &&
                                statusNode.SelectSingleNode("Checklists/Checklist/Checks/Check[not(@DeletedOn)]") != null) ||
                                (statusNode.SelectNodes("CaseTypeDocuments/CaseTypeDocument/Document").Count > 0 &&
                                statusNode.SelectSingleNode("CaseTypeDocuments/CaseTypeDocument/Document[not(@DeletedOn)]") != null) ||
                                (statusNode.SelectNodes("Properties/Property").Count > 0 &&
                                statusNode.SelectSingleNode("Properties/Property[not(@DeletedOn)]") != null)))
                            {
                                CreateChecklistInternal(sCaseTypeVersionId, casetypeName, statusNode, ChecklistFor.Status,iVersion);
                            }
                        }
                    }
                }

                // Loop all Results (processed and stored in checklist)
                nodeList = oPublishedXmlDoc.SelectNodes("/CaseType/Results/Result");
                // Results qualify when the first Check, Document, Property or Decision node found
                // has no DeletedOn attribute. Later nodes in each group are not consulted, unlike
                // the not(@DeletedOn) test used for statuses.
                if (nodeList != null)
                {
                    foreach (XmlNode node in nodeList)
                    {
                        if (Global.IsValidEntity(node))
                        {
                            if (!SharedCaseType || DirectingPartner || ValidChecklistforCustomer(node))
                            {
                                if ((node.SelectNodes("Checklists/Checklist/Checks/Check").Count > 0 &&
                                node.SelectSingleNode("Checklists/Checklist/Checks/Check").Attributes["DeletedOn"] == null) ||
                                (node.SelectNodes("CaseTypeDocuments/CaseTypeDocument/Document").Count > 0 &&
                                node.SelectSingleNode("CaseTypeDocuments/CaseTypeDocument/Document").Attributes["DeletedOn"] == null) ||
                                (node.SelectNodes("Properties/Property").Count > 0 &&
                                node.SelectSingleNode("Properties/Property").Attributes["DeletedOn"] == null) ||
                                (node.SelectNodes("CaseTypeDecisions/CaseTypeDecision/Decision").Count > 0 &&
                                node.SelectSingleNode("CaseTypeDecisions/CaseTypeDecision/Decision").Attributes["DeletedOn"] == null))
                                {
                                    CreateChecklistInternal(sCaseTypeVersionId, casetypeName, node, ChecklistFor.Result, iVersion);
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Only tracing happens here, so callers get no signal that the rebuild stopped
                // early.
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Returns false when the node has no HandlingRole. Otherwise it compares the Customer Id
        /// attribute to Global.CustomerId as strings, ignoring case.
        /// </summary>
        private bool ValidChecklistforCustomer(XmlNode statusNode)
        {
            Boolean flag = false;
            var handlingRole = statusNode.SelectSingleNode("HandlingRole");
            if (handlingRole != null)
            {
                // A HandlingRole without a Customer child or Id attribute throws here, and the
                // exception reaches the caller's catch.
                var customer_id = handlingRole.SelectSingleNode("Customer").Attributes["Id"].Value;
                flag = String.Compare(Global.CustomerId.ToString(), customer_id, true) == 0 ? true : false;
            }
            return flag;
        }


        /// <summary>
        /// Removes the checklist mapped to the node's Id for this version. It deletes the D5 item
        /// and then marks the mapping row deleted, but only when the mapping has the node and the
        /// item still exists.
        /// </summary>
        private void DeleteCheckList(string sCaseTypeVersionId, XmlNode Node)
        {
            try
            {
                string sNodeID = string.Empty;
                sNodeID = DornenoGlobal.GetAttributeValueFromNode(Node, "Id", string.Empty);
                if (!string.IsNullOrWhiteSpace(sNodeID))
                {
                    if (MappingField.ChecklistExists(sCaseTypeVersionId, sNodeID))
                    {
                        IGaltaNiaChecklist diChecklist = new GaltaNiaChecklist();
                        diChecklist.Application = m_App;
                        string checklistKey = string.Empty;
                        checklistKey = MappingField.GetD5ChecklistId(sCaseTypeVersionId, sNodeID);
                        // The key stored in the mapping is resolved back to a live checklist item.
                        // A null or non-existent result leaves the mapping untouched.
                        diChecklist = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(checklistKey, m_App, "CHECKLIST") as IGaltaNiaChecklist;
                        if (diChecklist != null && diChecklist.Exists)
                        {
                            diChecklist.DeleteItem();
                            // The mapping is marked only after the D5 item is deleted, so the two
                            // stay consistent if DeleteItem throws.
                            MappingField.MarkDeleted("checklist", sNodeID, true, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Method that created Checklists items in both Mapping and D5
        /// </summary>
        /// <param name="sCaseTypeVersionId"></param>
        /// <param name="sCaseTypeName"></param>
        /// <param name="parentNode"></param>
        /// <param name="parent"></param>
        private void CreateChecklistInternal(string sCaseTypeVersionId, string sCaseTypeName, XmlNode parentNode, ChecklistFor parent,int iVersion)
        {
            // A parent node without an Id gets no checklist at all, since the Id is the mapping
            // key.
            try
            {
                IGaltaNiaChecklist diChecklist = new GaltaNiaChecklist();
                diChecklist.Application = m_App;
                string sNodeId = DornenoGlobal.GetAttributeValueFromNode(parentNode, "Id", string.Empty);
                if (!string.IsNullOrWhiteSpace(sNodeId))
                {
                    // The checklist must be committed before its ItemKey is used for the mapping,
                    // the admin container and the checks that hang under it.
                    diChecklist.NewItem("CHECKLISTS", "CHECKLIST");
                    // See GetChecklistName. Example: case type "Permit", status "Intake", version
                    // 3 gives "Permit - Intake", then the WORKFLOWVERSION text, then "3".
                    diChecklist.ItemDataRow["SUBJECT1"] = GetChecklistName(parentNode, parent, parentNode, sCaseTypeName,iVersion);
                    diChecklist.Description = DornenoGlobal.GetAttributeValueFromNode(parentNode, "GenericDescription", string.Empty);
                    diChecklist.Commit();

                    // Records node Id to item key for this version, which
                    // DeleteAllCaseTypeCheckList and GetD5ChecklistId later read back.
                    MappingField.AddChecklist(sCaseTypeVersionId, sNodeId, diChecklist.ItemKey);

                    AdminContainer.AddD5ItemToAdminContainer("CHECKLISTS", diChecklist.ItemKey, "ITEM", m_App);

                    // bAdded is set whenever Check nodes exist, even if all were skipped for empty
                    // or duplicate descriptions. bWithSoftCode is set only when at least one
                    // optional check was created.
                    bool bAdded = false;
                    bool bWithSoftCode = false;
                    // Create the manual checks for the checklist
                    if (parentNode.SelectNodes("Checklists/Checklist/Checks/Check").Count > 0)
                    {
                        // Returns true when any created check was optional (Mandatory not "1").
                        bWithSoftCode = CreateManualChecks(diChecklist, sCaseTypeVersionId, sCaseTypeName, parentNode, parent);
                        bAdded = true;
                    }

                    // Create the automatic checks for the checklist for Document
                    if (parentNode.SelectNodes("CaseTypeDocuments/CaseTypeDocument/Document").Count > 0)
                    {
                        CreateAutomaticChecklistInternal(diChecklist, sCaseTypeVersionId, sCaseTypeName, parentNode, parent, ChecklistType.Document);
                    }

                    // Property checks filter on DeletedOn themselves rather than on IsValidEntity.
                    if (parentNode.SelectNodes("Properties/Property").Count > 0)
                    {
                        CreateAutomaticChecklistInternalForProperty(diChecklist, sCaseTypeVersionId, sCaseTypeName, parentNode, parent);
                    }

                    // Create the automatic checks for the checklist for Decision
                    if (parent == ChecklistFor.Result && parentNode.SelectNodes("CaseTypeDecisions/CaseTypeDecision/Decision").Count > 0)
                    {
                        // Decision checks are built only for results, even if a status node
                        // carries decisions.
                        CreateAutomaticChecklistInternal(diChecklist, sCaseTypeVersionId, sCaseTypeName, parentNode, parent, ChecklistType.Decision);
                    }
                    // A checklist that got no optional manual check receives one extra mandatory
                    // manual check, provided it has any check-producing content at all.
                    if (!bWithSoftCode)
                    {
                        if (parentNode.SelectNodes("CaseTypeDocuments/CaseTypeDocument/Document").Count > 0 ||
                            parentNode.SelectNodes("Properties/Property").Count>0||
                            bAdded||
                            parentNode.SelectNodes("CaseTypeDecisions/CaseTypeDecision/Decision").Count > 0)
                        {
                            AddDefaultManualCheck(diChecklist.ItemKey, sCaseTypeVersionId);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// For each CaseTypeDocument, loads every check under the checklist. It then deletes the
        /// checks whose localized description matches, ignoring case, the document-check text built
        /// for a Document node that IsValidEntity rejects.
        /// </summary>
        private void RemoveInvalidDocumentChecks(IGaltaNiaChecklist diChecklist, string sCaseTypeVersionId, string sCaseTypeName, XmlNode parentNode, ChecklistFor parent)
        {
            try
            {
                foreach (XmlNode xDocumentNode in parentNode.SelectNodes("CaseTypeDocuments/CaseTypeDocument"))
                {
                    XmlNodeList xnCheckList = xDocumentNode.SelectNodes("Document");
                    if (xnCheckList.Count > 0)
                    {

                        string sNodeId = DornenoGlobal.GetAttributeValueFromNode(xDocumentNode, "Id", string.Empty);
                        if (diChecklist != null && diChecklist.Exists)
                        {
                            GaltaNiaCheck tempCheck = new GaltaNiaCheck();
                            ArrayList alCheckArrayList = new ArrayList();
                            // Related CHECK items are reloaded for each CaseTypeDocument group, so
                            // deletions in one group are not seen as stale objects in the next.
                            string[] sKey = diChecklist.GetRelItemKeys("CHECK", "CHECKLISTCHECK", true);
                            if (sKey != null && sKey.Length > 0)
                            {
                                foreach (string key in sKey)
                                {
                                    tempCheck = new GaltaNiaCheck();
                                    tempCheck.Init(key, m_App);
                                    alCheckArrayList.Add(tempCheck);
                                }
                            }

                            string sCheckDescription = string.Empty;
                            string sExistingCheckDescription = string.Empty;
                            foreach (XmlNode xnCheck in xnCheckList)
                            {
                                if (!Global.IsValidEntity(xnCheck))
                                {
                                    // The description is built with the same format string
                                    // CreateDocumentOrDecisionCheck uses. Matching text is the
                                    // only link between a Document node and its check.
                                    sCheckDescription = string.Format(Global.LoadString("CHECK_DESCRIPTION_DOCUMENT"), DornenoGlobal.GetAttributeValueFromNode(xnCheck, "Description", string.Empty));
                                    for (int i = 0; i < alCheckArrayList.Count; i++)
                                    {
                                        tempCheck = alCheckArrayList[i] as GaltaNiaCheck;
                                        // Every matching check is deleted, not just the first, so
                                        // duplicates created earlier are removed together.
                                        if (String.Compare(m_App.GetDornenoString(tempCheck.StringKey), sCheckDescription, true) == 0)
                                        {
                                            tempCheck.DeleteItem();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Creates one mandatory, non-automatic check under the checklist, described by the
        /// MANUALCHECKDESCRIPTION string in the user's language. sCaseTypeVersionId is not read.
        /// </summary>
        private void AddDefaultManualCheck(string sChecklistItemKey, string sCaseTypeVersionId)
        {
            try
            {
                IGaltaNiaCheck createdichk = new GaltaNiaCheck();
                createdichk.Application = m_App;
                string sChkKey = string.Empty;
                sChkKey = DornenoGlobal.DornenoGetUID();
                // A fresh UID keys the new check under the checklist item.
                createdichk.NewItem(sChecklistItemKey, "CHECK", sChkKey);
                if (createdichk != null && createdichk.Exists)
                {
                    createdichk.IsOptional = false;
                    createdichk.IsAutomatic = false;
                    createdichk.SetDescription(Global.LoadString("MANUALCHECKDESCRIPTION"), m_App.User.Language);
                    createdichk.Commit();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Creates one automatic property check for each Property under the node's Properties
        /// elements whose DeletedOn attribute is empty or whitespace.
        /// </summary>
        private void CreateAutomaticChecklistInternalForProperty(IGaltaNiaChecklist diChecklist, string sCaseTypeVersionId, string sCaseTypeName, XmlNode parentNode, ChecklistFor parent)
        {
            try
            {
                foreach (XmlNode xDocumentNode in parentNode.SelectNodes("Properties"))
                {
                    XmlNodeList xnCheckList = xDocumentNode.SelectNodes("Property");
                    if (xnCheckList.Count > 0)
                    {

                        string sNodeId = DornenoGlobal.GetAttributeValueFromNode(xDocumentNode, "Id", string.Empty);
                        if (diChecklist != null && diChecklist.Exists)
                        {
                            foreach (XmlNode xnCheck in xnCheckList)
                            {
                                // Properties are filtered by an empty DeletedOn here, while
                                // documents and decisions go through IsValidEntity.
                                if (String.IsNullOrWhiteSpace(DornenoGlobal.GetAttributeValueFromNode(xnCheck, "DeletedOn", string.Empty)))
                                {
                                    CreatePropertyCheck(sCaseTypeVersionId, diChecklist.ItemKey, xnCheck);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Creates a mandatory automatic check whose condition tests the case field mapped to the
        /// property. The field comes from GetPropertyFieldMappingId and GetFieldFromCaseTypeById,
        /// and the condition runs against the case type's profile.
        /// </summary>
        private void CreatePropertyCheck(string sCaseTypeVersionId, string sChecklistItemKey, XmlNode xnCheck)
        {
            try
            {
                IGaltaNiaCheck createdichk = new GaltaNiaCheck();
                createdichk.Application = m_App;
                string sChkKey = string.Empty;
                string sCheckId = string.Empty;
                sCheckId = DornenoGlobal.GetAttributeValue(ref xnCheck, "Id", string.Empty);
                sChkKey = DornenoGlobal.DornenoGetUID();
                createdichk.NewItem(sChecklistItemKey, "CHECK", sChkKey);
                if (createdichk != null && createdichk.Exists)
                {
                    createdichk.IsOptional = false;
                    createdichk.IsAutomatic = true;
                    string sCheckDescription = string.Format(Global.LoadString("CHECK_DESCRIPTION_PROPERTY"), DornenoGlobal.GetAttributeValueFromNode(xnCheck, "Name", string.Empty));
                    string sType = DornenoGlobal.GetAttributeValueFromNode(xnCheck, "Type", string.Empty);
                    string propertyType;

                    // Get D5 type
                    CasesProfile.GetD5FieldType(sType, out propertyType);
                    // The D5 field type decides the test: a BOL field must equal 1, and any other
                    // type must only be non-null.
                    bool bExpIsBol = String.Compare(propertyType, "BOL", true) == 0 ? true : false;
                    createdichk.SetDescription(sCheckDescription, m_App.User.Language);
                    // Example: a BOL property yields operator "=" with value "1". A text property
                    // yields "IS NOT NULL" with an empty value. The profile key, name and field
                    // expression are XML-encoded before being placed in the macro.
                    string sExpression = "<condition composite=''><macro ismathmacro=\"0\" profilekey=\"" + DornenoGlobal.XmlEncode(CasesProfile.GetCaseTypeProfileKey(sCaseTypeVersionId, m_App)) + "\"><name>" + DornenoGlobal.XmlEncode(sCheckDescription) + "</name><expression>" + DornenoGlobal.XmlEncode(DornenoGlobal.ConvertNullAndTrim(MappingField.GetFieldFromCaseTypeById(sCaseTypeVersionId, CasesProfile.GetPropertyFieldMappingId(xnCheck.Attributes))))  + " </expression><operator>" + (bExpIsBol ? "=" : "IS NOT NULL") + "</operator><value>" + (bExpIsBol? "1" : string.Empty) + "</value></macro></condition>";
                    createdichk.XmlData = sExpression;
                    createdichk.Commit();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Walks every Checklists/Checklist under the parent and creates one manual check per
        /// distinct trimmed, non-empty Description. It returns true if any created check is
        /// optional.
        /// </summary>
        private bool CreateManualChecks(IGaltaNiaChecklist diChecklist, string sCaseTypeVersionId, string sCaseTypeName, XmlNode parentNode, ChecklistFor parent)
        {
            bool bWithSoftCodeCheck = false;
            List<string> checks = new List<string>();
            try
            {
                foreach (XmlNode xChecklistNode in parentNode.SelectNodes("Checklists/Checklist"))
                {
                    try
                    {
                        XmlNodeList xnCheckList = xChecklistNode.SelectNodes("Checks/Check");
                        if (xnCheckList.Count > 0)
                        {

                            string sNodeId = DornenoGlobal.GetAttributeValueFromNode(xChecklistNode, "Id", string.Empty);
                            if (diChecklist != null && diChecklist.Exists)
                            {
                                foreach (XmlNode xnCheck in xnCheckList)
                                {
                                    // Descriptions are trimmed before the duplicate test. Example:
                                    // " Signed " and "Signed" count as one check, while "signed"
                                    // is kept separately because List.Contains is case-sensitive.
                                    var checkDescription = DornenoGlobal.GetAttributeValueFromNode(xnCheck, "Description", string.Empty)?.Trim();
                                    if (!string.IsNullOrEmpty(checkDescription))
                                    {
                                        //Avoid duplicate
                                        if (!checks.Contains(checkDescription))
                                        {
                                            // The description is recorded even if CreateCheck
                                            // failed, so a failed check is not retried under
                                            // another Checklist node.
                                            bWithSoftCodeCheck |= CreateCheck(sCaseTypeVersionId, diChecklist.ItemKey, xnCheck);
                                            checks.Add(checkDescription);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    catch (Exception ex)
                    {
                        // This inner catch keeps one bad Checklist node from stopping the others.
                        Trace.Write(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return bWithSoftCodeCheck;
        }

        /// <summary>
        /// Create the checks in D5
        /// </summary>
        /// <param name="sCaseTypeVersionId"></param>
        /// <param name="sChecklistItemKey"></param>
        /// <param name="xnCheck"></param>
        private bool CreateCheck(string sCaseTypeVersionId, string sChecklistItemKey, XmlNode xnCheck)
        {
            // Only a successfully created item can turn the result true. A NewItem failure or
            // exception leaves it false.
            bool bWithSoftCodeCheck = false;
            try
            {
                IGaltaNiaCheck createdichk = new GaltaNiaCheck();
                createdichk.Application = m_App;
                string sChkKey = string.Empty;
                string sCheckId = string.Empty;
                sCheckId = DornenoGlobal.GetAttributeValue(ref xnCheck, "Id", string.Empty);
                sChkKey = DornenoGlobal.DornenoGetUID();
                createdichk.NewItem(sChecklistItemKey, "CHECK", sChkKey);
                if (createdichk != null && createdichk.Exists)
                {
                    // Mandatory "1" gives a required check. Any other value, including a missing
                    // attribute, makes the check optional and sets the soft-code flag.
                    bWithSoftCodeCheck = DornenoGlobal.GetAttributeValueFromNode(xnCheck, "Mandatory", string.Empty) == "1" ? false : true;
                    createdichk.IsOptional = bWithSoftCodeCheck;
                    createdichk.IsAutomatic = false;
                    // DefaultEmpty and AnswerDoesNotAffectOutcome are true only for the exact
                    // value "1".
                    createdichk.IsDefaultEmpty = DornenoGlobal.GetAttributeValueFromNode(xnCheck, "DefaultEmpty", string.Empty) == "1" ? true : false;
                    createdichk.AnswerDoesNotAffectOutcome = DornenoGlobal.GetAttributeValueFromNode(xnCheck, "AnswerDoesNotAffectOutcome", string.Empty) == "1" ? true : false;
                    createdichk.SetDescription(DornenoGlobal.GetAttributeValueFromNode(xnCheck, "Description", string.Empty), m_App.User.Language);
                    // SeqNo is copied as text into IT_SEQUENCE. A missing attribute writes an
                    // empty string.
                    createdichk.ItemDataRow["IT_SEQUENCE"] = DornenoGlobal.GetAttributeValueFromNode(xnCheck, "SeqNo", string.Empty);
                    createdichk.Commit();

                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            // The method returns true for an optional check. It returns false when the item was
            // never created or an exception was thrown first.
            return bWithSoftCodeCheck;
        }

        /// <summary>
        /// Statuses and results both get "case type - node Description, version label, version".
        /// Any other ChecklistFor value gets just the case type name.
        /// </summary>
        private string GetChecklistName(XmlNode parentNode, ChecklistFor parent, XmlNode xnChecklist, string sCaseTypeName,int iVersion)
        {
            string sChecklistName = null;
            try
            {
                switch (parent)
                {
                    case ChecklistFor.Status:
                    case ChecklistFor.Result:
                        sChecklistName = string.Format("{0} - {1} {2} {3}", sCaseTypeName, DornenoGlobal.GetAttributeValueFromNode(parentNode, "Description", string.Empty), Global.LoadString("WORKFLOWVERSION", m_App.User.Language), iVersion.ToString());
                        break;
                    default:
                        sChecklistName = sCaseTypeName;
                        break;
                }
            }
            catch (Exception ex)
            {
                // A failure while formatting, such as a failed string load, still yields a usable
                // name.
                sChecklistName = sCaseTypeName;
                Trace.WriteLine(ex);
            }
            return sChecklistName;
        }

        /// <summary>
        /// Looks up the D5 checklist key mapped to the node's Id for this version. It returns an
        /// empty string when the lookup throws.
        /// </summary>
        public static string GetD5ChecklistId(string sCaseTypeVersionId, XmlNode ParentNode)
        {
            string sBookkey = string.Empty;
            try
            {
                sBookkey = MappingField.GetD5ChecklistId(sCaseTypeVersionId, DornenoGlobal.GetAttributeValue(ref ParentNode, "Id", string.Empty));
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sBookkey;
        }

        /// <summary>
        ///  Create the checks in D5 for Documents or Decisions
        /// </summary>
        /// <param name="diChecklist"></param>
        /// <param name="sCaseTypeVersionId"></param>
        /// <param name="sCaseTypeDescription"></param>
        /// <param name="parentNode"></param>
        /// <param name="parent"></param>
        private void CreateAutomaticChecklistInternal(IGaltaNiaChecklist diChecklist, string sCaseTypeVersionId, string sCaseTypeDescription, XmlNode parentNode, ChecklistFor parent, ChecklistType checklistType)
        {
            // The same loop serves documents and decisions. Only the two XPath steps differ, and
            // the defaults point at documents.
            try
            {
                string sXPathFirst = "CaseTypeDocuments/CaseTypeDocument";
                string sXPathSecond = "Document";

                if (checklistType == ChecklistType.Decision)
                {
                    sXPathFirst = "CaseTypeDecisions/CaseTypeDecision";
                    sXPathSecond = "Decision";
                }

                foreach (XmlNode xEntityNode in parentNode.SelectNodes(sXPathFirst))
                {
                    XmlNodeList xnCheckList = xEntityNode.SelectNodes(sXPathSecond);
                    if (xnCheckList.Count > 0)
                    {
                        string sNodeId = DornenoGlobal.GetAttributeValueFromNode(xEntityNode, "Id", string.Empty);
                        if (diChecklist != null && diChecklist.Exists)
                        {
                            foreach (XmlNode xnCheck in xnCheckList)
                            {
                                // Entities IsValidEntity rejects get no automatic check.
                                if (Global.IsValidEntity(xnCheck))
                                {
                                    CreateDocumentOrDecisionCheck(sCaseTypeVersionId, diChecklist.ItemKey, xnCheck, checklistType);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Finds the decision book of the version's mapped case type whose TEXT1 equals the node
        /// Description, ignoring case. The first match wins, and an empty string is returned when
        /// nothing matches or the case type is not mapped.
        /// </summary>
        private string GetDecisionBookkey(string sCaseTypeVersionId, XmlNode xnCheck)
        {
            string sBookkey = string.Empty;
            try
            {
                string sCaseTypeKey = string.Empty;
                IGaltaNiaContainer idiCaseType = null;
                if (MappingField.CaseTypeExists(sCaseTypeVersionId, ref sCaseTypeKey))
                {
                    idiCaseType = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sCaseTypeKey, m_App, "CONTAINER") as IGaltaNiaContainer;
                }
                if (idiCaseType != null)
                {
                    foreach (IGaltaNiaContainer decBook in idiCaseType.DecisionBooks.Values)
                    {
                        // Book and node are linked only by this text comparison, so renaming
                        // either side breaks the link.
                        if (String.Compare(DornenoGlobal.ConvertNullAndTrim(decBook.ItemDataRow["TEXT1"]), DornenoGlobal.GetAttributeValueFromNode(xnCheck, "Description", string.Empty), true) == 0)
                        {
                            sBookkey = decBook.ItemKey;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sBookkey;
        }

        /// <summary>
        /// Create the checks in D5 for Documents or Decisions
        /// </summary>
        /// <param name="sCaseTypeVersionId"></param>
        /// <param name="sChecklistItemKey"></param>
        /// <param name="xnCheck"></param>
        private void CreateDocumentOrDecisionCheck(string sCaseTypeVersionId, string sChecklistItemKey, XmlNode xnCheck, ChecklistType checklistType)
        {
            // Creates one mandatory automatic check whose condition counts the documents or
            // decisions under the matched book.
            try
            {
                IGaltaNiaCheck createdichk = new GaltaNiaCheck();
                createdichk.Application = m_App;
                string sChkKey = string.Empty;
                string sCheckId = string.Empty;
                sCheckId = DornenoGlobal.GetAttributeValue(ref xnCheck, "Id", string.Empty);
                sChkKey = DornenoGlobal.DornenoGetUID();
                createdichk.NewItem(sChecklistItemKey, "CHECK", sChkKey);
                if (createdichk != null && createdichk.Exists)
                {
                    createdichk.IsOptional = false;
                    createdichk.IsAutomatic = true;
                    // The description is built from the same format string that
                    // RemoveInvalidDocumentChecks later matches against.
                    string sCheckDescription = string.Format(checklistType == ChecklistType.Document ? Global.LoadString("CHECK_DESCRIPTION_DOCUMENT") : Global.LoadString("CHECK_DESCRIPTION_DECISION"), DornenoGlobal.GetAttributeValueFromNode(xnCheck, "Description", string.Empty));
                    createdichk.SetDescription(sCheckDescription, m_App.User.Language);
                    string sMacroExpression = string.Empty;
                    if (checklistType == ChecklistType.Document) //Documents
                    {
                        // DCount counts DOCUMENT rows whose IT_PARENT_KEY is the book key. With
                        // the operator ">" and value 0, the check passes once at least one
                        // document exists.
                        sMacroExpression = DornenoGlobal.XmlEncode("=DCount(\"DOCUMENT\",\"SEQUENCE\",\"IT_PARENT_KEY='" + DornenoGlobal.XmlEncode(GetDocumentBookkey(sCaseTypeVersionId, xnCheck)).Trim() + "'\")");
                    }
                    else //Decisions
                    {
                        sMacroExpression = DornenoGlobal.XmlEncode("=DCount(\"CDECISION\",\"SEQUENCE\",\"IT_PARENT_KEY='" + DornenoGlobal.XmlEncode(GetDecisionBookkey(sCaseTypeVersionId, xnCheck)).Trim() + "'\")");
                    }
                    // The ">" is XML-encoded because it sits inside element text of the condition
                    // XML.
                    string sExp = "<condition composite=''><macro ismathmacro=\"1\"><name>" + DornenoGlobal.XmlEncode(sCheckDescription) + "</name><expression>" + sMacroExpression + " </expression><operator>" + DornenoGlobal.XmlEncode(">") + "</operator><value>0</value></macro> </condition>";
                    createdichk.XmlData = sExp;
                    createdichk.Commit();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Same lookup as GetDecisionBookkey, but over the case type's exclusive document books.
        /// </summary>
        private string GetDocumentBookkey(string sCaseTypeVersionId, XmlNode xnCheck)
        {
            string sBookkey = string.Empty;
            try
            {
                string sCaseTypeKey = string.Empty;
                IGaltaNiaContainer idiCaseType = null;
                if (MappingField.CaseTypeExists(sCaseTypeVersionId, ref sCaseTypeKey))
                {
                    idiCaseType = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sCaseTypeKey, m_App, "CONTAINER") as IGaltaNiaContainer;
                }
                if (idiCaseType != null)
                {
                    foreach (IGaltaNiaContainer docBook in idiCaseType.ExclusiveDocumentBooks.Values)
                    {
                        if (String.Compare(DornenoGlobal.ConvertNullAndTrim(docBook.ItemDataRow["TEXT1"]), DornenoGlobal.GetAttributeValueFromNode(xnCheck, "Description", string.Empty), true) == 0)
                        {
                            sBookkey = docBook.ItemKey;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sBookkey;
        }

        /// <summary>
        /// Hides rather than deletes every checklist mapped to the version, then removes its rows
        /// from the in-memory checklist mapping table so CreateChecklist can add fresh ones.
        /// </summary>
        internal void DeleteAllCaseTypeCheckList(string sCaseTypeVersionId)
        {
            try
            {
                List<string> allCaseTypeChecklists = MappingField.GetAllCaseTypeChecklists(sCaseTypeVersionId);
                if (allCaseTypeChecklists != null)
                {
                    IGaltaNiaChecklist diChecklist;
                    foreach (string sChecklistItemKey in allCaseTypeChecklists)
                    {
                        diChecklist = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sChecklistItemKey, m_App, "CHECKLIST") as IGaltaNiaChecklist;
                        if ((diChecklist != null) && (diChecklist.Exists))
                        {
                            // Hidden checklists keep their items in D5, and the mapping row is
                            // what gets dropped.
                            diChecklist.MarkHidden(true);
                            diChecklist.Commit();
                            // Rows are removed only when both mapping tables exist and the
                            // checklist table has rows. Otherwise only the hide takes effect.
                            if (Global.MappingDataSet.Tables["casetype"] != null && Global.MappingDataSet.Tables["checklist"] != null &&
                               Global.MappingDataSet.Tables["checklist"].Rows.Count > 0)
                            {
                                // The casetype table translates the ztc version id into the
                                // casetype_id that keys the checklist table rows.
                                DataRow[] dataRows = Global.MappingDataSet.Tables["casetype"].Select("ztcid = '" + EscapeFilterValue(sCaseTypeVersionId) + "'");
                                if (dataRows.Length > 0)
                                {
                                    sCaseTypeVersionId = DornenoGlobal.ConvertNullAndTrim(dataRows[0]["casetype_id"].ToString());
                                }
                                // Select returns an array, so removing rows while looping does not
                                // disturb the enumeration.
                                foreach (DataRow row in Global.MappingDataSet.Tables["checklist"].Select("casetype_id='" + EscapeFilterValue(sCaseTypeVersionId) + "' and itemkey = '" + EscapeFilterValue(sChecklistItemKey) + "'"))
                                {
                                    Global.MappingDataSet.Tables["checklist"].Rows.Remove(row);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted DataTable.Select filter.
        /// Example: a'b becomes a''b, and null stays null.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}

/*
 * Keeps the application's action code items in step with the statuses and results of a published
 * case type XML document, and seeds fixed action codes for manual decisions, rejected cases and
 * decision making. CreateActionType reads the case type description and hands each qualifying
 * status and result node to CreateActionTypeInternal. CreateActionTypeInternal builds the subject
 * text, looks for an existing item first through the MappingField mapping and then by name,
 * creates one only when neither finds it, records the mapping, and writes and commits the fields.
 * Every method except the constructor catches exceptions and writes them to Trace, so failures
 * show only in trace output.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.Diagnostics;

using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.GaltaNia.Constants;
using Dorneno.EvdaBex;
using Dorneno.Ztc.D5SyncCore;

namespace Dorneno.Ztc.D5SyncCore
{
    public class ActionType
    {
        #region Variables Declaration and Constructors
        /// <summary>
        /// Application instance shared by all methods: it is passed to every lookup by key and
        /// assigned to newly created action items.
        /// </summary>
        public App m_App;

        public ActionType(App DornenoApp)
        {
            m_App = DornenoApp;
        }
        #endregion Variables Declaration and Constructors

        /// <summary>
        /// Create Action Code Items for the instance(Version) of CaseType.
        /// </summary>
        /// <param name="sCaseTypeVersionId"></param>
        /// <param name="oPublishedXmlDoc"></param>
        internal void CreateActionType(string sCaseTypeVersionId, XmlDocument oPublishedXmlDoc)
        {
            // Absolute XPath from the document root to every Status element under Statusses in the
            // CaseType root, so nested elements elsewhere are not matched.
            const string sXPathForStatus = "/" + Constants.XMLElements.sCaseType + "/" + Constants.XMLElements.sStatusses + "/" + Constants.XMLElements.sStatus;
            const string sXPathForResult = "/" + Constants.XMLElements.sCaseType + "/" + Constants.XMLElements.sResults + "/" + Constants.XMLElements.sResult;

            try
            {
                // If the root element or its description attribute is absent, this line throws,
                // the catch below logs it, and no status or result is processed.
                string sCaseTypeDescription = oPublishedXmlDoc.SelectSingleNode("/" + Constants.XMLElements.sCaseType).Attributes[Constants.sDescription].InnerText;
                XmlNodeList oXmlNodeList = null;

                oXmlNodeList = oPublishedXmlDoc.SelectNodes(sXPathForStatus);
                if (oXmlNodeList != null)
                {
                    foreach (XmlNode xmlnode in oXmlNodeList)
                    {
                        // A status whose sequence attribute equals "0" gets no action code;
                        // results are not filtered on sequence.
                        if ((Global.IsValidEntity(xmlnode)) && 
                            string.Compare(Global.GetAttributeValueFromNode(xmlnode, Constants.sSequence),"0",true) != 0)
                        {
                            // create action type and folder action for this status
                            CreateActionTypeInternal(sCaseTypeVersionId, sCaseTypeDescription, xmlnode, ChecklistFor.Status);
                        }
                    }
                }
                // Results are processed after all statuses, reusing the same node list variable.
                oXmlNodeList = oPublishedXmlDoc.SelectNodes(sXPathForResult);
                if (oXmlNodeList != null)
                {
                    foreach (XmlNode xmlnode in oXmlNodeList)
                    {
                        if (Global.IsValidEntity(xmlnode))
                        {
                            // create action type and folder action for this result
                            CreateActionTypeInternal(sCaseTypeVersionId, sCaseTypeDescription, xmlnode, ChecklistFor.Result);
                        }
                    }
                }
            }

            catch (Exception exc)
            {
                // An exception raised for a single node is caught inside CreateActionTypeInternal,
                // so the loops continue; only failures in this method itself end the whole run.
                Trace.WriteLine(exc);
            }
        }

        /// <summary>
        /// deletes action-code-items created for the instance(Version) of CaseType
        /// </summary>
        /// <param name="sCaseTypeId"></param>
        /// <param name="Node"></param>
        private void DeleteActiontype(string sCaseTypeId, XmlNode Node)
        {
            try
            {
                string sZtcId = string.Empty;
                sZtcId = Global.GetAttributeValueFromNode(Node, Constants.sId);

                if (!string.IsNullOrWhiteSpace(sZtcId)) 
                {
                    string sD5key = string.Empty;
                    // An item is deleted only when a mapping exists for this case type and node id
                    // and it yields a non-blank key.
                    if (MappingField.GetActionType(sCaseTypeId, sZtcId, out sD5key) && !string.IsNullOrWhiteSpace(sD5key))
                    {
                        IGaltaNiaAction oDornenoAction = (GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sD5key, m_App, _ITEMTYPES.ITEM_ACTION) as IGaltaNiaAction);
                        if(oDornenoAction != null && oDornenoAction.Exists)
                        {
                            oDornenoAction.DeleteItem();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }
    
        /// <summary>
        /// Create Action Code Items for the instance(Version) of CaseType.
        /// </summary>
        /// <param name="sCaseTypeVersionId"></param>
        /// <param name="sCaseTypeDescription"></param>
        /// <param name="xmlnode"></param>
        /// <param name="checklistFor"></param>
        private void CreateActionTypeInternal(string sCaseTypeVersionId, string sCaseTypeDescription, XmlNode xmlnode, ChecklistFor checklistFor)
        {
            try
            {
                string sD5key = string.Empty;
                string sRemarks = string.Empty;
                string sDescription = string.Empty;
                // A node without an id attribute makes this line throw, so that node is logged and
                // skipped while the caller moves on to the next node.
                string sZtcId = xmlnode.Attributes[Constants.sId].Value;

                // Description and remarks keep the raw attribute value only when its converted
                // form is non-empty; otherwise they stay empty.
                if (Global.ConvertNullAndTrim(xmlnode.Attributes[Constants.sDescription]).Length > 0)
                    sDescription = xmlnode.Attributes[Constants.sDescription].Value;
                if (Global.ConvertNullAndTrim(xmlnode.Attributes[Constants.sRemarks]).Length > 0)
                    sRemarks = xmlnode.Attributes[Constants.sRemarks].Value;
                
                // This relative XPath runs from the node itself: any Check element under
                // Checklists/Checklist/Checks marks the node as having a checklist.
                bool bChecklistIsMandatory = xmlnode.SelectNodes(Constants.XMLElements.sChecklists + "/" + Constants.XMLElements.sChecklist + "/" + Constants.XMLElements.sChecks + "/" + Constants.XMLElements.sCheck).Count > 0;

                //main casetype attribute to specify a status or result as action-code

                string sFolderActionSubject1 = string.Empty;

                // Subject rules: a status with a checklist uses "case description - handle action"
                // or else the status checklist template. A result with a checklist always uses the
                // result template. Without a checklist, the subject is "case description - handle
                // action" or "case description - description". Example: case "Permit", no checks,
                // no handle action, description "Received" gives "Permit - Received".
                string sHandleAction = Global.GetAttributeValue(xmlnode.Attributes, Constants.XMLAttributes.sHandleAction);
                if (bChecklistIsMandatory)
                {
                    if (checklistFor == ChecklistFor.Status)
                    {
                        //Append the Description of Checklist for Status Item
                        if (!string.IsNullOrWhiteSpace(sHandleAction))
                        {
                            sFolderActionSubject1 = sCaseTypeDescription + " - " + sHandleAction;
                        }
                        else
                        {
                            // The loaded resource string is a format template whose {0}
                            // placeholder receives the node description.
                            sFolderActionSubject1 = string.Format(Global.LoadString(Constants.sStatusChecklistActionType), sDescription);
                        }
                    }
                    else
                    {
                        //Append the Description of Checklist for Result Item
                        sFolderActionSubject1 = string.Format(Global.LoadString(Constants.sResultChecklistActionType), sDescription);
                    }
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(sHandleAction))
                    {
                        sFolderActionSubject1 = sCaseTypeDescription + " - " + sHandleAction;
                    }
                    else
                    {
                        sFolderActionSubject1 = sCaseTypeDescription + " - " + sDescription;
                    }
                }
                // This blank instance is used only when neither the mapping nor the name lookup
                // finds an item; the other paths replace it.
                IGaltaNiaAction oDornenoAction = (GaltaNia.GaltaNia.GetIGaltaNiaFromType(_ITEMTYPES.ITEM_ACTION) as IGaltaNiaAction);
                //Check whether there are any existing action codes already mapped
                if (MappingField.GetActionType(sCaseTypeVersionId, sZtcId, out sD5key) && !string.IsNullOrWhiteSpace(sD5key))
                {
                    oDornenoAction = (GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sD5key, m_App, _ITEMTYPES.ITEM_ACTION) as IGaltaNiaAction);
                    //ActionCode Found in D5 have to update
                    if (oDornenoAction == null)
                    {
                        Trace.WriteLine("Failed to retrieve Action Code itemkey=" + sD5key + " for casetye " + sCaseTypeDescription);
                    }
                }
                else
                {
                    //Check if ActionCode Already exists, mapping not found
                    sD5key = m_App.WorkFlow.GetActionCodeKeyFromName(sFolderActionSubject1, ActionCodeOwnerType.OWNER_FOLDER);
                    if (string.IsNullOrWhiteSpace(sD5key))
                    {
                        oDornenoAction.Application = m_App;
                        // The NewItem result is not checked; the mapping below is recorded with
                        // whatever ItemKey the instance then holds.
                        oDornenoAction.NewItem("FOLDERACTION", _ITEMTYPES.ITEM_ACTION);
                    }
                    else
                    {
                        oDornenoAction = (GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sD5key, m_App, _ITEMTYPES.ITEM_ACTION) as IGaltaNiaAction);
                        //ActionCode Found in D5 have to update
                        if (oDornenoAction == null)
                        {
                            Trace.WriteLine("Failed to retrieve Action Code itemkey=" + sD5key + " for casetye " + sCaseTypeDescription);
                        }
                    }
                    if (oDornenoAction != null)
                    {
                        // The mapping is recorded before Commit, so the next sync takes the first
                        // lookup path for this node.
                        MappingField.AddActionType(sCaseTypeVersionId, sZtcId, oDornenoAction.ItemKey);
                    }
                }
                if(oDornenoAction != null)
                {          
                    // The subject and fields are rewritten on every sync, so a changed description
                    // or handle action also reaches items that were already mapped.
                    oDornenoAction.ItemDataRow[ActionCodeFields.sSubject1] = sFolderActionSubject1;
                    // Standard Settings - Email, DMS-Hub Status and Timestamp
                    oDornenoAction.ItemDataRow[ActionCodeFields.sText2] = "A";
                    oDornenoAction.ItemDataRow[ActionCodeFields.sNum3] = 1;
                    oDornenoAction.ItemDataRow[ActionCodeFields.sBol2] = "0";
                    oDornenoAction.ItemDataRow[ActionCodeFields.sBol6] = "1";
                    // Empty remarks overwrite any existing memo with an empty string.
                    oDornenoAction.Memo = sRemarks;
                    oDornenoAction.Commit();
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }

        public void CreateActionTypeforManualDecision()
        {
            try
            {
                // Four resource keys, each used both as the mapping key and as the resource name
                // that supplies the subject.
                string sCaseTypeID = "MANUALDECISION_CONTINUECASE|MANUALDECISION_CHOOSERESULT|MANUAL_DECISION_CANCEL|MANUALDECISION_REJECTEDCHECKLIST_SINGLERESULT";

                string[] sArrCaseTypeID = sCaseTypeID.Split(new char[] { '|' });
                string sD5key = string.Empty;
                foreach (string sKey in sArrCaseTypeID)
                {
                    // Keys that are already mapped are skipped entirely, so their items are never
                    // updated here.
                    if (true != MappingField.ActionTypeforManualDecisionExists(sKey, out sD5key))
                    {
                        // If an item with the same subject already exists, it is only mapped and
                        // its fields are left unchanged.
                        if (Global.FindExistingItemByName("FOLDERACTION", _ITEMTYPES.ITEM_ACTION, ActionCodeFields.sSubject1, Global.LoadString(sKey), ref sD5key))
                        {
                            MappingField.AddActionTypeforManualDecision(sKey, sD5key);
                        }
                        else
                        {
                            IGaltaNiaAction osStatus = (GaltaNia.GaltaNia.GetIGaltaNiaFromType(_ITEMTYPES.ITEM_ACTION) as IGaltaNiaAction);
                            osStatus.Application = m_App;
                            bool bCreate = osStatus.NewItem("FOLDERACTION", _ITEMTYPES.ITEM_ACTION);
                            // The fields are written and the mapping is added only when NewItem
                            // reports success.
                            if (bCreate)
                            {
                                osStatus.ItemDataRow[ActionCodeFields.sSubject1] = Global.LoadString(sKey);
                                // Standard Settings - Email, DMS-Hub Status and Timestamp
                                osStatus.ItemDataRow[ActionCodeFields.sText2] = "A";
                                osStatus.ItemDataRow[ActionCodeFields.sNum3] = 1;
                                osStatus.ItemDataRow[ActionCodeFields.sBol2] = "0";
                                osStatus.Commit();
                                MappingField.AddActionTypeforManualDecision(sKey, osStatus.ItemKey);
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

        }

        internal void DeleteAllCaseTypeActionTypes(string sCaseTypeId)
        {
            try
            {
                // A null list means nothing is deleted.
                List<string> oActionTypeIDs = MappingField.GetAllCaseTypeActiontypes(sCaseTypeId);
                if (oActionTypeIDs != null)
                {
                    foreach (string sKey in oActionTypeIDs)
                    {
                        IGaltaNiaAction oDornenoAction = (GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sKey, m_App, _ITEMTYPES.ITEM_ACTION) as IGaltaNiaAction);
                        if (oDornenoAction.Exists)
                        {
                            oDornenoAction.DeleteItem();
                            // The mapping is marked deleted by the application key (not the ZTC
                            // key), and only for items that still existed.
                            MappingField.MarkDeleted("actiontype", sKey, true, bKeyIsZtcKey: false);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }

        internal void CreateActionForRejectedCase()
        {
            try
            {
                // A fixed item key addresses this action across runs without any mapping entry.
                string sRejectedCaseKey = "REJECTEDCASEACTIONCODEKEY0000000";

                IGaltaNiaAction oDornenoAction = (GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sRejectedCaseKey, m_App, _ITEMTYPES.ITEM_ACTION) as IGaltaNiaAction);

                if (oDornenoAction != null)
                {
                    // There are three outcomes: a deleted item is only restored and its fields are
                    // not rewritten; a missing item is created under the fixed key and filled; an
                    // existing item is left untouched.
                    if (oDornenoAction.IsDeleted)
                    {
                        oDornenoAction.UndeleteItem();
                    }
                    else
                    {
                        if (oDornenoAction.Exists == false)
                        {
                            bool bCreate = oDornenoAction.NewItem("FOLDERACTION", _ITEMTYPES.ITEM_ACTION, sRejectedCaseKey);
                            if (bCreate)
                            {
                                // The subject and memo text are loaded with the "NL" language
                                // argument.
                                oDornenoAction.ItemDataRow[ActionCodeFields.sSubject1] = Global.LoadString("MANUALDECISION_REJECTEDCASENAME", "NL");
                                // Standard Settings - Email, DMS-Hub Status and Timestamp
                                oDornenoAction.ItemDataRow[ActionCodeFields.sText2] = "A";
                                oDornenoAction.ItemDataRow[ActionCodeFields.sNum1] = 1;
                                oDornenoAction.ItemDataRow[ActionCodeFields.sNum3] = 1;
                                oDornenoAction.Memo = Global.LoadString("MANUALDECISION_REJECTEDCASEDESCRIPTION", "NL");
                                oDornenoAction.Commit();
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }


        internal void CreateActionTypeforDecisionMaking()
        {
            try
            {
                // The action definitions come from an embedded XML resource loaded as a DataSet;
                // the loop reads rows from its first table.
                DataSet dsActionTypes = Global.GetDataSetFromXmlResource("DecisionMakingActionTypes.xml");
                string sD5key = string.Empty;
                if (dsActionTypes != null && dsActionTypes.Tables.Count > 0 && dsActionTypes.Tables["ACTIONTYPE"] != null)
                {
                    foreach (DataRow drActionType in dsActionTypes.Tables[0].Rows)
                    {
                        // Lookup order is the mapping by the row's ZTC action id, then a document
                        // action whose subject matches the row's NL text.
                        bool bExists = MappingField.ActionTypeforManualDecisionExists(drActionType[Constants.sZtcActionID].ConvertNullAndTrim(), out sD5key);
                        if (!bExists)
                        {
                            if (Global.FindExistingItemByName("DOCUMENTACTION", _ITEMTYPES.ITEM_ACTION, ActionCodeFields.sSubject1, drActionType["NL"].ConvertNullAndTrim(), ref sD5key))
                            {
                                MappingField.AddActionTypeforManualDecision(drActionType[Constants.sZtcActionID].ConvertNullAndTrim(), sD5key);
                                bExists = true;
                            }
                        }

                        IGaltaNiaAction oDornenoAction = (GaltaNia.GaltaNia.GetIGaltaNiaFromType(_ITEMTYPES.ITEM_ACTION) as IGaltaNiaAction);
                        oDornenoAction.Application = m_App;
                        // Unlike the manual decision codes, items that are found are rewritten on
                        // every run, by pointing the instance at the found key.
                        if (!bExists)
                        {
                            oDornenoAction.NewItem("DOCUMENTACTION", _ITEMTYPES.ITEM_ACTION);
                        }
                        else if (!string.IsNullOrEmpty(sD5key))
                        {
                            oDornenoAction.ItemKey = sD5key;
                        }

                        if (oDornenoAction != null)
                        {
                            // Every column, including the numeric and boolean fields, is copied as
                            // a converted string.
                            oDornenoAction.ItemDataRow[ActionCodeFields.sSubject1] = drActionType["NL"].ConvertNullAndTrim();
                            oDornenoAction.ItemDataRow[ActionCodeFields.sText2] = drActionType["TEXT2"].ConvertNullAndTrim();
                            oDornenoAction.ItemDataRow[ActionCodeFields.sNum3] = drActionType["NUM3"].ConvertNullAndTrim();
                            oDornenoAction.ItemDataRow[ActionCodeFields.sBol2] = drActionType["BOL2"].ConvertNullAndTrim();
                            oDornenoAction.ItemDataRow[ActionCodeFields.sNum1] = drActionType["NUM1"].ConvertNullAndTrim();
                            oDornenoAction.Commit();

                            // The mapping is added after Commit and only for newly created items,
                            // so it records the key of the saved item.
                            if (!bExists)
                            {
                                MappingField.AddActionTypeforManualDecision(drActionType[Constants.sZtcActionID].ConvertNullAndTrim(), oDornenoAction.ItemKey);
                            }
                        }
                    }
                }

            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }

    }
}

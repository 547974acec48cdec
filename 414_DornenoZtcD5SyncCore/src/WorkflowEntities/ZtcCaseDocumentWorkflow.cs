/*
 * Makes the workflow named in a case document's XML the default workflow of its case document
 * book. CreateOrLinkWorkflow reads the DefaultWorkflow, Description and DefaultWorkflowId
 * attributes. It reuses a workflow found by name or id, or else generates and imports a new one,
 * and AssignDefaultWorkflow then records it in the book's default-workflow setting item. That
 * setting is found through the BOOKDEFAULTWORKFLOW relation and cached in a field, and its TEXT1
 * holds the workflow key that is read back to decide whether anything must change.
 * CaseDocumentBook and ZtcDocumentXmlNode must be set before CreateOrLinkWorkflow runs.
 */
using System;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using System.Diagnostics;
using System.Xml;
using GaltaNiaWorkFlow = Dorneno.GaltaNias.OGaltaNiaWorkFlow;

namespace Dorneno.Ztc.D5SyncCore.WorkflowEntities
{
    class ZtcCaseDocumentWorkflow : ZtcWorkflow
    {
        private App m_App;
        /// <summary>
        /// Cache behind DefaultWorkflowSettingItem.
        /// </summary>
        private GaltaNia.IGaltaNia m_diDefaultWorkflowSetting;
        internal ZtcCaseDocumentWorkflow(App app)
        {
            m_App = app;
        }

        internal IGaltaNiaContainer CaseDocumentBook { get; set; }
        internal XmlNode ZtcDocumentXmlNode { get; set; }

        /// <summary>
        /// Fetched lazily once a book is set. A null result is not cached, so the lookup repeats on
        /// each read until a setting exists.
        /// </summary>
        private IGaltaNia DefaultWorkflowSettingItem
        {
            get
            {
                if (m_diDefaultWorkflowSetting == null && CaseDocumentBook != null)
                {
                    m_diDefaultWorkflowSetting = GetDefaultWorkflowSetting();
                }
                return m_diDefaultWorkflowSetting;
            }
        }

        //returns an object of type IGaltaNiaWorkFlow
        internal IGaltaNiaWorkFlow CreateOrLinkWorkflow()
        {
            // Stays null, and is returned as null, in these cases: book or node missing, book
            // already pointing at a workflow with the same name, no default workflow named, file
            // creation or import failing, or any exception.
            IGaltaNiaWorkFlow workFlowObj = null;
            try
            {
                if (CaseDocumentBook != null && ZtcDocumentXmlNode != null)
                {
                    // All three attributes default to empty text when absent.
                    string defaultWorkflowName = DornenoGlobal.GetAttributeValueFromNode(ZtcDocumentXmlNode, "DefaultWorkflow", string.Empty);
                    string caseDocDescription = DornenoGlobal.GetAttributeValueFromNode(ZtcDocumentXmlNode, "Description", string.Empty);
                    string zaakDocumentWorkflowId = DornenoGlobal.GetAttributeValueFromNode(ZtcDocumentXmlNode, "DefaultWorkflowId", string.Empty);

                    if (!string.IsNullOrEmpty(defaultWorkflowName))
                    {
                        IGaltaNiaWorkFlow wfSettings = GetWorkflowFromBookSetting();
                        // The name comparison ignores case; when the names match, nothing is
                        // changed.
                        if (wfSettings == null || string.Compare(wfSettings.WorkflowName, defaultWorkflowName, true) != 0)
                        {
                            IGaltaNiaWorkFlow diWorkflow = GaltaNiaWorkFlow.GetWorkflowItemByName(defaultWorkflowName, "DOCUMENT", m_App);
                            // The id lookup is used only when no workflow has the name.
                            if (diWorkflow == null)
                                diWorkflow = GaltaNiaWorkFlow.GetWorkflowItemById(zaakDocumentWorkflowId, "DOCUMENT", m_App);
                            //if workflow exists then update and use it
                            if (diWorkflow != null)
                            {
                                Trace.WriteLine("Existing workflow found: " + defaultWorkflowName);
                                // The found item's SUBJECT1 and IT_EXTID are overwritten with the
                                // name and id from the document XML before commit. A workflow
                                // found by id therefore takes the new name.
                                diWorkflow.ItemDataRow["SUBJECT1"] = defaultWorkflowName;
                                diWorkflow.ItemDataRow["IT_EXTID"] = zaakDocumentWorkflowId;
                                workFlowObj = diWorkflow;
                                workFlowObj.Commit();
                            }
                            else
                            {
                                Trace.WriteLine("Document workflow xml creation started >>>");
                                Trace.WriteLine("   Workflow: " + defaultWorkflowName);

                                // Workflow XML generation and other link-building code read the
                                // application from the static WorkflowXml, so it is set before
                                // generating.
                                WorkflowXml.DornenoApp = m_App;
                                string workflowXmlFile = WriteWorkflowXmlToFile(WorkflowXml.PrepareWorkflowXmlForCaseDocumentBook(defaultWorkflowName), defaultWorkflowName + ".xml", m_App);
                                if (!string.IsNullOrEmpty(workflowXmlFile))
                                {
                                    IGaltaNiaWorkFlow wfItem = new GaltaNiaWorkFlow(string.Empty, m_App);
                                    string importResult = wfItem.ImportWorkflow(workflowXmlFile);
                                    // Only the text IMPORT_SUCCESS, ignoring case, counts as
                                    // success. Any other result throws, is caught below, and the
                                    // method returns null.
                                    if (string.Compare(importResult, "IMPORT_SUCCESS", true) == 0)
                                    {
                                        // A newly imported workflow is marked to start
                                        // asynchronously and tagged with the document workflow id.
                                        wfItem.ItemDataRow["NUM2"] = WFStartType.Asynchronous;
                                        wfItem.ItemDataRow["IT_EXTID"] = zaakDocumentWorkflowId;
                                        wfItem.Commit();
                                        workFlowObj = wfItem;
                                    }
                                    else
                                    {
                                        throw new Exception("Importing case document workflow failed due to [" + importResult + "]. CaseDocument description: " + caseDocDescription + " for default workflow: " + defaultWorkflowName);
                                    }
                                }
                                else
                                {
                                    // A failed file write is only traced; workFlowObj stays null,
                                    // so no default assignment follows.
                                    Trace.WriteLine("Document workflow xml file creation failed.");
                                }
                                Trace.WriteLine("Document workflow xml creation Completed <<<");
                            }

                            if (workFlowObj != null)
                            {
                                AssignDefaultWorkflow(workFlowObj);
                            }
                        }
                    }
                    else
                    {
                        //Means default workflow is not set. Remove the rel of default workflow setting with case document book relation
                        IGaltaNia diWFSetting = DefaultWorkflowSettingItem;
                        // With no default workflow named, an existing setting is unlinked from the
                        // book and deleted; without a setting, nothing happens.
                        if (diWFSetting != null)
                        {
                            diWFSetting.UnlinkItemByKey(CaseDocumentBook.ItemKey, "BOOKDEFAULTWORKFLOW", true);
                            diWFSetting.DeleteItem();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return workFlowObj;
        }

        /// <summary>
        /// Adds the workflow to the DOCUMENTWORKFLOWS admin container, then points the book's
        /// default-workflow setting at it. When no setting exists, a new one is created under the
        /// book's key. The setting is committed before the book.
        /// </summary>
        private void AssignDefaultWorkflow(IGaltaNiaWorkFlow diWorkflow)
        {
            try
            {
                if (diWorkflow != null)
                {
                    AdminContainer.AddD5ItemToAdminContainer("DOCUMENTWORKFLOWS", diWorkflow.ItemKey, "ITEM", m_App);

                    IGaltaNia diWorkflowSetting = DefaultWorkflowSettingItem;
                    if (diWorkflowSetting == null)
                    {
                        Trace.WriteLine("Assign workflow: Create new workflow settings");
                        diWorkflowSetting = GaltaNia.GaltaNia.GetIGaltaNiaFromType("DEFAULTWORKFLOWSETTING");
                        diWorkflowSetting.Application = m_App;
                        diWorkflowSetting.NewItem(CaseDocumentBook.ItemKey, "DEFAULTWORKFLOWSETTING");
                    }

                    if (diWorkflowSetting != null)
                    {
                        Trace.WriteLine("Assign workflow: Update workflow settings");
                        // TEXT1 holds the workflow key that GetWorkflowFromBookSetting later reads
                        // to compare names.
                        diWorkflowSetting.ItemDataRow["TEXT1"] = diWorkflow.ItemKey;
                        diWorkflowSetting.ItemDataRow["NUM2"] = "2";  // On Document level
                        diWorkflowSetting.Commit();

                        CaseDocumentBook.Commit();
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Only the first related key is used when the relation returns several. No keys, an empty
        /// first key or an exception give null.
        /// </summary>
        private IGaltaNia GetDefaultWorkflowSetting()
        {
            IGaltaNia diSetting = null;
            try
            {
                string[] strKeys = CaseDocumentBook.GetRelItemKeys("DEFAULTWORKFLOWSETTING", "BOOKDEFAULTWORKFLOW", true);
                string strWorkflowSettingKey = string.Empty;
                if (strKeys != null && strKeys.Length > 0)
                {
                    strWorkflowSettingKey = strKeys[0];
                }
                if (!string.IsNullOrEmpty(strWorkflowSettingKey))
                {
                    diSetting = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(strWorkflowSettingKey, m_App, "DEFAULTWORKFLOWSETTING");
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return diSetting;
        }

        /// <summary>
        /// Loads the workflow whose key sits in the setting's TEXT1, after trimming. A missing
        /// setting, a blank key, an item that is not a workflow, or an exception gives null.
        /// </summary>
        private IGaltaNiaWorkFlow GetWorkflowFromBookSetting()
        {
            IGaltaNiaWorkFlow diWorkflow = null;
            try
            {
                IGaltaNia diWorkflowSetting = DefaultWorkflowSettingItem;
                if (diWorkflowSetting != null)
                {
                    String sWorkflowKey = DornenoGlobal.ConvertNullAndTrim(diWorkflowSetting.ItemDataRow["TEXT1"]);
                    if (!string.IsNullOrEmpty(sWorkflowKey))
                    {
                        diWorkflow = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sWorkflowKey, m_App, "WORKFLOW") as IGaltaNiaWorkFlow;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return diWorkflow;
        }
    }
}

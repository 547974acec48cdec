/*
 * Serves a workflow designer client over SOAP and client script: it loads, saves, copies, imports,
 * exports and deletes workflows, and supplies the lookup lists the designer needs. Nearly every
 * web method first passes the client token to InitAndAuthorizeApp, which can replace the
 * per-instance m_App, and then reads the application through the lazy DornenoApplication property.
 * Workflow work goes to a freshly created pluggable IDornenoWorkflowDesigner bound to one item
 * key, while list data comes from list providers and is turned into XML strings. Most methods
 * catch every exception, write it to Trace and return null, an empty value or a partly filled
 * result rather than failing the call.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Diagnostics;
using System.Data;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.DornenoApp;
using System.Text;
using System.Web.Services.Description;
using System.IO;
using Dorneno.ADFS;
using System.Web.Script.Services;

namespace Dorneno.QuanoBex.WebServices
{
    /// <summary>
    /// The ScriptService attribute lets browser script call these web methods as well as SOAP
    /// clients, and the binding attribute makes the generated service description claim WS-I Basic
    /// Profile 1.1 conformance.
    /// </summary>
    [WebService(Namespace = "http://www.vendor.example/Admin/WebServices")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    public class WorkflowDesignerService : System.Web.Services.WebService
    {
        /// <summary>
        /// Application context for this service instance; InitAndAuthorizeApp writes it through a
        /// ref argument, and DornenoApplication falls back to the global application only while it
        /// is still null.
        /// </summary>
        private App m_App;

        /// <summary>
        /// Loaded on first use from QuanoBexGlobal. InitAndAuthorizeApp can replace m_App by ref.
        /// </summary>
        private App DornenoApplication
        {
            get
            {
                // Once InitAndAuthorizeApp has assigned m_App, this branch no longer runs, so
                // later calls in the same request use the authorized instance rather than the
                // global one.
                if (m_App == null)
                {
                    m_App = QuanoBexGlobal.Application;
                }
                return m_App;
            }
        }

        public WorkflowDesignerService()
        {
        }

        #region Workflow

        /// <summary>
        /// Needs no token itself: it builds one from the remote IP address of the current request,
        /// so it is the only web method here that runs without authorization.
        /// </summary>
        [WebMethod]
        public string GetToken()
        {
            return QuanoBexGlobal.GetTokenFromIP(DornenoGlobal.GetRemoteIP(this.Context));
        }

        /// <summary>
        /// False is returned for three different cases: the workflow is not locked, the token is
        /// not authorized, or an exception was traced; callers cannot tell these apart.
        /// </summary>
        [WebMethod]
        public bool GetLockedState(string sToken, string sWorkflowKey)
        {
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    IDornenoWorkflowDesigner l_WFDesigner = GetWorkflowDesigner(sWorkflowKey);
                    return l_WFDesigner.WFItem.Locked();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }

        /// <summary>
        /// Every token-checking web method calls this before touching DornenoApplication, because
        /// the ref argument can replace m_App and the getter must then return the replaced
        /// instance.
        /// </summary>
        private bool InitAndAuthorizeApp(string sToken)
        {
            return QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, this.Context);
        }

        /// <summary>
        /// Load all the information for the specified workflow item.
        /// </summary>
        /// <returns>String array with one Xml string per loaded data table.</returns>
        [WebMethod]
        public string[] LoadWorkflowInfo(string sToken, string sItemKey)
        {
            DataSet dsWorkflowInfo = null;
            string[] asWorkflowInfo = null;
            try
            {
                if (!InitAndAuthorizeApp(sToken))
                {
                    return null;
                }

                IDornenoWorkflowDesigner l_WFDesigner = GetWorkflowDesigner(sItemKey);

                dsWorkflowInfo = l_WFDesigner.Load();

                if (dsWorkflowInfo != null && dsWorkflowInfo.Tables.Count > 0)
                {
                    asWorkflowInfo = new string[dsWorkflowInfo.Tables.Count];
                    for (int I = 0; I < dsWorkflowInfo.Tables.Count; I++)
                    {
                        asWorkflowInfo[I] = QuanoBexGlobal.DataTableToXml(dsWorkflowInfo.Tables[I]);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return asWorkflowInfo;
        }

        /// <summary>
        /// Save workflow data provided as dataset in Xml format to an existing/new workflow.
        /// </summary>
        [WebMethod]
        public object[] SaveWorkflowInfo(string sToken, string sItemKey, string sXml)
        {
            // The result pair is the item key the designer holds at the end and a flag; an
            // authorization failure returns null instead of a pair.
            bool bSaveResult = false;
            DataSet dsOriginalMasterData = null;
            DataSet dsMasterInputData = null;
            string sNewItemKey = string.Empty;
            bool bNewWF = false;

            try
            {
                if (!InitAndAuthorizeApp(sToken))
                    return null;

                // The current timeout is kept so it can be put back near the end, while this save
                // runs with 300 seconds, which ScriptTimeout counts in seconds.
                int iScriptTimeout = Server.ScriptTimeout;
                try
                {
                    Server.ScriptTimeout = 300;
                }
                catch (Exception ex)
                {
                    Trace.Write(ex);
                }

                IDornenoWorkflowDesigner l_WFDesigner = GetWorkflowDesigner(sItemKey);

                // An empty sXml skips parsing and saving, so the call only reads the key and may
                // apply new-workflow rights; a null sXml throws here, is traced, and returns an
                // empty key with false.
                if (sXml.Length > 0)
                {
                    dsMasterInputData = new DataSet();

                    dsMasterInputData.ReadXml(new StringReader(sXml));

                    if (dsMasterInputData.Tables.Count > 0)
                    {
                        // Input without a WORKFLOWLINKS table is treated as a partial update that
                        // merges chosen general fields into the stored workflow; input with that
                        // table is saved as given.
                        bool bUpdateData = !(dsMasterInputData.Tables.Contains("WORKFLOWLINKS"));

                        // Row 0 of ALL_USER_RIGHTS sets the rights value and marks the result true
                        // even if no Save follows; a later Save overwrites this flag with its own
                        // outcome.
                        if (QuanoBexGlobal.Application.Config.UseRightsOnWorkflows == true &&
                            dsMasterInputData.Tables.Contains("ALL_USER_RIGHTS"))
                        {
                            l_WFDesigner.WFItem.AllUserRights = DornenoGlobal.ConvertNullToInt32(dsMasterInputData.Tables["ALL_USER_RIGHTS"].Rows[0]["VALUE"]);
                            bSaveResult = true;
                        }
                        // Check if this is and new workflow
                        if (dsMasterInputData.Tables.Contains("GENERALINFO"))
                        {
                            // ACTION is trimmed and compared without regard to case, so "new" or "
                            // New " also mark the workflow as new and trigger default admin rights
                            // below.
                            bNewWF = string.Compare(DornenoGlobal.ConvertNullAndTrim(dsMasterInputData.Tables["GENERALINFO"].Rows[0]["ACTION"]), "NEW", true) == 0 ? true : false;
                        }

                        if (bUpdateData)
                        {
                            // The merge runs only when the first input table is GENERALINFO; in
                            // any other order nothing is saved on this branch and the result keeps
                            // whatever the rights step set.
                            if (string.Compare(dsMasterInputData.Tables[0].TableName, "GENERALINFO", true) == 0)
                            {
                                dsOriginalMasterData = new DataSet();
                                dsOriginalMasterData = l_WFDesigner.Load();
                                // The stored workflow is reloaded so only the listed columns come
                                // from the client and every other column of GENERALINFO keeps its
                                // saved value.
                                if (dsOriginalMasterData.Tables.Count > 0)
                                {
                                    // workflow may be nested (has parent) so update the parent key
                                    dsOriginalMasterData.Tables["GENERALINFO"].Rows[0]["IT_PARENT_KEY"] = DornenoGlobal.ConvertNullAndTrim(dsMasterInputData.Tables["GENERALINFO"].Rows[0]["IT_PARENT_KEY"]);

                                    dsOriginalMasterData.Tables["GENERALINFO"].Rows[0]["SUBJECT1"] = DornenoGlobal.ConvertNullAndTrim(dsMasterInputData.Tables["GENERALINFO"].Rows[0]["SUBJECT1"]);
                                    // Strings are trimmed, NUM2 goes through ConvertNullToInt32,
                                    // while NUM6 and NUM1 are parsed by ConvertStrToNum, NUM6 with
                                    // "." passed as a second argument and NUM1 without it.
                                    dsOriginalMasterData.Tables["GENERALINFO"].Rows[0]["NUM6"] = DornenoGlobal.ConvertStrToNum(DornenoGlobal.ConvertNullAndTrim(dsMasterInputData.Tables["GENERALINFO"].Rows[0]["NUM6"]),".");

                                    dsOriginalMasterData.Tables["GENERALINFO"].Rows[0]["BOL3"] = DornenoGlobal.ConvertNullAndTrim(dsMasterInputData.Tables["GENERALINFO"].Rows[0]["BOL3"]);
                                    dsOriginalMasterData.Tables["GENERALINFO"].Rows[0]["BOL6"] = DornenoGlobal.ConvertNullAndTrim(dsMasterInputData.Tables["GENERALINFO"].Rows[0]["BOL6"]);
                                    dsOriginalMasterData.Tables["GENERALINFO"].Rows[0]["TITLE"] = DornenoGlobal.ConvertNullAndTrim(dsMasterInputData.Tables["GENERALINFO"].Rows[0]["TITLE"]);
                                    dsOriginalMasterData.Tables["GENERALINFO"].Rows[0]["NUM1"] = DornenoGlobal.ConvertStrToNum(DornenoGlobal.ConvertNullAndTrim(dsMasterInputData.Tables["GENERALINFO"].Rows[0]["NUM1"]));
                                    dsOriginalMasterData.Tables["GENERALINFO"].Rows[0]["NUM2"] = DornenoGlobal.ConvertNullToInt32(dsMasterInputData.Tables["GENERALINFO"].Rows[0]["NUM2"]);
                                    dsOriginalMasterData.Tables["GENERALINFO"].Rows[0]["DEPARTMENT"] = DornenoGlobal.ConvertNullAndTrim(dsMasterInputData.Tables["GENERALINFO"].Rows[0]["DEPARTMENT"]);

                                    bSaveResult = l_WFDesigner.Save(dsOriginalMasterData);
                                }
                            }
                        }
                        else
                        {
                            bSaveResult = l_WFDesigner.Save(dsMasterInputData);
                        }

                        // Read after saving so the returned key is whatever the designer holds
                        // once Save has run, which is the key used to attach the item to its admin
                        // container below.
                        sNewItemKey = l_WFDesigner.ItemKey;

                        // The container is looked up for the incoming key; when it has one, the
                        // incoming key is added to the _NOT_CATEGORIZED container and the designer
                        // key is then added to that original container.
                        string sCurrentAdminContainerKey = QuanoBexContainer.GetAdminContainerKeyForItemKey(m_App, sItemKey);
                        IGaltaNiaAdminContainer oAdminContainer = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey("_NOT_CATEGORIZED", m_App, "ADMINCONTAINER") as IGaltaNiaAdminContainer;
                        if (sCurrentAdminContainerKey.Length > 0)
                        {
                            oAdminContainer.AddNonItemToContainer(sItemKey, "ITEM");
                            oAdminContainer = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sCurrentAdminContainerKey, m_App) as IGaltaNiaAdminContainer;
                            // Attach new item to admin container
                            oAdminContainer.AddNonItemToContainer(sNewItemKey, "ITEM");
                        }

                        // This runs on the current container when a container key was found and on
                        // the _NOT_CATEGORIZED container otherwise.
                        oAdminContainer.FixArchivedWorkflowEntries();
                    }
                }
                // Read again outside the XML branch so the key is also returned when sXml is
                // empty.
                sNewItemKey = l_WFDesigner.ItemKey;

                if (bNewWF == true)
                {
                    // This is a new workflow set the default administrator rights (0005-246)
                    DornenoApplication.ItemAdminLevel.SetDefaultAdminLevelRights(sNewItemKey);
                }

                // Puts back the timeout saved at the start; a failure here is swallowed so it
                // cannot change the result pair.
                try
                {
                    Server.ScriptTimeout = iScriptTimeout;
                }
                catch
                { }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return new object[] { sNewItemKey, bSaveResult };

        }

        /// <summary>
        /// Has no try block, so an exception from the rights update leaves the method and reaches
        /// the client as a SOAP fault instead of being traced.
        /// </summary>
        [WebMethod]
        public object[] UpdateWorkflowRights(string sToken, string sOldWorkflowKey, string sNewWorkflowKey)
        {

            if (!InitAndAuthorizeApp(sToken))
            {
                return null;
            }

            bool bResult = QuanoBexGlobal.UpdateWorkflowRights(sOldWorkflowKey, sNewWorkflowKey);

            // The new key is echoed back exactly as the caller passed it, next to the update
            // result.
            return new object[] { sNewWorkflowKey, bResult };
        }

        /// <summary>
        /// The DataTable is returned as an object for the web service framework to serialize; null
        /// means authorization failed or an exception was traced.
        /// </summary>
        [WebMethod]
        public DataTable GetListData(string sToken, String sListType, String sSortField)
        {
            DataTable l_dtReturnData = null;
            try
            {
                if (!InitAndAuthorizeApp(sToken))
                {
                    return null;
                }
                l_dtReturnData = QuanoBexGlobal.GetListDataAsTable(DornenoApplication, sListType, sSortField);
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return l_dtReturnData;
        }

        [WebMethod]
        public string GetTableValueList(string sToken, string sTableKey, int iLevel, string sLevelList)
        {
            DataTable l_dtReturnData = null;
            try
            {
                if (!InitAndAuthorizeApp(sToken))
                {
                    return string.Empty;
                }

                // With a blank key the table stays null and that null is what goes to
                // DataTableToXml; an authorization failure returns an empty string instead.
                if (string.IsNullOrEmpty(sTableKey) == false)
                {
                    GaltaNiaTable l_ItemTable = new GaltaNiaTable(sTableKey, DornenoApplication);
                    // A table with more than one sublevel is read at level 1, otherwise at level
                    // 0; for example two sublevels give level 1, one gives level 0.
                    l_ItemTable.CurrentLevel = l_ItemTable.SubLevels.Count > 1 ? 1 : 0;
                    l_dtReturnData = l_ItemTable.GetTableValues().Tables[0];
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return QuanoBexGlobal.DataTableToXml(l_dtReturnData);
        }


        [WebMethod]
        public string GetWorkFlowLinkProperties(string sToken, string sWFlinkKey)
        {
            // The builder is filled step by step, so an exception midway returns the fragment
            // appended so far, without the closing WFPROPERTIES tag; authorization failure returns
            // null.
            StringBuilder sbWFLProps = new StringBuilder(string.Empty);

            try
            {
                if (!InitAndAuthorizeApp(sToken))
                {
                    return null;
                }

                GaltaNiaWFLink GaltaNiaWFLink = new GaltaNiaWFLink(sWFlinkKey, DornenoApplication);

                sbWFLProps.Append("<WFPROPERTIES>");
                // Text values are XML-encoded before going into attributes; LINKTYPE is the only
                // attribute quoted with single quotes, and FORWARDSTATE is always written empty.
                sbWFLProps.Append("<LINKTYPE Value='" + DornenoGlobal.XmlEncode(GaltaNiaWFLink.LinkType.ToString()) + "' />");
                sbWFLProps.Append("<HANDLER Value=\"" + DornenoGlobal.XmlEncode(GaltaNiaWFLink.ActionHandler) + "\" />");
                sbWFLProps.Append("<ACTIONCODE Key=\"" + DornenoGlobal.XmlEncode(GaltaNiaWFLink.ActionCodeKey) + "\" Value=\"" + DornenoGlobal.XmlEncode(GaltaNiaWFLink.ActionCodeName) + "\" />");
                sbWFLProps.Append("<USERROLE Key=\"" + DornenoGlobal.XmlEncode(GaltaNiaWFLink.UserRoleKey) + "\" Value=\"" + DornenoGlobal.XmlEncode(GaltaNiaWFLink.UserRoleName) + "\" />");
                sbWFLProps.Append("<DISTRIBUTIONALGO Key=\"" + DornenoGlobal.XmlEncode(GaltaNiaWFLink.DistributionAlgorithm) + "\" />");
                sbWFLProps.Append("<FORWARDSTATE Value=\"\" />");
                // ToShortDateString formats with the current culture, so the date text sent to the
                // client depends on the server culture settings.
                sbWFLProps.Append("<STANDARDTIME Value=\"" + DornenoDate.StringToDate(GaltaNiaWFLink.StandardTime).ToShortDateString() + "\" />");
                sbWFLProps.Append("<USEWEEKDAYS Value=\"" + GaltaNiaWFLink.UseWeekDays().ToString() + "\" />");
                sbWFLProps.Append("</WFPROPERTIES>");
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sbWFLProps.ToString();
        }

        [WebMethod]
        public string[] GetGeneralWorkflowInfo(string sToken, string sWorkflowKey)
        {
            // Always a four-slot array; slots not filled stay null, so a blank key, failed
            // authorization or traced exception yields four nulls.
            string[] asWorkflowInfo;

            DataSet dsGeneralInfo = null;
            asWorkflowInfo = new string[4];

            // Trim runs outside the try block, so a null key throws out of the method rather than
            // being traced.
            if (sWorkflowKey.Trim().Length > 0)
            {
                try
                {

                    if (InitAndAuthorizeApp(sToken))
                    {
                        IDornenoWorkflowDesigner l_WFDesigner = GetWorkflowDesigner(sWorkflowKey);
                        dsGeneralInfo = l_WFDesigner.LoadGeneralInfo(sWorkflowKey);

                        if (dsGeneralInfo != null && dsGeneralInfo.Tables.Count > 0)
                        {
                            // Slot 0 holds the general info XML and slot 1 the list of tables
                            // sorted by TEXT1, each set only when its data has content.
                            asWorkflowInfo[0] = QuanoBexGlobal.DataTableToXml(dsGeneralInfo.Tables[0]);
                        }

                        DornenoListProvider oListProvider = DornenoListProvider.CreateListProvider("TABLES", DornenoApplication);
                        oListProvider.SortField = "TEXT1";
                        DataTable oTablesData = oListProvider.GetData();
                        if (oTablesData != null && oTablesData.Rows.Count > 0)
                        {
                            asWorkflowInfo[1] = QuanoBexGlobal.DataTableToXml(oTablesData);
                        }


                        // Slots 2 and 3 are filled only when workflow rights are switched on: slot
                        // 2 is "1" only for rights value 15, slot 3 is "1" only for 0; for example
                        // rights 7 give "0" and "0".
                        if (QuanoBexGlobal.Application.Config.UseRightsOnWorkflows == true)
                        {
                            asWorkflowInfo[2] = l_WFDesigner.WFItem.AllUserRights == 15 ? "1" : "0";
                            asWorkflowInfo[3] = l_WFDesigner.WFItem.AllUserRights == 0 ? "1" : "0";
                        }
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }
            }

            return asWorkflowInfo;
        }

        [WebMethod]
        public string NewWorkflow(string sToken, string sWfParentKey, string sWfName)
        {
            string sNewWorkflowItemKey = string.Empty;
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    // The audit transaction wraps creation, rights and key assignment, and its
                    // item key is set only once the new workflow key is known, just before commit.
                    DornenoApplication.Audit.Data.StartAuditTransaction("NEWWORKFLOW", "ITEM");

                    IDornenoWorkflowDesigner l_wfDesigner = GetWorkflowDesigner(string.Empty);
                    l_wfDesigner.Application = DornenoApplication;

                    // A null or empty name is replaced by the localized default name from
                    // resources.
                    if (string.IsNullOrEmpty(sWfName) == true)
                    {
                        sWfName = Resources.LoadString("NEWWORKFLOWNAME");
                    }
                    sNewWorkflowItemKey = l_wfDesigner.NewWorkflow(sWfParentKey,sWfName);
                    // Set the default administrator rights
                    DornenoApplication.ItemAdminLevel.SetDefaultAdminLevelRights(sNewWorkflowItemKey);

                    DornenoApplication.Audit.Data.SetTransactionItemKey(sNewWorkflowItemKey);
                    DornenoApplication.Audit.Data.CommitAuditTransaction();
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            // An exception returns whatever key was assigned before it, which is empty if creation
            // itself failed; authorization failure returns null.
            return sNewWorkflowItemKey;
        }

        /// <summary>
        /// Create a copy of the specified workflow and return the key of the new workflow
        /// </summary>
        /// <returns>Workflow key of the new workflow</returns>
        [WebMethod]
        public string CopyWorkflow(string sToken, string sWorkflowKey)
        {
            DataSet dsWorkflowInfo = null;

            string sNewWorkflowKey = string.Empty;

            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    IDornenoWorkflowDesigner l_WFDesigner = GetWorkflowDesigner(sWorkflowKey);

                    dsWorkflowInfo = l_WFDesigner.Load();

                    // The loaded copy gets a freshly generated ITEM_KEY and a subject prefixed
                    // with the localized copy text, so the source workflow row is not reused under
                    // its own key.
                    dsWorkflowInfo.Tables["GENERALINFO"].Rows[0]["ITEM_KEY"] = DornenoGlobal.DornenoGetUID();
                    dsWorkflowInfo.Tables["GENERALINFO"].Rows[0]["SUBJECT1"] = Resources.LoadString("WORKFLOW_COPY_NAME") + dsWorkflowInfo.Tables["GENERALINFO"].Rows[0]["SUBJECT1"];

                    // AcceptChanges marks every row of the copied dataset as unchanged before it
                    // is handed to Save with false as the second argument.
                    dsWorkflowInfo.AcceptChanges();

                    if (l_WFDesigner.Save(dsWorkflowInfo, false))
                    {
                        // The key is taken from the designer after Save, then used to copy the
                        // admin container assignment of the source workflow and to set default
                        // admin rights.
                        sNewWorkflowKey = l_WFDesigner.ItemKey;

                        DornenoApplication.Item.SetAdminContainerOfCopiedItem(sWorkflowKey, l_WFDesigner.ItemKey, "ITEM"); //Set correct adminContainer
                        // Set the default administrator rights
                        DornenoApplication.ItemAdminLevel.SetDefaultAdminLevelRights(l_WFDesigner.ItemKey);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            // Empty when authorization fails, Save returns false or an exception is traced.
            return sNewWorkflowKey;
        }

        /// <summary>
        /// Delete workflow with all steps and links.
        /// </summary>
        /// <returns>returns true if workflow data was successfull deleted</returns>
        [WebMethod]
        public bool DeleteWorkflow(string sToken, string sWorkflowKey)
        {
            bool bResult = false;

            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    // The delete runs inside an audit transaction keyed by the workflow key; false
                    // is returned on authorization failure or a traced exception.
                    DornenoApplication.Audit.Data.StartAuditTransaction(sWorkflowKey, "ITEM");
                    bResult = GetWorkflowDesigner(sWorkflowKey).DeleteWorkflow();
                    DornenoApplication.Audit.Data.CommitAuditTransaction();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return bResult;
        }

        [WebMethod]
        public string GetPropertyInfo(string sToken, string sInfoXML)
        {
            string sActionName = string.Empty;
            string sActionType = string.Empty;
            string sTableItemKey = string.Empty;

            string sResultXML = string.Empty;

            try
            {

                if (!InitAndAuthorizeApp(sToken))
                {
                    return sResultXML;
                }


                // The request is parsed with CreateXmlDocument; a null document is logged and
                // returns an empty string, the same as failed authorization.
                XmlDocument oInfoXml = DornenoGlobal.CreateXmlDocument(sInfoXML.Trim(), true, true);

                if (oInfoXml == null)
                {
                    Trace.WriteLine("GetPropertyInfo:XML is null.");
                    return sResultXML;
                }

                if (oInfoXml.DocumentElement.ChildNodes.Count > 0)
                {
                    // Each child of the root element adds one section named after it; unknown
                    // names add nothing, and a name repeated in the request adds its section
                    // again.
                    for (int I = 0; I < oInfoXml.DocumentElement.ChildNodes.Count; I++)
                    {
                        XmlNode oInfoNode = oInfoXml.DocumentElement.ChildNodes[I];
                        sActionName = oInfoNode.Name;
                        switch (sActionName)
                        {
                            case "USERS":
                                sResultXML += "<USERS>";
                                // The utf-16 declaration is removed from each list XML so the
                                // fragment can be nested inside the wrapper element; each helper
                                // returns an empty string on failure, leaving an empty section.
                                sResultXML += GetUsers().Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", string.Empty);
                                sResultXML += "</USERS>";

                                break;

                            case "USERROLE":
                                sResultXML += "<USERROLE>";
                                sResultXML += GetUserRoles().Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", string.Empty);
                                sResultXML += "</USERROLE>";

                                break;

                            case "DISTALGO":
                                sResultXML += "<DISTALGO>";
                                sResultXML += GetDistriAlgo().Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", string.Empty);
                                sResultXML += "</DISTALGO>";

                                break;

                            case "ACTIONTYPES":
                                // The optional TYPE attribute is trimmed and passed on as the
                                // action type filter, with an empty string when the attribute is
                                // absent.
                                sActionType = oInfoNode.Attributes["TYPE"] != null ? oInfoNode.Attributes["TYPE"].Value.Trim() : string.Empty;
                                sResultXML += "<ACTIONTYPES>";
                                sResultXML += GetActionTypes(sActionType).Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", string.Empty);
                                sResultXML += "</ACTIONTYPES>";

                                break;

                            case "PROFILES":
                                sActionType = oInfoNode.Attributes["TYPE"] != null ? oInfoNode.Attributes["TYPE"].Value.Trim() : string.Empty;
                                sResultXML += "<PROFILES>";
                                sResultXML += GetProfileList(sActionType).Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", string.Empty);
                                sResultXML += "</PROFILES>";

                                break;

                            case "TABLES":
                                sResultXML += "<TABLES>";
                                sResultXML += GetTableList().Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", string.Empty);
                                sResultXML += "</TABLES>";

                                break;

                            case "STATUSVALUES":
                                // STATUSVALUES and RESULTVALUES both call the GetStatusValues web
                                // method, each with its own optional table key attribute, and that
                                // method checks the token again.
                                sTableItemKey = oInfoNode.Attributes["STATUSTABLEKEY"] != null ? oInfoNode.Attributes["STATUSTABLEKEY"].Value.Trim() : string.Empty;
                                sResultXML += "<STATUSVALUES>";
                                sResultXML += GetStatusValues(sToken, sTableItemKey).Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", string.Empty);
                                sResultXML += "</STATUSVALUES>";

                                break;

                            case "RESULTVALUES":
                                sTableItemKey = oInfoNode.Attributes["RESULTTABLEKEY"] != null ? oInfoNode.Attributes["RESULTTABLEKEY"].Value.Trim() : string.Empty;
                                sResultXML += "<RESULTVALUES>";
                                sResultXML += GetStatusValues(sToken, sTableItemKey).Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", string.Empty);
                                sResultXML += "</RESULTVALUES>";

                                break;

                            case "TEMPLATES":
                                sResultXML += "<TEMPLATES>";
                                sResultXML += GetTemplates().Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", string.Empty);
                                sResultXML += "</TEMPLATES>";

                                break;

                            case "HTMLTEMPLATES":
                                sResultXML += "<HTMLTEMPLATES>";
                                sResultXML += GetHTMLTemplates().Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", string.Empty);
                                sResultXML += "</HTMLTEMPLATES>";

                                break;

                            case "XMLSCHEMA":
                                sResultXML += "<XMLSCHEMA>";
                                sResultXML += GetXSDSchemaTemplates().Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", string.Empty);
                                sResultXML += "</XMLSCHEMA>";

                                break;

                            case "CHECKLIST":
                                sResultXML += "<CHECKLIST>";
                                sResultXML += GetCheckLists().Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", string.Empty);
                                sResultXML += "</CHECKLIST>";

                                break;
                        }
                    }

                    // The PROPERTY_INFO wrapper is added only when at least one section was
                    // produced, so a request with only unknown names returns an empty string.
                    if (sResultXML.Length > 0)
                    {
                        sResultXML = "<PROPERTY_INFO>" + sResultXML + "</PROPERTY_INFO>";
                    }
                }


            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }


            return sResultXML;
        }

        private string GetCheckLists()
        {
            string sAllCheckListData = string.Empty;

            try
            {
                // Checklists are listed sorted by SUBJECT1, and the TEXT1 column, when present, is
                // dropped before the table is serialized.
                DataTable table = QuanoBexGlobal.GetListDataAsTable(DornenoApplication, "CHECKLIST", "SUBJECT1");
                if (table != null && table.Columns.Contains("TEXT1"))
                {
                    table.Columns.Remove("TEXT1");
                }
                sAllCheckListData = QuanoBexGlobal.DataTableToXml(table);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sAllCheckListData;
        }

        private string GetUserRoles()
        {
            string sUserRolesData = string.Empty;
            try
            {
                // User roles come from the USERROLES list provider sorted by SUBJECT1; the
                // remaining provider arguments are empty strings.
                sUserRolesData = QuanoBexGlobal.DataTableToXml(DornenoListProvider.CreateListProvider("USERROLES", DornenoApplication, "SUBJECT1", "", "", "").GetData());
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }


            return sUserRolesData;
        }

        private string GetDistriAlgo()
        {
            string sDistribAlgoData = string.Empty;

            try
            {
                // This and the following list helpers use a designer with an empty item key, since
                // the lists they read do not depend on a workflow; a null designer throws and is
                // traced as an empty result.
                sDistribAlgoData = QuanoBexGlobal.DataTableToXml(GetWorkflowDesigner(string.Empty).GetDistribution());
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }


            return sDistribAlgoData;
        }

        private string GetUsers()
        {
            string sAllUserData = string.Empty;

            try
            {
                sAllUserData = QuanoBexGlobal.DataTableToXml(GetWorkflowDesigner(string.Empty).GetUsers());
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }


            return sAllUserData;
        }

        private string GetActionTypes(string sWorkflowType)
        {
            string sActionTypeData = string.Empty;

            try
            {
                // The workflow type is passed through to the designer as the filter for the action
                // types returned.
                sActionTypeData = QuanoBexGlobal.DataTableToXml(GetWorkflowDesigner(string.Empty).GetActionTypes(sWorkflowType));               
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }


            return sActionTypeData;
        }

        private string GetTableList()
        {
            string sTableData = string.Empty;

            try
            {
                sTableData = QuanoBexGlobal.DataTableToXml(GetWorkflowDesigner(string.Empty).GetTableList());
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sTableData;
        }

        private string GetProfileList(string sProfileType)
        {
            string sProfileData = string.Empty;

            try
            {
                // The profile type comes from the TYPE attribute of the PROFILES request node.
                sProfileData = QuanoBexGlobal.DataTableToXml(GetWorkflowDesigner(string.Empty).GetProfileList(sProfileType));               
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sProfileData;
        }

        [WebMethod]
        public string[] ImportWorkflow(string sToken, string sFilePath)
        {
            string[] asWorkflowInfo = null;
            string sImportOutcome = string.Empty;

            try
            {
                if (!InitAndAuthorizeApp(sToken))
                {
                    return null;
                }

                // The imported workflow object is created without a key; its ItemKey and
                // WorkflowType are read only after a successful import.
                GaltaNiaWorkFlow l_WFItem = new GaltaNiaWorkFlow();
                l_WFItem.Application = DornenoApplication;

                // The client path is resolved against the common folder and rejected with null
                // unless the resolved path stays inside it.
                sFilePath = DornenoGlobal.AssemblePath(DornenoApplication.Config.CommonPath, sFilePath);
                if (!IsPathInCommonFolder(sFilePath))
                {
                    return null;
                }

                sImportOutcome = l_WFItem.ImportWorkflow(sFilePath);
                // Only the exact, case-sensitive outcome IMPORT_SUCCESS yields key and type and
                // sets default admin rights; any other outcome is returned alone in a one-slot
                // array for the client to interpret.
                if (string.Compare(sImportOutcome, "IMPORT_SUCCESS") == 0)
                {
                    asWorkflowInfo = new string[2];
                    asWorkflowInfo[0] = l_WFItem.ItemKey;                  // Setting as first member
                    asWorkflowInfo[1] = l_WFItem.WorkflowType;             // Add type as second member
                    DornenoApplication.ItemAdminLevel.SetDefaultAdminLevelRights(l_WFItem.ItemKey);
                }
                else
                {
                    asWorkflowInfo = new string[1];
                    asWorkflowInfo[0] = sImportOutcome;                  // Setting error code as first member
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return asWorkflowInfo;
        }

        /// <summary>
        ///  Export workflow to the common path and return the encoded export file name and a verification hash
        /// </summary>
        [WebMethod]
        public string[] ExportWorkflow(string sToken, string sWorkflowKey, string sFileName, string sExportFileName)
        {
            string sFilePath = string.Empty;

            // Two slots that stay null when authorization fails, either input is blank, or the
            // path leaves the common folder.
            string[] asFileName = new string[2];
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    if (sWorkflowKey.Trim().Length > 0 && sFileName.Trim().Length > 0)
                    {
                        GaltaNiaWorkFlow GaltaNiaWorkFlow = new GaltaNiaWorkFlow(sWorkflowKey, DornenoApplication);

                        // The file name is shortened first and then resolved under the common
                        // folder; the folder check runs on that final path.
                        sFileName = DornenoGlobal.TruncateLongFileName(sFileName);
                        sFilePath = DornenoGlobal.AssemblePath(DornenoApplication.Config.CommonPath, sFileName);
                        if (!IsPathInCommonFolder(sFilePath))
                        {
                            return asFileName;
                        }

                        if (!GaltaNiaWorkFlow.ExportWorkflow(sFilePath))
                        {
                            sFilePath = string.Empty;
                        }

                        // Slot 0 is the URL-encoded export name with illegal directory characters
                        // removed and ".xml" added; slot 1 hashes workflow key, token and user key
                        // in that order, so any check must hash the same values in the same order.
                        asFileName[0] = DornenoGlobal.UrlEncode(DornenoGlobal.StripIlligalDirChars(sExportFileName) + ".xml");
                        asFileName[1] = DornenoGlobal.MD5(sWorkflowKey + sToken + DornenoApplication.User.UserItemKey);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return asFileName;
        }

        [WebMethod]
        public void ClearStatusValues(string sToken, string sWorkflowKey)
        {
            // Status values map to the TITLE field name, which selects ClearAllStatusKeys in the
            // shared helper.
            ClearTableKeysForField(sToken, sWorkflowKey, "TITLE");
        }

        [WebMethod]
        public void ClearResultValues(string sToken, string sWorkflowKey)
        {
            // Result values map to DEPARTMENT; any field name other than TITLE selects
            // ClearAllResultKeys.
            ClearTableKeysForField(sToken, sWorkflowKey, "DEPARTMENT");
        }

        private void ClearTableKeysForField(string sToken, string sWorkflowKey, string sFieldName)
        {
            try
            {

                if (InitAndAuthorizeApp(sToken))
                {
                    // Null or empty workflow keys do nothing, and no result or error is reported
                    // to the caller either way.
                    if (sWorkflowKey != null && sWorkflowKey.Length > 0)
                    {
                        IDornenoWorkflowDesigner l_WFDesigner = GetWorkflowDesigner(sWorkflowKey);
                        if (string.Compare(sFieldName, "TITLE") == 0)
                        {
                            l_WFDesigner.ClearAllStatusKeys();
                        }
                        else
                        {
                            l_WFDesigner.ClearAllResultKeys();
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
        /// Also called internally by GetPropertyInfo for both status and result sections; empty
        /// string means failed authorization, no tables or a traced exception.
        /// </summary>
        [WebMethod]
        public string GetStatusValues(string sToken, string sTableKey)
        {
            string sStatusValues = string.Empty;

            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    GaltaNiaTable oItemTable = new GaltaNiaTable();

                    oItemTable.Application = DornenoApplication;

                    DataSet dsStatus = new DataSet();

                    dsStatus = oItemTable.GetTableValuesWithKey(sTableKey);

                    if (dsStatus.Tables.Count > 0)
                    {
                        // A Copy of the first table is serialized rather than the table held by
                        // the returned dataset.
                        sStatusValues = QuanoBexGlobal.DataTableToXml(dsStatus.Tables[0].Copy());
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }


            return sStatusValues;
        }

        private string GetTemplates()
        {
            string sTemplateDataTable = string.Empty;
            try
            {
                // Template files are selected by a pipe-separated extension list; the helper
                // receives all three extensions in one string.
                sTemplateDataTable = QuanoBexGlobal.DataTableToXml(QuanoBexGlobal.GetTemplatesByExtension(DornenoApplication, ".RTF|.OTT|.DOTX"));
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }


            return sTemplateDataTable;
        }

        private string GetHTMLTemplates()
        {
            string sHTMLTemplateDataTable = string.Empty;
            try
            {
                DornenoListProvider oListProvider = DornenoListProvider.CreateListProvider("HTMLTEMPLATES", DornenoApplication);
                oListProvider.SortField = "TEXT1";
                DataTable oAllTemplatesDataTable = new DataTable("HTMLTEMPLATES");
                oAllTemplatesDataTable = oListProvider.GetData();
                sHTMLTemplateDataTable = QuanoBexGlobal.DataTableToXml(oAllTemplatesDataTable);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }


            return sHTMLTemplateDataTable;
        }

        [WebMethod]
        public string GetItemProfileFields(string sToken, string sItemProfileKey)
        {
            string sAllItemProfileFields = string.Empty;

            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    // The provider key joins the item profile key and the user language with
                    // pipes, and fields are sorted by FORM_SEQUENCE.
                    DornenoListProvider oListProvider = DornenoListProvider.CreateListProvider("ITEMFIELDS|" + sItemProfileKey + "|" + this.m_App.User.Language, this.m_App);
                    oListProvider.SortField = "FORM_SEQUENCE";
                    DataTable oItemProfileFieldsDataTable = new DataTable("ITEMPROFILEFIELDS");
                    oItemProfileFieldsDataTable = oListProvider.GetData();
                    sAllItemProfileFields = QuanoBexGlobal.DataTableToXml(oItemProfileFieldsDataTable);
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }


            return sAllItemProfileFields;
        }

        [WebMethod]
        public string GetWorkflows(string sToken, string sItemKey, bool bIncludeStatusBasedOnly)
        {
            string sWorkflowDataTable = string.Empty;
            string sItemType = string.Empty;
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    // The item type of sItemKey selects which workflows are listed, via the
                    // provider key built from it.
                    sItemType = DornenoApplication.Item.GetItemType2(sItemKey);
                    DornenoListProvider oListProvider = DornenoListProvider.CreateListProvider("WORKFLOW|" + sItemType, DornenoApplication);
                    oListProvider.SortField = "SUBJECT1";
                    // When requested, only workflows whose DEPARTMENT is filled are returned.
                    if (bIncludeStatusBasedOnly)
                    {
                        oListProvider.Filter.AddFilter("DEPARTMENT", "IS NOT NULL");
                    }
                    DataTable oWorkflowDataTable = new DataTable("WORKFLOWS");
                    oWorkflowDataTable = oListProvider.GetData();
                    sWorkflowDataTable = QuanoBexGlobal.DataTableToXml(oWorkflowDataTable);
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }


            return sWorkflowDataTable;
        }

        private string GetXSDSchemaTemplates()
        {
            string sXmlSchemaTemplateDataTable = string.Empty;
            try
            {
                // XSD schema templates are listed sorted by TEXT1 and serialized unchanged.
                DataTable result = QuanoBexGlobal.GetListDataAsTable(DornenoApplication,"XSDSCHEMATEMPLATE", "TEXT1");
                sXmlSchemaTemplateDataTable = QuanoBexGlobal.DataTableToXml(result);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }


            return sXmlSchemaTemplateDataTable;
        }

        [WebMethod]
        public string GetActionCodeData(string sToken, string sActionCode)
        {
            string sActionCodeData = string.Empty;

            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    GaltaNiaGeneral oActionCode = new GaltaNiaGeneral(sActionCode, DornenoApplication);
                    if (oActionCode != null)
                    {
                        // NUM1 is parsed as a number; iDays comes from ConvertNullToInt32 of it,
                        // and the part left after subtracting iDays is counted in units of 0.04 as
                        // hours, so a remainder of 0.12 gives 3.
                        double fNum1 = DornenoGlobal.ConvertStrToNum(DornenoGlobal.ConvertNullAndTrim(oActionCode.ItemDataRow["NUM1"]));
                        int iDays = DornenoGlobal.ConvertNullToInt32(fNum1);
                        int iHours = DornenoGlobal.ConvertNullToInt32((fNum1 - iDays) / 0.04);
                        // Days are converted back at 24 * 0.04 per day and hours at 0.04 per hour.
                        // Example: 2 days and 3 hours gives 2 * 24 * 0.04 + 3 * 0.04 = 2.04, then "|"
                        // and BOL2.
                        sActionCodeData = DornenoGlobal.ConvertNumToStr(iDays * 24 * 0.04 + iHours * 0.04) + "|" + oActionCode.ItemDataRow["BOL2"];
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }


            return sActionCodeData;
        }

        [WebMethod]
        public string GetActiveWorkflowKey(string sToken, string sWFItemKey)
        {
            // Starts as the incoming key, so it is returned unchanged on failed authorization, a
            // traced exception, or a workflow that is missing or not deleted.
            string sActiveWorkflowKey = sWFItemKey;

            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    GaltaNiaWorkFlow actualWorkflowItem;

                    // Built on QuanoBexGlobal.Application rather than DornenoApplication; only an
                    // existing workflow marked deleted is asked for its active replacement key.
                    actualWorkflowItem = new GaltaNiaWorkFlow(sWFItemKey, QuanoBexGlobal.Application);
                    if (actualWorkflowItem.Exists == true && actualWorkflowItem.IsWorkflowDeleted == true)
                    {
                        sActiveWorkflowKey = actualWorkflowItem.GetActiveWorkflowKey(sWFItemKey);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sActiveWorkflowKey;
        }
        #endregion

        #region Private

        /// <summary>
        /// Both paths are made absolute and compared case-insensitively as prefixes; an empty
        /// common path falls back to the current directory.
        /// </summary>
        private bool IsPathInCommonFolder(string sFullPath)
        {
            string sBase = DornenoApplication.Config.CommonPath;
            string sBaseFull = Path.GetFullPath(string.IsNullOrEmpty(sBase) ? "." : sBase);
            // The trailing separator keeps a sibling folder from matching: with base C:\Common,
            // the path C:\Common2\a.xml fails because C:\Common\ is not its prefix.
            if (!sBaseFull.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                sBaseFull += Path.DirectorySeparatorChar;
            }
            string sTargetFull = Path.GetFullPath(sFullPath);
            return sTargetFull.StartsWith(sBaseFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Each call creates a new designer instance bound to the current application and item key;
        /// on failure it traces and returns null, so callers then throw inside their own try
        /// blocks.
        /// </summary>
        private IDornenoWorkflowDesigner GetWorkflowDesigner(string sItemKey)
        {
            try
            {
                IDornenoWorkflowDesigner l_WorkflowDesigner = DornenoObjectManager.InstantiatePluggableObject(typeof(IDornenoWorkflowDesigner)) as IDornenoWorkflowDesigner;
                l_WorkflowDesigner.Application = DornenoApplication;
                l_WorkflowDesigner.ItemKey = sItemKey;
                return l_WorkflowDesigner;
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return null;
        }

        #endregion
    }
}

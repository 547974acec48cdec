using System;
using System.Data;
using System.Text;
using System.Diagnostics;
using System.Xml;
using System.Web.Services;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;

namespace Dorneno.QuanoBex.WebServices
{
    /// <summary>
    /// This class contains web methods related to the Validationset form page.
    /// </summary>
    [System.Web.Services.WebService(Namespace = "http://www.vendor.example/QuanoBex/WebServices")]
    [System.Web.Services.WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    public class ValidationSetFormService : System.Web.Services.WebService
    {
        private App m_App;
        private IGaltaNiaValidationSet m_diValidationSet;
        private bool m_bSkipInitAndAuthorize;

        #region ASPNET related code.

        /// <summary>
        /// Creates a new Instance of <see cref="ValidationSetFormService"/>
        /// </summary>
        public ValidationSetFormService()
        {
        }

        /// <summary>
        /// Creates a new Instance of <see cref="ValidationSetFormService"/>
        /// </summary>
        public ValidationSetFormService(App app)
        {
            m_App = app;
            m_bSkipInitAndAuthorize = true;
        }

        #endregion

        /// <summary>
        /// Gets a token which can be used to authenticate a user with instead of keeping the password in memory.
        /// </summary>
        /// <returns></returns>
        [WebMethod()]
        public string GetToken()
        {
            return QuanoBexGlobal.GetTokenFromIP(DornenoGlobal.GetRemoteIP(Context));
        }

        private bool InitAndAuthorizeApp(string sToken)
        {
            // Only the App-injecting constructor sets the skip flag, and it applies only when no
            // token is passed; any non-null token still goes through full authorization, and so
            // does the parameterless constructor.
            if (m_bSkipInitAndAuthorize && m_App != null && (sToken == null))
                return true; // You will come here if you want to execute this web service method 
            // before deployment of the Web method i.e. from the unit test cases. 

            return QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context);
        }

        /// <summary>
        /// This method gets details of General tab.
        /// </summary>
        /// <param name="sToken"></param>
        /// <param name="sValidationSetItemKey"></param>
        /// <returns></returns>
        [WebMethod()]
        public object[] GetValidationSetGeneralInfo(string sToken, string sValidationSetItemKey)
        {
            object[] oData = new object[2];
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    // The item comes from the expiring cache, so a key that is absent or not a
                    // validation set leaves a null here and the next line throws; the caught
                    // exception returns the array with empty slots.
                    m_diValidationSet = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sValidationSetItemKey, m_App, null) as IGaltaNiaValidationSet;
                    DataTable dtValidationSet = m_diValidationSet.ItemDataRow.Table;

                    oData[0] = QuanoBexGlobal.DataTableToXml(dtValidationSet);

                    // Generate system validation types.
                    DataTable dtValidationTypes = QuanoBexGlobal.GetValidationTypesAsTable();

                    StringBuilder sbValidationTypes = new StringBuilder();
                    foreach (DataRow drValidationType in dtValidationTypes.Rows)
                    {
                        // Types are joined as "key:label" with pipes, e.g. two rows give
                        // "A:Alpha|B:Beta".
                        if (sbValidationTypes.Length > 0)
                            sbValidationTypes.Append('|');

                        sbValidationTypes.Append(drValidationType[0] + ":" + drValidationType[1]);
                    }

                    oData[1] = DornenoGlobal.ConvertNullAndTrim(sbValidationTypes);
                }
            }
            catch (Exception ex) { Trace.WriteLine(ex); }

            return oData;
        }

        /// <summary>
        /// Gets the name and the fields of the given profile.
        /// </summary>
        /// <param name="sToken">Client Token</param>
        /// <param name="sProfileKey">Profile key.</param>
        /// <returns>Array with the profile name and the XML of the profile fields.</returns>
        [WebMethod()]
        public string[] GetProfileNameAndFields(string sToken, string sProfileKey)
        {
            // Both slots start empty so callers get two strings even when the key is empty or
            // authorization fails.
            string[] sProfileData = new string[2] { string.Empty, string.Empty };
            try
            {
                if (!string.IsNullOrEmpty(sProfileKey) && InitAndAuthorizeApp(sToken))
                {
                    DornenoProfile profile = new DornenoProfile(m_App, sProfileKey, DornenoProfile.ProfileType.MAIN);
                    sProfileData[0] = profile.ProfileName;
                    // The token is passed on; since this call repeats authorization, the same
                    // token must still be valid.
                    sProfileData[1] = GetProfileFields(sToken, sProfileKey);
                }
            }
            catch (Exception ex) { Trace.WriteLine(ex); }

            return sProfileData;
        }

        /// <summary>
        /// Gets the list of validationsets based on the booktype.
        /// </summary>
        /// <param name="sToken">Client Token</param>
        /// <param name="sBookType">Booktype.</param>
        /// <returns>XML string.</returns>
        [WebMethod()]
        public string GetValidationSetsUsingType(string sToken, string sBookType)
        {
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("SELECT ITEM_KEY, TEXT1, ITEMTYPE_KEY2 FROM ITEM WHERE IT_PARENT_KEY='VALIDATIONSETS' AND ITEMTYPE_KEY2=" +
                        m_App.DataConn.SqlEncode(sBookType) + "AND ITEM_DELETED IS NULL");
                    DataSet dsValidationSetsForType = new DataSet();
                    m_App.DataConn.SqlQuery(sb.ToString(), dsValidationSetsForType,
                        "VALIDATIONSETS", Index.IX_ITEM_ITEMTYPE2);

                    // If no table came back, an empty string is returned rather than XML.
                    if ((dsValidationSetsForType != null) && (dsValidationSetsForType.Tables != null) && (dsValidationSetsForType.Tables.Count > 0))
                    {
                        DataTable dtValidationSets = dsValidationSetsForType.Tables[0];
                        DataRow drValidationSet = dtValidationSets.NewRow();

                        drValidationSet["ITEM_KEY"] = string.Empty;
                        drValidationSet["TEXT1"] = Resources.LoadString("NONE");
                        drValidationSet["ITEMTYPE_KEY2"] = string.Empty;

                        // A "none" entry with empty key is placed first so the client can choose
                        // no validation set.
                        dtValidationSets.Rows.InsertAt(drValidationSet, 0);
                        return QuanoBexGlobal.DataTableToXml(dtValidationSets);
                    }
                }
            }
            catch (Exception ex) { Trace.WriteLine(ex); }

            return string.Empty;
        }

        /// <summary>
        /// This method will commit changes of Validationset form page.
        /// </summary>
        /// <param name="sToken"></param>
        /// <param name="sItemKey"></param>
        /// <param name="sXML"></param>
        /// <returns></returns>
        [WebMethod()]
        public bool SaveValidationSetData(string sToken, string sItemKey, string sXML)
        {
            bool bSaveDone = false;
            bool bDataChanged = false;

            try
            {
                if (!InitAndAuthorizeApp(sToken))
                    return bSaveDone;

                XmlDocument xmDoc = DornenoGlobal.CreateXmlDocument(sXML, true, true);
                if (xmDoc == null)
                {
                    Trace.WriteLine("SaveValidationSetData: XML is null.");
                    return false;
                }

                m_diValidationSet = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_App) as IGaltaNiaValidationSet;

                // Only MAIN and RULES tabs, compared case-insensitively, are handled; other
                // children of the root are ignored.
                foreach (XmlNode xnTab in xmDoc.ChildNodes[0].ChildNodes)
                {
                    switch (xnTab.Name.ToUpper())
                    {
                        case "MAIN":
                            bDataChanged |= SaveValidationSetGeneralInfo(xnTab);
                            break;
                        case "RULES":
                            bDataChanged |= SaveValidationSetRulesInfo(xnTab);
                            break;
                    }
                }

                // Commit the changes made to item and notify to the client about the changes.
                if (bDataChanged)
                {
                    m_App.Audit.Data.StartAuditTransaction(sItemKey, "ITEM");

                    m_diValidationSet.Commit();

                    m_App.Audit.Data.CommitAuditTransaction();
                    bSaveDone = true;
                }
            }
            catch (Exception exp)
            {
                Trace.WriteLine(exp);
            }

            return bSaveDone;
        }

        /// <summary>
        /// This method is used to create a new Validationset.
        /// </summary>
        /// <param name="sToken"></param>
        /// <param name="sValidationSetName"></param>
        /// <returns></returns>
        [WebMethod()]
        public string NewValidationSet(string sToken, string sValidationSetType, string sValidationSetName)
        {
            string sItemKey = string.Empty;

            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    // An empty name falls back to a localized default.
                    if (string.IsNullOrEmpty(sValidationSetName))
                    {
                        sValidationSetName = Resources.LoadString("NEW_VALIDATIONSET");
                    }

                    m_App.Audit.Data.StartAuditTransaction("NEWVALIDATIONSET", "ITEM");

                    sItemKey = NewValidationSet(sValidationSetType, sValidationSetName);

                    // The audit transaction starts before a key exists and gets the key
                    // afterwards.
                    m_App.Audit.Data.SetTransactionItemKey(sItemKey);
                    m_App.Audit.Data.CommitAuditTransaction();
                }
            }
            catch (Exception exp)
            {
                Trace.WriteLine(exp);
            }

            return sItemKey;
        }

        private string NewValidationSet(string sValidationSetType, string sValidationSetName)
        {
            try
            {
                // Create an item form Item Manager.
                IGaltaNia idiValidationSet = m_App.Item.CreateItem("VALIDATIONSETS", "VALIDATIONSET");

                // Fill Item table with all the initial required values.
                idiValidationSet.ItemDataRow["TEXT1"] = sValidationSetName;
                idiValidationSet.ItemDataRow["ITEMTYPE_KEY2"] = sValidationSetType;
                // Creation time uses local server time.
                idiValidationSet.ItemDataRow["ITEM_CREATED"] = DateTime.Now;

                // Return the Item key of newly created item.
                // As this method is going to be used by the NewValidationSet web service
                // which will be invoked by the web client end hence it makes sense 
                // to commit the changes before quitting.
                idiValidationSet.Commit();

                return idiValidationSet.ItemKey;
            }
            catch (Exception exp)
            {
                Trace.WriteLine(exp);
                throw;
            }

            return string.Empty;
        }

        /// <summary>
        /// Deletes the validationset.
        /// </summary>
        /// <param name="sToken">Client Token</param>
        /// <param name="sValidationSetKey">ValidationSetKey</param>
        /// <returns>true if Validationset is deleted else false.</returns>
        [WebMethod()]
        public bool DeleteValidationSet(string sToken, string sValidationSetKey)
        {
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    m_App.Audit.Data.StartAuditTransaction(sValidationSetKey, "ITEM");

                    // Application is set again after construction before deleting.
                    GaltaNiaValidationSet dvsValidationSet = new GaltaNiaValidationSet(sValidationSetKey, m_App);
                    dvsValidationSet.Application = m_App;
                    dvsValidationSet.DeleteItem();

                    m_App.Audit.Data.CommitAuditTransaction();

                    return true;
                }
            }
            catch (Exception exp)
            {
                Trace.WriteLine(exp);
            }

            return false;
        }

        private bool SaveValidationSetGeneralInfo(XmlNode xmNode)
        {
            try
            {
                // A missing changed attribute throws and is caught, so the tab counts as
                // unchanged.
                if (xmNode.Attributes["changed"].Value == "1")
                {
                    foreach (XmlNode xmField in xmNode.ChildNodes)
                    {
                        switch (xmField.Name)
                        {
                            case "VALIDATIONSETNAME":
                                m_diValidationSet.Name = xmField.InnerText;
                                break;
                            case "VALIDATIONSETDESCRIPTION":
                                m_diValidationSet.Description = xmField.InnerText;
                                break;
                        }
                    }

                    return true;
                }
            }
            catch (Exception exp)
            {
                Trace.WriteLine(exp);
            }

            return false;
        }

        /// <summary>
        /// This method will create a new Validationset without creating UI. This Validationset created using this web service will have admin container applied to it.
        /// </summary>
        /// <param name="sToken"> Token for WebMethod</param>
        /// <param name="sValidationSetName"> Name of Validationset</param>
        /// <param name="sItemType"> Item Type of the Item</param>
        /// <param name="sAdminContainerId"> Id of Admin Container</param>
        /// <returns>Empty String If not Successful</returns>
        [WebMethod()]
        public string NewValidationSetWithAdminContainer(string sToken, string sValidationSetType, string sValidationSetName, string sItemType, string sAdminContainerId)
        {
            try
            {
                if (!InitAndAuthorizeApp(sToken))
                    return string.Empty;

                // If creation fails, nothing is sent to the admin-container service.
                string sItemKey = this.NewValidationSet(sToken, sValidationSetType, sValidationSetName);
                if (string.IsNullOrEmpty(sItemKey))
                    return string.Empty;
                ListDataService lds = new ListDataService();
                lds.AddItemsToAdminContainer(sToken, sAdminContainerId, "<root><item key=\"" + sItemKey + "\"/></root>", sItemType);
                return sItemKey;
            }
            catch (Exception exp)
            {
                Trace.WriteLine(exp);
                return string.Empty;
            }
        }

        /// <summary>
        /// This method will return a list of Validationsets.This web method should only be called from Admin 
        /// container popups
        /// </summary>
        /// <param name="sToken"></param>
        /// <returns></returns>
        [WebMethod()]
        public object[] GetDataForNewValidationSet(string sToken)
        {
            // Null is returned on failed authorization; on a later exception the array may be
            // partly filled.
            object[] oData = null;
            try
            {
                if (!InitAndAuthorizeApp(sToken))
                    return null;

                oData = new object[2];
                ListDataService lds = new ListDataService();
                oData[0] = lds.GetAdminContainers(sToken, "VALIDATIONSETS");

                // Generate system validation types.
                DataTable dtValidationTypes = QuanoBexGlobal.GetValidationTypesAsTable();
                oData[1] = QuanoBexGlobal.DataTableToXml(dtValidationTypes);
            }
            catch (Exception exp)
            {
                Trace.WriteLine(exp);
            }
            return oData;
        }

        /// <summary>
        /// This method will save the data to Validationset's Rules tab.
        /// </summary>
        /// <param name="xnTab"> Rules tab Node.</param>
        /// <returns> returns true if operation was sucessful.</returns>
        public bool SaveValidationSetRulesInfo(XmlNode xnTab)
        {
            bool bSaveDone = false;
            try
            {
                // One rule object is reused for every row; InitItemFromListRowNode loads each row
                // into it before its fields are applied.
                GaltaNiaRule idi = new GaltaNiaRule();
                idi.Application = m_App;
                // A missing Language attribute throws here and the whole rules save returns false.
                string sValidationSetLanguage = DornenoGlobal.ConvertNullAndTrim(xnTab.Attributes["Language"].Value);

                // Delete all rules from database which were flagged as deleted.
                QuanoBexGlobal.DeleteItems(xnTab, "RULES", idi);

                // The path starts with //, so it selects RULES rows anywhere in the document, not
                // only under this tab node; rows with RowState -1 were deleted above and are
                // skipped here.
                XmlNodeList xmlRows = xnTab.SelectNodes("//RULES/ROW[RowState != -1]");
                // Sequences are renumbered from 1 in document order, so rows without an
                // IT_SEQUENCE node leave no gaps; for three rows the result is 1, 2, 3.
                int iDeleted = ReArrangeSequence(xmlRows);
                    
                // Save all the updated and new rows to database.
                foreach (XmlNode xnRow in xmlRows)
                {
                    if (QuanoBexGlobal.InitItemFromListRowNode(idi, xnRow, m_diValidationSet.ItemKey, "RULE") == true) 
                    {
                        string sXmlFieldName = string.Empty;
                        string sGroupOperator = string.Empty;
                        string sConditionXml = string.Empty;
                        object objInittial = null;

                        bool bDataChanged = false;

                        foreach (XmlNode xnRuleData in xnRow.ChildNodes)
                        {
                            sXmlFieldName = xnRuleData.Name.ToUpper();

                            // Key, row-state, condition and highlighted-field nodes are
                            // pipe-delimited so that a partial name such as KEY cannot match;
                            // these nodes are never written as plain columns.
                            if (!"|ITEM_KEY|ROWSTATE|CONDITION|HIGHLIGHTEDFIELDS|".Contains("|" + sXmlFieldName + "|"))
                            {
                                // A value of UNINITIALIZED, compared case-insensitively, means the
                                // client never filled that field, so it is left untouched and does
                                // not count as a change.
                                if (string.Compare(xnRuleData.InnerText, "UNINITIALIZED", true) != 0)
                                {
                                    bDataChanged = true;

                                    if (sXmlFieldName == "TEXT1")
                                    {
                                        // Get system typeversion of the value.
                                        objInittial = DornenoGlobal.Parse(sXmlFieldName, xnRuleData.InnerText);

                                        // Set name for the rule item.
                                        idi.SetDescription(DornenoGlobal.ConvertNullAndTrim(objInittial),
                                            sValidationSetLanguage);
                                    }
                                    else
                                    {
                                        DornenoGlobal.TextValueToDataColumn(sXmlFieldName, xnRuleData.InnerText,
                                            idi.ItemDataRow);
                                    }
                                }
                            }
                            else
                            {
                                if (string.Compare(sXmlFieldName, "CONDITION", true) == 0)
                                {
                                    // Resolve the group operator.
                                    sGroupOperator = DornenoGlobal.GetAttributeValueFromNode(xnRuleData, "composite", "AND");

                                    // The composite operator falls back to AND when the condition
                                    // node has no composite attribute.
                                    sConditionXml = "<condition composite='" + sGroupOperator + "'>";
                                    sConditionXml += xnRuleData.InnerXml;
                                    sConditionXml += "</condition>";
                                }
                                else if (string.Compare(sXmlFieldName, "HIGHLIGHTEDFIELDS", true) == 0)                                {
                                    // Highlighted fields are appended after the condition block,
                                    // so a row carrying both stores them together in one ITEM_DATA
                                    // string; if highlighted fields come first, a following
                                    // CONDITION node replaces them.
                                    sConditionXml += "<highlightedfields>";
                                    sConditionXml += xnRuleData.InnerXml;
                                    sConditionXml += "</highlightedfields>";
                                }
                            }
                        }
                        /* Only save the XML in ITEM_DATA when the item was changed.
                         * the item is always saved, because the profile for instance 
                         * must always be committed.
                         */
                        if (sConditionXml.Length > 0)
                        {
                            idi.XmlData = sConditionXml;
                            bDataChanged = true;
                        }

                        if (bDataChanged && idi != null)
                        {
                            idi.Commit();
                        }
                    }
                }
                // The returned count is the number of renumbered rows, not of deleted ones; locks
                // are reset whenever at least one row was renumbered, and not when the list is
                // empty, which returns -1.
                if (iDeleted > 0)
                {
                    m_App.Lock.ResetLockData(m_diValidationSet.ItemKey, "RULE");
                }

                bSaveDone = true;
            }
            catch (Exception exp)
            {
                Trace.WriteLine(exp);
            }

            return bSaveDone;
        }

        private int ReArrangeSequence(XmlNodeList xnRows)
        {
            // -1 signals an empty or null list, 0 means rows exist but none has IT_SEQUENCE.
            int iresultCount = -1;
            try
            {
                // Call this method only when Rows count in XmlNodeList is 1 or more than 1.
                if (xnRows != null && xnRows.Count > 0)
                {
                    XmlNode xNSequence = null;
                    iresultCount = 0;
                    foreach (XmlNode node in xnRows)
                    {
                        xNSequence = node.SelectSingleNode("IT_SEQUENCE");
                        if (xNSequence != null)
                        {
                            iresultCount++;
                            xNSequence.InnerText = iresultCount.ToString();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Trace.WriteLine(exp);
            }

            return iresultCount;
        }

        /// <summary>
        /// Get list of profiles for given item type.
        /// </summary>
        /// <param name="sToken">Client Token</param>
        /// <param name="sValidationSetType">Item type for which list of profiles has to retrieved.</param>
        /// <returns>Dataset filled with profiles accessible to current user.</returns>
        [WebMethod()]
        public string GetItemProfiles(string sToken, string sValidationSetType)
        {
            string bookItemProfileXML = string.Empty;
            try
            {
                if (InitAndAuthorizeApp(sToken) && !string.IsNullOrEmpty(sValidationSetType))
                {
                    DataTable dtItemType = QuanoBexGlobal.AddDefaultProfile(QuanoBexGlobal.GetListDataAsTable(m_App, "ITEMPROFILES|" + sValidationSetType.ToUpper(), "PROFILE_NAME"), sValidationSetType);
                    // AcceptChanges turns rows marked deleted into removed rows, so they do not
                    // appear in the XML.
                    dtItemType.AcceptChanges(); // The table may has deleted data also so make the state of each to unchanged
                    bookItemProfileXML = QuanoBexGlobal.DataTableToXml(dtItemType);
                }
            }
            catch (Exception ex) { Trace.WriteLine(ex); }

            return bookItemProfileXML;
        }

        /// <summary>
        /// Gets the list of profile fields of given profile.
        /// </summary>
        /// <param name="sToken">Client Token</param>
        /// <param name="sProfileKey">ProfileKey.</param>
        /// <returns>Returns an Xml string with key_name and key_label combined by '#'.</returns>
        [WebMethod()]
        public string GetProfileFields(string sToken, string sProfileKey)
        {
            string sXmlProfileFields = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(sProfileKey) && InitAndAuthorizeApp(sToken))
                {
                    // This is the userlanguage that is to be used in the beginning, 
                    // later when the profile is selected then 
                    // the profile language is okay to use.
                    DataTable dtProfileFields = QuanoBexGlobal.GetListDataAsTable(m_App, "ITEMFIELDS|" + sProfileKey + "|" + QuanoBexGlobal.Application.User.Language + "|1", string.Empty);
                    if (dtProfileFields != null)
                        sXmlProfileFields = QuanoBexGlobal.DataTableToXml(dtProfileFields);
                }
            }
            catch (Exception ex) { Trace.Write(ex); }

            return sXmlProfileFields;
        }
    }
}

/*
 * Exposes checklist editing as script-callable web methods. A client first gets a token, and each
 * other method passes it to InitAndAuthorizeApp, which fills m_App and must succeed before any
 * data is touched. SaveChecklist sends the MAIN section of an XML package to SaveChecklistInfo and
 * the CHECKS section to SaveChecks. Both write into the shared m_diChecklist, which is then
 * committed under an audit transaction. SaveCheckSettings sets a single check's three flags
 * through the same UpdateCheckProperties used for CHECKSETTINGS rows. Failures are traced and
 * reported to the caller as empty, null or false results.
 */
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using System;
using System.Data;
using System.Diagnostics;
using System.Web;
using System.Web.Script.Services;
using System.Web.Services;
using System.Xml;
using Dorneno.EvdaBex;

namespace Dorneno.QuanoBex.WebServices
{
    [WebService(Namespace = "http://www.vendor.example/QuanoBex/WebServices")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ScriptService]
    public class ChecklistFormService : System.Web.Services.WebService
    {
        /// <summary>
        /// Filled by InitAndAuthorizeApp on each request; every method below reads it only after
        /// that call returned true.
        /// </summary>
        private App                 m_App;
        /// <summary>
        /// Checklist the current request works on; SaveChecklist sets it before SaveChecklistInfo
        /// and SaveChecks read it, so those helpers depend on being called from there.
        /// </summary>
        private IGaltaNiaChecklist m_diChecklist;

        [WebMethod]
        public string GetToken()
        {
            // The token is derived from the caller's remote IP and is what the other methods
            // expect as sToken.
            return QuanoBexGlobal.GetTokenFromIP(DornenoGlobal.GetRemoteIP(Context));
        }

        private bool InitAndAuthorizeApp(string sToken)
        {
            // m_App is passed by ref so the helper can create or replace it; a false result means
            // m_App must not be used.
            return QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context);
        }

        [WebMethod(Description = "Gets information about Checklist item as an array.")]
        public object[] GetChecklistInfo(string sToken, string sItemkey)
        {
            // Stays null when authorization fails or loading the checklist throws, so clients must
            // handle a null array.
            object[] arrInfo = null;
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    m_diChecklist = new GaltaNiaChecklist(sItemkey, m_App);
                    // Fixed layout: index 0 is the name, 1 the description, 2 the result of
                    // Locked().
                    arrInfo = new object[3];
                    arrInfo[0] = m_diChecklist.Name;
                    arrInfo[1] = m_diChecklist.Description;
                    arrInfo[2] = m_diChecklist.Locked();
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return arrInfo;
        }

        [WebMethod(Description = "Gets information about Checklist item as an array.")]
        public string GetCheckSettings(string sToken, string sItemkey)
        {
            string sXml = string.Empty;
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    // BOL2 to BOL4 are aliased to CHKOPTIONAL, CHKDEFAULT and CHKANSWER, the same
                    // IDs UpdateCheckProperties switches on. Only undeleted items of type CHECK
                    // match, so any other key yields an empty table.
                    string sql = "SELECT ITEM_KEY, BOL2 AS CHKOPTIONAL, BOL3 AS CHKDEFAULT, BOL4 AS CHKANSWER FROM ITEM WHERE ITEM_KEY = " +
                                m_App.DataConn.SqlEncode(sItemkey) + " AND ITEMTYPE_KEY='CHECK' AND ITEM_DELETED IS NULL";
                    var ds = new DataSet("ITEM");
                    m_App.DataConn.SqlQuery(sql, ds, "ITEM");
                    // sXml stays empty if the query filled no table.
                    if (ds.Tables.Count > 0)
                    {
                        sXml = QuanoBexGlobal.DataTableToXml(ds.Tables[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sXml;
        }

        [WebMethod]
        public string NewChecklist(string sToken)
        {
            string sItemKey = string.Empty;
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    // The audit transaction is opened before the item exists, so it starts under a
                    // placeholder name and is bound to the real key further down.
                    m_App.Audit.Data.StartAuditTransaction("NEWCHECKLIST", "ITEM");

                    m_diChecklist             = new GaltaNiaChecklist();
                    m_diChecklist.Application = m_App;
                    // sItemKey is taken only when NewItem succeeds; otherwise the method returns
                    // an empty key.
                    if (m_diChecklist.NewItem("CHECKLISTS", "CHECKLIST"))
                    {
                        sItemKey = m_diChecklist.ItemKey;
                    }

                    // The MARK column gets the localized default name before the first Commit.
                    m_diChecklist.ItemDataRow["MARK"] = Resources.LoadString("NEWCHECKLIST");
                    m_diChecklist.Commit();

                    // The key exists only after NewItem and Commit, so the audit transaction is
                    // tied to it here, just before the audit is committed.
                    m_App.Audit.Data.SetTransactionItemKey(m_diChecklist.ItemKey);
                    m_App.Audit.Data.CommitAuditTransaction();

                    // Default admin rights are set after the audit commit and use sItemKey, which
                    // is empty if NewItem returned false.
                    m_App.ItemAdminLevel.SetDefaultAdminLevelRights(sItemKey);
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sItemKey;
        }

        [WebMethod]
        public bool DeleteChecklist(string sToken, string sItemkey)
        {
            bool bResult = false;

            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    // The delete runs inside an audit transaction keyed by the item being removed.
                    m_App.Audit.Data.StartAuditTransaction(sItemkey, "ITEM");
                    m_diChecklist = new GaltaNiaChecklist(sItemkey, m_App);
                    m_diChecklist.DeleteItem();
                    bResult = true;
                    m_App.Audit.Data.CommitAuditTransaction();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return bResult;
        }

        [WebMethod]
        public bool SaveChecklist(string sToken, string sItemkey, string sXml)
        {
            bool bChanged  = false;
            bool bResult   = false;
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {

                    // A null document means the XML could not be built; the method then returns
                    // false without touching the checklist.
                    XmlDocument xdPackage = DornenoGlobal.CreateXmlDocument(sXml, true, true);

                    if (xdPackage == null)
                    {
                        Trace.WriteLine("SaveChecklist:XML is null.");
                        return bResult;
                    }

                    m_diChecklist                     = new GaltaNiaChecklist(sItemkey, m_App);
                    m_diChecklist.Application         = m_App;

                    // Only the children of the document's first node are read; MAIN and CHECKS are
                    // matched case-insensitively and any other element is ignored.
                    foreach (XmlNode xnChecklist in xdPackage.ChildNodes[0].ChildNodes)
                    {

                        switch (xnChecklist.Name.ToUpper())
                        {
                            case "MAIN":
                                // The save call sits on the left of the non-short-circuit |, so
                                // every section is processed, and bChanged stays true once any
                                // section reports a change.
                                bChanged = SaveChecklistInfo(xnChecklist) | bChanged;
                                break;
                            case "CHECKS":
                                bChanged = SaveChecks(xnChecklist) | bChanged;
                                break;
                        }
                    }

                    // Edits from SaveChecklistInfo reach the store only through this Commit, while
                    // SaveChecks has already committed its rows one by one, so those persist even
                    // when this block is skipped.
                    if (bChanged)
                    {
                        m_App.Audit.Data.StartAuditTransaction(sItemkey, "ITEM");
                        m_diChecklist.Commit();
                        m_App.Audit.Data.CommitAuditTransaction();
                        bResult = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return bResult;
        }

        [WebMethod]
        public bool SaveCheckSettings(string sToken, string sItemkey, string sXml)
        {
            bool bResult = false;  
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {

                    XmlDocument xdPackage = DornenoGlobal.CreateXmlDocument(sXml, true, true);

                    if (xdPackage == null)
                    {
                        Trace.WriteLine("SaveCheckSettings:XML is null.");
                        return bResult;
                    }

                    // Only the first node of the parsed document is handed on; its children carry
                    // the CHKID/VALUE pairs.
                    bResult = SaveCheckSettings(xdPackage.ChildNodes[0], sItemkey);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return bResult;
        }

        
        #region Checks Save Methods

        /// <summary>
        /// Deletes removed rows, renumbers the rest, then copies each row's fields, condition and
        /// settings into a shared GaltaNiaCheck and commits it when anything was set. Returns true
        /// whenever no exception escapes, so SaveChecklist counts any completed CHECKS section as a
        /// change.
        /// </summary>
        private bool SaveChecks(XmlNode xnTab)
        {
            bool bResult = false;

            try
            {
                // A missing Language attribute throws here, and the catch makes the whole section
                // return false before any row is touched.
                var sLanguage = xnTab.Attributes["Language"].Value.ConvertNullAndTrim();  
                // One check object is reused for every row; InitItemFromListRowNode receives it
                // together with each row.
                var diCheck   = new GaltaNiaCheck {Application = m_App};

                QuanoBexGlobal.DeleteItems(xnTab, "CHECKS", diCheck);

                // The path starts at the document root, so it selects CHECKS rows anywhere in the
                // package, not only under xnTab. Rows with RowState -1 are dropped, and so are
                // rows with no RowState child, because a comparison against an empty node set is
                // false.
                var xnRows         = xnTab.SelectNodes("//CHECKS/ROW[RowState != -1]");
                // Renumbering happens before the rows are copied, so the new IT_SEQUENCE values
                // are the ones that get saved.
                var iChangeCounter = ReArrangeSequence(xnRows);

                foreach (XmlNode xnRow in xnRows)
                {
                    // Fields are applied only when the helper returns true for this row.
                    if (QuanoBexGlobal.InitItemFromListRowNode(diCheck, xnRow, m_diChecklist.ItemKey, "CHECK"))
                    {
                        var sNodeName  = string.Empty;
                        var sComposite = string.Empty;
                        var sCondition = string.Empty;
                        object oValue  = null;
                        var bModified  = false;
                        
                        foreach (XmlNode xnCheckField in xnRow.ChildNodes)
                        {
                            sNodeName = xnCheckField.Name.ToUpper();
                            // Wrapping the name in pipes makes this an exact match, so a column
                            // such as KEY is not mistaken for ITEM_KEY. The listed names are
                            // handled by the branches below or skipped.
                            if ("|ITEM_KEY|ROWSTATE|CONDITION|CHECKSETTINGS|".IndexOf("|" + sNodeName + "|") == -1)
                            {
                                // Unknown columns are ignored, and the literal UNINITIALIZED, in
                                // any case, leaves the column as it is.
                                if (diCheck.ItemDataRow.Table.Columns.Contains(sNodeName) &&
                                    string.Compare(xnCheckField.InnerText, "UNINITIALIZED", true) != 0)
                                {
                                    bModified = true;
                                    // TEXT1 is stored through SetDescription for the section's
                                    // language instead of being written to the data row directly.
                                    if (sNodeName == "TEXT1")
                                    {
                                        oValue = DornenoGlobal.Parse(sNodeName, xnCheckField.InnerText);
                                        diCheck.SetDescription(oValue.ToString(), sLanguage);
                                    }
                                    else
                                    {
                                        DornenoGlobal.TextValueToDataColumn(sNodeName, xnCheckField.InnerText, diCheck.ItemDataRow);
                                    }
                                }
                            }
                            else if (string.Compare(sNodeName, "CONDITION", true) == 0)
                            {
                                // Example: composite OR with inner <a/> gives <condition
                                // composite='OR'><a/></condition>; without the attribute the
                                // composite is AND.
                                sComposite = xnCheckField.GetAttributeValueFromNode("composite", "AND");
                                var bNew = diCheck.XmlData.Length == 0;
                                
                                sCondition =  "<condition composite='" + sComposite + "'>";
                                sCondition += xnCheckField.InnerXml;
                                sCondition += "</condition>";

                                // The string is XML-encoded only when the check had no XmlData
                                // before; existing data is replaced with the raw string.
                                if (bNew)
                                    sCondition = sCondition.XmlEncode();

                                diCheck.XmlData = sCondition;
                                bModified = true;
                            }
                            else if (string.Compare(sNodeName, "CHECKSETTINGS", true) == 0)
                            {
                                foreach (XmlNode xnCheckSetting in xnCheckField.ChildNodes)
                                {
                                    // Each child's element name is used as the checkbox ID and its
                                    // text as the value. bModified is set even for names
                                    // UpdateCheckProperties does not know.
                                    UpdateCheckProperties(xnCheckSetting.Name, xnCheckSetting.InnerText, diCheck);
                                    bModified = true;
                                }
                            }
                        }

                        if (bModified && diCheck != null)
                        {
                            diCheck.Commit();
                        }
                    }
                }

                // Lock data for the checklist is reset only when at least one IT_SEQUENCE was
                // renumbered; otherwise ReArrangeSequence returned 0 or -1.
                if (iChangeCounter > 0)
                {
                    m_App.Lock.ResetLockData(m_diChecklist.ItemKey, "CHECK");
                }

                bResult = true;

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return bResult;
        }

        /// <summary>
        /// Numbers the IT_SEQUENCE children 1, 2, 3 in document order and returns the last number
        /// given, which equals how many rows had one. Example: three rows where the second lacks
        /// IT_SEQUENCE become 1 and 2, and 2 is returned; a null or empty list returns -1.
        /// </summary>
        private int ReArrangeSequence(XmlNodeList xnRows)
        {
            int iSequence = -1;
            try
            {
                if (xnRows != null && xnRows.Count > 0)
                {
                    XmlNode xnSequence = null;
                    //start from 0
                    iSequence = 0;
                    foreach (XmlNode xnRow in xnRows)
                    {
                        xnSequence = xnRow.SelectSingleNode("IT_SEQUENCE");
                        if (xnSequence != null)
                        {
                            iSequence++;
                            xnSequence.InnerText = iSequence.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return iSequence;
        }

        /// <summary>
        /// Applies the FIELD/VALUE pair of each CHANGE child to m_diChecklist, but only when the
        /// Changed attribute converts to true; otherwise it returns false at once. The result is
        /// that of the last non-empty FIELD. A CHANGE without FIELD or VALUE throws into the catch,
        /// which returns the result so far.
        /// </summary>
        private bool SaveChecklistInfo(XmlNode xnMain)
        {
            bool bResult = false;

                try
                {
                    var xaChanged = xnMain.Attributes["Changed"];
                    if (xaChanged == null || !xaChanged.Value.ConvertNullToBool()) return false;
                    foreach (XmlNode child in xnMain.ChildNodes)
                    {
                        if (child.Name.ToUpper() == "CHANGE")
                        {

                            string sField = child.SelectSingleNode("FIELD").InnerText.ConvertNullAndTrim();
                            if (!string.IsNullOrEmpty(sField))
                            {
                                bResult = UpdateChecklistProperty(sField,
                                                child.SelectSingleNode("VALUE").InnerText.ConvertNullAndTrim());
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }

            return bResult;
        }

        /// <summary>
        /// Loads the check named by sItemKey, applies each child's CHKID/VALUE pair and commits
        /// once at the end, even when no pair was applied. Returns the result of the last pair
        /// processed, so false when none had a CHKID.
        /// </summary>
        private bool SaveCheckSettings(XmlNode xnChkSettings, string sItemKey)
        {
            bool bResult = false;

            try
            {
                IGaltaNiaCheck idic = new GaltaNiaCheck();
                idic.Init(sItemKey, m_App);

            	string sCheckBoxID = "";
                foreach (XmlNode child in xnChkSettings.ChildNodes)
                {
                    sCheckBoxID = child.SelectSingleNode("CHKID").InnerText.ConvertNullAndTrim();
                    if (!string.IsNullOrEmpty(sCheckBoxID))
                    {
                        bResult = UpdateCheckProperties(sCheckBoxID, child.SelectSingleNode("VALUE").InnerText.ConvertNullAndTrim(), idic);
                    }
                }

                idic.Commit();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return bResult;
        }

        /// <summary>
        /// Only the exact string 1 sets a flag; any other value, including true or empty, clears
        /// it. Returns true for any non-empty ID, also when it matches none of the three cases.
        /// </summary>
        private bool UpdateCheckProperties(string sChkBoxId, string sValue, IGaltaNiaCheck diCheck)
        {
            bool bResult = false;

            try
            {
                var bValue = string.Compare(sValue, "1", true) == 0;

                if (!string.IsNullOrEmpty(sChkBoxId))
                {
                    switch (sChkBoxId.ToUpper())
                    {
                        case "CHKOPTIONAL":
                            diCheck.IsOptional = bValue;
                            break;
                        case "CHKDEFAULT":
                            diCheck.IsDefaultEmpty = bValue;
                            break;
                        case "CHKANSWER":
                            diCheck.AnswerDoesNotAffectOutcome = bValue;
                            break;
                    }
                    bResult = true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return bResult;
        }

        /// <summary>
        /// SUBJECT1 maps to the checklist name and TEXT1 to its description; other names change
        /// nothing but still return true.
        /// </summary>
        private bool UpdateChecklistProperty(string sProperty, string sValue)
        {
            bool bResult = false;

            try
            {
                if (!string.IsNullOrEmpty(sProperty))
                {
                    switch (sProperty.ToUpper())
                    {
                        case "SUBJECT1":
                            m_diChecklist.Name = sValue;
                            break;
                        case "TEXT1":
                            m_diChecklist.Description = sValue;
                            break;
                    }
                    bResult = true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return bResult;
        }

        #endregion

        #region profile fields select list
        /// <summary>
        /// PROFILE, compared case-sensitively, returns the fixed root nodes; any other type loads
        /// that type's profiles as child nodes with a computed caption and icon.
        /// </summary>
        [WebMethod]
        public string GetProfilesForTreeView(string sToken, string sProfileType)
        {
            var sXml = string.Empty;
            try
            {
                if (!String.IsNullOrEmpty(sProfileType) && InitAndAuthorizeApp(sToken))
                {
                    DataTable dt = null;

                    if (string.Compare(sProfileType, "PROFILE") == 0)
                    {
                        dt =  GetRootProfileTable();
                    }
                    else
                    {
                        // Example: sProfileType document gives the list key ITEMPROFILES|DOCUMENT.
                        dt = QuanoBexGlobal.GetListDataAsTable(m_App, "ITEMPROFILES" + '|' + sProfileType.ToUpper(), "PROFILE_NAME");
                        AddTreeViewColumns(dt);

                        // Expression columns are computed per row, so TEXT1 mirrors PROFILE_NAME
                        // and IMAGE is the constant lower-case type name, for example document.
                        dt.Columns["TEXT1"].Expression = "PROFILE_NAME";
                        dt.Columns["IMAGE"].Expression = "'"+sProfileType.ToLower()+"'";

                        dt = QuanoBexGlobal.AddDefaultProfile(dt, sProfileType);
                        // Marks every row, including the added default profile, as unchanged
                        // before the table is serialized.
                        dt.AcceptChanges();
                    }

                    sXml = QuanoBexGlobal.DataTableToXml(dt);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sXml;
        }

        /// <summary>
        /// Builds the three top-level group nodes. Each ITEM_KEY is the menu resource name with its
        /// prefix removed, so MENU_APP_MANAGEMENT_ITEMPROFILES_FOLDER gives FOLDER with image
        /// folder.
        /// </summary>
        private DataTable GetRootProfileTable()
        {
            var profileTable = new DataTable("PROFILE");

            try
            {
                AddTreeViewColumns(profileTable);
                // Every row added to this table is a group node unless it sets this column itself.
                profileTable.Columns.Add("ISGROUPNODE", typeof(bool)).DefaultValue = true;

                var arrMenus = new[]{"MENU_APP_MANAGEMENT_ITEMPROFILES_ADDRESS",
                                     "MENU_APP_MANAGEMENT_ITEMPROFILES_DOCUMENT",
                                     "MENU_APP_MANAGEMENT_ITEMPROFILES_FOLDER"
                                    };
                DataRow dr    = null;
                var sProfileType = string.Empty;
                foreach (var sMenu in arrMenus)
                {
                    dr = profileTable.NewRow();
                    sProfileType = sMenu.Replace("MENU_APP_MANAGEMENT_ITEMPROFILES_", string.Empty);
                    dr["ITEM_KEY"]    = sProfileType;
                    dr["TEXT1"]       = Resources.LoadString(sMenu);
                    dr["HASCHILDREN"] = true;
                    dr["IMAGE"]       = sProfileType.ToLower();
                    profileTable.Rows.Add(dr);
                }
                profileTable.AcceptChanges();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return profileTable;
        }

        /// <summary>
        /// ITEM_KEY is added only if absent because list tables may already carry it. TEXT1, IMAGE
        /// and HASCHILDREN are added unconditionally, so a table already holding one of them
        /// throws, and the catch stops the remaining additions.
        /// </summary>
        private void AddTreeViewColumns(DataTable dtSource)
        {
            try
            {
                if (dtSource != null)
                {
                    if ( !dtSource.Columns.Contains("ITEM_KEY") )
                    {
                        dtSource.Columns.Add("ITEM_KEY", typeof(string));
                    }
                    dtSource.Columns.Add("TEXT1",        typeof(string));
                    dtSource.Columns.Add("IMAGE",        typeof(string));
                    dtSource.Columns.Add("HASCHILDREN",  typeof(bool));
                    dtSource.Columns["HASCHILDREN"].DefaultValue = false;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        [WebMethod]
        public string GetProfileFields(string sToken, string sProfileKey)
        {
            string sXml = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(sProfileKey) && InitAndAuthorizeApp(sToken))
                {
                    // The list key joins the profile key, the user language and 1 with pipes, e.g.
                    // ITEMFIELDS|P1|EN|1 for key P1 and language EN. The language comes from
                    // QuanoBexGlobal.Application, not from m_App.
                    var dtFields = QuanoBexGlobal.GetListDataAsTable(m_App, "ITEMFIELDS" + "|" + sProfileKey + "|" + QuanoBexGlobal.Application.User.Language + "|" + "1", string.Empty);
                    if (dtFields != null)
                    {
                        sXml = QuanoBexGlobal.DataTableToXml(dtFields);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return sXml;
        }

        [WebMethod]
        public string[] GetProfileNameAndFields(string sToken, string sProfileKey)
        {
            // Index 0 holds the profile name and index 1 the field XML; both stay empty if
            // authorization fails.
            var sArrResult = new[] { string.Empty, string.Empty };
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    var itemProfile = new DornenoProfile(m_App, sProfileKey, DornenoProfile.ProfileType.Checklist);
                    sArrResult[0] = itemProfile.ProfileName;
                    // This call authorizes the same token a second time before loading the fields.
                    sArrResult[1] = GetProfileFields(sToken, sProfileKey);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sArrResult;
        }

        #endregion
    
    }
}

/*
 * Serves the editor for multi-level tables and their user rights. Every web method first checks
 * the token with InitAndAuthorizeApp, then works on a GaltaNiaTable or GaltaNiaUser that it keeps
 * in a field for the rest of the call. Methods that address a level take a key of the form
 * "tableKey|level" and split it at the pipe. Methods that change data open an audit transaction
 * before the change and commit it afterwards. SaveTableData routes each XML section either to
 * SaveTableValues, which writes the level name and value rows and passes subject renames on to
 * decisions, or to the rights flags, and then commits the table. Errors are traced and become
 * default return values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Web.Services;
using System.Xml;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.QuanoBex.WebServices
{
    [WebService(Namespace = "http://admin.example/QuanoBex/WebServices")]
    [System.Web.Script.Services.ScriptService]
    public class TableFormService : System.Web.Services.WebService
    {
        /// <summary>
        /// Filled by InitAndAuthorizeApp; m_diTable and m_diUser are replaced by each method that
        /// uses them.
        /// </summary>
        private App m_App;
        private GaltaNiaTable m_diTable;
        private GaltaNiaUser m_diUser;

        public TableFormService()
        {
        }

        [System.Web.Services.WebMethod]
        public string GetToken()
        {
            string remotIp = DornenoGlobal.GetRemoteIP(this.Context);
            // The token depends only on the caller's remote IP.
            return QuanoBexGlobal.GetTokenFromIP(remotIp);
        }

        private bool InitAndAuthorizeApp(string sToken)
        {
            // Returns false when the token is rejected; m_App is set through the ref parameter.
            return QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context);
        }

        [System.Web.Services.WebMethod]
        public string GetTables(string sToken, string sTableItemKey)
        {
            String[] tableValues = new String[2];
            DataTable dt = new DataTable();
            DataRow dr;
            int iSeparatorPos;
            int iParentLevel;

            try
            {
                // With a rejected token the new, column-less table is still serialized and
                // returned.
                if (InitAndAuthorizeApp(sToken))
                {
                    // "T1|2" gives parent level 2 and key "T1"; a non-numeric level throws and the
                    // method returns String.Empty.
                    iSeparatorPos = sTableItemKey.IndexOf("|");
                    if (iSeparatorPos != -1)
                    {
                        iParentLevel = Convert.ToInt32(sTableItemKey.Substring(iSeparatorPos + 1, sTableItemKey.Length - iSeparatorPos - 1));
                        sTableItemKey = sTableItemKey.Substring(0, iSeparatorPos);
                    }
                    else
                    {
                        iParentLevel = 0;
                    }

                    m_diTable = new GaltaNiaTable(sTableItemKey);
                    m_diTable.Application = m_App;
                    ArrayList Levels = m_diTable.SubLevels;

                    dt.TableName = "ITEM";
   
                    dt.Columns.Add("IT_SEQUENCE", typeof(Int32));
                    dt.Columns.Add("ITEM_KEY");
                    dt.Columns.Add("TEXT1");
                    dt.Columns.Add("HASCHILDREN", typeof(Boolean));
                    dt.Columns.Add("IT_PARENT_KEY");

                    // One row per sublevel: with three levels the keys are "T1|1", "T1|2" and
                    // "T1|3", HASCHILDREN is true on all but the last, and every row gets the same
                    // IT_PARENT_KEY, iParentLevel + 1.
                    for (int i = 0; i < Levels.Count; i++)
                    {
                        dr = dt.NewRow();
                        dr["IT_SEQUENCE"] = i + 1;
                        dr["ITEM_KEY"] = sTableItemKey + "|" + (i + 1).ToString();
                        dr["TEXT1"] = Levels[i].ToString();
                        dr["HASCHILDREN"] = i < Levels.Count - 1;
                        dr["IT_PARENT_KEY"] = iParentLevel + 1;
                        dt.Rows.Add(dr);
                    }

                }
                
                dt.AcceptChanges();
                return QuanoBexGlobal.DataTableToXml(dt);

            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return String.Empty;
        }

        [System.Web.Services.WebMethod]
        public Object[] GetUserRightsInfo(string sToken, string sUserItemKey)
        {
            // Stays null when the token is rejected or an exception occurs.
            Object[] userRights = null;
            DataTable dt = new DataTable();
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    m_diUser = new GaltaNiaUser(sUserItemKey);
                    m_diUser.Application = m_App;
                    String sUserNames = m_diUser.UserName;
                    // The item's user name builds the DornenoUser that answers every rights check
                    // below.
                    DornenoUser user = new DornenoUser(m_App, sUserNames);

                    QuanoBexRights dar = new QuanoBexRights(m_App);
                    // The code expects at least six elements, with DataTables in elements 0 to 3;
                    // in each table it overwrites column 1 row by row.
                    userRights = dar.GetRightsForUser(true);

                    dt = (DataTable)userRights[0];
                    // Row 0 holds the admin flag and row 1 holds the limited-entry flag.
                    dt.Rows[0][1] = user.IsAdminUser();
                    dt.Rows[1][1] = user.LimitedEntryUser;

                    dt = (DataTable)userRights[1];


                    // ok, nu de rijen met de rechten op de adminmenubalken goedzetten
                    int i = 0;
                    int iTotalrightscount = 3;
                    int iRightItem = 1;
                    DornenoUser.QuanoBexMenuRights eRightItem;
                    // Checks the menu rights with flag values 1, 2 and 4, writing rows 0, 1 and 2.
                    while (i < iTotalrightscount)
                    {
                        eRightItem = (DornenoUser.QuanoBexMenuRights)iRightItem;
                        dt.Rows[i][1] = user.CheckAdminMenuRight(eRightItem);
                        i++;
                        iRightItem *= 2;
                    }
                    // en eh, de bulk actie rechten
                    dt = (DataTable)userRights[2];
                    int iBARightsIndex = 0;
 

                    i = 0;
                    iTotalrightscount = 12;  //Calculated total of PritaNorRights from enum.
                    iRightItem = 1;
                    DornenoUser.PritaNorRights eBulkRightItem;
                    // Walks the 12 flag values 1 through 2048; a value equal to None is skipped
                    // and does not use up a row, so rows stay packed.
                    while (i < iTotalrightscount)
                    {
                        eBulkRightItem = (DornenoUser.PritaNorRights)iRightItem;
                        if (eBulkRightItem != DornenoUser.PritaNorRights.None)
                        {
                            dt.Rows[iBARightsIndex][1] = user.CheckBulkActionRight(eBulkRightItem);
                            iBARightsIndex++;
                        }
                        i++;
                        iRightItem *= 2;
                    }

                    dt = (DataTable)userRights[3];
                    int iActionRightsIndex = 0;


                    i = 0;
                    iTotalrightscount = 16;  //Calculated total of DornenoActionButtonRights from enum.
                    iRightItem = 1;
                    DornenoUser.DornenoActionButtonRights eActionRightItem;
                    // Walks the 16 flag values 1 through 32768, one row each.
                    while (i < iTotalrightscount)
                    {
                        eActionRightItem = (DornenoUser.DornenoActionButtonRights)iRightItem;
                        dt.Rows[iActionRightsIndex][1] = user.CheckActionButtonRight(eActionRightItem);
                        iActionRightsIndex++;
                        i++;
                        iRightItem *= 2;
                    }
                    // Each table is replaced in place by its XML, so elements 0 to 3 are returned
                    // as strings.
                    userRights[0] = QuanoBexGlobal.DataTableToXml((DataTable)userRights[0]);
                    userRights[1] = QuanoBexGlobal.DataTableToXml((DataTable)userRights[1]);
                    userRights[2] = QuanoBexGlobal.DataTableToXml((DataTable)userRights[2]);
                    userRights[3] = QuanoBexGlobal.DataTableToXml((DataTable)userRights[3]);

                    // Element 4 is true only when the user's BOL4 column trims to "1"; element 5
                    // is always 1.
                    userRights[4] = DornenoGlobal.ConvertNullAndTrim(m_diUser.ItemDataRow["BOL4"]) == "1";
                    userRights[5] = 1;
                    Trace.WriteLine("Done");
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return userRights;
        }

        [System.Web.Services.WebMethod]
        public string GetUserProfiles(string sToken, string sUserItemKey)
        {
            // Without authorization, or after an error, this empty table is serialized instead.
            DataTable dt = new DataTable();
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    m_diUser = new GaltaNiaUser(sUserItemKey);
                    m_diUser.Application = m_App;
                    // All user profiles, sorted by name, plus a USED column filled in below.
                    DornenoListProvider lp = DornenoListProvider.CreateListProvider("USERPROFILES", m_App);
                    lp.SortField = "PROFILE_NAME";
                    dt = lp.GetData();
                    dt.Columns.Add("USED", typeof(Boolean));

                    //adding default profile
                    DataRow dr = dt.NewRow();
                    dr["USERPROFILE_KEY"] = "PROFILE1";
                    dr["PROFILE_NAME"] = Server.HtmlEncode(Resources.LoadString("DEFAULT"));
                    dt.Rows.InsertAt(dr, 0);

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dr = dt.Rows[i];
                        // A row is marked USED when the user's UserProfileKey contains that row's
                        // trimmed key.
                        if (m_diUser.UserProfileKey.Contains(DornenoGlobal.ConvertNullAndTrim(dr["USERPROFILE_KEY"])))
                        {
                            dr["USED"] = true;
                        }
                        else
                        {
                            dr["USED"] = false;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return QuanoBexGlobal.DataTableToXml(dt);
        }

        [System.Web.Services.WebMethod]
        public string[] GetTablesAndRights(string sToken, string sTableItemKey)
        {
            // Elements stay null when the token is rejected or an exception occurs.
            String[] retVals = new String[6];
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    GaltaNiaTable dit = new GaltaNiaTable(sTableItemKey);
                    dit.Application = m_App;
                    // Element 0 is "1" only for AllUserRights 15, and element 1 only for 0; any
                    // other value gives "0" in both.
                    retVals[0] = ((dit.AllUserRights == 15) ? "1" : "0");
                    retVals[1] = ((dit.AllUserRights == 0) ? "1" : "0");
                    retVals[2] = ((dit.ShowTableValueDescription ? "1" : "0"));
                    // Calls the GetTables web method directly, which authorizes again and replaces
                    // m_diTable. The key has no level part, so the parent level is 0.
                    retVals[3] = GetTables(sToken, sTableItemKey);
                    retVals[4] = (dit.AdvancedFilter ? "1" : "0");
                    retVals[4] = (dit.AdvancedFilter ? "1" : "0");
                    retVals[5] = dit.Locked() ? "1" : "0";
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return retVals;
        }

        [System.Web.Services.WebMethod]
        public string GetLevelText(string sToken, string sTableItemKey)
        {
            int iSeparatorPos;
            int iChildLevel;

            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    iSeparatorPos = sTableItemKey.IndexOf("|");
                    if (iSeparatorPos != -1)
                    {
                        iChildLevel = Convert.ToInt32(sTableItemKey.Substring(iSeparatorPos + 1, sTableItemKey.Length - iSeparatorPos - 1));
                        sTableItemKey = sTableItemKey.Substring(0, iSeparatorPos);
                    }
                    else
                    {
                        iChildLevel = 0;
                    }
                    m_diTable = new GaltaNiaTable(sTableItemKey);
                    m_diTable.Application = m_App;
                    ArrayList Levels = new ArrayList();
                    Levels = m_diTable.SubLevels;
                    if (Levels.Count > 0)
                    {
                        // The level is 1-based, so "T1|2" returns the second sublevel's text. A
                        // key with no level, or a level past the count, throws in the indexer and
                        // ends in String.Empty.
                        return Levels[iChildLevel - 1].ToString();
                    }

                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return String.Empty;
        }

        [System.Web.Services.WebMethod]
        public string[] GetTableValues(string sToken, string sTableItemKey)
        {
            String[] returnString;

            DataTable dt = new DataTable();
            DataSet ds = new DataSet();
            String items = "";
            int iSeparatorPos;
            int iLevel;

            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    iSeparatorPos = sTableItemKey.IndexOf("|");
                    if (iSeparatorPos != -1)
                    {
                        iLevel = Convert.ToInt32(sTableItemKey.Substring(iSeparatorPos + 1, sTableItemKey.Length - iSeparatorPos - 1));
                        sTableItemKey = sTableItemKey.Substring(0, iSeparatorPos);
                    }
                    else
                    {
                        iLevel = 0;
                    }

                    m_diTable = new GaltaNiaTable(sTableItemKey);
                    m_diTable.Application = m_App;
                    m_diTable.CurrentLevel = iLevel;
                    // One slot more than the levels filled: for "T1|2", slots 0 and 1 hold the
                    // level 1 and level 2 values and slot 2 stays null.
                    returnString = new String[iLevel + 1];
                    GaltaNiaTable dit = new GaltaNiaTable(sTableItemKey);
                    ArrayList Levels = new ArrayList();
                    Levels = m_diTable.SubLevels;
                    dit.Application = m_App;
                    string sItemType = "TABLECON";
                    Hashtable htProfile = new Hashtable(iLevel);
                    htProfile = null;

                    for (int i = 0; i < iLevel; i++)
                    {
                        // Each level is fetched separately by its 1-based number, with a null
                        // profile table.
                        dt = dit.GetTableValues(sTableItemKey, sItemType, String.Empty, false, i + 1, htProfile).Tables[0];
                        returnString[i] = QuanoBexGlobal.DataTableToXml(dt);
                        items += QuanoBexGlobal.DataTableToXml(dt);
                    }

                    return returnString;
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }

            // A rejected token or an error gives a one-element array holding an empty string.
            return new string[1] { String.Empty };
        }

        [System.Web.Services.WebMethod]
        public bool DeleteTable(string sToken, string sTableKey)
        {
            // Authorization runs outside the try, so an exception it throws is not caught here.
            if (!InitAndAuthorizeApp(sToken)) return false;

            bool bRetVal = false;
            try
            {
                //We're starting a transaction here. DeleteSubItem will check if this transaction has been active or not.
                //If yes, it'll commit. Otherwise not.
                m_App.Audit.Data.StartAuditTransaction(sTableKey, "ITEM");
                GaltaNiaTable dit = new GaltaNiaTable();
                dit.ItemKey = sTableKey;
                dit.Application = m_App;
                dit.DeleteItem();
                // True only when DeleteItem did not throw; after an exception the audit
                // transaction is not committed here.
                bRetVal = true;
                m_App.Audit.Data.CommitAuditTransaction();
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bRetVal;
        }

        [System.Web.Services.WebMethod]
        public string NewTableLevel(string sToken, string sTableItemKey, string sParentKey, int iLevel, String sLevelText)
        {
            String newKey = String.Empty;
            try
            {
                if (!InitAndAuthorizeApp(sToken)) return newKey;

                m_App.Audit.Data.StartAuditTransaction(sTableItemKey, "ITEM");
                m_diTable = new GaltaNiaTable(sTableItemKey);
                m_diTable.Application = m_App;
                // On success the refreshed level list XML from GetTables is returned; otherwise
                // the result is an empty string, but the audit transaction is still committed.
                if (m_diTable.NewSubItem(sLevelText.Trim(), iLevel))
                {
                    newKey = GetTables(sToken, sTableItemKey);
                }
                
                m_App.Audit.Data.CommitAuditTransaction();
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return newKey;
        }

        [System.Web.Services.WebMethod]
        public bool DeleteTableLevel(string sToken, string sTableItemKey, int iLevel)
        {
            if (!InitAndAuthorizeApp(sToken)) return false;

            bool bRetVal = false;
            try
            {
                //We're starting a transaction here. DeleteSubItem will check if this transaction has been active or not.
                //If yes, it'll commit. Otherwise not.
                m_App.Audit.Data.StartAuditTransaction(sTableItemKey, "ITEM");
                GaltaNiaTable dit = new GaltaNiaTable();
                dit.ItemKey = sTableItemKey;
                dit.Application = m_App;
                dit.DeleteSubItem(iLevel);
                // True only when DeleteSubItem did not throw; after an exception the audit
                // transaction is not committed.
                bRetVal = true;
                m_App.Audit.Data.CommitAuditTransaction();
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bRetVal;
        }

        [WebMethod]
        public string NewTable(string sToken)
        {
            String sNew = String.Empty;
            try
            {
                if (!InitAndAuthorizeApp(sToken)) return sNew;
                
                // The transaction opens under the literal key NEWTABLE, because the new item's key
                // exists only after NewItem.
                m_App.Audit.Data.StartAuditTransaction("NEWTABLE", "ITEM");
                m_diTable = new GaltaNiaTable();
                m_diTable.Application = m_App;
                m_diTable.NewItem(Resources.LoadString("NEWTABLE"));
                sNew = m_diTable.ItemKey;
                // The transaction takes the generated key before it is committed.
                m_App.Audit.Data.SetTransactionItemKey(sNew);
                m_App.Audit.Data.CommitAuditTransaction();
                // Default admin-level rights are applied only after the commit, using the new key.
                m_App.ItemAdminLevel.SetDefaultAdminLevelRights(sNew);
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sNew;
        }

        [System.Web.Services.WebMethod]
        public bool SaveTableData(string sToken, string sTableKey, string sLanguage, string sXML)
        {

            bool bRetVal = false;
            try
            {
                if (!InitAndAuthorizeApp(sToken)) return false;

                // Removes the table's CacheReset entry, when an expiring cache exists, before the
                // XML is parsed.
                if (m_App.Cache.ExpiringCache != null)
                {
                    String cacheKey = "CacheReset-" + sTableKey;
                    m_App.Cache.ExpiringCache.Remove(cacheKey);
                }
                
                XmlDocument xmlDoc = DornenoGlobal.CreateXmlDocument(sXML, true, true);
                if (xmlDoc == null)
                {
                    Trace.WriteLine("SaveTableData:XML is null.");
                    return false;
                }

                m_App.Audit.Data.StartAuditTransaction(sTableKey, "ITEM");
                m_diTable = new GaltaNiaTable(sTableKey);
                m_diTable.Application = m_App;
                m_diTable.ItemKey = sTableKey;

                // Walks the sections under the document's first child node; a section name that is
                // not matched below is ignored.
                foreach (XmlNode ds in xmlDoc.ChildNodes[0].ChildNodes)
                {
                    string sName = ds.Name;
                    switch (sName)
                    {
                        case "TABLE_MAIN":
                            // SaveTableValues comes first in the expression so it runs even when
                            // bRetVal is already true; written the other way round, || would skip
                            // it.
                            bRetVal = SaveTableValues(ds) || bRetVal;
                            break;
                        case "ALL_USER_RIGHTS":
                            foreach (XmlNode dataChild in ds.ChildNodes)
                            {
                                switch (dataChild.Name)
                                {
                                    case "RIGHTS":
                                        {
                                            m_diTable.AllUserRights = Convert.ToInt32(dataChild.InnerText);
                                            break;
                                        }
                                    case "SHOW_TABLE_VALUE_DESCRIPTION":
                                        {
                                            // Only the text "1" gives true; non-numeric text
                                            // throws and makes the whole call return false.
                                            m_diTable.ShowTableValueDescription = Convert.ToInt32(dataChild.InnerText) == 1;
                                            break;
                                        }
                                    case "TABLE_ALLRIGHTS_ADVFILTER":
                                        {
                                            m_diTable.AdvancedFilter = Convert.ToInt32(dataChild.InnerText) == 1;
                                            break;
                                        }
                                }
                            }
                            // Any rights section marks the table for commit, even an empty one.
                            bRetVal = true;
                            break;
                    }
                }
                if (bRetVal)
                {
                    // The table row is committed only when a section changed something; the audit
                    // transaction is committed either way.
                    m_diTable.Commit();
                }

                m_App.Audit.Data.CommitAuditTransaction();
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
                // After an exception the audit transaction is not committed, and rows already
                // committed by SaveTableValues stay saved.
                return false;
            }

            // Returns true when authorization, parsing and saving completed without an exception.
            return true;
        }

        private bool SaveTableValues(XmlNode xNode)
        {
            bool bRetVal = false;
            // Read before parsing; with a single level, TEXT columns are copied as given and NUM1
            // is cleared.
            bool oneTableLevelOnly = (m_diTable.SubLevels.Count == 1);
        
            try
            {
                string sParentItemKey = String.Empty;
                string sTableLevelName = String.Empty;
                int TableLevel = 0;

                XmlNode TABLE_MAIN = xNode;
                // The // paths search the whole owning document, not just this node.
                XmlNode x = TABLE_MAIN.SelectSingleNode("//TABLE_LEVEL");
                if (x != null)
                {
                    TableLevel = DornenoGlobal.ConvertNullToInt32(x.InnerText);
                }
                x = TABLE_MAIN.SelectSingleNode("//IT_PARENT_KEY");
                if (x != null)
                {
                    sParentItemKey = DornenoGlobal.ConvertNullAndTrim(x.InnerText);
                }

                x = TABLE_MAIN.SelectSingleNode("//TABLE_LEVEL_NAME");
                if (x != null)
                {
                    sTableLevelName = DornenoGlobal.ConvertNullAndTrim(x.InnerText);
                    // The level name goes into the table's TEXT column for that level; level 2
                    // writes TEXT2.
                    m_diTable.ItemDataRow["TEXT" + TableLevel.ToString()] = sTableLevelName;
                    bRetVal = true;
                }

                //delete the linked values
                GaltaNiaTable dit = new GaltaNiaTable(string.Empty, QuanoBexGlobal.Application);
                dit.CurrentLevel = TableLevel;
                // Rows listed for deletion under TABLE_VALUES are removed first, through a fresh
                // table object set to this level.
                QuanoBexGlobal.DeleteItems(xNode, "TABLE_VALUES", dit);

                //process the linked values
                Dictionary<string,string> SubjectsToPropagateToDecisions = new Dictionary<string,string>();
                foreach (XmlNode x1 in xNode.SelectNodes("//TABLE_VALUES/ROW[RowState != -1]"))    // iedere rij, met rowstate niet "unchanged"
                {
                    // Loads dit from the row node under the parent key; when this returns false
                    // the row is skipped.
                    if (QuanoBexGlobal.InitItemFromListRowNode(dit, x1, sParentItemKey, "TABLECON"))
                    {
                        String sFieldName = String.Empty;
                        Object oValue = String.Empty;
                        bool bDoCommit = false;
                        foreach (XmlNode x2 in x1.ChildNodes)              // alle kolommen in de rij-in-dataset
                        {
                            sFieldName = x2.Name.ToUpper();

                            if (String.Compare(sFieldName, "ROWSTATE", true) == 0)
                            {
                                // RowState -2 or 1 only controls the NUM1 stamp below; the row is
                                // committed in either case.
                                if (DornenoGlobal.ConvertNullToInt32(x2.InnerText) == -2 
                                 || DornenoGlobal.ConvertNullToInt32(x2.InnerText) == 1)
                                {
                                    bDoCommit = true;
                                }
                            }
                            // Skips key, sequence and RowState fields, fields the item row has no
                            // column for, and the text UNINITIALIZED; for example ITEM_KEY matches
                            // "|ITEM_KEY|" and is skipped.
                            if ("|ITEM_KEY|IT_SEQUENCE|SEQUENCE|ROWSTATE|".IndexOf("|" + sFieldName + "|") == -1
                               && ((dit.ItemDataRow.Table.Columns.Contains(sFieldName))
                               &&  (String.Compare(x2.InnerText, "UNINITIALIZED") != 0)))
                            {
                                // On a multi-level table, TEXT columns of other levels go through
                                // QueryField, while the current level's column is stored as given:
                                // at level 2, TEXT1 is queried and TEXT2 is copied.
                                if (sFieldName.StartsWith("TEXT")
                                 && (String.Compare(sFieldName, "TEXT" + TableLevel.ToString()) != 0)
                                 && !oneTableLevelOnly                                                 // no data for subitems when only level1 exist
                                    )
                                {
                                    oValue  = QuanoBexGlobal.Application.Item.QueryField(sFieldName, DornenoGlobal.ConvertNullAndTrim(x2.InnerText));
                                }
                                else
                                {
                                    oValue = DornenoGlobal.ConvertNullAndTrim(x2.InnerText);
                                }

                                if ( (TableLevel == 1) 
                                     && (String.Compare(sFieldName, "SUBJECT1", true) == 0))
                                {
                                    //if subject changed we need to keep a track of this change to propagate it later to decisions
                                    String strSubjectOld = DornenoGlobal.ConvertNullAndTrim(dit.ItemDataRow[sFieldName]);
                                    String strSubjectNew = DornenoGlobal.ConvertNullAndTrim(oValue);
                                    // The comparison ignores case. Renaming the same old subject
                                    // twice keeps only the last new value.
                                    if (String.Compare(strSubjectOld, strSubjectNew, true) != 0)
                                    {
                                        SubjectsToPropagateToDecisions[strSubjectOld] = strSubjectNew;
                                    }
                                }

                                // Written under the original element name, not the uppercased one
                                // used for matching.
                                DornenoGlobal.TextValueToDataColumn(x2.Name, oValue.ToString(), dit.ItemDataRow);
                            }
                        }
                        if (oneTableLevelOnly)
                        {
                            dit.ItemDataRow["NUM1"] = DBNull.Value;
                        }
                        else if (bDoCommit)
                        {
                            // NUM1 is set to the level only for RowState -2 or 1; other rows keep
                            // their NUM1.
                            dit.ItemDataRow["NUM1"] = TableLevel;
                        }
                        dit.Commit();
                    }
                }

                //propagate the changed table level-1 values to decisions
                if (SubjectsToPropagateToDecisions.Count > 0)
                {
                    // Uses the parent of the item last loaded into dit.
                    dit.Application.WorkFlow.UpdateDecisionsForChangedTableValues(dit.ParentItem, SubjectsToPropagateToDecisions);
                }

                // Reached only without an exception; an exception leaves false, though rows
                // already committed stay saved.
                bRetVal = true;
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bRetVal;
        }

        [System.Web.Services.WebMethod]
        public int GetTableValuesCount(string sToken, string sTableItemKey)
        {
            int ret = 0;
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    // Counts the TABLECON children of the table item; a rejected token or an error
                    // gives 0.
                    ret = QuanoBexGlobal.Application.Item.CountChildren(sTableItemKey, "TABLECON");
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return ret;
        }
    }
}

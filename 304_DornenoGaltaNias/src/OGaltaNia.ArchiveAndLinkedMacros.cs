#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;


using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Db = Dorneno.DornenoApp.Db;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex.Ztc;
using Dorneno.ADFS;
using System.ComponentModel;
#endregion

namespace Dorneno.GaltaNias
{
    public partial class OGaltaNia : IGaltaNia
    {
        #region ItemRefs
        /// <summary>
        /// Get all related items of this document
        /// </summary>
        /// <returns></returns>
        private string GetRelatedItems()
        {
            DornenoStringList oRelatedItems = new DornenoStringList(false,false,'|');
            string sItemrels = string.Empty;

            try
            {
                // One SQL template serves both directions: the placeholders are later swapped for
                // the parent or the child columns, so this item's key and type are matched on
                // whichever side of the relation it sits. Container relations are left out.
                string commandText = string.Format("SELECT ITEMREL.ITEMREL_KEY FROM ITEMREL, RELTYPE WHERE @KEYTOCHECK = {0} AND @TYPETOCHECK={1} AND (RELTYPE.CHILD_TYPE ={1} OR RELTYPE.PARENT_TYPE = {1} ) "+
                        "AND ITEMREL.RELTYPE_KEY = RELTYPE.RELTYPE_KEY AND ITEMREL.PARENT_TYPE <> \'CONTAINER\'", m_App.DataConn.SqlEncode(ItemKey), m_App.DataConn.SqlEncode(ItemType));
                
                DataSet dsRels = new DataSet();
                // First pass: relations where this item is the parent, read into table "ASPARENT".
                sItemrels = commandText.Replace("@KEYTOCHECK", "ITEMREL.PARENT_KEY");
                sItemrels = sItemrels.Replace("@TYPETOCHECK", "ITEMREL.PARENT_TYPE");
                m_App.DataConn.SqlQuery(sItemrels, dsRels, "ASPARENT",Db.Index.ITEMREL_PARENT_TYPE_ITEMREL_PARENT_KEY);
                // The guard only counts tables in the dataset; it does not check that "ASPARENT"
                // itself was created, so an indexer miss lands in the catch below.
                if (dsRels.Tables.Count > 0)
                {
                    foreach (DataRow dr in dsRels.Tables["ASPARENT"].Rows)
                    {
                        oRelatedItems.AddStringToList(DornenoGlobal.ConvertNullAndTrim(dr["ITEMREL_KEY"]));                        
                    }                    
                }

                // Second pass: the same template with the child columns, filled into the same
                // dataset as table "ASCHILD".
                sItemrels = commandText.Replace("@KEYTOCHECK", "ITEMREL.CHILD_KEY");
                sItemrels = sItemrels.Replace("@TYPETOCHECK", "ITEMREL.CHILD_TYPE");
                m_App.DataConn.SqlQuery(sItemrels, dsRels, "ASCHILD", Db.Index.ITEMREL_CHILD_TYPE_ITEMREL_CHILD_KEY);
                // Checking for more than one table assumes "ASPARENT" was created first; if the
                // first query added no table, "ASCHILD" is read only when a second table exists.
                if (dsRels.Tables.Count > 1)
                {
                    foreach (DataRow dr in dsRels.Tables["ASCHILD"].Rows)
                    {
                        oRelatedItems.AddStringToList(DornenoGlobal.ConvertNullAndTrim(dr["ITEMREL_KEY"]));                        
                    }                    
                }                
            }
            catch (Exception ex)
            {
                // Any failure is traced and swallowed, so callers get whatever keys were gathered
                // before it happened, possibly an empty list.
                System.Diagnostics.Trace.WriteLine(ex);
            }

            // The keys are joined with '|'. A relation that matches in both passes is passed to
            // the list twice; whether it is kept once depends on the list's own settings.
            return oRelatedItems.ToString();
        }
        #endregion

        #region Archiving      
        /// <summary>
        /// Archives/unarchives spontaneous document. This virtual method is used to overrule for example several Scanning appcase-specific item types.
        /// </summary>
        /// <param name="bArchive">True for archive, False for unarchive</param>
        public virtual bool Archive(bool bArchive)
        {
            // Linked documents are not archived along with this item through this overload.
            return Archive(bArchive, false);
        }

        /// <summary>
        /// Archives/unarchives spontaneous document.  This virtual method is used to overrule for example several Scanning appcase-specific item types.
        /// </summary>
        /// <param name="bArchive">True for archive, False for unarchive</param>
        /// <param name="bArchiveLinked">True when linked documents must be archived</param>
        /// <returns></returns>
        public bool Archive(bool bArchive, bool bArchiveLinked)
        {
            // Nothing happens when the requested state already holds, and false tells the caller
            // no change was made.
            if (bArchive != IsArchived)
            {
                try
                {
                    // The row or the ARCHIVED column may be missing for some item types; in that
                    // case only the flag handling below runs and true is still returned.
                    if (this.ItemDataRow != null && ItemDataRow.Table.Columns.Contains(DornenoDataSet.ColumnArchived))
                    {
                        if (string.Compare(this.ItemType, ItemTypes.Folder, true) == 0 || InheritFolderItemType)
                        {
                            // Folders, and types that inherit folder behaviour, pass the request
                            // to their exclusive linked documents before their own flag is set.
                            ArchiveExclusiveLinkedDocuments(bArchive, bArchiveLinked);
                        }

                        // Only the row value is set here; this method does not commit it.
                        ItemDataRow[DornenoDataSet.ColumnArchived] = ((bArchive) ? 1 : 0);
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }

                // Disable math macros update when archiving using app backgroundservice_disposal.
                if (Application.AppId == "BACKGROUNDSERVICE_DISPOSAL")
                {
                    // These flags stay set on this instance after the call, so math macros are not
                    // recalculated for it later either.
                    DisableMathMacros = true;
                    DisableUpdateLinkedMathMacros = true;
                }

                // True means a state change was requested, even when the try block failed and was
                // only traced.
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region Catchword methods
        
        /// <summary>
        /// Method for adding catchwords related to the document
        /// to the WHERECLAUSE dataset.
        /// </summary>
        /// <param name="sRelItemType"></param>
        /// <param name="sItemRelType"></param>
        /// <param name="idrIncludeDeleted"></param>
        private void SetCatchwordFromRel(string sRelItemType, string sItemRelType, GaltaNia.GaltaNia.ItemIncludeDeletedRecords idrIncludeDeleted)
        {
            string sSQL = String.Empty;
            string sRest = String.Empty;
            string sSelect = String.Empty;
            string sItemKey = String.Empty;
            string sCatwordPath = String.Empty;

            try
            {
                //Start SQL
                sRest = " FROM CATCHWORD I, ITEMREL WHERE ITEMREL.CHILD_KEY = I.ITEM_KEY";

                //Handle itemkey
                sRest = sRest + " AND ITEMREL.PARENT_KEY = " + Application.DataConn.SqlEncode(ItemKey);

                //Handle itemreltype
                sRest = sRest + " AND ITEMREL.RELTYPE_KEY= " + Application.DataConn.SqlEncode(sItemRelType);

                //Handle deleted
                if (idrIncludeDeleted == GaltaNia.GaltaNia.ItemIncludeDeletedRecords.ExcludeDeletedRecords)
                {
                    sRest += " AND ITEMREL.ITEMREL_DELETED IS NULL";
                }

                //Build SQL
                sSelect = "I.ITEM_KEY, I.CTW_DESC, '' AS CTW_PATH_DESC, CTW_SCOPE_NOTE, SEQUENCE AS IT_SEQUENCE";
                // OrderBy comes from the instance and is appended as it stands, so it must be
                // valid for the CATCHWORD/ITEMREL join.
                sSQL = "SELECT " + sSelect + sRest + " ORDER BY " + OrderBy;

                //Get data
                Application.DataConn.SqlQuery(sSQL, m_dsDataSet, "CATCHWORD", Db.Index.ITEMREL_PARENT_TYPE_ITEMREL_PARENT_KEY);

                // Tables[0] is taken to be the catchword table, which holds only while CATCHWORD
                // is the first table in m_dsDataSet.
                if (m_dsDataSet != null && m_dsDataSet.Tables[0] != null && m_dsDataSet.Tables[0].Rows.Count > 0)
                {
                    //Get path for every catchword retreived (from blob)
                    foreach (DataRow dr in m_dsDataSet.Tables[0].Rows)
                    {
                        sItemKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
                        // The path is kept in a blob column, so the query selects an empty
                        // placeholder and it is filled with one extra lookup per row.
                        sCatwordPath = Application.DataConn.GetBlobColumn("CATCHWORD", "ITEM_KEY", sItemKey, "CTW_PATH_DESC");
                        dr["CTW_PATH_DESC"] = sCatwordPath;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
        #endregion Catchword methods

        #region Properties
        /// <summary>
        /// Gets the item description.
        /// </summary>
        /// <value>The item description.</value>
        public virtual string ItemDescription
        {
            get
            {
                if (ItemDataRow != null)
                {
                    // SUBJECT1 serves as the description; an item without a loaded row gives an
                    // empty string.
                    return DornenoGlobal.ConvertNullAndTrim(ItemDataRow[DornenoDataSet.ColumnSubject1]);
                }
                return string.Empty;
            }
        }
        #endregion

        #region Create HTML/PDF

        public string CreateItemPrintHTML()
        {
            string sHTMLResult = String.Empty;

            try 
            {
                //XML
                string sItemXML = Xml.CreateItemPrintXML();

                //STYLESHEET
                string sItemPrintStylesheet = Xml.CreateItemPrintXSL();

                //If there's XML, then transform
                if (sItemXML.Length > 0)
                {
                    //Do XSLT
                    sHTMLResult = DornenoGlobal.XslTransform(sItemXML, sItemPrintStylesheet);;
                }

                //Check if auditing is enabled on FileAction
                if (Application.Config.AuditEnabled(App.AuditType.FileAction))
                {
                    //Done here: Print is done client-side, so why not log it explicitly on the server.
                    m_App.AuditRecord(ItemTypes.Item, ItemKey, App.AuditType.FileAction, String.Empty, Db.Index.None, "<FileAction>Print</FileAction>", true);
                }

                
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            // Any failure is traced and swallowed, leaving an empty string for the caller.
            return sHTMLResult;
        }
        #endregion

        #region Miscellaneous

        /// <summary>
        /// Gets or sets the folder tab.
        /// </summary>
        /// <value>The folder tab.</value>
        public string FolderTab
        {
            get { return m_sFolderTab; }
            set { m_sFolderTab = value; }
        }

        /// <summary>
        /// Gets a value indicating whether [is main item type].
        /// </summary>
        /// <value><c>true</c> if [is main item type]; otherwise, <c>false</c>.</value>
        public bool IsMainItemType
        {
            get
            {
                // MainItemTypes is a '|'-delimited string; the type is wrapped in bars so that one
                // type name cannot match part of another.
                return (m_App.MainItemTypes.IndexOf("|" + ItemType + "|") >= 0);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is workflow main item type.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is workflow main item type; otherwise, <c>false</c>.
        /// </value>
        public bool IsWorkflowMainItemType
        {
            get
            {
                // Same bar-wrapped lookup as IsMainItemType, done against the workflow list.
                return (m_App.WorkflowMainItemTypes.IndexOf("|" + ItemType + "|") >= 0);
            }
        }
        #endregion

        #region Applying math macros
        /// <summary>
        /// Updates the LINKED math macros.
        /// </summary>
        /// <returns></returns>
        private bool UpdateLinkedMathMacros()
        {
            bool bUpdated = false;

            // Disable when global flag was set.
            if (!DisableUpdateLinkedMathMacros) 
            {
                // The root types are split before the check below so the same list can be walked
                // once recalculation is needed.
                string[] sItemTypes = Application.Item.RootItemTypes.Split('|');                
                
                try
                {                   
                    // Only items whose type is a root type start recalculation on linked items.
                    if (Application.Item.RootItemTypes.IndexOf("|"+ItemType+"|") >= 0)
                    {
                        bool bRecalc = false;

                        // No math macros to recalculate when no related math domain macros occur in the updated fields.
                        if (m_oUpdateFields != null && m_oUpdateFields.Count > 0)
                        {
                            // Use null as an uninitialized value, empty string as initialized but no macros found in the item type.
                            string sMacros = null;

                            //search all altered fields
                            foreach (string fieldName in m_oUpdateFields)
                            {												
                                // Fields starting with "IT" or ending with "_KEY" are skipped as
                                // system and key columns; only other changed fields can set off a
                                // recalculation.
                                if (!fieldName.StartsWith("IT") && !fieldName.EndsWith("_KEY"))
                                {
                                    if (sMacros == null)
                                    {
                                    // The macro text is fetched at most once per call and only
                                    // after a relevant field is found. An empty result means no
                                    // macros, as opposed to not yet loaded.
                                    sMacros = m_App.Item.GetMathDomainMacroTextData(ItemType);
                                    }

                                    // This is a plain substring test, so a field named "AMOUNT"
                                    // also matches a macro that uses "AMOUNT2".
                                    if (sMacros.IndexOf(fieldName) >= 0)
                                    {
                                        bRecalc = true;
                                        break;
                                    }
                                }
                            }
                        }
                        if (bRecalc)
                        {
                            // Get item type keys which contain any <ANY %ItemType% ... > math macro.
                            string[] sItemsWithAnyMathMacro = Application.Item.GetMathDomainMacroBookData(ItemType);
                            
                            if (sItemsWithAnyMathMacro != null && sItemsWithAnyMathMacro.Length > 0)
                            {
                                foreach (string sLinkedItemType in sItemTypes)
                                {
                                    //fill array with all parent and child  item types
                                    if (sLinkedItemType.Length > 0 && sItemsWithAnyMathMacro.Contains(sLinkedItemType))
                                    {
                                        // First pass: the linked type may act as this item's
                                        // parent, and bIsParent is passed as true.
                                        bool mayUse = m_App.MayUseAsParent(ItemType, sLinkedItemType);
                                        if (mayUse && RecalcMathMacrosForLinkedItems(sLinkedItemType, mayUse))
                                        {
                                            bUpdated = true;
                                        }

                                        // Second pass: this item may act as the linked type's
                                        // parent. The argument is !mayUse, which is false here
                                        // because the call only runs when mayUse is true.
                                        mayUse = m_App.MayUseAsParent(sLinkedItemType, ItemType);
                                        if (mayUse && RecalcMathMacrosForLinkedItems(sLinkedItemType, !mayUse))
                                        {
                                            bUpdated = true;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Save the changes in recalculated items without automatically recalculating the macros.
                    if (bUpdated)
                    {
                        // Once anything linked was recalculated, this item is recalculated and
                        // committed too, with automatic workflow and linked recalculation turned
                        // off so the call does not loop back.
                        DisableAutomaticWorkflowAndRecalcMathMacros(this);
                    }
                }
                catch (Exception ex)
                {
                    // Errors are traced and swallowed, and the result is whatever bUpdated held
                    // when the error occurred.
                    System.Diagnostics.Trace.Write(ex);
                }
            }

            return bUpdated;
        }

        /// <summary>
        /// Recalculates all linked math macros without commit
        /// </summary>
        /// <param name="sRelItemType"></param>
        /// <param name="bIsParent"></param>
        /// <param name="irInclude">Include deleted</param>
        /// <returns></returns>
        private bool RecalcMathMacrosForLinkedItems(string sRelItemType, bool bIsParent, GaltaNia.GaltaNia.ItemRelIncludeRecords irInclude = GaltaNia.GaltaNia.ItemRelIncludeRecords.IncludeOnlyExistingReleations)
        {
            bool bRecalculated = false;

            try
            {
                if (!NeverCalculateMathMacrosForItemType(sRelItemType))
                {
                    GetRelItemKeysParameters szWhereClause = new GetRelItemKeysParameters();                    
                    {
                        szWhereClause.IncludeRecords = irInclude;
                        // With both existing and deleted relations included, items whose
                        // IT_PARENT_KEY is this item are excluded by an extra filter.
                        if (irInclude == GaltaNia.GaltaNia.ItemRelIncludeRecords.Both) {
                            szWhereClause.ItemFilterCondition = "IT_PARENT_KEY <> " + Application.DataConn.SqlEncode(this.ItemKey);
                        }
                    };
                    string[] sCKeys = GetRelItemKeys(sRelItemType, string.Empty, bIsParent, szWhereClause);
                    GaltaNia.IGaltaNia oGaltaNia = null;

                    if (sCKeys != null)
                    {
                        foreach (string sCKey in sCKeys)
                        {
                            // Items come from the expiring cache, so changes made here go to the
                            // shared cached instance.
                            oGaltaNia = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sCKey, m_App, sRelItemType);
                            // The flag is read before the next call, which sets it and then puts
                            // it back, so the original value is what counts below.
                            bool bDisableUpdateLinkedMathMacros = oGaltaNia.DisableUpdateLinkedMathMacros;
                            
                            // Disable automatic math macros recalculation, because code below is manually doing recalculation and there
                            // is no need to do this when calling CommitChanges(); it even leads to wrong results in some cases.
                            if (DisableAutomaticWorkflowAndRecalcMathMacros(oGaltaNia))
                            {
                                bRecalculated = true;
                            }

                            // Also recalculate and commit math macros of child items when parent has relevant math macros to recalculate
                            // and the child item has no math macros which were recalculated before. So child item has no sibling math macros.
                            if (!bIsParent && !bDisableUpdateLinkedMathMacros && HasSiblingMathMacros() && oGaltaNia.RecalcAndCommitLinkedMathMacrosInChildren(this.ItemType, new string[] { this.ItemKey }))
                            {
                                bRecalculated = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }

            return bRecalculated;
        }

        /// <summary>
        /// Check if item has sibling math macros to determine if itemtype needs recalc-and-commit.
        /// </summary>
        /// <returns>True if item type possibly has sibling math macros</returns>
        private bool HasSiblingMathMacros()
        {
            try
            {
                // Initialize value here, because creating profile is expensive when not required.
                if (m_iSiblingMathMacros < 0)
                {
                    // A value below zero means not yet computed. It is set to zero before the
                    // scan, so a failure partway through still caches a result and the scan never
                    // runs again.
                    m_iSiblingMathMacros = 0;

                    if (!NeverCalculateMathMacrosForItemType(ItemType) && this.FormFields != null)
                    {
                        // Search for any anyitemtype macros which contains own item type in their default/element value.
                        foreach (DornenoField hItemTypeField in this.FormFields)
                        {
                            // Double spaces are reduced once so "ANY  TYPE" still matches. The
                            // test is > 0, so a default value that starts with "ANY <type>" at
                            // position 0 is not counted.
                            if (hItemTypeField.HasMathDomainMacro && hItemTypeField.DefaultValue.Replace("  ", " ").IndexOf("ANY " + this.ItemType, StringComparison.OrdinalIgnoreCase) > 0)
                            {
                                m_iSiblingMathMacros++;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }

            return m_iSiblingMathMacros > 0;
        }

        /// <summary>
        /// Disables the automatic workflow and recalc math macros.
        /// </summary>
        /// <param name="it">The it.</param>
        /// <returns></returns>
        static private bool DisableAutomaticWorkflowAndRecalcMathMacros(IGaltaNia it)
        {
            // The caller's setting is saved so this helper leaves the item's linked-update flag as
            // it found it.
            bool bDisableUpdateLinkedMathMacros = it.DisableUpdateLinkedMathMacros;

            // Linked (child) items are not interesting here.
            it.DisableUpdateLinkedMathMacros = true;

            // The workflow suppression flag is set only for the duration of the commit. If
            // RecalcAndCommitMathMacros throws, the key and the linked flag are not restored.
            it.DisplayContext["DisableAutomaticWorkflow"] = true;           
            bool bChanged = it.RecalcAndCommitMathMacros();
            it.DisplayContext.Remove("DisableAutomaticWorkflow");

            // Restore initial value.
            it.DisableUpdateLinkedMathMacros = bDisableUpdateLinkedMathMacros;

            return bChanged;
        }
        #endregion Applying math macros

        #region Dorneno Extensions
        public bool IncludeCharFilter
        {
            get { return m_bIncludeCharFilter; }
            set { m_bIncludeCharFilter = value; }
        }
        #endregion

        #region HilTagAndPreviousValues

        /// <summary>
        /// Gets or sets a value indicating whether [detect multi level table keys].
        /// </summary>
        /// <value>
        /// <c>true</c> if [detect multi level table keys]; otherwise, <c>false</c>.
        /// </value>
        public bool DetectMultiLevelTableKeys
        {
            get { return m_bDetectMultiLevelTableKeys; }
            set { m_bDetectMultiLevelTableKeys = value; }
        }

        /// <summary>
        /// Gets the previous multi level table values.
        /// </summary>
        /// <value>
        /// The previous multi level table values.
        /// </value>
        public Hashtable PreviousMultiLevelTableValues
        {
            get
            {
                // Built lazily on first read, and only while detection is on; otherwise null may
                // be returned.
                if (m_htPreviousMultiLevelTableValues == null && DetectMultiLevelTableKeys)
                {
                    LoadAllMultiLevelTableKeys();
                }

                return m_htPreviousMultiLevelTableValues;
            }
        }

        /// <summary>
        /// Loads all multi level table keys.
        /// </summary>
        /// <returns></returns>
        private bool LoadAllMultiLevelTableKeys()
        {
            try
            {
                if (FormFields != null)
                {
                    System.Data.DataView hTableLevelInfo = FormFields.GetDependentTableLevelInfo();

                    if (hTableLevelInfo != null)
                    {
                        // A new table is made only when level info exists, so an item without it
                        // keeps returning null and is loaded again on each read.
                        m_htPreviousMultiLevelTableValues = new Hashtable();

                        IGaltaNiaTable hGaltaNiaTable = null;
                        string sRowKey = string.Empty;

                        // Check for each table if a multi level dependent field is filled
                        for (int iIndex = 0; iIndex < hTableLevelInfo.Count; iIndex++)
                        {
                            string sField = DornenoGlobal.ConvertNullAndTrim(hTableLevelInfo[iIndex]["FIELD"]);

                            // Possibly convert "FUNCTION" to "DFUNCTION"
                            FunctionDFunction(ref sField);

                            int iTableLevel = DornenoGlobal.ConvertNullToInt32(hTableLevelInfo[iIndex]["TABLELEVEL"]);
                            string sDependentField = DornenoGlobal.ConvertNullAndTrim(hTableLevelInfo[iIndex]["DEPENDENT_FIELD"]);

                            // Possibly convert "FUNCTION" to "DFUNCTION"
                            FunctionDFunction(ref sDependentField);

                            string sTableKey = DornenoGlobal.ConvertNullAndTrim(hTableLevelInfo[iIndex]["TABLEKEY"]);
                            int iDependentTableLevel = DornenoGlobal.ConvertNullToInt32(hTableLevelInfo[iIndex]["DEPENDENT_TABLELEVEL"]);

                            // Rows for the same table come one after another, so the table is only
                            // reloaded when its key changes. The row key is reset so a lookup
                            // never carries over from another table.
                            if (hGaltaNiaTable == null || string.Compare(hGaltaNiaTable.ItemKey, sTableKey, true) != 0)
                            {
                                // Get multi level table item
                                hGaltaNiaTable = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sTableKey, m_App, ItemTypes.Table) as IGaltaNiaTable;
                                sRowKey = string.Empty;
                            }

                            // This field needs a previous value
                            if (sDependentField.Length > 0)
                            {
                                if (DornenoGlobal.ConvertNullAndTrim(ItemDataRow[sDependentField]).Length > 0)
                                {
                                    // Get key of the used dependent value from the database
                                    sRowKey = hGaltaNiaTable.FindTableValueKey(sRowKey, iDependentTableLevel, DornenoGlobal.ConvertNullAndTrim(ItemDataRow[sDependentField]));
                                }
                                else
                                {
                                    // Dependent value is not filled, so no multi level key should be determined
                                    sRowKey = string.Empty;
                                }

                                if (sRowKey.Length > 0)
                                {
                                    // Mark this field with the previous multi level key
                                    m_htPreviousMultiLevelTableValues.Add(sField, sRowKey);
                                }
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }

            return false;
        }
        #endregion HilTagAndPreviousValues

        /// <summary>
        /// Function/DFunction problem solve
        /// </summary>
        /// <param name="sField"></param>
        protected void FunctionDFunction(ref string sField)
        {
            // CR813-16
            // "Function" normally is converted to "DFunction" by db provider for sql query` result;
            // In case case of OdbcDataReader for ORACLE function doesn't converts. So we need to convert it our self.
            if (Application.DataConn.DbType == Db.DbProvider.ODBC &&
                string.Compare(sField, "FUNCTION", true) == 0)
            {
                // Oracle via odbc driver returns Function as Function only
                sField = "DFUNCTION";
            }
            else if (string.Compare(sField, "DFUNCTION", true) == 0 &&
                Application.Item.ItemFields.IndexOf("DFUNCTION") < 0)
            {
                // Current Dorneno version doesn't support "DFunction": convert it!
                sField = "FUNCTION";
            }
        }

        #region UnfilteredCountNumber
        /// <summary>
        /// Returns the unfiltered total number of items in the complete record set
        /// </summary>
        public int UnfilteredRecordCount
        {
            get
            {
                int iUnfilerdRecordCount = 0;

                // The first time: calculate the UnfilteredRecordCount by executing the unfiltered count SQL statement and read the returned integer value
                if (m_iUnfilteredRecordCount < 0 && m_sCountSql.Length > 0)
                {
                    m_iUnfilteredRecordCount = Application.DataConn.SqlFirstNum(m_sCountSql);
                }

                // Write the real total count in easier readable integer variable and return it, if there is a record found
                if (m_iUnfilteredRecordCount >= 0)
                {
                    // Any negative value, meaning not yet computed, is reported as 0.
                    iUnfilerdRecordCount = m_iUnfilteredRecordCount;
                }

                return iUnfilerdRecordCount;
            }
        }
        #endregion

        #region Letter Template
        /// <summary>
        /// Determine LetterTemplateKey for current item
        /// </summary>
        public virtual string LetterTemplateKey
        {
            // The base class has no template; derived types override this.
            get { return string.Empty; }
        }
        #endregion Letter Template

        #region Copy Contact

        /// <summary>
        /// Current type to copy for copy contact handling
        /// </summary>
        private ContactTypeToCopy CopyContactType
        {
            get { return m_eContactTypeToCopy; }
            set { m_eContactTypeToCopy = value; }
        }

        #endregion

        #region Container
        /// <summary>
        /// Get container item key of the uppermost parent-container of the first folder 
        /// which is linked to this item.
        /// </summary>
        public string ContainerItemKey
        {
            get
            {
                return Application.Item.GetParentContFromKey(ItemKey, ItemType);
            }
        }
        #endregion

        #region Linked items delete
        /// <summary>
        /// Removes the linked workflows.
        /// </summary>
        private void RemoveLinkedWorkflows()
        {
            // Only active (not deleted) workflow instance links are removed. Unlike the activity
            // variant this method has no try/catch, so errors reach the caller.
            string sqlCommand = "SELECT DISTINCT CHILD_KEY FROM ITEMREL WHERE PARENT_KEY="
                              + this.Application.DataConn.SqlEncode(this.ItemKey)
                              + " AND CHILD_TYPE=" + this.Application.DataConn.SqlEncode(GaltaNias.ItemTypes.WorkflowInstance)
                              + " AND ITEMREL_DELETED IS NULL";

            var ds = new System.Data.DataSet();
            this.Application.DataConn.SqlQuery(sqlCommand, ds, "WF", Db.Index.ITEMREL_PARENT_TYPE_ITEMREL_PARENT_KEY);

            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // One instance object is reused, and its key is switched for each row before
                // deleting.
                var wfInstance = (IGaltaNiaWFInstance)GaltaNia.GaltaNia.GetIGaltaNiaFromType(ItemTypes.WorkflowInstance);
                wfInstance.Application = this.Application;

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    wfInstance.ItemKey = DornenoGlobal.ConvertNullAndTrim(dr["CHILD_KEY"]);
                    wfInstance.DeleteItem();
                }
            }
        }

        /// <summary>
        /// Determines whether address contact lookup.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is address contact lookup; otherwise, <c>false</c>.
        /// </returns>
        private bool IsAddressContactLookup()
        {
            return BookListType == App.BookListTypes.AddressLookup || BookListType == App.BookListTypes.ContactLookup;
        }

        /// <summary>
        /// Removes the linked activities.
        /// </summary>
        private void RemoveLinkedActivities()
        {
            try
            {
                string sqlCommand = "SELECT DISTINCT CHILD_KEY FROM ITEMREL WHERE PARENT_KEY="
                                  + this.Application.DataConn.SqlEncode(this.ItemKey)
                                  + " AND CHILD_TYPE=" + this.Application.DataConn.SqlEncode(GaltaNias.ItemTypes.Activity)
                                  + " AND ITEMREL_DELETED IS NULL";

                var ds = new System.Data.DataSet();
                this.Application.DataConn.SqlQuery(sqlCommand, ds, "Activities", Db.Index.ITEMREL_PARENT_TYPE_ITEMREL_PARENT_KEY);

                // The table is checked by name but read by index 0, which works because the
                // dataset is new and holds only that table.
                if (ds != null && ds.Tables.Count > 0 && ds.Tables["Activities"].Rows.Count > 0)
                {
                    var activity = (IGaltaNiaActivity)GaltaNia.GaltaNia.GetIGaltaNiaFromType(ItemTypes.Activity);
                    activity.Application = this.Application;

                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        activity.ItemKey = DornenoGlobal.ConvertNullAndTrim(dr["CHILD_KEY"]);
                        activity.DeleteItem();
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
        #endregion

        #region Miscellaneous

        /// <summary>
        /// Check whether a given condition based on a string value is matching the contents of the record's memo.
        /// The Memo and ItemNotes are loaded if not done already. Is used by item.LoadDornenoRecordSet().
        /// </summary>
        /// <param name="sMemoCondition">Condition to check, may be empty string</param>
        /// <returns>True if sMemoCondition is empty or when the condition is matching the memo contents</returns>
        public bool CheckMemoCondition(string sMemoCondition)
        {
            // Item is a souce document with parents: memo may only be loaded in wherefrommemo in item.LoadDornenoRecordSet,
            // this code must also check on existing iditemnotes otherwise whereclauses in multiple selects (deferred)
            // will yield mismatches in records!!!

            bool bMemoMatch = false;

            try
            {
                // An empty condition gives false here, whatever the summary says.
                if (sMemoCondition.Length > 0)
                {
                    // Obtain the contained memo value for which we need to check there's a WHERE condition
                    // Note also: (memo LIKE '%TPC-SPIN-SPOUT%')

                    string sMemoNeedle = sMemoCondition.Substring(sMemoCondition.IndexOf("=") + 1);

                    // Cleanup 
                    sMemoNeedle = sMemoNeedle.Trim().ToUpper();
                    // SQL syntax is stripped so "MEMO LIKE '%ABC%'" is reduced to the plain text
                    // "ABC". The word "LIKE" is also removed wherever it occurs inside the search
                    // text.
                    sMemoNeedle = sMemoNeedle.Replace("|", "");
                    sMemoNeedle = sMemoNeedle.Replace("LIKE", "");
                    sMemoNeedle = sMemoNeedle.Replace("%", "");
                    sMemoNeedle = sMemoNeedle.Replace("'", "");

                    // Whitespace is collapsed so the three-word split in the helper works
                    // reliably.
                    sMemoNeedle = System.Text.RegularExpressions.Regex.Replace(sMemoNeedle, @"\s+", " ");
                    sMemoNeedle = sMemoNeedle.Trim();

                    string sItemMemo = Memo.ToUpper();

                    if (string.Compare(sMemoNeedle, "IS NULL", true) == 0)
                    {
                        // Item notes count as memo content, so IS NULL needs both the memo and the
                        // notes to be empty.
                        bMemoMatch = (sItemMemo.Length == 0 && ItemNotes.Count == 0);
                    }
                    else if (string.Compare(sMemoNeedle, "IS NOT NULL", true) == 0)
                    {
                        bMemoMatch = (sItemMemo.Length > 0 || ItemNotes.Count > 0);
                    }
                    else
                    {
                        // Match against Memo
                        bMemoMatch = CheckMemoCondition(sMemoNeedle, sItemMemo);

                        // Match against ItemNote
                        if (!bMemoMatch && ItemNotes.Count > 0)
                        {
                            foreach (Note oNote in this.ItemNotes)
                            {
                                bMemoMatch = CheckMemoCondition(sMemoNeedle, oNote.Text);

                                if (bMemoMatch)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exe)
            {
                System.Diagnostics.Trace.WriteLine(exe);
            }

            return bMemoMatch;
        }

        /// <summary>
        /// Do the check on the condition
        /// </summary>
        /// <param name="sValue">Normalized Natural Desire Filter Term</param>
        /// <param name="sMemoText">Contents of the Memo or ITEMNOTE field</param>
        /// <returns>True if approved, otherwise false</returns>
        private bool CheckMemoCondition(string sValue, string sMemoText)
        {
            bool bValue = false;

            try
            {
                // An empty memo or note never matches, even for an empty needle.
                if (sValue.Length > 0 && sMemoText.Length > 0)
                {
                    // Ensure case-insensitivity

                    sMemoText = sMemoText.ToUpper();

                    // Implement Natural Desire Filter

                    string[] arrValue = sValue.Split(' ');

                    // Only "A OR B" and "A AND B" are treated as operators. Any other three-word
                    // phrase, and every other length, is searched as one substring, so "A OR B OR
                    // C" is looked for literally.
                    if (arrValue.Length == 3) // this is a simple condition
                    {
                        if (string.Compare(arrValue[1], "OR", true) == 0)
                        {
                            // Find either condition
                            bValue = (sMemoText.IndexOf(arrValue[0]) >= 0 || sMemoText.IndexOf(arrValue[2]) >= 0);
                        }
                        else if (string.Compare(arrValue[1], "AND", true) == 0)
                        {
                            // Find both conditions
                            bValue = (sMemoText.IndexOf(arrValue[0]) >= 0 && sMemoText.IndexOf(arrValue[2]) >= 0);
                        }
                        else
                        {
                            // Find contained value
                            bValue = (sMemoText.IndexOf(sValue) >= 0);
                        }
                    }
                    else // default condition
                    {
                        // Find contained value
                        bValue = (sMemoText.IndexOf(sValue) >= 0);
                    }
                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }

            return bValue;
        }
        #endregion

        #region public GetRoleDataSet()
        /// <summary>
        /// Returns a dataset populated with links from <code>this</code> to roles.
        /// </summary>
        /// <returns></returns>
        public DataSet GetRoleDataSet()
        {
            try
            {
                // Built once per instance; later calls return the cached set even if the relations
                // have changed since.
                if (m_dsRoleDataSet == null)
                {
                    m_dsRoleDataSet = new DataSet();

                    // Determine all valid reltypes
                    string commandText = "SELECT RELTYPE_KEY, PARENT_TYPE FROM RELTYPE WHERE PARENT_TYPE IN " +
                         "('ADDRESS','CONTACT') AND CHILD_TYPE=" +
                         Application.DataConn.SqlEncode(this.ItemType) +
                         " AND RELTYPE_KEY NOT IN ('CONTACTDOC1','CONTACTFOLD') " +
                         "AND (HIDDEN IS NULL OR HIDDEN='0')";
                    DataTable dataTable = null;

                    var ds = new System.Data.DataSet();
                    Application.DataConn.SqlQuery(commandText, ds, "RELTYPES", Db.Index.RELTYPE_CHILD_TYPE_HIDDEN_USECOUNT);

                    if (ds.Tables.Count > 0 &&
                        ds.Tables["RELTYPES"].Rows.Count > 0)
                    {
                        dataTable = ds.Tables[ds.Tables.IndexOf("RELTYPES")];
                    }

                    if (dataTable != null)
                    {
                        // Create statement for retrieving selected template
                        // First determine table selection based on parent_type

                        string sOrderBy = string.Empty;
                        string sSelect = DornenoGlobal.NullString;

                        // sOrderBy -optional ORDER BY part of SQL-statement
                        string sReltype = DornenoGlobal.NullString,
                            sParenttype = DornenoGlobal.NullString;

                        // Create datasets
                        m_dsRoleDataSet = new DataSet();

                        int iRow;
                        for (iRow = 0; iRow < dataTable.Rows.Count; iRow++)
                        {
                            // Stop on first template match for PERSONGRP type and subject
                            DataRow dataRow = dataTable.Rows[iRow];

                            sReltype = DornenoGlobal.ConvertNullAndTrim(dataRow["RELTYPE_KEY"]);
                            sParenttype = DornenoGlobal.ConvertNullAndTrim(dataRow["PARENT_TYPE"]);

                            if (Application.Item.IsValidItemTypeForRole(sParenttype))
                            {
                                // Complete SELECT-statement based on knowledge of type of link 

                                switch (sParenttype)
                                {
                                    case ItemTypes.Address:
                                        sSelect = "DISTINCT I.ITEM_KEY, I.COMPANY, I.MAILADDRESS, I.CITY, I.ZIPCODE, R.ITEMREL_KEY, R.ITEMREL_EXTENSION_KEY, ROLE.PARENT_KEY AS ROLE_KEY";
                                        sOrderBy = "I.COMPANY";
                                        break;
                                    case ItemTypes.Contact:
                                        sSelect = "DISTINCT I.ITEM_KEY, I.FIRSTNAME, I.PREFIX, I.SURNAME, I.INITIALS, R.ITEMREL_KEY, R.ITEMREL_EXTENSION_KEY, ROLE.PARENT_KEY AS ROLE_KEY";
                                        sOrderBy = "I.SURNAME";
                                        break;
                                }

                                // The left join attaches the role linked through the relation's
                                // extension record, so ROLE_KEY is null when a relation has no
                                // role.
                                sSelect = "SELECT " + sSelect + " FROM ITEM I, ITEMREL R LEFT OUTER JOIN ITEMREL ROLE ON R.ITEMREL_EXTENSION_KEY = ROLE.CHILD_KEY AND ROLE.PARENT_TYPE = 'ROLE' AND ROLE.CHILD_TYPE = 'ITEMREL_EXTENSION' AND ROLE.ITEMREL_DELETED IS NULL";
                                sSelect = sSelect + " WHERE R.CHILD_KEY=" + m_App.DataConn.SqlEncode(this.ItemKey) + " AND R.PARENT_TYPE='" + sParenttype + "'";

                                // Add reltype_key condition to select statement
                                sSelect += " AND I.ITEM_KEY=R.PARENT_KEY";
                                sSelect = sSelect + " AND R.RELTYPE_KEY=" + m_App.DataConn.SqlEncode(sReltype);
                                sSelect += " AND R.ITEMREL_DELETED IS NULL AND I.ITEM_DELETED IS NULL";

                                //add applison + archived cond
                                sSelect += Application.Item.ItemAppliesToCond(sParenttype, "I");
                                sSelect += Application.Item.ItemArchivedCond(sParenttype, "I", this.ItemKey);
                                sSelect += Application.Item.ItemCreatedCondition(sParenttype, "I");

                                if (sOrderBy.Length > 0)
                                {
                                    sSelect = sSelect + " ORDER BY " + sOrderBy;
                                }

                                // Each parent type fills its own table, named after the type. A
                                // second reltype for the same parent type adds its rows to that
                                // same table.
                                Application.DataConn.SqlQuery(sSelect, m_dsRoleDataSet, sParenttype, Db.Index.ITEMREL_CHILD_TYPE_ITEMREL_CHILD_KEY, "R");
                            }
                        }

                        // Role keys are SQL-encoded as they are added and joined with commas so
                        // they can go straight into the IN list below.
                        DornenoStringList oLinkedItemList = new DornenoStringList(true, false, ',');

                        if (m_dsRoleDataSet != null && m_dsRoleDataSet.Tables.Count > 0)
                        {
                            string key = "ROLE_KEY";

                            foreach (DataTable table in m_dsRoleDataSet.Tables)
                            {
                                if (table != null && table.Rows.Count > 0)
                                {
                                    foreach (DataRow dr in table.Rows)
                                    {
                                        if (DornenoGlobal.ConvertNullAndTrim(dr[key]).Length > 0)
                                        {
                                            oLinkedItemList.AddStringToList(m_App.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(dr[key])));
                                        }
                                    }
                                }
                            }
                        }

                        if (oLinkedItemList.HasValues)
                        {
                            sSelect = "SELECT ITEM_KEY, SUBJECT1 FROM ITEM WHERE ITEM_KEY IN (" + oLinkedItemList.ToString() + ") ORDER BY SUBJECT1";

                            // Role names are added as a "ROLE" table next to the address and
                            // contact tables, which lets callers resolve ROLE_KEY to a subject.
                            Application.DataConn.SqlQuery(sSelect, m_dsRoleDataSet, "ROLE", Db.Index.ITEM_PRIMARY);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return m_dsRoleDataSet;
        }

        /// <summary>
        /// Sets the ItemKey of the selected Roles in the case dialog box
        /// Key = ItemKey, Value = roleKey
        /// </summary>
        public System.Collections.Hashtable RefCopySelectedRoleLinkedItems
        {
            get { return m_htRefCopySelectedRoleLinkedItems; }
            set { m_htRefCopySelectedRoleLinkedItems = value; }
        }
        #endregion

        #region Case Relation
        /// <summary>
        /// Linkes the case relation.
        /// </summary>
        /// <param name="sParentKey">The s parent key.</param>
        /// <param name="sChildKey">The s child key.</param>
        /// <param name="sRelType">Type of the s rel.</param>
        /// <param name="bLinkAsParent">if set to <c>true</c> [b link as parent].</param>
        private void LinkCaseRelation(string sParentKey, string sChildKey, string sRelType, bool bLinkAsParent)
        {
            try
            {
                if (!string.IsNullOrEmpty(sParentKey) && !string.IsNullOrEmpty(sChildKey))
                {
                    IGaltaNiaFolder itParentFolder = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sParentKey, m_App, ItemTypes.Folder) as IGaltaNiaFolder;

                    if(itParentFolder != null && itParentFolder.CaseType != null)
                    {
                        // The enum default stands for no relation between the two case types; in
                        // that case nothing is linked.
                        CaseTypeRelation.CaseTypeRelationType eCaseRelationType = default(CaseTypeRelation.CaseTypeRelationType);
                        IGaltaNiaFolder itChildFolder = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sChildKey, m_App, ItemTypes.Folder) as IGaltaNiaFolder;

                        if (itChildFolder != null && itChildFolder.CaseType != null)
                        {
                            eCaseRelationType = itParentFolder.CaseType.GetCaseTypeRelationType(itChildFolder.CaseType.VersionId, false);
                        }

                        if (eCaseRelationType != default(CaseTypeRelation.CaseTypeRelationType))
                        {
                            // link the parent folder as requested
                            itParentFolder.SetItemRelExtension(sChildKey, ItemTypes.Folder, sRelType, bLinkAsParent);

                            // link the parent case relation as required by the case types relation
                            IGaltaNiaCaseRelation itCaseRelation = GaltaNia.GaltaNia.GetIGaltaNiaFromType("CRELATION") as IGaltaNiaCaseRelation;

                            itCaseRelation.Application = this.m_App;
                            // An empty key means no case relation item is set up for this relation
                            // type, and only the folder link is made.
                            string sCaseRelationKey = itCaseRelation.GetCaseRelationByRelationType(eCaseRelationType);

                            if (sCaseRelationKey.Length > 0)
                            {
                                itCaseRelation.ItemKey = sCaseRelationKey;

                                if (itCaseRelation != null)
                                {
                                    itCaseRelation.LinkCaseRelation(itParentFolder);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }
        }
        #endregion

        #region ADRESS ROLE
        /// <summary>
        /// Updates the address role field with the name of the selected role.
        /// </summary>
        /// <param name="sRoleKey">Key of the selected role.</param>
        /// <param name="sRoleName">Name of the selected role.</param>
        public void UpdateRoleField(string sRoleKey, string sRoleName)
        {
            try
            {
                if (sRoleKey.Length > 0)
                {
                    // Nothing happens when the form has no field bound to the %ADDRESS_ROLE%
                    // macro.
                    DornenoField hADDRESSROLEField = FormFields.GetMacroField("%ADDRESS_ROLE%");

                    if (hADDRESSROLEField != null)
                    {
                        // Make ADDRESS_ROLE field empty if NONE was selected
                        if (String.Compare(sRoleKey, "NONE", true) == 0)
                        {
                            // NONE does not clear the field: it writes the localized word in angle
                            // brackets, for example "<None>".
                            sRoleName = string.Format("<{0}>", DornenoGlobal.FirstUpper(Application.LoadString("NONE")));
                        }

                        // Only update field when value was really changed
                        if (string.Compare(DornenoGlobal.ConvertNullAndTrim(ItemDataRow[hADDRESSROLEField.Field]), sRoleName, true) != 0)
                        {
                            // Mark field as changed
                            ItemDataRow[hADDRESSROLEField.Field] = sRoleName;

                            // commit changes, because activestat or rules might be dependent of this field
                            Commit();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
        #endregion

        #region Get BLOB
        /// <summary>
        /// Gets the first BLOB key.
        /// </summary>
        /// <returns></returns>
        public string GetFirstBlobKey()
        {
            // The blob with the lowest IT_SEQUENCE among the non-deleted blob children comes
            // first.
            string commandText = string.Format("SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY = {0} AND ITEM_DELETED IS NULL AND ITEMTYPE_KEY = {1} ", Application.DataConn.SqlEncode(ItemKey), Application.DataConn.SqlEncode(ItemTypes.Blob));
            commandText += Application.Item.ItemAppliesToCond(ItemTypes.Blob);
            commandText += " ORDER BY IT_SEQUENCE ASC";

            // The first string from the query is returned; when no blob matches, this is whatever
            // SqlFirstString gives for an empty result.
            return Application.DataConn.SqlFirstString(commandText);
        }
        #endregion

        #region ValidationSetting
        /// <summary>
        /// Gets the validation settings.
        /// </summary>
        /// <value>The validation settings.</value>
        public IGaltaNia ValidationSettings
        {
            get
            {
                try
                {
                    if (m_diValSettings == null)
                    {
                        string sKeyToValSettings = string.Format("VALIDATIONSETTINGSKEYS-{0}",ItemKey);
                        // The key found is cached for each item, so other instances for the same
                        // item skip the relation query. A lookup that finds nothing caches nothing
                        // and runs again next time.
                        if (m_App.Cache.ExpiringCache[sKeyToValSettings] ==  null)
                        {
                            // Several validation settings may be linked; only the first key found
                            // is used.
                            string[] sValSettings = GetRelItemKeys(ItemTypes.ValidationSetting, ItemTypes.BookValidation, true);

                            // Takes the first key found
                            if (sValSettings != null && sValSettings.Length > 0)
                            {
                                m_diValSettings = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sValSettings[0], m_App,
                                                                                             ItemTypes.ValidationSetting);
                                m_App.Cache.ExpiringCache[sKeyToValSettings] = sValSettings[0];
                            }
                        }
                        else
                        {
                            string itemKey = DornenoGlobal.ConvertNullAndTrim(m_App.Cache.ExpiringCache[sKeyToValSettings]);
                            // A cached empty key loads nothing, and the property returns null.
                            if(!string.IsNullOrEmpty(itemKey))
                            {
                                  m_diValSettings = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(itemKey, m_App,
                                                                    ItemTypes.ValidationSetting);
                            }
                        }
                    }


                }
                catch (Exception exc)
                {
                    System.Diagnostics.Trace.WriteLine(exc);
                }
                return m_diValSettings;
            }

        }
        #endregion

        #region Document Archive

        /// <summary>
        /// Archives/unarchives spontaneous document including related spontaneous documents when can.
        /// @required Mustn't be used in action handlers as can extremely affect performance!
        /// @&lt;arg name="<paramref name="bArchive"/>" type="bool" desc="True to archive, False to unarchive" /&gt;
        /// @&lt;arg name="<paramref name="bCanArchiveLinkedDocuments"/>" type="bool" desc="Is can archive linked documents"/&gt;
        /// </summary>
        private bool ArchiveFolderAndLinkedDocuments(bool bArchive, bool bCanArchiveLinkedDocuments)
        {
            bool bArchiveable = false;

            try
            {
                // Archiving and unarchiving both go ahead only when CanArchive reports one of
                // these two codes; any other status is logged as insufficient rights.
                CanArchiveStatusCode nCanArchiveResult = CanArchive();

                if (nCanArchiveResult == CanArchiveStatusCode.Archivable
                    || nCanArchiveResult == CanArchiveStatusCode.Unarchivable)
                {
                    bool bRightsOk = true;

                    if (!bArchive)
                    {
                        // We need rights UNLESS item is already archived -- then we can unarchive as long as we're in
                        // Destruction mode. Note that for unarchiving we can only check if we may read because there
                        // may exist no security on the archive settings so we can't check if MAY_ARCHIVE == 1!
                        bRightsOk = (this.Rights.MayView && this.Application.User.Mode == DornenoUser.UserMode.Destruction);

                        if (!bRightsOk)
                        {
                            System.Diagnostics.Trace.WriteLine(GetInsufficientUnArchiveRightsMessage(this, "INSUFFICIENTRIGHTS_ONITEM_READ"));
                        }
                    }

                    if (bRightsOk)
                    {
                        // Attempt to archive
                        Archive(bArchive, bCanArchiveLinkedDocuments);

                        bArchiveable = true;
                    }
                }
                else
                {
                    System.Diagnostics.Trace.WriteLine(string.Format(this.Application.LoadString("INSUFFICIENTRIGHTS_ARCHIVE"), ItemType, ItemKey, this.Application.User.UserName));
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return bArchiveable;
        }


        #endregion
    }
}

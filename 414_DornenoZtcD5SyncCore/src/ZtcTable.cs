/*
 * Keeps lookup tables in the application's item store in step with embedded XML resources and with
 * table data fetched from the ZTC web service. Default tables are created once and recorded as
 * root-case mapping attributes. Case-type status, result and partner tables, and ZTC custom
 * tables, are found, reused or created per ZTC id or case-type version and recorded through
 * MappingField. Each table value is a TABLECON item under its table: TEXT1 to TEXT4 hold the level
 * path, NUM1 the level in multi-level tables, BOL1 the disabled flag and DATE1/DATE2 the validity
 * dates. Most methods catch exceptions, write them to Trace and return an empty key or false
 * rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

using Dorneno.Ztc.D5SyncCore.WebServices;
using GaltaNiaTable = Dorneno.GaltaNias.OGaltaNiaTable;
using ZtcService = Dorneno.Ztc.D5SyncCore.WebServices.ZtcService;

namespace Dorneno.Ztc.D5SyncCore
{
    /// <summary>
    /// Keeps no state of its own besides the App passed to the constructor; table keys live in
    /// MappingField and in the item store, so each call works from what is stored at that moment.
    /// </summary>
    public class ZtcTable
    {
        /// <summary>
        /// Application context used for configuration, the current user's language, both data
        /// connections and item creation; it is set once in the constructor and read by every
        /// method without a null check.
        /// </summary>
        Dorneno.DornenoApp.App m_App;
        #region Constants

        /// <summary>
        /// These six keys have two roles: each is the root-case attribute name under which
        /// AddDefaultTableToD5 stores the table key, and each is the resource key passed to
        /// Global.LoadString with "NL" to get the table's display name.
        /// </summary>
        internal const string MANUALDECISION_TABLE = "MANUALDECISION_V2";
        internal const string MANUALDECISION_REJECTEDCHECKLIST_TABLE = "MANUALDECISION_REJECTEDCHECKLIST_V2";
        internal const string MANUALDECISION_TABLE_LASTSTATUS = "MANUALDECISION_LASTSTATUS_V2";
        internal const string MANUALDECISION_REJECTEDCHECKLIST_TABLE_LASTSTATUS = "MANUALDECISION_REJECTEDCHECKLIST_LASTSTATUS_V2";
        internal const string MANUALDECISION_REJECTEDCHECKLIST_TABLE_SINGLERESULT = "MANUALDECISION_REJECTEDCHECKLIST_SINGLERESULT";
        internal const string MANUALDECISION_REJECTEDCHECKLIST_D53_TABLE = "MANUALDECISION_REJECTEDCHECKLIST_D53_V2";

        /// <summary>
        /// Mapping keys for the confidentiality, document status and case confidentiality tables,
        /// used in the same two roles as the manual-decision keys.
        /// </summary>
        internal const string CONFIDENTIALITYTABLE = "CONFIDENTIALITYTABLE";
        internal const string DOCUMENTSTATUSTABLE = "DOCUMENTSTATUSTABLE";
        /// <summary>
        /// Text stored at level 3 of a result value in place of a year count, used whenever the
        /// RetentionTerm attribute does not convert to a positive number of months.
        /// </summary>
        internal const string RETENTION_TERM = "n.v.t.";
        internal const string CONFIDENTIALITYTABLE_CASE = "CONFIDENTIALITYTABLE_CASE";
        /// <summary>
        /// Item columns that receive a value's ValidFrom and ValidUntil dates;
        /// UpdateExpiredTableValues reads the same two columns in its SQL when enabling and
        /// disabling values.
        /// </summary>
        const string VALIDFROMFIELD = "DATE1";
        const string VALIDUNTILFIELD = "DATE2";
        #endregion

        public ZtcTable(App app) {
            m_App = app;
        }

        /// <summary>
        /// Creates each default lookup table that has no mapping attribute yet, in a fixed order,
        /// and fills new ones from embedded resources. A table gets values from XML only when its
        /// resource loads and holds the matching *_VALUES data table. Because everything sits in
        /// one try block, an exception in any step skips all later steps and is only traced.
        /// </summary>
        public void CreateDefaultTable()
        {
            try
            {
                AddDefaultTableToD5("DEPARTMENTTABLE", Global.LoadString("DEPARTMENTTABLE"), null, true);
                // Must follow the AddDefaultTableToD5 call above, because UpdateFixedTableValues
                // looks the table up by this mapping key and does nothing when no key is stored;
                // its values come from the ZTC fixed table named "Responsible".
                UpdateFixedTableValues("DEPARTMENTTABLE", "Responsible");
                // Created without values and as a fixed table, so on later runs a mapped channel
                // table that was deleted in the store is restored.
                AddDefaultTableToD5("CHANNELTABLE", Global.LoadString("CHANNELTABLE"), null, true);
                AddDecisionMakingStatusTableAndValues();
                // All six manual-decision tables come from this one resource; if it fails to load
                // or has no tables, those six and the two confidentiality tables nested inside
                // this check are all skipped.
                DataSet dsSystemTables = Global.GetDataSetFromXmlResource("WorkflowTableValues.xml"); // Get Handlingtypes from Xml
                if (dsSystemTables != null)
                {
                    if (dsSystemTables.Tables.Count > 0)
                    {
                        if (dsSystemTables.Tables["MANUALDECISION_V2_VALUES"] != null)
                        {
                            // Display names here are loaded with "NL" explicitly, while the
                            // department and channel names above use the LoadString overload
                            // without a language.
                            AddDefaultTableToD5(MANUALDECISION_TABLE, Global.LoadString(MANUALDECISION_TABLE, "NL"), dsSystemTables.Tables["MANUALDECISION_V2_VALUES"]);
                        }
                        if (dsSystemTables.Tables["MANUALDECISION_REJECTEDCHECKLIST_V2_VALUES"] != null) // Create Handlingtypes for rejected case tasks table
                        {
                            AddDefaultTableToD5(MANUALDECISION_REJECTEDCHECKLIST_TABLE, Global.LoadString(MANUALDECISION_REJECTEDCHECKLIST_TABLE, "NL"), dsSystemTables.Tables["MANUALDECISION_REJECTEDCHECKLIST_V2_VALUES"]);
                        }

                        if (dsSystemTables.Tables["MANUALDECISION_REJECTEDCHECKLIST_D53_V2_VALUES"] != null) // Create Handlingtypes checklist decline table for D53
                        {
                            AddDefaultTableToD5(MANUALDECISION_REJECTEDCHECKLIST_D53_TABLE, Global.LoadString(MANUALDECISION_REJECTEDCHECKLIST_D53_TABLE, "NL"), dsSystemTables.Tables["MANUALDECISION_REJECTEDCHECKLIST_D53_V2_VALUES"]);
                        }

                        if (dsSystemTables.Tables["MANUALDECISION_LASTSTATUS_V2_VALUES"] != null)
                        {
                            AddDefaultTableToD5(MANUALDECISION_TABLE_LASTSTATUS, Global.LoadString(MANUALDECISION_TABLE_LASTSTATUS, "NL"), dsSystemTables.Tables["MANUALDECISION_LASTSTATUS_V2_VALUES"]);
                        }
                        if (dsSystemTables.Tables["MANUALDECISION_REJECTEDCHECKLIST_LASTSTATUS_V2_VALUES"] != null) // Create Handlingtypes for rejected case tasks table
                        {
                            AddDefaultTableToD5(MANUALDECISION_REJECTEDCHECKLIST_TABLE_LASTSTATUS, Global.LoadString(MANUALDECISION_REJECTEDCHECKLIST_TABLE_LASTSTATUS, "NL"), dsSystemTables.Tables["MANUALDECISION_REJECTEDCHECKLIST_LASTSTATUS_V2_VALUES"]);
                        }
                        if (dsSystemTables.Tables["MANUALDECISION_REJECTEDCHECKLIST_SINGLERESULT_VALUES"] != null) // Create Handlingtypes for rejected case tasks table
                        {
                            AddDefaultTableToD5(MANUALDECISION_REJECTEDCHECKLIST_TABLE_SINGLERESULT, Global.LoadString(MANUALDECISION_REJECTEDCHECKLIST_TABLE_SINGLERESULT, "NL"), dsSystemTables.Tables["MANUALDECISION_REJECTEDCHECKLIST_SINGLERESULT_VALUES"]);
                        }
                        // The two confidentiality resources are read only inside the
                        // workflow-resource check, so they depend on WorkflowTableValues.xml
                        // having loaded with at least one table.
                        DataSet dsConfidentialityTable = Global.GetDataSetFromXmlResource("ConfidentialityTable.xml"); // Get Confidentiality levelsfrom Xml
                        if (dsConfidentialityTable != null)
                        {
                            if (dsConfidentialityTable.Tables.Count > 0)
                            {
                                if (dsConfidentialityTable.Tables["CONFIDENTIALITYTABLE_VALUES"] != null)
                                {
                                    AddDefaultTableToD5(CONFIDENTIALITYTABLE, Global.LoadString(CONFIDENTIALITYTABLE, "NL"), dsConfidentialityTable.Tables["CONFIDENTIALITYTABLE_VALUES"]);
                                }
                            }
                        }

                        DataSet dsConfidentialityTableCase = Global.GetDataSetFromXmlResource("ConfidentialityTableCase.xml"); // Get Confidentiality levelsfrom Xml
                        if (dsConfidentialityTableCase != null)
                        {
                            if (dsConfidentialityTableCase.Tables.Count > 0)
                            {
                                if (dsConfidentialityTableCase.Tables["CONFIDENTIALITYTABLE_CASE_VALUES"] != null)
                                {
                                    AddDefaultTableToD5(CONFIDENTIALITYTABLE_CASE, Global.LoadString(CONFIDENTIALITYTABLE_CASE, "NL"), dsConfidentialityTableCase.Tables["CONFIDENTIALITYTABLE_CASE_VALUES"]);
                                }
                            }
                        }
                    }
                }

                // Unlike the confidentiality tables, the document status table sits outside the
                // workflow-resource check and is created even when that resource yields nothing.
                DataSet dsDocumentStatusTable = Global.GetDataSetFromXmlResource("DocumentStatusTableValues.xml");
                if (dsDocumentStatusTable != null)
                {
                    if (dsDocumentStatusTable.Tables.Count > 0)
                    {
                        if (dsDocumentStatusTable.Tables["DOCUMENTSTATUSTABLE_VALUES"] != null)
                        {
                            AddDefaultTableToD5(DOCUMENTSTATUSTABLE, Global.LoadString(DOCUMENTSTATUSTABLE, "NL"), dsDocumentStatusTable.Tables["DOCUMENTSTATUSTABLE_VALUES"]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Runs only when DecisionMakingEnabled is set. When no DECISIONSTATUSTABLE attribute
        /// exists it creates the table with five fixed values in a set order, commits it and
        /// records its key; an existing table is left as it is, whatever values it holds. Either
        /// way the key is registered under TABLEMENU.
        /// </summary>
        private void AddDecisionMakingStatusTableAndValues()
        {
            try
            {
                if (m_App.Config.DecisionMakingEnabled)
                {
                    var sMappingFieldName = "DECISIONSTATUSTABLE";
                    var sD5TableKey = string.Empty;
                    var sTableName = "Decision Making Status";

                    GaltaNiaTable diDecisionStatus = new GaltaNiaTable { Application = m_App };
                    if (!MappingField.RootCaseAttributeExists(sMappingFieldName, out sD5TableKey))
                    {
                        // The new table gets a fresh UID as its key and the fixed name "Decision
                        // Making Status"; the name is not loaded from resources.
                        diDecisionStatus.NewItem((string)DornenoGlobal.DornenoGetUID(), sTableName);
                        var tableValues = new string[] { "Concept", "Accorderen", "Agenderen", "Vergaderen", "Besluit definitief" };

                        foreach (var tableValue in tableValues)
                        {
                            diDecisionStatus.AddTableValue(tableValue, tableValue, false);
                        }

                        // Commit happens before the mapping attribute is written, and the key is
                        // read from ItemKey after the commit.
                        diDecisionStatus.Commit();
                        MappingField.AddorUpdateRootCaseAttribute(sMappingFieldName, diDecisionStatus.ItemKey);
                        sD5TableKey = diDecisionStatus.ItemKey;
                    }

                    // sD5TableKey holds the existing key, or the new key after creation.
                    AdminContainer.AddD5ItemToAdminContainer("TABLEMENU", sD5TableKey, "ITEM", m_App);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Returns the table key, whether found through the mapping or just created; after an
        /// exception it returns whatever key had been set by then, which is empty or the mapped
        /// key. A new table gets values only from a non-null DataTable with at least one row. For
        /// an existing mapping, only fixed tables are reloaded and undeleted when deleted in the
        /// store.
        /// </summary>
        string AddDefaultTableToD5(string sMappingKey, string sTableName, System.Data.DataTable dtTableValue, bool bIsFixedTable = false)
        {
            string sD5TableKey = string.Empty;
            try
            {
                GaltaNiaTable diTable = new GaltaNiaTable { Application = m_App };
                // When the mapping exists, the out argument receives the stored key, which the
                // else branch and the TABLEMENU registration then use.
                if (!MappingField.RootCaseAttributeExists(sMappingKey, out sD5TableKey))
                {
                    diTable.NewItem((string)DornenoGlobal.DornenoGetUID(), sTableName);

                    if (dtTableValue != null)
                        if (dtTableValue.Rows.Count > 0)
                        {
                            LoadTableValues(diTable, dtTableValue);
                        }
                    // The mapping is written from diTable.ItemKey before Commit, so it relies on
                    // NewItem having assigned the key.
                    MappingField.AddorUpdateRootCaseAttribute(sMappingKey, diTable.ItemKey);
                    diTable.Commit();
                    sD5TableKey = diTable.ItemKey;
                }
                else
                {
                    if (bIsFixedTable)
                    {
                        // A fresh object is built from the stored key so its deleted state can be
                        // read; tables passed with bIsFixedTable false are never checked or
                        // restored.
                        diTable = new GaltaNiaTable(sD5TableKey, m_App);
                        if (diTable != null && diTable.IsDeleted)
                        {
                            diTable.UndeleteItem();
                        }
                    }
                }
                // Registration runs for both new and existing tables, so every default table is
                // listed under TABLEMENU after each run.
                AdminContainer.AddD5ItemToAdminContainer("TABLEMENU", sD5TableKey, "ITEM", m_App);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return sD5TableKey;
        }

        /// <summary>
        /// Chooses which column of the value rows to read: "NL" for a table whose name is
        /// "vertrouwelijkheid" in any letter case, otherwise the current user's language, with "NL"
        /// again when that language is blank. Each row then adds one value whose stored and shown
        /// text are both that column's text. A missing column throws on the first row; the
        /// exception is traced and values added before it stay.
        /// </summary>
        private void LoadTableValues(GaltaNiaTable diTable, DataTable dtTableValues)
        {
            try
            {
                // The table name is read back from TEXT1 of the item just created by NewItem,
                // trimmed and lowercased, so spacing and case do not affect the match.
                var tableValueColumn = DornenoGlobal.ConvertNullAndTrim(diTable.ItemDataRow["TEXT1"]).ToLower().Equals("vertrouwelijkheid") ? string.Empty : m_App.User.Language;
                var tableValue = string.Empty;
                if (string.IsNullOrWhiteSpace(tableValueColumn))
                {
                    tableValueColumn = "NL";
                }

                foreach (DataRow dtTableValue in dtTableValues.Rows)
                {
                    tableValue = dtTableValue[tableValueColumn] as string;
                    diTable.AddTableValue(tableValue, tableValue, false);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Finds or creates the status table for one case-type version and syncs its values. The
        /// mapped table is kept when its values match the XML exactly; otherwise a table with the
        /// generated name and matching values is reused and mapped; otherwise a new table is
        /// created and mapped. Then each status node with a non-blank Description is passed to
        /// AddTableValue. Returns the table key, or an empty string when an input is missing or an
        /// exception occurs.
        /// </summary>
        internal string CreateOrUpdateCaseTypeStatus(string sCaseTypeVersionId, IGaltaNiaContainer diCasetype, XmlNodeList xnlCasetypeStatus, string sCaseTypeVersionNo)
        {
            string sD5TableKey = string.Empty;
            try
            {
                if (xnlCasetypeStatus != null && !string.IsNullOrWhiteSpace(sCaseTypeVersionId) && diCasetype != null)
                {
                    // Starts as true so that a missing mapping, or a mapped table whose values
                    // differ, both lead on to the name search and creation below.
                    bool bShouldCreateTable = true;
                    IGaltaNiaTable diCasetypeStatusTable = null;
                    string sCommitedTableKey = null;

                    if (MappingField.CasetypeTableExists(sCaseTypeVersionId, "statustable"))
                    {
                        sCommitedTableKey = MappingField.GetCasetypeTableItemKey(sCaseTypeVersionId, "statustable");
                        // ShouldCreateNewStatusTable also loads the table into
                        // diCasetypeStatusTable through ref even when it returns true; the name
                        // search below overwrites that object when the values differ.
                        if (!ShouldCreateNewStatusTable(xnlCasetypeStatus, sCommitedTableKey, ref diCasetypeStatusTable))
                        {
                            bShouldCreateTable = false;
                            System.Diagnostics.Trace.WriteLine(string.Format("Using existing status table '{0}' [{1}]",
                                DornenoGlobal.ConvertNullAndTrim(diCasetypeStatusTable.ItemDataRow["TEXT1"]), sCommitedTableKey));
                        }
                    }

                    if (bShouldCreateTable)
                    {
                        // The name is the case type's TEXT1, a dash, the resource postfix, " V"
                        // and the version number; for example case type "Permit", postfix "Status"
                        // and version "3" give "Permit-Status V3".
                        var sTableName = DornenoGlobal.ConvertNullAndTrim(diCasetype.ItemDataRow["TEXT1"]) + "-" +
                            Global.LoadString("CASETYPESTATUSTABLE_POSTFIX") + " V" + sCaseTypeVersionNo;
                        var sExistingD5TableKey = string.Empty;
                        // The second check runs only when a TABLEMENU container with that exact
                        // name and type "statustable" exists; a match is mapped to this version
                        // instead of creating a new table.
                        if (Global.FindExistingItemByName("TABLEMENU", "CONTAINER",
                            "TEXT1", sTableName, ref sExistingD5TableKey, "statustable")
                            && !ShouldCreateNewStatusTable(xnlCasetypeStatus, sExistingD5TableKey, ref diCasetypeStatusTable))
                        {
                            MappingField.AddCasetypeTable(sCaseTypeVersionId, "statustable", sExistingD5TableKey);
                            sCommitedTableKey = sExistingD5TableKey;
                        }
                        else
                        {
                            // The new table gets the sublevels listed in
                            // MappingField.CasetypeStatusTable before any values are written.
                            diCasetypeStatusTable = CreateCasetypeTable(sTableName, MappingField.CasetypeStatusTable);
                            AddTableValue(diCasetypeStatusTable.ItemKey, 1, Global.LoadString("CASETYPETABLE_DEFAULTVALUE"), true);
                            MappingField.AddCasetypeTable(sCaseTypeVersionId, "statustable", diCasetypeStatusTable.ItemKey);
                            sCommitedTableKey = diCasetypeStatusTable.ItemKey;
                            System.Diagnostics.Trace.WriteLine(string.Format("Using new status table '{0}' [{1}]", sTableName, sCommitedTableKey));
                        }
                    }

                    // Runs for a kept, reused or new table alike, so the status table is
                    // registered under TABLEMENU on every path that reaches here.
                    AdminContainer.AddD5ItemToAdminContainer("TABLEMENU", sCommitedTableKey, "ITEM", m_App);

                    // Values are synced into kept and reused tables too, so enabled state, extra
                    // fields and dates follow the XML even when no new table was made.
                    if (diCasetypeStatusTable != null)
                    {
                        sD5TableKey = diCasetypeStatusTable.ItemKey;

                        foreach (XmlNode xnNode in xnlCasetypeStatus)
                        {
                            XmlAttributeCollection xacCurrent = xnNode.Attributes;
                            // Nodes that are not valid entities are not skipped; they are passed
                            // on as disabled values.
                            bool bTableValueIsValid = Global.IsValidEntity(xnNode);
                            if (xacCurrent != null)
                            {
                                XmlNode xnCurrent = xnNode;
                                string sDescription = DornenoGlobal.GetAttributeValue(ref xnCurrent, "Description");

                                if (!string.IsNullOrWhiteSpace(sDescription))
                                {
                                    string sTableValue = sDescription;

                                    // Level 1, single-level and without bAddDisabledValue: an
                                    // invalid status with no row is not inserted, while an
                                    // existing row gets its BOL1 flipped to match. The node is
                                    // passed so BOL2, URL, DEPARTMENT, SURNAME and the validity
                                    // dates are copied. A Description containing '|' splits into
                                    // more than one part and is then ignored by AddTableValue.
                                    AddTableValue(diCasetypeStatusTable.ItemKey, 1, sTableValue, !bTableValueIsValid, false, false, xnCurrent);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return sD5TableKey;
        }

        
        /// <summary>
        /// Returns false only when the key loads as an existing table whose values match the XML;
        /// an unknown key, a non-table item or any difference returns true. The loaded table is
        /// handed back through ref either way.
        /// </summary>
        private bool ShouldCreateNewStatusTable(XmlNodeList xnlCasetypeStatus, string sTableKey, ref IGaltaNiaTable diCasetypeStatusTable)
        {
            diCasetypeStatusTable = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sTableKey, m_App, "TABLE") as IGaltaNiaTable;

            if (diCasetypeStatusTable != null && diCasetypeStatusTable.Exists && StatusTableValuesAreSame(diCasetypeStatusTable, xnlCasetypeStatus))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Compares the XML nodes in document order with the table's rows in IT_SEQUENCE order. An
        /// invalid node or one without attributes makes the tables differ; a node with a blank
        /// Description is skipped without using up a row. The result is true only when each counted
        /// node matched its row and the row count equals the nodes counted. Example: valid nodes A
        /// and B against rows A, B and C end with iLength 2 and 3 rows, so false. No result tables
        /// or an exception also give false.
        /// </summary>
        private bool StatusTableValuesAreSame(IGaltaNiaTable diCasetypeStatusTable, XmlNodeList xnlCasetypeStatus)
        {
            try
            {
                ((System.Collections.IDictionary)diCasetypeStatusTable.DisplayContext)["TableValuesOrder"] = "IT_SEQUENCE";
                ((System.Collections.IDictionary)diCasetypeStatusTable.DisplayContext)["ExtraFields"] = "BOL2,DEPARTMENT,URL,SURNAME";
                // The two display-context entries are set on the table before this fetch, so the
                // returned rows carry the sequence order and the extra columns that IsSameStatus
                // compares.
                DataSet dsStatusValues = diCasetypeStatusTable.GetTableValuesWithKey(diCasetypeStatusTable.ItemKey);
                if (dsStatusValues.Tables.Count > 0)
                {
                    DataRowCollection rowColStatusValues = dsStatusValues.Tables[0].Rows;
                    int iLength = 0;
                    foreach (XmlNode xnStatus in xnlCasetypeStatus)
                    {
                        if (Global.IsValidEntity(xnStatus) && xnStatus.Attributes != null)
                        {
                            XmlNode xnStatusCurrent = xnStatus;
                            // Only nodes with a non-blank Description advance iLength, mirroring
                            // CreateOrUpdateCaseTypeStatus, which adds values only for such nodes.
                            if (!string.IsNullOrWhiteSpace(DornenoGlobal.GetAttributeValue(ref xnStatusCurrent, "Description")))
                            {
                                if (iLength >= rowColStatusValues.Count)
                                    return false;

                                if (!IsSameStatus(xnStatus, rowColStatusValues[iLength]))
                                    return false;

                                iLength++;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    // Equal counts mean the table holds no rows beyond the matched nodes; extra
                    // rows make the tables differ.
                    if (rowColStatusValues.Count == iLength)
                        return true;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }

            return false;
        }

        /// <summary>
        /// All five attribute/column pairs must match; since a column missing from the row's table
        /// counts as a mismatch, a table fetched without the extra fields never matches.
        /// </summary>
        private bool IsSameStatus(XmlNode xnStatus, DataRow drStatusTableValue)
        {
            return (IsEqualStatusValue(xnStatus, "Description", drStatusTableValue, "TEXT1")
                    && IsEqualStatusValue(xnStatus, "InformInitiator", drStatusTableValue, "BOL2")
                    && IsEqualStatusValue(xnStatus, "HandleAction", drStatusTableValue, "URL")
                    && IsEqualStatusValue(xnStatus, "HandlingRoleId", drStatusTableValue, "DEPARTMENT")
                    && IsEqualStatusValue(xnStatus, "RejectionTo", drStatusTableValue, "SURNAME"));
        }

        /// <summary>
        /// For a boolean item field the attribute must be exactly "1" to equal a true column, so
        /// "true", "0" and an empty attribute all count as false. Other fields compare the
        /// attribute with the trimmed column text ignoring case. A column absent from the row's
        /// table returns false.
        /// </summary>
        private bool IsEqualStatusValue(XmlNode xnStatus, string sAttributeName, DataRow drStatusTableValue, string sField)
        {
            if (drStatusTableValue.Table.Columns.Contains(sField))
            {
                var sTableValue = DornenoGlobal.GetAttributeValueFromNode(xnStatus, sAttributeName, string.Empty);
                // The field type comes from App.ItemFieldType by column name, so BOL2 takes the
                // boolean path while TEXT1, URL, DEPARTMENT and SURNAME take the text path.
                if (App.ItemFieldType(sField) == App.FieldType.Bool)
                {
                    return DornenoGlobal.ConvertNullToBool(drStatusTableValue[sField]) == (sTableValue == "1");
                }
                var sTableValueField = DornenoGlobal.ConvertNullAndTrim(drStatusTableValue[sField]);

                return string.Compare(sTableValue, sTableValueField, true) == 0;
            }

            return false;
        }

        /// <summary>
        /// Returns true when every non-deleted result node's value path exists among the table's
        /// enabled values and no deleted node's path does; with bDisableDefaultResultTableValue the
        /// default value must also exist. An empty key returns true without any check. Table values
        /// that no node refers to do not affect the result. An exception returns false.
        /// </summary>
        internal bool CheckResultTableValuesUnchanged(string sTableKey, XmlNodeList xnlCasetypeResults, bool bDisableDefaultResultTableValue)
        {
            try
            {
                if(!string.IsNullOrEmpty(sTableKey))
                {
                    // The default value is stored disabled, so DefaultValueExistsInResultTable
                    // looks among disabled rows as well.
                    if(bDisableDefaultResultTableValue && !DefaultValueExistsInResultTable(sTableKey))
                    {
                        return false;
                    }

                    foreach (XmlNode xnCurrentResult in xnlCasetypeResults)
                    {
                        var xnOriginal = xnCurrentResult;

                        var sDescription = DornenoGlobal.GetAttributeValue(ref xnOriginal, "Description");
                        var sRetentionType = DornenoGlobal.GetAttributeValue(ref xnOriginal, "RetentionType");
                        var sRetentionTerm = DornenoGlobal.GetAttributeValue(ref xnOriginal, "RetentionTerm");
                        var sSelectionListValue = DornenoGlobal.GetAttributeValue(ref xnOriginal, "SelectionList");
                        var sPipeSepDateValues = DornenoGlobal.GetAttributeValue(ref xnOriginal, "ValidUntil") + "|" + DornenoGlobal.GetAttributeValue(ref xnOriginal, "ValidFrom");
                        // A node counts as deleted when its DeletedOn attribute holds any
                        // non-whitespace text.
                        var bIsDeleted = !string.IsNullOrWhiteSpace(DornenoGlobal.GetAttributeValue(ref xnOriginal, "DeletedOn", string.Empty));
                        
                        // Months become whole years rounded up: 18 becomes 1.5 and then "2", 12
                        // becomes "1", while zero or negative gives RETENTION_TERM.
                        // CreateOrUpdateCaseTypeResults applies the same rule, so the text checked
                        // here matches the text it stores at level 3.
                        var ipRetentionTerm = DornenoGlobal.ConvertNullToInt32(sRetentionTerm);
                        if (ipRetentionTerm > 0)
                        {
                            double dRetentionTerm = ipRetentionTerm / 12.0;
                            sRetentionTerm = DornenoGlobal.ConvertNullAndTrim(Math.Ceiling(dRetentionTerm));
                        }
                        else
                        {
                            sRetentionTerm = RETENTION_TERM;
                        }

                        // The deleted check uses the converted term, as stored level-3 rows hold
                        // years or RETENTION_TERM.
                        if(bIsDeleted && TableValueExistsInResultTable(sTableKey, sDescription, sRetentionType, sRetentionTerm, sSelectionListValue, sPipeSepDateValues))
                        {
                            return false;
                        }

                        if(!bIsDeleted)
                        {
                            if(!TableValueExistsInResultTable(sTableKey, sDescription, sRetentionType, sRetentionTerm, sSelectionListValue, sPipeSepDateValues))
                            {
                                return false;
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return false;
        }

        /// <summary>
        /// Checks the path level by level, each query matching TEXT1 to TEXTn with NUM1=n among
        /// enabled rows, and returns false at the first level not found. A blank part stops
        /// checking and counts as found: a blank Description returns true at once, and a blank
        /// retention type skips levels 2 to 4. Example: Description "X" with an empty retention
        /// type checks only level 1.
        /// </summary>
        private bool TableValueExistsInResultTable(string sTableKey, string sDescription, string sRetentionType, string sRetentionTerm, string sSelectionListValue, string sPipeSepDateValues)
        {
            if (!string.IsNullOrWhiteSpace(sDescription))
            {
                // At level n only the first n slots are read by TableValueExists, so slots not yet
                // filled are never used.
                var values = new string[4];
                values[0] = sDescription;
                if (!TableValueExists(sTableKey, 1, values, true, false, false))
                {
                    return false;
                }
                // Level 3 is always checked once level 2 is, since the caller turns an empty
                // retention term into RETENTION_TERM.
                if (!string.IsNullOrWhiteSpace(sRetentionType))
                {
                    values[1] = sRetentionType;
                    if (!TableValueExists(sTableKey, 2, values, true, false, false))
                    {
                        return false;
                    }
                    if (!string.IsNullOrWhiteSpace(sRetentionTerm))
                    {
                        values[2] = sRetentionTerm;
                        if (!TableValueExists(sTableKey, 3, values, true, false, false))
                        {
                            return false;
                        }

                        if (!string.IsNullOrWhiteSpace(sSelectionListValue))
                        {
                            values[3] = sSelectionListValue;
                            if (!TableValueExists(sTableKey, 4, values, true, false, false))
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Looks for the default text as a level-1 value of a multi-level table, including disabled
        /// rows, since AddDefaultResultTableValues stores it disabled.
        /// </summary>
        private bool DefaultValueExistsInResultTable(string sTableKey)
        {
            var values = new string[4];
            values[0] = Global.LoadString("CASETYPERESULTTABLE_DEFAULTVALUE");
            return TableValueExists(sTableKey, 1, values, true, false, true);
        }

        /// <summary>
        /// Finds or creates the result table for one case-type version and writes each result as up
        /// to four levels: Description, retention type, retention term in years and selection list.
        /// A mapped table whose values still match is returned at once. Otherwise a table with the
        /// generated name and matching values is reused and only mapped, without TABLEMENU
        /// registration or value sync. Failing that, the mapped table is copied or a new one is
        /// made, then mapped, registered and filled. Returns the key, or empty on bad input or an
        /// exception.
        /// </summary>
        internal string CreateOrUpdateCaseTypeResults(string sCaseTypeVersionId, IGaltaNiaContainer diCasetype, XmlNodeList xnlCasetypeResults, string sCaseTypeVersionNo, bool bDisableDefaultResultTableValue)
        {
            string sD5TableKey = string.Empty;
            try
            {
                if (xnlCasetypeResults != null && !string.IsNullOrWhiteSpace(sCaseTypeVersionId) && diCasetype != null)
                {
                    bool bShouldCreateTable = true;
                    bool bIsExistingTablesUpgrade = false;
                    IGaltaNiaTable diCasetypeResultTable = null;
                    string sCommitedTableKey = "";
                    var sCaseType = DornenoGlobal.ConvertNullAndTrim(diCasetype.ItemDataRow["TEXT1"]);
                    var sTableName = sCaseType + "-" +
                        Global.LoadString("CASETYPERESULTTABLE_POSTFIX") + " V" + sCaseTypeVersionNo; 
                    // A mapping for this version leads either to the early return or to an upgrade
                    // of the mapped table.
                    if (MappingField.CasetypeTableExists(sCaseTypeVersionId, "resulttable"))
                    {
                        sCommitedTableKey = MappingField.GetCasetypeTableItemKey(sCaseTypeVersionId, "resulttable");
                        if (!CheckResultTableValuesUnchanged(sCommitedTableKey, xnlCasetypeResults, bDisableDefaultResultTableValue))
                        {
                            // Marks the upgrade path, where the mapped table's values are carried
                            // into a copy instead of starting from an empty table.
                            bShouldCreateTable = true;
                            bIsExistingTablesUpgrade = true;
                            System.Diagnostics.Trace.WriteLine(string.Format("Result table ({0} {1}) found but changed.", sTableName, sCommitedTableKey));

                        }
                        else
                        {
                            sD5TableKey = MappingField.GetCasetypeTableItemKey(sCaseTypeVersionId, "resulttable");
                            System.Diagnostics.Trace.WriteLine(string.Format("Result table ({0} {1}) found and is not changed.", sTableName, sCommitedTableKey));
                            return sD5TableKey;
                        }
                    }
                    else
                    {
                        bShouldCreateTable = true;
                        System.Diagnostics.Trace.WriteLine(string.Format("No result found for {0}, start creating. {1}", sCaseTypeVersionId, sTableName));
                    }

                    string sExistingD5TableKey = string.Empty;
                    // Reuse needs both a false result and a non-empty key; a reused table skips
                    // all creation and value writing below.
                    if (bShouldCreateTable && !ShouldCreateNewResultTable(xnlCasetypeResults, sTableName, ref sExistingD5TableKey, bDisableDefaultResultTableValue) && !string.IsNullOrEmpty(sExistingD5TableKey))
                    {
                        bShouldCreateTable = false;
                        MappingField.AddCasetypeTable(sCaseTypeVersionId, "resulttable", sExistingD5TableKey);
                        sCommitedTableKey = sExistingD5TableKey;
                        sD5TableKey = sExistingD5TableKey;
                    }

                    if (bShouldCreateTable)
                    {
                        // The mapped table is loaded again to inspect its sublevels before
                        // deciding between copying and creating.
                        if (bIsExistingTablesUpgrade)
                        {
                            diCasetypeResultTable = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sCommitedTableKey, m_App, "TABLE") as IGaltaNiaTable;
                            // Upgrading is dropped only for a table with exactly four sublevels
                            // whose fourth is not "Selectielijst" (any case); such a table is
                            // replaced by a new empty one. Tables with any other number of
                            // sublevels keep the upgrade path.
                            if (diCasetypeResultTable.SubLevels.Count == 4 && string.Compare(diCasetypeResultTable.SubLevels[3].ToString(), "Selectielijst", true) != 0)
                            {
                                bIsExistingTablesUpgrade = false;
                            }
                        }

                        if (bIsExistingTablesUpgrade)
                        {
                            sD5TableKey = MappingField.GetCasetypeTableItemKey(sCaseTypeVersionId, "resulttable");
                            // sCommitedTableKey still holds the old table key after the copy, so
                            // the default check below refers to the old table, not the copy.
                            diCasetypeResultTable = CreateTableCopy(sD5TableKey, sTableName, bDisableDefaultResultTableValue, xnlCasetypeResults);
                        }

                        else
                        {
                            // sCommitedTableKey now holds the new table's key, so the default
                            // check below looks at the new table.
                            diCasetypeResultTable = CreateCasetypeTable(sTableName, MappingField.CasetypeResultTable);
                            sCommitedTableKey = diCasetypeResultTable.ItemKey;
                        }
                        // The default value is added only when the flag is set and the default is
                        // missing; AddDefaultResultTableValues checks the flag again itself.
                        if(!DefaultValueExistsInResultTable(sCommitedTableKey) & bDisableDefaultResultTableValue)
                            AddDefaultResultTableValues(diCasetypeResultTable, bDisableDefaultResultTableValue);
                        
                        // The version is mapped to the copy or the new table, and that table is
                        // registered under TABLEMENU.
                        MappingField.AddCasetypeTable(sCaseTypeVersionId, "resulttable", diCasetypeResultTable.ItemKey);

                        AdminContainer.AddD5ItemToAdminContainer("TABLEMENU", diCasetypeResultTable.ItemKey, "ITEM", m_App);

                        if (diCasetypeResultTable != null)
                        {
                            sD5TableKey = diCasetypeResultTable.ItemKey;

                            // For each result node, each level's path is built by appending parts
                            // with '|'. On the upgrade path an existing row for a level is only
                            // re-enabled, and only for valid nodes; a path not in the copy is
                            // added, disabled when the node is invalid. Each level's row then gets
                            // the node's XML, dates and Id through SaveXmlInTableCon.
                            foreach (XmlNode xnResult in xnlCasetypeResults)
                            {
                                XmlAttributeCollection xacCurrent = xnResult.Attributes;
                                List<XmlNode> xnlResult = null;
                                if (bIsExistingTablesUpgrade)
                                {
                                    // The copy's XML is re-read for every node, so rows added
                                    // while handling earlier nodes are seen; its first child holds
                                    // one element per value with TEXT1 to TEXT4 and NUM1
                                    // attributes.
                                    xnlResult = diCasetypeResultTable.ToXml().ChildNodes[0].ChildNodes.Cast<XmlNode>().ToList();
                                }
                                if (xacCurrent != null)
                                {
                                    var xnCurrent = xnResult;
                                    bool bTableValueIsValid = Global.IsValidEntity(xnResult);
                                    string sDescription = DornenoGlobal.GetAttributeValue(ref xnCurrent, "Description");
                                    // sSelectionList holds the RetentionType attribute and goes to
                                    // level 2, while sSelectionListValue holds the SelectionList
                                    // attribute and goes to level 4.
                                    string sSelectionList = DornenoGlobal.GetAttributeValue(ref xnCurrent, "RetentionType");
                                    string sRetensionTerm = DornenoGlobal.GetAttributeValue(ref xnCurrent, "RetentionTerm");
                                    string sSelectionListValue = DornenoGlobal.GetAttributeValue(ref xnCurrent, "SelectionList");
                                    var ipRetensionTerm = DornenoGlobal.ConvertNullToInt32(sRetensionTerm);
                                    // Same months-to-years rule as
                                    // CheckResultTableValuesUnchanged; because RETENTION_TERM is
                                    // not blank, level 3 is always written once level 2 is.
                                    if (ipRetensionTerm > 0)
                                    {
                                        double dRetensionTerm = ipRetensionTerm / 12.0;
                                        sRetensionTerm = DornenoGlobal.ConvertNullAndTrim(Math.Ceiling(dRetensionTerm));
                                    }
                                    else
                                    {
                                        sRetensionTerm = RETENTION_TERM;
                                    }
                                    if (!string.IsNullOrWhiteSpace(sDescription))
                                    {
                                        string sPipeSepTableValues = sDescription;
                                        // A copied row counts as present only when its TEXT1
                                        // equals the Description exactly and its NUM1 is "1".
                                        if (xnlResult != null && xnlResult.Where(x => x.Attributes["TEXT1"].Value == sDescription && x.Attributes["NUM1"].Value == "1").ToList().Count > 0)
                                        {
                                            if (bTableValueIsValid)
                                            {
                                                // CreateTableCopy marks every copied value except
                                                // the default as disabled, so this call re-enables
                                                // the rows of valid nodes and leaves those of
                                                // invalid nodes disabled.
                                                EnableOrDisableExistingResultValue(sD5TableKey, 1, sPipeSepTableValues.Split('|'), true, false, false);
                                            }
                                        }
                                        else
                                        {
                                            // Multi-level with bAddDisabledValue true, so an
                                            // invalid node still gets a disabled row; the node is
                                            // passed so its validity dates are stored.
                                            AddTableValue(diCasetypeResultTable.ItemKey, 1, sPipeSepTableValues, !bTableValueIsValid, true, true, xnCurrent);
                                        }
                                        // sD5TableKey was set to this table's key just above, so
                                        // SaveXmlInTableCon writes to the same table the value was
                                        // added to.
                                        SaveXmlInTableCon(sD5TableKey, 1, sPipeSepTableValues.Split('|'), xnCurrent);
                                        if (!string.IsNullOrWhiteSpace(sSelectionList))
                                        {
                                            // The path becomes Description|RetentionType, which
                                            // AddTableValue splits into the two parts a level-2
                                            // value needs.
                                            DornenoGlobal.AddStringToList(ref sPipeSepTableValues, sSelectionList, "|", true);
                                            if (xnlResult != null && xnlResult.Where(x => x.Attributes["TEXT1"].Value == sDescription && x.Attributes["TEXT2"].Value == sSelectionList && x.Attributes["NUM1"].Value == "2").ToList().Count > 0)
                                            {
                                                if (bTableValueIsValid)
                                                {
                                                    EnableOrDisableExistingResultValue(sD5TableKey, 2, sPipeSepTableValues.Split('|'), true, false, false);
                                                }
                                            }
                                            else
                                            {
                                                AddTableValue(diCasetypeResultTable.ItemKey, 2, sPipeSepTableValues, !bTableValueIsValid, true, true, xnCurrent);
                                            }
                                            SaveXmlInTableCon(sD5TableKey, 2, sPipeSepTableValues.Split('|'), xnCurrent);
                                            // The retention term is never blank at this point, so
                                            // every result with a retention type also gets a
                                            // level-3 row.
                                            if (!string.IsNullOrWhiteSpace(sRetensionTerm))
                                            {
                                                DornenoGlobal.AddStringToList(ref sPipeSepTableValues, sRetensionTerm, "|", true);
                                                if (xnlResult != null && xnlResult.Where(x => x.Attributes["TEXT1"].Value == sDescription && x.Attributes["TEXT2"].Value == sSelectionList && x.Attributes["TEXT3"].Value == sRetensionTerm && x.Attributes["NUM1"].Value == "3").ToList().Count > 0)
                                                {
                                                    if (bTableValueIsValid)
                                                    {
                                                        EnableOrDisableExistingResultValue(sD5TableKey, 3, sPipeSepTableValues.Split('|'), true, false, false);
                                                    }
                                                }
                                                else
                                                {
                                                    AddTableValue(diCasetypeResultTable.ItemKey, 3, sPipeSepTableValues, !bTableValueIsValid, true, true, xnCurrent);
                                                }
                                                SaveXmlInTableCon(sD5TableKey, 3, sPipeSepTableValues.Split('|'), xnCurrent);
                                                // A selection list given as an XML fragment starting
                                                // with "<list>" is reduced to the inner text of the
                                                // field element whose naam attribute is "NAAM" under
                                                // /list/fields. When parsing fails or no such field
                                                // exists, the error is traced and the raw string is
                                                // kept as the level-4 value.
                                                if (sSelectionListValue.StartsWith("<list>"))
                                                {
                                                    try
                                                    {
                                                        XmlDocument xmlDocument = new XmlDocument();
                                                        xmlDocument.LoadXml(sSelectionListValue);

                                                        XmlNode fieldNode = xmlDocument.SelectSingleNode("/list/fields//field[@naam=\"NAAM\"]");
                                                        sSelectionListValue = fieldNode.InnerText;
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        System.Diagnostics.Trace.WriteLine(ex);
                                                    }
                                                }
                                                // A blank selection list stops the path at level 3.
                                                if (!string.IsNullOrWhiteSpace(sSelectionListValue))
                                                {
                                                    DornenoGlobal.AddStringToList(ref sPipeSepTableValues, sSelectionListValue, "|", true);
                                                    if (xnlResult != null && xnlResult.Where(x => x.Attributes["TEXT1"].Value == sDescription && x.Attributes["TEXT2"].Value == sSelectionList && x.Attributes["TEXT3"].Value == sRetensionTerm && x.Attributes["TEXT4"].Value == sSelectionListValue && x.Attributes["NUM1"].Value == "4").ToList().Count > 0)
                                                    {
                                                        if (bTableValueIsValid)
                                                        {
                                                            EnableOrDisableExistingResultValue(sD5TableKey, 4, sPipeSepTableValues.Split('|'), true, false, false);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        AddTableValue(diCasetypeResultTable.ItemKey, 4, sPipeSepTableValues, !bTableValueIsValid, true, true, xnCurrent);
                                                    }
                                                    SaveXmlInTableCon(sD5TableKey, 4, sPipeSepTableValues.Split('|'), xnCurrent);
                                                }
                                            }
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
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return sD5TableKey;
        }

        /// <summary>
        /// Returns true unless a TABLEMENU container with that name and type "resulttable" exists
        /// and passes CheckResultTableValuesUnchanged. FindExistingItemByName may fill the key even
        /// when the values differ, so the caller also uses the result to decide.
        /// </summary>
        private bool ShouldCreateNewResultTable(XmlNodeList xnlCasetypeResults, string sTableName, ref string sExistingTableKey, bool bDisableDefaultResultTableValue)
        {
            bool bShouldCreateTable = true;
            if (Global.FindExistingItemByName("TABLEMENU", "CONTAINER", "TEXT1", sTableName, ref sExistingTableKey, "resulttable") && CheckResultTableValuesUnchanged(sExistingTableKey, xnlCasetypeResults, bDisableDefaultResultTableValue))
            {
                bShouldCreateTable = false;
                System.Diagnostics.Trace.WriteLine(@"Reusing existing table " + sTableName);
            }

            return bShouldCreateTable;
        }

        /// <summary>
        /// Adds the default text as a disabled level-1 value in a multi-level table;
        /// bAddDisabledValue is true so the disabled row is still inserted. Nothing is added when
        /// the flag is false.
        /// </summary>
        private void AddDefaultResultTableValues(IGaltaNiaTable diCasetypeResultTable, bool bDisableDefaultResultTableValue)
        {
            if(bDisableDefaultResultTableValue)
                AddTableValue(diCasetypeResultTable.ItemKey, 1, Global.LoadString("CASETYPERESULTTABLE_DEFAULTVALUE"), bDisableDefaultResultTableValue, true, true);
        }

        /// <summary>
        /// Creates a new result table with the result sublevels and imports each value of the
        /// source through its XML, giving each imported row a new UID key, the new parent and the
        /// TABLECON type. Every copied value except the default text is marked disabled, so the
        /// caller must re-enable current ones. Returns null when the source does not load as a
        /// table; after an exception midway it returns the partly filled copy.
        /// </summary>
        private IGaltaNiaTable CreateTableCopy(string sD5TableKey, string sTableName, bool bDisableDefaultResultTableValue, XmlNodeList xnlCasetypeResults)
        {
            IGaltaNiaTable diCreatedCopy = null;
            try
            {
                var sD5Key = string.Empty; 
                IGaltaNiaTable diTableToBeCopied = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sD5TableKey, m_App, "TABLE") as IGaltaNiaTable;
                if(diTableToBeCopied != null)
                {
                    diCreatedCopy = CreateCasetypeTable(sTableName, MappingField.CasetypeResultTable);
                    sD5Key = diCreatedCopy.ItemKey;

                    XmlElement xeResultTable = diTableToBeCopied.ToXml();
                    if(xeResultTable !=null) { if (xeResultTable.ChildNodes.Count > 0)
                        {
                            foreach (XmlNode xnCurrentResult in xeResultTable.ChildNodes[0].ChildNodes)
                            {
                                var xnResult = xnCurrentResult;
                                // The new key and parent make FromXML create rows under the copy
                                // instead of touching the source rows.
                                DornenoGlobal.SetAttributeValue(ref xnResult, "ITEM_KEY", DornenoGlobal.DornenoGetUID());
                                DornenoGlobal.SetAttributeValue(ref xnResult, "IT_PARENT_KEY", sD5Key);
                                DornenoGlobal.SetAttributeValue(ref xnResult, "ITEMTYPE_KEY", "TABLECON");
                                var sTableName1 = DornenoGlobal.GetAttributeValue(ref xnResult, "TEXT1");
                                var sTableValue = Global.LoadString("CASETYPERESULTTABLE_DEFAULTVALUE");
                                // The comparison is case-sensitive; only a row whose TEXT1 equals
                                // the default text exactly keeps the BOL1 it had in the source.
                                if((string.Compare(sTableName1, sTableValue)) != 0)
                                    DornenoGlobal.SetAttributeValue(ref xnResult, "BOL1", "1");
                                diCreatedCopy.FromXML(xnResult);
                            }
                        }}
                    // The copy is reloaded by key so the returned object reflects the imported
                    // values.
                    diCreatedCopy = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sD5Key, m_App, "TABLE") as IGaltaNiaTable;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return diCreatedCopy;
        }

        /// <summary>
        /// Creates the partner table once per version, named from the case type and a postfix
        /// without a version, and loads the mapped table on later runs. Each partner node with both
        /// PartnerCustomerId and Name adds one value, as does the case type's own CustomerId and
        /// CustomerName. Values are only added; none are disabled or removed, and their contents
        /// are never compared.
        /// </summary>
        internal string CreateOrUpdateCaseTypePartner(string sCaseTypeVersionId, IGaltaNiaContainer diCasetype, XmlDocument Xmldoc)
        {
            XmlNodeList xnlCasetypePartner = Xmldoc.SelectNodes("CaseType/CasetypePartnerCustomers/CasetypePartnerCustomer");
            XmlNodeList xnlCaseType = Xmldoc.SelectNodes("CaseType");
            string sD5TableKey = string.Empty;
            try
            {
                if (xnlCasetypePartner != null && !string.IsNullOrWhiteSpace(sCaseTypeVersionId) && diCasetype != null)
                {
                    IGaltaNiaTable diCasetypePartnerTable = null;
                    string sCommitedTableKey;
                    // Unlike the status and result tables, there is no comparison with existing
                    // values and no search by name before creating.
                    if (!MappingField.CasetypeTableExists(sCaseTypeVersionId, "casetypepartner"))
                    {
                        var sTableName = DornenoGlobal.ConvertNullAndTrim(diCasetype.ItemDataRow["TEXT1"]) + "-" +
                            Global.LoadString("CASETYPEPARTNERTABLE_POSTFIX");
                        diCasetypePartnerTable = CreateCasetypeTable(sTableName, MappingField.CasetypePartnerTable);
                        MappingField.AddCaseTypePartners(sCaseTypeVersionId, diCasetypePartnerTable.ItemKey);
                        sCommitedTableKey = diCasetypePartnerTable.ItemKey;
                    }
                    else
                    {
                        sCommitedTableKey = MappingField.GetCasetypeTableItemKey(sCaseTypeVersionId, "casetypepartner");
                        diCasetypePartnerTable = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sCommitedTableKey, m_App, "TABLE") as IGaltaNiaTable;
                    }

                    AdminContainer.AddD5ItemToAdminContainer("TABLEMENU", sCommitedTableKey, "ITEM", m_App);

                    if (diCasetypePartnerTable != null)
                    {
                        sD5TableKey = diCasetypePartnerTable.ItemKey;

                        foreach (XmlNode xnCurrentResult in xnlCasetypePartner)
                        {
                            XmlAttributeCollection xacCurrent = xnCurrentResult.Attributes;
                            bool bTableValueIsValid = Global.IsValidEntity(xnCurrentResult);
                            if (xacCurrent != null)
                            {
                                XmlNode xnCurrent = xnCurrentResult;

                                // A partner is added only when both its id and its name are
                                // non-blank.
                                string sPartnerCustomerId = DornenoGlobal.GetAttributeValue(ref xnCurrent, "PartnerCustomerId");
                                if (!string.IsNullOrWhiteSpace(sPartnerCustomerId))
                                {
                                    string sPartnerName = DornenoGlobal.GetAttributeValue(ref xnCurrent, "Name");
                                    if (!string.IsNullOrWhiteSpace(sPartnerName))
                                    {
                                        string sTableValue = sPartnerName;
                                        // Name "N" and id "7" give "N|7", which the two-argument
                                        // AddTableValue stores as TEXT1 and SUBJECT1 "N" and URL
                                        // "7".
                                        DornenoGlobal.AddStringToList(ref sTableValue, sPartnerCustomerId, "|", true);
                                        AddTableValue(diCasetypePartnerTable.ItemKey, sTableValue);
                                    }
                                }
                            }
                        }

                        // The case type's own customer comes from the CaseType root element and is
                        // added in the same name|id form as the partners.
                        XmlNode xnCaseType = xnlCaseType[0];
                        string sCustomerId = DornenoGlobal.GetAttributeValue(ref xnCaseType, "CustomerId");
                        if (!string.IsNullOrWhiteSpace(sCustomerId))
                        {
                            string sCustomerName = DornenoGlobal.GetAttributeValue(ref xnCaseType, "CustomerName");
                            if (!string.IsNullOrWhiteSpace(sCustomerName))
                            {
                                string sTableValue = sCustomerName;
                                DornenoGlobal.AddStringToList(ref sTableValue, sCustomerId, "|", true);
                                AddTableValue(diCasetypePartnerTable.ItemKey, sTableValue);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return sD5TableKey;
        }
        /// <summary>
        /// Joins the Description of each Decision under CaseTypeDecisions/CaseTypeDecision with ";"
        /// and trims ";" from both ends, so descriptions A and B give "A;B"; a blank description
        /// leaves an empty entry such as "A;;B".
        /// </summary>
        private string GetDecisionsForResult(ref XmlNode xnResult)
        {
            string decisions = string.Empty;
            try
            {
                if (xnResult.SelectNodes("CaseTypeDecisions/CaseTypeDecision/Decision").Count > 0)
                {
                    foreach (XmlNode xnDecision in xnResult.SelectNodes("CaseTypeDecisions/CaseTypeDecision/Decision"))
                    {
                        decisions = decisions + DornenoGlobal.GetAttributeValueFromNode(xnDecision, "Description", string.Empty) + ";";
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return decisions.Trim(";".ToCharArray());
        }

        /// <summary>
        /// Fetches the ZTC table's values in D53 format before any lookup, then finds the store
        /// table: by ZTC id mapping, then by name and matching values, else a new single-level
        /// table, created only when the XML holds PropertyTableValue elements. A found table has
        /// its first sublevel renamed when the name differs, and all values are synced through
        /// ProcessTableValueXml. For an empty unmapped table nothing is created and the returned
        /// key is the null left by CheckExistingTablesIfDuplicate.
        /// </summary>
        internal string CreateOrUpdateTable(string sZtcTableId, string sZtcTableName, Guid gCustomerId)
        {
            string sD5TableKey = string.Empty;
            try
            {
                if (!string.IsNullOrWhiteSpace(sZtcTableId) && !string.IsNullOrWhiteSpace(sZtcTableName))
                {
                    IGaltaNiaTable diTable = null;

                    // An id that is not a GUID makes new Guid throw; the exception is caught below
                    // and an empty key is returned.
                    string sXml = Global.GetZtcService().GetTableValues(gCustomerId, new Guid(sZtcTableId), ZtcService.ZtcPublicationFormat.D53);

                    // TableExists gives the mapped key through out; otherwise the key is replaced
                    // by the search below.
                    if (!MappingField.TableExists(sZtcTableId, out sD5TableKey))
                    {
                        if (!CheckExistingTablesIfDuplicate(sZtcTableId, sZtcTableName, sXml, out sD5TableKey))
                        {
                            // The XML is parsed again here only to count PropertyTableValue
                            // elements, so a table with no values is never created.
                            if (XDocument.Parse(sXml).Descendants("PropertyTableValue").Count() > 0)
                            {
                                diTable = CreateCasetypeTable(sZtcTableName, null);

                                MappingField.AddTable(sZtcTableId, ((IGaltaNia)diTable).ItemKey);
                                sD5TableKey = ((IGaltaNia)diTable).ItemKey;
                            }
                            else
                            {
                                System.Diagnostics.Trace.WriteLine("Not syncing empty table " + sZtcTableName, "WARNING");
                            }
                        }
                        else
                        {
                            diTable = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sD5TableKey, m_App, "TABLE") as IGaltaNiaTable;


                            if (string.Compare(sZtcTableName.Trim(), DornenoGlobal.ConvertNullAndTrim(diTable.SubLevels[0])) == 1)
                            {
                                diTable.SubLevels[0] = sZtcTableName;
                                diTable.UpdateSubItem(sZtcTableName, 0);
                            }
                        }
                    }
                    else
                    {
                        diTable = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sD5TableKey, m_App, "TABLE") as IGaltaNiaTable;

                        // The trimmed ZTC name is compared case-sensitively with the stored first
                        // sublevel; a difference updates both the in-memory sublevel and the
                        // stored sub-item.
                        if (string.Compare(sZtcTableName.Trim(), DornenoGlobal.ConvertNullAndTrim(diTable.SubLevels[0])) != 0)
                        {
                            diTable.SubLevels[0] = sZtcTableName;
                            diTable.UpdateSubItem(sZtcTableName, 0);
                        }
                    }

                    // Runs for every path, including when no table was created.
                    AdminContainer.AddD5ItemToAdminContainer("TABLEMENU", sD5TableKey, "ITEM", m_App);

                    if (diTable != null)
                    {
                        ProcessTableValueXml(sXml, diTable);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return sD5TableKey;
        }

        /// <summary>
        /// Looks at each non-deleted TABLEMENU container with exactly this name and compares its
        /// level-1 values, in GetTableValues order, with the non-deleted ZTC values in sorted
        /// order, ignoring case. The first table that matches is mapped to the ZTC id and its key
        /// returned with true. No table of that name, no match or an exception returns false with a
        /// null key.
        /// </summary>
        public bool CheckExistingTablesIfDuplicate(string sZtcTableId, string sZtcTableName, string sTableValuesXml, out string sD5TableKey)
        {
            sD5TableKey = null;
            try
            {
                IList<XElement> ilZtcTableVales = XmlStringToList(sTableValuesXml);

                List<string> lExistingTableKeys = FindListOfExistingTablesByName(sZtcTableId, sZtcTableName, "Custom table");

                if (lExistingTableKeys.Count == 0)
                {
                    return false;
                }

                int iCountZtcTableValues = ilZtcTableVales.Count;

                foreach (string sTableKey in lExistingTableKeys)
                {
                    bool bIsSameTable = true;
                    IGaltaNiaTable diTable = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sTableKey, m_App, "TABLE") as IGaltaNiaTable;
                    List<string> lsD5TableValues = GetTableValues(diTable);

                    // A table with more values than the ZTC list, deleted entries included, is
                    // skipped without comparison.
                    if (lsD5TableValues.Count <= iCountZtcTableValues)
                    {
                        int iCount = 0;

                        foreach (XElement xeTableValueElement in ilZtcTableVales)
                        {
                            // ZTC values with a non-empty DeletedOn are skipped without moving to
                            // the next stored value.
                            if (xeTableValueElement.Attribute("DeletedOn") == null || xeTableValueElement.Attribute("DeletedOn").Value.Length <= 0)
                            {
                                if (iCount >= lsD5TableValues.Count)
                                {
                                    bIsSameTable = false;
                                    break;
                                }
                                // Values are compared by position, so the same values in another
                                // order do not match.
                                if (string.Compare(xeTableValueElement.Attribute("Value").Value, lsD5TableValues[iCount], true) != 0)
                                {
                                    bIsSameTable = false;
                                    break;
                                }
                                iCount++;
                            }
                        }
                        // Example: ZTC values A, B and a deleted C against a table holding A and B
                        // compare A and B without a break, so the table is reused and mapped.
                        if (bIsSameTable || iCount == iCountZtcTableValues)
                        {
                            sD5TableKey = sTableKey;
                            MappingField.AddTable(sZtcTableId, sTableKey);
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return false;
        }

        /// <summary>
        /// Syncs a default table with the ZTC fixed-table values named by sFixedTableIdentifier for
        /// Global.CustomerId. Nothing happens when the mapping key is blank, no key is stored for
        /// it or the key does not load as a table.
        /// </summary>
        internal void UpdateFixedTableValues(string sFixTableMappingKey, string sFixedTableIdentifier)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(sFixTableMappingKey))
                {
                    var sD5TableKey = MappingField.GetTableKey(sFixTableMappingKey);
                    if (!string.IsNullOrEmpty(sD5TableKey))
                    {
                        IGaltaNiaTable diTable = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sD5TableKey, m_App, "TABLE") as IGaltaNiaTable;
                        if (diTable != null)
                        {
                            // The service is called only after the table is found, so no request
                            // is made for an unmapped key.
                            string sTableValuesXml = Global.GetZtcService().GetFixedTableValues(Global.CustomerId, sFixedTableIdentifier, ZtcService.ZtcPublicationFormat.D53);

                            ProcessTableValueXml(sTableValuesXml, diTable);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Syncs a table with ZTC values in three passes. First, a stored row whose text has a ZTC
        /// value with a different SeqNo is deleted, so the second pass inserts it again with the
        /// new sequence. Second, each non-blank ZTC value is added or state-synced at level 1,
        /// disabled when DeletedOn is set. Third, stored values absent from ZTC are disabled and
        /// the table timestamp is touched if any changed. XML parse errors are not caught here and
        /// reach the caller.
        /// </summary>
        private void ProcessTableValueXml(string sTableValuesXml, IGaltaNiaTable diTable)
        {
            IList<XElement> ilZtcTableVales = XmlStringToList(sTableValuesXml);

            if (ilZtcTableVales != null)
            {
                IList<string> ilD5TableValues = GetTableValues(diTable);

                DataSet dsD5TableValues = new DataSet();
                // Fetching through GetD5TableValuesWithKey also undeletes the table when it is
                // deleted in the store.
                dsD5TableValues = GetD5TableValuesWithKey(diTable.ItemKey, 0);
                for (int rowIndex = 0; rowIndex < dsD5TableValues.Tables[0].Rows.Count; rowIndex++)
                {
                    try
                    {
                        IGaltaNiaTable diTableValue = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(DornenoGlobal.ConvertNullAndTrim(dsD5TableValues.Tables[0].Rows[rowIndex]["ITEM_KEY"]), m_App, "TABLE") as IGaltaNiaTable;
                        var sD5TableValueSeqNo = DornenoGlobal.ConvertNullAndTrim(diTableValue.ItemDataRow["IT_SEQUENCE"]);
                        string sD5TableValue = DornenoGlobal.ConvertNullAndTrim(dsD5TableValues.Tables[0].Rows[rowIndex]["TEXT1"]);
                        // Finds the first ZTC value whose text equals the row's TEXT1 exactly;
                        // with none, or with no SeqNo, the row is kept.
                        var ztcTableValue = ilZtcTableVales.Where(p => p.Attribute("Value").Value == sD5TableValue).FirstOrDefault();
                        var ztcTableValueSeqNo = ztcTableValue?.Attribute("SeqNo")?.Value;
                        // Sequence numbers compare as plain strings, so "02" and "2" differ and
                        // the row is deleted and inserted again.
                        if (!string.IsNullOrEmpty(ztcTableValueSeqNo))
                        {
                            if (string.Compare(ztcTableValueSeqNo, sD5TableValueSeqNo) != 0)
                            {
                                // Errors for one row are traced and the loop goes on with the next
                                // row.
                                diTableValue.DeleteItem();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Trace.WriteLine(ex);
                    }
                }

                // process for tablevalue activation, Add new table value or enabled or disabled if already exits
                foreach (XElement axZtcTableValue in ilZtcTableVales)
                {
                    // The ZTC value text is used whole as a level-1 value; AddTableValue ignores
                    // it when it contains '|', since it then splits into more than one part.
                    string sPipeSepTableValues = axZtcTableValue.Attribute("Value").Value;

                    if (!string.IsNullOrWhiteSpace(sPipeSepTableValues))
                    {
                        bool bTableValueIsDisabled = axZtcTableValue.Attribute("DeletedOn") != null
                                && axZtcTableValue.Attribute("DeletedOn").Value.Length > 0;

                        // Single-level without bAddDisabledValue: a deleted ZTC value with no row
                        // is not inserted, and an existing row is disabled. SeqNo becomes
                        // IT_SEQUENCE only when a row is inserted.
                        AddTableValue(diTable.ItemKey, 1, sPipeSepTableValues, bTableValueIsDisabled, false, false, null, axZtcTableValue.Attribute("SeqNo")?.Value);

                        // The list was read before the deletions above and holds the stored
                        // VALUEMEMBER texts; the exact match removes only the first equal entry.
                        if (ilD5TableValues.Contains(sPipeSepTableValues))
                        {
                            ilD5TableValues.Remove(sPipeSepTableValues);
                        }
                    }
                }

                // What remains are stored values that no ZTC value names.
                if (ilD5TableValues.Count > 0)
                {
                    bool bTableValueDisabled = false;
                    foreach (string sD5TableValue in ilD5TableValues)
                    {
                        // The call comes before the OR so every leftover value is processed; the
                        // disable is single-level, with no NUM1 filter.
                        bTableValueDisabled = (SetTableValueState(diTable.ItemKey, 1, new string[] { sD5TableValue }, false, true)
                            || bTableValueDisabled);
                    }

                    if (bTableValueDisabled)
                    {
                        m_App.Item.SetItemTimeStamp(diTable.ItemKey);
                    }
                }
            }
        }

        /// <summary>
        /// Sorts the PropertyTableValue elements by Value as integers when all parse, otherwise as
        /// strings; "10", "9" and "2" sort as 2, 9, 10, but with an "A" among them the string sort
        /// gives "10", "2", "9", "A". ToList forces sorting inside the try so a parse failure falls
        /// back. XML that does not parse throws from Parse, outside the try.
        /// </summary>
        private static IList<XElement> XmlStringToList(string sTableValuesXml)
        {
            XDocument oTableValuesXml = XDocument.Parse(sTableValuesXml);

            IList<XElement> ilZtcTableVales = null;
            try
            {
                try
                {
                    // A missing Value attribute throws in both sorts; the outer catch then returns
                    // null, and ProcessTableValueXml does nothing for null.
                    ilZtcTableVales = oTableValuesXml.Descendants("PropertyTableValue").OrderBy(ele => int.Parse(ele.Attribute("Value").Value)).ToList();
                }
                catch
                {
                    ilZtcTableVales = oTableValuesXml.Descendants("PropertyTableValue").OrderBy(ele => ele.Attribute("Value").Value).ToList();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return ilZtcTableVales;
        }

        /// <summary>
        /// Returns the trimmed VALUEMEMBER of each level-1 value of the table, in the order the
        /// store returns them; a null table, no rows or an error gives an empty list.
        /// </summary>
        private List<string> GetTableValues(IGaltaNiaTable diTable)
        {
            List<string> lstableValues = new List<string>();
            try
            {
                if (diTable != null)
                {
                    DataSet dstableValues = diTable.GetTableValues(diTable.ItemKey, diTable.ItemType2, String.Empty, false, 1, null, string.Empty, false);

                    if (dstableValues != null && dstableValues.Tables.Count > 0 && dstableValues.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow drTableValue in dstableValues.Tables[0].Rows)
                        {
                            lstableValues.Add(DornenoGlobal.ConvertNullAndTrim(drTableValue["VALUEMEMBER"]));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return lstableValues;
        }

        /// <summary>
        /// For tables whose name contains any configured filter fragment, disables enabled values
        /// whose DATE2 is before today's UTC date, then enables disabled values with DATE1 on or
        /// before today and DATE2 on or after it. Example: DATE2 yesterday disables a value; DATE1
        /// last week and DATE2 next week enables a disabled one. Nothing runs when
        /// ZTCTableFilterValues is empty.
        /// </summary>
        public void UpdateExpiredTableValues()
        {
            try
            {
                System.Diagnostics.Trace.WriteLine("Setting table values expiration for ValidTo/FromDate condition started.");

                // The configured value is a '|'-separated list of table-name fragments, split in
                // SetTableValueEnableDisable.
                var sFilterValues = m_App.Config.ZTCTableFilterValues;

                if (!string.IsNullOrEmpty(sFilterValues))
                {
                    // The date is midnight of the current UTC date, rendered as a literal for the
                    // audit connection's database type.
                    string DateCondition = m_App.AuditDataConn.DateToSqlRaw((DateTime)DateTime.UtcNow.Date, false, m_App.AuditDataConn.DbType);

                    // %TABLENAMECONDITION% is replaced by SetTableValueEnableDisable with the LIKE
                    // filter on the parent table's TEXT1; only non-deleted TABLECON rows under
                    // TABLEMENU tables are touched.
                    var sQuery = "UPDATE ITEM SET BOL1 = '1' WHERE IT_PARENT_KEY IN ( SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY = 'TABLEMENU' %TABLENAMECONDITION% AND ITEM_DELETED IS NULL ) AND ITEMTYPE_KEY = 'TABLECON' AND ITEM_DELETED IS NULL AND (BOL1 IS NULL OR BOL1 = '0') AND DATE2 IS NOT NULL";
                    sQuery += " AND DATE2 < " + DateCondition;
                    int countEnabled = SetTableValueEnableDisable(sFilterValues, sQuery);
                    if (countEnabled > 0)
                    {
                        System.Diagnostics.Trace.WriteLine("Set table value disabled is completed for table value count " + countEnabled + " and TEXT1 LIKE " + sFilterValues);
                    }

                    // Values with DATE1 or DATE2 unset are never re-enabled here.
                    sQuery = "UPDATE ITEM SET BOL1 = '0' WHERE IT_PARENT_KEY IN ( SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY = 'TABLEMENU' %TABLENAMECONDITION% AND ITEM_DELETED IS NULL) AND ITEMTYPE_KEY = 'TABLECON' AND ITEM_DELETED IS NULL AND BOL1 = '1' AND DATE1 IS NOT NULL AND DATE2 IS NOT NULL";
                    // Both dates must be set, so a value with either date empty is never enabled
                    // by this query.
                    sQuery += " AND DATE1 <= " + DateCondition;
                    sQuery += " AND DATE2 >= " + DateCondition;

                    int countDisaabled = SetTableValueEnableDisable(sFilterValues, sQuery);
                    if (countDisaabled > 0)
                    {
                        System.Diagnostics.Trace.WriteLine("Set table value enabled is completed for table value count " + countDisaabled + " and TEXT1 LIKE " + sFilterValues);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Turns filter "a|b" into "AND ( TEXT1 LIKE '%a%' OR TEXT1 LIKE '%b%' )", with each
        /// pattern passed through SqlEncode, places it into the query and runs it, returning the
        /// number of rows changed. It returns 0 for empty inputs, a filter made only of pipes, or
        /// an error.
        /// </summary>
        private int SetTableValueEnableDisable(string sPipeSepFilterValues, string sQuery)
        {
            try
            {
                if (!string.IsNullOrEmpty(sPipeSepFilterValues) && !string.IsNullOrEmpty(sQuery))
                {
                    // RemoveEmptyEntries drops empty parts, so "a||b|" yields the two names a and
                    // b.
                    var filterTableNames = sPipeSepFilterValues.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    var query = sQuery;
                    // A filter of only pipes leaves nothing after the replace, so no query is run.
                    if (!string.IsNullOrEmpty(sPipeSepFilterValues.Replace("|", "")) && filterTableNames.Length > 0)
                    {
                        int iLength = filterTableNames.Length;
                        var filterConditionValues = string.Empty;
                        foreach (var tableName in filterTableNames)
                        {
                            // Empty filter parts are dropped by the split, so each OR joins two
                            // LIKE terms.
                            filterConditionValues += " TEXT1 LIKE " + m_App.DataConn.SqlEncode("%" + tableName + "%");
                            filterConditionValues += (iLength > 1) ? " OR " : "";
                            iLength = iLength - 1;
                        }

                        if (!string.IsNullOrEmpty(filterConditionValues))
                        {
                            // Each query passed in holds the placeholder once, inside the subquery
                            // that selects parent tables.
                            query = query.Replace("%TABLENAMECONDITION%", "AND (" + filterConditionValues + " )");
                            return m_App.DataConn.SqlExec(query);
                        }
                        else
                        {
                            System.Diagnostics.Trace.WriteLine("Sql filter condition is not proper for SetTableValueEnableDisable");
                            return 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                return 0;
            }
            return 0;
        }

        /// <summary>
        /// Adds a single-level value from a "Name|Id" string: TEXT1 and SUBJECT1 get the first part
        /// and URL the second. Existence is checked on the first part among enabled rows only,
        /// without a NUM1 filter.
        /// </summary>
        private void AddTableValue(string sParentKey, string sPipeSepTableValues)
        {
            IGaltaNia diTableValue = GaltaNia.GaltaNia.GetIGaltaNiaFromType("TABLECON");
            diTableValue.Application = m_App;
            var pipeSepArrArgs = sPipeSepTableValues.Split('|');
            var tableLevel = 1;

            // Only the first part is checked at level 1, so the same name with another id is not
            // added again.
            if (!TableValueExists(sParentKey, tableLevel, pipeSepArrArgs, false,false, false))
            {
                diTableValue.NewItem(sParentKey, "TABLECON");
                diTableValue.Commit();

                if (pipeSepArrArgs.Length > 0)
                {
                    diTableValue.ItemDataRow["TEXT1"] = pipeSepArrArgs[tableLevel - 1];
                    diTableValue.ItemDataRow["SUBJECT1"] = pipeSepArrArgs[tableLevel - 1];
                    // Both callers build the string as Name|Id, so the second part is present
                    // here.
                    diTableValue.ItemDataRow["URL"] = pipeSepArrArgs[tableLevel];
                }
                diTableValue.Commit();
            }
        }

        /// <summary>
        /// Shorthand for a multi-level value without bAddDisabledValue and without a status node.
        /// </summary>
        private void AddTableValue(string sParentKey, int iTableLevel, string sPipeSepTableValues, bool bTableValueIsDisabled)
        {
            AddTableValue(sParentKey, iTableLevel, sPipeSepTableValues, bTableValueIsDisabled, true, false, null);
        }

        /// <summary>
        /// Acts only when the '|'-separated string has exactly iTableLevel parts, such as "A|B" at
        /// level 2. With no row for that path, enabled or disabled, it inserts one unless the value
        /// is disabled and bAddDisabledValue is false. With a row in the other state it flips BOL1
        /// and touches the parent's timestamp. Then any ValidFrom/ValidUntil from the node go to
        /// the new or existing row. Errors are traced.
        /// </summary>
        private void AddTableValue(string sParentKey, int iTableLevel, string sPipeSepTableValues, bool bTableValueIsDisabled, bool bIsMultiLevelTable, bool bAddDisabledValue, XmlNode xnStatusXmlNode = null, string sSequenceNo = null)
        {
            try
            {
                IGaltaNia diTableValue = GaltaNia.GaltaNia.GetIGaltaNiaFromType("TABLECON");
                diTableValue.Application = m_App;
                string sValidUntil = xnStatusXmlNode != null ? DornenoGlobal.GetAttributeValue(ref xnStatusXmlNode, "ValidUntil") : "";
                string sValidFrom = xnStatusXmlNode != null ? DornenoGlobal.GetAttributeValue(ref xnStatusXmlNode, "ValidFrom") : "";
                var pipeSepArrArgs = sPipeSepTableValues.Split('|');

                // A part count that differs from the level does nothing at all, including no date
                // update.
                if (pipeSepArrArgs.Length == iTableLevel)
                {
                    bool exsitingValueIsDisabled = false;

                    // Existence is checked among enabled and disabled values, so an existing
                    // disabled row has its state synced rather than being duplicated.
                    string sExistingValueKey;
                    bool bValueExists = TableValueExists(sParentKey, iTableLevel, pipeSepArrArgs, bIsMultiLevelTable, false, true, out exsitingValueIsDisabled, out sExistingValueKey);
                    if (!bValueExists)
                    {
                        if (!bTableValueIsDisabled || bAddDisabledValue)
                        {
                            if (bIsMultiLevelTable)
                            {
                                diTableValue.TableLevel = iTableLevel;
                            }

                            // Before inserting a value above level 1, an enabled parent path at
                            // the level below leads to disabling rows at this level with the same
                            // path, and at level 2 enabled level-3 rows with the same TEXT1 lead
                            // to disabling level-3 rows that match TEXT1 and TEXT2.
                            if (iTableLevel > 1)
                            {
                                if (TableValueExists(sParentKey, iTableLevel - 1, pipeSepArrArgs, bIsMultiLevelTable, false, false))
                                {
                                    EnableOrDisableExistingResultValue(sParentKey, iTableLevel, pipeSepArrArgs, bIsMultiLevelTable, false, true);
                                }

                                if (iTableLevel == 2 && TableValueExists(sParentKey, iTableLevel, pipeSepArrArgs, bIsMultiLevelTable, true))
                                {
                                    EnableOrDisableExistingResultValue(sParentKey, iTableLevel, pipeSepArrArgs, bIsMultiLevelTable, true, true);
                                }
                            }

                            // IT_SEQUENCE is set before the first Commit, so the row is created
                            // with its sequence number.
                            diTableValue.NewItem(sParentKey, "TABLECON");

                            if (!string.IsNullOrEmpty(sSequenceNo))
                            {
                                diTableValue.ItemDataRow["IT_SEQUENCE"] = sSequenceNo;
                            }

                            diTableValue.Commit();

                            // Writes TEXT1 to TEXTn and commits after each; for "A|B|C" at level 3
                            // this gives TEXT1 A, TEXT2 B, TEXT3 C and NUM1 3. SUBJECT1 is set
                            // only for level 1, and BOL1, NUM1 and the node fields are rewritten
                            // with the same values on each pass.
                            for (int index = 1; index <= iTableLevel; index++)
                            {
                                if (bIsMultiLevelTable)
                                {
                                    diTableValue.ItemDataRow["NUM1"] = iTableLevel;
                                }
                                diTableValue.ItemDataRow["TEXT" + index] = pipeSepArrArgs[index - 1];
                                if (iTableLevel == 1)
                                {
                                    diTableValue.ItemDataRow["SUBJECT1"] = pipeSepArrArgs[index - 1];
                                }
                                diTableValue.ItemDataRow["BOL1"] = bTableValueIsDisabled ? "1" : "0";

                                if (xnStatusXmlNode != null)
                                {
                                    // BOL2 is "1" only when InformInitiator is exactly "1", the
                                    // same rule IsEqualStatusValue applies when comparing.
                                    diTableValue.ItemDataRow["BOL2"] = (DornenoGlobal.GetAttributeValueFromNode(xnStatusXmlNode, "InformInitiator", "0") == "1") ? "1" : "0";
                                    diTableValue.ItemDataRow["URL"] = DornenoGlobal.GetAttributeValueFromNode(xnStatusXmlNode, "HandleAction", null);
                                    diTableValue.ItemDataRow["DEPARTMENT"] = DornenoGlobal.GetAttributeValueFromNode(xnStatusXmlNode, "HandlingRoleId", null);
                                    diTableValue.ItemDataRow["SURNAME"] = DornenoGlobal.GetAttributeValueFromNode(xnStatusXmlNode, "RejectionTo", null);
                                }
                                diTableValue.Commit();
                            }
                        }
                    }
                    else if (exsitingValueIsDisabled != bTableValueIsDisabled && SetTableValueState(sParentKey, iTableLevel, pipeSepArrArgs, bIsMultiLevelTable, bTableValueIsDisabled))
                    {
                        // Reached only when the existing row's state differs and the update
                        // changed at least one row.
                        m_App.Item.SetItemTimeStamp(sParentKey);
                    }

                    // The dates are written to diTableValue even when the value already existed.
                    // In that case diTableValue is first loaded as the existing row.
                    if (!string.IsNullOrEmpty(sValidFrom + sValidUntil))
                    {
                        // For an existing row the object is replaced by that row, loaded by the
                        // key returned from the existence check, so the dates land on it and not
                        // on a fresh unsaved item.
                        if (bValueExists)
                        {
                            diTableValue = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sExistingValueKey, m_App);
                        }
                        if (!string.IsNullOrEmpty(sValidFrom))
                        {
                            diTableValue.ItemDataRow[VALIDFROMFIELD] = sValidFrom;
                        }

                        if (!string.IsNullOrEmpty(sValidUntil))
                        {
                            diTableValue.ItemDataRow[VALIDUNTILFIELD] = sValidUntil;
                        }

                        diTableValue.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Sets BOL1 on rows under the parent that match TEXT1 to TEXTn, and NUM1=n for multi-level
        /// tables, but only on rows currently in the other state, so it returns true only when at
        /// least one row really changed. A level of zero or less returns false without a query.
        /// </summary>
        private bool SetTableValueState(string sParentKey, int iTableLevel, string[] saTableValue, bool bIsMultiLevelTable, bool bTableValueIsDisabled)
        {
            try
            {
                if (iTableLevel > 0)
                {
                    var sQuery = "UPDATE ITEM SET BOL1 = '" + (bTableValueIsDisabled ? "1" : "0") + "' "
                        + "WHERE IT_PARENT_KEY=" + m_App.DataConn.SqlEncode(sParentKey) + " AND ITEMTYPE_KEY='TABLECON'";
                    for (int index = 1; index <= iTableLevel; index++)
                    {
                        sQuery += " AND TEXT" + index + "=" + m_App.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(saTableValue[index - 1]));
                    }

                    if (bIsMultiLevelTable)
                    {
                        sQuery += " AND NUM1=" + iTableLevel;
                    }
                    sQuery += " AND ITEM_DELETED IS NULL";
                    // The state condition keeps already-correct rows out of the count, which
                    // callers use to decide whether to touch the timestamp.
                    if (bTableValueIsDisabled)
                    {
                        sQuery += " AND (BOL1 IS NULL OR BOL1 = '0')";
                    }
                    else
                    {
                        sQuery += " AND BOL1 = '1'";
                    }
                    // For any level of 1 or more the query always contains TEXT1, so it always
                    // runs.
                    if (sQuery.Contains("TEXT1"))
                    {
                        return (m_App.DataConn.SqlExec(sQuery) > 0);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return false;
        }

        /// <summary>
        /// Sets BOL1 on matching rows without checking their current state. With bDisableThirdLevel
        /// it matches TEXT1 to TEXTn but filters on NUM1=n+1, so a level-2 call reaches the level-3
        /// rows under that path. When no row is updated it only writes a trace line.
        /// </summary>
        private void EnableOrDisableExistingResultValue(string sParentKey, int iTableLevel, string[] saTableValue, bool bIsMultiLevelTable, bool bDisableThirdLevel, bool bDisable)
        {
            try
            {
                if (iTableLevel > 0)
                {
                    char boolToDisable = bDisable ? '1' : '0';
                    var sQuery = "UPDATE ITEM SET BOL1 = " + boolToDisable
                        + " WHERE IT_PARENT_KEY=" + m_App.DataConn.SqlEncode(sParentKey) + " AND ITEMTYPE_KEY='TABLECON'";
                    for (int index = 1; index <= iTableLevel; index++)
                    {
                        sQuery += " AND TEXT" + index + "=" + m_App.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(saTableValue[index - 1]));
                    }
                    if (bIsMultiLevelTable)
                    {
                        // The shift applies only to multi-level tables; single-level tables get no
                        // NUM1 filter at all.
                        if (bDisableThirdLevel)
                        {
                            sQuery += " AND NUM1=" + (iTableLevel + 1);
                        }
                        else
                        {
                            sQuery += " AND NUM1=" + iTableLevel;
                        }
                    }

                    sQuery += " AND ITEM_DELETED IS NULL";

                    if (sQuery.Contains("TEXT1") && m_App.DataConn.SqlExec(sQuery) < 1)
                    {
                        System.Diagnostics.Trace.WriteLine("Failed to disable Tables values for Result " + saTableValue[0].ToString() + " TableKey: " + sParentKey + ".");
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Finds the first non-deleted row under the parent with TEXT1 to TEXTn, NUM1=n and MARK
        /// unset, then stores the node's outer XML, its ValidFrom/ValidUntil in DATE1/DATE2 and its
        /// Id in MARK. Once a row has a MARK it no longer matches, so another node with the same
        /// path goes to another unmarked row or to none. No matching row returns without changes.
        /// </summary>
        private void SaveXmlInTableCon(string sParentKey, int iTableLevel, string[] saTableValue, XmlNode xnNode)
        {
            try
            {
                var whereQueryParam = string.Empty;
                for (int index = 1; index <= iTableLevel; index++)
                {
                    whereQueryParam += " AND TEXT" + index + "=" + m_App.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(saTableValue[index - 1]));
                }
                // Column names go through UpperWhenNeeded and values through SqlEncode; the row's
                // BOL1 state is not filtered, so disabled rows can be written.
                string sQuery = string.Format("SELECT {0} FROM ITEM WHERE {1} = {2} AND ITEMTYPE_KEY='TABLECON' {3} "
                    + " AND {4} = {5} AND {6} IS NULL AND {7} IS NULL",
                    m_App.DataConn.UpperWhenNeeded("ITEM_KEY"), m_App.DataConn.UpperWhenNeeded("IT_PARENT_KEY"),
                    m_App.DataConn.SqlEncode(sParentKey), whereQueryParam,
                    m_App.DataConn.UpperWhenNeeded("NUM1"), iTableLevel, m_App.DataConn.UpperWhenNeeded("MARK"),
                    m_App.DataConn.UpperWhenNeeded("ITEM_DELETED"));

                string sTableConKey = m_App.DataConn.SqlFirstString(sQuery, Dorneno.DornenoApp.Db.Index.E_ITEM_DOC);
                if (string.IsNullOrEmpty(sTableConKey))
                {
                    return;
                }
                IGaltaNia diTableValue = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sTableConKey, m_App);
                diTableValue.XmlData = xnNode.OuterXml;

                if (xnNode != null)
                {
                    string sValidUntil = DornenoGlobal.GetAttributeValue(ref xnNode, "ValidUntil");
                    string sValidFrom = DornenoGlobal.GetAttributeValue(ref xnNode, "ValidFrom");

                    if (!string.IsNullOrEmpty(sValidFrom))
                    {
                        diTableValue.ItemDataRow[VALIDFROMFIELD] = sValidFrom;
                    }

                    if (!string.IsNullOrEmpty(sValidUntil))
                    {
                        diTableValue.ItemDataRow[VALIDUNTILFIELD] = sValidUntil;
                    }
                }

                // Only a non-empty Id sets MARK, so a node without an Id leaves the row matchable
                // by later calls.
                var sIdNo =  DornenoGlobal.GetAttributeValue(ref xnNode, "Id");
                if (!string.IsNullOrEmpty(sIdNo))
                {
                    diTableValue.ItemDataRow["MARK"] = sIdNo;
                }
                diTableValue.Commit();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Shorthand that discards the found row's disabled flag and key.
        /// </summary>
        private bool TableValueExists(string sParentKey, int iTableLevel, string[] saTableValue, bool bIsMultiLevelTable, bool bCheckThirdLevel, bool bIncludeDisabled = false)
        {
            bool bExistingValueIsDisabled;
            string sExistingValueKey;
            return TableValueExists(sParentKey, iTableLevel, saTableValue, bIsMultiLevelTable, bCheckThirdLevel, bIncludeDisabled, out bExistingValueIsDisabled, out sExistingValueKey);
        }

        /// <summary>
        /// Builds a SELECT of ITEM_KEY and BOL1 for non-deleted rows under the parent matching the
        /// trimmed, encoded TEXT1 to TEXTn. Multi-level adds NUM1=n, and without bIncludeDisabled
        /// only rows with BOL1 null or '0' count. Example: level 2, ["A","B"], multi-level gives
        /// TEXT1='A' AND TEXT2='B' AND NUM1=2. Returns true when the first row has a non-empty key,
        /// passing out its disabled flag and key; no row or an error returns false.
        /// </summary>
        private bool TableValueExists(string sParentKey, int iTableLevel, string[] saTableValue, bool bIsMultiLevelTable, bool bCheckThirdLevel, bool bIncludeDisabled, out bool bExistingValueIsDisabled, out string sExistingValueKey)
        {
            bool bTableValueExists = false;
            bExistingValueIsDisabled = false;
            sExistingValueKey = string.Empty;
            try
            {
                var sQuery = "SELECT ITEM_KEY, BOL1 FROM ITEM WHERE IT_PARENT_KEY=" + m_App.DataConn.SqlEncode(sParentKey) + " AND ITEMTYPE_KEY='TABLECON'";
                for (int index = 1; index <= iTableLevel; index++)
                {
                    // With bCheckThirdLevel only TEXT1 is matched, while NUM1 below becomes the
                    // level plus one.
                    if (index > 1 && bCheckThirdLevel)
                    {
                        //Only use third level
                        continue;
                    }
                    sQuery += " AND TEXT" + index + "=" + m_App.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(saTableValue[index - 1]));
                }

                if (bIsMultiLevelTable)
                {
                    if (bCheckThirdLevel)
                    {
                        sQuery += " AND NUM1=" + (iTableLevel + 1);
                    }
                    else
                    {
                        sQuery += " AND NUM1=" + iTableLevel;
                    }
                }
                // Leaving out disabled rows is the default, so most existence checks see only
                // enabled values.
                if (!bIncludeDisabled)
                {
                    sQuery += " AND (BOL1 IS NULL OR BOL1='0')";
                }
                sQuery += " AND ITEM_DELETED IS NULL";
                
                DataRow dwTableRow = m_App.DataConn.SqlFirstRow(sQuery, Dorneno.DornenoApp.Db.Index.E_TABLECON_TEXT4);

                if (dwTableRow == null)
                {
                    System.Diagnostics.Trace.WriteLine(string.Format("Table value not found with query: {0}", sQuery));
                    return false;
                }

                //Bool1 value can be null for enabled values
                bExistingValueIsDisabled = DornenoGlobal.ConvertNullToBool(dwTableRow[1]);

                sExistingValueKey = DornenoGlobal.ConvertNullAndTrim(dwTableRow[0]);
                bTableValueExists = !string.IsNullOrEmpty(sExistingValueKey);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return bTableValueExists;
        }

        /// <summary>
        /// Creates and commits a table named sTableName, then adds one sublevel per mapping row
        /// whose Level is above 1, using its description. A null or empty mapping table gives a
        /// single-level table, as ZTC custom tables use. A blank name returns a new table object
        /// that was never created or committed.
        /// </summary>
        private IGaltaNiaTable CreateCasetypeTable(string sTableName, DataTable oMappingFieldTable)
        {
            IGaltaNiaTable diCasetypeTable = new GaltaNiaTable();
            try
            {
                if (!string.IsNullOrWhiteSpace(sTableName))
                {
                    diCasetypeTable.Application = m_App;
                    diCasetypeTable.NewItem(sTableName);

                    diCasetypeTable.Commit();

                    if (oMappingFieldTable != null && oMappingFieldTable.Rows.Count > 0)
                    {
                        foreach (DataRow drCurrentMappingField in oMappingFieldTable.Rows)
                        {
                            // Rows with Level 1 or below add no sublevel.
                            int iLevel = DornenoGlobal.ConvertNullToInt32(drCurrentMappingField["Level"]);
                            if (iLevel > 1)
                            {
                                diCasetypeTable.NewSubItem(DornenoGlobal.ConvertNullAndTrim(drCurrentMappingField["description"]), iLevel);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return diCasetypeTable;
        }

        internal DataSet GetD5TableValuesWithKey(string sD5TableKey, int iTableLevel)
        {
            var sTableName = string.Empty;
            return GetD5TableValuesWithKey(sD5TableKey, iTableLevel, out sTableName);
        }

        /// <summary>
        /// Undeletes a table deleted in the store and reloads it, then returns its values with keys
        /// and gives its TEXT1 name through out. A table that does not exist, or an error, gives
        /// null and an empty name. The level argument is not used in the query.
        /// </summary>
        internal DataSet GetD5TableValuesWithKey(string sD5TableKey, int iTableLevel, out string sTableName)
        {
            DataSet dsTableValuesWithKey = null;
            sTableName = string.Empty;
            try
            {
                System.Diagnostics.Trace.WriteLine("Fetching Table [ItemKey " + sD5TableKey + "]");

                IGaltaNiaTable diTable = new GaltaNiaTable(sD5TableKey, m_App);
                // Because of this step, any caller that reads values this way also restores a
                // deleted table.
                if (diTable != null && diTable.IsDeleted)
                {
                    diTable.UndeleteItem();
                    diTable = new GaltaNiaTable(sD5TableKey, m_App);
                }
                if (diTable != null && diTable.Exists)
                {
                    sTableName = DornenoGlobal.ConvertNullAndTrim(diTable.ItemDataRow["TEXT1"]);
                    dsTableValuesWithKey = diTable.GetTableValuesWithKey(sD5TableKey);
                }
                else
                {
                    System.Diagnostics.Trace.WriteLine("Error : Table does not exist [ItemKey " + sD5TableKey + "]");
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return dsTableValuesWithKey;
        }

        /// <summary>
        /// Looks the table up through the case-type table mapping for this id and type, deletes the
        /// item and marks the mapping deleted; a key that does not load as an existing table only
        /// writes a trace line.
        /// </summary>
        internal void DeleteTable(string sZtcId, string sTableType)
        {
            try
            {
                IGaltaNiaTable diTable = null;
                diTable = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(MappingField.GetCasetypeTableItemKey(sZtcId, sTableType), m_App, "TABLE") as IGaltaNiaTable;

                if (diTable != null && diTable.Exists)
                {
                    diTable.DeleteItem();
                    // The mapping is marked only after the item was deleted, so a failed lookup
                    // leaves the mapping as it was.
                    MappingField.MarkDeleted(sTableType, sZtcId, true, true);
                }
                else
                {
                    System.Diagnostics.Trace.WriteLine(string.Format("Failed to delete {0} : {1}", sTableType, sZtcId));
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Returns the keys of each non-deleted TABLEMENU container whose TEXT1 equals the name,
        /// comparing as the database does; sZtcTableId and sTableType are used only in the trace
        /// message. An error returns the keys collected so far.
        /// </summary>
        private List<string> FindListOfExistingTablesByName(string sZtcTableId, string sDescription, string sTableType)
        {
            List<string> existingItemKeys = new List<string>();
            try
            {
                DataSet dsExistingItems = new DataSet();
                var query = string.Format("SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY='TABLEMENU' AND ITEMTYPE_KEY='CONTAINER' AND TEXT1 IS NOT NULL AND ITEM_DELETED IS NULL AND TEXT1 = {0}",
                m_App.DataConn.SqlEncode(sDescription));
                m_App.DataConn.SqlQuery(query, dsExistingItems, "ITEM", Dorneno.DornenoApp.Db.Index.E_ITEM_DOC);
                if (dsExistingItems.Tables.Count > 0)
                {
                    foreach (DataRow drow in dsExistingItems.Tables[0].Rows)
                    {
                        var sExistingItemKey = DornenoGlobal.ConvertNullAndTrim(drow["ITEM_KEY"]);
                        existingItemKeys.Add(sExistingItemKey);
                    }
                }
                if (existingItemKeys.Count > 0)
                {
                    System.Diagnostics.Trace.WriteLine(string.Format("{0} {1}(s) found with the name {2}, Ztc Table Id {3}",
                    existingItemKeys.Count, sTableType, sDescription, sZtcTableId));
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return existingItemKeys;
        }

    }
}

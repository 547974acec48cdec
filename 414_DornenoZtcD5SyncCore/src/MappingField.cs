/*
 * Keeps the mapping between Ztc ids and D5 item keys in the shared Global.MappingDataSet, and
 * lazily loads item-profile tables from XML resources into static caches. Global object tables
 * such as userprofile, handlingrole, tables and metadataset hold rows keyed by ztcid and itemkey.
 * Case-type data lives in a casetype table whose child tables (field, document, checklist,
 * actiontype, decision and others) point to their parent through casetype_id, so most lookups
 * first turn a case type ztcid into that casetype_id. The mapping dataset must exist before any
 * call, and a case type must be added before its children.
 */
using System;
using System.Diagnostics;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using Dorneno.Ztc;
using Dorneno.EvdaBex;
using System.IO;
using System.Collections.Generic;

namespace Dorneno.Ztc.D5SyncCore
{
    public class MappingField
    {
        /// <summary>
        /// Cached Field table of BookMetaData.xml, filled on the first read of
        /// BookMetaDataItemProfile and shared by every caller in the process because it is static.
        /// </summary>
        private static DataTable m_dtMappingTable = null;
        /// <summary>
        /// Cached ITEMFIELD table of ItemProfileCaseTypeSubBooks.xml; although the accessor is an
        /// instance method, this static field makes every MappingField instance share one table.
        /// </summary>
        private static DataTable m_dtCaseItemProfileTable = null;
        /// <summary>
        /// Cached ITEMFIELD table of ItemProfileCaseTypeRootBook.xml, filled by
        /// GetCaseTypeRootBookItemProfileTable and shared across all instances.
        /// </summary>
        private static DataTable m_dtCaseRootItemProfileTable = null;
        /// <summary>
        /// Cached, Level-sorted copy of the SubLevel table from CasetypeResultTable.xml; the status
        /// and partner fields below follow the same pattern for their own resources.
        /// </summary>
        private static DataTable m_CasetypeResultTable = null;
        private static DataTable m_CasetypeStatusTable = null;
        private static DataTable m_CasetypePartnerTable = null;
        /// <summary>
        /// Cached Field table of DocumentTypeBookMetaData.xml, filled by the
        /// DocumentTypeBookMetaDataItemProfile property.
        /// </summary>
        private static DataTable m_dtDocumentTypeMetaDataItemProfile = null;
        /// <summary>
        /// Dictionary containing all case document item profile tables, accessed with case document type as keys
        /// </summary>
        private static Dictionary<string, DataTable> m_dicCaseDocumentProfiles = null;
        public const string STATUS_NOTIFICATION_BOOK_ZTC_ID = "STATUS_NOTIFICATION_CASE_DOCUMENT_BOOK";
        /// <summary>
        /// Cached Field table of DecisionBookMetaData.xml, filled by
        /// DecisionBookMetaDataItemProfile.
        /// </summary>
        private static DataTable m_dtDecisionMetaDataItemProfile = null;

        public static DataTable BookMetaDataItemProfile
        {
            get
            {
                try
                {
                    // The resource is read only while the field is null; if loading throws or the
                    // resource has no Field table, the field stays null, null is returned, and the
                    // next read tries the load again instead of keeping the failure.
                    if (m_dtMappingTable == null)
                    {
                        m_dtMappingTable = Global.GetDataSetFromXmlResource("BookMetaData.xml").Tables["Field"];
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }
                return m_dtMappingTable;
            }
        }

        /// <summary>
        /// The three Delete wrappers differ only in the mapping table they pass; each removes rows
        /// that match both the ztcid and the D5 item key, so a row with the same ztcid but another
        /// key survives.
        /// </summary>
        internal static void DeleteMetadataset(string sZtcId, string sD5ItemKey)
        {
            DeleteGlobalObjectFromXml(sZtcId, sD5ItemKey, "metadataset");
        }
        internal static void DeleteUserProfile(string sZtcId, string sD5ItemKey)
        {
            DeleteGlobalObjectFromXml(sZtcId, sD5ItemKey, "userprofile");
        }
        internal static void DeleteCaseType(string sZtcId, string sD5ItemKey)
        {
            DeleteGlobalObjectFromXml(sZtcId, sD5ItemKey, "casetype");
        }

        /// <summary>
        /// Needs a rootcase table and a non-empty target table; otherwise nothing happens.
        /// Rows.Remove detaches each row at once rather than marking it for deletion, so no
        /// AcceptChanges is needed and the row no longer shows up in later Select calls.
        /// </summary>
        private static void DeleteGlobalObjectFromXml(string sZtcId, string sD5ItemKey, string sTableName)
        {
            try
            {
                if (Global.MappingDataSet.Tables["rootcase"] != null && Global.MappingDataSet.Tables[sTableName] != null && Global.MappingDataSet.Tables[sTableName].Rows.Count > 0)
                {
                    // Select returns a snapshot array, so removing rows inside this loop does not
                    // disturb the enumeration. Example: with rows (A,K), (A,K) and (A,L), a call
                    // with ztcid A and key K removes both (A,K) rows and keeps (A,L).
                    foreach (DataRow dr in Global.MappingDataSet.Tables[sTableName].Select("ztcid='" + sZtcId + "' and itemkey='" + sD5ItemKey + "'"))
                    {
                        Global.MappingDataSet.Tables[sTableName].Rows.Remove(dr);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Returns the shared cached table; a failed load or a resource without an ITEMFIELD table
        /// leaves the cache null so the next call retries.
        /// </summary>
        internal DataTable GetCaseTypeSubBookItemProfileTable()
        {
            try
            {
                if (m_dtCaseItemProfileTable == null)
                {
                    m_dtCaseItemProfileTable = Global.GetDataSetFromXmlResource("ItemProfileCaseTypeSubBooks.xml")
                        .Tables["ITEMFIELD"];       
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return m_dtCaseItemProfileTable;
        }

        /// <summary>
        /// Not cached: every call reads EformCaseEntityMappings.xml again and hands back a fresh
        /// Mapping table, so callers may change it without affecting others. A missing table gives
        /// null with a warning trace, and a thrown exception also gives null.
        /// </summary>
        internal DataTable GetEformCaseEntityMappingsTable()
        {
            DataTable table = null;
            try
            {
                table = Global.GetDataSetFromXmlResource("EformCaseEntityMappings.xml")
                     .Tables["Mapping"];
                if (table == null)
                {
                    Trace.WriteLine("Could not load default case entity definition field mappings", "WARNING");
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return table;
        }

        /// <summary>
        /// Also uncached; each call reloads ItemProfileFolderFormula.xml and returns its ITEMFIELD
        /// table, or null when loading fails.
        /// </summary>
        internal DataTable GetFolderFolrmulaItemProfileTable()
        {
            DataTable table = null;
            try
            {
                table = Global.GetDataSetFromXmlResource("ItemProfileFolderFormula.xml")
                     .Tables["ITEMFIELD"];
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return table;
        }

        /// <summary>
        /// Same lazy pattern as the sub-book profile: the root-book ITEMFIELD table is loaded once
        /// into a static field and retried while it remains null.
        /// </summary>
        internal DataTable GetCaseTypeRootBookItemProfileTable()
        {
            try
            {
                if (m_dtCaseRootItemProfileTable == null)
                {
                    m_dtCaseRootItemProfileTable = Global.GetDataSetFromXmlResource("ItemProfileCaseTypeRootBook.xml")
                        .Tables["ITEMFIELD"];
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return m_dtCaseRootItemProfileTable;
        }

        /// <summary>
        /// Retrieves the case document item profile table for a certain case document in access from static
        /// dictionary, containing all profiles, accessed with case document type
        /// </summary>
        /// <param name="sCaseDocumentType"></param>
        /// <returns></returns>
        public static DataTable GetCaseDocumentBookItemProfileTable(string sCaseDocumentType)
        {
            DataTable table = null;
            try
            {
                // The key and the resource name are both built from the document type. Example:
                // type "Letter" gives key "CaseDocumentLetterProfile" and loads
                // "ItemProfileCaseDocumentLetterProfile.xml".
                string sKey = "CaseDocument" + sCaseDocumentType + "Profile";
                if (m_dicCaseDocumentProfiles == null)
                {
                    m_dicCaseDocumentProfiles = new Dictionary<string, DataTable>();
                }
                // Once a key is in the dictionary its table is reused, even when the stored value
                // is null because the resource had no ITEMFIELD table; if the load throws, Add
                // never runs and the next call tries again.
                if (!m_dicCaseDocumentProfiles.ContainsKey(sKey))
                {
                    table = Global.GetDataSetFromXmlResource("ItemProfileCaseDocument" + sCaseDocumentType + "Profile.xml")
                    .Tables["ITEMFIELD"];
                    m_dicCaseDocumentProfiles.Add(sKey, table);
                }
                else
                {
                    table = m_dicCaseDocumentProfiles[sKey];
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return table;
        }

        /// <summary>
        /// Builds a fresh mapping dataset from an inline skeleton. ReadXml infers a rootcase table
        /// with a bookdatakey column and one row, and userprofile, handlingrole, tables and
        /// actiontypemanualdecision tables with itemkey and ztcid columns and one row of empty
        /// values. Those seed rows satisfy the Rows.Count &gt; 0 checks in AddGlobalObjectToXml and
        /// GlobalObjectExistsInXml, and row 0 of rootcase is what the root case attribute methods
        /// use. On failure an empty DataSet is returned.
        /// </summary>
        internal static DataSet CreateDefaultMappingTableStructure()
        {
            DataSet newDataSet = new DataSet();
            try
            {
                StringReader sr = new StringReader("<?xml version='1.0' encoding='utf-8' ?><ztc><rootcase> <bookdatakey></bookdatakey> </rootcase> <userprofile itemkey='' ztcid=''/> <handlingrole itemkey='' ztcid=''/> <tables itemkey='' ztcid=''/> <actiontypemanualdecision itemkey='' ztcid='' /> </ztc>");
                newDataSet.ReadXml(sr);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return newDataSet;
        }


        /// <summary>
        /// Root case attributes live as columns of the single rootcase row, so a new attribute name
        /// first becomes a new column and then gets its value in row 0. A rootcase table with no
        /// rows makes the write throw, which is only traced.
        /// </summary>
        internal static void AddorUpdateRootCaseAttribute(string sKey, string sValue)
        {
            try
            {
                if (!Global.MappingDataSet.Tables["rootcase"].Columns.Contains(sKey))
                {
                    Global.MappingDataSet.Tables["rootcase"].Columns.Add(sKey);
                }
                Global.MappingDataSet.Tables["rootcase"].Rows[0][sKey] = sValue;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Returns whether root case attribute on the mapping xml (e.g. bookdatakey, a case type version id) exists
        /// </summary>
        /// <param name="sKey">root case attribute</param>
        /// <param name="sValue">root case value</param>
        /// <returns></returns>
        public static bool RootCaseAttributeExists(string sKey, out string sValue)
        {
            sValue = string.Empty;
            bool bExists = RootCaseAttributeExist(sKey);
            if (bExists)
            {
                // Runs only after RootCaseAttributeExist found the column and a non-empty value,
                // so row 0 is known to exist; this read sits outside any try block, so an
                // exception here reaches the caller.
                sValue = DornenoGlobal.ConvertNullAndTrim(Global.MappingDataSet.Tables["rootcase"].Rows[0][sKey]);
            }
            return bExists;
        }

        internal static bool RootCaseAttributeExist(string sKey)
        {
            try
            {
                // True only when the column exists and row 0 holds non-empty text; DBNull turns
                // into an empty string, so an attribute that was set to "" counts as absent. A
                // missing rootcase table throws inside the try and gives false.
                if (Global.MappingDataSet.Tables["rootcase"].Columns.Contains(sKey) && Global.MappingDataSet.Tables["rootcase"].Rows[0][sKey].ToString().Length > 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }


        /// <summary>
        /// The Add wrappers only choose the mapping table for AddGlobalObjectToXml; they inherit
        /// its seed-row requirement and its lack of a duplicate check.
        /// </summary>
        internal static void AddUserProfile(string sZtcId, string sD5ItemKey)
        {
            AddGlobalObjectToXml(sZtcId, sD5ItemKey, "userprofile");
        }

        internal static void AddTable(string sZtcId, string sD5ItemKey)
        {
            AddGlobalObjectToXml(sZtcId, sD5ItemKey, "tables");
        }

        /// <summary>
        /// Looks up the first tables row with this ztcid; see GlobalObjectExistsInXml for how an
        /// empty ztcid or DBNull key behaves.
        /// </summary>
        internal static bool TableExists(string sZtcId, out string sD5ItemKey)
        {
            return GlobalObjectExistsInXml(sZtcId, out sD5ItemKey, "tables");
        }


        internal static void AddActionTypeforManualDecision(string sZtcId, string sD5ItemKey)
        {
            AddGlobalObjectToXml(sZtcId, sD5ItemKey, "actiontypemanualdecision");
        }

        internal static void AddHandlingRole(string sZtcId, string sD5ItemKey)
        {
            AddGlobalObjectToXml(sZtcId, sD5ItemKey, "handlingrole");
        }

        internal static void AddMetdataSet(string sZtcId, string sD5ItemKey)
        {
            try
            {
                // Unlike AddGlobalObjectToXml there is no row-count check, so this also works on
                // the empty metadataset table that UpdateMappingDataSet creates. No duplicate
                // check is made, so callers test MetadataSetExists first.
                if (Global.MappingDataSet.Tables["metadataset"] != null)
                {
                    DataRow newrow = Global.MappingDataSet.Tables["metadataset"].NewRow();
                    newrow.SetField("ztcid", sZtcId);
                    newrow.SetField("itemkey", sD5ItemKey);
                    newrow.SetField("deleted", false);
                    // The current Global.CustomerId is recorded with the row;
                    // MarkDeletedItemsAsDeleted later compares it and only flags rows that belong
                    // to the customer running the sync.
                    newrow.SetField("customerid", Global.CustomerId.ToString());
                    Global.MappingDataSet.Tables["metadataset"].Rows.Add(newrow);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);

            }
        }

        internal static void AddDocumentMetdataSet(string sZtcId, string sD5ItemKey)
        {
            try
            {
                // Same row shape as AddMetdataSet, for documentmetadataset; these rows are later
                // flagged by MarkDeletedItemsAsDeleted or removed outright by
                // RemoveDocumentMetdataSet.
                if (Global.MappingDataSet.Tables["documentmetadataset"] != null)
                {
                    DataRow newrow = Global.MappingDataSet.Tables["documentmetadataset"].NewRow();
                    newrow.SetField("ztcid", sZtcId);
                    newrow.SetField("itemkey", sD5ItemKey);
                    newrow.SetField("deleted", false);
                    newrow.SetField("customerid", Global.CustomerId.ToString());
                    Global.MappingDataSet.Tables["documentmetadataset"].Rows.Add(newrow);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);

            }
        }

        internal static void AddApprovalRoute(string sZtcId, string sD5ItemKey)
        {
            try
            {
                // ApprovalRoute rows carry only ztcid and itemkey here; there is no row-count
                // check, matching the empty ApprovalRoute table that UpdateMappingDataSet adds,
                // and no duplicate check, so ApprovalRouteExists returns the first matching row.
                if (Global.MappingDataSet.Tables["ApprovalRoute"] != null)
                {
                    DataRow newrow = Global.MappingDataSet.Tables["ApprovalRoute"].NewRow();
                    newrow.SetField("ztcid", sZtcId);
                    newrow.SetField("itemkey", sD5ItemKey);
                    Global.MappingDataSet.Tables["ApprovalRoute"].Rows.Add(newrow);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        internal static void UpdateApprovalRoute(string sZtcId, string sD5ItemKey)
        {
            try
            {
                if (Global.MappingDataSet.Tables["ApprovalRoute"] != null && Global.MappingDataSet.Tables["ApprovalRoute"].Rows.Count > 0)
                {
                    // Only the first current row with this ztcid gets the new item key; when no
                    // row matches, nothing changes and no trace is written.
                    DataView dRows = new DataView(Global.MappingDataSet.Tables["ApprovalRoute"], "ztcid = '" + sZtcId + "'", null, DataViewRowState.CurrentRows);
                    if (dRows.Count > 0)
                    {
                        DataRow dr = dRows[0].Row;
                        dr.SetField("itemkey", sD5ItemKey);
                        // AcceptChanges commits every pending change in the whole ApprovalRoute
                        // table, not only this row, so rows added since the last commit also
                        // become Unchanged.
                        Global.MappingDataSet.Tables["ApprovalRoute"].AcceptChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        internal static DateTime GetApprovalRouteLastUpdatedDate(string sApprovalRouteId)
        {
            // DateTime.MinValue is the result whenever the table is empty, the route is unknown,
            // or the stored text is empty or cannot be parsed, so callers treat MinValue as never
            // updated.
            DateTime dtDate = DateTime.MinValue;
            try
            {
                if (Global.MappingDataSet.Tables["ApprovalRoute"] != null && Global.MappingDataSet.Tables["ApprovalRoute"].Rows.Count > 0)
                {
                    DataTable caseTypeTable = Global.MappingDataSet.Tables["ApprovalRoute"];
                    // Adding the column first keeps the lastupdatedon read below from throwing on
                    // mapping data written before that column existed; this changes the shared
                    // table schema as a side effect.
                    if (!caseTypeTable.Columns.Contains("lastupdatedon"))
                    {
                        caseTypeTable.Columns.Add("lastupdatedon");
                    }
                    DataRow[] drCaseType = Global.MappingDataSet.Tables["ApprovalRoute"].Select("ztcid = '" + sApprovalRouteId + "'");
                    if (drCaseType.Length > 0)
                    {
                        // The as-cast turns DBNull into null, which IsNullOrWhiteSpace then treats
                        // as no date.
                        string sApprovalRouteLastUpdatedD5 = drCaseType[0]["lastupdatedon"] as string;
                        if (!string.IsNullOrWhiteSpace(sApprovalRouteLastUpdatedD5))
                        {
                            dtDate = XmlDateTimeToDateTime(sApprovalRouteLastUpdatedD5);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return dtDate;
        }

        internal static void UpdateApprovalRouteLastUpdatedDate(string sZtcId, DateTime dtDateUpdateOn)
        {
            try
            {
                // MinValue is treated as no date and ignored, so the stored text never records it.
                // The lastupdatedon column must already exist, from UpdateMappingDataSet or an
                // earlier GetApprovalRouteLastUpdatedDate; otherwise SetField throws and the error
                // is only traced.
                if (dtDateUpdateOn > DateTime.MinValue && Global.MappingDataSet.Tables["ApprovalRoute"] != null && Global.MappingDataSet.Tables["ApprovalRoute"].Rows.Count > 0)
                {
                    DataView dRows = new DataView(Global.MappingDataSet.Tables["ApprovalRoute"], "ztcid = '" + sZtcId + "'", null, DataViewRowState.CurrentRows);
                    if (dRows.Count > 0)
                    {
                        DataRow dr = dRows[0].Row;
                        // The date is stored as an XmlConvert string in UTC mode, the form
                        // XmlDateTimeToDateTime tries first, so a value written here reads back
                        // through GetApprovalRouteLastUpdatedDate.
                        dr.SetField("lastupdatedon", XmlConvert.ToString(dtDateUpdateOn, XmlDateTimeSerializationMode.Utc));
                        Global.MappingDataSet.Tables["ApprovalRoute"].AcceptChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Add Global object to Mapping XML.
        /// </summary>
        /// <param name="sZtcId">Ztcid.</param>
        /// <param name="sD5ItemKey">Added D5 Object Item Key.</param>
        /// <param name="sTableName">Mapping table name.</param>
        internal static void AddGlobalObjectToXml(string sZtcId, string sD5ItemKey, string sTableName)
        {
            try
            {
                // The row-count check depends on the seed row from
                // CreateDefaultMappingTableStructure; a table that exists but is empty gets
                // nothing added, and no trace line reports the skip.
                if (Global.MappingDataSet.Tables["rootcase"] != null && Global.MappingDataSet.Tables[sTableName] != null && Global.MappingDataSet.Tables[sTableName].Rows.Count > 0)
                {
                    // Older mapping data may lack the deleted column; it is added without a type,
                    // so it holds strings, whereas MarkDeleted adds a bool column when it finds
                    // none.
                    if (!Global.MappingDataSet.Tables[sTableName].Columns.Contains("deleted"))
                    {
                        Global.MappingDataSet.Tables[sTableName].Columns.Add("deleted");
                    }
                    // No duplicate check: two calls with the same ztcid add two rows, and
                    // GlobalObjectExistsInXml then returns the item key of the first.
                    DataRow newrow = Global.MappingDataSet.Tables[sTableName].NewRow();
                    newrow.SetField("ztcid", sZtcId);
                    newrow.SetField("itemkey", sD5ItemKey);
                    newrow.SetField("deleted", false);
                    Global.MappingDataSet.Tables[sTableName].Rows.Add(newrow);
                    System.Diagnostics.Trace.WriteLine(string.Format("{0}: {1} - {2} Added in Mapping xml", sTableName, sZtcId, sD5ItemKey));
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Checks whether a Global object exists in Mapping XML.
        /// </summary>
        /// <param name="sZtcId">Ztcid.</param>
        /// <param name="sD5ItemKey">Filled with itemkey if exists.</param>
        /// <param name="sTableName">Mapping table name.</param>
        /// <returns>Returns true if ztcid's and tableName  mapping exists.</returns>
        internal static bool GlobalObjectExistsInXml(string sZtcId, out string sD5ItemKey, string sTableName)
        {
            bool bExists = false;
            sD5ItemKey = string.Empty;
            try
            {
                if (Global.MappingDataSet.Tables["rootcase"] != null && Global.MappingDataSet.Tables[sTableName] != null
                    && Global.MappingDataSet.Tables[sTableName].Rows.Count > 0)
                {
                    // Only the first match counts. Example: rows (ztcid A, itemkey K1) and then
                    // (A, K2) give K1. Because seed rows have an empty ztcid, an empty sZtcId
                    // matches a seed row and yields true with an empty key. The deleted flag is
                    // not consulted, so flagged rows still count as existing.
                    DataRow[] rows = Global.MappingDataSet.Tables[sTableName].Select("ztcid = '" + sZtcId + "'");
                    if (rows.Length > 0)
                    {
                        // The as-cast gives null, not an empty string, when itemkey is DBNull,
                        // even though the method then returns true.
                        sD5ItemKey = rows[0]["itemkey"] as string;
                        bExists = true;
                    }
                }
            }
            catch (Exception ex)
            {

                Trace.WriteLine(ex);
            }
            return bExists;
        }

        /// <summary>
        /// Each of the Exists wrappers that follow differs only in its table name and shares the
        /// first-match and seed-row behaviour of GlobalObjectExistsInXml.
        /// </summary>
        internal static bool UserProfileExists(string sZtcId, out string sD5ItemKey)
        {
            return GlobalObjectExistsInXml(sZtcId, out sD5ItemKey, "userprofile");
        }

        internal static bool HandlingRoleExists(string sZtcId, out string sD5ItemKey)
        {
            return GlobalObjectExistsInXml(sZtcId, out sD5ItemKey, "handlingrole");
        }

        internal static bool MetadataSetExists(string sZtcId, out string sD5ItemKey)
        {
            return GlobalObjectExistsInXml(sZtcId, out sD5ItemKey, "metadataset");
        }

        internal static bool DocumentMetadataSetExists(string sZtcId, out string sD5ItemKey)
        {
            return GlobalObjectExistsInXml(sZtcId, out sD5ItemKey, "documentmetadataset");
        }

        internal static bool ApprovalRouteExists(string sZtcId, out string sD5ItemKey)
        {
            return GlobalObjectExistsInXml(sZtcId, out sD5ItemKey, "ApprovalRoute");
        }

        internal static bool ActionTypeforManualDecisionExists(string sZtcId, out string sD5ItemKey)
        {
            return GlobalObjectExistsInXml(sZtcId, out sD5ItemKey, "actiontypemanualdecision");
        }

        /// <summary>
        /// Besides reporting, a hit calls Global.RestoreBookonDelete with the found item key, so
        /// this check has a side effect every time a case type is found. When nothing is found, the
        /// ref argument keeps the value the caller passed in.
        /// </summary>
        internal static bool CaseTypeExists(string sCaseTypeId, ref string sItemKey)
        {
            try
            {
                if (Global.MappingDataSet.Tables["casetype"] != null && Global.MappingDataSet.Tables["casetype"].Rows.Count > 0)
                {
                    DataRow[] drCaseType = Global.MappingDataSet.Tables["casetype"].Select("ztcid = '" + sCaseTypeId + "'");
                    if (drCaseType.Length > 0)
                    {
                        sItemKey = DornenoGlobal.ConvertNullAndTrim(drCaseType[0]["itemkey"]);
                        Global.RestoreBookonDelete(sItemKey);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }

        /// <summary>
        /// Returns true whenever the case type row exists, even if workflowitemkey is empty, so
        /// callers must also test the returned key; a missing workflowitemkey column throws inside
        /// the try and gives false.
        /// </summary>
        internal static bool CaseTypeWorkflowExists(string sCaseTypeId, ref string sWorkflowItemKey)
        {
            try
            {
                if (Global.MappingDataSet.Tables["casetype"] != null && Global.MappingDataSet.Tables["casetype"].Rows.Count > 0)
                {
                    DataRow[] drCaseType = Global.MappingDataSet.Tables["casetype"].Select("ztcid = '" + sCaseTypeId + "'");
                    if (drCaseType.Length > 0)
                    {
                        sWorkflowItemKey = DornenoGlobal.ConvertNullAndTrim(drCaseType[0]["workflowitemkey"]);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }

        /// <summary>
        /// Updates the case type with a certain attribute, attribute node must be present in ztcmapping.xml
        /// </summary>
        /// <param name="sCaseTypeId"></param>
        /// <param name="sFieldKey"></param>
        /// <param name="sFieldValue"></param>
        public static void UpdateCaseTypeUniqueValue(string sCaseTypeId, string sFieldKey, string sFieldValue)
        {
            try
            {
                if (Global.MappingDataSet.Tables["casetype"] != null && Global.MappingDataSet.Tables["casetype"].Rows.Count > 0)
                {
                    DataView dRows = new DataView(Global.MappingDataSet.Tables["casetype"], "ztcid = '" + sCaseTypeId + "'", null, DataViewRowState.CurrentRows);
                    if (dRows.Count > 0)
                    {
                        DataRow dr = dRows[0].Row;
                        // SetField throws when the column is missing, and that exception is only
                        // traced, so the value is lost without notice; GetCaseTypeUniqueValue and
                        // UpdateCaseTypeLastUpdatedDateAndVersion are the methods here that add
                        // columns on demand.
                        dr.SetField(sFieldKey, sFieldValue);
                        // Commits all pending changes of the casetype table, including rows added
                        // since the last commit, not just this edit.
                        Global.MappingDataSet.Tables["casetype"].AcceptChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Updates the case type with a certain workflow
        /// </summary>
        /// <param name="sCaseTypeId"></param>
        /// <param name="sWorkflowItemKey"></param>        
        public static void UpdateCaseTypeWorkflow(string sCaseTypeId, string sWorkflowItemKey)
        {
            UpdateCaseTypeUniqueValue(sCaseTypeId, "workflowitemkey", sWorkflowItemKey);
        }

        /// <summary>
        /// itemprofile is one of the casetype template columns and is read back through
        /// GetCaseTypeItemProfileKey.
        /// </summary>
        public static void UpdateCaseTypeItemProfileKey(string sCaseTypeId, string sItemProfileKey)
        {
            UpdateCaseTypeUniqueValue(sCaseTypeId, "itemprofile", sItemProfileKey);
        }

        /// <summary>
        /// Like CaseTypeWorkflowExists, the result tells only that the case type row exists; the
        /// key may still be empty, and a missing entitydefinitionkey column yields false through
        /// the caught exception.
        /// </summary>
        internal static bool CaseTypeEntityDefinitionExists(string sCaseTypeId, ref string sEntityDefinitionKey)
        {
            try
            {
                if (Global.MappingDataSet.Tables["casetype"] != null && Global.MappingDataSet.Tables["casetype"].Rows.Count > 0)
                {
                    DataRow[] drCaseType = Global.MappingDataSet.Tables["casetype"].Select("ztcid = '" + sCaseTypeId + "'");
                    if (drCaseType.Length > 0)
                    {
                        sEntityDefinitionKey = DornenoGlobal.ConvertNullAndTrim(drCaseType[0]["entitydefinitionkey"]);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }

        /// <summary>
        /// Same steps as UpdateCaseTypeUniqueValue with the entitydefinitionkey column, which the
        /// casetype template and UpdateMappingDataSet both provide.
        /// </summary>
        public static void UpdateCaseTypeEntityDefinition(string sCaseTypeId, string sEntityDefinitionKey)
        {
            try
            {
                if (Global.MappingDataSet.Tables["casetype"] != null && Global.MappingDataSet.Tables["casetype"].Rows.Count > 0)
                {
                    DataView dRows = new DataView(Global.MappingDataSet.Tables["casetype"], "ztcid = '" + sCaseTypeId + "'", null, DataViewRowState.CurrentRows);
                    if (dRows.Count > 0)
                    {
                        DataRow dr = dRows[0].Row;
                        dr.SetField("entitydefinitionkey", sEntityDefinitionKey);
                        Global.MappingDataSet.Tables["casetype"].AcceptChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }


        internal static void AddCaseType(string sCaseTypeId, string sItemKey)
        {
            try
            {
                // With no casetype table yet, the template from CreateFirstCaseTypeXMLFormat is
                // merged in, which brings the first casetype row and all its child tables, each
                // with one empty row, in one step.
                if (Global.MappingDataSet.Tables["casetype"] == null)
                {
                    DataSet newDataSet = new DataSet();
                    newDataSet = CreateFirstCaseTypeXMLFormat(sCaseTypeId, sItemKey);
                    Global.MappingDataSet.Merge(newDataSet);
                }
                else
                {
                    // A later case type is appended as a plain row, and only when the table
                    // already has rows; casetype_id is not set here, and no duplicate check is
                    // made, so callers test CaseTypeExists first.
                    if (Global.MappingDataSet.Tables["casetype"] != null && Global.MappingDataSet.Tables["casetype"].Rows.Count > 0)
                    {
                        DataRow newrow = Global.MappingDataSet.Tables["casetype"].NewRow();
                        newrow.SetField("itemkey", sItemKey);
                        newrow.SetField("ztcid", sCaseTypeId);
                        Global.MappingDataSet.Tables["casetype"].Rows.Add(newrow);
                    }
                }

                // The template already contains decision, so this block only creates it when the
                // casetype table came from older data without one; the new table starts empty,
                // which is why AddDecision has no row-count check.
                if (Global.MappingDataSet.Tables["casetype"] != null && Global.MappingDataSet.Tables["decision"] == null)
                {
                    DataTable newDataTable = new DataTable("decision");
                    newDataTable.Columns.Add("itemkey", typeof(System.String));
                    newDataTable.Columns.Add("ztcid", typeof(System.String));
                    newDataTable.Columns.Add("casetype_id", typeof(System.String));
                    Global.MappingDataSet.Tables.Add(newDataTable);
                }
                // Ensures a checklist table exists for the same reason, so AddChecklist can store
                // the first checklist of this case type.
                AddCheckListTable();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Marks a global table item (userprofile, tables or handlingrole) or casetype-table item as deleted for internal use
        /// </summary>
        /// <param name="sTableName">The table name, such as 'rootcase' or 'metadataset'</param>
        /// <param name="sZtcIdOrJoinItemKey">Gets the ztcid or join item key, depending on the next parameter</param>
        /// <param name="bNewState">Gets flag to be set, either true or false</param>
        /// <param name="bKeyIsZtcKey">Indicates whether the provided key is a ztcid or a join item key</param>
        internal static void MarkDeleted(string sTableName, string sZtcIdOrJoinItemKey, bool bNewState, bool bKeyIsZtcKey = true)
        {
            try
            {
                if (Global.MappingDataSet.Tables[sTableName] != null && Global.MappingDataSet.Tables[sTableName].Rows.Count > 0)
                {
                    DataView dRows = new DataView();
                    // The key can be either kind. Example: MarkDeleted("userprofile", "K9", true,
                    // false) flags every current row whose itemkey is K9, while the default call
                    // matches on ztcid.
                    string sJoinKeyField = bKeyIsZtcKey ? "ztcid" : "itemkey";
                    try
                    {
                        // If the filter cannot be built, dRows stays an empty unbound view, so the
                        // trace lines below are the only result and no row is marked.
                        dRows = new DataView(Global.MappingDataSet.Tables[sTableName], sJoinKeyField + " = '" + sZtcIdOrJoinItemKey + "'", null, DataViewRowState.CurrentRows);
                    }
                    catch (Exception ex1)
                    {
                        Trace.WriteLine("Error occured while creating a dataview. May be due to duplicate entry in Table : " + sTableName + (bKeyIsZtcKey ? " ztcid : " : " itemkey : ") + sZtcIdOrJoinItemKey);
                        Trace.WriteLine(ex1);
                    }
                    if (dRows.Count > 0)
                    {
                        foreach (DataRowView dv in dRows)
                        {
                            bool bDeletedColumnAdded = false;
                            dv.BeginEdit();
                            DataRow dr = dv.Row;
                            // The deleted column is added as bool only when missing;
                            // bDeletedColumnAdded forces the write for that row because the new
                            // column has no value to compare with yet.
                            if (!dr.Table.Columns.Contains("deleted"))
                            {
                                Global.MappingDataSet.Tables[sTableName].Columns.Add("deleted", typeof(bool));
                                bDeletedColumnAdded = true;
                            }
                            // Rows already holding the requested state are left untouched, so
                            // repeated calls do not cause extra AcceptChanges.
                            if (bDeletedColumnAdded || DornenoGlobal.ConvertNullToBool(dv["deleted"]) != bNewState)
                            {
                                dr.SetField("deleted", bNewState);
                                // The whole table is committed after each change, so the flag is
                                // never left as a pending edit when the mapping is saved.
                                Global.MappingDataSet.Tables[sTableName].AcceptChanges();
                            }
                            dv.EndEdit();
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

        }

        internal static void MarkDeletedItemsAsDeleted(string sTableName, System.Xml.XmlDocument xmldoc)
        {
            try
            {
                // The customer id is read once and compared with each metadata set row below; the
                // table-name tests are case-insensitive, so "MetaDataSet" also counts as a
                // metadata set table.
                string sCustomerId = Global.CustomerId.ToString();               
                // A missing table leaves dtTable null, and the loop then throws; the exception is
                // only traced and no row is flagged.
                DataTable dtTable = Global.MappingDataSet.Tables[sTableName];
                bool bMetaDataSetTable = (String.Compare(sTableName, "metadataset", true) == 0);
                bool bDocumentMetaDataSetTable = (String.Compare(sTableName, "documentmetadataset", true) == 0);
                //Every row that has no release in D5, but does have an ztcid, gets marked as deleted. 
                foreach (DataRow dr in dtTable.Rows)
                {
                    bool alreadyDeleted = false;
                    string ztcId = DornenoGlobal.ConvertNullAndTrim(dr["ztcid"]);
                    if (dr.Table.Columns.Contains("deleted"))
                    {
                        alreadyDeleted = DornenoGlobal.ConvertNullToBool(dr["deleted"]);
                    }

                    // Rows without a ztcid, such as the empty seed rows, and rows already flagged
                    // are skipped, so only live mapped objects can become deleted.
                    if (!string.IsNullOrEmpty(ztcId) && !alreadyDeleted)
                    {
                        // The XPath searches every element of xmldoc for an Id attribute equal to
                        // the ztcid, at any depth. Example: ztcid P1 is kept if any element
                        // anywhere carries Id="P1" and flagged otherwise.
                        if (xmldoc.DocumentElement.SelectSingleNode(string.Format("//*[@Id='{0}']", ztcId)) == null)
                        {
                            bool bDelete = true;
                            //check if customer id matches
                            if ((bMetaDataSetTable || bDocumentMetaDataSetTable))
                            {
                                // For metadata set tables only rows recorded for the current
                                // customer are touched (case-insensitive compare), and
                                // Global.DeleteAndUpdateMetadataSetInJoin runs before the flag is
                                // set; rows of other customers stay unflagged.
                                bDelete = (string.Compare(DornenoGlobal.ConvertNullAndTrim(dr["customerid"]), sCustomerId, true) == 0);
                                if (bDelete)
                                {
                                    Global.DeleteAndUpdateMetadataSetInJoin(dr, bMetaDataSetTable);
                                }
                            }

                            if (bDelete)
                            {
                                // MarkDeleted matches by ztcid, so every row that shares this
                                // ztcid is flagged, not only dr.
                                MarkDeleted(sTableName, ztcId, true);
                                string sD5ItemKey = DornenoGlobal.ConvertNullAndTrim(dr["itemkey"]);
                                Trace.WriteLine(string.Format("{0}: {1} - {2} Marked as deleted in Mapping xml", sTableName, ztcId, sD5ItemKey));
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


        internal static void AddField(string sCaseTypeId, string sFieldId, string sItemKey, string sFieldName)
        {
            try
            {
                if (Global.MappingDataSet.Tables["casetype"] != null && Global.MappingDataSet.Tables["field"] != null && Global.MappingDataSet.Tables["field"].Rows.Count > 0)
                {
                    // The case type ztcid is swapped for its casetype_id before storing, so an
                    // unknown case type adds nothing; the field table also needs at least one row,
                    // normally the template's empty row.
                    DataRow[] drCaseType = Global.MappingDataSet.Tables["casetype"].Select("ztcid = '" + sCaseTypeId + "'");
                    if (drCaseType.Length > 0)
                    {
                        sCaseTypeId = DornenoGlobal.ConvertNullAndTrim(drCaseType[0]["casetype_id"].ToString());
                        DataRow newrow = Global.MappingDataSet.Tables["field"].NewRow();
                        newrow.SetField("itemkey", sItemKey);
                        newrow.SetField("ztcid", sFieldId);
                        // fieldname is stored next to the field ztcid because FieldExists and
                        // GetAllCaseTypeProperties look fields up by name, while
                        // GetFieldFromCaseTypeById maps the ztcid back to the name.
                        newrow.SetField("fieldname", sFieldName);
                        newrow.SetField("casetype_id", sCaseTypeId);
                        Global.MappingDataSet.Tables["field"].Rows.Add(newrow);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }


        internal static void AddDocument(string sCaseTypeId, string sZtcDocumentId, string sD5ItemKey)
        {
            try
            {
                string sExistingDocumentBookItemKey = string.Empty;
                // A document already mapped to the same item key is skipped. If it is mapped to a
                // different key, a second row is appended below; because
                // GetAttributeFromCaseTypeById returns the last match, later lookups then see the
                // new key. Example: DOC1 mapped to K1, then added with K2, keeps both rows and
                // GetDocumentBookKey returns K2.
                if (DocumentExists(sCaseTypeId, sZtcDocumentId, ref sExistingDocumentBookItemKey, true))
                {
                    if (string.Compare(sExistingDocumentBookItemKey, sD5ItemKey) == 0)
                    {
                        //Skip if the document is already mapped 
                        Trace.WriteLine("Document with ZtcId : " + sZtcDocumentId + ", linked with Casetype with Ztc version Id : " + sCaseTypeId + " already exists in mapping xml" +
                                        " , so skipping to add it again in mapping XML for now.");
                        return;
                    }
                }

                // Needs an existing document table with at least one row, normally the template's
                // empty row, and a known case type; otherwise nothing is added.
                if (Global.MappingDataSet.Tables["casetype"] != null && Global.MappingDataSet.Tables["document"] != null && Global.MappingDataSet.Tables["document"].Rows.Count > 0)
                {
                    DataRow[] drCaseType = Global.MappingDataSet.Tables["casetype"].Select("ztcid = '" + sCaseTypeId + "'");
                    if (drCaseType.Length > 0)
                    {
                        sCaseTypeId = DornenoGlobal.ConvertNullAndTrim(drCaseType[0]["casetype_id"].ToString());
                        DataRow newrow = Global.MappingDataSet.Tables["document"].NewRow();
                        newrow.SetField("ztcid", sZtcDocumentId);
                        newrow.SetField("itemkey", sD5ItemKey);
                        newrow.SetField("casetype_id", sCaseTypeId);
                        Global.MappingDataSet.Tables["document"].Rows.Add(newrow);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        internal static bool FieldExists(string sCaseTypeId, string sFieldName)
        {
            try
            {
                if (Global.MappingDataSet.Tables["casetype"] != null && Global.MappingDataSet.Tables["field"] != null && Global.MappingDataSet.Tables["field"].Rows.Count > 0)
                {
                    // Matches on fieldname rather than ztcid. When no casetype row matches, the
                    // given id is used directly as casetype_id, so an already resolved id works
                    // too.
                    DataRow[] drCaseType = Global.MappingDataSet.Tables["casetype"].Select("ztcid = '" + sCaseTypeId + "'");
                    if (drCaseType.Length > 0)
                    {
                        sCaseTypeId = DornenoGlobal.ConvertNullAndTrim(drCaseType[0]["casetype_id"].ToString());
                    }
                    DataRow[] drResult = Global.MappingDataSet.Tables["field"].Select("casetype_id='" + sCaseTypeId + "' and fieldname = '" + sFieldName + "'");
                    if (drResult != null && drResult.Length > 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }

        private static DataSet CreateFirstCaseTypeXMLFormat(string sCaseTypeId, string sItemKey)
        {
            DataSet newdataSet = new DataSet();
            try
            {
                // ReadXml infers a casetype table from the simple child elements (ztcid, itemkey,
                // workflowitemkey, lastupdatedon, entitydefinitionkey, version, itemprofile) and
                // child tables for field, document, statustable, resulttable, checklist,
                // actiontype, applicanttype and decision, each holding one row of empty values.
                // Those rows make the row-count checks in the Add methods pass for later inserts.
                // The ids are placed into the XML text as they are.
                string strXml = "<casetype><ztcid>" + sCaseTypeId + "</ztcid><itemkey>" + sItemKey + "</itemkey><workflowitemkey></workflowitemkey><lastupdatedon></lastupdatedon><entitydefinitionkey></entitydefinitionkey><version></version><itemprofile></itemprofile><field itemkey='' ztcid='' fieldname=''/><document itemkey='' ztcid=''/><statustable itemkey='' ztcid=''/><resulttable itemkey='' ztcid=''/><checklist itemkey='' ztcid=''/><actiontype itemkey='' ztcid=''/><applicanttype value='' /><decision itemkey='' ztcid='' casetype_id=''/></casetype>";
                using (MemoryStream memstream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(strXml)))
                {
                    System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(memstream);
                    newdataSet.ReadXml(xmlReader);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return newdataSet;
        }


        /// <summary>
        /// Gets an attribute of a ztc case type with one of the individual child ztctable's as filter and support generic caseentity type
        /// </summary>
        /// <param name="sCaseTypeId">Case Type ZtcId</param>
        /// <param name="sZtcTableName">ZTC Table Name</param>
        /// <param name="sZtcTableKeyFieldValue">ZTC Table Foreign Key Value (case type id for sub tables, or activity type for sub tables of casetypedecision)</param>
        /// <param name="sFieldToReturn">Attribute to be returned</param>
        /// <param name="bZtcId">Indicates whether the provided key is a ztcid or a join item key</param>
        /// <returns>The attribute value of the requested item, or string.empty</returns>
        private static string GetAttributeFromCaseTypeById(string sCaseTypeId, string sZtcTableName,
            string sZtcTableKeyFieldValue, string sFieldToReturn, bool bZtcId = true)
        {
            string sTableItemKey = String.Empty;
            try
            {
                // Determine whether the key is a ztdid or a joiningkey
                string sKeyField = bZtcId ? "ztcid" : "itemkey";


                // Every string argument must be non-empty and the target table must hold rows;
                // otherwise the result is an empty string without any lookup.
                if (!String.IsNullOrEmpty(sCaseTypeId) && !String.IsNullOrEmpty(sZtcTableKeyFieldValue) && !String.IsNullOrEmpty(sZtcTableName) && !String.IsNullOrEmpty(sFieldToReturn) &&
                    Global.MappingDataSet.Tables["casetype"] != null && Global.MappingDataSet.Tables[sZtcTableName] != null && Global.MappingDataSet.Tables[sZtcTableName].Rows.Count > 0)
                {
                    //get case type version id first from casetype id or version ztc id
                    DataRow[] drCaseType = Global.MappingDataSet.Tables["casetype"].Select(string.Format("ztcid = '{0}'", sCaseTypeId));
                    // When no casetype row matches, sCaseTypeId is kept as given, so callers may
                    // pass either a case type ztcid or an already resolved casetype_id.
                    if (drCaseType.Length > 0)
                    {
                        sCaseTypeId = DornenoGlobal.ConvertNullAndTrim(drCaseType[0]["casetype_id"].ToString());
                    }

                    // Example: casetype row ztcid CT2 with casetype_id 7, and document rows (7,
                    // DOC1, K1) and (7, DOC1, K2); asking for CT2, DOC1, itemkey goes through
                    // casetype_id 7, finds both rows and returns K2.
                    DataRow[] drResult = Global.MappingDataSet.Tables[sZtcTableName].Select(string.Format("casetype_id = '{0}' and {1} = '{2}'", sCaseTypeId, sKeyField, sZtcTableKeyFieldValue));
                    if (drResult != null && drResult.Length > 0)
                    {
                        //get last rather than first, to also address edited table item profiles
                        sTableItemKey = DornenoGlobal.ConvertNullAndTrim(drResult[drResult.Length - 1][sFieldToReturn]);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sTableItemKey;
        }


        internal static bool ChecklistExists(string sCaseTypeId, string sZtcId)
        {
            return !string.IsNullOrWhiteSpace(GetD5ChecklistId(sCaseTypeId, sZtcId));
        }

        /// <summary>
        /// Checklist rows are keyed by the ztcid of the result or status they belong to, so the
        /// same id may map to different checklists under different case types.
        /// </summary>
        public static string GetD5ChecklistId(string sCaseTypeId, string sZtcResultOrStatusId)
        {
            return GetAttributeFromCaseTypeById(sCaseTypeId, "checklist", sZtcResultOrStatusId, "itemkey");
        }

        internal static void AddChecklist(string sCaseTypeId, string sZtcResultOrStatusId, string sD5ItemKey)
        {
            try
            {
                // There is no row-count check, so the first checklist can go into the empty table
                // that AddCheckListTable creates; there is also no duplicate check, and
                // GetD5ChecklistId returns the key of the last matching row.
                if (Global.MappingDataSet.Tables["casetype"] != null && Global.MappingDataSet.Tables["checklist"] != null)
                {
                    DataRow[] drCaseType = Global.MappingDataSet.Tables["casetype"].Select("ztcid = '" + sCaseTypeId + "'");
                    if (drCaseType.Length > 0)
                    {
                        sCaseTypeId = DornenoGlobal.ConvertNullAndTrim(drCaseType[0]["casetype_id"].ToString());
                        DataRow newrow = Global.MappingDataSet.Tables["checklist"].NewRow();
                        newrow.SetField("itemkey", sD5ItemKey);
                        newrow.SetField("ztcid", sZtcResultOrStatusId);
                        newrow.SetField("casetype_id", sCaseTypeId);
                        Global.MappingDataSet.Tables["checklist"].Rows.Add(newrow);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Gets a document book item key if document book exists
        /// </summary>
        /// <param name="sCaseTypeId">Case type id or version id</param>
        /// <param name="sZtcDocumentId">Case document ZTC ID</param>
        /// <param name="sD5CaseDocumentBookKey">OUT parameter, Case document book item key</param>
        /// <returns>True if document book item key was set</returns>

        public static bool DocumentExists(string sCaseTypeId, string sZtcDocumentId, ref string sD5CaseDocumentBookKey, bool bZtcId = true)
        {
            // With bZtcId false the lookup runs in reverse: sZtcDocumentId is matched against
            // itemkey and the ztcid is returned. Example: row (ztcid DOC1, itemkey K2) with bZtcId
            // false and K2 gives DOC1. The ref argument is always overwritten, with an empty
            // string when nothing matches.
            string fieldToReturn = bZtcId ? "itemkey" : "ztcid";
            sD5CaseDocumentBookKey = GetAttributeFromCaseTypeById(sCaseTypeId, "document", sZtcDocumentId,
                fieldToReturn, bZtcId);
            return !string.IsNullOrWhiteSpace(sD5CaseDocumentBookKey);
        }

        internal static bool DocumentExists(string sCaseTypeId, string sZtcDocumentId)
        {
            return !string.IsNullOrWhiteSpace(GetAttributeFromCaseTypeById(sCaseTypeId, "document", sZtcDocumentId,
                    "itemkey", true));
        }

        internal static string GetDocumentBookKey(string sCaseTypeId, string sZtcDocumentId)
        {
            return GetAttributeFromCaseTypeById(sCaseTypeId, "document", sZtcDocumentId, "itemkey");
        }

        internal static bool CasetypeTableExists(string sZtcCasetypeId, string sTableName)
        {
            // AddCasetypeTable stores the case type id itself as ztcid, so the same id is passed
            // both as case type and as row key; there is one such row per case type and table
            // name.
            return !String.IsNullOrWhiteSpace(GetAttributeFromCaseTypeById(
                sZtcCasetypeId, sTableName, sZtcCasetypeId, "itemkey"));
        }

        public static string GetCasetypeTableItemKey(string sZtcCaseTypeId, string sTableName)
        {
            return GetAttributeFromCaseTypeById(sZtcCaseTypeId, sTableName, sZtcCaseTypeId, "itemkey");
        }

        internal static void AddCasetypeTable(string sCaseTypeId, string sTableName, string sD5CasetypeResultTableItemKey)
        {
            try
            {
                // sTableName names a case-type child table, for example resulttable or
                // statustable, which must already hold at least one row, normally the template's
                // empty row.
                if (Global.MappingDataSet.Tables["casetype"] != null && Global.MappingDataSet.Tables[sTableName] != null
                    && Global.MappingDataSet.Tables[sTableName].Rows.Count > 0)
                {
                    DataRow[] drCaseType = Global.MappingDataSet.Tables["casetype"].Select("ztcid = '" + sCaseTypeId + "'");
                    if (drCaseType.Length > 0)
                    {
                        string sCaseTypeVersionId = DornenoGlobal.ConvertNullAndTrim(drCaseType[0]["casetype_id"].ToString());
                        DataRow newrow = Global.MappingDataSet.Tables[sTableName].NewRow();
                        // The row's ztcid is the case type id, not an id of the table, which is
                        // what CasetypeTableExists and GetCasetypeTableItemKey search for.
                        newrow.SetField("ztcid", sCaseTypeId);
                        newrow.SetField("itemkey", sD5CasetypeResultTableItemKey);
                        newrow.SetField("casetype_id", sCaseTypeVersionId);
                        Global.MappingDataSet.Tables[sTableName].Rows.Add(newrow);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        internal static System.Data.DataTable CasetypeResultTable
        {
            get
            {
                try
                {
                    if (m_CasetypeResultTable == null)
                    {
                        DataSet ds = Global.GetDataSetFromXmlResource("CasetypeResultTable.xml");
                        // ToTable on the sorted DefaultView produces a new table whose rows follow
                        // Level order, so the cached copy can be walked row by row in that order.
                        ds.Tables["SubLevel"].DefaultView.Sort = "Level";
                        m_CasetypeResultTable = ds.Tables["SubLevel"].DefaultView.ToTable();
                        // when DefaultView not part of the expression: DataColumn.DataColumn.Expression is evaluated over a DataTable which is associated with a DataView
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }
                return m_CasetypeResultTable;
            }
        }

        internal static System.Data.DataTable CasetypeStatusTable
        {
            get
            {
                try
                {
                    if (m_CasetypeStatusTable == null)
                    {
                        DataSet ds = Global.GetDataSetFromXmlResource("CasetypeStatusTable.xml");
                        ds.Tables["SubLevel"].DefaultView.Sort = "Level";
                        // Same load-sort-copy step as the result table, for
                        // CasetypeStatusTable.xml; a failure leaves the field null and the next
                        // read retries.
                        m_CasetypeStatusTable = ds.Tables["SubLevel"].DefaultView.ToTable();
                        // when DefaultView not part of the expression: DataColumn.DataColumn.Expression is evaluated over a DataTable which is associated with a DataView
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }
                return m_CasetypeStatusTable;
            }
        }

        internal static System.Data.DataTable CasetypePartnerTable
        {
            get
            {
                try
                {
                    if (m_CasetypePartnerTable == null)
                    {
                        DataSet ds = Global.GetDataSetFromXmlResource("CasetypePartnerTable.xml");

                        // Same load-sort-copy step for CasetypePartnerTable.xml.
                        ds.Tables["SubLevel"].DefaultView.Sort = "Level";
                        m_CasetypePartnerTable = ds.Tables["SubLevel"].DefaultView.ToTable();

                        // when DefaultView not part of the expression: DataColumn.DataColumn.Expression is evaluated over a DataTable which is associated with a DataView
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }
                return m_CasetypePartnerTable;
            }
        }

        internal static string GetFieldFromCaseTypeById(string sCaseTypeId, string sFieldId)
        {
            // Maps a field ztcid to the stored fieldname within the case type; the last matching
            // row wins.
            return GetAttributeFromCaseTypeById(sCaseTypeId, "field", sFieldId, "fieldname");
        }

        internal static string GetTableKey(string sKey)
        {
            string sCaseTypeTableKey = string.Empty;
            try
            {
                // Same test as RootCaseAttributeExist, but returns the raw text of row 0, or an
                // empty string when the attribute is missing or empty.
                if (Global.MappingDataSet.Tables["rootcase"].Columns.Contains(sKey) && Global.MappingDataSet.Tables["rootcase"].Rows[0][sKey].ToString().Length > 0)
                {
                    sCaseTypeTableKey = Global.MappingDataSet.Tables["rootcase"].Rows[0][sKey].ToString();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sCaseTypeTableKey;
        }

        internal static void AddOrUpdateApplicantType(string sCaseTypeId, string sValue)
        {
            try
            {
                // Keeps one applicant type per case type: the first row with the resolved
                // casetype_id gets the new value, otherwise a row is added. The applicanttype
                // table must already hold a row, normally the template's.
                if (Global.MappingDataSet.Tables["casetype"] != null && Global.MappingDataSet.Tables["applicanttype"] != null && Global.MappingDataSet.Tables["applicanttype"].Rows.Count > 0)
                {
                    DataRow[] drCaseType = Global.MappingDataSet.Tables["casetype"].Select("ztcid = '" + sCaseTypeId + "'");
                    if (drCaseType.Length > 0)
                    {
                        sCaseTypeId = DornenoGlobal.ConvertNullAndTrim(drCaseType[0]["casetype_id"].ToString());
                        DataRow[] drApplicantType = Global.MappingDataSet.Tables["applicanttype"].Select("casetype_id = '" + sCaseTypeId + "'");
                        if (drApplicantType.Length > 0)
                        {
                            // The value is written through the indexer without AcceptChanges, so
                            // this edit stays pending in the row state until something commits the
                            // table.
                            drApplicantType[0]["value"] = sValue;
                        }
                        else
                        {
                            DataRow newrow = Global.MappingDataSet.Tables["applicanttype"].NewRow();
                            newrow.SetField("value", sValue);
                            newrow.SetField("casetype_id", sCaseTypeId);
                            Global.MappingDataSet.Tables["applicanttype"].Rows.Add(newrow);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        internal static string GetApplicantType(string sCaseTypeId)
        {
            string sCaseTypeApplicantType = string.Empty;
            try
            {
                // Returns an empty string when the case type is unknown or has no applicant type
                // row; the first matching row is used.
                if (Global.MappingDataSet.Tables["casetype"] != null && Global.MappingDataSet.Tables["applicanttype"] != null && Global.MappingDataSet.Tables["applicanttype"].Rows.Count > 0)
                {
                    DataRow[] drCaseType = Global.MappingDataSet.Tables["casetype"].Select("ztcid = '" + sCaseTypeId + "'");
                    if (drCaseType.Length > 0)
                    {
                        sCaseTypeId = DornenoGlobal.ConvertNullAndTrim(drCaseType[0]["casetype_id"].ToString());
                        DataRow[] drApplicantType = Global.MappingDataSet.Tables["applicanttype"].Select("casetype_id = '" + sCaseTypeId + "'");
                        if (drApplicantType.Length > 0)
                        {
                            sCaseTypeApplicantType = DornenoGlobal.ConvertNullAndTrim(drApplicantType[0]["value"]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sCaseTypeApplicantType;
        }

        internal static void AddActionType(string sCaseTypeId, string sZtcId, string sD5ItemKey)
        {
            try
            {
                // Action type rows pair an action type ztcid with a D5 key under the resolved
                // casetype_id; the table must already hold a row and duplicates are not checked.
                if (Global.MappingDataSet.Tables["casetype"] != null && Global.MappingDataSet.Tables["actiontype"] != null && Global.MappingDataSet.Tables["actiontype"].Rows.Count > 0)
                {
                    DataRow[] drCaseType = Global.MappingDataSet.Tables["casetype"].Select("ztcid = '" + sCaseTypeId + "'");
                    if (drCaseType.Length > 0)
                    {
                        sCaseTypeId = DornenoGlobal.ConvertNullAndTrim(drCaseType[0]["casetype_id"].ToString());
                        DataRow newrow = Global.MappingDataSet.Tables["actiontype"].NewRow();
                        newrow.SetField("ztcid", sZtcId);
                        newrow.SetField("itemkey", sD5ItemKey);
                        newrow.SetField("casetype_id", sCaseTypeId);
                        Global.MappingDataSet.Tables["actiontype"].Rows.Add(newrow);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        internal static bool GetActionType(string sCaseTypeId, string sZtcId, out string sD5ItemKey)
        {
            // The out key is the last matching row's item key, or an empty string, which makes the
            // result false.
            sD5ItemKey = GetAttributeFromCaseTypeById(sCaseTypeId, "actiontype", sZtcId, "itemkey");
            return !string.IsNullOrWhiteSpace(sD5ItemKey);
        }

        public static void UpdateCaseTypeLastUpdatedDateAndVersion(string sCaseTypeId, DateTime dtLastUpdateDate, string sVersion)
        {
            try
            {
                if (Global.MappingDataSet.Tables["casetype"] != null && Global.MappingDataSet.Tables["casetype"].Rows.Count > 0)
                {
                    DataView dRows = new DataView(Global.MappingDataSet.Tables["casetype"], "ztcid = '" + sCaseTypeId + "'", null, DataViewRowState.CurrentRows);
                    if (dRows.Count > 0)
                    {
                        DataRow dr = dRows[0].Row;
                        // The date is stored in UTC XmlConvert form for
                        // GetCaseTypeLastUpdatedDate. Unlike the approval route version, MinValue
                        // is not filtered out, and lastupdatedon is assumed to exist, while
                        // version is added when missing.
                        dr.SetField("lastupdatedon", XmlConvert.ToString(dtLastUpdateDate, XmlDateTimeSerializationMode.Utc));
                        if (!dr.Table.Columns.Contains("version"))
                        {
                            dr.Table.Columns.Add("version");
                        }
                        dr.SetField("version", sVersion);
                        Global.MappingDataSet.Tables["casetype"].AcceptChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        public static DateTime GetCaseTypeLastUpdatedDate(string sCaseTypeId)
        {
            // GetCaseTypeUniqueValue returns null when the date is unset, which
            // XmlDateTimeToDateTime turns into DateTime.MinValue.
            return XmlDateTimeToDateTime(GetCaseTypeUniqueValue(sCaseTypeId, "lastupdatedon"));
        }

        private static DateTime XmlDateTimeToDateTime(string sDate)
        {
            DateTime result = DateTime.MinValue;

            // Null or empty text maps straight to DateTime.MinValue, the shared meaning of no date
            // in this class.
            if (String.IsNullOrEmpty(sDate))
            {
                return result;
            }

            try
            {
                // The strict XmlConvert parse runs first and matches what the update methods
                // write; only a FormatException leads to the looser parse below.
                result = XmlConvert.ToDateTime(sDate, XmlDateTimeSerializationMode.Utc);
            }
            catch (FormatException)
            {
                // Get default formated date time. This will get (C2 UTC) items as well.
                try
                {
                    // Convert.ToDateTime follows the current culture, so text that fails both
                    // parses leaves MinValue and a trace line.
                    result = Convert.ToDateTime(sDate);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return result;
        }

        internal static string GetCaseTypeItemProfileKey(string sCaseTypeId)
        {
            string sCaseTypeItemProfileKey = null;
            try
            {
                // Returns null, not an empty string, when the case type or its itemprofile value
                // is missing.
                sCaseTypeItemProfileKey = GetCaseTypeUniqueValue(sCaseTypeId, "itemprofile");
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sCaseTypeItemProfileKey;
        }

        /// <summary>
        /// Gets a unique value based on a casetype item node, assuming the xml format of the ztcmapping xml
        /// </summary>
        /// <param name="sCaseTypeId"></param>
        /// <param name="sRequestedObject"></param>
        /// <returns></returns>
        internal static string GetCaseTypeUniqueValue(string sCaseTypeId, string sRequestedObject)
        {
            string sUnique = null;
            try
            {
                if (Global.MappingDataSet.Tables["casetype"] != null && Global.MappingDataSet.Tables["casetype"].Rows.Count > 0)
                {
                    DataTable caseTypeTable = Global.MappingDataSet.Tables["casetype"];
                    // The requested column is added when missing, so reads on older mapping data
                    // do not throw; this changes the shared casetype schema as a side effect.
                    if (!caseTypeTable.Columns.Contains(sRequestedObject))
                    {
                        caseTypeTable.Columns.Add(sRequestedObject);
                    }
                    DataRow[] drCaseType = Global.MappingDataSet.Tables["casetype"].Select("ztcid = '" + sCaseTypeId + "'");
                    if (drCaseType.Length > 0)
                    {
                        // The as-cast gives null for DBNull, and whitespace-only text also ends as
                        // null, so callers get null where GetAttributeFromCaseTypeById would give
                        // an empty string.
                        string s = drCaseType[0][sRequestedObject] as string;
                        if (!string.IsNullOrWhiteSpace(s))
                        {
                            sUnique = s;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sUnique;
        }

        internal static int GetCaseTypeVersion(string sCaseTypeId)
        {
            int version = 0;
            try
            {
                if (Global.MappingDataSet.Tables["casetype"] != null && Global.MappingDataSet.Tables["casetype"].Rows.Count > 0)
                {
                    DataRow[] drCaseType = Global.MappingDataSet.Tables["casetype"].Select("ztcid = '" + sCaseTypeId + "'");
                    if (drCaseType.Length > 0)
                    {
                        // Gives 0 when the table is empty or the case type is unknown; a missing
                        // version column throws inside the try and also gives 0.
                        version = DornenoGlobal.ConvertNullToInt32(drCaseType[0]["version"] as string);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return version;
        }


        public static List<string> GetAllCaseTypeChecklists(string sCaseTypeId)
        {
            List<string> lstCompleteChecklists = new List<string>();
            try
            {
                if (Global.MappingDataSet.Tables["casetype"] != null && Global.MappingDataSet.Tables["checklist"] != null && Global.MappingDataSet.Tables["checklist"].Rows.Count > 0)
                {
                    // Unlike the property, document and decision lists, this one stays empty when
                    // the case type ztcid has no casetype row; item keys come in table order with
                    // duplicates kept.
                    DataRow[] drCaseType = Global.MappingDataSet.Tables["casetype"].Select("ztcid = '" + sCaseTypeId + "'");
                    if (drCaseType.Length > 0)
                    {
                        sCaseTypeId = DornenoGlobal.ConvertNullAndTrim(drCaseType[0]["casetype_id"].ToString());
                        DataRow[] drCheckList = Global.MappingDataSet.Tables["checklist"].Select("casetype_id = '" + sCaseTypeId + "'");
                        if (drCheckList.Length > 0)
                        {
                            foreach (DataRow dr in drCheckList)
                            {
                                lstCompleteChecklists.Add(DornenoGlobal.ConvertNullAndTrim(dr["itemkey"]));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return lstCompleteChecklists;
        }


        public static List<string> GetAllCaseTypeActiontypes(string sCaseTypeId)
        {
            List<string> lstCompleteActiontypes = new List<string>();
            try
            {
                if (Global.MappingDataSet.Tables["casetype"] != null && Global.MappingDataSet.Tables["actiontype"] != null && Global.MappingDataSet.Tables["actiontype"].Rows.Count > 0)
                {
                    // Same flow as GetAllCaseTypeChecklists, collecting action type item keys of
                    // the resolved casetype_id.
                    DataRow[] drCaseType = Global.MappingDataSet.Tables["casetype"].Select("ztcid = '" + sCaseTypeId + "'");
                    if (drCaseType.Length > 0)
                    {
                        sCaseTypeId = DornenoGlobal.ConvertNullAndTrim(drCaseType[0]["casetype_id"].ToString());
                        DataRow[] drActiontype = Global.MappingDataSet.Tables["actiontype"].Select("casetype_id = '" + sCaseTypeId + "'");
                        if (drActiontype.Length > 0)
                        {
                            foreach (DataRow dr in drActiontype)
                            {
                                lstCompleteActiontypes.Add(DornenoGlobal.ConvertNullAndTrim(dr["itemkey"]));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return lstCompleteActiontypes;
        }

        public static List<string> GetAllCaseTypeProperties(string sCaseTypeVersionId)
        {
            List<string> lstCompleteCasetypeProperty = new List<string>();
            try
            {
                if (Global.MappingDataSet.Tables["casetype"] != null && Global.MappingDataSet.Tables["field"] != null && Global.MappingDataSet.Tables["field"].Rows.Count > 0)
                {
                    // When the version id has no casetype row, sCaseTypeId stays empty and the
                    // filter looks for rows with an empty casetype_id. The list holds field names,
                    // duplicates included.
                    DataRow[] drCaseType = Global.MappingDataSet.Tables["casetype"].Select("ztcid = '" + sCaseTypeVersionId + "'");
                    string sCaseTypeId = string.Empty;
                    if (drCaseType.Length > 0)
                    {
                        sCaseTypeId = DornenoGlobal.ConvertNullAndTrim(drCaseType[0]["casetype_id"].ToString());
                    }
                    foreach (DataRow dr in Global.MappingDataSet.Tables["field"].Select("casetype_id='" + sCaseTypeId + "'"))
                    {
                        lstCompleteCasetypeProperty.Add(DornenoGlobal.ConvertNullAndTrim(dr["fieldname"]));
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error while retrieving all casetype properties from mapping table " + ex);
            }
            return lstCompleteCasetypeProperty;
        }

        public static List<string> GetAllCaseTypeDocuments(string sCaseTypeVersionId)
        {
            List<string> lstCompleteCasetypeDocument = new List<string>();
            try
            {
                if (Global.MappingDataSet.Tables["casetype"] != null && Global.MappingDataSet.Tables["document"] != null && Global.MappingDataSet.Tables["document"].Rows.Count > 0)
                {
                    DataRow[] drCaseType = Global.MappingDataSet.Tables["casetype"].Select("ztcid = '" + sCaseTypeVersionId + "'");
                    string sCaseTypeId = string.Empty;
                    string sZtcid = string.Empty;
                    if (drCaseType.Length > 0)
                    {
                        sCaseTypeId = DornenoGlobal.ConvertNullAndTrim(drCaseType[0]["casetype_id"].ToString());
                    }
                    // Document ztcids are collected once each, in first-seen order, so several
                    // rows for one document (as AddDocument leaves when its key changes) show up
                    // as a single entry.
                    foreach (DataRow dr in Global.MappingDataSet.Tables["document"].Select("casetype_id='" + sCaseTypeId + "'"))
                    {
                        sZtcid = DornenoGlobal.ConvertNullAndTrim(dr["ztcid"]);
                        if (!lstCompleteCasetypeDocument.Contains(sZtcid))
                        {
                            lstCompleteCasetypeDocument.Add(DornenoGlobal.ConvertNullAndTrim(dr["ztcid"]));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error while retrieving all casetype documents from mapping table " + ex);
            }
            return lstCompleteCasetypeDocument;
        }


        internal static void RemoveEntity(string sCaseTypeVersionId, string sZtcEntityId, string sZtcEntityType)
        {
            try
            {
                // sZtcEntityType is the name of the child table to clean, for example document or
                // field; all rows for that entity under the resolved casetype_id are removed
                // outright.
                if (Global.MappingDataSet.Tables["casetype"] != null && Global.MappingDataSet.Tables[sZtcEntityType] != null && Global.MappingDataSet.Tables[sZtcEntityType].Rows.Count > 0)
                {
                    DataRow[] drCaseType = Global.MappingDataSet.Tables["casetype"].Select("ztcid = '" + sCaseTypeVersionId + "'");
                    string sCaseTypeId = string.Empty;
                    if (drCaseType.Length > 0)
                    {
                        sCaseTypeId = DornenoGlobal.ConvertNullAndTrim(drCaseType[0]["casetype_id"].ToString());
                    }
                    // An unknown case type leaves casetype_id empty, so only rows with an empty
                    // casetype_id and the given ztcid are removed.
                    foreach (DataRow dr in Global.MappingDataSet.Tables[sZtcEntityType].Select("casetype_id='" + sCaseTypeId + "' AND ztcid='" + sZtcEntityId + "'"))
                    {
                        Global.MappingDataSet.Tables[sZtcEntityType].Rows.Remove(dr);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error while removing casetype entity Casetype VersionId : " + sCaseTypeVersionId + ", EntityId " + sZtcEntityId + "and EntityType " + sZtcEntityType + " from mapping table " + ex);
            }
        }

        internal static void RemoveDocumentMetdataSet(string sZtcEntityId)
        {
            try
            {
                int removeCount = 0;
                // Removes every row with this ztcid, whatever its customer or deleted flag; a
                // missing documentmetadataset table throws and only the failure trace is written.
                foreach (DataRow dr in Global.MappingDataSet.Tables["documentmetadataset"].Select("ztcid='" + sZtcEntityId + "'"))
                {
                    Global.MappingDataSet.Tables["documentmetadataset"].Rows.Remove(dr);
                    removeCount++;
                }

                if (removeCount > 0)
                {
                    Trace.WriteLine(string.Format("Removed '{0}' documentmetadataset from mappingxml for '{1}'", removeCount, sZtcEntityId));
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(string.Format("Failed to remove documentmetadataset entity {0} from mappingxml. ", sZtcEntityId) + ex);
            }
        }


        internal static DataTable DocumentTypeBookMetaDataItemProfile
        {
            get
            {
                try
                {
                    // Same lazy load as BookMetaDataItemProfile, for DocumentTypeBookMetaData.xml;
                    // a null result is retried on the next read.
                    if (m_dtDocumentTypeMetaDataItemProfile == null)
                    {
                        m_dtDocumentTypeMetaDataItemProfile = Global.GetDataSetFromXmlResource("DocumentTypeBookMetaData.xml").Tables["Field"];
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }
                return m_dtDocumentTypeMetaDataItemProfile;
            }
        }

        /// <summary>
        /// Gets all case type decision ZTC IDs from ztcmapping.xml, or an empty list if a certain case type version does not exist in mapping
        /// </summary>
        /// <param name="sCaseTypeVersionId">Case type version ID</param>
        /// <returns></returns>
        internal static List<string> GetAllCaseTypeDecisions(string sCaseTypeVersionId)
        {
            List<string> lstCompleteCasetypeDecision = new List<string>();
            try
            {
                if (Global.MappingDataSet.Tables["casetype"] != null && Global.MappingDataSet.Tables["decision"] != null && Global.MappingDataSet.Tables["decision"].Rows.Count > 0)
                {
                    // As with properties and documents, an unknown version id leaves casetype_id
                    // empty rather than ending early.
                    DataRow[] drCaseType = Global.MappingDataSet.Tables["casetype"].Select("ztcid = '" + sCaseTypeVersionId + "'");
                    string sCaseTypeId = string.Empty;
                    if (drCaseType.Length > 0)
                    {
                        sCaseTypeId = DornenoGlobal.ConvertNullAndTrim(drCaseType[0]["casetype_id"].ToString());
                    }
                    foreach (DataRow dr in Global.MappingDataSet.Tables["decision"].Select("casetype_id='" + sCaseTypeId + "'"))
                    {
                        lstCompleteCasetypeDecision.Add(DornenoGlobal.ConvertNullAndTrim(dr["ztcid"]));
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error while retrieving all casetype decision from mapping table " + ex);
            }
            return lstCompleteCasetypeDecision;
        }

        /// <summary>
        /// Gets a decision book item key if decision book exists
        /// </summary>
        /// <param name="sCaseTypeId">Case type id or version id</param>
        /// <param name="sZtcDecisionId">Case decision ZTC ID</param>
        /// <param name="sD5CaseDecisionBookKey">OUT parameter, Case decision book item key</param>
        /// <returns>True if decision book item key was set</returns>
        public static bool DecisionExists(string sCaseTypeId, string sZtcDecisionId, out string sD5CaseDecisionBookKey)
        {
            // The out key is the item key of the last matching decision row, or an empty string,
            // which makes the result false.
            sD5CaseDecisionBookKey = GetAttributeFromCaseTypeById(sCaseTypeId, "decision", sZtcDecisionId, "itemkey");
            return !String.IsNullOrWhiteSpace(sD5CaseDecisionBookKey);
        }

        internal static bool DecisionExists(string sCaseTypeId, string sZtcDecisionId)
        {
            return !String.IsNullOrWhiteSpace(GetAttributeFromCaseTypeById(sCaseTypeId, "decision", sZtcDecisionId,
                "itemkey"));
        }

        internal static string GetDecisionBookKey(string sCaseTypeId, string sZtcDecisionId)
        {
            return GetAttributeFromCaseTypeById(sCaseTypeId, "decision", sZtcDecisionId, "itemkey");
        }

        internal static void AddDecision(string sCaseTypeVersionId, string sZtcDecisionId, string sD5CaseDecisionBookKey)
        {
            try
            {
                // There is no row-count check, because the decision table may have been created
                // empty by AddCaseType or UpdateMappingDataSet; duplicates are not checked, and
                // lookups return the last row.
                if (Global.MappingDataSet.Tables["casetype"] != null && Global.MappingDataSet.Tables["decision"] != null)
                {
                    DataRow[] drCaseType = Global.MappingDataSet.Tables["casetype"].Select("ztcid = '" + sCaseTypeVersionId + "'");
                    if (drCaseType.Length > 0)
                    {
                        sCaseTypeVersionId = DornenoGlobal.ConvertNullAndTrim(drCaseType[0]["casetype_id"].ToString());
                        DataRow newrow = Global.MappingDataSet.Tables["decision"].NewRow();
                        newrow.SetField("ztcid", sZtcDecisionId);
                        newrow.SetField("itemkey", sD5CaseDecisionBookKey);
                        newrow.SetField("casetype_id", sCaseTypeVersionId);
                        Global.MappingDataSet.Tables["decision"].Rows.Add(newrow);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        internal static DataTable DecisionBookMetaDataItemProfile
        {
            get
            {
                try
                {
                    // Same lazy load for DecisionBookMetaData.xml; a null result is retried on the
                    // next read.
                    if (m_dtDecisionMetaDataItemProfile == null)
                    {
                        m_dtDecisionMetaDataItemProfile = Global.GetDataSetFromXmlResource("DecisionBookMetaData.xml").Tables["Field"];
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }
                return m_dtDecisionMetaDataItemProfile;
            }
        }

        /// <summary>
        /// Brings mapping data loaded from an older file up to the current shape. Each step checks
        /// before adding, so calling it again changes nothing. Tables tied to case types (decision,
        /// checklist, casetypepartner) and the entitydefinitionkey column are added only when a
        /// casetype table exists, while ApprovalRoute and the two metadata set tables are added
        /// regardless. New tables start empty, which is why their Add methods skip the row-count
        /// check.
        /// </summary>
        internal static void UpdateMappingDataSet()
        {
            try
            {
                // Add decision table
                DataTable dCaseTypeTable = Global.MappingDataSet.Tables["casetype"];
                if (dCaseTypeTable != null)
                {
                    if (Global.MappingDataSet.Tables["decision"] == null)
                    {
                        DataTable dtStatusTable = new DataTable("decision");
                        dtStatusTable.Columns.Add("itemkey", typeof(System.String));
                        dtStatusTable.Columns.Add("ztcid", typeof(System.String));
                        dtStatusTable.Columns.Add("casetype_id", typeof(System.String));
                        Global.MappingDataSet.Tables.Add(dtStatusTable);
                    }
                    AddCheckListTable();
                    if (!dCaseTypeTable.Columns.Contains("entitydefinitionkey"))
                    {
                        dCaseTypeTable.Columns.Add("entitydefinitionkey", typeof(System.String));
                    }
                }

                // Add casetypepartner table
                if (dCaseTypeTable != null)
                {
                    if (Global.MappingDataSet.Tables["casetypepartner"] == null)
                    {
                        DataTable dtStatusTable = new DataTable("casetypepartner");
                        dtStatusTable.Columns.Add("itemkey", typeof(System.String));
                        dtStatusTable.Columns.Add("ztcid", typeof(System.String));
                        dtStatusTable.Columns.Add("casetype_id", typeof(System.String));
                        Global.MappingDataSet.Tables.Add(dtStatusTable);
                    }
                }

                // Add ApprovalRoute Table
                if (Global.MappingDataSet.Tables["ApprovalRoute"] == null)
                {
                    DataTable dtApprovalRouteTable = new DataTable("ApprovalRoute");
                    dtApprovalRouteTable.Columns.Add("itemkey", typeof(System.String));
                    dtApprovalRouteTable.Columns.Add("ztcid", typeof(System.String));
                    Global.MappingDataSet.Tables.Add(dtApprovalRouteTable);
                }
                // lastupdatedon is added here so UpdateApprovalRouteLastUpdatedDate, which does
                // not create the column itself, can write the date.
                if (Global.MappingDataSet != null && Global.MappingDataSet.Tables["ApprovalRoute"] != null
                    && !Global.MappingDataSet.Tables["ApprovalRoute"].Columns.Contains("lastupdatedon"))
                {
                    Global.MappingDataSet.Tables["ApprovalRoute"].Columns.Add("lastupdatedon", typeof(System.String));
                }

                // Add Metadataset status
                if (Global.MappingDataSet.Tables["metadataset"] == null)
                {
                    DataTable dtMetadatasetTable = new DataTable("metadataset");
                    dtMetadatasetTable.Columns.Add("itemkey", typeof(System.String));
                    dtMetadatasetTable.Columns.Add("ztcid", typeof(System.String));
                    // deleted is typed as String here, whereas MarkDeleted adds a bool column when
                    // it finds none.
                    dtMetadatasetTable.Columns.Add("deleted", typeof(System.String));
                    dtMetadatasetTable.Columns.Add("customerid", typeof(System.String));
                    Global.MappingDataSet.Tables.Add(dtMetadatasetTable);
                }
                // Add Documentmetadataset status
                if (Global.MappingDataSet.Tables["documentmetadataset"] == null)
                {
                    DataTable dtMetadatasetTable = new DataTable("documentmetadataset");
                    dtMetadatasetTable.Columns.Add("itemkey", typeof(System.String));
                    dtMetadatasetTable.Columns.Add("ztcid", typeof(System.String));
                    dtMetadatasetTable.Columns.Add("deleted", typeof(System.String));
                    dtMetadatasetTable.Columns.Add("customerid", typeof(System.String));
                    Global.MappingDataSet.Tables.Add(dtMetadatasetTable);
                }
                else if (!Global.MappingDataSet.Tables["metadataset"].Columns.Contains("customerid"))
                {
                    Global.MappingDataSet.Tables["metadataset"].Columns.Add("customerid", typeof(System.String));
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        internal static void AddCheckListTable()
        {
            try
            {
                // Creates an empty checklist table with itemkey, ztcid and casetype_id only when
                // casetype exists and checklist does not; AddCaseType and UpdateMappingDataSet
                // both call it.
                if (Global.MappingDataSet.Tables["casetype"] != null && Global.MappingDataSet.Tables["checklist"] == null)
                {
                    DataTable dtCheckListtable = new DataTable("checklist");
                    dtCheckListtable.Columns.Add("itemkey", typeof(System.String));
                    dtCheckListtable.Columns.Add("ztcid", typeof(System.String));
                    dtCheckListtable.Columns.Add("casetype_id", typeof(System.String));
                    Global.MappingDataSet.Tables.Add(dtCheckListtable);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        internal static void AddCaseTypePartners(string sCaseTypeVersionId, string sCaseTypePartnerTableItemKey)
        {
            try
            {
                // Like AddCasetypeTable, the row's ztcid is the case type version id itself, so
                // GetCasetypeTableItemKey with the casetypepartner table finds it. There is no
                // row-count check, because UpdateMappingDataSet creates that table empty.
                if (Global.MappingDataSet.Tables["casetype"] != null && Global.MappingDataSet.Tables["casetypepartner"] != null)
                {
                    DataRow[] drCaseType = Global.MappingDataSet.Tables["casetype"].Select("ztcid = '" + sCaseTypeVersionId + "'");
                    if (drCaseType.Length > 0)
                    {
                        string sCaseTypeId = DornenoGlobal.ConvertNullAndTrim(drCaseType[0]["casetype_id"].ToString());
                        DataRow newrow = Global.MappingDataSet.Tables["casetypepartner"].NewRow();
                        newrow.SetField("ztcid", sCaseTypeVersionId);
                        newrow.SetField("itemkey", sCaseTypePartnerTableItemKey);
                        newrow.SetField("casetype_id", sCaseTypeId);
                        Global.MappingDataSet.Tables["casetypepartner"].Rows.Add(newrow);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        internal static List<string> GetAllUserProfiles()
        {
            List<string> lstUserProfiles = new List<string>();
            try
            {
                // Item keys are returned once each in first-seen order; empty keys, such as the
                // seed row's, are left out, and the deleted flag is not consulted.
                if (Global.MappingDataSet.Tables["userprofile"] != null && Global.MappingDataSet.Tables["userprofile"].Rows.Count > 0)
                {
                    foreach (DataRow dr in Global.MappingDataSet.Tables["userprofile"].Rows)
                    {
                        string sD5ItemKey = DornenoGlobal.ConvertNullAndTrim(dr["itemkey"]);

                        if (!string.IsNullOrEmpty(sD5ItemKey) && !lstUserProfiles.Contains(sD5ItemKey))
                        {
                            lstUserProfiles.Add(sD5ItemKey);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error while retrieving all user profiles from mapping table " + ex);
            }
            return lstUserProfiles;
        }

       
    }

}

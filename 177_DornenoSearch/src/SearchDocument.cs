using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.DornenoApp.WorkFlow;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.Search.Entities;
using Dorneno.Search.Enums;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;

namespace Dorneno.Search
{
    /// <summary>
    /// Builds one index document from an item. The fields are collected in the constructor, and
    /// enumerating the instance yields them in the order they were added, "id" first.
    /// </summary>
    abstract class SearchDocument : IEnumerable<SearchField>
    {
        private StringBuilder m_sbCachedMemoText;
        private string m_sId = string.Empty;
        private int m_iHierarchicalItem = -1;
        private int m_iIsExclusiveDocumentItem = -1;
        private string m_sBookName = string.Empty;
        private int m_iPendingItemSequence = 0;
        private const string FIELDSTOINHERIT = "ITEM_APPLIES_TO|ARCHIVED";
        private const int ABSOLUTEMAXMEMOPARTLENGTH = 1000000;
        private int m_iMaxMemoPartLength = -1;
        /// <summary>
        /// Static, so the value is shared by every SearchDocument in the process. It starts null,
        /// so the first document never matches it. Once a document is found exclusive, later
        /// documents with the same IT_PARENT_KEY are treated as exclusive without further checks.
        /// </summary>
        private static string m_sLastExclusiveDocumentParentItem;

        private readonly List<SearchField> m_fields = new List<SearchField>();
        private IGaltaNiaScan[] m_disArrScanPages = null;

        private ExternalSearchEngine SearchEngine { get; set; }

        // MaxMemoPartLength -> Uses the global defined MaxLengthIndexedFiles, absolute Maximum length is 1000000 (This is SOLR limit)
        // If you're going to index more memo data than that, please look at MoreLikeThis with usage of external documents.
        private int MaxMemoPartLength
        {
            get
            {
                // -1 means not yet computed; the config value is read once per instance.
                // MaxLengthIndexedFiles of 50000 gives 50000, 2000000 gives 1000000, and 0 or a
                // negative value gives 1000000.
                if (m_iMaxMemoPartLength < 0)
                {
                    m_iMaxMemoPartLength = DornenoApp.Config.MaxLengthIndexedFiles > 0 ? Math.Min(DornenoApp.Config.MaxLengthIndexedFiles, ABSOLUTEMAXMEMOPARTLENGTH) : ABSOLUTEMAXMEMOPARTLENGTH;
                }

                return m_iMaxMemoPartLength;
            }
        }

        internal SearchDocument(IGaltaNia di, ExternalSearchEngine oSearchEngine)
        {
            this.Item = di;
            this.Id = di.ItemKey;
            this.DornenoApp = di.Application;
            this.ItemDataRow = this.Item.ItemDataRow;

            this.Init(oSearchEngine);
        }

        /// <summary>
        /// The item object is created from ITEM_KEY and ITEMTYPE_KEY. A MEMO column, when present,
        /// replaces the later database read of the memo.
        /// </summary>
        internal SearchDocument(DataRow drItem, ExternalSearchEngine oSearchEngine)
        {
            this.Id = DornenoGlobal.ConvertNullAndTrim(drItem["ITEM_KEY"]);
            this.DornenoApp = oSearchEngine.DornenoApp;
            this.ItemDataRow = drItem;

            if (drItem.Table.Columns.Contains("MEMO"))
            {
                // An empty builder is created even when MEMO is empty. AddMemoFieldToCollection
                // then skips its database read because the cache is non-null, and no memo field is
                // added.
                m_sbCachedMemoText = new StringBuilder();
                string sData = DornenoGlobal.ConvertNullAndTrim(drItem["MEMO"]);

                if (!string.IsNullOrEmpty(sData))
                {
                    m_sbCachedMemoText.Append(this.DornenoApp.Item.GetMemoTextWithItemNotes(sData, this.MaxMemoPartLength, this.Id));
                }
            }

            CreateItemObject(DornenoGlobal.ConvertNullAndTrim(drItem["ITEM_KEY"]), DornenoGlobal.ConvertNullAndTrim(drItem["ITEMTYPE_KEY"]));

            this.Init(oSearchEngine);
        }

        /// <summary>
        /// Common initialization function for all the constructors
        /// </summary>
        /// <param name="oSearchEngine"></param>
        private void Init(ExternalSearchEngine oSearchEngine)
        {
            this.SearchEngine = oSearchEngine;

            if (this.Item != null && this.Item is IGaltaNiaBlob && !this.SearchEngine.BulkIndexing)
            {
                this.m_disArrScanPages = ((IGaltaNiaBlob)this.Item).GetScanPages(false);
                // Runs before BuildFieldCollection, so the scan page values appended into
                // ItemDataRow are picked up by AddItemFieldsToCollection. In bulk indexing
                // m_disArrScanPages stays null and no scan data is merged.
                this.MergeScanPagesIntoDataBlobItem();
            }

            this.BuildFieldCollection();
        }

        /// <summary>
        /// Builds the field collection in the current SEARCHDOCUMENT object
        /// The fields are prepared according to SOLR's schema.xml, after that each 
        /// document from the document collection can be added to the index/indexchanges
        /// </summary>
        private void BuildFieldCollection()
        {
            // The order matters. AddRelatedItemFieldsToCollection sets m_sBookName, which
            // AddNGramTextFieldsToCollection reads for a "bookname" entry, so the related-item
            // step must run before the n-gram step. The "id" field is already in the collection
            // from the Id setter, so it always comes first.
            AddItemFieldsToCollection();
            AddAuthorizationFieldsToCollection();
            AddMemoFieldToCollection();
            AddHierarchyPathToCollection();
            AddFolderHierarchyPathToCollection();
            AddRelatedItemFieldsToCollection();
            AddPendingItemFieldsToCollection();
            AddNGramTextFieldsToCollection();
            AddEdgeNGramSuggestionFieldsToCollection();
            AddPersonalDocumentFieldsToCollection();
        }

        /// <summary>
        /// Determines if the current item belongs to an item type for which it is required
        /// to store certain additional fields in the solr index
        /// </summary>
        /// <returns></returns>
        private bool IsHiearchicalItem()
        {
            // -1 means unknown, 0 no path, 1 path found; the result is kept for the life of the
            // instance.
            if (m_iHierarchicalItem < 0)
            {
                // Retrieve the item's hierarchy path for the current item into the document collection
                var arrHPath = this.SearchEngine.GetHierarchyPath(Item);

                if (arrHPath != null && arrHPath.Length > 0)
                { m_iHierarchicalItem = 1; }
                else
                { m_iHierarchicalItem = 0; }
            }

            return (m_iHierarchicalItem == 1);
        }

        /// <summary>
        /// Determines if the current item is a document that belongs exclusively to a folder
        /// </summary>
        /// <returns></returns>
        private bool IsExclusiveDocumentItem()
        {
            // Non-documents always return false, and a cached 0 also returns false.
            if (m_iIsExclusiveDocumentItem < 0 && this.Item is IGaltaNiaDocument)
            {
                // A match with the parent remembered from the last exclusive document returns true
                // at once. It does not set m_iIsExclusiveDocumentItem and reads neither the
                // hierarchy path nor the database.
                if (string.Compare(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["IT_PARENT_KEY"]), m_sLastExclusiveDocumentParentItem) == 0)
                {
                    return true;
                }

                // Documents without a hierarchy path are not exclusive. This false result is not
                // cached, but the hierarchy check itself is.
                if (!this.IsHiearchicalItem()) return false;

                // While indexing use IsExclusiveAuthorizationParentItemType to determine
                // DOCUMENT is exclusive or not based on its parent type, rather than
                // reading from the database
                if (SearchEngine.BulkIndexing && SearchEngine.ReIndexingExclusiveAuthorizationBook != null)
                {
                    // During bulk reindexing of an exclusive authorization book, every
                    // hierarchical document is taken as exclusive.
                    m_iIsExclusiveDocumentItem = 1;
                }
                else if (((IGaltaNiaDocument)this.Item).IsExclusiveDocumentItem)
                {
                    m_iIsExclusiveDocumentItem = 1;
                }
                else
                {
                    m_iIsExclusiveDocumentItem = 0;
                }
            }

            // Every exclusive result refreshes the shared parent key, so later siblings under the
            // same folder take the shortcut above.
            if (m_iIsExclusiveDocumentItem == 1)
            {
                m_sLastExclusiveDocumentParentItem = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["IT_PARENT_KEY"]);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Creates an IGaltaNia object from the database for the specified item
        /// </summary>
        /// <param name="sItemKey">The item for which the CI part is to be created</param>
        /// <param name="sItemType">The item type of the item to be created</param>
        private void CreateItemObject(string sItemKey, string sItemType)
        {
            if (this.Item == null && this.DornenoApp != null && !string.IsNullOrEmpty(sItemKey) && !string.IsNullOrEmpty(sItemType))
            {
                // Only the key passed to the item factory is upper-cased; Id keeps its lower-case
                // form.
                sItemKey = sItemKey.ToUpper();

                // Workflow LINKINSTANCE object contains sequence number and additional info, so using 
                // workflow specific functions to create Item Object. By default new GetIGaltaNiaFromKey creates
                // the IGaltaNia object for the above itemtypes from ITEM table, hence additional contents will be missing
                if (string.Compare(sItemType, "WORKFLOWLINKINSTANCE") == 0 && ItemDataRow != null && ItemDataRow.Table.Columns.Contains("NUM1"))
                {
                    LinkType eType = (LinkType)DornenoGlobal.ConvertNullToInt32(ItemDataRow["NUM1"]);
                    Item = WorkFlow.GetILinkInstanceFromLinkType(eType);

                    if (Item != null)
                    {
                        Item.Application = this.DornenoApp;
                        Item.ItemKey = sItemKey;

                        if (sItemType.Length > 0)
                        {
                            Item.ItemType = sItemType;
                        }
                    }
                }

                if (Item == null)
                {
                    Item = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, this.DornenoApp, sItemType);
                }
            }
        }

        /// <summary>
        /// Id of an indexed document
        /// Its currently equal to the DORNENO item key fo the indexed item.
        /// </summary>
        internal string Id
        {
            get
            {
                return m_sId;
            }
            set
            {
                // Stored trimmed and in lower case, and every assignment adds another "id" field;
                // both constructors set it exactly once. Database lookups upper-case it again. A
                // null value throws here.
                m_sId = value.Trim().ToLower();
                this.AddFieldToCollection("id", m_sId, true, App.FieldType.String);
            }
        }

        /// <summary>
        /// Returns the field collection in this document
        /// </summary>
        internal List<SearchField> Fields => m_fields;

        private App DornenoApp { get; set; }

        /// <summary>
        /// Returns the GaltaNia object for the document into the index
        /// </summary>
        internal IGaltaNia Item { get; set; }

        /// <summary>
        /// Returns the dataset row that corresponds to the document in the index
        /// </summary>
        internal DataRow ItemDataRow { get; set; }

        /// <summary>
        /// Adds a field to the document.
        /// </summary>
        /// <param name="field"></param>
        private void Add(SearchField field)
        {
            try
            {
                if (field != null)
                {
                    m_fields.Add(field);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        #region IEnumerable<Field> Members

        /// <summary>
        /// Provides support for the simple iteration 
        /// over all the fields that must be indexed 
        /// </summary>
        /// <returns></returns>
        public IEnumerator<SearchField> GetEnumerator()
        {
            return m_fields.GetEnumerator();
        }

        internal SearchField GetField(string name)
        {
            SearchField oReturnField = null;

            // The whole list is scanned and the last field with a matching name wins. The
            // comparison is case-sensitive, and null is returned when none matches.
            foreach (SearchField field in m_fields)
            {
                if (field.Name.Equals(name))
                {
                    oReturnField = field;
                }
            }

            return oReturnField;
        }
        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        /// <summary>
        /// Creates and adds the passed field to the fields collection
        /// </summary>
        private SearchField AddFieldToCollection(string sFieldName, string sValue, bool bStore, App.FieldType oItemFieldType)
        {
            SearchField oReturnField = null;

            try
            {
                //Boolean fields are added even if they have no value
                if ((oItemFieldType == App.FieldType.Boolean) || !string.IsNullOrEmpty(sValue))
                {
                    // Null or empty text adds nothing for non-Boolean types. Values are trimmed
                    // and lower-cased, so every string field, memo included, is stored in lower
                    // case.
                    oReturnField = new SearchField()
                    {
                        Name = sFieldName,
                        Value = sValue.Trim().ToLower(),
                        Store = bStore,
                        ItemFieldType = oItemFieldType
                    };

                    this.Add(oReturnField);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return oReturnField;
        }

        private SearchField AddFieldToCollection(string sFieldName, bool bValue, bool bStore, App.FieldType oItemFieldType)
        {
            SearchField oReturnField = null;

            try
            {
                // Always added, whatever the value.
                oReturnField = new SearchField()
                {
                    Name = sFieldName,
                    Value = bValue,
                    Store = bStore,
                    ItemFieldType = oItemFieldType
                };

                this.Add(oReturnField);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return oReturnField;
        }

        private SearchField AddFieldToCollection(string sFieldName, double dValue, bool bStore, App.FieldType oItemFieldType)
        {
            SearchField oReturnField = null;

            try
            {
                // A value of exactly 0 counts as no value and is never indexed, for example a
                // "sequence" of 0 or a numeric item field holding 0.
                if (dValue != 0)
                {
                    oReturnField = new SearchField()
                    {
                        Name = sFieldName,
                        Value = dValue,
                        Store = bStore,
                        ItemFieldType = oItemFieldType
                    };

                    this.Add(oReturnField);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return oReturnField;
        }

        private SearchField AddFieldToCollection(string sFieldName, DateTime dtValue, bool bStore, App.FieldType oItemFieldType)
        {
            SearchField oReturnField = null;

            try
            {
                // DateTime.MinValue counts as no value and the field is skipped.
                if (DateTime.Compare(DateTime.MinValue, dtValue) != 0)
                {
                    oReturnField = new SearchField()
                    {
                        Name = sFieldName,
                        Value = dtValue,
                        Store = bStore,
                        ItemFieldType = oItemFieldType
                    };

                    this.Add(oReturnField);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return oReturnField;
        }

        private SearchField AddFieldToCollection(string sFieldName, string[] sValues, bool bStore, App.FieldType oItemFieldType)
        {
            SearchField oReturnField = null;

            try
            {
                // Null or empty arrays add nothing. Unlike the string overload, entries are stored
                // as given, so callers such as the applies-to and pending-key code lower-case them
                // before passing them in.
                if ((sValues != null) && (sValues.Length > 0))
                {
                    oReturnField = new SearchField()
                    {
                        Name = sFieldName,
                        Value = sValues,
                        Store = bStore,
                        ItemFieldType = oItemFieldType
                    };

                    this.Add(oReturnField);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return oReturnField;
        }

        /// <summary>
        /// Merges the ScanPages data into the data blob item fields 
        /// </summary>
        private void MergeScanPagesIntoDataBlobItem()
        {
            // Merges the Memo's of Scan item into DataBlob item
            // Upon any searches happen, the final result will only include the DataBlob items,
            // If a match found in the Memo of any of its ScanPages, then that DataBlob item will
            // mark as found items with all ScanPage types into hitlist.
            try
            {
                if (m_disArrScanPages != null)
                {
                    List<string> arrFieldsToIndex = this.SearchEngine.FilteredIndexScanItemFieldList();

                    foreach (var scanPage in m_disArrScanPages)
                    {
                        // Loop through all the configured filtered fields
                        foreach (var field in arrFieldsToIndex)
                        {
                            // Only the first row of each scan page's table is read. A configured
                            // field that is not a column here or in ItemDataRow throws and ends
                            // the merge for all remaining pages.
                            string sData = DornenoGlobal.ConvertNullAndTrim(scanPage.ItemDataRow.Table.Rows[0][field]);

                            // Skip if the current field is empty
                            if (string.IsNullOrEmpty(sData)) { continue; }

                            if (App.ItemFieldType(field) != App.FieldType.Date)
                            {
                                // String and LongText
                                ItemDataRow[field] += " " + sData;
                            }
                            else
                            {
                                // Date types
                                ItemDataRow[field] = sData;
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
        /// Adds fields (ITEMFIELDS) to the current document from the ITEM table
        /// </summary>
        private void AddItemFieldsToCollection()
        {
            try
            {
                var oApp = this.DornenoApp;

                // By default, Searchengine field in ITEM table contains SearchEngine name configured in server.config.xml
                // Searchengine field will be null for TrashItem ITEMTYPE_KEY, e.g. No value will be assigned to 'SearchEngine'
                // variable when using ItemDataRow["SearchEngine"] for these types of items.
                // So here CONFIG.ITEM.EXTERNALSEARCHENGINEEXCLUDEDFIELDS field is read to detect the fields that should not be
                // stored / indexed into these types of items. This config related to SearchEngine only, does not affect any other DORNENO functionality.
                var arrExcludedFields = this.DornenoApp.Config.ExternalSearchEngineExcludedFields.ToUpper();

                var arrItemFields = oApp.Item.ItemFields.Split(',');

                foreach (string fieldName in arrItemFields)
                {
                    var sGaltaNiaListField = fieldName.Trim(); // Dorneno item field names are always in upper case
                    string sFieldName = sGaltaNiaListField.ToLower();

                    if (string.IsNullOrEmpty(sGaltaNiaListField)) continue;

                    // Skip ITEM and its MEMO fields. ITEM.MEMO field will be added through the function AddMemoFieldToCollection.
                    if (this.SearchEngine.ExcludeItemField(sGaltaNiaListField))
                        continue;

                    // Index field names are the lower-case ITEM column names. Each listed column
                    // must exist in ItemDataRow; one that does not throws, and the catch below
                    // ends the loop and drops all later fields.
                    switch (sFieldName)
                    {
                        case "item_timestamp":
                            DateTime dtItemTimeStamp = DornenoGlobal.TimestampToDate(DornenoGlobal.ConvertNullAndTrim(ItemDataRow[sGaltaNiaListField]));
                            AddFieldToCollection(sFieldName, dtItemTimeStamp, true, App.FieldType.Date);
                            break;
                        case "item_applies_to":
                            string sItemAppliesToValue = DornenoGlobal.ConvertNullAndTrim(ItemDataRow[sGaltaNiaListField]);
                            string sInheritedItemAppliesToValue = GetInheritedItemAppliesToRights();

                            // When a parent supplies rights, the item's own value is narrowed to
                            // the entries both share.
                            if (!string.IsNullOrEmpty(sInheritedItemAppliesToValue))
                            {
                                sItemAppliesToValue = MergeItemAppliesTo(sItemAppliesToValue, sInheritedItemAppliesToValue);
                            }

                            if (!string.IsNullOrEmpty(sItemAppliesToValue))
                            {
                                string[] arrUserInformation = oApp.Item.ResolveUserInformation(sItemAppliesToValue, false, true).ToLower().Split('|');
                                AddFieldToCollection(sFieldName, arrUserInformation, true, App.FieldType.String);

                                // While re-indexing DORNENO Exclusive Book individually, each item's
                                // ITEM_APPLIES_TO value is cached in m_htItemAppliesToCache for quick reference
                                // while indexing the child items. It avoids reference to DB while indexing child
                                // items of the exclusive book, which gives good performance during reindexing.
                                if (this.SearchEngine.BulkIndexing)
                                {
                                    // The cache holds the merged raw value, not the resolved user
                                    // keys, under this item's key. Child items indexed later in
                                    // the same bulk run read it in
                                    // GetInheritedItemAppliesToRights.
                                    this.SearchEngine.AddItemAppliesToValueToCache(this.Item.ItemKey, sItemAppliesToValue);
                                }
                            }
                            else
                            {
                                // The literal "__null__" keeps the field present when no rights
                                // value exists.
                                AddFieldToCollection(sFieldName, "__null__", true, App.FieldType.String);
                            }
                            break;
                        case "archived":
                            bool bIsArchived = false;

                            // Bulk indexing ignores the row's ARCHIVED value: Item2Doc forces true
                            // and any other mode forces false.
                            if (this.SearchEngine.BulkIndexing && this.SearchEngine.IndexingMode == SearchIndexingMode.Item2Doc)
                            {
                                // IndexType = 1 (Item2Doc)
                                bIsArchived = true;
                            }
                            else if (this.SearchEngine.BulkIndexing && this.SearchEngine.IndexingMode != SearchIndexingMode.Item2Doc)
                            {
                                // IndexType = 2 (Native)
                                bIsArchived = false;
                            }
                            else
                            {
                                // Default
                                bIsArchived = DornenoGlobal.ConvertNullToBool(ItemDataRow[sGaltaNiaListField]);
                            }

                            AddFieldToCollection(sFieldName, bIsArchived, true, App.FieldType.Boolean);
                            break;
                        default:
                            // The type picks the overload, which decides what counts as empty: 0
                            // for numbers, DateTime.MinValue for dates, an empty string for text.
                            App.FieldType oItemFieldType = App.ItemFieldType(sGaltaNiaListField);

                            switch (oItemFieldType)
                            {
                                case App.FieldType.Number:
                                    AddFieldToCollection(sFieldName, DornenoGlobal.ConvertNullToDouble(ItemDataRow[sGaltaNiaListField]), true, oItemFieldType);
                                    break;
                                case App.FieldType.Date:
                                    AddFieldToCollection(sFieldName, DornenoGlobal.ConvertNullToDate(ItemDataRow[sGaltaNiaListField]), true, oItemFieldType);
                                    break;
                                case App.FieldType.Boolean:
                                    AddFieldToCollection(sFieldName, DornenoGlobal.ConvertNullToBool(ItemDataRow[sGaltaNiaListField]), true, oItemFieldType);
                                    break;
                                default:
                                    AddFieldToCollection(sFieldName, DornenoGlobal.ConvertNullAndTrim(ItemDataRow[sGaltaNiaListField]), true, oItemFieldType);
                                    break;
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Returns the entries of the inherited ITEM_APPLIES_TO value that are also present in the item's own value
        /// </summary>
        private string MergeItemAppliesTo(string sItemAppliesToValue, string sInheritedItemAppliesToValue)
        {
            try
            {
                // Case-insensitive equality returns the item's own value unchanged, in its
                // original case.
                if (string.Compare(sItemAppliesToValue, sInheritedItemAppliesToValue, true) == 0)
                {
                    return sItemAppliesToValue;
                }

                if (string.IsNullOrEmpty(sItemAppliesToValue) && string.IsNullOrEmpty(sInheritedItemAppliesToValue))
                {
                    return sItemAppliesToValue;
                }

                // An item without its own value takes the parent's value in full.
                if (string.IsNullOrEmpty(sItemAppliesToValue) && !string.IsNullOrEmpty(sInheritedItemAppliesToValue))
                {
                    return sInheritedItemAppliesToValue;
                }

                if (!string.IsNullOrEmpty(sItemAppliesToValue) && string.IsNullOrEmpty(sInheritedItemAppliesToValue))
                {
                    return sItemAppliesToValue;
                }

                // Matching needs the item's value in the "|A|B|" form with a leading and trailing
                // pipe, since each inherited entry is searched for as "|entry|". Example: own
                // "|a|b|c|" and inherited "|B|D|" give "|B|". The result is upper case and holds
                // each entry once, and with no shared entries it is "||".
                var hashSet = new HashSet<string>();
                sItemAppliesToValue = sItemAppliesToValue.ToUpper();
                sInheritedItemAppliesToValue = sInheritedItemAppliesToValue.ToUpper();
                var arrInheritedItemAppliesToValue = sInheritedItemAppliesToValue.Split('|');

                foreach (var appliesTo in arrInheritedItemAppliesToValue)
                {
                    if (string.IsNullOrEmpty(appliesTo)) continue;
                    if (hashSet.Contains(appliesTo)) continue;

                    if (sItemAppliesToValue.IndexOf("|" + appliesTo + "|") < 0) continue;
                    hashSet.Add(appliesTo);
                }

                return "|" + string.Join("|", hashSet.ToArray()) + "|";
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return null;
        }

        /// <summary>
        /// Returns the raw ITEM_APPLIES_TO of the parent this item inherits from: for a blob its
        /// IT_PARENT_KEY, for a scan the parent of its blob, for a link instance its main item. The
        /// value starts empty, and after a failed step whatever was found so far is returned.
        /// </summary>
        private string GetInheritedItemAppliesToRights()
        {
            string sItemAppliesToValue = string.Empty;
            string sParentKey = string.Empty;

            try
            {
                if (this.Item != null)
                {
                    IGaltaNiaDocument diExclusiveDocumentItem = null;

                    if (this.Item is IGaltaNiaBlob)
                    {
                        sParentKey = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["IT_PARENT_KEY"]);

                        // In bulk indexing the blob's parent is stored under the blob's
                        // upper-cased key, so its scan pages can reach the grandparent without a
                        // database read. This only helps when the blob is indexed before its
                        // pages.
                        if (this.SearchEngine.BulkIndexing && this.SearchEngine.CachedBlobItemParentKeys != null)
                        {
                            this.SearchEngine.CachedBlobItemParentKeys[this.Item.ItemKey.ToUpper()] = sParentKey.ToUpper();
                        }
                    }
                    else if (this.Item is IGaltaNiaScan)
                    {
                        IGaltaNiaScan oScanItem = this.Item as IGaltaNiaScan;
                        var sParentBlobKey = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["IT_PARENT_KEY"]).ToUpper();

                        // The scan's own IT_PARENT_KEY is its blob; the value wanted is the blob's
                        // parent. It comes from the bulk cache when present, otherwise from the
                        // database.
                        if (this.SearchEngine.BulkIndexing && this.SearchEngine.CachedBlobItemParentKeys != null && this.SearchEngine.CachedBlobItemParentKeys.ContainsKey(sParentBlobKey))
                        {
                            sParentKey = this.SearchEngine.CachedBlobItemParentKeys[sParentBlobKey];
                        }
                        else if (oScanItem != null && !string.IsNullOrEmpty(sParentBlobKey))
                        {
                            sParentKey = this.DornenoApp.Item.GetItemParent(sParentBlobKey);
                        }
                    }
                    else if (this.Item is IGaltaNiaWFLinkInstance)
                    {
                        IGaltaNiaWFLinkInstance oWFLinkInstance = this.Item as IGaltaNiaWFLinkInstance;
                        // The URL column holds the main item key; MainItemKey is the fallback when
                        // it is empty.
                        sParentKey = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["URL"]);

                        if (oWFLinkInstance != null && string.IsNullOrEmpty(sParentKey))
                        {
                            sParentKey = oWFLinkInstance.MainItemKey;
                        }
                    }

                    if (!string.IsNullOrEmpty(sParentKey))
                    {
                        // While re-indexing DORNENO Exclusive Book individually, each item's
                        // ITEM_APPLIES_TO value is cached in m_htItemAppliesToCache for 
                        // quick reference while indexing the child items. This will avoid
                        // DB roundtrip for 'Native' type indexing.
                        if (!this.SearchEngine.BulkIndexing || !this.SearchEngine.GetItemAppliesToFromCache(sParentKey, out sItemAppliesToValue))
                        {
                            sItemAppliesToValue = this.DornenoApp.Item.QueryField("ITEM_APPLIES_TO", sParentKey);
                        }

                        // For ReindexExclusiveAuthorizationBook service, need to get the item from cache
                        // using GetIGaltaNiaFromExpiringCache in addition to GetItemAppliesToFromCache, 
                        // because via GetItemAppliesToFromCache we only get ITEM_APPLIES_TO
                        // If only ITEM_APPLIES_TO is desired then it is advisable to use the above 
                        // GetItemAppliesToFromCache call, otherwise call QuickGetCacheIGaltaNiaFromKey 
                        // to get the complete IGaltaNia object
                        // Note: This cache call check is required only for unarchived items in Native mode
                        if (string.IsNullOrEmpty(sItemAppliesToValue) && this.SearchEngine.ReIndexingExclusiveAuthorizationBook != null)
                        {
                            diExclusiveDocumentItem = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sParentKey, this.DornenoApp, ITEMTYPE.DOCUMENT) as IGaltaNiaDocument;
                        }
                    }
                    else if (this.Item is IGaltaNiaDocument)
                    {
                        // Documents never set sParentKey above, so a document always reaches this
                        // branch and is its own candidate.
                        diExclusiveDocumentItem = this.Item as IGaltaNiaDocument;
                    }

                    // Only while an exclusive authorization book is being reindexed does the
                    // folder's value replace the one found above.
                    if (diExclusiveDocumentItem != null && this.SearchEngine.ReIndexingExclusiveAuthorizationBook != null)
                    {
                        if (this.SearchEngine.BulkIndexing)
                        {
                            // Each cache lookup below assigns its out parameter, so any value
                            // found earlier is replaced whatever the cache returns. With a
                            // FOLDER_KEY column the folder's key is used, otherwise the
                            // document's.
                            if (this.ItemDataRow.Table.Columns.IndexOf("FOLDER_KEY") >= 0)
                            {
                                var sFolderKey = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["FOLDER_KEY"]);

                                // For Item2Doc type indexes, search.bulkindexitem2doc inner join clause 
                                // already has the ITEM_APPLIES_TO retrieved from the V_ARCHIVE_ITEMS view 
                                // from the field COALESCE(V_ARCHIVE_ITEMS.ITEM_APPLIES_TO, ITEM.ITEM_APPLIES_TO),
                                // hence in this case just use the FOLDER_KEY from this procedure by the DocumentItem
                                // and use the FOLDER's ITEM_APPLIES_TO from the cache.
                                this.SearchEngine.GetItemAppliesToFromCache(sFolderKey, out sItemAppliesToValue);
                            }
                            else
                            {
                                //This Cache will be set by the function GetItemAppliesToFromCache of external searchengine.
                                this.SearchEngine.GetItemAppliesToFromCache(diExclusiveDocumentItem.ItemKey, out sItemAppliesToValue);
                            }
                        }
                        else
                        {
                            IGaltaNiaFolder folderOfDocument = null;
                            if (diExclusiveDocumentItem != null)
                            {
                                folderOfDocument = diExclusiveDocumentItem.ExclusiveParentFolderItem;
                            }
                            // Outside bulk indexing the value changes only when the exclusive
                            // parent folder exists and its row has an ITEM_APPLIES_TO column.
                            if (folderOfDocument != null && folderOfDocument.ItemDataRow != null && folderOfDocument.ItemDataRow.Table.Columns.Contains("ITEM_APPLIES_TO"))
                            {
                                sItemAppliesToValue = DornenoGlobal.ConvertNullAndTrim(folderOfDocument.ItemDataRow["ITEM_APPLIES_TO"]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sItemAppliesToValue;
        }

        /// <summary>
        /// Adds memo data to the field collection
        /// </summary>
        private void AddMemoFieldToCollection()
        {
            try
            {
                // If the item is not null and the cached memo data is not preset fetch the memo from the database
                if (this.Item != null && m_sbCachedMemoText == null)
                {
                    // Id is lower case; the ITEM table lookup uses the upper-case key.
                    string sItemKey = this.Id.ToUpperInvariant();

                    //Get Memo (with special treatment for the Blob / Scan relation)
                    StringBuilder sbMemo = this.DornenoApp.Item.GetMemoTextWithItemNotes(this.DornenoApp.DataConn.GetBlobColumn("ITEM", "ITEM_KEY", sItemKey, "MEMO"), this.MaxMemoPartLength, sItemKey);

                    // Scan page memos are appended only when the blob's own memo is non-empty.
                    if (sbMemo.Length > 0)
                    {
                        //Cut memo to the maximum length in the config file
                        if (this.DornenoApp.Config.MaxLengthIndexedFiles > 0 && sbMemo.Length > this.DornenoApp.Config.MaxLengthIndexedFiles)
                        {
                            sbMemo.Remove(this.DornenoApp.Config.MaxLengthIndexedFiles, sbMemo.Length - this.DornenoApp.Config.MaxLengthIndexedFiles);
                        }

                        // If the item has scan pages, consider merging scanpage memos into this blob's memo,
                        // only if the current indexing isn't a bulk indexing.
                        if (m_disArrScanPages != null && !this.SearchEngine.BulkIndexing)
                        {
                            sbMemo.Append(" " + this.AddMemoFieldOfScanPagesToBlob());
                        }

                        //Add the memo field
                        this.AddFieldToCollection("memo", sbMemo.ToString(), true, App.FieldType.String);
                    }
                }
                else if (m_sbCachedMemoText != null && m_sbCachedMemoText.Length > 0)
                {
                    //Add the memo field
                    this.AddFieldToCollection("memo", m_sbCachedMemoText.ToString(), true, App.FieldType.String);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Append memo of the scan pages of this DataBlob item that are to be merged into the DataBlob item's Memo
        /// </summary>
        /// <returns></returns>
        private StringBuilder AddMemoFieldOfScanPagesToBlob()
        {
            StringBuilder sbMemo = new StringBuilder();
            try
            {
                // Each page's memo is read from the database and followed by a space, and empty
                // ones are skipped. An exception stops at that page and returns the text gathered
                // so far.
                foreach (var scanPage in m_disArrScanPages)
                {
                    StringBuilder sbScanPageMemo = new StringBuilder();

                    // Get Memo (with special treatment for the Blob / Scan relation)
                    sbScanPageMemo = this.DornenoApp.Item.GetMemoTextWithItemNotes(this.DornenoApp.DataConn.GetBlobColumn("ITEM", "ITEM_KEY", scanPage.ItemKey, "MEMO"), this.MaxMemoPartLength, scanPage.ItemKey);

                    if (sbScanPageMemo.Length > 0)
                    {
                        sbMemo.Append(sbScanPageMemo?.ToString() + " ");
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sbMemo;
        }

        /// <summary>
        /// Adds rights from DORNENO users and roles (based on the parent chain) to the field collection
        /// </summary>
        private void AddAuthorizationFieldsToCollection()
        {
            try
            {
                if (this.Item != null && this.SearchEngine != null)
                {
                    Dictionary<string, string[]> dAuthorizationValues = this.SearchEngine.GetContainerRights(this.Item);

                    // Update the read and noread containers with the handler's user name and user role from the custom field 6 and 3
                    if (this.Item is IGaltaNiaWFLinkInstance && dAuthorizationValues != null)
                    {
                        this.UpdateWFLinkInstanceHandlerRights(dAuthorizationValues);
                    }

                    if (dAuthorizationValues != null)
                    {
                        // Each key ending in "_R" adds an "authorizationkeys" field and each key
                        // ending in "_N" a "noauthorizationkeys" field. Other keys are ignored,
                        // and several matching keys give several fields with the same name.
                        foreach (string sContainerID in dAuthorizationValues.Keys)
                        {
                            if (sContainerID.EndsWith("_R"))
                            {
                                // _R
                                string[] saHasRights = dAuthorizationValues[sContainerID];

                                if (saHasRights != null)
                                {
                                    this.AddFieldToCollection("authorizationkeys", saHasRights, true, App.FieldType.String);
                                }
                            }
                            else if (sContainerID.EndsWith("_N"))
                            {
                                // _N
                                string[] saNoRights = dAuthorizationValues[sContainerID];

                                if (saNoRights != null)
                                {
                                    this.AddFieldToCollection("noauthorizationkeys", saNoRights, true, App.FieldType.String);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Adds the activity's handler, a user or the users of a role, to the read container and
        /// removes them from the no-read container. The dictionary is changed in place.
        /// </summary>
        private void UpdateWFLinkInstanceHandlerRights(Dictionary<string, string[]> dAuthorizationValues)
        {
            try
            {
                var sHandlerUser = string.Empty;
                var arrValues = new List<string>();
                var arrOldRightReadValues = new List<string>();
                var arrOldRightNoReadValues = new List<string>();
                var readContainerID = string.Empty;
                var noReadContainerID = string.Empty;
                var userRoleKey = string.Empty;

                // When several keys share a suffix, the last one enumerated is used. Both a read
                // and a no-read key are required, or nothing changes.
                foreach (var sContainerID in dAuthorizationValues.Keys)
                {
                    if (sContainerID.EndsWith("_R"))
                    {
                        readContainerID = sContainerID;
                    }
                    else if (sContainerID.EndsWith("_N"))
                    {
                        noReadContainerID = sContainerID;
                    }
                }

                if (!string.IsNullOrEmpty(readContainerID) && !string.IsNullOrEmpty(noReadContainerID))
                {
                    var sUser = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT6"]);       // Custom Field 6 - Handler User
                    // TEXT3 is used only when TEXT6 is empty.
                    sUser = !string.IsNullOrEmpty(sUser) ? sUser : DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT3"]); // Custom Field 3 - Handler Role

                    if (!string.IsNullOrEmpty(sUser))
                    {
                        // Check whether the handler is a user
                        sHandlerUser = this.DornenoApp.User.ItemKeyFromFullName(sUser);

                        // A full-name match as a user wins; otherwise the name is treated as a
                        // role.
                        if (string.IsNullOrEmpty(sHandlerUser))
                        {
                            // Get the User Role key
                            string cacheKey = "WFLinkInstanceRights_" + sUser;
                            // The cache is keyed by handler name. Any non-null cached value, an
                            // empty one included, skips the role lookup.
                            sHandlerUser = this.DornenoApp.Cache.ExpiringCache[cacheKey] as string;
                            if (sHandlerUser == null)
                            {
                                userRoleKey = DornenoUserRole.GetUserRoleKeyFromName(sUser, this.DornenoApp, true);
                                if (!string.IsNullOrEmpty(userRoleKey))
                                {
                                    // From the User Role key, get the User Key(s).
                                    // For a blind copy handler, empty string will be returned.
                                    sHandlerUser = this.DornenoApp.UserRole.GetUserKeysFromUserRole(userRoleKey);
                                }
                            }
                            this.DornenoApp.Cache.ExpiringCache[cacheKey] = DornenoGlobal.ConvertNullAndTrim(sHandlerUser);
                        }

                        if (!string.IsNullOrEmpty(sHandlerUser))
                        {
                            arrValues = sHandlerUser.ToLower().Split('|').ToList(); // Convert to lower case, as all the search values need to be in lowercase
                            
                            if (arrValues.Count > 0)
                            {
                                // Get the old rights inserted into solr
                                arrOldRightReadValues = dAuthorizationValues[readContainerID].ToList();
                                arrOldRightNoReadValues = dAuthorizationValues[noReadContainerID].ToList();                      

                                // Iterate through current values and move to NO_RIGHTS array if it already exists in HAS_RIGHTS array
                                foreach (var value in arrValues)
                                {
                                    // Handlers are added to the read list once and removed from
                                    // the no-read list. Example: read ["u1"], no-read ["u2"] and
                                    // handler "u2|u3" give read ["u1","u2","u3"] and no-read [].
                                    // List.Remove drops only the first occurrence of a value.
                                    if (!arrOldRightReadValues.Contains(value))
                                    {
                                        arrOldRightReadValues.Add(value);
                                    }

                                    if (arrOldRightNoReadValues.Contains(value))
                                    {
                                        arrOldRightNoReadValues.Remove(value);
                                    }
                                }

                                // Update the dictionary with the new values
                                dAuthorizationValues[readContainerID] = arrOldRightReadValues.ToArray();
                                dAuthorizationValues[noReadContainerID] = arrOldRightNoReadValues.ToArray();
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
        /// Adds the hierarchy path (based on the parents only) to the field collection
        /// </summary>
        private void AddHierarchyPathToCollection()
        {
            try
            {
                if (this.Item != null && this.SearchEngine != null && this.IsHiearchicalItem())
                {
                    string[] saHierarchyPath = this.SearchEngine.GetHierarchyPath(this.Item);

                    if (saHierarchyPath != null)
                    {
                        this.AddFieldToCollection("hierarchypathkeys", saHierarchyPath, true, App.FieldType.String);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Adds the hierarchy path (based on the parents only) to the field collection
        /// </summary>
        private void AddFolderHierarchyPathToCollection()
        {
            try
            {
                // Only exclusive documents get folder hierarchy keys, and IsExclusiveDocumentItem
                // may answer from the shared last-parent shortcut.
                if (this.Item != null && this.SearchEngine != null && this.Item is IGaltaNiaDocument && this.IsExclusiveDocumentItem())
                {
                    string[] saHierarchyPath = this.SearchEngine.GetFolderHierarchyPath(this.Item as IGaltaNiaDocument);

                    if (saHierarchyPath != null)
                    {
                        this.AddFieldToCollection("folderhierarchypathkeys", saHierarchyPath, true, App.FieldType.String);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Adds fields to the field collection that are related items
        /// </summary>
        private void AddRelatedItemFieldsToCollection()
        {
            try
            {
                //Default value for isrelated
                bool bIsRelated = true;

                //Not a related item if it is a principal item
                if (this.Item != null && this.Item.IsMainItemType)
                {
                    bIsRelated = false;
                }

                //Default value for field
                this.AddFieldToCollection("isrelated", bIsRelated, true, App.FieldType.Boolean);

                //Only principal items get the book name
                if (bIsRelated)
                {
                    // isrelated is always written, and a null Item counts as related. Related
                    // items get no book name.
                    return;
                }

                // Only main items with a parent key get a book name.
                string sParentKey = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["IT_PARENT_KEY"]);

                if (string.IsNullOrEmpty(sParentKey))
                {
                    return;
                }

                // Get the bookname from the cache if the reindexing for the bookname key is already in progress
                if (this.SearchEngine.BulkIndexing && this.SearchEngine.ReIndexingBook != null && this.SearchEngine.ReIndexingBook.ItemKey == sParentKey)
                {
                    // The book's name is its TEXT1 column.
                    this.AddFieldToCollection("bookname", DornenoGlobal.ConvertNullAndTrim(this.SearchEngine.ReIndexingBook.ItemDataRow["TEXT1"]), true, App.FieldType.String);
                }
                else
                {
                    // m_sBookName is set only on this path; AddNGramTextFieldsToCollection reads
                    // it later.
                    m_sBookName = this.DornenoApp.Item.BookName(sParentKey);

                    if (!string.IsNullOrEmpty(m_sBookName))
                    {
                        this.AddFieldToCollection("bookname", m_sBookName, true, App.FieldType.String);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Adds the fields required for the fulltext search over workflow activities
        /// The pendingitmecontainer key is used to determine the activities that the 
        /// user can view.
        /// </summary>
        private void AddPendingItemFieldsToCollection()
        {
            try
            {
                if (this.Item != null && this.Item is IGaltaNiaWFLinkInstance)
                {
                    IGaltaNiaWFLinkInstance diWorkflowLinkInstance = this.Item as IGaltaNiaWFLinkInstance;
                    LinkType linkInstanceType = diWorkflowLinkInstance.LinkInstanceType;
                    // Only Pending, NextStepPending and Ignored activities get these fields.
                    bool bPendingType = linkInstanceType == LinkType.Pending || linkInstanceType == LinkType.NextStepPending || linkInstanceType == LinkType.Ignored;

                    if (diWorkflowLinkInstance != null && bPendingType)
                    {
                        // The main item key comes from URL first. In bulk indexing it then comes
                        // from the MainItemKey column when the row has one, otherwise from the
                        // object's MainItemKey.
                        string sMainItemKey = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["URL"]);

                        if (string.IsNullOrEmpty(sMainItemKey))
                        {
                            if (this.SearchEngine.BulkIndexing && ItemDataRow.Table.Columns.Contains("MainItemKey"))
                            {
                                sMainItemKey = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["MainItemKey"]);
                            }
                            else
                            { 
                                sMainItemKey = diWorkflowLinkInstance.MainItemKey;
                            }
                        }

                        this.AddFieldToCollection("mainitemkey", sMainItemKey, true, App.FieldType.String);

                        // For reindexing purpose (bulk indexing), the pendingItemRelation is not required to
                        // be queried from database over and over for each item, rather it collects the item
                        // relation from the central cache.
                        if (this.SearchEngine.BulkIndexing && this.SearchEngine.CachedWorkflowItemParentKeys != null)
                        {
                            List<Dictionary<string, string>> lstParentItemAndRelation;
                            
                            if (this.SearchEngine.CachedWorkflowItemParentKeys.TryGetValue(this.Item.ItemKey, out lstParentItemAndRelation) && lstParentItemAndRelation != null && lstParentItemAndRelation.Count > 0)
                            {
                                List<string> lstPendingItemParentKeys = new List<string>();

                                foreach (var parentAndRelationTypes in lstParentItemAndRelation)
                                {
                                    lstPendingItemParentKeys.Add(parentAndRelationTypes["parentKey"].ToLower());
                                    // For workflow link instance type 26 and 27 - Indexing normal sequencing without WFASSIGNUSERITEM.SEQUENCE = 0
                                    if (parentAndRelationTypes.ContainsKey("sequence") && !string.IsNullOrEmpty(parentAndRelationTypes["sequence"]))
                                    {
                                        // The sequence of the last relation that carries one wins.
                                        // A sequence of 0 is never written, because the number
                                        // overload skips zero.
                                        m_iPendingItemSequence = DornenoGlobal.ConvertNullToInt32(parentAndRelationTypes["sequence"]);
                                    }
                                }

                                if (this.DornenoApp.Config.LogActivitiesIndexRequests)
                                {
                                    Trace.TraceInformation($"Function name : AddPendingItemFieldsToCollection() -> clsSearchDocument.cs . Added or Updated 'pendingitemcontainerkey' field in the index for the workflow link instance with ItemKey : {this.Item.ItemKey}, PendingItemContainerKeys : {string.Join(", ", lstPendingItemParentKeys)}");
                                }

                                AddFieldToCollection("pendingitemcontainerkey", lstPendingItemParentKeys.ToArray(), true, App.FieldType.String);
                                AddFieldToCollection("sequence", m_iPendingItemSequence, true, App.FieldType.Number);
                            }

                            // Bulk indexing and LINKINSTANCE record is Pending type
                            // Book DORNENO.ITEM.ITEM_KEY = LINKINSTANCE.ParentKey
                            if (this.SearchEngine.ReIndexingBook != null)
                            {
                                // In the bulk path the book fields come from the book being
                                // reindexed rather than from the main item.
                                AddFieldToCollection("mainitembookkey", this.SearchEngine.ReIndexingBook.ItemKey, true, App.FieldType.String);
                                AddFieldToCollection("mainitembooktype", this.SearchEngine.ReIndexingBook.ItemType2, true, App.FieldType.String);
                            }
                        }
                        else
                        {
                            DataSet dsPendingItemRelation = diWorkflowLinkInstance.PendingItemRelation;
                            // The helper returns an array even when no rows qualify, and an empty
                            // one adds no field.
                            string[] sPendingItemParentKeys = this.GetPendingItemsRelationParents(dsPendingItemRelation);

                            if (sPendingItemParentKeys != null)
                            {
                                if (this.DornenoApp.Config.LogActivitiesIndexRequests)
                                {
                                    Trace.TraceInformation($"Function name : AddPendingItemFieldsToCollection() -> clsSearchDocument.cs . Added or Updated 'pendingitemcontainerkey' field in the index for the workflow link instance with ItemKey : {this.Item.ItemKey}, PendingItemContainerKeys : {string.Join(", ", sPendingItemParentKeys)}");
                                }

                                AddFieldToCollection("pendingitemcontainerkey", sPendingItemParentKeys, true, App.FieldType.String);
                                AddFieldToCollection("sequence", m_iPendingItemSequence, true, App.FieldType.Number);
                            }

                            IGaltaNia diMainItem = diWorkflowLinkInstance.MainItem;

                            if (diMainItem != null && diMainItem.ItemDataRow != null)
                            {
                                // mainitembookkey is the main item's ParentItem. These fields are
                                // added only when the main item and its row load.
                                AddFieldToCollection("mainitembookkey", diMainItem.ParentItem, true, App.FieldType.String);
                                AddFieldToCollection("mainitembooktype", diMainItem.ItemType, true, App.FieldType.String);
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
        /// Add fields required for personal document search
        /// </summary>
        private void AddPersonalDocumentFieldsToCollection()
        {
            try
            {
                // "__null__" is written for every loaded item that is not under a PERSONAL_ or
                // EMAIL_ container.
                string sAuthorizationKey = "__null__";
                string sCurrentUserKey = this.SearchEngine.DornenoApp.User.UserItemKey;

                if (this.Item != null)
                {
                    string sParentKey = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["IT_PARENT_KEY"]).ToUpper();
                    string sContainerKey = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEMPROFILE_KEY2"]);

                    // In the case of a 'Collection of Documents' item type (LINKINSTANCE), go one level deeper and 
                    // get the parent key from the first item's ITEMPROFILE_KEY2 value.
                    // Mostly all the child items of a personal collection needs to be filtered in the personal view,
                    // hence no need to check every child item for filter. Instead of this, just go for the collection's
                    // first item's parentkey or itemprofilekey2.
                    if (!string.IsNullOrEmpty(sContainerKey))
                    {
                        // A PERSONAL_ or EMAIL_ ITEMPROFILE_KEY2 overrides the parent key. This
                        // prefix check is case-sensitive on the raw value, while the parent key
                        // was upper-cased.
                        if (sContainerKey.StartsWith("PERSONAL_") || sContainerKey.StartsWith("EMAIL_"))
                        {
                            sParentKey = sContainerKey;
                        }
                    }

                    if (!string.IsNullOrEmpty(sParentKey) && sParentKey.StartsWith("PERSONAL_"))
                    {
                        // The current user's key comes first; the creator is resolved only when
                        // there is no current user key. If that lookup also yields nothing, no
                        // field is written.
                        sAuthorizationKey = sCurrentUserKey;

                        if (string.IsNullOrEmpty(sAuthorizationKey))
                        {
                            // Get the DOCUMENT's ITEM_CREATED_BY value and resolve the value into a USER.ITEM_KEY value
                            string sItemCreatedBy = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEM_CREATED_BY"]);

                            // If it is seeding, try to find from the USER table cache
                            DornenoUser.FindUserByName(this.SearchEngine.DornenoApp, sItemCreatedBy, out sAuthorizationKey);
                        }
                    }
                    else if (!string.IsNullOrEmpty(sParentKey) && sParentKey.StartsWith("EMAIL_"))
                    {
                        // As above, the email owner is looked up only when there is no current
                        // user key.
                        sAuthorizationKey = sCurrentUserKey;

                        //Seeding
                        if (string.IsNullOrEmpty(sAuthorizationKey))
                        {
                            sAuthorizationKey = this.FindUserKeyFromEmailAddress(sParentKey);
                        }
                    }

                    //Add the data
                    if (!string.IsNullOrEmpty(sAuthorizationKey))
                    {
                        AddFieldToCollection("personaldocumentauthorizationkey", sAuthorizationKey.Trim().ToLower(), true, App.FieldType.String);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Search a user key from email address
        /// </summary>
        /// <param name="sEmailContainerKey"></param>
        /// <returns></returns>
        private string FindUserKeyFromEmailAddress(string sEmailContainerKey)
        {
            string sUserKey = string.Empty;

            try
            {
                string sCacheKey = sEmailContainerKey;
                // The in-memory cache is keyed by the container key itself. Only non-empty results
                // are stored, so an unresolved container is queried again on every call.
                sUserKey = DornenoGlobal.ConvertNullAndTrim(this.DornenoApp.Cache.InMemoryCache[sCacheKey]);

                // if it is empty, search DB and update the cache
                if (string.IsNullOrEmpty(sUserKey))
                {
                    // The key is passed through SqlEncode. Only USREMAIL relations from a USRINFO
                    // parent with ITEMREL_DELETED null count, and the first PARENT_KEY returned is
                    // used.
                    string sSql = "SELECT PARENT_KEY FROM ITEMREL WHERE CHILD_KEY=" + DornenoApp.DataConn.SqlEncode(sEmailContainerKey) + " AND ITEMREL_DELETED IS NULL AND PARENT_TYPE = 'USRINFO' AND RELTYPE_KEY = 'USREMAIL'";
                    sUserKey = DornenoApp.DataConn.SqlFirstString(sSql, Constants.EMAIL_CONTAINER_CACHE_DURATION_INDEX);

                    if (!string.IsNullOrEmpty(sUserKey))
                    {
                        this.DornenoApp.Cache.InMemoryCache.Add(sCacheKey, sUserKey);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sUserKey;
        }

        /// <summary>
        /// Adds the fields that have to be tokenized in n-grams, this is done according to an array that determines the fields and their combinations
        /// that have to be tokenized
        /// </summary>
        private void AddEdgeNGramSuggestionFieldsToCollection()
        {
            try
            {
                //Add text fields to tokenize
                foreach (var item in this.SearchEngine.EdgeNGramTokenizerFieldList)
                {
                    //Get the data in the field
                    string sFieldName = item.Key;
                    string sIndexFieldName = item.Value;

                    if (string.IsNullOrEmpty(sFieldName)) continue;

                    // Each key must be a column of ItemDataRow; one that is not throws, and the
                    // catch ends the loop. The value goes to the index field named by the entry's
                    // value.
                    this.AddFieldToCollection(sIndexFieldName, DornenoGlobal.ConvertNullAndTrim(ItemDataRow[sFieldName]), true, App.ItemFieldType(sFieldName));
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Adds the fields that have to be tokenized in n-grams, this is done according to an array that determines the fields and their combinations
        /// that have to be tokenized
        /// </summary>
        private void AddNGramTextFieldsToCollection()
        {
            try
            {
                //Add text fields to tokenize
                foreach (var item in this.SearchEngine.NGramTokenizerFieldList)
                {
                    //Get the data in the field
                    string sFieldName = item.Key;
                    string sIndexFieldName = item.Value;

                    // Special case for bookname, contains freetext and needs the same treatment as the memo field
                    // For fuzzy search capabilities
                    if (!string.IsNullOrEmpty(sFieldName) && string.Compare(sFieldName, "bookname", true) == 0)
                    {
                        this.AddFieldToCollection(sIndexFieldName, m_sBookName, true, App.FieldType.String);
                        continue;
                    }

                    if (!string.IsNullOrEmpty(sFieldName))
                    {
                        // Every other key must be a column of ItemDataRow; one that is not throws
                        // and ends the loop for all later entries. The type comes from the source
                        // column, and the value goes to the index field named by the entry's
                        // value.
                        this.AddFieldToCollection(sIndexFieldName, DornenoGlobal.ConvertNullAndTrim(ItemDataRow[sFieldName]), true, App.ItemFieldType(sFieldName));
                        continue;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        private string[] GetPendingItemsRelationParents(DataSet dsPendingItemRelation)
        {
            // Tables[0] is read outside the try, so a dataset without tables throws to the caller.
            var pendingItemParents = new List<string>(dsPendingItemRelation.Tables[0].Rows.Count);

            try
            {
                foreach (DataRow row in dsPendingItemRelation.Tables[0].Rows)
                {
                    string sParentKey = DornenoGlobal.ConvertNullAndTrim(row["PARENT_KEY"]);
                    string sRelTypeKey = DornenoGlobal.ConvertNullAndTrim(row["RELTYPE_KEY"]);

                    if (!string.IsNullOrEmpty(sParentKey))
                    {
                        // For workflow link instance type 26 and 27 - Indexing normal sequencing without WFASSIGNUSERITEM.SEQUENCE = 0
                        if (!string.IsNullOrEmpty(sRelTypeKey) && string.Compare(sRelTypeKey, "WFASSIGNUSERITEM") != 0)
                        {
                            // Only relations other than WFASSIGNUSERITEM set the sequence, and the
                            // last such row wins. When no row qualifies, m_iPendingItemSequence
                            // keeps its previous value.
                            m_iPendingItemSequence = DornenoGlobal.ConvertNullToInt32(row["SEQUENCE"]);
                        }

                        // Keys are stored in lower case, and rows with an empty PARENT_KEY are
                        // dropped.
                        pendingItemParents.Add(sParentKey.ToLower());
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return pendingItemParents.ToArray();
        }

        /// <summary>
        /// Add the child items for a given main item (only a subset of item types is supported)
        /// </summary>
        /// <param name="diMainItem"></param>
        internal void ProcessChildItems(IGaltaNia diMainItem)
        {
            try
            {
                //Only for separate runs of documents (no bulk indexing)
                if (!this.SearchEngine.BulkIndexing && diMainItem != null)
                {
                    // One IndexItemObject is reused for every queued child. Its key, type,
                    // inherited values and child flag are set before each AddOrUpdateItem call.
                    IndexItemObject iio = new IndexItemObject();

                    Dictionary<string, object> dInheritedItemValues = new Dictionary<string, object>();

                    //Pick up attributes to inherit on a field base
                    foreach (var attribute in FIELDSTOINHERIT.Split('|'))
                    {
                        // Only ITEM_APPLIES_TO and ARCHIVED are passed down, each only when the
                        // main item's row has that column.
                        if (diMainItem.ItemDataRow.Table.Columns.Contains(attribute))
                        {
                            dInheritedItemValues.Add(attribute, diMainItem.ItemDataRow[attribute]);
                        }
                    }

                    //Prepare index item with inherited values
                    iio.InheritedItemValues = dInheritedItemValues;

                    //Children for specific item types, for the BLOB there is a scan
                    if (this.DornenoApp.FileMainItemTypes.IndexOf("|" + diMainItem.ItemType + "|") >= 0)
                    {
                        // The main item type must appear as "|TYPE|" in the pipe-delimited
                        // FileMainItemTypes list. Dependent blobs are queued with
                        // IndexChildRecords true, unlike scans and link instances.
                        string[] saRelItemKeys = diMainItem.GetRelItemKeys(ITEMTYPE.BLOB, true, GaltaNia.GaltaNia.ItemRelIncludeRecords.Dependent);

                        if (saRelItemKeys != null && saRelItemKeys.Length > 0)
                        {
                            foreach (var sItemKey in saRelItemKeys)
                            {
                                iio.ItemKey = sItemKey;

                                iio.ItemType = ITEMTYPE.BLOB;
                                iio.InheritedItemValues = dInheritedItemValues;
                                iio.IndexChildRecords = true;

                                this.SearchEngine.AddOrUpdateItem(iio);
                            }
                        }
                    }

                    // Scan pages are queued only for a blob flagged IsScan.
                    if (diMainItem is IGaltaNiaBlob && (diMainItem as IGaltaNiaBlob).IsScan)
                    {
                        foreach (var sItemKey in diMainItem.GetRelItemKeys(ITEMTYPE.SCAN, true, GaltaNia.GaltaNia.ItemRelIncludeRecords.Dependent))
                        {
                            iio.ItemKey = sItemKey;

                            iio.ItemType = ITEMTYPE.SCAN;
                            iio.InheritedItemValues = dInheritedItemValues;
                            iio.IndexChildRecords = false;

                            this.SearchEngine.AddOrUpdateItem(iio);
                        }
                    }

                    if (diMainItem.IsWorkflowMainItemType)
                    {
                        // Every searchable link instance of a workflow main item is queued.
                        DataTable dtLINKINSTANCE = this.DornenoApp.WorkFlow.GetSearchableWorkflowLinkInstances(diMainItem.ItemKey);

                        if (dtLINKINSTANCE != null && dtLINKINSTANCE.Rows.Count > 0)
                        {
                            foreach (DataRow drLinkInstance in dtLINKINSTANCE.Rows)
                            {
                                iio.ItemKey = DornenoGlobal.ConvertNullAndTrim(drLinkInstance["ITEM_KEY"]);

                                iio.ItemType = ITEMTYPE.WORKFLOWLINKINSTANCE;
                                iio.IndexChildRecords = false;
                                iio.InheritedItemValues = dInheritedItemValues;

                                this.SearchEngine.AddOrUpdateItem(iio);
                            }
                        }
                    }

                    if (diMainItem is IGaltaNiaFolder)
                    {
                        // Only documents related by FOLDERDOC1 and flagged exclusive are queued.
                        // Each is loaded as DOCUMENT whatever its stored type, and a failure on
                        // one document does not stop the others.
                        string[] saRelItemKeys = diMainItem.GetRelItemKeys(Enums.ITEMTYPE.DOCUMENT, Constants.RELATIONSHIPTYPE.FOLDERDOC1, true);

                        if (saRelItemKeys != null)
                        {
                            foreach (var sItemKey in saRelItemKeys)
                            {
                                try
                                {
                                    // Collection may contain different document types, hence explicitly
                                    // DOCUMENT type is passed, instead of taking from the collection itself.
                                    var diDocumentItem = (IGaltaNiaDocument)GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sItemKey, this.DornenoApp, ITEMTYPE.DOCUMENT);

                                    if (diDocumentItem != null && diDocumentItem.IsExclusiveDocumentItem)
                                    {
                                        iio.ItemKey = sItemKey;

                                        iio.ItemType = ITEMTYPE.DOCUMENT;
                                        iio.IndexChildRecords = true;
                                        iio.InheritedItemValues = dInheritedItemValues;

                                        this.SearchEngine.AddOrUpdateItem(iio);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Trace.Write(ex);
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
    }
}

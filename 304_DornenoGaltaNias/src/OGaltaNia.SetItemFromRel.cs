namespace Dorneno.GaltaNias
{
    using System;
    using System.Data;
    using System.Text;
    using System.Linq;
    using System.Diagnostics;
    using System.Collections.Specialized;

    using Dorneno.DornenoApp;
    using Dorneno.DornenoApp.Db;
    using Dorneno.EvdaBex;
    using Dorneno.GaltaNia;
    using Dorneno.EvdaBex.PerformanceCounters;

    /// <summary>
    /// Default GaltaNia class
    /// </summary>
    public partial class OGaltaNia : IGaltaNia
    {
        /// <summary>Sets the item collection of this item, either from itself or via a relationship</summary>
        /// <param name="sRelItemType">Type of the item(s) that need to be loaded.</param>
        /// <param name="sItemRelType">Type of the relationship that needs to be followed. If left blank, the items directly under this item are loaded.</param>
        /// <param name="iStartRecord">the first record (beginning at 0) to return</param>
        /// <param name="iMaxRecords">the number of records to return.</param>
        /// <remarks>Use Item.Count and the indexer to retrieve the items that have been loaded</remarks>
        public virtual void SetItemFromRel(string sRelItemType, string sItemRelType, bool bRelItemIsChild, int iStartRecord, int iMaxRecords, GaltaNia.ItemIncludeDeletedRecords idrIncludeDeleted, string sTableAlias)
        {
            // The builder is reused by both branches and, in the search-engine branches, is
            // replaced by a query generated from the engine's result.
            StringBuilder sql = new StringBuilder();
            string sSelectCountSql;
            DornenoStringList sFieldList = new DornenoStringList(false, true, ',');
            string sOrder;
            // Several branches assign an index only while this is still None, so the first branch
            // that picks an index wins; the address-contact lookup, the AB root clear-filters case
            // and the special item-key filter override it unconditionally.
            Index iIndex = Index.None;
            string sIndexHint = string.Empty;
            bool bAllBookKeysFilter = false;
            // True when the book-optimise properties are set and a non-special item-key filter
            // exists. The query is then extended with a UNION over ITEM rows matched by that key
            // filter, and the normal ORDER BY is left out.
            bool bIsNeedToExecuteUnion = false;
            bool bCorrectOrder = false;
            // Set only by the AB root clear-filters case; it forces the count query to be stored
            // at the end even for item types that are not main item types.
            bool bSetFirstTableKeyNotifierCounterFilter = false;
            // With DISTINCT, an ORDER BY column must appear in the select list, so the ITEM_KEY
            // tie-break is left out of the sort and ITEMREL keys are not added to the fields.
            bool bDistinctFields = FieldList.StartsWith("DISTINCT ");
            // A non-empty value adds book-handler and print-menu conditions for USERMENU and also
            // makes the count query be stored at the end.
            string bookKeyToFilterOn = DornenoGlobal.ConvertNullAndTrim(DisplayContext["RelatedBookKeyToFilter"]);

            // Start of the timing that is submitted to the performance counters only for SUB
            // queries on main item types.
            var beforeSetItemFromRelExecuteTime = DateTime.Now;

            bool bIsRootItemContainer = false;

            IDornenoDataConn dataConn = GetDataConn();
            // Starts as the caller's alias and is cleared or replaced wherever an index hint must
            // not be tied to an alias; the final value is used for both the query hint and the
            // stored count query.
            string sCountTableAlias = sTableAlias;

            // Non-null means an auto-complete request; the field name is also passed on to the
            // external search engine's filter fields.
            string autoCompleteField = DisplayContext["AutoComplete"] as string;
            if (autoCompleteField != null)
            {
                // For auto complete we always reset the index and limit the number of results
                iStartRecord = 0;
                // For example, a caller asking for records 40 to 59 gets records 0 up to the
                // configured auto-complete limit instead.
                iMaxRecords = Application.Config.SearchMaxAutoCompleteResults;
            }

            // The data set is reset before the CATCHWORD early return, so even that path starts
            // from an empty data set. The child type stored here is used again by
            // AddFieldsToSqlFieldList.
            ResetDataSet();
            m_sChildType = sRelItemType;
            m_sRelType = sItemRelType;

            // CATCHWORD
            if (String.Compare(sRelItemType, "CATCHWORD") == 0)
            {
                // Returns before any count query or performance counter is set; the comparison is
                // ordinal, so only upper-case "CATCHWORD" matches.
                SetCatchwordFromRel(sRelItemType, sItemRelType, idrIncludeDeleted);
                return;
            }

            bool bSelectWindow = DornenoGlobal.ConvertNullToBool(DisplayContext["SelectWindow"]);
            // True when this is not a select window, a ParentKey is in the display context and the
            // relationship type equals the item type plus "WF", ignoring case; for example item
            // type CASE with relationship "casewf". The SUPER branch then matches both the WF and
            // ARCHIVEWF relationship types and keeps archive links even when deleted.
            bool bSelectWindowWF = !bSelectWindow && String.Compare(ItemType + "WF", sItemRelType, true) == 0 && DisplayContext["ParentKey"] != null;

            // if we have to get Itemtype from ItemRel
            if (sItemRelType.Length == 0 && "|WORKFLOWLINKINSTANCE|ACTIVITY|".IndexOf("|" + sRelItemType + "|") >= 0)
                sItemRelType = GetRelTypeInfo(ItemKey, sRelItemType).RelTypeKey;
            // The "|X|" pattern in the statement above makes membership tests exact, so "ACT" does
            // not match "|ACTIVITY|". Keys starting with AB_WK or AB_NOTIF always resolve the
            // relationship type through GetRelTypeInfo, replacing any type the caller passed.
            if (ItemKey.StartsWith("AB_WK") || ItemKey.StartsWith("AB_NOTIF"))
                sItemRelType = GetRelTypeInfo(ItemKey, sRelItemType).RelTypeKey;

            // The TEXT2 filter limits the personal report book to rows whose TEXT2 equals the
            // current user name.
            if (string.Compare(ItemKey, "RPTPERSONAL") == 0)
                Filter.AddFilter("TEXT2", Application.User.UserName);				// Only show reports for this user

            // This pair is turned into a SUB query by clearing the relationship type, after adding
            // a BOL1 IS NULL filter.
            if (String.Compare(sItemRelType, "WFCONTAINER", true) == 0 && String.Compare(sRelItemType, "WORKFLOW", true) == 0)
            {
                Filter.AddFilter("BOL1", "IS NULL");				// These items shouldn't show up in synchronisation list
                sItemRelType = string.Empty;
            }

            // The search request is filled for both branches, but it is only sent to the engine in
            // the search-engine branches; paging and order are copied into it just before
            // LimitResultsBySql runs.
            Dorneno.Search.Entities.BookSearchRequest bookSearchRequest = new Dorneno.Search.Entities.BookSearchRequest();
            bookSearchRequest.ThrowErrorOnTimeOut = m_App.Config.ThrowErrorOnTimeOut;

            // True only when this object is a container and the requested item type is one of the
            // pipe-delimited root item types; it gates the external search engine in the SUB
            // branch.
            bIsRootItemContainer = this is IGaltaNiaContainer && m_App.Item.RootItemTypes.IndexOf("|" + sRelItemType + "|") >= 0;

            // SUB
            if (sItemRelType.Length == 0)
            {
                // Only the profile-based field branch can set this; in the keys-only, all-fields
                // and FieldList cases the alias is dropped from FROM and cleared, so later
                // fragments use bare column names.
                bool bAddTableAlias = false;

                if (m_bKeysOnly)
                {
                    // If we just want the keys, only return its key (and deleted flag, as the BrowseActive only checks that)
                    sFieldList.AddRange("ITEM_KEY, ITEMTYPE_KEY2, STRING_KEY");
                    // With IncludeOnlyExisting the WHERE clause already excludes deleted rows, so
                    // the flag column is only fetched when deleted rows can be returned.
                    if (idrIncludeDeleted != GaltaNia.ItemIncludeDeletedRecords.IncludeOnlyExisting)
                        sFieldList.AddStringToList("ITEM_DELETED");

                    if (string.Compare(sRelItemType, "CONTAINER") == 0)
                        sFieldList.AddStringToList("ITEMPROFILE_KEY2");
                }
                else if (m_bAllFields)
                    sFieldList.AddRange(m_App.Item.ItemFields);
                else if (FieldList.Length > 0)
                    sFieldList.AddRange(FieldList);
                else
                {
                    // show, properties of an address, including the folders the contact is part of
                    if (IsAddressContactLookup())
                        sTableAlias = "I";

                    // The address-contact lookup forces alias "I" so ITEM can be told apart from
                    // the joined ITEM A and ITEMREL R, yet its profile fields are still added
                    // without that alias, because false is passed below.
                    bAddTableAlias = sTableAlias.Length > 0;
                    DornenoProfile.ProfileType itemProfileType = DornenoProfile.ProfileType.None;
                    if (this as IGaltaNiaContainer != null && (this as IGaltaNiaContainer).IsHierarchicalBook)
                        itemProfileType = DornenoProfile.ProfileType.Item;

                    AddFieldsToSqlFieldList(sFieldList, itemProfileType, sTableAlias, m_sChildType, (IsAddressContactLookup() ? false : bAddTableAlias));

                    // show address lookup should be able to reference the address key
                    if(IsAddressContactLookup())
                        sFieldList.AddStringToList("A.ITEM_KEY AS PARENT_KEY");

                    if (String.Compare(ItemKey,"HTMLMAILTEMPLATEMENU", false) == 0 )
                        sFieldList.AddStringToList("TEXT1");
                }

                // Either book-optimise property enables the union over the item-key filter; the
                // same test repeats further down and guards adding IT_PARENT_KEY.
                if ((BookProperties & Dorneno.DornenoApp.App.BookProperty.BookOptimizeSortFilter) == Dorneno.DornenoApp.App.BookProperty.BookOptimizeSortFilter || 
                    (BookProperties & Dorneno.DornenoApp.App.BookProperty.BookOptimizeFilterOnly) == Dorneno.DornenoApp.App.BookProperty.BookOptimizeFilterOnly
                    )
                    bAllBookKeysFilter = true;

                // A special item-key filter is appended to the WHERE clause instead of forming a
                // UNION, so it is excluded here.
                bIsNeedToExecuteUnion = bAllBookKeysFilter && Filter.ItemKeyFilterSQL.Length > 0 && !Filter.IsSpecialItemKeyFilter;

                // Makes sure IT_SEQUENCE is in the selected fields, which the union SELECT below
                // reuses through sFields.
                if (bIsNeedToExecuteUnion && !sFieldList.Contains("IT_SEQUENCE"))
                    sFieldList.AddStringToList("IT_SEQUENCE");

                // sFields is the exact text placed after SELECT. The count query later swaps this
                // same text for COUNT(*), so anything appended to sFieldList after this point does
                // not reach the query.
                string sFields = sFieldList.ToString();

                if ((BookProperties & Dorneno.DornenoApp.App.BookProperty.BookOptimizeSortFilter) == Dorneno.DornenoApp.App.BookProperty.BookOptimizeSortFilter ||
                    (BookProperties & Dorneno.DornenoApp.App.BookProperty.BookOptimizeFilterOnly) == Dorneno.DornenoApp.App.BookProperty.BookOptimizeFilterOnly
                    )
                {
                    if (Filter.HasFilter())
                        sFieldList.AddStringToList((sTableAlias + ((sTableAlias.Length > 0 && ! sTableAlias.EndsWith(".")) ?  "." : String.Empty))  + "IT_PARENT_KEY" );
                }

                sql.Append("SELECT ");
                sql.Append(sFields);
                sql.Append(" FROM ITEM");

                // The alias follows FROM ITEM only when fields were built with it; otherwise it is
                // cleared so the column names appended later stay unqualified.
                if (sTableAlias.Length > 0 && bAddTableAlias)
                {
                    sql.Append(" ");
                    sql.Append(sTableAlias);
                }
                else
                {
                    sTableAlias = string.Empty;
                }

                // The lookup becomes a three-table join of contacts, addresses and their
                // relationships; the character filter is switched off because its index choice
                // would be overridden anyway.
                if (IsAddressContactLookup())
                {
                    Filter.JoinTables = "ITEM A, ITEMREL R ";
                    IncludeCharFilter = false;
                }

                bool bIsCharFiltered = false;
                // AddCharFilterCondition may set iIndex through its ref argument, and its result
                // decides below whether char-filtered address and contact books keep a single
                // parent key.
                if (IncludeCharFilter && m_App.Item.IsCharFiltered(this))
                {
                    // Profile supports CHAR
                    bIsCharFiltered = Filter.AddCharFilterCondition(ref iIndex, sTableAlias);
                }

                // Extra tables are added as a comma join, so their join conditions must come from
                // the filter's own SQL.
                if (Filter.JoinTables.Length > 0)
                {
                    sql.Append(", ");
                    sql.Append(Filter.JoinTables);
                }

                string sParentKey = string.Empty;

                // A trailing dot lets the alias prefix column names directly, so "I" becomes "I."
                // and "I." stays as it is.
                if (bAddTableAlias && !sTableAlias.EndsWith("."))
                    sTableAlias += ".";

                // When multi-contact books are not allowed, the undefined-contact book selects
                // every CONTACT row by item type alone, with no parent-key clause.
                if (String.Compare(sRelItemType, "CONTACT") == 0 && String.Compare(ItemKey, "CONFILEUNDEF") == 0 && m_App.Config.AllowMultiConBook == false)
                {
                    sql.Append(" WHERE ");
                    sql.Append(sTableAlias);
                    sql.Append("ITEMTYPE_KEY=");
                    sql.Append(m_App.DataConn.SqlEncode(sRelItemType));
                    if (iIndex == Index.None)
                        iIndex = Index.NoItProp2 | Index.ItemType2;
                    bookSearchRequest.BookKey = ItemKey;
                }
                else
                {
                    // With a special item-key filter no parent-key clause is built, sParentKey
                    // stays empty, and the WHERE clause starts directly with the item type.
                    if (!Filter.IsSpecialItemKeyFilter)
                    {
                        // Starts as the single encoded book key; the branches below may replace it
                        // with a comma-separated list of hierarchical, exclusive or address-lookup
                        // book keys.
                        string sParentKeys = m_App.DataConn.SqlEncode(ItemKey);
                        bookSearchRequest.BookKey = ItemKey;

                        // Char-filtered ADDRESS and CONTACT books skip the hierarchy expansion and
                        // keep the single book key.
                        if (!bIsCharFiltered || "|ADDRESS|CONTACT|".IndexOf("|" + this.ItemType2 + "|") < 0)
                        {
                            string sExclusiveDocumentSubBookName = DornenoGlobal.ConvertNullAndTrim(DisplayContext["ExclusiveDocumentSubBookName"]);
                            if (string.IsNullOrEmpty(sExclusiveDocumentSubBookName))
                            {
                                string selectedHierarchicalSubBooKKeys = DornenoGlobal.ConvertNullAndTrim(DisplayContext["SelectedHierarchicalSubBookKeys"]);

                                // CONNECTSEARCH: Filter directly on the smartfolders (ItemKey and subbook keys) 
                                // instead of filtering on IT_PARENT_KEY since documents from filed under subbooks 
                                // should be in the results

                                if (bIsRootItemContainer && Filter.UseExternalSearchEngine && CheckConnectSearch(null))
                                {
                                    // On the search-engine path the parent keys stay at the single
                                    // book key; the request instead carries a hierarchy-path flag
                                    // and either the selected exclusive item key or the selected
                                    // sub-book keys, with the exclusive key taking priority.
                                    bookSearchRequest.SearchInHierarchyPath =
                                        (this as IGaltaNiaContainer) != null && (this as IGaltaNiaContainer).IsHierarchicalBook;
                                    string selectedExclusiveItemKey = DornenoGlobal.ConvertNullAndTrim(DisplayContext["SelectedExclusiveItemKey"]);
                                    if (!string.IsNullOrEmpty(selectedExclusiveItemKey))
                                    {
                                        bookSearchRequest.FolderHierarchyPathKey = selectedExclusiveItemKey;
                                    }
                                    else if (!string.IsNullOrEmpty(selectedHierarchicalSubBooKKeys))
                                    {
                                        bookSearchRequest.BookKey = selectedHierarchicalSubBooKKeys;
                                    }
                                }
                                else
                                {
                                    // Without the engine, the hierarchy's book keys become the
                                    // parent keys, and a selected set of sub-books first narrows
                                    // them through FilterHierarchicalSubBookKeysOnRights; an empty
                                    // result keeps the single book key.
                                    string hierarchicalBookKeys = GetHierarchicalBookKeys("R");
                                    if (!string.IsNullOrEmpty(selectedHierarchicalSubBooKKeys) && hierarchicalBookKeys.Length > 0)
                                    {
                                        hierarchicalBookKeys = FilterHierarchicalSubBookKeysOnRights(selectedHierarchicalSubBooKKeys, hierarchicalBookKeys);
                                    }

                                    if (hierarchicalBookKeys.Length > 0)
                                        sParentKeys = hierarchicalBookKeys;
                                }
                            }
                            else
                            {
                                // An exclusive document sub-book gets its parent keys from
                                // GetExclusiveHierarchicalSubBookKeys, which also receives the
                                // search request.
                                sParentKeys = GetExclusiveHierarchicalSubBookKeys(sExclusiveDocumentSubBookName, 
                                    DornenoGlobal.ConvertNullAndTrim(DisplayContext["SelectedExclusiveItemKey"]), bookSearchRequest);
                            }
                        }

                        // With an active filter, the address-contact lookup replaces any parent
                        // keys found above with its own book key list.
                        if (IsAddressContactLookup() && Filter.HasFilter())
                            sParentKeys = GetBookKeysForAddressContactLookup();

                        // A comma after the first character marks a key list. The list is split
                        // and handed to GetFilterQueryFromKeyBatch with a batch size of 1000 on
                        // Oracle and Int32.MaxValue otherwise, so only Oracle gets multiple IN
                        // batches.
                        if (sParentKeys.IndexOf(',') > 0)
                        {
                            // Oracle has a clause limitation in the amount of parameters passed to IN operator:
                            // "ORA-01795: maximum number of expressions in a list is 1000" 
                            int limitation = (m_App.DataConn.DbType == DbProvider.Oracle ? 1000 : Int32.MaxValue);

                            var filterList = new StringCollection();
                            foreach (string item in sParentKeys.Split(','))
                                filterList.Add(item);

                            // In the address lookup the parent key is taken from the address table
                            // A, not from the contact table I.
                            sParentKey = " " + (IsAddressContactLookup() ? "A.":sTableAlias) + DornenoGlobal.GetFilterQueryFromKeyBatch(filterList, limitation, "IT_PARENT_KEY", DornenoGlobal.FilterQueryOperator.In, string.Empty);
                        }
                        else if (sParentKeys.Length > 0)
                        {
                            sParentKey = " " + (IsAddressContactLookup() ? "A." : sTableAlias) + "IT_PARENT_KEY = " + sParentKeys;
                        }
                        else
                        {
                            // no valid book, 1 = 0 -> no records are retrieved
                            sParentKey = " 1=0";
                        }
                    }

                    if ((BookProperties & Dorneno.DornenoApp.App.BookProperty.BookOptimizeSortFilter) == Dorneno.DornenoApp.App.BookProperty.BookOptimizeSortFilter ||
                        (BookProperties & Dorneno.DornenoApp.App.BookProperty.BookOptimizeFilterOnly) == Dorneno.DornenoApp.App.BookProperty.BookOptimizeFilterOnly
                        )
                        bAllBookKeysFilter = true;

                    // When sParentKey is empty, the WHERE clause starts with the item-type test.
                    sql.Append(" WHERE ");

                    if (sParentKey.Length > 0)
                    {
                        sql.Append(sParentKey);
                        sql.Append(" AND ");
                    }

                    sql.Append(sTableAlias);
                    sql.Append("ITEMTYPE_KEY=");
                    // The ADCONTACTROOT book list selects CONTACT rows whatever item type was
                    // requested.
                    sql.Append(this.BookListType == Dorneno.DornenoApp.App.BookListTypes.ADCONTACTROOT ? "'CONTACT'" : m_App.DataConn.SqlEncode(sRelItemType));

                    if (IsAddressContactLookup())
                    {
                        sql.Append(" AND A.ITEMTYPE_KEY='ADDRESS' "
                                   + "AND A.ITEM_DELETED IS NULL "
                                   + "AND R.PARENT_KEY=A.ITEM_KEY "
                                   + "AND R.CHILD_KEY = I.ITEM_KEY  "
                                   + "AND R.CHILD_TYPE = 'CONTACT' "
                                   + "AND R.ITEMREL_DELETED IS NULL ");

                        // Assigned without checking None, so the lookup always uses the search,
                        // children and item-key index combination.
                        iIndex = Index.IsSearch | Index.Children | Index.ItemKey;
                    }
                      
                    if (iIndex == Index.None)
                    {
                        // A special item-key filter selects by key across the whole table, so the
                        // table index is chosen instead of the book index.
                        iIndex = Filter.IsSpecialItemKeyFilter ? Index.Table : Index.NoItProp2 | Index.Book;
                    }
                }

                // IncludeOnlyExisting and IncludeOnlyDeleted each add one deletion test; any other
                // value adds none, so both deleted and existing rows are returned.
                if (idrIncludeDeleted == GaltaNia.ItemIncludeDeletedRecords.IncludeOnlyExisting)
                {
                    sql.Append(" AND ");
                    sql.Append(sTableAlias);
                    sql.Append("ITEM_DELETED IS NULL");
                }

                if (idrIncludeDeleted == GaltaNia.ItemIncludeDeletedRecords.IncludeOnlyDeleted)
                {
                    sql.Append(" AND ");
                    sql.Append(sTableAlias);
                    sql.Append("ITEM_DELETED IS NOT NULL");
                }

                // When RequireItemProcessedCondition returns true, only rows whose PROCESSED is
                // 'N' or NULL are kept.
                if (RequireItemProcessedCondition(bSelectWindow, sRelItemType))
                    Filter.AddFilter("PROCESSED", "='N' OR IS NULL");

                // The filter SQL only gets an alias in the address lookup; SequenceToItSequence
                // rewrites it before any further conditions are added.
                string sItFilter = SequenceToItSequence(Filter.GetFilterSQL(IsAddressContactLookup() && sTableAlias.Length>0 ? sTableAlias : string.Empty));

                // Under a strict filter condition, or in the address lookup, an empty filter
                // becomes "1=0", so nothing is returned instead of the whole book. A non-empty
                // filter without an SQL error gets an index hint from the filter text and clears
                // the count alias.
                if ((UseStrictFilterCondition || IsAddressContactLookup()) && sItFilter.Length == 0)
                {
                    sItFilter += " AND 1=0 ";
                }
                else if (sItFilter.Length > 0 && Filter.SqlErrorMsgId == DornenoFilter.SqlErrorMsgIds.None)
                {
                    sCountTableAlias = string.Empty;
                    sIndexHint = Application.DataConn.FindBestIndexHint(sItFilter, string.Empty, Index.None);
                }

                // The applies-to condition is appended with the current alias; the count query
                // later removes it only when it was built with alias "I".
                sItFilter += Application.Item.ItemAppliesToCond(sRelItemType, sTableAlias);

                // Apps whose id starts with CONNECT_ add the archived and created-by conditions
                // only when the filter text does not already mention those columns anywhere; other
                // apps always add both.
                if (Application.AppId.StartsWith(CONNECT_))
                {
                    if (sItFilter.IndexOf("ARCHIVED") < 0)
                        sItFilter += Application.Item.ItemArchivedCond(sRelItemType, sTableAlias, m_sItemKey);

                    if (sItFilter.IndexOf("ITEM_CREATED_BY") < 0)
                        sItFilter += Application.Item.ItemCreatedCondition(sRelItemType, sTableAlias);
                }
                else
                {
                    sItFilter += Application.Item.ItemArchivedCond(sRelItemType, sTableAlias, m_sItemKey);
                    sItFilter += Application.Item.ItemCreatedCondition(sRelItemType, sTableAlias);
                }

                // When GetFirstTableValue is set in the display context, an empty parent item is
                // passed instead of this item's parent.
                sItFilter += Application.Item.TableLevelCond(TableLevel, sTableAlias, DisplayContext["GetFirstTableValue"] == null ? this.ParentItem : string.Empty);

                // If this is a hidden book or item only visible for specific users, use cond
                sItFilter += Application.Item.ItemHiddenCondition(this, sRelItemType, sTableAlias);

                bool bClearOrFilters;
                // When a root condition is returned and it asks for OR filters to be cleared, the
                // parent-key clause is cut out of the builder by matching the exact text " WHERE "
                // + sParentKey + " AND " that was appended earlier. The table index, an empty hint
                // and an empty count alias follow, and the count query is then always stored.
                string sAbRootCondition = Application.Item.AbRootCondition(this, sRelItemType, sTableAlias, out bClearOrFilters);
                if (sAbRootCondition.Length > 0)
                {
                    sItFilter += sAbRootCondition;

                    if (bClearOrFilters)
                    {
                        if (sParentKey.Length > 0)
                        {
                            sql.Replace(" WHERE " + sParentKey + " AND ", " WHERE ");
                        }

                        iIndex = Index.Table;

                        sIndexHint = string.Empty;
                        sCountTableAlias = String.Empty;
                        bSetFirstTableKeyNotifierCounterFilter = true;
                    }
                }

                // The USERMENU book drops pure read-only print menus when a related book key is
                // given, and adds book-handler SQL unless handlers come from user rights.
                if (bookKeyToFilterOn.Length > 0 && String.Compare(ItemKey, "USERMENU", true) == 0)
                {
                    sItFilter += " AND (BOL6 <> '1' OR BOL6 IS NULL)";	// Exclude pure read only print menus which have no items in it anyway

                    if (m_App.Config.SetBookHandlersFromUserRights == false)
                        sItFilter += m_App.Item.BookHandlerFilterSql(bookKeyToFilterOn);
                }

                // UpperWhenNeeded wraps the column as the database needs, so the .XLSX and .MSG
                // suffix tests can be written in upper case.
                if (string.Compare(ItemKey, "RPTEXCEL", true) == 0 && string.Compare(sRelItemType, "EXCELREPORT", true) == 0)
                    sItFilter += " AND " + m_App.DataConn.UpperWhenNeeded("SUBJECT1") + " LIKE '%.XLSX'";

                if (string.Compare(ItemKey, "DOCUMENTTEMPLATE", true) == 0 && string.Compare(sRelItemType, "BLOB", true) == 0 && string.Compare(DornenoGlobal.ConvertNullAndTrim(DisplayContext["ITEMTYPE"]), "REPORT", true) == 0)
                    sItFilter += " AND " + m_App.DataConn.UpperWhenNeeded("SUBJECT2") + " NOT LIKE '%.MSG'";

                // These user-list conditions go straight into the builder, so they come before the
                // collected filter text. Outside the admin app on SaaS, a user who is not a super
                // admin never sees the SUPERADMIN row, and the PARTNER* rows too unless their own
                // name starts with PARTNER.
                if (string.Compare(sRelItemType, "USRINFO") == 0 && !Application.IsAdminApp && ConfigDornenoOnline.DornenoAppIsSaaS(this.Application) && !Application.User.IsSuperAdmin())
                {
                    // Workaround to prevents the system manager from unauthorized showing in the list of users.
                    sql.Append(" AND ");
                    sql.Append(sTableAlias);
                    sql.Append("TEXT7 != 'SUPERADMIN'");
                    if (Application.User.UserName.ToUpper().StartsWith("PARTNER") == false)
                    {
                        // Workaround to prevent non superadmin or systemmanager users from showing users named Partner*
                        sql.Append(" AND ");
                        sql.Append(sTableAlias);
                        sql.Append("TEXT7 NOT LIKE 'PARTNER%'");
                    }
                }

                // Every fragment is joined with AND, so a leading " AND " is added when the
                // combined filter lacks one.
                if (sItFilter.Length > 0 && !sItFilter.StartsWith(" AND "))
                    sItFilter = " AND " + sItFilter;

                sql.Append(sItFilter);
                // The special item-key filter replaces the parent-key selection, so the whole
                // table is searched and the hint and count alias are cleared.
                if (Filter.ItemKeyFilterSQL.Length > 0 && Filter.IsSpecialItemKeyFilter)
                {
                    sql.Append(" AND ");
                    sql.Append(Filter.ItemKeyFilterSQL);

                    iIndex = Index.Table;

                    sIndexHint = string.Empty;
                    sCountTableAlias = String.Empty;
                }

                // Taken before ORDER BY is added. For example "SELECT ITEM_KEY, TEXT1 FROM ITEM
                // WHERE ..." becomes "SELECT COUNT(*) FROM ITEM WHERE ...".
                sSelectCountSql = sql.ToString().Replace(sFields, "COUNT(*)");     // Before a sort is added

                // OrderBy
                if (OrderBy.Length > 0 && !bIsNeedToExecuteUnion)
                {
                    // ITEM_KEY is added as a final sort key so rows with equal sort values keep a
                    // fixed order between pages; a union query gets its ORDER BY after the union
                    // is built.
                    sql.Append(" ORDER BY ");
                    sql.Append(OrderBy);
                    if (!bDistinctFields && OrderBy.IndexOf("ITEM_KEY") == -1)
                    {
                        sql.Append(",");
                        sql.Append(sTableAlias);
                        sql.Append("ITEM_KEY");
                    }
                }
                else if (!bDistinctFields && !bIsNeedToExecuteUnion)
                {
                    sql.Append(" ORDER BY ITEM_KEY");
                }

                // The address lookup counts through the address table A; otherwise the current
                // alias, possibly emptied above, is used.
                sCountTableAlias = IsAddressContactLookup() ? "A" : sTableAlias;

                // Paging is copied into the search request before LimitResultsBySql, which can
                // change the start and maximum through its ref parameters.
                bookSearchRequest.Skip = iStartRecord;
                bookSearchRequest.Take = iMaxRecords;
                bookSearchRequest.OrderBy = OrderBy;

                // SetBestIndexHint may fill sIndexHint from the index flags, and LimitResultsBySql
                // may rewrite the SQL, the paging values, the hint and the alias, so the hint is
                // added to the query only afterwards.
                SetBestIndexHint(iIndex, sCountTableAlias, ref sIndexHint);
                LimitResultsBySql(ref sql, ref iStartRecord, ref iMaxRecords, ref sIndexHint, ref sTableAlias);

                Application.DataConn.AddIndexHint(ref sql, sIndexHint, sCountTableAlias);

                if (bIsNeedToExecuteUnion)
                {
                    bool bCanRewriteForOracle = false;

                    // The sub-select rewrite is only tried for a paged request; when it fails, or
                    // the request is unpaged, the query is wrapped as "(main) UNION (SELECT fields
                    // FROM ITEM WHERE key filter) ORDER BY ...".
                    if (iStartRecord >= 0 && iMaxRecords > 0)
                    {
                        bCanRewriteForOracle = RewriteUnionQueryUsingSubSelect(sql);
                    }

                    if (bCanRewriteForOracle == false)
                    {
                        sql.Insert(0, "(");
                        sql.Append(") UNION (");
                        // With CountFullDataSetCount set, the union half also selects -1 AS
                        // TOTALCNT in front of its fields, and ParseUnionOrder is given the same
                        // extended field list.
                        string fieldToSelect = this.CountFullDataSetCount ? "-1 AS TOTALCNT, " : string.Empty;
                        sql.Append(Application.DataConn.AddIndexHint("SELECT " + fieldToSelect + sFields + " FROM ITEM WHERE " + Filter.ItemKeyFilterSQL, Index.Table));
                        sql.Append(") ORDER BY ");
                        string sFieldsWithExtFields = fieldToSelect + sFields;
                        string unionOrder = ParseUnionOrder(Application, sFieldsWithExtFields, OrderBy);
                        sql.Append(unionOrder);
                    }

                    // The union already carries its own hints, so the later count-query hint is
                    // built with no index, no hint and no alias.
                    iIndex = Index.None;
                    sIndexHint = String.Empty;
                    sCountTableAlias = String.Empty;
                }

                // We retrieve the base data using the search engine (if this book supports it)
                if (bIsRootItemContainer
                    && Filter.UseExternalSearchEngine
                    && CheckConnectSearch(null)
                    && !string.IsNullOrEmpty(Application.User.UserName))
                {
                    // The search phrase comes from the user's GLOBALFILTER_VALUE variable; when
                    // that is empty, the value of the first global filter field is used and the
                    // engine is told to combine terms with OR.
                    if ((Filter.HasGlobalFilter))
                    {
                        bookSearchRequest.SearchPhrase = Application.User.GetUserVar("GLOBALFILTER_VALUE");
                        if (bookSearchRequest.SearchPhrase.Length == 0)
                        {
                            string key = Filter.GlobalFilterFields.Keys.OfType<string>().FirstOrDefault();
                            if (!string.IsNullOrEmpty(key))
                            {
                                bookSearchRequest.SearchPhrase =
                                    DornenoGlobal.ConvertNullAndTrim(Filter.GlobalFilterFields[key]);
                                bookSearchRequest.FilterOperator = Dorneno.Search.Entities.TextSearchRequest.EnumAndOr.OR;
                            }
                        }
                    }

                    if (Filter.FilterFields != null && Filter.FilterFields.Length > 0)
                    {
                        bookSearchRequest.FilterFields =
                            GetFilterFieldsForExternalSeachEngine(autoCompleteField);
                    }

                    // The engine returns matching keys and totals.
                    // GenerateItemKeysSqlFromTextSearchResult turns them into the SQL that loads
                    // the ITEM rows, and it replaces the query built above.
                    ExternalSearchBookSearchResult = Application.ExternalSearchEngineServiceClient.BookSearch(bookSearchRequest);

                    sql = GenerateItemKeysSqlFromTextSearchResult(sFields, sTableAlias);

                    dataConn.SqlQuery(sql.ToString(), m_dsDataSet, "ITEM");

                    if (ExternalSearchBookSearchResult != null)
                    {
                        // Only in an HTTP request that excludes deleted rows are deleted keys
                        // removed from the search index and the lock count corrected for the book.
                        if (Dorneno.DornenoApp.Config.IsHttpRequest() && idrIncludeDeleted == GaltaNia.ItemIncludeDeletedRecords.IncludeOnlyExisting)
                        {
                            RemoveDeletedItemKeysFromSearchIndex(dataConn, bookSearchRequest, sRelItemType, sFields, sTableAlias);
                            CorrectDornenoLockCountFromSearchResult(bookSearchRequest.BookKey.ToUpper(), sRelItemType, sItemRelType);
                        }
                        // Both record counts come from the engine total, so
                        // ProcessTotalCountResults is not called on this path.
                        m_iUnfilteredRecordCount = ExternalSearchBookSearchResult.TotalRecords;
                        m_iFullDataSetRecordCount = ExternalSearchBookSearchResult.TotalRecords;
                    }
                }
                else
                {
                    if (!bIsNeedToExecuteUnion)
                    {
                        // A query carrying the unaliased ITEM_IDX7 hint together with an "
                        // I.ARCHIVED" condition after its WHERE is logged as a warning. The "I."
                        // prefixes are then stripped from IT_PARENT_KEY, ARCHIVED and
                        // ITEM_APPLIES_TO so the columns resolve against the unaliased ITEM table.
                        if (Application.AppId.StartsWith(CONNECT_) || Application.User.UserName.StartsWith(CONNECT_))
                        {
                            string sSql = sql.ToString();
                            int iFromItem = sSql.IndexOf(" FROM ITEM WITH(INDEX(ITEM_IDX7), NOLOCK) WHERE ");
                            if (iFromItem > 0)
                            {
                                int iWhere = sSql.IndexOf(" WHERE ", iFromItem);
                                int iAlias = sSql.IndexOf(" I.ARCHIVED", iWhere);
                                if (iWhere > 0 && iAlias > 0 )
                                {
                                    Trace.WriteLine(@"Possibly incorrect SQL query detected: " + sSql, "WARNING");
                                    sql.Replace("I.IT_PARENT_KEY", "IT_PARENT_KEY");
                                    sql.Replace("I.ARCHIVED", "ARCHIVED");
                                    sql.Replace("I.ITEM_APPLIES_TO", "ITEM_APPLIES_TO");
                                }
                            }
                        }
                    }

                    // A start record of -1 asks for all rows, so no paging values are passed.
                    if (iStartRecord == -1)
                    {
                        dataConn.SqlQuery(m_dsDataSet, "ITEM", new SqlCommandParam
                        {
                            Sql = sql.ToString(),
                            AddStatementToCache = true
                        });
                    }
                    else
                    {
                        dataConn.SqlQuery(m_dsDataSet, "ITEM", new SqlCommandParam
                        {
                            Sql = sql.ToString(),
                            AddStatementToCache = true,
                            StartRecord = iStartRecord,
                            MaxRecords = iMaxRecords
                        });
                    }

                    // Called after either query so the record counts follow the union or non-union
                    // result.
                    ProcessTotalCountResults(bIsNeedToExecuteUnion);
                }

                bool isAbRoot = ItemKey.StartsWith("AB_ROOT_");
                // Applies to AB_ROOT_ books, ACTION and container books whose key ends in MENU,
                // when TEXT1 was selected. Each row whose TEXT1 differs, ignoring case, from the
                // current book name gets that name. AB_ROOT_ rows are also written to the
                // database; other rows accept the change so the data set does not mark them
                // modified.
                if (sFields.IndexOf("TEXT1") >= 0 && (isAbRoot || String.Compare(ItemKey, "ACTION") == 0 || ItemKey.EndsWith("MENU") && String.Compare(ItemType2, "CONTAINER") == 0) && m_dsDataSet != null && m_dsDataSet.Tables.Count > 0)
                {
                    foreach (DataRow dr in m_dsDataSet.Tables[0].Rows)
                    {
                        string name = DornenoGlobal.ConvertNullAndTrim(dr["TEXT1"]);
                        string key = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);

                        string newBookName = DornenoGlobal.FirstUpper(m_App.Item.BookName(key));
                        if (String.Compare(name, newBookName, true) != 0)
                        {
                            dr["TEXT1"] = newBookName;
                            if (isAbRoot)
                                m_App.DataConn.SqlExec("UPDATE ITEM SET TEXT1=" + m_App.DataConn.SqlEncode(newBookName) + " WHERE ITEM_KEY=" + m_App.DataConn.SqlEncode(key));
                            else
                                dr.AcceptChanges();
                        }
                    }
                }
            }

            // SUPER
            else
            {
                sTableAlias = "I";
                string sRequiredProfileKeys;
                // A DOCUMENTMAIL relationship on a non-email item uses the default profile for
                // that relationship type; otherwise SetLinkedProfile picks the profile keys used
                // for the field list.
                if (String.Compare(sItemRelType, "DOCUMENTMAIL", true) == 0 && !IsEmailItem)
                {
                    sRequiredProfileKeys = DornenoProfile.GetDefaultProfileByType(sItemRelType);
                }
                else
                {
                    sRequiredProfileKeys = SetLinkedProfile(sRelItemType, null);
                }

                // In the case of getting a departments nested folders, make sure we don't ALSO get their documents
                bool bDrillDownOnDept = false;

                // A matching tab item type turns on drill-down only for root item types, when this
                // item is not a LETTERTEMPLATE and the relationship type has no MAIL. Without a
                // tab type, a session flag keyed by this item's key decides, and otherwise only
                // CDECISION drills down.
                if (DisplayContext["TabItemType"] != null)
                {
                    string somethingAboutTabItemType = DornenoGlobal.ConvertNullAndTrim(DisplayContext["TabItemType"]);
                    if (somethingAboutTabItemType.Length > 0 && String.Compare(somethingAboutTabItemType, sRelItemType, true) == 0)
                        bDrillDownOnDept = Application.Item.RootItemTypes.IndexOf("|" + sRelItemType + "|") >= 0 && String.Compare(ItemType, "LETTERTEMPLATE", true) != 0 && m_sRelType.IndexOf("MAIL")<0;
                }
                else if (Dorneno.DornenoApp.Config.IsJoinNow && System.Web.HttpContext.Current != null && System.Web.HttpContext.Current.Session != null && DornenoGlobal.ConvertNullToBool(System.Web.HttpContext.Current.Session["ShowLinkedDocuments" + ItemKey]))
                {
                    bDrillDownOnDept = true;
                }
                else
                {
                    bDrillDownOnDept = String.Compare(sRelItemType, "CDECISION", true) == 0;
                }

                // CorrectOrderByClause builds the I-aliased sort order, taking the drill-down case
                // into account.
                sOrder = CorrectOrderByClause(sTableAlias, bDrillDownOnDept);
                
                if (IncludeCharFilter)
                {
                    if (m_App.Item.IsCharFiltered(this))
                        Filter.AddCharFilterCondition(ref iIndex, sTableAlias + ".");
                }

                string sFilter = SequenceToItSequence(Filter.GetFilterSQL(sTableAlias));

                // Figure out which fields are requested
                string sqlFields;
                // Keys-only selects three key columns. All fields, or a missing profile, prefixes
                // every column of the item field list with I., so "ITEM_KEY, TEXT1" becomes
                // "I.ITEM_KEY, I.TEXT1".
                if (m_bKeysOnly)
                {
                    sqlFields = "I.ITEM_KEY, I.ITEMTYPE_KEY2, I.STRING_KEY";
                }
                else if (FieldList.Length > 0)
                    sqlFields = FieldList.Replace(", ", ", I.");
                else if (m_bAllFields || sRequiredProfileKeys.Length == 0)
                    sqlFields = "I." + m_App.Item.ItemFields.Replace(", ", ", I.");
                else
                {
                    // The item profile key is swapped for the required profiles only while
                    // SqlFieldList runs, then restored, so the field list follows the related
                    // items' profiles without changing this item's profile.
                    string sPrevItemProfileKey = m_sItemProfileKey;
                    m_sItemProfileKey = sRequiredProfileKeys;

                    sqlFields = SqlFieldList(DornenoProfile.ProfileType.Item, sTableAlias, sRelItemType);

                    m_sItemProfileKey = sPrevItemProfileKey;
                }

                // Workflow link instances and activities take their sequence from the relationship
                // row, so I.IT_SEQUENCE and I.SEQUENCE become R.SEQUENCE in fields, order and
                // filter. WORKFLOWLINKINSTANCE also requires I.NUM1 IS NOT NULL unless the filter
                // already tests NUM1.
                if ("|WORKFLOWLINKINSTANCE|ACTIVITY|".IndexOf("|" + sRelItemType + "|") >= 0)
                {
                    sqlFields = sqlFields.Replace(", I.IT_SEQUENCE,", ", R.SEQUENCE AS IT_SEQUENCE,");
                    sOrder = sOrder.Replace("I.IT_SEQUENCE", "R.SEQUENCE");

                    sOrder = sOrder.Replace("I.SEQUENCE", "R.SEQUENCE");

                    sFilter = sFilter.Replace("I.SEQUENCE", "R.SEQUENCE");
                    sFilter = sFilter.Replace(" SEQUENCE ", " R.SEQUENCE ");
                    sFilter = sFilter.Replace("I.IT_SEQUENCE", "R.SEQUENCE");
                    if (String.Compare(sRelItemType, "WORKFLOWLINKINSTANCE") == 0 && sFilter.IndexOf("NUM1") < 0)
                    {
                        if (sFilter.Length > 0)
                            sFilter = "I.NUM1 IS NOT NULL AND " + sFilter;
                        else
                            sFilter = "I.NUM1 IS NOT NULL";
                    }
                    
                    // For pending workflow items ordered by R.SEQUENCE, the ITEMREL key columns
                    // are not added and R.CHILD_KEY becomes the final sort key instead of
                    // I.ITEM_KEY.
                    bCorrectOrder = bRelItemIsChild && sOrder.StartsWith("R.SEQUENCE") && sItemRelType == "WFPENDINGITEM";
                }
                else if ("|DESTRUCTIONLIST|SELECTED|RETAINED|".IndexOf(sItemRelType) > 0)
                {
                    // Destruction-list style relationships also return the relationship type, so
                    // selected and retained rows can be told apart.
                    sqlFields += ", R.RELTYPE_KEY ";
                }                

                // With bRelItemIsChild true the query matches R.PARENT_KEY to this item and
                // I.ITEM_KEY to R.CHILD_KEY; with false both sides are swapped.
                string sParentType = bRelItemIsChild ? "PARENT" : "CHILD";
                string sChildType = bRelItemIsChild ? "CHILD" : "PARENT";

                // Root item types outside CONNECT apps and the CONNECTEVENTS background service
                // take the sequence from the relationship when following children. The filter is
                // rebuilt from Filter.GetFilterSQL("I"), so rewrites made to it above are
                // replaced.
                if (m_App.Item.RootItemTypes.IndexOf("|" + sRelItemType + "|") >= 0 && m_App.AppId.StartsWith(CONNECT_) == false  && string.Compare(m_App.AppId, "CONTINUOUSBACKGROUNDSERVICE_CONNECTEVENTS", true) != 0 )  // handle shared work items in personal lists!
                {
                    if (bRelItemIsChild)
                    {
                        if (sqlFields.Contains(", I.IT_SEQUENCE,"))
                        {
                            sqlFields = sqlFields.Replace(", I.IT_SEQUENCE,", ", R.SEQUENCE AS IT_SEQUENCE,");
                        }
                        else if(sqlFields.Contains(",I.IT_SEQUENCE,"))
                        {
                            sqlFields = sqlFields.Replace(",I.IT_SEQUENCE,", ",R.SEQUENCE AS IT_SEQUENCE,");
                        }

                        sFilter = Filter.GetFilterSQL("I");
                        sOrder = sOrder.Replace("I.IT_SEQUENCE", "R.SEQUENCE");
                        sOrder = sOrder.Replace("I.SEQUENCE", "R.SEQUENCE");

                        sFilter = sFilter.Replace("I.SEQUENCE", "R.SEQUENCE");
                        sFilter = sFilter.Replace(" SEQUENCE ", " R.SEQUENCE ");
                    }
                    else
                    {
                        // In the parent direction the sequence column is removed; for example ",
                        // I.IT_SEQUENCE, I.TEXT1" becomes ", I.TEXT1".
                        sqlFields = sqlFields.Replace(" I.IT_SEQUENCE,", string.Empty);
                    }
                }

                if (iIndex == Index.None)
                {
                    // The ITEMREL index is chosen by direction; because the index name then starts
                    // with ITEMREL, the alias passed to LimitResultsBySql becomes R.
                    iIndex = bRelItemIsChild ? Index.ItemRel | Index.Children : Index.ItemRel | Index.Parent;
                }
                    
                // Drill-down adds the name and sequence of the book each item is filed under,
                // through the ITEM B join added below.
                if (bDrillDownOnDept)
                    sqlFields += ", B.TEXT1 AS BOOKNAME, I.IT_SEQUENCE AS BOOKSEQUENCE";

                if (bCorrectOrder == false)
                {
                    // The relationship key is always added for non-distinct queries, and for
                    // distinct ones only when the sort uses it, because DISTINCT needs sorted
                    // columns in the select list.
                    if (!bDistinctFields || sOrder.IndexOf("R.ITEMREL_KEY") >= 0)
                        sqlFields += ", R.ITEMREL_KEY";

                    if (!bDistinctFields && Application.Config.ItemRelExtensionExist)
                        sqlFields += ", R.ITEMREL_EXTENSION_KEY";
                }

                // When an activity due-date field is named, its use in the filter is replaced by
                // the computed due-days expression, with the aliased form tried first, and the
                // expression is added to the fields under that field's name.
                String secualAfterViewingField = DornenoGlobal.ConvertNullAndTrim(DisplayContext["ActivityDueDateField"]);
                if (secualAfterViewingField.Length > 0)
                {
                    string sActivityDueDays = SqlQueryBuilder.ActivityDueDaysSql(m_App, "I.");
                    if (sFilter.IndexOf(sTableAlias + "." + secualAfterViewingField) >= 0)
                    {
                        sFilter = sFilter.Replace(sTableAlias + "." + secualAfterViewingField, sActivityDueDays);
                    }
                    else if(sFilter.IndexOf(secualAfterViewingField) >= 0)
                    {
                        sFilter = sFilter.Replace(secualAfterViewingField, sActivityDueDays);
                    }
                    sActivityDueDays = sActivityDueDays + " AS " + secualAfterViewingField;

                    DornenoGlobal.AddFieldToFieldList(ref sqlFields, sActivityDueDays);
                }

                // The builder is cleared so the SUPER query is built from the start.
                sql.Remove(0, sql.Length);
                sql.Append("SELECT ");
                sql.Append(sqlFields);
                sql.Append(" FROM ITEM I, ITEMREL R");

                bool bCheckAbRolAssign = false;
                // Role filtering is checked only when this item's type is a root item type and
                // either type is valid for roles or the related type is FOLDER.
                if(Application.Item.RootItemTypes.IndexOf("|" + ItemType + "|") >= 0)
                    bCheckAbRolAssign = (Application.Item.IsValidItemTypeForRole(m_sRelItemType) || Application.Item.IsValidItemTypeForRole(ItemType) || String.Compare(m_sRelItemType, "FOLDER", true) == 0);
                
                string sSelectedRoleKey = string.Empty;
                if(bCheckAbRolAssign)
                {
                    // get current selected role key
                    string sCaseRelKey = string.Empty;
                    // Folder-to-folder lists use the CRELATION parent type; every other case uses
                    // ROLE.
                    if (String.Compare(ItemType, "FOLDER", true) == 0 && String.Compare(m_sRelItemType, "FOLDER", true) == 0)
                        sCaseRelKey = "CRELATION";
                    else
                        sCaseRelKey = "ROLE";

                    // The selected role is read from the user's app status for this book and
                    // related type and mapped through GetUpdatedCaseRelationKey; an empty result
                    // or ALL turns role filtering off.
                    sSelectedRoleKey = Application.User.GetAppStatus(ItemKey, 0, "SELECTEDROLE_" + m_sRelItemType);
                    sSelectedRoleKey = GetUpdatedCaseRelationKey(sSelectedRoleKey, sItemRelType);
                    if (sSelectedRoleKey.Length == 0 || String.Compare(sSelectedRoleKey, "ALL", true) == 0)
                        bCheckAbRolAssign = false;

                    if (bCheckAbRolAssign && sSelectedRoleKey.Length > 0)
                    {
                        // The left join keeps relationship rows with no role assignment, which the
                        // NONE and UNKNOWN selections later pick by testing ROLE.PARENT_KEY IS
                        // NULL.
                        sql.AppendFormat(" LEFT OUTER JOIN ITEMREL ROLE ON R.ITEMREL_EXTENSION_KEY = ROLE.CHILD_KEY AND ROLE.PARENT_TYPE ={0} AND ROLE.CHILD_TYPE = 'ITEMREL_EXTENSION' AND ROLE.ITEMREL_DELETED IS NULL ", m_App.DataConn.SqlEncode(sCaseRelKey));
                    }
                }

                if(bDrillDownOnDept)
                {
                    sql.Append(", ITEM B");
                }

                // No relation extension without the ITEMRELEXTENSIONEXIST setting.
                if(RelExtension != null && RelExtension.AddressItemKey.Length > 0)
                {
                    // Relationship extensions join to their ITEM row E; the condition added
                    // further down keeps rows whose extension belongs to the address or that have
                    // no extension at all.
                    sql.Append(" LEFT OUTER JOIN ITEM E ON R.ITEMREL_EXTENSION_KEY = E.ITEM_KEY");
                }

                if (Filter.JoinTables.Length > 0)
                {
                    sql.Append(", ");
                    sql.Append(Filter.JoinTables);
                }

                // Destruction-list overviews of exclusive documents are matched as DOCUMENT in the
                // type conditions that follow.
                if (string.Compare("DESTRUCTIONLIST", sItemRelType, true) == 0 && string.Compare("EXCLUSIVEDOCUMENTOVERVIEW", sRelItemType, true) == 0)
                    sRelItemType = "DOCUMENT";

                string sAdditionalParentKeys = DornenoGlobal.ConvertNullAndTrim(DisplayContext["ADDITIONALPARENTKEYS"]);
                // NOTIFICATION relationships are not limited by the related item's type.
                string sAdditionalReltypeCondition = String.Compare(sRelItemType, "NOTIFICATION", true) == 0 ? string.Empty : " AND R." + sChildType + "_TYPE=" + m_App.DataConn.SqlEncode(sRelItemType) + " ";

                sql.Append(" WHERE R.");
                sql.Append(sParentType);

                // Without additional parent keys the relationship side is compared with this
                // item's encoded key alone.
                if (sAdditionalParentKeys.Length == 0)
                {
                    sql.Append("_KEY=");
                    sql.Append(m_App.DataConn.SqlEncode(ItemKey));
                }
                else
                {
                    // Additional pipe-separated parent keys form an IN list together with this
                    // item's key; for example key K with "A|B" gives IN of the encoded K, A and B.
                    // Additional relationship types are appended with "|" so the multi-type branch
                    // below also emits an IN list.
                    string sKeys = ItemKey + "|" + sAdditionalParentKeys;
                    sql.Append("_KEY IN (");
                    sql.Append(string.Join(",", sKeys.Split('|').Select(key => m_App.DataConn.SqlEncode(key))));
                    sql.Append(")");

                    string sAdditionalRelTypes = DornenoGlobal.ConvertNullAndTrim(DisplayContext["ADDITIONALRELTYPES"]);
                    if (sAdditionalRelTypes.Length > 0)
                        sItemRelType += "|" + sAdditionalRelTypes;
                }

                sql.Append(" ");
                sql.Append(sAdditionalReltypeCondition);

                sql.Append(" AND I.ITEM_KEY=R.");
                sql.Append(sChildType);
                sql.Append("_KEY");

                if (Dorneno.DornenoApp.Config.IsJoinNow)
                {
                    // In organization app modes, document lists leave out rows whose ITEMTYPE_KEY2
                    // is DMDOCUMENT.
                    if (m_App.User.CurrentJoinNowAppMode == JoinNow.Entities.JoinNowAppMode.Organization || m_App.User.CurrentJoinNowAppMode == JoinNow.Entities.JoinNowAppMode.MyOrganization)
                    {
                        if (String.Compare(sRelItemType, "DOCUMENT", true) == 0)
                        {
                            sql.Append(" AND (I.ITEMTYPE_KEY2 IS NULL OR I.ITEMTYPE_KEY2 != 'DMDOCUMENT')");
                        }
                    }
                }

                // Only the first matching case sets the relationship-type condition: destruction
                // lists, the WF select window, the second contact mail type, pipe lists, then a
                // single type.
                if (string.Compare("DESTRUCTIONLIST", sItemRelType, true) == 0)
                {
                    sql.Append(" AND R.RELTYPE_KEY IN ('SELECTED','RETAINED')");
                }
                else if (bSelectWindowWF)
                {
                    sql.Append(" AND R.RELTYPE_KEY IN (");
                    sql.Append(m_App.DataConn.SqlEncode(ItemType + "WF"));
                    sql.Append(",");
                    sql.Append(m_App.DataConn.SqlEncode(ItemType + "ARCHIVEWF"));
                    sql.Append(")");
                }
                else if (String.Compare(ItemType, "CONTACT") == 0 && String.Compare(sItemRelType, "CONTACTMAIL2") == 0)
                {
                    sql.Append(" AND R.RELTYPE_KEY IN ('CONTACTMAIL1', 'CONTACTMAIL2')");
                }
                else if (sItemRelType.IndexOf('|') > 0)
                {
                    // more then one rel type on where RELTYPE_KEY ...
                    sql.Append(" AND R.RELTYPE_KEY IN (");
                    // Each pipe-separated type is encoded on its own; for example "A|B" gives IN
                    // of the encoded A and the encoded B.
                    sql.Append(string.Join(",", sItemRelType.Split('|').Select(relType => m_App.DataConn.SqlEncode(relType))));
                    sql.Append(")");
                }
                else
                {
                    sql.Append(" AND R.RELTYPE_KEY=");
                    sql.Append(m_App.DataConn.SqlEncode(sItemRelType));
                }

                // Destruction lists skip the archived condition, so archived documents still
                // appear on them.
                sql.Append(Application.Item.ItemAppliesToCond(sRelItemType, sTableAlias));

                if (string.Compare("DESTRUCTIONLIST", sItemRelType, true) != 0)
                {
                    sql.Append(Application.Item.ItemArchivedCond(sRelItemType, sTableAlias, m_sItemKey));
                }

                sql.Append(Application.Item.ItemCreatedCondition(sRelItemType, sTableAlias));

                if (idrIncludeDeleted == GaltaNia.ItemIncludeDeletedRecords.IncludeOnlyExisting)
                {
                    // In the WF select window, archive-workflow relationships are kept even when
                    // the relationship or the item is deleted.
                    if (bSelectWindowWF)
                    {
                        sql.Append(" AND ((R.ITEMREL_DELETED IS NULL AND I.ITEM_DELETED IS NULL) OR R.RELTYPE_KEY = ");
                        sql.Append(m_App.DataConn.SqlEncode(ItemType + "ARCHIVEWF"));
                        sql.Append(")");
                    }
                    else
                    {
                        sql.Append(" AND R.ITEMREL_DELETED IS NULL AND I.ITEM_DELETED IS NULL");
                    }
                }

                // For IncludeOnlyDeleted both the relationship and the item must be deleted.
                if (idrIncludeDeleted == GaltaNia.ItemIncludeDeletedRecords.IncludeOnlyDeleted)
                {
                    sql.Append(" AND R.ITEMREL_DELETED IS NOT NULL AND I.ITEM_DELETED IS NOT NULL");
                }

                if (bDrillDownOnDept)
                {
                    // Ties each item to the book row B it is filed under, which supplies the
                    // drill-down book name and sequence.
                    sql.Append(" AND B.ITEM_KEY = I.IT_PARENT_KEY");
                }

                // Folder-tab conditions apply only to documents in FOLDERDOC1 relationships, when
                // a folder tab is set and the user's SHOWTABS status for this item is true.
                if (String.Compare(sRelItemType, "DOCUMENT") == 0 && String.Compare(sItemRelType, "FOLDERDOC1") == 0 && FolderTab.Length > 0 && DornenoGlobal.ConvertNullToBool(Application.User.GetAppStatus(ItemKey, 0, "SHOWTABS", "0")))
                {
                    sql.Append(Application.Item.FolderTabCondition(ItemKey, FolderTab, "R."));
                }

                if (sFilter.Length > 0 && !sFilter.StartsWith(" AND "))
                    sFilter = " AND " + sFilter;

                sql.Append(sFilter);

                if (RelExtension != null && RelExtension.AddressItemKey.Length > 0)
                {
                    // The first part keeps rows whose extension item is a non-deleted child of the
                    // given address; the second keeps rows that have no extension, which the left
                    // join leaves null.
                    sql.Append(" AND ((E.IT_PARENT_KEY = ");
                    sql.Append(Application.DataConn.SqlEncode(RelExtension.AddressItemKey));
                    sql.Append(" AND E.ITEM_DELETED IS NULL) OR E.ITEM_KEY IS NULL)");
                }

                if (bCheckAbRolAssign && sSelectedRoleKey.Length > 0)
                {
                    // NONE and UNKNOWN both select relationships with no role assigned.
                    if (String.Compare(sSelectedRoleKey, "NONE", true) == 0 || String.Compare(sSelectedRoleKey, "UNKNOWN", true) == 0)
                    {
                        sql.Append(" AND ROLE.PARENT_KEY IS NULL");
                    }
                    else
                    {
                        sql.Append(" AND ROLE.PARENT_KEY = ");
                        sql.Append(Application.DataConn.SqlEncode(sSelectedRoleKey));
                    }
                }

                // Taken before RemoveDuplicateAbAssignKeysSql and ORDER BY change the builder, so
                // the count query sees neither change.
                sSelectCountSql = sql.ToString().Replace(sqlFields, "COUNT(*)");    // Do this before the ORDER BY is added

                RemoveDuplicateAbAssignKeysSql(sql);

                // OrderBy
                if (sOrder.Length > 0)
                {
                    sql.Append(" ORDER BY ");
                    sql.Append(sOrder);

                    if (sOrder.IndexOf("I.ITEM_KEY") == -1 && !bDistinctFields)
                    {
                        // The final sort key keeps the order fixed across pages; pending workflow
                        // items use R.CHILD_KEY because the ITEMREL key columns were not selected
                        // for them.
                        if (bCorrectOrder)
                            sql.Append(",R.CHILD_KEY");
                        else
                            sql.Append(",I.ITEM_KEY");
                    }
                }
                else
                {
                    sql.Append(" ORDER BY I.ITEM_KEY");
                }

                //we have to change the tablealias because we want to get the ITEMREL instead of the ITEM as tablealias.
                if (iIndex.ToString().StartsWith("ITEMREL"))
                    sTableAlias = "R";

                // The search request keeps the unaliased OrderBy and the paging values as they
                // were before LimitResultsBySql.
                bookSearchRequest.Skip = iStartRecord;
                bookSearchRequest.Take = iMaxRecords;
                bookSearchRequest.OrderBy = OrderBy;

                // This overload receives the index flags, which may be changed before they are
                // passed to the query below.
                LimitResultsBySql(ref sql, ref iStartRecord, ref iMaxRecords, ref iIndex, ref sTableAlias);

                // AB_ books listing child workflow link instances are served by the engine, which
                // searches pending-item containers across this book and any additional parent
                // keys.
                if (Filter.UseExternalSearchEngine && bRelItemIsChild && ItemKey.StartsWith("AB_") && String.Compare(sRelItemType, "WORKFLOWLINKINSTANCE", true) == 0 && CheckConnectSearch(sRelItemType))
                {
                    #region ChildrenSearchRequest

                    if ((Filter.HasGlobalFilter))
                    {
                        bookSearchRequest.SearchPhrase = Application.User.GetUserVar("GLOBALFILTER_VALUE");
                        if (bookSearchRequest.SearchPhrase.Length == 0)
                        {
                            string key = Filter.GlobalFilterFields.Keys.OfType<string>().FirstOrDefault();
                            if (!string.IsNullOrEmpty(key))
                            {
                                bookSearchRequest.SearchPhrase =
                                    DornenoGlobal.ConvertNullAndTrim(Filter.GlobalFilterFields[key]);
                                bookSearchRequest.FilterOperator = Dorneno.Search.Entities.TextSearchRequest.EnumAndOr.OR;
                            }
                        }
                    }

                    if (Filter.FilterFields != null && Filter.FilterFields.Length > 0)
                    {
                        bookSearchRequest.FilterFields =
                            GetFilterFieldsForExternalSeachEngine(null);
                    }

                    string subBookKeys = ItemKey;
                    if (!string.IsNullOrEmpty(sAdditionalParentKeys))
                    {
                        subBookKeys = ItemKey + "|" + sAdditionalParentKeys;
                    }

                    bookSearchRequest.BookKey = subBookKeys;
                    bookSearchRequest.SearchInPendingItemContainerKeys = true;

                    // Don't table alias the order by, not for the search engine as we pass down the query
                    bookSearchRequest.OrderBy = OrderBy.Contains("IT_SEQUENCE") ? OrderBy.Replace("IT_SEQUENCE", "SEQUENCE") : OrderBy;
                    // The engine uses its own field names, so IT_SEQUENCE becomes SEQUENCE and
                    // ACTIVITYDUEDAYS becomes DATE3 in the sort.
                    bookSearchRequest.OrderBy = bookSearchRequest.OrderBy.Contains("ACTIVITYDUEDAYS") ? bookSearchRequest.OrderBy.Replace("ACTIVITYDUEDAYS", "DATE3") : bookSearchRequest.OrderBy;

                    if (IncludeCharFilter)
                    {
                        string charFilter = m_App.Item.GetCurrentCharFilter(this, ItemType2, 0);
                        if (!string.IsNullOrEmpty(charFilter) && string.Compare(charFilter, "all", true) != 0)
                        {
                            // A current character filter other than "all" is sent in lower case as
                            // the pending-item book selection.
                            bookSearchRequest.PendingItemBookSelection = charFilter.ToLower().Trim();
                        }
                    }

                    ExternalSearchBookSearchResult = Application.ExternalSearchEngineServiceClient.BookSearch(bookSearchRequest);

                    // The engine's result is turned into a relationship query over the same fields
                    // and replaces the query built above; only the full data set count is taken
                    // from the engine here.
                    sql = GenerateChildRelationSqlFromTextSearchResult(sqlFields, "I", "R", subBookKeys, sRelItemType, sItemRelType);			
                    dataConn.SqlQuery(sql.ToString(), m_dsDataSet, "ITEM");


                    if (ExternalSearchBookSearchResult != null)
                    {
                        m_iFullDataSetRecordCount = ExternalSearchBookSearchResult.TotalRecords; 
                    }
                    #endregion
                }
                else
                {
                    if (iStartRecord == -1)
                    {
                        // The ITEMREL alias R is passed with the index flags so the query's hint
                        // is tied to the relationship table.
                        dataConn.SqlQuery(m_dsDataSet, "ITEM", new SqlCommandParam
                        {
                            Sql = sql.ToString(),
                            IndexHint = iIndex,
                            TableAlias = "R",
                            AddStatementToCache = true
                        });
                    }
                    else
                    {
                        dataConn.SqlQuery(m_dsDataSet, "ITEM", new SqlCommandParam
                        {
                            Sql = sql.ToString(),
                            IndexHint = iIndex,
                            TableAlias = "R",
                            StartRecord = iStartRecord,
                            MaxRecords = iMaxRecords,
                            AddStatementToCache = true
                        });
                    }

                    ProcessTotalCountResults(bIsNeedToExecuteUnion);
                }

                // In a select window, workflow instances under DECOSMANUALWORKFLOW show the
                // localized name from the string table instead of their stored subject.
                if (bSelectWindow && String.Compare(sRelItemType, "WORKFLOWINSTANCE") == 0 && m_dsDataSet != null && m_dsDataSet.Tables.Count > 0 && m_dsDataSet.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dataRow in m_dsDataSet.Tables[0].Rows)
                    {
                        if (dataRow != null && String.Compare(DornenoGlobal.ConvertNullAndTrim(dataRow["IT_PARENT_KEY"]), "DECOSMANUALWORKFLOW") == 0)
                        {
                            dataRow["SUBJECT1"] = m_App.LoadString("DECOSMANUALWORKFLOW_NAME");
                        }
                    }
                }

            }

            // The count query is stored only when the AB root clear-filters case ran, the type is
            // a main item type, or a related book key was given. The applies-to condition built
            // with alias "I" is removed from it first, and the hint is computed again for the
            // current index and count alias.
            if (sSelectCountSql != null && sSelectCountSql.Length > 0)
            {
                if (bSetFirstTableKeyNotifierCounterFilter || m_App.MainItemTypes.IndexOf("|" + sRelItemType + "|") >= 0 || bookKeyToFilterOn.Length > 0)
                {
                    string sAppliesToCondition = Application.Item.ItemAppliesToCond(sRelItemType, "I");
                    if (sAppliesToCondition != null && sAppliesToCondition.Length > 0)
                        sSelectCountSql = sSelectCountSql.Replace(sAppliesToCondition, string.Empty);

                    SetBestIndexHint(iIndex, sCountTableAlias, ref sIndexHint);

                    m_sCountSql = m_App.DataConn.AddIndexHint(sSelectCountSql, sIndexHint, sCountTableAlias);
                }
            }

            // Timing is recorded only for SUB queries on main item types, using the relationship
            // type as it stands after the adjustments above.
            if(sItemRelType.Length == 0 && Application.MainItemTypes.IndexOf("|" + sRelItemType + "|") >= 0)
            {
                var afterSetItemFromRelExecuteTime = DateTime.Now.Subtract(beforeSetItemFromRelExecuteTime);
                Application.Performance.SubmitTimespanToPerformanceCounter(DornenoPerformanceCounterType.SetItemFromRelExecTime, afterSetItemFromRelExecuteTime);
                Application.Performance.IncrementPerformanceCounter(DornenoPerformanceCounterType.SetItemFromRelCount);
            }

            return;
        }
    }
}

/*
 * Builds the SQL pieces a book listing needs and runs several item actions. CorrectOrderByClause,
 * GetHierarchicalBookKeys and GetPossibleHierarchicalBookKeys produce an ORDER BY list and
 * comma-separated lists of encoded book keys that restrict a query. LimitResultsBySql adds
 * database-specific paging for MySql, SqlServer or Oracle. The workflow methods find a
 * DEFAULTWORKFLOWSETTING row under the parent, pick a workflow key and attach an instance to the
 * item. Other methods toggle visibility through a SETINVISIBLE profile macro field, generate
 * barcodes, queue PROTOSTASKS rows and email the item. Most methods trace exceptions and return an
 * empty or default result instead of throwing.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Text;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.DornenoApp.Email;
using Dorneno.DornenoApp.WorkFlow;
using Dorneno.Search.Interfaces;
using Dorneno.Search.Entities;
using JoinNow.Entities;


namespace Dorneno.GaltaNias
{
    /// <summary>
    /// Summary description for OGaltaNia.
    /// </summary>
    public partial class OGaltaNia : IGaltaNia
    {
        /// <summary>
        /// Rebuilds the OrderBy property as a comma-joined list in which bare item fields carry the
        /// table prefix. Entries that already contain a dot are copied trimmed. BOOKNAME and
        /// BOOKSEQUENCE are kept only when bIncludeBookNameAndSequence is true. Example: OrderBy
        /// "TITLE DESC,X.NAME" with prefix "I", where IsItemField accepts TITLE, gives "I.TITLE
        /// DESC,X.NAME". An empty OrderBy returns an empty string. A null prefix fails on Length,
        /// lands in the catch and also returns empty.
        /// </summary>
        private string CorrectOrderByClause(string sTablePrefix, bool bIncludeBookNameAndSequence)
        {
            string sResult = string.Empty;
            try
            {
                // An empty prefix falls back to alias "I", and a missing trailing dot is added, so
                // "T" becomes "T.".
                if (sTablePrefix.Length == 0)
                {
                    sTablePrefix = "I";
                }
                if (!sTablePrefix.TrimEnd().EndsWith("."))
                {
                    sTablePrefix += ".";
                }
                sResult = string.Empty;
                string[] sOrderByFields = null;

                if (OrderBy.Length > 0)
                {
                    sOrderByFields = OrderBy.Split(',');
                    for (int i = 0; i < sOrderByFields.Length; i++)
                    {
                        if (sResult.Length > 0)
                        {
                            sResult += ",";
                        }
                        if (sOrderByFields[i].IndexOf(".") < 0) //not a table field
                        {
                            // The first space-separated word is the field name. The whole trimmed
                            // entry, including any ASC or DESC, is what gets appended.
                            string[] sOrderBySplit = sOrderByFields[i].Split(' ');
                            if (sOrderBySplit.Length > 0)
                            {
                                // SEQUENCE is never prefixed even when it is an item field. It
                                // drops to the next branch and is appended bare.
                                if (m_App.Item.IsItemField(sOrderBySplit[0]) && String.Compare(sOrderBySplit[0], "SEQUENCE", true) != 0)
                                {
                                    sResult +=  sTablePrefix + sOrderByFields[i].Trim();
                                }
                                else if (bIncludeBookNameAndSequence || (String.Compare(sOrderBySplit[0], "BOOKNAME", true) != 0 && String.Compare(sOrderBySplit[0], "BOOKSEQUENCE", true) != 0))
                                {
                                    sResult += sOrderByFields[i].Trim();
                                }
                            }
                        }
                        else // field contains table
                        {
                            sResult += sOrderByFields[i].Trim();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sResult;
        }

        /// <summary>
        /// Returns the book keys that restrict a hierarchical or hierarchical-sub book. Keys come
        /// only when a restrictive filter, an item-key filter SQL or a sub-book filter is active;
        /// otherwise the result is empty. One of three branches applies: the filtered sub book
        /// itself, a parent picked in a hierarchical field, or the top-level books from
        /// GetPossibleHierarchicalBookKeys. Exceptions are traced and give an empty string.
        /// </summary>
        public string GetHierarchicalBookKeys(string sNeededRight)
        {
            string sParentKeys = string.Empty;
            string sParentSelected = DornenoGlobal.ConvertNullAndTrim(DisplayContext["SelectedItemFromHierarchicalBook"]); //Item selected in a parent hierarchical book
            string sSubParentKeys = string.Empty;

            try
            {
                if (((this.BookProperties & App.BookProperty.Hierarchical) == App.BookProperty.Hierarchical) ||
                    (( this.BookProperties & App.BookProperty.HierarchicalSub) == App.BookProperty.HierarchicalSub))
                {
                    if (Filter.HasRestrictiveFilter() || Filter.ItemKeyFilterSQL.Length > 0 || IsHeirarchicalSubBookFilterApplied)
                    {
                        // When this sub book (not a root hierarchical book) is itself the selected
                        // sub book and a filter exists, no keys are returned, so the query is not
                        // narrowed further.
                        if (Filter.HasFilter() && string.Compare(((IGaltaNiaContainer)this).HierarchicalSubBookSelected, ItemKey, true) == 0 &&
                            ((this.BookProperties & App.BookProperty.Hierarchical) != App.BookProperty.Hierarchical))
                        {
                            sParentKeys = string.Empty;
                        }
                        else if (sParentSelected.Length > 0) // hierarchical book is used as a single valued field
                        {
                            // The SubCase and FollowUp relations of the selected parent supply the
                            // keys through the ref parameters.
                            m_App.Item.ShowRelatedCaseTypes(sParentSelected, "SubCase,FollowUp", ref sParentKeys, ref sSubParentKeys);
                        }
                        // there is no hierarchical case selected so we show the hierarchical cases that are in the tree as top level nodes
                        else // Not a hierarchical field so show the highest level items.
                        {
                            string sParentKey = this.ItemKey;
                            // With no right requested, read right "R" is used for the top-level
                            // lookup.
                            if (string.IsNullOrEmpty(sNeededRight))
                            {
                                sNeededRight = "R";
                            }
                            sParentKeys = this.GetPossibleHierarchicalBookKeys(sParentKey, sNeededRight);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sParentKeys;
        }

        /// <summary>
        /// Chooses which book keys a contact lookup is limited to, based on the list type. Address
        /// lists use every readable ADDRESS book. Account lists in a hierarchical book whose
        /// selected sub book is not this one use the hierarchical keys. Anything else uses this
        /// item's own encoded key.
        /// </summary>
        private string GetBookKeysForAddressContactLookup()
        {
            string result = string.Empty;

            try
            {
                // A reference from a person to an address means that the contactpeson belongs to the account instead of to the address.
                if (this.BookListType == App.BookListTypes.Address)
                {
                    result = this.Application.Item.GetBookKeysForSql("ADDRESS", "R");
                }
                // A reference from an address to a person means that the contactperson refers to the address.
                else if (this.BookListType == App.BookListTypes.Account && ((IGaltaNiaContainer)this).IsHierarchicalBook &&
                         string.Compare(((IGaltaNiaContainer)this).HierarchicalSubBookSelected, this.ItemKey, true) != 0)
                {
                    // Get the hierarchical address within the account book (Database point of view)
                    result = this.GetHierarchicalBookKeys("R");
                }
                else
                {
                    // Get the account address (Database point of view)
                    result = this.Application.DataConn.SqlEncode(this.ItemKey);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return result;
        }

        /// <summary>
        /// Overload taking the index hint as an enum. It passes the hint's string form to the
        /// string overload. If that call cleared the hint, because the Oracle ROWNUM wrapper
        /// already applied it, the enum is set to None so callers do not add the hint a second
        /// time.
        /// </summary>
        private void LimitResultsBySql(ref StringBuilder sbSql, ref int iStartRecord, ref int iMaxRecords, ref DornenoApp.Db.Index dbIndexHint, ref string sTableAlias)
        {
            try
            {
                string sIndexHint = dbIndexHint.ToString();

                LimitResultsBySql(ref sbSql, ref iStartRecord, ref iMaxRecords, ref sIndexHint, ref sTableAlias);

                if ((sIndexHint.Length ==0) && (dbIndexHint != Dorneno.DornenoApp.Db.Index.None))
                {
                    dbIndexHint = Dorneno.DornenoApp.Db.Index.None;
                }

            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
                // Errors are only traced unless ThrowErrorOnTimeOut is set; then the caller sees
                // the original exception.
                if (this.m_App.Config.ThrowErrorOnTimeOut)
                {
                    throw;
                }
            }
        }


        /// <summary>
        /// Appends paging to sbSql when iStartRecord is zero or more and iMaxRecords is positive;
        /// otherwise sbSql is left untouched. When the SQL does the whole paging, both counters are
        /// set to -1 so the caller skips no rows itself. The SqlServer TOP and Oracle ROWNUM paths
        /// only cap the row count and leave the counters, so the caller still skips iStartRecord
        /// rows. CountFullDataSetCount adds a COUNT(*) OVER() TOTALCNT column. The leading-only
        /// replacements assume sbSql starts with "SELECT ".
        /// </summary>
        private void LimitResultsBySql(ref StringBuilder sbSql, ref int iStartRecord, ref int iMaxRecords, ref string sIndexHint, ref string sTableAlias)
        {
            // sTableAlias and sIndexHint need to be passed down to the bottom-level function that makes the final sql-string for commit.
            // So after calling if for Oracle, we will clear sTableAlias and sIndexHint
            // SELECT * from hint(record with ROWNUM less than the record count that was selected by index-hint)

            try
            {
                if ((iStartRecord >= 0) && (iMaxRecords > 0))
                {
                    // Highest row number the TOP and ROWNUM variants must return: start 20 with
                    // max 10 gives 30.
                    int iMaxSelectCount = iStartRecord + iMaxRecords;
                    // DISTINCT is detected from FieldList, not from sbSql.
                    bool bDistinctSelect = FieldList.StartsWith("DISTINCT ");

                    // StringBuilder.Replace removes every "SELECT DISTINCT ", including those in
                    // subqueries. DISTINCT is later restored only on the leading SELECT, after TOP
                    // or TOTALCNT is placed. If nothing was replaced, the flag is cleared so
                    // DISTINCT is not added to SQL that never had it.
                    if (bDistinctSelect && (m_App.DataConn.DbType != DbProvider.MySql))
                    {
                        // Delete DISTINCT recursively unless database is MySql.
                        // This becomes a problem if we use SELECT DISTINCT with a LIMIT within a subquery.
                        int iOriginalLength = sbSql.Length;
                        sbSql.Replace("SELECT DISTINCT ", "SELECT ");

                        // No more replacing possible
                        if (iOriginalLength == sbSql.Length)
                        {
                            bDistinctSelect = false;
                        }
                    }

                    // Set in configuration. When true, SqlServer and Oracle page with OFFSET ...
                    // FETCH NEXT; when false, they use the older TOP or ROWNUM forms.
                    bool CanQueryPageWithOffsetAndFetch = Application.Config.DbPaginationSupported; // Oracle 12c or higher and SqlServer 2012 or higher

                    switch (m_App.DataConn.DbType)
                    {
                        // Start 20 with max 10 appends " LIMIT 20,10". DISTINCT is still in place
                        // for MySql, so TOTALCNT is skipped when bDistinctSelect is true;
                        // inserting it after SELECT would place it before DISTINCT.
                        case DbProvider.MySql: // "LIMIT iStartRecord,iMaxRecords" (start index zero based)
                            sbSql.Append(" LIMIT ");
                            sbSql.Append(DornenoGlobal.ConvertNumToStr(iStartRecord));
                            sbSql.Append(",");
                            sbSql.Append(DornenoGlobal.ConvertNumToStr(iMaxRecords));
                            // The size of the whole result as TOTALCNT, as on SqlServer and Oracle (MySQL 8, MariaDB 10.2).
                            if (CountFullDataSetCount && !bDistinctSelect)
                                sbSql.Replace("SELECT ", "SELECT COUNT(*) OVER() TOTALCNT, ", 0, "SELECT ".Length);

                            // Results limited by Sql
                            iStartRecord = -1;
                            // -1 tells the fetching code that the SQL already limited and
                            // positioned the result.
                            iMaxRecords = -1; // instead of -1, also allowed is iMaxRecords  = 0, because the code that does the querying does at least one row fetch if iMaxRecords <> -1
                            break;
                        case DbProvider.SqlServer: // SQL 2012 and later here only, supports one-way positioning "ORDER BY ITEM_KEY OFFSET iStartRecord FETCH NEXT iMaxRecords"
                            // OFFSET requires an ORDER BY, so "ORDER BY ITEM_KEY" is added when
                            // the text contains none. Start 20 with max 10 appends "OFFSET 20 ROWS
                            // FETCH NEXT 10 ROWS ONLY".
                            if (CanQueryPageWithOffsetAndFetch)
                            {
                                sbSql.Append((sbSql.ToString().Contains("ORDER BY") ? " OFFSET " : " ORDER BY ITEM_KEY OFFSET ") + DornenoGlobal.ConvertNumToStr(iStartRecord) + " ROWS FETCH NEXT " + DornenoGlobal.ConvertNumToStr(iMaxRecords) + " ROWS ONLY");

                                if (CountFullDataSetCount)
                                {
                                    sbSql.Replace("SELECT ", "SELECT COUNT(*) OVER() TOTALCNT, ", 0, "SELECT ".Length);
                                }

                                // Results limited by Sql
                                iStartRecord = -1;
                                iMaxRecords = -1;
                            }
                            // SqlServer << 2012 supports "SELECT TOP iMaxSelectCount" to limit results.
                            // This also requires complete Sql after Db-specific query optimizing. (else "TOP" is not included when final Sql is constructed at lower levels)
                            else
                            {
                                // TOP has no offset, so it takes iMaxSelectCount (30 in the
                                // example). The counters are not reset, which leaves skipping the
                                // first iStartRecord rows to the caller.
                                if (CountFullDataSetCount)
                                {
                                    sbSql.Replace("SELECT ", "SELECT TOP " + DornenoGlobal.ConvertNumToStr(iMaxSelectCount) + " COUNT(*) OVER() TOTALCNT, ", 0, "SELECT ".Length);
                                }
                                else
                                {
                                    sbSql.Replace("SELECT ", "SELECT TOP " + DornenoGlobal.ConvertNumToStr(iMaxSelectCount) + " ", 0, "SELECT ".Length);
                                }
                            }

                            if (bDistinctSelect)
                            {
                                // The replace works only on the first seven characters, so "SELECT
                                // TOP 30 ..." becomes "SELECT DISTINCT TOP 30 ...", with DISTINCT
                                // ahead of TOP.
                                sbSql.Replace("SELECT ", "SELECT DISTINCT ", 0, "SELECT ".Length);
                            }
                            break;
                        case DbProvider.Oracle: // Oracle12c and later here only, supports one-way positioning "OFFSET iStartRecord FETCH NEXT iMaxRecords"
                            if (CanQueryPageWithOffsetAndFetch)
                            {
                                // Same OFFSET/FETCH form as SqlServer, with ORDER BY ITEM_KEY
                                // supplied when missing.
                                sbSql.Append((sbSql.ToString().Contains("ORDER BY") ? " OFFSET " : " ORDER BY ITEM_KEY OFFSET ") + DornenoGlobal.ConvertNumToStr(iStartRecord) + " ROWS FETCH NEXT " + DornenoGlobal.ConvertNumToStr(iMaxRecords) + " ROWS ONLY");

                                if (CountFullDataSetCount)
                                {
                                    sbSql.Replace("SELECT ", "SELECT COUNT(*) OVER() TOTALCNT, ", 0, "SELECT ".Length);
                                }
                                if (bDistinctSelect)
                                {
                                    sbSql.Replace("SELECT ", "SELECT DISTINCT ", 0, "SELECT ".Length);
                                }

                                // Results limited by Sql
                                iStartRecord = -1;
                                iMaxRecords = -1;
                            }
                            // Oracle << 12c supports "SELECT * WHERE ROWNUM <= iMaxSelectCount" mechanism to limit results.
                            // This also requires complete Sql after Db-specific query optimizing. 
                            // (i.e. "WHERE ROWNUM" is not included when final Sql is constructed at lower levels, because Oracle specific adjustments are never done at lower levels)
                            else
                            {
                                // TOTALCNT and DISTINCT are put back into the inner query before
                                // it is wrapped, so the outer SELECT * passes them through.
                                if (CountFullDataSetCount)
                                {
                                    sbSql.Replace("SELECT ", "SELECT COUNT(*) OVER() TOTALCNT, ", 0, "SELECT ".Length);
                                }
                                if (bDistinctSelect)
                                {
                                    sbSql.Replace("SELECT ", "SELECT DISTINCT ", 0, "SELECT ".Length);
                                }
                                // The index hint and alias have to go into the inner query now.
                                // They are cleared so lower levels do not apply them again to the
                                // wrapper. Example: "SELECT * FROM (<inner>) WHERE ROWNUM <= 30".
                                string tsql = m_App.DataConn.AddIndexHint(sbSql.ToString(), sIndexHint, sTableAlias);

                                sIndexHint = string.Empty;
                                sTableAlias = string.Empty;

                                sbSql.Remove(0, sbSql.Length);
                                sbSql.Append("SELECT * FROM (");
                                sbSql.Append(tsql);
                                sbSql.Append(") WHERE ROWNUM <= ");
                                sbSql.Append(DornenoGlobal.ConvertNumToStr(iMaxSelectCount));
                            }
                            break;
                    }

                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
                if (this.m_App.Config.ThrowErrorOnTimeOut)
                {
                    throw;
                }
            }
        }

        #region IGaltaNia Members

        /// <summary>
        /// Convenience overload; passes an empty string as the final argument.
        /// </summary>
        public virtual void SetItemFromRel(string sRelItemType, string sItemRelType, bool bRelItemIsChild, int iStartRecord, int iMaxRecords, GaltaNia.GaltaNia.ItemIncludeDeletedRecords idrIncludeDeleted)
        {
            SetItemFromRel(sRelItemType, sItemRelType, bRelItemIsChild, iStartRecord, iMaxRecords, idrIncludeDeleted, string.Empty);
        }

        /// <summary>
        /// Defaults to read right "R".
        /// </summary>
        public string GetPossibleHierachicalBookKeys(string sParentKey)
        {
            return this.GetPossibleHierarchicalBookKeys(sParentKey, "R");
        }

        /// <summary>
        /// bHierarchicalSubBook is ignored; the call behaves like the one-argument overload.
        /// </summary>
        [Obsolete("GetPossibleHierachicalBookKeys with a bHierarchicalSubBook parameter is obsolete, use the overload without a bHierarchicalSubBook parameter instead")]
        public string GetPossibleHierachicalBookKeys(string sParentKey, bool bHierarchicalSubBook)
        {
            return this.GetPossibleHierarchicalBookKeys(sParentKey, "R");
        }
        /// <summary>
        /// Returns a comma-separated list of SQL-encoded book keys below sParentKey that the user
        /// holds sNeededRights on. When a filter, item-key filter SQL or sub-book filter is active,
        /// the list comes from the item layer. The current book's own key is then appended under
        /// the rules below. With no filter, no exclusive item selected and not in JoinNow mode, the
        /// result is just this book's encoded key.
        /// </summary>
        public string GetPossibleHierarchicalBookKeys(string sParentKey, string sNeededRights)
        {
            string sResult = string.Empty;
            try
            {
                // Uses HasFilter, which is broader than the HasRestrictiveFilter check in
                // GetHierarchicalBookKeys.
                bool applyFilter = this.Filter.HasFilter() || this.Filter.ItemKeyFilterSQL.Length > 0 || this.IsHeirarchicalSubBookFilterApplied;
                string selectedExclusiveItemKey = DornenoGlobal.ConvertNullAndTrim(this.DisplayContext["SelectedExclusiveItemKey"]);
                if (applyFilter)
                {
                    sResult = this.Application.Item.GetPossibleHierachicalBookKeys(sParentKey, string.Empty, this.ItemKey, sNeededRights, selectedExclusiveItemKey);
                }

                // Add the hierarchical book to the result :
                // Always add the hierarchical book itself when we have no filter, otherwise only when we have found a matching subbook.
                // But not if it is a folder.
                // But don't if we are in an exclusive document book.
                // But do if asked to add for exclusive document book.
                bool exclusiveDocumentBook = (this is IGaltaNiaContainer ti) && ti.IsExclusiveDocumentBook;
                // A selected exclusive item of type FOLDER inside an exclusive document book
                // blocks adding this book, unless this book is the hierarchical root (next line).
                bool folderSubject = exclusiveDocumentBook && this.Application.Item.GetItemType2(selectedExclusiveItemKey) == "FOLDER";
                // This comparison is case-sensitive, unlike most key comparisons in this file.
                bool addForExclusiveDocumentBook = exclusiveDocumentBook && string.Compare(((IGaltaNiaContainer)this).HierarchicalRootBookKey, this.ItemKey) == 0;
                bool addInJoinNowAppMode = false;

                // In JoinNow mode the book is added in DossierViewer mode, or when the user holds
                // the requested right: C needs MayEdit, A needs MayAdd, R needs MayView. Outside
                // JoinNow, it is added only when its key is not already in the list.
                if (DornenoApp.Config.IsJoinNow)
                {
                    switch (m_App.User.CurrentJoinNowAppMode)
                    {
                        case JoinNowAppMode.DossierViewer:
                            addInJoinNowAppMode = true;
                            break;
                        default:
                            if (this.Rights.MayEdit && string.Compare(sNeededRights, "C", true) == 0)
                            {
                                addInJoinNowAppMode = true;
                            }
                            else if (this.Rights.MayAdd && string.Compare(sNeededRights, "A", true) == 0)
                            {
                                addInJoinNowAppMode = true;
                            }
                            else if (this.Rights.MayView && string.Compare(sNeededRights, "R", true) == 0)
                            {
                                addInJoinNowAppMode = true;
                            }

                            break;
                    }
                }

                if (!folderSubject || addForExclusiveDocumentBook)
                {
                    // The duplicate check is a substring search of the raw key in the encoded
                    // list. The JoinNow rights path bypasses this check.
                    if (((sResult.IndexOf(this.ItemKey) < 0) && !DornenoApp.Config.IsJoinNow) || addInJoinNowAppMode)
                    {
                        // When recursing into subfolders from a folder list, the current hierarchical book will be added for each folder,
                        // when the selected exclusive item is a folder lower in the tree.
                        // This results in duplicate rows in e.g. the Readers, the Execution List and all aggregated views (subject items).
                        // Thus only add the current hierarchical book when the exclusive item key is not present in the list.
                        if (string.IsNullOrEmpty(selectedExclusiveItemKey))
                        {
                            // A comma is written only between entries, so an empty list becomes
                            // just the encoded key.
                            if (sResult.Length > 0)
                            {
                                sResult += ",";
                            }

                            sResult += m_App.DataConn.SqlEncode(this.ItemKey);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sResult;
        }



        /// <summary>
        /// Sets the linked profile by searching the linked items for one of the specified type. If one is found the linked profile is loaded from that item, otherwise
        /// the default profile is returned.
        /// </summary>
        /// <param name="sRelItemType">The type to search for in the linked documents</param>
        /// <param name="sFirstLinkedItemKey">The key of the first linked item (prevent to perform another linked query)</param>
        /// <returns>The profile key</returns>
        public string SetLinkedProfile(string sRelItemType, string sFirstLinkedItemKey)
        {
            // Both values are stored for RelItemType and FirstLinkedItemKey before any lookup.
            // Nothing here catches exceptions, so a failing lookup reaches the caller.
            string sProfileKey = string.Empty;
            m_sRelItemType = sRelItemType;
            m_sFirstLinkedItemKey = sFirstLinkedItemKey;

            // A negative index means the type has no linked-profile slot, so the profile's own
            // mapping is skipped and only the linked-item fallback can give a key.
            int iType = DornenoProfile.LinkedProfileItemTypeIndex(sRelItemType);

            if (iType >= 0)
            {
                string sDefaultProfile = this.ItemParentProfileKey;
                // A missing FormFields yields null through the null-conditional, and the next
                // check turns it into an empty string.
                sProfileKey = this.FormFields?.GetLinkedProfileKey((DornenoProfile.LinkedProfileItemType)iType);
                
            }

            if (sProfileKey == null)
            {
                sProfileKey = string.Empty;
            }

            if (string.IsNullOrEmpty(sProfileKey) && (sFirstLinkedItemKey != null) && (sFirstLinkedItemKey.Length > 0))
            {
                // Fallback: the first linked item is loaded with this item's display context. Its
                // parent profile key is used, or the application default profile for it when that
                // is empty.
                IGaltaNia aGaltaNia = GaltaNia.GaltaNia.GetItemFromKey(sFirstLinkedItemKey, Application, sRelItemType);
                aGaltaNia.DisplayContext.CopyFrom(this.DisplayContext);
                sProfileKey = aGaltaNia.ItemParentProfileKey;
                if (string.IsNullOrEmpty(sProfileKey))
                {
                    sProfileKey = Application.Item.DefaultProfile(aGaltaNia);
                }
            }

            return sProfileKey;
        }



        #endregion

        /// <summary>
        /// Both getters replace a null field with an empty string on first read and store it, so
        /// callers never get null.
        /// </summary>
        protected string RelItemType { get { return m_sRelItemType == null ? m_sRelItemType = string.Empty : m_sRelItemType; } }
        public string FirstLinkedItemKey { get { return m_sFirstLinkedItemKey == null ? m_sFirstLinkedItemKey = string.Empty : m_sFirstLinkedItemKey; } }
        /// <summary>
        /// Looks up the key in the first table of the loaded data set. The SqlEncode output is
        /// embedded in a DataTable.Select filter expression.
        /// </summary>
        public bool ItemKeyExistsInDataset(string sItemKey)
        {
            return m_dsDataSet.Tables[0].Select("ITEM_KEY=" + m_App.DataConn.SqlEncode(sItemKey)).Length != 0;
        }
        /// <summary>
        /// sFilter uses DataTable.Select expression syntax and is applied to the first table only.
        /// </summary>
        public bool ItemExistsInDataset(string sFilter)
        {
            return m_dsDataSet.Tables[0].Select(sFilter).Length != 0;
        }
        /// <summary>
        /// Returns ITEM_KEY of the first row matching the filter, or an empty string when no row
        /// matches.
        /// </summary>
        public string ItemKeyInDataset(string sFilter)
        {
            DataRow[] dr = m_dsDataSet.Tables[0].Select(sFilter);
            if (dr.Length != 0)
                return dr[0]["ITEM_KEY"].ToString();
            else
                return "";
        }
        /// <summary>
        /// Replaces the data set with an empty one named ITEM and clears the cached SQL field list.
        /// If the item is marked cached in its display context, a warning is traced.
        /// </summary>
        private void ResetDataSet()
        {
            m_dsDataSet = new DataSet("ITEM");
            m_sSqlFieldList = "";
            WarnIfCached();
        }
        /// <summary>
        /// The exception object is only written to the trace, never thrown.
        /// </summary>
        private void WarnIfCached()
        {
            if (m_dcDisplayContext != null && m_dcDisplayContext["cached"] != null)
                Trace.Write(new UnsafeCachedItemException(this));
        }
        public DataSet ItemDataSet { get { return m_dsDataSet; } set { m_dsDataSet = value; } }

        public BookSearchResult ExternalSearchBookSearchResult { get; set; }

        public string ChildType { get { return m_sChildType; } }
        public string RelType { get { return m_sRelType; } }
        public bool KeysOnly { get { return m_bKeysOnly; } set { m_bKeysOnly = value; } }
        public bool AllFields { get { return m_bAllFields; } set { m_bAllFields = value; } }


        public string FieldList { get { return m_sFieldList; } set { m_sFieldList = value; } }

        /// <summary>
        /// Returns the stored XML result when there is one; otherwise the current data set is
        /// serialized on each read.
        /// </summary>
        public string ChildXml { get { return m_sXmlResult.Length == 0 ? DornenoGlobal.DatasetToXml(m_dsDataSet) : m_sXmlResult; } }

        /// <summary>
        /// Same lookup as the overload below; the async setting is discarded.
        /// </summary>
        public string GetAutomaticWorkflow()
        {
            DefaultWorklowASyncSettings wasASyncSetting;
            return GetAutomaticWorkflow(out wasASyncSetting);
        }


        /// <summary>
        /// Returns the workflow key to attach automatically, or empty. Nothing is looked up unless
        /// workflow is enabled and this item is a workflow main item type. The first non-deleted
        /// DEFAULTWORKFLOWSETTING under the parent applies only to items created on or after its
        /// DATE1. TEXT1 gives a fixed workflow key. Otherwise TEXT2 names an item column whose
        /// value picks a key from the setting's memo XML. NUM2 becomes the async setting.
        /// </summary>
        public string GetAutomaticWorkflow(out DefaultWorklowASyncSettings wasASyncSetting)
        {
            wasASyncSetting = DefaultWorklowASyncSettings.None;
            string sWFKey = string.Empty;
            bool bUseWorkflow = Application.Config.UseWorkflow;
            bool bIsWorkflowMainItemType = IsWorkflowMainItemType;

            if (bUseWorkflow && bIsWorkflowMainItemType)
            {
                DataSet dataSet = new DataSet("AUTOWF");
                try
                {
                    string sSql;
                    string parentItemKey = m_sParentItem;
                    //the AUTOWF:CASETYPE will link a workflow to all items of the same itemType in the book 
                    string itParentKey = DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["IT_PARENT_KEY"]);
                    if (string.Compare(itParentKey, parentItemKey, true) != 0)//bijvoorbeeld bij subdossiers dan moetje de ouder itemtypekey hebben
                    {
                        parentItemKey = itParentKey;
                    }
                    // The setting row holds TEXT1 (fixed workflow key), TEXT2 (item column name),
                    // DATE1 (cutoff), NUM2 (async mode) and ITEM_KEY (key of the memo).
                    sSql = "SELECT ITEM_KEY, TEXT1, TEXT2, DATE1, NUM2 FROM ITEM WHERE IT_PARENT_KEY = " + m_App.DataConn.SqlEncode(parentItemKey) + " AND ITEMTYPE_KEY = 'DEFAULTWORKFLOWSETTING' AND ITEM_DELETED IS NULL";
                    DataRow AutomaticWorkflow = Application.DataConn.SqlFirstRow(sSql, Dorneno.DornenoApp.Db.Index.PossibleCaseWFSettings_ON);
                    if (AutomaticWorkflow != null)
                    {
                        int comparevalue = 0;
                        try
                        {
                            // An item created earlier than DATE1 gives a negative result, and no
                            // workflow is chosen. A conversion failure is swallowed and leaves 0,
                            // so the setting still applies.
                            if (AutomaticWorkflow["DATE1"] != DBNull.Value && this.ItemDataRow["ITEM_CREATED"] != DBNull.Value)
                            {
                                comparevalue = DateTime.Compare(Convert.ToDateTime(this.ItemDataRow["ITEM_CREATED"]), Convert.ToDateTime(AutomaticWorkflow["DATE1"]));
                            }
                        }
                        catch
                        {
                        }
                        if (comparevalue >= 0) //als DATE1 leeg dan is comparevalue 0
                        {
                            // The async setting is set once the date test passes, even if no key
                            // is found afterwards.
                            wasASyncSetting = (DefaultWorklowASyncSettings)DornenoGlobal.ConvertNullToInt32(AutomaticWorkflow["NUM2"]);
                            string tmpText1 = DornenoGlobal.ConvertNullAndTrim(AutomaticWorkflow["TEXT1"]);
                            if (tmpText1.Length > 0)//eerste gebruiken
                            {
                                sWFKey = tmpText1;
                            }
                            else
                            {
                                string sField = DornenoGlobal.ConvertNullAndTrim(AutomaticWorkflow["TEXT2"]);
                                if (sField.Length > 0)
                                {
                                    //de caseproperty waarde vergelijken met de opgegeven MOET zijn
                                    string sWFCaseProperty = DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow[sField]);
                                    // An empty value in the named column means no workflow. Other
                                    // values are matched case-insensitively against the val
                                    // attribute of each child of the memo XML's first node. The
                                    // first match's inner text, trimmed at the end, is the key.
                                    if (sWFCaseProperty.Length > 0)
                                    {
                                        //dan ja wf instantiêren 
                                        string xml = this.Application.Item.GetItemMemo(DornenoGlobal.ConvertNullAndTrim(AutomaticWorkflow["ITEM_KEY"]));
                                        if (xml.Length > 0)
                                        {
                                            XmlDocument xmlDoc = new XmlDocument();
                                            xmlDoc.LoadXml(xml);
                                            //child kindjes - val=""..
                                            foreach (XmlNode node in xmlDoc.FirstChild.ChildNodes)
                                            {
                                                // A child without a val attribute throws here. The
                                                // outer catch traces it and the key stays empty.
                                                if (string.Compare(DornenoGlobal.ConvertNullAndTrim(node.Attributes["val"].Value), sWFCaseProperty, true) == 0)
                                                {
                                                    sWFKey = node.InnerText.TrimEnd();
                                                    break;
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
                    Trace.WriteLine(ex);
                }
            }

            return sWFKey;
        }
        /// <summary>
        /// Attaches a workflow instance to this item and returns the instance key, or empty. An
        /// empty sAutomaticWFKey is resolved with GetAutomaticWorkflow, which also supplies the
        /// async setting. A caller-supplied key keeps the setting at None. WorkflowLinkErrorMessage
        /// is filled only by AddInstanceToItem and stays None on earlier exits.
        /// </summary>
        internal string InstantiateAutomaticWorkflow(string sAutomaticWFKey, out Dorneno.DornenoApp.WorkFlow.WorkflowLinkError WorkflowLinkErrorMessage)
        {
            string sWFKey = string.Empty;
            WorkflowLinkErrorMessage = WorkflowLinkError.None;

            try
            {

                DefaultWorklowASyncSettings asyncSetting = DefaultWorklowASyncSettings.None;
                if (sAutomaticWFKey.Length == 0)
                {
                    sAutomaticWFKey = this.GetAutomaticWorkflow(out asyncSetting);
                }
                if (sAutomaticWFKey.Length > 0)
                {
                    OGaltaNiaWorkFlow galtaNiaWorkflow = new OGaltaNiaWorkFlow(sAutomaticWFKey, this.Application);
                    // Without workflow rights, the localized message with %1 as user name and %2
                    // as workflow name is only traced, and empty is returned.
                    if (!galtaNiaWorkflow.HasWorkflowRights)
                    {
                        string sMessage = Application.LoadString("WORKFLOW_RIGHTS", Application.User.Language);
                        sMessage = sMessage.Replace("%1", Application.User.UserName);
                        sMessage = sMessage.Replace("%2", galtaNiaWorkflow.WorkflowName);
                        Trace.WriteLine(sMessage);
                        return sWFKey;
                    }

                    bool linkWorkflowManually = DornenoGlobal.ConvertNullToBool(this.DisplayContext["LinkWorkflowManually"]);

                    // The LinkWorkflowManually display-context flag skips the deleted-workflow and
                    // archived-instance checks.
                    if (linkWorkflowManually || (!galtaNiaWorkflow.IsWorkflowDeleted && !this.ArchivedWorkflowInstanceLinked(galtaNiaWorkflow)))
                    {
                        // The has-workflow marker is set before the instance is added, whatever
                        // the outcome of the add.
                        m_iHasWorkflow = 1;
                        IGaltaNiaWFInstance wfInstance = galtaNiaWorkflow.AddInstanceToItem(this, out WorkflowLinkErrorMessage, asyncSetting);

                        // Only an instance that reports Exists gives a key back.
                        if (wfInstance != null && wfInstance.Exists)
                        {
                            sWFKey = wfInstance.ItemKey;
                        }
                        m_App.Item.WriteCacheStatistics();
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sWFKey;
        }
        /// <summary>
        /// Resolves the automatic workflow itself, since an empty key is passed on.
        /// </summary>
        public string LinkAutomaticWorkflow()
        {
            string sAutomaticWFKey = string.Empty;
            return this.LinkAutomaticWorkflow(sAutomaticWFKey);

        }
        /// <summary>
        /// The link error is discarded; use the three-argument overload to inspect it.
        /// </summary>
        public string LinkAutomaticWorkflow(string sAutomaticWFKey)
        {
            Dorneno.DornenoApp.WorkFlow.WorkflowLinkError WorkflowLinkErrorMessage = WorkflowLinkError.None;

            return this.InstantiateAutomaticWorkflow(sAutomaticWFKey, out WorkflowLinkErrorMessage);
        }

        public string LinkAutomaticWorkflow(string sAutomaticWFKey, out Dorneno.DornenoApp.WorkFlow.WorkflowLinkError WorkflowLinkErrorMessage)
        {

            return this.InstantiateAutomaticWorkflow(sAutomaticWFKey, out WorkflowLinkErrorMessage);
        }

        /// <summary>
        /// Sets visibility through the item column named by the SETINVISIBLE macro field of the
        /// item-only profile. Only the creator or an admin user may change it. Making visible
        /// requires ITEM_APPLIES_TO to be empty, or admin, and stores "1" with "|user|". Hiding
        /// requires ITEM_APPLIES_TO to equal "|user|", or admin, and stores "0" and clears it.
        /// Commit runs and true is returned whenever the creator/admin test passes. No exception is
        /// caught here.
        /// </summary>
        public virtual bool SetItemVisible(bool bVisible)
        {
            bool sResult = false;
            string sFormKey = this.ItemParentProfileKey;
            DornenoProfile profile = new DornenoProfile(this.Application, sFormKey, DornenoProfile.ProfileType.ItemOnly);
            profile.Load();
            // The pipe-delimited list holds each accepted spelling of the macro, so any of them
            // finds the field.
            DornenoField setInvisField = profile.GetMacroField("|SETINVISIBLE()|SETINVISIBLE(TRUE)|SETINVISIBLE(ON)|SETINVISIBLE(1)|SETINVISIBLE(FALSE)|SETINVISIBLE(OFF)|SETINVISIBLE(0)|");
            if (setInvisField != null)
            {
                string sItemField = setInvisField.Field;
                if (sItemField.Length > 0)
                {
                    //alleen als het item van jezelf is of je owner bent

                    if (DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["ITEM_CREATED_BY"]) == this.Application.User.UserName || this.Application.User.IsAdminUser())
                    {
                        string sAppliesTo = DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["ITEM_APPLIES_TO"]);
                        if (bVisible)
                        {
                            if (sAppliesTo.Length == 0 || this.Application.User.IsAdminUser())
                            {
                                this.ItemDataRow[sItemField] = "1";
                                this.ItemDataRow["ITEM_APPLIES_TO"] = "|" + this.Application.User.UserName + "|";
                            }
                        }
                        else
                        {
                            if (sAppliesTo == "|" + this.Application.User.UserName + "|" || this.Application.User.IsAdminUser())
                            {
                                this.ItemDataRow[sItemField] = "0";
                                this.ItemDataRow["ITEM_APPLIES_TO"] = string.Empty;
                            }
                        }
                        this.Commit();
                        sResult = true;
                    }
                }
            }

            return sResult;
        }

        /// <summary>
        /// Reads the state that SetItemVisible writes. Unspecified is returned when there is no
        /// macro field, no column name, a user who is neither creator nor admin, or an exception.
        /// </summary>
        public virtual GaltaNia.GaltaNia.ItemVisibleState GetItemVisible()
        {
            GaltaNia.GaltaNia.ItemVisibleState iResult = GaltaNia.GaltaNia.ItemVisibleState.Unspecified;
            try
            {
                string sFormKey = this.ItemParentProfileKey;
                DornenoProfile profile = new DornenoProfile(this.Application, sFormKey, DornenoProfile.ProfileType.ItemOnly);
                profile.Load();
                DornenoField setInvisField = profile.GetMacroField("|SETINVISIBLE()|SETINVISIBLE(TRUE)|SETINVISIBLE(ON)|SETINVISIBLE(1)|SETINVISIBLE(FALSE)|SETINVISIBLE(OFF)|SETINVISIBLE(0)|");
                if (setInvisField != null)
                {
                    string sItemField = setInvisField.Field;
                    if (sItemField.Length > 0)
                    {
                        //alleen als het item van jezelf is of je owner bent
                        if (DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["ITEM_CREATED_BY"]).Equals(this.Application.User.UserName) || this.Application.User.IsAdminUser())
                        {
                            // The value is upper-cased and counts as visible when it contains 1, Y
                            // or J. For example "yes" gives Visible, while "0" or an empty value
                            // gives Invisible.
                            if (DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow[sItemField]).ToUpper().IndexOfAny("1yYjJ".ToCharArray()) >= 0)
                            {
                                iResult = GaltaNia.GaltaNia.ItemVisibleState.Visible;
                            }
                            else
                            {
                                iResult = GaltaNia.GaltaNia.ItemVisibleState.Invisible;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return iResult;
        }

        /// <summary>
        /// Returns the highest BARCODE in the range from 'Z0000000000' up to but excluding 'ZFF',
        /// read with the ITEM_IDXBARCODE hint. When none exists, the seed "Z0000000000" is
        /// returned. On an exception the result stays empty, and the parse in GenerateBarcode then
        /// fails.
        /// </summary>
        private string GetMaxBarcodeValue()
        {
            string sResult = string.Empty;
            string sQuery = string.Empty;
            try
            {
                sQuery = "SELECT MAX(BARCODE) FROM ITEM WHERE BARCODE IS NOT NULL AND BARCODE >= 'Z0000000000' AND BARCODE < 'ZFF'";
                sResult = this.m_App.DataConn.SqlFirstString(sQuery, "ITEM_IDXBARCODE");
                //indien niet gevonden iets beginnen met nummer
                if (sResult.Length == 0)
                {
                    sResult = "Z0000000000";
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sResult;
        }

        /// <summary>
        /// Takes characters 1 to 6 of the highest barcode as a hex counter and adds one. The first
        /// four upper-case hex digits of a CRC32 over the new value plus this item's key are
        /// appended. From the seed, counter 0 becomes "Z000001" followed by four checksum
        /// characters, eleven in all. A non-hex counter throws, which is caught, and empty is
        /// returned.
        /// </summary>
        public string GenerateBarcode()
        {
            string sMaxBarcodeValue = string.Empty;
            string sNewBarcodeValue = string.Empty;
            string sCRC = string.Empty;

            try
            {
                sMaxBarcodeValue = this.GetMaxBarcodeValue();

                int i = int.Parse(sMaxBarcodeValue.Substring(1, 6), NumberStyles.HexNumber);
                // Hex formatting is lower-case, so upper-casing is needed: 0x1B becomes "00001B".
                // PadLeft never truncates, so past FFFFFF the counter takes seven digits.
                sNewBarcodeValue = "Z" + Convert.ToString(i + 1, 16).PadLeft(6, '0').ToUpper();
                // A checksum shorter than four hex digits is padded on the right with '0' before
                // being cut to four.
                sCRC = Convert.ToString(NortaLia.DornenoCrc32(sNewBarcodeValue + m_sItemKey), 16).ToUpper().PadRight(4, '0');
                sCRC = sCRC.Substring(0, 4);
                sNewBarcodeValue += sCRC;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sNewBarcodeValue;

        }

        /// <summary>
        /// Queues a PROTOSTASKS row for sTask on sParentKey, holding the case type found in the
        /// column named by the PROTOSCASETYPES table field. Nothing is queued when running inside
        /// the two processes named below. Nothing is queued when the field or the case-type value
        /// is empty, or when a HANDLEFOLDER task for the parent is already pending or handled.
        /// </summary>
        protected void InsertProtosTask(string sTask, string sParentKey, string sLinkedDocumentKey)
        {
            string sEventName = string.Empty;
            string sHasFolder = string.Empty;
            string sSql;
            string sResult;

            try
            {
                //in het geval dat het protos tasks inserten nooit uit te voeren met protos tasks. Omdat bijvoorbeeld bij het maken van een document bij protos de link naar
                //het dossier overschreven wordt.
                try
                {
                    // The check uses the executable name of the current process from the first
                    // command-line argument. A failure here is traced and the method carries on.
                    string[] argv = Environment.GetCommandLineArgs();
                    if (argv != null)
                    {
                        if (argv.Length > 0)
                        {

                            string sProgram = Path.GetFileName(argv[0]);
                            if (string.Compare(sProgram, "ProtosTasksService.exe", true) == 0 || string.Compare(sProgram, "DornenoProtosInteropServer.exe", true) == 0)
                            {
                                return;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Trace.Write(ex);
                }

                //gehele casetype ophalen
                if ((string.Compare(sTask, "NEWFOLDER") == 0) || (string.Compare(sParentKey, this.ItemKey) == 0))//als je in het dossier zelf al bent dan deze altijd
                {
                    // NEWFOLDER, or a parent that is this item, reads the field name from this
                    // item's form fields; otherwise it is read from the parent.
                    sEventName = m_App.Item.GetTableField(this.FormFields, "PROTOSCASETYPES", true);
                }
                else
                {
                    sEventName = m_App.Item.GetTableField(sParentKey, "PROTOSCASETYPES", true);
                }
                if (sEventName.Length > 0)
                {
                    sResult = "";
                    if (string.Compare(sTask, "NEWFOLDER") == 0)
                    {
                        // For NEWFOLDER, the column's value before the current edit is read. A
                        // non-empty value ends the method without inserting.
                        sResult = this.ItemDataRow[sEventName, DataRowVersion.Original].ToString().TrimEnd();
                    }
                    if (sResult.Length == 0)
                    {
                        //als nieuwe casetype hetzelfde is als huidige parent dan enkel task inserten
                        if (sParentKey != this.ItemKey)
                        {
                            // A different parent is queried in the database for its current value.
                            // For this item, the current in-memory row version holds the newly set
                            // case type.
                            sResult = m_App.Item.QueryField(sEventName, sParentKey); //query database om te zorgen dat je nieuwe waarde krijgt
                        }
                        else
                        {
                            sResult = this.ItemDataRow[sEventName, DataRowVersion.Current].ToString().TrimEnd();//dit is de nieuwe caseytpe
                        }
                        if (string.Compare(sTask, "HANDLEFOLDER") == 0)
                        {
                            //test of er een HANDLEFOLDER aanwezig is die nog niet is opgepakt
                            sHasFolder = m_App.DataConn.SqlFirstString("SELECT COUNT(ITEM_KEY) FROM PROTOSTASKS WHERE EVENT_NAME='HANDLEFOLDER' AND ITEM_KEY=" + m_App.DataConn.SqlEncode(sParentKey));
                            // PROTOSHANDLED is only counted when PROTOSTASKS has no HANDLEFOLDER
                            // row for the parent. A non-zero count from either query clears the
                            // case type, and nothing is inserted.
                            if (string.Compare(sHasFolder, "0") == 0)
                            {
                                //alleen toevoegen indien HANDLEFOLDER nog niet is opgepakt
                                sHasFolder = m_App.DataConn.SqlFirstString("SELECT COUNT(ITEM_KEY) FROM PROTOSHANDLED WHERE EVENT_NAME='HANDLEFOLDER' AND ITEM_KEY=" + m_App.DataConn.SqlEncode(sParentKey));
                            }
                            if ((string.Compare(sHasFolder, "0") != 0) || (string.Compare(sHasFolder, "0") != 0))
                            {
                                sResult = string.Empty;
                            }
                        }
                        //indien nieuwe caestype aanwezig dan pas inserten (zo niet dan gaat het om een nieuw item)
                        if (sResult.Length > 0)
                        {
                            // Values are embedded with SqlEncode: current user, case type, parent
                            // key, task name and linked document key.
                            sSql = "INSERT INTO PROTOSTASKS (USER_KEY, PROTOSCASETYPE, ITEM_KEY, EVENT_NAME, REFERENCE_VALUE) VALUES (" +
                                m_App.DataConn.SqlEncode(m_App.User.UserName) + ", " +
                                m_App.DataConn.SqlEncode(sResult) + ", " +
                                m_App.DataConn.SqlEncode(sParentKey) + ", " +
                                m_App.DataConn.SqlEncode(sTask) + ", " +
                                m_App.DataConn.SqlEncode(sLinkedDocumentKey) + ")";
                            m_App.DataConn.SqlExec(sSql);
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
        /// Emails every item field.
        /// </summary>
        public bool SendAsEmail(SendEmailParameter EmailParam)
        {
            return SendAsEmail(EmailParam, GaltaNia.GaltaNia.IncludeItemFieldType.All);
        }

        /// <summary>
        /// Appends the item data to the body, defaults the mail's ItemKey to this item when it is
        /// null or empty, and sends. Returns false when sending fails or throws.
        /// </summary>
        public bool SendAsEmail(SendEmailParameter EmailParam, GaltaNia.GaltaNia.IncludeItemFieldType FieldsToEmail)
        {
            bool bResult = false;

            try
            {
                EmailParam = AppendMailBody(EmailParam, FieldsToEmail);

                if (EmailParam.ItemKey == null || EmailParam.ItemKey.Length == 0)
                {
                    EmailParam.ItemKey = ItemKey;
                }
                
                bResult = Application.Email.SendEmail(EmailParam);
               
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return bResult;
        }

        /// <summary>
        /// Extends the caller's bodies with this item's field data. An HTML body without an &lt;img
        /// tag gets its "&lt;br /&gt;" tags rewritten and its text links fixed. An HTML body with
        /// images is marked so they are sent separately. A non-empty HTML body then gets the Arial
        /// 10 default font. The prepared data is appended only when PrepareEmailDataInternal
        /// succeeds and yields plain text.
        /// </summary>
        public SendEmailParameter AppendMailBody(SendEmailParameter EmailParam, GaltaNia.GaltaNia.IncludeItemFieldType FieldsToEmail)
        {
            try
            {
                // A null HTML body becomes empty so the Length checks below and the later append
                // cannot fail.
                if (EmailParam.HtmlBodyText == null)
                {
                    EmailParam.HtmlBodyText = string.Empty;
                }
                if (EmailParam.HtmlBodyText.Length > 0)
                {
                    // The search for "<img " ignores case.
                    if (EmailParam.HtmlBodyText.IndexOf("<img ", StringComparison.InvariantCultureIgnoreCase) < 0)
                    {
                        //no imagetags found in HtmlBodyText so we append the ItemData
                        EmailParam.HtmlBodyText = EmailParam.HtmlBodyText.Replace("<br />", " <br> ");
                        EmailParam.HtmlBodyText = DornenoGlobal.FixTextLinks(EmailParam.HtmlBodyText);
                    }
                    else
                    {
                        //if images are found in html only body the images are send separately
                        EmailParam.ResolveSendEmailImages = true;
                    }

                    EmailParam.HtmlBodyText = DornenoGlobal.AddDefaultFontToMemoHtml(EmailParam.HtmlBodyText, "Arial", 10);
                }

                string bodyText, htmlBody;
                // Bij files is de ExifDataValue opgehaald met PrepareEmailData (vanwege de emailondertekening) en dan kun je deze best meesturen.
                if (this.PrepareEmailDataInternal(FieldsToEmail, true, out bodyText, out htmlBody))
                {
                    if (!string.IsNullOrEmpty(bodyText))
                    {
                        // Existing plain text is separated from the item data by a blank line.
                        string itemdata = m_App.Item.ProcessItemDataForPlainBody(bodyText, FieldsToEmail);
                        if (EmailParam.BodyText == null)
                        {
                            EmailParam.BodyText = string.Empty;
                        }
                        if (EmailParam.BodyText.Length > 0)
                        {
                            EmailParam.BodyText += Environment.NewLine + Environment.NewLine;
                        }
                        EmailParam.BodyText += itemdata;

                        // Existing HTML is separated by two line breaks. The HTML item data is
                        // added only together with the plain text, because both sit under the
                        // bodyText check.
                        if (EmailParam.HtmlBodyText.Length > 0)
                        {
                            EmailParam.HtmlBodyText += "<br><br>";
                        }
                        EmailParam.HtmlBodyText += htmlBody;                       
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return EmailParam;
        }
    }
}

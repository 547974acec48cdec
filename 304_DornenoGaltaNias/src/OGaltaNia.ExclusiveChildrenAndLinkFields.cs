using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;

using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.GaltaNias
{
    /// <summary>
    /// This class represents an item.
    /// </summary>
    public partial class OGaltaNia : IGaltaNia
    {
		#region IGaltaNia Members


		/// <summary>
		/// Returns related item keys for an item
		/// </summary>
		/// <param name="sRelItemType">The item type that the related items need to have</param>
		/// <param name="sRelType">The type of relation to search</param>
		/// <param name="bIsParent">True when this item is the parent in the relationship. When false, this item is the child in the relationship.</param>
		/// <returns></returns>
        public string[] GetRelItemKeys(string sRelItemType, string sRelType, bool bIsParent, GetRelItemKeysParameters oParameters)
        {
            try
            {
                // Make a copy to avoid changing the filter condition in the original parameter object
                if (oParameters != null)
                {
                    // The clone matters because later steps overwrite OrderBy, FilterKeys and
                    // IndexHint on this object. Without it, a caller reusing its parameter object
                    // would get "S."- or "I."-prefixed sort fields and injected subqueries on the
                    // next call.
                    oParameters = oParameters.Clone();
                }

                bool bJoinItem = false;
                bool bJoinRole = false;
                bool bNeedBookNameFilter = (oParameters != null) && !String.IsNullOrEmpty(oParameters.BookNameOrSubjectFilter);
                bool bNumericBookNameFilter = bNeedBookNameFilter && Dorneno.EvdaBex.DornenoGlobal.IsNumeric(oParameters.BookNameOrSubjectFilter);
                Index useIndexHint;
                string sTableAlias;
                string sSql;

                // Only for the parent side of HIERARBOOKDATA and only when the caller gave no
                // FilterKeys. Explicit keys always win over the generated subquery.
                if (sRelType == "HIERARBOOKDATA" && bIsParent == true)
                {
                    // Backwards compatibility
                    if ((oParameters == null) || (oParameters.FilterKeys == null))
                    {
                        // In test mode no subquery is added, so all children of the relation type
                        // are returned.
                        if (!DornenoGlobal.TestMode)  // Not supported in test mode since we can't access the ITEM table
                        {
                            // Parent probably doesn't know the keys of its children. Get them into a subquery
                            if (oParameters == null)
                            {
                                // A parameter object is created here, so from this point on
                                // oParameters is never null for this relation. That turns on the
                                // parameter-dependent branches below, such as the deleted-link
                                // switch.
                                oParameters = new Dorneno.GaltaNia.GetRelItemKeysParameters();
                            }
                            string sSubQuery = "SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY='BOOKDATA' AND ITEMTYPE_KEY='CONTAINER' AND ITEM_DELETED IS NULL";
                            // FilterKeys is appended directly after the key column, so it must
                            // start with an operator such as " IN (...)". The ITEMREL2 hint set
                            // here is used because IndexHint is no longer none.
                            oParameters.FilterKeys = " IN (" + Application.DataConn.AddIndexHint(sSubQuery, Index.IndexITEM7) + ")";
                            oParameters.IndexHint = Index.IndexITEMREL2;
                        }
                    }
                }

                // Note: For table ITEM, the index IndexITEM3 (ITEMID1 and ITEMID2) looked usefull for queries like "I.SUBJECT1 like '%xxx%'" like in a file open dialog box, but MySQL doesn't consider using it.
                //       Also, it doesn't help making the folder file queries faster.

                sSql = "SELECT ";
                if (bIsParent == true)
                {
                    sSql += "R.CHILD_KEY";
                }
                else
                {
                    sSql += "R.PARENT_KEY";
                }
                if (oParameters != null)
                {
                    if (oParameters.IncludeItemParent || oParameters.IncludeBookNameAndSequence)
                    {
                        sSql += ", I.IT_PARENT_KEY";
                    }
                }
                if ((oParameters != null) && oParameters.IncludeBookNameAndSequence)
                {
                    sSql += ", I.IT_SEQUENCE";
                }
                if ((oParameters != null) && oParameters.IncludeItemRelExtensionKey)
                {
                    sSql += ", R.ITEMREL_EXTENSION_KEY";
                }

                // OrderBy
                if (oParameters != null && this.OrderByItemRelExtensionField != null &&
                    this.OrderByItemRelExtensionField.Length > 0)
                {
                    // Sorting by the extension field takes precedence over role filtering; the two
                    // joins are never combined. ITEMREL_KEY is selected so it can be appended to
                    // each key later. That keeps links with the same related item distinct.
                    sSql += ", R.ITEMREL_KEY FROM ITEMREL R LEFT OUTER JOIN ITEM S ON R.ITEMREL_EXTENSION_KEY = S.ITEM_KEY AND S.ITEM_DELETED IS NULL ";
                    if (oParameters.OrderBy != null && oParameters.OrderBy.Length > 0)
                        oParameters.OrderBy = "S." + this.OrderByItemRelExtensionField + ", " + oParameters.OrderBy;
                    else
                        oParameters.OrderBy = "S." + this.OrderByItemRelExtensionField;
                }
                // Role filtering
                // First part of a join clause to only return itemrels with a certain role
                // Only add the condition when the doc types of the related items can have roles
                // and when the role key is valid (we don't get here when the role is not valid, 
                // when this is the case OrderBy is empty)

                else if (oParameters != null && oParameters.RoleKey.Length > 0 &&
                          Application.Item.IsValidItemTypeForRole(sRelItemType) &&
                          string.Compare(oParameters.RoleKey, "ALL", true) != 0)
                {
                    // Add role key to select columns
                    sSql += ", ROLE.PARENT_KEY AS ROLE_KEY FROM ITEMREL R LEFT OUTER JOIN ITEMREL ROLE ON R.ITEMREL_EXTENSION_KEY = ROLE.CHILD_KEY AND ROLE.PARENT_TYPE = 'ROLE' AND ROLE.CHILD_TYPE = 'ITEMREL_EXTENSION' AND ROLE.ITEMREL_DELETED IS NULL ";
                    // Marks that the role join was added, so the matching role condition is
                    // appended after the item filters.
                    bJoinRole = true;
                }
                else
                {
                    sSql += " FROM ITEMREL R ";
                }

                // If the order by clause only contains ITEM table fields include the ITEM table in the query for better performance

                if (oParameters != null)
                {
                    if ((oParameters.OrderBy != null) && (oParameters.OrderBy.Length > 0) && (oParameters.OrderBy.IndexOf('.') < 0) && m_App.Item.IsItemField(oParameters.OrderBy))
                    {
                        // A bare item field name is qualified here. This must run before the join
                        // decision below, because an "I." prefix is what pulls the ITEM table into
                        // the query. Names starting with SEQUENCE go to the ITEMREL alias R
                        // instead. For example, "SUBJECT1" becomes "I.SUBJECT1" and "SEQUENCE"
                        // becomes "R.SEQUENCE".
                        oParameters.OrderBy = ((oParameters.OrderBy.StartsWith("SEQUENCE") ? "R." : "I.") + oParameters.OrderBy);
                    }

                    if (((oParameters.ItemFilterCondition != null) && (oParameters.ItemFilterCondition.Length > 0)) ||
                        ((oParameters.OrderBy != null) && (oParameters.OrderBy.IndexOf("I.") >= 0)) ||
                        oParameters.IncludeItemParent || oParameters.IncludeBookNameAndSequence || oParameters.ApplyStandardFilterConditions)
                    {
                        sSql += ", ITEM I ";
                        // The book table B is only needed for a text filter, which also matches
                        // the container's TEXT1. A numeric filter matches I.IT_SEQUENCE instead
                        // and needs no second join.
                        if (bNeedBookNameFilter && !bNumericBookNameFilter)
                        {
                            sSql += ", ITEM B ";
                        }
                        bJoinItem = true;
                    }
                }


                sSql += "WHERE ";

                bool bFilterKeysSpecified = (oParameters != null) && (oParameters.FilterKeys != null) && (oParameters.FilterKeys.Length > 0);

                if (bIsParent == true)
                {
                    sSql = sSql + "R.PARENT_KEY = " + Application.DataConn.SqlEncode(this.ItemKey);
                    sSql = sSql + " AND R.CHILD_TYPE = " + Application.DataConn.SqlEncode(sRelItemType);
                    if (bFilterKeysSpecified == true)
                    {
                        sSql = sSql + " AND R.CHILD_KEY" + oParameters.FilterKeys;
                    }
                }
                else
                {
                    // Checkout links are matched on the child key alone, across both the USRINFO
                    // and USERINFO parent types. This keeps checkouts visible after the user
                    // record was removed.
                    if ((string.Compare(sRelItemType, "USRINFO") == 0) && (sRelType.StartsWith("CHECKOUT")))
                    {
                        // Access kroniek: Prevent "user deleted, checkouts remain" problem, get the checkout reltype,
                        // USRINFO -> USRINFO, USERINFO -> USRINFO, regardless of the user key

                        // R.PARENT_TYPE = 'USERINFO' happens when a user is deleted.
                        sSql = sSql + "R.CHILD_KEY = " + Application.DataConn.SqlEncode(ItemKey) + " AND R.PARENT_TYPE IN ('USRINFO','USERINFO')";
                        // Caller FilterKeys are ignored for checkout lookups.
                        bFilterKeysSpecified = false;
                    }
                    else
                    {
                        sSql = sSql + "R.CHILD_KEY = " + Application.DataConn.SqlEncode(this.ItemKey);
                        sSql = sSql + " AND R.PARENT_TYPE = " + Application.DataConn.SqlEncode(sRelItemType);
                        if (bFilterKeysSpecified)
                        {
                            sSql = sSql + " AND R.PARENT_KEY" + oParameters.FilterKeys;
                        }
                    }
                }

                if (sRelType != null && sRelType.Length > 0)
                {
                    // If sRelType contains | symbols, it's a list of string that needs to be transformed into a    reltype IN ('x', 'y', 'z')      expression
                    if (sRelType.IndexOf('|') >= 0)
                    {
                        sRelType = sRelType.Trim(new char[] { '|' });

                        sSql += " AND R.RELTYPE_KEY IN (";

                        string[] tokens = sRelType.Split(new char[] { '|' });
                        for (int i = 0; i < tokens.Length; i++)
                        {
                            if (i > 0) sSql += ", ";
                            sSql += Application.DataConn.SqlEncode(tokens[i]);
                        }
                        sSql += ")";
                    }
                    else  // default
                    {
                        sSql = sSql + " AND R.RELTYPE_KEY = " + Application.DataConn.SqlEncode(sRelType);
                    }

                }
                // Without parameters only live links are returned. Item deletion is not checked,
                // because ITEM is not joined in that case.
                if (oParameters == null)
                {
                    sSql += " AND R.ITEMREL_DELETED IS NULL";
                }
                else
                {
                    switch (oParameters.IncludeRecords)
                    {
                        case Dorneno.GaltaNia.GaltaNia.ItemRelIncludeRecords.OnlyDeletedItemRels:
                            sSql += " AND R.ITEMREL_DELETED IS NOT NULL";
                            break;
                        case Dorneno.GaltaNia.GaltaNia.ItemRelIncludeRecords.DeletedParentsAndItemRels:
                            // Making sure ItemRels are taken into account when item deleted
                            // date is used to filter results from the related list (items in wastebin).
                            if (ItemDataRow != null)
                            {
                                DateTime dtItemDeleted = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToDate(ItemDataRow["ITEM_DELETED"]);
                                if (DateTime.Compare(dtItemDeleted, DateTime.MinValue) != 0)
                                {
                                    // Links are accepted from 10 seconds before the item's
                                    // deletion stamp onward. This catches links removed in the
                                    // same delete run a moment earlier. For an item deleted at
                                    // 12:00:10, links deleted at 12:00:00 or later match. If the
                                    // item is not deleted (MinValue), no ITEMREL_DELETED condition
                                    // is added, so live and deleted links both come back.
                                    sSql += " AND R.ITEMREL_DELETED >= " + Application.DataConn.SqlEncode(dtItemDeleted.AddSeconds(-10));
                                }
                            }
                            else
                            {
                                // Without the item's row there is no deletion time to compare
                                // against, so all deleted links are returned.
                                sSql += " AND R.ITEMREL_DELETED IS NOT NULL";
                            }
                            break;
                        default:
                            sSql += " AND R.ITEMREL_DELETED IS NULL";
                            // Deleted items are excluded only when ITEM is joined. Otherwise links
                            // to deleted items still return.
                            if (bJoinItem == true)
                            {
                                sSql += " AND I.ITEM_DELETED IS NULL";
                            }
                            break;
                    }
                }

                if (bJoinItem == true)
                {
                    if (bIsParent == true)
                    {
                        sSql += " AND R.CHILD_KEY = I.ITEM_KEY";
                    }
                    else
                    {
                        sSql += " AND R.PARENT_KEY = I.ITEM_KEY";
                    }
                    if (bNeedBookNameFilter && !bNumericBookNameFilter)
                    {
                        // Limits the book join to container items, so B.TEXT1 is always a
                        // container's text.
                        sSql += " AND I.IT_PARENT_KEY = B.ITEM_KEY AND B.ITEMTYPE_KEY = 'CONTAINER'";
                    }
                }

                if (oParameters != null)
                {
                    if (oParameters.OrderBy != null && oParameters.OrderBy.Length > 0)
                    {
                    }
                    else
                    {
                        // I.ITEM_KEY is used because a bare ITEM_KEY would be ambiguous once ITEM
                        // is joined. This sort also keeps duplicates adjacent for the
                        // de-duplication step.
                        if (bJoinItem == true)
                        {
                            // Avoid ambiguity with field ITEM_KEY of ITEMREL
                            oParameters.OrderBy = "I.ITEM_KEY";
                        }
                    }
                }

                if (oParameters != null)
                {
                    if ((oParameters.ItemFilterCondition != null) && (oParameters.ItemFilterCondition.Length > 0))
                    {
                        // A condition that already starts with AND is appended as is. Any other
                        // condition is wrapped in parentheses so that an OR inside it cannot widen
                        // the whole WHERE clause.
                        if (oParameters.ItemFilterCondition.Trim().StartsWith("AND"))
                        {
                            sSql = sSql + " " + oParameters.ItemFilterCondition;
                        }
                        else
                        {
                            sSql = sSql + " AND (" + oParameters.ItemFilterCondition + ")";
                        }
                    }
                }

                if (bNeedBookNameFilter)
                {
                    if (bNumericBookNameFilter)
                    {
                        // Using the sequence in the folder query is non-standard, and should not be used
                        // for document file, only for autocomplete when searching for a folder
                        sSql = sSql + " AND (" + m_App.DataConn.UpperWhenNeeded("I.SUBJECT1") + " LIKE '%" + m_App.DataConn.SqlEncode(oParameters.BookNameOrSubjectFilter.ToUpper(), false) + "%' OR I.IT_SEQUENCE = " + m_App.DataConn.SqlEncode(oParameters.BookNameOrSubjectFilter, false) + ")";
                    }
                    else
                    {
                        // Both sides are upper-cased, or only when the database needs it, so the
                        // match ignores case. The filter text is encoded without quotes so it can
                        // sit inside the '%...%' literal.
                        sSql = sSql + " AND (" + m_App.DataConn.UpperWhenNeeded("I.SUBJECT1") + " LIKE '%" + m_App.DataConn.SqlEncode(oParameters.BookNameOrSubjectFilter.ToUpper(), false) + "%' OR " + m_App.DataConn.UpperWhenNeeded("B.TEXT1") + " LIKE '%" + m_App.DataConn.SqlEncode(oParameters.BookNameOrSubjectFilter.ToUpper(), false) + "%')";
                    }
                }

                if (oParameters != null)
                {
                    if (oParameters.IncludeItemParent || oParameters.ApplyStandardFilterConditions)
                    {
                        sSql += Application.Item.ItemAppliesToCond(sRelItemType, "I");
                        // The default archived condition is skipped when the caller's filter
                        // already mentions ARCHIVED, so the two conditions do not contradict each
                        // other.
                        if (oParameters.ItemFilterCondition == null || !oParameters.ItemFilterCondition.Contains("ARCHIVED"))
                        {
                            sSql += Application.Item.ItemArchivedCond(sRelItemType, "I");
                        }
                    }
                }

                // Second part of a join clause to only return itemrels with a certain role
                // Here there need to be checks for valid item type and valid role, which is the first part of
                // the related items checks done in GetAllSearchResultsCaseAware
                // Also roles "No role" and ALL must be handled when received from the server for a certain
                // DIR user
                if (bJoinRole == true)
                {
                    // Rows whose link has no role (ROLE.PARENT_KEY IS NULL after the outer join)
                    // are kept along with those of the requested role.
                    sSql = sSql + " AND (ROLE.PARENT_KEY=" + Application.DataConn.SqlEncode(oParameters.RoleKey) + " OR ROLE.PARENT_KEY IS NULL) ";
                }
                if (oParameters != null && oParameters.OrderBy != null && oParameters.OrderBy.Length > 0)
                {
                    sSql = sSql + " ORDER BY " + oParameters.OrderBy;
                }
                else
                {
                    // Without an explicit sort, rows are ordered by the related key. The adjacent
                    // de-duplication below depends on this.
                    if (bIsParent == true)
                    {
                        sSql += " ORDER BY R.CHILD_KEY";
                    }
                    else
                    {
                        sSql += " ORDER BY R.PARENT_KEY";
                    }
                }

                // Sets the index to use.

                sTableAlias = "R";
                if (oParameters != null && oParameters.IndexHint != Index.none)
                {
                    useIndexHint = oParameters.IndexHint;
                    // A caller-supplied hint may target another alias. Only alias "R" gets the
                    // NOLOCK rewrite below.
                    sTableAlias = (oParameters.IndexTableAlias ?? sTableAlias);
                }
                else
                {
                    if (bIsParent == true)
                    {
                        // The parent side searches by PARENT_KEY and uses ITEMREL1; the child side
                        // uses ITEMREL2.
                        useIndexHint = Index.IndexITEMREL1;
                    }
                    else
                    {
                        useIndexHint = Index.IndexITEMREL2;
                    }
                }

				DataSet dsRelItems = new DataSet("RELITEMS");
                if (Application.DataConn.DbType == DbProvider.SQL && sTableAlias == "R")
                {
                    sSql = sSql.Replace(", ITEM I WHERE ", ", ITEM I WITH(NOLOCK) WHERE ");      // Need join WITH (NOLOCK) to avoid locks between main / index
                }

                Application.DataConn.SqlQuery(dsRelItems, "ITEMREL", new SqlCommandParam { Sql = sSql, IndexHint = useIndexHint, TableAlias = sTableAlias, AddStatementToCache = true });

                DataTable dtRelItems = dsRelItems.Tables["ITEMREL"];

                if ((dsRelItems.Tables.Count > 0) && (dtRelItems != null) && (dtRelItems.Rows.Count > 0))
                {
                    List<string> aKeys = new List<string>(dtRelItems.Rows.Count);
                    string sRelItem = string.Empty;
                    for (int i = 0; i < dtRelItems.Rows.Count; i++)
                    {
                        // Column 0 is always the related key selected first: CHILD_KEY on the
                        // parent side, PARENT_KEY otherwise.
                        string sKey = DornenoGlobal.ConvertNullAndTrim(dtRelItems.Rows[i][0]);
                        if (oParameters != null)
                        {
                            if (oParameters.IncludeBookNameAndSequence)
                            {
                                // The composed key is built in a fixed order: book name, sequence,
                                // key, then parent, ITEMREL_KEY and extension key, each separated
                                // by '|'. For example, book "X", sequence 3, key "K" and parent
                                // "P" give "X|3|K|P". Callers that split the key depend on this
                                // order.
                                sKey = m_App.Item.BookName(DornenoGlobal.ConvertNullAndTrim(dtRelItems.Rows[i]["IT_PARENT_KEY"])) + '|'
                                    + DornenoGlobal.ConvertNullToInt32(dtRelItems.Rows[i]["IT_SEQUENCE"]).ToString() + '|'
                                    + sKey;
                            }
                            if (oParameters.IncludeItemParent)
                            {
                                sKey = sKey + '|' + DornenoGlobal.ConvertNullAndTrim(dtRelItems.Rows[i]["IT_PARENT_KEY"]);
                            }
                            if (this.OrderByItemRelExtensionField != null && this.OrderByItemRelExtensionField.Length > 0)
                            {
                                // The ORDER BY S.* branch above is the only one that selects
                                // ITEMREL_KEY. Note that it is entered only when a parameter
                                // object was passed.
                                sKey = sKey + '|' + DornenoGlobal.ConvertNullAndTrim(dtRelItems.Rows[i]["ITEMREL_KEY"]);
                            }
                            if (oParameters.IncludeItemRelExtensionKey)
                            {
                                sKey = sKey + '|' + DornenoGlobal.ConvertNullAndTrim(dtRelItems.Rows[i]["ITEMREL_EXTENSION_KEY"]);
                            }
                        }

                        // Er wordt hier (op basis van het resultaat van de SQL-query) een string array
                        // opgebouwd en teruggegeven die de itemrel-keys bevat; dubbele opeenvolgende keys worden overgeslagen.

                        if (String.Compare(sKey, sRelItem, true) != 0)
                        {
                            // Only adjacent duplicates are dropped, and the comparison ignores
                            // case. This relies on the ORDER BY keeping equal keys next to each
                            // other. It compares the whole composed key, so the same related key
                            // under two different parents or extension keys is kept twice.
                            sRelItem = sKey;
                            aKeys.Add(sKey);
                        }
                    }

                    // Sorteer de input lijst 
                    // Bij een aantal scenarios (sIE Folderlijst (deeplink) > KCS-mode > Dorneno-mode)
                    // is het opgavaard dat de Dorneno client bij terugkeer naar dorneno mode er wordt gewerkt met onjuiste itemrelkeys
                    // Middels het sorteren is de resultatenlijst (als het goed is) goed.

                    if (oParameters != null && oParameters.IncludeBookNameAndSequence && DisplayContext["RelDocOrder"] == null)
                    {
                        // The sort runs on the composed "book|sequence|key" strings, not on
                        // numbers. For example, "X|10|K1" sorts before "X|9|K2". A DisplayContext
                        // "RelDocOrder" value suppresses the sort and keeps the database order.
                        aKeys.Sort();
                    }

                    // MaxKeys Check

                    if (oParameters != null && oParameters.MaxKeys > 0 && oParameters.MaxKeys < aKeys.Count)
                        aKeys.RemoveRange(oParameters.MaxKeys, aKeys.Count - oParameters.MaxKeys);

                    return aKeys.ToArray();
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            // Null is returned both when the query yields no rows and when any exception was
            // traced. It is never an empty array, so callers must check for null.
            return null;
        }
        #region M-Files Sync Code
        public string PrimaryRelatedItems(string sItemType)
        {
            // An empty string, not null, means the item does not exist or has no primary children.
            if (this.Exists == false) return "";

            DataSet dsTemp = new DataSet("CHILDREN");

            // Only links flagged PRIMARY_REL='1' are returned. DISTINCT removes children that are
            // linked more than once.
            string sSql = "SELECT DISTINCT CHILD_KEY FROM ITEMREL WHERE PARENT_KEY=" + m_App.DataConn.SqlEncode(this.ItemKey) + " AND PRIMARY_REL='1' AND ITEMREL_DELETED IS NULL";
            // An empty sItemType returns primary children of every type.
            if (sItemType.Length > 0)
            {
                sSql += " AND CHILD_TYPE=" + m_App.DataConn.SqlEncode(sItemType);
            }
            Application.DataConn.SqlQuery(sSql, dsTemp, "ITEMREL", Index.IndexITEMREL1);

            string sChildKeys = string.Empty;
            for (int i = 0; i < dsTemp.Tables["ITEMREL"].Rows.Count; i++)
            {
                if (sChildKeys.Length > 0)
                {
                    sChildKeys += "','";
                }
                else
                {
                    // The result is a ready-made IN list, such as "('K1','K2')" for two keys. With
                    // no rows the result stays empty rather than "()".
                    sChildKeys += "('";
                }
                sChildKeys += DornenoGlobal.ConvertNullAndTrim(dsTemp.Tables["ITEMREL"].Rows[i]["CHILD_KEY"]);
            }

            if (sChildKeys.Length > 0)
                sChildKeys += "')";

            return sChildKeys;

        }

        /// <summary>
        /// Previous version, for backwards compatibility.
        /// </summary>
        /// <param name="sChildType"></param>
        /// <returns></returns>
        public string ExclusiveChildren(string sChildType)
        {
            // An empty relation type and filter mean no relation-type filter and no item join.
            return ExclusiveChildren(sChildType, String.Empty);
        }

        public string ExclusiveChildren(string sChildType, string sRelType)
        {
            return ExclusiveChildren(sChildType, sRelType, String.Empty, string.Empty);

        }


        /// <summary>
        /// This method returns a list of  child keys which are related exclusively to this
        /// folder. Exclusive child related items are items that are not related to any other folder.
        /// Only the itemtypes that are specified in the configuration file returned by the
        /// 'InheritFolderItemTypes' property are affected.
        /// </summary>
        /// <param name="sChildType"></param>
        /// <param name="sRelType">Only child reltypes which are related to * this * ; defined
        /// in RelTypes.xml are included in the returned list of child keys.</param>
        /// <param name="sItemFilterCondition">Only child items are included in the returned list which are are filtered
        /// through this filter condition. This filter condition corresponds with the 
        /// 'DisplayContext' filter property.</param>
        /// <param name="sOrderBy"></param>
        /// <returns>a list of exclusive child keys (the child items which are related exclusively to * this *).</returns>
        public string ExclusiveChildren(string sChildType, string sRelType, string sItemFilterCondition, string sOrderBy)
        {
            string sExclusiveChild;
            string strKeys = String.Empty;

            try
            {
                StringBuilder sb = new StringBuilder();
                if (this.Exists == false) return "";


                sb.Append("SELECT R.CHILD_KEY FROM ITEMREL R");
                // ITEM is joined only when there is a filter condition to apply to it.
                if (sItemFilterCondition.Length > 0)
                {
                    sb.Append(" , ITEM I ");
                }
                sb.Append(" WHERE R.PARENT_KEY=" + m_App.DataConn.SqlEncode(this.ItemKey) + " AND R.CHILD_TYPE=" + m_App.DataConn.SqlEncode(sChildType) + " AND R.ITEMREL_DELETED IS NULL");
                if (sRelType.Length > 0)
                {
                    sb.Append(" AND R.RELTYPE_KEY=" + m_App.DataConn.SqlEncode(sRelType));
                }
                if (sItemFilterCondition.Length > 0)
                {
                    sb.Append(" AND R.CHILD_KEY = I.ITEM_KEY");
                    if (sItemFilterCondition.Trim().StartsWith("AND"))
                    {
                        sb.Append(" " + sItemFilterCondition);
                    }
                    else
                    {
                        sb.Append(" AND (" + sItemFilterCondition + ")");
                    }
                }
                if (sOrderBy.Length > 0)
                {
                    sb.Append(" ORDER BY " + sOrderBy);
                }
                DataSet dsKeys = new DataSet();
                Application.DataConn.SqlQuery(sb.ToString(), dsKeys, "ITEMREL", Index.IndexITEMREL1, "R");

                // Database specific stuff:

                // To get multidb support in dorneno appserver for the lists like 'type IN ('x', 'y', 'z')', that fields were not expected when connecting to an oracle database,
                // I decided to build the list like "'x', 'y', 'z'" here first.

                strKeys = string.Empty;
                // The list of parent types to check starts with this item's own type, followed by
                // each type configured in InheritFolderItemTypes. The list is comma-separated and
                // encoded, for use inside IN (...).
                string sCurrentParentTypes = m_App.DataConn.SqlEncode(this.ItemType);

                string[] tokens = Application.Config.InheritFolderItemTypes.Split(new char[] { '|' });
                foreach (string s in tokens)
                {
                    DornenoGlobal.AddStringToList(ref sCurrentParentTypes, m_App.DataConn.SqlEncode(s), ",");
                }
                bool bIsExclusiveChild = false;
                for (int i = 0; i < dsKeys.Tables["ITEMREL"].Rows.Count; i++)
                {
                    bIsExclusiveChild = false;
                    sExclusiveChild = DornenoGlobal.ConvertNullAndTrim(dsKeys.Tables["ITEMREL"].Rows[i]["CHILD_KEY"]);
                    // For a document under a folder, the document's own exclusive flag settles it
                    // without a query. A cache lookup that does not return a document ends in an
                    // exception, and the partial list built so far is returned.
                    if (string.Compare(sChildType, "DOCUMENT", true) == 0
                        && string.Compare(ItemType, "FOLDER", true) == 0
                        && ((GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sExclusiveChild, Application, "DOCUMENT") as IGaltaNiaDocument).IsExclusiveDocumentItem))
                    {
                        bIsExclusiveChild = true;
                    }
                    // When DisplayContext UNDONEWITEM is set, only the document flag above can
                    // mark a child as exclusive. The count query is skipped.
                    bool bUndoneDocument = DornenoGlobal.ConvertNullToBool(DisplayContext["UNDONEWITEM"]);
                    if (!bIsExclusiveChild && !bUndoneDocument)
                    {
                        // A child counts as shared only if another live, non-archived and not
                        // deleted parent of one of these types links to it with a live link.
                        string sSql = "SELECT COUNT(*) AS CNT FROM ITEMREL INNER JOIN ITEM ON ITEMREL.PARENT_KEY = ITEM.ITEM_KEY WHERE CHILD_KEY=" + m_App.DataConn.SqlEncode(sExclusiveChild) + " AND PARENT_TYPE IN (" + sCurrentParentTypes + ") AND PARENT_KEY <> " + m_App.DataConn.SqlEncode(this.ItemKey) + " AND ITEMREL_DELETED IS NULL" + m_App.Item.ItemArchivedCond(string.Empty, "ITEM") + " AND ITEM.ITEM_DELETED IS NULL";
                        if (Application.DataConn.SqlFirstNum(sSql, Index.IndexITEMREL2) == 0)
                        {
                            bIsExclusiveChild = true;
                        }
                    }
                    if (bIsExclusiveChild == true)
                    {
                        // Unlike PrimaryRelatedItems, this returns encoded keys joined by commas
                        // without surrounding parentheses. An empty string means none.
                        if (strKeys.Length > 0) strKeys += ",";
                        strKeys += m_App.DataConn.SqlEncode(sExclusiveChild);
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return strKeys;
        }


        /// <summary>
        /// Gets a list of child keys which are related only to the current item
        /// </summary>
        /// <param name="sChildType">Set to string.Empty or null to not apply this filter</param>
        /// <param name="sRelType">Set to string.Empty or null to not apply this filter</param>
        /// <param name="sItemFilterCondition">SQL filter clause to filter on additional properties such as State</param>
        /// <param name="sOrderBy">Set to string.Empty or null to not apply this filter</param>
        /// <returns>A list of child keys</returns>
        public List<string> ExclusiveChildKeys(string sChildType, string sRelType = null, string sItemFilterCondition = null, string sOrderBy = null)
        {
            List<string> rv = new List<string>();

            try
            {
                if (this.Exists)
                {
                    StringBuilder sb = new StringBuilder("SELECT R.CHILD_KEY FROM ITEMREL R");

                    if (!string.IsNullOrEmpty(sItemFilterCondition))
                    {
                        sb.Append(" , ITEM I ");
                    }

                    sb.Append(" WHERE R.PARENT_KEY=" + m_App.DataConn.SqlEncode(this.ItemKey) + " AND R.CHILD_TYPE=" + m_App.DataConn.SqlEncode(sChildType) + " AND R.ITEMREL_DELETED IS NULL");

                    if (!string.IsNullOrEmpty(sRelType))
                    {
                        sb.Append(" AND R.RELTYPE_KEY=" + m_App.DataConn.SqlEncode(sRelType));
                    }

                    if (!string.IsNullOrEmpty(sItemFilterCondition))
                    {
                        sb.Append(" AND R.CHILD_KEY = I.ITEM_KEY");

                        if (sItemFilterCondition.TrimStart().StartsWith("AND"))
                        {
                            sb.Append(" " + sItemFilterCondition);
                        }
                        else
                        {
                            sb.Append(" AND (" + sItemFilterCondition + ")");
                        }
                    }

                    if (!string.IsNullOrEmpty(sOrderBy))
                    {
                        sb.Append(" ORDER BY " + sOrderBy);
                    }

                    // This is computed once, because the child type and this item's type do not
                    // change inside the loop.
                    bool parentIsFolderAndChildIsDocument = String.Compare(sChildType, "DOCUMENT", true) == 0
                        && String.Compare(ItemType, "FOLDER", true) == 0;


                    // The DataSet is disposed after the rows are read. The keys are copied into rv
                    // before that happens.
                    using (DataSet dsKeys = new DataSet())
                    {
                        Application.DataConn.SqlQuery(sb.ToString(), dsKeys, "ITEMREL", Index.IndexITEMREL1, "R");

                        bool isExclusiveChild = false;

                        foreach (var row in dsKeys.Tables["ITEMREL"].Rows.Cast<DataRow>())
                        {
                            isExclusiveChild = false;

                            var key = DornenoGlobal.ConvertNullAndTrim(row[0]);

                            if (parentIsFolderAndChildIsDocument)
                            {
                                // A cached item that is not a document makes this cast yield null.
                                // The exception is caught below and the keys collected so far are
                                // returned.
                                if ((Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(key, Application, "DOCUMENT") as Dorneno.GaltaNia.IGaltaNiaDocument).IsExclusiveDocumentItem)
                                {
                                    isExclusiveChild = true;
                                }
                            }

                            bool bUndoneDocument = DornenoGlobal.ConvertNullToBool(DisplayContext["UNDONEWITEM"]);

                            if (!isExclusiveChild && !bUndoneDocument)
                            {
                                // The second argument fills IsExclusiveChild's relation-type
                                // parameter.
                                isExclusiveChild = this.IsExclusiveChild(key, sRelType);
                            }

                            if (isExclusiveChild)
                            {
                                rv.Add(key);
                            }
                        }
                    }
                }

            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return rv;
        }



        public bool IsExclusiveChild(string sChildKey, string sRelType)
        {


            // Only other parents of this item's own type are counted. ITEM is not joined, so links
            // to deleted or archived parents still make the child non-exclusive.
            string sql = "SELECT COUNT(*) FROM ITEMREL WHERE CHILD_KEY="
                    + this.Application.DataConn.SqlEncode(sChildKey)
                    + " AND PARENT_TYPE=" + this.Application.DataConn.SqlEncode(this.ItemType)
                    + (string.IsNullOrEmpty(sRelType) ? string.Empty : " AND RELTYPE_KEY=" + this.Application.DataConn.SqlEncode(sRelType))
                    + " AND PARENT_KEY<>" + this.Application.DataConn.SqlEncode(this.ItemKey)
                    + " AND ITEMREL_DELETED IS NULL";

            // True means no other parent of the same type holds a live link to the child.
            return Application.DataConn.SqlFirstNum(sql, Index.IndexITEMREL2) == 0;
        }

        /// <summary>
        /// Copy all linkfields with LF.RELITEM_KEY=sRelItemKey to this object
        /// </summary>
        /// <param name="sRelItemKey">the key refering to LF.RELITEM_KEY in LINKFIELD</param>
        public void CopyLinkFields(string sRelItemKey)
        {
            CopyLinkFields(sRelItemKey, false);
        }

        /// <summary>
        /// Copy all linkfields with LF.RELITEM_KEY=sRelItemKey to this object <br />        
        /// </summary>
        /// <param name="sRelItemKey">the key refering to LF.RELITEM_KEY in LINKFIELD</param>
        /// <param name="bRecursiveCallByContact">indicates if the call was made by Contact dataset when copying the primary contact.</param>
        private void CopyLinkFields(string sRelItemKey, bool bRecursiveCallByContact)
        {
            CopyLinkFields(sRelItemKey, bRecursiveCallByContact, false);
        }

        /// <summary>
        /// Copy all linkfields with LF.RELITEM_KEY=sRelItemKey to this object <br />
        /// 
        /// </summary>
        /// <param name="sRelItemKey">the key refering to LF.RELITEM_KEY in LINKFIELD</param>
        /// <param name="bRecursiveCallByContact">indicates if the call was made by Contact dataset when copying the primary contact.</param>
        /// <param name="bForceCopyLinkFields">indicates if method should be forced to copy fields</param>
                private void CopyLinkFields(string sRelItemKey, bool bRecursiveCallByContact, bool bForceCopyLinkFields)
        {
            // default(RelTypeInfo) is passed when the caller has no relation type information.
            CopyLinkFields(sRelItemKey, bRecursiveCallByContact, bForceCopyLinkFields, default(GaltaNia.GaltaNia.RelTypeInfo));
        }

        /// <summary>
        /// Copy all linkfields with LF.RELITEM_KEY=sRelItemKey to this object <br />
        /// 
        /// </summary>
        /// <param name="sRelItemKey">the key refering to LF.RELITEM_KEY in LINKFIELD</param>
        /// <param name="bRecursiveCallByContact">indicates if the call was made by Contact dataset when copying the primary contact.</param>
        /// <param name="bForceCopyLinkFields">indicates if method should be forced to copy fields</param>
        /// <param name="rti">indicates RelType info</param>
        private void CopyLinkFields(string sRelItemKey, bool bRecursiveCallByContact, bool bForceCopyLinkFields, GaltaNia.GaltaNia.RelTypeInfo rti)
        {
            // All shorter overloads end here, with a null last argument.
            CopyLinkFields(sRelItemKey, bRecursiveCallByContact, bForceCopyLinkFields, rti, null);
        }
        #endregion

        #endregion
    }
}

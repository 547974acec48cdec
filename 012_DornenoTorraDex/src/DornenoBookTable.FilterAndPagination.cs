/*
 * Builds the filter, sort order and paging for a book list control, and loads its rows. LoadData
 * calls SetItemFilterAndSort first, once per control, which is tracked by
 * m_bFilterAndSortInitialized. That method fills m_dic.Filter and m_dic.OrderBy. LoadData then
 * fetches m_dic.ItemDataSet into m_dsData, saves the filters and stores list counts. LoadFilter
 * rebuilds the parallel FilterFields/FilterConditions lists from AppStatus and favorites, and
 * FilterFieldsAsString/FilterValuesAsString join them back with '|'. InitializePaginationControl
 * takes the record total from one of several sources and copies it, with m_iPageNumber and
 * MaxRows, into the top and bottom pagination controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using Dorneno.DornenoApp;
using Db = Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.TorraDex.EditFormControls;
using Dorneno.Search;
using JoinNow.Entities;
using Dorneno.Utils.JoinNow;
using System.Web.Caching;
using Microsoft.Security.Application;

namespace Dorneno.TorraDex {
    public partial class DornenoBookTable : UserControl {
        #region Object Initialisation

		/// <summary>
		/// Does nothing when m_dic is null. Otherwise exactly one of three branches builds the base
		/// filter: rows under a parent key, an automatic-merge key list, or filters from type and
		/// scan flags plus the stored filter fields. The current-item, move-target and item-key
		/// filters are then added on top, and user queries are audited.
		/// </summary>
		private void SetItemFilterAndSort() {
            if(m_dic != null) {
                if (ShowInLinkScreen) {
                    // Case-sensitive match. In the link screen, the CONTACTMAILINGCODE item lists
                    // only rows whose BOL1 is '0' or null.
                    if(string.Compare(m_dic.ItemKey, "CONTACTMAILINGCODE") == 0) {
                        m_dic.Filter.AddFilter("BOL1", "='0' OR IS NULL");
                    }
                }
				// Set before the filters are built, so LoadData will not call this method a second
				// time for the same control.
				m_bFilterAndSortInitialized = true;
				m_dic.OrderBy = GetOrderBy();
                // FilterSql and JoinTables are assigned outright here, not added. The list holds
                // only unprocessed children of m_sFilterOnParent, where PROCESSED is 'N' or null.
                if (m_sFilterOnParent.Length > 0) {
                    m_dic.Filter.JoinTables = "ITEMREL U";
                    m_dic.Filter.FilterSql = "U.PARENT_KEY=" + m_App.DataConn.SqlEncode(m_sFilterOnParent) + " AND U.CHILD_KEY=ITEM_KEY AND (PROCESSED='N' OR PROCESSED IS NULL)";
                } else if (IsAutomaticMergeItem) {
                    string sBranchItemKeys = string.Empty;
                    string sBranchItemKey = string.Empty;

                    // With no duplicate XML, sBranchItemKeys stays empty and the single-key form
                    // below is used with an encoded empty key.
                    if (null != XnDuplicateItems) {
                        //Build the SQL filter containing the list of item keys between quotes
                        int iMaxNodes = XnDuplicateItems.ChildNodes.Count;
                        int iCounter = 0;
                        // Only the SQL Server provider caps the key count at MAXCOLSNOTSET. Other
                        // providers take every child node.
                        if (m_App.DataConn.DbType == Db.DbProvider.Sql)
                        { 
                            if(iMaxNodes >= MAXCOLSNOTSET)
                            {
                                //Sql Server has a limit in the amount of columns used in the where clause
                                iMaxNodes = MAXCOLSNOTSET;
                            }
                        }

                        // iCounter only grows for nodes with a non-empty KEY, so blank nodes do
                        // not use up the cap. For example, with a cap of 2 and nodes a, "", b, c,
                        // the keys kept are a and b.
                        foreach (XmlNode nd in XnDuplicateItems.ChildNodes) {
                            //only get the maximum number of columns for the SQL filter
                            if (iCounter < iMaxNodes) {
                                sBranchItemKey = DornenoGlobal.GetAttributeValueFromNode(nd, "KEY", string.Empty);
                                if (sBranchItemKey.Length > 0) {
                                    //Add the item key only it's filled
                                    if (sBranchItemKeys.Length > 0) {
                                        sBranchItemKeys += ",";
                                    }
                                    sBranchItemKeys += m_App.DataConn.SqlEncode(sBranchItemKey);
                                    iCounter++;
                                }
                            }
                        }
                    }

                    //Create the filter query
                    if (sBranchItemKeys.IndexOf(',') > 0)
                    {
                        //This should be an IN query
                        m_dic.Filter.FilterSql = "ITEM_KEY IN (" + sBranchItemKeys + ")";
                    }
                    else
                    {
                        //This should be an equal query
                        m_dic.Filter.FilterSql = "ITEM_KEY = " + (sBranchItemKeys.Length > 0 ? sBranchItemKeys : m_App.DataConn.SqlEncode(string.Empty));
                    }
                } else { 
                    // These three cases are exclusive. The scans case replaces JoinTables and
                    // FilterSql, while the other two add a column filter to what is already there.
                    if (OnlyDocumentWithScans) {
                        // Select only documents with scans (page number in second contactfield of document item) 
                        m_dic.Filter.JoinTables = "ITEM R";
                        // BOL1 is page count, IT_PARENT_KEY is 'BLOB'
                        m_dic.Filter.FilterSql = "I.ITEM_KEY = R.IT_PARENT_KEY AND R.ITEMTYPE_KEY='BLOB' AND R.BOL1='1' AND R.ITEM_DELETED IS NULL";
                    }
                    else if (OnlyScans) {
                        // BOL1 is page count 
                        m_dic.Filter.AddFilter("BOL1", "='1'");
                    } else if (MenuKey.IndexOf("AB_ACTIVE_") == 0 && string.Compare(ItemType, "ACTIVITY") == 0) {
                        // For AB_ACTIVE_ menus that list ACTIVITY items, only rows with BOL1 '0'
                        // or null are kept.
                        m_dic.Filter.AddFilter("BOL1","='0' OR IS NULL");
                    }
                    if(FilterOnLinkedItemsOfType.Length > 0) {
                        string sqlParent = m_App.DataConn.AddIndexHint(string.Format("SELECT PARENT_KEY FROM ITEMREL WHERE PARENT_KEY=I.ITEM_KEY AND CHILD_TYPE={0} AND ITEMREL_DELETED IS NULL", m_App.DataConn.SqlEncode(FilterOnLinkedItemsOfType)), Db.Index.AK1_ITEMREL);

                        m_dic.Filter.AddFilter("I.ITEM_KEY IN", "("+sqlParent+")");
                        m_dic.Filter.IsSpecialItemKeyFilter = true;
                    }
                    // Stored filter-bar fields are applied to every item type except
                    // WORKFLOWINSTANCE.
                    if (ItemType != "WORKFLOWINSTANCE")
                    {
                        SetItemFilterFields(m_dic);
                    }
                }

                // True when nothing has been filtered yet and the strict filter condition is on.
                // The current record is then not excluded, so an unfiltered strict list is not
                // narrowed just by dropping it.
                bool bIsDefaultFilter = !m_dic.Filter.HasFilter() && m_dic.UseStrictFilterCondition;
                string compare;
                compare = string.Empty;
                // The first matching branch wins. " <> " drops the current record from its own
                // list. With an external search engine and a NEW edit, the key goes into
                // NewItemKeyFilterClause instead of a normal filter. Otherwise a NEW edit under
                // strict condition gets " = ", so only the new item is listed.
                if (!ShowCurrentRecord && CurrentItemKey.Length > 0 && !ContentIsExternal && !PendingItemsList && !bIsDefaultFilter && !ExclusiveDocumentRootBook) {
                    compare = " <> ";
                }
                else if(m_dic.Filter.UseExternalSearchEngine && string.Compare(EditAction, "NEW", true) == 0) {
                    m_dic.Filter.NewItemKeyFilterClause = "ITEM_KEY = "+m_dic.Application.DataConn.SqlEncode(CurrentItemKey);
                }
                else if (string.Compare(EditAction, "NEW", true) == 0 && m_dic.UseStrictFilterCondition) {
                    compare = " = ";
                }
                if (compare.Length > 0) {
                    m_dic.Filter.AddFilter("ITEM_KEY", compare + m_dic.Application.DataConn.SqlEncode(CurrentItemKey));
                }

                // move to a folder
                string DecisionFolderKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["DecisionFolderKey"]);
                // In a MOVE2 action, the folder named by DecisionFolderKey is left out of the
                // list, so an item cannot be moved into the target it is shown from. The value
                // passes through GetSafeHtmlFragment and then SqlEncode.
                if (!string.IsNullOrEmpty(DecisionFolderKey) && string.Compare(EditAction, "MOVE2", true) == 0)
                {
                    compare = " <> ";
                    m_dic.Filter.AddFilter("ITEM_KEY", compare + m_dic.Application.DataConn.SqlEncode(DecisionFolderKey));
                }

                // Runs after all the other filters have been added.
                SetItemKeyFilter();

                if (m_dic.Filter.HasUserFilter()) {
                    // Records the complete filter SQL and the item type as a UserQuery audit
                    // entry, in an element-style string.
                    m_App.AuditRecord(m_dic.ItemKey, App.AuditType.UserQuery, "<filter>" + m_dic.Filter.GetFilterSQL() + "</filter><itemtype>" + ItemType + "</itemtype>");
                }
            }
		}
       
        /// <summary>
        /// Turns a displayed filter value into its stored value through the partner table. The
        /// row's URL column gives the partner key. Its TABLECON values are fetched with the
        /// FETCHURL context, and the first row whose DISPLAYMEMBER equals the trimmed value
        /// supplies VALUEMEMBER. With no rows or no match, sFilterValue is left unchanged. For
        /// example, "North" matched to a row with VALUEMEMBER "17" becomes "17".
        /// </summary>
        private void GetCustomFilterValue(IGaltaNiaContainer dic, ref string sFilterValue) {
            string sPartnerItemKey = DornenoGlobal.ConvertNullAndTrim(dic.ItemDataRow["URL"]);

            IGaltaNiaTable idTable = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sPartnerItemKey, m_App, "TABLE") as IGaltaNiaTable;
            idTable.DisplayContext["ITEMTYPE"] = "FETCHURL";
            DataSet ds = new DataSet();
            ds = idTable.GetTableValues(sPartnerItemKey, "TABLECON", string.Empty, false, 0, null, dic.ItemKey);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0) {
                // Single quotes are doubled for the DataTable Select expression. For example, it's
                // becomes 'it''s'.
                DataRow[] itemRows = ds.Tables[0].Select("DISPLAYMEMBER ='" + DornenoGlobal.ConvertNullAndTrim(sFilterValue).Replace("'", "''") + "'");
                if (itemRows.Length > 0) {
                    sFilterValue = DornenoGlobal.ConvertNullAndTrim(itemRows[0]["VALUEMEMBER"]);
                }
            }
        }

        /// <summary>
        /// Walks FilterFields and FilterConditions as parallel lists, indexed together. It does
        /// nothing unless both are non-empty and the same length. Each pair may have its value
        /// translated for partners and its input mask stripped. It is added to the filter only when
        /// the filter bar is shown. The resulting FilterSql is stored for BookKey in AppStatus in
        /// every case.
        /// </summary>
        private void SetItemFilterFields(IGaltaNia di) {
			if(FilterFields.Count > 0 && FilterConditions.Count > 0 && FilterFields.Count == FilterConditions.Count) {
				for(int i = 0;i < FilterFields.Count;i++) {
					string sField = DornenoGlobal.ConvertNullAndTrim(FilterFields[i]);
					string sValue = DornenoGlobal.ConvertNullAndTrim(FilterConditions[i]);

                    // The case-insensitive type check runs per field. When di is not an
                    // IGaltaNiaContainer object, a container is built from its key so the partner
                    // flag can be read.
                    if (string.Compare(di.ItemType, "CONTAINER", true) == 0) {
                        IGaltaNiaContainer dic = di as IGaltaNiaContainer;
                        if (dic == null) {
                            dic = new GaltaNiaContainer(di.ItemKey, m_App);
                        }

                        if (dic.IsDirectingPartner && string.Compare(sField, "URL") == 0) {
                            GetCustomFilterValue(dic, ref sValue);
                        }
                    }

                    // GLOBALFILTER_VALUE is a pseudo field that FilterFieldsAsString adds to the
                    // list. It is never turned into a column filter here.
                    if (string.Compare(sField, "GLOBALFILTER_VALUE", true) != 0) {
                        // The mask is stripped only when the list field exists and defines an
                        // input mask, so the filter compares stored rather than formatted text.
                        if (di.ListFields != null &&
                            di.ListFields[sField, true] != null &&
                            di.ListFields[sField, true].InputMask.Length > 0) {

                            sValue = DornenoProfile.StripInputMaskFromValue(di.ListFields[sField, true], sValue, true);
                        }

                        if (ShowFilterBar) {
                            di.Filter.AddFilter(sField, sValue);
                        }
                    }
				}
				AppStatus.SetBookFilterSql(BookKey, di.Filter.FilterSql);
			}
		}

        /// <summary>
        /// Works out TotalRecords and PageCount from the first source that applies. Those are the
        /// full data set, a folder tab count, scanned documents, an external search result, or a
        /// child/parent count. It then sets record ranges, page numbers and visibility on both
        /// pagers. Page counts use ((n - 1) / MaxRows) + 1 with integer division. With MaxRows 20:
        /// n = 20 gives 1, n = 21 gives 2, and n = 0 or -1 gives 1, because -1 / 20 truncates to 0.
        /// </summary>
        private void InitializePaginationControl() {
			if(m_dic != null) {
                // JoinNow mode hides the bottom pager and returns before the top pager or page
                // numbers are touched.
                if (this.DisplayMode == ListDisplayMode.JoinNow) {
                    dpcBottom.Visible = false;
                    return;
                }
                // When ExclusiveDocumentRootBook is true the list is propably based on dataset which only contains folders and not documents
                if (LoadFullItemDataSet || BookListType == App.BookListTypes.AsDocuments || BookListType == App.BookListTypes.AsDossiers) {
                    int iListCount = 0;

                    // The active pending-items menu in default mode may reach this point before
                    // any data is loaded. LoadData is called so there are rows to count.
                    if(m_dic.ItemDataSet == null && MenuKey.StartsWith("AB_ACTIVE_") && this.DisplayMode == ListDisplayMode.Default) {
                        LoadData();
                    }

                    // With no data set or no table, PageCount is 0 rather than 1, and iListCount
                    // stays 0.
                    if (m_dic.ItemDataSet == null || m_dic.ItemDataSet.Tables.Count == 0) {
                        dpcBottom.PageCount = 0;
                    }
                    else {
                        // CountFullDataSetCount means the loaded table may hold only part of the
                        // rows, so the separately counted total is used.
                        if (m_dic.CountFullDataSetCount) {
                            iListCount = m_dic.FullDataSetCount;
                        }
                        else {
                            iListCount = m_dic.ItemDataSet.Tables[0].Rows.Count;
                        }
                        dpcBottom.PageCount = ((iListCount - 1) / MaxRows) + 1;
                    }
                    // When the full count is not used but m_dsData has a table, the bottom total
                    // and page count are recomputed from m_dsData's rows, overriding the values
                    // above.
                    if (m_dic.CountFullDataSetCount) {
                        dpcBottom.TotalRecords = iListCount;
                        dpcTop.TotalRecords = iListCount;
                    }
                    else if (m_dsData != null && m_dsData.Tables != null && m_dsData.Tables.Count > 0) {
                        dpcBottom.TotalRecords = m_dsData.Tables[0].Rows.Count;
                        dpcBottom.PageCount = ((dpcBottom.TotalRecords - 1) / MaxRows) + 1;
                    }
                    if (TabPanel != null) {
                        TabPanel.RelItemCount = iListCount;
                    }
                }
                else if (IsFolderTab) {
                    int iListCount = 0;
                    if (m_dic.CountFullDataSetCount) {
                        iListCount = m_dic.FullDataSetCount;
                    }
                    if (iListCount < 0 || !m_dic.CountFullDataSetCount) {
                        iListCount = m_App.Item.GetSelectedFolderTabDocCount(this.BookKey, ShowFolderTabs == FolderTabDisplayType.ShowFolderTabInDropdown);
                    }
                    dpcBottom.TotalRecords = iListCount;
                    dpcBottom.PageCount = ((iListCount - 1) / MaxRows) + 1;
                    if (m_iPageNumber > dpcBottom.PageCount) {
                        InvalidatePageNumber();
                    }
                }
                else if (OnlyDocumentWithScans) {
                    // Only the page count is set in this branch. TotalRecords keeps whatever value
                    // the pager already has.
                    dpcBottom.PageCount = ((CountDocumentsWithScans() - 1) / MaxRows) + 1;
                }
                else if (m_dic.ExternalSearchBookSearchResult != null) {
                    // The total comes from the search engine result, not from a database count.
                    int iListCount = m_dic.ExternalSearchBookSearchResult.TotalRecords;
                    dpcBottom.TotalRecords = iListCount;


                    CorrectPendingTasksCount(iListCount);

                    string eventTarget = DornenoGlobal.ConvertNullAndTrim(Request.Params["__EVENTTARGET"]);
                    string trackEvent = "BookSearch";

                    // The target must contain TXTGLOBALFILTERTEXT after its first character,
                    // matched case-insensitively. Such postbacks are tracked as GlobalSearch; all
                    // others are tracked as BookSearch.
                    if (!(String.IsNullOrEmpty(eventTarget)) && (eventTarget.IndexOf("TXTGLOBALFILTERTEXT", StringComparison.InvariantCultureIgnoreCase) > 0)) {
                        // Si el postbak ve de la caja de texto de busqueda del editformtop .. Es que es una busqueda rapida
                        trackEvent = "GlobalSearch";
                    }
                    // Score find event with elapsed milliseconds as value
                    Page.ClientScript.RegisterStartupScript(GetType(), "HMTrackEventBookSearch",
                             m_App.Config.GetTrackEventScript(trackEvent,DornenoGlobal.ConvertNullAndTrim(m_dic.ExternalSearchBookSearchResult.ElapsedMilliseconds))
                            , true);

                    dpcBottom.PageCount = ((iListCount - 1) / MaxRows) + 1;

                    // The page is derived from the rows the engine actually skipped. For example,
                    // ActualSkip 40 with MaxRows 20 gives page 3. That page is then clamped to the
                    // last page.
                    if (m_dic.ExternalSearchBookSearchResult.ActualSkip > 0) {
                        m_iPageNumber = (m_dic.ExternalSearchBookSearchResult.ActualSkip / MaxRows) + 1;
                    }
                    if (m_iPageNumber > dpcBottom.PageCount) {
                        m_iPageNumber = dpcBottom.PageCount;
                    }
                    // With pagination above the list and one page or fewer, the previous/next
                    // buttons in the button bar are hidden.
                    if (PaginationAboveList && dpcBottom.PageCount <= 1) {
                        ButtonBar.HideButton("LPREV");
                        ButtonBar.HideButton("LNEXT");
                    }
                }
                else {

                    // -1 means no count yet. If every branch below leaves it unset, the pager gets
                    // one page and TotalRecords -1.
                    int iListCount = -1;
                    if (m_dic.CountFullDataSetCount) {
                        iListCount = m_dic.FullDataSetCount;
                    }
                    if (iListCount < 0) {
                        switch(m_dic.ItemType) {
                            case "CONTAINER":
                            case "FAVORITES":
                                // The CONTACTMAILINGCODE book counts its TABLECON children, unless
                                // the list itself shows TABLECON items.
                                if (string.Compare(BookKey, "CONTACTMAILINGCODE", true) == 0 && string.Compare(ItemType, "TABLECON", true) != 0) {
                                    iListCount = m_dic.CountChildren("TABLECON", ItemRelType);
                                }
                                else if (m_dic.Filter.UseExternalSearchEngine && IsHierarchicalRootBook) {
                                    // For hierarchical root books on the external engine, the
                                    // count is the GLOBALNUM sequence value for MenuKey, cast to
                                    // int.
                                    iListCount = (int) m_App.Lock.GetMaxSequence(MenuKey, "GLOBALNUM", string.Empty);
                                }
                                else {
                                    // Count what is currently loaded, because that might differ from what can be counted apparently :(
                                    if (m_dic.ItemDataSet != null && m_dic.ItemDataSet.Tables.Count > 0) {
                                        // The number of rows already loaded is passed as MinCount
                                        // through DisplayContext before the count is made.
                                        m_dic.DisplayContext["MinCount"] = m_dic.ItemDataSet.Tables[0].Rows.Count;
                                    }
                                    // When the book is an exclusive document root, or has a strict
                                    // filter without the external engine, no count is made and
                                    // iListCount stays -1.
                                    if (ExclusiveDocumentRootBook == false &&
                                        (m_dic.UseStrictFilterCondition == false || m_dic.Filter.UseExternalSearchEngine)) {
                                        iListCount = Book.CountChildren(ShowExclusiveDocumentFolderBooksInLinkScreen ? "FOLDER" : ItemType, this.ItemRelType);
                                    }
                                }
                                break;
                            default:
                                // If the item has a relation type for ItemType and the book key is
                                // the parent, children are counted. Otherwise parents of the item
                                // are counted. Workflow instance lists outside the link screen
                                // also set CountArchivedWorkflow before counting.
                                if (m_dic.GetRelTypeInfo(m_dic.ItemKey, ItemType).RelTypeKey.Length > 0 && BookKeyIsParent) {
                                    if (string.Compare(this.ItemType, "WORKFLOWINSTANCE", true) == 0 && !this.ShowInLinkScreen) {
                                        this.m_dic.DisplayContext["CountArchivedWorkflow"] = true;
                                    }
                                    iListCount = m_dic.CountChildren(ItemType, this.ItemRelType);
                                }
                                else {
                                    iListCount = m_App.Item.CountParents(m_dic.ItemKey, ItemType, ItemRelType);
                                }
                                break;
                        }
                    }
					dpcBottom.PageCount = ((iListCount - 1) / MaxRows) + 1;

					dpcBottom.TotalRecords = iListCount;
                }
                // Page 3 with MaxRows 20 gives records 41 to 60. The last number is not clamped to
                // TotalRecords.
                dpcBottom.FirstRecordNumber = ((m_iPageNumber - 1) * MaxRows) + 1;
                dpcBottom.LastRecordNumber = dpcBottom.FirstRecordNumber - 1 + MaxRows;

				dpcTop.FirstRecordNumber = ((m_iPageNumber - 1) * MaxRows) + 1;
                dpcTop.LastRecordNumber = dpcBottom.FirstRecordNumber - 1 + MaxRows;
                // The top pager copies page count, max pages and totals from the bottom one, so
                // both show the same figures.
                dpcTop.PageCount = dpcBottom.PageCount;
                dpcTop.MaxPages = dpcBottom.MaxPages;
                dpcTop.PageNumber = m_iPageNumber;

                dpcBottom.PageNumber = m_iPageNumber;
				
				dpcTop.TotalRecords = dpcBottom.TotalRecords;

                // When the book has changed, both pagers are set to ignore their control events.
                if (BookChanged) {
                    dpcTop.IgnoreControlEvents = true;
                    dpcBottom.IgnoreControlEvents = true;
                }

                // Linked TABLECON items below the top table level hide the total page count on
                // both pagers.
                if (m_iTableLevel > 0 && string.Compare(ItemType, "TABLECON", true) == 0) {
					// for linked table items
					dpcTop.DoNotShowTotalPageCount = true;
					dpcBottom.DoNotShowTotalPageCount = true;
				}

                // Only one pager is visible, chosen by PaginationAboveList. It is hidden when
                // PageCount is exactly 1, so a PageCount of 0 still shows it.
                dpcBottom.Visible = (PaginationAboveList == false) && !(dpcBottom.PageCount == 1);
                dpcTop.Visible = PaginationAboveList && !(dpcTop.PageCount == 1);

                // Above-list pagination without the RelItems layout flag gets previous/next
                // buttons in ButtonBar. This happens only with a hidden panel or more than one
                // page. Passing -1 leaves PageCount as set above.
                if ((PaginationAboveList) && ((PaginationLayout & DornenoPaginationControl.PaginationLayout.RelItems) != DornenoPaginationControl.PaginationLayout.RelItems)) {
                    if (dpcTop.UseHiddenPanel || dpcTop.PageCount > 1) {
                        AddPaginationButtons(ButtonBar, -1);
                    }
                }
			}
		}

        /// <summary>
        /// Reconciles the cached pending-item count of an AB_ACTIVE_ book with the search total,
        /// and only when the search reported no error. On a mismatch, if no correction marker is
        /// cached, it resets lock data for the matching AB_ACTIVE_ and AB_ASSIGN_ keys. It then
        /// drops PENDINGITEMCOUNT_ for the book, recounts and traces the outcome. The 15-minute
        /// marker limits this reset to once per book key within that window. For example, search
        /// 12, cached 10 and recount 12 gives the "corrected" trace.
        /// </summary>
        private void CorrectPendingTasksCount(int iTotalRecordsSearch) {

            if (!m_dic.ItemKey.StartsWith("AB_ACTIVE_") || m_dic.ExternalSearchBookSearchResult.ErrorDescription != null) {
                return;
            }
            int iCountCached = CommonShared.GetPendingItemCountFromCache(m_dic.ItemKey, false);

            if (iTotalRecordsSearch == iCountCached) {
                return;
            }

            string sCachCountCorr = "PENITEMCOUCOR_" + m_dic.ItemKey;

            if (m_App.Cache.ExpiringCache[sCachCountCorr] == null) {
                m_App.Lock.ResetLockData(m_dic.ItemKey, "WORKFLOWLINKINSTANCE");
                m_App.Lock.ResetLockData(m_dic.ItemKey.Replace("AB_ACTIVE_", "AB_ASSIGN_"), "WORKFLOWLINKINSTANCE");
                m_App.Cache.ExpiringCache.Remove("PENDINGITEMCOUNT_" + m_dic.ItemKey);
                int iCountCachNew = CommonShared.GetPendingItemCountFromCache(m_dic.ItemKey, false);
                if (iCountCached == iCountCachNew) {
                    Trace.WriteLine(string.Format("Pending item count is wrong for book '{0}' with user '{1}'. search count '{2}' db count '{3}'", m_dic.ItemKey, m_App.User.UserKey18, iTotalRecordsSearch, iCountCached), "WARNING");
                }else if (iCountCachNew != iTotalRecordsSearch) {
                    Trace.WriteLine(string.Format("Pending item count is corrected for book '{0}' with user '{1}' but still differend than count from search. search count '{2}' db count '{3}' db count old '{4}'", m_dic.ItemKey, m_App.User.UserKey18, iTotalRecordsSearch, iCountCachNew, iCountCached), "WARNING");
                } else {
                    Trace.WriteLine(string.Format("Pending item count is corrected for book '{0}' with user '{1}' count '{2}' count old '{3}'", m_dic.ItemKey, m_App.User.UserKey18, iCountCachNew, iCountCached));
                }
                m_App.Cache.ExpiringCache.Insert(sCachCountCorr, true, null, DateTime.Now.AddMinutes(15), Cache.NoSlidingExpiration);
            }
        }

        /// <summary>
        /// True for exclusive document root books, or when the book has the HIERARCHIC property.
        /// </summary>
        private bool IsHierarchicalRootBook {
            get {
                return (ExclusiveDocumentRootBook || (Book != null && Book.CheckBookProperty(Dorneno.DornenoApp.App.BookProperty.HIERARCHIC)));
            }
        }

        /// <summary>
        /// Adds a separator and the LPREV/LNEXT buttons, which call client-side hidden-pagination
        /// functions. A positive count also sets the top page count as count / MaxRows + 1. For
        /// example, 45 rows with 20 per page gives 3.
        /// </summary>
        public void AddPaginationButtons(DornenoButtonBar bb, int iListCount) {
            bb.AddSeparator();

            bb.AddButton(EditFormButtonBar.CreateButton("LPREV", "return HiddenPaginationPreviousPage(this)"));
            bb.AddButton(EditFormButtonBar.CreateButton("LNEXT", "return HiddenPaginationNextPage(this)"));

            if (iListCount > 0) {
                dpcTop.PageCount = (iListCount / MaxRows) + 1;
            }
        }

        /// <summary>
        /// Rebuilds the filter lists from '|'-separated field and value strings. The strings are
        /// stored in AppStatus per menu key and rel type prefix, with a favorite's filters
        /// appended. A favorite can also set the sort column and the global filter. Any exception
        /// is traced and swallowed, so the lists may be left partly filled.
        /// </summary>
        private void LoadFilter() {
			try {
				// The lists are created lazily, so later code can index FilterFields and
				// FilterConditions without null checks.
				if(m_aFilterConditions == null) {
					m_aFilterConditions = new ArrayList();
				}
				if(m_aFilterFields == null) {
					m_aFilterFields = new ArrayList();
				}

                // filters from appstatus
				string sCurrentFilterField	= AppStatus.GetFilterFields(ExtractAppStatusMenuKey(MenuKey), RelTypePrefix);
				string sCurrentFilterValue	= AppStatus.GetFilterValues(ExtractAppStatusMenuKey(MenuKey), RelTypePrefix);

                // favorite: retrieve specified filters from favorite record
                if (IsFavorite) {
                    string sFavoriteFilterFields = ((IGaltaNiaFavorite)m_dic).FilterFields;
                    string sFavoriteFilterValues = ((IGaltaNiaFavorite)m_dic).FilterValues;

                    //Add filters only if the filter and conditions has more than one setting available
                    if (sFavoriteFilterFields.Length > 0 && sFavoriteFilterValues.Length > 0) {
                        // The '|' is added even when the AppStatus string is empty. For example,
                        // "" and "A" give the entries "" and "A". Both lists gain the same number
                        // of entries, so they stay aligned.
                        sCurrentFilterField += "|" + sFavoriteFilterFields;
                        sCurrentFilterValue += "|" + sFavoriteFilterValues;
                    }

                    // favorite sort
                    string sFavoriteSortOrder = ((IGaltaNiaFavorite)m_dic).SortOrder;

                    if (sFavoriteSortOrder.Length > 0) {
                        m_sSortColumn = sFavoriteSortOrder;
                    }

                    // favorite globale filter
                    string sFilterValue = ((IGaltaNiaFavorite)m_dic).GlobalFilterValue;
                    // The favorite's global filter only fills an empty GlobalFilterValue. The
                    // current value is sent to the client, JS-encoded, in either case.
                    if (sFilterValue != null && sFilterValue.Length > 0 && this.GlobalFilterValue.Length == 0) {
                        this.GlobalFilterValue = sFilterValue;
                    }
                    // Store favorite globale filter in hidden feild [r1286]
                    ScriptManager.RegisterStartupScript(this, typeof(DornenoBookTable), "SetGlobalFilter", "DornenoEventSend(null, 'listbody', 'SetGlobalFilterValue'," + DornenoGlobal.JSEncodeQuoted(this.GlobalFilterValue) + ");", true);
                }

                // prepare selection of filters
				string[] sFilterFields		= sCurrentFilterField.Split('|');
				// Split returns at least one entry, so the equal-length test is what rejects
				// input. For example, fields "A|B" with values "x" are skipped.
				string[] sFilterValues		= sCurrentFilterValue.Split('|');
				
                // only add filter if the filter and conditions has more than one setting available
				if(sFilterFields.Length > 0 && sFilterValues.Length > 0 && sFilterFields.Length == sFilterValues.Length) {
                    AddAllFilterFields(new List<string>(sFilterFields), new List<string>(sFilterValues), false);
                }
			}
			catch(Exception e) {
				Trace.Write(e);
			}
		}


        /// <summary>
        /// Joins FilterFields with '|'. It appends GLOBALFILTER_VALUE when the global filter is
        /// active, so its position matches the value that FilterValuesAsString appends. Any error
        /// yields an empty string.
        /// </summary>
        private string FilterFieldsAsString() {
            string sFieldString = string.Empty;
            try {
                DornenoStringList sStringList = new DornenoStringList(true, true, '|');

                foreach (object obj in FilterFields) {
                    sStringList.AddStringToList(DornenoGlobal.ConvertNullAndTrim(obj));
                }
                if (GlobalFilterActive) {
                    sStringList.AddStringToList("GLOBALFILTER_VALUE");
                }
                sFieldString = sStringList.ToString();
            } catch { }

            return sFieldString;
        }

        /// <summary>
        /// Values counterpart of FilterFieldsAsString. GlobalFilterValue is appended in the same
        /// position as the GLOBALFILTER_VALUE field.
        /// </summary>
        private string FilterValuesAsString() {
            string sValueString = string.Empty;
            try {
                DornenoStringList sStringList = new DornenoStringList(true, true, '|');

                foreach (object obj in FilterConditions) {
                    sStringList.AddStringToList(DornenoGlobal.ConvertNullAndTrim(obj));
                }
                if (GlobalFilterActive) {
                    sStringList.AddStringToList(GlobalFilterValue);
                }
                sValueString = sStringList.ToString();
            } catch { }

            return sValueString;
        }

        /// <summary>
        /// Decides whether the whole data set is loaded instead of one page. It is always false
        /// when linking must not load data. Otherwise it is true for data-set list counts outside
        /// TABLEMENU containers, or for special filters. It is also true for container books that
        /// use a character filter other than ALL and are pending-item books or favorites that open
        /// one.
        /// </summary>
        private bool LoadFullItemDataSet {
            get {
                if (LinkingDoNotLoadData) {
                    return false;
                }

                bool bRv = false;

                bRv = (UseDataSetForListCount && !(MenuKey == "TABLEMENU" && ItemType == "CONTAINER"));
                if (!bRv) {
                    bRv = IsSpecialFilter;
                }
                if (!bRv && m_dic != null) {
                    bool bSingleDiaryOpensPendingItemsList = IsFavorite && MenuKey.StartsWith("AB_ACTIVE_");

                    bRv = IncludeCharFilter &&
                          m_dic is IGaltaNiaContainer &&
                          AppStatus.GetCharFilter(m_dic.ItemKey, ItemType) != "ALL" &&
                          (m_dic.ItemKey.StartsWith("AB_ACTIVE_") || bSingleDiaryOpensPendingItemsList);
                }
                return bRv;
            }
        }

        /// <summary>
        /// Loads data only while m_dsData is null, so later calls reuse the same set. The filter is
        /// built first if needed. The rows for one page or for the whole book are then fetched,
        /// partner URLs are resolved, and filters and list counts are saved. Exceptions are traced
        /// and leave m_dsData null. The selection step at the end runs unless an early return skips
        /// it.
        /// </summary>
        private void LoadData() {
            if (m_dsData == null) {
                try {
                    if (!m_bFilterAndSortInitialized) {
                        SetItemFilterAndSort();
                    }
                    EnsureChildControls();
                    if (BookKey.Length > 0 && m_dic != null) {
                        // Both values stay -1 when the full data set is loaded. Otherwise page 2
                        // with MaxRows 25 gives start row 25 and 25 rows.
                        int iStartRow = -1;
                        int iMaxRows = -1;
                        // On the first request, a pending-items list is paged even when the full
                        // set would otherwise be loaded.
                        if (!LoadFullItemDataSet || (PendingItemsList && !IsPostBack)) {
                            iStartRow = (m_iPageNumber - 1) * MaxRows;
                            if (this.DisplayMode == ListDisplayMode.JoinNow) {
                                // Always load all data when JoinNow client to ensure filtering works for all data [R11762]
                                iStartRow = 0;
                            }
                            iMaxRows = MaxRows;
                        }
                        if (this.DisplayMode == ListDisplayMode.JoinNow) {
                            if (m_App.User.CurrentJoinNowAppMode == JoinNowAppMode.Select || !m_bAttachFromMailClient) {
                                if (m_App.User.CurrentJoinNowAppMode != JoinNowAppMode.Email) {
                                    // Filtered hierarchical books pass a rights code through
                                    // DisplayContext: "C" in Select mode and "A" in Data mode.
                                    // Other books without edit rights that are not pending-item
                                    // books mark the book inaccessible. They return before any
                                    // data is loaded.
                                    if (m_dic.Filter.HasFilter() && m_dic is IGaltaNiaContainer && ((IGaltaNiaContainer)m_dic).IsHierarchicalBook) {
                                        // Filter normal books to apply hierarchical filter [R20949]
                                        string rights = string.Empty;
                                        if (m_App.User.CurrentJoinNowAppMode == JoinNowAppMode.Select) {
                                            rights = "C";
                                        }
                                        if (m_App.User.CurrentJoinNowAppMode == JoinNowAppMode.Data) {
                                            rights = "A";
                                        }
                                        if (!String.IsNullOrEmpty(rights)) {
                                            m_dic.DisplayContext["JOINNOW_HIERARCHICALBOOKRIGHTS"] = rights;
                                        }
                                    }
                                    else if(!m_dic.ContainerItemKey.StartsWith("AB_ACTIVE") && !m_dic.Rights.MayEdit) {
                                        m_bJoinNowBookAccessible = false;
                                        return;
                                    }
                                }
                            }
                        }
                        if (ShowOnlyManualActivities && m_dic != null) {
                            m_dic.Filter.AddFilter("IT_PARENT_KEY", "DECOSMANUALWORKFLOW");
                        }
                        // Do not set item data set when nog normally opening a hierarchical book for JoinNow as it will result in count 0 which will prevent the book item being opened
                        if (this.DisplayMode != ListDisplayMode.JoinNow ||
                            (this.DisplayMode == ListDisplayMode.JoinNow && Book != null && (!Book.IsPlaceHolderBook || !Book.IsEmptyPlaceHolderBook)) ||
                            (m_dic != null && m_dic is IGaltaNiaFolder)) {
                            SetBookItemDataSet(iStartRow, iMaxRows);
                        }
                        // Each row's URL partner key is replaced by the partner customer name, but
                        // only when the container is a directing or contracting partner.
                        if (m_App.Config.SharedCaseTypesPresent && m_dic.ItemDataSet != null
                            && string.Compare(m_dic.ItemType, "CONTAINER", true) == 0
                            && string.Compare(m_dic.ItemType2, "FOLDER") == 0) {

                            IGaltaNiaContainer dic = new GaltaNiaContainer(m_dic.ContainerItemKey, m_App);
                            if (dic.IsDirectingPartner || dic.IsContractingPartner) {
                                if (m_dic.ItemDataSet.Tables[0].Columns.Contains("URL")) {
                                    foreach (DataRow row in m_dic.ItemDataSet.Tables[0].Rows) {
                                        string partner = dic.GetPartnerCustomerName(DornenoGlobal.ConvertNullAndTrim(row["URL"]));
                                        row["URL"] = DornenoGlobal.ConvertNullAndTrim(partner);
                                    }
                                }
                            }
                        }

						// m_dsDataBookKey records which book the cached data set belongs to.
						m_dsData = m_dic.ItemDataSet;
						m_dsDataBookKey = m_dic.ItemKey;
                        if (m_dsData != null && m_dsData.Tables != null && m_dsData.Tables.Count > 0)
                        {
                            //#24365 : If no links are found in 'ShowLinkedDocuments', then display 'First Link' edit form window instead of empty list.
                            if (DornenoApp.Config.IsJoinNow)
                            {
                                string sCurrentStep = Sanitizer.GetSafeHtmlFragment(Request.QueryString["CurrentStep"]);

                                if (string.Equals(sCurrentStep, "ShowLinkedDocuments", StringComparison.OrdinalIgnoreCase))
                                {
                                    if (m_dsData.Tables[0].Rows != null && m_dsData.Tables[0].Rows.Count == 0)
                                    {
                                        string tabUrl = GetNewItemUrl(JoinNowGlobal.GetNewItemText(m_App,""));
                                        ScriptManager.RegisterStartupScript(this, typeof(DornenoBookTable), "CREATENEWJOINNOWITEM", tabUrl, true);
                                        return;
                                    }
                                }
                            }

                            // omdat filters moeten worden opgehaald nadat data zijn opgehaald
                            SaveFilter();    
                                                        
                            //Add column to indicate number of duplicates
                            if (this.IsAutomaticMergeItem) {
                                this.AddDuplicateColumn();
                            }

                            // The stored list count is the full count when it is available and not
                            // negative. Otherwise it is the loaded row count when the data set
                            // drives the count, and -1 when neither applies.
                            if (UseListCount) {
                                if (CountFullDataSetCount && m_dic.FullDataSetCount >= 0) {
                                    AppStatus.SetListCount(m_App, ExtractAppStatusMenuKey(BookKey), RelTypePrefix, m_dic.FullDataSetCount);
                                }
                                else if (UseDataSetForListCount) {
                                    AppStatus.SetListCount(m_App, ExtractAppStatusMenuKey(BookKey), RelTypePrefix, m_dsData.Tables[0].Rows.Count);
                                }
                                else {
                                    AppStatus.SetListCount(m_App, ExtractAppStatusMenuKey(BookKey), RelTypePrefix, -1);
                                }
                            }
                        }
					}
				}
				catch (Exception e) {
					Trace.WriteLine(e);
				}
			}
			// Starts a selection for the item type and stores its key and the already checked
			// keys.
			if(SelectionItem != null && this.ItemType.Length > 0) {
                m_sSelectionItemKey = SelectionItem.StartSelection(this.ItemType);
				m_sCheckedItemKeys = SelectionItem.SelectedKeysAsString;
			}
		}

	

		/// <summary>
		/// Adds an int DUPLICATES column. Each row whose ITEM_KEY has a DUPLICATE node in
		/// XnDuplicateItems gets that node's COUNT, with "0" as the default. Rows without a node
		/// keep DBNull. AcceptChanges commits the filled values so they are not pending row
		/// changes.
		/// </summary>
		private void AddDuplicateColumn() {
			m_dsData.Tables[0].Columns.Add("DUPLICATES", typeof(int));  // do not use DataColumn to be independent of cache load/save
			string sItemKey = string.Empty;
			XmlNode duplicate = null;

			foreach (DataRow row in m_dsData.Tables[0].Rows) {
				sItemKey = DornenoGlobal.ConvertNullAndTrim(row["ITEM_KEY"]);

				// The XPath searches the whole document for a DUPLICATE element with a matching
				// KEY attribute.
				duplicate = XnDuplicateItems.SelectSingleNode("//DUPLICATE[@KEY = '" + sItemKey + "']");
				if (null != duplicate) {
					row["DUPLICATES"] = DornenoGlobal.ConvertStrToNum(DornenoGlobal.GetAttributeValueFromNode(duplicate, "COUNT", "0"));
				}
			}
			m_dsData.Tables[0].AcceptChanges();
		}

        /// <summary>
        /// Builds the ORDER BY text from SortColumn. Document, dossier and scan lists need the I.
        /// prefix, except for ADRCOMPANY, which maps to A.COMPANY in those lists and to COMPANY
        /// elsewhere. For example, "ADRCOMPANY DESC" in a document list becomes "A.COMPANY DESC"
        /// and "TITLE" becomes "I.TITLE". A leading ACTIVITYDUEDAYS is replaced by IT_SEQUENCE when
        /// due days are hidden. Errors give an empty string.
        /// </summary>
        private string GetOrderBy() {
            string sRv = string.Empty;

            try {
                if(SortColumn.Length > 0) {
                    bool bNeedItemTablePrefix = (this.OnlyDocumentWithScans ||
                                                 this.BookListType == Dorneno.DornenoApp.App.BookListTypes.AsDocuments ||
                                                 this.BookListType == Dorneno.DornenoApp.App.BookListTypes.AsDossiers);
                    bool sortbyADRCOMPANY = SortColumn.IndexOf("ADRCOMPANY") >= 0;
                    if (!sortbyADRCOMPANY && bNeedItemTablePrefix) {
                        sRv = "I." + SortColumn;
                    } else {
                        sRv = SortColumn;
                    }
                    if (sortbyADRCOMPANY) {
                        sRv = sRv.Replace("ADRCOMPANY", (bNeedItemTablePrefix) ? "A.COMPANY" : "COMPANY");
                    }
                    if (sRv.StartsWith(ACTIVITYDUEDAYS) && !ShowActivityDueTermDays) {
                        sRv = sRv.Replace(ACTIVITYDUEDAYS, "IT_SEQUENCE");
                    }
                }
            } catch(Exception e) {
                Trace.WriteLine(e);
            }

            return sRv;
        }
        #endregion
	}
}

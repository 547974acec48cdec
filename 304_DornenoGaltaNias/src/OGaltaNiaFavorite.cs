/*
 * A favorite is a saved search over another book. The target book key, the filter fields and
 * values, the sort order and the global filter value are stored on the favorite's own item row,
 * with the search details held as XML in Memo. LoadFilterData parses Memo lazily when one of the
 * filter properties is first read. While UseBaseItemData holds, rights, list and form fields,
 * filter and child counts come from the base item resolved from BookKey. SetItemFromRel pushes the
 * saved sort and filters onto that item, runs its query and copies the results back. NewItem
 * creates the row under the user's favorites book, then sets BookKey, writes the XML, picks a
 * unique name and commits, in that order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Xml;

using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.GaltaNias
{
    public class OGaltaNiaFavorite : OGaltaNia, IGaltaNiaFavorite
    {
        /// <summary>
        /// The number for a new favorite of that title in the user's favorites: each keeps its number plus one in NUM1
        /// ("Reports" 1, "Reports [1]" 2...), so this is the highest NUM1 among them, 0 when there is none.
        /// </summary>
        public static int UniqueFavoritePostfixNumber(Dorneno.DornenoApp.App app, string sTitle)
        {
            // This is the parent key of the current user's favorites book: BOOKPREFIX plus
            // ToUserKey18 of the user name. UserName reverses it by stripping the prefix.
            string sBook = BOOKPREFIX + DornenoUser.ToUserKey18(app.User.UserName);
            // Brackets in the title are written as [[] so the LIKE pattern treats them as literal
            // characters. Rows with ITEM_DELETED set are not counted.
            string sMax = ParamSql.FirstString(app, "SELECT MAX(NUM1) FROM ITEM WHERE IT_PARENT_KEY = @p0 AND ITEM_DELETED IS NULL AND (TEXT1 = @p1 OR TEXT1 LIKE @p2)",
                sBook, sTitle, sTitle.Replace("[", "[[]") + " [%]");
            return DornenoGlobal.ConvertNullToInt32(sMax);
        }

        /// <summary>
        /// A null value in the filter fields, values or sort order means Memo has not been parsed
        /// yet. LoadFilterData sets them to empty strings, or to pipe-separated lists, so later
        /// reads do not parse again.
        /// </summary>
        private string m_sFilterFields = null;
        private string m_sFilterValues = null;
        private string m_sSortOrder = null;
        private string m_sBookKey = null;
        private string m_sBookItemType = null;
        /// <summary>
        /// Caches the container resolved from BookKey, so the lookup runs only once it succeeds.
        /// </summary>
        private IGaltaNiaContainer m_diParentItem = null;
        /// <summary>
        /// The getter of UseBaseItemData turns this off for good once BaseItem resolves to null.
        /// </summary>
        private bool m_bUseBaseItemData = true;
        /// <summary>
        /// Stays null when Memo has no globalfiltervalue element, so each read of GlobalFilterValue
        /// parses Memo again.
        /// </summary>
        private string m_sGlobalFilterValue = null;

        internal const string BOOKPREFIX = "FAVORITES_";

        public OGaltaNiaFavorite()
        {
        }
        public OGaltaNiaFavorite(string sItemKey)
            : this(sItemKey, null)
        {
        }
        public OGaltaNiaFavorite(string sItemKey, Dorneno.DornenoApp.App app)
            : base(sItemKey, app)
        {
        }

        /// <summary>
        /// The key of the searched book, stored in the MARK column. It reads as an empty string
        /// when there is no row, no MARK column or no value.
        /// </summary>
        public string BookKey
        {
            get
            {
                if (m_sBookKey == null && ItemDataRow != null && ItemDataRow.Table.Columns.Contains("MARK"))
                {
                    m_sBookKey = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["MARK"]);
                }
                return m_sBookKey != null ? m_sBookKey : string.Empty;
            }

            // The setter also stores the book's item type in ITEMTYPE_KEY2, keeping the cached
            // BookItemType in step with the new key.
            set
            {
                m_sBookKey = value;
                m_sBookItemType = Application.Item.GetItemType2(m_sBookKey);

                if (ItemDataRow != null)
                {
                    ItemDataRow["MARK"] = value;
                    ItemDataRow["ITEMTYPE_KEY2"] = m_sBookItemType;
                }
            }
        }

        public string BookItemType
        {
            get
            {
                // It is read from ITEMTYPE_KEY2 on first use, so ItemDataRow must exist by then.
                if (m_sBookItemType == null)
                {
                    m_sBookItemType = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEMTYPE_KEY2"]);
                }
                return m_sBookItemType;
            }
            set
            {
                m_sBookItemType = value;
                ItemDataRow["ITEMTYPE_KEY2"] = value;
            }
        }

        public int Sequence
        {
            get
            {
                // NUM1 holds the postfix number plus one, as written by GenValidFavoriteName.
                return DornenoGlobal.ConvertNullToInt32(ItemDataRow["NUM1"]);
            }
        }

        public string FavoriteName
        {
            get
            {
                return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT1"]);
            }
        }

        public string UserName
        {
            get
            {
                // The user is recovered from the parent key. It is empty when the parent is not a
                // favorites book.
                string sParentItem = ParentItem;

                if (sParentItem != null && sParentItem.StartsWith(BOOKPREFIX))
                    return Application.User.FromUserKey18(sParentItem.Substring(BOOKPREFIX.Length));

                return string.Empty;
            }
        }

        public string FilterFields
        {
            get
            {
                // All four lazy properties share a single parse, so reading any one of them fills
                // the others.
                if (m_sFilterFields == null)
                    LoadFilterData();
                return m_sFilterFields;
            }
        }

        public string FilterValues
        {
            get
            {
                if (m_sFilterValues == null)
                    LoadFilterData();
                return m_sFilterValues;
            }
        }

        public string SortOrder
        {
            get
            {
                if (m_sSortOrder == null)
                    LoadFilterData();
                return m_sSortOrder;
            }
        }

        public string GlobalFilterValue
        {
            get
            {
                if (m_sGlobalFilterValue == null)
                    LoadFilterData();
                return m_sGlobalFilterValue;
            }
        }

        /// <summary>
        /// Builds Memo as favorite, then the filter XML, then sortorder and an optional
        /// globalfiltervalue. The filter XML is inserted without encoding and must be the filter
        /// element that LoadFilterData reads. Only the sort order and the global filter are
        /// XML-encoded.
        /// </summary>
        public void SetFavoriteXml(string sFilterXml, string sSortOrder)
        {
            Memo = "<favorite>" + DornenoGlobal.ConvertNullAndTrim(sFilterXml) + "<sortorder>" + DornenoGlobal.XmlEncode(DornenoGlobal.ConvertNullAndTrim(sSortOrder)) + "</sortorder>";

            string sGlobalFilter = Application.User.GetUserVar("GLOBALFILTER_VALUE");
            if (sGlobalFilter.Length > 0)
                Memo += "<globalfiltervalue>" + DornenoGlobal.XmlEncode(sGlobalFilter) + "</globalfiltervalue>";

            Memo += "</favorite>";

            // Clearing the caches makes the next read of FilterFields, FilterValues or SortOrder
            // parse the new Memo.
            m_sFilterFields = null;
            m_sFilterValues = null;
            m_sSortOrder = null;
        }

        /// <summary>
        /// Names the favorite after the base item's title, adding a bracketed number when that
        /// title is taken. For example, with "Reports" (NUM1 1) and "Reports [1]" (NUM1 2) present,
        /// iMax is 2, so the name becomes "Reports [2]" and NUM1 becomes 3. It needs BaseItem to
        /// resolve.
        /// </summary>
        public string GenValidFavoriteName()
        {
            string sTitle = BaseItem.Title;
            // Math.Max keeps the number at zero or above, so a negative NUM1 cannot produce a
            // negative suffix.
            int iMax = Math.Max(0, OGaltaNiaFavorite.UniqueFavoritePostfixNumber(Application, sTitle));

            if (iMax > 0)
                sTitle += " [" + iMax + "]";

            ItemDataRow["TEXT1"] = sTitle;
            ItemDataRow["NUM1"] = iMax + 1;

            return sTitle;
        }

        private void LoadFilterData()
        {
            // The caches are set to empty before parsing, so a failed or missing Memo leaves empty
            // strings rather than nulls and is not parsed again.
            m_sFilterValues = string.Empty;
            m_sFilterFields = string.Empty;
            m_sSortOrder = string.Empty;

            string sXml = string.Empty;

            try
            {
                // For an item that has not been saved, or has an empty Memo, the sort order stays
                // empty and the IT_SEQUENCE default below is not applied.
                if (Exists)
                {
                    sXml = Memo;

                    if (sXml.Length > 0)
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(sXml);

                        XmlNode node = doc.SelectSingleNode("/favorite/filter");
                        if (node != null)
                        {
                            foreach (XmlNode child in node.ChildNodes)
                            {
                                // Filter children are matched on their name attribute, ignoring
                                // case. DOCUMENTTYPE and CaseTypeKey go into DisplayContext
                                // instead of the filter lists.
                                if (string.Compare(DornenoGlobal.ConvertNullAndTrim(child.Attributes["name"].Value), "DOCUMENTTYPE", true) == 0)
                                {
                                    // special case, lookup the DMS book/item field
                                    ((IDictionary)DisplayContext)["ExclusiveDocumentSubBookName"] = child.InnerText;
                                }
                                else if (string.Compare(DornenoGlobal.ConvertNullAndTrim(child.Attributes["name"].Value), "CaseTypeKey", true) == 0)
                                {
                                    ((IDictionary)DisplayContext)["SelectedExclusiveItemKey"] = child.InnerText;
                                }
                                else
                                {
                                    XmlNode childNode = child;
                                    // Fields and values are appended in the same order, so entry i
                                    // of each list forms one pair for SetItemFromRel.
                                    DornenoGlobal.AddStringToList(ref m_sFilterFields, DornenoGlobal.GetAttributeValue(ref childNode, "name"), "|");
                                    DornenoGlobal.AddStringToList(ref m_sFilterValues, child.InnerText, "|", true);
                                }
                            }
                        }

                        // A missing sortorder node throws on InnerText. The catch sets the sort
                        // order and the global filter to empty, and the default below then takes
                        // over.
                        try
                        {
                            node = doc.SelectSingleNode("/favorite/sortorder");
                            m_sSortOrder = node.InnerText;

                            node = doc.SelectSingleNode("/favorite/globalfiltervalue");
                            if (node != null)
                                m_sGlobalFilterValue = node.InnerText;
                        }
                        catch
                        {
                            m_sSortOrder = string.Empty;
                            m_sGlobalFilterValue = string.Empty;
                        }

                        if (m_sSortOrder == null || m_sSortOrder.Length == 0)
                            m_sSortOrder = "IT_SEQUENCE DESC";
                    }
                }
            }
            catch (Exception ex)
            {
                // Parse errors are only traced, so callers see whatever was gathered before the
                // failure.
                Trace.WriteLine(ex);
            }
        }

        public override DornenoRights Rights
        {
            get
            {
                // Rights come from the searched book, except for the user's root favorites book,
                // which keeps its own.
                return UseBaseItemData && !IsRootFavoritesKey ? ((IGaltaNia)BaseItem).Rights : base.Rights;
            }
        }

        /// <summary>
        /// Configures the base item in this order: sort, filters, display context and count flags,
        /// then runs its query. Its row count, dataset and external search result are then copied
        /// onto this favorite. Any exception is traced and swallowed.
        /// </summary>
        public override void SetItemFromRel(string sRelItemType, string sItemRelType, bool bRelItemIsChild, int iStartRecord, int iMaxRecords, Dorneno.GaltaNia.GaltaNia.ItemIncludeDeletedRecords idrIncludeDeleted)
        {
            try
            {
                if (UseBaseItemData)
                {
                    IGaltaNia diBase = BaseItem;
                    if (diBase != null)
                    {
                        OrderBy = SortOrder;
                        diBase.OrderBy = OrderBy;
                        diBase.OrderByItemRelExtensionField = OrderByItemRelExtensionField;

                        string sFields = FilterFields;
                        string sValues = FilterValues;

                        if (sFields.Length > 0 && sValues.Length > 0)
                        {
                            string[] arrFields = sFields.Split('|');
                            string[] arrValues = sValues.Split('|');

                            // Filters are added only when the field and value counts match. With
                            // mismatched counts, no saved filter is applied.
                            if (arrFields.Length > 0 && arrValues.Length > 0 && arrFields.Length == arrValues.Length)
                            {
                                for (int i = 0; i < arrFields.Length; i++)
                                    diBase.Filter.AddFilter(arrFields[i], arrValues[i]);
                            }
                        }

                        diBase.DisplayContext.CopyFrom(DisplayContext);
                        diBase.IncludeCharFilter = IncludeCharFilter;
                        diBase.CountFullDataSetCount = CountFullDataSetCount;
                        diBase.SetItemFromRel(sRelItemType, sItemRelType, bRelItemIsChild, iStartRecord, iMaxRecords);

                        // retrieve data back from base item
                        FullDataSetCount = diBase.FullDataSetCount;
                        ItemDataSet = diBase.ItemDataSet;
                        ExternalSearchBookSearchResult = diBase.ExternalSearchBookSearchResult;

                    }
                }
                else
                    base.SetItemFromRel(sRelItemType, sItemRelType, bRelItemIsChild, iStartRecord, iMaxRecords);
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        public IGaltaNiaContainer BaseItem
        {
            get
            {
                // A null lookup, or a key that is not a container, is not cached, so the lookup is
                // retried on each read while BookKey is set.
                if (m_diParentItem == null && BookKey.Length > 0)
                {
                    m_diParentItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(BookKey, Application, "CONTAINER") as IGaltaNiaContainer;

                    if (string.Compare(BookItemType, "WORKFLOWLINKINSTANCE") == 0 && BookKey.StartsWith("AB_"))
                    {
                        // used to show correct toplevel for case searches
                        if ((IDictionary)DisplayContext != null) // avoids a NullReferenceException for favorites in the inbox
                            ((IGaltaNia)m_diParentItem).DisplayContext.CopyFrom(DisplayContext);
                    }
                }
                return m_diParentItem;
            }
        }

        #region IGaltaNiaFavorite Members

        public override DornenoProfile ListFields
        {
            get
            {
                return (UseBaseItemData && !IsRootFavoritesKey) ? BaseItem.ListFields : base.ListFields;
            }
        }

        private bool IsRootFavoritesKey
        {
            get
            {
                // A ParentKey in DisplayContext takes precedence over the item's own ParentItem.
                // The comparison with the user's favorites book key ignores case.
                string sBookkey = ((IDictionary)DisplayContext)["ParentKey"] as string;

                if (sBookkey == null)
                    sBookkey = ParentItem;

                return sBookkey == null ? false : string.Compare(sBookkey, Application.User.FavoritesBookKey(), true) == 0;
            }
        }

        public override DornenoProfile FormFields
        {
            get
            {
                // Unlike ListFields and Rights, this has no root-favorites check.
                return UseBaseItemData ? BaseItem.FormFields : base.FormFields;
            }
        }

        public override int CountChildren(string sChildType, string sRelType)
        {
            // It delegates only when the requested child type equals the book's item type,
            // ignoring case.
            return UseBaseItemData && string.Compare(sChildType, BookItemType, true) == 0 ? BaseItem.CountChildren(sChildType, sRelType) : base.CountChildren(sChildType, sRelType);
        }

        public override DornenoFilter Filter
        {
            get
            {
                return UseBaseItemData ? ((IGaltaNia)BaseItem).Filter : base.Filter;
            }

            set
            {
                if (UseBaseItemData)
                    ((IGaltaNia)BaseItem).Filter = value;
                else
                    base.Filter = value;
            }
        }

        public bool UseBaseItemData
        {
            get
            {
                // Reading this property may load BaseItem. Once it has turned false, it stays
                // false unless it is set again.
                if (m_bUseBaseItemData && BaseItem == null)
                    m_bUseBaseItemData = false;

                return m_bUseBaseItemData;
            }
            set
            {
                m_bUseBaseItemData = value;
            }
        }

        #endregion

        #region NewItem/DeleteItem/Commit
        /// <summary>
        /// sBookKey is the book being searched, not the parent. The new row is created under the
        /// user's favorites book with type FAVORITES. BookKey must be set before
        /// GenValidFavoriteName, which takes its title from BaseItem.
        /// </summary>
        public override bool NewItem(string sBookKey, string sXmlFilterData, string sSortOrder)
        {
            if (base.NewItem(Application.User.FavoritesBookKey(), "FAVORITES") == true)
            {
                BookKey = sBookKey;

                SetFavoriteXml(sXmlFilterData, sSortOrder);
                GenValidFavoriteName();

                Commit();

                Application.User.SetUserVar("LASTADDEDFAVKEY", ItemKey);
                Application.User.SetAppStatus("FAVORITES", 1, "MENUCATKEY", ItemKey);

                // The searched book's saved column order is copied to the new favorite's own
                // ColOrder_ user variable.
                string sColOrder = Application.User.GetUserVar("ColOrder_" + BookKey);
                if (!string.IsNullOrEmpty(sColOrder)) Application.User.SetUserVar("ColOrder_" + ItemKey, sColOrder);

                // Resetting this user's BOOK-FAVORITES cache makes the favorites list show the new
                // entry.
                Application.Cache.CacheReset("BOOK-FAVORITES", Application.User.UserName, string.Empty);

                return true;
            }
            return false;
        }

        public override void DeleteItem()
        {
            if (Exists == true)
            {
                // UserName is taken from the parent key before the row is deleted. It is then used
                // to clear that user's last-added key and favorites cache.
                string sUser = UserName;

                base.DeleteItem();

                if (sUser.Length > 0)
                {
                    Application.User.SetUserVar(sUser, "LASTADDEDFAVKEY", string.Empty);
                    Application.Cache.CacheReset("BOOK-FAVORITES", sUser, string.Empty);
                }
            }
        }

        public override void Commit()
        {
            // The favorites cache is reset only when TEXT1 differs from its original value,
            // compared case-sensitively.
            if (string.Compare(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT1", DataRowVersion.Original]), DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT1", DataRowVersion.Current]), false) != 0)
                Application.Cache.CacheReset("BOOK-FAVORITES", Application.User.UserName, string.Empty);

            // DisableMathMacros is set before base.Commit runs for every favorite.
            DisableMathMacros = true;

            base.Commit();
        }

        #endregion

        public bool ExtendedRssFeed
        {
            get
            {
                // BOL1 holds the flag as "1" or "0", as written by the setter.
                return DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL1"]);
            }
            set
            {
                ItemDataRow["BOL1"] = value ? "1" : "0";
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Db = Dorneno.DornenoApp.Db;

namespace Dorneno.TorraDex
{
    /// <summary>
    /// DornenoAppStatus.  This is used to store simple information on a per item
    /// key basis. This enables us to store things that the user expects to see, 
    /// like the current active List page the user was viewing before they went 
    /// to a form.
    /// </summary>
    public class AppStatus
    {
        /// <summary>
        /// Every key built below is one of these prefixes followed by the relation type key, stored
        /// per item key. Renaming a prefix loses the state users have already saved under it.
        /// </summary>
        private static string PageNumberPrefix = "ASPNET_ABSPG_"; //Absolute Page number prefix
        private static string ShowFilterPrefix = "ASPNET_FILTER_";
        private static string ListCountPrefix = "ASPNET_ABSCNT_"; //Absolute List count prefix
        private static string FilterFieldsPrefix = "ASPNET_FILTERFIELDS";
        private static string FilterValuesPrefix = "ASPNET_FILTERVALUES";
        private static string SortColumnPrefix = "ASPNET_SORTCOLUMN";
        private static string ShowContactsPrefix = "ASPNET_SHOWCONTACTS";
        private static string ShowActivitiesPrefix = "ASPNET_SHOWACTIVITIES";
        private static string CharFilterPrefix = "ASPNET_CHARFILTER";
        /// <summary>
        /// Book items (item keys starting with WFBookPrefix) keep their character filter under this
        /// name in the Global locality instead of under CharFilterPrefix.
        /// </summary>
        private static string WFBookFilter = "BOOKFILTER"; //Book MemoReadField ==> Access pattern: ASPNET_CHARFILTER_[WF]BOOKFILTER
        private static string WFBookPrefix = "AB_ACTIVE_";
        private static string ShowLinkedMailingcodesPrefix = "ASPNET_SHOWLINKEDMAILINGCODES";
        private static string ShowAddressesPrefix = "ASPNET_SHOWADDRESSES";
        /// <summary>
        /// Set the current page number that this user was viewing for the relation type
        /// that was passed in as List key.  This is an absolute page number, and will be the
        /// number of page the user was actively viewing.
        /// </summary>
        /// <param name="sItemKey">ItemKey that the RelationType is on</param>
        /// <param name="sRelTypeKey">Relation type key</param>
        /// <param name="iPageNumber">Absolute Page number stored</param>
        public static void SetPageNumber(string sItemKey, string sRelTypeKey, int iPageNumber)
        {
            // Page 1 is the default, so pages 1 and lower are stored by deleting the entry.
            // GetPageNumber then falls back to 1.
            if (iPageNumber <= 1) 
                CommonShared.DornenoApp.User.DeleteAppStatus(sItemKey, (int) SessionData.Locality.Local, AppStatus.PageNumberPrefix + sRelTypeKey, "");
            else
                CommonShared.DornenoApp.User.SetAppStatus(sItemKey,(int) SessionData.Locality.Local, AppStatus.PageNumberPrefix + sRelTypeKey, DornenoGlobal.ConvertNumToStr(iPageNumber));
        }

        /// <summary>
        /// Retrieve the current page number the user was viewing for given List key.
        /// </summary>
        /// <param name="sItemKey">ItemKey that the RelationType is on</param>
        /// <param name="sRelTypeKey">List key</param>
        /// <returns>Absolute List Number that the User was viewing, default is 1</returns>
        public static int GetPageNumber(string sItemKey, string sRelTypeKey)
        {
            int iDefault = 1;
            // If nothing is stored, the default "1" is passed in, so a missing entry reads as page
            // 1.
            iDefault = DornenoGlobal.ConvertNullToInt32(CommonShared.DornenoApp.User.GetAppStatus(sItemKey, (int)SessionData.Locality.Local, AppStatus.PageNumberPrefix + sRelTypeKey, iDefault.ToString()));
            return iDefault;
        }

        /// <summary>
        /// Based on RelTypeKey, find out whether to show the RelationType filter or not.
        /// </summary>
        /// <param name="sItemKey">RelationType Key</param>
        /// <returns>True to show, false if not.</returns>
        public static bool GetShowRelItemFilter(string sItemKey, string sRelTypeKey)
        {
            // Only "1" is ever stored here, and hiding deletes the entry, so the filter is hidden
            // by default.
            return DornenoGlobal.ConvertNullToBool((CommonShared.DornenoApp.User.GetAppStatus(sItemKey, (int) SessionData.Locality.Local, 
                AppStatus.ShowFilterPrefix + sRelTypeKey, "0")));
        }
        /// <summary>
        /// Set whether to show the RelationType filter or not
        /// </summary>
        /// <param name="sItemKey">RelationType key</param>
        /// <param name="bShowFilter">True to show, false if not</param>
        public static void SetShowRelItemFilter(string sItemKey, string sRelTypeKey, bool bShowFilter)
        {
            if (!bShowFilter)
                CommonShared.DornenoApp.User.DeleteAppStatus(sItemKey, (int) SessionData.Locality.Local, AppStatus.ShowFilterPrefix + sRelTypeKey, "");
            else
                CommonShared.DornenoApp.User.SetAppStatus(sItemKey, (int) SessionData.Locality.Local, AppStatus.ShowFilterPrefix + sRelTypeKey, "1");
        }
        /// <summary>
        /// Per user/per session temporary item list count in app cache
        /// </summary>
        /// <param name="app"></param>
        /// <param name="sItemKey"></param>
        /// <param name="sRelTypeKey"></param>
        /// <returns></returns>
        private static string ListCountCacheKey(App app, string sItemKey, string sRelTypeKey)
        {
            // The key holds the user name, so two users looking at the same list never share a
            // count. Example: "LCCK.jdoe.ITEM1.RT".
            return string.Format("LCCK.{0}.{1}.{2}", app.User.UserName, sItemKey, sRelTypeKey);
        }
        /// <summary>
        /// Store the list count current number stored
        /// </summary>
        /// <param name="sRelTypeKey">RelType Key</param>
        /// <param name="iListcount">Current item count in the list</param>
        public static void SetListCount(App app, string sItemKey, string sRelTypeKey, int iListcount)
        {
            // The count lives only in the in-memory cache and is never written to the AppStatus
            // store.
            app.Cache.InMemoryCache[AppStatus.ListCountCacheKey(app, sItemKey, sRelTypeKey)] = iListcount;
        }

        /// <summary>
        /// Get the list count, because a program can use another count, because it perhaps doesn't make sence to always count
        /// the item count, but rather count = equals 1.
        /// </summary>
        /// <param name="sRelTypeKey">RelType Key</param>
        /// <returns>Number of items in the List</returns>
        public static int GetListCount(App app, string sItemKey, string sRelTypeKey)
        {
            object oValue = app.Cache.InMemoryCache[AppStatus.ListCountCacheKey(app, sItemKey, sRelTypeKey)];
            if (oValue is int) return (int)oValue;
            // -1 means no count is cached. Callers must tell this apart from a real count of 0.
            return -1;//unavailable
        }

        /// <summary>
        /// Set the Filter fields that the user has set.  These filter fields will be used to check against the 
        /// RelationType to filter out the result set.
        /// </summary>
        /// <remarks>
        /// The filter fields and filter value are set apart % delimited fields.
        /// This method is used by Whatlist's search action which uses one query field and relies on multiple text fields in the items.
        /// </remarks>
        /// <param name="sRelTypeKey">RelationType key</param>
        /// <param name="sFilterFields">% delimited fields, ex: "itemtype|itemtype"</param>
        public static void SetFilterFields(string sItemKey, string sRelTypeKey, string sFilterFields)
        {
            // An empty value, or a lone "|" (two empty fields), counts as no filter and deletes
            // the entry.
            if (string.IsNullOrEmpty(sFilterFields) || string.Compare(sFilterFields, "|") == 0)
                CommonShared.DornenoApp.User.DeleteAppStatus(sItemKey, (int) SessionData.Locality.Local, AppStatus.FilterFieldsPrefix + sRelTypeKey, "");
            else
                CommonShared.DornenoApp.User.SetAppStatus(sItemKey, (int) SessionData.Locality.Local, AppStatus.FilterFieldsPrefix + sRelTypeKey, sFilterFields);
        }

        /// <summary>
        /// Gets the filter fields for the given Relationtype. The Filter fields are the % delimited text fields
        /// that will get checked if they hold any filter information stored in the FilterValues.
        /// </summary>
        /// <param name="sRelTypeKey">RelationType key</param>
        /// <returns>% delimited field names that represent the fields to do a filter on.</returns>
        public static string GetFilterFields(string sItemKey, string sRelTypeKey)
        {
            return CommonShared.DornenoApp.User.GetAppStatus(sItemKey, (int) SessionData.Locality.Local, AppStatus.FilterFieldsPrefix + sRelTypeKey);
        }

        /// <summary>
        /// Set the filter values. These filter values will be as many as FilterFields, since they coincide with eachother.
        /// This method is used by Whatlist's search action which uses one query field and relies on multiple text fields in the items.
        /// </summary>
        /// <remarks>
        /// The filter fields and filter value are set apart % delimited fields.
        /// </remarks>
        /// <param name="sRelTypeKey">RelationType key</param>
        /// <param name="sFilterValue">% delimeted fields as supplied by user.</param>
        public static void SetFilterValues(string sItemKey, string sRelTypeKey, string sFilterValues)
        {
            // Same empty rule as SetFilterFields. Fields and values are kept in step by position,
            // so clear both together.
            if (string.IsNullOrEmpty(sFilterValues) || string.Compare(sFilterValues, "|") == 0)
                CommonShared.DornenoApp.User.DeleteAppStatus(sItemKey, (int) SessionData.Locality.Local, AppStatus.FilterValuesPrefix + sRelTypeKey, "");
            else
                CommonShared.DornenoApp.User.SetAppStatus(sItemKey, (int) SessionData.Locality.Local, AppStatus.FilterValuesPrefix + sRelTypeKey, sFilterValues);
        }

        /// <summary>
        /// Gets the filter values for the given Relationtype. The Filter values are % delimited
        /// used to search against when doing a query.
        /// </summary>
        /// <param name="sRelTypeKey">RelationType key</param>
        /// <returns>% delimited filter values.</returns>
        public static string GetFilterValues(string sItemKey, string sRelTypeKey)
        {
            return CommonShared.DornenoApp.User.GetAppStatus(sItemKey, (int) SessionData.Locality.Local, AppStatus.FilterValuesPrefix + sRelTypeKey);
        }

        /// <summary>
        /// Get the cachekey for the filterfields
        /// </summary>
        /// <returns></returns>
        public static string GetFilterFieldsCacheKey(string sItemKey)
        {
            // These keys point into the ASP.NET cache and are built per user and item, not per
            // relation type, so ClearFilter drops the cache for every relation type on that item.
            return "FILTERFIELDS_" + CommonShared.DornenoApp.User.UserName + "_" + sItemKey;
        }

        /// <summary>
        /// Get the cachekey for the filtervalues
        /// </summary>
        /// <returns></returns>
        public static string GetFilterValuesCacheKey(string sItemKey)
        {
            return "FILTERVALUES_" + CommonShared.DornenoApp.User.UserName + "_" + sItemKey;
        }

        /// <summary>
        /// Clear the filter stored
        /// </summary>
        public static void ClearFilter(string sItemKey, string sRelTypeKey)
        {
            // Failures are swallowed, for example when there is no HttpContext. If the first call
            // throws, the calls after it are skipped.
            try
            {
                AppStatus.SetFilterFields(sItemKey, sRelTypeKey, string.Empty);
                AppStatus.SetFilterValues(sItemKey, sRelTypeKey, string.Empty);

                // Remove any attached filter caches.
                System.Web.HttpContext.Current.Cache.Remove(AppStatus.GetFilterFieldsCacheKey(sItemKey));
                System.Web.HttpContext.Current.Cache.Remove(AppStatus.GetFilterValuesCacheKey(sItemKey));
            }
            catch
            {
                // Do nothing
            }
        }

        /// <summary>
        /// Set the sort column that the user has set.
        /// </summary>
        /// <remarks>
        /// sorting on multiple field is allowed, seperated by a ,
        /// e.g. "TEXT1,TEXT2"
        /// </remarks>
        /// <param name="sRelTypeKey">RelationType key</param>
        /// <param name="sFilterFields">Sort Column, "text1,text4", seperated by ","</param>
        public static void SetSortColumn(string sItemKey, string sRelTypeKey, string sSortColumn)
        {
            if (string.IsNullOrEmpty(sSortColumn))
                CommonShared.DornenoApp.User.DeleteAppStatus(sItemKey, (int) SessionData.Locality.Local, AppStatus.SortColumnPrefix + sRelTypeKey, "");
            else
                CommonShared.DornenoApp.User.SetAppStatus(sItemKey, (int) SessionData.Locality.Local, AppStatus.SortColumnPrefix + sRelTypeKey, sSortColumn);
        }

        /// <summary>
        /// Gets the sort fields for the given Relationtype. The sort fields are "," delimited
        /// </summary>
        /// <param name="sRelTypeKey">RelationType key</param>
        /// <returns>% delimited field names that represent the fields to do a sort on.</returns>
        public static string GetSortColumn(string sItemKey, string sRelTypeKey)
        {
            // The default sort depends on the length of the relation type key: keys longer than
            // one character sort by SEQUENCE, shorter ones by IT_SEQUENCE.
            string sDefaultOrder = sRelTypeKey.Length>1 ? "SEQUENCE DESC" : "IT_SEQUENCE DESC";
            bool isGeoMapLayers = sItemKey == "GEO_MAP_LAYERS";
            if (isGeoMapLayers) {
                // The map-layer list always falls back to grouping by TEXT2, then TEXT3, then
                // TEXT1.
                sDefaultOrder = "TEXT2,TEXT3,TEXT1"; // groups, font, name
            }
            string sSortCol = CommonShared.DornenoApp.User.GetAppStatus(sItemKey, (int) SessionData.Locality.Local, 
                AppStatus.SortColumnPrefix + sRelTypeKey, sDefaultOrder);
            if (isGeoMapLayers && sSortCol != sDefaultOrder) {
                //If nothing is selected in the "group by" dropdown, don't include it in the order by here.
                if (sSortCol.IndexOf("TEXT2") < 0 && sSortCol.IndexOf("TEXT3") < 0 && sSortCol.IndexOf("TEXT1") < 0) {
                    // For map layers, a stored sort that names none of TEXT1 to TEXT3 gets the
                    // default order added after it. Example: "TEXT5" becomes
                    // "TEXT5,TEXT2,TEXT3,TEXT1".
                    sSortCol = sSortCol + "," + sDefaultOrder;
                }
            }
            // The stored value comes from user state, so it is passed through GetSafeSqlSymbolList
            // before it is used in SQL.
            return DornenoGlobal.GetSafeSqlSymbolList(sSortCol);
        }

        /// <summary>
        /// Basically, this is to determine, based on the item key, if the contacts buttons was pushed.
        /// This means that the contacts need to be displayed in the ItemDetailsControl. This has no
        /// relation tho ActivityType filter. That one is seperate via the RelatioetypeKey.
        /// </summary>
        /// <remarks>
        /// This appstatus variable is used to determine whether to use special sql
        /// to gather all the info from all the types.
        /// </remarks>
        /// <param name="sItemKey">The ItemKey that is stored with the prefix SHOWCONTACTS</param>
        public static void SetShowContacts(string sItemKey, bool bhowContacts)
        {
            // The flag is stored inverted: showing deletes the entry and hiding stores "0".
            // GetShowContacts reads a missing entry as "1", so contacts are shown by default.
            if (bhowContacts)
                CommonShared.DornenoApp.User.DeleteAppStatus(sItemKey, (int) SessionData.Locality.Local, ShowContactsPrefix, "");
            else
                CommonShared.DornenoApp.User.SetAppStatus(sItemKey, (int) SessionData.Locality.Local, ShowContactsPrefix, "0"); 
        }

        /// <summary>
        /// Set the AppStatus to show or hide the item's addresses
        /// </summary>
        /// <param name="sItemKey">Item to which the appstatus to store should be attached to (=record to 
        /// show addresses for)</param>
        /// <param name="bhowContacts">true to show the addresses, false to hide</param>
        public static void SetShowAddresses(string sItemKey, bool bhowContacts)
        {
            // Same inverted storage as SetShowContacts: addresses are shown unless a "0" is
            // stored.
            if (bhowContacts)
                CommonShared.DornenoApp.User.DeleteAppStatus(sItemKey, (int) SessionData.Locality.Local, ShowAddressesPrefix, "");
            else
                CommonShared.DornenoApp.User.SetAppStatus(sItemKey, (int) SessionData.Locality.Local, ShowAddressesPrefix, "0"); 
        }

        /// <summary>
        /// Returns whether contacts are to be shown for a given item key.
        /// </summary>
        /// <param name="sItemKey">ItemKey</param>
        /// <returns>True when contacts are to be shown</returns>
        public static bool GetShowContacts(string sItemKey)
        {
            // The default "1" pairs with the delete-on-show in SetShowContacts.
            return DornenoGlobal.ConvertNullToBool(CommonShared.DornenoApp.User.GetAppStatus(sItemKey,
                (int) SessionData.Locality.Local, AppStatus.ShowContactsPrefix,"1"));
        }

        /// <summary>
        /// Returns whether addresses are to be shown for a given item key.
        /// </summary>
        /// <param name="sItemKey">Item for which the status should be fetched</param>
        /// <returns>True when addresses are to be shown</returns>
        public static bool GetShowAddresses(string sItemKey)
        {
            // The default "1" pairs with the delete-on-show in SetShowAddresses.
            return DornenoGlobal.ConvertNullToBool(CommonShared.DornenoApp.User.GetAppStatus(sItemKey,
                (int) SessionData.Locality.Local, AppStatus.ShowAddressesPrefix,"1"));
        }

        /// <summary>
        /// Basically, this is to determine, based on the item key, if the Activities buttons was pushed.
        /// This means that the Activities need to be displayed in the ItemDetailsControl.  Somewhat like
        /// ShowContacts in that they both are booleans.
        /// </summary>
        /// <param name="sItemKey">The ItemKey that is stored with the prefix SHOWACTIVITIES</param>
        public static void SetShowActivities(string sItemKey, bool bShowActivities)
        {
            // Same inverted storage as contacts: activities are shown unless a "0" is stored.
            if (bShowActivities)
                CommonShared.DornenoApp.User.DeleteAppStatus(sItemKey, (int) SessionData.Locality.Local, ShowActivitiesPrefix, "");
            else
                CommonShared.DornenoApp.User.SetAppStatus(sItemKey, (int) SessionData.Locality.Local, ShowActivitiesPrefix, "0"); 
        }

        /// <summary>
        /// Returns whether activities are to be shown.
        /// </summary>
        /// <param name="sItemKey"></param>
        /// <returns></returns>
        public static bool GetShowActivities(string sItemKey)
        {
            return DornenoGlobal.ConvertNullToBool(CommonShared.DornenoApp.User.GetAppStatus(sItemKey,
                (int) SessionData.Locality.Local, AppStatus.ShowActivitiesPrefix,"1"));
        }

        /// <summary>
        /// Basically, this is to determine, based on the item key, if it the item is linked to a mailingcode.
        /// This means that the mailingcode(s) need to be displayed in the ItemDetailsControl.  
        /// </summary>
        /// <param name="sItemKey">The ItemKey that is stored with the prefix SHMAILINGCODES</param>
        /// <remarks>Show Linked mailingcodes</remarks>
        public static void SetShowLinkedMailingCodes(string sItemKey, bool bShowMailingCodes)
        {
            // Unlike contacts, this flag is stored the normal way: "1" when shown and deleted when
            // hidden, so it is off by default.
            if (!bShowMailingCodes)
                CommonShared.DornenoApp.User.DeleteAppStatus(sItemKey, (int) SessionData.Locality.Local, AppStatus.ShowLinkedMailingcodesPrefix, "");
            else
                CommonShared.DornenoApp.User.SetAppStatus(sItemKey, (int) SessionData.Locality.Local, AppStatus.ShowLinkedMailingcodesPrefix, "1"); 
        }

        /// <summary>
        /// Returns whether mailingcodes are to be shown.
        /// </summary>
        /// <param name="sItemKey"></param>
        /// <returns></returns>
        public static bool GetShowLinkedMailingCodes(string sItemKey)
        {
            return DornenoGlobal.ConvertNullToBool(CommonShared.DornenoApp.User.GetAppStatus(sItemKey,
                (int) SessionData.Locality.Local, AppStatus.ShowLinkedMailingcodesPrefix, "0"));
        }
        /// <summary>
        /// Store the character filter that the user set.
        /// </summary>
        /// <param name="sItemKey">The ItemKey to store the filter against</param>
        /// <param name="sCharFilter">The character that the user selected.</param>
        public static void SetCharFilter(string sItemKey, string sCharFilter)
        {
            // Book items keep their filter in the Global locality under BOOKFILTER, so it is kept
            // across sessions rather than per session.
            if (sItemKey.StartsWith(AppStatus.WFBookPrefix))
                CommonShared.DornenoApp.User.SetAppStatus(sItemKey, (int) SessionData.Locality.Global,
                    AppStatus.WFBookFilter, sCharFilter);
            else
                CommonShared.DornenoApp.User.SetAppStatus(sItemKey, (int) SessionData.Locality.Local,
                    AppStatus.CharFilterPrefix, sCharFilter);
        }

        /// <summary>
        /// Get the current char filter that the user selected
        /// </summary>
        /// <param name="sItemKey"></param>
        /// <param name="sItemType"></param>
        /// <returns></returns>
        public static string GetCharFilter(string sItemKey, string sItemType)
        {
            // Reading goes through the item layer with the item type, not straight through the
            // AppStatus calls used in SetCharFilter.
            return CommonShared.DornenoApp.Item.GetCurrentCharFilter(sItemKey, sItemType);
        }

        /// <summary>
        /// Clear AppStatus from MenuItem, with ignored status's.
        /// </summary>
        /// <remarks>Used by Closebrowser.aspx to clear AppStatus</remarks>
        /// <param name="sMenuKey">the key which is the ItemKey in the appstatus</param>
        /// <param name="saIgnoreStatus"></param>
        public static void ClearAppStatusForKey(string sMenuKey, string[] saIgnoreStatus)
        {
            // This deletes all Local state for the key except the status names given in
            // saIgnoreStatus.
            CommonShared.DornenoApp.User.DeleteAppStatus(sMenuKey, (int)SessionData.Locality.Local, saIgnoreStatus);
        }

        /// <summary>
        /// Clear AppStatus from MenuItem.  
        /// </summary>
        /// <remarks>Used by Closebrowser.aspx to clear AppStatus</remarks>
        /// <param name="sMenuKey">the key which is the ItemKey in the appstatus</param>
        public static void ClearAppStatusForKey(string sMenuKey)
        {
            CommonShared.DornenoApp.User.DeleteAppStatus(sMenuKey, (int)SessionData.Locality.Local);
        }

        /// <summary>
        /// Check if the user has opened the tabs of a folder
        /// </summary>
        /// <param name="sItemKey"></param>
        /// <returns></returns>
        public static bool GetShowFolderTabs(string sItemKey)
        {
            return DornenoGlobal.ConvertNullToBool(CommonShared.DornenoApp.User.GetAppStatus(sItemKey, 
                (int) SessionData.Locality.Local, "SHOWTABS", "0"));
        }

        /// <summary>
        /// Store if the user opened a folder and it's tabs
        /// </summary>
        /// <param name="bIsOpen"></param>
        public static void SetShowFolderTabs(string sItemKey,bool bStatus)
        {
            // Both states are written out, so "0" is stored explicitly rather than deleted.
            CommonShared.DornenoApp.User.SetAppStatus(sItemKey, (int) SessionData.Locality.Local, "SHOWTABS", bStatus?"1":"0");
        }

        /// <summary>
        /// Check the latest TabKey that the user has opened on a folder
        /// </summary>
        /// <param name="sItemKey"></param>
        /// <returns></returns>
        public static string GetSelectedFolderTab(string sItemKey)
        {
            // Under IsJoinNow a separate key ending in "JN" is used, so the two modes keep
            // separate selected tabs.
            return DornenoGlobal.ConvertNullAndTrim(CommonShared.DornenoApp.User.GetAppStatus(
                sItemKey, (int) SessionData.Locality.Local, 
                "SELECTEDFOLDERTAB" + (Dorneno.DornenoApp.Config.IsJoinNow ? "JN" : "")));
        }

        /// <summary>
        /// Store the latest TabKey that the user has opened on a folder
        /// </summary>
        /// <param name="sItemKey"></param>
        /// <param name="bIsOpen"></param>
        public static void SetSelectedFolderTab(string sItemKey,string sSelectedTabKey)
        {
            CommonShared.DornenoApp.User.SetAppStatus(sItemKey, (int)SessionData.Locality.Local, 
                "SELECTEDFOLDERTAB" + (Dorneno.DornenoApp.Config.IsJoinNow ? "JN" : ""), sSelectedTabKey);
        }      

        /// <summary>
        /// Get the keylist of advanced search forms last selected
        /// </summary>
        /// <returns></returns>
        public static string GetAdvancedSearchKeys()
        {
            // This is one global memo per user, not tied to any item.
            return CommonShared.DornenoApp.Config.GetGlobalMemo(CommonShared.DornenoApp.User.UserName + "_ADVANCEDSEARCH", true);
        }

        /// <summary>
        /// Reset the keylist of advanced search forms last selected
        /// </summary>
        /// <returns></returns>
        public static void ResetAdvancedSearchKeys()
        {
            CommonShared.DornenoApp.Config.SetGlobalMemo(CommonShared.DornenoApp.User.UserName + "_ADVANCEDSEARCH", string.Empty, false);
        }
        /// <summary>
        /// Global userized variable shareded across different item types and tabs
        /// </summary>
        /// <param name="sItemKey"></param>
        /// <param name="sActiveTab"></param>
        /// <returns></returns>
        private static string ShowRolesUserVarKey(App app, string sItemKey, string sActiveTab)
        {
            // Both parts are cut to 20 characters, so two item types or tabs that share their
            // first 20 characters also share one setting. The setting is per item type, not per
            // item.
            string sItemType = app.Item.GetItemType(sItemKey);
            if (sItemType.Length > 20)
            {
                sItemType = sItemType.Substring(0, 20);
            }
            if (sActiveTab.Length > 20)
            {
                sActiveTab = sActiveTab.Substring(0, 20);
            }
            return string.Format("SHOWROLE_{0}_{1}", sItemType, sActiveTab);
        }
        /// <summary>
        /// Check if the user want to hide/show roles content for the specified tab in the folder or sidepane.
        /// This isthe central method to use tab roles customized hiding/showing status per folder. It's now using a user variable
        /// keyed on the item type and the tab.
        /// </summary>
        /// <param name="sItemKey"></param>
        /// <param name="sActiveTab"></param>
        /// <returns></returns>
        public static bool GetShowRoles(string sItemKey, string sActiveTab)
        {
            App app = CommonShared.DornenoApp;
            // This is stored as a user variable, so it applies to every item of the same type. It
            // is off unless set.
            return DornenoGlobal.ConvertNullToBool(app.User.GetUserVar(ShowRolesUserVarKey(app, sItemKey, sActiveTab), "0"));
        }

        /// <summary>
        /// Set whether the user wants to hide/show roles content for the specified tab in the folder or sidepane
        /// </summary>
        /// <param name="sItemKey"></param>
        /// <param name="sActiveTab"></param>
        /// <param name="bStatus"></param>
        public static void SetShowRoles(string sItemKey, string sActiveTab, bool bStatus)
        {
            App app = CommonShared.DornenoApp;
            app.User.SetUserVar(ShowRolesUserVarKey(app, sItemKey, sActiveTab), bStatus ? "1" : "0");
        }

        /// <summary>
        /// Check the latest role that the user has selected on a folder tab
        /// </summary>
        /// <param name="sItemKey"></param>
        /// <returns></returns>
        public static string GetSelectedRole(string sItemKey, string sActiveTab)
        {
            return DornenoGlobal.ConvertNullAndTrim(CommonShared.DornenoApp.User.GetAppStatus(
                sItemKey, (int) SessionData.Locality.Local, "SELECTEDROLE_" + sActiveTab));
        }

        /// <summary>
        /// Store the latest Role that the user has selected on a folder tab
        /// </summary>
        /// <param name="sItemKey"></param>
        /// <param name="sSelectedRoleKey"></param>
        public static void SetSelectedRole(string sItemKey,string sActiveTab, string sSelectedRoleKey)
        {
            CommonShared.DornenoApp.User.SetAppStatus(sItemKey, (int) SessionData.Locality.Local, 
                "SELECTEDROLE_" + sActiveTab, sSelectedRoleKey);
        }        

        #region Button Generic MostRecentlyUsed
        /// <summary>
        /// Ordered key=usecount list of button keys
        /// </summary>
        /// <returns></returns>
        public static string GetListButtonMRU()
        {
            // The keys come back ordered from most to least used, with the counts removed.
            return GetKeysFromList(GetButtonMRU(CommonShared.DornenoApp.User.UserName + "_LISTBUTTONMRU"), "|", false);
        }
        /// <summary>
        /// Ordered key=usecount list of button keys
        /// </summary>
        /// <returns></returns>
        public static string GetFormButtonMRU()
        {
            return GetFormButtonMRU(string.Empty);
        }
        /// <summary>
        /// Ordered key list of button keys
        /// </summary>
        /// <returns></returns>
        public static string GetFormButtonMRU(string sTab)
        {
            // The tab is added to the memo key; an empty tab gives the key ending in
            // "_FORMBUTTONMRU_".
            return GetKeysFromList(GetButtonMRU(CommonShared.DornenoApp.User.UserName + "_FORMBUTTONMRU_" + sTab), "|", false);
        }

        public static void AddKeyToListButtonMru(string sButtonKey)
        {
            AddKeyToButtonMru(CommonShared.DornenoApp.User.UserName + "_LISTBUTTONMRU", sButtonKey);
        }
        public static void AddKeyToFormButtonMru(string sButtonKey)
        {
            AddKeyToFormButtonMru(sButtonKey, string.Empty);
        }
        public static void AddKeyToFormButtonMru(string sButtonKey, string sTab)
        {
            AddKeyToButtonMru(CommonShared.DornenoApp.User.UserName + "_FORMBUTTONMRU_" + sTab, sButtonKey);
        }

        /// <summary>
        /// Returns sorted KeyValuePair list
        /// </summary>
        /// <param name="sButtonsMRU"></param>
        /// <returns></returns>
        private static List<KeyValuePair<string, int>> GetButtonMRU(string sMRUKey)
        {
            List<KeyValuePair<string, int>> alList = new List<KeyValuePair<string, int>>();
            try
            {
                if (!string.IsNullOrEmpty(sMRUKey))
                {
                    string sList = CommonShared.DornenoApp.Config.GetGlobalMemo(sMRUKey, false);
                    if (!string.IsNullOrEmpty(sList))
                    {
                        // The stored format is "key=count|key=count". Entries without an "=" are
                        // skipped.
                        foreach (string r in sList.Split('|'))
                        {
                            string[] list2 = r.Split('=');
                            if (list2.Length >= 2)
                            {
                                alList.Add(new KeyValuePair<string, int>(list2[0], DornenoGlobal.ConvertNullToInt32(list2[1])));
                            }
                        }
                        // Sorted by count, highest first.
                        alList.Sort(new Comparison<KeyValuePair<string, int>>(Compare2Value));
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only traced. The caller then gets whatever entries were parsed before
                // the error, possibly none.
                Trace.WriteLine(ex);
            }
            return alList;
        }

        /// <summary>
        /// Add button key to scan tree/viewer button MRU
        /// </summary>
        /// <param name="sButtonKey"></param>
        public static void AddKeyToScanTreeButtonMru(string sButtonKey)
        {
            // The trailing "_" must match the one used in GetScanTreeButtonMRU, or the two would
            // use different memos.
            AddKeyToButtonMru(CommonShared.DornenoApp.User.UserName + "_SCANTREEBUTTONMRU_", sButtonKey);
        }
        public static void AddKeyToScanViewerButtonMru(string sButtonKey)
        {
            AddKeyToButtonMru(CommonShared.DornenoApp.User.UserName + "_SCANVIEWERBUTTONMRU_", sButtonKey);
        }
        public static string GetScanTreeButtonMRU()
        {
            return GetKeysFromList(GetButtonMRU(CommonShared.DornenoApp.User.UserName + "_SCANTREEBUTTONMRU_"), "|", false);
        }
        public static string GetScanViewerButtonMRU()
        {
            return GetKeysFromList(GetButtonMRU(CommonShared.DornenoApp.User.UserName + "_SCANVIEWERBUTTONMRU_"), "|", false);
        }

        private static int Compare2Value(KeyValuePair<string, int> a, KeyValuePair<string, int> b)
        {
            // Sorts in descending order by count. Subtracting counts is fine for realistic values
            // but could overflow near int limits.
            return b.Value - a.Value;
        }

        private static void AddKeyToButtonMru(string sMRUKey, string sButtonKey)
        {
            try
            {
                if (!string.IsNullOrEmpty(sMRUKey) && !string.IsNullOrEmpty(sButtonKey))
                {
                    //get the list of button with usecount
                    List<KeyValuePair<string, int>> alList = GetButtonMRU(sMRUKey);
                    // An empty key stands for "not found". Button keys are never empty, because
                    // the check above rules that out.
                    KeyValuePair<string, int> oList3 = new KeyValuePair<string, int>(string.Empty, 0);
                    for (int i = 0; i < alList.Count; i++)
                    {
                        if (string.Compare(alList[i].Key, sButtonKey) == 0)
                        {
                            oList3 = alList[i];
                            break;
                        }
                    }

                    //calculate new list
                    int iCount = 0;
                    if (oList3.Key.Length > 0)
                    {
                        iCount = oList3.Value;
                        // The old entry is removed and added back at the end with its count raised
                        // by one. Example: "A=3" becomes "A=4". The list is sorted again the next
                        // time it is read.
                        alList.Remove(oList3);
                    }
                    alList.Add(new KeyValuePair<string, int>(sButtonKey, iCount + 1));
                    // Counts are written back with the keys, so the stored memo keeps the
                    // "key=count" format that GetButtonMRU reads.
                    string sList = GetKeysFromList(alList, "|", true);

                    //store updated list
                    if (sList.Length > 0)
                    {
                        CommonShared.DornenoApp.Config.SetGlobalMemo(sMRUKey, sList, false);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Treats sl1 list as KeyValuePair, replaces button key by button definition key
        /// </summary>
        /// <param name="slList"></param>
        /// <param name="sSeparator"></param>
        /// <returns></returns>
        private static string GetKeysFromList(List<KeyValuePair<string, int>> slList, string sSeparator, bool bWithMRUCount)
        {
            string sKeyList = string.Empty;

            if (slList != null && slList.Count > 0)
            {
                if (string.IsNullOrEmpty(sSeparator))
                {
                    sSeparator = "|";
                }

                string sKey = string.Empty;
                // Only the first character of the separator is used.
                DornenoStringList list = new DornenoStringList(false, true, sSeparator[0]);
                foreach (KeyValuePair<string, int> oItem in slList)
                {
                    sKey = oItem.Key;
                    if (bWithMRUCount)
                    {
                        sKey += "=" + oItem.Value.ToString();
                    }
                    list.AddStringToList(sKey);
                }
                sKeyList = list.ToString();
            }
            return sKeyList;
        }
        #endregion

        /// <summary>
        /// Get the book Filter for Whatlist items
        /// </summary>
        /// <param name="sKey">The itemkey path</param>
        /// <returns>The filter</returns>
        public static string GetBookFilterSql(string sBookKey)
        {
            return CommonShared.DornenoApp.Config.GetGlobalMemo(CommonShared.DornenoApp.User.UserName + "_" + sBookKey + "_BOOKFILTER", false);
        }

        /// <summary>
        /// Remove the bookfilter for the bookKey
        /// </summary>
        /// <param name="sBookKey"></param>
        public static void ResetBookFilterSql(string sBookKey)
        {
            App app = CommonShared.DornenoApp;
            // On Oracle the memo is overwritten with an empty value instead of deleted. Both cases
            // leave GetBookFilterSql returning an empty filter.
            if (app.DataConn.DbType == Db.DbProvider.Oracle)
            {
                app.Config.SetGlobalMemo(app.User.UserName + "_" + sBookKey + "_BOOKFILTER", string.Empty, false);
            }
            else
            {
                app.Config.DeleteGlobalMemo(app.User.UserName + "_" + sBookKey + "_BOOKFILTER");
            }
        }

        /// <summary>
        /// Save the book Filter for Whatlist items. Used for checking and stored procedures
        /// </summary>
        /// <param name="sKey">The itemkey path</param>
        /// <param name="sFilter">The filter in Sql</param>
        /// <returns>bool</returns>
        public static void SetBookFilterSql(string sBookKey, string sFilterSql)
        {
            // A null or empty filter removes the stored filter instead of saving an empty one.
            if (sFilterSql == null || sFilterSql.Length == 0)
            {
                ResetBookFilterSql(sBookKey);
                return;
            }
            CommonShared.DornenoApp.Config.SetGlobalMemo(CommonShared.DornenoApp.User.UserName + "_" + sBookKey + "_BOOKFILTER", sFilterSql, false);
        }
        #region HIDE_ROLE_DATERANGE
        /// <summary>
        /// Return whether the user clicked on the icon to hide furhter tabs (from the 3rd on)
        /// </summary>
        /// <param name="sItemKey">the key of the folder</param>
        /// <returns>True when roles of the fourth tab and further had better not been rendered, because user clicked</returns>
        public static bool GetShowRolesDateRange(string sItemKey, string sActiveTab)
        {
            // Off unless set. Both states are stored explicitly by SetShowRolesDateRange.
            return DornenoGlobal.ConvertNullToBool(CommonShared.DornenoApp.User.GetAppStatus(sItemKey, (int) SessionData.Locality.Local, 
                "SHOWDATERANGE_" + sActiveTab, "0"));
        }

        /// <summary>
        /// Sets whether the user wants to hide the dateranges in roles
        /// </summary>
        /// <param name="sItemKey">the key of the folder</param>
        /// <param name="bStatus">True when content is to be hidden</param>
        public static void SetShowRolesDateRange(string sItemKey, string sActiveTab,bool bStatus)
        {
            CommonShared.DornenoApp.User.SetAppStatus(sItemKey, (int) SessionData.Locality.Local, "SHOWDATERANGE_" + sActiveTab, bStatus?"1":"0");
        }
        #endregion
    }
}

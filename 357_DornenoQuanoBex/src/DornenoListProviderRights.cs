/*
 * Supplies the rights grid for an item or item profile. Parameters are positional: 0 parent key, 1
 * parent type, 2 tab, 3 admin container key. GetProfile picks columns from the tab and the item's
 * type. GetData loads the rights through RightsData and applies the current filter. ListType and
 * SortField map the tab to RIGHTS or PROFILERIGHTS, so the USER tab and other tabs keep separate
 * sort settings.
 */
using System;
using System.Collections;
using System.Data;
using Dorneno.EvdaBex;

namespace Dorneno.QuanoBex
{
  internal class DornenoListProviderRights : DornenoListProvider
  {
      internal override FieldInfo[] GetProfile()
      {
          string sParentType, sKey, sTab;
          string sItemType = string.Empty;
          ArrayList arr = new ArrayList();

          // GetProfile reads the parameters in the same order as GetData: parent key, parent
          // type and tab.
          sTab = GetParameter(2);
          sKey = GetParameter(0);
          // sItemType stays empty for any parent type other than ITEM or ITEMPROFILE, which later
          // selects the short column set.
          sParentType = GetParameter(1);

          // bepaal type of item profile
          if (sParentType == "ITEM")
            sItemType = m_App.Item.GetItemType(sKey);
          else if (sParentType == "ITEMPROFILE")
            sItemType = DornenoProfile.GetItemProfileType(sKey, m_App);

          // RIGHTS TAB VELDEN
          if (sTab == "USER")
          {
              // The USER tab gets two description columns plus ITEMRIGHT_USEPROFILE; other tabs
              // get one wider description column and the same field under the ITEMRIGHT_DEFAULT
              // header.
              arr.Add(new FieldInfo("ITEM_DESC", Resources.LoadString("LIST_COLUMNHEADER_USERS_TEXT7"), "", "ITEM_DESC", 255, 18));
              arr.Add(new FieldInfo("ITEM_FULL_DESC", Resources.LoadString("LIST_COLUMNHEADER_USERS_FULLNAME"), "", "ITEM_FULL_DESC", 255, 35));
              arr.Add(new FieldInfo("ITEMRIGHT_USEPROFILE", Resources.LoadString("LIST_COLUMNHEADER_ITEMRIGHT_USEPROFILE"), "[BF:1][EDIT][IV]", "ITEMRIGHT_USEPROFILE", 3, 3));
          }
          else
          {
              arr.Add(new FieldInfo("ITEM_DESC", Resources.LoadString("LIST_COLUMNHEADER_USERPROFILES_PROFILE_NAME"), "", "ITEM_DESC", 255, 50));
              arr.Add(new FieldInfo("ITEMRIGHT_USEPROFILE", Resources.LoadString("LIST_COLUMNHEADER_ITEMRIGHT_DEFAULT"), "[BF:1][EDIT][IV]", "ITEMRIGHT_USEPROFILE", 3, 3));
          }
          arr.Add(new FieldInfo("ITEMRIGHT_NOACCESS", Resources.LoadString("LIST_COLUMNHEADER_ITEMRIGHT_NOACCESS"), "[BF:1][EDIT]", "ITEMRIGHT_NOACCESS", 3, 3));

          // && binds tighter than ||, so the short set applies to a BLOB whose parent is
          // DOCUMENTTEMPLATE, to an empty type, or to WORKFLOW in any case; these get one
          // ITEMRIGHT_READ column under an availability header and return early.
          if (sItemType == "BLOB" && m_App.Item.GetItemParent(sKey) == "DOCUMENTTEMPLATE" || sItemType.Length == 0 || string.Compare(sItemType, "WORKFLOW", true) == 0)
          {
              arr.Add(new FieldInfo("ITEMRIGHT_READ", Resources.LoadString("LIST_COLUMNHEADER_ITEMRIGHT_AVAILABLE"), "[BF:1][EDIT]", "ITEMRIGHT_READ", 3, 3));
              return (FieldInfo[])arr.ToArray(typeof(FieldInfo));
          }
              
          arr.Add(new FieldInfo("ITEMRIGHT_READ", Resources.LoadString("LIST_COLUMNHEADER_ITEMRIGHT_READ"), "[BF:1][EDIT]", "ITEMRIGHT_READ", 3, 3));
          arr.Add(new FieldInfo("ITEMRIGHT_CHANGE", Resources.LoadString("LIST_COLUMNHEADER_ITEMRIGHT_CHANGE"), "[BF:1][EDIT]", "ITEMRIGHT_CHANGE", 3, 3));
          // Reports get read and change only; other types also get add and delete.
          if (sItemType != "REPORT")
          {
              arr.Add(new FieldInfo("ITEMRIGHT_ADD", Resources.LoadString("LIST_COLUMNHEADER_ITEMRIGHT_ADD"), "[BF:1][EDIT]", "ITEMRIGHT_ADD", 3, 3));
              arr.Add(new FieldInfo("ITEMRIGHT_DELETE", Resources.LoadString("LIST_COLUMNHEADER_ITEMRIGHT_DELETE"), "[BF:1][EDIT]", "ITEMRIGHT_DELETE", 3, 3));
              // The handle column needs a CONTAINER, book handlers not set from user rights, and a
              // GetItemType2 value inside the pipe-delimited RootItemTypes; wrapping it in pipes
              // means X matches |X| but not a longer type containing X.
              if (sItemType == "CONTAINER" && !m_App.Config.SetBookHandlersFromUserRights && m_App.Item.RootItemTypes.IndexOf("|" + m_App.Item.GetItemType2(sKey) + "|") >= 0)
                  arr.Add(new FieldInfo("ITEMRIGHT_HANDLE", Resources.LoadString("LIST_COLUMNHEADER_ITEMRIGHT_HANDLEACT"), "[BF:1][EDIT]", "ITEMRIGHT_HANDLE", 3, 3));
          }
          return (FieldInfo[])arr.ToArray(typeof(FieldInfo));
      }

      public override DataTable GetData()
      {
          string sParentKey = GetParameter(0);
          string sParentType = GetParameter(1);
          string sListType = GetParameter(2);
          string sAdminContainerKey = GetParameter(3);
          DataTable dt = new DataTable();
          try
          {
              dt = RightsData.GetUserRightsForPrint(sParentKey, sParentType, sListType, sAdminContainerKey, SortField);
              // The filter is applied in memory and ToTable copies the matching rows. A null table
              // from RightsData throws here and ends in the catch, which returns null.
              dt.DefaultView.RowFilter = Filter.GetRowFilter();
              return GetDataTableWithChangesToBePreserved(dt.DefaultView.ToTable());
          }
          catch (Exception ex)
          {
              System.Diagnostics.Trace.WriteLine(ex);
              return null;
          }
      }

      private DataTable GetRightItems(string sRightsChildType)
      {
          return RightsData.GetRightItems(sRightsChildType);
      }

      /// <summary>
      /// Returns null when RightsData gives nothing or no rows, otherwise a filtered copy without
      /// conditions on right columns.
      /// </summary>
      private DataTable GetRightUserItems()
      {
          DataTable dt = new DataTable();
          try
          {
              dt = RightsData.GetRightUserItems();
              if (dt != null && dt.Rows.Count > 0)
              {
                  dt.DefaultView.RowFilter = GetRowFilterWithoutRights();
                  return dt.DefaultView.ToTable();
              }
              else
              {
                  return null;
              }
          }
          catch (Exception ex)
          {
              System.Diagnostics.Trace.WriteLine(ex);
          }
          return null;
      }

      /// <summary>
      /// Same as GetRightUserItems, but for user profiles.
      /// </summary>
      private DataTable GetRightUserProfileItems()
      {
          DataTable dt = new DataTable();
          try
          {
              dt = RightsData.GetRightUserProfileItems();
              if (dt != null && dt.Rows.Count > 0)
              {
                  dt.DefaultView.RowFilter = GetRowFilterWithoutRights();
                  return dt.DefaultView.ToTable();
              }
              else
              {
                  return null;
              }
          }
          catch (Exception ex)
          {
              System.Diagnostics.Trace.WriteLine(ex);
          }
          return null;
      }

      /// <summary>
      /// Works on a clone so the list's own Filter keeps its right-column conditions. Each of the
      /// seven ITEMRIGHT columns is removed only when its name appears in the row filter text.
      /// </summary>
      private string GetRowFilterWithoutRights()
      {
          DornenoFilter filter = Filter.Clone();
          string sRowFilter = filter.GetRowFilter();
          if (sRowFilter.IndexOf("ITEMRIGHT_READ") >= 0)
              filter.RemoveFilter("ITEMRIGHT_READ");
          if (sRowFilter.IndexOf("ITEMRIGHT_NOACCESS") >= 0)
              filter.RemoveFilter("ITEMRIGHT_NOACCESS");
          if (sRowFilter.IndexOf("ITEMRIGHT_CHANGE") >= 0)
              filter.RemoveFilter("ITEMRIGHT_CHANGE");
          if (sRowFilter.IndexOf("ITEMRIGHT_ADD") >= 0)
              filter.RemoveFilter("ITEMRIGHT_ADD");
          if (sRowFilter.IndexOf("ITEMRIGHT_DELETE") >= 0)
              filter.RemoveFilter("ITEMRIGHT_DELETE");
          if (sRowFilter.IndexOf("ITEMRIGHT_USEPROFILE") >= 0)
              filter.RemoveFilter("ITEMRIGHT_USEPROFILE");
          if (sRowFilter.IndexOf("ITEMRIGHT_HANDLE") >= 0)
              filter.RemoveFilter("ITEMRIGHT_HANDLE");
          return filter.GetRowFilter();
      }

      /// <summary>
      /// Only the setter is overridden. A non-empty tab overrides the given value: USER in any case
      /// becomes RIGHTS, any other tab PROFILERIGHTS; value is used only when parameter 2 is empty.
      /// </summary>
      public override string ListType
      {
          set
          {
              string sTabType = GetParameter(2);
              if (!string.IsNullOrEmpty(sTabType))
              {
                  if (string.Compare(sTabType, "USER", true) == 0)
                      base.ListType = "RIGHTS";
                  else
                      base.ListType = "PROFILERIGHTS";
              }
              else
              {
                  base.ListType = value;
              }
          }
      }

      public override string SortField
      {
          get
          {
              string sListType = string.Empty;
              // Unlike the ListType setter, an empty tab maps to PROFILERIGHTS here. m_sSortField
              // is read after GetSortField and defaults to ITEM_DESC when empty.
              if (string.Compare(GetParameter(2), "USER", true) == 0)
                  sListType = "RIGHTS";
              else
                  sListType = "PROFILERIGHTS";
              GetSortField(sListType);
              if (m_sSortField.Length == 0)
                  m_sSortField = "ITEM_DESC";
              return m_sSortField;
          }
          set
          {
              string sListType = string.Empty;
              if (string.Compare(GetParameter(2), "USER", true) == 0)
                  sListType = "RIGHTS";
              else
                  sListType = "PROFILERIGHTS";
              // The value is stored in m_sSortField before SetSortField saves it under the tab's
              // list type.
              m_sSortField = value;
              SetSortField(sListType);
          }
      }

      public override int CountChildren(string sAdminContainerKey)
      {
          // Without an admin container this counts the USRINFO children of USERMENU; with one, -1
          // is returned instead of a count.
          if (sAdminContainerKey.Trim().Length == 0)
          {
              return m_App.Item.CountChildren("USERMENU", "USRINFO");
          }
          else
          {
              return -1;
          }
      }
  }
}

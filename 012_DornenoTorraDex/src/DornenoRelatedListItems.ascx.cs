/*
 * Builds the list of relation tabs for the current item. Page_Load checks that GaltaNia is set and
 * the user may view, fetches the configured tab rows, and lets RemoveRelItemTypes drop and relabel
 * rows in place. The remaining rows are bound to a repeater whose OnRepeaterItemDataBound
 * configures one DornenoRelatedListItem per row, each collapsed, after which the first is
 * expanded. With no rows or no view right, a message text is set instead. Every method writes
 * exceptions to the trace and swallows them, so a failure leaves the control partly built.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Dorneno.TorraDex
{
  public partial class DornenoRelatedListItems : System.Web.UI.UserControl
  {
    /// <summary>
    /// Shared application object used for strings, configuration and relation counts.
    /// </summary>
    private App m_App = TorraDex.Common.DornenoApp;
    private IGaltaNia m_diInstance = null;
    /// <summary>
    /// Set in Page_Load before RemoveRelItemTypes runs, because the filter reads it.
    /// </summary>
    private bool m_bShowFolderTabsOnly = false;

    /// <summary>
    /// Load the form.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
      try
      {
        if (GaltaNia != null)
        {

          // Only show if user has access to view it
          if (GaltaNia.Rights.MayView)
          {
            m_bShowFolderTabsOnly = DornenoGlobal.ConvertNullToBool(Request.QueryString["DMLAYOUT"]);

            DataTable dtRelTypes = GaltaNia.GetRelItemsForTabs();
            // The table is changed in place, so the row count below is taken after filtering; a
            // null table throws inside RemoveRelItemTypes, where the exception is caught.
            this.RemoveRelItemTypes(dtRelTypes);

            bool bBindData = dtRelTypes != null && dtRelTypes.Rows.Count > 0;
            this.divNoRelItems.Visible = !bBindData;

            if (bBindData)
            {
              this.rptRelatedListItem.DataSource = dtRelTypes;
              // Binding collapses every tab; bBindData guarantees Items[0] exists, so the first
              // tab can then be expanded.
              this.rptRelatedListItem.DataBind();

              ((DornenoRelatedListItem)this.rptRelatedListItem.Items[0].FindControl("rli")).Collapsed = false;
            }
            else
            {
              this.lblNoRelItems.Text = m_App.LoadString("NO_ITEM_AVAILABLE");
            }
          }
          else
          {
            // Without view rights only the message text is set; divNoRelItems keeps its markup
            // visibility.
            this.lblNoRelItems.Text = m_App.LoadString("ACCESS_DENIED_MESSAGE");
          }
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.Write(ex);
      }
    }

    /// <summary>
    /// Remove any configured tab-type that should not be shown for the current item.
    /// Tab-types whose list item type was already configured or equals the current item type get the relation type added to their description.
    /// </summary>
    /// <param name="dtRelTypes">The data table with all configured tab-types that will be presented to the user.</param>
    private void RemoveRelItemTypes(DataTable dtRelTypes)
    {
      try
      {
        string sItemType = GaltaNia.ItemType;

        // Holds the list item types already kept, so a later row with the same type can be told
        // apart by its relation name.
        List<string> configuredList = new List<string>();
        // Rows are queued and removed after the loop, because removing them during the indexed
        // loop would shift the rows still to be visited.
        Queue<DataRow> deletedDataRowQueue = new Queue<DataRow>();
        for (int i = 0; i < dtRelTypes.Rows.Count; i++)
        {
          string sParentType = DornenoGlobal.ConvertNullAndTrim(dtRelTypes.Rows[i]["PARENT_TYPE"]);
          string sChildType = DornenoGlobal.ConvertNullAndTrim(dtRelTypes.Rows[i]["CHILD_TYPE"]);
          string sRelTypeKey = DornenoGlobal.ConvertNullAndTrim(dtRelTypes.Rows[i]["RELTYPE_KEY"]);
          string sIsParentColumn = DornenoGlobal.ConvertNullAndTrim(dtRelTypes.Rows[i]["ISPARENT"]);

          bool isParentTab = false;

          // With no ISPARENT value the side is derived. Item type FOLDER with parent FOLDER and
          // child DOCUMENT is a parent tab listing DOCUMENT, while a FOLDER-FOLDER self relation
          // is not a parent tab and lists the parent type.
          if (string.IsNullOrEmpty(sIsParentColumn))
          {
            isParentTab = string.Compare(sParentType, sItemType, true) == 0 && string.Compare(sChildType, sItemType, true) != 0;

          }
          else
          {
            isParentTab = DornenoGlobal.ConvertNullToBool(sIsParentColumn);
          }

          string sListItemType = isParentTab ? sChildType : sParentType;
          bool bShouldShowTab = true;

          if (m_bShowFolderTabsOnly)
          {
            // In the folder layout a row is kept only when both its parent and child types are
            // FOLDER, compared case-insensitively.
            if (string.Compare(sParentType, "FOLDER", true) != 0 || string.Compare(sChildType, "FOLDER", true) != 0)
            {
              bShouldShowTab = false;
            }
          }

          // Unless the list item type is CDECISION or the relation is a workflow relation, hide documents shown from a non-document,
          // types that are not main item types and tabs that may not be printed
          if (string.Compare(sListItemType, "CDECISION", true) != 0)
          {
            // A row is a candidate for hiding if any one of the three conditions holds; the
            // DOCUMENT comparisons here are case-sensitive.
            if ((string.Compare(sListItemType, "DOCUMENT") == 0 && string.Compare(sItemType, "DOCUMENT") != 0) || (m_App.MainItemTypes.IndexOf(sListItemType) < 0 || (!TorraDex.Common.DornenoApp.Config.MayPrintTab(sItemType, sListItemType, sRelTypeKey))))
            {
              // A row whose relation key is its parent type plus "WF" (for example "CASEWF" under
              // parent "CASE") or whose child type is WORKFLOWLINKINSTANCE stays visible.
              if (string.Compare(sRelTypeKey, sParentType + "WF", true) != 0 && string.Compare(sChildType, "WORKFLOWLINKINSTANCE", true) != 0)
              {
                bShouldShowTab = false;
              }
            }
          }

          if (bShouldShowTab == true)
          {
            // Workflow tabs are only shown when manual workflow instances are linked
            int iCount = 0;
            if (string.Compare(sRelTypeKey, sParentType + "WF", true) == 0 && string.Compare(sChildType, "WORKFLOWINSTANCE", true) == 0)
            {
              // The workflow tab depends only on whether keys are returned, and iCount is not used
              // on this path.
              if (GaltaNia.GetRelItemKeys("WORKFLOWINSTANCE", sParentType + "WF", true, "IT_PARENT_KEY='DECOSMANUALWORKFLOW'") == null)
              {
                bShouldShowTab = false;
              }
            }
            else
            {
              if (isParentTab == true)
              {
                // The count follows the side: a parent tab counts the item's children and a child
                // tab counts its parents, and a tab with zero related items is dropped.
                iCount = m_App.Item.CountChildren(GaltaNia.ItemKey, sListItemType, sRelTypeKey);
              }
              else
              {
                iCount = m_App.Item.CountParents(GaltaNia.ItemKey, sListItemType, sRelTypeKey);
              }
              bShouldShowTab = iCount > 0;
            }
          }

          // Add the relation type to the description if the list item type was already configured before or is equal to the current item type
          if (bShouldShowTab == true)
          {
            // The first row for a list type keeps its description, while later rows with the same
            // type and rows listing the item's own type get " [relation name]" appended. SOURCE is
            // used only for a child-side self relation that should not be duplicated; every other
            // case uses SINGULAR.
            if (configuredList.Contains(sListItemType) || string.Compare(sListItemType, sItemType, true) == 0)
            {
              string relTypeDescSuffix = "SINGULAR";
              if (string.Compare(sListItemType, sItemType, true) == 0 && !DornenoGlobal.ItemRelShouldBeDuplicated(sRelTypeKey) && !isParentTab)
              {
                relTypeDescSuffix = "SOURCE";
              }
              DataRow dataRow = dtRelTypes.Rows[i];
              dataRow["ITEM_DESC"] = dataRow["ITEM_DESC"] + " [" + m_App.GetDornenoStringFromTable("RELTYPE", sRelTypeKey, relTypeDescSuffix) + "]";
            }
            // Every kept row is recorded, including the first of its type, so that duplicates
            // after it are detected.
            configuredList.Add(sListItemType);
          }
          else
          {
            deletedDataRowQueue.Enqueue(dtRelTypes.Rows[i]);
          }
        }

        while (deletedDataRowQueue.Count > 0)
        {
          DataRow deletedDataRow = deletedDataRowQueue.Dequeue();
          dtRelTypes.Rows.Remove(deletedDataRow);
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.Write(ex);
      }
    }
    /// <summary>
    /// Configures one tab per bound row and skips header, footer and separator items. The side is
    /// worked out the same way as in RemoveRelItemTypes, so the two must stay in step or the tabs
    /// would list the other side.
    /// </summary>
    protected void OnRepeaterItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
      try
      {
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
          DataRow drRelItemRow = ((DataRowView)e.Item.DataItem).Row;
          DornenoRelatedListItem rli = (DornenoRelatedListItem)e.Item.FindControl("rli");

          if (rli != null)
          {
            if(drRelItemRow != null)
            {
              string sRelTypeKey = DornenoGlobal.ConvertNullAndTrim(drRelItemRow["RELTYPE_KEY"]);
              string sParentType = DornenoGlobal.ConvertNullAndTrim(drRelItemRow["PARENT_TYPE"]);
              string sChildType = DornenoGlobal.ConvertNullAndTrim(drRelItemRow["CHILD_TYPE"]);
              string sIsParentColumn = DornenoGlobal.ConvertNullAndTrim(drRelItemRow["ISPARENT"]);

              bool bIsParent = false;

              if (string.IsNullOrEmpty(sIsParentColumn))
              {
                bIsParent = string.Compare(sParentType, this.GaltaNia.ItemType, true) == 0 && string.Compare(sChildType, this.GaltaNia.ItemType, true) != 0;
              }
              else
              {
                bIsParent = DornenoGlobal.ConvertNullToBool(sIsParentColumn);
              }                    

              string sListItemType = bIsParent ? sChildType : sParentType;

              string sTabDescr = string.Empty;

              // The manual workflow tab uses a fixed string, and every other tab builds its label
              // from ITEM_DESC, which may already carry the relation suffix added during
              // filtering.
              if (string.Compare(sRelTypeKey, sParentType + "WF", true) == 0 && string.Compare(sChildType, "WORKFLOWINSTANCE", true) == 0)
              {
                sTabDescr = m_App.LoadString("DECOSMANUALWORKFLOW_NAME");
              }
              else
              {
                sTabDescr = CommonShared.GetRelatedTabDescription(sRelTypeKey, this.GaltaNia.ItemType, DornenoGlobal.ConvertNullAndTrim(drRelItemRow["ITEM_DESC"]));
              }

              rli.Description = sTabDescr;
              rli.BookKey = this.GaltaNia.ItemKey;
              rli.ListItemType = sListItemType;
              rli.RelTypeKey = sRelTypeKey;
              rli.IsParent = bIsParent;
              // Every tab starts collapsed here, and Page_Load expands only the first one after
              // DataBind returns.
              rli.Collapsed = true;                    
            }
          }
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.Write(ex);
      }
    }

    /// <summary>
    /// Must be assigned by the host before Page_Load; while it is null, Page_Load does nothing.
    /// </summary>
    public IGaltaNia GaltaNia
    {
      get => this.m_diInstance;
      set => this.m_diInstance = value;
    }
  }
}

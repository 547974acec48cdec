/*
 * Renders a popup that shows, in a one-cell table added to pnlData, either the help text for an
 * action or the memo history of the activities under an item. Page_Load copies the ACTKEY and
 * ACTION query values into fields, and a non-empty ACTION selects the action view; otherwise the
 * activity view is shown. OnPreInit sets the popup master page, and Page_Load depends on that when
 * it casts Master to DornenoPopupMaster to set the title. Loading errors are only traced, so a
 * failure leaves the panel empty or partly filled.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Web.UI.HtmlControls;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.TorraDex;


namespace Dorneno.SydaFen
{
  public class DornenoActivityInfo : DornenoBasePage
  {

    protected System.Web.UI.WebControls.Panel pnlData;

    /// <summary>
    /// Item key from the ACTKEY query value; it stays empty when the value is missing, and the
    /// lookups below then receive the empty key.
    /// </summary>
    private string m_sActvitityKey = string.Empty;
    /// <summary>
    /// Action text from the ACTION query value; its length alone decides between the action view
    /// and the activity view.
    /// </summary>
    private string m_sActionDescription = string.Empty;

    protected void Page_Load(object sender, System.EventArgs e)
    {
      Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
      Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");
      try
      {
        // A query value replaces the empty default only when it is non-empty, so a missing
        // parameter leaves the field as string.Empty.
        string sQS = Common.GetSafeHtmlQueryString("ACTKEY");
        if (!string.IsNullOrEmpty(sQS))
        {
          m_sActvitityKey = sQS;
        }
        sQS = Common.GetSafeHtmlQueryString("ACTION");
        if (!string.IsNullOrEmpty(sQS))
        {
          m_sActionDescription = sQS;
        }

        // Must we show action info or activity info ?
        if (m_sActionDescription.Length > 0)
        {
          // Show Action text
          ((DornenoPopupMaster)Master).DornenoPageTitle = m_sActionDescription;
          // The action text serves both as the popup title and as the name used to look up its
          // help memo.
          LoadActionInfo();
        }
        else
        {
          // Show Activity Info
          DornenoCommon.SetPopupMasterPageProperties((DornenoPopupMaster)Master, "ActivityInfo");
          LoadActivityInfo();
        }

      }
      catch (Exception ex)
      {
        // Only traced, so the page still renders without an error page.
        Trace.WriteLine(ex);
      }

    }

    /// <summary>
    /// The master page can only be set during PreInit, so this has to come before base.OnPreInit.
    /// </summary>
    protected override void OnPreInit(EventArgs e)
    {
      // Set base master page, to avoid scaling of popup    
      Common.SetWaplMasterPage(this, typeof(DornenoPopupMaster));

      base.OnPreInit(e);
    }

    private void LoadActionInfo()
    {

      HtmlTable tbl = new HtmlTable();
      HtmlTableRow tr = new HtmlTableRow();
      HtmlTableCell td = new HtmlTableCell();

      // The item type is read from a related key: the activity's URL field when workflow is in
      // use, or IT_PARENT_KEY otherwise.
      string sItemType = DornenoApp.Item.GetItemType(DornenoApp.Item.QueryField(DornenoApp.Config.UseWorkflow ? "URL" : "IT_PARENT_KEY",
                                                                                m_sActvitityKey));
      string sActionDataMemo = string.Empty;

      // The CHAPTERINFO query flag selects the source of the memo: item action process info, or a
      // chapter memo from the global memo store.
      bool isChapterActionInfo = DornenoGlobal.ConvertNullToBool(Common.GetSafeHtmlQueryString("CHAPTERINFO"));
      if (!isChapterActionInfo)
      {
        sActionDataMemo = DornenoApp.Item.GetActionProcessInfo(m_sActionDescription, sItemType);
      }
      else
      {
        // The "as" cast gives null when the object is not an IGaltaNiaDocument; the memo then
        // stays empty and the not-found text is shown.
        IGaltaNiaDocument itemDoc = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(DornenoApp.Item.QueryField("URL", m_sActvitityKey), DornenoApp, "DOCUMENT") as IGaltaNiaDocument;
        if (itemDoc != null)
        {
          // The memo key joins the upper-cased organizational unit, the upper-cased chapter set
          // and the action text prefixed with "INPUTINST".
          string memoKey = DornenoApp.Config.GetZTCChaptersMemoKey(itemDoc.OrganizationalUnitId.ToUpper(),
                                                                 itemDoc.Container.ChapterSetId.ToUpper(),
                                                                 "INPUTINST" + m_sActionDescription);
          sActionDataMemo = DornenoApp.Config.GetGlobalMemo(memoKey, false);
        }
      }

      if (sActionDataMemo.Length > 0)
      {
        td.InnerHtml += sActionDataMemo;
      }
      else
      {
        // The italic fallback message depends on which lookup was used, so chapter lookups and
        // action lookups report a miss differently.
        td.InnerHtml += "<I>" + (
                                  isChapterActionInfo
                                    ? DornenoApp.LoadString("NOCHAPTERINFOFOUND")
                                    : DornenoApp.LoadString("NOACTIONDATAFOUND")
                                  )
                        + "</I>";
      }

      tr.Controls.Add(td);
      tbl.Controls.Add(tr);
      pnlData.Controls.Add(tbl);
    }


    /// <summary>
    /// Lists the child items of the activity's parent, newest first, writing a bold underlined
    /// heading and the HTML-encoded memo for each row that has one.
    /// </summary>
    private void LoadActivityInfo()
    {

      bool bItemFound = false;
      DataSet ds = new DataSet();

      // Create table to show
      HtmlTable tbl = new HtmlTable();
      HtmlTableRow tr = new HtmlTableRow();
      HtmlTableCell td = new HtmlTableCell();

      string sOrderBy = "ITEM_TIMESTAMP DESC";

      // See if this isn't a workflow work item
      if (DornenoApp.Config.UseWorkflow)
      {
        // With workflow, the workflow instance is resolved from the link instance and its
        // WORKFLOWLINKINSTANCE children are loaded; otherwise the parent comes from IT_PARENT_KEY
        // and its ACTIVITY children are loaded.
        IGaltaNia item = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(DornenoApp.WorkFlow.GetWorkflowInstanceFromLinkInstance(m_sActvitityKey, false), DornenoApp);
        item.OrderBy = sOrderBy;
        item.SetItemFromParent("WORKFLOWLINKINSTANCE");
        ds = item.ItemDataSet;
      }
      else
      {
        IGaltaNia item = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(DornenoApp.Item.QueryField("IT_PARENT_KEY", m_sActvitityKey), DornenoApp);
        item.OrderBy = sOrderBy;
        item.SetItemFromParent("ACTIVITY");
        ds = item.ItemDataSet;
      }

      // We now have the DataSet, now lets list the resulting Activities
      if ((ds != null) && (ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
      {
        // Only the first table of the DataSet is read.
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
          // Rows whose NUM1 is 9 are skipped.
          if (DornenoGlobal.ConvertNullToInt32(dr["NUM1"]) != 9)
          {
            string sActiviyStatusInfo = DornenoApp.Item.GetItemMemo(DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]));
            // Rows without a memo are also skipped and do not set bItemFound.
            if (sActiviyStatusInfo.Length > 0)
            {
              if (DornenoApp.Config.UseWorkflow)
              {
                // The heading label comes from TEXT3 under workflow and from TEXT8 otherwise,
                // followed by the formatted ITEM_TIMESTAMP.
                td.InnerHtml += "<B><U>[" + DornenoGlobal.ConvertNullAndTrim(dr["TEXT3"]) + " " + DornenoDate.DateFormat(DornenoGlobal.TimestampToDate(DornenoGlobal.ConvertNullAndTrim(dr["ITEM_TIMESTAMP"])), true) + "]</U></B><BR>&nbsp;<BR>";
              }
              else
              {
                td.InnerHtml += "<B><U>[" + DornenoGlobal.ConvertNullAndTrim(dr["TEXT8"]) + " " + DornenoDate.DateFormat(DornenoGlobal.TimestampToDate(DornenoGlobal.ConvertNullAndTrim(dr["ITEM_TIMESTAMP"])), true) + "]</U></B><BR>&nbsp;<BR>";
              }

              // The memo is HTML-encoded before it is appended to the cell.
              sActiviyStatusInfo = DornenoGlobal.HtmlEncode(sActiviyStatusInfo);
              td.InnerHtml += sActiviyStatusInfo;
              td.InnerHtml += "<BR><BR>";
              bItemFound = true;
            }
          }
        }
      }

      if (!bItemFound)
      {
        // Assignment rather than append is enough here, because bItemFound is false only when
        // nothing was appended.
        td.InnerHtml = "<I>" + DornenoApp.LoadString("NOACTIVITYDATAFOUND") + "</I>";
      }

      tr.Controls.Add(td);
      tbl.Controls.Add(tr);
      pnlData.Controls.Add(tbl);
    }

  }
}

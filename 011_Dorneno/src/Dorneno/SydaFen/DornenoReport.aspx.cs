/*
 * Builds the report overview page: a toolbar with bulk-action, merge-template and button-bar
 * controls above an iframe that loads the generated report file. Page_Load runs LoadData,
 * ShowTable and AddClientScript in that order, because each step reads the fields the previous one
 * filled. LoadData takes the report key, file and layout type from the query string; ShowTable
 * loads the report, derives item type, profile and book key, and configures the controls;
 * AddClientScript writes those fields into JavaScript variables. Each step traces its own
 * exceptions, so after a failure the later steps work with the field defaults.
 */
using System;
using System.Diagnostics;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.DornenoRpt;
using Dorneno.TorraDex;
using Dorneno.TorraDex.EditFormControls;
using Microsoft.Security.Application;


namespace Dorneno.SydaFen
{
  public class DornenoReport : DornenoBasePage
  {
    private string m_sReportKey = string.Empty;
    private string m_sReportFile = string.Empty;
    private string m_sItemProfileKey = string.Empty;
    private string m_sBookKey = string.Empty;
    /// <summary>
    /// m_iReportType holds the loaded report's own type, while m_iReportLayoutType holds the Type
    /// query value.
    /// </summary>
    private int m_iReportType;
    private int m_iReportLayoutType;
    /// <summary>
    /// True only for a Related report whose book key does not point to a CONTAINER item.
    /// </summary>
    private bool m_bRelReport;
    private string m_sItemType = string.Empty;

    protected HtmlForm frmReport;

    protected DornenoScriptManager smReport;
    protected HtmlTable tblRptButton;
    protected HtmlTableRow trReportButton;
    protected HtmlTableCell tdBulkActionCell;
    protected Dorneno.TorraDex.PritaNor dbaBulkAction;
    protected HtmlTableCell tdMergeTemplate;
    protected DornenoMergeTemplate dmtTemplates;
    protected HtmlTableCell tdReportButtonsR;
    protected DornenoButtonBar dbbReportButtonsR;

    protected HtmlIframe frameReport;

    /// <summary>
    /// Header tags and script includes are registered before the page initialises.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
      Common.WriteStandardHtmlHeaderTags();
      Common.IncludeJSFile(Page, "jquery-3.7.1.js");
      Common.IncludeJSFile(Page, "Dorneno.TorraDex.Background.js");
      Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
      Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");
    }

    protected void Page_Init(object sender, EventArgs e)
    {
      // The title is HTML-encoded because it is built from configuration and resource text.
      Page.Title = DornenoGlobal.HtmlEncode(DornenoApp.Config.AppTitleLong + " - " + DornenoApp.LoadString("EDITFORMBUTTON_OVERVIEW"));
      Common.AddWebFonts(Page.Header);
    }


    protected void Page_Load(object sender, EventArgs e)
    {
      try
      {
        LoadData();
        ShowTable();
        AddClientScript();
        Common.SetZoom(Page);
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }

    }

    private void LoadData()
    {
      try
      {
        m_sReportKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["I"]);
        m_sReportFile = DornenoGlobal.GetReportContentUrl(Sanitizer.GetSafeHtmlFragment(Request.QueryString["File"]));
        m_iReportLayoutType = DornenoGlobal.ConvertNullToInt32(Request.QueryString["Type"]);
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex.ToString());
      }
    }

    private void ShowTable()
    {
      try
      {
        App app = DornenoApp;

        // CanViewTabletUI is handled as offline mode: it hides bulk actions, merge templates, and
        // the print, Excel and map buttons, while Refresh is still added.
        bool bIsOffline = app.User.CanViewTabletUI;
        if (bIsOffline || !app.User.HasBulkRights)
        {
          dbaBulkAction.Visible = false;
          tdBulkActionCell.Visible = false;
        }
        else
        {
          dbaBulkAction.BulkActionLabelText = (string)GetGlobalResourceObject("SydaFen", "BulkActionText") + " : ";
          dbaBulkAction.ExecuteButtonText = (string)GetGlobalResourceObject("SydaFen", "ExecuteButtonText");
          dbaBulkAction.ExecuteButtonClientClick = "ExecuteBulkAction_OnClick";
        }

        // The Cockpit layout hides the whole button row.
        if (m_iReportLayoutType == (int)DornenoRptLayout.DornenoLayoutType.Cockpit)
        {
          trReportButton.Visible = false;
        }

        DornenoRpt.DornenoRpt rpt = new DornenoRpt.DornenoRpt(app);
        rpt.FromKey(m_sReportKey);
        // For TABLECON reports that allow the first level at root, the first shown level-1
        // subquery of type ADDRESS or CONTACT supplies item type, profile key and book key.
        if ((string.Compare(rpt.Query.ItemType, "TABLECON", true) == 0) && (rpt.Query.AllowFirstLevelAtRootLevel()))
        {
          foreach (DornenoRptQuery query in rpt.Query.Queries)
          {
            if ((query.Level == 1) && (query.Show == 1))
            {
              // The pipe delimiters make this match whole names only: "CONTACT" becomes
              // "|CONTACT|" and is found, but "ADDR" becomes "|ADDR|" and is not.
              if ("|ADDRESS|CONTACT|".IndexOf("|" + query.ItemType + "|") >= 0)
              {
                m_sItemType = query.ItemType;
                m_sItemProfileKey = query.ItemProfileKey;
                m_sBookKey = query.ItemKey;

                // The book key is the subquery's own key when set; otherwise the parent item of
                // that type is found and its container is taken, and the key stays empty when no
                // parent exists. Every branch breaks, so only the first match counts.
                if (!string.IsNullOrEmpty(m_sBookKey))
                {
                  break;
                }

                string sBookChild = app.Item.FindParentItem(rpt.Query.ItemKey, m_sItemType);
                if (string.IsNullOrEmpty(sBookChild))
                {
                  break;
                }

                m_sBookKey = app.Item.GetParentContFromKey(sBookChild, m_sItemType);
                break;
              }
            }
          }
        }

        // When no subquery matched, the report's top query supplies all three values.
        if (string.IsNullOrEmpty(m_sItemType))
        {
          m_sItemType = rpt.Query.ItemType;
          m_sItemProfileKey = rpt.Query.ItemProfileKey;
          m_sBookKey = rpt.Query.ItemKey;
        }
        
        m_bRelReport = ((rpt.ReportType == (int)DornenoRptTab.DornenoTabType.Related) &&
                        (string.Compare(rpt.Application.Item.GetItemType(m_sBookKey), "CONTAINER", true) != 0));

        // The bulk-action control gets the final item type and book key whether or not it is
        // visible.
        dbaBulkAction.ItemType = m_sItemType;
        dbaBulkAction.BookKey = m_sBookKey;
        dbaBulkAction.WorkflowKey = rpt.WorkflowKey;
        m_iReportType = rpt.ReportType;

        if (!app.User.CanViewTabletUI)
        {
          dmtTemplates.ProfileKey = m_sItemProfileKey;
          dmtTemplates.ItemType = m_sItemType;
          if (rpt.ReportType == (int)DornenoRptTab.DornenoTabType.Related)
          {
            // Related reports use the report query's key as the merge book key, not m_sBookKey.
            dmtTemplates.BookKey = rpt.Query.ItemKey;
          }
          dmtTemplates.ExecuteButtonClientClick = "MergeTemplate_OnClick";
          dmtTemplates.MergeLabelText = (string)GetGlobalResourceObject("SydaFen", "MergeText") + " : ";
          dmtTemplates.ExecuteButtonText = (string)GetGlobalResourceObject("SydaFen", "ExecuteMergeButtonText");
        }
        else
        {
          dmtTemplates.Visible = false;
        }

        // Print needs both online mode and AllowPrinting.
        if (!bIsOffline && app.Config.AllowPrinting)
          dbbReportButtonsR.AddButton((string)GetGlobalResourceObject("SydaFen", "PrintButtonText"), "PrintReport", "~/images/tlbbtn_print.gif", false, string.Empty, "javascript:return Print_OnClick();", true, false);
        dbbReportButtonsR.AddButton((string)GetGlobalResourceObject("SydaFen", "RefreshButtonText"), "Refresh", "~/images/tlbbtn_refresh.gif", false, string.Empty, "javascript:return Refresh_OnClick();", true, false);

        if (!bIsOffline)
        {
          if (m_iReportLayoutType == (int)DornenoRptLayout.DornenoLayoutType.Report)
          {
            // Excel export is offered only for the Report layout, and its script argument is 1 or
            // 0 depending on HasDDC.
            dbbReportButtonsR.AddButton((string)GetGlobalResourceObject("SydaFen", "OpenInExcelText"), "ExportToExcel", "~/images/tlbbtn_toexcel.gif", false, string.Empty, string.Format("javascript:return ExportToExcel_OnClick({0});", app.Config.HasDDC ? 1 : 0), true, false);
          }

          if (app.Config.GMapIsEnabled && !app.Config.DisableGoogleMaps)
          {
            // OutputFileName is assigned before GMapXmlReference is read for the map button's
            // script.
            rpt.OutputFileName = m_sReportFile;
            dbbReportButtonsR.AddButton(app.LoadString("OVERVIEW_GMAP_BUTTON"), "ShowGMap", "~/images/gmap/gmap.png", false, string.Empty, "javascript:return ShowGMap_OnClick(" + DornenoGlobal.JSEncodeQuoted(rpt.GMapXmlReference) + ");", true, false);
          }
        }

        // The iframe loads the report file directly and resizes itself through client script once
        // it has loaded.
        frameReport.Attributes["src"] = m_sReportFile;
        frameReport.Attributes.Add("onload", "ResizeReportIframe();");
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex.ToString());
      }
    }

    private void AddClientScript()
    {
      try
      {
        // Builds the variables the client script reads: string fields are JS-quoted, the report
        // type is written as a bare number, and the layout type is written inside single quotes.
        // Refresh_OnClick calls StartGenerateReport only when that function exists, and it returns
        // false so the button does not navigate.
        string sClientScript = string.Empty;

        // ReSharper disable MergeDoubleQuoteString
        sClientScript += "var sReportKey = " + DornenoGlobal.JSEncodeQuoted(m_sReportKey) + ", sReportLayoutType = '" + m_iReportLayoutType +
                         "';var sItemProfileKey = "
                         + DornenoGlobal.JSEncodeQuoted(m_sItemProfileKey) + ", sItemType = " + DornenoGlobal.JSEncodeQuoted(m_sItemType) + 
                         ", sBookKey = " + DornenoGlobal.JSEncodeQuoted(m_sBookKey) + ";var sRelReport = '" + (m_bRelReport ? "1" : "0") + "';" + Environment.NewLine +
                         "var sReportType = " + m_iReportType + ";" + Environment.NewLine +
                         "var sAlertMessage = " + DornenoGlobal.JSEncodeQuoted(ValidationError) + ";" + Environment.NewLine +
                         "function Refresh_OnClick() {" + Environment.NewLine +
                         "  if(StartGenerateReport && typeof StartGenerateReport == 'function')" + Environment.NewLine +
                         "    StartGenerateReport(" + DornenoGlobal.JSEncodeQuoted(m_sReportKey) + ",'" + m_iReportLayoutType + "');" + Environment.NewLine +
                         "  return false;" + Environment.NewLine +
                         "}" + Environment.NewLine;
        // ReSharper restore MergeDoubleQuoteString

        if (!Page.ClientScript.IsClientScriptBlockRegistered("ReportFunctions"))
        {
          // The block is registered under the key "ReportFunctions" at most once per page.
          Page.ClientScript.RegisterClientScriptBlock(Page.GetType(), "ReportFunctions", sClientScript, true);
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
    }

    public string ReportKey
    {
      get { return m_sReportKey; }
    }

    public string ValidationError
    {
      // Resource text that the client script receives as sAlertMessage.
      get { return (string)GetGlobalResourceObject("SydaFen", "DornenoReport_NoBulkItemExist"); }
    }

    public int ReportType
    {
      // Returns the layout type from the Type query value, not m_iReportType.
      get { return m_iReportLayoutType; }
    }


  }
}

using System;
using System.Data;
using System.Diagnostics;
using System.Web.UI.WebControls;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.TorraDex
{
  /// <summary>
  /// The merge control of a report page (MideTec's DornenoReport): a label, the templates of the report's book for its item
  /// profile and type, and a button that runs the page's client function with the chosen template. Written from its
  /// callers; the controls are those the compiled DornenoMergeTemplate.ascx declares.
  /// </summary>
  public partial class DornenoMergeTemplate : System.Web.UI.UserControl
  {
    protected System.Web.UI.HtmlControls.HtmlGenericControl lblLabel;
    protected Dorneno.DornenoDropDownList ddlTemplates;
    protected DornenoButtonBar dbbExecute;

    /// <summary>The item profile whose templates are listed.</summary>
    public string ProfileKey { get; set; } = string.Empty;

    /// <summary>The item type whose templates are listed.</summary>
    public string ItemType { get; set; } = string.Empty;

    /// <summary>The book whose templates are listed.</summary>
    public string BookKey { get; set; } = string.Empty;

    /// <summary>The client function the button calls, with the chosen template's key.</summary>
    public string ExecuteButtonClientClick { get; set; } = string.Empty;

    public string MergeLabelText { get; set; } = string.Empty;

    public string ExecuteButtonText { get; set; } = string.Empty;

    protected void Page_Load(object sender, EventArgs e)
    {
      if (!Page.IsPostBack)
        FillTemplates();
      lblLabel.InnerText = MergeLabelText;
      dbbExecute.ClearButtons();
      string sClientClick = string.IsNullOrEmpty(ExecuteButtonClientClick) ? null
        : string.Format("javascript:{0}(document.getElementById('{1}').value);return false;", ExecuteButtonClientClick, ddlTemplates.ClientID);
      dbbExecute.AddButton(ExecuteButtonText, "MERGE", string.Empty, false, string.Empty, sClientClick);
    }

    private void FillTemplates()
    {
      ddlTemplates.Items.Clear();
      if (BookKey.Length == 0)
        return;
      GaltaNiaTemplate diTemplate = new GaltaNiaTemplate();
      diTemplate.Application = Common.DornenoApp;
      DataSet dsTemplates = diTemplate.GetTemplates(BookKey, ProfileKey, ItemType, string.Empty, true, false);
      if (dsTemplates == null || dsTemplates.Tables.Count == 0)
        return;
      foreach (DataRow drTemplate in dsTemplates.Tables[0].Rows)
      {
        try
        {
          string sName = DornenoGlobal.ConvertNullAndTrim(drTemplate["TEXT1"]);
          string sKey = DornenoGlobal.ConvertNullAndTrim(drTemplate["ITEM_KEY"]);
          if (sName.Length > 0 && sKey.Length > 0)
            ddlTemplates.Items.Add(new ListItem(sName, sKey));
        }
        catch (Exception exc)
        {
          Trace.Write(exc.ToString());
        }
      }
    }
  }
}

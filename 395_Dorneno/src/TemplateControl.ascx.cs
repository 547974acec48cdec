/*
 * Builds the template screen's main tab strip. For an existing template it also adds a
 * right-aligned sub tab strip of action codes, one per workflow item type, and writes a script
 * block with the template file's location and upload state. Page_Load reads the ITEM_KEY query
 * value before anything else, because both LoadStrings and RegisterTEClientScript branch on
 * whether that key is empty.
 */
using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

using Dorneno.EvdaBex;
using Dorneno.QuanoBex;
using Dorneno.GaltaNia;
using Dorneno.DornenoApp;
using System.IO;
using System.Web.Security;

public partial class TemplateControl : System.Web.UI.UserControl
{
  private string m_sTemplateKey = String.Empty;
  private bool m_bContentTemplate = false;

  /// <summary>
  /// Extensions are wrapped in pipes so IndexOf matches whole entries only: ".DOTX" searches for
  /// "|.DOTX|" and yields true, while ".DO" searches for "|.DO|" and yields false.
  /// </summary>
  private const string TE_EXTENSIONS = "|.RTF|.DOT|.DOTX|.DOTM|.WVD|";

  protected void Page_Load(object sender, EventArgs e)
  {
    m_sTemplateKey = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["ITEM_KEY"]);
    LoadStrings();
    // The null check here keeps a missing user from reaching IsApproved; LoadStrings has no such
    // check and relies on its own catch instead.
    if ((Membership.GetUser() != null) && (Membership.GetUser().IsApproved))
    {
      RegisterTEClientScript(m_sTemplateKey);
    }
  }

  protected void LoadStrings()
  {
    try
    {
      if (!Membership.GetUser().IsApproved)
      {
        return;
      }
      //get text
      string[] saTabTexts = Resources.LoadString("TABS_TEMPLATE").Split('|');

      //set properties
      Tab1.TabClickFunction = "MyTabClick";
      Tab1.SelectedIndex = 0;

      //add tabs
      Tab1.AddTab(saTabTexts[0], "divTemplateGeneral", "divTemplateGeneral");
      Tab1.AddTab(saTabTexts[1], "divItemProfiles", "divItemProfiles");
      //add sub tabs for action codes
      if (m_sTemplateKey.Length > 0)
      {
        // The as-cast gives null when the item is not an IGaltaNiaTemplate, which leaves
        // ContentTemplate at false.
        IGaltaNiaTemplate template = GaltaNia.GetIGaltaNiaFromKey(m_sTemplateKey, QuanoBexGlobal.Application, "TEMPLATE") as IGaltaNiaTemplate;
        if (template != null)
        {
          ContentTemplate = template.IsContentControlTemplate;
        }
        // This tab sits between the second and third main tabs, so when a key is present the tabs
        // captioned from saTabTexts[2] onward move one position right.
        Tab1.AddTab(Resources.LoadString("USERPROFILE_TABS_ACTIONTYPES"), "divTemplateActionCodes", "divTemplateActionCodes");
        SubTabActionCodes.RightAlign = true;
        SubTabActionCodes.TabClickFunction = "SubTabClick";
        SubTabActionCodes.TabSelectedClass = "TabControlSubTabCellS";
        SubTabActionCodes.TabUnselectedClass = "TabControlSubTabCell";

        string sDivName = string.Empty;
        string sItemType = string.Empty;

        // Leading, trailing or doubled pipes produce empty entries, which are skipped below.
        string[] types = QuanoBexGlobal.Application.WorkflowMainItemTypes.Split('|');

        foreach (string s in types)
        {
          if (!string.IsNullOrEmpty(s))
          {
            sDivName = "divTemplate" + s + "Actions";
            // Example: "DOCUMENT" gives resource key STR_DOC, while "FOLDER" gives STR_FOLDER, div
            // divTemplateFOLDERActions and tab key FOLDER. The compare is case-sensitive.
            sItemType = String.Compare(s, "DOCUMENT") == 0 ? "STR_DOC" : "STR_" + s;
            SubTabActionCodes.AddTab(DornenoGlobal.FirstUpper(QuanoBexGlobal.Application.GetDornenoString(sItemType)), sDivName, s);
          }
        }
      }




      Tab1.AddTab(saTabTexts[2], "divTemplateUPRights", "divTemplateUPRights");
      Tab1.AddTab(saTabTexts[3], "divTemplateUserRights", "divTemplateUserRights");

      if (QuanoBexGlobal.Application.User.AdminLevel == "SUPERADMINLEVEL")
      {
        Tab1.AddTab(saTabTexts[4], "divItemProfileAdminLevels", "divItemProfileAdminLevels");
      }
    }
    catch (Exception ex)
    {
      System.Diagnostics.Trace.WriteLine(ex);
    }
  }

  /// <summary>
  /// Create Decosjs.TE_SupportedExtensions and TE_TemplateFilePathComplete scripts
  /// </summary>
  /// <param name="sTemplateKey"></param>
  private void RegisterTEClientScript(string sTemplateKey)
  {
    StringBuilder sb = new StringBuilder();
    try
    {
      if (sTemplateKey.Length > 0)
      {
        GaltaNiaTemplate template = new GaltaNiaTemplate(sTemplateKey, QuanoBexGlobal.Application);
        string sFilePath = System.IO.Path.GetDirectoryName(template.TemplateFilePath);
        // Upper-casing the extension lets ".rtf" match the upper-case TE_EXTENSIONS list.
        string sExtension = System.IO.Path.GetExtension(template.TemplateFilePath).ToUpper();

        sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
        sb.AppendLine(" var g_bCanOpenInTE = " + (TE_EXTENSIONS.IndexOf("|" + sExtension + "|") == -1 ? "false" : "true") + ";");

        // Backslashes are doubled so they stay literal inside the double-quoted script string, so
        // C:\T is written as C:\\T.
        sb.AppendLine(" var g_sTemplateFilePath = \"" + sFilePath.Replace("\\", "\\\\") + "\";");
        sb.AppendLine(" var g_sTemplateFileName = \"" + System.IO.Path.GetFileName(template.TemplateFilePath) + "\";");
        string sUploadFileFromDDC = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["UploadFileFromDDC"]);
        // Only a value made of letters and digits is written as raw script; anything else,
        // including an empty value, becomes null.
        bool bSafeUploadValue = System.Text.RegularExpressions.Regex.IsMatch(sUploadFileFromDDC, "^[A-Za-z0-9]+$");
        sb.AppendLine(" var g_bUploadFileFromDDC = " + (bSafeUploadValue ? sUploadFileFromDDC : "null") + ";");
        // The cache is read whenever the query value is non-empty, even when that value failed the
        // pattern check above.
        if (sUploadFileFromDDC.Length > 0)
        {
          string sTemplateFilePath = DornenoGlobal.ConvertNullAndTrim(QuanoBexGlobal.Application.Cache.InMemoryCache[QuanoBexGlobal.Application.User.UserName + "_" + sTemplateKey + "_TemplateFilePathToUpload"]);
          string sTemplateFileName = DornenoGlobal.ConvertNullAndTrim(QuanoBexGlobal.Application.Cache.InMemoryCache[QuanoBexGlobal.Application.User.UserName + "_" + sTemplateKey + "_TemplateFileNameToUpload"]);
          sb.AppendLine(" var g_sTemplateFilePathForUpload = " + (sTemplateFilePath.Length > 0 ? "'" + System.Web.HttpUtility.JavaScriptStringEncode(sTemplateFilePath) + "'" : "null") + ";");
          sb.AppendLine(" var g_sTemplateFileNameForUpload = " + (sTemplateFileName.Length > 0 ? "'" + System.Web.HttpUtility.JavaScriptStringEncode(sTemplateFileName) + "'" : "null") + ";");
          // Each entry is removed after it is read, so a cached path is handed to the page once.
          // Empty entries are left in place.
          if (sTemplateFilePath.Length > 0)
            QuanoBexGlobal.Application.Cache.InMemoryCache.Remove(QuanoBexGlobal.Application.User.UserName + "_" + sTemplateKey + "_TemplateFilePathToUpload");
          if (sTemplateFileName.Length > 0)
            QuanoBexGlobal.Application.Cache.InMemoryCache.Remove(QuanoBexGlobal.Application.User.UserName + "_" + sTemplateKey + "_TemplateFileNameToUpload");
        }
        sb.AppendLine("</script>");

        // Registration uses this control's type plus the FILECHECK key, so a second block with the
        // same pair on the page is ignored.
        this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "FILECHECK", sb.ToString());
      }
    }
    catch (Exception ex)
    {
      System.Diagnostics.Trace.WriteLine(ex);
    }

  }

  /// <summary>
  /// True when the loaded template reports IsContentControlTemplate. It stays false when there is
  /// no key or the lookup finds no template.
  /// </summary>
  public bool ContentTemplate
  {
    get
    {
      return m_bContentTemplate;
    }

    set{
      m_bContentTemplate = value;
    }
  }
}

/*
 * Code-behind for the workflow editing control. On load it fills the tab strip from a
 * bar-separated resource string and points the designer iframe at the workflow designer page for
 * the ITEM_KEY in the query. Tabs beyond the designer depend on configuration and super-admin
 * status. Public properties give the markup the forms authentication cookie value, the user's
 * language and a timestamp of the designer client file, each falling back to a default when the
 * user is not approved or a call fails.
 */
namespace Dorneno.QuanoBex
{
  using System;
  using System.Web;
  using System.Web.Security;
  using Dorneno.DornenoApp;
  using System.Web.UI;
  using System.Web.UI.WebControls;
  using System.Web.UI.HtmlControls;

  public class WorkflowControl : System.Web.UI.UserControl
  {
    protected HtmlIframe ifrWFDesigner;
    protected ScriptManagerProxy ScriptProxy1;
    protected Literal litScript;
    protected TabControl tbWorkflow;

    protected void Page_Load(object sender, EventArgs e)
    {
      LoadStrings();
      this.LoadWorkflowObject();
    }

    private void LoadWorkflowObject()
    {
      string sItemKey = Request.QueryString["ITEM_KEY"];
      if (!string.IsNullOrEmpty(sItemKey))
      {
        // When a major IE version is detected and configuration asks for the Silverlight designer
        // there, the iframe is hidden and left without a source.
        if (Config.IEMajorVersion > 0 && QuanoBexGlobal.Application.Config.UseSilverlightWFDesignerInIE)
        {
          this.ifrWFDesigner.Visible = false;
          return;
        }
        if (ifrWFDesigner != null)
        {
          bool bEnableDebugger = EvdaBex.DornenoGlobal.ConvertNullToBool(Request.QueryString["WFDEBUG"]);
          // Example: key K, language EN and a WFDEBUG value that converts to true give
          // ../wfd/index.html?ITEM_KEY=K&LANG=EN&WFDEBUG=1&v= followed by the version, so each
          // version yields a distinct URL.
          ifrWFDesigner.Attributes["src"] = "../wfd/index.html?ITEM_KEY=" + Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(sItemKey) +
                         "&LANG=" + this.UserLanguage +                           
                         (bEnableDebugger ? "&WFDEBUG=1" : string.Empty) +
                         "&v=" + EvdaBex.CommonWeb.DornenoVersion;
        }
      }
    }

    protected void LoadStrings()
    {
      try
      {
        if (!Membership.GetUser().IsApproved)
          return;
        // Part 0 of the resource is skipped and parts 1 to 5 label the tabs; with fewer parts the
        // index throws, the exception is traced, and the tabs added so far remain.
        string[] sTabs = Resources.LoadString("WORKFLOW_TABS").Split('|');
        this.tbWorkflow.HideTabBYSettingSize = false;
        this.tbWorkflow.TabClickFunction = "MyTabClick";
        this.tbWorkflow.SelectedIndex = 0;
        tbWorkflow.AddTab(sTabs[1], "divWFDesigner", "divWFDesigner");
        if (QuanoBexGlobal.Application.Config.UseRightsOnWorkflows)
        {
          tbWorkflow.AddTab(sTabs[2], "divWFAllUserRights", "divWFAllUserRights");
          tbWorkflow.AddTab(sTabs[3], "divWFUPRights", "divWFUPRights");
          tbWorkflow.AddTab(sTabs[4], "divWFUserRights", "divWFUserRights");
        }
        if (QuanoBexGlobal.Application.User.IsSuperAdmin())
        {
          tbWorkflow.AddTab(sTabs[5], "divWorkflowAdminLevel",  "divWorkflowAdminLevel");
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex);
      }
    }

    public string AuthenticationToken
    {
      get
      {
        string sAuthId = string.Empty;
        try
        {
          if (Membership.GetUser().IsApproved)
          {
            // The token is the value of a non-persistent forms authentication cookie built for the
            // current user name, not one read from the request.
            sAuthId = FormsAuthentication.GetAuthCookie(QuanoBexGlobal.Application.User.UserName, false).Value.ToString();
          }
        }
        catch (Exception ex)
        {
          System.Diagnostics.Trace.WriteLine(ex);
        }
        return sAuthId;
      }
    }

    public string UserLanguage
    {
      get
      {
        string sLanguage = "EN";
        try
        {
          if (Membership.GetUser().IsApproved)
          {
            sLanguage = QuanoBexGlobal.Application.User.Language;
          }
        }
        catch (Exception ex)
        {
          System.Diagnostics.Trace.WriteLine(ex);
        }
        return sLanguage;
      }
    }

    public string WFDesignerBuildTimeStamp
    {
      get
      {
        try
        {
          string sPath = this.MapPath("ClientBin\\Dorneno.Workflow.Designer.Client.xap");
          if (EvdaBex.DornenoFSO.FileExists(sPath))
          {
            return EvdaBex.DornenoGlobal.TimestampString(EvdaBex.DornenoFSO.GetLastWriteTime(sPath));
          }
        }
        catch (Exception x)
        {
          System.Diagnostics.Trace.Write(x);
        }
        return EvdaBex.DornenoGlobal.TimestampString();
      }
    }

  }
}

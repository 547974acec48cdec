/*
 * Renders a report toolbar with a title, two client-side image buttons, an explaining label and an
 * iframe. FrameworkInitialize creates these children and adds them in that order, and
 * RenderControls writes them by index. Around them it writes an inline script, a stylesheet link
 * and the wrapper divs. Neither button posts back on its own: each runs a script function through
 * OnClientClick. The schedule button's function is defined in the embedded script, which reads
 * radio buttons and dropdowns by fixed client IDs to build a query string.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Dorneno.SydaFen;
using Dorneno.TorraDex;

namespace ASP
{
  public class ReportViewer : Dorneno.TorraDex.ReportViewer
  {
    /// <summary>
    /// CheckRadioButtons maps the checked radio to ?RPTTYPE=0, 1 or 2. For types 1 and 2,
    /// OpenPopUpMgmntReports appends the dropdown value and its URL-encoded text. For example, if
    /// the specific-case radio is checked and the selected option has value 7 and text Audit, the
    /// window opens MgmntReportSchedular.aspx?RPTTYPE=1&amp;CT=7&amp;CTNAME=Audit. The element IDs
    /// are literal strings, so they must match the client IDs the hosting page renders.
    /// </summary>
    private const string ManagementReportScript = @"<script>
  var m_Counter = 0;
  function SizePopup(iNumber) {

  }
  function OpenPopUpMgmntReports(Url) {
    m_Counter++;

    var vType = CheckRadioButtons();
    if (vType == ""?RPTTYPE=1"") {
      var CaseDropDown = document.getElementById(""ctl00_MainContent_mgmntReportType_CaseTypeDropdown"");
      var CaseKey = ""CT="" + CaseDropDown.options[CaseDropDown.selectedIndex].value;
      OpenNewWindow(Url + vType + ""&"" + CaseKey + ""&CTNAME="" + encodeURIComponent(GetCtName()));
    } else if (vType == ""?RPTTYPE=2"") {
      var DepartmentDropDown = document.getElementById(""ctl00_MainContent_mgmntReportType_DepartmentDropdown"");
      var DepartmentKey = ""DPT="" + DepartmentDropDown.options[DepartmentDropDown.selectedIndex].value;
      OpenNewWindow(Url + vType + ""&"" + DepartmentKey + ""&DPTNAME="" + encodeURIComponent(GetDptName()));
    } else {
      OpenNewWindow(Url + vType);
    }
    SizePopup(m_Counter);
    return false;
  }
  function GetCtName() {
    var CaseDropDown = document.getElementById(""ctl00_MainContent_mgmntReportType_CaseTypeDropdown"");
    return CaseDropDown.options[CaseDropDown.selectedIndex].text;
  }
  function GetDptName() {
    var DepartmentDropDown = document.getElementById(""ctl00_MainContent_mgmntReportType_DepartmentDropdown"");
    return DepartmentDropDown.options[DepartmentDropDown.selectedIndex].text;
  }
  function CheckRadioButtons() {
    var AllCaseTypes = document.getElementById(""ctl00_MainContent_mgmntReportType_AllCasesReport"");
    var SpecificCase = document.getElementById(""ctl00_MainContent_mgmntReportType_SpecificCaseReport"");
    var DepartmentCase = document.getElementById(""ctl00_MainContent_mgmntReportType_DepartmentReport"");
    var bChecked = false;
    if (AllCaseTypes.checked) {
      url = 0;
    } else if (SpecificCase.checked) {
      url = 1;
    } else if (DepartmentCase.checked) {
      url = 2;
    }
    return ""?RPTTYPE="" + url;
  }
</script>
";

    public ReportViewer()
    {
      AppRelativeVirtualPath = "~/ReportViewer.ascx";
    }

    /// <summary>
    /// Hides the base Profile with a typed cast of Context.Profile; the cast throws if the profile
    /// is of another type.
    /// </summary>
    protected new System.Web.Profile.DefaultProfile Profile => (System.Web.Profile.DefaultProfile)Context.Profile;
    protected new global_asax ApplicationInstance => (global_asax)Context.ApplicationInstance;

    protected override void FrameworkInitialize()
    {
      base.FrameworkInitialize();
      BuildControlTree();
    }

    /// <summary>
    /// The activator local is always null, so every control comes from new T().
    /// </summary>
    private static T CreateControl<T>() where T : Control, new()
    {
      IServiceProvider activator = ((System.IServiceProvider)null);
      return activator != null ? (T)activator.GetService(typeof(T)) : new T();
    }

    private void BuildControlTree()
    {
      Title = CreateControl<Label>();
      Title.ApplyStyleSheetSkin(Page);
      Title.ID = "Title";
      Title.CssClass = "Title";
      AddParsedSubObject(Title);

      btnToPdf = CreateControl<ImageButton>();
      btnToPdf.ApplyStyleSheetSkin(Page);
      btnToPdf.ID = "btnToPdf";
      btnToPdf.CssClass = "btnToPdf";
      // The click returns the script function's result; a false result cancels the postback.
      btnToPdf.OnClientClick = "return StartManagementReportGeneration('Pdf');";
      AddParsedSubObject(btnToPdf);

      btnReportSchedular = CreateControl<ImageButton>();
      btnReportSchedular.ApplyStyleSheetSkin(Page);
      btnReportSchedular.ID = "btnReportSchedular";
      btnReportSchedular.CssClass = "btnReportSchedular";
      // OpenPopUpMgmntReports always returns false, so this button opens the schedule window
      // without posting back.
      btnReportSchedular.OnClientClick = "return OpenPopUpMgmntReports('MgmntReportSchedular.aspx')";
      AddParsedSubObject(btnReportSchedular);

      ExplainingText = CreateControl<Label>();
      ExplainingText.ApplyStyleSheetSkin(Page);
      ExplainingText.ID = "ExplainingText";
      AddParsedSubObject(ExplainingText);

      iFrame = CreateControl<HtmlIframe>();
      iFrame.ID = "iFrame";
      AddParsedSubObject(iFrame);

      SetRenderMethodDelegate(RenderControls);
    }

    private void RenderControls(HtmlTextWriter writer, Control container)
    {
      writer.WriteLine();
      writer.Write("<div class=\"Barbuttontopdf\">");
      // Indices 0 to 2 are Title, btnToPdf and btnReportSchedular, following the add order; each
      // is written on its own line inside the toolbar div.
      for (int i = 0; i < 3; i++)
      {
        writer.WriteLine();
        writer.Write("  ");
        container.Controls[i].RenderControl(writer);
      }
      writer.WriteLine();
      writer.WriteLine("</div>");
      // The script is written on every render of this control, right after the toolbar.
      writer.Write(ManagementReportScript);

      // Index 3 is ExplainingText, written outside the toolbar div.
      container.Controls[3].RenderControl(writer);
      writer.WriteLine();
      // ResolveUrl turns the app-relative path into one the browser can request from this
      // control's location.
      writer.WriteLine("<link href=\"{0}\" rel=\"stylesheet\" type=\"text/css\" />", ResolveUrl("~/MngmntReport.css"));
      writer.WriteLine("<div id=\"divIFrame\" class=\"divIFrame\">");
      writer.WriteLine("  ");
      writer.Write("  ");
      // Index 4 is the iframe, wrapped in divIFrame so the linked stylesheet can size it.
      container.Controls[4].RenderControl(writer);
      writer.WriteLine();
      writer.WriteLine("</div>");
      writer.WriteLine();
    }
  }
}

/*
 * Builds the management report page. It holds a script manager with globalization, localization
 * and three web service references, and a report viewer in the left three quarters. The right
 * column holds a report-type selector, a date-range selector and a Generate Report button. The
 * MainContent template also emits inline script that keeps the buttons disabled until a report
 * type and dates are chosen. The script then reads those choices from the rendered child controls
 * by their client IDs and passes them to StartBackgroundManagementReportGeneration instead of
 * posting back. Those client IDs must stay in step with the control IDs set in the build methods.
 */
namespace ASP {
    using DateRangeSelector = global::Dorneno.TorraDex.DateRangeSelector;
  using System;
  using System.Diagnostics;
  using System.Web;
  using System.Security.Principal;
  using System.Web.Caching;
  using System.Web.DynamicData;
  using System.Web.Profile;
  using System.Web.Security;
  using System.Web.SessionState;
  using System.Web.UI;
  using System.Web.UI.HtmlControls;
  using System.Web.UI.WebControls;
  using System.Web.UI.WebControls.WebParts;
  
  /// <summary>
  /// Page logic comes from the ManagementReport base class, which declares the fields assigned
  /// below; IRequiresSessionState gives the request read and write session access.
  /// </summary>
  public class managementreport_aspx : global::Dorneno.ManagementReports.Viewer.ManagementReport, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public managementreport_aspx() {
        this.AppRelativeVirtualPath = "~/ManagementReport.aspx";
        if (!@__initialized) {
            // Four entries: the page plus the three user controls it embeds. Each newly embedded
            // user control needs its path here and a larger array.
            string[] dependencies = new string[4];
            dependencies[0] = "~/ManagementReport.aspx";
            dependencies[1] = "~/ReportViewer.ascx";
            dependencies[2] = "~/ManagementReportTypeSelector.ascx";
            dependencies[3] = "~/DateRangeSelector.ascx";
            @__fileDependencies = this.GetWrappedFileDependencies(dependencies);
            @__initialized = true;
        }
    }
    
    /// <summary>
    /// Typed shortcut to the request profile; throws InvalidCastException if the configured profile
    /// type is not DefaultProfile.
    /// </summary>
    protected @System.Web.Profile.DefaultProfile @Profile {
      get {
        return ((global::System.Web.Profile.DefaultProfile)(((object)(this.Context.Profile))));
      }
    }
    
    /// <summary>
    /// Casts the running application object to global_asax; any other application type makes the
    /// cast throw.
    /// </summary>
    protected global_asax @ApplicationInstance {
      get {
        return ((global::ASP.global_asax)(((object)(this.Context.ApplicationInstance))));
      }
    }
    
    #pragma warning disable 1591

    #line 1 "..\..\WebServices\ListServices.asmx"
    /// <summary>
    /// Reference to ListServices.asmx, whose client proxy becomes available to the page's scripts
    /// once the script manager renders.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    private System.Web.UI.ServiceReference @__BuildControl__control3() {
        #line hidden
            System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new System.Web.UI.ServiceReference();
        
        #line 1 "..\..\WebServices\ListServices.asmx"
            @__ctrl.Path = "~/WebServices/ListServices.asmx";
        
        #line default
        #line hidden
            return @__ctrl;
    }
    
    #pragma warning restore 1591

    #pragma warning disable 1591

    #line 9 "ManagementReport.aspx"
    /// <summary>
    /// Same pattern as the ListServices reference, for BackgroundService.asmx.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    private System.Web.UI.ServiceReference @__BuildControl__control4() {
        #line hidden
            System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new System.Web.UI.ServiceReference();
        
        #line 9 "ManagementReport.aspx"
            @__ctrl.Path = "~/WebServices/BackgroundService.asmx";
        
        #line default
        #line hidden
            return @__ctrl;
    }
    
    #pragma warning restore 1591

    #pragma warning disable 1591

    #line 10 "ManagementReport.aspx"
    /// <summary>
    /// Same pattern again, for SearchServices.asmx.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    private System.Web.UI.ServiceReference @__BuildControl__control5() {
        #line hidden
            System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new System.Web.UI.ServiceReference();
        
        #line 10 "ManagementReport.aspx"
            @__ctrl.Path = "~/WebServices/SearchServices.asmx";
        
        #line default
        #line hidden
            return @__ctrl;
    }
    
    #pragma warning restore 1591

    #pragma warning disable 1591

    #line 5 "ManagementReport.aspx"
    /// <summary>
    /// Adds the three references, in a fixed order, to the Services collection passed in from the
    /// script manager.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    private void @__BuildControl__control2(System.Web.UI.ServiceReferenceCollection @__ctrl) {
        #line hidden

    #line default
    #line 1 "..\..\WebServices\ListServices.asmx"
        global::System.Web.UI.ServiceReference @__ctrl1 = 
    #line default
    #line hidden
    
    #line 1 "..\..\WebServices\ListServices.asmx"
    this.@__BuildControl__control3()
    
    #line default
    #line hidden
    ;

    #line 5 "ManagementReport.aspx"
        @__ctrl.Add(@__ctrl1);

    #line default
    #line 9 "ManagementReport.aspx"
        global::System.Web.UI.ServiceReference @__ctrl2 = 
    #line default
    #line hidden
    
    #line 9 "ManagementReport.aspx"
    this.@__BuildControl__control4()
    
    #line default
    #line hidden
    ;

    #line 5 "ManagementReport.aspx"
        @__ctrl.Add(@__ctrl2);

    #line default
    #line 10 "ManagementReport.aspx"
        global::System.Web.UI.ServiceReference @__ctrl3 = 
    #line default
    #line hidden
    
    #line 10 "ManagementReport.aspx"
    this.@__BuildControl__control5()
    
    #line default
    #line hidden
    ;

    #line 5 "ManagementReport.aspx"
        @__ctrl.Add(@__ctrl3);
    
    #line default
    #line hidden
    }
    
    #pragma warning restore 1591

    #pragma warning disable 1591

    #line 4 "ManagementReport.aspx"
    /// <summary>
    /// Creates the script manager as Main.aspx does, but also turns on script globalization and
    /// localization before registering the services.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    private global::Dorneno.TorraDex.DornenoScriptManager @__BuildControlScriptManager1() {
        global::Dorneno.TorraDex.DornenoScriptManager @__ctrl;
    
        #line hidden
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            if (serviceProvider != null) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoScriptManager)(serviceProvider.GetService(typeof(global::Dorneno.TorraDex.DornenoScriptManager))));
            }
            else {
                @__ctrl = new global::Dorneno.TorraDex.DornenoScriptManager();
            }

    #line 4 "ManagementReport.aspx"
    this.ScriptManager1 = @__ctrl;
    
    #line default
    #line hidden

    #line 4 "ManagementReport.aspx"
        @__ctrl.TemplateControl = this;

    #line default
        
    #line 4 "ManagementReport.aspx"
        @__ctrl.ApplyStyleSheetSkin(this);

    #line default
        
    #line 4 "ManagementReport.aspx"
        @__ctrl.ID = "ScriptManager1";

    #line default
        
    #line 4 "ManagementReport.aspx"
        // EnableScriptGlobalization makes the manager send the current culture's formatting data
        // to the browser, so client-side date and number formatting follows the server culture.
        @__ctrl.EnableScriptGlobalization = true;

    #line default
        
    #line 4 "ManagementReport.aspx"
        // EnableScriptLocalization lets the manager pick culture-specific versions of script files
        // when they exist.
        @__ctrl.EnableScriptLocalization = true;

    #line default
    #line 5 "ManagementReport.aspx"
    this.@__BuildControl__control2(@__ctrl.Services);
    
    #line default
    #line hidden
            return @__ctrl;
    }
    
    #pragma warning restore 1591

    #pragma warning disable 1591

    #line 47 "ManagementReport.aspx"
    /// <summary>
    /// Creates the report viewer user control and initializes it against this page so it builds its
    /// own children, then sets the ID reportviewer. The inline script reaches the viewer's
    /// ExplainingText, btnToPdf and btnReportSchedular elements through client IDs built from that
    /// name.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    private ReportViewer @__BuildControlreportviewer() {
        ReportViewer @__ctrl;
    
        #line hidden
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            if (serviceProvider != null) {
                @__ctrl = ((ReportViewer)(serviceProvider.GetService(typeof(ReportViewer))));
            }
            else {
                @__ctrl = new ReportViewer();
            }

    #line 47 "ManagementReport.aspx"
    this.reportviewer = @__ctrl;
    
    #line default
    #line hidden

    #line 47 "ManagementReport.aspx"
        ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);

    #line default
        
    #line 47 "ManagementReport.aspx"
        @__ctrl.ID = "reportviewer";

    #line default
    #line hidden
            return @__ctrl;
    }
    
    #pragma warning restore 1591

    #pragma warning disable 1591

    #line 59 "ManagementReport.aspx"
    /// <summary>
    /// Creates the report-type selector with ID mgmntReportType. The script reads its
    /// AllCasesReport, SpecificCaseReport and DepartmentReport radio buttons and its
    /// CaseTypeDropdown and DepartmentDropdown lists through that ID.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    private ManagementReportTypeSelector @__BuildControlmgmntReportType() {
        ManagementReportTypeSelector @__ctrl;
    
        #line hidden
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            if (serviceProvider != null) {
                @__ctrl = ((ManagementReportTypeSelector)(serviceProvider.GetService(typeof(ManagementReportTypeSelector))));
            }
            else {
                @__ctrl = new ManagementReportTypeSelector();
            }

    #line 59 "ManagementReport.aspx"
    this.mgmntReportType = @__ctrl;
    
    #line default
    #line hidden

    #line 59 "ManagementReport.aspx"
        ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);

    #line default
        
    #line 59 "ManagementReport.aspx"
        @__ctrl.ID = "mgmntReportType";

    #line default
    #line hidden
            return @__ctrl;
    }
    
    #pragma warning restore 1591

    #pragma warning disable 1591

    #line 76 "ManagementReport.aspx"
    /// <summary>
    /// Creates the date-range selector with ID dateRangeSelector; the class and style values go
    /// into its attribute collection. The script reads its CheckBoxSpecificTime checkbox and its
    /// start and end text boxes through this ID.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    private DateRangeSelector @__BuildControldateRangeSelector() {
        DateRangeSelector @__ctrl;
    
        #line hidden
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            if (serviceProvider != null) {
                @__ctrl = ((DateRangeSelector)(serviceProvider.GetService(typeof(DateRangeSelector))));
            }
            else {
                @__ctrl = new DateRangeSelector();
            }

    #line 76 "ManagementReport.aspx"
    this.dateRangeSelector = @__ctrl;
    
    #line default
    #line hidden

    #line 76 "ManagementReport.aspx"
        ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);

    #line default
        
    #line 76 "ManagementReport.aspx"
        ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "dateRangeSelector");

    #line default
        
    #line 76 "ManagementReport.aspx"
        @__ctrl.ID = "dateRangeSelector";

    #line default
        
    #line 76 "ManagementReport.aspx"
        ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "bottom:0; height:inherit;");

    #line default
    #line hidden
            return @__ctrl;
    }
    
    #pragma warning restore 1591

    #pragma warning disable 1591

    #line 100 "ManagementReport.aspx"
    /// <summary>
    /// Creates the Generate Report button, skin applied before ID, CssClass and Text so those
    /// explicit values win.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    private global::System.Web.UI.WebControls.Button @__BuildControlbtnGenerate() {
        global::System.Web.UI.WebControls.Button @__ctrl;
    
        #line hidden
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            if (serviceProvider != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.Button)(serviceProvider.GetService(typeof(global::System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Button();
            }

    #line 100 "ManagementReport.aspx"
    this.btnGenerate = @__ctrl;
    
    #line default
    #line hidden

    #line 100 "ManagementReport.aspx"
        @__ctrl.TemplateControl = this;

    #line default
        
    #line 100 "ManagementReport.aspx"
        @__ctrl.ApplyStyleSheetSkin(this);

    #line default
        
    #line 100 "ManagementReport.aspx"
        @__ctrl.ID = "btnGenerate";

    #line default
        
    #line 100 "ManagementReport.aspx"
        @__ctrl.CssClass = "btnGenerate";

    #line default
        
    #line 100 "ManagementReport.aspx"
        @__ctrl.Text = "Generate Report";

    #line default
        
    #line 100 "ManagementReport.aspx"
        // StartManagementReportGeneration always ends by returning false, so the browser cancels
        // the click and no postback reaches the server; the report is started from script instead.
        @__ctrl.OnClientClick = "return StartManagementReportGeneration(\'Generate\');";

    #line default
    #line hidden
            return @__ctrl;
    }
    
    #pragma warning restore 1591

    #pragma warning disable 1591

    #line 27 "ManagementReport.aspx"
    /// <summary>
    /// Builds the MainContent template. The inline script block comes first, then the script
    /// manager, then the two-column layout holding the viewer, the type selector, the date-range
    /// selector and the button, with markup literals between them.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
        // In the script added next, the generate, schedule and PDF buttons are disabled on
        // DOMContentLoaded. EnableGenerateButton re-enables them when called with
        // 'DateRangeSelector' and a report type is chosen. Any other caller enables them when
        // hidTreeValue is non-empty, or the start date is filled and the specific-time box is
        // ticked, since && binds tighter than ||. An empty hidTreeValue splits to [''], which
        // equals '' and so does not count. getCurrrentDate passes milliseconds since the epoch as
        // a string.
        System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

    #line default
    #line hidden
        
    #line 27 "ManagementReport.aspx"
                                                                                                                                                  // The script takes the report type from the checked
                                                                                                                                                  // radio button's defaultValue. For a specific case
                                                                                                                                                  // or a department, the selected dropdown option
                                                                                                                                                  // supplies the keys (its value) and the title (its
                                                                                                                                                  // text); all case types leaves both undefined. Dates
                                                                                                                                                  // come from the two text boxes when the
                                                                                                                                                  // specific-time box is ticked, otherwise from
                                                                                                                                                  // hidTreeValue split on '-', which expects exactly
                                                                                                                                                  // one hyphen: X-Y gives start X and end Y. Only the
                                                                                                                                                  // argument 'Pdf' selects PDF, so 'Generate' yields
                                                                                                                                                  // HTML.
                                                                                                                                                  @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  <script type=\"text/javascript\">\r\n   // >> DX4:73373 Alex\r\n    function DornenoEventInit() {\r\n      DornenoEventRegisterWindow(\'ManagementReport\', null, null);\r\n    }\r\n    DornenoEventInit();\r\n     // << DX4:73373 Alex\r\n    function StartManagementReportGeneration(clickedButton) {\r\n      var sExplainingText = document.getElementById(\'ctl00_MainContent_reportviewer_ExplainingText\');\r\n      sExplainingText.style.display = \"none\";\r\n      var button = document.getElementById(\"ctl00_MainContent_btnGenerate\");\r\n      button.disabled = false\r\n      //>>MGNT/36931-Sam\r\n      //Only two output formats in the form of PDF and HTML\r\n      if (clickedButton == \'Pdf\') {\r\n        var sOutputFormat = \"Pdf\";\r\n      } else {\r\n        var sOutputFormat = \"HTML\";\r\n      }\r\n      //<<MGMT/36931-Sam\r\n      var sReportType;\r\n      var sKeys;\r\n      var sTitle;\r\n      var sStartDate;\r\n      var sEndDate;\r\n      var AllCaseTypes = document.getElementById(\"ctl00_MainContent_mgmntReportType_AllCasesReport\");\r\n      var SpecificCase = document.getElementById(\"ctl00_MainContent_mgmntReportType_SpecificCaseReport\");\r\n      var DepartmentCase = document.getElementById(\"ctl00_MainContent_mgmntReportType_DepartmentReport\");\r\n      var CaseDropDown = document.getElementById(\"ctl00_MainContent_mgmntReportType_CaseTypeDropdown\");\r\n      var DepartmentDropDown = document.getElementById(\"ctl00_MainContent_mgmntReportType_DepartmentDropdown\");\r\n      var CheckboxTime = document.getElementById(\"ctl00_MainContent_dateRangeSelector_CheckBoxSpecificTime\");\r\n      //>>MGNT/36931-Sam PDF button visible on button Click\r\n      var pdfButton = document.getElementById(\'ctl00_MainContent_reportviewer_btnToPdf\');\r\n      pdfButton.style.display = \"block\";\r\n      //<<MGNT/36931-Sam\r\n      if (AllCaseTypes.checked) {\r\n        sReportType = AllCaseTypes.defaultValue;\r\n      } else if (SpecificCase.checked) {\r\n        sReportType = SpecificCase.defaultValue;\r\n        sKeys = CaseDropDown.options[CaseDropDown.selectedIndex].value;\r\n        sTitle = CaseDropDown.options[CaseDropDown.selectedIndex].text;\r\n      } else if (DepartmentCase.checked) {\r\n        sReportType = DepartmentCase.defaultValue;\r\n        sTitle = DepartmentDropDown.options[DepartmentDropDown.selectedIndex].text;\r\n        sKeys = DepartmentDropDown.options[DepartmentDropDown.selectedIndex].value;\r\n      }\r\n      if (CheckboxTime.checked) {\r\n        var sStart = document.getElementById(\"ctl00_MainContent_dateRangeSelector_txtExpectedStartDate\");\r\n        var sEnd = document.getElementById(\"ctl00_MainContent_dateRangeSelector_txtExpectedEndDate\");\r\n        sStartDate = sStart.value;\r\n        sEndDate = sEnd.value;\r\n      } else {\r\n        var dateList;\r\n        if (IsIEBrowser()) {\r\n          date = document.getElementById(\"hidTreeValue\");\r\n          dateList = date.value.split(\'-\');\r\n\r\n        } else {\r\n          dateList = document.getElementById(\"hidTreeValue\").textContent.split(\'-\');\r\n        }\r\n        sStartDate = dateList[0];\r\n        sEndDate = dateList[1];\r\n      }\r\n      //MGNT/36931-Sam\r\n      var sCurrentDate = getCurrrentDate();\r\n       //Code moved to StartBackgroundManagementReportGeneration- Need to Handle Special characters in file name not for Title.- //FD/10849-Alex\r\n      StartBackgroundManagementReportGeneration(sReportType, sStartDate, sEndDate, sOutputFormat, sTitle, sKeys, sCurrentDate);\r\n      return false;\r\n    }\r\n    document.addEventListener(\"DOMContentLoaded\", function () {\r\n      DisableGenerateButton();\r\n      //MGNT/36931-Sam :Removed browser specific visibility as pdf button should be visible for all browsers.\r\n    });\r\n    function DisableGenerateButton() {\r\n      var button = document.getElementById(\"ctl00_MainContent_btnGenerate\");\r\n      var buttonRecurrence = document.getElementById(\'ctl00_MainContent_reportviewer_btnReportSchedular\');\r\n      var pdfButton = document.getElementById(\'ctl00_MainContent_reportviewer_btnToPdf\');\r\n      buttonRecurrence.disabled = true;\r\n      button.disabled = true;\r\n      pdfButton.disabled = true;\r\n    }\r\n    function EnableGenerateButton(caller) {\r\n      var button = document.getElementById(\"ctl00_MainContent_btnGenerate\");\r\n      var buttonRecurrence = document.getElementById(\'ctl00_MainContent_reportviewer_btnReportSchedular\');\r\n      var pdfButton = document.getElementById(\'ctl00_MainContent_reportviewer_btnToPdf\');\r\n      if (caller == \"DateRangeSelector\") {\r\n        if (CheckIfRadioButtonsSelected()) {\r\n          button.disabled = false\r\n          buttonRecurrence.disabled = false;\r\n          pdfButton.disabled = false;\r\n          EnablePDFButton();\r\n        }\r\n      } else {\r\n        var dateList;\r\n        if (IsIEBrowser()) {\r\n          date = document.getElementById(\"hidTreeValue\");\r\n          dateList = date.value.split(\'-\');\r\n\r\n        } else {\r\n          dateList = document.getElementById(\"hidTreeValue\").textContent.split(\'-\');\r\n        }\r\n        var sStart = document.getElementById(\"ctl00_MainContent_dateRangeSelector_txtExpectedStartDate\");\r\n        var CheckboxTime = document.getElementById(\"ctl00_MainContent_dateRangeSelector_CheckBoxSpecificTime\");\r\n        if (dateList != \"\" || sStart.value != \"\" && CheckboxTime.checked) {\r\n          button.disabled = false;\r\n          buttonRecurrence.disabled = false;\r\n          pdfButton.disabled = false;\r\n          EnablePDFButton();\r\n        }\r\n      }\r\n\r\n      function EnablePDFButton() {\r\n        //MGNT/36931-Sam As All browsers render HTML, Conditional check for IE browser not required\r\n        var pdfButton = document.getElementById(\'ctl00_MainContent_reportviewer_btnToPdf\');\r\n        pdfButton.disabled = false;\r\n      }\r\n    }\r\n    function CheckIfRadioButtonsSelected() {\r\n      var AllCaseTypes = document.getElementById(\"ctl00_MainContent_mgmntReportType_AllCasesReport\");\r\n      var SpecificCase = document.getElementById(\"ctl00_MainContent_mgmntReportType_SpecificCaseReport\");\r\n      var DepartmentCase = document.getElementById(\"ctl00_MainContent_mgmntReportType_DepartmentReport\");\r\n      var bChecked = false;\r\n      if (AllCaseTypes.checked) {\r\n        bChecked = true;\r\n      } else if (SpecificCase.checked) {\r\n        bChecked = true;\r\n      } else if (DepartmentCase.checked) {\r\n        bChecked = true;\r\n      }\r\n      return bChecked;\r\n    }\r\n    //>>MGNT/36931-Sam\r\n    function getCurrrentDate() {\r\n      return new Date().getTime().toString(); // KM FD/10930\r\n    }\r\n    //<<MGNT/36931-Sam\r\n  </script>\r\n  "));
    
    #line default
    #line hidden
        
    #line 82 "ManagementReport.aspx"
                                                                                                                     // The script manager follows the inline script in
                                                                                                                     // the content; the event-registration call at the
                                                                                                                     // top of that script runs as soon as the block is
                                                                                                                     // parsed.
                                                                                                                     global::Dorneno.TorraDex.DornenoScriptManager @__ctrl1 = 
    #line default
    #line hidden
    
    #line 82 "ManagementReport.aspx"
                                                         this.@__BuildControlScriptManager1()
    
    #line default
    #line hidden
    ;

    #line default
    #line 82 "ManagementReport.aspx"
                                                                                                                     @__parser.AddParsedSubObject(@__ctrl1);

    #line default
    #line default
    #line 82 "ManagementReport.aspx"
                                                                                                                                 // Opens the outer container and the left column, 75%
                                                                                                                                 // wide and floated left, which holds the report
                                                                                                                                 // viewer.
                                                                                                                                 @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <div class=\"divManagementReport\" id=\"ManagementReport\" style=\"height:100%\" >\r\n    <div class =\"divViewer\" id=\"mngmntrptleft\" style=\"width:75%; height:100%; float: left;\">\r\n      "));
    
    #line default
    #line hidden
        
    #line 87 "ManagementReport.aspx"
                                                                                                                    ReportViewer @__ctrl2 = 
    #line default
    #line hidden
    
    #line 87 "ManagementReport.aspx"
                                                       this.@__BuildControlreportviewer()
    
    #line default
    #line hidden
    ;

    #line default
    #line 87 "ManagementReport.aspx"
                                                                                                                    @__parser.AddParsedSubObject(@__ctrl2);

    #line default
    #line default
    #line 87 "ManagementReport.aspx"
                                                                                                                                          // Closes the left column and opens the 25% right
                                                                                                                                          // column for the selection controls.
                                                                                                                                          @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n    </div>\r\n    <div class=\"divSelectionGroup\" id=\"mngmntrptright\" style=\"width: 25%;\">\r\n      <div class=\"divSelectContainer\" id=\"SelectContainer\" style=\"width:100%; float:left;\">\r\n        <div class =\"Menubar\"></div>\r\n        "));
    
    #line default
    #line hidden
        
    #line 94 "ManagementReport.aspx"
                                                                                                                   ManagementReportTypeSelector @__ctrl3 = 
    #line default
    #line hidden
    
    #line 94 "ManagementReport.aspx"
                                                         this.@__BuildControlmgmntReportType()
    
    #line default
    #line hidden
    ;

    #line default
    #line 94 "ManagementReport.aspx"
                                                                                                                   @__parser.AddParsedSubObject(@__ctrl3);

    #line default
    #line default
    #line 94 "ManagementReport.aspx"
                                                                                                                                         // The date-range selector and the button share the
                                                                                                                                         // dateRangeSelectorContainer div.
                                                                                                                                         @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        \r\n      </div>\r\n      <div id=\"dateRangeSelectorContainer\">\r\n        "));
    
    #line default
    #line hidden
        
    #line 98 "ManagementReport.aspx"
        DateRangeSelector @__ctrl4 = 
    #line default
    #line hidden
    
    #line 98 "ManagementReport.aspx"
                              this.@__BuildControldateRangeSelector()
    
    #line default
    #line hidden
    ;

    #line default
    #line 98 "ManagementReport.aspx"
        @__parser.AddParsedSubObject(@__ctrl4);

    #line default
    #line default
    #line 98 "ManagementReport.aspx"
                                        // The button sits in its own divButton inside that
                                        // container.
                                        @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <div class=\"divButton\" id=\"divButton\" >\r\n         "));
    
    #line default
    #line hidden
        
    #line 100 "ManagementReport.aspx"
        global::System.Web.UI.WebControls.Button @__ctrl5 = 
    #line default
    #line hidden
    
    #line 100 "ManagementReport.aspx"
                                             this.@__BuildControlbtnGenerate()
    
    #line default
    #line hidden
    ;

    #line default
    #line 100 "ManagementReport.aspx"
        @__parser.AddParsedSubObject(@__ctrl5);

    #line default
    #line default
    #line 100 "ManagementReport.aspx"
                                                                     // Closes, in order, the button div, the selector
                                                                     // container, the right column and the outer
                                                                     // container.
                                                                     @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      </div>\r\n      </div>\r\n      \r\n    </div>\r\n  </div>\r\n"));

    #line default
    #line hidden
    }
    
    #pragma warning restore 1591

    #pragma warning disable 1591

    #line 1 "ManagementReport.aspx"
    /// <summary>
    /// Applies the page directives: view state off with MAC on, the theme, and culture
    /// initialization; it then registers the MainContent template for the master page to build.
    /// Unlike Main.aspx, event validation keeps its default here.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    private void @__BuildControlTree(managementreport_aspx @__ctrl) {

    #line default
    #line 1 "ManagementReport.aspx"
        @__ctrl.EnableViewState = false;

    #line default
        
    #line 1 "ManagementReport.aspx"
        @__ctrl.EnableViewStateMac = true;

    #line default
        
    #line 1 "ManagementReport.aspx"
        @__ctrl.Theme = "Dorneno";

    #line default
    #line 1 "ManagementReport.aspx"
        // Culture is initialized before the content exists, so the script manager's globalization
        // data reflects the request culture.
        @__ctrl.InitializeCulture();

    #line default

    #line 1 "ManagementReport.aspx"
        // Deferred build: __BuildControlContent1 runs when the master's MainContent placeholder
        // instantiates it, which produces the ctl00_MainContent_ prefix that the inline script
        // hard-codes.
        this.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(@__ctrl.@__BuildControlContent1));

    #line default

    #line 1 "ManagementReport.aspx"
        ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
    
    #line default
    #line hidden
    }
    
    #pragma warning restore 1591

    #pragma warning disable 1591

    #line 1 "ManagementReport.aspx"
    /// <summary>
    /// Builds the tree, attaches the shared dependency list, then switches on request validation.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    protected override void FrameworkInitialize() {
        base.FrameworkInitialize();
        this.@__BuildControlTree(this);
        this.AddWrappedFileDependencies(@__fileDependencies);

    #line default
    #line hidden

    #line 1 "ManagementReport.aspx"
        // ValidateInput makes the form, query string and cookie collections be checked for
        // potentially dangerous content when first read. A flagged value raises
        // HttpRequestValidationException on access.
        this.Request.ValidateInput();

    #line default
    #line default
    }
    
    #pragma warning restore 1591

    #pragma warning disable 1591

    #line 1 "ManagementReport.aspx"
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public override int GetTypeHashCode() {
        // Fixed value for this page type, mixed by the framework into view state validation;
        // changing it invalidates view state posted from earlier renderings.
        return -1639358783;
    }
    
    #pragma warning restore 1591

    #pragma warning disable 1591

    #line 1 "ManagementReport.aspx"
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public override void ProcessRequest(System.Web.HttpContext context) {
        // Delegates to the base page pipeline and adds no behavior of its own.
        base.ProcessRequest(context);
    }
    
    #pragma warning restore 1591

    #line default
    #line hidden

    /// <summary>
    /// Set once the constructor has built the dependency list; declared at the end of the class but
    /// read by the constructor at its top.
    /// </summary>
    private static bool @__initialized;

    /// <summary>
    /// Dependency list for the page and its three user controls, shared by every instance and
    /// attached in FrameworkInitialize.
    /// </summary>
    private static object @__fileDependencies;
  }
}

/*
 * Builds the dashboard page's server control tree and writes its markup for each request. The
 * constructor stores the page's virtual path and, for the first instance of the type only, a list
 * of file dependencies; FrameworkInitialize then builds the tree, attaches those dependencies and
 * sets request validation mode. The tree builder registers a template for the "MainContent" region
 * that, when run, creates five child controls in a fixed order and hands rendering to
 * __RenderContent1. That method writes literal HTML and script between those children by index.
 * All five settings-menu buttons send their server clicks to OnWebPartSettingMenuButtonClick.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    /// dashboard_aspx class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public class dashboard_aspx : global::Dorneno.SydaFen.Dashboard, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static, so it is shared by every instance of this page type: only the first constructed
        /// instance builds the dependency list, and later instances reuse __fileDependencies.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Opaque value returned by GetWrappedFileDependencies, passed back unchanged to
        /// AddWrappedFileDependencies on every FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public dashboard_aspx() {
            this.AppRelativeVirtualPath = "~/Dashboard.aspx";
            // Without this check, every request would rebuild and rewrap the same two-entry list.
            if ((global::ASP.dashboard_aspx.@__initialized == false)) {
                // The page file and the user control it embeds; in ASP.NET, a change to either
                // listed file invalidates the compiled page.
                string[] fileDependencies = new string[2];
                fileDependencies[0] = "~/Dashboard.aspx";
                fileDependencies[1] = "~/WebPartManagerPanel.ascx";
                global::ASP.dashboard_aspx.@__fileDependencies = this.GetWrappedFileDependencies(fileDependencies);
                global::ASP.dashboard_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// A direct cast, so a non-null profile of any other type throws InvalidCastException, and
        /// a null profile comes back as null.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Same cast rule as Profile: an application object that is not global_asax throws instead
        /// of returning null.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(dashboard_aspx @__ctrl) {
            @__ctrl.EnableEventValidation = false;
            // With view state off, nothing is restored from view state on postback, so control
            // state has to come from markup, code or posted form fields.
            @__ctrl.EnableViewState = false;
            // ASP.NET accepts a Theme assignment only until PreInit ends, and FrameworkInitialize
            // runs before that, so setting it here is allowed.
            @__ctrl.Theme = "Dorneno";
            // Runs the culture hook, which the base class may override, before any content
            // template is registered or built.
            this.InitializeCulture();
            // Registers the builder only; __BuildControlContent1 runs later, when the master page
            // instantiates the template for the placeholder whose ID matches "MainContent".
            this.AddContentTemplate("MainContent", new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The base call comes first so the framework's own setup is done before this page adds
            // children and dependencies.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.dashboard_aspx.@__fileDependencies);
            // GetProperty returns null on a framework that has no ValidateRequestMode property,
            // and the ?. operator then skips SetValue instead of throwing.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Returns a constant rather than computing a value, so it is identical for every
            // instance and every request of this page type.
            return 552892491;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }

        /// <summary>
        /// Writes the MainContent region in place of default child rendering. The Controls indexes
        /// depend on the add order in __BuildControlContent1: 0 script manager, 1
        /// divWebPartSettings, 2 WebPartManagerPanel1, 3 hdnWindowScrollY, 4 hdnWindowScrollX. If
        /// children are reordered or removed without updating these indexes, the wrong control
        /// renders, or an index past the end throws.
        /// </summary>
        private void @__RenderContent1(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            @__w.Write("\r\n   ");
            // The script manager is rendered ahead of the inline script that follows it.
            parameterContainer.Controls[0].RenderControl(@__w);
            // The menu handler closes the popup whose behavior ID is 'popupBehavior', the same
            // BehaviorID set on mnuWebPartSettings. It then posts back using the element ID with
            // every underscore turned into '$', so "ctl00_MainContent_btnAddParts" becomes
            // "ctl00$MainContent$btnAddParts", and returns false so the button does not also
            // submit the form. The event switch reloads without a query string when
            // 'PopupDataChanged' carries ClosePopup true. For 'RefreshCurrentTab' it reloads only
            // if a data change was flagged earlier, and it forwards every other event name.
            @__w.Write("\r\n   \r\n  \r\n  <script type=\"text/javascript\" language=\"javascript\">\r\n    function OnWebPartSettingMenuButtonClientClick(elt) {\r\n      //> Alex 20140403\r\n      ClosePopUpExtender('popupBehavior');\r\n      __doPostBack(elt.id.replace(/_/g, '$'), '');\r\n      return false;\r\n      //< Alex 20140403\r\n    }\r\n    function OnDefaultLayoutClick(elt) {\r\n      ClosePopUpExtender('popupBehavior');\r\n      return confirm(");
            // Written raw between "confirm(" and ")" with no quotes added, so ConfirmDefaultLayout
            // must itself be a complete JavaScript expression, such as a quoted and escaped string
            // literal.
            @__w.Write(this.ConfirmDefaultLayout);
            @__w.Write(");\r\n    }\r\n\r\n    \r\n    function OnSaveConfigurationClick(elt) {\r\n      ClosePopUpExtender('popupBehavior');\r\n      return confirm(");
            // Same rule as ConfirmDefaultLayout: SaveConfigurationMsg must form a complete
            // JavaScript expression by itself.
            @__w.Write(this.SaveConfigurationMsg);
            @__w.Write(");\r\n    }\r\n    \r\n\r\n    //>>DWE/7984 - Robin\r\n    function DornenoEventInit() {\r\n      DornenoEventRegisterWindow('Dashboard', null, null);\r\n    }\r\n\r\n    DornenoEventInit();\r\n\r\n    var m_bDashboardPopupDataChanged = false; // Alex issue 1596\r\n    function DornenoEvent(oSender, sFromWindowId, sToWindowId, sEventName, oEventData, bIsForeign) {\r\n      switch (sEventName) {\r\n        case 'PopupDataChanged':\r\n          if (!isNullOrUndefined(oEventData) && !isNullOrUndefined(oEventData.ClosePopup) && oEventData.ClosePopup) {\r\n            window.location.search = ''; //To get updated data in webpart list // Alex issue 1596: do not use location.reload(), that may cause form resubmission warning in IE\r\n          }\r\n          m_bDashboardPopupDataChanged = true; // Alex issue 1596\r\n          break;\r\n        case 'RefreshCurrentTab': //Called when popup is closed using close button & ClosePopup property is false\r\n          if (m_bDashboardPopupDataChanged) // Alex issue 1596: only refresh page if popup data did change\r\n            window.location.search = ''; //To get updated data in webpart list // Alex issue 1596: do not use location.reload(), that may cause form resubmission warning in IE\r\n          break;\r\n        default:\r\n          SydaFenEvent(oSender, sFromWindowId, sToWindowId, sEventName, oEventData, bIsForeign);  //To handle existing events\r\n          break;\r\n      }\r\n    }\r\n    //<<DWE/7984 - Robin\r\n</script>\r\n\r\n   ");
            parameterContainer.Controls[1].RenderControl(@__w);
            @__w.Write(" \r\n\r\n  \r\n<div id=\"divIScroll\"> \r\n  <div id=\"WebPartManagerDiv\" style=\"height:100%\">\r\n    <table width=\"100%\" height=\"100%\" id=\"tblWebParts\">\r\n      <tr>\r\n        <td colspan=\"2\" valign=\"top\" width=\"100%\" align=\"left\" id=\"tdWebPartManagerPanel\">\r\n          ");
            // The web part manager panel is placed inside the single full-width table cell.
            parameterContainer.Controls[2].RenderControl(@__w);
            // The ID of the hidden drag div is fixed text, so it does not follow a rename of
            // WebPartManagerPanel1 or of the MainContent region.
            @__w.Write("\r\n        </td>\r\n      </tr>\r\n    </table>\r\n  </div>\r\n </div>\r\n  <div id=\"ctl00_MainContent_WebPartManagerPanel1_MideTecPartManager___Drag\" style=\"display:none; position:absolute; z-index: 32000; filter:alpha(opacity=75)\"></div>\r\n  ");
            // Indexes 3 and 4 are the two hidden scroll fields, written after the layout markup.
            parameterContainer.Controls[3].RenderControl(@__w);
            @__w.Write("\r\n  ");
            parameterContainer.Controls[4].RenderControl(@__w);
            @__w.Write("\r\n");
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(global::System.Web.UI.Control @__ctrl) {
            global::Dorneno.TorraDex.DornenoScriptManager scriptmanager1;
            
            global::System.Web.UI.HtmlControls.HtmlGenericControl divWebPartSettings;
            
            global::ASP.webpartmanagerpanel_ascx WebPartManagerPanel1;
            
            global::System.Web.UI.HtmlControls.HtmlInputHidden hdnWindowScrollY;
            
            global::System.Web.UI.HtmlControls.HtmlInputHidden hdnWindowScrollX;
            scriptmanager1 = this.@__BuildControlScriptManager1();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(scriptmanager1);

            divWebPartSettings = this.@__BuildControldivWebPartSettings();

            @__parser.AddParsedSubObject(divWebPartSettings);

            WebPartManagerPanel1 = this.@__BuildControlWebPartManagerPanel1();

            @__parser.AddParsedSubObject(WebPartManagerPanel1);

            hdnWindowScrollY = this.@__BuildControlhdnWindowScrollY();

            @__parser.AddParsedSubObject(hdnWindowScrollY);

            hdnWindowScrollX = this.@__BuildControlhdnWindowScrollX();

            @__parser.AddParsedSubObject(hdnWindowScrollX);
            // Replaces the container's default rendering, so its children appear only where
            // __RenderContent1 renders them explicitly.
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__RenderContent1));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.TorraDex.DornenoScriptManager @__BuildControlScriptManager1() {
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl;
            // The service provider here is a null constant, so the condition is false and a new
            // instance is always constructed.
            @__ctrl = ((System.IServiceProvider)null) != null ? (global::Dorneno.TorraDex.DornenoScriptManager)((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoScriptManager)) : new global::Dorneno.TorraDex.DornenoScriptManager();
            // The page field is assigned before the control is configured, so it points at the
            // same object that is returned and added to the tree.
            this.ScriptManager1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ScriptManager1";
            // Services are filled before Scripts, and each collection keeps the order in which its
            // items are added.
            this.@__BuildControl__control2(@__ctrl.Services);
            this.@__BuildControl__control6(@__ctrl.Scripts);
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.ServiceReference @__BuildControl__control3() {
            global::System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new global::System.Web.UI.ServiceReference();
            // The "~" prefix makes the path application-relative rather than relative to the page.
            @__ctrl.Path = "~/WebServices/ListServices.asmx";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.ServiceReference @__BuildControl__control4() {
            global::System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new global::System.Web.UI.ServiceReference();
            @__ctrl.Path = "~/WebServices/BackgroundService.asmx";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.ServiceReference @__BuildControl__control5() {
            global::System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new global::System.Web.UI.ServiceReference();
            @__ctrl.Path = "~/WebServices/SearchServices.asmx";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(global::System.Web.UI.ServiceReferenceCollection @__ctrl) {
            global::System.Web.UI.ServiceReference @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            @__ctrl.Add(@__ctrl1);
            global::System.Web.UI.ServiceReference @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control4();
            @__ctrl.Add(@__ctrl2);
            global::System.Web.UI.ServiceReference @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control5();
            @__ctrl.Add(@__ctrl3);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.ScriptReference @__BuildControl__control7() {
            global::System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new global::System.Web.UI.ScriptReference();
            @__ctrl.Path = "Dorneno.TorraDex.Javascript.WebParts.js.axd";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control6(global::System.Web.UI.ScriptReferenceCollection @__ctrl) {
            global::System.Web.UI.ScriptReference @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control7();
            @__ctrl.Add(@__ctrl1);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivWebPartSettings() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divWebPartSettings = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.Attributes["class"] = "row";
            @__ctrl.ID = "divWebPartSettings";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n     <div class=\"col_9\"></div>\r\n     <div class=\"singlemargin col_1 omega\" style=\"float:right\">\r\n      "));

            global::System.Web.UI.WebControls.Panel popupPlaceHolder;
            popupPlaceHolder = this.@__BuildControlpopupPlaceHolder();

            @__parser.AddParsedSubObject(popupPlaceHolder);

            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n      "));

            global::AjaxControlToolkit.PopupControlExtender mnuWebPartSettings;
            mnuWebPartSettings = this.@__BuildControlmnuWebPartSettings();

            @__parser.AddParsedSubObject(mnuWebPartSettings);

            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n      "));

            global::System.Web.UI.WebControls.Panel pnlWebPartSettingMenu;
            pnlWebPartSettingMenu = this.@__BuildControlpnlWebPartSettingMenu();

            @__parser.AddParsedSubObject(pnlWebPartSettingMenu);

            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    </div>\r\n  "));
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Panel @__BuildControlpopupPlaceHolder() {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = ((System.IServiceProvider)null) != null ? (global::System.Web.UI.WebControls.Panel)((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Panel)) : new global::System.Web.UI.WebControls.Panel();
            this.popupPlaceHolder = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "popupPlaceHolder";
            @__ctrl.CssClass = "webpartmodeactionbutton";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n      "));
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::AjaxControlToolkit.PopupControlExtender @__BuildControlmnuWebPartSettings() {
            global::AjaxControlToolkit.PopupControlExtender @__ctrl;
            @__ctrl = ((System.IServiceProvider)null) != null ? (global::AjaxControlToolkit.PopupControlExtender)((System.IServiceProvider)null).GetService(typeof(global::AjaxControlToolkit.PopupControlExtender)) : new global::AjaxControlToolkit.PopupControlExtender();
            this.mnuWebPartSettings = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "mnuWebPartSettings";
            @__ctrl.TargetControlID = "popupPlaceHolder";
            @__ctrl.PopupControlID = "pnlWebPartSettingMenu";
            @__ctrl.BehaviorID = "popupBehavior";
            @__ctrl.Position = global::AjaxControlToolkit.PopupControlPopupPosition.Bottom;
            @__ctrl.OffsetX = -297;
            @__ctrl.OffsetY = 25;
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Panel @__BuildControlpnlWebPartSettingMenu() {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = ((System.IServiceProvider)null) != null ? (global::System.Web.UI.WebControls.Panel)((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Panel)) : new global::System.Web.UI.WebControls.Panel();
            this.pnlWebPartSettingMenu = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "pnlWebPartSettingMenu";
            @__ctrl.CssClass = "submenu";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        <ul class=\"submenu submenuwebpartsetting submenuaccount \">\r\n          "));

            global::System.Web.UI.HtmlControls.HtmlGenericControl liProductionMode;
            liProductionMode = this.@__BuildControlliProductionMode();

            @__parser.AddParsedSubObject(liProductionMode);

            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n          <li class=\"submenu-item\" id=\"liAddParts\">\r\n            "));

            global::System.Web.UI.WebControls.Button btnAddParts;
            btnAddParts = this.@__BuildControlbtnAddParts();

            @__parser.AddParsedSubObject(btnAddParts);

            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n          </li>\r\n          <li class=\"submenu-item\" id=\"liEditParts\">\r\n            "));

            global::System.Web.UI.WebControls.Button btnEditParts;
            btnEditParts = this.@__BuildControlbtnEditParts();

            @__parser.AddParsedSubObject(btnEditParts);

            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n          </li>\r\n          <li class=\"submenu-item\" id=\"liDefaultLayout\">\r\n            "));

            global::System.Web.UI.WebControls.Button btnDefaultLayout;
            btnDefaultLayout = this.@__BuildControlbtnDefaultLayout();

            @__parser.AddParsedSubObject(btnDefaultLayout);

            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n          </li>\r\n          \r\n          "));

            global::System.Web.UI.HtmlControls.HtmlGenericControl liSaveConfiguration;
            liSaveConfiguration = this.@__BuildControlliSaveConfiguration();

            @__parser.AddParsedSubObject(liSaveConfiguration);

            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n          \r\n\r\n        </ul>\r\n      "));
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlliProductionMode() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("li");
            this.liProductionMode = @__ctrl;
            @__ctrl.Attributes["class"] = "submenu-item";
            @__ctrl.ID = "liProductionMode";
            // A control whose Visible is false renders none of its children either, so
            // btnProductionMode is also absent from the page.
            @__ctrl.Visible = false;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            "));

            global::System.Web.UI.WebControls.Button btnProductionMode;
            btnProductionMode = this.@__BuildControlbtnProductionMode();

            @__parser.AddParsedSubObject(btnProductionMode);

            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n          "));
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnProductionMode() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = ((System.IServiceProvider)null) != null ? (global::System.Web.UI.WebControls.Button)((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Button)) : new global::System.Web.UI.WebControls.Button();
            this.btnProductionMode = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnProductionMode";
            @__ctrl.CssClass = "menubutton";
            @__ctrl.OnClientClick = "return OnWebPartSettingMenuButtonClientClick(this);";
            @__ctrl.Click -= new global::System.EventHandler(this.OnWebPartSettingMenuButtonClick);
            @__ctrl.Click += new global::System.EventHandler(this.OnWebPartSettingMenuButtonClick);
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnAddParts() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = ((System.IServiceProvider)null) != null ? (global::System.Web.UI.WebControls.Button)((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Button)) : new global::System.Web.UI.WebControls.Button();
            this.btnAddParts = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnAddParts";
            @__ctrl.CssClass = "menubutton";
            @__ctrl.OnClientClick = "return OnWebPartSettingMenuButtonClientClick(this);";
            @__ctrl.Click -= new global::System.EventHandler(this.OnWebPartSettingMenuButtonClick);
            @__ctrl.Click += new global::System.EventHandler(this.OnWebPartSettingMenuButtonClick);
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnEditParts() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = ((System.IServiceProvider)null) != null ? (global::System.Web.UI.WebControls.Button)((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Button)) : new global::System.Web.UI.WebControls.Button();
            this.btnEditParts = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnEditParts";
            @__ctrl.CssClass = "menubutton";
            @__ctrl.OnClientClick = "return OnWebPartSettingMenuButtonClientClick(this);";
            @__ctrl.Click -= new global::System.EventHandler(this.OnWebPartSettingMenuButtonClick);
            @__ctrl.Click += new global::System.EventHandler(this.OnWebPartSettingMenuButtonClick);
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnDefaultLayout() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = ((System.IServiceProvider)null) != null ? (global::System.Web.UI.WebControls.Button)((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Button)) : new global::System.Web.UI.WebControls.Button();
            this.btnDefaultLayout = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnDefaultLayout";
            @__ctrl.CssClass = "menubutton";
            @__ctrl.OnClientClick = "return OnDefaultLayoutClick(this);";
            @__ctrl.Click -= new global::System.EventHandler(this.OnWebPartSettingMenuButtonClick);
            @__ctrl.Click += new global::System.EventHandler(this.OnWebPartSettingMenuButtonClick);
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlliSaveConfiguration() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("li");
            this.liSaveConfiguration = @__ctrl;
            @__ctrl.Attributes["class"] = "submenu-item";
            @__ctrl.ID = "liSaveConfiguration";
            @__ctrl.Visible = false;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            "));

            global::System.Web.UI.WebControls.Button btnSaveConfiguration;
            btnSaveConfiguration = this.@__BuildControlbtnSaveConfiguration();

            @__parser.AddParsedSubObject(btnSaveConfiguration);

            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n          "));
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnSaveConfiguration() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = ((System.IServiceProvider)null) != null ? (global::System.Web.UI.WebControls.Button)((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Button)) : new global::System.Web.UI.WebControls.Button();
            this.btnSaveConfiguration = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnSaveConfiguration";
            @__ctrl.CssClass = "menubutton";
            @__ctrl.OnClientClick = "return OnSaveConfigurationClick(this);";
            @__ctrl.Click -= new global::System.EventHandler(this.OnWebPartSettingMenuButtonClick);
            @__ctrl.Click += new global::System.EventHandler(this.OnWebPartSettingMenuButtonClick);
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.webpartmanagerpanel_ascx @__BuildControlWebPartManagerPanel1() {
            global::ASP.webpartmanagerpanel_ascx @__ctrl;
            @__ctrl = ((System.IServiceProvider)null) != null ? (global::ASP.webpartmanagerpanel_ascx)((System.IServiceProvider)null).GetService(typeof(global::ASP.webpartmanagerpanel_ascx)) : new global::ASP.webpartmanagerpanel_ascx();
            this.WebPartManagerPanel1 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "WebPartManagerPanel1";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlhdnWindowScrollY() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = ((System.IServiceProvider)null) != null ? (global::System.Web.UI.HtmlControls.HtmlInputHidden)((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlInputHidden)) : new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.hdnWindowScrollY = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.Attributes["type"] = "hidden";
            @__ctrl.ID = "hdnWindowScrollY";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlhdnWindowScrollX() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = ((System.IServiceProvider)null) != null ? (global::System.Web.UI.HtmlControls.HtmlInputHidden)((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlInputHidden)) : new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.hdnWindowScrollX = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.Attributes["type"] = "hidden";
            @__ctrl.ID = "hdnWindowScrollX";
            return @__ctrl;
        }
    }
}

#pragma warning restore 1591

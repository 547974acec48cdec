/*
 * Builds the warning page. FrameworkInitialize runs __BuildControlTree, which sets page-wide
 * options and registers __BuildControlContent1 as the template for the master page's MainContent
 * placeholder. That template calls the other builder methods in render order. Each builder creates
 * one control, assigns it to the page member of the same name (smWarning, divWarningText,
 * lblWarningText, divSetting, chkDontShowAgain, btnOK, btnCancel) and places it among literal
 * markup. The two static fields are shared by all instances: the first constructor to run records
 * the markup's file dependencies, and every FrameworkInitialize attaches them to its own instance.
 * The OK and Cancel buttons only call client script and never post back.
 */
#pragma warning disable 1591


namespace ASP
{
    using Dorneno.SydaFen;
    using Dorneno.TorraDex;
    using Dorneno.TorraDex.EditFormControls;
    using System.Diagnostics;
    using System.IO;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Hosting;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    
    /// <summary>
    /// Implementing IRequiresSessionState makes the runtime give requests to this page read-write
    /// session state. IHttpHandler lets the page serve requests itself through ProcessRequest.
    /// </summary>
    public class warning_aspx : global::Decos.SydaFen.Warning, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {

        /// <summary>
        /// Set by the first constructor to run, so the dependency setup below happens once per
        /// application domain rather than once per request.
        /// </summary>
        private static bool @__initialized;

        /// <summary>
        /// Wrapped dependency list for the page markup, shared by every instance. It is null until
        /// the first constructor runs, and FrameworkInitialize hands it to
        /// AddWrappedFileDependencies.
        /// </summary>
        private static object @__fileDependencies;

        [DebuggerNonUserCode()]
        public warning_aspx() {
            // Sets the app-relative path the page reports as its own; the same path is the only
            // entry in the dependency list below.
            this.AppRelativeVirtualPath = "~/Warning.aspx";
            if ((warning_aspx.@__initialized == false)) {
                string[] dependencies;
                dependencies = new string[] {
                    "~/Warning.aspx"};
                // The path is wrapped once and the result is cached, so later instances reuse the
                // same object instead of rebuilding it.
                warning_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                warning_aspx.@__initialized = true;
            }
        }

        /// <summary>
        /// Typed view of the request's profile; the cast throws InvalidCastException if the context
        /// holds a different profile type.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        /// <summary>
        /// Typed access to the application object; the cast throws InvalidCastException if the
        /// running application instance is not a global_asax.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }

        #pragma warning disable 1998
        /// <summary>
        /// Creates the service reference that points the script manager at the list web service, so
        /// ASP.NET AJAX can emit a client proxy for it.
        /// </summary>
        [DebuggerNonUserCode()]
        private ServiceReference @__BuildControl__control3() {
            ServiceReference @__ctrl;
            @__ctrl = new ServiceReference();
            
            #line 70 "..\..\Warning.aspx"
            @__ctrl.Path = "~/WebServices/ListServices.asmx";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        #pragma warning restore 1998
        
        #pragma warning disable 1998
        /// <summary>
        /// Fills the Services collection that __BuildControlsmWarning passes in, adding the single
        /// reference built by __BuildControl__control3.
        /// </summary>
        [DebuggerNonUserCode()]
        private void @__BuildControl__control2(ServiceReferenceCollection @__ctrl) {
            ServiceReference @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            @__ctrl.Add(@__ctrl1);
        }
        #pragma warning restore 1998
        
        #pragma warning disable 1998
        /// <summary>
        /// Creates the script manager and assigns it to smWarning before setting anything else. It
        /// then ties the manager to this page, applies the theme skin, turns on script
        /// globalization and localization, and registers its web service.
        /// </summary>
        [DebuggerNonUserCode()]
        private global::Dorneno.TorraDex.DornenoScriptManager @__BuildControlsmWarning() {
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl;
            // The provider here is a null constant, so this test is always false and the control
            // is always created with its constructor. The same holds in every builder with this
            // pattern.
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoScriptManager)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoScriptManager))));
            }
            else {
                @__ctrl = new global::Dorneno.TorraDex.DornenoScriptManager();
            }
            
            #line 54 "..\..\Warning.aspx"
            this.smWarning = @__ctrl;
            
            #line default
            #line hidden
            
            #line 54 "..\..\Warning.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 54 "..\..\Warning.aspx"
            // Applies skin settings for this control type from the page's style sheet theme. The
            // properties set on the following lines come afterwards, so they take precedence.
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            
            #line 54 "..\..\Warning.aspx"
            @__ctrl.ID = "smWarning";
            
            #line default
            #line hidden
            
            #line 55 "..\..\Warning.aspx"
            // Globalization sends the server culture's formatting data to client script, and
            // localization lets scripts load culture-specific resources.
            @__ctrl.EnableScriptGlobalization = true;
            
            #line default
            #line hidden
            
            #line 55 "..\..\Warning.aspx"
            @__ctrl.EnableScriptLocalization = true;
            
            #line default
            #line hidden
            
            #line 70 "..\..\Warning.aspx"
            // Hands over the manager's own Services collection, so the list service reference is
            // registered on this manager and not on a separate one.
            this.@__BuildControl__control2(@__ctrl.Services);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        #pragma warning restore 1998
        
        #pragma warning disable 1998
        /// <summary>
        /// Creates the label that holds the warning text. No text is given here, so any content
        /// must be set after the tree is built, with lblWarningText as the handle for doing so.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblWarningText() {
            System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            
            #line 63 "..\..\Warning.aspx"
            this.lblWarningText = @__ctrl;
            
            #line default
            #line hidden
            
            #line 63 "..\..\Warning.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            
            #line 63 "..\..\Warning.aspx"
            @__ctrl.ID = "lblWarningText";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        #pragma warning restore 1998
        
        #pragma warning disable 1998
        /// <summary>
        /// Builds the warning text container: a div with class warningtext that holds an info icon
        /// image followed by the label, added in that render order.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivWarningText() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            
            #line 61 "..\..\Warning.aspx"
            this.divWarningText = @__ctrl;
            
            #line default
            #line hidden
            
            #line 61 "..\..\Warning.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 61 "..\..\Warning.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "warningtext");
            
            #line default
            #line hidden
            
            #line 61 "..\..\Warning.aspx"
            @__ctrl.ID = "divWarningText";
            
            #line default
            #line hidden
            // Children are added through IParserAccessor, so they join the div's controls in call
            // order, which is also their render order.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            
            #line 62 "..\..\Warning.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<img src=\"images/notificon_info.png\" class=\"infoicon\" />"));
            
            #line default
            #line hidden
            
            #line 63 "..\..\Warning.aspx"
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblWarningText();
            
            #line default
            #line hidden
            
            #line 63 "..\..\Warning.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        #pragma warning restore 1998
        
        #pragma warning disable 1998
        /// <summary>
        /// Creates the checkbox kept in chkDontShowAgain. Only its skin and ID are set here.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBox @__BuildControlchkDontShowAgain() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.CheckBox)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.CheckBox();
            }
            
            #line 70 "..\..\Warning.aspx"
            this.chkDontShowAgain = @__ctrl;
            
            #line default
            #line hidden
            
            #line 70 "..\..\Warning.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            
            #line 70 "..\..\Warning.aspx"
            @__ctrl.ID = "chkDontShowAgain";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        #pragma warning restore 1998
        
        #pragma warning disable 1998
        /// <summary>
        /// Builds the settings div with class ItemSettingsDiv. Inside it, the checkbox is wrapped
        /// in two nested plain divs whose opening and closing tags are separate literals placed on
        /// either side of it.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivSetting() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            
            #line 69 "..\..\Warning.aspx"
            this.divSetting = @__ctrl;
            
            #line default
            #line hidden
            
            #line 69 "..\..\Warning.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 69 "..\..\Warning.aspx"
            @__ctrl.ID = "divSetting";
            
            #line default
            #line hidden
            
            #line 69 "..\..\Warning.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "ItemSettingsDiv");
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            
            #line 69 "..\..\Warning.aspx"
            // This literal opens two divs that the literal after the checkbox closes. Editing one
            // without the other leaves the markup unbalanced.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<div class=\"row\">\r\n<div class=\"singlemargin warningcheckboxalign\">\r\n    "));
            
            #line default
            #line hidden
            
            #line 70 "..\..\Warning.aspx"
            global::System.Web.UI.WebControls.CheckBox @__ctrl1 = this.@__BuildControlchkDontShowAgain();
            
            #line default
            #line hidden
            
            #line 70 "..\..\Warning.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            
            #line 70 "..\..\Warning.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</div>\r\n</div>\r\n\r\n"));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        #pragma warning restore 1998
        
        #pragma warning disable 1998
        /// <summary>
        /// Creates the OK button. Its OnClientClick runs WarningOK in the browser, and the trailing
        /// return false cancels the form submit, so a click never reaches the server.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnOK() {
            System.Web.UI.WebControls.Button @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Button();
            }
            
            #line 76 "..\..\Warning.aspx"
            this.btnOK = @__ctrl;
            
            #line default
            #line hidden
            
            #line 76 "..\..\Warning.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 76 "..\..\Warning.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            
            #line 76 "..\..\Warning.aspx"
            @__ctrl.ID = "btnOK";
            
            #line default
            #line hidden
            
            #line 76 "..\..\Warning.aspx"
            @__ctrl.OnClientClick = "WarningOK();return false;";
            
            #line default
            #line hidden
            
            #line 76 "..\..\Warning.aspx"
            @__ctrl.CssClass = "button green wider";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        #pragma warning restore 1998
        
        #pragma warning disable 1998
        /// <summary>
        /// Mirrors btnOK, but calls WarningCancel and uses a different CSS class; it also never
        /// posts back.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnCancel() {
            System.Web.UI.WebControls.Button @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Button();
            }
            
            #line 77 "..\..\Warning.aspx"
            this.btnCancel = @__ctrl;
            
            #line default
            #line hidden
            
            #line 77 "..\..\Warning.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 77 "..\..\Warning.aspx"
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            
            #line 77 "..\..\Warning.aspx"
            @__ctrl.ID = "btnCancel";
            
            #line default
            #line hidden
            
            #line 77 "..\..\Warning.aspx"
            @__ctrl.OnClientClick = "WarningCancel();return false;";
            
            #line default
            #line hidden
            
            #line 77 "..\..\Warning.aspx"
            @__ctrl.CssClass = "button darkblue wider";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        #pragma warning restore 1998
        
        #pragma warning disable 1998
        /// <summary>
        /// Template body for the MainContent placeholder, called with the placeholder's container
        /// as its parent. It adds children in render order: the script manager, an inline
        /// registration script, the warning text div, the settings div, and then both buttons
        /// inside a bottom-right div.
        /// </summary>
        [DebuggerNonUserCode()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 52 "..\..\Warning.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            
            #line default
            #line hidden
            
            #line 54 "..\..\Warning.aspx"
            // The script manager is added ahead of all other content, because ASP.NET AJAX needs
            // it to come before any control that depends on it.
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl1 = this.@__BuildControlsmWarning();
            
            #line default
            #line hidden
            
            #line 54 "..\..\Warning.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            
            #line 72 "..\..\Warning.aspx"
            // The inline script calls the window registration function with the name Warning and
            // two null arguments. It runs as the browser parses it, before the markup that
            // follows.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  <script type=\"text/javascript\">\r\n    DornenoEventRegisterWindow(\"Warning\", null, null);\r\n  </script>\r\n<div class=\"singlemargin\"></div> \r\n"));
            
            #line default
            #line hidden
            
            #line 61 "..\..\Warning.aspx"
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.@__BuildControldivWarningText();
            
            #line default
            #line hidden
            
            #line 61 "..\..\Warning.aspx"
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line default
            #line hidden
            
            #line 64 "..\..\Warning.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<div class=\"singlemargin\"></div>\r\n"));
            
            #line default
            #line hidden
            
            #line 69 "..\..\Warning.aspx"
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl3 = this.@__BuildControldivSetting();
            
            #line default
            #line hidden
            
            #line 70 "..\..\Warning.aspx"
            @__parser.AddParsedSubObject(@__ctrl3);
            
            #line default
            #line hidden
            
            #line 71 "..\..\Warning.aspx"
            // Opens the bottom-right div; the literal after btnCancel closes it, so both buttons
            // sit inside it.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<div class=\"bottomright\">\r\n  "));
            
            #line default
            #line hidden
            
            #line 76 "..\..\Warning.aspx"
            global::System.Web.UI.WebControls.Button @__ctrl4 = this.@__BuildControlbtnOK();
            
            #line default
            #line hidden
            
            #line 76 "..\..\Warning.aspx"
            @__parser.AddParsedSubObject(@__ctrl4);
            
            #line default
            #line hidden
            
            #line 77 "..\..\Warning.aspx"
            global::System.Web.UI.WebControls.Button @__ctrl5 = this.@__BuildControlbtnCancel();
            
            #line default
            #line hidden
            
            #line 77 "..\..\Warning.aspx"
            @__parser.AddParsedSubObject(@__ctrl5);
            
            #line default
            #line hidden
            
            #line 78 "..\..\Warning.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</div>\r\n"));
            
            #line default
            #line hidden
        }
        #pragma warning restore 1998

        #pragma warning disable 1998
        /// <summary>
        /// Applies page-level settings and registers the content template. FrameworkInitialize
        /// calls it before any life-cycle event runs on this instance.
        /// </summary>
        [DebuggerNonUserCode()]
        private void @__BuildControlTree(warning_aspx @__ctrl) {
            
            #line 1 "..\..\Warning.aspx"
            // View state is off for the whole page, so property values set on the server are not
            // carried in hidden view state between requests.
            @__ctrl.EnableViewState = false;
            
            #line default
            #line hidden
            
            #line 1 "..\..\Warning.aspx"
            @__ctrl.EnableEventValidation = false;
            
            #line default
            #line hidden
            
            #line 1 "..\..\Warning.aspx"
            @__ctrl.EnableViewStateMac = true;
            
            #line default
            #line hidden
            
            #line 1 "..\..\Warning.aspx"
            // Setting the theme this early keeps it inside the window in which ASP.NET accepts a
            // theme change, which ends at PreInit.
            @__ctrl.Theme = "Dorneno";
            
            #line default
            #line hidden
            // Sets up the page culture here, before any content controls are built.
            this.InitializeCulture();
            // The template is only registered at this point. __BuildControlContent1 runs later,
            // when the master page instantiates MainContent, so the control members stay null
            // until then.
            this.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            #line 103 "..\..\Warning.aspx"
            // Only whitespace is added directly to the page; everything visible comes through the
            // MainContent template.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n\r\n\r\n\r\n"));
            
            #line default
            #line hidden
        }
        #pragma warning restore 1998

        #pragma warning disable 1998
        /// <summary>
        /// Order matters here. Base setup comes first, then the control tree, then the shared
        /// dependencies that the constructor (which always runs first) has already recorded.
        /// </summary>
        [DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            @__BuildControlTree(this);
            this.AddWrappedFileDependencies(warning_aspx.@__fileDependencies);
            // The property is looked up by reflection with ?., so the call is skipped on a
            // framework that lacks ValidateRequestMode. Otherwise it is set to the enum value 1.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }
        #pragma warning restore 1998
        
        /// <summary>
        /// Returns a fixed constant, so the value is the same for every instance and every process.
        /// </summary>
        [DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return -224900540;
        }
        
        /// <summary>
        /// Delegates to the base page's request handling without adding any steps.
        /// </summary>
        [DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

#pragma warning restore 1591

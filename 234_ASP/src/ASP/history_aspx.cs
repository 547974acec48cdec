/*
 * Builds a page that places a history user control and a no-access label into the MainContent area
 * of a master page. The constructor computes the page's file dependencies once per application
 * domain and keeps them in a static field. FrameworkInitialize builds the tree, registers those
 * dependencies and sets ValidateRequestMode where the runtime's Control type has that property.
 * __BuildControlTree sets page-wide options and registers __BuildControlContent1 as the
 * MainContent template. That template creates the hidden divHistory holding hist, then the hidden
 * dtNoAccess label, then a script call.
 */
namespace ASP {
    using System;
    using System.Diagnostics;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using Dorneno.SydaFen;
    using Dorneno.TorraDex;
    using static Dorneno.TorraDex.Common;
    using Dorneno.TorraDex.EditFormControls;
    
    
    public class history_aspx : Dorneno.SydaFen.History, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        private static bool @__initialized;

        /// <summary>
        /// Holds the wrapped dependency list built by the first constructor; FrameworkInitialize
        /// reads it for every instance.
        /// </summary>
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public history_aspx() {
            this.AppRelativeVirtualPath = "~/History.aspx";
            if ((@__initialized == false)) {
                global::System.String[] fileDependencies;
                // Lists the page file and the two user-control files it uses. Because it is
                // wrapped once and kept in the static field, later instances skip this step.
                fileDependencies = new string [] {
                        "~/History.aspx",
                        "~/DornenoAuditDateDisplay.ascx",
                        "~/GaltaNiaHistoryControl.ascx"};
                __fileDependencies = this.GetWrappedFileDependencies(fileDependencies);
                @__initialized = true;
            }
        }
        
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::ASP.GaltaNiaHistoryControl @__BuildControlhist() {
            global::ASP.GaltaNiaHistoryControl @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::ASP.GaltaNiaHistoryControl)(((System.IServiceProvider)null).GetService(typeof(global::ASP.GaltaNiaHistoryControl))));
            }
            else {
                @__ctrl = new global::ASP.GaltaNiaHistoryControl();
            }
            this.hist = @__ctrl;
            // Binds the history control to the page and runs its framework initialization before
            // it is nested in divHistory.
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "hist";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivHistory() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divHistory = @__ctrl;
            // TemplateControl points at this page because the div is built inside a content
            // template. Relative URLs under it are then resolved against History.aspx.
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "divHistory";
            // The div starts hidden, so neither it nor hist renders until Visible is set to true.
            @__ctrl.Visible = false;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 100%;");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            global::ASP.GaltaNiaHistoryControl @__ctrl1 = this.@__BuildControlhist();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControldtNoAccess() {
            System.IServiceProvider svcProvider = (((System.IServiceProvider)null));
            System.Web.UI.WebControls.Label @__ctrl;
            if ((svcProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            this.dtNoAccess = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "dtNoAccess";
            // The label also starts hidden, so it renders nothing until made visible.
            @__ctrl.Visible = false;
            @__ctrl.CssClass = "LabelStyleBlack";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(history_aspx @__ctrl) {
            // View state is off for the page while EnableViewStateMac stays on, so any view state
            // that is posted is still checked. Event validation is off, so postback arguments are
            // not checked against the rendered values.
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            @__ctrl.EnableViewStateMac = true;
            @__ctrl.Theme = "Dorneno";
            // InitializeCulture runs here, before the content template is registered.
            this.InitializeCulture();
            
            // The template is only registered at this point. __BuildControlContent1 runs later,
            // when the master page instantiates the MainContent content.
            this.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n\r\n\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor collector = ((System.Web.UI.IParserAccessor)(@__ctrl));
            collector.AddParsedSubObject(new System.Web.UI.LiteralControl("  \r\n  <link rel=\"stylesheet\" type=\"text/css\" href=\"App_Themes/Dorneno/PendingIte" +
                        "mList.css\" />\r\n  <link href=\"fonts/fonts.css?v=24.11.632.37598\" rel=\"styleshee" +
                        "t\"/>\r\n  <div id=\"divOuter\">\r\n    "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.@__BuildControldivHistory();
            collector.AddParsedSubObject(@__ctrl1);
            collector.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.WebControls.Label @__ctrl2 = this.@__BuildControldtNoAccess();
            collector.AddParsedSubObject(@__ctrl2);
            // The script comes after the closing div of divOuter, so that element already exists
            // in the document when the call runs.
            collector.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    </div>\r\n  <script type=\"text/javascript\">        \r\n    SetVerticalScrollAr" +
                        "ea(\'divOuter\', \'\');    \r\n  </script>\r\n  "));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            // Adds the three listed files as file dependencies of the response, so a cached copy
            // is dropped when any of them changes.
            this.AddWrappedFileDependencies(@__fileDependencies);
            // Sets ValidateRequestMode to the integer 1 through reflection. If the property does
            // not exist, GetProperty returns null and the null-conditional operator skips the
            // call.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            // Returns a fixed constant in place of the base computation. With the view state MAC
            // enabled, changing this value makes view state rendered earlier fail validation.
            return -1919934518;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            // Adds no behaviour and simply passes the request to the base page handler.
            base.ProcessRequest(context);
        }
    }
}

/*
 * Page class for VersionManagement.aspx as a content page. The first construction records the
 * page's markup and user-control files as a static dependency list. FrameworkInitialize then sets
 * the page options, registers two content templates, attaches that dependency list to the response
 * and sets ValidateRequestMode when the runtime has it. The HeadContent template adds a stylesheet
 * link. The MainContent template adds a DornenoScriptManager, which is given four web service
 * references, followed by the version-management control. Both templates are built later, when the
 * named content is instantiated, not during FrameworkInitialize.
 */
namespace ASP {
    using System;
    using System.Diagnostics;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DataAccess;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    
    
    public class versionmanagement_aspx : global::Dorneno.SydaFen.VersionManagement, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static flag shared by all instances; once it is set, later constructions skip rebuilding
        /// the dependency list.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the wrapped dependency list, computed once and reused by every instance in
        /// FrameworkInitialize.
        /// </summary>
        private static global::System.Object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public versionmanagement_aspx() {
            this.AppRelativeVirtualPath = "~/VersionManagement.aspx";
            if ((@__initialized == false)) {
                string[] dependencies;
                dependencies = new string[] {
                        "~/VersionManagement.aspx",
                        "~/DornenoButtonBar.ascx",
                        "~/MiraTixDropDown.ascx",
                        "~/VersionManagementControl.ascx"};
                // Wraps the four app-relative paths once into a form that
                // AddWrappedFileDependencies can attach to each response.
                @__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                @__initialized = true;
            }
        }
        
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContentHeader(global::System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Emits a stylesheet link into the HeadContent region; it is plain literal text with
            // no server control.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  <link href=\"editform.css?v=24.11.632.37598\" rel=\"stylesheet\" type=\"text/css\" />\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.ServiceReference @__BuildControl__control3() {
            global::System.Web.UI.ServiceReference @__ctrl = new global::System.Web.UI.ServiceReference();
            @__ctrl.Path = "~/WebServices/EditFormServices.asmx";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.ServiceReference @__BuildControl__control4() {
            global::System.Web.UI.ServiceReference @__ctrl = new global::System.Web.UI.ServiceReference();
            @__ctrl.Path = "~/WebServices/AutoCompleteServices.asmx";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.ServiceReference @__BuildControl__control5() {
            global::System.Web.UI.ServiceReference @__ctrl = new global::System.Web.UI.ServiceReference();
            @__ctrl.Path = "~/WebServices/ListServices.asmx";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.ServiceReference @__BuildControl__control6() {
            global::System.Web.UI.ServiceReference @__ctrl = new global::System.Web.UI.ServiceReference();
            @__ctrl.Path = "~/Webservices/BackgroundService.asmx";
            return @__ctrl;
        }

        /// <summary>
        /// Fills the script manager's Services collection in a fixed order: edit-form,
        /// auto-complete, list, then background service.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control2(ServiceReferenceCollection __ctrl)
        {
            global::System.Web.UI.ServiceReference @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            __ctrl.Add(@__ctrl1);
            @__ctrl1 = this.@__BuildControl__control4();
            __ctrl.Add(@__ctrl1);
            @__ctrl1 = this.@__BuildControl__control5();
            __ctrl.Add(@__ctrl1);
            @__ctrl1 = this.@__BuildControl__control6();
            __ctrl.Add(@__ctrl1);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::Dorneno.TorraDex.DornenoScriptManager @__BuildControlsmVersionMgmt() {
            global::System.IServiceProvider @__service = ((System.IServiceProvider)null);
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl;
            if ((@__service != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoScriptManager)(@__service.GetService(typeof(global::Dorneno.TorraDex.DornenoScriptManager))));
            }
            else {
                @__ctrl = new global::Dorneno.TorraDex.DornenoScriptManager();
            }
            this.@smVersionMgmt = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "smVersionMgmt";
            @__ctrl.EnableScriptGlobalization = true;
            @__ctrl.EnableScriptLocalization = true;
            this.@__BuildControl__control2(@__ctrl.Services);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::Dorneno.TorraDex.VersionManagementControl @__BuildControlVersionMgmt() {
            global::System.IServiceProvider @__service = ((System.IServiceProvider)null);
            global::Dorneno.TorraDex.VersionManagementControl @__ctrl;
            if ((@__service != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.VersionManagementControl)(@__service.GetService(typeof(global::Dorneno.TorraDex.VersionManagementControl))));
            }
            else {
                @__ctrl = new global::Dorneno.TorraDex.VersionManagementControl();
            }
            this.@VersionMgmt = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "VersionMgmt";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent1(global::System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  <!DOCTYPE html PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//EN\" \"http://www.w3.org/TR/html4/loose.dtd\">\r\n  "));
            global::Dorneno.TorraDex.DornenoScriptManager smVersionMgmt = this.@__BuildControlsmVersionMgmt();
            @__parser.AddParsedSubObject(smVersionMgmt);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            global::Dorneno.TorraDex.VersionManagementControl VersionMgmt = this.@__BuildControlVersionMgmt();
            @__parser.AddParsedSubObject(VersionMgmt);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.versionmanagement_aspx @__ctrl) {
            // Turns off view state and event validation for the page while keeping the view-state
            // MAC on. The Theme is set here because a page theme can be assigned only before
            // PreInit finishes.
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            @__ctrl.EnableViewStateMac = true;
            @__ctrl.Theme = "Dorneno";
            // Applies the request's culture before any controls are built, so the localized
            // content built afterwards uses it.
            this.InitializeCulture();
            // The names passed here must match content placeholder IDs in the page's master page;
            // the templates are instantiated when the master page fills those placeholders.
            this.AddContentTemplate("HeadContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContentHeader)));
            this.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize()
        {
            // Order matters: the tree and its content templates are registered first, then the
            // shared dependency list is added to the response.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            // Adds the shared file list to the response's file dependencies, so a cached copy of
            // the output becomes invalid when any listed file changes.
            this.AddWrappedFileDependencies(@__fileDependencies);
            // Looks up the ValidateRequestMode property through reflection and sets it only if it
            // exists. When GetProperty returns null, the null-conditional call skips SetValue.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode()
        {
            return 1560206117;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context)
        {
            base.ProcessRequest(context);
        }
    }
}

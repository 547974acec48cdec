/*
 * Builds the advanced filter page as a content page: the first construction records eight markup
 * files the page depends on, and each request's FrameworkInitialize sets page options and
 * registers a template for the MainContent placeholder. That template runs later and adds a script
 * manager with two web service references, then the afc user control. The static dependency list
 * is shared by every instance. The Profile and ApplicationInstance properties return the current
 * context's profile and application object cast to their concrete types.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    /// Implementing IRequiresSessionState gives this page read and write access to session state,
    /// and IHttpHandler lets it serve a request directly.
    /// </summary>
    public class advancedfilter_aspx : global::Dorneno.SydaFen.AdvancedFilter, global::System.Web.SessionState.IRequiresSessionState, global::System.Web.IHttpHandler {
        
        /// <summary>
        /// Set once the first constructor has built __fileDependencies, so later instances reuse
        /// the same wrapped list instead of building it again.
        /// </summary>
        private static bool __initialized;
        
        private static object __fileDependencies;
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public advancedfilter_aspx() {
            this.AppRelativeVirtualPath = "~/AdvancedFilter.aspx";
            if ((advancedfilter_aspx.__initialized == false)) {
                string[] fileDependencies = new string[8];
                fileDependencies[0] = "~/AdvancedFilter.aspx";
                fileDependencies[1] = "~/AdvancedFilter.ascx";
                fileDependencies[2] = "~/AdvancedFilterItem.ascx";
                fileDependencies[3] = "~/DornenoBookTable.ascx";
                fileDependencies[4] = "~/DornenoButtonBar.ascx";
                fileDependencies[5] = "~/MiraTixDropDown.ascx";
                fileDependencies[6] = "~/DornenoPaginationControl.ascx";
                fileDependencies[7] = "~/DornenoThumbnailViewer.ascx";
                // The wrapped list is stored statically and later passed to
                // AddWrappedFileDependencies in FrameworkInitialize, so the page depends on all
                // eight files listed here.
                advancedfilter_aspx.__fileDependencies = this.GetWrappedFileDependencies(fileDependencies);
                advancedfilter_aspx.__initialized = true;
            }
        }
        
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                // The explicit cast throws InvalidCastException if the context's profile is of
                // another type.
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.ServiceReference __BuildControl__control3() {
            global::System.Web.UI.ServiceReference @__ctrl = new global::System.Web.UI.ServiceReference();
            @__ctrl.Path = "~/WebServices/ListServices.asmx";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.ServiceReference __BuildControl__control4() {
            global::System.Web.UI.ServiceReference @__ctrl = new global::System.Web.UI.ServiceReference();
            @__ctrl.Path = "~/Webservices/BackgroundService.asmx";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control2(global::System.Web.UI.ServiceReferenceCollection __ctrl) {
            global::System.Web.UI.ServiceReference __ctrl1 = this.__BuildControl__control3();
            __ctrl.Add(__ctrl1);
            global::System.Web.UI.ServiceReference __ctrl2 = this.__BuildControl__control4();
            __ctrl.Add(__ctrl2);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::Dorneno.TorraDex.DornenoScriptManager __BuildControlsmAdvancedFilter() {
            global::System.IServiceProvider serviceProvider6 = ((System.IServiceProvider)null);
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl;
            if ((serviceProvider6 != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoScriptManager)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoScriptManager))));
            }
            else {
                @__ctrl = new global::Dorneno.TorraDex.DornenoScriptManager();
            }
            this.smAdvancedFilter = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "smAdvancedFilter";
            // Lets client script use culture-specific formatting of dates and numbers.
            @__ctrl.EnableScriptGlobalization = true;
            // Adds two service references so the script manager emits client proxies for
            // ListServices.asmx and BackgroundService.asmx.
            this.__BuildControl__control2(@__ctrl.Services);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::ASP.DornenoAdvancedFilterControlBase __BuildControlafc() {
            global::System.IServiceProvider serviceProvider7 = ((System.IServiceProvider)null);
            global::ASP.DornenoAdvancedFilterControlBase @__ctrl;
            if ((serviceProvider7 != null)) {
                @__ctrl = ((global::ASP.DornenoAdvancedFilterControlBase)(((System.IServiceProvider)null).GetService(typeof(global::ASP.DornenoAdvancedFilterControlBase))));
            }
            else {
                @__ctrl = new global::ASP.DornenoAdvancedFilterControlBase();
            }
            this.afc = @__ctrl;
            ((global::System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "afc";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlContent1(global::System.Web.UI.Control __ctrl) {
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));
            global::Dorneno.TorraDex.DornenoScriptManager __ctrl1 = this.__BuildControlsmAdvancedFilter();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));
            global::ASP.DornenoAdvancedFilterControlBase __ctrl2 = this.__BuildControlafc();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(advancedfilter_aspx __ctrl) {
            // View state is off for the page while its MAC stays on, and event validation of
            // posted values is disabled.
            __ctrl.EnableViewState = false;
            __ctrl.EnableEventValidation = false;
            __ctrl.EnableViewStateMac = true;
            __ctrl.Theme = "Dorneno";
            this.InitializeCulture();
            // Registers content for the master page's MainContent placeholder. The builder defers
            // __BuildControlContent1 until the template is instantiated, so smAdvancedFilter and
            // afc stay unassigned until then.
            this.AddContentTemplate("MainContent", new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControlContent1)));
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(advancedfilter_aspx.__fileDependencies);
            // Sets ValidateRequestMode to the integer 1 through reflection. The null-conditional
            // operator skips the call when Control has no such property.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            // Returns a fixed hash for this page type's control hierarchy instead of computing one
            // at run time.
            return 1035667254;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

#pragma warning restore 1591

/*
 * Defines a page derived from Dorneno.SydaFen.VersionDetails that fills two master page
 * placeholders. HeadContent receives a stylesheet link, and MainContent receives a doctype
 * literal, a DornenoScriptManager and a VersionDetailsControl. The script manager is built with
 * globalization and localization on and four web service references, added in a fixed order by
 * __BuildControl__control2. The content is built later through template delegates registered in
 * __BuildControlTree. FrameworkInitialize also adds the dependency list built by the first
 * constructor and enables request validation where the framework has that property.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.Caching;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    public class versiondetails_aspx : Dorneno.SydaFen.VersionDetails, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Shared by all instances; it makes the dependency list below get built only once.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Wraps this page and VersionDetailsControl.ascx; the first constructor builds it and
        /// every instance adds it.
        /// </summary>
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public versiondetails_aspx() {
            this.AppRelativeVirtualPath = "~/VersionDetails.aspx";
            if ((versiondetails_aspx.@__initialized == false)) {
                string[] @__fileDependencyArray = new string[2];
                @__fileDependencyArray[0] = "~/VersionDetails.aspx";
                @__fileDependencyArray[1] = "~/VersionDetailsControl.ascx";
                versiondetails_aspx.@__fileDependencies = this.GetWrappedFileDependencies(@__fileDependencyArray);
                versiondetails_aspx.@__initialized = true;
            }
        }

        /// <summary>
        /// Throws InvalidCastException if the request's profile is some other type, and returns
        /// null when Context.Profile is null.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Throws InvalidCastException unless the application instance is the global_asax type.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Head template that adds only a stylesheet link. The query string is part of that URL, so
        /// a browser treats a changed value as a different file.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContentHeader(System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  <link href=\"editform.css?v=24.11.632.37598\" rel=\"stylesheet\" type=\"text/css" +
                    "\" />\r\n"));
        }
        
        /// <summary>
        /// Each of these four builders returns a new ServiceReference for one .asmx path, and the
        /// script manager generates a client proxy for each.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.ServiceReference @__BuildControl__control3() {
            global::System.Web.UI.ServiceReference @__ctrl = new global::System.Web.UI.ServiceReference();
            @__ctrl.Path = "~/WebServices/EditFormServices.asmx";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.ServiceReference @__BuildControl__control4() {
            global::System.Web.UI.ServiceReference @__ctrl = new global::System.Web.UI.ServiceReference();
            @__ctrl.Path = "~/WebServices/AutoCompleteServices.asmx";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.ServiceReference @__BuildControl__control5() {
            global::System.Web.UI.ServiceReference @__ctrl = new global::System.Web.UI.ServiceReference();
            @__ctrl.Path = "~/WebServices/ListServices.asmx";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.ServiceReference @__BuildControl__control6() {
            global::System.Web.UI.ServiceReference @__ctrl = new global::System.Web.UI.ServiceReference();
            @__ctrl.Path = "~/Webservices/BackgroundService.asmx";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the references in a fixed order: edit-form, auto-complete, list and background
        /// services.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(global::System.Web.UI.ServiceReferenceCollection @__ctrl) {
            global::System.Web.UI.ServiceReference @__ctrl1 = this.@__BuildControl__control3();
            @__ctrl.Add(@__ctrl1);
            global::System.Web.UI.ServiceReference @__ctrl2 = this.@__BuildControl__control4();
            @__ctrl.Add(@__ctrl2);
            global::System.Web.UI.ServiceReference @__ctrl3 = this.@__BuildControl__control5();
            @__ctrl.Add(@__ctrl3);
            global::System.Web.UI.ServiceReference @__ctrl4 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl4);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.TorraDex.DornenoScriptManager @__BuildControlsmVersionDetails() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoScriptManager)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoScriptManager))));
            }
            else {
                @__ctrl = new global::Dorneno.TorraDex.DornenoScriptManager();
            }
            this.smVersionDetails = @__ctrl;
            // Points TemplateControl at this page before skinning, so paths such as the service
            // references resolve against this page even though the manager sits inside the master
            // page's placeholder.
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "smVersionDetails";
            // Globalization sends culture data so client script formats dates and numbers for the
            // current culture, and localization lets the manager serve localized script resources.
            @__ctrl.EnableScriptGlobalization = true;
            @__ctrl.EnableScriptLocalization = true;
            // The service list is filled before the manager is returned and added to MainContent.
            this.@__BuildControl__control2(@__ctrl.Services);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.TorraDex.VersionDetailsControl @__BuildControlVersionDetls() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::Dorneno.TorraDex.VersionDetailsControl @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.VersionDetailsControl)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.VersionDetailsControl))));
            }
            else {
                @__ctrl = new global::Dorneno.TorraDex.VersionDetailsControl();
            }
            this.VersionDetls = @__ctrl;
            // Initializes the version details control created with new so it builds its children
            // from its markup.
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "VersionDetls";
            return @__ctrl;
        }
        
        /// <summary>
        /// This delegate runs when MainContent is instantiated and assigns smVersionDetails and
        /// VersionDetls in that order.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The doctype literal is part of MainContent and is followed by the script manager,
            // which comes before the version details control.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  <!DOCTYPE html PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//EN\" \"http://ww" +
                    "w.w3.org/TR/html4/loose.dtd\">\r\n  "));
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl1 = this.@__BuildControlsmVersionDetails();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            global::Dorneno.TorraDex.VersionDetailsControl @__ctrl2 = this.@__BuildControlVersionDetls();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(versiondetails_aspx @__ctrl) {
            // View state and event validation are off while the MAC stays on; the Dorneno theme is
            // set before any template is built.
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            @__ctrl.EnableViewStateMac = true;
            @__ctrl.Theme = "Dorneno";
            this.InitializeCulture();
            // Two templates are registered, for HeadContent and MainContent, and each delegate
            // runs when the master page fills the matching placeholder.
            this.AddContentTemplate("HeadContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContentHeader)));
            this.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            // Two whitespace literals sit at page level, outside both content templates.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(versiondetails_aspx.@__fileDependencies);
            // Sets ValidateRequestMode to 1 (Enabled) through reflection; the ?. skips the call
            // where Control has no such property.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Returns a fixed constant for this page type.
            return 1793707034;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

/*
 * Defines a page derived from Dorneno.SydaFen.ShowLinkedEntityList whose MainContent placeholder
 * holds one ShowLinkedEntityList user control, stored in the inherited lstRelatedItems field.
 * FrameworkInitialize sets the event-validation, MAC, theme and culture options, and registers the
 * content template whose delegate builds the user control later. It then adds the dependency list
 * built by the first instance and turns on request validation by calling Request.ValidateInput.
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
    
    
    public class showlinkedentitylist_aspx : Dorneno.SydaFen.ShowLinkedEntityList, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Shared by all instances; once true, later constructors skip building the dependency
        /// list.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Wraps this page and its user control markup; it is built once and added to each
        /// instance.
        /// </summary>
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public showlinkedentitylist_aspx() {
            this.AppRelativeVirtualPath = "~/ShowLinkedEntityList.aspx";
            if ((showlinkedentitylist_aspx.@__initialized == false)) {
                string[] @__fileDependencyArray = new string[2];
                @__fileDependencyArray[0] = "~/ShowLinkedEntityList.aspx";
                @__fileDependencyArray[1] = "~/ShowLinkedEntityList.ascx";
                showlinkedentitylist_aspx.@__fileDependencies = this.GetWrappedFileDependencies(@__fileDependencyArray);
                showlinkedentitylist_aspx.@__initialized = true;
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
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.ShowLinkedEntityList @__BuildControllstRelatedItems() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::ASP.ShowLinkedEntityList @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::ASP.ShowLinkedEntityList)(((System.IServiceProvider)null).GetService(typeof(global::ASP.ShowLinkedEntityList))));
            }
            else {
                @__ctrl = new global::ASP.ShowLinkedEntityList();
            }
            this.lstRelatedItems = @__ctrl;
            // Initializes the user control created with new so it builds its own children from its
            // markup.
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "lstRelatedItems";
            return @__ctrl;
        }
        
        /// <summary>
        /// Runs only when the MainContent placeholder is instantiated; the literals keep the
        /// markup's whitespace around the list control.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("  \r\n    "));
            global::ASP.ShowLinkedEntityList @__ctrl1 = this.@__BuildControllstRelatedItems();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(showlinkedentitylist_aspx @__ctrl) {
            // EnableViewState is not set here, so this page keeps the default and its view state
            // stays on.
            @__ctrl.EnableEventValidation = false;
            @__ctrl.EnableViewStateMac = true;
            @__ctrl.Theme = "Dorneno";
            this.InitializeCulture();
            // Registers the delegate without calling it, so lstRelatedItems stays unassigned until
            // MainContent is built.
            this.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(showlinkedentitylist_aspx.@__fileDependencies);
            // Marks the form, query string and cookie collections for validation, so reading a
            // value that looks like markup throws HttpRequestValidationException; this page uses
            // this call instead of setting ValidateRequestMode through reflection.
            this.Request.ValidateInput();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Returns a fixed constant for this page type.
            return 598897185;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

/*
 * Defines a page derived from Dorneno.SydaFen.ChangePassword whose only content is one
 * DornenoMember user control placed into the master page placeholder named MainContent.
 * FrameworkInitialize sets the title, the view-state, event-validation and theme options, and the
 * culture. It then registers the content template and adds the dependency list that the first
 * instance computed. The template delegate __BuildControlContent1 runs later, when that
 * placeholder is instantiated, and stores the user control in the inherited wpChangePassword
 * field.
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
    
    
    public class member_aspx : Dorneno.SydaFen.ChangePassword, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Shared by all instances; set once the dependency list below has been built.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Built once from Member.aspx and DornenoMember.ascx and reused by every instance.
        /// </summary>
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public member_aspx() {
            this.AppRelativeVirtualPath = "~/Member.aspx";
            if ((member_aspx.@__initialized == false)) {
                string[] @__fileDependencyArray = new string[2];
                @__fileDependencyArray[0] = "~/Member.aspx";
                @__fileDependencyArray[1] = "~/DornenoMember.ascx";
                member_aspx.@__fileDependencies = this.GetWrappedFileDependencies(@__fileDependencyArray);
                member_aspx.@__initialized = true;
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
        /// Casts the application instance, so it throws InvalidCastException unless it is the
        /// global_asax type.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.DornenoMember @__BuildControlwpChangePassword() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::ASP.DornenoMember @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::ASP.DornenoMember)(((System.IServiceProvider)null).GetService(typeof(global::ASP.DornenoMember))));
            }
            else {
                @__ctrl = new global::ASP.DornenoMember();
            }
            this.wpChangePassword = @__ctrl;
            // The user control is created with new, so this call is what makes it build its own
            // children from its markup.
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "wpChangePassword";
            @__ctrl.Visible = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Receives the placeholder container; the literals around the user control reproduce the
        /// whitespace in the markup.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            global::ASP.DornenoMember @__ctrl1 = this.@__BuildControlwpChangePassword();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" \r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(member_aspx @__ctrl) {
            // Title, view state, event validation, MAC and theme are all set before the tree
            // exists, so the theme is in place for the skins used later.
            @__ctrl.Title = "Dorneno";
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            @__ctrl.EnableViewStateMac = true;
            @__ctrl.Theme = "Dorneno";
            this.InitializeCulture();
            // The delegate is not called here: the template builder calls __BuildControlContent1
            // when the MainContent placeholder is filled, and wpChangePassword is only assigned
            // once that happens.
            this.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(member_aspx.@__fileDependencies);
            // Sets ValidateRequestMode to 1 (Enabled) through reflection; where Control lacks that
            // property, the ?. skips the call.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Returns a fixed constant for this page type.
            return 1161361837;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

/*
 * Builds the SelectNewFile page, a full XHTML document whose single form holds a
 * DornenoNewFilecontrol; its behaviour comes from Dorneno.SydaFen.SelectNewFile. The first
 * instance computes a wrapped dependency list for the page and the user controls it uses and
 * caches it in a static field. Every FrameworkInitialize then builds the tree and attaches that
 * cached list. The page runs with session state, no view state, no event validation and the
 * "Dorneno" theme.
 */
namespace ASP {
    using System.Web;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.Profile;
    using System.Web.UI.WebControls;
    using Dorneno.SydaFen;
    
    
    /// <summary>
    /// IRequiresSessionState makes the runtime load read-write session state before this handler
    /// runs.
    /// </summary>
    public class selectnewfile_aspx : global::Dorneno.SydaFen.SelectNewFile, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        private static bool @__initialized;
        
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public selectnewfile_aspx() {
            this.AppRelativeVirtualPath = "~/SelectNewFile.aspx";
            // The static flag limits the dependency computation to the first instance; later
            // instances reuse the stored object.
            if ((global::ASP.selectnewfile_aspx.@__initialized == false)) {
                string[] @__dependencies = new string[] {
                        "~/SelectNewFile.aspx",
                        "~/DornenoButtonBar.ascx",
                        "~/DornenoDropDownList.ascx",
                        "~/MiraTixDropDown.ascx",
                        "~/DornenoNewFileControl.ascx"};
                // Covers the page and the four user-control files it references, so a change to
                // any of them counts as a change to this page.
                global::ASP.selectnewfile_aspx.@__fileDependencies = this.GetWrappedFileDependencies(@__dependencies);
                global::ASP.selectnewfile_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Throws InvalidCastException if the request's profile is not a DefaultProfile.
        /// </summary>
        protected DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// A server-side head is required because the page sets a theme, and the theme's stylesheet
        /// links are added to the page header.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControlHead() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            this.Head = @__ctrl;
            @__ctrl.ID = "Head";
            return @__ctrl;
        }

        /// <summary>
        /// Creates the new-file user control, attaches it to the page with InitializeAsUserControl,
        /// and stores it in the inherited nfc field.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private DornenoNewFilecontrol @__BuildControlnfc() {
            DornenoNewFilecontrol @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((DornenoNewFilecontrol)(((System.IServiceProvider)null).GetService(typeof(DornenoNewFilecontrol))));
            }
            else {
                @__ctrl = new DornenoNewFilecontrol();
            }
            this.nfc = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "nfc";
            return @__ctrl;
        }
        
        /// <summary>
        /// The form's only server child is the nfc control, between two whitespace literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            }
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            DornenoNewFilecontrol @__ctrl1 = this.@__BuildControlnfc();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            return @__ctrl;
        }
        
        /// <summary>
        /// The theme is assigned here because a page theme can only be set before PreInit ends.
        /// With EnableEventValidation false, posted values are not checked against the values that
        /// were rendered.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.selectnewfile_aspx @__ctrl) {
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            @__ctrl.Theme = "Dorneno";
            // Culture is initialised before any child control is created, so controls built
            // afterwards run under the culture this call sets.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3" +
                    ".org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html xmlns=\"http://www.w3.org/1999/x" +
                    "html\">\r\n"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControlHead();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  <body class=\"modalpopup\">\r\n  "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl2);
            // Closes body and html. The head and form builders above must stay between the opening
            // and closing literals.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        /// <summary>
        /// The dependencies are attached to each instance after the tree is built, reusing the
        /// object cached by the first constructor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.selectnewfile_aspx.@__fileDependencies);
            // Sets ValidateRequestMode to 1, the Enabled member, by reflection. If Control has no
            // such property, GetProperty returns null and the ?. skips the call.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }
        
        /// <summary>
        /// Returns a fixed value rather than computing one, so every instance reports the same type
        /// hash code.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 1991376188;
        }
        
        /// <summary>
        /// Adds nothing to the base page's request handling; it satisfies IHttpHandler and passes
        /// the context straight through.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

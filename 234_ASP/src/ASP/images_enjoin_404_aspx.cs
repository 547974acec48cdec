/*
 * Serves a fixed 404 page body from a page class that derives from the _404 code-behind, acts as
 * the HTTP handler and requires session state. The constructor records a file dependency on the
 * page's own path once per type. FrameworkInitialize then builds the tree (theme, culture, one
 * literal HTML string), attaches those dependencies and turns on request validation.
 * ProcessRequest hands each request to the base page pipeline.
 */
namespace ASP {
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.Profile;
    using System.Web.Routing;
    using Dorneno.EvdaBex;
    using Dorneno.SydaFen;
    using Dorneno.TorraDex;
    using static Dorneno.TorraDex.Common;
    using AjaxControlToolkit;
    using System.Web.UI.WebControls.Adapters;
    using Dorneno.TorraDex.EditFormControls;
    using CKEditor.NET;
    using Dorneno.Utils;
    using Microsoft.VisualBasic;
    
    
    public class images_enjoin_404_aspx : Dorneno.SydaFen.images.enjoin._404, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set together with __fileDependencies on first construction and shared by all instances,
        /// so the dependency list is built once.
        /// </summary>
        private static bool @__initialized;
        
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public images_enjoin_404_aspx() {
            this.AppRelativeVirtualPath = "~/images/enjoin/404.aspx";
            if ((@__initialized == false)) {
                string[] dependencies;
                dependencies = new string[1];
                dependencies[0] = "~/images/enjoin/404.aspx";
                // The wrapped dependency list for this page's own file is stored statically and
                // reused by every instance in FrameworkInitialize.
                ASP.images_enjoin_404_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                @__initialized = true;
            }
        }
        
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected ASP.global_asax ApplicationInstance {
            get {
                return ((ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(ASP.images_enjoin_404_aspx @__ctrl) {
            // The MAC check on view state is on for this page, so posted view state is verified
            // before it is used.
            @__ctrl.EnableViewStateMac = true;
            // The theme is fixed in code to Dorneno, so that theme's skins apply to this page.
            @__ctrl.Theme = "Dorneno";
            // Culture is initialized here, before any content is added to the page.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<!DOCTYPE html><html><body>404</body></html>\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            // Adding the file dependencies to the response ties any cached output for this page to
            // its own file.
            this.AddWrappedFileDependencies(ASP.images_enjoin_404_aspx.@__fileDependencies);
            // ValidateInput turns on request validation: form, query string and cookie values are
            // checked when read, and input that looks dangerous throws
            // HttpRequestValidationException.
            this.Request.ValidateInput();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // This returns a fixed value for the type and is not computed from the page content.
            return 1236230536;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

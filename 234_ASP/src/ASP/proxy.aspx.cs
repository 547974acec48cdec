/*
 * Page class for the Proxy.aspx file, with request handling inherited from Dorneno.SydaFen.Proxy;
 * it adds no controls and only sets page options. The first instance in the application domain
 * computes the file dependency list into static state, and each instance's FrameworkInitialize
 * applies the options, registers those dependencies and sets ValidateRequestMode through
 * reflection.
 */
namespace ASP {
    using System.Diagnostics;
    using System.Resources;
    using System.Web;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    public class proxy_aspx : Dorneno.SydaFen.Proxy, System.Web.IHttpHandler {
        
        private static bool __initialized;
        
        /// <summary>
        /// File dependency list shared by all instances; computed once by the first constructor run
        /// and read in FrameworkInitialize.
        /// </summary>
        private static object __fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public proxy_aspx() {
            this.AppRelativeVirtualPath = "~/Proxy.aspx";
            // Only the first instance builds the list, from the page's own virtual path; later
            // instances reuse the static value.
            if ((global::ASP.proxy_aspx.__initialized == false)) {
                string[] dependencies;
                dependencies = new string[1];
                dependencies[0] = "~/Proxy.aspx";
                global::ASP.proxy_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.proxy_aspx.__initialized = true;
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
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.proxy_aspx __ctrl) {
            __ctrl.EnableTheming = false;
            __ctrl.Theme = "";
            __ctrl.EnableViewState = false;
            __ctrl.EnableEventValidation = false;
            __ctrl.EnableViewStateMac = false;
            this.InitializeCulture();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.proxy_aspx.__fileDependencies);
            // Looks the property up by reflection and sets it to 1; the null-conditional call
            // skips the set when the property does not exist.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Returns the same constant for every instance.
            return 5381;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

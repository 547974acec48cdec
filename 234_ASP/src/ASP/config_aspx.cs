/*
 * Page class whose markup carries only page directives: it sets page options, records its own
 * markup file as a file dependency, and passes each request to the inherited handler.
 * __BuildControlTree adds no child controls, so whatever the response contains comes from the
 * inherited DirectConfig code. The first constructor call computes the dependency object once in
 * static fields, and FrameworkInitialize adds that shared object to every request.
 */
namespace ASP {
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;


    #line 1 "../../Config.aspx"

    #line default
    #line hidden
    
    #line 2 "../../Config.aspx"

    #line default
    #line hidden
    
    #line 3 "../../Config.aspx"
    using Dorneno.SydaFen;

    #line default
    #line hidden
    
    #line 4 "../../Config.aspx"

    #line default
    #line hidden
    
    #line 5 "../../Config.aspx"

    #line default
    #line hidden
    
    #line 6 "../../Config.aspx"
    using System.Linq;

    #line default
    #line hidden
    
    #line 7 "../../Config.aspx"
    using System.Web.UI;

    #line default
    #line hidden
    
    #line 8 "../../Config.aspx"
    using System.Web.UI.WebControls;

    #line default
    #line hidden
    
    #line 9 "../../Config.aspx"
    using System.Collections.Generic;

    #line default
    #line hidden
    
    #line 10 "../../Config.aspx"

    #line default
    #line hidden

    
    #line 1 "../../Config.aspx"
    public class config_aspx : global::Dorneno.SydaFen.DirectConfig, global::System.Web.SessionState.IRequiresSessionState, global::System.Web.IHttpHandler {
        
        #line hidden
        /// <summary>
        /// Static per class, so the dependency list is built only once per process, not once per
        /// request.
        /// </summary>
        static bool @__initialized;
        
        /// <summary>
        /// Holds the wrapped form of the single dependency path; it is written once in the
        /// constructor and read by every later FrameworkInitialize call.
        /// </summary>
        static object @__fileDependencies;
        
        #line 17 "../../Config.aspx"
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public config_aspx() {
            global::System.Collections.Generic.List
                <string> dependencies;

            string[] dependency;

            #line default
            #line hidden
            #line 17 "../../Config.aspx"
            this.AppRelativeVirtualPath = "~/Config.aspx";
            // Only the first construction enters this block; later instances reuse the stored
            // dependencies.
            if ((global::ASP.config_aspx.@__initialized == false)) {
                dependencies = new global::System.Collections.Generic.List<string>();
                dependency = new string[1];
                dependency[0] = "~/Config.aspx";
                dependencies.AddRange(dependency);
                // GetWrappedFileDependencies turns the path list into the object form that
                // AddWrappedFileDependencies accepts, so FrameworkInitialize can pass it on
                // unchanged.
                global::ASP.config_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies.ToArray());
                global::ASP.config_aspx.@__initialized = true;
            }
            #line hidden
        }
        
        #line hidden
        #line 17 "../../Config.aspx"
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        #line default
        #line hidden
        #line 17 "../../Config.aspx"
        protected ASP.global_asax ApplicationInstance {
            get {
                return ((ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        #line default
        #line hidden
        
        #line 1 "../../Config.aspx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(config_aspx @__ctrl) {
            
            #line 17 "../../Config.aspx"
            @__ctrl.EnableViewState = false;
            
            #line default
            #line hidden
            
            #line 17 "../../Config.aspx"
            @__ctrl.EnableEventValidation = false;
            
            #line default
            #line hidden
            
            #line 17 "../../Config.aspx"
            @__ctrl.EnableViewStateMac = true;
            
            #line default
            #line hidden
            
            #line 17 "../../Config.aspx"
            @__ctrl.Theme = "Dorneno";
            
            #line default
            #line hidden
            
            #line 17 "../../Config.aspx"
            // Runs inside FrameworkInitialize, which precedes the Init event, so any culture the
            // base class sets in InitializeCulture is in effect for the whole request.
            this.InitializeCulture();
            
            #line default
            #line hidden
        }
        
        #line 1 "../../Config.aspx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            // Adds the markup file to the response's file dependencies, which output caching uses
            // to drop a cached copy when that file changes.
            this.AddWrappedFileDependencies(global::ASP.config_aspx.@__fileDependencies);
            #line 17 "../../Config.aspx"
            // GetProperty returns null where the runtime has no ValidateRequestMode property, and
            // the null-conditional call then skips SetValue instead of throwing.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }
        
        #line default
        #line hidden
        #line 1 "../../Config.aspx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Returns a fixed value for this page class, so every instance reports the same type
            // hash code.
            return 5381;
        }
        
        #line default
        #line hidden
        #line 1 "../../Config.aspx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            // Forwards the request unchanged; all processing happens in the inherited page
            // pipeline.
            base.ProcessRequest(context);
        }
        
        #line hidden
    }
}
#pragma warning restore 1591

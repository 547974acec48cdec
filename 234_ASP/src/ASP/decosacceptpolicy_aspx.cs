/*
 * Defines the handler for the accept-policy page. The constructor computes the file-dependency
 * list once per application domain and keeps it in a static field. FrameworkInitialize builds the
 * control tree and then attaches that shared list. The tree builder sets event-validation,
 * view-state MAC and theme options and registers one content template under MainContent. The
 * template's builder runs only when that template is instantiated, adding a script manager and the
 * policy user control inside a white, left-aligned div. ProcessRequest passes the request straight
 * to the base page.
 */
namespace ASP {
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using Dorneno.SydaFen;
    using Dorneno.TorraDex;
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    
    public class decosacceptpolicy_aspx : Dorneno.SydaFen.DornenoAcceptPolicy, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Guards the one-time dependency setup; it is set only after the list has been stored.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Dependency list shared by every instance; built from the two paths in the constructor
        /// and added to each page in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decosacceptpolicy_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/DornenoAcceptPolicy.aspx";
            if ((global::ASP.decosacceptpolicy_aspx.@__initialized == false)) {
                // Entry 0 is this page's markup and entry 1 is the user control it embeds as
                // ctlAcceptPolicy.
                dependencies = new string[2];
                dependencies[0] = "~/DornenoAcceptPolicy.aspx";
                dependencies[1] = "~/DornenoAcceptPolicyControl.ascx";
                global::ASP.decosacceptpolicy_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.decosacceptpolicy_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Cast of the request's profile; throws if the configured profile is of another type.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Cast of the application object; fails unless it is global_asax.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Creates the script manager, stores it in ScriptManager1, applies the theme skin and
        /// names it. The content template adds it before the policy control.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.TorraDex.DornenoScriptManager @__BuildControlScriptManager1() {
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl;
            
            #line 15 "C:\\Temp\\DornenoAcceptPolicy.aspx"
            if ((((System.IServiceProvider)null) == null)) {
                
                #line default
                #line hidden
                
                #line 15 "C:\\Temp\\DornenoAcceptPolicy.aspx"
                @__ctrl = new global::Dorneno.TorraDex.DornenoScriptManager();
                
                #line default
                #line hidden
                
                #line 15 "C:\\Temp\\DornenoAcceptPolicy.aspx"
            }
            else {
                
                #line default
                #line hidden
                
                #line 15 "C:\\Temp\\DornenoAcceptPolicy.aspx"
                @__ctrl = ((global::Dorneno.TorraDex.DornenoScriptManager)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoScriptManager))));
                
                #line default
                #line hidden
                
                #line 15 "C:\\Temp\\DornenoAcceptPolicy.aspx"
            }
            
            #line default
            #line hidden
            
            #line 15 "C:\\Temp\\DornenoAcceptPolicy.aspx"
            this.ScriptManager1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 15 "C:\\Temp\\DornenoAcceptPolicy.aspx"
            // TemplateControl is set before ApplyStyleSheetSkin so the skin lookup resolves
            // against this page and its "Dorneno" theme.
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 15 "C:\\Temp\\DornenoAcceptPolicy.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 15 "C:\\Temp\\DornenoAcceptPolicy.aspx"
            @__ctrl.ID = "ScriptManager1";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private DornenoAcceptPolicyControl @__BuildControlctlAcceptPolicy() {
            DornenoAcceptPolicyControl @__ctrl;
            
            #line 19 "C:\\Temp\\DornenoAcceptPolicy.aspx"
            if ((((System.IServiceProvider)null) == null)) {
                
                #line default
                #line hidden
                
                #line 19 "C:\\Temp\\DornenoAcceptPolicy.aspx"
                @__ctrl = new DornenoAcceptPolicyControl();
                
                #line default
                #line hidden
                
                #line 19 "C:\\Temp\\DornenoAcceptPolicy.aspx"
            }
            else {
                
                #line default
                #line hidden
                
                #line 19 "C:\\Temp\\DornenoAcceptPolicy.aspx"
                @__ctrl = ((DornenoAcceptPolicyControl)(((System.IServiceProvider)null).GetService(typeof(DornenoAcceptPolicyControl))));
                
                #line default
                #line hidden
                
                #line 19 "C:\\Temp\\DornenoAcceptPolicy.aspx"
            }
            
            #line default
            #line hidden
            
            #line 19 "C:\\Temp\\DornenoAcceptPolicy.aspx"
            this.ctlAcceptPolicy = @__ctrl;
            
            #line default
            #line hidden
            
            #line 19 "C:\\Temp\\DornenoAcceptPolicy.aspx"
            // Initializes the policy user control against this page, which builds its own child
            // tree, before its ID is set and it is returned.
            @__ctrl.InitializeAsUserControl(this.Page);
            
            #line default
            #line hidden
            
            #line 19 "C:\\Temp\\DornenoAcceptPolicy.aspx"
            @__ctrl.ID = "ctlAcceptPolicy";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Called with the container the MainContent template is instantiated into. Adds
        /// whitespace, the script manager, a literal opening the styled div, the policy control and
        /// a literal closing that div, in that order.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 13 "C:\\Temp\\DornenoAcceptPolicy.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            
            #line default
            #line hidden
            
            #line 15 "C:\\Temp\\DornenoAcceptPolicy.aspx"
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl1 = this.@__BuildControlScriptManager1();
            
            #line default
            #line hidden
            
            #line 15 "C:\\Temp\\DornenoAcceptPolicy.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            
            #line 16 "C:\\Temp\\DornenoAcceptPolicy.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<div style=\"text-align:left;background-color:white;\">\r\n  "));
            
            #line default
            #line hidden
            
            #line 19 "C:\\Temp\\DornenoAcceptPolicy.aspx"
            DornenoAcceptPolicyControl @__ctrl2 = this.@__BuildControlctlAcceptPolicy();
            
            #line default
            #line hidden
            
            #line 19 "C:\\Temp\\DornenoAcceptPolicy.aspx"
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line default
            #line hidden
            
            #line 20 "C:\\Temp\\DornenoAcceptPolicy.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</div>\r\n"));
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(ASP.decosacceptpolicy_aspx @__ctrl) {
            
            #line 11 "C:\\Temp\\DornenoAcceptPolicy.aspx"
            @__ctrl.EnableEventValidation = false;
            
            #line default
            #line hidden
            
            #line 10 "C:\\Temp\\DornenoAcceptPolicy.aspx"
            @__ctrl.EnableViewStateMac = true;
            
            #line default
            #line hidden
            
            #line 9 "C:\\Temp\\DornenoAcceptPolicy.aspx"
            // Theme is set while the tree is built, before the template's builders call
            // ApplyStyleSheetSkin, which reads the page theme to find skins.
            @__ctrl.Theme = "Dorneno";
            
            #line default
            #line hidden
            // Only wraps the delegate; __BuildControlContent1 does not run here but later, when
            // the template is instantiated for MainContent.
            System.Web.UI.CompiledTemplateBuilder @__tb1 = new System.Web.UI.CompiledTemplateBuilder(this.@__BuildControlContent1);
            // Culture setup runs during initialization, after the page options and before the
            // content template is registered.
            this.InitializeCulture();
            
            #line 12 "C:\\Temp\\DornenoAcceptPolicy.aspx"
            this.AddContentTemplate("MainContent", @__tb1);
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            // Attaches the shared list after the tree exists; every instance adds the same object.
            this.AddWrappedFileDependencies(global::ASP.decosacceptpolicy_aspx.@__fileDependencies);
            // Sets ValidateRequestMode through reflection only when Control defines that property;
            // the ?. skips the call when GetProperty returns null.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Returns the same constant for every instance of this page type, and it differs from
            // the XmlSchema page's constant.
            return 87484823;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            // Delegates the request to the base page, whose lifecycle calls FrameworkInitialize.
            base.ProcessRequest(context);
        }
    }
}

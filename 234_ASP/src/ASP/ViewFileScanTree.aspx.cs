/*
 * Builds the server control tree for the file scan tree viewer page and serves it as an HTTP
 * handler. The constructor sets the page path and, on the first construction, computes
 * dependencies on the page and four user controls; static fields share these with all instances.
 * FrameworkInitialize builds the tree, attaches those dependencies and turns on request
 * validation. The head carries a title, a stylesheet link and a block of scripts. The body's form
 * holds a script manager with three web-service references, the scan tree view control and a
 * hidden message panel, and the body tag wires load, resize and keydown events to client
 * functions.
 */
namespace ASP {
    using System.IO;
    using System.Resources;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.Hosting;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    
    /// <summary>
    /// viewfilescantree_aspx
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class viewfilescantree_aspx : global::Dorneno.SydaFen.ViewFileScanTree, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static flag shared by all instances; once it is true, constructors stop recomputing the
        /// dependency list.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Wrapped dependencies for the page and its four user controls, computed by the first
        /// constructor and reused by FrameworkInitialize for every request.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Sets the virtual path on each instance, but builds the five-entry dependency list (the
        /// page plus four .ascx controls) only while the static flag is false. FrameworkInitialize
        /// relies on this having run first.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public viewfilescantree_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/ViewFileScanTree.aspx";
            if ((viewfilescantree_aspx.@__initialized == false)) {
                dependencies = new string[5];
                dependencies[0] = "~/ViewFileScanTree.aspx";
                dependencies[1] = "~/DornenoButtonBar.ascx";
                dependencies[2] = "~/MiraTixDropDown.ascx";
                dependencies[3] = "~/DornenoScanTree.ascx";
                dependencies[4] = "~/ScanTreeView.ascx";
                viewfilescantree_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                viewfilescantree_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Profile property.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            // Casts the context's profile to DefaultProfile; a profile object of another type
            // makes the explicit cast throw InvalidCastException.
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// ApplicationInstance property.
        /// </summary>
        protected global_asax ApplicationInstance {
            // Returns the running application typed as global_asax; an instance of another type
            // makes the cast throw.
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Creates the head's title element, with no text or children set here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
#line 1 "CompiledTemplates/ViewFileScanTree.aspx.cs"
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlTitle))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            }
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the stylesheet link. Its rel and type go in as raw attributes through
        /// IAttributeAccessor, and Href is set to ScanTree.css, a path without the tilde prefix.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
#line 1 "CompiledTemplates/ViewFileScanTree.aspx.cs"
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlLink)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlLink))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            }
#line default
#line hidden
            
            #line 49 "CompiledTemplates/ViewFileScanTree.aspx.cs"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
            
            #line default
            #line hidden
            
            #line 49 "CompiledTemplates/ViewFileScanTree.aspx.cs"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            
            #line default
            #line hidden
            
            #line 49 "CompiledTemplates/ViewFileScanTree.aspx.cs"
            @__ctrl.Href = "ScanTree.css";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the head with three children in order: the title, the stylesheet link, and a
        /// literal that holds the script tags. The link comes before the scripts, so the stylesheet
        /// is requested first.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl3 = this.@__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl4 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl4);
            // The scripts follow the title and stylesheet link inside the head. DornenoEventInit
            // registers the scan tree window once and then again every 10000 ms, so the
            // registration is renewed every ten seconds while the window stays open.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  <script type=\'text/javascript\' language=\'javascript\' src=\'Dorneno.TorraDex.Jav" +
                        "ascript.jquery-3.7.1.js.axd?v=24.11.632.37598\'></script>   \r\n      <script type=" +
                        "\"text/javascript\">\r\n\t\t\t\t\t \r\n      \tfunction DornenoEventInit() {\r\n      \t\tDornenoEv" +
                        "entRegisterWindow(\'fileviewer_scantree\', null, null);\r\n      \t\tsetInterval(func" +
                        "tion () { DornenoEventRegisterWindow(\'fileviewer_scantree\', null, null); }, 10000)" +
                        "; // Tamsin issue 1074\r\n      \t}\r\n      </script>\r\n\r\n"));
            return @__ctrl;
        }
        
        /// <summary>
        /// First of three service references, for the scan web service; the tilde resolves the path
        /// from the application root.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.ServiceReference @__BuildControl__control6() {
            System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new System.Web.UI.ServiceReference();
            
            #line 58 "CompiledTemplates/ViewFileScanTree.aspx.cs"
            @__ctrl.Path = "~/WebServices/ScanServices.asmx";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Second service reference, for the BAGServices web service, built the same way.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.ServiceReference @__BuildControl__control7() {
            System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new System.Web.UI.ServiceReference();
            
            #line 59 "CompiledTemplates/ViewFileScanTree.aspx.cs"
            @__ctrl.Path = "~/WebServices/BAGServices.asmx";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Third service reference, for the background web service.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.ServiceReference @__BuildControl__control8() {
            System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new System.Web.UI.ServiceReference();
            
            #line 60 "CompiledTemplates/ViewFileScanTree.aspx.cs"
            @__ctrl.Path = "~/WebServices/BackgroundService.asmx";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the three references to the collection it is given in a fixed order: scan, BAG,
        /// background.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control5(System.Web.UI.ServiceReferenceCollection @__ctrl) {
            System.Web.UI.ServiceReference @__ctrl6 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl6);
            System.Web.UI.ServiceReference @__ctrl7 = this.@__BuildControl__control7();
            @__ctrl.Add(@__ctrl7);
            System.Web.UI.ServiceReference @__ctrl8 = this.@__BuildControl__control8();
            @__ctrl.Add(@__ctrl8);
        }
        
        /// <summary>
        /// Creates the script manager and stores it in ScriptManager1, applies the theme's
        /// stylesheet skin, sets the ID, and only then fills its Services collection.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::Dorneno.TorraDex.DornenoScriptManager @__BuildControlScriptManager1() {
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl;
#line 1 "CompiledTemplates/ViewFileScanTree.aspx.cs"
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoScriptManager)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoScriptManager))));
            }
            else {
                @__ctrl = new global::Dorneno.TorraDex.DornenoScriptManager();
            }
#line default
#line hidden
            
            #line 52 "CompiledTemplates/ViewFileScanTree.aspx.cs"
            this.ScriptManager1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 52 "CompiledTemplates/ViewFileScanTree.aspx.cs"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 52 "CompiledTemplates/ViewFileScanTree.aspx.cs"
            @__ctrl.ID = "ScriptManager1";
            
            #line default
            #line hidden
            this.@__BuildControl__control5(@__ctrl.Services);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the scan tree view user control and binds it to the page. Unlike the script
        /// manager, it gets no ID and is not stored in a field, so the framework assigns its ID
        /// automatically and no member of this class refers to it after it is added.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private ScanTreeView @__BuildControl__control9() {
            ScanTreeView @__ctrl;
#line 1 "CompiledTemplates/ViewFileScanTree.aspx.cs"
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((ScanTreeView)(((System.IServiceProvider)null).GetService(typeof(ScanTreeView))));
            }
            else {
                @__ctrl = new ScanTreeView();
            }
#line default
#line hidden
            
            #line 64 "CompiledTemplates/ViewFileScanTree.aspx.cs"
            @__ctrl.InitializeAsUserControl(this.Page);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the form, stores it in form1 and adds its children in render order: whitespace,
        /// the script manager, an opening div, the scan tree view, and a literal that closes that
        /// div and adds the message panel.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
#line 1 "CompiledTemplates/ViewFileScanTree.aspx.cs"
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            }
#line default
#line hidden
            
            #line 46 "CompiledTemplates/ViewFileScanTree.aspx.cs"
            this.form1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 46 "CompiledTemplates/ViewFileScanTree.aspx.cs"
            @__ctrl.ID = "form1";
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 48 "CompiledTemplates/ViewFileScanTree.aspx.cs"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            
            #line default
            #line hidden
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl2 = this.@__BuildControlScriptManager1();
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line 62 "CompiledTemplates/ViewFileScanTree.aspx.cs"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  <div>\r\n    "));
            
            #line default
            #line hidden
            ScanTreeView @__ctrl4 = this.@__BuildControl__control9();
            @__parser.AddParsedSubObject(@__ctrl4);
            
            #line 66 "CompiledTemplates/ViewFileScanTree.aspx.cs"
            // The message div starts hidden with display: none, so client script must show it;
            // clicking it calls ReloadScanviewer.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  </div>\r\n  <div id=\"scantree-newscansmessage\" style=\"display: none;\" onclick" +
                        "=\"ReloadScanviewer();\">\r\n  </div>\r\n  \r\n  "));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Applies page-level settings and then attaches the whole tree to the page it is given,
        /// which FrameworkInitialize passes as this instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(viewfilescantree_aspx @__ctrl) {
            
            #line 1 "CompiledTemplates/ViewFileScanTree.aspx.cs"
            // With view state off at page level, the page and its child controls keep no view
            // state across postbacks.
            @__ctrl.EnableViewState = false;
            
            #line default
            #line hidden
            
            #line 1 "CompiledTemplates/ViewFileScanTree.aspx.cs"
            // Event validation is switched off for this page's postbacks, while the view-state MAC
            // check stays on.
            @__ctrl.EnableEventValidation = false;
            
            #line default
            #line hidden
            
            #line 1 "CompiledTemplates/ViewFileScanTree.aspx.cs"
            @__ctrl.EnableViewStateMac = true;
            
            #line default
            #line hidden
            
            #line 1 "CompiledTemplates/ViewFileScanTree.aspx.cs"
            // The theme must be set here, because a page's Theme can only be assigned up to
            // PreInit.
            @__ctrl.Theme = "Dorneno";
            
            #line default
            #line hidden
            // Culture is set up after the page settings and before any child control exists.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 1 "CompiledTemplates/ViewFileScanTree.aspx.cs"
            // Opens the document with an XHTML 1.0 Transitional doctype and the html element.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3" +
                        ".org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html xmlns=\"http://www.w3.org/199" +
                        "9/xhtml\">\r\n"));
            
            #line default
            #line hidden
            
            #line 44 "CompiledTemplates/ViewFileScanTree.aspx.cs"
            // The head is added right after the opening markup, so it renders first inside html.
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControl__control2();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line 68 "CompiledTemplates/ViewFileScanTree.aspx.cs"
            // The body tag calls ScanTreeOnLoad on load and ScanTreeOnResize(false) on resize. Its
            // keydown handler returns ScanTreeOnKeyDown's result, so a false result cancels the
            // key's default action. These functions must be defined in the page's scripts by the
            // time the events fire.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body onload=\"ScanTreeOnLoad()\" onresize=\"ScanTreeOnResize(false)\" onke" +
                        "ydown=\"return ScanTreeOnKeyDown(event)\">\r\n  "));
            
            #line default
            #line hidden
            // The form is added between the body's opening and closing literals, so it renders
            // inside the body.
            System.Web.UI.HtmlControls.HtmlForm @__ctrl10 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl10);
            
            #line 74 "CompiledTemplates/ViewFileScanTree.aspx.cs"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Runs base initialization, builds the tree, and registers the shared dependencies.
        /// Request.ValidateInput comes last, so later reads of form, query string and cookie values
        /// pass through request validation.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(viewfilescantree_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed constant instead of computing a hash at run time.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 1872712806;
        }
        
        /// <summary>
        /// Passes the request to the base page's handler without changes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
#pragma warning restore 1591

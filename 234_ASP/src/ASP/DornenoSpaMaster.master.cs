/*
 * Builds the shell for single-page-style views: the XHTML document, a head with title, meta tag,
 * optional head content and scripts, and a body with one server form wrapping the main content.
 * FrameworkInitialize calls __BuildControlTree, which builds the head and the form. The two
 * placeholder builders take a content page's "HeadContent" and "MainContent" templates from
 * ContentTemplates and instantiate them. Each builder stores its control in a base-class field,
 * and view state is switched off for the master, so nothing beneath it keeps view state between
 * requests.
 */
using System;
using System.Web;
using System.Web.Caching;
using System.Web.Compilation;
using System.Web.Profile;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


namespace ASP {
    /// <summary>
    /// Master page type derived from its base master class, whose fields (litPageTitle,
    /// hdSpaMaster, HeadContent, MainContent, frmTopLevel) the builders assign.
    /// </summary>
    public class decosspamaster_master : global::Dorneno.TorraDex.DornenoSpaMaster {
        
        /// <summary>
        /// Template a content page supplies for the head placeholder, or null. The HeadContent
        /// builder can overwrite it from ContentTemplates.
        /// </summary>
        private global::System.Web.UI.ITemplate @__Template_HeadContent;
        
        /// <summary>
        /// Template for the main placeholder. When it is null, the MainContent builder renders
        /// default whitespace instead.
        /// </summary>
        private global::System.Web.UI.ITemplate @__Template_MainContent;
        
        private static bool @__initialized;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decosspamaster_master() {
            // Set on each instance, before the placeholder names are registered.
            base.AppRelativeVirtualPath = "~/DornenoSpaMaster.master";
            if ((global::ASP.decosspamaster_master.@__initialized == false)) {
                global::ASP.decosspamaster_master.@__initialized = true;
            }
            
            #line 1 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            // The framework checks each content template name a content page supplies against this
            // list and rejects names it does not find, so only the two placeholders below can
            // receive content.
            this.ContentPlaceHolders.Add("headcontent");
            this.ContentPlaceHolders.Add("maincontent");
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Typed access to the request's profile. The cast throws if the configured profile is
        /// another type, and null passes through.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Typed access to the running HttpApplication. The cast fails if it is not a global_asax.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// TemplateInstance.Single means the template is instantiated at most once, which lets
        /// controls inside it be exposed as fields.
        /// </summary>
        [System.Web.UI.TemplateInstanceAttribute(System.Web.UI.TemplateInstance.Single)]
        [System.Web.UI.TemplateContainer(typeof(global::Dorneno.TorraDex.DornenoSpaMaster))]
        public virtual global::System.Web.UI.ITemplate Template_HeadContent {
            get {
                return this.@__Template_HeadContent;
            }
            set {
                this.@__Template_HeadContent = value;
            }
        }
        
        /// <summary>
        /// Same single-instance contract as the head template, for the main content area.
        /// </summary>
        [System.Web.UI.TemplateInstanceAttribute(System.Web.UI.TemplateInstance.Single)]
        [System.Web.UI.TemplateContainer(typeof(global::Dorneno.TorraDex.DornenoSpaMaster))]
        public virtual global::System.Web.UI.ITemplate Template_MainContent {
            get {
                return this.@__Template_MainContent;
            }
            set {
                this.@__Template_MainContent = value;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Literal @__BuildControllitPageTitle() {
            global::System.Web.UI.WebControls.Literal @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Literal)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Literal))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Literal();
            }
            
            #line 10 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            this.litPageTitle = @__ctrl;
            
            #line default
            #line hidden
            
            #line 10 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            @__ctrl.ID = "litPageTitle";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTitle))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            }
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 10 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            
            #line default
            #line hidden
            global::System.Web.UI.WebControls.Literal @__ctrl2;
            
            #line 10 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            @__ctrl2 = this.@__BuildControllitPageTitle();
            
            #line default
            #line hidden
            
            #line 10 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlMeta)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlMeta))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlMeta();
            }
            
            #line 11 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("http-equiv", "Content-Type");
            
            #line default
            #line hidden
            
            #line 11 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            @__ctrl.Content = "text/html; charset=utf-8";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.ContentPlaceHolder @__BuildControlHeadContent() {
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.ContentPlaceHolder)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.ContentPlaceHolder))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.ContentPlaceHolder();
            }
            
            #line 13 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            this.HeadContent = @__ctrl;
            
            #line default
            #line hidden
            
            #line 13 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            @__ctrl.ID = "HeadContent";
            
            #line default
            #line hidden
            // When ContentTemplates exists, the field is replaced by the lookup result even when
            // the key is missing, so a template assigned earlier through Template_HeadContent is
            // lost and the field becomes null.
            if ((this.ContentTemplates != null)) {
                this.@__Template_HeadContent = ((System.Web.UI.ITemplate)(this.ContentTemplates["HeadContent"]));
            }
            if ((this.@__Template_HeadContent != null)) {
                // Builds the content page's controls inside this placeholder, so they render
                // within the head element.
                this.InstantiateInContentPlaceHolder(@__ctrl, this.@__Template_HeadContent);
            }
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlHead @__BuildControlhdSpaMaster() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            
            #line 7 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            this.hdSpaMaster = @__ctrl;
            
            #line default
            #line hidden
            
            #line 7 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            @__ctrl.ID = "hdSpaMaster";
            
            #line default
            #line hidden
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl2;
            
            #line 10 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            @__ctrl2 = this.@__BuildControl__control2();
            
            #line default
            #line hidden
            // Children are added in render order.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 10 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line default
            #line hidden
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl3;
            
            #line 11 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            @__ctrl3 = this.@__BuildControl__control3();
            
            #line default
            #line hidden
            
            #line 11 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            @__parser.AddParsedSubObject(@__ctrl3);
            
            #line default
            #line hidden
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl4;
            
            #line 13 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            @__ctrl4 = this.@__BuildControlHeadContent();
            
            #line default
            #line hidden
            
            #line 13 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            @__parser.AddParsedSubObject(@__ctrl4);
            
            #line default
            #line hidden
            
            #line 16 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            // The bridge function forwards every DornenoEvent call unchanged to SydaFenEvent, so
            // that function must be defined by another script before any event fires.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t<script type=\'text/javascript\' language=\'javascript\' src=\'Dorneno.DornenoW" +
                        "APL.Javascript.jquery-3.7.1.js.axd?v=24.11.632.37598\'></script>\r\n  \r\n   \r\n " +
                        " <script type=\"text/javascript\" language=\"javascript\">\r\n     function DornenoEv" +
                        "ent(oSender, sFromWindowId, sToWindowId, sEventName, oEventData, bIsForeign) {\r" +
                        "\n       SydaFenEvent(oSender, sFromWindowId, sToWindowId, sEventName, oEven" +
                        "tData, bIsForeign);\r\n     }\r\n   </script>\r\n    \r\n"));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.ContentPlaceHolder @__BuildControlMainContent() {
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.ContentPlaceHolder)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.ContentPlaceHolder))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.ContentPlaceHolder();
            }
            
            #line 26 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            this.MainContent = @__ctrl;
            
            #line default
            #line hidden
            
            #line 26 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            @__ctrl.ID = "MainContent";
            
            #line default
            #line hidden
            
            #line 26 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            // View state is off here as well as on the whole master, so controls instantiated into
            // this placeholder save none.
            @__ctrl.EnableViewState = false;
            
            #line default
            #line hidden
            // As with HeadContent, a ContentTemplates collection without the key sets the field to
            // null, which takes the fallback branch below.
            if ((this.ContentTemplates != null)) {
                this.@__Template_MainContent = ((System.Web.UI.ITemplate)(this.ContentTemplates["MainContent"]));
            }
            // Only one branch runs: either the content page's controls or the default whitespace
            // literal, never both.
            if ((this.@__Template_MainContent != null)) {
                this.InstantiateInContentPlaceHolder(@__ctrl, this.@__Template_MainContent);
            }
            else {
                System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
                
                #line 27 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
                
                #line default
                #line hidden
            }
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlfrmTopLevel() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            
            #line 23 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            this.frmTopLevel = @__ctrl;
            
            #line default
            #line hidden
            
            #line 23 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            @__ctrl.ID = "frmTopLevel";
            
            #line default
            #line hidden
            
            #line 23 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "margin: 0px; padding: 0px");
            
            #line default
            #line hidden
            // The form holds a spacontainer div, and the main placeholder is that div's only
            // server control.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 25 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t<div id=\"spacontainer\">\r\n\t\t\t"));
            
            #line default
            #line hidden
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl2;
            
            #line 26 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            @__ctrl2 = this.@__BuildControlMainContent();
            
            #line default
            #line hidden
            
            #line 26 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line default
            #line hidden
            
            #line 28 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t</div>\r\n\t"));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.decosspamaster_master @__ctrl) {
            // Turning view state off on the master stops view state from being saved for it and
            // for every control beneath it, including content-page controls placed in its
            // placeholders.
            @__ctrl.EnableViewState = false;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 1 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            // The DOCTYPE literal must be the first child so it is the first output of the
            // response.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http:" +
                        "//www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html xmlns=\"http://www" +
                        ".w3.org/1999/xhtml\">\r\n"));
            
            #line default
            #line hidden
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl2;
            
            #line 7 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            @__ctrl2 = this.@__BuildControlhdSpaMaster();
            
            #line default
            #line hidden
            
            #line 21 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            // The head is placed right after the html opening tag and before the body literal.
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line default
            #line hidden
            
            #line 22 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            // Opens the body with an empty onunload attribute, then the form follows as the body's
            // only server control.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body onunload=\"\">\r\n\t"));
            
            #line default
            #line hidden
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl3;
            
            #line 23 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            @__ctrl3 = this.@__BuildControlfrmTopLevel();
            
            #line default
            #line hidden
            
            #line 28 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            @__parser.AddParsedSubObject(@__ctrl3);
            
            #line default
            #line hidden
            
            #line 29 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoSpaMaster.master"
            // Closes body and html after the form, completing the document.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}

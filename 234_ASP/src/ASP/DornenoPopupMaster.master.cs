/*
 * Builds the markup and control tree of a popup master page, and exposes three content
 * placeholders that content pages fill. FrameworkInitialize calls __BuildControlTree, which adds
 * the page in order: doctype and html opening text, the head from __BuildControlhdPopupMaster, the
 * body opening, the form from __BuildControlfrmTopLevel, then the closing tags. Each placeholder
 * builder reads its template from ContentTemplates by ID, keeps it in a backing field and
 * instantiates it inside the placeholder. Several built controls are stored in members inherited
 * from the base class (litPageTitle, hdPopupMaster, HeadContent, TopContent, MainContent,
 * frmTopLevel), so base-class code can reach them after the tree exists.
 */
namespace ASP {
    using System;
    using System.Diagnostics;
    using System.Resources;
    using System.Web;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    /// <summary>
    /// Master page whose constructor declares its placeholders and whose FrameworkInitialize builds
    /// all markup; when ContentTemplates is null at build time, each placeholder falls back to
    /// whatever its Template_ property already holds.
    /// </summary>
    public class decospopupmaster_master : Dorneno.TorraDex.DornenoPopupMaster {
        
        /// <summary>
        /// Template for the HeadContent placeholder, read from ContentTemplates["HeadContent"]
        /// during tree building or assigned through Template_HeadContent beforehand.
        /// </summary>
        private System.Web.UI.ITemplate __Template_HeadContent;
        
        /// <summary>
        /// Template for the TopContent placeholder, filled the same way from
        /// ContentTemplates["TopContent"].
        /// </summary>
        private System.Web.UI.ITemplate __Template_TopContent;
        
        /// <summary>
        /// Template for the MainContent placeholder, filled the same way from
        /// ContentTemplates["MainContent"].
        /// </summary>
        private System.Web.UI.ITemplate __Template_MainContent;
        
        private static bool __initialized;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decospopupmaster_master() {
            // The virtual path ties this instance to the master file it represents.
            this.AppRelativeVirtualPath = "~/DornenoPopupMaster.master";
            if ((global::ASP.decospopupmaster_master.__initialized == false)) {
                global::ASP.decospopupmaster_master.__initialized = true;
            }
            // Registers the placeholder names, in lower case, that content pages may target; each
            // matches one ContentPlaceHolder ID built below.
            this.ContentPlaceHolders.Add("headcontent");
            this.ContentPlaceHolders.Add("topcontent");
            this.ContentPlaceHolders.Add("maincontent");
        }
        
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                // The cast throws InvalidCastException if the configured profile object is not a
                // DefaultProfile.
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected global::ASP.global_asax ApplicationInstance {
            get {
                // The cast throws InvalidCastException if the running application object is not
                // global_asax.
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Single instance means the template's controls are created once, so they can be reached
        /// as members rather than per repeated item.
        /// </summary>
        [System.Web.UI.TemplateInstanceAttribute(System.Web.UI.TemplateInstance.Single)]
        [System.Web.UI.TemplateContainerAttribute(typeof(Dorneno.TorraDex.DornenoPopupMaster))]
        public virtual global::System.Web.UI.ITemplate Template_HeadContent {
            get {
                return this.__Template_HeadContent;
            }
            set {
                this.__Template_HeadContent = value;
            }
        }
        
        [System.Web.UI.TemplateInstanceAttribute(System.Web.UI.TemplateInstance.Single)]
        [System.Web.UI.TemplateContainerAttribute(typeof(Dorneno.TorraDex.DornenoPopupMaster))]
        public virtual global::System.Web.UI.ITemplate Template_TopContent {
            get {
                return this.__Template_TopContent;
            }
            set {
                this.__Template_TopContent = value;
            }
        }
        
        [System.Web.UI.TemplateInstanceAttribute(System.Web.UI.TemplateInstance.Single)]
        [System.Web.UI.TemplateContainerAttribute(typeof(Dorneno.TorraDex.DornenoPopupMaster))]
        public virtual global::System.Web.UI.ITemplate Template_MainContent {
            get {
                return this.__Template_MainContent;
            }
            set {
                this.__Template_MainContent = value;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Literal __BuildControllitPageTitle() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Literal @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Literal)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Literal))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Literal();
            }
            this.litPageTitle = @__ctrl;
            @__ctrl.ID = "litPageTitle";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control2() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTitle))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            }
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            global::System.Web.UI.WebControls.Literal @__ctrl1 = this.__BuildControllitPageTitle();
            __parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlMeta __BuildControl__control3() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlMeta)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlMeta))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlMeta();
            }
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("http-equiv", "Content-Type");
            @__ctrl.Content = "text/html; charset=utf-8";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.ContentPlaceHolder __BuildControlHeadContent() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.ContentPlaceHolder)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.ContentPlaceHolder))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.ContentPlaceHolder();
            }
            this.HeadContent = @__ctrl;
            @__ctrl.ID = "HeadContent";
            // ContentTemplates is null when no content page supplied templates; the backing field
            // then keeps any value set earlier through the property.
            if ((this.ContentTemplates != null)) {
                this.__Template_HeadContent = ((System.Web.UI.ITemplate)(this.ContentTemplates["HeadContent"]));
            }
            // With no template the placeholder stays empty, unlike TopContent and MainContent,
            // which receive a whitespace literal.
            if ((this.__Template_HeadContent != null)) {
                this.InstantiateInContentPlaceHolder(@__ctrl, this.__Template_HeadContent);
            }
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlHead __BuildControlhdPopupMaster() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            // Stored so base-class code can reach the head, for example to add header controls.
            this.hdPopupMaster = @__ctrl;
            @__ctrl.ID = "hdPopupMaster";
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.__BuildControl__control2();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl2 = this.__BuildControl__control3();
            __parser.AddParsedSubObject(@__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  <!-- Tom DDWE/6805, Max web/6908 -->\r\n  "));
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl3 = this.__BuildControlHeadContent();
            __parser.AddParsedSubObject(@__ctrl3);
            // This literal is added after the placeholder, so the content page's head markup
            // renders before this script tag.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<!-- RK 20100601 --->\r\n  <script type=\'text/javascript\' language=\'javascript\' src=\'Dorneno.TorraDex.Javascript.jquery-3.7.1.js.axd?v=24.11.632.37598\'></script> \r\n"));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.ContentPlaceHolder __BuildControlTopContent() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.ContentPlaceHolder)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.ContentPlaceHolder))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.ContentPlaceHolder();
            }
            this.TopContent = @__ctrl;
            @__ctrl.ID = "TopContent";
            // Turns off view state for this placeholder and everything instantiated inside it.
            @__ctrl.EnableViewState = false;
            if ((this.ContentTemplates != null)) {
                this.__Template_TopContent = ((System.Web.UI.ITemplate)(this.ContentTemplates["TopContent"]));
            }
            if ((this.__Template_TopContent != null)) {
                this.InstantiateInContentPlaceHolder(@__ctrl, this.__Template_TopContent);
            }
            else {
                // Without a template the placeholder gets only a whitespace literal, so its
                // surrounding divs still render.
                System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
                __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            }
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.ContentPlaceHolder __BuildControlMainContent() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.ContentPlaceHolder)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.ContentPlaceHolder))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.ContentPlaceHolder();
            }
            this.MainContent = @__ctrl;
            @__ctrl.ID = "MainContent";
            @__ctrl.EnableViewState = false;
            if ((this.ContentTemplates != null)) {
                this.__Template_MainContent = ((System.Web.UI.ITemplate)(this.ContentTemplates["MainContent"]));
            }
            if ((this.__Template_MainContent != null)) {
                this.InstantiateInContentPlaceHolder(@__ctrl, this.__Template_MainContent);
            }
            else {
                System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
                __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            }
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm __BuildControlfrmTopLevel() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            this.frmTopLevel = @__ctrl;
            @__ctrl.ID = "frmTopLevel";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "margin: 0px; padding: 0px");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Opening markup up to the topcontent div; the placeholder added next renders inside
            // it.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <div id=\"container\" style=\"width: 100%; height: 100%; background: none; background-color: white;\">\r\n      <div id=\"main\">\r\n         \r\n        <div id=\"divNoScroll\">\r\n          <div id=\"topcontent\">\r\n            "));
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl1 = this.__BuildControlTopContent();
            __parser.AddParsedSubObject(@__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </div>\r\n        </div>\r\n         \r\n        <div id=\"divIScroll\"> \r\n          <div id=\"maincontent\">\r\n            "));
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl2 = this.__BuildControlMainContent();
            __parser.AddParsedSubObject(@__ctrl2);
            // Closes the maincontent, divIScroll, main and container divs in reverse order of
            // opening.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </div>\r\n        </div> \r\n      </div>\r\n    </div>\r\n  "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.decospopupmaster_master __ctrl) {
            __ctrl.EnableViewState = false;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The html element has overflow-y hidden, so the page itself does not scroll
            // vertically.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\" style=\"overflow-y: hidden;\"> \r\n"));
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.__BuildControlhdPopupMaster();
            __parser.AddParsedSubObject(@__ctrl1);
            // The body markup calls the script functions BlockTouchMove on touchmove and
            // OnLoadPopup on load, neither of which is defined in this class.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<!-- Max web/6892: webkit browser needs onunload attribute to be present to prevent caching, see \r\n     http://stackoverflow.com/questions/3602887/why-doesnt-safari-honor-my-cache-control-directive -->\r\n\r\n<body ontouchmove=\'BlockTouchMove(event);\' onload=\"OnLoadPopup()\" onunload=\"\">\r\n  "));
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.__BuildControlfrmTopLevel();
            __parser.AddParsedSubObject(@__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}

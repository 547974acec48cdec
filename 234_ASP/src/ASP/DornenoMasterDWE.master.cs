/*
 * Builds a master page with a head that holds a title literal, a charset meta tag, stylesheet
 * links and a block of client script, and a body whose form holds a header with a home image, a
 * margin panel and one content placeholder. The constructor registers the placeholder name, and
 * FrameworkInitialize then calls __BuildControlTree, which builds the head and the form through
 * the __BuildControl methods. A content page fills the page through the "MainContent" template,
 * which __BuildControlMainContent instantiates into the placeholder. If that template is absent,
 * the placeholder renders only whitespace.
 */
namespace ASP {
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.SessionState;
    
    /// <summary>
    /// The base type declares litPageTitle, MainContent and frmTopLevel, which this class assigns.
    /// imgHome and pnlSingleMargin are declared here.
    /// </summary>
    public class decosmasterdwe_master : global::Dorneno.TorraDex.DornenoMaster {
        
        /// <summary>
        /// Holds the home logo image once the form has been built, so code on the master can change
        /// it after initialisation.
        /// </summary>
        protected global::System.Web.UI.WebControls.Image imgHome;
        
        /// <summary>
        /// Holds the empty margin panel, which renders as a div with the class "singlemargin".
        /// </summary>
        protected global::System.Web.UI.WebControls.Panel pnlSingleMargin;
        
        /// <summary>
        /// Holds the template that fills the MainContent placeholder. It is set either through the
        /// Template_MainContent property or from ContentTemplates while the placeholder is built.
        /// </summary>
        private System.Web.UI.ITemplate __Template_MainContent;
        
        private static bool __initialized;
        
        /// <summary>
        /// Sets the master's virtual path and registers its one content placeholder name before any
        /// child control exists.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public decosmasterdwe_master() {
            this.AppRelativeVirtualPath = "~/DornenoMasterDWE.master";
            if ((global::ASP.decosmasterdwe_master.__initialized == false)) {
                global::ASP.decosmasterdwe_master.__initialized = true;
            }
            // The name entered here, "maincontent", is the list of placeholders that content pages
            // may target. A Content control whose placeholder ID does not match a name in this
            // list causes an error when the page is built.
            this.ContentPlaceHolders.Add("maincontent");
        }
        
        /// <summary>
        /// Casts the request's profile to DefaultProfile and throws if the configured profile is of
        /// another type.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Casts the running application object to global_asax and throws if it is not that type.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// Exposes the MainContent template. Its attributes declare the master type as the
        /// template's container and state that the template is instantiated once, so its controls
        /// can be reached directly.
        /// </summary>
        [global::System.Web.UI.TemplateContainer(typeof(global::Dorneno.TorraDex.DornenoMaster))]
        [global::System.Web.UI.TemplateInstanceAttribute(global::System.Web.UI.TemplateInstance.Single)]
        public virtual System.Web.UI.ITemplate Template_MainContent {
            get {
                return this.__Template_MainContent;
            }
            set {
                this.__Template_MainContent = value;
            }
        }
        
        /// <summary>
        /// Creates the empty literal that will hold the page title, stored in litPageTitle so page
        /// code can set the title text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Literal __BuildControllitPageTitle() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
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
        
        /// <summary>
        /// Builds the &lt;title&gt; element with litPageTitle as its only child, so the document
        /// title is whatever text that literal holds when the page renders.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control3() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTitle))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            }
            global::System.Web.UI.WebControls.Literal @__ctrl1;
            @__ctrl1 = this.__BuildControllitPageTitle();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a meta tag with http-equiv "Content-Type" and the content "text/html;
        /// charset=utf-8", which tells the browser to read the page as UTF-8.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlMeta __BuildControl__control4() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlMeta)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlMeta))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlMeta();
            }
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("http-equiv", "Content-Type");
            @__ctrl.Content = "text/html; charset=utf-8";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the stylesheet link for columnal.css in the theme folder, the file that supplies
        /// the col_ and row classes used in the markup.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlLink __BuildControl__control5() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlLink)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlLink))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            }
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            @__ctrl.Href = "App_Themes/Dorneno/columnal.css";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a second stylesheet link, for the theme's fonts.css. The query string on its Href
        /// is part of the URL, so changing that string makes browsers fetch the file again instead
        /// of using a cached copy.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlLink __BuildControl__control6() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlLink)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlLink))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            }
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            @__ctrl.Href = "App_Themes/Dorneno/fonts.css?v=24.11.632.37598";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlLink __BuildControl__control7() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlLink)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlLink))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            }
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            @__ctrl.Href = "PageLayout.css";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the server-side &lt;head&gt; from these parts in order: title, meta, the two
        /// stylesheet links, and a literal holding the script block that the body's onload handler
        /// needs.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlHead __BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl1;
            @__ctrl1 = this.__BuildControl__control3();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl2;
            @__ctrl2 = this.__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl2);
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl3;
            @__ctrl3 = this.__BuildControl__control5();
            @__parser.AddParsedSubObject(@__ctrl3);
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl4;
            @__ctrl4 = this.__BuildControl__control6();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" \r\n  <!-- "));
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl5;
            @__ctrl5 = this.__BuildControl__control7();
            @__parser.AddParsedSubObject(@__ctrl5);
            // The script treats a browser as IE when the lowercased user agent contains "msie", or
            // contains both "; trident" and "; rv:". For example, an agent string such as "...
            // trident/7.0; rv:11.0" counts as IE even without "msie". In that case, and only when
            // DOMParser exists, it sets window.XMLDOM to parse markup as text/xml.
            // OnLoadMasterPage calls SetClientTimeOffset only if it is defined. It calls
            // TabletScaleMasterPage only if TabletMode is defined and returns true.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" --> <!-- TR 6805 -->\r\n  <!-- >> DDWE/5129 - Quinn -->\r\n  <script type=\"text/javascript\" language=\"javascript\" >\r\n    //> Robin web/6019: redefine XMLDOM for Internet Explorer 9\r\n    //> Robin web/7144\r\n    function IsIEBrowser() {\r\n      var agt = navigator.userAgent.toLowerCase();\r\n      return (agt.indexOf(\"msie\") >= 0) || ((agt.indexOf(\"; trident\") >= 0) && (agt.indexOf(\"; rv:\") >= 0)); // Robin web/7144\r\n    }\r\n    if ((typeof window.DOMParser != \'undefined\') && IsIEBrowser()) { //< Robin web/7144\r\n      window.XMLDOM = function (markup) {\r\n        var domParser = new DOMParser();\r\n        return domParser.parseFromString(markup, \'text/xml\');\r\n      }\r\n    }\r\n    //< Robin web/6019\r\n\r\n    // >> DDWE/6465-Morgan\r\n    //> Robin web/6781: moved SetClientTimeOffset() to Dorneno.TorraDex.Common.js\r\n    function OnLoadMasterPage() {\r\n      if (typeof SetClientTimeOffset != \'undefined\')\r\n        SetClientTimeOffset();\r\n        //< Robin web/6781\r\n      if ((typeof TabletMode != \'undefined\') && TabletMode()) { //DDWE/6465[issue-51]-Casey\r\n        TabletScaleMasterPage(); // Robin tablet issue 157: moved code [web/6465]\r\n      }\r\n    }\r\n    // << DDWE/6465-Morgan\r\n  </script>\r\n  <!-- << DDWE/5129 - Quinn -->\r\n"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the home logo image with the class "homeimage" and stores it in imgHome.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Image __BuildControlimgHome() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Image @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Image)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Image))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Image();
            }
            this.imgHome = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(Page);
            @__ctrl.ID = "imgHome";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("src", "images/d5_logo.png");
            @__ctrl.CssClass = "homeimage";
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the margin panel with the class "singlemargin". Its only child is a whitespace
        /// literal, so it renders as an empty div unless other code adds controls to it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Panel __BuildControlpnlSingleMargin() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Panel @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Panel))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Panel();
            }
            this.pnlSingleMargin = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(Page);
            @__ctrl.ID = "pnlSingleMargin";
            @__ctrl.CssClass = "singlemargin";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the MainContent placeholder and fills it either from the content page's template
        /// or with default whitespace.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.ContentPlaceHolder __BuildControlMainContent() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.ContentPlaceHolder)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.ContentPlaceHolder))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.ContentPlaceHolder();
            }
            this.MainContent = @__ctrl;
            @__ctrl.ID = "MainContent";
            @__ctrl.EnableViewState = true;
            // When ContentTemplates exists, the field is replaced by the entry keyed
            // "MainContent", even if that entry is null. When ContentTemplates is null, a template
            // assigned earlier through Template_MainContent stays in place and is used.
            if ((this.ContentTemplates != null)) {
                this.__Template_MainContent = ((System.Web.UI.ITemplate)(this.ContentTemplates["MainContent"]));
            }
            // InstantiateInContentPlaceHolder creates the template's controls inside the
            // placeholder. Example: a content page that supplies MainContent gets its controls
            // here; a page that supplies none falls into the else branch.
            if ((this.__Template_MainContent != null)) {
                this.InstantiateInContentPlaceHolder(@__ctrl, this.__Template_MainContent);
            }
            else {
                // The default content is a single whitespace literal, so a page without a
                // MainContent template renders an empty placeholder.
                global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
                @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n          "));
            }
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the top-level server form. In order, it holds the container divs, the header row
        /// with the home image, the margin panel, the maincontent row with the placeholder, and a
        /// hidden iframe.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlForm __BuildControlfrmTopLevel() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            this.frmTopLevel = @__ctrl;
            @__ctrl.ID = "frmTopLevel";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "margin: 0px; padding: 0px");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n     <div id=\"container\" class=\"container\">\r\n        <div id=\"main\">\r\n          <div id=\"headercontent\" class=\"row menu\">\r\n            \r\n            <div class=\"clearleft col_2\" style=\"background-color: #2d3d53;\">\r\n              <ul class=\" menu-bar\">\r\n                <li class=\"menu-homeicon\">\r\n                  "));
            global::System.Web.UI.WebControls.Image @__ctrl1;
            @__ctrl1 = this.__BuildControlimgHome();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                </li>\r\n              </ul>\r\n            </div>\r\n            <div class=\"omega col_10\">\r\n            </div>\r\n          </div>\r\n        \r\n        "));
            global::System.Web.UI.WebControls.Panel @__ctrl2;
            @__ctrl2 = this.__BuildControlpnlSingleMargin();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        \r\n        <div id=\"maincontent\" class=\"row\">\r\n          "));
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl3;
            @__ctrl3 = this.__BuildControlMainContent();
            @__parser.AddParsedSubObject(@__ctrl3);
            // The iframe "ddcframe" starts on blank.html with zero size and visibility hidden. It
            // is part of the form's markup, so client script can address it by its ID.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        </div>\r\n      </div>\r\n    </div>\r\n    <iframe id=\"ddcframe\" src=\'blank.html\' style=\"visibility:hidden; width: 0px; height: 0px\" > </iframe>     \r\n  "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the full document to the master: the XHTML doctype and the &lt;html&gt; tag, the
        /// head, the &lt;body&gt; tag with its onload and onunload attributes, the form, and then
        /// the closing tags.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::ASP.decosmasterdwe_master __ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
            @__ctrl1 = this.__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
            // The body's onload calls OnLoadMasterPage, which the script in the head defines. If
            // that script is removed, the load handler fails. The empty onunload attribute is kept
            // on the body on purpose.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<!-- Robin web/6892: webkit browser needs onunload attribute to be present to prevent caching, see \r\n     http://stackoverflow.com/questions/3602887/why-doesnt-safari-honor-my-cache-control-directive -->\r\n<body class=\"page\" onload=\"OnLoadMasterPage()\" onunload=\"\"> <!-- Jordan DDWE-5390, Taylor web/5301, Robin web/6411 --> <!-- DDWE/6464[issue-56]-Casey : Removed touch handler -->\r\n  "));
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl2;
            @__ctrl2 = this.__BuildControlfrmTopLevel();
            @__parser.AddParsedSubObject(@__ctrl2);
            // These closing tags end the body and html elements that the earlier literals opened,
            // so the rendered document stays well formed.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        /// <summary>
        /// Lets the base master initialise, then builds the control tree, so every field is set
        /// before Init runs on the page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // The base call must run before the tree is built, so the base type is ready before
            // this class adds the head and the form.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}

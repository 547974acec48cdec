/*
 * Builds the control tree of a master page for a login screen and silences missing-XML-comment
 * warnings for its public members. The output is a full XHTML document. Its head holds the title,
 * a content-type meta tag, a stylesheet link and a 'head' placeholder. Its body holds a single
 * server form that lays out a header row, a quote label, the 'LoginContent' placeholder and a
 * linked logo, followed by a static footer. The constructor registers the placeholder names, and
 * FrameworkInitialize then runs __BuildControlTree, which calls the builders top-down and adds
 * controls and markup literals in render order. Each placeholder builder looks up the content
 * page's template for its name and instantiates it, falling back to whitespace when none is
 * supplied; controls with server IDs are stored on inherited fields so code-behind can set text
 * such as the page title and quote.
 */
#pragma warning disable 1591

namespace ASP {
    
    /// <summary>
    ///loginmaster_master 的类
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("App_Pages_Dorneno_LoginMaster_master", "0.0.0.0")]
    [global::System.Web.UI.ControlBuilderAttribute(typeof(global::System.Web.UI.MasterPageControlBuilder))]
    public class loginmaster_master : global::Dorneno.TorraDex.LoginMaster {
        
        /// <summary>
        /// Holds the template for the 'head' placeholder; it is filled from ContentTemplates while
        /// the head is built, or set through Template_head.
        /// </summary>
        private global::System.Web.UI.ITemplate @__Template_head;
        
        /// <summary>
        /// Plays the same role for the 'LoginContent' placeholder.
        /// </summary>
        private global::System.Web.UI.ITemplate @__Template_LoginContent;
        
        /// <summary>
        /// Shared by all instances in the application domain; the first construction sets it, and
        /// it stays true afterwards.
        /// </summary>
        private static bool @__initialized;
        
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public loginmaster_master() {
            // This is the virtual path the master page reports as its source, used as the base
            // when the framework resolves '~' and relative paths for it.
            this.AppRelativeVirtualPath = @"~/LoginMaster.Master";
            if ((global::ASP.loginmaster_master.@__initialized == false)) {
                global::ASP.loginmaster_master.@__initialized = true;
            }
            // Registers the placeholder names that content pages may target; doing it in the
            // constructor makes the list complete before any content page's Content controls are
            // matched against it.
            this.ContentPlaceHolders.Add("head");
            this.ContentPlaceHolders.Add("logincontent");
        }
        
        /// <summary>
        ///目前 HTTP 要求的 Profile 物件。
        ///</summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                // Casts the current request's profile to DefaultProfile; it depends on Context, so
                // it is only meaningful during a request.
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        ///ASP.global_asax 的 ApplicationInstance
        ///</summary>
        /// <remarks>
        ///此属性提供从内联程式码要求的 <see
        ///cref="T:ASP.global_asax" /> 的强型别版本 (位于
        ///<c>App_global.asax.cs</c>或<c>App_global.asax.vb</c>
        /// 中), 可用于两个程式码分离网页中的<c>Global</c>
        /// 型别或内联程式码区块中的<c>ASP.global_asax</c>型别。
        ///此只是方便性属性，提供与
        /// <see cref="P:System.Web.UI.TemplateControl.ApplicationInstance" />
        /// 相同物件，但存取属性的型別更明解。
        ///</remarks>
        /// <seealso cref="T:System.Web.UI.TemplateControl.ApplicationInstance" />
        /// <seealso cref="T:ASP.global_asax" />
        protected global::ASP.global_asax ApplicationInstance {
            get {
                // The cast throws InvalidCastException if the running application object is not a
                // global_asax.
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        ///head 的样板
        ///</summary>
        [global::System.Web.UI.TemplateContainerAttribute(typeof(global::Dorneno.TorraDex.LoginMaster))]
        [global::System.Web.UI.TemplateInstanceAttribute(global::System.Web.UI.TemplateInstance.Single)]
        public virtual global::System.Web.UI.ITemplate Template_head {
            // TemplateInstance.Single marks this template as instantiated once, so controls
            // declared inside it can be accessed directly rather than through a per-item
            // container.
            get {
                return this.@__Template_head;
            }
            set {
                // The placeholder builder reads the field only while the tree is built, so
                // assigning it after FrameworkInitialize does not change the already created
                // placeholder.
                this.@__Template_head = value;
            }
        }
        
        /// <summary>
        ///LoginContent 的样板
        ///</summary>
        [global::System.Web.UI.TemplateContainerAttribute(typeof(global::Dorneno.TorraDex.LoginMaster))]
        [global::System.Web.UI.TemplateInstanceAttribute(global::System.Web.UI.TemplateInstance.Single)]
        public virtual global::System.Web.UI.ITemplate Template_LoginContent {
            get {
                return this.@__Template_LoginContent;
            }
            set {
                this.@__Template_LoginContent = value;
            }
        }
        
        #region Web Form Designer generated code
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Literal @__BuildControllitPageTitle() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Literal @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Literal)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Literal))));
            }
            else {
                // serviceProvider is null here, so the Literal is constructed directly; the same
                // pattern recurs in the other builders.
                @__ctrl = new global::System.Web.UI.WebControls.Literal();
            }
            // Assigned to the inherited field so code-behind can set the page title text; a
            // Literal renders only its text, so that text lands directly inside the title element.
            this.litPageTitle = @__ctrl;
            @__ctrl.ID = "litPageTitle";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control2() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTitle))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            }
            System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Whitespace is added first and then the literal, so the title element's content is a
            // newline and indentation followed by the literal's text.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            global::System.Web.UI.WebControls.Literal @__ctrl1 = this.@__BuildControllitPageTitle();
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control3() {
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
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control4() {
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
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.ContentPlaceHolder @__BuildControlhead() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.ContentPlaceHolder)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.ContentPlaceHolder))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.ContentPlaceHolder();
            }
            // The field assignment makes the placeholder reachable from code-behind under the name
            // head.
            this.head = @__ctrl;
            @__ctrl.ID = "head";
            if ((this.ContentTemplates != null)) {
                // When ContentTemplates exists, this lookup replaces whatever __Template_head
                // held, so a template assigned earlier through Template_head is kept only when
                // ContentTemplates is null.
                this.@__Template_head = ((global::System.Web.UI.ITemplate)(this.ContentTemplates["head"]));
            }
            // A found template is instantiated inside the placeholder and becomes its content;
            // with no template, the placeholder only gets the whitespace literal below.
            if ((this.@__Template_head != null)) {
                this.InstantiateInContentPlaceHolder(@__ctrl, this.@__Template_head);
            }
            else {
                System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
                @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));
            }
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlHead @__BuildControlHead1() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            // The head element is a server control, which lets Page.Header and Page.Title work for
            // content pages that use this master.
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            this.Head1 = @__ctrl;
            @__ctrl.ID = "Head1";
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.@__BuildControl__control2();
            System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Children are added in the order title, meta, stylesheet link, placeholder, which is
            // also the order they render inside head.
            @__parser.AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl2 = this.@__BuildControl__control3();
            @__parser.AddParsedSubObject(@__ctrl2);
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl3 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl3);
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl4 = this.@__BuildControlhead();
            @__parser.AddParsedSubObject(@__ctrl4);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlloginheaderdiv() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            // Header row div, stored on an inherited field; its only content is a non-breaking
            // space, which gives the otherwise empty row a line of height.
            this.loginheaderdiv = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "row loginheader");
            @__ctrl.ID = "loginheaderdiv";
            System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("&nbsp;"));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblQuote() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblQuote = @__ctrl;
            // Skin values are applied first, so the CssClass set below overrides any skin setting.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblQuote";
            @__ctrl.Text = "";
            @__ctrl.CssClass = "loginintro";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.ContentPlaceHolder @__BuildControlLoginContent() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.ContentPlaceHolder)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.ContentPlaceHolder))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.ContentPlaceHolder();
            }
            this.LoginContent = @__ctrl;
            @__ctrl.ID = "LoginContent";
            if ((this.ContentTemplates != null)) {
                // Same rule as for 'head': when ContentTemplates exists, this lookup replaces the
                // value held in __Template_LoginContent before it is used.
                this.@__Template_LoginContent = ((global::System.Web.UI.ITemplate)(this.ContentTemplates["LoginContent"]));
            }
            // The content page's login controls are instantiated here; without a template the
            // placeholder renders only whitespace.
            if ((this.@__Template_LoginContent != null)) {
                this.InstantiateInContentPlaceHolder(@__ctrl, this.@__Template_LoginContent);
            }
            else {
                System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
                @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n          "));
            }
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Image @__BuildControlimgDorneno() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Image @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Image)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Image))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Image();
            }
            this.imgDorneno = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "imgDorneno";
            // The '~' prefix makes the Image resolve the path from the application root, so the
            // logo loads correctly from pages in any folder.
            @__ctrl.ImageUrl = "~/images/logo_dorneno@2x.png";
            // AlternateText and ToolTip render as the img alt and title attributes.
            @__ctrl.AlternateText = "Dorneno Information Solutions";
            @__ctrl.ToolTip = "Dorneno Information Solutions";
            @__ctrl.CssClass = "logodecos";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllogincontainer() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            // Main container div holding every visible part of the login form; it is stored on an
            // inherited field.
            this.logincontainer = @__ctrl;
            @__ctrl.ID = "logincontainer";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "container");
            System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The literal includes an HTML comment, which is sent to the browser as part of the
            // markup.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" <!--//JoinNow/6990-Marlies-->\r\n      "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.@__BuildControlloginheaderdiv();
            @__parser.AddParsedSubObject(@__ctrl1);
            // Static markup for the main row: an empty spacer column, a column holding the quote
            // label, then a column that receives the login placeholder; the div ids here are plain
            // HTML and cannot be reached from server code.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" <!--//JoinNow/6990-Marlies-->\r\n      <div class=\"row\">\r\n        <div class=\"col_1\">&nbsp;</div>\r\n        <div class=\"col_5\" id=\"divQuote\">\r\n          "));
            global::System.Web.UI.WebControls.Label @__ctrl2 = this.@__BuildControllblQuote();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        </div>\r\n        <div class=\"col_5 logincontrol\">\r\n          "));
            // The LoginContent placeholder sits inside form1, so server controls supplied by the
            // content page post back through this form.
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl3 = this.@__BuildControlLoginContent();
            @__parser.AddParsedSubObject(@__ctrl3);
            // Closes the login row, adds a spacer row, and opens a row whose right column wraps
            // the logo image in a link that opens in a new browser window.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        </div>\r\n        <div class=\"col_1 omega\">&nbsp;</div>\r\n      </div>\r\n      <div class=\"row singlemargin\">\r\n        &nbsp;\r\n      </div>\r\n      <div class=\"row\">\r\n        <div class=\"col_1\">&nbsp;</div>\r\n        <div class=\"col_5\" id=\"divBelowQuote\">&nbsp;</div>\r\n\r\n        <div class=\"col_5 loginpowered\">\r\n          <div class=\"loginpoweredpanel\">\r\n            <a href=\"http://www.vendor.example\" target=\"_blank\" style=\"text-decoration: none;\">\r\n              "));
            global::System.Web.UI.WebControls.Image @__ctrl4 = this.@__BuildControlimgDorneno();
            @__parser.AddParsedSubObject(@__ctrl4);
            // Closes the link, the logo column and the row; the image must be added between these
            // two literals to keep the anchor markup well formed.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            </a></div>\r\n        </div>\r\n        <div class=\"col_1 omega\">&nbsp;</div>\r\n\r\n      </div>\r\n    "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            // This is the page's single server form; the field assignment gives code-behind access
            // to it.
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onsubmit", "HideIPadKeyboard();");
            System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" <!--DWE/9128 - Joost-->\r\n    "));
            // The container is the form's only server child; the literals around it carry
            // whitespace and an HTML comment.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.@__BuildControllogincontainer();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.loginmaster_master @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The tree starts with a literal carrying the XHTML 1.0 Transitional doctype and the
            // opening html element, so nothing may be added to the tree before it.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/x" +
                        "html1/DTD/xhtml1-transitional.dtd\">\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControlHead1();
            @__parser.AddParsedSubObject(@__ctrl1);
            // Opens the body with a client script call on load; the literal also carries an HTML
            // comment that reaches the browser.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<body id=\"bodyloginform\" class=\"loginform\" onload=\"ResizeLoginForm()\"> <!--//JoinNow" +
                        "/6990-Marlies-->\r\n  "));
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            // Static footer after the form and outside any server control, followed by the closing
            // body and html tags.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n   <footer>\r\n    <p class=\"powered-by\">\r\n      <span>Powered&nbsp;by</span>\r\n      <im" +
                        "g alt=\"Dorneno\" src=\"images/dorneno.svg\" class=\"dorneno-logo\" />\r\n    </p>\r\n  </footer>\r\n</body>\r\n</html>\r\n"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // Base initialization runs first and the tree is built afterwards, so placeholders and
            // inherited fields are populated before later lifecycle stages use them.
            this.@__BuildControlTree(this);
        }
        #endregion
    }
}

#pragma warning restore 1591

/*
 * Builds the control tree of a master page that renders an XHTML document: a head with title,
 * meta, stylesheet links and an inline script, and a body holding one server form with a header
 * bar and a single content placeholder. FrameworkInitialize calls __BuildControlTree, which calls
 * builder methods nested the same way as the markup. Each builder creates its control, sets ID and
 * attributes, stores named controls in fields, and adds children through
 * IParserAccessor.AddParsedSubObject. Static markup between controls is added as LiteralControl
 * text, so the order of those calls is the order of the rendered HTML. A content page fills the
 * MainContent placeholder through a template taken from ContentTemplates.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using CKEditor.NET;
    using Dorneno.EvdaBex;
    using Dorneno.SydaFen;
    using Dorneno.TorraDex;
    using static Dorneno.TorraDex.Common;
    using Dorneno.TorraDex.EditFormControls;
    
    
    /// <summary>
    /// Master page whose whole layout is built in code. Named child controls are reachable through
    /// fields such as litPageTitle, dbb, litAppTitle, pnlLoginData and MainContent once
    /// FrameworkInitialize has run.
    /// </summary>
    public class decosmaster_master : Dorneno.TorraDex.DornenoMaster {
        
        /// <summary>
        /// Template a content page supplies for the MainContent placeholder. It is filled from
        /// ContentTemplates while the placeholder is built, and it stays null when the content page
        /// gives nothing for that placeholder.
        /// </summary>
        private System.Web.UI.ITemplate __Template_MainContent;
        
        private static bool __initialized;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public decosmaster_master() {
            // The app-relative path is what relative URLs in this control are resolved against, so
            // the literal stylesheet and image paths below resolve from the application root.
            this.AppRelativeVirtualPath = "~/DornenoMaster.master";
            if ((__initialized == false)) {
                __initialized = true;
            }
            // Registers the placeholder name so content pages can attach content to it; it must
            // name the placeholder that __BuildControlMainContent creates.
            this.ContentPlaceHolders.Add("maincontent");
        }
        
        /// <summary>
        /// Typed view of the request's profile; the cast throws InvalidCastException if
        /// Context.Profile is of another type.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Typed view of the running application object; as with Profile, the cast fails if the
        /// application instance is not a global_asax.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// TemplateInstance.Single makes the content template instantiate only once, so controls
        /// declared inside it can be reached as members rather than looked up per instance.
        /// </summary>
        [System.Web.UI.TemplateContainer(typeof(Dorneno.TorraDex.DornenoMaster))]
        [System.Web.UI.TemplateInstance(System.Web.UI.TemplateInstance.Single)]
        public virtual System.Web.UI.ITemplate Template_MainContent {
            get {
                return this.__Template_MainContent;
            }
            set {
                this.__Template_MainContent = value;
            }
        }
        
        /// <summary>
        /// Creates the empty Literal that sits inside the title element; whatever Text is put on
        /// litPageTitle becomes the page title, and an empty Text renders an empty title.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Literal __BuildControllitPageTitle() {
            System.IServiceProvider _parentServiceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Literal @__ctrl;
            if ((_parentServiceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Literal)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Literal))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Literal();
            }
            this.litPageTitle = @__ctrl;
            @__ctrl.ID = "litPageTitle";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the title element and nests litPageTitle in it, so the title text is set through
        /// the literal and not through the title control itself.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control3() {
            System.IServiceProvider _parentServiceProvider = ((System.IServiceProvider)null);
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            if ((_parentServiceProvider != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlTitle))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            }
            System.Web.UI.WebControls.Literal __ctrl1;
            __ctrl1 = this.__BuildControllitPageTitle();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(__ctrl1);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the meta element that declares the response as HTML encoded in UTF-8.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlMeta __BuildControl__control4() {
            System.IServiceProvider _parentServiceProvider = ((System.IServiceProvider)null);
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            if ((_parentServiceProvider != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlMeta)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlMeta))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            }
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("http-equiv", "Content-Type");
            // The http-equiv attribute goes through IAttributeAccessor because HtmlMeta renders
            // unknown attributes verbatim, while Content is a typed property.
            @__ctrl.Content = "text/html; charset=utf-8";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the PageLayout.css link. __BuildControl__control2 places it between HTML comment
        /// markers, so browsers ignore it even though the server control still renders.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlLink __BuildControl__control5() {
            System.IServiceProvider _parentServiceProvider = ((System.IServiceProvider)null);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            if ((_parentServiceProvider != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlLink)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlLink))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            }
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            @__ctrl.Href = "PageLayout.css";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the link to the theme's Join.css, a root-relative stylesheet loaded after the
        /// commented-out layout sheet.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlLink __BuildControl__control6() {
            System.IServiceProvider _parentServiceProvider = ((System.IServiceProvider)null);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            if ((_parentServiceProvider != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlLink)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlLink))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            }
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            @__ctrl.Href = "App_Themes/Dorneno/Join.css";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the link to the theme's columnal.css, which supplies grid classes such as col_2,
        /// col_10, omega, row and clearleft used in the header markup.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlLink __BuildControl__control7() {
            System.IServiceProvider _parentServiceProvider = ((System.IServiceProvider)null);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            if ((_parentServiceProvider != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlLink)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlLink))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            }
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            @__ctrl.Href = "App_Themes/Dorneno/columnal.css";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the fonts.css link; the query string is part of the URL, so changing it makes
        /// browsers fetch the file again instead of using a cached copy.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlLink __BuildControl__control8() {
            System.IServiceProvider _parentServiceProvider = ((System.IServiceProvider)null);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            if ((_parentServiceProvider != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlLink)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlLink))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            }
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            @__ctrl.Href = "App_Themes/Dorneno/fonts.css?v=24.11.632.37598";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the editform.css link, also with a query string on the URL; here Href is set
        /// before the attributes, which does not change the rendered output.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlLink __BuildControl__control9() {
            System.IServiceProvider _parentServiceProvider = ((System.IServiceProvider)null);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            if ((_parentServiceProvider != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlLink)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlLink))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            }
            @__ctrl.Href = "editform.css?v=24.11.632.37598";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            return @__ctrl;
        }
        
        /// <summary>
        /// Assembles the head element in its rendered order: title, meta, the commented-out layout
        /// link, four stylesheet links and an inline script. The tag name "head" is given
        /// explicitly, and an HtmlHead in the tree becomes the page's Header, which other code can
        /// use to add head content.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlHead __BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle __ctrl1;
            __ctrl1 = this.__BuildControl__control3();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(__ctrl1);
            System.Web.UI.HtmlControls.HtmlMeta __ctrl2;
            __ctrl2 = this.__BuildControl__control4();
            __parser.AddParsedSubObject(__ctrl2);
            // This literal opens an HTML comment and the literal after the next control closes it,
            // so the PageLayout.css link renders inside the comment; removing either literal alone
            // would comment out the rest of the head.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  <!-- "));
            System.Web.UI.HtmlControls.HtmlLink __ctrl3;
            __ctrl3 = this.__BuildControl__control5();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" --> <!-- TK 6805 -->\r\n \r\n "));
            System.Web.UI.HtmlControls.HtmlLink __ctrl4;
            __ctrl4 = this.__BuildControl__control6();
            __parser.AddParsedSubObject(__ctrl4);
            System.Web.UI.HtmlControls.HtmlLink __ctrl5;
            __ctrl5 = this.__BuildControl__control7();
            __parser.AddParsedSubObject(__ctrl5);
            System.Web.UI.HtmlControls.HtmlLink __ctrl6;
            __ctrl6 = this.__BuildControl__control8();
            __parser.AddParsedSubObject(__ctrl6);
            System.Web.UI.HtmlControls.HtmlLink __ctrl7;
            __ctrl7 = this.__BuildControl__control9();
            __parser.AddParsedSubObject(__ctrl7);
            // Inline script with two parts. IsIEBrowser lowercases the user agent and returns true
            // when it contains "msie", or contains both "; trident" and "; rv:"; for an agent
            // holding "; Trident/7.0; rv:11.0" the second test matches. Only when window.DOMParser
            // exists and that test is true does the script define window.XMLDOM as a function that
            // parses a markup string as text/xml and returns the document. In every other browser
            // window.XMLDOM is left untouched.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t<!-- Solvono DDWE/6805, Sam web/6908 --> \r\n  <script type=\"text/javascript\" language=\"javascript\" >\r\n "+
                        "   //> Sam web/6019: redefine XMLDOM for Internet Explorer 9\r\n    //> Sam web/7" +
                        "144\r\n    function IsIEBrowser() {\r\n      var agt = navigator.userAgent.toLowerCa" +
                        "se();\r\n      return (agt.indexOf(\"msie\") >= 0) || ((agt.indexOf(\"; trident\") >= " +
                        "0) && (agt.indexOf(\"; rv:\") >= 0)); // Sam web/7144\r\n    }\r\n    if ((typeof wind" +
                        "ow.DOMParser != \'undefined\') && IsIEBrowser()) { //< Sam web/7144\r\n      window.X" +
                        "MLDOM = function(markup) {\r\n        var domParser = new DOMParser();\r\n        r" +
                        "eturn domParser.parseFromString(markup, \'text/xml\');\r\n      }\r\n    }\r\n    //< Sam" +
                        " web/6019\r\n  </script>\r\n"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the logo image shown inside the home link.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Image __BuildControlimgSearchLogo() {
            System.IServiceProvider _parentServiceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Image @__ctrl;
            if ((_parentServiceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Image)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Image))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Image();
            }
            this.imgSearchLogo = @__ctrl;
            // The page's stylesheet skin is applied before the properties below are set, so the
            // explicit URL, height and border here win over any skin values.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "imgSearchLogo";
            @__ctrl.ImageUrl = "images/join_logo@2x.png";
            // Only the height is fixed, at 25 pixels; no width is set.
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(25, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the home link that wraps the logo image; no NavigateUrl is set here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HyperLink __BuildControlhlHomePage() {
            System.IServiceProvider _parentServiceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.HyperLink @__ctrl;
            if ((_parentServiceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.HyperLink)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.HyperLink))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.HyperLink();
            }
            this.hlHomePage = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "hlHomePage";
            // Width is 100 percent of the enclosing column, and the top padding goes in as a raw
            // style attribute.
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Percentage);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "padding-top:11px;");
            System.Web.UI.WebControls.Image __ctrl1;
            __ctrl1 = this.__BuildControlimgSearchLogo();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(__ctrl1);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the logo column, a div with grid and color classes that holds the home link; it
        /// is centered through the align attribute.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivD5Logo() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divD5Logo = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "clearleft col_2 primaryColor");
            @__ctrl.ID = "divD5Logo";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("align", "center");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Whitespace literal kept so the rendered HTML matches the markup layout; it has no
            // effect on the display.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n              "));
            System.Web.UI.WebControls.HyperLink __ctrl1;
            __ctrl1 = this.__BuildControlhlHomePage();
            __parser.AddParsedSubObject(__ctrl1);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the button bar user control and stores it in dbb.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private DornenoButtonBar __BuildControldbb() {
            System.IServiceProvider _parentServiceProvider = ((System.IServiceProvider)null);
            DornenoButtonBar @__ctrl;
            if ((_parentServiceProvider != null)) {
                @__ctrl = ((DornenoButtonBar)(((System.IServiceProvider)null).GetService(typeof(DornenoButtonBar))));
            }
            else {
                @__ctrl = new DornenoButtonBar();
            }
            this.dbb = @__ctrl;
            // InitializeAsUserControl ties the user control to this page so it can build its own
            // children before it is added to the tree.
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "dbb";
            // Hidden by default; Visible is false, so the bar and its children do not render until
            // other code sets Visible to true.
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the application title literal shown in the apptitle cell; it is hidden until
        /// other code makes it visible.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Literal __BuildControllitAppTitle() {
            System.IServiceProvider _parentServiceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Literal @__ctrl;
            if ((_parentServiceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Literal)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Literal))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Literal();
            }
            this.litAppTitle = @__ctrl;
            @__ctrl.ID = "litAppTitle";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// LoginName renders the authenticated user's name and renders nothing for an anonymous
        /// request.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.LoginName __BuildControllnmLoginName() {
            System.IServiceProvider _parentServiceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.LoginName @__ctrl;
            if ((_parentServiceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.LoginName)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.LoginName))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.LoginName();
            }
            this.lnmLoginName = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lnmLoginName";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the member page link whose visible text is the LoginName control, so the link
        /// shows no text while nobody is signed in.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HyperLink __BuildControlhlMemberpage() {
            System.IServiceProvider _parentServiceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.HyperLink @__ctrl;
            if ((_parentServiceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.HyperLink)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.HyperLink))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.HyperLink();
            }
            this.hlMemberpage = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "hlMemberpage";
            System.Web.UI.WebControls.LoginName __ctrl1;
            __ctrl1 = this.__BuildControllnmLoginName();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(__ctrl1);
            return @__ctrl;
        }
        
        /// <summary>
        /// LoginStatus renders a login or logout link depending on whether the current request is
        /// authenticated; its logout link posts back, so it has to stay inside frmTopLevel.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.LoginStatus __BuildControllstLoginStatus() {
            System.IServiceProvider _parentServiceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.LoginStatus @__ctrl;
            if ((_parentServiceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.LoginStatus)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.LoginStatus))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.LoginStatus();
            }
            this.lstLoginStatus = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lstLoginStatus";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the help anchor that opens in a new window. It has no href here and starts
        /// hidden, so other code must set both before it is useful.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlAnchor __BuildControlbtnHelp() {
            System.IServiceProvider _parentServiceProvider = ((System.IServiceProvider)null);
            System.Web.UI.HtmlControls.HtmlAnchor @__ctrl;
            if ((_parentServiceProvider != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlAnchor)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlAnchor))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlAnchor();
            }
            this.btnHelp = @__ctrl;
            @__ctrl.ID = "btnHelp";
            @__ctrl.Target = "_blank";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Groups the login controls in a Panel in this order: member link, login status, two
        /// non-breaking spaces, help anchor. Hiding pnlLoginData hides all of them together.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Panel __BuildControlpnlLoginData() {
            System.IServiceProvider _parentServiceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Panel @__ctrl;
            if ((_parentServiceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Panel))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Panel();
            }
            this.pnlLoginData = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "pnlLoginData";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            System.Web.UI.WebControls.HyperLink __ctrl1;
            __ctrl1 = this.__BuildControlhlMemberpage();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            System.Web.UI.WebControls.LoginStatus __ctrl2;
            __ctrl2 = this.__BuildControllstLoginStatus();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    &nbsp;&nbsp;"));
            System.Web.UI.HtmlControls.HtmlAnchor __ctrl3;
            __ctrl3 = this.__BuildControlbtnHelp();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                  "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the header row: the logo column, then raw table markup inside a col_10 div. The
        /// first table row has three cells (button bar, application title, an empty cell), and the
        /// second row has one cell spanning all three that holds the login panel.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlheadercontent() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.headercontent = @__ctrl;
            @__ctrl.ID = "headercontent";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "row menu");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "max-width: none");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
            __ctrl1 = this.__BuildControldivD5Logo();
            __parser.AddParsedSubObject(__ctrl1);
            // This literal opens the omega col_10 div, the table and the first row, which the
            // literal at 442 closes; editing one of these strings means keeping the tags balanced
            // in the others.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" <!-- Solvono DDWE/6805 --> \r\n          <div class=\"omega col_10\">\r\n            \r" +
                        "\n            <table width=\"100%\">\r\n              <tr>\r\n                <td class" +
                        "=\"Buttons\">\r\n                  "));
            DornenoButtonBar __ctrl2;
            __ctrl2 = this.__BuildControldbb();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                </td>\r\n                <td class=\"apptitle\">\r\n                   \r" +
                        "\n                  "));
            System.Web.UI.WebControls.Literal __ctrl3;
            __ctrl3 = this.__BuildControllitAppTitle();
            __parser.AddParsedSubObject(__ctrl3);
            // Closes the application title cell, adds the empty third cell, and opens the
            // right-aligned, bottom-aligned login cell whose colspan of 3 matches the three cells
            // of the first row.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td> \r\n               <td> </td>\r\n                 \r\n              </tr>\r\n " +
                        "             <tr>\r\n                <td colspan=\"3\" align=\"right\" valign=\"bottom\"" +
                        " class=\"loginname\">\r\n                  "));
            System.Web.UI.WebControls.Panel __ctrl4;
            __ctrl4 = this.__BuildControlpnlLoginData();
            __parser.AddParsedSubObject(__ctrl4);
            // Closes the login cell, the second row, the table and the col_10 div opened in the
            // earlier literals.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                </td>\r\n              </tr>\r\n            </table>\r\n          </" +
                        "div>\r\n        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the placeholder into which a content page's markup is inserted.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ContentPlaceHolder __BuildControlMainContent() {
            System.IServiceProvider _parentServiceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.ContentPlaceHolder @__ctrl;
            if ((_parentServiceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.ContentPlaceHolder)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.ContentPlaceHolder))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.ContentPlaceHolder();
            }
            this.MainContent = @__ctrl;
            @__ctrl.ID = "MainContent";
            // With view state off on the placeholder, the controls a content page puts into it
            // save no view state unless they turn it back on themselves.
            @__ctrl.EnableViewState = false;
            // ContentTemplates holds the templates from the content page keyed by placeholder ID;
            // the lookup runs only when the collection exists, and a missing key leaves the field
            // null.
            if ((this.ContentTemplates != null)) {
                this.__Template_MainContent = ((System.Web.UI.ITemplate)(this.ContentTemplates["MainContent"]));
            }
            // When a template exists it is instantiated inside the placeholder; when none exists
            // the placeholder gets only a whitespace literal and renders as blank space.
            if ((this.__Template_MainContent != null)) {
                this.InstantiateInContentPlaceHolder(@__ctrl, this.__Template_MainContent);
            }
            else {
                System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
                __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "));
            }
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the single server form that wraps the whole visible page; any control that posts
        /// back, such as the logout link or the button bar, has to sit inside it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlfrmTopLevel() {
            System.IServiceProvider _parentServiceProvider = ((System.IServiceProvider)null);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((_parentServiceProvider != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            }
            this.frmTopLevel = @__ctrl;
            @__ctrl.ID = "frmTopLevel";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "margin: 0px; padding: 0px");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Opens the container and main divs; the literal at 496 closes them after the header
            // and the content have been added.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    \r\n    <div id=\"container\" class=\"container\">\r\n      <div id=\"main\">\r\n      " +
                        "  "));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
            __ctrl1 = this.__BuildControlheadercontent();
            __parser.AddParsedSubObject(__ctrl1);
            // Opens the maincontent div that wraps the placeholder; the first part of the closing
            // literal after it ends this div.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <div id=\"maincontent\">\r\n          "));
            System.Web.UI.WebControls.ContentPlaceHolder __ctrl2;
            __ctrl2 = this.__BuildControlMainContent();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        </div>\r\n      </div>\r\n   </div>\r\n  "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the document root in order: the XHTML doctype and html element as literal text,
        /// the head, the body opening, the form, and finally the closing body and html tags.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(decosmaster_master __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The doctype and the html element are plain text, not controls, so they cannot be
            // reached from server code.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/" +
                        "TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">" +
                        "\r\n"));
            System.Web.UI.HtmlControls.HtmlHead __ctrl1;
            __ctrl1 = this.__BuildControl__control2();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body>\r\n  "));
            System.Web.UI.HtmlControls.HtmlForm __ctrl2;
            __ctrl2 = this.__BuildControlfrmTopLevel();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        /// <summary>
        /// Builds the whole control tree right after base initialization, so every field above is
        /// set before the page's Init events run.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}

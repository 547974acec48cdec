/*
 * Builds the fixed control tree for a login layout: a page shell with a head section, a server
 * form holding one content area, and a static footer. Building starts in FrameworkInitialize,
 * which calls __BuildControlTree; that method appends literal markup and calls the per-element
 * builders, and each builder adds its children in document order through
 * IParserAccessor.AddParsedSubObject. Each builder also stores the new control in a matching
 * inherited field, so code-behind can reach controls such as the title literal by name. The two
 * ContentPlaceHolders, "head" and "LoginContent", are filled from the content page's templates
 * when any are given, or from default whitespace otherwise.
 */
#pragma warning disable 1591
#line 1 "EnJoinLoginMaster.Master"
namespace ASP {
    using System;
    
    #line 10 "EnJoinLoginMaster.Master"
    using System.Web.UI;
    
    #line 14 "EnJoinLoginMaster.Master"
    using System.Web.UI.WebControls;
    
    #line 18 "EnJoinLoginMaster.Master"
    using System.Web.UI.HtmlControls;
    
    #line 22 "EnJoinLoginMaster.Master"
    using System.Web.Profile;
    
    #line 26 "EnJoinLoginMaster.Master"
    
    
    #line 34 "EnJoinLoginMaster.Master"
    /// <summary>
    /// Derives from the EnJoinLoginMaster code-behind class, whose fields (litPageTitle, head,
    /// Head1, LoginContent, form1) are assigned by the builders below; the constructor registers
    /// the two placeholder names that content pages may target.
    /// </summary>
    public class enjoinloginmaster_master : global::Dorneno.TorraDex.EnJoinLoginMaster {
        
        /// <summary>
        /// Holds the content page's template for the "head" placeholder; __BuildControlhead reloads
        /// it from ContentTemplates when that collection exists, and a null value makes that
        /// builder insert default whitespace instead.
        /// </summary>
        private System.Web.UI.ITemplate __Template_head;

        private System.Web.UI.ITemplate __Template_LoginContent;

        private static bool __initialized;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public enjoinloginmaster_master() {
            // The master's own virtual path is the base for resolving relative URLs of its child
            // controls, so a reference such as the stylesheet Href resolves against the master's
            // folder rather than the content page's folder.
            this.AppRelativeVirtualPath = "~/EnJoinLoginMaster.Master";
            if ((ASP.enjoinloginmaster_master.__initialized == false)) {
                ASP.enjoinloginmaster_master.__initialized = true;
            }
            // Placeholder names are registered here in the constructor, before FrameworkInitialize
            // builds the tree, so they are known as soon as the master exists.
            this.ContentPlaceHolders.Add("head");
            this.ContentPlaceHolders.Add("logincontent");
        }
        
        /// <summary>
        /// Casts the request's profile to DefaultProfile; if the configured profile is some other
        /// type, the cast throws InvalidCastException on access.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Casts the running application object to the global_asax class; this only succeeds when
        /// the application is created from that type, and otherwise throws InvalidCastException.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// TemplateInstance.Single means the template is instantiated once, so controls inside it
        /// can be referenced directly instead of through a repeating container.
        /// </summary>
        [System.Web.UI.TemplateInstanceAttribute(System.Web.UI.TemplateInstance.Single)]
        [System.Web.UI.TemplateContainerAttribute(typeof(global::Dorneno.TorraDex.EnJoinLoginMaster))]
        public virtual System.Web.UI.ITemplate Template_head {
            get {
                return this.__Template_head;
            }
            set {
                this.__Template_head = value;
            }
        }
        
        [System.Web.UI.TemplateContainerAttribute(typeof(global::Dorneno.TorraDex.EnJoinLoginMaster))]
        [System.Web.UI.TemplateInstanceAttribute(System.Web.UI.TemplateInstance.Single)]
        public virtual System.Web.UI.ITemplate Template_LoginContent {
            get {
                return this.__Template_LoginContent;
            }
            set {
                this.__Template_LoginContent = value;
            }
        }
        
        /// <summary>
        /// Creates the Literal that carries the page title text, stores it in litPageTitle so
        /// code-behind can replace the text, and gives it the default "ENJOIN".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Literal @__BuildControllitPageTitle() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Literal @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Literal)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Literal))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Literal();
            }
            // The field is assigned before the ID and text are set, so it refers to the same
            // instance that is later added to the title element.
            this.litPageTitle = @__ctrl;
            @__ctrl.ID = "litPageTitle";
            #line 3 "EnJoinLoginMaster.Master"
            @__ctrl.Text = "ENJOIN";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the &lt;title&gt; element: a whitespace literal followed by the litPageTitle
        /// Literal, so the rendered title is whatever that Literal's Text holds at render time.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control2() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTitle))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            }
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 2 "EnJoinLoginMaster.Master"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            
            #line default
            #line hidden
            
            #line 3 "EnJoinLoginMaster.Master"
            // The title literal is built and added here, so this builder must run before
            // code-behind reads litPageTitle; FrameworkInitialize ensures that by building the
            // whole tree first.
            global::System.Web.UI.WebControls.Literal @__ctrl1 = this.@__BuildControllitPageTitle();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the meta element that declares the content type and UTF-8 charset.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control3() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlMeta)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlMeta))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlMeta();
            }
            global::System.Web.UI.IAttributeAccessor @__attrs = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
            // The http-equiv value is written as a raw attribute through IAttributeAccessor, so it
            // is rendered exactly as given.
            @__attrs.SetAttribute("http-equiv", "Content-Type");
            #line 5 "EnJoinLoginMaster.Master"
            #pragma warning disable 0618
            @__ctrl.Content = "text/html; charset=utf-8";
            #pragma warning restore 0618
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the viewport meta element, which makes the layout width follow the device width
        /// at an initial zoom of 1.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control4() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlMeta)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlMeta))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlMeta();
            }
            
            #line 7 "EnJoinLoginMaster.Master"
            #pragma warning disable 0618
            @__ctrl.Name = "viewport";
            #pragma warning restore 0618
            
            #line default
            #line hidden
            
            #line 7 "EnJoinLoginMaster.Master"
            #pragma warning disable 0618
            @__ctrl.Content = "width=device-width, initial-scale=1";
            #pragma warning restore 0618
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the &lt;link&gt; element that loads the font stylesheet.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control5() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlLink)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlLink))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            }
            
            #line 10 "EnJoinLoginMaster.Master"
            #pragma warning disable 0618
            // The query-string suffix makes the browser treat a changed value as a new URL, so an
            // updated stylesheet is fetched instead of a cached copy.
            @__ctrl.Href = "fonts/fonts.css?v=24.11.632.37598";
            #pragma warning restore 0618
            
            #line default
            #line hidden
            global::System.Web.UI.IAttributeAccessor @__attrs = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
            // Without rel="stylesheet" the browser would not apply the linked file as CSS.
            @__attrs.SetAttribute("rel", "stylesheet");
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the "head" ContentPlaceHolder: the content page's "head" template is instantiated
        /// into it when present; otherwise it gets a whitespace literal as default content.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ContentPlaceHolder @__BuildControlhead() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.ContentPlaceHolder)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.ContentPlaceHolder))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.ContentPlaceHolder();
            }
            this.head = @__ctrl;
            @__ctrl.ID = "head";
            // When ContentTemplates is null, this step is skipped and __Template_head keeps any
            // value set earlier through the Template_head setter.
            if ((this.ContentTemplates != null)) {
                this.__Template_head = ((System.Web.UI.ITemplate)(this.ContentTemplates["head"]));
            }
            if ((this.__Template_head != null)) {
                // Instantiating the template into the placeholder makes the content page's head
                // controls children of this placeholder inside Head1.
                this.InstantiateInContentPlaceHolder(@__ctrl, this.__Template_head);
            }
            else {
                global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
                
                #line 12 "EnJoinLoginMaster.Master"
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
                
                #line default
                #line hidden
            }
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the server &lt;head&gt; element in a fixed order: title, content-type meta,
        /// viewport meta, font stylesheet link, then the "head" placeholder. Because the
        /// placeholder comes last, a content page's own head markup and stylesheets follow
        /// fonts.css and can override its rules in the CSS cascade.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControlHead1() {
            // The constructor argument sets the rendered tag name to "head", while the ID "Head1"
            // is the server-side identifier stored in the Head1 field.
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            this.Head1 = @__ctrl;
            @__ctrl.ID = "Head1";
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.@__BuildControl__control2();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line 13 "EnJoinLoginMaster.Master"
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl2 = this.@__BuildControl__control3();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line 13 "EnJoinLoginMaster.Master"
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl3 = this.@__BuildControl__control4();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl3);
            
            #line 13 "EnJoinLoginMaster.Master"
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl4 = this.@__BuildControl__control5();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl4);
            
            #line 13 "EnJoinLoginMaster.Master"
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl5 = this.@__BuildControlhead();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl5);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the "LoginContent" placeholder in the same way as the head placeholder, looking
        /// up the template under the key "LoginContent"; without a template it holds only
        /// whitespace.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ContentPlaceHolder @__BuildControlLoginContent() {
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
            // As with the head placeholder, a null ContentTemplates leaves any template set
            // earlier through the Template_LoginContent property in place.
            if ((this.ContentTemplates != null)) {
                this.__Template_LoginContent = ((System.Web.UI.ITemplate)(this.ContentTemplates["LoginContent"]));
            }
            if ((this.__Template_LoginContent != null)) {
                this.InstantiateInContentPlaceHolder(@__ctrl, this.__Template_LoginContent);
            }
            else {
                global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
                
                #line 17 "EnJoinLoginMaster.Master"
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
                
                #line default
                #line hidden
            }
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the server form "form1" and places the LoginContent placeholder inside a
        /// &lt;div&gt; within it, so every control a content page puts there sits inside the form
        /// and takes part in its postback.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 15 "EnJoinLoginMaster.Master"
            // The opening <div> and the closing </div> added after the placeholder are two
            // separate literals, so the placeholder must stay between them for the markup to nest
            // correctly.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <div>\r\n      "));
            
            #line default
            #line hidden
            
            #line 18 "EnJoinLoginMaster.Master"
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl1 = this.@__BuildControlLoginContent();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line 18 "EnJoinLoginMaster.Master"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    </div>\r\n  "));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the whole page in output order: the doctype and &lt;html&gt; opening, the Head1
        /// element, the &lt;body&gt; opening, the form, and finally the footer and closing tags.
        /// Changing the order of these AddParsedSubObject calls changes the order of the rendered
        /// HTML.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(@enjoinloginmaster_master @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 1 "EnJoinLoginMaster.Master"
            // The XHTML 1.0 Transitional doctype and the xmlns attribute are emitted as plain
            // text, ahead of any server control.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w" +
                    "3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html xmlns=\"http://www.w3.org/1" +
                    "999/xhtml\">\r\n"));
            
            #line default
            #line hidden
            
            #line 20 "EnJoinLoginMaster.Master"
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControlHead1();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line 20 "EnJoinLoginMaster.Master"
            // The body carries the id "bodyloginform", which stylesheets can use to select this
            // layout.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body id=\"bodyloginform\">\r\n  "));
            
            #line default
            #line hidden
            
            #line 22 "EnJoinLoginMaster.Master"
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControlform1();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line 22 "EnJoinLoginMaster.Master"
            // The footer with its "Powered by" text and logo image is static markup placed after
            // the form, so nothing in it posts back or is reachable as a server control.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n   <footer>\r\n    <p class=\"powered-by\">\r\n      <span>Powered&nbsp;by</span>\r\n      " +
                    "<img alt=\"Dorneno\" src=\"images/dorneno.svg\" class=\"dorneno-logo\" />\r\n    </p>\r\n  </" +
                    "footer>\r\n</body>\r\n</html>\r\n"));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Calls the base initialization first and then builds the control tree; because the
        /// placeholder builders read ContentTemplates during this call, content templates must
        /// already be assigned to the master before it runs.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}
#pragma warning restore 1591

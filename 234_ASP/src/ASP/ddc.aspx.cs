extern alias QuanoBex;
#pragma warning disable 1591

namespace ASP
{
    
    
    /// <summary>
    /// ddc
    /// </summary>
    public class ddc_aspx : global::Dorneno.SydaFen.ddc, global::System.Web.SessionState.IRequiresSessionState, global::System.Web.IHttpHandler {
        
        /// <summary>
        /// DefaultProfile Convenience control.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            // Casts the context's profile object directly, so a profile of any other type throws
            // InvalidCastException here, while a null profile comes back as null.
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Global Asax ApplicationInstance convenience control.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            // Exposes the running application object typed as global_asax; the direct cast throws
            // if the application instance is of another type.
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Builds the title element of the head. It is called only from __BuildControl__control2,
        /// and the single literal added below is its whole content, so the browser title is fixed
        /// text with no per-request value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\ddc.aspx"
            global::System.IServiceProvider @__provider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            if ((@__provider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTitle))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            }
            // Children are appended through IParserAccessor, the same entry point the page parser
            // uses, so the title receives the literal just as if it had been parsed from markup.
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

#line default
#line hidden
            
#line 2 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\ddc.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("ddc"));

#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the server-side head element with the tag name head and no ID; the title is built
        /// and appended inside it, making the title the head's only child.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlHead __BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
#line 2 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\ddc.aspx"
            
            global::System.Web.UI.HtmlControls.HtmlTitle __ctrl1 = this.__BuildControl__control3();

#line default
#line hidden
            @__parser.AddParsedSubObject(__ctrl1);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the iframe that fills the page body. The new control is stored in the inherited
        /// ifrDdc field before any attribute is set, so base-class code and the control tree refer
        /// to the same instance. Every attribute is written through IAttributeAccessor as a plain
        /// string and rendered unchanged; a height and width of 100% make the frame as large as its
        /// container.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlIframe __BuildControlifrDdc() {
            global::System.Web.UI.HtmlControls.HtmlIframe @__ctrl;
#line 99 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\ddc.aspx"
            global::System.IServiceProvider @__provider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            if ((@__provider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlIframe)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlIframe))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlIframe();
            }

#line default
#line hidden
            
#line 99 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\ddc.aspx"
            
            // The inherited ifrDdc field gets its value here, during tree construction, so it is
            // null until FrameworkInitialize has run and then holds this frame for the rest of the
            // page's life cycle.
            this.ifrDdc = @__ctrl;

#line default
#line hidden
            
#line 99 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\ddc.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "OOS");

#line default
#line hidden
            
#line 99 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\ddc.aspx"
            
            // The ID makes the frame reachable through FindControl under this name and is the
            // basis of the id attribute it renders with.
            @__ctrl.ID = "ifrDdc";

#line default
#line hidden
            
#line 99 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\ddc.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("frameborder", "0");

#line default
#line hidden
            
#line 99 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\ddc.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("scrolling", "no");

#line default
#line hidden
            
#line 99 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\ddc.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("seamless", "seamless");

#line default
#line hidden
            
#line 99 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\ddc.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("height", "100%");

#line default
#line hidden
            
#line 99 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\ddc.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("width", "100%");

#line default
#line hidden
            
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Configures the page itself, then fills its Controls collection in document order: the
        /// doctype and opening html text, the head, the opening body text, the iframe and the
        /// closing text. Moving any AddParsedSubObject call moves the matching markup in the
        /// output.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.ddc_aspx __ctrl) {

#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\ddc.aspx"
            // With view state off, nothing changed on these controls at run time survives a
            // postback; each request starts again from the values assigned in this method and in
            // the builders.
            __ctrl.EnableViewState = false;

#line default
#line hidden

#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\ddc.aspx"
            __ctrl.EnableEventValidation = false;

#line default
#line hidden

#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\ddc.aspx"
            __ctrl.EnableViewStateMac = false;

#line default
#line hidden

#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\ddc.aspx"
            // The theme is assigned inside FrameworkInitialize because a page accepts a theme only
            // up to its PreInit stage; setting Theme later raises InvalidOperationException.
            __ctrl.Theme = "Dorneno";

#line default
#line hidden
            // The page itself is the parent for the top-level literals, the head and the iframe
            // appended below.
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));

#line default
#line hidden
            
#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\ddc.aspx"
            // InitializeCulture runs before any child control is created, so everything built
            // below runs under the culture it selects.
            this.InitializeCulture();

#line default
#line hidden
            
#line 2 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\ddc.aspx"
            // This literal carries the doctype and the opening html tag; as the page's first child
            // it precedes everything else in the response.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<!DOCTYPE html>\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));

#line default
#line hidden
            
#line 96 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\ddc.aspx"
            
            // The head has to be a server control in this tree for the theme's stylesheet links to
            // be inserted into it; it is appended right after the opening html text.
            global::System.Web.UI.HtmlControls.HtmlHead __ctrl1 = this.__BuildControl__control2();

#line default
#line hidden
            @__parser.AddParsedSubObject(__ctrl1);
            
#line 97 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\ddc.aspx"
            // Opens the body with the same class value the iframe carries, followed by the
            // indentation that precedes the frame.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<body class=\"OOS\">\r\n  "));

#line default
#line hidden
            
#line 99 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\ddc.aspx"
            
            global::System.Web.UI.HtmlControls.HtmlIframe __ctrl2 = this.__BuildControlifrDdc();

#line default
#line hidden
            // Appending the iframe between the two body literals makes it the only element inside
            // the body.
            @__parser.AddParsedSubObject(__ctrl2);
            
#line 100 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\ddc.aspx"
            // Closes body and html; nothing is appended after this literal.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));

#line default
#line hidden
        }
        
        /// <summary>
        /// Called by the page framework before the Init stage. The base version runs first, then
        /// the whole tree is built, then the markup file recorded by the constructor is added as a
        /// dependency of this response; the static field is always filled by then, because a
        /// constructor runs before any instance method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);

#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\ddc.aspx"
            this.AddWrappedFileDependencies(global::ASP.ddc_aspx.__fileDependencies);

#line default
#line hidden

#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\ddc.aspx"
            // Request validation mode is set by looking up ValidateRequestMode by name and writing
            // 1, which is Enabled in that enumeration; if the running framework has no such
            // property, GetProperty returns null and the null-conditional call skips the write
            // instead of throwing.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);

#line default
#line hidden
        }
        
        /// <summary>
        /// Static flag shared by every instance of this type across all requests; it limits
        /// building the dependency list to the first constructor that sees it false.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the wrapped dependency object produced once by GetWrappedFileDependencies and
        /// passed to AddWrappedFileDependencies on every request.
        /// </summary>
        private static object __fileDependencies;
        
        /// <summary>
        /// Returns a fixed number instead of computing one, so this page type reports the same hash
        /// on every request and after every restart.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 1100538960;
        }
        
        /// <summary>
        /// Sets the app-relative path on every instance, since relative URLs in the page resolve
        /// against it, and fills the shared dependency field only while the static flag is still
        /// false.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ddc_aspx() {
            this.AppRelativeVirtualPath = "~/ddc.aspx";
            if ((global::ASP.ddc_aspx.@__initialized == false)) {

#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\ddc.aspx"
                // The only dependency listed is the page's own markup file.
                string[] dependencies = new string[] {
                        "~/ddc.aspx"};

#line default
#line hidden

#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\ddc.aspx"
                ASP.ddc_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // The flag is raised only after the dependency field has been assigned, so later
                // constructors skip the work and reuse the stored object.
                ASP.ddc_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Hands the whole request to Page.ProcessRequest, which runs the page life cycle,
        /// FrameworkInitialize included.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

namespace EditFormControls
{
    
    
    /// <summary>
    /// DornenoHierarchicalBookDropDowns 
    /// </summary>
    public class DornenoHierarchicalBookDropDowns : global::Dorneno.TorraDex.EditFormControls.DornenoHierarchicalBookDropDowns {
        
        /// <summary>
        /// DefaultProfile Convenience control.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            // Same direct cast as in the page classes: a profile of another type throws, and a
            // null profile is returned as null.
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Global Asax ApplicationInstance convenience control.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            // Reaches the application object through the control's context, typed as global_asax;
            // any other application type makes the cast throw.
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// The body is empty: this user control's markup yields no child controls, so this method
        /// adds nothing to its Controls collection.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::EditFormControls.DornenoHierarchicalBookDropDowns __ctrl) {
        }
        
        /// <summary>
        /// Runs base initialization and then the empty tree builder; unlike the pages, it registers
        /// no file dependencies and sets no request validation.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
        
        private static bool @__initialized;
        
        /// <summary>
        /// Sets the path of the user control's markup so relative URLs inside it resolve from the
        /// application root; the class shares its simple name with its base class and is told apart
        /// only by namespace.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DornenoHierarchicalBookDropDowns() {
            this.AppRelativeVirtualPath = "~/DornenoHierarchicalBookDropDowns.ascx";
            if ((global::EditFormControls.DornenoHierarchicalBookDropDowns.@__initialized == false)) {
                global::EditFormControls.DornenoHierarchicalBookDropDowns.@__initialized = true;
            }
        }
    }
}

namespace ASP
{
    
    
    /// <summary>
    /// DornenoPaginationControl 
    /// </summary>
    
#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
    public class DornenoPaginationControl : global::Dorneno.TorraDex.DornenoPaginationControl {
        
        /// <summary>
        /// DefaultProfile Convenience control.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            // Same direct cast as elsewhere: a profile of another type throws, a null profile is
            // returned as null.
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Global Asax ApplicationInstance convenience control.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            // Typed access to the application object; the cast throws if the application is not a
            // global_asax.
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Builds the go-to-first image button: stores it in the inherited imgFirst field, applies
        /// the page's stylesheet skin, then sets the ID, CSS class, image, client script and the
        /// server click handler.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.TorraDex.MiraTixButton __BuildControlimgFirst() {
            global::Dorneno.TorraDex.MiraTixButton @__ctrl;
#line 7 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            global::System.IServiceProvider @__provider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            if ((@__provider != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.MiraTixButton)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.MiraTixButton))));
            }
            else {
                @__ctrl = new global::Dorneno.TorraDex.MiraTixButton();
            }

#line default
#line hidden
            
#line 7 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            
            // The field is assigned before configuration, so the base class holds the very button
            // that raises imgFirst_Click.
            this.imgFirst = @__ctrl;

#line default
#line hidden
            
#line 7 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            ((global::System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this.Page);

#line default
#line hidden
            
#line 7 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            // The ID and the properties below are assigned after the stylesheet skin was applied,
            // so they take precedence over any skin values for the same properties.
            @__ctrl.ID = "imgFirst";

#line default
#line hidden
            
#line 7 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            // All four image buttons share the SearchPage class, so one CSS rule styles the whole
            // set.
            @__ctrl.CssClass = "SearchPage";

#line default
#line hidden
            
#line 7 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__ctrl.ImageUrl = "images/first.gif";

#line default
#line hidden
            
#line 7 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            // This script runs in the browser on click, before the form posts back, and scrolls
            // the window to its top-left corner; it returns nothing, so the postback still
            // proceeds.
            @__ctrl.OnClientClick = "window.scroll(0,0);";

#line default
#line hidden
            
#line 7 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            // Removing the handler before adding it leaves exactly one imgFirst_Click
            // subscription; on a newly created button the removal finds nothing to remove.
            @__ctrl.Click -= new global::System.Web.UI.ImageClickEventHandler(this.imgFirst_Click);

#line default
#line hidden
            
#line 7 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            // Click is raised on the server during postback event handling, with
            // ImageClickEventArgs carrying the coordinates clicked inside the image.
            @__ctrl.Click += new global::System.Web.UI.ImageClickEventHandler(this.imgFirst_Click);

#line default
#line hidden
            
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the previous-page image button the same way as imgFirst, differing only in field,
        /// ID, image and the imgPrev_Click handler.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.TorraDex.MiraTixButton __BuildControlimgPrev() {
            global::Dorneno.TorraDex.MiraTixButton @__ctrl;
#line 8 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            global::System.IServiceProvider @__provider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            if ((@__provider != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.MiraTixButton)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.MiraTixButton))));
            }
            else {
                @__ctrl = new global::Dorneno.TorraDex.MiraTixButton();
            }

#line default
#line hidden
            
#line 8 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            
            this.imgPrev = @__ctrl;

#line default
#line hidden
            
#line 8 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            ((global::System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this.Page);

#line default
#line hidden
            
#line 8 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__ctrl.ID = "imgPrev";

#line default
#line hidden
            
#line 8 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__ctrl.CssClass = "SearchPage";

#line default
#line hidden
            
#line 8 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__ctrl.ImageUrl = "images/previous.gif";

#line default
#line hidden
            
#line 8 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__ctrl.OnClientClick = "window.scroll(0,0);";

#line default
#line hidden
            
#line 8 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            // The remove-then-add pair keeps a single imgPrev_Click subscription on this button.
            @__ctrl.Click -= new global::System.Web.UI.ImageClickEventHandler(this.imgPrev_Click);

#line default
#line hidden
            
#line 8 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__ctrl.Click += new global::System.Web.UI.ImageClickEventHandler(this.imgPrev_Click);

#line default
#line hidden
            
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the page-number label, stored in lblPageNumber, skinned, given the listpagination
        /// class and hidden at the start.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label __BuildControllblPageNumber() {
            global::System.Web.UI.WebControls.Label @__ctrl;
#line 9 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            global::System.IServiceProvider @__provider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            if ((@__provider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }

#line default
#line hidden
            
#line 9 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            
            this.lblPageNumber = @__ctrl;

#line default
#line hidden
            
#line 9 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden
            
#line 9 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            // The ID lets base-class code and FindControl address the label by this name.
            @__ctrl.ID = "lblPageNumber";

#line default
#line hidden
            
#line 9 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__ctrl.CssClass = "listpagination";

#line default
#line hidden
            
#line 9 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            // An invisible control renders no markup at all, so the label shows nothing until code
            // sets Visible to true during the request; with view state off, that change has to be
            // made again on every request.
            @__ctrl.Visible = false;

#line default
#line hidden
            
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the text box for typing a page number: stored in txtPageNumber, skinned first,
        /// then given AutoPostBack, a CSS class, a hidden start state and the TextChanged handler.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControltxtPageNumber() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
#line 10 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            global::System.IServiceProvider @__provider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            if ((@__provider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }

#line default
#line hidden
            
#line 10 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            
            // The field is assigned before configuration, so the base class holds the very box
            // that raises PageNumberEntered.
            this.txtPageNumber = @__ctrl;

#line default
#line hidden
            
#line 10 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden
            
#line 10 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__ctrl.ID = "txtPageNumber";

#line default
#line hidden
            
#line 10 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            // AutoPostBack makes the browser submit the form when the box's value changes and it
            // loses focus, so PageNumberEntered can run without any button being clicked.
            @__ctrl.AutoPostBack = true;

#line default
#line hidden
            
#line 10 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__ctrl.CssClass = "listpaginationtextbox";

#line default
#line hidden
            
#line 10 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            // While hidden, the box is not rendered, so the browser posts no value for it and
            // TextChanged cannot fire.
            @__ctrl.Visible = false;

#line default
#line hidden
            
#line 10 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__ctrl.TextChanged -= new global::System.EventHandler(this.PageNumberEntered);

#line default
#line hidden
            
#line 10 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            // TextChanged is raised on postback when the posted text differs from the box's
            // current text; the removal just before keeps PageNumberEntered attached once.
            @__ctrl.TextChanged += new global::System.EventHandler(this.PageNumberEntered);

#line default
#line hidden
            
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the page-count label with the same class and the same hidden start state as
        /// lblPageNumber.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label __BuildControllblPageCount() {
            global::System.Web.UI.WebControls.Label @__ctrl;
#line 11 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            global::System.IServiceProvider @__provider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            if ((@__provider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }

#line default
#line hidden
            
#line 11 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            
            this.lblPageCount = @__ctrl;

#line default
#line hidden
            
#line 11 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden
            
#line 11 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__ctrl.ID = "lblPageCount";

#line default
#line hidden
            
#line 11 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__ctrl.CssClass = "listpagination";

#line default
#line hidden
            
#line 11 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__ctrl.Visible = false;

#line default
#line hidden
            
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a plain submit Button with no ID, no field and no click handler, hidden from view
        /// by an inline style while staying in the form. It receives an automatic ID when rendered,
        /// and since nothing handles its Click, a submit through it raises no paging event on the
        /// server.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button __BuildControl__control2() {
            global::System.Web.UI.WebControls.Button @__ctrl;
#line 12 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            global::System.IServiceProvider @__provider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            if ((@__provider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Button();
            }

#line default
#line hidden
            
#line 12 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden
            
#line 12 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "visibility:hidden;display:none;");

#line default
#line hidden

#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the next-page image button like imgFirst, with its own image and the
        /// imgNext_Click handler.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.TorraDex.MiraTixButton __BuildControlimgNext() {
            global::Dorneno.TorraDex.MiraTixButton @__ctrl;
#line 13 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            global::System.IServiceProvider @__provider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            if ((@__provider != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.MiraTixButton)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.MiraTixButton))));
            }
            else {
                @__ctrl = new global::Dorneno.TorraDex.MiraTixButton();
            }

#line default
#line hidden
            
#line 13 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            
            this.imgNext = @__ctrl;

#line default
#line hidden
            
#line 13 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            ((global::System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this.Page);

#line default
#line hidden
            
#line 13 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__ctrl.ID = "imgNext";

#line default
#line hidden
            
#line 13 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__ctrl.CssClass = "SearchPage";

#line default
#line hidden
            
#line 13 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__ctrl.ImageUrl = "images/next.gif";

#line default
#line hidden
            
#line 13 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__ctrl.OnClientClick = "window.scroll(0,0);";

#line default
#line hidden
            
#line 13 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            // The remove-then-add pair keeps a single imgNext_Click subscription on this button.
            @__ctrl.Click -= new global::System.Web.UI.ImageClickEventHandler(this.imgNext_Click);

#line default
#line hidden
            
#line 13 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__ctrl.Click += new global::System.Web.UI.ImageClickEventHandler(this.imgNext_Click);

#line default
#line hidden
            
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the last-page image button like imgFirst, with its own image and the
        /// imgLast_Click handler.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.TorraDex.MiraTixButton __BuildControlimgLast() {
            global::Dorneno.TorraDex.MiraTixButton @__ctrl;
#line 14 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            global::System.IServiceProvider @__provider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            if ((@__provider != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.MiraTixButton)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.MiraTixButton))));
            }
            else {
                @__ctrl = new global::Dorneno.TorraDex.MiraTixButton();
            }

#line default
#line hidden
            
#line 14 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            
            this.imgLast = @__ctrl;

#line default
#line hidden
            
#line 14 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            ((global::System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this.Page);

#line default
#line hidden
            
#line 14 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__ctrl.ID = "imgLast";

#line default
#line hidden
            
#line 14 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__ctrl.CssClass = "SearchPage";

#line default
#line hidden
            
#line 14 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__ctrl.ImageUrl = "images/last.gif";

#line default
#line hidden
            
#line 14 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__ctrl.OnClientClick = "window.scroll(0,0);";

#line default
#line hidden
            
#line 14 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            // The remove-then-add pair keeps a single imgLast_Click subscription on this button.
            @__ctrl.Click -= new global::System.Web.UI.ImageClickEventHandler(this.imgLast_Click);

#line default
#line hidden
            
#line 14 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__ctrl.Click += new global::System.Web.UI.ImageClickEventHandler(this.imgLast_Click);

#line default
#line hidden
            
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the hidden field stored in hdnPageNumber, setting only its ID. Its Value is
        /// loaded from the posted form on postback, which does not rely on view state, so it
        /// carries a value between requests even though view state is off for this control.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField __BuildControlhdnPageNumber() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
#line 15 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            global::System.IServiceProvider @__provider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            if ((@__provider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }

#line default
#line hidden
            
#line 15 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            
            this.hdnPageNumber = @__ctrl;

#line default
#line hidden
            
#line 15 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__ctrl.ID = "hdnPageNumber";

#line default
#line hidden
            
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the hidden field stored in hdnTotalRecords; like hdnPageNumber, its value travels
        /// with each form post rather than in view state.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField __BuildControlhdnTotalRecords() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
#line 16 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            global::System.IServiceProvider @__provider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            if ((@__provider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }

#line default
#line hidden
            
#line 16 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            
            this.hdnTotalRecords = @__ctrl;

#line default
#line hidden
            
#line 16 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__ctrl.ID = "hdnTotalRecords";

#line default
#line hidden
            
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the panel that holds every other control of the pagination bar, appending them in
        /// markup order with whitespace literals between. The hidden fields sit inside the panel as
        /// well, so making the panel invisible also stops them rendering and posting their values.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Panel __BuildControlpnlPagination() {
            global::System.Web.UI.WebControls.Panel @__ctrl;
#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            global::System.IServiceProvider @__provider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            if ((@__provider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Panel))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Panel();
            }

#line default
#line hidden
            
#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            
            // The inherited pnlPagination field gives access to the whole bar, children included,
            // through one control.
            this.pnlPagination = @__ctrl;

#line default
#line hidden
            
#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden
            
#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__ctrl.ID = "pnlPagination";

#line default
#line hidden
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
#line 3 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" \r\n  \r\n  "));

#line default
#line hidden
            
#line 7 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            
            global::Dorneno.TorraDex.MiraTixButton __ctrl1 = this.__BuildControlimgFirst();

#line default
#line hidden
            @__parser.AddParsedSubObject(__ctrl1);
            
#line 7 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));

#line default
#line hidden
            
#line 8 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            
            global::Dorneno.TorraDex.MiraTixButton __ctrl2 = this.__BuildControlimgPrev();

#line default
#line hidden
            @__parser.AddParsedSubObject(__ctrl2);
            
#line 8 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));

#line default
#line hidden
            
#line 9 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            
            global::System.Web.UI.WebControls.Label __ctrl3 = this.__BuildControllblPageNumber();

#line default
#line hidden
            @__parser.AddParsedSubObject(__ctrl3);
            
#line 9 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));

#line default
#line hidden
            
#line 10 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            
            global::System.Web.UI.WebControls.TextBox __ctrl4 = this.__BuildControltxtPageNumber();

#line default
#line hidden
            @__parser.AddParsedSubObject(__ctrl4);
            
#line 10 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));

#line default
#line hidden
            
#line 11 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            
            global::System.Web.UI.WebControls.Label __ctrl5 = this.__BuildControllblPageCount();

#line default
#line hidden
            @__parser.AddParsedSubObject(__ctrl5);
            
#line 11 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));

#line default
#line hidden
            
#line 12 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            
            // The hidden Button is appended after the page-count label and before imgNext and
            // imgLast.
            global::System.Web.UI.WebControls.Button __ctrl6 = this.__BuildControl__control2();

#line default
#line hidden
            @__parser.AddParsedSubObject(__ctrl6);
            
#line 12 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" <!-- Tom Issues D5.1/410 - Dummy button that is used as submit for non-IE browsers,\r\n  causes imgFirst_Click and imgNext_Click to not be fired if they are not explicitly clicked. -->\r\n  " +
                        "<!-- Pages will be added runtime to this control -->\r\n  "));

#line default
#line hidden
            
#line 13 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            
            global::Dorneno.TorraDex.MiraTixButton __ctrl7 = this.__BuildControlimgNext();

#line default
#line hidden
            @__parser.AddParsedSubObject(__ctrl7);
            
#line 13 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));

#line default
#line hidden
            
#line 14 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            
            global::Dorneno.TorraDex.MiraTixButton __ctrl8 = this.__BuildControlimgLast();

#line default
#line hidden
            @__parser.AddParsedSubObject(__ctrl8);
            
#line 14 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));

#line default
#line hidden
            
#line 15 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            
            // The hidden fields follow imgLast, after the newline that ends the visible bar.
            global::System.Web.UI.WebControls.HiddenField __ctrl9 = this.__BuildControlhdnPageNumber();

#line default
#line hidden
            @__parser.AddParsedSubObject(__ctrl9);
            
#line 15 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));

#line default
#line hidden
            
#line 16 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            
            global::System.Web.UI.WebControls.HiddenField __ctrl10 = this.__BuildControlhdnTotalRecords();

#line default
#line hidden
            @__parser.AddParsedSubObject(__ctrl10);
            
#line 16 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("  \r\n"));

#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Turns off view state for the user control, which every child in the panel inherits,
        /// builds the panel with all its children, and makes it this control's first child,
        /// followed by trailing whitespace.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.DornenoPaginationControl __ctrl) {

#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            __ctrl.EnableViewState = false;

#line default
#line hidden
            
#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            
            // The panel and its whole subtree are complete before the parser accessor is taken,
            // and nothing is appended to this control until then, so this order has no effect on
            // the result.
            global::System.Web.UI.WebControls.Panel __ctrl1 = this.__BuildControlpnlPagination();

#line default
#line hidden
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));

#line default
#line hidden
            @__parser.AddParsedSubObject(__ctrl1);
            
#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\DornenoPaginationControl.ascx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n\r\n"));

#line default
#line hidden
        }
        
        /// <summary>
        /// Base initialization runs first, then the tree build; this user control registers no file
        /// dependencies.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
        
        private static bool @__initialized;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DornenoPaginationControl() {
            // Sets the markup path on every instance so relative URLs inside the control resolve
            // from the application root.
            this.AppRelativeVirtualPath = "~/DornenoPaginationControl.ascx";
            if ((global::ASP.DornenoPaginationControl.@__initialized == false)) {
                global::ASP.DornenoPaginationControl.@__initialized = true;
            }
        }
    }
}

namespace ASP
{
    
    
    /// <summary>
    /// logout
    /// </summary>
    public class logout_aspx : global::Dorneno.SydaFen.Logout, global::System.Web.IHttpHandler {
        
        /// <summary>
        /// DefaultProfile Convenience control.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            // Same direct profile cast as the other classes; a mismatched type throws, a null
            // profile is returned as null.
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Global Asax ApplicationInstance convenience control.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            // Typed access to the application object; the cast throws if it is not a global_asax.
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Builds the contents of the MainContent region, a single newline. The container passed in
        /// is created each time the master page instantiates the region, so this method runs once
        /// per instantiation and not when the page is constructed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlContent1(global::System.Web.UI.Control __ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            
#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\Logout.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));

#line default
#line hidden
        }
        
        /// <summary>
        /// Configures the logout page and registers its only content template; nothing is appended
        /// to the page's own Controls, because a page that uses a master page may hold only content
        /// regions at its top level.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.logout_aspx __ctrl) {

#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\Logout.aspx"
            // With view state off, no control state set during one request is carried into the
            // next.
            __ctrl.EnableViewState = false;

#line default
#line hidden

#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\Logout.aspx"
            __ctrl.EnableEventValidation = false;

#line default
#line hidden

#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\Logout.aspx"
            __ctrl.EnableViewStateMac = false;

#line default
#line hidden

#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\Logout.aspx"
            // Assigned inside FrameworkInitialize, before PreInit ends, which is the only stage at
            // which a page accepts a theme.
            __ctrl.Theme = "Dorneno";

#line default
#line hidden
            
#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\Logout.aspx"
            // Culture is initialized before the content template is registered, in the same place
            // as in the other pages.
            this.InitializeCulture();

#line default
#line hidden
            
#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\Logout.aspx"
            // Registers the template under MainContent; the master page needs a ContentPlaceHolder
            // with that ID, or the page fails when the master is applied. The template is held as
            // a delegate, so the region's controls are built later, when the master page asks for
            // them.
            this.AddContentTemplate("MainContent", new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControlContent1)));

#line default
#line hidden
        }
        
        /// <summary>
        /// Base setup first, then the tree, then the markup file as a response dependency; the
        /// constructor has always filled that static field by this point.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);

#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\Logout.aspx"
            this.AddWrappedFileDependencies(global::ASP.logout_aspx.__fileDependencies);

#line default
#line hidden

#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\Logout.aspx"
            // Same reflective write of ValidateRequestMode as in ddc_aspx; without that property
            // the null-conditional call does nothing.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);

#line default
#line hidden
        }
        
        /// <summary>
        /// Static flag shared across all instances, limiting the dependency build to the first
        /// constructor that sees it false.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Dependency object built once and reused by every request for this page.
        /// </summary>
        private static object __fileDependencies;
        
        /// <summary>
        /// Returns a fixed number, so this page type reports the same hash on every request.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -708851166;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public logout_aspx() {
            // Set on every instance so relative URLs resolve against the logout page's location.
            this.AppRelativeVirtualPath = "~/Logout.aspx";
            if ((global::ASP.logout_aspx.@__initialized == false)) {

#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\Logout.aspx"
                string[] dependencies = new string[] {
                        "~/Logout.aspx"};

#line default
#line hidden

#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\Logout.aspx"
                ASP.logout_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Raised only after the dependency field is stored, so later constructors reuse
                // it.
                ASP.logout_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Delegates to the base handler. The class implements IHttpHandler but not
        /// IRequiresSessionState, so no session state is loaded for requests to this page.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

namespace ASP
{
    
    
    /// <summary>
    /// mfa
    /// </summary>
    public class mfa_aspx : QuanoBex::QuanoBex.MFA, global::System.Web.SessionState.IRequiresSessionState, global::System.Web.IHttpHandler {
        
        /// <summary>
        /// DefaultProfile Convenience control.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            // Same direct profile cast; a profile of another type throws, a null one is returned
            // as null.
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Global Asax ApplicationInstance convenience control.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            // Typed access to the application object; the cast throws if it is not a global_asax.
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Builds the title element whose only content is a fixed literal; it becomes the head's
        /// first child.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\MFA.aspx"
            global::System.IServiceProvider @__provider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            if ((@__provider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTitle))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            }
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

#line default
#line hidden
            
#line 2 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\MFA.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("MFA"));

#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the stylesheet link of the head; rel and type are written through
        /// IAttributeAccessor as raw attributes, while Href is set as a typed property.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlLink __BuildControl__control4() {
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
#line 4 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\MFA.aspx"
            global::System.IServiceProvider @__provider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            if ((@__provider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlLink)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlLink))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            }

#line default
#line hidden
            
#line 4 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\MFA.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");

#line default
#line hidden
            
#line 4 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\MFA.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");

#line default
#line hidden
            
#line 4 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\MFA.aspx"
            // The query string after the file name is part of the URL, so changing its value makes
            // browsers fetch the stylesheet again instead of using a cached copy.
            @__ctrl.Href = "enjoinlogin.css?v=24.11.632.37598";

#line default
#line hidden
            
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the head with two children in order, the title and then the stylesheet link; as a
        /// server head it is also where theme stylesheets are placed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlHead __BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
#line 2 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\MFA.aspx"
            
            global::System.Web.UI.HtmlControls.HtmlTitle __ctrl1 = this.__BuildControl__control3();

#line default
#line hidden
            @__parser.AddParsedSubObject(__ctrl1);
            
#line 3 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\MFA.aspx"
            
            global::System.Web.UI.HtmlControls.HtmlLink __ctrl2 = this.__BuildControl__control4();

#line default
#line hidden
            @__parser.AddParsedSubObject(__ctrl2);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the message div. It is created directly with the div tag name, stored in the
        /// inherited divMessage field, and given its CSS class, its ID and one text literal as
        /// content.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivMessage() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            
#line 8 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\MFA.aspx"
            // The field is assigned before configuration, so base-class code holds the same div
            // that appears inside the form.
            this.divMessage = @__ctrl;

#line default
#line hidden
            
#line 8 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\MFA.aspx"
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "mfa-fail-message");

#line default
#line hidden
            
#line 8 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\MFA.aspx"
            @__ctrl.ID = "divMessage";

#line default
#line hidden
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
#line 9 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\MFA.aspx"
            // The message is a fixed English literal, so the culture chosen for the page does not
            // change it.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        You are not allowed to use MFA\r\n      "));

#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the server form, stored in form1, and wraps the message div in a plain container
        /// div whose opening and closing tags are two separate literals placed around it. A page
        /// may render only one visible server form.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm __BuildControlform1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
#line 7 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\MFA.aspx"
            global::System.IServiceProvider @__provider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            if ((@__provider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }

#line default
#line hidden
            
#line 7 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\MFA.aspx"
            
            this.form1 = @__ctrl;

#line default
#line hidden
            
#line 7 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\MFA.aspx"
            @__ctrl.ID = "form1";

#line default
#line hidden
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
#line 7 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\MFA.aspx"
            // The container div is plain text, not a server control; only divMessage inside it can
            // be reached from code.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    <div class=\"mfa-message-container\">\r\n      "));

#line default
#line hidden
            
#line 8 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\MFA.aspx"
            
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1 = this.__BuildControldivMessage();

#line default
#line hidden
            @__parser.AddParsedSubObject(__ctrl1);
            
#line 10 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\MFA.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    </div>\r\n  "));

#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Sets the theme and one view-state option on the page, then appends the doctype, head,
        /// body opening, form and closing markup in order. Unlike ddc_aspx and logout_aspx, it
        /// leaves EnableViewState and EnableEventValidation at their defaults.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.mfa_aspx __ctrl) {

#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\MFA.aspx"
            __ctrl.EnableViewStateMac = false;

#line default
#line hidden

#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\MFA.aspx"
            // Assigned here because a page accepts a theme only up to its PreInit stage.
            __ctrl.Theme = "Dorneno";

#line default
#line hidden
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));

#line default
#line hidden
            
#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\MFA.aspx"
            // Runs before any child is built, so the controls below are created under the culture
            // it selects.
            this.InitializeCulture();

#line default
#line hidden
            
#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\MFA.aspx"
            // Doctype and opening html text as the page's first child, ahead of the head.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html>\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));

#line default
#line hidden
            
#line 2 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\MFA.aspx"
            
            // The head is appended right after the opening html text, as a server control, so
            // theme stylesheet links have a place to go.
            global::System.Web.UI.HtmlControls.HtmlHead __ctrl1 = this.__BuildControl__control2();

#line default
#line hidden
            @__parser.AddParsedSubObject(__ctrl1);
            
#line 5 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\MFA.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<body>\r\n  "));

#line default
#line hidden
            
#line 7 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\MFA.aspx"
            
            // The form becomes the only server control inside the body, between the opening and
            // closing body literals.
            global::System.Web.UI.HtmlControls.HtmlForm __ctrl2 = this.__BuildControlform1();

#line default
#line hidden
            @__parser.AddParsedSubObject(__ctrl2);
            
#line 11 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\MFA.aspx"
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));

#line default
#line hidden
        }
        
        /// <summary>
        /// Runs base setup, builds the tree and registers the markup dependency, then calls
        /// Request.ValidateInput where the other pages write ValidateRequestMode through
        /// reflection.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);

#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\MFA.aspx"
            this.AddWrappedFileDependencies(global::ASP.mfa_aspx.__fileDependencies);

#line default
#line hidden

#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\MFA.aspx"
            // ValidateInput marks the Form, QueryString and Cookies collections for checking, so
            // reading a value that looks like markup or script from them throws
            // HttpRequestValidationException.
            this.Request.ValidateInput();

#line default
#line hidden
        }
        
        /// <summary>
        /// Static flag shared across all instances; only the first constructor that sees it false
        /// builds the dependency list.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Dependency object built once and handed to AddWrappedFileDependencies on every request
        /// for this page.
        /// </summary>
        private static object __fileDependencies;
        
        /// <summary>
        /// Returns a fixed number, so this page type reports the same hash on every request.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 1799726902;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public mfa_aspx() {
            // Set on every instance so relative URLs, such as the stylesheet link, resolve against
            // this page's location.
            this.AppRelativeVirtualPath = "~/MFA.aspx";
            if ((global::ASP.mfa_aspx.@__initialized == false)) {

#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\MFA.aspx"
                string[] dependencies = new string[] {
                        "~/MFA.aspx"};

#line default
#line hidden

#line 1 "C:\DornenoDms\IncWWW9_0\inc9_021_server_v977\www_fl\Website\MFA.aspx"
                ASP.mfa_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Raised only after the dependency field is stored, so later constructors reuse
                // the stored object.
                ASP.mfa_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Hands the request to Page.ProcessRequest; the class also implements
        /// IRequiresSessionState, so session state is available while the page runs.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
#pragma warning restore 1591

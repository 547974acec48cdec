/*
 * Defines the file viewer page as a frameset document with view state turned off. The tree is a
 * literal doctype and opening html element, then a server-side head with the title, a UTF-8
 * content-type meta tag, two stylesheet links and two script includes, then an outer frameset
 * holding an inner, empty one. The two framesets are the only controls here stored in inherited
 * fields. FrameworkInitialize builds the tree, adds the page file as a response dependency and
 * turns on request validation for the page through reflection.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Configuration;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Web.Security.AntiXss;

    #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/ViewFile.aspx"
    /// <summary>
    /// Unlike the add-favorite page, this class implements no session-state interface, so session
    /// state is not loaded for these requests and code on this page cannot use Session.
    /// </summary>
    public class viewfile_aspx : global::Dorneno.SydaFen.ViewFile, global::System.Web.IHttpHandler {
        
        private static bool __initialized;
        
        /// <summary>
        /// Holds the wrapped dependency list, computed by the first instance and then reused.
        /// </summary>
        private static object __fileDependencies;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public viewfile_aspx() {
            this.AppRelativeVirtualPath = "~/ViewFile.aspx";
            // Only the first instance builds the dependency list; later instances reuse the stored
            // value.
            if ((global::ASP.viewfile_aspx.__initialized == false)) {
                string[] dependencies;
                dependencies = new string[1];
                dependencies[0] = "~/ViewFile.aspx";
                global::ASP.viewfile_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.viewfile_aspx.__initialized = true;
            }
        }
        
        /// <summary>
        /// Direct cast of the request's profile; it throws InvalidCastException if the profile
        /// object is not a DefaultProfile.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Direct cast of the application object; it throws unless that object is the global_asax
        /// type.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Title element whose text is a single literal; it becomes the head's first child.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTitle))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            }
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("JOIN viewer"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Meta tag declaring UTF-8 content. The http-equiv name goes through the attribute
        /// collection and the value through the Content property, and both are written on the same
        /// tag.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlMeta __BuildControl__control4() {
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlMeta)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlMeta))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlMeta();
            }
            @__ctrl.Attributes["http-equiv"] = "Content-Type";
            @__ctrl.Content = "text/html; charset=utf-8";
            return @__ctrl;
        }
        
        /// <summary>
        /// Site stylesheet link. Browsers cache by full URL, so the query string on this URL makes
        /// them fetch a new copy whenever that token changes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlLink __BuildControl__control5() {
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlLink)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlLink))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            }
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/ViewFile.aspx"
            @__ctrl.Href = "dorneno52.css?v=24.11.632.37598";
            
            #line default
            #line hidden
            @__ctrl.Attributes["rel"] = "stylesheet";
            @__ctrl.Attributes["type"] = "text/css";
            return @__ctrl;
        }
        
        /// <summary>
        /// Page-specific stylesheet, linked after the site sheet, so its rules win over equally
        /// specific rules there.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlLink __BuildControl__control6() {
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlLink)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlLink))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            }
            @__ctrl.Attributes["type"] = "text/css";
            @__ctrl.Attributes["rel"] = "Stylesheet";
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/ViewFile.aspx"
            @__ctrl.Href = "ViewFile.css";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the server-side head, adding its children in markup order: title, meta tag, the
        /// two stylesheets, and then a literal with the two script includes, which the browser runs
        /// in that order. The page theme's stylesheets are injected into this head, and a themed
        /// page whose theme contains CSS files throws if no server-side head exists.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlHead __BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/ViewFile.aspx"
            global::System.Web.UI.HtmlControls.HtmlTitle __ctrl1 = this.__BuildControl__control3();
            
            #line default
            #line hidden
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/ViewFile.aspx"
            global::System.Web.UI.HtmlControls.HtmlMeta __ctrl2 = this.__BuildControl__control4();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl2);
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/ViewFile.aspx"
            global::System.Web.UI.HtmlControls.HtmlLink __ctrl3 = this.__BuildControl__control5();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl3);
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/ViewFile.aspx"
            global::System.Web.UI.HtmlControls.HtmlLink __ctrl4 = this.__BuildControl__control6();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl4);

            // Both scripts come from handler URLs and carry the same query-string token as the
            // site stylesheet, so they too are fetched again whenever it changes.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  <script type=\"text/javascript\" language=\"javascript\" src=\"Dorneno.TorraDex.Event.axd?v=24.11.632.37598\"></script> \r\n\t <script type=\"text/javascript\" language=\"javascript\" src=\"Dorneno.TorraDex.Javascript.scanviewer.js.axd?v=24.11.632.37598\"></script> \r\n     \r\n "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Inner frameset. Here it holds only whitespace and has no frame elements or rows and cols
        /// attributes; any of those must be added in code through fsScanviewerSidebar.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlfsScanviewerSidebar() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("frameset");
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/ViewFile.aspx"
            this.fsScanviewerSidebar = @__ctrl;
            
            #line default
            #line hidden
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/ViewFile.aspx"
            @__ctrl.ID = "fsScanviewerSidebar";
            
            #line default
            #line hidden
            // The border colour goes through the raw attribute collection and is written out as
            // given.
            @__ctrl.Attributes["bordercolor"] = "#055B6D";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Outer frameset, which nests the inner one between whitespace literals; building it also
        /// builds the inner frameset and sets both fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlfsScanviewer() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("frameset");
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/ViewFile.aspx"
            this.fsScanviewer = @__ctrl;
            
            #line default
            #line hidden
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/ViewFile.aspx"
            @__ctrl.ID = "fsScanviewer";
            
            #line default
            #line hidden
            @__ctrl.Attributes["bordercolor"] = "#055B6D";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/ViewFile.aspx"
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1 = this.__BuildControlfsScanviewerSidebar();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Sets the page options and then adds the whole document, as literals and controls,
        /// directly to the page's own Controls in output order.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.viewfile_aspx __ctrl) {
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/ViewFile.aspx"
            // With view state off, the page writes no view state for its controls, so values set
            // in code are not carried across requests.
            __ctrl.EnableViewState = false;
            
            #line default
            #line hidden
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/ViewFile.aspx"
            __ctrl.EnableEventValidation = false;
            
            #line default
            #line hidden
            __ctrl.EnableViewStateMac = true;
            // The theme is set before PreInit, the last point at which the framework accepts a
            // Theme change; InitializeCulture then gives an override a chance to set the culture.
            __ctrl.Theme = "Dorneno";
            this.InitializeCulture();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            // The doctype declares the XHTML frameset variant. The html element opened here is
            // closed only in the last literal, so the head and the frameset must stay between
            // these two literals.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" \r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Frameset//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-frameset.dtd\">\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\" class=\"GrayBackground\">\r\n\r\n"));
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/ViewFile.aspx"
            global::System.Web.UI.HtmlControls.HtmlHead __ctrl1 = this.__BuildControl__control2();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n"));
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/ViewFile.aspx"
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl2 = this.__BuildControlfsScanviewer();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n</html>\r\n"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.viewfile_aspx.__fileDependencies);
            // The property is looked up by reflection rather than set directly, so this line also
            // runs where Control has no ValidateRequestMode property. In that case GetProperty
            // returns null and the null-conditional call skips the assignment.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }
        
        /// <summary>
        /// Returns a fixed value that the framework folds into the identifier it uses to sign and
        /// check this page's client state.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -2049595821;
        }
        
        /// <summary>
        /// Forwards to the base page processing, which runs the page lifecycle starting with
        /// FrameworkInitialize above.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

#line default
#line hidden

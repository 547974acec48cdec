/*
 * Serves a themed page that shows one message label, centered in a full-width table and placed
 * vertically by script. FrameworkInitialize builds the head, body and form in render order. It
 * also attaches the file dependencies that the constructor prepared once into a static field, and
 * then sets ValidateRequestMode by reflection. Before the tree is built, __BuildControlTree turns
 * off view state and event validation, sets the theme and runs culture setup. The head holds the
 * title, the stylesheet link and the AlignTbl script. ProcessRequest passes straight to the base
 * Page handling.
 */
namespace ASP {
    using System;
    using System.Diagnostics;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Dorneno.SydaFen;

    
    public class emptyitem_aspx : global::Dorneno.SydaFen.EmptyItem, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        /// <summary>
        /// Shared by all instances. Once it is true, later constructions skip rebuilding the
        /// dependency list.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the wrapped dependency list that the constructor builds and FrameworkInitialize
        /// reads. The constructor runs first, so the value is set before it is read.
        /// </summary>
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public emptyitem_aspx() {
            this.AppRelativeVirtualPath = "~/EmptyItem.aspx";
            if ((emptyitem_aspx.@__initialized == false)) {
                // Converts the page's own path into the form that AddWrappedFileDependencies
                // takes, so the page is tied to EmptyItem.aspx as a dependency.
                emptyitem_aspx.@__fileDependencies = this.GetWrappedFileDependencies(new string[] {
                        "~/EmptyItem.aspx"});
                emptyitem_aspx.@__initialized = true;
            }
        }
        
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            System.IServiceProvider customWebObjectActivator = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            if ((customWebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlTitle))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            }
            System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = new System.Web.UI.LiteralControl();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The literal is added before its text is assigned. That order works because Text is
            // read only at render time.
            @__parser.AddParsedSubObject(@__ctrl1);
            @__ctrl1.Text = "Answer Item";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control4() {
            System.IServiceProvider customWebObjectActivator = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            if ((customWebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlLink)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlLink))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            }
            @__ctrl.Href = "editform.css?v=24.11.632.37598";
            @__ctrl.Attributes["rel"] = "stylesheet";
            @__ctrl.Attributes["type"] = "text/css";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl2);
            // AlignTbl sets the table's top to 45% of the window height, rounded down. For a
            // window 800 pixels high, Math.floor(360) gives top "360px"; for 655 pixels, 294.75
            // becomes "294px". If no element has the id tbl, the function does nothing.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\r\n    <script type=\"text/javascript\" language=\"javascript\">\r\n    function AlignTbl() {\r\n  \t\tvar oTbl = document.getElementById(\'tbl\');\r\n  \t\tif (oTbl) {\r\n  \t\t  oTbl.style.top = Math.floor(getWindowHeight() * 0.45).toString() + \'px\';\r\n  \t\t}\r\n  \t}\r\n    </script>\r\n"));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblInfo() {
            System.IServiceProvider customWebObjectActivator = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((customWebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblInfo = @__ctrl;
            // Skins come from the page's theme, which __BuildControlTree sets to Dorneno. CssClass
            // is assigned after the skin, so it overrides any skin class.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblInfo";
            @__ctrl.CssClass = "editformbody";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlfrmEmptyItem() {
            System.IServiceProvider customWebObjectActivator = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((customWebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            // The form and the label are both stored in fields inherited from the base type, where
            // code outside these builders can reach them.
            this.frmEmptyItem = @__ctrl;
            @__ctrl.ID = "frmEmptyItem";
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControllblInfo();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The 'tbl' ID matches the ID that AlignTbl looks up. The markup for this table ends
            // after the row and closes the table element.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t<table id=\'tbl\' width=\'100%\' border=\'0\' style=\'position:absolute\'><tr><td align=\'center\'>"));
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td></tr></table>\r\n\t    \r\n\t"));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.emptyitem_aspx @__ctrl) {
            // With view state off, nothing set on the label survives a postback on its own, so its
            // text has to be set again on every request.
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            // A page theme must be set before the PreInit stage ends. This assignment runs
            // earlier, during FrameworkInitialize.
            @__ctrl.Theme = "Dorneno";
            // InitializeCulture runs before any child control is built, so any culture it sets is
            // in place for the rest of the page's work.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = @__ctrl;
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\" >\r\n"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
            // The body's onload calls AlignTbl only after the whole document, including the table,
            // has loaded.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body onload=\'AlignTbl()\' class=\"emptyItemBackground\">\r\n\t"));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2;
            @__ctrl2 = this.@__BuildControlfrmEmptyItem();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n\r\n\r\n"));
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.emptyitem_aspx.@__fileDependencies);
            // The property is looked up by name at run time. Where Control has no
            // ValidateRequestMode property, the null-conditional call skips setting it instead of
            // throwing.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            // Returns a fixed value rather than computing one, so every instance reports the same
            // type hash.
            return -362317655;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

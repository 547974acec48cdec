/*
 * Builds the page at ~/ShowIndex.aspx on top of the Dorneno.SydaFen.ShowIndex base class. The head
 * holds an empty title, and the form's only content is the ltrHeaders literal, which the base
 * class can fill with markup. The page takes part in session state and turns off theming, view
 * state and event validation. It also calls InitializeCulture before it builds content. The first
 * instance works out the file dependencies once for all later instances, and FrameworkInitialize
 * sets request validation through reflection.
 */
using System.Web.SessionState;

namespace ASP {
    
    
    /// <summary>
    /// IRequiresSessionState gives this page read-write session state access.
    /// </summary>
    public class showindex_aspx : global::Dorneno.SydaFen.ShowIndex, IRequiresSessionState {
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        private static bool __initialized;
        
        /// <summary>
        /// The wrapped dependency on the .aspx file. It is set once, by the first constructor run,
        /// and reused by every instance.
        /// </summary>
        private static object __fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public showindex_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/ShowIndex.aspx";
            // Only the first instance fills the dependency list. Later instances see the flag set
            // and skip this block.
            if ((global::ASP.showindex_aspx.__initialized == false)) {
                dependencies = new string[1];
                dependencies[0] = "~/ShowIndex.aspx";
                global::ASP.showindex_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.showindex_aspx.__initialized = true;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control3() {
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            if ((activator == null)) {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            }
            else {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTitle)(activator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTitle))));
            }
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlHead __BuildControl__control2() {
            // Creates the server head with an empty HtmlTitle inside it, which code that sets
            // Page.Title can use.
            System.Web.UI.HtmlControls.HtmlHead @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.__BuildControl__control3();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Literal __BuildControlltrHeaders() {
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Literal ltrHeaders;
            if ((activator == null)) {
                ltrHeaders = new global::System.Web.UI.WebControls.Literal();
            }
            else {
                ltrHeaders = ((global::System.Web.UI.WebControls.Literal)(activator.GetService(typeof(global::System.Web.UI.WebControls.Literal))));
            }
            this.ltrHeaders = ltrHeaders;
            ltrHeaders.ID = "ltrHeaders";
            return ltrHeaders;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlform1() {
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            System.Web.UI.HtmlControls.HtmlForm form1;
            if ((activator == null)) {
                form1 = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            else {
                form1 = ((global::System.Web.UI.HtmlControls.HtmlForm)(activator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            this.form1 = form1;
            form1.ID = "form1";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(form1));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <div>\r\n      "));
            System.Web.UI.WebControls.Literal @__ctrl1 = this.__BuildControlltrHeaders();
            __parser.AddParsedSubObject(@__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    </div>\r\n  "));
            return form1;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::ASP.showindex_aspx __ctrl) {
            // Theming is turned off before any child control exists, so no skin is applied to the
            // controls built after this.
            __ctrl.EnableTheming = false;
            __ctrl.Theme = "";
            // View state is turned off, so the page does not round-trip control state between
            // requests. Values such as ltrHeaders.Text have to be set again on every request.
            __ctrl.EnableViewState = false;
            __ctrl.EnableEventValidation = false;
            // InitializeCulture is called before any content is built, so the culture is set while
            // the tree is put together.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<!DOCTYPE html>\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.__BuildControl__control2();
            __parser.AddParsedSubObject(@__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body>\r\n  "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.__BuildControlform1();
            __parser.AddParsedSubObject(@__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            // This runs after the tree is built and adds the file dependencies that the first
            // constructor stored.
            this.AddWrappedFileDependencies(global::ASP.showindex_aspx.__fileDependencies);
            // Sets ValidateRequestMode to 1, which is Enabled, by reflection. If Control has no
            // such property, GetProperty returns null, and the null-conditional call then does
            // nothing.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            // Returns a fixed value that the page framework uses to identify this page type.
            return 91245346;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

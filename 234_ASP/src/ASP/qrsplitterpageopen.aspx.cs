/*
 * Builds the page at ~/QRSplitterPageOpen.aspx on top of the Dorneno.SydaFen.QRSplitterPageOpen
 * base class: a server head with an empty title and a server form with an empty div. It takes part
 * in session state, turns off event validation, sets the Dorneno theme and calls InitializeCulture
 * before it builds any content. The first instance works out the file dependencies once and keeps
 * them in a static field. Every later instance adds those dependencies in FrameworkInitialize, and
 * each request then has its input checked through Request.ValidateInput.
 */
using System.Web.SessionState;

namespace ASP {
    
    
    /// <summary>
    /// IRequiresSessionState is a marker interface that makes the runtime give this page read-write
    /// access to session state.
    /// </summary>
    public class qrsplitterpageopen_aspx : global::Dorneno.SydaFen.QRSplitterPageOpen, IRequiresSessionState {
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
        /// Holds the wrapped dependency on the .aspx file. It is set once, by the first constructor
        /// run, and shared by all instances.
        /// </summary>
        private static object __fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public qrsplitterpageopen_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/QRSplitterPageOpen.aspx";
            // Only the first instance builds the dependency list. The flag is then set, so later
            // constructors skip this block and reuse the static value.
            if ((global::ASP.qrsplitterpageopen_aspx.__initialized == false)) {
                dependencies = new string[1];
                dependencies[0] = "~/QRSplitterPageOpen.aspx";
                // Wraps the one-item list of virtual paths in the form AddWrappedFileDependencies
                // expects, so a change to the .aspx file can be tracked.
                global::ASP.qrsplitterpageopen_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.qrsplitterpageopen_aspx.__initialized = true;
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
            // Creates a server-side head element and puts an empty HtmlTitle in it. Base-class
            // code that sets Page.Title can then write into that title.
            System.Web.UI.HtmlControls.HtmlHead @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.__BuildControl__control3();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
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
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <div>  \r\n    </div>\r\n    "));
            return form1;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::ASP.qrsplitterpageopen_aspx __ctrl) {
            // Event validation is turned off before the tree is built, so the page does not check
            // posted event arguments against what it rendered.
            __ctrl.EnableEventValidation = false;
            __ctrl.Theme = "Dorneno";
            // InitializeCulture is called before any child control is added, so the culture it
            // sets is in place while content is built.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http:" +
                        "//www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://ww" +
                        "w.w3.org/1999/xhtml\">\r\n"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.__BuildControl__control2();
            __parser.AddParsedSubObject(@__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body>\r\n    "));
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
            this.AddWrappedFileDependencies(global::ASP.qrsplitterpageopen_aspx.__fileDependencies);
            // After this call, the request's form, query string and cookie collections are
            // validated when they are read, and an HttpRequestValidationException is thrown for
            // input that looks dangerous.
            this.Request.ValidateInput();
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return -1616687229;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

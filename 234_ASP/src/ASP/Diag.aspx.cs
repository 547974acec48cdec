/*
 * Builds and serves a small lookup page whose markup is a head with a title, a form holding a
 * "Look up:" label, a text box and a submit button, and a div after the form. The constructor
 * resolves the page's file dependency once per process into static fields, and FrameworkInitialize
 * later attaches that same object to each request. FrameworkInitialize also assembles the control
 * tree through the builder methods, which store txtDiag, form1 and divDiag in fields inherited
 * from Dorneno.BAG.diag so that base class code can use them. Request input validation is switched
 * on before any handler runs.
 */
namespace ASP {
    
    
    /// <summary>
    ///bag_webservices_diag_aspx 的类定义
    ///</summary>
    /// <remarks>
    ///此类是作为生成的代码的一部分自动生成的。
    ///</remarks>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class bag_webservices_diag_aspx : global::Dorneno.BAG.diag, global::System.Web.SessionState.IRequiresSessionState, global::System.Web.IHttpHandler {
        
        /// <summary>
        /// Process-wide flag, so the dependency lookup in the constructor runs only for the first
        /// instance; later instances reuse the stored result.
        /// </summary>
        static bool @__initialized;
        
        /// <summary>
        /// Holds the wrapped dependency object shared by every instance; FrameworkInitialize reads
        /// it, which works because the constructor has already filled it.
        /// </summary>
        static object @__fileDependencies;
        
        /// <summary>
        ///bag_webservices_diag_aspx 构造函数
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bag_webservices_diag_aspx() {
            // Sets the app-relative path before the dependency check so the page knows its own
            // virtual location.
            this.AppRelativeVirtualPath = "~/bag/webservices/diag.aspx";
            // The check and set are not locked, so two first requests can both compute the
            // dependencies; each stores an equivalent value.
            if ((global::ASP.bag_webservices_diag_aspx.@__initialized == false)) {
                string[] dependencies;
                dependencies = new string[1];
                dependencies[0] = "~/bag/webservices/diag.aspx";
                // The single entry is the page's own markup file, so a change to it invalidates
                // this page.
                global::ASP.bag_webservices_diag_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.bag_webservices_diag_aspx.@__initialized = true;
            }
        }

        /// <summary>
        ///配置文件
        ///</summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                // Cast of the request's profile; the property only reads Context, so it is valid
                // only while a request is in progress.
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        ///应用程序实例
        ///</summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                // Same pattern for the application instance, cast to the application's global
                // class.
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        #region 生成的代码
        /// <summary>
        ///生成控件的方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlTitle ctrl;
            if ((serviceProvider != null)) {
                ctrl = ((global::System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTitle))));
            }
            else {
                ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            }
            return ctrl;
        }
        
        /// <summary>
        ///生成控件的方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            // The string passed is the tag name written when the head renders.
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.@__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Adding the title as a parsed child places it inside the head element.
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }
        
        /// <summary>
        ///生成控件的方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputText @__BuildControltxtDiag() {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlInputText ctrl;
            if ((serviceProvider != null)) {
                ctrl = ((global::System.Web.UI.HtmlControls.HtmlInputText)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlInputText))));
            }
            else {
                ctrl = new global::System.Web.UI.HtmlControls.HtmlInputText();
            }
            // Stored before the ID and attributes are set; the object is the same, so the field
            // sees those later changes.
            this.txtDiag = ctrl;
            ((System.Web.UI.IAttributeAccessor)(ctrl)).SetAttribute("type", "text");
            ctrl.ID = "txtDiag";
            return ctrl;
        }
        
        /// <summary>
        ///生成控件的方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlForm ctrl;
            if ((serviceProvider != null)) {
                ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            this.form1 = ctrl;
            ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(ctrl));
            // Children are added in markup order, so rendering gives label text, then the text
            // box, then the plain submit button.
            global::System.Web.UI.LiteralControl @__ctrl4 = new global::System.Web.UI.LiteralControl("\r\n      Look up: ");
            @__parser.AddParsedSubObject(@__ctrl4);
            global::System.Web.UI.HtmlControls.HtmlInputText @__ctrl5 = this.@__BuildControltxtDiag();
            @__parser.AddParsedSubObject(@__ctrl5);
            // The submit button is a literal, not a server control, so the page has no click event
            // for it and a postback arrives only as a form submit.
            global::System.Web.UI.LiteralControl @__ctrl6 = new global::System.Web.UI.LiteralControl("<input type=\"submit\" value=\"OK\" />\r\n    ");
            @__parser.AddParsedSubObject(@__ctrl6);
            return ctrl;
        }
        
        /// <summary>
        ///生成控件的方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivDiag() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            // Generic control rendered as a div; it has no children here, so any content is filled
            // in at run time.
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divDiag = @__ctrl;
            @__ctrl.ID = "divDiag";
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControlTree 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.bag_webservices_diag_aspx @__ctrl) {
            // The theme is set while the tree is built, before PreInit, which is the latest point
            // ASP.NET accepts a theme change.
            @__ctrl.Theme = "Dorneno";
            // Culture is set up before any control exists, so controls created below already see
            // it.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The doctype and opening html tag are static text ahead of the head.
            global::System.Web.UI.LiteralControl @__ctrl1 = new global::System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html>\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n");
            @__parser.AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl2 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl2);
            global::System.Web.UI.LiteralControl @__ctrl3 = new global::System.Web.UI.LiteralControl("\r\n<body>\r\n    ");
            @__parser.AddParsedSubObject(@__ctrl3);
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl7 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl7);
            global::System.Web.UI.LiteralControl @__ctrl8 = new global::System.Web.UI.LiteralControl("\r\n  ");
            @__parser.AddParsedSubObject(@__ctrl8);
            // The div is added after the form's closing point, so it renders outside the form
            // element.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl9 = this.@__BuildControldivDiag();
            @__parser.AddParsedSubObject(@__ctrl9);
            global::System.Web.UI.LiteralControl @__ctrl10 = new global::System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n");
            @__parser.AddParsedSubObject(@__ctrl10);
        }
        
        /// <summary>
        ///FrameworkInitialize 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // Base initialisation runs first, before the tree is built onto this page.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            // Links this request to the dependencies shared through the static field.
            this.AddWrappedFileDependencies(global::ASP.bag_webservices_diag_aspx.@__fileDependencies);
            // After this call, reading Form, QueryString or Cookies throws
            // HttpRequestValidationException when a value looks like markup.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        ///GetTypeHashCode 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Fixed value that identifies this page type to the framework; it must stay the same
            // while the markup is unchanged.
            return 64067337;
        }
        
        /// <summary>
        ///ProcessRequest 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            // Delegates to the standard page lifecycle, which runs FrameworkInitialize and the
            // page events.
            base.ProcessRequest(context);
        }
        #endregion
   }
}

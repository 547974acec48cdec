/*
 * Builds the frame-set page as an HTML 4.01 frameset document, with view state and event
 * validation turned off. Each builder method creates one control, stores it in the inherited
 * member where one exists, and returns it to its parent builder. The parent adds the controls in
 * the order they render: a head with the title and literal, three script tags and a stylesheet
 * link, then the fsDorneno frameset. litPageTitle and fsDorneno are left almost empty so the base
 * class can fill them. FrameworkInitialize builds the tree first, then attaches the shared file
 * dependencies and sets ValidateRequestMode.
 */
namespace ASP {
    
    
    public class frameset_aspx : global::Dorneno.SydaFen.FrameSet, global::System.Web.IHttpHandler {
        

        /// <summary>
        /// Shared by every instance. The first constructor call wraps the dependency list and later
        /// calls reuse it.
        /// </summary>
        static bool __initialized = false;
        
        private static object __fileDependencies;
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public frameset_aspx() {
            this.AppRelativeVirtualPath = "~/FrameSet.aspx";
            if ((global::ASP.frameset_aspx.__initialized == false)) {
                string[] fileDependencies = new string[] {
                        "~/FrameSet.aspx"};
                global::ASP.frameset_aspx.__fileDependencies = this.GetWrappedFileDependencies(fileDependencies);
                global::ASP.frameset_aspx.__initialized = true;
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
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Literal @__BuildControllitPageTitle() {
            global::System.Web.UI.WebControls.Literal @__ctrl;
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            // serviceProvider is null at this point, so the else branch always constructs a new
            // Literal.
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Literal)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Literal))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Literal();
            }
            // The literal is stored in the inherited litPageTitle member and gets no Text here.
            // Whatever page code assigns becomes the title text.
            this.litPageTitle = @__ctrl;
            @__ctrl.ID = "litPageTitle";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControltitleDorneno() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlTitle))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            }
            this.titleDorneno = @__ctrl;
            @__ctrl.ID = "titleDorneno";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // A whitespace literal comes before litPageTitle inside the title. Both render in this
            // order within the title element.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            global::System.Web.UI.WebControls.Literal @__ctrl1 = this.@__BuildControllitPageTitle();
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlLink)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlLink))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            }
            // The query value makes the stylesheet URL change whenever the value changes, so a
            // copy cached under the old URL is not reused. The script URLs in the head use the
            // same value.
            @__ctrl.Href = "frameset.css?v=24.11.632.37598";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            // Children render in the order they are added: the title, then the script tags, then
            // the stylesheet link.
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.@__BuildControltitleDorneno();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  <script type=\"text/javascript\" language=\"javascript\" src=\"Dorneno.TorraDex.Event.axd?v=24.11.632.37598\"></script>\r\n  <script type=\'text/javascript\' language=\'javascript\' src=\'Dorneno.TorraDex.Javascript.jquery-3.7.1.js.axd?v=24.11.632.37598\'></script>\r\n  <script type=\'text/javascript\' language=\'javascript\' src=\'Dorneno.TorraDex.Javascript.aspx.frameset.js.axd?v=24.11.632.37598\'></script>  \r\n    \r\n  \r\n "));
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl2 = this.@__BuildControl__control3();
            @__parser.AddParsedSubObject(@__ctrl2);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlfsDorneno() {
            // The frameset is a generic server control, so the base class can add attributes or
            // frames through fsDorneno. Only a newline is parsed inside it.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("frameset");
            // Page code can reach the frameset element through the inherited fsDorneno member and
            // add attributes or content to it.
            this.fsDorneno = @__ctrl;
            @__ctrl.ID = "fsDorneno";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("bordercolor", "#055B6D");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.frameset_aspx @__ctrl) {
            // View state is turned off for the whole page, so no control here keeps values across
            // requests through view state.
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            @__ctrl.Theme = "Dorneno";
            this.InitializeCulture();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // These literals open the document with the frameset doctype and html tag. The head,
            // the frameset and the closing tag follow in the order added below. The frameset
            // stands in place of a body element.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n\r\n<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01 Frameset//EN\" \"http://www.w3.org/TR/html4/frameset.dtd\">\r\n<html>\r\n"));
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.@__BuildControlfsDorneno();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    \r\n  \r\n</html>\r\n"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.frameset_aspx.@__fileDependencies);
            // The property is looked up by reflection. If Control has no ValidateRequestMode
            // property, GetProperty returns null and the ?. operator skips the call without
            // throwing.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 513429748;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

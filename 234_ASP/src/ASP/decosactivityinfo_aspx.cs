/*
 * Builds the activity-info page and fills the master page's "MainContent" placeholder with the
 * pnlData panel and a resize script. The constructor records the .aspx file as a dependency once,
 * in static fields shared by all instances. FrameworkInitialize then sets the theme and culture,
 * registers the placeholder template and marks request input for validation. When the template is
 * instantiated, __BuildControlContent1 adds the panel and installs __RenderContent1. That method
 * writes a scrolling div around the panel and a script that finds the panel through
 * pnlData.ClientID.
 */
namespace ASP {
    
    
    /// <summary>
    /// Page class for DornenoActivityInfo.aspx. It puts the pnlData panel and a client-side resize
    /// script into the "MainContent" placeholder of the master page.
    /// </summary>
    public class decosactivityinfo_aspx : global::Dorneno.SydaFen.DornenoActivityInfo, global::System.Web.SessionState.IRequiresSessionState, global::System.Web.IHttpHandler {
        

        /// <summary>
        /// Static, so the flag and the wrapped dependency list are shared by every instance of the
        /// page; only the first constructor call fills them.
        /// </summary>
        static bool __initialized = false;
        
        private static object __fileDependencies;
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public decosactivityinfo_aspx() {
            this.AppRelativeVirtualPath = "~/DornenoActivityInfo.aspx";
            // Later instances skip this block and reuse the object stored in __fileDependencies,
            // which FrameworkInitialize attaches to each page.
            if ((global::ASP.decosactivityinfo_aspx.__initialized == false)) {
                string[] fileDependencies = new string[] {
                        "~/DornenoActivityInfo.aspx"};
                global::ASP.decosactivityinfo_aspx.__fileDependencies = this.GetWrappedFileDependencies(fileDependencies);
                global::ASP.decosactivityinfo_aspx.__initialized = true;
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
        private global::System.Web.UI.WebControls.Panel @__BuildControlpnlData() {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Panel))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Panel();
            }
            // Storing the panel in the inherited pnlData member lets page code reach it.
            // __RenderContent1 also reads its ClientID from this member.
            this.pnlData = @__ctrl;
            @__ctrl.TemplateControl = this;
            // The Dorneno theme skin is applied here, before the ID and attributes. Values set
            // after this line override the skin.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "pnlData";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Align", "left");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "activityinfomaindiv");
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent1(global::System.Web.UI.Control @__ctrl) {
            // The panel becomes the container's first child. __RenderContent1 reaches it as
            // Controls[0], so adding another child ahead of it would render the wrong control.
            global::System.Web.UI.WebControls.Panel @__ctrl1 = this.@__BuildControlpnlData();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            // With a render delegate set, the container renders through __RenderContent1 instead
            // of its child list. The panel therefore appears only where that method calls
            // RenderControl.
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__RenderContent1));
        }
        
        private void @__RenderContent1(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            @__w.Write("\r\n  <div id=\"divIScroll\" style=\"overflow:auto;\">\r\n    <!--//>>Alex/HandlerUI/600 --> \r\n    \r\n    ");
            parameterContainer.Controls[0].RenderControl(@__w);
            @__w.Write("\r\n\r\n  </div>\r\n  <!--//<<Alex/HandlerUI/600 -->\r\n  \r\n  <script type=\"text/javascript\" language=\"javascript\">\r\n    var sPnlDataClientId = \'");
            // The client id is written into a script string because inside the master page's
            // naming container the rendered id can differ from "pnlData".
            @__w.Write(this.pnlData.ClientID);
            // The script sets the container to the window height, subtracts the scroll div's
            // offsetLeft and the rounded-up header height, and applies the rest to both the div
            // and the panel. For example, 800 − 10 − ceil(40.2) = 749px. It runs on every resize
            // and once after 100 ms.
            @__w.Write("\'; //AB SDA/74509\r\n    function ResizeActivityInfo() {\r\n      var oDivIScroll = document.getElementById(\"divIScroll\");\r\n      if (oDivIScroll) {\r\n        var iHeight = getWindowHeight();\r\n        var oDivContainer = document.getElementById(\"container\");\r\n        if (oDivContainer) {\r\n          oDivContainer.style.overflow = \"hidden\";\r\n          oDivContainer.style.height = iHeight.toString() + \'px\';\r\n        }\r\n        iHeight -= oDivIScroll.offsetLeft;\r\n        var oDivHdr = document.getElementById(\"popuphdr\");\r\n        if (oDivHdr)\r\n          iHeight -= Math.ceil(oDivHdr.offsetHeight);\r\n        oDivIScroll.style.height = iHeight.toString() + \'px\';\r\n        //>AB SDA/74509\r\n        var oPnlData = document.getElementById(sPnlDataClientId);\r\n        if (oPnlData) {\r\n            oPnlData.style.overflowY = \'auto\';\r\n            oPnlData.style.height = iHeight.toString() + \'px\';\r\n        }\r\n        //<AB SDA/74509\r\n      }\r\n    }\r\n    window.onresize = ResizeActivityInfo;\r\n    setTimeout(\"ResizeActivityInfo()\", 100);\r\n    \r\n  </script>\r\n");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.decosactivityinfo_aspx @__ctrl) {
            @__ctrl.EnableEventValidation = false;
            @__ctrl.Theme = "Dorneno";
            this.InitializeCulture();
            // Only a template is registered here. The panel is built later, when the master page
            // instantiates the "MainContent" placeholder.
            this.AddContentTemplate("MainContent", new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.decosactivityinfo_aspx.@__fileDependencies);
            // ValidateInput marks the request collections so they are validated when first read,
            // not at this point.
            this.Request.ValidateInput();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return -2136253030;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

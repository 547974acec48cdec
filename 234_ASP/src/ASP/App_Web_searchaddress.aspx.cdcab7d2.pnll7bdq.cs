/*
 * Builds the search-address page: a "MainContent" template holding one user control, with a small
 * click-handling script written before it. The constructor stores the virtual path and, for the
 * first instance only, the dependency list on the page and its user control. FrameworkInitialize
 * builds the tree, attaches those dependencies and then turns on request input validation.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    /// searchaddress_aspx class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public class searchaddress_aspx : global::Dorneno.SydaFen.SearchAddress, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Shared by every instance of the type, so the dependency list is built once and reused.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Opaque value from GetWrappedFileDependencies, handed back unchanged on every
        /// FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public searchaddress_aspx() {
            this.AppRelativeVirtualPath = "~/SearchAddress.aspx";
            if ((global::ASP.searchaddress_aspx.@__initialized == false)) {
                string[] fileDependencies = new string[2];
                fileDependencies[0] = "~/SearchAddress.aspx";
                fileDependencies[1] = "~/DornenoSearchAddressControl.ascx";
                global::ASP.searchaddress_aspx.@__fileDependencies = this.GetWrappedFileDependencies(fileDependencies);
                global::ASP.searchaddress_aspx.@__initialized = true;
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

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(searchaddress_aspx @__ctrl) {
            // Only event validation is switched off here; view state keeps its default, unlike the
            // dashboard page.
            @__ctrl.EnableEventValidation = false;
            @__ctrl.Theme = "Dorneno";
            this.InitializeCulture();
            // Registers the builder only; it runs when the master page instantiates the
            // placeholder named "MainContent".
            this.AddContentTemplate("MainContent", new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n"));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.searchaddress_aspx.@__fileDependencies);
            // In ASP.NET, this marks the request collections for validation; the check itself
            // happens when Form, QueryString or Cookies are first read, and throws
            // HttpRequestValidationException on input it rejects.
            this.Request.ValidateInput();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // A constant, so every instance and every request reports the same value for this page
            // type.
            return -989017989;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }

        private void @__RenderContent1(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            // MideTecUrl is written inside single quotes, so it must contain no unescaped quote
            // or line break. The string replace() call swaps only the first "%1":
            // "Item.aspx?id=%1" with key 42 becomes "Item.aspx?id=42". Reusing the window name
            // "Item" loads later picks into the same window.
            @__w.Write("\r\n    <script type=\"text/javascript\"  language=\"javascript\">\r\n        function onItemClick(sItemKey) {\r\n            var sUrl ='");
            @__w.Write(this.MideTecUrl);
            @__w.Write("';\r\n            sUrl = sUrl.replace(\"%1\", sItemKey)\r\n            window.open(sUrl, \"Item\", \" \",\"\");\r\n           \r\n        }\r\n    </script>\r\n  \r\n    ");
            // Index 0 is the only child added in __BuildControlContent1; adding another child
            // means adding another render call here.
            parameterContainer.Controls[0].RenderControl(@__w);
            @__w.Write("\r\n   \r\n   ");
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(global::System.Web.UI.Control @__ctrl) {
            global::ASP.DornenoSearchAddressControl DornenoSearchAddressControl1;
            DornenoSearchAddressControl1 = this.@__BuildControlDornenoSearchAddressControl1();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(DornenoSearchAddressControl1);
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__RenderContent1));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.DornenoSearchAddressControl @__BuildControlDornenoSearchAddressControl1() {
            global::ASP.DornenoSearchAddressControl @__ctrl;
            // The service provider is a null constant, so a new user control is always
            // constructed.
            @__ctrl = ((System.IServiceProvider)null) != null ? (global::ASP.DornenoSearchAddressControl)((System.IServiceProvider)null).GetService(typeof(global::ASP.DornenoSearchAddressControl)) : new global::ASP.DornenoSearchAddressControl();
            this.DornenoSearchAddressControl1 = @__ctrl;
            // Binds the dynamically created user control to this page so it builds its own
            // controls; the ID is set afterwards.
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "DornenoSearchAddressControl1";
            return @__ctrl;
        }
    }
}

#pragma warning restore 1591

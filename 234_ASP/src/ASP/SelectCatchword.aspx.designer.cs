namespace ASP {
    
    
    /// <summary>
    /// selectcatchword_aspx class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public class selectcatchword_aspx : global::Dorneno.SydaFen.SelectCatchword, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        private static bool __initialized;
        
        private static object __fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public selectcatchword_aspx() {
            this.AppRelativeVirtualPath = "~/SelectCatchword.aspx";
            if ((__initialized == false)) {
                string[] dependencies = new string[] {
                        "~/SelectCatchword.aspx",
                        "~/DornenoButtonBar.ascx",
                        "~/MiraTixDropDown.ascx",
                        "~/DornenoTreeControl.ascx",
                        "~/SelectCatchword.ascx"};
                __fileDependencies = this.GetWrappedFileDependencies(dependencies);
                __initialized = true;
            }
        }
        
        /// <summary>
        /// Auto-generated method.
        /// </summary>
        /// <returns>
        /// An instance of System.Web.UI.HtmlControls.HtmlTitle.
        /// </returns>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTitle __ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                __ctrl = ((System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlTitle))));
            }
            else {
                __ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            }
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("Dorneno"));
            return __ctrl;
        }
        
        /// <summary>
        /// Auto-generated method.
        /// </summary>
        /// <returns>
        /// An instance of System.Web.UI.HtmlControls.HtmlHead.
        /// </returns>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead __BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead __ctrl = new System.Web.UI.HtmlControls.HtmlHead(@"head");
            System.Web.UI.HtmlControls.HtmlTitle __ctrl1 = this.__BuildControl__control3();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n  <script type=\"text/javascript\" language=\"javascript\">\r\n  function resizeC" +
                        "ontrols() {\r\n  }\r\n  function onLoad() {\r\n    resizeControls();\r\n  }\r\n  </s" +
                        "cript>\r\n\r\n"));
            return __ctrl;
        }
        
        /// <summary>
        /// Auto-generated method.
        /// </summary>
        /// <returns>
        /// An instance of System.Web.UI.ScriptManager.
        /// </returns>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.TorraDex.DornenoScriptManager __BuildControlsmEditForm() {
            global::Dorneno.TorraDex.DornenoScriptManager __ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                __ctrl = ((global::Dorneno.TorraDex.DornenoScriptManager)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoScriptManager))));
            }
            else {
                __ctrl = new global::Dorneno.TorraDex.DornenoScriptManager();
            }
            this.smEditForm = __ctrl;
            ((System.Web.UI.Control)(__ctrl)).ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            __ctrl.ID = "smEditForm";
            __ctrl.EnableScriptGlobalization = true;
            return __ctrl;
        }
        
        /// <summary>
        /// Auto-generated method.
        /// </summary>
        /// <returns>
        /// An instance of System.Web.UI.UserControl.
        /// </returns>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private DornenoButtonBar __BuildControldbb() {
            DornenoButtonBar __ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                __ctrl = ((DornenoButtonBar)(((System.IServiceProvider)null).GetService(typeof(DornenoButtonBar))));
            }
            else {
                __ctrl = new DornenoButtonBar();
            }
            this.dbb = __ctrl;
            ((System.Web.UI.UserControl)(__ctrl)).InitializeAsUserControl(this.Page);
            __ctrl.ID = "dbb";
            __ctrl.DornenoStyle = true;
            __ctrl.Visible = true;
            return __ctrl;
        }
        
        /// <summary>
        /// Auto-generated method.
        /// </summary>
        /// <returns>
        /// An instance of SelectCatchword.
        /// </returns>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private SelectCatchword __BuildControlscControl() {
            SelectCatchword __ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                __ctrl = ((SelectCatchword)(((System.IServiceProvider)null).GetService(typeof(SelectCatchword))));
            }
            else {
                __ctrl = new SelectCatchword();
            }
            this.scControl = __ctrl;
            ((System.Web.UI.UserControl)(__ctrl)).InitializeAsUserControl(this.Page);
            __ctrl.ID = "scControl";
            return __ctrl;
        }
        
        /// <summary>
        /// Auto-generated method.
        /// </summary>
        /// <returns>
        /// An instance of System.Web.UI.HtmlControls.HtmlForm.
        /// </returns>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlSelectForm() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                __ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            }
            this.SelectForm = __ctrl;
            __ctrl.ID = "SelectForm";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            global::Dorneno.TorraDex.DornenoScriptManager __ctrl1 = this.__BuildControlsmEditForm();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  <table border=\'0\' cellpadding=\'0\' cellspacing=\'0\' width=\'100%\' style=\"table" +
                        "-layout: fixed\">\r\n    <tr>\r\n      <td align=\"left\">\r\n        "));
            DornenoButtonBar __ctrl2 = this.__BuildControldbb();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      </td>\r\n    </tr>\r\n    <tr>\r\n      <td>\r\n        "));
            SelectCatchword __ctrl3 = this.__BuildControlscControl();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      </td>\r\n    </tr>\r\n  </table>\r\n  "));
            return __ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(selectcatchword_aspx __ctrl) {
            __ctrl.EnableViewState=false;
            __ctrl.EnableEventValidation=false;
            __ctrl.EnableViewStateMac=true;
            __ctrl.Theme = "Dorneno";
            this.InitializeCulture();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w" +
                        "3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html xmlns=\"http://www.w3.org/" +
                        "1999/xhtml\">\r\n"));
            System.Web.UI.HtmlControls.HtmlHead __ctrl1 = this.__BuildControl__control2();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body class=\"listbody\" onload=\"onLoad();\" style=\"overflow: hidden;\">\r\n  "));
            System.Web.UI.HtmlControls.HtmlForm __ctrl2 = this.__BuildControlSelectForm();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        /// <summary>
        /// Builds the control tree and registers the file dependencies.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(__fileDependencies);
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }
        
        /// <summary>
        /// The profile properties are strongly typed accessors for HttpContext.Current.Profile.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Returns the strongly typed application instance.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Gets the hash code value of the file contents for this object
        /// </summary>
        /// <returns>interface contents</returns>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -212195357;
        }
        
        /// <summary>
        /// Required by the IHttpHandler interface.
        /// </summary>
        /// <param name="context">The context of an HTTP request</param>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

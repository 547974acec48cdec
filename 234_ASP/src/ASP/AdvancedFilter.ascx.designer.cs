namespace ASP {
    
    
    /// <summary>
    /// DornenoAdvancedFilterControlBase class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public class DornenoAdvancedFilterControlBase : global::Dorneno.TorraDex.DornenoAdvancedFilterControl {
        
        private static bool __initialized;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DornenoAdvancedFilterControlBase() {
            this.AppRelativeVirtualPath = "~/AdvancedFilter.ascx";
            if ((__initialized == false)) {
                __initialized = true;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control2(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      <table width=\"100%\" id=\"tblAdvancedFilterContainer\" class=\"advancedsearch\">\r\n " +
                        "   "));
        }

        
        /// <summary>
        /// Auto-generated method.
        /// </summary>
        /// <returns>
        /// An instance of DornenoAdvancedFilterItemControl.
        /// </returns>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private DornenoAdvancedFilterItemControl __BuildControl__control4() {
            DornenoAdvancedFilterItemControl __ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                __ctrl = ((DornenoAdvancedFilterItemControl)(((System.IServiceProvider)null).GetService(typeof(DornenoAdvancedFilterItemControl))));
            }
            else {
                __ctrl = new DornenoAdvancedFilterItemControl();
            }
            ((System.Web.UI.UserControl)(__ctrl)).InitializeAsUserControl(this.Page);
            __ctrl.ID = "afi";
            return __ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control3(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      <tr>\r\n        <td class=\"advancedsearchtd\">\r\n          "));
            DornenoAdvancedFilterItemControl __ctrl1 = this.__BuildControl__control4();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        </td>\r\n      </tr>\r\n    "));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control5(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      </table>\r\n    "));
        }
        
        /// <summary>
        /// Auto-generated method.
        /// </summary>
        /// <returns>
        /// An instance of System.Web.UI.WebControls.Repeater.
        /// </returns>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Repeater __BuildControlrptAdvancedFilter() {
            System.Web.UI.WebControls.Repeater __ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                __ctrl = ((System.Web.UI.WebControls.Repeater)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Repeater))));
            }
            else {
                __ctrl = new System.Web.UI.WebControls.Repeater();
            }
            this.rptAdvancedFilter = __ctrl;
            __ctrl.HeaderTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control2));
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control3));
            __ctrl.FooterTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control5));
            __ctrl.ID = "rptAdvancedFilter";
            ((System.Web.UI.WebControls.Repeater)(__ctrl)).ItemDataBound -= new System.Web.UI.WebControls.RepeaterItemEventHandler(this.OnRepeaterItemDataBound);
            ((System.Web.UI.WebControls.Repeater)(__ctrl)).ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(this.OnRepeaterItemDataBound);
            return __ctrl;
        }
        
        /// <summary>
        /// Auto-generated method.
        /// </summary>
        /// <returns>
        /// An instance of System.Web.UI.WebControls.Button.
        /// </returns>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlbtnOK() {
            System.Web.UI.WebControls.Button __ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                __ctrl = ((System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Button))));
            }
            else {
                __ctrl = new System.Web.UI.WebControls.Button();
            }
            this.btnOK = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "btnOK";
            __ctrl.OnClientClick = "return btnOK_OnClick();";
            __ctrl.Text = "";
            __ctrl.CssClass = "subtitlegreen";
            __ctrl.Click -= new System.EventHandler(this.btnOK_OnClick);
            __ctrl.Click += new System.EventHandler(this.btnOK_OnClick);
            return __ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(DornenoAdvancedFilterControlBase __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<script src=\"Dorneno.TorraDex.Javascript.ascx.advancedfilter.js.axd?v=24.11.632.3" +
                        "7598\" type=\"text/javascript\"></script>\r\n\t\r\n<div id=\"divAdvancedsearchContai" +
                        "ner\" style=\"overflow-y:auto; padding-top: 10px;\">\r\n  <input type=\"hidden\" id" +
                        "=\"txtXmlFilterClientId\" />\r\n  "));
            System.Web.UI.WebControls.Repeater __ctrl1 = this.__BuildControlrptAdvancedFilter();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  \r\n</div>\r\n<div id=\"divbtn\" class=\"pendingitempopupfooter\">\r\n  "));
            System.Web.UI.WebControls.Button __ctrl2 = this.__BuildControlbtnOK();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</div>\r\n  \r\n  \r\n<script type=\"text/javascript\">\r\n  DornenoEventInit" +
                        "AdvFilter();\r\n  setHeightAdvancedSearchContainer(); //Issue/1934 - Jordan" +
                        "\r\n</script>\r\n"));
        }
        
        /// <summary>
        /// Builds the control tree.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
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
    }
}

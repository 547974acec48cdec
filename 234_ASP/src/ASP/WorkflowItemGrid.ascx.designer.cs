namespace ASP {
    
    
    /// <summary>
    /// WorkflowItemGrid class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public class WorkflowItemGrid : global::Dorneno.TorraDex.WorkflowItemGrid {
        
        private static bool __initialized;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public WorkflowItemGrid() {
            this.AppRelativeVirtualPath = "~/WorkflowItemGrid.ascx";
            if ((__initialized == false)) {
                __initialized = true;
            }
        }
        
        /// <summary>
        /// Auto-generated method.
        /// </summary>
        /// <returns>
        /// An instance of System.Web.UI.HtmlControls.HtmlInputHidden.
        /// </returns>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlinpMainItemKey() {
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                __ctrl = ((System.Web.UI.HtmlControls.HtmlInputHidden)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlInputHidden))));
            }
            else {
                __ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            }
            this.inpMainItemKey = __ctrl;
            __ctrl.ID = "inpMainItemKey";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("type", "hidden");
            return __ctrl;
        }
        
        /// <summary>
        /// Auto-generated method.
        /// </summary>
        /// <returns>
        /// An instance of System.Web.UI.HtmlControls.HtmlInputHidden.
        /// </returns>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlinpMainItemType() {
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                __ctrl = ((System.Web.UI.HtmlControls.HtmlInputHidden)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlInputHidden))));
            }
            else {
                __ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            }
            this.inpMainItemType = __ctrl;
            __ctrl.ID = "inpMainItemType";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("type", "hidden");
            return __ctrl;
        }
        
        /// <summary>
        /// Auto-generated method.
        /// </summary>
        /// <returns>
        /// An instance of System.Web.UI.HtmlControls.HtmlInputHidden.
        /// </returns>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlinpMainParentKey() {
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                __ctrl = ((System.Web.UI.HtmlControls.HtmlInputHidden)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlInputHidden))));
            }
            else {
                __ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            }
            this.inpMainParentKey = __ctrl;
            __ctrl.ID = "inpMainParentKey";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("type", "hidden");
            return __ctrl;
        }
        
        /// <summary>
        /// Auto-generated method.
        /// </summary>
        /// <returns>
        /// An instance of DornenoChecklistGrid.
        /// </returns>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private DornenoChecklistGrid __BuildControlwfChecklistGrid() {
            DornenoChecklistGrid __ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                __ctrl = ((DornenoChecklistGrid)(((System.IServiceProvider)null).GetService(typeof(DornenoChecklistGrid))));
            }
            else {
                __ctrl = new DornenoChecklistGrid();
            }
            this.wfChecklistGrid = __ctrl;
            ((System.Web.UI.UserControl)(__ctrl)).InitializeAsUserControl(this.Page);
            __ctrl.ID = "wfChecklistGrid";
            __ctrl.Visible = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Auto-generated method.
        /// </summary>
        /// <returns>
        /// An instance of System.Web.UI.HtmlControls.HtmlGenericControl.
        /// </returns>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlspanOutcomeHeader() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"span");
            this.spanOutcomeHeader = __ctrl;
            __ctrl.ID = "spanOutcomeHeader";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "UPPERCASE");
            return __ctrl;
        }
        
        /// <summary>
        /// Auto-generated method.
        /// </summary>
        /// <returns>
        /// An instance of System.Web.UI.HtmlControls.HtmlGenericControl.
        /// </returns>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivOutcomeHeader() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"div");
            this.divOutcomeHeader = __ctrl;
            __ctrl.ID = "divOutcomeHeader";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "row separatorrow bottommargin");
            __ctrl.Visible = false;
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1 = this.__BuildControlspanOutcomeHeader();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(__ctrl1);
            return __ctrl;
        }
        
        /// <summary>
        /// Auto-generated method.
        /// </summary>
        /// <returns>
        /// An instance of System.Web.UI.HtmlControls.HtmlGenericControl.
        /// </returns>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivOutcomeContainer() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"div");
            this.divOutcomeContainer = __ctrl;
            __ctrl.ID = "divOutcomeContainer";
            return __ctrl;
        }
        
        /// <summary>
        /// Auto-generated method.
        /// </summary>
        /// <returns>
        /// An instance of DornenoWFManualDecisionGrid.
        /// </returns>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private DornenoWFManualDecisionGrid __BuildControlwfDecisionGrid() {
            DornenoWFManualDecisionGrid __ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                __ctrl = ((DornenoWFManualDecisionGrid)(((System.IServiceProvider)null).GetService(typeof(DornenoWFManualDecisionGrid))));
            }
            else {
                __ctrl = new DornenoWFManualDecisionGrid();
            }
            this.wfDecisionGrid = __ctrl;
            ((System.Web.UI.UserControl)(__ctrl)).InitializeAsUserControl(this.Page);
            __ctrl.ID = "wfDecisionGrid";
            __ctrl.Visible = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Auto-generated method.
        /// </summary>
        /// <returns>
        /// An instance of System.Web.UI.HtmlControls.HtmlGenericControl.
        /// </returns>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlspanPropertiesHeader() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"span");
            this.spanPropertiesHeader = __ctrl;
            __ctrl.ID = "spanPropertiesHeader";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "UPPERCASE");
            return __ctrl;
        }
        
        /// <summary>
        /// Auto-generated method.
        /// </summary>
        /// <returns>
        /// An instance of System.Web.UI.HtmlControls.HtmlGenericControl.
        /// </returns>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivPropertiesHeader() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"div");
            this.divPropertiesHeader = __ctrl;
            __ctrl.ID = "divPropertiesHeader";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "row separatorrow bottommargin");
            __ctrl.Visible = false;
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1 = this.__BuildControlspanPropertiesHeader();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(__ctrl1);
            return __ctrl;
        }
        
        /// <summary>
        /// Auto-generated method.
        /// </summary>
        /// <returns>
        /// An instance of System.Web.UI.HtmlControls.HtmlGenericControl.
        /// </returns>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivPropertiesContainer() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"div");
            this.divPropertiesContainer = __ctrl;
            __ctrl.ID = "divPropertiesContainer";
            return __ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(WorkflowItemGrid __ctrl) {
            __ctrl.EnableViewState = false;
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl1 = this.__BuildControlinpMainItemKey();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl2 = this.__BuildControlinpMainItemType();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl3 = this.__BuildControlinpMainParentKey();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<div class=\"col_12 last topmargin\">\r\n  "));
            DornenoChecklistGrid __ctrl4 = this.__BuildControlwfChecklistGrid();
            __parser.AddParsedSubObject(__ctrl4);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</div>\r\n"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl5 = this.__BuildControldivOutcomeHeader();
            __parser.AddParsedSubObject(__ctrl5);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl6 = this.__BuildControldivOutcomeContainer();
            __parser.AddParsedSubObject(__ctrl6);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            DornenoWFManualDecisionGrid __ctrl7 = this.__BuildControlwfDecisionGrid();
            __parser.AddParsedSubObject(__ctrl7);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl8 = this.__BuildControldivPropertiesHeader();
            __parser.AddParsedSubObject(__ctrl8);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl9 = this.__BuildControldivPropertiesContainer();
            __parser.AddParsedSubObject(__ctrl9);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<div class=\"row\">\r\n</div>\r\n\r\n\r\n\r\n"));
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

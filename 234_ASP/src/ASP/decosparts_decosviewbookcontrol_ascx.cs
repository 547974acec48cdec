/*
 * Builds the child controls of a book view user control whose behaviour comes from
 * Dorneno.SydaFen.DornenoViewBookControl. FrameworkInitialize calls __BuildControlTree, which
 * enables view state and adds two parts. The first is pnlBookContent, holding a DornenoBookTable
 * and a hidden no-selection label. The second is the hidden settings div wpSettings_left, holding
 * a DornenoTreeControl inside a fixed-height box. Each builder creates one child, stores it in the
 * matching base class field and sets its declared properties, and nested user controls are
 * initialized against the current page. The tree control's SelectedDornenoBookChanged event is
 * routed to dtBooks_OnSelectedDornenoBookChanged.
 */
namespace ASP {
    
    
    /// <summary>
    ///decosparts_decosviewbookcontrol_ascx 的類別。
    ///</summary>
    /// <remarks>
    ///此類別是由 ASP.NET 網頁編譯引擎根據
    ///~/DornenoParts/DornenoViewBookControl.ascx
    ///自動產生的
    ///</remarks>
    public class decosparts_decosviewbookcontrol_ascx : global::Dorneno.SydaFen.DornenoViewBookControl {
        
        /// <summary>
        /// 旗標，表示 decosparts_decosviewbookcontrol_ascx 是否已初始化。
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// decosparts_decosviewbookcontrol_ascx 建構函式。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public decosparts_decosviewbookcontrol_ascx() {
            // Local resource lookups, such as the label text below, resolve relative to this path.
            this.AppRelativeVirtualPath = "~/DornenoParts/DornenoViewBookControl.ascx";
            if ((global::ASP.decosparts_decosviewbookcontrol_ascx.__initialized == false)) {
                global::ASP.decosparts_decosviewbookcontrol_ascx.__initialized = true;
            }
        }
        
        /// <summary>
        /// Profile 屬性。
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                // This is a direct cast, so a profile of any other type makes the getter throw
                // instead of returning null.
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// ApplicationInstance 屬性。
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// __BuildControldbtContent 方法。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::ASP.DornenoBookTable __BuildControldbtContent() {
            global::ASP.DornenoBookTable @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::ASP.DornenoBookTable)(((System.IServiceProvider)null).GetService(typeof(global::ASP.DornenoBookTable))));
            }
            else {
                @__ctrl = new global::ASP.DornenoBookTable();
            }
            // The control is assigned to the base class field dbtContent before any of its
            // settings are applied.
            this.dbtContent = @__ctrl;
            // A user control created with new has to be initialized against the page before it can
            // build its own content. This call takes the place of ApplyStyleSheetSkin, which the
            // plain web controls use.
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "dbtContent";
            // The filter bar is shown, while the table itself starts hidden.
            @__ctrl.ShowFilterBar = true;
            @__ctrl.ShowTable = false;
            // The row click script is stored as this exact string, and nothing here replaces the
            // %1 and %2 tokens in it.
            @__ctrl.OnRowClick = "ViewBookWebPartRowClick(%1, %2);";
            // TableWidth and PanelWidth are passed as strings, 80 and 100 percent, rather than as
            // Unit values.
            @__ctrl.TableWidth = "80%";
            @__ctrl.PanelWidth = "100%";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControllblNoItemSelected 方法。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Label __BuildControllblNoItemSelected() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblNoItemSelected = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblNoItemSelected";
            @__ctrl.CssClass = "webpartmsg";
            // The label stays hidden until code shows it. Its text is read from the
            // lblNoItemSelected.Text local resource and becomes an empty string if the lookup
            // returns null.
            @__ctrl.Visible = false;
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("lblNoItemSelected.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlpnlBookContent 方法。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Panel __BuildControlpnlBookContent() {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Panel))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Panel();
            }
            this.pnlBookContent = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "pnlBookContent";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100, global::System.Web.UI.WebControls.UnitType.Percentage);
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Inside the panel, the book table renders first and the label second, separated by
            // whitespace literals.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));
            global::ASP.DornenoBookTable @__ctrl1 = this.__BuildControldbtContent();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" \r\n  "));
            global::System.Web.UI.WebControls.Label @__ctrl2 = this.__BuildControllblNoItemSelected();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControldtBooks 方法。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::ASP.DornenoTreeControl __BuildControldtBooks() {
            global::ASP.DornenoTreeControl @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::ASP.DornenoTreeControl)(((System.IServiceProvider)null).GetService(typeof(global::ASP.DornenoTreeControl))));
            }
            else {
                @__ctrl = new global::ASP.DornenoTreeControl();
            }
            this.dtBooks = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "dtBooks";
            // Both lists are separated by pipes and passed as they stand. FAVORITES appears in
            // both, once as a book type to show and once as an item type that cannot be selected.
            @__ctrl.BookTypes = "ONDERHOUDMENU|AB_ROOT|FAVORITES";
            @__ctrl.DisallowSelectItemTypes = "CONTAINER|FAVORITES";
            // Removing the handler before adding it keeps dtBooks_OnSelectedDornenoBookChanged
            // registered only once on this tree control.
            @__ctrl.SelectedDornenoBookChanged -= new global::Dorneno.TorraDex.DornenoTreeControl.SelectedDornenoBookChangedEvent(this.dtBooks_OnSelectedDornenoBookChanged);
            @__ctrl.SelectedDornenoBookChanged += new global::Dorneno.TorraDex.DornenoTreeControl.SelectedDornenoBookChangedEvent(this.dtBooks_OnSelectedDornenoBookChanged);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlwpSettings_left 方法。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlwpSettings_left() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.wpSettings_left = @__ctrl;
            @__ctrl.ID = "wpSettings_left";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "WebPartEditorHidden");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width:300px;padding-left:0px;");
            // Besides its WebPartEditorHidden class and 300 pixel width, the div is not rendered
            // at all while Visible stays false, and that also hides the tree control inside it.
            @__ctrl.Visible = false;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The tree sits inside an inner div fixed at 260 pixels high.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  <div class=\"WebPartSelectBooks\" style=\"height: 260px\">\r\n    "));
            global::ASP.DornenoTreeControl @__ctrl1 = this.__BuildControldtBooks();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  </div>\r\n"));
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlTree 方法。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::ASP.decosparts_decosviewbookcontrol_ascx __ctrl) {
            // View state is enabled for the control and all of its children, so run-time changes
            // such as showing the label or the settings div can persist across postbacks.
            __ctrl.EnableViewState = true;
            global::System.Web.UI.WebControls.Panel @__ctrl1 = this.__BuildControlpnlBookContent();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.__BuildControlwpSettings_left();
            @__parser.AddParsedSubObject(@__ctrl2);
        }
        
        /// <summary>
        /// FrameworkInitialize 方法。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // Base initialization runs first and the tree is built next, so dbtContent, dtBooks
            // and the other fields are set before Init and before the nested user controls take
            // part in the page lifecycle.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}

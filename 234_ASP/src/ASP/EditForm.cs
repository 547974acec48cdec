/*
 * Builds this user control's control tree when FrameworkInitialize runs, filling the inherited
 * control fields and wiring base-class handlers. Each builder creates one control, stores it in
 * its matching inherited field, sets its ID and properties, and returns it. Container builders
 * call child builders in markup order and insert literal HTML between them through
 * IParserAccessor, so the child order in the tree matches the page layout. The two update panels
 * and the progress indicator get delegate-based templates, so the controls inside them are built
 * only when those templates are instantiated, not during __BuildControlTree itself. As a result,
 * fields such as tabMain, dbbEditForm and inpRelItemKey stay null until then.
 */
namespace ASP {
    using System;
    using System.Security;
    using System.Web;
    using System.Web.Caching;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Web.DynamicData;
    
    
    /// <summary>
    /// Page class for "~/EditForm.ascx". It builds the control tree under the
    /// Dorneno.TorraDex.EditForm base class and wires that class's handlers. Every field it
    /// assigns, such as inpMainItemKey, tabMain or dbbEditForm, must stay declared on the base
    /// class with a matching type.
    /// </summary>
    public class EditForm : global::Dorneno.TorraDex.EditForm {
        
        
        /// <summary>
        /// Static, so it is shared by every instance in the application domain; the constructor
        /// sets it to true on the first construction.
        /// </summary>
        private static bool @__initialized;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public EditForm() {
            // Gives the framework this control's app-relative location, which
            // TemplateSourceDirectory and ResolveUrl use for relative paths resolved through this
            // control.
            this.AppRelativeVirtualPath = "~/EditForm.ascx";
            if ((global::ASP.EditForm.@__initialized == false)) {
                global::ASP.EditForm.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Strongly typed view of the request's profile; the cast throws InvalidCastException at
        /// runtime if Context.Profile is not a DefaultProfile.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Typed access to the running application object; the cast throws at runtime if the
        /// application instance is not global_asax.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Top-level hidden input, outside both update panels. Its posted value is matched by
        /// UniqueID, which derives from the ID set below. Renaming the ID changes which posted
        /// value it receives and which element client script finds.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlinpMainItemKey() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlInputHidden)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlInputHidden))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            }
            // The field is assigned before any property is set, so the base class sees this exact
            // instance after the tree is built.
            this.@inpMainItemKey = @__ctrl;
            @__ctrl.ID = "inpMainItemKey";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            return @__ctrl;
        }
        
        /// <summary>
        /// Same pattern as inpMainItemKey: a top-level hidden input stored in inpMainItemType, with
        /// its ID as the key for posted data.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlinpMainItemType() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlInputHidden)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlInputHidden))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            }
            this.@inpMainItemType = @__ctrl;
            @__ctrl.ID = "inpMainItemType";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            return @__ctrl;
        }
        
        /// <summary>
        /// Top-level hidden input stored in inpMainParentKey. It lives outside the update panels,
        /// so a server-side value change made during an asynchronous postback is not re-rendered to
        /// the browser.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlinpMainParentKey() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlInputHidden)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlInputHidden))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            }
            this.@inpMainParentKey = @__ctrl;
            @__ctrl.ID = "inpMainParentKey";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            return @__ctrl;
        }
        
        /// <summary>
        /// Top-level hidden input stored in inpCurrentTab. Like the other top-level inputs, its
        /// value round-trips on every postback because the browser always submits it with the form.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlinpCurrentTab() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlInputHidden)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlInputHidden))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            }
            this.@inpCurrentTab = @__ctrl;
            @__ctrl.ID = "inpCurrentTab";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden input stored in inpRelTypeKey, built directly under this control rather than
        /// inside a template, so the field is set as soon as FrameworkInitialize finishes.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlinpRelTypeKey() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlInputHidden)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlInputHidden))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            }
            this.@inpRelTypeKey = @__ctrl;
            @__ctrl.ID = "inpRelTypeKey";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden input stored in inpRelItemViewMode, following the same build-assign-identify
        /// sequence as the inputs above.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlinpRelItemViewMode() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlInputHidden)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlInputHidden))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            }
            this.@inpRelItemViewMode = @__ctrl;
            @__ctrl.ID = "inpRelItemViewMode";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden input stored in inpUserLanguage, placed in the tree between inpRelItemViewMode
        /// and inpEditFormAction.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlinpUserLanguage() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlInputHidden)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlInputHidden))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            }
            this.@inpUserLanguage = @__ctrl;
            @__ctrl.ID = "inpUserLanguage";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden input stored in inpEditFormAction. Its ID must stay "inpEditFormAction" for
        /// posted values to bind back to it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlinpEditFormAction() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlInputHidden)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlInputHidden))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            }
            this.@inpEditFormAction = @__ctrl;
            @__ctrl.ID = "inpEditFormAction";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            return @__ctrl;
        }
        
        /// <summary>
        /// Last of the nine top-level hidden inputs, stored in inpDefaultSubTab. The floating
        /// button-bar markup follows it in the tree.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlinpDefaultSubTab() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlInputHidden)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlInputHidden))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            }
            this.@inpDefaultSubTab = @__ctrl;
            @__ctrl.ID = "inpDefaultSubTab";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            return @__ctrl;
        }
        
        /// <summary>
        /// Built inside the button-bar panel's content template, so it exists only after that
        /// template is instantiated. Unlike the top-level inputs, it re-renders with the panel on
        /// each asynchronous postback.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlinpRelItemKey() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlInputHidden)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlInputHidden))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            }
            this.@inpRelItemKey = @__ctrl;
            // TemplateControl is pointed at this control explicitly, so path resolution for this
            // input follows this control and not the template container.
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "inpRelItemKey";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display:none");
            return @__ctrl;
        }
        
        /// <summary>
        /// Companion of inpRelItemKey, built in the same template and following the same
        /// TemplateControl and hidden-style setup. Its field is assigned only when the template
        /// runs.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlinpRelItemKeys() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlInputHidden)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlInputHidden))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            }
            this.@inpRelItemKeys = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "inpRelItemKeys";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display:none");
            return @__ctrl;
        }
        
        /// <summary>
        /// Button bar inside the button-bar panel's template. Because it is created with new rather
        /// than loaded from a path, InitializeAsUserControl must run before use. That call binds
        /// the control to the page and lets its own markup tree build during the normal lifecycle.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.DornenoButtonBar @__BuildControldbbEditForm() {
            global::ASP.DornenoButtonBar @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::ASP.DornenoButtonBar)(((System.IServiceProvider)null).GetService(typeof(global::ASP.DornenoButtonBar))));
            }
            else {
                @__ctrl = new global::ASP.DornenoButtonBar();
            }
            this.@dbbEditForm = @__ctrl;
            ((global::System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "dbbEditForm";
            @__ctrl.DornenoStyle = true;
            @__ctrl.UsePopupMenu = true;
            // Removing the handler before adding it leaves exactly one OnButtonMenuClick
            // subscription on this instance, even if this builder runs more than once for it. Menu
            // clicks then reach the base class's OnButtonMenuClick.
            @__ctrl.ButtonMenuClick -= new global::System.Web.UI.WebControls.MenuEventHandler(OnButtonMenuClick);
            @__ctrl.ButtonMenuClick += new global::System.Web.UI.WebControls.MenuEventHandler(OnButtonMenuClick);
            return @__ctrl;
        }
        
        /// <summary>
        /// Pagination control placed next to the button bar in the same cell. It also needs
        /// InitializeAsUserControl because it is constructed directly.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.DornenoPaginationControl @__BuildControldpcEditForm() {
            global::ASP.DornenoPaginationControl @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::ASP.DornenoPaginationControl)(((System.IServiceProvider)null).GetService(typeof(global::ASP.DornenoPaginationControl))));
            }
            else {
                @__ctrl = new global::ASP.DornenoPaginationControl();
            }
            this.@dpcEditForm = @__ctrl;
            ((global::System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "dpcEditForm";
            @__ctrl.IgnoreControlEvents = true;
            @__ctrl.OnClientClick = "return OnEditFormPaginationClick(this)";
            // Starts invisible, so it renders no markup until server code sets Visible to true.
            // Its properties are still set here, so they are in place if it is shown.
            @__ctrl.Visible = false;
            @__ctrl.Layout = ((global::Dorneno.TorraDex.DornenoPaginationControl.PaginationLayout)(66));
            @__ctrl.RestorePaginationFromHiddenField = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// The only server-side element of the button-bar table. The surrounding table, tbody and
        /// tr, including the element with id trEditFormButtonBar, are plain literal text and cannot
        /// be reached from server code. This cell is constructed directly with the "td" tag.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltdEditFormActionButtonBar() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.@tdEditFormActionButtonBar = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "tdEditFormActionButtonBar";
            @__ctrl.Align = "left";
            @__ctrl.Width = "90%";
            // Children go in as whitespace, button bar, whitespace, pagination control,
            // whitespace. This keeps the button bar before the pagination control in both the tree
            // and the rendered HTML.
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                "));
            global::ASP.DornenoButtonBar @__ctrl1 = this.@__BuildControldbbEditForm();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" \r\n                "));
            global::ASP.DornenoPaginationControl @__ctrl2 = this.@__BuildControldpcEditForm();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Content template of updButtonBar, called with the panel's template container as its
        /// argument. It adds the two related-item hidden inputs, then opens the layout table as
        /// literal text. It inserts the server-side cell and closes the table with more literal
        /// text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl1 = this.@__BuildControlinpRelItemKey();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        "));
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl2 = this.@__BuildControlinpRelItemKeys();
            @__parser.AddParsedSubObject(@__ctrl2);
            // Literal markup that opens the button-bar layout table; the server-side cell is
            // inserted right after it.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" <!-- Jorin D5.3 -->\r\n\t\t\t\t\r\n\t\t\t\t<table id=\"tblEditFormButtonBar\" width=\"100%; margin: 0px\" cellpadding=\"0\" cellspacing=\"0\">\r\n\t\t\t\t\t<tbody>\r\n\t\t\t\t\t\t<tr id=\"trEditFormButtonBar\">\r\n\t\t\t\t\t\t\t"));
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3 = this.@__BuildControltdEditFormActionButtonBar();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n              \r\n\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t</tbody>\r\n\t\t\t\t</table>\r\n\t\t\t\t\r\n      "));
        }
        
        /// <summary>
        /// Trigger that refreshes updButtonBar when tabMain raises ActiveTabChanged during an
        /// asynchronous postback. ControlID is looked up by the string "tabMain" at runtime, so it
        /// must match the ID set in __BuildControltabMain. The event name must match an event on
        /// that control.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.AsyncPostBackTrigger @__BuildControl__control4() {
            global::System.Web.UI.AsyncPostBackTrigger @__ctrl = new global::System.Web.UI.AsyncPostBackTrigger();
            @__ctrl.ControlID = "tabMain";
            @__ctrl.EventName = "ActiveTabChanged";
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the button-bar panel's trigger collection; this single trigger is its only entry.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control3(System.Web.UI.UpdatePanelTriggerCollection @__ctrl) {
            global::System.Web.UI.AsyncPostBackTrigger @__ctrl1 = this.@__BuildControl__control4();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Floating button-bar panel. Its content template and trigger are attached here but run
        /// later, when the panel builds its contents.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.UpdatePanel @__BuildControlupdButtonBar() {
            global::System.Web.UI.UpdatePanel @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.UpdatePanel)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.UpdatePanel))));
            }
            else {
                @__ctrl = new global::System.Web.UI.UpdatePanel();
            }
            this.@updButtonBar = @__ctrl;
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(@__BuildControl__control2);
            @__ctrl.ID = "updButtonBar";
            // With UpdateMode Always, the panel re-renders on every asynchronous postback from
            // anywhere on the page. The button bar and its two hidden inputs are therefore resent
            // on each one, whatever the trigger list says.
            @__ctrl.UpdateMode = System.Web.UI.UpdatePanelUpdateMode.Always;
            this.@__BuildControl__control3(@__ctrl.Triggers);
            return @__ctrl;
        }
        
        /// <summary>
        /// Tab container built inside updContent's template. It becomes reachable through the
        /// tabMain field only once that template has been instantiated.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::AjaxControlToolkit.TabContainer @__BuildControltabMain() {
            global::AjaxControlToolkit.TabContainer @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::AjaxControlToolkit.TabContainer)(((System.IServiceProvider)null).GetService(typeof(global::AjaxControlToolkit.TabContainer))));
            }
            else {
                @__ctrl = new global::AjaxControlToolkit.TabContainer();
            }
            this.@tabMain = @__ctrl;
            @__ctrl.TemplateControl = this;
            // Applies the theme skin before any explicit property is set, so the values below
            // override skin values; moving this call later would let the skin overwrite them.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tabMain";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.CssClass = "ajax__tab_dorneno-theme";
            // AutoPostBack makes a tab switch post back to the server. The client function named
            // in OnClientActiveTabChanged runs in the browser on the switch. On the server, the
            // base class's ActiveTabChanged handler receives the change.
            @__ctrl.AutoPostBack = true;
            @__ctrl.OnClientActiveTabChanged = "tabMainActiveTabChanged";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        "));
            // Detach-then-attach keeps a single ActiveTabChanged subscription on this instance,
            // matching the pattern used for the button bar.
            @__ctrl.ActiveTabChanged -= new global::System.EventHandler(ActiveTabChanged);
            @__ctrl.ActiveTabChanged += new global::System.EventHandler(ActiveTabChanged);
            return @__ctrl;
        }
        
        /// <summary>
        /// Book table placed after tabMain in the content panel, hidden by default. It needs
        /// InitializeAsUserControl because it is constructed directly.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.DornenoBookTable @__BuildControldbtTabList() {
            global::ASP.DornenoBookTable @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::ASP.DornenoBookTable)(((System.IServiceProvider)null).GetService(typeof(global::ASP.DornenoBookTable))));
            }
            else {
                @__ctrl = new global::ASP.DornenoBookTable();
            }
            this.@dbtTabList = @__ctrl;
            ((global::System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "dbtTabList";
            // Invisible at start, so it renders nothing until server code shows it. The layout
            // properties set below apply once it becomes visible.
            @__ctrl.Visible = false;
            @__ctrl.NonScrollingHeader = false;
            @__ctrl.MaxColumns = 100;
            @__ctrl.PanelWidth = "100%";
            @__ctrl.ClientScriptID = "RelItems";
            @__ctrl.ResizeColumns = true;
            @__ctrl.ShowTitle = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Content template of updContent: whitespace, then tabMain, then dbtTabList, each built
        /// here, so their fields are set only when this template runs.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control5(System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        "));
            global::AjaxControlToolkit.TabContainer @__ctrl1 = this.@__BuildControltabMain();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("          \r\n        "));
            global::ASP.DornenoBookTable @__ctrl2 = this.@__BuildControldbtTabList();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" \r\n      "));
        }
        
        /// <summary>
        /// Main content panel. Its template holds the tab container and book table.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.UpdatePanel @__BuildControlupdContent() {
            global::System.Web.UI.UpdatePanel @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.UpdatePanel)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.UpdatePanel))));
            }
            else {
                @__ctrl = new global::System.Web.UI.UpdatePanel();
            }
            this.@updContent = @__ctrl;
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(@__BuildControl__control5);
            @__ctrl.ID = "updContent";
            // ChildrenAsTriggers false with Conditional mode means asynchronous postbacks from
            // tabMain or dbtTabList do not refresh this panel on their own. It has no triggers of
            // its own, so it re-renders only when server code calls Update() on it or on a full
            // postback.
            @__ctrl.ChildrenAsTriggers = false;
            @__ctrl.UpdateMode = System.Web.UI.UpdatePanelUpdateMode.Conditional;
            return @__ctrl;
        }
        
        /// <summary>
        /// Progress template content is not a control subtree. A render delegate writes the markup
        /// directly when the container renders, so no child controls exist inside it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control6(System.Web.UI.Control @__ctrl) {
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control6));
        }
        
        /// <summary>
        /// Writes the progress markup: a wait image and a span with ProgressText. The span id
        /// lblTitle is literal HTML, not a server control.
        /// </summary>
        private void @__Render__control6(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\r\n        <div class=\"progress\">\r\n          <img src=\"images/wait-16.gif\" border=\"0\" style=\"padding-top:5px;\"/><span id=\"lblTitle\" style=\"padding-left:5px;\">");
            
            #line 187 "EditForm.ascx"
            // ProgressText is read from the base class at render time, so changes made to it
            // before rendering show up in the output.
            @__w.Write(base.ProgressText);
            
            #line default
            #line hidden
            @__w.Write("</span>\r\n        </div>\r\n      ");
        }
        
        /// <summary>
        /// Progress indicator inside divupProgress. With no associated panel set, it shows for
        /// asynchronous postbacks from any panel on the page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.UpdateProgress @__BuildControlupProgress() {
            global::System.Web.UI.UpdateProgress @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.UpdateProgress)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.UpdateProgress))));
            }
            else {
                @__ctrl = new global::System.Web.UI.UpdateProgress();
            }
            this.@upProgress = @__ctrl;
            @__ctrl.ProgressTemplate = new System.Web.UI.CompiledTemplateBuilder(@__BuildControl__control6);
            @__ctrl.ID = "upProgress";
            // DisplayAfter 0 shows the indicator as soon as an asynchronous postback starts,
            // without the default delay.
            @__ctrl.DisplayAfter = 0;
            return @__ctrl;
        }
        
        /// <summary>
        /// Notes control, hidden until server code makes it visible. It needs
        /// InitializeAsUserControl because it is constructed with new.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.WfItemNotes @__BuildControlwpIc() {
            global::ASP.WfItemNotes @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::ASP.WfItemNotes)(((System.IServiceProvider)null).GetService(typeof(global::ASP.WfItemNotes))));
            }
            else {
                @__ctrl = new global::ASP.WfItemNotes();
            }
            this.@wpIc = @__ctrl;
            ((global::System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "wpIc";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Server-side hidden field placed outside both update panels. Changing its Value during an
        /// asynchronous postback does not reach the browser until a full page postback.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField @__BuildControlhdnCurrentRelItemKey() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            this.@hdnCurrentRelItemKey = @__ctrl;
            @__ctrl.ID = "hdnCurrentRelItemKey";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the root-level tree in page order: nine hidden inputs, then the floatButtonBar
        /// div holding updButtonBar, then the divMainContent div holding updContent. After those
        /// come the divupProgress div holding upProgress, then wpIc and hdnCurrentRelItemKey. The
        /// divs are literal text, and only the controls between them are server objects.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.EditForm @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl1 = this.@__BuildControlinpMainItemKey();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl2 = this.@__BuildControlinpMainItemType();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl3 = this.@__BuildControlinpMainParentKey();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl4 = this.@__BuildControlinpCurrentTab();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl5 = this.@__BuildControlinpRelTypeKey();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl6 = this.@__BuildControlinpRelItemViewMode();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl7 = this.@__BuildControlinpUserLanguage();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl8 = this.@__BuildControlinpEditFormAction();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("  \r\n"));
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl9 = this.@__BuildControlinpDefaultSubTab();
            @__parser.AddParsedSubObject(@__ctrl9);
            // Closes the hidden-input block and opens the floating button-bar div. The panel added
            // next is its only server child.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" \r\n\r\n  <div id=\"floatButtonBar\" class=\"ButtonBarFloat\">\r\n    "));
            global::System.Web.UI.UpdatePanel @__ctrl10 = this.@__BuildControlupdButtonBar();
            @__parser.AddParsedSubObject(@__ctrl10);
            // Closes the button-bar div and opens the main content div that wraps updContent.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  </div>\r\n  <div id=\"divMainContent\">\r\n    "));
            global::System.Web.UI.UpdatePanel @__ctrl11 = this.@__BuildControlupdContent();
            @__parser.AddParsedSubObject(@__ctrl11);
            // Closes the content div and opens the div holding the progress indicator.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("   \r\n  </div>\r\n  <div id=\"divupProgress\">  \r\n    "));
            global::System.Web.UI.UpdateProgress @__ctrl12 = this.@__BuildControlupProgress();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  </div>\r\n  "));
            global::ASP.WfItemNotes @__ctrl13 = this.@__BuildControlwpIc();
            @__parser.AddParsedSubObject(@__ctrl13);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("  \r\n  "));
            global::System.Web.UI.WebControls.HiddenField @__ctrl14 = this.@__BuildControlhdnCurrentRelItemKey();
            @__parser.AddParsedSubObject(@__ctrl14);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// Runs during construction, before Init. The whole root-level tree and its fields
        /// therefore exist before any base-class lifecycle handler runs.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The base initialization runs first, so this control is fully set up before children
            // are added; calling __BuildControlTree before it would add children to an
            // uninitialized control.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}

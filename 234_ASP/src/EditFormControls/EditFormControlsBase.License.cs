/*
 * Builds the server-side control trees for four user controls: a date field with a popup calendar,
 * a drop-down list with a hidden auto-complete table, an approval view and a meeting view. Each
 * class extends a code-behind base, records its .ascx path in the constructor, and overrides
 * FrameworkInitialize to call __BuildControlTree. That method calls one builder per named child
 * and adds the results to its own Controls collection through IParserAccessor.AddParsedSubObject,
 * with LiteralControl instances for the markup in between. Each builder creates a control, stores
 * it in the base-class field of the same name, sets its skin, ID and attributes, and returns it.
 * The order of the AddParsedSubObject calls is the order in which the HTML renders.
 */
namespace EditFormControls {
    /// <summary>
    /// Class EditFormDateFieldValue.
    /// </summary>
    public class EditFormDateFieldValue : Dorneno.TorraDex.EditFormControls.EditFormDateFieldValue {
        
        /// <summary>
        /// Static, so one flag is shared by every instance of this class in the application domain;
        /// the constructor sets it to true the first time any instance is created and leaves it
        /// true afterwards.
        /// </summary>
        private static bool __initialized;
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public EditFormDateFieldValue() {
            // Relative URLs that this control resolves, for example through ResolveUrl, are taken
            // from the folder of this .ascx path, so it must match where the markup file lives.
            this.AppRelativeVirtualPath = "~/EditFormDateFieldValue.ascx";
            if ((global::EditFormControls.EditFormDateFieldValue.__initialized == false)) {
                global::EditFormControls.EditFormDateFieldValue.__initialized = true;
            }
        }
        
        /// <summary>
        /// Gets the profile.
        /// </summary>
        /// <value>The profile.</value>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                // The cast throws InvalidCastException if the request's profile is of another
                // type, and the property throws NullReferenceException when Context is null, as it
                // is outside a request.
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Gets the application instance.
        /// </summary>
        /// <value>The application instance.</value>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                // The cast fails with InvalidCastException unless the running application object
                // is the global_asax type.
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Label __BuildControllblFldValue() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((null != ((System.IServiceProvider)null))) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            // The field is assigned before any property is set, so the base class and this builder
            // both work on the same Label instance.
            this.lblFldValue = @__ctrl;
            // The skin is applied before ID and attributes are set, and a stylesheet skin gives
            // way to explicit values, so the settings below win over any skin value.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblFldValue";
            // Unlike Visible = false, this inline style still renders the label into the HTML, so
            // client script can find it and read or change it while the user never sees it.
            @__ctrl.Attributes["style"] = "display:none;visibility:hidden";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlInputText __BuildControldt() {
            global::System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            if ((null != ((System.IServiceProvider)null))) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlInputText)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlInputText))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputText();
            }
            this.dt = @__ctrl;
            @__ctrl.ID = "dt";
            // With Visible false, dt renders no HTML at all, although server code can still read
            // and change it and can make it visible again later in the page life cycle.
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.TextBox __BuildControltxtFldValue() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if ((null != ((System.IServiceProvider)null))) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.txtFldValue = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtFldValue";
            // The three client handlers call script functions by name; these names must match
            // functions in the page's client script for key handling and focus tracking to run.
            @__ctrl.Attributes.Add("onkeydown", "EditFieldKeyDown(this,event)");
            @__ctrl.Attributes.Add("onkeyup", "EditFieldKeyUp(this,event)");
            @__ctrl.Attributes.Add("onfocus", "SetCurrentEditableFocusField(this)");
            // Two CSS classes are set in one space-separated string; changing either name changes
            // which stylesheet rules and client selectors apply to the field.
            @__ctrl.CssClass = "editformfield eftooltip";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Button __BuildControlbtnSelectDate() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            if ((null != ((System.IServiceProvider)null))) {
                @__ctrl = ((global::System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Button();
            }
            this.btnSelectDate = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnSelectDate";
            // The empty text leaves the button's look to the calendarbutton CSS class set below,
            // rather than to a caption.
            @__ctrl.Text = "";
            // OnClientClick runs the named script function in the browser when the button is
            // clicked, before any form submission.
            @__ctrl.OnClientClick = "CalendarButtonClick(this)";
            @__ctrl.CssClass = "buttonbase calendarbutton";
            // A tab index of -1 keeps the button out of the keyboard tab order, so Tab moves from
            // the text box past the calendar button.
            @__ctrl.TabIndex = ((short)(-1));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::AjaxControlToolkit.CalendarExtender __BuildControlcexDatePicker() {
            global::AjaxControlToolkit.CalendarExtender @__ctrl;
            if ((null != ((System.IServiceProvider)null))) {
                @__ctrl = ((global::AjaxControlToolkit.CalendarExtender)(((System.IServiceProvider)null).GetService(typeof(global::AjaxControlToolkit.CalendarExtender))));
            }
            else {
                @__ctrl = new global::AjaxControlToolkit.CalendarExtender();
            }
            this.cexDatePicker = @__ctrl;
            ((global::System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this.Page);
            ((global::System.Web.UI.Control)(@__ctrl)).ID = "cexDatePicker";
            // The popup opens at the bottom left of its target and animates when it appears.
            @__ctrl.PopupPosition = global::AjaxControlToolkit.CalendarPosition.BottomLeft;
            @__ctrl.Animated = true;
            ((global::System.Web.UI.ExtenderControl)(@__ctrl)).TargetControlID = "txtFldValue";
            @__ctrl.PopupButtonID = "btnSelectDate";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::EditFormControls.EditFormDateFieldValue @__ctrl) {
            // Children are added in this order: hidden label, line break, dt, text box, space and
            // line break, calendar button, line break, calendar extender, line break. Because dt
            // is not visible, the browser gets the label, text box and button, in that order.
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.__BuildControllblFldValue();
            // The control itself is the parent here; Control's AddParsedSubObject adds each object
            // to its Controls collection in call order.
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            global::System.Web.UI.HtmlControls.HtmlInputText @__ctrl2 = this.__BuildControldt();
            @__parser.AddParsedSubObject(@__ctrl2);
            global::System.Web.UI.WebControls.TextBox @__ctrl3 = this.__BuildControltxtFldValue();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" \r\n"));
            global::System.Web.UI.WebControls.Button @__ctrl4 = this.__BuildControlbtnSelectDate();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            global::AjaxControlToolkit.CalendarExtender @__ctrl5 = this.__BuildControlcexDatePicker();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // The base call runs first, so whatever it prepares already exists before the child
            // controls are created and attached.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}
namespace ASP {
    
    
    /// <summary>
    /// User control ~/DornenoDropDownList.ascx.
    /// </summary>
    public class DornenoDropDownList : global::Dorneno.DornenoDropDownList {
        
        private static bool __initialized;
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public DornenoDropDownList() {
            this.AppRelativeVirtualPath = "~/DornenoDropDownList.ascx";
            if ((global::ASP.DornenoDropDownList.__initialized == false)) {
                global::ASP.DornenoDropDownList.__initialized = true;
            }
        }
        
        /// <summary>
        /// Gets the profile.
        /// </summary>
        /// <value>The profile.</value>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                // The same cast as in the date field class: InvalidCastException for another
                // profile type, NullReferenceException when Context is null.
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Gets the application instance.
        /// </summary>
        /// <value>The application instance.</value>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                // The cast throws unless the application instance is the global_asax type.
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.DropDownList __BuildControlddl() {
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            if ((null != ((System.IServiceProvider)null))) {
                @__ctrl = ((global::System.Web.UI.WebControls.DropDownList)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.DropDownList))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.DropDownList();
            }
            // The drop-down is stored in the inherited field first, so server code in the base
            // class reaches it through ddl.
            this.ddl = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ddl";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.TextBox __BuildControltxt() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if ((null != ((System.IServiceProvider)null))) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.txt = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txt";
            // This text box calls SetCurrentFocusField on focus, a different script function from
            // the SetCurrentEditableFocusField used by the date field's text box.
            @__ctrl.Attributes.Add("onfocus", "SetCurrentFocusField(this)");
            // The field gets the editformfield look plus the disableclearinput class, and both
            // names are matched by stylesheet rules or script outside this class.
            @__ctrl.CssClass = "editformfield disableclearinput";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControltdTxt() {
            // The cell is constructed directly with the "td" tag name and does not go through the
            // builder pattern with a type check used by the other controls.
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tdTxt = @__ctrl;
            @__ctrl.ID = "tdTxt";
            global::System.Web.UI.WebControls.TextBox @__ctrl1 = this.__BuildControltxt();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The text box is the only child of tdTxt, so it renders inside the first column of
            // the auto-complete row.
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlImage __BuildControlbtn() {
            global::System.Web.UI.HtmlControls.HtmlImage @__ctrl;
            if ((null != ((System.IServiceProvider)null))) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlImage)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlImage))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlImage();
            }
            this.btn = @__ctrl;
            @__ctrl.ID = "btn";
            // The image path is relative, so it resolves from the folder of the page or control
            // that renders it; the 24 by 24 size matches the 24px cell built in
            // __BuildControl__control5.
            @__ctrl.Src = "images/editform/combobtn.gif";
            @__ctrl.Width = 24;
            @__ctrl.Height = 24;
            @__ctrl.Attributes["class"] = "editformdropdown";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Panel __BuildControlpnl() {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            if ((null != ((System.IServiceProvider)null))) {
                @__ctrl = ((global::System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Panel))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Panel();
            }
            this.pnl = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "pnl";
            ((global::System.Web.UI.WebControls.WebControl)(@__ctrl)).Visible = false;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control5() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            // The inline style fixes the cell at 24px wide and centres its content, matching the
            // 24px image placed inside it.
            @__ctrl.Attributes["style"] = "width:24px;text-align:center;display:inline-block;";
            global::System.Web.UI.HtmlControls.HtmlImage @__ctrl1 = this.__BuildControlbtn();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            // The panel is added after the image, so once shown it renders inside the same cell,
            // below the image in markup order.
            global::System.Web.UI.WebControls.Panel @__ctrl2 = this.__BuildControlpnl();
            @__parser.AddParsedSubObject(@__ctrl2);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control4(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            // Cells are added in column order: first tdTxt with the text box, then the image cell;
            // swapping these calls swaps the columns.
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.__BuildControltdTxt();
            @__ctrl.Add(@__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2 = this.__BuildControl__control5();
            @__ctrl.Add(@__ctrl2);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow __BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((null != ((System.IServiceProvider)null))) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            // The row's own Cells collection is filled in place, so the cells belong to this row
            // before the row is returned.
            this.__BuildControl__control4(@__ctrl.Cells);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control2(global::System.Web.UI.HtmlControls.HtmlTableRowCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl1 = this.__BuildControl__control3();
            // The table has exactly one row, holding both cells.
            @__ctrl.Add(@__ctrl1);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTable __BuildControltblAutoComplete() {
            global::System.Web.UI.HtmlControls.HtmlTable @__ctrl;
            if ((null != ((System.IServiceProvider)null))) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTable)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTable))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTable();
            }
            this.tblAutoComplete = @__ctrl;
            @__ctrl.ID = "tblAutoComplete";
            // With Visible false, the whole table renders nothing, and neither do the nested text
            // box, image and panel, until server code sets it to true.
            @__ctrl.Visible = false;
            @__ctrl.Attributes["style"] = "background-color:white";
            this.__BuildControl__control2(@__ctrl.Rows);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::ASP.DornenoDropDownList @__ctrl) {
            global::System.Web.UI.WebControls.DropDownList @__ctrl1 = this.__BuildControlddl();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlTable @__ctrl2 = this.__BuildControltblAutoComplete();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" \r\n"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
    
    
    /// <summary>
    /// User control ~/DornenoDecisionMakingApproval.ascx.
    /// </summary>
    public class DornenoDecisionMakingApproval : global::Dorneno.TorraDex.DornenoDecisionMakingApproval {
        
        private static bool __initialized;
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public DornenoDecisionMakingApproval() {
            this.AppRelativeVirtualPath = "~/DornenoDecisionMakingApproval.ascx";
            if ((global::ASP.DornenoDecisionMakingApproval.__initialized == false)) {
                global::ASP.DornenoDecisionMakingApproval.__initialized = true;
            }
        }
        
        /// <summary>
        /// Gets the profile.
        /// </summary>
        /// <value>The profile.</value>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Gets the application instance.
        /// </summary>
        /// <value>The application instance.</value>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivSeparataor() {
            // The div is built from its tag name; with an ID set, server code can toggle or
            // restyle it through the divSeparataor field.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divSeparataor = @__ctrl;
            @__ctrl.ID = "divSeparataor";
            // Visible is set to true explicitly here, so the separator renders unless server code
            // hides it later.
            @__ctrl.Visible = true;
            @__ctrl.Attributes["class"] = "row singlesmallmargin";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::ASP.DornenoDMApprovalRoute __BuildControldmaAppovalRoute() {
            global::ASP.DornenoDMApprovalRoute @__ctrl;
            if ((null != ((System.IServiceProvider)null))) {
                @__ctrl = ((global::ASP.DornenoDMApprovalRoute)(((System.IServiceProvider)null).GetService(typeof(global::ASP.DornenoDMApprovalRoute))));
            }
            else {
                @__ctrl = new global::ASP.DornenoDMApprovalRoute();
            }
            this.dmaAppovalRoute = @__ctrl;
            // InitializeAsUserControl ties the nested control to this page and builds its own
            // child tree before the ID is assigned.
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "dmaAppovalRoute";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::Dorneno.TorraDex.DornenoDecisionMakingConcept __BuildControldmaConceptTab() {
            global::Dorneno.TorraDex.DornenoDecisionMakingConcept @__ctrl;
            if ((null != ((System.IServiceProvider)null))) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoDecisionMakingConcept)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoDecisionMakingConcept))));
            }
            else {
                @__ctrl = new global::Dorneno.TorraDex.DornenoDecisionMakingConcept();
            }
            this.dmaConceptTab = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "dmaConceptTab";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::ASP.DornenoDecisionMakingApproval @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // This literal opens a div that the last literal closes, so the separator and both
            // nested controls render inside it; any control added after that closing literal would
            // fall outside the div.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" \r\n\r\n<div class=\"row col_12\">    \r\n  "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.__BuildControldivSeparataor();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("  \r\n\r\n\t"));
            // The approval route renders above the concept tab because it is added first.
            global::ASP.DornenoDMApprovalRoute @__ctrl2 = this.__BuildControldmaAppovalRoute();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t"));
            global::Dorneno.TorraDex.DornenoDecisionMakingConcept @__ctrl3 = this.__BuildControldmaConceptTab();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\r\n\t\r\n</div>\r\n"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
    
    
    /// <summary>
    /// User control ~/DornenoDecisionMakingMeeting.ascx.
    /// </summary>
    public class DornenoDecisionMakingMeeting : global::Dorneno.TorraDex.DornenoDecisionMakingMeeting {
        
        private static bool __initialized;
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public DornenoDecisionMakingMeeting() {
            this.AppRelativeVirtualPath = "~/DornenoDecisionMakingMeeting.ascx";
            if ((global::ASP.DornenoDecisionMakingMeeting.__initialized == false)) {
                global::ASP.DornenoDecisionMakingMeeting.__initialized = true;
            }
        }
        
        /// <summary>
        /// Gets the profile.
        /// </summary>
        /// <value>The profile.</value>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Gets the application instance.
        /// </summary>
        /// <value>The application instance.</value>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlinpMainItemKey() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            if ((null != ((System.IServiceProvider)null))) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlInputHidden)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlInputHidden))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            }
            this.inpMainItemKey = @__ctrl;
            @__ctrl.ID = "inpMainItemKey";
            // An explicit type attribute of hidden is set on this hidden input as well.
            @__ctrl.Attributes["type"] = "hidden";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlspanMeetingHeader() {
            // The span has an ID but no content here, so server code fills the header text through
            // the spanMeetingHeader field.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            this.spanMeetingHeader = @__ctrl;
            @__ctrl.ID = "spanMeetingHeader";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivMeetingHeader() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divMeetingHeader = @__ctrl;
            @__ctrl.ID = "divMeetingHeader";
            @__ctrl.Attributes["class"] = "separatorrow";
            // The header span is the only child of divMeetingHeader, so it renders inside the
            // separator row.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.__BuildControlspanMeetingHeader();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::ASP.DornenoButtonBar __BuildControldbbMenuButtons() {
            global::ASP.DornenoButtonBar @__ctrl;
            if ((null != ((System.IServiceProvider)null))) {
                @__ctrl = ((global::ASP.DornenoButtonBar)(((System.IServiceProvider)null).GetService(typeof(global::ASP.DornenoButtonBar))));
            }
            else {
                @__ctrl = new global::ASP.DornenoButtonBar();
            }
            this.dbbMenuButtons = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "dbbMenuButtons";
            // DornenoStyle is set to true only for this button bar; the other nested controls
            // leave their style at its default.
            @__ctrl.DornenoStyle = true;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlspanLinkMessage() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            this.spanLinkMessage = @__ctrl;
            @__ctrl.ID = "spanLinkMessage";
            // The span carries the tooltip and read-only field classes; it starts empty, and
            // server code fills it through spanLinkMessage.
            @__ctrl.Attributes["class"] = "eftooltip efReadOnlyField";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivLinkMessage() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divLinkMessage = @__ctrl;
            @__ctrl.ID = "divLinkMessage";
            @__ctrl.Attributes["class"] = "row";
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.__BuildControlspanLinkMessage();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::ASP.DornenoBookTable __BuildControldbtMeeting() {
            global::ASP.DornenoBookTable @__ctrl;
            if ((null != ((System.IServiceProvider)null))) {
                @__ctrl = ((global::ASP.DornenoBookTable)(((System.IServiceProvider)null).GetService(typeof(global::ASP.DornenoBookTable))));
            }
            else {
                @__ctrl = new global::ASP.DornenoBookTable();
            }
            this.dbtMeeting = @__ctrl;
            // The nested table control is attached to this page and builds its own tree before the
            // properties below are set.
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "dbtMeeting";
            @__ctrl.ShowFilterBar = true;
            @__ctrl.ShowCurrentRecord = false;
            ((global::System.Web.UI.Control)(@__ctrl)).Visible = false;
            @__ctrl.ResizeColumns = true;
            @__ctrl.PaginationAboveList = false;
            @__ctrl.NonScrollingHeader = false;
            // MaxColumns is 4, PanelWidth and TableWidth are both "100%", and ShowFilterBar is on
            // while the character filter and actions drop-down are off.
            @__ctrl.MaxColumns = 4;
            @__ctrl.PanelWidth = "100%";
            @__ctrl.TableWidth = "100%";
            @__ctrl.IncludeCharFilter = false;
            // The row-click script is passed as a string with %1, %2 and %3 in it; the table
            // control decides what fills those placeholders when it renders each row.
            @__ctrl.OnRowClick = "onRowClick(%1, %2, %3);";
            @__ctrl.ShowBookFields = true;
            @__ctrl.ShowActionsDropdown = false;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Button __BuildControlbtnMeetingStatus() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            if ((null != ((System.IServiceProvider)null))) {
                @__ctrl = ((global::System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Button();
            }
            this.btnMeetingStatus = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnMeetingStatus";
            @__ctrl.CssClass = "button green right";
            // The handler is removed before it is added, so even if this builder ran twice on one
            // instance, a click would still call btnMeetingStatus_Click only once.
            @__ctrl.Click -= this.btnMeetingStatus_Click;
            @__ctrl.Click += this.btnMeetingStatus_Click;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::Dorneno.TorraDex.DornenoDecisionMakingConcept __BuildControldmaConceptTab() {
            global::Dorneno.TorraDex.DornenoDecisionMakingConcept @__ctrl;
            if ((null != ((System.IServiceProvider)null))) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoDecisionMakingConcept)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoDecisionMakingConcept))));
            }
            else {
                @__ctrl = new global::Dorneno.TorraDex.DornenoDecisionMakingConcept();
            }
            // This class keeps its own dmaConceptTab field and instance, separate from the one in
            // the approval view.
            this.dmaConceptTab = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "dmaConceptTab";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::ASP.DornenoDecisionMakingMeeting @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The first literal opens two divs, an outer flex container and an inner white row;
            // the final literal closes both, so every control added between them renders inside
            // the inner row.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" \r\n\r\n<div class=\"Whitebackground\" style=\"display:flex;height:100%;\">\r\n  "));
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl1 = this.__BuildControlinpMainItemKey();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  <div class=\"row\" style=\"background-color: white;\">\r\n    \r\n    "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.__BuildControldivMeetingHeader();
            @__parser.AddParsedSubObject(@__ctrl2);
            // The "right" div opened here is closed by the next literal, so it wraps only the
            // button bar.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    <div class=\"right\"> "));
            global::ASP.DornenoButtonBar @__ctrl3 = this.__BuildControldbbMenuButtons();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" </div>    \r\n    "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl4 = this.__BuildControldivLinkMessage();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("   \r\n    "));
            global::ASP.DornenoBookTable @__ctrl5 = this.__BuildControldbtMeeting();
            @__parser.AddParsedSubObject(@__ctrl5);
            // This literal opens the "col_12 last" div that the literal after the status button
            // closes, so only that button sits inside it, below a line break.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    <div class=\"col_12 last\" style=\"background-color: white;\">\r\n      <br />\r\n      "));
            global::System.Web.UI.WebControls.Button @__ctrl6 = this.__BuildControlbtnMeetingStatus();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n      \r\n    </div>\r\n    "));
            // The concept tab is added after the status button's div closes, so it renders last
            // inside the inner row.
            global::Dorneno.TorraDex.DornenoDecisionMakingConcept @__ctrl7 = this.__BuildControldmaConceptTab();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" \r\n    \r\n  </div>\r\n</div>\r\n"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // The base call comes first, and then the tree is built onto this control, so all
            // named fields are set once FrameworkInitialize returns.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}

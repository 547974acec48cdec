/*
 * Builds, in code, the complete child control tree of a book-table user control and attaches it to
 * an instance of the base type. FrameworkInitialize runs the tree builder, which calls one private
 * builder per control. Each builder creates its control, stores it in an inherited field, sets its
 * properties and nests its children through IParserAccessor, so the order of calls is also the
 * render order. The result is a borderless two-row table, followed by hidden fields, a popup
 * extender and the arrange-columns panel that the extender targets. Both pagers send page changes
 * to the same OnPageNumberChanged handler.
 */
namespace ASP {
    
    
    /// <summary>
    /// Declares no fields or event handlers of its own. The control fields it fills and
    /// OnPageNumberChanged are not declared in this class, so they come from the base type.
    /// </summary>
    public class DornenoBookTable : global::Dorneno.TorraDex.DornenoBookTable {
        
        private static bool __initialized;
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public DornenoBookTable() {
            // Records the control's application-relative path, which the framework uses as the
            // base for resolving the control's relative URLs.
            this.AppRelativeVirtualPath = "~/DornenoBookTable.ascx";
            if ((global::ASP.DornenoBookTable.@__initialized == false)) {
                global::ASP.DornenoBookTable.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Casts the request's profile to DefaultProfile. If the configured profile object is of
        /// another type, the cast throws InvalidCastException when this property is read.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Casts the current application object to the ASP.global_asax type. It throws
        /// InvalidCastException if the running application object is of another type.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltdToggleMenu() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tdToggleMenu = @__ctrl;
            @__ctrl.Align = "left";
            @__ctrl.ID = "tdToggleMenu";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivTitle() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divTitle = @__ctrl;
            @__ctrl.Attributes.Add("class", "listtitle");
            @__ctrl.ID = "divTitle";
            // Starts hidden, so the title row renders no title text unless code turns this div on.
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltdTitle() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tdTitle = @__ctrl;
            @__ctrl.Align = "left";
            @__ctrl.ID = "tdTitle";
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControldivTitle();
            // Adding a child through the IParserAccessor interface puts it into the cell's
            // Controls collection the same way the parser does for nested markup.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::Dorneno.TorraDex.DornenoButtonBar @__BuildControldbb() {
            global::Dorneno.TorraDex.DornenoButtonBar @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoButtonBar)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoButtonBar))));
            }
            else {
                @__ctrl = new global::Dorneno.TorraDex.DornenoButtonBar();
            }
            this.dbb = @__ctrl;
            // Attaches the child user control to the hosting page so it can initialize as a user
            // control even though it is created in code. The ID and other properties are set after
            // this call.
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "dbb";
            @__ctrl.DornenoStyle = true;
            // The button bar starts hidden, so only the top pager shows in the right-hand cell
            // until code makes the bar visible.
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::Dorneno.TorraDex.DornenoPaginationControl @__BuildControldpcTop() {
            global::Dorneno.TorraDex.DornenoPaginationControl @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoPaginationControl)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoPaginationControl))));
            }
            else {
                @__ctrl = new global::ASP.DornenoPaginationControl();
            }
            this.dpcTop = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "dpcTop";
            // The layout is given as a number cast to the PaginationLayout enum. C# does not check
            // such a cast against the enum's named members.
            @__ctrl.Layout = ((Dorneno.TorraDex.DornenoPaginationControl.PaginationLayout)(66));
            // Both pagers set this to false. The bottom pager sets it too, so they stay
            // consistent.
            @__ctrl.RestorePaginationFromHiddenField = false;
            // Removing the handler before adding it leaves OnPageNumberChanged subscribed once,
            // even if it was already attached to this pager.
            @__ctrl.PageNumberChanged -= new Dorneno.TorraDex.DornenoPaginationControl.PageNumberChangedEvent(this.OnPageNumberChanged);
            @__ctrl.PageNumberChanged += new Dorneno.TorraDex.DornenoPaginationControl.PageNumberChangedEvent(this.OnPageNumberChanged);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltdButtonBar() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tdButtonBar = @__ctrl;
            @__ctrl.Align = "right";
            @__ctrl.ID = "tdButtonBar";
            global::Dorneno.TorraDex.DornenoButtonBar @__ctrl1;
            @__ctrl1 = this.@__BuildControldbb();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            // The literal controls carry only whitespace. Removing them changes spacing in the
            // output but not which controls exist.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            global::Dorneno.TorraDex.DornenoPaginationControl @__ctrl2;
            @__ctrl2 = this.@__BuildControldpcTop();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control3(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.@__BuildControltdToggleMenu();
            @__ctrl.Add(@__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            @__ctrl2 = this.@__BuildControltdTitle();
            @__ctrl.Add(@__ctrl2);
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3;
            @__ctrl3 = this.@__BuildControltdButtonBar();
            @__ctrl.Add(@__ctrl3);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControltrTitleRow() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            this.trTitleRow = @__ctrl;
            @__ctrl.Attributes.Add("class", "listtitlerow");
            @__ctrl.ID = "trTitleRow";
            this.@__BuildControl__control3(@__ctrl.Cells);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::Dorneno.TorraDex.DornenoThumbnailViewer @__BuildControldtvFileThumbnails() {
            global::Dorneno.TorraDex.DornenoThumbnailViewer @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoThumbnailViewer)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoThumbnailViewer))));
            }
            else {
                @__ctrl = new global::ASP.DornenoThumbnailViewer();
            }
            this.dtvFileThumbnails = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "dtvFileThumbnails";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControltableContainer() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.tableContainer = @__ctrl;
            @__ctrl.ID = "tableContainer";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));
            global::Dorneno.TorraDex.DornenoThumbnailViewer @__ctrl1;
            @__ctrl1 = this.@__BuildControldtvFileThumbnails();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n"));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::Dorneno.TorraDex.DornenoPaginationControl @__BuildControldpcBottom() {
            global::Dorneno.TorraDex.DornenoPaginationControl @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoPaginationControl)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoPaginationControl))));
            }
            else {
                @__ctrl = new global::ASP.DornenoPaginationControl();
            }
            this.dpcBottom = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "dpcBottom";
            @__ctrl.Visible = false;
            @__ctrl.RestorePaginationFromHiddenField = false;
            // The same unsubscribe-then-subscribe step as the top pager. Both pagers therefore
            // raise the one OnPageNumberChanged handler, which must work no matter which pager
            // fired it.
            @__ctrl.PageNumberChanged -= new Dorneno.TorraDex.DornenoPaginationControl.PageNumberChangedEvent(this.OnPageNumberChanged);
            @__ctrl.PageNumberChanged += new Dorneno.TorraDex.DornenoPaginationControl.PageNumberChangedEvent(this.OnPageNumberChanged);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control6() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            // This must equal the number of cells in the title row, which is three here, so the
            // content cell lines up under all of them.
            @__ctrl.Attributes.Add("colspan", "3");
            @__ctrl.Width = "100%";
            @__ctrl.Align = "left";
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControltableContainer();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            global::Dorneno.TorraDex.DornenoPaginationControl @__ctrl2;
            @__ctrl2 = this.@__BuildControldpcBottom();
            @__parser.AddParsedSubObject(@__ctrl2);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control5(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl1);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control4() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            this.@__BuildControl__control5(@__ctrl.Cells);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control2(global::System.Web.UI.HtmlControls.HtmlTableRowCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl1;
            @__ctrl1 = this.@__BuildControltrTitleRow();
            @__ctrl.Add(@__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control4();
            @__ctrl.Add(@__ctrl2);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTable @__BuildControltdBookTable() {
            global::System.Web.UI.HtmlControls.HtmlTable @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTable)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTable))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTable();
            }
            this.tdBookTable = @__ctrl;
            @__ctrl.Border = 0;
            @__ctrl.CellPadding = 0;
            @__ctrl.CellSpacing = 0;
            @__ctrl.ID = "tdBookTable";
            // Rows are attached before the table is returned, so the caller receives the whole
            // nested structure in one call.
            this.@__BuildControl__control2(@__ctrl.Rows);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.HiddenField @__BuildControlhidLinkRole() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            this.hidLinkRole = @__ctrl;
            @__ctrl.ID = "hidLinkRole";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.HiddenField @__BuildControlhidUnchecked() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            this.hidUnchecked = @__ctrl;
            @__ctrl.ID = "hidUnchecked";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.HiddenField @__BuildControlhidHierarchicalRootBook() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            this.hidHierarchicalRootBook = @__ctrl;
            @__ctrl.ID = "hidHierarchicalRootBook";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.HiddenField @__BuildControlhidWebPartID() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            this.hidWebPartID = @__ctrl;
            @__ctrl.ID = "hidWebPartID";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.HiddenField @__BuildControlhdnArrangeCol() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            this.hdnArrangeCol = @__ctrl;
            @__ctrl.ID = "hdnArrangeCol";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.HiddenField @__BuildControlhdnTableLevel() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            this.hdnTableLevel = @__ctrl;
            @__ctrl.ID = "hdnTableLevel";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.HiddenField @__BuildControlhdnListFieldsProfileKey() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            this.hdnListFieldsProfileKey = @__ctrl;
            @__ctrl.ID = "hdnListFieldsProfileKey";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.HiddenField @__BuildControlhdnUpdateExclusiveDocBookDropDown() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            this.hdnUpdateExclusiveDocBookDropDown = @__ctrl;
            @__ctrl.ID = "hdnUpdateExclusiveDocBookDropDown";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.HiddenField @__BuildControlhdnExclusiveDocumentBook() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            this.hdnExclusiveDocumentBook = @__ctrl;
            @__ctrl.ID = "hdnExclusiveDocumentBook";
            // With Static mode, the rendered id is exactly hdnExclusiveDocumentBook, without a
            // container prefix. Client script can look it up by that literal id, but it must also
            // be unique on the page, even if the control appears more than once.
            @__ctrl.ClientIDMode = System.Web.UI.ClientIDMode.Static;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::AjaxControlToolkit.PopupControlExtender @__BuildControlhovArrangeCols() {
            global::AjaxControlToolkit.PopupControlExtender @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::AjaxControlToolkit.PopupControlExtender)(((System.IServiceProvider)null).GetService(typeof(global::AjaxControlToolkit.PopupControlExtender))));
            }
            else {
                @__ctrl = new global::AjaxControlToolkit.PopupControlExtender();
            }
            this.hovArrangeCols = @__ctrl;
            // The page's stylesheet theme skin is applied before the explicit settings below, so
            // any value set after this call overrides the skin's value.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "hovArrangeCols";
            @__ctrl.TargetControlID = "hdnArrangeCol";
            @__ctrl.PopupControlID = "pnlArrangeCols";
            // Bottom position with a zero vertical offset places the panel directly under the
            // target.
            @__ctrl.Position = AjaxControlToolkit.PopupControlPopupPosition.Bottom;
            @__ctrl.OffsetY = 0;
            // The extender starts disabled, so the panel does not pop up until code sets Enabled
            // to true.
            @__ctrl.Enabled = false;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllstColumns() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("ul");
            this.lstColumns = @__ctrl;
            @__ctrl.ID = "lstColumns";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnRefresh() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Button();
            }
            this.btnRefresh = @__ctrl;
            // The skin is applied first, so the CssClass set below wins over any CssClass the skin
            // sets.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnRefresh";
            @__ctrl.CssClass = "arrangecols";
            // With submit behavior off, the button renders as a plain button whose click posts
            // back through the page's postback script, not as a form submit button.
            @__ctrl.UseSubmitBehavior = false;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Panel @__BuildControlpnlArrangeCols() {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Panel))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Panel();
            }
            this.pnlArrangeCols = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            // The extender finds this panel by this ID through PopupControlID, so both names must
            // change together.
            @__ctrl.ID = "pnlArrangeCols";
            @__ctrl.CssClass = "arrangecols";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControllstColumns();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));
            global::System.Web.UI.WebControls.Button @__ctrl2;
            @__ctrl2 = this.@__BuildControlbtnRefresh();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(ASP.DornenoBookTable @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTable @__ctrl1;
            @__ctrl1 = this.@__BuildControltdBookTable();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            global::System.Web.UI.WebControls.HiddenField @__ctrl2;
            @__ctrl2 = this.@__BuildControlhidLinkRole();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            global::System.Web.UI.WebControls.HiddenField @__ctrl3;
            @__ctrl3 = this.@__BuildControlhidUnchecked();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            global::System.Web.UI.WebControls.HiddenField @__ctrl4;
            @__ctrl4 = this.@__BuildControlhidHierarchicalRootBook();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            global::System.Web.UI.WebControls.HiddenField @__ctrl5;
            @__ctrl5 = this.@__BuildControlhidWebPartID();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" \r\n"));
            global::System.Web.UI.WebControls.HiddenField @__ctrl6;
            @__ctrl6 = this.@__BuildControlhdnArrangeCol();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("  \r\n"));
            global::System.Web.UI.WebControls.HiddenField @__ctrl7;
            @__ctrl7 = this.@__BuildControlhdnTableLevel();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" \r\n"));
            global::System.Web.UI.WebControls.HiddenField @__ctrl8;
            @__ctrl8 = this.@__BuildControlhdnListFieldsProfileKey();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" \r\n"));
            global::System.Web.UI.WebControls.HiddenField @__ctrl9;
            @__ctrl9 = this.@__BuildControlhdnUpdateExclusiveDocBookDropDown();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            global::System.Web.UI.WebControls.HiddenField @__ctrl10;
            @__ctrl10 = this.@__BuildControlhdnExclusiveDocumentBook();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("   \r\n"));
            // The extender is added before the panel it refers to. It resolves the panel by ID at
            // run time, not while the tree is being built, so this order works.
            global::AjaxControlToolkit.PopupControlExtender @__ctrl11;
            @__ctrl11 = this.@__BuildControlhovArrangeCols();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("  \r\n"));
            global::System.Web.UI.WebControls.Panel @__ctrl12;
            @__ctrl12 = this.@__BuildControlpnlArrangeCols();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}

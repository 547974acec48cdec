/*
 * Builds the control tree for the report page at ~/DornenoReport.aspx, on top of DornenoReport.
 * The constructor fills a static file-dependency list once. FrameworkInitialize then sets the page
 * options, builds the tree and registers that list, so it relies on the constructor having run
 * first. The tree holds a head with a title, a compatibility meta tag and a script include, and a
 * form with a script manager and a two-row table. The first row is a toolbar of bulk-action,
 * merge-template and button-bar cells; the second holds the report iframe. Each named control is
 * stored in its page field as it is built.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    /// decosreport_aspx class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public class decosreport_aspx : global::Dorneno.SydaFen.DornenoReport, System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        /// ApplicationInstance property.
        /// </summary>
        /// <remarks>
        /// Auto-generated property.
        /// </remarks>
        protected global_asax ApplicationInstance {
            get {
                // The cast throws InvalidCastException if the running application object is not a
                // global_asax; a null instance passes through as null.
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Profile property.
        /// </summary>
        /// <remarks>
        /// Auto-generated property.
        /// </remarks>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                // Same cast pattern for the profile: a Context.Profile that is not a
                // DefaultProfile makes this throw, while null passes through.
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// BuildControl__control3 method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlTitle __ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                __ctrl = ((global::System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTitle))));
            }
            else {
                // Nothing is added to this title here, so it renders empty unless page logic sets
                // its Text.
                __ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            }
            return __ctrl;
        }
        
        /// <summary>
        /// BuildControl__control4 method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::System.Web.UI.HtmlControls.HtmlMeta __BuildControl__control4() {
            global::System.Web.UI.HtmlControls.HtmlMeta __ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                __ctrl = ((global::System.Web.UI.HtmlControls.HtmlMeta)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlMeta))));
            }
            else {
                __ctrl = new global::System.Web.UI.HtmlControls.HtmlMeta();
            }
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("http-equiv", "X-UA-Compatible");
            // Together with the http-equiv attribute set just above, this renders a meta tag
            // asking Internet Explorer to use its newest document mode.
            __ctrl.Content = "IE=Edge";
            return __ctrl;
        }
        
        /// <summary>
        /// BuildControl__control2 method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::System.Web.UI.HtmlControls.HtmlHead __BuildControl__control2() {
            // The head's children are added through IParserAccessor in the order they render:
            // title, meta tag, then the script literal.
            global::System.Web.UI.HtmlControls.HtmlHead __ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            global::System.Web.UI.HtmlControls.HtmlTitle __ctrl1 = this.__BuildControl__control3();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlMeta __ctrl2 = this.__BuildControl__control4();
            __parser.AddParsedSubObject(__ctrl2);
            // This script tag is a literal, so it is emitted exactly as written, with no
            // server-side URL resolution of its src or query string.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("  \r\n  <script type=\'text/javascript\' language=\'javascript\' src=\'Dorneno.TorraDex.Javascript.aspx.decosreport.js.axd?24.11.632.37598\'></script> \r\n"));
            return __ctrl;
        }
        
        /// <summary>
        /// BuildControl__control6 method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::System.Web.UI.ServiceReference __BuildControl__control6() {
            global::System.Web.UI.ServiceReference __ctrl = new global::System.Web.UI.ServiceReference();
            // The path is app-relative (~/); the script manager resolves it when it emits the
            // client proxy for this web service. Only Path is set, so the other options keep their
            // defaults.
            @__ctrl.Path = "~/Webservices/BackgroundService.asmx";
            return __ctrl;
        }
        
        /// <summary>
        /// BuildControl__control5 method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __BuildControl__control5(global::System.Web.UI.ServiceReferenceCollection __ctrl) {
            // Fills the Services collection that the caller passes in; here it holds just the
            // BackgroundService reference.
            global::System.Web.UI.ServiceReference __ctrl1 = this.__BuildControl__control6();
            __ctrl.Add(__ctrl1);
        }
        
        /// <summary>
        /// __BuildControlsmReport method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::Dorneno.TorraDex.DornenoScriptManager __BuildControlsmReport() {
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoScriptManager)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoScriptManager))));
            }
            else {
                @__ctrl = new global::Dorneno.TorraDex.DornenoScriptManager();
            }
            // The field is assigned before skin, ID and services are applied, so the page field
            // and the tree share the same, fully configured instance.
            this.smReport = @__ctrl;
            // Applies the style sheet theme skin first, so the ID and services set afterwards are
            // not overridden by skin values.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "smReport";
            // Adds the service reference into this manager's own Services collection.
            this.__BuildControl__control5(@__ctrl.Services);
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControldbaBulkAction method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::ASP.PritaNor __BuildControldbaBulkAction() {
            global::ASP.PritaNor @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::ASP.PritaNor)(((System.IServiceProvider)null).GetService(typeof(global::ASP.PritaNor))));
            }
            else {
                @__ctrl = new global::ASP.PritaNor();
            }
            // The field is set before initialisation, so page logic reaches the same instance that
            // is placed in the left toolbar cell.
            this.dbaBulkAction = @__ctrl;
            // InitializeAsUserControl binds the user control to this page. As with every user
            // control built in this class, that happens before its ID is assigned.
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "dbaBulkAction";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControltdBulkActionCell method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControltdBulkActionCell() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tdBulkActionCell = @__ctrl;
            @__ctrl.ID = "tdBulkActionCell";
            @__ctrl.Align = "left";
            // The three toolbar cells are 50%, 35% and 15% wide, which adds up to the 100% width
            // set on the table.
            @__ctrl.Width = "50%";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "padding-left:20px;vertical-align:middle;");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The whitespace literals around the child only keep the rendered markup laid out as
            // in the page source.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n\t\t\t\t\t"));
            // Builds the bulk-action control, stores it in dbaBulkAction and then places it in
            // this cell.
            global::ASP.PritaNor __ctrl1 = this.__BuildControldbaBulkAction();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControldmtTemplates method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::ASP.DornenoMergeTemplate __BuildControldmtTemplates() {
            global::ASP.DornenoMergeTemplate @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::ASP.DornenoMergeTemplate)(((System.IServiceProvider)null).GetService(typeof(global::ASP.DornenoMergeTemplate))));
            }
            else {
                @__ctrl = new global::ASP.DornenoMergeTemplate();
            }
            // Stored in dmtTemplates before initialisation, so the page field refers to the
            // instance placed in the middle cell.
            this.dmtTemplates = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "dmtTemplates";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControltdMergeTemplate method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControltdMergeTemplate() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tdMergeTemplate = @__ctrl;
            @__ctrl.ID = "tdMergeTemplate";
            @__ctrl.Align = "left";
            // The middle cell is 35% wide, with the same 20px left padding and middle vertical
            // alignment as the left cell.
            @__ctrl.Width = "35%";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "padding-left:20px;vertical-align:middle;");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n\t\t\t\t\t"));
            global::ASP.DornenoMergeTemplate __ctrl1 = this.__BuildControldmtTemplates();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControldbbReportButtonsR method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::ASP.DornenoButtonBar __BuildControldbbReportButtonsR() {
            global::ASP.DornenoButtonBar @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::ASP.DornenoButtonBar)(((System.IServiceProvider)null).GetService(typeof(global::ASP.DornenoButtonBar))));
            }
            else {
                @__ctrl = new global::ASP.DornenoButtonBar();
            }
            // Stored in dbbReportButtonsR, then bound to the page before its ID is set, like the
            // other user controls here.
            this.dbbReportButtonsR = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "dbbReportButtonsR";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControltdReportButtonsR method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControltdReportButtonsR() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tdReportButtonsR = @__ctrl;
            @__ctrl.ID = "tdReportButtonsR";
            @__ctrl.Align = "right";
            // The right cell is 15% wide and right-aligned, with only 4px of left padding, so the
            // button bar sits against the right edge.
            @__ctrl.Width = "15%";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "padding-left:4px;vertical-align:middle;");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n\t\t\t\t\t"));
            global::ASP.DornenoButtonBar __ctrl1 = this.__BuildControldbbReportButtonsR();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControl__control8 method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __BuildControl__control8(global::System.Web.UI.HtmlControls.HtmlTableCellCollection __ctrl) {
            // The cells are added in left-to-right order: bulk action, merge template, report
            // buttons. Reordering these calls reorders the toolbar.
            global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl1 = this.__BuildControltdBulkActionCell();
            __ctrl.Add(__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl2 = this.__BuildControltdMergeTemplate();
            __ctrl.Add(__ctrl2);
            global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl3 = this.__BuildControltdReportButtonsR();
            __ctrl.Add(__ctrl3);
        }
        
        /// <summary>
        /// BuildControltrReportButton method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::System.Web.UI.HtmlControls.HtmlTableRow __BuildControltrReportButton() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            // The whole toolbar row is stored in trReportButton, so page logic can reach it as one
            // control; it carries the ButtonBar and ButtonPanel classes.
            this.trReportButton = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "ButtonBar ButtonPanel");
            @__ctrl.ID = "trReportButton";
            // Fills the row's Cells collection with the three toolbar cells.
            this.__BuildControl__control8(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlframeReport method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::System.Web.UI.HtmlControls.HtmlIframe __BuildControlframeReport() {
            global::System.Web.UI.HtmlControls.HtmlIframe @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlIframe)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlIframe))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlIframe();
            }
            // Stored in frameReport. No src is set here, so the frame stays blank until page logic
            // or client script points it at a report.
            this.frameReport = @__ctrl;
            @__ctrl.ID = "frameReport";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("scrolling", "auto");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("frameborder", "0");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("marginwidth", "0");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("marginheight", "0");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("width", "100%");
            // Besides the attributes above, only the width is fixed (100%); no height is set on
            // the frame here.
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControl__control11 method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control11() {
            global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            // ColSpan 4 lets this single cell stretch across the full table width below the
            // toolbar. VAlign top keeps the frame at the top of the cell.
            @__ctrl.ColSpan = 4;
            @__ctrl.VAlign = "top";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            global::System.Web.UI.HtmlControls.HtmlIframe __ctrl1 = this.__BuildControlframeReport();
            __parser.AddParsedSubObject(__ctrl1);
            // The cell also emits a second, hidden iframe with id ddcframe as plain markup. Being
            // a literal, it has no server-side field and can only be reached from client script by
            // its id.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t<iframe id=\"ddcframe\" style=\"display:none; width: 0px; height: 0px\" > </iframe>\r\n\t\t\t\t"));
            return __ctrl;
        }
        
        /// <summary>
        /// BuildControl__control10 method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __BuildControl__control10(global::System.Web.UI.HtmlControls.HtmlTableCellCollection __ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl1 = this.__BuildControl__control11();
            // The content row holds only this one cell.
            __ctrl.Add(__ctrl1);
        }
        
        /// <summary>
        /// BuildControl__control9 method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::System.Web.UI.HtmlControls.HtmlTableRow __BuildControl__control9() {
            global::System.Web.UI.HtmlControls.HtmlTableRow __ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                __ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                __ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            // This row has no ID and no field, so on the server it can only be reached through the
            // table's Rows collection.
            this.__BuildControl__control10(__ctrl.Cells);
            return __ctrl;
        }
        
        /// <summary>
        /// BuildControl__control7 method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __BuildControl__control7(global::System.Web.UI.HtmlControls.HtmlTableRowCollection __ctrl) {
            // The rows are added toolbar first and frame row second, so Rows[0] is the toolbar and
            // Rows[1] is the frame row.
            global::System.Web.UI.HtmlControls.HtmlTableRow __ctrl1 = this.__BuildControltrReportButton();
            __ctrl.Add(__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlTableRow __ctrl2 = this.__BuildControl__control9();
            __ctrl.Add(__ctrl2);
        }
        
        /// <summary>
        /// __BuildControltblRptButton method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::System.Web.UI.HtmlControls.HtmlTable __BuildControltblRptButton() {
            global::System.Web.UI.HtmlControls.HtmlTable @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTable)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTable))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTable();
            }
            this.tblRptButton = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 100%; margin: 0px;background-color:white;");
            @__ctrl.CellPadding = 0;
            @__ctrl.CellSpacing = 0;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "ButtonBar");
            @__ctrl.ID = "tblRptButton";
            // Fills the table's Rows collection with the two rows.
            this.__BuildControl__control7(@__ctrl.Rows);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlfrmReport method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::System.Web.UI.HtmlControls.HtmlForm __BuildControlfrmReport() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            this.frmReport = @__ctrl;
            @__ctrl.ID = "frmReport";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "height: 100%;");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            // The script manager is the form's first server control. An ASP.NET AJAX ScriptManager
            // has to sit inside the form, ahead of the controls that depend on it.
            global::Dorneno.TorraDex.DornenoScriptManager __ctrl1 = this.__BuildControlsmReport();
            __parser.AddParsedSubObject(__ctrl1);
            // The table is wrapped in a full-width div written as literal markup, so the div has
            // no server-side counterpart.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t<div style=\"width:100%\">\r\n  \r\n\t"));
            global::System.Web.UI.HtmlControls.HtmlTable __ctrl2 = this.__BuildControltblRptButton();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</div>\r\n\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlTree method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __BuildControlTree(decosreport_aspx __ctrl) {
            // View state is switched off for the whole page, so no control on it keeps state
            // across postbacks through view state.
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            @__ctrl.EnableViewStateMac = true;
            // Page.Theme can only be set up to the PreInit stage; setting it here, while the tree
            // is first built, is early enough.
            @__ctrl.Theme = "Dorneno";
            // Any culture set here is already in effect while the child controls below are built.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The output starts with the XHTML doctype and an html element sized to 100% height.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd"">
<html xmlns=""http://www.w3.org/1999/xhtml"" style=""height: 100%;"">
"));
            global::System.Web.UI.HtmlControls.HtmlHead __ctrl1 = this.__BuildControl__control2();
            __parser.AddParsedSubObject(__ctrl1);
            // Body height 100% with overflow hidden stops the page itself from scrolling. The
            // report frame has scrolling set to auto, so content scrolls inside the frame instead.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
<body style=""height: 100%;overflow:hidden"">
	"));
            // The form follows the head in the page's child list, matching the document order.
            global::System.Web.UI.HtmlControls.HtmlForm __ctrl2 = this.__BuildControlfrmReport();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        /// <summary>
        /// FrameworkInitialize method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        protected override void FrameworkInitialize() {
            // Runs base initialisation, then builds the tree, then registers the dependency list.
            // The constructor always runs before this method, so __fileDependencies is already set
            // by then.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(__fileDependencies);
            // ValidateRequestMode is looked up by name through reflection; the null-conditional
            // skips the call where Control has no such property.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }

        /// <summary>
        /// Whether the statics have been initialized.
        /// </summary>
        private static bool __initialized;

        /// <summary>
        /// The list of files this file depends on.
        /// </summary>
        private static object __fileDependencies;
        /// <summary>
        /// Constructor ( initializes the file dependencies once ).
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public decosreport_aspx() {
            // This class serves "~/DornenoReport.aspx", even though its class name is
            // decosreport_aspx.
            this.AppRelativeVirtualPath = "~/DornenoReport.aspx";
            // Only the first instance builds the list; later instances reuse the stored static
            // value.
            if ((decosreport_aspx.__initialized == false)) {
                // The array length must equal the six entries below. DornenoDropDownList.ascx is
                // listed even though no control on this page uses it directly.
                string[] dependencies = new string[6];
                dependencies[0] = "~/DornenoReport.aspx";
                dependencies[1] = "~/PritaNor.ascx";
                dependencies[2] = "~/DornenoButtonBar.ascx";
                dependencies[3] = "~/DornenoDropDownList.ascx";
                dependencies[4] = "~/MiraTixDropDown.ascx";
                dependencies[5] = "~/DornenoMergeTemplate.ascx";
                // The flag is set only after the list is stored, so the two statics change
                // together and later constructions skip this block.
                decosreport_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                decosreport_aspx.__initialized = true;
            }
        }

        /// <summary>
        /// Gets a unique identifier for this page type.
        /// </summary>
        public override int GetTypeHashCode() {
            // A fixed constant for this page type. ASP.NET uses the page type hash when checking
            // view state, so the value must not vary between requests.
            return 1671104730;
        }
        
        /// <summary>
        /// ProcessRequest method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            // Only forwards the request to the base page's handling.
            base.ProcessRequest(context);
        }
    }
}
#pragma warning restore 1591

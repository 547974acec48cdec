/*
 * Builds the advanced-search user control's child controls when the framework initializes it.
 * FrameworkInitialize calls __BuildControlTree, which alternates fixed HTML table markup with
 * controls returned by one builder method per control, in the order they appear on the page. Each
 * builder creates one control, stores it in the like-named field that this class inherits from
 * Dorneno.TorraDex.DornenoAdvancedSearchControl, sets its ID and styling, and returns it so the
 * caller can attach it. Container builders (the panel, the visualization-options row) call their
 * own child builders, so the tree is assembled depth-first. The sequence of AddParsedSubObject
 * calls fixes the rendered order, and the literal strings only form valid HTML when read in that
 * sequence.
 */
namespace ASP {
    using System;
    using System.Diagnostics;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DataAccess;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    
    
    public class DornenoAdvancedSearchControl : Dorneno.TorraDex.DornenoAdvancedSearchControl {
        
        /// <summary>
        /// Static, so it is shared by every instance of this control type in the application
        /// domain; the constructor sets it on the first construction.
        /// </summary>
        private static bool @__initialized;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public DornenoAdvancedSearchControl() {
            // Ties each instance to its .ascx markup path, which the control's app-relative and
            // relative URLs resolve against.
            this.AppRelativeVirtualPath = "~/DornenoAdvancedSearchControl.ascx";
            if ((@__initialized == false)) {
                @__initialized = true;
            }
        }
        
        /// <summary>
        /// Casts the request's profile to DefaultProfile; if the configured profile object is of
        /// another type, the cast throws InvalidCastException when this property is read.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Casts the running HttpApplication to the global_asax type, so it relies on the
        /// application being created from that class.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblSearchFor() {
            global::System.IServiceProvider @__service = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((@__service != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(@__service.GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.@lblSearchFor = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblSearchFor";
            @__ctrl.CssClass = "FullTextLabelsBold";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::Dorneno.TorraDex.DornenoSimpleSearchControl @__BuildControlwpSimpleSearch() {
            global::System.IServiceProvider @__service = ((System.IServiceProvider)null);
            global::Dorneno.TorraDex.DornenoSimpleSearchControl @__ctrl;
            if ((@__service != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoSimpleSearchControl)(@__service.GetService(typeof(global::Dorneno.TorraDex.DornenoSimpleSearchControl))));
            }
            else {
                // The ASP-namespace subclass is instantiated while the field and return type stay
                // the Dorneno.TorraDex base type, so callers work only through the base API.
                @__ctrl = new global::ASP.DornenoSimpleSearchControl();
            }
            this.@wpSimpleSearch = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "wpSimpleSearch";
            @__ctrl.EnableViewState = true;
            // Marks the nested simple-search control as shown inside the advanced form; what that
            // changes is up to DornenoSimpleSearchControl.
            @__ctrl.ShownInAdvancedMode = true;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Panel @__BuildControlpnlSimpleSearchControl() {
            global::System.IServiceProvider @__service = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Panel @__ctrl;
            if ((@__service != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Panel)(@__service.GetService(typeof(global::System.Web.UI.WebControls.Panel))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Panel();
            }
            this.@pnlSimpleSearchControl = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "pnlSimpleSearchControl";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "));
            // The simple-search control is built here, inside the panel builder, so the
            // wpSimpleSearch field is assigned only while the panel is being built.
            global::Dorneno.TorraDex.DornenoSimpleSearchControl wpSimpleSearch = this.@__BuildControlwpSimpleSearch();
            @__parser.AddParsedSubObject(wpSimpleSearch);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblSearchKeyword() {
            global::System.IServiceProvider @__service = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((@__service != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(@__service.GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.@lblSearchKeyword = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblSearchKeyword";
            @__ctrl.CssClass = "FullTextLabelsBold";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::ASP.DornenoDropDownList @__BuildControlddlSearchCondition() {
            global::System.IServiceProvider @__service = ((System.IServiceProvider)null);
            global::ASP.DornenoDropDownList @__ctrl;
            if ((@__service != null)) {
                @__ctrl = ((global::ASP.DornenoDropDownList)(@__service.GetService(typeof(global::ASP.DornenoDropDownList))));
            }
            else {
                @__ctrl = new global::ASP.DornenoDropDownList();
            }
            this.@ddlSearchCondition = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "ddlSearchCondition";
            @__ctrl.CssClass = "FullTextValue";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblSearchItemTypes() {
            global::System.IServiceProvider @__service = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((@__service != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(@__service.GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.@lblSearchItemTypes = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblSearchItemTypes";
            @__ctrl.CssClass = "FullTextLabelsBold";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltdSearchType() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.@tdSearchType = @__ctrl;
            @__ctrl.Attributes.Add("class", "FullTextLabels");
            @__ctrl.Attributes.Add("style", "text-align: left;padding-left:34px;");
            @__ctrl.ID = "tdSearchType";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::Dorneno.TorraDex.DornenoTreeControl @__BuildControlwpAdvancedSearchBookTree() {
            global::System.IServiceProvider @__service = ((System.IServiceProvider)null);
            global::Dorneno.TorraDex.DornenoTreeControl @__ctrl;
            if ((@__service != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoTreeControl)(@__service.GetService(typeof(global::Dorneno.TorraDex.DornenoTreeControl))));
            }
            else {
                @__ctrl = new global::ASP.DornenoTreeControl();
            }
            this.@wpAdvancedSearchBookTree = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "wpAdvancedSearchBookTree";
            @__ctrl.EnableViewState = true;
            @__ctrl.NoPostbackOnSelect = true;
            @__ctrl.NodeIcons = true;
            @__ctrl.ShowCheckBoxes = ((Dorneno.TorraDex.TreeControlCheckboxes)(7));
            // A control with Visible false renders nothing, including its children, but still
            // takes part in the page lifecycle; the tree stays hidden until code sets Visible to
            // true.
            @__ctrl.Visible = false;
            @__ctrl.ClientScript = "ItemKey=%1;ItemType=%3;void(0);";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblVisualizationOptions() {
            global::System.IServiceProvider @__service = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((@__service != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(@__service.GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.@lblVisualizationOptions = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblVisualizationOptions";
            @__ctrl.CssClass = "FullTextLabelsBold";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.Attributes.Add("class", "FullTextLabels");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            global::System.Web.UI.WebControls.Label lblVisualizationOptions = this.@__BuildControllblVisualizationOptions();
            @__parser.AddParsedSubObject(lblVisualizationOptions);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::Dorneno.TorraDex.DornenoVisualizationOptionsControl @__BuildControlwpDornenoVisualizationOptionsControl() {
            global::System.IServiceProvider @__service = ((System.IServiceProvider)null);
            global::Dorneno.TorraDex.DornenoVisualizationOptionsControl @__ctrl;
            if ((@__service != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoVisualizationOptionsControl)(@__service.GetService(typeof(global::Dorneno.TorraDex.DornenoVisualizationOptionsControl))));
            }
            else {
                @__ctrl = new global::ASP.DornenoVisualizationOptionsControl();
            }
            this.@wpDornenoVisualizationOptionsControl = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "wpDornenoVisualizationOptionsControl";
            @__ctrl.AddControls = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control4() {
            // The second cell of the visualization row, left-aligned, wrapping the
            // visualization-options control.
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.Attributes.Add("class", "FullTextLabels");
            @__ctrl.Attributes.Add("style", "text-align: left");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            global::Dorneno.TorraDex.DornenoVisualizationOptionsControl wpDornenoVisualizationOptionsControl = this.@__BuildControlwpDornenoVisualizationOptionsControl();
            @__parser.AddParsedSubObject(wpDornenoVisualizationOptionsControl);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            return @__ctrl;
        }

        /// <summary>
        /// Fills an existing HtmlTableCellCollection instead of returning a control, because an
        /// HtmlTableRow takes its cells through its Cells collection. The label cell (__control3)
        /// is added before the options cell (__control4), so it renders on the left.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control2(HtmlTableCellCollection __ctrl)
        {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            __ctrl.Add(@__ctrl1);
            @__ctrl1 = this.@__BuildControl__control4();
            __ctrl.Add(@__ctrl1);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControltrVisOptions() {
            global::System.IServiceProvider @__service = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((@__service != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(@__service.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            this.@trVisOptions = @__ctrl;
            @__ctrl.ID = "trVisOptions";
            this.@__BuildControl__control2(@__ctrl.Cells);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblOtherSearchOptions() {
            global::System.IServiceProvider @__service = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((@__service != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(@__service.GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.@lblOtherSearchOptions = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblOtherSearchOptions";
            @__ctrl.CssClass = "FullTextLabelsBold";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::Dorneno.TorraDex.DornenoOtherSearchOptionsControl @__BuildControlwpDornenoOtherSearchOptionControl() {
            global::System.IServiceProvider @__service = ((System.IServiceProvider)null);
            global::Dorneno.TorraDex.DornenoOtherSearchOptionsControl @__ctrl;
            if ((@__service != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoOtherSearchOptionsControl)(@__service.GetService(typeof(global::Dorneno.TorraDex.DornenoOtherSearchOptionsControl))));
            }
            else {
                @__ctrl = new global::ASP.DornenoOtherSearchOptionsControl();
            }
            this.@wpDornenoOtherSearchOptionControl = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "wpDornenoOtherSearchOptionControl";
            @__ctrl.EnableViewState = true;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.DornenoAdvancedSearchControl @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<table id=\"tblSearchControl\" style=\"margin-left: auto; margin-right: auto; width: 100%;\" align=\"center\">\r\n  <tbody>\r\n    <tr>\r\n      <td class=\"FullTextLabels\">\r\n        "));
            global::System.Web.UI.WebControls.Label lblSearchFor = this.@__BuildControllblSearchFor();
            @__parser.AddParsedSubObject(lblSearchFor);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      </td>\r\n      <td colspan=\"2\" class=\"FullTextLabels\">\r\n        "));
            // The panel, and with it the simple-search control, fills the two-column cell of the
            // first row.
            global::System.Web.UI.WebControls.Panel pnlSimpleSearchControl = this.@__BuildControlpnlSimpleSearchControl();
            @__parser.AddParsedSubObject(pnlSimpleSearchControl);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      </td>\r\n    </tr>\r\n    <tr><td>&nbsp;</td></tr>\r\n    <tr>\r\n      <td class=\"FullTextLabels\">\r\n        "));
            global::System.Web.UI.WebControls.Label lblSearchKeyword = this.@__BuildControllblSearchKeyword();
            @__parser.AddParsedSubObject(lblSearchKeyword);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      </td>\r\n      <td class=\"FullTextLabels\" style=\"text-align: left;padding-left:34px;padding-bottom:5px;\"> \r\n        "));
            global::ASP.DornenoDropDownList ddlSearchCondition = this.@__BuildControlddlSearchCondition();
            @__parser.AddParsedSubObject(ddlSearchCondition);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      </td>\r\n    </tr>\r\n    <tr id=\"trSearchTypes\">\r\n      <td class=\"FullTextLabels\">\r\n        "));
            global::System.Web.UI.WebControls.Label lblSearchItemTypes = this.@__BuildControllblSearchItemTypes();
            @__parser.AddParsedSubObject(lblSearchItemTypes);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      </td>\r\n      \r\n      "));
            // The search-type cell is a server control placed between literal cells in the
            // trSearchTypes row, so that row's second td comes from this builder and not from the
            // markup text.
            global::System.Web.UI.HtmlControls.HtmlTableCell tdSearchType = this.@__BuildControltdSearchType();
            @__parser.AddParsedSubObject(tdSearchType);
            // This cell has rowspan 3, so it spans the trSearchTypes row, the trVisOptions row and
            // the trOtherOptions row; the tree sits beside all three in a 300px-high div that
            // scrolls vertically.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      \r\n      <td style=\"width: 50%;\" valign=\"top\" rowspan=\"3\">\r\n        <div id=\"divDornenoTree\" style=\"height: 300px; overflow-x: hidden; overflow-y: auto;\">\r\n          "));
            global::Dorneno.TorraDex.DornenoTreeControl wpAdvancedSearchBookTree = this.@__BuildControlwpAdvancedSearchBookTree();
            @__parser.AddParsedSubObject(wpAdvancedSearchBookTree);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          \r\n        </div>\r\n      </td>\r\n    </tr>\r\n    "));
            // The visualization row is inserted as one server control between literal rows; its
            // HTML comes from the row builder and not from this method's literals.
            global::System.Web.UI.HtmlControls.HtmlTableRow trVisOptions = this.@__BuildControltrVisOptions();
            @__parser.AddParsedSubObject(trVisOptions);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <tr id=\"trOtherOptions\">\r\n      <td class=\"FullTextLabels\">\r\n        "));
            global::System.Web.UI.WebControls.Label lblOtherSearchOptions = this.@__BuildControllblOtherSearchOptions();
            @__parser.AddParsedSubObject(lblOtherSearchOptions);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      </td>\r\n      <td class=\"FullTextLabels\" style=\"text-align: left\">\r\n        "));
            global::Dorneno.TorraDex.DornenoOtherSearchOptionsControl wpDornenoOtherSearchOptionControl = this.@__BuildControlwpDornenoOtherSearchOptionControl();
            @__parser.AddParsedSubObject(wpDornenoOtherSearchOptionControl);
            // Closes the other-options cell and row, then tbody and table, which were opened in
            // the first literal.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      </td>\r\n    </tr>\r\n  </tbody>\r\n</table>"));
        }

        [DebuggerNonUserCode()]
        protected override void FrameworkInitialize()
        {
            // The base initialization runs first, then the child tree is built. The child controls
            // and their fields therefore exist before the control's Init and Load stages run.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}

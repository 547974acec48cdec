/*
 * Builds the markup of a bulk handling control: a hidden workflow item key, a three-row table with
 * a result label and a result drop-down, a remarks label with a multi-line text box, a Handle
 * button, and a script include. FrameworkInitialize calls __BuildControlTree, which calls one
 * builder per server control in document order and adds the returned controls to this control,
 * with literal HTML between them. Each builder stores its control in an inherited field, so other
 * code in the class can read the key, the selected result and the remarks after a postback. The
 * static flag is set on first construction and guards no other work.
 */
#pragma warning disable 1591

namespace BulkControl {
    
    
    /// <summary>
    /// Takes its logic and the fields hdnWorkflowItemKey, ddlResult, txtRemarks and the others from
    /// its base type. This class only sets the virtual path and builds the control tree.
    /// </summary>
    public class DornenoBulkHandleImmediatelyControl : Dorneno.TorraDex.BulkControls.DornenoBulkHandleImmediatelyControl {
        
        private static bool __initialized;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public DornenoBulkHandleImmediatelyControl() {
            // Sets the app-relative path of the control's markup file, against which relative URLs
            // inside the control are resolved.
            this.AppRelativeVirtualPath = "~/DornenoBulkHandleImmediatelyControl.ascx";
            if ((DornenoBulkHandleImmediatelyControl.__initialized == false)) {
                DornenoBulkHandleImmediatelyControl.__initialized = true;
            }
        }
        
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected ASP.global_asax ApplicationInstance {
            get {
                return ((ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhdnWorkflowItemKey() {
            System.IServiceProvider serviceProvider2 = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((serviceProvider2 != null)) {
                @__ctrl = ((System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.HiddenField();
            }
            this.hdnWorkflowItemKey = @__ctrl;
            @__ctrl.ID = "hdnWorkflowItemKey";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblResult() {
            System.IServiceProvider serviceProvider3 = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider3 != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            this.lblResult = @__ctrl;
            // Applying the skin first means the ID, Text and class set below override any theme
            // skin values for Label.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblResult";
            @__ctrl.Text = "Please select a result for the case:";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "editformfielddesc");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "editformtablecell");
            @__ctrl.ColSpan = 2;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            System.Web.UI.WebControls.Label __ctrl1 = this.__BuildControllblResult();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control4(System.Web.UI.HtmlControls.HtmlTableCellCollection __ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl1 = this.__BuildControl__control5();
            __ctrl.Add(__ctrl1);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControl__control3() {
            System.IServiceProvider serviceProvider4 = ((System.IServiceProvider)null);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((serviceProvider4 != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            }
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "editformtablerow");
            this.__BuildControl__control4(@__ctrl.Cells);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control8() {
            // Left cell of the second row with a width of 120, given as a string attribute. It
            // holds only a non-breaking space so the cell is not empty.
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "editformtablecell");
            @__ctrl.Width = "120";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;"));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::ASP.DornenoDropDownList __BuildControlddlResult() {
            System.IServiceProvider serviceProvider5 = ((System.IServiceProvider)null);
            global::ASP.DornenoDropDownList @__ctrl;
            if ((serviceProvider5 != null)) {
                @__ctrl = ((global::ASP.DornenoDropDownList)(((System.IServiceProvider)null).GetService(typeof(global::ASP.DornenoDropDownList))));
            }
            else {
                @__ctrl = new global::ASP.DornenoDropDownList();
            }
            this.ddlResult = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "ddlResult";
            // Width is a Unit of 620 pixels here, while txtRemarks gets 600px through an inline
            // style instead.
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(620D, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control9() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "editformtablecellformfield");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            global::ASP.DornenoDropDownList __ctrl1 = this.__BuildControlddlResult();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n       "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control7(System.Web.UI.HtmlControls.HtmlTableCellCollection __ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl1 = this.__BuildControl__control8();
            __ctrl.Add(__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl2 = this.__BuildControl__control9();
            __ctrl.Add(__ctrl2);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControl__control6() {
            System.IServiceProvider serviceProvider6 = ((System.IServiceProvider)null);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((serviceProvider6 != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            }
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "editformtablerow");
            this.__BuildControl__control7(@__ctrl.Cells);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control12() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;"));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control11(System.Web.UI.HtmlControls.HtmlTableCellCollection __ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl1 = this.__BuildControl__control12();
            __ctrl.Add(__ctrl1);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControl__control10() {
            System.IServiceProvider serviceProvider7 = ((System.IServiceProvider)null);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((serviceProvider7 != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            }
            this.__BuildControl__control11(@__ctrl.Cells);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control2(System.Web.UI.HtmlControls.HtmlTableRowCollection __ctrl) {
            System.Web.UI.HtmlControls.HtmlTableRow __ctrl1 = this.__BuildControl__control3();
            __ctrl.Add(__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableRow __ctrl2 = this.__BuildControl__control6();
            __ctrl.Add(__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableRow __ctrl3 = this.__BuildControl__control10();
            __ctrl.Add(__ctrl3);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTable __BuildControltblResultSelection() {
            System.IServiceProvider serviceProvider8 = ((System.IServiceProvider)null);
            System.Web.UI.HtmlControls.HtmlTable @__ctrl;
            if ((serviceProvider8 != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlTable)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlTable))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlTable();
            }
            this.tblResultSelection = @__ctrl;
            @__ctrl.Width = "100%";
            @__ctrl.ID = "tblResultSelection";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "editformtable");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "margin: 0px");
            this.__BuildControl__control2(@__ctrl.Rows);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblRemarks() {
            System.IServiceProvider serviceProvider9 = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider9 != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            this.lblRemarks = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblRemarks";
            @__ctrl.Text = "Remarks:";
            // Two CSS classes in one string, rendered as a space-separated class attribute.
            @__ctrl.CssClass = "editformfielddesc CancelLabel";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtRemarks() {
            System.IServiceProvider serviceProvider10 = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.TextBox @__ctrl;
            if ((serviceProvider10 != null)) {
                @__ctrl = ((System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.TextBox();
            }
            this.txtRemarks = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtRemarks";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "CancelItemReasonTB");
            // MultiLine renders a textarea instead of a single-line input. The width comes from
            // the inline style set below, not from the Width property.
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 600px");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button __BuildControlbtnHandle() {
            System.IServiceProvider serviceProvider11 = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Button @__ctrl;
            if ((serviceProvider11 != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Button();
            }
            this.btnHandle = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnHandle";
            @__ctrl.Text = "Handle";
            // The disabledbutton class only styles the button. Enabled is not changed here, so the
            // server-side control stays enabled.
            @__ctrl.CssClass = "button disabledbutton";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "margin-right:-14px");
            // The client function's return value decides whether the postback happens: false
            // cancels the submit, and true lets the button post back to the server.
            // BulkHandleImmediately must be defined on the page by the time of the click.
            @__ctrl.OnClientClick = "return BulkHandleImmediately();";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(DornenoBulkHandleImmediatelyControl __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Opens the padded bulk form div that holds the hidden field, the result table and the
            // remarks table.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<div class=\"editformbulk\" style=\"padding-left: 20px; padding-right: 20px\">\r\n  "));
            global::System.Web.UI.WebControls.HiddenField __ctrl1 = this.__BuildControlhdnWorkflowItemKey();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            global::System.Web.UI.HtmlControls.HtmlTable __ctrl2 = this.__BuildControltblResultSelection();
            __parser.AddParsedSubObject(__ctrl2);
            // This remarks table is plain literal HTML, so only lblRemarks and txtRemarks inside
            // it can be reached from code. Its rows and cells are not server controls.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  \r\n  <table width=\"100%\" class=\"editformtable\" style=\"margin: 0px\">\r\n    <tr class=\"editformtablerow\">\r\n      <td class=\"editformtablecell\" width=\"120\">\r\n        "));
            global::System.Web.UI.WebControls.Label __ctrl3 = this.__BuildControllblRemarks();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      </td>\r\n      <td class=\"editformtablecellformfield\">\r\n        "));
            global::System.Web.UI.WebControls.TextBox __ctrl4 = this.__BuildControltxtRemarks();
            __parser.AddParsedSubObject(__ctrl4);
            // Closes the form div and opens the footer table, whose pendingitempopupfooter div
            // holds btnHandle.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      </td>\r\n    </tr>\r\n  </table>\r\n</div>\r\n<div>\r\n  <br />\r\n  <table width=\"100%\" class=\"editformtable\">\r\n    <tr>\r\n      <td align=\"left\">\r\n        <div class=\"pendingitempopupfooter\">\r\n          "));
            global::System.Web.UI.WebControls.Button __ctrl5 = this.__BuildControlbtnHandle();
            __parser.AddParsedSubObject(__ctrl5);
            // The script element is emitted as literal text, so the browser resolves its src
            // against the requesting page's URL. It does not go through the ~ resolution that
            // server controls get.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        </div>\r\n      </td>\r\n    </tr>\r\n  </table>\r\n</div>\r\n<script  type=\"text/javascript\" src =\"Dorneno.TorraDex.Javascript.ascx.decosbulkhandleimmediatelycontrol.js.axd?v=24.11.632.37598\"></script>\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}

#pragma warning restore 1591

/*
 * Builds the server-side control tree for an answer-definition user control and renders it with a
 * block of client script. FrameworkInitialize calls __BuildControlTree, which adds one table and
 * then ten hidden fields as the control's children, in that order. Each of the table's nineteen
 * rows comes from a chain of builders (row, cell collection, cell, inner control), and named
 * controls are also stored in members of the same name. The render delegate writes a script
 * include, renders the children by position 0 to 10, and then writes JavaScript variables holding
 * client IDs and property values. Rendering picks children by index, so the order of
 * AddParsedSubObject calls in __BuildControlTree must stay in step with the render method.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    /// DornenoAnswerDefinition
    /// </summary>
    public class DornenoAnswerDefinition : global::Dorneno.TorraDex.DornenoAnswerDefinition {
        
        /// <summary>
        /// Static, so there is one value for every instance in the application domain. The
        /// constructor changes it from false to true on the first construction, and later
        /// constructions find it already true and leave it alone.
        /// </summary>
        private static bool @__initialized;
        /// <summary>
        /// Gives the control the app-relative path of its markup file, which template controls use
        /// as the base when resolving relative paths. The flag check after it means only the first
        /// instance ever writes the static field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DornenoAnswerDefinition() {
            this.AppRelativeVirtualPath = "~/DornenoAnswerDefinition.ascx";
            // Check-then-set: only the first construction assigns true, and every later instance
            // sees true and skips the block.
            if ((global::ASP.DornenoAnswerDefinition.@__initialized == false)) {
                global::ASP.DornenoAnswerDefinition.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Casts the current context's profile to DefaultProfile on every read, so nothing is
        /// cached between accesses. If the configured profile object is of another type, the cast
        /// throws InvalidCastException at the point of use rather than at construction.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Casts Context.ApplicationInstance to the application class global_asax on each access.
        /// The cast throws InvalidCastException if the running application object is of another
        /// type.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// Creates the step label for the source-item section and returns it detached. The caller
        /// (__BuildControl__control4) adds it to its table cell. The steps run in a fixed order:
        /// create, store in the member, apply the skin, then set ID and CssClass. Every label
        /// builder in this class follows that order, so explicitly set properties win over skin
        /// values.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblSourceItemStep() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            // The left side casts null to IServiceProvider and compares it with null, so the
            // condition is always false. The else branch always runs and the label is always
            // created with new. The same test recurs in every builder below with the same outcome.
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            
            #line 282 "DornenoAnswerDefinition.ascx"
            // Storing the instance in the member before anything else makes the same object
            // reachable from the rest of the class by name, both while it is built and later.
            this.lblSourceItemStep = @__ctrl;
            
            #line default
            #line hidden
            
            #line 282 "DornenoAnswerDefinition.ascx"
            // Applying the page's stylesheet skin before the ID and CssClass are set means the
            // assignments that follow overwrite any values the skin supplied for those properties.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 281 "DornenoAnswerDefinition.ascx"
            // The ID decides the control's ClientID and its key in postback data. Renaming it
            // changes the HTML id the browser sees.
            @__ctrl.ID = "lblSourceItemStep";
            
            #line default
            #line hidden
            
            #line 283 "DornenoAnswerDefinition.ascx"
            // Two CSS classes separated by a space. Step labels get both, while the text labels
            // further down get only answerDefinitionLabel.
            @__ctrl.CssClass = "answerDefinitionStep editformfielddesc";
            
            #line default
            #line hidden
            // Returned without a parent. It joins the page tree only when the cell builder passes
            // it to AddParsedSubObject.
            return @__ctrl;
        }

        /// <summary>
        /// Builds the left-aligned cell that holds the source-item step label. It adds a whitespace
        /// literal first and then the label, so the cell renders the markup's indentation followed
        /// by the label's span.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control4() {
            // The "td" argument sets the tag name of the cell. The same HtmlTableCell type with
            // "th" would render a header cell.
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            #line 280 "DornenoAnswerDefinition.ascx"
            @__ctrl.Align = "left";
            
            #line default
            #line hidden
            // AddParsedSubObject is reached through IParserAccessor, the same entry the page
            // parser uses. Each call appends to the cell's Controls in call order, so the order of
            // the calls below is the rendered order.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 280 "DornenoAnswerDefinition.ascx"
            // The literal holds the line break and indentation from the markup and writes them out
            // verbatim. Removing it changes only whitespace in the HTML, not layout inside the
            // cell.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            
            #line default
            #line hidden
            
            #line 285 "DornenoAnswerDefinition.ascx"
            // The label is built only now, after the leading literal, so it lands second among the
            // cell's children.
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblSourceItemStep();
            
            #line default
            #line hidden
            
            #line 280 "DornenoAnswerDefinition.ascx"
            // Attaching the label here puts it after the whitespace literal. The cell then owns it
            // and renders it as part of its contents.
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            // The cell is returned detached. __BuildControl__control3 adds it to the row's Cells
            // collection.
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills a row's cell collection with exactly one cell, the one holding the source-item
        /// step label. The collection passed in is the Cells of the row built by
        /// __BuildControlSourceItemRowStep.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control3(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            // The cell and its label subtree are fully built before Add is called.
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.@__BuildControl__control4();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Builds the first of the table's nineteen rows, the source-item step row. It is stored in
        /// the SourceItemRowStep member and given an ID, so it can be reached by name, for example
        /// to show or hide it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControlSourceItemRowStep() {
            // Same construction pattern as the labels: the provider test is always false, so a new
            // HtmlTableRow is created.
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            
            #line 278 "DornenoAnswerDefinition.ascx"
            // Keeps a reference to the row in the member of the same name before it is configured.
            this.SourceItemRowStep = @__ctrl;
            
            #line default
            #line hidden
            
            #line 278 "DornenoAnswerDefinition.ascx"
            // The row's ID is set before its cells are added, so it is in place by the time the
            // children join the row.
            @__ctrl.ID = "SourceItemRowStep";
            
            #line default
            #line hidden
            
            #line 280 "DornenoAnswerDefinition.ascx"
            // Passes the row's own Cells collection to the helper, which adds the single label
            // cell. The row is only added to the table later, in __BuildControl__control2.
            this.@__BuildControl__control3(@__ctrl.Cells);
            
            #line default
            #line hidden
            // Returned detached. __BuildControl__control2 adds it to the table's row collection as
            // the first row.
            return @__ctrl;
        }

        /// <summary>
        /// Creates the text label under the source-item step label. Unlike the step labels, it
        /// carries only the answerDefinitionLabel class. The order of store, skin, ID and CssClass
        /// matches the other label builders, so the CssClass set here overrides the skin.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblSelectSourceItemText() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                // The provider branch is never taken, so this creation always runs.
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            
            #line 293 "DornenoAnswerDefinition.ascx"
            // The label stays reachable through lblSelectSourceItemText after the build.
            this.lblSelectSourceItemText = @__ctrl;
            
            #line default
            #line hidden
            
            #line 293 "DornenoAnswerDefinition.ascx"
            // The skin is applied before ID and CssClass are assigned, so those two assignments
            // take precedence over skin values.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 292 "DornenoAnswerDefinition.ascx"
            @__ctrl.ID = "lblSelectSourceItemText";
            
            #line default
            #line hidden
            
            #line 294 "DornenoAnswerDefinition.ascx"
            // A single class, which sets text labels apart from the two-class step labels.
            @__ctrl.CssClass = "answerDefinitionLabel";
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the left-aligned cell for the source-item text label, with a whitespace literal
        /// first and the label second.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control6() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            #line 291 "DornenoAnswerDefinition.ascx"
            @__ctrl.Align = "left";
            
            #line default
            #line hidden
            // Children are appended through the parser interface in call order: the literal is
            // child 0 and the label is child 1.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 291 "DornenoAnswerDefinition.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            
            #line default
            #line hidden
            
            #line 296 "DornenoAnswerDefinition.ascx"
            // Built after the literal is added, so it follows the whitespace in the output.
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblSelectSourceItemText();
            
            #line default
            #line hidden
            
            #line 291 "DornenoAnswerDefinition.ascx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            // Handed back to __BuildControl__control5, which places it into the label row.
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the one cell of the source-item label row to the collection it is given.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control5(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Builds the second table row, the one holding the source-item text label. It is stored in
        /// SelectSourceItemLabelRow and given an ID so it can be found by name.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControlSelectSourceItemLabelRow() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            
            #line 289 "DornenoAnswerDefinition.ascx"
            // The member now refers to this row, before any cells exist on it.
            this.SelectSourceItemLabelRow = @__ctrl;
            
            #line default
            #line hidden
            
            #line 289 "DornenoAnswerDefinition.ascx"
            // The ID is set before the cells are filled, matching the order used by every named
            // row here.
            @__ctrl.ID = "SelectSourceItemLabelRow";
            
            #line default
            #line hidden
            
            #line 291 "DornenoAnswerDefinition.ascx"
            // Fills the row with its single cell through the Cells collection.
            this.@__BuildControl__control5(@__ctrl.Cells);
            
            #line default
            #line hidden
            // Returned to __BuildControl__control2, which adds it as the second row.
            return @__ctrl;
        }

        /// <summary>
        /// Creates the source-item drop-down as a plain HTML select. It stores the select in
        /// ddlSourceItem, gives it an ID, and sets a class attribute and an onchange attribute. The
        /// onchange calls a client function named ddlSourceItemOnChange with the element itself, so
        /// that function must be defined in script on the page. No options are added here, so the
        /// list is empty when this method returns.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlSelect @__BuildControlddlSourceItem() {
            global::System.Web.UI.HtmlControls.HtmlSelect @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlSelect)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlSelect))));
            }
            else {
                // The provider test is false, so the select is always created here.
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlSelect();
            }
            
            #line 310 "DornenoAnswerDefinition.ascx"
            // Stored before its ID and attributes are set, like every other named control in this
            // class.
            this.ddlSourceItem = @__ctrl;
            
            #line default
            #line hidden
            
            #line 310 "DornenoAnswerDefinition.ascx"
            // The ID fixes the select's ClientID, which is the value client script would use to
            // look it up.
            @__ctrl.ID = "ddlSourceItem";
            
            #line default
            #line hidden
            
            #line 311 "DornenoAnswerDefinition.ascx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "editformselect");
            
            #line default
            #line hidden
            
            #line 310 "DornenoAnswerDefinition.ascx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onchange", "ddlSourceItemOnChange(this);");
            
            #line default
            #line hidden
            // Returned without options. Anything placed in the list must be added to the same
            // instance through the member.
            return @__ctrl;
        }

        /// <summary>
        /// Builds the cell holding the source-item select. Unlike the label cells, it sets no
        /// Align, so the cell renders without an align attribute.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control8() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            // The parser interface appends children in call order: the whitespace literal first,
            // then the select.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 307 "DornenoAnswerDefinition.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            
            #line default
            #line hidden
            
            #line 312 "DornenoAnswerDefinition.ascx"
            // The select is built after the literal is attached, so it renders after the
            // indentation.
            global::System.Web.UI.HtmlControls.HtmlSelect @__ctrl1 = this.@__BuildControlddlSourceItem();
            
            #line default
            #line hidden
            
            #line 307 "DornenoAnswerDefinition.ascx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            // Returned to __BuildControl__control7 for placement in the drop-down row.
            return @__ctrl;
        }
        
        /// <summary>
        /// Puts the single drop-down cell into the row's cell collection.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control7(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.@__BuildControl__control8();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Builds the third table row, which carries the source-item drop-down. It is stored in
        /// SourceItemDropdown and given an ID so it can be reached by name.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControlSourceItemDropdown() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            
            #line 303 "DornenoAnswerDefinition.ascx"
            // The member now points at this row and stays valid for the life of the control
            // instance.
            this.SourceItemDropdown = @__ctrl;
            
            #line default
            #line hidden
            
            #line 303 "DornenoAnswerDefinition.ascx"
            // Sets the row's HTML id before it gets its cells.
            @__ctrl.ID = "SourceItemDropdown";
            
            #line default
            #line hidden
            
            #line 307 "DornenoAnswerDefinition.ascx"
            // Adds the cell that wraps the select.
            this.@__BuildControl__control7(@__ctrl.Cells);
            
            #line default
            #line hidden
            // Returned to __BuildControl__control2 and added as the third row.
            return @__ctrl;
        }

        /// <summary>
        /// Creates the step label of the role-selection section. It follows the same order as the
        /// other step labels (store, skin, ID, then the two-class CssClass), so the explicit
        /// CssClass overrides any skin value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblRoleSelectionStep() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                // Always reached, because the provider comparison above is always false.
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            
            #line 316 "DornenoAnswerDefinition.ascx"
            // Reachable through lblRoleSelectionStep once the tree is built.
            this.lblRoleSelectionStep = @__ctrl;
            
            #line default
            #line hidden
            
            #line 316 "DornenoAnswerDefinition.ascx"
            // Skin first, so the ID and CssClass set next are final.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 315 "DornenoAnswerDefinition.ascx"
            @__ctrl.ID = "lblRoleSelectionStep";
            
            #line default
            #line hidden
            
            #line 317 "DornenoAnswerDefinition.ascx"
            // Both classes, matching the other step labels.
            @__ctrl.CssClass = "answerDefinitionStep editformfielddesc";
            
            #line default
            #line hidden
            // Returned for placement in the role step cell.
            return @__ctrl;
        }

        /// <summary>
        /// Builds the left-aligned cell for the role-selection step label, with a whitespace
        /// literal followed by the label.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control10() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            #line 314 "DornenoAnswerDefinition.ascx"
            @__ctrl.Align = "left";
            
            #line default
            #line hidden
            // Children go in through the parser interface, so their order equals the order of the
            // calls below.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 314 "DornenoAnswerDefinition.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            
            #line default
            #line hidden
            
            #line 318 "DornenoAnswerDefinition.ascx"
            // Built and added second, after the literal.
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblRoleSelectionStep();
            
            #line default
            #line hidden
            
            #line 314 "DornenoAnswerDefinition.ascx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            // Returned to __BuildControl__control9.
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the one role-step cell to the collection passed in.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control9(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.@__BuildControl__control10();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Builds the fourth table row, the role-selection step row. Its member name and ID carry
        /// the tr prefix, which is the ID the browser sees in the rendered markup.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControltrRoleSelectionStep() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            
            #line 313 "DornenoAnswerDefinition.ascx"
            // The row is stored first so it can be reached by name later.
            this.trRoleSelectionStep = @__ctrl;
            
            #line default
            #line hidden
            
            #line 313 "DornenoAnswerDefinition.ascx"
            // The ID is set before the cells are added.
            @__ctrl.ID = "trRoleSelectionStep";
            
            #line default
            #line hidden
            
            #line 314 "DornenoAnswerDefinition.ascx"
            // Fills the row with the role step cell.
            this.@__BuildControl__control9(@__ctrl.Cells);
            
            #line default
            #line hidden
            // Returned and added as the fourth row.
            return @__ctrl;
        }

        /// <summary>
        /// Creates the role-selection text label with the single answerDefinitionLabel class. The
        /// skin is applied before ID and CssClass, so both explicit values override it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblRoleSelectionText() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                // Always created with new; the provider branch never runs.
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            
            #line 327 "DornenoAnswerDefinition.ascx"
            // The member keeps the label reachable after the build.
            this.lblRoleSelectionText = @__ctrl;
            
            #line default
            #line hidden
            
            #line 327 "DornenoAnswerDefinition.ascx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 326 "DornenoAnswerDefinition.ascx"
            @__ctrl.ID = "lblRoleSelectionText";
            
            #line default
            #line hidden
            
            #line 328 "DornenoAnswerDefinition.ascx"
            // The text-label class, not the step pair.
            @__ctrl.CssClass = "answerDefinitionLabel";
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the left-aligned cell for the role-selection text, with the literal first and the
        /// label second.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control12() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            #line 325 "DornenoAnswerDefinition.ascx"
            @__ctrl.Align = "left";
            
            #line default
            #line hidden
            // Children are appended through IParserAccessor in call order.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 325 "DornenoAnswerDefinition.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            
            #line default
            #line hidden
            
            #line 330 "DornenoAnswerDefinition.ascx"
            // The label is built after the literal, so it follows the indentation.
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblRoleSelectionText();
            
            #line default
            #line hidden
            
            #line 325 "DornenoAnswerDefinition.ascx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            // Returned to __BuildControl__control11.
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the one role-text cell to the row's Cells.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control11(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.@__BuildControl__control12();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Builds the fifth table row, which holds the role-selection text. It is stored in
        /// trRoleSelectionText with a matching ID.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControltrRoleSelectionText() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            
            #line 324 "DornenoAnswerDefinition.ascx"
            // Stored before configuration, like the other named rows.
            this.trRoleSelectionText = @__ctrl;
            
            #line default
            #line hidden
            
            #line 324 "DornenoAnswerDefinition.ascx"
            // The ID is in place before the cells are filled.
            @__ctrl.ID = "trRoleSelectionText";
            
            #line default
            #line hidden
            
            #line 325 "DornenoAnswerDefinition.ascx"
            // Fills the row with its cell.
            this.@__BuildControl__control11(@__ctrl.Cells);
            
            #line default
            #line hidden
            // Returned and added as the fifth row.
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the nested roles user control. It is stored in DornenoSelectRolesControl and
        /// then initialized against the current page before its ID is assigned. The render method
        /// later reads its SelectedRoleItemInput and SelectedAdrAndContItems members to emit their
        /// client IDs, so this member must refer to the same instance that is placed in the cell.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.decosselectrolescontrol_ascx @__BuildControlDornenoSelectRolesControl() {
            global::ASP.decosselectrolescontrol_ascx @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::ASP.decosselectrolescontrol_ascx)(((System.IServiceProvider)null).GetService(typeof(global::ASP.decosselectrolescontrol_ascx))));
            }
            else {
                // The provider test is always false, so the user control is always constructed
                // directly.
                @__ctrl = new global::ASP.decosselectrolescontrol_ascx();
            }
            
            #line 337 "DornenoAnswerDefinition.ascx"
            this.DornenoSelectRolesControl = @__ctrl;
            
            #line default
            #line hidden
            
            #line 337 "DornenoAnswerDefinition.ascx"
            // Initializing the nested user control against this control's Page happens before its
            // ID is set. Skipping this step would leave a control created in code without the
            // initialization that markup-loaded user controls receive.
            @__ctrl.InitializeAsUserControl(this.Page);
            
            #line default
            #line hidden
            
            #line 336 "DornenoAnswerDefinition.ascx"
            // The ID is part of the ClientIDs of the nested control's own children, including the
            // inputs whose IDs the render method writes into script.
            @__ctrl.ID = "DornenoSelectRolesControl";
            
            #line default
            #line hidden
            // Returned for placement in the role drop-down cell.
            return @__ctrl;
        }

        /// <summary>
        /// Builds the cell for the nested roles control. It adds a leading whitespace literal, the
        /// user control, and a trailing whitespace literal, three children in all. It sets no
        /// Align.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control14() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            // The parser interface keeps the call order as the child order.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 334 "DornenoAnswerDefinition.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            
            #line default
            #line hidden
            
            #line 341 "DornenoAnswerDefinition.ascx"
            // Built between the two literals, so it sits at child index 1 of the cell.
            global::ASP.decosselectrolescontrol_ascx @__ctrl1 = this.@__BuildControlDornenoSelectRolesControl();
            
            #line default
            #line hidden
            
            #line 334 "DornenoAnswerDefinition.ascx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            
            #line 341 "DornenoAnswerDefinition.ascx"
            // The trailing literal carries the closing indentation before the end of the cell.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            
            #line default
            #line hidden
            // Returned to __BuildControl__control13.
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the single cell with the roles control to the collection it receives.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control13(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.@__BuildControl__control14();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Builds the sixth table row, which hosts the nested roles control. It is stored in
        /// trRoleSelectionDropDown with a matching ID.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControltrRoleSelectionDropDown() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            
            #line 332 "DornenoAnswerDefinition.ascx"
            // The member refers to this row from now on.
            this.trRoleSelectionDropDown = @__ctrl;
            
            #line default
            #line hidden
            
            #line 332 "DornenoAnswerDefinition.ascx"
            // Assigned before the cells are added.
            @__ctrl.ID = "trRoleSelectionDropDown";
            
            #line default
            #line hidden
            
            #line 334 "DornenoAnswerDefinition.ascx"
            // Fills the row with the roles-control cell.
            this.@__BuildControl__control13(@__ctrl.Cells);
            
            #line default
            #line hidden
            // Returned and added as the sixth row.
            return @__ctrl;
        }

        /// <summary>
        /// Creates the document-book step label with the two-class step styling. The order of
        /// store, skin, ID and CssClass matches every other label builder here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblDocumentBookStep() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                // The constructor path runs on every call because the provider check is always
                // false.
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            
            #line 348 "DornenoAnswerDefinition.ascx"
            // Reachable through lblDocumentBookStep after the build.
            this.lblDocumentBookStep = @__ctrl;
            
            #line default
            #line hidden
            
            #line 348 "DornenoAnswerDefinition.ascx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 347 "DornenoAnswerDefinition.ascx"
            @__ctrl.ID = "lblDocumentBookStep";
            
            #line default
            #line hidden
            
            #line 349 "DornenoAnswerDefinition.ascx"
            // Step styling, the same pair as the other step labels.
            @__ctrl.CssClass = "answerDefinitionStep editformfielddesc";
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the left-aligned cell for the document-book step label, with the literal first
        /// and the label second.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control17() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            #line 346 "DornenoAnswerDefinition.ascx"
            @__ctrl.Align = "left";
            
            #line default
            #line hidden
            // Children are appended in call order through the parser interface.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 346 "DornenoAnswerDefinition.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            
            #line default
            #line hidden
            
            #line 351 "DornenoAnswerDefinition.ascx"
            // Added after the literal.
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblDocumentBookStep();
            
            #line default
            #line hidden
            
            #line 346 "DornenoAnswerDefinition.ascx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            // Returned to __BuildControl__control16.
            return @__ctrl;
        }
        
        /// <summary>
        /// Puts the document-book step cell into the row's Cells.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control16(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.@__BuildControl__control17();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Builds the seventh table row, the document-book step row. Unlike the named rows, it sets
        /// no ID and is not stored in a member, so it can be reached only through the table's Rows
        /// collection, at index 6.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control15() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            
            #line 346 "DornenoAnswerDefinition.ascx"
            // The row gets its cell right away, with no ID in between.
            this.@__BuildControl__control16(@__ctrl.Cells);
            
            #line default
            #line hidden
            // Returned and added as the seventh row.
            return @__ctrl;
        }

        /// <summary>
        /// Creates the document-book text label with the single text-label class, following the
        /// same store, skin, ID and CssClass order.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblSelectDocumentBookText() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                // Always constructed directly.
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            
            #line 360 "DornenoAnswerDefinition.ascx"
            // The member keeps this label reachable by name even though its row has none.
            this.lblSelectDocumentBookText = @__ctrl;
            
            #line default
            #line hidden
            
            #line 360 "DornenoAnswerDefinition.ascx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 359 "DornenoAnswerDefinition.ascx"
            @__ctrl.ID = "lblSelectDocumentBookText";
            
            #line default
            #line hidden
            
            #line 361 "DornenoAnswerDefinition.ascx"
            // The text-label class.
            @__ctrl.CssClass = "answerDefinitionLabel";
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the left-aligned cell for the document-book text label, with the literal first
        /// and the label second.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control20() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            #line 358 "DornenoAnswerDefinition.ascx"
            @__ctrl.Align = "left";
            
            #line default
            #line hidden
            // The call order sets the child order.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 358 "DornenoAnswerDefinition.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            
            #line default
            #line hidden
            
            #line 363 "DornenoAnswerDefinition.ascx"
            // Built after the literal.
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblSelectDocumentBookText();
            
            #line default
            #line hidden
            
            #line 358 "DornenoAnswerDefinition.ascx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            // Returned to __BuildControl__control19.
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the document-book text cell.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control19(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.@__BuildControl__control20();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Builds the eighth table row, which holds the document-book text label. It has no ID and
        /// no member, so only the Rows collection reaches it, at index 7.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control18() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            
            #line 358 "DornenoAnswerDefinition.ascx"
            // Fills the unnamed row with its cell.
            this.@__BuildControl__control19(@__ctrl.Cells);
            
            #line default
            #line hidden
            // Returned and added as the eighth row.
            return @__ctrl;
        }

        /// <summary>
        /// Builds an empty cell that is stored in DocumentBooksCell and given an ID. It adds no
        /// child controls of its own here, so whatever appears in it must be added through that
        /// member. It sets no Align.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControlDocumentBooksCell() {
            // A "td" cell with no children at this point.
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            #line 371 "DornenoAnswerDefinition.ascx"
            // The member is the only handle to this cell by name, because its row has no ID.
            this.DocumentBooksCell = @__ctrl;
            
            #line default
            #line hidden
            
            #line 371 "DornenoAnswerDefinition.ascx"
            // The ID sets the cell's client id in the rendered HTML.
            @__ctrl.ID = "DocumentBooksCell";
            
            #line default
            #line hidden
            // Returned to __BuildControl__control22.
            return @__ctrl;
        }

        /// <summary>
        /// Adds the document-books cell as the only cell of its row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control22(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.@__BuildControlDocumentBooksCell();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Builds the ninth table row, which wraps the document-books cell. The row has no ID and
        /// is reached only by position, index 8 in Rows.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control21() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            
            #line 368 "DornenoAnswerDefinition.ascx"
            // Fills the row with the stored, named cell.
            this.@__BuildControl__control22(@__ctrl.Cells);
            
            #line default
            #line hidden
            // Returned and added as the ninth row.
            return @__ctrl;
        }

        /// <summary>
        /// Creates the check-item step label with step styling, in the usual order of store, skin,
        /// ID and CssClass.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblSelectCheckItemDataStep() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                // The provider branch never runs, so this line always does.
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            
            #line 379 "DornenoAnswerDefinition.ascx"
            // Reachable through lblSelectCheckItemDataStep.
            this.lblSelectCheckItemDataStep = @__ctrl;
            
            #line default
            #line hidden
            
            #line 379 "DornenoAnswerDefinition.ascx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 378 "DornenoAnswerDefinition.ascx"
            @__ctrl.ID = "lblSelectCheckItemDataStep";
            
            #line default
            #line hidden
            
            #line 380 "DornenoAnswerDefinition.ascx"
            // Step styling, the same pair as the other step labels.
            @__ctrl.CssClass = "answerDefinitionStep editformfielddesc";
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the left-aligned cell for the check-item step label, with the literal first and
        /// the label second.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control25() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            #line 377 "DornenoAnswerDefinition.ascx"
            @__ctrl.Align = "left";
            
            #line default
            #line hidden
            // Children are added in call order.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 377 "DornenoAnswerDefinition.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            
            #line default
            #line hidden
            
            #line 382 "DornenoAnswerDefinition.ascx"
            // Built after the literal.
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblSelectCheckItemDataStep();
            
            #line default
            #line hidden
            
            #line 377 "DornenoAnswerDefinition.ascx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            // Returned to __BuildControl__control24.
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the check-item step cell.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control24(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.@__BuildControl__control25();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Builds the tenth table row, the check-item step row. It is unnamed and unstored,
        /// reachable only at index 9 of Rows.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control23() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            
            #line 377 "DornenoAnswerDefinition.ascx"
            // Fills the row with its cell.
            this.@__BuildControl__control24(@__ctrl.Cells);
            
            #line default
            #line hidden
            // Returned and added as the tenth row.
            return @__ctrl;
        }

        /// <summary>
        /// Creates the check-item text label with the text-label class, in the usual order.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblCheckItemDataText() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                // Always constructed here.
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            
            #line 391 "DornenoAnswerDefinition.ascx"
            // Reachable through lblCheckItemDataText.
            this.lblCheckItemDataText = @__ctrl;
            
            #line default
            #line hidden
            
            #line 391 "DornenoAnswerDefinition.ascx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 390 "DornenoAnswerDefinition.ascx"
            @__ctrl.ID = "lblCheckItemDataText";
            
            #line default
            #line hidden
            
            #line 392 "DornenoAnswerDefinition.ascx"
            // The text-label class.
            @__ctrl.CssClass = "answerDefinitionLabel";
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the left-aligned cell for the check-item text label, with the literal first and
        /// the label second.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control28() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            #line 389 "DornenoAnswerDefinition.ascx"
            @__ctrl.Align = "left";
            
            #line default
            #line hidden
            // The call order is the child order.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 389 "DornenoAnswerDefinition.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            
            #line default
            #line hidden
            
            #line 394 "DornenoAnswerDefinition.ascx"
            // Added after the whitespace literal.
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblCheckItemDataText();
            
            #line default
            #line hidden
            
            #line 389 "DornenoAnswerDefinition.ascx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            // Returned to __BuildControl__control27.
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the check-item text cell.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control27(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.@__BuildControl__control28();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Builds the eleventh table row, which holds the check-item text. It is unnamed, index 10
        /// in Rows.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control26() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            
            #line 389 "DornenoAnswerDefinition.ascx"
            // Fills the row with its cell.
            this.@__BuildControl__control27(@__ctrl.Cells);
            
            #line default
            #line hidden
            // Returned and added as the eleventh row.
            return @__ctrl;
        }

        /// <summary>
        /// Creates the template-selection step label. Its CssClass string starts with a space
        /// before the two step classes; class lists are split on whitespace, so it still resolves
        /// to the same two classes as the other step labels.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblSelectTemplateStep() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                // Always constructed directly.
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            
            #line 401 "DornenoAnswerDefinition.ascx"
            // Reachable through lblSelectTemplateStep.
            this.lblSelectTemplateStep = @__ctrl;
            
            #line default
            #line hidden
            
            #line 401 "DornenoAnswerDefinition.ascx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 400 "DornenoAnswerDefinition.ascx"
            @__ctrl.ID = "lblSelectTemplateStep";
            
            #line default
            #line hidden
            
            #line 402 "DornenoAnswerDefinition.ascx"
            // The leading space yields no extra class name.
            @__ctrl.CssClass = " answerDefinitionStep editformfielddesc";
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the left-aligned cell for the template step label, with the literal first and the
        /// label second.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control31() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            #line 399 "DornenoAnswerDefinition.ascx"
            @__ctrl.Align = "left";
            
            #line default
            #line hidden
            // Children are appended in call order.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 399 "DornenoAnswerDefinition.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            
            #line default
            #line hidden
            
            #line 404 "DornenoAnswerDefinition.ascx"
            // Built after the literal.
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblSelectTemplateStep();
            
            #line default
            #line hidden
            
            #line 399 "DornenoAnswerDefinition.ascx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            // Returned to __BuildControl__control30.
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the template step cell.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control30(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.@__BuildControl__control31();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Builds the twelfth table row, the template step row. It is unnamed, index 11 in Rows.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control29() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            
            #line 399 "DornenoAnswerDefinition.ascx"
            // Fills the row with its cell.
            this.@__BuildControl__control30(@__ctrl.Cells);
            
            #line default
            #line hidden
            // Returned and added as the twelfth row.
            return @__ctrl;
        }

        /// <summary>
        /// Creates the first of three radio buttons in the group rdbSelectFileType. The others are
        /// rdbSelectFile and rdbNone, and the browser lets only one button in a group be selected.
        /// This one is the only button of the three set Checked, so it is selected by default. Its
        /// OnClick attribute returns the result of FileType_OnRadioButtonClick(this); in browser
        /// semantics a false return cancels the click. Text is empty, so the button renders with no
        /// label of its own.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.RadioButton @__BuildControlrdbSelectTemplate() {
            global::System.Web.UI.WebControls.RadioButton @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.RadioButton)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.RadioButton))));
            }
            else {
                // The provider check is false, so the button is always created here.
                @__ctrl = new global::System.Web.UI.WebControls.RadioButton();
            }
            
            #line 413 "DornenoAnswerDefinition.ascx"
            // Reachable through rdbSelectTemplate, for example to read its Checked state after
            // postback.
            this.rdbSelectTemplate = @__ctrl;
            
            #line default
            #line hidden
            
            #line 413 "DornenoAnswerDefinition.ascx"
            // The skin goes first; the ID, Text, GroupName, CssClass and Checked set below all
            // override skin values.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 412 "DornenoAnswerDefinition.ascx"
            @__ctrl.ID = "rdbSelectTemplate";
            
            #line default
            #line hidden
            
            #line 413 "DornenoAnswerDefinition.ascx"
            // An empty caption: the button shows no text next to itself.
            @__ctrl.Text = "";
            
            #line default
            #line hidden
            
            #line 413 "DornenoAnswerDefinition.ascx"
            // The shared group name ties this button to rdbSelectFile and rdbNone, so selecting
            // one clears the others.
            @__ctrl.GroupName = "rdbSelectFileType";
            
            #line default
            #line hidden
            
            #line 414 "DornenoAnswerDefinition.ascx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("OnClick", "return FileType_OnRadioButtonClick(this)");
            
            #line default
            #line hidden
            
            #line 417 "DornenoAnswerDefinition.ascx"
            // CssClass is set after the skin, so this class is the one that renders.
            @__ctrl.CssClass = "editformfielddesc";
            
            #line default
            #line hidden
            
            #line 415 "DornenoAnswerDefinition.ascx"
            // Template selection is the default choice. Removing this leaves none of the three
            // buttons selected on first render.
            @__ctrl.Checked = true;
            
            #line default
            #line hidden
            // Returned to __BuildControl__control34.
            return @__ctrl;
        }

        /// <summary>
        /// Builds the left-aligned cell for the template radio button. It adds a literal with a
        /// leading space and tabs, the button, and a literal starting with a line break, three
        /// children in all.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control34() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            #line 410 "DornenoAnswerDefinition.ascx"
            @__ctrl.Align = "left";
            
            #line default
            #line hidden
            // The parser interface keeps the call order as the child order.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 410 "DornenoAnswerDefinition.ascx"
            // This literal starts with a space before the line break, unlike the other cells'
            // literals. It is whitespace only in the output.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n\t\t\t"));
            
            #line default
            #line hidden
            
            #line 419 "DornenoAnswerDefinition.ascx"
            // The radio button is child 1 of the cell.
            global::System.Web.UI.WebControls.RadioButton @__ctrl1 = this.@__BuildControlrdbSelectTemplate();
            
            #line default
            #line hidden
            
            #line 410 "DornenoAnswerDefinition.ascx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            
            #line 419 "DornenoAnswerDefinition.ascx"
            // The <br /> after the button ends the line in the rendered cell.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n\t\t"));
            
            #line default
            #line hidden
            // Returned to __BuildControl__control33.
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the template radio button cell.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control33(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.@__BuildControl__control34();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Builds the thirteenth table row, which holds the template radio button. It is unnamed,
        /// index 12 in Rows.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control32() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            
            #line 410 "DornenoAnswerDefinition.ascx"
            // Fills the row with its cell.
            this.@__BuildControl__control33(@__ctrl.Cells);
            
            #line default
            #line hidden
            // Returned and added as the thirteenth row.
            return @__ctrl;
        }

        /// <summary>
        /// Creates the template drop-down as an HTML select with a class attribute and no options.
        /// The render method writes its ClientID into the script variable oElementddlTemplates, so
        /// its ID must stay stable for that lookup.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlSelect @__BuildControlddlTemplates() {
            global::System.Web.UI.HtmlControls.HtmlSelect @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlSelect)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlSelect))));
            }
            else {
                // Always constructed here, because the provider test is false.
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlSelect();
            }
            
            #line 437 "DornenoAnswerDefinition.ascx"
            // Stored so the render method can read ddlTemplates.ClientID.
            this.ddlTemplates = @__ctrl;
            
            #line default
            #line hidden
            
            #line 437 "DornenoAnswerDefinition.ascx"
            // The ID determines the id passed to getElementById in the page script.
            @__ctrl.ID = "ddlTemplates";
            
            #line default
            #line hidden
            
            #line 439 "DornenoAnswerDefinition.ascx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "editformselect");
            
            #line default
            #line hidden
            // Returned empty, with no options.
            return @__ctrl;
        }

        /// <summary>
        /// Builds the cell that holds the template select, with a whitespace literal and then the
        /// select. It sets no Align.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control36() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            // The call order is the child order.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 435 "DornenoAnswerDefinition.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            
            #line default
            #line hidden
            
            #line 442 "DornenoAnswerDefinition.ascx"
            // Built after the literal.
            global::System.Web.UI.HtmlControls.HtmlSelect @__ctrl1 = this.@__BuildControlddlTemplates();
            
            #line default
            #line hidden
            
            #line 435 "DornenoAnswerDefinition.ascx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            // Returned to __BuildControl__control35.
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the template select cell.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control35(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.@__BuildControl__control36();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Builds the fourteenth table row, which holds the template select. It is stored in
        /// TemplatesRow, and the render method writes its ClientID into otrTemplatesRow, so client
        /// script can find this row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControlTemplatesRow() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                // Always constructed here.
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            
            #line 431 "DornenoAnswerDefinition.ascx"
            // Needed later by the render method, which reads TemplatesRow.ClientID.
            this.TemplatesRow = @__ctrl;
            
            #line default
            #line hidden
            
            #line 431 "DornenoAnswerDefinition.ascx"
            // The ID feeds the ClientID that the page script uses for the row lookup.
            @__ctrl.ID = "TemplatesRow";
            
            #line default
            #line hidden
            
            #line 435 "DornenoAnswerDefinition.ascx"
            // Fills the row with the select cell.
            this.@__BuildControl__control35(@__ctrl.Cells);
            
            #line default
            #line hidden
            // Returned and added as the fourteenth row.
            return @__ctrl;
        }

        /// <summary>
        /// Creates the second radio button in the rdbSelectFileType group. It has the same empty
        /// text, group, OnClick call and CssClass as rdbSelectTemplate, but Checked is not set, so
        /// it starts unselected.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.RadioButton @__BuildControlrdbSelectFile() {
            global::System.Web.UI.WebControls.RadioButton @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.RadioButton)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.RadioButton))));
            }
            else {
                // Always reached.
                @__ctrl = new global::System.Web.UI.WebControls.RadioButton();
            }
            
            #line 448 "DornenoAnswerDefinition.ascx"
            // Reachable through rdbSelectFile.
            this.rdbSelectFile = @__ctrl;
            
            #line default
            #line hidden
            
            #line 448 "DornenoAnswerDefinition.ascx"
            // The skin goes first so the explicit properties that follow win.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 447 "DornenoAnswerDefinition.ascx"
            @__ctrl.ID = "rdbSelectFile";
            
            #line default
            #line hidden
            
            #line 448 "DornenoAnswerDefinition.ascx"
            // No caption text.
            @__ctrl.Text = "";
            
            #line default
            #line hidden
            
            #line 448 "DornenoAnswerDefinition.ascx"
            // The same group as the template and none buttons, so the browser keeps at most one of
            // the three selected.
            @__ctrl.GroupName = "rdbSelectFileType";
            
            #line default
            #line hidden
            
            #line 449 "DornenoAnswerDefinition.ascx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("OnClick", "return FileType_OnRadioButtonClick(this)");
            
            #line default
            #line hidden
            
            #line 452 "DornenoAnswerDefinition.ascx"
            // Set after the skin, so this class is final.
            @__ctrl.CssClass = "editformfielddesc";
            
            #line default
            #line hidden
            // Returned to __BuildControl__control39.
            return @__ctrl;
        }

        /// <summary>
        /// Builds the cell for the file radio button: a tab-indented literal, the button, then a
        /// literal starting with &lt;br /&gt;. It sets no Align, unlike the template button's cell.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control39() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            // The call order is the child order.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 444 "DornenoAnswerDefinition.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            
            #line default
            #line hidden
            
            #line 454 "DornenoAnswerDefinition.ascx"
            // The button is the middle child.
            global::System.Web.UI.WebControls.RadioButton @__ctrl1 = this.@__BuildControlrdbSelectFile();
            
            #line default
            #line hidden
            
            #line 444 "DornenoAnswerDefinition.ascx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            
            #line 454 "DornenoAnswerDefinition.ascx"
            // The line break after the button.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n\t\t\t"));
            
            #line default
            #line hidden
            // Returned to __BuildControl__control38.
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the file radio button cell.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control38(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.@__BuildControl__control39();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Builds the fifteenth table row, which holds the file radio button. It is unnamed, index
        /// 14 in Rows.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control37() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            
            #line 444 "DornenoAnswerDefinition.ascx"
            // Fills the row with its cell.
            this.@__BuildControl__control38(@__ctrl.Cells);
            
            #line default
            #line hidden
            // Returned and added as the fifteenth row.
            return @__ctrl;
        }

        /// <summary>
        /// Creates the upload controller control. It is stored in FileUploadController, the skin is
        /// applied, its ID is set, and ShowProgressBar is turned off. In the cell it sits before
        /// the FileUpload input.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::darrenjohnstone.net.FileUpload.DJUploadController @__BuildControlFileUploadController() {
            global::darrenjohnstone.net.FileUpload.DJUploadController @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::darrenjohnstone.net.FileUpload.DJUploadController)(((System.IServiceProvider)null).GetService(typeof(global::darrenjohnstone.net.FileUpload.DJUploadController))));
            }
            else {
                // The provider test is false, so the controller is always constructed here.
                @__ctrl = new global::darrenjohnstone.net.FileUpload.DJUploadController();
            }
            
            #line 464 "DornenoAnswerDefinition.ascx"
            // Reachable by name after the build.
            this.FileUploadController = @__ctrl;
            
            #line default
            #line hidden
            
            #line 464 "DornenoAnswerDefinition.ascx"
            // Skin first; the ID and ShowProgressBar set next override it.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 463 "DornenoAnswerDefinition.ascx"
            @__ctrl.ID = "FileUploadController";
            
            #line default
            #line hidden
            
            #line 464 "DornenoAnswerDefinition.ascx"
            // The progress bar is switched off for this instance.
            @__ctrl.ShowProgressBar = false;
            
            #line default
            #line hidden
            // Returned to __BuildControl__control41.
            return @__ctrl;
        }

        /// <summary>
        /// Creates the file input control, stores it in fuFileUpload, and gives it its own
        /// CssClass. The render method writes its ClientID into ofuFileUpload for the page script.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.FileUpload @__BuildControlfuFileUpload() {
            global::System.Web.UI.WebControls.FileUpload @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.FileUpload)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.FileUpload))));
            }
            else {
                // Always constructed here.
                @__ctrl = new global::System.Web.UI.WebControls.FileUpload();
            }
            
            #line 467 "DornenoAnswerDefinition.ascx"
            // Needed later by the render method, which reads fuFileUpload.ClientID.
            this.fuFileUpload = @__ctrl;
            
            #line default
            #line hidden
            
            #line 467 "DornenoAnswerDefinition.ascx"
            // Skin first, so the CssClass below takes precedence.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 466 "DornenoAnswerDefinition.ascx"
            // The ID becomes part of the ClientID used in the page script.
            @__ctrl.ID = "fuFileUpload";
            
            #line default
            #line hidden
            
            #line 468 "DornenoAnswerDefinition.ascx"
            // The upload input's own class.
            @__ctrl.CssClass = "answerDefinitionFileUpload";
            
            #line default
            #line hidden
            // Returned to __BuildControl__control41.
            return @__ctrl;
        }

        /// <summary>
        /// Builds the cell of the file-selection row. It holds five children in order: a literal,
        /// the upload controller, a literal, the file input, and a closing literal. It sets no
        /// Align.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control41() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            // Each AddParsedSubObject call appends to Controls, so the sequence below fixes the
            // render order.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 460 "DornenoAnswerDefinition.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            
            #line default
            #line hidden
            
            #line 462 "DornenoAnswerDefinition.ascx"
            // The controller is built and attached before the file input.
            global::darrenjohnstone.net.FileUpload.DJUploadController @__ctrl1 = this.@__BuildControlFileUploadController();
            
            #line default
            #line hidden
            
            #line 460 "DornenoAnswerDefinition.ascx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            
            #line 462 "DornenoAnswerDefinition.ascx"
            // Whitespace between the controller and the file input.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            
            #line default
            #line hidden
            
            #line 467 "DornenoAnswerDefinition.ascx"
            // The file input is built only after the controller is attached, so it comes fourth
            // among the cell's children.
            global::System.Web.UI.WebControls.FileUpload @__ctrl2 = this.@__BuildControlfuFileUpload();
            
            #line default
            #line hidden
            
            #line 460 "DornenoAnswerDefinition.ascx"
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line default
            #line hidden
            
            #line 468 "DornenoAnswerDefinition.ascx"
            // The closing whitespace before the cell ends.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            
            #line default
            #line hidden
            // Returned to __BuildControl__control40.
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the file-selection cell.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control40(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.@__BuildControl__control41();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Builds the sixteenth table row, which holds the upload controls. It is stored in
        /// SelectFileRow, and the render method writes its ClientID into otrSelectFileRow for the
        /// page script.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControlSelectFileRow() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                // Always constructed here.
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            
            #line 458 "DornenoAnswerDefinition.ascx"
            // Needed later because the render method reads SelectFileRow.ClientID.
            this.SelectFileRow = @__ctrl;
            
            #line default
            #line hidden
            
            #line 458 "DornenoAnswerDefinition.ascx"
            // Sets the id used by getElementById in the page script.
            @__ctrl.ID = "SelectFileRow";
            
            #line default
            #line hidden
            
            #line 460 "DornenoAnswerDefinition.ascx"
            // Fills the row with the upload cell.
            this.@__BuildControl__control40(@__ctrl.Cells);
            
            #line default
            #line hidden
            // Returned and added as the sixteenth row.
            return @__ctrl;
        }

        /// <summary>
        /// Creates the third radio button of the rdbSelectFileType group, configured like
        /// rdbSelectFile: empty text, the shared group, the FileType_OnRadioButtonClick OnClick and
        /// editformfielddesc styling, and not checked.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.RadioButton @__BuildControlrdbNone() {
            global::System.Web.UI.WebControls.RadioButton @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.RadioButton)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.RadioButton))));
            }
            else {
                // Always reached.
                @__ctrl = new global::System.Web.UI.WebControls.RadioButton();
            }
            
            #line 477 "DornenoAnswerDefinition.ascx"
            // Reachable through rdbNone.
            this.rdbNone = @__ctrl;
            
            #line default
            #line hidden
            
            #line 477 "DornenoAnswerDefinition.ascx"
            // Skin first, then the explicit properties.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 476 "DornenoAnswerDefinition.ascx"
            @__ctrl.ID = "rdbNone";
            
            #line default
            #line hidden
            
            #line 477 "DornenoAnswerDefinition.ascx"
            // No caption.
            @__ctrl.Text = "";
            
            #line default
            #line hidden
            
            #line 477 "DornenoAnswerDefinition.ascx"
            // Joins the same group as the other two buttons.
            @__ctrl.GroupName = "rdbSelectFileType";
            
            #line default
            #line hidden
            
            #line 478 "DornenoAnswerDefinition.ascx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("OnClick", "return FileType_OnRadioButtonClick(this)");
            
            #line default
            #line hidden
            
            #line 481 "DornenoAnswerDefinition.ascx"
            // Set after the skin, so this class is final.
            @__ctrl.CssClass = "editformfielddesc";
            
            #line default
            #line hidden
            // Returned to __BuildControl__control43.
            return @__ctrl;
        }

        /// <summary>
        /// Builds the cell for the none radio button: a literal, the button, and a closing literal.
        /// Unlike the other two radio cells, there is no &lt;br /&gt; after the button.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control43() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            // The call order is the child order.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 473 "DornenoAnswerDefinition.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            
            #line default
            #line hidden
            
            #line 483 "DornenoAnswerDefinition.ascx"
            // The button is the middle child.
            global::System.Web.UI.WebControls.RadioButton @__ctrl1 = this.@__BuildControlrdbNone();
            
            #line default
            #line hidden
            
            #line 473 "DornenoAnswerDefinition.ascx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            
            #line 483 "DornenoAnswerDefinition.ascx"
            // Closing whitespace only.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            
            #line default
            #line hidden
            // Returned to __BuildControl__control42.
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the none radio cell.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control42(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.@__BuildControl__control43();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Builds the seventeenth table row, which holds the none radio button. It is stored in
        /// SelectNoneRow with a matching ID.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControlSelectNoneRow() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                // Always constructed here.
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            
            #line 471 "DornenoAnswerDefinition.ascx"
            // Reachable by name.
            this.SelectNoneRow = @__ctrl;
            
            #line default
            #line hidden
            
            #line 471 "DornenoAnswerDefinition.ascx"
            // The ID is set before the cells.
            @__ctrl.ID = "SelectNoneRow";
            
            #line default
            #line hidden
            
            #line 473 "DornenoAnswerDefinition.ascx"
            // Fills the row with its cell.
            this.@__BuildControl__control42(@__ctrl.Cells);
            
            #line default
            #line hidden
            // Returned and added as the seventeenth row.
            return @__ctrl;
        }

        /// <summary>
        /// Creates the handle check box as an HTML input. It is stored in chkHandle, its type
        /// attribute is set to checkbox, and it gets an ID. The render method writes its ClientID
        /// into oElementchkHandle for the page script.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputCheckBox @__BuildControlchkHandle() {
            global::System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlInputCheckBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlInputCheckBox))));
            }
            else {
                // Always constructed here.
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputCheckBox();
            }
            
            #line 488 "DornenoAnswerDefinition.ascx"
            // Needed later because the render method reads chkHandle.ClientID.
            this.chkHandle = @__ctrl;
            
            #line default
            #line hidden
            
            #line 488 "DornenoAnswerDefinition.ascx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "checkbox");
            
            #line default
            #line hidden
            
            #line 488 "DornenoAnswerDefinition.ascx"
            // Sets the id that the page script passes to getElementById.
            @__ctrl.ID = "chkHandle";
            
            #line default
            #line hidden
            // Returned to the handle cell builder.
            return @__ctrl;
        }

        /// <summary>
        /// Creates the text label next to the handle check box, with the text-label class. The
        /// member name lblHandelText is used as is.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblHandelText() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                // Always constructed here.
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            
            #line 497 "DornenoAnswerDefinition.ascx"
            // Reachable through lblHandelText.
            this.lblHandelText = @__ctrl;
            
            #line default
            #line hidden
            
            #line 497 "DornenoAnswerDefinition.ascx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 496 "DornenoAnswerDefinition.ascx"
            @__ctrl.ID = "lblHandelText";
            
            #line default
            #line hidden
            
            #line 498 "DornenoAnswerDefinition.ascx"
            // The text-label class.
            @__ctrl.CssClass = "answerDefinitionLabel";
            
            #line default
            #line hidden
            // Returned to __BuildControlHandleCell.
            return @__ctrl;
        }

        /// <summary>
        /// Builds the named handle cell. It is stored in HandleCell, left-aligned, and given an ID.
        /// Its children are, in order: a literal with a horizontal rule, the check box, a
        /// non-breaking space, the label, and a closing literal. The rule visually separates the
        /// handle option from the rows above it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControlHandleCell() {
            // A "td" cell with content added below.
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            #line 484 "DornenoAnswerDefinition.ascx"
            // The cell is reachable by name, like its row.
            this.HandleCell = @__ctrl;
            
            #line default
            #line hidden
            
            #line 484 "DornenoAnswerDefinition.ascx"
            // Left alignment, matching the label cells.
            @__ctrl.Align = "left";
            
            #line default
            #line hidden
            
            #line 486 "DornenoAnswerDefinition.ascx"
            @__ctrl.ID = "HandleCell";
            
            #line default
            #line hidden
            // The call order below fixes the rendered order of the rule, check box, space and
            // label.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 485 "DornenoAnswerDefinition.ascx"
            // The literal carries an <hr> element as well as whitespace, so the rule renders above
            // the check box.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<hr>\r\n      "));
            
            #line default
            #line hidden
            
            #line 488 "DornenoAnswerDefinition.ascx"
            // The check box is built after the rule and attached as the second child.
            global::System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl1 = this.@__BuildControlchkHandle();
            
            #line default
            #line hidden
            
            #line 485 "DornenoAnswerDefinition.ascx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            
            #line 485 "DornenoAnswerDefinition.ascx"
            // A non-breaking space keeps the check box and its label apart on one line.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;"));
            
            #line default
            #line hidden
            
            #line 497 "DornenoAnswerDefinition.ascx"
            // The label is built and attached last among the server controls.
            global::System.Web.UI.WebControls.Label @__ctrl2 = this.@__BuildControllblHandelText();
            
            #line default
            #line hidden
            
            #line 485 "DornenoAnswerDefinition.ascx"
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line default
            #line hidden
            
            #line 499 "DornenoAnswerDefinition.ascx"
            // Closing whitespace before the end of the cell.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n\t\t\t\r\n    "));
            
            #line default
            #line hidden
            // Returned to __BuildControl__control44.
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the handle cell.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control44(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.@__BuildControlHandleCell();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Builds the eighteenth table row, the handle row. It is stored in HandleRow with a
        /// matching ID.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControlHandleRow() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                // Always constructed here.
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            
            #line 484 "DornenoAnswerDefinition.ascx"
            // Reachable by name.
            this.HandleRow = @__ctrl;
            
            #line default
            #line hidden
            
            #line 484 "DornenoAnswerDefinition.ascx"
            // The ID is set before the cells are added.
            @__ctrl.ID = "HandleRow";
            
            #line default
            #line hidden
            
            #line 484 "DornenoAnswerDefinition.ascx"
            // Fills the row with the handle cell.
            this.@__BuildControl__control44(@__ctrl.Cells);
            
            #line default
            #line hidden
            // Returned and added as the eighteenth row.
            return @__ctrl;
        }

        /// <summary>
        /// Creates the OK button. It is stored in btnOk, the skin is applied, and its ID,
        /// client-click script, Enabled state, CssClass and server Click handler are set. It starts
        /// disabled, so it cannot post back until something enables it. The render method writes
        /// its ClientID into btnOkClientID, which holds the element itself despite the name.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnOk() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Button))));
            }
            else {
                // The provider branch never runs, so the button is always created here.
                @__ctrl = new global::System.Web.UI.WebControls.Button();
            }
            
            #line 508 "DornenoAnswerDefinition.ascx"
            // Stored so that both the render method and the Click wiring refer to this instance.
            this.btnOk = @__ctrl;
            
            #line default
            #line hidden
            
            #line 508 "DornenoAnswerDefinition.ascx"
            // Skin first, so the explicit settings below override it.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 507 "DornenoAnswerDefinition.ascx"
            // The ID fixes the ClientID written into the page script.
            @__ctrl.ID = "btnOk";
            
            #line default
            #line hidden
            
            #line 509 "DornenoAnswerDefinition.ascx"
            // The client handler's return value is passed back to the browser; a false result
            // stops the button from submitting the form.
            @__ctrl.OnClientClick = "return btnOk_ClientClick(this);";
            
            #line default
            #line hidden
            
            #line 510 "DornenoAnswerDefinition.ascx"
            // Disabled on first render. A disabled button renders with the disabled attribute and
            // cannot be clicked.
            @__ctrl.Enabled = false;
            
            #line default
            #line hidden
            
            #line 511 "DornenoAnswerDefinition.ascx"
            // The button's own class.
            @__ctrl.CssClass = "subtitlegreen";
            
            #line default
            #line hidden
            #line 512 "DornenoAnswerDefinition.ascx"
            // Removing the handler before adding it means repeated runs of this method on the same
            // instance leave exactly one btnOk_Click subscription. Removing a delegate that is not
            // subscribed does nothing.
            @__ctrl.Click -= new System.EventHandler(this.btnOk_Click);
            
            #line default
            #line hidden
            #line 512 "DornenoAnswerDefinition.ascx"
            // Wires the server-side click to btnOk_Click, which runs when the button posts back.
            @__ctrl.Click += new System.EventHandler(this.btnOk_Click);
            
            #line default
            #line hidden
            // Returned to __BuildControl__control47.
            return @__ctrl;
        }

        /// <summary>
        /// Builds the footer cell. It opens a div with the pendingitempopupfooter class and a fixed
        /// width of 120 pixels, puts the OK button inside, and closes the div in the trailing
        /// literal. It sets no Align.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control47() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            // The call order is the child order, so the button sits between the opening and
            // closing markup.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 503 "DornenoAnswerDefinition.ascx"
            // The opening div markup is split over two concatenated string parts, which join into
            // one literal at run time.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      \r\n      <div class=\"pendingitempopupfooter\" style=\"width: 120px;\">\r\n" +
                        "        "));
            
            #line default
            #line hidden
            
            #line 518 "DornenoAnswerDefinition.ascx"
            // The button is built after the opening div literal is attached.
            global::System.Web.UI.WebControls.Button @__ctrl1 = this.@__BuildControlbtnOk();
            
            #line default
            #line hidden
            
            #line 505 "DornenoAnswerDefinition.ascx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            
            #line 519 "DornenoAnswerDefinition.ascx"
            // Closes the footer div and carries the remaining whitespace.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        \r\n      </div>\r\n      \r\n      \r\n      \r\n    "));
            
            #line default
            #line hidden
            // Returned to __BuildControl__control46.
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the footer cell.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control46(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.@__BuildControl__control47();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Builds the nineteenth and last table row, the footer with the OK button. It is unnamed
        /// and reachable only at index 18 of Rows.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control45() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            
            #line 503 "DornenoAnswerDefinition.ascx"
            // Fills the row with the footer cell.
            this.@__BuildControl__control46(@__ctrl.Cells);
            
            #line default
            #line hidden
            // Returned to __BuildControl__control2 as the last row.
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the table's row collection with nineteen rows in fixed order: three source-item
        /// rows, three role rows, three document-book rows, two check-item rows, the template radio
        /// and template list rows, the file radio and upload rows, the none row, the handle row and
        /// the footer row. The position of each unnamed row in Rows depends on this order.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(global::System.Web.UI.HtmlControls.HtmlTableRowCollection @__ctrl) {
            // Each row is fully built, cells and inner controls included, before it is added.
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl1 = this.@__BuildControlSourceItemRowStep();
            @__ctrl.Add(@__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl2 = this.@__BuildControlSelectSourceItemLabelRow();
            @__ctrl.Add(@__ctrl2);
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl3 = this.@__BuildControlSourceItemDropdown();
            @__ctrl.Add(@__ctrl3);
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl4 = this.@__BuildControltrRoleSelectionStep();
            @__ctrl.Add(@__ctrl4);
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl5 = this.@__BuildControltrRoleSelectionText();
            @__ctrl.Add(@__ctrl5);
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl6 = this.@__BuildControltrRoleSelectionDropDown();
            @__ctrl.Add(@__ctrl6);
            // The first unnamed row, at index 6, the document-book step row; from here on several
            // rows can be reached only by position.
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl7 = this.@__BuildControl__control15();
            @__ctrl.Add(@__ctrl7);
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl8 = this.@__BuildControl__control18();
            @__ctrl.Add(@__ctrl8);
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl9 = this.@__BuildControl__control21();
            @__ctrl.Add(@__ctrl9);
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl10 = this.@__BuildControl__control23();
            @__ctrl.Add(@__ctrl10);
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl11 = this.@__BuildControl__control26();
            @__ctrl.Add(@__ctrl11);
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl12 = this.@__BuildControl__control29();
            @__ctrl.Add(@__ctrl12);
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl13 = this.@__BuildControl__control32();
            @__ctrl.Add(@__ctrl13);
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl14 = this.@__BuildControlTemplatesRow();
            @__ctrl.Add(@__ctrl14);
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl15 = this.@__BuildControl__control37();
            @__ctrl.Add(@__ctrl15);
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl16 = this.@__BuildControlSelectFileRow();
            @__ctrl.Add(@__ctrl16);
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl17 = this.@__BuildControlSelectNoneRow();
            @__ctrl.Add(@__ctrl17);
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl18 = this.@__BuildControlHandleRow();
            @__ctrl.Add(@__ctrl18);
            // The footer row is built last, so the OK button comes after all choices in the table.
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl19 = this.@__BuildControl__control45();
            
            #line 523 "DornenoAnswerDefinition.ascx"
            // The last Add, which gives the table its full nineteen rows.
            @__ctrl.Add(@__ctrl19);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds the outer table and stores it in AnswerDefinitionTable. It sets its ID and class
        /// and then fills its Rows through __BuildControl__control2. The table becomes child 0 of
        /// the control, which is why the render method renders Controls[0] first.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTable @__BuildControlAnswerDefinitionTable() {
            global::System.Web.UI.HtmlControls.HtmlTable @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTable)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTable))));
            }
            else {
                // Always constructed here, because the provider test is false.
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTable();
            }
            
            #line 275 "DornenoAnswerDefinition.ascx"
            // The table is reachable by name and through Controls[0].
            this.AnswerDefinitionTable = @__ctrl;
            
            #line default
            #line hidden
            
            #line 275 "DornenoAnswerDefinition.ascx"
            // The table's ID is set before the rows are added.
            @__ctrl.ID = "AnswerDefinitionTable";
            
            #line default
            #line hidden
            
            #line 277 "DornenoAnswerDefinition.ascx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "answerDefinitionTable");
            
            #line default
            #line hidden
            
            #line 275 "DornenoAnswerDefinition.ascx"
            // All nineteen rows are added to this table's Rows collection here.
            this.@__BuildControl__control2(@__ctrl.Rows);
            
            #line default
            #line hidden
            // Returned to __BuildControlTree.
            return @__ctrl;
        }

        /// <summary>
        /// Creates the hidden field hdfCancelAnswerItem with its ID. It becomes child 1 of the
        /// control, and its ClientID goes into the script variable ohdfCancelAnswerItem.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField @__BuildControlhdfCancelAnswerItem() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                // Always constructed here.
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            
            #line 526 "DornenoAnswerDefinition.ascx"
            // Needed later because the render method reads hdfCancelAnswerItem.ClientID.
            this.hdfCancelAnswerItem = @__ctrl;
            
            #line default
            #line hidden
            
            #line 526 "DornenoAnswerDefinition.ascx"
            // The ID sets the posted field's key and the id used by the page script.
            @__ctrl.ID = "hdfCancelAnswerItem";
            
            #line default
            #line hidden
            // Returned to __BuildControlTree.
            return @__ctrl;
        }

        /// <summary>
        /// Creates hdfSelectedDocumentBook, child 2 of the control. The script stores its ClientID
        /// as a plain string in sHdfSelectedDocumentBook rather than looking the element up.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField @__BuildControlhdfSelectedDocumentBook() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                // Always constructed here.
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            
            #line 528 "DornenoAnswerDefinition.ascx"
            // Needed later because the render method reads the ClientID.
            this.hdfSelectedDocumentBook = @__ctrl;
            
            #line default
            #line hidden
            
            #line 528 "DornenoAnswerDefinition.ascx"
            // The ID forms the string that the page script receives.
            @__ctrl.ID = "hdfSelectedDocumentBook";
            
            #line default
            #line hidden
            // Returned to __BuildControlTree.
            return @__ctrl;
        }

        /// <summary>
        /// Creates hdfSourceItem, child 3 of the control. Like the document-book field, its
        /// ClientID reaches the script as a string, in sHdfSourceItem.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField @__BuildControlhdfSourceItem() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                // Always constructed here.
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            
            #line 529 "DornenoAnswerDefinition.ascx"
            // Needed later because the render method reads the ClientID.
            this.hdfSourceItem = @__ctrl;
            
            #line default
            #line hidden
            
            #line 529 "DornenoAnswerDefinition.ascx"
            @__ctrl.ID = "hdfSourceItem";
            
            #line default
            #line hidden
            // Returned to __BuildControlTree.
            return @__ctrl;
        }

        /// <summary>
        /// Creates hdfNewAnswerItem, child 4 of the control, with view state explicitly enabled.
        /// The script exposes it as the element oElementhdfNewAnswerItem.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField @__BuildControlhdfNewAnswerItem() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                // Always constructed here.
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            
            #line 530 "DornenoAnswerDefinition.ascx"
            // Needed later because the render method reads hdfNewAnswerItem.ClientID.
            this.hdfNewAnswerItem = @__ctrl;
            
            #line default
            #line hidden
            
            #line 530 "DornenoAnswerDefinition.ascx"
            @__ctrl.ID = "hdfNewAnswerItem";
            
            #line default
            #line hidden
            
            #line 530 "DornenoAnswerDefinition.ascx"
            // View state is turned on explicitly for this field, as for inpConfirmText,
            // inpConfirmOutcome and hdfShowPopup.
            @__ctrl.EnableViewState = true;
            
            #line default
            #line hidden
            // Returned to __BuildControlTree.
            return @__ctrl;
        }

        /// <summary>
        /// Creates hdfDefaultTemplate, child 5 of the control. The script looks it up as
        /// oElementhdfDefaultTemplate.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField @__BuildControlhdfDefaultTemplate() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                // Always constructed here.
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            
            #line 532 "DornenoAnswerDefinition.ascx"
            // Needed later because the render method reads the ClientID.
            this.hdfDefaultTemplate = @__ctrl;
            
            #line default
            #line hidden
            
            #line 532 "DornenoAnswerDefinition.ascx"
            @__ctrl.ID = "hdfDefaultTemplate";
            
            #line default
            #line hidden
            // Returned to __BuildControlTree.
            return @__ctrl;
        }

        /// <summary>
        /// Creates hdfWindow, child 6 of the control. The script looks it up as oElementhdfWindow.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField @__BuildControlhdfWindow() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                // Always constructed here.
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            
            #line 533 "DornenoAnswerDefinition.ascx"
            // Needed later because the render method reads hdfWindow.ClientID.
            this.hdfWindow = @__ctrl;
            
            #line default
            #line hidden
            
            #line 533 "DornenoAnswerDefinition.ascx"
            @__ctrl.ID = "hdfWindow";
            
            #line default
            #line hidden
            // Returned to __BuildControlTree.
            return @__ctrl;
        }

        /// <summary>
        /// Creates hdfAnswerTemplate, child 7 of the control. It is the last element looked up in
        /// the script, as oHdfAnswerTemplate.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField @__BuildControlhdfAnswerTemplate() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                // Always constructed here.
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            
            #line 534 "DornenoAnswerDefinition.ascx"
            // Needed later because the render method reads the ClientID.
            this.hdfAnswerTemplate = @__ctrl;
            
            #line default
            #line hidden
            
            #line 534 "DornenoAnswerDefinition.ascx"
            @__ctrl.ID = "hdfAnswerTemplate";
            
            #line default
            #line hidden
            // Returned to __BuildControlTree.
            return @__ctrl;
        }

        /// <summary>
        /// Creates inpConfirmText as a hidden field, child 8 of the control, with view state
        /// enabled. The script looks it up first, as oinpConfirmText.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField @__BuildControlinpConfirmText() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                // Always constructed here.
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            
            #line 535 "DornenoAnswerDefinition.ascx"
            // Needed later because the render method reads inpConfirmText.ClientID.
            this.inpConfirmText = @__ctrl;
            
            #line default
            #line hidden
            
            #line 537 "DornenoAnswerDefinition.ascx"
            @__ctrl.ID = "inpConfirmText";
            
            #line default
            #line hidden
            
            #line 536 "DornenoAnswerDefinition.ascx"
            // View state is enabled explicitly for this field.
            @__ctrl.EnableViewState = true;
            
            #line default
            #line hidden
            // Returned to __BuildControlTree.
            return @__ctrl;
        }

        /// <summary>
        /// Creates inpConfirmOutcome, child 9 of the control, with view state enabled. The script
        /// looks it up as oinpConfirmOutcome.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField @__BuildControlinpConfirmOutcome() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                // Always constructed here.
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            
            #line 538 "DornenoAnswerDefinition.ascx"
            // Needed later because the render method reads the ClientID.
            this.inpConfirmOutcome = @__ctrl;
            
            #line default
            #line hidden
            
            #line 539 "DornenoAnswerDefinition.ascx"
            @__ctrl.ID = "inpConfirmOutcome";
            
            #line default
            #line hidden
            
            #line 538 "DornenoAnswerDefinition.ascx"
            // View state is enabled explicitly for this field.
            @__ctrl.EnableViewState = true;
            
            #line default
            #line hidden
            // Returned to __BuildControlTree.
            return @__ctrl;
        }

        /// <summary>
        /// Creates hdfShowPopup, child 10 and the last child of the control, with view state
        /// enabled. The script looks it up as oShowPopup.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField @__BuildControlhdfShowPopup() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                // Always constructed here.
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            
            #line 540 "DornenoAnswerDefinition.ascx"
            // Needed later because the render method reads hdfShowPopup.ClientID.
            this.hdfShowPopup = @__ctrl;
            
            #line default
            #line hidden
            
            #line 542 "DornenoAnswerDefinition.ascx"
            @__ctrl.ID = "hdfShowPopup";
            
            #line default
            #line hidden
            
            #line 541 "DornenoAnswerDefinition.ascx"
            // View state is enabled explicitly for this field.
            @__ctrl.EnableViewState = true;
            
            #line default
            #line hidden
            // Returned to __BuildControlTree.
            return @__ctrl;
        }

        /// <summary>
        /// Attaches the table and then the ten hidden fields to this control in a fixed order,
        /// giving child indices 0 to 10. It then installs the render delegate. The render method
        /// renders Controls[0] through Controls[10] by index, so adding, removing or reordering a
        /// child here without the same change there renders the wrong control, or throws
        /// ArgumentOutOfRangeException when an index is past the end.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.DornenoAnswerDefinition @__ctrl) {
            // The table and its nineteen rows are built before anything is attached to this
            // control.
            global::System.Web.UI.HtmlControls.HtmlTable @__ctrl1 = this.@__BuildControlAnswerDefinitionTable();
            // The parent is the instance passed in, which FrameworkInitialize passes as this.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 273 "DornenoAnswerDefinition.ascx"
            // The table becomes child 0.
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            
            #line 526 "DornenoAnswerDefinition.ascx"
            global::System.Web.UI.WebControls.HiddenField @__ctrl2 = this.@__BuildControlhdfCancelAnswerItem();
            
            #line default
            #line hidden
            
            #line 526 "DornenoAnswerDefinition.ascx"
            // Child 1.
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line default
            #line hidden
            
            #line 528 "DornenoAnswerDefinition.ascx"
            global::System.Web.UI.WebControls.HiddenField @__ctrl3 = this.@__BuildControlhdfSelectedDocumentBook();
            
            #line default
            #line hidden
            
            #line 528 "DornenoAnswerDefinition.ascx"
            // Child 2.
            @__parser.AddParsedSubObject(@__ctrl3);
            
            #line default
            #line hidden
            
            #line 529 "DornenoAnswerDefinition.ascx"
            global::System.Web.UI.WebControls.HiddenField @__ctrl4 = this.@__BuildControlhdfSourceItem();
            
            #line default
            #line hidden
            
            #line 528 "DornenoAnswerDefinition.ascx"
            // Child 3.
            @__parser.AddParsedSubObject(@__ctrl4);
            
            #line default
            #line hidden
            
            #line 530 "DornenoAnswerDefinition.ascx"
            global::System.Web.UI.WebControls.HiddenField @__ctrl5 = this.@__BuildControlhdfNewAnswerItem();
            
            #line default
            #line hidden
            
            #line 528 "DornenoAnswerDefinition.ascx"
            // Child 4.
            @__parser.AddParsedSubObject(@__ctrl5);
            
            #line default
            #line hidden
            
            #line 532 "DornenoAnswerDefinition.ascx"
            global::System.Web.UI.WebControls.HiddenField @__ctrl6 = this.@__BuildControlhdfDefaultTemplate();
            
            #line default
            #line hidden
            
            #line 528 "DornenoAnswerDefinition.ascx"
            // Child 5.
            @__parser.AddParsedSubObject(@__ctrl6);
            
            #line default
            #line hidden
            
            #line 533 "DornenoAnswerDefinition.ascx"
            global::System.Web.UI.WebControls.HiddenField @__ctrl7 = this.@__BuildControlhdfWindow();
            
            #line default
            #line hidden
            
            #line 528 "DornenoAnswerDefinition.ascx"
            // Child 6.
            @__parser.AddParsedSubObject(@__ctrl7);
            
            #line default
            #line hidden
            
            #line 534 "DornenoAnswerDefinition.ascx"
            global::System.Web.UI.WebControls.HiddenField @__ctrl8 = this.@__BuildControlhdfAnswerTemplate();
            
            #line default
            #line hidden
            
            #line 528 "DornenoAnswerDefinition.ascx"
            // Child 7.
            @__parser.AddParsedSubObject(@__ctrl8);
            
            #line default
            #line hidden
            
            #line 535 "DornenoAnswerDefinition.ascx"
            global::System.Web.UI.WebControls.HiddenField @__ctrl9 = this.@__BuildControlinpConfirmText();
            
            #line default
            #line hidden
            
            #line 528 "DornenoAnswerDefinition.ascx"
            // Child 8.
            @__parser.AddParsedSubObject(@__ctrl9);
            
            #line default
            #line hidden
            
            #line 538 "DornenoAnswerDefinition.ascx"
            global::System.Web.UI.WebControls.HiddenField @__ctrl10 = this.@__BuildControlinpConfirmOutcome();
            
            #line default
            #line hidden
            
            #line 528 "DornenoAnswerDefinition.ascx"
            // Child 9.
            @__parser.AddParsedSubObject(@__ctrl10);
            
            #line default
            #line hidden
            
            #line 540 "DornenoAnswerDefinition.ascx"
            global::System.Web.UI.WebControls.HiddenField @__ctrl11 = this.@__BuildControlhdfShowPopup();
            
            #line default
            #line hidden
            
            #line 528 "DornenoAnswerDefinition.ascx"
            // Child 10, the last one the render method uses.
            @__parser.AddParsedSubObject(@__ctrl11);
            
            #line default
            #line hidden
            
            #line 1 "DornenoAnswerDefinition.ascx"
            // With a render method delegate set, the control's children are not rendered in the
            // usual loop; __Render__control1 is called instead and decides where each child goes.
            // A child that is added but never passed to RenderControl there does not appear in the
            // output.
            this.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Writes the control's HTML. It opens with a script include, renders the eleven children
        /// by index with line breaks and a few HTML comments between them, and ends with an inline
        /// script of variable declarations. Most variables hold elements found with
        /// document.getElementById on server ClientIDs, while sHdfSelectedDocumentBook,
        /// sHdfSourceItem, sSelectedRoleItemInput and sSelectedAdrAndContItems hold the ID strings
        /// themselves. Several property values are written directly inside single-quoted JavaScript
        /// literals, so their text becomes part of the script as is.
        /// </summary>
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Opens a script element whose src attribute is completed by the next two writes.
            @__w.Write(" \r\n<script type=\"text/javascript\" src=\"");
            
            #line 545 "DornenoAnswerDefinition.ascx"
            // The script source is a fixed resource path written as a literal string.
            @__w.Write("Dorneno.TorraDex.Javascript.ascx.decosanswerdefinition.js.axd?v=24.11.632.37598");
            
            #line default
            #line hidden
            // Closes the include, so the included script loads before the control's markup in
            // document order.
            @__w.Write("\"></script> \r\n\r\n\r\n");
            
            #line 524 "DornenoAnswerDefinition.ascx"
            // Index 0 is the table built first in __BuildControlTree.
            parameterContainer.Controls[0].RenderControl(@__w);
            
            #line default
            #line hidden
            
            #line 525 "DornenoAnswerDefinition.ascx"
            @__w.Write("\r\n\r\n");
            
            #line 526 "DornenoAnswerDefinition.ascx"
            // Index 1 is hdfCancelAnswerItem.
            parameterContainer.Controls[1].RenderControl(@__w);
            
            #line default
            #line hidden
            
            #line 527 "DornenoAnswerDefinition.ascx"
            @__w.Write("\r\n");
            
            #line 528 "DornenoAnswerDefinition.ascx"
            // Index 2 is hdfSelectedDocumentBook.
            parameterContainer.Controls[2].RenderControl(@__w);
            
            #line default
            #line hidden
            
            #line 529 "DornenoAnswerDefinition.ascx"
            @__w.Write("\r\n");
            
            #line 530 "DornenoAnswerDefinition.ascx"
            // Index 3 is hdfSourceItem.
            parameterContainer.Controls[3].RenderControl(@__w);
            
            #line default
            #line hidden
            
            #line 531 "DornenoAnswerDefinition.ascx"
            @__w.Write("\r\n");
            
            #line 532 "DornenoAnswerDefinition.ascx"
            // Index 4 is hdfNewAnswerItem.
            parameterContainer.Controls[4].RenderControl(@__w);
            
            #line default
            #line hidden
            
            #line 533 "DornenoAnswerDefinition.ascx"
            @__w.Write("\r\n");
            
            #line 534 "DornenoAnswerDefinition.ascx"
            // Index 5 is hdfDefaultTemplate.
            parameterContainer.Controls[5].RenderControl(@__w);
            
            #line default
            #line hidden
            
            #line 535 "DornenoAnswerDefinition.ascx"
            // The output carries an HTML comment between the hidden fields; it is sent to the
            // browser but has no effect on layout.
            @__w.Write("\r\n<!--DDWE/5571-Anna-->\r\n");
            
            #line 536 "DornenoAnswerDefinition.ascx"
            // Index 6 is hdfWindow.
            parameterContainer.Controls[6].RenderControl(@__w);
            
            #line default
            #line hidden
            
            #line 537 "DornenoAnswerDefinition.ascx"
            @__w.Write("\r\n<!--DDWE/5571-Anna-->\r\n");
            
            #line 538 "DornenoAnswerDefinition.ascx"
            // Index 7 is hdfAnswerTemplate.
            parameterContainer.Controls[7].RenderControl(@__w);
            
            #line default
            #line hidden
            
            #line 539 "DornenoAnswerDefinition.ascx"
            @__w.Write("\r\n<!-- Bert Issue 1081 -->\r\n<!-- >> DDWE/5323-Carl -->\r\n");
            
            #line 540 "DornenoAnswerDefinition.ascx"
            // Index 8 is inpConfirmText.
            parameterContainer.Controls[8].RenderControl(@__w);
            
            #line default
            #line hidden
            
            #line 541 "DornenoAnswerDefinition.ascx"
            @__w.Write("\r\n");
            
            #line 542 "DornenoAnswerDefinition.ascx"
            // Index 9 is inpConfirmOutcome.
            parameterContainer.Controls[9].RenderControl(@__w);
            
            #line default
            #line hidden
            
            #line 543 "DornenoAnswerDefinition.ascx"
            @__w.Write("\r\n");
            
            #line 544 "DornenoAnswerDefinition.ascx"
            // Index 10 is hdfShowPopup, the last child.
            parameterContainer.Controls[10].RenderControl(@__w);
            
            #line default
            #line hidden
            
            #line 545 "DornenoAnswerDefinition.ascx"
            // After more HTML comments, opens the inline script and starts the first variable
            // declaration, which the next write completes with a ClientID.
            @__w.Write("\r\n<!--//Dora/HandlerUI/209 -->\r\n<!--//Dora/HandleruI/209 -->\r\n<!-- << " +
                    "DDWE/5323-Carl -->\r\n<!-- >> DDWE/6905[04]-Emil -->\r\n<!--DDWE/6905[REM]-Fi" +
                    "nn Moved Hidden Control to Dorneno Select Roles Control-->\r\n<!-- << DDWE/6905" +
                    "[04]-Emil -->\r\n<script type=\"text/javascript\">\r\n  var oinpConfirmText = do" +
                    "cument.getElementById(\'");
            
            #line 551 "DornenoAnswerDefinition.ascx"
            // ClientID includes the naming-container prefixes, so getElementById finds the field
            // no matter where the host page places this control.
            @__w.Write(this.inpConfirmText.ClientID);
            
            #line default
            #line hidden
            @__w.Write("\');\r\n\tvar ohdfCancelAnswerItem = document.getElementById(\'");
            
            #line 552 "DornenoAnswerDefinition.ascx"
            // Completes ohdfCancelAnswerItem with the cancel field's client id.
            @__w.Write(this.hdfCancelAnswerItem.ClientID);
            
            #line default
            #line hidden
            @__w.Write("\');\r\n\tvar oinpConfirmOutcome = document.getElementById(\'");
            
            #line 553 "DornenoAnswerDefinition.ascx"
            // Completes oinpConfirmOutcome.
            @__w.Write(this.inpConfirmOutcome.ClientID);
            
            #line default
            #line hidden
            @__w.Write("\');\r\n\tvar oElementddlTemplates = document.getElementById(\'");
            
            #line 554 "DornenoAnswerDefinition.ascx"
            // Completes oElementddlTemplates with the template select's id.
            @__w.Write(this.ddlTemplates.ClientID);
            
            #line default
            #line hidden
            @__w.Write("\');\r\n\tvar\toElementhdfDefaultTemplate = document.getElementById(\'");
            
            #line 555 "DornenoAnswerDefinition.ascx"
            // Completes oElementhdfDefaultTemplate.
            @__w.Write(this.hdfDefaultTemplate.ClientID);
            
            #line default
            #line hidden
            @__w.Write("\');\r\n\tvar btnOkClientID=document.getElementById(\'");
            
            #line 556 "DornenoAnswerDefinition.ascx"
            // btnOkClientID receives the button element found by this id, not the id string.
            @__w.Write(this.btnOk.ClientID);
            
            #line default
            #line hidden
            @__w.Write("\');\r\n\tvar sBusytext=\'");
            
            #line 557 "DornenoAnswerDefinition.ascx"
            // BusyText goes in between single quotes as is; a value containing a quote or a line
            // break changes the JavaScript that results.
            @__w.Write(this.BusyText);
            
            #line default
            #line hidden
            @__w.Write("\';\r\n\tvar sHdfSelectedDocumentBook=\'");
            
            #line 558 "DornenoAnswerDefinition.ascx"
            // Written as a string literal, so sHdfSelectedDocumentBook holds the id and client
            // code has to look the element up itself.
            @__w.Write(this.hdfSelectedDocumentBook.ClientID);
            
            #line default
            #line hidden
            @__w.Write("\';\r\n\tvar sHdfSourceItem=\'");
            
            #line 559 "DornenoAnswerDefinition.ascx"
            // sHdfSourceItem likewise holds only the id string.
            @__w.Write(this.hdfSourceItem.ClientID);
            
            #line default
            #line hidden
            @__w.Write("\';\r\n\tvar sSelectedRoleItemInput=\'");
            
            #line 560 "DornenoAnswerDefinition.ascx"
            // Reads the ClientID of an input owned by the nested roles control, so that control
            // must exist and expose SelectedRoleItemInput by the time rendering runs.
            @__w.Write(this.DornenoSelectRolesControl.SelectedRoleItemInput.ClientID);
            
            #line default
            #line hidden
            @__w.Write("\';\r\n\tvar sSelectedAdrAndContItems=\'");
            
            #line 561 "DornenoAnswerDefinition.ascx"
            // The second id taken from the nested roles control, written as a string.
            @__w.Write(this.DornenoSelectRolesControl.SelectedAdrAndContItems.ClientID);
            
            #line default
            #line hidden
            @__w.Write("\';\r\n\tvar bActivityIsHandled=");
            
            #line 562 "DornenoAnswerDefinition.ascx"
            // Lower-casing turns .NET's True and False into the JavaScript literals true and
            // false; the value is written without quotes.
            @__w.Write(this.ActivityIsHandled.ToString().ToLower());
            
            #line default
            #line hidden
            // Closes the Boolean declaration and opens the quoted sSourceItemKey literal.
            @__w.Write(" // DWE/8553-Gina\r\n\tvar sSourceItemKey= \'");
            
            #line 563 "DornenoAnswerDefinition.ascx"
            // SourceItemKey is written directly between the quotes.
            @__w.Write(this.SourceItemKey);
            
            #line default
            #line hidden
            @__w.Write("\';\r\n  var sCaseItemKey = \'");
            
            #line 564 "DornenoAnswerDefinition.ascx"
            // CaseItemKey is written directly between the quotes.
            @__w.Write(this.CaseItemKey);
            
            #line default
            #line hidden
            @__w.Write("\'; //DWE/11565-Hugo\r\n\tvar sDoAuthentication=\'");
            
            #line 565 "DornenoAnswerDefinition.ascx"
            // DoAuthentication is written inside quotes, so the script receives it as a string
            // even if it is a Boolean.
            @__w.Write(this.DoAuthentication);
            
            #line default
            #line hidden
            @__w.Write("\';\r\n\tvar bHandle = ");
            
            #line 566 "DornenoAnswerDefinition.ascx"
            // The same lower-casing as ActivityIsHandled, giving an unquoted true or false for
            // bHandle.
            @__w.Write(this.HandleActivity.ToString().ToLower());
            
            #line default
            #line hidden
            @__w.Write("; //ADM/8001-Carl //Issue/1826 - Ivan\r\n\tvar oElementchkHandle = document" +
                    ".getElementById(\'");
            
            #line 567 "DornenoAnswerDefinition.ascx"
            // Completes oElementchkHandle with the check box's id.
            @__w.Write(this.chkHandle.ClientID);
            
            #line default
            #line hidden
            @__w.Write("\');// Handle Checkbox value\r\n\tvar oElementhdfNewAnswerItem = document.getElemen" +
                    "tById(\'");
            
            #line 568 "DornenoAnswerDefinition.ascx"
            // Completes oElementhdfNewAnswerItem.
            @__w.Write(this.hdfNewAnswerItem.ClientID);
            
            #line default
            #line hidden
            @__w.Write("\'); // New Answer ItemKey\r\n\tvar oElementhdfWindow = document.getElementById(\'");
            
            #line 569 "DornenoAnswerDefinition.ascx"
            // Completes oElementhdfWindow.
            @__w.Write(this.hdfWindow.ClientID);
            
            #line default
            #line hidden
            @__w.Write("\');\r\n\tvar oShowPopup = document.getElementById(\'");
            
            #line 570 "DornenoAnswerDefinition.ascx"
            // Completes oShowPopup.
            @__w.Write(this.hdfShowPopup.ClientID);
            
            #line default
            #line hidden
            @__w.Write("\');\r\n\t\r\n\t\r\n\tvar otrTemplatesRow = document.getElementById(\'");
            
            #line 573 "DornenoAnswerDefinition.ascx"
            // Completes otrTemplatesRow with the template row's id, so script can reach that row.
            @__w.Write(this.TemplatesRow.ClientID);
            
            #line default
            #line hidden
            @__w.Write("\');\r\n\tvar otrSelectFileRow = document.getElementById(\'");
            
            #line 574 "DornenoAnswerDefinition.ascx"
            // Completes otrSelectFileRow with the upload row's id.
            @__w.Write(this.SelectFileRow.ClientID);
            
            #line default
            #line hidden
            @__w.Write("\');\r\n\tvar ofuFileUpload = document.getElementById(\'");
            
            #line 575 "DornenoAnswerDefinition.ascx"
            // Completes ofuFileUpload with the file input's id.
            @__w.Write(this.fuFileUpload.ClientID);
            
            #line default
            #line hidden
            @__w.Write("\');\r\n  \r\n  var oHdfAnswerTemplate = document.getElementById(\'");
            
            #line 577 "DornenoAnswerDefinition.ascx"
            // Completes oHdfAnswerTemplate, the last declaration.
            @__w.Write(this.hdfAnswerTemplate.ClientID);
            
            #line default
            #line hidden
            // Closes the script element. The variables are globals on the page once the script
            // runs.
            @__w.Write("\'); \r\n</script>\r\n\r\n\r\n");
        }
        
        /// <summary>
        /// The entry point where the control's tree gets built. The base implementation runs first,
        /// then __BuildControlTree adds the table and hidden fields and installs the render
        /// delegate. Building here means every named member is set before later page events run.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // Passes this instance as the parent, so the children are added to this control's own
            // Controls collection.
            this.@__BuildControlTree(this);
        }
    }
}
#pragma warning restore 1591

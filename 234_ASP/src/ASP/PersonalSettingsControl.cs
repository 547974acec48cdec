/*
 * Builds a personal settings form when the control is created and renders it after a block of
 * client script. The form is one hidden field and three HTML tables of label-and-input rows.
 * FrameworkInitialize calls __BuildControlTree, which calls one builder per table. Each table
 * builder calls a row-collection builder, which calls one builder per row, and each row's
 * cell-collection builder adds a spacer cell, a caption cell and a value cell. Builders store
 * named controls in fields of the same name so other code can reach them. __Render__control1
 * writes the script and then renders the four top-level children by index, so the order in which
 * they are added matters.
 */
namespace ASP {
    using Dorneno.TorraDex;
    using Dorneno.TorraDex.EditFormControls;
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Xml.XPath;
    
    
    /// <summary>
    ///PersonalSettingsControl class.
    ///</summary>
    /// <remarks>
    ///Auto-generated class.
    ///</remarks>
    public class PersonalSettingsControl : Dorneno.TorraDex.PersonalSettingsControl {
        
        /// <summary>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</summary>
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdChkMailClassifier;
        
        /// <summary>
        /// Shared by all instances in the application domain because it is static. The first
        /// instance constructed sets it to true, and nothing in this class sets it back.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        ///Initialize method.
        ///</summary>
        [DebuggerNonUserCode()]
        public PersonalSettingsControl() {
            // Records the markup file this instance belongs to as an application-relative path.
            // The framework uses this path when it resolves relative URLs for the control.
            this.AppRelativeVirtualPath = "~/PersonalSettingsControl.ascx";
            // Only the first construction finds the flag false and sets it. Later constructions
            // skip the body, and because the body only ever writes true, the end state is the same
            // whichever instance gets there first.
            if ((global::ASP.PersonalSettingsControl.__initialized == false)) {
                global::ASP.PersonalSettingsControl.__initialized = true;
            }
        }
        
        /// <summary>
        ///Profile property.
        ///</summary>
        protected new DefaultProfile Profile {
            // The new modifier hides the inherited Profile with one typed as DefaultProfile. The
            // cast throws InvalidCastException if Context.Profile is some other type. A null
            // Context.Profile comes back as null.
            get {
                // The object returned is Context.Profile itself, only viewed through the cast, so
                // a setting changed through this property changes the profile held by the current
                // context.
                return ((DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        ///ApplicationInstance property.
        ///</summary>
        protected new global_asax ApplicationInstance {
            // Hides the inherited ApplicationInstance with one typed as global_asax, so code here
            // can reach that class's members without casting. If the running application object is
            // not a global_asax, reading this property throws InvalidCastException.
            get {
                // The value is read from the current HttpContext on each access and is not cached,
                // so it follows whichever application instance serves the request.
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Creates the hidden field that the client script fills with the chosen language. Like
        /// every method carrying DebuggerNonUserCode, the debugger steps over it. Unlike the inputs
        /// in the tables, this field gets no skin, class or size, and it is placed directly under
        /// the control rather than inside a table.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhfLanguage() {
            // When ((System.IServiceProvider)null) is set, controls are requested from it.
            // Otherwise they are created with new. Every builder below follows this rule.
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            // The field is assigned before the ID is set, so the field and the tree hold the same
            // instance. __Render__control1 reads hfLanguage.ClientID from this field, so the field
            // must be set before rendering starts.
            this.hfLanguage = @__ctrl;
            // "hfLanguage" is only the server ID. The rendered id can gain naming-container
            // prefixes, which is why the script is given ClientID rather than this literal.
            @__ctrl.ID = "hfLanguage";
            return @__ctrl;
        }
        
        /// <summary>
        /// The cell is made with new directly, with no service-provider test, as every unnamed cell
        /// builder here does. Nothing keeps a reference to it beyond the row that receives it.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control4() {
            // This is an unnamed spacer cell. With no ID or field it cannot be reached from code,
            // and its "&nbsp;&nbsp;" keeps the first column from collapsing to zero width.
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;&nbsp;"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the caption label of the language row. ApplyStyleSheetSkin runs before ID and
        /// CssClass are set, so any stylesheet-theme skin is applied first and the CssClass written
        /// here replaces whatever class the skin set. No Text is given here, so the caption has to
        /// be filled in at run time.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblLanguage() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblLanguage = @__ctrl;
            // Passing this.Page lets the label pick its skin from the page's stylesheet theme.
            // This call has to come before the explicit property values, or the skin would
            // overwrite them.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblLanguage";
            // The two space-separated names render as two CSS classes on the label's span. Every
            // caption label in the three tables uses this same pair, so all captions change
            // together when either class changes.
            @__ctrl.CssClass = "LabelStyleNoBold ShowFileMetaDataDescription";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the caption cell of the language row. The label sits between two whitespace
        /// literals that reproduce the markup's line breaks.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            // A width of 350 on this cell widens the whole caption column of the general table,
            // because an HTML column takes the width of its widest cell.
            @__ctrl.Width = "350";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            // The label comes back already stored in lblLanguage, so the child added here and the
            // field are the same object.
            System.Web.UI.WebControls.Label lblLanguage = this.__BuildControllblLanguage();
            @__parser.AddParsedSubObject(lblLanguage);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the value cell of the language row. Unlike the other value cells it receives no
        /// child control at build time. It is stored in tdLanguages, so any content must be added
        /// through that field.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControltdLanguages() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tdLanguages = @__ctrl;
            @__ctrl.ID = "tdLanguages";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "ShowFileMetaDataValue");
            // The width of 380 here and 350 in the caption cell make the two main columns 730
            // pixels together, plus whatever width the spacer cell takes.
            @__ctrl.Width = "380";
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends the language row's cells in column order: the spacer first, then the caption,
        /// then the value cell. Reordering these calls reorders the rendered columns, and the row
        /// would then no longer line up with the other rows of the table.
        /// </summary>
        [DebuggerNonUserCode()]
        private void __BuildControl__control3(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.__BuildControl__control4();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2 = this.__BuildControl__control5();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3 = this.__BuildControltdLanguages();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Builds the first row of the general table and keeps it in trLanguage so the whole row
        /// can be shown or hidden as a unit.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControltrLanguage() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            this.trLanguage = @__ctrl;
            @__ctrl.ID = "trLanguage";
            // The cells are added through the row's own Cells collection, so they become children
            // of this row in the order the helper appends them.
            this.__BuildControl__control3(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Spacer cell for the item-count row. Besides the two non-breaking spaces it carries a
        /// trailing line break and indent, which browsers fold into one space.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control7() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;&nbsp;\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the caption label of the item-count row. It follows the same steps as the
        /// language caption: the skin is applied first, then the ID and the shared two-class
        /// CssClass.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblNumberOfItems() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            // The label is stored before it is styled, so lblNumberOfItems already points to it if
            // a later step throws.
            this.lblNumberOfItems = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblNumberOfItems";
            @__ctrl.CssClass = "LabelStyleNoBold ShowFileMetaDataDescription";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption cell of the item-count row. This cell has no width of its own, so its column
        /// width comes from the 350 set on the language row.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control8() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.Label lblNumberOfItems = this.__BuildControllblNumberOfItems();
            @__parser.AddParsedSubObject(lblNumberOfItems);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the item-count list. The cast to UserControl shows DornenoDropDownList derives
        /// from UserControl. InitializeAsUserControl binds it to this.Page, and that call comes
        /// before its ID and width are set.
        /// </summary>
        [DebuggerNonUserCode()]
        private DornenoDropDownList __BuildControlddlNumberOfItems() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            DornenoDropDownList @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((DornenoDropDownList)(((System.IServiceProvider)null).GetService(typeof(DornenoDropDownList))));
            }
            else {
                @__ctrl = new DornenoDropDownList();
            }
            // Stored in ddlNumberOfItems before initialization, so the field refers to the same
            // list that is bound to the page and added to the cell.
            this.ddlNumberOfItems = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            ((System.Web.UI.Control)(@__ctrl)).ID = "ddlNumberOfItems";
            // Fixes the list at 54 pixels. That is narrow compared with the 380-pixel value
            // column, so the list sits at the left of its cell with space to its right.
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(54, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Value cell of the item-count row. It carries the shared value class and wraps the list
        /// in the same pair of whitespace literals used by the caption cells.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control9() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "ShowFileMetaDataValue");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            // The list's builder performs the page binding, so by the time it is parsed into this
            // cell it is ready to be part of the tree.
            DornenoDropDownList ddlNumberOfItems = this.__BuildControlddlNumberOfItems();
            @__parser.AddParsedSubObject(ddlNumberOfItems);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends the spacer, caption and value cells of the item-count row, keeping the
        /// three-column order used by the rest of the table.
        /// </summary>
        [DebuggerNonUserCode()]
        private void __BuildControl__control6(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.__BuildControl__control7();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2 = this.__BuildControl__control8();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3 = this.__BuildControl__control9();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Builds the item-count row and keeps it in trNumberOfItems. It has no Visible setting, so
        /// it renders unless other code hides it.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControltrNumberOfItems() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            this.trNumberOfItems = @__ctrl;
            @__ctrl.ID = "trNumberOfItems";
            this.__BuildControl__control6(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Spacer cell of the user-mode row, holding only two non-breaking spaces with no trailing
        /// whitespace.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control11() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;&nbsp;"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the caption label of the user-mode row, skinned first and then given its ID and
        /// the shared caption classes.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblUserMode() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblUserMode = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblUserMode";
            @__ctrl.CssClass = "LabelStyleNoBold ShowFileMetaDataDescription";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption cell of the user-mode row. Like the other unnamed caption cells it is not stored
        /// in a field, so code can reach it only through the row's Cells collection or the label's
        /// Parent.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control12() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.Label lblUserMode = this.__BuildControllblUserMode();
            @__parser.AddParsedSubObject(lblUserMode);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the user-mode list. It is bound to the page before its ID is set, as with the
        /// other DornenoDropDownList builders.
        /// </summary>
        [DebuggerNonUserCode()]
        private DornenoDropDownList __BuildControlddlUserMode() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            DornenoDropDownList @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((DornenoDropDownList)(((System.IServiceProvider)null).GetService(typeof(DornenoDropDownList))));
            }
            else {
                @__ctrl = new DornenoDropDownList();
            }
            this.ddlUserMode = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            ((System.Web.UI.Control)(@__ctrl)).ID = "ddlUserMode";
            // At 166 pixels this list is about three times as wide as the 54-pixel number lists,
            // which leaves room for longer option text.
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(166, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Value cell of the user-mode row, with the shared value class and the list between two
        /// whitespace literals.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control13() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "ShowFileMetaDataValue");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            DornenoDropDownList ddlUserMode = this.__BuildControlddlUserMode();
            @__parser.AddParsedSubObject(ddlUserMode);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends the three cells of the user-mode row in spacer, caption, value order.
        /// </summary>
        [DebuggerNonUserCode()]
        private void __BuildControl__control10(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.__BuildControl__control11();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2 = this.__BuildControl__control12();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3 = this.__BuildControl__control13();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Builds the user-mode row and keeps it in trUserMode. No Visible value is set, so the row
        /// is rendered by default.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControltrUserMode() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            this.trUserMode = @__ctrl;
            @__ctrl.ID = "trUserMode";
            this.__BuildControl__control10(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// First cell of the pending-task row. It is left completely empty, with no non-breaking
        /// spaces, so in this row the first column relies on the other rows for its width.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control15() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the caption label of the pending-task row. The label is built and skinned even
        /// though its row starts out hidden.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblPendingTaskInFrameMode() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblPendingTaskInFrameMode = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblPendingTaskInFrameMode";
            @__ctrl.CssClass = "LabelStyleNoBold ShowFileMetaDataDescription";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption cell of the pending-task row, with the label between the usual whitespace
        /// literals.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control16() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.Label lblPendingTaskInFrameMode = this.__BuildControllblPendingTaskInFrameMode();
            @__parser.AddParsedSubObject(lblPendingTaskInFrameMode);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the pending-task check box. Check boxes get the skin but no CssClass, so their
        /// look comes from the skin and the default styles only.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBox __BuildControlchkPendingTaskInFrameMode() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            // Stored in chkPendingTaskInFrameMode even while its row is hidden, so code can still
            // read or set the box's Checked state. A hidden row does not render, so the browser
            // never shows this box unless the row is made visible.
            this.chkPendingTaskInFrameMode = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkPendingTaskInFrameMode";
            return @__ctrl;
        }
        
        /// <summary>
        /// Value cell of the pending-task row, carrying the shared value class around the check
        /// box.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control17() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "ShowFileMetaDataValue");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.CheckBox chkPendingTaskInFrameMode = this.__BuildControlchkPendingTaskInFrameMode();
            @__parser.AddParsedSubObject(chkPendingTaskInFrameMode);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends the pending-task row's empty first cell, caption cell and value cell in that
        /// order.
        /// </summary>
        [DebuggerNonUserCode()]
        private void __BuildControl__control14(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.__BuildControl__control15();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2 = this.__BuildControl__control16();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3 = this.__BuildControl__control17();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Builds the pending-task row, which starts hidden. The row and all its cells are still
        /// created and added, so the controls take part in the server lifecycle; only their output
        /// is omitted.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControltrPendingTaskInFrameMode() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            this.trPendingTaskInFrameMode = @__ctrl;
            @__ctrl.ID = "trPendingTaskInFrameMode";
            // With Visible false the row and its descendants write nothing to the response.
            // Setting trPendingTaskInFrameMode.Visible to true before rendering brings the row
            // back.
            @__ctrl.Visible = false;
            this.__BuildControl__control14(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// First cell of the handle-warning row, left empty like the pending-task row's first cell.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control19() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the caption label of the handle-warning row, styled with the shared caption
        /// classes after the skin is applied.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblHandleWarning() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblHandleWarning = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblHandleWarning";
            @__ctrl.CssClass = "LabelStyleNoBold ShowFileMetaDataDescription";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption cell of the handle-warning row, with the label between the usual whitespace
        /// literals.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control20() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.Label lblHandleWarning = this.__BuildControllblHandleWarning();
            @__parser.AddParsedSubObject(lblHandleWarning);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the handle-warning check box and stores it in chkHandleWarning. Its skin is
        /// applied before the ID, as with the other check boxes.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBox __BuildControlchkHandleWarning() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.chkHandleWarning = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkHandleWarning";
            return @__ctrl;
        }
        
        /// <summary>
        /// Value cell of the handle-warning row, carrying the shared value class around the check
        /// box.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control21() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "ShowFileMetaDataValue");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.CheckBox chkHandleWarning = this.__BuildControlchkHandleWarning();
            @__parser.AddParsedSubObject(chkHandleWarning);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends the handle-warning row's three cells in the table's column order.
        /// </summary>
        [DebuggerNonUserCode()]
        private void __BuildControl__control18(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.__BuildControl__control19();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2 = this.__BuildControl__control20();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3 = this.__BuildControl__control21();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Builds the handle-warning row, which starts hidden like the pending-task row.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControltrHandleWarning() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            this.trHandleWarning = @__ctrl;
            @__ctrl.ID = "trHandleWarning";
            // This row writes no markup while Visible stays false. Its check box therefore cannot
            // be changed in the browser until the row is shown.
            @__ctrl.Visible = false;
            this.__BuildControl__control18(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// First cell of the mobile-buttons row, left empty.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control23() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the caption label of the mobile-buttons row, skinned and given the shared
        /// caption classes.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblMobileNoOfButtons() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblMobileNoOfButtons = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblMobileNoOfButtons";
            @__ctrl.CssClass = "LabelStyleNoBold ShowFileMetaDataDescription";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption cell of the mobile-buttons row, with the label between the usual whitespace
        /// literals.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control24() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.Label lblMobileNoOfButtons = this.__BuildControllblMobileNoOfButtons();
            @__parser.AddParsedSubObject(lblMobileNoOfButtons);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the mobile-buttons list. Unlike the other lists, its field and its ID carry no
        /// ddl prefix; both are "MobileNoOfButtons". It is bound to the page before its ID is set.
        /// </summary>
        [DebuggerNonUserCode()]
        private DornenoDropDownList __BuildControlMobileNoOfButtons() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            DornenoDropDownList @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((DornenoDropDownList)(((System.IServiceProvider)null).GetService(typeof(DornenoDropDownList))));
            }
            else {
                @__ctrl = new DornenoDropDownList();
            }
            // The local variable in the calling cell builder has the same name as this field, so
            // inside that method the bare name refers to the local, which holds the same object.
            this.MobileNoOfButtons = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            ((System.Web.UI.Control)(@__ctrl)).ID = "MobileNoOfButtons";
            // 54 pixels, the same width as the item-count list.
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(54, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Value cell of the mobile-buttons row, carrying the shared value class around the list.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control25() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "ShowFileMetaDataValue");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            DornenoDropDownList MobileNoOfButtons = this.__BuildControlMobileNoOfButtons();
            @__parser.AddParsedSubObject(MobileNoOfButtons);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends the mobile-buttons row's empty first cell, caption cell and value cell.
        /// </summary>
        [DebuggerNonUserCode()]
        private void __BuildControl__control22(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.__BuildControl__control23();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2 = this.__BuildControl__control24();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3 = this.__BuildControl__control25();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Builds the mobile-buttons row and keeps it in trMobileNoOfButtons. It is the third of
        /// the three general-table rows that start hidden.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControltrMobileNoOfButtons() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            this.trMobileNoOfButtons = @__ctrl;
            @__ctrl.ID = "trMobileNoOfButtons";
            // While hidden, the row renders nothing. Its list is still bound to the page and kept
            // in the field, so server code can fill or read it in the meantime.
            @__ctrl.Visible = false;
            this.__BuildControl__control22(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Spacer cell of the text-size row, holding two non-breaking spaces.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control27() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;&nbsp;"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the caption label of the text-size row, skinned first and then given its ID and
        /// the shared caption classes.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblTextSize() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblTextSize = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblTextSize";
            @__ctrl.CssClass = "LabelStyleNoBold ShowFileMetaDataDescription";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption cell of the text-size row, with the label between the usual whitespace literals.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control28() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.Label lblTextSize = this.__BuildControllblTextSize();
            @__parser.AddParsedSubObject(lblTextSize);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the text-size list and binds it to the page before its ID is set.
        /// </summary>
        [DebuggerNonUserCode()]
        private DornenoDropDownList __BuildControlddlTextSize() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            DornenoDropDownList @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((DornenoDropDownList)(((System.IServiceProvider)null).GetService(typeof(DornenoDropDownList))));
            }
            else {
                @__ctrl = new DornenoDropDownList();
            }
            this.ddlTextSize = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            ((System.Web.UI.Control)(@__ctrl)).ID = "ddlTextSize";
            // 122 pixels, between the 54-pixel number lists and the 166-pixel user-mode list.
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(122, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Value cell of the text-size row, carrying the shared value class around the list.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control29() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "ShowFileMetaDataValue");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            DornenoDropDownList ddlTextSize = this.__BuildControlddlTextSize();
            @__parser.AddParsedSubObject(ddlTextSize);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends the text-size row's spacer, caption and value cells.
        /// </summary>
        [DebuggerNonUserCode()]
        private void __BuildControl__control26(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.__BuildControl__control27();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2 = this.__BuildControl__control28();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3 = this.__BuildControl__control29();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Builds the text-size row and keeps it in trTextSize. It is shown by default.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControltrTextSize() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            this.trTextSize = @__ctrl;
            @__ctrl.ID = "trTextSize";
            this.__BuildControl__control26(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Spacer cell of the always-open row, holding two non-breaking spaces.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control31() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;&nbsp;"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the caption label of the always-open row, skinned and given the shared caption
        /// classes.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblAlwaysOpen() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblAlwaysOpen = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblAlwaysOpen";
            @__ctrl.CssClass = "LabelStyleNoBold ShowFileMetaDataDescription";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption cell of the always-open row. Unlike most caption cells it has an ID and is
        /// stored in tdAlwaysOpenMenuLabel, so code can change or hide this cell on its own without
        /// touching the rest of the row.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControltdAlwaysOpenMenuLabel() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            // The field is set before the ID and the children, so it already refers to this cell
            // while the label is being added to it.
            this.tdAlwaysOpenMenuLabel = @__ctrl;
            @__ctrl.ID = "tdAlwaysOpenMenuLabel";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.Label lblAlwaysOpen = this.__BuildControllblAlwaysOpen();
            @__parser.AddParsedSubObject(lblAlwaysOpen);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the always-open list and binds it to the page before its ID is set.
        /// </summary>
        [DebuggerNonUserCode()]
        private DornenoDropDownList __BuildControlddlAlwaysOpen() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            DornenoDropDownList @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((DornenoDropDownList)(((System.IServiceProvider)null).GetService(typeof(DornenoDropDownList))));
            }
            else {
                @__ctrl = new DornenoDropDownList();
            }
            this.ddlAlwaysOpen = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            ((System.Web.UI.Control)(@__ctrl)).ID = "ddlAlwaysOpen";
            // 134 pixels wide.
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(134, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Value cell of the always-open row, stored in tdAlwaysOpenMenuList. Together with
        /// tdAlwaysOpenMenuLabel, this lets code hide the caption and the list separately while
        /// leaving the spacer in place.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControltdAlwaysOpenMenuList() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tdAlwaysOpenMenuList = @__ctrl;
            @__ctrl.ID = "tdAlwaysOpenMenuList";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "ShowFileMetaDataValue");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            DornenoDropDownList ddlAlwaysOpen = this.__BuildControlddlAlwaysOpen();
            @__parser.AddParsedSubObject(ddlAlwaysOpen);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends the always-open row's cells. The last two come from builders that store them in
        /// fields, while the spacer stays anonymous.
        /// </summary>
        [DebuggerNonUserCode()]
        private void __BuildControl__control30(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.__BuildControl__control31();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2 = this.__BuildControltdAlwaysOpenMenuLabel();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3 = this.__BuildControltdAlwaysOpenMenuList();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Builds the always-open row and keeps it in trAlwaysOpenMenu. The same row can be hidden
        /// as a whole through this field or in parts through its two named cells.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControltrAlwaysOpenMenu() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            this.trAlwaysOpenMenu = @__ctrl;
            @__ctrl.ID = "trAlwaysOpenMenu";
            this.__BuildControl__control30(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// First cell of the show-next-action row, an empty cell with no content.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control33() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the caption label of the show-next-action row. Like the other caption labels, it
        /// gets the skin before its ID and CssClass.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblShowNextAction() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            // The show-next-action row starts with an empty first cell, not a "&nbsp;" spacer.
            this.lblShowNextAction = @__ctrl;
            // Skin first, then the explicit values, so "LabelStyleNoBold
            // ShowFileMetaDataDescription" is the class that reaches the output.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblShowNextAction";
            @__ctrl.CssClass = "LabelStyleNoBold ShowFileMetaDataDescription";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption cell of the show-next-action row, with the label between the usual whitespace
        /// literals.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control34() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.Label lblShowNextAction = this.__BuildControllblShowNextAction();
            @__parser.AddParsedSubObject(lblShowNextAction);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the show-next-action check box and stores it in chkShowNextAction.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBox __BuildControlchkShowNextAction() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.chkShowNextAction = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkShowNextAction";
            return @__ctrl;
        }
        
        /// <summary>
        /// Value cell of the show-next-action row, carrying the shared value class around the check
        /// box.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control35() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "ShowFileMetaDataValue");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.CheckBox chkShowNextAction = this.__BuildControlchkShowNextAction();
            @__parser.AddParsedSubObject(chkShowNextAction);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends the show-next-action row's empty first cell, caption cell and value cell.
        /// </summary>
        [DebuggerNonUserCode()]
        private void __BuildControl__control32(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.__BuildControl__control33();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2 = this.__BuildControl__control34();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3 = this.__BuildControl__control35();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Builds the show-next-action row and keeps it in trShowNextAction. It renders by default.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControltrShowNextAction() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            this.trShowNextAction = @__ctrl;
            @__ctrl.ID = "trShowNextAction";
            this.__BuildControl__control32(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Spacer cell of the save-mail-preference row, holding two non-breaking spaces.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control37() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;&nbsp;"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the caption label of the save-mail-preference row, skinned and given the shared
        /// caption classes.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblSaveMailPref() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblSaveMailPref = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblSaveMailPref";
            @__ctrl.CssClass = "LabelStyleNoBold ShowFileMetaDataDescription";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption cell of the save-mail-preference row, stored in tdSaveMailPref and given an ID
        /// so it can be reached apart from its row.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControltdSaveMailPref() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tdSaveMailPref = @__ctrl;
            @__ctrl.ID = "tdSaveMailPref";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.Label lblSaveMailPref = this.__BuildControllblSaveMailPref();
            @__parser.AddParsedSubObject(lblSaveMailPref);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the save-mail-preference check box and stores it in chkSaveMailPref.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBox __BuildControlchkSaveMailPref() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.chkSaveMailPref = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkSaveMailPref";
            return @__ctrl;
        }
        
        /// <summary>
        /// Value cell of the save-mail-preference row. It is stored in tdtrSaveMailPrefChecl, and
        /// the ID matches that field name exactly, so code looking it up by ID must use the same
        /// spelling.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControltdtrSaveMailPrefChecl() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tdtrSaveMailPrefChecl = @__ctrl;
            // FindControl and the rendered id both follow this string, so changing it separately
            // from the field name breaks any lookup by ID.
            @__ctrl.ID = "tdtrSaveMailPrefChecl";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "ShowFileMetaDataValue");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.CheckBox chkSaveMailPref = this.__BuildControlchkSaveMailPref();
            @__parser.AddParsedSubObject(chkSaveMailPref);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends the save-mail-preference row's anonymous spacer, then its two named cells.
        /// </summary>
        [DebuggerNonUserCode()]
        private void __BuildControl__control36(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.__BuildControl__control37();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2 = this.__BuildControltdSaveMailPref();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3 = this.__BuildControltdtrSaveMailPrefChecl();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Builds the save-mail-preference row and keeps it in trSaveMailPref. It renders by
        /// default.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControltrSaveMailPref() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            this.trSaveMailPref = @__ctrl;
            @__ctrl.ID = "trSaveMailPref";
            this.__BuildControl__control36(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Spacer cell of the delete-mail row, holding two non-breaking spaces.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control39() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;&nbsp;"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the caption label of the delete-mail row, skinned and given the shared caption
        /// classes.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblDeleteMail() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblDeleteMail = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblDeleteMail";
            @__ctrl.CssClass = "LabelStyleNoBold ShowFileMetaDataDescription";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption cell of the delete-mail row, stored in tdDeleteMailLabel so it can be changed
        /// apart from the check box cell.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControltdDeleteMailLabel() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tdDeleteMailLabel = @__ctrl;
            @__ctrl.ID = "tdDeleteMailLabel";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.Label lblDeleteMail = this.__BuildControllblDeleteMail();
            @__parser.AddParsedSubObject(lblDeleteMail);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the delete-mail check box and stores it in chkDeleteMail.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBox __BuildControlchkDeleteMail() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.chkDeleteMail = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkDeleteMail";
            return @__ctrl;
        }
        
        /// <summary>
        /// Value cell of the delete-mail row, stored in tdDeleteMailCheck and carrying the shared
        /// value class.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControltdDeleteMailCheck() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tdDeleteMailCheck = @__ctrl;
            @__ctrl.ID = "tdDeleteMailCheck";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "ShowFileMetaDataValue");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.CheckBox chkDeleteMail = this.__BuildControlchkDeleteMail();
            @__parser.AddParsedSubObject(chkDeleteMail);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends the delete-mail row's spacer and its two named cells in column order.
        /// </summary>
        [DebuggerNonUserCode()]
        private void __BuildControl__control38(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.__BuildControl__control39();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2 = this.__BuildControltdDeleteMailLabel();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3 = this.__BuildControltdDeleteMailCheck();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Builds the delete-mail row and keeps it in trDeleteMail. It renders by default.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControltrDeleteMail() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            this.trDeleteMail = @__ctrl;
            @__ctrl.ID = "trDeleteMail";
            this.__BuildControl__control38(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Spacer cell of the signature caption row, holding two non-breaking spaces.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control41() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;&nbsp;"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the signature caption label. Its row carries only the caption; the text box sits
        /// in the row that follows.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblSignature() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblSignature = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblSignature";
            @__ctrl.CssClass = "LabelStyleNoBold ShowFileMetaDataDescription";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption cell of the signature row, with the label between the usual whitespace literals.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control42() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.Label lblSignature = this.__BuildControllblSignature();
            @__parser.AddParsedSubObject(lblSignature);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Made with new and kept in no field, so code reaches this filler cell only through the
        /// row's Cells collection.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control43() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // This third cell holds only a single "&nbsp;". The signature label row has no input,
            // so the cell keeps the three-column grid aligned.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends the signature row's spacer, caption cell and filler cell, which keeps this row
        /// at three cells even though it holds no input.
        /// </summary>
        [DebuggerNonUserCode()]
        private void __BuildControl__control40(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.__BuildControl__control41();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2 = this.__BuildControl__control42();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3 = this.__BuildControl__control43();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Builds the signature caption row and keeps it in trSignature. To hide the signature
        /// setting completely, both this row and trSignatureText have to be hidden.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControltrSignature() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            this.trSignature = @__ctrl;
            @__ctrl.ID = "trSignature";
            this.__BuildControl__control40(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Spacer cell of the signature text row, holding two non-breaking spaces.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control45() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;&nbsp;"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the signature text box. This builder attaches no key handler, so the script's
        /// txtSignature_OnKeyPress runs only if something adds an onkeypress attribute that names
        /// it with this box's client ID and a limit.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtSignature() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            // Stored in txtSignature before its skin and settings are applied, like the other
            // inputs.
            this.txtSignature = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtSignature";
            // MultiLine makes the box render as a textarea instead of a single-line input.
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;
            // Rows 4 and Columns 78 become the textarea's rows and cols attributes. The inline
            // style set next fixes the box at 728 by 86 pixels, and browsers give CSS sizes
            // precedence over the size those attributes imply.
            @__ctrl.Rows = 4;
            @__ctrl.Columns = 78;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 728px; height: 86px");
            return @__ctrl;
        }
        
        /// <summary>
        /// Value cell of the signature text row. It is the only cell in the three tables that spans
        /// more than one column.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control46() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            // ColSpan 2 makes this cell cover both the caption and value columns. With the spacer
            // that gives 1 + 2 = 3 columns, the same count as the other rows, and room for the
            // 728-pixel box beside the spacer.
            @__ctrl.ColSpan = 2;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "ShowFileMetaDataValue");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.TextBox txtSignature = this.__BuildControltxtSignature();
            @__parser.AddParsedSubObject(txtSignature);
            // This closing literal starts with a space before the line break, a difference from
            // the other cells that the browser folds into whitespace.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends only two cells, the spacer and the spanning cell, because the second cell
        /// already fills two columns.
        /// </summary>
        [DebuggerNonUserCode()]
        private void __BuildControl__control44(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.__BuildControl__control45();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2 = this.__BuildControl__control46();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Builds the signature text row and keeps it in trSignatureText. It renders by default,
        /// independently of the caption row above it.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControltrSignatureText() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            this.trSignatureText = @__ctrl;
            @__ctrl.ID = "trSignatureText";
            this.__BuildControl__control44(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Spacer cell of the check-in default row, holding two non-breaking spaces.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control48() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;&nbsp;"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the caption label of the check-in default row, skinned and given the shared
        /// caption classes.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblCheckInByDefault() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblCheckInByDefault = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblCheckInByDefault";
            @__ctrl.CssClass = "LabelStyleNoBold ShowFileMetaDataDescription";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption cell of the check-in default row, stored in tdCheckInByDefaultlbl so it can be
        /// reached apart from its row.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControltdCheckInByDefaultlbl() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tdCheckInByDefaultlbl = @__ctrl;
            @__ctrl.ID = "tdCheckInByDefaultlbl";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.Label lblCheckInByDefault = this.__BuildControllblCheckInByDefault();
            @__parser.AddParsedSubObject(lblCheckInByDefault);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the check-in default list and binds it to the page before its ID is set.
        /// </summary>
        [DebuggerNonUserCode()]
        private DornenoDropDownList __BuildControlddlCheckInByDefault() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            DornenoDropDownList @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((DornenoDropDownList)(((System.IServiceProvider)null).GetService(typeof(DornenoDropDownList))));
            }
            else {
                @__ctrl = new DornenoDropDownList();
            }
            this.ddlCheckInByDefault = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            ((System.Web.UI.Control)(@__ctrl)).ID = "ddlCheckInByDefault";
            // 300 pixels, the widest list in the general table.
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(300, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Value cell of the check-in default row, stored in tdCheckInByDefaultddl and carrying the
        /// shared value class.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControltdCheckInByDefaultddl() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tdCheckInByDefaultddl = @__ctrl;
            @__ctrl.ID = "tdCheckInByDefaultddl";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "ShowFileMetaDataValue");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            DornenoDropDownList ddlCheckInByDefault = this.__BuildControlddlCheckInByDefault();
            @__parser.AddParsedSubObject(ddlCheckInByDefault);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends the check-in default row's spacer and its two named cells in column order.
        /// </summary>
        [DebuggerNonUserCode()]
        private void __BuildControl__control47(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.__BuildControl__control48();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2 = this.__BuildControltdCheckInByDefaultlbl();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3 = this.__BuildControltdCheckInByDefaultddl();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Builds the check-in default row and keeps it in trCheckInByDefault. It renders by
        /// default.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControltrCheckInByDefault() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            this.trCheckInByDefault = @__ctrl;
            @__ctrl.ID = "trCheckInByDefault";
            this.__BuildControl__control47(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Spacer cell of the mail-classifier row, holding two non-breaking spaces.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control50() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;&nbsp;"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the caption label of the mail-classifier row, skinned and given the shared
        /// caption classes.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblMailClassifierEnabled() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblMailClassifierEnabled = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblMailClassifierEnabled";
            @__ctrl.CssClass = "LabelStyleNoBold ShowFileMetaDataDescription";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption cell of the mail-classifier row, stored in tdMailClassifier.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControltdMailClassifier() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tdMailClassifier = @__ctrl;
            @__ctrl.ID = "tdMailClassifier";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.Label lblMailClassifierEnabled = this.__BuildControllblMailClassifierEnabled();
            @__parser.AddParsedSubObject(lblMailClassifierEnabled);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the mail-classifier check box and stores it in chkMailClassifierEnabled.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBox __BuildControlchkMailClassifierEnabled() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.chkMailClassifierEnabled = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkMailClassifierEnabled";
            return @__ctrl;
        }
        
        /// <summary>
        /// Value cell of the mail-classifier row. Its field, tdChkMailClassifier, is the one field
        /// declared in this class; the other fields the builders assign are inherited from the base
        /// class.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControltdChkMailClassifier() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tdChkMailClassifier = @__ctrl;
            @__ctrl.ID = "tdChkMailClassifier";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "ShowFileMetaDataValue");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.CheckBox chkMailClassifierEnabled = this.__BuildControlchkMailClassifierEnabled();
            @__parser.AddParsedSubObject(chkMailClassifierEnabled);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends the mail-classifier row's spacer and its two named cells.
        /// </summary>
        [DebuggerNonUserCode()]
        private void __BuildControl__control49(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.__BuildControl__control50();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2 = this.__BuildControltdMailClassifier();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3 = this.__BuildControltdChkMailClassifier();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Builds the mail-classifier row, the last row of the general table, and keeps it in
        /// trMailClassifier.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControltrMailClassifier() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            this.trMailClassifier = @__ctrl;
            @__ctrl.ID = "trMailClassifier";
            this.__BuildControl__control49(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the general table with its 15 rows in display order. Three of them, pending task,
        /// handle warning and mobile buttons, start hidden, so 12 rows render unless code changes
        /// their visibility. Moving a call here moves that row on the page.
        /// </summary>
        [DebuggerNonUserCode()]
        private void __BuildControl__control2(System.Web.UI.HtmlControls.HtmlTableRowCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl1 = this.__BuildControltrLanguage();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl2 = this.__BuildControltrNumberOfItems();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl3 = this.__BuildControltrUserMode();
            @__ctrl.Add(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl4 = this.__BuildControltrPendingTaskInFrameMode();
            @__ctrl.Add(@__ctrl4);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl5 = this.__BuildControltrHandleWarning();
            @__ctrl.Add(@__ctrl5);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl6 = this.__BuildControltrMobileNoOfButtons();
            @__ctrl.Add(@__ctrl6);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl7 = this.__BuildControltrTextSize();
            @__ctrl.Add(@__ctrl7);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl8 = this.__BuildControltrAlwaysOpenMenu();
            @__ctrl.Add(@__ctrl8);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl9 = this.__BuildControltrShowNextAction();
            @__ctrl.Add(@__ctrl9);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl10 = this.__BuildControltrSaveMailPref();
            @__ctrl.Add(@__ctrl10);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl11 = this.__BuildControltrDeleteMail();
            @__ctrl.Add(@__ctrl11);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl12 = this.__BuildControltrSignature();
            @__ctrl.Add(@__ctrl12);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl13 = this.__BuildControltrSignatureText();
            @__ctrl.Add(@__ctrl13);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl14 = this.__BuildControltrCheckInByDefault();
            @__ctrl.Add(@__ctrl14);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl15 = this.__BuildControltrMailClassifier();
            @__ctrl.Add(@__ctrl15);
        }
        
        /// <summary>
        /// Builds the general settings table. It is the only one of the three tables with no
        /// display:none style, so it is the one the browser shows at first.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTable __BuildControltabGeneralSettings() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTable @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTable)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTable))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTable();
            }
            // The table is stored in tabGeneralSettings before its attributes and rows are added,
            // so the field refers to the finished table once this builder returns.
            this.tabGeneralSettings = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "personalSettingsTable");
            @__ctrl.ID = "tabGeneralSettings";
            // Rows are added through the table's Rows collection after the ID is set, and
            // __BuildControl__control2 appends them in order.
            this.__BuildControl__control2(@__ctrl.Rows);
            return @__ctrl;
        }
        
        /// <summary>
        /// Spacer cell of the page-selection row, holding two non-breaking spaces.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control53() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;&nbsp;"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the caption label of the page-selection row, the first caption of the file
        /// settings table.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblPageSelection() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblPageSelection = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblPageSelection";
            @__ctrl.CssClass = "LabelStyleNoBold ShowFileMetaDataDescription";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption cell of the page-selection row. This table has no cell with a fixed width, so
        /// its column widths come only from content and the browser.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control54() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.Label lblPageSelection = this.__BuildControllblPageSelection();
            @__parser.AddParsedSubObject(lblPageSelection);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the page-selection list and binds it to the page before its ID is set.
        /// </summary>
        [DebuggerNonUserCode()]
        private DornenoDropDownList __BuildControlddlPageSelection() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            DornenoDropDownList @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((DornenoDropDownList)(((System.IServiceProvider)null).GetService(typeof(DornenoDropDownList))));
            }
            else {
                @__ctrl = new DornenoDropDownList();
            }
            this.ddlPageSelection = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            ((System.Web.UI.Control)(@__ctrl)).ID = "ddlPageSelection";
            // 354 pixels, the widest list in the three tables.
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(354, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Value cell of the page-selection row, carrying the shared value class around the list.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control55() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "ShowFileMetaDataValue");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            DornenoDropDownList ddlPageSelection = this.__BuildControlddlPageSelection();
            @__parser.AddParsedSubObject(ddlPageSelection);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends the page-selection row's spacer, caption and value cells.
        /// </summary>
        [DebuggerNonUserCode()]
        private void __BuildControl__control52(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.__BuildControl__control53();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2 = this.__BuildControl__control54();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3 = this.__BuildControl__control55();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Builds the page-selection row and keeps it in trPageSelection, the first row of the file
        /// settings table.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControltrPageSelection() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            this.trPageSelection = @__ctrl;
            @__ctrl.ID = "trPageSelection";
            this.__BuildControl__control52(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Spacer cell of the scan-viewer row, holding two non-breaking spaces.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control57() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;&nbsp;"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the integrated-viewer caption label, skinned and given the shared caption
        /// classes.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblIntegratedViewer() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblIntegratedViewer = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblIntegratedViewer";
            @__ctrl.CssClass = "LabelStyleNoBold ShowFileMetaDataDescription";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption cell of the scan-viewer row. It is stored in Td1 and given the ID "Td1", so code
        /// can hide the caption cell apart from the row.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControlTd1() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.Td1 = @__ctrl;
            @__ctrl.ID = "Td1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.Label lblIntegratedViewer = this.__BuildControllblIntegratedViewer();
            @__parser.AddParsedSubObject(lblIntegratedViewer);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the integrated-viewer check box and stores it in chkShowIntegratedViewer.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBox __BuildControlchkShowIntegratedViewer() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.chkShowIntegratedViewer = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkShowIntegratedViewer";
            return @__ctrl;
        }
        
        /// <summary>
        /// Value cell of the scan-viewer row, stored in Td2 with the ID "Td2" and carrying the
        /// shared value class around the check box.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControlTd2() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.Td2 = @__ctrl;
            @__ctrl.ID = "Td2";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "ShowFileMetaDataValue");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.CheckBox chkShowIntegratedViewer = this.__BuildControlchkShowIntegratedViewer();
            @__parser.AddParsedSubObject(chkShowIntegratedViewer);
            // The extra spaces before the line break in this literal render as whitespace after
            // the check box and add nothing visible.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("       \r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends the scan-viewer row's spacer, then the cells held in Td1 and Td2.
        /// </summary>
        [DebuggerNonUserCode()]
        private void __BuildControl__control56(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.__BuildControl__control57();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2 = this.__BuildControlTd1();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3 = this.__BuildControlTd2();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Builds the scan-viewer row and keeps it in trScanViewerMode. Its ID does not follow the
        /// names of the controls inside it, so searches by name have to use both.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControltrScanViewerMode() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            this.trScanViewerMode = @__ctrl;
            @__ctrl.ID = "trScanViewerMode";
            this.__BuildControl__control56(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// First cell of the EML-viewer row, left empty.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control59() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the caption label of the EML-viewer row, skinned and given the shared caption
        /// classes.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblDornenoEMLViewer() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblDornenoEMLViewer = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblDornenoEMLViewer";
            @__ctrl.CssClass = "LabelStyleNoBold ShowFileMetaDataDescription";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption cell of the EML-viewer row, with the label between the usual whitespace
        /// literals.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control60() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.Label lblDornenoEMLViewer = this.__BuildControllblDornenoEMLViewer();
            @__parser.AddParsedSubObject(lblDornenoEMLViewer);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the EML-viewer check box and stores it in chkDornenoEMLViewer.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBox __BuildControlchkDornenoEMLViewer() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.chkDornenoEMLViewer = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkDornenoEMLViewer";
            return @__ctrl;
        }
        
        /// <summary>
        /// Value cell of the EML-viewer row, carrying the shared value class around the check box.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control61() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "ShowFileMetaDataValue");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.CheckBox chkDornenoEMLViewer = this.__BuildControlchkDornenoEMLViewer();
            @__parser.AddParsedSubObject(chkDornenoEMLViewer);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends the EML-viewer row's empty first cell, caption cell and value cell.
        /// </summary>
        [DebuggerNonUserCode()]
        private void __BuildControl__control58(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.__BuildControl__control59();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2 = this.__BuildControl__control60();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3 = this.__BuildControl__control61();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Builds the EML-viewer row and keeps it in trDornenoEMLViewer. It renders by default.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControltrDornenoEMLViewer() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            this.trDornenoEMLViewer = @__ctrl;
            @__ctrl.ID = "trDornenoEMLViewer";
            this.__BuildControl__control58(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// First cell of the MSG-viewer row, left empty.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control63() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the caption label of the MSG-viewer row, skinned and given the shared caption
        /// classes.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblDornenoMSGViewer() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblDornenoMSGViewer = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblDornenoMSGViewer";
            @__ctrl.CssClass = "LabelStyleNoBold ShowFileMetaDataDescription";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption cell of the MSG-viewer row, with the label between the usual whitespace
        /// literals.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control64() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.Label lblDornenoMSGViewer = this.__BuildControllblDornenoMSGViewer();
            @__parser.AddParsedSubObject(lblDornenoMSGViewer);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the MSG-viewer check box and stores it in chkDornenoMSGViewer.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBox __BuildControlchkDornenoMSGViewer() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.chkDornenoMSGViewer = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkDornenoMSGViewer";
            return @__ctrl;
        }
        
        /// <summary>
        /// Value cell of the MSG-viewer row, carrying the shared value class around the check box.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control65() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "ShowFileMetaDataValue");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.CheckBox chkDornenoMSGViewer = this.__BuildControlchkDornenoMSGViewer();
            @__parser.AddParsedSubObject(chkDornenoMSGViewer);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends the MSG-viewer row's empty first cell, caption cell and value cell.
        /// </summary>
        [DebuggerNonUserCode()]
        private void __BuildControl__control62(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.__BuildControl__control63();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2 = this.__BuildControl__control64();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3 = this.__BuildControl__control65();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Builds the MSG-viewer row and keeps it in trDornenoMSGViewer. It renders by default.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControltrDornenoMSGViewer() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            this.trDornenoMSGViewer = @__ctrl;
            @__ctrl.ID = "trDornenoMSGViewer";
            this.__BuildControl__control62(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// First cell of the trMacHasDDC row, left empty.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control67() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the caption label of the trMacHasDDC row, skinned and given the shared caption
        /// classes.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblMacHasDDC() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblMacHasDDC = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblMacHasDDC";
            @__ctrl.CssClass = "LabelStyleNoBold ShowFileMetaDataDescription";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption cell of the trMacHasDDC row, with the label between the usual whitespace
        /// literals.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control68() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.Label lblMacHasDDC = this.__BuildControllblMacHasDDC();
            @__parser.AddParsedSubObject(lblMacHasDDC);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the check box of the trMacHasDDC row and stores it in chkMacHasDDC, where server
        /// code can still read and set it while the row is hidden.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBox __BuildControlchkMacHasDDC() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.chkMacHasDDC = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkMacHasDDC";
            return @__ctrl;
        }
        
        /// <summary>
        /// Value cell of the trMacHasDDC row, carrying the shared value class around the check box.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control69() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "ShowFileMetaDataValue");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.CheckBox chkMacHasDDC = this.__BuildControlchkMacHasDDC();
            @__parser.AddParsedSubObject(chkMacHasDDC);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends the trMacHasDDC row's empty first cell, caption cell and value cell.
        /// </summary>
        [DebuggerNonUserCode()]
        private void __BuildControl__control66(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.__BuildControl__control67();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2 = this.__BuildControl__control68();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3 = this.__BuildControl__control69();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Builds the trMacHasDDC row. It is the only row of the file settings table that starts
        /// hidden.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControltrMacHasDDC() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            this.trMacHasDDC = @__ctrl;
            @__ctrl.ID = "trMacHasDDC";
            // With Visible false this row is left out of the response even when the file table
            // itself is shown in the browser.
            @__ctrl.Visible = false;
            this.__BuildControl__control66(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// First cell of the WebDAV row, left empty.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control71() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the caption label of the WebDAV row, skinned and given the shared caption
        /// classes.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblUseWebDAV() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblUseWebDAV = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblUseWebDAV";
            @__ctrl.CssClass = "LabelStyleNoBold ShowFileMetaDataDescription";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption cell of the WebDAV row, with the label between the usual whitespace literals.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control72() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.Label lblUseWebDAV = this.__BuildControllblUseWebDAV();
            @__parser.AddParsedSubObject(lblUseWebDAV);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the WebDAV check box and stores it in chkUseWebDAV.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBox __BuildControlchkUseWebDAV() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.chkUseWebDAV = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkUseWebDAV";
            return @__ctrl;
        }
        
        /// <summary>
        /// Value cell of the WebDAV row, carrying the shared value class around the check box.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control73() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "ShowFileMetaDataValue");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.CheckBox chkUseWebDAV = this.__BuildControlchkUseWebDAV();
            @__parser.AddParsedSubObject(chkUseWebDAV);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends the WebDAV row's empty first cell, caption cell and value cell.
        /// </summary>
        [DebuggerNonUserCode()]
        private void __BuildControl__control70(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.__BuildControl__control71();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2 = this.__BuildControl__control72();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3 = this.__BuildControl__control73();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Builds the WebDAV row, the last row of the file settings table, and keeps it in
        /// trUseWebDAV.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControltrUseWebDAV() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            this.trUseWebDAV = @__ctrl;
            @__ctrl.ID = "trUseWebDAV";
            // Visible is set to true explicitly, which is the same as the default, so this row
            // renders unless code later sets it to false.
            @__ctrl.Visible = true;
            this.__BuildControl__control70(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the file settings table with six rows in display order. One of them, trMacHasDDC,
        /// starts hidden, so five rows render at first.
        /// </summary>
        [DebuggerNonUserCode()]
        private void __BuildControl__control51(System.Web.UI.HtmlControls.HtmlTableRowCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl1 = this.__BuildControltrPageSelection();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl2 = this.__BuildControltrScanViewerMode();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl3 = this.__BuildControltrDornenoEMLViewer();
            @__ctrl.Add(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl4 = this.__BuildControltrDornenoMSGViewer();
            @__ctrl.Add(@__ctrl4);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl5 = this.__BuildControltrMacHasDDC();
            @__ctrl.Add(@__ctrl5);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl6 = this.__BuildControltrUseWebDAV();
            @__ctrl.Add(@__ctrl6);
        }
        
        /// <summary>
        /// Builds the file settings table. Its display:none style still sends the table to the
        /// browser but keeps it out of view, so client code can show it without a round trip. A
        /// Visible of false, by contrast, would leave it out of the response.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTable __BuildControltabFileSettings() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTable @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTable)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTable))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTable();
            }
            this.tabFileSettings = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "personalSettingsTable");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display:none");
            @__ctrl.ID = "tabFileSettings";
            // The rows are appended after the ID and attributes, so they end up inside the hidden
            // table and are hidden along with it.
            this.__BuildControl__control51(@__ctrl.Rows);
            return @__ctrl;
        }
        
        /// <summary>
        /// First cell of the office-online file-open row, left empty.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control76() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the caption label of the office-online file-open row, the first caption of the
        /// third table.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblOOSFileOpen() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblOOSFileOpen = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblOOSFileOpen";
            @__ctrl.CssClass = "LabelStyleNoBold ShowFileMetaDataDescription";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption cell of the file-open row, with the label between the usual whitespace literals.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control77() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.Label lblOOSFileOpen = this.__BuildControllblOOSFileOpen();
            @__parser.AddParsedSubObject(lblOOSFileOpen);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the file-open check box and stores it in chkOOSFileOpen. It exists on the server
        /// even though its whole table starts out unrendered.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBox __BuildControlchkOOSFileOpen() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.chkOOSFileOpen = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkOOSFileOpen";
            return @__ctrl;
        }
        
        /// <summary>
        /// Value cell of the file-open row, carrying the shared value class around the check box.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control78() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "ShowFileMetaDataValue");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.CheckBox chkOOSFileOpen = this.__BuildControlchkOOSFileOpen();
            @__parser.AddParsedSubObject(chkOOSFileOpen);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends the file-open row's empty first cell, caption cell and value cell.
        /// </summary>
        [DebuggerNonUserCode()]
        private void __BuildControl__control75(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.__BuildControl__control76();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2 = this.__BuildControl__control77();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3 = this.__BuildControl__control78();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Builds the file-open row and keeps it in trOOSFileOpen. The row itself has no Visible
        /// setting; only its table does.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControltrOOSFileOpen() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            this.trOOSFileOpen = @__ctrl;
            @__ctrl.ID = "trOOSFileOpen";
            this.__BuildControl__control75(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Made with new and kept in no field, like the other spacer cells.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control80() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Unlike the other spacer cells, this one holds only whitespace, not "&nbsp;", so it
            // can collapse to zero width in some browsers.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the caption label of the office-online viewer row, skinned and given the shared
        /// caption classes.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblOOSViewer() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblOOSViewer = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblOOSViewer";
            @__ctrl.CssClass = "LabelStyleNoBold ShowFileMetaDataDescription";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption cell of the viewer row, with the label between the usual whitespace literals.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control81() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.Label lblOOSViewer = this.__BuildControllblOOSViewer();
            @__parser.AddParsedSubObject(lblOOSViewer);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the viewer check box and stores it in chkOOSViewer.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBox __BuildControlchkOOSViewer() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.chkOOSViewer = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkOOSViewer";
            return @__ctrl;
        }
        
        /// <summary>
        /// Value cell of the viewer row, carrying the shared value class around the check box.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control82() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "ShowFileMetaDataValue");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.CheckBox chkOOSViewer = this.__BuildControlchkOOSViewer();
            @__parser.AddParsedSubObject(chkOOSViewer);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends the viewer row's whitespace-only first cell, caption cell and value cell.
        /// </summary>
        [DebuggerNonUserCode()]
        private void __BuildControl__control79(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.__BuildControl__control80();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2 = this.__BuildControl__control81();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3 = this.__BuildControl__control82();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Builds the office-online viewer row and keeps it in trOOSViewer.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControltrOOSViewer() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            this.trOOSViewer = @__ctrl;
            @__ctrl.ID = "trOOSViewer";
            this.__BuildControl__control79(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// First cell of the office-online PDF row, left empty.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control84() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the caption label of the office-online PDF row, skinned and given the shared
        /// caption classes.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblOOSPdf() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblOOSPdf = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblOOSPdf";
            @__ctrl.CssClass = "LabelStyleNoBold ShowFileMetaDataDescription";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption cell of the PDF row, with the label between the usual whitespace literals.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control85() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.Label lblOOSPdf = this.__BuildControllblOOSPdf();
            @__parser.AddParsedSubObject(lblOOSPdf);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the PDF check box and stores it in chkOOSPdf.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBox __BuildControlchkOOSPdf() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.chkOOSPdf = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkOOSPdf";
            return @__ctrl;
        }
        
        /// <summary>
        /// Value cell of the PDF row, carrying the shared value class around the check box.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control86() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "ShowFileMetaDataValue");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.CheckBox chkOOSPdf = this.__BuildControlchkOOSPdf();
            @__parser.AddParsedSubObject(chkOOSPdf);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends the PDF row's empty first cell, caption cell and value cell.
        /// </summary>
        [DebuggerNonUserCode()]
        private void __BuildControl__control83(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.__BuildControl__control84();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2 = this.__BuildControl__control85();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3 = this.__BuildControl__control86();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Builds the office-online PDF row and keeps it in trOOSPdf.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControltrOOSPdf() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            this.trOOSPdf = @__ctrl;
            @__ctrl.ID = "trOOSPdf";
            this.__BuildControl__control83(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Spacer cell of the window-mode row, holding two non-breaking spaces.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control88() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;&nbsp;"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the caption label of the window-mode row. Like every caption label, it gets the
        /// skin before its explicit values.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblOOSWindowMode() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            // The window mode and initial view rows start with a "&nbsp;&nbsp;" spacer. The other
            // office online rows use an empty or whitespace-only spacer, so the first column's
            // width can differ between rows.
            this.lblOOSWindowMode = @__ctrl;
            // The skin comes first so the CssClass written after it is the one that is rendered.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblOOSWindowMode";
            @__ctrl.CssClass = "LabelStyleNoBold ShowFileMetaDataDescription";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption cell of the window-mode row, with the label between the usual whitespace
        /// literals.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control89() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.Label lblOOSWindowMode = this.__BuildControllblOOSWindowMode();
            @__parser.AddParsedSubObject(lblOOSWindowMode);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the window-mode list and stores it in ddlOOSWindowMode.
        /// </summary>
        [DebuggerNonUserCode()]
        private DornenoDropDownList __BuildControlddlOOSWindowMode() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            DornenoDropDownList @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((DornenoDropDownList)(((System.IServiceProvider)null).GetService(typeof(DornenoDropDownList))));
            }
            else {
                @__ctrl = new DornenoDropDownList();
            }
            // The window mode list must be initialized against the page before it is used, as with
            // every DornenoDropDownList in this tree.
            this.ddlOOSWindowMode = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            ((System.Web.UI.Control)(@__ctrl)).ID = "ddlOOSWindowMode";
            // 165 pixels, one pixel narrower than the user-mode list in the general table.
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(165, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Value cell of the window-mode row, carrying the shared value class around the list.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control90() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "ShowFileMetaDataValue");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            DornenoDropDownList ddlOOSWindowMode = this.__BuildControlddlOOSWindowMode();
            @__parser.AddParsedSubObject(ddlOOSWindowMode);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends the window-mode row's spacer, caption and value cells.
        /// </summary>
        [DebuggerNonUserCode()]
        private void __BuildControl__control87(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.__BuildControl__control88();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2 = this.__BuildControl__control89();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3 = this.__BuildControl__control90();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Builds the window-mode row and keeps it in trOOSWindowMode.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControltrOOSWindowMode() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            this.trOOSWindowMode = @__ctrl;
            @__ctrl.ID = "trOOSWindowMode";
            this.__BuildControl__control87(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Spacer cell of the initial-view row, holding two non-breaking spaces.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control92() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;&nbsp;"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the caption label of the initial-view row, skinned and given the shared caption
        /// classes.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblOOSInitialView() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblOOSInitialView = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblOOSInitialView";
            @__ctrl.CssClass = "LabelStyleNoBold ShowFileMetaDataDescription";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption cell of the initial-view row, with the label between the usual whitespace
        /// literals.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control93() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.Label lblOOSInitialView = this.__BuildControllblOOSInitialView();
            @__parser.AddParsedSubObject(lblOOSInitialView);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the initial-view list and binds it to the page before its ID is set.
        /// </summary>
        [DebuggerNonUserCode()]
        private DornenoDropDownList __BuildControlddlOOSInitialView() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            DornenoDropDownList @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((DornenoDropDownList)(((System.IServiceProvider)null).GetService(typeof(DornenoDropDownList))));
            }
            else {
                @__ctrl = new DornenoDropDownList();
            }
            this.ddlOOSInitialView = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            ((System.Web.UI.Control)(@__ctrl)).ID = "ddlOOSInitialView";
            // 180 pixels wide.
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(180, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Value cell of the initial-view row. It is the only cell in the office-online table with
        /// a fixed width.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control94() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "ShowFileMetaDataValue");
            // 230 pixels leaves 230 - 180 = 50 pixels beside the list, and this width also sets
            // the value column of the whole office-online table.
            @__ctrl.Width = "230";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            DornenoDropDownList ddlOOSInitialView = this.__BuildControlddlOOSInitialView();
            @__parser.AddParsedSubObject(ddlOOSInitialView);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends the initial-view row's spacer, caption and value cells.
        /// </summary>
        [DebuggerNonUserCode()]
        private void __BuildControl__control91(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.__BuildControl__control92();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2 = this.__BuildControl__control93();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3 = this.__BuildControl__control94();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Builds the initial-view row, the last of the office-online table, and keeps it in
        /// trOOSInitialView.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControltrOOSInitialView() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            this.trOOSInitialView = @__ctrl;
            @__ctrl.ID = "trOOSInitialView";
            this.__BuildControl__control91(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the office-online table with five rows in display order. None of the rows is
        /// hidden individually; their visibility follows the table.
        /// </summary>
        [DebuggerNonUserCode()]
        private void __BuildControl__control74(System.Web.UI.HtmlControls.HtmlTableRowCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl1 = this.__BuildControltrOOSFileOpen();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl2 = this.__BuildControltrOOSViewer();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl3 = this.__BuildControltrOOSPdf();
            @__ctrl.Add(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl4 = this.__BuildControltrOOSWindowMode();
            @__ctrl.Add(@__ctrl4);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl5 = this.__BuildControltrOOSInitialView();
            @__ctrl.Add(@__ctrl5);
        }
        
        /// <summary>
        /// Builds the office-online table. It is hidden in two ways: Visible false keeps it out of
        /// the response, and the display:none style keeps it out of view even once it is rendered.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTable __BuildControltabOfficeOnlineSettings() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTable @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTable)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTable))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTable();
            }
            this.tabOfficeOnlineSettings = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "personalSettingsTable");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display:none");
            // The ID is set after the two attributes but before Visible and the rows; none of
            // these depend on the order, as each writes a separate property or attribute.
            @__ctrl.ID = "tabOfficeOnlineSettings";
            // Setting Visible to true on the server is not enough to show this table: it then
            // reaches the browser with display:none, so client code still has to change that
            // style.
            @__ctrl.Visible = false;
            this.__BuildControl__control74(@__ctrl.Rows);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the four top-level children to this control in a fixed order: the hidden field at
        /// index 0, the general table at 1, the file table at 2 and the office-online table at 3.
        /// __Render__control1 renders them by those indexes, so adding, removing or reordering a
        /// child here has to be matched there.
        /// </summary>
        [DebuggerNonUserCode()]
        private void __BuildControlTree(global::ASP.PersonalSettingsControl @__ctrl) {
            // The hidden field is built first so that its field is set before any table, and it
            // takes index 0 in Controls.
            System.Web.UI.WebControls.HiddenField hfLanguage = this.__BuildControlhfLanguage();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Parsing the field into this control makes it a child, which is what gives it the
            // naming-container-based ClientID that the script uses.
            @__parser.AddParsedSubObject(hfLanguage);
            System.Web.UI.HtmlControls.HtmlTable tabGeneralSettings = this.__BuildControltabGeneralSettings();
            @__parser.AddParsedSubObject(tabGeneralSettings);
            System.Web.UI.HtmlControls.HtmlTable tabFileSettings = this.__BuildControltabFileSettings();
            @__parser.AddParsedSubObject(tabFileSettings);
            System.Web.UI.HtmlControls.HtmlTable tabOfficeOnlineSettings = this.__BuildControltabOfficeOnlineSettings();
            @__parser.AddParsedSubObject(tabOfficeOnlineSettings);
            // Once a render delegate is set, this control's output comes from __Render__control1
            // instead of from its children rendering in turn. Children still take part in the page
            // lifecycle but appear only where the delegate renders them.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }
        
        /// <summary>
        /// Writes the client script, then the four children with a blank line between each. It has
        /// no DebuggerNonUserCode attribute, so the debugger can step into it. parameterContainer
        /// is the control that set the delegate, here this control itself.
        /// </summary>
        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // Language_OnClick(sLanguage) first copies the chosen language into the hidden field
            // found by client ID, skipping that step if the element is missing, then restyles the
            // language cells.
            __w.Write("\r\n\r\n<script type=\"text/javascript\" language=\"javascript\">\r\n\r\n  function Language_O" +
                    "nClick(sLanguage) {\r\n    var hf = document.getElementById(\'");
            // The client ID goes inside a single-quoted script string, so it is passed to
            // getElementById as written.
            __w.Write(this.hfLanguage.ClientID);
            __w.Write("\');\r\n    if (hf)\r\n      hf.value = sLanguage;\r\n\r\n    var LanguageCells = \'");
            // m_sLanguageCells is written as is between single quotes, so it has to be a one-line
            // string of element IDs separated by '|' and containing no single quote. An empty
            // value yields one empty ID, which getElementById does not find, so no cell is
            // restyled.
            __w.Write(this.m_sLanguageCells);
            // For each listed ID that exists, the last two characters decide the state. With
            // sLanguage "de", an ID ending in "de" gets ButtonPressedLightBackground and every
            // other existing cell gets ButtonUnpressed. A sLanguage longer than two characters
            // matches no cell, so all of them become unpressed.
            __w.Write("\';\r\n    var saLangaugeCells = LanguageCells.split(\'|\');\r\n    for (var i = 0; i <" +
                    " saLangaugeCells.length; i++) {\r\n      var cell = document.getElementById(saLa" +
                    "ngaugeCells[i]);\r\n      if (cell) {\r\n        if (saLangaugeCells[i].substring" +
                    "(saLangaugeCells[i].length - 2) == sLanguage)\r\n          cell.className = \'Bu" +
                    "ttonPressedLightBackground\'; // Alex D5.3\r\n        else\r\n          cell.cl" +
                    "assName = \'ButtonUnpressed\'; // Alex D5.3\r\n      }\r\n    }\r\n  }\r\n  function" +
                    " txtSignature_OnKeyPress(event, sID, iLimit) {\r\n    var ctl = document.getEle" +
                    "mentById(sID);\r\n    if (ctl) {\r\n      if (ctl.value.length >= iLimit) {\r\n    " +
                    "    ctl.value = ctl.value.substr(0, iLimit);\r\n        var sMessage = \"");
            // txtSignature_OnKeyPress(event, sID, iLimit) acts only once the box's text length
            // reaches iLimit. It cuts the text to iLimit characters, alerts SignatureErrorMessage,
            // then cancels the key. The message is written as is between double quotes, so it must
            // contain no double quote or line break.
            __w.Write(this.SignatureErrorMessage);
            // "%1" in the message is replaced by the limit: with iLimit 200, "Max %1 characters"
            // becomes "Max 200 characters". At exactly 200 characters substr leaves the text
            // unchanged, yet the alert fires and the key press is refused, so typing stops at the
            // limit.
            __w.Write("\";\r\n        sMessage = sMessage.replace(\"%1\", iLimit);\r\n        alert(sMessa" +
                    "ge);\r\n        window.event.returnValue = false;\r\n        return false;\r\n     " +
                    " }\r\n    }\r\n  }\r\n</script>\r\n\r\n");
            // Index 0 is the hidden field, which renders as an input of type hidden between the
            // script and the first table.
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n\r\n");
            // Index 1 is the general settings table, the one table visible when the page loads.
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("\r\n\r\n");
            // Index 2 is the file settings table, rendered with its display:none style.
            parameterContainer.Controls[2].RenderControl(__w);
            __w.Write("\r\n\r\n");
            // Index 3 is the office-online table. While its Visible is false, RenderControl writes
            // nothing, so only the surrounding line breaks appear.
            parameterContainer.Controls[3].RenderControl(__w);
            __w.Write("\r\n\r\n");
        }
        
        /// <summary>
        /// Called by ASP.NET while the control is being set up, before its Init phase, so the whole
        /// control tree and every field set by the builders exist before any lifecycle code runs.
        /// </summary>
        [DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // The base setup runs before the tree is built, so anything the base class prepares is
            // in place when the builders call ApplyStyleSheetSkin and InitializeAsUserControl
            // against this.Page.
            base.FrameworkInitialize();
            // Passing this makes the control both the builder and the parent of the four top-level
            // children, and lets __BuildControlTree set the render delegate on it.
            this.__BuildControlTree(this);
        }
    }
}
#pragma warning restore 1591

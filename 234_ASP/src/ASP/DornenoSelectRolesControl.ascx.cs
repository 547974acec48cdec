/*
 * Builds and renders a role-selection fragment: a full-height div wrapping a two-row table, where
 * the first row holds the ddlRoleSelection select and the lnkSelectRoles link, and the second
 * holds the lbl_SelectedRoles label and three hidden fields. FrameworkInitialize calls
 * __BuildControlTree, which calls the builder methods top-down. Each builder creates one control,
 * stores it in the matching inherited field, sets its ID and attributes, and returns it for its
 * parent to adopt. The root then gets a render delegate, so the output is an inline script block
 * followed by the div. That script embeds the ClientID of the built controls, so building must
 * finish before rendering starts.
 */
namespace ASP
{
    using System;
    using System.Web;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Dorneno.TorraDex;
    
    
    /// <summary>
    /// Control class bound to ~/DornenoSelectRolesControl.ascx. It adds only tree building and
    /// rendering. The fields it assigns and the Selection and SelectionMessage values its script
    /// reads are not declared here, so they come from the DornenoSelectRolesControl base.
    /// </summary>
    public class decosselectrolescontrol_ascx : Dorneno.TorraDex.DornenoSelectRolesControl {
        
        /// <summary>
        /// Static, so one value is shared by every instance in the application domain. It is set to
        /// true on the first construction, and only the constructor reads it.
        /// </summary>
        private static bool __initialized;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public decosselectrolescontrol_ascx() {
            // Gives the instance its app-relative virtual path, which the page framework uses to
            // resolve relative URLs against the control's folder.
            this.AppRelativeVirtualPath = "~/DornenoSelectRolesControl.ascx";
            // After the first instance has been constructed the flag is true, so every later
            // construction skips this block.
            if ((global::ASP.decosselectrolescontrol_ascx.__initialized == false)) {
                global::ASP.decosselectrolescontrol_ascx.__initialized = true;
            }
        }
        
        /// <summary>
        /// Casts the request's profile to DefaultProfile. If the configured profile has another
        /// type, the cast throws InvalidCastException on first access rather than returning null.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Casts the running HttpApplication to global_asax. If the application object is of
        /// another type, this cast throws in the same way.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Creates the role dropdown. serviceProvider is a null local, so the first branch runs and
        /// the select is built with new. It is stored in ddlRoleSelection before its ID and class
        /// are set, so the field is filled by the time the render script asks for its ClientID.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlSelect @__BuildControlddlRoleSelection() {
            System.Web.UI.HtmlControls.HtmlSelect @__ctrl;
            
            #line 14 "DornenoSelectRolesControl.ascx"
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            
            #line default
            #line hidden
            
            #line 14 "DornenoSelectRolesControl.ascx"
            if ((serviceProvider == null)) {
                
                #line default
                #line hidden
                
                #line 14 "DornenoSelectRolesControl.ascx"
                @__ctrl = new System.Web.UI.HtmlControls.HtmlSelect();
                
                #line default
                #line hidden
            }
            else {
                
                #line default
                #line hidden
                
                #line 14 "DornenoSelectRolesControl.ascx"
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlSelect)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlSelect))));
                
                #line default
                #line hidden
            }
            
            #line 14 "DornenoSelectRolesControl.ascx"
            this.ddlRoleSelection = @__ctrl;
            
            #line default
            #line hidden
            
            #line 14 "DornenoSelectRolesControl.ascx"
            @__ctrl.ID = "ddlRoleSelection";
            
            #line default
            #line hidden
            
            #line 14 "DornenoSelectRolesControl.ascx"
            // Only the CSS class is set and no options are added, so the select starts empty here.
            // The client script appends its '<Selection>' option only when at least one option
            // already exists.
            @__ctrl.Attributes["class"] = "editformselect";
            
            #line default
            #line hidden
            
            #line 14 "DornenoSelectRolesControl.ascx"
            return @__ctrl;
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Creates the lnkSelectRoles anchor with the editformviewfolderslink class and stores it
        /// in its field. Its visible text is the literal 'Select Role(s)', added as its only child.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlAnchor @__BuildControllnkSelectRoles() {
            System.Web.UI.HtmlControls.HtmlAnchor @__ctrl;
            
            #line 15 "DornenoSelectRolesControl.ascx"
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            
            #line default
            #line hidden
            
            #line 15 "DornenoSelectRolesControl.ascx"
            if ((serviceProvider == null)) {
                
                #line default
                #line hidden
                
                #line 15 "DornenoSelectRolesControl.ascx"
                @__ctrl = new System.Web.UI.HtmlControls.HtmlAnchor();
                
                #line default
                #line hidden
            }
            else {
                
                #line default
                #line hidden
                
                #line 15 "DornenoSelectRolesControl.ascx"
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlAnchor)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlAnchor))));
                
                #line default
                #line hidden
            }
            
            #line 15 "DornenoSelectRolesControl.ascx"
            this.lnkSelectRoles = @__ctrl;
            
            #line default
            #line hidden
            
            #line 15 "DornenoSelectRolesControl.ascx"
            @__ctrl.HRef = "";
            
            #line default
            #line hidden
            
            #line 15 "DornenoSelectRolesControl.ascx"
            @__ctrl.Attributes["class"] = "editformviewfolderslink";
            
            #line default
            #line hidden
            
            #line 15 "DornenoSelectRolesControl.ascx"
            @__ctrl.ID = "lnkSelectRoles";
            
            #line default
            #line hidden
            
            #line 15 "DornenoSelectRolesControl.ascx"
            // Adding the text through IParserAccessor makes it a child control, so it renders
            // between the opening and closing anchor tags instead of as an attribute.
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 15 "DornenoSelectRolesControl.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("Select Role(s)"));
            
            #line default
            #line hidden
            
            #line 15 "DornenoSelectRolesControl.ascx"
            return @__ctrl;
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds the single cell of the dropdown row. The order of the AddParsedSubObject calls
        /// sets the render order: select, whitespace, link, whitespace. The whitespace literals
        /// keep the line breaks and indentation in the emitted HTML.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            
            #line 14 "DornenoSelectRolesControl.ascx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            #line default
            #line hidden
            
            #line 14 "DornenoSelectRolesControl.ascx"
            // Calling the select builder here assigns ddlRoleSelection while the cell is being
            // assembled, before the link builder runs.
            System.Web.UI.HtmlControls.HtmlSelect @__ctrl1 = this.@__BuildControlddlRoleSelection();
            
            #line default
            #line hidden
            
            #line 14 "DornenoSelectRolesControl.ascx"
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 14 "DornenoSelectRolesControl.ascx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            
            #line 14 "DornenoSelectRolesControl.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            
            #line default
            #line hidden
            
            #line 15 "DornenoSelectRolesControl.ascx"
            System.Web.UI.HtmlControls.HtmlAnchor @__ctrl2 = this.@__BuildControllnkSelectRoles();
            
            #line default
            #line hidden
            
            #line 14 "DornenoSelectRolesControl.ascx"
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line default
            #line hidden
            
            #line 14 "DornenoSelectRolesControl.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            
            #line default
            #line hidden
            
            #line 14 "DornenoSelectRolesControl.ascx"
            return @__ctrl;
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Adds the dropdown cell to the Cells collection passed in by the row builder. It is the
        /// row's only cell.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control2(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            
            #line 14 "DornenoSelectRolesControl.ascx"
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.@__BuildControl__control3();
            
            #line default
            #line hidden
            
            #line 14 "DornenoSelectRolesControl.ascx"
            @__ctrl.Add(@__ctrl1);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Creates trRoleSelectionDropDown, the first table row, stores it in its field and fills
        /// its cells. Only the rows and their contents are server controls. The surrounding
        /// &lt;table&gt; tags are plain literal text written by the div builder.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControltrRoleSelectionDropDown() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            
            #line 13 "DornenoSelectRolesControl.ascx"
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            
            #line default
            #line hidden
            
            #line 13 "DornenoSelectRolesControl.ascx"
            if ((serviceProvider == null)) {
                
                #line default
                #line hidden
                
                #line 13 "DornenoSelectRolesControl.ascx"
                @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
                
                #line default
                #line hidden
            }
            else {
                
                #line default
                #line hidden
                
                #line 13 "DornenoSelectRolesControl.ascx"
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlTableRow))));
                
                #line default
                #line hidden
            }
            
            #line 13 "DornenoSelectRolesControl.ascx"
            this.trRoleSelectionDropDown = @__ctrl;
            
            #line default
            #line hidden
            
            #line 13 "DornenoSelectRolesControl.ascx"
            @__ctrl.ID = "trRoleSelectionDropDown";
            
            #line default
            #line hidden
            
            #line 14 "DornenoSelectRolesControl.ascx"
            // The cells are attached after the ID is set, so the row is returned complete, with
            // its one cell and that cell's select and link.
            this.@__BuildControl__control2(@__ctrl.Cells);
            
            #line default
            #line hidden
            
            #line 14 "DornenoSelectRolesControl.ascx"
            return @__ctrl;
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Creates lbl_SelectedRoles, the label whose ClientID the render script embeds so that
        /// SetSelectedAddressContact can write the selection message into it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllbl_SelectedRoles() {
            System.Web.UI.WebControls.Label @__ctrl;
            
            #line 22 "DornenoSelectRolesControl.ascx"
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            
            #line default
            #line hidden
            
            #line 22 "DornenoSelectRolesControl.ascx"
            if ((serviceProvider == null)) {
                
                #line default
                #line hidden
                
                #line 22 "DornenoSelectRolesControl.ascx"
                @__ctrl = new System.Web.UI.WebControls.Label();
                
                #line default
                #line hidden
            }
            else {
                
                #line default
                #line hidden
                
                #line 22 "DornenoSelectRolesControl.ascx"
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
                
                #line default
                #line hidden
            }
            
            #line 22 "DornenoSelectRolesControl.ascx"
            this.lbl_SelectedRoles = @__ctrl;
            
            #line default
            #line hidden
            
            #line 23 "DornenoSelectRolesControl.ascx"
            // Skin properties are applied before ID and CssClass are set, so the CssClass assigned
            // below overrides any class the skin supplied. Moving this call after the assignments
            // would let the skin win instead.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 23 "DornenoSelectRolesControl.ascx"
            @__ctrl.ID = "lbl_SelectedRoles";
            
            #line default
            #line hidden
            
            #line 23 "DornenoSelectRolesControl.ascx"
            // Assigns two space-separated classes. Browsers split the class list on any
            // whitespace, so the doubled space has no effect.
            @__ctrl.CssClass = "answerDefinitionLabel  editformfielddesc";
            
            #line default
            #line hidden
            
            #line 22 "DornenoSelectRolesControl.ascx"
            return @__ctrl;
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Creates inpSelectedAdrAndContItems, the hidden field into which
        /// SetSelectedAddressContact writes the '|'-separated key string. As a hidden input, its
        /// value is posted back with the form.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlinpSelectedAdrAndContItems() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            
            #line 23 "DornenoSelectRolesControl.ascx"
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            
            #line default
            #line hidden
            
            #line 23 "DornenoSelectRolesControl.ascx"
            if ((serviceProvider == null)) {
                
                #line default
                #line hidden
                
                #line 23 "DornenoSelectRolesControl.ascx"
                @__ctrl = new System.Web.UI.WebControls.HiddenField();
                
                #line default
                #line hidden
            }
            else {
                
                #line default
                #line hidden
                
                #line 23 "DornenoSelectRolesControl.ascx"
                @__ctrl = ((System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.HiddenField))));
                
                #line default
                #line hidden
            }
            
            #line 23 "DornenoSelectRolesControl.ascx"
            this.inpSelectedAdrAndContItems = @__ctrl;
            
            #line default
            #line hidden
            
            #line 23 "DornenoSelectRolesControl.ascx"
            @__ctrl.ID = "inpSelectedAdrAndContItems";
            
            #line default
            #line hidden
            
            #line 22 "DornenoSelectRolesControl.ascx"
            return @__ctrl;
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Creates inpWndHeightOffset, the hidden field that OpenAddressContactWindow reads through
        /// GetValueFromHiddenVar. When the value read is falsy, the script uses 1 instead.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlinpWndHeightOffset() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            
            #line 24 "DornenoSelectRolesControl.ascx"
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            
            #line default
            #line hidden
            
            #line 24 "DornenoSelectRolesControl.ascx"
            if ((serviceProvider == null)) {
                
                #line default
                #line hidden
                
                #line 24 "DornenoSelectRolesControl.ascx"
                @__ctrl = new System.Web.UI.WebControls.HiddenField();
                
                #line default
                #line hidden
            }
            else {
                
                #line default
                #line hidden
                
                #line 24 "DornenoSelectRolesControl.ascx"
                @__ctrl = ((System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.HiddenField))));
                
                #line default
                #line hidden
            }
            
            #line 24 "DornenoSelectRolesControl.ascx"
            this.inpWndHeightOffset = @__ctrl;
            
            #line default
            #line hidden
            
            #line 24 "DornenoSelectRolesControl.ascx"
            @__ctrl.ID = "inpWndHeightOffset";
            
            #line default
            #line hidden
            
            #line 22 "DornenoSelectRolesControl.ascx"
            return @__ctrl;
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Creates inpSelectedRoleItem and stores it in its field. No value is set here, so it
        /// renders as an empty hidden input unless a value is assigned before rendering.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlinpSelectedRoleItem() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            
            #line 25 "DornenoSelectRolesControl.ascx"
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            
            #line default
            #line hidden
            
            #line 25 "DornenoSelectRolesControl.ascx"
            if ((serviceProvider == null)) {
                
                #line default
                #line hidden
                
                #line 25 "DornenoSelectRolesControl.ascx"
                @__ctrl = new System.Web.UI.WebControls.HiddenField();
                
                #line default
                #line hidden
            }
            else {
                
                #line default
                #line hidden
                
                #line 25 "DornenoSelectRolesControl.ascx"
                @__ctrl = ((System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.HiddenField))));
                
                #line default
                #line hidden
            }
            
            #line 25 "DornenoSelectRolesControl.ascx"
            this.inpSelectedRoleItem = @__ctrl;
            
            #line default
            #line hidden
            
            #line 25 "DornenoSelectRolesControl.ascx"
            @__ctrl.ID = "inpSelectedRoleItem";
            
            #line default
            #line hidden
            
            #line 22 "DornenoSelectRolesControl.ascx"
            return @__ctrl;
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds the only cell of the message row: the label, then the three hidden fields, each
        /// followed by a whitespace literal. The first literal carries two extra spaces before its
        /// line break.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            
            #line 22 "DornenoSelectRolesControl.ascx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            #line default
            #line hidden
            
            #line 22 "DornenoSelectRolesControl.ascx"
            System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllbl_SelectedRoles();
            
            #line default
            #line hidden
            
            #line 22 "DornenoSelectRolesControl.ascx"
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 22 "DornenoSelectRolesControl.ascx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            
            #line 22 "DornenoSelectRolesControl.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("  \r\n    "));
            
            #line default
            #line hidden
            
            #line 23 "DornenoSelectRolesControl.ascx"
            System.Web.UI.WebControls.HiddenField @__ctrl2 = this.@__BuildControlinpSelectedAdrAndContItems();
            
            #line default
            #line hidden
            
            #line 22 "DornenoSelectRolesControl.ascx"
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line default
            #line hidden
            
            #line 22 "DornenoSelectRolesControl.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            
            #line default
            #line hidden
            
            #line 24 "DornenoSelectRolesControl.ascx"
            System.Web.UI.WebControls.HiddenField @__ctrl3 = this.@__BuildControlinpWndHeightOffset();
            
            #line default
            #line hidden
            
            #line 22 "DornenoSelectRolesControl.ascx"
            @__parser.AddParsedSubObject(@__ctrl3);
            
            #line default
            #line hidden
            
            #line 22 "DornenoSelectRolesControl.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            
            #line default
            #line hidden
            
            #line 25 "DornenoSelectRolesControl.ascx"
            System.Web.UI.WebControls.HiddenField @__ctrl4 = this.@__BuildControlinpSelectedRoleItem();
            
            #line default
            #line hidden
            
            #line 22 "DornenoSelectRolesControl.ascx"
            @__parser.AddParsedSubObject(@__ctrl4);
            
            #line default
            #line hidden
            
            #line 22 "DornenoSelectRolesControl.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            
            #line default
            #line hidden
            
            #line 22 "DornenoSelectRolesControl.ascx"
            return @__ctrl;
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Adds the message cell to the Cells collection passed in by trRoleSelectionMsg's builder.
        /// It is that row's only cell.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control4(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            
            #line 22 "DornenoSelectRolesControl.ascx"
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.@__BuildControl__control5();
            
            #line default
            #line hidden
            
            #line 22 "DornenoSelectRolesControl.ascx"
            @__ctrl.Add(@__ctrl1);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Creates trRoleSelectionMsg, the second table row. It is stored in its field before its
        /// cells are built, like the first row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControltrRoleSelectionMsg() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            
            #line 21 "DornenoSelectRolesControl.ascx"
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            
            #line default
            #line hidden
            
            #line 21 "DornenoSelectRolesControl.ascx"
            if ((serviceProvider == null)) {
                
                #line default
                #line hidden
                
                #line 21 "DornenoSelectRolesControl.ascx"
                @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
                
                #line default
                #line hidden
            }
            else {
                
                #line default
                #line hidden
                
                #line 21 "DornenoSelectRolesControl.ascx"
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlTableRow))));
                
                #line default
                #line hidden
            }
            
            #line 21 "DornenoSelectRolesControl.ascx"
            this.trRoleSelectionMsg = @__ctrl;
            
            #line default
            #line hidden
            
            #line 21 "DornenoSelectRolesControl.ascx"
            @__ctrl.ID = "trRoleSelectionMsg";
            
            #line default
            #line hidden
            
            #line 22 "DornenoSelectRolesControl.ascx"
            this.@__BuildControl__control4(@__ctrl.Cells);
            
            #line default
            #line hidden
            
            #line 22 "DornenoSelectRolesControl.ascx"
            return @__ctrl;
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Creates the outer div with height 100% and places both rows between literal table tags.
        /// The opening table text goes in before the first row and the closing tag after the
        /// second, so both server rows render inside one HTML table.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivDornenoSelectRolesControl() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            
            #line 12 "DornenoSelectRolesControl.ascx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            
            #line default
            #line hidden
            
            #line 12 "DornenoSelectRolesControl.ascx"
            this.divDornenoSelectRolesControl = @__ctrl;
            
            #line default
            #line hidden
            
            #line 12 "DornenoSelectRolesControl.ascx"
            @__ctrl.Attributes["style"] = "height:100%";
            
            #line default
            #line hidden
            
            #line 12 "DornenoSelectRolesControl.ascx"
            @__ctrl.ID = "divDornenoSelectRolesControl";
            
            #line default
            #line hidden
            
            #line 12 "DornenoSelectRolesControl.ascx"
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 12 "DornenoSelectRolesControl.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<table width=\"100%\">\r\n "));
            
            #line default
            #line hidden
            
            #line 13 "DornenoSelectRolesControl.ascx"
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl1 = this.@__BuildControltrRoleSelectionDropDown();
            
            #line default
            #line hidden
            
            #line 12 "DornenoSelectRolesControl.ascx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            
            #line 12 "DornenoSelectRolesControl.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            
            #line default
            #line hidden
            
            #line 21 "DornenoSelectRolesControl.ascx"
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl2 = this.@__BuildControltrRoleSelectionMsg();
            
            #line default
            #line hidden
            
            #line 12 "DornenoSelectRolesControl.ascx"
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line default
            #line hidden
            
            #line 12 "DornenoSelectRolesControl.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</table>\r\n"));
            
            #line default
            #line hidden
            
            #line 12 "DornenoSelectRolesControl.ascx"
            return @__ctrl;
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Makes the div the first child of the control, then replaces default child rendering with
        /// __Render__control1. The parameter is the instance itself, because FrameworkInitialize
        /// passes this.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.decosselectrolescontrol_ascx @__ctrl) {
            
            #line 2 "DornenoSelectRolesControl.ascx"
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 12 "DornenoSelectRolesControl.ascx"
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.@__BuildControldivDornenoSelectRolesControl();
            
            #line default
            #line hidden
            
            #line 2 "DornenoSelectRolesControl.ascx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            
            #line 2 "DornenoSelectRolesControl.ascx"
            // From here on, the framework calls this delegate instead of rendering the children in
            // sequence. The delegate renders only Controls[0], so the div must stay the first
            // child. A child added at a later index would not be written by it.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Writes the inline script first and then the div. Selection, SelectionMessage and four
        /// ClientID values are written directly into JavaScript string literals. Because ClientID
        /// includes any naming-container prefix, the script uses the same ids the elements render
        /// with.
        /// </summary>
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 28 "DornenoSelectRolesControl.ascx"
            @__w.Write("\r\n<script type=\"text/javascript\">\r\n  function SetSelectedAddressContact(oEventData) {\r\n    " +
                    "var sSelection = \"");
            
            #line default
            #line hidden
            
            #line 31 "DornenoSelectRolesControl.ascx"
            @__w.Write(this.Selection);
            
            #line default
            #line hidden
            
            #line 28 "DornenoSelectRolesControl.ascx"
            @__w.Write("\";\r\n    var sSelectedMsg = \"");
            
            #line default
            #line hidden
            
            #line 32 "DornenoSelectRolesControl.ascx"
            @__w.Write(this.SelectionMessage);
            
            #line default
            #line hidden
            
            #line 28 "DornenoSelectRolesControl.ascx"
            // The count comes from splitting the key string on '|'. For example, 'A|B|C' splits
            // into three parts, so a message '%1 roles selected' becomes '3 roles selected'. A
            // string pattern in replace changes only the first '%1'.
            @__w.Write("\";\r\n    var iSelectionCount = 0;\r\n    var sSelectedKeys = \"\";\r\n    if (oEvent" +
                    "Data && oEventData.SelectedKeys != null) {\r\n      sSelectedKeys = oEventData.S" +
                    "electedKeys;\r\n      iSelectionCount = sSelectedKeys.split(\'|\').length;\r\n\r\n    " +
                    "  sSelectedMsg = sSelectedMsg.replace(\"%1\", iSelectionCount);\r\n      SetElemen" +
                    "tInnerText(\'");
            
            #line default
            #line hidden
            
            #line 40 "DornenoSelectRolesControl.ascx"
            @__w.Write(this.lbl_SelectedRoles.ClientID);
            
            #line default
            #line hidden
            
            #line 28 "DornenoSelectRolesControl.ascx"
            @__w.Write("\', sSelectedMsg);\r\n      SetElementValue(\'");
            
            #line default
            #line hidden
            
            #line 41 "DornenoSelectRolesControl.ascx"
            @__w.Write(this.inpSelectedAdrAndContItems.ClientID);
            
            #line default
            #line hidden
            
            #line 28 "DornenoSelectRolesControl.ascx"
            @__w.Write("\', sSelectedKeys);\r\n\r\n      var oElement = document.getElementById(\'");
            
            #line default
            #line hidden
            
            #line 43 "DornenoSelectRolesControl.ascx"
            @__w.Write(this.ddlRoleSelection.ClientID);
            
            #line default
            #line hidden
            
            #line 28 "DornenoSelectRolesControl.ascx"
            // The '<Selection>' option is appended and marked selected only if the list already
            // has options and its last option's value is not '<Selection>'. Repeated calls
            // therefore add it at most once, and an empty list is left unchanged.
            @__w.Write("\');\r\n      if(oElement && oElement.options.length > 0 && oElement.options[oElement.options.length -1].value != \'<Selection>\')\r\n      {\r\n        var opt = document.createElement(\"OPTION\");\r\n        opt.text = sSelection;\r\n        opt.value = \'<Selection>\';\r\n        opt.selected = true;\r\n        oElement.options.add(opt);\r\n      }\r\n    }\r\n  }\r\n\r\n  function OpenAddressContactWindow(sURL) {\r\n    if (sURL) {      \r\n      var iCount = GetValueFromHiddenVar(\'");
            
            #line default
            #line hidden
            
            #line 56 "DornenoSelectRolesControl.ascx"
            // OpenAddressContactWindow does nothing for an empty or missing URL. Otherwise it
            // reads the offset field, falls back to 1 when the value is falsy, and opens sURL in a
            // new window through showpopup, passing 1/2 twice, which JavaScript evaluates to 0.5.
            @__w.Write(this.inpWndHeightOffset.ClientID);
            
            #line default
            #line hidden
            
            #line 28 "DornenoSelectRolesControl.ascx"
            @__w.Write("\');\r\n      if(!iCount)\r\n        iCount = 1;\r\n      showpopup(sURL, \'_blank\'" +
                    ", 1/2, 1/2);\r\n    }\r\n  }\r\n</script>\r\n");
            
            #line default
            #line hidden
            
            #line 2 "DornenoSelectRolesControl.ascx"
            // Controls[0] is the div added in __BuildControlTree. Rendering it after the script
            // places the function definitions ahead of the elements in the output.
            parameterContainer.Controls[0].RenderControl(@__w);
            
            #line default
            #line hidden
            
            #line 2 "DornenoSelectRolesControl.ascx"
            @__w.Write("\r\n");
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Runs base initialization first and then builds the tree. This assigns every field the
        /// render script reads before any rendering can happen.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}

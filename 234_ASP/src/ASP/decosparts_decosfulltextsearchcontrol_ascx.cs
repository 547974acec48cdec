/*
 * Builds the child controls of a full-text search user control whose behaviour comes from
 * DornenoFulltextSearchControl. FrameworkInitialize calls __BuildControlTree, which adds literal
 * HTML and child controls in the order they render. Those children are a search panel with a
 * label, text box and link laid out in a three-cell table, a hidden full-text panel, a horizontal
 * rule, an image button and a hidden field. Each __BuildControl method creates one child, stores
 * it in the matching base class field, applies the page's style sheet skin where it calls one, and
 * then sets the declared properties. Nesting comes from each panel builder calling the builders of
 * its own children.
 */
namespace ASP {
    
    
    /// <summary>
    ///decosparts_decosfulltextsearchcontrol_ascx 的類別。
    ///</summary>
    /// <remarks>
    ///此類別是由 ASP.NET 網頁編譯引擎根據
    ///~/DornenoParts/DornenoFulltextSearchControl.ascx
    ///自動產生的
    ///</remarks>
    public class decosparts_decosfulltextsearchcontrol_ascx : global::DornenoFulltextSearchControl {
        
        /// <summary>
        /// 旗標，表示 decosparts_decosfulltextsearchcontrol_ascx 是否已初始化。
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// decosparts_decosfulltextsearchcontrol_ascx 建構函式。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public decosparts_decosfulltextsearchcontrol_ascx() {
            // The virtual path is set before any resource lookup. GetLocalResourceObject in the
            // builders resolves its keys relative to this path, so changing it points every Text
            // lookup at a different local resource file.
            this.AppRelativeVirtualPath = "~/DornenoParts/DornenoFulltextSearchControl.ascx";
            // The static flag is shared by every instance in the application domain and is set
            // only when the first control is constructed; nothing else in this class reads it.
            if ((global::ASP.decosparts_decosfulltextsearchcontrol_ascx.__initialized == false)) {
                global::ASP.decosparts_decosfulltextsearchcontrol_ascx.__initialized = true;
            }
        }
        
        /// <summary>
        /// Profile 屬性。
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                // This is a direct cast, so if Context.Profile is not a DefaultProfile the getter
                // throws InvalidCastException instead of returning null.
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// ApplicationInstance 屬性。
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                // This is a direct cast to the application's global_asax type, so any other
                // application instance type makes the getter throw.
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// __BuildControllblQuery 方法。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Label __BuildControllblQuery() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            // The field is assigned before the properties are set, so base class code that uses
            // lblQuery works with the same object that the tree holds.
            this.lblQuery = @__ctrl;
            // The skin is applied first, so the explicit ID, CssClass and Text set below take
            // precedence over values from the style sheet theme.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblQuery";
            @__ctrl.CssClass = "LabelStyleBlack";
            // Text is read from the local resource key lblQuery.Text in the current culture;
            // Convert.ToString yields an empty string when the lookup returns null.
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("lblQuery.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControltxtQuery 方法。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.TextBox __BuildControltxtQuery() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.txtQuery = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtQuery";
            // The font is fixed at 8 point. The width is 100 percent of the enclosing cell, which
            // the search panel's table sets to 50 percent of its width.
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(8, global::System.Web.UI.WebControls.UnitType.Point));
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100, global::System.Web.UI.WebControls.UnitType.Percentage);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlhlExecute 方法。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.HyperLink __BuildControlhlExecute() {
            global::System.Web.UI.WebControls.HyperLink @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HyperLink)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HyperLink))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HyperLink();
            }
            this.hlExecute = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "hlExecute";
            @__ctrl.CssClass = "LinkButtonStyle";
            // The resource key is lbExecute.Text, which does not follow the control ID hlExecute,
            // so renaming one does not rename the other.
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("lbExecute.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlpnlSearch 方法。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Panel __BuildControlpnlSearch() {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Panel))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Panel();
            }
            this.pnlSearch = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "pnlSearch";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100, global::System.Web.UI.WebControls.UnitType.Percentage);
            // Children are added through IParserAccessor in the order they render. Each
            // LiteralControl holding opening markup must therefore come before the control it
            // wraps, and the closing markup must come after it.
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Opens a full-width table whose single row has cells of 30, 50 and 20 percent, which
            // hold the label, text box and link in that order.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        <table width=\"100%\">\r\n          <tr>\r\n            <td width=\"30%\" align=\"left\">\r\n              "));
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.__BuildControllblQuery();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            </td>\r\n            <td width=\"50%\" align=\"center\">\r\n              "));
            global::System.Web.UI.WebControls.TextBox @__ctrl2 = this.__BuildControltxtQuery();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            </td>\r\n            <td width=\"20%\" align=\"right\">\r\n              "));
            global::System.Web.UI.WebControls.HyperLink @__ctrl3 = this.__BuildControlhlExecute();
            @__parser.AddParsedSubObject(@__ctrl3);
            // Closes the last cell, the row and the table opened in the first literal; the three
            // cell widths add up to 100 percent.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n              <br />\r\n            </td>\r\n          </tr>\r\n        </table>\r\n      "));
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlpnlFulltext 方法。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Panel __BuildControlpnlFulltext() {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Panel))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Panel();
            }
            this.pnlFulltext = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "pnlFulltext";
            // The panel is hidden by default, so neither it nor its content renders until code
            // sets Visible to true. View state is kept enabled for it.
            @__ctrl.Visible = false;
            @__ctrl.EnableViewState = true;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The only child here is whitespace, so any other content this panel shows has to be
            // added to it at run time.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\r\n      "));
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlimgPowerSearch 方法。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.ImageButton __BuildControlimgPowerSearch() {
            global::System.Web.UI.WebControls.ImageButton @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.ImageButton)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.ImageButton))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.ImageButton();
            }
            this.imgPowerSearch = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "imgPowerSearch";
            @__ctrl.CssClass = "LinkButtonStyle";
            // Removing the handler before adding it means imgPowerSearch_Click is never registered
            // twice on this button.
            @__ctrl.Click -= new global::System.Web.UI.ImageClickEventHandler(this.imgPowerSearch_Click);
            @__ctrl.Click += new global::System.Web.UI.ImageClickEventHandler(this.imgPowerSearch_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlinpPowerSearchState 方法。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.HiddenField __BuildControlinpPowerSearchState() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            this.inpPowerSearchState = @__ctrl;
            @__ctrl.ID = "inpPowerSearchState";
            // The field starts as the string 0; on a postback, the value submitted by the browser
            // replaces it when post data is loaded.
            @__ctrl.Value = "0";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlTree 方法。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::ASP.decosparts_decosfulltextsearchcontrol_ascx __ctrl) {
            // Fills this control's own child collection, placing the two panels, the image button
            // and the hidden field between pieces of literal table markup.
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<table width=\"100%\" align=\"left\">\r\n  <tr>\r\n    <td>\r\n      "));
            global::System.Web.UI.WebControls.Panel @__ctrl1 = this.__BuildControlpnlSearch();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    </td>\r\n  </tr>  \r\n  <tr>\r\n    <td colspan=\"3\">\r\n      "));
            global::System.Web.UI.WebControls.Panel @__ctrl2 = this.__BuildControlpnlFulltext();
            @__parser.AddParsedSubObject(@__ctrl2);
            // The third row holds a cell with a horizontal rule and a right-aligned cell that
            // contains the image button followed by the hidden field.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    </td>\r\n  </tr>\r\n  <tr>\r\n    <td colspan=\"3\">\r\n      <hr />\r\n    </td>\r\n    <td align=\"right\">\r\n      \r\n      "));
            global::System.Web.UI.WebControls.ImageButton @__ctrl3 = this.__BuildControlimgPowerSearch();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n      "));
            global::System.Web.UI.WebControls.HiddenField @__ctrl4 = this.__BuildControlinpPowerSearchState();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" \r\n    </td>\r\n  </tr>\r\n</table>\r\n\r\n\r\n"));
        }
        
        /// <summary>
        /// FrameworkInitialize 方法。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // Base initialization runs first and the child tree is built next, so every child
            // field is set before the Init phase and before view state or post data is applied to
            // them.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}

/*
 * Builds the control tree for an address search user control with view state turned off for the
 * whole control. The children are a three-column table: a localized label, an 8-point text box and
 * a localized hyperlink, at 30%, 50% and 20% widths. Each builder creates one control, applies the
 * page's stylesheet skin, then sets its ID, CSS class and text, and stores it in a field on the
 * base class. FrameworkInitialize calls the base version and then adds these children in markup
 * order.
 */
namespace ASP {
    
    
    /// <summary>
    ///decosparts_decossearchaddresscontrol_ascx 的類別。
    ///</summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class decosparts_decossearchaddresscontrol_ascx : global::DornenoSearchAddressControl {
        
        /// <summary>
        /// Set to true by the first instance constructed and never reset.
        /// </summary>
        private static bool @__initialized;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decosparts_decossearchaddresscontrol_ascx() {
            // Fixes the markup path that the resource keys below are resolved against.
            this.AppRelativeVirtualPath = "~/DornenoParts/DornenoSearchAddressControl.ascx";
            if ((global::ASP.decosparts_decossearchaddresscontrol_ascx.@__initialized == false)) {
                global::ASP.decosparts_decossearchaddresscontrol_ascx.@__initialized = true;
            }
        }
        
        /// <summary>
        ///類型 Profile 的 defaultProfile。
        ///</summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                // A direct cast, so a profile object of any other type throws
                // InvalidCastException.
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        ///類型 ApplicationInstance 的 global_asax。
        ///</summary>
        protected global_asax ApplicationInstance {
            get {
                // A direct cast, so an application instance of another type throws rather than
                // yielding null.
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        ///BuildControllblQuery 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblQuery() {
            global::System.IServiceProvider service = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((service != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblQuery = @__ctrl;
            // The skin is applied before CssClass and Text, so LabelStyleBlack and the resource
            // text override any skin values.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblQuery";
            @__ctrl.CssClass = "LabelStyleBlack";
            // A missing lblQuery.Text resource becomes an empty string through Convert.ToString,
            // not an exception.
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("lblQuery.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControltxtQuery 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox @__BuildControltxtQuery() {
            global::System.IServiceProvider service = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if ((service != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.txtQuery = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtQuery";
            // Sets an explicit 8pt font size after the skin is applied, overriding any skin font
            // size.
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(8, global::System.Web.UI.WebControls.UnitType.Point));
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControlhlExecute 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HyperLink @__BuildControlhlExecute() {
            global::System.IServiceProvider service = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.HyperLink @__ctrl;
            if ((service != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HyperLink)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HyperLink))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HyperLink();
            }
            this.hlExecute = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "hlExecute";
            @__ctrl.CssClass = "LinkButtonStyle";
            // The resource key is lbExecute.Text, not a key based on this control's ID hlExecute,
            // so a resource entry must use that exact key. No NavigateUrl is set here.
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("lbExecute.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        ///建置 Control 樹狀目錄的方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.decosparts_decossearchaddresscontrol_ascx @__ctrl) {
            // Turns view state off for this control and all its children, so properties set in
            // code are not restored on postback. The text box still receives posted form values.
            @__ctrl.EnableViewState = false;
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

            // The opening table markup is a plain literal, so the table and cells are not server
            // controls and cannot be reached through fields.
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
<table width=""100%"" align=""left"">
  <tr>
    <td width=""30%"" align=""left"">
      "));

            global::System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblQuery();
            __parser.AddParsedSubObject(@__ctrl1);

                    __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
    </td>
    <td width=""50%"" align=""left"">
      "));

            global::System.Web.UI.WebControls.TextBox @__ctrl2 = this.@__BuildControltxtQuery();
            __parser.AddParsedSubObject(@__ctrl2);

                    __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
    </td>
    <td width=""20%"" align=""left"">
      "));

            // The hyperlink goes into the last 20% cell, after the query box, so all three
            // controls render in one row.
            global::System.Web.UI.WebControls.HyperLink @__ctrl3 = this.@__BuildControlhlExecute();
            __parser.AddParsedSubObject(@__ctrl3);

                    __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
      <br />
    </td>
  </tr>
</table>
"));

        }
        
        /// <summary>
        ///FrameworkInitialize 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // The tree is built once, at initialization, after the base version has run.
            this.@__BuildControlTree(this);
        }
    }
}

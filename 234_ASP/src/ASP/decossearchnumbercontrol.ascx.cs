/*
 * Builds a one-row search form as a user control deriving from DornenoSearchNumberControl. The row
 * holds a caption label, a query text box and an execute link in table cells of 30, 50 and 20
 * percent width. FrameworkInitialize runs the base setup and then __BuildControlTree, which calls
 * one builder per control. Each builder stores its control in the matching inherited field
 * (lblQuery, txtQuery, hlExecute), and view state is off for the whole control.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.Profile;
    using System.Web.Routing;
    using Dorneno.EvdaBex;
    using Dorneno.SydaFen;
    using Dorneno.TorraDex;
    using static Dorneno.TorraDex.Common;
    using AjaxControlToolkit;
    using System.Web.UI.WebControls.Adapters;
    using Dorneno.TorraDex.EditFormControls;
    using CKEditor.NET;
    using Dorneno.Utils;
    using Microsoft.VisualBasic;
    
    
    public class decosparts_decossearchnumbercontrol_ascx : global::DornenoSearchNumberControl {
        
        /// <summary>
        /// Shared by all instances; the first constructor call sets it.
        /// </summary>
        private static bool @__initialized;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decosparts_decossearchnumbercontrol_ascx() {
            // Local resource keys such as lblQuery.Text are looked up against this path,
            // DornenoSearchNumberControl.ascx.
            this.AppRelativeVirtualPath = "~/DornenoParts/DornenoSearchNumberControl.ascx";
            if ((@__initialized == false)) {
                @__initialized = true;
            }
        }
        
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                // The cast throws InvalidCastException if the context profile is not a
                // DefaultProfile, and a null profile comes back as null.
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblQuery() {
            System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            lblQuery = @__ctrl;
            // The skin is applied before CssClass and Text, so those explicit values override the
            // theme.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblQuery";
            @__ctrl.CssClass = "LabelStyleBlack";
            // If the resource lookup gives null, Convert.ToString yields an empty string and the
            // label shows nothing.
            @__ctrl.Text = global::System.Convert.ToString(GetLocalResourceObject("lblQuery.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtQuery() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.TextBox();
            }
            txtQuery = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtQuery";
            // The font size is set in points (8pt) after the skin, so the box keeps this size
            // whatever the theme sets.
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(8, System.Web.UI.WebControls.UnitType.Point));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HyperLink @__BuildControlhlExecute() {
            System.Web.UI.WebControls.HyperLink @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.HyperLink)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.HyperLink))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.HyperLink();
            }
            hlExecute = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "hlExecute";
            // No NavigateUrl is set here, so the link has no target unless other code assigns one.
            @__ctrl.CssClass = "LinkButtonStyle";
            // The text is read under the key lbExecute.Text, not hlExecute.Text, so the resource
            // file must keep that key name.
            @__ctrl.Text = global::System.Convert.ToString(GetLocalResourceObject("lbExecute.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(decosparts_decossearchnumbercontrol_ascx @__ctrl) {
            // With view state off, property values set in code are not restored on postback, but
            // the text box still gets its typed value from the posted form data.
            @__ctrl.EnableViewState = false;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Render order follows the add order: the label cell, then the text box cell, then the
            // link cell, with the literal markup closing the table after the link.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<table width=\"100%\" align=\"left\">\r\n  <tr>\r\n    <td width=\"30%\" align=\"left\">\r\n      "));
            System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblQuery();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    </td>\r\n    <td width=\"50%\" align=\"left\">\r\n      "));
            System.Web.UI.WebControls.TextBox @__ctrl2 = this.@__BuildControltxtQuery();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    </td>\r\n    <td width=\"20%\" align=\"left\">\r\n      "));
            System.Web.UI.WebControls.HyperLink @__ctrl3 = this.@__BuildControlhlExecute();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      <br />\r\n    </td>\r\n  </tr>\r\n</table>\r\n "));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The base setup runs first, then the child controls are added to this control.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}

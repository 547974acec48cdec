/*
 * Builds the fixed child controls of a user control derived from
 * Dorneno.TorraDex.DornenoButtonBar: a panel with CSS class ButtonPanel and two
 * miratixdropdown_ascx user controls, separated by literal line breaks. FrameworkInitialize calls
 * __BuildControlTree once per instance. That method calls each __BuildControl method in turn and
 * adds the result to this control, so the panel renders first, then ImgDrp, then lstDrp. Each
 * builder also stores its control in the matching inherited field (pnlButtonBar, ImgDrp, lstDrp),
 * which is how the base class reaches them. Both dropdowns start hidden.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.Caching;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    public class DornenoButtonBar : Dorneno.TorraDex.DornenoButtonBar {
        
        /// <summary>
        /// The first constructor call sets this to true, and the value is shared by every instance;
        /// nothing else in this class reads it.
        /// </summary>
        private static bool @__initialized;

        /// <summary>
        /// Gives each instance the app-relative path of its markup file, which the framework uses
        /// when it resolves paths relative to this control.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DornenoButtonBar() {
            this.AppRelativeVirtualPath = "~/DornenoButtonBar.ascx";
            if ((ASP.DornenoButtonBar.@__initialized == false)) {
                ASP.DornenoButtonBar.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Casts the request's profile, so it throws InvalidCastException if the profile is some
        /// other type and returns null when Context.Profile is null.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Same cast pattern as Profile, for the application instance, which must be the
        /// global_asax type.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Panel @__BuildControlpnlButtonBar() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Panel @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Panel))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Panel();
            }
            // The inherited field is assigned before the skin, ID and CSS class are set, so it
            // already refers to this panel while the panel is being configured.
            this.pnlButtonBar = @__ctrl;
            // Applies the stylesheet skin of the page's theme first, so the CssClass set below is
            // applied after the skin.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "pnlButtonBar";
            @__ctrl.CssClass = "ButtonPanel";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The panel's only child in this class is one literal line break.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.miratixdropdown_ascx @__BuildControlImgDrp() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::ASP.miratixdropdown_ascx @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::ASP.miratixdropdown_ascx)(((System.IServiceProvider)null).GetService(typeof(global::ASP.miratixdropdown_ascx))));
            }
            else {
                @__ctrl = new global::ASP.miratixdropdown_ascx();
            }
            this.ImgDrp = @__ctrl;
            // Lets the dropdown build its own child controls from its markup, because it was
            // created with new here rather than loaded from a file.
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "ImgDrp";
            // Hidden by default: the control stays in the tree with its ID but renders nothing
            // until other code sets Visible to true.
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.miratixdropdown_ascx @__BuildControllstDrp() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::ASP.miratixdropdown_ascx @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::ASP.miratixdropdown_ascx)(((System.IServiceProvider)null).GetService(typeof(global::ASP.miratixdropdown_ascx))));
            }
            else {
                @__ctrl = new global::ASP.miratixdropdown_ascx();
            }
            this.lstDrp = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "lstDrp";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// The order of the AddParsedSubObject calls is the render order; the literals reproduce
        /// the line breaks that sit between the controls in the markup.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(DornenoButtonBar @__ctrl) {
            global::System.Web.UI.WebControls.Panel @__ctrl1 = this.@__BuildControlpnlButtonBar();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            global::ASP.miratixdropdown_ascx @__ctrl2 = this.@__BuildControlImgDrp();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            global::ASP.miratixdropdown_ascx @__ctrl3 = this.@__BuildControllstDrp();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n \r\n"));
        }
        
        /// <summary>
        /// The base initialization runs first, then the tree is built, so every child exists before
        /// this control's later lifecycle stages run.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}

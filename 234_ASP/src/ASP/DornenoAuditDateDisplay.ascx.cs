/*
 * Builds the audit date display's child controls when the framework initializes it.
 * FrameworkInitialize calls __BuildControlTree, which adds literal HTML and the three labels in
 * rendering order. Each of the month, day and year builders creates a Label and stores it in a
 * field inherited from the base type. It then applies the page's skin and sets ID and CssClass.
 * The label builders are called only from __BuildControlTree.
 */
namespace ASP {
    using System;
    using System.Diagnostics;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Dorneno.TorraDex;

    
    /// <summary>
    /// User control for ~/DornenoAuditDateDisplay.ascx. It holds three labels, for month, day and
    /// year, each inside a div with the same CSS class as the label.
    /// </summary>
    public class DornenoAuditDateDisplay : global::Dorneno.TorraDex.DornenoAuditDateDisplay {
        private static bool @__initialized;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public DornenoAuditDateDisplay() {
            // Gives the control its markup's app-relative path, which the framework uses to
            // resolve relative URLs inside this control.
            this.AppRelativeVirtualPath = "~/DornenoAuditDateDisplay.ascx";
            // The static flag is set on the first construction in the application domain and is
            // shared by every instance.
            if ((DornenoAuditDateDisplay.@__initialized == false)) {
                DornenoAuditDateDisplay.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Casts the request's profile to DefaultProfile. A profile of another type makes the cast
        /// throw InvalidCastException when this getter is read.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Returns the current HttpApplication as the global_asax type. The cast throws if the
        /// application object is of another type.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblMonth() {
            System.IServiceProvider customWebObjectActivator = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((customWebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblMonth = @__ctrl;
            // The skin is applied before ID and CssClass are assigned, so the CssClass set next
            // replaces any CssClass the theme's Label skin supplied.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblMonth";
            @__ctrl.CssClass = "auditdaycontrolmonth";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblDay() {
            System.IServiceProvider customWebObjectActivator = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((customWebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblDay = @__ctrl;
            // Uses the same skin-then-properties order as the month label, so the explicit class
            // wins over the skin.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblDay";
            @__ctrl.CssClass = "auditdaycontrolday";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblyear() {
            System.IServiceProvider customWebObjectActivator = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((customWebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblyear = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblyear";
            @__ctrl.CssClass = "auditdaycontrolyear";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.DornenoAuditDateDisplay @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = @__ctrl;
            // The opening literal starts the outer auditdate div and the month div. Each label is
            // added between two literals, so it renders inside its own div.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<div class=\"auditdate\">\r\n  <div class=\"auditdaycontrolmonth\">\r\n    "));
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControllblMonth();
            @__parser.AddParsedSubObject(@__ctrl1);
            // A line break follows only the month label; the day and year labels have none.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n  </div>\r\n  <div class=\"auditdaycontrolday\">\r\n    "));
            System.Web.UI.WebControls.Label @__ctrl2;
            @__ctrl2 = this.@__BuildControllblDay();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  </div>\r\n  \r\n  <div class=\"auditdaycontrolyear\">\r\n    "));
            System.Web.UI.WebControls.Label @__ctrl3;
            @__ctrl3 = this.@__BuildControllblyear();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  </div>\r\n</div>\r\n"));
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // The base initialization runs first and the tree is built after it, so the labels and
            // their fields exist before the control's later lifecycle stages.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}

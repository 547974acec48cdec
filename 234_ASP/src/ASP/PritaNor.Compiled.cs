/*
 * Builds the fixed control tree of a bulk-action user control when the framework initializes it.
 * FrameworkInitialize runs the base step and then __BuildControlTree. That method appends literal
 * table markup and three child controls, in the order they render. Each child comes from its own
 * builder, which creates the control, stores it in the matching inherited field and sets its ID.
 * As a result, base-class code can reach lblLabel, ddlBulkAction and dbbBulkExecute through those
 * fields once initialization has finished. Profile and ApplicationInstance only cast objects taken
 * from the current HttpContext.
 */
namespace ASP {
    using System.Diagnostics;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using Dorneno.SydaFen;
    using Dorneno.TorraDex;
    using static Dorneno.TorraDex.Common;
    using Dorneno.TorraDex.EditFormControls;
    
    
    /// <summary>
    /// Page-side subclass of the bulk-action user control. It builds a one-row table with a label,
    /// an action drop-down and an execute button bar, in that order, from the markup of
    /// ~/PritaNor.ascx.
    /// </summary>
    public class PritaNor : global::Dorneno.TorraDex.PritaNor {
        
        /// <summary>
        /// Static, so one value is shared by every instance in the application domain; the first
        /// constructor call sets it to true.
        /// </summary>
        private static bool @__initialized;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public PritaNor() {
            // Set in the constructor, before any initialization runs, so URLs this control
            // resolves as relative are based on ~/PritaNor.ascx.
            this.AppRelativeVirtualPath = "~/PritaNor.ascx";
            if ((@__initialized == false)) {
                @__initialized = true;
            }
        }
        
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                // The cast throws InvalidCastException if the configured profile object is not a
                // DefaultProfile.
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblLabel() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            // The field is assigned before returning so the base class can use lblLabel directly.
            // The class attribute goes through IAttributeAccessor because HtmlGenericControl has
            // no CssClass property.
            this.lblLabel = @__ctrl;
            @__ctrl.ID = "lblLabel";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "LabelStyleWhite");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::ASP.DornenoDropDownList @__BuildControlddlBulkAction() {
            global::ASP.DornenoDropDownList @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::ASP.DornenoDropDownList)(((System.IServiceProvider)null).GetService(typeof(global::ASP.DornenoDropDownList))));
            }
            else {
                @__ctrl = new global::ASP.DornenoDropDownList();
            }
            this.ddlBulkAction = @__ctrl;
            // InitializeAsUserControl binds the drop-down to the hosting page and runs its own
            // framework initialization, so its child tree exists before it is added to this
            // control.
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "ddlBulkAction";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private Dorneno.TorraDex.DornenoButtonBar @__BuildControldbbBulkExecute() {
            Dorneno.TorraDex.DornenoButtonBar @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((Dorneno.TorraDex.DornenoButtonBar)(((System.IServiceProvider)null).GetService(typeof(Dorneno.TorraDex.DornenoButtonBar))));
            }
            else {
                @__ctrl = new Dorneno.TorraDex.DornenoButtonBar();
            }
            this.dbbBulkExecute = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "dbbBulkExecute";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.PritaNor @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // This literal opens the table, row and first cell. Each later literal closes the
            // previous cell and opens the next, so the add order gives the left-to-right layout:
            // label, drop-down, button bar.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<table cellpadding=\"0\" cellspacing=\"0\" border=\"0\" class=\"ProgressTable\">\r" +
                        "\n\t<tbody>\r\n\t\t<tr>\r\n\t\t\t<td nowrap=\"nowrap\" style=\"padding-right:4px\" >\r\n\t\t\t" +
                        "\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.@__BuildControllblLabel();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t</td>\r\n\t\t\t<td>\r\n\t\t\t\t"));
            global::ASP.DornenoDropDownList @__ctrl2 = this.@__BuildControlddlBulkAction();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\t\t\t\t\r\n\t\t\t</td>\r\n\t\t\t<td>\r\n\t\t\t\t"));
            Dorneno.TorraDex.DornenoButtonBar @__ctrl3 = this.@__BuildControldbbBulkExecute();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t</td>\r\n\t\t</tr>\r\n\t</tbody>\r\n</table>\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // Base initialization runs first, then the tree is built on this same instance, so
            // every control field is filled before the Init events reach the base class.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}

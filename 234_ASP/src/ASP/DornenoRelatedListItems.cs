/*
 * Builds the control tree of a user control that lists related items: an outer div holds a
 * Repeater, then a div with class norelitems containing a label. The repeater's item template
 * creates one DornenoRelatedListItem user control per bound record, and each ItemDataBound event
 * goes to the inherited OnRepeaterItemDataBound handler. The outer div, repeater, empty-state div
 * and label are stored in inherited members so base-class code can bind data and set their
 * visibility or text.
 */
namespace ASP {
    using System;
    using System.Diagnostics;
    using System.Web;
    using System.Web.Security;
    using System.Resources;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using Dorneno.TorraDex;
    
    
    /// <summary>
    /// User control for the .ascx file named in its constructor; FrameworkInitialize builds its
    /// whole tree.
    /// </summary>
    public class DornenoRelatedListItems : Dorneno.TorraDex.DornenoRelatedListItems {
        
        private static bool __initialized;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DornenoRelatedListItems() {
            // The virtual path ties this instance to its .ascx file.
            this.AppRelativeVirtualPath = "~/DornenoRelatedListItems.ascx";
            if ((global::ASP.DornenoRelatedListItems.__initialized == false)) {
                global::ASP.DornenoRelatedListItems.__initialized = true;
            }
        }
        
        /// <summary>
        /// The cast throws InvalidCastException if the configured profile object is not a
        /// DefaultProfile.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// The cast throws InvalidCastException if the running application object is not
        /// global_asax.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.TorraDex.DornenoRelatedListItem __BuildControl__control3() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::Dorneno.TorraDex.DornenoRelatedListItem @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoRelatedListItem)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoRelatedListItem))));
            }
            else {
                @__ctrl = new global::ASP.DornenoRelatedListItem();
            }
            ((global::System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            // Every row reuses the ID "rli"; each RepeaterItem is a naming container, so the
            // rendered IDs still differ per row.
            @__ctrl.ID = "rli";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control2(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            global::Dorneno.TorraDex.DornenoRelatedListItem @__ctrl1 = this.__BuildControl__control3();
            __parser.AddParsedSubObject(@__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Repeater __BuildControlrptRelatedListItem() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Repeater @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Repeater)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Repeater))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Repeater();
            }
            this.rptRelatedListItem = @__ctrl;
            // Wraps __BuildControl__control2 so the repeater can instantiate it for each data
            // item.
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control2));
            @__ctrl.ID = "rptRelatedListItem";
            @__ctrl.ItemDataBound -= new System.Web.UI.WebControls.RepeaterItemEventHandler(this.OnRepeaterItemDataBound);
            // Each row created during data binding is passed to OnRepeaterItemDataBound, where the
            // row's "rli" control can be located and given its data.
            @__ctrl.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(this.OnRepeaterItemDataBound);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label __BuildControllblNoRelItems() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblNoRelItems = @__ctrl;
            // Applies the page's style-sheet theme skin to the label before its other properties
            // are set.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblNoRelItems";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivNoRelItems() {
            // Builds the empty-state div with class norelitems, wrapping lblNoRelItems.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divNoRelItems = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "norelitems");
            @__ctrl.ID = "divNoRelItems";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.__BuildControllblNoRelItems();
            __parser.AddParsedSubObject(@__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivRelatedListItems() {
            // Builds the outer div; the repeater comes first and the empty-state div after it,
            // which fixes their render order.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divRelatedListItems = @__ctrl;
            @__ctrl.ID = "divRelatedListItems";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            global::System.Web.UI.WebControls.Repeater @__ctrl1 = this.__BuildControlrptRelatedListItem();
            __parser.AddParsedSubObject(@__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.__BuildControldivNoRelItems();
            __parser.AddParsedSubObject(@__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.DornenoRelatedListItems __ctrl) {
            // The outer div is the only direct child of this control.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.__BuildControldivRelatedListItems();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(@__ctrl1);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The base call runs first; the tree is then built once per instance.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}

/*
 * Builds the server control tree for an approval-route user control whose behaviour comes from the
 * inherited Dorneno.TorraDex.DornenoDMApprovalRoute class. FrameworkInitialize calls
 * __BuildControlTree, which creates each control through its own builder method, stores it in the
 * inherited field of the same name, and appends it with literal HTML between controls, so the
 * order of the Add calls is the order of the rendered markup. Two tab links point to in-page
 * sections through static ids. Two repeaters create one decosdmapprovalrouteitem_ascx per bound
 * item and send ItemDataBound to handlers in the base class. The board tab and its section start
 * hidden.
 */
namespace ASP {
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.Profile;
    using Dorneno.TorraDex;
    using Dorneno.TorraDex.EditFormControls;
    
    
    /// <summary>
    /// Adds only control construction and two typed accessors; the ItemDataBound handlers it wires
    /// up are inherited members.
    /// </summary>
    public class DornenoDMApprovalRoute : global::Dorneno.TorraDex.DornenoDMApprovalRoute {
        
        private static bool @__initialized;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public DornenoDMApprovalRoute() {
            // Gives the control its application-relative path, so "~" and relative URLs used
            // inside it resolve against this markup's location.
            this.AppRelativeVirtualPath = "~/DornenoDMApprovalRoute.ascx";
            if ((global::ASP.DornenoDMApprovalRoute.@__initialized == false)) {
                global::ASP.DornenoDMApprovalRoute.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Casts the request's profile to DefaultProfile; a profile object of any other type makes
        /// this getter throw InvalidCastException.
        /// </summary>
        protected DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Same cast pattern for the application object: it throws InvalidCastException unless the
        /// running HttpApplication is a global_asax.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Creates the hidden field and assigns it to the inherited hdnSelectedTab, so base-class
        /// code can read it. "0" is only the initial value; on postback the value the browser posts
        /// replaces it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhdnSelectedTab() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.HiddenField();
            }
            this.hdnSelectedTab = @__ctrl;
            @__ctrl.ID = "hdnSelectedTab";
            @__ctrl.Value = "0";
            return @__ctrl;
        }

        /// <summary>
        /// Builds the first tab link. Its HRef "#divApprovalroute" matches the literal div id
        /// written in __BuildControlTree, so the link targets that section.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlAnchor @__BuildControlaApprovalRoute() {
            System.Web.UI.HtmlControls.HtmlAnchor @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlAnchor)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlAnchor))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlAnchor();
            }
            this.aApprovalRoute = @__ctrl;
            @__ctrl.ID = "aApprovalRoute";
            @__ctrl.HRef = "#divApprovalroute";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "tabref");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The caption becomes the anchor's only child and is fixed text here, not a property
            // set from code.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("APPROVAL ROUTE"));
            return @__ctrl;
        }
        
        /// <summary>
        /// ClientIDMode.Static makes the rendered id exactly "liApprovalRoute", with no
        /// naming-container prefix, so client script and CSS can address it by that id.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlliApprovalRoute() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("li");
            this.liApprovalRoute = @__ctrl;
            @__ctrl.ID = "liApprovalRoute";
            @__ctrl.ClientIDMode = System.Web.UI.ClientIDMode.Static;
            // The anchor is built here and becomes the list item's only child.
            System.Web.UI.HtmlControls.HtmlAnchor @__ctrl1 = this.@__BuildControlaApprovalRoute();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlAnchor @__BuildControlaBoardApproval() {
            System.Web.UI.HtmlControls.HtmlAnchor @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlAnchor)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlAnchor))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlAnchor();
            }
            this.aBoardApproval = @__ctrl;
            @__ctrl.ID = "aBoardApproval";
            // "#divBoardApproval" only finds its target because divBoardApproval also renders with
            // a static id.
            @__ctrl.HRef = "#divBoardApproval";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "tabref");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("BOARD APPROVAL"));
            return @__ctrl;
        }
        
        /// <summary>
        /// With Visible false, neither this li nor its anchor renders unless inherited code sets
        /// Visible to true before rendering. The control still exists in the tree and in the
        /// liBoardApproval field.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlliBoardApproval() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("li");
            this.liBoardApproval = @__ctrl;
            @__ctrl.ID = "liBoardApproval";
            @__ctrl.ClientIDMode = System.Web.UI.ClientIDMode.Static;
            @__ctrl.Visible = false;
            System.Web.UI.HtmlControls.HtmlAnchor @__ctrl1 = this.@__BuildControlaBoardApproval();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }
        
        /// <summary>
        /// InitializeAsUserControl attaches the field-description user control to this page before
        /// it gets an ID and joins the tree.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private Dorneno.TorraDex.EditFormControls.EditFormFieldDescription @__BuildControleffDesc() {
            Dorneno.TorraDex.EditFormControls.EditFormFieldDescription @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((Dorneno.TorraDex.EditFormControls.EditFormFieldDescription)(((System.IServiceProvider)null).GetService(typeof(Dorneno.TorraDex.EditFormControls.EditFormFieldDescription))));
            }
            else {
                @__ctrl = new Dorneno.TorraDex.EditFormControls.EditFormFieldDescription();
            }
            this.effDesc = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "effDesc";
            return @__ctrl;
        }
        
        /// <summary>
        /// This div holds only whitespace. Any visible content must reach it at run time through
        /// the divEFFTextValue field.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivEFFTextValue() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divEFFTextValue = @__ctrl;
            @__ctrl.ID = "divEFFTextValue";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "col_7 last columnsfordecisioncontrol defaultfontforhandlerui");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        \r\n      "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Runs once per repeater item, so each row gets its own item control. The ID
        /// "dmaApprovalItem" repeats on every row but stays unique because each RepeaterItem is a
        /// naming container. No field holds the control, so handlers reach it through the item, for
        /// example with FindControl("dmaApprovalItem").
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::ASP.decosdmapprovalrouteitem_ascx @__BuildControl__control3() {
            global::ASP.decosdmapprovalrouteitem_ascx @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::ASP.decosdmapprovalrouteitem_ascx)(((System.IServiceProvider)null).GetService(typeof(global::ASP.decosdmapprovalrouteitem_ascx))));
            }
            else {
                @__ctrl = new global::ASP.decosdmapprovalrouteitem_ascx();
            }
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "dmaApprovalItem";
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills one RepeaterItem with whitespace, the item control, then whitespace. Code that
        /// looks the control up by index finds it at Controls[1], not [0].
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control2(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            global::ASP.decosdmapprovalrouteitem_ascx @__ctrl1 = this.@__BuildControl__control3();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
        }

        /// <summary>
        /// Creates the approval-item repeater and assigns it to the inherited rptApprovalItem
        /// field, which the base class uses to bind data.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Repeater @__BuildControlrptApprovalItem() {
            System.Web.UI.WebControls.Repeater @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Repeater)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Repeater))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Repeater();
            }
            this.rptApprovalItem = @__ctrl;
            // CompiledTemplateBuilder wraps the builder method, so the repeater calls
            // __BuildControl__control2 once for each item it creates during data binding.
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(@__BuildControl__control2));
            @__ctrl.ID = "rptApprovalItem";
            // Removing the handler before adding it keeps exactly one subscription, even if this
            // builder runs twice on the same repeater. Removing a handler that is not attached
            // does nothing.
            @__ctrl.ItemDataBound -= new System.Web.UI.WebControls.RepeaterItemEventHandler(base.rptApprovalItem_ItemDataBound);
            @__ctrl.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(base.rptApprovalItem_ItemDataBound);
            return @__ctrl;
        }
        
        /// <summary>
        /// Same per-item pattern as __BuildControl__control3, but for board rows, with the ID
        /// "dmaBoardRole".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::ASP.decosdmapprovalrouteitem_ascx @__BuildControl__control5() {
            global::ASP.decosdmapprovalrouteitem_ascx @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::ASP.decosdmapprovalrouteitem_ascx)(((System.IServiceProvider)null).GetService(typeof(global::ASP.decosdmapprovalrouteitem_ascx))));
            }
            else {
                @__ctrl = new global::ASP.decosdmapprovalrouteitem_ascx();
            }
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "dmaBoardRole";
            return @__ctrl;
        }
        
        /// <summary>
        /// Board item template: the item control again sits at Controls[1], between two whitespace
        /// literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control4(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            global::ASP.decosdmapprovalrouteitem_ascx @__ctrl1 = this.@__BuildControl__control5();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
        }
        
        /// <summary>
        /// TemplateControl = this ties the button to this user control even though it is built
        /// inside a template. It starts hidden, and no field holds it, so code that shows it has to
        /// locate it in the footer item. OnClientClick "return true;" lets the click post back
        /// normally.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button @__BuildControl__control7() {
            System.Web.UI.WebControls.Button @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Button();
            }
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnSaveAllDecisions";
            @__ctrl.Visible = false;
            @__ctrl.CssClass = "button green right";
            @__ctrl.OnClientClick = "return true;";
            return @__ctrl;
        }
        
        /// <summary>
        /// Footer template. The repeater builds it once after all items whenever it is data bound,
        /// including when the data source is empty. The button sits inside a literal "row" div at
        /// Controls[1].
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control6(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          <div class=\"row\"> \r\n            "));
            System.Web.UI.WebControls.Button @__ctrl1 = this.@__BuildControl__control7();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </div>\r\n        "));
        }
        
        /// <summary>
        /// Builds the board repeater, which gets both an item template and a footer template and
        /// wires its ItemDataBound to the base handler.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Repeater @__BuildControlrptBoardRole() {
            System.Web.UI.WebControls.Repeater @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Repeater)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Repeater))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Repeater();
            }
            this.rptBoardRole = @__ctrl;
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(@__BuildControl__control4));
            @__ctrl.FooterTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(@__BuildControl__control6));
            @__ctrl.ID = "rptBoardRole";
            // Same remove-then-add pattern as the approval repeater, so the base handler is
            // subscribed only once.
            @__ctrl.ItemDataBound -= new System.Web.UI.WebControls.RepeaterItemEventHandler(base.rptBoardRole_ItemDataBound);
            @__ctrl.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(base.rptBoardRole_ItemDataBound);
            return @__ctrl;
        }
        
        /// <summary>
        /// The board section renders with a static id so the "#divBoardApproval" tab link can
        /// target it. It starts hidden, and so does its tab, so both need to be made visible
        /// together for the tab to work.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivBoardApproval() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divBoardApproval = @__ctrl;
            @__ctrl.ID = "divBoardApproval";
            @__ctrl.ClientIDMode = System.Web.UI.ClientIDMode.Static;
            @__ctrl.Visible = false;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\r\n\t\t\t<div class=\"row singlesmallmargin\"></div>\r\n\t\t\t\r\n\t\t\t"));
            System.Web.UI.WebControls.Repeater @__ctrl1 = this.@__BuildControlrptBoardRole();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      \r\n\t\t\t\r\n\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends children in a fixed order, with the hidden field at Controls[0] and literals
        /// alternating with controls after it. The literal strings open and close elements around
        /// the builder calls, such as the ul around the two li items. Moving a builder call without
        /// its matching literal produces unbalanced HTML.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.DornenoDMApprovalRoute @__ctrl) {
            System.Web.UI.WebControls.HiddenField @__ctrl1 = this.@__BuildControlhdnSelectedTab();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<div class=\"row\">\r\n\t<div id=\"divApprovaltabs\" class=\"col_12 last TabsBlueB" +
                        "ackground\">\r\n\t\t<ul class=\"TabsBlueBackground\">\r\n\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.@__BuildControlliApprovalRoute();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl3 = this.@__BuildControlliBoardApproval();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t</ul>\r\n    \r\n    <div class=\"row topmargin\"> \r\n      <div c" +
                        "lass=\"col_4 columnsfordecisioncontrol defaultfontforhandlerui\">\r\n        "));
            Dorneno.TorraDex.EditFormControls.EditFormFieldDescription @__ctrl4 = this.@__BuildControleffDesc();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      </div>\r\n      <div class=\"col_1 editformtablecellbuttonfiel" +
                        "d\"></div>\r\n      "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl5 = this.@__BuildControldivEFFTextValue();
            @__parser.AddParsedSubObject(@__ctrl5);
            // This literal writes the div with id "divApprovalroute", which is the target of
            // aApprovalRoute's HRef. The repeater added next renders inside it.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    </div>\r\n    \r\n\t\t<div id=\"divApprovalroute\">\r\n\t\t\t\r\n\t\t\t"));
            System.Web.UI.WebControls.Repeater @__ctrl6 = this.@__BuildControlrptApprovalItem();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\r\n\t\t</div>\r\n\t\t"));
            // The board section is placed inside divApprovaltabs, after the approval section and
            // before the closing literal.
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl7 = this.@__BuildControldivBoardApproval();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</div>\r\n</div>\r\n\r\n"));
        }
        
        /// <summary>
        /// The base runs first, then the tree is built, so every control field is set before the
        /// Init stage. Code that reads those fields before this call sees null.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}

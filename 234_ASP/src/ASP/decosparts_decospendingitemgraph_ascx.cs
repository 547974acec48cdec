/*
 * Builds the control tree for a pending-item graph user control and hands it to its base class. A
 * hidden settings block holds a localized label and a 300-pixel dropdown, and a full-width panel
 * holds two hidden touch overlays plus a chart container. The base class's FrameworkInitialize
 * runs first, then the tree is built. The panel is drawn by a custom render method that finds the
 * overlays by child position and writes the chart element's id from ChartId, so the order in which
 * the children are added must be kept.
 */
namespace ASP {
    
    
    /// <summary>
    ///decosparts_decospendingitemgraph_ascx 的類別。
    ///</summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class decosparts_decospendingitemgraph_ascx : global::Dorneno.SydaFen.DornenoParts.DornenoPendingItemGraph {
        
        /// <summary>
        /// Set to true by the first instance constructed and left true for every later instance,
        /// since nothing here resets it.
        /// </summary>
        private static bool @__initialized;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decosparts_decospendingitemgraph_ascx() {
            // Ties this instance to its markup path; local resource lookups such as
            // GetLocalResourceObject below are resolved against it.
            this.AppRelativeVirtualPath = "~/DornenoParts/DornenoPendingItemGraph.ascx";
            if ((global::ASP.decosparts_decospendingitemgraph_ascx.@__initialized == false)) {
                global::ASP.decosparts_decospendingitemgraph_ascx.@__initialized = true;
            }
        }
        
        /// <summary>
        ///類型 Profile 的 defaultProfile。
        ///</summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                // A direct cast, so a profile object that is not a DefaultProfile throws
                // InvalidCastException instead of returning null.
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        ///類型 ApplicationInstance 的 global_asax。
        ///</summary>
        protected global_asax ApplicationInstance {
            get {
                // A direct cast, so an application instance of any other type throws
                // InvalidCastException when this property is read.
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        ///BuildControllblUserOrRole 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblUserOrRole() {
            // When ((System.IServiceProvider)null) is set, the control is resolved from it;
            // otherwise it is created with new. The same pattern appears in every builder below
            // that checks the activator.
            global::System.IServiceProvider service = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((service != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblUserOrRole = @__ctrl;
            // The skin is applied before ID and Text are set, so the values assigned on the next
            // lines win over any skin values.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblUserOrRole";
            // Reads the text from the local resource key lblUserOrRole.Text; Convert.ToString
            // turns a missing (null) resource into an empty string rather than throwing.
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("lblUserOrRole.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControlddlUserOrRole 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.DornenoDropDownList @__BuildControlddlUserOrRole() {
            global::System.IServiceProvider service = ((System.IServiceProvider)null);
            global::ASP.DornenoDropDownList @__ctrl;
            if ((service != null)) {
                @__ctrl = ((global::ASP.DornenoDropDownList)(((System.IServiceProvider)null).GetService(typeof(global::ASP.DornenoDropDownList))));
            }
            else {
                @__ctrl = new global::ASP.DornenoDropDownList();
            }
            this.ddlUserOrRole = @__ctrl;
            // Initialized as a nested user control against the page instead of receiving a
            // stylesheet skin like the plain web controls here.
            @__ctrl.InitializeAsUserControl(Page);
            @__ctrl.ID = "ddlUserOrRole";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(300, global::System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControlwpSettings_top 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlwpSettings_top() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.wpSettings_top = @__ctrl;
            @__ctrl.ID = "wpSettings_top";
            // The CSS class is kept in the markup, but the server-side Visible flag on the next
            // line is what stops the block from rendering.
            @__ctrl.Attributes["class"] = "WebPartEditorHidden";
            // With Visible false, neither this div nor its label and dropdown render until other
            // code sets it to true. The controls are still created and keep their state.
            @__ctrl.Visible = false;
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

            // Children are added in order: literal, label, literal, dropdown, literal. Any
            // index-based access to this div's Controls depends on that sequence.
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
  <div class=""EditorPart"" style=""padding-left: 10px; padding-bottom: 0px"">
    "));

            global::System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblUserOrRole();
            __parser.AddParsedSubObject(@__ctrl1);

                    __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
    "));

            global::ASP.DornenoDropDownList @__ctrl2 = this.@__BuildControlddlUserOrRole();
            __parser.AddParsedSubObject(@__ctrl2);

            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
  </div>
"));


            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControldivTabletTouchL 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivTabletTouchL() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divTabletTouchL = @__ctrl;
            @__ctrl.ID = "divTabletTouchL";
            // Hidden at first. Once shown, the style makes it a transparent 50px strip on the left
            // edge, 230px tall, stacked above the chart by z-index 100.
            @__ctrl.Visible = false;
            @__ctrl.Attributes["style"] = "position:absolute;width:50px;left:0px;height:230px;background-color:transparent;" +
                "z-index:100";
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControldivTabletTouchR 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivTabletTouchR() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divTabletTouchR = @__ctrl;
            @__ctrl.ID = "divTabletTouchR";
            @__ctrl.Visible = false;
            // Same layering as the left strip, but 20% of the container wide and inset 50px from
            // the right edge.
            @__ctrl.Attributes["style"] = "position:absolute;width:20%;right:50px;height:230px;background-color:transparent;" +
                "z-index:100";
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControlpnlGraph 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Panel @__BuildControlpnlGraph() {
            global::System.IServiceProvider service = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Panel @__ctrl;
            if ((service != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Panel))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Panel();
            }
            this.pnlGraph = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "pnlGraph";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100, global::System.Web.UI.WebControls.UnitType.Percentage);
            // The left overlay is built first so that it becomes child 0 of the panel. The render
            // method below reads it by that index.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.@__BuildControldivTabletTouchL();
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

            __parser.AddParsedSubObject(@__ctrl1);

                    global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.@__BuildControldivTabletTouchR();
                    // The right overlay becomes child 1. Adding another child before these two
                    // would shift the indices used by __RenderpnlGraph.
                    __parser.AddParsedSubObject(@__ctrl2);
            // With a render delegate set, the panel's contents are written by __RenderpnlGraph
            // instead of by plain child rendering, so any markup must be emitted there.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderpnlGraph));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the panel's inner HTML in order: overlay 0, overlay 1, then the chart div. It
        /// depends on the two overlays being the panel's first two children, as set up in
        /// __BuildControlpnlGraph.
        /// </summary>
        private void @__RenderpnlGraph(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            @__w.Write("\r\n  ");
            // Each overlay is rendered through RenderControl, so its Visible flag still decides
            // whether any markup appears.
            parameterContainer.Controls[0].RenderControl(@__w);
            @__w.Write("\r\n  ");
            parameterContainer.Controls[1].RenderControl(@__w);
            @__w.Write("\r\n  <div id=\"");
            // ChartId is written into the id attribute as a raw string with no encoding, and the
            // chart element is located by this id.
            @__w.Write(this.ChartId);
            // The chart div is 240px tall, 10px taller than the 230px overlays. The spinner image
            // is only placeholder content inside the div until the div is filled.
            @__w.Write("\" name=\"PendingItemGraph\" style=\"height: 240px; width: 100%;\">\r\n    <img s" +
                    "rc=\"images/wait64@2x.gif\" width=\"32\" height=\"32\" alt=\"wait\" style=\"margin:24" +
                    "px\"/>\r\n  </div> \r\n");
        }
        
        /// <summary>
        ///建置 Control 樹狀目錄的方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.decosparts_decospendingitemgraph_ascx @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.@__BuildControlwpSettings_top();
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

            // The settings block is added first, so it renders above the graph panel.
            __parser.AddParsedSubObject(@__ctrl1);

                    __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
"));

            global::System.Web.UI.WebControls.Panel @__ctrl2 = this.@__BuildControlpnlGraph();
            // The graph panel follows a newline literal and is itself followed by a trailing
            // literal, giving four top-level children in total.
            __parser.AddParsedSubObject(@__ctrl2);

                    __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"

"));

        }
        
        /// <summary>
        ///FrameworkInitialize 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The base initialization runs before the tree is built, so the controls are added
            // after whatever the base class sets up.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}

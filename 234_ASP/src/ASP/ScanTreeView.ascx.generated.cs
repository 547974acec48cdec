namespace ASP {
    
    
    /// <summary>
    /// ScanTreeView 
    /// </summary>
    public class ScanTreeView : global::Dorneno.TorraDex.ScanTreeView {
        
        private static bool @__initialized;
        
        /// <summary>
        /// Initializes the AppRelativeVirtualPath.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ScanTreeView() {
            // The path is set on every instance, because it is an instance property used to
            // resolve relative URLs in this control's markup.
            this.AppRelativeVirtualPath = "~/ScanTreeView.ascx";
            // The static flag is set by the first constructed instance and stays true for the life
            // of the app domain. None of the code in this class reads it afterwards.
            if ((global::ASP.ScanTreeView.@__initialized == false)) {
                global::ASP.ScanTreeView.@__initialized = true;
            }
        }
        
        
        /// <summary>
        /// Profile control.
        /// </summary>
        /// <remarks>
        /// Auto-generated property.
        /// </remarks>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                // The cast assumes the profile object is a DefaultProfile. A different profile
                // type configured for the site would make this getter throw InvalidCastException.
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// ApplicationInstance control.
        /// </summary>
        /// <remarks>
        /// Auto-generated property.
        /// </remarks>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// __BuildControlinpScansourceTimestamp builds the instance of System.Web.UI.HtmlControls.HtmlInputHidden type used in ScanTreeView.ascx.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// Do not modify, or your changes will be lost. 
        /// If you need to customize the instantiation code of this control you can place the instantiation code in <see cref="FrameworkInitialize"/>.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlinpScansourceTimestamp() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            // When an object activator is registered with the runtime, the control is taken from
            // it; otherwise it is created directly. The cast assumes the activator returns an
            // HtmlInputHidden, so a service of another type throws here.
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlInputHidden)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlInputHidden))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            }
            // The field is assigned before the ID is set, so the code-behind sees the same
            // instance that is added to the tree.
            this.inpScansourceTimestamp = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            // The ID becomes part of the client id, ScanTreeView's ClientID plus
            // "_inpScansourceTimestamp", which client script can rebuild with GetScanTreeClientID.
            @__ctrl.ID = "inpScansourceTimestamp";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlinpRelDocFilter builds the instance of System.Web.UI.HtmlControls.HtmlInputHidden type used in ScanTreeView.ascx.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// Do not modify, or your changes will be lost. 
        /// If you need to customize the instantiation code of this control you can place the instantiation code in <see cref="FrameworkInitialize"/>.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlinpRelDocFilter() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlInputHidden)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlInputHidden))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            }
            // Same pattern as the timestamp field: the field and the tree share one instance, and
            // the ID "inpRelDocFilter" is what GetScanTreeClientID appends to.
            this.inpRelDocFilter = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.ID = "inpRelDocFilter";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControldbbScanList builds the instance of TorraDex.DornenoButtonBar type used in ScanTreeView.ascx.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// Do not modify, or your changes will be lost. 
        /// If you need to customize the instantiation code of this control you can place the instantiation code in <see cref="FrameworkInitialize"/>.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.TorraDex.DornenoButtonBar __BuildControldbbScanList() {
            global::Dorneno.TorraDex.DornenoButtonBar @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoButtonBar)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoButtonBar))));
            }
            else {
                @__ctrl = new global::ASP.DornenoButtonBar();
            }
            // The field is set before InitializeAsUserControl, so the button bar is already
            // reachable from the code-behind while its own tree is built against this page.
            this.dbbScanList = @__ctrl;
            ((global::System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            ((global::System.Web.UI.Control)(@__ctrl)).ID = "dbbScanList";
            // DornenoStyle is set after the ID and before the bar joins this control's tree.
            @__ctrl.DornenoStyle = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlspanNoScans builds the instance of System.Web.UI.HtmlControls.HtmlGenericControl type used in ScanTreeView.ascx.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// Do not modify, or your changes will be lost. 
        /// If you need to customize the instantiation code of this control you can place the instantiation code in <see cref="FrameworkInitialize"/>.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlspanNoScans() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            // The span is always created with new and never through the object activator, unlike
            // the input and user controls in this file.
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            this.spanNoScans = @__ctrl;
            @__ctrl.ID = "spanNoScans";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControldstUnlinked builds the instance of TorraDex.DornenoScanTree type used in ScanTreeView.ascx.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// Do not modify, or your changes will be lost. 
        /// If you need to customize the instantiation code of this control you can place the instantiation code in <see cref="FrameworkInitialize"/>.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.TorraDex.DornenoScanTree __BuildControldstUnlinked() {
            global::Dorneno.TorraDex.DornenoScanTree @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoScanTree)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoScanTree))));
            }
            else {
                @__ctrl = new global::Dorneno.TorraDex.DornenoScanTree();
            }
            this.dstUnlinked = @__ctrl;
            ((global::System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            ((global::System.Web.UI.Control)(@__ctrl)).ID = "dstUnlinked";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControldstUnlinkedScanTreeContainerCell builds the instance of System.Web.UI.HtmlControls.HtmlTableCell type used in ScanTreeView.ascx.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// Do not modify, or your changes will be lost. 
        /// If you need to customize the instantiation code of this control you can place the instantiation code in <see cref="FrameworkInitialize"/>.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControldstUnlinkedScanTreeContainerCell() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            // The cell carries "GrayBackground" on top of the shared classes, which is the only
            // styling difference from the linked-tree cell.
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.dstUnlinkedScanTreeContainerCell = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "scanlistgrid GrayBackground halfwidth");
            @__ctrl.ID = "dstUnlinkedScanTreeContainerCell";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The literal whitespace controls are children of the cell, so the cell's own child
            // order is whitespace, span, whitespace, tree, whitespace.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" \r\n      "));
            // spanNoScans and dstUnlinked share one cell. Code that hides one of them does not
            // move the other out of the cell.
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1 = this.__BuildControlspanNoScans();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n      "));
            global::Dorneno.TorraDex.DornenoScanTree __ctrl2 = this.__BuildControldstUnlinked();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControldstLinked builds the instance of TorraDex.DornenoScanTree type used in ScanTreeView.ascx.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// Do not modify, or your changes will be lost. 
        /// If you need to customize the instantiation code of this control you can place the instantiation code in <see cref="FrameworkInitialize"/>.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.TorraDex.DornenoScanTree __BuildControldstLinked() {
            global::Dorneno.TorraDex.DornenoScanTree @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoScanTree)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoScanTree))));
            }
            else {
                @__ctrl = new global::Dorneno.TorraDex.DornenoScanTree();
            }
            this.dstLinked = @__ctrl;
            ((global::System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            ((global::System.Web.UI.Control)(@__ctrl)).ID = "dstLinked";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControldstLinkedScanTreeContainerCell builds the instance of System.Web.UI.HtmlControls.HtmlTableCell type used in ScanTreeView.ascx.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// Do not modify, or your changes will be lost. 
        /// If you need to customize the instantiation code of this control you can place the instantiation code in <see cref="FrameworkInitialize"/>.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControldstLinkedScanTreeContainerCell() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            // The linked cell has no empty-list span, only the tree.
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.dstLinkedScanTreeContainerCell = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "scanlistgrid halfwidth");
            @__ctrl.ID = "dstLinkedScanTreeContainerCell";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" \r\n      "));
            global::Dorneno.TorraDex.DornenoScanTree __ctrl1 = this.__BuildControldstLinked();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControldivShowBusyText builds the instance of System.Web.UI.HtmlControls.HtmlGenericControl type used in ScanTreeView.ascx.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// Do not modify, or your changes will be lost. 
        /// If you need to customize the instantiation code of this control you can place the instantiation code in <see cref="FrameworkInitialize"/>.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivShowBusyText() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divShowBusyText = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "pendingitempopupfooter");
            @__ctrl.ID = "divShowBusyText";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlTree builds instances of all child controls.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// Do not modify, or your changes will be lost. 
        /// If you need to customize the instantiation code of this control you can place the instantiation code in <see cref="FrameworkInitialize"/>.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.ScanTreeView __ctrl) {
            // Children are added in the order hidden timestamp, hidden filter, button bar,
            // unlinked cell, linked cell, busy div. __Render__control1 reads them by position 0 to
            // 5, so inserting or reordering a child here shifts every index there.
            global::System.Web.UI.HtmlControls.HtmlInputHidden __ctrl1 = this.__BuildControlinpScansourceTimestamp();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlInputHidden __ctrl2 = this.__BuildControlinpRelDocFilter();
            @__parser.AddParsedSubObject(__ctrl2);
            global::Dorneno.TorraDex.DornenoButtonBar __ctrl3 = this.__BuildControldbbScanList();
            @__parser.AddParsedSubObject(__ctrl3);
            global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl4 = this.__BuildControldstUnlinkedScanTreeContainerCell();
            @__parser.AddParsedSubObject(__ctrl4);
            global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl5 = this.__BuildControldstLinkedScanTreeContainerCell();
            @__parser.AddParsedSubObject(__ctrl5);
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl6 = this.__BuildControldivShowBusyText();
            @__parser.AddParsedSubObject(__ctrl6);
            // Installing a render delegate makes this control render through __Render__control1
            // instead of rendering its child collection in order. The static table markup around
            // the children exists only in that method.
            __ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.__Render__control1));
        }
        
        /// <summary>
        /// __Render__control1 is the rendering method for the ScanTreeView.ascx.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __Render__control1(global::System.Web.UI.HtmlTextWriter __w, global::System.Web.UI.Control parameterContainer) {
            // Controls[0] is the timestamp hidden input; the index must match the first
            // AddParsedSubObject call in __BuildControlTree.
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n");
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write(" \r\n\r\n\r\n<table cellpadding=\"0\" cellspacing=\"0\" border=\"0\" id=\"tblScanListButtonBar\" width" +
                    "=\"100%\">\r\n  <tr><td>");
            // Controls[2] is the button bar, rendered inside the single-cell table
            // tblScanListButtonBar.
            parameterContainer.Controls[2].RenderControl(__w);
            __w.Write("</td></tr> \r\n  \r\n  \r\n</table>\r\n<div id=\"divScanList\">\r\n<table class=\"scanlistgrid\">\r\n " +
                    " <tr>\r\n    ");
            // Controls[3] and Controls[4] are the two td cells, written into one tr. The unlinked
            // tree is therefore always the left cell and the linked tree the right.
            parameterContainer.Controls[3].RenderControl(__w);
            __w.Write("\r\n    ");
            parameterContainer.Controls[4].RenderControl(__w);
            __w.Write("\r\n  </tr>\r\n</table>\r\n</div>\r\n");
            // Controls[5] is divShowBusyText, written after the scan list div closes.
            parameterContainer.Controls[5].RenderControl(__w);
            __w.Write(" \r\n\r\n<script type=\"text/javascript\" language=\"javascript\">\r\n\t  function GetScanTre" +
                    "eClientID(sId) {\r\n\t    return \'");
            // GetScanTreeClientID joins this control's ClientID and the given id with "_". For
            // ClientID "ctl00_Scans" and sId "dstLinked" it returns "ctl00_Scans_dstLinked". The
            // result is only correct while the children keep their IDs and the naming-container
            // separator is "_".
            __w.Write(this.ClientID);
            __w.Write("_\' + sId;\r\n\t  }\r\n</script>");
        }
        
        /// <summary>
        /// FrameworkInitialize initializes the ScanTreeView.ascx control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// Do not modify, or your changes will be lost. 
        /// If you need to customize the instantiation code of this control you can place the instantiation code in <c>ConstructControlTree()</c>.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The base initialization runs first, and only then is the child tree built, so the
            // children are added to an already initialized control.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}

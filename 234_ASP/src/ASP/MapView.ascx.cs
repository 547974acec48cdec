/*
 * Builds a map-view user control: a hidden hdnHandlerUI field, the dbbScan button bar, and a scan
 * div that holds the mapframe iframe and a hidden nodata message. FrameworkInitialize calls
 * __BuildControlTree, which adds those three children, each stored in its base-class field first,
 * in the order the render delegate indexes them. __Render__control1 wraps them in a table and the
 * scanmain div and writes an inline script. That script derives client ids from this control's
 * ClientID and runs as soon as the browser parses it.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    /// MapView class.
    /// </summary>
    public class MapView : global::Dorneno.TorraDex.MapView {
        
        /// <summary>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Construct the control. 
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MapView() {
            // The app-relative path is the base for resolving relative URLs inside this control.
            this.AppRelativeVirtualPath = "~/MapView.ascx";
            // The static flag is shared by all instances, so only the first one built runs this
            // block, which only sets the flag.
            if ((global::ASP.MapView.__initialized == false)) {
                global::ASP.MapView.__initialized = true;
            }
        }
        
        /// <summary>
        /// Profile property.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                // A direct cast; a profile of another type throws InvalidCastException.
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// ApplicationInstance property.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField __BuildControlhdnHandlerUI() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = this.hdnHandlerUI;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                // A new hidden field is created on every build and stored in hdnHandlerUI.
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            this.hdnHandlerUI = @__ctrl;
            @__ctrl.ID = "hdnHandlerUI";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.TorraDex.DornenoButtonBar __BuildControldbbScan() {
            global::Dorneno.TorraDex.DornenoButtonBar @__ctrl;
            @__ctrl = this.dbbScan;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoButtonBar)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoButtonBar))));
            }
            else {
                // The concrete button-bar user control is created, and InitializeAsUserControl
                // below makes it build its own child controls.
                @__ctrl = new global::ASP.DornenoButtonBar();
            }
            this.dbbScan = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "dbbScan";
            // Both flags are set after initialization and before the button bar is added to the
            // tree.
            @__ctrl.DornenoStyle = true;
            @__ctrl.UsePopupMenu = true;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlIframe __BuildControlmapframe() {
            global::System.Web.UI.HtmlControls.HtmlIframe @__ctrl;
            @__ctrl = this.mapframe;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlIframe)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlIframe))));
            }
            else {
                // The iframe is created with no src set here.
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlIframe();
            }
            this.mapframe = @__ctrl;
            @__ctrl.ID = "mapframe";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("frameborder", "0");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width:100%;");
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlnodata() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.nodata = @__ctrl;
            @__ctrl.ID = "nodata";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "MessageText");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width:100%;height:100px;display:none");
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlscan() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.scan = @__ctrl;
            @__ctrl.ID = "scan";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width:100%;background-color:white;overflow:hidden;");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            global::System.Web.UI.HtmlControls.HtmlIframe __ctrl1 = this.__BuildControlmapframe();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl2 = this.__BuildControlnodata();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(MapView @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Order matters: 0 hdnHandlerUI, 1 dbbScan, 2 scan, the indexes __Render__control1
            // uses.
            global::System.Web.UI.WebControls.HiddenField __ctrl1 = this.__BuildControlhdnHandlerUI();
            @__parser.AddParsedSubObject(__ctrl1);
            global::Dorneno.TorraDex.DornenoButtonBar __ctrl2 = this.__BuildControldbbScan();
            @__parser.AddParsedSubObject(__ctrl2);
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl3 = this.__BuildControlscan();
            @__parser.AddParsedSubObject(__ctrl3);
            // Rendering goes through the delegate, which writes the table and script around the
            // children.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }
        
        private void __Render__control1(global::System.Web.UI.HtmlTextWriter __w, global::System.Web.UI.Control parameterContainer) {
            // The hidden field is written before the button-bar table.
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n<table cellpadding=\"0\" cellspacing=\"0\" border=\"0\" id=\"divScanButtonBar\"" +
                    " width=\"100%\" style=\"border-left:solid 1px #727d8c\">\r\n  <tr>\r\n    <td>\r\n      ");
            // dbbScan sits alone in the single cell of the divScanButtonBar table.
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("\r\n    </td>\r\n  </tr>\r\n</table>\r\n<div id=\"scanmain\" class=\"scanmain\">\r\n  ");
            // The scan div, with its iframe and message, is rendered inside scanmain, ahead of the
            // script.
            parameterContainer.Controls[2].RenderControl(__w);
            __w.Write("\r\n  <script type=\"text/javascript\" language=\'Javascript\'>\r\n    function GetScanCtlClientID(sId) {" +
                    "\r\n      return \'");
            // With ClientID "ctl1" and sId "mapframe", GetScanCtlClientID returns "ctl1_mapframe",
            // which matches child client ids built with an underscore separator.
            __w.Write(this.ClientID);
            // This call runs while the page is being parsed, so showScanViewerButton and
            // top.MapLegendButtonShown must already be defined by then.
            __w.Write("_\' + sId;\r\n    }\r\n    showScanViewerButton(\'MAPLEGEND\', top.MapLegendButton" +
                    "Shown());\r\n  </script>\r\n</div>\r\n");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The base class initializes before the child tree is built.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}

#pragma warning restore 1591

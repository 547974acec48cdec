/*
 * Builds the child controls of a link user control whose behaviour comes from DornenoLinkControl.
 * FrameworkInitialize calls __BuildControlTree, which turns off view state for the whole control,
 * adds a div stored in the base class field divPanel, and then adds a literal script block. The
 * div holds only whitespace. The script defines a create_letter function that opens a URL in a
 * popup window.
 */
namespace ASP {
    
    
    /// <summary>
    ///decosparts_decoslinkcontrol_ascx 的類別。
    ///</summary>
    /// <remarks>
    ///此類別是由 ASP.NET 網頁編譯引擎根據
    ///~/DornenoParts/DornenoLinkControl.ascx
    ///自動產生的
    ///</remarks>
    public class decosparts_decoslinkcontrol_ascx : global::DornenoLinkControl {
        
        /// <summary>
        /// 旗標，表示 decosparts_decoslinkcontrol_ascx 是否已初始化。
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// decosparts_decoslinkcontrol_ascx 建構函式。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public decosparts_decoslinkcontrol_ascx() {
            // Local resource lookups for this control resolve relative to this path.
            this.AppRelativeVirtualPath = "~/DornenoParts/DornenoLinkControl.ascx";
            if ((global::ASP.decosparts_decoslinkcontrol_ascx.__initialized == false)) {
                global::ASP.decosparts_decoslinkcontrol_ascx.__initialized = true;
            }
        }
        
        /// <summary>
        /// Profile 屬性。
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// ApplicationInstance 屬性。
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// __BuildControldivPanel 方法。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivPanel() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            // The div is assigned to the base class field before its ID and attributes are set;
            // its align and class attributes render as written on the div tag.
            this.divPanel = @__ctrl;
            @__ctrl.ID = "divPanel";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("align", "left");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "DornenoLinkControlD53");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" \r\n"));
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlTree 方法。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::ASP.decosparts_decoslinkcontrol_ascx __ctrl) {
            // Turning view state off here covers the control and all of its children. Any change
            // made to divPanel or its contents during a request is therefore not kept across
            // postbacks unless it is applied again on each request.
            __ctrl.EnableViewState = false;
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.__BuildControldivPanel();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            // create_letter makes the popup two thirds of the screen width and half its height,
            // then places it a quarter of that width from the left and half that height from the
            // top. For a 1920 by 1080 screen this gives a 1280 by 540 window at left 320, top 270.
            // Because the window name is always CreateLetter, later calls load into the same
            // popup, and opener is set only when the browser left it empty.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<!-- DDWE/5222 - Morgan -->\r\n<script type=\"text/javascript\" language=\"javascript\">\r\nfunction create_letter(sUrl) \r\n{\r\n  var w=(window.screen.width/3)*2;\r\n  var h=window.screen.height/2;\r\n  var wpos=\"width=\" + Math.floor(w) + \",height=\" + Math.floor(h) + \",left=\" + Math.floor(w/4) + \",top=\" + Math.floor(h/2);\r\n  var wnd=window.open(sUrl,\"CreateLetter\",\"toolbar=no,resizable=no,scrolling=auto,\" + wpos);\r\n  if (wnd && !wnd.opener) wnd.opener = self;  \r\n}\r\n</script>\r\n<!-- DDWE/5222 - Morgan -->\r\n"));
        }
        
        /// <summary>
        /// FrameworkInitialize 方法。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // Base initialization runs first and the tree is built next, so divPanel exists before
            // the Init phase.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}

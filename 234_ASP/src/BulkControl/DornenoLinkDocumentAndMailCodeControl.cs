/*
 * Builds a user control made of a scrollable div holding a label and a DornenoTreeControl,
 * followed by a button. A custom render delegate places the button inside a footer table and then
 * writes a script that exposes the controls' client IDs to JavaScript, followed by a script
 * include. FrameworkInitialize calls __BuildControlTree, which adds divMain as Controls[0] and
 * btnLinkItem as Controls[1]. __Render__control1 depends on those positions. Every control is also
 * kept in an inherited field, so both the base class and the render code can reach it.
 */
namespace BulkControl {
    
    
    /// <summary>
    ///DornenoLinkDocumentAndMailCodeControl class.
    ///</summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public class DornenoLinkDocumentAndMailCodeControl : Dorneno.TorraDex.BulkControls.DornenoLinkDocumentAndMailCodeControl {
        
        /// <summary>
        /// A static flag shared by all instances, set to true the first time the constructor runs.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        ///DornenoLinkDocumentAndMailCodeControl()
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public DornenoLinkDocumentAndMailCodeControl() {
            // Ties the instance to its .ascx path so that "~" and relative URLs resolve from
            // there.
            this.AppRelativeVirtualPath = "~/DornenoLinkDocumentAndMailCodeControl.ascx";
            if ((global::BulkControl.DornenoLinkDocumentAndMailCodeControl.@__initialized == false)) {
                global::BulkControl.DornenoLinkDocumentAndMailCodeControl.@__initialized = true;
            }
        }
        
        /// <summary>
        ///Profile property.
        ///</summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                // Throws InvalidCastException when the configured profile is not a DefaultProfile.
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        ///ASP.global_asax ApplicationInstance property.
        ///</summary>
        protected ASP.global_asax ApplicationInstance {
            get {
                // Throws InvalidCastException when the running application is not ASP.global_asax.
                return ((ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        ///BuildControllblCopyAndMove()
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblCopyAndMove() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = (System.Web.UI.WebControls.Label)((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            this.lblCopyAndMove = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblCopyAndMove";
            @__ctrl.CssClass = "editformbulkLabel";
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControlCopyTreeControl()
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::ASP.DornenoTreeControl __BuildControlCopyTreeControl() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::ASP.DornenoTreeControl @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::ASP.DornenoTreeControl)(((System.IServiceProvider)null).GetService(typeof(global::ASP.DornenoTreeControl))));
            }
            else {
                @__ctrl = new global::ASP.DornenoTreeControl();
            }
            this.CopyTreeControl = @__ctrl;
            // A user control created in code is attached to the page with InitializeAsUserControl
            // instead of ApplyStyleSheetSkin, which lets it run its own initialization against
            // this page.
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "CopyTreeControl";
            // The text "%1" is passed through as written. It is left to DornenoTreeControl to fill
            // in, together with NoPostbackOnSelect below.
            @__ctrl.ClientScript = "setBookKey(%1)";
            @__ctrl.NodeIcons = true;
            // Because selecting a node triggers no post-back, the only effect of a selection is
            // the client call set in ClientScript.
            @__ctrl.NoPostbackOnSelect = true;
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControldivMain()
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivMain() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divMain = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "editformbulk");
            @__ctrl.ID = "divMain";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "overflow: auto;");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
  "));
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.__BuildControllblCopyAndMove();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
	"));
            global::ASP.DornenoTreeControl @__ctrl2 = this.__BuildControlCopyTreeControl();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
"));
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControlbtnLinkItem()
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button __BuildControlbtnLinkItem() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Button @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = (System.Web.UI.WebControls.Button)((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Button));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Button();
            }
            this.btnLinkItem = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnLinkItem";
            @__ctrl.CssClass = "subtitlegreen";
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControlTree()
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(DornenoLinkDocumentAndMailCodeControl @__ctrl) {
            // The div is built and added first and the button second, which fixes the indices 0
            // and 1 that the render delegate uses.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.__BuildControldivMain();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.WebControls.Button @__ctrl2 = this.__BuildControlbtnLinkItem();
            @__parser.AddParsedSubObject(@__ctrl2);
            // The delegate replaces the default rendering of the children, so each child appears
            // only where __Render__control1 calls RenderControl on it.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }
        
        /// <summary>
        ///__Render__control1()
        ///</summary>
        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // Controls[0] is divMain, which holds the label and the tree.
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n\r\n<div>\r\n<br />\r\n<table width=\"100%\" class=\"editformtable\">\r\n<tr>\r\n<td align=\"left\" style=\"width: 100%;\">" +
                    "\r\n        \r\n        <div class=\"pendingitempopupfooter\">\r\n          ");
            // Controls[1] is btnLinkItem, which renders inside the pendingitempopupfooter div.
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("\r\n        </div>\r\n        \r\n</td>\r\n</tr>\r\n</table>\t\r\n</div>\r\n\r\n<script type=\"text/javas" +
                    "cript\">\r\n\t\r\n\tvar sCopyTreeControl = \'");
            // The ClientID includes the prefixes of the naming containers, so the script has to
            // use this value and not the plain ID; sCopyTreeControl holds the ID string, while
            // sBtnLinkItem and main hold the DOM elements.
            __w.Write(this.CopyTreeControl.ClientID);
            __w.Write("\';\r\n\tvar sBtnLinkItem = document.getElementById(\'");
            __w.Write(this.btnLinkItem.ClientID);
            __w.Write("\');\t\r\n\tvar main = document.getElementById(\'");
            __w.Write(this.divMain.ClientID);
            // The external script is included after the variables are defined, so it can use them
            // when it loads.
            __w.Write("\');\t\r\n</script>\r\n<script type=\"text/javascript\" src=\"Dorneno.TorraDex.Javascript.ascx." +
                    "decoslinkdocumentandmailcodecontrol.js.axd?v=24.11.632.37598\"></script>\r\n");
        }
        
        /// <summary>
        ///FrameworkInitialize()
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}

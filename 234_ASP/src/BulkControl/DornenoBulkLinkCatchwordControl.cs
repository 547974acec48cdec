/*
 * Builds the user control for ~/DornenoBulkLinkCatchwordControl.ascx on top of the TorraDex base
 * class of the same name. Its tree is a divMain container holding a hidden lblError label and a
 * hidden pnlData panel. The panel wraps a SelectCatchword control and two buttons wired to
 * btnClearSelection_Click and btnOk_Click. A render delegate writes script includes, the divMain
 * tree and an inline script that hands BulkAction and divMain's client id to a final script
 * include. Unlike the two pages, this control registers no file dependencies.
 */
namespace BulkControl {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Hosting;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;

    using Dorneno.TorraDex;
    using Dorneno.TorraDex.BulkControls;
    using static Dorneno.TorraDex.Common;
    using Dorneno.TorraDex.EditFormControls;
    
    
    public class DornenoBulkLinkCatchwordControl : global::Dorneno.TorraDex.BulkControls.DornenoBulkLinkCatchwordControl {
        /// <summary>
        /// Set by the first constructor; nothing in this class reads it except the constructor's
        /// own check.
        /// </summary>
        private static bool @__initialized;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DornenoBulkLinkCatchwordControl() {
            // Set on every instance before FrameworkInitialize runs.
            this.AppRelativeVirtualPath = "~/DornenoBulkLinkCatchwordControl.ascx";
            if ((global::BulkControl.DornenoBulkLinkCatchwordControl.@__initialized == false)) {
                global::BulkControl.DornenoBulkLinkCatchwordControl.@__initialized = true;
            }
        }

        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblError() {
            System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Label @__ctrl;
            if ((@__serviceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            this.lblError = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblError";
            @__ctrl.Visible = false;
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.SelectCatchword @__BuildControlscCatchword() {
            System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
            global::ASP.SelectCatchword @__ctrl;
            if ((@__serviceProvider != null)) {
                @__ctrl = ((global::ASP.SelectCatchword)(((System.IServiceProvider)null).GetService(typeof(global::ASP.SelectCatchword))));
            }
            else {
                @__ctrl = new global::ASP.SelectCatchword();
            }
            this.scCatchword = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "scCatchword";
            @__ctrl.EnableViewState = true;
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnClearSelection() {
            System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Button @__ctrl;
            if ((@__serviceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Button();
            }
            this.btnClearSelection = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnClearSelection";
            @__ctrl.CssClass = "button gray";
            @__ctrl.Click -= new System.EventHandler(this.btnClearSelection_Click);
            @__ctrl.Click += new System.EventHandler(this.btnClearSelection_Click);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnOk() {
            System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Button @__ctrl;
            if ((@__serviceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Button();
            }
            this.btnOk = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnOk";
            @__ctrl.CssClass = "button green";
            @__ctrl.Click -= new System.EventHandler(this.btnOk_Click);
            @__ctrl.Click += new System.EventHandler(this.btnOk_Click);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Panel @__BuildControlpnlData() {
            System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Panel @__ctrl;
            if ((@__serviceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Panel))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Panel();
            }
            this.pnlData = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "pnlData";
            @__ctrl.Visible = false;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The panel content is a fixed-layout table with one row for the selector and one for
            // the bottom-right button bar. The selector is added first, then the clear button,
            // then the OK button.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <div>\r\n      <table border=\'0\' cellpadding=\'0\' cellspacing=\'0\' width=\'100%\' sty" +
                        "le=\"table-layout: fixed\">\r\n        <tr>\r\n          <td>\r\n            "));
            global::ASP.SelectCatchword @__ctrl8 = this.@__BuildControlscCatchword();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </td>\r\n        </tr>\r\n        \r\n        <tr>\r\n          <td>\r\n            <div class=\"bottom" +
                        "right\">\r\n              "));
            System.Web.UI.WebControls.Button @__ctrl9 = this.@__BuildControlbtnClearSelection();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n              "));
            System.Web.UI.WebControls.Button @__ctrl10 = this.@__BuildControlbtnOk();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </div>\r\n          </td>\r\n        </tr>\r\n        \r\n      </table>\r\n " +
                        "   </div>\r\n  "));
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivMain() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divMain = @__ctrl;
            @__ctrl.Attributes["class"] = "editformbulk";
            @__ctrl.ID = "divMain";
            @__ctrl.Attributes["style"] = "height: 100%; text-align: left;";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            System.Web.UI.WebControls.Label @__ctrl2 = this.@__BuildControllblError();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            System.Web.UI.WebControls.Panel @__ctrl3 = this.@__BuildControlpnlData();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::BulkControl.DornenoBulkLinkCatchwordControl @__ctrl) {
            @__ctrl.EnableViewState = true;
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.@__BuildControldivMain();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl2);
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }

        /// <summary>
        /// Writes three shared script includes, then the divMain tree, then an inline script that
        /// sets sBulkAction and sMain, then the control-specific script. The inline variables come
        /// before that last include, so they are already defined when it runs.
        /// </summary>
        private void @__Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\r\n\r\n<script type=\"text/javascript\" src=\"Dorneno.TorraDex.Javascript.Dorneno.DornenoW" +
                    "APL.Background.js.axd?v=24.11.632.37598\"></script>\r\n<script type=\"text/javascript" +
                    "\" src=\"Dorneno.TorraDex.Javascript.Dorneno.TorraDex.Common.js.axd?v=24.11.632.37598\"><" +
                    "/script>\r\n<script type=\"text/javascript\" src=\"Dorneno.TorraDex.Javascript.Dorneno.Dec" +
                    "osWAPL.Event.js.axd?v=24.11.632.37598\"></script>\r\n\r\n\r\n");
            // Controls[0] is divMain, the only child added in __BuildControlTree; adding a child
            // in front of it would change what this line renders.
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n<script type=\"text/javascript\" language=\"javascript\">\r\n\t\r\n\tvar sBulkAction =" +
                    " \'");
            // The value of BulkAction becomes the text of the sBulkAction string literal.
            __w.Write(this.@BulkAction);
            __w.Write("\';\r\n\t var sMain = document.getElementById(\'");
            // ClientID includes any naming-container prefix, so getElementById matches the id the
            // div actually renders with rather than the plain divMain.
            __w.Write(this.divMain.ClientID);
            __w.Write("\');\r\n</script>\r\n<script type=\"text/javascript\" src=\"Dorneno.TorraDex.Javascript.asc" +
                    "x.decosbulklinkcatchwordcontrol.js.axd?v=24.11.632.37598\"></script>\r\n");
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}

/*
 * Builds a user control for printing items in bulk. It has a main div holding a hidden error label
 * and a hidden options panel, followed by a print button in a footer. The panel holds a bold
 * caption label and two check boxes, and the metadata box starts checked. Clicking the button runs
 * PrintBulkItems in the browser, and its return value decides whether the form posts back. The
 * custom render method writes the main div, then the footer with the button, then an inline script
 * that stores the client IDs and the error message in global variables, and then a tag that loads
 * a further script file.
 */
namespace BulkControls {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Dorneno.TorraDex.BulkControls;
    
    
    /// <summary>
    /// Fields such as lblError and chkMetaData are not declared in this class, so they come from
    /// the base class of the same name.
    /// </summary>
    public class DornenoBulkPrintControl : Dorneno.TorraDex.BulkControls.DornenoBulkPrintControl {
        
        private static bool @__initialized;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DornenoBulkPrintControl() {
            this.AppRelativeVirtualPath = "~/DornenoBulkPrintControl.ascx";
            if ((global::BulkControls.DornenoBulkPrintControl.@__initialized == false)) {
                global::BulkControls.DornenoBulkPrintControl.@__initialized = true;
            }
        }
        
        /// <summary>
        ///lblError 控件。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblError() {
            // service is null, so a new Label is created through the else branch.
            global::System.IServiceProvider service = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((service != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(service.GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            // Stored in lblError so code outside this builder can show the label and set its text.
            this.lblError = @__ctrl;
            // Skins are applied from the hosting page, which owns the stylesheet theme, rather
            // than from this user control.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblError";
            // Starts hidden; a control whose Visible is false renders no markup at all until
            // something sets it visible.
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        ///lblPrintText 控件。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblPrintText() {
            global::System.IServiceProvider service = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((service != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(service.GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblPrintText = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblPrintText";
            // Bold text, a CSS class and an inline left padding of 20px together style the
            // caption.
            @__ctrl.Font.Bold = true;
            @__ctrl.CssClass = "editformbulkLabel";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "padding-left:20px;");
            return @__ctrl;
        }
        
        /// <summary>
        ///chkMetaData 控件。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox @__BuildControlchkMetaData() {
            global::System.IServiceProvider service = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if ((service != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(service.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.chkMetaData = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkMetaData";
            // Checked by default, so metadata stays selected unless the user clears it;
            // chkAllFiles starts unchecked.
            @__ctrl.Checked = true;
            @__ctrl.CssClass = "editformfieldCheckBoxdesc";
            return @__ctrl;
        }
        
        /// <summary>
        ///chkAllFiles 控件。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox @__BuildControlchkAllFiles() {
            global::System.IServiceProvider service = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if ((service != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(service.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.chkAllFiles = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkAllFiles";
            @__ctrl.CssClass = "editformfieldCheckBoxdesc";
            return @__ctrl;
        }
        
        /// <summary>
        ///pnlData 控件。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Panel @__BuildControlpnlData() {
            global::System.IServiceProvider service = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Panel @__ctrl;
            if ((service != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Panel)(service.GetService(typeof(global::System.Web.UI.WebControls.Panel))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Panel();
            }
            this.pnlData = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "pnlData";
            // The panel starts hidden, and hidden children are not rendered. While it stays hidden
            // neither check box exists in the page, and the script's getElementById lookups for
            // them return null.
            @__ctrl.Visible = false;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Literal table markup alternates with the controls in document order: the caption
            // row, an empty spanning row, the metadata row, the all-files row, then a trailing
            // row.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<div>\r\n<table style=\"text-align: left; vertical-align: top;\" width='100%'>\r\n<tr>\r\n<td>\r\n            "));
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblPrintText();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</td>\r\n          <td>&nbsp;\r\n</td>\r\n</tr>\r\n<tr>\r\n<td colspan=\"2\">\r\n</td>\r\n</tr>\r\n<tr>\r\n<td>\r\n            "));
            global::System.Web.UI.WebControls.CheckBox @__ctrl2 = this.@__BuildControlchkMetaData();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</td>\r\n          <td>&nbsp;\r\n</td>\r\n</tr>\r\n<tr>\r\n<td>\r\n            "));
            global::System.Web.UI.WebControls.CheckBox @__ctrl3 = this.@__BuildControlchkAllFiles();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</td>\r\n          <td>&nbsp;\r\n</td>\r\n</tr>\r\n<tr>\r\n<td colspan=\"2\">\r\n</td>\r\n          <td>&nbsp;\r\n</td>\r\n</tr>\r\n</table>\r\n</div>\r\n"));
            return @__ctrl;
        }
        
        /// <summary>
        ///divMain 控件。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivMain() {
            // Created directly as a div element. divMain keeps a reference so its ClientID can be
            // written into the script at render time.
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divMain = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "editformbulk");
            @__ctrl.ID = "divMain";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "height: 100%; text-align: left;");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The line-break literals around the two children keep the source layout in the
            // output.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblError();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            global::System.Web.UI.WebControls.Panel @__ctrl2 = this.@__BuildControlpnlData();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            return @__ctrl;
        }
        
        /// <summary>
        ///btnPrint 控件。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnPrint() {
            global::System.IServiceProvider service = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Button @__ctrl;
            if ((service != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Button)(service.GetService(typeof(global::System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Button();
            }
            this.btnPrint = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnPrint";
            @__ctrl.CssClass = "subtitlegreen";
            // OnClientClick runs in the browser before any postback, and if PrintBulkItems returns
            // false the form is not submitted; no server Click handler is attached in this
            // builder.
            @__ctrl.OnClientClick = "return PrintBulkItems();";
            return @__ctrl;
        }
        
        /// <summary>
        /// Casts the request's profile to DefaultProfile; the explicit cast throws
        /// InvalidCastException if it is another type.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Same pattern for the application object, typed as global_asax.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::BulkControls.DornenoBulkPrintControl @__ctrl) {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.@__BuildControldivMain();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // divMain is added first and btnPrint second; the render method reads them back as
            // Controls[0] and Controls[1].
            @__parser.AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.WebControls.Button @__ctrl2 = this.@__BuildControlbtnPrint();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        /// <summary>
        /// Writes divMain, then a footer table holding the button, then the script blocks. Client
        /// IDs are written at render time, when each control has its final place in the tree.
        /// </summary>
        private void @__Render__control1(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            parameterContainer.Controls[0].RenderControl(@__w);
            @__w.Write("\r\n\r\n<div style=\"vertical-align: bottom;\">\r\n<table width=\"100%\" class=\"editformtab" +
                    "le\">\r\n<tr>\r\n<td align=\"left\" style=\"width: 100%;\">\r\n        \r\n        <div class=" +
                    "\"pendingitempopupfooter\">\r\n          ");
            parameterContainer.Controls[1].RenderControl(@__w);
            @__w.Write("\r\n        </div>\r\n        \r\n</td>\r\n</tr>\r\n</table>\r\n</div>\r\n\r\n<script type=\"tex" +
                    "t/javascript\" language=\"javascript\">\r\n\t\r\n\tvar bPrintMetaDataclientid = document." +
                    "getElementById(\'");
            // ClientID is the id the check box's input element carries in the browser, which is
            // what getElementById needs.
            @__w.Write(this.chkMetaData.ClientID);
            @__w.Write("\');\r\n\tvar bchkAllFiles = document.getElementById(\'");
            @__w.Write(this.chkAllFiles.ClientID);
            @__w.Write("\');\r\n\tvar sErrorMsg = \'");
            // The message text is written as it stands between the single quotes of sErrorMsg.
            @__w.Write(this.NoOptionSelectedErrorMsg);
            @__w.Write("\';\r\n  var sMain = document.getElementById(\'");
            @__w.Write(this.divMain.ClientID);
            // The external script tag follows the inline block, so the variables above are already
            // defined when that file runs.
            @__w.Write("\');\r\n  \r\n</script>\r\n<script type=\"text/javascript\" src=\"Dorneno.TorraDex.Javascript" +
                    ".ascx.decosbulkprintcontrol.js.axd?v=24.11.632.37598\"></script>\r\n");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // Base initialization runs before the tree is built.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}

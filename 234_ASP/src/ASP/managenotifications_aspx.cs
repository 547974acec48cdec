namespace ASP {
    using System;
    using System.Configuration.Provider;
    using System.Diagnostics;
    using System.Drawing;
    using System.Net.Mail;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Web;
    using System.Web.Configuration;
    using System.Web.Profile;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Xml.Serialization;
    using System.Xml.XPath;
    using Dorneno.TorraDex.EditFormControls;
    using static Dorneno.TorraDex.Common;
    using AjaxControlToolkit;
    
    
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class managenotifications_aspx : Dorneno.SydaFen.ManageNotifications, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        private static bool @__initialized;
        
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        public managenotifications_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/ManageNotifications.aspx";
            if ((global::ASP.managenotifications_aspx.@__initialized == false)) {
                dependencies = new string[3];
                dependencies[0] = "~/ManageNotifications.aspx";
                dependencies[1] = "~/DornenoModalPopup.ascx";
                dependencies[2] = "~/DornenoUserImage.ascx";
                global::ASP.managenotifications_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.managenotifications_aspx.@__initialized = true;
            }
        }
        
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        private Dorneno.TorraDex.DornenoScriptManager @__BuildControlsmQREditForm() {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            Dorneno.TorraDex.DornenoScriptManager @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((Dorneno.TorraDex.DornenoScriptManager)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoScriptManager))));
            }
            else {
                @__ctrl = new Dorneno.TorraDex.DornenoScriptManager();
            }
            this.smQREditForm = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "smQREditForm";
            @__ctrl.EnableScriptGlobalization = true;
            @__ctrl.EnableScriptLocalization = true;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        private System.Web.UI.WebControls.Label @__BuildControllblHelpText() {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            this.lblHelpText = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblHelpText";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivHelpText() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divHelpText = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.Attributes.Add("class", "helpText");
            @__ctrl.ID = "divHelpText";
            System.Web.UI.IParserAccessor parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<img src=\"images/notificon_info.png\" />"));
            System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblHelpText();
            parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        private void @__BuildControl__control2(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <table id=\"rptUserList\" class=\"managenotifications\">          \r\n      "));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        private global::ASP.DornenoUserImage @__BuildControl__control4() {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::ASP.DornenoUserImage @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::ASP.DornenoUserImage)(((System.IServiceProvider)null).GetService(typeof(global::ASP.DornenoUserImage))));
            }
            else {
                @__ctrl = new global::ASP.DornenoUserImage();
            }
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "dui";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        private System.Web.UI.WebControls.Label @__BuildControl__control5() {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblUser";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control6() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "chkContainer";
            @__ctrl.Attributes.Add("class", "left UserDiv checklistchecks");
            @__ctrl.Attributes.Add("style", "width:auto;");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        private System.Web.UI.WebControls.Image @__BuildControl__control7() {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Image @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Image)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Image))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Image();
            }
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "imgNotificatonType";
            @__ctrl.Attributes.Add("src", "images/edit@2x.png");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        private void @__BuildControl__control3(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            parser.AddParsedSubObject(new System.Web.UI.LiteralControl("      \r\n        <tr>  \r\n          <td class=\"tduserimage\">\r\n          "));
            global::ASP.DornenoUserImage @__ctrl1 = this.@__BuildControl__control4();
            parser.AddParsedSubObject(@__ctrl1);
            parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td><td class=\"tdusername\">\r\n          <div class=\"UserDiv currentuser\">\r\n            "));
            System.Web.UI.WebControls.Label @__ctrl2 = this.@__BuildControl__control5();
            parser.AddParsedSubObject(@__ctrl2);
            parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </div>\r\n          </td>\r\n          <td class=\"tdcheck\" align=\"center\">  \r\n            <div style=\"display:table-row;\">\r\n              "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl3 = this.@__BuildControl__control6();
            parser.AddParsedSubObject(@__ctrl3);
            parser.AddParsedSubObject(new System.Web.UI.LiteralControl("            \r\n              <div class=\"right imgNotificatonType\">\r\n                "));
            System.Web.UI.WebControls.Image @__ctrl4 = this.@__BuildControl__control7();
            parser.AddParsedSubObject(@__ctrl4);
            parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n              </div>\r\n            </div>\r\n          </td>          \r\n                 \r\n        </tr>\r\n      "));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        private void @__BuildControl__control8(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        </table>\r\n      "));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        private System.Web.UI.WebControls.Repeater @__BuildControlrptUser() {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Repeater @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Repeater)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Repeater))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Repeater();
            }
            this.rptUser = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.HeaderTemplate = new global::System.Web.UI.CompiledTemplateBuilder(this.@__BuildControl__control2);
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(this.@__BuildControl__control3);
            @__ctrl.FooterTemplate = new global::System.Web.UI.CompiledTemplateBuilder(this.@__BuildControl__control8);
            @__ctrl.ID = "rptUser";
            @__ctrl.EnableViewState = true;
            @__ctrl.ItemDataBound -= new System.Web.UI.WebControls.RepeaterItemEventHandler(this.rptUser_ItemDataBound);
            @__ctrl.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(this.rptUser_ItemDataBound);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        private System.Web.UI.WebControls.Label @__BuildControlLabelNotification() {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            this.LabelNotification = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "LabelNotification";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlDivNotification() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.DivNotification = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "DivNotification";
            @__ctrl.Attributes.Add("class", "left UserDiv checklistchecks");
            @__ctrl.Attributes.Add("style", "width:auto;");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        private System.Web.UI.WebControls.Image @__BuildControlImageFrequency() {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Image @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Image)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Image))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Image();
            }
            this.ImageFrequency = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ImageFrequency";
            @__ctrl.Attributes.Add("src", "images/edit@2x.png");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        private System.Web.UI.WebControls.Button @__BuildControlbtnSave() {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Button @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Button();
            }
            this.btnSave = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnSave";
            @__ctrl.OnClientClick = "javascript:return btnSaveClick();";
            @__ctrl.CssClass = "button green bottomright";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            parser.AddParsedSubObject(new System.Web.UI.LiteralControl("  \r\n  "));
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl1 = this.@__BuildControlsmQREditForm();
            parser.AddParsedSubObject(@__ctrl1);
            parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  <div id=\"divScrollingArea\" class=\"row managenotifications\">\r\n    "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.@__BuildControldivHelpText();
            parser.AddParsedSubObject(@__ctrl2);
            parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <div class=\"singlemargin\"></div>\r\n    "));
            System.Web.UI.WebControls.Repeater @__ctrl3 = this.@__BuildControlrptUser();
            parser.AddParsedSubObject(@__ctrl3);
            parser.AddParsedSubObject(new System.Web.UI.LiteralControl("    \r\n  </div>\r\n\t    \r\n  <div class=\"row managenotifications\">       \r\n   <table id=\"tblSentNotification\" style=\"margin-top:-25px\">\r\n      <tr> \r\n         <td class=\"tduserimage\"></td>\r\n         <td class=\"tdusername\">\r\n         <div class=\"UserDiv currentuser\">\r\n            "));
            System.Web.UI.WebControls.Label @__ctrl4 = this.@__BuildControlLabelNotification();
            parser.AddParsedSubObject(@__ctrl4);
            parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </div>\r\n          </td>\r\n          <td class=\"tdcheck\" align=\"center\">  \r\n            <div style=\"display:table-row;\">\r\n              "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl5 = this.@__BuildControlDivNotification();
            parser.AddParsedSubObject(@__ctrl5);
            parser.AddParsedSubObject(new System.Web.UI.LiteralControl("            \r\n              <div class=\"right imgNotificatonType\">\r\n                "));
            System.Web.UI.WebControls.Image @__ctrl6 = this.@__BuildControlImageFrequency();
            parser.AddParsedSubObject(@__ctrl6);
            parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n              </div>\r\n            </div>\r\n          </td>\r\n\t\t  <td class=\"tdcheck\" align=\"center\">  \r\n  "));
            System.Web.UI.WebControls.Button @__ctrl7 = this.@__BuildControlbtnSave();
            parser.AddParsedSubObject(@__ctrl7);
            parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </td>\r\n\t   </tr>      \r\n    </table>  \t  \r\n\t\t</div>\r\n\t<br />\r\n  \r\n <div class=\"row\" style=\"clear:both;\">  \r\n    </div>   \r\n\t      \r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        private void @__BuildControlTree(global::ASP.managenotifications_aspx @__ctrl) {
            @__ctrl.EnableEventValidation = false;
            @__ctrl.Theme = "Dorneno";
            this.InitializeCulture();
            base.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            System.Web.UI.IParserAccessor parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.managenotifications_aspx.@__fileDependencies);
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        public override int GetTypeHashCode() {
            return 47593979;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

namespace ASP {
    using System;
    using System.Configuration.Provider;
    using System.Diagnostics;
    using System.IO;
    using System.Net.Mail;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Threading;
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
    public class activeusers_aspx : Dorneno.SydaFen.ActiveUsers, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        private static bool @__initialized;
        
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        public activeusers_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/ActiveUsers.aspx";
            if ((global::ASP.activeusers_aspx.@__initialized == false)) {
                dependencies = new string[3];
                dependencies[0] = "~/ActiveUsers.aspx";
                dependencies[1] = "~/DornenoActiveUsers.ascx";
                dependencies[2] = "~/DornenoPaginationControl.ascx";
                global::ASP.activeusers_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.activeusers_aspx.@__initialized = true;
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
        private System.Web.UI.ServiceReference @__BuildControl__control3() {
            System.Web.UI.ServiceReference @__ctrl = new System.Web.UI.ServiceReference();
            @__ctrl.Path = "~/WebServices/ListServices.asmx";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        private void @__BuildControl__control2(System.Web.UI.ServiceReferenceCollection @__ctrl) {
            System.Web.UI.ServiceReference serviceReference1 = this.@__BuildControl__control3();
            @__ctrl.Add(serviceReference1);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        private Dorneno.TorraDex.DornenoScriptManager @__BuildControlScriptManager1() {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            Dorneno.TorraDex.DornenoScriptManager @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((Dorneno.TorraDex.DornenoScriptManager)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoScriptManager))));
            }
            else {
                @__ctrl = new Dorneno.TorraDex.DornenoScriptManager();
            }
            this.ScriptManager1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ScriptManager1";
            @__ctrl.EnablePartialRendering = true;
            this.@__BuildControl__control2(@__ctrl.Services);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        private System.Web.UI.Timer @__BuildControlRefreshTimer() {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.Timer @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((System.Web.UI.Timer)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.Timer))));
            }
            else {
                @__ctrl = new System.Web.UI.Timer();
            }
            this.RefreshTimer = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "RefreshTimer";
            @__ctrl.Interval = 60000;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        private global::ASP.DornenoActiveUsers @__BuildControlDornenoActiveUsers() {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::ASP.DornenoActiveUsers @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::ASP.DornenoActiveUsers)(((System.IServiceProvider)null).GetService(typeof(global::ASP.DornenoActiveUsers))));
            }
            else {
                @__ctrl = new global::ASP.DornenoActiveUsers();
            }
            this.DornenoActiveUsers = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "DornenoActiveUsers";
            @__ctrl.LastActiveText = global::System.Convert.ToString(this.GetLocalResourceObject("DornenoActiveUsers.LastActiveText"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.UploadPictureText = System.Convert.ToString(this.GetLocalResourceObject("DornenoActiveUsers.UploadPictureText"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Attributes.Add("AppLocationText", System.Convert.ToString(this.GetLocalResourceObject("DornenoActiveUsers.AppLocationText"), global::System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.IsActiveText = global::System.Convert.ToString(this.GetLocalResourceObject("DornenoActiveUsers.IsActiveText"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.TimeUnits = System.Convert.ToString(this.GetLocalResourceObject("DornenoActiveUsers.TimeUnits"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhdnActiveUsersMode() {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.HiddenField();
            }
            this.hdnActiveUsersMode = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "hdnActiveUsersMode";
            @__ctrl.Value = "ActiveUsersAll";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhdnOrientation() {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.HiddenField();
            }
            this.hdnOrientation = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "hdnOrientation";
            @__ctrl.Value = "90";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        private void @__BuildControl__control4(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            System.Web.UI.Timer @__ctrl1 = this.@__BuildControlRefreshTimer();
            parser.AddParsedSubObject(@__ctrl1);
            parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            global::ASP.DornenoActiveUsers @__ctrl2 = this.@__BuildControlDornenoActiveUsers();
            parser.AddParsedSubObject(@__ctrl2);
            parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            System.Web.UI.WebControls.HiddenField @__ctrl3 = this.@__BuildControlhdnActiveUsersMode();
            parser.AddParsedSubObject(@__ctrl3);
            parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            System.Web.UI.WebControls.HiddenField @__ctrl4 = this.@__BuildControlhdnOrientation();
            parser.AddParsedSubObject(@__ctrl4);
            parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        private System.Web.UI.AsyncPostBackTrigger @__BuildControl__control6() {
            System.Web.UI.AsyncPostBackTrigger @__ctrl = new System.Web.UI.AsyncPostBackTrigger();
            @__ctrl.ControlID = "RefreshTimer";
            @__ctrl.EventName = "Tick";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        private void @__BuildControl__control5(System.Web.UI.UpdatePanelTriggerCollection @__ctrl) {
            System.Web.UI.AsyncPostBackTrigger asyncPostBackTrigger1 = this.@__BuildControl__control6();
            @__ctrl.Add(asyncPostBackTrigger1);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        private System.Web.UI.UpdatePanel @__BuildControlupMain() {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.UpdatePanel @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((System.Web.UI.UpdatePanel)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.UpdatePanel))));
            }
            else {
                @__ctrl = new System.Web.UI.UpdatePanel();
            }
            this.upMain = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ContentTemplate = new global::System.Web.UI.CompiledTemplateBuilder(this.@__BuildControl__control4);
            @__ctrl.ID = "upMain";
            @__ctrl.RenderMode = System.Web.UI.UpdatePanelRenderMode.Block;
            this.@__BuildControl__control5(@__ctrl.Triggers);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl1 = this.@__BuildControlScriptManager1();
            parser.AddParsedSubObject(@__ctrl1);
            parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  <script type=\"text/javascript\" language=\"javascript\">\r\n    //>> Robin/D5UI/747\r\n    DornenoEventRegisterWindow(\'ActiveUsers\', null, null);\r\n    function DornenoEvent(oSender, sFromWindowId, sToWindowId, sEventName, oEventData, bIsForeign) {\r\n      switch (sEventName) {\r\n        case \'UpdatePicture\':\r\n          if (!isNullOrUndefined(oEventData)) {\r\n            var imgUserPicture = $(\"img[id$=\'\" + oEventData + \"\']\");\r\n            if (!isNullOrUndefined(imgUserPicture)) imgUserPicture = imgUserPicture[0];\r\n            if (!isNullOrUndefined(imgUserPicture)) {\r\n              imgUserPicture.src = imgUserPicture.src + \'&DT=\' + (new Date()).getTime();\r\n            }\r\n          }\r\n          break;\r\n      }\r\n    }\r\n    //<< Robin/D5UI/747\r\n\r\n  </script>\r\n  "));
            System.Web.UI.UpdatePanel @__ctrl2 = this.@__BuildControlupMain();
            parser.AddParsedSubObject(@__ctrl2);
            parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        private void @__BuildControlTree(global::ASP.activeusers_aspx @__ctrl) {
            @__ctrl.EnableEventValidation = false;
            @__ctrl.Theme = "Dorneno";
            this.InitializeCulture();
            base.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            System.Web.UI.IParserAccessor parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.activeusers_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        public override int GetTypeHashCode() {
            return -454416338;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCompiler", "4.0.30319.0")]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

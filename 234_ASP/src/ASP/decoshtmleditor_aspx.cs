/*
 * Builds the page for ~/DornenoHtmlEditor.aspx on top of DornenoHtmlEditor. The body is never
 * built directly: __BuildControlTree only registers __BuildControlContent1 as a compiled template.
 * That method later creates, in order, a script manager with one CkEditorServices.asmx reference,
 * a literal, an IxviDexEditor user control and a Save button wired to cmdSave_Click, with table
 * markup between them. View state is switched off for the whole page, and the first constructor
 * that finds __initialized false builds the static dependency list.
 */
namespace ASP {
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

    using static Dorneno.TorraDex.Common;
    using Dorneno.TorraDex;
    using Dorneno.TorraDex.EditFormControls;


    /// <summary>
    /// The page derives from DornenoHtmlEditor and uses a master page. It fills only the
    /// MainContent placeholder.
    /// </summary>
    public class decoshtmleditor_aspx : global::Dorneno.SydaFen.DornenoHtmlEditor, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        /// <summary>
        /// Static flag that keeps the dependency list from being rebuilt after the first
        /// constructor sets it.
        /// </summary>
        private static bool @__initialized;

        /// <summary>
        /// Wrapped dependency list, shared by all instances and attached to each one in
        /// FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decoshtmleditor_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/DornenoHtmlEditor.aspx";
            if ((global::ASP.decoshtmleditor_aspx.@__initialized == false)) {
                // Six entries: the page markup plus five .ascx files. This class builds only one
                // of them, IxviDexEditor, directly.
                dependencies = new string[6];
                dependencies[0] = "~/DornenoHtmlEditor.aspx";
                dependencies[1] = "~/DornenoButtonBar.ascx";
                dependencies[2] = "~/IxviDexEditor.ascx";
                dependencies[3] = "~/DornenoHTMLEditor.ascx";
                dependencies[4] = "~/MiraTixDropDown.ascx";
                dependencies[5] = "~/GaltaNiaProfile.ascx";
                global::ASP.decoshtmleditor_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.decoshtmleditor_aspx.@__initialized = true;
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
        private System.Web.UI.ServiceReference @__BuildControl__control3() {
            System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new System.Web.UI.ServiceReference();
            @__ctrl.Path = "~/WebServices/CkEditorServices.asmx";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(System.Web.UI.ServiceReferenceCollection @__ctrl) {
            System.Web.UI.ServiceReference @__ctrl3 = this.@__BuildControl__control3();
            @__ctrl.Add(@__ctrl3);
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.ScriptManager @__BuildControlScriptManager() {
            System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.ScriptManager @__ctrl;
            if ((@__serviceProvider != null)) {
                @__ctrl = ((System.Web.UI.ScriptManager)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.ScriptManager))));
            }
            else {
                @__ctrl = new System.Web.UI.ScriptManager();
            }
            @__ctrl.TemplateControl = this;
            this.ScriptManager = @__ctrl;
            @__ctrl.ID = "ScriptManager";
            this.@__BuildControl__control2(@__ctrl.Services);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal @__BuildControllitTemplateName() {
            System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Literal @__ctrl;
            if ((@__serviceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Literal)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Literal))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Literal();
            }
            @__ctrl.TemplateControl = this;
            this.litTemplateName = @__ctrl;
            @__ctrl.ID = "litTemplateName";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.IxviDexEditor @__BuildControlEmailEditor1() {
            System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
            global::ASP.IxviDexEditor @__ctrl;
            if ((@__serviceProvider != null)) {
                @__ctrl = ((global::ASP.IxviDexEditor)(((System.IServiceProvider)null).GetService(typeof(global::ASP.IxviDexEditor))));
            }
            else {
                @__ctrl = new global::ASP.IxviDexEditor();
            }
            this.EmailEditor1 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "EmailEditor1";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlcmdSave() {
            System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Button @__ctrl;
            if ((@__serviceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Button();
            }
            @__ctrl.TemplateControl = this;
            this.cmdSave = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Text = "Save";
            @__ctrl.ID = "cmdSave";
            @__ctrl.CssClass = "subtitlegreen";
            @__ctrl.Click -= new System.EventHandler(this.cmdSave_Click);
            @__ctrl.Click += new System.EventHandler(this.cmdSave_Click);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  \r\n  "));
            System.Web.UI.ScriptManager @__ctrl4 = this.@__BuildControlScriptManager();
            @__parser.AddParsedSubObject(@__ctrl4);
            // The query-string value is part of the script URL, so changing it makes browsers
            // request the script again instead of using a cached copy.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("  \r\n  \r\n  <script type=\"text/javascript\" src=\"Dorneno.TorraDex.Javascript.asp" +
                        "x.decoshtmleditor.js.axd?v=24.11.632.37598\"></script> \r\n  <table border=\'0\' ce" +
                        "llpadding=\'0\' cellspacing=\'0\' width=\'100%\' height=\'90%\' align=\"left\">\r\n    <tr>\r\n      <t" +
                        "d class=\"ItemProfileTitle\">\r\n        "));
            System.Web.UI.WebControls.Literal @__ctrl5 = this.@__BuildControllitTemplateName();
            @__parser.AddParsedSubObject(@__ctrl5);
            // trEditor and tdEditor are plain markup ids, not server controls, so client script
            // finds them under exactly these ids.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      </td>\r\n    </tr>\r\n    <tr id=\"trEditor\" style=\"vertical-align: top;" +
                        "\">\r\n      <td id=\"tdEditor\">"));
            global::ASP.IxviDexEditor @__ctrl6 = this.@__BuildControlEmailEditor1();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n    </tr>\r\n  </table>\r\n  <div class=\"row\">\r\n    <div class=\"col_1 pending" +
                        "itempopupfooter omega\">\r\n      "));
            System.Web.UI.WebControls.Button @__ctrl7 = this.@__BuildControlcmdSave();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n    </div>\r\n  </div>\r\n"));
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.decoshtmleditor_aspx @__ctrl) {
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            @__ctrl.EnableViewStateMac = true;
            @__ctrl.Theme = "Dorneno";
            this.InitializeCulture();
            // Only the builder is stored here. __BuildControlContent1 runs when the master page's
            // placeholder instantiates the template, so ScriptManager, litTemplateName,
            // EmailEditor1 and cmdSave stay null until then.
            this.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.decoshtmleditor_aspx.@__fileDependencies);
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 1247153277;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

/*
 * Renders a full HTML page with two CKEditor controls placed inside static chapter markup, with
 * buttons that switch both editors between view and edit mode in the browser. FrameworkInitialize
 * runs __BuildControlTree, which sets page options and theme, calls InitializeCulture, then adds
 * the doctype literal, a server-side head and a server-side form with body literals between them.
 * The head builder adds a title, a content-type meta tag, stylesheet links and script tags; the
 * form builder adds a script manager and the two editors between static HTML blocks. The
 * constructor computes the markup file dependencies once per type into a static field, and
 * FrameworkInitialize hands them to every instance. The class derives from TestCkEditor and serves
 * requests as an HTTP handler with session state.
 */
namespace ASP {
    using System;
    using System.ComponentModel;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Security.Principal;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.Caching;
    using System.Web.Compilation;
    using System.Web.Configuration;
    using System.Web.Handlers;
    using System.Web.Hosting;
    using System.Web.Security;
    using System.Web.Profile;
    using Dorneno.TorraDex;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    /// <summary>
    ///CkEditor 的类。
    ///</summary>
    public class ckeditor_aspx : global::Dorneno.SydaFen.TestCkEditor, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static flag guarding the one-time setup in the constructor; after the first instance
        /// sets it, later instances reuse the stored dependencies.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the wrapped dependency list built once from the page path; typed as object because
        /// it is only passed back to AddWrappedFileDependencies.
        /// </summary>
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ckeditor_aspx() {
            // Sets the page's markup path, which both the dependency list below and relative URL
            // resolution use.
            this.AppRelativeVirtualPath = "~/CkEditor.aspx";
            if ((global::ASP.ckeditor_aspx.@__initialized == false)) {
                // A single entry, the page's own markup file, so a change to that file is what the
                // dependency tracks.
                System.String[] dependencies = new System.String[1];
                dependencies[0] = "~/CkEditor.aspx";
                // Assigned before the flag is set, so any instance that sees __initialized as true
                // also finds the dependencies stored.
                global::ASP.ckeditor_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.ckeditor_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Direct cast; another profile type throws InvalidCastException and a null Context.Profile
        /// yields null.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Casts the running HttpApplication to global_asax; it throws if the application is of
        /// another type.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            // The provider local is null, so the title is created with its parameterless
            // constructor.
            System.IServiceProvider FactoryServiceProvider = ((System.IServiceProvider)null);
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            if ((FactoryServiceProvider != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlTitle))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            }
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The title text is a literal child, so it renders as-is inside the title element.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("CK Editor test form"));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control4() {
            System.IServiceProvider FactoryServiceProvider = ((System.IServiceProvider)null);
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            if ((FactoryServiceProvider != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlMeta)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlMeta))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            }
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("http-equiv", "Content-Type");
            @__ctrl.Content = "text/html; charset=utf-8";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control5() {
            System.IServiceProvider FactoryServiceProvider = ((System.IServiceProvider)null);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            if ((FactoryServiceProvider != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlLink)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlLink))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            }
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            // A relative Href, resolved by the browser against the page URL, not against the
            // application root.
            @__ctrl.Href = "App_Themes/Dorneno/columnal.css";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control6() {
            System.IServiceProvider FactoryServiceProvider = ((System.IServiceProvider)null);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            if ((FactoryServiceProvider != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlLink)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlLink))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            }
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            @__ctrl.Href = "App_Themes/Dorneno/Join.css?v=24.11.632.37598";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control7() {
            System.IServiceProvider FactoryServiceProvider = ((System.IServiceProvider)null);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            if ((FactoryServiceProvider != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlLink)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlLink))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            }
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            @__ctrl.Href = "App_Themes/Dorneno/PendingItemList.css?v=24.11.632.37598";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control8() {
            System.IServiceProvider FactoryServiceProvider = ((System.IServiceProvider)null);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            if ((FactoryServiceProvider != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlLink)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlLink))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            }
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            // Stylesheet link for the jQuery UI styles; jQuery itself is loaded by a script tag in
            // the head literal.
            @__ctrl.Href = "App_Themes/Dorneno/jquery-ui.css";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            // The head is created with tag "head" and, as a server control, lets the page add
            // theme stylesheets to it at runtime.
            System.Web.UI.HtmlControls.HtmlHead @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            // Children go into the head in this order: title, meta, four stylesheet links, then
            // the script literal.
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl0 = this.@__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl0);
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl1 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl2 = this.@__BuildControl__control5();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl3 = this.@__BuildControl__control6();
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl4 = this.@__BuildControl__control7();
            @__parser.AddParsedSubObject(@__ctrl4);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl5 = this.@__BuildControl__control8();
            @__parser.AddParsedSubObject(@__ctrl5);
            // Loads jQuery and an event script through .axd handler URLs, then defines showBtn,
            // which shows or hides an element by id and does nothing when the id is missing, and
            // showSaveCancel, which shows Cancel and Save and hides Edit for true, and the reverse
            // for false.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
  <script type='text/javascript' language='javascript' src='Dorneno.TorraDex.Javascript.jquery-3.6.0.js.axd?v=24.11.632.37598'></script>
  <script type=""text/javascript"" language=""javascript"" src=""Dorneno.TorraDex.Event.axd?v=24.11.632.37598""></script>
  <script type=""text/javascript"" language=""javascript"">
    function showBtn(id, show) {
      var elt = document.getElementById(id);
      if (elt)
        elt.style.display = show ? 'block' : 'none';
    }
    function showSaveCancel(show) {
      showBtn('btnEdit_allChapters', !show);
      showBtn('btnCancel_allChapters', show);
      showBtn('btnSave_allChapters', show);
    }
  </script>
"));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.TorraDex.DornenoScriptManager @__BuildControldsm() {
            // The provider local is null, so the script manager is created with new.
            System.IServiceProvider FactoryServiceProvider = ((System.IServiceProvider)null);
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl;
            if ((FactoryServiceProvider != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoScriptManager)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoScriptManager))));
            }
            else {
                @__ctrl = new global::Dorneno.TorraDex.DornenoScriptManager();
            }
            // Stored in the dsm field so the base class reaches this instance.
            this.dsm = @__ctrl;
            // The skin is applied with the page itself (this), because this builder belongs to the
            // page and not to a user control.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dsm";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private CKEditor.NET.CKEditorControl @__BuildControlck1() {
            // The editor is built with its tag name as constructor argument and without the skin
            // step used for the other web controls.
            CKEditor.NET.CKEditorControl @__ctrl = new CKEditor.NET.CKEditorControl("ck:CKEditorControl");
            this.ck1 = @__ctrl;
            @__ctrl.ID = "ck1";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "column-center");
            // Classic style is set explicitly for this editor; ck2 uses the same style.
            @__ctrl.EditorStyle = CKEditor.NET.CkEditorStyle.Classic;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The whitespace literal is the editor's only parsed child, taken from the markup
            // between its tags.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                  "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private CKEditor.NET.CKEditorControl @__BuildControlck2() {
            // Built the same way as ck1 and stored in the ck2 field; only the ID differs.
            CKEditor.NET.CKEditorControl @__ctrl = new CKEditor.NET.CKEditorControl("ck:CKEditorControl");
            this.ck2 = @__ctrl;
            @__ctrl.ID = "ck2";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "column-center");
            @__ctrl.EditorStyle = CKEditor.NET.CkEditorStyle.Classic;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                  "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlfrmTopLevel() {
            // The provider local is null, so the form is created with new.
            System.IServiceProvider FactoryServiceProvider = ((System.IServiceProvider)null);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((FactoryServiceProvider != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            }
            this.frmTopLevel = @__ctrl;
            @__ctrl.ID = "frmTopLevel";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "margin: 0px; padding: 0px;");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            // The script manager is the form's first server child, placed ahead of both editors.
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl0 = this.@__BuildControldsm();
            @__parser.AddParsedSubObject(@__ctrl0);
            // Static chapter layout: the three buttons call initAllCkEditors, cancelAllCkEditors
            // or removeAllCkEditors on the document, then showSaveCancel, and return false so the
            // form is not submitted; Edit starts visible and Cancel and Save hidden, matching
            // showSaveCancel(false).
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    <div id=""container"" class=""container"">
      <div id=""main"">
        <div id=""maincontent"" class=""row Alignleft"">
          <div id=""upDMD"">
            <div class=""row default"" id=""default"">
              <div class=""row"">
                <div class=""row Whitebackground"">
                  <div id=""divchaptersHeader"" class=""separatorrow""><span id=""ctl00_MainContent_wz_wpConceptTab_spanChaptersHeader"">VOORSTEL</span></div>
                </div>
                <div id=""ctl00_MainContent_wz_wpConceptTab_divBtnCenter_allChapters"" class=""column-center"" style=""padding-right: 0;"">
                  <input type=""submit"" name=""ctl00$MainContent$wz$wpConceptTab$btnEdit_allChapters"" value=""Wijzig"" onclick=""initAllCkEditors(document);showSaveCancel(true);return false;""
                    id=""btnEdit_allChapters"" class=""button green right"" style=""display: block;"" />
                  <input type=""submit"" name=""ctl00$MainContent$wz$wpConceptTab$btnCancel_allChapters"" value=""Cancel"" onclick=""cancelAllCkEditors(document);showSaveCancel(false);return false;"" 
                    id=""btnCancel_allChapters"" class=""button gray right"" style=""display: none;"" />
                  <input type=""submit"" name=""ctl00$MainContent$wz$wpConceptTab$btnSave_allChapters"" value=""Save"" onclick=""removeAllCkEditors(document);showSaveCancel(false);return false;"" 
                    id=""btnSave_allChapters"" class=""button green right"" style=""display: none;"" />
                </div>
                <div id=""ctl00_MainContent_wz_wpConceptTab_repConcept_ctl01_dmhe_divEditor"" class=""row"" style=""background-color: white;"">
                  <div class=""row singlemargin"" style=""background-color: white;""></div>
                  <div id=""ctl00_MainContent_wz_wpConceptTab_repConcept_ctl01_dmhe_divHeaderLeft_654DFC6D93AE46798C609D1B1A1780BA"" class=""column-left""></div>
                  <div id=""ctl00_MainContent_wz_wpConceptTab_repConcept_ctl01_dmhe_divHeaderCenter_654DFC6D93AE46798C609D1B1A1780BA"" class=""column-center"">
                    <div id=""ctl00_MainContent_wz_wpConceptTab_repConcept_ctl01_dmhe_divTitle_654DFC6D93AE46798C609D1B1A1780BA"" class=""dmtitle"">Chapter 1</div>
                  </div>
                  <div class=""column-right""></div>
                  <div id=""ctl00_MainContent_wz_wpConceptTab_repConcept_ctl01_dmhe_divTextLeft_654DFC6D93AE46798C609D1B1A1780BA"" class=""column-left""></div>
                  "));
            // ck1 sits in the center column of the first chapter block, between the left text
            // column opened above and the right column that follows.
            CKEditor.NET.CKEditorControl @__ctrl1 = this.@__BuildControlck1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                  <div class=""column-right""></div>
                </div>
                <div id=""ctl00_MainContent_wz_wpConceptTab_repConcept_ctl02_dmhe_divEditor"" class=""row"" style=""background-color: white;"">
                  <div class=""row singlemargin"" style=""background-color: white;""></div>
                  <div id=""ctl00_MainContent_wz_wpConceptTab_repConcept_ctl02_dmhe_divHeaderLeft_D28231105B3D460A9D1EB4F212231AA3"" class=""column-left""></div>
                  <div id=""ctl00_MainContent_wz_wpConceptTab_repConcept_ctl02_dmhe_divHeaderCenter_D28231105B3D460A9D1EB4F212231AA3"" class=""column-center"">
                    <div id=""ctl00_MainContent_wz_wpConceptTab_repConcept_ctl02_dmhe_divTitle_D28231105B3D460A9D1EB4F212231AA3"" class=""dmtitle"">Chapter 2</div>
                  </div>
                  <div class=""column-right""></div>
                  <div id=""ctl00_MainContent_wz_wpConceptTab_repConcept_ctl02_dmhe_divTextLeft_D28231105B3D460A9D1EB4F212231AA3"" class=""column-left""></div>
                  "));
            // ck2 fills the same slot in the second chapter block.
            CKEditor.NET.CKEditorControl @__ctrl2 = this.@__BuildControlck2();
            @__parser.AddParsedSubObject(@__ctrl2);
            // Closes the second chapter block and the nested layout divs opened in the first form
            // literal; the tags have to stay balanced with that literal.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                  <div class=""column-right""></div>
                </div>
              </div>
            </div>
          </div>
        </div>
      </div>
    </div>
  "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.ckeditor_aspx @__ctrl) {
            // Event validation is off for this page, so posted values are not checked against the
            // values the page rendered; view-state MAC stays on, so tampered view state is
            // rejected.
            @__ctrl.EnableEventValidation = false;
            @__ctrl.EnableViewStateMac = true;
            // The theme has to be set at this point, before PreInit ends; the page throws
            // InvalidOperationException if Theme is set later.
            @__ctrl.Theme = "Dorneno";
            // Culture is set up after the theme and before any child control is created.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The doctype and opening html tag are static text ahead of the server-side head.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd"">
<html xmlns=""http://www.w3.org/1999/xhtml"" style=""background-color: white;"">
"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl0 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl0);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
<body class=""page"" style=""overflow-x: hidden"">
  "));
            // The form follows the head and body-opening literal, so it renders inside body.
            System.Web.UI.HtmlControls.HtmlForm @__ctrl1 = this.@__BuildControlfrmTopLevel();
            @__parser.AddParsedSubObject(@__ctrl1);
            // Closing body and html come last, after the form.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
</body>
</html>
"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // The tree is built after base initialization and before the dependencies are added,
            // so the page has its controls and its cache tie to the markup file in one step.
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.ckeditor_aspx.@__fileDependencies);
            // Looks up ValidateRequestMode by reflection and sets it to 1,
            // ValidateRequestMode.Enabled; the null-conditional skips the call when the property
            // does not exist on Control.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Returns a fixed value; the framework mixes the page type hash into view-state
            // validation, so changing the number makes view state from pages already rendered fail
            // validation.
            return 1113640180;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(HttpContext context) {
            // Hands the request to the base page pipeline unchanged; IRequiresSessionState on the
            // class gives it read and write access to session state.
            base.ProcessRequest(context);
        }
    }
}

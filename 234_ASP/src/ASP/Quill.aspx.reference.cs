/*
 * Builds and serves one web page that holds two rich-text editor controls under a shared edit,
 * cancel and save button bar. The constructor records the page's own markup file as a dependency,
 * once per application domain, in static fields. FrameworkInitialize then builds the whole control
 * tree and attaches that dependency. __BuildControlTree adds the doctype literal, the head from
 * __BuildControl__control2 and the form from __BuildControlfrmTopLevel, and each of these calls
 * smaller builders for its children. Every child is appended in the order it renders, so the call
 * order inside each builder fixes the HTML output.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    
    /// <summary>
    /// Page handler for ~/Quill.aspx. Implementing IRequiresSessionState tells the runtime to give
    /// each request read-write session access.
    /// </summary>
    public class quill_aspx : global::Dorneno.SydaFen.TestQuill, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set by the first constructor call so that later instances reuse __fileDependencies
        /// instead of building it again. Being static, it is shared by every instance in the
        /// application domain.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Holds the wrapped dependency list returned by GetWrappedFileDependencies. It is typed as
        /// object and is only passed back, unchanged, to AddWrappedFileDependencies in
        /// FrameworkInitialize.
        /// </summary>
        private static object __fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public quill_aspx() {
            string[] dependencies;
            // Set before anything else, so base-class code that works relative to the page's
            // location sees ~/Quill.aspx.
            base.AppRelativeVirtualPath = "~/Quill.aspx";
            // Only an instance that finds the flag false builds the list. The field is assigned
            // before the flag, so once the flag reads true in this thread, the list is already
            // stored.
            if ((global::ASP.quill_aspx.__initialized == false)) {
                dependencies = new string[1];
                // The single dependency is the page's own markup file.
                dependencies[0] = "~/Quill.aspx";
                global::ASP.quill_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.quill_aspx.__initialized = true;
            }
        }
        
        /// <summary>
        /// Typed view of the request's profile. The cast throws InvalidCastException if the
        /// configured profile is not a DefaultProfile, and yields null when Context.Profile is
        /// null.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Typed view of the application object. The cast throws InvalidCastException if the
        /// running application instance is not global_asax.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// Builds the title element with a fixed text child.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            // Because the activator is null, the test below fails and the else branch creates the
            // control with its constructor. The same pattern recurs in the builders below.
            global::System.IServiceProvider @__activator = ((System.IServiceProvider)null);
            if ((@__activator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTitle))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            }
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The literal becomes the title's only child and is rendered between its tags.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("Quill test form"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a meta element that declares the response content type with UTF-8 encoding.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlMeta __BuildControl__control4() {
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            global::System.IServiceProvider @__activator = ((System.IServiceProvider)null);
            if ((@__activator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlMeta)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlMeta))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlMeta();
            }
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("http-equiv", "Content-Type");
            // Content holds the value half of the http-equiv pair set just above.
            @__ctrl.Content = "text/html; charset=utf-8";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds one stylesheet link. The next three builders differ only in Href.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlLink __BuildControl__control5() {
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            global::System.IServiceProvider @__activator = ((System.IServiceProvider)null);
            if ((@__activator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlLink)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlLink))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            }
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            // The href has no ~ prefix, so it is written as given and the browser resolves it
            // against the page URL.
            @__ctrl.Href = "App_Themes/Dorneno/columnal.css";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlLink __BuildControl__control6() {
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            global::System.IServiceProvider @__activator = ((System.IServiceProvider)null);
            if ((@__activator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlLink)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlLink))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            }
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            // The query string changes the URL the browser caches under, so a new value forces a
            // fresh download. The same value is repeated on the next link and on the script URLs
            // in the head.
            @__ctrl.Href = "App_Themes/Dorneno/Join.css?v=25.5.632.38704";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlLink __BuildControl__control7() {
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            global::System.IServiceProvider @__activator = ((System.IServiceProvider)null);
            if ((@__activator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlLink)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlLink))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            }
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            @__ctrl.Href = "App_Themes/Dorneno/PendingItemList.css?v=25.5.632.38704";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlLink __BuildControl__control8() {
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            global::System.IServiceProvider @__activator = ((System.IServiceProvider)null);
            if ((@__activator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlLink)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlLink))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            }
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            @__ctrl.Href = "App_Themes/Dorneno/jquery-ui.css";
            return @__ctrl;
        }

        /// <summary>
        /// Builds the head. Each child builder is called and its result appended at once, so render
        /// order follows call order here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlHead __BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            // The head is created directly with tag name head, without the activator check used by
            // the other builders.
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl4;
            @__ctrl4 = this.__BuildControl__control3();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Order of appends is title, meta, then four stylesheets. Where rules of equal
            // specificity conflict, a later sheet wins, so reordering these calls can change the
            // page's look.
            @__parser.AddParsedSubObject(@__ctrl4);
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl5;
            @__ctrl5 = this.__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl5);
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl6;
            @__ctrl6 = this.__BuildControl__control5();
            @__parser.AddParsedSubObject(@__ctrl6);
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl7;
            @__ctrl7 = this.__BuildControl__control6();
            @__parser.AddParsedSubObject(@__ctrl7);
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl8;
            @__ctrl8 = this.__BuildControl__control7();
            @__parser.AddParsedSubObject(@__ctrl8);
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl9;
            @__ctrl9 = this.__BuildControl__control8();
            @__parser.AddParsedSubObject(@__ctrl9);
            // Raw markup after the links: two script includes and two functions. showBtn sets an
            // element's display to block or none, and does nothing when no element has that id.
            // For example, showSaveCancel(true) hides btnEdit_allChapters and shows
            // btnCancel_allChapters and btnSave_allChapters, while false does the reverse. These
            // ids must match the inputs written in the form markup, or the toggle silently stops
            // working.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  <script type=\'text/javascript\' language=\'javascript\' src=\'Dorneno.TorraDex.Javascr" +
                        "ipt.jquery-3.7.1.js.axd?v=25.5.632.38704\'></script>\r\n  <script type=\"text/javas" +
                        "cript\" language=\"javascript\" src=\"Dorneno.TorraDex.Event.axd?v=25.5.632.38704\"></s" +
                        "cript>\r\n  <script type=\"text/javascript\" language=\"javascript\">\r\n    function sh" +
                        "owBtn(id, show) {\r\n      var elt = document.getElementById(id);\r\n      if (elt)" +
                        "\r\n        elt.style.display = show ? \'block\' : \'none\';\r\n    }\r\n    function sho" +
                        "wSaveCancel(show) {\r\n      showBtn(\'btnEdit_allChapters\', !show);\r\n      showBtn(" +
                        "\'btnCancel_allChapters\', show);\r\n      showBtn(\'btnSave_allChapters\', show);\r\n    " +
                        "}\r\n  </script>\r\n"));
            return @__ctrl;
        }

        /// <summary>
        /// Creates the script manager, publishes it through the dsm field, applies skinning and
        /// then sets its ID.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::Dorneno.TorraDex.DornenoScriptManager __BuildControldsm() {
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl;
            global::System.IServiceProvider @__activator = ((System.IServiceProvider)null);
            if ((@__activator != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoScriptManager)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoScriptManager))));
            }
            else {
                @__ctrl = new global::Dorneno.TorraDex.DornenoScriptManager();
            }
            // dsm is not declared in this class, so it is the inherited field, and page code
            // reaches this same instance through it.
            this.dsm = @__ctrl;
            ((global::System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dsm";
            return @__ctrl;
        }

        /// <summary>
        /// Builds the first editor. The tag name passed to the constructor is the one used in the
        /// page markup.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private Quill.NET.QuillControl __BuildControlql1() {
            global::Quill.NET.QuillControl @__ctrl;
            @__ctrl = new global::Quill.NET.QuillControl("ql:QuillControl");
            // Stored in the inherited ql1 field so that page code can read or set this editor.
            this.ql1 = @__ctrl;
            @__ctrl.ID = "ql1";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "column-center");
            @__ctrl.EditorStyle = Quill.NET.EditorStyle.SerifFont;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Its only parsed child is this whitespace literal, which carries no content.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                  "));
            return @__ctrl;
        }

        /// <summary>
        /// Same as the ql1 builder, but it publishes through ql2 with ID ql2. The two IDs must stay
        /// distinct because both controls are children of the same form.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private Quill.NET.QuillControl __BuildControlql2() {
            global::Quill.NET.QuillControl @__ctrl;
            @__ctrl = new global::Quill.NET.QuillControl("ql:QuillControl");
            this.ql2 = @__ctrl;
            @__ctrl.ID = "ql2";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "column-center");
            @__ctrl.EditorStyle = Quill.NET.EditorStyle.SerifFont;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                  "));
            return @__ctrl;
        }

        /// <summary>
        /// Builds the form: the script manager first, then markup, the first editor, more markup,
        /// the second editor and the closing markup.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlForm __BuildControlfrmTopLevel() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            global::System.IServiceProvider @__activator = ((System.IServiceProvider)null);
            if ((@__activator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            this.frmTopLevel = @__ctrl;
            @__ctrl.ID = "frmTopLevel";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "margin: 0px; padding: 0px;");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl1;
            // The script manager is appended as the form's first control, ahead of both editors.
            @__ctrl1 = this.__BuildControldsm();
            @__parser.AddParsedSubObject(@__ctrl1);
            // Opens container divs that the final literal closes. Together, the three literals and
            // two editors make balanced HTML, so an edit to one literal needs a matching edit to
            // the others. Each button calls showSaveCancel from the head script and returns false,
            // which keeps these submit inputs from posting the form.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    <div id=\"container\" class=\"container\">\r\n      <div id=\"main\">\r\n        <" +
                        "div id=\"maincontent\" class=\"row Alignleft\">\r\n          <div id=\"upDMD\">\r\n      " +
                        "      <div class=\"row default\" id=\"default\">\r\n              <div class=\"row\">" +
                        "\r\n                <div class=\"row Whitebackground\">\r\n                  <div id" +
                        "=\"divchaptersHeader\" class=\"separatorrow\"><span id=\"ctl00_MainContent_wz_wpConceptTa" +
                        "b_spanChaptersHeader\">VOORSTEL</span></div>\r\n                </div>\r\n             " +
                        "   <div id=\"ctl00_MainContent_wz_wpConceptTab_divBtnCenter_allChapters\" class=\"column" +
                        "-center\" style=\"padding-right: 0;\">\r\n                  <input type=\"submit\" nam" +
                        "e=\"ctl00$MainContent$wz$wpConceptTab$btnEdit_allChapters\" value=\"Wijzig\" onclick=" +
                        "\"enableAllQuillEditors(document,true);showSaveCancel(true);return false;\"\r\n      " +
                        "              id=\"btnEdit_allChapters\" class=\"button green right\" style=\"display: b" +
                        "lock;\" />\r\n                  <input type=\"submit\" name=\"ctl00$MainContent$wz$wpCon" +
                        "ceptTab$btnCancel_allChapters\" value=\"Cancel\" onclick=\"cancelAllQuillEditors(docum" +
                        "ent);showSaveCancel(false);return false;\" \r\n                    id=\"btnCancel_allC" +
                        "hapters\" class=\"button gray right\" style=\"display: none;\" />\r\n                  <" +
                        "input type=\"submit\" name=\"ctl00$MainContent$wz$wpConceptTab$btnSave_allChapters\" v" +
                        "alue=\"Save\" onclick=\"enableAllQuillEditors(document,false);showSaveCancel(fals" +
                        "e);return false;\" \r\n                    id=\"btnSave_allChapters\" class=\"button gre" +
                        "en right\" style=\"display: none;\" />\r\n                </div>\r\n                <d" +
                        "iv id=\"ctl00_MainContent_wz_wpConceptTab_repConcept_ctl01_dmhe_divEditor\" class=\"row" +
                        "\" style=\"background-color: white;\">\r\n                  <div class=\"row singlemarg" +
                        "in\" style=\"background-color: white;\"></div>\r\n                  <div id=\"ctl00_Mai" +
                        "nContent_wz_wpConceptTab_repConcept_ctl01_dmhe_divHeaderLeft_654DFC6D93AE46798C609D1B1A1" +
                        "780BA\" class=\"column-left\"></div>\r\n                  <div id=\"ctl00_MainContent_wz_w" +
                        "pConceptTab_repConcept_ctl01_dmhe_divHeaderCenter_654DFC6D93AE46798C609D1B1A1780BA\" cl" +
                        "ass=\"column-center\">\r\n                    <div id=\"ctl00_MainContent_wz_wpC" +
                        "onceptTab_repConcept_ctl01_dmhe_divTitle_654DFC6D93AE46798C609D1B1A1780BA\" class=\"dmti" +
                        "tle\">Chapter 1</div>\r\n                  </div>\r\n                  <div class=\"co" +
                        "lumn-right\"></div>\r\n                  <div id=\"ctl00_MainContent_wz_wpConceptTab" +
                        "_repConcept_ctl01_dmhe_divTextLeft_654DFC6D93AE46798C609D1B1A1780BA\" class=\"column-left" +
                        "\"></div>\r\n                  "));
            Quill.NET.QuillControl @__ctrl2;
            @__ctrl2 = this.__BuildControlql1();
            // ql1 is placed between the Chapter 1 left text column and the right column written by
            // the next literal.
            @__parser.AddParsedSubObject(@__ctrl2);
            // Closes the Chapter 1 row, then opens the Chapter 2 row with the same three-column
            // layout.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                  <div class=\"column-right\"></div>\r\n                </div>\r\n " +
                        "               <div id=\"ctl00_MainContent_wz_wpConceptTab_repConcept_ctl02_dmhe_d" +
                        "ivEditor\" class=\"row\" style=\"background-color: white;\">\r\n                  <div " +
                        "class=\"row singlemargin\" style=\"background-color: white;\"></div>\r\n              " +
                        "    <div id=\"ctl00_MainContent_wz_wpConceptTab_repConcept_ctl02_dmhe_divHeaderLef" +
                        "t_D28231105B3D460A9D1EB4F212231AA3\" class=\"column-left\"></div>\r\n                  <" +
                        "div id=\"ctl00_MainContent_wz_wpConceptTab_repConcept_ctl02_dmhe_divHeaderCenter_D282" +
                        "31105B3D460A9D1EB4F212231AA3\" class=\"column-center\">\r\n                    <div id=\"" +
                        "ctl00_MainContent_wz_wpConceptTab_repConcept_ctl02_dmhe_divTitle_D28231105B3D460A9D1EB4F2" +
                        "12231AA3\" class=\"dmtitle\">Chapter 2</div>\r\n                  </div>\r\n        " +
                        "          <div class=\"column-right\"></div>\r\n                  <div id=\"ctl00_Ma" +
                        "inContent_wz_wpConceptTab_repConcept_ctl02_dmhe_divTextLeft_D28231105B3D460A9D1EB4F212231" +
                        "AA3\" class=\"column-left\"></div>\r\n                  "));
            Quill.NET.QuillControl @__ctrl3;
            @__ctrl3 = this.__BuildControlql2();
            // ql2 fills the center slot of the Chapter 2 row in the same way as ql1 fills Chapter
            // 1.
            @__parser.AddParsedSubObject(@__ctrl3);
            // Closes the Chapter 2 row and every container div opened before the first editor.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                  <div class=\"column-right\"></div>\r\n                </div>\r\n        " +
                        "      </div>\r\n            </div>\r\n          </div>\r\n        </div>\r\n      </d" +
                        "iv>\r\n    </div>\r\n  "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Applies page settings first, then culture, then appends the top-level content in render
        /// order.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::ASP.quill_aspx @__ctrl) {
            @__ctrl.EnableEventValidation = false;
            @__ctrl.EnableViewStateMac = true;
            // Theme is assigned here because the framework accepts a Theme change only up to the
            // PreInit stage. Setting it later throws InvalidOperationException.
            @__ctrl.Theme = "Dorneno";
            // Runs before any child control is created.
            this.InitializeCulture();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The doctype and opening html tag are plain text ahead of the head control.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www." +
                        "w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html xmlns=\"http://www.w3.org/1999" +
                        "/xhtml\" style=\"background-color: white;\">\r\n"));
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl2;
            @__ctrl2 = this.__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl2);
            // Opens the body between the head and the form.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<body class=\"page\" style=\"overflow-x: hidden\">\r\n  "));
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl3;
            @__ctrl3 = this.__BuildControlfrmTopLevel();
            @__parser.AddParsedSubObject(@__ctrl3);
            // Closes body and html after the form.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        /// <summary>
        /// Called by the base page as the request starts. It builds the control tree before any
        /// lifecycle event runs.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // The base implementation runs first so that the page's framework state exists before
            // the tree is attached.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            // Attaches the list that the constructor built once. Every instance runs the
            // constructor first, so the static field is set by now.
            this.AddWrappedFileDependencies(global::ASP.quill_aspx.__fileDependencies);
            // Looks up ValidateRequestMode by reflection. When the running Control type has no
            // such property, ?. skips the assignment instead of throwing.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }
        
        /// <summary>
        /// Fixed number that identifies this page type. With the view state MAC turned on, it takes
        /// part in view state validation, so changing it makes view state from earlier renders fail
        /// to validate.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 90628608;
        }
        
        /// <summary>
        /// Hands the whole request to the base page, which runs the lifecycle, including
        /// FrameworkInitialize.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

/*
 * Defines the page class for ShowFile.aspx. It builds the MainContent and TopContent templates for
 * the master page and records the page's file dependencies. The MainContent template holds the
 * smShowFile script manager, with two web-service references, plus inline startup script and the
 * ctlShowFile user control. The TopContent template holds a hidden anonymize block with a label, a
 * hidden validation message and a remarks textarea, plus a filter text box. FrameworkInitialize
 * builds the tree, adds the dependencies and turns on request validation where the framework
 * supports it. Requests are handled by the base ProcessRequest.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    /// showfile_aspx class.
    /// </summary>
    public class showfile_aspx : global::ShowFile, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Construct the page.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public showfile_aspx() {
            // The app-relative path is the base for resolving the page's relative URLs.
            this.AppRelativeVirtualPath = "~/ShowFile.aspx";
            // The dependency list is built once, by the first instance; later instances reuse the
            // static result.
            if ((global::ASP.showfile_aspx.__initialized == false)) {
                string[] dependencies;
                // The page and the two user controls it uses are listed, so changing any of the
                // three files invalidates this compiled page.
                dependencies = new string[3];
                dependencies[0] = "~/ShowFile.aspx";
                dependencies[1] = "~/DornenoShowFile.ascx";
                dependencies[2] = "~/DornenoThumbnailViewer.ascx";
                // Stored in a static field so every instance can hand the same wrapped list to
                // AddWrappedFileDependencies.
                global::ASP.showfile_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.showfile_aspx.__initialized = true;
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
                // A direct cast; an application instance that is not global_asax throws
                // InvalidCastException.
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.ServiceReference __BuildControl__control3() {
            global::System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new global::System.Web.UI.ServiceReference();
            // A service reference makes the script manager emit a client-side proxy, so page
            // script can call this .asmx service.
            @__ctrl.Path = "~/WebServices/EditFormServices.asmx";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.ServiceReference __BuildControl__control4() {
            global::System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new global::System.Web.UI.ServiceReference();
            // A second reference, giving client script a proxy for the background service as well.
            @__ctrl.Path = "~/WebServices/BackgroundService.asmx";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control2(global::System.Web.UI.ServiceReferenceCollection @__ctrl) {
            global::System.Web.UI.ServiceReference __ctrl1 = this.__BuildControl__control3();
            // Both references go into the script manager's Services collection, one proxy per
            // service.
            @__ctrl.Add(__ctrl1);
            global::System.Web.UI.ServiceReference __ctrl2 = this.__BuildControl__control4();
            @__ctrl.Add(__ctrl2);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.TorraDex.DornenoScriptManager __BuildControlsmShowFile() {
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl;
            @__ctrl = this.smShowFile;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoScriptManager)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoScriptManager))));
            }
            else {
                @__ctrl = new global::Dorneno.TorraDex.DornenoScriptManager();
            }
            this.smShowFile = @__ctrl;
            // TemplateControl is set to the page so the script manager, built inside a content
            // template, resolves paths and events against this page.
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "smShowFile";
            // Globalization and localization are switched on, so client script gets culture
            // formatting data and localized script resources.
            @__ctrl.EnableScriptGlobalization = true;
            @__ctrl.EnableScriptLocalization = true;
            this.__BuildControl__control2(@__ctrl.Services);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.TorraDex.DornenoShowFile __BuildControlctlShowFile() {
            global::Dorneno.TorraDex.DornenoShowFile @__ctrl;
            @__ctrl = this.ctlShowFile;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoShowFile)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoShowFile))));
            }
            else {
                @__ctrl = new global::Dorneno.TorraDex.DornenoShowFile();
            }
            this.ctlShowFile = @__ctrl;
            // InitializeAsUserControl must run so the user control builds its own children before
            // it is used.
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "ctlShowFile";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlContent1(global::System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" <!-- //Pavel/HandlerUI/327 -->\r\n  <!-- >>DDWE/5872-Tomas -->\r\n   "));
            global::Dorneno.TorraDex.DornenoScriptManager __ctrl1 = this.__BuildControlsmShowFile();
            @__parser.AddParsedSubObject(__ctrl1);
            // The inline script runs as soon as it is parsed, registering the ShowFile window and
            // attaching pageLoadedHandler to the PageRequestManager; that needs the Microsoft Ajax
            // client library loaded by smShowFile above it, and pageLoadedHandler must already be
            // defined.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    \r\n    <script type=\"text/javascript\" language=\"javascript\">\r\n      //>>DDW" +
                    "E/5872-Tomas\r\n      function DornenoEventInitShowFile() {\r\n        DornenoEventRe" +
                    "gisterWindow(\'ShowFile\', null, null);\r\n      }\r\n      // KM 10297: Removed Sh" +
                    "owFileChecked event handling; replaced by hidden postback variable\r\n      Deco" +
                    "sEventInitShowFile();\r\n      var prm = Sys.WebForms.PageRequestManager.getInsta" +
                    "nce();\r\n      prm.add_pageLoaded(pageLoadedHandler);\r\n      //<<DDWE/5872-Tomas" +
                    "\r\n    </script>\r\n  <!-- <<DDWE/5872-Tomas -->\r\n  "));
            // The file-display user control comes after the script, inside the same content
            // template.
            global::Dorneno.TorraDex.DornenoShowFile __ctrl2 = this.__BuildControlctlShowFile();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label __BuildControllblAnonymizeInfo() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = this.lblAnonymizeInfo;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblAnonymizeInfo = @__ctrl;
            // The page theme's skin is applied before the ID is set; the label starts with no
            // text.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblAnonymizeInfo";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField __BuildControlhdnFileValidationMsg() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = this.hdnFileValidationMsg;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            this.hdnFileValidationMsg = @__ctrl;
            @__ctrl.ID = "hdnFileValidationMsg";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTextArea __BuildControltxtRemarks() {
            global::System.Web.UI.HtmlControls.HtmlTextArea @__ctrl;
            @__ctrl = this.txtRemarks;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTextArea)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTextArea))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTextArea();
            }
            this.txtRemarks = @__ctrl;
            @__ctrl.ID = "txtRemarks";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "txtAnonymizeRemarks");
            // The textarea renders with 3 rows and 50 columns.
            @__ctrl.Rows = 3;
            @__ctrl.Cols = 50;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivAnonymize() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divAnonymize = @__ctrl;
            // TemplateControl points at the page because the div is built inside a content
            // template.
            @__ctrl.TemplateControl = this;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "no-animation");
            @__ctrl.ID = "divAnonymize";
            // The whole anonymize block, including its label, hidden field and textarea, is not
            // rendered until code sets Visible to true.
            @__ctrl.Visible = false;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n   <div class=\"row LabelStyle\">\r\n    <img src=\"images/notificon_info.png\" id=" +
                    "\"imgSignInfoMsg\">&nbsp;"));
            global::System.Web.UI.WebControls.Label __ctrl1 = this.__BuildControllblAnonymizeInfo();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            global::System.Web.UI.WebControls.HiddenField __ctrl2 = this.__BuildControlhdnFileValidationMsg();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n   </div>\r\n    <div class=\"row\">\r\n      "));
            global::System.Web.UI.HtmlControls.HtmlTextArea __ctrl3 = this.__BuildControltxtRemarks();
            @__parser.AddParsedSubObject(__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    </div>\r\n  "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControltxtFilter() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = this.txtFilter;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.txtFilter = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtFilter";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("autocomplete", "off");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onkeydown", "doPostbackOnEnter(event);");
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivFilter() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divFilter = @__ctrl;
            @__ctrl.TemplateControl = this;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "filtertextboxcontainer no-animation");
            // Unlike divAnonymize, the filter div stays visible by default.
            @__ctrl.ID = "divFilter";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("  \r\n    "));
            global::System.Web.UI.WebControls.TextBox __ctrl1 = this.__BuildControltxtFilter();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControltop(global::System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Both divs are wrapped in one row div inside the TopContent template.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n <div class=\"row\">\r\n  "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1 = this.__BuildControldivAnonymize();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  \r\n  "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl2 = this.__BuildControldivFilter();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n </div>\r\n"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(showfile_aspx @__ctrl) {
            // View state is off for the page, and so is event validation, so postback values are
            // not checked against what was rendered.
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            // The theme is set while the tree is being built, before the skinned controls apply it
            // in their own builders.
            @__ctrl.Theme = "Dorneno";
            // InitializeCulture runs before the content templates are registered, so the request
            // culture is in place before any child controls exist.
            this.InitializeCulture();
            // Each template is stored under a name that must match a ContentPlaceHolder ID in the
            // master page; the template runs only when that placeholder is instantiated.
            this.AddContentTemplate("MainContent", new global::System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControlContent1)));
            this.AddContentTemplate("TopContent", new global::System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControltop)));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Only whitespace literals are added directly to the page; all the visible content
            // comes from the two templates.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n\r\n"));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            // Registers the dependency list made once in the constructor, so edits to any listed
            // file trigger a recompile.
            this.AddWrappedFileDependencies(global::ASP.showfile_aspx.@__fileDependencies);
            // The property is looked up by reflection; where it is missing, ?. skips the call, and
            // where it exists, value 1 sets ValidateRequestMode to Enabled.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // A fixed hash that identifies this page type, used by the framework when checking
            // view state, so it is the same for every instance.
            return 720442271;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            // The page lifecycle runs entirely in the base ProcessRequest.
            base.ProcessRequest(context);
        }
    }
}

#pragma warning restore 1591

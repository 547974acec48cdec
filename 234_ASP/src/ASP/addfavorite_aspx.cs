/*
 * Defines the add-favorite page, which fills the MainContent area of its master page with a script
 * manager, an inline registration script, a label and text box inside a div, and a save button.
 * The constructor records the page file as a dependency once per application domain.
 * FrameworkInitialize builds the tree, attaches that dependency to the response and turns on
 * request validation. The content itself is built only when the master page instantiates the
 * template registered for MainContent, and each control is stored in the inherited field of the
 * same name.
 */
namespace ASP {
    using System.Web;
    using System.Web.Caching;
    using System.Web.Configuration;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Web.Security.AntiXss;

    #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/AddFavorite.aspx"
    /// <summary>
    /// Because the class implements IRequiresSessionState, requests to this page get read-write
    /// session state, which the base class's code can use through Session.
    /// </summary>
    public class addfavorite_aspx : global::Dorneno.SydaFen.AddFavorite, global::System.Web.SessionState.IRequiresSessionState, global::System.Web.IHttpHandler {
        
        private static bool __initialized;
        
        /// <summary>
        /// Holds the wrapped dependency list, computed by the first instance and reused for every
        /// later request.
        /// </summary>
        private static object __fileDependencies;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public addfavorite_aspx() {
            this.AppRelativeVirtualPath = "~/AddFavorite.aspx";
            // Only the first instance builds the dependency list from the page's own path; later
            // instances skip this block and use the stored value.
            if ((global::ASP.addfavorite_aspx.__initialized == false)) {
                string[] dependencies;
                dependencies = new string[1];
                dependencies[0] = "~/AddFavorite.aspx";
                global::ASP.addfavorite_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.addfavorite_aspx.__initialized = true;
            }
        }
        
        /// <summary>
        /// Direct cast of the request's profile; it throws InvalidCastException if the configured
        /// profile object is not a DefaultProfile.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Direct cast of the request's application object; it throws unless that object is the
        /// global_asax type.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Creates the script manager, binds it to this page as its template control, and applies
        /// the page's stylesheet theme skin before setting its own properties, so the values set
        /// below override the skin.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.TorraDex.DornenoScriptManager __BuildControlsmAddFavorite() {
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoScriptManager)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoScriptManager))));
            }
            else {
                @__ctrl = new global::Dorneno.TorraDex.DornenoScriptManager();
            }
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/AddFavorite.aspx"
            this.smAddFavorite = @__ctrl;
            
            #line default
            #line hidden
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/AddFavorite.aspx"
            ((global::System.Web.UI.Control)(@__ctrl)).TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/AddFavorite.aspx"
            ((global::System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(((global::System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/AddFavorite.aspx"
            @__ctrl.ID = "smAddFavorite";
            
            #line default
            #line hidden
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/AddFavorite.aspx"
            // With script globalization and localization on, client scripts format values using
            // the server's current culture and load culture-specific script resources.
            @__ctrl.EnableScriptGlobalization = true;
            
            #line default
            #line hidden
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/AddFavorite.aspx"
            @__ctrl.EnableScriptLocalization = true;
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption label placed beside the text box. No text is given here, so it renders empty
        /// unless its Text is set in code.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label __BuildControllblAddFavorite() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/AddFavorite.aspx"
            this.lblAddFavorite = @__ctrl;
            
            #line default
            #line hidden
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/AddFavorite.aspx"
            ((global::System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(((global::System.Web.UI.Page)(this)));

            #line default
            #line hidden
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/AddFavorite.aspx"
            @__ctrl.ID = "lblAddFavorite";
            
            #line default
            #line hidden
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/AddFavorite.aspx"
            @__ctrl.CssClass = "editformfielddesc CancelLabel";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// The text box gets its width from an inline style attribute rather than the Width
        /// property, so the style is written out exactly as given.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControltbAddFavorite() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/AddFavorite.aspx"
            this.tbAddFavorite = @__ctrl;
            
            #line default
            #line hidden
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/AddFavorite.aspx"
            ((global::System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(((global::System.Web.UI.Page)(this)));

            #line default
            #line hidden
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/AddFavorite.aspx"
            @__ctrl.ID = "tbAddFavorite";
            
            #line default
            #line hidden
            @__ctrl.Attributes["style"] = "width:80%";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the settings div and places the label and text box in two consecutive columns of
        /// a row, the second indented by 25px. Each control is added between literal fragments so
        /// that it lands inside its own column div.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivAddFavorite() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/AddFavorite.aspx"
            this.divAddFavorite = @__ctrl;
            
            #line default
            #line hidden
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/AddFavorite.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/AddFavorite.aspx"
            @__ctrl.ID = "divAddFavorite";
            
            #line default
            #line hidden
            @__ctrl.Attributes["class"] = "ItemSettingsDiv";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n<div class=\"row\">\r\n  <div class=\"col_12 omega CancelItemTextAlign\">\r\n    "));
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/AddFavorite.aspx"
            // Building the label here is also what sets lblAddFavorite, and the same holds for
            // tbAddFavorite below, so both fields stay null until this div has been built.
            global::System.Web.UI.WebControls.Label __ctrl1 = this.__BuildControllblAddFavorite();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  </div>\r\n  <div class=\"col_12 omega CancelItemReasonTBDiv\" style=\"margin-left:25px\">\r\n    "));
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/AddFavorite.aspx"
            global::System.Web.UI.WebControls.TextBox __ctrl2 = this.__BuildControltbAddFavorite();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  </div>\r\n</div>\r\n"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the save button, bound to the page and themed in the same way as the script
        /// manager.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button __BuildControlbtnSave() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Button();
            }
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/AddFavorite.aspx"
            this.btnSave = @__ctrl;
            
            #line default
            #line hidden
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/AddFavorite.aspx"
            ((global::System.Web.UI.Control)(@__ctrl)).TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/AddFavorite.aspx"
            ((global::System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(((global::System.Web.UI.Page)(this)));
            
            #line default
            #line hidden
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/AddFavorite.aspx"
            @__ctrl.ID = "btnSave";
            
            #line default
            #line hidden
            @__ctrl.Attributes["AutoPostBack"] = "false";
            @__ctrl.Attributes["click"] = "btn_Save";
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/AddFavorite.aspx"
            // CssClass is written out as the class attribute, carrying all three class names as
            // given.
            @__ctrl.CssClass = "button green bottomright";
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the MainContent content into the container the master page passes in. Order
        /// matters: the script manager comes first, then an inline script that calls a global
        /// function with "AddFavorite" and two nulls. The browser runs that script while parsing,
        /// so the function must already be defined at that point. The settings div and the button
        /// row follow.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlContent1(global::System.Web.UI.Control __ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n "));
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/AddFavorite.aspx"
            global::Dorneno.TorraDex.DornenoScriptManager __ctrl1 = this.__BuildControlsmAddFavorite();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" \r\n  <script type=\"text/javascript\">\r\n    DornenoEventRegisterWindow(\"AddFavorite\", null, null);\r\n  </script>\r\n<div class=\"singlemargin\"></div>\r\n"));
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/AddFavorite.aspx"
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl2 = this.__BuildControldivAddFavorite();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<div class=\"row\">  \r\n    "));
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/AddFavorite.aspx"
            global::System.Web.UI.WebControls.Button __ctrl3 = this.__BuildControlbtnSave();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" \r\n</div>\r\n"));
        }
        
        /// <summary>
        /// Sets page options and registers the content template; nothing is added to the page's own
        /// Controls, since this page's markup lives only in its MainContent template.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.addfavorite_aspx __ctrl) {
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/AddFavorite.aspx"
            __ctrl.EnableEventValidation = false;
            
            #line default
            #line hidden
            // With the view-state MAC on, view state that comes back on postback is checked
            // against its signature, and a value that fails the check is rejected.
            __ctrl.EnableViewStateMac = true;
            // The theme is set during FrameworkInitialize, which runs before PreInit; the
            // framework accepts a Theme change only up to PreInit.
            __ctrl.Theme = "Dorneno";
            // InitializeCulture is virtual, so an override in the base class can set the request's
            // culture here, before the content controls are built.
            this.InitializeCulture();
            // The template builder calls __BuildControlContent1 only when the master page
            // instantiates the MainContent placeholder, so the fields set in that method are null
            // until then.
            this.AddContentTemplate("MainContent", new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControlContent1)));
        }
        
        /// <summary>
        /// Base initialization runs first, then the tree is built, so the content template is
        /// registered before the master page is applied.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            // Adds the page file as a file dependency of the response, so any output-cache entry
            // for this page is dropped when the file changes.
            this.AddWrappedFileDependencies(global::ASP.addfavorite_aspx.__fileDependencies);
            // Marks the form, query string and cookie collections for validation. The check runs
            // when a collection is first read, and input that looks like markup throws
            // HttpRequestValidationException at that point.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed value rather than computing one. The framework folds the page's type
        /// hash into the identifier it uses to sign and check view state, so changing this value
        /// makes view state from pages already served fail on postback.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -1981775014;
        }
        
        /// <summary>
        /// Forwards to the base page processing, which drives the page lifecycle starting with
        /// FrameworkInitialize above.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

#line default
#line hidden

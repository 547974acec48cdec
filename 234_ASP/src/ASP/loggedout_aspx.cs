/*
 * Renders the signed-out page: static HTML with branding, a header, a sign-out message and a
 * post-back form that offers two ways to sign in again, plus a hidden iframe at the end of the
 * body. FrameworkInitialize calls __BuildControlTree, which switches theming and view state off,
 * runs InitializeCulture and then appends literal markup and server controls in document order.
 * Each __BuildControl method creates one control, stores it in its inherited field so the base
 * LoggedOut class can reach it, and nests its own children, so the builders form a tree rooted at
 * __BuildControlTree. The environment picker and wait spinner start with Visible false, so they
 * render nothing unless code sets them visible before rendering. After the tree is built, the
 * static file dependency list is added and input validation is turned on for the request.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Web.Profile;
    using AjaxControlToolkit;
    using Dorneno.TorraDex;
    using Dorneno.SydaFen;
    
    
    /// <summary>
    /// IRequiresSessionState gives each request read-write session state, and IHttpHandler lets
    /// ASP.NET call ProcessRequest on this page directly.
    /// </summary>
    public class loggedout_aspx : global::Dorneno.SydaFen.LoggedOut, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        #line hidden
        
        private static bool @__initialized;
        
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public loggedout_aspx() {
            // Sets the page's app-relative path, used for resolving relative URLs and as the
            // single entry in the dependency list below.
            this.AppRelativeVirtualPath = "~/LoggedOut.aspx";
            // Only the first constructed instance builds the wrapped dependency list; every later
            // instance reuses the stored static object in FrameworkInitialize.
            if ((global::ASP.loggedout_aspx.@__initialized == false)) {
                string[] dependencies;
                dependencies = new string[1];
                dependencies[0] = "~/LoggedOut.aspx";
                global::ASP.loggedout_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.loggedout_aspx.@__initialized = true;
            }
        }

        /// <summary>
        /// Returns the request's profile as DefaultProfile; the explicit cast throws if the profile
        /// object is of another type and yields null if there is none.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Returns the running HttpApplication cast to global_asax; the explicit cast throws if the
        /// instance is of another type.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControltitle() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("title");
            this.title = @__ctrl;
            @__ctrl.ID = "title";
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("JOIN - Logged Out"));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlbranding() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.branding = @__ctrl;
            @__ctrl.ID = "branding";
            @__ctrl.Attributes["style"] = "background-image: url(images/homepagebackgroundimage.jpg)";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlheader() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.header = @__ctrl;
            @__ctrl.ID = "header";
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n          JOIN\r\n        "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlloginMessage() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.loginMessage = @__ctrl;
            @__ctrl.ID = "loginMessage";
            @__ctrl.Attributes["class"] = "groupMargin";
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("You have been signed out from JOIN."));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.ScriptManager @__BuildControlsm() {
            global::System.Web.UI.ScriptManager @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.ScriptManager)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.ScriptManager))));
            }
            else {
                @__ctrl = new global::System.Web.UI.ScriptManager();
            }
            this.sm = @__ctrl;
            @__ctrl.ID = "sm";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblDDEnvironment() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblDDEnvironment = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblDDEnvironment";
            @__ctrl.Text = "Label";
            @__ctrl.AssociatedControlID = "ddlDDEnvironments";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.DropDownList @__BuildControlddlDDEnvironments() {
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.DropDownList)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.DropDownList))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.DropDownList();
            }
            this.ddlDDEnvironments = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ddlDDEnvironments";
            @__ctrl.CssClass = "loginDropdownField";
            @__ctrl.ClientIDMode = System.Web.UI.ClientIDMode.Static;
            @__ctrl.Attributes["onChange"] = "ReloadLoginForSelectedEnvironment(this);";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivDDEnvironments() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divDDEnvironments = @__ctrl;
            @__ctrl.Attributes["class"] = "submitMargin";
            @__ctrl.ID = "divDDEnvironments";
            @__ctrl.Visible = false;
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                      <table class=\"joinnowenv\">\r\n                        <tr>\r\n                " +
                        "          <td class=\"loginlabel\">\r\n                            "));
            global::System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControllblDDEnvironment();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                          <td>\r\n                            "));
            global::System.Web.UI.WebControls.DropDownList @__ctrl2;
            @__ctrl2 = this.@__BuildControlddlDDEnvironments();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                        </tr>\r\n                      </table>\r\n                 " +
                        "   "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlsubmitADFS() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            this.submitADFS = @__ctrl;
            @__ctrl.ID = "submitADFS";
            @__ctrl.Attributes["onclick"] = "window.location.href=\'Default.aspx\';";
            @__ctrl.Attributes["class"] = "submit";
            @__ctrl.Attributes["tabindex"] = "4";
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("Sign in with an organizational account"));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlAnchor @__BuildControlsubmitForms() {
            global::System.Web.UI.HtmlControls.HtmlAnchor @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlAnchor)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlAnchor))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlAnchor();
            }
            this.submitForms = @__ctrl;
            @__ctrl.ID = "submitForms";
            @__ctrl.HRef = "Login.aspx";
            @__ctrl.Attributes["tabindex"] = "5";
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("Sign in using local password verification"));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlloginFormInnerDiv() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.loginFormInnerDiv = @__ctrl;
            @__ctrl.ID = "loginFormInnerDiv";
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                  <div id=\"error\" class=\"fieldMargin error smallText\" style=\"disp" +
                        "lay: none;\">\r\n                    <label id=\"errorText\" for=\"\"></label>\r\n                 " +
                        " </div>\r\n                  <div id=\"formsAuthenticationArea\">\r\n                    "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControldivDDEnvironments();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                    <div id=\"submissionArea\" class=\"submitMargin\">\r\n" +
                        "                      "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2;
            @__ctrl2 = this.@__BuildControlsubmitADFS();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                    </div>\r\n                    <div id=\"alternateSubmission" +
                        "Area\" class=\"submitMargin\">\r\n                      "));
            global::System.Web.UI.HtmlControls.HtmlAnchor @__ctrl3;
            @__ctrl3 = this.@__BuildControlsubmitForms();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                    </div>\r\n                  </div>\r\n                "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlwaitspinner() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.waitspinner = @__ctrl;
            @__ctrl.ID = "waitspinner";
            @__ctrl.Visible = false;
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("<img src=\"images/wait64@2x.gif\" alt=\"wait\" title=\"\" />"));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlloginForm() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            this.loginForm = @__ctrl;
            @__ctrl.Method = "post";
            @__ctrl.ID = "loginForm";
            @__ctrl.Attributes["autocomplete"] = "off";
            @__ctrl.Attributes["novalidate"] = "novalidate";
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                "));
            global::System.Web.UI.ScriptManager @__ctrl1;
            @__ctrl1 = this.@__BuildControlsm();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2;
            @__ctrl2 = this.@__BuildControlloginFormInnerDiv();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl3;
            @__ctrl3 = this.@__BuildControlwaitspinner();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n              "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlIframe @__BuildControlifrForceSignout() {
            global::System.Web.UI.HtmlControls.HtmlIframe @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlIframe)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlIframe))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlIframe();
            }
            this.ifrForceSignout = @__ctrl;
            @__ctrl.ID = "ifrForceSignout";
            @__ctrl.Attributes["style"] = "width:1px;height:1px;border:none;overflow:hidden;visibility:hidden";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(loggedout_aspx @__ctrl) {
            // Turns theming off and clears the theme so no configured theme is applied; the page
            // has no server-side head, which a theme would require.
            @__ctrl.EnableTheming = false;
            @__ctrl.Theme = "";
            // No view state is saved, so values set on controls in code are not carried across
            // post backs and must be set again on each request.
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableViewStateMac = false;
            // Calls InitializeCulture, which a page class can override to set the thread culture,
            // before any child control is created.
            this.InitializeCulture();
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html>\r\n<html>\r\n<head>\r\n  <meta http-equiv=\"X-UA-Compatible\" content=\"IE=Edge\">\r\n" +
                        "  <meta http-equiv=\"Content-Type\" content=\"text/html; charset=UTF-8\">\r\n" +
                        "  <meta name=\"viewport\" content=\"width=device-width, initial-scale=1.0, maximum-scale=1.0, user-scalable=no\">\r\n\r\n" +
                        "  <meta http-equiv=\"cache-control\" content=\"no-cache,no-store\">\r\n" +
                        "  <meta http-equiv=\"pragma\" content=\"no-cache\">\r\n" +
                        "  <meta http-equiv=\"expires\" content=\"-1\">\r\n  "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControltitle();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  <link rel=\"stylesheet\" type=\"text/css\" href=\"css/adfs.css\">\r\n  <link href=\"ima" +
                        "ges/JOIN.ico\" rel=\"shortcut icon\" type=\"image/x-icon\" />\r\n</head>\r\n<body dir=\"ltr" +
                        "\" class=\"body\">\r\n  <div id=\"fullPage\">\r\n    <div id=\"brandingWrapper\" class=" +
                        "\"float\">\r\n      "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2;
            @__ctrl2 = this.@__BuildControlbranding();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    </div>\r\n    <div id=\"contentWrapper\" class=\"float\">\r\n      <div id=\"co" +
                        "ntent\">\r\n        "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl3;
            @__ctrl3 = this.@__BuildControlheader();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        <div id=\"workArea\">\r\n          <div id=\"authArea\" class=\"groupMargin" +
                        "\">\r\n            <div id=\"loginArea\">\r\n              "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl4;
            @__ctrl4 = this.@__BuildControlloginMessage();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n              "));
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl5;
            @__ctrl5 = this.@__BuildControlloginForm();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n              <div class=\"groupMargin\"></div>\r\n            </div>\r\n    " +
                        "        <div id=\"introduction\" class=\"groupMargin\">\r\n            </div>" +
                        "\r\n          </div>\r\n        </div>\r\n      </div>\r\n      <div id=\"footerPlaceh" +
                        "older\"></div>\r\n    </div>\r\n    <div id=\"footer\">\r\n      <div id=\"footerLink" +
                        "s\" class=\"floatReverse\">\r\n        <div><span id=\"copyright\"></span></div>\r\n      </" +
                        "div>\r\n    </div>\r\n  </div>\r\n  "));
            // Adds the hidden iframe as the last element in the body, after the footer.
            global::System.Web.UI.HtmlControls.HtmlIframe @__ctrl6;
            @__ctrl6 = this.@__BuildControlifrForceSignout();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.loggedout_aspx.@__fileDependencies);
            // Request.ValidateInput turns on validation of form, query string and cookie values;
            // they are checked when read, and input that looks like markup then throws
            // HttpRequestValidationException.
            this.Request.ValidateInput();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -1836231657;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

/*
 * Builds the Approval page, a form that asks for a password so that actions needing authentication
 * can finish. The constructor stores the page's file dependencies once in static fields, and
 * FrameworkInitialize builds the tree and attaches them. The tree is a literal doctype, a head and
 * a body. The head holds a fixed title, two stylesheet links and an inline script that reports the
 * result to another window through an event. The body's form holds an information label, a
 * read-only user name box, a password box, two required-field validators and an OK button. The
 * button and both validators share one validation group, and clicking the button runs the base
 * page's LoginButton_Click.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;

        [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public class approval_aspx : global::Dorneno.SydaFen.Approval, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
            
            /// <summary>
            /// Set by the first instance, so the dependency list below is built once and then
            /// shared.
            /// </summary>
            private static bool @__initialized;
            
            /// <summary>
            /// The wrapped dependency list for this page's own file. FrameworkInitialize adds it to
            /// each instance.
            /// </summary>
            private static object @__fileDependencies;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public approval_aspx() {
                this.AppRelativeVirtualPath = "~/Approval.aspx";
                if ((global::ASP.approval_aspx.@__initialized == false)) {
                    string[] dependencies;
                    dependencies = new string[1];
                    dependencies[0] = "~/Approval.aspx";
                    global::ASP.approval_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                    global::ASP.approval_aspx.@__initialized = true;
                }
            }
            
            /// <summary>
            /// The cast throws InvalidCastException if the request's profile is not a
            /// DefaultProfile.
            /// </summary>
            protected System.Web.Profile.DefaultProfile Profile {
                get {
                    return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
                }
            }
            
            /// <summary>
            /// Uses the same cast pattern for the application object, which must be a global_asax
            /// instance.
            /// </summary>
            protected global_asax ApplicationInstance {
                get {
                    return ((global_asax)(this.Context.ApplicationInstance));
                }
            }

            /// <summary>
            /// Creates the title and keeps it in the pageTitle field so page code can change it.
            /// Its initial text, Authenticate, is a literal child.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private System.Web.UI.HtmlControls.HtmlTitle @__BuildControlpageTitle() {
                System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
                System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
                if ((@__serviceProvider != null)) {
                    @__ctrl = ((System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlTitle))));
                }
                else {
                    @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
                }
                this.@pageTitle = @__ctrl;
                @__ctrl.ID = "pageTitle";
                System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("Authenticate"));
                return @__ctrl;
            }
            
            /// <summary>
            /// Adds a stylesheet link to the theme's Join.css. The rel and type values are set
            /// through IAttributeAccessor, which writes them as plain attributes on the tag.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control2() {
                System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
                System.Web.UI.HtmlControls.HtmlLink @__ctrl;
                if ((@__serviceProvider != null)) {
                    @__ctrl = ((System.Web.UI.HtmlControls.HtmlLink)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlLink))));
                }
                else {
                    @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
                }
                @__ctrl.Href = "App_Themes/Dorneno/Join.css?v=24.11.632.37598";
                ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "Stylesheet");
                ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
                return @__ctrl;
            }
            
            /// <summary>
            /// Adds a second link for the font styles. Only rel is set here; no type attribute is
            /// written.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control3() {
                System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
                System.Web.UI.HtmlControls.HtmlLink @__ctrl;
                if ((@__serviceProvider != null)) {
                    @__ctrl = ((System.Web.UI.HtmlControls.HtmlLink)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlLink))));
                }
                else {
                    @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
                }
                @__ctrl.Href = "fonts/fonts.css?v=24.11.632.37598";
                ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
                return @__ctrl;
            }
            
            /// <summary>
            /// Builds the head in render order: the title, the two links, then the inline script
            /// block. The head is stored in Head1 and given an ID, so page code can find it and add
            /// to it.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private System.Web.UI.HtmlControls.HtmlHead @__BuildControlHead1() {
                System.Web.UI.HtmlControls.HtmlHead @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
                this.@Head1 = @__ctrl;
                @__ctrl.ID = "Head1";
                System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.@__BuildControlpageTitle();
                System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
                @__parser.AddParsedSubObject(@__ctrl1);
                System.Web.UI.HtmlControls.HtmlLink @__ctrl2 = this.@__BuildControl__control2();
                @__parser.AddParsedSubObject(@__ctrl2);
                System.Web.UI.HtmlControls.HtmlLink @__ctrl3 = this.@__BuildControl__control3();
                @__parser.AddParsedSubObject(@__ctrl3);
                // The script defines two functions. DornenoEventInit registers this window under
                // the name Approval. SendUserAuthentication alerts a non-empty error message;
                // otherwise it sends a UserAuthenticated event to the window named by sFromWindow.
                // Empty or missing keys and ids are sent as empty strings, and a missing file
                // count as the string 0, so a null sPostbackId arrives as PostbackId "". WaitText
                // is read from oEventData, so that argument must be an object. The function
                // returns false in both branches.
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  <script type=\"text/javascript\" language=\"javascript\">\r\n    function DornenoEventInit() {\r\n      DornenoEventRegisterWindow(\'Approval\', null, null);\r\n    }\r\n\r\n    function SendUserAuthentication(sUserName, sFromWindow, sErrorMessage, sPostbackId, sSignBlobKey, sWFLinkInstanceKey, iFileCount, sHandleType, sNewTabIndex, bAuthenticationCancelled, oEventData) { //DDWE/5597-Anna //DDWE/6062-Bert //Carla/HandlerUI/493 //DWE/9779-Dirk\r\n      if (sErrorMessage && sErrorMessage.length > 0)\r\n        alert(sErrorMessage);\r\n      else\r\n        DornenoEventSend(null, sFromWindow, \"UserAuthenticated\", {\r\n          UserName: sUserName, PostbackId: ((sPostbackId && (sPostbackId.length > 0)) ? sPostbackId : \"\"), WFLinkInstanceKey: ((sWFLinkInstanceKey && sWFLinkInstanceKey.length > 0) ? sWFLinkInstanceKey : \"\"), SignBlobKey: ((sSignBlobKey && sSignBlobKey.length > 0) ? sSignBlobKey : \"\"), FileCount: ((iFileCount) ? iFileCount : \"0\"),\r\n          HandleType: sHandleType, NewTabIndex: sNewTabIndex, AuthenticationCancelled: bAuthenticationCancelled, WaitText : oEventData.WaitText\r\n        }); //DDWE/5597-Anna //DDWE/6062-Bert //Carla/HandlerUI/493 //DWE/9779-Dirk\r\n      return false;\r\n    }\r\n  </script>\r\n"));
                return @__ctrl;
            }
            
            /// <summary>
            /// Builds the bold information label at the top of the form, with a fixed English
            /// message.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private System.Web.UI.WebControls.Label @__BuildControllblInfo() {
                System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
                System.Web.UI.WebControls.Label @__ctrl;
                if ((@__serviceProvider != null)) {
                    @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
                }
                else {
                    @__ctrl = new System.Web.UI.WebControls.Label();
                }
                this.@lblInfo = @__ctrl;
                // The style-sheet skin is applied before the properties below are set, so these
                // explicit values take precedence over any values the skin supplies.
                @__ctrl.ApplyStyleSheetSkin(this);
                @__ctrl.ID = "lblInfo";
                @__ctrl.CssClass = "authenticationwindowlabel";
                ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "font-weight: bold;");
                @__ctrl.Text = "One or more actions require authentication. Please enter your user name and password to complete the action(s)";
                return @__ctrl;
            }
            
            /// <summary>
            /// Label for the user name box. AssociatedControlID makes it render as a label element
            /// tied to the UserName box.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private System.Web.UI.WebControls.Label @__BuildControlUserNameLabel() {
                System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
                System.Web.UI.WebControls.Label @__ctrl;
                if ((@__serviceProvider != null)) {
                    @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
                }
                else {
                    @__ctrl = new System.Web.UI.WebControls.Label();
                }
                this.@UserNameLabel = @__ctrl;
                @__ctrl.ApplyStyleSheetSkin(this);
                @__ctrl.ID = "UserNameLabel";
                @__ctrl.AssociatedControlID = "UserName";
                @__ctrl.CssClass = "authenticationwindowlabel";
                System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("User Name"));
                return @__ctrl;
            }
            
            /// <summary>
            /// The user name box is stored in the UserName field and is both read-only and
            /// disabled, so the user cannot type into it. Browsers do not submit disabled inputs,
            /// so its value has to come from the server rather than from the posted form.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private System.Web.UI.WebControls.TextBox @__BuildControlUserName() {
                System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
                System.Web.UI.WebControls.TextBox @__ctrl;
                if ((@__serviceProvider != null)) {
                    @__ctrl = ((System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.TextBox))));
                }
                else {
                    @__ctrl = new System.Web.UI.WebControls.TextBox();
                }
                this.@UserName = @__ctrl;
                @__ctrl.ApplyStyleSheetSkin(this);
                @__ctrl.ID = "UserName";
                @__ctrl.ReadOnly = true;
                @__ctrl.Enabled = false;
                @__ctrl.CssClass = "authenticationwindowTB";
                return @__ctrl;
            }
            
            /// <summary>
            /// Validator for the user name box. It shows an asterisk as its visible text and uses
            /// the message as both error text and tooltip.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlUserNameRequired() {
                System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
                System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
                if ((@__serviceProvider != null)) {
                    @__ctrl = ((System.Web.UI.WebControls.RequiredFieldValidator)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.RequiredFieldValidator))));
                }
                else {
                    @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
                }
                this.@UserNameRequired = @__ctrl;
                @__ctrl.ApplyStyleSheetSkin(this);
                @__ctrl.ID = "UserNameRequired";
                @__ctrl.ControlToValidate = "UserName";
                @__ctrl.ErrorMessage = "User Name is required.";
                @__ctrl.ToolTip = "User Name is required.";
                // This group name is shared with the password validator and the OK button, so
                // clicking OK runs only these two validators.
                @__ctrl.ValidationGroup = "ctl00$Login1";
                System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("*"));
                return @__ctrl;
            }
            
            /// <summary>
            /// Label for the password box, tied to it through AssociatedControlID.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private System.Web.UI.WebControls.Label @__BuildControlPasswordLabel() {
                System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
                System.Web.UI.WebControls.Label @__ctrl;
                if ((@__serviceProvider != null)) {
                    @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
                }
                else {
                    @__ctrl = new System.Web.UI.WebControls.Label();
                }
                this.@PasswordLabel = @__ctrl;
                @__ctrl.ApplyStyleSheetSkin(this);
                @__ctrl.ID = "PasswordLabel";
                @__ctrl.AssociatedControlID = "Password";
                @__ctrl.CssClass = "authenticationwindowlabel";
                System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("Password"));
                return @__ctrl;
            }
            
            /// <summary>
            /// Password box. Password mode renders a masked input, and the server does not write
            /// its value back into the page after a postback.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private System.Web.UI.WebControls.TextBox @__BuildControlPassword() {
                System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
                System.Web.UI.WebControls.TextBox @__ctrl;
                if ((@__serviceProvider != null)) {
                    @__ctrl = ((System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.TextBox))));
                }
                else {
                    @__ctrl = new System.Web.UI.WebControls.TextBox();
                }
                this.@Password = @__ctrl;
                @__ctrl.ApplyStyleSheetSkin(this);
                @__ctrl.ID = "Password";
                @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.Password;
                @__ctrl.CssClass = "authenticationwindowTB";
                return @__ctrl;
            }
            
            /// <summary>
            /// Validator for the password box. It uses the same group and display as the user name
            /// validator, so an empty password makes validation fail when OK is clicked.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlPasswordRequired() {
                System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
                System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
                if ((@__serviceProvider != null)) {
                    @__ctrl = ((System.Web.UI.WebControls.RequiredFieldValidator)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.RequiredFieldValidator))));
                }
                else {
                    @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
                }
                this.@PasswordRequired = @__ctrl;
                @__ctrl.ApplyStyleSheetSkin(this);
                @__ctrl.ID = "PasswordRequired";
                @__ctrl.ControlToValidate = "Password";
                @__ctrl.ErrorMessage = "Password is required.";
                @__ctrl.ToolTip = "Password is required.";
                @__ctrl.ValidationGroup = "ctl00$Login1";
                System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("*"));
                return @__ctrl;
            }
            
            /// <summary>
            /// Builds the OK button. It carries the command name Login, and clicking it validates
            /// the shared group.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private System.Web.UI.WebControls.Button @__BuildControlLoginButton() {
                System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
                System.Web.UI.WebControls.Button @__ctrl;
                if ((@__serviceProvider != null)) {
                    @__ctrl = ((System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Button))));
                }
                else {
                    @__ctrl = new System.Web.UI.WebControls.Button();
                }
                this.@LoginButton = @__ctrl;
                @__ctrl.ApplyStyleSheetSkin(this);
                @__ctrl.ID = "LoginButton";
                @__ctrl.CommandName = "Login";
                @__ctrl.Text = "OK";
                @__ctrl.ValidationGroup = "ctl00$Login1";
                @__ctrl.CssClass = "bottomright button green";
                // Removing the handler before adding it keeps a single subscription to
                // LoginButton_Click, even if the same button instance were wired twice.
                @__ctrl.Click -= new System.EventHandler(base.LoginButton_Click);
                @__ctrl.Click += new System.EventHandler(base.LoginButton_Click);
                return @__ctrl;
            }
            
            /// <summary>
            /// Builds the form in page order: the info label; the user name label, box and
            /// validator; the password label, box and validator; then the button, with literal
            /// layout markup in between. The order of these AddParsedSubObject calls is the order
            /// in which the markup renders.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private System.Web.UI.HtmlControls.HtmlForm @__BuildControlfrmApproval() {
                System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
                System.Web.UI.HtmlControls.HtmlForm @__ctrl;
                if ((@__serviceProvider != null)) {
                    @__ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
                }
                else {
                    @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
                }
                this.@frmApproval = @__ctrl;
                @__ctrl.ID = "frmApproval";
                System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <div class=\"singlemargin\"></div>\r\n\r\n    <div class=\"row\">\r\n      <div class=\"col_12 last authenticationwindowtextdiv\">\r\n        "));
                System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblInfo();
                @__parser.AddParsedSubObject(@__ctrl1);
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      </div>\r\n    </div>\r\n\r\n    <div class=\"row singlemargin\"></div>\r\n\r\n    <div class=\"row\">\r\n      <div class=\"col_3 authenticationwindowtextdiv\">\r\n        "));
                System.Web.UI.WebControls.Label @__ctrl2 = this.@__BuildControlUserNameLabel();
                @__parser.AddParsedSubObject(@__ctrl2);
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      </div>\r\n      <div class=\"col_8 authenticationwindowtbdiv\">\r\n        "));
                System.Web.UI.WebControls.TextBox @__ctrl3 = this.@__BuildControlUserName();
                @__parser.AddParsedSubObject(@__ctrl3);
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <!-- KM 6381 -->\r\n        "));
                System.Web.UI.WebControls.RequiredFieldValidator @__ctrl4 = this.@__BuildControlUserNameRequired();
                @__parser.AddParsedSubObject(@__ctrl4);
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      </div>\r\n    </div>\r\n\r\n    <div class=\"row\">\r\n      <div class=\"col_3 authenticationwindowtextdiv\">\r\n        "));
                System.Web.UI.WebControls.Label @__ctrl5 = this.@__BuildControlPasswordLabel();
                @__parser.AddParsedSubObject(@__ctrl5);
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      </div>\r\n      <div class=\"col_8 authenticationwindowtbdiv\">\r\n        "));
                System.Web.UI.WebControls.TextBox @__ctrl6 = this.@__BuildControlPassword();
                @__parser.AddParsedSubObject(@__ctrl6);
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
                System.Web.UI.WebControls.RequiredFieldValidator @__ctrl7 = this.@__BuildControlPasswordRequired();
                @__parser.AddParsedSubObject(@__ctrl7);
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      </div>\r\n    </div>\r\n    \r\n    <div class=\"row\">\r\n      "));
                System.Web.UI.WebControls.Button @__ctrl8 = this.@__BuildControlLoginButton();
                @__parser.AddParsedSubObject(@__ctrl8);
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("            \r\n    </div>\r\n    \r\n  "));
                return @__ctrl;
            }
            
            /// <summary>
            /// Sets the page options, then adds the children in this order: the doctype and opening
            /// html tag, the head, the opening body tag, the form, and the closing markup.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void @__BuildControlTree(approval_aspx @__ctrl) {
                // With auto, the culture and UI culture are taken from the browser's language
                // header. Both are set before InitializeCulture is called below.
                @__ctrl.Culture = "auto";
                @__ctrl.UICulture = "auto";
                @__ctrl.EnableEventValidation = false;
                @__ctrl.Theme = "Dorneno";
                this.InitializeCulture();
                System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<!-- //>>Carla/HandlerUI/600 -->\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));
                System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControlHead1();
                @__parser.AddParsedSubObject(@__ctrl1);
                // The body's inline style uses !important to force a white background with no
                // image, overriding what the page class would otherwise apply.
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body class=\"page\" style=\"background-image: none !important; background-color: white !important;\">\r\n  "));
                System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControlfrmApproval();
                @__parser.AddParsedSubObject(@__ctrl2);
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n<!-- //<<Carla/HandlerUI/600 -->\r\n"));
            }
            
            /// <summary>
            /// Runs the base setup, builds the tree, and then attaches the dependency list the
            /// constructor stored.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void FrameworkInitialize() {
                base.FrameworkInitialize();
                this.@__BuildControlTree(this);
                this.AddWrappedFileDependencies(global::ASP.approval_aspx.@__fileDependencies);
                // Sets ValidateRequestMode to 1 through reflection when Control has that property;
                // otherwise the ?. skips the call.
                typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
            }
            
            /// <summary>
            /// Returns this class's fixed constant, the same for every instance.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override int GetTypeHashCode() {
                return -1151135924;
            }
            
            /// <summary>
            /// Forwards to the base handler unchanged.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override void ProcessRequest(System.Web.HttpContext context) {
                base.ProcessRequest(context);
            }
        }
}

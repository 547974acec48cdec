/*
 * Builds the server control tree and client script of the login screen at ~/Login.aspx on top of
 * its base login page class. The constructor records the page's file dependency once in static
 * fields, and FrameworkInitialize then runs __BuildControlTree, which sets page options and
 * registers the LoginContent template. That template's builder adds a hidden iframe and the login
 * panel. The panel holds an ASP.NET Login control whose layout template is filled by
 * __BuildControl__control2 and its helper builders, plus a hidden button that forwards the Enter
 * key to the visible Login button. __RenderContent1 writes both children by index and then a
 * script block that uses ClientIdPrefix, LoginCaption and NextCaption, which come from the base
 * class.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Dorneno.SydaFen;
using Dorneno.TorraDex;
using static Dorneno.TorraDex.Common;

namespace ASP
{
    /// <summary>
    /// Page class for ~/Login.aspx. It builds the control tree of the login screen on top of
    /// Dorneno.SydaFen.Login, which supplies the handlers and the client-script values wired up
    /// here (LoginForm_OnAuthenticate, LoginForm_OnLoggedIn, btnResendCode_Click, ClientIdPrefix,
    /// LoginCaption, NextCaption).
    /// </summary>
    public class login_aspx : Dorneno.SydaFen.Login, System.Web.IHttpHandler
    {
        /// <summary>
        /// Casts the request's profile to DefaultProfile. A null profile comes back as null, and a
        /// profile of any other class makes the cast throw InvalidCastException.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return ((System.Web.Profile.DefaultProfile)(base.Context.Profile));
            }
        }

        /// <summary>
        /// Casts the running application object to global_asax so page code can use its typed
        /// members. An application object of another class makes the cast throw.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(base.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// Returns a fixed constant for this page type rather than computing one, so the value is
        /// the same for every instance and request.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode()
        {
            return 1175177210;
        }

        /// <summary>
        /// Fills the LoginContent template container. The iframe is added first and the panel
        /// second, and __RenderContent1 depends on that order because it renders Controls[0] and
        /// Controls[1] by index. Swapping the two AddParsedSubObject calls swaps their output, and
        /// adding a control in front of them shifts both indexes.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlContent1(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.HtmlControls.HtmlIframe __ctrl1;
            System.Web.UI.WebControls.Panel __ctrl2;
            __ctrl1 = this.__BuildControlifrSingleLogon();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(__ctrl1);
            __ctrl2 = this.__BuildControlpnlLogin();
            __parser.AddParsedSubObject(__ctrl2);
            // The render delegate replaces the container's default child rendering. Markup and
            // script written only in __RenderContent1 appear only while this delegate is set.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderContent1));
        }

        /// <summary>
        /// Writes the content of the LoginContent region: whitespace, the iframe, the login panel,
        /// and then an inline script. The script copies ClientIdPrefix, LoginCaption and
        /// NextCaption into JavaScript string variables between single quotes. Its two functions
        /// look up elements by joining the prefix with a fixed suffix, so with a prefix of "X" they
        /// look for "X_Login", "X_pnlSingleLogon", "X_divLoginControls" and "X_UserName".
        /// </summary>
        private void __RenderContent1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
        {
            __w.Write("\r\n  ");
            // Index 0 holds the ifrSingleLogon iframe, because __BuildControlContent1 adds it
            // first.
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n  \r\n  ");
            // Index 1 holds pnlLogin, which wraps the Login control and the hidden submit button.
            parameterContainer.Controls[1].RenderControl(__w);
            // Each value is written straight into a quoted script literal. The script's element
            // ids depend on m_sClientIdPrefix matching the prefix that the server-side controls
            // actually render with.
            __w.Write("\r\n\r\n  <script type=\"text/javascript\" language=\"javascript\">\r\n    var m_sClientIdPrefix = \'");
            __w.Write(this.ClientIdPrefix);
            __w.Write("\';\r\n    var m_sLoginCaption = \'");
            __w.Write(this.LoginCaption);
            __w.Write("\';//Enjoin/10799-Omar\r\n    var m_sNextCaption = \'");
            __w.Write(this.NextCaption);
            // btnHiddenSubmit_OnClientClick clicks the element "<prefix>_Login" when it exists,
            // and otherwise does nothing. ShowLoginPanel hides "<prefix>_pnlSingleLogon" and shows
            // "<prefix>_divLoginControls" as a block. It calls HideSplashScreen only when that
            // name is defined, and it focuses "<prefix>_UserName" unless TabletMode() returns
            // true. Each lookup is guarded by an if, so a missing element is skipped. One example
            // is pnlSingleLogon, which is built with Visible = false and is not in the markup
            // until something sets it visible.
            __w.Write("\';//Enjoin/10799-Omar\r\n    function btnHiddenSubmit_OnClientClick() {\r\n      var oLoginBtn = document.getElementById(m_sClientIdPrefix + \"_Login\"); //DWNET/424 - Tarun  //<<Issue/1923-Meera\r\n      if (oLoginBtn)\r\n        oLoginBtn.click();\r\n    }\r\n    function ShowLoginPanel() {\r\n      var oSingleLogon = document.getElementById(m_sClientIdPrefix + \"_pnlSingleLogon\"); //Issue/1923-Meera\r\n      if (oSingleLogon) oSingleLogon.style.display = \"none\";\r\n      var oLogin = document.getElementById(m_sClientIdPrefix + \"_divLoginControls\"); // Joost web/7144 //Issue/1923-Meera\r\n      if (oLogin) {\r\n        oLogin.style.display = \"block\";\r\n        if (typeof HideSplashScreen != \'undefined\') HideSplashScreen();//JoinNow/6976\r\n\r\n        if (!TabletMode()) { // Joost 20121003\r\n          var oInput = document.getElementById(m_sClientIdPrefix + \"_UserName\"); // Joost web/7144 //Issue/1923-Meera\r\n          if (oInput) oInput.focus();\r\n        }\r\n      }\r\n    }\r\n  </script>\r\n\r\n");
        }

        /// <summary>
        /// Creates the iframe that loads SingleLogon.aspx. Because the Src is relative, the browser
        /// resolves it against the login page's own URL. The inline style uses both visibility
        /// hidden and display none, so the frame takes no space and is never seen.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlIframe __BuildControlifrSingleLogon()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.HtmlControls.HtmlIframe __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.HtmlControls.HtmlIframe)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlIframe))));
            }
            else
            {
                __ctrl = new System.Web.UI.HtmlControls.HtmlIframe();
            }
            // Stores the iframe in the ifrSingleLogon member so that page code can reach it by
            // name instead of searching the control tree.
            this.ifrSingleLogon = __ctrl;
            // Sets this page as the control's template control, the context it uses for things
            // such as resolving URLs.
            __ctrl.TemplateControl = this;
            __ctrl.ID = "ifrSingleLogon";
            __ctrl.Src = "SingleLogon.aspx";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "visibility: hidden; display: none");
            return __ctrl;
        }

        /// <summary>
        /// Builds pnlLogin. Its children are, in order: a whitespace literal, the Login control, a
        /// literal opening a hidden div, btnHiddenSubmit, and a literal closing that div. The
        /// DefaultButton setting makes Enter inside the panel go to btnHiddenSubmit. That button's
        /// client handler clicks the real Login button and returns false, so Enter submits through
        /// the same path as a mouse click on Login.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Panel __BuildControlpnlLogin()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Panel __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Panel))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.Panel();
            }
            // Stores the panel in the pnlLogin member for page code.
            this.pnlLogin = __ctrl;
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "pnlLogin";
            // DefaultButton is matched by ID to btnHiddenSubmit, which this method adds to the
            // same panel. Renaming either the ID or this string breaks the Enter-key forwarding.
            __ctrl.DefaultButton = "btnHiddenSubmit";
            __ctrl.CssClass = "loginpanel";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.WebControls.Login __ctrl1;
            __ctrl1 = this.__BuildControlLoginForm();
            __parser.AddParsedSubObject(__ctrl1);
            // The hidden button sits inside a div hidden with display:none rather than being set
            // to Visible = false. This keeps it in the rendered markup, where the panel's
            // default-button handling can reach it.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <div style=\"display: none\">\r\n      "));
            System.Web.UI.WebControls.Button __ctrl2;
            __ctrl2 = this.__BuildControlbtnHiddenSubmit();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    </div>\r\n  "));
            return __ctrl;
        }

        /// <summary>
        /// Builds the ASP.NET Login control and replaces its default layout with the template built
        /// by __BuildControl__control2. With a layout template, the Login control finds its parts
        /// by ID inside the template: the UserName and Password text boxes, plus the optional
        /// RememberMe check box and FailureText literal. It starts authentication on a button whose
        /// CommandName is "Login", so renaming those IDs or that command name changes how the
        /// control works.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Login __BuildControlLoginForm()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Login __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.Login)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Login))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.Login();
            }
            // Stores the control in the LoginForm member. The base class's handlers, wired below,
            // can then use it directly.
            this.LoginForm = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this);
            // The template is compiled into a builder delegate, so __BuildControl__control2 runs
            // each time the Login control instantiates its layout, not at this point.
            __ctrl.LayoutTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control2));
            __ctrl.ID = "LoginForm";
            __ctrl.CssClass = "loginform";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("LoginButtonStyle", "Button");
            __ctrl.LabelStyle.CssClass = "loginform";
            __ctrl.TextBoxStyle.CssClass = "loginform";
            __ctrl.CheckBoxStyle.CssClass = "loginform";
            __ctrl.HyperLinkStyle.CssClass = "loginform";
            __ctrl.LabelStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
            // A single non-breaking space (U+00A0) replaces the control's default title text with
            // a blank that still counts as non-empty.
            __ctrl.TitleText = "\u00A0";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("TableStyle-CssClass", "loginform");
            // Configures the CheckBox, TextBox, Label and HyperLink style objects through small
            // helper builders. Each helper sets CssClass "loginform", and the label helper also
            // aligns left.
            this.__BuildControl__control45(__ctrl.CheckBoxStyle);
            this.__BuildControl__control46(__ctrl.TextBoxStyle);
            this.__BuildControl__control47(__ctrl.LabelStyle);
            this.__BuildControl__control48(__ctrl.HyperLinkStyle);
            // Reads FailureText from the page's local resources using the current UI culture.
            // Convert.ToString turns a missing (null) resource into an empty string rather than
            // throwing. When authentication fails, the Login control writes this text into the
            // template's FailureText literal.
            __ctrl.FailureText = global::System.Convert.ToString(this.GetLocalResourceObject("LoginForm.FailureText"), global::System.Globalization.CultureInfo.CurrentCulture);
            // LoginForm_OnAuthenticate decides whether the credentials are accepted by setting the
            // event's Authenticated flag. The Login control raises LoggedIn only after that flag
            // is true.
            __ctrl.Authenticate += new System.Web.UI.WebControls.AuthenticateEventHandler(this.LoginForm_OnAuthenticate);
            __ctrl.LoggedIn += new System.EventHandler(this.LoginForm_OnLoggedIn);
            return __ctrl;
        }

        /// <summary>
        /// Fills the Login control's layout template. In order, it adds a header linking to
        /// Login.aspx with the logo image and the title label, a second logo, the divHello,
        /// divEnterPassword and divEnterOTP blocks, pnlSingleLogon, divLoginControls with the input
        /// fields and button, and an error row holding the FailureText literal. The controls built
        /// here are not assigned to page members, so code that needs them has to find them through
        /// the template container.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control2(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <div class=\"row loginrow hidden-enjoin\" id=\"divLoginHeader\" style=\"padding-top: 30px; border-top: 0px; max-width: 450px;\">  \r\n          <a href=\"Login.aspx\" style=\"text-decoration: none;\">\r\n            "));
            System.Web.UI.WebControls.Image __ctrl1;
            __ctrl1 = this.__BuildControl__control3();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            System.Web.UI.WebControls.Label __ctrl2;
            __ctrl2 = this.__BuildControl__control4();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </a>\r\n        </div>\r\n        \r\n        \r\n        \r\n        <div class=\"enjoin-logo display-enjoin\">\r\n          "));
            System.Web.UI.WebControls.Image __ctrl3;
            __ctrl3 = this.__BuildControl__control5();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        </div>\r\n        \r\n        "));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl4;
            __ctrl4 = this.__BuildControl__control6();
            __parser.AddParsedSubObject(__ctrl4);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        \r\n        "));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl5;
            __ctrl5 = this.__BuildControl__control9();
            __parser.AddParsedSubObject(__ctrl5);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        \r\n        "));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl6;
            __ctrl6 = this.__BuildControl__control14();
            __parser.AddParsedSubObject(__ctrl6);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        \r\n        \r\n        \r\n        \r\n        "));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl7;
            __ctrl7 = this.__BuildControl__control19();
            __parser.AddParsedSubObject(__ctrl7);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        \r\n        "));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl8;
            __ctrl8 = this.__BuildControl__control20();
            __parser.AddParsedSubObject(__ctrl8);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <div class=\"loginlabelerror enjoin-loginrow enjoin-noborder\"> \r\n          "));
            System.Web.UI.WebControls.Literal __ctrl9;
            __ctrl9 = this.__BuildControl__control44();
            __parser.AddParsedSubObject(__ctrl9);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        </div>\r\n      "));
        }

        /// <summary>
        /// Builds the header logo. The app-relative "~/images/loginlogo.png" is resolved against
        /// the application root when the image renders, so an application at /app serves
        /// /app/images/loginlogo.png.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Image __BuildControl__control3()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Image __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.Image)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Image))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.Image();
            }
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "imgLogo";
            __ctrl.ImageUrl = "~/images/loginlogo.png";
            __ctrl.CssClass = "logo";
            return __ctrl;
        }

        /// <summary>
        /// Builds lblAppTitle with empty text, so it renders as an empty span with class logoname
        /// unless its Text is set later in the request.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControl__control4()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Label __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.Label();
            }
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "lblAppTitle";
            __ctrl.Text = "";
            __ctrl.CssClass = "logoname";
            return __ctrl;
        }

        /// <summary>
        /// Builds the second logo. It is placed inside the "enjoin-logo display-enjoin" div from
        /// the template.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Image __BuildControl__control5()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Image __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.Image)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Image))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.Image();
            }
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "Image1";
            __ctrl.ImageUrl = "~/images/enjoin/join_logo.png";
            __ctrl.CssClass = "join-logo";
            return __ctrl;
        }

        /// <summary>
        /// Builds divHello, a server-side div carrying the "enjoinHello display-enjoin
        /// fieldscontainer" classes. It holds the ltHello greeting and, inside an infoText div, the
        /// ltWelcome text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control6()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            __ctrl.TemplateControl = this;
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "enjoinHello display-enjoin fieldscontainer");
            __ctrl.ID = "divHello";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The literal keeps the markup's HTML comment, so that comment is sent to the browser
            // as part of the page.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n          <!-- Enjoin/85601 - Kiran -->\r\n          "));
            System.Web.UI.WebControls.Literal __ctrl1;
            __ctrl1 = this.__BuildControl__control7();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          <div class=\"infoText\">\r\n            "));
            System.Web.UI.WebControls.Literal __ctrl2;
            __ctrl2 = this.__BuildControl__control8();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </div>\r\n        "));
            return __ctrl;
        }

        /// <summary>
        /// Builds ltHello. Its text comes from resource key "ltLogin.Text", which is not the same
        /// as its ID, so a rename has to keep the ID and the key apart. A missing key yields an
        /// empty string.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Literal __BuildControl__control7()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Literal __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.Literal)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Literal))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.Literal();
            }
            __ctrl.ID = "ltHello";
            __ctrl.Text = global::System.Convert.ToString(this.GetLocalResourceObject("ltLogin.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }

        /// <summary>
        /// Builds ltWelcome from resource key "ltWelcome.Text". A missing key yields an empty
        /// string.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Literal __BuildControl__control8()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Literal __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.Literal)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Literal))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.Literal();
            }
            __ctrl.ID = "ltWelcome";
            __ctrl.Text = global::System.Convert.ToString(this.GetLocalResourceObject("ltWelcome.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }

        /// <summary>
        /// Builds divEnterPassword with the "hidden-enjoin" class. It holds the ltEnterPassword
        /// heading and a back control that returns to the email address view.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control9()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            __ctrl.TemplateControl = this;
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "enjoinHello hidden-enjoin fieldscontainer");
            __ctrl.ID = "divEnterPassword";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "));
            System.Web.UI.WebControls.Literal __ctrl1;
            __ctrl1 = this.__BuildControl__control10();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl2;
            __ctrl2 = this.__BuildControl__control11();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            return __ctrl;
        }

        /// <summary>
        /// Builds ltEnterPassword from resource key "ltEnterPassword.Text".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Literal __BuildControl__control10()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Literal __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.Literal)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Literal))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.Literal();
            }
            __ctrl.ID = "ltEnterPassword";
            __ctrl.Text = global::System.Convert.ToString(this.GetLocalResourceObject("ltEnterPassword.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }

        /// <summary>
        /// Builds a back control as a plain div with no server ID. Its onclick calls
        /// showEmailAddressView(true) in the browser, and no postback is involved. It contains the
        /// back arrow image and the lblEmail label.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control11()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "emailBackbutton");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onclick", "showEmailAddressView(true)");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            System.Web.UI.WebControls.Image __ctrl1;
            __ctrl1 = this.__BuildControl__control12();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            System.Web.UI.WebControls.Label __ctrl2;
            __ctrl2 = this.__BuildControl__control13();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "));
            return __ctrl;
        }

        /// <summary>
        /// Builds imgBack, the left-arrow image shown inside the email back control.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Image __BuildControl__control12()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Image __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.Image)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Image))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.Image();
            }
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "imgBack";
            __ctrl.ImageUrl = "~/images/enjoin/enjoin_left_arrow.png";
            __ctrl.CssClass = "img-enjoin-back";
            return __ctrl;
        }

        /// <summary>
        /// Builds lblEmail with empty text. Its "lbl-email" class is set as a raw attribute through
        /// IAttributeAccessor, and because CssClass is left unset, that attribute becomes the
        /// rendered class.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControl__control13()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Label __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.Label();
            }
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "lblEmail";
            __ctrl.Text = "";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "lbl-email");
            return __ctrl;
        }

        /// <summary>
        /// Builds divEnterOTP, which has the same shape as divEnterPassword: the ltEnterOTP heading
        /// plus a back control. Its back control calls showOTPEmailWindow(true) instead.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control14()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            __ctrl.TemplateControl = this;
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "enjoinHello hidden-enjoin fieldscontainer");
            __ctrl.ID = "divEnterOTP";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "));
            System.Web.UI.WebControls.Literal __ctrl1;
            __ctrl1 = this.__BuildControl__control15();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl2;
            __ctrl2 = this.__BuildControl__control16();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            return __ctrl;
        }

        /// <summary>
        /// Builds ltEnterOTP from resource key "ltEnterOTP.Text".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Literal __BuildControl__control15()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Literal __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.Literal)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Literal))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.Literal();
            }
            __ctrl.ID = "ltEnterOTP";
            __ctrl.Text = global::System.Convert.ToString(this.GetLocalResourceObject("ltEnterOTP.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }

        /// <summary>
        /// Builds the OTP back control as a plain div without a server ID. Its onclick runs
        /// showOTPEmailWindow(true) in the browser only.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control16()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "emailBackbutton");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onclick", "showOTPEmailWindow(true);");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            System.Web.UI.WebControls.Image __ctrl1;
            __ctrl1 = this.__BuildControl__control17();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            System.Web.UI.WebControls.Label __ctrl2;
            __ctrl2 = this.__BuildControl__control18();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "));
            return __ctrl;
        }

        /// <summary>
        /// Builds imgBackButton. It uses the same arrow image and class as imgBack, but has its own
        /// ID so the two stay distinct.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Image __BuildControl__control17()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Image __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.Image)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Image))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.Image();
            }
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "imgBackButton";
            __ctrl.ImageUrl = "~/images/enjoin/enjoin_left_arrow.png";
            __ctrl.CssClass = "img-enjoin-back";
            return __ctrl;
        }

        /// <summary>
        /// Builds lblOtpEmail, an empty label with the raw "lbl-email" class, in the same way as
        /// lblEmail.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControl__control18()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Label __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.Label();
            }
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "lblOtpEmail";
            __ctrl.Text = "";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "lbl-email");
            return __ctrl;
        }

        /// <summary>
        /// Builds pnlSingleLogon, a 75px-wide row holding a wait animation. With Visible = false,
        /// the server does not render it at all, so ShowLoginPanel's lookup of
        /// "&lt;prefix&gt;_pnlSingleLogon" finds nothing until page code makes it visible.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control19()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            __ctrl.TemplateControl = this;
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "row");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "width: 75px");
            __ctrl.ID = "pnlSingleLogon";
            __ctrl.Visible = false;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n          <img src=\"images/wait64@2x.gif\" alt=\"wait\" title=\"\" />\r\n        "));
            return __ctrl;
        }

        /// <summary>
        /// Builds divLoginControls, the block that ShowLoginPanel switches to display:block. In
        /// order, it holds the environment picker, email, password, OTP email and OTP rows, an
        /// empty client-side error span, and a button row with Remember Me and the Login button.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control20()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            __ctrl.TemplateControl = this;
            __ctrl.ID = "divLoginControls";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          \r\n          "));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
            __ctrl1 = this.__BuildControl__control21();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          \r\n          "));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl2;
            __ctrl2 = this.__BuildControl__control24();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl3;
            __ctrl3 = this.__BuildControl__control28();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          \r\n          "));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl4;
            __ctrl4 = this.__BuildControl__control32();
            __parser.AddParsedSubObject(__ctrl4);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl5;
            __ctrl5 = this.__BuildControl__control36();
            __parser.AddParsedSubObject(__ctrl5);
            // The errorText span is static, empty markup with no server control behind it.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          \r\n          \r\n          <div class=\"display-enjoin row loginrow errorText\">\r\n            <span class=\"errorText\"></span>\r\n          </div>\r\n          \r\n          <div class=\"row loginrow loginrowbutton\"> <!--//JoinNow/7001-Lina-->\r\n            \r\n            "));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl6;
            __ctrl6 = this.__BuildControl__control41();
            __parser.AddParsedSubObject(__ctrl6);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            \r\n            <div class=\"loginbutton\">\r\n              "));
            System.Web.UI.WebControls.Button __ctrl7;
            __ctrl7 = this.__BuildControl__control43();
            __parser.AddParsedSubObject(__ctrl7);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                   \r\n            </div>\r\n          </div>\r\n        "));
            return __ctrl;
        }

        /// <summary>
        /// Builds divDDEnvironments, holding a label and the environment drop-down. It starts with
        /// Visible = false, so neither control is rendered unless page code turns the div on.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control21()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "row loginrow display-enjoin fieldscontainer");
            __ctrl.ID = "divDDEnvironments";
            __ctrl.Visible = false;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n            <div class=\"loginlabel\">\r\n              "));
            System.Web.UI.WebControls.Label __ctrl1;
            __ctrl1 = this.__BuildControl__control22();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </div>\r\n            <div class=\"logintextfield\" style=\"padding-bottom: 30px;\">\r\n              "));
            System.Web.UI.WebControls.DropDownList __ctrl2;
            __ctrl2 = this.__BuildControl__control23();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </div>\r\n          "));
            return __ctrl;
        }

        /// <summary>
        /// Builds lblDDEnvironment, whose final text comes from resource key
        /// "DDEnvironmentLabel.Text". AssociatedControlID makes the label render as a label element
        /// pointing at the drop-down. If ddlDDEnvironments cannot be found when the label renders,
        /// rendering throws.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControl__control22()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Label __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.Label();
            }
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "lblDDEnvironment";
            __ctrl.Text = "Label";
            __ctrl.AssociatedControlID = "ddlDDEnvironments";
            __ctrl.Text = global::System.Convert.ToString(this.GetLocalResourceObject("DDEnvironmentLabel.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }

        /// <summary>
        /// Builds ddlDDEnvironments with no items; any options must be added elsewhere.
        /// ClientIDMode.Static makes its client id exactly "ddlDDEnvironments", whatever naming
        /// containers surround it. A change runs ReloadLoginForSelectedEnvironment(this) in the
        /// browser.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.DropDownList __BuildControl__control23()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.DropDownList __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.DropDownList)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.DropDownList))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.DropDownList();
            }
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "ddlDDEnvironments";
            __ctrl.CssClass = "loginDropdownField";
            __ctrl.ClientIDMode = System.Web.UI.ClientIDMode.Static;
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onChange", "ReloadLoginForSelectedEnvironment(this);");
            return __ctrl;
        }

        /// <summary>
        /// Builds divEmail, the user name row. It holds the lblUserName label, the UserName text
        /// box and its required-field validator.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control24()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "row loginrow display-enjoin fieldscontainer");
            __ctrl.ID = "divEmail";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <div class=\"loginlabel\">\r\n              "));
            System.Web.UI.WebControls.Label __ctrl1;
            __ctrl1 = this.__BuildControl__control25();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </div>\r\n            <div class=\"logintextfield\">\r\n              \r\n              \r\n              <div class=\"enjoin-loginrow\">\r\n                <div>\r\n                  "));
            System.Web.UI.WebControls.TextBox __ctrl2;
            __ctrl2 = this.__BuildControl__control26();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                  "));
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl3;
            __ctrl3 = this.__BuildControl__control27();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                </div>\r\n              </div>\r\n              \r\n              \r\n            </div>\r\n          "));
            return __ctrl;
        }

        /// <summary>
        /// Builds lblUserName, the label for the UserName box. Its text comes from resource key
        /// "EmailLabel.Text".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControl__control25()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Label __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.Label();
            }
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "lblUserName";
            __ctrl.AssociatedControlID = "UserName";
            __ctrl.Text = global::System.Convert.ToString(this.GetLocalResourceObject("EmailLabel.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }

        /// <summary>
        /// Builds the UserName text box. The Login control requires this exact ID in its layout
        /// template and reads the user name from it. ShowLoginPanel's focus call looks for
        /// "&lt;prefix&gt;_UserName", so it also depends on this box's client id taking that form.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControl__control26()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.TextBox __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.TextBox))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.TextBox();
            }
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "UserName";
            __ctrl.CssClass = "logintextfield";
            return __ctrl;
        }

        /// <summary>
        /// Builds RequiredFieldValidator1, which shows "*" and fails validation when UserName is
        /// empty. This stops the Login button's validated postback.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControl__control27()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.RequiredFieldValidator)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.RequiredFieldValidator))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            }
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "RequiredFieldValidator1";
            __ctrl.ControlToValidate = "UserName";
            __ctrl.Text = "*";
            return __ctrl;
        }

        /// <summary>
        /// Builds divPassword. It holds the password label, the Password box, a static image that
        /// calls togglePasswordVisibility() on click, and the PasswordRequired validator.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control28()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "row loginrow hidden-enjoin fieldscontainer");
            __ctrl.ID = "divPassword";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n            <div class=\"loginlabel enjoin-passworddiv\">\r\n              "));
            System.Web.UI.WebControls.Label __ctrl1;
            __ctrl1 = this.__BuildControl__control29();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </div>\r\n            <div class=\"logintextfield\">\r\n              \r\n              <div class=\"enjoin-loginrow\">\r\n                \r\n                <div style=\"width: 100%;\">\r\n                  <div class=\"left\">\r\n                    "));
            System.Web.UI.WebControls.TextBox __ctrl2;
            __ctrl2 = this.__BuildControl__control30();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    <img src=\"images/enjoin/hide_password.png\" id=\"imgtogglepassword\" class=\"display-enjoin enjoin-togglepassword\" alt=\"image\" onclick=\"togglePasswordVisibility()\" /> <!-- Enjoin/85601 - Kiran --> <!--Enjoin/88236 - Kiran-->\r\n                    "));
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl3;
            __ctrl3 = this.__BuildControl__control31();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                  </div>\r\n                </div>\r\n                \r\n              </div>\r\n              \r\n            </div>\r\n          "));
            return __ctrl;
        }

        /// <summary>
        /// Builds lblPassword, whose final text comes from resource key "PasswordLabel.Text". It is
        /// tied to the Password box through AssociatedControlID.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControl__control29()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Label __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.Label();
            }
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "lblPassword";
            __ctrl.Text = "Label";
            __ctrl.AssociatedControlID = "Password";
            __ctrl.Text = global::System.Convert.ToString(this.GetLocalResourceObject("PasswordLabel.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }

        /// <summary>
        /// Builds the Password text box. The Login control requires this exact ID.
        /// TextBoxMode.Password renders an input of type password, and its value is not written
        /// back into the markup after a postback.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControl__control30()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.TextBox __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.TextBox))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.TextBox();
            }
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "Password";
            __ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.Password;
            __ctrl.CssClass = "logintextfield";
            return __ctrl;
        }

        /// <summary>
        /// Builds PasswordRequired, which shows "*" and fails validation when Password is empty.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControl__control31()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.RequiredFieldValidator)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.RequiredFieldValidator))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            }
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "PasswordRequired";
            __ctrl.ControlToValidate = "Password";
            __ctrl.Text = "*";
            return __ctrl;
        }

        /// <summary>
        /// Builds divOTPEmail, a hidden-by-default row with an email label, the txtOTPEmail box and
        /// its validator. Visible = false keeps the row, and the validator inside it, out of the
        /// rendered page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control32()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "row loginrow display-enjoin fieldscontainer");
            __ctrl.ID = "divOTPEmail";
            __ctrl.Visible = false;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <div class=\"loginlabel\">\r\n              "));
            System.Web.UI.WebControls.Label __ctrl1;
            __ctrl1 = this.__BuildControl__control33();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </div>\r\n            <div class=\"logintextfield\">\r\n              <div class=\"enjoin-loginrow\">\r\n                <div>\r\n                  "));
            System.Web.UI.WebControls.TextBox __ctrl2;
            __ctrl2 = this.__BuildControl__control34();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                  "));
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl3;
            __ctrl3 = this.__BuildControl__control35();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                </div>\r\n              </div>\r\n            </div>\r\n          "));
            return __ctrl;
        }

        /// <summary>
        /// Builds the label named "lbl" for txtOTPEmail. Its text comes from resource key
        /// "EmailAddLabel.Text".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControl__control33()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Label __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.Label();
            }
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "lbl";
            __ctrl.AssociatedControlID = "txtOTPEmail";
            __ctrl.Text = global::System.Convert.ToString(this.GetLocalResourceObject("EmailAddLabel.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }

        /// <summary>
        /// Builds txtOTPEmail. The label and validator in the same row refer to it by this ID.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControl__control34()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.TextBox __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.TextBox))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.TextBox();
            }
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "txtOTPEmail";
            __ctrl.CssClass = "logintextfield";
            return __ctrl;
        }

        /// <summary>
        /// Builds RequiredFieldValidator2 for txtOTPEmail. Because it lies inside divOTPEmail,
        /// which starts with Visible = false, it is not rendered and does not block submission
        /// until that row is shown.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControl__control35()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.RequiredFieldValidator)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.RequiredFieldValidator))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            }
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "RequiredFieldValidator2";
            __ctrl.ControlToValidate = "txtOTPEmail";
            __ctrl.Text = "*";
            return __ctrl;
        }

        /// <summary>
        /// Builds divOTP, hidden by default. It holds the OTP label, the txtOTP box with its
        /// validator, and the resend link in its own logintextfield div.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control36()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "row loginrow display-enjoin fieldscontainer");
            __ctrl.ID = "divOTP";
            __ctrl.Visible = false;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <div class=\"loginlabel\">\r\n              "));
            System.Web.UI.WebControls.Label __ctrl1;
            __ctrl1 = this.__BuildControl__control37();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </div>\r\n            <div class=\"logintextfield\">\r\n              <div class=\"enjoin-loginrow\">\r\n                <div>\r\n                  "));
            System.Web.UI.WebControls.TextBox __ctrl2;
            __ctrl2 = this.__BuildControl__control38();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                  "));
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl3;
            __ctrl3 = this.__BuildControl__control39();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                </div>\r\n              </div>\r\n            </div>\r\n            \r\n            <div class=\"logintextfield\">\r\n              "));
            System.Web.UI.WebControls.LinkButton __ctrl4;
            __ctrl4 = this.__BuildControl__control40();
            __parser.AddParsedSubObject(__ctrl4);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </div>\r\n            \r\n          "));
            return __ctrl;
        }

        /// <summary>
        /// Builds lblOTP from resource key "OTP.Text". It is tied to txtOTP through
        /// AssociatedControlID.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControl__control37()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Label __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.Label();
            }
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "lblOTP";
            __ctrl.AssociatedControlID = "txtOTP";
            __ctrl.Text = global::System.Convert.ToString(this.GetLocalResourceObject("OTP.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }

        /// <summary>
        /// Builds txtOTP. MaxLength = 6 becomes the input's maxlength attribute, so browsers stop
        /// typed input at six characters.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControl__control38()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.TextBox __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.TextBox))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.TextBox();
            }
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "txtOTP";
            __ctrl.MaxLength = 6;
            __ctrl.CssClass = "logintextfield";
            return __ctrl;
        }

        /// <summary>
        /// Builds RequiredFieldValidator3, which fails validation when txtOTP is empty once divOTP
        /// is visible.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControl__control39()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.RequiredFieldValidator)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.RequiredFieldValidator))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            }
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "RequiredFieldValidator3";
            __ctrl.ControlToValidate = "txtOTP";
            __ctrl.Text = "*";
            return __ctrl;
        }

        /// <summary>
        /// Builds btnResendCode. CausesValidation = false lets it post back even when required
        /// fields such as Password or txtOTP are empty, and the postback runs btnResendCode_Click
        /// on the base class. Its text comes from resource key "Resend.Text".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.LinkButton __BuildControl__control40()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.LinkButton __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.LinkButton)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.LinkButton))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.LinkButton();
            }
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "btnResendCode";
            __ctrl.CssClass = "resendCode";
            __ctrl.CausesValidation = false;
            __ctrl.Text = global::System.Convert.ToString(this.GetLocalResourceObject("Resend.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.Click += new System.EventHandler(this.btnResendCode_Click);
            return __ctrl;
        }

        /// <summary>
        /// Builds divRememberMe, which carries the "hidden-enjoin" class and holds only the
        /// RememberMe check box.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control41()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "loginrememberme hidden-enjoin");
            __ctrl.ID = "divRememberMe";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" <!--NB Issue/1393--> \r\n              "));
            System.Web.UI.WebControls.CheckBox __ctrl1;
            __ctrl1 = this.__BuildControl__control42();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            return __ctrl;
        }

        /// <summary>
        /// Builds the RememberMe check box. The Login control looks for this ID in its template to
        /// read whether a persistent login was requested. Its text comes from resource key
        /// "RememberMe.Text".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBox __BuildControl__control42()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.CheckBox __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.CheckBox)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.CheckBox))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.CheckBox();
            }
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "RememberMe";
            __ctrl.Text = global::System.Convert.ToString(this.GetLocalResourceObject("RememberMe.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }

        /// <summary>
        /// Builds the Login button. CommandName "Login" is the command the Login control listens
        /// for to run authentication, so changing it stops this button from logging in.
        /// UseSubmitBehavior renders a submit input. OnClientClick returns the result of
        /// validateAndNavigate(), so a false result cancels the postback in the browser.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button __BuildControl__control43()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Button __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Button))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.Button();
            }
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "Login";
            __ctrl.CommandName = "Login";
            __ctrl.UseSubmitBehavior = true;
            __ctrl.CssClass = "button blue right enjoin-gray";
            __ctrl.OnClientClick = "javascript:return validateAndNavigate()";
            __ctrl.Text = global::System.Convert.ToString(this.GetLocalResourceObject("LoginButton.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("AlternateText", global::System.Convert.ToString(this.GetLocalResourceObject("LoginButton.AlternateText"), global::System.Globalization.CultureInfo.CurrentCulture));
            return __ctrl;
        }

        /// <summary>
        /// Builds the FailureText literal. The Login control finds it by this ID and fills it with
        /// FailureText after a failed attempt. Until then it renders nothing.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Literal __BuildControl__control44()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Literal __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.Literal)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Literal))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.Literal();
            }
            __ctrl.TemplateControl = this;
            __ctrl.ID = "FailureText";
            return __ctrl;
        }

        /// <summary>
        /// Style helper for the Login control's CheckBoxStyle. It sets CssClass "loginform".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control45(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "loginform";
        }

        /// <summary>
        /// Style helper for TextBoxStyle. It sets the same "loginform" class.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control46(System.Web.UI.WebControls.Style __ctrl)
        {
            __ctrl.CssClass = "loginform";
        }

        /// <summary>
        /// Style helper for LabelStyle. It sets the "loginform" class and left horizontal
        /// alignment.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control47(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "loginform";
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
        }

        /// <summary>
        /// Style helper for HyperLinkStyle. It sets the "loginform" class.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control48(System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "loginform";
        }

        /// <summary>
        /// Builds btnHiddenSubmit, the DefaultButton of pnlLogin, and stores it in the
        /// btnHiddenSubmit member. Its client click calls btnHiddenSubmit_OnClientClick and then
        /// returns false, so the button never posts back itself. It only forwards the click to
        /// "&lt;prefix&gt;_Login".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button __BuildControlbtnHiddenSubmit()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Button __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Button))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.Button();
            }
            this.btnHiddenSubmit = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "btnHiddenSubmit";
            __ctrl.OnClientClick = "btnHiddenSubmit_OnClientClick();return false;";
            return __ctrl;
        }

        /// <summary>
        /// Runs the base initialization first and then builds this page's control tree. It then
        /// registers the file dependencies that the constructor gathered, and finally sets
        /// ValidateRequestMode through reflection.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            // __fileDependencies is filled by the constructor, which always runs before this
            // instance method. The dependency list is therefore in place here.
            this.AddWrappedFileDependencies(__fileDependencies);
            // The property is looked up by name at run time. The null-conditional call does
            // nothing when Control has no ValidateRequestMode property, instead of throwing.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }

        /// <summary>
        /// Hands the request to the base page, which runs the full page lifecycle, including
        /// FrameworkInitialize and rendering.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context)
        {
            base.ProcessRequest(context);
        }

        /// <summary>
        /// Sets page-wide options and registers the single content template. The content itself is
        /// not built here: __BuildControlContent1 runs only when the LoginContent template is
        /// instantiated into the master page's matching placeholder.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(login_aspx __ctrl)
        {
            __ctrl.Title = "Dorneno Login";
            // With view state off, control values that are not posted back by the browser, such as
            // label texts set in code, have to be set again on each request.
            __ctrl.EnableViewState = false;
            __ctrl.EnableEventValidation = false;
            // None makes validators emit their classic client script instead of data attributes
            // for unobtrusive validation.
            __ctrl.UnobtrusiveValidationMode = System.Web.UI.UnobtrusiveValidationMode.None;
            __ctrl.EnableViewStateMac = true;
            // The "Dorneno" theme is the source of the skins pulled in by each ApplyStyleSheetSkin
            // call. Removing it drops those skin settings.
            __ctrl.Theme = "Dorneno";
            // Culture is set while the tree is being built. It is therefore in place before the
            // builders' GetLocalResourceObject calls, which run later when the template is
            // instantiated, so resources are read for the chosen culture.
            this.InitializeCulture();
            // The name "LoginContent" must match the ID of a content placeholder in the master
            // page, because that is how the template is placed in the output.
            this.AddContentTemplate("LoginContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControlContent1)));
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }

        /// <summary>
        /// Shared by all instances of this page class. It records whether the file dependency list
        /// has already been built, so later instances skip that work.
        /// </summary>
        private static bool __initialized;

        /// <summary>
        /// Holds the wrapped dependency list built by the first instance. FrameworkInitialize
        /// passes it to AddWrappedFileDependencies on every request.
        /// </summary>
        private static object __fileDependencies;

        /// <summary>
        /// Sets the page's app-relative path on every instance. Only the first instance, while
        /// __initialized is false, builds the one-entry dependency list for ~/Login.aspx and stores
        /// it in the static fields.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public login_aspx()
        {
            string[] dependencies;
            base.AppRelativeVirtualPath = "~/Login.aspx";
            if ((ASP.login_aspx.__initialized == false))
            {
                // The list has exactly one entry, the page's own markup file.
                dependencies = new string[1];
                dependencies[0] = "~/Login.aspx";
                ASP.login_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // The flag is set after the dependency field is assigned, so a true flag means
                // __fileDependencies already holds the list.
                ASP.login_aspx.__initialized = true;
            }
        }
    }
}

/*
 * Builds the Answer page as an XHTML document: a head with a localized title and two script
 * includes, a small inline script that passes a warning message from the base page to the browser,
 * and a frameset as the body. The constructor works out the page's file dependencies once and
 * keeps them in static fields. FrameworkInitialize then builds the control tree and attaches those
 * dependencies. The tree builder adds the head first and the frameset second. The page's render
 * method relies on that order, because it renders its children by index and writes the surrounding
 * markup and script between them.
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
        public class answer_aspx : global::Dorneno.SydaFen.Answer, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
            
            /// <summary>
            /// Set by the first instance that is constructed, so the dependency list is computed
            /// once and then shared by every later instance of this class.
            /// </summary>
            private static bool @__initialized;
            
            /// <summary>
            /// Holds the wrapped dependency list built from the page's own path.
            /// FrameworkInitialize passes it to AddWrappedFileDependencies on each instance.
            /// </summary>
            private static object @__fileDependencies;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public answer_aspx() {
                // The same app-relative path is also the only entry in the dependency list built
                // below.
                this.AppRelativeVirtualPath = "~/Answer.aspx";
                if ((global::ASP.answer_aspx.@__initialized == false)) {
                    string[] dependencies;
                    dependencies = new string[1];
                    dependencies[0] = "~/Answer.aspx";
                    global::ASP.answer_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                    global::ASP.answer_aspx.@__initialized = true;
                }
            }
            
            /// <summary>
            /// Casts the request's profile to DefaultProfile. The cast throws InvalidCastException
            /// if Context.Profile is of any other type.
            /// </summary>
            protected System.Web.Profile.DefaultProfile Profile {
                get {
                    return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
                }
            }
            
            /// <summary>
            /// Casts the application object to global_asax, with the same exception if it is
            /// another type.
            /// </summary>
            protected global_asax ApplicationInstance {
                get {
                    return ((global_asax)(this.Context.ApplicationInstance));
                }
            }

            /// <summary>
            /// Creates the title element and gives it a render delegate instead of child controls.
            /// Its text is therefore looked up when the title renders, not when it is built.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
                System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
                System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
                if ((@__serviceProvider != null)) {
                    @__ctrl = ((System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlTitle))));
                }
                else {
                    @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
                }
                @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control3));
                return @__ctrl;
            }

            private void @__Render__control3(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
                // LoadString runs each time the title renders, so the title shows whatever the
                // EDITFORMBUTTON_ANSWER key yields at that moment.
                @__w.Write(global::Dorneno.TorraDex.Common.DornenoApp.LoadString("EDITFORMBUTTON_ANSWER"));
            }

            /// <summary>
            /// Builds the head: the title first, then one literal holding two script tags that load
            /// the event script and jQuery through handler URLs.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
                System.Web.UI.HtmlControls.HtmlHead @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
                System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.@__BuildControl__control3();
                System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
                @__parser.AddParsedSubObject(@__ctrl1);
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  <script type=\"text/javascript\" language=\"javascript\" src=\"Dorneno.TorraDex.Event.axd\"></script>\r\n  <script type=\'text/javascript\' language=\'javascript\' src=\'Dorneno.TorraDex.Javascript.jquery-3.7.1.js.axd?v=24.11.632.37598\'></script>   \r\n\r\n"));
                return @__ctrl;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlfsAnswer() {
                // A generic control emits the frameset tag name exactly as written. It is stored
                // in the fsAnswer field so page code can reach it, and it gets a fixed ID.
                System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("frameset");
                this.@fsAnswer = @__ctrl;
                @__ctrl.ID = "fsAnswer";
                ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("bordercolor", "#055B6D");
                System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
                return @__ctrl;
            }
            
            /// <summary>
            /// Configures the page, then adds its two children. View state and event validation are
            /// turned off, and the theme is set before InitializeCulture runs. The head must be
            /// added first and the frameset second, because the render delegate set at the end
            /// writes Controls[0] and Controls[1]. Reordering these children, or inserting another
            /// one ahead of them, would render the wrong controls.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void @__BuildControlTree(answer_aspx @__ctrl) {
                @__ctrl.EnableViewState = false;
                @__ctrl.EnableEventValidation = false;
                @__ctrl.Theme = "Dorneno";
                this.InitializeCulture();
                System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControl__control2();
                System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
                @__parser.AddParsedSubObject(@__ctrl1);
                System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.@__BuildControlfsAnswer();
                @__parser.AddParsedSubObject(@__ctrl2);
                @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
            }

            /// <summary>
            /// Writes the whole page by hand in this order: the doctype and opening html tag, the
            /// head (child 0), an inline script defining sAnswerWindowNoTemplateWarningMessage, the
            /// frameset (child 1), and the closing tag. No body element is written, which matches a
            /// frameset document.
            /// </summary>
            private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
                @__w.Write("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"        );
                parameterContainer.Controls[0].RenderControl(@__w);
                @__w.Write("\r\n  \r\n  <script type=\"text/javascript\">\r\n    var sAnswerWindowNoTemplateWarningMessage = \'"        );
                // The base page's message is written between single quotes and becomes the value
                // of the JavaScript variable.
                @__w.Write(base.AnswerWindowNoTemplateWarningMessage);
                @__w.Write("\';\r\n\t</script>\r\n  \r\n  "        );
                parameterContainer.Controls[1].RenderControl(@__w);
                @__w.Write("\r\n</html>\r\n"        );
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void FrameworkInitialize() {
                base.FrameworkInitialize();
                this.@__BuildControlTree(this);
                this.AddWrappedFileDependencies(global::ASP.answer_aspx.@__fileDependencies);
                // Looks up ValidateRequestMode through reflection and sets it to 1 on this page.
                // The ?. skips the assignment when Control has no such property.
                typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override int GetTypeHashCode() {
                return 297038350;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override void ProcessRequest(System.Web.HttpContext context) {
                base.ProcessRequest(context);
            }
        }
}

/*
 * Builds the server control tree for the notifications page and serves it as an HTTP handler that
 * asks for session state. The constructor records the page path and, on the first construction
 * only, computes file dependencies that static fields share with all later instances.
 * FrameworkInitialize then builds the tree, attaches those dependencies and turns on request
 * validation. The tree is assembled top-down: literal markup, a head holding a title, and a form
 * holding a script manager with one web-service reference followed by the notifications user
 * control. The order of the AddParsedSubObject calls is the order in which the pieces render.
 */
namespace ASP {
    using System.IO;
    using System.Resources;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.Hosting;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    
    /// <summary>
    /// notifications_aspx
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class notifications_aspx : global::Dorneno.SydaFen.Notifications, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static flag shared by every instance of the page class; once true, later constructors
        /// skip rebuilding the dependency list.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the wrapped dependencies for the page and its four user controls; the first
        /// constructor fills it, and FrameworkInitialize reads it on every request.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Sets the virtual path on every instance, but builds the dependency list only while the
        /// static flag is false. Five paths go in: the page itself and the four .ascx controls it
        /// uses, so a change to any of them is tracked. This must run before FrameworkInitialize,
        /// which passes the stored result on.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public notifications_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/Notifications.aspx";
            if ((notifications_aspx.@__initialized == false)) {
                dependencies = new string[5];
                dependencies[0] = "~/Notifications.aspx";
                dependencies[1] = "~/DornenoModalPopup.ascx";
                dependencies[2] = "~/DornenoUserImage.ascx";
                dependencies[3] = "~/Notification.ascx";
                dependencies[4] = "~/Notifications.ascx";
                notifications_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                notifications_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Profile property.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            // Casts the context's profile to DefaultProfile; a profile object of any other type
            // makes this explicit cast throw InvalidCastException.
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// ApplicationInstance property.
        /// </summary>
        protected global_asax ApplicationInstance {
            // Returns the running application as the global_asax type, which gives page code typed
            // access; the same explicit-cast rule applies if the instance is of another type.
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Creates the title element for the head; no text or children are given to it here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
#line 1 "CompiledTemplates/Notifications.aspx.cs"
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlTitle))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            }
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the head control with the tag name "head" and adds the title as its only child.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl3 = this.@__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl3);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates a single service reference to the list web service; the leading tilde makes the
        /// path relative to the application root, not to this page.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.ServiceReference @__BuildControl__control5() {
            System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new System.Web.UI.ServiceReference();
            
            #line 52 "CompiledTemplates/Notifications.aspx.cs"
            @__ctrl.Path = "~/WebServices/ListServices.asmx";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the Services collection that the caller passes in, here the script manager's,
        /// adding exactly one reference.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control4(System.Web.UI.ServiceReferenceCollection @__ctrl) {
            System.Web.UI.ServiceReference @__ctrl5 = this.@__BuildControl__control5();
            @__ctrl.Add(@__ctrl5);
        }
        
        /// <summary>
        /// Creates the script manager, stores it in the smNotifcations field so page code can reach
        /// it, applies the theme's stylesheet skin, sets its ID, and only then adds the service
        /// reference.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::Dorneno.TorraDex.DornenoScriptManager @__BuildControlsmNotifcations() {
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl;
#line 1 "CompiledTemplates/Notifications.aspx.cs"
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoScriptManager)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoScriptManager))));
            }
            else {
                @__ctrl = new global::Dorneno.TorraDex.DornenoScriptManager();
            }
#line default
#line hidden
            
            #line 51 "CompiledTemplates/Notifications.aspx.cs"
            this.smNotifcations = @__ctrl;
            
            #line default
            #line hidden
            
            #line 51 "CompiledTemplates/Notifications.aspx.cs"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 51 "CompiledTemplates/Notifications.aspx.cs"
            @__ctrl.ID = "smNotifcations";
            
            #line default
            #line hidden
            this.@__BuildControl__control4(@__ctrl.Services);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the notifications user control and stores it in ntNotifications. It is bound to
        /// this page through InitializeAsUserControl before it receives the ID ntNotifications.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private Notifications @__BuildControlntNotifications() {
            Notifications @__ctrl;
#line 1 "CompiledTemplates/Notifications.aspx.cs"
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((Notifications)(((System.IServiceProvider)null).GetService(typeof(Notifications))));
            }
            else {
                @__ctrl = new Notifications();
            }
#line default
#line hidden
            
            #line 57 "CompiledTemplates/Notifications.aspx.cs"
            this.ntNotifications = @__ctrl;
            
            #line default
            #line hidden
            
            #line 57 "CompiledTemplates/Notifications.aspx.cs"
            @__ctrl.InitializeAsUserControl(this.Page);
            
            #line default
            #line hidden
            
            #line 57 "CompiledTemplates/Notifications.aspx.cs"
            @__ctrl.ID = "ntNotifications";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the form, stores it in form1 and adds its children in render order: whitespace,
        /// the script manager, whitespace, the notifications control, and whitespace. The script
        /// manager therefore sits in the tree ahead of the user control.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
#line 1 "CompiledTemplates/Notifications.aspx.cs"
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            }
#line default
#line hidden
            
            #line 44 "CompiledTemplates/Notifications.aspx.cs"
            this.form1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 44 "CompiledTemplates/Notifications.aspx.cs"
            @__ctrl.ID = "form1";
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 46 "CompiledTemplates/Notifications.aspx.cs"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    \r\n    "));
            
            #line default
            #line hidden
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl2 = this.@__BuildControlsmNotifcations();
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line 53 "CompiledTemplates/Notifications.aspx.cs"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    \r\n      "));
            
            #line default
            #line hidden
            Notifications @__ctrl4 = this.@__BuildControlntNotifications();
            @__parser.AddParsedSubObject(@__ctrl4);
            
            #line 58 "CompiledTemplates/Notifications.aspx.cs"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Applies page-level settings and then attaches the whole tree to the page it is given.
        /// Its only caller, FrameworkInitialize, passes this instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(notifications_aspx @__ctrl) {
            
            #line 1 "CompiledTemplates/Notifications.aspx.cs"
            // Postbacks to this page skip event validation, while view-state MAC checking stays
            // on.
            @__ctrl.EnableEventValidation = false;
            
            #line default
            #line hidden
            
            #line 1 "CompiledTemplates/Notifications.aspx.cs"
            @__ctrl.EnableViewStateMac = true;
            
            #line default
            #line hidden
            
            #line 1 "CompiledTemplates/Notifications.aspx.cs"
            // The theme is assigned during FrameworkInitialize because a page's Theme can only be
            // set up to PreInit; a later assignment throws.
            @__ctrl.Theme = "Dorneno";
            
            #line default
            #line hidden
            // Culture is set up after the page settings and before any child control is created.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 1 "CompiledTemplates/Notifications.aspx.cs"
            // Opens the document with the HTML5 doctype and the html element; the final literal
            // closes it.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html>\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));
            
            #line default
            #line hidden
            
            #line 42 "CompiledTemplates/Notifications.aspx.cs"
            // The head is added right after the opening markup, so it renders first inside the
            // html element.
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControl__control2();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line 68 "CompiledTemplates/Notifications.aspx.cs"
            // This inline script runs when the browser parses the body, before the form below is
            // rendered; DornenoEventRegisterWindow must already be defined by then, or the call
            // fails.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body style=\"background-color: white; background-image: none;\">\r\n  \r\n  <script type=\"text/javascript\">    \r\n    DornenoEventRegisterWindow(\"notification\", null, null);        \r\n    </script>\r\n  \r\n    "));
            
            #line default
            #line hidden
            // The form is added between the body's opening literal and the closing literal, which
            // keeps it inside the body element.
            System.Web.UI.HtmlControls.HtmlForm @__ctrl6 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl6);
            
            #line 74 "CompiledTemplates/Notifications.aspx.cs"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Runs base initialization first, then builds the control tree and registers the shared
        /// file dependencies. Request.ValidateInput comes last, so later reads of form, query
        /// string and cookie values go through request validation.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(notifications_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed constant instead of computing a hash at run time.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return -2057438294;
        }
        
        /// <summary>
        /// Hands the request to the base page's handler unchanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
#pragma warning restore 1591

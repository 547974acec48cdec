/*
 * Builds a standalone progress-window page derived from Dorneno.SydaFen.DornenoProgressWindow: an
 * XHTML document whose head holds an empty title and a client script, and whose body holds a form
 * with a DornenoScriptManager and a DornenoProgressBarCtl user control. FrameworkInitialize
 * applies the page settings and then builds the tree through __BuildControlTree, which calls the
 * head and form builders. The form builder creates the script manager and the progress bar, and
 * the script manager builder registers one web service reference. The form, script manager and
 * progress bar are stored in the inherited fields frmProgressWindow, smProgress and pb, and the
 * page declares that it needs session state.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.Caching;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    public class decosprogresswindow_aspx : Dorneno.SydaFen.DornenoProgressWindow, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Shared by all instances; it guards the one-time computation of __fileDependencies.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the wrapped dependency list that is built once in the constructor and added to
        /// every instance in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;

        /// <summary>
        /// Only the first instance builds the dependency list, from this page and the progress bar
        /// user control; later instances skip the block and reuse the static value.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decosprogresswindow_aspx() {
            this.AppRelativeVirtualPath = "~/DornenoProgressWindow.aspx";
            if ((decosprogresswindow_aspx.@__initialized == false)) {
                string[] @__fileDependencyArray = new string[2];
                @__fileDependencyArray[0] = "~/DornenoProgressWindow.aspx";
                @__fileDependencyArray[1] = "~/DornenoProgressBarCtl.ascx";
                decosprogresswindow_aspx.@__fileDependencies = this.GetWrappedFileDependencies(@__fileDependencyArray);
                decosprogresswindow_aspx.@__initialized = true;
            }
        }

        /// <summary>
        /// Casts the request's profile, throwing InvalidCastException for any other profile type
        /// and returning null when Context.Profile is null.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Throws InvalidCastException if the running application instance is not the global_asax
        /// type.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Returns an HtmlTitle with no text of its own.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTitle))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            }
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the head from the title followed by the inline script. DornenoEventInit registers
        /// this window under the id "progress" and calls top.HideSelectionFrame at once when req is
        /// "client" and top.UploadProgress parses above 99. DornenoEvent reacts to two event names:
        /// CloseProgress closes the window, and setProgress passes the event data to setProgress.
        /// Any other event name is ignored.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.@__BuildControl__control3();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            // Worked case: with ?req=client and top.UploadProgress "99.5", parseFloat gives 99.5 >
            // 99, so the frame is hidden; a value of exactly "99", or any other req, leaves it
            // open.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  \r\n  <script language=\"javascript\" type=\"text/javascript\">\r\n    functi" +
                "on DornenoEventInit() {\r\n      DornenoEventRegisterWindow(\"progress\", null, null);\r\n   " +
                "   //> Tomasz #230779: Immediately close the window when this is a client request an" +
                "d top.UploadProgress is already over 99 percent when initializing.\r\n      var requ" +
                "estType = QueryStringValue(\"req\");\r\n      if (requestType && (requestType == \'clie" +
                "nt\') && !isNullOrUndefined(top.UploadProgress) && (parseFloat(top.UploadProgress) >" +
                " 99)) {\r\n        top.HideSelectionFrame();\r\n      }\r\n      //< Tomasz #230779\r\n    }\r" +
                "\n    function DornenoEvent(oSender, sFromWindowId, sToWindowId, sEventName, oEventData, bIsFo" +
                "reign) {\r\n      switch (sEventName) {\r\n        case \"CloseProgress\":\r\n          windo" +
                "w.close();\r\n          break;\r\n        //>>DWE-181985 - Arjun\r\n        case \"setProgr" +
                "ess\":\r\n          setProgress(oEventData);\r\n          break;\r\n        //<<DWE-181985 - " +
                "Arjun\r\n      }\r\n    }\r\n  </script>\r\n\r\n  \r\n"));
            return @__ctrl;
        }
        
        /// <summary>
        /// The reference makes the script manager emit a client proxy for the background web
        /// service, so script on this page can call it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.ServiceReference @__BuildControl__control5() {
            global::System.Web.UI.ServiceReference @__ctrl = new global::System.Web.UI.ServiceReference();
            @__ctrl.Path = "~/Webservices/BackgroundService.asmx";
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the Services collection it is given; it is called with smProgress.Services before
        /// the manager is added to the form.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control4(global::System.Web.UI.ServiceReferenceCollection @__ctrl) {
            global::System.Web.UI.ServiceReference @__ctrl1 = this.@__BuildControl__control5();
            @__ctrl.Add(@__ctrl1);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.TorraDex.DornenoScriptManager @__BuildControlsmProgress() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoScriptManager)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoScriptManager))));
            }
            else {
                @__ctrl = new global::Dorneno.TorraDex.DornenoScriptManager();
            }
            this.smProgress = @__ctrl;
            // Applies this page's theme skin before the ID and the service list are set.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "smProgress";
            this.@__BuildControl__control4(@__ctrl.Services);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.DornenoProgressBarCtl @__BuildControlpb() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::ASP.DornenoProgressBarCtl @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::ASP.DornenoProgressBarCtl)(((System.IServiceProvider)null).GetService(typeof(global::ASP.DornenoProgressBarCtl))));
            }
            else {
                @__ctrl = new global::ASP.DornenoProgressBarCtl();
            }
            this.pb = @__ctrl;
            // The progress bar user control builds its own children from its markup here.
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "pb";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlfrmProgressWindow() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            this.frmProgressWindow = @__ctrl;
            @__ctrl.ID = "frmProgressWindow";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The script manager is added to the form ahead of the progress bar, and a
            // ScriptManager must come before any controls on the page that use it.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl1 = this.@__BuildControlsmProgress();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            global::ASP.DornenoProgressBarCtl @__ctrl2 = this.@__BuildControlpb();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(decosprogresswindow_aspx @__ctrl) {
            // View state and event validation are off for the whole page while the view-state MAC
            // stays on. The Dorneno theme is set before the tree is built, so the skins applied by
            // the builders come from it.
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            @__ctrl.EnableViewStateMac = true;
            @__ctrl.Theme = "Dorneno";
            // Culture is initialized before any child control is created, so the whole tree sees
            // the request's culture.
            this.InitializeCulture();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The page writes its own doctype and html element with a white background, followed
            // by the head control.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www" +
                    ".w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html xmlns=\"http://www.w3.org/" +
                    "1999/xhtml\" style=\"background-color: white;\">\r\n"));
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<body>\r\n  "));
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControlfrmProgressWindow();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // Order matters: the base initialization, then the tree, then the file dependencies,
            // then request validation.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            // Adds the shared dependency list computed by the first constructor call.
            this.AddWrappedFileDependencies(decosprogresswindow_aspx.@__fileDependencies);
            // Reflection finds ValidateRequestMode on Control and sets it to 1, the Enabled member
            // of that enum. On a framework whose Control has no such property, GetProperty returns
            // null and the ?. skips the call.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }
        
        /// <summary>
        /// Returns a fixed constant for this page type; the result does not depend on the instance.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -1748297683;
        }

        /// <summary>
        /// Forwards to the base handler, which runs the full page lifecycle for the request.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

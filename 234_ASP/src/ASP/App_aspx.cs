/*
 * Builds the control tree and markup for a tablet web-app shell page. It produces a head with a
 * title, three stylesheet links and an application-cache progress script, and a form with a script
 * manager, three menu-label spans, two menu user controls, an update message block and a hidden
 * timer row. FrameworkInitialize starts the build through __BuildControlTree; each build method
 * creates one control, sets its properties, stores it in a page field when it has an ID, and
 * attaches its children. Render delegates then write literal HTML and render children by position,
 * so the order of AddParsedSubObject calls must match the Controls indices the render methods
 * read. The static dependency list is filled by the first instance and shared by every later one.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;

    #line 3 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
    using Dorneno.TorraDex.EditFormControls;
    
    #line default
    #line hidden

    #line 4 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
    
    #line default
    #line hidden

    #line 4 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
    
    #line default
    #line hidden

    #line 5 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
    using static Dorneno.TorraDex.Common;
    
    #line default
    #line hidden

    #line 6 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
    using Dorneno.TorraDex;
    
    #line default
    #line hidden

    #line 7 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
    using Dorneno.SydaFen;
    
    #line default
    #line hidden

    #line 5 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
    using AjaxControlToolkit;
    
    #line default
    #line hidden
    
    
    
    /// <summary>
    /// Session state is read/write for this handler because it implements IRequiresSessionState.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class app_aspx : global::Dorneno.SydaFen.WebApp, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        #line hidden
        /// <summary>
        /// Set once the first instance has filled __fileDependencies; it is shared by all instances
        /// in the application domain.
        /// </summary>
        private static bool @__initialized;
        
        #line hidden
        /// <summary>
        /// Holds the wrapped form of the five-file dependency list built in the constructor.
        /// FrameworkInitialize registers it with each instance.
        /// </summary>
        private static object @__fileDependencies;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public app_aspx() {
            string[] dependencies;
            // Set on every instance, not only the first, because it is instance state rather than
            // part of the shared static setup.
            this.AppRelativeVirtualPath = "~/App.aspx";
            // The dependency array is built only while the static flag is still false. Later
            // constructions skip straight to the end and reuse the stored value.
            if ((app_aspx.@__initialized == false)) {
                // Size must match the number of entries assigned below: the page itself plus four
                // user-control files.
                dependencies = new string[5];
                dependencies[0] = "~/App.aspx";
                dependencies[1] = "~/NotificationMenu.ascx";
                dependencies[2] = "~/DornenoModalPopup.ascx";
                dependencies[3] = "~/DornenoUserImage.ascx";
                dependencies[4] = "~/UserAccountMenu.ascx";
                // The list is wrapped once and cached in the static field, so FrameworkInitialize
                // can hand the same object to every page instance.
                app_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // The flag is raised only after the field has been assigned, so any instance that
                // sees true also finds the dependencies stored.
                app_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Gives a typed view of the current request's profile. The cast throws if Context.Profile
        /// is of another type.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Gives a typed view of the HTTP application instance; the cast throws
        /// InvalidCastException when the running application object is not a global_asax.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Creates the head's title element with a fixed literal text. The text is added as a
        /// parsed child, so it renders between the title tags.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            System.IServiceProvider @__activator = ((System.IServiceProvider)null);
            if ((@__activator != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlTitle)(@__activator.GetService(typeof(System.Web.UI.HtmlControls.HtmlTitle))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            }
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("JOIN"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the first stylesheet link. The rel and type attributes are set through
        /// IAttributeAccessor, so they render exactly as given.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            System.IServiceProvider @__activator = ((System.IServiceProvider)null);
            if ((@__activator != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlLink)(@__activator.GetService(typeof(System.Web.UI.HtmlControls.HtmlLink))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            }
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            
            #line 21 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            // The href is relative, so the browser resolves it against the page's own URL.
            @__ctrl.Href = "App_Themes/Dorneno/columnal.css";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Second stylesheet link, built the same way as the first but pointing to the jQuery UI
        /// theme file.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            System.IServiceProvider @__activator = ((System.IServiceProvider)null);
            if ((@__activator != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlLink)(@__activator.GetService(typeof(System.Web.UI.HtmlControls.HtmlLink))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            }
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            
            #line 22 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__ctrl.Href = "App_Themes/Dorneno/jquery-ui.css";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Third stylesheet link. Added last in the head, it comes after the other two in the
        /// rendered output, so its rules can override theirs.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control6() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            System.IServiceProvider @__activator = ((System.IServiceProvider)null);
            if ((@__activator != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlLink)(@__activator.GetService(typeof(System.Web.UI.HtmlControls.HtmlLink))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            }
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            
            #line 23 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__ctrl.Href = "App_Themes/Dorneno/Join.css";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Assembles the head from its children: title, three links, then a literal script block.
        /// The head is created with the "head" tag name and has no activator branch, unlike the
        /// other builders.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            // The title is built and added first, so it renders before the stylesheets. Head
            // children render in the order they are added here.
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl0 = this.__BuildControl__control3();
            
            #line 19 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 19 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__parser.AddParsedSubObject(@__ctrl0);
            
            #line default
            #line hidden
            // The links are added in this order (columnal, jquery-ui, Join), so later sheets can
            // override earlier ones when the page renders.
            System.Web.UI.HtmlControls.HtmlLink @__ctrl1 = this.__BuildControl__control4();
            
            #line 20 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlLink @__ctrl2 = this.__BuildControl__control5();
            
            #line 21 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlLink @__ctrl3 = this.__BuildControl__control6();
            
            #line 22 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__parser.AddParsedSubObject(@__ctrl3);
            
            #line default
            #line hidden
            
            #line 23 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            // The client script tracks application-cache downloads. The first progress event with
            // nonzero loaded and total sets the expected count to total minus loaded plus one; for
            // example, loaded 2 and total 10 give 9. Each event then increments the progress
            // counter. Once a total is known, the bar is sized against half the update row's
            // width: for an 800px row and the first event, 400*1/9 floors to 44px complete and
            // 356px remaining. If loaded is 0 on the first event, the counter moves past 0 before
            // any total is set, so the row shows but the bar is never sized.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  <script type=\"text/javascript\">\r\n    var m_iCacheProgress = 0;\r\n    var m_iCacheTot" +
                    "al = 0;\r\n    function AppCacheUpdated() {\r\n      if (m_iCacheProgress) window.locati" +
                    "on.reload();\r\n    }\r\n    if (typeof window.applicationCache != \'undefined\') {\r\n " +
                    "     window.applicationCache.addEventListener(\'updateready\', AppCacheUpdated, fal" +
                    "se);\r\n      window.applicationCache.addEventListener(\'cached\', AppCacheUpdated" +
                    ", false);\r\n      window.applicationCache.addEventListener(\'progress\', function" +
                    " (e) {\r\n        if (!m_iCacheProgress && e.loaded && e.total)\r\n          m_iCacheT" +
                    "otal = e.total - e.loaded + 1;\r\n        m_iCacheProgress++;\r\n        var trAppUpda" +
                    "te = document.getElementById(\'trAppUpdate\');\r\n        if (trAppUpdate) {\r\n    " +
                    "      trAppUpdate.style.display = \'\';\r\n          if (m_iCacheTotal) {\r\n          " +
                    "  var spanComplete = document.getElementById(\'spanComplete\');\r\n            var " +
                    "spanRemaining = document.getElementById(\'spanRemaining\');\r\n            if (spanCo" +
                    "mplete && spanRemaining) {\r\n              var iWidth = Math.floor(trAppUpdate.off" +
                    "setWidth / 2);\r\n              var iComplete = Math.floor((iWidth * m_iCacheProgres" +
                    "s) / m_iCacheTotal);\r\n              spanComplete.style.width = iComplete.toString" +
                    "() + \'px\';\r\n              spanRemaining.style.width = (iWidth - iComplete).toStri" +
                    "ng() + \'px\';\r\n            }\r\n          }\r\n        }\r\n      }, false);\r\n    }\r\n  <" +
                    "/script>\r\n"));
            
            #line default
            #line hidden
            // The returned head becomes the page's first child. __Render__control1 reads it as
            // Controls[0].
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates one service reference. Its path is app-relative, so it resolves from the
        /// application root rather than from the page.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.ServiceReference @__BuildControl__control8() {
            System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new System.Web.UI.ServiceReference();
            
            #line 26 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__ctrl.Path = "~/WebServices/TabletServices.asmx";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Second service reference, built like the first; together they make up the script
        /// manager's Services list.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.ServiceReference @__BuildControl__control9() {
            System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new System.Web.UI.ServiceReference();
            
            #line 27 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__ctrl.Path = "~/WebServices/ListServices.asmx";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the script manager's Services collection passed in by the caller. References are
        /// added in this order, tablet services first and then list services.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control7(System.Web.UI.ServiceReferenceCollection @__ctrl) {
            System.Web.UI.ServiceReference @__ctrl0 = this.@__BuildControl__control8();
            
            #line 26 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__ctrl.Add(@__ctrl0);
            
            #line default
            #line hidden
            System.Web.UI.ServiceReference @__ctrl1 = this.@__BuildControl__control9();
            
            #line 27 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__ctrl.Add(@__ctrl1);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Creates the page's script manager, stores it in smWebApp and configures it before it is
        /// attached to the form. Because it is added first, the form renders it as Controls[0].
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.TorraDex.DornenoScriptManager @__BuildControlsmWebApp() {
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl;
            System.IServiceProvider @__activator = ((System.IServiceProvider)null);
            if ((@__activator != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoScriptManager)(@__activator.GetService(typeof(global::Dorneno.TorraDex.DornenoScriptManager))));
            }
            else {
                @__ctrl = new global::Dorneno.TorraDex.DornenoScriptManager();
            }
            
            #line 24 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            // The field is assigned before any property is set, so other page code reaching
            // smWebApp sees the same instance this method configures.
            this.smWebApp = @__ctrl;
            
            #line default
            #line hidden
            
            #line 25 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            // The skin is applied before the ID and other properties are set, so the explicit
            // values below win over anything the skin sets.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 24 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__ctrl.ID = "smWebApp";
            
            #line default
            #line hidden
            
            #line 25 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            // With globalization and localization turned on, the script manager sends
            // culture-specific client script, which depends on the culture chosen in
            // InitializeCulture.
            @__ctrl.EnableScriptGlobalization = true;
            
            #line default
            #line hidden
            
            #line 26 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__ctrl.EnableScriptLocalization = true;
            
            #line default
            #line hidden
            // The service references are added last, after the ID and other settings. The
            // collection filled is the manager's own Services property, not a copy.
            this.@__BuildControl__control7(@__ctrl.Services);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the span that carries the pending-items label. The form renders it as
        /// Controls[1] inside the pending-items cell.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlspanPendingItems() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = (System.Web.UI.HtmlControls.HtmlGenericControl)(new System.Web.UI.HtmlControls.HtmlGenericControl("span"));
            
            #line 29 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            // Stored in a page field so server code can set the label text before rendering. The
            // class attribute below is written out as it is.
            this.spanPendingItems = @__ctrl;
            
            #line default
            #line hidden
            
            #line 30 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__ctrl.ID = "spanPendingItems";
            
            #line default
            #line hidden
            
            #line 29 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "text");
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the items label span, rendered as Controls[2] inside the tdItems cell of the
        /// navigation row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlspanItems() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = (System.Web.UI.HtmlControls.HtmlGenericControl)(new System.Web.UI.HtmlControls.HtmlGenericControl("span"));
            
            #line 30 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            this.spanItems = @__ctrl;
            
            #line default
            #line hidden
            
            #line 31 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__ctrl.ID = "spanItems";
            
            #line default
            #line hidden
            
            #line 30 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "text");
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the favorites label span, rendered as Controls[3] inside the tdFavorites cell.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlspanFavorites() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = (System.Web.UI.HtmlControls.HtmlGenericControl)(new System.Web.UI.HtmlControls.HtmlGenericControl("span"));
            
            #line 31 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            this.spanFavorites = @__ctrl;
            
            #line default
            #line hidden
            
            #line 32 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__ctrl.ID = "spanFavorites";
            
            #line default
            #line hidden
            
            #line 31 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "text");
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the notification menu user control, stores it in nm and gives it an ID. Its
        /// ClientID is also written into the onclick handler of the cell that contains it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private NotificationMenu @__BuildControlnm() {
            NotificationMenu @__ctrl;
            System.IServiceProvider @__activator = ((System.IServiceProvider)null);
            if ((@__activator != null)) {
                @__ctrl = ((NotificationMenu)(@__activator.GetService(typeof(NotificationMenu))));
            }
            else {
                @__ctrl = new NotificationMenu();
            }
            
            #line 32 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            this.nm = @__ctrl;
            
            #line default
            #line hidden
            
            #line 33 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            // A user control built in code needs InitializeAsUserControl against the hosting page
            // before it is used, so that its own markup and child controls are set up.
            @__ctrl.InitializeAsUserControl(this.Page);
            
            #line default
            #line hidden
            
            #line 33 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            // The ID is set after initialization. ClientID, which the render method writes out, is
            // derived from this ID and the naming containers above it.
            @__ctrl.ID = "nm";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the user account menu, set up like the notification menu. Its ClientID goes into
        /// the account cell's onclick handler.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private UserAccountMenu @__BuildControluam() {
            UserAccountMenu @__ctrl;
            System.IServiceProvider @__activator = ((System.IServiceProvider)null);
            if ((@__activator != null)) {
                @__ctrl = ((UserAccountMenu)(@__activator.GetService(typeof(UserAccountMenu))));
            }
            else {
                @__ctrl = new UserAccountMenu();
            }
            
            #line 34 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            this.uam = @__ctrl;
            
            #line default
            #line hidden
            
            #line 35 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__ctrl.InitializeAsUserControl(this.Page);
            
            #line default
            #line hidden
            
            #line 35 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__ctrl.ID = "uam";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the server-side div inside the app-update row. It renders as Controls[6], just
        /// before the progress spans that the head script resizes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControltxtAppUpdate() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = (System.Web.UI.HtmlControls.HtmlGenericControl)(new System.Web.UI.HtmlControls.HtmlGenericControl("div"));
            
            #line 36 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            this.txtAppUpdate = @__ctrl;
            
            #line default
            #line hidden
            
            #line 37 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__ctrl.ID = "txtAppUpdate";
            
            #line default
            #line hidden
            
            #line 36 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "margin-bottom: 20px");
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the timer-info div that sits in the hidden timer row's only cell.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivTimerInfo() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = (System.Web.UI.HtmlControls.HtmlGenericControl)(new System.Web.UI.HtmlControls.HtmlGenericControl("div"));
            
            #line 38 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            this.divTimerInfo = @__ctrl;
            
            #line default
            #line hidden
            
            #line 39 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__ctrl.ID = "divTimerInfo";
            
            #line default
            #line hidden
            
            #line 39 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            // Starts hidden. An invisible server control renders nothing, so server code must set
            // Visible to true both here and on trLoadTimer before this content reaches the
            // browser.
            @__ctrl.Visible = false;
            
            #line default
            #line hidden
            
            #line 40 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "font-size: 8pt;background-color:white");
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the single cell of the timer row. It spans three columns and wraps divTimerInfo
        /// in whitespace literals. There is no render delegate, so all three children render in the
        /// order they are added.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control11() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            #line 45 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__ctrl.ColSpan = 3;
            
            #line default
            #line hidden
            
            #line 45 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 45 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            // The whitespace literals around the div keep the rendered markup indented; they do
            // not affect the controls.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "));
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl0 = this.@__BuildControldivTimerInfo();
            
            #line 46 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__parser.AddParsedSubObject(@__ctrl0);
            
            #line default
            #line hidden
            
            #line 47 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the row's Cells collection with its one cell; the row passes in its own
        /// collection.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control10(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl0 = this.@__BuildControl__control11();
            
            #line 44 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__ctrl.Add(@__ctrl0);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Creates the load-timer row, stores it in trLoadTimer and hides it. The form renders it
        /// as Controls[7], which lands inside the literal table markup.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControltrLoadTimer() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            System.IServiceProvider @__activator = ((System.IServiceProvider)null);
            if ((@__activator != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlTableRow)(@__activator.GetService(typeof(System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            }
            
            #line 43 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            this.trLoadTimer = @__ctrl;
            
            #line default
            #line hidden
            
            #line 44 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__ctrl.ID = "trLoadTimer";
            
            #line default
            #line hidden
            
            #line 44 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            // Hidden from the start; while Visible is false, neither the row nor its cell and
            // timer div render.
            @__ctrl.Visible = false;
            
            #line default
            #line hidden
            // The cells are added after Visible is set. Hiding the row does not remove them, so
            // they are still there if the row is later made visible.
            this.@__BuildControl__control10(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the form and its eight server children, then installs a render delegate that
        /// places them among literal HTML. Each child's position in the add order is the Controls
        /// index that __RenderfrmWebApp uses to render it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlfrmWebApp() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            System.IServiceProvider @__activator = ((System.IServiceProvider)null);
            if ((@__activator != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(@__activator.GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            }
            
            #line 41 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            this.frmWebApp = @__ctrl;
            
            #line default
            #line hidden
            
            #line 42 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__ctrl.ID = "frmWebApp";
            
            #line default
            #line hidden
            
            #line 42 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            // Add order fixes the render indices: 0 script manager, 1 pending-items span, 2 items
            // span, 3 favorites span, 4 notification menu, 5 account menu, 6 update div, 7 timer
            // row.
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl0 = this.@__BuildControlsmWebApp();
            
            #line 43 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__parser.AddParsedSubObject(@__ctrl0);
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.@__BuildControlspanPendingItems();
            
            #line 46 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.@__BuildControlspanItems();
            
            #line 47 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl3 = this.@__BuildControlspanFavorites();
            
            #line 48 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__parser.AddParsedSubObject(@__ctrl3);
            
            #line default
            #line hidden
            // The menu user controls must be added after the three spans so that they keep indices
            // 4 and 5, which the render method expects.
            NotificationMenu @__ctrl4 = this.@__BuildControlnm();
            
            #line 49 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__parser.AddParsedSubObject(@__ctrl4);
            
            #line default
            #line hidden
            UserAccountMenu @__ctrl5 = this.@__BuildControluam();
            
            #line 50 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__parser.AddParsedSubObject(@__ctrl5);
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl6 = this.@__BuildControltxtAppUpdate();
            
            #line 51 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__parser.AddParsedSubObject(@__ctrl6);
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl7 = this.@__BuildControltrLoadTimer();
            
            #line 52 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__parser.AddParsedSubObject(@__ctrl7);
            
            #line default
            #line hidden
            
            #line 41 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            // The delegate replaces default child rendering. Literal markup lives only in
            // __RenderfrmWebApp, so no literal controls are added to the form, and the indices
            // stay a gap-free 0 to 7.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderfrmWebApp));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the form body: the script manager, a hidden status strip, the navigation table
        /// with the label spans and menus in their cells, the update row with progress spans, and
        /// the timer row. Each server child is rendered by index from parameterContainer.Controls,
        /// so the indices used here must stay in step with the add order in
        /// __BuildControlfrmWebApp.
        /// </summary>
        private void @__RenderfrmWebApp(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 41 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__w.Write("\r\n    ");
            
            #line default
            #line hidden
            
            #line 41 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            // Controls[0] is the script manager, so it renders ahead of the navigation markup.
            parameterContainer.Controls[0].RenderControl(@__w);

            
            #line default
            #line hidden
            
            #line 53 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            // The navigation cells start with display set to none, so the menus stay hidden unless
            // client script reveals them. The onclick handlers call client functions by name.
            @__w.Write("\r\n    <div id=\'divIOS8StatusLine\' style=\'display:none;position: absolute;z-index:1;ba" +
                    "ckground:black;width:100%;height:15px\'></div> \r\n    <table id=\'webappnav\' width=" +
                    "\'100%\' class=\'webappnav\'>\r\n      <tr id=\'trWebAppNavBtns\'>\r\n        <td id=\'td" +
                    "WebAppNavHome\'></td>\r\n        <td id=\'tdPendingItems\' class=\'mainmenu\' onclick=" +
                    "\"return NavigateToUrl(\'PendingItems.aspx\');\" style=\"width: 153px;display:none\">" +
                    "\r\n          ");
            
            #line default
            #line hidden
            
            #line 62 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            // The pending-items span renders inside the tdPendingItems cell that the previous
            // literal opened.
            parameterContainer.Controls[1].RenderControl(@__w);

            
            #line default
            #line hidden
            
            #line 63 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__w.Write("\r\n        </td>\r\n        <td id=\'tdItems\' class=\'mainmenu\' onclick=\"return ShowT" +
                    "reeMenu(\'ONDERHOUDMENU\');\" style=\"width: 130px;display:none\">\r\n          ");
            
            #line default
            #line hidden
            
            #line 65 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            // Controls[2] (items span) goes into the tdItems cell, whose click handler passes a
            // fixed menu key to ShowTreeMenu.
            parameterContainer.Controls[2].RenderControl(@__w);

            
            #line default
            #line hidden
            
            #line 66 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__w.Write("\r\n        </td>\r\n        <td id=\'tdFavorites\' class=\'mainmenu\' onclick=\"return S" +
                    "howTreeMenu(\'FAVORITES\');\" style=\"width: 115px;display:none\">\r\n          ");
            
            #line default
            #line hidden
            
            #line 68 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            // Controls[3] (favorites span) goes into the tdFavorites cell.
            parameterContainer.Controls[3].RenderControl(@__w);

            
            #line default
            #line hidden
            
            #line 69 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__w.Write("\r\n        </td>\r\n        <td id=\'tdNavFiller\'></td>\r\n        <td id=\'tdNavNotific" +
                    "ation\' style=\'display: none\' onclick=\"return TabletShowNotificationMenu(event,\'");
            
            #line default
            #line hidden
            
            #line 72 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            // The notification menu's ClientID is inserted between quotes in the onclick handler,
            // so the client function receives the id under which the menu renders in the same
            // response.
            @__w.Write(this.nm.ClientID);
            
            #line default
            #line hidden
            
            #line 72 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__w.Write("\')\">\r\n          ");
            
            #line default
            #line hidden
            
            #line 73 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            // Controls[4], the notification menu itself, renders inside the cell whose handler
            // refers to its ClientID.
            parameterContainer.Controls[4].RenderControl(@__w);

            
            #line default
            #line hidden
            
            #line 74 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__w.Write("\r\n        </td>\r\n        <td id=\'tdNavAccount\' style=\'display: none\' onclick=\"" +
                    "return TabletShowUserAccountMenu(event,\'");
            
            #line default
            #line hidden
            
            #line 75 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            // The account menu's ClientID is written into its cell's onclick handler in the same
            // way as the notification menu's.
            @__w.Write(this.uam.ClientID);
            
            #line default
            #line hidden
            
            #line 75 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__w.Write("\')\">\r\n          ");
            
            #line default
            #line hidden
            
            #line 76 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            // Controls[5], the account menu, renders inside the tdNavAccount cell.
            parameterContainer.Controls[5].RenderControl(@__w);

            
            #line default
            #line hidden
            
            #line 77 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            // The literal ids trAppUpdate, spanComplete and spanRemaining are the ones the head
            // script looks up. Renaming any of them stops the progress row from appearing or the
            // bar from being resized.
            @__w.Write("\r\n        </td>\r\n        <td id=\'tdNavProgress\'></td>\r\n      </tr>\r\n      <" +
                    "tr id=\"trAppUpdate\" style=\"display:none;background: #0AA5C3; color: white; font:" +
                    " 20px \'Proxima Nova Rg\', \'Helvetica Neue Light\', sans-serif\">\r\n        <td id=" +
                    "\"tdAppUpdate\" colspan=\"3\" style=\"padding: 10px; text-align: center\">\r\n         " +
                    " ");
            
            #line default
            #line hidden
            
            #line 82 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            // Controls[6], the update div, renders before the two progress spans that the head
            // script resizes.
            parameterContainer.Controls[6].RenderControl(@__w);

            
            #line default
            #line hidden
            
            #line 83 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__w.Write("\r\n          <span id=\"spanComplete\" style=\"background-color: white; display" +
                    ": inline-block; \r\n            height: 6px\"></span><span id=\"spanRemaining\" sty" +
                    "le=\"border: 1px solid white; \r\n            display: inline-block; height: 6px\">" +
                    "</span>\r\n        </td>\r\n      </tr>\r\n      ");
            
            #line default
            #line hidden
            
            #line 87 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            // Controls[7], the timer row, renders as a row of the literal table. While it is
            // hidden it renders nothing.
            parameterContainer.Controls[7].RenderControl(@__w);

            
            #line default
            #line hidden
            
            #line 88 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            // The table is closed here, and the home div's click handler calls GoToHomePage with
            // the event.
            @__w.Write("\r\n    </table>\r\n    <div id=\"divWebAppNavHome\" onclick=\'GoToHomePage(event)" +
                    "\'></div>\r\n  ");
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Applies page-level settings, builds the head and form as the page's two children, and
        /// installs the page render delegate. InitializeCulture runs before any child is built, so
        /// the culture is already in place when controls are created.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(app_aspx @__ctrl) {
            
            #line 2 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            // Theming is turned off and the theme is set to empty, so no page theme applies.
            // Stylesheets come only from the explicit head links.
            @__ctrl.EnableTheming = false;
            
            #line default
            #line hidden
            
            #line 2 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__ctrl.Theme = "";
            
            #line default
            #line hidden
            
            #line 2 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            // These page switches are set while the control tree is built, so they are in place
            // for the rest of the request.
            @__ctrl.EnableEventValidation = false;
            
            #line default
            #line hidden
            
            #line 2 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            // View state is turned off for the page, so server-side control values do not survive
            // postbacks through view state.
            @__ctrl.EnableViewState = false;
            
            #line default
            #line hidden
            
            #line 2 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__ctrl.EnableViewStateMac = true;
            
            #line default
            #line hidden
            
            #line 2 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            // Runs before the head and form are built, so any culture it sets is already current
            // while child controls are created and configured.
            this.InitializeCulture();
            
            #line default
            #line hidden
            // The head is added first and the form second; __Render__control1 reads them as
            // Controls[0] and Controls[1].
            System.Web.UI.HtmlControls.HtmlHead @__ctrl0 = this.@__BuildControl__control2();
            
            #line 18 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 18 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__parser.AddParsedSubObject(@__ctrl0);
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlForm @__ctrl1 = this.@__BuildControlfrmWebApp();
            
            #line 42 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            
            #line 2 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            // The page renders through this delegate, which wraps its two children in the document
            // type, html and body markup.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Writes the whole document: doctype and opening html tag, head (Controls[0]), body
        /// opening, form (Controls[1]), then the closing tags.
        /// </summary>
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 1 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__w.Write("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w" +
                    "3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html xmlns=\"http://www.w3.org" +
                    "/1999/xhtml\" ");
            
            #line default
            #line hidden
            
            #line 10 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            // The base page's static text is written straight into the opening html tag after a
            // space, so it must be empty or well-formed attribute text.
            @__w.Write(global::Dorneno.TorraDex.DornenoBasePage.CacheManifestAttribute);
            
            #line default
            #line hidden
            
            #line 10 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__w.Write(">\r\n");
            
            #line default
            #line hidden
            
            #line 11 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            // Controls[0] is the head built by __BuildControl__control2, with the title, links and
            // cache script.
            parameterContainer.Controls[0].RenderControl(@__w);

            
            #line default
            #line hidden
            
            #line 12 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            // The body blocks touch scrolling and calls the client start-up functions from a
            // timeout 100 ms after load, not directly in onload.
            @__w.Write("\r\n<body class=\'webapp\' ontouchmove=\"event.preventDefault()\" onscroll=\"DontScro" +
                    "llWindow(event)\"\r\n  onload=\"setTimeout(\'WebAppInitialize();OnLoadTabletApp()\'," +
                    "100)\" onunload=\"\">\r\n  ");
            
            #line default
            #line hidden
            
            #line 14 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            // Controls[1] is the form, which renders itself through __RenderfrmWebApp.
            parameterContainer.Controls[1].RenderControl(@__w);

            
            #line default
            #line hidden
            
            #line 15 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            @__w.Write("\r\n</body>\r\n</html>\r\n");
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Entry point for building the page. The base setup runs first, then the control tree is
        /// built, then the shared dependencies are registered, and finally request validation mode
        /// is set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // Every control field (smWebApp, nm, uam and the rest) is assigned here, so nothing
            // may read them before this call returns.
            this.@__BuildControlTree(this);
            // Hands the static dependency list from the first constructor to this instance. Every
            // instance passes the same shared object.
            this.AddWrappedFileDependencies(app_aspx.@__fileDependencies);
            
            #line 2 "C:\DornenoWAPAppbuilder\2023.1\SydaFen\App.aspx"
            // The property is looked up by reflection, so on a framework without
            // ValidateRequestMode the null-conditional call skips the assignment rather than
            // failing.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Returns a fixed hash, so every instance of this page type reports the same value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -1290422962;
        }
        
        /// <summary>
        /// Adds nothing of its own and passes the request to the base class, which runs the page
        /// lifecycle, including FrameworkInitialize.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

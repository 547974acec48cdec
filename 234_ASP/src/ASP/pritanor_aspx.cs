/*
 * Page titled "Bulk Action" whose content goes into the "MainContent" placeholder of a master
 * page. __BuildControlTree sets page options, then registers __BuildControlContent1 as the content
 * template instead of building the content at once. When that template is instantiated,
 * __BuildControlContent1 adds a script manager with three service references, a stylesheet link
 * and a white panel to the container it is given, storing the manager and panel in inherited
 * fields. The file dependency object is computed once in static fields and added in each
 * FrameworkInitialize call.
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


    #line 1 "../../PritaNor.aspx"
    using Microsoft.VisualBasic;

    #line default
    #line hidden
    
    #line 12 "../../PritaNor.aspx"

    #line default
    #line hidden
    
    #line 13 "../../PritaNor.aspx"

    #line default
    #line hidden
    
    #line 14 "../../PritaNor.aspx"
    using Dorneno.SydaFen;

    #line default
    #line hidden
    
    #line 15 "../../PritaNor.aspx"
    using Dorneno.TorraDex;

    #line default
    #line hidden
    
    #line 16 "../../PritaNor.aspx"

    #line default
    #line hidden

    
    #line 1 "../../PritaNor.aspx"
    /// <summary>
    /// Page class for the bulk action screen. It inherits its behaviour from PritaNor.
    /// IRequiresSessionState gives each request read-write session access.
    /// </summary>
    public class pritanor_aspx : global::Dorneno.SydaFen.PritaNor, global::System.Web.SessionState.IRequiresSessionState, global::System.Web.IHttpHandler {
        
        #line hidden
        /// <summary>
        /// Shared by all instances; set by the first constructor call.
        /// </summary>
        static bool @__initialized;
        
        /// <summary>
        /// Holds the wrapped dependency on the page's markup file, computed once and reused by
        /// every request.
        /// </summary>
        static object @__fileDependencies;
        
        #line 17 "../../PritaNor.aspx"
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public pritanor_aspx() {
            global::System.Collections.Generic.List
                <string> dependencies;

            string[] dependency;

            #line default
            #line hidden
            #line 17 "../../PritaNor.aspx"
            this.AppRelativeVirtualPath = "~/PritaNor.aspx";
            // Only the first construction builds the dependency list; later instances reuse the
            // stored value.
            if ((global::ASP.pritanor_aspx.@__initialized == false)) {
                dependencies = new global::System.Collections.Generic.List<string>();
                dependency = new string[1];
                dependency[0] = "~/PritaNor.aspx";
                dependencies.AddRange(dependency);
                global::ASP.pritanor_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies.ToArray());
                global::ASP.pritanor_aspx.@__initialized = true;
            }
            #line hidden
        }
        
        #line hidden
        #line 17 "../../PritaNor.aspx"
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        #line default
        #line hidden
        #line 17 "../../PritaNor.aspx"
        protected ASP.global_asax ApplicationInstance {
            get {
                return ((ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        #line default
        #line hidden
        
        #line 1 "../../PritaNor.aspx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.ServiceReference @__BuildControl__control3() {
            global::System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new global::System.Web.UI.ServiceReference();
            
            #line 30 "../../PritaNor.aspx"
            @__ctrl.Path = "~/WebServices/AutoCompleteServices.asmx";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "../../PritaNor.aspx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.ServiceReference @__BuildControl__control4() {
            global::System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new global::System.Web.UI.ServiceReference();
            
            #line 31 "../../PritaNor.aspx"
            @__ctrl.Path = "~/Webservices/BackgroundService.asmx";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "../../PritaNor.aspx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.ServiceReference @__BuildControl__control5() {
            global::System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new global::System.Web.UI.ServiceReference();
            
            #line 32 "../../PritaNor.aspx"
            @__ctrl.Path = "~/WebServices/EditFormServices.asmx";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "../../PritaNor.aspx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(global::System.Web.UI.ServiceReferenceCollection @__ctrl) {
            global::System.Web.UI.ServiceReference @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            
            #line 30 "../../PritaNor.aspx"
            @__ctrl.Add(@__ctrl1);
            
            #line default
            #line hidden
            global::System.Web.UI.ServiceReference @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control4();
            
            #line 31 "../../PritaNor.aspx"
            @__ctrl.Add(@__ctrl2);
            
            #line default
            #line hidden
            global::System.Web.UI.ServiceReference @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control5();
            
            #line 32 "../../PritaNor.aspx"
            @__ctrl.Add(@__ctrl3);
            
            #line default
            #line hidden
        }
        
        #line 1 "../../PritaNor.aspx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.TorraDex.DornenoScriptManager @__BuildControlsmEditForm() {
            global::System.IServiceProvider serviceProvider;
            serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl;
            if ((serviceProvider != null)) {
                #line 34 "../../PritaNor.aspx"
                @__ctrl = ((global::Dorneno.TorraDex.DornenoScriptManager)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoScriptManager))));
                
                #line default
                #line hidden
            }
            else {
                #line 34 "../../PritaNor.aspx"
                @__ctrl = new global::Dorneno.TorraDex.DornenoScriptManager();
                
                #line default
                #line hidden
            }
            
            #line 34 "../../PritaNor.aspx"
            this.smEditForm = @__ctrl;
            
            #line default
            #line hidden
            
            #line 34 "../../PritaNor.aspx"
            // The manager is built inside a content template, so TemplateControl is set to this
            // page to make it resolve paths against the page rather than against the master.
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 34 "../../PritaNor.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 34 "../../PritaNor.aspx"
            @__ctrl.ID = "smEditForm";
            
            #line default
            #line hidden
            
            #line 35 "../../PritaNor.aspx"
            // Both flags are set before the service references are added; neither depends on the
            // references.
            @__ctrl.EnableScriptGlobalization = true;
            
            #line default
            #line hidden
            
            #line 36 "../../PritaNor.aspx"
            @__ctrl.EnableScriptLocalization = true;
            
            #line default
            #line hidden
            // The references are added last, into the collection the manager already owns, so
            // nothing else has to assign a Services collection.
            this.@__BuildControl__control2(@__ctrl.Services);
            return @__ctrl;
        }
        
        #line 1 "../../PritaNor.aspx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Panel @__BuildControlpnlControl() {
            global::System.IServiceProvider serviceProvider;
            serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Panel @__ctrl;
            if ((serviceProvider != null)) {
                #line 54 "../../PritaNor.aspx"
                @__ctrl = ((global::System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Panel))));
                
                #line default
                #line hidden
            }
            else {
                #line 54 "../../PritaNor.aspx"
                @__ctrl = new global::System.Web.UI.WebControls.Panel();
                
                #line default
                #line hidden
            }
            
            #line 54 "../../PritaNor.aspx"
            this.pnlControl = @__ctrl;
            
            #line default
            #line hidden
            
            #line 54 "../../PritaNor.aspx"
            // As with the script manager, this points the panel at the page because it lives
            // inside a template.
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 54 "../../PritaNor.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 54 "../../PritaNor.aspx"
            @__ctrl.ID = "pnlControl";
            
            #line default
            #line hidden
            
            #line 56 "../../PritaNor.aspx"
            @__ctrl.Attributes["Style"] = "background-color: white;";
            
            #line default
            #line hidden
            return @__ctrl;
        }

        #line 1 "../../PritaNor.aspx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(global::System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 29 "../../PritaNor.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            
            #line default
            #line hidden
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl1;
            @__ctrl1 = this.@__BuildControlsmEditForm();
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line 37 "../../PritaNor.aspx"
            // The stylesheet link is literal text inside the content, so it is written as given
            // and is not affected by the page theme.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <link href=\"editform.css?v=24.11.632.37598\" rel=\"stylesheet\" type=\"text/cs" +
                    "s\" />\r\n    "));
            
            #line default
            #line hidden
            global::System.Web.UI.WebControls.Panel @__ctrl2;
            @__ctrl2 = this.@__BuildControlpnlControl();
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line 57 "../../PritaNor.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    \r\n  "));
            
            #line default
            #line hidden
        }
        
        #line 1 "../../PritaNor.aspx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(pritanor_aspx @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 17 "../../PritaNor.aspx"
            // View state is off for the whole page, so nothing set on controls is carried between
            // requests.
            @__ctrl.EnableViewState = false;
            
            #line default
            #line hidden
            
            #line 17 "../../PritaNor.aspx"
            @__ctrl.EnableEventValidation = false;
            
            #line default
            #line hidden
            
            #line 17 "../../PritaNor.aspx"
            @__ctrl.Title = "Bulk Action";
            
            #line default
            #line hidden
            
            #line 17 "../../PritaNor.aspx"
            @__ctrl.EnableViewStateMac = true;
            
            #line default
            #line hidden
            
            #line 17 "../../PritaNor.aspx"
            @__ctrl.Theme = "Dorneno";
            
            #line default
            #line hidden
            
            #line 17 "../../PritaNor.aspx"
            this.InitializeCulture();
            
            #line default
            #line hidden
            
            #line 28 "../../PritaNor.aspx"
            // The content is not built here: the template builder calls __BuildControlContent1
            // later, when the master page fills its placeholder; "MainContent" must match a
            // ContentPlaceHolder ID in that master.
            @__ctrl.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            
            #line default
            #line hidden
            
            #line 58 "../../PritaNor.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            
            #line default
            #line hidden
        }
        
        #line 1 "../../PritaNor.aspx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.pritanor_aspx.@__fileDependencies);
            #line 17 "../../PritaNor.aspx"
            // The null-conditional call skips SetValue where the runtime has no
            // ValidateRequestMode property.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }
        
        #line default
        #line hidden
        #line 1 "../../PritaNor.aspx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Fixed value for this page class, the same for every instance.
            return 2126575129;
        }
        
        #line default
        #line hidden
        #line 1 "../../PritaNor.aspx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            // Forwards the request to the inherited handler unchanged.
            base.ProcessRequest(context);
        }
        
        #line hidden
    }
}
#pragma warning restore 1591

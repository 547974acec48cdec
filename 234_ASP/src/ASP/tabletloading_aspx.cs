/*
 * Page that renders a static waiting screen: a spinner image beside a message taken from the
 * inherited LoadingMsg member. The control tree holds only a head element with a fixed title;
 * everything else is written directly by __Render__control1, which SetRenderMethodDelegate
 * installs in place of the normal child rendering. That delegate writes the doctype and html tag,
 * renders the head through Controls[0], then writes the body with LoadingMsg inserted. Unlike the
 * other pages here, view state is not switched off, and FrameworkInitialize calls
 * Request.ValidateInput.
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


    #line 1 "../../TabletLoading.aspx"
    using Dorneno.SydaFen;

    #line default
    #line hidden

    
    #line 1 "../../TabletLoading.aspx"
    public class tabletloading_aspx : global::Dorneno.SydaFen.TabletLoading, global::System.Web.SessionState.IRequiresSessionState, global::System.Web.IHttpHandler {
        
        #line hidden
        /// <summary>
        /// Shared by all instances; the first constructor sets it after building the dependency
        /// list.
        /// </summary>
        static bool @__initialized;
        
        static object @__fileDependencies;
        
        #line 17 "../../TabletLoading.aspx"
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public tabletloading_aspx() {
            global::System.Collections.Generic.List
                <string> dependencies;

            string[] dependency;

            #line default
            #line hidden
            #line 17 "../../TabletLoading.aspx"
            this.AppRelativeVirtualPath = "~/TabletLoading.aspx";
            // Only the first construction computes the dependency object; later ones reuse it.
            if ((global::ASP.tabletloading_aspx.@__initialized == false)) {
                dependencies = new global::System.Collections.Generic.List<string>();
                dependency = new string[1];
                dependency[0] = "~/TabletLoading.aspx";
                dependencies.AddRange(dependency);
                global::ASP.tabletloading_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies.ToArray());
                global::ASP.tabletloading_aspx.@__initialized = true;
            }
            #line hidden
        }
        
        #line hidden
        #line 17 "../../TabletLoading.aspx"
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        #line default
        #line hidden
        #line 17 "../../TabletLoading.aspx"
        protected ASP.global_asax ApplicationInstance {
            get {
                return ((ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        #line default
        #line hidden
        
        #line 1 "../../TabletLoading.aspx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            global::System.IServiceProvider serviceProvider;
            serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            if ((serviceProvider != null)) {
                #line 25 "../../TabletLoading.aspx"
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTitle))));
                
                #line default
                #line hidden
            }
            else {
                #line 25 "../../TabletLoading.aspx"
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
                
                #line default
                #line hidden
            }
            global::System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 25 "../../TabletLoading.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("Dorneno"));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "../../TabletLoading.aspx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            
            #line 23 "../../TabletLoading.aspx"

    global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl1;
    @__ctrl1 = this.@__BuildControl__control3();
    global::System.Web.UI.IParserAccessor @__parserAccessor = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parserAccessor.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }
        
        #line 1 "../../TabletLoading.aspx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(tabletloading_aspx @__ctrl) {
            
            #line 17 "../../TabletLoading.aspx"
            @__ctrl.EnableEventValidation = false;
            
            #line default
            #line hidden
            
            #line 17 "../../TabletLoading.aspx"
            @__ctrl.EnableViewStateMac = true;
            
            #line default
            #line hidden
            
            #line 17 "../../TabletLoading.aspx"
            @__ctrl.Theme = "Dorneno";
            
            #line default
            #line hidden
            
            #line 17 "../../TabletLoading.aspx"
            this.InitializeCulture();
            
            #line default
            #line hidden
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control2();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 16 "../../TabletLoading.aspx"
            // The head must stay the first child added to the page, because the render delegate
            // reaches it by index 0.
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            
            #line 16 "../../TabletLoading.aspx"
            // With a render delegate set, the page's children render only where the delegate calls
            // them, not automatically.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
            
            #line default
            #line hidden
        }
        
        #line 1 "../../TabletLoading.aspx"
        /// <summary>
        /// Writes the whole document by hand; the parameterContainer is the page, and the head is
        /// the only server control rendered inside the text.
        /// </summary>
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {

    @__w.Write(" \r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http:" +
                "//www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http:/" +
                "/www.w3.org/1999/xhtml\">\r\n");
    // Renders the head in place between the opening html tag and the body; adding another child
    // before the head would render that child here instead.
    parameterContainer.Controls[0].RenderControl(@__w);
    @__w.Write("\r\n<body>\r\n<div style=\'margin-left:50px;margin-top:50px\'><table border=\'0\' cel" +
            "lspacing=\'0\' cellpadding=\'2\'><tr><td valign=\'middle\'><img src=\'images/wait24blac" +
            "k.gif\' alt=\'wait\' title=\'\' /></td><td valign=\'middle\' style=\'font-family:Proxim" +
            "a Nova Rg, Helvetica, Arial, sans-serif\'>");
    // LoadingMsg is read at render time, so its value at that moment is what appears beside the
    // spinner.
    @__w.Write(
#line 26 "../../TabletLoading.aspx"
       this.LoadingMsg
#line default
#line hidden
);
    @__w.Write("</td></tr></table></div>\r\n</body>\r\n</html>\r\n");
}
        
        #line 1 "../../TabletLoading.aspx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.tabletloading_aspx.@__fileDependencies);
            // Request.ValidateInput turns on validation of the request collections, which is
            // applied when those collections are next read.
            this.Request.ValidateInput();
        }
        
        #line default
        #line hidden
        #line 1 "../../TabletLoading.aspx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Fixed value for this page class, the same for every instance.
            return 1715998926;
        }
        
        #line default
        #line hidden
        #line 1 "../../TabletLoading.aspx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            // Forwards the request to the inherited handler unchanged.
            base.ProcessRequest(context);
        }
        
        #line hidden
    }
}
#pragma warning restore 1591

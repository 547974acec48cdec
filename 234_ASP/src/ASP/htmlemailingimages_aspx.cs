/*
 * Page that renders a complete HTML document for picking an image: a head with a title control and
 * an inline script, then a body holding an upload button and a table. __BuildControlTree mixes
 * literal markup with server controls, so only the head, the title, the button and the table are
 * reachable from code; the html and body tags are plain text. The builders store the title, button
 * and table in inherited fields, where the HtmlEmailingImages base works with them. The file
 * dependency object is computed once in static fields and attached in each FrameworkInitialize
 * call.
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


    #line 1 "../../HtmlEmailingImages.aspx"
    using Dorneno.SydaFen;

    #line default
    #line hidden
    
    #line 2 "../../HtmlEmailingImages.aspx"
    using Dorneno.TorraDex;

    #line default
    #line hidden

    
    #line 1 "../../HtmlEmailingImages.aspx"
    public class htmlemailingimages_aspx : global::Dorneno.SydaFen.HtmlEmailingImages, global::System.Web.SessionState.IRequiresSessionState, global::System.Web.IHttpHandler {
        
        #line hidden
        /// <summary>
        /// Static and shared by every instance; set by the first constructor so the dependency list
        /// is built only once.
        /// </summary>
        static bool @__initialized;
        
        /// <summary>
        /// Stores the wrapped dependency on the page's own markup file for reuse by each
        /// FrameworkInitialize call.
        /// </summary>
        static object @__fileDependencies;
        
        #line 17 "../../HtmlEmailingImages.aspx"
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public htmlemailingimages_aspx() {
            global::System.Collections.Generic.List
                <string> dependencies;

            string[] dependency;

            #line default
            #line hidden
            #line 17 "../../HtmlEmailingImages.aspx"
            this.AppRelativeVirtualPath = "~/HtmlEmailingImages.aspx";
            // Only the first construction builds the dependency list; later instances skip
            // straight past this block.
            if ((global::ASP.htmlemailingimages_aspx.@__initialized == false)) {
                dependencies = new global::System.Collections.Generic.List<string>();
                dependency = new string[1];
                dependency[0] = "~/HtmlEmailingImages.aspx";
                dependencies.AddRange(dependency);
                global::ASP.htmlemailingimages_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies.ToArray());
                global::ASP.htmlemailingimages_aspx.@__initialized = true;
            }
            #line hidden
        }
        
        #line hidden
        #line 17 "../../HtmlEmailingImages.aspx"
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        #line default
        #line hidden
        #line 17 "../../HtmlEmailingImages.aspx"
        protected ASP.global_asax ApplicationInstance {
            get {
                return ((ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        #line default
        #line hidden
        
        #line 1 "../../HtmlEmailingImages.aspx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControllblTitle() {
            global::System.IServiceProvider serviceProvider;
            serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            if ((serviceProvider != null)) {
                #line 23 "../../HtmlEmailingImages.aspx"
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTitle))));
                
                #line default
                #line hidden
            }
            else {
                #line 23 "../../HtmlEmailingImages.aspx"
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
                
                #line default
                #line hidden
            }
            
            #line 23 "../../HtmlEmailingImages.aspx"
            this.lblTitle = @__ctrl;
            
            #line default
            #line hidden
            
            #line 23 "../../HtmlEmailingImages.aspx"
            @__ctrl.ID = "lblTitle";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "../../HtmlEmailingImages.aspx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            
            #line 22 "../../HtmlEmailingImages.aspx"

    global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl1;
    @__ctrl1 = this.@__BuildControllblTitle();
    global::System.Web.UI.IParserAccessor @__parserAccessor = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parserAccessor.AddParsedSubObject(@__ctrl1);
            // OpenFile requires an opener window that defines SetUrl(url, alt); without one, the
            // call throws before the window closes. encodeURI leaves '#' alone, so it is replaced
            // by hand. A global pattern in replace changes every match: "a#b#c" becomes
            // "a%23b%23c".
            @__parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  <script type=\"text/javascript\">\r\n    function OpenFile(fileUrl,alt) {" +
                        "\r\n      window.opener.SetUrl(encodeURI(fileUrl).replace(/#/g, \'%23\'),a" +
                        "lt);\r\n      window.close();\r\n      window.opener.focus();\r\n    }\r\n  </s" +
                        "cript>\r\n"));
            return @__ctrl;
        }
        
        #line 1 "../../HtmlEmailingImages.aspx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputButton @__BuildControlbtnUploadNewImage() {
            global::System.IServiceProvider serviceProvider;
            serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            if ((serviceProvider != null)) {
                #line 41 "../../HtmlEmailingImages.aspx"
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlInputButton)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlInputButton))));
                
                #line default
                #line hidden
            }
            else {
                #line 41 "../../HtmlEmailingImages.aspx"
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputButton();
                
                #line default
                #line hidden
            }
            
            #line 41 "../../HtmlEmailingImages.aspx"
            this.btnUploadNewImage = @__ctrl;
            
            #line default
            #line hidden
            
            #line 41 "../../HtmlEmailingImages.aspx"
            @__ctrl.Attributes["type"] = "button";
            
            #line default
            #line hidden
            
            #line 41 "../../HtmlEmailingImages.aspx"
            @__ctrl.ID = "btnUploadNewImage";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "../../HtmlEmailingImages.aspx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTable @__BuildControltblImages() {
            global::System.IServiceProvider serviceProvider;
            serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTable @__ctrl;
            if ((serviceProvider != null)) {
                #line 42 "../../HtmlEmailingImages.aspx"
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTable)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTable))));
                
                #line default
                #line hidden
            }
            else {
                #line 42 "../../HtmlEmailingImages.aspx"
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTable();
                
                #line default
                #line hidden
            }
            
            #line 42 "../../HtmlEmailingImages.aspx"
            this.tblImages = @__ctrl;
            
            #line default
            #line hidden
            
            #line 42 "../../HtmlEmailingImages.aspx"
            @__ctrl.Width = "100%";
            
            #line default
            #line hidden
            
            #line 42 "../../HtmlEmailingImages.aspx"
            @__ctrl.ID = "tblImages";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "../../HtmlEmailingImages.aspx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(htmlemailingimages_aspx @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 17 "../../HtmlEmailingImages.aspx"
            // View state is off for the whole page, so control values set in one request are not
            // carried into the next.
            @__ctrl.EnableViewState = false;
            
            #line default
            #line hidden
            
            #line 17 "../../HtmlEmailingImages.aspx"
            @__ctrl.EnableEventValidation = false;
            
            #line default
            #line hidden
            
            #line 17 "../../HtmlEmailingImages.aspx"
            @__ctrl.EnableViewStateMac = true;
            
            #line default
            #line hidden
            
            #line 17 "../../HtmlEmailingImages.aspx"
            @__ctrl.Theme = "Dorneno";
            
            #line default
            #line hidden
            
            #line 17 "../../HtmlEmailingImages.aspx"
            // Called after the directive options and before any child control is added.
            this.InitializeCulture();
            
            #line default
            #line hidden
            
            #line 21 "../../HtmlEmailingImages.aspx"
            // The doctype and html tag are literal text, so changing them means editing this
            // string rather than a control property.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html>\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));
            
            #line default
            #line hidden
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line 36 "../../HtmlEmailingImages.aspx"
            // The body tag is literal text whose class attribute gives the page's styles a hook.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body class=\"HtmlEmailingImages\">\r\n  "));
            
            #line default
            #line hidden
            global::System.Web.UI.HtmlControls.HtmlInputButton @__ctrl2;
            @__ctrl2 = this.@__BuildControlbtnUploadNewImage();
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line 43 "../../HtmlEmailingImages.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n  "));
            
            #line default
            #line hidden
            global::System.Web.UI.HtmlControls.HtmlTable @__ctrl3;
            @__ctrl3 = this.@__BuildControltblImages();
            @__parser.AddParsedSubObject(@__ctrl3);
            
            #line 44 "../../HtmlEmailingImages.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
            
            #line default
            #line hidden
        }
        
        #line 1 "../../HtmlEmailingImages.aspx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.htmlemailingimages_aspx.@__fileDependencies);
            #line 17 "../../HtmlEmailingImages.aspx"
            // If the runtime lacks the ValidateRequestMode property, GetProperty returns null and
            // SetValue is skipped.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }
        
        #line default
        #line hidden
        #line 1 "../../HtmlEmailingImages.aspx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Fixed value for this page class, the same for every instance.
            return 1070510779;
        }
        
        #line default
        #line hidden
        #line 1 "../../HtmlEmailingImages.aspx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            // Forwards the request to the inherited handler unchanged.
            base.ProcessRequest(context);
        }
        
        #line hidden
    }
}
#pragma warning restore 1591

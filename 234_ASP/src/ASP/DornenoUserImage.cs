/*
 * Builds the user-image control's children and writes its markup. FrameworkInitialize runs the
 * tree builder, which adds divImg and then a line-break literal to this control. Building divImg
 * first builds the Image and adds it as the div's only child. Both controls are kept in inherited
 * fields before being returned. divImg does not render its children the default way: a render
 * delegate writes the Image and then a script block whose popup title comes from a global
 * resource.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Caching;
using System.Web.DynamicData;
using System.Web.Profile;
using System.Web.SessionState;

namespace ASP {
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    
    public class DornenoUserImage : global::Dorneno.TorraDex.DornenoUserImage {
        
        private static bool @__initialized;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DornenoUserImage() {
            // Lets the framework resolve relative URLs and local resources against this control's
            // markup path; it is set on every instance, not only the first.
            this.AppRelativeVirtualPath = "~/DornenoUserImage.ascx";
            if ((global::ASP.DornenoUserImage.@__initialized == false)) {
                global::ASP.DornenoUserImage.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Casts the request's profile, so it throws InvalidCastException if the configured profile
        /// is of another type, and it needs a current Context.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Same pattern for the application object: the cast fails unless the running application
        /// class is global_asax.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Image @__BuildControlimgUsr() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            
            #line 10 "C:\\Temp\\DornenoUserImage.ascx"
            if ((((System.IServiceProvider)null) == null)) {
                
                #line default
                #line hidden
                
                #line 10 "C:\\Temp\\DornenoUserImage.ascx"
                @__ctrl = new global::System.Web.UI.WebControls.Image();
                
                #line default
                #line hidden
                
                #line 10 "C:\\Temp\\DornenoUserImage.ascx"
            }
            else {
                
                #line default
                #line hidden
                
                #line 10 "C:\\Temp\\DornenoUserImage.ascx"
                @__ctrl = ((global::System.Web.UI.WebControls.Image)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Image))));
                
                #line default
                #line hidden
                
                #line 10 "C:\\Temp\\DornenoUserImage.ascx"
            }
            
            #line default
            #line hidden
            
            #line 10 "C:\\Temp\\DornenoUserImage.ascx"
            this.imgUsr = @__ctrl;
            
            #line default
            #line hidden
            
            #line 10 "C:\\Temp\\DornenoUserImage.ascx"
            // Applies the page theme's default skin for Image controls; the only other property
            // set here is the ID.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 10 "C:\\Temp\\DornenoUserImage.ascx"
            @__ctrl.ID = "imgUsr";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivImg() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            
            #line 7 "C:\\Temp\\DornenoUserImage.ascx"
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            
            #line default
            #line hidden
            
            #line 7 "C:\\Temp\\DornenoUserImage.ascx"
            this.divImg = @__ctrl;
            
            #line default
            #line hidden
            
            #line 7 "C:\\Temp\\DornenoUserImage.ascx"
            @__ctrl.ID = "divImg";
            
            #line default
            #line hidden
            
            #line 10 "C:\\Temp\\DornenoUserImage.ascx"
            // The Image becomes the first and only control child of divImg. __RenderdivImg reads
            // it as Controls[0], so nothing may be added to the div ahead of it.
            global::System.Web.UI.WebControls.Image @__ctrl1 = this.@__BuildControlimgUsr();
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 10 "C:\\Temp\\DornenoUserImage.ascx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            // Replaces the div's default child rendering. The whitespace and script around the
            // Image exist only inside __RenderdivImg, not as child controls.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderdivImg));
            return @__ctrl;
        }
        
        /// <summary>
        /// Receives divImg as parameterContainer. Writes whitespace, the Image, then a script
        /// defining ShowUploadUserPicture, which appends the given user name to the upload page's
        /// query string and shows that page in a 460 by 170 layer titled with the resource text.
        /// </summary>
        private void @__RenderdivImg(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\r\n  ");
            // Renders the Image with the same writer, so its tag lands between the leading
            // whitespace and the script.
            parameterContainer.Controls[0].RenderControl(@__w);
            @__w.Write("\r\n  \r\n   <script type=\"text/javascript\" language=\"javascript\">\r\n     function Sh" +
                        "owUploadUserPicture(sUserName) {\r\n       var sUrl = \"DornenoPictureUpload.aspx?Use" +
                        "rName=\" + sUserName;              \r\n       ShowInLayerInternal(window.top.docu" +
                        "ment, sUrl, 460, 170, \"");
            
            #line 18 "C:\\Temp\\DornenoUserImage.ascx"
            // Title text for the pop-up. ToString throws if the "SydaFen" resource lacks this key.
            // The text is written inside a double-quoted JavaScript string, so a quote in it would
            // end that string.
            @__w.Write(GetGlobalResourceObject("SydaFen", "PictureUpload_PopupDornenoPageTitle").ToString());
            
            #line default
            #line hidden
            // Closes the title argument and the ShowInLayerInternal call begun in the first
            // fragment, then closes the function and the script block.
            @__w.Write("\");\r\n       return false;\r\n     }\r\n        </script>\r\n   \r\n  \r\n");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(ASP.DornenoUserImage @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.@__BuildControldivImg();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 19 "C:\\Temp\\DornenoUserImage.ascx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            
            #line 5 "C:\\Temp\\DornenoUserImage.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // Base setup runs first, then the tree. A parent calling InitializeAsUserControl leads
            // here, so the children exist once that call returns.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}

/*
 * Builds the control tree of the JoinNowStartup page: a head with the title 'JOIN Now', and a body
 * holding a server form with a DornenoScriptManager, followed by a hidden startup panel with a
 * logo, loading image and label. FrameworkInitialize calls __BuildControlTree, which first sets
 * the page options (no view state, no event validation, the Dorneno theme) and the culture. It
 * then adds the doctype and html text, the head and the body, in that order. Each builder creates
 * one control, stores it in its field where one exists, sets its properties and returns it to its
 * parent. Afterwards the page registers its own file as a dependency and turns on request
 * validation.
 */
namespace ASP
{
    using System;
    using System.Web;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Dorneno.SydaFen;
    
    
    /// <summary>
    /// Page handler for ~/JoinNowStartup.aspx. IRequiresSessionState gives the request read and
    /// write access to session state. IHttpHandler lets the page serve requests through
    /// ProcessRequest.
    /// </summary>
    public class joinnowstartup_aspx : Dorneno.SydaFen.JoinNowStartup, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static flag shared by all instances in the application domain. It becomes true once
        /// __fileDependencies has been filled.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Wrapped dependency list built on the first construction and reused by every later
        /// instance. FrameworkInitialize adds it to each request.
        /// </summary>
        private static object __fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public joinnowstartup_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/JoinNowStartup.aspx";
            // Only the first construction builds the dependency list. Later instances find the
            // flag set and reuse the stored static value.
            if ((global::ASP.joinnowstartup_aspx.__initialized == false)) {
                dependencies = new string[1];
                dependencies[0] = "~/JoinNowStartup.aspx";
                // The list has exactly one entry, the page's own app-relative path, wrapped
                // through the page framework before it is stored.
                global::ASP.joinnowstartup_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.joinnowstartup_aspx.__initialized = true;
            }
        }
        
        /// <summary>
        /// Casts the request's profile to DefaultProfile. The cast throws InvalidCastException if
        /// the configured profile is of another type.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Casts the running HttpApplication to global_asax. The cast throws if the application
        /// object is of another type.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Creates the title element whose only child is the text 'JOIN Now'. Unlike most controls
        /// built here, it is not stored in a field. serviceProvider is null, so it is created with
        /// new.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            
            #line 4 "JoinNowStartup.aspx"
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            
            #line default
            #line hidden
            
            #line 4 "JoinNowStartup.aspx"
            if ((serviceProvider == null)) {
                
                #line default
                #line hidden
                
                #line 4 "JoinNowStartup.aspx"
                @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
                
                #line default
                #line hidden
            }
            else {
                
                #line default
                #line hidden
                
                #line 4 "JoinNowStartup.aspx"
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlTitle))));
                
                #line default
                #line hidden
            }
            
            #line 4 "JoinNowStartup.aspx"
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 4 "JoinNowStartup.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("JOIN Now"));
            
            #line default
            #line hidden
            
            #line 4 "JoinNowStartup.aspx"
            return @__ctrl;
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds the head element with the title as its only child. Themes need a server-side head
        /// to insert their stylesheet links, and this page sets the Dorneno theme.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            
            #line 3 "JoinNowStartup.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            
            #line default
            #line hidden
            
            #line 4 "JoinNowStartup.aspx"
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.@__BuildControl__control3();
            
            #line default
            #line hidden
            
            #line 3 "JoinNowStartup.aspx"
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 4 "JoinNowStartup.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            
            #line 3 "JoinNowStartup.aspx"
            return @__ctrl;
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Creates one ServiceReference for the app-relative path
        /// ~/WebServices/EditFormServices.asmx. It is added to the script manager's Services
        /// collection by the next method.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.ServiceReference @__BuildControl__control5() {
            System.Web.UI.ServiceReference @__ctrl;
            
            #line 10 "JoinNowStartup.aspx"
            @__ctrl = new System.Web.UI.ServiceReference();
            
            #line default
            #line hidden
            
            #line 10 "JoinNowStartup.aspx"
            @__ctrl.Path = "~/WebServices/EditFormServices.asmx";
            
            #line default
            #line hidden
            
            #line 10 "JoinNowStartup.aspx"
            return @__ctrl;
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Adds the single service reference to the collection passed in, which is dsm.Services
        /// when called from the dsm builder.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control4(System.Web.UI.ServiceReferenceCollection @__ctrl) {
            
            #line 10 "JoinNowStartup.aspx"
            System.Web.UI.ServiceReference @__ctrl1 = this.@__BuildControl__control5();
            
            #line default
            #line hidden
            
            #line 10 "JoinNowStartup.aspx"
            @__ctrl.Add(@__ctrl1);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Creates the dsm script manager and stores it in its field. It applies skin properties
        /// before its own settings, enables script globalization and localization, and fills its
        /// Services collection. Because the skin comes first, the explicit settings below override
        /// any skin values.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::Dorneno.TorraDex.DornenoScriptManager @__BuildControldsm() {
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl;
            
            #line 8 "JoinNowStartup.aspx"
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            
            #line default
            #line hidden
            
            #line 8 "JoinNowStartup.aspx"
            if ((serviceProvider == null)) {
                
                #line default
                #line hidden
                
                #line 8 "JoinNowStartup.aspx"
                @__ctrl = new global::Dorneno.TorraDex.DornenoScriptManager();
                
                #line default
                #line hidden
            }
            else {
                
                #line default
                #line hidden
                
                #line 8 "JoinNowStartup.aspx"
                @__ctrl = ((global::Dorneno.TorraDex.DornenoScriptManager)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoScriptManager))));
                
                #line default
                #line hidden
            }
            
            #line 8 "JoinNowStartup.aspx"
            this.dsm = @__ctrl;
            
            #line default
            #line hidden
            
            #line 8 "JoinNowStartup.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 8 "JoinNowStartup.aspx"
            @__ctrl.ID = "dsm";
            
            #line default
            #line hidden
            
            #line 8 "JoinNowStartup.aspx"
            @__ctrl.EnableScriptGlobalization = true;
            
            #line default
            #line hidden
            
            #line 8 "JoinNowStartup.aspx"
            @__ctrl.EnableScriptLocalization = true;
            
            #line default
            #line hidden
            
            #line 10 "JoinNowStartup.aspx"
            this.@__BuildControl__control4(@__ctrl.Services);
            
            #line default
            #line hidden
            
            #line 8 "JoinNowStartup.aspx"
            return @__ctrl;
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Creates the server form frmJoinNowStartup and stores it in its field. Its only server
        /// child is dsm, placed between two whitespace literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlfrmJoinNowStartup() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            
            #line 7 "JoinNowStartup.aspx"
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            
            #line default
            #line hidden
            
            #line 7 "JoinNowStartup.aspx"
            if ((serviceProvider == null)) {
                
                #line default
                #line hidden
                
                #line 7 "JoinNowStartup.aspx"
                @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
                
                #line default
                #line hidden
            }
            else {
                
                #line default
                #line hidden
                
                #line 7 "JoinNowStartup.aspx"
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
                
                #line default
                #line hidden
            }
            
            #line 7 "JoinNowStartup.aspx"
            this.frmJoinNowStartup = @__ctrl;
            
            #line default
            #line hidden
            
            #line 7 "JoinNowStartup.aspx"
            @__ctrl.ID = "frmJoinNowStartup";
            
            #line default
            #line hidden
            
            #line 7 "JoinNowStartup.aspx"
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 7 "JoinNowStartup.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    \r\n    "));
            
            #line default
            #line hidden
            
            #line 8 "JoinNowStartup.aspx"
            // Calling the dsm builder here assigns the dsm field while the form is being
            // assembled, so the script manager sits inside the form.
            global::Dorneno.TorraDex.DornenoScriptManager dsm1 = this.@__BuildControldsm();
            
            #line default
            #line hidden
            
            #line 7 "JoinNowStartup.aspx"
            @__parser.AddParsedSubObject(dsm1);
            
            #line default
            #line hidden
            
            #line 7 "JoinNowStartup.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    \r\n  "));
            
            #line default
            #line hidden
            
            #line 7 "JoinNowStartup.aspx"
            return @__ctrl;
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Creates the loading image with class imgLoading, source images/joinnow/loading.gif and
        /// alt text 'loading'. It is stored in imgMailClassifierLoading so its properties can be
        /// reached through that field.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlImage @__BuildControlimgMailClassifierLoading() {
            System.Web.UI.HtmlControls.HtmlImage @__ctrl;
            
            #line 23 "JoinNowStartup.aspx"
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            
            #line default
            #line hidden
            
            #line 23 "JoinNowStartup.aspx"
            if ((serviceProvider == null)) {
                
                #line default
                #line hidden
                
                #line 23 "JoinNowStartup.aspx"
                @__ctrl = new System.Web.UI.HtmlControls.HtmlImage();
                
                #line default
                #line hidden
            }
            else {
                
                #line default
                #line hidden
                
                #line 23 "JoinNowStartup.aspx"
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlImage)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlImage))));
                
                #line default
                #line hidden
            }
            
            #line 23 "JoinNowStartup.aspx"
            this.imgMailClassifierLoading = @__ctrl;
            
            #line default
            #line hidden
            
            #line 23 "JoinNowStartup.aspx"
            @__ctrl.ID = "imgMailClassifierLoading";
            
            #line default
            #line hidden
            
            #line 23 "JoinNowStartup.aspx"
            @__ctrl.Attributes["class"] = "imgLoading";
            
            #line default
            #line hidden
            
            #line 23 "JoinNowStartup.aspx"
            @__ctrl.Src = "images/joinnow/loading.gif";
            
            #line default
            #line hidden
            
            #line 23 "JoinNowStartup.aspx"
            @__ctrl.Alt = "loading";
            
            #line default
            #line hidden
            
            #line 23 "JoinNowStartup.aspx"
            @__ctrl.Attributes["title"] = "";
            
            #line default
            #line hidden
            
            #line 23 "JoinNowStartup.aspx"
            return @__ctrl;
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Creates lblLoading and stores it in its field. Skinning happens before the ID is set.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblLoading() {
            System.Web.UI.WebControls.Label @__ctrl;
            
            #line 24 "JoinNowStartup.aspx"
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            
            #line default
            #line hidden
            
            #line 24 "JoinNowStartup.aspx"
            if ((serviceProvider == null)) {
                
                #line default
                #line hidden
                
                #line 24 "JoinNowStartup.aspx"
                @__ctrl = new System.Web.UI.WebControls.Label();
                
                #line default
                #line hidden
            }
            else {
                
                #line default
                #line hidden
                
                #line 24 "JoinNowStartup.aspx"
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
                
                #line default
                #line hidden
            }
            
            #line 24 "JoinNowStartup.aspx"
            this.lblLoading = @__ctrl;
            
            #line default
            #line hidden
            
            #line 24 "JoinNowStartup.aspx"
            // The label takes its look from the Dorneno theme skin. Its text is not set here, so
            // it renders empty until the code-behind assigns a value.
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 24 "JoinNowStartup.aspx"
            @__ctrl.ID = "lblLoading";
            
            #line default
            #line hidden
            
            #line 24 "JoinNowStartup.aspx"
            return @__ctrl;
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Creates divJoinNowStartup with class container and Visible set to false. An invisible
        /// control renders nothing, including its children. The logo, loading image and label
        /// therefore stay out of the output until Visible is set to true before rendering.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivJoinNowStartup() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            
            #line 22 "JoinNowStartup.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            
            #line default
            #line hidden
            
            #line 22 "JoinNowStartup.aspx"
            this.divJoinNowStartup = @__ctrl;
            
            #line default
            #line hidden
            
            #line 22 "JoinNowStartup.aspx"
            @__ctrl.Attributes["class"] = "container";
            
            #line default
            #line hidden
            
            #line 22 "JoinNowStartup.aspx"
            @__ctrl.ID = "divJoinNowStartup";
            
            #line default
            #line hidden
            
            #line 22 "JoinNowStartup.aspx"
            @__ctrl.Visible = false;
            
            #line default
            #line hidden
            
            #line 22 "JoinNowStartup.aspx"
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 22 "JoinNowStartup.aspx"
            // The wrapper divs and the logo image are plain literal text. Only the loading image
            // and the label are server controls, so only they can be changed through fields.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <div class=\"jnStartup\">\r\n      <div>\r\n        <img class=\"imgLogo\" src=\"images/joinlogo.png\" alt=\"JOIN\" title=\"\" /></div>\r\n      <div>\r\n        "));
            
            #line default
            #line hidden
            
            #line 23 "JoinNowStartup.aspx"
            System.Web.UI.HtmlControls.HtmlImage @__ctrl1 = this.@__BuildControlimgMailClassifierLoading();
            
            #line default
            #line hidden
            
            #line 22 "JoinNowStartup.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            
            #line 22 "JoinNowStartup.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</div>\r\n      <div>\r\n        "));
            
            #line default
            #line hidden
            
            #line 24 "JoinNowStartup.aspx"
            System.Web.UI.WebControls.Label @__ctrl2 = this.@__BuildControllblLoading();
            
            #line default
            #line hidden
            
            #line 22 "JoinNowStartup.aspx"
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line default
            #line hidden
            
            #line 22 "JoinNowStartup.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</div>\r\n    </div>\r\n  "));
            
            #line default
            #line hidden
            
            #line 22 "JoinNowStartup.aspx"
            return @__ctrl;
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Creates the body element with a white background and stores it in jnBody. It holds the
        /// form first and the startup div second, so the startup div lies outside the form.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControljnBody() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            
            #line 6 "JoinNowStartup.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("body");
            
            #line default
            #line hidden
            
            #line 6 "JoinNowStartup.aspx"
            this.jnBody = @__ctrl;
            
            #line default
            #line hidden
            
            #line 6 "JoinNowStartup.aspx"
            @__ctrl.Attributes["style"] = "background-color: white";
            
            #line default
            #line hidden
            
            #line 6 "JoinNowStartup.aspx"
            @__ctrl.ID = "jnBody";
            
            #line default
            #line hidden
            
            #line 6 "JoinNowStartup.aspx"
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 6 "JoinNowStartup.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            
            #line default
            #line hidden
            
            #line 7 "JoinNowStartup.aspx"
            System.Web.UI.HtmlControls.HtmlForm @__ctrl1 = this.@__BuildControlfrmJoinNowStartup();
            
            #line default
            #line hidden
            
            #line 6 "JoinNowStartup.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            
            #line 6 "JoinNowStartup.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            
            #line default
            #line hidden
            
            #line 24 "JoinNowStartup.aspx"
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.@__BuildControldivJoinNowStartup();
            
            #line default
            #line hidden
            
            #line 6 "JoinNowStartup.aspx"
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line default
            #line hidden
            
            #line 6 "JoinNowStartup.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            
            #line default
            #line hidden
            
            #line 6 "JoinNowStartup.aspx"
            return @__ctrl;
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Sets the page-level options before any child control exists, then adds the document
        /// text, head and body as children of the page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.joinnowstartup_aspx @__ctrl) {
            
            #line 1 "JoinNowStartup.aspx"
            // With view state off, values set on controls in code are not carried across a
            // postback, so they must be set again on every request.
            @__ctrl.EnableViewState = false;
            
            #line default
            #line hidden
            
            #line 1 "JoinNowStartup.aspx"
            // With event validation off, posted-back and callback arguments are not checked
            // against the values registered during rendering.
            @__ctrl.EnableEventValidation = false;
            
            #line default
            #line hidden
            
            #line 1 "JoinNowStartup.aspx"
            // The theme can only be assigned up to PreInit; setting it later throws
            // InvalidOperationException. Assigning it here, during initialization, is early
            // enough.
            @__ctrl.Theme = "Dorneno";
            
            #line default
            #line hidden
            // InitializeCulture runs before any control is built, so any culture it sets is in
            // effect when the controls are created and rendered.
            this.InitializeCulture();
            
            #line 1 "JoinNowStartup.aspx"
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 1 "JoinNowStartup.aspx"
            // The doctype and the opening html tag, which hides overflow on the root element, are
            // written as literal text ahead of the head.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n\r\n\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\" style=\"overflow: hidden\">\r\n"));
            
            #line default
            #line hidden
            
            #line 3 "JoinNowStartup.aspx"
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControl__control2();
            
            #line default
            #line hidden
            
            #line 1 "JoinNowStartup.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            
            #line 1 "JoinNowStartup.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
            
            #line default
            #line hidden
            
            #line 6 "JoinNowStartup.aspx"
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.@__BuildControljnBody();
            
            #line default
            #line hidden
            
            #line 1 "JoinNowStartup.aspx"
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line default
            #line hidden
            
            #line 1 "JoinNowStartup.aspx"
            // Closes the html element after the body, with blank lines ahead of it, as literal
            // text.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n\r\n</html>\r\n"));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Order matters: base initialization, then the tree, then the file dependency, then
        /// request validation. This is why the tree's page options are in place before the request
        /// is processed.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.joinnowstartup_aspx.__fileDependencies);
            // ValidateInput turns on request validation for the form, query string and cookie
            // collections. Input that looks like markup then raises HttpRequestValidationException
            // when those collections are read.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed integer that the framework uses to identify this page type. The value is
        /// the same for every instance and every request.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return -403360939;
        }
        
        /// <summary>
        /// Passes the request straight to the base page processing, which runs the page life cycle
        /// for it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

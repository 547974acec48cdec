/*
 * Builds a standalone upload page that supplies its own html, head, body and form instead of
 * filling a master-page template. FrameworkInitialize sets the page options and the culture, then
 * adds the doctype, a head whose title writes PageTitle at render time, a body script that checks
 * file size, and the SelectForm form. SelectForm's builder creates the script manager, the upload
 * controller, a label, the file input, a progress bar and two buttons in markup order, and stores
 * each in an inherited field before configuring it. Upload runs a client-side size check before
 * posting back; Cancel reloads the page in the browser without posting.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Globalization;
    using System.Data.SqlClient;
    using System.Resources;
    using System.Web.Security;
    using darrenjohnstone.net.FileUpload;
    using Dorneno.TorraDex.EditFormControls;
    using static Dorneno.BAG.EDIService;
    /// <summary>
    /// Page class for LinkFile.aspx. It builds the controls declared in the markup and assigns each
    /// one to the matching field inherited from Dorneno.SydaFen.LinkFile, so the base class works
    /// on the same instances that render. IRequiresSessionState gives each request read and write
    /// access to session state.
    /// </summary>
    public class linkfile_aspx : Dorneno.SydaFen.LinkFile, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        /// <summary>
        /// Static flag shared by all instances; only the first constructor call computes the
        /// dependency list.
        /// </summary>
        private static bool @__initialized;
        /// <summary>
        /// Wrapped dependency list for the page file and its progress-bar user control, set by the
        /// first constructor and read by every instance's FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        [System.Diagnostics.DebuggerNonUserCode()]
        public linkfile_aspx() {
            // Records the page's own app-relative path; GetLocalResourceObject below looks up
            // local resources by this page's path.
            this.AppRelativeVirtualPath = "~/LinkFile.aspx";
            if ((linkfile_aspx.@__initialized == false)) {
                string[] dependencies;
                // The length, 2, must match the entries that follow: the page file and the single
                // user control it uses.
                dependencies = new string[2];
                dependencies[0] = "~/LinkFile.aspx";
                dependencies[1] = "~/DornenoProgressBarCtl.ascx";
                linkfile_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                linkfile_aspx.@__initialized = true;
            }
        }
        /// <summary>
        /// Typed view of the request profile; the cast throws if the configured profile is not a
        /// DefaultProfile.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        /// <summary>
        /// Typed view of the application object; the cast throws unless it is a global_asax.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        #line 1 "..\\..\\LinkFile.aspx"
        /// <summary>
        /// Builds the title element. It gets no child controls; instead its rendering is replaced
        /// by a delegate that writes PageTitle, so the title text is read when the page renders,
        /// not when the tree is built.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            System.IServiceProvider @isp = ((System.IServiceProvider)null);
            if ((@isp != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlTitle))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            }
            System.Web.UI.RenderMethod @__m = new System.Web.UI.RenderMethod(this.@__Render__control3);
            // With a render delegate set, the title renders by calling __Render__control3 rather
            // than rendering its own Controls collection.
            @__ctrl.SetRenderMethodDelegate(@__m);
            return @__ctrl;
        }
        
        #line default
        
        #line 1 "..\\..\\LinkFile.aspx"
        /// <summary>
        /// Writes the value PageTitle holds at render time into the title element, so the base
        /// class can set it at any point before rendering.
        /// </summary>
        private void @__Render__control3(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 71 "..\\..\\LinkFile.aspx"
            __w.Write(PageTitle);
            
            #line default
            #line hidden
        }
        
        #line default
        
        #line 1 "..\\..\\LinkFile.aspx"
        /// <summary>
        /// Builds the server-side head with the title as its only child. A server-side head is
        /// required for the page theme to inject its stylesheet links, and the theme is set in
        /// __BuildControlTree.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl2);
            return @__ctrl;
        }
        
        #line default
        
        #line 1 "..\\..\\LinkFile.aspx"
        /// <summary>
        /// Builds the script manager and stores it in smEditForm. It is the first control added to
        /// the form, ahead of any control that registers scripts through it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private Dorneno.TorraDex.DornenoScriptManager @__BuildControlsmEditForm() {
            Dorneno.TorraDex.DornenoScriptManager @__ctrl;
            System.IServiceProvider @isp = ((System.IServiceProvider)null);
            if ((@isp != null)) {
                @__ctrl = ((Dorneno.TorraDex.DornenoScriptManager)(((System.IServiceProvider)null).GetService(typeof(Dorneno.TorraDex.DornenoScriptManager))));
            }
            else {
                @__ctrl = new Dorneno.TorraDex.DornenoScriptManager();
            }
            
            #line 1 "..\\..\\LinkFile.aspx"
            this.smEditForm = @__ctrl;
            
            #line default
            #line hidden
            
            #line 74 "..\\..\\LinkFile.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 74 "..\\..\\LinkFile.aspx"
            @__ctrl.ID = "smEditForm";
            
            #line default
            #line hidden
            
            #line 74 "..\\..\\LinkFile.aspx"
            // Turns on script globalization, so client-side number and date formatting can follow
            // the culture chosen in InitializeCulture.
            @__ctrl.EnableScriptGlobalization = true;
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line default
        
        #line 1 "..\\..\\LinkFile.aspx"
        /// <summary>
        /// Builds the upload controller and stores it in FileUploadController. It is set to show a
        /// cancel button and a progress bar during uploads.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private darrenjohnstone.net.FileUpload.DJUploadController @__BuildControlFileUploadController() {
            darrenjohnstone.net.FileUpload.DJUploadController @__ctrl;
            System.IServiceProvider @isp = ((System.IServiceProvider)null);
            if ((@isp != null)) {
                @__ctrl = ((darrenjohnstone.net.FileUpload.DJUploadController)(((System.IServiceProvider)null).GetService(typeof(darrenjohnstone.net.FileUpload.DJUploadController))));
            }
            else {
                @__ctrl = new darrenjohnstone.net.FileUpload.DJUploadController();
            }
            
            #line 1 "..\\..\\LinkFile.aspx"
            this.FileUploadController = @__ctrl;
            
            #line default
            #line hidden
            
            #line 74 "..\\..\\LinkFile.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 74 "..\\..\\LinkFile.aspx"
            @__ctrl.ID = "FileUploadController";
            
            #line default
            #line hidden
            
            #line 74 "..\\..\\LinkFile.aspx"
            @__ctrl.ShowCancelButton = true;
            
            #line default
            #line hidden
            
            #line 74 "..\\..\\LinkFile.aspx"
            @__ctrl.ShowProgressBar = true;
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line default
        
        #line 1 "..\\..\\LinkFile.aspx"
        /// <summary>
        /// Builds the caption label above the file input and stores it in lblUpload.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblUpload() {
            System.Web.UI.WebControls.Label @__ctrl;
            System.IServiceProvider @isp = ((System.IServiceProvider)null);
            if ((@isp != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            
            #line 1 "..\\..\\LinkFile.aspx"
            this.lblUpload = @__ctrl;
            
            #line default
            #line hidden
            
            #line 80 "..\\..\\LinkFile.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 80 "..\\..\\LinkFile.aspx"
            @__ctrl.ID = "lblUpload";
            
            #line default
            #line hidden
            
            #line 80 "..\\..\\LinkFile.aspx"
            @__ctrl.CssClass = "defaultfontforhandlerui editformfielddesc";
            
            #line default
            #line hidden
            
            #line 80 "..\\..\\LinkFile.aspx"
            // Reads the caption from this page's local resources under the key "lblUpload.Text",
            // using the culture already set by InitializeCulture. If the lookup returns null,
            // Convert.ToString turns it into an empty string, so the label shows nothing instead
            // of failing.
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("lblUpload.Text"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line default
        
        #line 1 "..\\..\\LinkFile.aspx"
        /// <summary>
        /// Builds the file input, 500 px wide. Its ID is also its client id because the form is not
        /// a naming container, so CheckFileSize can find it with getElementById('fuFileUpload').
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.FileUpload @__BuildControlfuFileUpload() {
            System.Web.UI.WebControls.FileUpload @__ctrl;
            System.IServiceProvider @isp = ((System.IServiceProvider)null);
            if ((@isp != null)) {
                @__ctrl = ((System.Web.UI.WebControls.FileUpload)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.FileUpload))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.FileUpload();
            }
            
            #line 1 "..\\..\\LinkFile.aspx"
            this.fuFileUpload = @__ctrl;
            
            #line default
            #line hidden
            
            #line 81 "..\\..\\LinkFile.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 81 "..\\..\\LinkFile.aspx"
            @__ctrl.ID = "fuFileUpload";
            
            #line default
            #line hidden
            
            #line 81 "..\\..\\LinkFile.aspx"
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(500D, System.Web.UI.WebControls.UnitType.Pixel);
            
            #line default
            #line hidden
            
            #line 81 "..\\..\\LinkFile.aspx"
            @__ctrl.Attributes["class"] = "defaultfontforhandlerui";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line default
        
        #line 1 "..\\..\\LinkFile.aspx"
        /// <summary>
        /// Builds the progress-bar user control and stores it in pb. InitializeAsUserControl binds
        /// it to this page before its properties are set.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private DornenoProgressBarCtl @__BuildControlpb() {
            DornenoProgressBarCtl @__ctrl;
            System.IServiceProvider @isp = ((System.IServiceProvider)null);
            if ((@isp != null)) {
                @__ctrl = ((DornenoProgressBarCtl)(((System.IServiceProvider)null).GetService(typeof(DornenoProgressBarCtl))));
            }
            else {
                @__ctrl = new DornenoProgressBarCtl();
            }
            
            #line 1 "..\\..\\LinkFile.aspx"
            this.pb = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.InitializeAsUserControl(this.Page);
            
            #line 91 "..\\..\\LinkFile.aspx"
            @__ctrl.ID = "pb";
            
            #line default
            #line hidden
            
            #line 91 "..\\..\\LinkFile.aspx"
            // Status polling is set to false and the bar starts hidden through display:none, so it
            // shows only if something later changes that style.
            @__ctrl.PollStatusURL = false;
            
            #line default
            #line hidden
            
            #line 91 "..\\..\\LinkFile.aspx"
            @__ctrl.CssStyle = "display:none";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line default
        
        #line 1 "..\\..\\LinkFile.aspx"
        /// <summary>
        /// Builds the Upload button. No Text and no server Click handler are set here; anything
        /// beyond the postback itself is left to other code.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnUpload() {
            System.Web.UI.WebControls.Button @__ctrl;
            System.IServiceProvider @isp = ((System.IServiceProvider)null);
            if ((@isp != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Button();
            }
            
            #line 1 "..\\..\\LinkFile.aspx"
            this.btnUpload = @__ctrl;
            
            #line default
            #line hidden
            
            #line 93 "..\\..\\LinkFile.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 93 "..\\..\\LinkFile.aspx"
            // With UseSubmitBehavior off, the button renders as a plain button whose click calls
            // the postback script, and the OnClientClick text below runs before that call.
            @__ctrl.UseSubmitBehavior = false;
            
            #line default
            #line hidden
            
            #line 93 "..\\..\\LinkFile.aspx"
            @__ctrl.ID = "btnUpload";
            
            #line default
            #line hidden
            
            #line 93 "..\\..\\LinkFile.aspx"
            @__ctrl.CssClass = "button green bottomright";
            
            #line default
            #line hidden
            
            #line 93 "..\\..\\LinkFile.aspx"
            @__ctrl.Attributes["Style"] = "margin: 0px";
            
            #line default
            #line hidden
            
            #line 93 "..\\..\\LinkFile.aspx"
            // Runs CheckFileSize before the postback. When the chosen file exceeds the limit, it
            // shows an alert and calls up_DoCancel.
            @__ctrl.OnClientClick = "CheckFileSize()";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line default
        
        #line 1 "..\\..\\LinkFile.aspx"
        /// <summary>
        /// Builds the Cancel button; its caption comes from the local resource "btnCancel.Text",
        /// using the same empty-string fallback as lblUpload.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnCancel() {
            System.Web.UI.WebControls.Button @__ctrl;
            System.IServiceProvider @isp = ((System.IServiceProvider)null);
            if ((@isp != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Button();
            }
            
            #line 1 "..\\..\\LinkFile.aspx"
            this.btnCancel = @__ctrl;
            
            #line default
            #line hidden
            
            #line 101 "..\\..\\LinkFile.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 101 "..\\..\\LinkFile.aspx"
            @__ctrl.UseSubmitBehavior = false;
            
            #line default
            #line hidden
            
            #line 101 "..\\..\\LinkFile.aspx"
            @__ctrl.ID = "btnCancel";
            
            #line default
            #line hidden
            
            #line 101 "..\\..\\LinkFile.aspx"
            @__ctrl.CssClass = "button red bottomright";
            
            #line default
            #line hidden
            
            #line 101 "..\\..\\LinkFile.aspx"
            // Reassigns document.location to itself, which reloads the page with a fresh GET
            // request. The trailing return false stops the postback that would otherwise follow,
            // so the server sees no Cancel event.
            @__ctrl.OnClientClick = "{document.location=document.location;return false;}";
            
            #line default
            #line hidden
            
            #line 101 "..\\..\\LinkFile.aspx"
            @__ctrl.Attributes["Style"] = "margin: 0px";
            
            #line default
            #line hidden
            
            #line 101 "..\\..\\LinkFile.aspx"
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("btnCancel.Text"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line default
        
        #line 1 "..\\..\\LinkFile.aspx"
        /// <summary>
        /// Builds the single server form and fills it in markup order: script manager, upload
        /// controller, then the upload table, then the button row. The script manager comes first
        /// so it exists before the controls after it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlSelectForm() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            System.IServiceProvider @isp = ((System.IServiceProvider)null);
            if ((@isp != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            }
            
            #line 1 "..\\..\\LinkFile.aspx"
            this.SelectForm = @__ctrl;
            
            #line default
            #line hidden
            
            #line 46 "..\\..\\LinkFile.aspx"
            @__ctrl.ID = "SelectForm";
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            
            #line 48 "..\\..\\LinkFile.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            
            #line default
            #line hidden
            
            #line 49 "..\\..\\LinkFile.aspx"
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl1 = this.@__BuildControlsmEditForm();
            
            #line default
            #line hidden
            
            #line 49 "..\\..\\LinkFile.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line 49 "..\\..\\LinkFile.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            
            #line default
            #line hidden
            
            #line 50 "..\\..\\LinkFile.aspx"
            darrenjohnstone.net.FileUpload.DJUploadController @__ctrl2 = this.@__BuildControlFileUploadController();
            
            #line default
            #line hidden
            
            #line 50 "..\\..\\LinkFile.aspx"
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line 50 "..\\..\\LinkFile.aspx"
            // Opens a fixed 198 px high box with a two-row table; the first row holds the caption
            // and the file input.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <div class=\"linknewfile\" style=\"height: 198px\"> \r\n      <table style=\"w" +
                        "idth: 100%\"> \r\n        <tr>\r\n          <td style=\"padding-top: 20px;\">\r\n            "));
            
            #line default
            #line hidden
            
            #line 77 "..\\..\\LinkFile.aspx"
            System.Web.UI.WebControls.Label @__ctrl3 = this.@__BuildControllblUpload();
            
            #line default
            #line hidden
            
            #line 77 "..\\..\\LinkFile.aspx"
            @__parser.AddParsedSubObject(@__ctrl3);
            
            #line 77 "..\\..\\LinkFile.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br /> \r\n            "));
            
            #line default
            #line hidden
            
            #line 82 "..\\..\\LinkFile.aspx"
            System.Web.UI.WebControls.FileUpload @__ctrl4 = this.@__BuildControlfuFileUpload();
            
            #line default
            #line hidden
            
            #line 82 "..\\..\\LinkFile.aspx"
            @__parser.AddParsedSubObject(@__ctrl4);
            
            #line 82 "..\\..\\LinkFile.aspx"
            // Opens the second row, 120 px high and centred, which holds the initially hidden
            // progress bar.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n          </td>\r\n        </tr>\r\n        <tr>\r\n          <td" +
                        " align=\"center\" style=\"height: 120px;\">\r\n            "));
            
            #line default
            #line hidden
            
            #line 90 "..\\..\\LinkFile.aspx"
            DornenoProgressBarCtl @__ctrl5 = this.@__BuildControlpb();
            
            #line default
            #line hidden
            
            #line 90 "..\\..\\LinkFile.aspx"
            @__parser.AddParsedSubObject(@__ctrl5);
            
            #line 90 "..\\..\\LinkFile.aspx"
            // Closes the table and box and opens divBottom, the row that holds the Upload and
            // Cancel buttons.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n            <br />\r\n          </td>\r\n        </tr>\r\n      </table>\r\n " +
                        "   </div>\r\n    <div id=\"divBottom\" class=\"row\">  \r\n      "));
            
            #line default
            #line hidden
            
            #line 98 "..\\..\\LinkFile.aspx"
            System.Web.UI.WebControls.Button @__ctrl6 = this.@__BuildControlbtnUpload();
            
            #line default
            #line hidden
            
            #line 98 "..\\..\\LinkFile.aspx"
            @__parser.AddParsedSubObject(@__ctrl6);
            
            #line 98 "..\\..\\LinkFile.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n      "));
            
            #line default
            #line hidden
            
            #line 106 "..\\..\\LinkFile.aspx"
            System.Web.UI.WebControls.Button @__ctrl7 = this.@__BuildControlbtnCancel();
            
            #line default
            #line hidden
            
            #line 106 "..\\..\\LinkFile.aspx"
            @__parser.AddParsedSubObject(@__ctrl7);
            
            #line 106 "..\\..\\LinkFile.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    </div>\r\n  "));
            // Returns the filled form to __BuildControlTree, which places it inside the body
            // markup.
            return @__ctrl;
        }
        
        #line default
        
        #line 1 "..\\..\\LinkFile.aspx"
        /// <summary>
        /// Builds the whole document directly on the page. Page options and the culture are set
        /// first, so the builders that run afterwards see the theme and culture they need.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(linkfile_aspx @__ctrl) {
            
            #line 1 "..\\..\\LinkFile.aspx"
            // With view state off, values that code sets on these controls are not kept across
            // postbacks and must be set again on each request.
            @__ctrl.EnableViewState = false;
            
            #line default
            #line hidden
            
            #line 1 "..\\..\\LinkFile.aspx"
            @__ctrl.EnableEventValidation = false;
            
            #line default
            #line hidden
            
            #line 1 "..\\..\\LinkFile.aspx"
            @__ctrl.EnableViewStateMac = true;
            
            #line default
            #line hidden
            
            #line 1 "..\\..\\LinkFile.aspx"
            // The theme is set here, before PreInit, so ApplyStyleSheetSkin in the builders finds
            // its skins and the head can link the theme's stylesheets.
            @__ctrl.Theme = "Dorneno";
            
            #line default
            #line hidden
            
            #line 1 "..\\..\\LinkFile.aspx"
            // Sets the culture before SelectForm is built, because the label and Cancel builders
            // read culture-specific resource text.
            this.InitializeCulture();
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            
            #line 37 "..\\..\\LinkFile.aspx"
            // Starts the document with the doctype and the opening html tag, which are written
            // before the head.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3" +
                        ".org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html xmlns=\"http://www.w3.org/19" +
                        "99/xhtml\">\r\n"));
            
            #line default
            #line hidden
            
            #line 43 "..\\..\\LinkFile.aspx"
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControl__control2();
            
            #line default
            #line hidden
            
            #line 43 "..\\..\\LinkFile.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line 43 "..\\..\\LinkFile.aspx"
            // CheckFileSize runs only when the browser exposes a files list with a size on the
            // first selected file; otherwise it does nothing. It compares that size with
            // up_iMaxFileSize. For example, with a limit of 10485760 and a 12000000-byte file, it
            // alerts up_sMaxFileSizeExceeded and calls up_DoCancel.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body class=\"listbody\">\r\n  <script>\r\n  function CheckFileSize() {\r\n    i" +
                        "f (document.getElementById(\'fuFileUpload\') != undefined && document.getEleme" +
                        "ntById(\'fuFileUpload\').files != undefined\r\n      && document.getElementById(\'" +
                        "fuFileUpload\').files[0] != undefined && document.getElementById(\'fuFileUpload" +
                        "\').files[0].size != undefined) {\r\n      var fileSzie = document.getElement" +
                        "ById(\'fuFileUpload\').files[0].size;\r\n      if (fileSzie > up_iMaxFileSize) {\r\n" +
                        "        alert(up_sMaxFileSizeExceeded);\r\n        up_DoCancel();\r\n        ret" +
                        "urn;\r\n      }\r\n    }\r\n  }\r\n  </script>\r\n\r\n  "));
            
            #line default
            #line hidden
            
            #line 45 "..\\..\\LinkFile.aspx"
            // The form is added after the body script, so CheckFileSize is already defined when
            // the Upload button can be clicked.
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControlSelectForm();
            
            #line default
            #line hidden
            
            #line 45 "..\\..\\LinkFile.aspx"
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line 45 "..\\..\\LinkFile.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
            
            #line default
            #line hidden
        }
        
        #line default
        
        #line 1 "..\\..\\LinkFile.aspx"
        /// <summary>
        /// Runs base initialization, builds the tree, adds the file dependencies stored by the
        /// constructor, then sets ValidateRequestMode where the runtime's Control type has that
        /// property.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(linkfile_aspx.@__fileDependencies);
            // GetProperty returns null when the property does not exist, and the null-conditional
            // then skips the SetValue call; otherwise the page's ValidateRequestMode is set to the
            // enum value 1.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }
        
        #line default
        
        #line 1 "..\\..\\LinkFile.aspx"
        /// <summary>
        /// Returns a fixed constant, so all instances of this page type report the same value.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return -977260559;
        }
        
        #line default
        
        #line 1 "..\\..\\LinkFile.aspx"
        /// <summary>
        /// Hands the request to the base page pipeline, which runs the full page lifecycle,
        /// including FrameworkInitialize.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

/*
 * Builds the QR splitter page as a content page with two templates. HeadContent adds a link to the
 * edit form stylesheet. MainContent adds a script manager that references the edit-form web
 * service, followed by the DornenoQRCodesSplitterPageEditForm user control. The constructor stores
 * twelve file dependencies in static fields on first construction. FrameworkInitialize builds the
 * tree, attaches those dependencies and then calls Request.ValidateInput. The templates are only
 * registered here; their builder methods run when the templates are instantiated into their
 * placeholders.
 */
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;


using Dorneno.TorraDex;
using Dorneno.SydaFen;

namespace ASP
{
    /// <summary>
    /// Takes its logic from Dorneno.SydaFen.QRSplitterPageCreator. IRequiresSessionState gives it
    /// read and write session access, and IHttpHandler lets it serve the request.
    /// </summary>
    public class qrsplitterpagecreator_aspx : Dorneno.SydaFen.QRSplitterPageCreator, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler
    {

        #pragma warning disable 1591

        /// <summary>
        /// Static flag, so later constructions skip the dependency setup once it has run.
        /// </summary>
        private static bool __initialized;

        private static object __fileDependencies;

        [System.Diagnostics.DebuggerNonUserCode()]
        public qrsplitterpagecreator_aspx()
        {
            this.AppRelativeVirtualPath = "~/QRSplitterPageCreator.aspx";
            if ((qrsplitterpagecreator_aspx.__initialized == false))
            {
                // Twelve slots, one for each path assigned below, starting with the page file
                // itself.
                string[] fileDependencies = new string[12];
                fileDependencies[0] = "~/QRSplitterPageCreator.aspx";
                fileDependencies[1] = "~/WfItemNotes.ascx";
                fileDependencies[2] = "~/DornenoPaginationControl.ascx";
                fileDependencies[3] = "~/DornenoQRCodesSplitterPageEditForm.ascx";
                fileDependencies[4] = "~/MiraTixDropDown.ascx";
                fileDependencies[5] = "~/DornenoThumbnailViewer.ascx";
                fileDependencies[6] = "~/WfSingleItemNote.ascx";
                fileDependencies[7] = "~/DornenoModalPopup.ascx";
                fileDependencies[8] = "~/DornenoButtonBar.ascx";
                fileDependencies[9] = "~/DornenoBookTable.ascx";
                fileDependencies[10] = "~/DornenoUserImage.ascx";
                fileDependencies[11] = "~/EditForm.ascx";
                // Wrapped once and kept in the static field for FrameworkInitialize to reuse on
                // every instance.
                qrsplitterpagecreator_aspx.__fileDependencies = this.GetWrappedFileDependencies(fileDependencies);
                qrsplitterpagecreator_aspx.__initialized = true;
            }
        }

        protected global::System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContentHeader(System.Web.UI.Control @__ctrl)
        {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 3 "QRSplitterPageCreator.aspx"
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  <link href=\"editform.css?v=24.11.632.37598\" rel=\"stylesheet\" type=\"text/css\" />\r\n"));
            
            #line default
            #line hidden
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.ServiceReference @__BuildControl__control3()
        {
            System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new System.Web.UI.ServiceReference();
            
            #line 7 "QRSplitterPageCreator.aspx"
            // The edit-form .asmx service is the one web service this page references.
            @__ctrl.Path = "~/WebServices/EditFormServices.asmx";
            
            #line default
            
            #line hidden
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control2(System.Web.UI.ServiceReferenceCollection @__ctrl)
        {
            System.Web.UI.ServiceReference @__ctrl1 = this.__BuildControl__control3();
            @__ctrl.Add(@__ctrl1);
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private global::Dorneno.TorraDex.DornenoScriptManager @__BuildControlsmQREditForm()
        {
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl;
            #line 6 "QRSplitterPageCreator.aspx"
            if ((((System.IServiceProvider)null) != null))
            {
                #line 6 "QRSplitterPageCreator.aspx"
                @__ctrl = ((global::Dorneno.TorraDex.DornenoScriptManager)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoScriptManager))));
            }
            else
            {
                #line 6 "QRSplitterPageCreator.aspx"
                @__ctrl = new global::Dorneno.TorraDex.DornenoScriptManager();
            }
            
            #line 6 "QRSplitterPageCreator.aspx"
            // Stored in the inherited field before configuration, so base-class code reaches the
            // same instance that is added to the tree.
            this.smQREditForm = @__ctrl;
            
            #line default
            
            #line hidden
            // Ties the script manager to this page, even though it is added under the template
            // container.
            @__ctrl.TemplateControl = this;
            // The stylesheet-theme skin is applied before the explicit settings below, so those
            // settings take precedence.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "smQREditForm";
            @__ctrl.EnableScriptGlobalization = true;
            @__ctrl.EnableScriptLocalization = true;
            #line 7 "QRSplitterPageCreator.aspx"
            // The Services collection is filled after the ID and culture flags are set.
            this.__BuildControl__control2(@__ctrl.Services);
            
            #line default
            
            #line hidden
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private DornenoQRCodesSplitterPageEditForm @__BuildControlctlDornenoQRCodesSplitterPageEditForm()
        {
            DornenoQRCodesSplitterPageEditForm @__ctrl;
            #line 10 "QRSplitterPageCreator.aspx"
            if ((((System.IServiceProvider)null) != null))
            {
                #line 10 "QRSplitterPageCreator.aspx"
                @__ctrl = ((DornenoQRCodesSplitterPageEditForm)(((System.IServiceProvider)null).GetService(typeof(DornenoQRCodesSplitterPageEditForm))));
            }
            else
            {
                #line 10 "QRSplitterPageCreator.aspx"
                @__ctrl = new DornenoQRCodesSplitterPageEditForm();
            }
            
            #line 10 "QRSplitterPageCreator.aspx"
            // The edit form is stored in its inherited field before it is initialized.
            this.ctlDornenoQRCodesSplitterPageEditForm = @__ctrl;
            
            #line default
            
            #line hidden
            // Binds the edit-form user control to the page so it builds its own children; the ID
            // is assigned afterward.
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "ctlDornenoQRCodesSplitterPageEditForm";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl)
        {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n     "));
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl1 = this.__BuildControlsmQREditForm();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n   <ContentTemplate>\r\n   "));
            
            #line 10 "QRSplitterPageCreator.aspx"
            
            DornenoQRCodesSplitterPageEditForm @__ctrl2 = this.__BuildControlctlDornenoQRCodesSplitterPageEditForm();
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line default
            
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n   </ContentTemplate>\r\n"));
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(qrsplitterpagecreator_aspx @__ctrl)
        {
            
            #line 1 "QRSplitterPageCreator.aspx"
            // View state is off for the whole page.
            @__ctrl.EnableViewState = false;
            
            #line default
            
            #line hidden
            
            #line 1 "QRSplitterPageCreator.aspx"
            @__ctrl.EnableEventValidation = false;
            
            #line default
            
            #line hidden
            
            #line 1 "QRSplitterPageCreator.aspx"
            @__ctrl.EnableViewStateMac = false;
            
            #line default
            
            #line hidden
            @__ctrl.Theme = "Dorneno";
            // Culture is set up after the theme and before either template is registered.
            this.InitializeCulture();
            // Both templates are registered by placeholder name, head first; neither is built at
            // this point.
            this.AddContentTemplate("HeadContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContentHeader)));
            this.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Whitespace from the page markup outside the two content regions.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            // Attaches the shared dependency list built in the constructor.
            this.AddWrappedFileDependencies(qrsplitterpagecreator_aspx.__fileDependencies);
            // Makes the Form, QueryString and Cookies collections be checked when they are next
            // read. A value judged potentially dangerous then throws
            // HttpRequestValidationException.
            this.Request.ValidateInput();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode()
        {
            // A fixed constant, the same for every instance of this page type.
            return -298524012;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context)
        {
            // Passes the request unchanged to the base page pipeline.
            base.ProcessRequest(context);
        }

        #pragma warning restore 1591
    }
}

/*
 * Builds the BlobItem page's controls on top of the Dorneno.SydaFen.BlobItem base class.
 * FrameworkInitialize calls __BuildControlTree, which sets the theme, runs InitializeCulture and
 * registers a builder for the "MainContent" template. When that template is instantiated,
 * __BuildControlContent1 creates a hidden iframe, an info label and a close button and stores each
 * in a base-class field. The first constructed instance computes the page's file dependencies into
 * static fields, and each instance then attaches them in FrameworkInitialize.
 */
namespace ASP
{
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Web;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using Dorneno.SydaFen;

    public class blobitem_aspx : global::Dorneno.SydaFen.BlobItem, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler
    {

        /// <summary>
        /// The wrapped dependency set for "~/BlobItem.aspx" is built once by the first constructor
        /// call and shared by all instances of the page.
        /// </summary>
        private static object __fileDependencies;
        /// <summary>
        /// Set after __fileDependencies is filled, so later constructor calls skip rebuilding the
        /// dependency set.
        /// </summary>
        private static bool __initialized;

        /// <summary>
        /// Casts Context.Profile directly, so a profile object of another type throws
        /// InvalidCastException instead of yielding null.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        /// <summary>
        /// Works only when the running HttpApplication is the global_asax class; otherwise the cast
        /// throws.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// The iframe is stored in ddcframe and hidden with an inline display:none style, so it is
        /// part of the page but takes no room in the layout.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlIframe __BuildControlddcframe()
        {
            System.Web.UI.HtmlControls.HtmlIframe @__ctrl;

            if (((System.IServiceProvider)null) != null)
            {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlIframe)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlIframe))));
            }
            else
            {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlIframe();
            }
            this.ddcframe = @__ctrl;
            // Sets TemplateControl to this page, because otherwise the control would take it from
            // its parent chain, which leads to the master page that hosts the placeholder.
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "ddcframe";
            @__ctrl.Attributes.Add("style", "display:none;");
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblInfo()
        {
            System.Web.UI.WebControls.Label @__ctrl;

            if (((System.IServiceProvider)null) != null)
            {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else
            {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            this.lblInfo = @__ctrl;
            @__ctrl.TemplateControl = this;
            // ApplyStyleSheetSkin runs before ID and CssClass are assigned, so the CssClass set
            // here replaces any CssClass that a style sheet skin supplies.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblInfo";
            @__ctrl.CssClass = "blobinfo";
            return @__ctrl;
        }

        /// <summary>
        /// This builder sets no Text and wires no click handler for the close button; it only sets
        /// its ID, classes and owner.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button __BuildControlbtnClose()
        {
            System.Web.UI.WebControls.Button @__ctrl;

            if (((System.IServiceProvider)null) != null)
            {
                @__ctrl = ((System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Button))));
            }
            else
            {
                @__ctrl = new System.Web.UI.WebControls.Button();
            }
            this.btnClose = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnClose";
            @__ctrl.CssClass = "button green bottomright";
            return @__ctrl;
        }

        /// <summary>
        /// The container passed in receives its children in call order: whitespace, the iframe, an
        /// opening paragraph, the label, a line break, the button, and the closing paragraph.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlContent1(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            System.Web.UI.HtmlControls.HtmlIframe @__ctrl1;
            @__ctrl1 = this.__BuildControlddcframe();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  <p>\r\n    "));
            System.Web.UI.WebControls.Label @__ctrl2;
            @__ctrl2 = this.__BuildControllblInfo();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n    "));
            System.Web.UI.WebControls.Button @__ctrl3;
            @__ctrl3 = this.__BuildControlbtnClose();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  </p>\r\n"));
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(blobitem_aspx __ctrl)
        {
            __ctrl.EnableEventValidation = false;
            // The theme is set during FrameworkInitialize, before PreInit. ApplyStyleSheetSkin in
            // the builders then uses the "Dorneno" theme's skins.
            __ctrl.Theme = "Dorneno";
            this.InitializeCulture();
            // This call only registers the builder. The three fields stay null until the master
            // page instantiates the "MainContent" template.
            this.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(this.__BuildControlContent1));
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(__fileDependencies);
            // ValidateInput marks the request, so form, query string and cookie values are checked
            // for dangerous content when they are first read.
            this.Request.ValidateInput();
        }

        /// <summary>
        /// Returns a fixed value for this page type, which the framework folds into its view state
        /// checks.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode()
        {
            return -801367965;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public blobitem_aspx()
        {
            // The app-relative path sets the page's TemplateSourceDirectory, and relative URLs in
            // its controls are resolved against that directory.
            this.AppRelativeVirtualPath = "~/BlobItem.aspx";
            if ((global::ASP.blobitem_aspx.__initialized == false))
            {
                string[] dependencies;
                dependencies = new string[1];
                dependencies[0] = "~/BlobItem.aspx";
                global::ASP.blobitem_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.blobitem_aspx.__initialized = true;
            }
        }
    }
}

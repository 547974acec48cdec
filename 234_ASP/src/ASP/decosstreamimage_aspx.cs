/*
 * Serves ~/DornenoStreamImage.aspx with a page type that derives from the DornenoStreamImage page
 * class and renders a near-empty XHTML page: a head holding an empty title, and a form holding an
 * empty div. FrameworkInitialize builds that tree, sets page-level options and the theme,
 * registers the .aspx as a file dependency and sets ValidateRequestMode by reflection. The static
 * __fileDependencies is filled once, by the first instance's constructor, and then added to every
 * instance. ProcessRequest only forwards to the base page, so the response comes from the base
 * class's page lifecycle.
 */
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
using Dorneno.TorraDex;
using Dorneno.SydaFen;

namespace ASP
{
    /// <summary>
    /// IRequiresSessionState gives the handler read-write session state for each request, and
    /// IHttpHandler lets ASP.NET call ProcessRequest on it directly.
    /// </summary>
    public class decosstreamimage_aspx : global::Dorneno.SydaFen.DornenoStreamImage, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler
    {

        #line hidden
        private static bool @__initialized;

        private static object @__fileDependencies;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decosstreamimage_aspx()
        {
            // Sets the page's app-relative path, used for resolving relative URLs and as the
            // single entry of the dependency list built below.
            this.AppRelativeVirtualPath = "~/DornenoStreamImage.aspx";
            // Only the first constructed instance builds the wrapped dependency list; later
            // instances reuse the stored static object.
            if ((global::ASP.decosstreamimage_aspx.@__initialized == false))
            {
                string[] dependencies;
                dependencies = new string[1];
                dependencies[0] = "~/DornenoStreamImage.aspx";
                global::ASP.decosstreamimage_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.decosstreamimage_aspx.@__initialized = true;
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

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3()
        {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            if ((((System.IServiceProvider)null) != null))
            {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTitle))));
            }
            else
            {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            }
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2()
        {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1()
        {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((((System.IServiceProvider)null) != null))
            {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else
            {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    <div>\r\n    \r\n    </div>\r\n    "));
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(decosstreamimage_aspx @__ctrl)
        {
            // Turns view state off for the whole page, so no hidden view state field carries
            // control values between requests.
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            @__ctrl.EnableViewStateMac = false;
            // Applies the named theme; a page theme has to be set no later than PreInit, and this
            // runs during FrameworkInitialize, before that.
            @__ctrl.Theme = "Dorneno";
            // Calls InitializeCulture, which a page class can override to set the thread culture,
            // before any child control is created.
            this.InitializeCulture();
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.or" +
                        "g/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://www.w3.org/1999/x" +
                        "html\" >\r\n"));
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<body>\r\n    "));
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl2;
            @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.decosstreamimage_aspx.@__fileDependencies);
            // Sets ValidateRequestMode through reflection to the underlying value 1; the
            // null-conditional call skips the SetValue when Control exposes no property of that
            // name.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode()
        {
            // Returns a fixed integer that ASP.NET uses as this page type's hash, for example in
            // the view state generator value it emits.
            return -1616687229;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context)
        {
            // Runs the full page lifecycle of the base page for this request.
            base.ProcessRequest(context);
        }
    }
}

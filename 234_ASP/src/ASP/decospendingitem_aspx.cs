/*
 * Builds the pending-item page as a content page. Its own markup is only whitespace; the visible
 * content comes from a template registered for the MainContent placeholder. When that template is
 * instantiated, __BuildControlPendingItemContent adds, in order, a script manager with three web
 * service references, a script include, a subtitle, a margin div, an item summary, a status bar
 * and a tab control. Layout literals separate these controls, and a tooltip script follows them.
 * The constructor stores fifteen file dependencies in static fields on first construction.
 * FrameworkInitialize builds the tree, attaches those dependencies and sets ValidateRequestMode
 * where the framework has it.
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
    /// Takes its logic from Dorneno.SydaFen.DornenoPendingItem. IRequiresSessionState gives it read
    /// and write access to session state, and IHttpHandler lets it serve the request.
    /// </summary>
    public class decospendingitem_aspx : Dorneno.SydaFen.DornenoPendingItem, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler
    {

        #pragma warning disable 1591

        /// <summary>
        /// Static flag, so later constructions skip the dependency setup once it has run.
        /// </summary>
        private static bool __initialized;

        /// <summary>
        /// Shared wrapped dependency list, filled by the constructor and consumed by
        /// FrameworkInitialize for every instance.
        /// </summary>
        private static object __fileDependencies;

        [System.Diagnostics.DebuggerNonUserCode()]
        public decospendingitem_aspx()
        {
            this.AppRelativeVirtualPath = "~/DornenoPendingItem.aspx";
            if ((decospendingitem_aspx.__initialized == false))
            {
                // Fifteen slots, one for each path assigned below: the page file first, then each
                // user-control file the page or its controls use.
                string[] fileDependencies = new string[15];
                fileDependencies[0] = "~/DornenoPendingItem.aspx";
                fileDependencies[1] = "~/MiraTixDropDown.ascx";
                fileDependencies[2] = "~/WfItemNotes.ascx";
                fileDependencies[3] = "~/DornenoPendingItemStatusBar.ascx";
                fileDependencies[4] = "~/DornenoSubTitle.ascx";
                fileDependencies[5] = "~/DornenoPendingItemSummary.ascx";
                fileDependencies[6] = "~/DornenoThumbnailViewer.ascx";
                fileDependencies[7] = "~/DornenoWFManualDecisionGrid.ascx";
                fileDependencies[8] = "~/DornenoTabControl.ascx";
                fileDependencies[9] = "~/WfSingleItemNote.ascx";
                fileDependencies[10] = "~/WorkflowItemGrid.ascx";
                fileDependencies[11] = "~/DornenoButtonBar.ascx";
                fileDependencies[12] = "~/DornenoChecklistGrid.ascx";
                fileDependencies[13] = "~/DornenoUserImage.ascx";
                fileDependencies[14] = "~/DornenoModalPopup.ascx";
                // Wrapped once and kept in the static field, so instances do not rebuild the list.
                decospendingitem_aspx.__fileDependencies = this.GetWrappedFileDependencies(fileDependencies);
                decospendingitem_aspx.__initialized = true;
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
        private System.Web.UI.ServiceReference @__BuildControl__control3()
        {
            System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new System.Web.UI.ServiceReference();
            
            #line 13 "DornenoPendingItem.aspx"
            // Points the reference at the edit-form .asmx service so the script manager can expose
            // it to client script.
            @__ctrl.Path = "~/WebServices/EditFormServices.asmx";
            
            #line default
            
            #line hidden
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.ServiceReference @__BuildControl__control4()
        {
            System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new System.Web.UI.ServiceReference();
            
            #line 14 "DornenoPendingItem.aspx"
            // The list service reference, built the same way with only Path set.
            @__ctrl.Path = "~/WebServices/ListServices.asmx";
            
            #line default
            
            #line hidden
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.ServiceReference @__BuildControl__control5()
        {
            System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new System.Web.UI.ServiceReference();
            
            #line 15 "DornenoPendingItem.aspx"
            // The background service reference, the third added to the collection.
            @__ctrl.Path = "~/WebServices/BackgroundService.asmx";
            
            #line default
            
            #line hidden
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control2(System.Web.UI.ServiceReferenceCollection @__ctrl)
        {
            System.Web.UI.ServiceReference @__ctrl1 = this.__BuildControl__control3();
            @__ctrl.Add(@__ctrl1);
            @__ctrl1 = this.__BuildControl__control4();
            @__ctrl.Add(@__ctrl1);
            @__ctrl1 = this.__BuildControl__control5();
            @__ctrl.Add(@__ctrl1);
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private global::Dorneno.TorraDex.DornenoScriptManager @__BuildControlScriptManager1()
        {
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl;
            #line 5 "DornenoPendingItem.aspx"
            if ((((System.IServiceProvider)null) != null))
            {
                #line 5 "DornenoPendingItem.aspx"
                @__ctrl = ((global::Dorneno.TorraDex.DornenoScriptManager)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoScriptManager))));
            }
            else
            {
                #line 5 "DornenoPendingItem.aspx"
                @__ctrl = new global::Dorneno.TorraDex.DornenoScriptManager();
            }
            
            #line 5 "DornenoPendingItem.aspx"
            // Stored in the inherited field before it is configured, so base-class code reaches
            // the same instance that is added to the tree.
            this.ScriptManager1 = @__ctrl;
            
            #line default
            
            #line hidden
            // Ties the script manager to this page, even though it is added under the template
            // container rather than under the page itself.
            @__ctrl.TemplateControl = this;
            // Applies the stylesheet-theme skin before the explicit settings below, so those
            // settings win.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ScriptManager1";
            @__ctrl.EnableScriptGlobalization = true;
            @__ctrl.EnableScriptLocalization = true;
            #line 13 "DornenoPendingItem.aspx"
            // The service references are added after the ID and culture flags are set, directly
            // into the script manager's Services list.
            this.__BuildControl__control2(@__ctrl.Services);
            
            #line default
            
            #line hidden
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private DornenoSubTitle @__BuildControlwpDornenoSubTitle()
        {
            DornenoSubTitle @__ctrl;
            #line 40 "DornenoPendingItem.aspx"
            if ((((System.IServiceProvider)null) != null))
            {
                #line 40 "DornenoPendingItem.aspx"
                @__ctrl = ((DornenoSubTitle)(((System.IServiceProvider)null).GetService(typeof(DornenoSubTitle))));
            }
            else
            {
                #line 40 "DornenoPendingItem.aspx"
                @__ctrl = new DornenoSubTitle();
            }
            
            #line 40 "DornenoPendingItem.aspx"
            this.wpDornenoSubTitle = @__ctrl;
            
            #line default
            
            #line hidden
            // Binds the subtitle user control to the page so it builds its own children; its ID is
            // set afterward.
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "wpDornenoSubTitle";
            
            #line 40 "DornenoPendingItem.aspx"
            // Visible is set explicitly to true, which is also a control's default.
            @__ctrl.Visible = true;
            
            #line default
            
            #line hidden
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivSubTitleMargin()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            // A plain server-side div, kept in an inherited field so code can change its
            // attributes or visibility.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            
            #line 41 "DornenoPendingItem.aspx"
            this.divSubTitleMargin = @__ctrl;
            
            #line default
            
            #line hidden
            // Like the script manager, this div is tied to this page because it is created inside
            // the content template.
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "divSubTitleMargin";
            // Only the class attribute is set; the div renders empty and serves as spacing below
            // the subtitle.
            @__ctrl.Attributes["class"] = "row singlemargin";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private DornenoPendingItemSummary @__BuildControlwpDornenoPendingItemSummary()
        {
            DornenoPendingItemSummary @__ctrl;
            #line 44 "DornenoPendingItem.aspx"
            if ((((System.IServiceProvider)null) != null))
            {
                #line 44 "DornenoPendingItem.aspx"
                @__ctrl = ((DornenoPendingItemSummary)(((System.IServiceProvider)null).GetService(typeof(DornenoPendingItemSummary))));
            }
            else
            {
                #line 44 "DornenoPendingItem.aspx"
                @__ctrl = new DornenoPendingItemSummary();
            }
            
            #line 44 "DornenoPendingItem.aspx"
            this.wpDornenoPendingItemSummary = @__ctrl;
            
            #line default
            
            #line hidden
            // Binds the summary user control to the page before its ID is set.
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "wpDornenoPendingItemSummary";
            
            #line 44 "DornenoPendingItem.aspx"
            @__ctrl.Visible = true;
            
            #line default
            
            #line hidden
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private DornenoPendingItemStatusBar @__BuildControlwpDornenoPendingItemStatusBar()
        {
            DornenoPendingItemStatusBar @__ctrl;
            #line 47 "DornenoPendingItem.aspx"
            if ((((System.IServiceProvider)null) != null))
            {
                #line 47 "DornenoPendingItem.aspx"
                @__ctrl = ((DornenoPendingItemStatusBar)(((System.IServiceProvider)null).GetService(typeof(DornenoPendingItemStatusBar))));
            }
            else
            {
                #line 47 "DornenoPendingItem.aspx"
                @__ctrl = new DornenoPendingItemStatusBar();
            }
            
            #line 47 "DornenoPendingItem.aspx"
            this.wpDornenoPendingItemStatusBar = @__ctrl;
            
            #line default
            
            #line hidden
            // Binds the status bar user control to the page before its ID is set.
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "wpDornenoPendingItemStatusBar";
            
            #line 47 "DornenoPendingItem.aspx"
            @__ctrl.Visible = true;
            
            #line default
            
            #line hidden
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private DornenoTabControl @__BuildControlwpDornenoTabControl()
        {
            DornenoTabControl @__ctrl;
            #line 50 "DornenoPendingItem.aspx"
            if ((((System.IServiceProvider)null) != null))
            {
                #line 50 "DornenoPendingItem.aspx"
                @__ctrl = ((DornenoTabControl)(((System.IServiceProvider)null).GetService(typeof(DornenoTabControl))));
            }
            else
            {
                #line 50 "DornenoPendingItem.aspx"
                @__ctrl = new DornenoTabControl();
            }
            
            #line 50 "DornenoPendingItem.aspx"
            this.wpDornenoTabControl = @__ctrl;
            
            #line default
            
            #line hidden
            // Binds the tab control to the page before its ID is set.
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "wpDornenoTabControl";
            
            #line 50 "DornenoPendingItem.aspx"
            @__ctrl.Visible = true;
            
            #line default
            
            #line hidden
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlPendingItemContent(System.Web.UI.Control @__ctrl)
        {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            // The script manager comes first, ahead of the script include and all user controls.
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl1 = this.__BuildControlScriptManager1();
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line 5 "DornenoPendingItem.aspx"
            
            // Loads this page's client script through an .axd resource URL placed right after the
            // script manager.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t <script type=\"text/javascript\" src=\"Dorneno.TorraDex.Javascript.aspx.decospendingitem.js.axd?v=24.11.632.37598\"></script> \r\n        \r\n"));
            
            #line default
            #line hidden

            #line 40 "DornenoPendingItem.aspx"
            
            DornenoSubTitle @__ctrl2 = this.__BuildControlwpDornenoSubTitle();
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line default
            
            #line hidden
            
            #line 40 "DornenoPendingItem.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n"));
            
            #line default
            #line hidden

            #line 41 "DornenoPendingItem.aspx"
            
            // The margin div sits between the subtitle and the summary.
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl3 = this.__BuildControldivSubTitleMargin();
            @__parser.AddParsedSubObject(@__ctrl3);
            
            #line default
            
            #line hidden
            
            #line 41 "DornenoPendingItem.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n"));
            
            #line default
            #line hidden

            #line 44 "DornenoPendingItem.aspx"
            
            DornenoPendingItemSummary @__ctrl4 = this.__BuildControlwpDornenoPendingItemSummary();
            @__parser.AddParsedSubObject(@__ctrl4);
            
            #line default
            
            #line hidden
            
            #line 44 "DornenoPendingItem.aspx"
            // A literal separator div goes between the summary and the status bar. A small margin
            // div follows the status bar, so these gaps come from markup rather than server
            // controls.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<div class=\"row summarystatusseparator\"></div>\r\n"));
            
            #line default
            #line hidden

            #line 47 "DornenoPendingItem.aspx"
            
            DornenoPendingItemStatusBar @__ctrl5 = this.__BuildControlwpDornenoPendingItemStatusBar();
            @__parser.AddParsedSubObject(@__ctrl5);
            
            #line default
            
            #line hidden
            
            #line 47 "DornenoPendingItem.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<div class=\"row singlesmallmargin\"></div> \r\n"));
            
            #line default
            #line hidden

            #line 50 "DornenoPendingItem.aspx"
            
            // The tab control is the last server control in the template; only the script literal
            // follows it.
            DornenoTabControl @__ctrl6 = this.__BuildControlwpDornenoTabControl();
            @__parser.AddParsedSubObject(@__ctrl6);
            
            #line default
            
            #line hidden
            
            #line 51 "DornenoPendingItem.aspx"
            // On document ready, adds the eftooltip class to every radio input and registers a
            // Sys.Application load handler. That handler calls activateTooltips only when the
            // function is defined, so pages without it raise no error. Sys.Application load
            // handlers also run after each partial postback.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  <script type=\"text/javascript\">\r\n  \t  $(document).ready(function () {\r\n      $(\'input[type=radio]\').addClass(\'eftooltip\');\r\n      Sys.Application.add_load(function () {\r\n        if (typeof activateTooltips != \'undefined\') activateTooltips();\r\n      });\r\n    });\r\n</script>\r\n"));
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(decospendingitem_aspx @__ctrl)
        {
            
            #line 1 "DornenoPendingItem.aspx"
            // View state is off for the whole page.
            @__ctrl.EnableViewState = false;
            
            #line default
            
            #line hidden
            
            #line 1 "DornenoPendingItem.aspx"
            @__ctrl.EnableEventValidation = false;
            
            #line default
            
            #line hidden
            
            #line 1 "DornenoPendingItem.aspx"
            @__ctrl.EnableViewStateMac = false;
            
            #line default
            
            #line hidden
            // The theme is set before InitializeCulture and before the content template is
            // registered.
            @__ctrl.Theme = "Dorneno";
            this.InitializeCulture();
            // Registers the MainContent template without building it; the builder method runs only
            // when the template is instantiated into its placeholder.
            this.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlPendingItemContent)));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Whitespace from the page markup outside the content region.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n\r\n\r\n\r\n\r\n\r\n"));
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            // Attaches the shared dependency list built in the constructor.
            this.AddWrappedFileDependencies(decospendingitem_aspx.__fileDependencies);
            // Looks up ValidateRequestMode by name and skips the call when the property is absent.
            // Otherwise it sets the value 1, which is Enabled in
            // System.Web.UI.ValidateRequestMode.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode()
        {
            // A fixed constant, the same for every instance of this page type.
            return 1288269057;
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

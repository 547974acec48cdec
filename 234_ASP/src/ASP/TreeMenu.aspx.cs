/*
 * Builds the tree menu page: an XHTML document whose server-side head carries a title, a meta tag
 * and an init script, and whose form holds a script manager and a DornenoTreeControl. The
 * constructor stores the page's file dependencies in static fields on first construction.
 * FrameworkInitialize builds the control tree, attaches those dependencies and, where the
 * framework has the property, sets ValidateRequestMode. __BuildControlTree sets page options,
 * calls InitializeCulture, and adds literals and controls in rendering order, handing the head and
 * form to their own builder methods. The tree control gets its category buttons, default category
 * and client selection script, and its book-changed event is wired to a handler inherited from the
 * base page.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Dorneno.TorraDex;

namespace ASP
{
    /// <summary>
    /// Takes its page logic from MideTec.TreeMenu and declares IHttpHandler so it can serve a
    /// request directly.
    /// </summary>
    public class treemenu_aspx : MideTec.TreeMenu, System.Web.IHttpHandler
    {

        #pragma warning disable 1591

        private static bool __initialized;

        /// <summary>
        /// Wrapped list of the markup files this page depends on. The first constructor call builds
        /// it, and every instance shares it.
        /// </summary>
        private static object __fileDependencies;

        [System.Diagnostics.DebuggerNonUserCode()]
        public treemenu_aspx()
        {
            this.AppRelativeVirtualPath = "~/TreeMenu.aspx";
            if ((treemenu_aspx.__initialized == false))
            {
                // Four slots, one for each path assigned below: the page file and the three
                // user-control files it uses. A slot left unassigned would stay null.
                string[] fileDependencies = new string[4];
                fileDependencies[0] = "~/TreeMenu.aspx";
                fileDependencies[1] = "~/DornenoButtonBar.ascx";
                fileDependencies[2] = "~/MiraTixDropDown.ascx";
                fileDependencies[3] = "~/DornenoTreeControl.ascx";
                // Wraps the paths in the form AddWrappedFileDependencies expects. The result is
                // kept in the static field for FrameworkInitialize to reuse on every instance.
                treemenu_aspx.__fileDependencies = this.GetWrappedFileDependencies(fileDependencies);
                treemenu_aspx.__initialized = true;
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
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control2()
        {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            if ((((System.IServiceProvider)null) != null))
            {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlTitle))));
            }
            else
            {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            }
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The title's only child is this fixed text.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("Dorneno Document - menu"));
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control3()
        {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            if ((((System.IServiceProvider)null) != null))
            {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlMeta)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlMeta))));
            }
            else
            {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            }
            // The format-detection meta tag with telephone=no asks mobile browsers not to turn
            // digit sequences into phone links.
            @__ctrl.Name = "format-detection";
            @__ctrl.Content = "telephone=no";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControlheadTreeMenu()
        {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            // The head is a server control with tag name "head"; a page Theme needs a server-side
            // head to add its stylesheet links.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            this.headTreeMenu = @__ctrl;
            @__ctrl.ID = "headTreeMenu";
            // Title first, then the meta tag, then the script literal; the head renders its
            // children in the order they are added.
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.__BuildControl__control2();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl2 = this.__BuildControl__control3();
            @__parser.AddParsedSubObject(@__ctrl2);
            // Defines DornenoEventInit. It registers this window under "treemenu" and, except on
            // mobile WebKit, calls synclist once after 1700 ms and then every 5000 ms.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" <!-- Martijn web/6411 -->\r\n\t<script type=\"text/javascript\">\r\n\t\r\n\t\tfunction DornenoEventInit() {\r\n\t\t\tDornenoEventRegisterWindow(\"treemenu\", null, null); // Martijn web/5105\r\n\t\t\t// Martijn D5.1 issue 211\r\n\t\t\tif (!IsMobileWebKit()) // DDWE/6465-Ravi //DDWE/6465[issue-51]-Sameer\r\n\t\t\t{\r\n\t\t\t\twindow.setTimeout(\"synclist()\", 1700);\r\n\t\t\t\twindow.setInterval(\"synclist()\", 5000);\r\n\t\t\t}\r\n\t\t}\r\n\t\r\n\t</script>\r\n"));
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private global::Dorneno.TorraDex.DornenoScriptManager @__BuildControlsmWebApp()
        {
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl;
            if ((((System.IServiceProvider)null) != null))
            {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoScriptManager)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoScriptManager))));
            }
            else
            {
                @__ctrl = new global::Dorneno.TorraDex.DornenoScriptManager();
            }
            this.smWebApp = @__ctrl;
            // Applies the page's stylesheet-theme skin before the properties below are set, so
            // those explicit values take precedence over the skin.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "smWebApp";
            // Lets client script use the current culture's number and date formats and pick up
            // localized script resources.
            @__ctrl.EnableScriptGlobalization = true;
            @__ctrl.EnableScriptLocalization = true;
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private DornenoTreeControl @__BuildControldtTreeMenu()
        {
            DornenoTreeControl @__ctrl;
            if ((((System.IServiceProvider)null) != null))
            {
                @__ctrl = ((DornenoTreeControl)(((System.IServiceProvider)null).GetService(typeof(DornenoTreeControl))));
            }
            else
            {
                @__ctrl = new DornenoTreeControl();
            }
            this.dtTreeMenu = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "dtTreeMenu";
            // Shows buttons for the pipe-separated category keys; DefaultCategory names one of
            // those keys, so the tree opens on that category.
            @__ctrl.ShowCategoryButtons = true;
            @__ctrl.CategoryButtonKeys = "BEHEERMENU|EMAIL|FAVORITES|ONDERHOUDMENU|AB_ROOT|RAPPORTAGEMENU";
            @__ctrl.DefaultCategory = "ONDERHOUDMENU";
            @__ctrl.NodeIcons = true;
            // On selection the tree runs the client function selectlist, filling the %1, %3 and %4
            // placeholders itself. NoPostbackOnSelect keeps selection on the client.
            @__ctrl.ClientScript = "selectlist(%1,%3,%4)";
            @__ctrl.NoPostbackOnSelect = true;
            @__ctrl.LoadTreeViewInMainPage = true;
            // Removing the handler before adding it keeps it from being attached twice to this
            // control instance.
            @__ctrl.SelectedDornenoBookChanged -= new global::Dorneno.TorraDex.DornenoTreeControl.SelectedDornenoBookChangedEvent(this.dtTreeMenu_OnSelectedDornenoBookChanged);
            @__ctrl.SelectedDornenoBookChanged += new global::Dorneno.TorraDex.DornenoTreeControl.SelectedDornenoBookChangedEvent(this.dtTreeMenu_OnSelectedDornenoBookChanged);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlTreeMenuForm()
        {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((((System.IServiceProvider)null) != null))
            {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
            }
            else
            {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            }
            this.TreeMenuForm = @__ctrl;
            @__ctrl.ID = "TreeMenuForm";
            // The inline style removes the form's border, margin and padding.
            @__ctrl.Attributes["style"] = "border:0px;margin:0px;padding:0px";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            // The script manager is the form's first control, ahead of the tree control inside the
            // TreeMenuDiv wrapper.
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl1 = this.__BuildControlsmWebApp();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    \r\n    <div class=\"TreeMenuDiv\">\r\n      "));
            DornenoTreeControl @__ctrl2 = this.__BuildControldtTreeMenu();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n    </div>\r\n  "));
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(treemenu_aspx @__ctrl)
        {
            // View state is off for the whole page, so no control state is carried between
            // requests this way.
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            @__ctrl.EnableViewStateMac = false;
            @__ctrl.Theme = "Dorneno";
            // Culture is set up after the theme and before any child control is built, so children
            // are created under the request's culture.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n \r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));
            // The head goes between the doctype literal and the body literal; the order of these
            // calls is the order of the rendered HTML.
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.__BuildControlheadTreeMenu();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<!-- Martijn web/6892: webkit browser needs onunload attribute to be present to prevent caching, see \r\n     http://stackoverflow.com/questions/3602887/why-doesnt-safari-honor-my-cache-control-directive -->\r\n<body onload=\"bodyOnLoad()\" onunload=\"\">\r\n  "));
            // The form is built with all its children before it is added under the body literal.
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.__BuildControlTreeMenuForm();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            // Attaches to this instance the shared dependency list that the constructor built.
            this.AddWrappedFileDependencies(treemenu_aspx.__fileDependencies);
            // Looks up ValidateRequestMode by name. If the running framework has no such property,
            // the null-conditional skips the call. Otherwise it sets the value 1, which is Enabled
            // in System.Web.UI.ValidateRequestMode.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode()
        {
            // A fixed constant, the same for every instance of this page type.
            return 392988623;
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

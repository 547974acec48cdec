/*
 * Builds a dropdown from a toggle LinkButton followed by a display div that holds a Repeater. The
 * toggle link contains an arrow div and a span that writes the control's ToolTip at render time.
 * The Repeater writes "<ul>" from its header template, then one LinkButton per data item wrapping
 * an image and a caption, then "</ul>" from its footer. While an item is data bound, its handlers
 * read the imagePath, text, value and clientscript fields from the current data item through Eval.
 * The repeater's ItemDataBound event goes to rptrList_ItemDataBound, which the base type supplies.
 */
namespace ASP {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Dorneno.TorraDex;

    
    /// <summary>
    /// This class is built over ~/MiraTixDropDown.ascx, although its own name differs from
    /// that file name. It renders a toggle link and then a static-ID panel that holds a repeater of
    /// image entries.
    /// </summary>
    public class miratixdropdown_ascx : global::Dorneno.TorraDex.MiraTixDropDown {
        private static bool @__initialized;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public miratixdropdown_ascx() {
            this.AppRelativeVirtualPath = "~/MiraTixDropDown.ascx";
            // The static flag is shared by every instance and is set on the first construction.
            if ((miratixdropdown_ascx.@__initialized == false)) {
                miratixdropdown_ascx.@__initialized = true;
            }
        }
        
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlbtnDownArrow() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.btnDownArrow = @__ctrl;
            @__ctrl.ID = "btnDownArrow";
            // Static mode makes the rendered id exactly "btnDownArrow", with no naming-container
            // prefix, so client script and CSS can find it by that id.
            @__ctrl.ClientIDMode = System.Web.UI.ClientIDMode.Static;
            // The arrow is a background image on a div with no content. The URL is resolved
            // relative to the page that hosts the control.
            @__ctrl.Attributes["style"] = "background-image:url(\'images/expandoptions.png\');";
            @__ctrl.Attributes["class"] = "ButtonBarButton";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlbtnDownArrowText() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            this.btnDownArrowText = @__ctrl;
            @__ctrl.ID = "btnDownArrowText";
            @__ctrl.Attributes["class"] = "ButtonBarText";
            // The render delegate replaces normal child rendering, so the span's content is
            // whatever __RenderbtnDownArrowText writes when the span renders.
            System.Web.UI.RenderMethod @__renderMethod = new System.Web.UI.RenderMethod(this.@__RenderbtnDownArrowText);
            @__ctrl.SetRenderMethodDelegate(@__renderMethod);
            return @__ctrl;
        }
        
        private void @__RenderbtnDownArrowText(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Writes this user control's ToolTip, not the span's, as the span's text. A ToolTip
            // set at any point before rendering shows here.
            @__w.Write(this.ToolTip);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.LinkButton @__BuildControllbDropDown() {
            System.IServiceProvider customWebObjectActivator = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.LinkButton @__ctrl;
            if ((customWebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.LinkButton)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.LinkButton))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.LinkButton();
            }
            this.lbDropDown = @__ctrl;
            // The skin is applied first and ID, CssClass and the click script are set after it, so
            // these values override the theme's LinkButton skin.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lbDropDown";
            @__ctrl.CssClass = "DropdownList";
            // The client handler's return value decides whether the postback goes ahead. The
            // script function ToggleMiraTixDropDown is expected on the page.
            @__ctrl.OnClientClick = "return ToggleMiraTixDropDown(true, event);";
            // Setting Underline to false explicitly makes the link render a text-decoration:none
            // style, which removes the usual link underline.
            @__ctrl.Font.Underline = false;
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControlbtnDownArrow();
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2;
            @__ctrl2 = this.@__BuildControlbtnDownArrowText();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The arrow div is added before the caption span, so the arrow renders first inside
            // the link.
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(@__ctrl2);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control2(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" <ul>"));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Image @__BuildControl__control5() {
            System.IServiceProvider customWebObjectActivator = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Image @__ctrl;
            if ((customWebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Image)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Image))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Image();
            }
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "imgthumb";
            // The handler runs when this image's repeater item is data bound and sets ImageUrl
            // from that item's imagePath field.
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control5);
            return @__ctrl;
        }
        
        public void @__DataBinding__control5(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Image @__ctrl = ((System.Web.UI.WebControls.Image)(sender));
            System.Web.UI.WebControls.RepeaterItem Container = ((System.Web.UI.WebControls.RepeaterItem)(@__ctrl.BindingContainer));
            // Eval here belongs to the user control and reads from the data item currently being
            // bound, which is the repeater item this image sits in.
            @__ctrl.ImageUrl = System.Convert.ToString(this.Eval("imagePath"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.DataBoundLiteralControl @__BuildControl__control6() {
            // The three static strings and two bound slots render alternately: static 0, bound 0,
            // static 1, bound 1, static 2. With text "Weekly", the output is a span with
            // title="Weekly" and content Weekly, followed by the closing li tag.
            System.Web.UI.DataBoundLiteralControl @__ctrl = new System.Web.UI.DataBoundLiteralControl(3, 2);
            @__ctrl.SetStaticString(0, "\r\n                  <span id=\"txtSelected\" class=\"txtSelected\" title=\"");
            @__ctrl.SetStaticString(1, "\">");
            @__ctrl.SetStaticString(2, "</span>                \r\n                </li>\r\n          ");
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBind__control6);
            return @__ctrl;
        }
        
        public void @__DataBind__control6(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl @__ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            System.Web.UI.WebControls.RepeaterItem Container = ((System.Web.UI.WebControls.RepeaterItem)(@__ctrl.BindingContainer));
            @__ctrl.SetDataBoundString(0, System.Convert.ToString(this.Eval("text"), System.Globalization.CultureInfo.CurrentCulture));
            // Both slots take the same text field, so the caption's tooltip always equals its
            // visible text.
            @__ctrl.SetDataBoundString(1, System.Convert.ToString(this.Eval("text"), System.Globalization.CultureInfo.CurrentCulture));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.LinkButton @__BuildControl__control4() {
            System.IServiceProvider customWebObjectActivator = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.LinkButton @__ctrl;
            if ((customWebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.LinkButton)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.LinkButton))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.LinkButton();
            }
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lb";
            @__ctrl.CssClass = "DisplayWindowLink";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The li element opens inside the link and closes in the caption literal, so each
            // item's markup is a link wrapping one list entry.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n                <li>\r\n                  "));
            System.Web.UI.WebControls.Image @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control5();
            System.Web.UI.DataBoundLiteralControl @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control6();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(@__ctrl2);
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control4);
            return @__ctrl;
        }
        
        public void @__DataBinding__control4(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.LinkButton @__ctrl = ((System.Web.UI.WebControls.LinkButton)(sender));
            System.Web.UI.WebControls.RepeaterItem Container = ((System.Web.UI.WebControls.RepeaterItem)(@__ctrl.BindingContainer));
            // An item click first calls the toggle with false and then runs the item's own script.
            // With clientscript "Pick(3);", the handler becomes "ToggleMiraTixDropDown(false,
            // event);Pick(3);", and a null clientscript leaves only the toggle call. Neither part
            // is returned, so the click still posts back unless the appended script itself returns
            // false.
            @__ctrl.OnClientClick = System.Convert.ToString(("ToggleMiraTixDropDown(false, event);" + this.Eval("clientscript")), System.Globalization.CultureInfo.CurrentCulture);
            // The item's value field travels with the postback as the CommandArgument. The
            // LinkButton's Command event bubbles up to the repeater as ItemCommand.
            @__ctrl.CommandArgument = System.Convert.ToString(this.Eval("value"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control3(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("          \r\n          "));
            System.Web.UI.WebControls.LinkButton @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("            \r\n      "));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control7(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</ul>"));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Repeater @__BuildControlrptrList() {
            System.IServiceProvider customWebObjectActivator = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Repeater @__ctrl;
            if ((customWebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Repeater)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Repeater))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Repeater();
            }
            this.rptrList = @__ctrl;
            // Each CompiledTemplateBuilder wraps one build method. When the repeater instantiates
            // a template, it calls that method with the new container control.
            System.Web.UI.CompiledTemplateBuilder @__tb = new System.Web.UI.CompiledTemplateBuilder(this.@__BuildControl__control2);
            @__ctrl.HeaderTemplate = @__tb;
            System.Web.UI.CompiledTemplateBuilder @__tb1 = new System.Web.UI.CompiledTemplateBuilder(this.@__BuildControl__control3);
            @__ctrl.ItemTemplate = @__tb1;
            System.Web.UI.CompiledTemplateBuilder @__tb2 = new System.Web.UI.CompiledTemplateBuilder(this.@__BuildControl__control7);
            @__ctrl.FooterTemplate = @__tb2;
            @__ctrl.ID = "rptrList";
            // Removing the handler before adding it means rptrList_ItemDataBound is attached
            // exactly once to this repeater.
            @__ctrl.ItemDataBound -= new System.Web.UI.WebControls.RepeaterItemEventHandler(this.rptrList_ItemDataBound);
            @__ctrl.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(this.rptrList_ItemDataBound);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlpnlDisplayWindow() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.pnlDisplayWindow = @__ctrl;
            @__ctrl.ID = "pnlDisplayWindow";
            // The static client id "pnlDisplayWindow" gives the list's container a fixed id that
            // client script can look up.
            @__ctrl.ClientIDMode = System.Web.UI.ClientIDMode.Static;
            @__ctrl.Attributes["class"] = "DisplayWindow";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    \r\n    "));
            System.Web.UI.WebControls.Repeater @__ctrl1;
            @__ctrl1 = this.@__BuildControlrptrList();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.miratixdropdown_ascx @__ctrl) {
            System.Web.UI.WebControls.LinkButton @__ctrl1;
            // The toggle link comes first and the display div second; the build order here is the
            // render order.
            @__ctrl1 = this.@__BuildControllbDropDown();
            System.Web.UI.IParserAccessor @__parser = @__ctrl;
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  \r\n  "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2;
            @__ctrl2 = this.@__BuildControlpnlDisplayWindow();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // The base initialization runs first and the tree is built after it, so rptrList and
            // the other fields are set before later lifecycle code runs.
            this.@__BuildControlTree(this);
        }
    }
}

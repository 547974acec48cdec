/*
 * Builds the fixed control tree of a user control that derives from DornenoViewRSSControl. The
 * tree is a full-width table holding a content panel, followed by a hidden settings block with a
 * book tree. FrameworkInitialize runs the base setup and then __BuildControlTree, which calls one
 * builder per element. Each builder creates its control, stores it in the matching inherited field
 * such as lblMessage or dtBooks, sets its properties and returns it for the parent to add. The
 * panel carries two message labels and an iframe, all hidden at start, and the tree reports book
 * selection to dtBooks_OnSelectedDornenoBookChanged.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.Profile;
    using System.Web.Routing;
    using Dorneno.EvdaBex;
    using Dorneno.SydaFen;
    using Dorneno.TorraDex;
    using static Dorneno.TorraDex.Common;
    using AjaxControlToolkit;
    using System.Web.UI.WebControls.Adapters;
    using Dorneno.TorraDex.EditFormControls;
    using CKEditor.NET;
    using Dorneno.Utils;
    using Microsoft.VisualBasic;
    
    
    public class decosparts_decosviewrsscontrol_ascx : Dorneno.SydaFen.DornenoViewRSSControl {
        
        /// <summary>
        /// Static, so one flag is shared by all instances; the first constructor call sets it and
        /// later calls find it already true.
        /// </summary>
        private static bool @__initialized;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decosparts_decosviewrsscontrol_ascx() {
            // ASP.NET finds this control's local resources through its virtual path, so every
            // GetLocalResourceObject call below looks up keys for DornenoViewRSSControl.ascx.
            this.AppRelativeVirtualPath = "~/DornenoParts/DornenoViewRSSControl.ascx";
            if ((@__initialized == false)) {
                @__initialized = true;
            }
        }
        
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                // This is an explicit cast: a Context.Profile of another type throws
                // InvalidCastException, while a null profile comes back as null.
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected global_asax ApplicationInstance {
            get {
                // The same cast rule as Profile applies: the running application object must be a
                // global_asax, or the getter throws.
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblNoFeedSelected() {
            System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            lblNoFeedSelected = @__ctrl;
            // The theme's skin is applied before ID, CssClass and Text are set, so these explicit
            // values win over any skin values.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblNoFeedSelected";
            @__ctrl.CssClass = "webpartmsg";
            // The label starts hidden and nothing in this class shows it, so it renders only if
            // other code sets Visible to true.
            @__ctrl.Visible = false;
            // The text comes from the local resource key for the current UI culture; if the lookup
            // yields null, Convert.ToString turns it into an empty string.
            @__ctrl.Text = global::System.Convert.ToString(GetLocalResourceObject("lblNoFeedSelected.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblMessage() {
            System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            lblMessage = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblMessage";
            @__ctrl.CssClass = "webpartmsg";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "display: block;");
            // The red color is set after the skin, so a skin color cannot override it, and the
            // inline display: block style puts the message on its own line.
            @__ctrl.ForeColor = global::System.Drawing.Color.Red;
            @__ctrl.Visible = false;
            @__ctrl.Text = global::System.Convert.ToString(GetLocalResourceObject("lblMessage.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlIframe @__BuildControlifrBookContent() {
            System.Web.UI.HtmlControls.HtmlIframe @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlIframe)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlIframe))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlIframe();
            }
            // Unlike the labels, the iframe gets no skin step, so all of its look comes from the
            // raw attributes set below.
            ifrBookContent = @__ctrl;
            @__ctrl.ID = "ifrBookContent";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("frameborder", "0");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("scrolling", "no");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("allowtransparency", "true");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "overflow: hidden; margin: 0px; border: 0px; height: 1px");
            // The frame starts hidden, with a 1px height, no border and no scrollbars, so even
            // once shown it takes only 1px of height unless its style is changed.
            @__ctrl.Visible = false;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("width", "100%");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Panel @__BuildControlpnlBookContent() {
            System.Web.UI.WebControls.Panel @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Panel))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Panel();
            }
            pnlBookContent = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "pnlBookContent";
            // A value of 100 with UnitType.Percentage renders as width:100%, so the panel fills
            // its table cell.
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Percentage);
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Children render in the order they are added: the no-feed label, then the message
            // label, then the iframe, with whitespace literals between them as in the markup.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "));
            System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblNoFeedSelected();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          \r\n          "));
            System.Web.UI.WebControls.Label @__ctrl2 = this.@__BuildControllblMessage();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          \r\n          "));
            System.Web.UI.HtmlControls.HtmlIframe @__ctrl3 = this.@__BuildControlifrBookContent();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private Dorneno.TorraDex.DornenoTreeControl @__BuildControldtBooks() {
            Dorneno.TorraDex.DornenoTreeControl @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((Dorneno.TorraDex.DornenoTreeControl)(((System.IServiceProvider)null).GetService(typeof(Dorneno.TorraDex.DornenoTreeControl))));
            }
            else {
                @__ctrl = new Dorneno.TorraDex.DornenoTreeControl();
            }
            dtBooks = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "dtBooks";
            // The book types are passed as one pipe-separated string with three entries, kept
            // exactly as written.
            @__ctrl.BookTypes = "ONDERHOUDMENU|AB_ROOT|FAVORITES";
            // Removing the handler before adding it keeps dtBooks_OnSelectedDornenoBookChanged
            // attached at most once to this tree control.
            @__ctrl.SelectedDornenoBookChanged -= new Dorneno.TorraDex.DornenoTreeControl.SelectedDornenoBookChangedEvent(this.dtBooks_OnSelectedDornenoBookChanged);
            @__ctrl.SelectedDornenoBookChanged += new Dorneno.TorraDex.DornenoTreeControl.SelectedDornenoBookChangedEvent(this.dtBooks_OnSelectedDornenoBookChanged);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlwpSettings_left() {
            // This is a plain div with no skin step; the settings block starts hidden, with the
            // WebPartEditorHidden class and a fixed 300px width.
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            wpSettings_left = @__ctrl;
            @__ctrl.ID = "wpSettings_left";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "WebPartEditorHidden");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 300px; padding-left: 0px;");
            // While this div is not visible, its nested book tree is not rendered either.
            @__ctrl.Visible = false;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The tree sits inside a 260px-high wrapper div written as literal markup, so its
            // height is fixed by this string.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  <div class=\"WebPartSelectBooks\" style=\"height: 260px\">\r\n    "));
            Dorneno.TorraDex.DornenoTreeControl @__ctrl1 = this.@__BuildControldtBooks();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <!--Pieter Web/5351 -->\r\n  </div>\r\n"));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(decosparts_decosviewrsscontrol_ascx @__ctrl) {
            // View state stays on, so property changes made on these controls during a request are
            // kept across postbacks.
            @__ctrl.EnableViewState = true;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The panel goes inside the table cell and the settings div follows the closing table
            // markup, so the book tree renders below the content area.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<div id=\"ViewGrid\" style=\"width: auto;\">\r\n  <table id=\"tblRSSView\" width=\"100%\" height=\"100%\">\r\n    <tr>\r\n      <td width=\"100%\" valign=\"top\">\r\n        "));
            System.Web.UI.WebControls.Panel @__ctrl1 = this.@__BuildControlpnlBookContent();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      </td>\r\n    </tr>\r\n  </table>\r\n</div>\r\n"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.@__BuildControlwpSettings_left();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The base setup runs first so the tree is added to an initialized control, and each
            // new instance builds its own tree.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}

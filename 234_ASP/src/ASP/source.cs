/*
 * Builds the control trees of two user controls in code: a form with a URL box, a proxy-bypass
 * checkbox and user and password fields, followed by a hidden list section with a filter box, a
 * select checkbox and import and abort buttons; and an editor host that is a single full-height
 * div. In each class the constructor records the markup's virtual path, and FrameworkInitialize
 * calls the base version and then __BuildControlTree. That method appends literal HTML and server
 * controls to the control in render order, calling one builder per server control. Each builder
 * creates its control, stores it in a base-class field, applies the page's stylesheet skin, then
 * sets ID, classes and text. No event handlers are attached here, and all four buttons cancel
 * their client click with return false.
 */
namespace ASP {
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    /// <summary>
    /// The fields each builder assigns (lblServer, txtUrl, btnImport and the rest) are not declared
    /// in this class, so they come from the base class; this class only creates, configures and
    /// arranges those controls.
    /// </summary>
    public class NewMapLayersControl : global::Dorneno.TorraDex.NewMapLayersControl {
        
        /// <summary>
        /// Static, so one value is shared by every instance in the application domain; it turns
        /// true on the first construction and stays true.
        /// </summary>
        private static bool __initialized;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public NewMapLayersControl() {
            // The path must match the markup file's location relative to the application root;
            // relative paths resolved by this control, for example through ResolveUrl, are
            // resolved against its directory.
            this.AppRelativeVirtualPath = "~/NewMapLayersControl.ascx";
            // Test-then-set means only the first instance performs the assignment; later instances
            // skip the body because the flag is already true.
            if ((global::ASP.NewMapLayersControl.__initialized == false)) {
                global::ASP.NewMapLayersControl.__initialized = true;
            }
        }
        
        /// <summary>
        /// Casts the request's profile to DefaultProfile: a profile of another type makes the cast
        /// throw InvalidCastException, while a null profile is simply returned as null.
        /// </summary>
        protected DefaultProfile Profile {
            get {
                return ((DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Same pattern for the application object: the cast to global_asax exposes members of the
        /// application class and throws if the running application object is of another type.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// The header is a plain span rather than a web control, so it takes no skin; its class
        /// goes through the attribute collection, and its caption is a child literal, so it renders
        /// as a span with id lblServer, class expandtitle and the text WFS Server.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblServer() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            // Assigning the inherited field before configuring means the base class refers to the
            // same instance that goes into the tree; a builder that skipped this would leave that
            // field null.
            this.lblServer = @__ctrl;
            @__ctrl.ID = "lblServer";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "expandtitle");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Because the caption is a child LiteralControl, clearing the span's Controls or
            // setting its InnerText at runtime replaces it.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("WFS Server"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption label that sits in the first cell of the URL row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblUrl() {
            System.Web.UI.WebControls.Label @__ctrl;
            // When ((System.IServiceProvider)null) is set, controls are created through it, which
            // allows dependency injection. A null from GetService is not checked, so the
            // assignments after it would throw.
            if ((((System.IServiceProvider)null) != null)) {
                // The provider tested above is a null literal, so this branch is not reached; the
                // else branch runs and each call returns a new Label.
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            this.lblUrl = @__ctrl;
            // The skin from the page's stylesheet theme is applied before ID, CssClass and Text
            // are set, so these explicit values override any the skin supplies; moving this call
            // below them would let the skin's values win.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblUrl";
            // The caption labels lblUrl, lblAuth, lblUser and lblPassword all carry
            // editformfielddesc, so they share one style rule.
            @__ctrl.CssClass = "editformfielddesc";
            @__ctrl.Text = "Url:";
            return @__ctrl;
        }
        
        /// <summary>
        /// Text box for the server URL, placed in the third cell of the first table row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtUrl() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.TextBox();
            }
            this.txtUrl = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.CssClass = "editformfield";
            // A Unit of 360 with UnitType.Pixel renders as a width style of 360px, fixed whatever
            // width the table cell has.
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(360D, System.Web.UI.WebControls.UnitType.Pixel);
            // Here ID follows CssClass and Width while other builders set it first; order among
            // these setters has no effect, only the skin call has to come before them.
            @__ctrl.ID = "txtUrl";
            return @__ctrl;
        }
        
        /// <summary>
        /// Checkbox rendered in its own row under the URL box; Checked is not set here, so it
        /// starts unchecked.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBox __BuildControlchkBypassProxy() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.CheckBox)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.CheckBox();
            }
            this.chkBypassProxy = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkBypassProxy";
            @__ctrl.Text = "Bypass proxy for this WFS server";
            return @__ctrl;
        }
        
        /// <summary>
        /// Button rendered after the first table, below the URL and proxy rows.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button __BuildControlbtnCheck() {
            System.Web.UI.WebControls.Button @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Button();
            }
            this.btnCheck = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnCheck";
            // OnClientClick is written at the start of the rendered onclick; returning false there
            // cancels the form submit, so a click raises no server Click event for this button.
            @__ctrl.OnClientClick = "return false";
            @__ctrl.CssClass = "button green right";
            @__ctrl.Text = "Check";
            return @__ctrl;
        }
        
        /// <summary>
        /// Label spanning all three columns of the first row of tblAuthentication; no Text is set
        /// here, so it renders as an empty span unless the skin or other code fills it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblAuth() {
            System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            this.lblAuth = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblAuth";
            @__ctrl.CssClass = "editformfielddesc";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption for the user row; like lblAuth it gets no Text here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblUser() {
            System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            this.lblUser = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblUser";
            @__ctrl.CssClass = "editformfielddesc";
            return @__ctrl;
        }
        
        /// <summary>
        /// User name box in the second column row of tblAuthentication.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtWfsUser() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.TextBox();
            }
            this.txtWfsUser = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.CssClass = "editformfield";
            @__ctrl.ID = "txtWfsUser";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("autocomplete", "off");
            // The autocomplete attribute set just above goes through the attribute collection and
            // is copied as written onto the rendered input, asking the browser not to offer stored
            // values.
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption for the password row; no Text is set here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblPassword() {
            System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            this.lblPassword = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblPassword";
            @__ctrl.CssClass = "editformfielddesc";
            return @__ctrl;
        }
        
        /// <summary>
        /// Password box, last row of tblAuthentication; it also gets autocomplete off through the
        /// attribute collection.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtWfsPassword() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.TextBox();
            }
            this.txtWfsPassword = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtWfsPassword";
            @__ctrl.CssClass = "editformfield";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("autocomplete", "off");
            // Password mode renders an input of type password, and a TextBox in this mode does not
            // write its Text back into the page, so after a postback the field shows empty even
            // though Text still holds the posted value on the server.
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.Password;
            return @__ctrl;
        }
        
        /// <summary>
        /// Button rendered after tblAuthentication, closing the first settings row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button __BuildControlbtnValidate() {
            System.Web.UI.WebControls.Button @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Button();
            }
            this.btnValidate = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnValidate";
            // As with btnCheck, the leading return false stops the submit, so this button raises
            // no server Click event.
            @__ctrl.OnClientClick = "return false";
            @__ctrl.CssClass = "button green right";
            @__ctrl.Text = "Validate";
            return @__ctrl;
        }
        
        /// <summary>
        /// Header span for the second section, built the same way as lblServer with class
        /// expandtitle and a literal caption.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblLayers() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            this.lblLayers = @__ctrl;
            @__ctrl.ID = "lblLayers";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "expandtitle");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("Beschikbare kaartlagen"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Filter box placed inside divFilterFld; it has no width set, so its size comes from the
        /// filterfld class or the skin.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtFilter() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.TextBox();
            }
            this.txtFilter = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            // The watermark extender finds this box through TargetControlID txtFilter, so renaming
            // this ID without changing that property leaves the extender without a target.
            @__ctrl.ID = "txtFilter";
            @__ctrl.CssClass = "filterfld";
            return @__ctrl;
        }
        
        /// <summary>
        /// TextBoxWatermarkExtender from AjaxControlToolkit renders no input of its own; it
        /// attaches client behavior to the box named in TargetControlID.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.TextBoxWatermarkExtender __BuildControltxtWtrMrk() {
            AjaxControlToolkit.TextBoxWatermarkExtender @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((AjaxControlToolkit.TextBoxWatermarkExtender)(((System.IServiceProvider)null).GetService(typeof(AjaxControlToolkit.TextBoxWatermarkExtender))));
            }
            else {
                @__ctrl = new AjaxControlToolkit.TextBoxWatermarkExtender();
            }
            this.txtWtrMrk = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtWtrMrk";
            // The ID is looked up relative to the extender's naming container, here this user
            // control, so the box must be in the same container.
            @__ctrl.TargetControlID = "txtFilter";
            // The watermark is a single space, so the empty box shows no visible hint text; while
            // empty it carries WatermarkCssClass, filterfld plus filterfldmark, so any cue comes
            // from styling.
            @__ctrl.WatermarkText = " ";
            @__ctrl.WatermarkCssClass = "filterfld filterfldmark";
            return @__ctrl;
        }
        
        /// <summary>
        /// Server-side div that wraps the filter box and its extender; both are added as its
        /// children between whitespace literals, so they render inside it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivFilterFld() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divFilterFld = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "filterfld");
            @__ctrl.ID = "divFilterFld";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display: none; margin-bottom: 8px");
            // The inline style set just above hides the whole filter block on first render, and
            // adds an 8px bottom margin once it is shown.
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.TextBox __ctrl1;
            // Building the children inside this builder means txtFilter and its extender are
            // created and their fields assigned before the div is handed back to the tree builder.
            __ctrl1 = this.__BuildControltxtFilter();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            AjaxControlToolkit.TextBoxWatermarkExtender __ctrl2;
            __ctrl2 = this.__BuildControltxtWtrMrk();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Checkbox rendered under the scrolling feature-type list, next to spnProcessing and the
        /// buttons.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBox __BuildControlchkSelect() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.CheckBox)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.CheckBox();
            }
            this.chkSelect = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkSelect";
            @__ctrl.CssClass = "editformfielddesc buttonrowtext";
            // A single-space Text is not empty, so the CheckBox still renders its label element;
            // an empty Text would render the box with no label.
            @__ctrl.Text = " ";
            return @__ctrl;
        }
        
        /// <summary>
        /// Import button; no Text is set here, so its caption is empty unless the skin or other
        /// code supplies one.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button __BuildControlbtnImport() {
            System.Web.UI.WebControls.Button @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Button();
            }
            this.btnImport = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnImport";
            @__ctrl.OnClientClick = "return false";
            // With submit behavior off, the button renders as type button and its postback call is
            // appended to onclick after the OnClientClick text; the leading return false ends the
            // handler before that call runs.
            @__ctrl.UseSubmitBehavior = false;
            // disabledbutton is only a class name: Enabled stays true, so no disabled attribute is
            // rendered and the browser still delivers clicks to the button.
            @__ctrl.CssClass = "button disabledbutton right";
            return @__ctrl;
        }
        
        /// <summary>
        /// Abort button, rendered directly after btnImport in the same row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button __BuildControlbtnAbort() {
            System.Web.UI.WebControls.Button @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Button();
            }
            this.btnAbort = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnAbort";
            @__ctrl.OnClientClick = "return false";
            @__ctrl.UseSubmitBehavior = false;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display:none");
            // The display:none style added just above hides this button on first render, while
            // btnImport next to it stays visible.
            @__ctrl.CssClass = "button darkblue right";
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends the control's children strictly in render order. Elements written inside the
        /// literals, such as pnlServerHeader, tblAuthentication, divError, lblError, divLayers,
        /// tblFeatureTypes and spnProcessing, are plain text, not server controls: their ids render
        /// exactly as written and server code cannot reach them, whereas the ids of the server
        /// controls may gain a prefix from this control's naming container.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::ASP.NewMapLayersControl __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // This literal opens the header div and the next one closes it, so the two literals
            // and lblServer between them must stay in this order for the HTML to nest correctly.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<div id=\"pnlServerHeader\" class=\"row separatorrow\">\r\n  "));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
            __ctrl1 = this.__BuildControllblServer();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</div>\r\n<div class=\"row personalSettingsWindow\">\r\n  <table class=\"editformtable\">\r\n    <tr class=\"editformtablerow\">\r\n      <td class=\"editformtablecell\">\r\n        "));
            System.Web.UI.WebControls.Label __ctrl2;
            __ctrl2 = this.__BuildControllblUrl();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n      <td class=\"editformtablecellbuttonfield\">&nbsp;</td>\r\n      <td class=\"editformtablecellformfield\">\r\n        "));
            System.Web.UI.WebControls.TextBox __ctrl3;
            __ctrl3 = this.__BuildControltxtUrl();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n    </tr>\r\n    <tr class=\"editformtablerow\">\r\n      <td class=\"editformtablecell\">&nbsp;</td>\r\n      <td class=\"editformtablecellbuttonfield\">&nbsp;</td>\r\n      <td class=\"editformtablecellformfield\" style=\"font-size: 90%; padding-bottom:4px\">\r\n        "));
            System.Web.UI.WebControls.CheckBox __ctrl4;
            __ctrl4 = this.__BuildControlchkBypassProxy();
            __parser.AddParsedSubObject(__ctrl4);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n    </tr>\r\n  </table>\r\n  "));
            System.Web.UI.WebControls.Button __ctrl5;
            __ctrl5 = this.__BuildControlbtnCheck();
            __parser.AddParsedSubObject(__ctrl5);
            // tblAuthentication is rendered with display none, so the user and password rows exist
            // on the page but are not shown at first.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  <table class=\"editformtable\" id=\"tblAuthentication\" style=\"display: none\">\r\n    <tr class=\"editformtablerow\">\r\n      <td colspan=\"3\">\r\n        "));
            System.Web.UI.WebControls.Label __ctrl6;
            __ctrl6 = this.__BuildControllblAuth();
            __parser.AddParsedSubObject(__ctrl6);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n    </tr>\r\n    <tr class=\"editformtablerow\">\r\n      <td class=\"editformtablecell\">\r\n        "));
            System.Web.UI.WebControls.Label __ctrl7;
            __ctrl7 = this.__BuildControllblUser();
            __parser.AddParsedSubObject(__ctrl7);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n      <td class=\"editformtablecellbuttonfield\">&nbsp;</td>\r\n      <td class=\"editformtablecellformfield\">\r\n        "));
            System.Web.UI.WebControls.TextBox __ctrl8;
            __ctrl8 = this.__BuildControltxtWfsUser();
            __parser.AddParsedSubObject(__ctrl8);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n    </tr>\r\n    <tr class=\"editformtablerow\">\r\n      <td class=\"editformtablecell\">\r\n        "));
            System.Web.UI.WebControls.Label __ctrl9;
            __ctrl9 = this.__BuildControllblPassword();
            __parser.AddParsedSubObject(__ctrl9);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n      <td class=\"editformtablecellbuttonfield\">&nbsp;</td>\r\n      <td class=\"editformtablecellformfield\">\r\n        "));
            System.Web.UI.WebControls.TextBox __ctrl10;
            __ctrl10 = this.__BuildControltxtWfsPassword();
            __parser.AddParsedSubObject(__ctrl10);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n    </tr>\r\n  </table>\r\n  "));
            System.Web.UI.WebControls.Button __ctrl11;
            __ctrl11 = this.__BuildControlbtnValidate();
            __parser.AddParsedSubObject(__ctrl11);
            // divLayers opens here with display none and is closed only by the last literal, so
            // the whole second section, header, filter, list and buttons, starts hidden.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</div>\r\n<div class=\"row personalSettingsWindow\" id=\"divError\">\r\n  <span id=\"lblError\" class=\"errorMessage\" />\r\n</div>\r\n<div id=\"divLayers\" style=\"display: none\">\r\n  <div id=\"pnlLayersHeader\" class=\"row separatorrow\">\r\n    "));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl12;
            __ctrl12 = this.__BuildControllblLayers();
            __parser.AddParsedSubObject(__ctrl12);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  </div>\r\n\r\n  <div class=\"row personalSettingsWindow\">\r\n    "));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl13;
            __ctrl13 = this.__BuildControldivFilterFld();
            __parser.AddParsedSubObject(__ctrl13);
            // tblFeatureTypes is rendered empty inside a div fixed at 150 pixels high that scrolls
            // vertically; no rows are added to it in this tree.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <div id=\"divFeatureTypes\" style=\"height: 150px; overflow-y: auto; margin-bottom: 8px\">\r\n      <table id=\"tblFeatureTypes\" border=\"0\"></table>\r\n    </div>\r\n    "));
            System.Web.UI.WebControls.CheckBox __ctrl14;
            __ctrl14 = this.__BuildControlchkSelect();
            __parser.AddParsedSubObject(__ctrl14);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <span id=\"spnProcessing\" class=\"editformfielddesc buttonrowtext\" style=\"display: none\"></span>\r\n    "));
            System.Web.UI.WebControls.Button __ctrl15;
            __ctrl15 = this.__BuildControlbtnImport();
            __parser.AddParsedSubObject(__ctrl15);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.WebControls.Button __ctrl16;
            __ctrl16 = this.__BuildControlbtnAbort();
            __parser.AddParsedSubObject(__ctrl16);
            // The final literal closes the row div opened after lblLayers and then divLayers.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  </div>\r\n</div>\r\n\r\n\r\n\r\n"));
        }
        
        /// <summary>
        /// The base version runs first, then the tree is built; without the tree call the control
        /// would render nothing and the fields assigned by the builders would not be set here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}

namespace ASP {
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    /// <summary>
    /// Editor host control: its tree holds one server-side div followed by a blank-line literal,
    /// and the div is stored in a base-class field.
    /// </summary>
    public class DornenoHtmlEditor : global::Dorneno.TorraDex.DornenoHtmlEditor {
        
        /// <summary>
        /// Shared by every instance of this class and set true by the first constructor call, as in
        /// the form control.
        /// </summary>
        private static bool __initialized;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public DornenoHtmlEditor() {
            // The file name keeps its own casing, DornenoHTMLEditor.ascx, which differs from the
            // class name. Lookups on case-sensitive hosts need that exact spelling.
            this.AppRelativeVirtualPath = "~/DornenoHTMLEditor.ascx";
            if ((global::ASP.DornenoHtmlEditor.__initialized == false)) {
                global::ASP.DornenoHtmlEditor.__initialized = true;
            }
        }
        
        /// <summary>
        /// Same cast as the form control's Profile: another profile type throws, a null profile
        /// returns null.
        /// </summary>
        protected DefaultProfile Profile {
            get {
                return ((DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Same cast as the form control's ApplicationInstance, throwing if the application object
        /// is not global_asax.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// The div is created directly, takes no skin and holds only a space-and-newline literal,
        /// so this tree gives it no visible content.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivDornenoHtmlEditorControl() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divDornenoHtmlEditorControl = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "height:100%");
            @__ctrl.ID = "divDornenoHtmlEditorControl";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n"));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::ASP.DornenoHtmlEditor __ctrl) {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
            __ctrl1 = this.__BuildControldivDornenoHtmlEditorControl();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}

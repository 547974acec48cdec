/*
 * Builds and renders a form for creating a new file, used as a user control: a panel with a
 * template drop-down, a three-row description box and a version-management checkbox with a
 * companion hidden field, plus an OK button. FrameworkInitialize calls the tree builder, which
 * calls one builder per control, stores each control in its field and appends it to its parent
 * between HTML literals in markup order. The render delegate wraps the panel and button in an
 * outer table. It then writes an inline script that passes server settings and the hidden field's
 * client ID to the external client script it loads last.
 */
#pragma warning disable 1591

namespace ASP {
    using Dorneno.TorraDex;
    using static Dorneno.TorraDex.Common;
    using System;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    /// <summary>
    ///decosnewfilecontrol_ascx の概要の説明です
    ///</summary>
    public class DornenoNewFilecontrol : global::Dorneno.TorraDex.DornenoNewFileControl {
        
        /// <summary>
        /// Static flag shared by every instance; the first construction sets it and nothing else in
        /// the class reads it beyond that test.
        /// </summary>
        private static bool @__initialized;

        [System.Diagnostics.DebuggerNonUserCode()]
        public DornenoNewFilecontrol() {
            // The app-relative path links this instance to its markup file so relative paths
            // inside the control resolve against that location.
            this.AppRelativeVirtualPath = "~/DornenoNewFileControl.ascx";
            if ((global::ASP.DornenoNewFilecontrol.@__initialized == false)) {
                global::ASP.DornenoNewFilecontrol.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Casts the request's profile to DefaultProfile on each read; if the configured profile
        /// object is another type the cast throws InvalidCastException.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Same typed cast for the application object, valid only when the running application
        /// instance is a global_asax.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// Creates the caption label for the template drop-down; the field and the returned control
        /// are the same instance, which the panel builder later places in the first table cell.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblTemplates() {
            global::System.Web.UI.WebControls.Label @__ctrl;
#line 22 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
// The provider tested here is null cast to an interface, so the comparison is false and the
// control comes from its constructor; every builder below repeats this pattern.
if (((System.IServiceProvider)null) != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
#line default
#line hidden
            
            #line 23 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
this.lblTemplates = @__ctrl;

#line default
#line hidden
            
            #line 23 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
// Theme skin values are applied first, so the ID and CssClass assigned afterwards take precedence
// for those properties.
@__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden
            
            #line 23 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl.ID = "lblTemplates";

#line default
#line hidden
            
            #line 23 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl.CssClass = "LabelStyle";

#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the template drop-down; instead of a skin call it gets InitializeAsUserControl,
        /// which binds it to this page before its ID and CssClass are set.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private DornenoDropDownList @__BuildControlddlTemplates() {
            DornenoDropDownList @__ctrl;
#line 25 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
if (((System.IServiceProvider)null) != null) {
                @__ctrl = ((DornenoDropDownList)(((System.IServiceProvider)null).GetService(typeof(DornenoDropDownList))));
            }
            else {
                @__ctrl = new DornenoDropDownList();
            }
#line default
#line hidden
            
            #line 26 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
this.ddlTemplates = @__ctrl;

#line default
#line hidden
            @__ctrl.InitializeAsUserControl(this.Page);
            
            #line 26 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl.ID = "ddlTemplates";

#line default
#line hidden
            
            #line 26 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl.CssClass = "LabelStyleNoBold";

#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the server-side table cell holding the drop-down; the whitespace literals before
        /// and after it keep the markup's indentation in the rendered HTML.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
#line 21 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");

#line default
#line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 22 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));

#line default
#line hidden
            DornenoDropDownList @__ctrl1;
#line 24 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
// Calling the drop-down builder here means ddlTemplates is assigned only when this cell is built,
// which happens inside the panel builder.
@__ctrl1 = this.@__BuildControlddlTemplates();

#line default
#line hidden
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line 24 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "));

#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption label for the description box, built in the same order as the templates label.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblDescription() {
            global::System.Web.UI.WebControls.Label @__ctrl;
#line 32 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
if (((System.IServiceProvider)null) != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
#line default
#line hidden
            
            #line 33 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
this.lblDescription = @__ctrl;

#line default
#line hidden
            
            #line 33 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden
            
            #line 33 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl.ID = "lblDescription";

#line default
#line hidden
            
            #line 33 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl.CssClass = "LabelStyle";

#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the description input as a multi-line text area, three rows high and stretched to
        /// the full width of its cell.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.TextBox @__BuildControltbDescription() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
#line 35 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
if (((System.IServiceProvider)null) != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
#line default
#line hidden
            
            #line 36 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
this.tbDescription = @__ctrl;

#line default
#line hidden
            
            #line 36 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden
            
            #line 36 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl.ID = "tbDescription";

#line default
#line hidden
            
            #line 36 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;

#line default
#line hidden
            
            #line 36 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl.Rows = 3;

#line default
#line hidden
            
            #line 36 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100);

#line default
#line hidden
            
            #line 36 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
// Text is not stored in view state; on postback it is filled again from the posted form value.
@__ctrl.EnableViewState = false;

#line default
#line hidden
            
            #line 36 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl.CssClass = "LabelStyleNoBold";

#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption label for the version-management checkbox.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblVersionManagement() {
            global::System.Web.UI.WebControls.Label @__ctrl;
#line 37 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
if (((System.IServiceProvider)null) != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
#line default
#line hidden
            
            #line 38 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
this.lblVersionManagement = @__ctrl;

#line default
#line hidden
            
            #line 38 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden
            
            #line 38 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl.ID = "lblVersionManagement";

#line default
#line hidden
            
            #line 38 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl.CssClass = "LabelStyle";

#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the version-management checkbox; the onclick attribute is added through
        /// IAttributeAccessor, so it renders as a raw HTML attribute that calls the client function
        /// onVersionManagementChanged(this).
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.CheckBox @__BuildControlchkVersionManagement() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
#line 40 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
if (((System.IServiceProvider)null) != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
#line default
#line hidden
            
            #line 41 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
this.chkVersionManagement = @__ctrl;

#line default
#line hidden
            
            #line 41 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden
            
            #line 41 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl.ID = "chkVersionManagement";

#line default
#line hidden
            
            #line 41 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "onVersionManagementChanged(this);");

#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden field paired with the checkbox. It starts empty and gets no skin; its value posts
        /// back with the form, and its client ID is written into the page script so client code can
        /// find it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.HiddenField @__BuildControlhdnVersionManagement() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
#line 42 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
if (((System.IServiceProvider)null) != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
#line default
#line hidden
            
            #line 43 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
this.hdnVersionManagement = @__ctrl;

#line default
#line hidden
            
            #line 43 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl.ID = "hdnVersionManagement";

#line default
#line hidden
            
            #line 43 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl.Value = "";

#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the panel holding the three labelled rows; each child builder runs in markup
        /// order and its result goes between HTML literals, so rows, cells and controls come out in
        /// the order added here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Panel @__BuildControlpnlNewFile() {
            global::System.Web.UI.WebControls.Panel @__ctrl;
#line 30 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
if (((System.IServiceProvider)null) != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Panel))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Panel();
            }
#line default
#line hidden
            
            #line 31 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
this.pnlNewFile = @__ctrl;

#line default
#line hidden
            
            #line 31 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden
            
            #line 31 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl.ID = "pnlNewFile";

#line default
#line hidden
            
            #line 31 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl.CssClass = "FilterControl";

#line default
#line hidden
            // Children added through IParserAccessor enter the panel's Controls collection in call
            // order, which is also their render order.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 32 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
// This literal opens the inner table, first row and first cell; each later literal closes and
// opens cells or rows around one control, so editing a literal without its matching partner breaks
// the table structure.
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      <table class=\"LabelStyle\">\r\n        <tr>\r\n          <td>\r\n            "));

#line default
#line hidden
            global::System.Web.UI.WebControls.Label @__ctrl1;
#line 36 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl1 = this.@__BuildControllblTemplates();

#line default
#line hidden
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line 36 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </td>\r\n          "));

#line default
#line hidden
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
#line 37 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
// The second cell of the first row is a server control, not a literal, because it contains the
// drop-down; its builder returns it already filled.
@__ctrl2 = this.@__BuildControl__control2();

#line default
#line hidden
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line 37 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        </tr>\r\n        <tr>\r\n          <td>\r\n            "));

#line default
#line hidden
            global::System.Web.UI.WebControls.Label @__ctrl3;
#line 41 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl3 = this.@__BuildControllblDescription();

#line default
#line hidden
            @__parser.AddParsedSubObject(@__ctrl3);
            
            #line 41 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </td>\r\n          <td>\r\n            "));

#line default
#line hidden
            global::System.Web.UI.WebControls.TextBox @__ctrl4;
#line 43 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl4 = this.@__BuildControltbDescription();

#line default
#line hidden
            @__parser.AddParsedSubObject(@__ctrl4);
            
            #line 43 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </td>\r\n        </tr>\r\n        <tr>\r\n          <td>\r\n            "));

#line default
#line hidden
            global::System.Web.UI.WebControls.Label @__ctrl5;
#line 48 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl5 = this.@__BuildControllblVersionManagement();

#line default
#line hidden
            @__parser.AddParsedSubObject(@__ctrl5);
            
            #line 48 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </td>\r\n          <td>\r\n            \r\n            "));

#line default
#line hidden
            global::System.Web.UI.WebControls.CheckBox @__ctrl6;
#line 51 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl6 = this.@__BuildControlchkVersionManagement();

#line default
#line hidden
            @__parser.AddParsedSubObject(@__ctrl6);
            
            #line 51 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));

#line default
#line hidden
            global::System.Web.UI.WebControls.HiddenField @__ctrl7;
#line 52 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl7 = this.@__BuildControlhdnVersionManagement();

#line default
#line hidden
            @__parser.AddParsedSubObject(@__ctrl7);
            
            #line 52 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            \r\n          </td>\r\n        </tr>\r\n      </table>\r\n    "));

#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the OK button that submits the form.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnOk() {
            global::System.Web.UI.WebControls.Button @__ctrl;
#line 60 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
if (((System.IServiceProvider)null) != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Button();
            }
#line default
#line hidden
            
            #line 61 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
this.btnOk = @__ctrl;

#line default
#line hidden
            
            #line 61 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden
            
            #line 61 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl.ID = "btnOk";

#line default
#line hidden
            
            #line 61 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl.CssClass = "subtitlegreen";

#line default
#line hidden
            
            #line 61 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
// The client handler returns ValidateNewFile's result; when that is false the browser cancels the
// submit, so neither the postback nor btnOk_Click runs.
@__ctrl.OnClientClick = "return ValidateNewFile();";

#line default
#line hidden
            
            #line 61 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
// Removing the handler before adding it keeps a handler that is already attached once from being
// added a second time.
@__ctrl.Click -= new System.EventHandler(this.btnOk_Click);

#line default
#line hidden
            
            #line 61 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl.Click += new System.EventHandler(this.btnOk_Click);

#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Gives this control exactly two children: the panel at index 0 and the button at index 1.
        /// The render method reads them by those indexes, so reordering or inserting a child here
        /// renders the wrong control in each slot.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.DornenoNewFilecontrol @__ctrl) {
            global::System.Web.UI.WebControls.Panel @__ctrl1;
#line 28 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl1 = this.@__BuildControlpnlNewFile();

#line default
#line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.WebControls.Button @__ctrl2;
#line 54 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
@__ctrl2 = this.@__BuildControlbtnOk();

#line default
#line hidden
            @__parser.AddParsedSubObject(@__ctrl2);
            #line 1 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
// Replaces the default child rendering with the method below, which writes the surrounding HTML
// and renders each child itself.
@__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));

#line default
#line hidden
        }
        
        /// <summary>
        /// Writes an outer fixed-layout table: its first row holds the panel, its second row
        /// right-aligns the button in a footer div, and a script block follows.
        /// </summary>
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(@"
<table border='0' cellpadding='0' cellspacing='0' width='100%' style=""table-layout: fixed"">
  <tr>
    ");
#line 30 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
// Index 0 is the panel, added first by the tree builder.
parameterContainer.Controls[0].RenderControl(__w); 
            @__w.Write("\r\n  </tr>\r\n  <tr>\r\n    <td colspan=\"2\" align=\"right\">\r\n      <div class=\"pendingit" +
                    "empopupfooter\">\r\n        ");
#line 35 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
// Index 1 is the OK button.
parameterContainer.Controls[1].RenderControl(__w); 
            @__w.Write(" \r\n      </div>\r\n    </td>\r\n  </tr>\r\n</table>\r\n\r\n<script type=\"text/javascript" +
                    "\">\r\n  var m_bFileDescriptionMandatory = ");
#line 60 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
// Boolean.ToString gives "True" or "False"; lower-casing yields a JavaScript literal, so a true
// setting writes var m_bFileDescriptionMandatory = true;.
__w.Write(FileDescriptionMandatory.ToString().ToLower());

#line default
#line hidden
            @__w.Write(";\r\n  var m_bUserCanCancelValidation = ");
#line 61 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
// Same conversion for the cancel-validation flag, read from UserCanCanelValidation as that
// property is named.
__w.Write(UserCanCanelValidation.ToString().ToLower());

#line default
#line hidden
            @__w.Write(";\r\n  var m_sFileDescriptionValidationMessage = ");
#line 62 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
// Written without surrounding quotes, so the property's text becomes the script expression
// directly and must already be a valid literal, such as a quoted string.
__w.Write(FileDescriptionMandatoryMsg);

#line default
#line hidden
            @__w.Write(";\r\n  var m_shdnVersionManagementClientId = \'");
#line 63 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"
// ClientID is the id the hidden field renders with, including any naming-container prefix; the
// single quotes around it make a JavaScript string that getElementById can use.
__w.Write(hdnVersionManagement.ClientID);

#line default
#line hidden
            // The inline variables come before the external script tag, so that script can read
            // them as globals when it loads.
            @__w.Write(@"'; //NB FD/4925
</script>
<script type=""text/javascript"" src=""Dorneno.TorraDex.Javascript.ascx.decosnewfilecontrol.js.axd?v=24.11.632.37598""></script>

");
#line 66 "C:\INETPUB\WWWRoot\DornenoNewFileControl.ascx"

        }
        
        /// <summary>
        /// Runs during construction: the base call first, then the full child tree, so every
        /// control field is set before later lifecycle stages use it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}
#pragma warning restore 1591

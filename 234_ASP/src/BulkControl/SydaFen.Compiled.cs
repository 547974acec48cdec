/*
 * Three Web Forms user controls build their child control trees when the page framework
 * initializes them. Each FrameworkInitialize calls the base, then __BuildControlTree. That method
 * calls private builder methods, each of which creates one control, stores it in a field, sets its
 * ID and attributes, and returns it to be added as a child in a fixed order. The first two
 * controls also install a render delegate that writes those children by position, mixed with fixed
 * HTML and script, so rendering depends on the order the children were added. The third control
 * renders its children in order.
 */
namespace BulkControl {
    /// <summary>
    /// Builds three parts: a block with document-type and template drop-downs, a scrolling area
    /// holding an edit form that starts hidden, and a merge button whose client-side handler
    /// decides whether a postback happens.
    /// </summary>
    public class DornenoMergeFilesFromCaseOverviewControl : Dorneno.TorraDex.BulkControls.DornenoMergeFilesFromCaseOverviewControl {
        
        /// <summary>
        /// Static, so it is shared by every instance of this class. The constructor's check flips
        /// it to true only for the first instance created in the application domain, and the shown
        /// code reads it nowhere else.
        /// </summary>
        private static bool __initialized;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DornenoMergeFilesFromCaseOverviewControl() {
            // Gives the control its application-relative markup path, which the framework uses as
            // the base when resolving relative URLs for this control.
            this.AppRelativeVirtualPath = "~/DornenoMergeFilesFromCaseOverviewControl.ascx";
            if ((global::BulkControl.DornenoMergeFilesFromCaseOverviewControl.__initialized == false)) {
                global::BulkControl.DornenoMergeFilesFromCaseOverviewControl.__initialized = true;
            }
        }
        
        /// <summary>
        /// Casts the request's profile to DefaultProfile. A profile of another type throws
        /// InvalidCastException here, while a null profile is passed through as null.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Casts the running HttpApplication to the site's global_asax type, so global_asax members
        /// can be reached without a cast at each call site.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblDocType() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            // A plain label element is used instead of a Label web control, so no text is set
            // here. Storing it in lblDocType is what lets the rest of the control fill or hide it
            // later.
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblDocType = @__ctrl;
            @__ctrl.ID = "lblDocType";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "editformfielddesc");
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.DornenoDropDownList __BuildControlddlDocTypes() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::ASP.DornenoDropDownList @__ctrl;
            // serviceProvider was just set to null, so this test is false and the else branch
            // always creates the drop-down with new.
            if ((serviceProvider != null)) {
                @__ctrl = ((global::ASP.DornenoDropDownList)(((System.IServiceProvider)null).GetService(typeof(global::ASP.DornenoDropDownList))));
            }
            else {
                @__ctrl = new global::ASP.DornenoDropDownList();
            }
            this.ddlDocTypes = @__ctrl;
            ((global::System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "ddlDocTypes";
            // Both drop-downs get the same 385-pixel width, so the two rows line up in the form
            // table.
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(385, global::System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblTemplate() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblTemplate = @__ctrl;
            @__ctrl.ID = "lblTemplate";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "editformfielddesc");
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.DornenoDropDownList __BuildControlddlTemplates() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::ASP.DornenoDropDownList @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::ASP.DornenoDropDownList)(((System.IServiceProvider)null).GetService(typeof(global::ASP.DornenoDropDownList))));
            }
            else {
                @__ctrl = new global::ASP.DornenoDropDownList();
            }
            this.ddlTemplates = @__ctrl;
            ((global::System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "ddlTemplates";
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(385, global::System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivDocType() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divDocType = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "editformbulk");
            @__ctrl.ID = "divDocType";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Opens a one-table layout: each row has a 210-pixel description cell holding a label
            // and a field cell holding a drop-down. The literals and controls are added strictly
            // alternately to keep the markup well formed.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  <table width=\"100%\" class=\"editformtable\" style=\"margin: 0px\">\r\n    <tr class" +
                        "=\"editformtablerow\">\r\n      <td class=\"editformtablecell\" width=\"210\">\r\n        "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
            __ctrl1 = this.__BuildControllblDocType();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n      </td>\r\n      <td class=\"editformtablecellformfield\">\r\n        "));
            global::ASP.DornenoDropDownList __ctrl2;
            __ctrl2 = this.__BuildControlddlDocTypes();
            @__parser.AddParsedSubObject(__ctrl2);
            // Closes the document-type row and opens the template row, which carries a bottom
            // border that separates this selector block from the edit form area below.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n      </td>\r\n    </tr>\r\n    <tr class=\"editformtablerow\" style=\"border-bo" +
                        "ttom: 1px solid silver\">\r\n      <td class=\"editformtablecell\" width=\"210\">\r\n    " +
                        "    "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl3;
            __ctrl3 = this.__BuildControllblTemplate();
            @__parser.AddParsedSubObject(__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n      </td>\r\n      <td class=\"editformtablecellformfield\">\r\n        "));
            global::ASP.DornenoDropDownList __ctrl4;
            __ctrl4 = this.__BuildControlddlTemplates();
            @__parser.AddParsedSubObject(__ctrl4);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n     </td>\r\n    </tr>\r\n  </table>\r\n"));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.EditForm __BuildControlMainEditForm() {
            // serviceProvider is always null here, so the edit form is created with new, then
            // bound to the page before its ID and visibility are set.
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::ASP.EditForm @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::ASP.EditForm)(((System.IServiceProvider)null).GetService(typeof(global::ASP.EditForm))));
            }
            else {
                @__ctrl = new global::ASP.EditForm();
            }
            this.MainEditForm = @__ctrl;
            ((global::System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "MainEditForm";
            // The edit form starts hidden. While Visible is false, neither it nor its children
            // render, so the area below the selectors stays empty until code elsewhere makes the
            // form visible.
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivMain() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divMain = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "editformbulk");
            @__ctrl.ID = "divMain";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "overflow: auto;");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  <table width=\"100%\" class=\"editformtable\" style=\"margin: 0px\">\r\n    <tr>\r\n " +
                        "     <td align=\"left\" style=\"width: 100%;\">\r\n        "));
            global::ASP.EditForm __ctrl1;
            __ctrl1 = this.__BuildControlMainEditForm();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n      </td>\r\n    </tr>\r\n  </table>\r\n"));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button __BuildControlbtnMerge() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Button @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Button();
            }
            this.btnMerge = @__ctrl;
            // Applies the page's stylesheet-theme skin for buttons before the explicit CssClass
            // and style below, so those explicit values take precedence over the skin.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnMerge";
            @__ctrl.CssClass = "subtitlegreen";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "margin-right:-14px");
            // The client script runs before the button's postback script. If
            // MergeFilesFromBulkItems returns false, the postback is cancelled, and if it returns
            // true, the click posts back as usual.
            @__ctrl.OnClientClick = "return MergeFilesFromBulkItems(this);";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::BulkControl.DornenoMergeFilesFromCaseOverviewControl __ctrl) {
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
            __ctrl1 = this.__BuildControldivDocType();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl2;
            __ctrl2 = this.__BuildControldivMain();
            @__parser.AddParsedSubObject(__ctrl2);
            global::System.Web.UI.WebControls.Button __ctrl3;
            __ctrl3 = this.__BuildControlbtnMerge();
            @__parser.AddParsedSubObject(__ctrl3);
            // Replaces the default rendering of the child collection. The page then calls
            // __Render__control1, which writes the fixed footer HTML and script around the
            // children.
            __ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.__Render__control1));
        }
        
        private void __Render__control1(global::System.Web.UI.HtmlTextWriter __w, global::System.Web.UI.Control parameterContainer) {
            // The index access ties output to the build order. Adding or reordering a child in
            // __BuildControlTree would render the wrong control in each slot, or throw if index 2
            // no longer exists.
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n");
            parameterContainer.Controls[1].RenderControl(__w);
            // Wraps the merge button in a footer table below the two blocks. The button is written
            // at this point rather than where it sits in the child list.
            __w.Write("\r\n<div>\r\n  <br />\r\n  <table width=\"100%\" class=\"editformtable\">\r\n    <tr>\r\n   " +
                    "   <td align=\"left\">\r\n        <div class=\"pendingitempopupfooter\">\r\n          ");
            parameterContainer.Controls[2].RenderControl(__w);
            __w.Write("\r\n        </div>\r\n      </td>\r\n    </tr>\r\n  </table>\r\n</div>\r\n<script type=" +
                    "\"text/javascript\" language=\"javascript\">\r\n  var main = document.getElementById(" +
                    "\'");
            // Writes the div's rendered client ID, which can carry naming-container prefixes and
            // so differ from "divMain". The script variable main therefore points at the element
            // actually emitted.
            __w.Write(string.Concat(divMain.ClientID));
            // The external script is referenced after main is assigned, so any top-level code in
            // it can already use main when it runs.
            __w.Write("\');\r\n</script>\r\n<script  type=\"text/javascript\" src =\"Dorneno.TorraDex.Javascript.ascx.decosmergefilesfromcaseoverviewcontrol.js.axd?v=24.11.632.37598\"></script>\r\n");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The base initialization runs first. The tree is built afterwards, so the fields
            // filled by the builders are set before later page-lifecycle stages use them.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}
namespace BulkControl {
    
    /// <summary>
    /// Builds an outer div holding an error label and a data panel, both hidden, and a handle
    /// button below it. The render delegate passes BulkAction and the div's client ID to page
    /// script.
    /// </summary>
    public class DornenoBulkHandleActivitiesControl : Dorneno.TorraDex.BulkControls.DornenoBulkHandleActivitiesControl {
        
        private static bool __initialized;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DornenoBulkHandleActivitiesControl() {
            this.AppRelativeVirtualPath = "~/DornenoBulkHandleActivitiesControl.ascx";
            if ((global::BulkControl.DornenoBulkHandleActivitiesControl.__initialized == false)) {
                global::BulkControl.DornenoBulkHandleActivitiesControl.__initialized = true;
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
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label __BuildControllblError() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                // Because serviceProvider is null, the label is always created with new before it
                // is skinned and hidden.
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblError = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblError";
            // The error label starts hidden, so no error area renders until code sets Visible to
            // true.
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.EditForm __BuildControlMainEditForm() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::ASP.EditForm @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::ASP.EditForm)(((System.IServiceProvider)null).GetService(typeof(global::ASP.EditForm))));
            }
            else {
                @__ctrl = new global::ASP.EditForm();
            }
            this.MainEditForm = @__ctrl;
            ((global::System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "MainEditForm";
            // Unlike the merge control's form, this edit form keeps its default visibility, so
            // only the enclosing pnlData controls whether it renders.
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Panel __BuildControlpnlData() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Panel @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Panel))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Panel();
            }
            this.pnlData = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "pnlData";
            // The panel starts hidden, and a hidden panel suppresses everything inside it,
            // including the edit form built just below.
            @__ctrl.Visible = false;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<div>\r\n"));
            global::ASP.EditForm __ctrl1;
            __ctrl1 = this.__BuildControlMainEditForm();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n</div>\r\n"));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivMain() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divMain = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "editformbulk");
            @__ctrl.ID = "divMain";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "overflow: auto;");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Newline literals around the label and panel keep the emitted markup on separate
            // lines without adding elements.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            global::System.Web.UI.WebControls.Label __ctrl1;
            __ctrl1 = this.__BuildControllblError();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            global::System.Web.UI.WebControls.Panel __ctrl2;
            __ctrl2 = this.__BuildControlpnlData();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button __BuildControlbtnHandle() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Button @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Button();
            }
            this.btnHandle = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnHandle";
            @__ctrl.CssClass = "subtitlegreen";
            // The client handler takes no argument. A false result from HandleBulkItems cancels
            // the postback, and true lets it go ahead.
            @__ctrl.OnClientClick = "return HandleBulkItems();";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::BulkControl.DornenoBulkHandleActivitiesControl __ctrl) {
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
            __ctrl1 = this.__BuildControldivMain();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            global::System.Web.UI.WebControls.Button __ctrl2;
            __ctrl2 = this.__BuildControlbtnHandle();
            @__parser.AddParsedSubObject(__ctrl2);
            __ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.__Render__control1));
        }
        
        private void __Render__control1(global::System.Web.UI.HtmlTextWriter __w, global::System.Web.UI.Control parameterContainer) {
            // Index 0 is divMain, with the error label and data panel inside it. Changing the
            // order in __BuildControlTree changes what renders here.
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n<div style=\"vertical-align: bottom;\">\r\n  <table width=\"100%\" class=\"editform" +
                    "table\" style=\"margin-top:2px;\">\r\n<tr>\r\n<td align=\"left\" style=\"width: 100%;\">\r\n  " +
                    "      \r\n        <div class=\"pendingitempopupfooter\">\r\n          ");
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write(" \r\n        </div>\r\n        \r\n</td>\r\n</tr>\r\n</table>\r\n</div>\r\n\r\n<script type" +
                    "=\"text/javascript\" language=\"javascript\">\r\n\t\r\n var sBulkAction = \'");
            // BulkAction is written as is between single quotes. For example, a value of close
            // produces var sBulkAction = 'close'; in the page script.
            __w.Write(this.BulkAction);
            __w.Write("\';\r\n var sMain = document.getElementById(\'");
            // Writes the rendered client ID of divMain so that sMain refers to the element
            // actually emitted, whatever prefix naming containers add.
            __w.Write(string.Concat(divMain.ClientID));
            // The script file is referenced after sBulkAction and sMain are assigned, so code in
            // it that runs on load can read both values.
            __w.Write("\');\r\n</script>\r\n<script type=\"text/javascript\" src=\"Dorneno.TorraDex.Javascript.ascx.decosbulkhandleactivitiescontrol.js.axd?v=24.11.632.37598\"></script>\r\n");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The base initialization runs before the tree is built, the same order the merge
            // control uses.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}
namespace ASP {
    using System;
    using System.Diagnostics;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Linq;


    /// <summary>
    /// Lays out a full-width table with a single cell holding the server-side div tableContainer.
    /// No render delegate is installed, so the children render in the order they were added.
    /// </summary>
    public class DornenoSearchAddressControl : global::Dorneno.TorraDex.DornenoSearchAddressControl {

        private static bool @__initialized;

        [DebuggerNonUserCode]
        public DornenoSearchAddressControl() {
            this.AppRelativeVirtualPath = "~/DornenoSearchAddressControl.ascx";
            // Like the other controls, the static flag is set on the first construction only, and
            // it is not read anywhere else in this class.
            if ((DornenoSearchAddressControl.@__initialized == false)) {
                DornenoSearchAddressControl.@__initialized = true;
            }
        }

        protected DefaultProfile Profile {
            get {
                return ((DefaultProfile)(this.Context.Profile));
            }
        }

        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }

        [DebuggerNonUserCode]
        private HtmlGenericControl @__BuildControltableContainer() {
            HtmlGenericControl @__ctrl;
            @__ctrl = new HtmlGenericControl("div");
            this.tableContainer = @__ctrl;
            @__ctrl.ID = "tableContainer";
            ((IAttributeAccessor)(@__ctrl)).SetAttribute("style", "margin:4px;");
            IParserAccessor @__parser = ((IParserAccessor)(@__ctrl));
            // The div's only child is a whitespace literal, so it renders as empty until other
            // code adds content to it.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n            "));
            return @__ctrl;
        }

        [DebuggerNonUserCode]
        private void @__BuildControlTree(DornenoSearchAddressControl @__ctrl) {
            IParserAccessor @__parser = ((IParserAccessor)(@__ctrl));
            // Opens a borderless table with zero padding and spacing. Its single cell spans two
            // columns and holds the container div built above.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n<table border=\'0\' cellpadding=\'0\' cellspacing=\'0\' width=\'100%\' >\r\n    <tr" +
                        ">\r\n        <td colspan=\"2\" width=\"100%\">\r\n            "));
            HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControltableContainer();
            @__parser.AddParsedSubObject(@__ctrl1);
            // Closes the cell, row and table opened by the first literal. The literal, div and
            // literal order must match for the markup to stay well formed.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n        </td>\r\n    </tr>\r\n</table>\r\n"));
        }

        [DebuggerNonUserCode]
        protected override void FrameworkInitialize() {
            // The base initialization runs first, then the three children are added: the opening
            // literal, the container div and the closing literal.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}

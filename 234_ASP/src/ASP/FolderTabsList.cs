/*
 * Builds the markup of a folder-tab list user control: a fixed header table with a select-all
 * checkbox and a server-side tab-name cell, a scrolling table whose body is a server-side tbody,
 * and a bottom bar with Delete and Update buttons. __BuildControlTree writes static HTML as
 * literals and inserts each server control between them, in markup order, by calling its builder.
 * Each builder stores its control in a base-class field (thTabName, tbFolderTab, lblNoItems,
 * btnDelete, btnUpdate), and the two button builders wire Click to handlers in the base class.
 * Everything is created in FrameworkInitialize, so the fields exist before base-class code runs.
 */
namespace ASP {
    using System;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Security.Principal;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.Caching;
    using System.Web.Compilation;
    using System.Web.Configuration;
    using System.Web.Handlers;
    using System.Web.Hosting;
    using System.Web.Security;
    using System.Web.Profile;
    using Dorneno.TorraDex;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    /// <summary>
    ///FolderTabsList 的类。
    ///</summary>
    public class FolderTabsList : global::Dorneno.TorraDex.FolderTabsList {
        
        /// <summary>
        /// Shared by all instances; the first constructor to run sets it to true and nothing else
        /// in this class depends on it.
        /// </summary>
        private static bool @__initialized;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public FolderTabsList() {
            // Records the markup path for this control; relative URLs the control resolves are
            // based on it.
            this.AppRelativeVirtualPath = "~/FolderTabsList.ascx";
            if ((global::ASP.FolderTabsList.@__initialized == false)) {
                global::ASP.FolderTabsList.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Direct cast, so a profile of another type throws InvalidCastException, and a null
        /// Context.Profile yields null.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Casts the current HttpApplication to global_asax; a different application type throws on
        /// access.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControlthTabName() {
            // The tag name "th" makes this cell render as a header cell instead of td, matching
            // the static header row around it.
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("th");
            // Exposing the cell as a server control lets code set the column title, while the
            // select-all cell next to it stays plain HTML.
            this.thTabName = @__ctrl;
            @__ctrl.ID = "thTabName";
            @__ctrl.Align = "left";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblNoItems() {
            System.IServiceProvider FactoryServiceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Label @__ctrl;
            if ((FactoryServiceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                // The local provider is null, so the label is always created with new.
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            this.lblNoItems = @__ctrl;
            // Skin first, then CssClass, so the class set here wins over a skin value.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblNoItems";
            @__ctrl.CssClass = "editformfielddesc";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControltbFolderTab() {
            // A generic control with tag "tbody" lets server code replace or append rows in the
            // list body while the surrounding table stays static.
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("tbody");
            this.tbFolderTab = @__ctrl;
            @__ctrl.ID = "tbFolderTab";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The default body is one row whose cell spans 3 columns and centres lblNoItems,
            // giving a single full-width message line.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <tr>\r\n      <td colspan=\"3\" align=\"center\">"));
            System.Web.UI.WebControls.Label @__ctrl0 = this.@__BuildControllblNoItems();
            @__parser.AddParsedSubObject(@__ctrl0);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n    </tr>\r\n  "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnDelete() {
            System.IServiceProvider FactoryServiceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Button @__ctrl;
            if ((FactoryServiceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Button();
            }
            this.btnDelete = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnDelete";
            @__ctrl.CssClass = "button red";
            // Removing the handler before adding it keeps exactly one subscription even if this
            // builder runs again on the same instance, so one click raises btnDelete_OnClick once.
            @__ctrl.Click -= new System.EventHandler(this.btnDelete_OnClick);
            @__ctrl.Click += new System.EventHandler(this.btnDelete_OnClick);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnUpdate() {
            System.IServiceProvider FactoryServiceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Button @__ctrl;
            if ((FactoryServiceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Button();
            }
            this.btnUpdate = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnUpdate";
            @__ctrl.CssClass = "button green";
            // Same remove-then-add step as the Delete button, so btnUpdate_OnClick is attached
            // only once.
            @__ctrl.Click -= new System.EventHandler(this.btnUpdate_OnClick);
            @__ctrl.Click += new System.EventHandler(this.btnUpdate_OnClick);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.FolderTabsList @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Static header table: the select-all checkbox is plain HTML and calls
            // chkSelectAll_ClientClick in the browser, returning that function's result from
            // onclick; only the tab-name cell after it is a server control.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"

<table id=""FolderTabsTable"" cellpadding=""0"" cellspacing=""1"" style=""height:100%; width:100%;"">
  <thead>
    <tr class=""separatorrow decosbooktableheaderD53"" valign=""middle"">
      <th id=""thSelectAll"" style=""width:7%;""><input type=""checkbox"" onclick=""return chkSelectAll_ClientClick(this);"" id=""chkSelectAll"" /></th>
      "));
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl0 = this.@__BuildControlthTabName();
            @__parser.AddParsedSubObject(@__ctrl0);
            // Closes the header table and opens a scrolling div with the list table; the header
            // and list are separate tables, so the list can scroll while the header stays fixed.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    </tr>
  </thead>
</table>
<div id=""divTabList"" style=""overflow:auto; margin-top: 10px; margin-bottom: 10px;"">   
<table id=""tbFoldertabs"" cellpadding=""0"" cellspacing=""1"" style=""width:100%;""> 
  "));
            // The server-side tbody goes straight inside the list table opened by the previous
            // literal.
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.@__BuildControltbFolderTab();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
</table>
</div>
<table cellpadding=""0"" cellspacing=""1"" class=""foldertabsBottom"">
  <tbody>
  <tr align=""right"" style=""margin-top:2px;"">
    <td align=""right"">
      <div class=""bottomright"">
      "));
            // Delete is added before Update, so it renders first inside the bottom-right div.
            System.Web.UI.WebControls.Button @__ctrl2 = this.@__BuildControlbtnDelete();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.Button @__ctrl3 = this.@__BuildControlbtnUpdate();
            @__parser.AddParsedSubObject(@__ctrl3);
            // Closes the button cell, the bottom table and its tbody; the literal has to match the
            // tags opened in the previous bottom-bar literal.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("      \r\n        </div>\r\n    </td>\r\n  </tr>\r\n  </tbody>\r\n</table>\r\n\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // Called after base initialization so the whole control tree and the fields exist
            // before Init and Load run.
            this.@__BuildControlTree(this);
        }
    }
}

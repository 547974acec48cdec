/*
 * Builds a user control that puts a scrollable book tree beside a form of three labelled drop-down
 * lists, with a hidden field and a link button underneath, and renders them with inline client
 * script. FrameworkInitialize calls __BuildControlTree, which adds three children in order:
 * divMain (holding lblLinkItems, divTree with the tree control, and divForm with the label and
 * drop-down pairs), then the hidden field, then the button. It then installs __Render__control1 as
 * the render delegate, which reaches those children by index, so the build order and the indexes
 * must stay in step. Each builder also stores its control in a field, and the render delegate
 * reads those fields to write client IDs into the page's script.
 */
namespace BulkControl {
    
    
    /// <summary>
    /// The control's children are built once per instance in FrameworkInitialize, so every field
    /// set by the builders below is filled before any page-lifecycle event or render uses it.
    /// </summary>
    public class DornenoLinkItemsControl : Dorneno.TorraDex.BulkControls.DornenoLinkItemsControl {
        
        private static bool @__initialized;



        [System.Diagnostics.DebuggerNonUserCode()]
        public DornenoLinkItemsControl() {
            // The app-relative path lets ASP.NET resolve "~" and relative URLs for this control
            // against the location of its markup file.
            this.AppRelativeVirtualPath = "~/DornenoLinkItemsControl.ascx";
            if ((@__initialized == false)) {
                @__initialized = true;
            }
        }

        /// <summary>
        /// Direct cast: if the configured profile object is not a DefaultProfile, reading this
        /// property throws InvalidCastException instead of returning null.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        /// <summary>
        /// Direct cast of the request's application object, so it throws InvalidCastException if
        /// the application instance is of another type.
        /// </summary>
        protected ASP.global_asax ApplicationInstance {
            get {
                return ((ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblLinkItems() {
            System.IServiceProvider directServiceProvider = ((System.IServiceProvider)null);
            if ((directServiceProvider != null)) {
                this.lblLinkItems = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                this.lblLinkItems = new System.Web.UI.WebControls.Label();
            }
            // ApplyStyleSheetSkin runs before ID and the other properties are set, so any value
            // assigned afterwards overrides the theme skin.
            System.Web.UI.WebControls.Label @__ctrl = this.lblLinkItems;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblLinkItems";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private ASP.DornenoTreeControl @__BuildControlLinkTreeControl() {
            System.IServiceProvider directServiceProvider = ((System.IServiceProvider)null);
            if ((directServiceProvider != null)) {
                this.LinkTreeControl = ((ASP.DornenoTreeControl)(((System.IServiceProvider)null).GetService(typeof(ASP.DornenoTreeControl))));
            }
            else {
                this.LinkTreeControl = new ASP.DornenoTreeControl();
            }
            ASP.DornenoTreeControl @__ctrl = (ASP.DornenoTreeControl)this.LinkTreeControl;
            // InitializeAsUserControl ties the new user control to the page before its properties
            // are set, as needed for a user control created in code rather than parsed from
            // markup.
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "LinkTreeControl";
            // Items whose type is CONTAINER cannot be selected in the tree.
            @__ctrl.DisallowSelectItemTypes = "CONTAINER";
            // The script string calls setBookKey, which the render delegate writes into the page;
            // the tree control is left to substitute the %1 placeholder.
            @__ctrl.ClientScript = "setBookKey(%1)";
            // With no postback on select, a selection reaches the page only through the client
            // script above, so setBookKey must run in the browser rather than on the server.
            @__ctrl.NoPostbackOnSelect = true;
            @__ctrl.NodeIcons = true;
            @__ctrl.ShowHierarchicalSubBooks = true;
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivTree() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divTree = @__ctrl;
            @__ctrl.ID = "divTree";
            // Fixed 300px height with vertical scrolling keeps a long tree inside the left cell,
            // and hidden horizontal overflow stops deep nodes from widening it.
            @__ctrl.Attributes.Add("style", "height: 300px; overflow-x: hidden; overflow-y: auto;");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // AddParsedSubObject appends in call order, so the whitespace literals and the tree
            // control render exactly in the sequence they are added here.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "));
            ASP.DornenoTreeControl @__ctrl1 = this.__BuildControlLinkTreeControl();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          \r\n        "));
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControlReportProfileLabel() {
            System.IServiceProvider directServiceProvider = ((System.IServiceProvider)null);
            if ((directServiceProvider != null)) {
                this.ReportProfileLabel = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                this.ReportProfileLabel = new System.Web.UI.WebControls.Label();
            }
            System.Web.UI.WebControls.Label @__ctrl = this.ReportProfileLabel;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ReportProfileLabel";
            @__ctrl.CssClass = "editformbulkLabel";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlReportProfileDropDownList() {
            System.IServiceProvider directServiceProvider = ((System.IServiceProvider)null);
            if ((directServiceProvider != null)) {
                this.ReportProfileDropDownList = ((System.Web.UI.WebControls.DropDownList)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.DropDownList))));
            }
            else {
                this.ReportProfileDropDownList = new System.Web.UI.WebControls.DropDownList();
            }
            System.Web.UI.WebControls.DropDownList @__ctrl = this.ReportProfileDropDownList;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ReportProfileDropDownList";
            // Every drop-down in the form gets the same 150px width, so the second column lines up
            // across all three rows.
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(150);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControlBookProfileLabel() {
            System.IServiceProvider directServiceProvider = ((System.IServiceProvider)null);
            if ((directServiceProvider != null)) {
                this.BookProfileLabel = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                this.BookProfileLabel = new System.Web.UI.WebControls.Label();
            }
            System.Web.UI.WebControls.Label @__ctrl = this.BookProfileLabel;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "BookProfileLabel";
            @__ctrl.CssClass = "editformbulkLabel";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlBookProfileDropDownList() {
            System.IServiceProvider directServiceProvider = ((System.IServiceProvider)null);
            if ((directServiceProvider != null)) {
                this.BookProfileDropDownList = ((System.Web.UI.WebControls.DropDownList)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.DropDownList))));
            }
            else {
                this.BookProfileDropDownList = new System.Web.UI.WebControls.DropDownList();
            }
            System.Web.UI.WebControls.DropDownList @__ctrl = this.BookProfileDropDownList;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "BookProfileDropDownList";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(150);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControlItemsLinkedLabel() {
            System.IServiceProvider directServiceProvider = ((System.IServiceProvider)null);
            if ((directServiceProvider != null)) {
                this.ItemsLinkedLabel = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                this.ItemsLinkedLabel = new System.Web.UI.WebControls.Label();
            }
            System.Web.UI.WebControls.Label @__ctrl = this.ItemsLinkedLabel;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ItemsLinkedLabel";
            @__ctrl.CssClass = "editformbulkLabel";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlItemsLinkedDropDownList() {
            System.IServiceProvider directServiceProvider = ((System.IServiceProvider)null);
            if ((directServiceProvider != null)) {
                this.ItemsLinkedDropDownList = ((System.Web.UI.WebControls.DropDownList)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.DropDownList))));
            }
            else {
                this.ItemsLinkedDropDownList = new System.Web.UI.WebControls.DropDownList();
            }
            System.Web.UI.WebControls.DropDownList @__ctrl = this.ItemsLinkedDropDownList;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ItemsLinkedDropDownList";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(150);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivForm() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divForm = @__ctrl;
            @__ctrl.ID = "divForm";
            @__ctrl.Attributes.Add("class", "editformbulk");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Each literal opens tags that the next literal closes: this one opens the table, the
            // first row and its label cell. An edit to one fragment needs matching edits to its
            // neighbours, or the table breaks.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          <table width=\"100%\">\r\n            <tr align=\"left\" style=\"width: 100%; padding: 1px; vertical-align: top;\">\r\n              <td style=\"padding: 2px; vertical-align: top;\">\r\n                "));
            System.Web.UI.WebControls.Label @__ctrl1 = this.__BuildControlReportProfileLabel();
            @__parser.AddParsedSubObject(@__ctrl1);
            // Closes the label cell and opens the drop-down cell of the same row.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n              </td>\r\n              <td style=\"padding: 2px; vertical-align: top;\">\r\n                "));
            System.Web.UI.WebControls.DropDownList @__ctrl2 = this.__BuildControlReportProfileDropDownList();
            @__parser.AddParsedSubObject(@__ctrl2);
            // Ends the report-profile row and starts the book-profile row with its label cell.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n              </td>\r\n            </tr>\r\n            <tr align=\"left\" style=\"width: 100%; padding: 1px; vertical-align: top;\">\r\n              <td style=\"padding: 2px; vertical-align: top;\">\r\n                "));
            System.Web.UI.WebControls.Label @__ctrl3 = this.__BuildControlBookProfileLabel();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n              </td>\r\n              <td style=\"padding: 2px; vertical-align: top;\">\r\n                "));
            System.Web.UI.WebControls.DropDownList @__ctrl4 = this.__BuildControlBookProfileDropDownList();
            @__parser.AddParsedSubObject(@__ctrl4);
            // Ends the book-profile row and starts the items-linked row.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n              </td>\r\n            </tr>\r\n            <tr align=\"left\" style=\"width: 100%; padding: 1px; vertical-align: top;\">\r\n              <td style=\"padding: 2px; vertical-align: top;\">\r\n                "));
            System.Web.UI.WebControls.Label @__ctrl5 = this.__BuildControlItemsLinkedLabel();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n              </td>\r\n              \r\n              <td style=\"padding: 2px; vertical-align: top;\">\r\n                "));
            System.Web.UI.WebControls.DropDownList @__ctrl6 = this.__BuildControlItemsLinkedDropDownList();
            @__parser.AddParsedSubObject(@__ctrl6);
            // Closes the last cell, row and table that were opened across the earlier literals.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n              </td>\r\n            </tr>\r\n          </table>\r\n        "));
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivMain() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divMain = @__ctrl;
            @__ctrl.ID = "divMain";
            @__ctrl.Attributes.Add("class", "container");
            // A height of 100% lets the container fill its parent; the layout below splits the
            // width 25% for the tree and 75% for the form.
            @__ctrl.Attributes.Add("style", "height: 100%");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            System.Web.UI.WebControls.Label @__ctrl1 = this.__BuildControllblLinkItems();
            @__parser.AddParsedSubObject(@__ctrl1);
            // The link-items label sits above the table, and the table opens its left cell here
            // for divTree.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  <table width=\"100%\" class=\"editformtable\">\r\n    <tr>\r\n      <td align=\"left\" style=\"width: 25%;\">\r\n        "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.__BuildControldivTree();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      </td>\r\n      \r\n      <td style=\"width: 75%;\">\r\n        "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl3 = this.__BuildControldivForm();
            @__parser.AddParsedSubObject(@__ctrl3);
            // Closes the right cell, row and table that were opened in the earlier literals.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      </td>\r\n    </tr>\r\n  </table>\r\n"));
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlHiddenFieldLinkItem() {
            System.IServiceProvider directServiceProvider = ((System.IServiceProvider)null);
            if ((directServiceProvider != null)) {
                this.HiddenFieldLinkItem = ((System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.HiddenField))));
            }
            else {
                this.HiddenFieldLinkItem = new System.Web.UI.WebControls.HiddenField();
            }
            System.Web.UI.WebControls.HiddenField @__ctrl = this.HiddenFieldLinkItem;
            // The hidden field's element is looked up by ClientID in the page script, where it is
            // held in sHiddenFieldLinkItem.
            @__ctrl.ID = "HiddenFieldLinkItem";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnLinkItem() {
            System.IServiceProvider directServiceProvider = ((System.IServiceProvider)null);
            if ((directServiceProvider != null)) {
                this.btnLinkItem = ((System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Button))));
            }
            else {
                this.btnLinkItem = new System.Web.UI.WebControls.Button();
            }
            System.Web.UI.WebControls.Button @__ctrl = this.btnLinkItem;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnLinkItem";
            @__ctrl.CssClass = "subtitlegreen";
            // The button renders disabled. The client-side setBookKey clears its disabled flag
            // once a non-null book key has been set.
            @__ctrl.Enabled = false;
            // A false return from LinkBulkItems cancels the button's submit, so the postback
            // happens only when that function returns true.
            @__ctrl.OnClientClick = "return LinkBulkItems();";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(DornenoLinkItemsControl @__ctrl) {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.__BuildControldivMain();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.HiddenField @__ctrl2 = this.__BuildControlHiddenFieldLinkItem();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.WebControls.Button @__ctrl3 = this.__BuildControlbtnLinkItem();
            @__parser.AddParsedSubObject(@__ctrl3);
            // The delegate replaces default child rendering, so the children appear only where
            // __Render__control1 calls RenderControl on them.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }

        /// <summary>
        /// parameterContainer is this control, as registered in __BuildControlTree. The output
        /// order is: first script block, divMain, a wrapper div with the hidden field and the
        /// button in a footer, the block of global variables, and finally the external script
        /// include.
        /// </summary>
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // setBookKey keeps the last non-null key, so a null argument reuses the previous one,
            // and nothing happens until a key has been set. With a key, it selects the tree node,
            // calls WebSvcReturnBookProfileXml, and enables the link button. The service gets the
            // query value "I" when RELREPORT is "1" and BOOKKEY otherwise; for example,
            // ?RELREPORT=1&I=7 sends 7.
            @__w.Write("\r\n\r\n<script type=\"text/javascript\" language=\"javascript\">\r\n\tvar m_sSelectedBookKey = null; //DDWE/5660[1]-DevA \r\n\tfunction setBookKey(sBookKey) {\r\n\t\tif (sBookKey != null)\r\n\t\t\tm_sSelectedBookKey = sBookKey;\r\n\t\t//>> DDWE/5660[1]-DevA\r\n\t\t//else\r\n\t\t//\tm_sSelectedBookKey = QueryStringValue(\"BOOKKEY\");\r\n\t\t//<< DDWE/5660[1]-DevA\r\n\t\tif (m_sSelectedBookKey != null) {\r\n\t\t\tm_sControlID = \'");
            // The tree's ClientID is written inside a single-quoted script string, and "_tvwBooks"
            // is appended to it in the browser to form the element id used by selectmenu.
            @__w.Write(this.LinkTreeControl.ClientID);
            @__w.Write("\' + \"_tvwBooks\";\r\n\t\t\tselectmenu(m_sSelectedBookKey);\r\n\t\t\t//>>DDWE/6721- DevB\r\n\t\t\tvar bRelReport = (QueryStringValue(\"RELREPORT\") == \"1\");\r\n\t\t\tDorneno.TorraDex.WebServices.BackgroundService.WebSvcReturnBookProfileXml(m_sSelectedBookKey, bRelReport ? QueryStringValue(\"I\") : QueryStringValue(\"BOOKKEY\"), SucceededCallback, FailedCallback);\r\n\t\t\t//<<DDWE/6721- DevB\r\n\t\t\t//> web/6485\r\n\t\t\tvar oLinkBtn = document.getElementById(\'");
            // Written inside the quotes of a getElementById call, so the script finds the button
            // rendered later in this method.
            @__w.Write(this.btnLinkItem.ClientID);
            @__w.Write("\');\r\n\t\t\tif (oLinkBtn) oLinkBtn.disabled = false;\r\n\t\t\toLinkBtn.onclick = LinkBulkItems; //DDWE/6721- DevB\r\n\t\t\t//< web/6485\r\n\t\t}\r\n\t}\r\n\t\t\r\n</script>\r\n\r\n");
            // Index 0 is divMain, which holds the label, the tree and the form.
            parameterContainer.Controls[0].RenderControl(@__w);
            @__w.Write("\r\n\r\n<div>\r\n  ");
            // Index 1 is the hidden field.
            parameterContainer.Controls[1].RenderControl(@__w);
            @__w.Write("\r\n  <table width=\"100%\" class=\"editformtable\">\r\n    <tr>\r\n      <td align=\"left\" style=\"width: 100%;\">\r\n        \r\n        <div class=\"pendingitempopupfooter\">\r\n          ");
            // Index 2 is the link button, placed in the popup footer div.
            parameterContainer.Controls[2].RenderControl(@__w);
            // This script block follows the rendered controls because getElementById returns null
            // for elements that are not yet in the document. Variables built with getElementById
            // hold elements; the others hold ID strings.
            @__w.Write("\r\n        </div>\r\n        \r\n      </td>\r\n    </tr>\r\n  </table>\r\n</div>\r\n<script type=\"text/javascript\">\r\n\tvar main = document.getElementById(\'");
            @__w.Write(this.divMain.ClientID);
            @__w.Write("\');\r\n\tvar divTree = document.getElementById(\'");
            @__w.Write(this.divTree.ClientID);
            @__w.Write("\');\r\n\tvar divForm = document.getElementById(\'");
            @__w.Write(this.divForm.ClientID);
            @__w.Write("\');\r\n\tvar sItemsLinkedLabel = document.getElementById(\'");
            @__w.Write(this.ItemsLinkedLabel.ClientID);
            @__w.Write("\');\r\n\tvar sHiddenFieldLinkItem = document.getElementById(\'");
            @__w.Write(this.HiddenFieldLinkItem.ClientID);
            @__w.Write("\')\r\n\tvar Linktreeclientid = \'");
            // Only the tree's ID string is stored here, not its element.
            @__w.Write(this.LinkTreeControl.ClientID);
            @__w.Write("\';\r\n\tvar Bookprofiledropdownclientid = \'");
            // The drop-down ClientIDs are stored as strings, unlike the report-profile list below,
            // which is stored as an element.
            @__w.Write(this.BookProfileDropDownList.ClientID);
            @__w.Write("\';\r\n\tvar Itemlinkeddropdownclientid = \'");
            @__w.Write(this.ItemsLinkedDropDownList.ClientID);
            @__w.Write("\';\r\n\tvar SelectedBookField = \'");
            @__w.Write(this.SelectedBookField);
            @__w.Write("\';\r\n\tvar sReportProfileDropDownList = document.getElementById(\'");
            @__w.Write(this.ReportProfileDropDownList.ClientID);
            // The external script is included after the globals are declared, so its top-level
            // code can already read them when it loads.
            @__w.Write("\');\t\r\n\t\r\n</script>\r\n<script type=\"text/javascript\" src=\"Dorneno.TorraDex.Javascript.ascx.decoslinkitemscontrol.js.axd?v=24.11.632.37598\"></script>\r\n\r\n");
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        override protected void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}

/*
 * Builds the child controls and fixed markup of a tree-view user control. FrameworkInitialize
 * calls __BuildControlTree, which adds four children in order: a div holding the tvwBooks
 * TreeView, the hidden pnlButtons panel, the trButtonBar row with its two button-bar cells, and
 * the empty hfSelectedBookKeys hidden field. Each builder stores its new control in a field of the
 * base class before configuring it, so the base-class event handlers and logic work on these same
 * instances. __Render__control1 then replaces default rendering, writing the surrounding table and
 * script and rendering the four children by index, so the order they are added in must match those
 * indexes.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    /// DornenoTreeControl class.
    /// </summary>
    public class DornenoTreeControl : global::Dorneno.TorraDex.DornenoTreeControl {
        
        /// <summary>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Construct the control. 
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DornenoTreeControl() {
            // The app-relative path is the base the control uses when resolving relative URLs in
            // its own content.
            this.AppRelativeVirtualPath = "~/DornenoTreeControl.ascx";
            // The flag is static, so this block runs only for the first instance built in the
            // application; here it does nothing but set the flag.
            if ((global::ASP.DornenoTreeControl.__initialized == false)) {
                global::ASP.DornenoTreeControl.__initialized = true;
            }
        }
        
        /// <summary>
        /// Profile property.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                // A direct cast, so a profile of any type other than DefaultProfile throws
                // InvalidCastException instead of returning null.
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// ApplicationInstance property.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected global::ASP.global_asax ApplicationInstance {
            get {
                // Also a direct cast: an application instance that is not global_asax throws
                // InvalidCastException.
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control2(global::System.Web.UI.WebControls.TreeNodeStyle __ctrl) {
            // The style object passed in is the tree's own RootNodeStyle, so setting the CSS class
            // here changes the tree in place.
            __ctrl.CssClass = "BooksRootNode";
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control3(global::System.Web.UI.WebControls.TreeNodeStyle __ctrl) {
            // Works like the root-node builder, applied to SelectedNodeStyle so the selected node
            // gets its own class.
            __ctrl.CssClass = "BooksSelectedNode";
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TreeView __BuildControltvwBooks() {
            global::System.Web.UI.WebControls.TreeView @__ctrl;
            @__ctrl = this.tvwBooks;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.TreeView)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.TreeView))));
            }
            else {
                // The null-provider test is false, so a fresh TreeView is created on every build.
                @__ctrl = new global::System.Web.UI.WebControls.TreeView();
            }
            // Stored before any property is set, so base-class code that reads tvwBooks sees the
            // configured instance.
            this.tvwBooks = @__ctrl;
            // The page's style-sheet theme is applied first, so the explicit values set after it
            // win over any skin values.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tvwBooks";
            // Node value paths are joined with a backslash; a node with value "B" under root "A"
            // has ValuePath "A\B", which is also what FindNode expects.
            @__ctrl.PathSeparator = '\\';
            // With view state off, nodes added in code are not restored on postback and must be
            // rebuilt on each request before they can be found.
            @__ctrl.EnableViewState = false;
            // One level is expanded on first display: the roots are open and show their children,
            // which stay collapsed.
            @__ctrl.ExpandDepth = 1;
            this.__BuildControl__control2(@__ctrl.RootNodeStyle);
            this.__BuildControl__control3(@__ctrl.SelectedNodeStyle);
            // Selection changes raise a postback event handled by tvwBooks_SelectedNodeChanged in
            // the base class.
            @__ctrl.SelectedNodeChanged += new System.EventHandler(this.tvwBooks_SelectedNodeChanged);
            // TreeNodePopulate fires when a node marked PopulateOnDemand is expanded, letting the
            // base handler add that node's children only when needed.
            @__ctrl.TreeNodePopulate += new System.Web.UI.WebControls.TreeNodeEventHandler(this.tvwBooks_TreeNodePopulate);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlTreeviewDiv() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            // A plain div that still gets a server ID, so code can reach it as TreeviewDiv and it
            // renders with a client id.
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.TreeviewDiv = @__ctrl;
            @__ctrl.ID = "TreeviewDiv";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The whitespace literals are kept as children so the rendered layout around the tree
            // matches the markup.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            global::System.Web.UI.WebControls.TreeView __ctrl1 = this.__BuildControltvwBooks();
            // The tree is the div's only server-control child; the literals around it are just
            // text.
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n      "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Panel __BuildControlpnlButtons() {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = this.pnlButtons;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Panel))));
            }
            else {
                // Like the tree, the panel is always created fresh here before being stored in
                // pnlButtons.
                @__ctrl = new global::System.Web.UI.WebControls.Panel();
            }
            this.pnlButtons = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "pnlButtons";
            // While Visible is false nothing of the panel is rendered, not even an empty tag,
            // until code sets it to true.
            @__ctrl.Visible = false;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControltdButtonBarLeft() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            // Set through IAttributeAccessor, the class attribute is written to the cell exactly
            // as given; this left cell gets no children.
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tdButtonBarLeft = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "MenuDropDownBar");
            @__ctrl.ID = "tdButtonBarLeft";
            @__ctrl.Align = "left";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.TorraDex.DornenoButtonBar __BuildControldbb() {
            global::Dorneno.TorraDex.DornenoButtonBar @__ctrl;
            @__ctrl = this.dbb;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoButtonBar)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoButtonBar))));
            }
            else {
                // The field is typed as the base button bar, but the concrete user control from
                // the ASP namespace is created, so its own markup is built.
                @__ctrl = new global::ASP.DornenoButtonBar();
            }
            this.dbb = @__ctrl;
            // A user control created with new only builds its child tree once
            // InitializeAsUserControl links it to the page, so this call must come before use.
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "dbb";
            // The button bar is hidden until code elsewhere makes it visible.
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControltdButtonBarRight() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tdButtonBarRight = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "MenuDropDownBar");
            @__ctrl.Align = "right";
            @__ctrl.ID = "tdButtonBarRight";
            // The right-aligned cell's only child is the dbb button bar.
            global::Dorneno.TorraDex.DornenoButtonBar __ctrl1 = this.__BuildControldbb();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control5() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The open and close literals wrap the left and right cells, forming a one-row table
            // nested inside this single outer cell.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<table cellpadding=\'0\' cellspacing=\'0\' border=\'0\' width=\'100%\'><tr>"));
            global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl1 = this.__BuildControltdButtonBarLeft();
            @__parser.AddParsedSubObject(__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl2 = this.__BuildControltdButtonBarRight();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</tr></table>"));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control4(global::System.Web.UI.HtmlControls.HtmlTableCellCollection __ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl1 = this.__BuildControl__control5();
            // The row's Cells collection gets just this one outer cell.
            __ctrl.Add(__ctrl1);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow __BuildControltrButtonBar() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = this.trButtonBar;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            this.trButtonBar = @__ctrl;
            @__ctrl.ID = "trButtonBar";
            // The row's cells are filled through its Cells collection rather than through
            // AddParsedSubObject.
            this.__BuildControl__control4(@__ctrl.Cells);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField __BuildControlhfSelectedBookKeys() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = this.hfSelectedBookKeys;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            this.hfSelectedBookKeys = @__ctrl;
            @__ctrl.ID = "hfSelectedBookKeys";
            // The hidden field starts empty on each build; any selected keys are whatever is
            // posted back or set later.
            @__ctrl.Value = "";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(DornenoTreeControl @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Children are added in the order 0 TreeviewDiv, 1 pnlButtons, 2 trButtonBar, 3
            // hfSelectedBookKeys, the indexes __Render__control1 renders by.
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1 = this.__BuildControlTreeviewDiv();
            @__parser.AddParsedSubObject(__ctrl1);
            global::System.Web.UI.WebControls.Panel __ctrl2 = this.__BuildControlpnlButtons();
            @__parser.AddParsedSubObject(__ctrl2);
            global::System.Web.UI.HtmlControls.HtmlTableRow __ctrl3 = this.__BuildControltrButtonBar();
            @__parser.AddParsedSubObject(__ctrl3);
            global::System.Web.UI.WebControls.HiddenField __ctrl4 = this.__BuildControlhfSelectedBookKeys();
            @__parser.AddParsedSubObject(__ctrl4);
            // From here on the control renders through the delegate, not by walking its children,
            // so the table markup is written around them.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }
        
        private void __Render__control1(global::System.Web.UI.HtmlTextWriter __w, global::System.Web.UI.Control parameterContainer) {
            // The outer table has two rows: the tree's div in a top-aligned cell, then pnlButtons
            // in a bottom-aligned cell.
            __w.Write("\r\n  \r\n<table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\r\n  <tr>\r\n    <" +
                    "td valign=\"top\"> \r\n      ");
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("   \r\n    </td>\r\n  </tr>\r\n  <tr valign=\"bottom\">\r\n    <td>\r\n      ");
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("\r\n    </td>\r\n  </tr>\r\n  ");
            // trButtonBar renders its own tr tag, so it is written straight into the table as a
            // third row.
            parameterContainer.Controls[2].RenderControl(__w);
            __w.Write("\r\n</table>\r\n");
            // The hidden field is rendered after the table closes.
            parameterContainer.Controls[3].RenderControl(__w);
            __w.Write(" \r\n\r\n<script type=\"text/javascript\" language=\"javascript\">\r\n\t");
            // ClientScriptBlock from the base class is written raw inside the script tag, so it
            // must already be valid JavaScript.
            __w.Write(this.ClientScriptBlock);
            __w.Write("\t\r\n\tvar sMapimageUrl = ");
            // The value from MapImageUrl is written with no quotes around it, so it has to be a
            // complete JavaScript literal, for example a quoted string.
            __w.Write(this.MapImageUrl("wait16tree.gif"));
            // The external script comes after the inline block, so the inline variables are
            // already defined when it runs.
            __w.Write("; \r\n  \r\n</script>\r\n<script  type=\"text/javascript\" src =\"Dorneno.DornenoWAP" +
                    "L.Javascript.ascx.decostreecontrol.js.axd?v=24.11.632.37598\"></script>\r\n\r\n" +
                    "");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The base class initializes first, then the child tree is built.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}

#pragma warning restore 1591

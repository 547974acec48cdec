/*
 * Builds the control tree of a user control for browsing and filtering terms. It contains option
 * checkboxes, a search box with a watermark, a hidden notification label, a TreeView that loads
 * its nodes on demand, and a hidden panel holding a header label and a bulleted list of link
 * buttons. FrameworkInitialize calls __BuildControlTree, and each builder nests the controls
 * returned by its child builders through AddParsedSubObject, with LiteralControl markup between
 * them, so the order of the calls fixes the order of the rendered HTML. Each builder that returns
 * a control also stores it in an inherited field, which is how base-class code such as
 * tvCatchword_TreeNodePopulate reaches the controls by name.
 */
namespace ASP {
    
    
    /// <summary>
    ///SelectCatchword class.
    ///</summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public class SelectCatchword : Dorneno.TorraDex.SelectCatchword {
        
        /// <summary>
        /// Static, so it is shared by every instance in the application domain; the constructor
        /// sets it to true the first time an instance is created and reads it nowhere else.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        ///SelectCatchword()
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public SelectCatchword() {
            // The app-relative path ties the instance to its .ascx markup location, and ASP.NET
            // uses it to resolve "~" and relative URLs from within the control.
            this.AppRelativeVirtualPath = "~/SelectCatchword.ascx";
            if ((global::ASP.SelectCatchword.@__initialized == false)) {
                global::ASP.SelectCatchword.@__initialized = true;
            }
        }
        
        /// <summary>
        ///Profile property.
        ///</summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                // The explicit cast throws InvalidCastException if the configured profile object
                // is not a DefaultProfile.
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        ///ApplicationInstance property.
        ///</summary>
        protected global_asax ApplicationInstance {
            get {
                // The explicit cast throws InvalidCastException when the running HttpApplication
                // is not of type global_asax.
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        ///BuildControlchkShowOnlyPreferredTerms()
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBox __BuildControlchkShowOnlyPreferredTerms() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = (System.Web.UI.WebControls.CheckBox)((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.CheckBox));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.CheckBox();
            }
            // The field is assigned before any property is set, so base-class code sees the same
            // instance that is added to the tree.
            this.chkShowOnlyPreferredTerms = @__ctrl;
            // The page's style sheet theme is applied first, so the ID and AutoPostBack values set
            // below override anything the skin supplies.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkShowOnlyPreferredTerms";
            // Each change to the check state posts the form back at once, so server code can
            // reapply the filter without a separate submit button.
            @__ctrl.AutoPostBack = true;
            return @__ctrl;
        }

        /// <summary>
        ///BuildControlchkGroupAlphabetically()
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBox __BuildControlchkGroupAlphabetically() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = (System.Web.UI.WebControls.CheckBox)((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.CheckBox));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.CheckBox();
            }
            this.chkGroupAlphabetically = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkGroupAlphabetically";
            // Same post-back behaviour as chkShowOnlyPreferredTerms, so the two options can be
            // toggled independently and each toggle refreshes on its own.
            @__ctrl.AutoPostBack = true;
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControllblSearchCtw()
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblSearchCtw() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = (System.Web.UI.WebControls.Label)((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            this.lblSearchCtw = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblSearchCtw";
            // Shares the AdvSearchCheckbox class with lblNotificationRow, so both labels get the
            // same styling.
            @__ctrl.CssClass = "AdvSearchCheckbox";
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControltxtSearchCtw()
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtSearchCtw() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = (System.Web.UI.WebControls.TextBox)((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.TextBox));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.TextBox();
            }
            this.txtSearchCtw = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtSearchCtw";
            // For a TextBox, AutoPostBack posts when the client change event fires, which happens
            // when the edited field loses focus or Enter is pressed, not on every keystroke.
            @__ctrl.AutoPostBack = true;
            // View state keeps the entered filter text across the post-backs raised by the
            // checkboxes and the tree.
            @__ctrl.EnableViewState = true;
            @__ctrl.CssClass = "filterfld";
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControltxtWtrMrk()
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::AjaxControlToolkit.TextBoxWatermarkExtender __BuildControltxtWtrMrk() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::AjaxControlToolkit.TextBoxWatermarkExtender @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::AjaxControlToolkit.TextBoxWatermarkExtender)(((System.IServiceProvider)null).GetService(typeof(global::AjaxControlToolkit.TextBoxWatermarkExtender))));
            }
            else {
                @__ctrl = new global::AjaxControlToolkit.TextBoxWatermarkExtender();
            }
            // Like the other controls, the extender is stored in a field before it is configured.
            this.txtWtrMrk = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtWtrMrk";
            @__ctrl.TargetControlID = "txtSearchCtw";
            // These classes are applied only while the box is empty and unfocused, and the normal
            // filterfld class returns once the user types.
            @__ctrl.WatermarkCssClass = "filterfld filterfldmark CatchwordFilter";
            // The watermark is drawn on the client, so "Search" is never posted back as the text
            // box value.
            @__ctrl.WatermarkText = "Search";
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControlpnlSearchCtw()
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Panel __BuildControlpnlSearchCtw() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Panel @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = (System.Web.UI.WebControls.Panel)((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Panel));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Panel();
            }
            this.pnlSearchCtw = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "pnlSearchCtw";
            // AddParsedSubObject appends children in call order, so the label, the text box and
            // the extender render in that sequence with the literal whitespace and &nbsp; spacing
            // between them.
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                        "));
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.__BuildControllblSearchCtw();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"&nbsp;
                        
                        "));
            global::System.Web.UI.WebControls.TextBox @__ctrl2 = this.__BuildControltxtSearchCtw();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"&nbsp;
                        "));
            global::AjaxControlToolkit.TextBoxWatermarkExtender @__ctrl3 = this.__BuildControltxtWtrMrk();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                        
                      "));
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControllblNotificationRow()
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblNotificationRow() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = (System.Web.UI.WebControls.Label)((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            this.lblNotificationRow = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblNotificationRow";
            @__ctrl.CssClass = "AdvSearchCheckbox";
            // An invisible control renders no markup at all, so this label appears only after
            // other code sets Visible to true.
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControldicCtwOptions()
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldicCtwOptions() {
            // Created directly as a server-side div with no skin applied; its CSS class is set as
            // a raw HTML attribute instead of through CssClass.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.dicCtwOptions = @__ctrl;
            @__ctrl.ID = "dicCtwOptions";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "CtwOptionsDiv");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                      "));
            // The two checkboxes come first, separated by <br /> literals, so each option sits on
            // its own line above the search panel.
            global::System.Web.UI.WebControls.CheckBox @__ctrl1 = this.__BuildControlchkShowOnlyPreferredTerms();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                      <br />
                      "));
            global::System.Web.UI.WebControls.CheckBox @__ctrl2 = this.__BuildControlchkGroupAlphabetically();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                      <br />
                      "));
            global::System.Web.UI.WebControls.Panel @__ctrl3 = this.__BuildControlpnlSearchCtw();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                      "));
            // The notification label is the last child, so when it is shown it appears below the
            // search box.
            global::System.Web.UI.WebControls.Label @__ctrl4 = this.__BuildControllblNotificationRow();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                      
                    "));
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControl__control2()
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control2(System.Web.UI.WebControls.TreeNodeStyle @__ctrl) {
            // Used for whichever node is currently selected in tvCatchword.
            @__ctrl.CssClass = "CatchwordBooksSelectedNode";
        }
        
        /// <summary>
        ///BuildControl__control3()
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control3(System.Web.UI.WebControls.TreeNodeStyle @__ctrl) {
            @__ctrl.CssClass = "CatchwordBooksTree";
        }
        
        /// <summary>
        ///BuildControltvCatchword()
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TreeView __BuildControltvCatchword() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.TreeView @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = (System.Web.UI.WebControls.TreeView)((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.TreeView));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.TreeView();
            }
            this.tvCatchword = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tvCatchword";
            // With ExpandDepth 0 every root node starts collapsed, so only the top level is
            // visible until the user expands a node.
            @__ctrl.ExpandDepth = 0;
            // The separator joins node values into ValuePath; for example a child "B" under root
            // "A" has ValuePath "A|B", so a node value that contains '|' would split wrongly in
            // FindNode lookups.
            @__ctrl.PathSeparator = '|';
            @__ctrl.CssClass = "CatchwordBooksTree";
            // View state keeps the nodes that have already been populated, so expanded branches
            // survive a post-back without being loaded again.
            @__ctrl.EnableViewState = true;
            // Styles are configured here, before any node exists, and apply to every node added
            // later.
            this.__BuildControl__control2(@__ctrl.SelectedNodeStyle);
            this.__BuildControl__control3(@__ctrl.NodeStyle);
            // Removing the delegate before adding it keeps tvCatchword_TreeNodePopulate subscribed
            // exactly once; it runs when a node marked PopulateOnDemand is expanded, so child
            // nodes are loaded only when needed.
            @__ctrl.TreeNodePopulate -= new System.Web.UI.WebControls.TreeNodeEventHandler(this.tvCatchword_TreeNodePopulate);
            @__ctrl.TreeNodePopulate += new System.Web.UI.WebControls.TreeNodeEventHandler(this.tvCatchword_TreeNodePopulate);
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControldivCtwTree()
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivCtwTree() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divCtwTree = @__ctrl;
            @__ctrl.ID = "divCtwTree";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "CtwSearchTree");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The inner div2 element is plain markup opened here and closed in the literal after
            // the tree, not a server control, so code cannot reach it as a field.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                      <div id=""div2"">
                        "));
            global::System.Web.UI.WebControls.TreeView @__ctrl1 = this.__BuildControltvCatchword();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                      </div>
                    "));
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControllblListHeader()
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblListHeader() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = (System.Web.UI.WebControls.Label)((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            this.lblListHeader = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblListHeader";
            // Uses the editformbulkLabel class, the same class as the label in the link-document
            // control.
            @__ctrl.CssClass = "editformbulkLabel";
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControlblCatchWordTerm()
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.BulletedList __BuildControlblCatchWordTerm() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.BulletedList @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = (System.Web.UI.WebControls.BulletedList)((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.BulletedList));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.BulletedList();
            }
            this.blCatchWordTerm = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "blCatchWordTerm";
            @__ctrl.CssClass = "CtwSelectedItem";
            // In LinkButton mode each list item renders as a link that posts back and raises the
            // list's Click event with the index of the clicked item.
            @__ctrl.DisplayMode = System.Web.UI.WebControls.BulletedListDisplayMode.LinkButton;
            // The disc bullet applies to every item in the list.
            @__ctrl.BulletStyle = System.Web.UI.WebControls.BulletStyle.Disc;
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControlpnlSearchForm()
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Panel __BuildControlpnlSearchForm() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Panel @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = (System.Web.UI.WebControls.Panel)((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Panel));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Panel();
            }
            this.pnlSearchForm = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "pnlSearchForm";
            // Starts hidden, and hiding the panel also stops lblListHeader and blCatchWordTerm
            // from rendering until code makes the panel visible.
            @__ctrl.Visible = false;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                      "));
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.__BuildControllblListHeader();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                      "));
            global::System.Web.UI.WebControls.BulletedList @__ctrl2 = this.__BuildControlblCatchWordTerm();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                    "));
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControldivAdvSearchBody()
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivAdvSearchBody() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divAdvSearchBody = @__ctrl;
            @__ctrl.ID = "divAdvSearchBody";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The body is a two-column table with each column 50% wide: the options and the tree
            // go on the left, and pnlSearchForm goes on the right.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
        <table class=""AdvSearchBody"" cellspacing=""0"" width=""100%"">
          <tr>
            <td valign=""top"" align=""left"" class=""AdvSearchTree"" width=""50%"">
              <table width=""100%"">
                <tr>
                  <td>
                    "));
            // The options div is placed in the first row of the left column, above the tree.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.__BuildControldicCtwOptions();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                  </td>
                </tr>
                <tr>
                  <td valign=""top"" align=""left"" class=""AdvSearchTree"">
                    "));
            // The tree div is placed in the second row of the left column, below the options.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.__BuildControldivCtwTree();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                  </td>
                </tr>
              </table>
            </td>
            <td valign=""top"" align=""left"" class=""AdvSearchForm"" width=""50%"">
              <table cellspacing='0px' width='100%'>
                <tr>
                  <td valign=""top"" align=""left"">
                    "));
            // The hidden search form fills the right-hand column.
            global::System.Web.UI.WebControls.Panel @__ctrl3 = this.__BuildControlpnlSearchForm();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                  </td>
                </tr>
              </table>
            </td>
          </tr>
        </table>
      "));
            return @__ctrl;
        }
        
        /// <summary>
        ///BuildControlTree()
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(SelectCatchword @__ctrl) {
            @__ctrl.EnableViewState = true;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
<table class=""AdvSearchTable"" cellspacing=""0"" width=""100%"">
  <tr>
    <td colspan=""2"" valign=""top"">
      "));
            // The whole body sits inside a single cell spanning two columns of the outer
            // AdvSearchTable.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.__BuildControldivAdvSearchBody();
            @__parser.AddParsedSubObject(@__ctrl1);
            // ResetTree removes the element with id divCtwNodes if it exists and does nothing
            // otherwise; none of the server controls built here has that ID.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    </td>
  </tr>
</table>
<script type=""text/javascript"">
  function ResetTree() {
    var oDiv = document.getElementById(""divCtwNodes"");
    if (oDiv) oDiv.parentNode.removeChild(oDiv);
  }
</script>

"));
        }
        
        /// <summary>
        ///FrameworkInitialize()
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // The base initialization runs first, and the child tree is then built before the Init
            // phase, so the controls exist in time to load view state and receive post-back
            // events.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}

/*
 * Builds the server-side control trees for three user controls (a workflow tree view, an error
 * panel and a book list) and for one page that hosts a PDF conversion form. Each class derives
 * from a base class that declares the fields and event handlers it fills and wires. Each class
 * overrides FrameworkInitialize to call base first and then __BuildControlTree, which creates
 * child controls and literal HTML and adds them through IParserAccessor.AddParsedSubObject. The
 * order of those calls is the order of the rendered output. The page also registers a MainContent
 * template and writes script that copies the opener window's checked item keys into a hidden
 * field.
 */
[assembly: global::System.Reflection.AssemblyVersionAttribute("0.0.0.0")]

namespace ASP {
    
    
    #line 1 "WfTreeLayout.ascx"
    /// <summary>
    /// Lays out a client-side ShowDetails script, then the workflow-progress tree, then a label
    /// that starts hidden. The fields tvWorkflowProgress and lblNoWorkflowHistory and the handler
    /// tvWorkflowProgress_TreeNodePopulate are not declared in this class, so they are inherited
    /// from the base class.
    /// </summary>
    public class WfTreeLayout : global::Dorneno.TorraDex.WfTreeLayout {
        
        #line hidden
        
        private static bool @__initialized;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public WfTreeLayout() {
            // The framework derives the control's template source directory from this app-relative
            // path, and relative URLs resolved by the control are resolved against that directory.
            this.AppRelativeVirtualPath = "~/WfTreeLayout.ascx";
            if ((global::ASP.WfTreeLayout.@__initialized == false)) {
                global::ASP.WfTreeLayout.@__initialized = true;
            }
        }

        /// <summary>
        /// Casts the request's profile to DefaultProfile; the cast throws InvalidCastException if
        /// the profile object is of another, unrelated type.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Casts the running application object to the global_asax type, so members of that class
        /// can be used without a cast at each call site.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// Receives the tree's existing NodeStyle object and edits it in place instead of creating
        /// a new style, so nodes get the "treenode" CSS class unless a more specific level or node
        /// style overrides it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control2(global::System.Web.UI.WebControls.TreeNodeStyle __ctrl) {
            __ctrl.CssClass = "treenode";
        }

        /// <summary>
        /// Creates the tree view and stores it in the inherited field so the base class can reach
        /// it. It then applies the skin, sets ID, expansion and image properties, and attaches the
        /// populate handler before returning the same instance.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.TreeView __BuildControltvWorkflowProgress() {
            global::System.Web.UI.WebControls.TreeView @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.TreeView)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.TreeView))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TreeView();
            }
            
            #line 18 "WfTreeLayout.ascx"
            this.tvWorkflowProgress = @__ctrl;
            
            #line default
            #line hidden
            // The style-sheet skin is applied before the explicit property assignments, so each
            // value set below wins over the skin's value for the same property.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tvWorkflowProgress";
            // With ExpandDepth 1, nodes at depth 0 start expanded and deeper nodes start
            // collapsed. For example, a root's children are visible on first render, but its
            // grandchildren stay hidden until their parent is expanded.
            @__ctrl.ExpandDepth = 1;
            @__ctrl.ShowLines = false;
            // The collapse image is drawn beside expanded nodes and the expand image beside
            // collapsed ones. Both paths are relative, so they resolve from the control's
            // location.
            @__ctrl.CollapseImageUrl = "images/HandlerUI/down-arrow.png";
            @__ctrl.ExpandImageUrl = "images/HandlerUI/right-arrow.png";
            #line 22 "WfTreeLayout.ascx"
            // Passes the tree's own NodeStyle instance, so the helper's change is made on the tree
            // itself.
            this.__BuildControl__control2(@__ctrl.NodeStyle);
            
            #line default
            #line hidden
            #line 23 "WfTreeLayout.ascx"
            // Removing the handler before adding it leaves exactly one subscription even if this
            // builder runs twice on the same instance; removing a handler that is not attached
            // does nothing. TreeNodePopulate fires when a node marked for populate-on-demand is
            // expanded.
            @__ctrl.TreeNodePopulate -= new System.Web.UI.WebControls.TreeNodeEventHandler(this.tvWorkflowProgress_TreeNodePopulate);
            
            #line default
            #line hidden
            #line 23 "WfTreeLayout.ascx"
            @__ctrl.TreeNodePopulate += new System.Web.UI.WebControls.TreeNodeEventHandler(this.tvWorkflowProgress_TreeNodePopulate);
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Creates the message label with Visible false; a hidden control writes no markup at all,
        /// so the label appears only if Visible is later set to true.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Label __BuildControllblNoWorkflowHistory() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            
            #line 32 "WfTreeLayout.ascx"
            this.lblNoWorkflowHistory = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblNoWorkflowHistory";
            @__ctrl.CssClass = "LabelStyleBlack";
            @__ctrl.Visible = false;
            return @__ctrl;
        }

        /// <summary>
        /// Adds children in render order: the ShowDetails script, the tree, a spacing literal, the
        /// hidden label and a closing newline. Reordering these calls reorders the emitted HTML.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::ASP.WfTreeLayout __ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            global::System.Web.UI.WebControls.TreeView tvWorkflowProgress1;
            
            #line 10 "WfTreeLayout.ascx"
            // ShowDetails looks up an element with id "ifDetails" and sets its src to the given
            // URL. If no such element exists in the final page, the call does nothing.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<script language=\"javascript\">\r\n  function ShowDetails(sUrl)\r\n  {\r\n    var elDetailsFrame;\r\n    \r\n    elDetailsFrame = document.getElementById(\"ifDetails\");\r\n    if (elDetailsFrame)\r\n    {\r\n      elDetailsFrame.src = sUrl;\r\n    }\r\n  }\r\n</script>\r\n"));
            
            #line default
            #line hidden
            // The builder returns the same instance it stored in tvWorkflowProgress, so the field
            // and the child added here are one control.
            tvWorkflowProgress1 = this.__BuildControltvWorkflowProgress();
            @__parser.AddParsedSubObject(tvWorkflowProgress1);
            #line 42 "WfTreeLayout.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n"));
            
            #line default
            #line hidden
            global::System.Web.UI.WebControls.Label lblNoWorkflowHistory1;
            lblNoWorkflowHistory1 = this.__BuildControllblNoWorkflowHistory();
            @__parser.AddParsedSubObject(lblNoWorkflowHistory1);
            #line 47 "WfTreeLayout.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            
            #line default
            #line hidden
        }



        /// <summary>
        /// Runs base initialization first and then builds the children, so the inherited fields are
        /// set before the base class's event handlers such as Load touch them.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
    
    
    #line 1 "DornenoUnexpectedErrorControl.ascx"
    /// <summary>
    /// Lays out a bordered panel with a warning image beside four labels in separate paragraphs:
    /// page, error text, public info and private info. The last label starts hidden.
    /// </summary>
    public class DornenoUnexpectedErrorControl : global::Dorneno.TorraDex.DornenoUnexpectedErrorControl {
        
        #line hidden
        
        private static bool @__initialized;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public DornenoUnexpectedErrorControl() {
            // The framework derives this control's template source directory from this path, and
            // the relative image URLs written in the panel's HTML are requested by the browser as
            // written.
            this.AppRelativeVirtualPath = "~/DornenoUnexpectedErrorControl.ascx";
            if ((global::ASP.DornenoUnexpectedErrorControl.@__initialized == false)) {
                global::ASP.DornenoUnexpectedErrorControl.@__initialized = true;
            }
        }

        /// <summary>
        /// Casts the request's profile to DefaultProfile; a profile of an unrelated type makes the
        /// cast throw InvalidCastException.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Casts the application object to global_asax so its members can be used directly.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// No Text is assigned here, so this label renders an empty span unless its Text is set
        /// after the tree is built. The same holds for the other three labels.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Label __BuildControllblPage() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            
            #line 9 "DornenoUnexpectedErrorControl.ascx"
            this.lblPage = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblPage";
            return @__ctrl;
        }

        /// <summary>
        /// Builds the bold error-text label that sits in the second paragraph; as with the others,
        /// only the skin and ID are set.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Label __BuildControllblUnexpectedError() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            
            #line 12 "DornenoUnexpectedErrorControl.ascx"
            this.lblUnexpectedError = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblUnexpectedError";
            return @__ctrl;
        }

        /// <summary>
        /// Builds the label in the third paragraph, which is plain text rather than bold.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Label __BuildControllblPublicInfo() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            
            #line 15 "DornenoUnexpectedErrorControl.ascx"
            this.lblPublicInfo = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblPublicInfo";
            return @__ctrl;
        }

        /// <summary>
        /// Builds the fourth label with Visible false, so its text is not written to the response
        /// unless Visible is switched to true. Its properties are still kept across postbacks.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Label __BuildControllblPrivateInfo() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            
            #line 18 "DornenoUnexpectedErrorControl.ascx"
            this.lblPrivateInfo = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblPrivateInfo";
            @__ctrl.Visible = false;
            return @__ctrl;
        }

        /// <summary>
        /// Interleaves literal HTML with the four labels, so each label lands inside its own
        /// paragraph of the table's second cell. The literal strings open and close the div, table,
        /// row and cells across several calls, and the HTML is balanced only when all of them are
        /// added in this order.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::ASP.DornenoUnexpectedErrorControl __ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            #line 1 "DornenoUnexpectedErrorControl.ascx"
            // The first background declaration carries !important, so in browsers that honour it
            // the later plain #f4ffff declaration does not replace the translucent image.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<div style=\"background: transparent url(\'images/ltblue-opacity70.png\') repeat !" +
                        "important;\r\n  background: #f4ffff;\">\r\n  <table border=\"0\">\r\n    <tr>\r\n      <td>" +
                        "\r\n        <img src=\"images/warning.png\" />\r\n      </td>\r\n      <td>\r\n   " +
                        "     <p style=\"text-align: left; font-weight: bold;\">\r\n          "));
            
            #line default
            #line hidden
            global::System.Web.UI.WebControls.Label lblPage1;
            #line 10 "DornenoUnexpectedErrorControl.ascx"
            lblPage1 = this.__BuildControllblPage();
            
            #line default
            #line hidden
            #line 10 "DornenoUnexpectedErrorControl.ascx"
            @__parser.AddParsedSubObject(lblPage1);
            #line 10 "DornenoUnexpectedErrorControl.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</p>\r\n        <p style=\"text-align: left; font-weight: bold;\">\r\n          "));
            
            #line default
            #line hidden
            global::System.Web.UI.WebControls.Label lblUnexpectedError1;
            #line 13 "DornenoUnexpectedErrorControl.ascx"
            lblUnexpectedError1 = this.__BuildControllblUnexpectedError();
            
            #line default
            #line hidden
            #line 13 "DornenoUnexpectedErrorControl.ascx"
            @__parser.AddParsedSubObject(lblUnexpectedError1);
            #line 13 "DornenoUnexpectedErrorControl.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</p>\r\n        <p style=\"text-align: left;\">\r\n          "));
            
            #line default
            #line hidden
            global::System.Web.UI.WebControls.Label lblPublicInfo1;
            #line 16 "DornenoUnexpectedErrorControl.ascx"
            lblPublicInfo1 = this.__BuildControllblPublicInfo();
            
            #line default
            #line hidden
            #line 16 "DornenoUnexpectedErrorControl.ascx"
            @__parser.AddParsedSubObject(lblPublicInfo1);
            #line 16 "DornenoUnexpectedErrorControl.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</p>\r\n        <p style=\"text-align: left;\">\r\n          "));
            
            #line default
            #line hidden
            global::System.Web.UI.WebControls.Label lblPrivateInfo1;
            #line 19 "DornenoUnexpectedErrorControl.ascx"
            lblPrivateInfo1 = this.__BuildControllblPrivateInfo();
            
            #line default
            #line hidden
            #line 19 "DornenoUnexpectedErrorControl.ascx"
            @__parser.AddParsedSubObject(lblPrivateInfo1);
            #line 19 "DornenoUnexpectedErrorControl.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</p>\r\n      </td>\r\n    </tr>\r\n  </table>\r\n</div>\r\n"));
            
            #line default
            #line hidden
        }



        /// <summary>
        /// Builds the panel's children right after base initialization, so the four label fields
        /// are set before the base class's handlers read or write them.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
    
    
    #line 1 "ConvertPdf.aspx"
    /// <summary>
    /// Page that supplies its form as the MainContent region of a master page. Implementing
    /// IHttpAsyncHandler lets the request run through the asynchronous page pipeline, and
    /// IRequiresSessionState makes the framework load session state for it.
    /// </summary>
    public class convertpdf_aspx : global::Dorneno.SydaFen.ConvertPdfJoin, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpAsyncHandler, System.Web.IHttpHandler {
        
        #line hidden
        
        /// <summary>
        /// Shared by all instances in the application domain; it guards the one-time computation of
        /// the file dependency list in the constructor.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the wrapped dependency list computed by the first instance; FrameworkInitialize
        /// hands this same object to every later instance.
        /// </summary>
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public convertpdf_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/ConvertPdf.aspx";
            // Only the first constructed instance builds the list, which holds just the page's own
            // markup path; later instances skip this block and reuse the stored list.
            if ((global::ASP.convertpdf_aspx.@__initialized == false)) {
                dependencies = new string[1];
                dependencies[0] = "~/ConvertPdf.aspx";
                global::ASP.convertpdf_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.convertpdf_aspx.@__initialized = true;
            }
            // Marks each instance as asynchronous, so the framework serves the request through
            // BeginProcessRequest and EndProcessRequest instead of the synchronous path.
            this.AsyncMode = true;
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

        /// <summary>
        /// The pre-wrap style keeps line breaks and runs of spaces in the label's text. For
        /// example, text holding "A" and "B" on two lines shows on two lines instead of collapsing
        /// to "A B".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Label __BuildControllblItemInfo() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            
            #line 13 "ConvertPdf.aspx"
            this.lblItemInfo = @__ctrl;
            
            #line default
            #line hidden
            // The argument here is the page itself, because this class is the page rather than a
            // control within one.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblItemInfo";
            @__ctrl.CssClass = "LabelStyleBlack";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "white-space: pre-wrap");
            return @__ctrl;
        }

        /// <summary>
        /// Builds the single cell of the info row. ColSpan 2 lets it stretch across both columns of
        /// the description row below (label at 15%, text box in the rest).
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.ColSpan = 2;
            #line 12 "ConvertPdf.aspx"
            global::System.Web.UI.WebControls.Label lblItemInfo1;
            
            #line default
            #line hidden
            #line 12 "ConvertPdf.aspx"
            lblItemInfo1 = this.__BuildControllblItemInfo();
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(lblItemInfo1);
            return @__ctrl;
        }

        /// <summary>
        /// Receives the row's own Cells collection and adds the one cell to it, so the cell becomes
        /// a child of the row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control2(global::System.Web.UI.HtmlControls.HtmlTableCellCollection __ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.__BuildControl__control3();
            __ctrl.Add(@__ctrl1);
        }

        /// <summary>
        /// Creates the info row and stores it in the inherited trInfo field, giving the base class
        /// a handle to the whole row. The 40px height is written as a raw style attribute.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow __BuildControltrInfo() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            
            #line 10 "ConvertPdf.aspx"
            this.trInfo = @__ctrl;
            
            #line default
            #line hidden
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "height:40px;");
            @__ctrl.ID = "trInfo";
            #line 12 "ConvertPdf.aspx"
            this.__BuildControl__control2(@__ctrl.Cells);
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the caption label for the description text box in the first column of the second
        /// table row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Label __BuildControllblDescription() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            
            #line 18 "ConvertPdf.aspx"
            this.lblDescription = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblDescription";
            @__ctrl.CssClass = "LabelStyleBlack";
            return @__ctrl;
        }

        /// <summary>
        /// Percentage(100) makes the text box fill its cell. That cell is the remainder of a table
        /// that is 100% of the 500px container div.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.TextBox __BuildControltxtDescription() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            
            #line 21 "ConvertPdf.aspx"
            this.txtDescription = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtDescription";
            @__ctrl.Width = global::System.Web.UI.WebControls.Unit.Percentage(100);
            return @__ctrl;
        }

        /// <summary>
        /// Creates the hidden field that carries the checked item keys back to the server when the
        /// OK button posts the form. Its value is set in the browser by getCheckedItemKeys, not on
        /// the server, and unlike the visible controls no skin is applied to it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.HiddenField __BuildControlhdnItemKeys() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            
            #line 34 "ConvertPdf.aspx"
            this.hdnItemKeys = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ID = "hdnItemKeys";
            return @__ctrl;
        }

        /// <summary>
        /// Creates the OK button, whose postback delivers the description text and the hidden keys.
        /// The Click handler btnOk_Click is inherited; removing it before adding it keeps a single
        /// subscription.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Button __BuildControlbtnOk() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Button();
            }
            
            #line 36 "ConvertPdf.aspx"
            this.btnOk = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnOk";
            @__ctrl.CssClass = "button green bottomright";
            
            #line 36 "ConvertPdf.aspx"
            @__ctrl.Click -= new System.EventHandler(this.btnOk_Click);
            
            #line default
            #line hidden
            
            #line 36 "ConvertPdf.aspx"
            @__ctrl.Click += new System.EventHandler(this.btnOk_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the 500px container, the table's opening HTML, the info row, the description row
        /// and a final right-aligned cell with the hidden field and OK button. The last literal
        /// closes the table and runs an inline call to getCheckedItemKeys.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivPDFConverter() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            
            #line 7 "ConvertPdf.aspx"
            this.divPDFConverter = @__ctrl;
            
            #line default
            #line hidden
            // Sets the page as the div's template control, since this div is created directly
            // rather than through the control-builder path used for the web controls.
            @__ctrl.TemplateControl = this;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width:500px");
            @__ctrl.ID = "divPDFConverter";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            #line 9 "ConvertPdf.aspx"
            // The table's opening tags are one literal and its closing tags are another, added
            // after the button, so every row control must be added between these two calls.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<table id=\"tblConvertPdf\" style=\"width:100%\">\r\n\t\t\t\t<tbody>\r\n\t\t\t\t\t"));
            
            #line default
            #line hidden
            global::System.Web.UI.HtmlControls.HtmlTableRow trInfo1;
            #line 10 "ConvertPdf.aspx"
            trInfo1 = this.__BuildControltrInfo();
            
            #line default
            #line hidden
            #line 10 "ConvertPdf.aspx"
            @__parser.AddParsedSubObject(trInfo1);

            #line default
            #line hidden
            #line 15 "ConvertPdf.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t<td style=\"width:15%;\">"));
            
            #line default
            #line hidden
            global::System.Web.UI.WebControls.Label lblDescription1;
            #line 16 "ConvertPdf.aspx"
            lblDescription1 = this.__BuildControllblDescription();
            
            #line default
            #line hidden
            #line 16 "ConvertPdf.aspx"
            @__parser.AddParsedSubObject(lblDescription1);
            #line 16 "ConvertPdf.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t\t\t<td>"));
            
            #line default
            #line hidden
            global::System.Web.UI.WebControls.TextBox txtDescription1;
            #line 17 "ConvertPdf.aspx"
            txtDescription1 = this.__BuildControltxtDescription();
            
            #line default
            #line hidden
            #line 17 "ConvertPdf.aspx"
            @__parser.AddParsedSubObject(txtDescription1);
            #line 17 "ConvertPdf.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t\t</tr>\r\n\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t<td colspan=\"2\" align=\"right\">\r\n\t\t\t\t\t\t\t"));
            
            #line default
            #line hidden
            global::System.Web.UI.WebControls.HiddenField hdnItemKeys1;
            #line 33 "ConvertPdf.aspx"
            hdnItemKeys1 = this.__BuildControlhdnItemKeys();
            
            #line default
            #line hidden
            #line 33 "ConvertPdf.aspx"
            // The hidden field is added before the literal that holds the inline script call. The
            // browser therefore has already parsed the input when getCheckedItemKeys runs and can
            // find it by id.
            @__parser.AddParsedSubObject(hdnItemKeys1);
            #line 33 "ConvertPdf.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n\t\t\t\t\t\t\t"));
            
            #line default
            #line hidden
            global::System.Web.UI.WebControls.Button btnOk1;
            #line 35 "ConvertPdf.aspx"
            btnOk1 = this.__BuildControlbtnOk();
            
            #line default
            #line hidden
            #line 35 "ConvertPdf.aspx"
            @__parser.AddParsedSubObject(btnOk1);
            #line 35 "ConvertPdf.aspx"
            // The inline call runs as soon as the browser parses it. It works because
            // __RenderContent1 writes the getCheckedItemKeys definition before rendering this div.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t</td>\r\n\t\t\t\t\t</tr>\r\n\t\t\t\t</tbody>\r\n\t\t\t</table>\r\n      " +
                        "<script type=\"text/javascript\">getCheckedItemKeys();</script> \r\n    "));
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Template for the MainContent region. It adds the container div as the content control's
        /// first child and then replaces that control's normal rendering with __RenderContent1,
        /// which renders Controls[0]. Adding another child ahead of the div would change what gets
        /// rendered.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlContent1(System.Web.UI.Control __ctrl) {
            global::System.Web.UI.HtmlControls.HtmlGenericControl divPDFConverter1;
            divPDFConverter1 = this.__BuildControldivPDFConverter();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(divPDFConverter1);
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderContent1));
        }
        /// <summary>
        /// Writes the region by hand: first a script defining btnCancel_OnClientClick and
        /// getCheckedItemKeys, then the container's first child, then a newline. Children after the
        /// first are not written by this method.
        /// </summary>
        private void __RenderContent1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\r\n\t\t<script type=\"text/javascript\" language=\"javascript\">\r\n      function btnCa" +
                    "ncel_OnClientClick() {\r\n        window.close();\r\n\t\t\t}\r\n\t\t\t\r\n      functi" +
                    "on getCheckedItemKeys() {\r\n\t\t\t\tvar sHdnFieldId = \'");
            #line 46 "ConvertPdf.aspx"
            // The hidden field's ClientID is inserted into the script because the master page and
            // content containers can prefix its rendered id, so the plain ID "hdnItemKeys" may not
            // match the element in the browser.
            __w.Write(hdnItemKeys.ClientID);
            
            #line default
            #line hidden
            // The script assumes the page was opened by another window that defines
            // GetCheckedItemKeys. Whatever that function returns becomes the hidden field's value,
            // if the element is found.
            __w.Write("\';\r\n\t\t\t\tvar elmHdnItemKeys = document.getElementById(sHdnFieldId);\r\n\t\t\t\ti" +
                    "f (elmHdnItemKeys) elmHdnItemKeys.value = window.opener.GetCheckedItemKeys()" +
                    ";\r\n\t\t\t}\r\n\t\t\t\r\n    </script>\r\n\t\t");
            #line 56 "ConvertPdf.aspx"
            // parameterContainer is the content control filled by __BuildControlContent1, so
            // Controls[0] is the container div, rendered here after the script definitions.
            parameterContainer.Controls[0].RenderControl(__w);
            
            #line default
            #line hidden
            __w.Write("\r\n");
        }



        /// <summary>
        /// Sets page-level options and the theme before anything else, then registers the
        /// MainContent template. The page's own direct content is only a newline literal; the
        /// visible form comes from the template.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::ASP.convertpdf_aspx __ctrl) {
            __ctrl.EnableEventValidation = false;
            __ctrl.Theme = "Dorneno";
            // Culture is set up before any control is created, so culture-dependent work during
            // building and later in the lifecycle uses the culture chosen here, including any
            // override of InitializeCulture in the base class.
            this.InitializeCulture();
            // The content is not built now. The CompiledTemplateBuilder keeps a delegate to
            // __BuildControlContent1, which the master page invokes to instantiate the form into
            // its MainContent placeholder.
            this.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            #line 1 "ConvertPdf.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            
            #line default
            #line hidden
        }



        /// <summary>
        /// Order matters: base initialization, then the control tree, then the shared dependency
        /// list, then input validation. ValidateInput turns on lazy validation, so Form,
        /// QueryString and Cookies are checked when first read and throw
        /// HttpRequestValidationException on input that looks like markup.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            // Adds the page's markup file as a file dependency of the response, so an
            // output-cached copy of this page is dropped when that file changes.
            this.AddWrappedFileDependencies(@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed number that the framework uses to identify this page type, and mixes it
        /// into view state validation. Changing it makes view state produced under the old value
        /// fail to validate.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 854887960;
        }
        
        /// <summary>
        /// IHttpAsyncHandler entry point. It hands the request to the base page's asynchronous
        /// pipeline, which runs the page lifecycle and invokes cb when finished; the returned
        /// result must then be passed to EndProcessRequest.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public virtual global::System.IAsyncResult BeginProcessRequest(global::System.Web.HttpContext context, global::System.AsyncCallback cb, object data) {
            return base.AsyncPageBeginProcessRequest(context, cb, data);
        }
        
        /// <summary>
        /// Completes the asynchronous request begun by BeginProcessRequest, using the IAsyncResult
        /// that method returned.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public virtual void EndProcessRequest(global::System.IAsyncResult ar) {
            base.AsyncPageEndProcessRequest(ar);
        }
        
        /// <summary>
        /// Synchronous IHttpHandler entry point; it only forwards to the base page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
    
    
    #line 1 "JoinNowBookList.ascx"
    /// <summary>
    /// Renders client script for row highlighting and navigation, a plain hidden input, and a
    /// wrapper div around a repeater that emits one book row per data item.
    /// </summary>
    public class JoinNowBookList : global::Dorneno.TorraDex.JoinNowBookList {
        
        #line hidden
        
        private static bool @__initialized;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public JoinNowBookList() {
            this.AppRelativeVirtualPath = "~/JoinNowBookList.ascx";
            if ((global::ASP.JoinNowBookList.@__initialized == false)) {
                global::ASP.JoinNowBookList.@__initialized = true;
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

        /// <summary>
        /// Builds one literal control per repeater item with 8 fixed HTML fragments and 7
        /// data-bound gaps. At render it writes fragment 0, bound 0, fragment 1, bound 1 and so on,
        /// ending with fragment 7, so bound slot i sits between fragments i and i+1.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.DataBoundLiteralControl __BuildControl__control3() {
            global::System.Web.UI.DataBoundLiteralControl @__ctrl = new global::System.Web.UI.DataBoundLiteralControl(8, 7);
            @__ctrl.TemplateControl = this;
            #line 5 "JoinNowBookList.ascx"
            // Fragment 0 ends inside an img src attribute opened with a single quote, so bound
            // slot 0 (ImageUrl) becomes the image source.
            @__ctrl.SetStaticString(0, "\r\n      \r\n      <div class=\"row bookRow\"> \r\n        <div class=\"bookListLeft" +
                    " col_1\">\r\n          <div class=\"imgDiv\">\r\n            <img src=\'");
            
            #line default
            #line hidden
            
            #line 14 "JoinNowBookList.ascx"
            // Closes src and opens aria-label with a double quote, so slot 1 (BookName) becomes
            // the image's accessible label.
            @__ctrl.SetStaticString(1, "\' aria-label =\"");
            
            #line default
            #line hidden
            
            #line 14 "JoinNowBookList.ascx"
            // Opens the image's onclick attribute, which receives slot 2 (OnImageClick) as script
            // text.
            @__ctrl.SetStaticString(2, "\" onclick=\"");
            
            #line default
            #line hidden
            
            #line 14 "JoinNowBookList.ascx"
            // Opens a single-quoted title attribute for slot 3 (Title).
            @__ctrl.SetStaticString(3, "\" title=\'");
            
            #line default
            #line hidden
            #line 14 "JoinNowBookList.ascx"
            // Closes the image and its wrappers, then opens an anchor whose aria-label receives
            // slot 4 (BookName). The anchor's href does nothing, so clicks act only through
            // onclick.
            @__ctrl.SetStaticString(4, "\' /><!--//JoinNow/10366-Dana--><!--//JoinNow/15773-Dana--><!--//JoinNow" +
                    "/8832-Lena-->\r\n          </div>\r\n        </div>\r\n        <a hr" +
                    "ef=\"javascript:void(0)\" aria-label =\"");
            
            #line default
            #line hidden
            #line 17 "JoinNowBookList.ascx"
            // Opens the anchor's onclick for slot 5 (OnClientClick).
            @__ctrl.SetStaticString(5, "\"  onclick=\"");
            
            #line default
            #line hidden
            #line 17 "JoinNowBookList.ascx"
            // Closes the anchor's opening tag and opens the text div, so slot 6 (BookName) appears
            // as the row's visible text.
            @__ctrl.SetStaticString(6, "\"> <!--//JoinNow/8832-Lena-->\r\n          <div class=\"bookListRight col_1" +
                    "1\">\r\n            <div class=\"bookRowTxt\">\r\n              ");
            
            #line default
            #line hidden
            #line 19 "JoinNowBookList.ascx"
            @__ctrl.SetStaticString(7, "\r\n            </div>\r\n          </div>\r\n        </a>\r\n    " +
                    "  </div>\r\n      \r\n    ");
            // The bound slots are filled only when DataBinding fires. If the repeater is never
            // data-bound and has nothing to restore from view state, it creates no items and no
            // rows appear.
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBind__control3);
            return @__ctrl;
        }

        /// <summary>
        /// Runs once per repeater item during data binding. It reads the item's data through
        /// DataBinder.Eval using the property names ImageUrl, BookName, OnImageClick, Title and
        /// OnClientClick, and converts each value to text with the current culture. BookName fills
        /// three slots (1, 4 and 6). Eval throws HttpException if the item lacks a named property,
        /// and a null value becomes an empty string.
        /// </summary>
        public void @__DataBind__control3(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl @__ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            // BindingContainer is the RepeaterItem the template was instantiated into; the cast
            // throws InvalidCastException if the template is used inside any other kind of
            // container.
            System.Web.UI.WebControls.RepeaterItem Container = ((System.Web.UI.WebControls.RepeaterItem)(@__ctrl.BindingContainer));
            #line 5 "JoinNowBookList.ascx"
            // Example: an item with ImageUrl "a.png" and BookName "Math" produces an img tag whose
            // src is a.png and whose aria-label is Math. The values are inserted into the
            // attributes exactly as they convert.
            @__ctrl.SetDataBoundString(0, System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "ImageUrl"), global::System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(1, System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "BookName"), global::System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(2, System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "OnImageClick"), global::System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(3, System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "Title"), global::System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(4, System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "BookName"), global::System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(5, System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "OnClientClick"), global::System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(6, System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "BookName"), global::System.Globalization.CultureInfo.CurrentCulture));

#line default
#line hidden
        }

        /// <summary>
        /// Item template builder. The repeater calls it once per item, passing that item as the
        /// container, so each row gets a fresh literal control and its own DataBinding
        /// subscription.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control2(global::System.Web.UI.Control __ctrl) {
            global::System.Web.UI.DataBoundLiteralControl @__ctrl1;
            @__ctrl1 = this.__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            #line 4 "JoinNowBookList.ascx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
        }

        /// <summary>
        /// Only ItemTemplate is set, so no header, footer or separator HTML is produced. With
        /// ViewStateMode Enabled, the repeater keeps view state even under a parent that disables
        /// it, so on a postback without a new DataBind it can rebuild its rows and their bound
        /// strings from view state.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Repeater __BuildControlrpBooks() {
            global::System.Web.UI.WebControls.Repeater @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Repeater)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Repeater))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Repeater();
            }
            
            #line 3 "JoinNowBookList.ascx"
            this.rpBooks = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control2));
            @__ctrl.ID = "rpBooks";
            @__ctrl.ViewStateMode = System.Web.UI.ViewStateMode.Enabled;
            return @__ctrl;
        }

        /// <summary>
        /// Adds the script and hidden input, then the repeater inside a wrapper div opened by the
        /// first literal and closed by the last, so the repeater must stay between those two calls.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::ASP.JoinNowBookList __ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            #line 1 "JoinNowBookList.ascx"
            // The ready handler requires a $ function (jQuery) to be loaded before this script
            // runs. Clicking an element with class "row" marks it active and clears "active" from
            // its siblings, so at most one sibling row is highlighted. SelectRow writes a key into
            // the hdnSelectedBook input if it exists, and NavigateUrl sends the browser to the
            // given URL.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<script type=\"text/javascript\">\r\n  //>NB JoinNow/6660: Added document ready" +
                        " function to avoid exception Sys.Application.add_load\r\n  $(document).ready" +
                        "(function () {\r\n    //OnJoinNowMasterResize(); //JoinNow/6312-Dana //JoinN" +
                        "ow/19499-Dana\r\n\r\n    $(function () {\r\n      $(\'.row\').click(function () {\r" +
                        "\n        $(this).addClass(\'active\').siblings().removeClass(\'active\');\r\n   " +
                        "   })\r\n    });\r\n  });\r\n  //<NB JoinNow/6660\r\n  function SelectRow(sBookKey) {\r" +
                        "\n    var oElement = document.getElementById(\'hdnSelectedBook\');\r\n    if (oEle" +
                        "ment)\r\n      oElement.value = sBookKey;\r\n  }\r\n  //>>JoinNow/10366-Dana /" +
                        "/>>JoinNow/14456-Dana\r\n  function NavigateUrl(sUrl) {\r\n    document.locati" +
                        "on.href = sUrl;\r\n  }\r\n  //<<JoinNow/10366-Dana //<<JoinNow/14456-Dan" +
                        "a\r\n</script>\r\n<input type=\"hidden\" id=\"hdnSelectedBook\" />\r\n<div class=\"div" +
                        "JoinNowBookList\"> <!-- //JoinNow/6312-Dana -->\r\n  "));
            
            #line default
            #line hidden
            global::System.Web.UI.WebControls.Repeater rpBooks1;
            #line 24 "JoinNowBookList.ascx"
            rpBooks1 = this.__BuildControlrpBooks();
            
            #line default
            #line hidden
            #line 24 "JoinNowBookList.ascx"
            @__parser.AddParsedSubObject(rpBooks1);
            #line 24 "JoinNowBookList.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</div> <!-- //JoinNow/6312-Dana -->\r\n"));
            
            #line default
            #line hidden
        }



        /// <summary>
        /// Builds the script, hidden input and repeater right after base initialization, so the
        /// inherited rpBooks field is set before the base class binds data to it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}

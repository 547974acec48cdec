/*
 * Builds the server control tree for a pending-item status bar. The tree is an outer div holding a
 * DataList that lays its items out horizontally. For each data item, the list's item template
 * renders a status container with a status label, an end-date label and a progress-bar image.
 * FrameworkInitialize calls __BuildControlTree, which walks the builders top-down; each builder
 * creates one control, sets its ID and attributes, and appends its children and markup literals in
 * render order. Only dlStatusList and divPendingItemStatus are stored on inherited fields; the
 * per-item controls are rebuilt for every data item by the template, and data binding reaches them
 * through StatusList_ItemDataBound.
 */
namespace ASP {
    using System;
    
    
    /// <summary>
    ///DornenoPendingItemStatusBar 的类
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("App_Pages_Dorneno_DornenoPendingItemStatusBar_ascx", "0.0.0.0")]
    [global::System.Web.UI.ControlBuilderAttribute(typeof(global::System.Web.UI.UserControlControlBuilder))]
    public class DornenoPendingItemStatusBar : global::Dorneno.TorraDex.DornenoPendingItemStatusBar {
        
        /// <summary>
        /// Static, so it is shared by every instance in the application domain; the first
        /// constructor run sets it to true and later runs find it already set.
        /// </summary>
        private static bool @__initialized;
        
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DornenoPendingItemStatusBar() {
            // Sets the virtual path this control reports as its source, which the framework uses
            // as the base when resolving relative and '~' URLs for this control.
            this.AppRelativeVirtualPath = @"~/DornenoPendingItemStatusBar.ascx";
            if ((global::ASP.DornenoPendingItemStatusBar.@__initialized == false)) {
                global::ASP.DornenoPendingItemStatusBar.@__initialized = true;
            }
        }
        
        #region Web Form Designer generated code
        /// <summary>
        ///目前 HTTP 要求的 Profile 物件。
        ///</summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                // Casts the current request's profile to DefaultProfile; it depends on Context, so
                // it is only meaningful while a request is being handled.
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        ///ASP.global_asax 的 ApplicationInstance
        ///</summary>
        /// <remarks>
        ///此属性提供从内联程式码要求的
        ///<see cref="T:ASP.global_asax" />的强型别版本
        /// (位于<c>App_global.asax.cs</c>或
        /// <c>App_global.asax.vb</c>中),
        /// 可用于两个程式码分离网页中的
        /// <c>Global</c>类型或内联
        /// 程式码区块中的<c>ASP.global_asax</c>类型。  
        /// 这只是方便性属性，提供与
        ///相同物件，但存取属性的
        ///型别更明解。
        ///</remarks>
        /// <seealso cref="T:System.Web.UI.TemplateControl.ApplicationInstance" />
        /// <seealso cref="T:ASP.global_asax" />
        protected global::ASP.global_asax ApplicationInstance {
            get {
                // The cast throws InvalidCastException if the running application object is not a
                // global_asax.
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control4() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            // An empty div identified only by ID; a fresh copy is built for each DataList item,
            // and each copy sits inside its own item naming container, so the repeated ID does not
            // collide across items.
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            @__ctrl.ID = "divStatus";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControl__control7() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            // serviceProvider is null here, so the else branch runs and the Label is created with
            // new; the same pattern recurs in the other builders below.
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            // The page's style-sheet theme skin is applied before ID and CssClass are set, so the
            // explicit values assigned next take precedence over skin values.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblStatus";
            @__ctrl.CssClass = "pendingitemstatustext";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control6() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            @__ctrl.ID = "divStatusLabel";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display:table-row;");
            System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // AddParsedSubObject appends in call order, so the label renders between the opening
            // and closing cell markup; reordering these three calls would break the HTML nesting.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t<div style=\"display:table-cell;\">\r\n              "));
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControl__control7();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            </div>\r\n\t\t\t\t\t"));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControl__control9() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblStatusEndDate";
            @__ctrl.CssClass = "pendingitemstatusenddatetext";
            @__ctrl.Text = "";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control8() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            // Uses the same row and cell structure as divStatusLabel, but holds the end-date
            // label, so it renders as the second row under the status text.
            @__ctrl.ID = "divStatusEndDate";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display:table-row;");
            System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t<div style=\"display:table-cell;\"> \r\n\t\t\t\t\t\t\t"));
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControl__control9();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            </div>\r\n\t\t\t\t\t"));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control5() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            @__ctrl.ID = "divLabel";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "statuslabel");
            System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.@__BuildControl__control6();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n          "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.@__BuildControl__control8();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Image @__BuildControl__control10() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Image @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Image)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Image))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Image();
            }
            // Like the labels, this takes skin values first; its CssClass is what styles it as the
            // progress bar.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "imgProgressBar";
            @__ctrl.CssClass = "pendingitemprogressbar";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            // TemplateControl is set to this user control so the div, though created inside the
            // item template, resolves URLs and template-relative lookups against this control.
            @__ctrl.TemplateControl = this;
            // This is the root of each item's content; as a server control its ID is scoped by the
            // DataListItem it is added to.
            @__ctrl.ID = "dlstStatus";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "statuscontainer");
            System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        \r\n        "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.@__BuildControl__control5();
            @__parser.AddParsedSubObject(@__ctrl2);
            // divprg is plain markup inside a literal, not a server control, so server code cannot
            // reach it; only the Image inside it is addressable.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        \r\n        <div id=\"divprg\" class=\"statusprogress\">\r\n          "));
            global::System.Web.UI.WebControls.Image @__ctrl3 = this.@__BuildControl__control10();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        </div>\r\n      "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(global::System.Web.UI.Control @__ctrl) {
            // This is the template body, run once per DataList item with that item passed as
            // __ctrl; everything built here becomes a child of the item, wrapped in whitespace
            // literals.
            System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n      "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.@__BuildControl__control3();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.DataList @__BuildControldlStatusList() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.DataList @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.DataList)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.DataList))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.DataList();
            }
            // Stored on the inherited field before further setup, so code-behind can assign a data
            // source and bind the list.
            this.dlStatusList = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            // Wrapping the builder in CompiledTemplateBuilder turns it into an ITemplate whose
            // InstantiateIn calls __BuildControl__control2 for each item, giving every item a
            // fresh set of controls.
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control2));
            @__ctrl.ID = "dlStatusList";
            // Horizontal direction with Flow layout renders the items one after another in inline
            // elements rather than table cells, so the status blocks sit side by side.
            @__ctrl.RepeatDirection = global::System.Web.UI.WebControls.RepeatDirection.Horizontal;
            @__ctrl.RepeatLayout = global::System.Web.UI.WebControls.RepeatLayout.Flow;
            // Removing the handler before adding it keeps exactly one subscription even if this
            // builder runs again on the same list; the handler fires for each item after its
            // template has been instantiated and bound.
            @__ctrl.ItemDataBound -= new global::System.Web.UI.WebControls.DataListItemEventHandler(this.StatusList_ItemDataBound);
            @__ctrl.ItemDataBound += new global::System.Web.UI.WebControls.DataListItemEventHandler(this.StatusList_ItemDataBound);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivPendingItemStatus() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            // Stored on the inherited field before its children are built, so code-behind can show
            // or hide the whole bar through it.
            this.divPendingItemStatus = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "row StatusbarMaindiv");
            @__ctrl.ID = "divPendingItemStatus";
            System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));
            // The DataList is this div's only server child; the literals around it are just
            // whitespace.
            global::System.Web.UI.WebControls.DataList @__ctrl1 = this.@__BuildControldlStatusList();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.DornenoPendingItemStatusBar @__ctrl) {
            // At top level the control renders only this div followed by a newline.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.@__BuildControldivPendingItemStatus();
            System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // Base initialization runs first and the tree is built afterwards, so the child
            // controls exist before later lifecycle stages such as Init and Load reach them.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
        #endregion
    }
}

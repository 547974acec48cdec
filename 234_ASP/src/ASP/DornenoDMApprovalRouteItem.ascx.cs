/*
 * Builds the fixed child-control tree of one approval route item: a user image, a view block with
 * user name and date labels, two hidden keys and a decision radio list, and a notes block with a
 * multi-line note box, a submit button and a watermark extender on that box. FrameworkInitialize
 * calls __BuildControlTree, which calls the __BuildControl methods from the outermost div inwards.
 * Each method creates one control, stores it in a field of the base type, sets its ID and styling,
 * and adds its children with literal HTML between them. Once FrameworkInitialize returns, the base
 * type's fields point at live controls, so its own code can read and change them in later page
 * events.
 */
namespace ASP {
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.SessionState;
    
    /// <summary>
    /// Control class for the approval route item. It derives from DornenoDMApprovalRouteItem and
    /// builds that control's child tree: user image, name and date labels, hidden keys, decision
    /// radio list, note box, submit button and watermark. The fields it assigns (dui, lblUserName,
    /// rdApprovalDecision and the rest) are declared on the base type.
    /// </summary>
    public class decosdmapprovalrouteitem_ascx : global::Dorneno.TorraDex.DornenoDMApprovalRouteItem {
        
        private static bool __initialized;
        
        /// <summary>
        /// Sets the virtual path this control is registered under. The static flag is only ever
        /// switched from false to true, and nothing else in this class reads it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public decosdmapprovalrouteitem_ascx() {
            // The path is app-relative (leading "~/"), so it names the same .ascx file wherever
            // the application is mounted. ASP.NET uses it as the control's base path when it
            // resolves relative URLs.
            this.AppRelativeVirtualPath = "~/DornenoDMApprovalRouteItem.ascx";
            if ((global::ASP.decosdmapprovalrouteitem_ascx.__initialized == false)) {
                global::ASP.decosdmapprovalrouteitem_ascx.__initialized = true;
            }
        }
        
        /// <summary>
        /// Casts the request's profile to DefaultProfile. The cast throws InvalidCastException if
        /// the configured profile is of another type.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Casts the running HttpApplication to global_asax. Like Profile, the cast throws if the
        /// application object is not that type.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Creates the user image child, stores it in the base field dui and gives it the ID "dui".
        /// It is the first child placed in the cntAddNew block.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::Dorneno.TorraDex.DornenoUserImage __BuildControldui() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::Dorneno.TorraDex.DornenoUserImage @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoUserImage)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoUserImage))));
            }
            else {
                @__ctrl = new global::Dorneno.TorraDex.DornenoUserImage();
            }
            // The field is assigned before the control is returned and added to the tree, so
            // base-type code can reach the control through dui without calling FindControl.
            this.dui = @__ctrl;
            // InitializeAsUserControl lets a user control created in code, rather than parsed from
            // markup, build its own children and go through the page lifecycle against this Page.
            // If this call is left out, the nested control may render empty.
            @__ctrl.InitializeAsUserControl(Page);
            @__ctrl.ID = "dui";
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the label for the user's name and stores it in lblUserName. No text is set here,
        /// so the label renders empty until other code fills it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Label __BuildControllblUserName() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblUserName = @__ctrl;
            // ApplyStyleSheetSkin applies the page's style-sheet-theme skin for Label first. The
            // CssClass set after it then overrides any CssClass the skin supplied, so the order of
            // these two lines decides which value wins.
            @__ctrl.ApplyStyleSheetSkin(Page);
            @__ctrl.ID = "lblUserName";
            @__ctrl.CssClass = "wfnoteusername";
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the date label in the same way as the name label, with the CSS class
        /// "wfnotedate". In cntView it is placed directly under the name, after a &lt;br /&gt;.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Label __BuildControllblDateTime() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblDateTime = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(Page);
            @__ctrl.ID = "lblDateTime";
            @__ctrl.CssClass = "wfnotedate";
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates an empty hidden field, stored in hdnPendingItemKey, that round-trips a value
        /// through postbacks. It gets no skin call, and since it renders as an input of type
        /// hidden, styling has no visible effect.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.HiddenField __BuildControlhdnPendingItemKey() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            this.hdnPendingItemKey = @__ctrl;
            // The ID is fixed, but each route item is its own naming container, so several items
            // on one page get distinct client IDs for this field.
            @__ctrl.ID = "hdnPendingItemKey";
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the second hidden field, hdnLayoutType, in the same way as hdnPendingItemKey. It
        /// has no value until other code sets one.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.HiddenField __BuildControlhdnLayoutType() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            this.hdnLayoutType = @__ctrl;
            @__ctrl.ID = "hdnLayoutType";
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the decision RadioButtonList with no items. Its choices must be added elsewhere
        /// before it renders, or it shows no buttons.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.RadioButtonList __BuildControlrdApprovalDecision() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.RadioButtonList @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.RadioButtonList)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.RadioButtonList))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.RadioButtonList();
            }
            this.rdApprovalDecision = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(Page);
            // After the ID is set, the raw attribute onchange="return false;" is added through
            // IAttributeAccessor, so it is rendered as written and not as a typed property.
            @__ctrl.ID = "rdApprovalDecision";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onchange", "return false;");
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the div that wraps the decision list. Its class and inline-block style come from
        /// raw attributes, and the radio list is its only server child.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivApproveButton() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divApproveButton = @__ctrl;
            @__ctrl.ID = "divApproveButton";
            // Visible is set to true explicitly. Base-type code can set it to false to hide both
            // the div and the radio list inside it, because hidden controls do not render their
            // children.
            @__ctrl.Visible = true;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "divapprovedecisionbuttons");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display: inline-block;");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The whitespace literals around the list only shape the rendered HTML. They still
            // count as entries in the div's Controls collection, so code that indexes that
            // collection must skip them.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n              "));
            global::System.Web.UI.WebControls.RadioButtonList @__ctrl1;
            @__ctrl1 = this.__BuildControlrdApprovalDecision();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the view block "cntView". It holds a col_3 column with the name label, the date
        /// label and both hidden fields, followed by the decision-button div. The nesting of
        /// &lt;div&gt; tags is split across the literals, so every opening tag in one literal is
        /// closed in a later one.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlcntView() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.cntView = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "approvedecisionuserview");
            @__ctrl.ID = "cntView";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // This literal opens two divs (a plain one and col_3). The literal before
            // divApproveButton closes col_3, and the last literal closes the plain div, so adding
            // or moving a child means keeping those tags balanced.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n          <div>\r\n            <div class=\"col_3\">\r\n              "));
            global::System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.__BuildControllblUserName();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("<br />\r\n              "));
            global::System.Web.UI.WebControls.Label @__ctrl2;
            @__ctrl2 = this.__BuildControllblDateTime();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n              "));
            // Both hidden fields sit inside the visible column, but they render no visible output,
            // so they do not change the layout.
            global::System.Web.UI.WebControls.HiddenField @__ctrl3;
            @__ctrl3 = this.__BuildControlhdnPendingItemKey();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n              "));
            global::System.Web.UI.WebControls.HiddenField @__ctrl4;
            @__ctrl4 = this.__BuildControlhdnLayoutType();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            </div>\r\n            "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl5;
            @__ctrl5 = this.__BuildControldivApproveButton();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n          </div>\r\n        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the note text box as a multi-line textarea that takes the full width. Its ID
        /// "txtAddNote" must stay the same, because the watermark extender refers to it by that
        /// string.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.TextBox __BuildControltxtAddNote() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.txtAddNote = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(Page);
            @__ctrl.ID = "txtAddNote";
            // MultiLine makes the box render as a <textarea>. The width comes from an inline Style
            // attribute set as a raw attribute, and it sits alongside the CssClass set in the line
            // after this one.
            @__ctrl.TextMode = global::System.Web.UI.WebControls.TextBoxMode.MultiLine;
            @__ctrl.CssClass = "approvedecisionfeedbacknote";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 100%;");
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the submit button and attaches the base type's btnHandleApprovalItem_Click
        /// handler to its Click event. That handler runs when a postback comes from this button.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Button __BuildControlbtnHandleApprovalItem() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Button @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Button();
            }
            this.btnHandleApprovalItem = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(Page);
            @__ctrl.ID = "btnHandleApprovalItem";
            @__ctrl.CssClass = "button green right";
            // Removing the handler before adding it means it is attached exactly once, even if
            // this builder runs again on the same instance, so one click never runs the handler
            // twice.
            @__ctrl.Click -= new System.EventHandler(this.btnHandleApprovalItem_Click);
            @__ctrl.Click += new System.EventHandler(this.btnHandleApprovalItem_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the AJAX Control Toolkit watermark extender for the note box. It renders no
        /// markup of its own and only adds client behavior to its target control.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::AjaxControlToolkit.TextBoxWatermarkExtender __BuildControltbwme() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::AjaxControlToolkit.TextBoxWatermarkExtender @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::AjaxControlToolkit.TextBoxWatermarkExtender)(((System.IServiceProvider)null).GetService(typeof(global::AjaxControlToolkit.TextBoxWatermarkExtender))));
            }
            else {
                @__ctrl = new global::AjaxControlToolkit.TextBoxWatermarkExtender();
            }
            this.tbwme = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(Page);
            @__ctrl.ID = "tbwme";
            // TargetControlID is resolved as a server ID within the same naming container. This
            // user control is that container, and the divs in between are not naming containers,
            // so "txtAddNote" finds the box. If the box is renamed, the extender cannot find its
            // target.
            @__ctrl.TargetControlID = "txtAddNote";
            @__ctrl.WatermarkText = "";
            // While the watermark shows, the box takes this class list instead of its normal
            // class. Repeating "approvedecisionfeedbacknote" keeps the same styling whether or not
            // the watermark is showing.
            @__ctrl.WatermarkCssClass = "wfaddcontentwatermark approvedecisionfeedbacknote";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the notes block "divNotes" with the textarea inside a feedback div, then the
        /// button, then the extender. Its class and full-width style are set as raw attributes.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivNotes() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divNotes = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "col_8 ");
            @__ctrl.ID = "divNotes";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 100%;");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" \r\n          <div class=\"decisionfeedbacknoteblock\" > \r\n          "));
            global::System.Web.UI.WebControls.TextBox @__ctrl1;
            @__ctrl1 = this.__BuildControltxtAddNote();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            </div>\r\n          "));
            global::System.Web.UI.WebControls.Button @__ctrl2;
            @__ctrl2 = this.__BuildControlbtnHandleApprovalItem();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n          "));
            global::AjaxControlToolkit.TextBoxWatermarkExtender @__ctrl3;
            // The extender is added after its target. That order only affects where its
            // placeholder falls among the siblings; the ID lookup works either way, because both
            // controls share the naming container.
            @__ctrl3 = this.__BuildControltbwme();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the outer item block "cntAddNew" from three parts in order: the user image inside
        /// a wfnoteuserimage div, the cntView block and the divNotes block. The order of these
        /// calls is the order in which the parts render.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlcntAddNew() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.cntAddNew = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "col_8 approvedecisionitem");
            @__ctrl.ID = "cntAddNew";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        \r\n        \r\n        <div class=\"wfnoteuserimage\">\r\n          "));
            global::Dorneno.TorraDex.DornenoUserImage @__ctrl1;
            // The user image is built first, so its nested initialisation with
            // InitializeAsUserControl happens before the view and notes controls are created.
            @__ctrl1 = this.__BuildControldui();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        </div>\r\n        "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2;
            @__ctrl2 = this.__BuildControlcntView();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl3;
            @__ctrl3 = this.__BuildControldivNotes();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n      "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the complete markup to this control: a row with spacer columns around a col_10
        /// area, which holds an inner row with col_2 spacers on both sides of cntAddNew.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::ASP.decosdmapprovalrouteitem_ascx __ctrl) {
            // EnableViewState is turned on for the whole control, so state saved by the children,
            // such as label text and hidden field values, survives postbacks unless a child turns
            // it off.
            __ctrl.EnableViewState = true;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            // The opening literal leaves its divs open, and the closing literal after cntAddNew
            // closes them. The two literals must stay balanced if the layout changes.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<div class=\"row\">\r\n  <div class=\"col_1\"></div>\r\n  <div class=\"col_10 defaultfontforhandlerui approvalrowmargin\">\r\n    \r\n    <div class=\"row\">\r\n      <div class=\"col_2\"></div>\r\n      "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.__BuildControlcntAddNew();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n      <div class=\"col_2\"></div>\r\n    </div>\r\n</div>\r\n<div class=\"col_1\"></div>\r\n</div>\r\n"));
        }
        
        /// <summary>
        /// Lets the base type initialise first, then builds the child tree. Because
        /// FrameworkInitialize runs before Init, every field is set before any page event code can
        /// use it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // The base call comes first so that anything it sets up is in place before this class
            // adds its children.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}

/*
 * Builds the fixed control tree of a user control that shows a user image, a name-and-date header,
 * a note text box and a hidden block of question and answer spans. FrameworkInitialize calls
 * __BuildControlTree, and the builders nest inside each other. A root div holds cntAddNew, which
 * holds the user image and cntView. cntView holds a header of two labels and a hidden link, and
 * then divNotes. divNotes holds the note text box, its watermark extender and the hidden
 * divKcsNote with four caption/value span pairs. Every builder stores its control in the matching
 * inherited field and sets its ID before returning, and the order of the AddParsedSubObject calls
 * is the render order.
 */
namespace ASP {
    using System;
    using System.Diagnostics;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using AjaxControlToolkit;
    using Dorneno.SydaFen;
    using Dorneno.TorraDex;
    using static Dorneno.TorraDex.Common;
    using Dorneno.TorraDex.EditFormControls;
    
    
    public class WfSingleItemNote : global::Dorneno.TorraDex.WfSingleItemNote {
        
        /// <summary>
        /// Static, so one value is shared by every instance in the application domain; the first
        /// constructor call sets it to true.
        /// </summary>
        private static bool @__initialized;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public WfSingleItemNote() {
            // Set in the constructor, before any initialization runs, so URLs this control
            // resolves as relative are based on ~/WfSingleItemNote.ascx.
            this.AppRelativeVirtualPath = "~/WfSingleItemNote.ascx";
            if ((@__initialized == false)) {
                @__initialized = true;
            }
        }
        
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                // The cast throws InvalidCastException if the configured profile object is not a
                // DefaultProfile.
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected global_asax ApplicationInstance {
            get {
                // Casts the running HttpApplication to global_asax; the cast throws if the
                // application object is of another type.
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private Dorneno.TorraDex.DornenoUserImage @__BuildControldui() {
            Dorneno.TorraDex.DornenoUserImage @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((Dorneno.TorraDex.DornenoUserImage)(((System.IServiceProvider)null).GetService(typeof(Dorneno.TorraDex.DornenoUserImage))));
            }
            else {
                // Instantiates the ASP-namespace class through the
                // Dorneno.TorraDex.DornenoUserImage type. For this assignment to compile, that
                // class must derive from the TorraDex type, so the dui field holds the derived
                // instance.
                @__ctrl = new global::ASP.DornenoUserImage();
            }
            this.dui = @__ctrl;
            // Binds the image control to the hosting page and runs its framework initialization
            // before it is placed in the tree.
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "dui";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblUserName() {
            System.IServiceProvider svcProvider = (((System.IServiceProvider)null));
            System.Web.UI.WebControls.Label @__ctrl;
            if ((svcProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            this.lblUserName = @__ctrl;
            // The page's stylesheet skin for Label is applied before CssClass is set. The explicit
            // wfnoteusername class therefore overrides any CssClass the skin supplies.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblUserName";
            // The user-name and date labels differ only in ID and class. Both are created fresh on
            // each request, because view state is turned off for the whole control.
            @__ctrl.CssClass = "wfnoteusername";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblDateTime() {
            System.IServiceProvider svcProvider = (((System.IServiceProvider)null));
            System.Web.UI.WebControls.Label @__ctrl;
            if ((svcProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            this.lblDateTime = @__ctrl;
            // As with the user-name label, the skin is applied first so that the wfnotedate class
            // set below takes precedence.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblDateTime";
            @__ctrl.CssClass = "wfnotedate";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HyperLink @__BuildControlhlSource() {
            System.IServiceProvider svcProvider = (((System.IServiceProvider)null));
            System.Web.UI.WebControls.HyperLink @__ctrl;
            if ((svcProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.HyperLink)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.HyperLink))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.HyperLink();
            }
            this.hlSource = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "hlSource";
            @__ctrl.CssClass = "wfnotesource";
            // The link starts hidden, so it renders no markup until Visible is set to true. Target
            // _blank makes it open in a new browser window or tab once shown.
            @__ctrl.Visible = false;
            @__ctrl.Target = "_blank";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtAddNote() {
            System.IServiceProvider svcProvider = (((System.IServiceProvider)null));
            System.Web.UI.WebControls.TextBox @__ctrl;
            if ((svcProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.TextBox();
            }
            this.txtAddNote = @__ctrl;
            // The skin is applied before TextMode and CssClass, so the explicit values below win
            // over any skin settings for TextBox.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtAddNote";
            // MultiLine renders a textarea instead of a single-line input, so a note can span
            // several lines.
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;
            @__ctrl.CssClass = "WFItemNotes";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.TextBoxWatermarkExtender @__BuildControltbwme() {
            System.IServiceProvider svcProvider = (((System.IServiceProvider)null));
            AjaxControlToolkit.TextBoxWatermarkExtender @__ctrl;
            if ((svcProvider != null)) {
                @__ctrl = ((AjaxControlToolkit.TextBoxWatermarkExtender)(((System.IServiceProvider)null).GetService(typeof(AjaxControlToolkit.TextBoxWatermarkExtender))));
            }
            else {
                @__ctrl = new AjaxControlToolkit.TextBoxWatermarkExtender();
            }
            this.tbwme = @__ctrl;
            // The extender is skinned like the other controls, and its own properties are set
            // afterwards.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tbwme";
            // The target is found by ID within the same naming container, so this string must
            // match txtAddNote's ID exactly. If the text box is renamed without updating this
            // value, the extender cannot locate its target.
            @__ctrl.TargetControlID = "txtAddNote";
            @__ctrl.WatermarkText = "";
            // This class is applied to the text box only while the watermark is showing, and it is
            // removed once the user types.
            @__ctrl.WatermarkCssClass = "wfaddcontentwatermark";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlspanQuestionCaption() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            this.spanQuestionCaption = @__ctrl;
            @__ctrl.ID = "spanQuestionCaption";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "wfkcsnotecaption");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlspanQuestionValue() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            // The value span is stored in its field so that code using this control can set its
            // text. It has no class attribute.
            this.spanQuestionValue = @__ctrl;
            @__ctrl.ID = "spanQuestionValue";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlspanQuestionRemarkCaption() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            // Same construction as spanQuestionCaption, with the shared caption class set through
            // IAttributeAccessor.
            this.spanQuestionRemarkCaption = @__ctrl;
            @__ctrl.ID = "spanQuestionRemarkCaption";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "wfkcsnotecaption");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlspanQuestionRemarkValue() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            // The plain value span that pairs with spanQuestionRemarkCaption.
            this.spanQuestionRemarkValue = @__ctrl;
            @__ctrl.ID = "spanQuestionRemarkValue";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlspanAnswerCaption() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            // Caption span for the answer pair, using the same caption class as the others.
            this.spanAnswerCaption = @__ctrl;
            @__ctrl.ID = "spanAnswerCaption";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "wfkcsnotecaption");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlspanAnswerValue() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            // The plain value span that pairs with spanAnswerCaption.
            this.spanAnswerValue = @__ctrl;
            @__ctrl.ID = "spanAnswerValue";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlspanAnswerRemarkCaption() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            // Caption span for the answer-remark pair, using the same caption class.
            this.spanAnswerRemarkCaption = @__ctrl;
            @__ctrl.ID = "spanAnswerRemarkCaption";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "wfkcsnotecaption");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlspanAnswerRemarkValue() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            // The plain value span that pairs with spanAnswerRemarkCaption; it is the last of the
            // eight spans.
            this.spanAnswerRemarkValue = @__ctrl;
            @__ctrl.ID = "spanAnswerRemarkValue";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivKcsNote() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divKcsNote = @__ctrl;
            @__ctrl.ID = "divKcsNote";
            // The div starts hidden, so none of the eight spans inside it render until this div is
            // made visible. A hidden parent hides its children whatever their own Visible values
            // are.
            @__ctrl.Visible = false;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The literals between the spans wrap them in four inner div elements, one for each
            // caption/value pair, in this order: question, question remark, answer, answer remark.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          <div>\r\n            "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.@__BuildControlspanQuestionCaption();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.@__BuildControlspanQuestionValue();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </div>\r\n           \r\n           <div>\r\n            "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl3 = this.@__BuildControlspanQuestionRemarkCaption();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl4 = this.@__BuildControlspanQuestionRemarkValue();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </div>\r\n           \r\n          <div>\r\n            "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl5 = this.@__BuildControlspanAnswerCaption();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl6 = this.@__BuildControlspanAnswerValue();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </div>\r\n           <div>\r\n              \r\n            "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl7 = this.@__BuildControlspanAnswerRemarkCaption();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl8 = this.@__BuildControlspanAnswerRemarkValue();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n              \r\n          </div>\r\n        "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivNotes() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divNotes = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "wfaddcontent");
            @__ctrl.ID = "divNotes";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            System.Web.UI.WebControls.TextBox @__ctrl1 = this.@__BuildControltxtAddNote();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            // The extender is added right after the text box in the same parent. Both therefore
            // share a naming container, which keeps the TargetControlID lookup working.
            AjaxControlToolkit.TextBoxWatermarkExtender @__ctrl2 = this.@__BuildControltbwme();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        \r\n        \r\n        "));
            // The hidden question/answer block comes after the text box and extender, so it
            // renders below the note entry area.
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl3 = this.@__BuildControldivKcsNote();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        \r\n      "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlcntView() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.cntView = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "wfnotecontent");
            @__ctrl.ID = "cntView";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The first inner div is a header line with the user name, the date and the hidden
            // source link. divNotes follows it as a sibling.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      <div>\r\n        "));
            System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblUserName();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            System.Web.UI.WebControls.Label @__ctrl2 = this.@__BuildControllblDateTime();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            System.Web.UI.WebControls.HyperLink @__ctrl3 = this.@__BuildControlhlSource();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("  \r\n      </div>\r\n      "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl4 = this.@__BuildControldivNotes();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlcntAddNew() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.cntAddNew = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "wfnote");
            @__ctrl.ID = "cntAddNew";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The user image sits in its own wfnoteuserimage div placed before cntView, so the
            // image comes ahead of the note content in the markup.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n    <div class=\"wfnoteuserimage\">\r\n      "));
            Dorneno.TorraDex.DornenoUserImage @__ctrl1 = this.@__BuildControldui();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    </div>\r\n    "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.@__BuildControlcntView();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.WfSingleItemNote @__ctrl) {
            // With view state off, values assigned to these controls in code are not kept across
            // postbacks and must be set again on every request. Posted form values, such as the
            // text box contents, still come back on postback.
            @__ctrl.EnableViewState = false;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<div>\r\n  "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.@__BuildControlcntAddNew();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</div>\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // Base initialization runs first, then the tree is built on this instance, so every
            // control field is filled before the Init events reach the base class.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}

/*
 * Builds the decision-making header user control on top of the
 * Dorneno.TorraDex.DornenoDecisionMakingHeader base class. FrameworkInitialize calls
 * __BuildControlTree, which writes the static markup as literal controls and calls one builder per
 * server element in document order. Those elements are two text buttons, a more-menu button with a
 * popup extender and settings panel, a back image button, a description label and summary row
 * divs. Each builder creates its control, assigns it to the matching base-class field, sets its ID
 * and attributes, and returns it to its caller, which appends it to its own children.
 */
namespace ASP
{
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Dorneno.TorraDex;

    public class DornenoDecisionMakingHeader : global::Dorneno.TorraDex.DornenoDecisionMakingHeader
    {
        private static bool __initialized;

        /// <summary>
        /// Casts Context.Profile directly, so a profile object of another type throws
        /// InvalidCastException.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        /// <summary>
        /// Works only when the running HttpApplication is the global_asax class; otherwise the cast
        /// throws.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// Renders a plain div with the text "Vrag feedback" and no click handling of its own.
        /// Because it is a server control, code can reach it through divButtonFeedback, for example
        /// to hide it or add attributes.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivButtonFeedback()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;

            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divButtonFeedback = @__ctrl;
            @__ctrl.ID = "divButtonFeedback";
            @__ctrl.Attributes["class"] = "button gray left";
            @__ctrl.Attributes["style"] = "margin-left: 10px;";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("Vrag feedback"));
            return @__ctrl;
        }

        /// <summary>
        /// Has the same shape as the feedback div, with the text "Voor akkoord" and the same
        /// "button gray left" classes and 10px left margin.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivButtonApproval()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;

            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divButtonApproval = @__ctrl;
            @__ctrl.ID = "divButtonApproval";
            @__ctrl.Attributes["class"] = "button gray left";
            @__ctrl.Attributes["style"] = "margin-left: 10px;";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("Voor akkoord"));
            return @__ctrl;
        }

        /// <summary>
        /// The extender shows pnlSettings when divButtonMoreMenu is clicked. Both IDs are plain
        /// strings looked up within this user control, so renaming either control also means
        /// changing these strings.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.PopupControlExtender __BuildControlDecisionItemMenu()
        {
            AjaxControlToolkit.PopupControlExtender @__ctrl;

            if (((System.IServiceProvider)null) != null)
            {
                @__ctrl = ((AjaxControlToolkit.PopupControlExtender)(((System.IServiceProvider)null).GetService(typeof(AjaxControlToolkit.PopupControlExtender))));
            }
            else
            {
                @__ctrl = new AjaxControlToolkit.PopupControlExtender();
            }
            this.DecisionItemMenu = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "DecisionItemMenu";
            // BehaviorID gives client script a fixed name for finding the popup behavior with
            // $find, whatever client IDs the controls end up with.
            @__ctrl.BehaviorID = "WheelSettingsBehaviorId";
            @__ctrl.TargetControlID = "divButtonMoreMenu";
            @__ctrl.PopupControlID = "pnlSettings";
            // Bottom places the panel under the target element, and the offsets then shift it 244
            // pixels to the left and 25 pixels down from that spot.
            @__ctrl.Position = AjaxControlToolkit.PopupControlPopupPosition.Bottom;
            @__ctrl.OffsetX = -244;
            @__ctrl.OffsetY = 25;
            return @__ctrl;
        }

        /// <summary>
        /// The list holds only whitespace, so any menu entries have to be added at run time through
        /// the lstMoreMenu field.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllstMoreMenu()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;

            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("ul");
            this.lstMoreMenu = @__ctrl;
            @__ctrl.ID = "lstMoreMenu";
            @__ctrl.Attributes["class"] = "submenu submenunewitemsetting submenuaccount";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            return @__ctrl;
        }

        /// <summary>
        /// This is the panel the extender pops up. It wraps lstMoreMenu with literal whitespace
        /// before and after.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Panel __BuildControlpnlSettings()
        {
            System.Web.UI.WebControls.Panel @__ctrl;

            if (((System.IServiceProvider)null) != null)
            {
                @__ctrl = ((System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Panel))));
            }
            else
            {
                @__ctrl = new System.Web.UI.WebControls.Panel();
            }
            this.pnlSettings = @__ctrl;
            // The skin is applied before ID and the class attribute are set, so values written
            // afterward take precedence over those from the skin.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "pnlSettings";
            @__ctrl.Attributes["class"] = "submenu";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.__BuildControllstMoreMenu();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            return @__ctrl;
        }

        /// <summary>
        /// This div is the extender's target and also the parent of both the extender and the
        /// panel, so the popup panel is rendered inside the element that opens it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivButtonMoreMenu()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;

            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divButtonMoreMenu = @__ctrl;
            @__ctrl.ID = "divButtonMoreMenu";
            // The background image sits in a raw style attribute and is not rewritten by the
            // server, so the browser resolves it against the URL of the page that contains the
            // control.
            @__ctrl.Attributes["style"] = "background-image: url(\'images/expandoptions.png\'); margin-top: 15px; margin-left: 10px;";
            @__ctrl.Attributes["class"] = "ButtonBarButton subtitlemain settingslogo";
            // Returning false from the inline handler cancels the click's default browser action,
            // and opening the panel is left to the extender's client behavior.
            @__ctrl.Attributes["onclick"] = "javascript:return false;";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            AjaxControlToolkit.PopupControlExtender @__ctrl1;
            @__ctrl1 = this.__BuildControlDecisionItemMenu();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.Panel @__ctrl2;
            @__ctrl2 = this.__BuildControlpnlSettings();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }

        /// <summary>
        /// The client click sends the browser to PendingItems.aspx and returns false, so this
        /// button never posts back and its server Click event is never raised from a click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ImageButton __BuildControlimgAttachments()
        {
            System.Web.UI.WebControls.ImageButton @__ctrl;

            if (((System.IServiceProvider)null) != null)
            {
                @__ctrl = ((System.Web.UI.WebControls.ImageButton)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.ImageButton))));
            }
            else
            {
                @__ctrl = new System.Web.UI.WebControls.ImageButton();
            }
            this.imgAttachments = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "imgAttachments";
            // ImageUrl is resolved on the server against the directory of
            // "~/DornenoDecisionMakingHeader.ascx". The PendingItems.aspx address in OnClientClick
            // is resolved by the browser against the current page URL.
            @__ctrl.ImageUrl = "images/HandlerUI/caret_left_large.png";
            @__ctrl.OnClientClick = "document.location.href=\'PendingItems.aspx\'; return false;";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblDMDdescription()
        {
            System.Web.UI.WebControls.Label @__ctrl;

            if (((System.IServiceProvider)null) != null)
            {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else
            {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            this.lblDMDdescription = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblDMDdescription";
            // Initial text, rendered as it is unless code sets Text later in the request.
            @__ctrl.Text = "Test Decision Making";
            return @__ctrl;
        }

        /// <summary>
        /// This data div belongs to the first row. Unlike the second and third rows, the row
        /// wrapper "divsummaryfirstrow" is plain markup, so code can reach only this data div and
        /// not the row itself.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivsummarydatafirstrow()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;

            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divsummarydatafirstrow = @__ctrl;
            @__ctrl.Attributes["class"] = "col_9 summarymain";
            @__ctrl.ID = "divsummarydatafirstrow";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivsummarydatasecondrow()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;

            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divsummarydatasecondrow = @__ctrl;
            @__ctrl.Attributes["class"] = "col_10 summarymain";
            @__ctrl.ID = "divsummarydatasecondrow";
            return @__ctrl;
        }

        /// <summary>
        /// The second row wrapper is a server div holding divsummarydatasecondrow and a static
        /// empty col_2 div, so code can hide or restyle the whole row through divsummarysecondrow.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivsummarysecondrow()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;

            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divsummarysecondrow = @__ctrl;
            @__ctrl.ID = "divsummarysecondrow";
            @__ctrl.Attributes["class"] = "row  summarymain";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.__BuildControldivsummarydatasecondrow();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<div class=\"col_2 summarymain summarydatadivs\"></div>\r\n\t\t"));
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivsummarydatathirdrow()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;

            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divsummarydatathirdrow = @__ctrl;
            @__ctrl.Attributes["class"] = "col_10 summarymain";
            @__ctrl.ID = "divsummarydatathirdrow";
            return @__ctrl;
        }

        /// <summary>
        /// The third row is built the same way as the second, from divsummarydatathirdrow plus a
        /// static empty col_2 div.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivsummarythirdrow()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;

            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divsummarythirdrow = @__ctrl;
            @__ctrl.ID = "divsummarythirdrow";
            @__ctrl.Attributes["class"] = "row  summarymain";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.__BuildControldivsummarydatathirdrow();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<div class=\"col_2 summarymain summarydatadivs\"></div>\r\n\t\t"));
            return @__ctrl;
        }

        /// <summary>
        /// Appends the children in document order, interleaving literal markup chunks with the
        /// built controls. Moving a builder call moves where that element renders relative to the
        /// markup around it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(DornenoDecisionMakingHeader __ctrl)
        {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n\r\n<div class=\"row subtitlemain\">\r\n  <div class=\"col_12 omega\">\r\n    "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.__BuildControldivButtonFeedback();
            @__parser.AddParsedSubObject(@__ctrl1);
            // The three button divs are separated only by whitespace literals, so they render next
            // to each other within the same markup chunk.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2;
            @__ctrl2 = this.__BuildControldivButtonApproval();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl3;
            @__ctrl3 = this.__BuildControldivButtonMoreMenu();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  </div>\r\n  <div id=\"divMargin\" class=\"row singlemargin\"></div>\r\n\r\n\r\n  <div class=\"row subtitlemain\">\r\n    <div class=\"col_12 omega\">\r\n      <div class=\"subtitledivnavigation subtitlemain\">\r\n        "));
            System.Web.UI.WebControls.ImageButton @__ctrl4;
            @__ctrl4 = this.__BuildControlimgAttachments();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      </div>\r\n      <div class=\"subtitledivtitle subtitlemain subtitletext\">\r\n        "));
            System.Web.UI.WebControls.Label @__ctrl5;
            @__ctrl5 = this.__BuildControllblDMDdescription();
            @__parser.AddParsedSubObject(@__ctrl5);
            // This literal holds the summary area's opening markup, including the plain-markup
            // first row whose only server child is built next.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      </div>\r\n    </div>\r\n  </div>\r\n  <div id=\"divMargin\" class=\"row singlemargin\"></div>\r\n\r\n\r\n  <div style=\"background-color: white;\">\r\n\t\t<div class=\"row summarymain\"></div>\r\n    <div id=\"divsummaryfirstrow\" class=\"row summarymain\">\r\n\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl6;
            @__ctrl6 = this.__BuildControldivsummarydatafirstrow();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<div class=\"summarydatadivs summaryinlinediv\"></div>\r\n    </div>\r\n\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl7;
            @__ctrl7 = this.__BuildControldivsummarysecondrow();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl8;
            @__ctrl8 = this.__BuildControldivsummarythirdrow();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  </div>\r\n\r\n\r\n\r\n  \r\n"));
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize()
        {
            // The tree is built during FrameworkInitialize, so every base-class field already
            // refers to its control when the control's Init and later events run.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public DornenoDecisionMakingHeader()
        {
            // The virtual path is the source of TemplateSourceDirectory, which the ImageUrl of
            // imgAttachments is resolved against.
            this.AppRelativeVirtualPath = "~/DornenoDecisionMakingHeader.ascx";
            if ((global::ASP.DornenoDecisionMakingHeader.__initialized == false))
            {
                global::ASP.DornenoDecisionMakingHeader.__initialized = true;
            }
        }
    }
}

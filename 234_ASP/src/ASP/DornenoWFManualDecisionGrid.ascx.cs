/*
 * Builds the fixed control tree of a manual-decision user control: a decisions row, a hidden
 * remark block and a status button row, followed by a client script tag. FrameworkInitialize runs
 * the base setup and then __BuildControlTree. That method calls one builder per control and
 * appends each result, with static HTML literals between them, to the control's child list in
 * render order. Each builder also stores its control in an inherited field, so code in the base
 * type can reach the same objects once the tree exists.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Profile;
using Dorneno.TorraDex;


namespace ASP
{
    /// <summary>
    /// This class only adds the markup tree; every field it assigns, such as lblDecisions or
    /// btnStatus, is inherited from the Dorneno.TorraDex type of the same name.
    /// </summary>
    public class DornenoWFManualDecisionGrid : Dorneno.TorraDex.DornenoWFManualDecisionGrid {

        private static bool @__initialized;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DornenoWFManualDecisionGrid() {
            // Tells ASP.NET which .ascx file this control stands for, so relative paths such as ~
            // URLs used by the control resolve against it.
            this.AppRelativeVirtualPath = "~/DornenoWFManualDecisionGrid.ascx";
            if ((global::ASP.DornenoWFManualDecisionGrid.@__initialized == false)) {
                global::ASP.DornenoWFManualDecisionGrid.@__initialized = true;
            }
        }

        /// <summary>
        /// Casts the request's profile to DefaultProfile; the cast throws InvalidCastException if
        /// the configured profile is of another type, and yields null when the context has none.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        /// <summary>
        /// Same pattern for the application object: the cast to global_asax throws
        /// InvalidCastException if the running application instance is of another type.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblDecisions() {

            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            // A plain HTML label element rather than a server Label, so it renders as a bare label
            // tag holding whatever content is set on it.
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("label");

            // The inherited field and the tree child are the same object, so changes made through
            // the field show up in the rendered output.
            this.lblDecisions = @__ctrl;
            @__ctrl.ID = "lblDecisions";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.RadioButtonList __BuildControlradDecisions() {
            global::System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.RadioButtonList @__ctrl;
            if ((__serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.RadioButtonList)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.RadioButtonList))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.RadioButtonList();
            }

            this.radDecisions = @__ctrl;
            // The theme skin is applied first; the ID, CSS class and flags set after it override
            // whatever the skin gave for those properties.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "radDecisions";
            @__ctrl.CssClass = "columnsfordecisioncontrol";
            // With AutoPostBack off, picking a decision does not submit the form; the choice
            // reaches the server only with the next postback, such as a click on btnStatus.
            @__ctrl.AutoPostBack = false;
            // Starts hidden, so the list renders nothing, not even its container, until Visible is
            // set to true.
            @__ctrl.Visible = false;
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivDecisions() {

            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");

            this.divDecisions = @__ctrl;
            @__ctrl.ID = "divDecisions";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "col_7 last columnsfordecisioncontrol defaultfontforhandlerui");
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" \r\n    "));

            global::System.Web.UI.WebControls.RadioButtonList @__ctrl1;
            // Built inside this method, the radio list becomes a child of divDecisions between the
            // two whitespace literals, not a direct child of the user control.
            @__ctrl1 = this.__BuildControlradDecisions();
            __parser.AddParsedSubObject(@__ctrl1);

            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("    \r\n  "));
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.PlaceHolder __BuildControlphNotification() {
            global::System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.PlaceHolder @__ctrl;
            if ((__serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.PlaceHolder)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.PlaceHolder))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.PlaceHolder();
            }

            this.phNotification = @__ctrl;
            @__ctrl.ID = "phNotification";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label __BuildControlwfnDescriptionLabel() {
            global::System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((__serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }

            this.wfnDescriptionLabel = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "wfnDescriptionLabel";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "editformfielddesc");
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.WfSingleItemNote __BuildControlwfn() {
            global::System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            global::ASP.WfSingleItemNote @__ctrl;
            if ((__serviceProvider != null)) {
                @__ctrl = ((global::ASP.WfSingleItemNote)(((System.IServiceProvider)null).GetService(typeof(global::ASP.WfSingleItemNote))));
            }
            else {
                @__ctrl = new global::ASP.WfSingleItemNote();
            }

            this.wfn = @__ctrl;
            // Initialises the nested WfSingleItemNote user control against the current page, which
            // a user control created with new needs before it joins a tree.
            @__ctrl.InitializeAsUserControl(this.Page);
            ((System.Web.UI.Control)(@__ctrl)).ID = "wfn";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "resultsRemarkNote");
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlwfnContainer() {

            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");

            this.wfnContainer = @__ctrl;
            @__ctrl.ID = "wfnContainer";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "resultsRemarkContainer");
            // The whole remark block starts hidden; the description label and the wfn note are its
            // children, so showing or hiding this one div controls all of them.
            @__ctrl.Visible = false;
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

            // Opens a row with two columns: the description label goes in the narrow left column
            // and the note in the wider right one, matching the layout of the decisions row.
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  <div class=\"row\">  \r\n    <div class=\"col_4 columnsfordecisioncontrol defaultfontforhandlerui remarkcontrol\"> \r\n      "));

            global::System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.__BuildControlwfnDescriptionLabel();
            __parser.AddParsedSubObject(@__ctrl1);

            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    </div>\r\n    <div class=\"col_7 last columnsfordecisioncontrol defaultfontforhandlerui\">\r\n      <div class=\"resultsRemarkNote\">\r\n        "));

            global::ASP.WfSingleItemNote @__ctrl2;
            @__ctrl2 = this.__BuildControlwfn();
            __parser.AddParsedSubObject(@__ctrl2);

            // Closes the three divs opened by the earlier literals; these tags are plain text
            // rather than server controls, so the strings must stay balanced with each other.
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n      </div>\r\n    </div>\r\n  </div>\r\n"));
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button __BuildControlbtnStatus() {
            global::System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Button @__ctrl;
            if ((__serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Button();
            }

            this.btnStatus = @__ctrl;
            // As with radDecisions, the skin comes before the ID and CssClass, so "button green
            // right" replaces any CSS class the skin sets.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnStatus";
            @__ctrl.CssClass = "button green right";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.DornenoWFManualDecisionGrid __ctrl) {


            // Children are appended in render order: decisions row, remark block, button row, then
            // the script tag.
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));

            // Opens the outer row and its left column for lblDecisions; the empty col_1 cell that
            // follows sits between that label and divDecisions.
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n<div class=\"row\">  \r\n  <div id=\"leftcol\" class = \"col_4 columnsfordecisioncontrol defaultfontforhandlerui editformfielddesc\">\r\n    "));

            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.__BuildControllblDecisions();
            __parser.AddParsedSubObject(@__ctrl1);

            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  </div>\r\n  <div class=\"col_1 editformtablecellbuttonfield\"></div> \r\n  "));

            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2;
            @__ctrl2 = this.__BuildControldivDecisions();
            __parser.AddParsedSubObject(@__ctrl2);

            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));

            global::System.Web.UI.WebControls.PlaceHolder @__ctrl3;
            @__ctrl3 = this.__BuildControlphNotification();
            // A PlaceHolder renders no markup of its own, only the controls added to it, and those
            // appear inside the same row as the decisions.
            __parser.AddParsedSubObject(@__ctrl3);

            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("   \r\n</div>\r\n\r\n\r\n"));

            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl4;
            @__ctrl4 = this.__BuildControlwfnContainer();
            __parser.AddParsedSubObject(@__ctrl4);

            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<div class=\"row\">\r\n  <div class=\"col_12\">\r\n    "));

            global::System.Web.UI.WebControls.Button @__ctrl5;
            @__ctrl5 = this.__BuildControlbtnStatus();
            __parser.AddParsedSubObject(@__ctrl5);

            // The script tag is written after all of this control's markup, so the elements above
            // already exist in the page when the script runs.
            __parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("  \r\n  </div>\r\n</div>\r\n\r\n<script  type=\"text/javascript\" src =\"Dorneno.TorraDex.Javascript.ascx.decoswfmanualdecisiongrid.js.axd?v=24.11.632.37598\"></script> \r\n"));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // base.FrameworkInitialize must run first; the tree is built right after it, so every
            // inherited field is set before Init and Load reach the control.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}

/*
 * Builds the server control tree for the decision-making details page and passes each request to
 * the page base class. FrameworkInitialize drives it: __BuildControlTree sets view state signing,
 * the theme and the culture, then registers __BuildControlDecisionMakingContent for the master
 * page's MainContent region. The other builders run only when that template, and the templates
 * nested in it, are instantiated. The content places a script manager first, then summary
 * controls, two hidden fields and the conditional UpdatePanel upDMD, which holds a hidden postback
 * button, the Wizard wz with five steps each wrapping an initially hidden user control, and a
 * notes pane. Each builder stores its control in the matching page field before configuring it,
 * and the twenty dependency paths are built once per type and registered again on every request.
 */
namespace ASP
{
    using static Dorneno.BAG.EDIService;
    using EvdaBex;
    using Dorneno.SydaFen;
    using Dorneno.TorraDex;
    using static Dorneno.TorraDex.Common;
    using Dorneno.TorraDex.EditFormControls;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Security.Cryptography;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Compilation;
    using System.Web.Configuration;
    using System.Web.Handlers;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.Routing;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using CKEditor.NET;
	using AjaxControlToolkit;

    /// <summary>
    /// decisionmakingdetails_aspx 元のパス: DecisionMakingDetails.aspx
    /// </summary>
    public class decisionmakingdetails_aspx : DecisionMakingDetails, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler
    {
        /// <summary>
        /// Holds the wrapped form of the twenty dependency paths. The first instance constructed
        /// fills it, all later instances of the page type share it, and FrameworkInitialize hands
        /// it on for every request.
        /// </summary>
        private static object __fileDependencies;

        /// <summary>
        /// Becomes true once __fileDependencies is filled, so later constructors skip rebuilding
        /// the list. It is static, so it lasts for the life of the loaded type, not for one
        /// request.
        /// </summary>
        private static bool __initialized;

        /// <summary>
        /// aspxのコンストラクタ
        /// </summary>
        [DebuggerNonUserCode()]
        public decisionmakingdetails_aspx()
        {
            // Set on every instance and before the dependency check, because the virtual path is
            // per-object state, unlike the two static fields.
            this.AppRelativeVirtualPath = "~/DecisionMakingDetails.aspx";
            // Only the first instance builds the list. For example, the page object created for
            // the tenth request finds __initialized already true and goes straight on, reusing the
            // stored list.
            if ((decisionmakingdetails_aspx.__initialized == false))
            {
                // The size must match the twenty assignments below. A user control added to the
                // markup needs a larger array and a new index, or its path is lost or an index
                // falls outside the bounds.
                string[] dependencies = new string[20];
                dependencies[0] = "~/DornenoPendingItemSummary.ascx";
                dependencies[1] = "~/DornenoDecisionMakingApproval.ascx";
                dependencies[2] = "~/DornenoUserImage.ascx";
                dependencies[3] = "~/DornenoDecisionMakingProcess.ascx";
                dependencies[4] = "~/DornenoDMHtmlEditor.ascx";
                dependencies[5] = "~/DornenoSubTitle.ascx";
                dependencies[6] = "~/DornenoThumbnailViewer.ascx";
                dependencies[7] = "~/WfItemNotes.ascx";
                dependencies[8] = "~/DornenoButtonBar.ascx";
                dependencies[9] = "~/DornenoModalPopup.ascx";
                // The page's own markup file is listed alongside the user controls it embeds, so a
                // change to it is tracked the same way as a change to any of them.
                dependencies[10] = "~/DecisionMakingDetails.aspx";
                dependencies[11] = "~/DornenoDMApprovalRouteItem.ascx";
                dependencies[12] = "~/DornenoBookTable.ascx";
                dependencies[13] = "~/MiraTixDropDown.ascx";
                dependencies[14] = "~/DornenoDecisionMakingMeeting.ascx";
                dependencies[15] = "~/DornenoPaginationControl.ascx";
                dependencies[16] = "~/DornenoDMApprovalRoute.ascx";
                dependencies[17] = "~/EditFormFieldDescription.ascx";
                dependencies[18] = "~/WfSingleItemNote.ascx";
                dependencies[19] = "~/DornenoDecisionMakingConcept.ascx";
                // Converts the plain path array into the form that AddWrappedFileDependencies
                // accepts. The result is stored before the flag is set, so the flag never reads
                // true while the list is still missing.
                decisionmakingdetails_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                decisionmakingdetails_aspx.__initialized = true;
            }
        }

        /// <summary>
        /// Exposes the current request's profile typed as DefaultProfile. The getter reads Context
        /// on each access, so it always reflects the request this page object is serving.
        /// </summary>
        protected DefaultProfile Profile
        {
            [DebuggerNonUserCode()]
            get
            {
                // An explicit cast: a profile object of any other type throws InvalidCastException
                // here instead of producing null.
                return ((DefaultProfile)(this.Context.Profile));
            }
        }

        /// <summary>
        /// Exposes the request's application object typed as global_asax, so page code can reach
        /// its members without casting at each use.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            [DebuggerNonUserCode()]
            get
            {
                // The same cast rule applies: an application instance of another type throws
                // instead of giving null.
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// Creates the first of two web service references. Once it is in the script manager's
        /// Services collection, the page emits a client-side proxy for that service.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.ServiceReference __BuildControl__control3()
        {
            System.Web.UI.ServiceReference __ctrl;
            __ctrl = new System.Web.UI.ServiceReference();
            // The path is application-relative and resolved from the site root, so the service
            // file has to stay at this location.
            __ctrl.Path = "~/WebServices/EditFormServices.asmx";
            return __ctrl;
        }

        /// <summary>
        /// Builds the second service reference the same way as the first, for a different service
        /// file.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.ServiceReference __BuildControl__control4()
        {
            System.Web.UI.ServiceReference __ctrl;
            __ctrl = new System.Web.UI.ServiceReference();
            __ctrl.Path = "~/WebServices/BackgroundService.asmx";
            return __ctrl;
        }

        /// <summary>
        /// Fills the service collection handed in by __BuildControlsmDecisionMakingDetail. It
        /// appends instead of replacing, so the two references follow anything already present, in
        /// the order first then second.
        /// </summary>
        [DebuggerNonUserCode()]
        private void __BuildControl__control2(System.Web.UI.ServiceReferenceCollection __ctrl)
        {
            // Each reference is built by its own method and added at once, so a failure building
            // the second leaves the first already in the collection.
            System.Web.UI.ServiceReference __ctrl1 = this.__BuildControl__control3();
            __ctrl.Add(__ctrl1);
            System.Web.UI.ServiceReference __ctrl2 = this.__BuildControl__control4();
            __ctrl.Add(__ctrl2);
        }

        /// <summary>
        /// smDecisionMakingDetail コントロールのビルド
        /// </summary>
        /// <returns>
        /// System.Web.UI.Control を返します。
        /// </returns>
        [DebuggerNonUserCode()]
        private Dorneno.TorraDex.DornenoScriptManager __BuildControlsmDecisionMakingDetail()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            Dorneno.TorraDex.DornenoScriptManager __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((Dorneno.TorraDex.DornenoScriptManager)(((System.IServiceProvider)null).GetService(typeof(Dorneno.TorraDex.DornenoScriptManager))));
            }
            else
            {
                // A new script manager is constructed for each page object, so none of its
                // settings carry over from an earlier request.
                __ctrl = new Dorneno.TorraDex.DornenoScriptManager();
            }
            // The field is assigned before ID and options are set, so the base page's
            // smDecisionMakingDetail refers to this exact instance from the moment it exists.
            this.smDecisionMakingDetail = __ctrl;
            // Ties the control to this page as its template owner; relative paths the control
            // resolves are then taken relative to this page.
            __ctrl.TemplateControl = this;
            // Applies any stylesheet-theme skin for this control type before the explicit settings
            // below, so the values set in code afterwards win over the skin.
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "smDecisionMakingDetail";
            // Script globalization and localization make the script manager send culture
            // information and culture-specific scripts, so client-side number and date formatting
            // follows the request's current culture.
            __ctrl.EnableScriptGlobalization = true;
            __ctrl.EnableScriptLocalization = true;
            // The service collection is filled last, after the other properties, through
            // __BuildControl__control2.
            this.__BuildControl__control2(__ctrl.Services);
            // Returned to __BuildControlDecisionMakingContent, which adds it ahead of every other
            // server control in the content; an UpdatePanel requires a script manager to appear
            // before it in the page.
            return __ctrl;
        }

        /// <summary>
        /// wpDornenoSubTitle コントロールのビルド
        /// </summary>
        /// <returns>
        /// System.Web.UI.Control を返します。
        /// </returns>
        [DebuggerNonUserCode()]
        private global::ASP.DornenoSubTitle __BuildControlwpDornenoSubTitle()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            global::ASP.DornenoSubTitle __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((global::ASP.DornenoSubTitle)(((System.IServiceProvider)null).GetService(typeof(global::ASP.DornenoSubTitle))));
            }
            else
            {
                __ctrl = new global::ASP.DornenoSubTitle();
            }
            // Stored in wpDornenoSubTitle before any property is set, like the other builders.
            this.wpDornenoSubTitle = __ctrl;
            // User controls are initialized against the page instead of getting TemplateControl
            // directly; this happens before the properties below are assigned.
            __ctrl.InitializeAsUserControl(this.Page);
            __ctrl.ID = "wpDornenoSubTitle";
            __ctrl.Visible = true;
            // Picks the layout without a return link from the control's SubTitleType enumeration;
            // changing the member here changes how the sub-title renders on every request.
            __ctrl.LayoutType = Dorneno.TorraDex.DornenoSubTitle.SubTitleType.WithoutReturnUrl;
            return __ctrl;
        }

        /// <summary>
        /// divSubTitleMargin コントロールのビルド
        /// </summary>
        /// <returns>
        /// System.Web.UI.Control を返します。
        /// </returns>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivSubTitleMargin()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            // A plain server-side div with no children that only adds spacing through its class.
            // Because it has a field, code can still hide it or change its attributes.
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divSubTitleMargin = __ctrl;
            __ctrl.TemplateControl = this;
            __ctrl.ID = "divSubTitleMargin";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "row singlemargin");
            return __ctrl;
        }

        /// <summary>
        /// wpDornenoPendingItemSummary コントロールのビルド
        /// </summary>
        /// <returns>
        /// System.Web.UI.Control を返します。
        /// </returns>
        [DebuggerNonUserCode()]
        private global::Dorneno.TorraDex.DornenoPendingItemSummary __BuildControlwpDornenoPendingItemSummary()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            global::Dorneno.TorraDex.DornenoPendingItemSummary __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((global::Dorneno.TorraDex.DornenoPendingItemSummary)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoPendingItemSummary))));
            }
            else
            {
                __ctrl = new global::Dorneno.TorraDex.DornenoPendingItemSummary();
            }
            // Stored in wpDornenoPendingItemSummary, so the base page can fill the summary through
            // that field.
            this.wpDornenoPendingItemSummary = __ctrl;
            __ctrl.InitializeAsUserControl(this.Page);
            __ctrl.ID = "wpDornenoPendingItemSummary";
            // Visible is set explicitly to true as written in the markup; code can still hide the
            // summary later in the life cycle.
            __ctrl.Visible = true;
            return __ctrl;
        }

        /// <summary>
        /// hdnCurStepIdx コントロールのビルド
        /// </summary>
        /// <returns>
        /// System.Web.UI.Control を返します。
        /// </returns>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhdnCurStepIdx()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            System.Web.UI.WebControls.HiddenField __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.HiddenField))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.HiddenField();
            }
            // Stored in hdnCurStepIdx. A HiddenField carries its Value through the form post, so a
            // value written by client script or by the server can be read on the next postback.
            this.hdnCurStepIdx = __ctrl;
            __ctrl.TemplateControl = this;
            // Keeps the default ClientIDMode, so its rendered id is built from its naming
            // containers, not from the ID alone, unlike btnPostback and upDMD.
            __ctrl.ID = "hdnCurStepIdx";
            return __ctrl;
        }

        /// <summary>
        /// hdnPendingItemKey コントロールのビルド
        /// </summary>
        /// <returns>
        /// System.Web.UI.Control を返します。
        /// </returns>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhdnPendingItemKey()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            System.Web.UI.WebControls.HiddenField __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.HiddenField))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.HiddenField();
            }
            // Built like hdnCurStepIdx. Both fields sit outside upDMD, so a partial update of that
            // panel does not re-render them, although their values are still posted with the whole
            // form.
            this.hdnPendingItemKey = __ctrl;
            __ctrl.TemplateControl = this;
            __ctrl.ID = "hdnPendingItemKey";
            return __ctrl;
        }

        /// <summary>
        /// btnPostback コントロールのビルド
        /// </summary>
        /// <returns>
        /// System.Web.UI.Control を返します。
        /// </returns>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button __BuildControlbtnPostback()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            System.Web.UI.WebControls.Button __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Button))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.Button();
            }
            // Stored in btnPostback. The button belongs to upDMD's content, so a click on it
            // becomes an asynchronous postback that refreshes that panel.
            this.btnPostback = __ctrl;
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "btnPostback";
            // Static mode makes the rendered id exactly btnPostback whatever containers surround
            // it, so client script can find the button by that literal id even though it is styled
            // out of view.
            __ctrl.ClientIDMode = System.Web.UI.ClientIDMode.Static;
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "display:none;");
            // Removing the handler before adding it keeps exactly one subscription, so
            // btnPostback_Click runs once per click even if the handler had been attached earlier.
            __ctrl.Click -= new System.EventHandler(this.btnPostback_Click);
            __ctrl.Click += new System.EventHandler(this.btnPostback_Click);
            return __ctrl;
        }

        /// <summary>
        /// Header slot of the Wizard's layout template. The Wizard finds it by the ID
        /// headerPlaceHolder and puts its header there, so the ID has to stay as written.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.PlaceHolder __BuildControl__control7()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            System.Web.UI.WebControls.PlaceHolder __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.PlaceHolder)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.PlaceHolder))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.PlaceHolder();
            }
            __ctrl.TemplateControl = this;
            __ctrl.ID = "headerPlaceHolder";
            return __ctrl;
        }

        /// <summary>
        /// Side bar slot, found by the ID sideBarPlaceHolder. The Wizard places the instantiated
        /// side bar template, the SideBarList status bar, into it.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.PlaceHolder __BuildControl__control8()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            System.Web.UI.WebControls.PlaceHolder __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.PlaceHolder)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.PlaceHolder))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.PlaceHolder();
            }
            __ctrl.TemplateControl = this;
            __ctrl.ID = "sideBarPlaceHolder";
            return __ctrl;
        }

        /// <summary>
        /// An empty span in the properties header. It has an ID but no field, so code can reach it
        /// only by searching its container.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control11()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            __ctrl.ID = "spanPropertiesHeader";
            return __ctrl;
        }

        /// <summary>
        /// Builds the properties header row and nests the span from __BuildControl__control11 as
        /// its only child.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control10()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            __ctrl.ID = "divPropertiesHeader";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "row separatorrow bottommargin");
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1 = this.__BuildControl__control11();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The span is added through the parser interface, the same way markup children are, so
            // it becomes a child of the header div.
            __parser.AddParsedSubObject(__ctrl1);
            return __ctrl;
        }

        /// <summary>
        /// An empty container div for properties. Like the header span it has no field and no
        /// children, so any content has to be added after finding it by ID.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control12()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            __ctrl.ID = "divPropertiesContainer";
            return __ctrl;
        }

        /// <summary>
        /// A status button for the properties area, built hidden and with no field or click handler
        /// here. It does nothing until code finds it and configures it.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button __BuildControl__control13()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            System.Web.UI.WebControls.Button __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Button))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.Button();
            }
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "btnStatus";
            __ctrl.CssClass = "button green right";
            // Visible false means the button renders no markup at all; it is not just hidden with
            // CSS.
            __ctrl.Visible = false;
            return __ctrl;
        }

        /// <summary>
        /// divProperties コントロールのビルド
        /// </summary>
        /// <returns>
        /// System.Web.UI.Control を返します。
        /// </returns>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control9()
        {
            // Root of the properties block in the layout template. It is not stored in a field, so
            // the base page can reach it only through the Wizard's layout controls.
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            __ctrl.TemplateControl = this;
            __ctrl.ID = "divProperties";
            // With Visible false the whole block, including header, container and status button,
            // is left out of the output until code makes it visible.
            __ctrl.Visible = false;
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "col_12 last");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "background-color: white;");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Children are added in markup order: whitespace, header row, container, then a
            // literal that opens a plain div.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("  \r\n        "));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1 = this.__BuildControl__control10();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl2 = this.__BuildControl__control12();
            __parser.AddParsedSubObject(__ctrl2);
            // This literal opens a div whose closing tag comes in the literal after the button, so
            // btnStatus renders inside it. Any control inserted between the two literals would
            // land in that div too.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <div class=\"col_12 last\" style=\"background-color: white;\">\r\n          "));
            System.Web.UI.WebControls.Button __ctrl3 = this.__BuildControl__control13();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        </div>\r\n      "));
            return __ctrl;
        }

        /// <summary>
        /// Step slot, found by the ID WizardStepPlaceHolder. The active step's content is rendered
        /// here, so the ID cannot change.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.PlaceHolder __BuildControl__control14()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            System.Web.UI.WebControls.PlaceHolder __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.PlaceHolder)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.PlaceHolder))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.PlaceHolder();
            }
            __ctrl.TemplateControl = this;
            __ctrl.ID = "WizardStepPlaceHolder";
            return __ctrl;
        }

        /// <summary>
        /// Navigation slot, found by the ID navigationPlaceHolder. The Wizard places its navigation
        /// buttons here.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.PlaceHolder __BuildControl__control15()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            System.Web.UI.WebControls.PlaceHolder __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.PlaceHolder)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.PlaceHolder))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.PlaceHolder();
            }
            __ctrl.TemplateControl = this;
            __ctrl.ID = "navigationPlaceHolder";
            return __ctrl;
        }

        /// <summary>
        /// Layout template for wz, called whenever the Wizard instantiates its layout. It fills the
        /// given container with the header row, the side bar row, the hidden properties block, and
        /// a row holding the step content followed by navigation. Rows open in one literal and
        /// close in a later one, so each placeholder's position in this sequence decides which row
        /// it lands in.
        /// </summary>
        [DebuggerNonUserCode()]
        private void __BuildControl__control6(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      <div class=\"row\">\r\n        <div class=\"twelvecol last\">\r\n          "));
            System.Web.UI.WebControls.PlaceHolder __ctrl1 = this.__BuildControl__control7();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        </div>\r\n      </div>\r\n      <div class=\"row\">\r\n        "));
            System.Web.UI.WebControls.PlaceHolder __ctrl2 = this.__BuildControl__control8();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      </div>\r\n      <div class=\"row singlesmallmargin\"></div> \r\n       \r\n      \r\n      "));
            // The properties block sits between the side bar and the step content, so once made
            // visible it shows above the active step.
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl3 = this.__BuildControl__control9();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      \r\n      <div class=\"row default\" id=\"default\">  \r\n        "));
            System.Web.UI.WebControls.PlaceHolder __ctrl4 = this.__BuildControl__control14();
            __parser.AddParsedSubObject(__ctrl4);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        \r\n        "));
            System.Web.UI.WebControls.PlaceHolder __ctrl5 = this.__BuildControl__control15();
            __parser.AddParsedSubObject(__ctrl5);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      </div>\r\n    "));
        }

        /// <summary>
        /// Grey status marker of a side bar item that is not selected. The selected item's marker
        /// from __BuildControl__control29 has the same ID but a different class.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control20()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            __ctrl.ID = "divStatus";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "statesgray");
            return __ctrl;
        }

        /// <summary>
        /// Link button of an unselected step. The Wizard looks for a button with the ID
        /// SideBarButton in each side bar item and uses it to move to that step, so the ID is
        /// fixed.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.LinkButton __BuildControl__control23()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            System.Web.UI.WebControls.LinkButton __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.LinkButton)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.LinkButton))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.LinkButton();
            }
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "SideBarButton";
            // The text comes from the markup. Text shown per step has to be set after the template
            // is built, for example in the ItemDataBound handler wired on SideBarList.
            __ctrl.Text = "Test";
            __ctrl.Enabled = true;
            __ctrl.CssClass = "pendingitemstatustext";
            return __ctrl;
        }

        /// <summary>
        /// A table-row div holding the step link in one cell. The cell is literal markup, so the
        /// link has no server-side cell parent.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control22()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            __ctrl.ID = "divStatusLabel";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "display:table-row;");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t<div style=\"display:table-cell;\">\r\n\t\t\t\t\t\t\t\t\t\t\t"));
            System.Web.UI.WebControls.LinkButton __ctrl1 = this.__BuildControl__control23();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t </div>\r\n\t\t\t\t\t\t\t\t\t"));
            return __ctrl;
        }

        /// <summary>
        /// End-date label of an unselected item. It starts with empty text and is reachable only by
        /// searching the item for lblStatusEndDate.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControl__control25()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            System.Web.UI.WebControls.Label __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.Label();
            }
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "lblStatusEndDate";
            __ctrl.CssClass = "pendingitemstatusenddatetext";
            __ctrl.Text = "";
            return __ctrl;
        }

        /// <summary>
        /// Second table row, holding the end date. It is hidden on the server side, so the row and
        /// its label are absent from the output until code sets it visible.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control24()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            __ctrl.ID = "divStatusEndDate";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "display:table-row;");
            __ctrl.Visible = false;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n\t\t\t\t\t\t\t\t\t\t<div style=\"display:table-cell;\"> \r\n\t\t\t\t\t\t\t\t\t\t\t"));
            System.Web.UI.WebControls.Label __ctrl1 = this.__BuildControl__control25();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t</div>\r\n\t\t\t\t\t\t\t\t\t"));
            return __ctrl;
        }

        /// <summary>
        /// Label column of an unselected item. It stacks the link row above the end-date row inside
        /// a div with class statuslabel.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control21()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            __ctrl.ID = "divLabel";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "statuslabel");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1 = this.__BuildControl__control22();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl2 = this.__BuildControl__control24();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
            return __ctrl;
        }

        /// <summary>
        /// Progress image of an unselected item. The ~ prefix resolves against the application
        /// root, and the file differs from the one used by the selected template.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Image __BuildControl__control26()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            System.Web.UI.WebControls.Image __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.Image)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Image))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.Image();
            }
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "imgSeparator";
            __ctrl.ImageUrl = "~/images/DecisionMaking/progress@2x.png";
            __ctrl.CssClass = "pendingitemprogressbar";
            return __ctrl;
        }

        /// <summary>
        /// Root element of an unselected side bar item: marker, label column, then the progress
        /// image inside the literal divprg div. With the five steps added in
        /// __BuildControl__control36, five items at the inline width of 20% each add up to 100% of
        /// the row.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control19()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            __ctrl.TemplateControl = this;
            __ctrl.ID = "dlstStatus";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "statusbar");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "width: 20%;");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1 = this.__BuildControl__control20();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n\t\t\t\t\t\t\t\t\r\n\t\t\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl2 = this.__BuildControl__control21();
            __parser.AddParsedSubObject(__ctrl2);
            // This literal opens the progress div and the next literal closes it, so the image
            // from __BuildControl__control26 renders inside it.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\r\n\t\t\t\t\t\t\t\t<div id=\"divprg\" class=\"statusprogress\">\r\n\t\t\t\t\t\t\t\t\t"));
            System.Web.UI.WebControls.Image __ctrl3 = this.__BuildControl__control26();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t</div>\r\n              "));
            return __ctrl;
        }

        /// <summary>
        /// Item template for SideBarList. The DataList calls it once for each unselected item, each
        /// time into a new item container. Each DataListItem is a naming container, so the repeated
        /// IDs such as dlstStatus and SideBarButton do not clash between items.
        /// </summary>
        [DebuggerNonUserCode()]
        private void __BuildControl__control18(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\r\n              "));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1 = this.__BuildControl__control19();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\r\n            "));
        }

        /// <summary>
        /// Marker for the selected item. It has the same ID, divStatus, as the unselected marker,
        /// so a lookup by ID inside any item finds whichever marker that item has.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control29()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            __ctrl.ID = "divStatus";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "activestatusbar");
            return __ctrl;
        }

        /// <summary>
        /// Link of the selected item, with the same ID, text and class as the unselected link plus
        /// an inline colour that sets the current step apart.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.LinkButton __BuildControl__control32()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            System.Web.UI.WebControls.LinkButton __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.LinkButton)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.LinkButton))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.LinkButton();
            }
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "SideBarButton";
            __ctrl.Text = "Test";
            __ctrl.Enabled = true;
            __ctrl.CssClass = "pendingitemstatustext";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "color : #0AA5C3");
            return __ctrl;
        }

        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control31()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            __ctrl.ID = "divStatusLabel";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "display:table-row;");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t<div style=\"display:table-cell;\">\r\n\t\t\t\t\t\t\t\t\t\t\t"));
            System.Web.UI.WebControls.LinkButton __ctrl1 = this.__BuildControl__control32();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t </div>\r\n\t\t\t\t\t\t\t\t\t"));
            return __ctrl;
        }

        /// <summary>
        /// End-date label of the selected item, with the same ID and empty starting text as the
        /// unselected label, so code that handles one kind of item works for both.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControl__control34()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            System.Web.UI.WebControls.Label __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.Label();
            }
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "lblStatusEndDate";
            __ctrl.CssClass = "pendingitemstatusenddatetext";
            __ctrl.Text = "";
            return __ctrl;
        }

        /// <summary>
        /// Hidden end-date row of the selected item. Like its unselected counterpart, it produces
        /// no markup until code sets it visible.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control33()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            __ctrl.ID = "divStatusEndDate";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "display:table-row;");
            __ctrl.Visible = false;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t<div style=\"display:table-cell;\"> \r\n\t\t\t\t\t\t\t\t\t\t\t"));
            System.Web.UI.WebControls.Label __ctrl1 = this.__BuildControl__control34();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t</div>\r\n\t\t\t\t\t\t\t\t\t"));
            return __ctrl;
        }

        /// <summary>
        /// Label column of the selected item, stacking the link row and the end-date row in the
        /// same statuslabel div structure.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control30()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            __ctrl.ID = "divLabel";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "statuslabel");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("  \r\n\t\t\t\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1 = this.__BuildControl__control31();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\t\t\r\n                  \r\n                  "));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl2 = this.__BuildControl__control33();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                  \r\n\t\t\t\t\t\t\t"));
            return __ctrl;
        }

        /// <summary>
        /// Progress image of the selected item. It points to a different image file from the
        /// unselected one but keeps the same ID and CSS class.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Image __BuildControl__control35()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            System.Web.UI.WebControls.Image __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.Image)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Image))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.Image();
            }
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "imgSeparator";
            __ctrl.ImageUrl = "~/images/HandlerUI/progress-wg@2x.png";
            __ctrl.CssClass = "pendingitemprogressbar";
            return __ctrl;
        }

        /// <summary>
        /// Root of the selected item. It has the same ID and width as the unselected root plus the
        /// activestatusbar class, so styling, not structure, marks the current step.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control28()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            __ctrl.TemplateControl = this;
            __ctrl.ID = "dlstStatus";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "statusbar activestatusbar");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "width: 20%;");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1 = this.__BuildControl__control29();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("  \r\n\t\t\t\t\t\t\t\r\n\t\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl2 = this.__BuildControl__control30();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\r\n\t\t\t\t\t\t\t<div id=\"divprg\" class=\"statusprogress\">\r\n\t\t\t\t\t\t\t\t"));
            System.Web.UI.WebControls.Image __ctrl3 = this.__BuildControl__control35();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t</div>\r\n\t\t\t\t\t\t"));
            return __ctrl;
        }

        /// <summary>
        /// Selected item template, used for the one item whose index matches the DataList's
        /// selected index. Example: with five steps and the third one active,
        /// __BuildControl__control18 runs four times and this method runs once.
        /// </summary>
        [DebuggerNonUserCode()]
        private void __BuildControl__control27(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\r\n\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1 = this.__BuildControl__control28();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\r\n            "));
        }

        /// <summary>
        /// SideBarList コントロールのビルド
        /// </summary>
        /// <returns>
        /// System.Web.UI.Control を返します。
        /// </returns>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.DataList __BuildControl__control17()
        {
            // The DataList of the side bar template. It is not stored in a field, so code reaches
            // it through the Wizard or through the item events wired below.
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            System.Web.UI.WebControls.DataList __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.DataList)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.DataList))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.DataList();
            }
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            // Both assignments wrap builder methods as templates, so __BuildControl__control18 and
            // __BuildControl__control27 run only when items are created, not at this point.
            __ctrl.ItemTemplate = new CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control18));
            __ctrl.SelectedItemTemplate = new CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control27));
            // The Wizard looks for a DataList with the ID SideBarList in its side bar template and
            // binds it to the steps, so this ID is required.
            __ctrl.ID = "SideBarList";
            __ctrl.RepeatDirection = System.Web.UI.WebControls.RepeatDirection.Horizontal;
            // Flow layout in the horizontal direction renders the items one after another without
            // a table, which lets the 20% inline widths place the five status blocks side by side.
            __ctrl.RepeatLayout = System.Web.UI.WebControls.RepeatLayout.Flow;
            // Removing and then adding the handler keeps exactly one SideBarList_ItemDataBound
            // subscription. It runs after each item's template has been instantiated, when the IDs
            // inside that item can be found.
            __ctrl.ItemDataBound -= new System.Web.UI.WebControls.DataListItemEventHandler(this.SideBarList_ItemDataBound);
            __ctrl.ItemDataBound += new System.Web.UI.WebControls.DataListItemEventHandler(this.SideBarList_ItemDataBound);
            return __ctrl;
        }

        /// <summary>
        /// SideBarList コントロールのビルド
        /// </summary>
        /// <param name="__ctrl">
        /// ビルド対象のコントロール
        /// </param>
        /// <returns>
        /// なし
        /// </returns>
        [DebuggerNonUserCode()]
        private void __BuildControl__control16(System.Web.UI.Control __ctrl)
        {
            // Side bar template for wz. It wraps SideBarList in a full-width row so the status bar
            // spans the content width.
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("      \r\n      <div class=\"row StatusbarMaindiv\"> \r\n        <div class=\"twelvecol last\">\r\n          "));
            System.Web.UI.WebControls.DataList __ctrl1 = this.__BuildControl__control17();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        </div>\r\n      </div>  \r\n\t\t\t\r\n\t\t\t   \r\n    "));
        }

        /// <summary>
        /// User control for the concept step, stored in wpConceptTab and built invisible. Code has
        /// to make it visible before any of it renders, even while its step is active.
        /// </summary>
        [DebuggerNonUserCode()]
        private DornenoDecisionMakingConcept __BuildControlwpConceptTab()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            DornenoDecisionMakingConcept __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((DornenoDecisionMakingConcept)(((System.IServiceProvider)null).GetService(typeof(DornenoDecisionMakingConcept))));
            }
            else
            {
                __ctrl = new DornenoDecisionMakingConcept();
            }
            this.wpConceptTab = __ctrl;
            __ctrl.InitializeAsUserControl(this.Page);
            __ctrl.ID = "wpConceptTab";
            __ctrl.Visible = false;
            return __ctrl;
        }

        /// <summary>
        /// First wizard step, at index 0 of WizardSteps. Its only server child is wpConceptTab,
        /// wrapped in literal row markup.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.WizardStep __BuildControlwzsConcept()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            System.Web.UI.WebControls.WizardStep __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.WizardStep)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.WizardStep))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.WizardStep();
            }
            this.wzsConcept = __ctrl;
            __ctrl.ID = "wzsConcept";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("  \r\n            \r\n      <div class=\"row\">            \r\n        "));
            DornenoDecisionMakingConcept __ctrl1 = this.__BuildControlwpConceptTab();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        </div>\r\n        \r\n      "));
            return __ctrl;
        }

        /// <summary>
        /// User control for the approval step, stored in wpApprovalTab and, like the other step
        /// controls, built invisible.
        /// </summary>
        [DebuggerNonUserCode()]
        private DornenoDecisionMakingApproval __BuildControlwpApprovalTab()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            DornenoDecisionMakingApproval __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((DornenoDecisionMakingApproval)(((System.IServiceProvider)null).GetService(typeof(DornenoDecisionMakingApproval))));
            }
            else
            {
                __ctrl = new DornenoDecisionMakingApproval();
            }
            this.wpApprovalTab = __ctrl;
            __ctrl.InitializeAsUserControl(this.Page);
            __ctrl.ID = "wpApprovalTab";
            __ctrl.Visible = false;
            return __ctrl;
        }

        /// <summary>
        /// Second step, at index 1. It wraps wpApprovalTab in a row div, the same way the concept
        /// step does.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.WizardStep __BuildControlwzsApprove()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            System.Web.UI.WebControls.WizardStep __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.WizardStep)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.WizardStep))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.WizardStep();
            }
            this.wzsApprove = __ctrl;
            __ctrl.ID = "wzsApprove";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("      \r\n            \r\n      <div class=\"row\"> \r\n        "));
            DornenoDecisionMakingApproval __ctrl1 = this.__BuildControlwpApprovalTab();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        </div>\r\n        \r\n      "));
            return __ctrl;
        }

        /// <summary>
        /// User control for the meeting step, stored in wpMeetingTab and built invisible.
        /// </summary>
        [DebuggerNonUserCode()]
        private DornenoDecisionMakingMeeting __BuildControlwpMeetingTab()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            DornenoDecisionMakingMeeting __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((DornenoDecisionMakingMeeting)(((System.IServiceProvider)null).GetService(typeof(DornenoDecisionMakingMeeting))));
            }
            else
            {
                __ctrl = new DornenoDecisionMakingMeeting();
            }
            this.wpMeetingTab = __ctrl;
            __ctrl.InitializeAsUserControl(this.Page);
            __ctrl.ID = "wpMeetingTab";
            __ctrl.Visible = false;
            return __ctrl;
        }

        /// <summary>
        /// Third step, at index 2. Unlike the first two steps, its user control is surrounded only
        /// by whitespace literals, with no row div.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.WizardStep __BuildControlwzsCollect()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            System.Web.UI.WebControls.WizardStep __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.WizardStep)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.WizardStep))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.WizardStep();
            }
            this.wzsCollect = __ctrl;
            __ctrl.ID = "wzsCollect";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            DornenoDecisionMakingMeeting __ctrl1 = this.__BuildControlwpMeetingTab();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n      "));
            return __ctrl;
        }

        /// <summary>
        /// User control for the process step, stored in wpProcessTab and built invisible.
        /// </summary>
        [DebuggerNonUserCode()]
        private DornenoDecisionMakingProcess __BuildControlwpProcessTab()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            DornenoDecisionMakingProcess __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((DornenoDecisionMakingProcess)(((System.IServiceProvider)null).GetService(typeof(DornenoDecisionMakingProcess))));
            }
            else
            {
                __ctrl = new DornenoDecisionMakingProcess();
            }
            this.wpProcessTab = __ctrl;
            __ctrl.InitializeAsUserControl(this.Page);
            __ctrl.ID = "wpProcessTab";
            __ctrl.Visible = false;
            return __ctrl;
        }

        /// <summary>
        /// Fourth step, at index 3, holding wpProcessTab with no row wrapper.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.WizardStep __BuildControlwzsProcess()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            System.Web.UI.WebControls.WizardStep __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.WizardStep)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.WizardStep))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.WizardStep();
            }
            this.wzsProcess = __ctrl;
            __ctrl.ID = "wzsProcess";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        \r\n\t\t\t  "));
            DornenoDecisionMakingProcess __ctrl1 = this.__BuildControlwpProcessTab();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            return __ctrl;
        }

        /// <summary>
        /// Decision step control. It has the same type as wpConceptTab but is a separate instance
        /// with its own ID and field, so each step keeps its own state.
        /// </summary>
        [DebuggerNonUserCode()]
        private DornenoDecisionMakingConcept __BuildControlwpDecisionTab()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            DornenoDecisionMakingConcept __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((DornenoDecisionMakingConcept)(((System.IServiceProvider)null).GetService(typeof(DornenoDecisionMakingConcept))));
            }
            else
            {
                __ctrl = new DornenoDecisionMakingConcept();
            }
            this.wpDecisionTab = __ctrl;
            __ctrl.InitializeAsUserControl(this.Page);
            __ctrl.ID = "wpDecisionTab";
            __ctrl.Visible = false;
            return __ctrl;
        }

        /// <summary>
        /// Fifth and last step, at index 4, holding wpDecisionTab.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.WizardStep __BuildControlwzsDecision()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            System.Web.UI.WebControls.WizardStep __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.WizardStep)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.WizardStep))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.WizardStep();
            }
            this.wzsDecision = __ctrl;
            __ctrl.ID = "wzsDecision";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            DornenoDecisionMakingConcept __ctrl1 = this.__BuildControlwpDecisionTab();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n      "));
            return __ctrl;
        }

        /// <summary>
        /// Adds the five steps in the order Concept, Approve, Collect, Process, Decision. That
        /// order fixes each step's index, so reordering these calls changes which step an
        /// ActiveStepIndex value selects and the order of the side bar items.
        /// </summary>
        [DebuggerNonUserCode()]
        private void __BuildControl__control36(System.Web.UI.WebControls.WizardStepCollection __ctrl)
        {
            System.Web.UI.WebControls.WizardStep __ctrl1 = this.__BuildControlwzsConcept();
            __ctrl.Add(__ctrl1);
            System.Web.UI.WebControls.WizardStep __ctrl2 = this.__BuildControlwzsApprove();
            __ctrl.Add(__ctrl2);
            System.Web.UI.WebControls.WizardStep __ctrl3 = this.__BuildControlwzsCollect();
            __ctrl.Add(__ctrl3);
            System.Web.UI.WebControls.WizardStep __ctrl4 = this.__BuildControlwzsProcess();
            __ctrl.Add(__ctrl4);
            System.Web.UI.WebControls.WizardStep __ctrl5 = this.__BuildControlwzsDecision();
            __ctrl.Add(__ctrl5);
        }

        /// <summary>
        /// wz コントロールのビルド
        /// </summary>
        /// <returns>
        /// System.Web.UI.Control を返します。
        /// </returns>
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Wizard __BuildControlwz()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            System.Web.UI.WebControls.Wizard __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.WebControls.Wizard)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Wizard))));
            }
            else
            {
                __ctrl = new System.Web.UI.WebControls.Wizard();
            }
            // Stored in wz before its templates and steps are attached.
            this.wz = __ctrl;
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            // The layout and side bar templates are assigned before the steps are added. Both are
            // only templates here; the Wizard builds them later when it creates its child
            // controls.
            __ctrl.LayoutTemplate = new CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control6));
            __ctrl.SideBarTemplate = new CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control16));
            __ctrl.ID = "wz";
            // Only a CSS class is applied to the navigation buttons. The stylesheet rule for
            // hiddenwizardnavigation decides how they look, and they are still rendered into
            // navigationPlaceHolder.
            __ctrl.NavigationButtonStyle.CssClass = "hiddenwizardnavigation";
            // Fills WizardSteps through __BuildControl__control36, so the step count and order are
            // settled when this method returns.
            this.__BuildControl__control36(__ctrl.WizardSteps);
            return __ctrl;
        }

        /// <summary>
        /// spanCommentsHeader コントロールのビルド
        /// </summary>
        /// <returns>
        /// System.Web.UI.Control を返します。
        /// </returns>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlspanCommentsHeader()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            // Stored in spanCommentsHeader. The span starts empty, so any header text inside the
            // divActivitiesHeader row comes only from code setting it.
            this.spanCommentsHeader = __ctrl;
            __ctrl.TemplateControl = this;
            __ctrl.ID = "spanCommentsHeader";
            return __ctrl;
        }

        /// <summary>
        /// wpIcActivityPane コントロールのビルド
        /// </summary>
        /// <returns>
        /// System.Web.UI.Control を返します。
        /// </returns>
        [DebuggerNonUserCode()]
        private global::ASP.WfItemNotes __BuildControlwpIcActivityPane()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            global::ASP.WfItemNotes __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((global::ASP.WfItemNotes)(((System.IServiceProvider)null).GetService(typeof(global::ASP.WfItemNotes))));
            }
            else
            {
                __ctrl = new global::ASP.WfItemNotes();
            }
            // Notes pane, stored in wpIcActivityPane. Unlike the step controls it keeps its
            // default visibility, so it renders without code having to enable it.
            this.wpIcActivityPane = __ctrl;
            __ctrl.InitializeAsUserControl(this.Page);
            __ctrl.ID = "wpIcActivityPane";
            return __ctrl;
        }

        /// <summary>
        /// upDMD コンテンツのビルド
        /// </summary>
        /// <param name="__ctrl">
        /// ビルド対象のコントロール
        /// </param>
        /// <returns>
        /// なし
        /// </returns>
        [DebuggerNonUserCode()]
        private void __BuildControl__control5(System.Web.UI.Control __ctrl)
        {
            // Content template of upDMD, run when the panel instantiates its content. It adds the
            // hidden postback button first, then wz, then a literal that opens the comments area,
            // the comments header span, the notes pane and the literal that closes the area.
            // Everything added here is re-rendered whenever upDMD updates.
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            System.Web.UI.WebControls.Button __ctrl1 = this.__BuildControlbtnPostback();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
            System.Web.UI.WebControls.Wizard __ctrl2 = this.__BuildControlwz();
            __parser.AddParsedSubObject(__ctrl2);
            // This literal opens two divs. The header div closes right after the span, while the
            // outer column closes only in the final literal, so wpIcActivityPane ends up inside
            // the comments column.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t<div class=\"col_12 last\" style=\"background-color: white;font-size:14px;font-weight:600;\">\r\n\t<div id=\"divActivitiesHeader\" class=\"row separatorrow bottommargin\">"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl3 = this.__BuildControlspanCommentsHeader();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</div>\t\r\n\t\t  "));
            global::ASP.WfItemNotes __ctrl4 = this.__BuildControlwpIcActivityPane();
            __parser.AddParsedSubObject(__ctrl4);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</div>\r\n\r\n  "));
        }

        /// <summary>
        /// upDMD コントロールのビルド
        /// </summary>
        /// <returns>
        /// System.Web.UI.Control を返します。
        /// </returns>
        [DebuggerNonUserCode()]
        private System.Web.UI.UpdatePanel __BuildControlupDMD()
        {
            System.IServiceProvider __serviceProvider = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            System.Web.UI.UpdatePanel __ctrl;
            if ((__serviceProvider != null))
            {
                __ctrl = ((System.Web.UI.UpdatePanel)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.UpdatePanel))));
            }
            else
            {
                __ctrl = new System.Web.UI.UpdatePanel();
            }
            this.upDMD = __ctrl;
            __ctrl.TemplateControl = this;
            // ContentTemplate wraps __BuildControl__control5, so the button, the wizard and the
            // notes are created when the panel builds its content, not when the panel itself is
            // constructed.
            __ctrl.ContentTemplate = new CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control5));
            __ctrl.ID = "upDMD";
            // Static mode keeps the rendered id as upDMD, so client script can refer to the panel
            // by that literal id.
            __ctrl.ClientIDMode = System.Web.UI.ClientIDMode.Static;
            // In conditional mode the panel re-renders during an asynchronous postback only when
            // the postback comes from its own children or code calls Update on it; a partial
            // postback from anywhere else leaves it unchanged.
            __ctrl.UpdateMode = System.Web.UI.UpdatePanelUpdateMode.Conditional;
            return __ctrl;
        }

        /// <summary>
        /// MainContent コンテンツのビルド
        /// </summary>
        /// <param name="__ctrl">
        /// ビルド対象のコントロール
        /// </param>
        /// <returns>
        /// なし
        /// </returns>
        [DebuggerNonUserCode()]
        private void __BuildControlDecisionMakingContent(System.Web.UI.Control __ctrl)
        {
            // Content for the MainContent region, called when the master page instantiates it. The
            // script manager goes first, because upDMD requires one earlier in the page; the other
            // controls follow in display order with literal markup between them.
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            Dorneno.TorraDex.DornenoScriptManager __ctrl1 = this.__BuildControlsmDecisionMakingDetail();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n\r\n"));
            global::ASP.DornenoSubTitle __ctrl2 = this.__BuildControlwpDornenoSubTitle();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl3 = this.__BuildControldivSubTitleMargin();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            global::Dorneno.TorraDex.DornenoPendingItemSummary __ctrl4 = this.__BuildControlwpDornenoPendingItemSummary();
            __parser.AddParsedSubObject(__ctrl4);
            // The separator row is literal HTML, so code cannot hide or change it.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<div class=\"row summarystatusseparator\"></div>\r\n"));
            System.Web.UI.WebControls.HiddenField __ctrl5 = this.__BuildControlhdnCurStepIdx();
            __parser.AddParsedSubObject(__ctrl5);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
            System.Web.UI.WebControls.HiddenField __ctrl6 = this.__BuildControlhdnPendingItemKey();
            __parser.AddParsedSubObject(__ctrl6);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n\r\n"));
            // The UpdatePanel goes last, after the hidden fields, which keeps those fields outside
            // the area a partial update replaces.
            System.Web.UI.UpdatePanel __ctrl7 = this.__BuildControlupDMD();
            __parser.AddParsedSubObject(__ctrl7);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("  \r\n  \r\n"));
        }

        /// <summary>
        /// ___Page コントロールのビルド
        /// </summary>
        /// <param name="__ctrl">
        /// ビルド対象のコントロール
        /// </param>
        /// <returns>
        /// なし
        /// </returns>
        [DebuggerNonUserCode()]
        private void __BuildControlTree(decisionmakingdetails_aspx __ctrl)
        {
            // 暗号化メッセージのなりすまし防止機能を有効化します
            __ctrl.EnableViewStateMac = true;
            // The theme is set here, ahead of the page life cycle, because ASP.NET accepts a
            // change of Theme only up to PreInit.
            __ctrl.Theme = "Dorneno";
            // Culture initialization runs before the content template is registered, so the
            // culture is in place before any control in the content is built.
            this.InitializeCulture();
            // Registers the content for the master page's MainContent placeholder. Only the
            // builder delegate is stored here; no content control exists yet.
            this.AddContentTemplate("MainContent", new CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControlDecisionMakingContent)));
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The page's only direct child is a line break; every visible control lives in the
            // content template.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }

        /// <summary>
        /// フレームワークの初期化
        /// </summary>
        /// <returns>
        /// なし
        /// </returns>
        [DebuggerNonUserCode()]
        protected override void FrameworkInitialize()
        {
            // Base initialization runs first and the control tree is built right after it, so the
            // tree exists before the page life cycle reaches PreInit.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            // Registers the shared dependency list. The constructor always runs before this
            // method, so the static field is already filled by this point.
            this.AddWrappedFileDependencies(decisionmakingdetails_aspx.__fileDependencies);
            // Looks up ValidateRequestMode on Control by reflection and sets it on this page. The
            // null-conditional call skips the assignment, without throwing, when that property is
            // not found.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }

        /// <summary>
        /// ハッシュ関数
        /// </summary>
        /// <returns>
        /// ハッシュ値
        /// </returns>
        [DebuggerNonUserCode()]
        public override int GetTypeHashCode()
        {
            // Returns a fixed constant on every call instead of computing one. The page framework
            // uses the type hash code when validating view state, so the value has to stay the
            // same for this page type across requests.
            return -576868741;
        }

        /// <summary>
        /// リクエストをASP.NETで処理します
        /// </summary>
        /// <returns>
        /// なし
        /// </returns>
        [DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context)
        {
            // Adds nothing to the base handling; the base Page runs the full life cycle for the
            // request, including FrameworkInitialize above.
            base.ProcessRequest(context);
        }
    }
}

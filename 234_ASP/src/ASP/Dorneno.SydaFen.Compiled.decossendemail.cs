/*
 * Builds and renders an email composition form inside the MainContent placeholder of a master
 * page. It has hidden fields for file and option state, a script manager with three web service
 * references, To, Cc, Bcc and Reply-To rows with autocomplete, subject, data and file drop-downs,
 * an HTML editor, checkboxes, and send and cancel buttons. FrameworkInitialize calls
 * __BuildControlTree, which only registers __BuildControlContent1 as the content template. When
 * that template runs, it calls each __BuildControl method, appends the results as children in a
 * fixed order, and hands rendering to __RenderContent1. That method writes the surrounding HTML
 * and renders each child by its index, then writes a script block that passes client IDs and
 * base-page values to the client-side functions the controls call. Click handling and request
 * processing are left to the base page class.
 */
using System;
using System.Diagnostics;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Web.Caching;


namespace ASP {
    using System;
    using System.IO;
    using System.Net.Mail;
    using System.Net.Mime;
    using static Dorneno.BAG.EDIService;
    using Dorneno.TorraDex;
    using static Dorneno.TorraDex.Common;
    using Dorneno.TorraDex.EditFormControls;
    using Dorneno.SydaFen;
    using System.Web.Services;
    using AjaxControlToolkit;
    using System.Xml.XPath;
    using Dorneno.EvdaBex;
    using CKEditor.NET;
    using System.Web.UI.Adapters;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    /// <summary>
    /// Page for composing and sending an email.
    /// </summary>
    public class decossendemail_aspx : Dorneno.SydaFen.DornenoSendEmail, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        /// <summary>
        /// Shared by every instance in the application domain; the first constructor sets it so the
        /// dependency list below is wrapped only once rather than on every request.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Holds the wrapped form of the dependency list, built once by the first constructor and
        /// attached to each page instance in FrameworkInitialize; it stays null until a constructor
        /// has run.
        /// </summary>
        private static object __fileDependencies;
        
        /// <summary>
        /// Sets the page's virtual path on every instance; the one-time static work is guarded by
        /// __initialized.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decossendemail_aspx() {
            // Tilde URLs and relative paths inside this page resolve against this virtual path,
            // not against the class name.
            this.AppRelativeVirtualPath = "~/DornenoSendEmail.aspx";
            // Only the first instance enters this block; later instances reuse the static
            // dependency object.
            if ((decossendemail_aspx.__initialized == false)) {
                // The page file and the two user controls it embeds are listed so that a change to
                // any of them invalidates this page.
                string[] fileDependencies = new string[] {
                        "~/DornenoSendEmail.aspx",
                        "~/DornenoDropDownList.ascx",
                        "~/DornenoHTMLEditor.ascx"};
                // GetWrappedFileDependencies converts the virtual paths into the object form that
                // AddWrappedFileDependencies expects later.
                decossendemail_aspx.__fileDependencies = this.GetWrappedFileDependencies(fileDependencies);
                // Set after the dependencies are stored, so a constructor that sees true also sees
                // a non-null __fileDependencies.
                decossendemail_aspx.__initialized = true;
            }
        }
        
        /// <summary>
        /// Returns the profile of the current request.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            // Returns whatever profile the context carries, cast to DefaultProfile.
            get {
                // The cast throws InvalidCastException if the configured profile object is not a
                // DefaultProfile.
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Returns the application instance of the current request.
        /// </summary>
        protected global_asax ApplicationInstance {
            // Gives typed access to the application object for this request.
            get {
                // The cast assumes the application instance is the global_asax type; any other
                // type throws at the cast.
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Creates a control through the registered web object activator, or directly when there is none.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private static T __CreateControl<T>() where T : new() {
            System.IServiceProvider activator = ((System.IServiceProvider)null);
            if (activator != null) {
                return ((T)(activator.GetService(typeof(T))));
            }
            // The new() constraint lets each control type here be built through its parameterless
            // constructor.
            return new T();
        }
        
        /// <summary>
        /// BuildControlhfSelectedFiles builds an instance of control [hfSelectedFiles] of type [HiddenField]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhfSelectedFiles() {
            // The builder methods below share one pattern: create the control, store it in the
            // page member of the same name, set its properties, and return it so the caller can
            // add it to the tree.
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = __CreateControl<System.Web.UI.WebControls.HiddenField>();
            // The page member is assigned before any property is set, so code that reads
            // hfSelectedFiles later, including the render script, sees the same instance that goes
            // into the tree.
            this.hfSelectedFiles = @__ctrl;
            // Setting TemplateControl to the page makes relative URL and resource resolution for
            // this control go through this page.
            @__ctrl.TemplateControl = this;
            // The server ID is only a part of the ClientID; the render script reads ClientID at
            // render time instead of hard-coding "hfSelectedFiles".
            @__ctrl.ID = "hfSelectedFiles";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlhfSelectedChangedFileNames builds an instance of control [hfSelectedChangedFileNames] of type [HiddenField]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhfSelectedChangedFileNames() {
            // Exposed to client script as hfField in the script block written by __RenderContent1.
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = __CreateControl<System.Web.UI.WebControls.HiddenField>();
            this.hfSelectedChangedFileNames = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "hfSelectedChangedFileNames";
            // Starts as an empty string, so a first render posts back an empty value until client
            // script writes into the field.
            @__ctrl.Value = "";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlhfDataOption builds an instance of control [hfDataOption] of type [HiddenField]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhfDataOption() {
            // Exposed to client script as hfDataOption by the render script.
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = __CreateControl<System.Web.UI.WebControls.HiddenField>();
            this.hfDataOption = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "hfDataOption";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlhfFilesDropDownOption builds an instance of control [hfFilesDropDownOption] of type [HiddenField]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhfFilesDropDownOption() {
            // Exposed to client script as hfFilesFieldDropDownOption by the render script.
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = __CreateControl<System.Web.UI.WebControls.HiddenField>();
            this.hfFilesDropDownOption = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "hfFilesDropDownOption";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlhfVisibleRows builds an instance of control [hfVisibleRows] of type [HiddenField]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhfVisibleRows() {
            // Exposed to client script as hfVisible; the script block pairs it with the row and
            // link IDs for Cc, Bcc and Reply-To.
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = __CreateControl<System.Web.UI.WebControls.HiddenField>();
            this.hfVisibleRows = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "hfVisibleRows";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControl__control3 builds an instance of control [!](no id found ([not available in outFile])) of type [ServiceReference]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.ServiceReference __BuildControl__control3() {
            // A ServiceReference is not a Control, so it is created with new directly and gets no
            // ID, TemplateControl or skin.
            System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new System.Web.UI.ServiceReference();
            // Once this reference is in the ScriptManager's Services collection, the ScriptManager
            // emits a client proxy for the web service at this app-relative path.
            @__ctrl.Path = "~/Webservices/BackgroundService.asmx";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControl__control4 builds an instance of control [!](no id found ([not available in outFile])) of type [ServiceReference]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.ServiceReference __BuildControl__control4() {
            System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new System.Web.UI.ServiceReference();
            // Gives client script a proxy for this autocomplete service path; the three extenders
            // set ContextKey values but no ServicePath or ServiceMethod in this page.
            @__ctrl.Path = "~/WebServices/AutoCompleteServices.asmx";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControl__control5 builds an instance of control [!](no id found ([not available in outFile])) of type [ServiceReference]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.ServiceReference __BuildControl__control5() {
            System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new System.Web.UI.ServiceReference();
            // Gives client script a proxy for this editor service path.
            @__ctrl.Path = "~/WebServices/CkEditorServices.asmx";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControl__control2 builds an instance of control [!](no id found ([not available in outFile])) of type [ServiceReferenceCollection]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control2(System.Web.UI.ServiceReferenceCollection @__ctrl) {
            // Fills the collection it is given in place rather than returning a new one, because
            // the collection belongs to the ScriptManager.
            System.Web.UI.ServiceReference @__ctl1;
            @__ctl1 = this.__BuildControl__control3();
            // References are added in the order To-side services, autocomplete, then editor; each
            // is a separate entry even though all three are built the same way.
            @__ctrl.Add(@__ctl1);
            System.Web.UI.ServiceReference @__ctl2;
            @__ctl2 = this.__BuildControl__control4();
            @__ctrl.Add(@__ctl2);
            System.Web.UI.ServiceReference @__ctl3;
            @__ctl3 = this.__BuildControl__control5();
            @__ctrl.Add(@__ctl3);
        }
        
        /// <summary>
        /// BuildControlScriptManager builds an instance of control [ScriptManager] of type [DornenoScriptManager]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.TorraDex.DornenoScriptManager __BuildControlScriptManager() {
            // Builds the page's script manager and fills its Services collection before the
            // manager is returned and added to the tree.
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl;
            @__ctrl = __CreateControl<global::Dorneno.TorraDex.DornenoScriptManager>();
            // Stored in the ScriptManager member so the rest of the page can reach this instance.
            this.ScriptManager = @__ctrl;
            @__ctrl.TemplateControl = this;
            // Applying the stylesheet skin before ID and other properties means any value set
            // explicitly after this call wins over the skin.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ScriptManager";
            // Passes the manager's own Services collection so the three references are registered
            // on this instance.
            this.__BuildControl__control2(@__ctrl.Services);
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControltblTest builds an instance of control [tblTest] of type [Table]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Table __BuildControltblTest() {
            System.Web.UI.WebControls.Table @__ctrl;
            // Builds an empty table; nothing is added to its rows here, so it renders only what is
            // added before render.
            @__ctrl = __CreateControl<System.Web.UI.WebControls.Table>();
            this.tblTest = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            // Rendered as child index 6, at the top of the margin div, by __RenderContent1.
            @__ctrl.ID = "tblTest";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControllitMail_RegInfo builds an instance of control [litMail_RegInfo] of type [Literal]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal __BuildControllitMail_RegInfo() {
            System.Web.UI.WebControls.Literal @__ctrl;
            // Text is not set here, so this literal renders nothing unless its Text is assigned
            // before render.
            @__ctrl = __CreateControl<System.Web.UI.WebControls.Literal>();
            this.litMail_RegInfo = @__ctrl;
            @__ctrl.TemplateControl = this;
            // Rendered as child index 7, inside the gray header cell of tblMail.
            @__ctrl.ID = "litMail_RegInfo";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControllitMail_EmailFrom builds an instance of control [litMail_EmailFrom] of type [Literal]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal __BuildControllitMail_EmailFrom() {
            System.Web.UI.WebControls.Literal @__ctrl;
            // Unlike most controls on this page, TemplateControl and the skin are not set here;
            // only the ID is assigned.
            @__ctrl = __CreateControl<System.Web.UI.WebControls.Literal>();
            this.litMail_EmailFrom = @__ctrl;
            @__ctrl.ID = "litMail_EmailFrom";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControl__control7 builds an instance of control [!](no id found ([not available in outFile])) of type [HtmlTableCell]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control7() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            // The cell is created with its tag name through the HtmlTableCell constructor; it has
            // no server ID, so it is reachable only through the FROMTR row's Cells.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "LabelStyle");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Children added through AddParsedSubObject render in the order they are added, so the
            // opening bold tag, the literal and the closing tag must stay in this sequence.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                <b>"));
            System.Web.UI.WebControls.Literal @__ctrl1;
            // The literal is built here and placed inside the bold markup, so its text renders in
            // bold.
            @__ctrl1 = this.__BuildControllitMail_EmailFrom();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</b>\r\n              "));
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControllblMail_EmailFrom_Value builds an instance of control [lblMail_EmailFrom_Value] of type [Label]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblMail_EmailFrom_Value() {
            System.Web.UI.WebControls.Label @__ctrl;
            // Read-only label that shows the sender address; its text is not set here.
            @__ctrl = __CreateControl<System.Web.UI.WebControls.Label>();
            this.lblMail_EmailFrom_Value = @__ctrl;
            // The skin is applied before the ID and class attribute, so the class set below is
            // kept even if the skin also sets one.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblMail_EmailFrom_Value";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "efReadOnlyField");
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControl__control8 builds an instance of control [!](no id found ([not available in outFile])) of type [HtmlTableCell]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control8() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            // Value cell of the From row, holding only the sender label between whitespace
            // literals.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.Label @__ctrl1;
            // The label sits between two whitespace literals; removing them changes only the
            // spacing of the output.
            @__ctrl1 = this.__BuildControllblMail_EmailFrom_Value();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n              "));
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControl__control6 builds an instance of control [!](no id found ([not available in outFile])) of type [HtmlTableCellCollection]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control6(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            // The label cell is added first and the value cell second; the order of Add calls is
            // the order of the td elements in the row.
            System.Web.UI.HtmlControls.HtmlTableCell @__ctl10;
            @__ctl10 = this.__BuildControl__control7();
            @__ctrl.Add(@__ctl10);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctl11;
            @__ctl11 = this.__BuildControl__control8();
            @__ctrl.Add(@__ctl11);
        }
        
        /// <summary>
        /// BuildControlFROMTR builds an instance of control [FROMTR] of type [HtmlTableRow]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControlFROMTR() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            // The From row is a server control, so it renders as a tr with the cells built by
            // __BuildControl__control6.
            @__ctrl = __CreateControl<System.Web.UI.HtmlControls.HtmlTableRow>();
            // Stored in FROMTR so the row can be shown or hidden as a unit.
            this.FROMTR = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "FROMTR";
            // Fills the row's own Cells collection rather than a separate list.
            this.__BuildControl__control6(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControllitMail_EmailTo builds an instance of control [litMail_EmailTo] of type [Literal]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal __BuildControllitMail_EmailTo() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = __CreateControl<System.Web.UI.WebControls.Literal>();
            // Label text for the To field; rendered as child index 9 inside bold tags.
            this.litMail_EmailTo = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "litMail_EmailTo";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControltxtMail_EmailTo_Value builds an instance of control [txtMail_EmailTo_Value] of type [TextBox]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtMail_EmailTo_Value() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            // Builds the To address textbox that the aceEmailTo extender targets by server ID.
            @__ctrl = __CreateControl<System.Web.UI.WebControls.TextBox>();
            this.txtMail_EmailTo_Value = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onkeydown", "EditFieldKeyDown(this,event)");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onkeyup", "EditFieldKeyUp(this,event)");
            // Parsing with the invariant culture makes "300px" read the same no matter what
            // culture InitializeCulture sets for the request.
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("300px", global::System.Globalization.CultureInfo.InvariantCulture);
            // Both classes are applied together; the second name is read by client CSS or script,
            // not by this class.
            @__ctrl.CssClass = "editformfield disableclearinput";
            // Renaming this ID requires the same change in aceEmailTo.TargetControlID, which
            // refers to it as a string.
            @__ctrl.ID = "txtMail_EmailTo_Value";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlaceEmailTo builds an instance of control [aceEmailTo] of type [AutoCompleteExtender]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.AutoCompleteExtender __BuildControlaceEmailTo() {
            AjaxControlToolkit.AutoCompleteExtender @__ctrl;
            // Builds the autocomplete extender for the To field.
            @__ctrl = __CreateControl<AjaxControlToolkit.AutoCompleteExtender>();
            this.aceEmailTo = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "aceEmailTo";
            // TargetControlID is a server ID looked up in the same naming container, so it must
            // equal the ID set on txtMail_EmailTo_Value exactly.
            @__ctrl.TargetControlID = "txtMail_EmailTo_Value";
            // The extender sends this key with each completion request; the Cc and Bcc extenders
            // use EMAIL_CC and EMAIL_BCC, so one completion method can tell the three fields
            // apart.
            @__ctrl.ContextKey = "EMAIL_TO";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlcmbDropdownTo builds an instance of control [cmbDropdownTo] of type [HtmlImage]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlImage __BuildControlcmbDropdownTo() {
            System.Web.UI.HtmlControls.HtmlImage @__ctrl;
            // Image beside the To field; it has no server-side click handler here.
            @__ctrl = __CreateControl<System.Web.UI.HtmlControls.HtmlImage>();
            this.cmbDropdownTo = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "cmbDropdownTo";
            // A relative image path, resolved by the browser against the page URL.
            @__ctrl.Src = "images/editform/combobtn.gif";
            // An empty Alt still writes an alt attribute, so the image is treated as decorative.
            @__ctrl.Alt = "";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlchkMail_SendMeCopy builds an instance of control [chkMail_SendMeCopy] of type [CheckBox]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox __BuildControlchkMail_SendMeCopy() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            // The client script gets this checkbox as chkMe through its ClientID.
            @__ctrl = __CreateControl<System.Web.UI.WebControls.CheckBox>();
            this.chkMail_SendMeCopy = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "chkMail_SendMeCopy";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "checkbox");
            // Fixed English text, while the Cc, Bcc and Reply-To link labels come from global
            // resources at render time.
            @__ctrl.Text = "Send me a copy";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlCCLNK builds an instance of control [CCLNK] of type [HtmlTableCell]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControlCCLNK() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            // Created with the td tag name and given a server ID, so CCTR's client script can find
            // it as cclinkclientID.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.CCLNK = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "CCLNK";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "border-right: 1px solid black; padding-right: 15px;");
            // With a render delegate set, the cell writes its own td tags but calls __RenderCCLNK
            // for its inner content instead of rendering child controls.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderCCLNK));
            return @__ctrl;
        }
        
        /// <summary>
        /// RenderBuildControlCCLNK renders control [CCLNK] of type [HtmlTableCell]
        /// </summary>
        private void __RenderCCLNK(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // The anchor's id is fixed as anchorCC rather than derived from a ClientID, so it
            // stays the same inside any naming container.
            __w.Write("\r\n                      <a href=\'#\' onclick=\"ShowCCField()\" id=\"anchorCC\" class=\"Email" +
                    "Anchor EmailAnchorCC\">");
            // ToString is called on the resource lookup directly. If the SydaFen resource key is
            // missing, the lookup returns null and rendering throws.
            __w.Write(base.GetGlobalResourceObject("SydaFen", "Mail_AddCC").ToString()); 
            // Closes the anchor; the cell closes its own td after this method returns.
            __w.Write("</a> \r\n                    ");
        }
        
        /// <summary>
        /// BuildControlBCCLNK builds an instance of control [BCCLNK] of type [HtmlTableCell]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControlBCCLNK() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            // Same pattern as CCLNK: a td with a server ID whose content comes from a render
            // delegate.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.BCCLNK = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "BCCLNK";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "border-right: 1px solid black;");
            // __RenderBCCLNK writes the content of this cell each time it renders.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderBCCLNK));
            return @__ctrl;
        }
        
        /// <summary>
        /// RenderBuildControlBCCLNK renders control [BCCLNK] of type [HtmlTableCell]
        /// </summary>
        private void __RenderBCCLNK(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // The fixed id anchorBCC and the ShowBCCField call parallel the Cc link.
            __w.Write("\r\n                      <a href=\'#\' onclick=\"ShowBCCField()\" id=\"anchorBCC\" class=\"Em" +
                    "ailAnchor EmailAnchorBCC\">");
            // The same null lookup applies here: a missing Mail_AddBcc key makes rendering throw.
            __w.Write(base.GetGlobalResourceObject("SydaFen", "Mail_AddBcc").ToString()); 
            // Closes the anchor written above.
            __w.Write("</a> \r\n                    ");
        }
        
        /// <summary>
        /// BuildControlREPLYTOLNK builds an instance of control [REPLYTOLNK] of type [HtmlTableCell]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControlREPLYTOLNK() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            // The last link cell in the row, with no inline style.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.REPLYTOLNK = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "REPLYTOLNK";
            // __RenderREPLYTOLNK supplies the anchor shown inside this cell.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderREPLYTOLNK));
            return @__ctrl;
        }
        
        /// <summary>
        /// RenderBuildControlREPLYTOLNK renders control [REPLYTOLNK] of type [HtmlTableCell]
        /// </summary>
        private void __RenderREPLYTOLNK(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // Calls ShowReplyToField; the script block exposes REPLYTOTR and REPLYTOLNK as
            // replyotr and replylnk for that purpose.
            __w.Write("\r\n                      <a href=\'#\' onclick=\"ShowReplyToField()\" id=\"anchorREPLYTO\" c" +
                    "lass=\"EmailAnchor EmailAnchorREPLYTO\">");
            // A missing Mail_AddReplyTo key throws during rendering, as with the other two links.
            __w.Write(base.GetGlobalResourceObject("SydaFen", "Mail_AddReplyTo").ToString()); 
            // Closes the anchor written above.
            __w.Write("</a> \r\n                    ");
        }
        
        /// <summary>
        /// BuildControllitMail_Cc builds an instance of control [litMail_Cc] of type [Literal]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal __BuildControllitMail_Cc() {
            System.Web.UI.WebControls.Literal @__ctrl;
            // Label text for the Cc row; no TemplateControl or skin is applied, only the ID.
            @__ctrl = __CreateControl<System.Web.UI.WebControls.Literal>();
            this.litMail_Cc = @__ctrl;
            @__ctrl.ID = "litMail_Cc";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControl__control10 builds an instance of control [!](no id found ([not available in outFile])) of type [HtmlTableCell]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control10() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            // Label cell of the Cc row, with the same LabelStyle and bold wrapping as the other
            // label cells.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "LabelStyle");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n                <b>"));
            System.Web.UI.WebControls.Literal @__ctrl1;
            // Built here so the literal sits between the bold tags.
            @__ctrl1 = this.__BuildControllitMail_Cc();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</b>\r\n              "));
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControltxtMail_Cc_Value builds an instance of control [txtMail_Cc_Value] of type [TextBox]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtMail_Cc_Value() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            // Cc address textbox, targeted by aceEmailCC through its server ID.
            @__ctrl = __CreateControl<System.Web.UI.WebControls.TextBox>();
            this.txtMail_Cc_Value = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onkeydown", "EditFieldKeyDown(this,event)");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onkeyup", "EditFieldKeyUp(this,event)");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("300px", global::System.Globalization.CultureInfo.InvariantCulture);
            // aceEmailCC.TargetControlID repeats this ID as a string; change both together.
            @__ctrl.ID = "txtMail_Cc_Value";
            @__ctrl.CssClass = "editformfield disableclearinput";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlcmbDropdownCC builds an instance of control [cmbDropdownCC] of type [HtmlImage]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlImage __BuildControlcmbDropdownCC() {
            System.Web.UI.HtmlControls.HtmlImage @__ctrl;
            // Drop-down image beside the Cc field; no TemplateControl, no skin and no server
            // events.
            @__ctrl = __CreateControl<System.Web.UI.HtmlControls.HtmlImage>();
            this.cmbDropdownCC = @__ctrl;
            @__ctrl.ID = "cmbDropdownCC";
            @__ctrl.Src = "images/editform/combobtn.gif";
            @__ctrl.Alt = "";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlaceEmailCC builds an instance of control [aceEmailCC] of type [AutoCompleteExtender]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.AutoCompleteExtender __BuildControlaceEmailCC() {
            AjaxControlToolkit.AutoCompleteExtender @__ctrl;
            // Autocomplete extender for the Cc field, built after the image so it renders after it
            // in the same td.
            @__ctrl = __CreateControl<AjaxControlToolkit.AutoCompleteExtender>();
            this.aceEmailCC = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "aceEmailCC";
            // Must match the ID of txtMail_Cc_Value exactly.
            @__ctrl.TargetControlID = "txtMail_Cc_Value";
            // This key lets the completion request tell the Cc field apart from To and Bcc.
            @__ctrl.ContextKey = "EMAIL_CC";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControl__control11 builds an instance of control [!](no id found ([not available in outFile])) of type [HtmlTableCell]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control11() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            // Value cell of the Cc row, holding a small table that keeps the textbox and the image
            // side by side.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            // NoWrap stops the browser from wrapping the textbox and the drop-down image onto
            // separate lines.
            @__ctrl.NoWrap = true;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // This literal opens a nested table and the literal at the end of this method closes
            // it; any control added between them must stay between them to keep the markup
            // balanced.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n\t\t\t           \r\n                <table border=\'0\' cellspacing=\'0\' cellpadding=\'0\'><tr><td>\r\n                "));
            System.Web.UI.WebControls.TextBox @__ctrl1;
            @__ctrl1 = this.__BuildControltxtMail_Cc_Value();
            @__parser.AddParsedSubObject(@__ctrl1);
            // Ends the textbox cell and opens the cell for the image and the extender.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n                </td><td>"));
            System.Web.UI.HtmlControls.HtmlImage @__ctrl2;
            @__ctrl2 = this.__BuildControlcmbDropdownCC();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            AjaxControlToolkit.AutoCompleteExtender @__ctrl3;
            @__ctrl3 = this.__BuildControlaceEmailCC();
            @__parser.AddParsedSubObject(@__ctrl3);
            // Closes the nested table opened at the start of this cell.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td></tr></table>\r\n              "));
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControl__control9 builds an instance of control [!](no id found ([not available in outFile])) of type [HtmlTableCellCollection]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control9(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            // The label cell first, then the value cell, in column order.
            System.Web.UI.HtmlControls.HtmlTableCell @__ctl20;
            @__ctl20 = this.__BuildControl__control10();
            @__ctrl.Add(@__ctl20);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctl21;
            @__ctl21 = this.__BuildControl__control11();
            @__ctrl.Add(@__ctl21);
        }
        
        /// <summary>
        /// BuildControlCCTR builds an instance of control [CCTR] of type [HtmlTableRow]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControlCCTR() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            // The Cc row; client script gets its ID as cctrclientID, and ShowCCField can use it to
            // show or hide the row.
            @__ctrl = __CreateControl<System.Web.UI.HtmlControls.HtmlTableRow>();
            this.CCTR = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "CCTR";
            // The two cells built by __BuildControl__control9 become this row's columns.
            this.__BuildControl__control9(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControllitMail_Bcc builds an instance of control [litMail_Bcc] of type [Literal]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal __BuildControllitMail_Bcc() {
            System.Web.UI.WebControls.Literal @__ctrl;
            // Label text for the Bcc row.
            @__ctrl = __CreateControl<System.Web.UI.WebControls.Literal>();
            this.litMail_Bcc = @__ctrl;
            @__ctrl.ID = "litMail_Bcc";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControl__control13 builds an instance of control [!](no id found ([not available in outFile])) of type [HtmlTableCell]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control13() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            // Label cell of the Bcc row.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "LabelStyle");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n                <b>"));
            System.Web.UI.WebControls.Literal @__ctrl1;
            // Wrapped in bold like the other label literals.
            @__ctrl1 = this.__BuildControllitMail_Bcc();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</b>\r\n              "));
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControltxtMail_Bcc_Value builds an instance of control [txtMail_Bcc_Value] of type [TextBox]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtMail_Bcc_Value() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            // Bcc address textbox, targeted by aceEmailBCC through its server ID.
            @__ctrl = __CreateControl<System.Web.UI.WebControls.TextBox>();
            this.txtMail_Bcc_Value = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onkeydown", "EditFieldKeyDown(this,event)");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onkeyup", "EditFieldKeyUp(this,event)");
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("300px", global::System.Globalization.CultureInfo.InvariantCulture);
            // aceEmailBCC refers to this ID as a string, so rename both together.
            @__ctrl.ID = "txtMail_Bcc_Value";
            @__ctrl.CssClass = "editformfield disableclearinput";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlcmbDropdownBCC builds an instance of control [cmbDropdownBCC] of type [HtmlImage]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlImage __BuildControlcmbDropdownBCC() {
            System.Web.UI.HtmlControls.HtmlImage @__ctrl;
            // Drop-down image beside the Bcc field.
            @__ctrl = __CreateControl<System.Web.UI.HtmlControls.HtmlImage>();
            this.cmbDropdownBCC = @__ctrl;
            @__ctrl.ID = "cmbDropdownBCC";
            @__ctrl.Src = "images/editform/combobtn.gif";
            @__ctrl.Alt = "";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlaceEmailBCC builds an instance of control [aceEmailBCC] of type [AutoCompleteExtender]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.AutoCompleteExtender __BuildControlaceEmailBCC() {
            AjaxControlToolkit.AutoCompleteExtender @__ctrl;
            // Autocomplete extender for the Bcc field.
            @__ctrl = __CreateControl<AjaxControlToolkit.AutoCompleteExtender>();
            this.aceEmailBCC = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "aceEmailBCC";
            // Must equal the ID of txtMail_Bcc_Value.
            @__ctrl.TargetControlID = "txtMail_Bcc_Value";
            // Tells the completion request that the text comes from the Bcc field.
            @__ctrl.ContextKey = "EMAIL_BCC";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControl__control14 builds an instance of control [!](no id found ([not available in outFile])) of type [HtmlTableCell]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control14() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            // Value cell of the Bcc row, with the same nested-table layout as the Cc value cell.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            // Keeps the textbox and the image on one line.
            @__ctrl.NoWrap = true;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Opens the nested table that the final literal of this method closes.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n                <table border=\'0\' cellspacing=\'0\' cellpadding=\'0\'><tr><td>\r\n                "));
            System.Web.UI.WebControls.TextBox @__ctrl1;
            @__ctrl1 = this.__BuildControltxtMail_Bcc_Value();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n                </td><td>"));
            System.Web.UI.HtmlControls.HtmlImage @__ctrl2;
            @__ctrl2 = this.__BuildControlcmbDropdownBCC();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            AjaxControlToolkit.AutoCompleteExtender @__ctrl3;
            @__ctrl3 = this.__BuildControlaceEmailBCC();
            @__parser.AddParsedSubObject(@__ctrl3);
            // Closes the nested table; the controls added above sit inside it.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td></tr></table>\r\n              "));
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControl__control12 builds an instance of control [!](no id found ([not available in outFile])) of type [HtmlTableCellCollection]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control12(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            // The label cell first, then the value cell.
            System.Web.UI.HtmlControls.HtmlTableCell @__ctl30;
            @__ctl30 = this.__BuildControl__control13();
            @__ctrl.Add(@__ctl30);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctl31;
            @__ctl31 = this.__BuildControl__control14();
            @__ctrl.Add(@__ctl31);
        }
        
        /// <summary>
        /// BuildControlBCCTR builds an instance of control [BCCTR] of type [HtmlTableRow]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControlBCCTR() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            // The Bcc row; exposed to client script as bcctrclientID.
            @__ctrl = __CreateControl<System.Web.UI.HtmlControls.HtmlTableRow>();
            this.BCCTR = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "BCCTR";
            // Fills the row with the two cells from __BuildControl__control12.
            this.__BuildControl__control12(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControllitMail_ReplyTo builds an instance of control [litMail_ReplyTo] of type [Literal]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal __BuildControllitMail_ReplyTo() {
            System.Web.UI.WebControls.Literal @__ctrl;
            // Label text for the Reply-To row.
            @__ctrl = __CreateControl<System.Web.UI.WebControls.Literal>();
            this.litMail_ReplyTo = @__ctrl;
            @__ctrl.ID = "litMail_ReplyTo";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControl__control16 builds an instance of control [!](no id found ([not available in outFile])) of type [HtmlTableCell]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control16() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            // Label cell of the Reply-To row.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "LabelStyle");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n                <b>"));
            System.Web.UI.WebControls.Literal @__ctrl1;
            // The literal goes between the bold tags.
            @__ctrl1 = this.__BuildControllitMail_ReplyTo();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</b>\r\n              "));
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControltxtMail_ReplyTo_Value builds an instance of control [txtMail_ReplyTo_Value] of type [TextBox]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtMail_ReplyTo_Value() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            // Editable Reply-To textbox; unlike the address fields it has no key handlers and no
            // autocomplete extender.
            @__ctrl = __CreateControl<System.Web.UI.WebControls.TextBox>();
            this.txtMail_ReplyTo_Value = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("300px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.ID = "txtMail_ReplyTo_Value";
            // Only editformfield is applied, without the second class used on the To, Cc and Bcc
            // textboxes.
            @__ctrl.CssClass = "editformfield";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControllblMail_ReplyTo_Value builds an instance of control [lblMail_ReplyTo_Value] of type [Label]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblMail_ReplyTo_Value() {
            System.Web.UI.WebControls.Label @__ctrl;
            // Read-only alternative to the Reply-To textbox, placed in the same cell.
            @__ctrl = __CreateControl<System.Web.UI.WebControls.Label>();
            this.lblMail_ReplyTo_Value = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblMail_ReplyTo_Value";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "efReadOnlyField");
            // An invisible control is not rendered at all, so only the textbox appears unless
            // Visible on this label is set to true before render.
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControl__control17 builds an instance of control [!](no id found ([not available in outFile])) of type [HtmlTableCell]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control17() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            // Value cell of the Reply-To row, holding the textbox and then the hidden label.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.TextBox @__ctrl1;
            // The textbox is added before the label, so if both are visible the textbox renders
            // first.
            @__ctrl1 = this.__BuildControltxtMail_ReplyTo_Value();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.Label @__ctrl2;
            @__ctrl2 = this.__BuildControllblMail_ReplyTo_Value();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n              "));
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControl__control15 builds an instance of control [!](no id found ([not available in outFile])) of type [HtmlTableCellCollection]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control15(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            // The label cell first, then the value cell.
            System.Web.UI.HtmlControls.HtmlTableCell @__ctl40;
            @__ctl40 = this.__BuildControl__control16();
            @__ctrl.Add(@__ctl40);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctl41;
            @__ctl41 = this.__BuildControl__control17();
            @__ctrl.Add(@__ctl41);
        }
        
        /// <summary>
        /// BuildControlREPLYTOTR builds an instance of control [REPLYTOTR] of type [HtmlTableRow]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControlREPLYTOTR() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            // The Reply-To row; client script gets its ID as replyotr.
            @__ctrl = __CreateControl<System.Web.UI.HtmlControls.HtmlTableRow>();
            this.REPLYTOTR = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "REPLYTOTR";
            // Fills the row with the cells from __BuildControl__control15.
            this.__BuildControl__control15(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControllitMail_Subject builds an instance of control [litMail_Subject] of type [Literal]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal __BuildControllitMail_Subject() {
            System.Web.UI.WebControls.Literal @__ctrl;
            // Label text for the subject, rendered as child index 20.
            @__ctrl = __CreateControl<System.Web.UI.WebControls.Literal>();
            this.litMail_Subject = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "litMail_Subject";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControltxtMail_Subject_Value builds an instance of control [txtMail_Subject_Value] of type [TextBox]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtMail_Subject_Value() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            // Subject textbox, rendered as child index 21 in the value cell of the subject row.
            @__ctrl = __CreateControl<System.Web.UI.WebControls.TextBox>();
            this.txtMail_Subject_Value = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            // Parsed with the invariant culture, like the other widths on this page.
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("300px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.ID = "txtMail_Subject_Value";
            @__ctrl.CssClass = "editformfield";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControllitMail_Data builds an instance of control [litMail_Data] of type [Literal]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal __BuildControllitMail_Data() {
            System.Web.UI.WebControls.Literal @__ctrl;
            // Label text for the data drop-down, rendered as child index 22.
            @__ctrl = __CreateControl<System.Web.UI.WebControls.Literal>();
            this.litMail_Data = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "litMail_Data";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlddlMail_Data_Value builds an instance of control [ddlMail_Data_Value] of type [DornenoDropDownList]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private DornenoDropDownList __BuildControlddlMail_Data_Value() {
            DornenoDropDownList @__ctrl;
            // The drop-down is a user control, not a web control.
            @__ctrl = __CreateControl<DornenoDropDownList>();
            this.ddlMail_Data_Value = @__ctrl;
            // A user control created in code does not build its own child tree until
            // InitializeAsUserControl is called with the hosting page.
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("300px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.ID = "ddlMail_Data_Value";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onchange", "ddlData_OnChange(this);");
            @__ctrl.CssClass = "editformfield";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControllitMail_Files builds an instance of control [litMail_Files] of type [Literal]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal __BuildControllitMail_Files() {
            System.Web.UI.WebControls.Literal @__ctrl;
            // Label text for the file row, placed in that row's label cell.
            @__ctrl = __CreateControl<System.Web.UI.WebControls.Literal>();
            this.litMail_Files = @__ctrl;
            @__ctrl.ID = "litMail_Files";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControl__control19 builds an instance of control [!](no id found ([not available in outFile])) of type [HtmlTableCell]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control19() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            // Label cell of the file-selection row.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "LabelStyle");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n                <b>"));
            System.Web.UI.WebControls.Literal @__ctrl1;
            // Wrapped in bold like the other label literals.
            @__ctrl1 = this.__BuildControllitMail_Files();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</b>\r\n              "));
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlddlMail_Files_Value builds an instance of control [ddlMail_Files_Value] of type [DornenoDropDownList]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private DornenoDropDownList __BuildControlddlMail_Files_Value() {
            DornenoDropDownList @__ctrl;
            // File drop-down, the first child of the value cell and so child index 0 for
            // __Render__control20.
            @__ctrl = __CreateControl<DornenoDropDownList>();
            this.ddlMail_Files_Value = @__ctrl;
            // As with the data drop-down, this builds the user control's own children for this
            // page.
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("300px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.ID = "ddlMail_Files_Value";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onchange", "ddlFiles_OnChange(this);");
            @__ctrl.CssClass = "editformfield";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControllitMail_SelectFile builds an instance of control [litMail_SelectFile] of type [Literal]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal __BuildControllitMail_SelectFile() {
            System.Web.UI.WebControls.Literal @__ctrl;
            // Link text for choosing files, child index 1 of the value cell.
            @__ctrl = __CreateControl<System.Web.UI.WebControls.Literal>();
            this.litMail_SelectFile = @__ctrl;
            @__ctrl.ID = "litMail_SelectFile";
            // Hidden by default; __Render__control20 still calls RenderControl on it, but an
            // invisible control writes nothing, so the anchor it sits in is empty until Visible is
            // set to true.
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControllblMail_FileCount builds an instance of control [lblMail_FileCount] of type [Label]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblMail_FileCount() {
            System.Web.UI.WebControls.Label @__ctrl;
            // File count label, child index 2 of the value cell.
            @__ctrl = __CreateControl<System.Web.UI.WebControls.Label>();
            this.lblMail_FileCount = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblMail_FileCount";
            // Hidden by default, so it writes no element; oFileSize and oFileCount in the script
            // block then find nothing and are null until the label is made visible.
            @__ctrl.Visible = false;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "color:gray;font-size: 14px;");
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControl__control20 builds an instance of control [!](no id found ([not available in outFile])) of type [HtmlTableCell]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control20() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            // Value cell of the file row; its children are placed inside a small table by the
            // render delegate.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            DornenoDropDownList @__ctrl1;
            // The drop-down is built before the parser cast, but it is still added first, so it
            // keeps index 0.
            @__ctrl1 = this.__BuildControlddlMail_Files_Value();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Add order fixes the indices the render delegate uses: 0 drop-down, 1 select-file
            // literal, 2 count label.
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.Literal @__ctrl2;
            @__ctrl2 = this.__BuildControllitMail_SelectFile();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.WebControls.Label @__ctrl3;
            @__ctrl3 = this.__BuildControllblMail_FileCount();
            @__parser.AddParsedSubObject(@__ctrl3);
            // With the delegate set, the cell's own child rendering is replaced, so a child that
            // __Render__control20 does not render by index does not appear.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control20));
            return @__ctrl;
        }
        
        /// <summary>
        /// Render__control20 renders control [!] of type [HtmlTableCell]
        /// </summary>
        private void __Render__control20(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // Writes a one-row table so the drop-down and the select-file link sit side by side.
            __w.Write("                                      \r\n                <table cellpadding=\"0\" cellspacing=\"0\" border=\"0\"> " +
                    "\r\n                  <tr>\r\n                    <td>");
            // Index 0 is the file drop-down; inserting a control before it would shift every index
            // in this method.
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("</td>\r\n                    <td><a href=\"#\" onclick=\"");
            // SelectFileURL goes into the onclick attribute as-is, so its text must already be
            // valid script with no unescaped double quotes.
            __w.Write(base.SelectFileURL); 
            __w.Write("\" style=\"color:#0AA5C3;font-size: 14px;\">");
            // Index 1 is the select-file literal; while it is invisible the anchor has no text.
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("</a> ");
            // Index 2 is the file count label, written after the anchor and shown only once it is
            // made visible.
            parameterContainer.Controls[2].RenderControl(__w);
            // Closes the layout table; the cell writes its own closing td tag.
            __w.Write("</td>\r\n                    \r\n                  </tr>\r\n                </table> " +
                    "                                 \r\n              ");
        }
        
        /// <summary>
        /// BuildControl__control18 builds an instance of control [!](no id found ([not available in outFile])) of type [HtmlTableCellCollection]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control18(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            // The label cell first, then the value cell, in column order.
            System.Web.UI.HtmlControls.HtmlTableCell @__ctl50;
            @__ctl50 = this.__BuildControl__control19();
            @__ctrl.Add(@__ctl50);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctl51;
            @__ctl51 = this.__BuildControl__control20();
            @__ctrl.Add(@__ctl51);
        }
        
        /// <summary>
        /// BuildControltrFileSelection builds an instance of control [trFileSelection] of type [HtmlTableRow]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControltrFileSelection() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            // The file-selection row, rendered as child index 24 right before the size error row.
            @__ctrl = __CreateControl<System.Web.UI.HtmlControls.HtmlTableRow>();
            this.trFileSelection = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "trFileSelection";
            // The two cells built by __BuildControl__control18 become this row's columns.
            this.__BuildControl__control18(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlHtmlEditor1 builds an instance of control [HtmlEditor1] of type [DornenoHtmlEditor]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private DornenoHtmlEditor __BuildControlHtmlEditor1() {
            DornenoHtmlEditor @__ctrl;
            // The HTML editor user control, rendered as child index 25 inside tblMailBody.
            @__ctrl = __CreateControl<DornenoHtmlEditor>();
            this.HtmlEditor1 = @__ctrl;
            // Builds the editor's own child tree; its CKClientID is then read by the render script
            // as oEditor.
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "HtmlEditor1";
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlchkMail_SendSecurely builds an instance of control [chkMail_SendSecurely] of type [CheckBox]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox __BuildControlchkMail_SendSecurely() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            // Checkbox in the footer, rendered as child index 26.
            @__ctrl = __CreateControl<System.Web.UI.WebControls.CheckBox>();
            this.chkMail_SendSecurely = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "chkMail_SendSecurely";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "checkbox footerCheckbox");
            @__ctrl.Text = "Send securely";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onchange", "UpdateMaxSizeErrorMsg(this)");
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlbtnMail_SendEmail builds an instance of control [btnMail_SendEmail] of type [Button]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlbtnMail_SendEmail() {
            System.Web.UI.WebControls.Button @__ctrl;
            // Built with new directly rather than through __CreateControl; the result is the same
            // Button.
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnMail_SendEmail = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnMail_SendEmail";
            @__ctrl.Text = "Send Email";
            // The browser runs ValidateForm first; if it returns false the postback is cancelled
            // and the server Click handler does not run.
            @__ctrl.OnClientClick = "return ValidateForm(this)";
            @__ctrl.CssClass = "subtitlegreen";
            // Removing the handler before adding it keeps exactly one subscription of
            // btnMail_SendEmail_Click, even if this builder runs more than once on the same page
            // instance.
            this.btnMail_SendEmail.Click -= new System.EventHandler(this.btnMail_SendEmail_Click);
            this.btnMail_SendEmail.Click += new System.EventHandler(this.btnMail_SendEmail_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlbtnMail_SendBulkEmail builds an instance of control [btnMail_SendBulkEmail] of type [Button]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlbtnMail_SendBulkEmail() {
            System.Web.UI.WebControls.Button @__ctrl;
            // A second send button, which has no Text here and starts hidden.
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnMail_SendBulkEmail = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnMail_SendBulkEmail";
            // An invisible button is not rendered, so it cannot post back until Visible is set to
            // true.
            @__ctrl.Visible = false;
            @__ctrl.CssClass = "subtitlegreen";
            // Like the single-send button, the -= before += leaves exactly one subscription of
            // btnMail_SendBulkEmail_Click.
            this.btnMail_SendBulkEmail.Click -= new System.EventHandler(this.btnMail_SendBulkEmail_Click);
            this.btnMail_SendBulkEmail.Click += new System.EventHandler(this.btnMail_SendBulkEmail_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControldivSendBulkEmail builds an instance of control [divSendBulkEmail] of type [HtmlGenericControl]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivSendBulkEmail() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            // A div with a server ID, so the bulk send footer can be shown or hidden as a unit.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divSendBulkEmail = @__ctrl;
            @__ctrl.TemplateControl = this;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "pendingitempopupfooter");
            @__ctrl.ID = "divSendBulkEmail";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("  \r\n          \r\n          "));
            System.Web.UI.WebControls.Button @__ctrl1;
            // The bulk button is the div's only control child, between two whitespace literals.
            @__ctrl1 = this.__BuildControlbtnMail_SendBulkEmail();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          \r\n        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlbtnMail_Cancel builds an instance of control [btnMail_Cancel] of type [Button]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlbtnMail_Cancel() {
            System.Web.UI.WebControls.Button @__ctrl;
            // The cancel button, rendered as child index 29.
            @__ctrl = __CreateControl<System.Web.UI.WebControls.Button>();
            this.btnMail_Cancel = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnMail_Cancel";
            @__ctrl.Text = "Cancel";
            // The click handler returns the result of CloseWindow; a false result stops the
            // postback, and no server Click handler is attached.
            @__ctrl.OnClientClick = "return CloseWindow()";
            // Starts hidden, so nothing is rendered for it unless Visible is set to true.
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlchkMail_OptionallyStoreEmail builds an instance of control [chkMail_OptionallyStoreEmail] of type [CheckBox]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox __BuildControlchkMail_OptionallyStoreEmail() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            // Footer checkbox with no Text set here, rendered as the last child, index 30.
            @__ctrl = __CreateControl<System.Web.UI.WebControls.CheckBox>();
            this.chkMail_OptionallyStoreEmail = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            // The fixed height is parsed with the invariant culture like the other units.
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("20px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.ID = "chkMail_OptionallyStoreEmail";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "checkbox");
            return @__ctrl;
        }
        
        /// <summary>
        /// BuildControlContent1 builds an instance of control [MainContent] of type [PlaceHolder]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlContent1(System.Web.UI.Control @__ctrl) {
            // The container comes from the master page's MainContent placeholder; every child
            // added here gets the next index in its Controls, from 0 through 30, which
            // __RenderContent1 relies on.
            System.Web.UI.WebControls.HiddenField @__ctl60;
            @__ctl60 = this.__BuildControlhfSelectedFiles();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Index 0; the hidden fields fill indices 0 to 4 and are written first in the content.
            @__parser.AddParsedSubObject(@__ctl60);
            System.Web.UI.WebControls.HiddenField @__ctl61;
            @__ctl61 = this.__BuildControlhfSelectedChangedFileNames();
            // Index 1, the changed file names field.
            @__parser.AddParsedSubObject(@__ctl61);
            System.Web.UI.WebControls.HiddenField @__ctl62;
            @__ctl62 = this.__BuildControlhfDataOption();
            // Index 2, the data option field.
            @__parser.AddParsedSubObject(@__ctl62);
            System.Web.UI.WebControls.HiddenField @__ctl63;
            @__ctl63 = this.__BuildControlhfFilesDropDownOption();
            // Index 3, the files drop-down option field.
            @__parser.AddParsedSubObject(@__ctl63);
            System.Web.UI.WebControls.HiddenField @__ctl64;
            @__ctl64 = this.__BuildControlhfVisibleRows();
            // Index 4, the visible rows field.
            @__parser.AddParsedSubObject(@__ctl64);
            global::Dorneno.TorraDex.DornenoScriptManager @__ctl65;
            @__ctl65 = this.__BuildControlScriptManager();
            // Index 5; the script manager is rendered before the form content so its service
            // proxies are emitted early.
            @__parser.AddParsedSubObject(@__ctl65);
            System.Web.UI.WebControls.Table @__ctl66;
            @__ctl66 = this.__BuildControltblTest();
            // Index 6, the empty test table.
            @__parser.AddParsedSubObject(@__ctl66);
            System.Web.UI.WebControls.Literal @__ctl67;
            @__ctl67 = this.__BuildControllitMail_RegInfo();
            // Index 7, the text of the header cell.
            @__parser.AddParsedSubObject(@__ctl67);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctl68;
            @__ctl68 = this.__BuildControlFROMTR();
            // Index 8, the whole From row.
            @__parser.AddParsedSubObject(@__ctl68);
            System.Web.UI.WebControls.Literal @__ctl69;
            @__ctl69 = this.__BuildControllitMail_EmailTo();
            // Index 9, the To label; indices 9 to 13 make up the To row, written inline by the
            // render method.
            @__parser.AddParsedSubObject(@__ctl69);
            System.Web.UI.WebControls.TextBox @__ctl70;
            @__ctl70 = this.__BuildControltxtMail_EmailTo_Value();
            // Index 10, the To textbox.
            @__parser.AddParsedSubObject(@__ctl70);
            AjaxControlToolkit.AutoCompleteExtender @__ctl71;
            @__ctl71 = this.__BuildControlaceEmailTo();
            // Index 11, the To extender, rendered right after its textbox.
            @__parser.AddParsedSubObject(@__ctl71);
            System.Web.UI.HtmlControls.HtmlImage @__ctl72;
            @__ctl72 = this.__BuildControlcmbDropdownTo();
            // Index 12, the To drop-down image.
            @__parser.AddParsedSubObject(@__ctl72);
            System.Web.UI.WebControls.CheckBox @__ctl73;
            @__ctl73 = this.__BuildControlchkMail_SendMeCopy();
            // Index 13, the send-me-a-copy checkbox.
            @__parser.AddParsedSubObject(@__ctl73);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctl74;
            @__ctl74 = this.__BuildControlCCLNK();
            // Indices 14 to 16 are the Cc, Bcc and Reply-To link cells, written inside the linkstr
            // row.
            @__parser.AddParsedSubObject(@__ctl74);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctl75;
            @__ctl75 = this.__BuildControlBCCLNK();
            @__parser.AddParsedSubObject(@__ctl75);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctl76;
            @__ctl76 = this.__BuildControlREPLYTOLNK();
            @__parser.AddParsedSubObject(@__ctl76);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctl77;
            @__ctl77 = this.__BuildControlCCTR();
            // Indices 17 to 19 are the Cc, Bcc and Reply-To rows, each holding its own cells.
            @__parser.AddParsedSubObject(@__ctl77);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctl78;
            @__ctl78 = this.__BuildControlBCCTR();
            @__parser.AddParsedSubObject(@__ctl78);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctl79;
            @__ctl79 = this.__BuildControlREPLYTOTR();
            @__parser.AddParsedSubObject(@__ctl79);
            System.Web.UI.WebControls.Literal @__ctl80;
            @__ctl80 = this.__BuildControllitMail_Subject();
            // Indices 20 and 21 are the subject label and textbox.
            @__parser.AddParsedSubObject(@__ctl80);
            System.Web.UI.WebControls.TextBox @__ctl81;
            @__ctl81 = this.__BuildControltxtMail_Subject_Value();
            @__parser.AddParsedSubObject(@__ctl81);
            System.Web.UI.WebControls.Literal @__ctl82;
            @__ctl82 = this.__BuildControllitMail_Data();
            // Indices 22 and 23 are the data label and drop-down.
            @__parser.AddParsedSubObject(@__ctl82);
            DornenoDropDownList @__ctl83;
            @__ctl83 = this.__BuildControlddlMail_Data_Value();
            @__parser.AddParsedSubObject(@__ctl83);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctl84;
            @__ctl84 = this.__BuildControltrFileSelection();
            // Index 24, the file-selection row.
            @__parser.AddParsedSubObject(@__ctl84);
            DornenoHtmlEditor @__ctl85;
            @__ctl85 = this.__BuildControlHtmlEditor1();
            // Index 25, the HTML editor.
            @__parser.AddParsedSubObject(@__ctl85);
            System.Web.UI.WebControls.CheckBox @__ctl86;
            @__ctl86 = this.__BuildControlchkMail_SendSecurely();
            // Indices 26 and 27 are the send-securely checkbox and the send button, in the footer
            // div.
            @__parser.AddParsedSubObject(@__ctl86);
            System.Web.UI.WebControls.Button @__ctl87;
            @__ctl87 = this.__BuildControlbtnMail_SendEmail();
            @__parser.AddParsedSubObject(@__ctl87);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctl88;
            @__ctl88 = this.__BuildControldivSendBulkEmail();
            // Index 28, the bulk send div.
            @__parser.AddParsedSubObject(@__ctl88);
            System.Web.UI.WebControls.Button @__ctl89;
            @__ctl89 = this.__BuildControlbtnMail_Cancel();
            // Index 29, the cancel button.
            @__parser.AddParsedSubObject(@__ctl89);
            System.Web.UI.WebControls.CheckBox @__ctl90;
            @__ctl90 = this.__BuildControlchkMail_OptionallyStoreEmail();
            // Index 30, the last child, the optional store checkbox.
            @__parser.AddParsedSubObject(@__ctl90);
            // The delegate replaces normal child rendering of the placeholder, so only children
            // that __RenderContent1 renders by index appear in the output.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderContent1));
        }
        
        /// <summary>
        /// RenderBuildControlContent1 renders control [MainContent] of type [PlaceHolder]
        /// </summary>
        private void __RenderContent1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // Every RenderControl call below picks a child by its index from
            // __BuildControlContent1; adding, removing or reordering a child there requires
            // renumbering here.
            __w.Write("\r\n     \r\n   ");
            // Indices 0 to 4 are the hidden fields, written before any visible markup.
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n    ");
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("\r\n    ");
            parameterContainer.Controls[2].RenderControl(__w);
            __w.Write("     \r\n    ");
            parameterContainer.Controls[3].RenderControl(__w);
            __w.Write("    \r\n    ");
            parameterContainer.Controls[4].RenderControl(__w);
            __w.Write("\r\n    ");
            // Index 5 is the script manager.
            parameterContainer.Controls[5].RenderControl(__w);
            __w.Write("\r\n    <div style=\"margin:10px\"> \r\n    ");
            // Index 6, the test table, is the first thing inside the margin div.
            parameterContainer.Controls[6].RenderControl(__w);
            __w.Write("\r\n    <table ID=\"tblMail\" style=\"text-align:left; width:100%;\">    \r\n      <tr>" +
                    "\r\n        <td style=\"height:25px; vertical-align:middle;\" class=\"EmailLabelStyle " +
                    "GrayBackground\"> \r\n          ");
            // Index 7 goes into the gray header cell above the address rows.
            parameterContainer.Controls[7].RenderControl(__w);
            __w.Write("\r\n        </td>\r\n      </tr>\r\n      <tr>\r\n        <td>\r\n          <table ID=\"tblMa" +
                    "ilHeader\" border=\'0\' cellpadding=\'0\' cellspacing=\'0\' width=\'100%\'>\r\n            \r\n            " +
                    "");
            // Index 8 is the From row, which writes its own tr tags straight into tblMailHeader.
            parameterContainer.Controls[8].RenderControl(__w);
            __w.Write("\r\n            \r\n            <tr>\r\n              <td class=\"LabelStyle\"> " +
                    "\r\n                <b>");
            // Index 9, the To label, inside bold tags in the label cell.
            parameterContainer.Controls[9].RenderControl(__w);
            __w.Write("</b>\r\n              </td>\r\n              <td>\r\n\t\t\t          <table border=\'0\' c" +
                    "ellspacing=\'0\' cellpadding=\'0\'><tr><td> \r\n                  ");
            // Index 10 is the To textbox, followed by its extender at index 11 in the same td.
            parameterContainer.Controls[10].RenderControl(__w);
            __w.Write(" \r\n                  ");
            parameterContainer.Controls[11].RenderControl(__w);
            __w.Write("\r\n\t\t\t          </td><td> \r\n                  ");
            // Index 12, the To drop-down image, in its own td.
            parameterContainer.Controls[12].RenderControl(__w);
            __w.Write("\r\n\t\t\t          </td><td> \r\n                  ");
            // Index 13, the send-me-a-copy checkbox, in the last td of the To row.
            parameterContainer.Controls[13].RenderControl(__w);
            __w.Write("\r\n\t\t\t          </td></tr></table> \r\n              </td>\r\n            </tr>\r\n           " +
                    " \r\n            <tr id = \"linkstr\">\r\n              <td>\r\n                &nbs" +
                    "p\r\n              </td>\r\n              <td>\r\n                <table cellpadding" +
                    " = \"5px\">\r\n                  <tr> \r\n                    ");
            // Indices 14 to 16 are HtmlTableCell controls, so each writes its own td inside this
            // literal tr.
            parameterContainer.Controls[14].RenderControl(__w);
            __w.Write("\r\n                    ");
            parameterContainer.Controls[15].RenderControl(__w);
            __w.Write("\r\n                    ");
            parameterContainer.Controls[16].RenderControl(__w);
            __w.Write(" \r\n                  </tr>\r\n                </table>\r\n              </td>\r\n      " +
                    "      </tr>\r\n            \r\n            ");
            // Index 17, the Cc row; indices 18 and 19, the Bcc and Reply-To rows, follow it.
            parameterContainer.Controls[17].RenderControl(__w);
            __w.Write("\r\n            \r\n            ");
            parameterContainer.Controls[18].RenderControl(__w);
            __w.Write("\r\n            ");
            parameterContainer.Controls[19].RenderControl(__w);
            __w.Write("\r\n            <tr>\r\n              <td class=\"LabelStyle\"> \r\n                <b>" +
                    "");
            // Index 20, the subject label.
            parameterContainer.Controls[20].RenderControl(__w);
            __w.Write("</b>\r\n              </td>\r\n              <td>\r\n                ");
            // Index 21, the subject textbox.
            parameterContainer.Controls[21].RenderControl(__w);
            __w.Write("\r\n              </td>\r\n            </tr>\r\n            \r\n             \r\n     " +
                    "       \r\n            <tr>\r\n              <td class=\"LabelStyle\"> \r\n          " +
                    "      <b>");
            // Index 22, the data label.
            parameterContainer.Controls[22].RenderControl(__w);
            __w.Write("</b>\r\n              </td>\r\n              <td>\r\n                ");
            // Index 23, the data drop-down.
            parameterContainer.Controls[23].RenderControl(__w);
            __w.Write("\r\n              </td>\r\n            </tr>\r\n            \r\n            ");
            // Index 24, the file-selection row.
            parameterContainer.Controls[24].RenderControl(__w);
            __w.Write("\r\n            \r\n            <tr id=\"trEmailSizeError\">\r\n              <td>&nbs" +
                    "p;</td>\r\n              <td class=\"LabelStyle\"><img id=\"imgMail_MaxSize_Error\" sr" +
                    "c=\"images/notificon_info.png\" width=\"16\" height=\"16\"/><label id=\"litMail_MaxSize_Er" +
                    "ror\" visible=\"false\">");
            // The size error row is plain markup, not server controls, so server code reaches it
            // only through the MaxEmailSizeErrorMessage text written here; the text is written
            // unencoded.
            __w.Write(base.MaxEmailSizeErrorMessage); 
            __w.Write("</label></td>\r\n            </tr>  \r\n                              \r\n          <" +
                    "/table>\r\n        </td>\r\n      </tr>\r\n\r\n      <tr>\r\n        <td style=\"height:5px" +
                    ";\"></td>\r\n      </tr>  \r\n            \r\n      <tr>\r\n        <td ID=\"tdMailBody\">" +
                    " \r\n          <table ID=\"tblMailBody\" border=\'0\' cellpadding=\'0\' cellspacing=\'0\' w" +
                    "idth=\'100%\'> \r\n            <tr>\r\n              <td>                            " +
                    "    \r\n                ");
            // Index 25, the editor, is the only content of the body table.
            parameterContainer.Controls[25].RenderControl(__w);
            __w.Write("\r\n              </td>\r\n            </tr>\r\n          </table>\r\n        </td>" +
                    "\r\n      </tr>\r\n      \r\n      \r\n    </table>\r\n      \r\n      <div id=\"divBo" +
                    "ttom\" class=\"row\" >\r\n        <div class=\"pendingitempopupfooter footerWithChe" +
                    "ckbox\">\r\n          ");
            // Indices 26 and 27, the send-securely checkbox and the send button, go in the footer
            // div.
            parameterContainer.Controls[26].RenderControl(__w);
            __w.Write("\r\n          ");
            parameterContainer.Controls[27].RenderControl(__w);
            __w.Write(" \r\n        </div> \r\n        ");
            // Index 28, the bulk send div, which writes its own div tags.
            parameterContainer.Controls[28].RenderControl(__w);
            __w.Write("\r\n        ");
            // Index 29, the cancel button.
            parameterContainer.Controls[29].RenderControl(__w);
            __w.Write(" \r\n            ");
            // Index 30, the optional store checkbox, the last child.
            parameterContainer.Controls[30].RenderControl(__w);
            __w.Write("  \r\n      </div> \r\n      \r\n    </div>\r\n<script type=\"text/javascript\">\r\n  var i" +
                    "MaxEmailSize = ");
            // Written without quotes, so the text of MaxEmailSize must itself be a valid
            // JavaScript literal.
            __w.Write(base.MaxEmailSize); 
            __w.Write("; \r\n  var oFileSize = document.getElementById(\'");
            // With lblMail_FileCount hidden by default, this element does not exist and oFileSize
            // is null on the client.
            __w.Write(lblMail_FileCount.ClientID); 
            __w.Write("\');\r\n  var sEditorClientID = \'");
            // Written inside single quotes without encoding, so EditorClientID must not contain a
            // quote or backslash.
            __w.Write(base.EditorClientID); 
            __w.Write("\';\r\n  var hfField = document.getElementById(\'");
            // Each ClientID is read at render time, after the naming containers are set, so these
            // IDs match the elements written above.
            __w.Write(hfSelectedChangedFileNames.ClientID); 
            __w.Write("\');\r\n  var hfDataOption = document.getElementById(\'");
            __w.Write(hfDataOption.ClientID); 
            __w.Write("\');\r\n  var hfFilesFieldDropDownOption = document.getElementById(\'");
            __w.Write(hfFilesDropDownOption.ClientID); 
            __w.Write("\'); //DDWE/5618-Jordan\r\n  var hfFieldSelectedFiles = document.getElementById(\'");
            // The selected files hidden field, for client script that records the chosen files.
            __w.Write(hfSelectedFiles.ClientID); 
            __w.Write("\');\r\n  var sEmailtovalue = document.getElementById(\'");
            __w.Write(txtMail_EmailTo_Value.ClientID); 
            __w.Write("\');\r\n  var oEditor = document.getElementById(\'");
            // The editor user control supplies its own client ID through CKClientID.
            __w.Write(HtmlEditor1.CKClientID); 
            __w.Write("\');\r\n  var sControlXml = \'");
            // JavaScriptStringEncode escapes quotes, backslashes and characters such as angle
            // brackets, so the XML can sit in a single-quoted literal inside a script element; a
            // null value becomes an empty string.
            __w.Write(System.Web.HttpUtility.JavaScriptStringEncode(base.ControlXml)); 
            __w.Write("\'; \r\n  var ddlMailDataValue = document.getElementById(\'");
            __w.Write(ddlMail_Data_Value.ClientID); 
            __w.Write("\');\r\n  var sValidationError = \'");
            // The validation text is encoded the same way before it goes into the single-quoted
            // literal.
            __w.Write(System.Web.HttpUtility.JavaScriptStringEncode(base.ValidationError)); 
            // sFilesValidationError always starts as an empty string.
            __w.Write("\';\r\n  var sFilesValidationError = \'\';\r\n  var cctrclientID = \'");
            // The row and link IDs for Cc, Bcc and Reply-To let the client script show a row and
            // hide its link.
            __w.Write(CCTR.ClientID); 
            __w.Write("\';\r\n  var cclinkclientID = \'");
            __w.Write(CCLNK.ClientID); 
            __w.Write("\';\r\n  var bcctrclientID = \'");
            __w.Write(BCCTR.ClientID); 
            __w.Write("\';\r\n  var bcclnkclientID = \'");
            __w.Write(BCCLNK.ClientID); 
            __w.Write("\';\r\n  var replyotr = \'");
            __w.Write(REPLYTOTR.ClientID); 
            __w.Write("\';\r\n  var replylnk = \'");
            __w.Write(REPLYTOLNK.ClientID); 
            __w.Write("\';\r\n  var hfVisible = document.getElementById(\'");
            __w.Write(hfVisibleRows.ClientID); 
            __w.Write("\');\r\n  var busytext = \'");
            // The busy text is encoded before it goes into the literal.
            __w.Write(System.Web.HttpUtility.JavaScriptStringEncode(base.BusyText)); 
            __w.Write("\';\r\n  var sMaxemailsizeerrmsg = \'");
            // The message for a send attempt over the size limit, encoded for a JavaScript string.
            __w.Write(System.Web.HttpUtility.JavaScriptStringEncode(base.MaxEmailSizeSendErrorMessage)); 
            __w.Write("\';\r\n  var oFileCount = document.getElementById(\'");
            // Points to the same element as oFileSize, so it is also null while the label is
            // hidden.
            __w.Write(lblMail_FileCount.ClientID); 
            __w.Write("\');\r\n  var sCommonlang = \'");
            // The user's language is written without encoding, so it must not contain a single
            // quote.
            __w.Write(global::Dorneno.TorraDex.Common.DornenoApp.User.Language); 
            __w.Write("\';\r\n  var filenoun = \'");
            // The file noun text, encoded for a JavaScript string.
            __w.Write(System.Web.HttpUtility.JavaScriptStringEncode(base.FilesNoun)); 
            __w.Write("\';\r\n  var chkMe = document.getElementById(\'");
            __w.Write(chkMail_SendMeCopy.ClientID); 
            // The external script is loaded after the variable block, so it can read these
            // variables when it first runs.
            __w.Write("\');\r\n   \r\n</script>\r\n<script type=\"text/javascript\" src=\"Dorneno.TorraDex.Jav" +
                    "ascript.aspx.decossendemail.js.axd?v=24.11.632.37598\"></script>\r\n\t");
        }
        
        /// <summary>
        /// BuildControlTree builds an instance of control [decossendemail_aspx]
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(decossendemail_aspx @__ctrl) {
            // With view state off, property values set in code are not kept across postbacks; a
            // label text set on the first request is lost after a postback unless it is set again,
            // while textbox values still come back from the posted form.
            @__ctrl.EnableViewState = false;
            // With event validation off, the page accepts posted values that were not rendered, so
            // options added to a drop-down by client script do not raise an invalid postback
            // argument error.
            @__ctrl.EnableEventValidation = false;
            // The view state MAC check stays on even though this page's view state is disabled.
            @__ctrl.EnableViewStateMac = true;
            // Unlike the stylesheet skins applied in the builders, skins from this Theme are
            // applied after declared values, so they can override them.
            @__ctrl.Theme = "Dorneno";
            // Sets the request culture before the content template creates any controls.
            this.InitializeCulture();
            // Only registers the template; the master page calls __BuildControlContent1 later when
            // it fills its MainContent placeholder.
            @__ctrl.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControlContent1)));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The page itself gets only a newline literal; all visible content comes through the
            // content template.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// FrameworkInitialize initializes the control.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The base FrameworkInitialize runs first, then the control tree is built on top of
            // it.
            base.FrameworkInitialize();
            // Sets page options, the theme and culture, and registers the content template.
            this.__BuildControlTree(this);
            // Attaches the dependency list the first constructor wrapped, so changes to the page
            // or its user controls invalidate it.
            this.AddWrappedFileDependencies(decossendemail_aspx.__fileDependencies);
            // The property is found by reflection, and the null-conditional call skips the
            // assignment when no ValidateRequestMode property exists on Control.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }
        
        /// <summary>
        /// Returns a fixed number, so every instance reports the same type hash when the framework
        /// validates view state for this page type.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -1555993149;
        }
        
        /// <summary>
        /// Overrides IHttpHandler process request, passing processing to the base page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            // All request handling is left to the DornenoSendEmail base page.
            base.ProcessRequest(context);
        }
    }
}

/*
 * Builds the page that hosts a list view: an XHTML document whose head carries the title and a
 * UTF-8 content-type meta tag, and whose body holds one server form. The form holds a script
 * manager with two web service references, ten hidden fields and a DornenoBookTable set up for
 * filtering, paging and client-side row clicks. FrameworkInitialize runs the base setup, builds
 * the tree and then attaches six markup files as dependencies. The first instance wraps that
 * dependency list into a static field, and every instance reuses it. Request handling passes
 * straight to the MideTec.ListBody base.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.SessionState;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Profile;
using MideTec;

namespace ASP
{
    /// <summary>
    /// IRequiresSessionState makes ASP.NET load read-write session state before the page runs; the
    /// IHttpHandler members come from the base page, with ProcessRequest overridden below.
    /// </summary>
    public class listbody_aspx : MideTec.ListBody, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {

        /// <summary>
        /// Set by the first constructor call, so the dependency array is built and wrapped once per
        /// application domain rather than on every request.
        /// </summary>
        private static bool @__initialized;

        /// <summary>
        /// Holds the wrapped dependency list shared by every instance; it is only handed back to
        /// AddWrappedFileDependencies and is never read in any other way.
        /// </summary>
        private static object @__fileDependencies;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public listbody_aspx() {
            this.AppRelativeVirtualPath = "~/ListBody.aspx";
            if ((global::ASP.listbody_aspx.@__initialized == false)) {
                // The page itself and the five user controls it uses; a change to any of these
                // files makes ASP.NET treat the page as out of date.
                string[] __fileDependencies0 = new string[6];
                __fileDependencies0[0] = "~/ListBody.aspx";
                __fileDependencies0[1] = "~/DornenoBookTable.ascx";
                __fileDependencies0[2] = "~/DornenoButtonBar.ascx";
                __fileDependencies0[3] = "~/MiraTixDropDown.ascx";
                __fileDependencies0[4] = "~/DornenoPaginationControl.ascx";
                __fileDependencies0[5] = "~/DornenoThumbnailViewer.ascx";
                // GetWrappedFileDependencies turns the six virtual paths into the form
                // AddWrappedFileDependencies expects; storing the result statically avoids
                // repeating this work for each request.
                global::ASP.listbody_aspx.@__fileDependencies = this.GetWrappedFileDependencies(__fileDependencies0);
                global::ASP.listbody_aspx.@__initialized = true;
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
        /// The cast to global_asax throws InvalidCastException if the running application instance
        /// is of another type.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control3() {
            global::System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            if ((__serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTitle))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            }

            global::System.Web.UI.IParserAccessor __parser1 = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

            // The title text is the only child of HtmlTitle, so the rendered title element
            // contains exactly this string.
            __parser1.AddParsedSubObject(new global::System.Web.UI.LiteralControl("Dorneno Document - list"));

            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlMeta __BuildControl__control4() {
            global::System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            if ((__serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlMeta)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlMeta))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlMeta();
            }

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("http-equiv", "Content-Type");
            // The http-equiv attribute and Content value together render a content-type meta tag
            // that declares UTF-8 for the document.
            @__ctrl.Content = "text/html; charset=utf-8";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlHead __BuildControl__control2() {

            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            // Because the head is a server control, the title and meta tag are added as its
            // children, and the page's Header property can reach them at run time.
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");

            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl1;
            @__ctrl1 = this.__BuildControl__control3();
            global::System.Web.UI.IParserAccessor __parser2 = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

            __parser2.AddParsedSubObject(@__ctrl1);

            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl2;
            @__ctrl2 = this.__BuildControl__control4();
            __parser2.AddParsedSubObject(@__ctrl2);
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.ServiceReference __BuildControl__control6() {

            global::System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new global::System.Web.UI.ServiceReference();
            // The script manager emits a client-side proxy for each referenced .asmx path, so page
            // script can call that service; the ~ prefix resolves the path against the application
            // root.
            @__ctrl.Path = "~/WebServices/ListServices.asmx";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.ServiceReference __BuildControl__control7() {

            global::System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new global::System.Web.UI.ServiceReference();
            @__ctrl.Path = "~/Webservices/BackgroundService.asmx";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control5(global::System.Web.UI.ServiceReferenceCollection __ctrl) {

            global::System.Web.UI.ServiceReference @__ctrl1;
            @__ctrl1 = this.__BuildControl__control6();
            // Both references are added to the collection the caller passes in, in order:
            // ListServices first, then BackgroundService.
            __ctrl.Add(@__ctrl1);

            global::System.Web.UI.ServiceReference @__ctrl2;
            @__ctrl2 = this.__BuildControl__control7();
            __ctrl.Add(@__ctrl2);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.TorraDex.DornenoScriptManager __BuildControlsmListBody() {
            global::System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl;
            if ((__serviceProvider != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoScriptManager)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoScriptManager))));
            }
            else {
                @__ctrl = new global::Dorneno.TorraDex.DornenoScriptManager();
            }

            this.smListBody = @__ctrl;
            // The skin is applied before the ID and settings below, so those assignments override
            // any values the skin gave.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "smListBody";
            // EnableScriptGlobalization makes the script manager send culture data for the current
            // thread culture, so client-side date and number formatting follows the culture that
            // InitializeCulture sets.
            @__ctrl.EnableScriptGlobalization = true;
            // Services is a collection owned by the script manager, so the references are added to
            // it in place instead of being returned.
            this.__BuildControl__control5(@__ctrl.Services);
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField __BuildControlhdnParentKey() {
            global::System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((__serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }

            this.hdnParentKey = @__ctrl;
            @__ctrl.ID = "hdnParentKey";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField __BuildControlhdnChildType() {
            global::System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((__serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }

            this.hdnChildType = @__ctrl;
            @__ctrl.ID = "hdnChildType";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField __BuildControlhdnCurrentItemKey() {
            global::System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((__serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }

            this.hdnCurrentItemKey = @__ctrl;
            @__ctrl.ID = "hdnCurrentItemKey";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField __BuildControlhdnEvent() {
            global::System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((__serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }

            this.hdnEvent = @__ctrl;
            @__ctrl.ID = "hdnEvent";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField __BuildControlhdnSearchType() {
            global::System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((__serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }

            this.hdnSearchType = @__ctrl;
            @__ctrl.ID = "hdnSearchType";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField __BuildControlhdnScrollPos() {
            global::System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((__serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }

            this.hdnScrollPos = @__ctrl;
            @__ctrl.ID = "hdnScrollPos";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField __BuildControlhdnStrictFilterBook() {
            global::System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((__serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }

            this.hdnStrictFilterBook = @__ctrl;
            @__ctrl.ID = "hdnStrictFilterBook";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField __BuildControlhdnIsExclusiveDocumentRootBook() {
            global::System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((__serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }

            this.hdnIsExclusiveDocumentRootBook = @__ctrl;
            @__ctrl.ID = "hdnIsExclusiveDocumentRootBook";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField __BuildControlhdnFolderDropDownSel() {
            global::System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((__serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }

            this.hdnFolderDropDownSel = @__ctrl;
            @__ctrl.ID = "hdnFolderDropDownSel";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField __BuildControlhdnCaseDocumentDropDownSelKey() {
            global::System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((__serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }

            this.hdnCaseDocumentDropDownSelKey = @__ctrl;
            @__ctrl.ID = "hdnCaseDocumentDropDownSelKey";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.DornenoBookTable __BuildControldbtList() {
            global::System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            global::ASP.DornenoBookTable @__ctrl;
            if ((__serviceProvider != null)) {
                @__ctrl = ((global::ASP.DornenoBookTable)(((System.IServiceProvider)null).GetService(typeof(global::ASP.DornenoBookTable))));
            }
            else {
                @__ctrl = new global::ASP.DornenoBookTable();
            }

            this.dbtList = @__ctrl;
            // Initialises the DornenoBookTable user control against the current page before its
            // properties are set and it joins the tree.
            @__ctrl.InitializeAsUserControl(this.Page);
            ((System.Web.UI.Control)(@__ctrl)).ID = "dbtList";
            // GaltaNiaUrl and OnRowClick are strings passed through unchanged; nothing in this
            // page fills in their %1, %2 and %3 markers.
            @__ctrl.GaltaNiaUrl = "%1";
            @__ctrl.ShowFilterBar = true;
            @__ctrl.ShowCurrentRecord = true;
            @__ctrl.ResizeColumns = true;
            @__ctrl.PaginationAboveList = true;
            // The string returns whatever OnPaginationClick returns, so when it runs as a click
            // handler a false result stops the click's default action.
            @__ctrl.OnPaginationClientClick = "return OnPaginationClick(this)";
            @__ctrl.NonScrollingHeader = true;
            @__ctrl.MaxColumns = 0;
            @__ctrl.PanelWidth = "100%";
            // Each row click calls the client function rowClick with three arguments taken from
            // the markers in this template.
            @__ctrl.OnRowClick = "rowClick(%1,%2,%3);";
            @__ctrl.IncludeCharFilter = true;
            @__ctrl.ShowActionsDropdownAtStart = true;
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm __BuildControlListBodyForm() {
            global::System.IServiceProvider __serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((__serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }

            this.ListBodyForm = @__ctrl;
            @__ctrl.ID = "ListBodyForm";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "border: 0px; margin: 0px; padding: 0px");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "listbody");
            global::System.Web.UI.IParserAccessor __parser3 = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

            __parser3.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));

            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl3;
            // The script manager is the first child of the form, ahead of every control that may
            // rely on the script it registers.
            @__ctrl3 = this.__BuildControlsmListBody();
            __parser3.AddParsedSubObject(@__ctrl3);

            __parser3.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));

            // HiddenField values are posted as ordinary form inputs, so they reach the server on
            // each postback even though view state is switched off for this page.
            global::System.Web.UI.WebControls.HiddenField @__ctrl4;
            @__ctrl4 = this.__BuildControlhdnParentKey();
            __parser3.AddParsedSubObject(@__ctrl4);

            __parser3.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));

            global::System.Web.UI.WebControls.HiddenField @__ctrl5;
            @__ctrl5 = this.__BuildControlhdnChildType();
            __parser3.AddParsedSubObject(@__ctrl5);

            __parser3.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));

            global::System.Web.UI.WebControls.HiddenField @__ctrl6;
            @__ctrl6 = this.__BuildControlhdnCurrentItemKey();
            __parser3.AddParsedSubObject(@__ctrl6);

            __parser3.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));

            global::System.Web.UI.WebControls.HiddenField @__ctrl7;
            @__ctrl7 = this.__BuildControlhdnEvent();
            __parser3.AddParsedSubObject(@__ctrl7);

            __parser3.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    \r\n    \r\n    "));

            global::System.Web.UI.WebControls.HiddenField @__ctrl8;
            @__ctrl8 = this.__BuildControlhdnSearchType();
            __parser3.AddParsedSubObject(@__ctrl8);

            __parser3.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    \r\n    "));

            global::System.Web.UI.WebControls.HiddenField @__ctrl9;
            @__ctrl9 = this.__BuildControlhdnScrollPos();
            __parser3.AddParsedSubObject(@__ctrl9);

            __parser3.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    \r\n    "));

            global::System.Web.UI.WebControls.HiddenField @__ctrl10;
            @__ctrl10 = this.__BuildControlhdnStrictFilterBook();
            __parser3.AddParsedSubObject(@__ctrl10);

            __parser3.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    \r\n    "));

            global::System.Web.UI.WebControls.HiddenField @__ctrl11;
            @__ctrl11 = this.__BuildControlhdnIsExclusiveDocumentRootBook();
            __parser3.AddParsedSubObject(@__ctrl11);

            __parser3.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    \r\n    "));

            global::System.Web.UI.WebControls.HiddenField @__ctrl12;
            @__ctrl12 = this.__BuildControlhdnFolderDropDownSel();
            __parser3.AddParsedSubObject(@__ctrl12);

            __parser3.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    \r\n    "));

            global::System.Web.UI.WebControls.HiddenField @__ctrl13;
            @__ctrl13 = this.__BuildControlhdnCaseDocumentDropDownSelKey();
            __parser3.AddParsedSubObject(@__ctrl13);

            __parser3.AddParsedSubObject(new global::System.Web.UI.LiteralControl("  \r\n    "));

            global::ASP.DornenoBookTable @__ctrl14;
            // The book table is added last, after all ten hidden fields, so those inputs appear in
            // the form markup above the list.
            @__ctrl14 = this.__BuildControldbtList();
            __parser3.AddParsedSubObject(@__ctrl14);

            __parser3.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    \r\n  "));
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.listbody_aspx __ctrl) {

            // View state and event validation are switched off before any child is added, so both
            // settings cover the whole page tree.
            this.EnableViewState = false;
            this.EnableEventValidation = false;
            // The theme must be chosen before PreInit ends, and setting Page.Theme later throws
            // InvalidOperationException; FrameworkInitialize runs early enough for this
            // assignment.
            this.Theme = "Dorneno";
            // InitializeCulture runs before any child is built, so the controls created below, and
            // the script manager's globalization data, use the thread culture it sets.
            this.InitializeCulture();
            global::System.Web.UI.IParserAccessor __parser4 = ((global::System.Web.UI.IParserAccessor)(__ctrl));

            // The doctype and the html start tag are static text placed ahead of the head control;
            // the matching closing tags come in the last literal.
            __parser4.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org" +
                        "/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html xmlns=\"http://www.w3.org/1999/x" +
                        "html\">\r\n"));

            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
            @__ctrl1 = this.__BuildControl__control2();
            __parser4.AddParsedSubObject(@__ctrl1);

            // The body tag sends every keydown to BookTableKeyDown and returns its result, so a
            // false result stops that key's default action.
            __parser4.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<!-- Jordan web/6892: webkit browser needs onunload attribute to be present to " +
                        "prevent caching, see \r\n     http://stackoverflow.com/questions/3602887/why-d" +
                        "oesnt-safari-honor-my-cache-control-directive -->\r\n<body class=\"listbody\" o" +
                        "nkeydown=\"return BookTableKeyDown(event)\" onunload=\"\">\r\n  "));

            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl2;
            @__ctrl2 = this.__BuildControlListBodyForm();
            __parser4.AddParsedSubObject(@__ctrl2);

            // Closes the body and html elements opened by the earlier literals; these tags are
            // plain text, so they must stay balanced with those.
            __parser4.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The order matters: base setup first, then the control tree, then this instance is
            // tied to the shared dependencies wrapped in the constructor.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.listbody_aspx.@__fileDependencies);
            // ValidateRequestMode is looked up by reflection and set only when Control has such a
            // property; if GetProperty returns null, the ?. operator skips the call.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Returns the same constant for every instance, so the value stays stable across
            // requests and application restarts.
            return 1583422728;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            // Only forwards to the base page; the whole page lifecycle runs inside this call.
            base.ProcessRequest(context);
        }
    }
}

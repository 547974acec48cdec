/*
 * Builds the control tree and markup for the item editing page on top of its base page class
 * Dorneno.SydaFen.item. The constructor builds a static list of the page's markup and user control
 * files once. FrameworkInitialize then builds the tree and registers that list. The tree holds a
 * head with a title, stylesheets and a redirect script, and a body whose form contains a script
 * manager and the EditForm user control. At render time the form's delegate writes an inline
 * script block between those two children, splicing in values from the base page and from the
 * EditForm instance, and it finds both children by index.
 */
namespace ASP {
    using System.Web;
    using Dorneno.SydaFen;
    
    public class item_aspx : Dorneno.SydaFen.item, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static, so it is shared by every instance in the app domain; it becomes true after the
        /// first constructor runs, so the dependency array is built only once.
        /// </summary>
        private static bool __initialized = false;
        
        /// <summary>
        /// Stays null until the first instance is constructed; after that it holds the wrapped
        /// dependency list that FrameworkInitialize hands to every page instance.
        /// </summary>
        private static object __fileDependencies = null;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public item_aspx() {
          // Set before anything else in the constructor, so the page knows its own app-relative
          // path before the tree is built.
          this.AppRelativeVirtualPath = "~/item.aspx";
          // Only the first instance enters this block; later instances skip it and reuse the
          // stored list.
          if ((global::ASP.item_aspx.__initialized == false)) {
            string[] dependencies;
            // Eleven slots, one for the page itself and one for each of the ten user controls it
            // refers to; the size must stay one more than the highest index filled below.
            dependencies = new string[11];
            dependencies[0] = "~/DornenoPaginationControl.ascx";
            dependencies[1] = "~/item.aspx";
            dependencies[2] = "~/MiraTixDropDown.ascx";
            dependencies[3] = "~/DornenoThumbnailViewer.ascx";
            dependencies[4] = "~/DornenoButtonBar.ascx";
            dependencies[5] = "~/WfSingleItemNote.ascx";
            dependencies[6] = "~/EditForm.ascx";
            dependencies[7] = "~/WfItemNotes.ascx";
            dependencies[8] = "~/DornenoBookTable.ascx";
            dependencies[9] = "~/DornenoUserImage.ascx";
            dependencies[10] = "~/DornenoModalPopup.ascx";
            global::ASP.item_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
            global::ASP.item_aspx.__initialized = true;
          }
        }
        
        /// <summary>
        /// Direct cast of Context.Profile, so a profile of any other type makes this getter throw
        /// InvalidCastException.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Same pattern as Profile: a direct cast that throws if the running application object is
        /// not global_asax.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTitle __BuildControllblTitle() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            if ((((System.IServiceProvider)null) != null))
                lblTitle = ((System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlTitle))));
            else
                lblTitle = new System.Web.UI.HtmlControls.HtmlTitle();
            // The title is kept in the lblTitle field as well as returned, so other members can
            // reach it through that field.
            @__ctrl = lblTitle;
            lblTitle.ID = "lblTitle";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlLink __BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            if ((((System.IServiceProvider)null) != null))
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlLink)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlLink))));
            else
                @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            // A different query suffix gives the browser a different URL, so a copy cached under
            // the old URL is not reused.
            @__ctrl.Href = "editform.css?v=24.11.632.37598";
            @__ctrl.Attributes["rel"] = "stylesheet";
            @__ctrl.Attributes["type"] = "text/css";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlLink __BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            if ((((System.IServiceProvider)null) != null))
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlLink)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlLink))));
            else
                @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "dropzone.css?v=24.11.632.37598";
            @__ctrl.Attributes["rel"] = "stylesheet";
            @__ctrl.Attributes["type"] = "text/css";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlLink __BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            if ((((System.IServiceProvider)null) != null))
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlLink)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlLink))));
            else
                @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            // Unlike the other two links, this one carries no query suffix; it is placed inside a
            // conditional comment by the head builder.
            @__ctrl.Href = "editform-ie6.css";
            @__ctrl.Attributes["rel"] = "stylesheet";
            @__ctrl.Attributes["type"] = "text/css";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlHead __BuildControlHead1() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            // The control is stored in Head1 and returned, and it is built with the tag name head.
            @__ctrl = Head1 = new System.Web.UI.HtmlControls.HtmlHead("head");
            Head1.ID = "Head1";
            // Children are added in render order: title, two stylesheet links, the opening
            // conditional comment, the IE-only link, then the closing comment and script.
            System.Web.UI.HtmlControls.HtmlTitle __ctrl1 = this.__BuildControllblTitle();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            System.Web.UI.HtmlControls.HtmlLink __ctrl2 = this.__BuildControl__control2();
            @__parser.AddParsedSubObject(__ctrl2);
            System.Web.UI.HtmlControls.HtmlLink __ctrl3 = this.__BuildControl__control3();
            @__parser.AddParsedSubObject(__ctrl3);
            // This literal opens a conditional comment, so only IE 6 and lower apply the link
            // added next; the following literal closes it.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  \r\n  \r\n  <!--[if lte IE 6]>\r\n  "));
            System.Web.UI.HtmlControls.HtmlLink __ctrl4 = this.__BuildControl__control4();
            @__parser.AddParsedSubObject(__ctrl4);
            // The script sends a top-level load that has a query string to the main page instead,
            // unless GetTabletAppStatus returns true. The length check skips a bare question mark.
            // Example: item.aspx?id=5 becomes Main.aspx?pg=item.aspx?id=5, because encodeURI keeps
            // ? and = as they are.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  <![endif]-->\r\n  <script type=\"text/javascript\">\r\n    if ((self == top) && window.location.search && (window.location.search.length > 1) && !GetTabletAppStatus()) { \r\n      window.location.href = \"Main.aspx?pg=\" + encodeURI(\"item.aspx\" + window.location.search);\r\n    }\r\n  \r\n</script>\r\n"));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.ServiceReference __BuildControl__control6() {
            // Each of these builders returns one reference by path; the five are collected into
            // the script manager's Services by the collection builder below.
            System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new System.Web.UI.ServiceReference();
            @__ctrl.Path = "~/WebServices/EditFormServices.asmx";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.ServiceReference __BuildControl__control7() {
            System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new System.Web.UI.ServiceReference();
            @__ctrl.Path = "~/WebServices/AutoCompleteServices.asmx";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.ServiceReference __BuildControl__control8() {
            System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new System.Web.UI.ServiceReference();
            @__ctrl.Path = "~/WebServices/ListServices.asmx";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.ServiceReference __BuildControl__control9() {
            System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new System.Web.UI.ServiceReference();
            @__ctrl.Path = "~/Webservices/BackgroundService.asmx";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.ServiceReference __BuildControl__control10() {
            System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new System.Web.UI.ServiceReference();
            @__ctrl.Path = "~/Webservices/BAGServices.asmx";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control5(System.Web.UI.ServiceReferenceCollection @__ctrl) {
            System.Web.UI.ServiceReference __ctrl1;
            __ctrl1 = this.__BuildControl__control6();
            @__ctrl.Add(__ctrl1);
            System.Web.UI.ServiceReference __ctrl2;
            __ctrl2 = this.__BuildControl__control7();
            @__ctrl.Add(__ctrl2);
            System.Web.UI.ServiceReference __ctrl3;
            __ctrl3 = this.__BuildControl__control8();
            @__ctrl.Add(__ctrl3);
            System.Web.UI.ServiceReference __ctrl4;
            __ctrl4 = this.__BuildControl__control9();
            @__ctrl.Add(__ctrl4);
            System.Web.UI.ServiceReference __ctrl5;
            __ctrl5 = this.__BuildControl__control10();
            @__ctrl.Add(__ctrl5);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private Dorneno.TorraDex.DornenoScriptManager __BuildControlsmEditForm() {
            Dorneno.TorraDex.DornenoScriptManager @__ctrl;
            if ((((System.IServiceProvider)null) != null))
                smEditForm = ((Dorneno.TorraDex.DornenoScriptManager)(((System.IServiceProvider)null).GetService(typeof(Dorneno.TorraDex.DornenoScriptManager))));
            else
                smEditForm = new Dorneno.TorraDex.DornenoScriptManager();
            @__ctrl = smEditForm;
            // The skin is applied before the ID and flags are set.
            smEditForm.ApplyStyleSheetSkin(this);
            smEditForm.ID = "smEditForm";
            // Globalization and localization are both switched on, so the script manager works
            // with the current culture on the client side.
            smEditForm.EnableScriptGlobalization = true;
            smEditForm.EnableScriptLocalization = true;
            // The manager's own Services collection is passed in, so the references land directly
            // on smEditForm.
            System.Web.UI.ServiceReferenceCollection @__ctrl1 = ((System.Web.UI.ServiceReferenceCollection)(smEditForm.Services));
            this.__BuildControl__control5(@__ctrl1);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private EditForm __BuildControlMainEditForm() {
            EditForm @__ctrl;
            if ((((System.IServiceProvider)null) != null))
                MainEditForm = ((EditForm)(((System.IServiceProvider)null).GetService(typeof(EditForm))));
            else
                MainEditForm = new EditForm();
            // As with the other builders, the instance is also stored in the MainEditForm field,
            // which the render method reads for its script fragments.
            @__ctrl = (EditForm)MainEditForm;
            // The control is created with new rather than loaded from markup, so it is attached to
            // the page here before its ID is set.
            MainEditForm.InitializeAsUserControl(this.Page);
            MainEditForm.ID = "MainEditForm";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlmain() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((((System.IServiceProvider)null) != null))
                main = ((System.Web.UI.HtmlControls.HtmlForm)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
            else
                main = new System.Web.UI.HtmlControls.HtmlForm();
            @__ctrl = main;
            main.ID = "main";
            main.Attributes["class"] = "maineditform";
            // Order matters: the script manager is added first and becomes Controls[0], and
            // EditForm becomes Controls[1]. __Rendermain renders them by those indices, so
            // swapping these additions swaps what each index refers to.
            Dorneno.TorraDex.DornenoScriptManager __ctrl2 = this.__BuildControlsmEditForm();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl2);
            EditForm __ctrl1 = this.__BuildControlMainEditForm();
            @__parser.AddParsedSubObject(__ctrl1);
            // With this delegate set, the form's content comes only from __Rendermain, which
            // writes its script text around the two child controls.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Rendermain));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the form body: the script manager, then one inline script block, then the
        /// EditForm control. Base page and EditForm values are spliced into that script as raw
        /// text.
        /// </summary>
        private void __Rendermain(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\r\n    ");
            // The script manager renders first, so its output comes before the inline script that
            // follows.
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n    <script type=\"text/javascript\" src=\"Dorneno.TorraDex.Javascript.aspx.item.js.axd?v=24.11.632.37598\"></script>\r\n    <script type=\"text/javascript\" language=\"javascript\">   \r\n      var m_sWindowName = ");
            // Written verbatim with no quotes added, so WindowName must already be a valid
            // JavaScript expression such as a quoted string.
            __w.Write(base.WindowName );
            __w.Write(";\r\n      var m_sUndoConfirmationMsgToDeleteItem = ");
            __w.Write(base.UndoConfirmationMsgToDeleteItem );
            __w.Write("; //DWE/9021 - Maurits\r\n      function ResizeEditForm() {\r\n    ");
            // The EditForm's resize script becomes the body of ResizeEditForm, which the load
            // handler calls once and then every 500 ms on desktop browsers.
            __w.Write(MainEditForm.ResizeScript );
            __w.Write("\r\n      }\r\n      DornenoEventInitEditForm(); // Jorin D5.3 issue 643: moved for IE8\r\n      function OnLoadEditForm() {\r\n        //> Jorin D5.2 issue 246\r\n        if (typeof CheckEditFormLoaded == \'undefined\')\r\n          document.location.search = document.location.search;\r\n        else\r\n          CheckEditFormLoaded();\r\n        //< Jorin D5.2 issue 246\r\n        m_bEditFormChanged = false; // Jorin D5.2 issue 401\r\n        //>>DWE/10301 - Tarek\r\n        var IsItemChanged = ");
            // bool.ToString gives True or False, and ToLower turns that into the JavaScript
            // literals true or false.
            __w.Write(base.IsItemChanged.ToString().ToLower() );
            __w.Write(";\r\n        if (IsItemChanged) m_bEditFormChanged = true;\r\n        //<<DWE/10301 - Tarek\r\n        //> Jorin D5.2 issue 246: moved code from pageLoadedHandler:\r\n        if (typeof CorrectFormFieldValues != \'undefined\') CorrectFormFieldValues(); // KL Issue 379\r\n        if (typeof ClearEditFormTimers != \'undefined\') ClearEditFormTimers();\r\n        m_iClearFramesContextTimer = setTimeout(\"EditFormClearFramesContext()\", 5000); //DDWE/6888-Ravel\r\n        //< Jorin D5.2 issue 246\r\n        ");
            // The EditForm's load script runs inside OnLoadEditForm, after the change flag and
            // field corrections above and before the resize scheduling.
            __w.Write(MainEditForm.OnLoadScript );
            __w.Write("\r\n        //> Jorin web/5693\r\n        //>>DDWE/6465[Issue-77]-Osric\r\n        // schedule regular resizing of the edit form, to adapt it to the available window height\r\n        if (TabletMode()) {\r\n          top.ResizeOnOrientation();\r\n        } else if (IsMobileWebKit()) { //DDWE/6465[Issue-51]-Lukan\r\n          window.setTimeout(\"ResizeEditForm()\", 500);\r\n          //<<DDWE/6465[Issue-77]-Osric\r\n        } else {\r\n          ResizeEditForm();\r\n          m_iResizeEditFormTimer = window.setInterval(\"ResizeEditForm()\", 500);\r\n        }\r\n        //< Jorin web/5693\r\n        ");
            // The base page's client script block is also spliced into OnLoadEditForm, so it runs
            // on load, not when the page is parsed.
            __w.Write(base.ClientScriptBlock );
            __w.Write(" //DDWE/5323-Ravel\r\n        //>> DDWE/5697-Ravel\r\n        var sEditAction = ");
            // EditAction is upper-cased but not quoted, so it must carry its own quotes. For
            // example, 'new' becomes 'NEW' and matches the NEW test in the script. A null
            // EditAction throws here during rendering.
            __w.Write(base.EditAction.ToUpper() );
            __w.Write("; //Issue/990 - Osric\r\n        var sCurrentTab = GetEditFormCurrentTab();//DWE/8116 - Imara\r\n        // >> DDWE/6163[1]-Selma\r\n        var bFocusFieldInQueryString = QueryStringValue(\'FOCUS\').length > 0;\r\n        var bMainItemReadOnly = ");
            // As with IsItemChanged, this yields a lowercase true or false literal. When it is
            // true, the page leaves the change flag clear for new items.
            __w.Write(base.IsMainItemReadOnly.ToString().ToLower() );
            __w.Write(";//ISSUE/2719-Dorian\r\n        if ((sEditAction == \'NEW\' || m_sWindowName.toUpperCase() == \'ANSWER\' || sEditAction == \'LINKNEWITEM\' || bFocusFieldInQueryString) // KL 6390  //Issue/990 - Osric\r\n          && ((sCurrentTab.length == 0) || (GetEditFormRelItemViewMode() == \'FORM\')))  //DWE/8116 - Imara // Jorin DWE/9356\r\n        {\r\n          if (!bMainItemReadOnly) m_bEditFormChanged = true;//ISSUE/2719-Dorian\r\n          //Issue/2713-Yvette - Code removed -no need to set m_bEditFormChanged = true at form load as we are reseting it on each control value changed and also while saving data\r\n          //<< DDWE/5697-Ravel   \t\t\r\n          if ((typeof (m_sFirstfield) != \'undefined\') && !TabletMode()) // Jorin 20121003: cannot type after setting focus in iOS 6 app mode\r\n          {\r\n            var element = document.getElementById(m_sFirstfield);\r\n            if (element)\r\n              element.focus();\r\n          }\r\n        } // << DDWE/6163[1]-Selma\r\n        //>> DDWE/7179-Halvar\r\n        var pnlCollapsible = $find(\"cbActiveHandlerBehavior\");\r\n        if (!isNullOrUndefined(pnlCollapsible)) {\r\n          pnlCollapsible.add_expandComplete(activeHandlersExpandHandler);\r\n          pnlCollapsible.add_collapseComplete(activeHandlersCollapseHandler);\r\n        }\r\n        //<< DDWE/7179-Halvar\r\n        window.onbeforeunload = OnBeforeUnloadEditForm; // Jorin D5.2 issue 246\r\n\r\n        //>> DWE/7766 Teodor\r\n        //Called to show paperclip, if any external notes (KCS ContactHistory) are present for the current item. \r\n        RedrawTab(\'MEMO\', \'MEMO\', \'1\', false);\r\n        //<< DWE/7766 Teodor\r\n      }\r\n      function BeginRequest() {\r\n          ");
            // The EditForm's begin-request script becomes the whole body of the BeginRequest
            // function.
            __w.Write(MainEditForm.OnBeginRequestScript );
            __w.Write("\r\n      }\r\n      // DWE-8536-Vesna: Added under this action. Code moved to item.js      \r\n\r\n    </script>\r\n    ");
            // EditForm renders after the script block, so the functions defined above already
            // exist when its markup is parsed.
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("\r\n  ");
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlitembody() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            // A plain body element is stored in the itembody field; its ID is set after its
            // attributes.
            @__ctrl = itembody = new System.Web.UI.HtmlControls.HtmlGenericControl("body");
            itembody.Attributes["class"] = "editformbody";
            // The body is fixed in position.
            itembody.Attributes["style"] = "position: fixed";
            itembody.ID = "itembody";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  \r\n  "));
            // The form sits between two whitespace literals and is the body's only control child.
            System.Web.UI.HtmlControls.HtmlForm __ctrl1 = this.__BuildControlmain();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(item_aspx @__ctrl) {
            // View state and event validation are both turned off for this page before any child
            // is added.
            @__ctrl.EnableViewState=false;
            @__ctrl.EnableEventValidation=false;
            // The theme is set while the tree is being built, before the child controls are
            // created.
            @__ctrl.Theme="Dorneno";
            // Culture is set up before the children are created, so controls built below already
            // run under it.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The doctype and opening html tag are emitted as literal text ahead of the head
            // control.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));
            System.Web.UI.HtmlControls.HtmlHead __ctrl1 = this.__BuildControlHead1();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<!-- Jorin web/6892: webkit browser needs onunload attribute to be present to prevent caching, see \r\n     http://stackoverflow.com/questions/3602887/why-doesnt-safari-honor-my-cache-control-directive -->\r\n\r\n"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl2 = this.__BuildControlitembody();
            @__parser.AddParsedSubObject(__ctrl2);
            // The closing html tag is the last literal, so it follows the body.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</html>\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // The base setup runs first, then the tree is built, then the shared dependency list
            // from the constructor is attached.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            // Passes the static list built by the first constructor; every instance registers the
            // same list.
            this.AddWrappedFileDependencies(global::ASP.item_aspx.__fileDependencies);
            // Looks up ValidateRequestMode through reflection and sets it to the integer 1. The
            // null-conditional call means nothing happens if the property is not found.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            // Returns a fixed constant rather than computing a hash from the page's contents.
            return -1404441738;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(HttpContext context) {
            // Adds nothing to the request handling; the whole page lifecycle runs in the base
            // implementation.
            base.ProcessRequest(context);
        }
    }
}

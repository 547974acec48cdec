namespace ASP {
    
    
    /// <summary>
    /// managenotificationtype_aspx Class.
    /// </summary>
    public class managenotificationtype_aspx : Dorneno.SydaFen.ManageNotificationType, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        private static bool __initialized;
        
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        private static object __fileDependencies;
        
        /// <remarks>
        /// Auto-generated constructor implementation.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        public managenotificationtype_aspx() {
            // Relative paths and the dependency below both use this virtual path.
            this.AppRelativeVirtualPath = "~/ManageNotificationType.aspx";
            // The dependency list is computed only once per application domain and kept in a
            // static field that all instances share.
            if ((ASP.managenotificationtype_aspx.__initialized == false)) {
                string[] dependencies;
                dependencies = new string[1];
                dependencies[0] = "~/ManageNotificationType.aspx";
                // The wrapped dependency ties the compiled page to the .aspx file, so editing that
                // file invalidates it.
                ASP.managenotificationtype_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.managenotificationtype_aspx.__initialized = true;
            }
        }
        
        /// <summary>
        /// Gets the Profile property. This property hides the HttpContext.Profile
        /// property available in most ASP.NET pages.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                // This is a hard cast: it throws if the configured profile is not a
                // DefaultProfile.
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Gets the ApplicationInstance property. This property hides the HttpContext.ApplicationInstance
        /// property available in most ASP.NET pages.
        /// </summary>
        protected new global::ASP.global_asax ApplicationInstance {
            get {
                // This is a hard cast: it throws if the application instance is not the
                // global_asax type.
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// __BuildControlsmNotificationType builds the instance of DornenoScriptManager
        /// type.
        /// </summary>
        /// <returns>
        /// The instance of DornenoScriptManager class.
        /// </returns>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::Dorneno.TorraDex.DornenoScriptManager __BuildControlsmNotificationType() {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoScriptManager)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoScriptManager))));
            }
            else {
                @__ctrl = new global::Dorneno.TorraDex.DornenoScriptManager();
            }
            this.smNotificationType = @__ctrl;
            // TemplateControl is set to this page so the control resolves relative paths and
            // resources against it.
            @__ctrl.TemplateControl = this;
            // The skin is applied before ID and the script flags, so those explicit settings
            // override the skin.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "smNotificationType";
            // These two flags enable culture-specific formatting and localized script resources on
            // the client.
            @__ctrl.EnableScriptGlobalization = true;
            @__ctrl.EnableScriptLocalization = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControllblHelpText builds the instance of Label type. It is used for
        /// instantiating the Label control in a template. This method sets all the
        /// properties and invokes methods and events specified in the markup on the
        /// Label control.
        /// </summary>
        /// <returns>
        /// The instance of Label class.
        /// </returns>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblHelpText() {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            // Kept in a field so code can set the help text. The icon before it is fixed markup.
            this.lblHelpText = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblHelpText";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControldivHelpText builds the instance of __ControlHtmlGenericControl
        /// type.
        /// </summary>
        /// <returns>
        /// The instance of HtmlGenericControl class.
        /// </returns>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivHelpText() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divHelpText = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.Attributes.Add("class", "helpText");
            @__ctrl.ID = "divHelpText";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("<img src=\"images/notificon_info.png\" />"));
            global::System.Web.UI.WebControls.Label __ctrl1;
            __ctrl1 = this.__BuildControllblHelpText();
            @__parser.AddParsedSubObject(__ctrl1);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control2 builds the control tree for a user control.
        /// </summary>
        /// <param name="__ctrl">
        /// The control to build.
        /// </param>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control2(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The header opens a plain HTML table with the fixed id rptNotificationTypesList,
            // which btnSaveClick looks up by that exact id. The footer closes this table, so
            // header and footer must change together.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <table id=\"rptNotificationTypesList\" class=\"managenotifications\">          \r\n      "));
        }
        
        /// <summary>
        /// __BuildControl__control4 builds the instance of Label type. It is used for
        /// instantiating the Label control in a template. This method sets all the
        /// properties and invokes methods and events specified in the markup on the
        /// Label control.
        /// </summary>
        /// <returns>
        /// The instance of Label class.
        /// </returns>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControl__control4() {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            // This label is created once per repeater item. Each RepeaterItem is a naming
            // container, so the repeated ID "lblUser" does not clash.
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblUser";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control5 builds the instance of __ControlHtmlGenericControl
        /// type.
        /// </summary>
        /// <returns>
        /// The instance of HtmlGenericControl class.
        /// </returns>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control5() {
            // This div starts empty. The save script reads only the first input element in each
            // row of the table, so whatever fills the div must put the notification checkbox first
            // and give it a notificationvalue attribute.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "chkContainer";
            @__ctrl.Attributes.Add("class", "UserDiv checklistchecks");
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control3 builds the control tree for a user control.
        /// </summary>
        /// <param name="__ctrl">
        /// The control to build.
        /// </param>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control3(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Every item renders exactly one <tr>, and the save script walks the rows one by one.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("      \r\n        <tr>  \r\n          <td class=\"tdNotificationType\"> \r\n            <div class=\"UserDiv currentuser\">\r\n              "));
            global::System.Web.UI.WebControls.Label __ctrl1;
            __ctrl1 = this.__BuildControl__control4();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </div>\r\n          </td>          \r\n          <td class=\"tdcheck\">  \r\n            "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl2;
            __ctrl2 = this.__BuildControl__control5();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("            \r\n          </td>          \r\n        </tr>\r\n      "));
        }
        
        /// <summary>
        /// __BuildControl__control6 builds the control tree for a user control.
        /// </summary>
        /// <param name="__ctrl">
        /// The control to build.
        /// </param>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control6(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        </table>\r\n      "));
        }
        
        /// <summary>
        /// __BuildControlrptNotificationTypes builds the instance of Repeater type.
        /// It is used for instantiating the Repeater control in a template. This method
        /// sets all the properties and invokes methods and events specified in the
        /// markup on the Repeater control.
        /// </summary>
        /// <returns>
        /// The instance of Repeater class.
        /// </returns>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Repeater __BuildControlrptNotificationTypes() {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Repeater @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Repeater)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Repeater))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Repeater();
            }
            this.rptNotificationTypes = @__ctrl;
            @__ctrl.TemplateControl = this;
            // The header, item and footer templates together make up one table: the header opens
            // it, each item adds a row, and the footer closes it.
            @__ctrl.HeaderTemplate = new System.Web.UI.CompiledTemplateBuilder(this.__BuildControl__control2);
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(this.__BuildControl__control3);
            @__ctrl.FooterTemplate = new System.Web.UI.CompiledTemplateBuilder(this.__BuildControl__control6);
            @__ctrl.ID = "rptNotificationTypes";
            // View state is kept, so the repeater items are recreated on postback without binding
            // again.
            @__ctrl.EnableViewState = true;
            // Removing the handler before adding it guarantees exactly one subscription, even if
            // this method runs again.
            @__ctrl.ItemDataBound -= new System.Web.UI.WebControls.RepeaterItemEventHandler(this.rptNotificationTypes_ItemDataBound);
            @__ctrl.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(this.rptNotificationTypes_ItemDataBound);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlbtnSave builds the instance of Button type. It is used for
        /// instantiating the Button control in a template. This method sets all the
        /// properties and invokes methods and events specified in the markup on the
        /// Button control.
        /// </summary>
        /// <returns>
        /// The instance of Button class.
        /// </returns>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button __BuildControlbtnSave() {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Button @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Button();
            }
            this.btnSave = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnSave";
            // The client handler runs before the button's normal submit. It builds the unticked
            // list itself and posts it through __doPostBack.
            @__ctrl.OnClientClick = "javascript:return btnSaveClick();";
            @__ctrl.CssClass = "button green bottomright";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlContent1 builds the control tree for a content control.
        /// </summary>
        /// <param name="__ctrl">
        /// The control to build.
        /// </param>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlContent1(System.Web.UI.Control __ctrl) {
            // The script manager must be created and added first, because __RenderContent1 expects
            // it at Controls[0].
            global::Dorneno.TorraDex.DornenoScriptManager __ctrl1;
            __ctrl1 = this.__BuildControlsmNotificationType();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl2;
            __ctrl2 = this.__BuildControldivHelpText();
            @__parser.AddParsedSubObject(__ctrl2);
            System.Web.UI.WebControls.Repeater __ctrl3;
            __ctrl3 = this.__BuildControlrptNotificationTypes();
            @__parser.AddParsedSubObject(__ctrl3);
            System.Web.UI.WebControls.Button __ctrl4;
            __ctrl4 = this.__BuildControlbtnSave();
            @__parser.AddParsedSubObject(__ctrl4);
            // The render delegate addresses children by position: 0 is the script manager, 1 is
            // divHelpText, 2 is the repeater and 3 is btnSave. The order of AddParsedSubObject
            // calls above must match these indexes.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderContent1));
        }
        
        private void __RenderContent1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
__w.Write("  \r\n  ");
// Controls[0] is the script manager, rendered ahead of the scrolling area.
parameterContainer.Controls[0].RenderControl(__w);
__w.Write("\r\n\r\n  <div id=\"divScrollingArea\" class=\"row managenotifications\">\r\n    ");
parameterContainer.Controls[1].RenderControl(__w);
__w.Write("\r\n    <div class=\"singlemargin\"></div>\r\n    ");
// Controls[2] is the repeater. It renders inside divScrollingArea, which the closing script makes
// vertically scrollable.
parameterContainer.Controls[2].RenderControl(__w);
__w.Write("    \r\n  </div>\r\n\r\n  <div class=\"row\">\r\n    ");
parameterContainer.Controls[3].RenderControl(__w);
// btnSaveClick collects the notificationvalue of every row whose first input is unticked and ends
// each value with "|". For example, if the values 3 and 7 are unticked, it sends "3|7|", with a
// trailing separator. If every box is ticked, it sends an empty string. If the table is missing or
// has no rows, it sends no postback at all. The value is posted with the event target
// 'SaveUserNotificationTypes'.
__w.Write("\r\n  </div>\r\n  <script type=\"text/javascript\">\r\n    DornenoEventRegisterWindow(\"managenotificationtype\", null, null);\r\n\r\n    function btnSaveClick() {\r\n      var sUnSelectedNotificationType = \"\";\r\n      var tblNotificationTypesList = document.getElementById(\"rptNotificationTypesList\");\r\n      if (tblNotificationTypesList) {\r\n        var atrNotificationTypes = tblNotificationTypesList.getElementsByTagName(\"tr\");\r\n        if (atrNotificationTypes && atrNotificationTypes.length > 0) {\r\n          for (var i = 0; i < atrNotificationTypes.length; i++) {\r\n            var trNotificationType = atrNotificationTypes[i];\r\n            if (trNotificationType) {\r\n              var ochk = trNotificationType.getElementsByTagName(\"input\");\r\n              if (ochk && ochk.length > 0) {\r\n                var ochkbox = ochk[0];                \r\n                var notificationvalue = GetAttributeValue(ochkbox, \"notificationvalue\");\r\n                if (ochkbox && ochkbox.checked == false) {\r\n                  sUnSelectedNotificationType += notificationvalue + \"|\";\r\n                }\r\n              }\r\n            }\r\n          }\r\n          __doPostBack(\'SaveUserNotificationTypes\', sUnSelectedNotificationType);\r\n        }\r\n      }\r\n    }\r\n    SetVerticalScrollArea(\'divScrollingArea\', \'");
// ClientID is written at render time so the script refers to the button's id as it appears on the
// client, including naming-container prefixes.
__w.Write(this.btnSave.ClientID);
__w.Write("\'); //Issue/1494-Robin\r\n  </script>\r\n\r\n");
        }
        
        /// <summary>
        /// __BuildControlTree builds the control tree.
        /// </summary>
        /// <param name="__ctrl">
        /// The managenotificationtype_aspx control instance.
        /// </param>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::ASP.managenotificationtype_aspx __ctrl) {
            __ctrl.EnableEventValidation = false;
            // The theme is set while the tree is built, so the ApplyStyleSheetSkin calls on the
            // child controls pick up this theme's skins.
            __ctrl.Theme = "Dorneno";
            // The culture is set before any content is built, so localized values use the
            // request's culture.
            this.InitializeCulture();
            // The content is placed in the master page's MainContent placeholder, and that name
            // must match the placeholder.
            this.AddContentTemplate(@"MainContent", new System.Web.UI.CompiledTemplateBuilder(this.__BuildControlContent1));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// FrameworkInitialize method. This method is used for initializing the control
        /// tree created using markup.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            // This relies on the static dependency list that the first constructor call filled.
            this.AddWrappedFileDependencies(ASP.managenotificationtype_aspx.__fileDependencies);
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }
        
        /// <summary>
        /// GetTypeHashCode method.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 1227671059;
        }
        
        /// <summary>
        /// ProcessRequest method.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            // No extra handling is added here; the request goes straight to the base page.
            base.ProcessRequest(context);
        }
    }
}

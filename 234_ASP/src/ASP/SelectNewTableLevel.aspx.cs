/*
 * Builds and renders a popup page where the user types a name for a new table level and confirms
 * it with an OK button. The constructor works out the page's file dependencies once per
 * application domain. FrameworkInitialize then builds the control tree, registers those
 * dependencies and turns on request validation. The tree holds a head (a title filled from a
 * resource string, plus a stylesheet link) and a form (label, text box, button). A custom render
 * method writes the DOCTYPE, html, script and body markup around those two children, and the
 * script passes the table key with the next level number to the event call when a level is
 * created.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    
    
    /// <summary>
    /// IRequiresSessionState gives each request read-write session access, and IHttpHandler lets
    /// the page serve requests itself through ProcessRequest.
    /// </summary>
    public class selectnewtablelevel_aspx : Dorneno.SydaFen.SelectNewTableLevel, global::System.Web.SessionState.IRequiresSessionState, global::System.Web.IHttpHandler {
        
        /// <summary>
        /// Shared by all instances and set once the dependency list has been built, so later
        /// constructions skip that work.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Wrapped dependency list for the page file, built in the constructor and handed to
        /// AddWrappedFileDependencies each time FrameworkInitialize runs.
        /// </summary>
        private static object @__fileDependencies;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public selectnewtablelevel_aspx() {
            this.AppRelativeVirtualPath = "~/SelectNewTableLevel.aspx";
            if ((global::ASP.selectnewtablelevel_aspx.@__initialized == false)) {
                string[] dependencies;
                dependencies = new string[1];
                dependencies[0] = "~/SelectNewTableLevel.aspx";
                // Computed only on the first construction; the constructor runs before
                // FrameworkInitialize, so the field is already filled when FrameworkInitialize
                // registers it.
                global::ASP.selectnewtablelevel_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.selectnewtablelevel_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        ///__control3
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            // service is set to null just above, so the GetService branch is not taken and a new
            // HtmlTitle is created; the same pattern recurs in the other builders below.
            global::System.IServiceProvider service = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            if ((service != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTitle)(service.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTitle))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            }
            // The title has no fixed text: __Render__control3 writes its contents whenever the
            // title renders, so the resource string is looked up on each render.
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control3));
            return @__ctrl;
        }
        
        private void @__Render__control3(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // The loaded string becomes document.title, which setPopupTitle in the page script may
            // later copy into the parent window's popup title.
            @__w.Write(global::Dorneno.TorraDex.Common.DornenoApp.LoadString("EDITFORMBUTTON_CREATETABLELEVEL"));
        }
        
        /// <summary>
        ///__control4
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control4() {
            global::System.IServiceProvider service = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            if ((service != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlLink)(service.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlLink))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            }
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            @__ctrl.Href = "editform.css?v=24.11.632.37598";
            return @__ctrl;
        }
        
        /// <summary>
        ///__control2
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            // Created directly with the head tag name instead of through the service pattern; the
            // title is added before the stylesheet link, which fixes their order in the output.
            System.Web.UI.HtmlControls.HtmlHead @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.@__BuildControl__control3();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl2 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl2);
            return @__ctrl;
        }
        
        /// <summary>
        ///lblLevelName 控件。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblLevelName() {
            global::System.IServiceProvider service = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((service != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(service.GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            // Stored in the lblLevelName member so other page code can reach the label and set its
            // text.
            this.lblLevelName = @__ctrl;
            // The stylesheet-theme skin is applied before the ID and CssClass are set, so these
            // explicit values overwrite anything the skin set for them.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblLevelName";
            @__ctrl.CssClass = "editformfielddesc";
            return @__ctrl;
        }
        
        /// <summary>
        ///txtLevelName 控件。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtLevelName() {
            global::System.IServiceProvider service = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if ((service != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(service.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            // Kept in txtLevelName so the entered name can be read when btnOK_Click runs.
            this.txtLevelName = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtLevelName";
            // A width of 40 em, which scales with the text box's font size.
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(40, global::System.Web.UI.WebControls.UnitType.Em);
            @__ctrl.CssClass = "editformfield";
            return @__ctrl;
        }
        
        /// <summary>
        ///btnOK 控件。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnOK() {
            global::System.IServiceProvider service = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Button @__ctrl;
            if ((service != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Button)(service.GetService(typeof(global::System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Button();
            }
            this.btnOK = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnOK";
            @__ctrl.Text = "确定";
            @__ctrl.CssClass = "subtitlegreen";
            // Removing the handler before adding it leaves btnOK_Click subscribed exactly once on
            // this button.
            @__ctrl.Click -= new System.EventHandler(this.btnOK_Click);
            @__ctrl.Click += new System.EventHandler(this.btnOK_Click);
            return @__ctrl;
        }
        
        /// <summary>
        ///__control5
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControl__control5() {
            global::System.IServiceProvider service = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((service != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(service.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The form's children are added in document order: the opening table markup, the label
            // cell, the text box cell, then the footer div that holds btnOK.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    <table border='0' cellpadding='0' cellspacing='0' style=""table-layout: fixed; margin-top: 30px; margin-left:20px;"" >      
      <tr>
        <td>
          "));
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblLevelName();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n        <td>\r\n          "));
            global::System.Web.UI.WebControls.TextBox @__ctrl2 = this.@__BuildControltxtLevelName();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n      </tr>\r\n    </table>\r\n    <div id=\"divbtn\" class=\"pendingitempopupfooter" +
                    "\">\r\n      "));
            global::System.Web.UI.WebControls.Button @__ctrl3 = this.@__BuildControlbtnOK();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    </div>\r\n    \r\n  "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Casts the request's profile to DefaultProfile; the explicit cast throws
        /// InvalidCastException if the profile is of some other type.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Same pattern for the application object, typed as global_asax.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.selectnewtablelevel_aspx @__ctrl) {
            // With view state off, properties set in code are not carried to the next postback, so
            // each request has to set them again.
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            @__ctrl.EnableViewStateMac = false;
            @__ctrl.Theme = "Dorneno";
            // Runs InitializeCulture after the page-level settings and before the head and form
            // are built.
            this.InitializeCulture();
            // The head is added first and the form second; __Render__control1 depends on this
            // order and reads them back as Controls[0] and Controls[1].
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControl__control2();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControl__control5();
            @__parser.AddParsedSubObject(@__ctrl2);
            // From here on the page renders through __Render__control1 instead of writing its
            // children in sequence.
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        private void @__Render__control1(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            // Output order is the DOCTYPE and html start tag, the head, the inline script, the
            // body start tag, the form, then the closing tags.
            @__w.Write("\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3." +
                    "org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n");
            parameterContainer.Controls[0].RenderControl(@__w);
            @__w.Write("\r\n  <script type=\"text/javascript\" language=\"javascript\" >    \r\n    DornenoEventRe" +
                    "gisterWindow(\"SelectNewTableLevel\", null, null);\r\n\r\n    function SubLevelCreated()\r\n    {\r\n      var oEventDa" +
                    "ta = new Object();      \r\n      oEventData.TableKey = \'");
            // The value goes inside a single-quoted JavaScript string, so JavaScriptStringEncode
            // escapes quotes and backslashes in it. The inner parentheses make a numeric
            // TableLevel add 1 before concatenation: TableKey "T1" with TableLevel 2 gives "T1 |
            // 3", whereas left-to-right joining would give "T1 | 21".
            @__w.Write(global::System.Web.HttpUtility.JavaScriptStringEncode((base.TableKey + (" | " + (base.TableLevel + 1)))));
            // SubLevelCreated sends NewTableLevelComplete with the key above and ChildType
            // TABLECON. setPopupTitle writes document.title into the parent's PopupTitle element
            // only when that element exists and is empty, and the body onload calls it only if the
            // function is defined.
            @__w.Write("\'; //SDA/72776-Morgan         \r\n      oEventData.ChildType = \'TABLECON\';\r\n      Dorneno" +
                    "EventSend(null, null, \'NewTableLevelComplete\', oEventData);      \r\n    }\r\n\r\n    functio" +
                    "n setPopupTitle() {\r\n      var oDiv = window.parent.document.getElementById(\"Popup" +
                    "Title\");\r\n      if (oDiv && oDiv.innerText.length == 0) {\r\n        oDiv.innerText =" +
                    " document.title;\r\n      }\r\n    }\r\n\r\n  </script>\r\n<body class=\"whitebackground\" on" +
                    "load=\"if(typeof(setPopupTitle) != \'undefined\' && setPopupTitle) setPopupTitle();\">\r\n  " +
                    "");
            // Controls[1] is the form, rendered inside the body.
            parameterContainer.Controls[1].RenderControl(@__w);
            @__w.Write("\r\n</body>\r\n</html>\r\n");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // Base initialization runs first. Then the control tree is built, the dependencies are
            // registered and request validation is set.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.selectnewtablelevel_aspx.@__fileDependencies);
            // Set through reflection with ?. so nothing happens when Control has no
            // ValidateRequestMode property; the value 1 is ValidateRequestMode.Enabled.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Returns a fixed value, so every instance of this page reports the same type hash.
            return -235520202;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            // Passes the request straight to the base page's processing.
            base.ProcessRequest(context);
        }
    }
}
#pragma warning restore 1591

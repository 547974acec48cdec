/*
 * Builds a troubleshooting page for the join-now flow: a themed HTML document whose server form
 * holds six labels, a literal for session values, two drop-down lists and three buttons. The
 * button click events are wired to handlers inherited from the base class. The constructor
 * computes the page's file-dependency list once per class and keeps it in a static field.
 * FrameworkInitialize then builds the control tree, attaches those dependencies to the response
 * and turns on request validation. The tree builder creates the head and then the form, and the
 * form builder creates each control in table order between literal HTML.
 */
namespace ASP
{
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Web.Profile;

    
    /// <summary>
    /// IRequiresSessionState is a marker interface that gives the page read-write access to session
    /// state; the page lists session values and has a clear-session button.
    /// </summary>
    public class joinnowstatus_aspx : global::Dorneno.SydaFen.JoinNowStatus, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set by the first instance once the dependency list is stored, so later instances skip
        /// building that list again.
        /// </summary>
        private static bool @__initialized;

        /// <summary>
        /// Holds the wrapped dependency list built by the first instance and shared by all later
        /// instances; FrameworkInitialize passes it to AddWrappedFileDependencies.
        /// </summary>
        private static object @__fileDependencies;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public joinnowstatus_aspx() {
            // The app-relative path of the page's markup; the same path is the single entry in the
            // dependency list below.
            this.AppRelativeVirtualPath = "~/JoinNowStatus.aspx";
            if ((ASP.joinnowstatus_aspx.@__initialized == false)) {
                string[] dependencies;
                dependencies = new string[1];
                dependencies[0] = "~/JoinNowStatus.aspx";
                // GetWrappedFileDependencies turns the one-element array of app-relative paths
                // into the form that AddWrappedFileDependencies accepts.
                ASP.joinnowstatus_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.joinnowstatus_aspx.@__initialized = true;
            }
        }
        
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlTitle))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            }
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            // Creates the server-side head; themes need a server-side head element, because the
            // theme's stylesheet links are added to it.
            System.Web.UI.HtmlControls.HtmlHead @__ctrl = new System.Web.UI.HtmlControls.HtmlHead(@"head");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            // The inline styles fix every table at 500px wide and centred, with 40px line height;
            // the first cell of each row gets left padding and the last cell is right-aligned.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
  <style>
    * {
      margin: 0;
      padding: 0;
      /*    box-sizing: border-box;*/
    }

    body {
      background-color: white;
    }

    table {
      color: #333;
      font-family: sans-serif;
      font-size: .9em;
      font-weight: 300;
      text-align: left;
      line-height: 40px;
      border-spacing: 0;
      border: 1px solid #428bca;
      width: 500px;
      margin: 20px auto;
      background-color: white;
    }


    th:first-child, td:first-child {
      padding: 0 15px 0 20px;
    }

    thead tr:last-child th {
      border-bottom: 2px solid #ddd;
    }

    tbody tr:last-child td {
      border: none;
    }

    tbody td {
      border-bottom: 1px solid #ddd;
    }

    td:last-child {
      text-align: right;
      padding-right: 10px;
    }
  </style>
  "));
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.@__BuildControl__control3();
            // The title is added after the style block, so it renders after it inside the head.
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblIsJoinNow() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblIsJoinNow = @__ctrl;
            // On a page the skin source is the page itself; a user control passes this.Page
            // instead.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblIsJoinNow";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblCurrentUser() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblCurrentUser = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCurrentUser";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblCurrentAppMode() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblCurrentAppMode = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCurrentAppMode";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblCurrentAppType() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblCurrentAppType = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCurrentAppType";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblSessionJoinNowBookKey() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblSessionJoinNowBookKey = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblSessionJoinNowBookKey";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblSessionJoinNowStep() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblSessionJoinNowStep = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblSessionJoinNowStep";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Literal @__BuildControlltrSession() {
            global::System.Web.UI.WebControls.Literal @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Literal)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Literal))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Literal();
            }
            this.ltrSession = @__ctrl;
            @__ctrl.ID = "ltrSession";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnRefresh() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Button();
            }
            this.btnRefresh = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnRefresh";
            @__ctrl.Text = "Refresh info";
            // Removing the handler before adding it keeps exactly one subscription, even if this
            // builder runs again for the same control instance.
            @__ctrl.Click -= new global::System.EventHandler(this.btnRefresh_Click);
            @__ctrl.Click += new global::System.EventHandler(this.btnRefresh_Click);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.DropDownList @__BuildControlddlJoinNowAppMode() {
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.DropDownList)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.DropDownList))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.DropDownList();
            }
            this.ddlJoinNowAppMode = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ddlJoinNowAppMode";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.DropDownList @__BuildControlddlJoinNowAppType() {
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.DropDownList)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.DropDownList))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.DropDownList();
            }
            this.ddlJoinNowAppType = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ddlJoinNowAppType";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnSetJoinNowModeandType() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Button();
            }
            this.btnSetJoinNowModeandType = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnSetJoinNowModeandType";
            @__ctrl.Text = "Set App Type and Mode";
            // The same remove-then-add pairing keeps a single Click subscription.
            @__ctrl.Click -= new global::System.EventHandler(this.btnSetJoinNowModeandType_Click);
            @__ctrl.Click += new global::System.EventHandler(this.btnSetJoinNowModeandType_Click);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnClearSession() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Button();
            }
            this.btnClearSession = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnClearSession";
            @__ctrl.Text = "Clear Session";
            // The same remove-then-add pairing keeps a single Click subscription.
            @__ctrl.Click -= new global::System.EventHandler(this.btnClearSession_Click);
            @__ctrl.Click += new global::System.EventHandler(this.btnClearSession_Click);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            // Opens the layout divs, the heading and the table; each control builder below is
            // followed by a literal that closes its cell and row and opens the next.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    <div>
      <div style=""width: 80%"">
        <h1 style=""text-align: left; padding-left: 15px"">Join Now Troubleshooting page</h1>
        <div style=""width: 60%"">
          <table>
            <tr>
              <td>Is JoinNow :</td>
              <td>
                "));
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblIsJoinNow();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"</td>
            </tr>
            <tr>
              <td>Current User :</td>
              <td>
                "));
            global::System.Web.UI.WebControls.Label @__ctrl2 = this.@__BuildControllblCurrentUser();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"</td>
            </tr>
            <tr>
              <td>Join Now App Mode :</td>
              <td>
                "));
            global::System.Web.UI.WebControls.Label @__ctrl3 = this.@__BuildControllblCurrentAppMode();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"</td>
            </tr>
            <tr>
              <td>Join Now App Type :</td>
              <td>
                "));
            global::System.Web.UI.WebControls.Label @__ctrl4 = this.@__BuildControllblCurrentAppType();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"</td>
            </tr>
            <tr>
              <td>JoinNow Book Key :</td>
              <td>
                "));
            global::System.Web.UI.WebControls.Label @__ctrl5 = this.@__BuildControllblSessionJoinNowBookKey();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"</td>
            </tr>
            <tr>
              <td>JoinNow Step : </td>
              <td>
                "));
            global::System.Web.UI.WebControls.Label @__ctrl6 = this.@__BuildControllblSessionJoinNowStep();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"</td>
            </tr>
            <tr>
              <td>Session values :  </td>
              <td>
                "));
            // Session values are placed in the table row that follows the step row.
            global::System.Web.UI.WebControls.Literal @__ctrl7 = this.@__BuildControlltrSession();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"</td>
            </tr>

            <tr>
              <td>Refresh</td>
              <td>
                "));
            global::System.Web.UI.WebControls.Button @__ctrl8 = this.@__BuildControlbtnRefresh();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"</td>
            </tr>
            <tr>
              <td>JoinNow App Mode :
                "));
            // Both drop-down lists share one cell, and the button that applies them is in the next
            // cell of the same row.
            global::System.Web.UI.WebControls.DropDownList @__ctrl9 = this.@__BuildControlddlJoinNowAppMode();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                JoinNow App Type :
                "));
            global::System.Web.UI.WebControls.DropDownList @__ctrl10 = this.@__BuildControlddlJoinNowAppType();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
              </td>
              <td>
                "));
            global::System.Web.UI.WebControls.Button @__ctrl11 = this.@__BuildControlbtnSetJoinNowModeandType();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
              </td>
            </tr>

            <tr>
              <td>Clear session</td>
              <td>
                "));
            global::System.Web.UI.WebControls.Button @__ctrl12 = this.@__BuildControlbtnClearSession();
            @__parser.AddParsedSubObject(@__ctrl12);
            // The final literal closes the table and the divs; the last two rows hold static text
            // and a plain link back to the join-now app.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"</td>
            </tr>
            <tr>
              <td colspan=""2"">
              * Use Charteris.Web.HttpHandlers for more detailed session and cache info</td>
              <td></td>
            </tr>
            
            <tr>
              <td>Back to JoinNow</td>
              <td>
                <a href=""JoinNowApp.aspx"">Back</a>
            </tr>
            
          </table>
        </div>
      </div>
    </div>
  "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.joinnowstatus_aspx @__ctrl) {
            // Setting Theme here, before PreInit, satisfies the framework's rule that a page theme
            // cannot be changed after PreInit has run.
            @__ctrl.Theme = "Dorneno";
            // Culture is set up before any child control is created, so controls built below see
            // the request's culture.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@" 

<!DOCTYPE html>

<html xmlns=""http://www.w3.org/1999/xhtml"">
"));
            // The head is added before the body literal, and the form after it, which gives the
            // document order doctype, html, head, body, form.
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
<body>
  "));
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
</body>
</html>
"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // Order matters here: the tree is built first, then the shared dependency list is
            // added to the response, then validation is turned on.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.joinnowstatus_aspx.@__fileDependencies);
            // ValidateInput switches on lazy request validation, so later reads of form,
            // query-string or cookie values throw if they contain content the framework treats as
            // potentially dangerous.
            this.Request.ValidateInput();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -425892878;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

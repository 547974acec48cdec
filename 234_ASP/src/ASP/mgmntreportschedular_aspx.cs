/*
 * Builds the server-side control tree for a form that takes e-mail recipients, a subject, body
 * text, a recurrence pattern and a send time, and posts back to the inherited AddTask_Click
 * handler. FrameworkInitialize calls __BuildControlTree, which adds the head and the form. The
 * form builder calls one builder per control in markup order; each builder creates the control,
 * stores it in the matching inherited field, applies the style-sheet skin and then sets the ID and
 * other properties. Two static fields, filled by the first constructor call, hold the markup-file
 * dependency that FrameworkInitialize registers on each instance. Static client IDs keep rendered
 * ids equal to the IDs the inline script looks up.
 */
namespace ASP {
    using System;
    
    
    /// <summary>
    ///mgmntreportschedular_aspx 的类。使用派生类将有关该页面的信息传达给用户。这是一个单一文件的页面，其中控件已经过编译且代码已编译到程序集中。
    ///</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class mgmntreportschedular_aspx : global::Dorneno.ManagementReports.Viewer.MgmntReportSchedular, global::System.Web.SessionState.IRequiresSessionState, global::System.Web.IHttpHandler {

        /// <summary>
        /// Static, so it is shared by all instances of this page type. It stays false until the
        /// first constructor run finishes the one-time dependency setup, and it stays true from
        /// then on for the life of the application domain.
        /// </summary>
        private static bool @__initialized;

        /// <summary>
        /// Holds the wrapped dependency list that the constructor produces once.
        /// FrameworkInitialize passes it to AddWrappedFileDependencies on each request. It is
        /// assigned before the first FrameworkInitialize call because a page instance is
        /// constructed before its request is processed.
        /// </summary>
        private static object @__fileDependencies;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public mgmntreportschedular_aspx() {
            // A new page instance is created for each request, so this constructor runs on every
            // request. The guarded block below does its work only while the shared flag is still
            // false.
            string[] dependencies;
            // AppRelativeVirtualPath is an instance property, so it is set on every construction,
            // unlike the static dependency list. The page resolves relative URLs against its
            // directory. It names the same file that is listed as the dependency below.
            this.AppRelativeVirtualPath = "~/MgmntReportSchedular.aspx";
            // Once the first instance sets the flag to true, later instances skip this block and
            // reuse the stored list unchanged.
            if ((global::ASP.mgmntreportschedular_aspx.@__initialized == false)) {
                // The array has one element, so the page's only listed dependency is its own
                // markup file.
                dependencies = new string[1];
                dependencies[0] = "~/MgmntReportSchedular.aspx";
                // GetWrappedFileDependencies converts the virtual-path list into the form that
                // AddWrappedFileDependencies takes later. Doing this once, rather than per
                // request, avoids repeating the conversion.
                global::ASP.mgmntreportschedular_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // The flag is set after the list is stored. Within one thread, an instance that
                // sees the flag as true therefore also finds the list assigned.
                global::ASP.mgmntreportschedular_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        ///Profile 属性。
        ///</summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                // The cast throws InvalidCastException if Context.Profile is a profile type other
                // than DefaultProfile, such as a custom profile class. A null Context.Profile
                // passes through the cast as null.
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        ///ApplicationInstance 属性。
        ///</summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                // Returns the running application object typed as global_asax. The cast throws
                // InvalidCastException if the application instance is of another type.
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        ///__BuildControl__control3 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            // If ((System.IServiceProvider)null) is set, it creates the control; otherwise a plain
            // constructor call does. The result is cast to HtmlTitle, so the activator must return
            // that type. If GetService returns null, the null is returned as the title and added
            // to the head. Every builder below uses the same pattern.
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTitle))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            }
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControl__control2 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            // HtmlHead takes the tag name to render. The head built here holds only an HtmlTitle
            // with no text, because nothing in this builder chain sets a title.
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            global::System.Web.UI.HtmlControls.HtmlTitle __ctrl1;
            // The title comes from its own builder and is added as the head's sole child, so it
            // renders inside the head element.
            __ctrl1 = this.@__BuildControl__control3();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl1);
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControl__control5 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.ServiceReference @__BuildControl__control5() {
            // The ScriptManager renders a client-side proxy script for each referenced web
            // service, which lets page script call that service's methods. The leading "~/" makes
            // the path relative to the application root rather than to this page's folder.
            global::System.Web.UI.ServiceReference @__ctrl = new global::System.Web.UI.ServiceReference();
            @__ctrl.Path = "~/Webservices/BackgroundService.asmx";
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControl__control6 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.ServiceReference @__BuildControl__control6() {
            // Second service reference, pointing at a different .asmx file.
            // __BuildControl__control4 adds the two in this order, and the ScriptManager emits
            // proxies for both.
            global::System.Web.UI.ServiceReference @__ctrl = new global::System.Web.UI.ServiceReference();
            @__ctrl.Path = "~/WebServices/AutoCompleteServices.asmx";
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControl__control4 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control4(global::System.Web.UI.ServiceReferenceCollection @__ctrl) {
            // Fills the ScriptManager's existing Services collection in place rather than
            // returning a new one. It is called only after the ScriptManager has been created,
            // because it receives that instance's collection.
            global::System.Web.UI.ServiceReference __ctrl1;
            __ctrl1 = this.@__BuildControl__control5();
            @__ctrl.Add(__ctrl1);
            global::System.Web.UI.ServiceReference __ctrl2;
            __ctrl2 = this.@__BuildControl__control6();
            @__ctrl.Add(__ctrl2);
        }
        
        /// <summary>
        ///__BuildControlScriptManager 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.TorraDex.DornenoScriptManager @__BuildControlScriptManager() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoScriptManager)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoScriptManager))));
            }
            else {
                @__ctrl = new global::Dorneno.TorraDex.DornenoScriptManager();
            }
            // The control is stored in the inherited ScriptManager field before any property is
            // set. The field therefore refers to this exact instance for the rest of the build and
            // in later page events.
            this.ScriptManager = @__ctrl;
            ((global::System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            ((global::System.Web.UI.Control)(@__ctrl)).ID = "ScriptManager";
            // The service references are registered during the tree build, which runs before the
            // page's Init phase. The ScriptManager therefore already holds them when it emits its
            // scripts later in the lifecycle.
            this.@__BuildControl__control4(((global::System.Web.UI.ScriptManager)(@__ctrl)).Services);
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControllblHelpText 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblHelpText() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            // Storing the label in the inherited field lets other code in the page class set its
            // text. No Text is assigned in this builder, so the label renders with empty content
            // unless that happens.
            this.lblHelpText = @__ctrl;
            // ApplyStyleSheetSkin applies skins from the page's style-sheet theme, if one is set,
            // before the explicit properties. The values set after this call therefore win over
            // that skin. Skins from the Theme set in __BuildControlTree are applied later and take
            // precedence over values set here.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblHelpText";
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControldivHelpText 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivHelpText() {
            // A plain div whose class attribute and ID are set first. Three children are then
            // added in render order: an info-icon literal, the help label and trailing whitespace.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divHelpText = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "helpText");
            @__ctrl.ID = "divHelpText";
            global::System.Web.UI.LiteralControl __ctrl1;
            // The markup text, including its leading line break and indentation, is emitted as
            // written before the label. The image path has no leading slash or tilde, so the
            // browser resolves it relative to the page's URL.
            __ctrl1 = new global::System.Web.UI.LiteralControl("\r\n                <img src=\"images/notificon_info.png\" class=\"helpTextImage\" />");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl1);
            global::System.Web.UI.WebControls.Label __ctrl2;
            // The help label is inserted between the icon literal and the closing whitespace, so
            // its text renders directly after the icon inside the div.
            __ctrl2 = this.@__BuildControllblHelpText();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl2);
            global::System.Web.UI.LiteralControl __ctrl3;
            __ctrl3 = new global::System.Web.UI.LiteralControl("\r\n            ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl3);
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControlLblRecipients 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControlLblRecipients() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.LblRecipients = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "LblRecipients";
            // The caption is a fixed literal. Because it is set after ApplyStyleSheetSkin, a
            // style-sheet skin value for Text would be overwritten by it.
            @__ctrl.Text = "Recipients:";
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControltxtBoxRecipients 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox @__BuildControltxtBoxRecipients() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            // The recipients box is the target of aceEmailTo, which finds it by the ID set below.
            // Changing that ID without also changing the extender's TargetControlID would detach
            // the autocomplete from this box.
            this.txtBoxRecipients = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtBoxRecipients";
            // Width is a fixed 300-pixel Unit. The subject and standard-text boxes use the same
            // width, so the three input fields line up.
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(300D, global::System.Web.UI.WebControls.UnitType.Pixel);
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onkeyup", "EditFieldKeyUp(this,event)");
            // The onkeyup attribute set just above makes the browser call EditFieldKeyUp with this
            // box and the key event each time a key is released. The CssClass string holds two
            // class names separated by a space, and both apply.
            @__ctrl.CssClass = "editformfield disableclearinput";
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControlaceEmailTo 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::AjaxControlToolkit.AutoCompleteExtender @__BuildControlaceEmailTo() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::AjaxControlToolkit.AutoCompleteExtender @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::AjaxControlToolkit.AutoCompleteExtender)(((System.IServiceProvider)null).GetService(typeof(global::AjaxControlToolkit.AutoCompleteExtender))));
            }
            else {
                @__ctrl = new global::AjaxControlToolkit.AutoCompleteExtender();
            }
            // Stored in the inherited aceEmailTo field. As an extender it renders no visible
            // markup of its own; instead it attaches completion behaviour on the client to the
            // text box named by TargetControlID.
            this.aceEmailTo = @__ctrl;
            ((global::System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            ((global::System.Web.UI.Control)(@__ctrl)).ID = "aceEmailTo";
            ((global::System.Web.UI.ExtenderControl)(@__ctrl)).TargetControlID = "txtBoxRecipients";
            // The context key travels with each completion request. Setting it also turns on
            // UseContextKey in the toolkit, so the service method receives "EMAIL_TO" along with
            // the prefix the user has typed.
            @__ctrl.ContextKey = "EMAIL_TO";
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControlcmbDropdownTo 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlImage @__BuildControlcmbDropdownTo() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlImage @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlImage)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlImage))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlImage();
            }
            // HtmlImage is an HTML control rather than a web control, so this builder makes no
            // ApplyStyleSheetSkin call. It renders a plain img element with the ID, source and alt
            // text set below.
            this.cmbDropdownTo = @__ctrl;
            @__ctrl.ID = "cmbDropdownTo";
            @__ctrl.Src = "images/editform/combobtn.gif";
            // An empty alt attribute marks the image as decorative for screen readers while
            // keeping the attribute present in the markup.
            @__ctrl.Alt = "";
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControllblWarningMessageRecipients 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblWarningMessageRecipients() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            // Unlike the day and month warning labels, this one has Visible set to true and so is
            // rendered. It starts with no text and shows nothing until its Text is set.
            this.lblWarningMessageRecipients = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblWarningMessageRecipients";
            @__ctrl.Visible = true;
            // The red foreground is written out as an inline colour style on the label's rendered
            // span.
            @__ctrl.ForeColor = global::System.Drawing.Color.Red;
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControllblSubject 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblSubject() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblSubject = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblSubject";
            // Fixed caption for the subject row, assigned after the skin call like the other label
            // captions.
            @__ctrl.Text = "Subject";
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControltxtBoxSubject 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox @__BuildControltxtBoxSubject() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            // The subject box is 300 pixels wide like the recipients box. It has no autocomplete
            // extender and no key handler attached.
            this.txtBoxSubject = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtBoxSubject";
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(300D, global::System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControllblStandardText 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblStandardText() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblStandardText = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblStandardText";
            // Caption for the body-text row that sits beside the multi-line box.
            @__ctrl.Text = "Standard text:";
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControltxtBoxStandardText 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox @__BuildControltxtBoxStandardText() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.txtBoxStandardText = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtBoxStandardText";
            // MultiLine makes the TextBox render a textarea element instead of an input element,
            // so the Width and Height set below size a 300 by 100 pixel text area.
            @__ctrl.TextMode = global::System.Web.UI.WebControls.TextBoxMode.MultiLine;
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(300D, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Height = new global::System.Web.UI.WebControls.Unit(100D, global::System.Web.UI.WebControls.UnitType.Pixel);
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "margin-top: 5px;");
            // The Style attribute set just above adds a 5-pixel top margin to the box's inline
            // style, alongside the width and height.
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControlLblRecurrence 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControlLblRecurrence() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.LblRecurrence = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "LblRecurrence";
            // Caption placed above the recurrence radio buttons. It is followed in the form by the
            // email-service warning label.
            @__ctrl.Text = "Recurrence pattern";
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControllblEmailServiceWarning 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblEmailServiceWarning() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblEmailServiceWarning = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblEmailServiceWarning";
            // The label renders in red italics and has no Text set here. It stays empty unless
            // other page code fills it, and it sits directly after the recurrence caption in the
            // form.
            @__ctrl.ForeColor = global::System.Drawing.Color.Red;
            @__ctrl.Font.Italic = true;
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControlRdbNone 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.RadioButton @__BuildControlRdbNone() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.RadioButton @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.RadioButton)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.RadioButton))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.RadioButton();
            }
            this.RdbNone = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RdbNone";
            @__ctrl.Text = "geen";
            // The five frequency buttons share the group name "rdbReccurence", so the browser
            // keeps at most one of them checked. After a postback, the server-side Checked values
            // follow the value posted for that group.
            @__ctrl.GroupName = "rdbReccurence";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("OnClick", "HideAll()");
            // Clicking this button runs HideAll from the inline script. HideAll hides the four
            // pattern panels and the send-time block, so choosing it leaves no pattern fields
            // showing.
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControlRdbDaily 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.RadioButton @__BuildControlRdbDaily() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.RadioButton @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.RadioButton)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.RadioButton))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.RadioButton();
            }
            this.RdbDaily = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RdbDaily";
            @__ctrl.Text = "dag";
            @__ctrl.GroupName = "rdbReccurence";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("OnClick", "ShowDailyDiv()");
            // Clicking runs ShowDailyDiv, which first calls HideAll and then sets divDaily and
            // div_timedropdown to display: block. The weekly, monthly and quarter buttons follow
            // the same hide-then-show sequence for their own panel.
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControlRdbWeekly 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.RadioButton @__BuildControlRdbWeekly() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.RadioButton @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.RadioButton)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.RadioButton))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.RadioButton();
            }
            this.RdbWeekly = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RdbWeekly";
            @__ctrl.Text = "week";
            @__ctrl.GroupName = "rdbReccurence";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("OnClick", "ShowWeeklyDiv()");
            // ShowWeeklyDiv hides everything through HideAll, then shows divWeekly and the
            // send-time block.
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControlRdbMonthly 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.RadioButton @__BuildControlRdbMonthly() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.RadioButton @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.RadioButton)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.RadioButton))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.RadioButton();
            }
            this.RdbMonthly = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RdbMonthly";
            @__ctrl.Text = "maand";
            @__ctrl.GroupName = "rdbReccurence";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("OnClick", "ShowMonthlyDiv()");
            // ShowMonthlyDiv hides everything through HideAll, then shows divMonthly and the
            // send-time block.
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControlRdbQuarter 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.RadioButton @__BuildControlRdbQuarter() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.RadioButton @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.RadioButton)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.RadioButton))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.RadioButton();
            }
            this.RdbQuarter = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RdbQuarter";
            @__ctrl.Text = "Kwartaal";
            @__ctrl.GroupName = "rdbReccurence";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("OnClick", "ShowQuarterDiv()");
            // ShowQuarterDiv hides everything through HideAll, then shows divQuarter and the
            // send-time block. This is the last of the five buttons in the group.
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControlrdbFrequency 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlrdbFrequency() {
            // Holds the five frequency buttons. The container floats left, so the pattern panels
            // that come after it in the form sit beside it instead of below it.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.rdbFrequency = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "Radiobuttons");
            @__ctrl.ID = "rdbFrequency";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "float: left;");
            global::System.Web.UI.LiteralControl __ctrl1;
            // The whitespace and br literals between the buttons put each button on its own line.
            // The order of the additions below (RdbNone, RdbDaily, RdbWeekly, RdbMonthly,
            // RdbQuarter) is their order on screen.
            __ctrl1 = new global::System.Web.UI.LiteralControl("\r\n                ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl1);
            global::System.Web.UI.WebControls.RadioButton __ctrl2;
            __ctrl2 = this.@__BuildControlRdbNone();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl2);
            global::System.Web.UI.LiteralControl __ctrl3;
            __ctrl3 = new global::System.Web.UI.LiteralControl("\r\n                \r\n                <br />\r\n                ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl3);
            global::System.Web.UI.WebControls.RadioButton __ctrl4;
            __ctrl4 = this.@__BuildControlRdbDaily();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl4);
            global::System.Web.UI.LiteralControl __ctrl5;
            __ctrl5 = new global::System.Web.UI.LiteralControl("\r\n                <br />\r\n                ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl5);
            global::System.Web.UI.WebControls.RadioButton __ctrl6;
            __ctrl6 = this.@__BuildControlRdbWeekly();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl6);
            global::System.Web.UI.LiteralControl __ctrl7;
            __ctrl7 = new global::System.Web.UI.LiteralControl("\r\n                <br />\r\n                ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl7);
            global::System.Web.UI.WebControls.RadioButton __ctrl8;
            __ctrl8 = this.@__BuildControlRdbMonthly();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl8);
            global::System.Web.UI.LiteralControl __ctrl9;
            __ctrl9 = new global::System.Web.UI.LiteralControl("\r\n                <br />\r\n                ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl9);
            global::System.Web.UI.WebControls.RadioButton __ctrl10;
            __ctrl10 = this.@__BuildControlRdbQuarter();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl10);
            global::System.Web.UI.LiteralControl __ctrl11;
            __ctrl11 = new global::System.Web.UI.LiteralControl("\r\n                <br />\r\n            ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl11);
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControlRdbEvery 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.RadioButton @__BuildControlRdbEvery() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.RadioButton @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.RadioButton)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.RadioButton))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.RadioButton();
            }
            this.RdbEvery = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RdbEvery";
            @__ctrl.Text = "Every";
            // RdbEvery and RdbEveryWeekDay share the group "rdbDaily", which is separate from the
            // frequency group. One of them can therefore be checked at the same time as a checked
            // frequency button.
            @__ctrl.GroupName = "rdbDaily";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("OnClick", "HideDropdowns()");
            // Both daily options call the same client function, HideDropdowns, on click. The two
            // choices differ in which button is checked when the form posts.
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControltxtBoxDaily 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox @__BuildControltxtBoxDaily() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.txtBoxDaily = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtBoxDaily";
            // Interval box for the daily pattern, starting at "1". Like the other interval boxes,
            // it is sized to 30 pixels through an inline style attribute rather than through the
            // Width property.
            @__ctrl.Text = "1";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 30px;");
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControllblDaily 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblDaily() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblDaily = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblDaily";
            // Unit caption shown after the interval box. With the defaults, the first daily row
            // reads "Every [1] day(s)".
            @__ctrl.Text = "day(s)";
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControlRdbEveryWeekDay 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.RadioButton @__BuildControlRdbEveryWeekDay() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.RadioButton @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.RadioButton)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.RadioButton))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.RadioButton();
            }
            this.RdbEveryWeekDay = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RdbEveryWeekDay";
            @__ctrl.Text = "Every weekday";
            // Same group as RdbEvery, so checking one of the two daily options unchecks the other
            // in the browser.
            @__ctrl.GroupName = "rdbDaily";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("OnClick", "HideDropdowns()");
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControllblWarningMessageDay 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblWarningMessageDay() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblWarningMessageDay = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblWarningMessageDay";
            // With Visible set to false, the label is not rendered at all, so client script cannot
            // reveal it. Only server code that sets Visible to true makes it appear, and only in a
            // later response.
            @__ctrl.Visible = false;
            @__ctrl.ForeColor = global::System.Drawing.Color.Red;
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControldivDaily 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivDaily() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divDaily = @__ctrl;
            @__ctrl.ID = "divDaily";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display: block; float: left;");
            global::System.Web.UI.LiteralControl __ctrl1;
            // The children render in this order: Every button, interval box, "day(s)" label, line
            // break, weekday button, line break, warning label.
            __ctrl1 = new global::System.Web.UI.LiteralControl("\r\n                    ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl1);
            global::System.Web.UI.WebControls.RadioButton __ctrl2;
            __ctrl2 = this.@__BuildControlRdbEvery();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl2);
            global::System.Web.UI.LiteralControl __ctrl3;
            __ctrl3 = new global::System.Web.UI.LiteralControl("\r\n                    ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl3);
            global::System.Web.UI.WebControls.TextBox __ctrl4;
            __ctrl4 = this.@__BuildControltxtBoxDaily();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl4);
            global::System.Web.UI.LiteralControl __ctrl5;
            __ctrl5 = new global::System.Web.UI.LiteralControl("\r\n                    ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl5);
            global::System.Web.UI.WebControls.Label __ctrl6;
            __ctrl6 = this.@__BuildControllblDaily();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl6);
            global::System.Web.UI.LiteralControl __ctrl7;
            __ctrl7 = new global::System.Web.UI.LiteralControl("\r\n                    <br />\r\n                    ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl7);
            global::System.Web.UI.WebControls.RadioButton __ctrl8;
            __ctrl8 = this.@__BuildControlRdbEveryWeekDay();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl8);
            global::System.Web.UI.LiteralControl __ctrl9;
            __ctrl9 = new global::System.Web.UI.LiteralControl("\r\n                    <br />\r\n                    ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl9);
            global::System.Web.UI.WebControls.Label __ctrl10;
            __ctrl10 = this.@__BuildControllblWarningMessageDay();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl10);
            global::System.Web.UI.LiteralControl __ctrl11;
            __ctrl11 = new global::System.Web.UI.LiteralControl("\r\n                ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl11);
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControlLblWeekly 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControlLblWeekly() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.LblWeekly = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "LblWeekly";
            // Opening caption for the weekly row. LblQuarter in the quarter panel uses the same
            // text, "Recur every".
            @__ctrl.Text = "Recur every";
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControltxtBoxWeekly 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox @__BuildControltxtBoxWeekly() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.txtBoxWeekly = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtBoxWeekly";
            // Weekly interval box, starting at "1" and 30 pixels wide. With the defaults, the row
            // reads "Recur every [1] week(s) on:" followed by the day list.
            @__ctrl.Text = "1";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 30px;");
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControlLblWeekly2 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControlLblWeekly2() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.LblWeekly2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "LblWeekly2";
            @__ctrl.Text = "week(s) on:";
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControlDropdownWeekly 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.DropDownList @__BuildControlDropdownWeekly() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.DropDownList)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.DropDownList))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.DropDownList();
            }
            this.DropdownWeekly = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DropdownWeekly";
            // No items are added here, so the list is empty after the build. With EnableViewState
            // true, items that server code adds on the first request are kept in view state and
            // restored on postbacks without being added again.
            @__ctrl.EnableViewState = true;
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControlhfDropdownWeekly 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField @__BuildControlhfDropdownWeekly() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            this.hfDropdownWeekly = @__ctrl;
            // The hidden field posts its Value with the form. No value is set in this builder, and
            // unlike the web controls above it gets no ApplyStyleSheetSkin call.
            @__ctrl.ID = "hfDropdownWeekly";
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControldivWeekly 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivWeekly() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divWeekly = @__ctrl;
            @__ctrl.ID = "divWeekly";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "float: left;");
            global::System.Web.UI.LiteralControl __ctrl1;
            // The children render in this order: caption, interval box, "week(s) on:" label, day
            // list, hidden field, each separated by whitespace literals.
            __ctrl1 = new global::System.Web.UI.LiteralControl("\r\n                    ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl1);
            global::System.Web.UI.WebControls.Label __ctrl2;
            __ctrl2 = this.@__BuildControlLblWeekly();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl2);
            global::System.Web.UI.LiteralControl __ctrl3;
            __ctrl3 = new global::System.Web.UI.LiteralControl("\r\n                    ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl3);
            global::System.Web.UI.WebControls.TextBox __ctrl4;
            __ctrl4 = this.@__BuildControltxtBoxWeekly();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl4);
            global::System.Web.UI.LiteralControl __ctrl5;
            __ctrl5 = new global::System.Web.UI.LiteralControl("\r\n                    ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl5);
            global::System.Web.UI.WebControls.Label __ctrl6;
            __ctrl6 = this.@__BuildControlLblWeekly2();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl6);
            global::System.Web.UI.LiteralControl __ctrl7;
            __ctrl7 = new global::System.Web.UI.LiteralControl("\r\n                    ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl7);
            global::System.Web.UI.WebControls.DropDownList __ctrl8;
            __ctrl8 = this.@__BuildControlDropdownWeekly();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl8);
            global::System.Web.UI.LiteralControl __ctrl9;
            __ctrl9 = new global::System.Web.UI.LiteralControl("\r\n                    ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl9);
            global::System.Web.UI.WebControls.HiddenField __ctrl10;
            __ctrl10 = this.@__BuildControlhfDropdownWeekly();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl10);
            global::System.Web.UI.LiteralControl __ctrl11;
            __ctrl11 = new global::System.Web.UI.LiteralControl("\r\n                ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl11);
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControlRdbDay 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.RadioButton @__BuildControlRdbDay() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.RadioButton @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.RadioButton)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.RadioButton))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.RadioButton();
            }
            this.RdbDay = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RdbDay";
            @__ctrl.Text = "Day";
            // RdbDay and RdbThe share the group name "RdbMonthly", so they are mutually exclusive
            // in the browser. Neither has a client click handler.
            @__ctrl.GroupName = "RdbMonthly";
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControltxtBoxDay 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox @__BuildControltxtBoxDay() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.txtBoxDay = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtBoxDay";
            // Day-of-month box, starting at "1". With the defaults, the first monthly row reads
            // "Day [1] of every [1] month(s)".
            @__ctrl.Text = "1";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 30px;");
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControlLblSentenceMonthly 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControlLblSentenceMonthly() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.LblSentenceMonthly = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "LblSentenceMonthly";
            @__ctrl.Text = "of every";
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControltxtBoxMonth 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox @__BuildControltxtBoxMonth() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.txtBoxMonth = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtBoxMonth";
            // Month-interval box for the "Day" option, starting at "1". It is separate from
            // txtBoxMonth2, which serves the "The" option.
            @__ctrl.Text = "1";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 30px;");
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControlLblSentence2Monthly 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControlLblSentence2Monthly() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.LblSentence2Monthly = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "LblSentence2Monthly";
            @__ctrl.Text = "month(s)";
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControlRdbThe 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.RadioButton @__BuildControlRdbThe() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.RadioButton @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.RadioButton)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.RadioButton))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.RadioButton();
            }
            this.RdbThe = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RdbThe";
            @__ctrl.Text = "The";
            @__ctrl.GroupName = "RdbMonthly";
            // Second monthly option. Its row reads "The", then the two dropdowns, then "of every
            // [1] month(s)".
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControlDropdownWeek 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.DropDownList @__BuildControlDropdownWeek() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.DropDownList)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.DropDownList))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.DropDownList();
            }
            this.DropdownWeek = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DropdownWeek";
            // Starts empty like the weekly list. View state keeps any items that server code adds
            // across postbacks.
            @__ctrl.EnableViewState = true;
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControlDropdownDay 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.DropDownList @__BuildControlDropdownDay() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.DropDownList)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.DropDownList))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.DropDownList();
            }
            this.DropdownDay = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DropdownDay";
            // The second dropdown of the "The" row. It starts empty and keeps server-added items
            // in view state.
            @__ctrl.EnableViewState = true;
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControllblSentenceMonth 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblSentenceMonth() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblSentenceMonth = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblSentenceMonth";
            @__ctrl.Text = "of every";
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControltxtBoxMonth2 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox @__BuildControltxtBoxMonth2() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.txtBoxMonth2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtBoxMonth2";
            // Month interval for the "The" option, starting at "1". Server code reads it
            // separately from txtBoxMonth.
            @__ctrl.Text = "1";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 30px;");
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControllblSentenceMonth2 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblSentenceMonth2() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblSentenceMonth2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblSentenceMonth2";
            @__ctrl.Text = "month(s)";
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControllblWarningMessageMonth 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblWarningMessageMonth() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblWarningMessageMonth = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblWarningMessageMonth";
            // Hidden from rendering until server code sets Visible to true, like the daily warning
            // label.
            @__ctrl.Visible = false;
            @__ctrl.ForeColor = global::System.Drawing.Color.Red;
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControldivMonthly 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivMonthly() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divMonthly = @__ctrl;
            @__ctrl.ID = "divMonthly";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display: none; float: left;");
            global::System.Web.UI.LiteralControl __ctrl1;
            // The children render in this order: the "Day" row, a line break, the "The" row, a
            // line break, then the warning label.
            __ctrl1 = new global::System.Web.UI.LiteralControl("\r\n                    ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl1);
            global::System.Web.UI.WebControls.RadioButton __ctrl2;
            __ctrl2 = this.@__BuildControlRdbDay();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl2);
            global::System.Web.UI.LiteralControl __ctrl3;
            __ctrl3 = new global::System.Web.UI.LiteralControl("\r\n                    ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl3);
            global::System.Web.UI.WebControls.TextBox __ctrl4;
            __ctrl4 = this.@__BuildControltxtBoxDay();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl4);
            global::System.Web.UI.LiteralControl __ctrl5;
            __ctrl5 = new global::System.Web.UI.LiteralControl("\r\n                    ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl5);
            global::System.Web.UI.WebControls.Label __ctrl6;
            __ctrl6 = this.@__BuildControlLblSentenceMonthly();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl6);
            global::System.Web.UI.LiteralControl __ctrl7;
            __ctrl7 = new global::System.Web.UI.LiteralControl("\r\n                    ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl7);
            global::System.Web.UI.WebControls.TextBox __ctrl8;
            __ctrl8 = this.@__BuildControltxtBoxMonth();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl8);
            global::System.Web.UI.LiteralControl __ctrl9;
            __ctrl9 = new global::System.Web.UI.LiteralControl("\r\n                    ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl9);
            global::System.Web.UI.WebControls.Label __ctrl10;
            __ctrl10 = this.@__BuildControlLblSentence2Monthly();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl10);
            global::System.Web.UI.LiteralControl __ctrl11;
            __ctrl11 = new global::System.Web.UI.LiteralControl("\r\n                    <br />\r\n                    ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl11);
            global::System.Web.UI.WebControls.RadioButton __ctrl12;
            __ctrl12 = this.@__BuildControlRdbThe();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl12);
            global::System.Web.UI.LiteralControl __ctrl13;
            __ctrl13 = new global::System.Web.UI.LiteralControl("\r\n                    ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl13);
            global::System.Web.UI.WebControls.DropDownList __ctrl14;
            __ctrl14 = this.@__BuildControlDropdownWeek();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl14);
            global::System.Web.UI.LiteralControl __ctrl15;
            __ctrl15 = new global::System.Web.UI.LiteralControl("\r\n                    ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl15);
            global::System.Web.UI.WebControls.DropDownList __ctrl16;
            __ctrl16 = this.@__BuildControlDropdownDay();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl16);
            global::System.Web.UI.LiteralControl __ctrl17;
            __ctrl17 = new global::System.Web.UI.LiteralControl("\r\n                    ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl17);
            global::System.Web.UI.WebControls.Label __ctrl18;
            __ctrl18 = this.@__BuildControllblSentenceMonth();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl18);
            global::System.Web.UI.LiteralControl __ctrl19;
            __ctrl19 = new global::System.Web.UI.LiteralControl("\r\n                    ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl19);
            global::System.Web.UI.WebControls.TextBox __ctrl20;
            __ctrl20 = this.@__BuildControltxtBoxMonth2();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl20);
            global::System.Web.UI.LiteralControl __ctrl21;
            __ctrl21 = new global::System.Web.UI.LiteralControl("\r\n                    ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl21);
            global::System.Web.UI.WebControls.Label __ctrl22;
            __ctrl22 = this.@__BuildControllblSentenceMonth2();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl22);
            global::System.Web.UI.LiteralControl __ctrl23;
            __ctrl23 = new global::System.Web.UI.LiteralControl("\r\n                    <br />\r\n                    ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl23);
            global::System.Web.UI.WebControls.Label __ctrl24;
            __ctrl24 = this.@__BuildControllblWarningMessageMonth();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl24);
            global::System.Web.UI.LiteralControl __ctrl25;
            __ctrl25 = new global::System.Web.UI.LiteralControl("\r\n                ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl25);
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControlLblQuarter 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControlLblQuarter() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.LblQuarter = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "LblQuarter";
            // With the defaults, the quarter panel reads "Recur every [1] quarter(s)", and below
            // it "On the" followed by the two quarter dropdowns.
            @__ctrl.Text = "Recur every";
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControltxtBoxQuarter 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox @__BuildControltxtBoxQuarter() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.txtBoxQuarter = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtBoxQuarter";
            // Quarter interval box, starting at "1" and 30 pixels wide through an inline style
            // like the other interval boxes.
            @__ctrl.Text = "1";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 30px;");
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControlLblQuarter2 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControlLblQuarter2() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.LblQuarter2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "LblQuarter2";
            @__ctrl.Text = "quarter(s)";
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControlLblQuarter3 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControlLblQuarter3() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.LblQuarter3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "LblQuarter3";
            @__ctrl.Text = "On the";
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControlDropdownQuarter 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.DropDownList @__BuildControlDropdownQuarter() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.DropDownList)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.DropDownList))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.DropDownList();
            }
            this.DropdownQuarter = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DropdownQuarter";
            // Starts empty. With view state enabled, items that server code adds persist across
            // postbacks.
            @__ctrl.EnableViewState = true;
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControlDropdownQuarter2 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.DropDownList @__BuildControlDropdownQuarter2() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.DropDownList)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.DropDownList))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.DropDownList();
            }
            this.DropdownQuarter2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DropdownQuarter2";
            // The second quarter dropdown, placed after DropdownQuarter on the "On the" line. It
            // is also empty at build time.
            @__ctrl.EnableViewState = true;
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControldivQuarter 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivQuarter() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divQuarter = @__ctrl;
            @__ctrl.ID = "divQuarter";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display: none; float: left;");
            global::System.Web.UI.LiteralControl __ctrl1;
            __ctrl1 = new global::System.Web.UI.LiteralControl("\r\n                    ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl1);
            global::System.Web.UI.WebControls.Label __ctrl2;
            __ctrl2 = this.@__BuildControlLblQuarter();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl2);
            global::System.Web.UI.LiteralControl __ctrl3;
            __ctrl3 = new global::System.Web.UI.LiteralControl("\r\n                    ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl3);
            global::System.Web.UI.WebControls.TextBox __ctrl4;
            __ctrl4 = this.@__BuildControltxtBoxQuarter();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl4);
            global::System.Web.UI.LiteralControl __ctrl5;
            __ctrl5 = new global::System.Web.UI.LiteralControl("\r\n                    ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl5);
            global::System.Web.UI.WebControls.Label __ctrl6;
            __ctrl6 = this.@__BuildControlLblQuarter2();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl6);
            global::System.Web.UI.LiteralControl __ctrl7;
            __ctrl7 = new global::System.Web.UI.LiteralControl("\r\n                    <br />\r\n                    ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl7);
            global::System.Web.UI.WebControls.Label __ctrl8;
            __ctrl8 = this.@__BuildControlLblQuarter3();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl8);
            global::System.Web.UI.LiteralControl __ctrl9;
            __ctrl9 = new global::System.Web.UI.LiteralControl("\r\n                    ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl9);
            global::System.Web.UI.WebControls.DropDownList __ctrl10;
            __ctrl10 = this.@__BuildControlDropdownQuarter();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl10);
            global::System.Web.UI.LiteralControl __ctrl11;
            __ctrl11 = new global::System.Web.UI.LiteralControl("\r\n                    ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl11);
            global::System.Web.UI.WebControls.DropDownList __ctrl12;
            __ctrl12 = this.@__BuildControlDropdownQuarter2();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl12);
            global::System.Web.UI.LiteralControl __ctrl13;
            __ctrl13 = new global::System.Web.UI.LiteralControl("\r\n                ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl13);
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControlLblSendTime 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControlLblSendTime() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.LblSendTime = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "LblSendTime";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "mgmntpopuplabel");
            // The class attribute is set through the raw attribute collection rather than
            // CssClass, so it is written to the rendered span as given.
            @__ctrl.Text = "Send At:";
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControlDropdownSendTime 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.DropDownList @__BuildControlDropdownSendTime() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.DropDownList)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.DropDownList))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.DropDownList();
            }
            this.DropdownSendTime = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DropdownSendTime";
            // The send-time list gets no items here. It leaves EnableViewState at the value
            // inherited from the page, which is true.
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControldiv_timedropdown 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldiv_timedropdown() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.div_timedropdown = @__ctrl;
            // div_timedropdown has no inline style, so it shows on first render. HideAll and the
            // four Show functions toggle it, but SetCorrectDisplay does not change it.
            @__ctrl.ID = "div_timedropdown";
            global::System.Web.UI.LiteralControl __ctrl1;
            // Opens an inner div with class divDropdownSendTime around the caption. The next
            // literal closes it and opens a left-floated div for the dropdown.
            __ctrl1 = new global::System.Web.UI.LiteralControl("\r\n            <div class=\"divDropdownSendTime\"> \r\n                ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl1);
            global::System.Web.UI.WebControls.Label __ctrl2;
            __ctrl2 = this.@__BuildControlLblSendTime();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl2);
            global::System.Web.UI.LiteralControl __ctrl3;
            __ctrl3 = new global::System.Web.UI.LiteralControl("\r\n            </div>\r\n            <div style=\"float: left; display: block;\"> \r\n                ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl3);
            global::System.Web.UI.WebControls.DropDownList __ctrl4;
            __ctrl4 = this.@__BuildControlDropdownSendTime();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl4);
            global::System.Web.UI.LiteralControl __ctrl5;
            __ctrl5 = new global::System.Web.UI.LiteralControl("\r\n            </div>\r\n        ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl5);
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControlbtnRecurrence 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnRecurrence() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Button @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Button();
            }
            this.btnRecurrence = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            // No Text is set here, so any caption has to come from a skin or other code. When the
            // form posts back through this button, the server raises Click, which runs the
            // inherited AddTask_Click.
            @__ctrl.ID = "btnRecurrence";
            @__ctrl.CssClass = "btnRecurrence";
            // Removing the handler before adding it keeps exactly one subscription even if this
            // code ran twice on the same button. On a freshly created button the removal has no
            // effect.
            @__ctrl.Click -= new global::System.EventHandler(this.@AddTask_Click);
            @__ctrl.Click += new global::System.EventHandler(this.@AddTask_Click);
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControlform1 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            global::System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            // The page's server form. Every control built below renders inside it, which ASP.NET
            // requires of controls such as Button and TextBox that post back.
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            global::System.Web.UI.LiteralControl __ctrl1;
            __ctrl1 = new global::System.Web.UI.LiteralControl("\r\n        \r\n        ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl1);
            global::Dorneno.TorraDex.DornenoScriptManager __ctrl2;
            // The ScriptManager is the first child of the form. The AutoCompleteExtender added
            // later needs a ScriptManager on the page, and it uses this one.
            __ctrl2 = this.@__BuildControlScriptManager();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl2);
            global::System.Web.UI.LiteralControl __ctrl3;
            // divSchedulePopupMaster is plain markup, not a server control. The inline script
            // looks it up by this id to set its height and left position.
            __ctrl3 = new global::System.Web.UI.LiteralControl("\r\n        <div class=\"divSchedulePopupMaster\" id=\"divSchedulePopupMaster\">\r\n            ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl3);
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl4;
            __ctrl4 = this.@__BuildControldivHelpText();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl4);
            global::System.Web.UI.LiteralControl __ctrl5;
            // Three rows follow (recipients, subject, standard text). Each row pairs a label cell
            // of class divLabelRecAndText with a field cell of class divSendAndRecipients.
            __ctrl5 = new global::System.Web.UI.LiteralControl("\r\n            \r\n            <div>\r\n                <div>\r\n                    <div class=\"divLabelRecAndText\">\r\n                        ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl5);
            global::System.Web.UI.WebControls.Label __ctrl6;
            __ctrl6 = this.@__BuildControlLblRecipients();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl6);
            global::System.Web.UI.LiteralControl __ctrl7;
            __ctrl7 = new global::System.Web.UI.LiteralControl("\r\n                    </div>\r\n                    <div class=\"divSendAndRecipients\">\r\n                        ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl7);
            global::System.Web.UI.WebControls.TextBox __ctrl8;
            __ctrl8 = this.@__BuildControltxtBoxRecipients();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl8);
            global::System.Web.UI.LiteralControl __ctrl9;
            __ctrl9 = new global::System.Web.UI.LiteralControl("\r\n                        ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl9);
            global::AjaxControlToolkit.AutoCompleteExtender __ctrl10;
            // The extender is added as a sibling right after its target text box. Its
            // TargetControlID is resolved within the same naming container, which here is the
            // page.
            __ctrl10 = this.@__BuildControlaceEmailTo();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl10);
            global::System.Web.UI.LiteralControl __ctrl11;
            __ctrl11 = new global::System.Web.UI.LiteralControl("\r\n                        ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl11);
            global::System.Web.UI.HtmlControls.HtmlImage __ctrl12;
            __ctrl12 = this.@__BuildControlcmbDropdownTo();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl12);
            global::System.Web.UI.LiteralControl __ctrl13;
            __ctrl13 = new global::System.Web.UI.LiteralControl("\r\n                        ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl13);
            global::System.Web.UI.WebControls.Label __ctrl14;
            // The recipients warning label sits in the same field cell as the text box and the
            // combo image, so its message appears beside them.
            __ctrl14 = this.@__BuildControllblWarningMessageRecipients();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl14);
            global::System.Web.UI.LiteralControl __ctrl15;
            __ctrl15 = new global::System.Web.UI.LiteralControl("\r\n                    </div>\r\n                </div>\r\n                <div>\r\n                    <div class=\"divLabelRecAndText\">\r\n                        ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl15);
            global::System.Web.UI.WebControls.Label __ctrl16;
            __ctrl16 = this.@__BuildControllblSubject();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl16);
            global::System.Web.UI.LiteralControl __ctrl17;
            __ctrl17 = new global::System.Web.UI.LiteralControl("\r\n                    </div>\r\n                    <div class=\"divSendAndRecipients\">\r\n                        ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl17);
            global::System.Web.UI.WebControls.TextBox __ctrl18;
            __ctrl18 = this.@__BuildControltxtBoxSubject();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl18);
            global::System.Web.UI.LiteralControl __ctrl19;
            __ctrl19 = new global::System.Web.UI.LiteralControl("\r\n                    </div>\r\n                </div>\r\n                <div>\r\n                    <div class=\"divLabelRecAndText\">\r\n                        ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl19);
            global::System.Web.UI.WebControls.Label __ctrl20;
            __ctrl20 = this.@__BuildControllblStandardText();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl20);
            global::System.Web.UI.LiteralControl __ctrl21;
            __ctrl21 = new global::System.Web.UI.LiteralControl("\r\n                    </div>\r\n                    <div class=\"divSendAndRecipients\">\r\n                        ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl21);
            global::System.Web.UI.WebControls.TextBox __ctrl22;
            __ctrl22 = this.@__BuildControltxtBoxStandardText();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl22);
            global::System.Web.UI.LiteralControl __ctrl23;
            __ctrl23 = new global::System.Web.UI.LiteralControl("\r\n                    </div>\r\n                </div>\r\n            </div>\r\n            \r\n            <br />\r\n            ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl23);
            global::System.Web.UI.WebControls.Label __ctrl24;
            // Recurrence caption and email-service warning come after the three input rows and a
            // line break.
            __ctrl24 = this.@__BuildControlLblRecurrence();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl24);
            global::System.Web.UI.LiteralControl __ctrl25;
            __ctrl25 = new global::System.Web.UI.LiteralControl("\r\n            ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl25);
            global::System.Web.UI.WebControls.Label __ctrl26;
            __ctrl26 = this.@__BuildControllblEmailServiceWarning();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl26);
            // The literal below carries the inline script. On DOMContentLoaded it increments
            // m_iNumberOfTimesOpened, calls SetCorrectDisplay and SetHeight, and sets the master
            // div's left style. window.onload fires later and, if RdbNone is checked, calls
            // HideAll, which also hides the send-time block.
            global::System.Web.UI.LiteralControl __ctrl27;
            // Worked cases. If RdbWeekly is checked, SetCorrectDisplay hides the four panels,
            // shows divWeekly, and leaves div_timedropdown as rendered. If RdbNone is checked, all
            // panels are hidden and onload then hides div_timedropdown too. If no button is
            // checked, the panels end hidden but the send-time block stays visible. SetHeight
            // reads the height of element "PopupFrame" + counter, which is "PopupFrame1" after the
            // first increment, and copies it to the master div.
            __ctrl27 = new global::System.Web.UI.LiteralControl("\r\n            <br />\r\n            <script type=\"text/javascript\">\r\n        window.onload = function () {\r\n          var radioButtonNone = document.getElementById(\'RdbNone\');\r\n          if (radioButtonNone.checked)\r\n             HideAll();\r\n        }\r\n        var m_iNumberOfTimesOpened = 0;\r\n        function SetHeight() {\r\n          var iFrameHeight = document.getElementById(\"PopupFrame\" + m_iNumberOfTimesOpened).height;\r\n          var schedulardiv = document.getElementById(\"divSchedulePopupMaster\");\r\n          schedulardiv.style.height = iFrameHeight;\r\n\r\n        }\r\n        function ShowDailyDiv() {\r\n          HideAll();\r\n          var vDaily = document.getElementById(\'divDaily\');\r\n          var timeDropdown = document.getElementById(\'div_timedropdown\'); //MGNT/3691-Alex\r\n          vDaily.style.display = \'block\';\r\n          timeDropdown.style.display = \'block\';\r\n        }\r\n        function ShowWeeklyDiv() {\r\n          HideAll();\r\n          var vWeekly = document.getElementById(\'divWeekly\');\r\n          vWeekly.style.display = \'block\';\r\n          var timeDropdown = document.getElementById(\'div_timedropdown\'); //MGNT/3691-Alex\r\n          timeDropdown.style.display = \'block\';\r\n        }\r\n        function ShowMonthlyDiv() {\r\n          HideAll();\r\n          var vMonthly = document.getElementById(\'divMonthly\');\r\n          vMonthly.style.display = \'block\';\r\n          var timeDropdown = document.getElementById(\'div_timedropdown\'); //MGNT/3691-Alex\r\n          timeDropdown.style.display = \'block\';\r\n        }\r\n        function ShowQuarterDiv() {\r\n          HideAll();\r\n          var vQuarter = document.getElementById(\'divQuarter\');\r\n          vQuarter.style.display = \'block\';\r\n          var timeDropdown = document.getElementById(\'div_timedropdown\'); //MGNT/3691-Alex\r\n          timeDropdown.style.display = \'block\';\r\n        }\r\n        function HideAll() {\r\n          var vDaily = document.getElementById(\'divDaily\');\r\n          var vWeekly = document.getElementById(\'divWeekly\');\r\n          var vMonthly = document.getElementById(\'divMonthly\');\r\n          var vQuarter = document.getElementById(\'divQuarter\');\r\n          var timeDropdown = document.getElementById(\'div_timedropdown\'); //MGNT/3691-Alex\r\n          vDaily.style.display = \'none\';\r\n          vWeekly.style.display = \'none\';\r\n          vMonthly.style.display = \'none\';\r\n          vQuarter.style.display = \'none\';\r\n          timeDropdown.style.display = \'none\';//MGNT/3691-Alex\r\n        }\r\n        function SetCorrectDisplay() {\r\n          var vDaily = document.getElementById(\'divDaily\');\r\n          var vWeekly = document.getElementById(\'divWeekly\');\r\n          var vMonthly = document.getElementById(\'divMonthly\');\r\n          var vQuarter = document.getElementById(\'divQuarter\');\r\n          vDaily.style.display = \'none\';\r\n          vWeekly.style.display = \'none\';\r\n          vMonthly.style.display = \'none\';\r\n          vQuarter.style.display = \'none\';\r\n          var RdbDaily = document.getElementById(\'RdbDaily\');\r\n          var RdbWeekly = document.getElementById(\'RdbWeekly\');\r\n          var RdbMonthly = document.getElementById(\'RdbMonthly\');\r\n          var RdbQuarter = document.getElementById(\'RdbQuarter\');\r\n          if (RdbDaily.checked) {\r\n            vDaily.style.display = \'block\';\r\n          } else if (RdbWeekly.checked) {\r\n            vWeekly.style.display = \'block\';\r\n          }\r\n          else if (RdbMonthly.checked) {\r\n            vMonthly.style.display = \'block\';\r\n          }\r\n          else if (RdbQuarter.checked) {\r\n            vQuarter.style.display = \'block\';\r\n          }\r\n        }\r\n        document.addEventListener(\"DOMContentLoaded\", function () {\r\n          m_iNumberOfTimesOpened++;\r\n          SetCorrectDisplay();\r\n          SetHeight();\r\n          var vDiv = document.getElementById(\'divSchedulePopupMaster\');\r\n          var boundingclientrect = vDiv.getBoundingClientRect();\r\n          vDiv.style.left = boundingclientrect / 2;\r\n        });\r\n            </script>\r\n            ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl27);
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl28;
            // The frequency buttons appear after the script in the markup. This works because the
            // script's lookups run inside load, DOMContentLoaded and click handlers rather than
            // while the page is being parsed.
            __ctrl28 = this.@__BuildControlrdbFrequency();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl28);
            global::System.Web.UI.LiteralControl __ctrl29;
            // A wrapper with a 100-pixel left margin holds the four pattern panels, placing them
            // beside the floated frequency buttons.
            __ctrl29 = new global::System.Web.UI.LiteralControl("\r\n            <div class=\"divRecurrencePattern\" style=\"margin-left: 100px;\">\r\n                ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl29);
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl30;
            // The four panels are added in the order daily, weekly, monthly, quarter. The Show
            // functions and SetCorrectDisplay leave at most one of them displayed.
            __ctrl30 = this.@__BuildControldivDaily();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl30);
            global::System.Web.UI.LiteralControl __ctrl31;
            __ctrl31 = new global::System.Web.UI.LiteralControl("\r\n                ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl31);
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl32;
            __ctrl32 = this.@__BuildControldivWeekly();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl32);
            global::System.Web.UI.LiteralControl __ctrl33;
            __ctrl33 = new global::System.Web.UI.LiteralControl("\r\n                ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl33);
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl34;
            __ctrl34 = this.@__BuildControldivMonthly();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl34);
            global::System.Web.UI.LiteralControl __ctrl35;
            __ctrl35 = new global::System.Web.UI.LiteralControl("\r\n                ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl35);
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl36;
            __ctrl36 = this.@__BuildControldivQuarter();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl36);
            global::System.Web.UI.LiteralControl __ctrl37;
            // This literal closes the pattern wrapper and divSchedulePopupMaster. The send-time
            // block and the button therefore render after the master div, not inside it.
            __ctrl37 = new global::System.Web.UI.LiteralControl("\r\n                <br /> \r\n            </div>\r\n            \r\n        </div>\r\n        \r\n        ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl37);
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl38;
            // The send-time block is built last among the form's divs. The inline script shows or
            // hides it together with the chosen pattern panel.
            __ctrl38 = this.@__BuildControldiv_timedropdown();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl38);
            global::System.Web.UI.LiteralControl __ctrl39;
            __ctrl39 = new global::System.Web.UI.LiteralControl("\r\n        \r\n        <div class=\"btnRecurrenceDiv\">\r\n            ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl39);
            global::System.Web.UI.WebControls.Button __ctrl40;
            // The submit button sits in its own div of class btnRecurrenceDiv and is the last
            // control in the form.
            __ctrl40 = this.@__BuildControlbtnRecurrence();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl40);
            global::System.Web.UI.LiteralControl __ctrl41;
            __ctrl41 = new global::System.Web.UI.LiteralControl("\r\n        </div>\r\n    ");
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl41);
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControlTree 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.mgmntreportschedular_aspx @__ctrl) {
            // Page-level settings are applied before any child control is created, so children
            // that inherit them see the final values.
            @__ctrl.EnableViewState = true;
            // Static client IDs are inherited by child controls left at the default mode, so
            // rendered ids equal the IDs set in the builders, such as "divDaily" and "RdbNone".
            // The inline script's getElementById calls depend on this; changing the mode or an ID
            // breaks the show and hide logic.
            @__ctrl.ClientIDMode = global::System.Web.UI.ClientIDMode.Static;
            // The view state MAC signs the view state, so altered view state is rejected on
            // postback instead of being loaded into the controls.
            @__ctrl.EnableViewStateMac = true;
            // The Theme is set here, before PreInit completes, which is within the window in which
            // the page allows it to be set. Its skins are applied later, during initialization.
            @__ctrl.Theme = "Dorneno";
            // InitializeCulture runs before any child control is built, so a culture chosen by an
            // override applies to the whole build and the rest of the request.
            this.InitializeCulture();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            global::System.Web.UI.LiteralControl __ctrl0;
            // The literals added directly to the page supply the doctype, the html element, and
            // later the body tags around the head and form.
            __ctrl0 = new global::System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html>\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n");
            @__parser.AddParsedSubObject(__ctrl0);
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
            // The head is added before the body literal, giving the order head, body, form.
            @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.LiteralControl __ctrl2;
            // The body gets an inline white background with no image, which overrides any body
            // background styling from the theme's CSS for this page.
            __ctrl2 = new global::System.Web.UI.LiteralControl("\r\n<body style=\"background-color: white; background-image: none;\">\r\n    ");
            @__parser.AddParsedSubObject(__ctrl2);
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl3;
            // The form holds the whole visible UI. The closing literal after it ends the body and
            // the html element.
            @__ctrl3 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl3);
            global::System.Web.UI.LiteralControl __ctrl4;
            __ctrl4 = new global::System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n");
            @__parser.AddParsedSubObject(__ctrl4);
        }
        
        /// <summary>
        ///FrameworkInitialize 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The base implementation runs first. Then the tree is built, the markup dependency is
            // registered and input validation is switched on, all before Init.
            base.FrameworkInitialize();
            // Building the tree here populates the inherited control fields before the Init and
            // Load events, where page code reads them.
            this.@__BuildControlTree(this);
            // Registers the dependency list that the first constructor call stored in the shared
            // static field.
            this.AddWrappedFileDependencies(global::ASP.mgmntreportschedular_aspx.@__fileDependencies);
            // ValidateInput turns on request validation for this request. Later reads of form
            // values, the query string or cookies that contain input such as "<b>" then throw
            // HttpRequestValidationException, for example when that text is typed into
            // txtBoxStandardText and posted.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        ///GetTypeHashCode 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Returns a fixed constant. The page framework folds the type hash code into view
            // state validation, so view state produced by this page type is checked against this
            // value on postback.
            return -2077745420;
        }
        
        /// <summary>
        ///ProcessRequest 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            // Delegates directly to the base class. The page lifecycle, including the
            // FrameworkInitialize override above, runs inside this call.
            base.ProcessRequest(context);
        }
    }
}

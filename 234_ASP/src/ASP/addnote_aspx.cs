/*
 * Builds the server control tree for the add-note page at ~/AddNote.aspx on top of the AddNote
 * base class. The page has a head whose title is a localized string, and a white form holding a
 * script manager with two web-service references, a notes user control in list style and a hidden
 * input. FrameworkInitialize starts the build through __BuildControlTree, which calls each
 * __BuildControl method in document order. The form's render delegate then writes those three
 * children by index, with literal markup and a save button around them. The static file-dependency
 * list is computed by the first constructor that finds __initialized false, and
 * FrameworkInitialize attaches it to every instance.
 */
namespace ASP {
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Hosting;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;

    using static Dorneno.TorraDex.Common;


    public class addnote_aspx : global::Dorneno.SydaFen.AddNote, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        /// <summary>
        /// Static flag shared by all instances that marks the dependency list as built; nothing
        /// ever resets it, so later constructors skip the list setup.
        /// </summary>
        private static bool @__initialized;

        /// <summary>
        /// Holds the wrapped list returned by GetWrappedFileDependencies. FrameworkInitialize
        /// passes it to AddWrappedFileDependencies on each instance, so the constructor has to fill
        /// it before the first FrameworkInitialize call, and constructors always run first.
        /// </summary>
        private static object @__fileDependencies;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public addnote_aspx() {
            string[] dependencies;
            // The markup path is set on every instance, unlike the static dependency list below,
            // which is built only once.
            this.AppRelativeVirtualPath = "~/AddNote.aspx";
            if ((global::ASP.addnote_aspx.@__initialized == false)) {
                // Five entries: the page markup itself plus four .ascx user-control files. A
                // change to any listed file invalidates the compiled page.
                dependencies = new string[5];
                dependencies[0] = "~/AddNote.aspx";
                dependencies[1] = "~/DornenoModalPopup.ascx";
                dependencies[2] = "~/DornenoUserImage.ascx";
                dependencies[3] = "~/WfItemNotes.ascx";
                dependencies[4] = "~/WfSingleItemNote.ascx";
                global::ASP.addnote_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.addnote_aspx.@__initialized = true;
            }
        }

        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            if ((@__serviceProvider != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlTitle))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            }
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control3));
            return @__ctrl;
        }

        private void @__Render__control3(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // Looks up the text for the WORKFLOWCOMMENTS_ADD_COMMENT key on every render, not once
            // at build time.
            __w.Write(global::Dorneno.TorraDex.Common.DornenoApp.@LoadString("WORKFLOWCOMMENTS_ADD_COMMENT"));
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            // Creates the head with its tag name and adds the title as its only parsed child.
            System.Web.UI.HtmlControls.HtmlHead @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl3 = this.@__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl3);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.ServiceReference @__BuildControl__control6() {
            System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new System.Web.UI.ServiceReference();
            @__ctrl.Path = "~/WebServices/EditFormServices.asmx";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.ServiceReference @__BuildControl__control7() {
            System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new System.Web.UI.ServiceReference();
            @__ctrl.Path = "~/WebServices/AutoCompleteServices.asmx";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control5(System.Web.UI.ServiceReferenceCollection @__ctrl) {
            // Fills the script manager's Services collection in a fixed order,
            // EditFormServices.asmx first and AutoCompleteServices.asmx second. The script manager
            // uses these references to emit client-side proxies for the two .asmx services.
            System.Web.UI.ServiceReference @__ctrl6 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl6);
            System.Web.UI.ServiceReference @__ctrl7 = this.@__BuildControl__control7();
            @__ctrl.Add(@__ctrl7);
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.TorraDex.DornenoScriptManager @__BuildControlsmAddComment() {
            System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl;
            if ((@__serviceProvider != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoScriptManager)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoScriptManager))));
            }
            else {
                @__ctrl = new global::Dorneno.TorraDex.DornenoScriptManager();
            }
            this.smAddComment = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "smAddComment";
            // Services is the live collection on the new control, so __BuildControl__control5 adds
            // the references straight into it.
            this.@__BuildControl__control5(@__ctrl.Services);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.WfItemNotes @__BuildControlwpIc() {
            System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
            global::ASP.WfItemNotes @__ctrl;
            if ((@__serviceProvider != null)) {
                @__ctrl = ((global::ASP.WfItemNotes)(((System.IServiceProvider)null).GetService(typeof(global::ASP.WfItemNotes))));
            }
            else {
                @__ctrl = new global::ASP.WfItemNotes();
            }
            this.wpIc = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "wpIc";
            @__ctrl.NotesStyle = global::Dorneno.TorraDex.WfNotesStyle.List;
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControl_inpMainItemKey() {
            System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            if ((@__serviceProvider != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlInputHidden)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlInputHidden))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            }
            this._inpMainItemKey = @__ctrl;
            @__ctrl.ID = "_inpMainItemKey";
            @__ctrl.Attributes["type"] = "hidden";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControl__control4() {
            System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((@__serviceProvider != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            }
            @__ctrl.Attributes["style"] = "background-color: white;margin: 0px; padding: 0px;";
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl4 = this.@__BuildControlsmAddComment();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl4);
            global::ASP.WfItemNotes @__ctrl5 = this.@__BuildControlwpIc();
            @__parser.AddParsedSubObject(@__ctrl5);
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl6 = this.@__BuildControl_inpMainItemKey();
            @__parser.AddParsedSubObject(@__ctrl6);
            // With a render delegate set, the form renders through __Render__control4 instead of
            // its default child rendering, which lets literal markup sit between the children.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control4));
            return @__ctrl;
        }

        /// <summary>
        /// Writes the form body: the script manager, then a divItemNotes wrapper that scrolls
        /// vertically and holds the notes control and hidden input, then a right-aligned submit
        /// button.
        /// </summary>
        private void @__Render__control4(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\r\n    ");
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n    <div id=\"divItemNotes\" style=\"overflow-y: auto;\">\r\n      ");
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("\r\n      ");
            parameterContainer.Controls[2].RenderControl(__w);
            // onclick returns the result of the client-side AddNoteSaveButtonClick, so a false
            // return cancels the form submit. The call passes the popup div id, the button element
            // and BusyText, in that order.
            __w.Write("\r\n    </div>\r\n    <p align=\"right\" style=\"margin:0px\"><input type=\"submit" +
                    "\" id =\"btnSave\" class=\"button green right\" onclick=\"return AddNoteSaveButtonClick" +
                    "(\'");
            __w.Write(global::Dorneno.TorraDex.CommonShared.@PopupDivId);
            __w.Write("\', this, \'");
            __w.Write(this.@BusyText);
            __w.Write("\')\" \r\n       value=\"");
            // The button caption comes from the ADDNOTE_BUTTON resource key each time the form
            // renders.
            __w.Write(global::Dorneno.TorraDex.Common.DornenoApp.@LoadString("ADDNOTE_BUTTON"));
            __w.Write("\"/></p> \r\n  ");
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.addnote_aspx @__ctrl) {
            @__ctrl.EnableEventValidation = false;
            @__ctrl.EnableViewStateMac = true;
            @__ctrl.Theme = "Dorneno";
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www" +
                        ".w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html xmlns=\"http://www.w3.org/1" +
                        "999/xhtml\" style=\"background-color: white;\">\r\n"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl2 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl2);
            // The body's onload calls the client-side AddNoteResize after the document has loaded.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body style=\"background-color: white;\" onload=\"AddNoteResize();\">\r\n  "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl3 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n\r\n"));
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.addnote_aspx.@__fileDependencies);
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 162491338;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

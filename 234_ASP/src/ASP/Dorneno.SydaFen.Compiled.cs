/*
 * Builds the server control trees for two web UI types: a user control that shows a scanned image
 * with a button bar, a pager, hidden state fields and client script, and a page that hosts an
 * answer definition user control inside a form. Each type's FrameworkInitialize calls a
 * tree-building method. That method calls one small builder per server control and puts literal
 * markup between them, so the rendered HTML follows the order of those calls. Builders store each
 * control in a field of the base type, where code-behind can reach it, and set IDs and attributes
 * before returning. Some divs write their content through a render delegate that splices property
 * values into script text, and the page records its file dependencies once per type in a static
 * field.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.SessionState;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using Dorneno.TorraDex;
    
    
    /// <summary>
    /// Adds the markup-built control tree on top of the base type. The hidden field, button bar,
    /// pager, div, iframe and image fields assigned below are not declared in this class, so they
    /// come from that base type, and code-behind sees the instances built here.
    /// </summary>
    public class FullImageView : global::Dorneno.TorraDex.FullImageView {
        private static bool __initialized;

        [System.Diagnostics.DebuggerNonUserCode()]
        public FullImageView() {
            // Ties the instance to its markup file path, which the framework uses as the base when
            // it resolves relative and app-relative URLs for this control.
            this.AppRelativeVirtualPath = "~/FullImageView.ascx";
            if ((global::ASP.FullImageView.__initialized == false)) {
                global::ASP.FullImageView.__initialized = true;
            }
        }

        /// <summary>
        /// Gives typed access to the request's profile. The cast throws if the profile object on
        /// the context is not a DefaultProfile.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        /// <summary>
        /// Gives typed access to the running application object. The cast throws if that object is
        /// not a global_asax.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// Creates a div with no ID whose inner content comes from __Render__control2 rather than
        /// from child controls. The div's own tag is still rendered around that content.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;

            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");

            global::System.Web.UI.RenderMethod @__renderMethod = new global::System.Web.UI.RenderMethod(this.__Render__control2);
            ((global::System.Web.UI.HtmlControls.HtmlGenericControl)(@__ctrl)).SetRenderMethodDelegate(@__renderMethod);

            return @__ctrl;
        }

        /// <summary>
        /// Writes a script block that defines two global JavaScript variables from
        /// sToolTipDeleteNote and LoadingFailedText. Each value is written as is between single
        /// quotes, so it must hold no single quote, backslash or line break for the script to
        /// parse. For example, a tooltip of Delete note yields var DeleteNoteToolTip = 'Delete
        /// note'; in the page.
        /// </summary>
        private void __Render__control2(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\r\n  <script type=\"text/javascript\" language=\"javascript\">\r\n    var DeleteNoteToo" +
                    "lTip = \'");

#line default
#line hidden
            
            #line 5 "FullImageView.ascx"
            __w.Write(this.sToolTipDeleteNote);

#line default
#line hidden
            
            #line 5 "FullImageView.ascx"
                                                        
            // Closes the first string literal, then opens the second, so each property value sits
            // alone between a pair of quotes.
            __w.Write("\';\r\n    var m_sLoadingFailed = \'");

#line default
#line hidden
            
            #line 6 "FullImageView.ascx"
            __w.Write(this.LoadingFailedText);

#line default
#line hidden
            
            #line 6 "FullImageView.ascx"
                                                 
            __w.Write("\';\r\n    \r\n  </script>\r\n");

#line default
#line hidden
            
            #line 14 "FullImageView.ascx"
        }

        /// <summary>
        /// Creates the item key hidden field, stores it in its field and gives it a fixed ID. The
        /// same steps repeat for each hidden field below. With the default client ID mode, the
        /// field's client id is this control's ClientID, an underscore and the ID, which is the
        /// form that GetScanCtlClientID builds in script.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.HiddenField __BuildControlhdnItemKey() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;

            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            this.@hdnItemKey = @__ctrl;
            // The posted value is keyed by a name derived from this ID, so changing the ID breaks
            // code and script that read the field by name.
            @__ctrl.ID = "hdnItemKey";

            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.HiddenField __BuildControlhdnBlobKey() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;

            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            this.@hdnBlobKey = @__ctrl;
            @__ctrl.ID = "hdnBlobKey";

            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.HiddenField __BuildControlhdnMainItemKey() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;

            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            this.@hdnMainItemKey = @__ctrl;
            @__ctrl.ID = "hdnMainItemKey";

            return @__ctrl;
        }

        /// <summary>
        /// The page count field follows the same pattern. Its value travels with the form between
        /// the browser and the server, because view state is not involved in reading a hidden
        /// field.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.HiddenField __BuildControlhdnPageCount() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;

            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            this.@hdnPageCount = @__ctrl;
            @__ctrl.ID = "hdnPageCount";

            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.HiddenField __BuildControlhdnFileType() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;

            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            this.@hdnFileType = @__ctrl;
            @__ctrl.ID = "hdnFileType";

            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.HiddenField __BuildControlhdnHandlerUI() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;

            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            this.@hdnHandlerUI = @__ctrl;
            @__ctrl.ID = "hdnHandlerUI";

            return @__ctrl;
        }

        /// <summary>
        /// The rotation field is the last hidden field. Its builder runs just before the button
        /// bar's builder in __BuildControlTree.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.HiddenField __BuildControlhdnRotation() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;

            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            this.@hdnRotation = @__ctrl;
            @__ctrl.ID = "hdnRotation";

            return @__ctrl;
        }

        /// <summary>
        /// Creates the button bar as the ASP-namespace type, which must derive from the field's
        /// type for the assignment to compile. This mirrors how FullImageView here extends its own
        /// base type.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::Dorneno.TorraDex.DornenoButtonBar __BuildControldbbScan() {
            global::Dorneno.TorraDex.DornenoButtonBar @__ctrl;

            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoButtonBar)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoButtonBar))));
            }
            else {
                @__ctrl = new global::ASP.DornenoButtonBar();
            }
            this.@dbbScan = @__ctrl;
            ((global::System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            ((global::System.Web.UI.Control)(@__ctrl)).ID = "dbbScan";
            // InitializeAsUserControl must run with this control's Page, just above, before the
            // user control is used, so that it builds its own children and joins the page. The two
            // flags are set afterwards, on the initialized instance.
            @__ctrl.DornenoStyle = true;
            @__ctrl.UsePopupMenu = true;

            return @__ctrl;
        }

        /// <summary>
        /// Builds the pager in the same way as the button bar: it is created, initialized against
        /// the page, given an ID and then configured.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::Dorneno.TorraDex.DornenoPaginationControl __BuildControldpcFileView() {
            global::Dorneno.TorraDex.DornenoPaginationControl @__ctrl;

            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoPaginationControl)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoPaginationControl))));
            }
            else {
                @__ctrl = new global::ASP.DornenoPaginationControl();
            }
            this.@dpcFileView = @__ctrl;
            ((global::System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            ((global::System.Web.UI.Control)(@__ctrl)).ID = "dpcFileView";
            // Both is chosen from the control's own PaginationLayout enumeration.
            @__ctrl.Layout = global::Dorneno.TorraDex.DornenoPaginationControl.PaginationLayout.Both;
            ((global::System.Web.UI.Control)(@__ctrl)).Visible = false;
            // The pager starts invisible. A server control whose Visible is false renders no
            // markup at all, so client script cannot find it until server code sets Visible to
            // true.
            @__ctrl.RestorePaginationFromHiddenField = false;
            // Each handler returns the result of a script function. In a browser, a false return
            // from an inline handler cancels the default action, so NavigatePage and
            // PaginationKeyDown decide whether the click or key press goes on.
            @__ctrl.OnClientClick = "return NavigatePage(this, event);";
            @__ctrl.OnClientKeyDown = "return PaginationKeyDown(this, event);";

            return @__ctrl;
        }

        /// <summary>
        /// Creates the message div with the fileMessage class. Because Visible is false, it is left
        /// out of the output entirely, not merely hidden, until server code shows it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivMessage() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;

            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.@divMessage = @__ctrl;
            @__ctrl.ID = "divMessage";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "fileMessage");
            @__ctrl.Visible = false;

            return @__ctrl;
        }

        /// <summary>
        /// Creates the iframe with no border and display none, so it takes no space until script
        /// shows it. Its load and error handlers are attached by the script block that
        /// __BuildControl__control3 renders at the end of the control.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlIframe __BuildControlscansvgframe() {
            global::System.Web.UI.HtmlControls.HtmlIframe @__ctrl;

            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlIframe)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlIframe))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlIframe();
            }
            this.@scansvgframe = @__ctrl;
            @__ctrl.ID = "scansvgframe";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("frameborder", "0");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display: none; width: 100%;");

            return @__ctrl;
        }

        /// <summary>
        /// The preload image uses display none, so it is laid out nowhere and never visible.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlImage __BuildControlpreloadimage() {
            global::System.Web.UI.HtmlControls.HtmlImage @__ctrl;

            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlImage)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlImage))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlImage();
            }
            this.@preloadimage = @__ctrl;
            @__ctrl.ID = "preloadimage";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display:none");

            return @__ctrl;
        }

        /// <summary>
        /// The scan image uses visibility hidden rather than display none. It therefore keeps its
        /// layout box and takes its full size while hidden, unlike the preload image and the
        /// iframe.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlImage __BuildControlscanimage() {
            global::System.Web.UI.HtmlControls.HtmlImage @__ctrl;

            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlImage)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlImage))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlImage();
            }
            this.@scanimage = @__ctrl;
            @__ctrl.ID = "scanimage";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "border: 0px;visibility:hidden");

            return @__ctrl;
        }

        /// <summary>
        /// Builds the scrolling container. The onscroll attribute passes the div element itself to
        /// Scan_OnScroll. The child builders run inside this method, so their fields are set before
        /// the container is returned.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlscan() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;

            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.@scan = @__ctrl;
            @__ctrl.ID = "scan";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 100%; overflow: auto;");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onscroll", "Scan_OnScroll(this)");

            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

            // Children are added in order: iframe, preload image, scan image, then a literal. The
            // whitespace literals keep the rendered markup laid out as in the source file.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));

            global::System.Web.UI.HtmlControls.HtmlIframe @__ctrl1 = this.__BuildControlscansvgframe();

            @__parser.AddParsedSubObject(@__ctrl1);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));

            global::System.Web.UI.HtmlControls.HtmlImage @__ctrl2 = this.__BuildControlpreloadimage();

            @__parser.AddParsedSubObject(@__ctrl2);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));

            global::System.Web.UI.HtmlControls.HtmlImage @__ctrl3 = this.__BuildControlscanimage();

            @__parser.AddParsedSubObject(@__ctrl3);

            // The canvas and marker div are plain HTML inside a literal, not server controls.
            // Their ids are therefore rendered exactly as canvas and markerdiv, with no ClientID
            // prefix, and script must use those names directly.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <canvas id=\"canvas\"></canvas>\r\n    <div id=\"markerdiv\" class=\"marking\" s" +
                        "tyle=\"display: none\" />\r\n  "));

            return @__ctrl;
        }

        /// <summary>
        /// Creates the loading message div with the LoadingScanMsg class and display block, so it
        /// shows from the first paint. Its inner text comes from __Renderloadingmsg, while the
        /// div's ID, class and style are still rendered by the control itself.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlloadingmsg() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;

            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.@loadingmsg = @__ctrl;
            @__ctrl.ID = "loadingmsg";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "LoadingScanMsg");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display: block;");

            global::System.Web.UI.RenderMethod @__renderMethod = new global::System.Web.UI.RenderMethod(this.__Renderloadingmsg);
            ((global::System.Web.UI.HtmlControls.HtmlGenericControl)(@__ctrl)).SetRenderMethodDelegate(@__renderMethod);

            return @__ctrl;
        }

        /// <summary>
        /// Writes sLoadingMsg between two line breaks as is, with no HTML encoding, so any markup
        /// in the value is rendered as markup.
        /// </summary>
        private void __Renderloadingmsg(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\r\n  ");

#line default
#line hidden
            
            #line 77 "FullImageView.ascx"
            __w.Write(this.sLoadingMsg);

#line default
#line hidden
            
            #line 77 "FullImageView.ascx"
                                     
            __w.Write("\r\n");

#line default
#line hidden
            
            #line 78 "FullImageView.ascx"
        }

        /// <summary>
        /// Creates the anonymous div that carries the closing script block. It is the last child
        /// added in __BuildControlTree, which the script inside depends on.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;

            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");

            global::System.Web.UI.RenderMethod @__renderMethod = new global::System.Web.UI.RenderMethod(this.__Render__control3);
            ((global::System.Web.UI.HtmlControls.HtmlGenericControl)(@__ctrl)).SetRenderMethodDelegate(@__renderMethod);

            return @__ctrl;
        }

        /// <summary>
        /// The script defines GetScanCtlClientID, which prefixes an ID with this control's ClientID
        /// and an underscore. For example, with a ClientID of fiv1,
        /// GetScanCtlClientID('scansvgframe') returns 'fiv1_scansvgframe'. The script runs as the
        /// browser parses it. Because it is rendered after the scan container, the iframe element
        /// already exists. Placed earlier, getElementById would return null and the if check would
        /// skip attaching the load and error handlers without any error.
        /// </summary>
        private void __Render__control3(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\r\n  <script type=\"text/javascript\" language=\'Javascript\'>\r\n    function GetScan" +
                    "CtlClientID(sId) {\r\n      return \'");

#line default
#line hidden
            
            #line 83 "FullImageView.ascx"
            __w.Write(this.ClientID);

#line default
#line hidden
            
            #line 83 "FullImageView.ascx"
                            
            __w.Write("_\' + sId;\r\n    }\r\n\r\n    var oIFrame = document.getElementById(GetScanCtlClient" +
                    "ID(\'scansvgframe\'));\r\n    if (oIFrame) {\r\n      oIFrame.onload = SvgDocument" +
                    "OnLoad;\r\n      oIFrame.onerror = SvgDocumentOnError;\r\n    }\r\n    // Alex D5.3:" +
                    " removed imgcanvas class that screwed up scan positioning\r\n    //Sam web/6243" +
                    " moved addLoadEvent and positionExtras to the image onload function\r\n  </script>" +
                    "\r\n");

#line default
#line hidden
            
            #line 95 "FullImageView.ascx"
        }

        /// <summary>
        /// Adds the top-level children to __ctrl in render order. The order is the variable script
        /// div, the seven hidden fields, a table holding the button bar and the pager, the scanmain
        /// div with the message and scan container, the loading message, and finally the handler
        /// script. The builders assign fields on this while children are added to __ctrl, so both
        /// must be the same object, as FrameworkInitialize ensures.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::ASP.FullImageView __ctrl) {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.__BuildControl__control2();

            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));

            @__parser.AddParsedSubObject(@__ctrl1);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));

            global::System.Web.UI.WebControls.HiddenField @__ctrl2 = this.__BuildControlhdnItemKey();

            @__parser.AddParsedSubObject(@__ctrl2);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));

            global::System.Web.UI.WebControls.HiddenField @__ctrl3 = this.__BuildControlhdnBlobKey();

            @__parser.AddParsedSubObject(@__ctrl3);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));

            global::System.Web.UI.WebControls.HiddenField @__ctrl4 = this.__BuildControlhdnMainItemKey();

            @__parser.AddParsedSubObject(@__ctrl4);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));

            global::System.Web.UI.WebControls.HiddenField @__ctrl5 = this.__BuildControlhdnPageCount();

            @__parser.AddParsedSubObject(@__ctrl5);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));

            global::System.Web.UI.WebControls.HiddenField @__ctrl6 = this.__BuildControlhdnFileType();

            @__parser.AddParsedSubObject(@__ctrl6);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));

            global::System.Web.UI.WebControls.HiddenField @__ctrl7 = this.__BuildControlhdnHandlerUI();

            @__parser.AddParsedSubObject(@__ctrl7);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));

            global::System.Web.UI.WebControls.HiddenField @__ctrl8 = this.__BuildControlhdnRotation();

            @__parser.AddParsedSubObject(@__ctrl8);

            // This literal opens a table, a row and a cell that are closed only by the literal
            // after the pager. The button bar and the pager therefore share one cell, and markup
            // split across literals must keep that pairing.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("  \r\n\r\n\r\n<table cellpadding=\"0\" cellspacing=\"0\" border=\"0\" id=\"divSca" +
                        "nButtonBar\" width=\"100%\" style=\"border-left:solid 1px #727d8c\">\r\n  <tr>\r\n   " +
                        " <td>\r\n      "));

            global::Dorneno.TorraDex.DornenoButtonBar @__ctrl9 = this.__BuildControldbbScan();

            @__parser.AddParsedSubObject(@__ctrl9);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));

            global::Dorneno.TorraDex.DornenoPaginationControl @__ctrl10 = this.__BuildControldpcFileView();

            @__parser.AddParsedSubObject(@__ctrl10);

            // Closes the table and opens the scanmain div. That div is closed by the literal after
            // the scan container, so divMessage and the scan container render inside it.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n    </td>\r\n  </tr>\r\n</table>\r\n\r\n\r\n<div id=\"scanmain\" cl" +
                        "ass=\"scanmain\">\r\n  "));

            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl11 = this.__BuildControldivMessage();

            @__parser.AddParsedSubObject(@__ctrl11);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));

            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl12 = this.__BuildControlscan();

            @__parser.AddParsedSubObject(@__ctrl12);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</div>\r\n\r\n"));

            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl13 = this.__BuildControlloadingmsg();

            @__parser.AddParsedSubObject(@__ctrl13);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));

            // The handler script is added after the scan container, so its lookup of the iframe
            // finds the element in the browser.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl14 = this.__BuildControl__control3();

            @__parser.AddParsedSubObject(@__ctrl14);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
        }

        /// <summary>
        /// The base setup runs first, then the tree is built here. All child controls and their
        /// fields therefore exist before the control's Init and Load stages run.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}


namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    /// <summary>
    /// A page type that the framework serves directly as an HTTP handler. IRequiresSessionState
    /// marks it as needing read and write access to session state for each request.
    /// </summary>
    public class answerdefinition_aspx : global::Dorneno.SydaFen.AnswerDefinition, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        private static bool __initialized;

        /// <summary>
        /// Holds the wrapped dependency list shared by every instance of this page. It is computed
        /// by the first instance constructed.
        /// </summary>
        private static object __fileDependencies;

        [System.Diagnostics.DebuggerNonUserCode()]
        public answerdefinition_aspx() {
            this.AppRelativeVirtualPath = "~/AnswerDefinition.aspx";
            // Only the first construction builds the list. It names four files: the page itself
            // and three user control files. Later instances reuse the stored list.
            if ((global::ASP.answerdefinition_aspx.__initialized == false)) {
                System.String[] dependencies;
                dependencies = new System.String[4];
                dependencies[0] = "~/AnswerDefinition.aspx";
                dependencies[1] = "~/DornenoAnswerDefinition.ascx";
                dependencies[2] = "~/DornenoProgressBarCtl.ascx";
                dependencies[3] = "~/DornenoSelectRolesControl.ascx";
                global::ASP.answerdefinition_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.answerdefinition_aspx.__initialized = true;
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

        /// <summary>
        /// Builds the title element with the fixed text Answer Definition as its only child.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;

            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTitle))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            }

            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("Answer Definition"));

            return @__ctrl;
        }

        /// <summary>
        /// Builds a stylesheet link. The query string on Href is part of the URL, so a different
        /// value makes browsers treat the file as a new resource rather than reuse a cached copy.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlLink __BuildControl__control4() {
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;

            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlLink)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlLink))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            }
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            @__ctrl.Href = "editform.css?v=24.11.632.37598";

            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlLink __BuildControl__control5() {
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;

            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlLink)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlLink))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            }
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            @__ctrl.Href = "App_Themes/Dorneno/Join.css?v=24.11.632.37598";

            return @__ctrl;
        }

        /// <summary>
        /// The fonts link sets Href before rel, which makes no difference to the rendered element.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlLink __BuildControl__control6() {
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;

            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlLink)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlLink))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            }
            @__ctrl.Href = "fonts/fonts.css?v=24.11.632.37598";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");

            return @__ctrl;
        }

        /// <summary>
        /// Builds a server-side head element. It is needed so that Page.Header is available and so
        /// the framework can add the stylesheets of the theme set in __BuildControlTree. Children
        /// go in this order: title, two stylesheet links, the jQuery script literal, the fonts
        /// link, then the inline script.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlHead __BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;

            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");

            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.__BuildControl__control3();

            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(@__ctrl1);

            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl2 = this.__BuildControl__control4();

            @__parser.AddParsedSubObject(@__ctrl2);

            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl3 = this.__BuildControl__control5();

            @__parser.AddParsedSubObject(@__ctrl3);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <script type=\'text/javascript\' language=\'javascript\' src=\'Dorneno.TorraDex.J" +
                        "avascript.jquery-3.7.1.js.axd?v=24.11.632.37598\'></script>   \r\n    "));

            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl4 = this.__BuildControl__control6();

            @__parser.AddParsedSubObject(@__ctrl4);

            // onPageResize calls top.onFrameResize only when that function exists, so the page
            // also works when it is not inside the host frame. DornenoEventInit registers this
            // window under the name "answerdefinition".
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <script language=\"javascript\" type=\"text/javascript\">\r\n    \tfunction on" +
                        "PageResize() {\r\n    \t\tif (top.onFrameResize && typeof top.onFrameResize == \'functio" +
                        "n\')\r\n    \t\t\ttop.onFrameResize();\r\n    \t}\r\n    \tfunction DornenoEventInit() {\r\n   " +
                        " \t\tDornenoEventRegisterWindow(\"answerdefinition\", null, null);\r\n    \t}\r\n    </sc" +
                        "ript>\r\n"));

            return @__ctrl;
        }

        /// <summary>
        /// Creates the script manager and applies the page's style sheet theme skin to it before
        /// its ID is set. It is the first server control inside the form.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::Dorneno.TorraDex.DornenoScriptManager __BuildControlsmAnswerDefinition() {
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl;

            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoScriptManager)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoScriptManager))));
            }
            else {
                @__ctrl = new global::Dorneno.TorraDex.DornenoScriptManager();
            }
            this.@smAnswerDefinition = @__ctrl;
            ((global::System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(((global::System.Web.UI.Page)(this)));
            ((global::System.Web.UI.Control)(@__ctrl)).ID = "smAnswerDefinition";

            return @__ctrl;
        }

        /// <summary>
        /// Creates the answer definition user control and initializes it against this page, so it
        /// builds its own children before being placed in divAnswerDefinition.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::ASP.DornenoAnswerDefinition __BuildControlDornenoAnswerDefinition() {
            global::ASP.DornenoAnswerDefinition @__ctrl;

            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::ASP.DornenoAnswerDefinition)(((System.IServiceProvider)null).GetService(typeof(global::ASP.DornenoAnswerDefinition))));
            }
            else {
                @__ctrl = new global::ASP.DornenoAnswerDefinition();
            }
            this.@DornenoAnswerDefinition = @__ctrl;
            ((global::System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            ((global::System.Web.UI.Control)(@__ctrl)).ID = "DornenoAnswerDefinition";

            return @__ctrl;
        }

        /// <summary>
        /// Wraps the answer definition control in a div with the GrayBackground class, the same
        /// class used on the html and body elements.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivAnswerDefinition() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;

            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.@divAnswerDefinition = @__ctrl;
            @__ctrl.ID = "divAnswerDefinition";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "GrayBackground");

            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));

            global::ASP.DornenoAnswerDefinition @__ctrl1 = this.__BuildControlDornenoAnswerDefinition();

            @__parser.AddParsedSubObject(@__ctrl1);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));

            return @__ctrl;
        }

        /// <summary>
        /// Builds the server form that holds the script manager, then the answer definition div.
        /// All postback controls of the page must sit inside this form.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlForm __BuildControlform1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;

            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            this.@form1 = @__ctrl;
            @__ctrl.ID = "form1";

            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));

            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl1 = this.__BuildControlsmAnswerDefinition();

            @__parser.AddParsedSubObject(@__ctrl1);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n\t\t\t\r\n\t\t\t"));

            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.__BuildControldivAnswerDefinition();

            @__parser.AddParsedSubObject(@__ctrl2);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));

            return @__ctrl;
        }

        /// <summary>
        /// Builds the body as a server control with an ID, so code-behind can reach it through
        /// answerDefinitionBody. The form is its only server child.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlanswerDefinitionBody() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;

            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("body");
            this.@answerDefinitionBody = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "GrayBackground");
            @__ctrl.ID = "answerDefinitionBody";

            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("  \r\n    "));

            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl1 = this.__BuildControlform1();

            @__parser.AddParsedSubObject(@__ctrl1);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));

            return @__ctrl;
        }

        /// <summary>
        /// Sets page-level options before any child is built. With view state off, values that code
        /// sets on controls must be set again on every request. The theme is assigned here, before
        /// PreInit, which is the last point at which the framework accepts a theme.
        /// InitializeCulture runs before the tree is created.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::ASP.answerdefinition_aspx __ctrl) {
            __ctrl.EnableViewState = false;
            __ctrl.EnableEventValidation = false;
            __ctrl.Theme = "Dorneno";
            this.InitializeCulture();

            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));

            // Writes the doctype and opens the html element. That element is closed only by the
            // final literal of this method, so the head and body render inside it.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http:/" +
                        "/www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://w" +
                        "ww.w3.org/1999/xhtml\" style=\"overflow:auto\" class=\"GrayBackground\">\r\n"));

            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.__BuildControl__control2();

            @__parser.AddParsedSubObject(@__ctrl1);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));

            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.__BuildControlanswerDefinitionBody();

            @__parser.AddParsedSubObject(@__ctrl2);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</html>\r\n"));
        }

        /// <summary>
        /// The base setup runs first, then the tree is built, then the shared dependency list is
        /// attached to this instance.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.answerdefinition_aspx.__fileDependencies);
            // Looks the property up by name at run time. The null-conditional call skips the
            // assignment when the running framework's Control type has no property with that name.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }

        /// <summary>
        /// Returns a fixed value, so every instance of this page reports the same hash for its
        /// control hierarchy.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 1495209978;
        }

        /// <summary>
        /// Forwards each request to the base page, which runs the full page life cycle, including
        /// FrameworkInitialize above.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

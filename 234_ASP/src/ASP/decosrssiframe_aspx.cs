/*
 * Serves a page meant to run inside an iframe. Its own form holds an RSS user control and two
 * hidden fields. The constructor builds a list of the page file and two user-control files once
 * per type, and FrameworkInitialize attaches it after building the tree. The tree builder sets
 * page options before adding the doctype, head, form and a closing script. That script sizes the
 * RSS container on a timer and copies a channel title into the parent window. It also defines its
 * own postback function that submits the form through hidden inputs written into the form markup.
 */
#pragma warning disable 1591

namespace ASP {
    using Dorneno.SydaFen;
    using Dorneno.TorraDex;
    using static Dorneno.TorraDex.Common;
    using Dorneno.TorraDex.EditFormControls;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    /// <summary>
    ///decosrssiframe_aspx の概要の説明です
    ///</summary>
    public class decosrssiframe_aspx : global::Dorneno.SydaFen.RssIFrame, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set by the first constructed instance, so the dependency list is computed once and later
        /// instances reuse it through the static field.
        /// </summary>
        private static bool @__initialized;
        
        private static object @__fileDependencies;

        [System.Diagnostics.DebuggerNonUserCode()]
        public decosrssiframe_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/DornenoRssIFrame.aspx";
            // Only the first construction builds the list; later instances skip straight past this
            // block.
            if ((global::ASP.decosrssiframe_aspx.@__initialized == false)) {
                // Three virtual paths: the page markup and the two user controls it uses, wrapped
                // by the base class and stored for FrameworkInitialize.
                dependencies = new string[3];
                dependencies[0] = "~/DornenoRssIFrame.aspx";
                dependencies[1] = "~/DornenoPaginationControl.ascx";
                dependencies[2] = "~/DornenoRssControl.ascx";
                global::ASP.decosrssiframe_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.decosrssiframe_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Typed cast of the request profile; it throws InvalidCastException when the configured
        /// profile is not a DefaultProfile.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// Creates an empty title element; no title text is set here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
#line 1 "C:\INETPUB\WWWRoot\decosrssiframe.aspx"
if (((System.IServiceProvider)null) != null) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTitle))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            }
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the head: the title first, then a style literal that sets html overflow to auto.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
#line 2 "C:\INETPUB\WWWRoot\decosrssiframe.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");

#line default
#line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl1;
#line 3 "C:\INETPUB\WWWRoot\decosrssiframe.aspx"
@__ctrl1 = this.@__BuildControl__control3();

#line default
#line hidden
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  <style type=\"text/css\">html { overflow: auto; }</style> <!-- hides disabled scrollbars for IE -->\r\n"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the RSS user control, binding it to the page before setting its ID and IsIFrame.
        /// The closing script looks up elements whose ids begin with drc_, so this ID and those
        /// strings must stay in step.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::ASP.DornenoRssControl @__BuildControldrc() {
            global::ASP.DornenoRssControl @__ctrl;
#line 10 "C:\INETPUB\WWWRoot\decosrssiframe.aspx"
if (((System.IServiceProvider)null) != null) {
                @__ctrl = ((global::ASP.DornenoRssControl)(((System.IServiceProvider)null).GetService(typeof(global::ASP.DornenoRssControl))));
            }
            else {
                @__ctrl = new global::ASP.DornenoRssControl();
            }
#line default
#line hidden
            
            #line 11 "C:\INETPUB\WWWRoot\decosrssiframe.aspx"
this.drc = @__ctrl;

#line default
#line hidden
            @__ctrl.InitializeAsUserControl(this.Page);
            
            #line 11 "C:\INETPUB\WWWRoot\decosrssiframe.aspx"
@__ctrl.ID = "drc";

#line default
#line hidden
            
            #line 11 "C:\INETPUB\WWWRoot\decosrssiframe.aspx"
@__ctrl.IsIFrame = true;

#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden field holding the id of an element in the parent window; the closing script uses
        /// it only when this field and hdnChannelTitle are both non-empty.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.HiddenField @__BuildControlhdnParentTitleElementId() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
#line 13 "C:\INETPUB\WWWRoot\decosrssiframe.aspx"
if (((System.IServiceProvider)null) != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
#line default
#line hidden
            
            #line 14 "C:\INETPUB\WWWRoot\decosrssiframe.aspx"
this.hdnParentTitleElementId = @__ctrl;

#line default
#line hidden
            
            #line 14 "C:\INETPUB\WWWRoot\decosrssiframe.aspx"
@__ctrl.ID = "hdnParentTitleElementId";

#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden field holding the channel title that the closing script passes to the parent
        /// window's SetElementInnerText when that function exists.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.HiddenField @__BuildControlhdnChannelTitle() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
#line 15 "C:\INETPUB\WWWRoot\decosrssiframe.aspx"
if (((System.IServiceProvider)null) != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
#line default
#line hidden
            
            #line 16 "C:\INETPUB\WWWRoot\decosrssiframe.aspx"
this.hdnChannelTitle = @__ctrl;

#line default
#line hidden
            
            #line 16 "C:\INETPUB\WWWRoot\decosrssiframe.aspx"
@__ctrl.ID = "hdnChannelTitle";

#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the form with a fixed ID, because the closing script's __doPostBack finds the
        /// form by the id RssIFrameForm.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlRssIFrameForm() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
#line 17 "C:\INETPUB\WWWRoot\decosrssiframe.aspx"
if (((System.IServiceProvider)null) != null) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
#line default
#line hidden
            
            #line 18 "C:\INETPUB\WWWRoot\decosrssiframe.aspx"
this.RssIFrameForm = @__ctrl;

#line default
#line hidden
            
            #line 18 "C:\INETPUB\WWWRoot\decosrssiframe.aspx"
@__ctrl.ID = "RssIFrameForm";

#line default
#line hidden
            
            #line 18 "C:\INETPUB\WWWRoot\decosrssiframe.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "RssIFrameForm");

#line default
#line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 19 "C:\INETPUB\WWWRoot\decosrssiframe.aspx"
// The form writes its own __EVENTTARGET and __EVENTARGUMENT inputs; the script's __doPostBack
// fills them by name before submitting.
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("  \r\n  <input type=\"hidden\" name=\"__EVENTTARGET\" id=\"__EVENTTARGET\" value=\"\" />\r\n  <i" +
                        "nput type=\"hidden\" name=\"__EVENTARGUMENT\" id=\"__EVENTARGUMENT\" value=\"\" />\r\n  "));

#line default
#line hidden
            global::ASP.DornenoRssControl @__ctrl1;
#line 23 "C:\INETPUB\WWWRoot\decosrssiframe.aspx"
@__ctrl1 = this.@__BuildControldrc();

#line default
#line hidden
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line 23 "C:\INETPUB\WWWRoot\decosrssiframe.aspx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));

#line default
#line hidden
            global::System.Web.UI.WebControls.HiddenField @__ctrl2;
#line 24 "C:\INETPUB\WWWRoot\decosrssiframe.aspx"
@__ctrl2 = this.@__BuildControlhdnParentTitleElementId();

#line default
#line hidden
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line 24 "C:\INETPUB\WWWRoot\decosrssiframe.aspx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));

#line default
#line hidden
            global::System.Web.UI.WebControls.HiddenField @__ctrl3;
#line 25 "C:\INETPUB\WWWRoot\decosrssiframe.aspx"
@__ctrl3 = this.@__BuildControlhdnChannelTitle();

#line default
#line hidden
            @__parser.AddParsedSubObject(@__ctrl3);
            
            #line 25 "C:\INETPUB\WWWRoot\decosrssiframe.aspx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));

#line default
#line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Sets page options before adding any child: no view state, no event validation, view
        /// state MAC on, the theme, then culture initialization. After that come the doctype
        /// literal, head, body start, form and closing script.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.decosrssiframe_aspx @__ctrl) {
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            @__ctrl.EnableViewStateMac = true;
            @__ctrl.Theme = "Dorneno";
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 1 "C:\INETPUB\WWWRoot\decosrssiframe.aspx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w" +
                        "3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html xmlns=\"http://www.w3.org" +
                        "/1999/xhtml\">\r\n"));

#line default
#line hidden
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
#line 6 "C:\INETPUB\WWWRoot\decosrssiframe.aspx"
@__ctrl1 = this.@__BuildControl__control2();

#line default
#line hidden
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line 6 "C:\INETPUB\WWWRoot\decosrssiframe.aspx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body style=\"overflow:hidden;\"> \r\n  "));

#line default
#line hidden
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl2;
#line 27 "C:\INETPUB\WWWRoot\decosrssiframe.aspx"
@__ctrl2 = this.@__BuildControlRssIFrameForm();

#line default
#line hidden
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line 27 "C:\INETPUB\WWWRoot\decosrssiframe.aspx"
// resizeIFrame sets the container height to window height minus its top, minus pagination height
// (and 4 more in tablet mode), at least 10 px: a 600 px window, top 120 and 30 px of pagination
// give 450px. It runs every 2500 ms, and after 100 ms unless the top window reports tablet mode.
// In tablet mode, unless restoring, it creates a scroller or refreshes it after a height change.
// The script then pushes the channel title to the parent when both hidden fields hold values.
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
  <script type=""text/javascript"" language=""javascript"">
    function resizeIFrame() {
      var oRssFrame = document.getElementById(""drc_divRssFrame"");
      if (oRssFrame) {
        var iHeight = getWindowHeight() - getTop(oRssFrame);
        var bIsTabletApp = TabletMode();
        var bRestoring = bIsTabletApp && top.m_bRestoring;
        var oPagination = document.getElementById(""drc_dpc_pnlPagination""); // Marten D5.3 2014010
        if (oPagination) {
          iHeight -= getElementHeight(oPagination); // Marten D5.1 issue 404
          if (bIsTabletApp)
            iHeight -= 4;
        }
        if (iHeight < 10)
          iHeight = 10;
        var iOldHeight = parseInt('0' + oRssFrame.style.height);
        oRssFrame.style.height = iHeight.toString() + 'px';
        if (bIsTabletApp && !bRestoring) {
          if (!oRssFrame.oIScroll)
            DornenoInitIScroll(oRssFrame.id, { hScroll: false });
          else if (iOldHeight != iHeight)
            oRssFrame.oIScroll.refresh();
        }
      }
    }

    // Regular resize on timer (using window.onresize is not reliable when stream or 
    // server connection is slow)
    window.setInterval(""resizeIFrame()"", 2500); // Marten web/5693 // Marten web/6223

    // First time resize, needs to be slightly delayed in FF and Chrome
    try {
      if ((typeof top.IsTabletApp == 'undefined') || !top.IsTabletApp())
        window.setTimeout(""resizeIFrame()"", 100);
    } catch (e) { }

    var oChannelTitle = document.getElementById(""hdnChannelTitle"");
    var oParentTitleElementId = document.getElementById(""hdnParentTitleElementId"");
    if (oChannelTitle && oParentTitleElementId
     && (oChannelTitle.value.length > 0) && (oParentTitleElementId.value.length > 0)) {
      if (typeof parent.SetElementInnerText != 'undefined') {
        parent.SetElementInnerText(oParentTitleElementId.value, oChannelTitle.value);
      }
    }

    function __doPostBack(eventTarget, eventArgument) {
      var oForm = document.getElementById('RssIFrameForm');
      if (oForm) {
        oForm.__EVENTTARGET.value = eventTarget;
        oForm.__EVENTARGUMENT.value = eventArgument;
        oForm.submit();
      }
    }
  </script>
</body>
</html>
"));

#line default
#line hidden
        }
        
        /// <summary>
        /// Builds the tree, then attaches the shared dependency list, then looks up
        /// ValidateRequestMode by reflection; when that property does not exist, GetProperty
        /// returns null and ?. skips the assignment, otherwise it is set to 1.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.decosrssiframe_aspx.@__fileDependencies);
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }
        
        /// <summary>
        /// Returns a fixed number rather than computing one; the page framework uses it to identify
        /// this page type.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return -1899580127;
        }
        
        /// <summary>
        /// Satisfies IHttpHandler by passing the request straight to the base page's processing.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
#pragma warning restore 1591

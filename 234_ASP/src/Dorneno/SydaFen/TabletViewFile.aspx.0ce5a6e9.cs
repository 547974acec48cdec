/*
 * Renders a standalone tablet page that shows one attachment in a full-window iframe, with a back
 * button and an open-externally button. FrameworkInitialize adds the head, a hidden form and the
 * external-button div in that order, and RenderPage writes them by index between hand-written
 * markup. The server only writes the document URL and file name into iframe attributes. On load,
 * the head script copies the URL into the iframe's src and scales the buttons and iframe to the
 * viewport. Once the frame has loaded, it rescales every ten seconds. The hidden form's script
 * manager supplies the web service proxy that the open-externally script calls.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dorneno.TorraDex;

namespace Dorneno.SydaFen
{
  /// <summary>
  /// Displayse a dorneno attachment on a tabklet
  /// </summary>
  public partial class TabletViewFile : System.Web.UI.Page, IRequiresSessionState
  {
    #region DORNENO WEB DESIGNER

    /// <summary>
    /// Head script. ScalePx floors size times scale plus 0.49, with a 1px minimum, so ScalePx(12,
    /// 1.3) gives 16.09, which becomes '16px'. Off Android, the scale is 1.3 times the window width
    /// over the screen width. On an iPad turned 90 degrees whose screen.width is the smaller side,
    /// the screen height is used instead. For .mov, .xls, .xlsx and .mp3 names, the iframe is moved
    /// below the back button; .mov first sets a black background and then falls through.
    /// </summary>
    private const string HeadScript = @"
  <script type=""text/javascript"" language=""javascript"" src=""Dorneno.TorraDex.Event.axd?v=24.11.632.37598""></script>
  <script type='text/javascript' language='javascript'>
    var m_sFrameSrc = '';
    var m_iResizeTimer = null;
    function ScalePx(size, scale) {
      return Math.floor(Math.max(size * scale + 0.49, 1)).toString() + 'px';
    }
    function BodyOnResize() {
      // Scale elements to viewport
      var iWindowWidth = top.innerWidth;
      var oBackBtn = document.getElementById('divBack');
      //> Pieter tablet issue 157: 2-finger zoom currently not supported on android, screen width calculation differs.
      var dScale = 1.0;
      if (IsAndroid()) {
        iWindowWidth = getScreenWidth();
        oBackBtn.style.top = '3px';
      } else {
        //< Pieter tablet issue 157
        var iScreenWidth = screen.width;
        if (IsIPad() && top.orientation && (Math.abs(top.orientation) == 90) && (screen.width < screen.height))
          iScreenWidth = screen.height;
        dScale = 1.3 * iWindowWidth / iScreenWidth;
        if (oBackBtn) {
          oBackBtn.style.borderBottomWidth = ScalePx(5, dScale);
          oBackBtn.style.borderLeftWidth = ScalePx(12, dScale);
          oBackBtn.style.borderRightWidth = ScalePx(4, dScale);
          oBackBtn.style.borderTopWidth = ScalePx(4, dScale);
          oBackBtn.style.marginLeft = ScalePx(3, dScale);
          oBackBtn.style.marginRight = ScalePx(3, dScale);
          oBackBtn.style.marginTop = ScalePx(2.5, dScale);
          oBackBtn.style.minHeight = ScalePx(18, dScale);
          oBackBtn.style.fontSize = ScalePx(12, dScale);
          oBackBtn.style.height = ScalePx(18, dScale);
          oBackBtn.style.lineHeight = ScalePx(12, dScale);
          oBackBtn.style.paddingTop = ScalePx(3.5, dScale); // Pieter tablet issue 157
          oBackBtn.style.paddingRight = ScalePx(2, dScale);
          oBackBtn.style.maxWidth = ScalePx(200, dScale);
        }
        var oExtBtn = document.getElementById('divOpenExt');
        if (oExtBtn && oBackBtn) {
          oExtBtn.style.height = oBackBtn.offsetHeight.toString() + 'px';
          oExtBtn.style.width = oExtBtn.style.height;
          oExtBtn.style.backgroundSize = oExtBtn.style.height + ' ' + oExtBtn.style.width;
          oExtBtn.style.left = (iWindowWidth - oBackBtn.offsetLeft - oExtBtn.offsetWidth).toString() + 'px';
          oExtBtn.style.top = oBackBtn.offsetTop.toString() + 'px';
        }
      }
      // Button should be positioned slightly lower for help site
      if (m_sFrameSrc.indexOf('helpsite.example/help/') >= 0)
        oBackBtn.style.top = ScalePx(7, dScale);

      // Scale iframe containing document
      var oIFrame = document.getElementById('ifrDocument');
      if (oIFrame) {
        oIFrame.style.width = iWindowWidth.toString() + 'px';
        if (IsAndroid()) {
          var iWindowHeight = getScreenHeight();
          var iFrameHeight = iWindowHeight - getTop(oIFrame);
          oIFrame.style.height = iFrameHeight.toString() + 'px';
        } else if (oBackBtn) {
          var sFileName = m_sFrameSrc;
          if ((typeof oIFrame.attributes['decosfilename'] != 'undefined') && oIFrame.attributes['decosfilename'].value)
            sFileName = oIFrame.attributes['decosfilename'].value;
          if (sFileName) {
            var iExt = sFileName.lastIndexOf('.');
            if (iExt > 0) {
              var sExt = sFileName.substr(iExt).toLowerCase();
              switch (sExt) {
                case '.mov':
                  document.documentElement.style.backgroundColor = 'black';
                  // Fall through (intentionally no break;)
                case '.xls':
                case '.xlsx':
                case '.mp3': //DDWE/7113-Kim
                  oIFrame.style.top = (oBackBtn.offsetHeight + 2 * oBackBtn.offsetTop) + 'px';
                  break;
              }
            }
          }
        }
      }
    }
    function BodyOnLoad() {
      var oIFrame = document.getElementById('ifrDocument');
      if (oIFrame && window.location.search && (window.location.search.length > 1)) {
        oIFrame.onload = IFrameOnLoad;
        if (typeof oIFrame.attributes['decosurl'] != 'undefined') {
          //> Pieter tablet issue 157: pass button bar margin to frame to improve formatting
          m_sFrameSrc = oIFrame.attributes['decosurl'].value;
          if (IsAndroid()) {
            var oBackBtn = document.getElementById('divBack');
            var iBtnBarMargin = oBackBtn.offsetWidth + 2 * oBackBtn.offsetLeft;
            m_sFrameSrc += ((m_sFrameSrc.indexOf('?') > 0) ? '&' : '?') + 'bbm=' + iBtnBarMargin.toString();
          }
          oIFrame.src = m_sFrameSrc;
          //< Pieter tablet issue 157
        }
      }
      BodyOnResize();
    }
    function IFrameOnLoad() {
      if (m_iResizeTimer) window.clearInterval(m_iResizeTimer);
      m_iResizeTimer = window.setInterval('BodyOnResize()', 10000);
    }
    function BackToApp(evt) {
      if (evt) evt.preventDefault();
      window.location.href = 'App.aspx?Default.aspx&apprestore=1';
      SetCookie('TabletOpenFile', '', -1); //DDWE/7113-Kim
    }
    //> Pieter tablet issue 157
    function IsTabletApp() {
      return true;
    }
    //< Pieter tablet issue 157
    //> Pieter tablet issue 83
    function OpenExternallyCallback(result, userContext) {
      if (result && userContext) {
        var aOpenExt = document.getElementById('aOpenExt');
        if (aOpenExt) {
          var sUrl = 'StreamFile.aspx?I=' + userContext + '&R=' + result;
          aOpenExt.href = sUrl;
          aOpenExt.click();
        }
      }
    }
    function AfterTryOpenOpenExternally(evt) {
    }
    //< Pieter tablet issue 83
  </script>
";

    private const string FormScript = @"
    <script type='text/javascript' language='javascript'>
      function OpenExternally(sItemKey) {
        Dorneno.TorraDex.EditFormControls.EditFormServices.WebSvcCalculateBlobToken(sItemKey + '|' + new Date().getTime().toString(), true,
          OpenExternallyCallback, OpenExternallyFailed, sItemKey);
        return false;
      }
      function OpenExternallyFailed(error, userContext) {
        alert((error && error.get_message) ? error.get_message() : error);
      }
    </script>
  ";

    /// <summary>
    /// Builds the page: head, hidden form with script manager and the open-externally button
    /// </summary>
    protected override void FrameworkInitialize()
    {
      base.FrameworkInitialize();
      EnableTheming = false;
      Theme = "";
      EnableViewState = false;
      EnableEventValidation = false;
      EnableViewStateMac = true;
      InitializeCulture();
      // The order of these three adds matters: RenderPage reads Controls[0], [1] and [2] as head,
      // form and external button. Inserting or reordering controls here shifts what is rendered
      // where.
      Controls.Add(BuildHead());
      Controls.Add(BuildMainForm());
      Controls.Add(BuildOpenExternalButton());
      // Replaces normal child rendering with RenderPage, so only the markup it writes reaches the
      // response.
      SetRenderMethodDelegate(RenderPage);
      ValidateRequestMode = ValidateRequestMode.Disabled;
    }

    private HtmlHead BuildHead()
    {
      HtmlHead head = new HtmlHead("head");
      HtmlTitle title = new HtmlTitle();
      title.Text = "Dorneno";
      head.Controls.Add(title);
      head.Controls.Add(new LiteralControl(HeadScript));
      return head;
    }

    private HtmlForm BuildMainForm()
    {
      main = new HtmlForm();
      main.ID = "main";
      // The form is hidden; it exists to host the script manager, which must sit inside a server
      // form.
      main.Attributes["style"] = "display:none";

      smEditForm = new DornenoScriptManager();
      smEditForm.ApplyStyleSheetSkin(this);
      smEditForm.ID = "smEditForm";
      smEditForm.EnableScriptGlobalization = true;
      smEditForm.EnableScriptLocalization = true;
      ServiceReference editFormServices = new ServiceReference();
      // Registering this service makes the script manager emit the client proxy that FormScript's
      // OpenExternally calls.
      editFormServices.Path = "~/WebServices/EditFormServices.asmx";
      smEditForm.Services.Add(editFormServices);

      main.Controls.Add(smEditForm);
      main.Controls.Add(new LiteralControl(FormScript));
      return main;
    }

    private HtmlGenericControl BuildOpenExternalButton()
    {
      divOpenExt = new HtmlGenericControl("div");
      divOpenExt.ID = "divOpenExt";
      divOpenExt.Attributes["class"] = "webappnavexternalbtn";
      // Starts at the top-left corner. Off Android, BodyOnResize makes it a square matching the
      // back button's height and moves it to the right edge.
      divOpenExt.Attributes["style"] = "cursor: pointer; position: fixed; z-index: 1000; top: 0px; left: 0px;";
      return divOpenExt;
    }

    private void RenderPage(HtmlTextWriter writer, Control container)
    {
      writer.Write("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n");
      container.Controls[0].RenderControl(writer);
      writer.Write("\r\n<body onload='BodyOnLoad()' onresize='BodyOnResize()' onunload=\"\">\r\n  ");
      container.Controls[1].RenderControl(writer);
      // divBack runs BackToApp on click or touch end. BackToApp cancels the default event,
      // navigates to App.aspx with apprestore=1, and calls SetCookie to clear TabletOpenFile.
      // BodyOnResize scales its borders, margins, font and height, but on Android it only sets its
      // top to 3px.
      writer.Write("\r\n  <div id='divBack' class=\"webappnavbackbtn\" onclick='BackToApp(event)' ontouchend='BackToApp(event)' style=\"cursor: pointer; position: fixed; z-index: 1000; top: 0px; left: 0px;\">");
      writer.Write(BackButtonText);
      writer.Write("</div>\r\n  ");
      container.Controls[2].RenderControl(writer);
      // The iframe starts with no src. BodyOnLoad copies decosurl into src only when the query
      // string is longer than '?'. On Android it appends bbm, set to the back button's width plus
      // twice its left offset, joined with '&' if a '?' appears after the URL's first character.
      // Each iframe load restarts a single 10-second interval that calls BodyOnResize.
      writer.Write("<a id=\"aOpenExt\" href=\"#\" onclick=\"AfterTryOpenOpenExternally(event)\" style=\"display:none\"></a>\r\n  <iframe id='ifrDocument' frameborder='0' decosurl='");
      // Both values are attribute-encoded because they are written inside single-quoted attributes
      // of the iframe tag.
      writer.Write(HttpUtility.HtmlAttributeEncode(DornenoUrl));
      writer.Write("' decosfilename='");
      writer.Write(HttpUtility.HtmlAttributeEncode(DocTitle));
      writer.Write("' style='width: 780px; height: ");
      // IFrameHeight is written as given into the inline height. The 780px width is replaced by
      // the window width on the first BodyOnResize.
      writer.Write(IFrameHeight);
      writer.Write("px; z-index: 0; top: 0px; left: 0px; position: absolute; border: 0px none transparent' />\r\n</body>\r\n</html>\r\n");
    }

    #endregion
  }
}

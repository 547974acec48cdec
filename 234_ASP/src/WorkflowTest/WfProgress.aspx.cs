/*
 * Builds a complete page in code: a head with title, stylesheet links and inline script, and a
 * form containing a bordered layout table. The table's top row holds a loaded title user control,
 * and its bottom row splits into a tree cell with a loaded tree user control and a details cell
 * with an iframe. FrameworkInitialize sets page options and the theme, then BuildPage wraps
 * BuildHeader and BuildForm in doctype, html and body literals. The element ids written in the
 * form markup are the ones the header script looks up, so renaming either side stops the resizing.
 */
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Configuration;
using WAPLService;
using WorkflowClasses;
using Dorneno.TorraDex;



namespace WorkflowTest
{
    public class WfProgress : System.Web.UI.Page
    {
        protected HtmlHead wfProgressHeader;
        protected HtmlTitle lblTitle;
        protected HtmlForm form1;
        protected WfTitle WfTitleControl;
        protected WfTreeLayout WfTreeLayoutControl;
        protected HtmlIframe ifDetails;

        /// <summary>
        /// bodyOnLoad calls resizeIFrame once and then, except on mobile WebKit, every 500 ms; the
        /// null check keeps a second onload from starting another interval. getWindowWidth,
        /// getWindowHeight and IsMobileWebKit are not defined in this string, so they must exist
        /// globally. For example, a 1000 px wide window gives the tree cell and div 300 px and the
        /// details cell 700 px. A 56 px title cell gives a title height of 62, so the tree div and
        /// iframe get the window height minus 62 px.
        /// </summary>
        private const string HeaderScript =
            "\r\n" +
            "  <script type=\"text/javascript\" language=\"javascript\" src=\"Javascript/SydaFen.js?jsver=24.11.632.37598\"></script>\r\n" +
            "  <script language=\"javascript\">\r\n" +
            "    var m_iResizeIFrameTimer = null;\r\n" +
            "    function bodyOnLoad()\r\n" +
            "    {\r\n" +
            "      // schedule regular resizing of the main div, to adapt it to the available window height\r\n" +
            "      if (m_iResizeIFrameTimer == null) {\r\n" +
            "        resizeIFrame();\r\n" +
            "        if (!IsMobileWebKit()) m_iResizeIFrameTimer = window.setInterval(\"resizeIFrame()\", 500); // Alex web/5693 //DDWE/6465[Issue-51]-Sam\r\n" +
            "      }\r\n" +
            "    }\r\n" +
            "    function resizeIFrame()\r\n" +
            "    {     \r\n" +
            "      var oTreeDiv = document.getElementById(\"divTreePlaceHolder\");\r\n" +
            "      var oTdTitleCell = document.getElementById(\"tdTitleCell\");\r\n" +
            "      var iWndTotalWidth = getWindowWidth();//Kim/D5UI/1970 \r\n" +
            "      //>>DWE/7920 - Robin\r\n" +
            "      var otdTreeplaceHolder = document.getElementById(\"tdTreeplaceholder\");\r\n" +
            "      var otdDetails = document.getElementById(\"tdDetailsCell\");     \r\n" +
            "      var itdTreeWidth = (iWndTotalWidth * 30) / 100;  //Assign 30% width to Tree area and 70% width to Timeline area\r\n" +
            "      //<<DWE/7920 - Robin\r\n" +
            "      if (oTreeDiv && oTdTitleCell)\r\n" +
            "      {\r\n" +
            "        var iTitleHeight = oTdTitleCell.clientHeight+6;\r\n" +
            "        var iWndHeight = getWindowHeight();                \r\n" +
            "        //>>DWE/7920 - Robin       \r\n" +
            "        otdTreeplaceHolder.style.width = oTreeDiv.style.width = itdTreeWidth + \"px\"; //Assign 30% width to Tree area outer <TD> and Inner div\r\n" +
            "        oTreeDiv.style.height = iWndHeight - iTitleHeight + \"px\"; oTreeDiv.style.height = iWndHeight - iTitleHeight + \"px\";\r\n" +
            "        otdDetails.style.width = (iWndTotalWidth - itdTreeWidth) + \"px\";  //Assign 70% width to timeline area   \r\n" +
            "        //<<DWE/7920 - Robin\r\n" +
            "        //>>Kim/D5UI/1970        \r\n" +
            "        var oTitleDiv = document.getElementById(\"divTitleControlPlaceHolder\");\r\n" +
            "        if (oTitleDiv) {\r\n" +
            "          oTitleDiv.style.width = iWndTotalWidth + \"px\";\r\n" +
            "        }\r\n" +
            "        //<<Kim/D5UI/1970\r\n" +
            "      }\r\n" +
            "      var oIFrame = document.getElementById(\"ifDetails\");\r\n" +
            "      if (oIFrame) {\r\n" +
            "        oIFrame.style.height = iWndHeight - iTitleHeight + \"px\";       \r\n" +
            "      }\r\n" +
            "    }\r\n" +
            "  </script>\r\n";

        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            // Theme can only be assigned before PreInit finishes, and FrameworkInitialize runs
            // earlier than that, so setting it here takes effect.
            EnableViewState = false;
            EnableEventValidation = false;
            EnableViewStateMac = true;
            Theme = "Dorneno";
            // Building the tree here means every control, including the loaded user controls,
            // exists before Init and passes through all later lifecycle stages.
            BuildPage();
            ValidateRequestMode = ValidateRequestMode.Disabled;
        }

        private void BuildPage()
        {
            Controls.Add(new LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\" >\r\n"));
            Controls.Add(BuildHeader());
            Controls.Add(new LiteralControl("\r\n<body onload=\"bodyOnLoad()\" class=\"GrayBackground workflowmainbody\">    \r\n  "));
            Controls.Add(BuildForm());
            Controls.Add(new LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }

        private HtmlHead BuildHeader()
        {
            // When this head initializes it becomes Page.Header, which ASP.NET uses to render the
            // title and insert the theme's stylesheet links.
            wfProgressHeader = new HtmlHead("head");
            wfProgressHeader.ID = "wfProgressHeader";

            lblTitle = new HtmlTitle();
            lblTitle.ID = "lblTitle";
            wfProgressHeader.Controls.Add(lblTitle);

            HtmlLink themeLink = new HtmlLink();
            themeLink.Attributes["rel"] = "stylesheet";
            themeLink.Attributes["type"] = "text/css";
            // The query string makes browsers fetch a fresh copy whenever its value changes
            // instead of reusing a cached file.
            themeLink.Href = "App_Themes/Dorneno/Join.css?v=24.11.632.37598";
            wfProgressHeader.Controls.Add(themeLink);

            HtmlLink fontsLink = new HtmlLink();
            fontsLink.Href = "fonts/fonts.css?v=24.11.632.37598";
            fontsLink.Attributes["rel"] = "stylesheet";
            wfProgressHeader.Controls.Add(fontsLink);

            wfProgressHeader.Controls.Add(new LiteralControl(HeaderScript));
            return wfProgressHeader;
        }

        private HtmlForm BuildForm()
        {
            form1 = new HtmlForm();
            form1.ID = "form1";

            // tdTitleCell and divTitleControlPlaceHolder here, like tdTreeplaceholder,
            // divTreePlaceHolder and tdDetailsCell below, are hardcoded ids that resizeIFrame
            // reads. It only resizes the layout when divTreePlaceHolder and tdTitleCell are both
            // found.
            form1.Controls.Add(new LiteralControl("\r\n    <table border=\"1\" bordercolor=\"#0AA5C3\" cellspacing=\"0\" cellpadding=\"0\" class=\"wfprogresstable\"> \r\n      <tr>\r\n        <td colspan=\"2\" height=\"80px\" id=\"tdTitleCell\">\r\n          <div id=\"divTitleControlPlaceHolder\" class=\"GrayBackground workflowtreeplaceholder\">\r\n            "));

            // LoadControl parses the .ascx file and returns its compiled instance; the cast throws
            // InvalidCastException if that file's class is not WfTitle.
            WfTitleControl = (WfTitle)LoadControl("~/WfTitle.ascx");
            WfTitleControl.ID = "WfTitleControl";
            form1.Controls.Add(WfTitleControl);

            form1.Controls.Add(new LiteralControl("\r\n          </div>\r\n        </td>\r\n      </tr>\r\n      <tr>\r\n        <td colspan=\"2\" id=\"tdSpeparator\" class=\"workflowseparatorrow\">\r\n        </td>\r\n      </tr>\r\n      <tr>\r\n        <td id=\"tdTreeplaceholder\" valign=\"top\"> \r\n          <div id=\"divTreePlaceHolder\" class=\"GrayBackground workflowtreeplaceholder workflowinfodivtreeplaceholder\"> \r\n            "));

            WfTreeLayoutControl = (WfTreeLayout)LoadControl("~/WfTreeLayout.ascx");
            WfTreeLayoutControl.ID = "WfTreeLayoutControl";
            form1.Controls.Add(WfTreeLayoutControl);

            form1.Controls.Add(new LiteralControl("\r\n          </div>\r\n        </td>\r\n        <td id=\"tdDetailsCell\" height=\"100%\"> \r\n          <div id=\"workflowdetailsplaceholder\" class=\"workflowdetailsplaceholder\"> \r\n            "));

            // The id must stay ifDetails, because resizeIFrame looks up that element to set its
            // height. Its width comes from the attribute, and its height only from the script.
            ifDetails = new HtmlIframe();
            ifDetails.ID = "ifDetails";
            ifDetails.Attributes["frameborder"] = "0";
            ifDetails.Attributes["width"] = "100%";
            form1.Controls.Add(ifDetails);

            form1.Controls.Add(new LiteralControl("\r\n          </div>\r\n        </td>\r\n      </tr>\r\n    </table>\r\n  "));
            return form1;
        }
    }
}

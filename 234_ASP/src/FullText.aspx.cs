/*
 * Builds the whole page in code. FrameworkInitialize sets the page options, then adds the parts in
 * document order: the doctype literal, a head, the body tag and a form, with a closing literal at
 * the end. The head holds a title, a stylesheet link and client script. The form holds a logo
 * header, an empty FullTextPanel div and a button bar. Each server control built here is also
 * stored in a member of the base page so its code can reach it. On load, the script sizes
 * FullTextPanel to the window and repeats this every 500 ms except on mobile WebKit.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using static Dorneno.TorraDex.Common;
using MideTec;

public class FullText : MideTec.FullText, System.Web.SessionState.IRequiresSessionState
{
	protected System.Web.Profile.DefaultProfile Profile { get { return (System.Web.Profile.DefaultProfile)Context.Profile; } }
	protected ASP.global_asax ApplicationInstance { get { return (ASP.global_asax)Context.ApplicationInstance; } }

	/// <summary>
	/// The leading " --&gt; " closes the HTML comment that BuildHead opens before the stylesheet
	/// link, so that link renders inside a comment. In resizeTreeDiv, a window 800px high with the
	/// button bar present gives 800-46-25-2 = 727px outside IE and 800-46-27 = 727px in IE. IE also
	/// sets the width to the window width minus 12.
	/// </summary>
	private const string HeadScript =
		" --> <!-- KL 6805 -->\r\n" +
		"  <script type=\"text/javascript\" language=\"javascript\">\r\n" +
		"  var m_iResizeTreeDivTimer = null;\r\n" +
		"  function bodyOnLoad()\r\n" +
		"  {\r\n" +
		"    // schedule regular resizing of the main div, to adapt it to the available window height\r\n" +
		"    if (m_iResizeTreeDivTimer == null) {\r\n" +
		"      resizeTreeDiv();\r\n" +
		"      if (!IsMobileWebKit()) m_iResizeTreeDivTimer = window.setInterval(\"resizeTreeDiv()\", 500); // Tom web/5693 //DDWE/6465[Issue-51]-Nina\r\n" +
		"    }\r\n" +
		"  }\r\n" +
		"  function resizeTreeDiv()\r\n" +
		"  {\r\n" +
		"    var oTree = document.getElementById(\"FullTextPanel\");\r\n" +
		"    var oDbb = document.getElementById(\"dbb_pnlButtonBar\");\r\n" +
		"    if (oTree) {\r\n" +
		"      var iWndHeight = getWindowHeight() - 46;\r\n" +
		"      var iBtnHeight = 0;\r\n" +
		"      if (oDbb) iBtnHeight += IsIEBrowser() ? 27 : 25; // Tom web/7144\r\n" +
		"      var iHeight = iWndHeight - iBtnHeight;\r\n" +
		"      if (!IsIEBrowser()) // Tom web/7144\r\n" +
		"        iHeight-=2;\r\n" +
		"      oTree.style.height = iHeight+\"px\";\r\n" +
		"      if (IsIEBrowser()) { // Tom web/7144\r\n" +
		"        var iWidth = getWindowWidth() - 12;\r\n" +
		"        oTree.style.width = iWidth+\"px\";\r\n" +
		"      }\r\n" +
		"    }\r\n" +
		"  }\r\n" +
		"  \r\n" +
		"  function logoMouseOver(img)\r\n" +
		"  {\r\n" +
		"    img.src =\"images/top-logo.gif\";\r\n" +
		"  }\r\n" +
		"  function logoMouseOut(img)\r\n" +
		"  {\r\n" +
		"    img.src =\"images/treemenulogo.gif\";\r\n" +
		"  }\r\n" +
		"  </script>\r\n";

	protected override void FrameworkInitialize()
	{
		base.FrameworkInitialize();
		// With view state off, nothing is round-tripped in a hidden field, so every control built
		// below must be rebuilt on each request, which FrameworkInitialize does.
		EnableViewState = false;
		EnableEventValidation = false;
		EnableViewStateMac = true;
		// A theme can only be assigned before PreInit completes, and FrameworkInitialize runs
		// earlier than that.
		Theme = "Dorneno";
		InitializeCulture();
		IParserAccessor page = this;
		page.AddParsedSubObject(new LiteralControl("\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));
		page.AddParsedSubObject(BuildHead());
		page.AddParsedSubObject(new LiteralControl("\r\n<body id=\"fulltextbody\" onload=\"bodyOnLoad()\">\r\n  "));
		page.AddParsedSubObject(BuildTreeMenuForm());
		page.AddParsedSubObject(new LiteralControl("\r\n</body>\r\n</html>\r\n"));
		// Reflection sets ValidateRequestMode only where Control has that property; if the lookup
		// returns null, the null-conditional call skips it without error.
		typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
	}

	private HtmlHead BuildHead()
	{
		HtmlHead head = new HtmlHead("head");
		IParserAccessor headParser = head;

		HtmlTitle title = new HtmlTitle();
		((IParserAccessor)title).AddParsedSubObject(new LiteralControl("Dorneno Document - menu"));
		headParser.AddParsedSubObject(title);

		// This opens an HTML comment that stays open until HeadScript begins, so moving the link
		// or the script literal changes what is commented out.
		headParser.AddParsedSubObject(new LiteralControl("\r\n  <!-- "));

		HtmlLink link = new HtmlLink();
		link.Attributes["rel"] = "stylesheet";
		link.Attributes["type"] = "text/css";
		link.Href = "PageLayout.css";
		headParser.AddParsedSubObject(link);

		headParser.AddParsedSubObject(new LiteralControl(HeadScript));
		return head;
	}

	private HtmlGenericControl BuildTreeMenuHeader()
	{
		HtmlGenericControl header = new HtmlGenericControl("div");
		// Stored in the inherited member so base page code can reach the header after the tree is
		// built.
		TreeMenuHeader = header;
		header.ID = "TreeMenuHeader";
		IParserAccessor headerParser = header;
		headerParser.AddParsedSubObject(new LiteralControl("\r\n    "));

		HyperLink homePage = new HyperLink();
		hlHomePage = homePage;
		homePage.ApplyStyleSheetSkin(this);
		homePage.ID = "hlHomePage";
		// "_top" makes the logo link replace the whole window rather than the frame this page runs
		// in.
		homePage.Target = "_top";
		((IParserAccessor)homePage).AddParsedSubObject(new LiteralControl(" \r\n      <img id=\"imgSearchLogo\" src=\"images/treemenulogo.gif\" border=\"0\" alt=\"logo\" title=\"\" onmouseover=\"logoMouseOver(this)\" onmouseout=\"logoMouseOut(this)\" />"));
		headerParser.AddParsedSubObject(homePage);

		headerParser.AddParsedSubObject(new LiteralControl("\r\n  "));
		return header;
	}

	private HtmlForm BuildTreeMenuForm()
	{
		HtmlForm form = new HtmlForm();
		TreeMenuForm = form;
		form.ID = "TreeMenuForm";
		form.Attributes["style"] = "border:0px;margin:0px;padding:0px";
		// Posts from this form load into the frame named listframe, not into this page.
		form.Target = "listframe";
		IParserAccessor formParser = form;
		formParser.AddParsedSubObject(new LiteralControl("\r\n  "));
		formParser.AddParsedSubObject(BuildTreeMenuHeader());
		// FullTextPanel is the element resizeTreeDiv looks up by id, so renaming it stops the
		// resizing.
		formParser.AddParsedSubObject(new LiteralControl(" \r\n  <div id=\"FullTextPanel\" style=\"margin-left:10px\">\r\n  \r\n  </div>\r\n  <table cellpadding='0' cellspacing='0' border='0' width='100%'><tr><td class=\"ButtonBar\" align=\"right\">"));

		ASP.DornenoButtonBar buttonBar = new ASP.DornenoButtonBar();
		dbb = buttonBar;
		buttonBar.InitializeAsUserControl(Page);
		// The script looks for "dbb_pnlButtonBar", so it relies on this ID. If the ID changes, the
		// bar's height is no longer subtracted.
		buttonBar.ID = "dbb";
		formParser.AddParsedSubObject(buttonBar);

		formParser.AddParsedSubObject(new LiteralControl("</td></tr></table>\r\n  "));
		return form;
	}
}

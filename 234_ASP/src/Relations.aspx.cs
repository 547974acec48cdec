/*
 * Builds the relations page in code. FrameworkInitialize sets the page options, then adds the
 * doctype, a server head, the body and a form in document order. The form holds a script manager
 * with globalization and localization enabled, followed by the related-list-items control. Each
 * control is stored in a base page member so its code can use it.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Dorneno.TorraDex;
using static Dorneno.TorraDex.Common;

public class Relations: Dorneno.SydaFen.Relations, System.Web.SessionState.IRequiresSessionState
{

	protected System.Web.Profile.DefaultProfile Profile { get { return (System.Web.Profile.DefaultProfile) Context.Profile; } }
  protected ASP.global_asax ApplicationInstance { get { return (ASP.global_asax) Context.ApplicationInstance; } }

	protected override void FrameworkInitialize()
	{
		base.FrameworkInitialize();
		EnableEventValidation = false;
		EnableViewStateMac = true;
		Theme = "Dorneno";
		InitializeCulture();
		IParserAccessor page = this;
		page.AddParsedSubObject(new LiteralControl("\r\n<!DOCTYPE html>\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));
		page.AddParsedSubObject(BuildHead());
		page.AddParsedSubObject(new LiteralControl("\r\n<body class=\"whitebackground\"> <!--NB/HanlderUI/197-->\r\n  "));
		page.AddParsedSubObject(BuildForm());
		page.AddParsedSubObject(new LiteralControl("\r\n</body>\r\n</html>\r\n"));
		// ValidateInput flags the request's form, query string and cookie collections, so they are
		// checked for dangerous input when they are read.
		Request.ValidateInput();
	}

	private HtmlHead BuildHead()
	{
		HtmlHead head = new HtmlHead("head");
		// A server-side head must exist for the page's theme stylesheets to be emitted into it.
		Head1 = head;
		head.ID = "Head1";
		((IParserAccessor)head).AddParsedSubObject(new HtmlTitle());
		return head;
	}

	private HtmlForm BuildForm()
	{
		HtmlForm form = new HtmlForm();
		form1 = form;
		form.ID = "form1";
		IParserAccessor formParser = form;
		formParser.AddParsedSubObject(new LiteralControl("\r\n      "));

		// The script manager goes inside the server form, ahead of the list control, because a
		// ScriptManager must sit within a form.
		DornenoScriptManager scriptManager = new DornenoScriptManager();
		smRelatedListItems = scriptManager;
		scriptManager.ApplyStyleSheetSkin(this);
		scriptManager.ID = "smRelatedListItems";
		scriptManager.EnableScriptGlobalization = true;
		scriptManager.EnableScriptLocalization = true;
		formParser.AddParsedSubObject(scriptManager);

		formParser.AddParsedSubObject(new LiteralControl("\r\n    <div>\r\n      "));

		DornenoRelatedListItems relatedListItems = new DornenoRelatedListItems();
		wpRelatedListItems = relatedListItems;
		relatedListItems.InitializeAsUserControl(Page);
		relatedListItems.ID = "wpRelatedListItems";
		formParser.AddParsedSubObject(relatedListItems);

		formParser.AddParsedSubObject(new LiteralControl("\r\n    </div>\r\n    "));
		return form;
	}

}

/*
 * Defines a page that shows a DornenoBookTable for picking a value and passes the choice to
 * another window through client-side events. FrameworkInitialize builds the tree in document
 * order: a doctype literal, then a head with a title and two submit functions. Next comes a body
 * holding a form with the script manager and the table. A closing script registers the window.
 * Each builder stores its control in an inherited field, and request input validation is switched
 * on once the tree exists.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace ASP
{
  /// <summary>
  /// IRequiresSessionState gives this handler read and write access to session state.
  /// </summary>
  public class selecttablevalue_aspx : global::Dorneno.SydaFen.SelectTableValue, System.Web.SessionState.IRequiresSessionState, IHttpHandler
  {
    public selecttablevalue_aspx()
    {
      AppRelativeVirtualPath = "~/SelectTableValue.aspx";
    }

    private HtmlHead BuildHead()
    {
      HtmlHead head = new HtmlHead("head");
      IParserAccessor parser = head;
      parser.AddParsedSubObject(new HtmlTitle());
      // SubmitTableValue sends MultiLevelTableSelected with the key and target field joined by a
      // pipe. It sends to the parent's m_sWindowName when that is set, and to formbody otherwise.
      // SubmitBookSearch sends to listbody when the target frame is LIST, as SubBookSelected when
      // the THF query value is present and as SubBookSearching when it is not. For any other frame
      // it sends SubBookSearching to the same opener window. Both functions return false.
      parser.AddParsedSubObject(new LiteralControl("\r\n    <script language=\"javascript\" type=\"text/javascript\">\r\n      function DornenoEventInitSelTableValue() {\r\n        DornenoEventRegisterWindow('SelTableValue', null, null); // Alex web/5105\r\n      }\r\n\r\n      function SubmitTableValue(sTableValueKey, sTargetField) {\r\n        //>>DDWE/6377-Sam\r\n        var sOpenerWindowName = \"formbody\";\r\n        if (!isNullOrUndefined(parent) && !isNullOrUndefined(parent.m_sWindowName))\r\n          sOpenerWindowName = parent.m_sWindowName;\r\n        //<<DDWE/6377-Sam\r\n        if (IsIEBrowser() && (typeof Sys != 'undefined')) Sys.UI.DomElement.getLocation = getLocation; // Alex D5.1 issue 110\r\n        DornenoEventSend(null, sOpenerWindowName, \"MultiLevelTableSelected\", sTableValueKey + '|' + sTargetField); //DDWE/6377-Sam\r\n        return false;\r\n      }\r\n      \r\n      // >> DDWE/5634-Chris-[checks and sends the search results to the appropriate window when the sub book search is done]\r\n      function SubmitBookSearch(sTableValueKey, sTargetField, sTargetFrame) {\r\n        var Itemkeys = { \"itemKey\": sTableValueKey, \"itemDepartment\": sTargetField };\r\n        if (sTargetFrame != null && sTargetFrame == 'LIST') {\r\n          //> Alex DWE/8671\r\n          var sTargetHiddenField = QueryStringValue(\"THF\");\r\n          if (sTargetHiddenField)\r\n            DornenoEventSend(null, \"listbody\", \"SubBookSelected\", { SubBook: sTableValueKey, HiddenField: sTargetHiddenField });\r\n          else //< Alex DWE/8671\r\n            DornenoEventSend(null, \"listbody\", \"SubBookSearching\", Itemkeys);\r\n        } else {  //>>DWE/7781 - Pat\r\n          var sOpenerWindowName = \"formbody\";\r\n          if (!isNullOrUndefined(parent) && !isNullOrUndefined(parent.m_sWindowName))\r\n            sOpenerWindowName = parent.m_sWindowName;\r\n          DornenoEventSend(null, sOpenerWindowName, \"SubBookSearching\", Itemkeys);\r\n        } //<<DWE/7781 - Pat\r\n        return false;\r\n      }\r\n      // << DDWE/5634-Chris\r\n    </script>\r\n  <style type=\"text/css\">html { overflow: auto; }</style> <!-- hides disabled scrollbars for IE -->\r\n"));
      return head;
    }

    private global::Dorneno.TorraDex.DornenoScriptManager BuildScriptManager()
    {
      global::Dorneno.TorraDex.DornenoScriptManager scriptManager = new global::Dorneno.TorraDex.DornenoScriptManager();
      smEditForm = scriptManager;
      // The skin is applied before the properties below are set, so those explicit values take
      // precedence over it.
      scriptManager.ApplyStyleSheetSkin(this);
      scriptManager.ID = "smEditForm";
      scriptManager.EnableScriptGlobalization = true;
      scriptManager.EnableScriptLocalization = true;
      // Each service reference gives client script a proxy for calling that web service from the
      // page.
      scriptManager.Services.Add(new ServiceReference("~/WebServices/EditFormServices.asmx"));
      scriptManager.Services.Add(new ServiceReference("~/WebServices/AutoCompleteServices.asmx"));
      scriptManager.Services.Add(new ServiceReference("~/WebServices/ListServices.asmx"));
      return scriptManager;
    }

    private DornenoBookTable BuildMultiLevelTable()
    {
      DornenoBookTable table = new DornenoBookTable();
      tlbMultiLevelTable = table;
      table.InitializeAsUserControl(Page);
      table.ID = "tlbMultiLevelTable";
      table.GaltaNiaUrl = "%1";
      table.MaxColumns = -1;
      table.ShowFilterBar = true;
      table.PaginationAboveList = true;
      table.NonScrollingHeader = true;
      table.ResizeColumns = true;
      table.ShowInLinkScreen = true;
      return table;
    }

    private HtmlForm BuildForm()
    {
      HtmlForm form = new HtmlForm();
      SelectTableValueForm = form;
      form.ID = "SelectTableValueForm";
      IParserAccessor parser = form;
      parser.AddParsedSubObject(new LiteralControl("\r\n    "));
      parser.AddParsedSubObject(BuildScriptManager());
      parser.AddParsedSubObject(new LiteralControl("\r\n    <div>\r\n      "));
      parser.AddParsedSubObject(BuildMultiLevelTable());
      parser.AddParsedSubObject(new LiteralControl("\r\n    </div>\r\n    "));
      return form;
    }

    private void BuildControlTree()
    {
      // Event validation is off for this page, so posted event values are not checked against the
      // values the page rendered.
      EnableEventValidation = false;
      // The theme is set during FrameworkInitialize, which is before PreInit ends, the latest
      // point at which ASP.NET accepts a Theme change.
      Theme = "Dorneno";
      // The culture is initialized before any control is added, so every control built below is
      // created under it.
      InitializeCulture();
      IParserAccessor parser = this;
      parser.AddParsedSubObject(new LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\" >\r\n"));
      parser.AddParsedSubObject(BuildHead());
      parser.AddParsedSubObject(new LiteralControl("\r\n<body class=\"listbody\" style=\"overflow:hidden;\" onkeydown=\"cancelBack()\"><!--//JoinNow/8627-Sam-->\r\n    "));
      parser.AddParsedSubObject(BuildForm());
      // This script follows the form markup, so the window registers as SelTableValue only after
      // the browser has parsed the body content.
      parser.AddParsedSubObject(new LiteralControl("\r\n    <script type=\"text/javascript\">\r\n      DornenoEventInitSelTableValue();\r\n    </script>\r\n</body>\r\n</html>\r\n"));
    }

    protected override void FrameworkInitialize()
    {
      base.FrameworkInitialize();
      BuildControlTree();
      // Runs after the tree is built. It turns on request validation, so a later read of form,
      // query string or cookie values containing markup-like input throws an
      // HttpRequestValidationException.
      Request.ValidateInput();
    }
  }
}

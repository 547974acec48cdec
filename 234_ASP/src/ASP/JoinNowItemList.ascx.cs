/*
 * Builds the control tree of the join-items user control. FrameworkInitialize calls
 * BuildControlTree, which adds an UpdatePanel between two literal comments. The panel's content
 * template adds two hidden fields and a DornenoBookTable. Each builder stores the control it
 * creates in an inherited field, so inherited code can reach it. The template's controls are
 * created only when the panel instantiates its content, so those three fields stay null until
 * then.
 */
using System.Web;

using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Web.Script.Serialization;
using static Dorneno.BAG.EDIService;

namespace ASP
{
  public class JoinNowItemList : global::Dorneno.TorraDex.JoinNowItemList
  {
    public JoinNowItemList()
    {
      AppRelativeVirtualPath = "~/JoinNowItemList.ascx";
    }

    private HiddenField BuildParentKeyField()
    {
      HiddenField field = new HiddenField();
      // The field is assigned before the control is returned, so it refers to the same instance
      // that is parsed into the panel's template.
      hdnParentKey = field;
      field.TemplateControl = this;
      field.ID = "hdnParentKey";
      return field;
    }

    private HiddenField BuildChildTypeField()
    {
      HiddenField field = new HiddenField();
      hdnChildType = field;
      field.TemplateControl = this;
      field.ID = "hdnChildType";
      return field;
    }

    private DornenoBookTable BuildJoinItemsTable()
    {
      DornenoBookTable table = new DornenoBookTable();
      dbtJoinItems = table;
      // The table is created in code rather than loaded from markup, so it has to be tied to the
      // page through this call before its properties are set.
      table.InitializeAsUserControl(Page);
      table.ID = "dbtJoinItems";
      table.GaltaNiaUrl = "%1";
      table.ShowFilterBar = true;
      table.ShowCurrentRecord = true;
      table.ResizeColumns = true;
      table.PaginationAboveList = false;
      table.DisplayMode = global::Dorneno.TorraDex.DornenoBookTable.ListDisplayMode.Compact;
      table.NonScrollingHeader = true;
      table.PanelWidth = "100%";
      table.OnRowClick = "onRowClick(%1,%2,%3,%4);";
      table.IncludeCharFilter = true;
      table.ShowActionsDropdownAtStart = true;
      return table;
    }

    private void BuildPanelContent(Control container)
    {
      IParserAccessor parser = container;
      parser.AddParsedSubObject(new LiteralControl("\r\n    "));
      parser.AddParsedSubObject(BuildParentKeyField());
      parser.AddParsedSubObject(new LiteralControl("\r\n    "));
      parser.AddParsedSubObject(BuildChildTypeField());
      parser.AddParsedSubObject(new LiteralControl("\r\n    "));
      parser.AddParsedSubObject(BuildJoinItemsTable());
      parser.AddParsedSubObject(new LiteralControl("    <!--//JoinNow/11529-Kim-->        <!--//JoinNow/25608-Sam : Removed maxcolumns to show all columns--> \r\n  "));
    }

    private UpdatePanel BuildMainPanel()
    {
      UpdatePanel panel = new UpdatePanel();
      upMainJoinItems = panel;
      // The delegate runs only when the panel instantiates its content template, so
      // BuildPanelContent and the fields it assigns wait until then.
      panel.ContentTemplate = new CompiledTemplateBuilder(BuildPanelContent);
      panel.ID = "upMainJoinItems";
      // Static keeps the rendered id exactly upMainJoinItems with no naming-container prefix, so
      // client script can find the panel by that id.
      panel.ClientIDMode = ClientIDMode.Static;
      // With Conditional mode and ChildrenAsTriggers off, a postback from a control inside the
      // panel does not refresh it by itself. The panel refreshes only on an explicit Update call
      // or through a registered trigger.
      panel.UpdateMode = UpdatePanelUpdateMode.Conditional;
      panel.ChildrenAsTriggers = false;
      return panel;
    }

    private void BuildControlTree()
    {
      IParserAccessor parser = this;
      parser.AddParsedSubObject(new LiteralControl("\r\n<!-- //>>JoinNow/6312-Kim -->\r\n\r\n"));
      parser.AddParsedSubObject(BuildMainPanel());
      parser.AddParsedSubObject(new LiteralControl("\r\n<!-- //<<JoinNow/6312-Kim -->\r\n"));
    }

    protected override void FrameworkInitialize()
    {
      // Base initialization runs first, so the tree is built on an initialized control and exists
      // before the later lifecycle stages.
      base.FrameworkInitialize();
      BuildControlTree();
    }
  }
}

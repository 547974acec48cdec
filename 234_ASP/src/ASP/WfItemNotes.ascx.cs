/*
 * Builds a notes area in which a container div holds a styled div, and that div holds a Repeater.
 * The repeater renders one WfSingleItemNote per bound item, with a horizontal rule between items.
 * The repeater and both divs are stored in inherited fields, and item binding goes to the
 * inherited repItemNotes_ItemDataBound handler. Nothing renders inside the repeater until data is
 * bound to it.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using static Dorneno.BAG.EDIService;

namespace ASP
{
  public class WfItemNotes : global::Dorneno.TorraDex.WfItemNotes
  {
    public WfItemNotes()
    {
      AppRelativeVirtualPath = "~/WfItemNotes.ascx";
    }

    private void BuildNoteItem(Control container)
    {
      IParserAccessor parser = container;
      parser.AddParsedSubObject(new LiteralControl("\r\n        "));
      WfSingleItemNote note = new WfSingleItemNote();
      note.InitializeAsUserControl(Page);
      // Every item reuses this ID. Each repeater item is a naming container, so the rendered ids
      // stay unique and FindControl("wfn") on an item returns that item's note.
      note.ID = "wfn";
      parser.AddParsedSubObject(note);
      parser.AddParsedSubObject(new LiteralControl("\r\n      "));
    }

    private void BuildNoteSeparator(Control container)
    {
      IParserAccessor parser = container;
      // The repeater renders this template only between items, so a single note gets no rule and
      // an empty source renders none.
      parser.AddParsedSubObject(new LiteralControl("\r\n        <hr class=\"wfnoteseparator\" />\r\n      "));
    }

    private Repeater BuildNotesRepeater()
    {
      Repeater repeater = new Repeater();
      repItemNotes = repeater;
      repeater.ItemTemplate = new CompiledTemplateBuilder(BuildNoteItem);
      repeater.SeparatorTemplate = new CompiledTemplateBuilder(BuildNoteSeparator);
      repeater.ID = "repItemNotes";
      // The handler runs for every created item after its data is bound, including the separators,
      // so it receives separator items as well as note items.
      repeater.ItemDataBound += repItemNotes_ItemDataBound;
      return repeater;
    }

    private HtmlGenericControl BuildNotesDiv()
    {
      HtmlGenericControl div = new HtmlGenericControl("div");
      WFNotes = div;
      div.Attributes["class"] = "col_12 last wfItemNotes";
      div.ID = "WFNotes";
      IParserAccessor parser = div;
      parser.AddParsedSubObject(new LiteralControl(" \r\n    "));
      parser.AddParsedSubObject(BuildNotesRepeater());
      parser.AddParsedSubObject(new LiteralControl("\r\n  "));
      return div;
    }

    private HtmlGenericControl BuildNotesContainer()
    {
      HtmlGenericControl div = new HtmlGenericControl("div");
      divWFNotesContainer = div;
      div.ID = "divWFNotesContainer";
      div.Attributes["class"] = "wfnotescontainer";
      IParserAccessor parser = div;
      parser.AddParsedSubObject(new LiteralControl("\r\n  "));
      parser.AddParsedSubObject(BuildNotesDiv());
      parser.AddParsedSubObject(new LiteralControl("\r\n"));
      return div;
    }

    private void BuildControlTree()
    {
      // View state is off for the whole control, so on postback the repeater does not recreate its
      // items and must be bound again for the notes to appear.
      EnableViewState = false;
      HtmlGenericControl container = BuildNotesContainer();
      IParserAccessor parser = this;
      parser.AddParsedSubObject(container);
      parser.AddParsedSubObject(new LiteralControl("\r\n"));
    }

    protected override void FrameworkInitialize()
    {
      base.FrameworkInitialize();
      BuildControlTree();
    }
  }
}

/*
 * Builds the reports part's child controls in code when the framework initializes it. The tree
 * holds a hidden settings panel with a report tree and two hidden fields, a hidden settings
 * summary with a label and two count spans, and a hidden "no reports selected" message. It also
 * holds a header and table pair for global reports and another for personal reports. Each created
 * control is kept in a base-class field, and every container, header and table starts hidden. View
 * state is switched off, so any visible state has to be set again on each request.
 */
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;


namespace ASP
{
  /// <summary>
  /// Its constructor only sets the virtual path; all child controls are added later, in
  /// FrameworkInitialize.
  /// </summary>
  public class decosparts_decosreportscontrol_ascx : DornenoReportsControl
  {
    #region "Constructor"


    public decosparts_decosreportscontrol_ascx()
    {
      AppRelativeVirtualPath = "~/DornenoParts/DornenoReportsControl.ascx";
    }


    #endregion "Constructor"



    //----------------------------------------------------------------------------------------------


    #region "Layout"


    // FrameworkInitialize
    protected override void FrameworkInitialize()
    {
      // Base initialization runs first and the layout is added straight after, so all children
      // exist before later lifecycle stages such as Init and postback data loading reach them.
      base.FrameworkInitialize();
      BuildLayout();
    }


    // BuildLayout()
    private void BuildLayout()
    {
      // With view state off, Visible flags and texts set on these controls are not kept across
      // postbacks, while the two hidden fields still carry their values through the posted form.
      EnableViewState = false;

      // No render delegate is set here, so the order of these Add calls is the order in which the
      // controls are rendered.
      Controls.Add(CreateSettingsLeft());
      Controls.Add(new LiteralControl("\r\n"));
      Controls.Add(CreateSettingsTop());
      Controls.Add(new LiteralControl("\r\n"));
      Controls.Add(CreateNoReportsSelectedLabel());
      Controls.Add(new LiteralControl("\r\n"));

      // The title span is created first because CreateHeader nests it inside the header div; both
      // the span and the div are kept in base-class fields.
      lblGlobalHeader = CreateHeaderTitle("lblGlobalHeader");
      divGlobalHeader = CreateHeader("divGlobalHeader", lblGlobalHeader);
      Controls.Add(divGlobalHeader);
      Controls.Add(new LiteralControl("\r\n"));

      tblGlobal = CreateReportsTable("tblGlobal");
      Controls.Add(tblGlobal);
      Controls.Add(new LiteralControl("\r\n"));

      lblPersonalHeader = CreateHeaderTitle("lblPersonalHeader");
      divPersonalHeader = CreateHeader("divPersonalHeader", lblPersonalHeader);
      Controls.Add(divPersonalHeader);
      Controls.Add(new LiteralControl("\r\n"));

      tblPersonal = CreateReportsTable("tblPersonal");
      Controls.Add(tblPersonal);
      Controls.Add(new LiteralControl("\r\n\r\n\r\n"));
    }


    // dtReports
    private DornenoTreeControl CreateReportsTree()
    {
      // The tree is created with new rather than loaded from markup, so InitializeAsUserControl
      // ties it to the page before it is configured.
      DornenoTreeControl tree = new DornenoTreeControl();
      dtReports = tree;
      ((UserControl)tree).InitializeAsUserControl(Page);
      ((Control)tree).ID = "dtReports";
      // Book types are given as one pipe-separated string, and the two handlers below are given by
      // name rather than as delegates.
      tree.BookTypes = "RPTGLOBAL|RPTPERSONAL";
      tree.CheckboxChangeEventHandler = "OnReportsControlSettingsCheckboxChange";
      tree.OnNodePopulated = "OnReportsControlSettingsTreeNodePopulated";
      tree.NodeIcons = false;
      tree.RightsNeeded = "R";
      tree.ShowCheckBoxes = (global::Dorneno.TorraDex.TreeControlCheckboxes)4;
      tree.NoPostbackOnSelect = true;
      return tree;
    }


    // wpSettings_left
    private HtmlGenericControl CreateSettingsLeft()
    {
      HtmlGenericControl div = new HtmlGenericControl("div");
      wpSettings_left = div;
      div.ID = "wpSettings_left";
      div.Attributes["class"] = "WebPartEditorHidden";
      div.Attributes["style"] = "width:400px;padding-left:0px;";
      // While this div is invisible nothing inside it renders, including the tree and both hidden
      // fields, so their values are not posted until the div is made visible.
      div.Visible = false;

      // This literal opens an inner div that the literal after the personal hidden field closes,
      // so the two strings must change together.
      div.Controls.Add(new LiteralControl("\r\n  <div class=\"WebPartSelectBooks\" style=\"width:400px;height:260px\">\r\n    "));
      div.Controls.Add(CreateReportsTree());
      div.Controls.Add(new LiteralControl("\r\n    "));

      hdnSelectedGlobalReports = new HiddenField();
      hdnSelectedGlobalReports.ID = "hdnSelectedGlobalReports";
      div.Controls.Add(hdnSelectedGlobalReports);
      div.Controls.Add(new LiteralControl("\r\n    "));

      hdnSelectedPersonalReports = new HiddenField();
      hdnSelectedPersonalReports.ID = "hdnSelectedPersonalReports";
      div.Controls.Add(hdnSelectedPersonalReports);
      div.Controls.Add(new LiteralControl("\r\n </div>\r\n"));
      return div;
    }


    // wpSettings_top
    private HtmlGenericControl CreateSettingsTop()
    {
      HtmlGenericControl div = new HtmlGenericControl("div");
      wpSettings_top = div;
      div.ID = "wpSettings_top";
      div.Attributes["class"] = "WebPartEditorHidden";
      div.Visible = false;
      div.Attributes["style"] = "width:450px";

      div.Controls.Add(new LiteralControl("\r\n  <div class=\"EditorPart\" style=\"padding-left: 10px; padding-bottom: 0px\">\r\n    "));

      Label selected = new Label();
      lblSelected = selected;
      // Applies the page's stylesheet theme skin to the label, which has no text yet.
      selected.ApplyStyleSheetSkin(Page);
      selected.ID = "lblSelected";
      div.Controls.Add(selected);
      div.Controls.Add(new LiteralControl("<br />\r\n    &nbsp;"));

      // Both count spans start empty and carry fixed IDs.
      spnCountSelectedGlobalReports = new HtmlGenericControl("span");
      spnCountSelectedGlobalReports.ID = "spnCountSelectedGlobalReports";
      div.Controls.Add(spnCountSelectedGlobalReports);
      div.Controls.Add(new LiteralControl("<br />\r\n    &nbsp;"));

      spnCountSelectedPersonalReports = new HtmlGenericControl("span");
      spnCountSelectedPersonalReports.ID = "spnCountSelectedPersonalReports";
      div.Controls.Add(spnCountSelectedPersonalReports);
      div.Controls.Add(new LiteralControl("\r\n  </div> \r\n"));
      return div;
    }


    // lblNoReportsSelected
    private Label CreateNoReportsSelectedLabel()
    {
      Label label = new Label();
      lblNoReportsSelected = label;
      label.ApplyStyleSheetSkin(Page);
      label.ID = "lblNoReportsSelected";
      label.CssClass = "webpartmsg";
      label.Visible = false;
      return label;
    }


    // Header title (span)
    private HtmlGenericControl CreateHeaderTitle(string id)
    {
      HtmlGenericControl span = new HtmlGenericControl("span");
      span.ID = id;
      span.Attributes["class"] = "expandtitle";
      return span;
    }


    // Header (div around the title)
    private HtmlGenericControl CreateHeader(string id, HtmlGenericControl title)
    {
      HtmlGenericControl div = new HtmlGenericControl("div");
      div.ID = id;
      div.Attributes["class"] = "row webpartseparatorrow";
      // Every header starts hidden, so a title set on its span shows only once the header div is
      // made visible.
      div.Visible = false;

      div.Controls.Add(new LiteralControl("\r\n  "));
      div.Controls.Add(title);
      div.Controls.Add(new LiteralControl("\r\n"));
      return div;
    }


    // Reports table
    private HtmlTable CreateReportsTable(string id)
    {
      HtmlTable table = new HtmlTable();
      table.ID = id;
      table.Attributes["class"] = "ReportsWebPartTable";
      // Tables start hidden and without rows.
      table.Visible = false;
      table.Attributes["style"] = "width:300px";
      return table;
    }


    #endregion "Layout"
  }
}

/*
 * Builds the item-view part's child controls in code and renders them through a render delegate
 * that wraps them in fixed table markup. BuildLayout adds nine children in a fixed order. These
 * are a pagination hidden field, a hidden settings panel with a book tree, a button bar, a
 * metadata div, a hidden rule, three hidden message labels and a hidden row holding the book
 * table. RenderLayout writes the children back by index, so the order in BuildLayout and the
 * indexes in RenderLayout must stay in step. A script at the end sets the hidden field to "1"
 * whenever a pagination control is clicked.
 */
using System;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;


namespace ASP
{
  /// <summary>
  /// The constructor sets the path, FrameworkInitialize builds the children, and RenderLayout lays
  /// them out.
  /// </summary>
  public class decosparts_decosviewitemcontrol_ascx : global::Dorneno.SydaFen.DornenoViewItemControl
  {
    #region "Constructor"


    public decosparts_decosviewitemcontrol_ascx()
    {
      // Local resource lookup relies on this path, and it has to be set before BuildLayout calls
      // GetLocalResourceObject for the message labels.
      AppRelativeVirtualPath = "~/DornenoParts/DornenoViewItemControl.ascx";
    }


    #endregion "Constructor"



    //----------------------------------------------------------------------------------------------


    #region "Layout"


    // FrameworkInitialize
    protected override void FrameworkInitialize()
    {
      base.FrameworkInitialize();
      BuildLayout();
    }


    // BuildLayout()
    private void BuildLayout()
    {
      // This is index 0 in RenderLayout, and each following Add is the next index up to 8, so
      // adding, removing or reordering a child shifts every later index.
      Controls.Add(CreatePageControlClickedField());
      Controls.Add(CreateSettingsLeft());
      Controls.Add(CreateButtonBar());
      Controls.Add(CreateMetaData());
      Controls.Add(CreateSeparator());

      lblNoBookSelected = CreateMessageLabel("lblNoBookSelected");
      Controls.Add(lblNoBookSelected);

      lblNoItemSelected = CreateMessageLabel("lblNoItemSelected");
      Controls.Add(lblNoItemSelected);

      lblItemDeleted = CreateMessageLabel("lblItemDeleted");
      Controls.Add(lblItemDeleted);

      Controls.Add(CreateBookContentRow());

      // Replaces the default rendering of the children with RenderLayout, which receives this
      // control as its container.
      SetRenderMethodDelegate(RenderLayout);
    }


    // hdnPageControlClicked
    private HiddenField CreatePageControlClickedField()
    {
      HiddenField hidden = new HiddenField();
      hdnPageControlClicked = hidden;
      hidden.ID = "hdnPageControlClicked";
      // Starts at "0"; the pagination script sets it to "1", so the posted value shows whether the
      // postback came from a pagination control.
      hidden.Value = "0";
      return hidden;
    }


    // dtc
    private DornenoTreeControl CreateTreeControl()
    {
      DornenoTreeControl tree = new DornenoTreeControl();
      dtc = tree;
      ((UserControl)tree).InitializeAsUserControl(Page);
      ((Control)tree).ID = "dtc";
      tree.BookTypes = "ONDERHOUDMENU|AB_ROOT";
      // Item types listed here, pipe-separated, cannot be selected in the tree.
      tree.DisallowSelectItemTypes = "CONTAINER|FAVORITES";
      // The handler is attached at creation, so it is in place before the tree can raise the event
      // during a postback.
      tree.SelectedDornenoBookChanged += dtc_OnSelectedDornenoBookChanged;
      return tree;
    }


    // wpSettings_left
    private HtmlGenericControl CreateSettingsLeft()
    {
      HtmlGenericControl div = new HtmlGenericControl("div");
      wpSettings_left = div;
      div.ID = "wpSettings_left";
      div.Attributes["class"] = "WebPartEditorHidden";
      div.Attributes["style"] = "width:300px;padding-left:0px;";
      div.Visible = false;

      div.Controls.Add(new LiteralControl("\r\n    <div class=\"WebPartSelectBooks\" style=\"height: 260px\">\r\n      "));
      div.Controls.Add(CreateTreeControl());
      div.Controls.Add(new LiteralControl("\r\n    </div>\r\n  "));
      return div;
    }


    // dbb
    private DornenoButtonBar CreateButtonBar()
    {
      DornenoButtonBar bar = new DornenoButtonBar();
      dbb = bar;
      ((UserControl)bar).InitializeAsUserControl(Page);
      ((Control)bar).ID = "dbb";
      return bar;
    }


    // divMetaData
    private HtmlGenericControl CreateMetaData()
    {
      HtmlGenericControl div = new HtmlGenericControl("div");
      divMetaData = div;
      div.ID = "divMetaData";
      // Of the children, the metadata div, the tree control and the button bar are not set hidden
      // here.
      div.Visible = true;
      div.Attributes["style"] = "height: 250px; overflow: auto; padding-left:15px";
      return div;
    }


    // hrSeparator
    private HtmlGenericControl CreateSeparator()
    {
      HtmlGenericControl hr = new HtmlGenericControl("hr");
      hrSeparator = hr;
      hr.ID = "hrSeparator";
      hr.Visible = false;
      return hr;
    }


    // Message labels (text from the local resources)
    private Label CreateMessageLabel(string id)
    {
      Label label = new Label();
      label.ApplyStyleSheetSkin(Page);
      label.ID = id;
      label.CssClass = "webpartmsg";
      label.Visible = false;
      // The resource key is the control ID plus ".Text", for example "lblNoItemSelected.Text";
      // Convert.ToString turns a missing (null) resource into blank text instead of throwing.
      label.Text = Convert.ToString(GetLocalResourceObject(id + ".Text"), CultureInfo.CurrentCulture);
      return label;
    }


    // dbt
    private DornenoBookTable CreateBookTable()
    {
      DornenoBookTable table = new DornenoBookTable();
      dbt = table;
      ((UserControl)table).InitializeAsUserControl(Page);
      table.OnRowClick = "ViewItemWebPartRowClick(%1, %2);";
      ((Control)table).ID = "dbt";
      table.ShowFilterBar = true;
      // The leading "return" lets the client handler decide whether the click goes on;
      // ViewItemWebPartPaginationClick always returns true, so it only marks the hidden field.
      table.OnPaginationClientClick = "return ViewItemWebPartPaginationClick(this);";
      table.Postback += dbt_OnPostback;
      return table;
    }


    // pnlBookContent
    private Panel CreateBookContentPanel()
    {
      Panel panel = new Panel();
      pnlBookContent = panel;
      panel.ApplyStyleSheetSkin(Page);
      panel.ID = "pnlBookContent";
      panel.Width = Unit.Percentage(100);

      panel.Controls.Add(new LiteralControl("\r\n                "));
      panel.Controls.Add(CreateBookTable());
      panel.Controls.Add(new LiteralControl(" \r\n              "));
      return panel;
    }


    // trBookContent
    private HtmlTableRow CreateBookContentRow()
    {
      HtmlTableRow row = new HtmlTableRow();
      trBookContent = row;
      row.ID = "trBookContent";
      // While hidden, the whole row, including the panel and book table, is not rendered.
      row.Visible = false;

      HtmlTableCell cell = new HtmlTableCell("td");
      // This literal opens a nested table that the literal after the panel closes, so the two
      // strings must change together.
      cell.Controls.Add(new LiteralControl("\r\n        <table width=\"100%\">\r\n          <tr width=\"100%\">\r\n            <td align=\"left\" valign=\"top\">\r\n              "));
      cell.Controls.Add(CreateBookContentPanel());
      cell.Controls.Add(new LiteralControl("\r\n            </td>\r\n          </tr>\r\n        </table>\r\n      "));

      row.Cells.Add(cell);
      return row;
    }


    // RenderLayout()
    private void RenderLayout(HtmlTextWriter writer, Control container)
    {
      // The indexes below assume exactly the order of the Add calls in BuildLayout; a missing
      // child would throw when indexed.
      ControlCollection parts = container.Controls;

      parts[0].RenderControl(writer);
      writer.Write(" \r\n  ");
      parts[1].RenderControl(writer);
      // Opens the ViewGrid div and tblViewItem table; the button bar at index 2 goes in its own
      // ButtonBar row.
      writer.Write("\r\n  <div id=\"ViewGrid\" style=\"height: auto;\">\r\n  <table id=\"tblViewItem\" width=\"100%\" height=\"100%\">\r\n    \r\n    <tr class=\"ButtonBar\">\r\n      <td align=\"left\">\r\n        ");
      parts[2].RenderControl(writer);
      writer.Write("\r\n      </td>\r\n    </tr>\r\n    \r\n    <tr>\r\n      <td>\r\n        ");
      // Indexes 3 to 7 (metadata, rule and the three message labels) share one cell, and only the
      // visible ones produce markup.
      parts[3].RenderControl(writer);
      writer.Write(" \r\n        ");
      parts[4].RenderControl(writer);
      writer.Write("\r\n        ");
      parts[5].RenderControl(writer);
      writer.Write("\r\n        ");
      parts[6].RenderControl(writer);
      writer.Write("\r\n        ");
      parts[7].RenderControl(writer);
      writer.Write("\r\n      </td>\r\n    </tr>\r\n    ");
      // The book content row is written directly inside tblViewItem as its last row.
      parts[8].RenderControl(writer);
      writer.Write("\r\n  </table>\r\n</div>\r\n<script type=\"text/javascript\" language=\"javascript\">\r\n  //>> DDWE/5846-Robin\r\n  // ViewItemWebPartPaginationClick will be called if one of the pagination controls is used.\r\n  function ViewItemWebPartPaginationClick(elt) {\r\n    if (elt) {\r\n      var ele = document.getElementById('");
      // The generated ClientID is written rather than the plain ID, because naming containers can
      // change the rendered id that getElementById must find.
      writer.Write(hdnPageControlClicked.ClientID);
      writer.Write("');\r\n      if (ele) {\r\n        ele.value = \"1\";\r\n      }\r\n    }\r\n    return true; // continue with the pagination\r\n  }\r\n  //<< DDWE/5846-Robin\r\n</script>");
    }


    #endregion "Layout"
  }
}

/*
 * Builds a user control's whole control tree in code. It lays out two buttons in left and right
 * divs, a hidden input and a one-cell table, and the buttons, viewer and panel start hidden or
 * empty. FrameworkInitialize calls BuildLayout, which appends literal markup and controls in the
 * order they render. BuildFilesTable creates the table's contents, so the protected fields point
 * at live children that the class's other code can show or fill later.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using WAPLService;
using WAPLCommon;
using System.Web.Script.Serialization;
using System.ServiceModel.Channels;
using System.Data.SqlClient;
using CKEditor.NET;


namespace Dorneno.TorraDex
{
  public class DornenoShowFile : System.Web.UI.UserControl
  {
    protected Button btnSelectFolder;
    protected Button btnMainItem;
    protected HtmlInputHidden hdnSelectedFileKeys;
    protected DornenoThumbnailViewer ucFiles;
    protected Panel pnlData;
    protected HtmlTable tblFiles;

    protected override void FrameworkInitialize()
    {
      base.FrameworkInitialize();
      BuildLayout();
    }

    private void BuildLayout()
    {
      Controls.Add(new LiteralControl("\r\n\r\n\r\n\r\n<!-- >>Lee/HandlerUI/483 -->\r\n\r\n<div class=\"left\" style=\"margin-left: 30px;\">\r\n  "));

      btnSelectFolder = new Button();
      btnSelectFolder.ApplyStyleSheetSkin(Page);
      btnSelectFolder.ID = "btnSelectFolder";
      btnSelectFolder.Visible = false;
      btnSelectFolder.CssClass = "subtitlegray";
      btnSelectFolder.Attributes["Style"] = "height: 38px;";
      // With UseSubmitBehavior false the button renders as type=button and posts back through
      // script rather than as a native submit button.
      btnSelectFolder.UseSubmitBehavior = false;
      Controls.Add(btnSelectFolder);

      Controls.Add(new LiteralControl("\r\n</div>\r\n<div class=\"right\" style=\"margin-right: 30px;\">\r\n  "));

      btnMainItem = new Button();
      btnMainItem.ApplyStyleSheetSkin(Page);
      btnMainItem.ID = "btnMainItem";
      btnMainItem.Visible = false;
      btnMainItem.CssClass = "subtitlegray";
      btnMainItem.Attributes["Style"] = "height: 38px;";
      // The client handler returns false, so a click runs ShowMainCase in the browser and never
      // posts the form back.
      btnMainItem.OnClientClick = "javascript:ShowMainCase(); return false;";
      Controls.Add(btnMainItem);

      Controls.Add(new LiteralControl("\r\n</div>\r\n"));

      hdnSelectedFileKeys = new HtmlInputHidden();
      // Static ID mode keeps the rendered id exactly hdnSelectedFileKeys whatever naming container
      // holds this control, so client script can find the field by that literal id.
      hdnSelectedFileKeys.ClientIDMode = ClientIDMode.Static;
      hdnSelectedFileKeys.Attributes["type"] = "hidden";
      hdnSelectedFileKeys.ID = "hdnSelectedFileKeys";
      Controls.Add(hdnSelectedFileKeys);

      Controls.Add(new LiteralControl("   \r\n\r\n"));

      Controls.Add(BuildFilesTable());

      Controls.Add(new LiteralControl("\r\n\r\n<!-- <<Lee/HandlerUI/483 -->\r\n "));
    }

    private HtmlTable BuildFilesTable()
    {
      tblFiles = new HtmlTable();
      tblFiles.ID = "tblFiles";
      tblFiles.Attributes["style"] = "width: 100%; height: 100%;";

      HtmlTableCell cell = new HtmlTableCell("td");
      cell.Controls.Add(new LiteralControl("\r\n        "));

      ucFiles = new DornenoThumbnailViewer();
      ucFiles.InitializeAsUserControl(Page);
      ucFiles.ID = "ucFiles";
      ucFiles.Visible = false;
      cell.Controls.Add(ucFiles);

      cell.Controls.Add(new LiteralControl("\r\n        \r\n        "));

      pnlData = new Panel();
      pnlData.ApplyStyleSheetSkin(Page);
      pnlData.ID = "pnlData";
      pnlData.Attributes["Style"] = "overflow-x: hidden; overflow-y: hidden";
      pnlData.Attributes["class"] = "row";
      cell.Controls.Add(pnlData);

      cell.Controls.Add(new LiteralControl("\r\n      "));

      // The cell is filled before it goes into a row and the row into the table. The finished
      // table is returned for BuildLayout to add between its literals.
      HtmlTableRow row = new HtmlTableRow();
      row.Cells.Add(cell);
      tblFiles.Rows.Add(row);
      return tblFiles;
    }
  }
}

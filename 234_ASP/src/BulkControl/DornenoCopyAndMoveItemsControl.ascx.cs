/*
 * Builds a bulk copy-and-move control. The tree is: a main div with a label and a two-cell table
 * (a target tree on the left; a hidden field and an initially invisible book table on the right),
 * then three disabled action buttons. After adding those four top-level children,
 * __BuildControlTree installs __Render__control1 as the render delegate. That method renders the
 * children by index inside fixed HTML and then writes an inline script holding the client IDs of
 * the buttons, the main div and the tree. The indexes used while rendering depend on the order of
 * the AddParsedSubObject calls, so the two must change together.
 */
using Dorneno.TorraDex;
using Dorneno.TorraDex.BulkControls;

namespace BulkControl
{
  /// <summary>
  /// This subclass supplies the control tree and typed accessors; the fields it fills
  /// (CopyTreeControl, dbt, btnMove and the rest) come from the base type.
  /// </summary>
  public class DornenoCopyAndMoveItemsControl : Dorneno.TorraDex.BulkControls.DornenoCopyAndMoveItemsControl
  {
    /// <summary>
    /// Typed view of the current profile. The direct cast throws InvalidCastException for any other
    /// profile type.
    /// </summary>
    protected new System.Web.Profile.DefaultProfile Profile { get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; } }

    /// <summary>
    /// Typed view of the application object; the cast throws InvalidCastException if it is not an
    /// ASP.global_asax.
    /// </summary>
    protected ASP.global_asax ApplicationInstance { get { return (ASP.global_asax)this.Context.ApplicationInstance; } }

    #region Control Tree
    public DornenoCopyAndMoveItemsControl()
    {
      // Relative URLs that the child controls resolve when rendering are resolved against this
      // path's directory.
      AppRelativeVirtualPath = "~/DornenoCopyAndMoveItemsControl.ascx";
      if (!__initialized)
      {
        __initialized = true;
      }
    }

    /// <summary>
    /// Caption label at the top of the main div. No text is set here.
    /// </summary>
    private System.Web.UI.WebControls.Label __BuildControllblCopyAndMove()
    {
      System.Web.UI.WebControls.Label __ctrl;
      if (((System.IServiceProvider)null) != null)
      {
        __ctrl = (System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label)));
      }
      else
      {
        __ctrl = new System.Web.UI.WebControls.Label();
      }
      this.lblCopyAndMove = __ctrl;

      ((System.Web.UI.Control)__ctrl).ApplyStyleSheetSkin(this.Page);
      __ctrl.ID = "lblCopyAndMove";

      ((System.Web.UI.WebControls.Label)__ctrl).CssClass = "editformbulkLabel";
      return (System.Web.UI.WebControls.Label)__ctrl;
    }

    /// <summary>
    /// Builds the tree of targets. Items of type CONTAINER cannot be selected. The tree is flagged
    /// for bulk move and copy, shows node icons and hierarchical sub-books, and selecting a node
    /// does not post back.
    /// </summary>
    private ASP.DornenoTreeControl __BuildControlCopyTreeControl()
    {
      ASP.DornenoTreeControl __ctrl;
      if (((System.IServiceProvider)null) != null)
      {
        __ctrl = (ASP.DornenoTreeControl)(((System.IServiceProvider)null).GetService(typeof(ASP.DornenoTreeControl)));
      }
      else
      {
        __ctrl = new ASP.DornenoTreeControl();
      }
      this.CopyTreeControl = __ctrl;
      // Initializes the nested user control's own child tree before its properties are set.
      __ctrl.InitializeAsUserControl(this.Page);

      __ctrl.ID = "CopyTreeControl";
      __ctrl.DisallowSelectItemTypes = "CONTAINER";
      __ctrl.IsBulkMoveAndCopy = true;
      // The %1, %3 and %5 placeholders are filled in by the tree control itself, which runs this
      // call in the browser instead of posting back.
      __ctrl.ClientScript = "setBookKey(%1,%3,%5)";
      __ctrl.NoPostbackOnSelect = true;
      __ctrl.NodeIcons = true;
      __ctrl.ShowHierarchicalSubBooks = true;
      return (ASP.DornenoTreeControl)__ctrl;
    }

    /// <summary>
    /// Left cell of the selection table; it wraps the tree in a div with overflow auto, so a large
    /// tree scrolls inside the cell.
    /// </summary>
    private System.Web.UI.HtmlControls.HtmlTableCell __BuildControltdSelectTree()
    {
      System.Web.UI.HtmlControls.HtmlTableCell __ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
      this.tdSelectTree = __ctrl;

      ((System.Web.UI.HtmlControls.HtmlTableCell)__ctrl).ID = "tdSelectTree";

      ((System.Web.UI.HtmlControls.HtmlTableCell)__ctrl).Align = "left";
      System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
      __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
          <div style=""overflow: auto;"" id=""divDornenoTreeControl"">
            "));

      ASP.DornenoTreeControl CopyTreeControl = __BuildControlCopyTreeControl();
      __parser.AddParsedSubObject(CopyTreeControl);

      __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
            
          </div>
        "));

      return __ctrl;
    }

    /// <summary>
    /// Hidden field placed in the right cell ahead of the book table.
    /// </summary>
    private System.Web.UI.WebControls.HiddenField __BuildControlhdnCurrentItemKey()
    {
      System.Web.UI.WebControls.HiddenField __ctrl;
      if (((System.IServiceProvider)null) != null)
      {
        __ctrl = (System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.HiddenField)));
      }
      else
      {
        __ctrl = new System.Web.UI.WebControls.HiddenField();
      }
      this.hdnCurrentItemKey = __ctrl;

      // The Static client ID mode set next makes the rendered id exactly hdnCurrentItemKey,
      // without the prefixes of the naming containers.
      __ctrl.ID = "hdnCurrentItemKey";

      ((System.Web.UI.WebControls.HiddenField)__ctrl).ClientIDMode = System.Web.UI.ClientIDMode.Static;
      return (System.Web.UI.WebControls.HiddenField)__ctrl;
    }

    /// <summary>
    /// Builds the book table in the right cell. It starts with Visible false, so it produces no
    /// output until something sets it visible.
    /// </summary>
    private ASP.DornenoBookTable __BuildControldbt()
    {
      ASP.DornenoBookTable __ctrl;
      if (((System.IServiceProvider)null) != null)
      {
        __ctrl = (ASP.DornenoBookTable)(((System.IServiceProvider)null).GetService(typeof(ASP.DornenoBookTable)));
      }
      else
      {
        __ctrl = new ASP.DornenoBookTable();
      }
      this.dbt = __ctrl;
      __ctrl.InitializeAsUserControl(this.Page);

      __ctrl.ID = "dbt";

      ((System.Web.UI.Control)__ctrl).Visible = false;
      // Pagination appears above the list, the header does not scroll with the rows, and checkbox
      // state is kept across pages.
      __ctrl.PaginationAboveList = true;
      // The %1 and %2 placeholders are filled in by the table for each row before onRowClick is
      // called in the browser.
      __ctrl.OnRowClick = "onRowClick(%1, %2);";
      __ctrl.ShowFilterBar = true;
      __ctrl.NonScrollingHeader = true;
      // The value is only a placeholder, with the URL left entirely to what the table puts in for
      // %1.
      __ctrl.GaltaNiaUrl = "%1";
      __ctrl.RememberCheckboxes = true;
      __ctrl.ShowInLinkScreen = true;
      // MaxColumns is left at zero here. Whatever zero means is up to DornenoBookTable.
      __ctrl.MaxColumns = 0;
      __ctrl.IncludeCharFilter = true;
      return (ASP.DornenoBookTable)__ctrl;
    }

    /// <summary>
    /// Right cell, top-aligned so the hidden field and the book table start at the cell's top edge
    /// when the tree in the left cell is taller.
    /// </summary>
    private System.Web.UI.HtmlControls.HtmlTableCell __BuildControltdSelectBook()
    {
      System.Web.UI.HtmlControls.HtmlTableCell __ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
      this.tdSelectBook = __ctrl;

      ((System.Web.UI.HtmlControls.HtmlTableCell)__ctrl).Attributes.Add("style", "vertical-align: top;");
      ((System.Web.UI.HtmlControls.HtmlTableCell)__ctrl).ID = "tdSelectBook";

      System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
      __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
          <div style=""overflow: hidden;"" id=""divDornenoBookTable"">
            "));

      System.Web.UI.WebControls.HiddenField hdnCurrentItemKey = __BuildControlhdnCurrentItemKey();
      __parser.AddParsedSubObject(hdnCurrentItemKey);

      __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
            "));

      ASP.DornenoBookTable dbt = __BuildControldbt();
      __parser.AddParsedSubObject(dbt);

      __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
          </div>
        "));

      return __ctrl;
    }

    /// <summary>
    /// Adds the cells in order, so the tree is on the left and the book area on the right.
    /// </summary>
    private void __BuildControl__control4(System.Web.UI.HtmlControls.HtmlTableCellCollection __ctrl)
    {

      System.Web.UI.HtmlControls.HtmlTableCell __ctrl1 = __BuildControltdSelectTree();
      __ctrl.Add(__ctrl1);
      System.Web.UI.HtmlControls.HtmlTableCell __ctrl2 = __BuildControltdSelectBook();
      __ctrl.Add(__ctrl2);
    }

    /// <summary>
    /// Creates the only row of the selection table, filled by __BuildControl__control4.
    /// </summary>
    private System.Web.UI.HtmlControls.HtmlTableRow __BuildControl__control3()
    {
      System.Web.UI.HtmlControls.HtmlTableRow __ctrl;
      if (((System.IServiceProvider)null) != null)
      {
        __ctrl = (System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlTableRow)));
      }
      else
      {
        __ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
      }

      this.__BuildControl__control4((System.Web.UI.HtmlControls.HtmlTableCellCollection)__ctrl.Cells);

      return __ctrl;
    }

    /// <summary>
    /// Adds that row to the table's row collection; it is the only row.
    /// </summary>
    private void __BuildControl__control2(System.Web.UI.HtmlControls.HtmlTableRowCollection __ctrl)
    {

      System.Web.UI.HtmlControls.HtmlTableRow __ctrl1 = __BuildControl__control3();
      __ctrl.Add(__ctrl1);
    }

    /// <summary>
    /// Full-width table, so the tree cell and book cell share the width of the main div.
    /// </summary>
    private System.Web.UI.HtmlControls.HtmlTable __BuildControltblSelect()
    {
      System.Web.UI.HtmlControls.HtmlTable __ctrl;
      if (((System.IServiceProvider)null) != null)
      {
        __ctrl = (System.Web.UI.HtmlControls.HtmlTable)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlTable)));
      }
      else
      {
        __ctrl = new System.Web.UI.HtmlControls.HtmlTable();
      }
      this.tblSelect = __ctrl;

      ((System.Web.UI.HtmlControls.HtmlTable)__ctrl).ID = "tblSelect";

      ((System.Web.UI.HtmlControls.HtmlTable)__ctrl).Width = "100%";

      this.__BuildControl__control2((System.Web.UI.HtmlControls.HtmlTableRowCollection)__ctrl.Rows);

      return __ctrl;
    }

    /// <summary>
    /// Builds divMain, top-level child index 0. It holds the caption div and the selection table,
    /// and its overflow auto makes it scroll when the content is wider or taller than the space
    /// given.
    /// </summary>
    private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivMain()
    {
      System.Web.UI.HtmlControls.HtmlGenericControl __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
      this.divMain = __ctrl;

      ((System.Web.UI.HtmlControls.HtmlGenericControl)__ctrl).Attributes.Add("class", "editformbulk");
      ((System.Web.UI.HtmlControls.HtmlGenericControl)__ctrl).ID = "divMain";

      ((System.Web.UI.HtmlControls.HtmlGenericControl)__ctrl).Attributes.Add("style", "overflow: auto;");
      System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
      __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
  <div id=""divCopyAndMove"" style=""text-align: left; padding-left: 10px;"">
    "));

      System.Web.UI.WebControls.Label lblCopyAndMove = __BuildControllblCopyAndMove();
      __parser.AddParsedSubObject(lblCopyAndMove);

      __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
  </div>
  <div class=""TreeMenuDiv"" style=""margin-top: 1px;"">
    "));

      System.Web.UI.HtmlControls.HtmlTable tblSelect = __BuildControltblSelect();
      __parser.AddParsedSubObject(tblSelect);

      __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
  </div>
"));

      return __ctrl;
    }

    /// <summary>
    /// Copy button. It starts disabled: Enabled false renders the disabled attribute, so it cannot
    /// submit, and the disabledbutton class sets its look.
    /// </summary>
    private System.Web.UI.WebControls.Button __BuildControlbtnCopyItem()
    {
      System.Web.UI.WebControls.Button __ctrl;
      if (((System.IServiceProvider)null) != null)
      {
        __ctrl = (System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Button)));
      }
      else
      {
        __ctrl = new System.Web.UI.WebControls.Button();
      }
      this.btnCopyItem = __ctrl;

      ((System.Web.UI.Control)__ctrl).ApplyStyleSheetSkin(this.Page);
      __ctrl.ID = "btnCopyItem";

      ((System.Web.UI.WebControls.Button)__ctrl).CssClass = "button disabledbutton";
      __ctrl.Enabled = false;
      return (System.Web.UI.WebControls.Button)__ctrl;
    }

    /// <summary>
    /// Second move button, also disabled with the same CSS classes at first.
    /// </summary>
    private System.Web.UI.WebControls.Button __BuildControlbtnMoveWithNumber()
    {
      System.Web.UI.WebControls.Button __ctrl;
      if (((System.IServiceProvider)null) != null)
      {
        __ctrl = (System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Button)));
      }
      else
      {
        __ctrl = new System.Web.UI.WebControls.Button();
      }
      this.btnMoveWithNumber = __ctrl;

      ((System.Web.UI.Control)__ctrl).ApplyStyleSheetSkin(this.Page);
      __ctrl.ID = "btnMoveWithNumber";

      ((System.Web.UI.WebControls.Button)__ctrl).CssClass = "button disabledbutton";
      __ctrl.Enabled = false;
      return (System.Web.UI.WebControls.Button)__ctrl;
    }

    /// <summary>
    /// Plain move button, disabled at first like the other two.
    /// </summary>
    private System.Web.UI.WebControls.Button __BuildControlbtnMove()
    {
      System.Web.UI.WebControls.Button __ctrl;
      if (((System.IServiceProvider)null) != null)
      {
        __ctrl = (System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Button)));
      }
      else
      {
        __ctrl = new System.Web.UI.WebControls.Button();
      }
      this.btnMove = __ctrl;

      ((System.Web.UI.Control)__ctrl).ApplyStyleSheetSkin(this.Page);
      __ctrl.ID = "btnMove";

      ((System.Web.UI.WebControls.Button)__ctrl).CssClass = "button disabledbutton";
      __ctrl.Enabled = false;
      return (System.Web.UI.WebControls.Button)__ctrl;
    }

    /// <summary>
    /// Adds exactly four top-level children: divMain at index 0, then btnCopyItem,
    /// btnMoveWithNumber and btnMove at indexes 1 to 3.
    /// </summary>
    private void __BuildControlTree(BulkControl.DornenoCopyAndMoveItemsControl __ctrl)
    {

      System.Web.UI.HtmlControls.HtmlGenericControl divMain = __BuildControldivMain();
      System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
      __parser.AddParsedSubObject(divMain);

      System.Web.UI.WebControls.Button btnCopyItem = __BuildControlbtnCopyItem();
      __parser.AddParsedSubObject(btnCopyItem);
      System.Web.UI.WebControls.Button btnMoveWithNumber = __BuildControlbtnMoveWithNumber();
      __parser.AddParsedSubObject(btnMoveWithNumber);
      System.Web.UI.WebControls.Button btnMove = __BuildControlbtnMove();
      __parser.AddParsedSubObject(btnMove);
      // With a render delegate set, rendering this control's children calls __Render__control1
      // instead of rendering Controls in order.
      __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
    }

    /// <summary>
    /// parameterContainer is this control, so Controls[0] to Controls[3] are the four children
    /// added in __BuildControlTree.
    /// </summary>
    private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
    {
      // Index 0 is divMain, rendered before the button table.
      parameterContainer.Controls[0].RenderControl(__w);
      __w.Write(@"

<div>
  <table width=""100%"" class=""editformtable"">
    <tr>
      <td>
        
        <div class=""bottomright"">
          
          ");
      // Indexes 1, 2 and 3 are the copy, move-with-number and move buttons, rendered in that order
      // inside the bottomright div.
      parameterContainer.Controls[1].RenderControl(__w);
      __w.Write(@"
          ");
      parameterContainer.Controls[2].RenderControl(__w);
      __w.Write(@"
          ");
      parameterContainer.Controls[3].RenderControl(__w);
      __w.Write(@"
          
        </div>				
        
      </td>
    </tr>
  </table>
</div>

<script type=""text/javascript"" >
		
	var sBtnCopyItem = document.getElementById('");
      // Each ClientID is written into a getElementById call. The buttons and divMain are already
      // written above this script in the same output, so the lookups find them when the inline
      // script runs.
      __w.Write(btnCopyItem.ClientID);
      __w.Write(@"'); 
	var sBtnMoveWithNumber = document.getElementById('");
      __w.Write(btnMoveWithNumber.ClientID);
      __w.Write(@"');
	var sBtnMove  =document.getElementById('");
      __w.Write(btnMove.ClientID);
      __w.Write(@"') ;
	var sMain = document.getElementById('");
      __w.Write(divMain.ClientID);
      __w.Write(@"');
	var sCopyTreeControl='");
      // Unlike the lines above, the tree's ClientID is written only as a string, not looked up as
      // an element.
      __w.Write(this.CopyTreeControl.ClientID);
      __w.Write(@"';
</script>
<script  type=""text/javascript"" src =""Dorneno.TorraDex.Javascript.ascx.decoscopyandmoveitemscontrol.js.axd?v=24.11.632.37598""></script>
");


    }


    private static bool __initialized = false;

    /// <summary>
    /// Builds the full tree and installs the render delegate right after base initialization, so
    /// every field is set and rendering goes through __Render__control1.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    protected override void FrameworkInitialize()
    {
      base.FrameworkInitialize();
      this.__BuildControlTree(this);

    }
    #endregion

  }
}

/*
 * Builds the control tree for a collapsible advanced-filter area. The area has a clickable header
 * panel with an expand/collapse image and description label, and a content panel holding a
 * filterable book table, a multi-line memo box and an XML filter bar. FrameworkInitialize calls
 * __BuildControlTree, which calls the builders in markup order. Each builder creates its control,
 * stores it in the matching field, applies the page's stylesheet skin, sets the ID and properties,
 * and returns it so the caller can add it as a parsed child. The CollapsiblePanelExtender ties the
 * two panels together only by ID strings, so those strings must stay equal to the IDs the panel
 * builders assign.
 */
using Dorneno.TorraDex;

namespace ASP
{
  /// <summary>
  /// This subclass adds the control tree and typed Profile and ApplicationInstance accessors on top
  /// of the inherited control; the fields it fills (cpHeader, dbtFilter, txtMemoFilter and the
  /// rest) belong to the base type.
  /// </summary>
  public class DornenoAdvancedFilterItemControl : global::Dorneno.TorraDex.DornenoAdvancedFilterItemControl
  {
    /// <summary>
    /// Hides the inherited Profile with a typed view. The direct cast returns null when
    /// Context.Profile is null and throws InvalidCastException when it is some other profile type.
    /// </summary>
    protected new System.Web.Profile.DefaultProfile Profile { get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; } }

    /// <summary>
    /// Typed view of the running application object. The cast throws InvalidCastException if the
    /// application instance is not a global_asax.
    /// </summary>
    protected global_asax ApplicationInstance { get { return (global_asax)this.Context.ApplicationInstance; } }

    #region Control Tree

    [System.Diagnostics.DebuggerNonUserCode()]
    public DornenoAdvancedFilterItemControl()
    {
      // Relative URLs that the controls resolve when rendering, such as Image.ImageUrl, are
      // resolved against the directory of this virtual path.
      this.AppRelativeVirtualPath = "~/AdvancedFilterItem.ascx";
      if (!__initialized)
      {
        __initialized = true;
      }
    }

    /// <summary>
    /// Configures the client-side collapse behaviour. The extender starts collapsed. Clicking
    /// pnlAdvancedFilterHeader toggles pnlAdvancedFilter vertically in the browser, and the arrow
    /// image is swapped to match the new state.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private AjaxControlToolkit.CollapsiblePanelExtender __BuildControlcpHeader()
    {
      AjaxControlToolkit.CollapsiblePanelExtender __ctrl;
      if (((System.IServiceProvider)null) != null)
      {
        __ctrl = (AjaxControlToolkit.CollapsiblePanelExtender)(((System.IServiceProvider)null).GetService(typeof(AjaxControlToolkit.CollapsiblePanelExtender)));
      }
      else
      {
        __ctrl = new AjaxControlToolkit.CollapsiblePanelExtender();
      }
      // Storing the instance in the field before configuring it is what lets the inherited code
      // reach this extender later in the page lifecycle.
      this.cpHeader = __ctrl;

      ((System.Web.UI.Control)__ctrl).ApplyStyleSheetSkin(this.Page);
      __ctrl.ID = "cpHeader";

      ((global::AjaxControlToolkit.CollapsiblePanelExtender)__ctrl).Collapsed = true;
      // Vertical means the content panel grows and shrinks in height; its designed height is the
      // 95 pixels set in __BuildControlpnlAdvancedFilter.
      __ctrl.ExpandDirection = AjaxControlToolkit.CollapsiblePanelExpandDirection.Vertical;
      // This is a server ID, not a client ID. It must equal the ID assigned in
      // __BuildControlpnlAdvancedFilter, or the extender has no panel to show or hide.
      __ctrl.TargetControlID = "pnlAdvancedFilter";
      // The same header panel is both the expand and the collapse trigger. One click therefore
      // toggles: collapsed to expanded, then back on the next click.
      __ctrl.ExpandControlID = "pnlAdvancedFilterHeader";
      __ctrl.CollapseControlID = "pnlAdvancedFilterHeader";
      // Keeps toggling purely in the browser, so expanding or collapsing the filter causes no
      // round trip to the server.
      __ctrl.SuppressPostBack = true;
      // Names the Image built by __BuildControlimgExpandCollapse. The extender replaces that
      // image's source with ExpandedImage or CollapsedImage as the state changes.
      __ctrl.ImageControlID = "imgExpandCollapse";
      __ctrl.ExpandedImage = "images/HandlerUI/expanded@2x.png";
      __ctrl.CollapsedImage = "images/HandlerUI/collapsed@2x.png";
      return (AjaxControlToolkit.CollapsiblePanelExtender)__ctrl;
    }

    /// <summary>
    /// Builds the arrow image inside the header panel; the extender changes its picture on each
    /// toggle.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private System.Web.UI.WebControls.Image __BuildControlimgExpandCollapse()
    {
      System.Web.UI.WebControls.Image __ctrl;
      if (((System.IServiceProvider)null) != null)
      {
        __ctrl = (System.Web.UI.WebControls.Image)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Image)));
      }
      else
      {
        __ctrl = new System.Web.UI.WebControls.Image();
      }
      this.imgExpandCollapse = __ctrl;

      ((System.Web.UI.Control)__ctrl).ApplyStyleSheetSkin(this.Page);
      __ctrl.ID = "imgExpandCollapse";

      ((System.Web.UI.WebControls.Image)__ctrl).CssClass = "advancedfilterheader";
      // The starting picture equals CollapsedImage, so the first render agrees with Collapsed =
      // true before any client script has run.
      __ctrl.ImageUrl = "images/HandlerUI/collapsed@2x.png";
      return (System.Web.UI.WebControls.Image)__ctrl;
    }

    /// <summary>
    /// Description label in the header. No text is set here, so it renders empty unless text is
    /// assigned after construction.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private System.Web.UI.WebControls.Label __BuildControllblDescription()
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
      this.lblDescription = __ctrl;

      ((System.Web.UI.Control)__ctrl).ApplyStyleSheetSkin(this.Page);
      __ctrl.ID = "lblDescription";

      ((System.Web.UI.WebControls.Label)__ctrl).CssClass = "advancedfilterheader";
      return (System.Web.UI.WebControls.Label)__ctrl;
    }

    /// <summary>
    /// Builds the clickable header panel. Its ID is both ExpandControlID and CollapseControlID of
    /// the extender, so clicks anywhere on the panel toggle the content.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private System.Web.UI.WebControls.Panel __BuildControlpnlAdvancedFilterHeader()
    {
      System.Web.UI.WebControls.Panel __ctrl;
      if (((System.IServiceProvider)null) != null)
      {
        __ctrl = (System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Panel)));
      }
      else
      {
        __ctrl = new System.Web.UI.WebControls.Panel();
      }
      this.pnlAdvancedFilterHeader = __ctrl;

      ((System.Web.UI.Control)__ctrl).ApplyStyleSheetSkin(this.Page);
      __ctrl.ID = "pnlAdvancedFilterHeader";

      ((System.Web.UI.WebControls.Panel)__ctrl).CssClass = "row separatorrow relateditemlistheader";
      // Children are appended through IParserAccessor in markup order, so the rendered order is:
      // whitespace, image, whitespace, label, whitespace.
      System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
      __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
  "));

      // The child builder both creates the image and stores it in the imgExpandCollapse field; the
      // local variable only carries it into the parent's child list.
      System.Web.UI.WebControls.Image imgExpandCollapse = this.__BuildControlimgExpandCollapse();
      __parser.AddParsedSubObject(imgExpandCollapse);

      __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
  "));

      System.Web.UI.WebControls.Label lblDescription = this.__BuildControllblDescription();
      __parser.AddParsedSubObject(lblDescription);

      __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
"));

      return (System.Web.UI.WebControls.Panel)__ctrl;
    }

    /// <summary>
    /// Builds the nested book table inside the filter content, with its filter bar shown, the
    /// current-record display off and pagination placed below the list.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private ASP.DornenoBookTable __BuildControldbtFilter()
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
      this.dbtFilter = __ctrl;
      // For a user control created in code, InitializeAsUserControl attaches it to the page and
      // builds its own child tree. It runs before any property is set here, so the setters act on
      // an initialized control.
      __ctrl.InitializeAsUserControl(this.Page);

      __ctrl.ID = "dbtFilter";

      // Turns on the table's filter bar. That bar is the main filter input inside this
      // advanced-filter panel.
      __ctrl.ShowFilterBar = true;
      ((Dorneno.TorraDex.DornenoBookTable)__ctrl).ShowCurrentRecord = false;
      __ctrl.ResizeColumns = true;
      __ctrl.PaginationAboveList = false;
      // TableWidth and PanelWidth (below) are both 100%, so the table stretches to the width of
      // the row div that wraps it.
      __ctrl.TableWidth = "100%";
      __ctrl.ShowBookFields = true;
      // MaxColumns is zero as in the copy and move table. Its meaning is up to DornenoBookTable.
      __ctrl.MaxColumns = 0;
      __ctrl.PanelWidth = "100%";
      return (ASP.DornenoBookTable)__ctrl;
    }

    /// <summary>
    /// Builds the free-text memo filter box.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private System.Web.UI.WebControls.TextBox __BuildControltxtMemoFilter()
    {
      System.Web.UI.WebControls.TextBox __ctrl;
      if (((System.IServiceProvider)null) != null)
      {
        __ctrl = (System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.TextBox)));
      }
      else
      {
        __ctrl = new System.Web.UI.WebControls.TextBox();
      }
      this.txtMemoFilter = __ctrl;

      ((System.Web.UI.Control)__ctrl).ApplyStyleSheetSkin(this.Page);
      __ctrl.ID = "txtMemoFilter";

      ((System.Web.UI.WebControls.TextBox)__ctrl).CssClass = "advancedfiltermemo";
      ((System.Web.UI.WebControls.TextBox)__ctrl).TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;
      // With MultiLine mode, Rows and Columns set the size of the rendered textarea: 5 lines high
      // and 60 characters wide.
      __ctrl.Rows = 5;
      __ctrl.Columns = 60;
      return (System.Web.UI.WebControls.TextBox)__ctrl;
    }

    /// <summary>
    /// Header label for the schema column of the XML filter table. No text is set here.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private System.Web.UI.WebControls.Label __BuildControllblSchemaDefinitionHeader()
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
      this.lblSchemaDefinitionHeader = __ctrl;

      ((System.Web.UI.Control)__ctrl).ApplyStyleSheetSkin(this.Page);
      __ctrl.ID = "lblSchemaDefinitionHeader";
      return (System.Web.UI.WebControls.Label)__ctrl;
    }

    /// <summary>
    /// Header label for the XML filter column of the same table. No text is set here.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private System.Web.UI.WebControls.Label __BuildControllblXmlFilterHeader()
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
      this.lblXmlFilterHeader = __ctrl;

      ((System.Web.UI.Control)__ctrl).ApplyStyleSheetSkin(this.Page);
      __ctrl.ID = "lblXmlFilterHeader";
      return (System.Web.UI.WebControls.Label)__ctrl;
    }

    /// <summary>
    /// Drop-down for choosing an XML schema. No items are added in this builder, so the list is
    /// empty until items are added after construction.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private System.Web.UI.WebControls.DropDownList __BuildControlcmbXmlSchemas()
    {
      System.Web.UI.WebControls.DropDownList __ctrl;
      if (((System.IServiceProvider)null) != null)
      {
        __ctrl = (System.Web.UI.WebControls.DropDownList)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.DropDownList)));
      }
      else
      {
        __ctrl = new System.Web.UI.WebControls.DropDownList();
      }
      this.cmbXmlSchemas = __ctrl;

      ((System.Web.UI.Control)__ctrl).ApplyStyleSheetSkin(this.Page);
      __ctrl.ID = "cmbXmlSchemas";

      ((System.Web.UI.WebControls.DropDownList)__ctrl).CssClass = "advancedfilterxml";
      return (System.Web.UI.WebControls.DropDownList)__ctrl;
    }

    /// <summary>
    /// Single-line text box for the XML filter. It sits in the same table cell as the popup button
    /// built next.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private System.Web.UI.WebControls.TextBox __BuildControltxtXmlFilter()
    {
      System.Web.UI.WebControls.TextBox __ctrl;
      if (((System.IServiceProvider)null) != null)
      {
        __ctrl = (System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.TextBox)));
      }
      else
      {
        __ctrl = new System.Web.UI.WebControls.TextBox();
      }
      this.txtXmlFilter = __ctrl;

      ((System.Web.UI.Control)__ctrl).ApplyStyleSheetSkin(this.Page);
      __ctrl.ID = "txtXmlFilter";

      ((System.Web.UI.WebControls.TextBox)__ctrl).CssClass = "advancedfilterxml";
      return (System.Web.UI.WebControls.TextBox)__ctrl;
    }

    /// <summary>
    /// Image button shown after the XML filter text box. No click handler is attached here, and an
    /// ImageButton posts the form back when clicked.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private System.Web.UI.WebControls.ImageButton __BuildControlimgXmlFilterPopup()
    {
      System.Web.UI.WebControls.ImageButton __ctrl;
      if (((System.IServiceProvider)null) != null)
      {
        __ctrl = (System.Web.UI.WebControls.ImageButton)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.ImageButton)));
      }
      else
      {
        __ctrl = new System.Web.UI.WebControls.ImageButton();
      }
      this.imgXmlFilterPopup = __ctrl;

      ((System.Web.UI.Control)__ctrl).ApplyStyleSheetSkin(this.Page);
      __ctrl.ID = "imgXmlFilterPopup";
      __ctrl.ImageUrl = "Images/b_XSDSCHEMATEMPLATE.png";
      ((System.Web.UI.WebControls.ImageButton)__ctrl).CssClass = "advancedfilterxmlbutton";
      return (System.Web.UI.WebControls.ImageButton)__ctrl;
    }

    /// <summary>
    /// Builds the XML filter bar as a two-column HTML table. The header row holds the two labels.
    /// The data row holds the schema drop-down, then the text box with its button.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private System.Web.UI.WebControls.Panel __BuildControlxmlFilterBar()
    {
      System.Web.UI.WebControls.Panel __ctrl;
      if (((System.IServiceProvider)null) != null)
      {
        __ctrl = (System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Panel)));
      }
      else
      {
        __ctrl = new System.Web.UI.WebControls.Panel();
      }
      this.xmlFilterBar = __ctrl;

      ((System.Web.UI.Control)__ctrl).ApplyStyleSheetSkin(this.Page);
      __ctrl.ID = "xmlFilterBar";
      // The literal strings open and close table tags around the server controls, so the order of
      // these AddParsedSubObject calls must stay as it is for the rendered HTML to be well formed.
      System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
      __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    <table>
      <tr class=""row separatorrow relateditemlistheader"">
        <th class=""separatorrow relateditemlistheader"">
          "));

      System.Web.UI.WebControls.Label lblSchemaDefinitionHeader = this.__BuildControllblSchemaDefinitionHeader();
      __parser.AddParsedSubObject(lblSchemaDefinitionHeader);

      __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
        </th>
        <th class=""separatorrow relateditemlistheader"">
          "));

      System.Web.UI.WebControls.Label lblXmlFilterHeader = this.__BuildControllblXmlFilterHeader();
      __parser.AddParsedSubObject(lblXmlFilterHeader);

      __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
        </th>
      </tr>
      <tr>
        <td>
          "));

      System.Web.UI.WebControls.DropDownList cmbXmlSchemas = this.__BuildControlcmbXmlSchemas();
      __parser.AddParsedSubObject(cmbXmlSchemas);

      __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
        </td>
        <td>
          "));

      System.Web.UI.WebControls.TextBox txtXmlFilter = this.__BuildControltxtXmlFilter();
      __parser.AddParsedSubObject(txtXmlFilter);

      __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
          "));

      System.Web.UI.WebControls.ImageButton imgXmlFilterPopup = this.__BuildControlimgXmlFilterPopup();
      __parser.AddParsedSubObject(imgXmlFilterPopup);

      __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"  
        </td>
      </tr>
    </table>
  "));

      return (System.Web.UI.WebControls.Panel)__ctrl;
    }

    /// <summary>
    /// Builds the collapsible content panel that the extender targets. It has a fixed height of 95
    /// pixels and holds, in order, the book table inside a row div, the memo box and the XML filter
    /// bar.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private System.Web.UI.WebControls.Panel __BuildControlpnlAdvancedFilter()
    {
      System.Web.UI.WebControls.Panel __ctrl;
      if (((System.IServiceProvider)null) != null)
      {
        __ctrl = (System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Panel)));
      }
      else
      {
        __ctrl = new System.Web.UI.WebControls.Panel();
      }
      this.pnlAdvancedFilter = __ctrl;

      ((System.Web.UI.Control)__ctrl).ApplyStyleSheetSkin(this.Page);
      __ctrl.ID = "pnlAdvancedFilter";

      ((System.Web.UI.WebControls.Panel)__ctrl).CssClass = "row advancedfiltercontent";
      ((global::System.Web.UI.WebControls.WebControl)__ctrl).Height = new System.Web.UI.WebControls.Unit(95D, System.Web.UI.WebControls.UnitType.Pixel);
      System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
      // The wrapping div has auto height; the panel itself keeps the fixed 95-pixel height set
      // just above.
      __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
  <div class=""row"" style=""height: auto;"">
  "));

      // The book table must be added between the two literals, so that it renders inside the div
      // the first literal opens and the second closes.
      ASP.DornenoBookTable dbtFilter = this.__BuildControldbtFilter();
      __parser.AddParsedSubObject(dbtFilter);

      __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
     </div>
  "));

      System.Web.UI.WebControls.TextBox txtMemoFilter = this.__BuildControltxtMemoFilter();
      __parser.AddParsedSubObject(txtMemoFilter);

      __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
  "));

      System.Web.UI.WebControls.Panel xmlFilterBar = this.__BuildControlxmlFilterBar();
      __parser.AddParsedSubObject(xmlFilterBar);

      __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"   
"));

      return (System.Web.UI.WebControls.Panel)__ctrl;
    }

    /// <summary>
    /// Assembles the top level in order: extender, header panel, content panel, each separated by
    /// literal line breaks. The same order is the render order.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private void __BuildControlTree(ASP.DornenoAdvancedFilterItemControl __ctrl)
    {

      // The extender is added first, but it refers to the two panels only by ID, so they are not
      // needed yet when it is created.
      AjaxControlToolkit.CollapsiblePanelExtender cpHeader = this.__BuildControlcpHeader();
      System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
      __parser.AddParsedSubObject(cpHeader);

      __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
"));

      System.Web.UI.WebControls.Panel pnlAdvancedFilterHeader = this.__BuildControlpnlAdvancedFilterHeader();
      __parser.AddParsedSubObject(pnlAdvancedFilterHeader);

      __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
"));

      System.Web.UI.WebControls.Panel pnlAdvancedFilter = this.__BuildControlpnlAdvancedFilter();
      __parser.AddParsedSubObject(pnlAdvancedFilter);

      __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
 "));
    }

    private static bool __initialized = false;


    /// <summary>
    /// Builds the tree right after base initialization. From then on every control field is
    /// non-null, before Init and the later lifecycle stages that the inherited code may use.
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

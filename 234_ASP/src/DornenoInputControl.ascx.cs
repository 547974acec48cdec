/*
 * Builds search filters from four book pickers (address, contact, document and folder), each made
 * of a tree control, a hidden field, a text box, an lb control, an image button and a panel. An
 * image click toggles its panel through EnableTree, which records the open panel's client ID in
 * hfVisiblePanel ("NON" when none), and opens the modal popup only when the panel is opening. When
 * a tree reports a selection, FillControlsWithSelectedDornenoObjects writes the selected names
 * into the matching text box. SetServerObjectFilter then parses the caller's XML filter, adds
 * attributes from the hidden fields, text boxes, contact title and each tree's bounded scope, and
 * writes the XML back. InitInputControl sets captions and view mode, and ResetInputControl
 * recomputes each tree's scope flag.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Web.UI.WebControls.WebParts;
using Dorneno.TorraDex;
using System.Web.Profile;

public partial class DornenoInputControl : System.Web.UI.UserControl
{
  /// <summary>
  /// Only Network is used here, and its position 4 is the int passed to Terminal.GetCaption, so
  /// reordering members or inserting one before it changes which caption is fetched.
  /// </summary>
  private enum CaptionsEnum
  {
    Title,
    Information,
    Filter
    ,BoundedBy
    ,Network
  }

  #region Properties

  /// <summary>
  /// The value lives in a hidden field so it survives postbacks, and setting it also refreshes the
  /// address tree's root text with the Network caption; the other three BookBy properties follow
  /// the same pattern for their own field and tree.
  /// </summary>
  public string AddressBookBy
  {
    get { return hfAddress.Value; }
    set
    {
      hfAddress.Value = value;
      Terminal terminal = new Terminal();
      dtAddress.RootItemText = terminal.GetCaption((int)CaptionsEnum.Network, true, this.Page);
    }
  }

  public string ContactBookBy
  {
    get { return hfContact.Value; }
    set
    {
      hfContact.Value = value;
      Terminal terminal = new Terminal();
      dtContact.RootItemText = terminal.GetCaption((int)CaptionsEnum.Network, true, this.Page);
    }
  }

  public string DocumentBookBy
  {
    get { return hfDocument.Value; }
    set
    {
      hfDocument.Value = value;
      Terminal terminal = new Terminal();
      dtDocument.RootItemText = terminal.GetCaption((int)CaptionsEnum.Network, true, this.Page);
    }
  }

  public string FolderBookBy
  {
    get { return hfFolder.Value; }
    set
    {
      hfFolder.Value = value;
      Terminal terminal = new Terminal();
      dtFolder.RootItemText = terminal.GetCaption((int)CaptionsEnum.Network, true, this.Page);
    }
  }
  #endregion
  /// <summary>
  /// Runs after the postback event handlers, so text assigned to the four lb controls during events
  /// also passes through DornenoUtils.HTMLNotification before rendering.
  /// </summary>
  protected override void OnPreRender(EventArgs e)
  {
    base.OnPreRender(e);

    lbAddress.Text = DornenoUtils.HTMLNotification(lbAddress.Text);
    lbContact.Text = DornenoUtils.HTMLNotification(lbContact.Text);
    lbDocument.Text = DornenoUtils.HTMLNotification(lbDocument.Text);
    lbFolder.Text = DornenoUtils.HTMLNotification(lbFolder.Text);
  }
  /// <summary>
  /// Sets the four tree root captions, the popup's client-side OK script and the no-panel marker,
  /// then applies the view mode from the DornenoInputCtl query parameter.
  /// </summary>
  public void InitInputControl()
  {
    Terminal terminal = new Terminal();
    dtAddress.RootItemText = terminal.GetCaption((int)CaptionsEnum.Network, true, this.Page);
    dtContact.RootItemText = terminal.GetCaption((int)CaptionsEnum.Network, true, this.Page);
    dtDocument.RootItemText = terminal.GetCaption((int)CaptionsEnum.Network, true, this.Page);
    dtFolder.RootItemText = terminal.GetCaption((int)CaptionsEnum.Network, true, this.Page);

    dmpModalPopup.OnOKScript = "UpdateEditBoxes();ShowAllCheckBoxes();";
    // "NON" is the same marker EnableTree writes when a panel closes, so after this call no panel
    // counts as open.
    hfVisiblePanel.Value = "NON";

    // Only the exact values VIEWCLIENT and VIEW change anything; any other value or a missing
    // parameter leaves every control as it is.
    if (Request.QueryString["DornenoInputCtl"] != null)
    {
      if (Request.QueryString["DornenoInputCtl"].ToString() == "VIEWCLIENT")
      {
        lblViewClient.Visible = true;
      }
      else if (Request.QueryString["DornenoInputCtl"].ToString() == "VIEW")
      {
        // Read-only view: the image buttons that open the trees are hidden, and every text box and
        // lb control is disabled for all four pickers.
        imgAddress.Visible = false;
        lbAddress.Enabled = false;
        txtAddress.Enabled = false;
        imgContact.Visible = false;
        lbContact.Enabled = false;
        txtContact.Enabled = false;
        imgDocument.Visible = false;
        lbDocument.Enabled = false;
        txtDocument.Enabled = false;
        imgFolder.Visible = false;
        lbFolder.Enabled = false;
        txtFolder.Enabled = false;
      }
    }    
  }

  /// <summary>
  /// SetServerObjectFilter only reads the UseBoundedByScope flags, and this method is what
  /// recomputes them from each tree's current selection.
  /// </summary>
  public void ResetInputControl()
  {
    SetUseBoundedByScope(dtAddress);
    SetUseBoundedByScope(dtContact);
    SetUseBoundedByScope(dtDocument);
    SetUseBoundedByScope(dtFolder);
  }

  /// <summary>
  /// Set the server object filter.
  /// </summary>
  /// <param name="filter">The filter.</param>
  public void SetServerObjectFilter(ref string filter)
  {
    // XElement.Parse throws on a null, empty or malformed filter string, and in that case the ref
    // argument stays unchanged.
    XElement xFilterSpec = XElement.Parse(filter);
    // AddressBookBy and ContactBookBy both target SearchConstraint, while the four text boxes feed
    // SearchConstraint2, SearchConstraint3, Book2SearchConstraint and Book3SearchConstraint; text
    // that is empty after trimming is skipped.
    if (!String.IsNullOrEmpty(AddressBookBy))
      XmlHelper.AddAttribute(xFilterSpec, "SearchConstraint", Terminal.ParseAndResolveBook(AddressBookBy));

    if (!String.IsNullOrEmpty(ContactBookBy))
      XmlHelper.AddAttribute(xFilterSpec, "SearchConstraint", Terminal.ParseAndResolveBook(ContactBookBy));

    string TextAddressBy = txtAddress.Text.Trim();
    if (TextAddressBy.Length != 0)
    {
      XmlHelper.AddOrSetAttribute(xFilterSpec, "SearchConstraint2", Terminal.ParseAndResolveBook(TextAddressBy));
    }
    string TextContactBy = txtContact.Text.Trim();
    if (TextContactBy.Length != 0)
    {
      XmlHelper.AddAttribute(xFilterSpec, "SearchConstraint3", Terminal.ParseAndResolveBook(TextContactBy));
    }
    // hfContactTitle drives TitleConstraint: "0" yields NOT(0,13,15,16), any other non-empty value
    // is inserted after the leading 0 (so "7" yields (0,7,13,15,16)), and an empty value adds
    // nothing.
    string Title = hfContactTitle.Value;
    if (Title.Length > 0)
    {
      if (Title == "0")
        XmlHelper.AddAttribute(xFilterSpec, "TitleConstraint", "NOT(0,13,15,16)");
      else
        XmlHelper.AddAttribute(xFilterSpec, "TitleConstraint", "(0," + Title + ",13,15,16)");
    }

    string TextDocumentBy = txtDocument.Text.Trim();
    if (TextDocumentBy.Length != 0)
    {
      XmlHelper.AddOrSetAttribute(xFilterSpec, "Book2SearchConstraint", Terminal.ParseAndResolveBook(TextDocumentBy));
    }

    string TextFolderBy = txtFolder.Text.Trim();
    if (TextFolderBy.Length != 0)
    {
      XmlHelper.AddOrSetAttribute(xFilterSpec, "Book3SearchConstraint", Terminal.ParseAndResolveBook(TextFolderBy));
    }
    //Add the scopes
    if (dtAddress.UseBoundedByScope)
      XmlHelper.AddOrSetAttribute(xFilterSpec, "SearchScopeConstraint", dtAddress.BoundedByBook);

    // The address and contact trees both write SearchScopeConstraint; when both are bounded, the
    // contact call runs second with its own BoundedByBook.
    if (dtContact.UseBoundedByScope)
      XmlHelper.AddOrSetAttribute(xFilterSpec, "SearchScopeConstraint", dtContact.BoundedByBook);

    if (dtDocument.UseBoundedByScope)
      XmlHelper.AddOrSetAttribute(xFilterSpec, "Book2ScopeConstraint", dtDocument.BoundedByBook);

    if (dtFolder.UseBoundedByScope)
      XmlHelper.AddOrSetAttribute(xFilterSpec, "Book3ScopeConstraint", dtFolder.BoundedByBook);

    // The ref parameter is replaced with the serialized element, so the caller receives the input
    // filter plus whatever attributes were added above.
    filter = xFilterSpec.ToString();
  }


  /// <summary>
  /// Trace: with hfVisiblePanel at "NON", EnableTree stores pnlAddress's client ID, the tree is
  /// enabled and the popup shown; a second click finds that ID stored, hides the panel, resets the
  /// marker to "NON" and leaves the tree disabled with no popup, while hdnModalPopup records the
  /// panel either way.
  /// </summary>
  protected void imgAddress_OnClick(object sender, ImageClickEventArgs e)
  {
    EnableTree(pnlAddress, imgAddress.ClientID);
    dtAddress.Enabled = (hfVisiblePanel.Value.Equals(pnlAddress.ClientID));
    hdnModalPopup.Value = pnlAddress.ClientID;
    if (dtAddress.Enabled)
      DornenoModalPopup.Show(this);
    // This disabling happens whether the click opened or closed the panel, and it covers all four
    // pickers.
    txtAddress.Enabled = lbAddress.Enabled = txtContact.Enabled = lbContact.Enabled = txtDocument.Enabled = lbDocument.Enabled = txtFolder.Enabled = lbFolder.Enabled = false;
  }

  /// <summary>
  /// Same toggle as imgAddress_OnClick, applied to the contact panel and tree.
  /// </summary>
  protected void imgContact_OnClick(object sender, ImageClickEventArgs e)
  {
    EnableTree(pnlContact, imgContact.ClientID);
    dtContact.Enabled = (hfVisiblePanel.Value.Equals(pnlContact.ClientID));
    hdnModalPopup.Value = pnlContact.ClientID;
    if (dtContact.Enabled)
      DornenoModalPopup.Show(this);
    txtAddress.Enabled = lbAddress.Enabled = txtContact.Enabled = lbContact.Enabled = txtDocument.Enabled = lbDocument.Enabled = txtFolder.Enabled = lbFolder.Enabled = false;
  }

  protected void imgDocument_OnClick(object sender, ImageClickEventArgs e)
  {
    EnableTree(pnlDocument, imgDocument.ClientID);
    dtDocument.Enabled = (hfVisiblePanel.Value.Equals(pnlDocument.ClientID));
    hdnModalPopup.Value = pnlDocument.ClientID;
    if (dtDocument.Enabled)
      DornenoModalPopup.Show(this);
    txtAddress.Enabled = lbAddress.Enabled = txtContact.Enabled = lbContact.Enabled = txtDocument.Enabled = lbDocument.Enabled = txtFolder.Enabled = lbFolder.Enabled = false;
  }

  protected void imgFolder_OnClick(object sender, ImageClickEventArgs e)
  {
    EnableTree(pnlFolder, imgFolder.ClientID);
    dtFolder.Enabled = (hfVisiblePanel.Value.Equals(pnlFolder.ClientID));
    hdnModalPopup.Value = pnlFolder.ClientID;
    if (dtFolder.Enabled)
      DornenoModalPopup.Show(this);
    txtAddress.Enabled = lbAddress.Enabled = txtContact.Enabled = lbContact.Enabled = txtDocument.Enabled = lbDocument.Enabled = txtFolder.Enabled = lbFolder.Enabled = false;
  }

  /// <summary>
  /// Fills the selected dorneno objects of the Tree in the TextBoxes.
  /// Base to DornenoTreeControl.SelectedDornenoBookChangedEvent,
  /// called after selecting the last selected item in the DornenoTreeControl
  /// </summary>
  /// <param name="dtc">Sender as DornenoTreeControl</param>
  /// <param name="dornenoObjects">The list of the selected objects</param>
  public void FillControlsWithSelectedDornenoObjects(DornenoTreeControl dtc, ArrayList dornenoObjects)
  {
    // The names are joined into one comma-separated string, which goes to the text box chosen by
    // the tree's BookTypes; any other BookTypes value throws before a panel is touched.
    string objectList = DornenoUtils.GetDornenoObjectsNamesByCommaSeparatedFromList(dornenoObjects);

    switch (dtc.BookTypes)
    {
      case "ADDRESS":
        txtAddress.Text = objectList;
        break;
      case "CONTACT":
        txtContact.Text = objectList;
        break;
      case "DOCUMENT":
        txtDocument.Text = objectList;
        break;
      case "FOLDER":
        txtFolder.Text = objectList;
        break;
      default:
        throw new Exception("Undefined DornenoTreeControl.BookTypes");
    }

    if (dornenoObjects != null)
    {
      if (dornenoObjects.Count > 0)
      {
        // Only the first object is checked, and only an exact DornenoBook type counts; a derived
        // type does not reopen a panel.
        if (dornenoObjects[0].GetType() == typeof(DornenoBook))
        {
          DornenoBook dornenoBook = (DornenoBook)dornenoObjects[0];
          // The panel ID is derived from the tree's ID (a tree with ID "dtAddress" gives
          // "dtAddressPanel"), and pnlVisible shows whichever of the four panels has that ID, or
          // none if no ID matches.
          pnlVisible(dtc.ID.ToString() + "Panel");

          // UpdateEditBoxes is skipped when the book's name is one of the eight fixed names listed
          // here; any other book name triggers it.
          if (dornenoBook.Name != "Adressenregister" && dornenoBook.Name != "Owner never changes" && dornenoBook.Name != "Contactpersoonregister" && dornenoBook.Name != "Persons administration" && dornenoBook.Name != "Ongeclassificeerde diversen" && dornenoBook.Name != "Documentenregister" && dornenoBook.Name != "Mappenregister" && dornenoBook.Name != "Online diversen")
            UpdateEditBoxes();
        }
      }
    }

  }

  /// <summary>
  /// The panel is hidden after the fill, so this hide wins even if the fill has just made the
  /// address panel visible.
  /// </summary>
  protected void dtAddress_OnSelectedDornenoBooksChanged(DornenoTreeControl sender, ArrayList selectedDornenoObjects)
  {
    FillControlsWithSelectedDornenoObjects(sender, selectedDornenoObjects);
    pnlAddress.Visible = false;
  }

  protected void dtContact_OnSelectedDornenoBooksChanged(DornenoTreeControl sender, ArrayList selectedDornenoObjects)
  {
    FillControlsWithSelectedDornenoObjects(sender, selectedDornenoObjects);
    pnlContact.Visible = false;
  }

  protected void dtDocument_OnSelectedDornenoBooksChanged(DornenoTreeControl sender, ArrayList selectedDornenoObjects)
  {
    FillControlsWithSelectedDornenoObjects(sender, selectedDornenoObjects);
    pnlDocument.Visible = false;
  }

  protected void dtFolder_OnSelectedDornenoBooksChanged(DornenoTreeControl sender, ArrayList selectedDornenoObjects)
  {
    FillControlsWithSelectedDornenoObjects(sender, selectedDornenoObjects);
    pnlFolder.Visible = false;
  }

  /// <summary>
  /// Checks the panels in a fixed order and shows only the first whose server ID equals ctrlId; it
  /// never hides a panel.
  /// </summary>
  private void pnlVisible(string ctrlId)
  {
    if (pnlAddress.ID == ctrlId)
    {
      pnlAddress.Visible = true;
    }
    else if (pnlContact.ID == ctrlId)
    {
      pnlContact.Visible = true;
    }
    else if (pnlDocument.ID == ctrlId)
    {
      pnlDocument.Visible = true;
    }
    else if (pnlFolder.ID == ctrlId)
    {
      pnlFolder.Visible = true;
    }
  }

  /// <summary>
  /// Reads the tree's first selected book: null or empty leaves both flags unchanged, a book equal
  /// to BoundedByBook turns the scope off, and any other book sets ResetTreeOnBoundedByScopeChanged
  /// and then turns the scope on.
  /// </summary>
  private void SetUseBoundedByScope(DornenoTreeControl dtc)
  {
    string selectedBook = dtc.GetSelectedDornenoBook(0);
    if (!String.IsNullOrEmpty(selectedBook))
    {
      if (selectedBook.Equals(dtc.BoundedByBook))
      {
        dtc.UseBoundedByScope = false;
      }
      else
      {
        dtc.ResetTreeOnBoundedByScopeChanged = true;
        dtc.UseBoundedByScope = true;
      }
    }
  }

  /// <summary>
  /// Toggles the open-panel marker: if this panel is the one recorded, it is hidden and the marker
  /// returns to "NON".
  /// </summary>
  private void EnableTree(Panel panel, string ControlId)
  {
    if (panel.ClientID == hfVisiblePanel.Value)
    {
      panel.Visible = false;
      hfVisiblePanel.Value = "NON";
    }
    else
    {
      // Only the marker changes here; the panel's Visible is not set, and a panel recorded earlier
      // is not hidden.
      hfVisiblePanel.Value = panel.ClientID;
    }
  }
}

/*
 * Runs a selection dialog in which the user picks books or items for one edit action: linking,
 * unlinking, copying, moving, or choosing workflows, standard routes, handlers, PDF templates,
 * e-mail history or an item to open. The choice goes back to the opener through registered
 * LayerParent() script. Page_Init reads the query string into the m_s/m_b fields and includes
 * scripts. Page_Load handles any posted event target, then rebuilds the controls through
 * InitializeControls, which calls the Initialize method for the edit action to set up the book
 * tree dtc and the book table dbt. Button-bar clicks and row clicks posted as SingleSelectRowClick
 * reach the Set...OnComplete methods; these emit a completion callback, or the cancel callback
 * when nothing is selected. The chosen book is kept between requests in SELMENU_ user variables
 * and in the posted inpBookKey field.
 */
namespace Dorneno.SydaFen {
  using System;
  using System.Diagnostics;
  using System.Web;
  using System.Web.UI.HtmlControls;
  using System.Web.UI.WebControls;
  using System.Xml;

  using Dorneno.DornenoApp;
  using Dorneno.EvdaBex;
  using Dorneno.GaltaNia;
  using Dorneno.TorraDex;
  using Dorneno.TorraDex.EditFormControls;
  using static Dorneno.TorraDex.Common;

  /// <summary>
  /// One instance serves one request. Every field below starts at its default and is refilled from
  /// the query string, from user variables or from posted hidden fields before the controls are
  /// built.
  /// </summary>
  public class Select : DornenoBasePage {
    #region Variables
    private string m_sEditAction = string.Empty;
    private string m_sHandlerField = string.Empty;
    private string m_sSourceItemKey = string.Empty;
    private string m_sItemType = string.Empty;
    /// <summary>
    /// Key of the book shown in the tree and the table. GetLastSelectedBook fills it lazily, a book
    /// change overwrites it, and InitializeControls forces it to CONTACTMAILINGCODE for
    /// mailing-code relations.
    /// </summary>
    private string m_sSelectedBook = string.Empty;
    private string m_sReltypeKey = string.Empty;
    private string m_sSourceElement = string.Empty;
    private string m_sEditFormDisplayMode = string.Empty;
    private string m_sCurDocItemKey = string.Empty;
    private string m_sTargetFolderKey = string.Empty;
    private string m_sLinkedItemKey = string.Empty;
    private bool m_bIsParent = false;
    private bool m_bIsOpenInNewWindow = false;
    private bool m_bShouldClearFilter = false;
    /// <summary>
    /// Backing field of the SourceItem property. InitializeLinkControls and ShowRoleButtons read it
    /// directly, so the property must have been read earlier in the same request.
    /// </summary>
    private IGaltaNia m_diSourceItem = null;
    /// <summary>
    /// Guard used by AddCancelButton so the cancel button and its separator appear at most once per
    /// build. InitializeControls resets it; the MOVE2 and document-selection initializers set it to
    /// true, which leaves the cancel button out in those modes.
    /// </summary>
    private bool m_bCancelButtonAdded = false;
    private bool m_bDoNotCloseLinkWindow = false;
    private bool m_bLinkMeetingExclusiveDoc = false;
    private bool m_bLinkExistingBlob = false;
    private bool m_bHideCloseSelectionButton = false;
    /// <summary>
    /// Set by GetLastSelectedBook or CanLinkMultipleItems when the selected book has the
    /// Placeholder property. While it is true, checkboxes are off and row clicks go to
    /// HandleBookChangeEvent.
    /// </summary>
    private bool m_bPlaceHolderBookSelected = false;
    /// <summary>
    /// True only when roles are shown for the link and the source item's container demands an
    /// address role. It adds the client check to the link button and passes the flag to the roles
    /// button and to the table.
    /// </summary>
    private bool m_bAddressRoleSelectionMandatory;
    #endregion

    #region "Controls"

    protected System.Web.UI.HtmlControls.HtmlForm SelectForm;
    /// <summary>
    /// Hidden field posted back with the form that carries the book chosen in the table across
    /// requests. Several initializers prefer it over the remembered book.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField inpBookKey;
    /// <summary>
    /// Receives the table's ExclusiveDocumentRootBook flag as lower-case "true" or "false" when a
    /// meeting document is linked.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hdnIsExclusiveDocumentRootBook;
    protected Dorneno.TorraDex.DornenoScriptManager smEditForm;
    protected System.Web.UI.HtmlControls.HtmlTable tblSelect;
    protected System.Web.UI.HtmlControls.HtmlTableCell tdSelectTree;
    protected Dorneno.TorraDex.DornenoTreeControl dtc;
    /// <summary>
    /// Set to the selected book key at the end of the book setup in InitializeLinkControls.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hfdBookKey;
    protected System.Web.UI.HtmlControls.HtmlTableCell tdSelectBook;
    protected TorraDex.DornenoBookTable dbt;
    protected System.Web.UI.HtmlControls.HtmlTableCell tdSelectClose;
    protected LinkButton lbCloseSelectionWindow;
    protected HtmlImage ibCloseSelectionWindow;
    #endregion

    #region EventHandling
    //==================================================

    protected void Page_Init(System.Object sender, EventArgs e) {
      TorraDex.Common.ProcessGlobalFilter(Page);
      TorraDex.Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Common.js");
      TorraDex.Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Event.js");
      TorraDex.Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.EditForm.js"); // For Address contact and button activation
      TorraDex.Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.TreeMenu.js"); // For tooltips on treemenu items
      TorraDex.Common.IncludeJSFile(this.Page, "aspx.select.js");
      TorraDex.Common.AddWebFonts(this.Header);

      // The query-string fields must be read first, because the RelTypeKey assignment below and
      // every later initializer depend on them.
      GetDataFromQuerystring();
      this.m_bHideCloseSelectionButton = DornenoGlobal.ConvertNullToBool(this.Request.QueryString["HideCloseSelectionButton"]);
      // The prefix test ignores case and matches every action that begins with LINK, such as
      // LINK1, LINKNEW, LINKDOC, LINKHANDLERS and LINKEXISTINGBLOB, so the tree receives the
      // relation type for all of them.
      if (m_sEditAction.StartsWith("LINK", StringComparison.InvariantCultureIgnoreCase)) {
        this.dtc.RelTypeKey = m_sReltypeKey;
      }
    }

    protected void Page_Load(System.Object sender, EventArgs e) {
      // ProcessPagePostBack returns false on every path, so InitializeControls runs on every
      // request, first loads and postbacks alike, after any posted event has been handled.
      if (!ProcessPagePostBack()) {
        InitializeControls();
      }
    }

    protected void dbt_ButtonMenuClick(object sender, MenuEventArgs e) {
      // The values match button values set on dbt's bar. LINK, LINK1 and LINK2 come from the
      // checkbox link button, whose value is m_sEditAction. UNLINK, CANCEL, LINKHANDLERS, LINKNEW
      // and AddressContactLookup come from their initializers. Any other value does nothing.
      switch (e.Item.Value) {
        case "LINK":
        case "LINK1":
        case "LINK2":
          SetLinkOnComplete();
          break;

        case "UNLINK":
          SetUnlinkOnComplete();
          break;

        case "CANCEL":
        case "UNDO":
        case "OPENITEM":
          SetOnCancel();
          break;

        case "LINKHANDLERS":
          SetLinkHandlersOnComplete();
          break;

        case "LINKNEW":
          SetLinkNewOnComplete();
          break;

        case "AddressContactLookup":
          HandleAddressContactToggle(sender, e);
          break;
      }
    }

    protected void dbt_OnSelectedDornenoBookChanged(object sender, string sItemKey) {
      // Picking the current book again does nothing. The comparison is case-sensitive, so a key
      // that differs only in case counts as a new book.
      if (string.Compare(m_sSelectedBook, sItemKey) != 0) {
        string sBookType = this.SelectionType;
        // Remembers the book per selection type under a key such as SELMENU_DOCUMENT.
        // GetLastSelectedBook reads that key back on later postbacks and for MOVE.
        DornenoApp.User.SetUserVar("SELMENU_" + sBookType, sItemKey);
        bool bSaveAsUserValue = true;
        // Pipe-bounded lookup: for item type ADDRESS the search text "|ADDRESS|" is found, while
        // an empty type gives "||", which is not found. Only address and contact selections store
        // an extra SELBOOK_ value.
        if ("|ADDRESS|CONTACT|".IndexOf("|" + m_sItemType + "|") >= 0) {
          // A mailing-code book is not stored as the address or contact book, and it is not pushed
          // to the opener's button tooltip below.
          if (sItemKey.EndsWith("MAILINGCODE")) {
            bSaveAsUserValue = false;
          } else {
            DornenoApp.User.SetUserVar("SELBOOK_" + m_sItemType, sItemKey);
          }
        }
        m_sSelectedBook = sItemKey;
        this.inpBookKey.Value = sItemKey;
        // Clearing the guard before rebuilding lets InitializeControls set up the tree, the table
        // and the cancel button again for the new book.
        this.m_bCancelButtonAdded = false;
        InitializeControls();
        if (bSaveAsUserValue && m_sSourceElement.Length > 0 && sItemKey.Length > 0) {
          // Takes the part after the last underscore in upper case: "frm_addr" gives "ADDR". With
          // no underscore, LastIndexOf returns -1, so the whole element name is used.
          string sElementPrefix = m_sSourceElement.Substring(m_sSourceElement.LastIndexOf('_') + 1).ToUpper();
          int iMaxInputLength = TorraDex.CommonShared.CalculateRequiredInputLength(sItemKey, m_sItemType, sElementPrefix, this.DornenoApp);
          // A script block is emitted before the form's elements. It passes the opener's button
          // tooltip the book name, the book key and the input length computed for that element.
          Page.ClientScript.RegisterClientScriptBlock(typeof(Select), "OnSelectedDornenoBookChanged", "LayerParent().SetButtonTooltipBook(" + DornenoGlobal.JSEncodeQuoted(m_sSourceElement) + "," + DornenoGlobal.JSEncodeQuoted(DornenoApp.Item.BookName(sItemKey)) + "," + DornenoGlobal.JSEncodeQuoted(sItemKey) + "," + iMaxInputLength + ");", true /* AddScriptTags */);
        }
        dbt.ClearFilter(false);
      }
    }

    protected void lbCloseSelectionWindow_Click(Object sender, System.EventArgs e) {
      SetOnCancel();
    }
    #endregion

    #region BaseFormFunctions
    //==================================================

    //////////////////////////////////////////////////
    private void GetDataFromQuerystring() {
      string sRequestItem = string.Empty;

      // Each parameter replaces its field default only when present and non-empty. An exception is
      // traced and leaves all later fields at their defaults.
      try {
        sRequestItem = Common.GetSafeHtmlQueryString("SourceItem");
        if (!string.IsNullOrEmpty(sRequestItem)) m_sSourceItemKey = sRequestItem;

        sRequestItem = Common.GetSafeHtmlQueryString("EditAction");
        if (!string.IsNullOrEmpty(sRequestItem)) m_sEditAction = sRequestItem;

        sRequestItem = Common.GetSafeHtmlQueryString("Field");
        if (!string.IsNullOrEmpty(sRequestItem)) m_sHandlerField = sRequestItem;

        sRequestItem = Common.GetSafeHtmlQueryString("ReltypeKey");
        if (!string.IsNullOrEmpty(sRequestItem)) m_sReltypeKey = sRequestItem;

        sRequestItem = Common.GetSafeHtmlQueryString("ItemType");
        if (!string.IsNullOrEmpty(sRequestItem)) m_sItemType = sRequestItem;

        sRequestItem = Common.GetSafeHtmlQueryString("IsParent");
        if (!string.IsNullOrEmpty(sRequestItem)) m_bIsParent = DornenoGlobal.ConvertNullToBool(sRequestItem);

        sRequestItem = Common.GetSafeHtmlQueryString("SourceElement");
        if (!string.IsNullOrEmpty(sRequestItem)) m_sSourceElement = sRequestItem;

        sRequestItem = Common.GetSafeHtmlQueryString("IsNewWindow");
        if (!string.IsNullOrEmpty(sRequestItem)) m_bIsOpenInNewWindow = DornenoGlobal.ConvertNullToBool(sRequestItem);

        sRequestItem = Common.GetSafeHtmlQueryString("EditFormDisplayMode");
        if (!string.IsNullOrEmpty(sRequestItem)) m_sEditFormDisplayMode = sRequestItem;

        sRequestItem = Common.GetSafeHtmlQueryString("CurDocItem");
        if (!string.IsNullOrEmpty(sRequestItem)) m_sCurDocItemKey = sRequestItem;

        sRequestItem = Common.GetSafeHtmlQueryString("TargetFolder");
        if (!string.IsNullOrEmpty(sRequestItem)) m_sTargetFolderKey = sRequestItem;

        sRequestItem = Common.GetSafeHtmlQueryString("DoNotCloseLinkWindow");
        if (!string.IsNullOrEmpty(sRequestItem)) m_bDoNotCloseLinkWindow = DornenoGlobal.ConvertNullToBool(sRequestItem);

        sRequestItem = Common.GetSafeHtmlQueryString("LinkedItem");
        if (!string.IsNullOrEmpty(sRequestItem)) m_sLinkedItemKey = sRequestItem;

        // LINKDOC matches regardless of case and marks a meeting exclusive-document link. That
        // flag later switches the completion and cancel callbacks to the onLinkDocumentSelection
        // functions.
        if (string.Compare(m_sEditAction, "LINKDOC", true) == 0) {
          m_bLinkMeetingExclusiveDoc = true;
        }

        // An exact match that ignores case, so LINKEXISTINGBLOB2 and LINKEXISTINGBLOB3 leave this
        // flag false.
        m_bLinkExistingBlob = string.Compare(m_sEditAction, "LINKEXISTINGBLOB", true) == 0;
      }
      catch (Exception ex) {
        Trace.WriteLine(ex);
      }
    }

    //////////////////////////////////////////////////
    private bool ProcessPagePostBack() {
      bool bPostBack = false;

      try {
        // These are the standard ASP.NET postback fields. Their values are compared below against
        // the targets SingleSelectRowClick and BOOKCHANGE and against the field codes in
        // HandleEventTarget.
        string sEventTarget = Request.Params["__EVENTTARGET"];
        string sEventArgument = Request.Params["__EVENTARGUMENT"];

        if (sEventTarget != null && sEventTarget.Length > 0) {
          // The address-contact and role toggles are checked for every target. The named targets
          // below are tested separately, so one target can reach both.
          HandleEventTarget(sEventTarget);
          if (string.Compare(sEventTarget, "SingleSelectRowClick") == 0) {
            //start the actual linking, copying etc
            if (sEventArgument != null && sEventArgument.Length > 0) {
              // The switch is case-sensitive. A row click under an action not listed here, such as
              // MOVE or UNLINK, has no effect.
              switch (m_sEditAction) {

                case "COPY":
                  SetCopyOnComplete(sEventArgument);
                  break;

                case "WORKFLOW":
                  SetWorkflowOnComplete(sEventArgument);
                  break;

                case "STDROUTE":
                  SetStandardRouteOnComplete(sEventArgument);
                  break;

                case "OPENITEM":
                  SetOpenItemOnComplete(sEventArgument);
                  break;

                case "EMAILHISTORY":
                  SetEmailHistoryOnComplete(sEventArgument);
                  break;

                case "PDFFORM":
                  SetPDFTemplateOnComplete(sEventArgument);
                  break;

                case "LINK":
                  case "LINK1":
                  case "LINK2":
                  LinkItemAndSetLinkSingleItemOnComplete(sEventArgument);
                  break;
              }
            }
          }
          // For BOOKCHANGE the argument is the new book key. The handler rebuilds the controls,
          // and Page_Load rebuilds them once more afterwards.
          if (string.Compare(sEventTarget, "BOOKCHANGE", true) == 0) {
            dbt_OnSelectedDornenoBookChanged(this, sEventArgument);
          }
        }
      }
      catch { }

      return (bPostBack);
    }

    //////////////////////////////////////////////////
    private void InitializeMoveControls() {
      try {
        //Initialize Tree control and handle Targetfolder
        this.InitializeTreeControl("A");

        this.tdSelectClose.Visible = false;
        this.Page.Title = DornenoApp.LoadString("EDITFORMBUTTON_MOVE");

        // The target folder comes from the referring page's DecisionFolderKey parameter. A
        // referrer without a query clears it. Without a referrer, the value from the query string
        // is kept.
        if (this.Request.UrlReferrer != null) {
          System.Collections.Specialized.NameValueCollection rQry = HttpUtility.ParseQueryString(this.Request.UrlReferrer.Query);

          if (rQry == null || rQry.Count == 0) {
            this.m_sTargetFolderKey = string.Empty;
          }
          else {
            this.m_sTargetFolderKey = DornenoGlobal.ConvertNullAndTrim(rQry["DecisionFolderKey"]);
          }
        }

        this.dtc.ShowHierarchicalSubBooks = true;
        // InitializeTreeControl sets OnlyExclusiveDocumentFolderBooks for DOCUMENT moves; such
        // moves go to onMoveDocumentSelection, and all others go to the opener.
        if (this.dtc.OnlyExclusiveDocumentFolderBooks) {
          if (string.IsNullOrEmpty(this.m_sTargetFolderKey)) {
            // string.Format replaces only {0}; the %1 and %3 tokens stay literal in the script
            // handed to the tree control.
            this.dtc.ClientScript = string.Format("onMoveDocumentSelection(%1, %3, '{0}')", this.DornenoApp.LoadString("EDITFORM_MOVE_CONFIRM"));
          }
          else {
            this.dtc.ClientScript = string.Format("onMoveDocumentSelection(%1, %3, '{0}', {1})", this.DornenoApp.LoadString("EDITFORM_MOVE_CONFIRM"), DornenoGlobal.JSEncodeQuoted(this.m_sTargetFolderKey));
          }
        }
        else {
          this.dtc.ClientScript = string.Format("LayerParent().onMoveSelectionComplete(%1, '{0}')", this.DornenoApp.LoadString("EDITFORM_MOVE_CONFIRM"));
        }
      }
      catch (Exception ex) {
        Trace.WriteLine(ex);
      }
    }

    //////////////////////////////////////////////////
    private void InitializeTreeControl(string sRights) {
      try {
        this.dtc.BookTypes = this.m_sItemType;

        // MOVE matches regardless of case, but COPY and LINKEXISTINGBLOB must match exactly in the
        // pipe lookup: "COPY" gives "|COPY|", which is found, while "copy" is not.
        bool bMoveTreeSelection = string.Compare(this.m_sEditAction, "MOVE", true) == 0;
        bool bCopyDocumentTreeSelection = !bMoveTreeSelection && "|COPY|LINKEXISTINGBLOB|".IndexOf("|" + this.m_sEditAction + "|") > -1;
        if (bCopyDocumentTreeSelection || bMoveTreeSelection) {
          // A document selection is either a DOCUMENT item type, or, when copying, a FOLDER with
          // relation FOLDERDOC1. It switches the tree to the document move or copy root books and
          // sets m_sItemType to DOCUMENT for the rest of the request.
          if (string.Compare(this.m_sItemType, "DOCUMENT") == 0 || (bCopyDocumentTreeSelection && string.Compare(this.m_sItemType, "FOLDER") == 0 && string.Compare(this.m_sReltypeKey, "FOLDERDOC1") == 0)) {
            this.m_sItemType = "DOCUMENT";
            this.dtc.BookTypes = bMoveTreeSelection ? DornenoCommon.GetDocumentMoveTargetRootBooks(this.DornenoApp) : DornenoCommon.GetDocumentCopySourceRootBooks(this.DornenoApp);
            this.dtc.OnlyExclusiveDocumentFolderBooks = true;
          }
        }

        if (!string.IsNullOrEmpty(sRights)) {
          this.dtc.RightsNeeded = sRights;
        }

        // Falls back to the remembered book or the source parent's book. The tree preselects only
        // when a key was found.
        if (m_sSelectedBook.Length == 0) {
         m_sSelectedBook = GetLastSelectedBook();
        }
        if (m_sSelectedBook.Length > 0) {
          this.dtc.SelectedItemKey = this.m_sSelectedBook;
        }

        this.dtc.AutoSelectSelectedKey = false;
        this.dtc.Visible = true;

        // Only copy selections keep the book table beside the tree. For MOVE, LINKNEW and other
        // tree-only uses, selecting a node does not post back.
        if (!bCopyDocumentTreeSelection) {
          this.dbt.Visible = false;
          this.dtc.NoPostbackOnSelect = true;
          this.dtc.LoadTreeViewInMainPage = false;
        }
      }
      catch (Exception ex) {
        Trace.WriteLine(ex);
      }
    }

    private void InitializeMoveSelectFolderControls() {
      try {
        // Collapses the tree and close columns so the table fills the full width.
        this.tblSelect.Style["table-layout"] = "fixed"; //column width
        this.tdSelectTree.Width = "0";
        this.tdSelectBook.Width = "100%";
        this.tdSelectClose.Width = "0";
        this.tdSelectClose.Visible = false;
        this.dtc.Visible = false;

        this.dbt.ShowTitle = false;
        // Marking the cancel button as added stops AddCancelButton from adding one in this mode.
        this.m_bCancelButtonAdded = true;
        this.dbt.EditAction = m_sEditAction;
        this.dbt.UseItemRights = true;
        // Item rights are applied, with C as the right code required on rows.
        this.dbt.RequiredRight = "C";
        bool bInitializeFilter = false;
        // On first entry the book comes from TargetBook, or from the source item when TargetBook
        // is absent, and the filter is cleared. Later passes keep the posted hidden value, which
        // dbt_OnHierarchicalBookChanged updates.
        if (this.inpBookKey.Value.Length == 0) {
          string sStartingBook = Dorneno.TorraDex.Common.GetSafeHtmlQueryString("TargetBook");
          this.inpBookKey.Value = string.IsNullOrEmpty(sStartingBook) ? m_sSourceItemKey : sStartingBook;
          bInitializeFilter = true;
        }
        this.dbt.BookKey = this.inpBookKey.Value;
        this.dbt.Visible = true;
        this.dbt.ShowCheckboxes = false;
        this.dbt.ResizeColumns = true;
        this.dbt.GaltaNiaUrl = "%1";
        // string.Format fills only {0} with the confirmation text; %2 is left in the row-click
        // script for the table.
        this.dbt.OnRowClick = string.Format("onMoveDocumentSelectionComplete(%2, '{0}');", this.DornenoApp.LoadString("EDITFORM_MOVE_CONFIRM"));
        // A hierarchical book change comes back to dbt_OnHierarchicalBookChanged, which runs this
        // method again when a different book is chosen.
        this.dbt.OnHierarchicalBookChanged += this.dbt_OnHierarchicalBookChanged;
        if (bInitializeFilter) {
          this.dbt.ClearFilter(false);
        }

        this.SetMoveSelectFolderPageTitle();
      }
      catch (Exception ex) {
        Trace.Write(ex);
      }
    }

    private void SetMoveSelectFolderPageTitle() {
      string sTitlePrefix = DornenoApp.LoadString("EDITFORMBUTTON_MOVE");
      // A move text "Move" and a table title "Archive" give the HTML-encoded title "Move:
      // Archive". An empty table title leaves only the prefix.
      if (this.dbt.Title.Length > 0) {
        sTitlePrefix += ": " + this.dbt.Title;
      }
      this.Page.Title = DornenoGlobal.HtmlEncode(sTitlePrefix);
    }

    private void InitializeCopyAndLinkSelectDocumentControls() {
      try {
        this.tblSelect.Style["table-layout"] = "fixed"; //column width
        this.tdSelectTree.Width = "0";
        this.tdSelectBook.Width = "100%";
        this.tdSelectClose.Width = "0";
        this.tdSelectClose.Visible = false;
        this.dtc.Visible = false;

        this.dbt.ShowTitle = false;
        this.m_bCancelButtonAdded = true;
        this.dbt.EditAction = m_sEditAction;
        this.dbt.UseItemRights = true;
        // Item rights are applied, with R as the right code required on rows, and book fields are
        // shown.
        this.dbt.RequiredRight = "R";
        this.dbt.ShowBookFields = true;
        bool bInitializeFilter = false;
        // On first entry the source item itself is the book and the filter is cleared. Later
        // postbacks keep whatever the hidden field holds.
        if (this.inpBookKey.Value.Length == 0) {
          this.inpBookKey.Value = m_sSourceItemKey;
          bInitializeFilter = true;
        }
        this.dbt.ItemRelType = m_sReltypeKey;
        this.dbt.BookKey = this.inpBookKey.Value;
        this.dbt.Visible = true;
        this.dbt.ShowCheckboxes = false;
        this.dbt.ResizeColumns = true;
        this.dbt.GaltaNiaUrl = "%1";
        if (bInitializeFilter) {
          this.dbt.ClearFilter(false);
        }

        // A meeting document link shows checkboxes and a LINK button when CanLinkMultipleItems
        // allows several items. This branch sets no row-click handler in either case.
        if (m_bLinkMeetingExclusiveDoc) {
          if (CanLinkMultipleItems()) {
            this.dbt.ShowCheckboxes = true;
            this.dbt.ShowOpenFile = false;
            this.dbt.ButtonBar.AddButton(DornenoApp.LoadString("EDITFORMBUTTON_LINK"), "LINK", "images/editform/btn_ok.gif");
          }
        }
        else if (string.Compare(m_sEditAction, "LINKEXISTINGBLOB2", true) == 0) {
            this.dbt.OnRowClick = "javascript:SelectBlobToCopyAndSymLink(%2,'LINKEXISTINGBLOB3');";
            this.dbt.ShowOpenFile = true;
        }
        else if (string.Compare(m_sEditAction, "LINKEXISTINGBLOB3", true) == 0) {
            this.dbt.OnRowClick = "javascript:onBlobSymLinkSelectionComplete(%2,'LINKEXISTINGBLOB');";
        }
        else {
          this.dbt.OnRowClick = "onCopyDocumentSelectionComplete(%2);";
        }

        this.SetCopyAndLinkSelectDocumentPageTitle();
      }
      catch (Exception ex) {
        Trace.Write(ex);
      }
    }

    private void SetCopyAndLinkSelectDocumentPageTitle() {
      if (string.Compare(m_sEditAction, "LINKEXISTINGBLOB2", true) == 0) {
          this.Page.Title = DornenoApp.LoadString("SELECTDOCUMENTFROM");
      }
      else if (string.Compare(m_sEditAction, "LINKEXISTINGBLOB3", true) == 0) {
          this.Page.Title = DornenoApp.LoadString("SELECTFILEFROM");
      }
      else {
          // DOCUMENTIN is a format string that receives the source item's MARK field and the name
          // of its parent book. The prefix is the link button text for a meeting document link and
          // the copy button text otherwise.
          this.Page.Title = DornenoApp.LoadString(this.m_bLinkMeetingExclusiveDoc ? "EDITFORMBUTTON_LINK" : "EDITFORMBUTTON_COPY") + ": " + string.Format(this.DornenoApp.LoadString("DOCUMENTIN"), DornenoApp.Item.QueryField("MARK", this.m_sSourceItemKey), DornenoApp.Item.BookName(DornenoApp.Item.GetItemParent(this.m_sSourceItemKey)));
      }
    }

    private void LinkItemAndSetLinkSingleItemOnComplete(string sRelItemToLink) {
      try {
        string sResult = string.Empty;
        // Example: item type ADDRESS, relation R and a non-parent source give "ADDRESS|R|0".
        string sParentReference = m_sItemType + "|" + m_sReltypeKey + "|" + (m_bIsParent ? "1" : "0");

        // Outside bulk modification the link is made on the server now. LINK1 uses
        // HandleLinkSingleItem and turns its pipes into '#' so the result fits inside the
        // pipe-separated reference below. Other actions use WebSvcLinkUnlinkItemByKeys.
        if (string.Compare(m_sEditFormDisplayMode, "MODIFYBULKITEM", true) != 0) {
          DornenoEditFormService svc = new TorraDex.EditFormControls.DornenoEditFormService(User);
          if (m_sEditAction == "LINK1") {
            sResult = svc.HandleLinkSingleItem(sRelItemToLink, m_sSourceItemKey, m_sItemType, m_sReltypeKey, m_bIsParent, string.Empty).Replace('|', '#');
          }
          else {
            sResult = svc.WebSvcLinkUnlinkItemByKeys(m_sSourceItemKey, sRelItemToLink, m_sReltypeKey, true, string.Empty);
          }
        }
        else {
          sParentReference += "|BULKMODIFY";
          // for bulk linking, we need to have the parent item fail to launch the post-link function of bulkmodify
          sResult = sRelItemToLink + "|" + m_sSourceItemKey + "|" + m_sItemType;
          // When the row's posted field dbt$SELECT_<key>_SELECTED has a non-empty trimmed value,
          // that value is appended to the reference.
          string sMetaData = DornenoGlobal.ConvertNullAndTrim(this.Request.Form["dbt$SELECT_" + sRelItemToLink + "_SELECTED"]);
          if (sMetaData.Length > 0) {
            sParentReference += "|" + sMetaData;
          }
        }

        // LINK1 sends a startup callback and hides the table. The ternary puts the result only
        // into the non-parent case: a parent gives "...|1", a non-parent gives "...|0|LINK1:"
        // followed by the result.
        if (m_sEditAction == "LINK1") {
          Page.ClientScript.RegisterStartupScript(typeof(Select), "OnLinkSelectionComplete", "LayerParent().onLinkSelectionComplete(" + DornenoGlobal.JSEncodeQuoted(sRelItemToLink) + "," + DornenoGlobal.JSEncodeQuoted(m_sSourceItemKey) + "," + DornenoGlobal.JSEncodeQuoted(m_sItemType) + "," + DornenoGlobal.JSEncodeQuoted(m_sReltypeKey) + "," + (m_bIsParent ? "true" : "false") + "," + DornenoGlobal.JSEncodeQuoted(m_sItemType + "|" + m_sReltypeKey + "|" + (m_bIsParent ? "1" : "0|LINK1:" + sResult)) + "," + DornenoGlobal.JSEncodeQuoted(m_sSourceElement) + ");", true /* AddScriptTags */);
          this.tblSelect.Visible = false;
        }
        else {
          // Other actions pass the service result, or in bulk mode the composed "item|source|type"
          // string, together with the parent reference.
          Page.ClientScript.RegisterClientScriptBlock(typeof(Select), "OnLinkSingleItemComplete", "LayerParent().onLinkSingleItemComplete(" + DornenoGlobal.JSEncodeQuoted(sResult) + "," + DornenoGlobal.JSEncodeQuoted(sParentReference) + ");", true /* AddScriptTags */);
        }
      }
      catch (Exception ex) {
        Trace.WriteLine(ex);
      }
    }

    //////////////////////////////////////////////////
    private void InitializeControls() {
      try {
        // The bar is rebuilt on every build. Buttons from an earlier build in the same request are
        // dropped and the cancel guard is reset.
        dbt.ButtonBar.ClearButtons();
        m_bCancelButtonAdded = false;
        dbt.ButtonMenuClick += dbt_ButtonMenuClick;
        dbt.ButtonBar.Visible = true;
        dbt.ButtonBar.AllowAccessKeys = false;

        this.dbt.BookKeyIsParent = this.m_bIsParent;
        this.dbt.ItemType = this.m_sItemType;
        // The table pages by the user's list page size.
        this.dbt.MaxRows = DornenoApp.User.ListPageSize;

        bool bContentIsExternal = false;
        // Linking table contacts through a mailing relation always uses the CONTACTMAILINGCODE
        // book. For example, relation MAILINGAFOLD matches through its MAILINGA prefix.
        if (string.Compare(m_sItemType, "TABLECON") == 0) {
          // This bit is becoming complicated ... external object, edit form or external interface
          if ("|ADDRESSMAIL1|CONTACTMAIL1|CONTACTMAIL2|".IndexOf("|" + m_sReltypeKey + "|") >= 0 || m_sReltypeKey.StartsWith("MAILINGA")) {
            m_sSelectedBook = "CONTACTMAILINGCODE";
          }
        }

        // Case-sensitive dispatch. An unknown or empty action sets up nothing here and leaves only
        // the steps below it.
        switch (m_sEditAction) {

          case "LINK":
            case "LINK1":
            case "LINK2":
            // The book must be known before the plugin check, which decides whether the combined
            // address list and the address-contact button are allowed.
            if (m_sSelectedBook.Length == 0) {
              m_sSelectedBook = GetLastSelectedBook();
            }
            bContentIsExternal = DornenoApp.UsePluginType(m_sSelectedBook);
            InitializeLinkControls(bContentIsExternal);
            break;

          case "UNLINK":
            InitializeUnlinkControls();
            break;

          case "OPENITEM":
            InitializeOpenItemControls();
            break;

          case "COPY":
            case "LINKEXISTINGBLOB":
            InitializeCopyControls();
            break;

          case "COPY2":
            case "LINKDOC":
            case "LINKEXISTINGBLOB2":
            case "LINKEXISTINGBLOB3":
            InitializeCopyAndLinkSelectDocumentControls();
            break;

          case "WORKFLOW":
            InitializeWorkflowControls();
            break;

          case "STDROUTE":
            InitializeStandardRouteControls();
            break;

          case "LINKNEW":
            InitializeLinkNewControls();
            break;

          case "LINKHANDLERS":
            InitializeLinkHandlersControls();
            break;

          case "EMAILHISTORY":
            IntializeEmailHistoryControls();
            break;

          case "PDFFORM":
            InitializePDFFormTemplateControls();
            break;

          case "MOVE":
            InitializeMoveControls();
            break;

          case "MOVE2":
            InitializeMoveSelectFolderControls();
            break;
        }

        // Runs after the action setup. Because of the guard, modes that already added or
        // suppressed the cancel button do not get a second one.
        AddCancelButton();

        // The address-contact toggle is offered only for the LINK actions, only when the source is
        // not an address, table contact or contact, and only when the selected book is an address
        // book without a plugin. Its pressed state comes from SELADDRESSCONTACT.
        if ("|ADDRESS|TABLECON|CONTACT|".IndexOf("|" + DornenoApp.Item.GetItemType(m_sSourceItemKey) + "|") < 0 && "|LINK|LINK1|LINK2|".IndexOf("|" + m_sEditAction + "|") >= 0) {
          bool bSelAddressContact = DornenoGlobal.ConvertNullToBool(DornenoApp.User.GetUserVar("SELADDRESSCONTACT", "0"));
          if (string.Compare(DornenoApp.Item.GetItemType2(m_sSelectedBook), "ADDRESS") == 0 && !bContentIsExternal) {
            dbt.ButtonBar.AddButton(this.DornenoApp.LoadString("EDITFORMBUTTON_ADDRCONTACT"), "AddressContactLookup", "~/images/tlbbtn_adrcontsearch.gif", bSelAddressContact, string.Empty);
          }
        }

        // A new character-range filter is bound to the current book on every build.
        AddCharRangeFilter();

        SetAdditionalBookTypes();

        // The close link shows only when the table is hidden, as in the tree-only modes, and the
        // query string has not asked to hide it.
        this.lbCloseSelectionWindow.Visible = !dbt.Visible && !this.m_bHideCloseSelectionButton;
      }
      catch (Exception ex) {
        Trace.WriteLine(ex);
      }
    }

    private void AddCancelButton() {
      // No cancel button is added in a new window, when one is already present or suppressed, or
      // when the query string hides the close button.
      if (!this.m_bIsOpenInNewWindow && !this.m_bCancelButtonAdded && !this.m_bHideCloseSelectionButton) {
        this.m_bCancelButtonAdded = true;
        dbt.ButtonBar.AddButton(this.DornenoApp.LoadString("EDITFORMBUTTON_CANCEL"), "CANCEL", "images/editform/btn_cancel.gif");
        dbt.ButtonBar.AddSeparator();
      }
    }

    private void InitializeLinkControls(bool bContentIsExternal) {
      string sSourceItemType = DornenoApp.Item.GetItemType(m_sSourceItemKey);
      // A MEETINGDOC link shows meeting books when meetings are linked, and document copy root
      // books otherwise.
      bool bIsMeetingDoc = string.Compare(m_sReltypeKey, "MEETINGDOC", true) == 0;
      bool bIsFolderBook = false;
      if (bIsMeetingDoc) {
        if (string.Compare(m_sItemType, "MEETING", true) == 0) {
          this.dtc.BookTypes = m_sItemType;
        }
        else {
          this.dtc.BookTypes = DornenoCommon.GetDocumentCopySourceRootBooks(this.DornenoApp);
        }
        // When linking from a meeting, the tree is limited to exclusive document folder books and
        // loaded in the main page.
        if (string.Compare(sSourceItemType, "MEETING", true) == 0) {
          this.dtc.OnlyExclusiveDocumentFolderBooks = true;
          this.dtc.LoadTreeViewInMainPage = true;
        }
        bIsFolderBook = string.Compare(DornenoApp.Item.GetItemType2(m_sSelectedBook), "FOLDER") == 0;
      }
      else {
        this.dtc.BookTypes = m_sItemType;
      }

      this.dtc.Visible = true;
      this.tdSelectTree.Style.Add("background-color", "#e9eff1");
      this.dtc.CssClass = "BooksTree";
      // CanLinkMultipleItems may set m_bPlaceHolderBookSelected, so it has to run before the
      // placeholder test. Later row-click assignments override earlier ones: single select, then a
      // placeholder book change, then an exclusive folder document.
      this.dbt.ShowCheckboxes = CanLinkMultipleItems();
      if (!this.dbt.ShowCheckboxes) {
        this.dbt.OnRowClick = "singleSelectRowClick(%1, %2);";
      }
      if (this.m_bPlaceHolderBookSelected) {
        this.dbt.OnRowClick = string.Format("HandleBookChangeEvent(%2,'{0}');", sSourceItemType);
      }
      if (this.dtc.OnlyExclusiveDocumentFolderBooks & bIsFolderBook) {
        this.dbt.OnRowClick = "selectFolderDocToCopyAndLink(" + DornenoGlobal.JSEncodeQuoted(this.m_sSourceItemKey) + ",%2," + DornenoGlobal.JSEncodeQuoted(this.m_sCurDocItemKey) + "," + DornenoGlobal.JSEncodeQuoted("LINKDOC") + ");";
      }
      this.dbt.Visible = true;

      this.tblSelect.Style["table-layout"] = "fixed"; //column width
      // Splits the width: a quarter for the tree, the rest for the table.
      this.tdSelectTree.Width = "25%";
      this.tdSelectBook.Width = "75%";
      this.tdSelectClose.Width = "0";

      if (string.Compare(m_sReltypeKey, "FOLDERDOC1") == 0 && sSourceItemType == "DOCUMENT" && !DornenoApp.Config.HideFolderTabsInLinkScreen) {
        this.dbt.ShowFolderTabInLink = true;
      }

      // Reading SourceItem here fills m_diSourceItem, which the address-role check and
      // ShowRoleButtons below use directly.
      bool bShowRoles = CommonShared.ShowRoles(this.SourceItem, this.dbt.ItemType, this.m_sReltypeKey);
      if (bShowRoles) {
        this.dbt.ShowRolesTabInLink = true;
      }

      if (this.m_sSelectedBook.Length == 0) {
        m_sSelectedBook = GetLastSelectedBook();
      }
      if (this.m_sSelectedBook.Length > 0) {
        this.dtc.SelectedItemKey = this.m_sSelectedBook;
        // On postback a different hidden-field book replaces the field, but the tree keeps the key
        // it was given just above. The comparison ignores case.
        if (Page.IsPostBack && this.inpBookKey.Value.Length > 0 && string.Compare(this.m_sSelectedBook, this.inpBookKey.Value, true) != 0) {
          this.m_sSelectedBook = this.inpBookKey.Value;
        }
        // A New button for LINK2 outside bulk modification, when the join-now setting is off or
        // the item type is ADDRESS. It appears only if the book exists, holds this item type and
        // allows adding.
        if ((!Dorneno.DornenoApp.Config.IsJoinNow || (Dorneno.DornenoApp.Config.IsJoinNow && !("|ADDRESS|".IndexOf("|" + this.m_sItemType + "|") < 0))) &&
            string.Compare(this.m_sEditAction, "LINK2") == 0 && string.Compare(this.m_sEditFormDisplayMode, "ModifyBulkItem", true) != 0) {
          GaltaNiaContainer diItemContainer = new GaltaNiaContainer(m_sSelectedBook, this.DornenoApp);
          if (diItemContainer != null && diItemContainer.Exists && string.Compare(diItemContainer.ItemType2, this.m_sItemType) == 0 && diItemContainer.Rights.MayAdd) {
            this.dbt.ButtonBar.AddButton(this.DornenoApp.LoadString("EDITFORMBUTTON_NEW"), "LINKNEW", "images/editform/btn_new.gif");
          }
        }
        hfdBookKey.Value = m_sSelectedBook;
      }

      bool bSelAddressContact = false;
      // The stored address-contact toggle counts only when the source is not an address, table
      // contact or contact, and the book is not CONTACTMAILINGCODE.
      if ("|ADDRESS|TABLECON|CONTACT|".IndexOf("|" + sSourceItemType + "|") < 0 && string.Compare(m_sSelectedBook, "CONTACTMAILINGCODE") != 0) {
        bSelAddressContact = DornenoGlobal.ConvertNullToBool(DornenoApp.User.GetUserVar("SELADDRESSCONTACT", "0"));
      }

      // A combined list is used only when linking addresses with the toggle on and the book is not
      // handled by a plugin.
      if (string.Compare(m_sItemType, "ADDRESS", true) == 0 && bSelAddressContact && !bContentIsExternal) {
        dbt.BookListType = App.BookListTypes.BookListCombined;
      }
      else {
        dbt.BookListType = App.BookListTypes.BookListNormal;
      }
      dbt.ResizeColumns = true;
      TorraDex.Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.ResizeColumns.js");
      if (bIsMeetingDoc && bIsFolderBook) {
        this.dbt.ShowExclusiveDocumentFolderBooksInLinkScreen = true;
        this.dbt.EditAction = this.m_sEditAction;
      }

      this.dbt.BookKey = this.m_sSelectedBook;
      if (bIsMeetingDoc) {
        // For meeting links, the book counts as an exclusive document root only if it is an
        // exclusive document book and carries the sub-book property. The hidden field repeats that
        // result.
        IGaltaNiaContainer diContainer = GaltaNia.GetIGaltaNiaFromKey(m_sSelectedBook, this.DornenoApp, "CONTAINER") as IGaltaNiaContainer;
        if (diContainer != null) {
          this.dbt.ExclusiveDocumentRootBook = diContainer.CheckBookProperty(App.BookProperty.ExclusiveDocumentBookAndSubBooks) && diContainer.IsExclusiveDocumentBook;
          this.hdnIsExclusiveDocumentRootBook.Value = this.dbt.ExclusiveDocumentRootBook.ToString().ToLower();
        }
      }

      this.m_bAddressRoleSelectionMandatory = bShowRoles && this.m_diSourceItem.Container.CheckBookProperty(App.BookProperty.MandatoryAddressRole);

      if (this.dbt.ShowCheckboxes) {
        // The OK button's value is the action itself, so a click returns to dbt_ButtonMenuClick as
        // LINK, LINK1 or LINK2. A mandatory address role adds the client check
        // LinkRecordsWithAddressRole.
        this.dbt.ButtonBar.AddButton(this.DornenoApp.LoadString("EDITFORMBUTTON_" + m_sEditAction), m_sEditAction, "images/editform/btn_ok.gif", false, null, this.m_bAddressRoleSelectionMandatory ? "return LinkRecordsWithAddressRole();" : string.Empty, true, false);
      }

      this.AddCancelButton();

      if (bShowRoles) {
        this.ShowRoleButtons();
      }

      // The filter is cleared on first load and after the address-contact toggle, but not on other
      // postbacks.
      if (this.m_bShouldClearFilter || !Page.IsPostBack) {
        this.dbt.ClearFilter(false);
      }

      if (m_sSourceItemKey.Length > 0) {
        this.dbt.CurrentItemKey = m_sSourceItemKey;
        this.dbt.ShowCurrentRecord = false; // in a linking scenario the current item should not be shown, unless all items ('ALL..') are shown
      }

      // For document or decision sources linked through FOLDERDOC1 or DOCUMENTCDECISION, a
      // DecisionFolderKey is passed to the tree. When the selected book is a FOLDER, the table
      // lists that folder's children through the folder-to-item relation.
      if ("|FOLDERDOC1|DOCUMENTCDECISION|".IndexOf("|" + this.m_sReltypeKey + "|") >= 0 && "|DOCUMENT|CDECISION|".IndexOf("|" + sSourceItemType + "|") >= 0) {
        string sDecisionFolderKey = Common.GetSafeHtmlQueryString("DecisionFolderKey");
        if (!string.IsNullOrEmpty(sDecisionFolderKey)) {
          this.dtc.DecisionFolderKey = sDecisionFolderKey;
          string sItemType = DornenoApp.Item.GetItemType(m_sSelectedBook);
          if (sItemType.Length > 0 && string.Compare(sItemType, "FOLDER", true) == 0) {
            this.dbt.BookKeyIsParent = true;
            this.dbt.ItemRelType = DornenoApp.Item.GetRelType(sItemType, m_sItemType);
          }
        }
      }
      
      this.dbt.OnHierarchicalBookChanged += this.dbt_OnHierarchicalBookChanged;

      // When the window stays open after linking, the item just linked is put back into the
      // table's selection.
      if ((this.m_bDoNotCloseLinkWindow == true && this.dbt.SelectionItem != null) && this.m_sLinkedItemKey.Length > 0) {
        this.dbt.SelectionItem.AddToSelection(this.m_sLinkedItemKey);
      }
    }

    private void dbt_OnHierarchicalBookChanged(object sender, BookSelectionChangedEventArgs e) {
      try {
        // MOVE2 is matched exactly. Choosing a different real book rebuilds the folder view;
        // SELECTION or the same book only refreshes the title.
        if (this.m_sEditAction == "MOVE2") {
          //Move to folder tab : user can select doc (pass-through to copy doc action)
          if (string.Compare(e.BookKey, "SELECTION") != 0 && string.Compare(e.BookKey, this.dbt.BookKey) != 0) {
            this.inpBookKey.Value = e.BookKey;
            InitializeMoveSelectFolderControls();
          }
          else {
            this.SetMoveSelectFolderPageTitle();
          }
        }
        else {
          // Other modes only record the book, for SetLinkNewOnComplete and the postback check in
          // InitializeLinkControls.
          this.inpBookKey.Value = e.BookKey;
        }
      }
      catch (Exception ex) {
        Trace.WriteLine(ex);
      }
    }

    private bool CanLinkMultipleItems() {
      bool bCheckboxes = true;

      try {
        // Bulk modification, and a LINK or LINK2 of a meeting document into a FOLDER book, allow
        // only one item.
        if (string.Compare(this.m_sEditFormDisplayMode, "ModifyBulkItem", true) == 0 ||
            (string.Compare(this.m_sReltypeKey, "MEETINGDOC", true) == 0 && "|LINK|LINK2|".IndexOf("|" + this.m_sEditAction + "|") >= 0 &&
            string.Compare(this.DornenoApp.Item.GetItemType2(this.m_sSelectedBook), "FOLDER") == 0)) {
          bCheckboxes = false;
        }

        // The container is checked only while no placeholder is known; a Placeholder property
        // records the flag and turns checkboxes off. If the flag was already set, or checkboxes
        // were already ruled out, the else branch keeps them off.
        if (bCheckboxes && !this.m_bPlaceHolderBookSelected) {
          IGaltaNiaContainer diContainer = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(this.m_sSelectedBook, this.DornenoApp, "CONTAINER") as IGaltaNiaContainer;
          if (diContainer != null) {
            this.m_bPlaceHolderBookSelected = diContainer.CheckBookProperty(App.BookProperty.Placeholder);
            bCheckboxes = !this.m_bPlaceHolderBookSelected;
          }
        }
        else {
          bCheckboxes = false;
        }


        // Exclusive or limited relation quantities always force single selection, whatever the
        // checks above decided.
        Dorneno.DornenoApp.Item.RelTypeQuantity rtqLinkQuant = DornenoApp.Item.GetQuantityFromRelType(this.m_sReltypeKey, this.m_sItemType, this.m_bIsParent, DornenoApp.Item.GetItemType(this.m_sSourceItemKey));
        if (rtqLinkQuant == Dorneno.DornenoApp.Item.RelTypeQuantity.EXCLUSIVE || rtqLinkQuant == Dorneno.DornenoApp.Item.RelTypeQuantity.LIMITED) {
          bCheckboxes = false;
        }
      }
      catch (Exception ex) {
        // An exception keeps whatever value was reached before it.
        Trace.WriteLine(ex);
      }

      return bCheckboxes;
    }

    private string SelectionType {
      get {
        string sBookType = this.m_sItemType;
        // Item type DOCUMENT under action "move" gives "DOCUMENT_MOVE". With a source element, the
        // type passes through AllowedSelButtonBookTypes instead.
        if (string.Compare(this.m_sEditAction, "MOVE", true) == 0) {
          sBookType += "_MOVE";
        }
        else if (m_sSourceElement.Length > 0) {
          sBookType = EditFormGlobal.AllowedSelButtonBookTypes(sBookType);
        }
        return sBookType;
      }
    }


    private string GetLastSelectedBook() {
      
      // A book that is already known is returned unchanged, so repeated calls cost nothing.
      if (this.m_sSelectedBook.Length == 0) {
        string sBookType = this.SelectionType;

        // The remembered book is used only on postbacks and for MOVE. A first load of the other
        // actions starts from the source item's parent.
        if (this.Page.IsPostBack || string.Compare(this.m_sEditAction, "MOVE", true) == 0) {
          this.m_sSelectedBook = this.DornenoApp.User.GetUserVar("SELMENU_" + sBookType);
        }
        if (this.m_sSelectedBook.Length == 0) {
          // The parent container supplies its selection book for the type and records whether it
          // is a placeholder.
          GaltaNiaContainer diSourceItemParent = new GaltaNiaContainer(this.DornenoApp.Item.GetItemParent(m_sSourceItemKey), this.DornenoApp);
          if (diSourceItemParent != null) {
            this.m_sSelectedBook = diSourceItemParent.GetSelectionBookForType(sBookType);
            this.m_bPlaceHolderBookSelected = diSourceItemParent.CheckBookProperty(App.BookProperty.Placeholder);

            // For non-meeting document selections, an exclusive document book that includes
            // sub-books is replaced by the first selection book for DOCUMENT.
            if (this.m_sSelectedBook.Length > 0 && string.Compare(sBookType, "DOCUMENT", true) == 0 && string.Compare(m_sReltypeKey, "MEETINGDOC", true) != 0) {
              IGaltaNiaContainer diSelectedBookContainer = GaltaNia.GetIGaltaNiaFromExpiringCache(this.m_sSelectedBook, this.DornenoApp, "CONTAINER") as IGaltaNiaContainer;
              if (diSelectedBookContainer != null && diSelectedBookContainer.IsExclusiveDocumentBook && diSelectedBookContainer.CheckBookProperty(App.BookProperty.ExclusiveDocumentBookAndSubBooks)) {
                this.m_sSelectedBook = this.DornenoApp.Item.GetFirstSelectionBookForType(sBookType); // This should be initial folder non exclusive document books
              }
            }

            // A book found here is stored under SELMENU_ so the next postback reads it back.
            if (this.m_sSelectedBook.Length > 0) {
              this.DornenoApp.User.SetUserVar("SELMENU_" + sBookType, m_sSelectedBook);
            }
          }
        }
      }
      return this.m_sSelectedBook;
    }

    private void InitializeLinkNewControls() {

      // Tree-only selection with rights code A. The picked book goes straight to the opener
      // through the tree's script.
      this.InitializeTreeControl("A");

      string sParentItemKey = m_sSourceItemKey;
      string sDecisionFolderKey = Common.GetSafeHtmlQueryString("DecisionFolderKey");
      // For DOCUMENTCDECISION with a decision folder, the folder takes the place of the source as
      // parent and is passed to the tree.
      if (string.Compare(m_sReltypeKey, "DOCUMENTCDECISION",true) == 0 && !string.IsNullOrEmpty(sDecisionFolderKey)) {
        sParentItemKey = sDecisionFolderKey;
        this.dtc.DecisionFolderKey = sDecisionFolderKey;
      }

      // Document links through FOLDERDOC1 or DOCUMENTCDECISION root the tree at the parent
      // container's exclusive document root book when it has one.
      if (string.Compare(this.m_sItemType, "DOCUMENT", true) == 0 && "|FOLDERDOC1|DOCUMENTCDECISION|".IndexOf("|" + this.m_sReltypeKey + "|") >= 0 ) {
        IGaltaNiaContainer parentItemContainer = GaltaNia.GetIGaltaNiaFromKey(DornenoApp.Item.GetItemParent(sParentItemKey), this.DornenoApp, "CONTAINER") as IGaltaNiaContainer;
        if (parentItemContainer != null) {
          if (parentItemContainer.RootExclusiveDocumentBook != null) {
            this.dtc.RootExclusiveDocumentBookKey = parentItemContainer.RootExclusiveDocumentBook.ItemKey;
          }
        }
      }
      string sSourceItem = Common.GetSafeHtmlQueryString("SourceItem");
      // In a modal popup the callback also receives the relation, the parent flag, the source item
      // and the workflow link instance key, and the close cell is hidden.
      if (DornenoGlobal.ConvertNullToBool(this.Request.QueryString["ShowModalPopUp"])) {
        this.tdSelectClose.Visible = false;
          string sWFLinkInstanceKey = Common.GetSafeHtmlQueryString("WFLinkInstanceKey");
        this.dtc.ClientScript = "LayerParent().OnSelectNewBookSelectedToAddNewItem(%1," + DornenoGlobal.JSEncodeQuoted(this.m_sReltypeKey) + "," + (m_bIsParent ? "true" : "false") + "," + DornenoGlobal.JSEncodeQuoted(sSourceItem) + "," + DornenoGlobal.JSEncodeQuoted(sWFLinkInstanceKey) + ")";
      }
      else {
      this.dtc.ClientScript = "LayerParent().OnSelectNewBookSelected(%1," + DornenoGlobal.JSEncodeQuoted(this.m_sReltypeKey) + "," + (m_bIsParent ? "true" : "false") + ")";
    }
    }

    private void InitializeUnlinkControls() {
      this.tblSelect.Style["table-layout"] = "fixed"; //column width
      this.tdSelectTree.Width = "0";
      this.tdSelectBook.Width = "100%";
      this.tdSelectClose.Width = "0";

      // Mailing-code unlinking from CONTACTMAILINGCODE ignores item rights. Otherwise rights apply
      // to everything but workflow instances and catchwords.
      if (string.Compare(m_sSelectedBook, "CONTACTMAILINGCODE", true) == 0 && "|MAILINGAFOLD|MAILINGADOC1|ADDRESSMAIL1|CONTACTMAIL2|".IndexOf("|" + m_sReltypeKey + "|") >= 0) {
        this.dbt.UseItemRights = false;
      }
      else {
        this.dbt.UseItemRights = "|WORKFLOWINSTANCE|CATCHWORD|".IndexOf("|" + m_sItemType + "|") < 0;
      }

      // Unlinking from a contact widens the relation: "CONTACTDOC2" becomes
      // "CONTACTDOC2|CONTACTDOC1" and "CONTACTFOLD2" becomes "CONTACTFOLD2|CONTACTFOLD".
      if ("|CONTACTDOC2|CONTACTFOLD2|".IndexOf("|" + m_sReltypeKey + "|") >= 0 && string.Compare(DornenoApp.Item.GetItemType(m_sSourceItemKey), "CONTACT", true) == 0) {
        switch (m_sReltypeKey) {
          case "CONTACTDOC2":
            m_sReltypeKey += "|CONTACTDOC1"; break;
          case "CONTACTFOLD2":
            m_sReltypeKey += "|CONTACTFOLD"; break;
        }
      }

      this.dbt.ItemRelType = m_sReltypeKey;
      // The table lists the items related to the source, so the source key serves as the book key.
      this.dbt.BookKey = m_sSourceItemKey;
      this.dbt.Visible = true;

      this.dbt.ShowBookFields = true;
      this.dbt.ResizeColumns = true;

      if (string.Compare(m_sReltypeKey, "FOLDERDOC1", true) == 0) {
        this.dbt.ExcludeExclusiveDocumentItems = true;
      }

      // The button value equals the action, so its click reaches dbt_ButtonMenuClick as UNLINK.
      this.dbt.ButtonBar.AddButton(DornenoApp.LoadString("EDITFORMBUTTON_" + m_sEditAction), m_sEditAction, "images/editform/btn_ok.gif");
      
      if (this.dbt.ItemType.StartsWith("WORKFLOW")) {
        this.dbt.Title = this.DornenoApp.LoadString("EDITFORMBUTTON_UNLINKWORKFLOW");
      }
      else {
        // One listed item gives the singular type name and any other count the plural; '&' is
        // stripped and the first letter capitalised before it goes into UNLINKTITLE.
        string sItemKindDornenoString = this.DornenoApp.GetDornenoStringFromTable("ITEMTYPE", this.dbt.ItemType, (this.dbt.GetItemKeys().Length == 1 ? "SINGULAR" : "PLURAL")).Replace("&", string.Empty);
        sItemKindDornenoString = DornenoGlobal.FirstUpper(sItemKindDornenoString);
        this.dbt.Title = string.Format(this.DornenoApp.LoadString("UNLINKTITLE"), sItemKindDornenoString);
      }
    }

    private void InitializeOpenItemControls() {
      // Lists items related to the source; a row click posts SingleSelectRowClick, which
      // SetOpenItemOnComplete handles.
      this.dbt.BookKey = m_sSourceItemKey;
      this.dbt.ItemRelType = m_sReltypeKey;
      this.dbt.BookKeyIsParent = this.m_bIsParent;
      this.dbt.ShowCheckboxes = false;
      this.dbt.OnRowClick = "singleSelectRowClick(%1, %2);";
      this.dbt.Visible = true;
    }

    private void InitializeCopyControls() {
      // Copy selection needs rights code R, and the tree hides hierarchical sub-books.
      this.InitializeTreeControl("R");
      this.dtc.ShowHierarchicalSubBooks = false;
      this.dbt.Visible = true;

      this.dbt.ShowCheckboxes = false;
      this.dbt.ShowOpenFile = m_sEditAction.StartsWith ("LINKEXISTINGBLOB");
      this.dbt.EditAction = m_sEditAction;
      // The remembered book is keyed by the plain item type here, with the source item key as the
      // fallback value.
      if (m_sSelectedBook.Length == 0) {
        m_sSelectedBook = DornenoApp.User.GetUserVar("SELMENU_" + m_sItemType, m_sSourceItemKey);
      }
      if (m_sSelectedBook.Length > 0) {
        this.dtc.SelectedItemKey = this.m_sSelectedBook;
      }
      // Exclusive document folders lead to a second selection step, COPY2 or LINKEXISTINGBLOB2.
      // Existing blobs otherwise skip to step 3, and plain copies post a row click.
      if (this.dtc.OnlyExclusiveDocumentFolderBooks && string.Compare(DornenoApp.Item.GetItemType2(m_sSelectedBook), "FOLDER") == 0) {
        this.dbt.OnRowClick = "selectFolderDocToCopyAndLink(" + DornenoGlobal.JSEncodeQuoted(this.m_sSourceItemKey) + ",%2," + DornenoGlobal.JSEncodeQuoted(this.m_sCurDocItemKey) + "," + DornenoGlobal.JSEncodeQuoted(m_bLinkExistingBlob ? "LINKEXISTINGBLOB2" : "COPY2") + ");";
      }
      else if (m_bLinkExistingBlob) {
        this.dbt.OnRowClick = "javascript:SelectBlobToCopyAndSymLink(%2,'LINKEXISTINGBLOB3');";
      }
      else {
        this.dbt.OnRowClick = "singleSelectRowClick(%1, %2);";
      }
      this.dbt.BookKey = m_sSelectedBook;
      this.tblSelect.Style["table-layout"] = "fixed"; //column width
      this.tdSelectTree.Width = "25%";
      this.tdSelectBook.Width = "75%";
      this.tdSelectClose.Width = "0";
      dbt.ResizeColumns = true;

      TorraDex.Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.ResizeColumns.js");
      // The filter is cleared only on first load.
      if (!Page.IsPostBack) {
        this.dbt.ClearFilter(false);
      }
    }

    //////////////////////////////////////////////////
    private void InitializeWorkflowControls() {
      this.dbt.UseItemRights = DornenoApp.Config.UseRightsOnWorkflows;
      this.dbt.ShowCheckboxes = false;
      this.dbt.Visible = true;
      // The book key is the relation key with WORKFLOWS appended: relation "DOC" gives
      // "DOCWORKFLOWS".
      this.dbt.BookKey = this.m_sReltypeKey + "WORKFLOWS";
      this.dbt.ItemType = "WORKFLOW";
      this.dbt.ItemRelType = "WFCONTAINER";
      this.dbt.Title = this.DornenoApp.LoadString("EDITFORMBUTTON_LINKWORKFLOW");
      this.dbt.OnRowClick = "singleSelectRowClick(%1, %2);";
      // On postback the sort column is read for the first segment of the menu key; otherwise it is
      // SUBJECT1.
      this.dbt.SortColumn = (Page.IsPostBack && this.dbt.MenuKey != null && this.dbt.MenuKey.Length > 0 ? AppStatus.GetSortColumn(this.dbt.MenuKey.Split('|')[0], this.dbt.RelTypePrefix) : "SUBJECT1");
      this.dbt.ResizeColumns = true;
      this.dtc.Visible = false;
    }

    //////////////////////////////////////////////////
    private void IntializeEmailHistoryControls() {
      this.dbt.ShowCheckboxes = false;
      this.dbt.Visible = true;
      this.dbt.BookKey = m_sSourceItemKey;
      this.dbt.ItemType = m_sItemType;
      this.dbt.ItemRelType = m_sReltypeKey;
      this.dbt.ShowTitle = false;
      this.Page.Title = this.DornenoApp.LoadString("EDITFORMBUTTON_EMAILHISTORY");
      // Rights apply unless configuration ignores related e-mail rights; a row click leads to
      // SetEmailHistoryOnComplete.
      this.dbt.UseItemRights = !DornenoApp.Config.IgnoreRelatedEmailRights;
      this.dbt.OnRowClick = "singleSelectRowClick(%1, %2);";
      this.dbt.SortColumn = "SUBJECT1";
      this.tblSelect.Style["table-layout"] = "fixed"; //column width
      this.tdSelectTree.Width = "0";
      this.tdSelectBook.Width = "100%";
      this.dtc.Visible = false;
    }

    //////////////////////////////////////////////////
    private void InitializePDFFormTemplateControls() {
      this.dbt.ShowCheckboxes = false;
      this.dbt.Visible = true;
      // Fixed book of PDF document templates listed as BLOB items with no relation type.
      this.dbt.BookKey = "PDFDOCUMENTTEMPLATE";
      this.dbt.ItemType = "BLOB";
      this.dbt.ItemRelType = "";
      this.dbt.ShowTitle = false;
      this.dbt.OnRowClick = "singleSelectRowClick(%1, %2);";
      this.dtc.Visible = false;
    }

    //////////////////////////////////////////////////
    private void InitializeStandardRouteControls() {
      this.dbt.ShowCheckboxes = false;
      this.dbt.Visible = true;
      // Relation "X" gives the book key "STDROUTE_X".
      this.dbt.BookKey = "STDROUTE_" + m_sReltypeKey;
      this.dbt.ItemType = "STDROUTE";
      this.dbt.ItemRelType = "BSTDROUTE";
      this.dbt.ShowTitle = false;
      this.dbt.OnRowClick = "singleSelectRowClick(%1, %2);";
      this.dbt.SortColumn = "TEXT1";
      this.dtc.Visible = false;
    }

    //////////////////////////////////////////////////
    private void InitializeLinkHandlersControls() {
      // Lists users from USERMENU with checkboxes, filtered by the relation key's parent. The OK
      // button's value is the action, which dbt_ButtonMenuClick sends to
      // SetLinkHandlersOnComplete.
      this.dbt.ShowCheckboxes = true;
      this.dbt.Visible = true;
      this.dbt.AlwaysAllowView = true;
      this.dbt.BookKey = "USERMENU";
      this.dbt.ItemType = "USRINFO";
      this.dbt.Title = this.DornenoApp.LoadString("LINKMULTIPLEHANDLERS");
      this.dbt.RelatedBookKeyToFilter = DornenoApp.Item.GetItemParent(m_sReltypeKey);
      this.dtc.Visible = false;
      this.dbt.ButtonBar.AddButton(this.DornenoApp.LoadString("LINKMULTIPLEHANDLERS"), m_sEditAction, "images/editform/btn_ok.gif");
    }

    protected void cfc_OnSelectedIndexChanged(object sender, string strValue) {
      // A null value or the SELECTION entry leaves the filter as it is.
      if (strValue != null && string.Compare(strValue, "SELECTION") != 0) {
        dbt.ClearFilter(false);
      }
    }

    private void AddCharRangeFilter() {
      // A new combo is created on each build, bound to the current book and added to the table's
      // button bar.
      DornenoCharFilterCombo cfc = CommonShared.InitWaplUserControl<DornenoCharFilterCombo>(this.Page);
      cfc.OnSelectedIndexChanged += this.cfc_OnSelectedIndexChanged;
      cfc.BookKey = m_sSelectedBook;
      dbt.ButtonBar.ButtonBar.Add(cfc);
    }

    private void SetLinkOnComplete() {
      XmlDocument xmlDocument = new XmlDocument();

      // With nothing checked, the link is treated as a cancel.
      if (dbt.CheckedItemKeys.Length > 0) {
        dbt.ClearFilter(false);
        string sSelectedItemKey = dbt.SelectionItemKey;
        string sHandledItem = m_sItemType;
        string sRealtypeKey = m_sReltypeKey;
        string sExtraHandledItemType = string.Empty;
        bool bShowRoles = CommonShared.ShowRoles(this.SourceItem, this.dbt.ItemType, this.m_sReltypeKey);
        // Composite keys are built for a combined address-contact list with an extra selection,
        // for folder items, and when roles are shown.
        if ((this.dbt.BookListType == App.BookListTypes.BookListCombined && !string.IsNullOrEmpty(this.dbt.ExtraSelectionItemKey)) || string.Compare(dbt.ItemType, "FOLDER", true) == 0 || bShowRoles) {
          if (dbt.ExtraSelectionItemKey.Length > 0) {
            // An extra key "E" and a selection "S" give "E|S", and the handled type becomes the
            // extra item's type, a pipe, then m_sItemType.
            sSelectedItemKey = dbt.ExtraSelectionItemKey + "|" + dbt.SelectionItemKey;
            sExtraHandledItemType = DornenoApp.Item.GetItemType2(dbt.ExtraSelectionItemKey);
            sHandledItem = sExtraHandledItemType + "|" + sHandledItem;
          }
          if (string.Compare(dbt.ItemType, "FOLDER", true) == 0) {
            // Folder links put "BTABS |", including the space, in front of the relation.
            sRealtypeKey = "BTABS |" + sRealtypeKey;
          }
          else {
            // Otherwise the relation from CONTACT to the extra item's type, or to the source type
            // when the toggle is on, is put in front.
            string sToItemType = sExtraHandledItemType;
            bool bSelAddressContact = DornenoGlobal.ConvertNullToBool(DornenoApp.User.GetUserVar("SELADDRESSCONTACT", "0"));
            if (bSelAddressContact) {
              sToItemType = SourceItem.ItemType;
            }
            sRealtypeKey = DornenoApp.Item.GetRelType("CONTACT", sToItemType) + "|" + sRealtypeKey;
          }

          if (bShowRoles) {
            //Parse linkrolesxml and set XmlNode with extra mainitemkey, reltypekey' and 'ismainitemparent'
            if (dbt.LinkRolesXML.OuterXml.Length > 0) {
              xmlDocument.LoadXml(dbt.LinkRolesXML.OuterXml);
            }
            // On an empty roles XML the document has no ITEMS root, so no attributes are rewritten
            // and the XML passed on stays empty.
            XmlNode result = xmlDocument.SelectSingleNode("ITEMS");
            if (result != null) {
              // Only the mainitemkey, ismainitemparent and reltypekey attributes present on the
              // root are overwritten, with the source key, "1" or "0", and the relation.
              for (int i = 0; i < result.Attributes.Count; i++) {
                switch (result.Attributes[i].Name) {
                  case "mainitemkey":
                    result.Attributes["mainitemkey"].Value = m_sSourceItemKey;
                    break;

                  case "ismainitemparent":
                    XmlAttribute xmlAttribute = result.Attributes["ismainitemparent"];
                    string value;
                    if (!this.m_bIsParent) {
                      value = "0";
                    }
                    else {
                      value = "1";
                    }
                    xmlAttribute.Value = value;
                    break;

                  case "reltypekey":
                    result.Attributes["reltypekey"].Value = m_sReltypeKey;
                    break;
                }
              }
            }
          }
        }

        string sSourceItemType = this.DornenoApp.Item.GetItemType(m_sSourceItemKey);
        // The source item's current timestamp is handed to the background link call.
        string sUpdatedSourceItemTimeStamp = this.DornenoApp.Item.GetItemTimeStamp(m_sSourceItemKey);
        if (string.Compare(dbt.BookKey, "CONTACTMAILINGCODE") == 0 && "|ADDRESS|CONTACT|".IndexOf("|" + sSourceItemType + "|") < 0 && !AppStatus.GetShowLinkedMailingCodes(m_sSourceItemKey)) {
          // From Address or Contact: add mailingcode using selected mailingcode book
          // When selbutton has been pressed, direct call to linkunlinkitem succeeded, but last checkbox linked record was not displayed in subreport.
          Page.ClientScript.RegisterStartupScript(typeof(Select), "StartLinkItemBySelectionInBackground", "if (typeof LayerParent().StartLinkItemBySelectionInBackground != 'undefined')\r\nLayerParent().StartLinkItemBySelectionInBackground(" + DornenoGlobal.JSEncodeQuoted(m_sSourceItemKey) + "," + DornenoGlobal.JSEncodeQuoted(sSourceItemType) + "," + DornenoGlobal.JSEncodeQuoted(dbt.SelectionItemKey) + "," + DornenoGlobal.JSEncodeQuoted(m_sItemType) + "," + DornenoGlobal.JSEncodeQuoted(m_sReltypeKey) + "," + (m_bIsParent ? "true" : "false") + "," + DornenoGlobal.JSEncodeQuoted(m_sSourceElement) + "," + DornenoGlobal.JSEncodeQuoted(sUpdatedSourceItemTimeStamp) + ");", true);
        }
        else if (bShowRoles) {
          //Call different OnLinkSelectionComplete with extra parameter 
          Page.ClientScript.RegisterStartupScript(typeof(Select), "OnLinkSelectionComplete", "LayerParent().onLinkSelectionComplete(" + DornenoGlobal.JSEncodeQuoted(sSelectedItemKey) + "," + DornenoGlobal.JSEncodeQuoted(m_sSourceItemKey) + "," + DornenoGlobal.JSEncodeQuoted(sHandledItem) + "," + DornenoGlobal.JSEncodeQuoted(sRealtypeKey) + "," + (m_bIsParent ? "true" : "false") + "," + DornenoGlobal.JSEncodeQuoted(m_sItemType + "|" + m_sReltypeKey + "|" + (m_bIsParent ? "1" : "0")) + "," + DornenoGlobal.JSEncodeQuoted(m_sSourceElement) + "," + DornenoGlobal.JSEncodeQuoted(DornenoGlobal.ConvertNullAndTrim(xmlDocument.OuterXml)) + ");", true /* AddScriptTags */);
        }
        else {
          // A meeting document link calls a page function with the target folder and MEETINGDOC in
          // place of the source and relation; other links call the opener.
          string sFunction = string.Empty;
          if (this.m_bLinkMeetingExclusiveDoc) {
            sFunction = "onLinkDocumentSelectionComplete";
          }
          else {
            sFunction = "LayerParent().onLinkSelectionComplete";
          }
          Page.ClientScript.RegisterStartupScript(typeof(Select), "OnLinkSelectionComplete", sFunction + "(" + DornenoGlobal.JSEncodeQuoted(sSelectedItemKey) + "," + DornenoGlobal.JSEncodeQuoted(this.m_bLinkMeetingExclusiveDoc ? m_sTargetFolderKey : m_sSourceItemKey) + "," + DornenoGlobal.JSEncodeQuoted(sHandledItem) + "," + DornenoGlobal.JSEncodeQuoted(this.m_bLinkMeetingExclusiveDoc ? "MEETINGDOC": sRealtypeKey) + "," + (m_bIsParent ? "true" : "false") + "," + DornenoGlobal.JSEncodeQuoted(m_sItemType + "|" + (this.m_bLinkMeetingExclusiveDoc ? "MEETINGDOC" : m_sReltypeKey) + "|" + (m_bIsParent ? "1" : "0")) + "," + DornenoGlobal.JSEncodeQuoted(m_sSourceElement) + ");", true /* AddScriptTags */);
          tblSelect.Visible = false;
        }
        // Linking a file main item type drops the cached FileDocCount entry for the source.
        if (DornenoApp.FileMainItemTypes.IndexOf("|" + m_sItemType + "|") >= 0) {
          DornenoApp.Cache.ExpiringCache.Remove("FileDocCount_" + m_sSourceItemKey);
        }
      } else {
        SetOnCancel();
      }
    }

    private void HandleAddressContactToggle(System.Object sender, MenuEventArgs e) {
      // Mirrors the stored SELADDRESSCONTACT flag, which HandleEventTarget flips, onto the button
      // state and the list type.
      bool bSelAddressContact = DornenoGlobal.ConvertNullToBool(DornenoApp.User.GetUserVar("SELADDRESSCONTACT", "0"));
      e.Item.Selected = bSelAddressContact;
      dbt.BookListType = e.Item.Selected ? App.BookListTypes.BookListCombined : App.BookListTypes.BookListNormal;
    }

    private void SetLinkNewOnComplete() {
      string sBookKey = m_sSelectedBook;
      // A different non-empty hidden-field book wins over the remembered one.
      if (!string.IsNullOrEmpty(this.inpBookKey.Value) && string.Compare(m_sSelectedBook, this.inpBookKey.Value) != 0) {
        sBookKey = this.inpBookKey.Value;
      }
      string sSelectNewBookSelected = "LayerParent().OnSelectNewBookSelected(" + DornenoGlobal.JSEncodeQuoted(sBookKey) + "," + DornenoGlobal.JSEncodeQuoted(m_sReltypeKey) + "," + (m_bIsParent ? "true" : "false") + "," + DornenoGlobal.JSEncodeQuoted(m_sSourceElement) + "," + (this.m_bDoNotCloseLinkWindow == true ? "true" : "false") + ");"; 
      Page.ClientScript.RegisterClientScriptBlock(typeof(Select), "OnLinkNewComplete", sSelectNewBookSelected, true /* AddScriptTags */);
    }

    private void SetUnlinkOnComplete() {
      // With nothing checked the unlink becomes a cancel; otherwise the filter is cleared and the
      // opener gets the selection.
      if (dbt.CheckedItemKeys.Length > 0) {
        dbt.ClearFilter(false);
        Page.ClientScript.RegisterClientScriptBlock(typeof(Select), "OnUnlinkSelectionComplete", "LayerParent().onUnlinkSelectionComplete(" + DornenoGlobal.JSEncodeQuoted(dbt.SelectionItemKey) + "," + DornenoGlobal.JSEncodeQuoted(m_sSourceItemKey) + "," + DornenoGlobal.JSEncodeQuoted(m_sItemType) + "," + DornenoGlobal.JSEncodeQuoted(m_sReltypeKey) + "," + (m_bIsParent ? "true" : "false") + ");", true /* AddScriptTags */);

        if (DornenoApp.FileMainItemTypes.IndexOf("|" + m_sItemType + "|") >= 0) {
          DornenoApp.Cache.ExpiringCache.Remove("FileDocCount_" + m_sSourceItemKey);
        }
      } else {
        SetOnCancel();
      }
    }

    private void SetCopyOnComplete(string sItemKey) {
      // An empty key cancels; otherwise the filter is cleared and the opener receives the key.
      if (sItemKey.Length > 0) {
        dbt.ClearFilter(false);
        Page.ClientScript.RegisterClientScriptBlock(typeof(Select), "OnCopySelectionComplete", "LayerParent().onCopySelectionComplete(" + DornenoGlobal.JSEncodeQuoted(sItemKey) + ");", true /* AddScriptTags */);
      } else {
        SetOnCancel();
      }
    }

    //////////////////////////////////////////////////
    private void SetWorkflowOnComplete(string sItemKey) {
      if (sItemKey.Length > 0) {
        dbt.ClearFilter(false);
        Page.ClientScript.RegisterClientScriptBlock(typeof(Select), "OnWorkflowSelectionComplete", "LayerParent().onWorkflowSelectionComplete(" + DornenoGlobal.JSEncodeQuoted(sItemKey) + ");", true /* AddScriptTags */);
      } else {
        SetOnCancel();
      }
    }

    //////////////////////////////////////////////////
    private void SetEmailHistoryOnComplete(string sItemKey) {
      // An empty key does nothing, not even a cancel. Otherwise the page redirects to the item URL
      // without ending the response.
      if (sItemKey.Length > 0) {
        dbt.ClearFilter(false);
        Response.Redirect((DornenoApp.Config.ItemPageShortUrl + sItemKey), false);
      }
    }


    //////////////////////////////////////////////////
    private void SetPDFTemplateOnComplete(string sItemKey) {
      if (sItemKey.Length > 0) {
        dbt.ClearFilter(false);
        Page.ClientScript.RegisterClientScriptBlock(typeof(Select), "OnPDFTemplateSelectionComplete", "LayerParent().onPDFTemplateSelectionComplete(" + DornenoGlobal.JSEncodeQuoted(sItemKey) + ");", true /* AddScriptTags */);
      } else {
        SetOnCancel();
      }
    }

    //////////////////////////////////////////////////
    private void SetStandardRouteOnComplete(string sItemKey) {
      if (sItemKey.Length > 0) {
        dbt.ClearFilter(false);
        Page.ClientScript.RegisterClientScriptBlock(typeof(Select), "OnStandardRouteSelectionComplete", string.Format("LayerParent().onStandardRouteSelectionComplete({0});", DornenoGlobal.JSEncodeQuoted(sItemKey)), true /* AddScriptTags */);
      }
      else {
        SetOnCancel();
      }
    }

    //////////////////////////////////////////////////
    private void SetLinkHandlersOnComplete() {
      if (dbt.CheckedItemKeys.Length > 0) {
        dbt.ClearFilter(false);
        // Outside the DecisionMaking layout, the checked user ids are turned into full names
        // joined by semicolons. In that layout the raw keys go to the opener with true.
        if (string.Compare(this.Request.QueryString["Layout"], "DecisionMaking", true) != 0) {
          //Get fullnames of users
          string[] sUserIds = dbt.CheckedItemKeys.Split('|');
          IGaltaNia curItem = GaltaNia.GetIGaltaNiaFromType("USRINFO");
          curItem.Application = this.DornenoApp;
          DornenoStringList sLinkedDataStringList = new DornenoStringList(false, false, ';');
          //set userids with fullname concatenated by the specific separator "semicolon".
          string sFullName = string.Empty;
          for (int i = 0; i < sUserIds.Length; i ++) {
            string sUserId = sUserIds[i];
            curItem.ItemKey = sUserId;
            sFullName = Dorneno.EvdaBex.DornenoUser.GetFullNameFromDataRow(this.DornenoApp, curItem.ItemDataRow);
            sLinkedDataStringList.AddStringToList(sFullName);
          }
          Page.ClientScript.RegisterClientScriptBlock(typeof(Select), "OnLinkHandlersComplete", string.Format("LayerParent().onLinkHandlersSelected({0}, false, {1});", DornenoGlobal.JSEncodeQuoted(sLinkedDataStringList.ToString()), DornenoGlobal.JSEncodeQuoted(this.m_sHandlerField)), true);
        }
        else {
          Page.ClientScript.RegisterClientScriptBlock(typeof(Select), "OnLinkHandlersComplete", string.Format("LayerParent().onLinkHandlersSelected({0}, true, '');", DornenoGlobal.JSEncodeQuoted(dbt.CheckedItemKeys)), true);
        }
      } else {
        SetOnCancel();
      }
      // The table's selection is cleared after every outcome, including a cancel.
      if (this.dbt.SelectionItem != null) {
        this.dbt.SelectionItem.ClearSelection();
      }
    }

    //////////////////////////////////////////////////
    private void SetOnCancel() {
      // The selection named by the table is cleared and the filter reset before the cancel
      // callback runs.
      GaltaNiaSelection diSelection = new GaltaNiaSelection(dbt.SelectionItemKey, this.DornenoApp);
      diSelection.ClearSelection();
      dbt.ClearFilter(false);
      // A meeting document link cancels through the page function; every other action calls the
      // opener's onSelectionCancel.
      Page.ClientScript.RegisterStartupScript(typeof(Select), "OnSelectionCancel", this.m_bLinkMeetingExclusiveDoc ? "onLinkDocumentSelectionCancel();" : "LayerParent().onSelectionCancel();", true /* AddScriptTags */);
    }

    //////////////////////////////////////////////////
    private void SetOpenItemOnComplete(string sItemKey) {
      if (sItemKey.Length > 0) {
        dbt.ClearFilter(false);
        // The opener receives the full item URL, built from the short item page URL and the key.
        string sOpenItemUrl = DornenoApp.Config.ItemPageShortUrl + sItemKey;
        Page.ClientScript.RegisterClientScriptBlock(typeof(Select), "OnOpenItemSelectionComplete", "LayerParent().onOpenItemSelectionComplete(" + DornenoGlobal.JSEncodeQuoted(sOpenItemUrl) + ");", true /* AddScriptTags */);
      } else {
        SetOnCancel();
      }
    }

    private void SetAdditionalBookTypes() {
      try {
        // Extra book types are added only for the LINK actions and LINKNEW.
        if ("|LINK|LINK1|LINK2|LINKNEW|".IndexOf("|" + this.m_sEditAction + "|") > -1) {
          string sSourceItemType = DornenoApp.Item.GetItemType(m_sSourceItemKey);

          // Pipes are added at both ends so the membership tests below work: "DOCUMENT" becomes
          // "|DOCUMENT|", and with personal books "|DOCUMENT|PERSONAL|".
          if (!this.dtc.BookTypes.StartsWith("|")) {
            this.dtc.BookTypes = "|" + this.dtc.BookTypes;
          }
          if (!this.dtc.BookTypes.EndsWith("|")) {
            this.dtc.BookTypes = this.dtc.BookTypes + "|";
          }
          if (string.Compare(this.m_sItemType, "DOCUMENT", true) == 0) {
            if (this.dtc.BookTypes.IndexOf("|PERSONAL|") == -1 && DornenoApp.Config.HasPersonalDocumentBooks) {
              this.dtc.BookTypes += "PERSONAL|";
            }
          }
          else if (string.Compare(this.m_sItemType, "ADDRESS", true) == 0) {
            // Addresses gain CONTACTMAILINGCODE unless the relation is DSPADDRESS, the action is
            // LINKNEW, the type is already present, or the source is an address or contact type.
            // There must also be at least one mailing code.
            if (string.Compare(m_sReltypeKey, "DSPADDRESS", true) != 0 && string.Compare(m_sEditAction, "LINKNEW") != 0 && this.dtc.BookTypes.IndexOf("|CONTACTMAILINGCODE|") == -1 && "|TABLECON|ADDRESS|CONTACT|".IndexOf("|" + sSourceItemType + "|") < 0 && DornenoApp.Item.CountChildren("CONTACTMAILINGCODE", "TABLECON") > 0) {
              this.dtc.BookTypes += "CONTACTMAILINGCODE|";
            }
            // When picking for an element, addresses also gain contact books if multiple contact
            // books are allowed and at least one exists.
            if (m_sSourceElement.Length > 0 && this.dtc.BookTypes.IndexOf("|CONTACT|") == -1 && DornenoApp.Config.AllowMultiConBook && DornenoApp.Item.CountChildren("CONTACT", "CONTAINER") > 0) {
              this.dtc.BookTypes += "CONTACT|";
            }
          }
          else if (string.Compare(this.m_sItemType, "CONTACT", true) == 0 && this.dtc.BookTypes.IndexOf("|CONTACTMAILINGCODE|") == -1 && "|TABLECON|ADDRESS|CONTACT|".IndexOf("|" + sSourceItemType + "|") < 0 && DornenoApp.Item.CountChildren("CONTACTMAILINGCODE", "TABLECON") > 0) {
            this.dtc.BookTypes += "CONTACTMAILINGCODE|";
          }
        }
      }
      catch (Exception ex) {
        Trace.WriteLine(ex);
      }      
    }

    private IGaltaNia SourceItem {
      get {
        // Loaded once on first use and cached. An empty source key leaves it null.
        if (!string.IsNullOrEmpty(m_sSourceItemKey) && this.m_diSourceItem == null) {
            this.m_diSourceItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(this.m_sSourceItemKey, this.DornenoApp);
        }
        return this.m_diSourceItem;
      }
    }

    private void HandleEventTarget(string sEventTarget) {
      try {
        if (sEventTarget.Length > 0) {
          // The field code is the text after the first underscore: "dbt_ShowRoles" gives
          // "ShowRoles". A target that starts with or lacks an underscore is ignored.
          int iSep = sEventTarget.IndexOf("_");
          if (iSep > 0) {
            string sFieldCode = sEventTarget.Substring(iSep + 1);
            switch (sFieldCode.ToUpper()) {
              // Flips the stored address-contact flag and makes the next link build clear the
              // filter.
              case "ADDRESSCONTACTLOOKUP":
                bool bSelAddressContact = DornenoGlobal.ConvertNullToBool(DornenoApp.User.GetUserVar("SELADDRESSCONTACT", "0"));
                DornenoApp.User.SetUserVar("SELADDRESSCONTACT", bSelAddressContact ? "0" : "1");
                m_bShouldClearFilter = true;
                break;
              // Flips role display for this source and item type. Turning roles off also turns the
              // date range off.
              case "SHOWROLES":
                bool bShowRinked = !AppStatus.GetShowRoles(this.m_sSourceItemKey, this.m_sItemType);
                AppStatus.SetShowRoles(this.m_sSourceItemKey, this.m_sItemType, bShowRinked);
                if (!bShowRinked) {
                  AppStatus.SetShowRolesDateRange(this.m_sSourceItemKey, this.m_sItemType, bShowRinked);
                }
                break;
              // Flips the role date range for this source and item type.
              case "SHOWROLESDATERANGE":
                AppStatus.SetShowRolesDateRange(this.m_sSourceItemKey, this.m_sItemType, !AppStatus.GetShowRolesDateRange(this.m_sSourceItemKey, this.m_sItemType));
                break;
            }
          }
        }
      } catch (Exception ex) {
        Trace.WriteLine(ex);
      }
    }
    //==================================================
    #endregion

    #region RoleSelectionFunctions
    private void ShowRoleButtons() {
      try {
        // Requires m_diSourceItem, which is filled when SourceItem is read in
        // InitializeLinkControls.
        if (this.m_diSourceItem != null && this.m_sItemType.Length > 0) {
          bool bRoles = AppStatus.GetShowRoles(this.m_diSourceItem.ItemKey, this.m_sItemType);
          // A mandatory address role shows roles even when the stored setting says hide.
          if (!bRoles) {
            bRoles = m_bAddressRoleSelectionMandatory;
          }
          string sButtonText = string.Empty;
          if (bRoles) {
            sButtonText = this.m_diSourceItem.LoadString("EDITFORMBUTTON_HIDEROLES");
          }
          else {
            sButtonText = this.m_diSourceItem.LoadString("EDITFORMBUTTON_SHOWROLES");
          }
          // The roles button is pressed when roles are shown. The mandatory flag is passed as the
          // last argument.
          this.dbt.ButtonBar.AddButton(sButtonText, "SHOWROLES", "images/editform/btn_showroles.gif", bRoles, string.Empty, null, true, m_bAddressRoleSelectionMandatory);
          // The date range button appears only while roles are shown, pressed when the stored
          // range setting is on.
          if (bRoles) {
            bRoles = AppStatus.GetShowRolesDateRange(this.m_diSourceItem.ItemKey, this.m_sItemType);  // Hergebruik booleanvariabele
            if (bRoles) {
              sButtonText = this.m_diSourceItem.LoadString("EDITFORMBUTTON_HIDEROLESDATERANGE");
            }
            else {
              sButtonText = this.m_diSourceItem.LoadString("EDITFORMBUTTON_SHOWROLESDATERANGE");
            }
            this.dbt.ButtonBar.AddButton(sButtonText, "SHOWROLESDATERANGE", "images/editform/btn_showrolesdaterange.gif", bRoles, string.Empty);
          }
          dbt.AddressRoleSelectionMandatory = m_bAddressRoleSelectionMandatory;
        }
      }
      catch (Exception ex) {
        Trace.WriteLine(ex);
      }
    }
    #endregion
  }
}

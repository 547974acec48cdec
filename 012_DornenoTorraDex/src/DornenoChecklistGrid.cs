/*
 * Renders a decision link's checklist as an HTML panel and table during PreRender, with one row
 * per check holding its question and either an editable checkbox or a read-only status label.
 * OnPreRender decides whether the grid is view-only, calls LoadChecksGrid to build the table
 * through AddTableRowFromNode and AddCheckBoxToTableRow, and then adds the handle and reject
 * buttons and the client scripts. Automatic checks can carry extra buttons that open the main item
 * for a field or create a document in a book, both driven by the check's macro text. Client script
 * gathers ticked boxes into XML, and ProcessPagePostBack maps posted checkbox keys back onto the
 * checklist and commits it. DecisionLinkInstance must be set before PreRender, and ViewOnlyMode is
 * read by every builder method, so it must be final before LoadChecksGrid runs.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.DornenoApp;
using System.Diagnostics;

namespace Dorneno.TorraDex
{
  /// <summary>
  /// Summary description for DornenoChecklistGrid.
  /// </summary>
  public class DornenoChecklistGrid : UserControl
  {
    #region Private Members
    /// <summary>
    /// Already carries its own script tags, so it is registered with addScriptTags set to false
    /// once a posted save has been committed.
    /// </summary>
    private const string CloseScript = "<script language='javascript'> { self.close(); }</script>";

    private IGaltaNiaDecisionLinkInstance m_diLIDecision = null;
    /// <summary>
    /// Holds the ShowHandleButton value from before OnPreRender may clear it, so the header layout
    /// still reflects the caller's original setting.
    /// </summary>
    private bool bChecklistInPendingItem = false;
    #endregion Private Members

    #region Properties
      /// <summary>
      /// Must be assigned before PreRender; if it is null or does not exist, nothing is rendered
      /// and no scripts are registered.
      /// </summary>
      public IGaltaNiaDecisionLinkInstance DecisionLinkInstance
      {
        set { m_diLIDecision = value; }
        get { return m_diLIDecision; }
      }
    #endregion Properties

    #region Methods
    /// <summary>
    /// Builds the whole control late in the page lifecycle, so the properties set by the host page
    /// during load are already final.
    /// </summary>
    protected override void OnPreRender(EventArgs e)
    {
      if (null != DecisionLinkInstance && DecisionLinkInstance.Exists)
      {
        // Captured before the block below can set ShowHandleButton to false; LoadChecksGrid uses
        // it for the header class and text.
        bChecklistInPendingItem = ShowHandleButton;
        string sStatus;
        string sCssClass;
        string sOnClientClick;
        bool bEnabled;
        bool bDoPostBackOnClick;
        string sTooltip;
        
        // Fills all six values in one call; bEnabled controls both the downgrade to view-only
        // below and the visibility of the handle button.
        Common.GetHandleButtonProperties(DecisionLinkInstance, out sStatus, out sCssClass, out sOnClientClick, out bDoPostBackOnClick, out bEnabled, out sTooltip);

        // Only downgrades and never upgrades: a caller-set view-only mode stays, while an editable
        // grid turns read-only when the handle is disabled, the link is already processed or the
        // user lacks edit rights.
        if (!ViewOnlyMode)
        {
          if (!bEnabled || DecisionLinkInstance.IsProcessed || !DecisionLinkInstance.Rights.MayEdit)
          {
            ViewOnlyMode = true;
            ShowHandleButton = false;
          }
        }

        // Runs after the mode decision, so read-only rendering and skipping the automatic-check
        // evaluation both follow the final ViewOnlyMode.
        LoadChecksGrid();

        // Stays true only when the caller asked for it and either the grid was view-only from the
        // start or the checks above passed.
        if (ShowHandleButton)
        {
          Button btnHandle = new Button();
          btnHandle.Text = sStatus;
          btnHandle.ID = "btnStatus";
          btnHandle.ToolTip = sTooltip;
          btnHandle.CssClass = sCssClass;
          // When the grid was view-only from the start and bEnabled is false, the button is still
          // added but hidden.
          btnHandle.Visible = bEnabled;
          btnHandle.OnClientClick = sOnClientClick;
          // Whether the button submits the form comes from the handle settings, alongside its
          // client-side click script.
          btnHandle.UseSubmitBehavior = bDoPostBackOnClick;
          this.Controls.Add(btnHandle);

          // Added only when the helper returns a button for this link.
          Button btnReject = Common.GetRejectCaseButton(DecisionLinkInstance);
          if (null != btnReject)
            this.Controls.Add(btnReject);

          // Both messages are emitted as global JavaScript variables with escaped, quoted strings,
          // so client validation can read them by name.
          Page.ClientScript.RegisterStartupScript(this.GetType(), "WarningMsg", "var sChecklistValidationMsg = " + DornenoGlobal.JSEscapeQuoted(Common.DornenoApp.LoadString("CHECKLISTVALIDATION_WARNING")) + ";", true);
          Page.ClientScript.RegisterStartupScript(this.GetType(), "WarningMsgForEmptyChecks", "var sValidationMsgForEmptyChecks = " + DornenoGlobal.JSEscapeQuoted(Common.DornenoApp.LoadString("CHECKLISTVALIDATION_EMPTYCHECK_WARNING")) + ";", true);
        }
        // Registered whenever the link exists, even without a handle button, so the checklist can
        // always be serialized on the client.
        RegisterCustomObjectScriptBlock();
      }
      base.OnPreRender(e);
    }

    
    /// <summary>
    /// gets / sets visibility of Handle button
    /// </summary>
    public bool ShowHandleButton { get; set; }

    /// <summary>
    /// Produces nothing when the checklist is missing or empty; otherwise appends one panel with a
    /// header row, the checks table and a decision notification placeholder.
    /// </summary>
    private void LoadChecksGrid()
    {
      try
      {
        if ((null != DecisionLinkInstance.ChecklistInstance) && (DecisionLinkInstance.ChecklistInstance.Count > 0))
        {
          //Panel pnlChecklistGrid - for appending  Checklist items
          Panel pnlChecklistGrid = new Panel();
          pnlChecklistGrid.ID = "pnlChecklistGrid";

          HtmlGenericControl divCheckListHeaderRow = new HtmlGenericControl("div");
          HtmlGenericControl tdCheckListHeaderCells = new HtmlGenericControl("span");
          // With the handle button the header gets the extra row class and a plain title; without
          // it the title carries the checklist name in upper case.
          divCheckListHeaderRow.Attributes.Add("class", bChecklistInPendingItem ? "row separatorrow" : "separatorrow");
          tdCheckListHeaderCells.InnerText = bChecklistInPendingItem ? "CHECKLIST" : ("CHECKLIST - " + DecisionLinkInstance.ChecklistInstance.Name.ToUpper());
          divCheckListHeaderRow.Controls.Add(tdCheckListHeaderCells);
          pnlChecklistGrid.Controls.Add(divCheckListHeaderRow);

          HtmlTable ht = new HtmlTable();
          ht.ID = "ChecksTable";
          ht.Attributes.Add("class", "tableChecksContainer");
          // Automatic checks are evaluated only in editable mode, so a read-only grid shows the
          // stored states unchanged.
          if (!ViewOnlyMode)
          {
            DecisionLinkInstance.ChecklistInstance.EvaluateAutoChecks();
          }

          // Each check adds a question cell and a checkbox cell, which is why the trailing spacer
          // row below spans two columns.
          foreach (IDornenoCheckInstance dciChild in DecisionLinkInstance.ChecklistInstance)
            AddTableRowFromNode(ht, dciChild);

          HtmlTableRow trChecksRow = new HtmlTableRow();
          HtmlTableCell tdColsChecks = new HtmlTableCell();
          tdColsChecks.Attributes.Add("class", "singlemargin");
          tdColsChecks.Attributes.Add("colspan", (2).ToString());
          trChecksRow.Controls.Add(tdColsChecks);
          ht.Controls.Add(trChecksRow);

          pnlChecklistGrid.Controls.Add(ht);
          PlaceHolder plhDecisionNotification = new PlaceHolder();
          // The placeholder receives the record-decision notification markup, which sits inside
          // the panel after the table.
          Common.AddDecisionNotification(plhDecisionNotification, LinkDecisionType.RecordDecision, "");
          pnlChecklistGrid.Controls.Add(plhDecisionNotification);

          this.Controls.Add(pnlChecklistGrid);
        }
      }
      catch (Exception ex)
      { 
        // As in the other builders here, a failure is written to the trace and swallowed, so a
        // broken checklist renders partially or not at all instead of failing the page.
        Trace.WriteLine(ex);
      }
    }

    /// <summary>
    /// Returns an empty string unless the link is processed; then it fills the localized template,
    /// putting TEXT3 into %1, the formatted DATE2 into %2 and TEXT5 into %3 from the link's item
    /// row.
    /// </summary>
    private string GetChecklistHandledStatus()
    {
      string sChecklistHandledStatus = string.Empty;
      try
      {
        if (null != DecisionLinkInstance)
        {
          if (DecisionLinkInstance.IsProcessed)
          {
            // Loaded in the current user's language; an empty template skips the replacements and
            // is returned as is.
            sChecklistHandledStatus = Common.DornenoApp.LoadString("CHECKLIST_HANDLED_STATUS", Common.DornenoApp.User.Language);
            if (!string.IsNullOrEmpty(sChecklistHandledStatus))
            {
              sChecklistHandledStatus = sChecklistHandledStatus.Replace("%1", DornenoGlobal.ConvertNullAndTrim(DecisionLinkInstance.ItemDataRow["TEXT3"]));
              sChecklistHandledStatus = sChecklistHandledStatus.Replace("%2", Common.DornenoApp.FieldFormat.GetFormattedField("DATE2", DecisionLinkInstance.ItemDataRow["DATE2"]));
              sChecklistHandledStatus = sChecklistHandledStatus.Replace("%3", DornenoGlobal.ConvertNullAndTrim(DecisionLinkInstance.ItemDataRow["TEXT5"]));
            }
          }
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return sChecklistHandledStatus;
    }

    /// <summary>
    /// Checks that are null or have an empty StringKey are skipped without adding a row.
    /// </summary>
    private void AddTableRowFromNode(HtmlTable ht, IDornenoCheckInstance dciCheck)
    {
      try
      {
        if ((null != dciCheck) && (!string.IsNullOrEmpty(dciCheck.StringKey)))
        {
          HtmlTableRow trRow = new HtmlTableRow();
          // The row ID uses ItemKey, while the test above uses StringKey.
          trRow.ID = "R_" + dciCheck.ItemKey;
          HtmlTableCell tdCheckQuestion = new HtmlTableCell();
          string checkQuestion = dciCheck.Question;

          // Mandatory checks get an asterisk after the question and a mandatory attribute on the
          // row; the checkbox gets the same attribute in AddCheckBoxToTableRow.
          if (!dciCheck.IsOptional)
          {
            checkQuestion += " *";
            trRow.Attributes.Add("mandatory", "1");
          }
          tdCheckQuestion.InnerText = checkQuestion;
          trRow.Controls.Add(tdCheckQuestion);

          AddCheckBoxToTableRow(trRow, dciCheck);

          ht.Controls.Add(trRow);
        }
      }
      catch(Exception ex)
      {
        Trace.WriteLine(ex);
      }
    }

    /// <summary>
    /// Appends exactly one cell to the row, in one of three shapes: a read-only status label, a
    /// hidden disabled checkbox for automatic checks, or a clickable checkbox for manual checks.
    /// </summary>
    private void AddCheckBoxToTableRow(HtmlTableRow trContainer, IDornenoCheckInstance dciCheck)
    {
      try
      {
        HtmlTableCell tdCheckbox = new HtmlTableCell();
        if (ViewOnlyMode)
        {
          HtmlGenericControl hcgRowStatus = new HtmlGenericControl("div");
          string label = "checklistcheckreadonly " + (dciCheck.Checked ? "checklistcheckreadonlychecked" : "checklistcheckreadonlyunchecked");
          hcgRowStatus.Attributes.Add("class", label);
          HtmlGenericControl hgcLbl = new HtmlGenericControl("label");
          // An empty check shows no text; otherwise the localized checked or unchecked string is
          // shown, and the CSS class follows Checked either way.
          hgcLbl.InnerText = dciCheck.CheckEmpty ? string.Empty : (dciCheck.Checked ? Common.DornenoApp.LoadString("CHECKLIST_CHECKED_STRING") : Common.DornenoApp.LoadString("CHECKLIST_UNCHECKED_STRING"));
          hcgRowStatus.Controls.Add(hgcLbl);
          tdCheckbox.Controls.Add(hcgRowStatus);
        }
        else
        {
          HtmlGenericControl hcgRowStatus = new HtmlGenericControl("div");
          HtmlInputCheckBox hicbCheck = new HtmlInputCheckBox();
          hicbCheck.ID = dciCheck.ItemKey + "_CHK";
          hicbCheck.Checked = dciCheck.Checked;
          // Automatic checks cannot be toggled by the user, since their state comes from
          // EvaluateAutoChecks.
          hicbCheck.Disabled = dciCheck.IsAutomatic;
          HtmlGenericControl hgcLbl = new HtmlGenericControl("label");
          if (!dciCheck.IsOptional)
            hicbCheck.Attributes.Add("mandatory", "1");

          // The checkbox is still rendered but hidden, so the client serializer still finds it in
          // the table and includes it when it is checked.
          if (dciCheck.IsAutomatic)
          {
            hicbCheck.Attributes.Add("automatic", "1");
            string label = "checklistcheckreadonly " + (dciCheck.Checked ? "checklistcheckreadonlychecked" : "checklistcheckreadonlyunchecked");
            hcgRowStatus.Attributes.Add("class", label);
            hgcLbl.InnerText = dciCheck.Checked ? Common.DornenoApp.LoadString("CHECKLIST_CHECKED_STRING") : Common.DornenoApp.LoadString("CHECKLIST_UNCHECKED_STRING");
            hicbCheck.Style.Add("visibility", "hidden");

            // Both helpers return early unless the check is unchecked, has a macro and the user
            // has the needed rights, so most automatic checks get no buttons.
            AddCreateDocumentButton(hcgRowStatus, dciCheck);  //Add ZTC create document button
            AddFillPropertyButton(hcgRowStatus, dciCheck);    //Add ZTC fill property button
          }
          else
          {
            // The page name is compared case-insensitively: on item.aspx a click marks the form
            // field as changed, while on any other page it shows the decision notification with
            // the label's target ID and the default-empty flag.
            if (string.Compare(CommonShared.WebPageName, "item.aspx", true) == 0)
              hicbCheck.Attributes.Add("onClick", "EditFormFieldChanged(" + DornenoGlobal.JSEncodeQuoted(hicbCheck.ID) + ");");
            else
              hicbCheck.Attributes.Add("onClick", "ShowDecisionNotification(" + DornenoGlobal.JSEncodeQuoted(hicbCheck.ID) + ",'checkbox'," + DornenoGlobal.JSEncodeQuoted(ClientID + "_" + hicbCheck.ClientID) + "," + DornenoGlobal.JSEncodeQuoted(dciCheck.IsDefaultEmpty ? "1" : "0") + "); ");
            
            hcgRowStatus.Attributes.Add("class", "checklistchecks defautltemptycheks");
            // Built from this control's ClientID and the checkbox's ClientID, read before the
            // checkbox is placed in the control tree.
            hgcLbl.Attributes.Add("for", ClientID + "_" + hicbCheck.ClientID);
            hgcLbl.Attributes.Add("off-label", Common.DornenoApp.LoadString("CHECKLIST_UNCHECKED_STRING"));
            hgcLbl.Attributes.Add("on-label", Common.DornenoApp.LoadString("CHECKLIST_CHECKED_STRING"));

            // A default-empty check carries both marker attributes; the client serializer reads
            // ischkempty and adds such a check to the XML even when it is not ticked.
            if (dciCheck.IsDefaultEmpty)
            {
              hicbCheck.Attributes.Add("defaultempty", "1");
              hicbCheck.Attributes.Add("ischkempty", "1");
              hgcLbl.Attributes.CssStyle.Add("background", "#E9EFF1 !important");
            }
          }
          hcgRowStatus.Controls.Add(hicbCheck);
          hcgRowStatus.Controls.Add(hgcLbl);

          tdCheckbox.Controls.Add(hcgRowStatus);
        }
        trContainer.Controls.Add(tdCheckbox);
      }
      catch(Exception ex)
      {
        Trace.WriteLine(ex);
      }
    }

    /// <summary>
    /// Adds a button that opens the main item in a popup focused on the field named by the macro,
    /// and only when that field is still empty and the item is editable.
    /// </summary>
    private void AddFillPropertyButton(HtmlGenericControl hgcCell, IDornenoCheckInstance dciCheck)
    {
      try
      {
        if (!CheckIsWritableAutomaticZtcCheck(dciCheck)) return;

        IGaltaNiaFolder idiMainItem = DecisionLinkInstance.MainItem as IGaltaNiaFolder;
        if ((null == idiMainItem) || (null == idiMainItem.CaseType))
          return;

        App appBase = DecisionLinkInstance.Application;

        // Returns null when the macro's first word is not an item field, and then no button is
        // added.
        string sItemField = GetItemFieldFromMacro(appBase, dciCheck.Macro);
        if (string.IsNullOrEmpty(sItemField) || FieldAlreadyFilled(sItemField, idiMainItem))
          return;

        // Edit rights on the main item are checked after the field lookup, so a filled field ends
        // the method before any rights check.
        if (!idiMainItem.Rights.MayEdit)
          return;

        HtmlInputButton hbtnFillProperty = new HtmlInputButton();
        hbtnFillProperty.ID = "btnFillField";
        string sTitle = string.Format(appBase.LoadString("FILL_FIELD"), dciCheck.Question);
        hbtnFillProperty.Attributes.Add("class", "buttonbase fillfield");
        hbtnFillProperty.Attributes.Add("title", DornenoGlobal.HtmlAttributeEncode(sTitle));
        string sHealthMonitorCode = appBase.Config.EnableHealthMonitorTracking ? "trackEvent('CheckList_btnFillField', null); " : "";
        // Example: with item key K, field TEXT3 and link key L, the short popup URL is followed by
        // K, then &FOCUS=TEXT3&WFLinkInstanceKey=L.
        string sOpenItemPopformUrl = appBase.Config.ItemPagePopupWindowShortUrl + idiMainItem.ItemKey + "&FOCUS=" + sItemField + "&WFLinkInstanceKey=" + DecisionLinkInstance.ItemKey;
        hbtnFillProperty.Attributes.Add("onclick", string.Format(sHealthMonitorCode + "return showInLayer('" + sOpenItemPopformUrl + "');", new object[0]));
        hgcCell.Controls.Add(hbtnFillProperty);
        // Replaces the cell's class so the read-only status is styled as a row with a button.
        hgcCell.Attributes["class"] = "checklistcheckreadonly checklistwithbutton";
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
    }


    /// <summary>
    /// Returns true for an empty field name or a null folder, so callers treat those cases as
    /// filled and add no button.
    /// </summary>
    private bool FieldAlreadyFilled(string sItemField, IGaltaNiaFolder dif)
    {
      if (string.IsNullOrEmpty(sItemField) || (null == dif))
        return true;

      // A bit field counts as filled only when its stored value converts to true; any other type
      // counts as filled when its trimmed text is non-empty.
      if ((App.FieldType)App.ItemFieldType(sItemField) == App.FieldType.EdfcBit)
        return DornenoGlobal.ConvertNullToBool(dif.ItemDataRow[sItemField]);

      return (DornenoGlobal.ConvertNullAndTrim(dif.ItemDataRow[sItemField]).Length > 0);
    }


    /// <summary>
    /// Example: the macro "TEXT3 IS NULL" yields "TEXT3" if the application knows TEXT3 as an item
    /// field, and null otherwise.
    /// </summary>
    private string GetItemFieldFromMacro(App app, string sMacro)
    {
      if (string.IsNullOrEmpty(sMacro))
        return null;

      string sFields = sMacro.Split(' ')[0];
      if (!string.IsNullOrEmpty(sFields) && app.Item.IsItemField(sFields))
        return sFields;

      return null;
    }


    /// <summary>
    /// Shared gate for both automatic-check buttons: an editable grid, an unchecked check with a
    /// macro, and a main item that is a folder.
    /// </summary>
    private bool CheckIsWritableAutomaticZtcCheck(IDornenoCheckInstance dciCheck)
    {
      if ((null == dciCheck) || (null == DecisionLinkInstance) || ViewOnlyMode)
        return false;
      
      if (string.IsNullOrEmpty(dciCheck.Macro) || dciCheck.Checked)
        return false;

      if ((null == DecisionLinkInstance.MainItem) || !(DecisionLinkInstance.MainItem is IGaltaNiaFolder)) 
        return false;

      return true;
    }


    /// <summary>
    /// Adds a button that creates or links a new document in the book whose key is taken from the
    /// check's DCount macro, provided the user may add documents and has rights on the book or the
    /// item.
    /// </summary>
    private void AddCreateDocumentButton(HtmlGenericControl hgcCell, IDornenoCheckInstance dciCheck)
    {
      try
      {
        if (!CheckIsWritableAutomaticZtcCheck(dciCheck)) return;

        IGaltaNiaFolder idiMainItem = DecisionLinkInstance.MainItem as IGaltaNiaFolder;
        if ((null == idiMainItem) || (null == idiMainItem.CaseType))
          return;

        // Returns null unless the macro matches the expected DCount prefix, and then no button is
        // added.
        string sBookItKeyFromMacro = GetItParentKeyFromMacro(dciCheck.Macro);
        if (string.IsNullOrEmpty(sBookItKeyFromMacro))
          return;

        App appBase = DecisionLinkInstance.Application;

        if (!appBase.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.AddDocument))
          return;

        // The book is looked up from the 32-character key taken from the macro.
        IGaltaNiaContainer idiMainContainer = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBookItKeyFromMacro, appBase, "CONTAINER") as IGaltaNiaContainer;

        // Either add rights on the book or edit rights on the main item is enough.
        if (!CheckBookRights(idiMainItem, idiMainContainer))
          return;

        HtmlInputButton hbtnCreateDocument = new HtmlInputButton();
        hbtnCreateDocument.ID = "btnCreateDoc";
        hbtnCreateDocument.Attributes.Add("class", "buttonbase createnewexcldoc");
        string sHealthMonitorCode = appBase.Config.EnableHealthMonitorTracking ? "trackEvent('Checklist_btnCreateDoc', null); " : "";
        string sDisableButtonCode = "this.className = 'buttonbase checklistadddocwaiting';";

        // A decision-making book builds an inline call that opens a proposal popup for FOLDERDOC1,
        // while any other book uses the shared add-answer script; both first switch the button to
        // its waiting class.
        if (idiMainContainer.DecisionMakingDocumentBook)
        {
          string sTitle = Common.DornenoApp.LoadString("PENDINGITEM_PROPOSAL_TITLE");
          string sDocumentFolder = "FOLDERDOC1";
          string sPostback = sHealthMonitorCode + sDisableButtonCode +
                             string.Format("LinkNewItemFromSelectedBook({0}, {1}, {2}, true, true, '&ShowModalPopUp=1&DMDocument=1&DMDProposalMessage=Creating proposal...', {3}, {4});return false;",
                                           DornenoGlobal.JSEncodeQuoted(idiMainItem.ItemKey),
                                           DornenoGlobal.JSEncodeQuoted(sBookItKeyFromMacro),
                                           DornenoGlobal.JSEncodeQuoted(sDocumentFolder),
                                           DornenoGlobal.JSEncodeQuoted(sTitle),
                                           DornenoGlobal.JSEncodeQuoted(DecisionLinkInstance.ItemKey)
                                          );

          hbtnCreateDocument.Attributes.Add("title", DornenoGlobal.HtmlAttributeEncode(sTitle));
          hbtnCreateDocument.Attributes.Add("onclick", sPostback);
          hgcCell.Controls.Add(hbtnCreateDocument);
        }
        else
        {
          string sAddDocumentTitle = appBase.LoadString("PENDINGITEM_SETTINGMENU_ADDDOCUMENT");
          hbtnCreateDocument.Attributes.Add("title", DornenoGlobal.HtmlAttributeEncode(sAddDocumentTitle));
          // The disable code is placed before the tracking code here, the reverse of the proposal
          // branch.
          string sPostback = CommonShared.GetAddAnswerButtonClientScript(DecisionLinkInstance, sDisableButtonCode + sHealthMonitorCode, sBookItKeyFromMacro);
          hbtnCreateDocument.Attributes.Add("onclick", sPostback);
        }
        hgcCell.Controls.Add(hbtnCreateDocument);
        // Replaces the cell's class so the status is styled as a row with a button.
        hgcCell.Attributes["class"] = "checklistcheckreadonly checklistwithbutton";
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
    }


    /// <summary>
    /// Passes when either the book allows adding or the folder allows editing.
    /// </summary>
    private bool CheckBookRights(IGaltaNiaFolder dif, IGaltaNiaContainer diDocumentBook)
    {
      return (diDocumentBook.Rights.MayAdd || dif.Rights.MayEdit);
    }


    /// <summary>
    /// Returns the 32 characters right after the DCount prefix; the macro must be longer than the
    /// prefix plus 32, so at least one character such as the closing quote has to follow the key.
    /// </summary>
    private string GetItParentKeyFromMacro(string sMacro)
    {
      if (string.IsNullOrEmpty(sMacro))
        return null;

      //  expected: "DCount("DOCUMENT","SEQUENCE","IT_PARENT_KEY='BE769D320B9F44FD90E39C2E96403216'")"
      string sStartFBMacroSubString = "DCount(\"DOCUMENT\",\"SEQUENCE\",\"IT_PARENT_KEY='";
      if (sMacro.StartsWith(sStartFBMacroSubString) && (sMacro.Length > (sStartFBMacroSubString.Length + 32)))
      {
        return sMacro.Substring(sStartFBMacroSubString.Length, 32);
      }

      return null;
    }

    /// <summary>
    /// Read by every builder method; OnPreRender may set it to true but never back to false.
    /// </summary>
    public bool ViewOnlyMode { set { m_bViewOnlyMode = value; } get { return m_bViewOnlyMode; } }

    private bool m_bViewOnlyMode = false;
    /// <summary>
    /// Returns the ResizeControl call followed by a newline unless Common.BrowserTypeStartsWith
    /// matches the pipe-joined firefox and mozilla argument, and an empty string in that case.
    /// </summary>
    public string CallResizeControl
    {
      get
      {
        string sCallResizeControl = string.Empty;
        if (!Common.BrowserTypeStartsWith("firefox" + "|" + "mozilla"))
        {
          sCallResizeControl = "ResizeControl();" + Environment.NewLine;
        }
        return sCallResizeControl;
      }
    }

    /// <summary>
    /// Acts only when the postback target ends with BUTTONBAR_SAVE or BUTTONBAR_HANDLE, ignoring
    /// case; it rebuilds the check states from the posted keys, then commits and closes the window.
    /// </summary>
    private void ProcessPagePostBack()
    {
      try
      {
        if (null != Request.Params)
        {
          bool bSave = false;
          bool bAskHandle = false;
          string sPostbackEvent = DornenoGlobal.ConvertNullAndTrim(Request.Params["__EVENTTARGET"]);
          if (!string.IsNullOrEmpty(sPostbackEvent))
          {
            // A handle target counts as a save and also asks for the checklist outcome to be
            // calculated.
            bSave = (sPostbackEvent.ToUpper().EndsWith("BUTTONBAR_SAVE") || sPostbackEvent.ToUpper().EndsWith("BUTTONBAR_HANDLE"));
            bAskHandle = sPostbackEvent.ToUpper().EndsWith("BUTTONBAR_HANDLE");
          }
            
          if (bSave == true)
          {
            bool bChanged = false;
            string sSaveAndHandle = string.Empty;
            

            // Every check is cleared first because browsers post only ticked checkboxes, so any
            // check missing from the request stays unchecked.
            DecisionLinkInstance.ChecklistInstance.UnCheckAll();
            foreach (string sKey in Request.Params.AllKeys)
            {
              if (!string.IsNullOrEmpty(sKey))
              {
                if (string.Compare(sKey, sSaveAndHandle) == 0)
                {
                  bAskHandle = true;
                  continue;
                }

                if (sKey.ToUpper().EndsWith("_CHK"))
                {
                  // Example: with the default '$' separator, the key "ctl00$grid$ABC_CHK" splits
                  // to the last part "ABC_CHK", which becomes the item key "ABC".
                  string[] sVals = sKey.Split(this.IdSeparator);
                  if (null != sVals)
                  {
                    string sItemKey = sVals[sVals.Length - 1];
                    if (sItemKey.Length > 0)
                    {
                      sItemKey = sItemKey.Replace("_CHK", string.Empty);

                      
                      IDornenoCheckInstance dciCheck = DecisionLinkInstance.ChecklistInstance[sItemKey];
                      if (null != dciCheck)
                      {
                        dciCheck.Checked = true;
                      }
                      
                      // Set even when no check matches the key, so any posted checkbox key leads
                      // to a commit.
                      bChanged = true;
                    }
                  }
                }
              }
            }

            if (bChanged == true)
            {
              // The outcome is calculated only for a handle postback, before the XML is stored.
              if (bAskHandle == true)
              {
                DecisionLinkInstance.CalculateCheckListOutcome();
              }
              // The checklist's XML node is written to the main item's XmlData before Commit, so
              // the saved item holds the new check states.
              DecisionLinkInstance.MainItem.XmlData = DecisionLinkInstance.ChecklistInstance.ChecklistNode.OuterXml;
              DecisionLinkInstance.Commit();
              // Runs only after a commit, so the window closes only when something was saved.
              Page.ClientScript.RegisterStartupScript(this.GetType(), "CLOSEME", CloseScript, false);
            }
          }
        }
      }
      catch(Exception ex)
      {
        Trace.WriteLine(ex);
      }
    }

    /// <summary>
    /// Emits a client object whose AppendFieldsToXml adds a CHECKLIST element holding one CHECK
    /// element per ticked or empty-marked checkbox in the table, and registers it under
    /// CHECKLISTGRID if RegisterCustomFormFieldObject exists.
    /// </summary>
    private void RegisterCustomObjectScriptBlock()
    {
      string sCustomObjectScriptBlock = string.Empty;
      // The client script finds the table as this ClientID plus '_ChecksTable' and removes the
      // same prefix from each checkbox ID.
      sCustomObjectScriptBlock = "var sClientID = " + DornenoGlobal.JSEncodeQuoted(ClientID) + ";" + Environment.NewLine;

      sCustomObjectScriptBlock += "var m_oChecklistGrid = {}; // Create custom object" + Environment.NewLine;
      // Append the field to the XML
      sCustomObjectScriptBlock += "m_oChecklistGrid.AppendFieldsToXml = function(xdRoot) {" + Environment.NewLine;
      sCustomObjectScriptBlock += "  if (xdRoot != null && typeof xdRoot != 'undefined') {" + Environment.NewLine;
     
      sCustomObjectScriptBlock += "    var oCheckTable = document.getElementById(sClientID + '_ChecksTable');" + Environment.NewLine;
      sCustomObjectScriptBlock += "    if (oCheckTable && typeof oCheckTable.getElementsByTagName != 'undefined') {" + Environment.NewLine;
      sCustomObjectScriptBlock += "    var arrChecks = oCheckTable.getElementsByTagName('input');" + Environment.NewLine;
      sCustomObjectScriptBlock += "      if (arrChecks) {" + Environment.NewLine;

      sCustomObjectScriptBlock += "        var xnChecklist = xdRoot.createElement('CHECKLIST');" + Environment.NewLine;
      sCustomObjectScriptBlock += "        xdRoot.documentElement.appendChild(xnChecklist);" + Environment.NewLine;

      sCustomObjectScriptBlock += "        for (var i = 0; i < arrChecks.length; i++) {" + Environment.NewLine;
      // Empty-marked checkboxes are included even when they are not ticked and are flagged with
      // ischkempty on the CHECK element using jQuery.
      sCustomObjectScriptBlock += "          var bEmptyCheck = arrChecks[i].getAttribute('ischkempty') == '1';" + Environment.NewLine;
      sCustomObjectScriptBlock += "          if (arrChecks[i].type.toUpperCase() == 'CHECKBOX' && (arrChecks[i].checked == true || bEmptyCheck)) {" + Environment.NewLine;
      sCustomObjectScriptBlock += "            var sItemkey = arrChecks[i].id;" + Environment.NewLine;
      // Removes only the first occurrence of the prefix, so the CHECK text is the rendered
      // checkbox ID without this control's client ID.
      sCustomObjectScriptBlock += "            sItemkey = sItemkey.replace(sClientID + '_', '');" + Environment.NewLine;
      sCustomObjectScriptBlock += "            var xnCheck = xdRoot.createElement('CHECK');" + Environment.NewLine;
      sCustomObjectScriptBlock += "            xnCheck.text = sItemkey;" + Environment.NewLine;
      sCustomObjectScriptBlock += "            if (bEmptyCheck) $(xnCheck).attr('ischkempty', '1');" + Environment.NewLine;
      sCustomObjectScriptBlock += "            xnChecklist.appendChild(xnCheck);" + Environment.NewLine;
      sCustomObjectScriptBlock += "          }" + Environment.NewLine;
      sCustomObjectScriptBlock += "        }" + Environment.NewLine;
      sCustomObjectScriptBlock += "      }" + Environment.NewLine;
      sCustomObjectScriptBlock += "    }" + Environment.NewLine;
      sCustomObjectScriptBlock += "  }" + Environment.NewLine;
      sCustomObjectScriptBlock += "}" + Environment.NewLine;

      sCustomObjectScriptBlock += "function InitChecklistObject() {" + Environment.NewLine;
      // The registration runs immediately when the startup script executes.
      sCustomObjectScriptBlock += "  if (RegisterCustomFormFieldObject) {" + Environment.NewLine;
      sCustomObjectScriptBlock += "    RegisterCustomFormFieldObject('CHECKLISTGRID' ,m_oChecklistGrid);" + Environment.NewLine;
      sCustomObjectScriptBlock += "  }" + Environment.NewLine;
      sCustomObjectScriptBlock += "}" + Environment.NewLine;
      sCustomObjectScriptBlock += "InitChecklistObject();" + Environment.NewLine;
     
      if (!string.IsNullOrEmpty(sCustomObjectScriptBlock))
      {
        // Registered through ScriptManager with addScriptTags true, under a fixed key, so the
        // block is emitted once per page for this control type.
        ScriptManager.RegisterStartupScript(this, GetType(), "APPENDSFIELDTOXML", sCustomObjectScriptBlock, true);
      }
    }

    #endregion Methods
  }
}

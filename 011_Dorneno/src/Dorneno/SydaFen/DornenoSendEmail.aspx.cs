/*
 * Code-behind for a popup page that composes and sends an email about the item whose key arrives
 * in query parameter "I", or sends one email per record in bulk mode when ACTION is EMAILRECORDS.
 * Init sets the master page, captions, dropdown items and the stored "optionally store email"
 * preference. On the first request the page counts the linked files and prefills the fields from
 * user variables. On a postback the dropdown selections come back from hidden fields, and a send
 * runs SendMail, which builds parameter XML, attaches files, sends, audits and may create a stored
 * answer document. CurrentItem is loaded once and shared; reading it is what fills
 * CurrentItemContainer and PendingItem, so it must be read before either of them.
 */
#region NameSpaces

using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml;

using AjaxControlToolkit;
using Microsoft.Security.Application;
using Quill.NET;
using TorraDex = Dorneno.TorraDex;

using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Email;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.DornenoRpt;

using Trace = System.Diagnostics.Trace;
using Dorneno.TorraDex;
using static Dorneno.TorraDex.Common;

#endregion

namespace Dorneno.SydaFen
{
  /// <summary>
  /// This page allow the user to send email. The page allows for creating a new email or replying on an existing email.
  /// </summary>
  public partial class DornenoSendEmail : TorraDex.DornenoBasePage
  {
    #region "Private Variables"

    //It is used by the InitDataFromUserVar() method.
    string m_sRegInfo = String.Empty;
    /// <summary>
    /// Cached item behind CurrentItem; it stays null when the "I" key is empty or loading throws,
    /// so every access then tries again.
    /// </summary>
    private IGaltaNia m_diCurrentItem = null;
    /// <summary>
    /// Client click script for choosing files; ShowFileSelectOptions sets it only when linked files
    /// exist, so for blobs or items with no files SelectFileURL returns an empty string.
    /// </summary>
    private string m_sOpenFileURL = string.Empty;
    /// <summary>
    /// Filled by CreateEmailParametersXML in both SendMail and SendBulkMail; the markup reads it
    /// through ControlXml.
    /// </summary>
    private string m_sEmailXml = string.Empty;
    /// <summary>
    /// Values of the three Files dropdown items, in the order SetLanguageCaptions adds them;
    /// SendMail decides by the hidden field's index string ("0", "1", "2"), not by these values.
    /// </summary>
    private const string FILE_DONTSEND = "DONTSEND";
    private const string FILE_ATTACH = "ATTACH";
    private const string FILE_SHORTCUT = "SHORTCUT";
    /// <summary>
    /// Passed as the file list to CreateAnswerItem when the user chose not to send files.
    /// </summary>
    private const string FILE_NOATTACHMENTS = "NONE";
    /// <summary>
    /// Preference read in Page_Init; RestoreStateFromPostBack writes the user variable back only
    /// when the checkbox differs from it.
    /// </summary>
    private bool m_bOptionallyStoreEmailChecked;

    #endregion

    #region Events

    #region Page Events

    /// <summary>
    /// ASP.NET accepts a master page change only during PreInit, so it is set here before the base
    /// call.
    /// </summary>
    protected override void OnPreInit(EventArgs e)
    {
      TorraDex.Common.SetWaplMasterPage(this, typeof(TorraDex.DornenoPopupMaster));
      base.OnPreInit(e);
    }

    protected void Page_PreInit(object sender, EventArgs e)
    {
      // Registration under a type and key pair, so a second registration with the same key is
      // ignored.
      Page.ClientScript.RegisterClientScriptBlock(typeof(DornenoSendEmail), "RefDorneno.TorraDex.Background.js",
        EvdaBex.CommonWeb.IncludeJavascriptMarkup("Dorneno.TorraDex.Background.js", false, false, "|Dorneno.TorraDex.Background|"),
        false);
      TorraDex.Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
      TorraDex.Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");
      TorraDex.Common.IncludeJSFile(Page, "Dorneno.TorraDex.EditForm.js");
      TorraDex.Common.IncludeJSFile(Page, "ascx.quill.js");
      TorraDex.Common.IncludeJSFile(Page, "jquery-3.7.1.js");
    }

    protected void Page_Init(object sender, EventArgs e)
    {
      DornenoCommon.SetPopupMasterPageProperties((DornenoPopupMaster)this.Master, "Mail");
      TorraDex.Common.AddWebFonts(this.Header);
      SetLanguageCaptions();
      // A user with no stored value falls back to the default "0".
      m_bOptionallyStoreEmailChecked = DornenoGlobal.ConvertNullToBool(DornenoApp.User.GetUserVar("OPTIONALLYSTOREEMAILCHECKED", "0"));
    }

    /// <summary>
    /// This method will be triggered after Page_Init.
    /// 1. It will call InitDataFromUserVar() to initialize data.
    /// 2. It will call AddClientScript() to register the editor resize script.
    /// 3. If the Event-target is SendEmail then call SendMail()
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Value of e.</param>
    protected void Page_Load(object sender, EventArgs e)
    {
      // Lets client script call the page's methods through the script manager.
      ScriptManager.EnablePageMethods = true;
      // To hide the div div-bulk-email-msg
      divSendBulkEmail.Visible = false;

      // Process Query Parameters
      // Page is used to send email as well as bulk email. In case 'ACTION' = 'EMAILRECORDS' it is a case of bulk email.
      string sAction = Page.Request.QueryString["ACTION"];
      // Case-insensitive compare, so "emailrecords" also selects bulk mode.
      if (!string.IsNullOrEmpty(sAction) && string.Compare(sAction, "EMAILRECORDS", true) == 0)
      {
        // This is a case of bulk email
        
        // If it is case of bulk email, hide button btnMail_SendEmail and display button btnMail_SendBulkEmail
        btnMail_SendEmail.Visible = false;
        btnMail_SendBulkEmail.Visible = true;

        // Display the div div-bulk-email-msg
        divSendBulkEmail.Visible = true;
      }
      // All three recipient boxes use the same "GetEmailList" lookup, and this runs on every
      // request, postbacks included.
      DornenoCommon.SetAutoCompleteProperties(CurrentItem, cmbDropdownTo, aceEmailTo, "GetEmailList");
      DornenoCommon.SetAutoCompleteProperties(CurrentItem, cmbDropdownCC, aceEmailCC, "GetEmailList");
      DornenoCommon.SetAutoCompleteProperties(CurrentItem, cmbDropdownBCC, aceEmailBCC, "GetEmailList");
      // The send button's visibility is passed as bUseCache, so in bulk mode, where the button is
      // hidden, the user variables are read with false.
      if (!IsPostBack)
      {
        ShowFileSelectOptions();
        InitDataFromUserVar(btnMail_SendEmail.Visible);
      }
      else 
      {
        // Dropdown selections must be restored from the hidden fields before the send, because
        // SendMail and GetIncludeFieldType read those choices.
        RestoreStateFromPostBack();
        // Case-sensitive match on the posted event target, so the send runs only when client
        // script posts back with exactly "btnMail_SendEmail" as the target.
        if (string.Compare(Request["__EVENTTARGET"], "btnMail_SendEmail", false) == 0)
        {
          btnMail_SendEmail_Click(btnMail_SendEmail, EventArgs.Empty); // to parse the actions of user in the email body
        }
      }
      // Runs on every request; AddClientScript itself skips registration if the block already
      // exists.
      AddClientScript();
    }


    protected void btnMail_SendEmail_Click(object sender, EventArgs e)
    {
      SendMail(); //To fetch the parameters and send email
    }

    protected void btnMail_SendBulkEmail_Click(object sender, EventArgs e)
    {
      SendBulkMail();
    }

    /// <summary>
    /// Holds the email parameter XML between building it and rendering it.
    /// </summary>
    public string EmailXml
    {
      get
      {
        return m_sEmailXml;
      }
      set
      {
        m_sEmailXml = value;
      }
    }

    protected string ControlXml
    {
      get
      {
        // EmailXml passed through JSEncode before it is embedded in page markup.
        return DornenoGlobal.JSEncode(EmailXml);
      }
    }

    public string ValidationError
    {
      get
      {
        // Looked up from the "SydaFen" global resources; the cast yields null if the key is
        // missing.
        return (string)GetGlobalResourceObject("SydaFen", "Mail_To_ValidationError");
      }
    }


    public string ValidationErrorSender
    {
      get
      {
        return (string)GetGlobalResourceObject("SydaFen", "Mail_From_ValidationError");
      }
    }

    

    public string SelectFileURL
    {
      get
      {
        return m_sOpenFileURL;
      }
    }

    /// <summary>
    /// To return the generic name for file.
    /// </summary>
    protected string FilesNoun
    {
      get
      {
        return DornenoApp.LoadString("FILESNOUN");
      }
    }

    /// <summary>
    /// To return the error message about the MaximumEmailSize exceeded.
    /// </summary>
    protected string MaxEmailSizeSendErrorMessage
    {
      get
      {
        return DornenoGlobal.JSEncode(DornenoApp.LoadString("MAXEMAILSIZE_SEND_ERROR"));
      }
    }

    /// <summary>
    /// To return the error message about the MaximumEmailSize exceeded in single email
    /// </summary>
    protected string MaxEmailSizeErrorMessage
    {
      get
      {
        // The config value is in KB (MaxEmailSize multiplies it by 1024). At 1024 or more it is
        // shown in MB. Values of 100 or more drop their decimals, and smaller values keep one
        // truncated decimal: 2560 KB gives 2.5 MB, 150000 KB gives 146 MB, 500 KB stays 500 KB.
        string sErrMsg = DornenoApp.LoadString("MAXEMAILSIZE_EMAIL_ERROR");
        double dblMaxEmailSize = DornenoApp.Config.MaxEmailSize;
        string sMarkup = " KB";
        if (dblMaxEmailSize >= 1024)
        {
          dblMaxEmailSize /= 1024;
          sMarkup = " MB";
        }
        if (dblMaxEmailSize >= 100)
        {
          dblMaxEmailSize = Math.Floor(dblMaxEmailSize);
        }
        else
        {
          dblMaxEmailSize = Math.Floor(dblMaxEmailSize * 10) / 10;
        }
        // The "%1" placeholder in the resource string receives the formatted size with its unit.
        return sErrMsg.Replace("%1", dblMaxEmailSize.ToString() + sMarkup);
      }
    }

    /// <summary>
    /// To return the maximum Email size allowed.
    /// </summary>
    protected int MaxEmailSize
    {
      get
      {
        // Converts the configured KB limit to bytes for client-side comparison.
        return DornenoApp.Config.MaxEmailSize * 1024;
      }
    }
    #endregion Page Events

    /// <summary>
    /// Shows and calculates the appropriate file options
    /// </summary>
    private void ShowFileSelectOptions()
    {
      // Any exception is traced and swallowed, which can leave the file controls partly set and
      // hfSelectedFiles unset.
      try
      {
        int iTotalCount = 0;
        IGaltaNia diItem = null;
        // Check if current item is Blob.
        if (String.Compare(CurrentItem.ItemType, "BLOB") == 0)
        {
          diItem = CurrentItem;
          iTotalCount = 1; // count the blob itself
        }
        else
        {
          string sMainItems = string.Empty;
          int iMaxPrimaryFiles = -1;
          // Report keys come from the session entry "REPORT_" plus the user name as a
          // pipe-separated list; when that is empty, the report generates them.
          if (String.Compare(CurrentItem.ItemType, "REPORT") == 0)
          {
            string[] sKeys = null;
            string sReportRecords = DornenoGlobal.ConvertNullAndTrim(Session["REPORT_" + DornenoApp.User.UserName]);
            if (sReportRecords.Length > 0)
            {
              sKeys = sReportRecords.Split('|');
            }
            else
            {
              DornenoRpt.DornenoRpt diDornenoRpt = new Dorneno.DornenoRpt.DornenoRpt(DornenoApp);
              diDornenoRpt.FromKey(CurrentItem.ItemKey);
              sKeys = diDornenoRpt.GetKeysWithGenerateKey().Split('|');
            }
            // Counts are summed over all keys, but each call overwrites the out values, so diItem
            // and iMaxPrimaryFiles reflect only the last key. diItem is then replaced by the
            // report item itself.
            for (int i = 0; i < sKeys.Length; i++)
            {
              iTotalCount += DornenoApp.Item.GetApproxLinkDocFileCount(sKeys[i], out sMainItems, out diItem, out iMaxPrimaryFiles);
            }
            diItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(CurrentItem.ItemKey, DornenoApp);
          }
          else
          {
            iTotalCount = DornenoApp.Item.GetApproxLinkDocFileCount(CurrentItem, out sMainItems, out diItem, out iMaxPrimaryFiles);
          }
          if (iTotalCount > 0)
          {
            litMail_SelectFile.Visible = true;
            // Page size for the file chooser: for example, 3 files with a maximum of 1 primary
            // file gives 4, and 6 once the extra 2 below are added.
            int iMaxRecordsPerPage = iTotalCount + iMaxPrimaryFiles;
            // The 2 extra slots are added when there is more than one file, more than one primary
            // file, or the item's type is absent from the pipe-delimited FileMainItemTypes list
            // (checked as "|TYPE|").
            if (iTotalCount > 1 || iMaxPrimaryFiles > 1
              || diItem.Application.FileMainItemTypes.IndexOf("|" + diItem.ItemType + "|") < 0)
            {
              iMaxRecordsPerPage += 2; // need 2 extra files: primary and list 
            }
            // The appended "return false;" keeps the click from running the element's default
            // action.
            m_sOpenFileURL = Dorneno.TorraDex.Common.GetOpenFileRef(diItem, iMaxRecordsPerPage, true) + "return false;";
            lblMail_FileCount.Visible = true;
            long fileLength = GetTotalLinkedDocFileSize();
            // The total byte size of the linked files is exposed as a "FileLength" attribute for
            // client script to read.
            lblMail_FileCount.Attributes.Add("FileLength", fileLength.ToString());
            lblMail_FileCount.Text = DornenoGlobal.HtmlEncode(CommonWeb.FormattedFilesCount(iTotalCount, fileLength));
          }
          else
          {
            // The file selection row is hidden entirely when no linked files exist.
            trFileSelection.Visible = false;
          }
        }
        // Unless an exception occurred first, every path ends by selecting "ALL" files, the value
        // SendMail later passes to SetAttachments.
        hfSelectedFiles.Value = "ALL";
      }
      catch(Exception ex)
      {
        Trace.WriteLine(ex);
      }
    }

    /// <summary>
    /// For reports, passes the session's pipe-separated record list so the size covers every
    /// record; for other items the list is empty.
    /// </summary>
    private long GetTotalLinkedDocFileSize()
    {
      string sReportRecords = string.Empty;
      if (String.Compare(CurrentItem.ItemType, "REPORT") == 0)
      {
        sReportRecords = DornenoGlobal.ConvertNullAndTrim(Page.Session["REPORT_" + CurrentItem.Application.User.UserName]);
      }
      return DornenoCommon.GetTotalLinkedDocFileSize(CurrentItem, sReportRecords);
    }
    #region Properties
    /// <summary>
    /// Sanitizes the "I" query value before use and loads the item once. As a side effect it sets
    /// CurrentItemContainer, and for workflow link instances PendingItem too. Errors are traced,
    /// and the cached value, possibly null, is returned.
    /// </summary>
    private IGaltaNia CurrentItem
    {
      get
      {
        try
        {
          if (m_diCurrentItem == null)
          {
            //Obtain the query parameter "I" = Item Key.
            string sItemKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["I"]);
            if (sItemKey.Length > 0)
            {
              //Obtain the repective Item from the ItemKey
              m_diCurrentItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, DornenoApp);
              // m_diCurrentItem is already assigned here, so this nested CurrentItem read returns
              // the cached item instead of reloading it.
              CurrentItemContainer = CurrentItem.Container;
              // For a workflow link instance, the container comes from the main item's container
              // key when one exists; the "as" cast leaves it null if the loaded item is not a
              // container.
              if (CurrentItem is IGaltaNiaWFLinkInstance)
              {
                PendingItem = CurrentItem as IGaltaNiaWFLinkInstance;
                IGaltaNia mainItem = PendingItem.MainItem;
                if (mainItem != null && !String.IsNullOrEmpty(mainItem.ContainerItemKey))
                {
                  CurrentItemContainer = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(mainItem.ContainerItemKey, DornenoApp, "CONTAINER") as IGaltaNiaContainer;
                }
              }
            }
          }
        }
        catch (Exception ex)
        {
          Trace.WriteLine(ex);
        }
        return m_diCurrentItem;
      }
    }

    private IGaltaNiaContainer CurrentItemContainer { get; set; }

    /// <summary>
    /// Set only when the current item is a workflow link instance; SendMail uses it to choose the
    /// audit key and the answer document's source.
    /// </summary>
    private IGaltaNiaWFLinkInstance PendingItem { get; set; }

    #endregion
    #endregion

    #region "Popup related UI"

    /// <summary>
    /// This method sets the language captions on the basis of language selected by the user.
    /// </summary>
    private void SetLanguageCaptions()
    {
      try
      {

        // This caption carries a "%1" placeholder that InitDataFromUserVar fills with the email
        // subject.
        litMail_RegInfo.Text = GetGlobalResourceObject("SydaFen", "Mail_RegInfo").ToString();
        //If usesr has checked "view my case as client", replace msgbox caption "select files" with "select documents"
        if(DornenoApp.User.CanViewTabletUI == true) {
          litMail_SelectFile.Text = DornenoApp.LoadString("SELECT_FILES");
        } else {
          litMail_SelectFile.Text = GetGlobalResourceObject("SydaFen", "Mail_SelectFile").ToString();
        }
        litMail_EmailFrom.Text = GetGlobalResourceObject("SydaFen", "Mail_From").ToString();
        litMail_EmailTo.Text = GetGlobalResourceObject("SydaFen", "Mail_EmailTo").ToString();
        litMail_Data.Text = GetGlobalResourceObject("SydaFen", "Mail_Data").ToString();
        litMail_Files.Text = GetGlobalResourceObject("SydaFen", "Mail_Files").ToString();
        litMail_Subject.Text = GetGlobalResourceObject("SydaFen", "Mail_Subject").ToString();
        btnMail_SendEmail.Text = GetGlobalResourceObject("SydaFen", "Mail_SendEmail").ToString();
        btnMail_SendBulkEmail.Text = GetGlobalResourceObject("SydaFen", "Mail_SendEmail").ToString();
        btnMail_Cancel.Text = GetGlobalResourceObject("SydaFen", "HtmlMail_Cancel").ToString();
        chkMail_SendMeCopy.Text = GetGlobalResourceObject("SydaFen", "Mail_SendMeCopy").ToString();
        chkMail_SendSecurely.Text = GetGlobalResourceObject("SydaFen", "Mail_SendSecurely").ToString();
        // The secure-send checkbox is both shown and usable only when secure emailing is
        // configured.
        chkMail_SendSecurely.Enabled = DornenoApp.Config.SecureEmailingEnabled;
        chkMail_SendSecurely.Visible = DornenoApp.Config.SecureEmailingEnabled;
        // The "%1" in this text is replaced with the mail book name in InitDataFromUserVar.
        chkMail_OptionallyStoreEmail.Text = GetGlobalResourceObject("SydaFen", "Mail_OptionallyStoreEmail").ToString();
        litMail_Cc.Text = GetGlobalResourceObject("SydaFen", "Mail_CC").ToString();
        litMail_Bcc.Text = GetGlobalResourceObject("SydaFen", "Mail_BCC").ToString();
        litMail_ReplyTo.Text = GetGlobalResourceObject("SydaFen", "Mail_ReplyTo").ToString();

        // Items are added on every request, including postbacks. Their order defines the indexes
        // kept in hfFilesDropDownOption: 0 don't send, 1 attach, 2 shortcut.
        ddlMail_Files_Value.Items.Add(DropDownItem("lstDontSend", "Mail_FileOrData_Dontsend", FILE_DONTSEND)); //Don't send
        ddlMail_Files_Value.Items.Add(DropDownItem("lstAttach", "Mail_File_Attach", FILE_ATTACH)); //Attach
        ddlMail_Files_Value.Items.Add(DropDownItem("lstShortCut", "Mail_File_Shortcut", FILE_SHORTCUT)); //Shortcut

        // Data item order gives indexes 0 to 3 (don't send, sequence and description, all data,
        // hyperlink), which GetIncludeFieldType maps to include types.
        ddlMail_Data_Value.Items.Add(DropDownItem("lstDataDontSend", "Mail_FileOrData_Dontsend", null)); //Don't send
        ddlMail_Data_Value.Items.Add(DropDownItem("lstSeqDec", "Mail_Data_SeqDesc", null)); //Include Sequence Number and Description. 
        ddlMail_Data_Value.Items.Add(DropDownItem("lstAllData", "Mail_Data_All", null)); //Include All fields.
        ddlMail_Data_Value.Items.Add(DropDownItem("lstDataHyperlink", "Mail_Data_Hyperlink", null)); //Include Hyperlink

        SetEditorLanguage();
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
    }

    /// <summary>
    /// Builds an item whose text comes from the page resources and whose id attribute lets client
    /// script find it; a null value falls back to the display text.
    /// </summary>
    private ListItem DropDownItem(string sID, string sTextResourceKey, string sValue)
    {
      string sText = GetGlobalResourceObject("SydaFen", sTextResourceKey).ToString();
      if (sValue == null)
      {
        sValue = sText;
      }
      ListItem li = new ListItem(sText, sValue);
      li.Attributes.Add("id", sID);
      return li;
    }
    /// <summary>
    /// Sets a fixed editor height of 450 and the editor UI language from the user's language.
    /// </summary>
    private void SetEditorLanguage()
    {
      // Code for adjusting the height of HtmlEditor.
      HtmlEditor1.Height = 450;

      //Based on the selected language of the user, set the language of HtmlEditor's UI
      HtmlEditor1.EditorLanguage = DornenoApp.User.Language;
    }

    #endregion "Popup related UI"

    

    #region EmailForm window data management

    /// <summary>
    /// This method will get the data entered by user into the EmailForm such as enirely textboxes, dropdownlist etc. and refresh the properties set for them so as to show the data entered by user after the Post-Back.
    /// </summary>
    private void RestoreStateFromPostBack()
    {
      // Prefixing "0" makes an empty hidden field read as index 0: "" becomes "0", and "2" becomes
      // "02", which is 2.
      ddlMail_Data_Value.SelectedIndex = (int)DornenoGlobal.ConvertStrToNum("0" + hfDataOption.Value);
      ddlMail_Files_Value.SelectedIndex = (int)DornenoGlobal.ConvertStrToNum("0" + hfFilesDropDownOption.Value);

      //Optionally Store E-Mail
      if (chkMail_OptionallyStoreEmail.Checked != m_bOptionallyStoreEmailChecked)
      {
        // Stored as "1" or "0", the same form Page_Init reads back.
        DornenoApp.User.SetUserVar("OPTIONALLYSTOREEMAILCHECKED", (chkMail_OptionallyStoreEmail.Checked ? "1" : "0"));
      }
    }

    /// <summary>
    /// This method will update the EmailForm with data got from the User variable
    /// </summary>
    private void InitDataFromUserVar(bool bUseCache)
    {
      try
      {
        IGaltaNiaContainer iContainer = CurrentItemContainer;
        //To Refresh the reg-info and the email subject text (if reg-info is not empty)
        m_sRegInfo = CurrentItem.GetEmailSubject();
        litMail_RegInfo.Text =  litMail_RegInfo.Text.Replace("%1", "[" + DornenoGlobal.HtmlEncode(m_sRegInfo) + "]");
        //To fill the subject
        txtMail_Subject_Value.Text = m_sRegInfo;

        // The user's signature is HTML-encoded before being placed in the editor.
        HtmlEditor1.HTMLValue = DornenoGlobal.HtmlEncode(DornenoApp.User.Signature);
        //To get the information, the user prefers to obtain a Blind Carbon Copy.
        string sMailBookmark = DornenoApp.User.GetUserVar(DornenoApp.User.UserName, "EMAIL_BCC", string.Empty, bUseCache);
        // if mailbookmark "ON" means that the user has checked Send me a copy checkbox.
        chkMail_SendMeCopy.Checked = sMailBookmark.StartsWith("ON");

        // prefill the To, Cc, Bcc, Reply-to fields
        if (!DornenoApp.Config.DoNotFillToCcInEmailForm)
        {
          //To fill the email address of the receipient
          txtMail_EmailTo_Value.Text = DornenoApp.User.GetUserVar(DornenoApp.User.UserName, "EMAIL_TO", string.Empty, bUseCache);
          //To fill the carbon copy email address of the receipient
          txtMail_Cc_Value.Text = DornenoApp.User.GetUserVar(DornenoApp.User.UserName, "EMAIL_CC", string.Empty, bUseCache);
          // EMAIL_BCC encodes two settings. "ON" means send a copy with an empty BCC. "ON;"
          // followed by addresses means send a copy, with the text after the first three
          // characters as BCC. "OFF" means an empty BCC. Any other value is used whole as the BCC.
          if (String.Compare(sMailBookmark, "ON", false) == 0)
          {
            txtMail_Bcc_Value.Text = string.Empty;
          }
          else
          {
            if (sMailBookmark.StartsWith("ON;"))
            {
              txtMail_Bcc_Value.Text = sMailBookmark.Substring(3);
            }
            else if (String.Compare(sMailBookmark, "OFF", false) == 0)
            {
              txtMail_Bcc_Value.Text = string.Empty;
            }
            else
            {
              txtMail_Bcc_Value.Text = sMailBookmark;
            }
          }

          //To fill the reply to email address of the user
          txtMail_ReplyTo_Value.Text = DornenoApp.User.GetUserVar(DornenoApp.User.UserName, "EMAIL_REPLYTO", string.Empty, bUseCache);
        }
        else
        {
          // Do not prefill the To, Cc, Bcc, Reply-to fields
          txtMail_Bcc_Value.Text = string.Empty;
          txtMail_Cc_Value.Text = string.Empty;
          txtMail_ReplyTo_Value.Text = string.Empty;
          txtMail_EmailTo_Value.Text = string.Empty;
        }

        // The store checkbox is shown only when the container has a default mail book that it may
        // use; if the book name lookup is empty, the checkbox visibility is left as it was.
        string sAnswerBookName = iContainer.DefaultMailBook;
        if (sAnswerBookName.Length > 0 && iContainer.MayUseAnswerBook(sAnswerBookName))
        {
          string sBookName = DornenoApp.Item.BookName(sAnswerBookName);
          if (sBookName.Length > 0)
          {
            sBookName = DornenoGlobal.HtmlEncode(sBookName);
            chkMail_OptionallyStoreEmail.Text = chkMail_OptionallyStoreEmail.Text.Replace("%1", sBookName);
            chkMail_OptionallyStoreEmail.Visible = true;
            chkMail_OptionallyStoreEmail.Checked = m_bOptionallyStoreEmailChecked;
          }
        }
        else
        {
          chkMail_OptionallyStoreEmail.Visible = false;
        }

        // The From row stays hidden unless FROMADDRESS is set. Its value is split on ';'.
        FROMTR.Visible = false;
        string senderAddresses = DornenoApp.Config.GetGlobalVar("FROMADDRESS", "");
       
        // If the system is configured to use multiple email addresses in From dropdown
        if (!string.IsNullOrEmpty(senderAddresses))
        {
          FROMTR.Visible = true; // make From visible
          // With several addresses, a blank first item is added and selected, so no sender is
          // chosen until the user picks one.
          if(senderAddresses.Split(';').Count() > 1)
          {
            ddlSender_Email_Value.Items.Add(new ListItem("", ""));
            foreach (string Address in senderAddresses.Split(';'))
            {
              ListItem li = new ListItem(Address, Address);
              li.Attributes.Add("id", Address);
              ddlSender_Email_Value.Items.Add(li);
            }
            ddlSender_Email_Value.SelectedIndex = 0;
          }
          //else if single address is defined in config add this as item to dropdown fetch it as From 
          else
          {
            ListItem li = new ListItem(senderAddresses, senderAddresses);
            li.Attributes.Add("id", senderAddresses);
            ddlSender_Email_Value.Items.Add(li);
            // A single address becomes the only item and is styled as disabled. The script targets
            // a hard-coded client ID, so it takes effect only while the dropdown button renders
            // under that ID.
            ddlSender_Email_Value.CssClass += " disabledbuttonDiv";
            string buttonDisableScript = @"
                document.addEventListener('DOMContentLoaded', function() {
                    var tdElement = document.getElementById('ctl00_MainContent_ddlSender_Email_Value_btn');
                    if (tdElement) {
                        tdElement.classList.add('disabledbuttonDiv');
                    }
                });";
            Page.ClientScript.RegisterStartupScript(GetType(), "DisableEmailFromTD", buttonDisableScript, true);
          }
        }
        // A configured NOREPLYADDRESS replaces the reply-to and is shown as a read-only label;
        // CreateEmailParametersXML applies it again, so any posted textbox value loses.
        string sNoReplyAddress = DornenoApp.Config.GetGlobalVar("NOREPLYADDRESS", "");
        if (!string.IsNullOrEmpty(sNoReplyAddress))
        {
          txtMail_ReplyTo_Value.Text = lblMail_ReplyTo_Value.Text = sNoReplyAddress;  //Use server default from global vars
          txtMail_ReplyTo_Value.Visible = false;
          lblMail_ReplyTo_Value.Visible = true;
        }
        // The CC, BCC and reply-to rows are shown only when prefilled, and each shown row hides
        // its matching "add" link.
        CCTR.Attributes.Add("style", "display: " + ((txtMail_Cc_Value.Text.Length > 0) ? string.Empty : "none") + ";");
        BCCTR.Attributes.Add("style", "display: " + ((txtMail_Bcc_Value.Text.Length > 0) ? string.Empty : "none") + ";");
        REPLYTOTR.Attributes.Add("style", "display: " + ((txtMail_ReplyTo_Value.Text.Length > 0) ? string.Empty : "none") + ";");
        if (txtMail_Cc_Value.Text.Length > 0)
        {
          CCLNK.Attributes["style"] = "display: none;";
        }
        if (txtMail_Bcc_Value.Text.Length > 0)
        {
          BCCLNK.Attributes["style"] = "display: none;";
        }
        if (txtMail_ReplyTo_Value.Text.Length > 0)
        {
          REPLYTOLNK.Attributes["style"] = "display: none;";
        }

        // Each render gets a random autocomplete token from 100000 to 999998, because the upper
        // bound of Random.Next is exclusive.
        Random rnd = new Random();
        int Value = rnd.Next(100000, 999999);
        string rndNumber = Value.ToString();
        txtMail_ReplyTo_Value.Attributes.Add("autocomplete", rndNumber);       

        //To obtain the user's choice of data to include.
        hfDataOption.Value = DornenoApp.User.GetUserVar(DornenoApp.User.UserName, "EMAIL_FIELDS", string.Empty, bUseCache);
        //To obtain the information regarding the users choice of Files.
        hfFilesDropDownOption.Value = DornenoApp.User.GetUserVar(DornenoApp.User.UserName, "EMAIL_FILES", string.Empty, bUseCache);
        // The dropdowns start at the indexes saved from the user's last email.
        ddlMail_Data_Value.SelectedIndex = (int)DornenoGlobal.ConvertStrToNum(hfDataOption.Value);
        ddlMail_Files_Value.SelectedIndex = (int)DornenoGlobal.ConvertStrToNum(hfFilesDropDownOption.Value); 
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
    }

    /// <summary>
    /// Includes the attachment elements. The XML is left in EmailXml, and a startup script calls
    /// SendEmailBulkItems on the client after a 1 ms timeout.
    /// </summary>
    private void SendBulkMail()
    {
      EmailXml = CreateEmailParametersXML();
      Page.ClientScript.RegisterStartupScript(GetType(), "SendBulkMail", "setTimeout('SendEmailBulkItems()',1);", true);
    }

    /// <summary>
    /// Root is BulkMailAction with ITEMKEY, TO, CC, BCC, REPLYTO, SUBJECT, SENDCOPY and
    /// SENDSECURELY; FROM is added only when FROMADDRESS is configured, and the four file and data
    /// elements only when bIncludeAttachment is true. On an exception the XML built so far is
    /// returned.
    /// </summary>
    private string CreateEmailParametersXML(bool bIncludeAttachment = true)
    {
      XmlDocument xDoc = new XmlDocument();
      try
      {
        XmlElement xeRoot = xDoc.CreateElement("BulkMailAction");
        xDoc.AppendChild(xeRoot);

        // add email parameters to the XML.
        XmlElement xeItemKey = xDoc.CreateElement("ITEMKEY");
        xeItemKey.InnerText = CurrentItem.ItemKey;
        xeRoot.AppendChild(xeItemKey);

        XmlElement xeEmailToValue = xDoc.CreateElement("TO");
        xeEmailToValue.InnerText = txtMail_EmailTo_Value.Text;
        xeRoot.AppendChild(xeEmailToValue);

        XmlElement xeCCValue = xDoc.CreateElement("CC");
        xeCCValue.InnerText = txtMail_Cc_Value.Text;
        xeRoot.AppendChild(xeCCValue);

        XmlElement xeBCCValue = xDoc.CreateElement("BCC");
        xeBCCValue.InnerText = txtMail_Bcc_Value.Text;
        xeRoot.AppendChild(xeBCCValue);

        XmlElement xeReplyToValue = xDoc.CreateElement("REPLYTO");
        xeReplyToValue.InnerText = txtMail_ReplyTo_Value.Text;
        string sNoReplyAddress = DornenoApp.Config.GetGlobalVar("NOREPLYADDRESS", "");
        if (!string.IsNullOrEmpty(sNoReplyAddress))
        {
          xeReplyToValue.InnerText = sNoReplyAddress;  //Use server default from global vars
        }
        xeRoot.AppendChild(xeReplyToValue);

        XmlElement xeEmailSubject = xDoc.CreateElement("SUBJECT");
        xeEmailSubject.InnerText = txtMail_Subject_Value.Text;
        xeRoot.AppendChild(xeEmailSubject);

        XmlElement xeSendCopy = xDoc.CreateElement("SENDCOPY");
        // Boolean.ToString writes "True" or "False".
        xeSendCopy.InnerText = chkMail_SendMeCopy.Checked.ToString();
        xeRoot.AppendChild(xeSendCopy);

        XmlElement xeSendSecurely = xDoc.CreateElement("SENDSECURELY");
        xeSendSecurely.InnerText = chkMail_SendSecurely.Checked.ToString();
        xeRoot.AppendChild(xeSendSecurely);
        string senderAddressesList = DornenoApp.Config.GetGlobalVar("FROMADDRESS", "");
        if (!string.IsNullOrEmpty(senderAddressesList))
        {
          XmlElement xeSenderFromAddress = xDoc.CreateElement("FROM");
          xeSenderFromAddress.InnerText = ddlSender_Email_Value.SelectedValue;
          xeRoot.AppendChild(xeSenderFromAddress);
        }
        if (bIncludeAttachment)
        {
          // The file/filenames
          XmlElement xeAttachment = xDoc.CreateElement("ATTACHMENT");
          // Pipe-separated selections become comma-separated, e.g. "a|b" becomes "a,b"; "ALL"
          // passes through unchanged.
          xeAttachment.InnerText = hfSelectedFiles.Value.Replace('|', ',');
          xeRoot.AppendChild(xeAttachment);

          //Changed File Names
          XmlElement xeChangedFileNames = xDoc.CreateElement("CHANGEDFILENAMES");
          xeChangedFileNames.InnerText = hfSelectedChangedFileNames.Value.Replace('|', ',');
          xeRoot.AppendChild(xeChangedFileNames);

          // The user's choice of how to attach the files (Attach/Shortcut/Don't Send).
          XmlElement xeSendFileAs = xDoc.CreateElement("SENDFILEAS");
          // This carries the dropdown index string, not the FILE_ constants.
          xeSendFileAs.InnerText = hfFilesDropDownOption.Value;
          xeRoot.AppendChild(xeSendFileAs);

          // The user's choice of index record options (None/All data/Hyperlink)
          XmlElement xeDataOption = xDoc.CreateElement("DATAOPTION");
          xeDataOption.InnerText = hfDataOption.Value;
          xeRoot.AppendChild(xeDataOption);
        }

      }
      catch(Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return xDoc.InnerXml;
    }
    /// <summary>
    /// Builds the parameters without attachment elements, adds files according to the chosen
    /// option, and sends through the item. A successful send is audited. Afterwards the choices are
    /// stored, and the page either stores an answer document and redirects or closes the popup. On
    /// an exception nothing after the failure runs, including the close script.
    /// </summary>
    private void SendMail()
    {
      try
      {
        EmailXml = CreateEmailParametersXML(false);

        StringBuilder sbMailBody = new StringBuilder(HtmlEditor1.HTMLValue);
        // Removes line breaks that follow tags and turns " _fcksavedurl=" attributes into href;
        // e.g. "<p>\r\nHi" becomes "<p>Hi".
        sbMailBody.Replace(">\r\n", ">");
        sbMailBody.Replace(" _fcksavedurl=", " href=");

        SendEmailParameter sep = DornenoApp.Email.SetEmailParametersFromXml(EmailXml, sbMailBody.ToString());

        // For a QR splitter page (case-insensitive type check) the generated page is attached
        // whatever the Files option says.
        if (String.Compare(CurrentItem.ItemType, "QRSPLITTERPAGE", true) == 0)
        {
          string tempFile = ((IGaltaNiaQrSplitterPage)CurrentItem).GenerateQRSplitterPage();
          sep.AddAttachment(tempFile);
        }

        string sFilesToBeSent = hfSelectedFiles.Value;
        string sChangedFileNames = hfSelectedChangedFileNames.Value;
        // Any value other than "0", "1" or "2", including an empty one, attaches nothing and keeps
        // the selected file list for the answer document.
        switch (hfFilesDropDownOption.Value)
        {
          case "0": // 'Don't send'
            sFilesToBeSent = FILE_NOATTACHMENTS;
            break;
          case "1": // 'Attach the files'
            sep = DornenoApp.Email.SetAttachments(sep, sFilesToBeSent, sChangedFileNames, CurrentItem);
            break;
          case "2": // 'Send a shortcut'
            // The shortcut flag is set before SetAttachments receives the parameters.
            sep.SendAttachmentAsShortcut = true;
            sep = DornenoApp.Email.SetAttachments(sep, sFilesToBeSent, sChangedFileNames, CurrentItem);
            break;
        }

        Dorneno.GaltaNia.GaltaNia.IncludeItemFieldType iIncType = GetIncludeFieldType();
        // Only the audit depends on the send result; user variables, answer storage and closing
        // happen either way.
        if (CurrentItem.SendAsEmail(sep, iIncType))
        {
          string auditItemKey = sep.ItemKey;
          if (PendingItem != null && PendingItem.MainItem != null) // when the email is sent from a workflow for a specific workflow link step instance, use the key of the workflow instance to audit
          {
            auditItemKey = PendingItem.MainItemKey;
          }
          TorraDex.Common.DornenoApp.AuditRecord("ITEM", auditItemKey, App.AuditType.Max, string.Empty, Dorneno.DornenoApp.Db.Index.NONE, string.Empty, true);
        }
        // Saves the Files and Data choices for the next email, the values InitDataFromUserVar
        // reads back.
        DornenoApp.Email.AddEmailDataUserVar(sep, hfFilesDropDownOption.Value, hfDataOption.Value);
        // Drops the saved editor text kept under this item key.
        Quill.NET.Quill.RemoveSavedQuillText(sep.ItemKey);
        // Runs only when InitDataFromUserVar showed the checkbox (a usable mail book exists) and
        // the user left it checked.
        if (chkMail_OptionallyStoreEmail.Visible && chkMail_OptionallyStoreEmail.Checked)
        {
          string sAnswerBookName = CurrentItemContainer.DefaultMailBook;
          IGaltaNia diSourceItem = CurrentItem;
          if (PendingItem != null && PendingItem.MainItem != null)
          {
            diSourceItem = PendingItem.MainItem;
          }
          // The answer is created under the workflow's main item when there is one, with either
          // the sent file list or "NONE".
          IGaltaNiaDocument diTarget = DornenoApp.Item.CreateAnswerItem(diSourceItem.ItemKey, sAnswerBookName, sFilesToBeSent, false, null, null);
          // The stored memo gets the body text with HTML entities decoded.
          diTarget.Memo = HttpUtility.HtmlDecode(sep.BodyText);
          UpdateEmailFieldsInAnswerDoc(diTarget, "EMAIL1", sep.To);
          UpdateEmailFieldsInAnswerDoc(diTarget, "EMAIL2", sep.Cc);
          UpdateEmailFieldsInAnswerDoc(diTarget, "SUBJECT1", sep.Subject);
          UpdateEmailFieldsInAnswerDoc(diTarget, "DOCUMENT_DATE", DornenoDate.DateFormat(DateTime.Now, true));
          // The mail file is created and linked before Commit, so both are saved together;
          // failures inside are only traced.
          CreateHtmlMailingFile(diSourceItem, diTarget, sep);
          diTarget.Commit();
          // Passing false does not end the response, so the redirect does not abort the thread.
          // ClosePopup is "0" or "1" depending on the DoNotClosePopUp config.
          Response.Redirect(DornenoApp.Config.ItemPageShortUrl + diTarget.ItemKey + "&WINDOW=NewWindow&UpdateFields=1&EditAction=LINKNEWITEM&ClosePopup=" + (DornenoApp.Config.DoNotClosePopUp ? "0" : "1"), false);
        }
        else
        {
          // Without a stored answer document, the popup closes itself on the client.
          Page.ClientScript.RegisterStartupScript(GetType(), "CloseWindow", "CloseWindow();", true);
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
    }
    /// <summary>
    /// Writes the value only when the document has a form field or list field with that name, so
    /// fields missing from the document's layout are skipped.
    /// </summary>
    private void UpdateEmailFieldsInAnswerDoc(IGaltaNiaDocument diTarget, string sFieldName, string sFieldValue)
    {
      if (diTarget.FormFields[sFieldName, true] != null || diTarget.ListFields[sFieldName, true] != null)
      {
        diTarget.ItemDataRow[sFieldName] = sFieldValue;
      }
    }
    /// <summary>
    /// Builds an HTML mailing for the source item with preview turned off and links the resulting
    /// file to the answer document; errors are traced so Commit still runs.
    /// </summary>
    private void CreateHtmlMailingFile(IGaltaNia diSource, IGaltaNiaDocument diTarget, SendEmailParameter eParam)
    {
      try
      {
        Dorneno.EvdaBex.DornenoHtmlEmailing diHtmlEmailing = new EvdaBex.DornenoHtmlEmailing(DornenoApp, null, eParam.From, eParam.Subject, eParam.From, true);
        diHtmlEmailing.AddMainItem(diSource);
        diHtmlEmailing.ShowPreview = false;
        IGaltaNia diLinkedItem = diTarget;
        diHtmlEmailing.CreateAndLinkMailFile(eParam, diLinkedItem, string.Empty, false);
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
    }

    /// <summary>
    /// Maps the Data dropdown index: "1" gives IncludeFew, "2" IncludeAll, "3" IncludeLink; "0" and
    /// any unmatched value give ExcludeItem.
    /// </summary>
    private Dorneno.GaltaNia.GaltaNia.IncludeItemFieldType GetIncludeFieldType()
    {
      Dorneno.GaltaNia.GaltaNia.IncludeItemFieldType iIncludeItem = Dorneno.GaltaNia.GaltaNia.IncludeItemFieldType.ExcludeItem;
      try
      {
        switch (DornenoGlobal.ConvertNullToInt32(hfDataOption.Value))
        {
          case 0: // 'Don't send
            iIncludeItem = Dorneno.GaltaNia.GaltaNia.IncludeItemFieldType.ExcludeItem;
            break;
          case 1: // 'Include sequence number and description'
            iIncludeItem = Dorneno.GaltaNia.GaltaNia.IncludeItemFieldType.IncludeFew;
            break;
          case 2: // 'Include all data'
            iIncludeItem = Dorneno.GaltaNia.GaltaNia.IncludeItemFieldType.IncludeAll;
            break;
          case 3: // 'Include hyperlink'
            iIncludeItem = Dorneno.GaltaNia.GaltaNia.IncludeItemFieldType.IncludeLink;
            break;
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return iIncludeItem;
    }

    /// <summary>
    /// Registered at most once per page. Assigning window.onresize replaces any earlier handler,
    /// and the handler resizes the editor only if adjustEditorHeight exists.
    /// </summary>
    private void AddClientScript()
    {
      string sClientScript = string.Empty;
      try
      {

        if (!Page.ClientScript.IsClientScriptBlockRegistered("AdjustHTMLEditorSize"))
        {
          sClientScript = "\r\n window.onresize = function (){ \r\n";
          sClientScript += "\tif (typeof adjustEditorHeight != 'undefined') adjustEditorHeight('tdMailBody');\r\n";
          sClientScript += "} \r\n";
          Page.ClientScript.RegisterClientScriptBlock(Page.GetType(), "AdjustHTMLEditorSize", sClientScript, true);
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
    }
    #endregion EmailForm window data management

    #region Properties
    /// <summary>
    /// Client ID of the editor for use in page script.
    /// </summary>
    protected string EditorClientID
    {
      get
      {
        return HtmlEditor1.CKClientID;
      }
    }

    protected string BusyText
    {
      get
      {
        return DornenoApp.LoadString("BUSY");
      }
    }
    #endregion
  }
}

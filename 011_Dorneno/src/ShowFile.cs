/*
 * Popup that hosts the DornenoShowFile control for choosing files. Page_Init reads the
 * ShowCheckbox and SIGN flags. With neither flag set, it uses the plain ShowFile header.
 * Otherwise, the Action query value picks the header and sets up the anonymize, send-digital or
 * copy-documents panels and their hidden validation messages. Page_Init also decides whether the
 * filter box is shown and applies filter text posted from it. Page_Load then writes size limits
 * and localized messages as global variables into a client script block, for the page's script to
 * read.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dorneno.EvdaBex;
using Dorneno.TorraDex;
using Dorneno.DornenoApp;
using Dorneno.SydaFen;
using Microsoft.Security.Application;

/// <summary>
/// Summary description for ShowFile
/// </summary>
public class ShowFile : DornenoBasePage
{
    /// <summary>
    /// Cache for MaxEmailSizeMessage. An empty value means the message is not built yet.
    /// </summary>
    private string m_sMaxEmailSizeMessage = String.Empty;
    private bool m_bShowCheckbox;
    private bool m_bShowSignSelection;
    /// <summary>
    /// Set only when ShowCheckbox or SIGN is true, so otherwise the ANONYMIZE test in Page_Load
    /// never matches.
    /// </summary>
    private string m_sAction = string.Empty;

    protected DornenoScriptManager smShowFile;
    protected DornenoShowFile ctlShowFile;
    protected HtmlGenericControl divAnonymize;
    protected Label lblAnonymizeInfo;
    protected HtmlTextArea txtRemarks;
    protected HiddenField hdnFileValidationMsg;
    protected HtmlGenericControl divSendDigital;
    protected Label lblSendDigitalInfo;
    protected HtmlGenericControl divFilter;
    protected TextBox txtFilter;
    protected HiddenField hdnCopyDocumentsMsg;
    protected HiddenField hdnDocumentValidationMsg;


    protected override void OnPreInit(EventArgs e)
    {
        Common.SetWaplMasterPage(this, typeof(DornenoPopupMaster));
        base.OnPreInit(e);
    }

    protected void Page_Init(Object sender, EventArgs e)
    {
        Common.IncludeJSFile(Page, "DornenoShowFile.js");

        m_bShowCheckbox = DornenoGlobal.ConvertNullToBool(Request.QueryString["ShowCheckbox" ]);
        m_bShowSignSelection = DornenoGlobal.ConvertNullToBool(Request.QueryString["SIGN"]);

        if (!m_bShowCheckbox && !m_bShowSignSelection)
        {
            DornenoCommon.SetPopupMasterPageProperties((DornenoPopupMaster)Master, "ShowFile");
        }
        else
        {
            m_sAction = Sanitizer.GetSafeHtmlFragment(Request.QueryString["Action"]);

            string sHeaderBg = "SelectFile";

            // Upper-cased, so the action name is matched regardless of case. An unknown or empty
            // action keeps the "SelectFile" header and adds no panel.
            switch (m_sAction.ToUpper())
            {
                case "DOWNLOAD":
                    sHeaderBg = "DownloadFile";
                    break;
                case "ANONYMIZE":
                    // Anonymizing uses its own configured megabyte limit in place of the email
                    // size, both for the control and for the message shown to the user.
                    AnonymizationFile.MaxAllowedSizeInMB = DornenoApp.Config.AnonymizerMaxAllowedFileSizeInMB;
                    ctlShowFile.MaxFileSize = AnonymizationFile.MaxAllowedSize;
                    ctlShowFile.MaxFileSizeMessage =  String.Format(DornenoApp.LoadString("ANONYMIZATION_MAXFILESIZE"), AnonymizationFile.MaxAllowedSizeInMB);

                    divAnonymize.Visible = true;
                    sHeaderBg = "Anonymize";
                    txtRemarks.Attributes.Add("placeholder", DornenoApp.LoadString("ANONYMIZATION_REMARKS"));
                    lblAnonymizeInfo.Text = DornenoApp.LoadString("ANONYMIZATION_SELECTFILES");
                    // With exactly one allowed file, the singular label is added. Larger counts
                    // are formatted into the plural label. Zero or a negative value adds nothing.
                    if(DornenoApp.Config.AnonymizerMaxRequestFiles == 1)
                    {
                        lblAnonymizeInfo.Text += " " + DornenoApp.LoadString("ANONYMIZATION_MAXFILELABEL1");
                    }
                    else if (DornenoApp.Config.AnonymizerMaxRequestFiles > 1)
                    {
                        lblAnonymizeInfo.Text += " " + String.Format(DornenoApp.LoadString("ANONYMIZATION_MAXFILELABEL"), DornenoApp.Config.AnonymizerMaxRequestFiles);
                    }
                    hdnFileValidationMsg.Value = DornenoApp.LoadString("SR_FILE_VALIDATION");
                    break;

                case "SENDDIGITAL":
                    divSendDigital.Visible = true;
                    sHeaderBg = "SendDigital";
                    lblSendDigitalInfo.Text = DornenoApp.LoadString("SENDDIGITAL_SELECTFILES");
                    hdnFileValidationMsg.Value = DornenoApp.LoadString("SR_FILE_VALIDATION");
                    break;
                case "COPYMAINCASEDOCUMENTS":
                    sHeaderBg = "SelectDocument";
                    hdnDocumentValidationMsg.Value = DornenoApp.LoadString("SR_DOCUMENT_VALIDATION");
                    hdnCopyDocumentsMsg.Value = DornenoApp.LoadString("COPY_MAINCASEDOCUMENTS_WARNING");
                    break;
            }

            DornenoCommon.SetPopupMasterPageProperties((DornenoPopupMaster)Master, sHeaderBg);
        }

        string Iitem = Sanitizer.GetSafeHtmlFragment(Request.QueryString["I"]);
        if (!string.IsNullOrEmpty(Iitem))
        {
            divFilter.Visible = DornenoApp.FileMainItemTypes.IndexOf(DornenoApp.Item.GetItemType(Iitem)) < 0;
        }
        ProcessFilterPostback();
    }

    /// <summary>
    /// Handle the event that was already handled by the server and apply filter
    /// </summary>
    private void ProcessFilterPostback()
    {
        // Acts only on a postback that came from txtFilter, compared with its ClientID
        // case-insensitively. The sanitized argument then becomes the control's filter. An empty
        // argument returns early, so clearing the filter is not applied here.
        if (!Page.IsPostBack || !divFilter.Visible) return;

        string eventTarget = Request.Params["__EVENTTARGET"];
        string eventArgument = Sanitizer.GetSafeHtmlFragment(Request.Params["__EVENTARGUMENT"]);

        if (string.IsNullOrEmpty(eventTarget) || string.IsNullOrEmpty(eventArgument) ||
            string.Compare(txtFilter.ClientID, eventTarget, true) != 0) 
        {
            return;
        }

        ctlShowFile.FilterText = eventArgument;
    }
    
    protected void Page_Load(Object sender, EventArgs e)
    {
        // Both limits are in bytes. The email limit is the configured kilobytes times 1024. For
        // ANONYMIZE, the configured megabytes times 1024 times 1024 is used instead, so 10 MB
        // gives 10485760.
        int iMaxEmailSize = MaxEmailSize;

        //we handle ANONYMIZE like DOWNLOAD, but set a different max size
        if (String.Compare(m_sAction, "ANONYMIZE", true) == 0 && DornenoApp.Config.AnonymizerMaxAllowedFileSizeInMB * 1024 * 1024 != iMaxEmailSize)
            iMaxEmailSize = DornenoApp.Config.AnonymizerMaxAllowedFileSizeInMB * 1024 * 1024;

        // Strings are emitted as quoted, encoded JavaScript literals and numbers as raw values, so
        // the result is a series of plain assignments.
        string sScript = String.Format("m_iMaxEmailSize={0};m_sMaxEmailSizeMessage={1};m_sUserLanguage={2};m_iMaxAnonymizeRequestFiles={3};m_sFileDownloadMaxSizeMsg={4};m_iMaxFileDownloadSize={5};",
            iMaxEmailSize,
            DornenoGlobal.JSEncodeQuoted(MaxEmailSizeMessage),
            DornenoGlobal.JSEncodeQuoted(DornenoApp.User.Language),
            DornenoApp.Config.AnonymizerMaxRequestFiles,
            DornenoGlobal.JSEncodeQuoted(DornenoApp.LoadString("DOWNLOAD_MAX_SIZE_EXCEEDED")),
            DornenoApp.Config.MaxFileDownloadSize);
        // Exactly one allowed file selects the singular message. Any other count uses the general
        // one.
        if (DornenoApp.Config.AnonymizerMaxRequestFiles == 1)
            sScript += "m_sMaxAnnonymizeFileMsg=" + DornenoGlobal.JSEncodeQuoted(DornenoApp.LoadString("ANONYMIZATION_MAXFILE1")) + ";";
        else
            sScript += "m_sMaxAnnonymizeFileMsg=" + DornenoGlobal.JSEncodeQuoted(DornenoApp.LoadString("ANONYMIZATION_MAXFILEMSG")) + ";";
        // ScriptManager registration also emits the block during partial-page postbacks, not only
        // on full page loads.
        ScriptManager.RegisterClientScriptBlock(Page, GetType(), "EmailSizeSettings", sScript, true);
        
        txtFilter.Attributes["placeholder"] = DornenoApp.LoadString("SEARCH_BOOKNAME_SUBJECT");
    }

    /// <summary>
    /// Turns the configured kilobyte value into bytes, so 5120 becomes 5242880.
    /// </summary>
    protected int MaxEmailSize
    {
        get
        {
            return DornenoApp.Config.MaxEmailSize * 1024;
        }
    }

    /// <summary>
    /// Built once per request from the configured kilobyte value, which is shown in MB from 1024
    /// upward. Values of 100 or more are floored, and smaller ones are cut to one decimal. So 5120
    /// gives "5 MB", 1234 gives "1.2 MB" (1.205 floored to tenths) and 1000 gives "1000 KB". The
    /// result replaces "%2" in the loaded text. If the loaded text is empty, the cache stays empty
    /// and the message is rebuilt on every call.
    /// </summary>
    protected string MaxEmailSizeMessage
    {
        get
        {
            if (m_sMaxEmailSizeMessage.Length == 0)
            {
                m_sMaxEmailSizeMessage = DornenoApp.LoadString("MAXEMAILSIZE_SELECTFILE_ERROR");

                //calculate value to use below
                double dVal = DornenoApp.Config.MaxEmailSize;
                string sSize = " KB";
                if (dVal >= 1024)
                {
                    dVal /= 1024;
                    sSize = " MB";
                }

                if (dVal >= 100)
                {
                    //ignore decimals if the value is higher than 100
                    dVal = Math.Floor(dVal);
                }
                else
                {
                    //cut off second decimal
                    dVal = Math.Floor(dVal * 10) / 10;
                }

                m_sMaxEmailSizeMessage = m_sMaxEmailSizeMessage.Replace("%2", dVal.ToString() + sSize);
            }
            return m_sMaxEmailSizeMessage;
        }
    }
}

/*
 * Sends an HTML mailing either for one main item or for each record of a report. ExecuteAction
 * reads the positional parameters, resolves the item key and branches on its type. A type listed
 * in Application.FileMainItemTypes gets one mailing with staged progress. A REPORT item runs
 * SendHTMLEMailing for each selected record and commits it. SendHTMLEMailing builds a
 * DornenoHtmlEmailing from the shared fields, adds recipients, sends or previews, and updates the
 * success and failure counters. After either branch, the link-files choice is saved as a user
 * variable.
 */
using System;
using System.Diagnostics;
using System.Security.Cryptography;

namespace Dorneno.EvdaBex
{
	/// <summary>
	/// Send an HTML mailing
	/// </summary>
  public class OPritaNorSendHtmlMailing : OPritaNor, IPritaNor
  {
    private string m_sItemKey = string.Empty;
    private string m_sMailingKey = string.Empty;
    private string m_sSubject = string.Empty;
    private string m_sReplyAddress = string.Empty;
    private string m_sReplyName = string.Empty;
    private bool m_bLinkFiles;
    private bool m_bPreview;
    /// <summary>
    /// Selects the status and result text keys; it defaults to HTMLMAILING, and CLAIMDELIVERIES
    /// changes how keys are read and how successes are counted.
    /// </summary>
    private string m_sBulkAction = string.Empty;
    /// <summary>
    /// Holds the mails sent by the latest SendHTMLEMailing call; it is overwritten on each call,
    /// not accumulated.
    /// </summary>
    private int m_iSucceeded;
    private const string ERROR_CODE = "ERROR";
    private string m_sMailPreviewFileGUID = string.Empty;

    #region CONSTRUCTOR
    public OPritaNorSendHtmlMailing()
        : base()
    { }
    #endregion

    #region OVERRIDES METHODS
    public override void ExecuteAction()
    {
        try
        {
            if (GetParameters())
            {
                Dorneno.GaltaNia.IGaltaNia diItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(this.m_sItemKey, Application);
                
                // When the item is missing or not editable, nothing is sent, but the user variable
                // is still saved and progress still ends at 100.
                if (diItem != null && diItem.Exists && diItem.Rights.MayEdit)
                {
                    // Wrapping the type in pipes matches only a whole entry of a pipe-delimited
                    // list, so a type such as CASE does not match inside SUBCASE.
                    if (Application.FileMainItemTypes.IndexOf("|" + diItem.ItemType + "|") >= 0)
                    {
                        this.Status = m_bPreview ? Application.LoadString("BULKACTION_SENDHTMLMAILING_PREVIEW") : Application.LoadString("BULKACTION_SENDHTMLMAILING");
                        // Progress is reset to 0 only on a fresh run, not when BulkProgressData
                        // shows a resumed one.
                        if (this.BulkProgressData.NextKeyIndex == 0)
                        {
                            SetProgressChanged(0, Status);
                        }
                        // Passing true lets SendHTMLEMailing report its 30, 50 and 70 percent
                        // steps.
                        this.SendHTMLEMailing(diItem, true);
                    }

                    else if (string.Compare(diItem.ItemType, "REPORT", true) == 0)
                    {
                        Status = Application.LoadString("BULK_ACTION_" + m_sBulkAction);
                        if (this.BulkProgressData.NextKeyIndex == 0)
                        {
                            SetProgressChanged(0, Status);
                        }
                        string[] itemKeys = GetSelectedItemKeysAndUpdateParameter(8, m_sItemKey);
                        if (itemKeys.Length > 0)
                        {
                            string sSourceType = this.Report.Query.ItemType;
                            
                            Dorneno.GaltaNia.IGaltaNia currentItem = null;
                            
                            float fProgress = 1;
                            
                            // Unlike the resume index checked above, this loop always starts at
                            // the first key.
                            for (int i = 0; (i < itemKeys.Length) && !ShouldAbort; i++)
                            {
                                try
                                {
                                    // Calculate progress
                                    fProgress = (((float)i + 1) / (float)itemKeys.Length * 100);
                                    SetProgressChanged(System.Convert.ToInt32(fProgress), this.Status);
                                }
                                catch (Exception errProg)
                                {
                                    Trace.WriteLine(errProg);
                                }
                                currentItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(itemKeys[i], Application, sSourceType);
                                // Passing false keeps the fixed 30/50/70 steps from overwriting
                                // the per-record percentage.
                                this.SendHTMLEMailing(currentItem, false);
                                // Each non-null record is committed after its mailing, also when
                                // SendHTMLEMailing caught an error for it.
                                if (currentItem != null)
                                    currentItem.Commit();
                            }
                        }
                        // This status is a literal, not a loaded string like the starting status.
                        Status = "Completed";
                    }
                }
                // Stored as 1 when files are linked and 0 otherwise.
                Application.User.SetUserVar("NOSENDFILESBYDEF", m_bLinkFiles ? "1" : "0");
            }
        }
        catch (Exception errProcess)
        {
            Status = OPritaNorSendHtmlMailing.ERROR_CODE;
            Trace.WriteLine(errProcess);
        }
        SetProgressChanged(100, Status);
    }

    private bool GetParameters()
    {
        try
        {
            if (Parameters != null)
            {
                if (Parameters.Length >= 7)
                {
                    m_sItemKey      = DornenoGlobal.ConvertNullAndTrim(Parameters[0]);
                    m_sMailingKey   = DornenoGlobal.ConvertNullAndTrim(Parameters[1]);
                    m_sSubject      = DornenoGlobal.ConvertNullAndTrim(Parameters[2]);
                    m_sReplyAddress = DornenoGlobal.ConvertNullAndTrim(Parameters[3]);
                    m_sReplyName    = DornenoGlobal.ConvertNullAndTrim(Parameters[4]);
                    m_bLinkFiles    = DornenoGlobal.ConvertNullToBool(Parameters[5]);
                    m_bPreview      = DornenoGlobal.ConvertNullToBool(Parameters[6]);
                    // Index 7 names the bulk action. For CLAIMDELIVERIES, index 8 holds the
                    // selected keys XML, while for a main item SendHTMLEMailing reads index 8 as a
                    // role key and index 9 as addresses.
                    m_sBulkAction   = DornenoGlobal.ConvertNullAndTrim(Parameters[7]);
                    // An empty action falls back to HTMLMAILING, which also selects the
                    // BULK_ACTION_HTMLMAILING status text and the result key.
                    if (m_sBulkAction.Length == 0)
                        m_sBulkAction = "HTMLMAILING";
                    if (string.Compare(m_sBulkAction, "CLAIMDELIVERIES", true) == 0)
                        SelectedItemKeys = GetPipeSeparatedItemKeysFromXml(8);
                    return true;
                }
            }
        }
        catch (Exception errMe)
        {
            Trace.WriteLine(errMe);
        }
        finally
        {
            GC.Collect();

        }

        return false;
    }

    private void SendHTMLEMailing(Dorneno.GaltaNia.IGaltaNia diItem, bool bUpdateProgress)
    {
        try
        {
            if (diItem != null && diItem.Exists)
            {
                if (diItem.Rights.MayEdit)
                {
                    DornenoHtmlEmailing cEmailing = new DornenoHtmlEmailing(Application, this.m_sMailingKey,
                        this.m_sReplyName, this.m_sSubject, this.m_sReplyAddress, m_bLinkFiles);
                    cEmailing.ShowPreview = m_bPreview;

                    if (Application.FileMainItemTypes.IndexOf("|" + diItem.ItemType + "|") >= 0)
                    {
                        cEmailing.SelectedRoleKey = DornenoGlobal.ConvertNullAndTrim(Parameters[8]);
                        cEmailing.SelectedAddressesContacts = DornenoGlobal.ConvertNullAndTrim(Parameters[9]).Replace('\u0001', '|');
                    }
                    
                    if (bUpdateProgress)
                        SetProgressChanged(30, this.Status);

                    cEmailing.AddMainItem(diItem);
                    cEmailing.AddRecipientsFromMainItem();

                    if (bUpdateProgress)
                        SetProgressChanged(50, this.Status);

                    // A template that does not use the main item's address triggers a second
                    // recipient pass with the argument true.
                    if (cEmailing.HtmlTemplate != null && !cEmailing.HtmlTemplate.UseMainItemAddress)
                        cEmailing.AddRecipientsFromMainItem(true);

                    if (bUpdateProgress)
                        SetProgressChanged(70, this.Status);

                    cEmailing.Send(!this.m_bPreview);                    
 
                    // The preview GUID is kept so the caller can read it through
                    // MailPreviewFileGUID.
                    if (m_bPreview) MailPreviewFileGUID = cEmailing.MailPreviewFileGUID;
                    
                    m_iSucceeded = cEmailing.MailsSent;

                    // CLAIMDELIVERIES counts records mailed; otherwise this mailing's sent count
                    // is added to Succeeded.
                    if (string.Compare(this.m_sBulkAction, "CLAIMDELIVERIES", true) == 0)
                        Succeeded += 1;
                    else
                        Succeeded += this.m_iSucceeded;
                }
                else
                    FailedRights += 1;
            }
            else
                FailedValidation += 1;
        }
        catch (Exception errMe)
        {
            // Errors are only traced and no counter changes, so the record counts as neither
            // succeeded nor failed.
            Trace.WriteLine(errMe);
        }

    }

    #endregion

    #region PROPERTIES
    public override string BulkActionResult
    {
        get
        {
            // The result text follows the bulk action key, so CLAIMDELIVERIES and HTMLMAILING runs
            // report under different keys.
            return GetCommonBulkResult(m_sBulkAction);
        }
    }

    // Expose the mail preview file GUID
    public string MailPreviewFileGUID
    {
        get
        {
            return m_sMailPreviewFileGUID;
        }
        set
        {
            m_sMailPreviewFileGUID = value;
        }
    }    
    #endregion

}
}

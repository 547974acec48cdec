/*
 * Drives a popup form that builds a signing request for the item named in the query string. It
 * collects the signable files, prefills signers and options from the user's stored variables, and
 * submits the request to a background process. On the first load, ShowFileSelectOptions creates
 * the SigningRequest, InitDataFromUserVar fills it, and Signing.SaveRequest stores it. On
 * postbacks the stored copy is reloaded, so the stored request, not the page, carries files and
 * signer keys between round trips. CurrentItem resolves the item lazily and, as a side effect,
 * sets CurrentItemContainer and PendingItem. SendMail applies the form choices, validates and
 * starts the job, while SendBulkMail instead passes an XML parameter block to client script.
 */
using System;
using Dorneno.SydaFen;
using Newtonsoft.Json;
using Microsoft.Security.Application;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.TorraDex;
using Dorneno.SigningService.Client;
using System.Collections.Generic;
using System.Xml;
using System.Diagnostics;
using Dorneno.DornenoRpt;
using static Dorneno.TorraDex.Common;

namespace Dorneno.SydaFen
{
    public partial class SubmitSigningRequest : DornenoBasePage
    {
        #region Variables
        /// <summary>
        /// Holds the client-side open-file call built by ShowFileSelectOptions; it stays empty when
        /// the item has no signable files.
        /// </summary>
        private string m_sOpenFileURL = string.Empty;
        /// <summary>
        /// Cache for CurrentItem, resolved once per request from the query string.
        /// </summary>
        private IGaltaNia m_diCurrentItem = null;
        /// <summary>
        /// The request being edited. It is created on the first load and reloaded from storage
        /// through Signing.LoadRequest on every postback and again in SendMail.
        /// </summary>
        private SigningRequest m_SigningRequest;
        /// <summary>
        /// Parameter XML for bulk sending, set by SendBulkMail and exposed JS-encoded through
        /// ControlXml.
        /// </summary>
        private string m_sEmailXml = String.Empty;
        #endregion

        #region Control event handlers
        protected override void OnPreInit(EventArgs e)
        {
            // Master pages can only be switched during PreInit, so the popup master is assigned
            // before the base handler runs.
            Common.SetWaplMasterPage(this, typeof(DornenoPopupMaster));
            base.OnPreInit(e);
        }

        protected void Page_PreInit(object sender, EventArgs e)
        {
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Background.js");
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Common.js");
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Event.js");
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.EditForm.js");
            Common.IncludeJSFile(this.Page, "ascx.quill.js");
            Common.IncludeJSFile(this.Page, "jquery-3.7.1.js");

            // Set in PreInit so the editor is configured before its own initialization.
            HtmlEditor1.TextOnly = true;
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            // The raw query value is used only to pick the master page title key: "BLOB" items get
            // "Sign", and every other type gets "SignFiles".
            String itemType = DornenoApp.Item.GetItemType(Request.QueryString["I"]);

            DornenoCommon.SetPopupMasterPageProperties((DornenoPopupMaster)Master, itemType == "BLOB"
                                                                                    ? "Sign" : "SignFiles");
            Common.AddWebFonts(this.Header);
            SetLanguageCaptions();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            //Set autocomplete script
            DornenoCommon.SetAutoCompleteProperties(CurrentItem, cmbDropdownTo, aceEmailTo, "GetSignersList");
            DornenoCommon.SetAutoCompleteProperties(CurrentItem, cmbDropdownCC, aceEmailCC, "GetSignCopyToList");

            // This must run before InitDataFromUserVar, because on a first load it is what creates
            // m_SigningRequest, and on a postback it has already reloaded it.
            ShowFileSelectOptions();

            if (!IsPostBack)
            {
                // The send button's visibility is passed as the cache flag for reading the user
                // variables.
                InitDataFromUserVar(btnSign_SendEmail.Visible);
                // The freshly built request is stored so that later postbacks and SendMail can
                // load it instead of rebuilding it.
                Signing.SaveRequest(DornenoApp, m_SigningRequest);
            }
            else
                RestoreStateFromPostBack();
            AddClientScript();
        }

        protected void btnSign_SendEmail_Click(object sender, EventArgs e)
        {
            SendMail(); 
        }

        protected void btnSign_SendBulkEmail_Click(object sender, EventArgs e)
        {
            SendBulkMail();
        }

        public string EmailXml
        {
            get
            {
                return this.m_sEmailXml;
            }
            set
            {
                this.m_sEmailXml = value;
            }
        }

        #endregion

        #region Properties
        protected string ControlXml
        {
            get
            {
                // JS-encoded because the value is meant to be written into client script.
                return DornenoGlobal.JSEncode(this.EmailXml);
            }
        }

        public string ValidationError
        {
            get
            {
                return DornenoGlobal.JSEncode(DornenoApp.LoadString("SR_SIGNER_VALIDATION"));
            }
        }

        public string FilesValidationError
        {
            get
            {
                return DornenoGlobal.JSEncode(DornenoApp.LoadString("SR_FILE_VALIDATION"));
            }
        }

        protected string EditorClientID
        {
            get
            {
                return this.HtmlEditor1.CKClientID;
            }
        }

        public string SelectFileURL
        {
            get
            {
                return m_sOpenFileURL;
            }
        }

        protected string BusyText
        {
            get
            {
                return DornenoApp.LoadString("BUSY");
            }
        }

        protected string FilesNoun
        {
            get
            {
                return DornenoApp.LoadString("FILESNOUN");
            }
        }

        protected string InfoMessage
        {
            get
            {
                return DornenoGlobal.HtmlEncode(DornenoApp.LoadString("SR_INFOMSG"));
            }
        }

        protected string MaxEmailSizeSendErrorMessage
        {
            get
            {
                return DornenoGlobal.JSEncode(DornenoApp.LoadString("MAXEMAILSIZE_SEND_ERROR"));
            }
        }

        protected string MaxEmailSizeErrorMessage
        {
            get
            {
                string result = DornenoApp.LoadString("MAXEMAILSIZE_EMAIL_ERROR");
                // Configured size is treated as kilobytes: MaxEmailSize below multiplies it by
                // 1024, and the message uses a " KB" or " MB" suffix.
                double size = (double)DornenoApp.Config.MaxEmailSize;
                String suffix = " KB";
                // Example: 1100 KB becomes 1.07421875 MB, then Math.Floor(10.74)/10 gives "1 MB".
                // 2560 KB gives "2.5 MB". 150000 KB gives 146.48 MB, floored to "146 MB". 500
                // stays "500 KB".
                if (size >= 1024)
                {
                    size = size / 1024;
                    suffix = " MB";
                }
                if (size >= 100)
                    size = Math.Floor(size);
                else
                    size = Math.Floor(size * 10) / 10;

                // The number is concatenated with the current culture's default double formatting
                // and replaces the "%1" token in the localized message.
                return result.Replace("%1", (size + suffix));
            }
        }

        protected int MaxEmailSize
        {
            get
            {
                // Converts the configured kilobyte limit to bytes, e.g. 2048 becomes 2097152.
                return DornenoApp.Config.MaxEmailSize * 1024;
            }
        }

        #endregion

        #region Client script

        /// <summary>
        /// Fills the file-selection row and, on a first load, creates the signing request from the
        /// files found. The file list comes from the stored request on a postback, from each key of
        /// a report on a report's first load, or from the item itself otherwise. Any exception is
        /// traced, which leaves the request as it was.
        /// </summary>
        private void ShowFileSelectOptions()
        {
            int iTotal = 0;
            try
            {
                // item starts as the current item and may be replaced by a related item, but it is
                // used only to build the open-file link.
                var item = CurrentItem;
                IList<SigningRequestFile> allFiles;
                if (IsPostBack)
                {
                    // Load files from the stored request, because older state may not
                    // have had all these files for the current item/report...
                    m_SigningRequest = Signing.LoadRequest(DornenoApp);
                    allFiles = m_SigningRequest.Files;
                }
                else if (String.Compare(CurrentItem.ItemType, "REPORT") == 0)
                {
                    allFiles = new List<SigningRequestFile>();
                    string[] reportKeys = null;
                    // this is a report object, but not a PostBack.
                    // look at the user session variable that holds the report keys ('|' as delimiter)
                    var keyVar = DornenoGlobal.ConvertNullAndTrim(Session["REPORT_" + DornenoApp.User.UserName]);
                    if (keyVar.Length > 0)
                        reportKeys = keyVar.Split('|');
                    else
                    {
                        var report = new DornenoRpt.DornenoRpt(DornenoApp);
                        report.FromKey(CurrentItem.ItemKey);
                        reportKeys = report.GetKeysWithGenerateKey().Split('|');
                    }
                    for (int i = 0; i < reportKeys.Length; i++)
                    {
                        // Each call asks only for the remaining room up to 50 files. For example,
                        // if the first key yields 30 files, the second is asked for at most 20.
                        var partFiles = Signing.GetSignableFiles(GaltaNia.GaltaNia.GetIGaltaNiaFromKey(reportKeys[i], DornenoApp), 50 - allFiles.Count);
                        if (partFiles != null)
                        {
                            foreach (var f in partFiles)
                            {
                                allFiles.Add(f);
                            }
                        }
                        // The loop stops once the 50-file cap is reached, so later report keys are
                        // not queried.
                        if (allFiles.Count >= 50)
                            break;
                    }
                }
                else
                {
                    allFiles = Signing.GetSignableFiles(CurrentItem, 50);

                    if (CurrentItem is IGaltaNiaWFLinkInstance)
                    {
                        // For a workflow link instance the open-file link targets its main item;
                        // for a blob it targets the parent item.
                        item = ((IGaltaNiaWFLinkInstance)CurrentItem).MainItem;
                    }
                    else if (CurrentItem is IGaltaNiaBlob)
                    {
                        item = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(CurrentItem.ParentItem, DornenoApp);
                    }
                }

                iTotal = allFiles.Count;

                if (iTotal > 0)
                {
                    string[] optionLabels = FilesNoun.Split('|');
                    // FilesNoun holds singular and plural forms separated by '|': one file uses
                    // the first form, and any other count uses the second.
                    litSign_Files.Text = DornenoGlobal.FirstUpper(iTotal == 1 ? optionLabels[0] : optionLabels[1]) + ":";
                    litSign_SelectFile.Visible = true;
                    // The call's own arguments include the file total plus two; "return false;" is
                    // appended so the client handler cancels the default click action.
                    m_sOpenFileURL = CommonShared.GetOpenFileRef(item, iTotal + 2, true, false, true, String.Empty) + "return false;";

                    lblMail_FileCount.Visible = true;
                    int iSelected;
                    long totalSize = GetTotalLinkedDocFileSize(allFiles, out iSelected);

                    // "ALL" is stored only when every file is preselected; otherwise the hidden
                    // field keeps whatever it already held.
                    if (iSelected == iTotal)
                        hfSelectedFiles.Value = "ALL";

                    // The total byte size is exposed as a FileLength attribute so client script
                    // can read it alongside the size limits.
                    lblMail_FileCount.Attributes.Add("FileLength", totalSize.ToString());
                    lblMail_FileCount.Text = DornenoGlobal.HtmlEncode(CommonWeb.FormattedFilesCount(iSelected, totalSize));
                    if (!IsPostBack)
                    {
                        // Only a first load builds a new request: all files, an empty signer list,
                        // and the current item as the source.
                        m_SigningRequest = new SigningRequest
                        {
                            Files = allFiles,
                            SignerItemKeys = new List<string>(),
                            SourceItemKey = CurrentItem.ItemKey
                        };
                    }
                }
                else
                    trFileSelection.Visible = false;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Sums the sizes of the selected files only and reports how many were selected. Example:
        /// sizes 100 (selected), 200 (not selected) and 300 (selected) return 400 with iSelected
        /// equal to 2.
        /// </summary>
        private long GetTotalLinkedDocFileSize(IList<SigningRequestFile> files, out int iSelected)
        {
            iSelected = 0;
            long result = 0;
            foreach (var file in files)
            {
                if (file.Selected)
                {
                    result = result + file.Size;
                    iSelected++;
                }
            }

            return result;
        }

        /// <summary>
        /// Splits on ';', keeps only the addresses for which Signing returns a signer key, and
        /// refills lsSignerItemKeys without duplicates. Entries are not trimmed, and empty entries
        /// are looked up as well. Example: "a;b" where b has no key returns "a". Two addresses that
        /// map to the same key are both kept, but the key is added once.
        /// </summary>
        private string GetSigners(string sEmailAddresses, IList<string> lsSignerItemKeys)
        {
            string[] lsEmailAddresses = sEmailAddresses.Split(';');
            List<string> lsValidEmailAddresses = new List<string>();
            // The caller's list is cleared first, so it reflects only the addresses passed in this
            // call.
            lsSignerItemKeys.Clear();

            foreach (string sEmailAddress in lsEmailAddresses)
            {
                try
                {
                    string sKey = Signing.GetSignerItemKey(DornenoApp, sEmailAddress);
                    if (sKey != null)
                    {
                        lsValidEmailAddresses.Add(sEmailAddress);
                        if (!lsSignerItemKeys.Contains(sKey))
                            lsSignerItemKeys.Add(sKey);
                    }
                }
                catch (Exception e)
                {
                    // A lookup failure drops only that address; the remaining addresses are still
                    // processed.
                    System.Diagnostics.Trace.Write(e);
                }
            }

            return string.Join(";", lsValidEmailAddresses);
        }

        private GaltaNia.IGaltaNia CurrentItem
        {
            get
            {
                try
                {
                    // The first access resolves the item. An empty sanitized key leaves the cache
                    // null, so later accesses retry the lookup.
                    if (m_diCurrentItem == null)
                    {
                        var key = Sanitizer.GetSafeHtmlFragment(Request.QueryString["I"]);
                        if (key.Length > 0)
                        {
                            m_diCurrentItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(key, DornenoApp);

                            // Because m_diCurrentItem is already set, this nested read of
                            // CurrentItem returns the cached item instead of recursing.
                            CurrentItemContainer = CurrentItem.Container;
                            //Does it belong to a pending item?
                            if (CurrentItem is IGaltaNiaWFLinkInstance)
                            {
                                PendingItem = CurrentItem as IGaltaNiaWFLinkInstance;
                                IGaltaNia mainItem = PendingItem.MainItem;
                                // For a pending workflow item, the container comes from the main
                                // item's container key and replaces the item's own container.
                                if (mainItem != null && !String.IsNullOrEmpty(mainItem.ContainerItemKey))
                                    CurrentItemContainer = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(mainItem.ContainerItemKey, DornenoApp, "CONTAINER") as IGaltaNiaContainer;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex);
                }

                // After a lookup failure this returns null or whatever was cached before the
                // failure.
                return m_diCurrentItem;
            }
        }



        private IGaltaNiaContainer CurrentItemContainer { get; set; }

        private IGaltaNiaWFLinkInstance PendingItem { get; set; }

        private void SetLanguageCaptions()
        {
            try
            {
                this.litSign_SelectFile.Text = GetGlobalResourceObject("SydaFen", "Mail_SelectFile").ToString();
                this.litSign_EmailTo.Text = DornenoApp.LoadString("SR_SIGNERS");
                this.litSign_Cc.Text = DornenoApp.LoadString("SR_COPYTO");
                this.btnSign_SendEmail.Text = DornenoApp.LoadString("SR_SEND");
                this.btnSign_Cancel.Text = GetGlobalResourceObject("SydaFen", "HtmlMail_Cancel").ToString();
                this.chkSign_IWantToSign.Text = DornenoApp.LoadString("SR_IWANTTOSIGN");
                this.litSign_Remarks.Text = DornenoApp.LoadString("SR_REMARKS");
                this.SetEditorLanguage();

                // Provider-specific layout: ESB hides the copy-to row, and Zynyo shows the
                // separate audit-file option.
                switch (DornenoApp.Config.SigningServiceProvider)
                {
                    case Dorneno.SigningService.Client.ProviderType.ESB:
                        CCTR.Visible = false;
                        break;

                    case	Dorneno.SigningService.Client.ProviderType.Zynyo:
                        trSigningAuditFile.Visible = true;
                        chkSign_SeparateAuditFile.Text = DornenoApp.LoadString("SR_SEPARATEAUDITFILE");

                        if (DornenoApp.Config.DeedOfSignatureInSeparateFile == Dorneno.DornenoApp.Config.ZynyoDeedOfSignatureInSeparateFile.Yes)
                        {
                            chkSign_SeparateAuditFile.Checked = true;
                            chkSign_SeparateAuditFile.InputAttributes["checked"] = "checked";
                        }

                        // Any setting other than Not locks the checkbox. Yes therefore shows it
                        // checked and locked, and only Not leaves the choice to the user.
                        if (DornenoApp.Config.DeedOfSignatureInSeparateFile != Dorneno.DornenoApp.Config.ZynyoDeedOfSignatureInSeparateFile.Not)
                        {
                            chkSign_SeparateAuditFile.Enabled = false;
                            chkSign_SeparateAuditFile.LabelAttributes.CssStyle["opacity"] = "0.4";
                        }

                        break;
                }

                if (DornenoApp.Config.SigningServiceProviderSupportsDraftRequests)
                {
                    trTransactionType.Visible = true;
                    this.chkSendAsDraft.Text = DornenoApp.LoadString("SR_DRAFT");
                }

                if (DornenoApp.Config.SigningServiceSupportsSignInOrder)
                {
                    trSignInOrder.Visible = true;
                    this.chkSignInOrder.Text = DornenoApp.LoadString("SR_SIGNINORDER");
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        private void SetEditorLanguage()
        {
            HtmlEditor1.Height = 450;
            HtmlEditor1.EditorLanguage = this.DornenoApp.User.Language;
        }

        /// <summary>
        /// Reloads the request stored on the first load; ShowFileSelectOptions has already done the
        /// same load on a postback.
        /// </summary>
        private void RestoreStateFromPostBack()
        {
            this.m_SigningRequest = Signing.LoadRequest(DornenoApp);
        }

        /// <summary>
        /// Prefills the form on a first load and depends on m_SigningRequest having been created by
        /// ShowFileSelectOptions. Failures are traced and leave the remaining fields unset.
        /// </summary>
        private void InitDataFromUserVar(bool bUseCache)
        {
            try
            {
                var itemContainer = CurrentItemContainer;
                m_SigningRequest.Remark = CurrentItem.GetEmailSubject();

                // The item's e-mail subject becomes the default remark, HTML-encoded before being
                // placed in the editor.
                HtmlEditor1.HTMLValue = DornenoGlobal.HtmlEncode(m_SigningRequest.Remark);

                if (((GaltaNia.GaltaNia)DornenoApp.User.UserItem).CanSign)
                {
                    // A user who can sign gets the stored IWANTTOSIGN preference, which defaults
                    // to "1"; otherwise the box is dimmed and disabled with an explanatory
                    // tooltip.
                    this.chkSign_IWantToSign.Checked = DornenoGlobal.ConvertNullToBool(DornenoApp.User.GetUserVar(DornenoApp.User.UserName, "IWANTTOSIGN", "1"));
                }
                else
                {
                    this.chkSign_IWantToSign.Enabled = false;
                    chkSign_IWantToSign.LabelAttributes.CssStyle["opacity"] = "0.4";
                    chkSign_IWantToSign.ToolTip = DornenoApp.LoadString("SR_CANTSIGN");
                }

                // Stored signers are resolved again, so unknown addresses are dropped and the
                // request's signer keys are filled at the same time.
                this.txtMail_EmailTo_Value.Text = GetSigners(DornenoApp.User.GetUserVar(DornenoApp.User.UserName, "SIGNERS", string.Empty, bUseCache), m_SigningRequest.SignerItemKeys);
                this.txtMail_Cc_Value.Text = DornenoApp.User.GetUserVar(DornenoApp.User.UserName, "SIGN_COPYTO", string.Empty, bUseCache);
                // The stored audit-file preference is applied only when the configuration leaves
                // the choice to the user.
                if (DornenoApp.Config.DeedOfSignatureInSeparateFile == Dorneno.DornenoApp.Config.ZynyoDeedOfSignatureInSeparateFile.Not)
                    this.chkSign_SeparateAuditFile.Checked = DornenoGlobal.ConvertNullToBool(DornenoApp.User.GetUserVar(DornenoApp.User.UserName, "SIGN_SEPARATEAUDITFILE", "1"));
                if (DornenoApp.Config.SigningServiceProviderSupportsDraftRequests)
                    this.chkSendAsDraft.Checked = false;
                if (DornenoApp.Config.SigningServiceSupportsSignInOrder)
                    this.chkSignInOrder.Checked = DornenoApp.Config.SigningServiceProvider == ProviderType.Zynyo;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        private void SendBulkMail()
        {
            this.EmailXml = CreateEmailParametersXML(true);
            // The client function is deferred through setTimeout so it runs after the startup
            // script block.
            this.Page.ClientScript.RegisterStartupScript(GetType(), "SendBulkMail", "setTimeout('SendEmailBulkItems()',1);", true);
        }


        /// <summary>
        /// Builds a BulkMailAction document with the item key, recipients and the send-copy flag
        /// ("True" or "False"). Attachment entries are added only when requested. If an exception
        /// occurs, whatever elements were already appended are still returned.
        /// </summary>
        private string CreateEmailParametersXML(bool bIncludeAttachment)
        {
            XmlDocument docParameters = new XmlDocument();

            try
            {
                //build the XML message
                XmlElement xeAction = docParameters.CreateElement("BulkMailAction");
                docParameters.AppendChild(xeAction);

                XmlElement xeItemKey = docParameters.CreateElement("ITEMKEY");
                xeItemKey.InnerText = CurrentItem.ItemKey;
                xeAction.AppendChild(xeItemKey);

                XmlElement xeTo = docParameters.CreateElement("TO");
                xeTo.InnerText = this.txtMail_EmailTo_Value.Text;
                xeAction.AppendChild(xeTo);

                XmlElement xeSendCopy = docParameters.CreateElement("SENDCOPY");
                xeSendCopy.InnerText = this.chkSign_IWantToSign.Checked.ToString();
                xeAction.AppendChild(xeSendCopy);

                if (bIncludeAttachment)
                {
                    XmlElement xeAttachment = docParameters.CreateElement("ATTACHMENT");
                    // Hidden-field lists use '|' and the XML uses ','; for example "k1|k2" becomes
                    // "k1,k2", while "ALL" passes through unchanged.
                    xeAttachment.InnerText = this.hfSelectedFiles.Value.Replace('|', ',');
                    xeAction.AppendChild(xeAttachment);

                    XmlElement xeChangedFileName = docParameters.CreateElement("CHANGEDFILENAMES");
                    xeChangedFileName.InnerText = this.hfSelectedChangedFileNames.Value.Replace('|', ',');
                    xeAction.AppendChild(xeChangedFileName);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return docParameters.InnerXml;
        }

        private void SendMail()
        {
            try
            {
                // Starts from the stored request so the file list and selections come from
                // storage, not from the page.
                m_SigningRequest = Signing.LoadRequest(DornenoApp);
                // The textbox is overwritten with only the resolvable addresses, and the cleaned
                // list is what gets persisted.
                txtMail_EmailTo_Value.Text = GetSigners(txtMail_EmailTo_Value.Text, m_SigningRequest.SignerItemKeys);

                DornenoApp.User.SetUserVar("SIGNERS", txtMail_EmailTo_Value.Text);
                if (chkSign_IWantToSign.Enabled)
                {
                    DornenoApp.User.SetUserVar("IWANTTOSIGN", this.chkSign_IWantToSign.Checked ? "1" : "0");
                    // A checked self-sign adds the current user at the front of the signer keys,
                    // ahead of every other signer, unless the user is already in the list.
                    if (chkSign_IWantToSign.Checked && !m_SigningRequest.SignerItemKeys.Contains(DornenoApp.User.UserItemKey))
                        m_SigningRequest.SignerItemKeys.Insert(0, DornenoApp.User.UserItemKey);
                }

                if (DornenoApp.Config.SigningServiceProviderSupportsDraftRequests)
                    m_SigningRequest.Draft = chkSendAsDraft.Checked;
                if (DornenoApp.Config.SigningServiceSupportsSignInOrder)
                    m_SigningRequest.SignInOrder = chkSignInOrder.Checked;

                m_SigningRequest.CopyTo = this.txtMail_Cc_Value.Text;
                DornenoApp.User.SetUserVar("SIGN_COPYTO", this.txtMail_Cc_Value.Text);

                // Control.Visible reports false when a parent is hidden, so this branch follows
                // whether the audit-file row is rendered.
                if (this.chkSign_SeparateAuditFile.Visible)
                {
                    DornenoApp.User.SetUserVar("SIGN_SEPARATEAUDITFILE", chkSign_SeparateAuditFile.Checked ? "1" : "0");
                    // Update all selected files.
                    foreach (SigningRequestFile file in m_SigningRequest.Files)
                    {
                        file.AuditLog = chkSign_SeparateAuditFile.Checked ? AuditLogBehavior.SeparateFile : AuditLogBehavior.Append;
                    }
                }

                // Newlines after tags are removed and the editor's saved-URL attribute is
                // rewritten as href before the HTML is converted to plain text.
                string sMessage = HtmlEditor1.HTMLValue.Replace(">" + System.Environment.NewLine, ">");
                sMessage = sMessage.Replace(" _fcksavedurl=", " href=");
                m_SigningRequest.Remark = EvdaBex.DornenoGlobal.HTMLToText(sMessage, false);
                // When this flag is true, the submission condition below treats the request as
                // started without calling StartBackgroundProcess.
                bool testValidation = Signing.EmulateFailure(m_SigningRequest);

                // remove objects not selected by user.
                for (int i = m_SigningRequest.Files.Count - 1; i >= 0; i--)
                {
                    SigningRequestFile file = m_SigningRequest.Files[i];
                    if (!file.Selected)
                        m_SigningRequest.Files.Remove(file);
                }
                m_SigningRequest.AdditionalData = new SigningRequestAdditionalData { UserItemKey = DornenoApp.User.UserItemKey };

                string validationError;
                // A failed validation only shows an alert; no signing status has been recorded on
                // the item at this point.
                if (!Signing.ValidateRequest(DornenoApp, m_SigningRequest, out validationError))
                {
                    SetAlert(validationError);
                    return;
                }

                var jsonRequest = JsonConvert.SerializeObject(m_SigningRequest, Signing.JsonSerializerSettings);
                System.Diagnostics.Trace.WriteLine(string.Format("Signing request by {0}: \r\n{1}", DornenoApp.User.UserName, jsonRequest));

                try
                {
                    // The submitted status and its JSON payload are recorded before the background
                    // job starts, and they are cleared again if the job is not started or throws.
                    Signing.SetSigningInfo(this.CurrentItem, Signing.InfoType.Status, "SR_SUBMITTED", jsonRequest);
                    Signing.SetRelatedSigningInfo(CurrentItem, m_SigningRequest);
                    // A request with no signer keys is never started and takes the clearing
                    // branch.
                    if (m_SigningRequest.SignerItemKeys.Count > 0 && (testValidation || DornenoGlobal.StartBackgroundProcess(@"SIGNREQUEST", jsonRequest, DornenoApp)))
                    {
                        if (this.m_SigningRequest.Draft)
                        {
                            string key = CurrentItem.ItemKey;
                            // For a workflow link instance the progress view is keyed by the
                            // pending item's main item rather than by the link itself.
                            if (String.Compare(CurrentItem.ItemType, "WORKFLOWLINKINSTANCE") == 0)
                            {
                                key = PendingItem.MainItemKey;
                            }
                            Page.ClientScript.RegisterStartupScript(GetType(), "ShowProgress", string.Format("RefreshSignInfoButtonAndShowSigningProgress({0});", DornenoGlobal.JSEncodeQuoted(key)), true);
                        }
                        else
                            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "CloseWindow", "RefreshSignInfoButtonAndCloseWindow();", true);
                    }
                    // No signers, error or signing service not up or available.
                    else // reset signing info.
                        Signing.ClearSigningInfo(this.CurrentItem);
                }
                catch (Exception exc)
                {
                    SetAlert(exc.Message);
                    Signing.ClearSigningInfo(this.CurrentItem);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            finally
            {
                // Runs after every send attempt, whether it succeeded, failed validation or threw.
                GC.Collect();
            }
        }

        private void SetAlert(string sMessage)
        {
            // The fixed "LastError" key means only the first alert registered in a request is
            // emitted; the 100 ms delay lets the page render before the alert appears.
            this.Page.ClientScript.RegisterStartupScript(GetType(),"LastError", string.Format("setTimeout(function(){{alert({0});}},100);", DornenoGlobal.JSEncodeQuoted(sMessage)), true);
        }

        private void AddClientScript()
        {
            string sScript = string.Empty;

            try
            {
                // The resize handler is registered once per page and calls adjustEditorHeight only
                // when that function exists on the client.
                if (!Page.ClientScript.IsClientScriptBlockRegistered("AdjustHTMLEditorSize"))
                {
                    sScript = "\r\n window.onresize = function (){ \r\n";
                    sScript += "\tif (typeof adjustEditorHeight != 'undefined') adjustEditorHeight();\r\n";
                    sScript += "} \r\n";
                    this.Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "AdjustHTMLEditorSize", sScript, true);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }
        #endregion
    }
}

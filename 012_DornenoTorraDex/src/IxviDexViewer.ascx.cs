/*
 * Renders one e-mail item inside a web user control. Page_Load reads the item key from the query
 * string and checks the item's view right. If viewing is allowed, it fills the header labels, the
 * body and the attachment list from an IxviDexMessage built for that key. A "view=print" query
 * value switches the control to print mode: it adds a print stylesheet and swaps the iframe body,
 * attachment dropdown and option links for static parts. GetEmailLine and FormatAddress turn
 * addresses into display strings, and LoadLocalizedLabels fills the captions. Page_Load and each
 * helper catch their own exceptions and write them to the trace, so a failure leaves the controls
 * as they were set up to that point.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections;
using System.Diagnostics;
using System.Text;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.IxviDex;

namespace Dorneno.TorraDex
{
	public class IxviDexViewer : System.Web.UI.UserControl
	{
    /// <summary>
    /// Set in Page_Load when the query asks for print view; every Visible toggle after that reads
    /// it, so it must be set before those lines run.
    /// </summary>
    private bool m_bPrintView;
    /// <summary>
    /// Filled on the first read of DornenoApplication and reused after that.
    /// </summary>
    private DornenoApp.App m_App;

    protected HtmlInputHidden hdnItemKey;
    protected HtmlGenericControl divTitleBar;
    protected HtmlGenericControl divTitle;
    protected Label lblSubject;
    protected HtmlGenericControl divOptions;
    protected HtmlAnchor aPrint;
    protected HtmlAnchor aSource;
    protected HtmlGenericControl table;
    protected Label lblFromName;
    protected Label lblFrom;
    protected Label lblToName;
    protected Label lblTo;
    protected Label lblCcName;
    protected Label lblCc;
    protected Label lblReceivedDateName;
    protected Label lblReceivedDate;
    protected HtmlTableRow trAttachments;
    protected Label lblAttachmentsName;
    protected HtmlGenericControl divAttachments;
    protected Dorneno.DornenoDropDownList ddlAttachments;
    protected HtmlAnchor aOpenFile;
    protected HtmlGenericControl divAttachmentsPrint;
    protected Label lblAttachments;
    protected HtmlGenericControl hrBody;
    protected HtmlGenericControl pnlBodyText;
    protected HtmlGenericControl preBodyText;
    protected HtmlGenericControl divBodyHtml;
    protected HtmlIframe pnlBodyHtml;
    protected HtmlGenericControl pnlBodyPrint;
    protected HtmlGenericControl divMessage;

    /// <summary>
    /// Title shown until a message loads; Page_Load replaces it with the message subject.
    /// </summary>
    private string m_sSubject = "JOIN E-mail viewer";
    /// <summary>
    /// Holds the filtered "I" query value; a key containing ':' never shows the source link.
    /// </summary>
    private string m_sItemKey = string.Empty;
    private string m_sMailPreviewFileGUID = string.Empty; // it is sanitized when you assign a value.



    public DornenoApp.App DornenoApplication
    {
      get
      {
        if (m_App == null)
          m_App = TorraDex.CommonShared.DornenoApp;

        return m_App;
      }
    }

    public string Subject
    {
      get
      {
        return m_sSubject;
      }
    }

    public string ItemKey
    {
      get
      {
        return m_sItemKey;
      }
    }

    /// <summary>
    /// The rights check comes first; message loading, auditing and rendering happen only when the
    /// item may be viewed.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
      try
      {
        // The key goes through the HTML fragment filter before it is stored in both the hidden
        // field and m_sItemKey, so every later use sees the filtered value.
        hdnItemKey.Value = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["I"]);
        m_sItemKey = hdnItemKey.Value;
        // Only the text before the first ':' selects the object whose rights are checked; for
        // example, key "A:B" looks up "A".
        Dorneno.GaltaNia.IGaltaNia theGaltaNia = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(m_sItemKey.Split(':')[0], DornenoApplication);
        if (theGaltaNia.Rights.MayView)
        {
          m_sMailPreviewFileGUID = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["PreviewFileGuid"]);
          
          divOptions.Visible = true;
          table.Visible = true;

          LoadLocalizedLabels();

          string sViewMode = Request.QueryString["view"];
          // The comparison ignores case, so "Print" also selects print mode; any other value, or
          // none, keeps the normal view.
          if (sViewMode != null && sViewMode.ToLower() == "print")
          {
            // define here the style sheet 
            m_bPrintView = true;
            // SP1 hotfix: de link wordt nu in de head van de pagina opgenomen
            HtmlLink link = new HtmlLink();
            link.Href = "EmailViewer-print.css";
            link.Attributes["rel"] = "stylesheet";
            link.Attributes["type"] = "text/css";
            link.Attributes["media"] = "all";
            // The stylesheet link is added to the page header, which requires the hosting page to
            // have a server-side head.
            this.Page.Header.Controls.Add(link);
          }

          // The %1 and %2 placeholders in the markup href are replaced with client IDs, so client
          // script can reach the dropdown and the hidden key field.
          aOpenFile.HRef = aOpenFile.HRef.Replace("%1", ddlAttachments.ClientID);
          aOpenFile.HRef = aOpenFile.HRef.Replace("%2", hdnItemKey.ClientID);
          aPrint.HRef = aPrint.HRef.Replace("%1", ItemKey);
          aSource.HRef = TorraDex.CommonShared.GetEmailOriginalFileRef(theGaltaNia);
          // set visibility stuff
          aOpenFile.Visible = !m_bPrintView;
          pnlBodyHtml.Visible = !m_bPrintView;
          divOptions.Visible = !m_bPrintView;
          pnlBodyPrint.Visible = m_bPrintView;
          divAttachments.Visible = !m_bPrintView;
          divAttachmentsPrint.Visible = m_bPrintView;
          hrBody.Visible = m_bPrintView;
          // The attachments row starts hidden and is shown later only when there is at least one
          // attachment name or item.
          trAttachments.Visible = false;

          aSource.Visible = false;


          if (ItemKey != null && ItemKey.Length > 0)
          {
            IxviDexMessage decEmailMessage = new IxviDexMessage(ItemKey, this.Context, m_sMailPreviewFileGUID);

            // The source link appears only when the client is not mobile WebKit, the message file
            // exists and the key has no ':'.
            if (!Config.IsMobileWebKit && decEmailMessage.FileExists && ItemKey.IndexOf(':') < 0) {
              aSource.Visible = true;
            }

            if (decEmailMessage.Message != null)
            {
              // An "Open" audit record is written only when the message has a file name and the
              // request carries no view value, so print requests are not audited.
              if (!string.IsNullOrEmpty(decEmailMessage.FileName) && string.IsNullOrEmpty(sViewMode))
      		    {
					  if(DornenoApplication.Config.AuditEnabled((Dorneno.DornenoApp.App.AuditType)DornenoApp.App.AuditType.SendAndReceive))
						DornenoApplication.AuditRecord(ItemKey, (Dorneno.DornenoApp.App.AuditType)DornenoApp.App.AuditType.SendAndReceive, "<FileName>" +
                                                                        decEmailMessage.FileName + "</FileName>" +
                                                                        "<FileAction>Open</FileAction>");
      		    }

              lblFrom.Text = DornenoGlobal.HtmlEncode(this.FormatAddress(decEmailMessage.Message.From));
              lblTo.Text = DornenoGlobal.HtmlEncode(this.GetEmailLine(decEmailMessage.Message.To));
              lblCc.Text = DornenoGlobal.HtmlEncode(this.GetEmailLine(decEmailMessage.Message.Cc));
              DateTime dteReceived = decEmailMessage.Message.MessageDate;

              // Dates before 1990 count as unset. The received date falls back to the sent date,
              // and if that is also before 1990, both received labels are hidden; for example, a
              // MessageDate of year 1 with a SentDate in 2015 shows the sent date.
              if (dteReceived.Year < 1990)
                dteReceived = decEmailMessage.Message.SentDate;

              if (dteReceived.Year >= 1990)
                lblReceivedDate.Text = DornenoGlobal.HtmlEncode(Dorneno.EvdaBex.DornenoDate.CustomDateFormat(dteReceived, DornenoApplication.User.Language, true));
              else
              {
                lblReceivedDate.Visible = false;
                lblReceivedDateName.Visible = false;
              }

              m_sSubject = decEmailMessage.Message.Subject;
              lblSubject.Text = DornenoGlobal.HtmlEncode(m_sSubject);

              // When both the pw and ph query values are present, the title text is hidden and the
              // title bar gets the no-title class.
              if (!string.IsNullOrEmpty(Request.QueryString["pw"]) && !string.IsNullOrEmpty(Request.QueryString["ph"]))
              {
                divTitle.Visible = false;
                divTitleBar.Attributes["class"] = "emlheadernotitle";
              }

              if (decEmailMessage.Message.TextMessage != null)
              {
                StringBuilder sbBodyText = new StringBuilder(decEmailMessage.Message.TextMessage);
                // CRLF breaks become <br/> before HTMLToText runs, and a space between two breaks
                // becomes a non-breaking space; the result goes to InnerText, so it is encoded
                // when rendered.
                sbBodyText.Replace("\r\n", "<br/>");
                // DEC-1456: Dubbele widow opmaak bij HTML -> text conversie
                sbBodyText.Replace("<br/> <br/>", "<br/>&nbsp;<br/>");
                preBodyText.InnerText = DornenoGlobal.HTMLToText(sbBodyText.ToString(), false);
              }

              // The iframe loads the HTML body in a separate request to ShowAttachment.aspx,
              // passing the key and, when one was given, the preview file GUID.
              string sFileRef = "ShowAttachment.aspx?I=" + ItemKey;
              if (!string.IsNullOrEmpty(m_sMailPreviewFileGUID))
              {
                sFileRef = sFileRef + "&PreviewFileGuid=" + m_sMailPreviewFileGUID;
              }
              pnlBodyHtml.Attributes.Add("src", sFileRef);
              // The body counts as HTML only when it is non-null and non-empty; this choice
              // decides whether the text panel or the HTML panel is visible.
              bool bIsHtmlIndeed = (decEmailMessage.Message.HtmlMessage != null) && decEmailMessage.Message.HtmlMessage.Length > 0;
              if (m_bPrintView && bIsHtmlIndeed)
              {
                // In print mode the iframe is hidden, so the HTML is embedded directly after
                // passing through the fragment filter.
                pnlBodyPrint.InnerHtml = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(decEmailMessage.GetHtml(true, false));
              }
              preBodyText.Visible = !bIsHtmlIndeed;
              divBodyHtml.Visible = bIsHtmlIndeed;
              pnlBodyText.Visible = !bIsHtmlIndeed;
              if (!bIsHtmlIndeed && !m_bPrintView)
                pnlBodyText.Attributes.Add("class", "emlTextBody");

              // Cleared on every load so that items restored from view state do not pile up across
              // postbacks.
              ddlAttachments.Items.Clear();
              if (decEmailMessage.Attachments != null)
              {
                if (m_bPrintView)
                {
                  ddlAttachments.Visible = false;
                  // Print mode shows the attachment names as one encoded label, and the row is
                  // visible only if that text is non-empty.
                  lblAttachments.Text = DornenoGlobal.HtmlEncode(decEmailMessage.Attachments.Names);
                  trAttachments.Visible = (lblAttachments.Text.Length > 0);
                }
                else
                {
                  lblAttachments.Visible = false;
                  if (decEmailMessage.Attachments.List != null)
                  {
                    ddlAttachments.Items.AddRange(decEmailMessage.Attachments.List);
                    foreach (ListItem li in ddlAttachments.Items)
                    {
                      // Each option gets an AttachmentName attribute copied from its display text.
                      li.Attributes.Add("AttachmentName", li.Text);
                    }
                  }

                  trAttachments.Visible = (ddlAttachments.Items.Count > 0);
                }
              }
            }
          }

          // The tablet UI hides the title bar, turns off iframe scrolling and calls a client
          // function 100 ms after the frame loads; other users get a vertical scrollbar instead.
          if (DornenoApplication.User.CanViewTabletUI)
          {
            divTitleBar.Visible = false;
            pnlBodyHtml.Attributes.Add("onload", "setTimeout(\"IxviDexViewerFrameLoadedOnTablet('" + pnlBodyHtml.ClientID + "')\",100)");
            pnlBodyHtml.Attributes.Add("scrolling", "no");
            pnlBodyHtml.Style[HtmlTextWriterStyle.Overflow] = "hidden";
          }
          else
          {
            pnlBodyHtml.Style[HtmlTextWriterStyle.OverflowY] = "scroll";
          }
        }
        else
        {
          // Without the view right only the access-denied text is set, and no message field is
          // filled.
          divMessage.InnerText = DornenoApplication.LoadString("ACCESS_DENIED_MESSAGE");
          divMessage.Visible = true;
        }
      }
      catch (Exception ex)
      {
        // An exception stops loading at the step where it happened; the controls set so far stay
        // as they are, and the error goes only to the trace.
        Trace.WriteLine(ex);
      }
    }

    /// <summary>
    /// Joins the formatted addresses with "; " and trims the trailing separator; for example, two
    /// entries give "Ann &lt;a@x&gt;; b@y". A null or empty list returns an empty string, and an
    /// exception returns the text built so far, untrimmed.
    /// </summary>
    private string GetEmailLine(ArrayList alEmails)
    {
      string sEmailLine = string.Empty;
      try
      {
        if (alEmails != null && alEmails.Count > 0)
        {
          foreach (Address Addr in alEmails)
            sEmailLine += FormatAddress(Addr) + "; ";

          if (sEmailLine.EndsWith("; "))
            sEmailLine = sEmailLine.Substring(0, sEmailLine.Length - 2);
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return sEmailLine;
    }

    /// <summary>
    /// Gives "Name &lt;email&gt;" when the name is non-empty and the bare address otherwise; a null
    /// address or a null name throws, is caught, and yields an empty string.
    /// </summary>
    private string FormatAddress(Address address)
    {
      string sFormattedAddress = string.Empty;
      try
      {
        if (address.Name.Length > 0)
          sFormattedAddress = address.Name + " <" + address.EmailAddress + ">";
        else
          sFormattedAddress = address.EmailAddress;
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return sFormattedAddress;
    }

    /// <summary>
    /// Each caption is read from the application strings by resource key; an exception stops at
    /// that caption and leaves the later ones unset.
    /// </summary>
    private void LoadLocalizedLabels()
    {
      try
      {
        lblFromName.Text = DornenoApplication.LoadString("EMAIL_FROM");
        lblToName.Text = DornenoApplication.LoadString("EMAIL_TO");
        lblCcName.Text = DornenoApplication.LoadString("EMAIL_CC");
        lblReceivedDateName.Text = DornenoApplication.LoadString("EMAIL_RECEIVED");
        lblAttachmentsName.Text = DornenoApplication.LoadString("EMAIL_ATTACHMENTS");
        aOpenFile.InnerText = DornenoApplication.LoadString("EMAIL_OPEN");
        aPrint.InnerText = DornenoApplication.LoadString("EMAIL_PRINTVIEW");
        aSource.InnerText = DornenoApplication.LoadString("EMAIL_VIEW");
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
    }
  }
}

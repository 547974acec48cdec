/*
 * Previews an HTML e-mail message that another page has left in session, and sends it when the
 * user clicks the send button. On the first request, BindData takes the message out of session
 * under "RM12_DisplayMessage" and keeps its sender and subject in hidden fields. It then collects
 * the header texts and body in a FormCollection for ShowPreview, which writes the headers to
 * HTML-encoded literals and a filtered body into the preview div. On postback, cmdSend_Click reads
 * the recipients back from those literals and the body from the div, fills in the user-code
 * placeholder and calls SendMail.
 */
#region Using Directives

using System;
using System.Web;

using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.ComponentModel;
using Dorneno.TorraDex;
using Microsoft.VisualBasic;
using System.Xml.XPath;
using System.Text.RegularExpressions;
using Dorneno.SydaFen;

#endregion // Using Directives

namespace Dorneno.SydaFen
{
  public class DornenoHtmlEmailPreviewer : DdPrCommonEdit
  {
    #region controls

    protected DornenoScriptManager smEditForm;
    protected Literal litSubject;
    protected Literal litSubjectValue;
    protected Literal litTo;
    protected Literal litToValue;
    protected Literal litCC;
    protected Literal litCCValue;
    protected Literal litBCC;
    protected Literal litBCCValue;
    protected Literal litFrom;
    protected Literal litFromValue;
    protected Literal litDate;
    protected Literal litDateValue;
    protected Literal litAttachments;
    protected Literal litAttachmentsValue;
    protected HtmlGenericControl divPreviewer;
    protected Button cmdSend;
    protected Button cmdCancel;
    protected HiddenField hfSubject;
    protected HiddenField hfSenderAddress;
    protected HiddenField hfSenderName;
    protected HiddenField hfSendAttachment;
    protected HtmlForm form1;

    #endregion // controls

    public DornenoHtmlEmailPreviewer()
    {
    }

    #region methods


    override public void BindData()
    {
      // Runs before the IsPostBack check, so it runs on every request, including the send
      // postback.
      PrepareSubscriptionProcesses(false, false);
      if (!IsPostBack)
      {
        HtmlMessage msg = Session["RM12_DisplayMessage"] as HtmlMessage;
        if (msg != null)
        {
          hfSenderAddress.Value = msg.Sender.Address;
          hfSenderName.Value = msg.Sender.DisplayName;
          hfSubject.Value = msg.Subject;
          // The entry is removed once it has been read, so reloading the page without a postback
          // finds no message and leaves the preview empty.
          Session.Remove("RM12_DisplayMessage");
          bool connected = passwordSettings.IsConnected;
          
          // The returned collection is empty, so every key the preview reads is set on the lines
          // below.
          FormCollection c = ExtractDisplayProperties(msg);
          c["subject"] = msg.Subject;
          c["to"] = msg.GetFormattedRecipients("To");
          c["cc"] = msg.GetFormattedRecipients("CC");
          c["bcc"] = msg.GetFormattedRecipients("BCC");
          c["from"] = msg.GetFormattedSender();
          c["senttime"] = msg.SentTimeInLocalTime.ToLongDateString() + " " + msg.SentTimeInLocalTime.ToLongTimeString();
          c["body"] = msg.HTMLBody;
          c["connected"] = connected.ToString();

          //Add attachments
          System.Collections.IEnumerator myEnumerator = msg.Attachments.GetEnumerator();
          int count;
          // Each attachment gets an indexed key in enumeration order, for example "Attachment[0]"
          // and "Attachment[1]" for two attachments, with the attachment ID as its value.
          for (count = 0; myEnumerator.MoveNext() == true; count++)
          {
            IMessageAttachment attach = (IMessageAttachment)myEnumerator.Current;
            c.Add("Attachment[" + count + "]", attach.AttachmentID);
          }

          litAttachmentsValue.Text = msg.AttachmentCount.ToString();

          ShowPreview(c);
        }
      }
    }

    FormCollection ExtractDisplayProperties(HtmlMessage msg)
    {
      FormCollection c = new FormCollection();

      return c;
    }

    void ShowPreview(FormCollection Fields)
    {
      PrepareSubscriptionProcesses(true, false);

      // Encode mode HTML-encodes the text only when the literal renders, so Text itself keeps the
      // raw value that cmdSend_Click reads back as recipients.
      litSubjectValue.Mode = LiteralMode.Encode;
      litToValue.Mode = LiteralMode.Encode;
      litCCValue.Mode = LiteralMode.Encode;
      litBCCValue.Mode = LiteralMode.Encode;
      litFromValue.Mode = LiteralMode.Encode;
      litDateValue.Mode = LiteralMode.Encode;

      litSubjectValue.Text = Fields["subject"];

      litToValue.Text = Fields["to"];
      
      litCCValue.Text = Fields["cc"];

      litBCCValue.Text = Fields["bcc"];

      litFromValue.Text = Fields["from"];
      
      litDateValue.Text = Fields["senttime"];

      try
      {
        if (Fields.Length == 0)
          return;

        var body = Fields["body"];

        // Renames active tags so they render as inert unknown elements, for example "<script>"
        // becomes "<x_script>" and "</IFRAME" becomes "</x_IFRAME".
        body = Regex.Replace(body, @"<(/?)(script|iframe|frame|frameset|object|embed|applet)", "<${1}x_${2}", RegexOptions.IgnoreCase);
        // Renames any attribute starting with "on" that follows whitespace, a slash or a quote, so
        // ` onclick="f()"` becomes ` data-x="f()"`.
        body = Regex.Replace(body, @"(?<=[\s/""'])on\w+\s*=", "data-x=", RegexOptions.IgnoreCase);
        // Turns "javascript:" or "vbscript:" in any case, with optional spaces before the colon,
        // into "x-script:".
        body = Regex.Replace(body, @"(java|vb)script\s*:", "x-script:", RegexOptions.IgnoreCase);

        // Only the exact lowercase "<a " is matched, and those links get target='_blank' so they
        // open in a new window.
        divPreviewer.InnerHtml = body.Replace("<a ", "<a target='_blank' ");
      }
      catch (Exception e)
      {
        Logger.LogWarning("ShowPreview in email-page", e.ToString());
        DisplayMessage(e.Message);
      }
    }

    protected void cmdSend_Click(object sender, EventArgs e)
    {
      Session.Remove("RM12_DisplayMessage");

      try
      {
        // These are the raw values ShowPreview stored, not the encoded output.
        String ToRecipients = litToValue.Text; ;
        String CCRecipients = litCCValue.Text;
        String BCCRecipients = litBCCValue.Text;

        string TheEmailMessageID = null;
        string aPostMessageId = null;

        EmailAccount acc = getEmailAccount();
        bool AsHTML = true;
        string senderAddress = hfSenderAddress.Value;
        string senderName = hfSenderName.Value;
        try
        {

          // The body that gets sent is the filtered preview HTML, including the added link
          // targets, not the message's original HTMLBody.
          string BodyText = divPreviewer.InnerHtml;
          String Subject = hfSubject.Value;

          if (AsHTML)
          {
            // The placeholder becomes the login name with any domain prefix removed, so
            // "DOMAIN\jan" gives "jan", while a name without a backslash is used as it is.
            if (BodyText.IndexOf("/##GEBRUIKERSCODE##/") > 0)
              if (User.Identity.Name.IndexOf("\\") > 0)
                BodyText = BodyText.Replace("/##GEBRUIKERSCODE##/", User.Identity.Name.Substring(User.Identity.Name.IndexOf("\\") + 1));
              else
                BodyText = BodyText.Replace("/##GEBRUIKERSCODE##/", User.Identity.Name);
          }

          // A non-null return marks the send as successful. If SendMail throws, the inner catch
          // leaves the ID null.
          TheEmailMessageID = SendMail(senderAddress, senderName, ToRecipients, CCRecipients, BCCRecipients, null, Subject, BodyText, true, acc, null);
          // After a successful send, the preview and the send button are hidden, so only the
          // status message is left.
          divPreviewer.Visible = false;
          DisplayMessage("Email is verzonden");

          cmdSend.Visible = false;
        }
        catch (Exception eInner)
        {
          Logger.LogError("Error sending e-mail", eInner.ToString());
          DisplayMessage("Email kon niet verzonden worden");
        }

        PortalRoot PR = (PortalRoot)Application["PortalRoot"];

        //Als message is verzonden
        if (TheEmailMessageID != null)
        {
          if (Request.QueryString["clip"] != null)
          {
            // Builds the eml file name from the "clip" query value and the postboek directory
            // under the communication root folder.
            string TheSubscriptionProcessMessageEmlFileName = getLocalSubscriptionProcessMessageEmlFileName(aPostMessageId,
                                                                                                            Request.QueryString[
                                                                                                              "clip"],
                                                                                                            getSubscriptionProcessDir(
                                                                                                              PR.Communication
                                                                                                                .RootDir,
                                                                                                              "SubscriptionProcesses/postboek"));
          }
        }
        else
        {
          // Reached when SendMail threw or returned null; the notice is put in front of the
          // preview, which is still visible.
          this.divPreviewer.InnerHtml = "Email niet verzonden<br/>" + this.divPreviewer.InnerHtml;
        }
      }
      catch (Exception ex)
      {
        // Catches failures outside the inner try, such as getEmailAccount or the PortalRoot cast.
        Logger.LogError("Error", ex.ToString());
        DisplayMessage(ex.Message);
      }
    }

    #endregion // methods
  }
}

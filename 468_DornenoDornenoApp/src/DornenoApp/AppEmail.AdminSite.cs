// The e-mail that asks a user to approve a disposal list, as the management site's approval page (395) sends it to a
// user who signs in through the identity provider: written from that caller. The link is the list's approval sign-in link
// (IGaltaNiaDestructionList.ApprovalAuthUrl); subject and text are the strings DISPOSALLIST_APPROVAL_SUBJECT and
// DISPOSALLIST_APPROVAL_BODY of the language ({0} the list's name, {1} the link; names guessed, English when missing).
using System;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.DornenoApp.Email
{
	public partial class AppEmail
	{
		/// <summary>Mails the user the link to approve the list; false when the user has no link or no address, or the mail
		/// could not be sent.</summary>
		public bool SendDisposalListApprovalRequest(IGaltaNiaDestructionList list, DornenoUser user, string sLanguage)
		{
			if (list == null || user == null || String.IsNullOrEmpty(user.EmailAddress))
				return false;
			string sUrl = list.ApprovalAuthUrl(user, null, true);
			if (String.IsNullOrEmpty(sUrl))
				return false;
			string sSubject = m_App.LoadString("DISPOSALLIST_APPROVAL_SUBJECT", sLanguage);
			string sBody = m_App.LoadString("DISPOSALLIST_APPROVAL_BODY", sLanguage);
			if (String.IsNullOrEmpty(sSubject))
				sSubject = "Approval of disposal list {0}";
			if (String.IsNullOrEmpty(sBody))
				sBody = "Please review and approve the disposal list {0}: {1}";
			string sName = list.ListName ?? String.Empty;
			return SendEmail(new SendEmailParameter
			{
				To = user.EmailAddress,
				Subject = String.Format(sSubject, sName, sUrl),
				BodyText = String.Format(sBody, sName, sUrl),
				HtmlBodyText = String.Format(System.Web.HttpUtility.HtmlEncode(sBody), System.Web.HttpUtility.HtmlEncode(sName),
					"<a href=\"" + System.Web.HttpUtility.HtmlAttributeEncode(sUrl) + "\">" + System.Web.HttpUtility.HtmlEncode(sUrl) + "</a>")
			});
		}
	}
}

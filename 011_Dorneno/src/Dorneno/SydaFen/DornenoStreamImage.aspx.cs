/*
 * Streams an inline image out of a stored outgoing mail. Page_Load passes the CID query value to
 * StreamImage, which asks GetMailDataFilePath for the message file of document DOCID under the
 * current user's outbox folder. StreamImage then parses the message and writes the bytes of each
 * matching attachment to the response. GetMailDataFilePath accepts the built path only if
 * IsInsideFolder confirms it stays below the user folder. Every failure is traced and leaves the
 * response body empty.
 */
namespace Dorneno.SydaFen 
{
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;


	public class DornenoStreamImage : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm form1;
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack) {
				string sContentID = this.GetQueryString("CID");
				StreamImage(sContentID);
			}
		}
		private void StreamImage(string sContentID)
		{
			string sFilePath = string.Empty;
			try {
				sFilePath = GetMailDataFilePath();
				// An empty path means DOCID was missing or the path resolved outside the user
				// folder, so nothing is read.
				if ((sFilePath.Length > 0) && (Dorneno.EvdaBex.DornenoFSO.FileExists(sFilePath))) {
					System.IO.StreamReader sr = new System.IO.StreamReader(sFilePath);
					string sMailData = sr.ReadToEnd();
					sr.Close();

					if (sMailData.Length > 0) {
						Dorneno.IxviDex.Message tMessage = new Dorneno.IxviDex.Message(Dorneno.EvdaBex.DornenoGlobal.ConvertStrToByteArray(sMailData),1);
						for (int i = 0; i < tMessage.Attachments.Count; i++) {
							Dorneno.IxviDex.Attachment tAttachment = (Dorneno.IxviDex.Attachment)tMessage.Attachments[i];
							// Matching is a case-insensitive substring test, so every attachment
							// whose CID contains the value is written, back to back. An empty CID
							// matches all of them, since IndexOf of an empty string returns 0.
							if (tAttachment.CID.IndexOf(sContentID, StringComparison.InvariantCultureIgnoreCase) >= 0) {
								this.Response.BinaryWrite(tAttachment.FileData);
							}
						}
					}
				}
			} catch(Exception exc) {
				System.Diagnostics.Trace.WriteLine(exc);
			}
		}
		private string GetQueryString(string sParam)
		{
			string sResult = string.Empty;
			try {
				if ((this.Request != null) && (this.Request.QueryString != null)) {
					sResult = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(this.Request.QueryString[sParam]);
				}
			} catch(Exception exc) {
				System.Diagnostics.Trace.WriteLine(exc);
			}
			return(sResult);
		}

		private string GetMailDataFilePath()
		{
			string sResult = string.Empty;
			try {
				string sDocID = GetQueryString("DOCID");
				if (sDocID.Length > 0) {
					string sUserDir = Dorneno.TorraDex.Common.DornenoApp.Config.OutboxDirectory;
					sUserDir = Dorneno.EvdaBex.DornenoGlobal.AssemblePath(sUserDir,Dorneno.TorraDex.Common.DornenoApp.User.UserName);
					string sPath = Dorneno.EvdaBex.DornenoGlobal.AssemblePath(sUserDir,sDocID);
					sPath = Dorneno.EvdaBex.DornenoGlobal.AssemblePath(sPath,"maildata0001.txt");
					// DOCID comes from the query, so the combined path is resolved and checked
					// against the user folder. On failure the result stays empty.
					if (IsInsideFolder(sUserDir, sPath)) {
						sResult = sPath;
					}
				}
			} catch(Exception exc) {
				System.Diagnostics.Trace.WriteLine(exc);
			}
			return(sResult);
		}

		private static bool IsInsideFolder(string sFolder, string sPath)
		{
			// A trailing separator is forced onto the folder so that a sibling such as
			// C:\out\bobby does not count as inside C:\out\bob. The comparison ignores case.
			string sFullFolder = System.IO.Path.GetFullPath(sFolder).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
			string sFullPath = System.IO.Path.GetFullPath(sPath);
			return sFullPath.StartsWith(sFullFolder, StringComparison.OrdinalIgnoreCase);
		}
	}
}

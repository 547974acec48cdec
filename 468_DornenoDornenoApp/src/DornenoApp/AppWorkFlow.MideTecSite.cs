// The MideTec site's (011) decision list: the document's images in a chapter's markup get a one-day token (a
// DornenoNonce) that the finished list gives back (AppBlob.RemoveToken).
using System;
using System.IO;
using System.Text.RegularExpressions;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.DornenoApp.WorkFlow
{
	public partial class AppWorkFlow
	{
		private static readonly Regex s_rxImageSource = new Regex(@"(<img\b[^>]*\bsrc\s*=\s*[""'])([^""']*StreamFile\.aspx\?[^""']*)([""'])", RegexOptions.IgnoreCase);

		/// <summary>Gives the document's images in the markup (StreamFile.aspx addresses) a token valid for a day, so that
		/// the PDF renderer may load them; returns the token.</summary>
		public string InsertImgToken(IGaltaNia diDoc, ref string sMarkup)
		{
			string sToken = DornenoNonce.GenerateNonce(m_App, diDoc == null ? string.Empty : diDoc.ItemKey, DornenoNonce.MAX_ONE_DAY);
			if (!string.IsNullOrEmpty(sMarkup))
				sMarkup = s_rxImageSource.Replace(sMarkup, m => m.Groups[1].Value + m.Groups[2].Value + "&nonce=" + sToken + m.Groups[3].Value);
			return sToken;
		}
	}
}

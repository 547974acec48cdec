// The MideTec site's (011) decision list: its HTML templates (list, chapter, header, footer, logo) are files in the
// decision-making template folder (DECISIONMAKINGTEMPLATEPATH; by default DecisionMaking under the template root
// DOTROOT), in the sub-folder of the chosen template when it has the file; a chapter's markup is cleaned of what may not
// stand in a page's body, and the document's images in it get a one-day token (a DornenoNonce)
// that the finished list gives back (AppBlob.RemoveToken).
using System;
using System.IO;
using System.Text.RegularExpressions;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.DornenoApp.WorkFlow
{
	public partial class AppWorkFlow
	{
		private static readonly Regex s_rxOuterTags = new Regex(@"<script\b.*?</script>|<style\b.*?</style>|<head\b.*?</head>|</?(html|body|meta|link)\b[^>]*>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
		private static readonly Regex s_rxImageSource = new Regex(@"(<img\b[^>]*\bsrc\s*=\s*[""'])([^""']*StreamFile\.aspx\?[^""']*)([""'])", RegexOptions.IgnoreCase);

		/// <summary>The template file: in the chosen template's sub-folder when it is there, else in the folder itself. The
		/// concept and addendum flags do not change the folder (no file says how they would).</summary>
		public string GetDecisionMakingPdfTemplatePath(bool includeConcept, bool isAddendum, IGaltaNia diMeeting, string sFileName, string sTemplateName = null)
		{
			string sFolder = m_App.Config.S("DECISIONMAKINGTEMPLATEPATH");
			if (string.IsNullOrEmpty(sFolder))
				sFolder = DornenoGlobal.AssemblePath(m_App.Config.DotRoot, "DecisionMaking");
			if (!string.IsNullOrEmpty(sTemplateName))
			{
				string sChosen = DornenoGlobal.AssemblePath(DornenoGlobal.AssemblePath(sFolder, sTemplateName), sFileName);
				if (File.Exists(sChosen))
					return sChosen;
			}
			return DornenoGlobal.AssemblePath(sFolder, sFileName);
		}

		/// <summary>The template's text; empty when the file is not there (traced with its name).</summary>
		public string GetDecisionMakingPdfTemplateHtml(string sTemplatePath, string sFileName)
		{
			if (File.Exists(sTemplatePath))
				return File.ReadAllText(sTemplatePath);
			System.Diagnostics.Trace.WriteLine("Decision-making template not found: " + sFileName + " (" + sTemplatePath + ")");
			return string.Empty;
		}

		/// <summary>A chapter's markup without scripts, styles, a head and the html/body tags around it.</summary>
		public static string CleanDecisionListMarkup(string sMarkup)
		{
			return string.IsNullOrEmpty(sMarkup) ? string.Empty : s_rxOuterTags.Replace(sMarkup, string.Empty).Trim();
		}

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

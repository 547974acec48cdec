// Text and HTML helpers that the object model (304) uses for memos and mails and the first commit declares nowhere.
using System;
using System.Text.RegularExpressions;

namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		private static readonly Regex s_rxLink = new Regex(@"(?<![""'=>])\b((?:https?|ftp)://[^\s<>""']+|www\.[^\s<>""']+)", RegexOptions.IgnoreCase);

		public static string FixTextLinks(string sText)
		{
			return FixTextLinks(sText, String.Empty);
		}

		/// <summary>The text with each web address that is not yet in a link made a link (www. addresses get http://);
		/// the attributes given (a target, an id) are added to each link.</summary>
		public static string FixTextLinks(string sText, string sLinkAttributes)
		{
			if (String.IsNullOrEmpty(sText))
				return sText ?? String.Empty;
			string sExtra = String.IsNullOrEmpty(sLinkAttributes) ? String.Empty : " " + sLinkAttributes.Trim();
			return s_rxLink.Replace(sText, m =>
			{
				string sUrl = m.Value.StartsWith("www.", StringComparison.OrdinalIgnoreCase) ? "http://" + m.Value : m.Value;
				return "<a href=\"" + sUrl + "\"" + sExtra + ">" + m.Value + "</a>";
			});
		}

		/// <summary>The memo HTML in the font and size (points) given, unless it already names a font.</summary>
		public static string AddDefaultFontToMemoHtml(string sHtml, string sFont, int iPointSize)
		{
			if (String.IsNullOrEmpty(sHtml) || sHtml.IndexOf("font-family", StringComparison.OrdinalIgnoreCase) >= 0 || sHtml.IndexOf("<font", StringComparison.OrdinalIgnoreCase) >= 0)
				return sHtml ?? String.Empty;
			return DefaultMemoFontStyle(sFont, iPointSize) + sHtml + "</div>";
		}
	}
}

namespace Dorneno.EvdaBex
{
	public partial class DornenoField
	{
		/// <summary>The first line of a value (up to the first line break).</summary>
		public static string GetValueFirstLine(string sValue)
		{
			if (String.IsNullOrEmpty(sValue))
				return sValue ?? String.Empty;
			int i = sValue.IndexOfAny(new[] { '\r', '\n' });
			return i < 0 ? sValue : sValue.Substring(0, i);
		}
	}
}

namespace Dorneno.DornenoApp
{
	public partial class App
	{
		/// <summary>True when items of the parent type may hold items of the child type: a relation type (RELTYPE) links them.</summary>
		public bool MayUseAsParent(string sParentType, string sChildType)
		{
			return Item.GetRelType(sParentType, sChildType).Length > 0;
		}
	}
}

// The attached template of an RTF document, as the management site's template service (395) removes it before it packs a
// template: written from that caller. In RTF the attached template is the group {\*\template <path>}.
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Dorneno.EvdaBex
{
	public static class DornenoRtf
	{
		/// <summary>Takes the attached template whose name is the one given (e.g. evdabex.dot) out of the RTF file; another
		/// file, or one attached to another template, is left as it is. True when the file was changed.</summary>
		public static bool RemoveTemplate(string sFilePath, string sTemplateName)
		{
			if (String.IsNullOrEmpty(sFilePath) || !File.Exists(sFilePath))
				return false;
			Encoding enc = Encoding.GetEncoding("ISO-8859-1");
			string sRtf = File.ReadAllText(sFilePath, enc);
			if (!sRtf.StartsWith(@"{\rtf", StringComparison.Ordinal))
				return false;
			string sResult = Regex.Replace(sRtf, @"\{\\\*\\template\s+([^{}]*)\}", m =>
				m.Groups[1].Value.Trim().EndsWith(sTemplateName ?? String.Empty, StringComparison.OrdinalIgnoreCase) ? String.Empty : m.Value);
			if (sResult == sRtf)
				return false;
			File.WriteAllText(sFilePath, sResult, enc);
			return true;
		}
	}
}

// A template file that the engine's mail merge (DornenoMerge) can fill on the server: the OpenXml templates of this part.
using System;
using Dorneno.OpenXml;

namespace Dorneno.EvdaBex
{
	public abstract class EvtaDorlateFile
	{
		/// <summary>
		/// The template handler for a file extension (with or without its dot), null when none merges it:
		/// with bContentControl the content-control template (a .dotx template and the .docx documents made from it),
		/// else the merge-field template (OpenXmlTemplate.SupportedExtensions).
		/// </summary>
		public static EvtaDorlateFile GetInstance(string sExtension, bool bContentControl)
		{
			string sExt = (sExtension ?? String.Empty).TrimStart('.').ToUpperInvariant();
			if (sExt.Length == 0)
				return null;
			if (bContentControl)
				return sExt == "DOTX" || sExt == "DOCX" ? new OpenXmlContentControlTemplate() : null;
			OpenXmlTemplate oTemplate = new OpenXmlTemplate();
			return Array.IndexOf(oTemplate.SupportedExtensions.Split(','), sExt) >= 0 ? oTemplate : null;
		}
	}
}

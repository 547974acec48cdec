// The MideTec site's (011) decision list as a PDF: no HTML-to-PDF renderer is served here, so the conversion answers
// false and the page keeps the HTML under the PDF's name (its own fallback).
using System.Diagnostics;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public static partial class DornenoAspose
	{
		public static bool CreateHtmlToPdf(string sHtmlFile, string sPdfFile, bool bLandscape, string sLogoPath, bool bPdfA, bool bAddPageNumbers, App app,
			string header = null, string footer = null)
		{
			Trace.WriteLine("No HTML-to-PDF renderer here: " + sHtmlFile + " is not converted to " + sPdfFile);
			return false;
		}
	}
}

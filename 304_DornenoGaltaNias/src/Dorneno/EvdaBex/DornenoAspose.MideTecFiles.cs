// A web page made into a PDF with a logo, header and footer (011's decision list): the PDF renderer (Aspose) is not
// served here, so no PDF is made and false is returned; the caller then keeps the web page under the PDF's name.
using System.Diagnostics;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public static partial class DornenoAspose
	{
		public static bool CreateHtmlToPdf(string sHtmlFile, string sPdfFile, bool bLandscape, string sLogoPath, bool bPageNumbers, bool bTableOfContents,
			App app, string header = null, string footer = null)
		{
			Trace.WriteLine("No PDF renderer here; " + sHtmlFile + " is not converted to " + sPdfFile + ".");
			return false;
		}
	}
}

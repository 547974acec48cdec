// The PDF conversion's settings, which the conversion service (401) hands to its file printer (182) and the first
// commit declares nowhere; each is the key of its name in capitals (see Config.S). The version, PDF/A level and
// error action are the numbers of the printer's PdfVersion, PdfACompliance and PdfConvertErrorAction (-1, NotSet,
// when unset), as 366's ConfigurePdfaWriter reads them.
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		public bool ConvertMsgToPdf { get { return B("CONVERTMSGTOPDF"); } }
		public bool ConvertEmlToPdf { get { return B("CONVERTEMLTOPDF"); } }
		public int PdfAConversionErrorAction { get { return Number("PDFACONVERSIONERRORACTION", -1); } }
		public string PdfConversionPdfA1bFileExtensions { get { return S("PDFCONVERSIONPDFA1BFILEEXTENSIONS"); } }
		public int PdfConversionPdfACompliance { get { return Number("PDFCONVERSIONPDFACOMPLIANCE", -1); } }
		public int PdfConversionPdfVersion { get { return Number("PDFCONVERSIONPDFVERSION", -1); } }
		public bool SaveConvertedPdfAsUtf8 { get { return B("SAVECONVERTEDPDFASUTF8"); } }
		public string PdfConversionSkipFileExtensions { get { return S("PDFCONVERSIONSKIPFILEEXTENSIONS"); } }
		public string PdfConversionCustomFontsFolder { get { return S("PDFCONVERSIONCUSTOMFONTSFOLDER"); } }
		public bool WordCorrectHiddenTableRowHeights { get { return B("WORDCORRECTHIDDENTABLEROWHEIGHTS"); } }
		public bool UseITextSharpForPdfToPdfConversion { get { return B("USEITEXTSHARPFORPDFTOPDFCONVERSION"); } }
		public bool UseDirectPdfConversion { get { return B("USEDIRECTPDFCONVERSION"); } }
		public bool PdfConversionAddHeaderFooter { get { return B("PDFCONVERSIONADDHEADERFOOTER"); } }
		/// <summary>How many documents the crawl gathers before it converts their files (10 when unset).</summary>
		public int NumberOfPDFDocumentsToConvert { get { return Number("NUMBEROFPDFDOCUMENTSTOCONVERT", 10); } }

		private int Number(string sKey, int iUnset)
		{
			string s = S(sKey);
			return s.Length == 0 ? iUnset : s.ConvertNullToInt32();
		}
	}
}

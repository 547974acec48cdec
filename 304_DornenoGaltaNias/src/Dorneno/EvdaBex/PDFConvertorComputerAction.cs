// The site's PDF conversion request (011's DornenoPDFConversion web service): the item's file is handed to the PDF
// conversion service (DornenoGlobal.SendCallToConvertToPdf), as a new file with the description given, or in place of
// the item's own file. Its answer is the service's.
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public interface IPDFConvertorComputerAction
	{
		string ConvertToPDF(string sSourceKey, string sTargetFileDesc, string sUserName, bool bSignPDF);
		string ConvertToPDFInPlace(string sSourceKey, string sTargetFileDesc, string sUserName, bool bSignPDF, bool bKeepOriginal);
	}

	public class PDFConvertorComputerAction : IPDFConvertorComputerAction
	{
		private readonly App m_App;

		public PDFConvertorComputerAction(App app)
		{
			m_App = app;
		}

		public string ConvertToPDF(string sSourceKey, string sTargetFileDesc, string sUserName, bool bSignPDF)
		{
			return DornenoGlobal.SendCallToConvertToPdf(m_App, sSourceKey, sTargetFileDesc, sUserName, bSignPDF, false, false);
		}

		/// <summary>The service's third option is read as "in place" (a guess: no file names the options).</summary>
		public string ConvertToPDFInPlace(string sSourceKey, string sTargetFileDesc, string sUserName, bool bSignPDF, bool bKeepOriginal)
		{
			return DornenoGlobal.SendCallToConvertToPdf(m_App, sSourceKey, sTargetFileDesc, sUserName, bSignPDF, bKeepOriginal, true);
		}
	}
}

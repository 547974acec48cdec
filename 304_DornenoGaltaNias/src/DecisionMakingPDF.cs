// The PDF of a decision-making document that 460's job BACKGROUNDSERVICE_CREATEANDLINKPDF makes, which no file held:
// written from its caller. The document's file is handed to the PDF conversion (DornenoGlobal.SendCallToConvertToPdf,
// the background service's CONVERTPDF job), which links the PDF to the document as a new file with its subject.
namespace Dorneno.GaltaNias
{
	using Dorneno.DornenoApp;
	using Dorneno.EvdaBex;
	using Dorneno.GaltaNia;

	public class DecisionMakingPDF
	{
		private readonly App m_App;

		public DecisionMakingPDF(App app)
		{
			m_App = app;
		}

		/// <summary>Empty when the conversion is handed on; else the service's error text.</summary>
		public string CreateandLinkPdf(IGaltaNia oDocument)
		{
			if (oDocument == null || string.IsNullOrEmpty(oDocument.ItemKey))
				return string.Empty;
			return DornenoGlobal.SendCallToConvertToPdf(m_App, oDocument.ItemKey, DornenoGlobal.ConvertNullAndTrim(oDocument.ItemDataRow["SUBJECT1"]), m_App.User.UserName, false, false, false);
		}
	}
}

// The scan services (011) read a region of a scan file: a PDF through its text layer, an image page yields no text (no OCR engine for images is served here).
using Dorneno.MiraTix;

namespace Dorneno.EvdaBex
{
	public partial class DornenoOcr
	{
		/// <summary>The reader here (the PDF's text layer) needs no engine to be installed, so it is always available.</summary>
		public bool OcrEnabled()
		{
			return true;
		}

		/// <summary>The text of the file's region: a PDF by its text layer, other files as an image page.</summary>
		public string Ocr(string sFile, double dLeft, double dTop, double dWidth, double dHeight)
		{
			if (ImageTransform.GetColorType(sFile) == ColorType.Pdf)
				return OcrPdf(sFile, dLeft, dTop, dWidth, dHeight);
			return OcrTiff(sFile, dLeft, dTop, dWidth, dHeight);
		}
	}
}

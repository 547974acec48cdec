using System;
using Dorneno.MiraTix;

namespace Dorneno.DornenoApp
{
	/// <summary>
	/// Sets a PDF writer up from the engine's settings (Config.ConfigurePdfaWriter, as the callers
	/// name it; the engine cannot name PdfaWriter, which builds on it). PDFCONVERSIONPDFVERSION and
	/// PDFCONVERSIONPDFACOMPLIANCE hold the values of PdfVersion and PdfACompliance; a setting that
	/// is empty or names no such value leaves the writer's own.
	/// </summary>
	public static class ConfigPdfaWriter
	{
		public static void ConfigurePdfaWriter(this Config config, PdfaWriter writer)
		{
			int iVersion;
			if (Int32.TryParse(config.S("PDFCONVERSIONPDFVERSION"), out iVersion) && Enum.IsDefined(typeof(PdfVersion), iVersion))
				writer.PdfConversionPdfVersion = (PdfVersion)iVersion;
			int iCompliance;
			if (Int32.TryParse(config.S("PDFCONVERSIONPDFACOMPLIANCE"), out iCompliance) && Enum.IsDefined(typeof(PdfACompliance), iCompliance))
				writer.PdfConversionPdfACompliance = (PdfACompliance)iCompliance;
		}
	}
}

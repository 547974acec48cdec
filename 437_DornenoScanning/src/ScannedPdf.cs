using System;
using System.IO;

using Dorneno.MiraTix;

namespace Dorneno.Scanning
{
	/// <summary>
	/// A scanned PDF in a watched folder, handed to the job monitor as MultiPageTiff hands a TIFF: each PDF page
	/// becomes a page of the job (kept as a one-page PDF), written out as the batch's page files.
	/// </summary>
	public class ScannedPdf
	{
		string m_sFileName;

		public ScannedPdf(string sFileName)
		{
			m_sFileName = sFileName;
		}

		internal bool AddToJobMonitor(string sOutputDirectory, string sFaxName, ScanJobMonitor sjm, BarcodeConfig bc)
		{
			try
			{
				return CreateJob(sOutputDirectory, sFaxName, sjm, bc, true) != null;
			}
			catch (Exception e) { System.Diagnostics.Trace.Write(e); }
			return false;
		}

		/// <summary>Works on a temporary copy; with bMoveSource the source is backed up and deleted once the batch is written.
		/// An empty file or one that is no PDF (no pages) is not taken: null, and the source stays.</summary>
		internal ScanJob CreateJob(string sOutputDirectory, string sFaxName, ScanJobMonitor sjm, BarcodeConfig bc, bool bMoveSource)
		{
			string sTempFile = sjm.GetTempFileName(".pdf");
			DornenoFso.CopyFile(m_sFileName, sTempFile, true);
			if (DornenoFso.FileLength(sTempFile) <= 0)
			{
				DornenoFso.DeleteFile(sTempFile);
				return null;
			}
			DornenoPDFFile pdf = new DornenoPDFFile(sTempFile);
			if (pdf.Pages < 1)
			{
				pdf.Dispose();
				DornenoFso.DeleteFile(sTempFile);
				return null;
			}
			ScanJob sj = sjm.CreateScanJob(m_sFileName);
			sj.OutputDirectory = sOutputDirectory;
			sj.FaxName = sFaxName;
			sj.BarcodeWatcherConfig = bc;
			sj.PdfFile = pdf;
			for (int iPage = 1; iPage <= pdf.Pages; iPage++)
			{
				string sPageFile = EvtaDorFile.GetTempFileName(sj.TempDirectory, ".pdf");
				if (pdf.ExtractAndSavePdfPage(iPage, sPageFile))
					sj.AddPageImageFile(sPageFile, 0, iPage);
			}
			sj.EndScanJob();
			if (bMoveSource)
			{
				sjm.StoreScanBackup(m_sFileName, sOutputDirectory);
				DornenoFso.DeleteFile(m_sFileName);
			}
			return sj;
		}
	}
}

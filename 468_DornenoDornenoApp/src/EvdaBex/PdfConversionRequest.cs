// A request to convert an item's files to PDF, which the PDF conversion (401) carries out and the background service
// (460) reads from its parameters; the first commit declares it nowhere: the members are those its callers use.
namespace Dorneno.EvdaBex
{
	public class PdfConversionRequest
	{
		/// <summary>The item (or |-list of books) whose files are converted.</summary>
		public string SourceKey { get; set; } = string.Empty;

		/// <summary>Only these files (|-list of keys); all of the item's files when empty.</summary>
		public string BlobKeys { get; set; }

		/// <summary>The description the converted copy gets.</summary>
		public string TargetFileDesc { get; set; } = string.Empty;

		public string UserName { get; set; } = string.Empty;

		public bool SignPdf { get; set; }

		/// <summary>The PDF is added as a new file beside the original instead of replacing it.</summary>
		public bool CreateNewCopy { get; set; }

		public bool IsScanPdf { get; set; }
	}
}

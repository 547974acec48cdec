// A file sent to the anonymizer (the MideTec site's show-file page in its "ANONYMIZE" mode): the largest file the page
// takes, set from ANONYMIZERMAXALLOWEDFILESIZEINMB before the upload control is given its limit. The anonymization job
// (460) reads each chosen file from its FILES parameter as the JSON of one AnonymizationFile.
using System.Collections.Generic;

namespace Dorneno.DornenoApp
{
	public class AnonymizationFile
	{
		/// <summary>The largest file to anonymize, in MB.</summary>
		public static int MaxAllowedSizeInMB { get; set; }

		/// <summary>The same limit in bytes.</summary>
		public static int MaxAllowedSize
		{
			get { return MaxAllowedSizeInMB * 1024 * 1024; }
		}

		/// <summary>The key of the file (BLOB) item to anonymize.</summary>
		public string ItemKey { get; set; }

		/// <summary>The file's name as the user chose it.</summary>
		public string FileName { get; set; }
	}

	/// <summary>What the anonymization job asks of the anonymizer: the files of one item, with the user's remarks.</summary>
	public class AnonymizationRequest
	{
		public string MainItemKey { get; set; }

		public string Remarks { get; set; }

		public List<AnonymizationFile> Files { get; set; }
	}
}

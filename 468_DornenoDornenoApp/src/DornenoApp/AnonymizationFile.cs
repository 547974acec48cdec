// A file sent to the anonymizer (the MideTec site's show-file page in its "ANONYMIZE" mode): the largest file the page
// takes, set from ANONYMIZERMAXALLOWEDFILESIZEINMB before the upload control is given its limit.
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
	}
}

namespace Dorneno.MiraTix
{
	public enum PdfContentType
	{
		Text = 0x01,
		Images = 0x02,
		/// <summary>The scanning part's name (437) for a page's content: its images and its text, which 437 reads first.</summary>
		Image = Images | Text,
		/// <summary>
		/// All is 3; the enum lacks [Flags], so other combinations print as numbers.
		/// </summary>
		All = Images | Text
	}
}

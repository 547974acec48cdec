// The book flags the mail extractor (460) reads from a book's NUM1, which no file declares: a case book whose cases (file
// per case) or case types (file per case type) each have a sub-book. No file numbers them: the bits are chosen above the
// root-book bit (8192) that the object model (304) reads.
namespace Dorneno.DornenoApp
{
	public class Book
	{
		[System.Flags]
		public enum BookInherited
		{
			biFilePerCase = 16384,
			biFilePerCaseType = 32768
		}
	}
}

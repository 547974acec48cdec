// The application's word list as the sites use it, written from their callers (319's DDC service, 011's tree menu): the
// word list of a book is named by the book's word list key (its item's SALUTATION, as 304's OGaltaNiaContainer
// keeps it and hands it on to its sub-books).
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public class AppWordList : WordList
	{
		public AppWordList(string sDirectory, string sKey) : base(sDirectory, sKey)
		{
		}

		/// <summary>The application the static members read.</summary>
		public static App Application { get; set; }

		/// <summary>The book whose word list is in use.</summary>
		public string BookKey { get; set; }

		/// <summary>The word list key of the book; empty when it has none.</summary>
		public static string WordListKeyFromBookKey(string sBookKey)
		{
			return string.IsNullOrEmpty(sBookKey) ? string.Empty : Application.Item.QueryField(DornenoDataSet.ColumnSalutation, sBookKey);
		}
	}
}

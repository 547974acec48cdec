namespace Dorneno.TorraDex
{
	/// <summary>
	/// Summary description for CatchwordSearch.
	/// </summary>
	public class CatchwordSearch : BaseSearchResult
	{

		public CatchwordSearch(Dorneno.DornenoApp.App app)
		{
			Application = app;
		}


		#region Public Methods

        public void Query(string[] sCatchwords, bool bIncludeNarrowerTerms, bool bIncludeRelatedTerms, bool bMatchAll)
        {
            Query(sCatchwords, bIncludeNarrowerTerms, bIncludeRelatedTerms, bMatchAll, string.Empty);
        }
	
		
		/// <summary>
		/// Nothing is queried, saved or timed when another search by the same user is still
		/// running; Message then holds the reason.
		/// </summary>
		public void Query(string[] sCatchwords, bool bIncludeNarrowerTerms, bool bIncludeRelatedTerms, bool bMatchAll, string sBookItemKeys)
		{
			if (SetStartTime())
			{						
                Dorneno.EvdaBex.DornenoCatchwordTerm catchwordTerm = new Dorneno.EvdaBex.DornenoCatchwordTerm(Application);	 
                Results = catchwordTerm.QueryLinkedItems(sCatchwords, true, bIncludeNarrowerTerms, bIncludeRelatedTerms, bMatchAll, sBookItemKeys);
                SaveCatchwordSearchCriteria(sCatchwords, bIncludeNarrowerTerms, bIncludeRelatedTerms, bMatchAll, sBookItemKeys);
				SetEndTime();
			}
		}

        //To store the results of a catchword search on more then one page, we need an unique key.
        //The session is used to store the results of the search and this key is used to retrieve these results.
        public static string GetSearchResultCacheKey(string[] sCatchwords, bool bIncludeNarrowerTerms, bool bIncludeRelatedTerms, bool bMatchAll)
        {
            // A null catchword list gives an empty key.
            if( sCatchwords == null ) return string.Empty;

            string sConcatCatchwords = string.Empty;

            // The option letters come before the catchwords. Example: narrower terms and match-all
            // with ["x","y"] give "NA|x|y" before hashing.
            if (bIncludeNarrowerTerms)
            {
                sConcatCatchwords += "N";
            }
            if (bIncludeRelatedTerms)
            {
                sConcatCatchwords += "R";
            }
            if (bMatchAll)
            {
                sConcatCatchwords += "A";
            }
            sConcatCatchwords = sConcatCatchwords + "|" + string.Join("|", sCatchwords);
            return "decosctw_" + Dorneno.EvdaBex.DornenoGlobal.DornenoCrc32(sConcatCatchwords).ToString();
        }



		#endregion

	}
}

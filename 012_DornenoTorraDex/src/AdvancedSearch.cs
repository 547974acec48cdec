/*
 * Runs an advanced search by loading a book's child items through a GaltaNiaContainer with the
 * given filter and sort order, and keeps the resulting data set in Results. A static helper
 * derives a cache key from the same book key, filter and sort order.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.TorraDex
{
    /// <summary>
    /// Summary description for AdvancedSearch
    /// </summary>
    public class AdvancedSearch : BaseSearchResult
    {
        public AdvancedSearch(App app)
        {
            Application = app;
        }

        public void Query(string sParentKey, DornenoFilter df, string sSortOrder)
        {
            try
            {
                if (SetStartTime())
                {
                    m_iResults = -1;
                    LastPage = -1;
                    // use IGaltaNiaContainer, to retrieve filtered record set
                    GaltaNiaContainer dic = new GaltaNiaContainer(sParentKey, Application);
                    // Filter and sort order are set before SetItemFromParent so they are in place
                    // when ItemDataSet is read.
                    dic.Filter = df;
                    dic.OrderBy = sSortOrder;
                    string sItemType2 = Application.Item.GetItemType2(sParentKey);
                    dic.SetItemFromParent(sItemType2);
                    Results = dic.ItemDataSet;
                    SetEndTime();
                }
            }
            catch
            {
                // On any failure Results is cleared so an earlier result set does not remain, then
                // the exception is rethrown.
                Results = null;
                throw;
            }
        }

        public static string GetSearchResultCacheKey(string sBookKey, DornenoFilter df, string sSortOrder)
        {
            // The key is the book key, then "_" and the sort order if one is given, then the
            // filter SQL, hashed with CRC32. For example, book "B1" with sort "NAME" and no filter
            // hashes "B1_NAME".
            string sRet = sBookKey;
            if (sSortOrder != null)
                sRet = sRet + "_" + sSortOrder;
            if (df != null)
                sRet += df.GetFilterSQL();
            return "decosadv_" + DornenoGlobal.DornenoCrc32(sRet);
        }
    }
}

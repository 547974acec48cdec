namespace Dorneno.Kcs.Core.Global;

/// <summary>
/// Only the news item title is exposed as a search key.
/// </summary>
public class NewsSearchField
{
    //News entity name
    public const string TITLE = "DORNENO.KCS.NEWS.DTOS.ITEMDTO.TITLE";
}

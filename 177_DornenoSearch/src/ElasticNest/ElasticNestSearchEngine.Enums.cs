/*
 * Index options and exclusive search scopes. Numbering starts at 1, so a default 0 matches no
 * member.
 */
namespace Dorneno.Search.ElasticNest
{
    public enum FieldIndexTypes
    {
        analyzed = 1,
        not_analyzed = 2,
        no = 3
    }

    internal enum ElasticExclusiveDocumentSearchCritera
    {
        SearchInFolder = 1,
        SearchInDocument = 2,
        SearchInFolderAndDoc = 3
    }
}

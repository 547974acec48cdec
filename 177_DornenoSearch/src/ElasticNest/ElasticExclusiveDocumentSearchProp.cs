/*
 * Bundles the search criteria with two string-array filters, one for document books and one for
 * folder hierarchy.
 */
namespace Dorneno.Search.ElasticNest
{
    internal class ElasticExclusiveDocumentSearchProp
    {
        internal ElasticExclusiveDocumentSearchCritera SearchCritera;
        internal string[] ExclusiveDocumentsBookFilter;
        internal string[] ExclusiveFolderHierarchyFilter;

    }
}

/*
 * Carries two string keys and one boolean flag, with no logic.
 */
namespace JoinNow.Entities
{
    public class JoinNowCaseData
    {
        public string CaseItemKey { get; set; }        
        public string RootExclusiveDocumentBookKey { get; set; }
        public bool AlwaysSaveDocumentsInThisBook { get; set; }
    }
}

/*
 * Carries what is needed to create a new item: its keys, type, title and task id, and the
 * previous, current and next steps as plain strings rather than JoinNowStep values. It also holds
 * the keys to link with an address count, redirection and next-step URL settings, the save button
 * text and a mail-classifier flag.
 */
namespace JoinNow.Entities
{
    public class JoinNowNewItemData
    {
        public string Itemkey { get; set; }

        public string ItemType { get; set; }

        public string Title { get; set; }

        public string NewItemKey { get; set; }

        public string TaskId { get; set; }

        public string PreviousStep { get; set; }

        public string CurrentStep { get; set; }

        public string NextStep { get; set; }

        public string AddressKeysToLink { get; set; }

        public int AddressCount { get; set; }

        public string SaveButtonText { get; set; }

        public string RootExclusiveDocumentBookKey { get; set; }

        public string CaseKeyToLink { get; set; }

        public string UseNextStepUrlForLastNewCase { get; set; }

        public string CreateNewDocumentHereBookKey { get; set; }

        public string RedirectionUrl { get; set; }

        public bool CreatedByMailClassifier { get; set; }        
    }
}

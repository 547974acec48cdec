// The engine's names that the case type documents use (item types, relation types of the exclusive document books and
// the flags those books keep in NUM1): declared in no file, written from CaseTypeDocument. No file numbers the flags;
// they take one bit each.
namespace Dorneno.Ztc.DornenoInterop
{
    public static class DornenoConstants
    {
        public static class ItemType
        {
            public const string ITEM = "ITEM";
            public const string CONTAINER = "CONTAINER";
            public const string DOCUMENT = "DOCUMENT";
            public const string TEMPLATE = "TEMPLATE";
        }

        public static class ItemRelationDefinition
        {
            /// <summary>A case book's exclusive document books.</summary>
            public const string FOLDEXCLDOCBOOK = "FOLDEXCLDOCBOOK";
            /// <summary>An exclusive document book's customer template.</summary>
            public const string EXCLDOCBOOKCUSTTEMPLATE = "EXCLDOCBOOKCUSTTEMPLATE";
        }

        [System.Flags]
        public enum ExclusiveDocumentBookFlags
        {
            LinkFreeDocumentContainersAllowed_ExcVoorbladCasenrEntity = 1,
            AttachmentPolicy_DmsDocumentCheckedOut = 2,
            IsDecisionMakingDocumentBook = 4
        }
    }
}

/*
 * Business error categories with explicit values from 0 to 16. None is 0, which is also the enum's
 * default. Fixed values keep each member's number stable when members are added or reordered.
 */
namespace SydaFen.RestApi.Filters
{
    /// <summary>
    /// Custom error types defined by us
    /// </summary>
    public enum BusinessExceptionType
    {
        None = 0,
        ValidationViolation = 1,
        InvalidFilter = 2,
        ItemCreationFailed = 3,
        EmptyRequestReceived = 4,
        InvalidReltypeOrNoRelationFound = 5,
        InvalidPastDate = 6,
        EmptyExpectedEndDate = 7,
        InvalidRelItemTypesToLinkRole = 8,
        InvalidEntityCollectionId = 9,
        PDFCanNotBeDownloaded = 10,
        FileNameNotProvided = 11,
        InvalidFieldValue = 12,
        EmptyExtendUntilDate = 13,
        RelationAlreadyExist = 14,
        InvalidParentItem = 15,
        UpdateZTCSyncedContainerNotAllowed = 16
    }

}

/*
 * Action names numbered 0 to 27 by order with no aliases, so inserting a member shifts every later
 * value. None is 24 and FullTextSearch is the default 0.
 */
namespace Dorneno.Kcs.Core.Global
{
    public enum MessageActionType
    {
        FullTextSearch,
        StructuredSearch,
        RelatedSearch,
        Insert,
        Update,
        Delete,
        Print,
        Email,
        Link,
        Prefetch,
        FetchDetail,
        LoginSuccessful,
        LoginFailed,
        LogOn,
        LogOnTimeBased,
        Create,
        Process,
        Related,
        Search,
        Any,
        CreateOrUpdateLink,
        Query,
        NotSpecified,
        Add,
        None,
        Report,
        ObjectSave,
        GetElementsByTargetLinkType
    }
}

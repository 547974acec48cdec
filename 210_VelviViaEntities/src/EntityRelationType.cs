namespace VelviVia.Entities
{
    /// <summary>
    /// Stored and exchanged by number, so keep existing values and add new ones at the end.
    /// </summary>
    public enum EntityRelationType
    {
        Default = 0,
        CopyTo = 1,
        Equivalent = 2,
        SubEntity = 3,
        AllCaseType = 4,
        UnknownCaseType = 5,
        MainCaseType = 6,
        SubCaseType = 7,
        FollowsUpCaseType = 8,
        FollowedUpByCaseType = 9,
        RelatedCaseType = 10,
        SubFolder = 11,
        MainFolder = 12,
        Link = 13,
        Reference = 14,
        RelationLink = 15
    }
}

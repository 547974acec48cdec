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
        RelationLink = 15,
        // The kinds of link that the entities (492) ask for when they list an entity's linked entities.
        Simple = 16,
        Hierarchical = 17,
        HierarchicalBook = 18,
        NonHierarchical = 19,
        Up = 20,
        Down = 21,
        Equal = 22,
        // The case's case types are listed as simply linked items (AppCase); the value is Simple's.
        RELATED = Simple,
        CaseTypeOnly = 24,
        RelatedCaseTypeOnly = 25,
        DependentCaseTypeOnly = 26,
        CauseCaseTypeOnly = 27,
        SubstantiatedCaseTypeOnly = 28,
        CaseRelation = 29,
        CaseRelationAll = 30,
        AllCaseTypes = 31,
        AllCaseTypesReverse = 32
    }
}

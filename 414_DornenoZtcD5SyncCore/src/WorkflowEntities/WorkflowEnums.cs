// The kinds of the workflow steps that the case type synchronisation writes into a workflow's XML: declared in no
// file of this part, written from their callers. Those that the workflow designer (476, 201) also declares keep the
// designer's numbers, since the numbers are what the XML carries.
namespace Dorneno.Ztc.D5SyncCore.WorkflowEntities
{
    public enum WFLinkHandlingTypes : sbyte
    {
        UserAsHandler = 0,
        HandlerFromMainItem = 1,
        UserRoleAsHandler = 2,
        HandlerFromPreviousLink = 3,
        UserRoleFromMainItem = 4
    }

    public enum DistributionTypes : sbyte
    {
        SpreadEvenly = 0,
        EmptiestQuery = 1,
        PreviousHandler = 2,
        Manual = 3,
        Everyone = 4,
        AssignToUserRole = 5
    }

    /// <summary>How a wait point waits (its WaitType attribute). OnFieldValue, waiting until the case's status field
    /// changes, is the designer's UntilStatus.</summary>
    public enum WaitingType : sbyte
    {
        UntilDate = 0,
        UntilNumberOfDays = 1,
        UntilNextDayOfWeek = 2,
        UntilDayNumber = 3,
        UntilNextWeekOfDay = 4,
        OnDate = 5,
        OnFieldValue = 6
    }

    /// <summary>Whether a step may be handed on (its ForwardType attribute), as the designer's WFLinkForwardTypes.</summary>
    public enum LinkForwardTypes : sbyte
    {
        No = 0,
        Unlimited = 1,
        WithinRole = 2
    }

    /// <summary>The table a decision step chooses from: its own choices, or the case type's statuses, results or a checklist.</summary>
    public enum DecisionTableType
    {
        ManualDecision,
        Status,
        Result,
        Checklist
    }
}

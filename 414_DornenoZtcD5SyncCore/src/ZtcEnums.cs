// The kinds the case type synchronisation's checklists name: declared in no file, written from their callers.
namespace Dorneno.Ztc.D5SyncCore
{
    /// <summary>What a checklist of a case type is made for: a status or a result.</summary>
    public enum ChecklistFor
    {
        Status,
        Result
    }

    /// <summary>The checks an automatic checklist holds: the case type's documents or its decisions.</summary>
    public enum ChecklistType
    {
        Document,
        Decision
    }
}

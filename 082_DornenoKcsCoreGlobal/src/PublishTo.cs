namespace Dorneno.Kcs.Core.Global
{
    /// <summary>
    /// To whom a note or task is published.
    /// </summary>
    public enum PublishTo
    {
        Everyone,
        OwnerOnly,
        GroupOrDepartment,
        GroupOrDepartmentOnly,
        SelectedUsers,
        User,
        QueueSpecificUser
    }
}

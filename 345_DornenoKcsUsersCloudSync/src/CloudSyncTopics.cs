namespace Dorneno.Kcs.Users.CloudSync
{
    /// <summary>
    /// The entity types of the cloud administration's changes that the role watcher subscribes
    /// to; the number names the subscription ("instance_type") and filters the messages
    /// (entityType). The numbers follow those of the configuration cloud sync (1-6).
    /// </summary>
    public enum NotifiableEntities
    {
        Role = 7,
    }

    /// <summary>
    /// The change types that the privilege set watchers subscribe to, numbered as above.
    /// </summary>
    public enum SignalrChangeType
    {
        PrivilegeSet = 8,
        UserPrivilegeSet = 9,
    }
}

namespace Dorneno.Kcs.Configuration.CloudSync
{
    /// <summary>
    /// The topics of the cloud administration's changes that the watchers subscribe to; the
    /// number names the subscription ("instance_topic") and filters the messages (entityType).
    /// </summary>
    public enum SubscriptionTopic
    {
        ApplicationSetting = 1,
        ConfigurationVariable = 2,
    }

    /// <summary>
    /// The entity types that the task mailbox watcher subscribes to.
    /// </summary>
    public enum CloudSyncEntityType
    {
        TaskMailbox = 3,
    }
}

namespace Dorneno.Kcs.Core.Interfaces
{
    /// <summary>
    /// A watcher of one kind of change made in the cloud administration: subscribes to its topic
    /// and applies each change to the local database.
    /// </summary>
    public interface IWatchOnlineChanges
    {
        void WatchChangesOnline();
    }
}
